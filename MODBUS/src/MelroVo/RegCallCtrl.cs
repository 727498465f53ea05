/*
 * Nested register-map classes mirror blocks of 16-bit registers on a device reached through a
 * Modbus object and a one-byte slave address. Each class caches register values in fields, and
 * callers reach them through properties. Read methods request a register range and parse the
 * returned hex text field by field. Write methods rebuild a hex string of four digits per register
 * and send it with function 0x10. The device never sees property changes until Write is called,
 * and Read results stay only in memory. RegDEVICE_COF also has one-register command writes, plus
 * Export_Read and Import_Write, which move description and host-number registers as raw hex text
 * instead of characters.
 */
using System;

namespace MelroVo
{
	///<summary>
    ///  COMM3 CALL  CONTROL 1
    ///</summary>	
	public partial class RemoteMCU
	{
		public partial class RegCALLCTRL
		{
			#region public
			/// <summary>
			/// Builds 80 registers, eight per entry for ten entries, in a fixed order: the start
			/// triple, the end triple, the permanent value, then the event type. Each value becomes
			/// exactly four hex digits, so each entry adds 32 digits and the whole string has 320.
			/// For example, a value of 12 is written as "000C". The string is sent in one function
			/// 0x10 write starting at register 0x80.
			/// </summary>
			public MODBUSRESULT Write()
			{
				string valueStr = "";
				UInt16 tmpValue;
				int i;
				for (i = 0; i < 10; i++)
				{
					// Convert.ToUInt16 throws for any value it cannot turn into 16 bits. Nothing
					// here catches it, so the exception reaches the caller before anything is
					// sent.
					tmpValue = Convert.ToUInt16(_TEL_SMS_CALL_start_year[i]);
					valueStr += tmpValue.ToString("X4");
					tmpValue = Convert.ToUInt16(_TEL_SMS_CALL_start_MorD[i]);
					valueStr += tmpValue.ToString("X4");
					tmpValue = Convert.ToUInt16(_TEL_SMS_CALL_start_HorB[i]);
					valueStr += tmpValue.ToString("X4");

					tmpValue = Convert.ToUInt16(_TEL_SMS_CALL_end_year[i]);
					valueStr += tmpValue.ToString("X4");
					tmpValue = Convert.ToUInt16(_TEL_SMS_CALL_end_MorD[i]);
					valueStr += tmpValue.ToString("X4");
					tmpValue = Convert.ToUInt16(_TEL_SMS_CALL_end_HorB[i]);
					valueStr += tmpValue.ToString("X4");

					tmpValue = Convert.ToUInt16(_TEL_SMS_CALL_time_Permanent[i]);
					valueStr += tmpValue.ToString("X4");

					//事件类型
					tmpValue = Convert.ToUInt16(_TEL1_SMS_CALL[i]);
					valueStr += tmpValue.ToString("X4");
				}

				// The single write's result is returned as is. No store or save command follows
				// it.
				return objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10,
					0x80, valueStr);
			}
			#endregion
		}

        /// <summary>
        /// Mirrors the device configuration held in several separate blocks: twelve settings
        /// registers at 0x02, a 60-register description at 0x10, a 21-register host number at
        /// 0x3F2, five version registers at 0x74C, and an 8-register serial number read as input
        /// registers at 5000. It also exposes one-register commands for saving, clearing history,
        /// initializing, and arming.
        /// </summary>
        public class RegDEVICE_COF
        {
            //常量定义
            private const int Basic_Settings_address = 0x02;//基本设置
            /// <summary>
            /// The description starts 14 registers after Basic_Settings_address. In the 74-register
            /// block that Read fetches, it therefore begins at offset 0x0E.
            /// </summary>
            private const int Equipment_DES_address = 0x10;//设备描述的地址

            /// <summary>
            /// These command registers are only ever written, with the single value "0001", or
            /// "0000" for disarm. Their contents are never read back.
            /// </summary>
            private const int AddWrite_Save=0x4F;//存储地址位
            private const int AddEmpty_History = 0x2031;//清空历史记录
            private const int AddInitialization = 0x79;//初始化
            private const int AddArm_and_disarm = 0x2033;//布防撤防
            /// <summary>
            /// The host number takes 21 registers, one UTF-16 character per register. That is 42
            /// bytes when encoded by Write.
            /// </summary>
            private const int Host_Number = 0x3F2;//主机号码
            /// <summary>
            /// The version is read as five registers, one character each. No method writes it.
            /// </summary>
            private const int Version_Address = 0x74C;//版本型号


            /// <summary>
            /// Filled only by ReadCsq. Read and Write never touch it.
            /// </summary>
            private UInt16 _gsm_csq;
            /// <summary>
            /// Set by Read. It is cut at the first 0x00 or 0xFF byte, and becomes empty when the
            /// serial read fails.
            /// </summary>
            private String _SerialNumber;

            /// <summary>
            /// Holds the host number as characters. Read fills it and Write sends it.
            /// </summary>
            private String _HostTEL_Number;
            /// <summary>
            /// Holds the same 21 host-number registers as 84 hex digits, four per register. Only
            /// Export_Read fills it and only Import_Write sends it.
            /// </summary>
            private String _HostTEL_Number_UINT16;

            private UInt16 _Basic_Settings;
            private UInt16 _Reporting_Sremoval_ettings;
            private UInt16 _Reporting_DIN_ettings;
            private UInt16 _Reporting_AIN_ettings;
            private UInt16 _Reporting_DOUT_ettings;

            private UInt16 _ALM_SMS_removal_Settings;
            private UInt16 _ALM_SMS_DIN_Settings;
            private UInt16 _ALM_SMS_AIN_Settings;
            private UInt16 _ALM_SMS_DOUT_Settings;

            private UInt16 _Equipment_ID;
            private String _version_model;
            private UInt16 _Cloth_removal;
            private UInt16 _Cloth_DISARM_TIME;
            /// <summary>
            /// Holds the description as characters, one per register. Read fills it with exactly 60
            /// characters, and Write sends it.
            /// </summary>
            private String _Equipment_DES;
            /// <summary>
            /// Holds the same 60 description registers as 240 hex digits. This is the Export_Read
            /// and Import_Write form.
            /// </summary>
            private String _Equipment_DES_UINT16;

