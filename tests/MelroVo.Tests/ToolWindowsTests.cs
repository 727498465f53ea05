using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MelroVo.Tests
{
    /// <summary>
    /// The windows no page opens (self-test, firmware update, master polling table), shown the way
    /// the main window shows its pages and driven through their buttons.
    /// </summary>
    public class ToolWindowsTests
    {
        static T Open<T>(T form) where T : Form
        {
            form.GetType().GetProperty("objMCU").SetValue(form, Device.NewMCU());
            form.Show();
            return form;
        }

        static Control Box(Form form, string name)
        {
            return form.Controls.Find(name, true)[0];
        }

        /// <summary>Clicks a button, answering every message box it opens with OK.</summary>
        static void Click(Form form, string button)
        {
            using (Timer t = new Timer { Interval = 100 })
            {
                t.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                        f.DialogResult = DialogResult.OK;
                };
                t.Start();
                ((Button)Box(form, button)).PerformClick();
            }
        }

        static string Flash(uint address, int length)
        {
            string data;
            Modbus mb = new Modbus(Device.Port, 19200, Parity.None, 3000);
            Assert.Equal(MODBUSRESULT.OK, mb.WriteMultiRegister("01", 16, 0x1200, "8300" + address.ToString("X8") + length.ToString("X4")));
            Assert.Equal(MODBUSRESULT.OK, mb.ReadMultiRegister("01", 3, 0x1204, (length + 1) / 2, out data));
            return data.Substring(6, length * 2);
        }

        static string Hex(byte[] bytes, int start, int length)
        {
            return BitConverter.ToString(bytes, start, length).Replace("-", "");
        }

        /// <summary>Module 4 (4G) started, signal 23; every test item the stand-in passes.</summary>
        [Fact]
        public void SelfTestRunsEachStepAndReportsIt()
        {
            frmLogin.name = "S275-RTU";
            Device.SetValues("input 0x022B 0x0401\ninput 0x022A 23\n");
            IDD_SELFTEST form = Open(new IDD_SELFTEST());
            Click(form, "Read");
            DataGridView grid = (DataGridView)Box(form, "dataGridView1");
            Assert.Equal(fsD.s("ds_self_test_memory_chk_ok"), grid.Rows[1].Cells[0].Value);
            foreach (int row in new[] { 1, 2, 3, 6, 7 })
                Assert.Equal("Passed", grid.Rows[row].Cells[1].Value);
            Assert.Equal(fsD.s("ds_self_test_sim"), grid.Rows[4].Cells[1].Value);
            Assert.Equal(fsD.s("ds_self_test_regist"), grid.Rows[5].Cells[1].Value);
            Assert.Equal(fsD.s("ds_self_test_4g") + fsD.s("ds_self_test_signal") + "23", grid.Rows[5].Cells[0].Value);
            Assert.Equal(fsD.s("ds_self_test_ok"), grid.Rows[8].Cells[0].Value);
            form.Close();
        }

        [Fact]
        public void BinFileIsUploadedIntoFlash()
        {
            byte[] bin = Enumerable.Range(0, 1100).Select(i => (byte)(i * 7 + 3)).ToArray();
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, bin);
            IDD_UPDATE form = Open(new IDD_UPDATE());
            Box(form, "textBox1").Text = path;
            Click(form, "Write");
            Assert.Equal("Firmware upgrade succeeded.", Box(form, "label21").Text);

            Assert.Equal(Hex(bin, 0, 200), Flash(0x43800, 200));
            Assert.Equal(Hex(bin, 1024, 76), Flash(0x43800 + 1024, 76));
            byte[] crc = IDD_UPDATE.ToModbus(bin);
            Assert.Equal("4C040000" + crc[1].ToString("X2") + crc[0].ToString("X2") + "01", Flash(0x43000, 7));
            form.Close();
        }

        [Fact]
        public void MasterTableEditedAndWrittenReadsBack()
        {
            // MASTER1's blocks start blank, whatever earlier tests wrote there
            Modbus mb = new Modbus(Device.Port, 19200, Parity.None, 3000);
            foreach (int[] block in new[] { new[] { 0x3D0, 0x20 }, new[] { 0x500, 0x120 }, new[] { 0x1540, 0x140 } })
                for (int i = 0; i < block[1]; i += 0x20)
                    Assert.Equal(MODBUSRESULT.OK, mb.WriteMultiRegister("01", 16, block[0] + i, new string('0', 0x20 * 4)));
            RTU_MASTER form = Open(new RTU_MASTER());
            Click(form, "Read");
            Assert.Equal(MODBUSRESULT.OK, form.ret);
            Assert.Equal(Box(form, "Channel11").Top, Box(form, "RegisterBox11").Top);
            Box(form, "Channel12").Text = "Pump";
            ((CheckBox)Box(form, "RegisterBox11")).Checked = true;
            ((ComboBox)Box(form, "comboBox44")).SelectedIndex = 2;
            Box(form, "AboveLimit3").Text = "70000";
            Click(form, "Write");
            Assert.Equal(MODBUSRESULT.OK, form.ret);

            RTU_MASTER fresh = Open(new RTU_MASTER());
            Click(fresh, "Read");
            Assert.Equal(MODBUSRESULT.OK, fresh.ret);
            Assert.Equal(1, fresh.objMCU.MASTER1.Expand_Register_Status[10] & 0x000F);
            Assert.True(((CheckBox)Box(fresh, "RegisterBox11")).Checked);
            Assert.Equal("Pump", Box(fresh, "Channel12").Text.TrimEnd('\0'));
            Assert.Equal(2, ((ComboBox)Box(fresh, "comboBox44")).SelectedIndex);
            Assert.Equal("70000", Box(fresh, "AboveLimit3").Text);
            form.Close();
            fresh.Close();
        }
    }
}
