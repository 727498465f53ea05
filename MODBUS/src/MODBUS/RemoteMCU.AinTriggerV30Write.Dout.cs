/*
 * Pushes an analog-input trigger configuration to a remote device and reads a digital-output
 * configuration back from it, both as Modbus register blocks addressed by the device's byte
 * address. Outgoing values become hex text, four digits per 16-bit register, and are sent with
 * function 0x10 through the shared Modbus object. Incoming register text is parsed back with
 * base-16 conversion. Write and Import_Write send the same five stages in the same order: status
 * words, limits, per-channel alarm texts, then timing words. They differ in where the alarm-text
 * bytes come from and in whether a failed write stops the sequence. RegDOUT_COF.Read walks six
 * fixed register blocks in turn and fills its arrays, stopping at the first failed read or
 * unparsable value.
 */
using System;
using System.Text;
using System.Diagnostics;

namespace MODBUS
{
    public partial class RemoteMCU
    {
        public partial class RegAIN_TRIGGER_V30
        {
            /// <summary>
            /// Sends the configuration in five stages and returns at the first write that does not
            /// give OK, so a failure leaves the device with only the earlier stages applied. Each
            /// numeric value goes through Convert.ToUInt16, so a value outside 0 to 65535 throws
            /// OverflowException, which nothing here catches. When every write gives OK, the result
            /// of the final timing-block write is returned.
            /// </summary>
            public MODBUSRESULT Write()
            {
                // pwd is reused as the payload buffer for every stage and is reset to empty before
                // each one is built.
                string pwd = "";
                MODBUSRESULT result;
                uint w_data;
                for (int i = 0; i < 6; i++)
                {
                    // X4 gives four uppercase hex digits per register, e.g. 300 becomes 012C, so
                    // six channels make a 24-character payload.
                    w_data = Convert.ToUInt16(_AIN_Status[i]);
                    pwd += w_data.ToString("X4");
                }
                // Six consecutive registers, one status word per channel, starting at
                // AIN1_Status_address. A failed write ends the method with its result.
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, AIN1_Status_address, pwd);
                if (result != MODBUSRESULT.OK) return result;

                pwd = "";
                // Each channel takes eight registers: maximum, minimum, high limit and low limit,
                // each as a high word followed by its low word. Channel i = 1 therefore starts at
                // register offset 8, and the whole block holds 48 registers, or 192 hex
                // characters.
                for (int i = 0; i < 6; i++)
                {
                    w_data = Convert.ToUInt16(_MaximumH[i]);
                    pwd += w_data.ToString("X4");
                    w_data = Convert.ToUInt16(_MaximumL[i]);
                    pwd += w_data.ToString("X4");
                    w_data = Convert.ToUInt16(_MinValueH[i]);
                    pwd += w_data.ToString("X4");
                    w_data = Convert.ToUInt16(_MinValueL[i]);
                    pwd += w_data.ToString("X4");
                    w_data = Convert.ToUInt16(_High_limitH[i]);
                    pwd += w_data.ToString("X4");
                    w_data = Convert.ToUInt16(_High_limitL[i]);
                    pwd += w_data.ToString("X4");
                    w_data = Convert.ToUInt16(_Low_limitH[i]);
                    pwd += w_data.ToString("X4");
                    w_data = Convert.ToUInt16(_Low_limitL[i]);
                    pwd += w_data.ToString("X4");
                }
                // Sent only if the status block above returned OK.
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, MaximumH_AIN1_address, pwd);
                if (result != MODBUSRESULT.OK) return result;