            /// <summary>
            /// Set once by the constructor. Every request formats Addr as two hex digits, so
            /// address 1 is sent as "01".
            /// </summary>
            Modbus objMB;
            Byte Addr;

            #region 公共
            public UInt16 gsm_csq
            {
                get { return this._gsm_csq; }
                set { this._gsm_csq = value; }
            }

            public String SerialNumber
            {
                get { return this._SerialNumber; }
                set { this._SerialNumber = value; }
            }

            public String HostTEL_Number
            {
                get { return this._HostTEL_Number; }
                set { this._HostTEL_Number = value; }
            }
            public String HostTEL_Number_UINT16
            {
                get { return this._HostTEL_Number_UINT16; }
                set { this._HostTEL_Number_UINT16 = value; }
            }

            public UInt16 Basic_Settings
            {
                get { return this._Basic_Settings; }
                set { this._Basic_Settings = value; }
            }
            public UInt16 Reporting_Sremoval_ettings
            {
                get { return this._Reporting_Sremoval_ettings; }
                set { this._Reporting_Sremoval_ettings = value; }
            }
            public UInt16 Reporting_DIN_ettings
            {
                get { return this._Reporting_DIN_ettings; }
                set { this._Reporting_DIN_ettings = value; }
            }
            public UInt16 Reporting_AIN_ettings
            {
                get { return this._Reporting_AIN_ettings; }
                set { this._Reporting_AIN_ettings = value; }
            }
            public UInt16 Reporting_DOUT_ettings
            {
                get { return this._Reporting_DOUT_ettings; }
                set { this._Reporting_DOUT_ettings = value; }
            }

            public UInt16 ALM_SMS_removal_Settings
            {
                get { return this._ALM_SMS_removal_Settings; }
                set { this._ALM_SMS_removal_Settings = value; }
            }
            public UInt16 ALM_SMS_DIN_Settings
            {
                get { return this._ALM_SMS_DIN_Settings; }
                set { this._ALM_SMS_DIN_Settings = value; }
            }
            public UInt16 ALM_SMS_AIN_Settings
            {
                get { return this._ALM_SMS_AIN_Settings; }
                set { this._ALM_SMS_AIN_Settings = value; }
            }
            public UInt16 ALM_SMS_DOUT_Settings
            {
                get { return this._ALM_SMS_DOUT_Settings; }
                set { this._ALM_SMS_DOUT_Settings = value; }
            }


            public UInt16 Equipment_ID
            {
                get { return this._Equipment_ID; }
                set { this._Equipment_ID = value; }
            }
            public String version_model
            {
                get { return this._version_model; }
                set { this._version_model = value; }
            }
            public UInt16 Cloth_removal
            {
                get { return this._Cloth_removal; }
                set { this._Cloth_removal = value; }
            }
            public UInt16 Cloth_DISARM_TIME
            {
                get { return this._Cloth_DISARM_TIME; }
                set { this._Cloth_DISARM_TIME = value; }
            }
            public String Equipment_DES
            {
                get { return this._Equipment_DES; }
                set { this._Equipment_DES = value; }
            }

            public String Equipment_DES_UINT16
            {
                get { return this._Equipment_DES_UINT16; }
                set { this._Equipment_DES_UINT16 = value; }
            }
            #endregion

            /// <summary>
            /// Zeroes every settings field and sets the character strings to "", so a Write before
            /// any Read sends zeros and blank padding. The two _UINT16 strings are left null until
            /// Export_Read or their setters fill them.
            /// </summary>
            public RegDEVICE_COF(Byte _Addr, Modbus mb)
            {
                objMB = mb;
                Addr = _Addr;

                this._Basic_Settings = 0;
                this._Reporting_Sremoval_ettings=0;
                this._Reporting_DIN_ettings=0;
                this._Reporting_AIN_ettings=0;
                this._Reporting_DOUT_ettings=0;
                this._ALM_SMS_removal_Settings=0;
                this._ALM_SMS_DIN_Settings=0;
                this._ALM_SMS_AIN_Settings=0;
                this._ALM_SMS_DOUT_Settings=0;
                this._Equipment_ID=0;
                this._Cloth_removal=0;
                this._Cloth_DISARM_TIME=0;
                this._Equipment_DES="";
                this._HostTEL_Number = "";

                _version_model = "";
                _SerialNumber = "";;
            }
            #region 公共函数
            /// <summary>
            /// /信噪比
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT ReadCsq()
            {
                // Reads one holding register at 0x022A with function 3. The hex text is parsed as
                // base 16, so "0012" becomes 18. On a failed read, _gsm_csq keeps its previous
                // value.
                string SerialNumberStr = "";

                MODBUSRESULT retValue = objMB.ReadMultiRegister(Addr.ToString("X2"), 3,
                    0x022A, 1, out SerialNumberStr);

                if (retValue == MODBUSRESULT.OK)
                {
                    _gsm_csq = Convert.ToUInt16(Modbus.GetRegValue(SerialNumberStr, 0, 1), 16);
                }

                return retValue;
            }

