/*
 * Handles the LED form's Read and Write buttons, disabling each button while its handler runs a
 * blocking exchange with the controller card. Reading fetches the card's values and refreshes the
 * form through loaddata only when the result is OK. Writing asks for confirmation, copies the
 * form's values out through putdata, then sends them. Each path shows a progress message, then a
 * success or failure message.
 */
using System;
using System.Windows.Forms;

namespace MelroVo
{
    public partial class Form_LED : Form
    {
        private void button_Read_Click(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            // The call below is synchronous, so the button stays disabled for the whole transfer.
            // ReadData catches exceptions from its body, so the re-enable is still reached after a
            // failed read.
            b.Enabled = false;
            ReadData();
            b.Enabled = true;
        }

        private void button_Write_Click(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            b.Enabled = false;
            WriteData();
            b.Enabled = true;
        }

        public void ReadData()
        {
            bool bReadData = false;
            try
            {
                #region 顯示訊息
                frmShowMsg sm = new frmShowMsg();
                sm.Msg = "LED Controller Read...";
                sm.Show(this);
                sm.ActionMessage("LED Controller Read...");
                #endregion
                // If Read throws, the result stays UnknownError rather than keeping an earlier OK.
                _ret = MODBUSRESULT.UnknownError;
                _ret = _objMCU.ControlCard.Read();
                // On any other result the form keeps its previous values and the failure message
                // is shown.
                if (_ret == MODBUSRESULT.OK)
                {
                   
                    loaddata();
                    bReadData = true;
                }
                #region 顯示訊息
                sm = new frmShowMsg();
                if (bReadData == true)
                {
                    sm.Msg = "Read success...";
                }
                else
                {
                    sm.Msg = "Read failed...";

                }
                sm.Show(this);
                #endregion

            }
            catch 
            {
                // Any exception, including one from loaddata, lands here, so no success or failure
                // message appears.
                MessageBox.Show(this, "Data format error, please enter again!\n", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
        }
        private void WriteData()
        {
            bool bWriteData = false;
            try
            {
                // Cancel skips the whole write, and nothing is sent.
                if (MessageBox.Show(this, "Save?\n", "Notice", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) 
                    == DialogResult.OK)
                {
                    #region 顯示訊息
                    frmShowMsg sm1 = new frmShowMsg();
                    sm1.Msg = "LED Controller Write...";
                    sm1.Show(this);
                    sm1.ActionMessage("LED Controller Write...");
                    #endregion
                    // putdata has to run before Write so the card gets the current form values. If
                    // it throws, Write is never attempted.
                    putdata();
                    //寫入參數設定
                    _ret = MODBUSRESULT.UnknownError;
                    _ret = objMCU.ControlCard.Write();
                    if (ret == MODBUSRESULT.OK)
                    {
                        bWriteData = true;
                    }
                    #region 顯示訊息
                    frmShowMsg sm = new frmShowMsg();
                    if (bWriteData == true)
                        sm.Msg = "Save success...";
                    else
                        sm.Msg = "Save failed...";
                    sm.Show(this);
                    #endregion   
                }
            }
            catch (Exception)
            {
                MessageBox.Show(this, "Data format error, please enter again!\n", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Warning);  
            }

        }



    }
}