                string pwd_HEX = "";
                byte[] pwd_Bytes;
                int pwd_Len;
                // Channels 0 to 3 each get three alarm texts, recovery, low and high, each sent in
                // its own write. Channels 4 and 5 follow in the next loop with a different base
                // address.
                for (int i = 0; i < 4; i++)
                {
                    pwd = "";
                    pwd_Len = 0;
                    // A null or empty text sends no bytes of its own, only the zero padding.
                    if (!string.IsNullOrEmpty(_AinRecovery[i]))
                    {
                        // Encoding.Unicode is UTF-16 little-endian, two bytes per code unit, so
                        // "AB" becomes 41 00 42 00. The cap of 256 bytes therefore keeps at most
                        // 128 code units.
                        pwd_Bytes = Encoding.Unicode.GetBytes(_AinRecovery[i]);
                        pwd_Len = pwd_Bytes.Length;
                        if (pwd_Len > 256) pwd_Len = 256;
                        for (int j = 0; j < pwd_Len; j++)
                        {
                            pwd += pwd_Bytes[j].ToString("X2");
                        }
                    }
                    // 补零
                    for (int j = pwd_Len; j < MaxAlmInfo; j++) pwd += "00";
                    // The padding above adds zero bytes until the text fills MaxAlmInfo bytes;
                    // text longer than that is cut only at 256, not at MaxAlmInfo. Slot addresses
                    // step by MaxAlmInfo: recovery at 3·i, low at 3·i+1 and high at 3·i+2. Channel
                    // i = 1's high text therefore uses AinAlmContent_address + 5·MaxAlmInfo.
                    pwd_HEX = Modbus.LoadCustom(0x8200, (uint)(AinAlmContent_address + i * 3 * MaxAlmInfo), MaxAlmInfo);
                    // The string LoadCustom returned for 0x8200, the slot address and MaxAlmInfo
                    // goes in front of the text bytes, and both travel in one payload.
                    pwd = pwd.Insert(0, pwd_HEX);
                    // Every alarm text is written to register 0x1200. The only per-slot difference
                    // in this call is the prefix built from the slot address.
                    result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, pwd);
                    if (result != MODBUSRESULT.OK) return result;

                    pwd = "";
                    pwd_Len = 0;
                    if (!string.IsNullOrEmpty(_AinLow[i]))
                    {
                        pwd_Bytes = Encoding.Unicode.GetBytes(_AinLow[i]);
                        pwd_Len = pwd_Bytes.Length;
                        if (pwd_Len > 256) pwd_Len = 256;
                        for (int j = 0; j < pwd_Len; j++)
                        {
                            pwd += pwd_Bytes[j].ToString("X2");
                        }
                    }
                    // 补零
                    for (int j = pwd_Len; j < MaxAlmInfo; j++) pwd += "00";
                    // Low-alarm text for the same channel, one MaxAlmInfo step after the recovery
                    // text.
                    pwd_HEX = Modbus.LoadCustom(0x8200, (uint)(AinAlmContent_address + (i * 3 + 1) * MaxAlmInfo), MaxAlmInfo);
                    pwd = pwd.Insert(0, pwd_HEX);
                    result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, pwd);
                    if (result != MODBUSRESULT.OK) return result;

