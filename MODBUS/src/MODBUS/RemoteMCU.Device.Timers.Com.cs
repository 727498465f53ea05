/*
 * Each nested class mirrors one block of registers on a remote MCU and is bound to a slave address
 * and a Modbus object that several of them can share. Read methods request registers with function
 * 3 (function 4 for the serial number), take each register's hex text from the reply and parse it
 * with Convert.ToUInt16 in base 16 into fields, arrays or one-char-per-register strings. Write
 * methods rebuild the same layout as four hex digits per register and send it with function 16, so
 * the Read and Write offsets have to change together. Every call returns a MODBUSRESULT: the first
 * failed transfer is passed through unchanged, and a parse exception becomes DataFormatError.
 */
using System;
using System.Text;

namespace MODBUS
{
    /// <summary>
    /// Holds no state of its own; it only groups the register-block classes, and each of those is
    /// created separately with its own address and Modbus object.
    /// </summary>
    public class RemoteMCU
    {
        /// <summary>
        /// Device settings block: twelve settings words, a 60-register description, a 21-register
        /// host number, a version string and a serial number, plus one-register command writes.
        /// Read or Export_Read load the fields, and Write or Import_Write send them back. The two
        /// pairs differ in how they hold the description, and in whether the version and serial are
        /// read.
        /// </summary>
        public class RegDEVICE_COF
        {
            #region 設備設定定義
            //寫入設定功能寄存器
            private const Int32 Equipment_DES_address = (Int32)16;
            //寫入設定
            private const Int32 AddWrite_Save = (Int32)78 + 1;
            //寫入清除事件歷史記錄
            private const Int32 AddEmpty_History = (Int32)0x2031;
            //寫入 初始化
            private const Int32 AddInitialization = (Int32)0x05D0 + 1;
            //寫入 布機和撤防
            private const Int32 AddArm_and_disarm = (Int32)0x2033;
            //宿主機號碼
            private const Int32 Host_Number = (Int32)80;
            //版本資訊
            private const Int32 Version_Address = (Int32)1495 + 1;
            #endregion
            #region 設置參數
            /// <summary>
            /// Signal value from register 720. Only ReadCsq sets it, and it stays 0 until a
            /// successful ReadCsq.
            /// </summary>
            private ushort _gsm_csq;
            /// <summary>
            /// Five characters from registers 1496 to 1500, one per register. Only Read sets it;
            /// Export_Read leaves it as it was.
            /// </summary>
            private string _version_model;
            /// <summary>
            /// Host number text, one char per register of the 21 registers from 80. Read and
            /// Export_Read fill it, and Write and Import_Write encode it back as big-endian UTF-16.
            /// </summary>
            private String _HostTEL_Number;
            //基本設置 //%MW40
            private ushort _Basic_Settings;
            //上報設置
            private ushort _Reporting_Sremoval_ettings;// %MW41 ushort DEVICE_COF.Reporting_Sremoval_ettings;
            private ushort _Reporting_DIN_ettings;// %MW42 ushort DEVICE_COF.Reporting_DIN_ettings;
            private ushort _Reporting_AIN_ettings;// %MW43 ushort DEVICE_COF.Reporting_AIN_ettings;
            private ushort _Reporting_DOUT_ettings;// %MW44 ushort DEVICE_COF.Reporting_DOUT_ettings;
            //劇本設置
            private ushort _ALM_SMS_removal_Settings;// %MW45 ushort ALM_SMS_removal_Settings;
            private ushort _ALM_SMS_DIN_Settings;// %MW46 ushort ALM_SMS_DIN_Settings;
            private ushort _ALM_SMS_AIN_Settings;// %MW47 ushort ALM_SMS_AIN_Settings;
            private ushort _ALM_SMS_DOUT_Settings;// %MW48 ushort ALM_SMS_DOUT_Settings;

            private ushort _Equipment_ID;//  %MW49 ushort  _Equipment_ID,設備ID
            private ushort _Cloth_removal; //  %MW50 ushort  Cloth_removal 設備布撤防設定(3aH=0 布防設定)
            private ushort _Cloth_DISARM_TIME;//   %MW51布撤防延時設定    DISARM_TIME

            /// <summary>
            /// Hex-text form of the description. Export_Read fills it with four hex digits per
            /// register, which is 240 digits for the 60 registers, and Import_Write sends it
            /// exactly as held.
            /// </summary>
            private string _Equipment_DES_UINT16;
            /// <summary>
            /// Character form of the description, one char per register, which is 60 chars after
            /// Read. Write encodes this field, not the hex form, so the two forms are kept apart.
            /// </summary>
            private string _Equipment_DES;
            #endregion
            #region 屬性
            /// <summary>
            /// The setter stores the string unchanged. Export_Read produces the layout that
            /// Import_Write sends back, four uppercase hex digits per register, so "00410042"
            /// stands for 'A' followed by 'B'.
            /// </summary>
            public string Equipment_DES_UINT16//   %MW14 ushort  Equipment_DES_UINT16  設備描述(16個UINT16)
            {
                get { return _Equipment_DES_UINT16; }
                set { _Equipment_DES_UINT16 = value; }
            }
            /// <summary>
            /// Write encodes this text as big-endian UTF-16 and keeps at most the first 120 bytes,
            /// which is 60 UTF-16 code units. Read replaces it with exactly 60 chars, including any
            /// trailing NULs.
            /// </summary>
            public string Equipment_DES//   %MW14 String  Equipment_DES  設備描述(32個字符)
            {
                get { return _Equipment_DES; }
                set { _Equipment_DES = value; }
            }
            #endregion

