/*
 * Reads and writes blocks of holding registers on a remote unit over Modbus, and maps them to
 * in-memory arrays. The arrays cover output-point settings and names, alarm phone numbers with
 * their setting registers, and per-recipient notification time records. Each class keeps the slave
 * address and Modbus object from its constructor, and its property getters return the arrays
 * themselves, so a caller edits entries in place and then calls a write method to push them. For
 * text, Read and Write map one UTF-16 code unit to each register, while Export_Read and
 * Import_Write keep the same registers as four-hex-digit strings that can be stored and sent back
 * unchanged. Every read or write runs its blocks in a fixed order and stops at the first result
 * other than OK, leaving earlier blocks already applied.
 */
using System;
using System.Text;
using System.IO.Ports;
using System.Net.Sockets;
namespace MelroVo
{
    /// <summary>
    /// 遠端MCU--RTU
    /// </summary>
    public partial class RemoteMCU
    {
        /// <summary>
        /// DOUT清單表
        /// </summary>
        public partial class RegDOUT_COF
        {
            /// <summary>
            /// 取得或設定輸出點名稱
            /// </summary>
            public string[] DOUT_NAME
            {
                // Replaces the whole array reference. Read and Write index entries 0–3, so with a
                // shorter array Read returns DataFormatError through its catch, while Write
                // throws.
                set
                {
                    _DOUT_NAME = value;
                }
                // Returns the live array rather than a copy, so entries changed through it are
                // exactly what the next Write sends.
                get
                {
                    return _DOUT_NAME;
                }
            }
            /// <summary>
            /// 取得或設定閉閘表名稱顯示字串
            /// </summary>
            public string[] DOUT_CLOSE_DIS_NAME
            {
                // Entries 0 and 1 belong to the DOUT1 display block and entries 2 and 3 to the
                // DOUT3 block; Read and Write both keep that split.
                set
                {
                    _DOUT_CLOSE_DIS_NAME = value;
                }
                get
                {
                    return _DOUT_CLOSE_DIS_NAME;
                }
            }
            /// <summary>
            /// 取得或設定開閘表名稱顯示字串
            /// </summary>
            public string[] DOUT_OPEN_DIS_NAME
            {
                // Uses the same 0–1 / 2–3 split as the close display names, applied to the two
                // open display blocks.
                set
                {
                    _DOUT_OPEN_DIS_NAME = value;
                }
                get
                {
                    return _DOUT_OPEN_DIS_NAME;
                }
            }
            /// <summary>
            /// 取得或設定輸出點名稱 UINT16
            /// </summary>
            public string[] DOUT_NAME_UINT16
            {
                // After Export_Read each entry is 80 hex characters (20 registers at four digits
                // each). Import_Write sends the entries back joined in index order, without
                // checking their length.
                set
                {
                    _DOUT_NAME_UINT16 = value;
                }
                get
                {
                    return _DOUT_NAME_UINT16;
                }
            }
            /// <summary>
            /// 取得或設定閉閘表名稱顯示UINT16
            /// </summary>
            public string[] DOUT_CLOSE_DIS_NAME_UINT16
            {
                // After Export_Read, entries 0–3 each hold 128 hex characters (32 registers × 4
                // digits). Import_Write sends entries 0–1 to the DOUT1 block and entries 2–3 to
                // the DOUT3 block.
                set
                {
                    _DOUT_CLOSE_DIS_NAME_UINT16 = value;
                }
                get
                {
                    return _DOUT_CLOSE_DIS_NAME_UINT16;
                }
            }
            /// <summary>
            /// 取得或設定開閘表名稱UINT16
            /// </summary>
            public string[] DOUT_OPEN_DIS_NAME_UINT16
            {
                // Filled and consumed the same way as the close display strings, but for the open
                // display blocks.
                set
                {
                    _DOUT_OPEN_DIS_NAME_UINT16 = value;
                }
                get
                {
                    return _DOUT_OPEN_DIS_NAME_UINT16;
                }
            }        

            /// <summary>
            /// 建構式
            /// </summary>
            /// <param name="_Addr"></param>
            /// <param name="mb"></param>
            public RegDOUT_COF(byte _Addr, Modbus mb)
            {
                // Every request below goes through this Modbus object with this slave address,
                // formatted as two hex digits, so address 17 is sent as "11".
                objMB = mb;
                this.Addr = _Addr;

                // The read and write methods touch only indexes 0–3 of these register arrays and
                // of the name arrays, so each must keep at least four entries.
                _DOUT_Confirm_Alarm_Time = new ushort[4];
                _DOUT_Status = new ushort[16];
                _DOUT_Settings = new ushort[6];
                _DOUT_Close_time = new ushort[6];
                _DOUT_Interval_time = new ushort[6];
                _DOUT_Close_Frequency = new ushort[6];
                // String entries start as null. Write treats a null or empty entry as all zero
                // bytes, while Import_Write's concatenation adds nothing for a null entry.
                _DOUT_NAME = new string[6];
                _DOUT_CLOSE_DIS_NAME = new string[4];
                _DOUT_OPEN_DIS_NAME = new string[4];
                _DOUT_NAME_UINT16 = new string[4];
                _DOUT_CLOSE_DIS_NAME_UINT16 = new string[4];
                _DOUT_OPEN_DIS_NAME_UINT16 = new string[4];
            }        


