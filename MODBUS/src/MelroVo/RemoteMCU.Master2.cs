/*
 * Keeps a Modbus slave's per-loop settings for sixteen loops in local arrays and moves them
 * between those arrays and the device in fixed register blocks. Read sends eight read requests
 * with function 3 and parses each reply register by register, from hexadecimal text into the
 * arrays. Write rebuilds hexadecimal text from the same arrays and sends the same blocks with
 * function 16, in the same order. Both return the first failing result at once, so arrays or
 * device registers handled before that point keep their new values. RegMASTER3 has the same set of
 * arrays, its own register addresses, and a constructor that gives every array sixteen slots.
 */
using System;
using System.Text;

namespace MelroVo
{
    public partial class RemoteMCU
    {
        public partial class RegMASTER2
        {
            //读参数
            public MODBUSRESULT Read()
            {
                // Fills the arrays in a fixed sequence: three record blocks for slots 0–5, 6–11
                // and 12–15, then the high_low block, then four name blocks of four names each.
                // aResult is reused as the out buffer for every request.
                string aResult = "";
                // Reads 6 × 16 = 96 holding registers. The slave address is sent as upper-case hex
                // with at least two digits, so address 10 becomes "0A". Each loop takes one
                // 16-register record.
                MODBUSRESULT res = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Expand_Register33_start_address, 6 * 16, out aResult);
                if (res == MODBUSRESULT.OK)
                {
                    // Convert.ToUInt16 with base 16 throws on text that is not hexadecimal or is
                    // above FFFF. The catch turns either case into DataFormatError.
                    try
                    {
                        //获取回路33~38参数
                        for (int i = 0; i < 6; i++)
                        {
                            // Record i starts at reply register i * 16, and its first twelve
                            // registers map one to one onto the twelve numeric arrays. For i = 2
                            // the fields come from registers 32 to 43.
                            _Expand_Register[i] = Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16, 1), 16);
                            _Expand_Register_Status[i] = Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16 + 1, 1), 16);
                            _Expand_Register_ID[i] = Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16 + 2, 1), 16);
                            _Expand_Register_IOID[i] = Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16 + 3, 1), 16);
                            _Expand_Register_TYPE[i] = Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16 + 4, 1), 16);
                            // Confirm and interval times are stored as raw register values, and no
                            // unit conversion happens here.
                            _Expand_Register_Confirm_time[i] = Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16 + 5, 1), 16);
                            _Expand_Register_Interval_time[i] = Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16 + 6, 1), 16);
                            _Function_code[i] = Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16 + 7, 1), 16);
                            // Each limit spans two registers, kept as separate H and L words in
                            // separate arrays; nothing here combines them into one number.
                            _Expand_Register_High_limitH[i] = Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16 + 8, 1), 16);
                            _Expand_Register_High_limitL[i] = Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16 + 9, 1), 16);
                            _Expand_Register_Low_limitH[i] = Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16 + 10, 1), 16);
                            _Expand_Register_Low_limitL[i] = Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16 + 11, 1), 16);
                            string name = "";
                            for (int j = 0; j < 4; j++)
                            {
                                name += (char)(Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16 + 12 + j, 1), 16));
                            }
                            
                        }
                    }
                    catch
                    {
                        // Slots parsed before the failing field keep their new values, while later
                        // slots and blocks keep what they held before.
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    // A failed request is passed up unchanged and no later block is requested, so
                    // high_low and the names stay as they were.
                    return res;
                }
                // The second request reuses aResult and res. Slots 0 to 5 are already updated if
                // this one fails.
                aResult = "";
                // The second record block fills slots 6 to 11, with the same 16-register layout
                // inside each record as the first block.
                res = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Expand_Register39_start_address, 6 * 16, out aResult);
                if (res == MODBUSRESULT.OK)
                {
                    try
                    {
                        //获取回路39~44参数
                        for (int i = 0; i < 6; i++)
                        {
                            _Expand_Register[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16, 1), 16);
                            _Expand_Register_Status[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16 + 1, 1), 16);
                            _Expand_Register_ID[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16 + 2, 1), 16);
                            _Expand_Register_IOID[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16 + 3, 1), 16);
                            _Expand_Register_TYPE[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16 + 4, 1), 16);
                            _Expand_Register_Confirm_time[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16 + 5, 1), 16);
                            _Expand_Register_Interval_time[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16 + 6, 1), 16);
                            _Function_code[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16 + 7, 1), 16);
                            _Expand_Register_High_limitH[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16 + 8, 1), 16);
                            _Expand_Register_High_limitL[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16 + 9, 1), 16);
                            _Expand_Register_Low_limitH[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16 + 10, 1), 16);
                            _Expand_Register_Low_limitL[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16 + 11, 1), 16);
                            string name = "";
                            for (int j = 0; j < 4; j++)
                            {
                                name += (char)(Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16 + 12 + j, 1), 16));
                            }
                            
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return res;
                }
                // By this point slots 0 to 11 hold new values, whatever happens to the remaining
                // requests.
                aResult = "";
                // Only four records remain, so this block is 4 × 16 = 64 registers and fills slots
                // 12 to 15. That brings the total to 16 loops.
                res = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Expand_Register45_start_address, 4 * 16, out aResult);
                if (res == MODBUSRESULT.OK)
                {
                    try
                    {
                        //获取回路45~48参数
                        for (int i = 0; i < 4; i++)
                        {
                            // The offset 12 + i continues the slot numbering after the two
                            // six-record blocks.
                            _Expand_Register[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16, 1), 16);
                            _Expand_Register_Status[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16 + 1, 1), 16);
                            _Expand_Register_ID[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16 + 2, 1), 16);
                            _Expand_Register_IOID[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16 + 3, 1), 16);
                            _Expand_Register_TYPE[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16 + 4, 1), 16);
                            _Expand_Register_Confirm_time[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16 + 5, 1), 16);
                            _Expand_Register_Interval_time[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16 + 6, 1), 16);
                            _Function_code[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16 + 7, 1), 16);
                            _Expand_Register_High_limitH[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16 + 8, 1), 16);
                            _Expand_Register_High_limitL[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16 + 9, 1), 16);
                            _Expand_Register_Low_limitH[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16 + 10, 1), 16);
                            _Expand_Register_Low_limitL[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16 + 11, 1), 16);
                            string name = "";
                            for (int j = 0; j < 4; j++)
                            {
                                name += (char)(Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 16 + 12 + j, 1), 16));
                            }
                            
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return res;
                }
                // All three record blocks have parsed before the per-loop high_low words are
                // requested.
                aResult = "";
                // Reads one register per loop, 16 in all, as a block of its own rather than as
                // part of the records.
                res = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Expand_Register1_high_low_address, 16, out aResult);
                if (res == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 16; i++)
                        {
                            // Reply register i goes straight into slot i, with no record offset.
                            _high_low[i] = Convert.ToUInt16(Modbus.GetRegValue(aResult, i, 1), 16);
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return res;
                }
                // The four name blocks follow, each shaped the same and differing only in start
                // address and slot offset.
                aResult = "";
                // Each name takes 20 registers, so a block of four names is 80 registers.
                // _Expand_Register_NAME is filled only from these four name blocks, into slots
                // 0–3, 4–7, 8–11 and 12–15.
                res = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Expand_Register1_NAME_address, 20 * 4, out aResult);
                if (res == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            string name = "";
                            for (int j = 0; j < 20; j++)
                            {
                                // Each register becomes one UTF-16 character, so 0041 gives 'A'.
                                // Zero registers become '\0' characters, so each stored name is
                                // exactly 20 characters long, padding included.
                                name += (char)(Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 20 + j, 1), 16));
                            }
                            
                            // Replaces the slot's previous name outright rather than merging with
                            // it.
                            _Expand_Register_NAME[i] = name;
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return res;
                }
                // The second name block goes to slots 4 to 7; its offset must match the one Write
                // uses so a name returns to the same loop.
                aResult = "";
                res = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Expand_Register5_NAME_address, 20 * 4, out aResult);
                if (res == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            string name = "";
                            for (int j = 0; j < 20; j++)
                            {
                                name += (char)(Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 20 + j, 1), 16));
                            }
                            // A slot offset of 4 follows the four names already taken from the
                            // first block.
                            _Expand_Register_NAME[i + 4] = name;
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return res;
                }
                aResult = "";
                // The third name block fills slots 8 to 11 in the same way.
                res = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Expand_Register9_NAME_address, 20 * 4, out aResult);
                if (res == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            string name = "";
                            for (int j = 0; j < 20; j++)
                            {
                                name += (char)(Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 20 + j, 1), 16));
                            }
                            _Expand_Register_NAME[i + 8] = name;
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return res;
                }
                aResult = "";
                // The last name block fills slots 12 to 15, and its success ends the whole read.
                res = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Expand_Register13_NAME_address, 20 * 4, out aResult);
                if (res == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            string name = "";
                            for (int j = 0; j < 20; j++)
                            {
                                name += (char)(Convert.ToUInt16(Modbus.GetRegValue(aResult, i * 20 + j, 1), 16));
                            }
                            _Expand_Register_NAME[i + 12] = name;
                        }
                        // This is the only path that returns OK, reached once all eight requests
                        // succeeded and every reply parsed.
                        return MODBUSRESULT.OK;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return res;
                }
            }
            //写参数
            public MODBUSRESULT Write()
            {
                // Write mirrors Read block by block. Each record becomes 64 hex characters (16
                // registers): twelve numeric words followed by a four-character name prefix.
                string str = "";
                for (int i = 0; i < 6; i++)
                {
                    // Each value is appended as four upper-case hex digits, one register, so 300
                    // becomes "012C". The field order must match the read offsets 0 to 11.
                    ushort val = Convert.ToUInt16(_Expand_Register[i]);
                    str += val.ToString("X4");
                    val = Convert.ToUInt16(_Expand_Register_Status[i]);
                    str += val.ToString("X4");
                    val = Convert.ToUInt16(_Expand_Register_ID[i]);
                    str += val.ToString("X4");
                    val = Convert.ToUInt16(_Expand_Register_IOID[i]);
                    str += val.ToString("X4");
                    val = Convert.ToUInt16(_Expand_Register_TYPE[i]);
                    str += val.ToString("X4");
                    val = Convert.ToUInt16(_Expand_Register_Confirm_time[i]);
                    str += val.ToString("X4");
                    val = Convert.ToUInt16(_Expand_Register_Interval_time[i]);
                    str += val.ToString("X4");
                    val = Convert.ToUInt16(_Function_code[i]);
                    str += val.ToString("X4");
                    val = Convert.ToUInt16(_Expand_Register_High_limitH[i]);
                    str += val.ToString("X4");
                    val = Convert.ToUInt16(_Expand_Register_High_limitL[i]);
                    str += val.ToString("X4");
                    val = Convert.ToUInt16(_Expand_Register_Low_limitH[i]);
                    str += val.ToString("X4");
                    val = Convert.ToUInt16(_Expand_Register_Low_limitL[i]);
                    str += val.ToString("X4");
                    byte[] data;
                    int length = 0;
                    // A null or empty name adds no bytes here and is sent as eight zero bytes by
                    // the padding loop below.
                    if (!string.IsNullOrEmpty(_Expand_Register_NAME[i]))
                    {
                        // BigEndianUnicode gives two bytes per UTF-16 unit, high byte first, which
                        // is the register layout Read decodes. For example, "AB" gives 00 41 00
                        // 42.
                        data = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i]);
                        length = data.Length;
                        // Only the first 8 bytes (four characters) fit in the record's last four
                        // registers. Longer names are cut here, while the full name is sent later
                        // in the name blocks.
                        if (length > 8)
                            length = 8;
                        for (int j = 0; j < length; j++)
                        {
                            str += data[j].ToString("X2");
                        }
                    }
                    // n advances by two per pass and each pass adds two zero bytes. Because the
                    // encoded length is always even, exactly 8 − length bytes are added. For "AB",
                    // length is 4, and two passes add four zero bytes, giving 16 hex characters.
                    for (int n = length; n < 8; n++)
                    {
                        str += "00";
                        n++;
                        str += "00";
                    }
                }
                // Six records of 64 hex characters make 384 characters, which is 192 bytes or 96
                // registers. That is the same span Read fetches from this address.
                MODBUSRESULT res = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register33_start_address, str);
                // On failure nothing further is sent, so every later block keeps its old values on
                // the device.
                if (res != MODBUSRESULT.OK)
                    return res;
                // str must be emptied here, or the next request would resend the previous block's
                // text ahead of its own.
                str = "";
                // Slots 6 to 11 go to the second record block in the same layout.
                for (int i = 6; i < 12; i++)
                {
                    ushort val = Convert.ToUInt16(_Expand_Register[i]);
                    str += val.ToString("X4");
                    val = Convert.ToUInt16(_Expand_Register_Status[i]);
                    str += val.ToString("X4");
                    val = Convert.ToUInt16(_Expand_Register_ID[i]);
                    str += val.ToString("X4");
                    val = Convert.ToUInt16(_Expand_Register_IOID[i]);
                    str += val.ToString("X4");
                    val = Convert.ToUInt16(_Expand_Register_TYPE[i]);
                    str += val.ToString("X4");
                    val = Convert.ToUInt16(_Expand_Register_Confirm_time[i]);
                    str += val.ToString("X4");
                    val = Convert.ToUInt16(_Expand_Register_Interval_time[i]);
                    str += val.ToString("X4");
                    val = Convert.ToUInt16(_Function_code[i]);
                    str += val.ToString("X4");
                    val = Convert.ToUInt16(_Expand_Register_High_limitH[i]);
                    str += val.ToString("X4");
                    val = Convert.ToUInt16(_Expand_Register_High_limitL[i]);
                    str += val.ToString("X4");
                    val = Convert.ToUInt16(_Expand_Register_Low_limitH[i]);
                    str += val.ToString("X4");
                    val = Convert.ToUInt16(_Expand_Register_Low_limitL[i]);
                    str += val.ToString("X4");
                    byte[] data;
                    int length = 0;
                    if (!string.IsNullOrEmpty(_Expand_Register_NAME[i]))
                    {
                        data = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i]);
                        length = data.Length;
                        if (length > 8)
                            length = 8;
                        for (int j = 0; j < length; j++)
                        {
                            str += data[j].ToString("X2");
                        }
                    }
                    for (int n = length; n < 8; n++)
                    {
                        str += "00";
                        n++;
                        str += "00";
                    }
                }
                res = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register39_start_address, str);
                // The first record block is already written when this returns, so the device can
                // then hold a mix of new and old records.
                if (res != MODBUSRESULT.OK)
                    return res;
                str = "";
                // Slots 12 to 15 form the final, shorter record block of 64 registers.
                for (int i = 12; i < 16; i++)
                {
                    ushort val = Convert.ToUInt16(_Expand_Register[i]);
                    str += val.ToString("X4");
                    val = Convert.ToUInt16(_Expand_Register_Status[i]);
                    str += val.ToString("X4");
                    val = Convert.ToUInt16(_Expand_Register_ID[i]);
                    str += val.ToString("X4");
                    val = Convert.ToUInt16(_Expand_Register_IOID[i]);
                    str += val.ToString("X4");
                    val = Convert.ToUInt16(_Expand_Register_TYPE[i]);
                    str += val.ToString("X4");
                    val = Convert.ToUInt16(_Expand_Register_Confirm_time[i]);
                    str += val.ToString("X4");
                    val = Convert.ToUInt16(_Expand_Register_Interval_time[i]);
                    str += val.ToString("X4");
                    val = Convert.ToUInt16(_Function_code[i]);
                    str += val.ToString("X4");
                    val = Convert.ToUInt16(_Expand_Register_High_limitH[i]);
                    str += val.ToString("X4");
                    val = Convert.ToUInt16(_Expand_Register_High_limitL[i]);
                    str += val.ToString("X4");
                    val = Convert.ToUInt16(_Expand_Register_Low_limitH[i]);
                    str += val.ToString("X4");
                    val = Convert.ToUInt16(_Expand_Register_Low_limitL[i]);
                    str += val.ToString("X4");
                    byte[] data;
                    int length = 0;
                    if (!string.IsNullOrEmpty(_Expand_Register_NAME[i]))
                    {
                        data = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i]);
                        length = data.Length;
                        if (length > 8)
                            length = 8;
                        for (int j = 0; j < length; j++)
                        {
                            str += data[j].ToString("X2");
                        }
                    }
                    for (int n = length; n < 8; n++)
                    {
                        str += "00";
                        n++;
                        str += "00";
                    }
                }
                res = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register45_start_address, str);
                if (res != MODBUSRESULT.OK)
                    return res;
                // The records are on the device before the per-loop high_low words are sent.
                str = "";
                for (int i = 0; i < 16; i++)
                {
                    // The sixteen high_low words are sent as one 16-register block with no name
                    // data, one word per slot in slot order.
                    ushort val = Convert.ToUInt16(_high_low[i]);
                    str += val.ToString("X4");
                }
                res = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register1_high_low_address, str);
                if (res != MODBUSRESULT.OK)
                    return res;
                // From here each name is sent in full, in 40-byte fields, independent of the
                // four-character prefix already placed in its record.
                str = "";
                // Each name block gets four 40-byte fields, one per loop, making 160 bytes or 80
                // registers. This matches Read's 20 × 4.
                for (int i = 0; i < 4; i++)
                {
                    byte[] data;
                    int length = 0;
                    if (!string.IsNullOrEmpty(_Expand_Register_NAME[i]))
                    {
                        data = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i]);
                        length = data.Length;
                        // 40 bytes hold 20 UTF-16 units, so a 25-character name loses its last
                        // five characters.
                        if (length > 40)
                            length = 40;
                        for (int j = 0; j < length; j++)
                        {
                            str += data[j].ToString("X2");
                        }
                    }
                    // This padding adds one zero byte per pass, unlike the record padding, and
                    // fills the field to 40 bytes. A name read back carries these as trailing '\0'
                    // characters.
                    for (int j = length; j < 40; j++)
                    {
                        str += "00";
                    }
                }
                // A failure here leaves the records and high_low already written but no names
                // updated on the device.
                res = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register1_NAME_address, str);
                if (res != MODBUSRESULT.OK)
                    return res;
                str = "";
                for (int i = 0; i < 4; i++)
                {
                    byte[] data;
                    int length = 0;
                    if (!string.IsNullOrEmpty(_Expand_Register_NAME[i + 4]))
                    {
                        // Slots 4 to 7 go to the second name block, using the same slot offsets
                        // Read uses.
                        data = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i + 4]);
                        length = data.Length;
                        if (length > 40)
                            length = 40;
                        for (int j = 0; j < length; j++)
                        {
                            str += data[j].ToString("X2");
                        }
                    }
                    for (int j = length; j < 40; j++)
                    {
                        str += "00";
                    }
                }
                res = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register5_NAME_address, str);
                if (res != MODBUSRESULT.OK)
                    return res;
                str = "";
                for (int i = 0; i < 4; i++)
                {
                    byte[] data;
                    int length = 0;
                    if (!string.IsNullOrEmpty(_Expand_Register_NAME[i + 8]))
                    {
                        // Slots 8 to 11 go to the third name block.
                        data = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i + 8]);
                        length = data.Length;
                        if (length > 40)
                            length = 40;
                        for (int j = 0; j < length; j++)
                        {
                            str += data[j].ToString("X2");
                        }
                    }
                    for (int j = length; j < 40; j++)
                    {
                        str += "00";
                    }
                }
                res = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register9_NAME_address, str);
                if (res != MODBUSRESULT.OK)
                    return res;
                str = "";
                for (int i = 0; i < 4; i++)
                {
                    byte[] data;
                    int length = 0;
                    if (!string.IsNullOrEmpty(_Expand_Register_NAME[i + 12]))
                    {
                        // Slots 12 to 15 go to the final name block.
                        data = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i + 12]);
                        length = data.Length;
                        if (length > 40)
                            length = 40;
                        for (int j = 0; j < length; j++)
                        {
                            str += data[j].ToString("X2");
                        }
                    }
                    for (int j = length; j < 40; j++)
                    {
                        str += "00";
                    }
                }
                // Earlier requests return at once on failure, so this last result completes the write.
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register13_NAME_address, str);
            }
        }
        public partial class RegMASTER3
        {
            private const int Expand_Register1_high_low_address = 0x03F0;
            /// <summary>
            /// The three record start addresses are 0x60 = 96 registers apart (0x700, 0x760,
            /// 0x7C0), which leaves room for six 16-register records in each.
            /// </summary>
            private const int Expand_Register49_start_address = 0x700;
            private const int Expand_Register55_start_address = 0x760;
            private const int Expand_Register61_start_address = 0x07c0;
            /// <summary>
            /// The name addresses step by 0x50 = 80 registers (0x17C0, 0x1810, 0x1860, 0x18B0),
            /// which leaves room for four 20-register names in each.
            /// </summary>
            private const int Expand_Register1_NAME_address = 0x17C0;
            private const int Expand_Register5_NAME_address = 0x1810;
            private const int Expand_Register9_NAME_address = 0x1860;
            private const int Expand_Register13_NAME_address = 0x18B0;
            /// <summary>
            /// The getter returns the live array and the setter stores the caller's array itself,
            /// with no copy and no length check. Edits through either reference change the same
            /// slots.
            /// </summary>
            public ushort[] high_low
            {
                get
                {
                    return _high_low;
                }
                set
                {
                    _high_low = value;
                }
            }
            private ushort[] _high_low;
            public ushort[] Function_code
            {
                get
                {
                    return _Function_code;
                }
                set
                {
                    _Function_code = value;
                }
            }
            private ushort[] _Function_code;
            public ushort[] Expand_Register
            {
                get
                {
                    return _Expand_Register;
                }
                set
                {
                    _Expand_Register = value;
                }
            }
            private ushort[] _Expand_Register;
            public ushort[] Expand_Register_Status
            {
                get
                {
                    return _Expand_Register_Status;
                }
                set
                {
                    _Expand_Register_Status = value;
                }
            }
            private ushort[] _Expand_Register_Status;
            public ushort[] Expand_Register_ID
            {
                get
                {
                    return _Expand_Register_ID;
                }
                set
                {
                    _Expand_Register_ID = value;
                }
            }
            private ushort[] _Expand_Register_ID;
            public ushort[] Expand_Register_IOID
            {
                get
                {
                    return _Expand_Register_IOID;
                }
                set
                {
                    _Expand_Register_IOID = value;
                }
            }
            private ushort[] _Expand_Register_IOID;
            public ushort[] Expand_Register_TYPE
            {
                get
                {
                    return _Expand_Register_TYPE;
                }
                set
                {
                    _Expand_Register_TYPE = value;
                }
            }
            private ushort[] _Expand_Register_TYPE;
            public ushort[] Expand_Register_Confirm_time
            {
                get
                {
                    return _Expand_Register_Confirm_time;
                }
                set
                {
                    _Expand_Register_Confirm_time = value;
                }
            }
            private ushort[] _Expand_Register_Confirm_time;
            public ushort[] Expand_Register_Interval_time
            {
                get
                {
                    return _Expand_Register_Interval_time;
                }
                set
                {
                    _Expand_Register_Interval_time = value;
                }
            }
            private ushort[] _Expand_Register_Interval_time;

            /// <summary>
            /// The H and L limit words sit in separate arrays, indexed by the same loop slot as
            /// every other array here.
            /// </summary>
            public ushort[] Expand_Register_High_limitH
            {
                get
                {
                    return _Expand_Register_High_limitH;
                }
                set
                {
                    _Expand_Register_High_limitH = value;
                }
            }
            private ushort[] _Expand_Register_High_limitH;
            public ushort[] Expand_Register_High_limitL
            {
                get
                {
                    return _Expand_Register_High_limitL;
                }
                set
                {
                    _Expand_Register_High_limitL = value;
                }
            }
            private ushort[] _Expand_Register_High_limitL;
            public ushort[] Expand_Register_Low_limitH
            {
                get
                {
                    return _Expand_Register_Low_limitH;
                }
                set
                {
                    _Expand_Register_Low_limitH = value;
                }
            }
            private ushort[] _Expand_Register_Low_limitH;
            public ushort[] Expand_Register_Low_limitL
            {
                get
                {
                    return _Expand_Register_Low_limitL;
                }
                set
                {
                    _Expand_Register_Low_limitL = value;
                }
            }
            private ushort[] _Expand_Register_Low_limitL;
            /// <summary>
            /// Names are held as strings, one per loop slot, with no length limit at this level.
            /// </summary>
            public string[] Expand_Register_NAME
            {
                get
                {
                    return _Expand_Register_NAME;
                }
                set
                {
                    _Expand_Register_NAME = value;
                }
            }
            private string[] _Expand_Register_NAME;

            /// <summary>
            /// objMB carries the requests and Addr identifies the slave; the constructor sets both.
            /// </summary>
            private Modbus objMB;
            private byte Addr;
            /// <summary>
            /// Allocates every per-loop array with 16 slots, so indices 0 to 15 are valid from the
            /// start. The Modbus object is stored as given, not created here.
            /// </summary>
            public RegMASTER3(byte _Addr, Modbus mb)
            {
                objMB = mb;
                Addr = _Addr;
                // Numeric arrays start zeroed until something fills them.
                _high_low = new ushort[16];
                _Function_code = new ushort[16];
                _Expand_Register = new ushort[16];
                _Expand_Register_Status = new ushort[16];
                _Expand_Register_ID = new ushort[16];
                _Expand_Register_IOID = new ushort[16];
                _Expand_Register_TYPE = new ushort[16];
                _Expand_Register_Confirm_time = new ushort[16];
                _Expand_Register_Interval_time = new ushort[16];
                _Expand_Register_High_limitH = new ushort[16];
                _Expand_Register_High_limitL = new ushort[16];
                _Expand_Register_Low_limitH = new ushort[16];
                _Expand_Register_Low_limitL = new ushort[16];
                // Name slots start as null, not as empty strings, so code that reads them must
                // allow for null until they are filled.
                _Expand_Register_NAME = new string[16];
            }
        }
    }
}
