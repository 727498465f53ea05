/*
 * Reads and writes a remote unit's register blocks over Modbus: digital-input trigger settings,
 * per-phone DIN alarm flags, analog input readings and analog trigger settings. Each class keeps a
 * device address and a Modbus object, and uses ReadMultiRegister (function 0x03 for holding
 * registers, 0x04 for input registers) and WriteMultiRegister (function 0x10). Reads parse each
 * register with Modbus.GetRegValue into the arrays the properties expose. Writes turn those arrays
 * back into hex strings, four hex digits per register. A multi-step sequence returns the first
 * non-OK result, and any parse exception becomes DataFormatError; fields filled before a failure
 * keep their new values.
 */
using System;
using System.Text;
using System.IO.Ports;

namespace MODBUS
{
    public partial class RemoteMCU
    {
        public partial class RegDINTRIGGER
        {
            /// <summary>
            /// Runs four reads in a fixed order and returns the first non-OK result; OK comes back
            /// only after the fourth read parses. Names are kept as raw hex in _DIN_NAME_UIMT16, so
            /// Import_Write can later send them back byte for byte.
            /// </summary>
            public MODBUSRESULT Export_Read()
            {
                string aresult = "";
                int _count;
                // Reads 0x40 = 64 holding registers from DIN1_Status_address. Status sits at
                // offsets 0-3, confirm-alarm time at 4-7 and two-interval alarm time at 8-11.
                MODBUSRESULT mrst = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, DIN1_Status_address, 0x40, out aresult);
                if (mrst == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (_count = 0; _count < 4; _count++)
                        {
                            // DIN_current_value is passed as the number base of Convert.ToUInt16,
                            // which accepts only 2, 8, 10 or 16. Any other value throws
                            // ArgumentException, which the catch below turns into DataFormatError.
                            _DIN_Status[_count] = Convert.ToUInt16(Modbus.GetRegValue(aresult, _count, 1), DIN_current_value);
                            _DIN_Confirm_Alarm_Time[_count] = Convert.ToUInt16(Modbus.GetRegValue(aresult, _count + 4, 1), DIN_current_value);
                            _DIN_Two_intervals_Alarm_Time[_count] = Convert.ToUInt16(Modbus.GetRegValue(aresult, _count + 8, 1), DIN_current_value);
                        }
                        for (_count = 0; _count < 8; _count++)
                        {
                            // The same DIN_current_value constant also sets the offset of the
                            // first counter register, so changing it moves the counters and
                            // changes how every register is parsed.
                            _DIN_Counter[_count] = Convert.ToUInt16(Modbus.GetRegValue(aresult, _count + DIN_current_value, 1), DIN_current_value);
                        }

                    }
                    catch
                    {
                        // Arrays written in earlier iterations keep their new values when this
                        // error is returned.
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return mrst;
                }

                aresult = "";
                // Reads 0x50 = 80 registers: four names of 20 registers each, the span Write fills
                // with 40 bytes per name.
                mrst = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, DIN1_NAME_address, 0x50, out aresult);
                if (mrst == MODBUSRESULT.OK)
                {
                    string tmpstr;
                    int i;
                    try
                    {
                        for (_count = 0; _count < 4; _count++)
                        {
                            tmpstr = "";
                            for (i = 0; i < 20; i++)
                            {
                                // Each register is turned back into four uppercase hex digits, so
                                // a name becomes an 80-character hex string. For example, a
                                // register holding 0x0041 adds "0041".
                                tmpstr += Convert.ToUInt16(Modbus.GetRegValue(aresult, _count * 20 + i, 1), DIN_current_value).ToString("X4");
                            }
                            // Only the hex form is stored here; _DIN_NAME, which Write encodes, is
                            // not updated by this read.
                            _DIN_NAME_UIMT16[_count] = tmpstr;
                        }

                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return mrst;
                }

                aresult = "";
                // Reads 0x10 = 16 registers, one group of four per phone. Only the first two
                // registers of each group are parsed.
                mrst = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, TEL1_DIN_Interval_send_time_address, 0x10, out aresult);
                if (mrst == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (_count = 0; _count < 4; _count++)
                        {
                            // The send interval is the first register of each group. For example,
                            // phone index 2 maps to offset 8.
                            _TransTime[_count] = Convert.ToUInt16(Modbus.GetRegValue(aresult, _count * 4, 1), DIN_current_value);
                        }

                        for (_count = 0; _count < 4; _count++)
                        {
                            // The send count is the second register of the group. For example,
                            // phone index 2 maps to offset 9.
                            _Trans_Times[_count] = Convert.ToUInt16(Modbus.GetRegValue(aresult, _count * 4 + 1, 1), DIN_current_value);                           
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return mrst;
                }

                aresult = "";
                // Function 0x04 reads four input registers starting at 0x10, one per input. Write
                // and Import_Write never send these values back.
                mrst = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x04, 0x10, 0x04, out aresult);
                if (mrst == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (_count = 0; _count < 4; _count++)
                        {
                            _DIN_current[_count] = Convert.ToUInt16(Modbus.GetRegValue(aresult, _count, 1), DIN_current_value);
                        }
                        // The only success return: it is reached after all four blocks have been
                        // read and parsed.
                        return MODBUSRESULT.OK;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                return mrst;
            }