            /// <summary>
            /// Read fills it from the bytes before the first 0 or 0xFF byte, so it holds at most 16
            /// chars. Read resets it to empty when the serial read fails, and Export_Read does not
            /// touch it.
            /// </summary>
            public string SerialNumber;
            //Modbus類對象
            Modbus objMB;
            //遠程設備地址
            Byte Addr;
            /// <summary>
            /// 構造函數
            /// </summary>
            /// <param name="mb">Modbus類對象(指向同一串口)</param>
            /// <param name="_Addr">遠程設備地址</param>
            public RegDEVICE_COF(Byte _Addr, Modbus mb)
            {
                // The constructor does no I/O. Because every field starts at zero or empty, a
                // Write before any Read sends twelve zero words, 60 zero description registers and
                // 21 zero host-number registers.
                objMB = mb;
                Addr = _Addr;
                //基本設置
                _Basic_Settings = 0;
                //上報設置
                _Reporting_Sremoval_ettings = 0;// %MW41 ushort DEVICE_COF.Reporting_Sremoval_ettings;
                _Reporting_DIN_ettings = 0;// %MW42 ushort DEVICE_COF.Reporting_DIN_ettings;
                _Reporting_AIN_ettings = 0;// %MW43 ushort DEVICE_COF.Reporting_AIN_ettings;
                _Reporting_DOUT_ettings = 0;// %MW44 ushort DEVICE_COF.Reporting_DOUT_ettings;
                //劇本設置
                _ALM_SMS_removal_Settings = 0;// %MW45 ushort ALM_SMS_removal_Settings;
                _ALM_SMS_DIN_Settings = 0;// %MW46 ushort ALM_SMS_DIN_Settings;
                _ALM_SMS_AIN_Settings = 0;// %MW47 ushort ALM_SMS_AIN_Settings;
                _ALM_SMS_DOUT_Settings = 0;// %MW48 ushort ALM_SMS_DOUT_Settings;
                _Cloth_removal = 0;
                _Cloth_DISARM_TIME = 0;
                _Equipment_ID = 0;
                _Equipment_DES = "";
                _HostTEL_Number = "";
                SerialNumber = "";
            }
            /// <summary>
            /// Reads one register at 720. The value is stored in _gsm_csq, which nothing shown here
            /// exposes.
            /// </summary>
            public MODBUSRESULT ReadCsq()
            {
                String strData = "";
                // Addr.ToString("X2") gives the slave address as two uppercase hex digits; address
                // 10, for example, becomes "0A". Every request in this file passes the address
                // this way, and function 3 reads holding registers.
                MODBUSRESULT mrt = objMB.ReadMultiRegister(Addr.ToString("X2"), (Int32)3, (int)720, (Int32)1, out strData);
                if (mrt == MODBUSRESULT.OK)
                {
                    // _gsm_csq changes only when the read returned OK, so a failed read leaves the
                    // previous value in place.
                    _gsm_csq = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)0, (int)1), 16);//GPRS信号強度
                }
                return mrt;
            }
            /// <summary>
            /// 往MCU讀取數據
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT Read()
            {
                // Read makes four requests in sequence: the settings and description block, the
                // version, the serial number and the host number. Only the serial step can fail
                // without ending the method.
                String strData = "";
                // One read of 74 registers from register 2 covers 12 settings words at offsets
                // 0-11 and the 60-register description at offsets 14-73. Offsets 12 and 13 are
                // read but never used.
                MODBUSRESULT mrt = objMB.ReadMultiRegister(Addr.ToString("X2"), (Int32)3, (int)2, (Int32)(14 + 15 * 4), out strData);
                // Only an OK reply is parsed. Any other result goes straight back to the caller
                // through the else branch, and no field has changed at that point.
                if (mrt == MODBUSRESULT.OK)
                {
                    try
                    {
                        // Offset n in the reply is register 2 + n. So _Equipment_ID at offset 9 is
                        // register 11, and _Cloth_DISARM_TIME at offset 11 is register 13.
                        _Basic_Settings = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)0, (int)1), 16);//%MW40 基本設置  
                        //上報設置
                        _Reporting_Sremoval_ettings = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)1, (int)1), 16);//%MW41  
                        _Reporting_DIN_ettings = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)2, (int)1), 16);//%MW42  
                        _Reporting_AIN_ettings = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)3, (int)1), 16);//%MW43  
                        _Reporting_DOUT_ettings = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)4, (int)1), 16);//%MW44   
                        //劇本設置
                        _ALM_SMS_removal_Settings = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)5, (int)1), 16);//%MW45  
                        _ALM_SMS_DIN_Settings = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)6, (int)1), 16);//%MW46  
                        _ALM_SMS_AIN_Settings = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)7, (int)1), 16);//%MW47  
                        _ALM_SMS_DOUT_Settings = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)8, (int)1), 16);//%MW48

                        _Equipment_ID = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)9, (int)1), 16);//  %MW49 設備ID
                        _Cloth_removal = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)10, (int)1), 16);//   %MW50 設備布撤防設定(3aH=0 布防設定)
                        _Cloth_DISARM_TIME = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)11, (int)1), 16);//  %MW51 布撤防延時設定

                        String DeviceDES = "";
                        // Offsets 14 to 73 are registers 16 to 75, which is the same range that
                        // Write fills from register 16 with 60 registers.
                        for (int i = 0; i < 15 * 4; i++)
                        {
                            // Each register becomes a single char, so the description keeps its
                            // trailing NULs, and a value above 0xFFFF cannot occur. For example,
                            // 0x0041 gives 'A'.
                            DeviceDES += (char)Convert.ToUInt16(Modbus.GetRegValue(strData, (int)(i + 14), (int)1), 16);//開始=14 共15*4
                        }
                        // The description is replaced only after all 60 registers have parsed. A
                        // parse failure inside the loop leaves it unchanged, but the settings
                        // fields assigned above keep their new values.
                        _Equipment_DES = DeviceDES;
                    }
                    catch
                    {
                        //數據格式有誤
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else return mrt;
                strData = "";
                // The version read only happens after the settings read has succeeded. Any failure
                // returns at once, and the fields read up to that point keep their new values.
                mrt = objMB.ReadMultiRegister(Addr.ToString("X2"), (Int32)3, Version_Address, (Int32)5, out strData);
                if (mrt == MODBUSRESULT.OK)
                {
                    try
                    {
                        String Version = "";
                        // Five registers become five chars in register order; a register holding
                        // 0x0031, for example, adds '1'.
                        for (int i = 0; i < 5; i++)
                        {
                            Version += (char)Convert.ToUInt16(Modbus.GetRegValue(strData, i, 1), 16);
                        }
                        // The version is stored only when all five registers parse. On a failure
                        // the method returns DataFormatError, and the serial and host-number reads
                        // are skipped.
                        _version_model = Version;
                    }
                    catch
                    {
                        //數據格式有誤
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else return mrt;
                //讀取序列號(16字節占8個寄存器)
                mrt = objMB.ReadMultiRegister(Addr.ToString("X2"), (Int32)4, (Int32)5000, (Int32)8, out strData);
                // Function 4 reads input registers, unlike the holding-register reads around it.
                // When this read fails, only SerialNumber is cleared, and mrt is then overwritten
                // by the host-number read.
                if (mrt == MODBUSRESULT.OK)
                {
                    // The bytes are taken in reply order, byte 0 first, and at most 16 are
                    // examined.
                    String Serial = "";
                    for (int i = 0; i < 16; i++)
                    {
                        // GetByteValue indexes bytes rather than registers, so the 8 registers
                        // give 16 single-byte characters.
                        ushort d16 = Convert.ToUInt16(Modbus.GetByteValue(strData, i, 1), 16);
                        // A byte of 0 or 0xFF ends the serial number; for example, bytes 41 42 00
                        // give "AB".
                        if ((d16 == (ushort)0) || (d16 == (ushort)0xFF))
                            break;
                        // (char)d16 maps a byte to the char with the same code, so 0x41 becomes
                        // 'A'.
                        Serial += (char)d16;
                    }
                    // The serial is replaced as a whole, so a terminator in the first byte leaves
                    // SerialNumber empty.
                    SerialNumber = Serial;
                }
                else
                {
                    SerialNumber = "";
                }
                strData = "";
                // Twenty-one registers from register 80 become 21 chars, keeping any NUL padding
                // that Write added.
                mrt = objMB.ReadMultiRegister(Addr.ToString("X2"), (Int32)3, Host_Number, (Int32)21, out strData);
                if (mrt == MODBUSRESULT.OK)
                {
                    try
                    {
                        // If any of the 21 registers fails to parse, _HostTEL_Number keeps its old
                        // value and DataFormatError is returned, even though the earlier steps
                        // have already changed other fields.
                        String str21 = "";
                        for (int i = 0; i < 21; i++)
                        {
                            str21 += (char)Convert.ToUInt16(Modbus.GetRegValue(strData, i, 1), 16);
                        }
                        _HostTEL_Number = str21;
                        // OK is only returned after every read has completed, but the result of
                        // the serial read is not part of it.
                        return MODBUSRESULT.OK;
                    }
                    catch
                    {
                        //數據格式有誤
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else return mrt;
            }
            /// <summary>
            /// 往MCU讀取數據
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT Export_Read()
            {
                // Reads the same first block as Read, then the host number. The version and serial
                // reads are not done here, so _version_model and SerialNumber keep whatever they
                // held before.
                String strData = "";
                // This is the same 74-register block as Read, but the description is kept as raw
                // hex text so that Import_Write can send it back unchanged.
                MODBUSRESULT mrt = objMB.ReadMultiRegister(Addr.ToString("X2"), (Int32)3, (int)2, (Int32)(14 + 15 * 4), out strData);
                // As in Read, a failed transfer is returned before any field is touched.
                if (mrt == MODBUSRESULT.OK)
                {
                    try
                    {
                        // These twelve words use the same offsets as Read, so Import_Write can
                        // resend them in the same order to registers 2 to 13.
                        _Basic_Settings = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)0, (int)1), 16);//%MW40 基本設置  
                        //上報設置
                        _Reporting_Sremoval_ettings = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)1, (int)1), 16);//%MW41  
                        _Reporting_DIN_ettings = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)2, (int)1), 16);//%MW42  
                        _Reporting_AIN_ettings = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)3, (int)1), 16);//%MW43  
                        _Reporting_DOUT_ettings = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)4, (int)1), 16);//%MW44   
                        //劇本設置
                        _ALM_SMS_removal_Settings = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)5, (int)1), 16);//%MW45  
                        _ALM_SMS_DIN_Settings = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)6, (int)1), 16);//%MW46  
                        _ALM_SMS_AIN_Settings = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)7, (int)1), 16);//%MW47  
                        _ALM_SMS_DOUT_Settings = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)8, (int)1), 16);//%MW48
                        _Equipment_ID = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)9, (int)1), 16);//  %MW49 設備ID
                        _Cloth_removal = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)10, (int)1), 16);//   %MW50 設備布撤防設定(3aH=0 布防設定)
                        _Cloth_DISARM_TIME = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)11, (int)1), 16);//  %MW51 布撤防延時設定
                        String DeviceDES = "";
                        for (int i = 0; i < 15 * 4; i++)
                        {
                            // Each register is appended as 4 hex digits, giving 240 characters for
                            // 60 registers. For example, 'A' becomes "0041".
                            DeviceDES += Convert.ToUInt16(Modbus.GetRegValue(strData, (int)(i + 14), (int)1), 16).ToString("X4");//開始=14 共15*4
                        }
                        // Only the hex form is updated here. _Equipment_DES keeps what it held
                        // before, so a Write after Export_Read sends that older text rather than
                        // what was just read.
                        _Equipment_DES_UINT16 = DeviceDES;
                    }
                    catch
                    {
                        //數據格式有誤
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else return mrt;
                strData = "";
                // The host number is decoded to characters exactly as in Read, so Import_Write
                // re-encodes it as bytes rather than taking it as hex.
                mrt = objMB.ReadMultiRegister(Addr.ToString("X2"), (Int32)3, Host_Number, (Int32)21, out strData);
                if (mrt == MODBUSRESULT.OK)
                {
                    try
                    {
                        String str21 = "";
                        for (int i = 0; i < 21; i++)
                        {
                            str21 += (char)Convert.ToUInt16(Modbus.GetRegValue(strData, i, 1), 16);
                        }
                        _HostTEL_Number = str21;
                        return MODBUSRESULT.OK;
                    }
                    catch
                    {
                        //數據格式有誤
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else return mrt;
            }
            /// <summary>
            /// 往MCU傳送數據
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT Write()
            {
                // Write makes three function-16 writes in order: settings, then description, then
                // host number. A failure stops before the later blocks, so the device can end up
                // with new settings and the old description.
                String strData = "";
                //基本設置
                ushort data16 = (ushort)(_Basic_Settings);
                // Each word becomes four uppercase hex digits; 300, for example, gives "012C". The
                // twelve words give 48 digits for registers 2 to 13.
                strData += data16.ToString("X4");  //%MW40 基本設置          
                //上報設置
                data16 = (ushort)(_Reporting_Sremoval_ettings);
                strData += data16.ToString("X4");//%MW41 
                data16 = (ushort)(_Reporting_DIN_ettings);
                strData += data16.ToString("X4");//%MW42 
                data16 = (ushort)(_Reporting_AIN_ettings);
                strData += data16.ToString("X4");//%MW43 
                data16 = (ushort)(_Reporting_DOUT_ettings);
                strData += data16.ToString("X4");//%MW44  
                //劇本設置
                data16 = (ushort)(_ALM_SMS_removal_Settings);
                strData += data16.ToString("X4");//%MW45 
                data16 = (ushort)(_ALM_SMS_DIN_Settings);
                strData += data16.ToString("X4");//%MW46 
                data16 = (ushort)(_ALM_SMS_AIN_Settings);
                strData += data16.ToString("X4");//%MW47 
                data16 = (ushort)(_ALM_SMS_DOUT_Settings);
                strData += data16.ToString("X4");//%MW48 

                data16 = (ushort)(_Equipment_ID);
                strData += data16.ToString("X4");//  %MW49 設備ID
                data16 = (ushort)(_Cloth_removal);
                strData += data16.ToString("X4");//   %MW50 設備布撤防設定(3aH=0 布防設定)
                data16 = (ushort)(_Cloth_DISARM_TIME);
                strData += data16.ToString("X4");//   %MW51布撤防延時設定    _DISARM_TIME
                // Each write is checked, and the first failure is returned at once.
                MODBUSRESULT mrt = objMB.WriteMultiRegister(Addr.ToString("X2"), (Int32)16, (int)2, strData);
                // When the settings write fails, nothing else is sent and that result is returned.
                if (mrt != MODBUSRESULT.OK) return mrt;
                strData = "";
                Int32 nlen = 0;
                // A null or empty description leaves nlen at 0, so the padding loop below writes
                // all 120 bytes as zeros.
                if (!string.IsNullOrEmpty(_Equipment_DES))
                {
                    // Big-endian UTF-16 puts the high byte first, so each char fills one register
                    // in the way Read decodes it. For example, "AB" gives the bytes 00 41 00 42.
                    var bytes = Encoding.BigEndianUnicode.GetBytes(_Equipment_DES);
                    nlen = bytes.Length;
                    // The cap is 120 bytes, which is 60 registers. A 70-char text keeps its first
                    // 60 chars and drops the rest.
                    if (nlen > (15 * 4 * 2))
                        nlen = (15 * 4 * 2);
                    for (Int32 i = 0; i < nlen; i++)
                    {
                        // Each byte becomes two hex digits, so a full description is 240 digits.
                        strData += bytes[i].ToString("X2");
                    }
                }
                // Zero bytes pad the description to exactly 120 bytes, so an empty or short text
                // still clears the whole register block on the device.
                for (Int32 i = nlen; i < (15 * 4 * 2); i++)
                {
                    strData += "00";
                }
                // The description goes to register 16, which is the value of
                // Equipment_DES_address, while Read takes it from offset 14 of a block starting at
                // register 2, so both refer to the same registers.
                mrt = objMB.WriteMultiRegister(Addr.ToString("X2"), (Int32)16, (Int32)16, strData);
                // When the description write fails, the host number is not sent.
                if (mrt != MODBUSRESULT.OK) return mrt;
                strData = "";
                nlen = 0;
                // Uses the same encoding as the description, with a cap of 42 bytes, or 21
                // registers. A 25-char number, for example, keeps only its first 21 chars.
                if (!string.IsNullOrEmpty(_HostTEL_Number))
                {
                    var bytes = Encoding.BigEndianUnicode.GetBytes(_HostTEL_Number);
                    nlen = bytes.Length;
                    if (nlen > (21 * 2))
                        nlen = (21 * 2);
                    for (Int32 i = 0; i < nlen; i++)
                    {
                        strData += bytes[i].ToString("X2");
                    }
                }
                // Zero padding to 42 bytes keeps the written block length fixed whatever the text
                // length, and leaves trailing NUL characters that Read gives back as part of the
                // string.
                for (Int32 i = nlen; i < (21 * 2); i++)
                {
                    strData += "00";
                }
                // Register 80 here is the same value as Host_Number, which Read uses; if one
                // changes, the other has to change with it.
                return objMB.WriteMultiRegister(Addr.ToString("X2"), (Int32)16, (Int32)80, strData);
            }
            /// <summary>
            /// 往MCU傳送數據
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT Import_Write()
            {
                // Sends the same twelve settings words and host number as Write. Only the
                // description step differs: it sends the hex text held in _Equipment_DES_UINT16
                // instead of encoding _Equipment_DES.
                String strData = "";
                //基本設置
                ushort data16 = (ushort)(_Basic_Settings);
                strData += data16.ToString("X4");  //%MW40 基本設置          
                //上報設置
                data16 = (ushort)(_Reporting_Sremoval_ettings);
                strData += data16.ToString("X4");//%MW41 
                data16 = (ushort)(_Reporting_DIN_ettings);
                strData += data16.ToString("X4");//%MW42 
                data16 = (ushort)(_Reporting_AIN_ettings);
                strData += data16.ToString("X4");//%MW43 
                data16 = (ushort)(_Reporting_DOUT_ettings);
                strData += data16.ToString("X4");//%MW44  
                //劇本設置
                data16 = (ushort)(_ALM_SMS_removal_Settings);
                strData += data16.ToString("X4");//%MW45 
                data16 = (ushort)(_ALM_SMS_DIN_Settings);
                strData += data16.ToString("X4");//%MW46 
                data16 = (ushort)(_ALM_SMS_AIN_Settings);
                strData += data16.ToString("X4");//%MW47 
                data16 = (ushort)(_ALM_SMS_DOUT_Settings);
                strData += data16.ToString("X4");//%MW48 

                data16 = (ushort)(_Equipment_ID);
                strData += data16.ToString("X4");//  %MW49 設備ID
                data16 = (ushort)(_Cloth_removal);
                strData += data16.ToString("X4");//   %MW50 設備布撤防設定(3aH=0 布防設定)
                data16 = (ushort)(_Cloth_DISARM_TIME);
                strData += data16.ToString("X4");//   %MW51布撤防延時設定    _DISARM_TIME
                MODBUSRESULT mrt = objMB.WriteMultiRegister(Addr.ToString("X2"), (Int32)16, (int)2, strData);
                // The settings go first, and when they fail, neither the description nor the host
                // number is sent.
                if (mrt != MODBUSRESULT.OK) return mrt;
                // If _Equipment_DES_UINT16 has never been set it is null, because the constructor
                // does not initialise it.
                mrt = objMB.WriteMultiRegister(Addr.ToString("X2"), (Int32)16, (Int32)16, _Equipment_DES_UINT16);
                // The description goes to register 16, just as in Write. Its register count
                // follows from the length of the hex text, which is 240 digits, or 60 registers,
                // after Export_Read.
                if (mrt != MODBUSRESULT.OK) return mrt;
                strData = "";
                Int32 nlen = 0;
                // This step is identical to the host-number step in Write: at most 42 bytes,
                // zero-padded to exactly 42.
                if (!string.IsNullOrEmpty(_HostTEL_Number))
                {
                    var bytes = Encoding.BigEndianUnicode.GetBytes(_HostTEL_Number);
                    nlen = bytes.Length;
                    if (nlen > (21 * 2))
                        nlen = (21 * 2);
                    for (Int32 i = 0; i < nlen; i++)
                    {
                        strData += bytes[i].ToString("X2");
                    }
                }
                for (Int32 i = nlen; i < (21 * 2); i++)
                {
                    strData += "00";
                }
                return objMB.WriteMultiRegister(Addr.ToString("X2"), (Int32)16, (Int32)80, strData);
            }
            /// <summary>
            /// 寫入保存
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT Write_Save()
            {
                String strData = "";
                // One register holding 1, sent as the four digits "0001".
                strData += ((UInt16)(1)).ToString("X4"); ;
                // AddWrite_Save is 78 + 1, so this call writes register 79.
                return objMB.WriteMultiRegister(Addr.ToString("X2"), (Int32)16, AddWrite_Save, strData);
            }
            /// <summary>
            /// 清除歷史記錄
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT WriteEmpty_History()
            {
                String strData = "";
                strData += ((UInt16)(1)).ToString("X4"); ;
                // AddEmpty_History is 0x2031, which is register 8241, and the value written is 1.
                return objMB.WriteMultiRegister(Addr.ToString("X2"), (Int32)16, AddEmpty_History, strData);
            }
            /// <summary>
            /// 初始化
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT WriteInitialization()
            {
                String strData = "";
                strData += ((UInt16)(1)).ToString("X4"); ;
                // AddInitialization is 0x05D0 + 1 = 0x05D1, which is register 1489.
                return objMB.WriteMultiRegister(Addr.ToString("X2"), (Int32)16, AddInitialization, strData);
            }
            /// <summary>
            /// 寫入布機
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT WriteArm()
            {
                String strData = "";
                strData += ((UInt16)(1)).ToString("X4"); ;
                // Writes 1 to register 0x2033, which is 8243, the same register that Writedisarm
                // writes 0 to.
                return objMB.WriteMultiRegister(Addr.ToString("X2"), (Int32)16, AddArm_and_disarm, strData);
            }
            /// <summary>
            /// 寫入撒防
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT Writedisarm()
            {
                String strData = "";
                // Arm and disarm share one register and differ only in the value written: 1 arms
                // and 0 disarms.
                strData += ((UInt16)(0)).ToString("X4"); ;
                return objMB.WriteMultiRegister(Addr.ToString("X2"), (Int32)16, AddArm_and_disarm, strData);
            }
        }
        /// <summary>
        /// First schedule: 10 slots of 4 registers each starting at register 624, 40 registers in
        /// all. The fourth register of each slot is not kept.
        /// </summary>
        public class RegCLK_TIMER
        {
            #region 設備設定定義
            //寫入設定功能寄存器:Clock_Timer_TEL1_WEEK，10段時間,每個時間4個UINT16
            private const Int32 Clock_Timer_TEL1_WEEK_address = (Int32)624;
            #endregion
            #region 時間表參數
            //本MCU提供10時間段
            private ushort[] _Clock_Timer_TEL_WEEK;//[10];
            /// <summary>
            /// Second register of each slot; index i is slot i.
            /// </summary>
            private ushort[] _Clock_Timer_TEL_HOUR_Minute;//[10];
            /// <summary>
            /// Third register of each slot; index i is slot i.
            /// </summary>
            private ushort[] _Clock_Timer_TEL_doing;//[10];
            #endregion
            #region 屬性
            /// <summary>
            /// The getter hands out the live array, so elements changed through it reach the next
            /// Write without any call to the setter. The setter replaces the reference with the
            /// caller's array.
            /// </summary>
            public ushort[] Clock_Timer_TEL_WEEK
            {
                get { return _Clock_Timer_TEL_WEEK; }
                set { _Clock_Timer_TEL_WEEK = value; }
            }
            public ushort[] Clock_Timer_TEL_HOUR_Minute
            {
                get { return _Clock_Timer_TEL_HOUR_Minute; }
                set { _Clock_Timer_TEL_HOUR_Minute = value; }
            }
            public ushort[] Clock_Timer_TEL_doing
            {
                get { return _Clock_Timer_TEL_doing; }
                set { _Clock_Timer_TEL_doing = value; }
            }
            #endregion
            //Modbus類對象
            Modbus objMB;
            //遠程設備地址
            Byte Addr;
            /// <summary>
            /// 構造函數
            /// </summary>
            /// <param name="mb">Modbus類對象(指向同一串口)</param>
            /// <param name="_Addr">遠程設備地址</param>
            public RegCLK_TIMER(Byte _Addr, Modbus mb)
            {
                // The three arrays belong to this object from the start, so Read can fill them in
                // place without allocating.
                objMB = mb;
                Addr = _Addr;
                // The arrays are fixed at 10 entries to match the loops. A shorter array assigned
                // through a property makes Write throw.
                _Clock_Timer_TEL_WEEK = new ushort[10];
                _Clock_Timer_TEL_HOUR_Minute = new ushort[10];
                _Clock_Timer_TEL_doing = new ushort[10];
            }
            /// <summary>
            /// 往MCU讀取數據
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT Read()
            {
                // One request covers all 40 registers, 624 to 663, and a failed transfer leaves
                // all three arrays as they were.
                String strData = "";
                // The register at offset i*4+3 of each slot is skipped on read.
                MODBUSRESULT mrt = objMB.ReadMultiRegister(Addr.ToString("X2"), (Int32)3, Clock_Timer_TEL1_WEEK_address, (Int32)40, out strData);
                // A parse error partway through returns DataFormatError with the earlier slots
                // already overwritten and the later ones unchanged.
                if (mrt == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 10; i++)
                        {
                            // Slot i begins at offset i*4. For example, slot 3's week value is at
                            // offset 12, which is register 636.
                            _Clock_Timer_TEL_WEEK[i] = Convert.ToUInt16(Modbus.GetRegValue(strData, i * 4 + 0, (int)1), 16);
                            _Clock_Timer_TEL_HOUR_Minute[i] = Convert.ToUInt16(Modbus.GetRegValue(strData, i * 4 + 1, (int)1), 16);
                            _Clock_Timer_TEL_doing[i] = Convert.ToUInt16(Modbus.GetRegValue(strData, i * 4 + 2, (int)1), 16);
                        }
                        return MODBUSRESULT.OK;
                    }
                    catch
                    {
                        //數據格式有誤
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else return mrt;
            }
            /// <summary>
            /// 往MCU傳送數據
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT Write()
            {
                // Builds forty registers, 160 hex digits, in the same slot order that Read uses.
                String strData = "";
                ushort data16;
                for (int i = 0; i < 10; i++)
                {
                    data16 = (ushort)(_Clock_Timer_TEL_WEEK[i]);
                    strData += data16.ToString("X4");
                    data16 = (ushort)(_Clock_Timer_TEL_HOUR_Minute[i]);
                    strData += data16.ToString("X4");
                    data16 = (ushort)(_Clock_Timer_TEL_doing[i]);
                    strData += data16.ToString("X4");
                    // The unused fourth register of every slot is written as zero to keep the
                    // 4-register stride; for example, slot 2 starts at 624 + 8.
                    strData += ((ushort)0x0000).ToString("X4");
                }
                // A single function-16 write covers all ten slots from register 624.
                return objMB.WriteMultiRegister(Addr.ToString("X2"), (Int32)16, (Int32)Clock_Timer_TEL1_WEEK_address, strData);
            }
        }
        /// <summary>
        /// Second schedule: 10 slots of 4 registers starting at 664. Every register is used here,
        /// but the order is week, hour/minute, second, doing.
        /// </summary>
        public class RegSEC_TIMER
        {
            #region 設備設定定義
            //寫入設定功能寄存器:Second_Timer_TEL1_WEEK，10段時間,每個時間4個UINT16
            private const Int32 Second_Timer_TEL1_WEEK_address = (Int32)664;
            //寫入設定功能寄存器:Second_Timer_TEL1_WEEK banding 寄存器  寫入0x01
            private const Int32 Second_Timer_TEL1_WEEK_flay = (Int32)663;
            #endregion
            #region 時間表參數
            private ushort[] _Second_Timer_TEL_WEEK;//[10];
            private ushort[] _Second_Timer_TEL_HOUR_Minute;//[10];
            private ushort[] _Second_Timer_TEL_doing;//[10];
            /// <summary>
            /// Third register of each slot, between HOUR_Minute and doing in the device order.
            /// </summary>
            private ushort[] _Second_Timer_TEL_Second;//[10];
            #endregion
            #region 屬性
            /// <summary>
            /// As in RegCLK_TIMER, the getters return the live arrays and the setters replace them.
            /// Each array needs at least 10 entries for Write to build all ten slots.
            /// </summary>
            public ushort[] Second_Timer_TEL_WEEK
            {
                get { return _Second_Timer_TEL_WEEK; }
                set { _Second_Timer_TEL_WEEK = value; }
            }
            public ushort[] Second_Timer_TEL_HOUR_Minute
            {
                get { return _Second_Timer_TEL_HOUR_Minute; }
                set { _Second_Timer_TEL_HOUR_Minute = value; }
            }
            public ushort[] Second_Timer_TEL_doing
            {
                get { return _Second_Timer_TEL_doing; }
                set { _Second_Timer_TEL_doing = value; }
            }
            public ushort[] Second_Timer_TEL_Second
            {
                get { return _Second_Timer_TEL_Second; }
                set { _Second_Timer_TEL_Second = value; }
            }
            #endregion
            //Modbus類對象
            Modbus objMB;
            //遠程設備地址
            Byte Addr;
            /// <summary>
            /// 構造函數
            /// </summary>
            /// <param name="mb">Modbus類對象(指向同一串口)</param>
            /// <param name="_Addr">遠程設備地址</param>
            public RegSEC_TIMER(Byte _Addr, Modbus mb)
            {
                // All four arrays have 10 entries, one per slot, which matches the loop bounds in
                // Read and Write.
                objMB = mb;
                Addr = _Addr;
                _Second_Timer_TEL_WEEK = new ushort[10];
                _Second_Timer_TEL_HOUR_Minute = new ushort[10];
                _Second_Timer_TEL_doing = new ushort[10];
                _Second_Timer_TEL_Second = new ushort[10];
            }
            /// <summary>
            /// 往MCU讀取數據
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT Read()
            {
                String strData = "";
                // Reads 40 registers from 664, that is, registers 664 to 703.
                MODBUSRESULT mrt = objMB.ReadMultiRegister(Addr.ToString("X2"), (Int32)3, Second_Timer_TEL1_WEEK_address, (Int32)40, out strData);
                if (mrt == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 10; i++)
                        {
                            // Slot i starts at offset i*4; slot 9, for example, covers registers
                            // 700 to 703.
                            _Second_Timer_TEL_WEEK[i] = Convert.ToUInt16(Modbus.GetRegValue(strData, i * 4 + 0, (int)1), 16);
                            _Second_Timer_TEL_HOUR_Minute[i] = Convert.ToUInt16(Modbus.GetRegValue(strData, i * 4 + 1, (int)1), 16);
                            // The register order on the device puts the seconds value before
                            // doing. The array names follow the same order as Write, so the two
                            // stay consistent.
                            _Second_Timer_TEL_Second[i] = Convert.ToUInt16(Modbus.GetRegValue(strData, i * 4 + 2, (int)1), 16);
                            _Second_Timer_TEL_doing[i] = Convert.ToUInt16(Modbus.GetRegValue(strData, i * 4 + 3, (int)1), 16);
                        }
                        return MODBUSRESULT.OK;
                    }
                    catch
                    {
                        //數據格式有誤
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else return mrt;
            }
            /// <summary>
            /// 往MCU傳送數據
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT Write()
            {
                // Builds 160 hex digits, four per register, slot by slot in the same order that
                // Read decodes them.
                String strData = "";
                ushort data16;
                for (int i = 0; i < 10; i++)
                {
                    data16 = (ushort)(_Second_Timer_TEL_WEEK[i]);
                    strData += data16.ToString("X4");
                    data16 = (ushort)(_Second_Timer_TEL_HOUR_Minute[i]);
                    strData += data16.ToString("X4");
                    data16 = (ushort)(_Second_Timer_TEL_Second[i]);
                    strData += data16.ToString("X4");
                    data16 = (ushort)(_Second_Timer_TEL_doing[i]);
                    strData += data16.ToString("X4");
                }
                MODBUSRESULT mrt = objMB.WriteMultiRegister(Addr.ToString("X2"), (Int32)16, (Int32)Second_Timer_TEL1_WEEK_address, strData);
                // When the block write fails, the flag at 663 is not written, and the block
                // write's result is returned.
                if (mrt != MODBUSRESULT.OK) return mrt;
                strData = "";
                // After the schedule block, 1 is written to register 663 to flag the new data.
                // The flag write happens only if the block write succeeded.
                strData = ((UInt16)(1)).ToString("X4");
                // Register 663 lies directly before the block at 664, and here it is written on
                // its own with a single register.
                return objMB.WriteMultiRegister(Addr.ToString("X2"), (Int32)16, (Int32)Second_Timer_TEL1_WEEK_flay, strData);
            }
        }
        /// <summary>
        /// Serial port block: 16 registers from 912. RS-232 uses offsets 0-5, offsets 6-7 are
        /// reserved, RS-485 uses 8-13, and offset 14 holds the shared time value.
        /// </summary>
        public class RegCOM_COF
        {
            #region 設備設定定義
            //寫入設定功能寄存器:串口配置 16 個 UINT16
            private const Int32 RS232_Baud_RateH_address = (Int32)912;
            //指示燈參數:(中斷內通知端口) 1 個 UINT16
            private const Int32 Interval_Time = 0x1920;
            #endregion
            #region 串口配置
            private ushort _RS232_Baud_RateH;//500000 bps
            /// <summary>
            /// Offset 14 of the block, which is register 926; it sits after both port groups, not
            /// next to the other RS232 fields.
            /// </summary>
            private ushort _RS232_RS485_Time;//500ms 調試串口數據輸出時間
            private ushort _RS232_Baud_RateL;//115200：固定 
            private ushort _RS232_Data_bits;//8
            private ushort _RS232_Stop_bits;//0：表示 1個停止位 2：表示 2個停止位
            private ushort _RS232_Check_bits;//0：表示無檢驗 1：表示奇檢驗 2：表示偶校驗
            private ushort _RS232_setting;//默認0=調試輸出 
            //0=調試輸出; 1=PLC輸出; 2=aSM2 備機; 3=232 讀卡器
            //4=232 無線串包; 5=232 自定義上報; 6=232 下位機; 7=232 02服務器
            //8=232 03服務器; 9=232 38服務器; 10=232 Serial_TCP; 11=232 Serial_UDP;
            //12=220指紋; 13=Modbus 服務器 

            private ushort _RS485_Baud_RateH;
            /// <summary>
            /// The RS485 words occupy offsets 8 to 13, registers 920 to 925, in the same order as
            /// the RS232 words at offsets 0 to 5.
            /// </summary>
            private ushort _RS485_Baud_RateL;
            private ushort _RS485_Data_bits;
            private ushort _RS485_Stop_bits;
            private ushort _RS485_Check_bits;
            private ushort _RS485_setting;
            //0 未配置; 1 Modbus; 2 保留; 3 217 多功能   4 526 CPS 多 485 協議;
            //5 526 無線多 485 協議; 6 CPS_2TO5 多 485 協議; 7 526 無線 2TO5 多 485 協議
            //8 AirTouch; 9 無線數據採集宿主; 10/11 4G外接MODEM模塊
            #endregion
            #region 屬性
            public ushort RS232_Baud_RateH
            {
                get { return _RS232_Baud_RateH; }
                set { _RS232_Baud_RateH = value; }
            }
            public ushort RS232_RS485_Time
            {
                get { return _RS232_RS485_Time; }
                set { _RS232_RS485_Time = value; }
            }
            public ushort RS232_Baud_RateL
            {
                get { return _RS232_Baud_RateL; }
                set { _RS232_Baud_RateL = value; }
            }
            public ushort RS232_Data_bits
            {
                get { return _RS232_Data_bits; }
                set { _RS232_Data_bits = value; }
            }
            public ushort RS232_Stop_bits
            {
                get { return _RS232_Stop_bits; }
                set { _RS232_Stop_bits = value; }
            }
            public ushort RS232_Check_bits
            {
                get { return _RS232_Check_bits; }
                set { _RS232_Check_bits = value; }
            }
            public ushort RS232_setting
            {
                get { return _RS232_setting; }
                set { _RS232_setting = value; }
            }
            public ushort RS485_Baud_RateH
            {
                get { return _RS485_Baud_RateH; }
                set { _RS485_Baud_RateH = value; }
            }
            public ushort RS485_Baud_RateL
            {
                get { return _RS485_Baud_RateL; }
                set { _RS485_Baud_RateL = value; }
            }
            public ushort RS485_Data_bits
            {
                get { return _RS485_Data_bits; }
                set { _RS485_Data_bits = value; }
            }
            public ushort RS485_Stop_bits
            {
                get { return _RS485_Stop_bits; }
                set { _RS485_Stop_bits = value; }
            }
            public ushort RS485_Check_bits
            {
                get { return _RS485_Check_bits; }
                set { _RS485_Check_bits = value; }
            }
            public ushort RS485_setting
            {
                get { return _RS485_setting; }
                set { _RS485_setting = value; }
            }
            #endregion
            //Modbus類對象
            Modbus objMB;
            //遠程設備地址
            Byte Addr;
            /// <summary>
            /// 構造函數
            /// </summary>
            /// <param name="mb">Modbus類對象(指向同一串口)</param>
            /// <param name="_Addr">遠程設備地址</param>
            public RegCOM_COF(Byte _Addr, Modbus mb)
            {
                // _RS232_RS485_Time is not assigned here, so it keeps the default value of 0 until
                // Read runs.
                objMB = mb;
                Addr = _Addr;

                _RS232_Baud_RateH = (ushort)0;//500000 bps
                _RS232_Baud_RateL = (ushort)0;//115200：固定 
                _RS232_Data_bits = (ushort)0;//8
                _RS232_Stop_bits = (ushort)0;//0：表示 1個停止位 2：表示 2個停止位
                _RS232_Check_bits = (ushort)0;//0：表示無檢驗 1：表示奇檢驗 2：表示偶校驗
                _RS232_setting = (ushort)0;//默認0=調試輸出 

                _RS485_Baud_RateH = (ushort)0;
                _RS485_Baud_RateL = (ushort)0;
                _RS485_Data_bits = (ushort)0;
                _RS485_Stop_bits = (ushort)0;
                _RS485_Check_bits = (ushort)0;
                _RS485_setting = (ushort)0;

                _RS232_Baud_RateH = (ushort)0;
            }
            /// <summary>
            /// 往MCU讀取數據
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT Read()
            {
                // The first request reads registers 912 to 927, and a failed transfer returns
                // before any field changes.
                String strData = "";
                // This reads the whole 16-register block; offset 15 is received but not used.
                MODBUSRESULT mrt = objMB.ReadMultiRegister(Addr.ToString("X2"), (Int32)3, RS232_Baud_RateH_address, (Int32)16, out strData);
                if (mrt == MODBUSRESULT.OK)
                {
                    try
                    {
                        // Offsets 0 to 5 are the RS232 words, registers 912 to 917. Offsets 6 and
                        // 7 are skipped.
                        _RS232_Baud_RateH = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)0, (int)1), 16);
                        _RS232_Baud_RateL = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)1, (int)1), 16);
                        _RS232_Data_bits = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)2, (int)1), 16);
                        _RS232_Stop_bits = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)3, (int)1), 16);
                        _RS232_Check_bits = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)4, (int)1), 16);
                        _RS232_setting = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)5, (int)1), 16);

                        // Offsets 8 to 13, registers 920 to 925, fill the RS485 fields in the same
                        // order as the RS232 group.
                        _RS485_Baud_RateH = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)8, (int)1), 16);
                        _RS485_Baud_RateL = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)9, (int)1), 16);
                        _RS485_Data_bits = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)10, (int)1), 16);
                        _RS485_Stop_bits = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)11, (int)1), 16);
                        _RS485_Check_bits = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)12, (int)1), 16);
                        _RS485_setting = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)13, (int)1), 16);

                        // Offset 14 is register 926, and Write sends it last.
                        _RS232_RS485_Time = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)14, (int)1), 16);

                    }
                    catch
                    {
                        //數據格式有誤
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else return mrt;
                strData = "";
                // The same block is read a second time and only RS232_Baud_RateH is taken from it.
                // OK is returned only if both reads succeed.
                mrt = objMB.ReadMultiRegister(Addr.ToString("X2"), (Int32)3, RS232_Baud_RateH_address, (Int32)16, out strData);
                if (mrt == MODBUSRESULT.OK)
                {
                    try
                    {
                        // Only this field is refreshed from the second reply; the other fields
                        // keep the values taken from the first read.
                        _RS232_Baud_RateH = Convert.ToUInt16(Modbus.GetRegValue(strData, (int)0, (int)1), 16);
                        return MODBUSRESULT.OK;
                    }
                    catch
                    {
                        //數據格式有誤
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else return mrt;
            }
            /// <summary>
            /// 往MCU傳送數據
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT Write()
            {
                // Fifteen words in register order: six RS232 words, two zeros, six RS485 words,
                // then the time value.
                String strData = "";
                ushort data16;
                data16 = (ushort)(_RS232_Baud_RateH);
                // Each word becomes four hex digits; 9600, for example, gives "2580".
                strData += data16.ToString("X4");
                data16 = (ushort)(_RS232_Baud_RateL);
                strData += data16.ToString("X4");
                data16 = (ushort)(_RS232_Data_bits);
                strData += data16.ToString("X4");
                data16 = (ushort)(_RS232_Stop_bits);
                strData += data16.ToString("X4");
                data16 = (ushort)(_RS232_Check_bits);
                strData += data16.ToString("X4");
                data16 = (ushort)(_RS232_setting);
                strData += data16.ToString("X4");
                // Offsets 6 and 7 are sent as zero, so that RS485 fields start at offset 8 just as
                // Read expects.
                strData += ((ushort)0x0000).ToString("X4");
                strData += ((ushort)0x0000).ToString("X4");

                data16 = (ushort)(_RS485_Baud_RateH);
                strData += data16.ToString("X4");
                data16 = (ushort)(_RS485_Baud_RateL);
                strData += data16.ToString("X4");
                data16 = (ushort)(_RS485_Data_bits);
                strData += data16.ToString("X4");
                data16 = (ushort)(_RS485_Stop_bits);
                strData += data16.ToString("X4");
                data16 = (ushort)(_RS485_Check_bits);
                strData += data16.ToString("X4");
                data16 = (ushort)(_RS485_setting);
                strData += data16.ToString("X4");

                // Offset 14 goes last, at register 926.
                data16 = (ushort)_RS232_RS485_Time;
                strData += data16.ToString("X4");
                // 15 registers are written, one fewer than are read, so offset 15 on the device is
                // left unchanged.
                return objMB.WriteMultiRegister(Addr.ToString("X2"), (Int32)16, (Int32)RS232_Baud_RateH_address, strData);
            }
        }
        /// <summary>
        /// Alarm configuration: 8 registers from 0x90, kept as a plain array in register order.
        /// </summary>
        public class RegCOM_DEBUG
        {
            #region 設備設定定義
            //寫入設定功能寄存器:告警配置 8 個 UINT16
            private const Int32 AddAlarmConfig = (Int32)0x90;
            #endregion
            #region AB型定義區 
            /// <summary>
            /// Eight raw words; index i is register 0x90 + i.
            /// </summary>
            ushort[] _Config;
            #endregion
            #region A型屬性 
            /// <summary>
            /// The getter returns the live array, and the setter stores the given array as it is,
            /// with no length check.
            /// </summary>
            public ushort[] Config
            {
                get { return _Config; }
                set { _Config = value; }
            }
            #endregion
            //Modbus類對象
            Modbus objMB;
            //遠程設備地址
            Byte Addr;
            /// <summary>
            /// 構造函數
            /// </summary>
            /// <param name="mb">Modbus類對象(指向同一串口)</param>
            /// <param name="_Addr">遠程設備地址</param>
            public RegCOM_DEBUG(Byte _Addr, Modbus mb)
            {
                objMB = mb;
                Addr = _Addr;
                // Read and Write always handle exactly 8 entries. A Config array with fewer than 8
                // entries makes Write throw, and extra entries are ignored.
                _Config = new ushort[8];
            }
            /// <summary>
            /// 往MCU讀取數據
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT Read()
            {
                String strData = "";
                // 0x90 is register 144, so the block is registers 144 to 151.
                MODBUSRESULT mrt = objMB.ReadMultiRegister(Addr.ToString("X2"), (Int32)3, AddAlarmConfig, (Int32)8, out strData);
                if (mrt == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 8; i++)
                            _Config[i] = Convert.ToUInt16(Modbus.GetRegValue(strData, i, 1), 16);
                        return MODBUSRESULT.OK;
                    }
                    catch
                    {
                        //數據格式有誤
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else return mrt;
            }
            /// <summary>
            /// 往MCU傳送數據
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT Write()
            {
                String strData = "";
                ushort data16;
                // Builds eight words as 32 hex digits; 5, for example, gives "0005".
                for (int i = 0; i < 8; i++)
                {
                    data16 = (ushort)_Config[i];
                    strData += data16.ToString("X4");
                }
                // One function-16 write sends all eight words to registers 144 to 151.
                return objMB.WriteMultiRegister(Addr.ToString("X2"), (Int32)16, (Int32)AddAlarmConfig, strData);
            }
        }
    }
}