        /// <summary>
        /// 讀取輸出埠設定
        /// </summary>
        /// <returns></returns>
        public MODBUSRESULT Read()
            {
                //墆取DOUT1 _DOUT_Settings ~_DOUT_Close_Frequency
                string buf = "";
                // Function 0x03 reads 24 holding registers from DOUT1_Status_address: registers
                // 0–3 are status, 4–7 are confirm alarm time, then come four groups of four
                // (setting, close time, interval, frequency), one group per output.
                MODBUSRESULT PortSR = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, DOUT1_Status_address, 24, out buf);
                // Any result other than OK is returned unchanged before buf is parsed, and no
                // array is touched.
                if (PortSR == MODBUSRESULT.OK)
                    {
                        try
                        {
                            for (int i = 0; i < 4; i++)
                            {
                                // GetRegValue yields one register's text, which is parsed as base
                                // 16. Any exception from parsing or indexing lands in the catch
                                // and becomes DataFormatError.
                                _DOUT_Status[i] = Convert.ToUInt16(Modbus.GetRegValue(buf, i, 1), 16);
                                _DOUT_Confirm_Alarm_Time[i] = Convert.ToUInt16(Modbus.GetRegValue(buf, i + 4, 1), 16);
                            }
                            for (int i = 0; i < 4; i++)
                            {
                                // Output i's group starts at register i*4+8. For output 2 that is
                                // registers 16, 17, 18 and 19, for setting, close time, interval
                                // and frequency.
                                _DOUT_Settings[i] = Convert.ToUInt16(Modbus.GetRegValue(buf, i * 4 + 8, 1), 16);
                                _DOUT_Close_time[i] = Convert.ToUInt16(Modbus.GetRegValue(buf, i * 4 + 9, 1), 16);
                                _DOUT_Interval_time[i] = Convert.ToUInt16(Modbus.GetRegValue(buf, i * 4 + 10, 1), 16);
                                _DOUT_Close_Frequency[i] = Convert.ToUInt16(Modbus.GetRegValue(buf, i * 4 + 11, 1), 16);
                            }


                        }
                        catch
                        {
                            // Entries assigned before the failing register keep their new values,
                            // and the name and display blocks are never requested.
                            return MODBUSRESULT.DataFormatError;
                        }
                    }
                    else
                        return PortSR;
                    //墆取DOUT1_Name
                    buf = "";
                // 80 registers hold four names of 20 registers each.
                PortSR = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, DOUT1_Name_address, 2 * 40, out buf);
                if (PortSR == MODBUSRESULT.OK)
                    {
                        try
                        {
                            // Name i starts at register i*20, so name 1 starts at register 20 and
                            // name 3 at register 60.
                            for (int i = 0; i < 4; i++)
                            {
                                string strName = "";
                                for (int j = 0; j < 20; j++)
                                {
                                    // Each register becomes one char, its 16-bit value taken as a
                                    // UTF-16 code unit; this matches Write's big-endian encoding.
                                    // Zero padding stays in the string as '\0' characters, so
                                    // every name read here is exactly 20 chars long.
                                    strName += (char)Convert.ToUInt16(Modbus.GetRegValue(buf, i * 20 + j, 1), 16);
                                }
                            _DOUT_NAME[i] = strName;
                            }

                        }
                        catch
                        {
                            return MODBUSRESULT.DataFormatError;
                        }
                    }
                    else
                        return PortSR;
                    //墆取DOUT1_CLOSE_DIS
                    buf = "";
                // 64 registers hold two display strings of 32 registers each. String i starts at
                // register i*32, and this block fills entries 0 and 1.
                PortSR = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, DOUT1_CLOSE_DIS_address, 2 * 32, out buf);
                if (PortSR == MODBUSRESULT.OK)
                    {
                        try
                        {
                            for (int i = 0; i < 2; i++)
                            {
                                string strName = "";
                                for (int j = 0; j < 32; j++)
                                {
                                    strName += (char)Convert.ToUInt16(Modbus.GetRegValue(buf, i * 32 + j, 1), 16);
                                }
                                _DOUT_CLOSE_DIS_NAME[i] = strName;
                            }

                        }
                        catch
                        {
                            return MODBUSRESULT.DataFormatError;
                        }
                    }
                    else
                        return PortSR;
                    //墆取DOUT3_CLOSE_DIS
                    buf = "";
                // The DOUT3 block has the same 2 × 32 layout. Storing at i + 2 places its strings
                // after the DOUT1 ones in the shared array.
                PortSR = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, DOUT3_CLOSE_DIS_address, 2 * 32, out buf);
                if (PortSR == MODBUSRESULT.OK)
                    {
                        try
                        {
                            for (int i = 0; i < 2; i++)
                            {
                                string strName = "";
                                for (int j = 0; j < 32; j++)
                                {
                                    strName += (char)Convert.ToUInt16(Modbus.GetRegValue(buf, i * 32 + j, 1), 16);
                                }
                                _DOUT_CLOSE_DIS_NAME[i + 2] = strName;
                            }

                        }
                        catch
                        {
                            return MODBUSRESULT.DataFormatError;
                        }
                    }
                    else
                        return PortSR;
                    //墆取DOUT1_OPEN_DIS
                    buf = "";
                // The open display strings use the same two-block, 32-register-per-string layout
                // as the close ones.
                PortSR = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, DOUT1_OPEN_DIS_address, 2 * 32, out buf);
                if (PortSR == MODBUSRESULT.OK)
                    {
                        try
                        {
                            for (int i = 0; i < 2; i++)
                            {
                                string strName = "";
                                for (int j = 0; j < 32; j++)
                                {
                                    strName += (char)Convert.ToUInt16(Modbus.GetRegValue(buf, i * 32 + j, 1), 16);
                                }
                                _DOUT_OPEN_DIS_NAME[i] = strName;
                            }

                        }
                        catch
                        {
                            return MODBUSRESULT.DataFormatError;
                        }
                    }
                    else
                        return PortSR;
                    //墆取DOUT3_OPEN_DIS
                    buf = "";
                PortSR = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, DOUT3_OPEN_DIS_address, 2 * 32, out buf);
                if (PortSR == MODBUSRESULT.OK)
                    {
                        try
                        {
                            for (int i = 0; i < 2; i++)
                            {
                                string strName = "";
                                for (int j = 0; j < 32; j++)
                                {
                                    strName += (char)Convert.ToUInt16(Modbus.GetRegValue(buf, i * 32 + j, 1), 16);
                                }
                                _DOUT_OPEN_DIS_NAME[i + 2] = strName;
                            }
                            // OK is returned only after all six reads have come back OK and parsed
                            // without an exception.
                            return MODBUSRESULT.OK;
                        }
                        catch
                        {
                            return MODBUSRESULT.DataFormatError;
                        }
                    }
                    else
                        return PortSR;

                
            }
            /// <summary>
            /// 讀取輸出允讀取EXPORT
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT Export_Read()
            {
                //墆取DOUT1 _DOUT_Settings ~_DOUT_Close_Frequency
                string buf = "";
                // The numeric register block and its parsing match Read exactly, so the status and
                // timing arrays are refreshed here too.
                MODBUSRESULT PortSR = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, DOUT1_Status_address, 24, out buf);
                if (PortSR == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            _DOUT_Status[i] = Convert.ToUInt16(Modbus.GetRegValue(buf, i, 1), 16);
                            _DOUT_Confirm_Alarm_Time[i] = Convert.ToUInt16(Modbus.GetRegValue(buf, i + 4, 1), 16);
                        }
                        for (int i = 0; i < 4; i++)
                        {
                            _DOUT_Settings[i] = Convert.ToUInt16(Modbus.GetRegValue(buf, i * 4 + 8, 1), 16);
                            _DOUT_Close_time[i] = Convert.ToUInt16(Modbus.GetRegValue(buf, i * 4 + 9, 1), 16);
                            _DOUT_Interval_time[i] = Convert.ToUInt16(Modbus.GetRegValue(buf, i * 4 + 10, 1), 16);
                            _DOUT_Close_Frequency[i] = Convert.ToUInt16(Modbus.GetRegValue(buf, i * 4 + 11, 1), 16);
                        }


                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return PortSR;
                //墆取DOUT1_Name
                buf = "";
                // Reads the same 80-register name block as Read, but keeps each register as hex
                // text instead of a char.
                PortSR = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, DOUT1_Name_address, 2 * 40, out buf);
                if (PortSR == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            string strName = "";
                            for (int j = 0; j < 20; j++)
                            {
                                // Each register becomes four uppercase hex digits, so a register
                                // holding 0x0041 adds "0041" and a full name becomes 80
                                // characters. Import_Write can send that text back without
                                // re-encoding.
                                strName += Convert.ToUInt16(Modbus.GetRegValue(buf, i * 20 + j, 1), 16).ToString("X4");
                            }
                            _DOUT_NAME_UINT16[i] = strName;
                        }

                    }
                    catch
                    {
                        // A failure here leaves the numeric arrays already refreshed by the first
                        // block, while the hex strings of this and later blocks are untouched.
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return PortSR;
                //墆取DOUT1_CLOSE_DIS
                buf = "";
                // Close display strings become 128 hex characters each (32 registers × 4 digits).
                PortSR = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, DOUT1_CLOSE_DIS_address, 2 * 32, out buf);
                if (PortSR == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 2; i++)
                        {
                            string strName = "";
                            for (int j = 0; j < 32; j++)
                            {
                                strName += Convert.ToUInt16(Modbus.GetRegValue(buf, i * 32 + j, 1), 16).ToString("X4");
                            }
                            _DOUT_CLOSE_DIS_NAME_UINT16[i] = strName;
                        }

                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return PortSR;
                //墆取DOUT3_CLOSE_DIS
                buf = "";
                // DOUT3 strings go to entries 2 and 3, mirroring Read.
                PortSR = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, DOUT3_CLOSE_DIS_address, 2 * 32, out buf);
                if (PortSR == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 2; i++)
                        {
                            string strName = "";
                            for (int j = 0; j < 32; j++)
                            {
                                strName += Convert.ToUInt16(Modbus.GetRegValue(buf, i * 32 + j, 1), 16).ToString("X4");
                            }
                            _DOUT_CLOSE_DIS_NAME_UINT16[i + 2] = strName;
                        }

                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return PortSR;
                //墆取DOUT1_OPEN_DIS
                buf = "";
                // The open display blocks follow the same pattern as the close blocks above.
                PortSR = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, DOUT1_OPEN_DIS_address, 2 * 32, out buf);
                if (PortSR == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 2; i++)
                        {
                            string strName = "";
                            for (int j = 0; j < 32; j++)
                            {
                                strName += Convert.ToUInt16(Modbus.GetRegValue(buf, i * 32 + j, 1), 16).ToString("X4");
                            }
                            _DOUT_OPEN_DIS_NAME_UINT16[i] = strName;
                        }

                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return PortSR;
                //墆取DOUT3_OPEN_DIS
                buf = "";
                PortSR = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, DOUT3_OPEN_DIS_address, 2 * 32, out buf);
                if (PortSR == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 2; i++)
                        {
                            string strName = "";
                            for (int j = 0; j < 32; j++)
                            {
                                strName += Convert.ToUInt16(Modbus.GetRegValue(buf, i * 32 + j, 1), 16).ToString("X4");
                            }
                            _DOUT_OPEN_DIS_NAME_UINT16[i + 2] = strName;
                        }
                        // Reaching this point means all six blocks were read and converted.
                        return MODBUSRESULT.OK;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return PortSR;


            }
            /// <summary>
            /// 進行寫入動作-WRITE
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT Write()
            {
                // The first payload rebuilds the 24-register layout that Read parses, in the same
                // order: four status values, four confirm alarm times, then setting, close time,
                // interval and frequency for each output.
                string buf = "", tmpData = "" ;
                for (int i = 0; i < 4; i++)
                {
                    // X4 gives four hex digits per register, so this payload is 24 × 4 = 96
                    // characters.
                    tmpData = Convert.ToUInt16(_DOUT_Status[i]).ToString("X4");
                    buf += tmpData;
                }
                for (int i = 0; i < 4; i++)
                {
                    tmpData = Convert.ToUInt16(_DOUT_Confirm_Alarm_Time[i]).ToString("X4");
                    buf += tmpData;
                }
                for (int i = 0; i < 4; i++)
                {
                    tmpData = Convert.ToUInt16(_DOUT_Settings[i]).ToString("X4");
                    buf += tmpData;
                    tmpData = Convert.ToUInt16(_DOUT_Close_time[i]).ToString("X4");
                    buf += tmpData;
                    tmpData = Convert.ToUInt16(_DOUT_Interval_time[i]).ToString("X4");
                    buf += tmpData;
                    tmpData = Convert.ToUInt16(_DOUT_Close_Frequency[i]).ToString("X4");
                    buf += tmpData;
                }
                // A failed write returns its result at once, so later blocks are not sent.
                MODBUSRESULT PortSR = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, DOUT1_Status_address, buf);
                if (PortSR != MODBUSRESULT.OK)
                    return PortSR;


                // Each of the four names fills exactly 40 bytes (20 registers), 160 bytes in all,
                // so the registers line up with Read's i*20 offsets.
                buf = "";
                for (int i = 0; i < 4; i++)
                {
                    int nLen = 0;
                    if (!string.IsNullOrEmpty(_DOUT_NAME[i]))
                    {
                        // Big-endian UTF-16 puts each char's high byte first, the order one
                        // register holds; "AB" gives bytes 00 41 00 42, appended as "00410042".
                        var c = Encoding.BigEndianUnicode.GetBytes(_DOUT_NAME[i]);
                        nLen = c.Length;
                        // Bytes past 40 are dropped, so only the first 20 UTF-16 code units of a
                        // longer name are sent.
                        if (nLen > 40)
                        {
                            nLen = 40;
                        }
                        for (int j = 0; j < nLen; j++)
                        {
                            buf += c[j].ToString("X2");
                        }
                    }
                    // Zero bytes pad each name to 40, so a null or empty name is sent as 40 zero
                    // bytes and the next name still starts on its own 20-register boundary.
                    for (int j = nLen; j < 40; j++)
                    {
                        buf += "00";
                    }
                }
                // Sends the 160-byte name payload with function 0x10; a failure returns before any
                // display block is built.
                PortSR = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, DOUT1_Name_address, buf);
                if (PortSR != MODBUSRESULT.OK)
                    return PortSR;

                // Close display entries 0 and 1 are each cut or padded to 64 bytes (32 registers),
                // giving 128 bytes for the DOUT1 block and matching Read's i*32 offsets.
                buf = "";
                for (int i = 0; i < 2; i++)
                {
                    int nLen = 0;
                    if (!string.IsNullOrEmpty(_DOUT_CLOSE_DIS_NAME[i]))
                    {
                        var c = Encoding.BigEndianUnicode.GetBytes(_DOUT_CLOSE_DIS_NAME[i]);
                        nLen = c.Length;
                        if (nLen > 64)
                        {
                            nLen = 64;
                        }
                        for (int j = 0; j < nLen; j++)
                        {
                            buf += c[j].ToString("X2");
                        }
                    }
                    for (int j = nLen; j < 64; j++)
                    {
                        buf += "00";
                    }
                }
                PortSR = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, DOUT1_CLOSE_DIS_address, buf);
                if (PortSR != MODBUSRESULT.OK)
                    return PortSR;

                // Entries 2 and 3 go to the DOUT3 close block in the same 64-byte slots.
                buf = "";
                for (int i = 0; i < 2; i++)
                {
                    int nLen = 0;
                    if (!string.IsNullOrEmpty(_DOUT_CLOSE_DIS_NAME[i + 2]))
                    {
                        var c = Encoding.BigEndianUnicode.GetBytes(_DOUT_CLOSE_DIS_NAME[i + 2]);
                        nLen = c.Length;
                        if (nLen > 64)
                        {
                            nLen = 64;
                        }
                        for (int j = 0; j < nLen; j++)
                        {
                            buf += c[j].ToString("X2");
                        }
                    }
                    for (int j = nLen; j < 64; j++)
                    {
                        buf += "00";
                    }
                }
                PortSR = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, DOUT3_CLOSE_DIS_address, buf);
                if (PortSR != MODBUSRESULT.OK)
                    return PortSR;

                // Open display entries 0 and 1 use the same 64-byte slots and go to the DOUT1 open
                // block.
                buf = "";
                for (int i = 0; i < 2; i++)
                {
                    int nLen = 0;
                    if (!string.IsNullOrEmpty(_DOUT_OPEN_DIS_NAME[i]))
                    {
                        var c = Encoding.BigEndianUnicode.GetBytes(_DOUT_OPEN_DIS_NAME[i]);
                        nLen = c.Length;
                        if (nLen > 64)
                        {
                            nLen = 64;
                        }
                        for (int j = 0; j < nLen; j++)
                        {
                            buf += c[j].ToString("X2");
                        }
                    }
                    for (int j = nLen; j < 64; j++)
                    {
                        buf += "00";
                    }
                }
                PortSR = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, DOUT1_OPEN_DIS_address, buf);
                if (PortSR != MODBUSRESULT.OK)
                    return PortSR;

                // Entries 2 and 3 of the open display names form the last block.
                buf = "";
                for (int i = 0; i < 2; i++)
                {
                    int nLen = 0;
                    if (!string.IsNullOrEmpty(_DOUT_OPEN_DIS_NAME[i + 2]))
                    {
                        var c = Encoding.BigEndianUnicode.GetBytes(_DOUT_OPEN_DIS_NAME[i + 2]);
                        nLen = c.Length;
                        if (nLen > 64)
                        {
                            nLen = 64;
                        }
                        for (int j = 0; j < nLen; j++)
                        {
                            buf += c[j].ToString("X2");
                        }
                    }
                    for (int j = nLen; j < 64; j++)
                    {
                        buf += "00";
                    }
                }
                // The earlier block writes have all succeeded by this point; this final write's
                // result is returned.
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, DOUT3_OPEN_DIS_address, buf);
            }
            /// <summary>
            /// 進行寫入動作-IMPORT
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT Import_Write()
            {
                // The numeric payload is built exactly as in Write, 96 hex characters for 24
                // registers.
                string buf = "";
                for (int i = 0; i < 4; i++)
                {
                    var t = Convert.ToUInt16(_DOUT_Status[i]);
                    buf += t.ToString("X4");
                }
                for (int i = 0; i < 4; i++)
                {
                    var t = Convert.ToUInt16(_DOUT_Confirm_Alarm_Time[i]);
                    buf += t.ToString("X4");
                }
                for (int i = 0; i < 4; i++)
                {
                    var t = Convert.ToUInt16(_DOUT_Settings[i]);
                    buf += t.ToString("X4");
                    t = Convert.ToUInt16(_DOUT_Close_time[i]);
                    buf += t.ToString("X4");
                    t = Convert.ToUInt16(_DOUT_Interval_time[i]);
                    buf += t.ToString("X4");
                    t = Convert.ToUInt16(_DOUT_Close_Frequency[i]);
                    buf += t.ToString("X4");
                }
                // Writes stop at the first result other than OK; blocks already sent stay written
                // on the unit.
                MODBUSRESULT result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, DOUT1_Status_address, buf);
                if (result != MODBUSRESULT.OK)
                    return result;


                // Stored hex strings are joined and sent as they stand, with no padding,
                // truncation or check. After Export_Read the four names make 320 hex digits, which
                // is the 80 registers the name block holds.
                buf = "";
                for (int i = 0; i < 4; i++)
                {
                    buf += _DOUT_NAME_UINT16[i];
                }
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, DOUT1_Name_address, buf);
                if (result != MODBUSRESULT.OK)
                    return result;

                // Entries 0–1 go to the DOUT1 close block here, and entries 2–3 below go to the
                // DOUT3 block, the same split Export_Read used when filling them.
                buf = "";
                for (int i = 0; i < 2; i++)
                {
                    buf += _DOUT_CLOSE_DIS_NAME_UINT16[i];
                }
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, DOUT1_CLOSE_DIS_address, buf);
                if (result != MODBUSRESULT.OK)
                    return result;

                buf = "";
                for (int i = 0; i < 2; i++)
                {
                    buf += _DOUT_CLOSE_DIS_NAME_UINT16[i + 2];
                }
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, DOUT3_CLOSE_DIS_address, buf);
                if (result != MODBUSRESULT.OK)
                    return result;

                // The open display blocks are sent in the same order as in Write, and the DOUT3
                // result is returned as the method's result.
                buf = "";
                for (int i = 0; i < 2; i++)
                {
                    buf += _DOUT_OPEN_DIS_NAME_UINT16[i];
                }
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, DOUT1_OPEN_DIS_address, buf);
                if (result != MODBUSRESULT.OK)
                    return result;

                buf = "";
                for (int i = 0; i < 2; i++)
                {
                    buf += _DOUT_OPEN_DIS_NAME_UINT16[i + 2];
                }
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, DOUT3_OPEN_DIS_address, buf);
            }
        }
        /// <summary>
        /// Holds ten phone numbers in two blocks of five, with 21 registers per number, plus one
        /// setting register per number. It moves them to and from the unit with the same address
        /// formatting and stop-at-first-failure pattern as the output class.
        /// </summary>
        public class RegTEL_COF
        {
            /// <summary>
            /// 讀取接收手機號碼
            /// </summary>
            const int TEL_Number1_address = 0x320;
            /// <summary>
            /// 讀取接收手機號碼
            /// </summary>
            const int TEL_Number6_address = 0x389;
            /// <summary>
            /// 讀取接收SMS/CALL功能開關
            /// </summary>
            const int TEL_Number_Setting = 0x50;  //80

            /// <summary>
            /// Numbers as text. Read fills entries 0–9, with entries 5–9 coming from the second
            /// block.
            /// </summary>
            private string[] _TEL_Number;
            /// <summary>
            /// The same numbers as hex text, at four digits per register, which is 84 characters
            /// per number after Export_Read.
            /// </summary>
            private string[] _TEL_Number_UIMT16;
            /// <summary>
            /// One register per number, read from and written to the ten registers starting at
            /// TEL_Number_Setting.
            /// </summary>
            private ushort[] _TEL_Number_Settings;
            Modbus objMB;
            byte Addr;
            /// <summary>
            /// 收件人TEL號碼
            /// </summary>
            public string[] TEL_Number
            {
                set
                {
                    _TEL_Number = value;
                }
                get
                {
                    return _TEL_Number;
                }
            }
            /// <summary>
            /// 收件人TEL號碼
            /// </summary>
            public string[] TEL_Number_UIMT16
            {
                set
                {
                    _TEL_Number_UIMT16 = value;
                }
                get
                {
                    return _TEL_Number_UIMT16;
                }
            }
            /// <summary>
            /// 啟用SMS/CALL功能
            /// </summary>
            public ushort[] TEL_Number_Settings
            {
                set
                {
                    _TEL_Number_Settings = value;
                }
                get
                {
                    return _TEL_Number_Settings;
                }
            }
            /// <summary>
            /// All three arrays hold ten entries, one per number. Read, Write and Import_Write
            /// index all ten, so arrays set through the properties need at least ten entries.
            /// </summary>
            public RegTEL_COF(byte _Addr, Modbus mb)
            {
                objMB = mb;
                Addr = _Addr;

                _TEL_Number = new string[10];
                _TEL_Number_Settings = new ushort[10];
                _TEL_Number_UIMT16 = new string[10];
            }
            /// <summary>
            /// 讀
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT Read()
            {
                //讀取TEL_Number1~5
                string buf = "";
                // 105 registers hold five numbers of 21 registers each, number i starting at
                // register i*21. TEL_Number6_address (0x389) is 0x320 + 105, so the second block
                // follows right after this one.
                MODBUSRESULT PortSR = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, TEL_Number1_address, 21 * 5, out buf);
                if (PortSR == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            string strName = "";
                            for (int j = 0; j < 21; j++)
                            {
                                // Each register becomes one char as in the output names, so each
                                // number is 21 chars long, including any '\0' padding.
                                strName += (char)Convert.ToUInt16(Modbus.GetRegValue(buf, i * 21 + j, 1), 16);
                            }
                            _TEL_Number[i] = strName;
                        }

                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return PortSR;
                //讀取TEL_Number6~10
                buf = "";
                // Reads the second block with the same 21-register layout and stores it at entries
                // 5–9.
                PortSR = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, TEL_Number6_address, 21 * 5, out buf);
                if (PortSR == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            string strName = "";
                            for (int j = 0; j < 21; j++)
                            {
                                strName += (char)Convert.ToUInt16(Modbus.GetRegValue(buf, i * 21 + j, 1), 16);
                            }
                            _TEL_Number[5 + i] = strName;
                        }
                        for (int i = 0; i < 10; i++)
                        {
                            _TEL_Number_Settings[i] = Convert.ToUInt16(Modbus.GetRegValue(buf, TEL_Number_Setting + i, 1), 16);
                        }

                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return PortSR;
                //讀取TEL_Number_Settings
                buf = "";
                // Reads the ten registers at 0x50, one setting per number, and stores them in
                // number order.
                PortSR = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, TEL_Number_Setting, 10, out buf);
                if (PortSR == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 10; i++)
                        {
                            _TEL_Number_Settings[i] = Convert.ToUInt16(Modbus.GetRegValue(buf, i, 1), 16);
                        }
                        // OK is returned only after all three reads succeed and parse.
                        return MODBUSRESULT.OK;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return PortSR;


            }
            /// <summary>
            /// Reads the same three blocks as Read, but keeps the numbers as hex text so
            /// Import_Write can send them back unchanged.
            /// </summary>
            public MODBUSRESULT Export_Read()
            {
                //讀取TEL_Number1~5
                string buf = "";
                MODBUSRESULT PortSR = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, TEL_Number1_address, 21 * 5, out buf);
                if (PortSR == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            string strName = "";
                            for (int j = 0; j < 21; j++)
                            {
                                // Four hex digits per register gives 84 characters per number.
                                strName += Convert.ToUInt16(Modbus.GetRegValue(buf, i * 21 + j, 1), 16).ToString("X4");
                            }
                            _TEL_Number_UIMT16[i] = strName;
                        }

                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return PortSR;
                //讀取TEL_Number6~10
                buf = "";
                PortSR = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, TEL_Number6_address, 21 * 5, out buf);
                if (PortSR == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            string strName = "";
                            for (int j = 0; j < 21; j++)
                            {
                                strName += Convert.ToUInt16(Modbus.GetRegValue(buf, i * 21 + j, 1), 16).ToString("X4");
                            }
                            _TEL_Number_UIMT16[5 + i] = strName;
                        }
                        for (int i = 0; i < 10; i++)
                        {
                            _TEL_Number_Settings[i] = Convert.ToUInt16(Modbus.GetRegValue(buf, TEL_Number_Setting + i, 1), 16);
                        }

                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return PortSR;
                //讀取TEL_Number_Settings
                buf = "";
                // The setting registers are numeric either way, so they are stored the same as in
                // Read.
                PortSR = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, TEL_Number_Setting, 10, out buf);
                if (PortSR == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 10; i++)
                        {
                            _TEL_Number_Settings[i] = Convert.ToUInt16(Modbus.GetRegValue(buf, i, 1), 16);
                        }
                        return MODBUSRESULT.OK;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return PortSR;
            }
            /// <summary>
            /// 進行寫入動作-WRITE
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT Write()
            {
                // Numbers 0–4 are encoded as big-endian UTF-16 and each cut or padded to 42 bytes
                // (21 registers), 210 bytes for the block, matching Read's i*21 offsets.
                string buf = "";
                for (int i = 0; i < 5; i++)
                {
                    int nLen = 0;
                    if (!string.IsNullOrEmpty(_TEL_Number[i]))
                    {
                        var c = Encoding.BigEndianUnicode.GetBytes(_TEL_Number[i]);
                        nLen = c.Length;
                        // A number longer than 21 UTF-16 code units loses its tail.
                        if(nLen>42)
                        {
                           nLen=42;
                        }
                        for (int j = 0; j < nLen; j++)
                        {
                            buf += c[j].ToString("X2");
                        }
                    }
                    // Zero bytes pad each number to 42, so a null or empty number becomes 42 zero
                    // bytes.
                    for (int j = nLen; j < 42; j++)
                    {
                        buf += "00"; 
                    }
                }
                // A failed write returns its result at once, so later blocks are not sent.
                MODBUSRESULT PortSR = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, TEL_Number1_address, buf);
                if (PortSR != MODBUSRESULT.OK)
                    return PortSR;

                // Numbers 5–9 fill the block at TEL_Number6_address the same way.
                buf = "";
                for (int i = 5; i < 10; i++)
                {
                    int nLen = 0;
                    if (!string.IsNullOrEmpty(_TEL_Number[i]))
                    {
                        var c = Encoding.BigEndianUnicode.GetBytes(_TEL_Number[i]);
                        nLen = c.Length;
                        if (nLen > 42)
                        {
                            nLen = 42;
                        }
                        for (int j = 0; j < nLen; j++)
                        {
                            buf += c[j].ToString("X2");
                        }
                    }
                    for (int j = nLen; j < 42; j++)
                    {
                        buf += "00";
                    }
                }
                // A failure here leaves numbers 0–4 already written on the unit and skips the
                // settings block.
                PortSR = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, TEL_Number6_address, buf);
                if (PortSR != MODBUSRESULT.OK)
                    return PortSR;

                buf = "";
                
                // Ten settings become ten registers of four hex digits, 40 characters in all; the
                // result of this last write is returned.
                for (int i = 0; i < 10; i++)
                {
                    var t = Convert.ToUInt16(_TEL_Number_Settings[i]);
                    buf += t.ToString("X4");
                }
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, TEL_Number_Setting, buf);
 
            }
            /// <summary>
            /// 進行寫入動作-IMPORT
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT Import_Write()
            {
                // Stored hex strings for numbers 0–4 are joined and sent unchanged, with no length
                // check. After Export_Read they make 420 hex digits, the 105 registers of the
                // first block.
                string buf = "";
                for (int i = 0; i < 5; i++)
                {
                    buf += _TEL_Number_UIMT16[i];
                }
                // A failure returns at once, so the second number block and the settings are not
                // sent.
                MODBUSRESULT result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, TEL_Number1_address, buf);
                if (result != MODBUSRESULT.OK)
                    return result;

                // Numbers 5–9 go to the second block the same way.
                buf = "";
                for (int i = 5; i < 10; i++)
                {
                    buf += _TEL_Number_UIMT16[i];
                }
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, TEL_Number6_address, buf);
                if (result != MODBUSRESULT.OK)
                    return result;

                buf = "";

                // Settings are sent exactly as in Write, and the last write's result is returned.
                for (int i = 0; i < 10; i++)
                {
                    var t = Convert.ToUInt16(_TEL_Number_Settings[i]);
                    buf += t.ToString("X4");
                }
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, TEL_Number_Setting, buf);
            }
        }
        /// <summary>
        /// 收件人設定清單表
        /// </summary>
        public partial class RegCALLCTRL
        {
            /// <summary>
            /// 讀取CALL_CTRL收件人資訊
            /// </summary>
            const int TEL1_SMS_CALL_start_year_address = 0x80;
            private string[] _TEL_Number;
            /// <summary>
            /// Each array has one entry per recipient, ten in all. Recipient i's eight values sit
            /// at registers i*8 to i*8+7 from TEL1_SMS_CALL_start_year_address, in the order these
            /// fields are declared, from start year to the enable flag.
            /// </summary>
            private ushort[] _TEL_SMS_CALL_start_year;
            private ushort[] _TEL_SMS_CALL_start_MorD;
            private ushort[] _TEL_SMS_CALL_start_HorB;
            private ushort[] _TEL_SMS_CALL_end_year;
            private ushort[] _TEL_SMS_CALL_end_MorD;
            private ushort[] _TEL_SMS_CALL_end_HorB;
            private ushort[] _TEL_SMS_CALL_time_Permanent;
            private ushort[] _TEL1_SMS_CALL;
            Modbus objMB;
            byte Addr;
            /// <summary>
            /// 通知電話號碼
            /// </summary>
            public string[] TEL_Number
            {
                set
                {
                    _TEL_Number = value;
                }
                get
                {
                    return _TEL_Number;
                }
            }
            /// <summary>
            /// 起始年
            /// </summary>
            public ushort[] TEL_SMS_CALL_start_year
            {
                // Replacing an array changes what Read fills. The new array needs at least ten
                // entries, otherwise Read returns DataFormatError through its catch.
                set
                {
                    _TEL_SMS_CALL_start_year = value;
                }
                get
                {
                    return _TEL_SMS_CALL_start_year;
                }
            }
            /// <summary>
            /// 起始日
            /// </summary>
            public ushort[] TEL_SMS_CALL_start_MorD
            {
                set
                {
                    _TEL_SMS_CALL_start_MorD = value;
                }
                get
                {
                    return _TEL_SMS_CALL_start_MorD;
                }
            }
            /// <summary>
            /// 起始辰
            /// </summary>
            public ushort[] TEL_SMS_CALL_start_HorB
            {
                set
                {
                    _TEL_SMS_CALL_start_HorB = value;
                }
                get
                {
                    return _TEL_SMS_CALL_start_HorB;
                }
            }
            /// <summary>
            /// 結束年
            /// </summary>
            public ushort[] TEL_SMS_CALL_end_year
            {
                set
                {
                    _TEL_SMS_CALL_end_year = value;
                }
                get
                {
                    return _TEL_SMS_CALL_end_year;
                }
            }
            /// <summary>
            /// 結束日
            /// </summary>
            public ushort[] TEL_SMS_CALL_end_MorD
            {
                set
                {
                    this._TEL_SMS_CALL_end_MorD = value;
                }
                get
                {
                    return _TEL_SMS_CALL_end_MorD;
                }
            }
            /// <summary>
            /// 結束辰
            /// </summary>
            public ushort[] TEL_SMS_CALL_end_HorB
            {
                set
                {
                    _TEL_SMS_CALL_end_HorB = value;
                }
                get
                {
                    return _TEL_SMS_CALL_end_HorB;
                }
            }
            /// <summary>
            /// S:永久有效
            /// </summary>
            public ushort[] TEL_SMS_CALL_time_Permanent
            {
                set
                {
                    _TEL_SMS_CALL_time_Permanent = value;
                }
                get
                {
                    return _TEL_SMS_CALL_time_Permanent;
                }
            }
            /// <summary>
            /// SMS/CALL功能啟用
            /// </summary>
            public ushort[] TEL1_SMS_CALL
            {
                set
                {
                    _TEL1_SMS_CALL = value;
                }
                get
                {
                    return _TEL1_SMS_CALL;
                }
            }
            /// <summary>
            ///建構式
            /// </summary>
            /// <param name="_Addr"></param>
            /// <param name="mb"></param>
            public RegCALLCTRL(byte _Addr, Modbus mb)
            {
                // The arrays are sized for ten recipients, matching the ten eight-register records
                // that Read parses.
                objMB = mb;
                Addr = _Addr;

                _TEL_Number = new string[10];
                _TEL_SMS_CALL_start_year = new ushort[10];
                _TEL_SMS_CALL_start_MorD = new ushort[10];
                _TEL_SMS_CALL_start_HorB = new ushort[10];
                _TEL_SMS_CALL_end_year = new ushort[10];
                _TEL_SMS_CALL_end_MorD = new ushort[10];
                _TEL_SMS_CALL_end_HorB = new ushort[10];
                _TEL_SMS_CALL_time_Permanent = new ushort[10];
                _TEL1_SMS_CALL = new ushort[10];
            }
            /// <summary>
            /// 讀
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT Read()
            {
                //讀時間設定
                string buf = "";
                // 80 registers from 0x80 hold ten eight-register records. Recipient 3, for
                // example, occupies registers 24–31, addresses 0x98–0x9F.
                MODBUSRESULT PortSR = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, TEL1_SMS_CALL_start_year_address, 10 * 8, out buf);
                if (PortSR == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 10; i++)
                        {
                            // The offset within the record picks the field: 0–2 are start year,
                            // MorD and HorB; 3–5 are end year, MorD and HorB; 6 is the permanent
                            // flag; 7 is the enable flag.
                            _TEL_SMS_CALL_start_year[i] = Convert.ToUInt16(Modbus.GetRegValue(buf, i * 8, 1), 16);
                            _TEL_SMS_CALL_start_MorD[i] = Convert.ToUInt16(Modbus.GetRegValue(buf, i * 8 + 1, 1), 16);
                            _TEL_SMS_CALL_start_HorB[i] = Convert.ToUInt16(Modbus.GetRegValue(buf, i * 8 + 2, 1), 16);
                            _TEL_SMS_CALL_end_year[i] = Convert.ToUInt16(Modbus.GetRegValue(buf, i * 8 + 3, 1), 16);
                            _TEL_SMS_CALL_end_MorD[i] = Convert.ToUInt16(Modbus.GetRegValue(buf, i * 8 + 4, 1), 16);
                            _TEL_SMS_CALL_end_HorB[i] = Convert.ToUInt16(Modbus.GetRegValue(buf, i * 8 + 5, 1), 16);
                            _TEL_SMS_CALL_time_Permanent[i] = Convert.ToUInt16(Modbus.GetRegValue(buf, i * 8 + 6, 1), 16);
                            _TEL1_SMS_CALL[i] = Convert.ToUInt16(Modbus.GetRegValue(buf, i * 8 + 7, 1), 16);
                        }
                        return MODBUSRESULT.OK;
                    }
                    catch
                    {
                        // A parse failure leaves the recipients before the failing register
                        // already updated in the arrays, and DataFormatError is returned.
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                    return PortSR;
            }
        }

    }
}