            public MODBUSRESULT Read()
            {
                // Runs four reads in order: the settings and description block, the serial number,
                // the version, then the host number. A failure in the first, third, or fourth read
                // ends the method. A failed serial read does not end it.
                string MBStringValue = "";

                // The 74 registers cover offsets 0x00 to 0x49. The twelve settings sit at 0x00 to
                // 0x0B, offsets 0x0C and 0x0D are read but unused, and the description fills 0x0E
                // to 0x49, which is 60 registers.
                MODBUSRESULT retValue = objMB.ReadMultiRegister(Addr.ToString("X2"), 3,
                    Basic_Settings_address, 74, out MBStringValue);

                if (retValue == MODBUSRESULT.OK)
                {
                    try
                    {

                        // GetRegValue(text, index, 1) yields the hex text of the register at that
                        // index, which is parsed as base 16. For example, "000C" becomes 12.
                        this._Basic_Settings = Convert.ToUInt16(Modbus.GetRegValue(MBStringValue, 0x00, 1), 16);
                        this._Reporting_Sremoval_ettings = Convert.ToUInt16(Modbus.GetRegValue(MBStringValue, 0x01, 1), 16);
                        this._Reporting_DIN_ettings = Convert.ToUInt16(Modbus.GetRegValue(MBStringValue, 0x02, 1), 16);
                        this._Reporting_AIN_ettings = Convert.ToUInt16(Modbus.GetRegValue(MBStringValue, 0x03, 1), 16);
                        this._Reporting_DOUT_ettings = Convert.ToUInt16(Modbus.GetRegValue(MBStringValue, 0x04, 1), 16);
                        this._ALM_SMS_removal_Settings = Convert.ToUInt16(Modbus.GetRegValue(MBStringValue, 0x05, 1), 16);
                        this._ALM_SMS_DIN_Settings = Convert.ToUInt16(Modbus.GetRegValue(MBStringValue, 0x06, 1), 16);
                        this._ALM_SMS_AIN_Settings = Convert.ToUInt16(Modbus.GetRegValue(MBStringValue, 0x07, 1), 16);
                        this._ALM_SMS_DOUT_Settings = Convert.ToUInt16(Modbus.GetRegValue(MBStringValue, 0x08, 1), 16);

                        this._Equipment_ID = Convert.ToUInt16(Modbus.GetRegValue(MBStringValue, 0x09, 1), 16);
                        this._Cloth_removal = Convert.ToUInt16(Modbus.GetRegValue(MBStringValue, 0x0A, 1), 16);
                        this._Cloth_DISARM_TIME = Convert.ToUInt16(Modbus.GetRegValue(MBStringValue, 0x0B, 1), 16);
                        
                        // Each register becomes one character through its UTF-16 code, so 0x0041
                        // gives 'A'. Zero registers become '\0' and are kept, so the result always
                        // has 60 characters. This matches Write, where BigEndianUnicode puts one
                        // character in each register.
                        string SerialNumberStrTmp = "";
                        for (int i = 0; i < 60; i++)
                        {
                            SerialNumberStrTmp += Convert.ToChar(Convert.ToUInt16(Modbus.GetRegValue(MBStringValue, i + 0xE, 1), 16));
                        }
                        this._Equipment_DES = SerialNumberStrTmp;
                    }
                    catch
                    {
                        // Any parse exception gives DataFormatError. Fields assigned before the
                        // failing register keep their new values, and the serial, version, and
                        // host-number reads are skipped.
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    // The failed read's result is returned before any field changes.
                    return retValue;
                }

                //序列号
                retValue = objMB.ReadMultiRegister(Addr.ToString("X2"), 4,
                    5000, 8, out MBStringValue);

                // Function 4 reads input registers rather than holding registers. Eight registers
                // give 16 bytes, which are read one byte at a time below.
                if (retValue == MODBUSRESULT.OK)
                {
                    string SerialNumberStr = "";
                    UInt16 tmpValue;
                    for (int i = 0; i < 16; i++)
                    {
                        // Bytes are taken by byte index. The loop stops at the first 0x00 or 0xFF,
                        // so "ABC" followed by zero bytes yields "ABC", and a blank buffer of 0xFF
                        // bytes yields "".
                        tmpValue = Convert.ToUInt16(Modbus.GetByteValue(MBStringValue, i, 1), 16);
                        if ((tmpValue == 0x00) || (tmpValue == 0xFF))
                        {
                            break;
                        }
                        SerialNumberStr += Convert.ToChar(tmpValue);
                    }
                    this._SerialNumber = SerialNumberStr;
                }
                else
                {
                    // A failed serial read is not returned. The serial is emptied, and retValue is
                    // overwritten by the version read, so callers see success if the later reads
                    // succeed.
                    this._SerialNumber = "";
                }

                //版本型号
                MBStringValue = "";
                // Five registers become five characters. No trailing zeros are trimmed.
                retValue = objMB.ReadMultiRegister(Addr.ToString("X2"), 3,
                    Version_Address, 5, out MBStringValue);

                if (retValue == MODBUSRESULT.OK)
                {
                    try
                    {
                        string VersionStrTmp = "";
                        for (int i = 0; i < 5; i++)
                        {
                            VersionStrTmp += Convert.ToChar(Convert.ToUInt16(Modbus.GetRegValue(MBStringValue, i, 1), 16));
                        }
                        this._version_model = VersionStrTmp;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return retValue;
                }

                //主机号码
                MBStringValue = "";
                // The host number is decoded the same way as the description: 21 registers become
                // 21 characters, with zero registers kept as '\0'.
                retValue = objMB.ReadMultiRegister(Addr.ToString("X2"), 3,
                    Host_Number, 21, out MBStringValue);

                if (retValue == MODBUSRESULT.OK)
                {
                    try
                    {
                        string HostStrTmp = "";
                        for (int i = 0; i < 21; i++)
                        {
                            HostStrTmp += Convert.ToChar(Convert.ToUInt16(Modbus.GetRegValue(MBStringValue, i, 1), 16));
                        }
                        this._HostTEL_Number = HostStrTmp;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }

                // This is the host-number read's result. When that read fails, its code is
                // returned and _HostTEL_Number keeps its previous value, while the earlier fields
                // are already updated.
                return retValue;
            }

            /// <summary>
            /// Reads the same settings and host-number registers as Read, but keeps the description
            /// and host number as hex text instead of characters. It skips the serial and version
            /// reads. Its output is what Import_Write sends back.
            /// </summary>
            public MODBUSRESULT Export_Read()
            {
                string MBStringValue = "";

                MODBUSRESULT retValue = objMB.ReadMultiRegister(Addr.ToString("X2"), 3,
                    Basic_Settings_address, 74, out MBStringValue);

                if (retValue == MODBUSRESULT.OK)
                {
                    try
                    {

                        this._Basic_Settings = Convert.ToUInt16(Modbus.GetRegValue(MBStringValue, 0x00, 1), 16);
                        this._Reporting_Sremoval_ettings = Convert.ToUInt16(Modbus.GetRegValue(MBStringValue, 0x01, 1), 16);
                        this._Reporting_DIN_ettings = Convert.ToUInt16(Modbus.GetRegValue(MBStringValue, 0x02, 1), 16);
                        this._Reporting_AIN_ettings = Convert.ToUInt16(Modbus.GetRegValue(MBStringValue, 0x03, 1), 16);
                        this._Reporting_DOUT_ettings = Convert.ToUInt16(Modbus.GetRegValue(MBStringValue, 0x04, 1), 16);
                        this._ALM_SMS_removal_Settings = Convert.ToUInt16(Modbus.GetRegValue(MBStringValue, 0x05, 1), 16);
                        this._ALM_SMS_DIN_Settings = Convert.ToUInt16(Modbus.GetRegValue(MBStringValue, 0x06, 1), 16);
                        this._ALM_SMS_AIN_Settings = Convert.ToUInt16(Modbus.GetRegValue(MBStringValue, 0x07, 1), 16);
                        this._ALM_SMS_DOUT_Settings = Convert.ToUInt16(Modbus.GetRegValue(MBStringValue, 0x08, 1), 16);

                        this._Equipment_ID = Convert.ToUInt16(Modbus.GetRegValue(MBStringValue, 0x09, 1), 16);
                        this._Cloth_removal = Convert.ToUInt16(Modbus.GetRegValue(MBStringValue, 0x0A, 1), 16);
                        this._Cloth_DISARM_TIME = Convert.ToUInt16(Modbus.GetRegValue(MBStringValue, 0x0B, 1), 16);

                        string SerialNumberStrTmp = "";
                        UInt16 tmpValue;
                        for (int i = 0; i < 60; i++)
                        {
                            tmpValue = Convert.ToUInt16(Modbus.GetRegValue(MBStringValue, i + 0xE, 1), 16);
                            // Each register is formatted again as four hex digits. A register
                            // holding 'A' gives "0041", and 60 registers give 240 digits.
                            SerialNumberStrTmp += tmpValue.ToString("X4");
                        }
                        this._Equipment_DES_UINT16 = SerialNumberStrTmp;
                        
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return retValue;
                }

                MBStringValue = "";
                retValue = objMB.ReadMultiRegister(Addr.ToString("X2"), 3,
                   Host_Number, 21, out MBStringValue);

                if (retValue == MODBUSRESULT.OK)
                {
                    try
                    {

                        String SerialNumberStrTmp = "";
                        UInt16 tmpValue;
                        for (int i = 0; i < 21; i++)
                        {
                            tmpValue = Convert.ToUInt16(Modbus.GetRegValue(MBStringValue, i, 1), 16);
                            // Twenty-one registers give 84 hex digits.
                            SerialNumberStrTmp += tmpValue.ToString("X4");
                        }
                        this._HostTEL_Number_UINT16 = SerialNumberStrTmp;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return retValue;
                }
                // This line is reached only when both reads succeed, so it always returns OK.
                return retValue;
            }
            #endregion
            #region 写数据
            /// <summary>
            /// Writes three blocks in order: the 12 settings registers at 0x02, then the
            /// 60-register description at 0x10, then the 21-register host number at 0x3F2. A failed
            /// write returns its result at once; otherwise the host-number result is returned.
            /// </summary>
            public MODBUSRESULT Write()
            {
                // Twelve values of four hex digits each give 48 digits, covering registers 0x02 to
                // 0x0D. Registers 0x0E and 0x0F, between the settings and the description, are not
                // written.
                string valueStr = "";
                //基本设置
                UInt32 tmpData = Convert.ToUInt16(_Basic_Settings);
                // tmpData is 32 bits wide, but it only ever holds a UInt16, so "X4" always
                // produces exactly four digits.
                valueStr = valueStr + tmpData.ToString("X4");

                //防拆类短信报警设置
                tmpData = Convert.ToUInt16(_Reporting_Sremoval_ettings);
                valueStr = valueStr + tmpData.ToString("X4");

                //数字量输入类短信报警设置
                tmpData = Convert.ToUInt16(_Reporting_DIN_ettings);
                valueStr = valueStr + tmpData.ToString("X4");

                //模拟量输入类短信报警设置
                tmpData = Convert.ToUInt16(_Reporting_AIN_ettings);
                valueStr = valueStr + tmpData.ToString("X4");

                //数字量输出类短信报警设置
                tmpData = Convert.ToUInt16(_Reporting_DOUT_ettings);
                valueStr = valueStr + tmpData.ToString("X4");

                //防拆类报警设置
                tmpData = Convert.ToUInt16(_ALM_SMS_removal_Settings);
                valueStr = valueStr + tmpData.ToString("X4");

                //数字量输入类报警设置
                tmpData = Convert.ToUInt16(_ALM_SMS_DIN_Settings);
                valueStr = valueStr + tmpData.ToString("X4");

                //模拟量输入类报警设置
                tmpData = Convert.ToUInt16(_ALM_SMS_AIN_Settings);
                valueStr = valueStr + tmpData.ToString("X4");

                //数字量输出类报警设置
                tmpData = Convert.ToUInt16(_ALM_SMS_DOUT_Settings);
                valueStr = valueStr + tmpData.ToString("X4");

                //设备ID
                tmpData = Convert.ToUInt16(_Equipment_ID);
                valueStr = valueStr + tmpData.ToString("X4");

                //防拆选项
                tmpData = Convert.ToUInt16(_Cloth_removal);
                valueStr = valueStr + tmpData.ToString("X4");

                //撤防时间
                tmpData = Convert.ToUInt16(_Cloth_DISARM_TIME);
                valueStr = valueStr + tmpData.ToString("X4");

                MODBUSRESULT retValue = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10,
                    Basic_Settings_address, valueStr);
                if (retValue != MODBUSRESULT.OK)
                {
                    return retValue;
                }

                //写设备描述
                valueStr = "";
                // The same counter is reused by the description and host-number loops. Each loop
                // sets it back to 0 before counting.
                Int16 i;
                if (!String.IsNullOrEmpty(_Equipment_DES))
                {
                    // BigEndianUnicode gives two bytes per UTF-16 unit, high byte first, so each
                    // character fills one register in the order Read decodes. For example, "AB"
                    // encodes to 00 41 00 42.
                    Byte[] MyByte = System.Text.Encoding.BigEndianUnicode.GetBytes(_Equipment_DES);
                    Int32 num = MyByte.Length;

                    // 120 bytes is the 60-register description. Longer text keeps only its first
                    // 60 UTF-16 units.
                    if (num > 120)
                    {
                        num = 120;
                    }

                    for (i = 0; i < num; i++)
                    {
                        valueStr = valueStr + MyByte[i].ToString("X2");
                    }
                    // Zero bytes pad the value to 120, so the string is always 240 hex digits. For
                    // example, "AB" gives "00410042" followed by 116 pairs of "00".
                    for (; i < 120; i++)
                    {
                        valueStr += "00";
                    }
                }
                else
                {
                    // An empty or null description clears all 60 registers to zero.
                    for (i = 0; i < 120; i++)
                    {
                        valueStr += "00";
                    }
                }

                retValue = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10,
                    Equipment_DES_address, valueStr);
                if (retValue != MODBUSRESULT.OK)
                {
                    return retValue;
                }

                //写主机号码
                valueStr = "";
                if (!String.IsNullOrEmpty(_HostTEL_Number))
                {
                    // The host number follows the same encoding, capped and padded to 42 bytes,
                    // which is 21 registers or 84 hex digits.
                    Byte[] MyByte = System.Text.Encoding.BigEndianUnicode.GetBytes(_HostTEL_Number);
                    Int32 num = MyByte.Length;

                    // Text longer than 21 UTF-16 units is cut to its first 21.
                    if (num > 42)
                    {
                        num = 42;
                    }

                    for (i = 0; i < num; i++)
                    {
                        valueStr = valueStr + MyByte[i].ToString("X2");
                    }
                    for (; i < 42; i++)
                    {
                        valueStr += "00";
                    }
                }
                else
                {
                    // An empty or null host number clears all 21 registers.
                    for (i = 0; i < 42; i++)
                    {
                        valueStr += "00";
                    }
                }

                // Only this third write's result reaches the caller on success. The settings and
                // description writes have already been sent by then.
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10,
                    Host_Number, valueStr);
            }

            /// <summary>
            /// 直接写16进制编码数据到寄存器
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT Import_Write()
            {
                // Builds the twelve settings registers the same way as Write. The description and
                // host number, however, are sent as the stored hex strings without any length
                // check or padding. Export_Read produces 240 and 84 digits, the same sizes Write
                // sends.
                string valueStr = "";
                //基本设置
                UInt32 tmpData = Convert.ToUInt16(_Basic_Settings);
                valueStr = valueStr + tmpData.ToString("X4");

                //防拆类短信报警设置
                tmpData = Convert.ToUInt16(_Reporting_Sremoval_ettings);
                valueStr = valueStr + tmpData.ToString("X4");

                //数字量输入类短信报警设置
                tmpData = Convert.ToUInt16(_Reporting_DIN_ettings);
                valueStr = valueStr + tmpData.ToString("X4");

                //模拟量输入类短信报警设置
                tmpData = Convert.ToUInt16(_Reporting_AIN_ettings);
                valueStr = valueStr + tmpData.ToString("X4");

                //数字量输出类短信报警设置
                tmpData = Convert.ToUInt16(_Reporting_DOUT_ettings);
                valueStr = valueStr + tmpData.ToString("X4");

                //防拆类报警设置
                tmpData = Convert.ToUInt16(_ALM_SMS_removal_Settings);
                valueStr = valueStr + tmpData.ToString("X4");

                //数字量输入类报警设置
                tmpData = Convert.ToUInt16(_ALM_SMS_DIN_Settings);
                valueStr = valueStr + tmpData.ToString("X4");

                //模拟量输入类报警设置
                tmpData = Convert.ToUInt16(_ALM_SMS_AIN_Settings);
                valueStr = valueStr + tmpData.ToString("X4");

                //数字量输出类报警设置
                tmpData = Convert.ToUInt16(_ALM_SMS_DOUT_Settings);
                valueStr = valueStr + tmpData.ToString("X4");

                //设备ID
                tmpData = Convert.ToUInt16(_Equipment_ID);
                valueStr = valueStr + tmpData.ToString("X4");

                //防拆选项
                tmpData = Convert.ToUInt16(_Cloth_removal);
                valueStr = valueStr + tmpData.ToString("X4");

                //撤防时间
                tmpData = Convert.ToUInt16(_Cloth_DISARM_TIME);
                valueStr = valueStr + tmpData.ToString("X4");

                // A failed settings or description write returns its result at once; otherwise
                // the host-number result is returned.
                MODBUSRESULT result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10,
                    Basic_Settings_address, valueStr);
                if (result != MODBUSRESULT.OK)
                    return result;

                //写设备描述
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10,
                    Equipment_DES_address, _Equipment_DES_UINT16);
                if (result != MODBUSRESULT.OK)
                    return result;

                //写主机号码
                valueStr = "";
                // Concatenating onto "" turns a null _HostTEL_Number_UINT16 into an empty string
                // before it is sent.
                valueStr += _HostTEL_Number_UINT16;
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10,
                    Host_Number, valueStr);
            }

