/*
 * RegMASTER1 moves the settings of slots 0 to 15 between parallel arrays and a Modbus device at
 * station Addr. It reads with function 3 and writes with function 16. Read and Write cover the
 * same eight register blocks in the same order: three record blocks of 6, 6 and 4 records of 16
 * registers, one 16-register block for _high_low, and four 80-register blocks that each hold four
 * 20-character names. Both methods stop at the first failing block, so blocks handled before it
 * stay applied. RegMASTER2 declares the addresses, the sixteen-slot arrays, their properties and a
 * constructor that allocates them.
 */
using System;
using System.Text;

namespace MelroVo
{
    public partial class RemoteMCU
    {
        #region RegMASTER
        public partial class RegMASTER1
        {
            /// <summary>
            /// Fills the slot arrays from the device block by block, and returns OK only when all
            /// eight reads succeed and every value parses. A read that returns anything but OK is
            /// passed back unchanged, and a parse failure becomes DataFormatError. Either way the
            /// method returns at once, so arrays filled by earlier blocks in this call keep their
            /// new values while later ones keep their old.
            /// </summary>
            public MODBUSRESULT Read()
            {
                
                // recv receives the reply text as hex. It is reset to empty before each later
                // read.
                string recv = "";
                // Function 3 reads 96 registers, six records of 16, starting at the first record
                // block. Addr.ToString("X2") gives two uppercase hex digits, so station 10 is sent
                // as "0A".
                MODBUSRESULT res = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Expand_Register17_start_address, (byte)( 6 * 16), out recv);
                
                
                