            /// <summary>
            /// Sends the settings as four groups of writes. The first WriteMultiRegister that
            /// fails stops the sequence, and its result is returned to the caller.
            /// </summary>
            public MODBUSRESULT Write()
            {
                // Builds one block of 4 + 4 + 8 + 8 = 24 values in this order. That is 96 hex
                // digits, written as 24 consecutive registers starting at DIN1_Status_address.
                string aresult = "";
                uint read_temp;
                for (int _count = 0; _count < 4; _count++)
                {
                    read_temp = Convert.ToUInt16(_DIN_Status[_count]);
                    // X4 pads each value to exactly four digits, for example 10 becomes "000A".
                    // This keeps every value aligned to its own register in the string.
                    aresult += read_temp.ToString("X4");
                }
                for (int _count = 0; _count < 4; _count++)
                {
                    read_temp = Convert.ToUInt16(_DIN_Confirm_Alarm_Time[_count]);
                    aresult += read_temp.ToString("X4");
                }

                for (int _count = 0; _count < 8; _count++)
                {
                    read_temp = Convert.ToUInt16(_DIN_Two_intervals_Alarm_Time[_count]);
                    aresult += read_temp.ToString("X4");
                }

                for (int _count = 0; _count < 8; _count++)
                {
                    read_temp = Convert.ToUInt16(_DIN_Counter[_count]);
                    aresult += read_temp.ToString("X4");
                }
                // Each later block is sent only if this write returns OK.
                MODBUSRESULT mrst = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, DIN1_Status_address, aresult);
                if (mrst != MODBUSRESULT.OK)
                    return mrst;
                

                aresult = "";
                int strlen;
                byte[] tmpbyte;
                int i;
                // Each name takes exactly 40 bytes, or 20 registers, so the four names form 320
                // hex digits (80 registers) from DIN1_NAME_address.
                for (int _count = 0; _count < 4; _count++)
                {
                    strlen = 0;
                    if (!string.IsNullOrEmpty(_DIN_NAME[_count]))
                    {
                        // BigEndianUnicode puts the high byte of each UTF-16 unit first, so each
                        // register holds one character. For example, "AB" gives bytes 00 41 00 42,
                        // written as "00410042".
                        tmpbyte = System.Text.Encoding.BigEndianUnicode.GetBytes(_DIN_NAME[_count]);
                        strlen = tmpbyte.Length;
                        // Names longer than 20 UTF-16 units are cut to their first 40 bytes.
                        if (strlen > 40)
                            strlen = 40;

                        for (i = 0; i < strlen; i++)
                        {
                            aresult += tmpbyte[i].ToString("X2");
                        }
                    }
                    // Pads the name with "00" bytes up to 40. A null or empty name produces 80
                    // zeros, which clears its registers.
                    for (i = strlen; i < 40; i++)
                    {
                        aresult += "00";
                    }

                }
                mrst = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, DIN1_NAME_address, aresult);
                if (mrst != MODBUSRESULT.OK)
                    return mrst;

                aresult = "";
                // Each phone gets its own two-register write: the interval, then the count, at the
                // start of that phone's group. The other two registers of the group are not
                // written here.
                read_temp = Convert.ToUInt16(_TransTime[0]);
                aresult += read_temp.ToString("X4");
                read_temp = Convert.ToUInt16(_Trans_Times[0]);
                aresult += read_temp.ToString("X4");

