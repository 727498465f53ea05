/*
 * Keeps a RegMASTER2 instance in step with a remote Modbus unit. Read pulls holding registers from
 * the unit at Addr into the per-entry arrays, and Write packs those arrays back into hex text and
 * sends it to the same register blocks. Both methods walk seven blocks in the same order: two
 * blocks of six 16-register entries (indices 0–5 and 6–11), one block of four entries (12–15), a
 * 16-register high/low block, and four 80-register name blocks of four 20-register names each.
 * Register data moves through objMB's ReadMultiRegister and WriteMultiRegister as hex text, four
 * hex digits per register. Each method stops at the first failing block, so the arrays, or the
 * unit's registers, can be left partly updated.
 */
using System;
using System.Text;

namespace MODBUS
{
    public partial class RemoteMCU
    {
        /// <summary>
        /// Modbus MASTER REIGISTER CLASS
        /// 遠程MASTER控制單元 數據類
        /// </summary>
        public partial class RegMASTER2
        {
            /// <summary>
            /// Read data from Modbus I/O Module.
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT Read()
            {
                // Read different section for I/O1 to I/O3
                string res = "";
                // Function code 0x03 is the Modbus read-holding-registers request, and the slave
                // address is passed as two hex digits, so Addr 1 becomes "01". The 96 registers
                // cover six entries of 16 registers each. On success, res holds the register
                // contents as hex text, which the loop below slices with Modbus.GetRegValue(res,
                // register index, 1).
                MODBUSRESULT mr = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03,
                    Expand_Register33_start_address, 96
                    , out res);
                // Any result other than OK goes back to the caller through the else branch, and
                // nothing from this block is stored.
                if (mr == MODBUSRESULT.OK)
                {
                    // Any exception thrown while slicing or parsing a register, such as text that
                    // is not valid hex or too large for 16 bits, becomes DataFormatError. Entries
                    // decoded before the exception keep their new values.
                    try
                    {
                        // Entry i starts at register i * 16 of the block. Offsets 0–11 hold the
                        // numeric fields and offsets 12–15 hold the short name field, so entry 2's
                        // status is register 33 of the block.
                        for (int i = 0; i < 6; i++)
                        {
                            // Each value is taken as a single register and parsed as base-16 text,
                            // so "00FF" becomes 255.
                            _Expand_Register[i] = Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 0, 1), 16);         //位置
                            _Expand_Register_Status[i] = Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 1, 1), 16);  //狀態
                            _Expand_Register_ID[i] = Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 2, 1), 16);      //ID
                            _Expand_Register_IOID[i] = Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 3, 1), 16);    //I/O ID
                            _Expand_Register_TYPE[i] = Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 4, 1), 16);    //Type
                            _Expand_Register_Confirm_time[i] = Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 5, 1), 16);    //結合時間
                            _Expand_Register_Interval_time[i] = Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 6, 1), 16);    //間隔時間
                            _Function_code[i] = Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 7, 1), 16);    //數據狀態碼
                            _Expand_Register_High_limitH[i] = Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 8, 1), 16);    //電子濃度上限值(高位)
                            _Expand_Register_High_limitL[i] = Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 9, 1), 16);    //電子濃度上限值(低位)
                            _Expand_Register_Low_limitH[i] = Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 10, 1), 16);    //電子濃度下限值(高位)
                            _Expand_Register_Low_limitL[i] = Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 11, 1), 16);    //電子濃度下限值(低位)

                            // Registers 12–15 of the entry carry the first four characters of the
                            // name that Write packs into the entry, one UTF-16 code unit per
                            // register.
                            String str = "";
                            for (int j = 0; j < 4; j++)
                            {
                                str = str + (char)Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 12 + j, 1), 16);    //設備名稱
                            }
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return mr;

                res = "";
                // The second block uses the same 16-register layout, and block entry i is stored
                // at array index 6 + i.
                mr = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03,
                   Expand_Register39_start_address, 96
                   , out res);
                if (mr == MODBUSRESULT.OK)
                {
                    try
                    {
                        //I/O2
                        for (int i = 0; i < 6; i++)
                        {
                            _Expand_Register[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 0, 1), 16);         //位置
                            _Expand_Register_Status[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 1, 1), 16);  //狀態
                            _Expand_Register_ID[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 2, 1), 16);      //ID
                            _Expand_Register_IOID[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 3, 1), 16);    //I/O ID
                            _Expand_Register_TYPE[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 4, 1), 16);    //Type
                            _Expand_Register_Confirm_time[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 5, 1), 16);    //結合時間
                            _Expand_Register_Interval_time[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 6, 1), 16);    //間隔時間
                            _Function_code[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 7, 1), 16);    //數據狀態碼
                            _Expand_Register_High_limitH[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 8, 1), 16);    //電子濃度上限值(高位)
                            _Expand_Register_High_limitL[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 9, 1), 16);    //電子濃度上限值(低位)
                            _Expand_Register_Low_limitH[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 10, 1), 16);    //電子濃度下限值(高位)
                            _Expand_Register_Low_limitL[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 11, 1), 16);    //電子濃度下限值(低位)

                            String str = "";
                            for (int j = 0; j < 4; j++)
                            {
                                str = str + (char)Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 12 + j, 1), 16);    //設備名稱
                            }
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return mr;


                res = "";
                // The third block holds only four entries, so 64 registers (4 × 16) are read and
                // stored at indices 12–15, which fills the last slots of the 16-entry layout.
                mr = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03,
                    Expand_Register45_start_address, 64
                    , out res);
                if (mr == MODBUSRESULT.OK)
                {
                    try
                    {
                        //I/O AI
                        for (int i = 0; i < 4; i++)
                        {
                            _Expand_Register[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 0, 1), 16);         //位置
                            _Expand_Register_Status[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 1, 1), 16);  //狀態
                            _Expand_Register_ID[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 2, 1), 16);      //ID
                            _Expand_Register_IOID[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 3, 1), 16);    //I/O ID
                            _Expand_Register_TYPE[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 4, 1), 16);    //Type
                            _Expand_Register_Confirm_time[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 5, 1), 16);    //結合時間
                            _Expand_Register_Interval_time[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 6, 1), 16);    //間隔時間
                            _Function_code[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 7, 1), 16);    //數據狀態碼
                            _Expand_Register_High_limitH[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 8, 1), 16);    //電子濃度上限值(高位)
                            _Expand_Register_High_limitL[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 9, 1), 16);    //電子濃度上限值(低位)
                            _Expand_Register_Low_limitH[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 10, 1), 16);    //電子濃度下限值(高位)
                            _Expand_Register_Low_limitL[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 11, 1), 16);    //電子濃度下限值(低位)

                            String str = "";
                            for (int j = 0; j < 4; j++)
                            {
                                str = str + (char)Convert.ToUInt16(Modbus.GetRegValue(res, i * 16 + 12 + j, 1), 16);    //設備名稱
                            }
                        }

                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return mr;


                res = "";
                // The high/low block is 16 single-register values, one per array slot, rather than
                // 16-register entries.
                mr = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03,
                    Expand_Register1_high_low_address, 16
                    , out res);
                if (mr == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 16; i++)
                        {
                            // Register i of this block maps straight to _high_low[i].
                            _high_low[i] = Convert.ToUInt16(Modbus.GetRegValue(res, i, 1), 16);
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return mr;


                res = "";
                // Four name blocks follow, each 80 registers long and holding four names of 20
                // registers. This one fills names 0–3, and the next three fill names 4–7, 8–11 and
                // 12–15.
                mr = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03,
                    Expand_Register1_NAME_address, 80
                    , out res);
                if (mr == MODBUSRESULT.OK)
                {
                    try
                    {
                        //I/O1 NAME
                        for (int i = 0; i < 4; i++)
                        {
                            String str = "";
                            for (int j = 0; j < 20; j++)
                            {
                                // Each register becomes one char, so every decoded name is exactly
                                // 20 characters long. The zero registers that Write pads with come
                                // back as '\0' characters and are not trimmed, so "PUMP" reads
                                // back as "PUMP" followed by sixteen '\0'.
                                str = str + (char)Convert.ToUInt16(Modbus.GetRegValue(res, i * 20 + j, 1), 16);
                            }
                            // In Read, only the four name blocks assign _Expand_Register_NAME. The
                            // short name registers inside each entry never reach this array.
                            _Expand_Register_NAME[i] = str;
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return mr;


                res = "";
                // The second name block supplies names 4–7.
                mr = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03,
                    Expand_Register5_NAME_address, 80
                    , out res);
                if (mr == MODBUSRESULT.OK)
                {
                    try
                    {
                        //I/O2 NAME
                        for (int i = 0; i < 4; i++)
                        {
                            String str = "";
                            for (int j = 0; j < 20; j++)
                            {
                                str = str + (char)Convert.ToUInt16(Modbus.GetRegValue(res, i * 20 + j, 1), 16);
                            }
                            _Expand_Register_NAME[4 + i] = str;
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return mr;

                res = "";
                // The third name block supplies names 8–11.
                mr = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03,
                    Expand_Register9_NAME_address, 80
                    , out res);
                if (mr == MODBUSRESULT.OK)
                {
                    try
                    {
                        //AI NAME
                        for (int i = 0; i < 4; i++)
                        {
                            String str = "";
                            for (int j = 0; j < 20; j++)
                            {
                                str = str + (char)Convert.ToUInt16(Modbus.GetRegValue(res, i * 20 + j, 1), 16);
                            }
                            _Expand_Register_NAME[8 + i] = str;
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return mr;

                res = "";
                // The fourth name block supplies names 12–15, the last slots of the array.
                mr = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03,
                    Expand_Register13_NAME_address, 80
                    , out res);
                if (mr == MODBUSRESULT.OK)
                {
                    try
                    {
                        //AI NAME
                        for (int i = 0; i < 4; i++)
                        {
                            String str = "";
                            for (int j = 0; j < 20; j++)
                            {
                                str = str + (char)Convert.ToUInt16(Modbus.GetRegValue(res, i * 20 + j, 1), 16);
                            }
                            _Expand_Register_NAME[12 + i] = str;
                        }
                        // OK is returned only here, after all seven blocks have been read and
                        // decoded.
                        return MODBUSRESULT.OK;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return mr;
            }

            /// <summary>
            /// 將 Modbus 暫存器數據寫入 I/O module.
            /// Write data to Registers.
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT Write()
            {
                // Builds one hex string per section, four hex digits per register, and writes the
                // sections in the same order Read reads them. It stops at the first failed write and
                // returns that result; otherwise the result of the last name write is returned. A
                // section that was already sent stays written even if a later one fails.
                string res = "";
                // Reg is reused for every field. Convert.ToUInt16 on a ushort leaves the value
                // unchanged.
                ushort Reg;
                // Entry i takes 64 hex characters: 12 fields of 4 digits, then 16 digits of name.
                // Six entries therefore make 384 characters, which are the 96 registers Read
                // fetches from the same start address.
                for (int i = 0; i < 6; i++)
                {
                    //位置
                    Reg = Convert.ToUInt16(_Expand_Register[i]);
                    // X4 gives four upper-case hex digits with leading zeros, so 300 becomes
                    // "012C", exactly one register.
                    res = res + Reg.ToString("X4");

                    //狀態
                    Reg = Convert.ToUInt16(_Expand_Register_Status[i]);
                    res = res + Reg.ToString("X4");

                    //ID     
                    Reg = Convert.ToUInt16(_Expand_Register_ID[i]);
                    res = res + Reg.ToString("X4");

                    //I/O ID
                    Reg = Convert.ToUInt16(_Expand_Register_IOID[i]);
                    res = res + Reg.ToString("X4");

                    //Type
                    Reg = Convert.ToUInt16(_Expand_Register_TYPE[i]);
                    res = res + Reg.ToString("X4");

                    //結合時間
                    Reg = Convert.ToUInt16(_Expand_Register_Confirm_time[i]);
                    res = res + Reg.ToString("X4");

                    //間隔時間
                    Reg = Convert.ToUInt16(_Expand_Register_Interval_time[i]);
                    res = res + Reg.ToString("X4");

                    //功能碼
                    Reg = Convert.ToUInt16(_Function_code[i]);
                    res = res + Reg.ToString("X4");

                    //電子濃度上限值(高位)
                    Reg = Convert.ToUInt16(_Expand_Register_High_limitH[i]);
                    res = res + Reg.ToString("X4");

                    //電子濃度上限值(低位)
                    Reg = Convert.ToUInt16(_Expand_Register_High_limitL[i]);
                    res = res + Reg.ToString("X4");

                    //電子濃度下限值(高位)
                    Reg = Convert.ToUInt16(_Expand_Register_Low_limitH[i]);
                    res = res + Reg.ToString("X4");

                    //電子濃度下限值(低位)
                    Reg = Convert.ToUInt16(_Expand_Register_Low_limitL[i]);
                    res = res + Reg.ToString("X4");

                    //設備名稱
                    int cnt = 0;
                    // A null or empty name adds no bytes here, and the padding loop below turns it
                    // into four zero registers.
                    if (!String.IsNullOrEmpty(_Expand_Register_NAME[i]))
                    {
                        // Big-endian UTF-16 puts each character's high byte first, two bytes per
                        // character. Each character therefore fills one register, in the form Read
                        // turns back into a char.
                        byte[] bNAME = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i]);
                        cnt = bNAME.Length;
                        // Only the first 8 bytes fit the entry's four name registers, which is the
                        // first four characters. Longer names are cut here but are written with up
                        // to 20 characters in the name blocks further down.
                        if (cnt > 8) cnt = 8;
                        for (int j = 0; j < cnt; j++)
                        {
                            res = res + ((Byte)bNAME[j]).ToString("X2");
                        }
                    }
                    // The padding fills the name field out to 8 bytes, so every entry stays at
                    // exactly 16 registers.
                    for (int j = cnt; j < 8; j++)
                    {
                        res = res + "00";
                        // j advances twice per pass and two zero bytes are appended each time, so
                        // the padding adds whole registers. UTF-16 byte counts are always even.
                        // For example, a one-character name gives cnt 2, and the loop runs for j =
                        // 2, 4 and 6, adding six zero bytes.
                        j++;
                        res = res + "00";
                    }
                }
                // Function code 0x10 is the Modbus write-multiple-registers request. It goes to
                // the start address that Read uses for entries 0–5.
                MODBUSRESULT mr = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10,
                    Expand_Register33_start_address, res);
                if (mr != MODBUSRESULT.OK)
                    return mr;


                //I/O2
                res = "";
                // Entries 6–11 are packed the same way and sent to the start address that Read
                // uses for its second block.
                for (int i = 0; i < 6; i++)
                {
                    //位置
                    Reg = Convert.ToUInt16(_Expand_Register[6 + i]);
                    res = res + Reg.ToString("X4");

                    //狀態
                    Reg = Convert.ToUInt16(_Expand_Register_Status[6 + i]);
                    res = res + Reg.ToString("X4");

                    //ID     
                    Reg = Convert.ToUInt16(_Expand_Register_ID[6 + i]);
                    res = res + Reg.ToString("X4");

                    //I/O ID
                    Reg = Convert.ToUInt16(_Expand_Register_IOID[6 + i]);
                    res = res + Reg.ToString("X4");

                    //Type
                    Reg = Convert.ToUInt16(_Expand_Register_TYPE[6 + i]);
                    res = res + Reg.ToString("X4");

                    //結合時間
                    Reg = Convert.ToUInt16(_Expand_Register_Confirm_time[6 + i]);
                    res = res + Reg.ToString("X4");

                    //間隔時間
                    Reg = Convert.ToUInt16(_Expand_Register_Interval_time[6 + i]);
                    res = res + Reg.ToString("X4");

                    //功能碼
                    Reg =Convert.ToUInt16(_Function_code[6 + i]);
                    res = res + Reg.ToString("X4");

                    //電子濃度上限值(高位)
                    Reg = Convert.ToUInt16(_Expand_Register_High_limitH[6 + i]);
                    res = res + Reg.ToString("X4");

                    //電子濃度上限值(低位)
                    Reg = Convert.ToUInt16(_Expand_Register_High_limitL[6 + i]);
                    res = res + Reg.ToString("X4");

                    //電子濃度下限值(高位)
                    Reg = Convert.ToUInt16(_Expand_Register_Low_limitH[6 + i]);
                    res = res + Reg.ToString("X4");

                    //電子濃度下限值(低位)
                    Reg = Convert.ToUInt16(_Expand_Register_Low_limitL[6 + i]);
                    res = res + Reg.ToString("X4");

                    //設備名稱
                    int cnt = 0;
                    // The name is checked for null or empty here just as in the first block, then
                    // encoded, cut to 8 bytes and padded.
                    if (!String.IsNullOrEmpty(_Expand_Register_NAME[6 + i]))
                    {
                        byte[] bNAME = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[6 + i]);
                        cnt = bNAME.Length;
                        if (cnt > 8) cnt = 8;
                        for (int j = 0; j < cnt; j++)
                        {
                            res = res + ((Byte)bNAME[j]).ToString("X2");
                        }
                    }
                    for (int j = cnt; j < 8; j++)
                    {
                        res = res + "00";
                        j++;
                        res = res + "00";
                    }
                }
                // A failed write here returns at once, so entries 0–5 stay written on the unit
                // while the later blocks are not sent.
                mr = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10,
                    Expand_Register39_start_address, res);
                if (mr != MODBUSRESULT.OK)
                    return mr;


                //AI
                res = "";
                // The third block packs only entries 12–15, 4 × 64 = 256 hex characters, matching
                // the 64 registers Read fetches.
                for (int i = 0; i < 4; i++)
                {
                    //位置
                    Reg = Convert.ToUInt16(_Expand_Register[12 + i]);
                    res = res + Reg.ToString("X4");

                    //狀態
                    Reg = Convert.ToUInt16(_Expand_Register_Status[12 + i]);
                    res = res + Reg.ToString("X4");

                    //ID     
                    Reg = Convert.ToUInt16(_Expand_Register_ID[12 + i]);
                    res = res + Reg.ToString("X4");

                    //I/O ID
                    Reg = Convert.ToUInt16(_Expand_Register_IOID[12 + i]);
                    res = res + Reg.ToString("X4");

                    //Type
                    Reg = Convert.ToUInt16(_Expand_Register_TYPE[12 + i]);
                    res = res + Reg.ToString("X4");

                    //結合時間
                    Reg = Convert.ToUInt16(_Expand_Register_Confirm_time[12 + i]);
                    res = res + Reg.ToString("X4");

                    //間隔時間
                    Reg = Convert.ToUInt16(_Expand_Register_Interval_time[12 + i]);
                    res = res + Reg.ToString("X4");

                    //功能碼
                    Reg = Convert.ToUInt16(_Function_code[12 + i]);
                    res = res + Reg.ToString("X4");

                    //電子濃度上限值(高位)
                    Reg = Convert.ToUInt16(_Expand_Register_High_limitH[12 + i]);
                    res = res + Reg.ToString("X4");

                    //電子濃度上限值(低位)
                    Reg = Convert.ToUInt16(_Expand_Register_High_limitL[12 + i]);
                    res = res + Reg.ToString("X4");

                    //電子濃度下限值(高位)
                    Reg = Convert.ToUInt16(_Expand_Register_Low_limitH[12 + i]);
                    res = res + Reg.ToString("X4");

                    //電子濃度下限值(低位)
                    Reg = Convert.ToUInt16(_Expand_Register_Low_limitL[12 + i]);
                    res = res + Reg.ToString("X4");

                    //設備名稱
                    int cnt = 0;
                    if (!String.IsNullOrEmpty(_Expand_Register_NAME[12 + i]))
                    {
                        byte[] bNAME = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[12 + i]);
                        cnt = bNAME.Length;
                        if (cnt > 8) cnt = 8;
                        for (int j = 0; j < cnt; j++)
                        {
                            res = res + ((Byte)bNAME[j]).ToString("X2");
                        }
                    }
                    for (int j = cnt; j < 8; j++)
                    {
                        res = res + "00";
                        j++;
                        res = res + "00";
                    }
                }
                // This block goes to the start address that Read uses for entries 12–15.
                mr = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10,
                    Expand_Register45_start_address, res);
                if (mr != MODBUSRESULT.OK)
                    return mr;


                // The 16 high/low values go out as 16 consecutive registers, 64 hex characters in
                // all.
                res = "";
                for (int i = 0; i < 16; i++)
                {
                    Reg = Convert.ToUInt16(_high_low[i]);
                    res = res + Reg.ToString("X4");
                }
                // This block is sent to the same address that Read uses for _high_low.
                mr = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10,
                    Expand_Register1_high_low_address, res);
                if (mr != MODBUSRESULT.OK)
                    return mr;


                res = "";
                for (int i = 0; i < 4; i++)
                {
                    // In the name blocks each name gets exactly 40 bytes, or 20 registers. Four
                    // names make 160 bytes, or 80 registers, matching Read's 80-register name
                    // reads.
                    int cnt;
                    //設備名稱
                    if (!String.IsNullOrEmpty(_Expand_Register_NAME[i]))
                    {
                        // The same big-endian UTF-16 encoding as the entry names is used, one
                        // character per register.
                        byte[] bNAME = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i]);
                        cnt = bNAME.Length;
                        // Names longer than 20 characters are cut to their first 40 bytes. A
                        // shorter name such as "PUMP" gives 8 bytes followed by 32 zero bytes of
                        // padding.
                        if (cnt > 40) cnt = 40;
                        for (int j = 0; j < cnt; j++)
                        {
                            res = res + ((Byte)bNAME[j]).ToString("X2");
                        }
                    }
                    else
                        cnt = 0;

                    // Unlike the entry padding above, this loop adds one zero byte per pass, so it
                    // fills any remaining count up to 40.
                    for (int j = cnt; j < 40; j++)
                    {
                        res = res + "00";
                    }
                }
                // Names 0–3 go to the first name block, and names 4–7, 8–11 and 12–15 follow in
                // the next three blocks.
                mr = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10,
                                    Expand_Register1_NAME_address, res);
                if (mr != MODBUSRESULT.OK)
                    return mr;


                res = "";
                for (int i = 0; i < 4; i++)
                {
                    int cnt;
                    //設備名稱
                    if (!String.IsNullOrEmpty(_Expand_Register_NAME[4 + i]))
                    {
                        // Names 4–7 are encoded and cut to 40 bytes in the same way.
                        byte[] bNAME = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[4 + i]);
                        cnt = bNAME.Length;
                        if (cnt > 40) cnt = 40;
                        for (int j = 0; j < cnt; j++)
                        {
                            res = res + ((Byte)bNAME[j]).ToString("X2");
                        }
                    }
                    else
                        cnt = 0;

                    for (int j = cnt; j < 40; j++)
                    {
                        res = res + "00";
                    }
                }
                // A failure here leaves names 0–3 already written on the unit.
                mr = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10,
                    Expand_Register5_NAME_address, res);
                if (mr != MODBUSRESULT.OK)
                    return mr;


                res = "";
                for (int i = 0; i < 4; i++)
                {
                    int cnt;
                    //設備名稱
                    if (!String.IsNullOrEmpty(_Expand_Register_NAME[8 + i]))
                    {
                        // Names 8–11 are encoded and cut to 40 bytes in the same way.
                        byte[] bNAME = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[8 + i]);
                        cnt = bNAME.Length;
                        if (cnt > 40) cnt = 40;
                        for (int j = 0; j < cnt; j++)
                        {
                            res = res + ((Byte)bNAME[j]).ToString("X2");
                        }
                    }
                    else
                        cnt = 0;

                    for (int j = cnt; j < 40; j++)
                    {
                        res = res + "00";
                    }
                }
                // A failure here skips only the last name block; everything before it is already
                // on the unit.
                mr = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10,
                    Expand_Register9_NAME_address, res);
                if (mr != MODBUSRESULT.OK)
                    return mr;


                res = "";
                for (int i = 0; i < 4; i++)
                {
                    int cnt;
                    //設備名稱
                    if (!String.IsNullOrEmpty(_Expand_Register_NAME[12 + i]))
                    {
                        // Names 12–15, the last slots of the array, fill the fourth name block.
                        byte[] bNAME = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[12 + i]);
                        cnt = bNAME.Length;
                        if (cnt > 40) cnt = 40;
                        for (int j = 0; j < cnt; j++)
                        {
                            res = res + ((Byte)bNAME[j]).ToString("X2");
                        }
                    }
                    else
                        cnt = 0;

                    // The name is padded with zero bytes to 40, so the final block also carries 80
                    // registers.
                    for (int j = cnt; j < 40; j++)
                    {
                        res = res + "00";
                    }
                }
                // The result of this write is returned when all earlier writes succeeded.
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10,
                    Expand_Register13_NAME_address, res);
            }
        }
       


    }


}
