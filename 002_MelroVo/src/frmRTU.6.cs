using System;
using System.Windows.Forms;
using System.Threading;
namespace MelroVo
{
    public partial class frmRTU : System.Windows.Forms.Form
    {
        public static int CloudIndex = 0;
        private enum ThreadState
        {
            RUN,
            STOP,
            SLEEP
        }
        #region  菜单处理
        private void exportToolStripMenuItem_Click_1(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (SaveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string R;
                    R = SaveFileDialog1.FileName;
                    frmShowMsg _ShowMsg = new frmShowMsg();
                    _ShowMsg.Msg = "Saving...";
                    _ShowMsg.Show(this);
                    _ShowMsg.ActionMessage("Saving...");

                    // Runs on the UI thread, so the progress window stays up until the write
                    // returns; an exception skips its Close and leaves it open.
                    CSVUtil.WriteCSV(R, this.PrepareCSVData() );
                    
                    _ShowMsg.Close();
                    MessageBox.Show("CSV file " + R + " saved", "Information");                    
                }
            }
            catch
            {
                MessageBox.Show(this, "Export configuration information fails, check the device connection is normal!\n", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        //还原默认值
        private void initToolStripMenuItem_Click_1(System.Object sender, System.EventArgs e)
        {
            bool r = true;
            try
            {
                // Only OK proceeds; Cancel or closing the box leaves the device untouched.
                if (MessageBox.Show(this, "Caution: Initialize all parameters? Click “yes”, RTU will recovery to default settings\n", "Notice", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    //保存通讯信息
                    ApplyCommSet();
                    ret = MODBUSRESULT.ERR_UNSUPPORTED_PARAMETER;
                    // The preset error code only survives if this call throws; any returned result
                    // replaces it, and anything other than success marks the reset as failed.
                    ret = this.objMCU.DEVICE_COF.WriteInitialization();
                    if (ret != MODBUSRESULT.MODBUS_COMM_SUCCESS)
                    {
                       r = false;
                    }
                    
                    // Runs whether or not the device write succeeded, so the local copy is reset
                    // to defaults even after a failed initialization.
                    frmLogin.m_slave._objMCU = this.objMCU;
                    frmLogin.m_slave.LoadDefaultInit();
                    frmShowMsg _ShowMsg = new frmShowMsg();
                    if (r)
                {
                        _ShowMsg.Msg = "Initialization success...";
                    }
                    else
                    {
                        _ShowMsg.Msg = "Initialization failed...";
                    }
                    _ShowMsg.Show(this);
                }
            }
            catch
            {
                // Any exception here, including a communication failure, is reported with this
                // same message.
                MessageBox.Show(this, "Data format error, please enter again!\n", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        private void 帮助ToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // Opened modeless with no owner, so repeated clicks open separate windows.
            Fault dlg = new Fault();
            dlg.Show();
        }
        #endregion
    }
}