                mrst = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, TEL1_DIN_Interval_send_time_address, aresult);
                if (mrst != MODBUSRESULT.OK)
                    return mrst;

                aresult = "";
                read_temp = Convert.ToUInt16(_TransTime[1]);
                aresult += read_temp.ToString("X4");
                read_temp = Convert.ToUInt16(_Trans_Times[1]);
                aresult += read_temp.ToString("X4");

                mrst = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, TEL2_DIN_Interval_send_time_address, aresult);
                if (mrst != MODBUSRESULT.OK)
                    return mrst;

                aresult = "";
                read_temp = Convert.ToUInt16(_TransTime[2]);
                aresult += read_temp.ToString("X4");
                read_temp = Convert.ToUInt16(_Trans_Times[2]);
                aresult += read_temp.ToString("X4");

                mrst = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, TEL3_DIN_Interval_send_time_address, aresult);
                if (mrst != MODBUSRESULT.OK)
                    return mrst;

                aresult = "";
                read_temp = Convert.ToUInt16(_TransTime[3]);
                aresult += read_temp.ToString("X4");
                read_temp = Convert.ToUInt16(_Trans_Times[3]);
                aresult += read_temp.ToString("X4");

                // The last write's result is returned as is, so OK means all six writes succeeded.
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, TEL4_DIN_Interval_send_time_address, aresult);
            }


            /// <summary>
            /// Follows the same write sequence as Write, except for the name block, which sends
            /// _DIN_NAME_UIMT16 as stored instead of encoding _DIN_NAME. Each entry should hold the
            /// 80 hex digits that Export_Read produces. A null entry adds nothing to the string,
            /// which shifts every later name to the wrong registers.
            /// </summary>
            public MODBUSRESULT Import_Write()
            {
                string aresult = "";
                uint read_temp;

                for (int _count = 0; _count < 4; _count++)
                {
                    read_temp = Convert.ToUInt16(_DIN_Status[_count]);
                    aresult += read_temp.ToString("X4");
                }
                for (int _count = 0; _count < 4; _count++)
                {
                    read_temp = Convert.ToUInt16(_DIN_Confirm_Alarm_Time[_count]);
                    aresult += read_temp.ToString("X4");
                }

                for (int _count = 0; _count < 8; _count++)
                {
                    read_temp = Convert.ToUInt16(_DIN_Two_intervals_Alarm_Time[_count]);
                    aresult += read_temp.ToString("X4");
                }

                for (int _count = 0; _count < 8; _count++)
                {
                    read_temp = Convert.ToUInt16(_DIN_Counter[_count]);
                    aresult += read_temp.ToString("X4");
                }
                // Sends the same 24-register layout as Write, starting at DIN1_Status_address.
                MODBUSRESULT mrst = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, DIN1_Status_address, aresult);
                if (mrst != MODBUSRESULT.OK)
                    return mrst;


                aresult = "";
                for (int _count = 0; _count < 4; _count++)
                {
                    // Joins the stored hex strings with no padding or truncation, so each entry's
                    // length decides how many registers it fills.
                    aresult += _DIN_NAME_UIMT16[_count];
                }
                mrst = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, DIN1_NAME_address, aresult);
                if (mrst != MODBUSRESULT.OK)
                    return mrst;

                aresult = "";
                read_temp = Convert.ToUInt16(_TransTime[0]);
                aresult += read_temp.ToString("X4");
                read_temp = Convert.ToUInt16(_Trans_Times[0]);
                aresult += read_temp.ToString("X4");

                // From here the four per-phone writes match Write's: interval and count, and the
                // sequence stops at the first failure.
                mrst = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, TEL1_DIN_Interval_send_time_address, aresult);
                if (mrst != MODBUSRESULT.OK)
                    return mrst;

                aresult = "";
                read_temp = Convert.ToUInt16(_TransTime[1]);
                aresult += read_temp.ToString("X4");
                read_temp = Convert.ToUInt16(_Trans_Times[1]);
                aresult += read_temp.ToString("X4");

                mrst = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, TEL2_DIN_Interval_send_time_address, aresult);
                if (mrst != MODBUSRESULT.OK)
                    return mrst;

                aresult = "";
                read_temp = Convert.ToUInt16(_TransTime[2]);
                aresult += read_temp.ToString("X4");
                read_temp = Convert.ToUInt16(_Trans_Times[2]);
                aresult += read_temp.ToString("X4");

                mrst = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, TEL3_DIN_Interval_send_time_address, aresult);
                if (mrst != MODBUSRESULT.OK)
                    return mrst;

                aresult = "";
                read_temp = Convert.ToUInt16(_TransTime[3]);
                aresult += read_temp.ToString("X4");
                read_temp = Convert.ToUInt16(_Trans_Times[3]);
                aresult += read_temp.ToString("X4");

                return objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, TEL4_DIN_Interval_send_time_address, aresult);
            }
        }

        /// <summary>
        /// Holds the DIN alarm SMS and dialing flags for ten phones. Read takes one block of ten
        /// 4-register groups, and Write writes two registers into each group. Each Union address
        /// points at the third register of its group, so Write's targets match Read's offsets 2 and
        /// 3.
        /// </summary>
        public class RegDIN_ALARM
        {
            /// <summary>
            /// 400 decimal is 0x190, so group k starts at 0x190 + 4k. Its third register, 0x192 +
            /// 4k, is the TEL(k+1) Union address.
            /// </summary>
            const int TEL1_DIN_Interval_send_time_address = 400;
            const int TEL1_DIN_Union_ALARM_SMS_address = 0x192;
            const int TEL2_DIN_Union_ALARM_SMS_address = 0x196;
            const int TEL3_DIN_Union_ALARM_SMS_address = 0x19A;
            const int TEL4_DIN_Union_ALARM_SMS_address = 0x19E;
            const int TEL5_DIN_Union_ALARM_SMS_address = 0x1A2;
            const int TEL6_DIN_Union_ALARM_SMS_address = 0x1A6;
            const int TEL7_DIN_Union_ALARM_SMS_address = 0x1AA;
            const int TEL8_DIN_Union_ALARM_SMS_address = 0x1AE;
            const int TEL9_DIN_Union_ALARM_SMS_address = 0x1B2;
            const int TEL10_DIN_Union_ALARM_SMS_address = 0x1B6;

            /// <summary>
            /// Allocated in the constructor and exposed by properties, but Read and Write in this
            /// class do not touch TransTime or Trans_Times.
            /// </summary>
            private ushort[] _TransTime;
            private ushort[] _Trans_Times;
            private ushort[] _AlarmSMS;
            private ushort[] _DINDialing;
            public ushort[] TransTime
            {
                get { return _TransTime; }
                set { _TransTime = value; }
            }
            public ushort[] Trans_Times
            {
                get { return _Trans_Times; }
                set { _Trans_Times = value; }
            }
            public ushort[] AlarmSMS
            {
                get { return _AlarmSMS; }
                set { _AlarmSMS = value; }
            }
            public ushort[] DINDialing
            {
                get { return _DINDialing; }
                set { _DINDialing = value; }
            }

            private Modbus objMB;

            private byte Addr;

            /// <summary>
            /// Every array gets ten slots, one per phone. A setter may replace an array, but Write
            /// indexes 0 to 9, so a shorter array throws IndexOutOfRangeException.
            /// </summary>
            public RegDIN_ALARM(byte _Addr, Modbus mb)
            {
                objMB = mb;
                Addr = _Addr;
                _TransTime = new ushort[10];
                _Trans_Times = new ushort[10];
                _AlarmSMS = new ushort[10];
                _DINDialing = new ushort[10];
            }

            #region 读

            public MODBUSRESULT Read()
            {
                string aresult = "";
                // Reads 40 registers, ten groups of four, from register 400.
                MODBUSRESULT mrst = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, TEL1_DIN_Interval_send_time_address, 40, out aresult);
                if (mrst == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int _count = 0; _count < 10; _count++)
                        {
                            // The SMS flag is at offset 4k + 2. For example, phone index 3 gives
                            // offset 14, which is register 414 = 0x19E, the TEL4 Union address
                            // Write uses.
                            _AlarmSMS[_count] = Convert.ToUInt16(Modbus.GetRegValue(aresult, _count * 4 + 2, 1), 16);
                        }
                        for (int _count = 0; _count < 10; _count++)
                        {
                            // The dialing flag is the next register, offset 4k + 3. For example,
                            // phone index 3 gives register 0x19F.
                            _DINDialing[_count] = Convert.ToUInt16(Modbus.GetRegValue(aresult, _count * 4 + 3, 1), 16);
                        }
                        return MODBUSRESULT.OK;

                    }
                    catch
                    {
                        // Flags parsed before the failing register keep their new values.
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                return mrst;
            }
            #endregion

            #region 写
            /// <summary>
            /// Writes two registers per phone (SMS, then dialling) at that phone's Union address.
            /// The first write that fails stops the sequence, and its result is returned.
            /// </summary>
            public MODBUSRESULT Write()
            {
                string str = "";
                str = "";
                
                // Each phone's payload is two registers, the SMS flag and then the dialing flag,
                // matching the order Read parses.
                uint read_temp = Convert.ToUInt16(_AlarmSMS[0]);
                str += read_temp.ToString("X4");
                read_temp = Convert.ToUInt16(_DINDialing[0]);
                str += read_temp.ToString("X4");
                
                // A non-OK result ends the sequence, so phones after the failing one are left
                // unchanged on the device.
                MODBUSRESULT mrst = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, TEL1_DIN_Union_ALARM_SMS_address, str);
                if (mrst != MODBUSRESULT.OK)
                    return mrst;

                str = "";
                read_temp = Convert.ToUInt16(_AlarmSMS[1]);
                str += read_temp.ToString("X4");
                read_temp = Convert.ToUInt16(_DINDialing[1]);
                str += read_temp.ToString("X4");

                mrst = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, TEL2_DIN_Union_ALARM_SMS_address, str);
                if (mrst != MODBUSRESULT.OK)
                    return mrst;

                str = "";
                read_temp = Convert.ToUInt16(_AlarmSMS[2]);
                str += read_temp.ToString("X4");
                read_temp = Convert.ToUInt16(_DINDialing[2]);
                str += read_temp.ToString("X4");              

                mrst = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, TEL3_DIN_Union_ALARM_SMS_address, str);
                if (mrst != MODBUSRESULT.OK)
                    return mrst;

                str = "";
                read_temp = Convert.ToUInt16(_AlarmSMS[3]);
                str += read_temp.ToString("X4");
                read_temp = Convert.ToUInt16(_DINDialing[3]);
                str += read_temp.ToString("X4");

                mrst = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, TEL4_DIN_Union_ALARM_SMS_address, str);
                if (mrst != MODBUSRESULT.OK)
                    return mrst;

                str = "";
                read_temp = Convert.ToUInt16(_AlarmSMS[4]);
                str += read_temp.ToString("X4");
                read_temp = Convert.ToUInt16(_DINDialing[4]);
                str += read_temp.ToString("X4");

                mrst = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, TEL5_DIN_Union_ALARM_SMS_address, str);
                if (mrst != MODBUSRESULT.OK)
                    return mrst;

                str = "";
                read_temp = Convert.ToUInt16(_AlarmSMS[5]);
                str += read_temp.ToString("X4");
                read_temp = Convert.ToUInt16(_DINDialing[5]);
                str += read_temp.ToString("X4");

                mrst = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, TEL6_DIN_Union_ALARM_SMS_address, str);
                if (mrst != MODBUSRESULT.OK)
                    return mrst;

                str = "";
                read_temp = Convert.ToUInt16(_AlarmSMS[6]);
                str += read_temp.ToString("X4");
                read_temp = Convert.ToUInt16(_DINDialing[6]);
                str += read_temp.ToString("X4");

                mrst = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, TEL7_DIN_Union_ALARM_SMS_address, str);
                if (mrst != MODBUSRESULT.OK)
                    return mrst;

                str = "";
                read_temp = Convert.ToUInt16(_AlarmSMS[7]);
                str += read_temp.ToString("X4");
                read_temp = Convert.ToUInt16(_DINDialing[7]);
                str += read_temp.ToString("X4");

                mrst = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, TEL8_DIN_Union_ALARM_SMS_address, str);
                if (mrst != MODBUSRESULT.OK)
                    return mrst;

                str = "";
                read_temp = Convert.ToUInt16(_AlarmSMS[8]);
                str += read_temp.ToString("X4");
                read_temp = Convert.ToUInt16(_DINDialing[8]);
                str += read_temp.ToString("X4");

                mrst = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, TEL9_DIN_Union_ALARM_SMS_address, str);
                if (mrst != MODBUSRESULT.OK)
                    return mrst;

                str = "";
                read_temp = Convert.ToUInt16(_AlarmSMS[9]);
                str += read_temp.ToString("X4");
                read_temp = Convert.ToUInt16(_DINDialing[9]);
                str += read_temp.ToString("X4");

                // The tenth write's result is returned directly, so OK means all ten writes
                // succeeded.
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, TEL10_DIN_Union_ALARM_SMS_address, str);
            }

           
            #endregion
        }

        /// <summary>
        /// Read-only snapshot of analog input values, temperature and humidity, taken from input
        /// registers. This class has no write method.
        /// </summary>
        public class RegAinData
        {
            const int AddAinState = 0x00;
            private ushort[] _AIN_H_address;
            private ushort[] _AIN_L_address;
            private decimal[] _AinState;
            ushort _Temperature;
            public ushort[] AIN_H_address
            {
                get { return _AIN_H_address; }
            }
            public ushort[] AIN_L_address
            {
                get { return _AIN_L_address; }
            }
            public decimal[] AinState
            {
                get { return _AinState; }
            }
            public ushort Temperature
            {
                get { return _Temperature; }
            }


            ushort _Humidity;
            public ushort Humidity
            {
                get { return _Humidity; }
            }


            private Modbus objMB;
            private byte Addr;

            /// <summary>
            /// Allocates six slots each for the high and low halves; Read fills indices 0 to 3.
            /// </summary>
            public RegAinData(byte _Addr, Modbus mb)
            {
                objMB = mb;
                Addr = _Addr;
                _AIN_H_address = new ushort[6];
                _AIN_L_address = new ushort[6];
            }

            #region 读

            public MODBUSRESULT Read()
            {
                string aresult = "";
                
                // Reads 28 input registers with function 0x04, starting at AddAinState (register
                // 0).
                MODBUSRESULT mrst = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x04, AddAinState, 28, out aresult);
              
                if (mrst == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int _count = 0; _count < 4; _count++)
                        {
                            // Channel k uses registers 2k (high half) and 2k + 1 (low half); for
                            // example, index 3 uses registers 6 and 7. The two halves are stored
                            // separately and not combined here.
                            _AIN_H_address[_count] = Convert.ToUInt16(Modbus.GetRegValue(aresult, _count*2, 1), 16);
                            _AIN_L_address[_count] = Convert.ToUInt16(Modbus.GetRegValue(aresult, _count*2 + 1, 1), 16);                           
                        }

                        // Temperature and humidity come from registers 24 and 25 as raw values,
                        // with no scaling. The registers between them and the channel pairs are
                        // read but not parsed.
                        _Temperature = Convert.ToUInt16(Modbus.GetRegValue(aresult, 24, 1), 16);
                        _Humidity = Convert.ToUInt16(Modbus.GetRegValue(aresult, 25, 1), 16);

                        return MODBUSRESULT.OK;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                // A failed read leaves every field as it was before the call.
                return mrst;
            }
            #endregion
        }

        public partial class RegAINTRIGGER
        {
            /// <summary>
            /// Start addresses of the analog trigger blocks that Read reads. Each name block is 20
            /// registers per input.
            /// </summary>
            const int AIN1_Status_address = 0x1E0;
            const int AIN1_Confirm_Alarm_Time_address = 0x1E8;
            const int MaximumH_AIN1_address = 0x210;
            const int AIN1_NAME_address = 0x700;
            const int AIN5_NAME_address = 0x750;
            const int TEL1_AIN_Interval_send_time_address = 0x1000;

            const int A_AinAlmContent = 0x3C800;
            const int AinRecoveryAddr = 0x3C800;
            const int AinLowAddr = 0x3C880;
            const int AinHighAddr = 0x3C900;

            const int A_AinAlmContent1 = 0x3D000;
            const int AinRecoveryAddr1 = 0x3D000;
            const int AinLowAddr1 = 0x3D080;
            const int AinHighAddr1 = 0x3D100;
            private string[] _AIN_NAME_UINT16;
            private ushort[] _TransTime;
            private ushort[] _Trans_Times;
            private ushort[] _AIN_Status;
            private ushort[] _AIN_Confirm_Alarm_Time;
            private ushort[] _AIN_Two_intervals_Alarm_Time;
            private string[] _AIN_NAME;
            /// <summary>
            /// Each limit has a combined uint array plus separate high and low ushort arrays. Read
            /// fills only the H and L arrays.
            /// </summary>
            private uint[] _Maximum;
            private ushort[] _MaximumH;
            private ushort[] _MaximumL;
            private uint[] _MinValue;
            private ushort[] _MinValueH;
            private ushort[] _MinValueL;
            private uint[] _High_limit;
            private ushort[] _High_limitH;
            private ushort[] _High_limitL;
            private uint[] _Low_limit;
            private ushort[] _Low_limitH;
            private ushort[] _Low_limitL;

            public string[] AIN_NAME_UINT16
            {
                get { return _AIN_NAME_UINT16; }
                set { _AIN_NAME_UINT16 = value; }
            }
            public ushort[] TransTime
            {
                get { return _TransTime; }
                set { _TransTime = value; }
            }
            public ushort[] Trans_Times
            {
                get { return _Trans_Times; }
                set { _Trans_Times = value; }
            }                      
            public ushort[] AIN_Status
            {
                get { return _AIN_Status; }
                set { _AIN_Status = value; }
            }
            public ushort[] AIN_Confirm_Alarm_Time
            {
                get { return _AIN_Confirm_Alarm_Time; }
                set { _AIN_Confirm_Alarm_Time = value; }
            }
            public ushort[] AIN_Two_intervals_Alarm_Time
            {
                get { return _AIN_Two_intervals_Alarm_Time; }
                set { _AIN_Two_intervals_Alarm_Time = value; }
            }
            public string[] AIN_NAME
            {
                get { return _AIN_NAME; }
                set { _AIN_NAME = value; }
            }
            public uint[] Maximum
            {
                get { return _Maximum; }
                set { _Maximum = value; }
            }
            public ushort[] MaximumH
            {
                get { return _MaximumH; }
                set { _MaximumH = value; }
            }
            public ushort[] MaximumL
            {
                get { return _MaximumL; }
                set { _MaximumL = value; }
            }
            public uint[] MinValue
            {
                get { return _MinValue; }
                set { _MinValue = value; }
            }
            public ushort[] MinValueH
            {
                get { return _MinValueH; }
                set { _MinValueH = value; }
            }
            public ushort[] MinValueL
            {
                get { return _MinValueL; }
                set { _MinValueL = value; }
            }
            public uint[] High_limit
            {
                get { return _High_limit; }
                set { _High_limit = value; }
            }
            public ushort[] High_limitH
            {
                get { return _High_limitH; }
                set { _High_limitH = value; }
            }
            public ushort[] High_limitL
            {
                get { return _High_limitL; }
                set { _High_limitL = value; }
            }
            public uint[] Low_limit
            {
                get { return _Low_limit; }
                set { _Low_limit = value; }
            }
            public ushort[] Low_limitH
            {
                get { return _Low_limitH; }
                set { _Low_limitH = value; }
            }
            public ushort[] Low_limitL
            {
                get { return _Low_limitL; }
                set { _Low_limitL = value; }
            }


            private Modbus objMB;
            private byte Addr;

            /// <summary>
            /// Every array gets eight slots, while Read fills indices 0 to 5. The setters can
            /// replace any array, and Read then writes into the replacement.
            /// </summary>
            public RegAINTRIGGER(byte _Addr, Modbus mb)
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
            }

            #region 读


            /// <summary>
            /// Runs five reads in a fixed order and returns the first non-OK result or
            /// DataFormatError. It returns OK only after the second name block parses.
            /// </summary>
            public MODBUSRESULT Read()
            {
                string aresult = "";
                
                // Reads six consecutive status registers, one per analog input.
                MODBUSRESULT mrst = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, AIN1_Status_address, 6, out aresult);
                if (mrst == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int _count = 0; _count < 6; _count++)
                        {
                            _AIN_Status[_count] = Convert.ToUInt16(Modbus.GetRegValue(aresult, _count, 1), 16);                                                       
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return mrst;
                }

                aresult = "";
               
                // Reads 24 registers, six groups of four: confirm time, two-interval time, send
                // interval and send count.
                mrst = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, AIN1_Confirm_Alarm_Time_address, 24, out aresult);
                if (mrst == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int _count = 0; _count < 6; _count++)
                        {
                            // Input k uses offsets 4k to 4k + 3. For example, index 2 uses offsets
                            // 8 to 11, starting at register 0x1E8 + 8 = 0x1F0.
                            _AIN_Confirm_Alarm_Time[_count] = Convert.ToUInt16(Modbus.GetRegValue(aresult, 4*_count, 1), 16);
                            _AIN_Two_intervals_Alarm_Time[_count] = Convert.ToUInt16(Modbus.GetRegValue(aresult, 4 * _count+1, 1), 16);
                            _TransTime[_count] = Convert.ToUInt16(Modbus.GetRegValue(aresult, 4 * _count+2, 1), 16);
                            _Trans_Times[_count]= Convert.ToUInt16(Modbus.GetRegValue(aresult, 4 * _count+3, 1), 16);
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return mrst;
                }

                aresult = "";
              
                // Reads 48 registers, six groups of eight: maximum, minimum, high limit and low
                // limit, each as a high/low pair.
                mrst = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, MaximumH_AIN1_address, 48, out aresult);
                if (mrst == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int _count = 0; _count < 6; _count++)
                        {                                                        
                            // For example, input index 1 covers offsets 8 to 15, so its MaximumH
                            // is register 0x210 + 8 = 0x218 and its Low_limitL is 0x21F.
                            _MaximumH[_count] = Convert.ToUInt16(Modbus.GetRegValue(aresult, _count*8, 1), 16);                            
                            _MaximumL[_count] = Convert.ToUInt16(Modbus.GetRegValue(aresult, _count*8+1, 1), 16);
                            _MinValueH[_count] = Convert.ToUInt16(Modbus.GetRegValue(aresult, _count * 8 + 2, 1), 16);                            
                            _MinValueL[_count] = Convert.ToUInt16(Modbus.GetRegValue(aresult, _count * 8 + 3, 1), 16);
                            _High_limitH[_count] = Convert.ToUInt16(Modbus.GetRegValue(aresult, _count * 8 + 4, 1), 16);                          
                            _High_limitL[_count] = Convert.ToUInt16(Modbus.GetRegValue(aresult, _count * 8 + 5, 1), 16);
                            _Low_limitH[_count] = Convert.ToUInt16(Modbus.GetRegValue(aresult, _count * 8 + 6, 1), 16);                           
                            _Low_limitL[_count] = Convert.ToUInt16(Modbus.GetRegValue(aresult, _count * 8+7, 1), 16);                            
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return mrst;
                }

                aresult = "";
                // Reads 80 registers for the first four names, 20 registers each.
                mrst = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, AIN1_NAME_address, 80, out aresult);
                if (mrst == MODBUSRESULT.OK)
                {
                    string tmpstr;
                    int i;
                    try
                    {
                        for (int _count = 0; _count < 4; _count++)
                        {
                            tmpstr = "";
                            for (i = 0; i < 20; i++)
                            {
                                // Each register becomes one char, so every name is exactly 20
                                // chars long. Zero registers become '\0' chars and are not
                                // trimmed. This matches the one-UTF-16-unit-per-register layout
                                // that RegDINTRIGGER.Write produces for DIN names.
                                tmpstr = tmpstr + Convert.ToChar(Convert.ToUInt16(Modbus.GetRegValue(aresult, _count * 20 + i, 1), 16));
                            }
                            _AIN_NAME[_count] = tmpstr;
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return mrst;
                }

                aresult = "";

                // 0x750 is 0x700 + 80, so this read picks up right after the first name block. Its
                // 40 registers hold two more names.
                mrst = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, AIN5_NAME_address, 40, out aresult);
                if (mrst == MODBUSRESULT.OK)
                {
                    string tmpstr;
                    int i;
                    try
                    {
                        for (int _count = 0; _count < 2; _count++)
                        {
                            tmpstr = "";
                            for (i = 0; i < 20; i++)
                            {
                                tmpstr = tmpstr + Convert.ToChar(Convert.ToUInt16(Modbus.GetRegValue(aresult, _count * 20 + i, 1), 16));
                            }
                            // The second block's names go into indices 4 and 5, after the four
                            // from the first block.
                            _AIN_NAME[_count+4] = tmpstr;
                        }
                        // The only success return: it is reached after all five blocks have
                        // parsed.
                        return MODBUSRESULT.OK;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return mrst;
                }
            }
            #endregion

            
            }
        }
}
