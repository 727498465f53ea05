/*
 * Reads a saved device configuration from a CSV file the user picks and sends it to the device one
 * section at a time. One click handler walks the rows by fixed index. It first checks the first
 * cell against frmLogin.name. After that, each block of rows fills one configuration object on
 * objMCU, and that object is written before the next block is read, so a failed write stops the
 * load with earlier sections already sent. Most blocks follow one another through an incrementing
 * row cursor, but several are read from absolute rows out of order. The last part fills the Modbus
 * slave and register entries of a cache object. A modeless progress dialog stays open throughout
 * and is closed in finally, and any exception ends the load with one generic message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using MODBUS;


namespace MelroVo
{
    public partial class frmRTU : Form
    {
        /// <summary>
        /// Runs the whole import synchronously on the UI thread: pick a file, check the model cell,
        /// then read and write each configuration block in a fixed order. Row positions are
        /// hard-wired. Inserting or removing a row in the file format means shifting every later
        /// index here, including the absolute jumps to rows 188, 153, 557, 161, 558 and 176.
        /// </summary>
        private void loadToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // Declared outside the try so the finally block can close the progress dialog on every
            // exit path, including the early returns after failed writes.
            frmShowMsg dlg = null;
            try
            {

                // Cancelling the dialog, or picking a path that no longer exists, ends the import
                // before any row is read. Write_Save is still called, and because dlg is still
                // null the finally block has nothing to close.
                if (OpenFileDialog1.ShowDialog() != DialogResult.OK || !File.Exists(OpenFileDialog1.FileName))
                {
                    objMCU.DEVICE_COF.Write_Save();
                    return;
                }
                // The progress dialog is shown modeless and closed when the method ends.
                dlg = new frmShowMsg();
                // Msg and ActionMessage get the same text before the file is read, and the dialog
                // stays up while every write below runs.
                dlg.Msg = "Loading...";
                dlg.Show(this);
                dlg.ActionMessage("Loading...");

                List<string[]> content;
                // From here on, rows are addressed as content[row][column]. Every later read
                // assumes the exact row layout for this model. A short row or a short file throws
                // an index exception, which ends in the catch block.
                content = CSVUtil.ReadCSV(OpenFileDialog1.FileName);

                // i is the single row cursor. Most blocks advance it with i++ before reading, so
                // after a block ends, i still points at that block's last row.
                int i = 0;
                // Row 0 column 0 must equal frmLogin.name exactly; the == comparison on strings is
                // ordinal and case-sensitive. Any other value skips the whole import and shows the
                // model error instead. An empty file fails on this line with an exception rather
                // than with the model error.
                if (content[i][0] == frmLogin.name)
                {
                    //System
                    i++;
                    // Rows 1 to 11 hold one numeric system value each, in column 0.
                    // Convert.ToUInt16 throws on anything that is not a whole number from 0 to
                    // 65535, for example "70000" or "-1".
                    objMCU.DEVICE_COF.Basic_Settings = Convert.ToUInt16(content[i][0]);
                    i++;
                    objMCU.DEVICE_COF.Reporting_Sremoval_ettings = Convert.ToUInt16(content[i][0]);
                    i++;
                    objMCU.DEVICE_COF.Reporting_DIN_ettings = Convert.ToUInt16(content[i][0]);
                    i++;
                    objMCU.DEVICE_COF.Reporting_AIN_ettings = Convert.ToUInt16(content[i][0]);
                    i++;
                    objMCU.DEVICE_COF.Reporting_DOUT_ettings = Convert.ToUInt16(content[i][0]);
                    i++;
                    objMCU.DEVICE_COF.ALM_SMS_removal_Settings = Convert.ToUInt16(content[i][0]);
                    i++;
                    objMCU.DEVICE_COF.ALM_SMS_DIN_Settings = Convert.ToUInt16(content[i][0]);
                    i++;
                    objMCU.DEVICE_COF.ALM_SMS_AIN_Settings = Convert.ToUInt16(content[i][0]);
                    i++;
                    objMCU.DEVICE_COF.ALM_SMS_DOUT_Settings = Convert.ToUInt16(content[i][0]);
                    i++;

                    objMCU.DEVICE_COF.Equipment_ID = Convert.ToUInt16(content[i][0]);
                    i++;

                    //今日布防时间
                    objMCU.DEVICE_COF.Cloth_DISARM_TIME = Convert.ToUInt16(content[i][0]);
                    i++;

                    //T10/T11设备描述
                    objMCU.DEVICE_COF.Equipment_DES_UINT16 = content[i][0];
                    i++;

                    //T10/T11主机手机号码
                    objMCU.DEVICE_COF.HostTEL_Number_UINT16 = content[i][0];
                    ret = MODBUSRESULT.UnknownError;
                    // The system block is sent only after all thirteen of its rows are parsed, so
                    // a bad cell aborts before anything is written. A failed write returns here
                    // without reaching the final Write_Save.
                    ret = objMCU.DEVICE_COF.Import_Write();
                    if (ret != MODBUSRESULT.OK)
                    {
                        MessageBox.Show(this, "Loading failed!\n", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    //电话号码
                    i++;
                    // Rows 14 and 15 use the lengths of the TEL_COF arrays as their column counts.
                    // Those rows therefore need at least that many cells, unlike the fixed counts
                    // used elsewhere. Row 15 is stored as raw text.
                    for (int j = 0; j < objMCU.TEL_COF.TEL_Number_Settings.Length; j++)
                    {
                        objMCU.TEL_COF.TEL_Number_Settings[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < objMCU.TEL_COF.TEL_Number_UIMT16.Length; j++)
                    {
                        objMCU.TEL_COF.TEL_Number_UIMT16[j] = content[i][j];
                    }
                    ret = MODBUSRESULT.UnknownError;
                    ret = objMCU.TEL_COF.Import_Write();
                    ret = MODBUSRESULT.UnknownError;
                    ret = objMCU.TEL_COF.Import_Write();
                    if (ret != MODBUSRESULT.OK)
                    {
                        MessageBox.Show(this, "Loading failed!\n", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }


                    

                    // Rows 16 to 23 form the DOUT block, with four columns each. The name and the
                    // two display-text rows are stored as strings; the other five rows are
                    // converted to numbers.
                    i++;
                    //DOUT
                    for (int j = 0; j < 4; j++)
                    {
                        objMCU.DOUT_COF.DOUT_Status[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 4; j++)
                    {
                        objMCU.DOUT_COF.DOUT_NAME_UINT16[j] = content[i][j];
                    }
                    i++;
                    for (int j = 0; j < 4; j++)
                    {
                        objMCU.DOUT_COF.DOUT_CLOSE_DIS_NAME_UINT16[j] = content[i][j];
                    }
                    i++;
                    for (int j = 0; j < 4; j++)
                    {
                        objMCU.DOUT_COF.DOUT_OPEN_DIS_NAME_UINT16[j] = content[i][j];
                    }
                    i++;
                    for (int j = 0; j < 4; j++)
                    {
                        objMCU.DOUT_COF.DOUT_Close_time[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 4; j++)
                    {
                        objMCU.DOUT_COF.DOUT_Interval_time[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 4; j++)
                    {
                        objMCU.DOUT_COF.DOUT_Close_Frequency[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 4; j++)
                    {
                        objMCU.DOUT_COF.DOUT_Confirm_Alarm_Time[j] = Convert.ToUInt16(content[i][j]);
                    }
                    ret = MODBUSRESULT.UnknownError;
                    ret = objMCU.DOUT_COF.Import_Write();
                    if (ret != MODBUSRESULT.OK)
                    {
                        MessageBox.Show(this, "Loading failed!\n", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }


                    //数字控制器
                    //拨打权限
                    i++;
                    // Rows 24 to 31 hold call permissions, with ten columns each. Start and end
                    // are each split across separate year, MorD and HorB rows, and every row is
                    // parsed on its own.
                    for (int j = 0; j < 10; j++)
                    {
                        objMCU.CALLCTRL.TEL1_SMS_CALL[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 10; j++)
                    {
                        objMCU.CALLCTRL.TEL_SMS_CALL_time_Permanent[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 10; j++)
                    {
                        objMCU.CALLCTRL.TEL_SMS_CALL_start_year[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 10; j++)
                    {
                        objMCU.CALLCTRL.TEL_SMS_CALL_start_MorD[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 10; j++)
                    {
                        objMCU.CALLCTRL.TEL_SMS_CALL_start_HorB[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 10; j++)
                    {
                        objMCU.CALLCTRL.TEL_SMS_CALL_end_year[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 10; j++)
                    {
                        objMCU.CALLCTRL.TEL_SMS_CALL_end_MorD[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 10; j++)
                    {
                        objMCU.CALLCTRL.TEL_SMS_CALL_end_HorB[j] = Convert.ToUInt16(content[i][j]);
                    }
                    ret = MODBUSRESULT.UnknownError;
                    // Sections are sent one at a time. If this write fails, DEVICE_COF, TEL_COF
                    // and DOUT_COF have already been written and stay written.
                    ret = objMCU.CALLCTRL.Write();
                    if (ret != MODBUSRESULT.OK)
                    {
                        MessageBox.Show(this, "Loading failed!\n", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }




                    //DIN
                    i++;
                    // Rows 32 to 43 are the DIN settings. The counter rows use 8, 6, 6 and 6
                    // columns, and three single-value debounce rows follow.
                    for (int j = 0; j < 8; j++)
                    {
                        objMCU.DINTRIGGER.DIN_Status[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 8; j++)
                    {
                        objMCU.DINTRIGGER.DIN_NAME_UIMT16[j] = content[i][j];
                    }
                    i++;
                    for (int j = 0; j < 8; j++)
                    {
                        objMCU.DINTRIGGER.DIN_Confirm_Alarm_Time[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 8; j++)
                    {
                        objMCU.DINTRIGGER.DIN_Counter1[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 6; j++)
                    {
                        objMCU.DINTRIGGER.DIN_Counter2[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 6; j++)
                    {
                        objMCU.DINTRIGGER.DIN_Counter3[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 6; j++)
                    {
                        objMCU.DINTRIGGER.DIN_Counter4[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 8; j++)
                    {
                        objMCU.DINTRIGGER.TransTime[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 8; j++)
                    {
                        objMCU.DINTRIGGER.Trans_Times[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    // Rows 41 to 43 carry the DIN2, DIN3 and DIN4 debounce values, each in column
                    // 0 only.
                    objMCU.DINTRIGGER.DIN2_Debounce = Convert.ToUInt16(content[i][0]);
                    i++;
                    objMCU.DINTRIGGER.DIN3_Debounce = Convert.ToUInt16(content[i][0]);
                    i++;
                    objMCU.DINTRIGGER.DIN4_Debounce = Convert.ToUInt16(content[i][0]);
                    

                    ret = MODBUSRESULT.UnknownError;
                    // Only the numeric DIN fields are set at this point. The same DINTRIGGER
                    // object is written again, through Write, after its text rows 181 to 184 are
                    // decoded.
                    ret = objMCU.DINTRIGGER.Import_Write();
                    if (ret != MODBUSRESULT.OK)
                    {
                        MessageBox.Show(this, "Loading failed!\n", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    //数字告警
                    i++;
                    // Rows 44 and 45 are the digital alarm SMS and dialing settings, with ten
                    // columns each.
                    for (int j = 0; j < 10; j++)
                    {
                        objMCU.DIN_ALARM.AlarmSMS[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 10; j++)
                    {
                        objMCU.DIN_ALARM.DINDialing[j] = Convert.ToUInt16(content[i][j]);
                    }
                    ret = MODBUSRESULT.UnknownError;
                    ret = objMCU.DIN_ALARM.Write();
                    if (ret != MODBUSRESULT.OK)
                    {
                        MessageBox.Show(this, "Loading failed!\n", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }


                    //AIN
                    i++;
                    // Rows 46 to 59 are the AIN settings, eight columns each.
                    for (int j = 0; j < 8; j++)
                    {
                        objMCU.AINTRIGGER.AIN_Status[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 8; j++)
                    {
                        objMCU.AINTRIGGER.AIN_NAME_UINT16[j] = content[i][j];
                    }
                    i++;
                    for (int j = 0; j < 8; j++)
                    {
                        objMCU.AINTRIGGER.AIN_Confirm_Alarm_Time[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 8; j++)
                    {
                        // Each AIN limit is split over two rows, an H row and an L row. Each row
                        // is read as its own 16-bit value, and the halves are not combined here.
                        objMCU.AINTRIGGER.MaximumH[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 8; j++)
                    {
                        objMCU.AINTRIGGER.MaximumL[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 8; j++)
                    {
                        objMCU.AINTRIGGER.MinValueH[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 8; j++)
                    {
                        objMCU.AINTRIGGER.MinValueL[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 8; j++)
                    {
                        objMCU.AINTRIGGER.High_limitH[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 8; j++)
                    {
                        objMCU.AINTRIGGER.High_limitL[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 8; j++)
                    {
                        objMCU.AINTRIGGER.Low_limitH[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 8; j++)
                    {
                        objMCU.AINTRIGGER.Low_limitL[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 8; j++)
                    {
                        objMCU.AINTRIGGER.AIN_Two_intervals_Alarm_Time[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 8; j++)
                    {
                        objMCU.AINTRIGGER.TransTime[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 8; j++)
                    {
                        objMCU.AINTRIGGER.Trans_Times[j] = Convert.ToUInt16(content[i][j]);
                    }

                    ret = MODBUSRESULT.UnknownError;
                    // AINTRIGGER is written twice as well: here with its numeric rows 46 to 59,
                    // and later through Write once rows 185 to 187 have supplied its alarm texts.
                    ret = objMCU.AINTRIGGER.Import_Write();
                    if (ret != MODBUSRESULT.OK)
                    {
                        MessageBox.Show(this, "Loading failed!\n", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    //模拟量告警
                    i++;
                    // Rows 60 and 61 are the analog alarm SMS and dialing settings, with ten
                    // columns each.
                    for (int j = 0; j < 10; j++)
                    {
                        objMCU.AIN_ALARM.AlarmSMS[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 10; j++)
                    {
                        objMCU.AIN_ALARM.AINDialing[j] = Convert.ToUInt16(content[i][j]);
                    }
                    ret = MODBUSRESULT.UnknownError;
                    ret = objMCU.AIN_ALARM.Write();
                    if (ret != MODBUSRESULT.OK)
                    {
                        MessageBox.Show(this, "Loading failed!\n", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }



                    



                    //定时器设置group1
                    i++;
                    // Rows 62 to 64 are the clock timer group, with ten columns each for week,
                    // hour-minute and action.
                    for (int j = 0; j < 10; j++)
                    {
                        objMCU.CLK_TIMER.Clock_Timer_TEL_WEEK[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 10; j++)
                    {
                        objMCU.CLK_TIMER.Clock_Timer_TEL_HOUR_Minute[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 10; j++)
                    {
                        objMCU.CLK_TIMER.Clock_Timer_TEL_doing[j] = Convert.ToUInt16(content[i][j]);
                    }
                    ret = MODBUSRESULT.UnknownError;
                    ret = objMCU.CLK_TIMER.Write();
                    if (ret != MODBUSRESULT.OK)
                    {
                        MessageBox.Show(this, "Loading failed!\n", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }


                    //延时控制group 2
                    i++;
                    // Rows 65 to 68 are the delay timer group. Compared with the clock timer
                    // group, it has an extra seconds row, row 68.
                    for (int j = 0; j < 10; j++)
                    {
                        objMCU.SEC_TIMER.Second_Timer_TEL_WEEK[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 10; j++)
                    {
                        objMCU.SEC_TIMER.Second_Timer_TEL_HOUR_Minute[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 10; j++)
                    {
                        objMCU.SEC_TIMER.Second_Timer_TEL_doing[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 10; j++)
                    {
                        objMCU.SEC_TIMER.Second_Timer_TEL_Second[j] = Convert.ToUInt16(content[i][j]);
                    }
                    ret = MODBUSRESULT.UnknownError;
                    ret = objMCU.SEC_TIMER.Write();
                    if (ret != MODBUSRESULT.OK)
                    {
                        MessageBox.Show(this, "Loading failed!\n", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    // Rows 69 to 81 hold the serial settings, one per row in column 0. Data, check
                    // and stop bits alternate between the RS485_2 and RS485 variants, and each
                    // baud rate is split into an H row and an L row.
                    i++;
                    objMCU.COM_COF.RS485_2_Data_bits = Convert.ToUInt16(content[i][0]);

                    i++;
                    objMCU.COM_COF.RS485_Data_bits = Convert.ToUInt16(content[i][0]);

                    i++;
                    objMCU.COM_COF.RS485_2_Check_bits = Convert.ToUInt16(content[i][0]);

                    i++;
                    objMCU.COM_COF.RS485_Check_bits = Convert.ToUInt16(content[i][0]);

                    i++;
                    objMCU.COM_COF.RS485_2_Stop_bits = Convert.ToUInt16(content[i][0]);

                    i++;
                    objMCU.COM_COF.RS485_Stop_bits = Convert.ToUInt16(content[i][0]);

                    i++;
                    objMCU.COM_COF.RS485_Baud_RateH = Convert.ToUInt16(content[i][0]);

                    i++;
                    objMCU.COM_COF.RS485_Baud_RateL = Convert.ToUInt16(content[i][0]);

                    i++;
                    objMCU.COM_COF.RS485_2_Baud_RateH = Convert.ToUInt16(content[i][0]);

                    i++;
                    objMCU.COM_COF.RS485_2_Baud_RateL = Convert.ToUInt16(content[i][0]);

                    i++;
                    objMCU.COM_COF.RS232_RS485_Time = Convert.ToUInt16(content[i][0]);

                    i++;
                    objMCU.COM_COF.RS485_2_setting = Convert.ToUInt16(content[i][0]);

                    i++;
                    objMCU.COM_COF.RS485_setting = Convert.ToUInt16(content[i][0]);

                    // The serial timing values do not follow row 81. They sit in row 188, columns
                    // 0 to 2, a row the slave section below steps over before its entries start at
                    // row 189.
                    i = 188;
                    objMCU.COM_COF.RS485_Interval_Time = Convert.ToUInt16(content[i][0]);
                    objMCU.COM_COF.RS485_Over_Time = Convert.ToUInt16(content[i][1]);
                    objMCU.COM_COF.RS485_NoData_Time = Convert.ToUInt16(content[i][2]);
                    ret = MODBUSRESULT.UnknownError;
                    // COM_COF is written only after row 188 has been read, so the timing cells
                    // must be present even when rows 69 to 81 are valid.
                    ret = objMCU.COM_COF.Write();
                    if (ret != MODBUSRESULT.OK)
                    {
                        MessageBox.Show(this, "Loading failed!\n", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }


                    //关联控制
                    i = 153;
                    for (int j = 0; j < 16; j++)
                    {
                        objMCU.ASSOCIATE.Event_Action[j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 16; j++)
                    {
                        // Event_Action is filled as one flat array from three rows. Row 153 gives
                        // indexes 0 to 15, row 154 gives 16 to 31, and the first eight cells of
                        // row 155 give 32 to 39, for 40 entries in all. For example, row 154
                        // column 3 lands at index 19.
                        objMCU.ASSOCIATE.Event_Action[16 + j] = Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 8; j++)
                    {
                        objMCU.ASSOCIATE.Event_Action[32 + j] = Convert.ToUInt16(content[i][j]);
                    }
                    ret = MODBUSRESULT.UnknownError;
                    ret = objMCU.ASSOCIATE.Write();
                    if (ret != MODBUSRESULT.OK)
                    {
                        MessageBox.Show(this, "载入失败!\n", "注意", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    // After a successful write the array is zeroed, so the imported values do not
                    // remain in ASSOCIATE.Event_Action afterwards. A failed write returns before
                    // this line and leaves them in place.
                    Array.Clear(objMCU.ASSOCIATE.Event_Action, 0, objMCU.ASSOCIATE.Event_Action.Length);

                    //GPRS TCP
                    //域名解析
                    i++;
                    // The GPRS block continues from row 156 with the domain enable flag, then the
                    // domain text in row 157. Rows 158 and 159 each give a host address as text in
                    // column 0 and its port in column 1.
                    objMCU.GPRS_COF.Domain_Enable = Convert.ToUInt16(content[i][0]);
                    i++;
                    objMCU.GPRS_COF.Domain = content[i][0];
                    //Tcp主机IP地址1
                    i++;
                    objMCU.GPRS_COF.GprsIp1 = content[i][0];
                    objMCU.GPRS_COF.GprsPort1 = Convert.ToUInt16(content[i][1]);
                    //Tcp主机IP地址2
                    i++;
                    objMCU.GPRS_COF.GprsIp2 = content[i][0];
                    objMCU.GPRS_COF.GprsPort2 = Convert.ToUInt16(content[i][1]);
                    //域接入点

                    i++;
                    // Row 160 carries two APN sets of three cells each: columns 0 to 2 for the
                    // first set, 3 to 5 for the second.
                    objMCU.GPRS_COF.GprsApn1 = content[i][0];
                    objMCU.GPRS_COF.GprsUser1 = content[i][1];
                    objMCU.GPRS_COF.GprsPwd1 = content[i][2];
                    objMCU.GPRS_COF.GprsApn2 = content[i][3];
                    objMCU.GPRS_COF.GprsUser2 = content[i][4];
                    objMCU.GPRS_COF.GprsPwd2 = content[i][5];

                    // The MQTT fields come from row 557, just after the 320 register rows that end
                    // at row 556. The cursor then jumps back to row 161 for the rest of the GPRS
                    // block.
                    i = 557;
                    objMCU.GPRS_COF.MqttClientId = content[i][0];
                    objMCU.GPRS_COF.MqttUsename = content[i][1];
                    objMCU.GPRS_COF.MqttPassword = content[i][2];
                    objMCU.GPRS_COF.Publish = content[i][3];
                    objMCU.GPRS_COF.MqttInfo = content[i][4];

                    i = 161;
                    // The byte cast keeps only the low eight bits of the converted value under the
                    // default unchecked arithmetic. A cell of 300 becomes 44 with no error, and
                    // only values above 65535 or non-numbers throw.
                    objMCU.GPRS_COF.CommDate = (byte)Convert.ToUInt16(content[i][0]);
                    objMCU.GPRS_COF.Protocol = (byte)Convert.ToUInt16(content[i][1]);
                    objMCU.GPRS_COF.ConnWays = (byte)Convert.ToUInt16(content[i][2]);
                    objMCU.GPRS_COF.ResendTime = (byte)Convert.ToUInt16(content[i][3]);
                    objMCU.GPRS_COF.RegeditMode = (byte)Convert.ToUInt16(content[i][4]);
                    objMCU.GPRS_COF.ReconnTime = Convert.ToUInt16(content[i][5]);
                    objMCU.GPRS_COF.HeartTime = Convert.ToUInt16(content[i][6]);
                    objMCU.GPRS_COF.Retransmit = Convert.ToUInt16(content[i][7]);
                    i++;
                    // Rows 162 to 166 each describe one packet: length and type in columns 0 and
                    // 1, content text in column 2.
                    objMCU.GPRS_COF.GprsPackReg.len = (byte)Convert.ToUInt16(content[i][0]);
                    objMCU.GPRS_COF.GprsPackReg.type = (byte)Convert.ToUInt16(content[i][1]);
                    objMCU.GPRS_COF.GprsPackReg.content = content[i][2];
                    i++;
                    objMCU.GPRS_COF.GprsPackRegResp.len = (byte)Convert.ToUInt16(content[i][0]);
                    objMCU.GPRS_COF.GprsPackRegResp.type = (byte)Convert.ToUInt16(content[i][1]);
                    objMCU.GPRS_COF.GprsPackRegResp.content = content[i][2];
                    i++;
                    objMCU.GPRS_COF.GprsPackDisConn.len = (byte)Convert.ToUInt16(content[i][0]);
                    objMCU.GPRS_COF.GprsPackDisConn.type = (byte)Convert.ToUInt16(content[i][1]);
                    objMCU.GPRS_COF.GprsPackDisConn.content = content[i][2];
                    i++;
                    objMCU.GPRS_COF.GprsPackHeart.len = (byte)Convert.ToUInt16(content[i][0]);
                    objMCU.GPRS_COF.GprsPackHeart.type = (byte)Convert.ToUInt16(content[i][1]);
                    objMCU.GPRS_COF.GprsPackHeart.content = content[i][2];
                    i++;
                    objMCU.GPRS_COF.GprsPackHeartResp.len = (byte)Convert.ToUInt16(content[i][0]);
                    objMCU.GPRS_COF.GprsPackHeartResp.type = (byte)Convert.ToUInt16(content[i][1]);
                    objMCU.GPRS_COF.GprsPackHeartResp.content = content[i][2];
                    ret = MODBUSRESULT.UnknownError;
                    // GPRS_COF is sent only once rows 156 to 166 and the MQTT row 557 have all
                    // been read.
                    ret = objMCU.GPRS_COF.Write();
                    if (ret != MODBUSRESULT.OK)
                    {
                        MessageBox.Show(this, "Loading failed!\n", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    //Ethernet 以太网

                    i++;
                    // The Ethernet block starts at row 167 with the DHCP flag. Four address rows
                    // follow, rows 168 to 171, each holding four octets that are cast to bytes.
                    objMCU.Ethernet_COF.EnDhcp = (byte)Convert.ToUInt16(content[i][0]);
                    i++;
                    for (int j = 0; j < 4; j++)
                    {
                        objMCU.Ethernet_COF.IP[j] = (byte)Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 4; j++)
                    {
                        objMCU.Ethernet_COF.Mask[j] = (byte)Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 4; j++)
                    {
                        objMCU.Ethernet_COF.Gateway[j] = (byte)Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    for (int j = 0; j < 4; j++)
                    {
                        objMCU.Ethernet_COF.DNS[j] = (byte)Convert.ToUInt16(content[i][j]);
                    }
                    i++;
                    // Row 172 holds the six MAC parts as strings, which are stored without
                    // parsing.
                    for (int j = 0; j < 6; j++)
                    {
                        objMCU.Ethernet_COF.Mac[j] = content[i][j];
                    }
                    i++;
                    // Row 173 packs seven fields in column order. The two Enable values sit in
                    // columns 0 and 5, not next to each other, with the modes and protocols
                    // between them.
                    objMCU.Ethernet_COF.Enable1 = (byte)Convert.ToUInt16(content[i][0]);
                    objMCU.Ethernet_COF.Mode1 = (byte)Convert.ToUInt16(content[i][1]);
                    objMCU.Ethernet_COF.Mode2 = (byte)Convert.ToUInt16(content[i][2]);
                    objMCU.Ethernet_COF.Protocol1 = (byte)Convert.ToUInt16(content[i][3]);
                    objMCU.Ethernet_COF.Protocol2 = (byte)Convert.ToUInt16(content[i][4]);
                    objMCU.Ethernet_COF.Enable2 = (byte)Convert.ToUInt16(content[i][5]);
                    objMCU.Ethernet_COF.Lintenport = Convert.ToUInt16(content[i][6]);
                    i++;
                    objMCU.Ethernet_COF.TCP_IP1 = content[i][0];
                    objMCU.Ethernet_COF.Port_1 = Convert.ToUInt16(content[i][1]);
                    objMCU.Ethernet_COF.TCP_IP2 = content[i][2];
                    objMCU.Ethernet_COF.Port_2 = Convert.ToUInt16(content[i][3]);
                    i++;
                    objMCU.Ethernet_COF.ResendTime = (byte)Convert.ToUInt16(content[i][0]);
                    objMCU.Ethernet_COF.ReconnTime = Convert.ToUInt16(content[i][1]);
                    // Ethernet has no retransmit cell of its own. It takes the value just read
                    // into GPRS_COF from row 161 column 7, so that GPRS assignment must run first.
                    objMCU.Ethernet_COF.Retransmit = objMCU.GPRS_COF.Retransmit;


                    // The second MQTT set comes from row 558, right after the first set at row
                    // 557.
                    i = 558;
                    objMCU.Ethernet_COF.MqttClientId2 = content[i][0];
                    objMCU.Ethernet_COF.MqttUsename2 = content[i][1];
                    objMCU.Ethernet_COF.MqttPassword2 = content[i][2];
                    objMCU.Ethernet_COF.Publish2 = content[i][3];
                    objMCU.Ethernet_COF.MqttInfo2 = content[i][4];

                    

                    i++;
                    for (int k = 0; k < 5; k++)
                    {
                        for (int j = 0; j < 4; j++)
                        {
                            // Row 559 holds five slave addresses of four octets each, side by
                            // side, and row 560 holds their five ports. For slave k the octets are
                            // columns 4k to 4k+3, so slave 2 uses columns 8 to 11 and its port is
                            // row 560 column 2. The cursor itself stays at 559.
                            objMCU.Ethernet_COF.EtherSlaveIp[k, j] = (byte)Convert.ToUInt16(content[i][4 * k + j]);
                        }
                        objMCU.Ethernet_COF.EtherSlavePort[k] = Convert.ToUInt16(content[i + 1][k]);
                    }

                    // The Ethernet packet definitions use the same three-column layout as the GPRS
                    // ones, in rows 176 to 180.
                    i = 176;
                    objMCU.Ethernet_COF.GprsPackReg.len = (byte)Convert.ToUInt16(content[i][0]);
                    objMCU.Ethernet_COF.GprsPackReg.type = (byte)Convert.ToUInt16(content[i][1]);
                    objMCU.Ethernet_COF.GprsPackReg.content = content[i][2];
                    i++;
                    objMCU.Ethernet_COF.GprsPackRegResp.len = (byte)Convert.ToUInt16(content[i][0]);
                    objMCU.Ethernet_COF.GprsPackRegResp.type = (byte)Convert.ToUInt16(content[i][1]);
                    objMCU.Ethernet_COF.GprsPackRegResp.content = content[i][2];
                    i++;
                    objMCU.Ethernet_COF.GprsPackDisConn.len = (byte)Convert.ToUInt16(content[i][0]);
                    objMCU.Ethernet_COF.GprsPackDisConn.type = (byte)Convert.ToUInt16(content[i][1]);
                    objMCU.Ethernet_COF.GprsPackDisConn.content = content[i][2];
                    i++;
                    objMCU.Ethernet_COF.GprsPackHeart.len = (byte)Convert.ToUInt16(content[i][0]);
                    objMCU.Ethernet_COF.GprsPackHeart.type = (byte)Convert.ToUInt16(content[i][1]);
                    objMCU.Ethernet_COF.GprsPackHeart.content = content[i][2];
                    i++;
                    objMCU.Ethernet_COF.GprsPackHeartResp.len = (byte)Convert.ToUInt16(content[i][0]);
                    objMCU.Ethernet_COF.GprsPackHeartResp.type = (byte)Convert.ToUInt16(content[i][1]);
                    objMCU.Ethernet_COF.GprsPackHeartResp.content = content[i][2];

                    // The heartbeat time is read from the fourth cell of row 180, the
                    // heartbeat-response packet row, not from a row of its own.
                    objMCU.Ethernet_COF.HeartTime = Convert.ToUInt16(content[i][3]);
                    ret = MODBUSRESULT.UnknownError;
                    // Ethernet_COF is written only after rows 167 to 180 and rows 558 to 560 have
                    // all been parsed.
                    ret = objMCU.Ethernet_COF.Write();
                    if (ret != MODBUSRESULT.OK)
                    {
                        MessageBox.Show(this, "Loading failed!\n", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    // These buffers are shared by every text-decoding loop below. Str is reset
                    // before each cell, and bytestmp is overwritten for each four-digit group.
                    string Str = "";
                    string Str2;
                    byte[] bytestmp = new byte[2];
                    //DIN名称
                    i++;
                    // Row 181 gives the eight DIN alarm texts, one cell per input.
                    for (int j = 0; j < 8; j++)
                    {
                        Str = "";
                        // Each cell is a run of 4-hex-digit groups, and each group becomes two
                        // bytes decoded as one UTF-16 little-endian character. For example,
                        // "41004200" gives 41 00 and then 42 00, which decode to "AB". A "0000"
                        // group is appended as a NUL character before the loop stops; otherwise
                        // the loop ends after the last whole group.
                        for (int k = 0; k < content[i][j].Length / 4; k++)
                        {
                            // The loop count rounds down, so a cell whose length is not a multiple
                            // of four loses its trailing digits. For example, a 10-character cell
                            // decodes only its first eight characters, as two groups. A non-hex
                            // digit makes Convert.ToByte throw.
                            Str2 = content[i][j].Substring(4 * k, 4);
                            //divindedbytes
                            bytestmp[0] = Convert.ToByte(Str2.Substring(0, 2), 16);
                            bytestmp[1] = Convert.ToByte(Str2.Substring(2, 2), 16);
                            //stringfrombyte
                            Str += System.Text.Encoding.Unicode.GetString(bytestmp);
                            // The comparison is on the raw hex text, so only the exact group
                            // "0000" stops the loop.
                            if (Str2 == "0000")
                            {
                                break;
                            }
                        }
                        // DinAlarm receives the decoded text, including the trailing NUL character
                        // when a stop group was met.
                        objMCU.DINTRIGGER.DinAlarm[j] = Str;
                    }

                    //DIN恢复
                    i++;
                    // Row 182 decodes the eight DIN recovery texts with the same four-digit
                    // grouping.
                    for (int j = 0; j < 8; j++)
                    {
                        Str = "";
                        for (int k = 0; k < content[i][j].Length / 4; k++)
                        {
                            Str2 = content[i][j].Substring(4 * k, 4);
                            //divindedbytes
                            bytestmp[0] = Convert.ToByte(Str2.Substring(0, 2), 16);
                            bytestmp[1] = Convert.ToByte(Str2.Substring(2, 2), 16);
                            //stringfrombyte
                            Str += System.Text.Encoding.Unicode.GetString(bytestmp);
                            if (Str2 == "0000")
                            {
                                break;
                            }
                        }
                        objMCU.DINTRIGGER.DinRecovery[j] = Str;
                    }


                    //DIN转变时
                    i++;
                    // Row 183 decodes the eight DIN change texts the same way.
                    for (int j = 0; j < 8; j++)
                    {
                        Str = "";
                        for (int k = 0; k < content[i][j].Length / 4; k++)
                        {
                            Str2 = content[i][j].Substring(4 * k, 4);
                            //divindedbytes
                            bytestmp[0] = Convert.ToByte(Str2.Substring(0, 2), 16);
                            bytestmp[1] = Convert.ToByte(Str2.Substring(2, 2), 16);
                            //stringfrombyte
                            Str += System.Text.Encoding.Unicode.GetString(bytestmp);
                            if (Str2 == "0000")
                            {
                                break;
                            }
                        }
                        objMCU.DINTRIGGER.DinChange[j] = Str;
                    }




                    // Row 184 holds eight texts for four counters in pairs. Columns 0, 2, 4 and 6
                    // give DinInterval1 to 4, and columns 1, 3, 5 and 7 give DinTotal1 to 4; each
                    // is decoded like the cells above.
                    i++;
                    Str = "";
                    for (int k = 0; k < content[i][0].Length / 4; k++)
                    {
                        Str2 = content[i][0].Substring(4 * k, 4);
                        //divindedbytes
                        bytestmp[0] = Convert.ToByte(Str2.Substring(0, 2), 16);
                        bytestmp[1] = Convert.ToByte(Str2.Substring(2, 2), 16);
                        //stringfrombyte
                        Str += System.Text.Encoding.Unicode.GetString(bytestmp);
                        if (Str2 == "0000")
                        {
                            break;
                        }
                    }
                    objMCU.DINTRIGGER.DinInterval1 = Str;
                    Str = "";
                    for (int k = 0; k < content[i][1].Length / 4; k++)
                    {
                        Str2 = content[i][1].Substring(4 * k, 4);
                        //divindedbytes
                        bytestmp[0] = Convert.ToByte(Str2.Substring(0, 2), 16);
                        bytestmp[1] = Convert.ToByte(Str2.Substring(2, 2), 16);
                        //stringfrombyte
                        Str += System.Text.Encoding.Unicode.GetString(bytestmp);
                        if (Str2 == "0000")
                        {
                            break;
                        }
                    }
                    objMCU.DINTRIGGER.DinTotal1 = Str;

                    Str = "";
                    for (int k = 0; k < content[i][2].Length / 4; k++)
                    {
                        Str2 = content[i][2].Substring(4 * k, 4);
                        //divindedbytes
                        bytestmp[0] = Convert.ToByte(Str2.Substring(0, 2), 16);
                        bytestmp[1] = Convert.ToByte(Str2.Substring(2, 2), 16);
                        //stringfrombyte
                        Str += System.Text.Encoding.Unicode.GetString(bytestmp);
                        if (Str2 == "0000")
                        {
                            break;
                        }
                    }
                    objMCU.DINTRIGGER.DinInterval2 = Str;
                    Str = "";
                    for (int k = 0; k < content[i][3].Length / 4; k++)
                    {
                        Str2 = content[i][3].Substring(4 * k, 4);
                        //divindedbytes
                        bytestmp[0] = Convert.ToByte(Str2.Substring(0, 2), 16);
                        bytestmp[1] = Convert.ToByte(Str2.Substring(2, 2), 16);
                        //stringfrombyte
                        Str += System.Text.Encoding.Unicode.GetString(bytestmp);
                        if (Str2 == "0000")
                        {
                            break;
                        }
                    }
                    objMCU.DINTRIGGER.DinTotal2 = Str;

                    Str = "";
                    for (int k = 0; k < content[i][4].Length / 4; k++)
                    {
                        Str2 = content[i][4].Substring(4 * k, 4);
                        //divindedbytes
                        bytestmp[0] = Convert.ToByte(Str2.Substring(0, 2), 16);
                        bytestmp[1] = Convert.ToByte(Str2.Substring(2, 2), 16);
                        //stringfrombyte
                        Str += System.Text.Encoding.Unicode.GetString(bytestmp);
                        if (Str2 == "0000")
                        {
                            break;
                        }
                    }
                    objMCU.DINTRIGGER.DinInterval3 = Str;
                    Str = "";
                    for (int k = 0; k < content[i][5].Length / 4; k++)
                    {
                        Str2 = content[i][5].Substring(4 * k, 4);
                        //divindedbytes
                        bytestmp[0] = Convert.ToByte(Str2.Substring(0, 2), 16);
                        bytestmp[1] = Convert.ToByte(Str2.Substring(2, 2), 16);
                        //stringfrombyte
                        Str += System.Text.Encoding.Unicode.GetString(bytestmp);
                        if (Str2 == "0000")
                        {
                            break;
                        }
                    }
                    objMCU.DINTRIGGER.DinTotal3 = Str;

                    Str = "";
                    for (int k = 0; k < content[i][6].Length / 4; k++)
                    {
                        Str2 = content[i][6].Substring(4 * k, 4);
                        //divindedbytes
                        bytestmp[0] = Convert.ToByte(Str2.Substring(0, 2), 16);
                        bytestmp[1] = Convert.ToByte(Str2.Substring(2, 2), 16);
                        //stringfrombyte
                        Str += System.Text.Encoding.Unicode.GetString(bytestmp);
                        if (Str2 == "0000")
                        {
                            break;
                        }
                    }
                    objMCU.DINTRIGGER.DinInterval4 = Str;
                    Str = "";
                    for (int k = 0; k < content[i][7].Length / 4; k++)
                    {
                        Str2 = content[i][7].Substring(4 * k, 4);
                        //divindedbytes
                        bytestmp[0] = Convert.ToByte(Str2.Substring(0, 2), 16);
                        bytestmp[1] = Convert.ToByte(Str2.Substring(2, 2), 16);
                        //stringfrombyte
                        Str += System.Text.Encoding.Unicode.GetString(bytestmp);
                        if (Str2 == "0000")
                        {
                            break;
                        }
                    }
                    objMCU.DINTRIGGER.DinTotal4 = Str;

                    ret = MODBUSRESULT.UnknownError;
                    // At this point the object holds both the numeric values from rows 32 to 43
                    // and the decoded texts from rows 181 to 184.
                    ret = objMCU.DINTRIGGER.Write();
                    if (ret != MODBUSRESULT.OK)
                    {
                        MessageBox.Show(this, "Loading failed!\n", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    //AIN高报警名称

                    i++;
                    // Rows 185 to 187 give the eight AIN high, low and recovery texts, decoded the
                    // same way as the DIN texts.
                    for (int j = 0; j < 8; j++)
                    {
                        Str = "";
                        for (int k = 0; k < content[i][j].Length / 4; k++)
                        {
                            Str2 = content[i][j].Substring(4 * k, 4);
                            //divindedbytes
                            bytestmp[0] = Convert.ToByte(Str2.Substring(0, 2), 16);
                            bytestmp[1] = Convert.ToByte(Str2.Substring(2, 2), 16);
                            //stringfrombyte
                            Str += System.Text.Encoding.Unicode.GetString(bytestmp);
                            if (Str2 == "0000")
                            {
                                break;
                            }
                        }
                        objMCU.AINTRIGGER.AinHigh[j] = Str;
                    }
                    //AIN低报警名称
                    i++;
                    for (int j = 0; j < 8; j++)
                    {
                        Str = "";
                        for (int k = 0; k < content[i][j].Length / 4; k++)
                        {
                            Str2 = content[i][j].Substring(4 * k, 4);
                            //divindedbytes
                            bytestmp[0] = Convert.ToByte(Str2.Substring(0, 2), 16);
                            bytestmp[1] = Convert.ToByte(Str2.Substring(2, 2), 16);
                            //stringfrombyte
                            Str += System.Text.Encoding.Unicode.GetString(bytestmp);
                            if (Str2 == "0000")
                            {
                                break;
                            }
                        }
                        objMCU.AINTRIGGER.AinLow[j] = Str;
                    }
                    //AIN报警恢复名称
                    i++;
                    for (int j = 0; j < 8; j++)
                    {
                        Str = "";
                        for (int k = 0; k < content[i][j].Length / 4; k++)
                        {
                            Str2 = content[i][j].Substring(4 * k, 4);
                            //divindedbytes
                            bytestmp[0] = Convert.ToByte(Str2.Substring(0, 2), 16);
                            bytestmp[1] = Convert.ToByte(Str2.Substring(2, 2), 16);
                            //stringfrombyte
                            Str += System.Text.Encoding.Unicode.GetString(bytestmp);
                            if (Str2 == "0000")
                            {
                                break;
                            }
                        }
                        objMCU.AINTRIGGER.AinRecovery[j] = Str;
                    }


                    ret = MODBUSRESULT.UnknownError;
                    ret = objMCU.AINTRIGGER.Write();
                    if (ret != MODBUSRESULT.OK)
                    {
                        MessageBox.Show(this, "载入失败!\n", "注意", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    //ModbusSlave
                    i++;
                    i++;//表头
                    // The slave and register entries are stored into the object that
                    // Cache.Instance returns for frmLogin.name, not onto objMCU. The same name is
                    // passed to SlaveReg.Write at the end.
                    Cache cache = Cache.Instance(frmLogin.name);
                    for (int j = 0; j < 48; j++)
                    {
                        // Slave entries occupy rows 189 to 236, one row per entry with nine cells.
                        // content[i + j] reaches each row without moving the cursor until the loop
                        // ends.
                        cache.ArrSlave[j].TarId = (byte)Convert.ToUInt16(content[i + j][0]);
                        cache.ArrSlave[j].FunCode = (byte)Convert.ToUInt16(content[i + j][1]);
                        cache.ArrSlave[j].StartAddr = Convert.ToUInt16(content[i + j][2]);
                        cache.ArrSlave[j].no = Convert.ToUInt16(content[i + j][3]);
                        cache.ArrSlave[j].RegSeq = Convert.ToUInt16(content[i + j][4]);
                        cache.ArrSlave[j].DevID = (byte)Convert.ToUInt16(content[i + j][5]);
                        cache.ArrSlave[j].SrcType = (byte)Convert.ToUInt16(content[i + j][6]);
                        cache.ArrSlave[j].len = (byte)Convert.ToUInt16(content[i + j][7]);
                        cache.ArrSlave[j].Index = (byte)Convert.ToUInt16(content[i + j][8]);
                    }
                    // After these 48 rows the cursor moves to row 237, the first of 320 register
                    // rows, which end at row 556, just before the MQTT rows 557 and 558 read
                    // earlier.
                    i += 48;
                    for (int j = 0; j < 320; j++)
                    {
                        for (int k = 0; k < content[i + j][0].Length / 2; k++)
                        {
                            // Byte-array cells are plain hex pairs, two digits per byte: "0A1B"
                            // gives 0x0A and then 0x1B. Only as many bytes as the cell holds are
                            // written, so a shorter cell leaves the later bytes of HighLim
                            // unchanged, and a cell longer than the array throws.
                            cache.ArrReg[j].HighLim[k] = Convert.ToByte(content[i + j][0].Substring(k * 2, 2), 16);
                        }
                        for (int k = 0; k < content[i + j][1].Length / 2; k++)
                        {
                            cache.ArrReg[j].LowLim[k] = Convert.ToByte(content[i + j][1].Substring(k * 2, 2), 16);
                        }
                        cache.ArrReg[j].DataType = (byte)Convert.ToUInt16(content[i + j][2]);
                        cache.ArrReg[j].attrib = (byte)Convert.ToUInt16(content[i + j][3]);
                        cache.ArrReg[j].RegAddr = Convert.ToUInt16(content[i + j][4]);
                        cache.ArrReg[j].ConfirmSec = Convert.ToUInt16(content[i + j][5]);
                        cache.ArrReg[j].ratio = Convert.ToDouble(content[i + j][6]);
                        cache.ArrReg[j].DevID = (byte)Convert.ToUInt16(content[i + j][7]);
                        for (int k = 0; k < content[i + j][8].Length / 2; k++)
                        {
                            // The name, HighSms, LowSms and RecoverSms fields use the same
                            // hex-pair decoding as the limits. They are stored as raw bytes,
                            // unlike the DIN and AIN alarm cells, which are decoded into UTF-16
                            // text.
                            cache.ArrReg[j].name[k] = Convert.ToByte(content[i + j][8].Substring(k * 2, 2), 16);
                        }
                        for (int k = 0; k < content[i + j][9].Length / 2; k++)
                        {
                            cache.ArrReg[j].HighSms[k] = Convert.ToByte(content[i + j][9].Substring(k * 2, 2), 16);
                        }
                        for (int k = 0; k < content[i + j][10].Length / 2; k++)
                        {
                            cache.ArrReg[j].LowSms[k] = Convert.ToByte(content[i + j][10].Substring(k * 2, 2), 16);
                        }
                        for (int k = 0; k < content[i + j][11].Length / 2; k++)
                        {
                            cache.ArrReg[j].RecoverSms[k] = Convert.ToByte(content[i + j][11].Substring(k * 2, 2), 16);
                        }
                        cache.ArrReg[j].enable = (byte)Convert.ToUInt16(content[i + j][12]);
                    }
                    ret = MODBUSRESULT.UnknownError;
                   
                    // This is the last write. Only after it succeeds does the success message
                    // appear and Write_Save run.
                    ret = objMCU.SlaveReg.Write(frmLogin.name);
                    if (ret != MODBUSRESULT.OK)
                    {
                        MessageBox.Show(this, "Loading failed!\n", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    MessageBox.Show(this, "Loading configuration success!\n", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);


                }
                else
                {
                    // On a model mismatch nothing is written, yet Write_Save below still runs.
                    MessageBox.Show(this, "Model error!\n", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                
                // Reached only after a fully successful load or a model mismatch. Every failed
                // write returns earlier and an exception jumps to catch, so neither of those paths
                // calls Write_Save.
                objMCU.DEVICE_COF.Write_Save();
            }
            catch
            {
                // Every exception, including bad numbers or missing cells in the file, reaches
                // this message, even though it names only the device connection.
                MessageBox.Show(this, "Failed loading configuration information, please check the device connection is normal!\n", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                if (dlg != null)
                    dlg.Close();
            }
        }
    }
}
