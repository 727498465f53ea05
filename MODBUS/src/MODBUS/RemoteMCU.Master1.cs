/*
 * Reads and writes the settings of sixteen expand registers on one remote station over Modbus.
 * Every field is kept in a sixteen-entry array, and the same index means the same expand register
 * in all of them. RegMASTER1.Read issues eight block reads: three setting blocks, one high/low
 * block and four name blocks. It parses each reply register from hex text into the arrays. Write
 * rebuilds those eight blocks as hex strings from whatever the arrays hold and sends them in the
 * same order. Both methods stop at the first request that does not return OK. RegMASTER2 keeps the
 * same array layout with its own block addresses and a constructor that sizes every array to
 * sixteen.
 */
using System;
using System.Text;
using System.IO.Ports;
using System.Windows.Forms;

namespace MODBUS
{
    public partial class RemoteMCU 
    {
        #region 暫存器內容
        public partial class RegMASTER1 
        {
            /// <summary>
            /// Every per-register array gets sixteen entries, one per expand register, so Read and
            /// Write can index 0 to 15 directly. Numbers start at zero and names at null until Read
            /// or a caller fills them.
            /// </summary>
            public RegMASTER1(Byte _Addr,Modbus mb)
            {
                // mb is stored as given and used by every request that Read and Write make. The
                // constructor does not check it, so a null link only fails once Read or Write
                // first calls through it.
                objMB = mb ;
                // Addr is a single byte, so ToString("X2") in Read and Write always yields exactly
                // two hex digits across its whole range. For example, 255 becomes "FF", and no
                // value can give three digits.
                Addr = _Addr;
                _high_low = new ushort[16];
                _Function_code = new ushort[16];
                _Expand_Register = new ushort[16];
                _Expand_Register_Status = new ushort[16];
                _Expand_Register_ID = new ushort[16];
                _Expand_Register_IOID = new ushort[16];
                _Expand_Register_TYPE = new ushort[16];
                _Expand_Register_Confirm_time = new ushort[16];
                _Expand_Register_Interval_time = new ushort[16];
                _Expand_Register_High_limitH  = new ushort[16];
                _Expand_Register_High_limitL = new ushort[16];
                _Expand_Register_Low_limitH=new ushort[16];
                _Expand_Register_Low_limitL = new ushort[16];
                // The name array is the only one of reference type, so its entries start as null
                // rather than zero. Until they are filled, every name field that Write sends comes
                // out as zero registers, both in the four-register slot field and in the
                // twenty-register name blocks.
                _Expand_Register_NAME = new string[16];
            }
            /// <summary>
            /// Fetches all sixteen expand registers in eight requests: three setting blocks (6, 6
            /// and 4 registers), the shared high/low block, then four name blocks of four names
            /// each. The first failing request returns its result at once. Arrays filled by earlier
            /// requests in the same call keep their new values, and the rest keep their old ones.
            /// OK comes back only after a full pass.
            /// </summary>
            public MODBUSRESULT Read()
            {
                // receive holds the current reply as hex text. GetRegValue slices it by register
                // index, and each result is parsed in base 16. Every request overwrites it through
                // its out parameter.
                string receive = "";

                // Each expand register occupies 16 consecutive registers, so 6 * 16 = 96 registers
                // cover indexes 0 to 5 in one request. The station address is sent as two hex
                // digits, e.g. 1 becomes "01".
                MODBUSRESULT mresult = objMB.ReadMultiRegister(Addr.ToString("X2"),
                                                               (int)Modbus.FunctionCode.ReadMultiRegister,
                                                               Expand_Register17_start_address,                      //Expand Register 17 start address
                                                               6 * 16,                                               //6 Expand Register，
                                                               out receive);
                // A first request that returns anything other than OK is passed back to the caller
                // unchanged. In that case no array has been touched yet.
                if (mresult == MODBUSRESULT.OK)
                {

                    // Convert.ToUInt16 with base 16 throws on text that is not hex or exceeds
                    // FFFF. The catch turns any such failure into DataFormatError.
                    try
                    {
                        // In this block the slot number i is also the array index, because the
                        // block starts at expand register index 0.
                        for (int i = 0; i < 6; i++)
                        {
                            // Offsets within each 16-register slot: 0 value, 1 status, 2 ID, 3 IO
                            // ID, 4 type, 5 confirm time, 6 interval time, 7 function code, 8 to
                            // 11 high and low limit halves, 12 to 15 a four-character name. Slot i
                            // starts at i * 16, e.g. slot 2 at register 32 of the reply.
                            _Expand_Register[i] = Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 16), 1), 16);
                            _Expand_Register_Status[i] = Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 16) + 1, 1), 16);
                            _Expand_Register_ID[i] = Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 16) + 2, 1), 16);
                            _Expand_Register_IOID[i] = Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 16) + 3, 1), 16);
                            _Expand_Register_TYPE[i] = Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 16) + 4, 1), 16);
                            _Expand_Register_Confirm_time[i] = Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 16) + 5, 1), 16);
                            _Expand_Register_Interval_time[i] = Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 16) + 6, 1), 16);

                            // The function code sits at offset 7 on the wire, between the timing
                            // and limit fields, and Write must emit it in that same position.
                            _Function_code[i] = Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 16) + 7, 1), 16);
                            // Each limit is kept as two separate 16-bit halves, H and L, in their
                            // own arrays. They are not joined into one 32-bit value here, and
                            // Write sends them back in the same split form.
                            _Expand_Register_High_limitH[i]=Convert.ToUInt16(Modbus.GetRegValue(receive, (i*16)+8, 1),16);
                            _Expand_Register_High_limitL[i]=Convert.ToUInt16(Modbus.GetRegValue(receive, (i*16)+9, 1),16);
                            _Expand_Register_Low_limitH[i] = Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 16) + 10, 1), 16);
                            _Expand_Register_Low_limitL[i]=Convert.ToUInt16(Modbus.GetRegValue(receive, (i*16)+11, 1),16);
                            string str = "";
                            for (int j = 0; j < 4; j++)
                            {
                                str += (char)Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 16) + 12 + j, 1), 16);
                            }
                        }
                    }
                    catch
                    {
                        // Returning here skips every later block. Slots parsed before the bad
                        // value in this reply keep their new values, and the rest of this block
                        // and all later blocks keep what they held before.
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return mresult;

                receive = "";
                // Second setting block: the same 96-register layout, stored at indexes 6 to 11,
                // hence the i + 6.
                mresult = objMB.ReadMultiRegister(Addr.ToString("X2"),
                                                (int)Modbus.FunctionCode.ReadMultiRegister,
                                                Expand_Register23_start_address,                      //Expand Register 23 start address
                                                6 * 16,                                               //6 Expand Register，
                                                out receive);
                // Same handling as the first block. A non-OK result is returned as is, a parse
                // failure becomes DataFormatError, and indexes 0 to 5 keep what the first request
                // already stored.
                if (mresult == MODBUSRESULT.OK)
                {

                    try
                    {
                        for (int i = 0; i < 6; i++)
                        {
                            // The field offsets inside the slot follow the same 0 to 15 layout as
                            // the first block; only the array index is shifted. Slot 0 of this
                            // reply becomes index 6, and slot 5 becomes index 11.
                            _Expand_Register[i + 6] = Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 16), 1), 16);
                            _Expand_Register_Status[i + 6] = Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 16) + 1, 1), 16);
                            _Expand_Register_ID[i + 6] = Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 16) + 2, 1), 16);
                            _Expand_Register_IOID[i + 6] = Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 16) + 3, 1), 16);
                            _Expand_Register_TYPE[i + 6] = Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 16) + 4, 1), 16);
                            _Expand_Register_Confirm_time[i + 6] = Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 16) + 5, 1), 16);
                            _Expand_Register_Interval_time[i + 6] = Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 16) + 6, 1), 16);

                            _Function_code[i + 6] = Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 16) + 7, 1), 16);
                            _Expand_Register_High_limitH[i + 6] = Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 16) + 8, 1), 16);
                            _Expand_Register_High_limitL[i + 6] = Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 16) + 9, 1), 16);
                            _Expand_Register_Low_limitH[i + 6] = Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 16) + 10, 1), 16);
                            _Expand_Register_Low_limitL[i + 6] = Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 16) + 11, 1), 16);
                            string str = "";
                            for (int j = 0; j < 4; j++)
                            {
                                str += (char)Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 16) + 12 + j, 1), 16);
                            }
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return mresult;


                receive = "";
                // This block holds only the last four expand registers, 4 * 16 = 64 registers,
                // stored at indexes 12 to 15.
                mresult = objMB.ReadMultiRegister(Addr.ToString("X2"),
                                                 (int)Modbus.FunctionCode.ReadMultiRegister,
                                                Expand_Register29_start_address,                      //Expand Register 29 start address
                                                 4 * 16,                                               //4 Expand Register，
                                                 out receive);
                // The reply for this shorter block holds 64 registers, so the loop stops after
                // slot 3. The highest offset it reads is 3 * 16 + 15 = 63, the last register of
                // the reply.
                if (mresult == MODBUSRESULT.OK)
                {

                    try
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            // Slot 0 of this reply lands at index 12 and slot 3 at index 15,
                            // completing the sixteen setting entries.
                            _Expand_Register[i + 12] = Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 16), 1), 16);
                            _Expand_Register_Status[i + 12] = Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 16) + 1, 1), 16);
                            _Expand_Register_ID[i + 12] = Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 16) + 2, 1), 16);
                            _Expand_Register_IOID[i + 12] = Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 16) + 3, 1), 16);
                            _Expand_Register_TYPE[i + 12] = Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 16) + 4, 1), 16);
                            _Expand_Register_Confirm_time[i + 12] = Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 16) + 5, 1), 16);
                            _Expand_Register_Interval_time[i + 12] = Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 16) + 6, 1), 16);

                            _Function_code[i + 12] = Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 16) + 7, 1), 16);
                            _Expand_Register_High_limitH[i + 12] = Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 16) + 8, 1), 16);
                            _Expand_Register_High_limitL[i + 12] = Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 16) + 9, 1), 16);
                            _Expand_Register_Low_limitH[i + 12] = Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 16) + 10, 1), 16);
                            _Expand_Register_Low_limitL[i + 12] = Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 16) + 11, 1), 16);
                            string str = "";
                            for (int j = 0; j < 4; j++)
                            {
                                str += (char)Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 16) + 12+j, 1), 16);
                            }
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return mresult;

                receive = "";
                // One register per expand register, 16 in all, read as a single block and kept in
                // index order.
                mresult = objMB.ReadMultiRegister(Addr.ToString("X2"),
                                                 (int)Modbus.FunctionCode.ReadMultiRegister,
                                                Expand_Register1_high_low_address,                      //Expand Register 1 high / low limit register offset start address
                                                 16,                                               //Expand register high or low amout,
                                                 out receive);
                // The high/low block is read only after all three setting blocks succeed. If this
                // request returns an error, the settings already hold fresh values while _high_low
                // still holds the old ones.
                if (mresult == MODBUSRESULT.OK)
                {

                    try
                    {
                        for (int i = 0; i < 16; i++)
                        {
                            // Reply register i maps straight to _high_low[i]. This block has no
                            // 16-register slot stride, so register 5 of the reply is the value for
                            // index 5.
                            _high_low[i] = Convert.ToUInt16(Modbus.GetRegValue(receive, (i), 1), 16);
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return mresult;

                receive = "";
                // Each name takes 20 registers, one UTF-16 code unit per register, so 20 * 4 = 80
                // registers hold names 0 to 3. The next name block starts 80 registers later, as
                // in RegMASTER2's constants, where 0x1680 + 0x50 = 0x16D0.
                mresult = objMB.ReadMultiRegister(Addr.ToString("X2"),
                                                 (int)Modbus.FunctionCode.ReadMultiRegister,
                                                Expand_Register1_NAME_address,                      //Expand Register 1 NAME register offset start address
                                                 20*4,                                               //4 Expand Register names,
                                                 out receive);
                if (mresult == MODBUSRESULT.OK)
                {

                    try
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            // str is rebuilt for each name and stored only after all 20 of its
                            // registers parse. A parse error midway therefore never leaves a
                            // half-built name in the array; the previous name stays.
                            string str = "";
                            // All 20 registers are appended, zero registers included. A shorter
                            // name therefore comes back padded with '\0' characters, and its
                            // length is always 20.
                            for (int j = 0; j < 20; j++)
                            {
                                // Name i starts at register i * 20 of the reply, e.g. name 3 at
                                // register 60.
                                str += (char)Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 20)+ j, 1), 16);
                            }
                            // The stored string keeps its '\0' padding, so it is not empty. Write
                            // then re-encodes those '\0' characters as zero bytes, which are the
                            // same bytes its own padding would add.
                            _Expand_Register_NAME[i] =str;
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return mresult;

                receive = "";
                // Names 4 to 7, same 80-register layout.
                mresult = objMB.ReadMultiRegister(Addr.ToString("X2"),
                                                 (int)Modbus.FunctionCode.ReadMultiRegister,
                                                Expand_Register5_NAME_address,                      //Expand Register 5 NAME register offset start address
                                                 20 * 4,                                               //4 Expand Register names,
                                                 out receive);
                // The second name block fills indexes 4 to 7 through i + 4. Name i of this reply
                // still starts at register i * 20, so name 0 of this reply is index 4.
                if (mresult == MODBUSRESULT.OK)
                {

                    try
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            string str = "";
                            for (int j = 0; j < 20; j++)
                            {
                                str += (char)Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 20) + j, 1), 16);
                            }
                            _Expand_Register_NAME[i+4] = str;
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return mresult;

                receive = "";
                // Names 8 to 11, same 80-register layout.
                mresult = objMB.ReadMultiRegister(Addr.ToString("X2"),
                                                 (int)Modbus.FunctionCode.ReadMultiRegister,
                                                Expand_Register9_NAME_address,                      //Expand Register 9 NAME register offset start address
                                                 20 * 4,                                               //4 Expand Register names,
                                                 out receive);
                if (mresult == MODBUSRESULT.OK)
                {

                    try
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            string str = "";
                            for (int j = 0; j < 20; j++)
                            {
                                str += (char)Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 20) + j, 1), 16);
                            }
                            // For example, name 2 of this reply, registers 40 to 59, becomes
                            // _Expand_Register_NAME[10].
                            _Expand_Register_NAME[i+8] = str;
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return mresult;

                receive = "";
                // Names 12 to 15, same 80-register layout.
                mresult = objMB.ReadMultiRegister(Addr.ToString("X2"),
                                                 (int)Modbus.FunctionCode.ReadMultiRegister,
                                                Expand_Register13_NAME_address,                      //Expand Register 13 NAME register offset start address
                                                 20 * 4,                                               //4 Expand Register names,
                                                 out receive);
                // Only this last block's try returns OK. The earlier blocks fall through to the
                // next request after a clean parse, so success needs all eight blocks.
                if (mresult == MODBUSRESULT.OK)
                {

                    try
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            string str = "";
                            for (int j = 0; j < 20; j++)
                            {
                                str += (char)Convert.ToUInt16(Modbus.GetRegValue(receive, (i * 20) + j, 1), 16);
                            }
                            // The last name block stores at indexes 12 to 15, completing all
                            // sixteen names.
                            _Expand_Register_NAME[i + 12] = str;
                        }
                        // Reached only when all eight requests succeeded and every value parsed.
                        return MODBUSRESULT.OK;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }

                else
                    return mresult;

                
            }

            /// <summary>
            /// Sends the arrays back in the same eight blocks and order that Read uses. Each block
            /// is built as a hex string, four hex digits per register. A null or empty name is
            /// written as all-zero registers. Every array must still hold at least 16 entries, or
            /// indexing throws.
            /// </summary>
            public MODBUSRESULT Write()
            {
                // tData collects one block's payload as hex text. It is cleared before each block,
                // so payloads never mix and each one starts at the first register of its own
                // address.
                string tData = "";
                // Each value passes through tmp before formatting. The arrays already hold ushort
                // values, so Convert.ToUInt16 passes them through unchanged and cannot fail on
                // range.
                ushort tmp;
                // wresult carries each block's result, and the first non-OK one ends Write. Blocks
                // already sent stay written, and later blocks are not sent at all, so the station
                // can hold a mix of new and old settings.
                MODBUSRESULT wresult;
                // The field order in each slot mirrors Read's offsets 0 to 15, so a value written
                // at one offset reads back from that same offset.
                for (int i = 0; i < 6; i++)
                {
                    // "X4" gives four uppercase hex digits, zero-padded, so each field is exactly
                    // one register, e.g. 300 becomes "012C".
                    tmp = Convert.ToUInt16(_Expand_Register[i]);
                    tData += tmp.ToString("X4");                 //desc:Expand Register (0~64096) 
                    tmp = Convert.ToUInt16(_Expand_Register_Status[i]);
                    tData += tmp.ToString("X4");                 //Expand Register Status (BIT 0: value not updated/updated;BIT 1: expand disable/expand enable) 
                    tmp = Convert.ToUInt16(_Expand_Register_ID[i]);
                    tData += tmp.ToString("X4");                 //Expand Register ID (1~16) (0: None) 
                    tmp = Convert.ToUInt16(_Expand_Register_IOID[i]);
                    tData += tmp.ToString("X4");                 //Expand Register IO ID (0~256) 
                    tmp = Convert.ToUInt16(_Expand_Register_TYPE[i]);
                    tData += tmp.ToString("X4");                 //Expand Register TYPE (BIT 0~BIT 3: expand points;BIT 4~BIT 7, data type) 	
                    tmp = Convert.ToUInt16(_Expand_Register_Confirm_time[i]);
                    tData += tmp.ToString("X4");                 //Expand Register Confirm Time (0~65535) Seconds 
                    tmp = Convert.ToUInt16(_Expand_Register_Interval_time[i]);
                    tData += tmp.ToString("X4");                 //Expand Register Interval Time (0~65535) Seconds 
                    tmp = Convert.ToUInt16(_Function_code[i]);
                    tData += tmp.ToString("X4");                 //Function Code (0:disable/other:enable) 
                    tmp = Convert.ToUInt16(_Expand_Register_High_limitH[i]);
                    tData += tmp.ToString("X4");                 //Expand Register High limit H (value range: high 2hbyte) 
                    tmp = Convert.ToUInt16(_Expand_Register_High_limitL[i]);
                    tData += tmp.ToString("X4");                 //Expand Register High limit L (value range: low 2hbyte) 	
                    tmp = Convert.ToUInt16(_Expand_Register_Low_limitH[i]);
                    tData += tmp.ToString("X4");                 //Expand Register Low limit H (value range: high 2hbyte) 
                    tmp = Convert.ToUInt16(_Expand_Register_Low_limitL[i]);
                    tData += tmp.ToString("X4");                 //Expand Register Low limit L (value range: low 2hbyte) 
                    // Short name field inside the slot. BigEndianUnicode gives 2 bytes per UTF-16
                    // code unit, high byte first. That matches the one-register-per-character form
                    // Read decodes, e.g. 'A' becomes bytes 00 41, sent as "0041".
                    if (!string.IsNullOrEmpty(_Expand_Register_NAME[i]))
                    {
                        byte[] bName = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i]);
                        // For example, "ABCDE" gives 10 bytes and is cut to 8 below, so only
                        // "0041004200430044" reaches the four slot registers.
                        int nBname = bName.Length;
                        // 8 bytes are 4 registers, so longer names keep only their first four code
                        // units here. The 20-character form goes to the name blocks further down.
                        if (nBname > 8) nBname = 8;
                        for (int j = 0; j < nBname; j++)
                        {
                            // Each byte becomes two hex digits, so 8 bytes make 16 hex characters.
                            // That is the same width as four "X4" fields, which keeps the slot at
                            // exactly 16 registers.
                            tData += bName[j].ToString("X2");                //Expand Register NAME (4 characters) (2 bytes per Characters 
                        }
                        int k ;
                        // The extra k++ makes each pass cover two bytes and write one zero
                        // register ("0000"). nBname is always even because each UTF-16 unit is two
                        // bytes, so the field ends at exactly 8 bytes. Example: "AB" gives 4
                        // bytes, then passes at k = 4 and k = 6 add two zero registers.
                        for (k = nBname; k < 8; k++)
                        {
                            tData += "00";
                            k++;
                            tData += "00";
                        }
                    }
                    else
                    {

                        // With no name, k runs 0, 2, 4 and 6, and each pass writes "0000". That
                        // fills the four name registers with 16 '0' characters.
                        for (int k = 0; k < 8; k++)
                        {
                            tData += "00";
                            k++;
                            tData += "00";
                        }
                    }
                }
                // 6 slots of 16 registers at 4 hex digits each make 384 hex characters, the same
                // 96 registers Read fetches from this address.
                wresult = objMB.WriteMultiRegister(Addr.ToString("X2"), (int)Modbus.FunctionCode.WriteMultiRegister, Expand_Register17_start_address, tData);
                // A failed first block ends Write here, so the second and third setting blocks,
                // the high/low block and the names are not sent.
                if (wresult != MODBUSRESULT.OK) return wresult;

                tData = "";
                // Indexes 6 to 11 go to the second block, matching Read's i + 6 placement.
                for (int i = 6; i < 12; i++)
                {
                    // Here the loop variable is the array index itself, running 6 to 11. Read
                    // instead adds 6 to a slot number.
                    tmp = Convert.ToUInt16(_Expand_Register[i]);
                    tData += tmp.ToString("X4");                 //desc:Expand Register (0~64096) 
                    tmp = Convert.ToUInt16(_Expand_Register_Status[i]);
                    tData += tmp.ToString("X4");                 //Expand Register Status (BIT 0: value not updated/updated;BIT 1: expand disable/expand enable) 
                    tmp = Convert.ToUInt16(_Expand_Register_ID[i]);
                    tData += tmp.ToString("X4");                 //Expand Register ID (1~16) (0: None) 
                    tmp = Convert.ToUInt16(_Expand_Register_IOID[i]);
                    tData += tmp.ToString("X4");                 //Expand Register IO ID (0~256) 
                    tmp = Convert.ToUInt16(_Expand_Register_TYPE[i]);
                    tData += tmp.ToString("X4");                 //Expand Register TYPE (BIT 0~BIT 3: expand points;BIT 4~BIT 7, data type) 	
                    tmp = Convert.ToUInt16(_Expand_Register_Confirm_time[i]);
                    tData += tmp.ToString("X4");                 //Expand Register Confirm Time (0~65535) Seconds 
                    tmp = Convert.ToUInt16(_Expand_Register_Interval_time[i]);
                    tData += tmp.ToString("X4");                 //Expand Register Interval Time (0~65535) Seconds 
                    tmp = Convert.ToUInt16(_Function_code[i]);
                    tData += tmp.ToString("X4");                 //Function Code (0:disable/other:enable) 
                    tmp = Convert.ToUInt16(_Expand_Register_High_limitH[i]);
                    tData += tmp.ToString("X4");                 //Expand Register High limit H (value range: high 2hbyte) 
                    tmp = Convert.ToUInt16(_Expand_Register_High_limitL[i]);
                    tData += tmp.ToString("X4");                 //Expand Register High limit L (value range: low 2hbyte) 	
                    tmp = Convert.ToUInt16(_Expand_Register_Low_limitH[i]);
                    tData += tmp.ToString("X4");                 //Expand Register Low limit H (value range: high 2hbyte) 
                    tmp = Convert.ToUInt16(_Expand_Register_Low_limitL[i]);
                    tData += tmp.ToString("X4");                 //Expand Register Low limit L (value range: low 2hbyte) 
                    // Starting at 0 lets the padding loop below fill all 8 bytes when the name is
                    // null or empty.
                    int nBname = 0;
                    // Same big-endian encoding and 8-byte cut as the first block. The difference
                    // is that a single padding loop below serves both the named and unnamed cases.
                    if (!string.IsNullOrEmpty(_Expand_Register_NAME[i]))
                    {
                        byte[] bName = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i]);
                        nBname = bName.Length;
                        if (nBname > 8) nBname = 8;
                        for (int j = 0; j < nBname; j++)
                        {
                            tData += bName[j].ToString("X2");                //Expand Register NAME (4 characters) (2 bytes per Characters 
                        }
                    }
                        int k ;
                        // This padding loop runs from nBname up to 8, two bytes per pass. For
                        // example, a 3-character name gives 6 bytes, so one pass adds "0000". An
                        // absent name starts at 0 and gets four zero registers.
                        for (k = nBname; k < 8; k++)
                        {
                            tData += "00";
                            k++;
                            tData += "00";
                     }
                    
                }
                // This payload is 96 registers again, 384 hex characters, sent to the second
                // setting block address that Read fetches from.
                wresult = objMB.WriteMultiRegister(Addr.ToString("X2"), (int)Modbus.FunctionCode.WriteMultiRegister, Expand_Register23_start_address, tData);
                if (wresult != MODBUSRESULT.OK) return wresult;



                tData = "";
                // Indexes 12 to 15: 4 slots, 64 registers, 256 hex characters.
                for (int i = 12; i < 16; i++)
                {
                    // Index 12 is written first, which matches slot 0 of Read's third block.
                    tmp = Convert.ToUInt16(_Expand_Register[i]);
                    tData += tmp.ToString("X4");                 //desc:Expand Register (0~64096) 
                    tmp = Convert.ToUInt16(_Expand_Register_Status[i]);
                    tData += tmp.ToString("X4");                 //Expand Register Status (BIT 0: value not updated/updated;BIT 1: expand disable/expand enable) 
                    tmp = Convert.ToUInt16(_Expand_Register_ID[i]);
                    tData += tmp.ToString("X4");                 //Expand Register ID (1~16) (0: None) 
                    tmp = Convert.ToUInt16(_Expand_Register_IOID[i]);
                    tData += tmp.ToString("X4");                 //Expand Register IO ID (0~256) 
                    tmp = Convert.ToUInt16(_Expand_Register_TYPE[i]);
                    tData += tmp.ToString("X4");                 //Expand Register TYPE (BIT 0~BIT 3: expand points;BIT 4~BIT 7, data type) 	
                    tmp = Convert.ToUInt16(_Expand_Register_Confirm_time[i]);
                    tData += tmp.ToString("X4");                 //Expand Register Confirm Time (0~65535) Seconds 
                    tmp = Convert.ToUInt16(_Expand_Register_Interval_time[i]);
                    tData += tmp.ToString("X4");                 //Expand Register Interval Time (0~65535) Seconds 
                    tmp = Convert.ToUInt16(_Function_code[i]);
                    tData += tmp.ToString("X4");                 //Function Code (0:disable/other:enable) 
                    tmp = Convert.ToUInt16(_Expand_Register_High_limitH[i]);
                    tData += tmp.ToString("X4");                 //Expand Register High limit H (value range: high 2hbyte) 
                    tmp = Convert.ToUInt16(_Expand_Register_High_limitL[i]);
                    tData += tmp.ToString("X4");                 //Expand Register High limit L (value range: low 2hbyte) 	
                    tmp = Convert.ToUInt16(_Expand_Register_Low_limitH[i]);
                    tData += tmp.ToString("X4");                 //Expand Register Low limit H (value range: high 2hbyte) 
                    tmp = Convert.ToUInt16(_Expand_Register_Low_limitL[i]);
                    tData += tmp.ToString("X4");                 //Expand Register Low limit L (value range: low 2hbyte) 
                    int nBname = 0;
                    if (!string.IsNullOrEmpty(_Expand_Register_NAME[i]))
                    {
                        byte[] bName = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i]);
                        nBname = bName.Length;
                        if (nBname > 8) nBname = 8;
                        for (int j = 0; j < nBname; j++)
                        {
                            tData += bName[j].ToString("X2");                //Expand Register NAME (4 characters) (2 bytes per Characters 
                        }
                   }
                    int k ;
                        for (k = nBname; k < 8; k++)
                        {
                            tData += "00";
                            k++;
                            tData += "00";
                        }
                }
                // This block carries 64 registers for indexes 12 to 15. If it fails, the high/low
                // block and all four name blocks stay unsent.
                wresult = objMB.WriteMultiRegister(Addr.ToString("X2"), (int)Modbus.FunctionCode.WriteMultiRegister, Expand_Register29_start_address, tData);
                if (wresult != MODBUSRESULT.OK) return wresult;

                //High /LOW
                tData = "";
                for (int i = 0; i < 16; i++)
                {
                    // The sixteen high/low values go out as one block of 16 registers in index
                    // order, as Read fetches them.
                    tmp = Convert.ToUInt16(_high_low[i]);
                    // Each high/low value adds four hex digits, so sixteen values make 64 hex
                    // characters.
                    tData += tmp.ToString("X4");                 

                }
                // The 16 registers go to the same high/low address that Read fetches from.
                wresult = objMB.WriteMultiRegister(Addr.ToString("X2"), (int)Modbus.FunctionCode.WriteMultiRegister, Expand_Register1_high_low_address, tData);
                if (wresult != MODBUSRESULT.OK) return wresult;

                //NAME
                tData = "";
                // This begins the long-name pass. Here each name takes up to 40 bytes, so a
                // 20-character name returned by Read goes back whole, including its '\0' padding,
                // unlike the four-unit slot field above.
                for (int i = 0; i < 4; i++)
                {
                    int nBname = 0;
                    if (!string.IsNullOrEmpty(_Expand_Register_NAME[i]))
                    {
                        byte[] bName = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i]);
                        // For example, a 25-character name gives 50 bytes, which is clamped to 40,
                        // so characters 21 to 25 are not sent.
                        nBname = bName.Length;
                        // The long name field is 40 bytes, i.e. 20 registers or 20 UTF-16 code
                        // units, so longer names are cut at 20 units.
                        if (nBname > 40) nBname = 40;
                        for (int j = 0; j < nBname; j++)
                        {
                            // Two hex digits per byte means one full name takes 80 hex characters.
                            tData += bName[j].ToString("X2");                //Expand Register NAME (20 characters) (2 bytes per Characters 
                        }
                    }
                        int k ;
                        // Unlike the short field, each pass here writes a single zero byte, so
                        // padding runs to exactly 40 bytes. Four names make 160 bytes: 80
                        // registers, 320 hex characters.
                        for (k = nBname; k < 40; k++)
                        {
                            tData += "00";

                        }
                }
                // Names 0 to 3 go to the first name address. The payload is always 320 hex
                // characters, whatever the name lengths, because every name is padded to 40 bytes.
                wresult = objMB.WriteMultiRegister(Addr.ToString("X2"), (int)Modbus.FunctionCode.WriteMultiRegister, Expand_Register1_NAME_address, tData);
                if (wresult != MODBUSRESULT.OK) return wresult;

                //NAME REG5
                tData = "";
                // Names 4 to 7, same 40-byte layout per name.
                for (int i = 0; i < 4; i++)
                {
                    // nBname starts at 0, so an absent name becomes 40 zero bytes, i.e. 20 zero
                    // registers.
                    int nBname = 0;
                    if (!string.IsNullOrEmpty(_Expand_Register_NAME[i + 4]))
                    {
                        byte[] bName = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i + 4]);
                        nBname = bName.Length;
                        if (nBname > 40) nBname = 40;
                        for (int j = 0; j < nBname; j++)
                        {
                            tData += bName[j].ToString("X2");                //Expand Register NAME (20 characters) (2 bytes per Characters 
                        }
                    }
                        int k ;
                        for (k = nBname; k < 40; k++)
                        {
                            tData += "00";

                        }
                }
                // Names 4 to 7 go to the second name address as 80 registers. A failure here
                // leaves names 8 to 15 unsent.
                wresult = objMB.WriteMultiRegister(Addr.ToString("X2"), (int)Modbus.FunctionCode.WriteMultiRegister, Expand_Register5_NAME_address, tData);
                if (wresult != MODBUSRESULT.OK) return wresult;

                //NAME 9
                tData = "";
                // Names 8 to 11, same 40-byte layout per name.
                for (int i = 0; i < 4; i++)
                {
                    int nBname = 0;
                    if (!string.IsNullOrEmpty(_Expand_Register_NAME[i + 8]))
                    {
                        byte[] bName = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i + 8]);
                        nBname = bName.Length;
                        if (nBname > 40) nBname = 40;
                        for (int j = 0; j < nBname; j++)
                        {
                            tData += bName[j].ToString("X2");                //Expand Register NAME (20 characters) (2 bytes per Characters 
                        }
                    }
                        int k ;
                        for (k = nBname; k < 40; k++)
                        {
                            tData += "00";

                        }
                  
                }
                // Names 8 to 11 go to the third name address. If this fails, names 12 to 15 keep
                // whatever the station already holds.
                wresult = objMB.WriteMultiRegister(Addr.ToString("X2"), (int)Modbus.FunctionCode.WriteMultiRegister, Expand_Register9_NAME_address, tData);
                if (wresult != MODBUSRESULT.OK) return wresult;

                //NAME 13
                tData = "";
                // Names 12 to 15, same 40-byte layout per name.
                for (int i = 0; i < 4; i++)
                {
                    // For example, a 2-character name "AB" gives 4 bytes, "00410042", and then 36
                    // single zero bytes follow to fill its 40.
                    int nBname = 0;
                    if (!string.IsNullOrEmpty(_Expand_Register_NAME[i + 12]))
                    {
                        byte[] bName = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i + 12]);
                        nBname = bName.Length;
                        if (nBname > 40) nBname = 40;
                        for (int j = 0; j < nBname; j++)
                        {
                            tData += bName[j].ToString("X2");                //Expand Register NAME (20 characters) (2 bytes per Characters 
                        }
                    }
                    int k ;
                        for (k = nBname; k < 40; k++)
                        {
                            tData += "00";

                        }
                }
                // The value returned is the outcome of this final request.
                return objMB.WriteMultiRegister(Addr.ToString("X2"), (int)Modbus.FunctionCode.WriteMultiRegister, Expand_Register13_NAME_address, tData);
            }

        }
        public partial class RegMASTER2
        {
            //暫存器起始、結尾位置
            private const int Expand_Register1_high_low_address = 0x3E0;        //Expand Register 1 high / low limit register offset start address
            //暫存器起始、結尾位置
            private const int Expand_Register33_start_address = 0x600;        //Expand Register 33 start address
            /// <summary>
            /// Setting blocks are 96 registers (0x60) apart: 0x600 + 0x60 = 0x660, and 0x660 + 0x60
            /// = 0x6C0. That equals six expand registers of 16 registers each.
            /// </summary>
            private const int Expand_Register39_start_address = 0x660;        //Expand Register 39 start address
            private const int Expand_Register45_start_address = 0x6C0;        //Expand Register 45 start address
            //暫存器起始、結尾位置
            private const int Expand_Register1_NAME_address = 0x1680;           //Expand Register 1 NAME register offset start address
            /// <summary>
            /// Name blocks are 80 registers (0x50) apart: 0x1680 + 0x50 = 0x16D0, then 0x1720 and
            /// 0x1770. Each block holds four names of 20 registers.
            /// </summary>
            private const int Expand_Register5_NAME_address = 0x16D0;           //Expand Register 5 NAME register offset start address
            private const int Expand_Register9_NAME_address = 0x1720;           //Expand Register 9 NAME register offset start address
            /// <summary>
            /// Four name blocks of four names each cover sixteen names, which matches the sixteen
            /// entries in each array below.
            /// </summary>
            private const int Expand_Register13_NAME_address = 0x1770;           //Expand Register 13 NAME register offset start address



            //暫存器
            private ushort[] _high_low;
            /// <summary>
            /// Each array below is indexed 0 to 15, one entry per expand register, with the same
            /// index across all arrays.
            /// </summary>
            private ushort[] _Function_code;                                    //desc:Function Code (0:disable/other:enable) 
            private ushort[] _Expand_Register;                                  //desc:Expand Register (0~64096) 
            private ushort[] _Expand_Register_Status;                           //desc:Expand Register Status (BIT 0: value not updated/updated;BIT 1: expand disable/expand enable) 
            private ushort[] _Expand_Register_ID;                               //desc:Expand Register ID (1~16) (0: None) 
            private ushort[] _Expand_Register_IOID;                             //desc:Expand Register IO ID (0~256) 
            private ushort[] _Expand_Register_TYPE;                             //desc:Expand Register TYPE (BIT 0~BIT 3: expand points;BIT 4~BIT 7, data type) 
            private ushort[] _Expand_Register_Confirm_time;                     //desc:Expand Register Confirm Time (0~65535) Seconds 
            private ushort[] _Expand_Register_Interval_time;                    //desc:Expand Register Interval Time (0~65535) Seconds 
            private ushort[] _Expand_Register_High_limitH;                      //desc:Expand Register High limit H (value range: high 2hbyte) 
            private ushort[] _Expand_Register_High_limitL;                      //desc:Expand Register High limit L (value range: low 2hbyte) 
            private ushort[] _Expand_Register_Low_limitH;                       //desc:Expand Register Low limit H (value range: high 2hbyte) 
            private ushort[] _Expand_Register_Low_limitL;                       //desc:Expand Register Low limit L (value range: low 2hbyte) 
            private string[] _Expand_Register_NAME;                             //desc:Expand Register NAME 

            /// <summary>
            /// objMB and Addr are the Modbus link and the one-byte station address this object is
            /// bound to. Both are assigned in the constructor.
            /// </summary>
            private Modbus objMB;
            private Byte Addr;
            /// <summary>
            /// The getter returns the stored array itself, so edits through it change this object's
            /// state directly. A replacement array should keep the 16 entries the constructor
            /// gives, since indexes run 0 to 15.
            /// </summary>
            public ushort[] high_low
            {
                // Assignment does no null or length check. The array is kept by reference, so
                // later edits the caller makes to that same array also change this object's state.
                set { _high_low = value; }
                get { return _high_low; }
            }
            public ushort[] Function_code
            {
                set { _Function_code = value; }
                get { return _Function_code; }
            }
            /// <summary>
            /// Like the other array properties, this one hands out and accepts the live array
            /// rather than a copy of its values.
            /// </summary>
            public ushort[] Expand_Register
            {
                set 
                { _Expand_Register = value; }
                get { return _Expand_Register; }
            }
            public ushort[] Expand_Register_Status
            {
                set { _Expand_Register_Status = value; }
                get { return _Expand_Register_Status; }
            }
            public ushort[] Expand_Register_ID
            {
                set { _Expand_Register_ID = value; }
                get { return _Expand_Register_ID; }
            }
            public ushort[] Expand_Register_IOID
            {
                set { _Expand_Register_IOID = value; }
                get { return _Expand_Register_IOID; }
            }
            public ushort[] Expand_Register_TYPE
            {
                set { _Expand_Register_TYPE = value; }
                get { return _Expand_Register_TYPE; }
            }
            public ushort[] Expand_Register_Confirm_time
            {
                set { _Expand_Register_Confirm_time = value; }
                get { return _Expand_Register_Confirm_time; }
            }
            public ushort[] Expand_Register_Interval_time
            {
                set { _Expand_Register_Interval_time = value; }
                get { return _Expand_Register_Interval_time; }
            }
            public ushort[] Expand_Register_High_limitH
            {
                set { _Expand_Register_High_limitH = value; }
                get { return _Expand_Register_High_limitH; }
            }
            public ushort[] Expand_Register_High_limitL
            {
                set { _Expand_Register_High_limitL = value; }
                get { return _Expand_Register_High_limitL; }
            }
            public ushort[] Expand_Register_Low_limitH
            {
                set { _Expand_Register_Low_limitH = value; }
                get { return _Expand_Register_Low_limitH; }
            }
            public ushort[] Expand_Register_Low_limitL
            {
                set { _Expand_Register_Low_limitL = value; }
                get { return _Expand_Register_Low_limitL; }
            }
            /// <summary>
            /// Name entries may be null. The constructor leaves all sixteen null until a caller
            /// fills them.
            /// </summary>
            public string[] Expand_Register_NAME
            {
                set { _Expand_Register_NAME = value; }
                get { return _Expand_Register_NAME; }
            }
            /// <summary>
            /// Sixteen entries per array, one per expand register. Numbers start at zero and names
            /// at null.
            /// </summary>
            public RegMASTER2(Byte _Addr, Modbus mb)
            {
                objMB = mb;
                Addr = _Addr;

                // Every numeric array starts with sixteen zero entries, which gives indexes 0 to
                // 15 valid storage before any values are set.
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
                // The name array gets the same sixteen entries, all null at first, so index k here
                // lines up with index k in every numeric array above.
                _Expand_Register_NAME = new string[16];

            }
        }
       
        #endregion

    }
}
