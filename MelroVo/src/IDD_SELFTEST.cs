/*
 * Runs a device self-test over Modbus from a form and shows each step as a row in dataGridView1.
 * Selftest first reads A_GSM_INIT through Self_Test_chk, which also stores the module type in
 * module. It then writes A_SELFTEST and runs each check in turn. Each Self_Test_Item variant
 * writes 1 to its register and polls it every half second until the device reports pass or fail,
 * the Write button sets skip, or the polls run out. Finally, zeros are written back starting at
 * A_SELFTEST.
 */
using System;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace MelroVo
{
    public partial class IDD_SELFTEST : System.Windows.Forms.Form
    {
        public IDD_SELFTEST()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disabling the button for the whole run matters because the polling loops call
        /// Application.DoEvents, which would otherwise let a second click start a nested Selftest
        /// on the same connection.
        /// </summary>
        private void Read_Click(object sender, EventArgs e)
        {
            Button MyButton = (Button)sender;
            MyButton.Enabled = false;
            Selftest();
            MyButton.Enabled = true;
        }

        /// <summary>
        /// Only raises skip. The running item sees it on its next poll, because its loop pumps
        /// messages with Application.DoEvents, and then ends with the skip result. Each item resets
        /// skip to 0 before polling, so a click between items has no lasting effect.
        /// </summary>
        private void Write_Click(object sender, EventArgs e)
        {
            Button MyButton = (Button)sender;
            MyButton.Enabled = false;
            skip = 1;
            MyButton.Enabled = true;
        } 
        
        /// <summary>
        /// Register addresses passed to the Modbus calls. Each A_ST_* check uses the same exchange
        /// at its own address: write 0001, then poll.
        /// </summary>
        private const int A_SELFTEST = 0x0218;
        private const int A_ST_FLASH = 0x0219;
        private const int A_ST_RTC = 0x021a;
        private const int A_ST_MODULE = 0x021b;
        private const int A_ST_SIM = 0x021c;
        private const int A_ST_REG = 0x021D;
        private const int A_ST_GPRS = 0x021e;
        private const int A_ST_KEY = 0x021f;
        private const int A_ST_485_1 = 0x0220;
        private const int A_ST_485_2 = 0x0221;
        private const int A_Device_signal  = 0x022A;
        private const int A_GSM_INIT = 0X022b;
        
        
        /// <summary>
        /// Created in IDD_SELFTEST_Load, so no test method may run before the form has loaded.
        /// </summary>
        Modbus mcu;
        /// <summary>
        /// Milliseconds slept before each poll. With 18 polls, an item waits about 9 seconds at
        /// most, plus the read time.
        /// </summary>
        private const int WaitTime = 500;
        private const int RetryCnt = 2;
        /// <summary>
        /// 1 once the Write button has asked to abandon the current item. Each item sets it back to
        /// 0 before polling.
        /// </summary>
        private int skip;

        private RemoteMCU _objMCU;

        public RemoteMCU objMCU
        {
            get { return _objMCU; }
            set { _objMCU = value; }
        }

        /// <summary>
        /// Writes 0001 to addr with Modbus function 16, then reads the same register with function
        /// 4 up to 18 times. It returns the index of the row it added. While running, the row shows
        /// start in cell 0 and a countdown in cell 1. At the end, cell 0 shows success and cell 1
        /// reports fail, success or skip.
        /// </summary>
        public int Self_Test_Item(UInt16 addr, string start, string success)
        {
            int rowindex = dataGridView1.Rows.Add();
            dataGridView1.Rows[rowindex].Cells[0].Value = start;
            MODBUSRESULT result = mcu.WriteMultiRegister("01", 16, 
                addr, "0001");
            if (result != MODBUSRESULT.OK)
            {
                // no response, must be old version, no test
                dataGridView1.Rows[rowindex].Cells[0].Value = fsD.s("ds_self_test_comm_fail");
                dataGridView1.Rows[rowindex].Cells[0].Style.ForeColor = Color.Red;
                MessageBox.Show(this, fsD.s("ds_self_test_comm_fail"), fsD.s("ds_hint"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return rowindex;
            }
            int ret = 0;
            skip = 0;
            // The countdown changes only on even i, because each poll takes half a second. For
            // example, i=0 shows 9, i=2 shows 8, and i=16 shows 1.
            int count = 9;
            for (int i = 0; i < count * 2; i++)
            {
                if ((i % 2) == 0)
                {
                    dataGridView1.Rows[rowindex].Cells[1].Value = (count - i / 2).ToString();
                    Application.DoEvents();
                }

                if (skip == 1)
                {
                    ret = 2; break;
                }
                Thread.Sleep(WaitTime);
                string rxdata;
                result = mcu.ReadMultiRegister("01", 4,
                        addr, 1, out rxdata);
                if (result == MODBUSRESULT.OK)
                {
                    byte[] resp = new byte[2];
                    resp[0] = Convert.ToByte(Modbus.GetByteValue(rxdata, 0, 1), 16);
                    resp[1] = Convert.ToByte(Modbus.GetByteValue(rxdata, 1, 1), 16);
                    // A reply with high byte 0 and low byte 2 counts as a pass, and low byte 3 as
                    // a fail. Any other value, or a failed read, keeps polling. If the polls run
                    // out, ret stays 0 and the item is shown as failed.
                    if (resp[0] == 0 && (resp[1] == 2))
                    {
                        ret = 1; break;
                    }
                    else if (resp[0] == 0 && (resp[1] == 3))
                    {
                        ret = 0; break;
                    }

                }
            }

            dataGridView1.Rows[rowindex].Cells[0].Value = success;
            if (ret == 0)
            {
                dataGridView1.Rows[rowindex].Cells[1].Value = fsD.s("ds_self_test_fail");
                dataGridView1.Rows[rowindex].Cells[1].Style.ForeColor = Color.Red;
                dataGridView1.Rows[rowindex].Cells[0].Style.ForeColor = Color.Red;
                
            }
            else if (ret == 1)
            {
                dataGridView1.Rows[rowindex].Cells[1].Value = fsD.s("ds_self_test_success");
                dataGridView1.Rows[rowindex].Cells[1].Style.ForeColor = Color.Green;
                dataGridView1.Rows[rowindex].Cells[0].Style.ForeColor = Color.Green;
            }
            else if (ret == 2)
            {
                dataGridView1.Rows[rowindex].Cells[1].Value = fsD.s("ds_self_test_skip");
            }
            Application.DoEvents();
            return rowindex;
        }

        /// <summary>
        /// Same exchange as Self_Test_Item. Only the result texts differ: they report whether a SIM
        /// is present instead of pass or fail.
        /// </summary>
        public int Self_Test_Item_SIM(UInt16 addr, string start, string success)
        {
            int rowindex = dataGridView1.Rows.Add();
            dataGridView1.Rows[rowindex].Cells[0].Value = start;
            MODBUSRESULT result = mcu.WriteMultiRegister("01", 16,
                addr, "0001");
            if (result != MODBUSRESULT.OK)
            {
                // no response, must be old version, no test
                dataGridView1.Rows[rowindex].Cells[0].Value = fsD.s("ds_self_test_comm_fail");
                dataGridView1.Rows[rowindex].Cells[0].Style.ForeColor = Color.Red;
                MessageBox.Show(this, fsD.s("ds_self_test_comm_fail"), fsD.s("ds_hint"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return rowindex;
            }
            int ret = 0;
            skip = 0;
            int count = 9;
            for (int i = 0; i < count * 2; i++)
            {
                if ((i % 2) == 0)
                {
                    dataGridView1.Rows[rowindex].Cells[1].Value = (count - i / 2).ToString();
                    Application.DoEvents();
                }

                if (skip == 1)
                {
                    ret = 2; break;
                }
                Thread.Sleep(WaitTime);
                string rxdata;
                result = mcu.ReadMultiRegister("01", 4,
                        addr, 1, out rxdata);
                if (result == MODBUSRESULT.OK)
                {
                    byte[] resp = new byte[2];
                    resp[0] = Convert.ToByte(Modbus.GetByteValue(rxdata, 0, 1), 16);
                    resp[1] = Convert.ToByte(Modbus.GetByteValue(rxdata, 1, 1), 16);
                    if (resp[0] == 0 && (resp[1] == 2))
                    {
                        ret = 1; break;
                    }
                    else if (resp[0] == 0 && (resp[1] == 3))
                    {
                        ret = 0; break;
                    }

                }
            }

            dataGridView1.Rows[rowindex].Cells[0].Value = success;
            if (ret == 0)
            {
                dataGridView1.Rows[rowindex].Cells[1].Value = fsD.s("ds_self_test_no_sim");
                dataGridView1.Rows[rowindex].Cells[1].Style.ForeColor = Color.Red;
                dataGridView1.Rows[rowindex].Cells[0].Style.ForeColor = Color.Red;
            }
            else if (ret == 1)
            {
                dataGridView1.Rows[rowindex].Cells[1].Value = fsD.s("ds_self_test_sim");
                dataGridView1.Rows[rowindex].Cells[1].Style.ForeColor = Color.Green;
                dataGridView1.Rows[rowindex].Cells[0].Style.ForeColor = Color.Green;
            }
            else if (ret == 2)
            {
                dataGridView1.Rows[rowindex].Cells[1].Value = fsD.s("ds_self_test_skip");
            }
            Application.DoEvents();
            return rowindex;
        }

        /// <summary>
        /// Same exchange again, but cell 0 also names the module type that Self_Test_chk stored in
        /// module. On a pass, it appends a signal value read from A_Device_signal.
        /// </summary>
        public int Self_Test_Item_Reg(UInt16 addr, string start, string success)
        {
            int rowindex = dataGridView1.Rows.Add();
            dataGridView1.Rows[rowindex].Cells[0].Value = start;
            MODBUSRESULT result = mcu.WriteMultiRegister("01", 16,
                addr, "0001");
            if (result != MODBUSRESULT.OK)
            {
                // no response, must be old version, no test
                dataGridView1.Rows[rowindex].Cells[0].Value = fsD.s("ds_self_test_comm_fail");
                dataGridView1.Rows[rowindex].Cells[0].Style.ForeColor = Color.Red;
                MessageBox.Show(this, fsD.s("ds_self_test_comm_fail"), fsD.s("ds_hint"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return rowindex;
            }
            int ret = 0;
            skip = 0;
            int count = 9;
            for (int i = 0; i < count * 2; i++)
            {
                if ((i % 2) == 0)
                {
                    dataGridView1.Rows[rowindex].Cells[1].Value = (count - i / 2).ToString();
                    Application.DoEvents();
                }

                if (skip == 1)
                {
                    ret = 2; break;
                }
                Thread.Sleep(WaitTime);
                string rxdata;
                result = mcu.ReadMultiRegister("01", 4,
                        addr, 1, out rxdata);
                if (result == MODBUSRESULT.OK)
                {
                    byte[] resp = new byte[2];
                    resp[0] = Convert.ToByte(Modbus.GetByteValue(rxdata, 0, 1), 16);
                    resp[1] = Convert.ToByte(Modbus.GetByteValue(rxdata, 1, 1), 16);
                    if (resp[0] == 0 && (resp[1] == 2))
                    {
                        ret = 1; break;
                    }
                    else if (resp[0] == 0 && (resp[1] == 3))
                    {
                        ret = 0; break;
                    }
                }
            }
            // module holds the high byte read by Self_Test_chk. Values 1 to 5 pick a matching
            // suffix. Any other value, including the 0 set at the start of Selftest, picks the
            // no-module text.
            if (module == 1)
            {
                dataGridView1.Rows[rowindex].Cells[0].Value = success + fsD.s("ds_self_test_cat1");
            }
            else if (module == 2)
            {
                dataGridView1.Rows[rowindex].Cells[0].Value = success + fsD.s("ds_self_test_2g");
            }
            else if (module == 3)
            {
                dataGridView1.Rows[rowindex].Cells[0].Value = success + fsD.s("ds_self_test_3g");
            }
            else if (module == 4)
            {
                dataGridView1.Rows[rowindex].Cells[0].Value = success + fsD.s("ds_self_test_4g");
            }
            else if (module == 5)
            {
                dataGridView1.Rows[rowindex].Cells[0].Value = success + fsD.s("ds_self_test_cat1_2");
            }
            else
            {
                dataGridView1.Rows[rowindex].Cells[0].Value = success + fsD.s("ds_self_test_no_module");
            }
            if (ret == 0)
            {
                dataGridView1.Rows[rowindex].Cells[1].Value = fsD.s("ds_self_test_unreg"); ;
                dataGridView1.Rows[rowindex].Cells[1].Style.ForeColor = Color.Red;
                dataGridView1.Rows[rowindex].Cells[0].Style.ForeColor = Color.Red;
            }
            else if (ret == 1)
            {
                string strSignal;
                byte[] resp1 = new byte[2];
                // Only the low byte of the signal register is shown, as a decimal number. If this
                // read fails, the row gets no signal value but is still marked as registered.
                result = mcu.ReadMultiRegister("01", 4,
                   A_Device_signal , 1, out strSignal);
                if (result == MODBUSRESULT.OK)
                {
                    resp1[1] = Convert.ToByte(Modbus.GetByteValue(strSignal, 1, 1), 16);
                    dataGridView1.Rows[rowindex].Cells[0].Value = dataGridView1.Rows[rowindex].Cells[0].Value
                       + fsD.s("ds_self_test_signal") + resp1[1].ToString();
                }
                dataGridView1.Rows[rowindex].Cells[1].Value = fsD.s("ds_self_test_regist"); ;
                dataGridView1.Rows[rowindex].Cells[1].Style.ForeColor = Color.Green;
                dataGridView1.Rows[rowindex].Cells[0].Style.ForeColor = Color.Green;
            }
            else if (ret == 2)
            {
                dataGridView1.Rows[rowindex].Cells[1].Value = fsD.s("ds_self_test_skip");
            }
            Application.DoEvents();
            return rowindex;
        }

        /// <summary>
        /// Reads one register with function 4 and returns 1 when its low byte is 1 and 0 otherwise.
        /// A failed read returns 0xff for UnknownError and 0 for any other failure. On a successful
        /// read, it also stores the high byte in module, which Self_Test_Item_Reg later reads.
        /// </summary>
        public int Self_Test_chk(int addr)
        {
            string rxdata;
            int ret = 0;
            byte[] resp = new byte[2];
            MODBUSRESULT result = mcu.ReadMultiRegister("01", 4,
                        (ushort)addr, 1, out rxdata);
            if (result == MODBUSRESULT.OK)
            {
                resp[0] = Convert.ToByte(Modbus.GetByteValue(rxdata, 0, 1), 16);
                resp[1] = Convert.ToByte(Modbus.GetByteValue(rxdata, 1, 1), 16);
                module = resp[0];
                if (resp[1] == 0)
                {
                    ret = 0;
                }
                else if (resp[1] == 1)
                {
                    ret = 1;
                }
            }
            else if (result == MODBUSRESULT.UnknownError)
            {
                ret = 0xff;
            }
            Application.DoEvents();

            return ret;
        }

        /// <summary>
        /// Drives the whole test: it clears the grid, checks readiness, starts the test, runs each
        /// item in a fixed order and writes zeros back. Any exception, such as Convert.ToByte
        /// failing on a reply that is not hex text, ends the run with the data-format message.
        /// </summary>
        public void Selftest()
        {
            try
            {
                MODBUSRESULT ret;
                int ChkResult = 0;
                // Reset so that a module value from an earlier run cannot carry into this one if
                // Self_Test_chk fails to read.
                module = 0;

                dataGridView1.Rows.Clear();
                int rowindex = dataGridView1.Rows.Add();
                dataGridView1.ClearSelection();
                dataGridView1.Rows[rowindex].Cells[0].Value = fsD.s("ds_self_testing");
                Application.DoEvents();
                // Only a result of 1 lets the test continue. A result of 0 or 0xff stops it, each
                // with its own message.
                ChkResult = Self_Test_chk(A_GSM_INIT);
                if (ChkResult == 0)
                {
                    dataGridView1.Rows[rowindex].Cells[0].Value = fsD.s("ds_self_test_no_init_ok");
                    dataGridView1.Rows[rowindex].Cells[0].Style.ForeColor = Color.Red;
                    MessageBox.Show(this, fsD.s("ds_self_test_no_init_ok"), fsD.s("ds_hint"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else if (ChkResult == 0xff)
                {
                    dataGridView1.Rows[rowindex].Cells[0].Value = fsD.s("ds_self_test_com_open_fail");
                    dataGridView1.Rows[rowindex].Cells[0].Style.ForeColor = Color.Red;
                    MessageBox.Show(this, fsD.s("ds_self_test_com_open_fail"), fsD.s("ds_hint"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }


                // Writing 0001 to A_SELFTEST must succeed before any item runs; otherwise the run
                // stops here.
                ret = mcu.WriteMultiRegister("01", 16,
                        A_SELFTEST, "0001");
                if (ret != MODBUSRESULT.OK)
                {
                    dataGridView1.Rows[rowindex].Cells[0].Value = fsD.s("ds_self_test_unable");
                    dataGridView1.Rows[rowindex].Cells[0].Style.ForeColor = Color.Red;
                    MessageBox.Show(this,fsD.s("ds_self_test_unable"), fsD.s("ds_hint"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                //flash test
                Self_Test_Item(A_ST_FLASH, fsD.s("ds_self_test_memory_chking"), fsD.s("ds_self_test_memory_chk_ok"));
                Self_Test_Item(A_ST_RTC, fsD.s("ds_self_test_clock_chking"), fsD.s("ds_self_test_clock_chk_ok"));
                Self_Test_Item(A_ST_MODULE, fsD.s("ds_self_test_gsm_comm_chking"), fsD.s(" "));
                Self_Test_Item_SIM(A_ST_SIM, fsD.s("ds_self_test_sim_chking"), fsD.s("ds_self_test_sim_chk_ok"));
                Self_Test_Item_Reg(A_ST_REG, fsD.s("ds_self_test_gsm_reg_chking"), fsD.s(" "));
                Self_Test_Item(A_ST_GPRS, fsD.s("ds_self_test_gsm_net_chking"), fsD.s(" "));
                Self_Test_Item(A_ST_KEY, fsD.s("ds_self_test_key_chking"), fsD.s("ds_self_test_key_chk_ok"));
                // Which serial-port checks run depends on frmLogin.name: one check for the first
                // name, two for the second and none for any other.
                if (frmLogin.name == "BL100")
                {
                    Self_Test_Item(A_ST_485_1, fsD.s("ds_self_test_com_chking"), fsD.s("ds_self_test_com_chk_ok"));
                }
                else if (frmLogin.name == "BL100Pro")
                {
                    Self_Test_Item(A_ST_485_1, fsD.s("ds_self_test_com1_chking"), fsD.s("ds_self_test_com1_chk_ok"));
                    Self_Test_Item(A_ST_485_2, fsD.s("ds_self_test_com2_chking"), fsD.s("ds_self_test_com2_chk_ok"));
                }
                // Ten "0000" blocks give 40 hex characters, which are zeros for ten registers
                // starting at A_SELFTEST. The closing row and message follow whatever this write
                // returns.
                string wdata = "";
                for (int i = 0; i < 10; i++)
                {
                    wdata += "0000";
                }
                mcu.WriteMultiRegister("01", 16,
                    A_SELFTEST, wdata);
                rowindex = dataGridView1.Rows.Add();
                dataGridView1.Rows[rowindex].Cells[0].Value = fsD.s("ds_self_test_ok");
                Application.DoEvents();
                MessageBox.Show(this, fsD.s("ds_self_test_ok"), fsD.s("ds_hint"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch
            {
                MessageBox.Show(this, fsD.s("ds_Dataformaterror"), fsD.s("ds_hint"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// High byte from the latest Self_Test_chk read. Selftest resets it and Self_Test_Item_Reg
        /// reads it.
        /// </summary>
        private byte module = 0;
       

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void IDD_SELFTEST_Load(object sender, EventArgs e)
        {
            // Configured for the port named by RemoteMCU.CommName at 19200 baud with no parity.
            // Every test call goes through this instance.
            mcu = new Modbus(RemoteMCU.CommName, 19200, System.IO.Ports.Parity.None, 3000);
        }
    }
}
