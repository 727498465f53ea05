/*
 * Keeps a remote unit's analog-input alarm settings and its alarm notification flags in memory,
 * and moves them to and from the unit over Modbus. Function code 0x03 reads holding registers and
 * 0x10 writes them. RegAINTRIGGER covers eight channels: Read or Export_Read fills its arrays,
 * callers change them, and Write or Import_Write sends them back in the same register layout.
 * Alarm texts are not in plain registers; each one goes through a window at 0x1200, opened by an
 * 8-byte header that LoadCustom builds. RegAIN_ALARM covers the third and fourth register of ten
 * four-register notification entries from 0x0170, and a partial RegDOUT_COF declares
 * digital-output addresses and arrays. Every method stops at the first non-OK result, so a failure
 * can leave memory or the unit partly updated.
 */
using System;
using System.Text;
using System.IO.Ports;
using System.Data;
using System.Threading;
using System.Net.Sockets;

namespace MelroVo
{
    public partial class RemoteMCU
    {

        public partial class RegAINTRIGGER
        {

            /// <summary>
            /// Every per-channel array holds eight entries, one per analog channel. Read, Write and
            /// the import and export paths all index 0-7 without checking.
            /// </summary>
            public RegAINTRIGGER(byte _Addr, Modbus mb)
            {
                // Every Read and Write method calls through objMB without checking it first, so it
                // must refer to a live connection before any of them runs.
                objMB = mb;
                // Every request sends Addr as two upper-case hex digits through
                // Addr.ToString("X2"), so address 10 goes out as "0A" and 255 as "FF".
                Addr = _Addr;
                // One status register per channel. Read fills these from the eight registers at
                // AIN1_Status_address, and Write sends them back to the same place.
                _AIN_Status = new ushort[8];
                _AIN_Confirm_Alarm_Time = new ushort[8];
                _AIN_Two_intervals_Alarm_Time = new ushort[8];
                _AIN_NAME = new string[8];
                // Each entry holds one channel's name as 80 hex digits, which is 20 registers of
                // four digits each. Export_Read fills it and Import_Write sends it back unchanged.
                _AIN_NAME_UINT16 = new string[8];
                _Maximum = new uint[8];
                _MinValue = new uint[8];
                _High_limit = new uint[8];
                _Low_limit = new uint[8];
                // Each limit travels as two registers, the H entry first and the L entry second in
                // the 80-register block. Read fills only these halves, so a caller that changes a
                // limit must set both halves before calling Write.
                _MaximumH = new ushort[8];
                _MinValueH = new ushort[8];
                _High_limitH = new ushort[8];
                _Low_limitH = new ushort[8];
                _MaximumL = new ushort[8];
                _MinValueL = new ushort[8];
                _High_limitL = new ushort[8];
                _Low_limitL = new ushort[8];
        
                // One value per notification entry. Read takes it from offset i*4 of the
                // notification block, and Write sends it as the first of two registers to that
                // entry's TEL address.
                _TransTime= new ushort[8];
             

                _Trans_Times = new ushort[8];
            
                // The three alarm texts of each channel (recovery, low, high) are kept as .NET
                // strings. Read decodes them from UTF-16LE and Write encodes them the same way, so
                // a text survives a round trip when it has 64 or fewer code units.
                _AinRecovery = new string[8];
                _AinLow = new string[8];
                _AinHigh = new string[8];
            }

            /// <summary>
            /// Reads status, timing, limits, the three alarm texts per channel and notification
            /// settings from the unit. Each step returns its error at once, so later fields keep
            /// their earlier values on failure.
            /// </summary>
            public MODBUSRESULT Read()
            {
                // strMsg receives each reply as hex text. Modbus.GetRegValue takes one register
                // from it by index, and Convert.ToUInt16(..., 16) parses that register. Bad hex
                // makes the parse throw, and the catch turns that into DataFormatError.
                string strMsg = "";
             
                // Eight registers are read, one per channel, so reply register i belongs to
                // channel i+1.
                MODBUSRESULT result = objMB.ReadMultiRegister(
                    Addr.ToString("X2"), 0x03, AIN1_Status_address, 8, out strMsg);

                if (result == MODBUSRESULT.OK)
                {
                    try
                    {                  
                        for (int i = 0; i < 8; i++)
                        {
                            _AIN_Status[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i, 1), 16);
                        }
                    }
                    catch (Exception err)
                    {
                        // Returning here skips every later block, so the timing, limit, text and
                        // notification arrays keep whatever they held before this call.
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return result;
                }

                strMsg = "";
                // One block of 80 registers: confirm times at offsets 0-7, second-interval times
                // at 8-15, then eight registers per channel from offset 16 holding four high/low
                // word pairs (maximum, minimum, high limit, low limit).
                result = objMB.ReadMultiRegister(
                    Addr.ToString("X2"), 0x03, AIN1_Confirm_Alarm_Time_address, 10*8, out strMsg);

                if (result == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            // For channel 3 this reads offsets 3 and 11, and then that channel's
                            // limit pairs at offsets 40 to 47.
                            _AIN_Confirm_Alarm_Time[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i, 1), 16);

                            _AIN_Two_intervals_Alarm_Time[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i + 8, 1), 16);

