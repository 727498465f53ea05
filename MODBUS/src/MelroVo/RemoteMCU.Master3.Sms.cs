/*
 * Moves configuration and text between this program and a Modbus slave device, with one nested
 * class per register group. RegMASTER3 reads sixteen expansion-channel entries in seven
 * holding-register requests: each entry has twelve numeric registers and a short name, and the
 * requests also cover a sixteen-register high/low table and sixteen long names. It writes the same
 * layout back with seven multi-register writes. RegSMS, RegUpDownData and RegAlarmRecords each
 * keep the slave address and Modbus object passed to their constructors, read a fixed register
 * block into fields and, where writable, re-encode those fields as hexadecimal text. Every
 * transfer stops at the first result other than OK and returns it, and text that fails hexadecimal
 * parsing becomes DataFormatError.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Data;

namespace MelroVo
{
    public partial class RemoteMCU
    {
        #region Register

        public partial class RegMASTER3
        {
            //闲腔利絞: 8*4硉才璃 ≥硉:盔梓20趕趼宒才統仍參
            //抄妄(26 27)01：絞1高 02：絞1低 03：絞2高 04：絞2低 05：絞3高 06高 07低 08歌 
            // 09才盧何議盔梓 10 11 12 13
            public MODBUSRESULT Read()
            {
                // Read fills the channel arrays, indexed 0–15, from seven requests in a row. Each
                // request returns on its own failure, so when a later request fails, arrays filled
                // by earlier requests already hold new device data and the rest keep their
                // previous contents.
                string ReceiveMessage = ""; MODBUSRESULT eResult;

                //1-4烟潮
                eResult = objMB.ReadMultiRegister(Addr.ToString("X2"), ModbusCmd.CMD_3_READ_HOLD_REGISTER, Expand_Register49_start_address, 24 * 4, out ReceiveMessage);
                // The first request asks for 24*4 = 96 holding registers, which is six entries of
                // sixteen registers each. Addr.ToString("X2") passes the slave address as two hex
                // digits, so address 1 becomes "01".
                if (eResult == MODBUSRESULT.OK)
                {
                    try
                    {
                        // Six passes, one per entry, each taking sixteen consecutive registers
                        // from the reply.
                        for (int array = 0; array < 6; array++)
                        {
                            // Entry k starts at register k*16. Offsets 0–7 are value, status, ID,
                            // IOID, type, confirm time, interval time and function code; 8–11 are
                            // the limit words; 12–15 hold the short name. Each register's hex text
                            // is parsed base 16, so for k = 2 the status comes from register 33.
                            _Expand_Register[array] = Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 0, 1), 16);
                            _Expand_Register_Status[array] = Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 1, 1), 16);
                            _Expand_Register_ID[array] = Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 2, 1), 16);
                            _Expand_Register_IOID[array] = Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 3, 1), 16);
                            _Expand_Register_TYPE[array] = Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 4, 1), 16);
                            _Expand_Register_Confirm_time[array] = Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 5, 1), 16);
                            _Expand_Register_Interval_time[array] = Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 6, 1), 16);
                            _Function_code[array] = Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 7, 1), 16);

                            // Each limit is split over two registers, one whose field ends in H
                            // and one ending in L. They are kept separately here and written back
                            // in the same order by Write.
                            _Expand_Register_High_limitH[array] = Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 8, 1), 16);
                            _Expand_Register_High_limitL[array] = Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 9, 1), 16);
                            _Expand_Register_Low_limitH[array] = Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 10, 1), 16);
                            _Expand_Register_Low_limitL[array] = Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 11, 1), 16);

                            String name = "";
                            for (int j = 0; j < 4; j++)
                            {
                                name += (char)Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 12 + j, 1), 16);
                            }

                        }
                    }
                    catch
                    {//濬倰樓や俴屬陔崝
                        // Any exception from parsing, such as malformed hex text or a value above
                        // FFFF, ends the whole Read with DataFormatError. Entries already parsed
                        // from this block keep their new values.
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    // A communication result other than OK is passed back unchanged before any
                    // array is touched.
                    return eResult;
                }
                //5-8烟潮
                ReceiveMessage = "";
                // The second block holds entries 6–11: register k*16 of this reply goes to array
                // index 6+k, so register 16 fills entry 7's value. Its size is again 96 registers.
                eResult = objMB.ReadMultiRegister(Addr.ToString("X2"), ModbusCmd.CMD_3_READ_HOLD_REGISTER, Expand_Register55_start_address, 24 * 4, out ReceiveMessage);
                if (eResult == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int array = 0; array < 6; array++)
                        {
                            _Expand_Register[6 + array] = Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 0, 1), 16);
                            _Expand_Register_Status[6 + array] = Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 1, 1), 16);
                            _Expand_Register_ID[6 + array] = Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 2, 1), 16);
                            _Expand_Register_IOID[6 + array] = Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 3, 1), 16);
                            _Expand_Register_TYPE[6 + array] = Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 4, 1), 16);
                            _Expand_Register_Confirm_time[6 + array] = Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 5, 1), 16);
                            _Expand_Register_Interval_time[6 + array] = Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 6, 1), 16);
                            _Function_code[6 + array] = Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 7, 1), 16);

                            _Expand_Register_High_limitH[6 + array] = Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 8, 1), 16);
                            _Expand_Register_High_limitL[6 + array] = Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 9, 1), 16);
                            _Expand_Register_Low_limitH[6 + array] = Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 10, 1), 16);
                            _Expand_Register_Low_limitL[6 + array] = Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 11, 1), 16);

                            String name5 = "";
                            for (int j = 0; j < 4; j++)
                            {
                                name5 += (char)Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 11 + j, 1), 16);
                            }
                        }
                    }
                    catch
                    {//濬倰樓や俴屬陔崝
                        // Same rule as the first block: a parse failure here returns with entries
                        // 0–5 already replaced.
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return eResult;
                }

                //9-12烟潮
                ReceiveMessage = "";
                // The third block has only four entries, 16*4 = 64 registers, filling indices
                // 12–15, so 6 + 6 + 4 covers all sixteen entries.
                eResult = objMB.ReadMultiRegister(Addr.ToString("X2"), ModbusCmd.CMD_3_READ_HOLD_REGISTER, Expand_Register61_start_address, 16 * 4, out ReceiveMessage);
                if (eResult == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int array = 0; array < 4; array++)
                        {
                            _Expand_Register[12 + array] = Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 0, 1), 16);
                            _Expand_Register_Status[12 + array] = Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 1, 1), 16);
                            _Expand_Register_ID[12 + array] = Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 2, 1), 16);
                            _Expand_Register_IOID[12 + array] = Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 3, 1), 16);
                            _Expand_Register_TYPE[12 + array] = Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 4, 1), 16);
                            _Expand_Register_Confirm_time[12 + array] = Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 5, 1), 16);
                            _Expand_Register_Interval_time[12 + array] = Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 6, 1), 16);
                            _Function_code[12 + array] = Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 7, 1), 16);

                            _Expand_Register_High_limitH[12 + array] = Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 8, 1), 16);
                            _Expand_Register_High_limitL[12 + array] = Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 9, 1), 16);
                            _Expand_Register_Low_limitH[12 + array] = Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 10, 1), 16);
                            _Expand_Register_Low_limitL[12 + array] = Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 11, 1), 16);

                            String name9 = "";
                            for (int j = 0; j < 4; j++)
                            {
                                name9 += (char)Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 16 + 12 + j, 1), 16);
                            }
                        }
                    }
                    catch
                    {//濬倰樓や俴屬陔崝
                        // A parse failure here leaves entries 0–11 updated and 12–15 only partly
                        // replaced.
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return eResult;
                }

                //1-4絞絞誹利衭硉
                ReceiveMessage = "";
                // The high/low table is 8*2 = 16 registers read from one address. Register i is
                // stored at _high_low index i.
                eResult = objMB.ReadMultiRegister(Addr.ToString("X2"), ModbusCmd.CMD_3_READ_HOLD_REGISTER, Expand_Register1_high_low_address, 8*2, out ReceiveMessage);
                if (eResult == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int array = 0; array < 16; array++)
                        {
                            _high_low[array] = Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array, 1), 16);
                        }
                    }
                    catch
                    {//濬倰樓や俴屬陔崝
                        // A parse failure here comes after all three entry blocks were already
                        // updated.
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return eResult;
                }

                //微絞盔梓烟潮
                ReceiveMessage = "";
                // Long names take 20 registers each, so one request of 4*20 = 80 registers covers
                // four names. Four such requests fill _Expand_Register_NAME[0..15].
                eResult = objMB.ReadMultiRegister(Addr.ToString("X2"), ModbusCmd.CMD_3_READ_HOLD_REGISTER, Expand_Register1_NAME_address, 4*20, out ReceiveMessage);
                if (eResult == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int array = 0; array < 4; array++)
                        {
                            String name = "";
                            for (int j = 0; j < 20; j++)
                            {
                                // Each register's 16-bit value becomes one char, matching the
                                // big-endian UTF-16 bytes that Write sends. Registers left as zero
                                // by Write's padding come back as '\0' characters, so a name
                                // written as "Pump" reads back as "Pump" followed by sixteen '\0'.
                                name += (char)Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 20 + j, 1), 16);
                            }
                            _Expand_Register_NAME[array] = name;
                        }
                    }
                    catch
                    {//濬倰樓や俴屬陔崝
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return eResult;
                }

                //5-8絞盔梓烟潮
                ReceiveMessage = "";
                eResult = objMB.ReadMultiRegister(Addr.ToString("X2"), ModbusCmd.CMD_3_READ_HOLD_REGISTER, Expand_Register5_NAME_address, 4*20, out ReceiveMessage);
                if (eResult == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int array = 0; array < 4; array++)
                        {
                            String name5 = "";
                            for (int j = 0; j < 20; j++)
                            {
                                name5 += (char)Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 20 + j, 1), 16);
                            }
                            // Index 4 + array places this request's four names after the first
                            // four; the next two requests use offsets 8 and 12.
                            _Expand_Register_NAME[4 + array] = name5;
                        }
                    }
                    catch
                    {//濬倰樓や俴屬陔崝
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return eResult;
                }

                //9-12絞盔梓烟潮
                ReceiveMessage = "";
                eResult = objMB.ReadMultiRegister(Addr.ToString("X2"), ModbusCmd.CMD_3_READ_HOLD_REGISTER, Expand_Register9_NAME_address, 4 * 20, out ReceiveMessage);
                if (eResult == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int array = 0; array < 4; array++)
                        {
                            String name9 = "";
                            for (int j = 0; j < 20; j++)
                            {
                                name9 += (char)Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 20 + j, 1), 16);
                            }
                            _Expand_Register_NAME[8 + array] = name9;
                        }
                    }
                    catch
                    {//濬倰樓や俴屬陔崝
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return eResult;
                }

                //13-16絞盔梓烟潮
                ReceiveMessage = "";
                eResult = objMB.ReadMultiRegister(Addr.ToString("X2"), ModbusCmd.CMD_3_READ_HOLD_REGISTER, Expand_Register13_NAME_address, 4 * 20, out ReceiveMessage);
                if (eResult == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int array = 0; array < 4; array++)
                        {
                            String name13 = "";
                            for (int j = 0; j < 20; j++)
                            {
                                name13 += (char)Convert.ToUInt16(Modbus.GetRegValue(ReceiveMessage, array * 20 + j, 1), 16);
                            }
                            _Expand_Register_NAME[12 + array] = name13;
                        }

                        // Only this path returns OK, and it is reached after all seven requests
                        // succeeded and parsed.
                        return MODBUSRESULT.OK;
                    }
                    catch
                    {//濬倰樓や俴屬陔崝
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return eResult;
                }
            }
            /// <summary>
            /// Write sends the same seven register groups in the order Read fetches them: three
            /// entry blocks, the high/low table, then four name blocks. It returns the first non-OK
            /// result, so an earlier failure leaves later groups on the device unchanged.
            /// </summary>
            public MODBUSRESULT Write()
            {
                string sMessage = "";
                ushort Cmd;
                //1-4絞
                for (int array = 0; array < 6; array++)
                {
                    // Every numeric field becomes exactly four uppercase hex digits via X4, which
                    // is one register; 300 becomes "012C".
                    Cmd = Convert.ToUInt16(_Expand_Register[array]);
                    sMessage += Cmd.ToString("X4");
                    Cmd = Convert.ToUInt16(_Expand_Register_Status[array]);
                    sMessage += Cmd.ToString("X4");
                    Cmd = Convert.ToUInt16(_Expand_Register_ID[array]);
                    sMessage += Cmd.ToString("X4");
                    Cmd = Convert.ToUInt16(_Expand_Register_IOID[array]);
                    sMessage += Cmd.ToString("X4");
                    Cmd = Convert.ToUInt16(_Expand_Register_TYPE[array]);
                    sMessage += Cmd.ToString("X4");
                    Cmd = Convert.ToUInt16(_Expand_Register_Confirm_time[array]);
                    sMessage += Cmd.ToString("X4");
                    Cmd = Convert.ToUInt16(_Expand_Register_Interval_time[array]);
                    sMessage += Cmd.ToString("X4");
                    Cmd = Convert.ToUInt16(_Function_code[array]);
                    sMessage += Cmd.ToString("X4");

                    Cmd = Convert.ToUInt16(_Expand_Register_High_limitH[array]);
                    sMessage += Cmd.ToString("X4");
                    Cmd = Convert.ToUInt16(_Expand_Register_High_limitL[array]);
                    sMessage += Cmd.ToString("X4");
                    Cmd = Convert.ToUInt16(_Expand_Register_Low_limitH[array]);
                    sMessage += Cmd.ToString("X4");
                    Cmd = Convert.ToUInt16(_Expand_Register_Low_limitL[array]);
                    sMessage += Cmd.ToString("X4");

                    byte[] byteGBK;
                    int j = 0;
                    //衮盔梓 8趕趼宒才統仍參
                    if (!string.IsNullOrEmpty(_Expand_Register_NAME[array]))
                    {
                        // The short name in registers 12–15 of each entry comes from the same
                        // _Expand_Register_NAME string as the long name. It is encoded as
                        // big-endian UTF-16 and cut to 8 bytes, so only its first four code units
                        // fit: "Pump1" keeps "Pump".
                        byteGBK = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[array]);
                        j = byteGBK.Length;
                        if (j > 8) j = 8;
                        for (int m = 0; m < j; m++)
                        {
                            sMessage += byteGBK[m].ToString("X2");
                        }
                    }
                    // Each pass appends two zero bytes and steps m by two, filling from j up to 8
                    // bytes. UTF-16 byte counts are even, so j is 0, 2, 4, 6 or 8. For "AB", j = 4
                    // and two passes add four zero bytes, so every entry ends with 8 name bytes
                    // and totals 16 registers, or 64 hex characters.
                    for (int m = j; m < 8; m++)
                    {
                        sMessage += "00";
                        m++;
                        sMessage += "00";
                    }

                }
                // Six entries of 64 hex characters make 384 characters, or 96 registers, matching
                // the 24*4 that Read fetches from Expand_Register49_start_address.
                MODBUSRESULT eResult = objMB.WriteMultiRegister(Addr.ToString("X2"), ModbusCmd.CMD_16_MULTI_WRITE_REGISTER, Expand_Register49_start_address, sMessage);
                if (eResult != MODBUSRESULT.OK) return eResult;

                //5-8絞
                sMessage = "";
                // Indices 6–11 go to the second block, laid out exactly as the first.
                for (int array = 6; array < 12; array++)
                {
                    Cmd = Convert.ToUInt16(_Expand_Register[array]);
                    sMessage += Cmd.ToString("X4");
                    Cmd = Convert.ToUInt16(_Expand_Register_Status[array]);
                    sMessage += Cmd.ToString("X4");
                    Cmd = Convert.ToUInt16(_Expand_Register_ID[array]);
                    sMessage += Cmd.ToString("X4");
                    Cmd = Convert.ToUInt16(_Expand_Register_IOID[array]);
                    sMessage += Cmd.ToString("X4");
                    Cmd = Convert.ToUInt16(_Expand_Register_TYPE[array]);
                    sMessage += Cmd.ToString("X4");
                    Cmd = Convert.ToUInt16(_Expand_Register_Confirm_time[array]);
                    sMessage += Cmd.ToString("X4");
                    Cmd = Convert.ToUInt16(_Expand_Register_Interval_time[array]);
                    sMessage += Cmd.ToString("X4");
                    Cmd = Convert.ToUInt16(_Function_code[array]);
                    sMessage += Cmd.ToString("X4");

                    Cmd = Convert.ToUInt16(_Expand_Register_High_limitH[array]);
                    sMessage += Cmd.ToString("X4");
                    Cmd = Convert.ToUInt16(_Expand_Register_High_limitL[array]);
                    sMessage += Cmd.ToString("X4");
                    Cmd = Convert.ToUInt16(_Expand_Register_Low_limitH[array]);
                    sMessage += Cmd.ToString("X4");
                    Cmd = Convert.ToUInt16(_Expand_Register_Low_limitL[array]);
                    sMessage += Cmd.ToString("X4");

                    byte[] byteGBK;
                    int j = 0;
                    //衮盔梓 8趕趼宒才統仍參
                    if (!string.IsNullOrEmpty(_Expand_Register_NAME[array]))
                    {
                        byteGBK = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[array]);
                        j = byteGBK.Length;
                        if (j > 8) j = 8;
                        for (int m = 0; m < j; m++)
                        {
                            sMessage += byteGBK[m].ToString("X2");
                        }
                    }
                    for (int m = j; m < 8; m++)
                    {
                        sMessage += "00";
                        m++;
                        sMessage += "00";
                    }
                }
                // The 96 registers here match the size of Read's second request.
                eResult = objMB.WriteMultiRegister(Addr.ToString("X2"), ModbusCmd.CMD_16_MULTI_WRITE_REGISTER, Expand_Register55_start_address, sMessage);
                if (eResult != MODBUSRESULT.OK) return eResult;

                //9-12絞
                sMessage = "";
                // Only four entries, so this write covers 64 registers, the size Read expects from
                // Expand_Register61_start_address.
                for (int array = 12; array < 16; array++)
                {
                    Cmd = Convert.ToUInt16(_Expand_Register[array]);
                    sMessage += Cmd.ToString("X4");
                    Cmd = Convert.ToUInt16(_Expand_Register_Status[array]);
                    sMessage += Cmd.ToString("X4");
                    Cmd = Convert.ToUInt16(_Expand_Register_ID[array]);
                    sMessage += Cmd.ToString("X4");
                    Cmd = Convert.ToUInt16(_Expand_Register_IOID[array]);
                    sMessage += Cmd.ToString("X4");
                    Cmd = Convert.ToUInt16(_Expand_Register_TYPE[array]);
                    sMessage += Cmd.ToString("X4");
                    Cmd = Convert.ToUInt16(_Expand_Register_Confirm_time[array]);
                    sMessage += Cmd.ToString("X4");
                    Cmd = Convert.ToUInt16(_Expand_Register_Interval_time[array]);
                    sMessage += Cmd.ToString("X4");
                    Cmd = Convert.ToUInt16(_Function_code[array]);
                    sMessage += Cmd.ToString("X4");

                    Cmd = Convert.ToUInt16(_Expand_Register_High_limitH[array]);
                    sMessage += Cmd.ToString("X4");
                    Cmd = Convert.ToUInt16(_Expand_Register_High_limitL[array]);
                    sMessage += Cmd.ToString("X4");
                    Cmd = Convert.ToUInt16(_Expand_Register_Low_limitH[array]);
                    sMessage += Cmd.ToString("X4");
                    Cmd = Convert.ToUInt16(_Expand_Register_Low_limitL[array]);
                    sMessage += Cmd.ToString("X4");

                    byte[] byteGBK;
                    int j = 0;
                    //衮盔梓 8趕趼宒才統仍參
                    if (!string.IsNullOrEmpty(_Expand_Register_NAME[array]))
                    {
                        byteGBK = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[array]);
                        j = byteGBK.Length;
                        if (j > 8) j = 8;
                        for (int m = 0; m < j; m++)
                        {
                            sMessage += byteGBK[m].ToString("X2");
                        }
                    }
                    for (int m = j; m < 8; m++)
                    {
                        sMessage += "00";
                        m++;
                        sMessage += "00";
                    }
                }
                eResult = objMB.WriteMultiRegister(Addr.ToString("X2"), ModbusCmd.CMD_16_MULTI_WRITE_REGISTER, Expand_Register61_start_address, sMessage);
                if (eResult != MODBUSRESULT.OK) return eResult;


                //闲腔暮帘郝硉
                sMessage = "";
                // The sixteen _high_low values become 16 registers of four hex digits each,
                // written in index order to the address Read uses for the table.
                for (int array = 0; array < 16; array++)
                {
                    Cmd = Convert.ToUInt16(_high_low[array]);
                    sMessage += Cmd.ToString("X4");
                }
                eResult = objMB.WriteMultiRegister(Addr.ToString("X2"), ModbusCmd.CMD_16_MULTI_WRITE_REGISTER, Expand_Register1_high_low_address, sMessage);
                if (eResult != MODBUSRESULT.OK) return eResult;

                //微絞盔梓
                sMessage = "";
                // Long names take 40 bytes, or 20 registers, per name. Each of these four requests
                // carries four names, 80 registers, matching Read's 4*20.
                for (int array = 0; array < 4; array++)
                {
                    byte[] byteGBK;
                    int j = 0;
                    if (!String.IsNullOrEmpty(_Expand_Register_NAME[array]))
                    {
                        byteGBK = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[array]);
                        j = byteGBK.Length;
                        // Names longer than 40 bytes, which is twenty UTF-16 code units, are cut
                        // there. A null or empty name gives j = 0 and forty zero bytes.
                        if (j > 40) j = 40;
                        for (int i = 0; i < j; i++)
                        {
                            sMessage += byteGBK[i].ToString("X2");
                        }
                    }
                    // Here each pass adds one zero byte, unlike the short-name padding, so a
                    // 10-byte name gets 30 "00" pairs.
                    for (int i = j; i < 40; i++)
                    {
                        sMessage += "00";
                    }
                }
                eResult = objMB.WriteMultiRegister(Addr.ToString("X2"), ModbusCmd.CMD_16_MULTI_WRITE_REGISTER, Expand_Register1_NAME_address, sMessage);
                if (eResult != MODBUSRESULT.OK) return eResult;

                //5-8絞盔梓
                sMessage = "";
                for (int array = 0; array < 4; array++)
                {
                    byte[] byteGBK;
                    int j = 0;
                    // The offset 4 + array sends names 4–7 to this block, just as Read stores
                    // them.
                    if (!String.IsNullOrEmpty(_Expand_Register_NAME[4 + array]))
                    {
                        byteGBK = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[4 + array]);
                        j = byteGBK.Length;
                        if (j > 40) j = 40;
                        for (int i = 0; i < j; i++)
                        {
                            sMessage += byteGBK[i].ToString("X2");
                        }
                    }
                    for (int i = j; i < 40; i++)
                    {
                        sMessage += "00";
                    }
                }
                eResult = objMB.WriteMultiRegister(Addr.ToString("X2"), ModbusCmd.CMD_16_MULTI_WRITE_REGISTER, Expand_Register5_NAME_address, sMessage);
                if (eResult != MODBUSRESULT.OK) return eResult;

                //9-12絞盔梓
                sMessage = "";
                for (int array = 0; array < 4; array++)
                {
                    byte[] byteGBK;
                    int j = 0;
                    if (!String.IsNullOrEmpty(_Expand_Register_NAME[8 + array]))
                    {
                        byteGBK = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[8 + array]);
                        j = byteGBK.Length;
                        if (j > 40) j = 40;
                        for (int i = 0; i < j; i++)
                        {
                            sMessage += byteGBK[i].ToString("X2");
                        }
                    }
                    for (int i = j; i < 40; i++)
                    {
                        sMessage += "00";
                    }
                }
                eResult = objMB.WriteMultiRegister(Addr.ToString("X2"), ModbusCmd.CMD_16_MULTI_WRITE_REGISTER, Expand_Register9_NAME_address, sMessage);
                if (eResult != MODBUSRESULT.OK) return eResult;

                //13-16絞盔梓
                sMessage = "";
                for (int array = 0; array < 4; array++)
                {
                    byte[] byteGBK;
                    int j = 0;
                    if (!String.IsNullOrEmpty(_Expand_Register_NAME[12 + array]))
                    {
                        byteGBK = Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[12 + array]);
                        j = byteGBK.Length;
                        if (j > 40) j = 40;
                        for (int i = 0; i < j; i++)
                        {
                            sMessage += byteGBK[i].ToString("X2");
                        }
                    }
                    for (int i = j; i < 40; i++)
                    {
                        sMessage += "00";
                    }
                }
                // The last write's result is returned directly, so OK here means every group was
                // accepted.
                return objMB.WriteMultiRegister(Addr.ToString("X2"), ModbusCmd.CMD_16_MULTI_WRITE_REGISTER, Expand_Register13_NAME_address, sMessage);
            }
        }

        #region

        //反信聞喘閲賜旺
        public class RegSMS
        {
            //包晒
            private ushort _AddrSMS;
            //郝
            private string _Note;


            /// <summary>
            /// Set once by the constructor. Every request from this object goes through objMB to
            /// the slave at Addr.
            /// </summary>
            private Modbus objMB;
            private byte Addr;
            /// <summary>
            /// AddrSMS is the start register for both Read and Write and stays 0 until set, so
            /// callers set it before the first transfer.
            /// </summary>
            public ushort AddrSMS
            {
                set
                {
                    _AddrSMS = value;
                }
                get
                {
                    return _AddrSMS;
                }
            }
            /// <summary>
            /// Note holds the text exchanged with the device. It is null until set or read, and
            /// Write treats null like an empty string.
            /// </summary>
            public string Note
            {
                set
                {
                    _Note = value;
                }
                get
                {
                    return _Note;
                }
            }
            public RegSMS(byte _Addr, Modbus mb)
            { objMB = mb; Addr = _Addr; }
            /// <summary>
            /// Read asks for 32 holding registers at AddrSMS and turns each into one char, so a
            /// successful Read always leaves Note 32 characters long, with zero registers as '\0'.
            /// Note is cleared only after the request succeeds: a communication failure keeps the
            /// old text, while a parse failure leaves it partly rebuilt.
            /// </summary>
            public MODBUSRESULT Read()
            {
                string sMessage = "";
                MODBUSRESULT eResult;
                eResult = objMB.ReadMultiRegister(Addr.ToString("X2"), ModbusCmd.CMD_3_READ_HOLD_REGISTER, _AddrSMS, 32, out sMessage);
                if (eResult == MODBUSRESULT.OK)
                {
                    try
                    {
                        _Note = "";
                        for (int i = 0; i < 32; i++)
                        {
                            _Note += (char)Convert.ToUInt16(Modbus.GetRegValue(sMessage, i, 1), 16);
                        }

                        return MODBUSRESULT.OK;
                    }
                    catch
                    {//濬倰樓や俴屬陔崝
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return eResult;
                }
            }
            /// <summary>
            /// Write encodes Note as big-endian UTF-16, keeps at most 64 bytes (32 registers, the
            /// size Read fetches) and pads with zero bytes, so the whole block is always
            /// overwritten. "Hi" becomes 00 48 00 69 followed by 60 zero bytes.
            /// </summary>
            public MODBUSRESULT Write()
            {
                string sMessage = "";
                byte[] byteGBK;
                int j = 0;
                if (!String.IsNullOrEmpty(_Note))
                {
                    byteGBK = Encoding.BigEndianUnicode.GetBytes(_Note);
                    j = byteGBK.Length;
                    if (j > 64) j = 64;
                    for (int i = 0; i < j; i++)
                    {
                        sMessage += byteGBK[i].ToString("X2");
                    }
                }
                // One "00" pair per missing byte, from j up to 64.
                for (int i = j; i < 64; i++)
                {
                    sMessage += "00";
                }
                return objMB.WriteMultiRegister(Addr.ToString("X2"), ModbusCmd.CMD_16_MULTI_WRITE_REGISTER, _AddrSMS, sMessage);
            }
        }

        #endregion

        #region

        /// <summary>
        /// Reads two fixed blocks of input registers as text. There is no Write, because Modbus
        /// function 4 input registers are read-only.
        /// </summary>
        public class RegUpDownData
        {
            //炎硅怜狼
            private const int AddUpState = 0x0020;
            //狼⇧爾誔怜狼
            private const int AddDownState = 0x0060;

            //反信狼⇧
            private string _UpState; public string UpState { get { return _UpState; } }
            //反信狼
            private string _DownState; public string DownState { get { return _DownState; } }

            private Modbus objMB;
            private byte Addr;

            /// <summary>
            /// Both strings start empty rather than null, so the properties return "" before any
            /// successful Read.
            /// </summary>
            public RegUpDownData(byte _Addr, Modbus mb)
            {
                objMB = mb; Addr = _Addr;
                _UpState = "";
                _DownState = "";
            }
            /// <summary>
            /// UpState is read from input register 0x0020 and DownState from 0x0060, 64 registers
            /// each. Since 0x20 + 64 = 0x60, the two ranges are contiguous: 0x20–0x5F and
            /// 0x60–0x9F. Each register becomes one char.
            /// </summary>
            public MODBUSRESULT Read()
            {
                string sMessage = "";
                MODBUSRESULT eResult;
                eResult = objMB.ReadMultiRegister(Addr.ToString("X2"), ModbusCmd.CMD_4_READ_INPUT_REGISTER, AddUpState, 64, out sMessage);
                if (eResult == MODBUSRESULT.OK)
                {
                    try
                    {
                        _UpState = "";
                        for (int i = 0; i < 64; i++)
                        {
                            _UpState += (char)Convert.ToUInt16(Modbus.GetRegValue(sMessage, i, 1), 16);
                        }
                    }
                    catch
                    {//濬倰樓や俴屬陔崝
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return eResult;
                }

                // sMessage is reused as the out parameter. If the first read succeeded and this
                // one fails, UpState already holds the new text while DownState keeps the previous
                // one.
                eResult = objMB.ReadMultiRegister(Addr.ToString("X2"), ModbusCmd.CMD_4_READ_INPUT_REGISTER, AddDownState, 64, out sMessage);
                if (eResult == MODBUSRESULT.OK)
                {
                    try
                    {
                        _DownState = "";
                        for (int i = 0; i < 64; i++)
                        {
                            _DownState += (char)Convert.ToUInt16(Modbus.GetRegValue(sMessage, i, 1), 16);
                        }
                        return MODBUSRESULT.OK;
                    }
                    catch
                    {//濬倰樓や俴屬陔崝
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return eResult;
                }
            }
        }
        #endregion

        #region

        /// <summary>
        /// Exchanges two 32-bit values, each stored as a pair of holding registers with the high
        /// word first: the record count at 0x02B0–0x02B1 and the inquiry value at 0x02B2–0x02B3.
        /// </summary>
        public class RegAlarmRecords
        {
            //俳符方象炎硅怜絡方
            private const int History_COUNTH_address = 0x02B0;
            //俳硉晒
            private const int History_InquiryH_address = 0x02B2;


            //俳符方象炎硅怜絡方
            private uint _RecordNum; public uint RecordNum { set { _RecordNum = value; } get { return _RecordNum; } }
            //俳硉晒
            private uint _History_Inquiry; public uint History_Inquiry { set { _History_Inquiry = value; } get { return _History_Inquiry; } }


            private Modbus objMB;
            private byte Addr;
            /// <summary>
            /// Both values start at zero until Read succeeds or a caller sets them.
            /// </summary>
            public RegAlarmRecords(byte _Addr, Modbus mb)
            {
                objMB = mb; Addr = _Addr;
                _RecordNum = 0;
                _History_Inquiry = 0;
            }
            public MODBUSRESULT Read()
            {
                string sMessage = "";
                MODBUSRESULT eResult;
                // One request of 2*2 = 4 registers covers both pairs, which works because the
                // inquiry address sits two registers after the count address.
                eResult = objMB.ReadMultiRegister(Addr.ToString("X2"), ModbusCmd.CMD_3_READ_HOLD_REGISTER, History_COUNTH_address, 2 * 2, out sMessage);
                if (eResult == MODBUSRESULT.OK)
                {
                    try
                    {
                        // The high word is widened to uint and shifted before the low word is
                        // added, so registers 0x0001 and 0x0002 give (1 << 16) + 2 = 65538.
                        _RecordNum = Convert.ToUInt16(Modbus.GetRegValue(sMessage, 0, 1), 16);
                        _RecordNum <<= 16;
                        _RecordNum += Convert.ToUInt16(Modbus.GetRegValue(sMessage, 1, 1), 16);
                        // The inquiry value is built from registers 2 and 3 the same way.
                        _History_Inquiry = Convert.ToUInt16(Modbus.GetRegValue(sMessage, 2, 1), 16);
                        _History_Inquiry <<= 16;
                        _History_Inquiry += Convert.ToUInt16(Modbus.GetRegValue(sMessage, 3, 1), 16);
                        return MODBUSRESULT.OK;
                    }
                    catch
                    {//濬倰樓や俴屬陔崝
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return eResult;
                }
            }
            /// <summary>
            /// WriteInquiry sends only History_Inquiry; this class never writes RecordNum to the
            /// device. X8 gives eight hex digits, which is two registers with the high word first,
            /// so 300 becomes "0000012C": register 0x02B2 gets 0x0000 and 0x02B3 gets 0x012C.
            /// </summary>
            public MODBUSRESULT WriteInquiry()
            {
                string sMessage = "";
                sMessage = _History_Inquiry.ToString("X8");
                return objMB.WriteMultiRegister(Addr.ToString("X2"), ModbusCmd.CMD_16_MULTI_WRITE_REGISTER, History_InquiryH_address, sMessage);
            }
        }

        #endregion

        #region 冱蝕源數

        public partial class RegRecordsStr
        {
            #region

            private const int History_SEND_OK_address = 0x0232;

            #endregion

            #region 炎歌方

            //炎歌陣否
            private string _RecordStr; public String RecordStr { set { _RecordStr = value; } get { return _RecordStr; } }
            //+03E6俳硉蛍眉IDID=1~ 500A硉
            private ushort _ID; public ushort ID { set { _ID = value; } get { return _ID; } }
            //俳芙審 
            private DateTime _AlarmTime; public DateTime AlarmTime { set { _AlarmTime = value; } get { return _AlarmTime; } }
            //回兆繚舛 
            private ushort _AlarmType; public ushort AlarmType { set { _AlarmType = value; } get { return _AlarmType; } }
            //俳霞砦硉01~90
            private ushort[] _Avalue; public ushort[] Avalue { set { _Avalue = value; } get { return _Avalue; } }
            /// <summary>
            /// AinState has only a getter, so callers can change its six elements but cannot
            /// replace the array, unlike Avalue, whose setter swaps the whole array.
            /// </summary>
            private decimal[] _AinState; public decimal[] AinState { get { return _AinState; } }

            #endregion

            private Modbus objMB;
            private byte Addr;
            /// <summary>
            /// The constructor leaves RecordStr empty and AlarmType zero, and allocates Avalue with
            /// 91 slots (indices 0–90) and AinState with six. ID and AlarmTime keep their defaults,
            /// 0 and DateTime.MinValue.
            /// </summary>
            public RegRecordsStr(byte _Addr,Modbus mb)
            {
                objMB = mb; Addr = _Addr;
                _RecordStr = ""; _AlarmType = 0; _Avalue = new UInt16[91]; _AinState = new decimal[6];
            }
        }
        #endregion
        #endregion

    }
}
