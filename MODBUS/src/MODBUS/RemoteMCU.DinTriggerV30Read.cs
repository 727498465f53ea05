/*
 * Refreshes the cached input-trigger settings and readings of one remote device by running a fixed
 * chain of Modbus requests through objMB and parsing each hex response into the private fields of
 * RegDIN_TRIGGER_V30. Plain values come from direct register reads: status, alarm times, counters,
 * debounce, send times and current input values. Text fields (intervals, totals, recovery, alarm
 * and change messages) go through an indirect window: a request built by Modbus.LoadCustom is
 * written to register 0x1200, the code waits 30 ms, and the reply is read back from 0x1204. Every
 * request uses the device address Addr and the shared ResultString, and the chain stops at the
 * first non-OK transport result, which is returned unchanged. Any exception while parsing a
 * response becomes DataFormatError, and fields written before a stop keep their new values, so a
 * failed call can leave the cache partly refreshed.
 */
using System;
using System.Text;

namespace MODBUS
{
    public partial class RemoteMCU
    {
        public partial class RegDIN_TRIGGER_V30
        {
            #region Read device all value
            /// <summary>
            /// 讀取主機屬性格式2 暫存器
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT Read()
            {
                //Status & counter
                string ResultString = "";
                // Function code 3 is the Modbus read of holding registers; 64 registers are
                // requested at once starting at DIN1_Status_address. The slave address is sent as
                // two uppercase hex digits, so Addr 1 becomes "01" and Addr 26 becomes "1A".
                MODBUSRESULT Result = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, RegDIN_TRIGGER_V30.DIN1_Status_address, 64, out ResultString);
                // Only an OK result is parsed; any other result skips every later request in the
                // method and is handed back to the caller as it is through the else branch.
                if (Result == MODBUSRESULT.OK)
                {
                    // The bare catch turns any exception in this block into DataFormatError,
                    // including a FormatException or OverflowException thrown by Convert on bad
                    // hex text.
                    try
                    {
                        // The response is laid out in groups of four, one entry per input:
                        // register i holds input i's status, i + 4 its confirm alarm time and i +
                        // 8 its two-intervals alarm time. For i = 2 that means registers 2, 6 and
                        // 10. Registers 12 to 15 are not read by this loop.
                        for (int i = 0; i < 4; i++)
                        {
                            // Each register comes back as hex text and is parsed base 16, so
                            // "00FF" gives 255; text that is not hex, or a value above FFFF,
                            // throws and lands in the catch below.
                            _DIN_Status[i] = Convert.ToUInt16(Modbus.GetRegValue(ResultString, i, 1), 16);
                            // The offset of 4 skips the four status registers, so the confirm
                            // alarm times always sit in registers 4 to 7.
                            _DIN_Confirm_Alarm_Time[i] = Convert.ToUInt16(Modbus.GetRegValue(ResultString, i + 4, 1), 16);
                            // The offset of 8 skips status and confirm times, so these values sit
                            // in registers 8 to 11.
                            _DIN_Two_intervals_Alarm_Time[i] = Convert.ToUInt16(Modbus.GetRegValue(ResultString, i + 8, 1), 16);
                        }
                        // Eight counter values follow at registers 16 to 23 of the same response;
                        // registers 24 to 63 of the 64 read are left unparsed here.
                        for (int i = 0; i < 8; i++)
                            _DIN_Counter1[i] = Convert.ToUInt16(Modbus.GetRegValue(ResultString, i + 16, 1), 16);
                    }
                    catch
                    {
                        // Array elements stored before the exception keep their new values; the
                        // method stops here without sending any further request.
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return Result;

                // Two-byte scratch buffer reused by every counter below; both bytes are
                // overwritten before each value is built, so nothing carries over from one pair to
                // the next.
                byte[] tmp = new byte[2];

                //Counter 2 3 4
                ResultString = "";
                // Eighteen registers give 36 bytes, exactly the byte indices 0 to 35 used below.
                // Bytes 0 to 11 fill six Counter2 values, bytes 12 to 23 six Counter3 values and
                // bytes 24 to 35 six Counter4 values.
                Result = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, DIN2_Counter_Starting_valueH_address, 18, out ResultString);
                if (Result == MODBUSRESULT.OK)
                {
                    // Writes the raw hex response to the trace listeners before parsing, so the
                    // received text can be inspected when the byte decoding below fails.
                    System.Diagnostics.Trace.WriteLine(ResultString);
                    // As in the first block, any exception while decoding the 36 bytes is reported
                    // as DataFormatError, and counters assigned before it keep their new values.
                    try
                    {
                        // Bytes are taken one at a time by byte index and combined big-endian,
                        // with the even byte as the high half. For example bytes 0x12 and 0x34
                        // give (0x12 << 8) + 0x34 = 0x1234 = 4660.
                        tmp[0] = Convert.ToByte(Modbus.GetByteValue(ResultString, 0, 1), 16);
                        tmp[1] = Convert.ToByte(Modbus.GetByteValue(ResultString, 1, 1), 16);
                        // Two bytes combined this way never exceed 0xFFFF, so the cast to ushort
                        // cannot truncate.
                        _DIN_Counter2[0] = (ushort)((tmp[0] << 8) + tmp[1]);
                        tmp[0] = Convert.ToByte(Modbus.GetByteValue(ResultString, 2, 1), 16);
                        tmp[1] = Convert.ToByte(Modbus.GetByteValue(ResultString, 3, 1), 16);
                        _DIN_Counter2[1] = (ushort)((tmp[0] << 8) + tmp[1]);
                        tmp[0] = Convert.ToByte(Modbus.GetByteValue(ResultString, 4, 1), 16);
                        tmp[1] = Convert.ToByte(Modbus.GetByteValue(ResultString, 5, 1), 16);
                        _DIN_Counter2[2] = (ushort)((tmp[0] << 8) + tmp[1]);
                        tmp[0] = Convert.ToByte(Modbus.GetByteValue(ResultString, 6, 1), 16);
                        tmp[1] = Convert.ToByte(Modbus.GetByteValue(ResultString, 7, 1), 16);
                        _DIN_Counter2[3] = (ushort)((tmp[0] << 8) + tmp[1]);

                        // Bytes 8 to 11 complete Counter2 with its fifth and sixth values.
                        tmp[0] = Convert.ToByte(Modbus.GetByteValue(ResultString, 8, 1), 16);
                        tmp[1] = Convert.ToByte(Modbus.GetByteValue(ResultString, 9, 1), 16);
                        _DIN_Counter2[4] = (ushort)((tmp[0] << 8) + tmp[1]);
                        tmp[0] = Convert.ToByte(Modbus.GetByteValue(ResultString, 10, 1), 16);
                        tmp[1] = Convert.ToByte(Modbus.GetByteValue(ResultString, 11, 1), 16);
                        _DIN_Counter2[5] = (ushort)((tmp[0] << 8) + tmp[1]);

                        // Counter3 starts at byte 12, which is register 6 of the 18 read; index n
                        // of Counter3 uses bytes 12 + 2n and 13 + 2n.
                        tmp[0] = Convert.ToByte(Modbus.GetByteValue(ResultString, 12, 1), 16);
                        tmp[1] = Convert.ToByte(Modbus.GetByteValue(ResultString, 13, 1), 16);
                        _DIN_Counter3[0] = (ushort)((tmp[0] << 8) + tmp[1]);
                        tmp[0] = Convert.ToByte(Modbus.GetByteValue(ResultString, 14, 1), 16);
                        tmp[1] = Convert.ToByte(Modbus.GetByteValue(ResultString, 15, 1), 16);
                        _DIN_Counter3[1] = (ushort)((tmp[0] << 8) + tmp[1]);
                        tmp[0] = Convert.ToByte(Modbus.GetByteValue(ResultString, 16, 1), 16);
                        tmp[1] = Convert.ToByte(Modbus.GetByteValue(ResultString, 17, 1), 16);
                        _DIN_Counter3[2] = (ushort)((tmp[0] << 8) + tmp[1]);
                        tmp[0] = Convert.ToByte(Modbus.GetByteValue(ResultString, 18, 1), 16);
                        tmp[1] = Convert.ToByte(Modbus.GetByteValue(ResultString, 19, 1), 16);
                        _DIN_Counter3[3] = (ushort)((tmp[0] << 8) + tmp[1]);
                        tmp[0] = Convert.ToByte(Modbus.GetByteValue(ResultString, 20, 1), 16);
                        tmp[1] = Convert.ToByte(Modbus.GetByteValue(ResultString, 21, 1), 16);
                        _DIN_Counter3[4] = (ushort)((tmp[0] << 8) + tmp[1]);
                        tmp[0] = Convert.ToByte(Modbus.GetByteValue(ResultString, 22, 1), 16);
                        tmp[1] = Convert.ToByte(Modbus.GetByteValue(ResultString, 23, 1), 16);
                        _DIN_Counter3[5] = (ushort)((tmp[0] << 8) + tmp[1]);

                        // Counter4 starts at byte 24, which is register 12; its last value uses
                        // bytes 34 and 35, the final two of the response.
                        tmp[0] = Convert.ToByte(Modbus.GetByteValue(ResultString, 24, 1), 16);
                        tmp[1] = Convert.ToByte(Modbus.GetByteValue(ResultString, 25, 1), 16);
                        _DIN_Counter4[0] = (ushort)((tmp[0] << 8) + tmp[1]);
                        tmp[0] = Convert.ToByte(Modbus.GetByteValue(ResultString, 26, 1), 16);
                        tmp[1] = Convert.ToByte(Modbus.GetByteValue(ResultString, 27, 1), 16);
                        _DIN_Counter4[1] = (ushort)((tmp[0] << 8) + tmp[1]);
                        tmp[0] = Convert.ToByte(Modbus.GetByteValue(ResultString, 28, 1), 16);
                        tmp[1] = Convert.ToByte(Modbus.GetByteValue(ResultString, 29, 1), 16);
                        _DIN_Counter4[2] = (ushort)((tmp[0] << 8) + tmp[1]);
                        tmp[0] = Convert.ToByte(Modbus.GetByteValue(ResultString, 30, 1), 16);
                        tmp[1] = Convert.ToByte(Modbus.GetByteValue(ResultString, 31, 1), 16);
                        _DIN_Counter4[3] = (ushort)((tmp[0] << 8) + tmp[1]);
                        tmp[0] = Convert.ToByte(Modbus.GetByteValue(ResultString, 32, 1), 16);
                        tmp[1] = Convert.ToByte(Modbus.GetByteValue(ResultString, 33, 1), 16);
                        _DIN_Counter4[4] = (ushort)((tmp[0] << 8) + tmp[1]);
                        tmp[0] = Convert.ToByte(Modbus.GetByteValue(ResultString, 34, 1), 16);
                        tmp[1] = Convert.ToByte(Modbus.GetByteValue(ResultString, 35, 1), 16);
                        _DIN_Counter4[5] = (ushort)((tmp[0] << 8) + tmp[1]);
                    }
                    catch
                    {
                        // The counter arrays may be partly updated when this is reached, because
                        // each element is assigned as soon as its byte pair is decoded.
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return Result;

                //Interval
                string strSPIWrite;
                byte[] baTemp;
                strSPIWrite = "";
                baTemp = new byte[2];

                // First of eight indirect reads, each built from 0x8300, a fixed offset and
                // MaxAlmInfo. The resulting string is sent with function code 0x10, the Modbus
                // write of multiple registers, to register 0x1200.
                strSPIWrite = Modbus.LoadCustom(0x8300, 0x3B800, MaxAlmInfo);
                // A failed request ends the call with its result, as a failed read does.
                Result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, strSPIWrite);
                if (Result != MODBUSRESULT.OK)
                    return Result;
                // The reply window at 0x1204 is read only after a fixed 30 ms pause following the
                // write, and every indirect read in this method keeps the same order: write,
                // pause, read.
                System.Threading.Thread.Sleep(30);
                // ResultString is overwritten by each of these reads, so each response is fully
                // parsed into its fields before the next request is written.
                Result = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, 0x1204, 64, out ResultString);
                if (Result == MODBUSRESULT.OK)
                {
                    try
                    {
                        string strTemp = "";
                        string strTemp_ushort = "";
                        byte[] baByte = new byte[2];
                        string strByte;
                        baByte[0] = 0;
                        baByte[1] = 0;
                        // Up to 64 registers are scanned, one UTF-16 code unit each, so at most 64
                        // characters are collected per field.
                        for (int i = 0; i < 64; i++)
                        {
                            // Takes two bytes starting at byte 2 * i, which is the whole register
                            // i, as four hex characters such as "4100".
                            strByte = Modbus.GetByteValue(ResultString, 2 * i, 2);
                            // A register reading "0000" or "FFFF" ends the text. If the very first
                            // register is one of them, both the text and its hex copy end up as
                            // empty strings.
                            if (strByte == "0000" || strByte == "FFFF")
                                break;
                            else
                            {
                                // The first byte of the register goes to baByte[0] and the second
                                // to baByte[1]; Substring throws if the register text is shorter
                                // than four characters, which the catch reports as a format error.
                                baByte[0] = Convert.ToByte(strByte.Substring(0, 2), 16);
                                baByte[1] = Convert.ToByte(strByte.Substring(2, 2), 16);
                                // Encoding.Unicode is UTF-16 little-endian, so baByte[0] is the
                                // low byte of the character: "4100" decodes to 'A' (U+0041), while
                                // "0041" would decode to U+4100.
                                strTemp += System.Text.Encoding.Unicode.GetString(baByte);
                                // The raw four-digit hex of every accepted register is kept
                                // alongside the text, so registers "4100" then "4200" give "AB"
                                // and "41004200".
                                strTemp_ushort += strByte;
                            }
                        }
                        // Both fields are assigned only after the whole scan succeeds, so a parse
                        // error keeps the previous text and hex values for this input.
                        _DinInterval1 = strTemp;
                        _DinInterval_ushort[0] = strTemp_ushort;
                    }
                    catch
                    {
                        // Earlier counters and text fields are already refreshed; this one and
                        // everything after it stay unchanged.
                        return MODBUSRESULT.DataFormatError;
                    }
                } 
                else
                    return Result;

                // Same write, pause and scan as above with the next fixed offset; the result fills
                // the first total text and slot 0 of _DinTotal_ushort.
                strSPIWrite = Modbus.LoadCustom(0x8300, 0x3B840, MaxAlmInfo);
                Result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, strSPIWrite);
                if (Result != MODBUSRESULT.OK)
                    return Result;
                System.Threading.Thread.Sleep(30);
                Result = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, 0x1204, 64, out ResultString); //64是每次RS485讀取暫存器的最大範圍
                if (Result == MODBUSRESULT.OK)
                {
                    try
                    {
                        string strTemp = "";
                        string strTemp_ushort = "";
                        byte[] baByte = new byte[2];
                        string strByte;
                        baByte[0] = 0;
                        baByte[1] = 0;
                        for (int i = 0; i < 64; i++)
                        {
                            strByte = Modbus.GetByteValue(ResultString, 2 * i, 2);
                            if (strByte == "0000" || strByte == "FFFF")
                                break;
                            else
                            {
                                baByte[0] = Convert.ToByte(strByte.Substring(0, 2), 16);
                                baByte[1] = Convert.ToByte(strByte.Substring(2, 2), 16);
                                strTemp += System.Text.Encoding.Unicode.GetString(baByte);
                                strTemp_ushort += strByte;
                            }
                        }
                        _DinTotal1 = strTemp;
                        _DinTotal_ushort[0] = strTemp_ushort;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return Result;



                // Second input's interval text, stored in _DinInterval2 and slot 1 of
                // _DinInterval_ushort.
                strSPIWrite = Modbus.LoadCustom(0x8300, 0x3B900, MaxAlmInfo);
                Result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, strSPIWrite);
                if (Result != MODBUSRESULT.OK)
                    return Result;
                System.Threading.Thread.Sleep(30);
                Result = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, 0x1204, 64, out ResultString);
                if (Result == MODBUSRESULT.OK)
                {
                    try
                    {
                        string strTemp = "";
                        string strTemp_ushort = "";
                        byte[] baByte = new byte[2];
                        string strByte;
                        baByte[0] = 0;
                        baByte[1] = 0;
                        for (int i = 0; i < 64; i++)
                        {
                            strByte = Modbus.GetByteValue(ResultString, 2 * i, 2);
                            if (strByte == "0000" || strByte == "FFFF")
                                break;
                            else
                            {
                                baByte[0] = Convert.ToByte(strByte.Substring(0, 2), 16);
                                baByte[1] = Convert.ToByte(strByte.Substring(2, 2), 16);
                                strTemp += System.Text.Encoding.Unicode.GetString(baByte);
                                strTemp_ushort += strByte;
                            }
                        }
                        _DinInterval2 = strTemp;
                        _DinInterval_ushort[1] = strTemp_ushort;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return Result;


                // Second input's total text, stored in _DinTotal2 and slot 1 of _DinTotal_ushort.
                strSPIWrite = Modbus.LoadCustom(0x8300, 0x3B980, MaxAlmInfo);
                Result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, strSPIWrite);
                if (Result != MODBUSRESULT.OK)
                    return Result;
                System.Threading.Thread.Sleep(30);
                Result = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, 0x1204, 64, out ResultString);
                if (Result == MODBUSRESULT.OK)
                {
                    try
                    {
                        string strTemp = "";
                        string strTemp_ushort = "";
                        byte[] baByte = new byte[2];
                        string strByte;
                        baByte[0] = 0;
                        baByte[1] = 0;
                        for (int i = 0; i < 64; i++)
                        {
                            strByte = Modbus.GetByteValue(ResultString, 2 * i, 2);
                            if (strByte == "0000" || strByte == "FFFF")
                                break;
                            else
                            {
                                baByte[0] = Convert.ToByte(strByte.Substring(0, 2), 16);
                                baByte[1] = Convert.ToByte(strByte.Substring(2, 2), 16);
                                strTemp += System.Text.Encoding.Unicode.GetString(baByte);
                                strTemp_ushort += strByte;
                            }
                        }
                        _DinTotal2 = strTemp;
                        _DinTotal_ushort[1] = strTemp_ushort;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return Result;



                // Third input's interval text, stored in slot 2 of the interval hex array.
                strSPIWrite = Modbus.LoadCustom(0x8300, 0x3BA00, MaxAlmInfo);
                Result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, strSPIWrite);
                if (Result != MODBUSRESULT.OK)
                    return Result;
                System.Threading.Thread.Sleep(30);
                Result = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, 0x1204, 64, out ResultString);
                if (Result == MODBUSRESULT.OK)
                {
                    try
                    {
                        string strTemp = "";
                        string strTemp_ushort = "";
                        byte[] baByte = new byte[2];
                        string strByte;
                        baByte[0] = 0;
                        baByte[1] = 0;
                        for (int i = 0; i < 64; i++)
                        {
                            strByte = Modbus.GetByteValue(ResultString, 2 * i, 2);
                            if (strByte == "0000" || strByte == "FFFF")
                                break;
                            else
                            {
                                baByte[0] = Convert.ToByte(strByte.Substring(0, 2), 16);
                                baByte[1] = Convert.ToByte(strByte.Substring(2, 2), 16);
                                strTemp += System.Text.Encoding.Unicode.GetString(baByte);
                                strTemp_ushort += strByte;
                            }
                        }
                        _DinInterval3 = strTemp;
                        _DinInterval_ushort[2] = strTemp_ushort;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return Result;


                // Third input's total text, stored in slot 2 of the total hex array.
                strSPIWrite = Modbus.LoadCustom(0x8300, 0x3BA80, MaxAlmInfo);
                Result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, strSPIWrite);
                if (Result != MODBUSRESULT.OK)
                    return Result;
                System.Threading.Thread.Sleep(30);
                Result = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, 0x1204, 64, out ResultString);
                if (Result == MODBUSRESULT.OK)
                {
                    try
                    {
                        string strTemp = "";
                        string strTemp_ushort = "";
                        byte[] baByte = new byte[2];
                        string strByte;
                        baByte[0] = 0;
                        baByte[1] = 0;
                        for (int i = 0; i < 64; i++)
                        {
                            strByte = Modbus.GetByteValue(ResultString, 2 * i, 2);
                            if (strByte == "0000" || strByte == "FFFF")
                                break;
                            else
                            {
                                baByte[0] = Convert.ToByte(strByte.Substring(0, 2), 16);
                                baByte[1] = Convert.ToByte(strByte.Substring(2, 2), 16);
                                strTemp += System.Text.Encoding.Unicode.GetString(baByte);
                                strTemp_ushort += strByte;
                            }
                        }
                        _DinTotal3 = strTemp;
                        _DinTotal_ushort[2] = strTemp_ushort;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return Result;


                // Fourth input's interval text, stored in slot 3 of the interval hex array.
                strSPIWrite = Modbus.LoadCustom(0x8300, 0x3BB00, MaxAlmInfo);
                Result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, strSPIWrite);
                if (Result != MODBUSRESULT.OK)
                    return Result;
                System.Threading.Thread.Sleep(30);
                Result = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, 0x1204, 64, out ResultString);
                if (Result == MODBUSRESULT.OK)
                {
                    try
                    {
                        string strTemp = "";
                        string strTemp_ushort = "";
                        byte[] baByte = new byte[2];
                        string strByte;
                        baByte[0] = 0;
                        baByte[1] = 0;
                        for (int i = 0; i < 64; i++)
                        {
                            strByte = Modbus.GetByteValue(ResultString, 2 * i, 2);
                            if (strByte == "0000" || strByte == "FFFF")
                                break;
                            else
                            {
                                baByte[0] = Convert.ToByte(strByte.Substring(0, 2), 16);
                                baByte[1] = Convert.ToByte(strByte.Substring(2, 2), 16);
                                strTemp += System.Text.Encoding.Unicode.GetString(baByte);
                                strTemp_ushort += strByte;
                            }
                        }
                        _DinInterval4 = strTemp;
                        _DinInterval_ushort[3] = strTemp_ushort;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return Result;


                // Fourth input's total text, slot 3; after this read, slots 0 to 3 of both the
                // interval and the total arrays have been refreshed.
                strSPIWrite = Modbus.LoadCustom(0x8300, 0x3BB80, MaxAlmInfo);
                Result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, strSPIWrite);
                if (Result != MODBUSRESULT.OK)
                    return Result;
                System.Threading.Thread.Sleep(30);
                Result = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, 0x1204, 64, out ResultString);
                if (Result == MODBUSRESULT.OK)
                {
                    try
                    {
                        string strTemp = "";
                        string strTemp_ushort = "";
                        byte[] baByte = new byte[2];
                        string strByte;
                        baByte[0] = 0;
                        baByte[1] = 0;
                        for (int i = 0; i < 64; i++)
                        {
                            strByte = Modbus.GetByteValue(ResultString, 2 * i, 2);
                            if (strByte == "0000" || strByte == "FFFF")
                                break;
                            else
                            {
                                baByte[0] = Convert.ToByte(strByte.Substring(0, 2), 16);
                                baByte[1] = Convert.ToByte(strByte.Substring(2, 2), 16);
                                strTemp += System.Text.Encoding.Unicode.GetString(baByte);
                                strTemp_ushort += strByte;
                            }
                        }
                        _DinTotal4 = strTemp;
                        _DinTotal_ushort[3] = strTemp_ushort;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return Result;

                //Debounce
                ResultString = "";
                // Debounce values are read one register each, and only for inputs 2, 3 and 4. Each
                // is a separate request that ends the method on failure.
                Result = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, RegDIN_TRIGGER_V30.DIN2_Debounce_address, 1, out ResultString);
                if (Result == MODBUSRESULT.OK)
                {
                    try
                    {
                        _DIN2_Debounce = Convert.ToUInt16(Modbus.GetRegValue(ResultString, 0, 1), 16);
                    }
                    catch
                    {
                        // A debounce register that is not valid hex stops the method before the
                        // next debounce read is sent.
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return Result;

                ResultString = "";
                // Same single-register pattern; a failure here leaves _DIN2_Debounce already
                // updated while the later values are not.
                Result = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, RegDIN_TRIGGER_V30.DIN3_Debounce_address, 1, out ResultString);
                if (Result == MODBUSRESULT.OK)
                {
                    try
                    {
                        _DIN3_Debounce = Convert.ToUInt16(Modbus.GetRegValue(ResultString, 0, 1), 16);
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return Result;

                ResultString = "";
                // Last debounce read; once it succeeds, the method moves on to the alarm texts.
                Result = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, RegDIN_TRIGGER_V30.DIN4_Debounce_address, 1, out ResultString);
                if (Result == MODBUSRESULT.OK)
                {
                    try
                    {
                        _DIN4_Debounce = Convert.ToUInt16(Modbus.GetRegValue(ResultString, 0, 1), 16);
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return Result;

                //Alarm
                for (int count = 0; count < 4; count++)
                {
                    ResultString = "";
                    // Each input owns three consecutive MaxAlmInfo-sized slots after
                    // DinAlmContent_address: slot count * 3 holds the recovery text, count * 3 + 1
                    // the alarm text and count * 3 + 2 the change text. For count = 1 the offsets
                    // are 3, 4 and 5 times MaxAlmInfo, so the four inputs cover twelve slots in a
                    // row.
                    strSPIWrite = Modbus.LoadCustom(0x8300, (uint)(DinAlmContent_address + count * 3 * MaxAlmInfo), MaxAlmInfo);
                    Result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, strSPIWrite);
                    if (Result != MODBUSRESULT.OK)
                        return Result;
                    System.Threading.Thread.Sleep(30);
                    Result = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, 0x1204, 64, out ResultString);
                    if (Result == MODBUSRESULT.OK)
                    {
                        try
                        {
                            string strTemp = "";
                            string strTemp_ushort = "";
                            byte[] baByte = new byte[2];
                            string strByte;
                            baByte[0] = 0;
                            baByte[1] = 0;
                            for (int i = 0; i < 64; i++)
                            {
                                strByte = Modbus.GetByteValue(ResultString, 2 * i, 2);
                                if (strByte == "0000" || strByte == "FFFF")
                                    break;
                                else
                                {
                                    baByte[0] = Convert.ToByte(strByte.Substring(0, 2), 16);
                                    baByte[1] = Convert.ToByte(strByte.Substring(2, 2), 16);
                                    strTemp += System.Text.Encoding.Unicode.GetString(baByte);
                                    strTemp_ushort += strByte;
                                }
                            }
                            // Recovery text and its raw hex go to index count of the two recovery
                            // arrays, decoded by the same UTF-16 scan as the interval fields.
                            _DinRecovery[count] = strTemp;
                            _DinRecovery_ushort[count] = strTemp_ushort;
                        }
                        catch
                        {
                            return MODBUSRESULT.DataFormatError;
                        }
                    }
                    else
                        return Result;


                    ResultString = "";
                    // Second slot of this input's triple, which yields the alarm text.
                    strSPIWrite = Modbus.LoadCustom(0x8300, (uint)(DinAlmContent_address + (count * 3 + 1) * MaxAlmInfo), MaxAlmInfo);
                    Result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, strSPIWrite);
                    if (Result != MODBUSRESULT.OK)
                        return Result;
                    System.Threading.Thread.Sleep(30);
                    Result = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, 0x1204, 64, out ResultString);
                    if (Result == MODBUSRESULT.OK)
                    {
                        try
                        {
                            string strTemp = "";
                            string strTemp_ushort = "";
                            byte[] baByte = new byte[2];
                            string strByte;
                            baByte[0] = 0;
                            baByte[1] = 0;
                            for (int i = 0; i < 64; i++)
                            {
                                strByte = Modbus.GetByteValue(ResultString, 2 * i, 2);
                                if (strByte == "0000" || strByte == "FFFF")
                                    break;
                                else
                                {
                                    baByte[0] = Convert.ToByte(strByte.Substring(0, 2), 16);
                                    baByte[1] = Convert.ToByte(strByte.Substring(2, 2), 16);
                                    strTemp += System.Text.Encoding.Unicode.GetString(baByte);
                                    strTemp_ushort += strByte;
                                }
                            }
                            // Alarm text and its hex copy land at index count, in step with the
                            // recovery arrays filled just above.
                            _DinAlarm[count] = strTemp;
                            _DinAlarm_ushort[count] = strTemp_ushort;
                        }
                        catch
                        {
                            return MODBUSRESULT.DataFormatError;
                        }
                    }
                    else
                        return Result;


                    ResultString = "";
                    // Third slot of the triple, which yields the change text. Once count reaches
                    // 3, all twelve slots have been requested, each with its own write and 30 ms
                    // pause.
                    strSPIWrite = Modbus.LoadCustom(0x8300, (uint)(DinAlmContent_address + (count * 3 + 2) * MaxAlmInfo), MaxAlmInfo);
                    Result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, strSPIWrite);
                    if (Result != MODBUSRESULT.OK)
                        return Result;
                    System.Threading.Thread.Sleep(30);
                    Result = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, 0x1204, 64, out ResultString);
                    if (Result == MODBUSRESULT.OK)
                    {
                        try
                        {
                            string strTemp = "";
                            string strTemp_ushort = "";
                            byte[] baByte = new byte[2];
                            string strByte;
                            baByte[0] = 0;
                            baByte[1] = 0;
                            for (int i = 0; i < 64; i++)
                            {
                                strByte = Modbus.GetByteValue(ResultString, 2 * i, 2);
                                if (strByte == "0000" || strByte == "FFFF")
                                    break;
                                else
                                {
                                    baByte[0] = Convert.ToByte(strByte.Substring(0, 2), 16);
                                    baByte[1] = Convert.ToByte(strByte.Substring(2, 2), 16);
                                    strTemp += System.Text.Encoding.Unicode.GetString(baByte);
                                    strTemp_ushort += strByte;
                                }
                            }
                            // After the fourth pass, the recovery, alarm and change arrays each
                            // hold four entries, indices 0 to 3.
                            _DinChange[count] = strTemp;
                            _DinChange_ushort[count] = strTemp_ushort;
                        }
                        catch
                        {
                            return MODBUSRESULT.DataFormatError;
                        }
                    }
                    else
                        return Result;
                }
  

