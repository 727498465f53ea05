/*
 * Reads a station's record registers over Modbus and turns them into display text or typed
 * records. RegRecordsStr.Read and Read_EN fetch holding registers at History_SEND_OK_address from
 * station Addr, decode a record kind, a timestamp and 91 payload words, and build _RecordStr in
 * Chinese or English respectively, storing _AlarmType, _AlarmTime and _Avalue as they go.
 * RegOperatingRecords reads a count and fixed 9-register operating records from input registers at
 * 0x400 into Record, and WriteInquiry writes the clear flag to register 0x364. Every read passes a
 * non-OK transport result through unchanged and returns DataFormatError when decoding throws.
 */
using System;


namespace MODBUS
{
    public partial class RemoteMCU
    {
        //记录结构
        public partial class RegRecordsStr
        {
            /// <summary>
            /// Builds a Chinese record line in _RecordStr. Register 0's high byte is the record
            /// kind, registers 1 to 6 the timestamp, and registers 7 to 97 are copied into
            /// _Avalue[0..90]; registers 98 and 99 are read but not used. If decoding throws,
            /// _AlarmType, _AlarmTime or _Avalue may already hold new values while _RecordStr keeps
            /// its previous text.
            /// </summary>
            public MODBUSRESULT Read()
            {
                string MBDataString = "";

                // Function 3 reads 0x64, i.e. 100 registers; the station address is sent as two
                // hex digits, e.g. Addr 1 as "01".
                MODBUSRESULT result = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, History_SEND_OK_address, 0x64, out MBDataString);
                //readback data with good result
                if (result == MODBUSRESULT.OK)
                {
                    try
                    {
                        string str = "";
                        // Only the high byte of register 0 is the kind: 0x0100 gives 1 (alarm),
                        // 0x0200 gives 2 (operation), anything else is treated as a history
                        // record.
                        _AlarmType = Convert.ToUInt16((Convert.ToUInt16(Modbus.GetRegValue(MBDataString, 0, 1), 16) & 0xff00) >> 8);
                        // The timestamp is built by shifting the current local time by the
                        // difference to each decoded field, in year, month, day, hour, minute,
                        // second order; milliseconds stay those of DateTime.Now.
                        DateTime dateTime = DateTime.Now;
                        int t1 = 0;
                        t1 = Convert.ToUInt16(Modbus.GetRegValue(MBDataString, 1, 1), 16);
                        // Years outside 1900..2100 fall back to 1900.
                        if (t1 > 2100 || t1 < 1900)
                            t1 = 1900;
                        dateTime = dateTime.AddYears(t1 - dateTime.Year);
                        t1 = Convert.ToUInt16(Modbus.GetRegValue(MBDataString, 2, 1), 16);
                        // A month of 0 or above 12 becomes 1. AddMonths may clamp the day (31 into
                        // a 30-day month), but the next step adjusts from the clamped day, so the
                        // result still reaches the decoded day.
                        if (t1 > 12 || t1 == 0)
                            t1 = 1; ;
                        dateTime = dateTime.AddMonths(t1 - dateTime.Month);
                        t1 = Convert.ToUInt16(Modbus.GetRegValue(MBDataString, 3, 1), 16);
                        // A day of 0 or above 31 becomes 1; a day past the month's end rolls over,
                        // so day 31 in month 4 yields the first of month 5.
                        if (t1 > 31 || t1 == 0)
                            t1 = 1;
                        dateTime = dateTime.AddDays(t1 - dateTime.Day);
                        // Hours, minutes and seconds are not range-checked; out-of-range values
                        // carry over, e.g. hour 25 gives 01 o'clock of the next day.
                        t1 = Convert.ToUInt16(Modbus.GetRegValue(MBDataString, 4, 1), 16);
                        dateTime = dateTime.AddHours(t1 - dateTime.Hour);
                        t1 = Convert.ToUInt16(Modbus.GetRegValue(MBDataString, 5, 1), 16);
                        dateTime = dateTime.AddMinutes(t1 - dateTime.Minute);
                        t1 = Convert.ToUInt16(Modbus.GetRegValue(MBDataString, 6, 1), 16);
                        dateTime = dateTime.AddSeconds(t1 - dateTime.Second);
                        _AlarmTime = dateTime;
                        // The line starts with the time in the current culture's format, followed
                        // by the kind label.
                        str = _AlarmTime.ToString() + ",";
                        if (_AlarmType == 1)
                            str += " 报警记录; ";
                        else if (_AlarmType == 2)
                            str += " 操作记录; ";
                        else
                            str += " 历史记录; ";
                        // _Avalue must hold at least 91 entries; index i maps to register 7 + i.
                        for (int i = 0; i < 91; i++)
                            _Avalue[i] = Convert.ToUInt16(Modbus.GetRegValue(MBDataString, 7 + i, 1), 16);
                        // For alarm and operation records, _Avalue[0] is the source type, which
                        // picks both the label and how the remaining words are decoded.
                        if (_AlarmType == 1 || _AlarmType == 2)
                        {
                            switch (_Avalue[0])
                            {
                                case 0:
                                    {
                                        str += " DI";
                                        break;
                                    }
                                case 1:
                                    {
                                        str += " AI";
                                        break;
                                    }
                                case 2:
                                    {
                                        str += " DO";
                                        break;
                                    }
                                case 3:
                                    {
                                        str += " 温度";
                                        break;
                                    }
                                case 4:
                                    {
                                        str += " 湿度";
                                        break;
                                    }
                                // Type 5 adds no label here; its power text is appended further
                                // down.
                                case 5:
                                    {
                                        str = str;
                                        break;
                                    }
                                case 6:
                                    {
                                        str += " GPRS";
                                        break;
                                    }
                                case 7:
                                    {
                                        str += " 布撤防";
                                        break;
                                    }
                                case 8:
                                    {
                                        str += " 从机";
                                        break;
                                    }
                                // Unknown types get the same label as type 8 but are decoded by
                                // the generic branch below, not by the slave branch.
                                default:
                                    {
                                        str += " 从机";
                                        break;
                                    }
                            }
                            // Slave record: _Avalue[3] follows the label, and the pairs [4],[5]
                            // and [1],[2] carry one byte per word, e.g. 0x01 and 0x2C give
                            // register 300.
                            if ((_Avalue[0] == 8))
                            {
                                str = str + ":" + Convert.ToString(Convert.ToDecimal(_Avalue[3])) + ", ";
                                str = str + "寄存器:" + Convert.ToString((_Avalue[4] << 8) + _Avalue[5]) + ", ";
                                int s = (_Avalue[1] << 8) + _Avalue[2];
                                str = str + "映射地址:" + Convert.ToString(s) + ", ";
                                // Mapping addresses of 20000 and above report high, low or recover
                                // from _Avalue[6]; lower ones report boolean alarm (1) or recover
                                // (anything else).
                                if (s >= 20000)
                                {
                                    if (_Avalue[6] == 1)
                                    {
                                        str = str + "高限报警";
                                    }
                                    else if (_Avalue[6] == 2)
                                    {
                                        str = str + "低限报警";
                                    }
                                    else
                                    {
                                        str = str + "恢复";
                                    }
                                }
                                else
                                {
                                    if (_Avalue[6] == 1)
                                    {
                                        str = str + "布尔报警";
                                    }
                                    else
                                    {
                                        str = str + "布尔恢复";
                                    }
                                }
                                str = str + ",当前值:";
                                // The current value is text stored one character per word in
                                // _Avalue[7..26], ending at the first zero word or after 20
                                // characters.
                                for (int i = 0; i < 20; i++)
                                {
                                    if (_Avalue[7 + i] == 0) break;
                                    str += Convert.ToChar(_Avalue[7 + i]);
                                }
                            }
                            else
                            {
                                // Types 0, 1 and 2 print the channel number from _Avalue[1] before
                                // the colon; type 5 prints nothing here; other types print only ":
                                // ".
                                if (_Avalue[0] == 1 || _Avalue[0] == 2)
                                {
                                    str = str + Convert.ToString(Convert.ToDecimal(_Avalue[1])) + ": ";
                                }
                                else if (_Avalue[0] == 0)
                                {
                                    str = str + Convert.ToString(Convert.ToDecimal(_Avalue[1])) + ": ";
                                }
                                else if (_Avalue[0] == 5)
                                {
                                    str = str;
                                }
                                else
                                {
                                    str += ": ";
                                }
                                // Types 1, 3 and 4 carry a signed 32-bit value with the high word
                                // in _Avalue[2] and the low word in _Avalue[3], scaled by 1/100.
                                if (_Avalue[0] == 1 || _Avalue[0] == 3 || _Avalue[0] == 4)
                                {
                                    // When the sign bit is set, ~(x - 1) gives the magnitude:
                                    // 0xFFFF,0xFF9C makes 0xFFFFFF9C, which minus 1 and inverted
                                    // is 100, printed as -1.
                                    if ((_Avalue[2] & 0x8000) == 0x8000)
                                    {
                                        uint AlarmData = Convert.ToUInt32(((Convert.ToUInt32(_Avalue[2]) << 16) + Convert.ToUInt32(_Avalue[3])));
                                        //分兩行防止overflow溢出
                                        Decimal AlarmData2 = ((~(AlarmData - 1)));
                                        decimal AlarmData3 = AlarmData2 / 100;
                                        str = str + "报警值=-" + AlarmData3.ToString();
                                    }
                                    else
                                    {
                                        // Positive case: 0x0000,0x09F6 (2550) prints as 25.5.
                                        decimal AlarmData = Convert.ToDecimal(Convert.ToUInt32((_Avalue[2] << 16) + _Avalue[3])) / 100;
                                        str = str + "报警值=" + AlarmData.ToString();
                                    }
                                }
                                else if (_Avalue[0] == 5)
                                {
                                    // Power record: the 32-bit value over 100 is a level; 3 or
                                    // below appends the power-off text, 6 or above the
                                    // power-restored text, and values in between append nothing.
                                    // If _Avalue[2] has bit 15 set, the shifted int is negative,
                                    // Convert.ToUInt32 throws and the method returns
                                    // DataFormatError.
                                    decimal AlarmData = Convert.ToDecimal(Convert.ToUInt32((_Avalue[2] << 16) + _Avalue[3])) / 100;
                                    if (AlarmData <= 3)
                                    {
                                        str += " 外部电源掉电";
                                    }
                                    if (AlarmData >= 6)
                                    {
                                        str += " 外部电源恢复正常";
                                    }
                                }
                                else
                                {
                                    // Remaining types (0, 2, 6, 7 and above 8) print the 32-bit
                                    // value unscaled; a set bit 15 in _Avalue[2] makes the
                                    // conversion throw, giving DataFormatError.
                                    decimal AlarmData = Convert.ToDecimal(Convert.ToUInt32((_Avalue[2] << 16) + _Avalue[3]));
                                    str = str + "报警值=" + AlarmData.ToString();
                                }
                            }
                        }
                        else
                        {
                            // History record: _Avalue[0..3] are the states of DO0 to DO3.
                            for (int i = 0; i < 4; i++)
                            {
                                str += " DO" + i.ToString() + ":" + Convert.ToString(Convert.ToDecimal(_Avalue[i]));
                            }
                            // DI0 is shown as a state only when _Avalue[4] is 0 and _Avalue[5] is
                            // 0 or 1; otherwise [4]:[5] form a 32-bit counter, e.g. 0x0001,0x0000
                            // prints 65536.
                            if (_Avalue[5] <= 1 && _Avalue[4] == 0)
                            {
                                str = str + " DI0:" + Convert.ToString(Convert.ToDecimal(_Avalue[5]));
                            }
                            else
                            {
                                decimal AlarmData = Convert.ToDecimal(Convert.ToUInt32((_Avalue[4] << 16) + _Avalue[5]));
                                // All 91 words are also written to the trace listeners in this
                                // case.
                                foreach (var a in _Avalue)
                                    System.Diagnostics.Trace.WriteLine(a);
                                str = str + " 计数值0=" + AlarmData.ToString();
                            }
                            for (int i = 0; i < 3; i++)
                            {
                                // 65535 in _Avalue[6 + i] marks DI(i+1) as a counter read from the
                                // pair at 27 + 2i and 28 + 2i, so DI1 uses [27],[28] and DI3 uses
                                // [31],[32].
                                if (_Avalue[6 + i] == 65535)
                                {
                                    decimal AlarmData = Convert.ToDecimal(Convert.ToUInt32((_Avalue[27 + 2 * i] << 16) + _Avalue[28 + 2 * i]));
                                    str += " 计数值" + (i + 1).ToString() + "=" + AlarmData.ToString();
                                }
                                else
                                {
                                    str += " DI" + (i + 1).ToString() + ":" + Convert.ToString(Convert.ToDecimal(_Avalue[6 + i]));
                                }
                            }
                            // AI0 to AI3 are signed 32-bit pairs at [13,14], [15,16], [17,18] and
                            // [19,20], scaled by 1/100 with the same ~(x - 1) negation as above.
                            for (int i = 0; i < 4; i++)
                            {
                                decimal AlarmData;
                                if ((_Avalue[i * 2 + 13] & 0x8000) == 0x8000)
                                {
                                    uint AlarmData2 = Convert.ToUInt32(((Convert.ToUInt32(_Avalue[i * 2 + 13]) << 16) + Convert.ToUInt32(_Avalue[i * 2 + 14])));
                                    //分兩行防止overflow溢出
                                    decimal AlarmData3 = ((~(AlarmData2 - 1)));
                                    AlarmData = AlarmData3 / 100;
                                    str = str + " AI" + i.ToString() + ":-" + AlarmData.ToString();
                                }
                                else
                                {
                                    AlarmData = Convert.ToDecimal(Convert.ToUInt32((_Avalue[i * 2 + 13] << 16) + _Avalue[i * 2 + 14])) / 100;
                                    str = str + " AI" + i.ToString() + ":" + AlarmData.ToString();
                                }
                            }
                            // Temperature is a signed 16-bit word; a negative one gets 0xFFFF as
                            // its high word before negation, so 0xFF38 becomes 0xFFFFFF38 and
                            // prints -2.
                            if ((_Avalue[25] & 0x8000) == 0x8000)
                            {
                                uint AlarmData2 = Convert.ToUInt32((Convert.ToUInt32(0xffff) << 16) + Convert.ToUInt32(_Avalue[25]));
                                //分兩行防止overflow溢出
                                decimal AlarmData3 = ((~(AlarmData2 - 1)));
                                decimal AlarmData = AlarmData3 / 100;
                                str = str + " 温度:-" + AlarmData.ToString();
                            }
                            else
                            {
                                // Non-negative case: 0x0960 (2400) prints 24.
                                decimal AlarmData = Convert.ToDecimal(Convert.ToUInt32(_Avalue[25])) / 100;
                                str = str + " 温度:" + AlarmData.ToString();
                            }
                            // Humidity in _Avalue[26] follows the same 16-bit signed rule, and a
                            // trailing space ends the line.
                            if ((_Avalue[26] & 0x8000) == 0x8000)
                            {
                                uint AlarmData2 = Convert.ToUInt32((Convert.ToUInt32(0xffff) << 16) + Convert.ToUInt32(_Avalue[26]));
                                //分兩行防止overflow溢出
                                decimal AlarmData3 = ((~(AlarmData2 - 1)));
                                decimal AlarmData = AlarmData3 / 100;
                                str = str + " 湿度:-" + AlarmData.ToString() + " ";
                            }
                            else
                            {
                                decimal AlarmData = Convert.ToDecimal(Convert.ToUInt32(_Avalue[26])) / 100;
                                str = str + " 湿度:" + AlarmData.ToString() + " ";
                            }
                        }
                        // _RecordStr is replaced only after the whole line has been built.
                        _RecordStr = str;
                        return MODBUSRESULT.OK;
                    }
                    catch
                    {
                        // Any parse or conversion exception above becomes DataFormatError.
                        return MODBUSRESULT.DataFormatError;
                    }

                }
                // Transport failures from ReadMultiRegister are returned unchanged.
                return result;
            }
            /// <summary>
            /// Same register layout, decoding and failure handling as Read, with English labels;
            /// type 5 gets its own label here, and the power states read as Goes OFF / Goes ON.
            /// </summary>
            public MODBUSRESULT Read_EN()
            {
                string MBDataString = "";

                MODBUSRESULT result = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, History_SEND_OK_address, 0x64, out MBDataString);
                //readback data with good result
                if (result == MODBUSRESULT.OK)
                {
                    try
                    {
                        string str = "";
                        // The high byte of register 0 again selects alarm (1), operation (2) or
                        // history record.
                        _AlarmType = Convert.ToUInt16((Convert.ToUInt16(Modbus.GetRegValue(MBDataString, 0, 1), 16) & 0xff00) >> 8);
                        // Timestamp fields are clamped and applied exactly as in Read, relative to
                        // the current local time.
                        DateTime dateTime = DateTime.Now;
                        int t1 = 0;
                        t1 = Convert.ToUInt16(Modbus.GetRegValue(MBDataString, 1, 1), 16);
                        if (t1 > 2100 || t1 < 1900)
                            t1 = 1900;
                        dateTime = dateTime.AddYears(t1 - dateTime.Year);
                        t1 = Convert.ToUInt16(Modbus.GetRegValue(MBDataString, 2, 1), 16);
                        if (t1 > 12 || t1 == 0)
                            t1 = 1; ;
                        dateTime = dateTime.AddMonths(t1 - dateTime.Month);
                        t1 = Convert.ToUInt16(Modbus.GetRegValue(MBDataString, 3, 1), 16);
                        if (t1 > 31 || t1 == 0)
                            t1 = 1;
                        dateTime = dateTime.AddDays(t1 - dateTime.Day);
                        t1 = Convert.ToUInt16(Modbus.GetRegValue(MBDataString, 4, 1), 16);
                        dateTime = dateTime.AddHours(t1 - dateTime.Hour);
                        t1 = Convert.ToUInt16(Modbus.GetRegValue(MBDataString, 5, 1), 16);
                        dateTime = dateTime.AddMinutes(t1 - dateTime.Minute);
                        t1 = Convert.ToUInt16(Modbus.GetRegValue(MBDataString, 6, 1), 16);
                        dateTime = dateTime.AddSeconds(t1 - dateTime.Second);
                        _AlarmTime = dateTime;
                        str = _AlarmTime.ToString() + ",";
                        if (_AlarmType == 1)
                            str += " Alarm record:,";
                        else if (_AlarmType == 2)
                            str += " Operation record:,";
                        else
                            str += " Historical records:,";
                        // Payload registers 7..97 go into _Avalue[0..90].
                        for (int i = 0; i < 91; i++)
                            _Avalue[i] = Convert.ToUInt16(Modbus.GetRegValue(MBDataString, 7 + i, 1), 16);
                        if (_AlarmType == 1 || _AlarmType == 2)
                        {
                            switch (_Avalue[0])
                            {
                                case 0:
                                    {
                                        str += " DI";
                                        break;
                                    }
                                case 1:
                                    {
                                        str += " AI";
                                        break;
                                    }
                                case 2:
                                    {
                                        str += " DO";
                                        break;
                                    }
                                case 3:
                                    {
                                        str += " Temperature";
                                        break;
                                    }
                                case 4:
                                    {
                                        str += " Humidity";
                                        break;
                                    }
                                // Unlike Read, type 5 appends a label; the value text after it
                                // still comes from the power branch below.
                                case 5:
                                    {
                                        str += " Power Supply";
                                        break;
                                    }
                                case 6:
                                    {
                                        str += " GPRS";
                                        break;
                                    }
                                case 7:
                                    {
                                        str += " Arm and Disarm";
                                        break;
                                    }
                                case 8:
                                    {
                                        str += " Slave";
                                        break;
                                    }
                                // Types above 8 share the slave label but use the generic value
                                // branch.
                                default:
                                    {
                                        str += " Slave";
                                        break;
                                    }
                            }
                            // Slave layout as in Read: byte-per-word register and mapping address,
                            // state in _Avalue[6], text value in _Avalue[7..26].
                            if ((_Avalue[0] == 8))
                            {
                                str = str + ":" + Convert.ToString(Convert.ToDecimal(_Avalue[3])) + ", ";
                                str = str + "register:" + Convert.ToString((_Avalue[4] << 8) + _Avalue[5]) + ", ";
                                int s = (_Avalue[1] << 8) + _Avalue[2];
                                str = str + "mapping address:" + Convert.ToString(s) + ", ";
                                if (s >= 20000)
                                {
                                    if (_Avalue[6] == 1)
                                    {
                                        str = str + "High Alarm";
                                    }
                                    else if (_Avalue[6] == 2)
                                    {
                                        str = str + "Low Alarm";
                                    }
                                    else
                                    {
                                        str = str + "Recover";
                                    }
                                }
                                else
                                {
                                    if (_Avalue[6] == 1)
                                    {
                                        str = str + "Bool Alarm";
                                    }
                                    else
                                    {
                                        str = str + "Bool Recover";
                                    }
                                }
                                str = str + " value:";
                                for (int i = 0; i < 20; i++)
                                {
                                    if (_Avalue[7 + i] == 0) break;
                                    str += Convert.ToChar(_Avalue[7 + i]);
                                }
                            }
                            else
                            {
                                if (_Avalue[0] == 1 || _Avalue[0] == 2)
                                {
                                    str = str + Convert.ToString(Convert.ToDecimal(_Avalue[1])) + ": ";
                                }
                                else if (_Avalue[0] == 0)
                                {
                                    str = str + Convert.ToString(Convert.ToDecimal(_Avalue[1])) + ": ";
                                }
                                else if (_Avalue[0] == 5)
                                {
                                    str = str;
                                }
                                else
                                {
                                    str += ": ";
                                }
                                // Signed 32-bit value scaled by 1/100 for types 1, 3 and 4,
                                // negated with ~(x - 1) when bit 15 of _Avalue[2] is set.
                                if (_Avalue[0] == 1 || _Avalue[0] == 3 || _Avalue[0] == 4)
                                {
                                    if ((_Avalue[2] & 0x8000) == 0x8000)
                                    {
                                        uint AlarmData = Convert.ToUInt32(((Convert.ToUInt32(_Avalue[2]) << 16) + Convert.ToUInt32(_Avalue[3])));
                                        //分兩行防止overflow溢出
                                        Decimal AlarmData2 = ((~(AlarmData - 1)));
                                        decimal AlarmData3 = AlarmData2 / 100;
                                        str = str + "Alarm Value=-" + AlarmData3.ToString();
                                    }
                                    else
                                    {
                                        decimal AlarmData = Convert.ToDecimal(Convert.ToUInt32((_Avalue[2] << 16) + _Avalue[3])) / 100;
                                        str = str + "Alarm Value=" + AlarmData.ToString();
                                    }
                                }
                                else if (_Avalue[0] == 5)
                                {
                                    // Power thresholds: 3 or less is off, 6 or more is on, and
                                    // anything between appends nothing.
                                    decimal AlarmData = Convert.ToDecimal(Convert.ToUInt32((_Avalue[2] << 16) + _Avalue[3])) / 100;
                                    if (AlarmData <= 3)
                                    {
                                        str += " Goes OFF！";
                                    }
                                    if (AlarmData >= 6)
                                    {
                                        str += " Goes ON！";
                                    }
                                }
                                else
                                {
                                    decimal AlarmData = Convert.ToDecimal(Convert.ToUInt32((_Avalue[2] << 16) + _Avalue[3]));
                                    str = str + "Alarm Value=" + AlarmData.ToString();
                                }
                            }
                        }
                        else
                        {
                            // History snapshot laid out as in Read: DO states, DI states or
                            // counters, AI values, temperature and humidity.
                            for (int i = 0; i < 4; i++)
                            {
                                str += " DO" + i.ToString() + ":" + Convert.ToString(Convert.ToDecimal(_Avalue[i]));
                            }
                            if (_Avalue[5] <= 1 && _Avalue[4] == 0)
                            {
                                str = str + " DI0:" + Convert.ToString(Convert.ToDecimal(_Avalue[5]));
                            }
                            else
                            {
                                decimal AlarmData = Convert.ToDecimal(Convert.ToUInt32((_Avalue[4] << 16) + _Avalue[5]));
                                foreach (var a in _Avalue)
                                    System.Diagnostics.Trace.WriteLine(a);
                                str = str + "  Count Value0=" + AlarmData.ToString();
                            }
                            for (int i = 0; i < 3; i++)
                            {
                                if (_Avalue[6 + i] == 65535)
                                {
                                    decimal AlarmData = Convert.ToDecimal(Convert.ToUInt32((_Avalue[27 + 2 * i] << 16) + _Avalue[28 + 2 * i]));
                                    str += " Count Value" + (i + 1).ToString() + "=" + AlarmData.ToString();
                                }
                                else
                                {
                                    str += " DI" + (i + 1).ToString() + ":" + Convert.ToString(Convert.ToDecimal(_Avalue[6 + i]));
                                }
                            }
                            for (int i = 0; i < 4; i++)
                            {
                                decimal AlarmData;
                                if ((_Avalue[i * 2 + 13] & 0x8000) == 0x8000)
                                {
                                    uint AlarmData2 = Convert.ToUInt32(((Convert.ToUInt32(_Avalue[i * 2 + 13]) << 16) + Convert.ToUInt32(_Avalue[i * 2 + 14])));
                                    //分兩行防止overflow溢出
                                    decimal AlarmData3 = ((~(AlarmData2 - 1)));
                                    AlarmData = AlarmData3 / 100;
                                    str = str + " AI" + i.ToString() + ":-" + AlarmData.ToString();
                                }
                                else
                                {
                                    AlarmData = Convert.ToDecimal(Convert.ToUInt32((_Avalue[i * 2 + 13] << 16) + _Avalue[i * 2 + 14])) / 100;
                                    str = str + " AI" + i.ToString() + ":" + AlarmData.ToString();
                                }
                            }
                            if ((_Avalue[25] & 0x8000) == 0x8000)
                            {
                                uint AlarmData2 = Convert.ToUInt32((Convert.ToUInt32(0xffff) << 16) + Convert.ToUInt32(_Avalue[25]));
                                //分兩行防止overflow溢出
                                decimal AlarmData3 = ((~(AlarmData2 - 1)));
                                decimal AlarmData = AlarmData3 / 100;
                                str = str + " Temperature:-" + AlarmData.ToString();
                            }
                            else
                            {
                                decimal AlarmData = Convert.ToDecimal(Convert.ToUInt32(_Avalue[25])) / 100;
                                str = str + " Temperature:" + AlarmData.ToString();
                            }
                            if ((_Avalue[26] & 0x8000) == 0x8000)
                            {
                                uint AlarmData2 = Convert.ToUInt32((Convert.ToUInt32(0xffff) << 16) + Convert.ToUInt32(_Avalue[26]));
                                //分兩行防止overflow溢出
                                decimal AlarmData3 = ((~(AlarmData2 - 1)));
                                decimal AlarmData = AlarmData3 / 100;
                                str = str + " Humidity:-" + AlarmData.ToString() + " ";
                            }
                            else
                            {
                                decimal AlarmData = Convert.ToDecimal(Convert.ToUInt32(_Avalue[26])) / 100;
                                str = str + " Humidity:" + AlarmData.ToString() + " ";
                            }
                        }
                        // Only a fully built line replaces _RecordStr.
                        _RecordStr = str;
                        return MODBUSRESULT.OK;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }

                }
                return result;
            }
        }
        public enum VALVESTATE { ON, OFF };

        /// <summary>
        /// Holds the operating records read from one station and the clear flag written back to it.
        /// </summary>
        public class RegOperatingRecords
        {
            private const int History_Clear = 0x364;				//历史记录清除，1-清除；2-不清除

            ushort _clear;
            ushort _RecordNum;
            OperatingRecord[] _Record;
            Modbus objMB;
            byte Addr;
            public ushort clear
            {
                get { return _clear; }
                set { _clear = value; }
            }
            /// <summary>
            /// Setting RecordNum changes only the count, not the Record array; Read overwrites
            /// both.
            /// </summary>
            public ushort RecordNum
            {
                get { return _RecordNum; }
                set { _RecordNum = value; }
            }
            public OperatingRecord[] Record
            {
                get { return _Record; }
            }
            /// <summary>
            /// Starts with an empty array, so Record is not null before the first Read.
            /// </summary>
            public RegOperatingRecords(byte _Addr, Modbus mb)
            {
                objMB = mb;
                Addr = _Addr;
                _clear = 0;
                _RecordNum = 0;
                _Record = new OperatingRecord[_RecordNum];
            }
            /// <summary>
            /// Reads 0x5B (91) input registers with function 4 from 0x400: register 0 is the record
            /// count, followed by 9-register records, so the block holds at most 10 full records.
            /// </summary>
            public MODBUSRESULT Read()
            {
                string MBDataString = "";

                MODBUSRESULT result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x4, 0x400, 0x5B, out MBDataString);
                //readback data with good result
                if (result == MODBUSRESULT.OK)
                {
                    try
                    {
                        // The count is register 0 read as hex: 0x000A gives 10, and 0 leaves
                        // Record empty.
                        _RecordNum = Convert.ToUInt16(Modbus.GetRegValue(MBDataString, 0, 1), 16);
                        // The array is replaced before parsing, so if a record throws, RecordNum
                        // and Record already reflect the new count and later entries stay null.
                        _Record = new OperatingRecord[_RecordNum];
                        for (int i = 0; i < _RecordNum; i++)
                        {
                            _Record[i] = new OperatingRecord();
                            // Record i starts at register 9i + 1: ID, then 2 registers of set
                            // value, 3 of time and 3 of total.
                            _Record[i].ID = Convert.ToUInt16(Modbus.GetRegValue(MBDataString, i * 9 + 1, 1), 16);
                            // The text of these two registers is parsed as decimal digits and
                            // divided by 100, so 00012345 gives 123.45; a hex letter A to F throws
                            // and ends in DataFormatError.
                            _Record[i].OperatingToSet = decimal.Parse(Modbus.GetRegValue(MBDataString, i * 9 + 2, 2)) / 100;
                            string timetemp = Modbus.GetRegValue(MBDataString, i * 9 + 4, 3);
                            // Twelve characters are read as yyMMddHHmmss with the century fixed at
                            // 20; invalid values make DateTime.Parse throw.
                            _Record[i].OperatingTime = DateTime.Parse("20" + timetemp.Substring(0, 2) + "-" + timetemp.Substring(2, 2) + "-" + timetemp.Substring(4, 2) + " " + timetemp.Substring(6, 2) + ":" + timetemp.Substring(8, 2) + ":" + timetemp.Substring(10, 2));
                            // The total is read as decimal digits the same way, without scaling.
                            _Record[i].OperatingTotal = decimal.Parse(Modbus.GetRegValue(MBDataString, i * 9 + 7, 3));
                        }
                        return MODBUSRESULT.OK;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                return result;
            }

            /// <summary>
            /// Writes _clear as one register at History_Clear with function 0x10; set clear first,
            /// e.g. clear = 1 sends "0001".
            /// </summary>
            public MODBUSRESULT WriteInquiry()
            {
                string value = "";
                value = _clear.ToString("X4");
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, History_Clear, value);
            }
        }
    }
}
