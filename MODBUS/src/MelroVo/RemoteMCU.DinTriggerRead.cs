/*
 * Reads one remote unit's digital-input trigger settings and texts over Modbus into the fields of
 * RegDINTRIGGER, one request at a time through objMB, and reports the first failure as a
 * MODBUSRESULT. Read runs a fixed chain of plain register reads. It also uses an indirect scheme:
 * LoadCustom builds an 8-byte request, that request is written to register 0x1200, and the reply
 * text is read back from 0x1204. Export_Read repeats only the plain reads for status, names, live
 * values and send times, and never writes. Each step stops the method at its first error, so
 * fields filled by earlier steps keep their new values and later ones keep what they held before.
 */
using System;
using System.Text;
using System.Diagnostics;

namespace MelroVo
{
    public partial class RemoteMCU
    {
        public partial class RegDINTRIGGER
        {
            /// <summary>
            /// Returns OK only after every step succeeds: 41 register reads and 32 writes, in a
            /// fixed order. A transport error returns the code from objMB unchanged, and a reply
            /// that cannot be parsed as hex returns DataFormatError. Neither path undoes fields
            /// already filled. The 32 pauses of 30 ms mean a full run blocks the calling thread for
            /// at least 960 ms, plus the bus time.
            /// </summary>
            public MODBUSRESULT Read()
            {
                string strVal;
                MODBUSRESULT retVal;
                // Reads 32 consecutive registers from DIN1_Status_address in one request. The
                // slave address is Addr written as at least two uppercase hex digits, so 1 becomes
                // "01".
                retVal = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, DIN1_Status_address, 32, out strVal);
                if (retVal == MODBUSRESULT.OK)
                {
                    try
                    {
                        // The 32 registers form four blocks of eight, one entry per input: index i
                        // is status, i+8 confirm alarm time, i+16 two-interval alarm time and i+24
                        // the first counter. For input 3 that is registers 3, 11, 19 and 27.
                        for (int i = 0; i < 8; i++)
                        {
                            // Each value GetRegValue returns is parsed as hexadecimal. Non-hex
                            // text or anything above 0xFFFF throws, and the catch below turns it
                            // into DataFormatError. Inputs handled earlier in this loop stay
                            // updated.
                            _DIN_Status[i] = Convert.ToUInt16(Modbus.GetRegValue(strVal, i, 1), 16);
                            _DIN_Confirm_Alarm_Time[i] = Convert.ToUInt16(Modbus.GetRegValue(strVal, i + 8, 1), 16);
                            _DIN_Two_intervals_Alarm_Time[i] = Convert.ToUInt16(Modbus.GetRegValue(strVal, i + 16, 1), 16);
                            _DIN_Counter1[i] = Convert.ToUInt16(Modbus.GetRegValue(strVal, i + 24, 1), 16);
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    // The transport code from objMB is returned as is, before any counter or text
                    // request is sent.
                    return retVal;
                }

                //counter2 HL
                byte[] setHL = new byte[2];
                strVal = "";
                // Reads 18 registers, which come back as 36 bytes: six 16-bit values each for
                // _DIN_Counter2, _DIN_Counter3 and _DIN_Counter4, in that order. Bytes are fetched
                // one at a time with GetByteValue and paired by hand rather than through
                // GetRegValue.
                retVal = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, DIN2_Counter_Starting_valueH_address, 18, out strVal);
                if (retVal == MODBUSRESULT.OK)
                {
                    // The raw reply text goes to the trace listeners before parsing, whether or
                    // not parsing then succeeds.
                    Trace.WriteLine(strVal);

                    try
                    {
                        // The text GetByteValue gives for byte 0 is parsed as hex into a byte.
                        // Non-hex text or a value above 0xFF throws and ends in DataFormatError.
                        setHL[0] = Convert.ToByte(Modbus.GetByteValue(strVal, 0, 1), 16);
                        setHL[1] = Convert.ToByte(Modbus.GetByteValue(strVal, 1, 1), 16);
                        // Byte 2k is the high half and byte 2k+1 the low half of value k, so bytes
                        // 0x12 and 0x34 give (0x12 << 8) + 0x34 = 0x1234 = 4660. The shift works
                        // on the int the byte is promoted to, so no bits are lost before the cast
                        // back to ushort, and the sum never exceeds 0xFFFF.
                        _DIN_Counter2[0] = (ushort)((setHL[0] << 8) + setHL[1]);
                        setHL[0] = Convert.ToByte(Modbus.GetByteValue(strVal, 2, 1), 16);
                        setHL[1] = Convert.ToByte(Modbus.GetByteValue(strVal, 3, 1), 16);
                        _DIN_Counter2[1] = (ushort)((setHL[0] << 8) + setHL[1]);

                        setHL[0] = Convert.ToByte(Modbus.GetByteValue(strVal, 4, 1), 16);
                        setHL[1] = Convert.ToByte(Modbus.GetByteValue(strVal, 5, 1), 16);
                        _DIN_Counter2[2] = (ushort)((setHL[0] << 8) + setHL[1]);

                        setHL[0] = Convert.ToByte(Modbus.GetByteValue(strVal, 6, 1), 16);
                        setHL[1] = Convert.ToByte(Modbus.GetByteValue(strVal, 7, 1), 16);
                        _DIN_Counter2[3] = (ushort)((setHL[0] << 8) + setHL[1]);

                        setHL[0] = Convert.ToByte(Modbus.GetByteValue(strVal, 8, 1), 16);
                        setHL[1] = Convert.ToByte(Modbus.GetByteValue(strVal, 9, 1), 16);
                        _DIN_Counter2[4] = (ushort)((setHL[0] << 8) + setHL[1]);

                        setHL[0] = Convert.ToByte(Modbus.GetByteValue(strVal, 10, 1), 16);
                        setHL[1] = Convert.ToByte(Modbus.GetByteValue(strVal, 11, 1), 16);
                        _DIN_Counter2[5] = (ushort)((setHL[0] << 8) + setHL[1]);

                        setHL[0] = Convert.ToByte(Modbus.GetByteValue(strVal, 12, 1), 16);
                        setHL[1] = Convert.ToByte(Modbus.GetByteValue(strVal, 13, 1), 16);
                        // Bytes 12 to 23 hold the six values of _DIN_Counter3, so entry k uses
                        // bytes 12+2k and 13+2k; entry 0 uses bytes 12 and 13.
                        _DIN_Counter3[0] = (ushort)((setHL[0] << 8) + setHL[1]);

                        setHL[0] = Convert.ToByte(Modbus.GetByteValue(strVal, 14, 1), 16);
                        setHL[1] = Convert.ToByte(Modbus.GetByteValue(strVal, 15, 1), 16);
                        _DIN_Counter3[1] = (ushort)((setHL[0] << 8) + setHL[1]);

                        // From here the byte indexes are written in hex: 0x10 and 0x11 are bytes
                        // 16 and 17, giving _DIN_Counter3[2].
                        setHL[0] = Convert.ToByte(Modbus.GetByteValue(strVal, 0x10, 1), 16);
                        setHL[1] = Convert.ToByte(Modbus.GetByteValue(strVal, 0x11, 1), 16);
                        _DIN_Counter3[2] = (ushort)((setHL[0] << 8) + setHL[1]);

                        setHL[0] = Convert.ToByte(Modbus.GetByteValue(strVal, 0x12, 1), 16);
                        setHL[1] = Convert.ToByte(Modbus.GetByteValue(strVal, 0x13, 1), 16);
                        _DIN_Counter3[3] = (ushort)((setHL[0] << 8) + setHL[1]);

                        setHL[0] = Convert.ToByte(Modbus.GetByteValue(strVal, 0x14, 1), 16);
                        setHL[1] = Convert.ToByte(Modbus.GetByteValue(strVal, 0x15, 1), 16);
                        _DIN_Counter3[4] = (ushort)((setHL[0] << 8) + setHL[1]);

                        setHL[0] = Convert.ToByte(Modbus.GetByteValue(strVal, 0x16, 1), 16);
                        setHL[1] = Convert.ToByte(Modbus.GetByteValue(strVal, 0x17, 1), 16);
                        _DIN_Counter3[5] = (ushort)((setHL[0] << 8) + setHL[1]);

                        setHL[0] = Convert.ToByte(Modbus.GetByteValue(strVal, 0x18, 1), 16);
                        setHL[1] = Convert.ToByte(Modbus.GetByteValue(strVal, 0x19, 1), 16);
                        // Bytes 24 to 35 (0x18 to 0x23) hold _DIN_Counter4. The last pair, 0x22
                        // and 0x23, is bytes 34 and 35, the end of the 36-byte reply.
                        _DIN_Counter4[0] = (ushort)((setHL[0] << 8) + setHL[1]);

                        setHL[0] = Convert.ToByte(Modbus.GetByteValue(strVal, 0x1A, 1), 16);
                        setHL[1] = Convert.ToByte(Modbus.GetByteValue(strVal, 0x1B, 1), 16);
                        _DIN_Counter4[1] = (ushort)((setHL[0] << 8) + setHL[1]);

                        setHL[0] = Convert.ToByte(Modbus.GetByteValue(strVal, 0x1C, 1), 16);
                        setHL[1] = Convert.ToByte(Modbus.GetByteValue(strVal, 0x1D, 1), 16);
                        _DIN_Counter4[2] = (ushort)((setHL[0] << 8) + setHL[1]);

                        setHL[0] = Convert.ToByte(Modbus.GetByteValue(strVal, 0x1E, 1), 16);
                        setHL[1] = Convert.ToByte(Modbus.GetByteValue(strVal, 0x1F, 1), 16);
                        _DIN_Counter4[3] = (ushort)((setHL[0] << 8) + setHL[1]);

                        setHL[0] = Convert.ToByte(Modbus.GetByteValue(strVal, 0x20, 1), 16);
                        setHL[1] = Convert.ToByte(Modbus.GetByteValue(strVal, 0x21, 1), 16);
                        _DIN_Counter4[4] = (ushort)((setHL[0] << 8) + setHL[1]);

                        setHL[0] = Convert.ToByte(Modbus.GetByteValue(strVal, 0x22, 1), 16);
                        setHL[1] = Convert.ToByte(Modbus.GetByteValue(strVal, 0x23, 1), 16);
                        _DIN_Counter4[5] = (ushort)((setHL[0] << 8) + setHL[1]);
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return retVal;
                }

                //DINNAME
                strVal = "";
                // Reads 80 registers holding four input names of 20 registers each, for inputs 1
                // to 4. The names are not decoded to characters here. Every register is re-emitted
                // as exactly four uppercase hex digits, so each stored name is an 80-character hex
                // string.
                retVal = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, DIN1_NAME_address, 80, out strVal);
                if (retVal == MODBUSRESULT.OK)
                {
                    try
                    {
                        //DIN1NAME
                        for (int i = 0; i < 4; i++)
                        {
                            string TMASCII = "";
                            for (int j = 0; j < 20; j++)
                            {
                                // Index i * 20 + j selects register j of name i; for name 2,
                                // register 5 that is 45. ToString("X4") pads, so the register
                                // value 0x41 becomes "0041" and every name keeps the same length.
                                TMASCII = TMASCII + Convert.ToUInt16(Modbus.GetRegValue(strVal, i * 20 + j, 1), 16).ToString("X4");
                            }

                            // Only entries 0 to 3 are replaced here; entries 4 to 7 come from the
                            // next read.
                            _DIN_NAME_UIMT16[i] = TMASCII;
                        }

                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return retVal;
                }

                strVal = "";
                // Same layout as the previous read, but from DIN5_NAME_address, filling
                // _DIN_NAME_UIMT16 entries 4 to 7 through the i + 4 offset. Register indexing
                // restarts at 0 because this is a separate reply.
                retVal = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, DIN5_NAME_address, 80, out strVal);
                if (retVal == MODBUSRESULT.OK)
                {
                    try
                    {
                        //DIN5NAME
                        for (int i = 0; i < 4; i++)
                        {
                            string TMASCII = "";
                            for (int j = 0; j < 20; j++)
                            {
                                TMASCII = TMASCII + Convert.ToUInt16(Modbus.GetRegValue(strVal, i * 20 + j, 1), 16).ToString("X4");
                            }

                            _DIN_NAME_UIMT16[i + 4] = TMASCII;
                        }

                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return retVal;
                }

                // message 1 : 64 word
                string str = "";
                // LoadCustom(0x8300, 0x00042000, 128) yields the 16-character hex string
                // "8300000420000080": command 0x8300, address 0x00042000 and length 128, each high
                // byte first.
                str = LoadCustom(0x8300, 0x00042000, 128);
                // A failed write ends Read with its result before the read that follows.
                retVal = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, str);
                if (retVal != MODBUSRESULT.OK)
                    return retVal;
                // In Modbus terms the eight bytes written are four registers, 0x1200 to 0x1203,
                // and the answer is read from 0x1204, directly after them. The 30 ms pause sits
                // between that write and the read-back and blocks the calling thread.
                System.Threading.Thread.Sleep(30);
                // Reads 64 registers, so at most 64 UTF-16 characters of message text come back
                // per request.
                retVal = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, 0x1204, 64,
                                              out strVal);
                if (retVal == MODBUSRESULT.OK)
                {
                    try
                    {
                        // message 1
                        string str1 = "";
                        // A fresh two-byte array holds the current word while it is decoded into
                        // one character.
                        setHL = new byte[2];
                        for (int i = 0; i < 64; i++)
                        {
                            // The result of GetByteValue(strVal, 2 * i, 2) is used as four hex
                            // digits, the two bytes of word i; for i = 3 it starts at byte 6. A
                            // shorter result makes Substring throw, which also ends in
                            // DataFormatError.
                            string STRING1 = Modbus.GetByteValue(strVal, 2 * i, 2);

                            setHL[0] = Convert.ToByte(STRING1.Substring(0, 2), 16);
                            setHL[1] = Convert.ToByte(STRING1.Substring(2, 2), 16);
                            // Encoding.Unicode is UTF-16 little-endian, so the first byte of the
                            // word is the low half of the character. "4100" yields bytes 0x41,
                            // 0x00 and the character 'A', while "0041" would yield U+4100.
                            str1 = str1 + System.Text.Encoding.Unicode.GetString(setHL);

                            // An all-zero word ends the text, but only after its '\0' character
                            // has been appended. A terminated message therefore keeps one trailing
                            // NUL, and a message that fills all 64 words has none.
                            if (STRING1 == "0000")
                            {
                                break;
                            }

                        }

                        // _DinInterval1 is assigned only when the whole loop succeeded; after an
                        // exception it keeps its old value.
                        _DinInterval1 =
                            str1;


                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return retVal;
                }

                // message 2 : 64 word
                str = LoadCustom(0x8300, 0x00042080, 128);
                // Each following message sits 0x80 (128) further on. This one is at 0x00042080,
                // giving the request "8300000420800080".
                retVal = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, str);
                if (retVal != MODBUSRESULT.OK)
                    return retVal;
                System.Threading.Thread.Sleep(30);
                retVal = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, 0x1204, 64,
                                              out strVal);
                if (retVal == MODBUSRESULT.OK)
                {
                    try
                    {
                        // message 2
                        string str1 = "";
                        setHL = new byte[2];
                        for (int i = 0; i < 64; i++)
                        {
                            string STRING1 = Modbus.GetByteValue(strVal, 2 * i, 2);

                            setHL[0] = Convert.ToByte(STRING1.Substring(0, 2), 16);
                            setHL[1] = Convert.ToByte(STRING1.Substring(2, 2), 16);
                            str1 = str1 + System.Text.Encoding.Unicode.GetString(setHL);

                            if (STRING1 == "0000")
                            {
                                break;
                            }
                        }
                        // The second message goes to _DinTotal1, so the eight slots alternate
                        // between interval and total fields: 0x42000 interval 1, 0x42080 total 1,
                        // 0x42100 interval 2, and so on.
                        _DinTotal1 =
                            str1;


                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return retVal;
                }

                // message 3 : 64 word
                strVal = "";
                // The third message slot is 0x00042100, two steps of 0x80 past 0x42000.
                str = LoadCustom(0x8300, 0x00042100, 128);
                retVal = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, str);
                if (retVal != MODBUSRESULT.OK)
                    return retVal;
                System.Threading.Thread.Sleep(30);
                retVal = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, 0x1204, 64,
                                              out strVal);
                if (retVal == MODBUSRESULT.OK)
                {
                    try
                    {
                        // message 3
                        string str1 = "";
                        setHL = new byte[2];
                        for (int i = 0; i < 64; i++)
                        {
                            string STRING1 = Modbus.GetByteValue(strVal, 2 * i, 2);

                            setHL[0] = Convert.ToByte(STRING1.Substring(0, 2), 16);
                            setHL[1] = Convert.ToByte(STRING1.Substring(2, 2), 16);
                            
                            str1 = str1 + System.Text.Encoding.Unicode.GetString(setHL);

                            if (STRING1 == "0000")
                            {
                                break;
                            }
                        }
                        _DinInterval2 =
                            str1;


                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return retVal;
                }

                // message 4 : 64 word
                strVal = "";
                // 0x00042180 holds the text that ends up in _DinTotal2.
                str = LoadCustom(0x8300, 0x00042180, 128);
                retVal = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, str);
                if (retVal != MODBUSRESULT.OK)
                    return retVal;
                System.Threading.Thread.Sleep(30);
                retVal = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, 0x1204, 64,
                                              out strVal);
                if (retVal == MODBUSRESULT.OK)
                {
                    try
                    {
                        // message 4
                        string str1 = "";
                        setHL = new byte[2];
                        for (int i = 0; i < 64; i++)
                        {
                            string STRING1 = Modbus.GetByteValue(strVal, 2 * i, 2);

                            setHL[0] = Convert.ToByte(STRING1.Substring(0, 2), 16);
                            setHL[1] = Convert.ToByte(STRING1.Substring(2, 2), 16);
                            str1 = str1 + System.Text.Encoding.Unicode.GetString(setHL);

                            if (STRING1 == "0000")
                            {
                                break;
                            }
                        }
                        _DinTotal2 =
                            str1;


                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return retVal;
                }

                // message 5 : 64 word
                strVal = "";
                // 0x00042200, the fifth slot, is decoded into _DinInterval3.
                str = LoadCustom(0x8300, 0x00042200, 128);
                retVal = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, str);
                if (retVal != MODBUSRESULT.OK)
                    return retVal;
                System.Threading.Thread.Sleep(30);
                retVal = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, 0x1204, 64,
                                              out strVal);
                if (retVal == MODBUSRESULT.OK)
                {
                    try
                    {

                        // message 5
                        string str1 = "";
                        setHL = new byte[2];
                        for (int i = 0; i < 64; i++)
                        {
                            string STRING1 = Modbus.GetByteValue(strVal, 2 * i, 2);

                            setHL[0] = Convert.ToByte(STRING1.Substring(0, 2), 16);
                            setHL[1] = Convert.ToByte(STRING1.Substring(2, 2), 16);
                            str1 = str1 + System.Text.Encoding.Unicode.GetString(setHL);

                            if (STRING1 == "0000")
                            {
                                break;
                            }
                        }
                        _DinInterval3 =
                            str1;


                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return retVal;
                }

                // message 6 : 64 word
                strVal = "";
                // 0x00042280, the sixth slot, feeds _DinTotal3.
                str = LoadCustom(0x8300, 0x00042280, 128);
                retVal = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, str);
                if (retVal != MODBUSRESULT.OK)
                    return retVal;
                System.Threading.Thread.Sleep(30);
                retVal = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, 0x1204, 64,
                                              out strVal);
                if (retVal == MODBUSRESULT.OK)
                {
                    try
                    {
                        // message 6
                        string str1 = "";
                        setHL = new byte[2];
                        for (int i = 0; i < 64; i++)
                        {
                            string STRING1 = Modbus.GetByteValue(strVal, 2 * i, 2);

                            setHL[0] = Convert.ToByte(STRING1.Substring(0, 2), 16);
                            setHL[1] = Convert.ToByte(STRING1.Substring(2, 2), 16);
                            str1 = str1 + System.Text.Encoding.Unicode.GetString(setHL);

                            if (STRING1 == "0000")
                            {
                                break;
                            }
                        }
                        _DinTotal3 =
                            str1;


                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return retVal;
                }

                // message 7 : 64 word
                strVal = "";
                // 0x00042300, the seventh slot, feeds _DinInterval4.
                str = LoadCustom(0x8300, 0x00042300, 128);
                retVal = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, str);
                if (retVal != MODBUSRESULT.OK)
                    return retVal;
                System.Threading.Thread.Sleep(30);
                retVal = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, 0x1204, 64,
                                              out strVal);
                if (retVal == MODBUSRESULT.OK)
                {
                    try
                    {
                        // message 7
                        string str1 = "";
                        setHL = new byte[2];
                        for (int i = 0; i < 64; i++)
                        {
                            string STRING1 = Modbus.GetByteValue(strVal, 2 * i, 2);

                            setHL[0] = Convert.ToByte(STRING1.Substring(0, 2), 16);
                            setHL[1] = Convert.ToByte(STRING1.Substring(2, 2), 16);
                            str1 = str1 + System.Text.Encoding.Unicode.GetString(setHL);

                            if (STRING1 == "0000")
                            {
                                break;
                            }
                        }
                        _DinInterval4 =
                            str1;


                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return retVal;
                }

                // message 8 : 64 word
                strVal = "";
                // 0x00042380 is the last of the eight message slots, 0x42000 + 7 * 0x80, and feeds
                // _DinTotal4.
                str = LoadCustom(0x8300, 0x00042380, 128);
                retVal = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, str);
                if (retVal != MODBUSRESULT.OK)
                    return retVal;
                System.Threading.Thread.Sleep(30);
                retVal = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, 0x1204, 64,
                                              out strVal);
                if (retVal == MODBUSRESULT.OK)
                {
                    try
                    {
                        // message 8
                        string str1 = "";
                        setHL = new byte[2];
                        for (int i = 0; i < 64; i++)
                        {
                            string STRING1 = Modbus.GetByteValue(strVal, 2 * i, 2);


                            setHL[0] = Convert.ToByte(STRING1.Substring(0, 2), 16);
                            setHL[1] = Convert.ToByte(STRING1.Substring(2, 2), 16);
                            str1 = str1 + System.Text.Encoding.Unicode.GetString(setHL);

                            if (STRING1 == "0000")
                            {
                                break;
                            }
                        }
                        _DinTotal4 =
                            str1;


                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return retVal;
                }

                // DIN2 Debounce

                strVal = "";
                // Each debounce value is a one-register read of its own, for DIN2, DIN3 and DIN4
                // in turn. A failure on DIN3 leaves _DIN2_Debounce updated and _DIN4_Debounce
                // untouched.
                retVal = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, DIN2_Debounce_address, 1, out strVal);
                if (retVal == MODBUSRESULT.OK)
                {
                    try
                    {
                        // Index 0 is the only register in this one-register reply.
                        _DIN2_Debounce = Convert.ToUInt16(Modbus.GetRegValue(strVal, 0, 1), 16);
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return retVal;
                }

                // DIN3 Debounce

                strVal = "";
                retVal = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, DIN3_Debounce_address, 1, out strVal);
                if (retVal == MODBUSRESULT.OK)
                {
                    try
                    {
                        _DIN3_Debounce = Convert.ToUInt16(Modbus.GetRegValue(strVal, 0, 1), 16);
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return retVal;
                }

                // DIN4 Debounce 

                strVal = "";
                retVal = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, DIN4_Debounce_address, 1, out strVal);
                if (retVal == MODBUSRESULT.OK)
                {
                    try
                    {
                        _DIN4_Debounce = Convert.ToUInt16(Modbus.GetRegValue(strVal, 0, 1), 16);
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return retVal;
                }



                str = "";
                // For each of eight inputs the loop fetches three texts through the same
                // write-then-read exchange. They come from three consecutive 128-unit slots
                // starting at 0x7800 + i * 384: recovery, alarm and change. For i = 2 that is
                // 0x7B00, 0x7B80 and 0x7C00. For i = 7 the last slot is 0x7800 + 23 * 128 =
                // 0x8380, which still fits the ushort cast.
                for (int i = 0x0; i < 0x8; i++)
                {
                    strVal = "";
                    // The address is cast to ushort and then widened to LoadCustom's uint
                    // parameter, so its two top bytes in the request are zero; i = 0 gives
                    // "8300000078000080".
                    str = LoadCustom(0x8300, (ushort)(0x7800 + i * 3 * 128), 128);
                    retVal = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, str);
                    if (retVal != MODBUSRESULT.OK)
                        return retVal;
                    System.Threading.Thread.Sleep(30);
                    retVal = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, 0x1204, 64,
                                                  out strVal);
                    if (retVal == MODBUSRESULT.OK)
                    {
                        try
                        {
                            // Recovery  1
                            string str1 = "";
                            setHL = new byte[2];
                            for (int i1 = 0; i1 < 64; i1++)
                            {
                                string STRING1 = Modbus.GetByteValue(strVal, 2 * i1, 2);

                                setHL[0] = Convert.ToByte(STRING1.Substring(0, 2), 16);
                                setHL[1] = Convert.ToByte(STRING1.Substring(2, 2), 16);
                                str1 = str1 + System.Text.Encoding.Unicode.GetString(setHL);

                                if (STRING1 == "0000")
                                {
                                    break;
                                }
                            }
                            // _DinRecovery[i] gets the same low-byte-first UTF-16 decode as the
                            // messages, keeping a trailing NUL when a zero word ends the text.
                            _DinRecovery[i] = str1;


                        }
                        catch
                        {
                            return MODBUSRESULT.DataFormatError;
                        }
                    }
                    else
                    {
                        return retVal;
                    }
                    strVal = "";
                    // (i * 3 + 1) * 128 is the second slot of input i; for i = 0 that is 0x7880.
                    str = LoadCustom(0x8300, (ushort)(0x7800 + (i * 3 + 1) * 128), 128);
                    retVal = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, str);
                    if (retVal != MODBUSRESULT.OK)
                        return retVal;
                    System.Threading.Thread.Sleep(30);
                    retVal = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, 0x1204, 64,
                                                  out strVal);
                    if (retVal == MODBUSRESULT.OK)
                    {
                        try
                        {
                            // Alarm  1
                            string str1 = "";
                            setHL = new byte[2];
                            for (int i1 = 0; i1 < 64; i1++)
                            {
                                string STRING1 = Modbus.GetByteValue(strVal, 2 * i1, 2);

                                setHL[0] = Convert.ToByte(STRING1.Substring(0, 2), 16);
                                setHL[1] = Convert.ToByte(STRING1.Substring(2, 2), 16);
                                str1 = str1 + System.Text.Encoding.Unicode.GetString(setHL);

                                if (STRING1 == "0000")
                                {
                                    break;
                                }
                            }
                            // If the alarm text of input i fails, the method returns with
                            // _DinRecovery[i] already updated and every later entry of all three
                            // arrays unchanged.
                            _DinAlarm[i] = str1;


                        }
                        catch
                        {
                            return MODBUSRESULT.DataFormatError;
                        }
                    }
                    else
                    {
                        return retVal;
                    }
                    strVal = "";
                    // (i * 3 + 2) * 128 is the third slot; for i = 0 that is 0x7900, directly
                    // before input 1 starts at 0x7980.
                    str = LoadCustom(0x8300, (ushort)(0x7800 + (i * 3 + 2) * 128), 128);
                    retVal = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, str);
                    if (retVal != MODBUSRESULT.OK)
                        return retVal;
                    System.Threading.Thread.Sleep(30);
                    retVal = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, 0x1204, 64,
                                                  out strVal);
                    if (retVal == MODBUSRESULT.OK)
                    {
                        try
                        {
                            // Change  1
                            string str1 = "";
                            setHL = new byte[2];
                            for (int i1 = 0; i1 < 64; i1++)
                            {
                                string STRING1 = Modbus.GetByteValue(strVal, 2 * i1, 2);


                                setHL[0] = Convert.ToByte(STRING1.Substring(0, 2), 16);
                                setHL[1] = Convert.ToByte(STRING1.Substring(2, 2), 16);
                                str1 = str1 + System.Text.Encoding.Unicode.GetString(setHL);

                                if (STRING1 == "0000")
                                {
                                    break;
                                }
                            }
                            _DinChange[i] = str1;


                        }
                        catch
                        {
                            return MODBUSRESULT.DataFormatError;
                        }
                    }
                    else
                    {
                        return retVal;
                    }
                }

                strVal = "";
                // The live input values are the only ones read with 4 instead of 3, which in
                // Modbus numbering is the input-register read rather than the holding-register
                // read. There is one register per input, eight in all.
                retVal = objMB.ReadMultiRegister(Addr.ToString("X2"), 4, DIN_current_value, 8, out strVal);
                if (retVal == MODBUSRESULT.OK)
                {
                    try
                    {
                        // read out sts
                        for (int i = 0; i < 8; i++)
                        {
                            // Entry i holds register i of the reply, parsed from hex.
                            _DIN_current[i] = Convert.ToUInt16(Modbus.GetRegValue(strVal, i, 1), 16);
                        }

                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return retVal;
                }

                strVal = "";
                // Reads 40 registers laid out as eight groups of four, one group per input.
                retVal = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, TEL1_DIN_Interval_send_time_address, 40, out strVal);
                if (retVal == MODBUSRESULT.OK)
                {
                    try
                    {
                        // read out sts
                        for (int i = 0; i < 8; i++)
                        {
                            // Register i * 4, the first of each group, goes to _TransTime; for
                            // input 5 that is register 20.
                            _TransTime[i] = Convert.ToUInt16(Modbus.GetRegValue(strVal, i * 4, 1), 16);
                        }

                        // read out sts
                        for (int i = 0; i < 8; i++)
                        {
                            // Register i * 4 + 1, the second of each group, goes to _Trans_Times.
                            // Input 7 uses register 29, the highest index this method reads.
                            _Trans_Times[i] = Convert.ToUInt16(Modbus.GetRegValue(strVal, i * 4 + 1, 1), 16);
                        }

                        // This is the only place Read returns OK, so a caller that sees OK knows
                        // every earlier step completed.
                        return MODBUSRESULT.OK;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return retVal;
                }
            }

            /// <summary>
            /// Runs only the plain reads of Read, in the same order: the 32-register status block,
            /// both name blocks, the live input values and the send-time block. It skips the
            /// counters, debounce values and every text fetched through 0x1200, so it never writes
            /// to the device and never sleeps. Fields filled only by those skipped steps keep their
            /// previous values. Early returns follow the same rules as in Read.
            /// </summary>
            public MODBUSRESULT Export_Read()
            {
                string strVal;
                MODBUSRESULT retVal;
                retVal = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, DIN1_Status_address, 32, out strVal);
                if (retVal == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            _DIN_Status[i] = Convert.ToUInt16(Modbus.GetRegValue(strVal, i, 1), 16);
                            _DIN_Confirm_Alarm_Time[i] = Convert.ToUInt16(Modbus.GetRegValue(strVal, i + 8, 1), 16);
                            _DIN_Two_intervals_Alarm_Time[i] = Convert.ToUInt16(Modbus.GetRegValue(strVal, i + 16, 1), 16);
                            _DIN_Counter1[i] = Convert.ToUInt16(Modbus.GetRegValue(strVal, i + 24, 1), 16);
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return retVal;
                }

                //DINNAME
                strVal = "";
                // Same two-block name read as in Read, yielding eight 80-character hex strings in
                // _DIN_NAME_UIMT16.
                retVal = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, DIN1_NAME_address, 80, out strVal);
                if (retVal == MODBUSRESULT.OK)
                {
                    try
                    {
                        //DIN1NAME
                        for (int i = 0; i < 4; i++)
                        {
                            string TMASCII = "";
                            for (int j = 0; j < 20; j++)
                            {
                                TMASCII = TMASCII + Convert.ToUInt16(Modbus.GetRegValue(strVal, i * 20 + j, 1), 16).ToString("X4");
                            }

                            _DIN_NAME_UIMT16[i] = TMASCII;
                        }

                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return retVal;
                }

                strVal = "";
                retVal = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, DIN5_NAME_address, 80, out strVal);
                if (retVal == MODBUSRESULT.OK)
                {
                    try
                    {
                        //DIN5NAME
                        for (int i = 0; i < 4; i++)
                        {
                            string TMASCII = "";
                            for (int j = 0; j < 20; j++)
                            {
                                TMASCII = TMASCII + Convert.ToUInt16(Modbus.GetRegValue(strVal, i * 20 + j, 1), 16).ToString("X4");
                            }

                            _DIN_NAME_UIMT16[i + 4] = TMASCII;
                        }

                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return retVal;
                }

                strVal = "";
                // The live values again use the input-register read, 4, as in Read.
                retVal = objMB.ReadMultiRegister(Addr.ToString("X2"), 4, DIN_current_value, 8, out strVal);
                if (retVal == MODBUSRESULT.OK)
                {
                    try
                    {
                        // read out sts
                        for (int i = 0; i < 8; i++)
                        {
                            _DIN_current[i] = Convert.ToUInt16(Modbus.GetRegValue(strVal, i, 1), 16);
                        }

                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return retVal;
                }

                strVal = "";
                // As in Read, each group of four registers gives _TransTime at offset 0 and
                // _Trans_Times at offset 1.
                retVal = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, TEL1_DIN_Interval_send_time_address, 40, out strVal);
                if (retVal == MODBUSRESULT.OK)
                {
                    try
                    {
                        // read out sts
                        for (int i = 0; i < 8; i++)
                        {
                            _TransTime[i] = Convert.ToUInt16(Modbus.GetRegValue(strVal, i * 4, 1), 16);
                        }

                        // read out sts
                        for (int i = 0; i < 8; i++)
                        {
                            _Trans_Times[i] = Convert.ToUInt16(Modbus.GetRegValue(strVal, i * 4 + 1, 1), 16);
                        }

                        // OK is returned only here, after all five reads have been parsed.
                        return MODBUSRESULT.OK;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return retVal;
                }
            }

            /// <summary>
            /// Turns the first len bytes of src into uppercase hex, two digits per byte, in order,
            /// so {0x83, 0x00} with len 2 gives "8300". A len of 0 gives an empty string, and a len
            /// beyond src.Length throws IndexOutOfRangeException.
            /// </summary>
            public string LoadByte2String(byte[] src, int len)
            {
                string str = "";
                for (int i = 0; i < len; i++)
                {
                    str += src[i].ToString("X2");
                }
                return str;
            }

            /// <summary>
            /// Builds the 8-byte request for the indirect reads and returns it as 16 hex digits
            /// through LoadByte2String: two bytes of cmd, four of addr and two of len, each high
            /// byte first. Only the first eight of the 20 buffer bytes are filled and converted.
            /// For cmd 0x8300, addr 0x00042000 and len 128 the bytes are 83 00 00 04 20 00 00 80.
            /// </summary>
            public string LoadCustom(ushort cmd, uint addr, int len)
            {
                string str;
                byte[] setHL = new byte[20];


                int j = 0;
                // cmd >> 8 keeps the high byte and cmd & 0xff the low byte, so 0x8300 gives 0x83
                // then 0x00.
                setHL[j] = (byte)(cmd >> 8);
                j++;
                setHL[j] = (byte)(cmd & 0xff);
                j++;
                // addr is split from its top byte down, so 0x00042000 gives 0x00, 0x04, 0x20,
                // 0x00.
                setHL[j] = (byte)((addr >> 24) & 0xff);
                j++;
                setHL[j] = (byte)((addr >> 0x10) & 0xff);
                j++;
                setHL[j] = (byte)((addr >> 8) & 0xff);
                j++;
                setHL[j] = (byte)(addr & 0xff);
                j++;
                // Only the low 16 bits of len reach the request, because the cast to byte drops
                // everything above bit 15 of len >> 8; 128 gives 0x00, 0x80.
                setHL[j] = (byte)(len >> 8);
                j++;
                setHL[j] = (byte)(len & 0xff);
                j++;

                // j is 8 here, so exactly the eight filled bytes become text and the remaining
                // twelve zero bytes are left out.
                str = LoadByte2String(setHL, j);
                return str;
            }
        }
    }
}