                //Time 
                ResultString = "";
                // The 16 registers form four groups of four, one group per input. Register i * 4
                // is the send interval time and i * 4 + 1 the number of sends, so input 3 (i = 3)
                // uses registers 12 and 13; registers i * 4 + 2 and i * 4 + 3 are not parsed.
                Result = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, RegDIN_TRIGGER_V30.TEL1_DIN_Interval_send_time_address, 0x0010, out ResultString);
                // The if body is the try statement itself, without braces, and the following else
                // still belongs to this if, so a failed read returns its result.
                if (Result == MODBUSRESULT.OK)
                    try
                    {
                        //Interval  send time
                        for (int i = 0; i < 4; i++)
                            _TransTime[i] = Convert.ToUInt16(Modbus.GetRegValue(ResultString, i * 4, 1), 16);
                        //How many times to send
                        for (int i = 0; i < 4; i++)
                            _Trans_Times[i] = Convert.ToUInt16(Modbus.GetRegValue(ResultString, i * 4 + 1, 1), 16);
                    }
                    catch
                    {
                        // Send times that were already parsed keep their new values even though
                        // the method reports DataFormatError.
                        return MODBUSRESULT.DataFormatError;
                    }
                else
                    return Result;

                //Current value
                ResultString = "";
                // Function code 4 is the Modbus read of input registers rather than holding
                // registers; four registers give one current value per input, with index i taken
                // from register i.
                Result = objMB.ReadMultiRegister(Addr.ToString("X2"), 4, RegDIN_TRIGGER_V30.DIN_current_value, 0x0004, out ResultString);
                if (Result == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            // Each current value is parsed from hex the same way as the status
                            // registers, for example "0001" gives 1.
                            _DIN_current[i] = Convert.ToUInt16(Modbus.GetRegValue(ResultString, i, 1), 16);
                        }
                        // This is the only place that returns OK, and it is reached only after
                        // every earlier request and parse succeeded: 47 requests and 20 pauses of
                        // 30 ms in all.
                        return MODBUSRESULT.OK;
                    }
                    catch
                    {
                        // A bad current value still reports DataFormatError, even though every
                        // other field was refreshed during this call.
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return Result;
            }
            #endregion
        }
    }
}