                    pwd = "";
                    pwd_Len = 0;
                    if (!string.IsNullOrEmpty(_AinHigh[i]))
                    {
                        pwd_Bytes = Encoding.Unicode.GetBytes(_AinHigh[i]);
                        pwd_Len = pwd_Bytes.Length;
                        if (pwd_Len > 256) pwd_Len = 256;
                        for (int j = 0; j < pwd_Len; j++)
                        {
                            pwd += pwd_Bytes[j].ToString("X2");
                        }
                    }
                    // 补零
                    for (int j = pwd_Len; j < MaxAlmInfo; j++) pwd += "00";
                    // High-alarm text, the third slot of the channel's group of three.
                    pwd_HEX = Modbus.LoadCustom(0x8200, (uint)(AinAlmContent_address + (i * 3 + 2) * MaxAlmInfo), MaxAlmInfo);
                    pwd = pwd.Insert(0, pwd_HEX);
                    result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, pwd);
                    if (result != MODBUSRESULT.OK) return result;
                }

                // Channels 4 and 5 take entries 4 and 5 of the text arrays but count slots from
                // THAlmContent_address starting at zero. Channel 4's recovery text therefore goes
                // to THAlmContent_address itself, and channel 5's high text goes to
                // THAlmContent_address + 5·MaxAlmInfo.
                for (int i = 0; i < 2; i++)
                {
                    pwd = "";
                    pwd_Len = 0;
                    if (!string.IsNullOrEmpty(_AinRecovery[i + 4]))
                    {
                        pwd_Bytes = Encoding.Unicode.GetBytes(_AinRecovery[i + 4]);
                        pwd_Len = pwd_Bytes.Length;
                        if (pwd_Len > 256) pwd_Len = 256;
                        for (int j = 0; j < pwd_Len; j++)
                        {
                            pwd += pwd_Bytes[j].ToString("X2");
                        }
                    }
                    // 补零
                    for (int j = pwd_Len; j < MaxAlmInfo; j++) pwd += "00";
                    // Same encoding, cap, padding and prefix steps as for channels 0 to 3.
                    pwd_HEX = Modbus.LoadCustom(0x8200, (uint)(THAlmContent_address + i * 3 * MaxAlmInfo), MaxAlmInfo);
                    pwd = pwd.Insert(0, pwd_HEX);
                    result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, pwd);
                    if (result != MODBUSRESULT.OK) return result;

                    pwd = "";
                    pwd_Len = 0;
                    if (!string.IsNullOrEmpty(_AinLow[i + 4]))
                    {
                        pwd_Bytes = Encoding.Unicode.GetBytes(_AinLow[i + 4]);
                        pwd_Len = pwd_Bytes.Length;
                        if (pwd_Len > 256) pwd_Len = 256;
                        for (int j = 0; j < pwd_Len; j++)
                        {
                            pwd += pwd_Bytes[j].ToString("X2");
                        }
                    }
                    // 补零
                    for (int j = pwd_Len; j < MaxAlmInfo; j++) pwd += "00";
                    pwd_HEX = Modbus.LoadCustom(0x8200, (uint)(THAlmContent_address + (i * 3 + 1) * MaxAlmInfo), MaxAlmInfo);
                    pwd = pwd.Insert(0, pwd_HEX);
                    result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, pwd);
                    if (result != MODBUSRESULT.OK) return result;

                    pwd = "";
                    pwd_Len = 0;
                    if (!string.IsNullOrEmpty(_AinHigh[i + 4]))
                    {
                        pwd_Bytes = Encoding.Unicode.GetBytes(_AinHigh[i + 4]);
                        pwd_Len = pwd_Bytes.Length;
                        if (pwd_Len > 256) pwd_Len = 256;
                        for (int j = 0; j < pwd_Len; j++)
                        {
                            pwd += pwd_Bytes[j].ToString("X2");
                        }
                    }
                    // 补零
                    for (int j = pwd_Len; j < MaxAlmInfo; j++) pwd += "00";
                    pwd_HEX = Modbus.LoadCustom(0x8200, (uint)(THAlmContent_address + (i * 3 + 2) * MaxAlmInfo), MaxAlmInfo);
                    pwd = pwd.Insert(0, pwd_HEX);
                    result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, pwd);
                    if (result != MODBUSRESULT.OK) return result;
                }

                // Four timing registers per channel, in the order _AIN_Confirm_Alarm_Time,
                // _AIN_Two_intervals_Alarm_Time, _TransTime and _Trans_Times. Channel i starts at
                // offset 4·i, making 24 registers in all.
                pwd = "";
                for (int i = 0; i < 6; i++)
                {
                    w_data = Convert.ToUInt16(_AIN_Confirm_Alarm_Time[i]);
                    pwd += w_data.ToString("X4");
                    w_data = Convert.ToUInt16(_AIN_Two_intervals_Alarm_Time[i]);
                    pwd += w_data.ToString("X4");
                    w_data = Convert.ToUInt16(_TransTime[i]);
                    pwd += w_data.ToString("X4");
                    w_data = Convert.ToUInt16(_Trans_Times[i]);
                    pwd += w_data.ToString("X4");
                }

                // Writes the 96-character timing payload to the trace listeners before it is sent.
                Trace.WriteLine(pwd);
                // The result of this last write is returned to the caller.
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, AIN1_Confirm_Alarm_Time_address, pwd);
            }

            /// <summary>
            /// Sends the same five stages as Write, in the same order and to the same addresses,
            /// but discards every result except the last. A failed write does not stop the later
            /// ones, and only the timing block's result reaches the caller. Alarm texts come from
            /// the _HEX arrays, which already hold hex text, so no encoding happens here.
            /// </summary>
            public MODBUSRESULT Import_Write()
            {
                string pwd = "";
                uint w_data;
                for (int i = 0; i < 6; i++)
                {
                    w_data = Convert.ToUInt16(_AIN_Status[i]);
                    pwd += w_data.ToString("X4");
                }
                // The result is not kept; the next stage is built and sent whatever this write
                // returns.
                objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, AIN1_Status_address, pwd);

                pwd = "";
                for (int i = 0; i < 6; i++)
                {
                    w_data = Convert.ToUInt16(_MaximumH[i]);
                    pwd += w_data.ToString("X4");
                    w_data = Convert.ToUInt16(_MaximumL[i]);
                    pwd += w_data.ToString("X4");
                    w_data = Convert.ToUInt16(_MinValueH[i]);
                    pwd += w_data.ToString("X4");
                    w_data = Convert.ToUInt16(_MinValueL[i]);
                    pwd += w_data.ToString("X4");
                    w_data = Convert.ToUInt16(_High_limitH[i]);
                    pwd += w_data.ToString("X4");
                    w_data = Convert.ToUInt16(_High_limitL[i]);
                    pwd += w_data.ToString("X4");
                    w_data = Convert.ToUInt16(_Low_limitH[i]);
                    pwd += w_data.ToString("X4");
                    w_data = Convert.ToUInt16(_Low_limitL[i]);
                    pwd += w_data.ToString("X4");
                }
                // Same 48-register limit layout as in Write.
                objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, MaximumH_AIN1_address, pwd);

                string pwd_HEX = "";
                int pwd_Len;
                for (int i = 0; i < 4; i++)
                {
                    pwd = "";
                    pwd_Len = 0;
                    // The hex text is copied character by character, and the 256 cap counts
                    // characters. The zero padding then starts from the byte count, half of that.
                    if (!string.IsNullOrEmpty(_AinRecovery_HEX[i]))
                    {
                        pwd_Len = _AinRecovery_HEX[i].Length;
                        if (pwd_Len > 256) pwd_Len = 256;
                        for (int j = 0; j < pwd_Len; j++)
                        {
                            pwd += _AinRecovery_HEX[i][j];
                        }
                    }
                    // 补零
                    for (int j = pwd_Len / 2; j < MaxAlmInfo; j++) pwd += "00";
                    // For an 8-character entry such as 41004200, the padding above starts at byte
                    // 4 and adds MaxAlmInfo − 4 zero bytes. The prefix and slot address are
                    // computed exactly as in Write.
                    pwd_HEX = Modbus.LoadCustom(0x8200, (uint)(AinAlmContent_address + i * 3 * MaxAlmInfo), MaxAlmInfo);
                    pwd = pwd.Insert(0, pwd_HEX);
                    // Every alarm-text write in this method also targets 0x1200, and its result is
                    // dropped.
                    objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, pwd);

                    pwd = "";
                    pwd_Len = 0;
                    if (!string.IsNullOrEmpty(_AinLow_HEX[i]))
                    {
                        pwd_Len = _AinLow_HEX[i].Length;
                        if (pwd_Len > 256) pwd_Len = 256;
                        for (int j = 0; j < pwd_Len; j++)
                        {
                            pwd += _AinLow_HEX[i][j];
                        }
                    }
                    // 补零
                    for (int j = pwd_Len / 2; j < MaxAlmInfo; j++) pwd += "00";
                    pwd_HEX = Modbus.LoadCustom(0x8200, (uint)(AinAlmContent_address + (i * 3 + 1) * MaxAlmInfo), MaxAlmInfo);
                    pwd = pwd.Insert(0, pwd_HEX);
                    objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, pwd);

                    pwd = "";
                    pwd_Len = 0;
                    if (!string.IsNullOrEmpty(_AinHigh_HEX[i]))
                    {
                        pwd_Len = _AinHigh_HEX[i].Length;
                        if (pwd_Len > 256) pwd_Len = 256;
                        for (int j = 0; j < pwd_Len; j++)
                        {
                            pwd += _AinHigh_HEX[i][j];
                        }
                    }
                    // 补零
                    for (int j = pwd_Len / 2; j < MaxAlmInfo; j++) pwd += "00";
                    pwd_HEX = Modbus.LoadCustom(0x8200, (uint)(AinAlmContent_address + (i * 3 + 2) * MaxAlmInfo), MaxAlmInfo);
                    pwd = pwd.Insert(0, pwd_HEX);
                    objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, pwd);
                }

                // Entries 4 and 5 go to the THAlmContent_address slots, numbered from zero as in
                // Write.
                for (int i = 0; i < 2; i++)
                {
                    pwd = "";
                    pwd_Len = 0;
                    if (!string.IsNullOrEmpty(_AinRecovery_HEX[i + 4]))
                    {
                        pwd_Len = _AinRecovery_HEX[i + 4].Length;
                        if (pwd_Len > 256) pwd_Len = 256;
                        for (int j = 0; j < pwd_Len; j++)
                        {
                            pwd += _AinRecovery_HEX[i + 4][j];
                        }
                    }
                    // 补零
                    for (int j = pwd_Len / 2; j < MaxAlmInfo; j++) pwd += "00";
                    pwd_HEX = Modbus.LoadCustom(0x8200, (uint)(THAlmContent_address + i * 3 * MaxAlmInfo), MaxAlmInfo);
                    pwd = pwd.Insert(0, pwd_HEX);
                    objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, pwd);

                    pwd = "";
                    pwd_Len = 0;
                    if (!string.IsNullOrEmpty(_AinLow_HEX[i + 4]))
                    {
                        pwd_Len = _AinLow_HEX[i + 4].Length;
                        if (pwd_Len > 256) pwd_Len = 256;
                        for (int j = 0; j < pwd_Len; j++)
                        {
                            pwd += _AinLow_HEX[i + 4][j];
                        }
                    }
                    // 补零
                    for (int j = pwd_Len / 2; j < MaxAlmInfo; j++) pwd += "00";
                    pwd_HEX = Modbus.LoadCustom(0x8200, (uint)(THAlmContent_address + (i * 3 + 1) * MaxAlmInfo), MaxAlmInfo);
                    pwd = pwd.Insert(0, pwd_HEX);
                    objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, pwd);

                    pwd = "";
                    pwd_Len = 0;
                    if (!string.IsNullOrEmpty(_AinHigh_HEX[i + 4]))
                    {
                        pwd_Len = _AinHigh_HEX[i + 4].Length;
                        if (pwd_Len > 256) pwd_Len = 256;
                        for (int j = 0; j < pwd_Len; j++)
                        {
                            pwd += _AinHigh_HEX[i + 4][j];
                        }
                    }
                    // 补零
                    for (int j = pwd_Len / 2; j < MaxAlmInfo; j++) pwd += "00";
                    pwd_HEX = Modbus.LoadCustom(0x8200, (uint)(THAlmContent_address + (i * 3 + 2) * MaxAlmInfo), MaxAlmInfo);
                    pwd = pwd.Insert(0, pwd_HEX);
                    objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, pwd);
                }

                // Same 24-register timing layout as in Write, but without the trace output.
                pwd = "";
                for (int i = 0; i < 6; i++)
                {
                    w_data = Convert.ToUInt16(_AIN_Confirm_Alarm_Time[i]);
                    pwd += w_data.ToString("X4");
                    w_data = Convert.ToUInt16(_AIN_Two_intervals_Alarm_Time[i]);
                    pwd += w_data.ToString("X4");
                    w_data = Convert.ToUInt16(_TransTime[i]);
                    pwd += w_data.ToString("X4");
                    w_data = Convert.ToUInt16(_Trans_Times[i]);
                    pwd += w_data.ToString("X4");
                }
                // The only result of this method that reaches the caller.
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, AIN1_Confirm_Alarm_Time_address, pwd);
            }
        }

        public partial class RegDOUT_COF
        {
            #region Register
            /// <summary>
            /// DOUT1_Status(0x0100)
            /// </summary>
            const int DOUT1_Status_address = 0x0100;
            /// <summary>
            /// DOUT1_Name(0x0600)
            /// </summary>
            const int DOUT1_Name_address = 0x0600;
            /// <summary>
            /// DOUT1_CLOSE_DIS(0x0480)
            /// </summary>
            const int DOUT1_CLOSE_DIS_address = 0x0480;
            /// <summary>
            /// DOUT3_CLOSE_DIS(0x04C0)
            /// </summary>
            const int DOUT3_CLOSE_DIS_address = 0x04C0;
            /// <summary>
            /// DOUT1_OPEN_DIS(0x0500)
            /// </summary>
            const int DOUT1_OPEN_DIS_address = 0x0500;
            /// <summary>
            /// DOUT3_OPEN_DIS(0x0540)
            /// </summary>
            const int DOUT3_OPEN_DIS_address = 0x0540;
            /// <summary>
            /// DOUT1_Confirm_Alarm_Time(0x0580)
            /// </summary>
            const int DOUT1_Confirm_Alarm_Time_address = 0x0580;
            /// <summary>
            /// Register values that Read fills. The constructor sets the sizes, and Read fills only
            /// part of some arrays.
            /// </summary>
            ushort[] _DOUT_Confirm_Alarm_Time;
            ushort[] _DOUT_Status;
            ushort[] _DOUT_Settings;
            ushort[] _DOUT_Close_time;
            ushort[] _DOUT_Interval_time;
            ushort[] _DOUT_Close_Frequency;
            /// <summary>
            /// Names are held one character per register. Read keeps zero registers as '\0'
            /// characters in the string rather than trimming them.
            /// </summary>
            string[] _DOUT_NAME;
            string[] _DOUT_CLOSE_DIS_NAME;
            string[] _DOUT_OPEN_DIS_NAME;
            /// <summary>
            /// The _UINT16 name arrays are allocated by the constructor but neither read nor
            /// written by Read.
            /// </summary>
            string[] _DOUT_NAME_UINT16;
            string[] _DOUT_CLOSE_DIS_NAME_UINT16;
            string[] _DOUT_OPEN_DIS_NAME_UINT16;
            #endregion

            /// <summary>
            /// Each getter returns the stored array itself, so a caller that changes its elements
            /// changes what this object holds. Each setter replaces the array. If a replacement is
            /// shorter than the indices Read uses, the indexing throws inside Read's try blocks and
            /// Read reports DataFormatError.
            /// </summary>
            public ushort[] DOUT_Confirm_Alarm_Time
            {
                get { return _DOUT_Confirm_Alarm_Time; }
                set { _DOUT_Confirm_Alarm_Time = value; }
            }
            public ushort[] DOUT_Status
            {
                get { return _DOUT_Status; }
                set { _DOUT_Status = value; }
            }
            public ushort[] DOUT_Settings
            {
                get { return _DOUT_Settings; }
                set { _DOUT_Settings = value; }
            }
            public ushort[] DOUT_Close_time
            {
                get { return _DOUT_Close_time; }
                set { _DOUT_Close_time = value; }
            }
            public ushort[] DOUT_Interval_time
            {
                get { return _DOUT_Interval_time; }
                set { _DOUT_Interval_time = value; }
            }
            public ushort[] DOUT_Close_Frequency
            {
                get { return _DOUT_Close_Frequency; }
                set { _DOUT_Close_Frequency = value; }
            }

            public string[] DOUT_NAME
            {
                get { return _DOUT_NAME; }
                set { _DOUT_NAME = value; }
            }
            public string[] DOUT_CLOSE_DIS_NAME
            {
                get { return _DOUT_CLOSE_DIS_NAME; }
                set { _DOUT_CLOSE_DIS_NAME = value; }
            }
            public string[] DOUT_OPEN_DIS_NAME
            {
                get { return _DOUT_OPEN_DIS_NAME; }
                set { _DOUT_OPEN_DIS_NAME = value; }
            }

            /// <summary>
            /// Plain storage; nothing in Read or the constructor puts values into these arrays
            /// beyond allocating them.
            /// </summary>
            public string[] DOUT_NAME_UINT16
            {
                get { return _DOUT_NAME_UINT16; }
                set { _DOUT_NAME_UINT16 = value; }
            }
            public string[] DOUT_CLOSE_DIS_NAME_UINT16
            {
                get { return _DOUT_CLOSE_DIS_NAME_UINT16; }
                set { _DOUT_CLOSE_DIS_NAME_UINT16 = value; }
            }
            public string[] DOUT_OPEN_DIS_NAME_UINT16
            {
                get { return _DOUT_OPEN_DIS_NAME_UINT16; }
                set { _DOUT_OPEN_DIS_NAME_UINT16 = value; }
            }

            /// <summary>
            /// Modbus
            /// </summary>
            Modbus objMB;
            /// <summary>
            /// 设备地址
            /// </summary>
            byte Addr;

            /// <summary>
            /// Keeps the shared Modbus object and the device address, and allocates every array so
            /// that Read can index them straight away.
            /// </summary>
            public RegDOUT_COF(byte _Addr, Modbus mb)
            {
                objMB = mb;
                Addr = _Addr;

                // Status holds 16 entries. The per-output arrays and _DOUT_NAME hold 6, yet Read
                // fills only indices 0 to 3, so 4 and 5 keep 0, or null for names.
                _DOUT_Confirm_Alarm_Time = new ushort[4];
                _DOUT_Status = new ushort[16];
                _DOUT_Settings = new ushort[6];
                _DOUT_Close_time = new ushort[6];
                _DOUT_Interval_time = new ushort[6];
                _DOUT_Close_Frequency = new ushort[6];
                _DOUT_NAME = new string[6];
                _DOUT_CLOSE_DIS_NAME = new string[4];
                _DOUT_OPEN_DIS_NAME = new string[4];
                _DOUT_NAME_UINT16 = new string[4];
                _DOUT_CLOSE_DIS_NAME_UINT16 = new string[4];
                _DOUT_OPEN_DIS_NAME_UINT16 = new string[4];
            }

            /// <summary>
            /// Reads six blocks in a fixed order and returns the first non-OK read result, or
            /// DataFormatError when any register text fails to parse. Arrays filled before that
            /// point keep their new values, and later ones keep their old values. OK is returned
            /// only after the last block is parsed.
            /// </summary>
            public MODBUSRESULT Read()
            {
                string result_data = "";
                MODBUSRESULT result;
                // Reads 64 registers from 0x0100 with function 0x03, though only offsets 0 to 31
                // are parsed. Addr.ToString("X2") gives two hex digits, e.g. address 5 becomes 05.
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, DOUT1_Status_address, 64, out result_data);
                if(result == MODBUSRESULT.OK)
                {
                    try
                    {
                        // Offsets 0 to 15 are one status word each.
                        for (int i = 0; i < 16; i++ )
                        {
                            // GetRegValue's text for one register is parsed as base 16. Non-hex
                            // text throws, and the catch turns that into DataFormatError.
                            _DOUT_Status[i] = Convert.ToUInt16(Modbus.GetRegValue(result_data, i, 1), 16);
                        }

                        for (int i = 0; i < 4; i++)
                        {
                            // Each output has four consecutive registers after the 16 status
                            // words. For i = 2 they are offset 24 for Settings, 25 for Close_time,
                            // 26 for Interval_time and 27 for Close_Frequency.
                            _DOUT_Settings[i] = Convert.ToUInt16(Modbus.GetRegValue(result_data, i * 4 + 16, 1), 16);
                            _DOUT_Close_time[i] = Convert.ToUInt16(Modbus.GetRegValue(result_data, i * 4 + 17, 1), 16);
                            _DOUT_Interval_time[i] = Convert.ToUInt16(Modbus.GetRegValue(result_data, i * 4 + 18, 1), 16);
                            _DOUT_Close_Frequency[i] = Convert.ToUInt16(Modbus.GetRegValue(result_data, i * 4 + 19, 1), 16);
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return result;
                }

                result_data = "";
                // 80 registers hold four names of 20 registers each, and each register becomes one
                // UTF-16 character. Name i = 3 spans offsets 60 to 79.
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, DOUT1_Name_address, 80, out result_data);
                if (result == MODBUSRESULT.OK)
                {
                    try
                    {
                        String temp;
                        for (int i = 0; i < 4; i++)
                        {
                            temp = "";
                            for (int j = 0; j < 20; j++)
                            {
                                // Casting the parsed register to Char keeps all 16 bits as one
                                // code unit; no byte splitting takes place.
                                temp = temp + (Char)(Convert.ToUInt16(Modbus.GetRegValue(result_data, i * 20 + j, 1), 16));
                            }
                            _DOUT_NAME[i] = temp;
                        }
                    }
                    catch 
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else return result;

                result_data = "";
                // Close-display names sit in two 64-register blocks, 0x0480 and 0x04C0, each
                // holding two 32-character names. This first block fills entries 0 and 1.
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, DOUT1_CLOSE_DIS_address, 64, out result_data);
                if (result == MODBUSRESULT.OK)
                {
                    try
                    {
                        String temp;
                        for (int i = 0; i < 2; i++)
                        {
                            temp = "";
                            for (int j = 0; j < 32; j++)
                            {
                                temp = temp + (Char)(Convert.ToUInt16(Modbus.GetRegValue(result_data, i * 32 + j, 1), 16));
                            }
                            _DOUT_CLOSE_DIS_NAME[i] = temp;
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else return result;
    
                result_data = "";
                // The second block, 0x40 registers further on, fills entries 2 and 3 through the i
                // + 2 index.
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, DOUT3_CLOSE_DIS_address, 64, out result_data);
                if (result == MODBUSRESULT.OK)
                {
                    try
                    {
                        String temp;
                        for (int i = 0; i < 2; i++)
                        {
                            temp = "";
                            for (int j = 0; j < 32; j++)
                            {
                                temp = temp + (Char)(Convert.ToUInt16(Modbus.GetRegValue(result_data, i * 32 + j, 1), 16));
                            }
                            _DOUT_CLOSE_DIS_NAME[i + 2] = temp;
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else return result;

                result_data = "";
                // Open-display names use the same two-block layout at 0x0500 and 0x0540, again
                // with entries 0 and 1 first.
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, DOUT1_OPEN_DIS_address, 64, out result_data);
                if (result == MODBUSRESULT.OK)
                {
                    try
                    {
                        String temp;
                        for (int i = 0; i < 2; i++)
                        {
                            temp = "";
                            for (int j = 0; j < 32; j++)
                            {
                                temp = temp + (Char)(Convert.ToUInt16(Modbus.GetRegValue(result_data, i * 32 + j, 1), 16));
                            }
                            _DOUT_OPEN_DIS_NAME[i] = temp;
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else return result;

                result_data = "";
                // Entries 2 and 3 of the open-display names, again through the i + 2 index.
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, DOUT3_OPEN_DIS_address, 64, out result_data);
                if (result == MODBUSRESULT.OK)
                {
                    try
                    {
                        String temp;
                        for (int i = 0; i < 2; i++)
                        {
                            temp = "";
                            for (int j = 0; j < 32; j++)
                            {
                                temp = temp + (Char)(Convert.ToUInt16(Modbus.GetRegValue(result_data, i * 32 + j, 1), 16));
                            }
                            _DOUT_OPEN_DIS_NAME[i + 2] = temp;
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else return result;

                result_data = "";
                // Four confirm-alarm registers, one per entry of _DOUT_Confirm_Alarm_Time.
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, DOUT1_Confirm_Alarm_Time_address, 4, out result_data);
                if (result == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            _DOUT_Confirm_Alarm_Time[i] = Convert.ToUInt16(Modbus.GetRegValue(result_data, i, 1), 16);
                        }
                        // Reached only when all six reads returned OK and every register parsed.
                        return MODBUSRESULT.OK;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else return result;
            }
        }
    }
}