            /// <summary>
            /// 执行该条命令，会将后一半存储区的数据（从Basic_Settings_address开始的寄存器）写到front地址，并自动加载到寄存器
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT Write_Save()
            {
                string valueStr = "";
                valueStr += "0001";
                // Writes a single register with function 0x10 and returns the write result.
                // Nothing is read back to confirm the command.
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, AddWrite_Save, valueStr);
            }


            /// <summary>
            /// 执行该条命令，将会清空历史记录
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT WriteEmpty_History()
            {
                string valueStr = "";
                valueStr += "0001";
                // Same one-register command pattern as Write_Save, aimed at 0x2031.
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, AddEmpty_History, valueStr);
            }

            /// <summary>
            /// 执行该条命令，将会初始化除通讯参数外的所有功能
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT WriteInitialization()
            {
                string valueStr = "";
                valueStr += "0001";
                // Same one-register command pattern, aimed at 0x79. ReadInitState can then be
                // polled to check progress.
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, AddInitialization, valueStr);
            }

            /// <summary>
            /// 检查是否正在初始化
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT ReadInitState(out Byte state)
            {
                // state is set to 0 before the read, so a failed read also reports 0 alongside the
                // failure code.
                string valueStr = "";
                MODBUSRESULT retValue = MODBUSRESULT.UnknownError;
                Byte[] data = new Byte[2];

                state = 0;
                retValue = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, 0x06D0, 1, out valueStr);
                if (retValue == MODBUSRESULT.OK)
                {
                    // The register's two bytes are read separately. state becomes 1 only for 0x00
                    // followed by 0x01, that is, a register value of 1. Values such as 0x0002 or
                    // 0x0100 leave it at 0.
                    data[0] = Convert.ToByte(Modbus.GetByteValue(valueStr, 0, 1), 16);
                    data[1] = Convert.ToByte(Modbus.GetByteValue(valueStr, 1, 1), 16);

                    if ((data[0] == 0x00) && (data[1] == 0x01))
                    {
                        state = 1;
                    }
                }

                return retValue;
            }

            /// <summary>
            /// 执行布防命令
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT WriteArm()
            {
                string valueStr = "";
                valueStr += "0001";
                // Arm and disarm share register 0x2033. Arm writes 1 and Writedisarm writes 0.
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, AddArm_and_disarm, valueStr);
            }
            /// <summary>
            /// 执行撤防命令
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT Writedisarm()
            {
                string valueStr = "";
                valueStr += "0000";
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, AddArm_and_disarm, valueStr);
            }
            #endregion
        }

        /// <summary>
        /// // COMM2 READ_CLOCK  CONTROL 5 
        /// </summary>
        public class RegCLK_TIMER
        {
            //常量定义
            private const int Clock_Timer_TEL1_WEEK_address = 0x1B0;//电话1星期号
            //成员变量
            private UInt16[] _Clock_Timer_TEL_WEEK;
            /// <summary>
            /// The three arrays are parallel: index i in each describes the same one of the ten
            /// timer entries.
            /// </summary>
            private UInt16[] _Clock_Timer_TEL_HOUR_Minute;
            private UInt16[] _Clock_Timer_TEL_doing;

            /// <summary>
            /// Set by the constructor and used, as in RegDEVICE_COF, to address every request.
            /// </summary>
            Modbus objMB;
            Byte Addr;

            #region 公共
            public UInt16[] Clock_Timer_TEL_WEEK
            {
                get { return this._Clock_Timer_TEL_WEEK; }
                set { this._Clock_Timer_TEL_WEEK = value; }
            }
            public UInt16[] Clock_Timer_TEL_HOUR_Minute
            {
                get { return this._Clock_Timer_TEL_HOUR_Minute; }
                set { this._Clock_Timer_TEL_HOUR_Minute = value; }
            }

            public UInt16[] Clock_Timer_TEL_doing
            {
                get { return this._Clock_Timer_TEL_doing; }
                set { this._Clock_Timer_TEL_doing = value; }
            }
            #endregion

            /// <summary>
            /// Each array starts with ten zeros. The setters accept any array, but Read and Write
            /// index entries 0 to 9, so an array shorter than ten makes them throw.
            /// </summary>
            public RegCLK_TIMER(Byte _Addr, Modbus mb)
            {
                objMB = mb;
                Addr = _Addr;
                _Clock_Timer_TEL_WEEK = new UInt16[10];
                _Clock_Timer_TEL_HOUR_Minute = new UInt16[10];
                _Clock_Timer_TEL_doing = new UInt16[10];
            }
            #region 公共函数
            /// <summary>
            /// Reads 40 registers from 0x1B0, four per entry. Only the first three registers of
            /// each entry are stored; the fourth is read and ignored.
            /// </summary>
            public MODBUSRESULT Read()
            {
                string valueStr = "";

                MODBUSRESULT retValue = objMB.ReadMultiRegister(Addr.ToString("X2"), 3,
                    Clock_Timer_TEL1_WEEK_address, 10 * 4, out valueStr);

                if (retValue == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 10; i++)
                        {
                            // Entry i starts at offset i*4. For example, entry 2 uses offsets 8 to
                            // 10, which are registers 0x1B8 to 0x1BA.
                            _Clock_Timer_TEL_WEEK[i] = Convert.ToUInt16(Modbus.GetRegValue(
                                valueStr, i * 4 + 0, 1), 16);

                            _Clock_Timer_TEL_HOUR_Minute[i] = Convert.ToUInt16(Modbus.GetRegValue(
                                valueStr, i * 4 + 1, 1), 16);

                            _Clock_Timer_TEL_doing[i] = Convert.ToUInt16(Modbus.GetRegValue(
                                valueStr, i * 4 + 2, 1), 16);
                        }

                    }
                    catch
                    {
                        // Entries parsed before the failing register keep their new values.
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return retValue;
                }

                // Reached only after a successful read with every entry parsed.
                return MODBUSRESULT.OK;
            }

            /// <summary>
            /// Writes all ten entries as 40 registers, 160 hex digits in total, starting at 0x1B0.
            /// Unlike RegSEC_TIMER, no store command follows.
            /// </summary>
            public MODBUSRESULT Write()
            {
                string valueStr = "";
                UInt16 tmpValue;
                for (int i = 0; i < 10; i++)
                {
                    tmpValue = Convert.ToUInt16(_Clock_Timer_TEL_WEEK[i]);
                    valueStr += tmpValue.ToString("X4");
                    tmpValue = Convert.ToUInt16(_Clock_Timer_TEL_HOUR_Minute[i]);
                    valueStr += tmpValue.ToString("X4");
                    tmpValue = Convert.ToUInt16(_Clock_Timer_TEL_doing[i]);
                    valueStr += tmpValue.ToString("X4");
                    // The unused fourth register of each entry is written as 0. For entry 9 this
                    // is register 0x1B0 + 39 = 0x1D7, the same address RegSEC_TIMER writes its
                    // store flag to.
                    valueStr += "0000";
                }

                // Returns the single block write's result.
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10,
                    Clock_Timer_TEL1_WEEK_address, valueStr);
            }
            #endregion

        }

        /// <summary>
        /// // COMM2 READ_computer   CONTROL 6 
        /// </summary>
        public class RegSEC_TIMER
        {
            //常量定义
            private const int Second_Timer_TEL1_WEEK_address = 0x1D8;//电话1星期号
            /// <summary>
            /// The store-flag register sits just before the timer block, at 0x1D7 against 0x1D8,
            /// and is only ever written with 1.
            /// </summary>
            private const int Second_Timer_TEL1_WEEK_flay = 0x1D7;//存储触发地址位


            //成员变量
            private UInt16[] _Second_Timer_TEL_WEEK;//对应的星期
            /// <summary>
            /// All four arrays are parallel over ten entries, and each entry takes four registers.
            /// </summary>
            private UInt16[] _Second_Timer_TEL_HOUR_Minute;//对应的时间
            private UInt16[] _Second_Timer_TEL_doing;//对应的动作
            private UInt16[] _Second_Timer_TEL_Second;//对应的秒

            Modbus objMB;
            Byte Addr;

            #region 公共
            public UInt16[] Second_Timer_TEL_WEEK
            {
                get { return this._Second_Timer_TEL_WEEK; }
                set { this._Second_Timer_TEL_WEEK = value; }
            }
            public UInt16[] Second_Timer_TEL_HOUR_Minute
            {
                get { return this._Second_Timer_TEL_HOUR_Minute; }
                set { this._Second_Timer_TEL_HOUR_Minute = value; }
            }

            public UInt16[] Second_Timer_TEL_doing
            {
                get { return this._Second_Timer_TEL_doing; }
                set { this._Second_Timer_TEL_doing = value; }
            }

            public UInt16[] Second_Timer_TEL_Second
            {
                get { return this._Second_Timer_TEL_Second; }
                set { this._Second_Timer_TEL_Second = value; }
            }
            #endregion

            /// <summary>
            /// Allocates four arrays of ten. The same length rule as in RegCLK_TIMER applies to
            /// arrays given through the setters.
            /// </summary>
            public RegSEC_TIMER(Byte _Addr, Modbus mb)
            {
                objMB = mb;
                Addr = _Addr;
                _Second_Timer_TEL_WEEK = new UInt16[10];
                _Second_Timer_TEL_HOUR_Minute = new UInt16[10];
                _Second_Timer_TEL_doing = new UInt16[10];
                _Second_Timer_TEL_Second = new UInt16[10];
            }
            #region 公共函数
            /// <summary>
            /// Reads 40 registers from 0x1D8, so the block ends at 0x1FF. Within each entry the
            /// order is week, hour-minute, second, then action. This differs from RegCLK_TIMER,
            /// where the action sits at offset 2.
            /// </summary>
            public MODBUSRESULT Read()
            {
                string valueStr = "";

                MODBUSRESULT retValue = objMB.ReadMultiRegister(Addr.ToString("X2"), 3,
                    Second_Timer_TEL1_WEEK_address, 10 * 4, out valueStr);

                if (retValue == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 10; i++)
                        {
                            _Second_Timer_TEL_WEEK[i] = Convert.ToUInt16(Modbus.GetRegValue(
                                valueStr, i * 4 + 0, 1), 16);

                            _Second_Timer_TEL_HOUR_Minute[i] = Convert.ToUInt16(Modbus.GetRegValue(
                                valueStr, i * 4 + 1, 1), 16);

                            // Offset 2 holds the second and offset 3 the action. Write uses the
                            // same order, so a Read followed by a Write leaves the registers
                            // unchanged.
                            _Second_Timer_TEL_Second[i] = Convert.ToUInt16(Modbus.GetRegValue(
                                valueStr, i * 4 + 2, 1), 16);

                            _Second_Timer_TEL_doing[i] = Convert.ToUInt16(Modbus.GetRegValue(
                                valueStr, i * 4 + 3, 1), 16);
                        }
                    }
                    catch
                    {
                        // Entries parsed before the failure keep their new values.
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return retValue;
                }

                return MODBUSRESULT.OK;
            }

            /// <summary>
            /// Writes ten entries of four registers in the order Read decodes, which is 160 hex
            /// digits. It then sets the store flag.
            /// </summary>
            public MODBUSRESULT Write()
            {
                string valueStr = "";
                UInt16 tmpValue;
                for (int i = 0; i < 10; i++)
                {
                    tmpValue = Convert.ToUInt16(_Second_Timer_TEL_WEEK[i]);
                    valueStr += tmpValue.ToString("X4");
                    
                    tmpValue = Convert.ToUInt16(_Second_Timer_TEL_HOUR_Minute[i]);
                    valueStr += tmpValue.ToString("X4");
                    
                    tmpValue = Convert.ToUInt16(_Second_Timer_TEL_Second[i]);
                    valueStr += tmpValue.ToString("X4");

                    tmpValue = Convert.ToUInt16(_Second_Timer_TEL_doing[i]);
                    valueStr += tmpValue.ToString("X4");
                }

                // If the timer-data write fails, its result is returned and no store command is
                // sent. Otherwise the store command's result is returned.
                MODBUSRESULT retValue=objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10,
                    Second_Timer_TEL1_WEEK_address, valueStr);
                if (retValue != MODBUSRESULT.OK)
                {
                    return retValue;
                }

                //执行存储
                valueStr = "";
                // The store command is the single value 1 written to 0x1D7.
                valueStr += "0001";
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, Second_Timer_TEL1_WEEK_flay, valueStr);
            }
            #endregion
        }

        /// <summary>
        /// MODE 5 COM2
        /// COM2串口设置 CONTROL 8  function_select5
        /// </summary>
        public partial class RegCOM_COF
        { 
            //常量定义
            private const int RS232_Baud_RateH_address = 0x208;//RS232波特率H
            /// <summary>
            /// Another register address, given as a constant. No method here reads or writes it.
            /// </summary>
            private const int Interval_Time = 0x1920;//RS485或RS232波特率间隔时间

            /// <summary>
            /// Each field holds one 16-bit register value. The properties below store and return
            /// them with no range checks.
            /// </summary>
            private UInt16 _RS232_Baud_RateH;
            /// <summary>
            /// This field is exposed through RS232_RS485_Time. It is separate from the RS485
            /// interval and timeout fields that follow.
            /// </summary>
            private UInt16 _RS232_RS485_Time;
            private UInt16 _RS232_Baud_RateL;
            private UInt16 _RS232_Data_bits;
            private UInt16 _RS232_Stop_bits;
            private UInt16 _RS232_Check_bits;
            private UInt16 _RS232_setting;

            private UInt16 _RS485_Baud_RateH;
            private UInt16 _RS485_Baud_RateL;
            private UInt16 _RS485_Data_bits;
            private UInt16 _RS485_Stop_bits;
            private UInt16 _RS485_Check_bits;
            private UInt16 _RS485_setting;

            /// <summary>
            /// Three timing values for the first RS485 port. Only the interval has a property in
            /// this class.
            /// </summary>
            private UInt16 _RS485_Interval_Time;
            private UInt16 _RS485_Over_Time;
            private UInt16 _RS485_NoData_Time;

            /// <summary>
            /// The second RS485 port repeats the first port's six settings fields.
            /// </summary>
            private UInt16 _RS485_2_Baud_RateH;
            private UInt16 _RS485_2_Baud_RateL;
            private UInt16 _RS485_2_Data_bits;
            private UInt16 _RS485_2_Stop_bits;
            private UInt16 _RS485_2_Check_bits;
            private UInt16 _RS485_2_setting;

            /// <summary>
            /// The second RS485 port's timing fields parallel the first port's.
            /// </summary>
            private UInt16 _RS485_2_Interval_Time;
            private UInt16 _RS485_2_Over_Time;
            private UInt16 _RS485_2_NoData_Time;

            Modbus objMB;
            Byte Addr;
            #region 公共
            /// <summary>
            /// A plain pass-through, like every property below: setting it does not talk to the
            /// device.
            /// </summary>
            public UInt16 RS232_Baud_RateH
            {
                get { return this._RS232_Baud_RateH; }
                set { this._RS232_Baud_RateH = value; }
            }

            public UInt16 RS232_RS485_Time
            {
                get { return this._RS232_RS485_Time; }
                set { this._RS232_RS485_Time = value; }
            }
            public UInt16 RS232_Baud_RateL
            {
                get { return this._RS232_Baud_RateL; }
                set { this._RS232_Baud_RateL = value; }
            }
            public UInt16 RS232_Data_bits
            {
                get { return this._RS232_Data_bits; }
                set { this._RS232_Data_bits = value; }
            }
            public UInt16 RS232_Stop_bits
            {
                get { return this._RS232_Stop_bits; }
                set { this._RS232_Stop_bits = value; }
            }
            public UInt16 RS232_Check_bits
            {
                get { return this._RS232_Check_bits; }
                set { this._RS232_Check_bits = value; }
            }
            public UInt16 RS232_setting
            {
                get { return this._RS232_setting; }
                set { this._RS232_setting = value; }
            }

            public UInt16 RS485_Baud_RateH
            {
                get { return this._RS485_Baud_RateH; }
                set { this._RS485_Baud_RateH = value; }
            }
            public UInt16 RS485_Baud_RateL
            {
                get { return this._RS485_Baud_RateL; }
                set { this._RS485_Baud_RateL = value; }
            }
            public UInt16 RS485_Data_bits
            {
                get { return this._RS485_Data_bits; }
                set { this._RS485_Data_bits = value; }
            }
            public UInt16 RS485_Stop_bits
            {
                get { return this._RS485_Stop_bits; }
                set { this._RS485_Stop_bits = value; }
            }
            public UInt16 RS485_Check_bits
            {
                get { return this._RS485_Check_bits; }
                set { this._RS485_Check_bits = value; }
            }
            public UInt16 RS485_setting
            {
                get { return this._RS485_setting; }
                set { this._RS485_setting = value; }
            }

            public UInt16 RS485_Interval_Time
            {
                get { return this._RS485_Interval_Time; }
                set { this._RS485_Interval_Time = value; }
            }
            public UInt16 RS485_Over_Time
            {
                get { return this._RS485_Over_Time; }
                set { this._RS485_Over_Time = value; }
            }
            public UInt16 RS485_NoData_Time
            {
                get { return this._RS485_NoData_Time; }
                set { this._RS485_NoData_Time = value; }
            }

            public UInt16 RS485_2_Baud_RateH
            {
                get { return this._RS485_2_Baud_RateH; }
                set { this._RS485_2_Baud_RateH = value; }
            }
            public UInt16 RS485_2_Baud_RateL
            {
                get { return this._RS485_2_Baud_RateL; }
                set { this._RS485_2_Baud_RateL = value; }
            }
            public UInt16 RS485_2_Data_bits
            {
                get { return this._RS485_2_Data_bits; }
                set { this._RS485_2_Data_bits = value; }
            }
            public UInt16 RS485_2_Stop_bits
            {
                get { return this._RS485_2_Stop_bits; }
                set { this._RS485_2_Stop_bits = value; }
            }
            public UInt16 RS485_2_Check_bits
            {
                get { return this._RS485_2_Check_bits; }
                set { this._RS485_2_Check_bits = value; }
            }
            public UInt16 RS485_2_setting
            {
                get { return this._RS485_2_setting; }
                set { this._RS485_2_setting = value; }
            }

            /// <summary>
            /// The last property: it stores the second RS485 port's interval with no check.
            /// </summary>
            public UInt16 RS485_2_Interval_Time
            {
                get { return this._RS485_2_Interval_Time; }
                set { this._RS485_2_Interval_Time = value; }
            }
            #endregion
        }
    }
}
