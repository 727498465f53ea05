/*
 * Reads and writes analog-input trigger settings for six channels of a remote unit, using Modbus
 * holding registers carried as hex text through a shared Modbus link. In RegAINTRIGGER,
 * Export_Read fills arrays from five register blocks and keeps channel names as raw hex. Write
 * re-encodes names from text, while Import_Write sends the stored hex back unchanged, and both
 * write the same five blocks. RegAIN_TRIGGER_V30 keeps the settings in arrays of eight. Its Read
 * fetches the same numeric blocks and then the alarm texts, each through a request written to
 * register 0x1200 followed by a read at 0x1204. Each method stops at the first failed transfer and
 * returns that MODBUSRESULT; hex that fails to parse becomes DataFormatError.
 */
using System;
using System.Text;


namespace MODBUS
{
    public partial class RemoteMCU
    {
        #region TRIGGER_AIN

        public partial class RegAINTRIGGER
        {
            //导出读取
            public MODBUSRESULT Export_Read()
            {
                string strMsg = "";
                // Block 1 is six consecutive status registers, one per channel, read with Modbus
                // function 0x03 (read holding registers). Addr is sent as two hex digits, so slave
                // 5 becomes "05", and the reply comes back as hex text in strMsg.
                MODBUSRESULT objResult = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, AIN1_Status_address, 6, out strMsg);
                // A non-OK transfer is returned as is, and later blocks are not read, so their
                // fields keep whatever values they held before.
                if (objResult == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 6; i++)
                        {
                            // GetRegValue(strMsg, i, 1) yields the text for register offset i,
                            // parsed here as base 16. A short or non-hex reply throws, which the
                            // catch turns into DataFormatError, but entries assigned before the
                            // throw keep their new values.
                            _AIN_Status[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i, 1), 16);
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return objResult;

