/*
 * Keeps local copies of a remote controller's configuration registers and moves them over Modbus.
 * The data covers four digital outputs (parameters, names and open/close display texts), ten
 * telephone numbers with their alarm switches, ten time-window rules for calls and SMS, and a set
 * of device-level settings. Each read method sends function 0x03 requests block by block, parses
 * the hex register text into UInt16 arrays or strings, and stops at the first block that fails or
 * cannot be parsed. Each write method builds a hex string in the same register layout and sends it
 * with function 0x10, so a read and its matching write must be changed together. Text travels as
 * big-endian UTF-16, zero-padded to fixed slot sizes; Import_Write sends back the hex strings that
 * Export_Read stored, without re-encoding them.
 */
using System;
using System.Text;

//将所有通讯命令封装至类中  2014复审通讯协议
namespace MODBUS
{
    public partial class RemoteMCU
    {
        /* 输入输出口寄存器类 */
        public partial class RegDOUT_COF
        {
            /// <summary>
            /// 从IE模块读取DOUT寄存器并解析
            /// </summary>
            public MODBUSRESULT Export_Read()
            {
                // ReadMultiRegister refills regdata through its out parameter on every call. Every
                // index passed to Modbus.GetRegValue is therefore relative to the start of the
                // block just read, not to the device's register map.
                string regdata = "";
                MODBUSRESULT rs;
                // One read of 0x40 registers covers 16 status words then four 4-word groups
                // (settings, close time, interval, frequency) per output; 16 + 4*4 = 32 words are
                // parsed, the rest of the block is not used.
                rs = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, DOUT1_Status_address, 0x40, out regdata);//u16 64个
                // Only an OK result leads to parsing. Any other MODBUSRESULT from the transport
                // goes straight back to the caller, and nothing in the object is changed for this
                // block or any later one.
                if (rs == MODBUSRESULT.OK)
                {
                    // The try covers parsing only. An exception thrown by ReadMultiRegister itself
                    // is not caught here and reaches the caller.
                    try
                    {
                        // Each register is handed over as hex text and parsed in base 16, e.g.
                        // "012C" gives 300. Text that is not hex, or that is larger than FFFF,
                        // throws, and the catch below turns that into DataFormatError. Registers
                        // 0..15 of the block map one-to-one onto the sixteen status words.
                        for (int i = 0; i < 16; i++)
                            _DOUT_Status[i] = Convert.ToUInt16(Modbus.GetRegValue(regdata, i, 1), 16);
                        // Only four outputs are parsed, which matches the four-entry loops in
                        // Write and Import_Write.
                        for (int i = 0; i < 4; i++)
                        {
                            // Output i's group starts at register 16 + i*4, e.g. output 2 uses
                            // registers 24..27.
                            _DOUT_Settings[i] = Convert.ToUInt16(Modbus.GetRegValue(regdata, i * 4 + 16, 1), 16);
                            // Close time is the second word of each group, e.g. register 17 for
                            // output 0 and register 29 for output 3.
                            _DOUT_Close_time[i] = Convert.ToUInt16(Modbus.GetRegValue(regdata, i * 4 + 17, 1), 16);
                            // Interval time is the third word of each group, e.g. register 18 for
                            // output 0.
                            _DOUT_Interval_time[i] = Convert.ToUInt16(Modbus.GetRegValue(regdata, i * 4 + 18, 1), 16);
                            // Frequency is the fourth word of each group. The highest index read
                            // is 3 * 4 + 19 = 31, so registers 32..63 of this block are fetched
                            // but never read.
                            _DOUT_Close_Frequency[i] = Convert.ToUInt16(Modbus.GetRegValue(regdata, i * 4 + 19, 1), 16);
                        }
                    }
                    catch
                    {
                        // Any parse failure aborts the whole read; the later blocks are not
                        // fetched, so fields already filled keep their new values while the rest
                        // keep old ones.
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return (rs);
                // Each block is a separate request; a failed one returns its code at once and
                // skips every following block.
                regdata = "";
                /*
                 * 读取DOUT名称
                 */
                rs = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, DOUT1_Name_address, 0x50, out regdata);//共80个寄存器
                // The name block is requested only after the parameter block parsed without error,
                // so a failure here leaves the status and group arrays already updated.
                if (rs == MODBUSRESULT.OK)
                {
                    // Names are not decoded into text here. Each register goes back into hex so
                    // the exact device bytes can be kept.
                    try
                    {
                        // Names are kept as raw hex text, 20 registers (40 bytes) per output, so
                        // Import_Write can send them back unchanged; 4 * 20 = 80 registers matches
                        // the 0x50 count.
                        for (int i = 0; i < 4; i++)//名称信息
                        {
                            // Each name grows by 20 pieces of four hex digits, so a complete entry
                            // is always 80 characters long.
                            string name = "";
                            // Output i's slot starts at register i * 20, e.g. output 1 uses
                            // registers 20..39 and output 3 uses 60..79.
                            for (int j = 0; j < 20; j++)
                            {
                                // Re-parsing and formatting with X4 normalises each register to
                                // exactly four upper-case hex digits.
                                name += Convert.ToUInt16(Modbus.GetRegValue(regdata, i * 20 + j, 1), 16).ToString("X4"); //两个字节一组
                            }
                            // Only the hex form is stored; this method leaves the text array
                            // _DOUT_NAME untouched.
                            _DOUT_NAME_UINT16[i] = name;
                        }
                    }
                    catch
                    {
                        // Outputs whose names were built before the failing register keep their
                        // new hex strings, and the later ones keep their old values.
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return (rs);
                regdata = "";
                /*
                 * 读关闭显示信息
                 */
                rs = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, DOUT1_CLOSE_DIS_address, 0x40, out regdata);//共64个寄存器
                if (rs == MODBUSRESULT.OK)
                {
                    try
                    {
                        // Display texts use 32 registers (64 bytes) each; two texts fill one 0x40
                        // block, so four texts need two reads.
                        for (int i = 0; i < 2; i++)//信息
                        {
                            // Each display text grows by 32 pieces of four hex digits, giving 128
                            // characters per entry.
                            string CLOSE_DIS = "";
                            // Text i of this block starts at register i * 32, so the first text
                            // uses registers 0..31 and the second uses 32..63.
                            for (int j = 0; j < 32; j++)
                            {
                                CLOSE_DIS += Convert.ToUInt16(Modbus.GetRegValue(regdata, i * 32 + j, 1), 16).ToString("X4");
                            }
                            // Entries 0 and 1 of the closing-text array come from this first
                            // block.
                            _DOUT_CLOSE_DIS_NAME_UINT16[i] = CLOSE_DIS;
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return (rs);
                regdata = "";
                /*
                 * 读关闭显示信息
                 */
                rs = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, DOUT3_CLOSE_DIS_address, 0x40, out regdata);//共64个寄存器
                // This second closing-text block is only read after the first one succeeded, so
                // the two halves of the array are updated together or the read stops between them.
                if (rs == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 2; i++)//信息
                        {
                            string CLOSE_DIS = "";
                            for (int j = 0; j < 32; j++)
                            {
                                // The parsing is the same as in the first closing-text block; only
                                // the device address it was read from differs.
                                CLOSE_DIS += Convert.ToUInt16(Modbus.GetRegValue(regdata, i * 32 + j, 1), 16).ToString("X4");
                            }
                            // The second block holds texts for outputs three and four, hence the
                            // offset of 2 into the shared array.
                            _DOUT_CLOSE_DIS_NAME_UINT16[i + 2] = CLOSE_DIS;
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return (rs);
                regdata = "";
                /*
                 * 读开启显示信息
                 */
                rs = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, DOUT1_OPEN_DIS_address, 0x40, out regdata);//共64个寄存器
                // Opening texts use the same layout as closing texts (two texts of 32 registers
                // per block) in their own register range.
                if (rs == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 2; i++)//信息
                        {
                            string OPEN_DIS = "";
                            for (int j = 0; j < 32; j++)
                            {
                                // The result of each register is formatted with "X4", so a
                                // register value of 0x41 is stored as "0041".
                                OPEN_DIS += Convert.ToUInt16(Modbus.GetRegValue(regdata, i * 32 + j, 1), 16).ToString("X4");
                            }
                            // Entries 0 and 1 of the opening-text array come from this block.
                            _DOUT_OPEN_DIS_NAME_UINT16[i] = OPEN_DIS;
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return (rs);
                regdata = "";
                /*
                 * 读开启显示信息
                 */
                rs = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, DOUT3_OPEN_DIS_address, 0x40, out regdata);//共64个寄存器
                if (rs == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 2; i++)//信息
                        {
                            string OPEN_DIS = "";
                            for (int j = 0; j < 32; j++)
                            {
                                OPEN_DIS += Convert.ToUInt16(Modbus.GetRegValue(regdata, i * 32 + j, 1), 16).ToString("X4");
                            }
                            // Entries 2 and 3 come from the second opening-text block, matching
                            // the split used for the closing texts.
                            _DOUT_OPEN_DIS_NAME_UINT16[i + 2] = OPEN_DIS;
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return (rs);

                regdata = "";
                /*
                 * 读第一路保持继电器闭合状态确认时间   <==4个
                 */
                rs = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, DOUT1_Confirm_Alarm_Time_address, 0x04, out regdata);//共4个寄存器
                // The confirm times are four plain words, one per output, read from their own
                // short block.
                if (rs == MODBUSRESULT.OK)
                {
                    try
                    {
                        // Here index i maps straight to register i of the block, with no grouping
                        // offset.
                        for (int i = 0; i < 0x04; i++)
                            _DOUT_Confirm_Alarm_Time[i] = Convert.ToUInt16(Modbus.GetRegValue(regdata, i, 1), 16);
                        // Success is only reported after all seven blocks parsed; this is the
                        // single OK exit.
                        return (MODBUSRESULT.OK);
                    }
                    catch
                    {
                        // A failure at this last step comes after the names and all display texts
                        // were already replaced, so the object holds a mix of new and old data.
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else return (rs);
            }
            //==============================================================================================================================
            /*
             * 将输出寄存器写入远程控制器 
             */
            /// <summary>
            /// 写入DOUT寄存器
            /// </summary>
            public MODBUSRESULT Write()
            {
                // Write mirrors the layout Export_Read parses: 16 status words, then four groups
                // of four words, each as four hex digits.
                string regdata = "";
                // rt holds the result of each block write. Only the final write's result reaches
                // the caller when every earlier block succeeded.
                MODBUSRESULT rt;
                // temp is formatted with "X4", which pads to at least four hex digits. A UInt16
                // value never needs more than four, e.g. 300 gives "012C" and 0 gives "0000".
                uint temp;
                // 0x10 = 16 status words, which adds 64 hex characters before the per-output
                // groups.
                for (int i = 0; i < 0x10; i++)
                {
                    // Convert.ToUInt16 on a UInt16 value cannot overflow; the uint temp only holds
                    // it for X4 formatting.
                    temp = Convert.ToUInt16(_DOUT_Status[i]);
                    regdata += temp.ToString("X4");
                }
                // The group order (settings, close time, interval, frequency) matches the +16..+19
                // offsets Export_Read uses. Reordering these lines would shift every field on the
                // device.
                for (int i = 0; i < 0x04; i++)
                {
                    temp = Convert.ToUInt16(_DOUT_Settings[i]);
                    regdata += temp.ToString("X4");
                    temp = Convert.ToUInt16(_DOUT_Close_time[i]);
                    regdata += temp.ToString("X4");
                    temp = Convert.ToUInt16(_DOUT_Interval_time[i]);
                    regdata += temp.ToString("X4");
                    temp = Convert.ToUInt16(_DOUT_Close_Frequency[i]);
                    regdata += temp.ToString("X4");
                }
                // A failed block write returns its code at once and skips the following blocks.
                rt = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, DOUT1_Status_address, regdata);
                if (rt != MODBUSRESULT.OK) return rt;
                // Unlike in the reads, this reset matters. The next block is built with +=, so
                // leftover status text would otherwise be sent to the name address.
                regdata = "";
                /*
                 * 写入DOUT名称
                 */
                int length = 0;
                // Names are encoded as big-endian UTF-16, two bytes per character, and cut at 40
                // bytes, i.e. 20 characters; a cut can only fall between whole characters since
                // the limit is even.
                for (int i = 0; i < 4; i++)//4个输出口各自20个字，一个字为两个字节。
                {
                    // length is reset for each output. When a name is null or empty, the padding
                    // loop then starts at 0 and emits all 40 zero bytes.
                    length = 0;

                    // Null or empty names are sent as 40 zero bytes so every output keeps its
                    // fixed 20-register slot.
                    if (!string.IsNullOrEmpty(_DOUT_NAME[i]) == true)
                    {
                        // BigEndianUnicode writes the high byte of each UTF-16 unit first, so each
                        // character fills one register with its code, e.g. "A" gives bytes 00 41,
                        // register value 0x0041.
                        byte[] DIN_NAME2 = System.Text.Encoding.BigEndianUnicode.GetBytes(_DOUT_NAME[i]);

                        length = DIN_NAME2.Length;
                        // E.g. a 25-character name encodes to 50 bytes; only the first 40 are
                        // sent, so its last five characters are dropped.
                        if (length > 40)
                            length = 40;

                        for (int j = 0; j < length; j++)
                        {
                            // Each byte becomes two hex digits, so a full slot is 80 characters,
                            // the same width as the hex strings Export_Read stores per name.
                            regdata += DIN_NAME2[j].ToString("X2");
                        }
                    }
                 
                    // Zero padding keeps each slot exactly 40 bytes; the total for four outputs is
                    // 160 bytes = 80 registers, matching the read count.
                    for (int j = length; j < 40; j++)
                    {
                        // Padding appends "00" for every byte from length up to 40. A 10-character
                        // name (20 bytes) gets 20 zero bytes.
                        regdata += "00";
                    }
                }
                // The name block is sent only after the parameter block returned OK.
                rt = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, DOUT1_Name_address, regdata);
                if (rt != MODBUSRESULT.OK) return rt;
                regdata = "";
                /*
                 * 写入第一路以及第二路闭合显示开关字符 
                 */
                for (int i = 0; i < 2; i++)
                {
                    // length is reset per text so an empty text is sent as a full 64 zero bytes.
                    length = 0;
                    if (!string.IsNullOrEmpty(_DOUT_CLOSE_DIS_NAME[i]) == true)  //不是空名称
                    {

                        // Display texts use the same big-endian UTF-16 encoding as names, but with
                        // a 64-byte slot.
                        byte[] DIN_NAME2 = System.Text.Encoding.BigEndianUnicode.GetBytes(_DOUT_CLOSE_DIS_NAME[i]);
                        length = DIN_NAME2.Length;

                        // Display texts allow 64 bytes, i.e. 32 UTF-16 characters, per output.
                        if (length > 64)
                            length = 64;

                        for (int j = 0; j < length; j++)
                        {
                            // Each of the two texts adds 128 hex characters once padded.
                            regdata += DIN_NAME2[j].ToString("X2");
                        }
                    }
                    // Two padded texts make 128 bytes = 64 registers, one full display block.
                    for (int j = length; j < 64; j++)
                    {
                        regdata += "00";
                    }
                }
                // This block holds the closing texts for outputs one and two, at the address
                // Export_Read reads them from.
                rt = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, DOUT1_CLOSE_DIS_address, regdata);
                if (rt != MODBUSRESULT.OK) return rt;
                regdata = "";
                /*
                 * 写入第三路以及第四路闭合显示开关字符 
                 */
                for (int i = 0; i < 2; i++)
                {
                    length = 0;
                    // Indices 2 and 3 of the closing-text array are the texts for outputs three
                    // and four.
                    if (!string.IsNullOrEmpty(_DOUT_CLOSE_DIS_NAME[i + 2]) == true)
                    {
                        byte[] DIN_NAME2 = System.Text.Encoding.BigEndianUnicode.GetBytes(_DOUT_CLOSE_DIS_NAME[i + 2]);
                        length = DIN_NAME2.Length;
                        if (length > 64)
                            length = 64;
                        for (int j = 0; j < length; j++)
                        {
                            regdata += DIN_NAME2[j].ToString("X2");
                        }
                    }
                    for (int j = length; j < 64; j++)
                    {
                        regdata += "00";
                    }
                }
                // Outputs three and four go to the second closing-text address, mirroring the
                // second read in Export_Read.
                rt = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, DOUT3_CLOSE_DIS_address, regdata);
                if (rt != MODBUSRESULT.OK) return rt;
                regdata = "";
                /*
                 * 写入第一路以及第二路开启显示开关字符 
                 */
                for (int i = 0; i < 2; i++)
                {
                    length = 0;
                    // Opening texts are encoded exactly like closing texts: 64 bytes each,
                    // zero-padded.
                    if (!string.IsNullOrEmpty(_DOUT_OPEN_DIS_NAME[i]) == true) // 不是空名称
                    {
                        byte[] DIN_NAME2 = System.Text.Encoding.BigEndianUnicode.GetBytes(_DOUT_OPEN_DIS_NAME[i]);
                        length = DIN_NAME2.Length;
                        if (length > 64)
                            length = 64;
                        for (int j = 0; j < length; j++)
                        {
                            regdata += DIN_NAME2[j].ToString("X2");
                        }
                    }
                    for (int j = length; j < 64; j++)
                    {
                        regdata += "00";
                    }
                }
                // The first opening-text block covers outputs one and two.
                rt = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, DOUT1_OPEN_DIS_address, regdata);
                if (rt != MODBUSRESULT.OK) return rt;
                regdata = "";
                /*
                 * 写入第三路以及第四路开启显示开关字符 
                 */
                for (int i = 0; i < 2; i++)
                {
                    length = 0;
                    // Indices 2 and 3 of the opening-text array are packed into the second opening
                    // block.
                    if (!string.IsNullOrEmpty(_DOUT_OPEN_DIS_NAME[i + 2]) == true)
                    {
                        byte[] DIN_NAME2 = System.Text.Encoding.BigEndianUnicode.GetBytes(_DOUT_OPEN_DIS_NAME[i + 2]);
                        length = DIN_NAME2.Length;
                        if (length > 64)
                            length = 64;
                        for (int j = 0; j < length; j++)
                        {
                            regdata += DIN_NAME2[j].ToString("X2");
                        }
                    }
                    for (int j = length; j < 64; j++)
                    {
                        regdata += "00";
                    }
                }
                // The second opening-text block; a failure here skips the confirm-time write.
                rt = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, DOUT3_OPEN_DIS_address, regdata);
                if (rt != MODBUSRESULT.OK) return rt;
                // The confirm times are written last and give the method's return value.
                regdata = "";
                /*
                 * 写第一路保持继电器闭合状态确认时间   <==4个
                 */
                for (int i = 0; i < 0x04; i++)
                {
                    // One word per output, in the same order Export_Read fills
                    // _DOUT_Confirm_Alarm_Time.
                    temp = Convert.ToUInt16(_DOUT_Confirm_Alarm_Time[i]);
                    regdata += temp.ToString("X4");
                }
                // Four registers, 16 hex characters.
                rt = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, DOUT1_Confirm_Alarm_Time_address, regdata);
                return rt;
            }
            //==============================================================================================================================
            /*
             * 将从导入文件DOUT寄存器写入远程控制器 
             */
            /// <summary>
            /// 从导入文件DOUT寄存器写入远程控制器
            /// </summary> 
            public MODBUSRESULT Import_Write()
            {
                // Import_Write sends the same seven blocks to the same addresses as Write, in the
                // same order. Names and display texts are taken as ready-made hex strings instead
                // of being encoded from text.
                string regdata = "";
                MODBUSRESULT rt;
                uint temp;
                // The status and group encoding is identical to Write, so imported numeric values
                // go through the same four-digit formatting.
                for (int i = 0; i < 0x10; i++)
                {
                    temp = Convert.ToUInt16(_DOUT_Status[i]);
                    regdata += temp.ToString("X4");
                }
                for (int i = 0; i < 0x04; i++)
                {
                    temp = Convert.ToUInt16(_DOUT_Settings[i]);
                    regdata += temp.ToString("X4");
                    temp = Convert.ToUInt16(_DOUT_Close_time[i]);
                    regdata += temp.ToString("X4");
                    temp = Convert.ToUInt16(_DOUT_Interval_time[i]);
                    regdata += temp.ToString("X4");
                    temp = Convert.ToUInt16(_DOUT_Close_Frequency[i]);
                    regdata += temp.ToString("X4");
                }
                // The result of this write is not kept, and the next block is sent whatever it
                // returned.
                objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, DOUT1_Status_address, regdata);
                regdata = "";
                // Each entry is expected to be 80 hex characters so that four of them fill the
                // 80-register name area. In C#, concatenating a null string adds nothing, so a
                // missing entry makes the block shorter.
                for (int i = 0; i < 4; i++)//名称信息
                {
                    // Entries are taken from the hex-string arrays, not the text arrays, so a name
                    // edited through the text fields is ignored here.
                    regdata += _DOUT_NAME_UINT16[i];
                }
                objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, DOUT1_Name_address, regdata);
                regdata = "";
                /*
                 * 写关闭显示信息
                 */
                for (int i = 0; i < 2; i++)//信息
                {
                    // Two 128-character entries make one 64-register closing-text block.
                    regdata += _DOUT_CLOSE_DIS_NAME_UINT16[i];
                }
                objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, DOUT1_CLOSE_DIS_address, regdata);
                regdata = "";
                /*
                 * 写关闭显示信息
                 */
                for (int i = 0; i < 2; i++)//信息
                {
                    // Entries 2 and 3 go to the second closing-text address.
                    regdata += _DOUT_CLOSE_DIS_NAME_UINT16[i + 2];
                }
                objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, DOUT3_CLOSE_DIS_address, regdata);
                regdata = "";
                /*
                 * 写开启显示信息
                 */
                for (int i = 0; i < 2; i++)//信息
                {
                    // Opening texts are joined the same way, two entries per block.
                    regdata += _DOUT_OPEN_DIS_NAME_UINT16[i];
                }
                objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, DOUT1_OPEN_DIS_address, regdata);
                regdata = "";
                /*
                 * 写开启显示信息
                 */
                for (int i = 0; i < 2; i++)//信息
                {
                    // Entries 2 and 3 of the opening-text array form the second opening block.
                    regdata += _DOUT_OPEN_DIS_NAME_UINT16[i + 2];
                }
                objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, DOUT3_OPEN_DIS_address, regdata);
                regdata = "";
                /*
                 * 写第一路保持继电器闭合状态确认时间   <==4个
                 */
                for (int i = 0; i < 0x04; i++)
                {
                    // The confirm times are encoded as in Write: one four-digit word per output.
                    temp = Convert.ToUInt16(_DOUT_Confirm_Alarm_Time[i]);
                    regdata += temp.ToString("X4");
                }
                // The value returned by Import_Write is the result of this last write only.
                rt = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, DOUT1_Confirm_Alarm_Time_address, regdata);
                return rt;
            }
        }
        /* 电话号码寄存器类*/
        public class RegTEL_COF
        {
            /// <summary>
            /// Numbers are stored as five slots of 21 registers each per block, one character per
            /// register, so one block is 5 * 21 = 105 registers.
            /// </summary>
            private const int TEL_Number1_address = 0x3A0;  //十个
            /// <summary>
            /// 0x409 - 0x3A0 = 0x69 = 105, so the second block of five numbers starts right after
            /// the first and the ten slots are contiguous.
            /// </summary>
            private const int TEL_Number6_address = 0x409;
            /// <summary>
            /// Ten alarm switch words, one per number, in their own register range.
            /// </summary>
            private const int TEL_Number_Setting = 0xF0;

            /// <summary>
            /// Entries 0..4 map to the first register block and entries 5..9 to the second.
            /// </summary>
            private string[] _TEL_Number;    /*电话号码属性*/
            /// <summary>
            /// The setter replaces the whole array. Read and Write index 0..9, so a replacement
            /// array needs at least ten entries.
            /// </summary>
            public string[] TEL_Number
            {
                get { return _TEL_Number; }
                set { _TEL_Number = value; }
            }
            private UInt16[] _TEL_Number_Settings;  /*电话报警开关*/
            /// <summary>
            /// As with TEL_Number, a replacement array must hold at least ten values because Read
            /// and Write index 0..9.
            /// </summary>
            public UInt16[] TEL_Number_Settings
            {
                get { return _TEL_Number_Settings; }
                set { _TEL_Number_Settings = value; }
            }
            /*
             *  构造函数 
             */
            public RegTEL_COF(byte _Addr, Modbus mb)
            {
                // The constructor allocates ten-entry arrays. Numbers start as null until Read
                // fills them, and Write sends a null number as all zeros.
                this.objMB = mb;
                this.Addr = _Addr;
                _TEL_Number = new string[10];
                _TEL_Number_Settings = new UInt16[10];
            }
            private Modbus objMB;
            /// <summary>
            /// Addr is sent as two upper-case hex digits in every request, e.g. 1 becomes "01" and
            /// 16 becomes "10".
            /// </summary>
            private byte Addr;

            /*
             * 从IE模块读取TEL_Number寄存器
             * @RET { 00=OK/其他=ERR返回值}
             */
            /// <summary>
            /// 读取TEL_Number寄存器
            /// </summary>
            public MODBUSRESULT Read()
            {
                string regdata = "";
                MODBUSRESULT rs;
                //连接电话号码读出-----------------------------------------------------------------------------------------
                rs = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, TEL_Number1_address, 105, out regdata);
                // A failed first block returns at once, so _TEL_Number is not touched at all.
                if (rs == MODBUSRESULT.OK)
                {
                    try
                    {
                        // Number i of this block starts at register i * 21, e.g. number 2 uses
                        // registers 42..62.
                        for (int i = 0; i < 0x05; i++)
                        {
                            String TEL = "";
                            // j is a byte, which is enough because it never exceeds 20.
                            for (byte j = 0; j < 21; j++)
                            {
                                // Each register's 16-bit value becomes one char; unused registers
                                // give '\0' characters that stay in the string and are not
                                // trimmed.
                                TEL += (char)(Convert.ToUInt16(Modbus.GetRegValue(regdata, i * 21 + j, 1), 16));
                            }
                            // Every stored number is exactly 21 characters, e.g. "123" read back
                            // is "123" followed by 18 '\0' characters.
                            _TEL_Number[i] = TEL;
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return (rs);
                regdata = "";
                rs = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, TEL_Number6_address, 105, out regdata);
                // The second block is only requested after the first parsed, so a failure here
                // leaves entries 0..4 new and 5..9 old.
                if (rs == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 0x05; i++)
                        {
                            String TEL = "";
                            for (byte j = 0; j < 21; j++)
                            {
                                TEL += (char)(Convert.ToUInt16(Modbus.GetRegValue(regdata, i * 21 + j, 1), 16));
                            }
                            // The second block fills entries 5..9.
                            _TEL_Number[0x05 + i] = TEL;
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return (rs);
                regdata = "";
                // Ten alarm switch words, one per number.
                rs = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, TEL_Number_Setting, 0x0A, out regdata);
                if (rs == MODBUSRESULT.OK)
                {
                    try
                    {
                        // Each of the ten settings words is parsed from its own register, index i,
                        // of the settings block.
                        for (int i = 0; i < 0x0a; i++)
                            _TEL_Number_Settings[i] = Convert.ToUInt16(Modbus.GetRegValue(regdata, i, 1), 16);
                        // OK is returned only after both number blocks and the settings block
                        // parsed.
                        return (MODBUSRESULT.OK);
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return (rs);
            }
            /*
             * 将电话号码寄存器写入远程控制器
             * @RET { 00=OK/其他=ERR返回值}
             */
            /// <summary>
            /// 写入TEL_NUMBER寄存器
            /// </summary>
            public MODBUSRESULT Write()
            {
                // Numbers are encoded from the text array here; there is no hex-string form as
                // with the DOUT names.
                string regdata = "";
                /*
                 * 写电话号码寄存器
                 */
                for (int i = 0; i < 5; i++)
                {
                    // The length is reset for each number, so a null or empty number pads all 42
                    // bytes with zeros.
                    int _TEL_Number_length = 0;
                    // Each number is encoded big-endian UTF-16 and capped at 42 bytes = 21
                    // characters, matching the 21-register slot; empty or null numbers are sent as
                    // zeros.
                    if (!string.IsNullOrEmpty(_TEL_Number[i]) == true)//不为空
                    {
                        // Big-endian UTF-16 puts one character per register, e.g. "13" gives bytes
                        // 00 31 00 33. Read turns registers 0x0031 and 0x0033 back into '1' and
                        // '3'.
                        byte[] _TEL_Number2 = System.Text.Encoding.BigEndianUnicode.GetBytes(_TEL_Number[i]);
                        _TEL_Number_length = _TEL_Number2.Length;
                        // A number longer than 21 characters loses its tail. A 21-character string
                        // from Read, '\0' padding included, encodes to exactly 42 bytes and passes
                        // unchanged.
                        if (_TEL_Number_length > 42) _TEL_Number_length = 42;
                        for (int j = 0; j < _TEL_Number_length; j++)
                        {
                            // Each byte adds two hex digits, so each number slot is 84 characters.
                            regdata += _TEL_Number2[j].ToString("X2");
                        }
                    }
                    // Padding keeps each slot at 42 bytes so five slots total 210 bytes = 105
                    // registers, the same count Read uses.
                    for (int j = _TEL_Number_length; j < 42; j++)
                    {
                        // Zero bytes written here read back as '\0' characters in Read.
                        regdata += "00";
                    }
                }
                // A failed number write returns its code at once; otherwise the settings write
                // result is returned.
                MODBUSRESULT rt = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, TEL_Number1_address, regdata);
                // A failure writing numbers 1..5 stops before numbers 6..10 and the settings are
                // sent.
                if (rt != MODBUSRESULT.OK) return rt;

                regdata = "";
                /*
                    * 写电话号码寄存器
                    */
                for (int i = 5; i < 10; i++)
                {
                    // The same encoding as the first block, applied to entries 5..9.
                    int _TEL_Number_length = 0;
                    if (!string.IsNullOrEmpty(_TEL_Number[i]) == true)//不为空
                    {
                        byte[] _TEL_Number2 = System.Text.Encoding.BigEndianUnicode.GetBytes(_TEL_Number[i]);
                        _TEL_Number_length = _TEL_Number2.Length;
                        if (_TEL_Number_length > 42) _TEL_Number_length = 42;
                        for (int j = 0; j < _TEL_Number_length; j++)
                        {
                            regdata += _TEL_Number2[j].ToString("X2");
                        }
                    }
                    for (int j = _TEL_Number_length; j < 42; j++)
                    {
                        regdata += "00";
                    }
                }
                // The second number block goes to 0x409, directly after the first block's 105
                // registers.
                rt = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, TEL_Number6_address, regdata);
                // If the second block fails, the settings block is not sent.
                if (rt != MODBUSRESULT.OK) return rt;
                regdata = "";

                /*
                    * 电话号码执行设定
                    */
                for (int i = 0; i < 10; i++)
                {
                    // Each switch word becomes four hex digits, giving 40 characters for the ten
                    // settings registers.
                    uint temp = Convert.ToUInt16(_TEL_Number_Settings[i]);
                    regdata += temp.ToString("X4");
                }
                // Its result is returned as is; both number blocks have already returned OK by
                // this point.
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, TEL_Number_Setting, regdata);
            }
        }
        /* 短信与通话控制寄存器类 */
        public class RegCALLCTRL
        {
            /// <summary>
            /// The rule block is 80 registers starting here, so it ends at 0x120 + 0x50 - 1 =
            /// 0x16F.
            /// </summary>
            private const int TEL1_SMS_CALL_start_year_address = 0x120;//TEL1级的
            /// <summary>
            /// Despite its name this value is used as the register count in Read: 0x50 = 80
            /// registers = 10 rules * 8 words.
            /// </summary>
            private const int TEL_Number1_address = 0x50;      //10个
            private const int TEL_Number6_address = 0xA0;

            private string[] _TEL_Number;  /*电话号码属性*/
            public string[] TEL_Number
            {
                get { return _TEL_Number; }
                set { _TEL_Number = value; }
            }
            /*
             * 时段控制短信配置在各寄存器中 
             */
            private UInt16[] _TEL_SMS_CALL_start_year;   /*通话&短信起始的年份*/
            /// <summary>
            /// Each rule array below is indexed by rule number 0..9 and filled from word i * 8 + k
            /// of the rule block.
            /// </summary>
            public UInt16[] TEL_SMS_CALL_start_year
            {
                get { return _TEL_SMS_CALL_start_year; }
                set { _TEL_SMS_CALL_start_year = value; }
            }
            private UInt16[] _TEL_SMS_CALL_start_MorD;   /*通话&短信起始的月或日*/
            public UInt16[] TEL_SMS_CALL_start_MorD
            {
                get { return _TEL_SMS_CALL_start_MorD; }
                set { _TEL_SMS_CALL_start_MorD = value; }
            }
            private UInt16[] _TEL_SMS_CALL_start_HorB;   /*通话&短信起始时间 小时或BIT*/
            public UInt16[] TEL_SMS_CALL_start_HorB
            {
                get { return _TEL_SMS_CALL_start_HorB; }
                set { _TEL_SMS_CALL_start_HorB = value; }
            }
            private UInt16[] _TEL_SMS_CALL_end_year;     /*通话&短信终结的年份*/
            public UInt16[] TEL_SMS_CALL_end_year
            {
                get { return _TEL_SMS_CALL_end_year; }
                set { _TEL_SMS_CALL_end_year = value; }
            }
            private UInt16[] _TEL_SMS_CALL_end_MorD;     /*通话&短信终结的月或日*/
            public UInt16[] TEL_SMS_CALL_end_MorD
            {
                get { return _TEL_SMS_CALL_end_MorD; }
                set { _TEL_SMS_CALL_end_MorD = value; }
            }
            private UInt16[] _TEL_SMS_CALL_end_HorB;     /*通话&短信终结时间 小时或BIT*/
            public UInt16[] TEL_SMS_CALL_end_HorB
            {
                get { return _TEL_SMS_CALL_end_HorB; }
                set { _TEL_SMS_CALL_end_HorB = value; }
            }
            /// <summary>
            /// Stored as a full word, like the other fields, at offset 6 of each rule.
            /// </summary>
            private UInt16[] _TEL_SMS_CALL_time_Permanent;      /*永久执行时间标志(1字节)*/
            public UInt16[] TEL_SMS_CALL_time_Permanent
            {
                get { return _TEL_SMS_CALL_time_Permanent; }
                set { _TEL_SMS_CALL_time_Permanent = value; }
            }
            private UInt16[] _TEL1_SMS_CALL;   /*电话&声音报警开关*/
            /// <summary>
            /// The switch word sits at offset 7 of each rule, the last word of its eight-word
            /// group.
            /// </summary>
            public UInt16[] TEL1_SMS_CALL
            {
                get { return _TEL1_SMS_CALL; }
                set { _TEL1_SMS_CALL = value; }
            }
            /*
             * 构造函数 
             */
            public RegCALLCTRL(byte _Addr, Modbus mb)
            {
                // Every rule array gets ten entries so that Read and Write can index 0..9 without
                // checks.
                this.objMB = mb;
                this.Addr = _Addr;
                _TEL_Number = new string[10];
                _TEL_SMS_CALL_start_year = new UInt16[10];
                _TEL_SMS_CALL_start_MorD = new UInt16[10];
                _TEL_SMS_CALL_start_HorB = new UInt16[10];
                _TEL_SMS_CALL_end_year = new UInt16[10];
                _TEL_SMS_CALL_end_MorD = new UInt16[10];
                _TEL_SMS_CALL_end_HorB = new UInt16[10];
                _TEL_SMS_CALL_time_Permanent = new UInt16[10];
                _TEL1_SMS_CALL = new UInt16[10];
            }

            private Modbus objMB;
            private byte Addr;

            /*
             * 从IE模块读取时段控制短信配置寄存器
             * @RET { 00=OK/其他=ERR返回值}
             */
            /// <summary>
            /// 读取时段控制短信配置寄存器
            /// </summary>
            public MODBUSRESULT Read()
            {
                string regdata = "";
                MODBUSRESULT rs;
                /*------------     
                 * 时段控制开关等等
                 */
                rs = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, TEL1_SMS_CALL_start_year_address, TEL_Number1_address, out regdata);
                // On any result other than OK, the rule arrays are left untouched.
                if (rs == MODBUSRESULT.OK)
                {
                    try
                    {
                        // Ten rules of eight words each consume all 80 registers of the block.
                        for (int i = 0; i < 10; i++)
                        {
                            // Rule i starts at register i * 8, e.g. rule 3 uses registers 24..31,
                            // in the order start year, start month/day, start hour/bit, end year,
                            // end month/day, end hour/bit, permanent flag, switch.
                            _TEL_SMS_CALL_start_year[i] = Convert.ToUInt16(Modbus.GetRegValue(regdata, i * 8 + 0, 1), 16);
                            _TEL_SMS_CALL_start_MorD[i] = Convert.ToUInt16(Modbus.GetRegValue(regdata, i * 8 + 1, 1), 16);
                            _TEL_SMS_CALL_start_HorB[i] = Convert.ToUInt16(Modbus.GetRegValue(regdata, i * 8 + 2, 1), 16);
                            _TEL_SMS_CALL_end_year[i] = Convert.ToUInt16(Modbus.GetRegValue(regdata, i * 8 + 3, 1), 16);
                            _TEL_SMS_CALL_end_MorD[i] = Convert.ToUInt16(Modbus.GetRegValue(regdata, i * 8 + 4, 1), 16);
                            _TEL_SMS_CALL_end_HorB[i] = Convert.ToUInt16(Modbus.GetRegValue(regdata, i * 8 + 5, 1), 16);
                            _TEL_SMS_CALL_time_Permanent[i] = Convert.ToUInt16(Modbus.GetRegValue(regdata, i * 8 + 6, 1), 16);
                            _TEL1_SMS_CALL[i] = Convert.ToUInt16(Modbus.GetRegValue(regdata, i * 8 + 7, 1), 16);
                        }
                        // OK is returned only after all ten rules parsed.
                        return (MODBUSRESULT.OK);
                    }
                    catch
                    {
                        // Rules parsed before the failing register keep their new values, and the
                        // rest keep their old ones.
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return (rs);
            }
            /*
             * 将时段控制短信配置寄存器写入远程控制器
             * @RET { 00=OK/其他=ERR返回值}
             */
            /// <summary>
            /// 写入时段控制短信配置寄存器
            /// </summary>
            public MODBUSRESULT Write()
            {
                // The write must keep the same eight-word order per rule as Read, giving 80
                // registers in one request.
                string regdata = "";
                /*
                 * 时段控制开关等等
                 */
                for (int i = 0; i < 10; i++)
                {
                    // temp is a UInt16 formatted with "X4", so every field adds exactly four hex
                    // digits, e.g. a value of 12 gives "000C".
                    UInt16 temp;
                    temp = Convert.ToUInt16(_TEL_SMS_CALL_start_year[i]);
                    regdata += temp.ToString("X4");
                    temp = Convert.ToUInt16(_TEL_SMS_CALL_start_MorD[i]);
                    regdata += temp.ToString("X4");
                    temp = Convert.ToUInt16(_TEL_SMS_CALL_start_HorB[i]);
                    regdata += temp.ToString("X4");
                    temp = Convert.ToUInt16(_TEL_SMS_CALL_end_year[i]);
                    regdata += temp.ToString("X4");
                    temp = Convert.ToUInt16(_TEL_SMS_CALL_end_MorD[i]);
                    regdata += temp.ToString("X4");
                    temp = Convert.ToUInt16(_TEL_SMS_CALL_end_HorB[i]);
                    regdata += temp.ToString("X4");
                    temp = Convert.ToUInt16(_TEL_SMS_CALL_time_Permanent[i]);
                    regdata += temp.ToString("X4");
                    temp = Convert.ToUInt16(_TEL1_SMS_CALL[i]);
                    // After ten rules regdata holds 320 hex characters, one per nibble of the 80
                    // registers.
                    regdata += temp.ToString("X4");
                }
                // The whole rule table goes out in a single request; its result is returned
                // directly.
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, TEL1_SMS_CALL_start_year_address, regdata);
            }
        }
        /* 其他杂项寄存器类 */
        public partial class RegDEVICE_COF
        {
            /// <summary>
            /// Addresses below are register numbers on the device; the Basic_Settings word holds
            /// packed switch bits.
            /// </summary>
            private const int Basic_Settings_address = 0x2;  //(2字节)
            /// <summary>
            /// The description area spans 0x10 to 0x4F, 64 registers.
            /// </summary>
            private const int Equipment_DES_address = 0x10;  /*0X10 - 0X4F  64字*/

            private const int AddWrite_Save = 0X4F;     /*存数据*/
            private const int AddEmpty_History = 0x2031;/*报警历史清空 */
            private const int AddInitialization = 0x5d1; /*恢复出厂设置*/
            private const int AddArm_and_disarm = 0x2033; /*布防与撤销*/
            /// <summary>
            /// The host number area starts at 0x50, directly after the description area, which ends
            /// at 0x4F.
            /// </summary>
            private const int Host_Number = 0x50; /*主机号码*/
            private const int Version_Address = 0x05d8; /*版本型号*/

            /*GSM信号强度*/
            private UInt16 _gsm_csq;
            public UInt16 gsm_csq
            {
                get { return _gsm_csq; }
                set { _gsm_csq = value; }
            }
            private String _version_model;
            public String version_model
            {
                get { return _version_model; }
                set { _version_model = value; }
            }
            private string _HostTEL_Number;/*主机号码属性*/
            public string HostTEL_Number
            {
                get { return _HostTEL_Number; }
                set { _HostTEL_Number = value; }
            }
            /// <summary>
            /// A single word holding packed switch bits, read from and written to
            /// Basic_Settings_address.
            /// </summary>
            private UInt16 _Basic_Settings;   /*基础设定  电池优先  远程监控*/
            public UInt16 Basic_Settings
            {
                get { return _Basic_Settings; }
                set { _Basic_Settings = value; }
            }
            private UInt16 _Reporting_Sremoval_ettings; /*主动上报短信（去除）*/
            public UInt16 Reporting_Sremoval_ettings
            {
                get { return _Reporting_Sremoval_ettings; }
                set { _Reporting_Sremoval_ettings = value; }
            }
            private UInt16 _Reporting_DIN_ettings; /*主动上报的设置(DIN)*/
            public UInt16 Reporting_DIN_ettings
            {
                get { return _Reporting_DIN_ettings; }
                set { _Reporting_DIN_ettings = value; }
            }
            private UInt16 _Reporting_AIN_ettings; /*主动上报的设置(AIN)*/
            public UInt16 Reporting_AIN_ettings
            {
                get { return _Reporting_AIN_ettings; }
                set { _Reporting_AIN_ettings = value; }
            }
            private UInt16 _Reporting_DOUT_ettings; /*主动上报的设置(DOUT)*/
            public UInt16 Reporting_DOUT_ettings
            {
                get { return _Reporting_DOUT_ettings; }
                set { _Reporting_DOUT_ettings = value; }
            }
            private UInt16 _ALM_SMS_removal_Settings;    /*短信报警开关(去除)*/
            public UInt16 ALM_SMS_removal_Settings
            {
                get { return _ALM_SMS_removal_Settings; }
                set { _ALM_SMS_removal_Settings = value; }
            }
            private UInt16 _ALM_SMS_DIN_Settings;     /*短信报警开关(DIN)*/
            public UInt16 ALM_SMS_DIN_Settings
            {
                get { return _ALM_SMS_DIN_Settings; }
                set { _ALM_SMS_DIN_Settings = value; }
            }
            private UInt16 _ALM_SMS_AIN_Settings;    /*短信报警开关(AIN)*/
            public UInt16 ALM_SMS_AIN_Settings
            {
                get { return _ALM_SMS_AIN_Settings; }
                set { _ALM_SMS_AIN_Settings = value; }
            }
            private UInt16 _ALM_SMS_DOUT_Settings;    /*短信报警开关(DOUT)*/
            public UInt16 ALM_SMS_DOUT_Settings
            {
                get { return _ALM_SMS_DOUT_Settings; }
                set { _ALM_SMS_DOUT_Settings = value; }
            }
            /* 设备ID */
            private UInt16 _Equipment_ID;
            public UInt16 Equipment_ID
            {
                get { return _Equipment_ID; }
                set { _Equipment_ID = value; }
            }
            /* 移除开关 */
            private UInt16 _Cloth_removal;
            public UInt16 Cloth_removal
            {
                get { return _Cloth_removal; }
                set { _Cloth_removal = value; }
            }
            /* 撤销时间 */
            private UInt16 _Cloth_DISARM_TIME;
            public UInt16 Cloth_DISARM_TIME
            {
                get { return _Cloth_DISARM_TIME; }
                set { _Cloth_DISARM_TIME = value; }
            }
            private string _Equipment_DES_UINT16;
            /*设备描述 16*/
            private string _Equipment_DES;
            public String SerialNumber;   /*  串口号  */
            /// <summary>
            /// objMB and Addr identify the Modbus link and the unit address used for this object's
            /// requests, as in the other register classes.
            /// </summary>
            private Modbus objMB;
            private byte Addr;
        }
    }
}
