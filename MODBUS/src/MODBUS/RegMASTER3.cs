/*
 * Moves a bank of 16 expansion groups between these in-memory arrays and a remote device over
 * Modbus. Read fetches seven register blocks through objMB.ReadMultiRegister, parses each hex
 * reply with Modbus.GetRegValue, and fills parallel per-group arrays indexed 0 to 15. Write builds
 * hex strings from the same arrays and sends the same seven blocks, in the same order, with
 * objMB.WriteMultiRegister. Both methods address the device by Addr and stop at the first result
 * that is not OK. The arrays are the only state the two share, so Write sends whatever they hold
 * at that moment, including entries a failed Read never reached.
 */
using System;
using System.Text;


namespace MODBUS
    {
    public partial class RemoteMCU
        {
        //MASTER3器件寄存器组
        public partial class RegMASTER3
            {
            /// <summary>
            /// Reads all 16 expansion groups in seven requests: three blocks of 16-register groups,
            /// one block of limit words, and four blocks of names. A failed request returns at
            /// once, so arrays filled by earlier requests keep the new values and later ones keep
            /// the old values.
            /// </summary>
            public MODBUSRESULT Read()
                {
                // chain is passed as an out argument, so the call always assigns it. The empty
                // starting value is never parsed.
                string chain = "";
                // Function code 3 reads holding registers. Addr is sent as two hex digits, so
                // address 5 becomes "05". 6 groups of 16 registers gives 96 registers, for groups
                // 0 to 5.
                MODBUSRESULT R = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Expand_Register49_start_address, 16 * 6, out chain);
                // A result other than OK goes back to the caller unchanged through the else branch
                // below. No array is touched by this block in that case.
                if (R == MODBUSRESULT.OK)
                    {
                    // One try covers the whole loop. If a bad register turns up in group 4, groups
                    // 0 to 3 already hold new values and groups 4 and 5 may be partly updated.
                    try
                        {
                        // Group i starts at register i*16 of the reply. Offsets 0 to 11 hold the
                        // numeric settings and 12 to 15 hold four characters. For example, group 2
                        // spans registers 32 to 47.
                        for (int i = 0; i < 6; ++i)
                            {
                            // Each register arrives as hex text. Convert.ToUInt16 with base 16
                            // throws on anything else, and the catch below turns that into
                            // DataFormatError.
                            _Expand_Register[i] = Convert.ToUInt16(Modbus.GetRegValue(chain, i * 16, 1), 16);
                            // Offsets 1 to 7 follow the same pattern as offset 0. Only the
                            // register index changes, (i*16)+k, and the value is stored in slot i
                            // of the matching array.
                            _Expand_Register_Status[i] = Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 16) + 1, 1), 16);
                            _Expand_Register_ID[i] = Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 16) + 2, 1), 16);
                            _Expand_Register_IOID[i] = Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 16) + 3, 1), 16);
                            _Expand_Register_TYPE[i] = Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 16) + 4, 1), 16);
                            _Expand_Register_Confirm_time[i] = Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 16) + 5, 1), 16);
                            _Expand_Register_Interval_time[i] = Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 16) + 6, 1), 16);
                            _Function_code[i] = Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 16) + 7, 1), 16);
                            // Each limit is kept as two separate 16-bit words, offsets 8 and 9 for
                            // one and 10 and 11 for the other. Read does not combine them, and
                            // Write sends them back the same way.
                            _Expand_Register_High_limitH[i] = Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 16) + 8, 1), 16);
                            _Expand_Register_High_limitL[i] = Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 16) + 9, 1), 16);
                            _Expand_Register_Low_limitH[i] = Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 16) + 10, 1), 16);
                            _Expand_Register_Low_limitL[i] = Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 16) + 11, 1), 16);
                            string m_name = "";
                            for (int m = 0; m < 4; ++m)
                                {
                                m_name += (char)Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 16) + 12 + m, 1), 16);
                                }
                            }
                        }
                    catch
                        {
                        // Any exception while decoding this block ends the whole read. Arrays that
                        // were already assigned in this loop keep their partial new values.
                        return MODBUSRESULT.DataFormatError;
                        }
                    }
                else
                    return R;

                // Each block starts from an empty string before its request. The out argument
                // assigns chain again anyway.
                chain = "";
                // The second block covers groups 6 to 11, so values are stored at index 6+i.
                R = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Expand_Register55_start_address, 16 * 6, out chain);
                // Same pattern as the first block. A transport error is returned as is, and a
                // parse error becomes DataFormatError.
                if (R == MODBUSRESULT.OK)
                    {
                    try
                        {
                        for (int i = 0; i < 6; ++i)
                            {
                            // Reply group i goes to array slot 6+i. For example, i = 2 reads reply
                            // registers 32 to 43 into slot 8.
                            _Expand_Register[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(chain, i * 16, 1), 16);
                            _Expand_Register_Status[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 16) + 1, 1), 16);
                            _Expand_Register_ID[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 16) + 2, 1), 16);
                            _Expand_Register_IOID[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 16) + 3, 1), 16);
                            _Expand_Register_TYPE[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 16) + 4, 1), 16);
                            _Expand_Register_Confirm_time[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 16) + 5, 1), 16);
                            _Expand_Register_Interval_time[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 16) + 6, 1), 16);
                            _Function_code[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 16) + 7, 1), 16);
                            _Expand_Register_High_limitH[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 16) + 8, 1), 16);
                            _Expand_Register_High_limitL[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 16) + 9, 1), 16);
                            _Expand_Register_Low_limitH[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 16) + 10, 1), 16);
                            _Expand_Register_Low_limitL[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 16) + 11, 1), 16);
                            string m_name = "";
                            for (int m = 0; m < 4; ++m)
                                {
                                m_name += (char)Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 16) + 11 + m, 1), 16);
                                }
                            }
                        }
                    catch
                        {
                        // Groups 0 to 5 keep the values decoded by the first block even though
                        // this one failed.
                        return MODBUSRESULT.DataFormatError;
                        }
                    }
                else
                    return R;


                // The third request starts its reply at register 0 again, so the same i*16 offsets
                // apply.
                chain = "";
                // The third block holds only 4 groups (64 registers), for groups 12 to 15.
                // Together the three blocks cover all 16 groups.
                R = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Expand_Register61_start_address, 16 * 4, out chain);
                if (R == MODBUSRESULT.OK)
                    {
                    try
                        {
                        for (int i = 0; i < 4; ++i)
                            {
                            // Slot 12+i; the last pass, i = 3, fills slot 15, the final group.
                            _Expand_Register[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(chain, i * 16, 1), 16);
                            _Expand_Register_Status[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 16) + 1, 1), 16);
                            _Expand_Register_ID[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 16) + 2, 1), 16);
                            _Expand_Register_IOID[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 16) + 3, 1), 16);
                            _Expand_Register_TYPE[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 16) + 4, 1), 16);
                            _Expand_Register_Confirm_time[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 16) + 5, 1), 16);
                            _Expand_Register_Interval_time[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 16) + 6, 1), 16);
                            _Function_code[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 16) + 7, 1), 16);
                            _Expand_Register_High_limitH[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 16) + 8, 1), 16);
                            _Expand_Register_High_limitL[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 16) + 9, 1), 16);
                            _Expand_Register_Low_limitH[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 16) + 10, 1), 16);
                            _Expand_Register_Low_limitL[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 16) + 11, 1), 16);
                            string m_name = "";
                            for (int m = 0; m < 4; ++m)
                                {
                                m_name += (char)Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 16) + 12 + m, 1), 16);
                                }
                            }
                        }
                    catch
                        {
                        // Reaching here means groups 0 to 11 are already updated and the limit
                        // words and names are not.
                        return MODBUSRESULT.DataFormatError;
                        }
                    }
                else
                    return R;

                // The limit words sit in their own area, apart from the group blocks, so they need
                // a separate request.
                chain = "";
                // This reads 16 consecutive registers, one per group, into _high_low.
                R = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Expand_Register1_high_low_address, 16, out chain);
                if (R == MODBUSRESULT.OK)
                    {
                    try
                        {
                        for (int i = 0; i < 16; ++i)
                            {
                            // Reply register i goes straight to slot i, with no group stride. For
                            // example, register 7 becomes _high_low[7].
                            _high_low[i] = Convert.ToUInt16(Modbus.GetRegValue(chain, i, 1), 16);
                            }
                        }
                    catch
                        {
                        return MODBUSRESULT.DataFormatError;
                        }
                    }
                else
                    return R;

                // The names are fetched last, after all numeric data, so a name failure leaves
                // every numeric array already refreshed.
                chain = "";
                // 10*4*2 = 80 registers: 4 names of 20 registers each, one UTF-16 character per
                // register. This block holds names 0 to 3.
                R = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Expand_Register1_NAME_address, 10 * 4 * 2, out chain);
                if (R == MODBUSRESULT.OK)
                    {
                    try
                        {
                        for (int i = 0; i < 4; ++i)
                            {
                            string m_name = "";
                            // After a read, every name is exactly 20 characters long. Zero
                            // registers become '\0' characters and are kept rather than trimmed.
                            for (int m = 0; m < 20; ++m)
                                {
                                // Name i, character m sits at reply register i*20 + m. For
                                // example, name 2, character 5 is register 45.
                                m_name += (char)Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 20) + m, 1), 16);
                                }
                            // The whole string is replaced, so any earlier name in this slot is
                            // discarded even when the device returns only zeros.
                            _Expand_Register_NAME[i] = m_name;
                            }
                        }
                    catch
                        {
                        return MODBUSRESULT.DataFormatError;
                        }
                    }
                else
                    return R;

                chain = "";
                // Names 4 to 7, same 80-register layout.
                R = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Expand_Register5_NAME_address, 10 * 4 * 2, out chain);
                if (R == MODBUSRESULT.OK)
                    {
                    try
                        {
                        for (int i = 0; i < 4; ++i)
                            {
                            string m_name = "";
                            for (int m = 0; m < 20; ++m)
                                {
                                m_name += (char)Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 20) + m, 1), 16);
                                }
                            // Reply name i lands in slot 4+i, so the first name of this block
                            // becomes slot 4.
                            _Expand_Register_NAME[4 + i] = m_name;
                            }
                        }
                    catch
                        {
                        return MODBUSRESULT.DataFormatError;
                        }
                    }
                else
                    return R;

                chain = "";
                // Names 8 to 11.
                R = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Expand_Register9_NAME_address, 10 * 4 * 2, out chain);
                if (R == MODBUSRESULT.OK)
                    {
                    try
                        {
                        for (int i = 0; i < 4; ++i)
                            {
                            string m_name = "";
                            for (int m = 0; m < 20; ++m)
                                {
                                m_name += (char)Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 20) + m, 1), 16);
                                }
                            // Slot 8+i. This block's fourth name fills slot 11.
                            _Expand_Register_NAME[8 + i] = m_name;
                            }
                        }
                    catch
                        {
                        return MODBUSRESULT.DataFormatError;
                        }
                    }
                else
                    return R;

                chain = "";
                // Names 12 to 15.
                R = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Expand_Register13_NAME_address, 10 * 4 * 2, out chain);
                if (R == MODBUSRESULT.OK)
                    {
                    try
                        {
                        for (int i = 0; i < 4; ++i)
                            {
                            string m_name = "";
                            for (int m = 0; m < 20; ++m)
                                {
                                m_name += (char)Convert.ToUInt16(Modbus.GetRegValue(chain, (i * 20) + m, 1), 16);
                                }
                            // Slot 12+i. This is the last write into any array during Read.
                            _Expand_Register_NAME[12 + i] = m_name;
                            }

                        // OK is reached only after all seven reads and decodes have succeeded.
                        return MODBUSRESULT.OK;
                        }
                    catch
                        {
                        return MODBUSRESULT.DataFormatError;
                        }
                    }
                else
                    return R;

                }

            /// <summary>
            /// Writes the same seven areas in the same order as Read, using function code 16 (write
            /// multiple registers). Each value becomes four hex digits, so 300 is sent as "012C".
            /// A failed write stops the method and its result is returned at once. Otherwise the
            /// last name write's result is returned.
            /// </summary>
            public MODBUSRESULT Write()
                {
                // chain collects the request payload as hex text. Every register takes four hex
                // characters, whether it comes from X4 or from a pair of X2 bytes.
                string chain = "";
                // Holds each value after conversion, so every register is formatted as an unsigned
                // 16-bit number.
                UInt16 m_value;                     //写入寄存器的值
                // Each group yields 12 setting registers plus 4 name registers. That is 16
                // registers, or 64 hex characters, matching the layout Read decodes.
                for (int i = 0; i < 6; ++i)
                    {
                    // If an element's type allows values outside 0 to 65535, Convert.ToUInt16
                    // throws OverflowException. Write has no catch, so the exception reaches the
                    // caller before this block is sent.
                    m_value = Convert.ToUInt16(_Expand_Register[i]);
                    // X4 always gives four upper-case digits with leading zeros, so 65535 becomes
                    // "FFFF" and 0 becomes "0000".
                    chain += m_value.ToString("X4");
                    m_value = Convert.ToUInt16(_Expand_Register_Status[i]);
                    chain += m_value.ToString("X4");
                    m_value = Convert.ToUInt16(_Expand_Register_ID[i]);
                    chain += m_value.ToString("X4");
                    m_value = Convert.ToUInt16(_Expand_Register_IOID[i]);
                    chain += m_value.ToString("X4");
                    m_value = Convert.ToUInt16(_Expand_Register_TYPE[i]);
                    chain += m_value.ToString("X4");
                    m_value = Convert.ToUInt16(_Expand_Register_Confirm_time[i]);
                    chain += m_value.ToString("X4");
                    m_value = Convert.ToUInt16(_Expand_Register_Interval_time[i]);
                    chain += m_value.ToString("X4");
                    m_value = Convert.ToUInt16(_Function_code[i]);
                    chain += m_value.ToString("X4");
                    m_value = Convert.ToUInt16(_Expand_Register_High_limitH[i]);
                    chain += m_value.ToString("X4");
                    m_value = Convert.ToUInt16(_Expand_Register_High_limitL[i]);
                    chain += m_value.ToString("X4");
                    m_value = Convert.ToUInt16(_Expand_Register_Low_limitH[i]);
                    chain += m_value.ToString("X4");
                    m_value = Convert.ToUInt16(_Expand_Register_Low_limitL[i]);
                    chain += m_value.ToString("X4");

                    // len counts the name bytes placed in the short field. It stays 0 for a null
                    // or empty name, so the padding loop then fills all 8 bytes with zeros.
                    int len = 0;
                    // IsNullOrEmpty lets a null entry be written as an empty field instead of
                    // reaching GetBytes.
                    if (!string.IsNullOrEmpty(_Expand_Register_NAME[i]))
                        {
                        // The 4-character field is filled from the start of _Expand_Register_NAME,
                        // the same string written in full to the name blocks below.
                        // BigEndianUnicode gives two bytes per character, high byte first, so each
                        // register holds one character. This is the form Read turns back with a
                        // char cast.
                        byte[] bufName = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i]);
                        len = bufName.Length;
                        // 8 bytes is 4 registers, so only the first 4 characters fit here.
                        if (len > 8) len = 8;
                        // Each byte adds two hex digits. The 8-byte maximum gives 16 characters,
                        // exactly four registers.
                        for (int p = 0; p < len; ++p)
                            {
                            chain += bufName[p].ToString("X2");
                            }
                        }

                    // Pads the field to 8 bytes. p advances by two per pass and each pass appends
                    // one zero register. For example, a 1-character name (len 2) gets 3 zero
                    // registers. UTF-16 output always has an even length, so the field ends at
                    // exactly 8 bytes.
                    for (int p = len; p < 8; ++p)
                        {
                        chain += "00";
                        ++p;
                        chain += "00";
                        }
                    }
                //写入
                MODBUSRESULT R = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register49_start_address, chain);
                // By now chain holds 6 groups of 16 registers, 384 hex characters. If this write
                // fails, none of the later six blocks is sent.
                if (R != MODBUSRESULT.OK)
                    return R;

                // chain is built with +=, so this reset is needed. Without it the second request
                // would also carry the first block's 384 characters.
                chain = "";
                // Groups 6 to 11 go to the second block, in the same 16-register layout.
                for (int i = 6; i < 12; ++i)
                    {
                    // Because chain starts empty, slot 6 lands at register offset 0 of the second
                    // block and slot 11 at offset 80.
                    m_value = Convert.ToUInt16(_Expand_Register[i]);
                    chain += m_value.ToString("X4");
                    m_value = Convert.ToUInt16(_Expand_Register_Status[i]);
                    chain += m_value.ToString("X4");
                    m_value = Convert.ToUInt16(_Expand_Register_ID[i]);
                    chain += m_value.ToString("X4");
                    m_value = Convert.ToUInt16(_Expand_Register_IOID[i]);
                    chain += m_value.ToString("X4");
                    m_value = Convert.ToUInt16(_Expand_Register_TYPE[i]);
                    chain += m_value.ToString("X4");
                    m_value = Convert.ToUInt16(_Expand_Register_Confirm_time[i]);
                    chain += m_value.ToString("X4");
                    m_value = Convert.ToUInt16(_Expand_Register_Interval_time[i]);
                    chain += m_value.ToString("X4");
                    m_value = Convert.ToUInt16(_Function_code[i]);
                    chain += m_value.ToString("X4");
                    m_value = Convert.ToUInt16(_Expand_Register_High_limitH[i]);
                    chain += m_value.ToString("X4");
                    m_value = Convert.ToUInt16(_Expand_Register_High_limitL[i]);
                    chain += m_value.ToString("X4");
                    m_value = Convert.ToUInt16(_Expand_Register_Low_limitH[i]);
                    chain += m_value.ToString("X4");
                    m_value = Convert.ToUInt16(_Expand_Register_Low_limitL[i]);
                    chain += m_value.ToString("X4");

                    // Same short-name field as the first block. It takes the first 4 characters of
                    // the slot's full name, or zeros when the name is null or empty.
                    int len = 0;
                    if (!string.IsNullOrEmpty(_Expand_Register_NAME[i]))
                        {
                        byte[] bufName = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i]);
                        len = bufName.Length;
                        if (len > 8) len = 8;
                        for (int p = 0; p < len; ++p)
                            {
                            chain += bufName[p].ToString("X2");
                            }
                        }

                    for (int p = len; p < 8; ++p)
                        {
                        chain += "00";
                        ++p;
                        chain += "00";
                        }
                    }
                //写入
                R = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register55_start_address, chain);
                // A failure here leaves the first block written and the rest unsent.
                if (R != MODBUSRESULT.OK)
                    return R;

                // Reset again so the third payload holds only groups 12 to 15.
                chain = "";
                // Groups 12 to 15 go to the third block, which is 64 registers.
                for (int i = 12; i < 16; ++i)
                    {
                    // Slot 12 maps to offset 0 of the third block, so its 4 groups give 64
                    // registers, 256 hex characters.
                    m_value = Convert.ToUInt16(_Expand_Register[i]);
                    chain += m_value.ToString("X4");
                    m_value = Convert.ToUInt16(_Expand_Register_Status[i]);
                    chain += m_value.ToString("X4");
                    m_value = Convert.ToUInt16(_Expand_Register_ID[i]);
                    chain += m_value.ToString("X4");
                    m_value = Convert.ToUInt16(_Expand_Register_IOID[i]);
                    chain += m_value.ToString("X4");
                    m_value = Convert.ToUInt16(_Expand_Register_TYPE[i]);
                    chain += m_value.ToString("X4");
                    m_value = Convert.ToUInt16(_Expand_Register_Confirm_time[i]);
                    chain += m_value.ToString("X4");
                    m_value = Convert.ToUInt16(_Expand_Register_Interval_time[i]);
                    chain += m_value.ToString("X4");
                    m_value = Convert.ToUInt16(_Function_code[i]);
                    chain += m_value.ToString("X4");
                    m_value = Convert.ToUInt16(_Expand_Register_High_limitH[i]);
                    chain += m_value.ToString("X4");
                    m_value = Convert.ToUInt16(_Expand_Register_High_limitL[i]);
                    chain += m_value.ToString("X4");
                    m_value = Convert.ToUInt16(_Expand_Register_Low_limitH[i]);
                    chain += m_value.ToString("X4");
                    m_value = Convert.ToUInt16(_Expand_Register_Low_limitL[i]);
                    chain += m_value.ToString("X4");

                    // Same 4-register name field, taken from slots 12 to 15.
                    int len = 0;
                    if (!string.IsNullOrEmpty(_Expand_Register_NAME[i]))
                        {
                        byte[] bufName = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i]);
                        len = bufName.Length;
                        if (len > 8) len = 8;
                        for (int p = 0; p < len; ++p)
                            {
                            chain += bufName[p].ToString("X2");
                            }
                        }

                    for (int p = len; p < 8; ++p)
                        {
                        chain += "00";
                        ++p;
                        chain += "00";
                        }
                    }
                //写入
                R = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register61_start_address, chain);
                // After this point all 16 groups have been sent, and only the limit words and full
                // names are left.
                if (R != MODBUSRESULT.OK)
                    return R;

                // Reset so the limit payload is exactly 16 registers, 64 hex characters.
                chain = "";
                // One register per group, in group order, as Read expects.
                for (int i = 0; i < 16; ++i)
                    {
                    // _high_low[i] goes to register i of the limit area, the same mapping Read
                    // uses when it fills the array.
                    m_value = Convert.ToUInt16(_high_low[i]);
                    chain += m_value.ToString("X4");
                    }
                //上下限值写入
                R = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register1_high_low_address, chain);
                // A failure here sends no names, while all three group blocks are already written.
                if (R != MODBUSRESULT.OK)
                    return R;

                chain = "";
                // Each name takes 40 bytes, which is 20 registers. Four names make the 80
                // registers Read fetches. Longer names are cut at 40 bytes (20 characters).
                // Shorter or empty ones are zero-padded, so "AB" gives 4 bytes followed by 36 zero
                // bytes.
                for (int i = 0; i < 4; ++i)
                    {
                    // The full-name field caps len at 40 bytes, not the 8 bytes used by the group
                    // blocks.
                    int len = 0;
                    if (!string.IsNullOrEmpty(_Expand_Register_NAME[i]))
                        {
                        // BigEndianUnicode gives the high byte first, which matches Read turning
                        // each register back into one character with a char cast.
                        byte[] bufName = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i]);
                        len = bufName.Length;
                        // For example, a 25-character name gives 50 bytes. Only the first 40
                        // bytes, 20 characters, are sent.
                        if (len > 40) len = 40;
                        for (int p = 0; p < len; ++p)
                            {
                            chain += bufName[p].ToString("X2");
                            }
                        }

                    // Here p steps by one and each pass appends one zero byte, unlike the group
                    // blocks above.
                    for (int p = len; p < 40; ++p)
                        {
                        // Each name adds exactly 80 hex characters, so four names give 320
                        // characters, the 80 registers of one name block.
                        chain += "00";
                        }
                    }
                //写入
                R = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register1_NAME_address, chain);
                // Names 4 to 15 are not sent when this write fails.
                if (R != MODBUSRESULT.OK)
                    return R;

                // Reset so this payload holds only names 4 to 7.
                chain = "";
                // Names 4 to 7 go to the second name block.
                for (int i = 0; i < 4; ++i)
                    {
                    int len = 0;
                    // Loop index i maps to name slot i+4, so the first name in this block is slot
                    // 4. This matches where Read stores it.
                    if (!string.IsNullOrEmpty(_Expand_Register_NAME[i + 4]))
                        {
                        byte[] bufName = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i + 4]);
                        len = bufName.Length;
                        if (len > 40) len = 40;
                        for (int p = 0; p < len; ++p)
                            {
                            chain += bufName[p].ToString("X2");
                            }
                        }

                    // Padding is one zero byte per pass, as in the first name block.
                    for (int p = len; p < 40; ++p)
                        {
                        chain += "00";
                        }
                    }
                //写入
                R = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register5_NAME_address, chain);
                // Names 0 to 7 are written at this point and 8 to 15 are not.
                if (R != MODBUSRESULT.OK)
                    return R;

                // Reset for names 8 to 11.
                chain = "";
                // Names 8 to 11.
                for (int i = 0; i < 4; ++i)
                    {
                    int len = 0;
                    // Slot i+8. The block's four names map to slots 8, 9, 10 and 11.
                    if (!string.IsNullOrEmpty(_Expand_Register_NAME[i + 8]))
                        {
                        byte[] bufName = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i + 8]);
                        len = bufName.Length;
                        if (len > 40) len = 40;
                        for (int p = 0; p < len; ++p)
                            {
                            chain += bufName[p].ToString("X2");
                            }
                        }

                    // Zero-fills to 40 bytes, so an empty name sends 20 zero registers.
                    for (int p = len; p < 40; ++p)
                        {
                        chain += "00";
                        }
                    }
                //写入
                R = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register9_NAME_address, chain);
                // A failure here leaves only the last name block unsent.
                if (R != MODBUSRESULT.OK)
                    return R;

                // Reset for the final block, names 12 to 15.
                chain = "";
                // Names 12 to 15. This write's result is the method's result.
                for (int i = 0; i < 4; ++i)
                    {
                    int len = 0;
                    // Slot i+12. The last pass, i = 3, sends slot 15.
                    if (!string.IsNullOrEmpty(_Expand_Register_NAME[i + 12]))
                        {
                        byte[] bufName = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i + 12]);
                        len = bufName.Length;
                        if (len > 40) len = 40;
                        for (int p = 0; p < len; ++p)
                            {
                            chain += bufName[p].ToString("X2");
                            }
                        }

                    // Pads each name to 40 bytes, so this last payload is also 320 hex characters.
                    for (int p = len; p < 40; ++p)
                        {
                        chain += "00";
                        }
                    }
                //写入
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register13_NAME_address, chain);
                }
            }
        }
    }