                strMsg = "";
                // Block 2 is 24 registers, four per channel: confirm alarm time, two-interval
                // alarm time, TransTime and Trans_Times. Channel i starts at offset 4*i, so i = 2
                // reads offsets 8 to 11.
                objResult = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, AIN1_Confirm_Alarm_Time_address, 24, out strMsg);
                if (objResult == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 6; i++)
                        {
                            _AIN_Confirm_Alarm_Time[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, 4 * i, 1), 16);
                            _AIN_Two_intervals_Alarm_Time[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, 4 * i + 1, 1), 16);
                            _TransTime[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, 4 * i + 2, 1), 16);
                            _Trans_Times[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, 4 * i + 3, 1), 16);
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return objResult;

                strMsg = "";
                // Block 3 is 48 registers, eight per channel, holding four H/L pairs: Maximum,
                // MinValue, High_limit and Low_limit. Channel i starts at i*8, so i = 1 takes
                // _MaximumH from offset 8 and _Low_limitL from offset 15.
                objResult = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, MaximumH_AIN1_address, 48, out strMsg);
                if (objResult == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 6; i++)
                        {
                            //阈值设定
                            _MaximumH[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 8, 1), 16);
                            // The high and low halves stay in separate arrays; this method never
                            // joins them into one 32-bit value.
                            _MaximumL[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 8 + 1, 1), 16);
                            _MinValueH[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 8 + 2, 1), 16);
                            _MinValueL[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 8 + 3, 1), 16);
                            _High_limitH[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 8 + 4, 1), 16);
                            _High_limitL[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 8 + 5, 1), 16);
                            _Low_limitH[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 8 + 6, 1), 16);
                            _Low_limitL[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 8 + 7, 1), 16);
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return objResult;

                strMsg = "";
                // Block 4 holds the names of channels 1–4 in 80 registers, 20 per channel. Channel
                // i's name starts at offset i*20, so i = 3 uses offsets 60 to 79.
                objResult = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, AIN1_NAME_address, 80, out strMsg);
                if (objResult == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            string strName = "";
                            for (int j = 0; j < 20; j++)
                            {
                                // Each register is formatted again as exactly four upper-case hex
                                // digits, so the 20 registers make an 80-character string. For
                                // example, 0x0041 then 0x0042 append "00410042". Import_Write
                                // relies on this fixed width when it sends the strings back.
                                strName += Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 20 + j, 1), 16).ToString("X4");
                            }
                            _AIN_NAME_UINT16[i] = strName;
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return objResult;

                strMsg = "";
                // The names of channels 5 and 6 sit in their own 40-register range and are stored
                // at indexes 4 and 5, after the first four names.
                objResult = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, AIN5_NAME_address, 40, out strMsg);
                if (objResult == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 2; i++)
                        {
                            string strName = "";
                            for (int j = 0; j < 20; j++)
                            {
                                strName += Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 20 + j, 1), 16).ToString("X4");
                            }
                            _AIN_NAME_UINT16[i + 4] = strName;
                        }
                        // This is the only OK return, reached once all five blocks have been read
                        // and parsed.
                        return objResult;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return objResult;

            }

            //写入
            public MODBUSRESULT Write()
            {
                // Writes status, thresholds, names from _AIN_NAME, then timing, in that order. The
                // first write that fails ends the method with its result; otherwise the timing
                // write's result is returned.
                string strMsg = "";
                // The status registers become one message of six four-digit hex groups (24
                // characters), written with function 0x10 (write multiple registers) starting at
                // AIN1_Status_address.
                for (int i = 0; i < 6; i++)
                {
                    ushort itemp = Convert.ToUInt16(_AIN_Status[i]);
                    strMsg += itemp.ToString("X4");
                }
                MODBUSRESULT ret = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, AIN1_Status_address, strMsg);
                if (ret != MODBUSRESULT.OK)
                    return ret;
                // Thresholds go out as 6 × 8 registers in the order Export_Read reads them, so
                // channel i's MaximumH is at offset i*8 and its Low_limitL at i*8 + 7.
                strMsg = "";
                //阈值设定
                for (int i = 0; i < 6; i++)
                {
                    //上限
                    //阈值设定-通道1 上限高位
                    ushort itemp = Convert.ToUInt16(_MaximumH[i]);
                    strMsg += itemp.ToString("X4");
                    //阈值设定-通道1 上限低位
                    itemp = Convert.ToUInt16(_MaximumL[i]);
                    strMsg += itemp.ToString("X4");
                    //阈值设定-通道1  下限高位
                    itemp = Convert.ToUInt16(_MinValueH[i]);
                    strMsg += itemp.ToString("X4");
                    //阈值设定-通道1  下限低位
                    itemp = Convert.ToUInt16(_MinValueL[i]);
                    strMsg += itemp.ToString("X4");
                    //阈值设定-通道1 报警上限高位
                    itemp = Convert.ToUInt16(_High_limitH[i]);
                    strMsg += itemp.ToString("X4");
                    //阈值设定-通道1 报警上限低位
                    itemp = Convert.ToUInt16(_High_limitL[i]);
                    strMsg += itemp.ToString("X4");
                    //阈值设定-通道1 报警下限高位
                    itemp = Convert.ToUInt16(_Low_limitH[i]);
                    strMsg += itemp.ToString("X4");
                    //阈值设定-通道1 报警下限低位
                    itemp = Convert.ToUInt16(_Low_limitL[i]);
                    strMsg += itemp.ToString("X4");
                }
                // All 48 threshold registers go in one request of 192 hex characters.
                ret = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, MaximumH_AIN1_address, strMsg);
                if (ret != MODBUSRESULT.OK)
                    return ret;
                strMsg = "";
                // Each name for channels 1–4 becomes exactly 40 bytes (20 registers), so the
                // message is 160 bytes, which fills the same 80-register range Export_Read reads.
                for (int i = 0; i < 4; i++)
                {

                    int Length = 0;
                    if (!string.IsNullOrEmpty(_AIN_NAME[i]))
                    {
                        // BigEndianUnicode puts the high byte of each UTF-16 code unit first, so
                        // "A" becomes the bytes 00 41, which matches how Export_Read shows
                        // register 0x0041.
                        byte[] ainnameBytes = Encoding.BigEndianUnicode.GetBytes(_AIN_NAME[i]);
                        Length = ainnameBytes.Length;
                        // A name longer than 20 UTF-16 code units is cut to 40 bytes, so a
                        // 25-character name keeps only its first 20 characters.
                        if (Length > 40)
                            Length = 40;
                        for (int j = 0; j < Length; j++)
                        {
                            strMsg += ainnameBytes[j].ToString("X2");
                        }
                    }
                    // Null, empty or short names are padded with "00" bytes up to 40. For example,
                    // "AB" gives "00410042" followed by 36 "00" pairs, 80 hex characters in all,
                    // so the next channel's name starts on its own register boundary.
                    for (int j = Length; j < 40; j++)
                    {
                        strMsg += "00";
                    }
                }
                ret = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, AIN1_NAME_address, strMsg);
                if (ret != MODBUSRESULT.OK)
                    return ret;
                strMsg = "";
                // Names for channels 5 and 6 are built the same way from _AIN_NAME[4] and
                // _AIN_NAME[5], making 80 bytes for the separate 40-register range.
                for (int i = 0; i < 2; i++)
                {

                    int Length = 0;
                    if (!string.IsNullOrEmpty(_AIN_NAME[i + 4]))
                    {
                        byte[] ainnameBytes = Encoding.BigEndianUnicode.GetBytes(_AIN_NAME[i + 4]);
                        Length = ainnameBytes.Length;
                        if (Length > 40)
                            Length = 40;
                        for (int j = 0; j < Length; j++)
                        {
                            strMsg += ainnameBytes[j].ToString("X2");
                        }
                    }
                    for (int j = Length; j < 40; j++)
                    {
                        strMsg += "00";
                    }
                }
                ret = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, AIN5_NAME_address, strMsg);
                if (ret != MODBUSRESULT.OK)
                    return ret;
                strMsg = "";
                // Timing is four registers per channel in the same order as Export_Read's block 2:
                // confirm time, two-interval time, TransTime, Trans_Times. That is 24 registers in
                // one write.
                for (int i = 0; i < 6; i++)
                {
                    //确认报警时间
                    ushort itemp = Convert.ToUInt16(_AIN_Confirm_Alarm_Time[i]);
                    strMsg += itemp.ToString("X4");
                    itemp = Convert.ToUInt16(_AIN_Two_intervals_Alarm_Time[i]);
                    strMsg += itemp.ToString("X4");
                    //传输间隔时间
                    itemp = Convert.ToUInt16(_TransTime[i]);
                    strMsg += itemp.ToString("X4");
                    itemp = Convert.ToUInt16(_Trans_Times[i]);
                    strMsg += itemp.ToString("X4");
                }

                // This final write's result reaches the caller once all earlier writes succeeded.
                ret = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, AIN1_Confirm_Alarm_Time_address, strMsg);
                return ret;
            }

            //导入写入
            public MODBUSRESULT Import_Write()
            {
                // Sends back values as obtained by Export_Read, in the same order as Write. The
                // difference is that names come from the stored hex strings rather than being
                // re-encoded from _AIN_NAME. A failed write's result is returned at once, else the last write's.
                string strMsg = "";
                // Status goes out exactly as in Write: six four-digit hex groups.
                for (int i = 0; i < 6; i++)
                {
                    ushort itemp = Convert.ToUInt16(_AIN_Status[i]);
                    strMsg += itemp.ToString("X4");
                }
                MODBUSRESULT ret = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, AIN1_Status_address, strMsg);
                if (ret != MODBUSRESULT.OK)
                    return ret;
                // Thresholds use the same 8-per-channel layout as Write and Export_Read.
                strMsg = "";
                //阈值设定
                for (int i = 0; i < 6; i++)
                {
                    ushort itemp = Convert.ToUInt16(_MaximumH[i]);
                    strMsg += itemp.ToString("X4");
                    itemp = Convert.ToUInt16(_MaximumL[i]);
                    strMsg += itemp.ToString("X4");
                    itemp = Convert.ToUInt16(_MinValueH[i]);
                    strMsg += itemp.ToString("X4");
                    itemp = Convert.ToUInt16(_MinValueL[i]);
                    strMsg += itemp.ToString("X4");
                    itemp = Convert.ToUInt16(_High_limitH[i]);
                    strMsg += itemp.ToString("X4");
                    itemp = Convert.ToUInt16(_High_limitL[i]);
                    strMsg += itemp.ToString("X4");
                    itemp = Convert.ToUInt16(_Low_limitH[i]);
                    strMsg += itemp.ToString("X4");
                    itemp = Convert.ToUInt16(_Low_limitL[i]);
                    strMsg += itemp.ToString("X4");
                }
                ret = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, MaximumH_AIN1_address, strMsg);
                if (ret != MODBUSRESULT.OK)
                    return ret;
                strMsg = "";
                // The stored hex names are joined without any checking or padding. With strings
                // from Export_Read, each is 80 characters, so four make 320 characters, or 80
                // registers. A null entry adds nothing to a C# string concatenation, so the
                // message gets shorter.
                for (int i = 0; i < 4; i++)
                {
                    strMsg += AIN_NAME_UINT16[i];
                }
                ret = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, AIN1_NAME_address, strMsg);
                if (ret != MODBUSRESULT.OK)
                    return ret;
                strMsg = "";
                // Entries 4 and 5 carry the names of channels 5 and 6 to their own range.
                for (int i = 0; i < 2; i++)
                {
                    strMsg += AIN_NAME_UINT16[i + 4];
                }
                ret = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, AIN5_NAME_address, strMsg);
                if (ret != MODBUSRESULT.OK)
                    return ret;
                strMsg = "";
                // Timing registers are built in the same four-per-channel order as Write.
                for (int i = 0; i < 6; i++)
                {
                    //确认报警时间
                    ushort itemp = Convert.ToUInt16(_AIN_Confirm_Alarm_Time[i]);
                    strMsg += itemp.ToString("X4");
                    itemp = Convert.ToUInt16(_AIN_Two_intervals_Alarm_Time[i]);
                    strMsg += itemp.ToString("X4");
                    //传输间隔时间
                    itemp = Convert.ToUInt16(_TransTime[i]);
                    strMsg += itemp.ToString("X4");
                    itemp = Convert.ToUInt16(_Trans_Times[i]);
                    strMsg += itemp.ToString("X4");
                }

                // The result of the last write goes straight to the caller; this is the only path
                // that can return OK.
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, AIN1_Confirm_Alarm_Time_address, strMsg);
            }
            
        }
        #endregion TRIGGER_AIN

        #region TRIGGER_AIN_V30

        public partial class RegAIN_TRIGGER_V30
        {

            /// <summary>
            /// The constructor makes every array here eight long, but Read fills only indexes 0 to
            /// 5, so entries 6 and 7 keep their defaults (0 or null).
            /// </summary>
            private ushort[] _TransTime;
            public ushort[] TransTime
            {
                get { return _TransTime; }
                set { _TransTime = value; }
            }
            private ushort[] _Trans_Times;
            public ushort[] Trans_Times
            {
                get { return _Trans_Times; }
                set { _Trans_Times = value; }
            }
            private ushort[] _AIN_Status;
            public ushort[] AIN_Status
            {
                get { return _AIN_Status; }
                set { _AIN_Status = value; }
            }
            private ushort[] _AIN_Confirm_Alarm_Time;
            public ushort[] AIN_Confirm_Alarm_Time
            {
                get { return _AIN_Confirm_Alarm_Time; }
                set { _AIN_Confirm_Alarm_Time = value; }
            }
            private ushort[] _AIN_Two_intervals_Alarm_Time;
            public ushort[] AIN_Two_intervals_Alarm_Time
            {
                get { return _AIN_Two_intervals_Alarm_Time; }
                set { _AIN_Two_intervals_Alarm_Time = value; }
            }
            private string[] _AIN_NAME;
            public string[] AIN_NAME
            {
                get { return _AIN_NAME; }
                set { _AIN_NAME = value; }
            }
            private string[] _AIN_NAME_UINT16;
            public string[] AIN_NAME_UINT16
            {
                get { return _AIN_NAME_UINT16; }
                set { _AIN_NAME_UINT16 = value; }
            }
            /// <summary>
            /// Read sets only the separate H/L halves; it does not assign Maximum, MinValue,
            /// High_limit or Low_limit.
            /// </summary>
            private uint[] _Maximum;
            public uint[] Maximum
            {
                get { return _Maximum; }
                set { _Maximum = value; }
            }
            private ushort[] _MaximumH;
            public ushort[] MaximumH
            {
                get { return _MaximumH; }
                set { _MaximumH = value; }
            }
            private ushort[] _MaximumL;
            public ushort[] MaximumL
            {
                get { return _MaximumL; }
                set { _MaximumL = value; }
            }
            private uint[] _MinValue;
            public uint[] MinValue
            {
                get { return _MinValue; }
                set { _MinValue = value; }
            }
            private ushort[] _MinValueH;
            public ushort[] MinValueH
            {
                get { return _MinValueH; }
                set { _MinValueH = value; }
            }
            private ushort[] _MinValueL;
            public ushort[] MinValueL
            {
                get { return _MinValueL; }
                set { _MinValueL = value; }
            }
            private uint[] _High_limit;
            public uint[] High_limit
            {
                get { return _High_limit; }
                set { _High_limit = value; }
            }
            private ushort[] _High_limitH;
            public ushort[] High_limitH
            {
                get { return _High_limitH; }
                set { _High_limitH = value; }
            }
            private ushort[] _High_limitL;
            public ushort[] High_limitL
            {
                get { return _High_limitL; }
                set { _High_limitL = value; }
            }
            private uint[] _Low_limit;

            public uint[] Low_limit
            {
                get { return _Low_limit; }
                set { _Low_limit = value; }
            }

            private ushort[] _Low_limitH;
            public ushort[] Low_limitH
            {
                get { return _Low_limitH; }
                set { _Low_limitH = value; }
            }
            private ushort[] _Low_limitL;
            public ushort[] Low_limitL
            {
                get { return _Low_limitL; }
                set { _Low_limitL = value; }
            }
            /// <summary>
            /// AinRecovery, AinLow and AinHigh hold alarm text decoded by Read. Each _HEX twin
            /// holds the same characters as four-hex-digit groups in the byte order received.
            /// </summary>
            private string[] _AinRecovery;
            public string[] AinRecovery
            {
                get { return _AinRecovery; }
                set { _AinRecovery = value; }
            }
            private string[] _AinRecovery_HEX;
            public string[] AinRecovery_HEX
            {
                get { return _AinRecovery_HEX; }
                set { _AinRecovery_HEX = value; }
            }
            private string[] _AinLow;
            public string[] AinLow
            {
                get { return _AinLow; }
                set { _AinLow = value; }
            }
            private string[] _AinLow_HEX;
            public string[] AinLow_HEX
            {
                get { return _AinLow_HEX; }
                set { _AinLow_HEX = value; }
            }
            private string[] _AinHigh;
            public string[] AinHigh
            {
                get { return _AinHigh; }
                set { _AinHigh = value; }
            }
            private string[] _AinHigh_HEX;
            public string[] AinHigh_HEX
            {
                get { return _AinHigh_HEX; }
                set { _AinHigh_HEX = value; }
            }



            /// <summary>
            /// objMB is the link every request goes through. Addr is the slave address, sent as two
            /// hex digits in each call.
            /// </summary>
            private Modbus objMB;
            private byte Addr;
            /// <summary>
            /// These are the register start addresses Read uses. The names of channels 1–4 start at
            /// 0x700 and those of 5–6 at 0x750; the gap of 0x50 (80) registers is exactly four
            /// 20-register names.
            /// </summary>
            private const int AIN1_Status_address = 0x1E0;
            private const int AIN1_Confirm_Alarm_Time_address = 0x1E8;
            private const int MaximumH_AIN1_address = 0x210;//阈值
            private const int AIN1_NAME_address = 0x700;
            private const int AIN5_NAME_address = 0x750;
            private const int TEL1_AIN_Interval_send_time_address = 0x1000;
            /// <summary>
            /// AinAlmContent_address and THAlmContent_address are the bases passed to LoadCustom.
            /// Each alarm text takes MaxAlmInfo units from its base, indexed by channel*3 + kind.
            /// </summary>
            private const int AinAlmContent_address = 0x3C800;
            private const int AinRecovery_address = 0x1E40000;
            private const int AinLow_address = 0x1E40080;
            private const int AinHigh_address = 0x1E40100;
            private const int THAlmContent_address = 0x3D000;
            private const int THRecovery_address = 0x1E70000;
            private const int THLow_address = 0x1E70080;
            private const int THHigh_address = 0x1E70100;

            /// <summary>
            /// The constructor only stores the link and address and allocates arrays; it does no
            /// I/O. Number arrays start at zero and string arrays hold nulls until Read fills them.
            /// </summary>
            public RegAIN_TRIGGER_V30(byte _Addr, Modbus mb)
            {

                objMB = mb;
                Addr = _Addr;
                _AIN_Status = new ushort[8];
                _AIN_Confirm_Alarm_Time = new ushort[8];
                _AIN_Two_intervals_Alarm_Time = new ushort[8];
                _AIN_NAME_UINT16 = new string[8];
                _AIN_NAME = new string[8];
                _Maximum = new uint[8];
                _MinValue = new uint[8];
                _High_limit = new uint[8];
                _Low_limit = new uint[8];
                _MaximumH = new ushort[8];
                _MinValueH = new ushort[8];
                _High_limitH = new ushort[8];
                _Low_limitH = new ushort[8];
                _MaximumL = new ushort[8];
                _MinValueL = new ushort[8];
                _High_limitL = new ushort[8];
                _Low_limitL = new ushort[8];
                _TransTime = new ushort[8];
                _Trans_Times = new ushort[8];
                _AinRecovery = new string[8];
                _AinLow = new string[8];
                _AinHigh = new string[8];
                _AinRecovery_HEX = new string[8];
                _AinLow_HEX = new string[8];
                _AinHigh_HEX = new string[8];
            }

            //读取
            public MODBUSRESULT Read()
            {
                string strMsg = "";
                // The status, timing and threshold blocks are read and parsed exactly as in
                // RegAINTRIGGER.Export_Read; any failure returns before the alarm texts are
                // requested.
                MODBUSRESULT objResult = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, AIN1_Status_address, 6, out strMsg);
                if (objResult == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 6; i++)
                        {
                            _AIN_Status[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i, 1), 16);
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return objResult;

                strMsg = "";
                // This reads 24 timing registers, four per channel at offset 4*i.
                objResult = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, AIN1_Confirm_Alarm_Time_address, 24, out strMsg);
                if (objResult == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 6; i++)
                        {
                            _AIN_Confirm_Alarm_Time[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, 4 * i, 1), 16);
                            _AIN_Two_intervals_Alarm_Time[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, 4 * i + 1, 1), 16);
                            _TransTime[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, 4 * i + 2, 1), 16);
                            _Trans_Times[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, 4 * i + 3, 1), 16);
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return objResult;

                strMsg = "";
                // This reads 48 threshold registers, eight per channel at offset i*8, kept as
                // separate H/L halves.
                objResult = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, MaximumH_AIN1_address, 48, out strMsg);
                if (objResult == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 6; i++)
                        {
                            //阈值设定
                            _MaximumH[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 8, 1), 16);
                            _MaximumL[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 8 + 1, 1), 16);
                            _MinValueH[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 8 + 2, 1), 16);
                            _MinValueL[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 8 + 3, 1), 16);
                            _High_limitH[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 8 + 4, 1), 16);
                            _High_limitL[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 8 + 5, 1), 16);
                            _Low_limitH[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 8 + 6, 1), 16);
                            _Low_limitL[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 8 + 7, 1), 16);
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return objResult;

                // AlmContent holds each request message built by LoadCustom. It is rebuilt for
                // every text.
                string AlmContent;
                // Each of channels 1–4 gets three texts in a fixed order: recovery (kind 0), low
                // alarm (1) and high alarm (2). Text k of channel i is at AinAlmContent_address +
                // (i*3 + k)*MaxAlmInfo, so channel index 1's high text is at offset 5*MaxAlmInfo.
                for (int i = 0; i < 4; i++)//AIN报警恢复字符+AIN下限报警字符+AIN上限报警字符
                {
                    strMsg = "";
                    // LoadCustom builds a message from 0x8300, the computed address and
                    // MaxAlmInfo. It is written to register 0x1200, and the text is then read back
                    // from 0x1204.
                    AlmContent = Modbus.LoadCustom(0x8300, (uint)(AinAlmContent_address + i * 3 * MaxAlmInfo), (int)MaxAlmInfo);
                    objResult = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, AlmContent);
                    if (objResult != MODBUSRESULT.OK)
                        return objResult;
                    // A 30 ms pause separates the request write from the read of its result. A
                    // failed write to 0x1200 ends Read with its result before any read is made.
                    System.Threading.Thread.Sleep(30);
                    // The 64-register read (128 bytes) limits each text to 64 two-byte units.
                    objResult = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 64, out strMsg);
                    if (objResult == MODBUSRESULT.OK)
                    {
                        try
                        {
                            string srec = "";//短信内容
                            string srec_s = "";//短信内容(16进制)
                            byte[] brec = new byte[2];
                            // Step j takes bytes 2j and 2j+1 as four hex digits. A "0000" or
                            // "FFFF" pair ends the text, so a slot starting with either one yields
                            // an empty string.
                            for (int j = 0; j < 64; j++)
                            {
                                string SMS_Content = Modbus.GetByteValue(strMsg, 2 * j, 2);
                                if (SMS_Content == "0000" || SMS_Content == "FFFF")
                                    break;
                                // Encoding.Unicode is little-endian, so the first byte is the low
                                // byte: "4100" decodes to "A". This is the opposite order from the
                                // names in Write, which use BigEndianUnicode.
                                brec[0] = Convert.ToByte(SMS_Content.Substring(0, 2), 16);
                                brec[1] = Convert.ToByte(SMS_Content.Substring(2, 2), 16);
                                srec += System.Text.Encoding.Unicode.GetString(brec);
                                // The raw pair is kept as well, so _HEX grows by four characters
                                // for each decoded unit.
                                srec_s += SMS_Content;
                            }
                            // The array entries are assigned only after the whole text has parsed,
                            // so a parse error leaves this channel's earlier entry in place.
                            _AinRecovery[i] = srec;
                            _AinRecovery_HEX[i] = srec_s;
                        }
                        catch
                        {
                            // A missing pair or bad hex in the reply lands here, and Read stops
                            // before any later text is requested.
                            return MODBUSRESULT.DataFormatError;
                        }

                    }
                    else
                        return objResult;



                    strMsg = "";
                    // This is the same request and read sequence for the low-alarm text, kind 1,
                    // at (i*3 + 1)*MaxAlmInfo.
                    AlmContent = Modbus.LoadCustom(0x8300, (uint)(AinAlmContent_address + (i * 3 + 1) * MaxAlmInfo), (int)MaxAlmInfo);
                    objResult = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, AlmContent);
                    if (objResult != MODBUSRESULT.OK)
                        return objResult;
                    // Each Sleep blocks the calling thread. With 18 text requests, Read waits at
                    // least 540 ms in total.
                    System.Threading.Thread.Sleep(30);
                    objResult = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 64, out strMsg);
                    if (objResult == MODBUSRESULT.OK)
                    {
                        try
                        {
                            string srec = "";//短信内容
                            string srec_s = "";//短信内容(16进制)
                            byte[] brec = new byte[2];
                            for (int j = 0; j < 64; j++)
                            {
                                string SMS_Content = Modbus.GetByteValue(strMsg, 2 * j, 2);
                                if (SMS_Content == "0000" || SMS_Content == "FFFF")
                                    break;
                                brec[0] = Convert.ToByte(SMS_Content.Substring(0, 2), 16);
                                brec[1] = Convert.ToByte(SMS_Content.Substring(2, 2), 16);
                                srec += System.Text.Encoding.Unicode.GetString(brec);
                                srec_s += SMS_Content;
                            }
                            _AinLow[i] = srec;
                            _AinLow_HEX[i] = srec_s;
                        }
                        catch
                        {
                            return MODBUSRESULT.DataFormatError;
                        }
                    }
                    else
                        return objResult;



                    strMsg = "";
                    // The high-alarm text is kind 2, at (i*3 + 2)*MaxAlmInfo from the base.
                    AlmContent = Modbus.LoadCustom(0x8300, (uint)(AinAlmContent_address + (i * 3 + 2) * MaxAlmInfo), (int)MaxAlmInfo);
                    objResult = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, AlmContent);
                    if (objResult != MODBUSRESULT.OK)
                        return objResult;
                    System.Threading.Thread.Sleep(30);
                    objResult = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 64, out strMsg);
                    if (objResult == MODBUSRESULT.OK)
                    {
                        try
                        {
                            string srec = "";//短信内容
                            string srec_s = "";//短信内容(16进制)
                            byte[] brec = new byte[2];
                            for (int j = 0; j < 64; j++)
                            {
                                string SMS_Content = Modbus.GetByteValue(strMsg, 2 * j, 2);
                                if (SMS_Content == "0000" || SMS_Content == "FFFF")
                                    break;
                                brec[0] = Convert.ToByte(SMS_Content.Substring(0, 2), 16);
                                brec[1] = Convert.ToByte(SMS_Content.Substring(2, 2), 16);
                                srec += System.Text.Encoding.Unicode.GetString(brec);
                                srec_s += SMS_Content;
                            }
                            _AinHigh[i] = srec;
                            _AinHigh_HEX[i] = srec_s;
                        }
                        catch
                        {
                            return MODBUSRESULT.DataFormatError;
                        }
                    }
                    else
                        return objResult;
                }

                // The same three-text sequence runs for two more entries from
                // THAlmContent_address, stored at indexes 4 and 5. For example, i = 1 reads its
                // recovery text at THAlmContent_address + 3*MaxAlmInfo into _AinRecovery[5].
                for (int i = 0; i < 2; i++)//报警恢复字符+下限报警字符+上限报警字符
                {
                    strMsg = "";
                    AlmContent = Modbus.LoadCustom(0x8300, (uint)(THAlmContent_address + i * 3 * MaxAlmInfo), (int)MaxAlmInfo);
                    objResult = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, AlmContent);
                    if (objResult != MODBUSRESULT.OK)
                        return objResult;
                    System.Threading.Thread.Sleep(30);
                    objResult = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 64, out strMsg);
                    if (objResult == MODBUSRESULT.OK)
                    {
                        try
                        {
                            string srec = "";//短信内容
                            string srec_s = "";//短信内容(16进制)
                            byte[] brec = new byte[2];
                            for (int j = 0; j < 64; j++)
                            {
                                string SMS_Content = Modbus.GetByteValue(strMsg, 2 * j, 2);
                                if (SMS_Content == "0000" || SMS_Content == "FFFF")
                                    break;
                                brec[0] = Convert.ToByte(SMS_Content.Substring(0, 2), 16);
                                brec[1] = Convert.ToByte(SMS_Content.Substring(2, 2), 16);
                                srec += System.Text.Encoding.Unicode.GetString(brec);
                                srec_s += SMS_Content;
                            }
                            // The index is shifted by 4 so these entries follow the four filled by
                            // the first loop.
                            _AinRecovery[i + 4] = srec;
                            _AinRecovery_HEX[i + 4] = srec_s;
                        }
                        catch
                        {
                            return MODBUSRESULT.DataFormatError;
                        }
                    }
                    else
                        return objResult;



                    strMsg = "";
                    // This is the low-alarm text for these entries, kind 1.
                    AlmContent = Modbus.LoadCustom(0x8300, (uint)(THAlmContent_address + (i * 3 + 1) * MaxAlmInfo), (int)MaxAlmInfo);
                    objResult = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, AlmContent);
                    if (objResult != MODBUSRESULT.OK)
                        return objResult;
                    System.Threading.Thread.Sleep(30);
                    objResult = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 64, out strMsg);
                    if (objResult == MODBUSRESULT.OK)
                    {
                        try
                        {
                            string srec = "";//短信内容
                            string srec_s = "";//短信内容(16进制)
                            byte[] brec = new byte[2];
                            for (int j = 0; j < 64; j++)
                            {
                                string SMS_Content = Modbus.GetByteValue(strMsg, 2 * j, 2);
                                if (SMS_Content == "0000" || SMS_Content == "FFFF")
                                    break;
                                brec[0] = Convert.ToByte(SMS_Content.Substring(0, 2), 16);
                                brec[1] = Convert.ToByte(SMS_Content.Substring(2, 2), 16);
                                srec += System.Text.Encoding.Unicode.GetString(brec);
                                srec_s += SMS_Content;
                            }
                            _AinLow[i + 4] = srec;
                            _AinLow_HEX[i + 4] = srec_s;
                        }
                        catch
                        {
                            return MODBUSRESULT.DataFormatError;
                        }
                    }
                    else
                        return objResult;



                    strMsg = "";
                    // This is the high-alarm text for these entries, kind 2.
                    AlmContent = Modbus.LoadCustom(0x8300, (uint)(THAlmContent_address + (i * 3 + 2) * MaxAlmInfo), (int)MaxAlmInfo);
                    objResult = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, AlmContent);
                    if (objResult != MODBUSRESULT.OK)
                        return objResult;
                    System.Threading.Thread.Sleep(30);
                    objResult = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 64, out strMsg);
                    if (objResult == MODBUSRESULT.OK)
                    {
                        try
                        {
                            string srec = "";//短信内容
                            string srec_s = "";//短信内容(16进制)
                            byte[] brec = new byte[2];
                            for (int j = 0; j < 64; j++)
                            {
                                string SMS_Content = Modbus.GetByteValue(strMsg, 2 * j, 2);
                                if (SMS_Content == "0000" || SMS_Content == "FFFF")
                                    break;
                                brec[0] = Convert.ToByte(SMS_Content.Substring(0, 2), 16);
                                brec[1] = Convert.ToByte(SMS_Content.Substring(2, 2), 16);
                                srec += System.Text.Encoding.Unicode.GetString(brec);
                                srec_s += SMS_Content;
                            }
                            _AinHigh[i + 4] = srec;
                            _AinHigh_HEX[i + 4] = srec_s;
                        }
                        catch
                        {
                            return MODBUSRESULT.DataFormatError;
                        }
                    }
                    else
                        return objResult;
                }
                // This is reached only after all three numeric blocks and all 18 text requests
                // succeed: 3 + 18 × 2 = 39 Modbus transactions.
                return MODBUSRESULT.OK;
            }

        }
        #endregion TRIGGER_AIN_V30
    }

}