                            // Channel i's pairs start at i*8+16; channel 7 reaches offset 79, the
                            // last register of the 80 read.
                            _MaximumH[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 8 + 16, 1), 16);
                            _MaximumL[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 8 + 17, 1), 16);
                            _MinValueH[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 8 + 18, 1), 16);
                            _MinValueL[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 8 + 19, 1), 16);
                            _High_limitH[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 8 + 20, 1), 16);
                            _High_limitL[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 8 + 21, 1), 16);
                            _Low_limitH[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 8 + 22, 1), 16);
                            _Low_limitL[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 8 + 23, 1), 16);
                        }

                    }
                    catch (Exception err)
                    {
                        // A parse failure here can happen partway through the loop. Channels
                        // before the bad register are already overwritten and the later ones are
                        // not.
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return result;
                }


                // strcustom is rebuilt for every slot. It always holds 16 hex digits: command
                // 0x8300, the slot address and the length 128.
                string strcustom = "";

                // Each channel takes three slots in a row, so this loop makes 24 round trips. Each
                // round trip is a header write, a 30 ms pause and a 64-register read, which adds
                // at least 720 ms of pauses to Read.
                for (int i = 0; i < 8; i++)
                {
                    strMsg = "";
                    // Each alarm text is fetched indirectly: a custom header (command 0x8300,
                    // address, length 128) is written to register 0x1200, then the text is read
                    // back from 0x1204. Text slot for channel i, recovery kind: 35840 + (i*3)*128,
                    // so channel 0 is at 35840 and channel 1 at 36224.
                    strcustom = LoadCustom(0x8300, 35840 + (uint)((i *3) * 128), 128);
                    // The header is 8 bytes, which fills registers 0x1200 to 0x1203. That is why
                    // the text is read from 0x1204, the register right after it.
                    result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, strcustom);
                    if (result != MODBUSRESULT.OK)
                        return result;
                    // The pause gives the unit time to place the requested text in the window at
                    // 0x1204 before it is read; reading too early can return the previous buffer.
                    Thread.Sleep(30);
                    // 64 registers are 128 bytes, the same length the header asked for, so the
                    // whole slot comes back in one reply.
                    result = objMB.ReadMultiRegister(
                        Addr.ToString("X2"), 0x03, 0x1204, 64, out strMsg);
                    if (result == MODBUSRESULT.OK)
                    {
                        try
                        {
                            string DINamestr = "";

                            // bytesname is reused for every code unit. Both of its bytes are
                            // overwritten before each decode, so nothing carries over from one
                            // unit to the next.
                            byte[] bytesname = new byte[2];

                            // 64 registers give 128 bytes, read two at a time as UTF-16LE code
                            // units, so a text holds at most 64 characters.
                            for (int ii = 0; ii < 64; ii++)
                            {
                                // Byte offset 2*ii picks register ii as four hex digits. The first
                                // pair is the low byte and the second pair is the high byte of a
                                // UTF-16LE unit, so "4100" becomes 'A'.
                                string Strtemp = Modbus.GetByteValue(strMsg, 2 * ii, 2);

                                bytesname[0] = Convert.ToByte(Strtemp.Substring(0, 2), 16);
                                bytesname[1] = Convert.ToByte(Strtemp.Substring(2, 2), 16);


                                // Each register adds one character to the string. A slot with no
                                // zero unit therefore gives exactly 64 characters.
                                DINamestr += System.Text.Encoding.Unicode.GetString(bytesname);


                                // The terminating zero unit is appended before the check, so a
                                // stored text ends with a null character when one is found within
                                // the 64 units.
                                if (Strtemp == "0000")
                                {
                                    break;
                                }
                            }
                            // The field is assigned only after the whole window has decoded. A
                            // parse failure inside the loop leaves the previous recovery text in
                            // place.
                            _AinRecovery[i] = DINamestr;
                        }
                        catch (Exception err)
                        {
                            return MODBUSRESULT.DataFormatError;
                        }
                    }
                    else
                    {
                        return result;
                    }

                    // All three slots share the same window at 0x1204. Each read must follow its
                    // own header write, or it would return the previous slot's text.
                    strMsg = "";
                     // Low-alarm text for channel i sits in the next 128-byte slot after its
                     // recovery text: 35840 + (i*3+1)*128.
                     strcustom = LoadCustom(0x8300, 35840 + (uint)((i * 3+1) * 128), 128);
                    result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, strcustom);
                    if (result != MODBUSRESULT.OK)
                        return result;
                    Thread.Sleep(30);
                    // This reads the low-alarm slot that the header just written selected. It uses
                    // the same 64-register length and the same decoding as the recovery text.
                    result = objMB.ReadMultiRegister(
                        Addr.ToString("X2"), 0x03, 0x1204, 64, out strMsg);
                    if (result == MODBUSRESULT.OK)
                    {
                        try
                        {
                            string DINamestr = "";

                            byte[] bytesname = new byte[2];

                            for (int ii = 0; ii < 64; ii++)
                            {
                                string Strtemp = Modbus.GetByteValue(strMsg, 2 * ii, 2);

                                bytesname[0] = Convert.ToByte(Strtemp.Substring(0, 2), 16);
                                bytesname[1] = Convert.ToByte(Strtemp.Substring(2, 2), 16);


                                DINamestr += System.Text.Encoding.Unicode.GetString(bytesname);


                                if (Strtemp == "0000")
                                {
                                    break;
                                }
                            }
                            // The low text is stored without trimming. When a zero unit is found,
                            // the stored string ends with that null character.
                            _AinLow[i] = DINamestr;
                        }
                        catch (Exception err)
                        {
                            return MODBUSRESULT.DataFormatError;
                        }
                    }
                    else
                    {
                        return result;
                    }

                    strMsg = "";
                    // High-alarm text for channel i is the third slot of its group: 35840 +
                    // (i*3+2)*128.
                    strcustom = LoadCustom(0x8300, 35840 + (uint)((i * 3 + 2) * 128), 128);
                    // The slot address for kk = 0 is 35840 + 2*128 = 36096. A failed header write
                    // returns before any read, so this channel's high text keeps its old value.
                    result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, strcustom);
                    if (result != MODBUSRESULT.OK)
                        return result;
                    Thread.Sleep(30);
                    // The 30 ms pause before this read has the same purpose as the pause before
                    // the recovery read.
                    result = objMB.ReadMultiRegister(
                        Addr.ToString("X2"), 0x03, 0x1204, 64, out strMsg);
                    if (result == MODBUSRESULT.OK)
                    {
                        try
                        {
                            string DINamestr = "";

                            byte[] bytesname = new byte[2];

                            for (int ii = 0; ii < 64; ii++)
                            {
                                string Strtemp = Modbus.GetByteValue(strMsg, 2 * ii, 2);

                                bytesname[0] = Convert.ToByte(Strtemp.Substring(0, 2), 16);
                                bytesname[1] = Convert.ToByte(Strtemp.Substring(2, 2), 16);


                                DINamestr += System.Text.Encoding.Unicode.GetString(bytesname);


                                if (Strtemp == "0000")
                                {
                                    break;
                                }
                            }
                            // This completes channel i. A failure on a later channel leaves
                            // channels up to i updated and the rest unchanged.
                            _AinHigh[i] = DINamestr;
                        }
                        catch (Exception err)
                        {
                            return MODBUSRESULT.DataFormatError;
                        }
                    }
                    else
                    {
                        return result;
                    }
                }





                strMsg = "";
               
                
                // Notification settings take four registers per entry; only the first two of each
                // group (interval and count) are used here, at offsets i*4 and i*4+1.
                result = objMB.ReadMultiRegister(
                    Addr.ToString("X2"), 0x03,
                    TEL1_AIN_Interval_send_time_address,
                    8 * 5, out strMsg);

                if (result == MODBUSRESULT.OK)
                {
                    try
                    {

                        // Only the first eight entries of the block are parsed, and only their
                        // first two registers. Offsets i*4+2 and i*4+3 of the same block are the
                        // fields RegAIN_ALARM reads.
                        for (int i = 0; i < 8; i++)
                        {
                            // Entry 3 (i = 2) reads offsets 8 and 9 of the reply.
                            _TransTime[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 4, 1), 16);

                            _Trans_Times[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 4 + 1, 1), 16);
                        }
                        // OK is returned only after every block has been read; any earlier failure
                        // returns at once and leaves the arrays partly updated.
                        return MODBUSRESULT.OK;
                    }
                    catch (Exception err)
                    {
                        // A parse error here comes after the texts were already replaced, so the
                        // arrays then mix values from this call with older ones.
                        return MODBUSRESULT.DataFormatError;
                    }
                    
                    
                }
                else
                {
                    return result;
                }

            }
          
            /// <summary>
            /// Same as Read, except the raw channel names are fetched in place of the alarm texts,
            /// for export.
            /// </summary>
            public MODBUSRESULT Export_Read()
            {

                string strMsg = "";

                // The status, timing and limit steps are the same as in Read. The result differs
                // only in the names section and in leaving the alarm-text arrays untouched.
                MODBUSRESULT result = objMB.ReadMultiRegister(
                    Addr.ToString("X2"), 0x03, AIN1_Status_address, 8, out strMsg);

                if (result == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            _AIN_Status[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i, 1), 16);
                        }
                    }
                    catch (Exception err)
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return result;
                }

                strMsg = "";
                // The 80-register block uses the same offsets as in Read: 0-7, then 8-15, then
                // eight registers per channel from 16.
                result = objMB.ReadMultiRegister(
                    Addr.ToString("X2"), 0x03, AIN1_Confirm_Alarm_Time_address, 10 * 8, out strMsg);

                if (result == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            _AIN_Confirm_Alarm_Time[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i, 1), 16);

                            _AIN_Two_intervals_Alarm_Time[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i + 8, 1), 16);

                            _MaximumH[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 8 + 16, 1), 16);
                            _MaximumL[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 8 + 17, 1), 16);
                            _MinValueH[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 8 + 18, 1), 16);
                            _MinValueL[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 8 + 19, 1), 16);
                            _High_limitH[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 8 + 20, 1), 16);
                            _High_limitL[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 8 + 21, 1), 16);
                            _Low_limitH[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 8 + 22, 1), 16);
                            _Low_limitL[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 8 + 23, 1), 16);
                        }

                    }
                    catch (Exception err)
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return result;
                }


                strMsg = "";
                // Names for channels 1-4 come from one 80-register block, 20 registers (40 bytes)
                // per channel.
                result = objMB.ReadMultiRegister(
                    Addr.ToString("X2"), 0x03, AIN1_NAME_address , 10 * 8, out strMsg);

                // The names are stored only when the whole 80-register read succeeds. A failed
                // read returns before any name entry is changed.
                if (result == MODBUSRESULT.OK)
                {
                    
                    try
                    {
                        //每个信道名称按20个16位数据读取


                        for (int i = 0; i < 4; i++)
                        {
                            string strTemp = "";

                            for (int j = 0; j < 20; j++)
                            {
                                // Each register is kept as four hex digits, so a stored name is an
                                // 80-character hex string that Import_Write can send back
                                // unchanged.
                                strTemp += Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 20 + j, 1), 16).ToString("X4");
                            }

                            // Index i from 0 to 3 maps directly to the array slot. For i = 2 the
                            // name is built from reply offsets 40 to 59.
                            _AIN_NAME_UINT16[i] = strTemp;
                        }

                    }
                    catch (Exception err)
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return result;
                }


                strMsg = "";
                // Channels 5-8 use a separate block, stored at indices 4-7.
                result = objMB.ReadMultiRegister(
                    Addr.ToString("X2"), 0x03, AIN5_NAME_address, 10 * 8, out strMsg);

                if (result == MODBUSRESULT.OK)
                {

                    try
                    {
                        //每个信道名称按20个16位数据读取


                        for (int i = 0; i < 4; i++)
                        {
                            string strTemp = "";

                            for (int j = 0; j < 20; j++)
                            {
                                // Offsets start again at 0 in this second reply. Channel 6 (i = 1)
                                // uses offsets 20 to 39 and is stored at index 5.
                                strTemp += Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 20 + j, 1), 16).ToString("X4");
                            }

                            _AIN_NAME_UINT16[i + 4] = strTemp;
                        }

                    }
                    catch (Exception err)
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return result;
                }


                /********************短信通知*********************/
              
               

               
                    strMsg = "";
                    // This is the same notification block and parsing as in Read, so Export_Read
                    // also fills only the interval and count of entries 1-8.
                    result = objMB.ReadMultiRegister(
                        Addr.ToString("X2"), 0x03,
                        TEL1_AIN_Interval_send_time_address,
                        8 * 5, out strMsg);

                    if (result == MODBUSRESULT.OK)
                    {
                        try
                        {

                            for (int i = 0; i < 8; i++)
                            {
                                _TransTime[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 4, 1), 16);

                                _Trans_Times[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 4 + 1, 1), 16);
                            }
                            // OK is returned only at this point, after the status, limits, both
                            // name blocks and the notification block have all been parsed.
                            return MODBUSRESULT.OK;
                        }
                        catch (Exception err)
                        {
                            return MODBUSRESULT.DataFormatError;
                        }


                    }
                    else
                    {
                        return result;
                    }

            }

            /// <summary>
            /// Turns the first len bytes into upper-case hex, two digits per byte; {0x12, 0xAB}
            /// gives "12AB".
            /// </summary>
            public string LoadByte2String(byte[] src, int len)
            {
                // Bytes come out in order with the X2 format. A len of 0 gives an empty string,
                // and a len larger than src.Length throws IndexOutOfRangeException from the array
                // index.
                string strtemp = "";

                for (int j = 0; j < len; j++)
                {
                    strtemp += src[j].ToString("X2");
                }

                return strtemp;
            }

            /// <summary>
            /// Builds an 8-byte big-endian header: 2-byte command, 4-byte address, 2-byte length,
            /// returned as 16 hex digits. For cmd 0x8200, addr 35840, len 128 this gives "82000000
            /// 8C000080" without the space.
            /// </summary>
            public string LoadCustom(ushort cmd, uint addr, int len)
            {
                string str;

                // Only the first iLen bytes of the 20 are filled and converted, so the spare bytes
                // never reach the string.
                byte[] header = new byte[20];

                int iLen = 0;

                // The command goes high byte first, so 0x8300 is sent as 83 then 00. This matches
                // the big-endian order of Modbus registers.
                header[iLen++] = (byte)(cmd >> 8);
                header[iLen++] = (byte)(cmd & 0xff);

                // The address is split into four bytes, most significant first. Address 36224
                // (0x8D80) becomes 00 00 8D 80.
                header[iLen++] = (byte)((addr >> 24) & 0xff);
                header[iLen++] = (byte)((addr >> 16) & 0xff);
                header[iLen++] = (byte)((addr >> 8) & 0xff);
                header[iLen++] = (byte)((addr) & 0xff);

                // Only the low 16 bits of len are encoded. A len of 128 becomes 00 80, and larger
                // values lose any bits above bit 15.
                header[iLen++] = (byte)(len >> 8);
                header[iLen++] = (byte)(len & 0xff);


                // iLen is 8 at this point, so the result is always 16 hex digits, which becomes
                // four registers once written.
                str = LoadByte2String(header, iLen);

                return str;
            }
            /// <summary>
            /// Writes every setting back to the unit. A failed write returns its result at once;
            /// otherwise the final notification write's result is returned.
            /// </summary>
            public MODBUSRESULT Write()
            {
                // Each array entry is formatted as X4 and appended. Eight statuses make 32 digits,
                // which is eight registers in a single 0x10 write.
                string strMsg = "";
                uint value;

                for (int i = 0; i < 8; i++)
                {
                    // Converting an element that is already a ushort cannot fail. The value is
                    // widened to uint only so it can be formatted as four hex digits.
                    value = Convert.ToUInt16(_AIN_Status[i]);
                    strMsg += value.ToString("X4");
                }

                // Each value is sent as four hex digits, so every array entry must fit in 16 bits.
                MODBUSRESULT result = objMB.WriteMultiRegister(
                    Addr.ToString("X2"), 0x10, AIN1_Status_address, strMsg);
                if (result != MODBUSRESULT.OK)
                    return result;


                // This payload is built in the layout of the 80-register block: 8 confirm times, 8
                // second-interval times, then 64 limit halves, for 320 hex digits in all.
                strMsg = "";

                for (int i = 0; i < 8; i++)
                {
                    // Confirm times go first, at offsets 0-7, matching the order Read parses them
                    // in.
                    value = Convert.ToUInt16(_AIN_Confirm_Alarm_Time[i]);
                    strMsg += value.ToString("X4");
                }

                for (int i = 0; i < 8; i++)
                {
                    // Second-interval times follow at offsets 8-15. Swapping these two loops would
                    // exchange the two timing settings on the unit.
                    value = Convert.ToUInt16(_AIN_Two_intervals_Alarm_Time[i]);
                    strMsg += value.ToString("X4");
                }

                // The per-channel order here must match the read offsets i*8+16 to i*8+23, or the
                // limits land in the wrong registers.
                for (int i = 0; i < 8; i++)
                {

                    value = Convert.ToUInt16(_MaximumH[i]);
                    strMsg += value.ToString("X4");

                    value = Convert.ToUInt16(_MaximumL[i]);
                    strMsg += value.ToString("X4");

                    value = Convert.ToUInt16(_MinValueH[i]);
                    strMsg += value.ToString("X4");

                    value = Convert.ToUInt16(_MinValueL[i]);
                    strMsg += value.ToString("X4");
                
                    value = Convert.ToUInt16(_High_limitH[i]);
                    strMsg += value.ToString("X4");

                    value = Convert.ToUInt16(_High_limitL[i]);
                    strMsg += value.ToString("X4");

                    value = Convert.ToUInt16(_Low_limitH[i]);
                    strMsg += value.ToString("X4");

                    value = Convert.ToUInt16(_Low_limitL[i]);
                    strMsg += value.ToString("X4");

                }

                // Sends 80 registers in one write, in the same layout as the read block.
                result = objMB.WriteMultiRegister(
                    Addr.ToString("X2"), 0x10, AIN1_Confirm_Alarm_Time_address, strMsg);
                // If this write fails, the status registers have already been written, so the unit
                // holds new statuses with its old timing and limits.
                if (result != MODBUSRESULT.OK)
                    return result;



                string strcustom = "";

                // Three slot writes per channel make 24 writes in all. Each write carries its own
                // header, so no pause or separate header write is needed, unlike in Read.
                for (int kk = 0; kk < 8; kk++)
                {
                    strMsg = "";

                    Byte[] bytesalarm;

                    // alarmlen counts the text bytes already placed, so the padding loop starts
                    // where the text ends.
                    int alarmlen = 0; 

                    // A null or empty text becomes 128 zero bytes, which clears the slot on the
                    // unit.
                    if (!string.IsNullOrEmpty(_AinRecovery[kk]))
                    {
                        // Encoding.Unicode gives two bytes per code unit, low byte first, which
                        // matches how Read decodes. For example, "AB" gives 41 00 42 00, alarmlen
                        // is 4, and 124 zero bytes follow.
                        bytesalarm = System.Text.Encoding.Unicode.GetBytes(_AinRecovery[kk]);

                        alarmlen = bytesalarm.Length;

                        // The cap of 256 bytes is above the 128-byte slot; the padding loop below
                        // adds nothing once 128 or more bytes are present, so a text longer than
                        // 64 characters makes a longer payload than the slot length in the header.
                        if (alarmlen > 256)
                            alarmlen = 256;

                        for (int j = 0; j < alarmlen; j++)
                        {
                            strMsg += bytesalarm[j].ToString("X2");
                        }
                    }
                    // For texts of 64 units or fewer this pads the data to exactly 128 bytes,
                    // which is 256 hex digits or 64 registers.
                    for (int j = alarmlen; j < 128; j++)
                    {
                        strMsg += "00";
                    }
                     // Command 0x8200 with the same slot address as the read; the 16-hex-digit
                     // header goes in front of the text data in a single write to 0x1200.
                     strcustom = LoadCustom(0x8200, 35840 + (uint)((kk *3) * 128), 128);
                    // Insert puts the header first, so the text data starts at register 0x1204,
                    // where Read reads it from.
                    strMsg = strMsg.Insert(0, strcustom);
                    // The 4-register header plus 64 data registers make a single 68-register write
                    // to 0x1200.
                    result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, strMsg);
                    if (result != MODBUSRESULT.OK)
                        return result;

                    strMsg = "";
                    // alarmlen is reset before each slot. Without the reset, an empty low text
                    // would start padding from the recovery text's length and send fewer than 128
                    // bytes.
                    alarmlen = 0;

                    if (!string.IsNullOrEmpty(_AinLow[kk]))
                    {
                        // The low text is encoded the same way as the recovery text: two bytes per
                        // unit, low byte first.
                        bytesalarm = System.Text.Encoding.Unicode.GetBytes(_AinLow[kk]);

                        alarmlen = bytesalarm.Length;

                        if (alarmlen > 256)
                            alarmlen = 256;

                        for (int j = 0; j < alarmlen; j++)
                        {
                            strMsg += bytesalarm[j].ToString("X2");
                        }
                    }
                    for (int j = alarmlen; j < 128; j++)
                    {
                        strMsg += "00";
                    }
                    // The low slot for kk = 1 is 35840 + 4*128 = 36352, which comes right after
                    // that channel's recovery slot at 35840 + 3*128 = 36224.
                    strcustom = LoadCustom(0x8200, 35840 + (uint)((kk * 3+1) * 128), 128);
                    strMsg = strMsg.Insert(0, strcustom);
                    result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, strMsg);
                    if (result != MODBUSRESULT.OK)
                        return result;

                    strMsg = "";
                    // This is the same reset as above, so the high slot always pads from its own
                    // text length.
                    alarmlen = 0;

                    if (!string.IsNullOrEmpty(_AinHigh[kk]))
                    {
                        bytesalarm = System.Text.Encoding.Unicode.GetBytes(_AinHigh[kk]);

                        alarmlen = bytesalarm.Length;

                        if (alarmlen > 256)
                            alarmlen = 256;

                        for (int j = 0; j < alarmlen; j++)
                        {
                            strMsg += bytesalarm[j].ToString("X2");
                        }
                    }
                    for (int j = alarmlen; j < 128; j++)
                    {
                        strMsg += "00";
                    }
                    // The high slot for kk = 7 is 35840 + 23*128 = 38784, the last of the 24
                    // slots.
                    strcustom = LoadCustom(0x8200, 35840 + (uint)((kk * 3 + 2) * 128), 128);
                    strMsg = strMsg.Insert(0, strcustom);
                    result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, strMsg);
                    if (result != MODBUSRESULT.OK)
                        return result;

                }
             

             

                /*********8个短信通知****************************************************/
                strMsg = "";
                // Each notification entry is written on its own as two registers at its TEL
                // address: the _TransTime value first, then the _Trans_Times value.
                value = Convert.ToUInt16(_TransTime[0]);
                strMsg += value.ToString("X4");

                value = Convert.ToUInt16(_Trans_Times[0]);
                strMsg += value.ToString("X4");

                result = objMB.WriteMultiRegister(Addr.ToString("X2"),
                    0x10, TEL1_AIN_Interval_send_time_address, strMsg);
                if (result != MODBUSRESULT.OK)
                    return result;
                
                strMsg = "";
                // Entry 2 takes index 1 of both arrays. Each index is paired with its TEL address
                // by hand, so the index and the address must change together if the layout moves.
                value = Convert.ToUInt16(_TransTime[1]);
                strMsg += value.ToString("X4");

                value = Convert.ToUInt16(_Trans_Times[1]);
                strMsg += value.ToString("X4");

                result = objMB.WriteMultiRegister(Addr.ToString("X2"),
                    0x10, TEL2_AIN_Interval_send_time_address, strMsg);
                if (result != MODBUSRESULT.OK)
                    return result;

                


                strMsg = "";
                value = Convert.ToUInt16(_TransTime[2]);
                strMsg += value.ToString("X4");

                value = Convert.ToUInt16(_Trans_Times[2]);
                strMsg += value.ToString("X4");

                result = objMB.WriteMultiRegister(Addr.ToString("X2"),
                    0x10, TEL3_AIN_Interval_send_time_address, strMsg);
                if (result != MODBUSRESULT.OK)
                    return result;

                


                strMsg = "";
                value = Convert.ToUInt16(_TransTime[3]);
                strMsg += value.ToString("X4");

                value = Convert.ToUInt16(_Trans_Times[3]);
                strMsg += value.ToString("X4");

                result = objMB.WriteMultiRegister(Addr.ToString("X2"),
                    0x10, TEL4_AIN_Interval_send_time_address, strMsg);
                if (result != MODBUSRESULT.OK)
                    return result;

               
                strMsg = "";
                value = Convert.ToUInt16(_TransTime[4]);
                strMsg += value.ToString("X4");

                value = Convert.ToUInt16(_Trans_Times[4]);
                strMsg += value.ToString("X4");

                result = objMB.WriteMultiRegister(Addr.ToString("X2"),
                    0x10, TEL5_AIN_Interval_send_time_address, strMsg);
                if (result != MODBUSRESULT.OK)
                    return result;

                


                strMsg = "";
                value = Convert.ToUInt16(_TransTime[5]);
                strMsg += value.ToString("X4");

                value = Convert.ToUInt16(_Trans_Times[5]);
                strMsg += value.ToString("X4");

                result = objMB.WriteMultiRegister(Addr.ToString("X2"),
                    0x10, TEL6_AIN_Interval_send_time_address, strMsg);
                if (result != MODBUSRESULT.OK)
                    return result;

               


                strMsg = "";
                value = Convert.ToUInt16(_TransTime[6]);
                strMsg += value.ToString("X4");

                value = Convert.ToUInt16(_Trans_Times[6]);
                strMsg += value.ToString("X4");

                result = objMB.WriteMultiRegister(Addr.ToString("X2"),
                    0x10, TEL7_AIN_Interval_send_time_address, strMsg);
                if (result != MODBUSRESULT.OK)
                    return result;

                
                strMsg = "";
                value = Convert.ToUInt16(_TransTime[7]);
                strMsg += value.ToString("X4");

                value = Convert.ToUInt16(_Trans_Times[7]);
                strMsg += value.ToString("X4");

                // The result of the last write is returned directly. Since every earlier write
                // returned early on failure, OK here means every write in Write succeeded.
                return objMB.WriteMultiRegister(Addr.ToString("X2"),
                    0x10, TEL8_AIN_Interval_send_time_address, strMsg);



            }

            /// <summary>
            /// Like Write, but sends the raw name strings from an import instead of the alarm
            /// texts. The names must be hex strings of the length Export_Read produces, since they
            /// are joined and sent as given.
            /// </summary>
            public MODBUSRESULT Import_Write()
            {
                // The status, timing and limit writes match Write exactly, so an imported set
                // lands in the same registers.
                string strMsg = "";
                uint value;

                for (int i = 0; i < 8; i++)
                {
                    value = Convert.ToUInt16(_AIN_Status[i]);
                    strMsg += value.ToString("X4");
                }

                MODBUSRESULT result = objMB.WriteMultiRegister(
                    Addr.ToString("X2"), 0x10, AIN1_Status_address , strMsg);
                if (result != MODBUSRESULT.OK)
                    return result;


                strMsg = "";

                for (int i = 0; i < 8; i++)
                {
                    value = Convert.ToUInt16(_AIN_Confirm_Alarm_Time[i]);
                    strMsg += value.ToString("X4");
                }

                for (int i = 0; i < 8; i++)
                {
                    value = Convert.ToUInt16(_AIN_Two_intervals_Alarm_Time[i]);
                    strMsg += value.ToString("X4");
                }

                for (int i = 0; i < 8; i++)
                {

                    value = Convert.ToUInt16(_MaximumH[i]);
                    strMsg += value.ToString("X4");

                    value = Convert.ToUInt16(_MaximumL[i]);
                    strMsg += value.ToString("X4");

                    value = Convert.ToUInt16(_MinValueH[i]);
                    strMsg += value.ToString("X4");

                    value = Convert.ToUInt16(_MinValueL[i]);
                    strMsg += value.ToString("X4");

                    value = Convert.ToUInt16(_High_limitH[i]);
                    strMsg += value.ToString("X4");

                    value = Convert.ToUInt16(_High_limitL[i]);
                    strMsg += value.ToString("X4");

                    value = Convert.ToUInt16(_Low_limitH[i]);
                    strMsg += value.ToString("X4");

                    value = Convert.ToUInt16(_Low_limitL[i]);
                    strMsg += value.ToString("X4");

                }

                // This is the same 80-register write as in Write. A failure here stops
                // Import_Write before any name is sent.
                result = objMB.WriteMultiRegister(
                    Addr.ToString("X2"), 0x10, AIN1_Confirm_Alarm_Time_address, strMsg);
                if (result != MODBUSRESULT.OK)
                    return result;



                strMsg = "";
                // String concatenation treats a null entry as empty. Each entry must already hold
                // its full 80 digits for every name to land at its own 20-register offset.
                for (int i = 0; i < 4; i++)
                {
                    // The four 80-digit strings together make 320 hex digits, the same 80
                    // registers that Export_Read read.
                    strMsg += AIN_NAME_UINT16[i];
                }

                // Channels 1-4 go to AIN1_NAME_address, the block Export_Read reads them from.
                result = objMB.WriteMultiRegister(
                    Addr.ToString("X2"), 0x10, AIN1_NAME_address , strMsg);
                if (result != MODBUSRESULT.OK)
                    return result;


                strMsg = "";
                for (int i = 0; i < 4;i++ )
                {
                    // Indices 4-7 are joined in order, so index 4 is written first and lands at
                    // AIN5_NAME_address itself.
                    strMsg += AIN_NAME_UINT16[i + 4];
                }

                result = objMB.WriteMultiRegister(
                    Addr.ToString("X2"), 0x10, AIN5_NAME_address , strMsg);
                if (result != MODBUSRESULT.OK)
                    return result;

               

                
                /*********8个短信通知****************************************************/
                strMsg = "";
                // From here on the notification writes are the same as in Write, one two-register
                // write per entry, ending with TEL8.
                value = Convert.ToUInt16(_TransTime[0]);
                strMsg += value.ToString("X4");

                value = Convert.ToUInt16(_Trans_Times[0]);
                strMsg += value.ToString("X4");

                result = objMB.WriteMultiRegister(Addr.ToString("X2"),
                    0x10, TEL1_AIN_Interval_send_time_address, strMsg);
                if (result != MODBUSRESULT.OK)
                    return result;
                
                strMsg = "";
                value = Convert.ToUInt16(_TransTime[1]);
                strMsg += value.ToString("X4");

                value = Convert.ToUInt16(_Trans_Times[1]);
                strMsg += value.ToString("X4");

                result = objMB.WriteMultiRegister(Addr.ToString("X2"),
                    0x10, TEL2_AIN_Interval_send_time_address, strMsg);
                if (result != MODBUSRESULT.OK)
                    return result;

                


                strMsg = "";
                value = Convert.ToUInt16(_TransTime[2]);
                strMsg += value.ToString("X4");

                value = Convert.ToUInt16(_Trans_Times[2]);
                strMsg += value.ToString("X4");

                result = objMB.WriteMultiRegister(Addr.ToString("X2"),
                    0x10, TEL3_AIN_Interval_send_time_address, strMsg);
                if (result != MODBUSRESULT.OK)
                    return result;

                


                strMsg = "";
                value = Convert.ToUInt16(_TransTime[3]);
                strMsg += value.ToString("X4");

                value = Convert.ToUInt16(_Trans_Times[3]);
                strMsg += value.ToString("X4");

                result = objMB.WriteMultiRegister(Addr.ToString("X2"),
                    0x10, TEL4_AIN_Interval_send_time_address, strMsg);
                if (result != MODBUSRESULT.OK)
                    return result;

               
                strMsg = "";
                value = Convert.ToUInt16(_TransTime[4]);
                strMsg += value.ToString("X4");

                value = Convert.ToUInt16(_Trans_Times[4]);
                strMsg += value.ToString("X4");

                result = objMB.WriteMultiRegister(Addr.ToString("X2"),
                    0x10, TEL5_AIN_Interval_send_time_address, strMsg);
                if (result != MODBUSRESULT.OK)
                    return result;

                


                strMsg = "";
                value = Convert.ToUInt16(_TransTime[5]);
                strMsg += value.ToString("X4");

                value = Convert.ToUInt16(_Trans_Times[5]);
                strMsg += value.ToString("X4");

                result = objMB.WriteMultiRegister(Addr.ToString("X2"),
                    0x10, TEL6_AIN_Interval_send_time_address, strMsg);
                if (result != MODBUSRESULT.OK)
                    return result;

               


                strMsg = "";
                value = Convert.ToUInt16(_TransTime[6]);
                strMsg += value.ToString("X4");

                value = Convert.ToUInt16(_Trans_Times[6]);
                strMsg += value.ToString("X4");

                result = objMB.WriteMultiRegister(Addr.ToString("X2"),
                    0x10, TEL7_AIN_Interval_send_time_address, strMsg);
                if (result != MODBUSRESULT.OK)
                    return result;

                
                strMsg = "";
                value = Convert.ToUInt16(_TransTime[7]);
                strMsg += value.ToString("X4");

                value = Convert.ToUInt16(_Trans_Times[7]);
                strMsg += value.ToString("X4");

                // This returns the last write's result directly, as Write does.
                return objMB.WriteMultiRegister(Addr.ToString("X2"),
                    0x10, TEL8_AIN_Interval_send_time_address, strMsg);

                
            }
        }
       
        /// <summary>
        /// Holds the union-alarm SMS and dialling flags for ten notification entries, four
        /// registers each, starting at 0x0170.
        /// </summary>
        public class RegAIN_ALARM
        {
            /// <summary>
            /// This is the start of the ten four-register entries. Read fetches all 40 registers
            /// from here, and Write never addresses it directly.
            /// </summary>
            const int TEL1_AIN_Interval_send_time_address = 0x0170;
            /// <summary>
            /// The union addresses step by 4, so each write reaches the third and fourth registers
            /// of its entry: entry n starts at 0x0170 + (n-1)*4.
            /// </summary>
            const int TEL1_AIN_Union_ALARM_SMS_address = 0x0172;
            const int TEL2_AIN_Union_ALARM_SMS_address = 0x0176;
            const int TEL3_AIN_Union_ALARM_SMS_address = 0x017A;
            const int TEL4_AIN_Union_ALARM_SMS_address = 0x017E;
            const int TEL5_AIN_Union_ALARM_SMS_address = 0x0182;
            const int TEL6_AIN_Union_ALARM_SMS_address = 0x0186;
            const int TEL7_AIN_Union_ALARM_SMS_address = 0x018A;
            const int TEL8_AIN_Union_ALARM_SMS_address = 0x018E;
            const int TEL9_AIN_Union_ALARM_SMS_address = 0x0192;
            const int TEL10_AIN_Union_ALARM_SMS_address = 0x0196;

            
            ushort[] _TransTime;

            /// <summary>
            /// The getter returns the array itself and the setter replaces it. Callers that change
            /// elements change this object's state with no copy in between.
            /// </summary>
            public ushort[] TransTime
            {
                get
                {
                    return _TransTime;
                }
                set
                {
                    _TransTime = value;
                }
            }
          

            ushort[] _Trans_Times;

            public ushort[] Trans_Times
            {
                get
                {
                    return _Trans_Times;
                }
                set
                {
                    _Trans_Times = value;
                }
            }
            

            /// <summary>
            /// _AlarmSMS[i] mirrors register i*4+2 of entry i+1, the first of the two registers
            /// written to its union address.
            /// </summary>
            ushort[] _AlarmSMS;

            /// <summary>
            /// Write indexes 0-9, so assigning an array shorter than ten makes Write throw
            /// IndexOutOfRangeException before it reaches the missing entries.
            /// </summary>
            public ushort[] AlarmSMS
            {
                get
                {
                    return _AlarmSMS;
                }
                set
                {
                    _AlarmSMS = value;
                }
            }
            
           

            /// <summary>
            /// _AINDialing[i] mirrors register i*4+3 of the same entry and is sent right after the
            /// SMS value.
            /// </summary>
            ushort[] _AINDialing;

            public ushort[] AINDialing
            {
                get
                {
                    return _AINDialing;
                }
                set
                {
                    _AINDialing = value;
                }
            }
            

         

            Modbus objMB;

            /// <summary>
            /// Every request sends this as two hex digits, the same way as in RegAINTRIGGER.
            /// </summary>
            byte Addr;

            /// <summary>
            /// All four arrays hold ten entries, one per notification entry; Read and Write index
            /// 0-9 with no bounds check.
            /// </summary>
            public RegAIN_ALARM(byte _Addr, Modbus mb)
            {
                objMB = mb;
                Addr = _Addr;
              
                // All four arrays start at zero. Calling Write before a successful Read sends
                // zeros for every SMS and dialling flag.
                _TransTime = new ushort[10];
                _Trans_Times = new ushort[10];
                _AlarmSMS = new ushort[10];
                _AINDialing = new ushort[10];
                
            }

            /// <summary>
            /// Reads 40 registers from 0x0170 and keeps only offsets i*4+2 and i*4+3; the interval
            /// fields in the same block are left untouched here.
            /// </summary>
            public MODBUSRESULT Read()
            {

                string strMsg = "";


                //读取报警设置
                MODBUSRESULT result = objMB.ReadMultiRegister(
                    Addr.ToString("X2"), 0x03,
                    TEL1_AIN_Interval_send_time_address,
                    10 * 4, out strMsg);

                if (result == MODBUSRESULT.OK)
                {
                    try
                    {
                        // Entry 10 (i = 9) reads offsets 38 and 39, the last two of the 40
                        // registers.
                        for (int i = 0; i < 10; i++)
                        {
                            _AlarmSMS[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 4 + 2, 1), 16);
                            _AINDialing[i] = Convert.ToUInt16(Modbus.GetRegValue(strMsg, i * 4 + 3, 1), 16);
                        }

                        // OK is returned only after all ten pairs parsed. A parse error partway
                        // through leaves the earlier entries updated.
                        return MODBUSRESULT.OK;
                    }
                    catch (Exception err)
                    {
                        return MODBUSRESULT.DataFormatError;;
                    }
                }
                else
                {
                    return result;
                }


                  

                
            }
            /// <summary>
            /// Writes each entry's SMS and dialling pair separately. A failed write returns its
            /// result at once; otherwise the last write's result is returned.
            /// </summary>
            public MODBUSRESULT Write()
            {
                string strMsg;
                uint value;





                // Each write sends two registers, the SMS value then the dialling value, so entry
                // 1 covers 0x0172 and 0x0173.
                strMsg = "";
                value = Convert.ToUInt16(_AlarmSMS[0]);
                strMsg += value.ToString("X4");

                value = Convert.ToUInt16(_AINDialing[0]);
                strMsg += value.ToString("X4");

              
                MODBUSRESULT result = objMB.WriteMultiRegister(Addr.ToString("X2"),
                    0x10, TEL1_AIN_Union_ALARM_SMS_address, strMsg);
                if (result != MODBUSRESULT.OK)
                    return result;

                strMsg = "";
                value = Convert.ToUInt16(_AlarmSMS[1]);
                strMsg += value.ToString("X4");

                value = Convert.ToUInt16(_AINDialing[1]);
                strMsg += value.ToString("X4");


                // Entry 2 goes to 0x0176 and 0x0177. Its first two registers, 0x0174 and 0x0175,
                // are never touched.
                result = objMB.WriteMultiRegister(Addr.ToString("X2"),
                   0x10, TEL2_AIN_Union_ALARM_SMS_address, strMsg);
                if (result != MODBUSRESULT.OK)
                    return result;

                strMsg = "";
                value = Convert.ToUInt16(_AlarmSMS[2]);
                strMsg += value.ToString("X4");

                value = Convert.ToUInt16(_AINDialing[2]);
                strMsg += value.ToString("X4");

                result = objMB.WriteMultiRegister(Addr.ToString("X2"),
                    0x10, TEL3_AIN_Union_ALARM_SMS_address, strMsg);
                if (result != MODBUSRESULT.OK)
                    return result;

                strMsg = "";
                value = Convert.ToUInt16(_AlarmSMS[3]);
                strMsg += value.ToString("X4");

                value = Convert.ToUInt16(_AINDialing[3]);
                strMsg += value.ToString("X4");

                result = objMB.WriteMultiRegister(Addr.ToString("X2"),
                    0x10, TEL4_AIN_Union_ALARM_SMS_address, strMsg);
                if (result != MODBUSRESULT.OK)
                    return result;

                strMsg = "";
                value = Convert.ToUInt16(_AlarmSMS[4]);
                strMsg += value.ToString("X4");

                value = Convert.ToUInt16(_AINDialing[4]);
                strMsg += value.ToString("X4");

                result = objMB.WriteMultiRegister(Addr.ToString("X2"),
                    0x10, TEL5_AIN_Union_ALARM_SMS_address, strMsg);
                if (result != MODBUSRESULT.OK)
                    return result;

                strMsg = "";
                value = Convert.ToUInt16(_AlarmSMS[5]);
                strMsg += value.ToString("X4");

                value = Convert.ToUInt16(_AINDialing[5]);
                strMsg += value.ToString("X4");

                result = objMB.WriteMultiRegister(Addr.ToString("X2"),
                    0x10, TEL6_AIN_Union_ALARM_SMS_address, strMsg);
                if (result != MODBUSRESULT.OK)
                    return result;

                strMsg = "";
                value = Convert.ToUInt16(_AlarmSMS[6]);
                strMsg += value.ToString("X4");

                value = Convert.ToUInt16(_AINDialing[6]);
                strMsg += value.ToString("X4");

                result = objMB.WriteMultiRegister(Addr.ToString("X2"),
                    0x10, TEL7_AIN_Union_ALARM_SMS_address, strMsg);
                if (result != MODBUSRESULT.OK)
                    return result;

                strMsg = "";
                value = Convert.ToUInt16(_AlarmSMS[7]);
                strMsg += value.ToString("X4");

                value = Convert.ToUInt16(_AINDialing[7]);
                strMsg += value.ToString("X4");

                result = objMB.WriteMultiRegister(Addr.ToString("X2"),
                    0x10, TEL8_AIN_Union_ALARM_SMS_address, strMsg);
                if (result != MODBUSRESULT.OK)
                    return result;

                strMsg = "";
                value = Convert.ToUInt16(_AlarmSMS[8]);
                strMsg += value.ToString("X4");

                value = Convert.ToUInt16(_AINDialing[8]);
                strMsg += value.ToString("X4");

                // Entry 9 (index 8) goes to 0x0192, which is 0x0172 + 8*4.
                result = objMB.WriteMultiRegister(Addr.ToString("X2"),
                    0x10, TEL9_AIN_Union_ALARM_SMS_address, strMsg);
                if (result != MODBUSRESULT.OK)
                    return result;

                strMsg = "";
                value = Convert.ToUInt16(_AlarmSMS[9]);
                strMsg += value.ToString("X4");

                value = Convert.ToUInt16(_AINDialing[9]);
                strMsg += value.ToString("X4");

                // The tenth write's result is returned directly. Entries before a failed write
                // keep their new values on the unit.
                return objMB.WriteMultiRegister(Addr.ToString("X2"),
                    0x10, TEL10_AIN_Union_ALARM_SMS_address, strMsg);
            }
           
        }

        public partial class RegDOUT_COF
        {
 
            /// <summary>
            /// The status block starts at 0x0060.
            /// </summary>
            const int DOUT1_Status_address = 0x0060;

            const int DOUT1_Name_address = 0x0540;

            const int DOUT1_CLOSE_DIS_address = 0x0410;

            /// <summary>
            /// Close-display names for outputs 3 onward start 0x40 registers after output 1's, the
            /// same step as the open-display names.
            /// </summary>
            const int DOUT3_CLOSE_DIS_address = 0x0450;

            /// <summary>
            /// Open-display names start 0x80 registers after the matching close-display addresses:
            /// 0x0410 to 0x0490 for output 1, and 0x0450 to 0x04D0 for output 3.
            /// </summary>
            const int DOUT1_OPEN_DIS_address = 0x0490;

            const int DOUT3_OPEN_DIS_address = 0x04D0;

            const int DOUT1_Confirm_Alarm_Time_address = 0x1010;


            ushort[] _DOUT_Confirm_Alarm_Time;
            /// <summary>
            /// As in the other classes, the getter hands out the array itself and the setter
            /// replaces it, so callers share state with this object.
            /// </summary>
            public ushort[] DOUT_Confirm_Alarm_Time
            {
                get
                {
                    return _DOUT_Confirm_Alarm_Time;
                }
                set
                {
                    _DOUT_Confirm_Alarm_Time = value;
                }
            }

            
            
            ushort[] _DOUT_Status;
            public ushort[] DOUT_Status
            {
                get
                {
                    return _DOUT_Status;
                }
                set
                {
                    _DOUT_Status = value;
                }
            }

            

            ushort[] _DOUT_Settings;


			/// <summary>
			/// DOUT_Settings exposes _DOUT_Settings with no copy. An element changed through the
			/// property is changed in this object.
			/// </summary>
			public ushort[] DOUT_Settings
            {
                get
                {
                    return _DOUT_Settings;
                }
                set
                {
					_DOUT_Settings = value;
                }
            }


            ushort[] _DOUT_Close_time;

			public ushort[] DOUT_Close_time
			{
				get
				{
					return _DOUT_Close_time;
				}
				set
				{
					_DOUT_Close_time = value;
				}
			}
    
          
            ushort[] _DOUT_Interval_time;
            public ushort[] DOUT_Interval_time
            {
                get
                {
                    return _DOUT_Interval_time;
                }
                set
                {
                    _DOUT_Interval_time = value;
                }
            }

          

            ushort[] _DOUT_Close_Frequency;
            public ushort[] DOUT_Close_Frequency
            {
                get
                {
                    return _DOUT_Close_Frequency;
                }
                set
                {
                    _DOUT_Close_Frequency = value;
                }
            }
  
   
          
            /// <summary>
            /// The three name arrays stand for the output names, close-display names and
            /// open-display names, matching the three address groups declared above.
            /// </summary>
            string[] _DOUT_NAME;

            string[] _DOUT_CLOSE_DIS_NAME;

            string[] _DOUT_OPEN_DIS_NAME;

            
            
            string[] _DOUT_NAME_UINT16;

            string[] _DOUT_CLOSE_DIS_NAME_UINT16;

            string[] _DOUT_OPEN_DIS_NAME_UINT16;

            
          

            /// <summary>
            /// objMB and Addr play the same part as in RegAINTRIGGER: the connection used for
            /// requests and the device address sent with each one.
            /// </summary>
            Modbus objMB;

            byte Addr;
        }
    }
   
}