                {
                    // The reply text is parsed only after an OK result.
                    if (res == MODBUSRESULT.OK)
                    {
                        try
                        {
                            // Record i starts at register offset i*16, and its first twelve
                            // registers go to slot i of twelve arrays. For example, the status of
                            // record 2 is at offset 33.
                            for (int i = 0; i < 6; i++)
                            {
                                // GetRegValue returns text that Convert.ToUInt16 parses as base
                                // 16. Any value that is not hex or exceeds FFFF throws and ends
                                // the block in the catch below.
                                _Expand_Register[i] = System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 0), 1), 16);
                                _Expand_Register_Status[i] = System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 1), 1), 16);
                                _Expand_Register_ID[i] = System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 2), 1), 16);
                                _Expand_Register_IOID[i] = System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 3), 1), 16);
                                _Expand_Register_TYPE[i] = System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 4), 1), 16);
                                _Expand_Register_Confirm_time[i] = System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 5), 1), 16);
                                _Expand_Register_Interval_time[i] = System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 6), 1), 16);
                                _Function_code[i] = System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 7), 1), 16);
                                _Expand_Register_High_limitH[i] = System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 8), 1), 16);
                                _Expand_Register_High_limitL[i] = System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 9), 1), 16);
                                _Expand_Register_Low_limitH[i] = System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 10), 1), 16);
                                _Expand_Register_Low_limitL[i] = System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 11), 1), 16);
                                
                                string strName = "";
                                // Offsets 12 to 15 are also converted as characters, so a bad
                                // value there still makes Read return DataFormatError, even though
                                // these registers fill no array here.
                                for (int j = 0; j < 4; j++)
                                {
                                    strName += (char)(System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 12+j), 1), 16));
                                }
                               
                            }
                        }
                        catch
                        {
                            // Any exception inside the try, whether from GetRegValue or the hex
                            // conversion, is reported as DataFormatError. Slots filled before the
                            // throw keep their new values.
                            return MODBUSRESULT.DataFormatError;
                        }

                    }

                    else
                    {
                        // The device result is returned unchanged, and none of the later blocks
                        // are read.
                        return res;
                    }
                
                }
                recv = "";
                // The second record block has the same 96-register layout but lands in slots 6 to
                // 11.
                res = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Expand_Register23_start_address, (byte)(6 * 16), out recv);



                {
                    if (res == MODBUSRESULT.OK)
                    {
                        try
                        {
                            for (int i = 0; i < 6; i++)
                            {
                                // The slot index is the record index plus 6, so record 0 of this
                                // block fills slot 6 and record 5 fills slot 11.
                                _Expand_Register[i+6] = System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 0), 1), 16);
                                _Expand_Register_Status[i+6] = System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 1), 1), 16);
                                _Expand_Register_ID[i+6] = System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 2), 1), 16);
                                _Expand_Register_IOID[i+6] = System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 3), 1), 16);
                                _Expand_Register_TYPE[i+6] = System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 4), 1), 16);
                                _Expand_Register_Confirm_time[i+6] = System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 5), 1), 16);
                                _Expand_Register_Interval_time[i+6] = System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 6), 1), 16);
                                _Function_code[i+6] = System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 7), 1), 16);
                                _Expand_Register_High_limitH[i+6] = System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 8), 1), 16);
                                _Expand_Register_High_limitL[i+6] = System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 9), 1), 16);
                                _Expand_Register_Low_limitH[i+6] = System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 10), 1), 16);
                                _Expand_Register_Low_limitL[i+6] = System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 11), 1), 16);
                                string strName = "";
                                for (int j = 0; j < 4; j++)
                                {
                                    strName += (char)(System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 12 + j), 1), 16));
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

                }
                recv = "";
                // The third block holds only four records, 64 registers, which fill slots 12 to
                // 15. The three record blocks together cover all sixteen slots.
                res = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Expand_Register29_start_address, (byte)(4 * 16), out recv);



                {
                    if (res == MODBUSRESULT.OK)
                    {
                        try
                        {
                            for (int i = 0; i < 4; i++)
                            {
                                // Record i of this block goes to slot i + 12. Record 3 sits at
                                // offsets 48 to 63 and fills slot 15.
                                _Expand_Register[i + 12] = System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 0), 1), 16);
                                _Expand_Register_Status[i + 12] = System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 1), 1), 16);
                                _Expand_Register_ID[i + 12] = System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 2), 1), 16);
                                _Expand_Register_IOID[i + 12] = System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 3), 1), 16);
                                _Expand_Register_TYPE[i + 12] = System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 4), 1), 16);
                                _Expand_Register_Confirm_time[i + 12] = System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 5), 1), 16);
                                _Expand_Register_Interval_time[i + 12] = System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 6), 1), 16);
                                _Function_code[i + 12] = System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 7), 1), 16);
                                _Expand_Register_High_limitH[i + 12] = System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 8), 1), 16);
                                _Expand_Register_High_limitL[i + 12] = System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 9), 1), 16);
                                _Expand_Register_Low_limitH[i + 12] = System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 10), 1), 16);
                                _Expand_Register_Low_limitL[i + 12] = System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 11), 1), 16);
                                string strName = "";
                                for (int j = 0; j < 4; j++)
                                {
                                    strName += (char)(System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 16 + 12 + j), 1), 16));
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

                }
                recv = "";
                // This block is 16 registers with one value per slot, read from consecutive
                // offsets rather than from 16-register records.
                res = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Expand_Register1_high_low_address, (byte)(16), out recv);



                {
                    if (res == MODBUSRESULT.OK)
                    {
                        try
                        {
                            for (int i = 0; i < 16; i++)
                            {
                                // Offset i maps straight to _high_low[i], so offset 0 is slot 0
                                // and offset 15 is slot 15.
                                _high_low[i] = System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i + 0), 1), 16);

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

                }
                recv = "";
               
                // Each name block is 80 registers: four names of 20 registers, one character per
                // register. This first block fills names 0 to 3.
                res = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Expand_Register1_NAME_address, (byte)(4*20), out recv);



                {
                    if (res == MODBUSRESULT.OK)
                    {
                        try
                        {
                            for (int i = 0; i < 4; i++)
                            {
                                string strName = "";
                                // Register offset i*20 + j holds character j of name i, so name 1
                                // starts at offset 20. The register value is cast straight to a
                                // char, so 0x0041 becomes 'A'.
                                for (int j = 0; j < 20; j++)
                                {
                                    strName += (char)(System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 20 + j), 1), 16));
                                }
                                // Every name read here has exactly 20 characters. Registers
                                // holding zero become NUL characters in the string rather than
                                // shortening it.
                                _Expand_Register_NAME[i] = strName;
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

                }
                recv = "";

                // The second name block; its four names go to slots 4 to 7.
                res = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Expand_Register5_NAME_address, (byte)(4 * 20), out recv);



                {
                    if (res == MODBUSRESULT.OK)
                    {
                        try
                        {
                            for (int i = 0; i < 4; i++)
                            {
                                string strName = "";
                                for (int j = 0; j < 20; j++)
                                {
                                    strName += (char)(System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 20 + j), 1), 16));
                                }
                                _Expand_Register_NAME[i+4] = strName;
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

                }
                recv = "";

                // The third name block, filling slots 8 to 11.
                res = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Expand_Register9_NAME_address, (byte)(4 * 20), out recv);



                {
                    if (res == MODBUSRESULT.OK)
                    {
                        try
                        {
                            for (int i = 0; i < 4; i++)
                            {
                                string strName = "";
                                for (int j = 0; j < 20; j++)
                                {
                                    strName += (char)(System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 20 + j), 1), 16));
                                }
                                _Expand_Register_NAME[i + 8] = strName;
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

                }
                recv = "";

                // The last name block, filling slots 12 to 15.
                res = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Expand_Register13_NAME_address, (byte)(4 * 20), out recv);



                {
                    if (res == MODBUSRESULT.OK)
                    {
                        try
                        {
                            for (int i = 0; i < 4; i++)
                            {
                                string strName = "";
                                for (int j = 0; j < 20; j++)
                                {
                                    strName += (char)(System.Convert.ToUInt16(Modbus.GetRegValue(recv, (i * 20 + j), 1), 16));
                                }
                                _Expand_Register_NAME[i + 12] = strName;
                            }
                            // The only OK return of Read, reached after all eight blocks have been
                            // read and parsed.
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
            }
            /// <summary>
            /// Writes the same layout that Read uses, in the same block order. It returns the result
            /// of the first WriteMultiRegister call that does not report OK, and later blocks are
            /// not written. Otherwise the result of the final name write is returned.
            /// </summary>
            public MODBUSRESULT Write()
            {
                // Each record is sent as twelve registers of four hex digits followed by four name
                // registers. That is 64 hex characters, or 16 registers, per record, so six
                // records give 96 registers, the size Read takes from the same address.
                string send = "";
                for (int i = 0; i < 6; i++)
                {
                    ushort num = System.Convert.ToUInt16(_Expand_Register[i]);
                    // X4 always gives four uppercase digits, so 300 becomes "012C" and each value
                    // fills exactly one register.
                    send += num.ToString("X4");
                    num = System.Convert.ToUInt16(_Expand_Register_Status[i]);
                    send += num.ToString("X4");
                    num = System.Convert.ToUInt16(_Expand_Register_ID[i]);
                    send += num.ToString("X4");
                    num = System.Convert.ToUInt16(_Expand_Register_IOID[i]);
                    send += num.ToString("X4");
                    num = System.Convert.ToUInt16(_Expand_Register_TYPE[i]);
                    send += num.ToString("X4");
                    num = System.Convert.ToUInt16(_Expand_Register_Confirm_time[i]);
                    send += num.ToString("X4");
                    num = System.Convert.ToUInt16(_Expand_Register_Interval_time[i]);
                    send += num.ToString("X4");
                    num = System.Convert.ToUInt16(_Function_code[i]);
                    send += num.ToString("X4");
                    num = System.Convert.ToUInt16(_Expand_Register_High_limitH[i]);
                    send += num.ToString("X4");
                    num = System.Convert.ToUInt16(_Expand_Register_High_limitL[i]);
                    send += num.ToString("X4");
                    num = System.Convert.ToUInt16(_Expand_Register_Low_limitH[i]);
                    send += num.ToString("X4");
                    num = System.Convert.ToUInt16(_Expand_Register_Low_limitL[i]);
                    send += num.ToString("X4");

                    byte[] name;
                    // n counts the name bytes already appended, and the padding loop starts from
                    // it.
                    int n = 0;
                    // A null or empty name sends no name bytes. n then stays 0, and the padding
                    // below fills all four name registers with zero.
                    if ((_Expand_Register_NAME[i] != null) && (!string.IsNullOrEmpty(_Expand_Register_NAME[i])))
                    {
                        // BigEndianUnicode gives two bytes per UTF-16 unit, high byte first, so
                        // each character fills one register with its code, the same form Read
                        // casts back to a char. For example, "AB" gives the bytes 00 41 00 42.
                        name = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i]);
                        n = name.Length;
                        // Record names are capped at 8 bytes, the four registers at offsets 12 to
                        // 15, so at most the first four UTF-16 units are sent. The byte count is
                        // always even, so the cap never cuts a unit's two bytes apart.
                        if (n > 8) n = 8;
                        for (int k = 0; k < n; k++)
                        {
                            send += name[k].ToString("X2");
                        }

                    }
                    // The padding loop steps k twice per pass and adds two zero bytes each time;
                    // because n is even, it adds exactly 8 - n bytes. With n = 4 it runs for k = 4
                    // and k = 6 and appends "00000000".
                    for (int k = n; k < 8; k++)
                    {
                        send += "00";
                        k++;
                        send += "00";
                    }
                }
                // Function 16 writes the first record block. A failed write ends the method.
                MODBUSRESULT res = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register17_start_address, send);
                if (res != MODBUSRESULT.OK) return res;
                send = "";
                // The second record block takes slots 6 to 11 in the same 16-register form.
                for (int i = 6; i < 12; i++)
                {
                    ushort num = System.Convert.ToUInt16(_Expand_Register[i]);
                    send += num.ToString("X4");
                    num = System.Convert.ToUInt16(_Expand_Register_Status[i]);
                    send += num.ToString("X4");
                    num = System.Convert.ToUInt16(_Expand_Register_ID[i]);
                    send += num.ToString("X4");
                    num = System.Convert.ToUInt16(_Expand_Register_IOID[i]);
                    send += num.ToString("X4");
                    num = System.Convert.ToUInt16(_Expand_Register_TYPE[i]);
                    send += num.ToString("X4");
                    num = System.Convert.ToUInt16(_Expand_Register_Confirm_time[i]);
                    send += num.ToString("X4");
                    num = System.Convert.ToUInt16(_Expand_Register_Interval_time[i]);
                    send += num.ToString("X4");
                    num = System.Convert.ToUInt16(_Function_code[i]);
                    send += num.ToString("X4");
                    num = System.Convert.ToUInt16(_Expand_Register_High_limitH[i]);
                    send += num.ToString("X4");
                    num = System.Convert.ToUInt16(_Expand_Register_High_limitL[i]);
                    send += num.ToString("X4");
                    num = System.Convert.ToUInt16(_Expand_Register_Low_limitH[i]);
                    send += num.ToString("X4");
                    num = System.Convert.ToUInt16(_Expand_Register_Low_limitL[i]);
                    send += num.ToString("X4");
                    byte[] name;
                    int n = 0;
                   
                        if ((_Expand_Register_NAME[i] != null) && (!string.IsNullOrEmpty(_Expand_Register_NAME[i])))
                        {
                            name = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i]);
                            n = name.Length;
                           if (n > 8) n = 8;
                            for (int k = 0; k < n; k++)
                            {
                                send += name[k].ToString("X2");
                            }

                        }
                        // This pads the name to 8 bytes two at a time, which keeps every record at
                        // 64 hex characters so records stay 16 registers apart.
                        for (int k = n; k < 8; k++)
                        {
                            send += "00";
                            k++;
                            send += "00";
                        }
                    
                }
                // This goes to the second record address, which Read reads back into the same
                // slots 6 to 11.
                res = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register23_start_address, send);
                if (res != MODBUSRESULT.OK) return res;
                send = "";
                // The third record block covers slots 12 to 15: four records, or 64 registers,
                // matching the 64 registers Read takes from the third address.
                for (int i = 12; i < 16; i++)
                {
                    ushort num = System.Convert.ToUInt16(_Expand_Register[i]);
                    send += num.ToString("X4");
                    num = System.Convert.ToUInt16(_Expand_Register_Status[i]);
                    send += num.ToString("X4");
                    num = System.Convert.ToUInt16(_Expand_Register_ID[i]);
                    send += num.ToString("X4");
                    num = System.Convert.ToUInt16(_Expand_Register_IOID[i]);
                    send += num.ToString("X4");
                    num = System.Convert.ToUInt16(_Expand_Register_TYPE[i]);
                    send += num.ToString("X4");
                    num = System.Convert.ToUInt16(_Expand_Register_Confirm_time[i]);
                    send += num.ToString("X4");
                    num = System.Convert.ToUInt16(_Expand_Register_Interval_time[i]);
                    send += num.ToString("X4");
                    num = System.Convert.ToUInt16(_Function_code[i]);
                    send += num.ToString("X4");
                    num = System.Convert.ToUInt16(_Expand_Register_High_limitH[i]);
                    send += num.ToString("X4");
                    num = System.Convert.ToUInt16(_Expand_Register_High_limitL[i]);
                    send += num.ToString("X4");
                    num = System.Convert.ToUInt16(_Expand_Register_Low_limitH[i]);
                    send += num.ToString("X4");
                    num = System.Convert.ToUInt16(_Expand_Register_Low_limitL[i]);
                    send += num.ToString("X4");
                    byte[] name;
                    int n = 0;
                   
                        if ((_Expand_Register_NAME[i] != null) && (!string.IsNullOrEmpty(_Expand_Register_NAME[i])))
                        {
                            name = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i]);
                            n = name.Length;
                            if (n > 8) n = 8;
                            for (int k = 0; k < n; k++)
                            {
                                send += name[k].ToString("X2");
                            }

                        }
                        for (int k = n; k < 8; k++)
                        {
                            send += "00";
                            k++;
                            send += "00";
                        }
                    
                }
                // Once this write succeeds, the record registers of all sixteen slots have been
                // sent.
                res = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register29_start_address, send);
                if (res != MODBUSRESULT.OK) return res;
                send = "";
                // One register per slot, 16 registers or 64 hex characters, written in slot order.
                for (int i = 0; i < 16; i++)
                {
                    ushort num = System.Convert.ToUInt16(_high_low[i]);
                    send += num.ToString("X4");
                   
                }
                res = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register1_high_low_address,send);
                if (res != MODBUSRESULT.OK) return res;
                send = "";
                // Each name block packs four names of 20 registers, 80 registers or 320 hex
                // characters in all. This block carries names 0 to 3, the same names whose first
                // four characters already went into the records.
                for (int i = 0; i < 4; i++)
                {

                    byte[] name;
                    int n = 0;
                    
                    if ((_Expand_Register_NAME[i] != null) && (!string.IsNullOrEmpty(_Expand_Register_NAME[i])))
                    {
                        name = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i]);
                        n = name.Length;
                        // Here the cap is 40 bytes, so up to 20 characters are sent, and a
                        // 25-character name loses its last five.
                        if (n > 40) n = 40;
                        for (int k = 0; k < n; k++)
                        {
                            send += name[k].ToString("X2");
                        }

                    }
                    // This padding adds one zero byte per pass, so it fills exactly 40 - n bytes.
                    // For example, "Pump" gives 8 bytes and 32 bytes of padding.
                    for (int k = n; k < 40; k++)
                    {
                        send += "00";

                    }
                }
                // The first name block goes to the address that Read splits into names 0 to 3.
                res = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register1_NAME_address, send);
                if (res != MODBUSRESULT.OK) return res;
                send = "";
                // The second name block holds names 4 to 7 in the same 80-register form.
                for (int i = 0; i < 4; i++)
                {

                    byte[] name;
                    int n = 0;

                    if ((_Expand_Register_NAME[i+4] != null) && (!string.IsNullOrEmpty(_Expand_Register_NAME[i+4])))
                    {
                        name = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i + 4]);
                        n = name.Length;
                        if (n > 40) n = 40;
                        for (int k = 0; k < n; k++)
                        {
                            send += name[k].ToString("X2");
                        }

                    }
                    for (int k = n; k < 40; k++)
                    {
                        send += "00";

                    }
                }
                res = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register5_NAME_address, send);
                if (res != MODBUSRESULT.OK) return res;
                send = "";
                // The third name block holds names 8 to 11.
                for (int i = 0; i < 4; i++)
                {

                    byte[] name;
                    int n = 0;

                    if ((_Expand_Register_NAME[i+8] != null) && (!string.IsNullOrEmpty(_Expand_Register_NAME[i+8])))
                    {
                        name = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i + 8]);
                        n = name.Length;
                        if (n > 40) n = 40;
                        for (int k = 0; k < n; k++)
                        {
                            send += name[k].ToString("X2");
                        }

                    }
                    for (int k = n; k < 40; k++)
                    {
                        send += "00";

                    }
                }
                res = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register9_NAME_address, send);
                if (res != MODBUSRESULT.OK) return res;
                send = "";
                for (int i = 0; i < 4; i++)
                {

                    byte[] name;
                    int n = 0;

                    // Slots 12 to 15 go to the last name block. This write's status is returned
                    // when all earlier writes succeeded.
                    if ((_Expand_Register_NAME[i + 12] != null) && (!string.IsNullOrEmpty(_Expand_Register_NAME[i + 12])))
                    {
                        name = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i + 12]);
                        n = name.Length;
                        if (n > 40) n = 40;
                        for (int k = 0; k < n; k++)
                        {
                            send += name[k].ToString("X2");
                        }

                    }
                    for (int k = n; k < 40; k++)
                    {
                        send += "00";

                    }
                }
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register13_NAME_address, send);
            }
        }
        public partial class RegMASTER2
        {
            /// <summary>
            /// The start of the 16-register block that holds one value per slot.
            /// </summary>
            private const int Expand_Register1_high_low_address = 992;
            /// <summary>
            /// The three record block addresses are 96 registers apart (1632 - 1536 and 1728 -
            /// 1632), which is six 16-register records, the size RegMASTER1 reads from its first
            /// two record blocks.
            /// </summary>
            private const int Expand_Register33_start_address = 1536;
            private const int Expand_Register39_start_address = 1632;
            private const int Expand_Register45_start_address = 1728;

            /// <summary>
            /// Name block addresses step by 80, four names of 20 registers each, so the four blocks
            /// span registers 5760 to 6079.
            /// </summary>
            private const int Expand_Register1_NAME_address = 5760;
            private const int Expand_Register5_NAME_address = 5840;
            private const int Expand_Register9_NAME_address = 5920;
            private const int Expand_Register13_NAME_address = 6000;
            /// <summary>
            /// Each array holds one value per slot, indexed 0 to 15, and is allocated in the
            /// constructor.
            /// </summary>
            private ushort[] _high_low;
            private ushort[] _Function_code;
            private ushort[] _Expand_Register;
            private ushort[] _Expand_Register_Status;
            private ushort[] _Expand_Register_ID;
            private ushort[] _Expand_Register_IOID;
            private ushort[] _Expand_Register_TYPE;
            private ushort[] _Expand_Register_Confirm_time;
            private ushort[] _Expand_Register_Interval_time;
            private ushort[] _Expand_Register_High_limitH;
            private ushort[] _Expand_Register_High_limitL;
            private ushort[] _Expand_Register_Low_limitH;
            private ushort[] _Expand_Register_Low_limitL;
            /// <summary>
            /// One name per slot; entries stay null until set.
            /// </summary>
            private string[] _Expand_Register_NAME;
            /// <summary>
            /// The Modbus object passed to the constructor; it is stored here, not created.
            /// </summary>
            private Modbus objMB;
            /// <summary>
            /// The device station number, stored as given to the constructor.
            /// </summary>
            private byte Addr;
            /// <summary>
            /// Each property getter returns the array itself, so a caller that changes its elements
            /// changes this object's state. The setter stores the given array as is, with no length
            /// or null check.
            /// </summary>
            public ushort[] high_low
            {
                set
                {
                    _high_low = value;
                }
                get
                {
                    return _high_low;
                }
            }
            public ushort[] Function_code
            {
                set { _Function_code = value; }
                get { return _Function_code; }
            }
            public ushort[] Expand_Register
            {
                set { _Expand_Register = value; }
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
            public string[] Expand_Register_NAME
            {
                set { _Expand_Register_NAME = value; }
                get { return _Expand_Register_NAME; }
            }


            /// <summary>
            /// Stores the Modbus object and station number and allocates every array with 16
            /// entries. The ushort arrays start at zero, and the name array starts with null
            /// entries.
            /// </summary>
            public RegMASTER2(byte _Addr, Modbus mb)
            {
                objMB = mb;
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
                _Expand_Register_High_limitH = new ushort[16];
                _Expand_Register_High_limitL = new ushort[16];
                _Expand_Register_Low_limitH = new ushort[16];
                _Expand_Register_Low_limitL = new ushort[16];
                _Expand_Register_NAME = new string[16];
            }
        }

        #endregion

    }
}
