/*
 * Menu handlers of frmRTU that export the whole device configuration to CSV, reset the device to
 * defaults, and open a Fault window. Export first reads every register group through objMCU,
 * including the slave register cache. PrepareCSVData then flattens the groups into string rows at
 * fixed row positions, and CSVUtil.WriteCSV writes them, all on the UI thread. Initialization
 * applies the comm settings, sends WriteInitialization, and resets frmLogin.m_slave's local
 * defaults whatever the device answered. Both handlers catch every exception and report it with a
 * single fixed message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
namespace MelroVo
{
    public partial class frmRTU : System.Windows.Forms.Form
    {
        /// <summary>
        /// Static, so one value is shared by every frmRTU instance; it starts at 0.
        /// </summary>
        public static int CloudIndex = 0;
        /// <summary>
        /// Because this nested enum is named ThreadState, inside frmRTU the bare name refers to it
        /// rather than to System.Threading.ThreadState imported above.
        /// </summary>
        private enum ThreadState
        {
            RUN,
            STOP,
            SLEEP
        }
        #region  菜单处理
        /// <summary>
        /// Does nothing unless the save dialog returns OK; cancelling writes no file and shows no
        /// message.
        /// </summary>
        private void exportToolStripMenuItem_Click_1(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (SaveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string R;
                    // The chosen path is passed unchanged to WriteCSV and echoed in the success
                    // message.
                    R = SaveFileDialog1.FileName;
                    frmShowMsg _ShowMsg = new frmShowMsg();
                    _ShowMsg.Msg = "Saving...";
                    _ShowMsg.Show(this);
                    _ShowMsg.ActionMessage("Saving...");

                    // Runs on the UI thread, so the progress window stays up until the write
                    // returns; an exception skips its Close and leaves it open.
                    CSVUtil.WriteCSV(R, this.PrepareCSVData() );
                    
                    _ShowMsg.Close();
                    // Reached only when PrepareCSVData and WriteCSV both return; because
                    // PrepareCSVData is evaluated as WriteCSV's argument, a failed device read
                    // throws before WriteCSV is entered, so no file is written.
                    MessageBox.Show("CSV file " + R + " saved", "Information");                    
                }
            }
            catch
            {
                // Any failure reaches this box, whether a non-OK read converted by Check or a file
                // error, so the text mentions the connection even when the cause is the file.
                MessageBox.Show(this, "Export configuration information fails, check the device connection is normal!\n", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Reads every group from the device into objMCU and the slave cache and lays it out in
        /// the rows loadToolStripMenuItem_Click_1 reads back: row 0 the model, rows 1-81 the
        /// groups in order, 153-188 and 189-560 at the fixed rows the import jumps to (the rows
        /// between are left empty). Texts go as hex (4 digits a UTF-16 character), names as the
        /// raw register hex of Export_Read. A failed read throws.
        /// </summary>
        private List<string[]> PrepareCSVData()
        {
            // Each entry is one CSV row; rows may have different cell counts.
            List<string[]> rows = new List<string[]>();
            // Turns any non-OK result into an exception, so the first failed read ends the export;
            // groups read before it have already been updated in objMCU.
            void Check(MODBUSRESULT r) { if (r != MODBUSRESULT.OK) throw new Exception("Read failed: " + r); }
            // One row with one cell per argument; Convert.ToString gives an empty string for a
            // null cell, and an object[] passed alone expands into separate cells.
            void Add(params object[] cells) { rows.Add(Array.ConvertAll(cells, c => Convert.ToString(c))); }
            // One row with one cell per element, used for whole arrays; e.g. a three-element array
            // {1, 0, 5} becomes the row "1","0","5".
            void AddAll(System.Collections.IEnumerable cells) { List<string> l = new List<string>(); foreach (object c in cells) l.Add(Convert.ToString(c)); rows.Add(l.ToArray()); }
            // Encodes the string as UTF-16 little-endian bytes, two uppercase hex digits per byte;
            // e.g. "A" gives bytes 41 00 and so "4100"; null becomes "".
            string Text(string t) { string h = ""; foreach (byte b in System.Text.Encoding.Unicode.GetBytes(t ?? "")) h += b.ToString("X2"); return h; }
            // Raw bytes as uppercase hex with no separator, e.g. {0x0A, 0xFF} gives "0AFF"; an
            // empty array gives "", and a null array throws when iterated.
            string Hex(byte[] a) { string h = ""; foreach (byte b in a) h += b.ToString("X2"); return h; }
            // Writes a pack's len, type and content in that order, then any extra cells on the
            // same row.
            void AddPack(RemoteMCU.GprsDataPack p, params object[] more) { List<object> l = new List<object> { p.len, p.type, p.content }; l.AddRange(more); Add(l.ToArray()); }

            // Every read runs before any row is built, so a failure throws with nothing written
            // and the rows are never used.
            Check(objMCU.DEVICE_COF.Export_Read());
            Check(objMCU.TEL_COF.Export_Read());
            Check(objMCU.DOUT_COF.Export_Read());
            Check(objMCU.CALLCTRL.Read());
            Check(objMCU.DINTRIGGER.Read());
            Check(objMCU.DINTRIGGER.Export_Read());
            Check(objMCU.DIN_ALARM.Read());
            Check(objMCU.AINTRIGGER.Read());
            Check(objMCU.AINTRIGGER.Export_Read());
            Check(objMCU.AIN_ALARM.Read());
            Check(objMCU.CLK_TIMER.Read());
            Check(objMCU.SEC_TIMER.Read());
            Check(objMCU.COM_COF.Read());
            Check(objMCU.ASSOCIATE.Read());
            Check(objMCU.GPRS_COF.Read());
            Check(objMCU.Ethernet_COF.Read());
            Check(objMCU.SlaveReg.ReadSlaveList());
            // The cache is looked up by the login name, the same name written to row 0 below.
            Cache cache = Cache.Instance(frmLogin.name);
            for (int i = 0; i < cache.ArrSlave.Length; i++)
            {
                SlaveInfo s = cache.ArrSlave[i];
                // Only slaves with TarId 1 to 249 and FunCode 1 to 16 are re-read; e.g. TarId 0 or
                // 250, or FunCode 0, skips the slave.
                if (s.TarId != 0 && s.TarId < 250 && s.FunCode > 0 && s.FunCode <= 0x10)
                {
                    int addr = cache.Get_RegInfoaddr(i, s.RegSeq);
                    // Reads register slots addr to addr+len-1, clipped to ArrReg; e.g. addr 10 and
                    // len 3 read 10, 11 and 12, and a negative addr reads nothing.
                    for (int k = addr; k >= 0 && k < addr + s.len && k < cache.ArrReg.Length; k++)
                        Check(objMCU.SlaveReg.ReadRegInfo(k));
                }
            }

            RemoteMCU.RegDEVICE_COF dev = objMCU.DEVICE_COF;
            // Row 0 holds the login name, the first value the import reads back.
            Add(frmLogin.name);
            Add(dev.Basic_Settings); Add(dev.Reporting_Sremoval_ettings); Add(dev.Reporting_DIN_ettings);
            Add(dev.Reporting_AIN_ettings); Add(dev.Reporting_DOUT_ettings); Add(dev.ALM_SMS_removal_Settings);
            Add(dev.ALM_SMS_DIN_Settings); Add(dev.ALM_SMS_AIN_Settings); Add(dev.ALM_SMS_DOUT_Settings);
            Add(dev.Equipment_ID); Add(dev.Cloth_DISARM_TIME); Add(dev.Equipment_DES_UINT16); Add(dev.HostTEL_Number_UINT16);
            AddAll(objMCU.TEL_COF.TEL_Number_Settings); AddAll(objMCU.TEL_COF.TEL_Number_UIMT16);
            RemoteMCU.RegDOUT_COF dout = objMCU.DOUT_COF;
            AddAll(dout.DOUT_Status); AddAll(dout.DOUT_NAME_UINT16); AddAll(dout.DOUT_CLOSE_DIS_NAME_UINT16);
            AddAll(dout.DOUT_OPEN_DIS_NAME_UINT16); AddAll(dout.DOUT_Close_time); AddAll(dout.DOUT_Interval_time);
            AddAll(dout.DOUT_Close_Frequency); AddAll(dout.DOUT_Confirm_Alarm_Time);
            RemoteMCU.RegCALLCTRL call = objMCU.CALLCTRL;
            AddAll(call.TEL1_SMS_CALL); AddAll(call.TEL_SMS_CALL_time_Permanent); AddAll(call.TEL_SMS_CALL_start_year);
            AddAll(call.TEL_SMS_CALL_start_MorD); AddAll(call.TEL_SMS_CALL_start_HorB); AddAll(call.TEL_SMS_CALL_end_year);
            AddAll(call.TEL_SMS_CALL_end_MorD); AddAll(call.TEL_SMS_CALL_end_HorB);
            RemoteMCU.RegDINTRIGGER din = objMCU.DINTRIGGER;
            AddAll(din.DIN_Status); AddAll(din.DIN_NAME_UIMT16); AddAll(din.DIN_Confirm_Alarm_Time);
            AddAll(din.DIN_Counter1); AddAll(din.DIN_Counter2); AddAll(din.DIN_Counter3); AddAll(din.DIN_Counter4);
            AddAll(din.TransTime); AddAll(din.Trans_Times);
            Add(din.DIN2_Debounce); Add(din.DIN3_Debounce); Add(din.DIN4_Debounce);
            AddAll(objMCU.DIN_ALARM.AlarmSMS); AddAll(objMCU.DIN_ALARM.DINDialing);
            RemoteMCU.RegAINTRIGGER ain = objMCU.AINTRIGGER;
            AddAll(ain.AIN_Status); AddAll(ain.AIN_NAME_UINT16); AddAll(ain.AIN_Confirm_Alarm_Time);
            AddAll(ain.MaximumH); AddAll(ain.MaximumL); AddAll(ain.MinValueH); AddAll(ain.MinValueL);
            AddAll(ain.High_limitH); AddAll(ain.High_limitL); AddAll(ain.Low_limitH); AddAll(ain.Low_limitL);
            AddAll(ain.AIN_Two_intervals_Alarm_Time); AddAll(ain.TransTime); AddAll(ain.Trans_Times);
            AddAll(objMCU.AIN_ALARM.AlarmSMS); AddAll(objMCU.AIN_ALARM.AINDialing);
            RemoteMCU.RegCLK_TIMER clk = objMCU.CLK_TIMER;
            AddAll(clk.Clock_Timer_TEL_WEEK); AddAll(clk.Clock_Timer_TEL_HOUR_Minute); AddAll(clk.Clock_Timer_TEL_doing);
            RemoteMCU.RegSEC_TIMER sec = objMCU.SEC_TIMER;
            AddAll(sec.Second_Timer_TEL_WEEK); AddAll(sec.Second_Timer_TEL_HOUR_Minute);
            AddAll(sec.Second_Timer_TEL_doing); AddAll(sec.Second_Timer_TEL_Second);
            RemoteMCU.RegCOM_COF com = objMCU.COM_COF;
            Add(com.RS485_2_Data_bits); Add(com.RS485_Data_bits); Add(com.RS485_2_Check_bits); Add(com.RS485_Check_bits);
            Add(com.RS485_2_Stop_bits); Add(com.RS485_Stop_bits); Add(com.RS485_Baud_RateH); Add(com.RS485_Baud_RateL);
            Add(com.RS485_2_Baud_RateH); Add(com.RS485_2_Baud_RateL); Add(com.RS232_RS485_Time);
            Add(com.RS485_2_setting); Add(com.RS485_setting);
            // Pads with single-empty-cell rows so Event_Action starts at row 153; if 153 or more
            // rows already exist, no padding is added and later rows move.
            while (rows.Count < 153)
                Add("");
            ushort[] act = objMCU.ASSOCIATE.Event_Action;
            // Event_Action is split into three rows: elements 0-15, 16-31 and 32-39; ArraySegment
            // throws if the array has fewer than 40 elements.
            AddAll(new ArraySegment<ushort>(act, 0, 16)); AddAll(new ArraySegment<ushort>(act, 16, 16)); AddAll(new ArraySegment<ushort>(act, 32, 8));
            RemoteMCU.RegGPRS_COF g = objMCU.GPRS_COF;
            // Multi-argument calls put related values in one row, e.g. IP and port side by side.
            Add(g.Domain_Enable); Add(g.Domain); Add(g.GprsIp1, g.GprsPort1); Add(g.GprsIp2, g.GprsPort2);
            Add(g.GprsApn1, g.GprsUser1, g.GprsPwd1, g.GprsApn2, g.GprsUser2, g.GprsPwd2);
            Add(g.CommDate, g.Protocol, g.ConnWays, g.ResendTime, g.RegeditMode, g.ReconnTime, g.HeartTime, g.Retransmit);
            AddPack(g.GprsPackReg); AddPack(g.GprsPackRegResp); AddPack(g.GprsPackDisConn); AddPack(g.GprsPackHeart); AddPack(g.GprsPackHeartResp);
            RemoteMCU.RegEthernet_COF eth = objMCU.Ethernet_COF;
            Add(eth.EnDhcp); AddAll(eth.IP); AddAll(eth.Mask); AddAll(eth.Gateway); AddAll(eth.DNS); AddAll(eth.Mac);
            Add(eth.Enable1, eth.Mode1, eth.Mode2, eth.Protocol1, eth.Protocol2, eth.Enable2, eth.Lintenport);
            Add(eth.TCP_IP1, eth.Port_1, eth.TCP_IP2, eth.Port_2);
            Add(eth.ResendTime, eth.ReconnTime);
            AddPack(eth.GprsPackReg); AddPack(eth.GprsPackRegResp); AddPack(eth.GprsPackDisConn); AddPack(eth.GprsPackHeart);
            // HeartTime is appended as a fourth cell to the last pack's row rather than getting a
            // row of its own.
            AddPack(eth.GprsPackHeartResp, eth.HeartTime);
            // One row per text array, each string converted by Text.
            rows.Add(Array.ConvertAll(din.DinAlarm, Text)); rows.Add(Array.ConvertAll(din.DinRecovery, Text)); rows.Add(Array.ConvertAll(din.DinChange, Text));
            // Interval and total are interleaved for inputs 1 to 4, giving eight cells in one row.
            Add(Text(din.DinInterval1), Text(din.DinTotal1), Text(din.DinInterval2), Text(din.DinTotal2),
                Text(din.DinInterval3), Text(din.DinTotal3), Text(din.DinInterval4), Text(din.DinTotal4));
            rows.Add(Array.ConvertAll(ain.AinHigh, Text)); rows.Add(Array.ConvertAll(ain.AinLow, Text)); rows.Add(Array.ConvertAll(ain.AinRecovery, Text));
            Add(com.RS485_Interval_Time, com.RS485_Over_Time, com.RS485_NoData_Time);
            // Every slave slot gets a row, including those the filter above skipped, so the row
            // count equals ArrSlave.Length.
            foreach (SlaveInfo s in cache.ArrSlave)
                Add(s.TarId, s.FunCode, s.StartAddr, s.no, s.RegSeq, s.DevID, s.SrcType, s.len, s.Index);
            // Every register slot gets a row, including slots not re-read above, which export
            // whatever the cache already held; ratio uses "R" so the exact double value is
            // written.
            foreach (RegInfo r in cache.ArrReg)
                Add(Hex(r.HighLim), Hex(r.LowLim), r.DataType, r.attrib, r.RegAddr, r.ConfirmSec, r.ratio.ToString("R"),
                    r.DevID, Hex(r.name), Hex(r.HighSms), Hex(r.LowSms), Hex(r.RecoverSms), r.enable);
            Add(g.MqttClientId, g.MqttUsename, g.MqttPassword, g.Publish, g.MqttInfo);
            Add(eth.MqttClientId2, eth.MqttUsename2, eth.MqttPassword2, eth.Publish2, eth.MqttInfo2);
            List<object> ips = new List<object>();
            // Flattens the 5x4 EtherSlaveIp array row by row into 20 cells: [0,0], [0,1] … [4,3];
            // e.g. cell 5 (counting from 0) is [1,1].
            for (int k = 0; k < 5; k++)
                for (int j = 0; j < 4; j++)
                    ips.Add(eth.EtherSlaveIp[k, j]);
            // An object[] passed alone to the params parameter expands, so each address part
            // becomes its own cell.
            Add(ips.ToArray());
            AddAll(eth.EtherSlavePort);
            return rows;
        }
        //还原默认值
        private void initToolStripMenuItem_Click_1(System.Object sender, System.EventArgs e)
        {
            // Tracks whether the device accepted the reset; it selects the success or failure
            // text.
            bool r = true;
            try
            {
                // Only OK proceeds; Cancel or closing the box leaves the device untouched.
                if (MessageBox.Show(this, "Caution: Initialize all parameters? Click “yes”, RTU will recovery to default settings\n", "Notice", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    //保存通讯信息
                    ApplyCommSet();
                    ret = MODBUSRESULT.UnknownError;
                    // The preset error code only survives if this call throws; any returned result
                    // replaces it, and anything other than success marks the reset as failed.
                    ret = this.objMCU.DEVICE_COF.WriteInitialization();
                    if (ret != MODBUSRESULT.OK)
                    {
                       // Only the message changes; the steps below still run.
                       r = false;
                    }
                    
                    // Runs whether or not the device write succeeded, so the local copy is reset
                    // to defaults even after a failed initialization.
                    frmLogin.m_slave._objMCU = this.objMCU;
                    frmLogin.m_slave.LoadDefaultInit();
                    // Shown modeless with this form as owner, after the local defaults are loaded.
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
