/*
 * Reads and writes a remote device's GPRS settings as Modbus holding registers, addressed by the
 * slave number and the Modbus object given to each constructor. RegGPRS_COF.Read fills private
 * fields from five register blocks, and Write packs those fields back into hex strings for five
 * block writes. Both methods stop at the first failed transfer, so one call can leave some blocks
 * updated and later ones not. Text travels one UTF-16 code unit per register, truncated or
 * zero-padded to a fixed width per field. GprsDataPack and RegGPRS_COF_V30 hold further settings;
 * the V30 class can also hex-encode a byte buffer and build an 8-byte command header as hex text.
 */
using System;
using System.Text;

namespace MODBUS
{
    /// <summary>
    /// In the code shown, RemoteMCU declares no members of its own and only encloses the nested
    /// settings classes.
    /// </summary>
    public class RemoteMCU
    {
        
        /// <summary>
        /// Every register access goes through the Modbus object passed to the constructor and is
        /// aimed at one slave address. Call Read before Write when only some fields will change:
        /// Write sends every field, and the constructor leaves most of them at zero or empty.
        /// </summary>
        public  class RegGPRS_COF
        {
            /// <summary>
            /// Start of the 16-register block that Read loads, 719 through 734. Write sends only
            /// the first 15 of them (719 through 733) and leaves register 734 untouched.
            /// </summary>
            private const int TCP1_IP1_address = 0x02CF;  //719
            /// <summary>
            /// Start of the 82-register text block (1936 through 2017). The APN text takes 40
            /// registers, the ID 21 and the password 21.
            /// </summary>
            private const int APN_address = 0x0790;     //1936
            /// <summary>
            /// A single register, read and written on its own.
            /// </summary>
            private const int APN_set = 0x05D0;     //1488
            /// <summary>
            /// A single register at 735, the one right after the 16-register block at 719 (719 + 16
            /// = 735), but accessed in its own transfer.
            /// </summary>
            private const int Heartbeat = 0x02DF;   //735
            /// <summary>
            /// Start of a 32-register block read by Read (896 through 927). Register 0 is the
            /// domain enable flag and registers 1 to 30 hold one character each; Write sends 31
            /// registers.
            /// </summary>
            private const int DomainName = 0x0380;     //896

      
            private ushort _GPRS_Enable;
    
            private ushort _Domain_Enable;
            private string _Domain;
            private ushort _heartbeat;
            private string _APN_Connect;
            private string _APN_ID;
            private string _APN_Password;
            /// <summary>
            /// Each array has one element per octet register. Write indexes elements 0 to 3, so any
            /// array put in through the TCP1_IP or TCP2_IP setters needs at least four elements.
            /// </summary>
            private ushort[] _TCP1_IP;
            private ushort _TCP1_Port;
            private ushort _TCP1_UDP;
            /// <summary>
            /// In the device block this value sits at offset 8, one after Reboot_Times1 at offset
            /// 7, the reverse of the declaration order here. Read and Write both follow the block
            /// order.
            /// </summary>
            private ushort _Heartbeat_Times1;
            private ushort _Reboot_Times1;
            private ushort[] _TCP2_IP;
            private ushort _TCP2_Port;
            private ushort _TCP2_UDP;
            private ushort _Heartbeat_Times2;
            private ushort _Reboot_Times2;
            private ushort _APN_SET;
            /// <summary>
            /// Set once by the constructor. Every transfer goes through objMB to the slave whose
            /// number is Addr, which is sent as two uppercase hex digits (1 becomes "01", 247
            /// becomes "F7").
            /// </summary>
            Modbus objMB;
            byte Addr;

            public ushort GPRS_Enable
            {
                get
                {
                    return _GPRS_Enable;
                }
                set
                {
                    _GPRS_Enable = value;
                }
            }
            public ushort Domain_Enable
            {
                get
                {
                    return _Domain_Enable;
                }
                set
                {
                    _Domain_Enable = value;
                }
            }
            public string Domain
            {
                get
                {
                    return _Domain;
                }
                set
                {
                    _Domain = value;
                }
            }

            public ushort heartbeat
            {
                get
                {
                    return _heartbeat;
                }
                set
                {
                    _heartbeat = value;
                }
            }
            public string APN_Connect
            {
                get
                {
                    return _APN_Connect;
                }
                set
                {
                    _APN_Connect = value;
                }
            }

            public string APN_ID
            {
                get
                {
                    return _APN_ID;
                }
                set
                {
                    _APN_ID = value;
                }
            }

            public string APN_Password
            {
                get
                {
                    return _APN_Password;
                }
                set
                {
                    _APN_Password = value;
                }
            }


            /// <summary>
            /// The getter hands back the internal array itself, so changing an element of the
            /// returned array changes what Write will send.
            /// </summary>
            public ushort[] TCP1_IP
            {
                get
                {
                    return _TCP1_IP;
                }
                set
                {
                    _TCP1_IP = value;
                }
            }

            public ushort TCP1_Port
            {
                get
                {
                    return _TCP1_Port;
                }
                set
                {
                    _TCP1_Port = value;
                }
            }
            public ushort TCP1_UDP
            {
                get
                {
                    return _TCP1_UDP;
                }
                set
                {
                    _TCP1_UDP = value;
                }
            }

            public ushort Heartbeat_Times1
            {
                get
                {
                    return _Heartbeat_Times1;
                }
                set
                {
                    _Heartbeat_Times1 = value;
                }
            }
            public ushort Reboot_Times1
            {
                get
                {
                    return _Reboot_Times1;
                }
                set
                {
                    _Reboot_Times1 = value;
                }
            }
       
            public ushort[] TCP2_IP
            {
                get
                {
                    return _TCP2_IP;
                }
                set
                {
                    _TCP2_IP = value;
                }
            }

            public ushort TCP2_Port
            {
                get
                {
                    return _TCP2_Port;
                }
                set
                {
                    _TCP2_Port = value;
                }
            }
            public ushort TCP2_UDP
            {
                get
                {
                    return _TCP2_UDP;
                }
                set
                {
                    _TCP2_UDP = value;
                }
            }

            public ushort Heartbeat_Times2
            {
                get
                {
                    return _Heartbeat_Times2;
                }
                set
                {
                    _Heartbeat_Times2 = value;
                }
            }
            public ushort Reboot_Times2
            {
                get
                {
                    return _Reboot_Times2;
                }
                set
                {
                    _Reboot_Times2 = value;
                }
            }
            public ushort APN_SET
            {
                get
                {
                    return _APN_SET;
                }
                set
                {
                    _APN_SET = value;
                }
            }
            /// <summary>
            /// Allocates both four-element IP arrays so Read can fill them by index, and sets the
            /// APN strings to empty. Domain stays null until Read or a caller sets it. Write treats
            /// null and empty text alike, as all-zero registers.
            /// </summary>
            public RegGPRS_COF(byte _Addr, Modbus mb)
            {
                objMB = mb;
                Addr = _Addr;
         
    
                _TCP1_IP = new ushort[4];
                _TCP1_Port = 0;
                _TCP1_UDP = 0;
                _Heartbeat_Times1 = 0;
                _Reboot_Times1 = 0;

     
                _TCP2_IP = new ushort[4];
                _TCP2_Port = 0;
                _TCP2_UDP = 0;
                _Heartbeat_Times2 = 0;
                _Reboot_Times2 = 0;


                _APN_Connect = "";
                _APN_ID = "";

                _APN_Password = "";

            }

            /// <summary>
            /// Runs five reads in a fixed order: the TCP block, the APN text block, APN-set,
            /// heartbeat and domain. A transfer that does not return OK is passed back at once. A
            /// reply that fails to parse as hex gives DataFormatError. Fields filled by blocks
            /// before the failure keep their new values. OK is returned only after the domain block
            /// has parsed.
            /// </summary>
            public MODBUSRESULT Read()
            {
                string data;
                MODBUSRESULT mr;
                int i;
                string _par;
                int j;
                string _par2;
                int k;
                string _par3;

                data = "";
                // Function code 3 reads holding registers. The reply text lands in data and is
                // sliced one register at a time by index with GetRegValue, then parsed as base-16
                // text.
                mr = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, TCP1_IP1_address, 16, out data);
                if (mr == MODBUSRESULT.OK)
                {
                    try
                    {
                        // Convert.ToUInt16 with base 16 throws on non-hex or over-long text. The
                        // surrounding catch turns any such exception into DataFormatError.
                        this._GPRS_Enable = Convert.ToUInt16(Modbus.GetRegValue(data, 0, 1), 16);
    
                        for (i = 0; i < 4; i++) this._TCP1_IP[i] = Convert.ToUInt16(Modbus.GetRegValue(data, i + 1, 1), 16);
                        this._TCP1_Port = Convert.ToUInt16(Modbus.GetRegValue(data, 5, 1), 16);
                        this._TCP1_UDP = Convert.ToUInt16(Modbus.GetRegValue(data, 6, 1), 16);
   
                        // Heartbeat_Times1 is taken from offset 8 and Reboot_Times1 from offset 7.
                        // Write emits them in the same register order (reboot, then heartbeat), so
                        // a value read and then written back stays in place.
                        this._Heartbeat_Times1 = Convert.ToUInt16(Modbus.GetRegValue(data, 8, 1), 16);
                        this._Reboot_Times1 = Convert.ToUInt16(Modbus.GetRegValue(data, 7, 1), 16);
                        // The second server occupies offsets 9 to 12 for the address, then 13 for
                        // the port and 14 for the UDP flag. Offset 15 is fetched but not parsed.
                        for (i = 0; i < 4; i++) this._TCP2_IP[i] = Convert.ToUInt16(Modbus.GetRegValue(data, i + 9, 1), 16);
                        // 9 + 4 is offset 13, the register right after the four TCP2 address
                        // registers.
                        this._TCP2_Port = Convert.ToUInt16(Modbus.GetRegValue(data, 9 + 4, 1), 16);
                        this._TCP2_UDP = Convert.ToUInt16(Modbus.GetRegValue(data, 9 + 5, 1), 16);
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }

                }
                else return mr;

                data = "";
                // 82 registers cover the three fixed-width text fields back to back: 40 + 21 + 21.
                mr = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, APN_address, 82, out data);
                if (mr == MODBUSRESULT.OK)
                {
                    try
                    {
                        _par = "";
                        for (i = 0; i < 40; i++)
                        {
                            // Each register's 16-bit value becomes one char, matching the UTF-16
                            // big-endian bytes that Write stores two per register. Zero padding is
                            // kept as '\0' characters, so "abc" written earlier reads back as
                            // "abc" followed by 37 NUL characters.
                            _par += (char)Convert.ToUInt16(Modbus.GetRegValue(data, i, 1), 16);
                        }
                        this._APN_Connect = _par;

                        _par2 = "";
                        // Offsets 40 to 60 hold the 21 ID characters.
                        for (j = 0; j < 21; j++)
                        {
                            _par2 += (char)Convert.ToUInt16(Modbus.GetRegValue(data, j + 40, 1), 16);
                        }
                        this._APN_ID = _par2;

                        _par3 = "";
                        for (k = 0; k < 21; k++)
                        {
                            // Offsets 61 to 81 (40 + 21 onward) hold the 21 password characters,
                            // ending on the last of the 82 registers.
                            _par3 += (char)Convert.ToUInt16(Modbus.GetRegValue(data, k + 40 + 21, 1), 16);
                        }
                        this._APN_Password = _par3;


                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }

                }
                else return mr;


                data = "";
                // One register holds the APN-set value. It is read before heartbeat here, while
                // Write stores heartbeat first. Each is a separate transfer, so the order only
                // decides which block is left unread or unwritten when a transfer fails.
                mr = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, APN_set, 1, out data);
                if (mr == MODBUSRESULT.OK)
                {
                    try
                    {
                        _APN_SET = Convert.ToUInt16(Modbus.GetRegValue(data, 0, 1), 16);

                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }

                }
                else return mr;

                data = "";
                // Heartbeat is a separate one-register read at 735.
                mr = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Heartbeat, 1, out data);
                if (mr == MODBUSRESULT.OK)
                {
                    try
                    {
                        _heartbeat = Convert.ToUInt16(Modbus.GetRegValue(data, 0, 1), 16);

                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }

                }
                else return mr;

                data = "";
                // 32 registers are requested, but only offsets 0 to 30 are parsed: the enable flag
                // plus 30 characters. Offset 31 is ignored.
                mr = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, DomainName, 32, out data);
                if (mr == MODBUSRESULT.OK)
                {
                    try
                    {
                        _Domain_Enable = Convert.ToUInt16(Modbus.GetRegValue(data, 0, 1), 16);

                        _par = "";
                        // The loop starts at 1 because offset 0 is the enable flag. 30 characters
                        // match the 60 bytes Write allows for the domain.
                        for (i = 1; i < 31; i++)
                        {
                            _par += (char)Convert.ToUInt16(Modbus.GetRegValue(data, i, 1), 16);
                        }
                        this._Domain = _par;



                        // This is the one point where Read reports success, reached only once all
                        // five blocks have been read and parsed.
                        return MODBUSRESULT.OK;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }

                }
                else return mr;



            }

            /// <summary>
            /// Writes the same blocks that Read() loads, plus APN-set. The first failing
            /// WriteMultiRegister call returns its result at once, and the later writes are
            /// not attempted.
            /// </summary>
            public MODBUSRESULT Write()
            {
                string data; ushort _tempUshort;
                int i;  int i1;
                MODBUSRESULT mr;


   
                // The TCP block is built as one hex string of 4 digits per register, in register
                // order starting at 719.
                data = "";
                // 初始化 1字节GPRS使能
                _tempUshort = Convert.ToUInt16(_GPRS_Enable);
                // "X4" gives exactly four uppercase hex digits per ushort, one register each. For
                // example, 1 becomes "0001" and port 502 becomes "01F6".
                data += _tempUshort.ToString("X4");

                // 初始化4字节的TCP IP
                for (i = 0; i < 4; i++)
                {
                    // Indexes 0 to 3 of the IP array. A null array or one shorter than four throws
                    // here, before any register is written.
                    _tempUshort = Convert.ToUInt16(_TCP1_IP[i]);
                    data += _tempUshort.ToString("X4");
                }

                // 初始化 2字节本机端口号
                _tempUshort = Convert.ToUInt16(_TCP1_Port);
                data += _tempUshort.ToString("X4");
                // 初始化 1字节 是否为UDP
                _tempUshort = Convert.ToUInt16(_TCP1_UDP);
                data += _tempUshort.ToString("X4");

                // 初始化 1字节 重连时间
                _tempUshort = Convert.ToUInt16(_Reboot_Times1);
                // Reboot goes before heartbeat so that each lands at the offset Read takes it
                // from: 7 and then 8.
                data += _tempUshort.ToString("X4");
                // 初始化 1字节 心跳包时长
                _tempUshort = Convert.ToUInt16(_Heartbeat_Times1);
                data += _tempUshort.ToString("X4");


                // 初始化4字节的TCP IP
                for (i = 0; i < 4; i++)
                {
                    // The second address follows at offsets 9 to 12, the same positions Read uses
                    // for TCP2_IP.
                    _tempUshort = Convert.ToUInt16(_TCP2_IP[i]);
                    data += _tempUshort.ToString("X4");
                }

                // 初始化 2字节本机端口号
                _tempUshort = Convert.ToUInt16(_TCP2_Port);
                data += _tempUshort.ToString("X4");
                // 初始化 1字节 是否为UDP
                _tempUshort = Convert.ToUInt16(_TCP2_UDP);
                // The string now holds 15 registers (1 + 4 + 1 + 1 + 1 + 1 + 4 + 1 + 1), which is
                // 60 hex digits, so offset 15 of the block Read loads is not written.
                data += _tempUshort.ToString("X4");

              

                // Function code 16 writes multiple registers. If this first block fails, nothing
                // else is written and the device keeps its old APN, heartbeat, APN-set and domain
                // values.
                mr = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, TCP1_IP1_address, data);
                if (mr != MODBUSRESULT.OK) return mr;

          

                // The APN block is rebuilt from empty. i1 counts the bytes taken from each string
                // so the padding loop can fill the rest of that field with zeros.
                data = "";
                i1 = 0;

                if (!string.IsNullOrEmpty(_APN_Connect))
                {
                    // BigEndianUnicode gives two bytes per UTF-16 code unit, high byte first, so
                    // each character fills one register. For example, "ab" becomes 00 61 00 62,
                    // which is registers 0x0061 and 0x0062.
                    byte[] _r1 = ASCIIEncoding.BigEndianUnicode.GetBytes(_APN_Connect);
                    // The byte count is capped at 80, the 40-register field. A 45-character APN
                    // keeps its first 40 characters and the last 5 are dropped.
                    i1 = _r1.Length; if (i1 > 80) i1 = 80;
                    for (i = 0; i < i1; i++)
                    {
                        data += _r1[i].ToString("X2");
                    }

                }
                // Pads with zero bytes up to 80 so the ID starts exactly at register offset 40.
                // For example, "ab" uses 4 bytes and gets 76 bytes of "00".
                for (i = i1; i < 80; i++)
                {
                    data += "00";
                }

                i1 = 0;

                if (!string.IsNullOrEmpty(_APN_ID))
                {
                    byte[] _r1 = ASCIIEncoding.BigEndianUnicode.GetBytes(_APN_ID);
                    // The ID field is 42 bytes (21 registers), so at most 21 characters are kept.
                    i1 = _r1.Length; if (i1 > 42) i1 = 42;
                    for (i = 0; i < i1; i++)
                    {
                        data += _r1[i].ToString("X2");
                    }

                }
                // Pads the ID to 21 * 2 bytes so the password starts at register offset 61, where
                // Read looks for it.
                for (i = i1; i < 21 * 2; i++)
                {
                    data += "00";
                }
                i1 = 0;

                if (!string.IsNullOrEmpty(_APN_Password))
                {
                    byte[] _r1 = ASCIIEncoding.BigEndianUnicode.GetBytes(_APN_Password);
                    // The password gets the same 42-byte cap as the ID.
                    i1 = _r1.Length; if (i1 > 42) i1 = 42;
                    for (i = 0; i < i1; i++)
                    {
                        data += _r1[i].ToString("X2");
                    }

                }
                // After this padding the string holds 80 + 42 + 42 = 164 bytes, which is 82
                // registers, exactly the count Read requests at APN_address.
                for (i = i1; i < 21 * 2; i++)
                {
                    data += "00";
                }
                // A failure here leaves the TCP block already written but heartbeat, APN-set and
                // domain unchanged.
                mr = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, APN_address, data);
                if (mr != MODBUSRESULT.OK) return mr;

                data = "";
                // 初始化 2字节心跳包
                _tempUshort = Convert.ToUInt16(_heartbeat);
                // Heartbeat goes as a single four-hex-digit register to address 735.
                data += _tempUshort.ToString("X4");

                mr = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Heartbeat, data);
                if (mr != MODBUSRESULT.OK) return mr;

                data = "";
                // 初始化 2字节APN设置使能
                _tempUshort = Convert.ToUInt16(_APN_SET);
                data += _tempUshort.ToString("X4");
                // APN-set is written alone. A failure stops Write before the domain block.
                mr = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, APN_set, data);
                if (mr != MODBUSRESULT.OK) return mr;



                data = "";
                // 初始化 1字节域名使能
                _tempUshort = Convert.ToUInt16(_Domain_Enable);
                // Register 0 of the domain block carries the enable flag, the offset Read parses
                // as Domain_Enable.
                data += _tempUshort.ToString("X4");

                i1 = 0;
                if (!string.IsNullOrEmpty(_Domain))
                {
                    byte[] _r1 = ASCIIEncoding.BigEndianUnicode.GetBytes(_Domain);
                    // The domain is capped at 60 bytes, which is 30 UTF-16 characters, so it fits
                    // in registers 1 to 30.
                    i1 = _r1.Length; if (i1 > 60) i1 = 60;
                    for (i = 0; i < i1; i++)
                    {
                        data += _r1[i].ToString("X2");
                    }

                }
                // Zero padding brings the block to 1 + 30 = 31 registers, 124 hex digits. Register
                // 31 of the 32-register block Read loads is not sent.
                for (i = i1; i < 60; i++)
                {
                    data += "00";
                }

                // This final write's result is returned to the caller.
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 16, DomainName, data);

            }

        }

        /// <summary>
        /// GPRS数据帧
        /// </summary>
        public class GprsDataPack
        {
            /// <summary>
            /// A plain holder: the setters store type, len and content as given, and nothing here
            /// keeps len in step with the length of content.
            /// </summary>
            private byte _type;
            private byte _len;
            private string _content;

            public byte type
            {
                get
                {
                    return _type;
                }
                set
                {
                    _type = value;
                }
            }
            public byte len
            {
                get
                {
                    return _len;
                }
                set
                {
                    _len = value;
                }
            }
            public string content
            {
                get
                {
                    return _content;
                }
                set
                {
                    _content = value;
                }
            }
        }
        /// <summary>
        /// GPRS参数
        /// </summary>
        public class RegGPRS_COF_V30
        {

            /// <summary>
            /// Holds the V30 settings as separate fields behind simple properties. The shown
            /// behaviour is limited to the constructor's defaults and the two hex helpers at the
            /// end of the class.
            /// </summary>
            private const int MaxGprsContent = 60;
            /// <summary>
            ///  GPRS参数
            /// </summary>
            private const int A_GprsInfo = 4096 * 61 + 2048;  //0x3D800
            /// <summary>
            /// Lies 0x40 bytes after the info block: 0x3D800 + 0x40 = 0x3D840.
            /// </summary>
            private const int A_GprsIp = 4096 * 61 + 2048 + 0x40; //0x3D840

            /// <summary>
            /// The APN, user and password addresses are 0x40 apart: 0x3D8C0, 0x3D900 and 0x3D940.
            /// </summary>
            private const int A_GprsApn = 0x3D8C0;
            private const int A_GprsUser = 0x3D900;
            private const int A_GprsPwd = 0x3D940;

            /// <summary>
            /// GPRS数据帧
            /// </summary>
            private const int GprsDataPack_address = 4096 * 62; // 0X3E000   253952
            /// <summary>
            /// 注册包
            /// </summary>
            private const int GprsPackReg_address = (4096 * 62); // 0X3E000   253952
            /// <summary>
            /// GPRS注册响应包
            /// </summary>
            private const int GprsPackRegResp_address = (4096 * 62 + 0x40);// 0X3E040   254016
            /// <summary>
            /// GPRS断链包
            /// </summary>
            private const int GprsPackDisConn_address = (4096 * 62 + 2 * 0x40);// 0X3E080   254080
            /// <summary>
            /// GPRS心跳包
            /// </summary>
            private const int GprsPackHeart_address = (4096 * 62 + 3 * 0x40);    //0X3E0C0   254144
            /// <summary>
            /// GPRS心跳响应包
            /// </summary>
            private const int GprsPackHeartResp_address = (4096 * 62 + 4 * 0x40);//0X3E100 254208

            /// <summary>
            /// MQTT参数
            /// </summary>
            private const int A_MqttInfo1 = 4096 * 62 + 2048;     //0x3E800
            /// <summary>
            /// The MQTT fields sit 0x40 apart from 0x3E800 (4096 * 62 + 2048 = 256000). This gives
            /// client ID at 0x3E800, user at 0x3E840, password at 0x3E880, info at 0x3E8C0 and
            /// publish at 0x3E900.
            /// </summary>
            private const int MqttClientId_address = 4096 * 62 + 2048;
            private const int MqttUsename_address = 4096 * 62 + 2048 + 0x40;
            private const int MqttPassword_address = 4096 * 62 + 2048 + 0x80;
            private const int MqttInfo_address = 4096 * 62 + 2048 + 0xC0;
            private const int Publish_address = 4096 * 62 + 2048 + 0x100; //256256


            private const int Retransmit_Add = 252;



            /// <summary>
            /// HW参数
            /// </summary>
            private const int HW_DEVICE_ID_address = (4096 * 63);        //DeviceID长度<32字节
            /// <summary>
            /// These offsets are measured from 4096 * 63 = 0x3F000. The gaps between neighbours are
            /// 0x40, 0x40, 0x20, 0x20 and 0x40 bytes.
            /// </summary>
            private const int HW_DEVICE_KEY_address = (4096 * 63) + 0x40;    //DEVICE_KEY长度<64字节/32字符，修改前62字节
            private const int HW_SERVICE_ID_address = (4096 * 63) + 0x80;    //serviceID, <32字节
            private const int ALI_DEVICE_NAME_address = (4096 * 63) + 0xA0;    //DEVEICE_NAME, <32字节
            private const int ALI_PRODUCT_KEY_address = (4096 * 63) + 0xC0;     //<32字节
            private const int ALI_DEVICE_KEY_address = (4096 * 63) + 0x100;      //<64字节


            /// <summary>
            /// 远程更新的证书在 4096 * 64 - 2048 以后的空间。
            /// </summary>
            private const int HW_YUN_CERT_INDEX_address = (4096 * 64 - 2048);       //证书传递结构体
            /// <summary>
            /// 4096 * 64 is 0x40000 and 4096 * 64 + 2048 is 0x40800, 2048 bytes apart. 4096 * 65 is
            /// 0x41000, a further 2048 bytes on. The index block at 4096 * 64 - 2048 is 0x3F800.
            /// </summary>
            private const int HW_YUN_CERT_1_address = (4096 * 64);                      // HW Root证书写入地址
            private const int HW_YUN_CERT_2_address = (4096 * 64 + 2048);               // HW研发中心证书写入地址
            private const int HW_YUN_CERT_3_address = (4096 * 65);                      // HW客户证书写入地址

            private string _Ali_Connect_Mode;
            private string _Ali_ProductKey;
            private string _Ali_DeviceName;
            private string _Ali_DeviceKey;

            /// <summary>
            /// HW连接模式
            /// </summary>
            private byte _Hw_connect_mode;
            /// <summary>
            /// HW接入ID
            /// </summary>
            private string _Hw_device_id;
            /// <summary>
            /// HW接入密码
            /// </summary>
            private string _Hw_device_pwd;
            /// <summary>
            /// HW的SERVICE对象ID 
            /// </summary>
            private string _Hw_service_id;
            /// <summary>
            /// HW私钥解密密码
            /// </summary>
            private string _Hw_Private_key_pwd;
            /// <summary>
            /// HW证书目录 
            /// </summary>
            private string _Hw_device_cert_dir;
            /// <summary>
            /// HW私钥目录  
            /// </summary>
            private string _Hw_device_cert_key_dir;

            /// <summary>
            /// HW证书内容 
            /// </summary>
            private byte[] _Hw_device_cert;
            /// <summary>
            /// HW私钥内容 
            /// </summary>
            private byte[] _Hw_device_cert_key;

            /// <summary>
            /// HW证书更新标记  0=无更新，1=要更新
            /// </summary> 
            private byte _Hw_device_cert_update;

             /// <summary>
             /// HW秘钥更新标记  0=无更新，1=要更新
            /// </summary> 
            private byte _Hw_device_cert_key_update;

            /// <summary>
            /// GPRS参数： IP1  v21.0135新增
            /// </summary>
            private string _GprsIp1;

            /// <summary>
            /// GPRS参数： IP1的端口  v21.0135新增
            /// </summary>
            private ushort _GprsPort1;

            /// <summary>
            /// GPRS参数： IP2  v21.0135新增
            /// </summary>
            private string _GprsIp2;


            /// <summary>
            /// GPRS参数： IP2的端口  v21.0135新增
            /// </summary>
            private ushort _GprsPort2;

           

            /// <summary>
            /// APN
            /// </summary>
            private string _GprsApn;

            /// <summary>
            /// 用户名
            /// </summary>
            private string _GprsUser;

            /// <summary>
            /// 密码
            /// </summary>
            private string _GprsPwd;

            
            #region ///////MQTT参数
  
            /// <summary>
            /// 客户端ID
            /// </summary>
            private string _MqttClientId;

            /// <summary>
            /// 用户名
            /// </summary>
            private string _MqttUsename;

            /// <summary>
            /// 密码
            /// </summary>
            private string _MqttPassword;

            /// <summary>
            /// 链接信息
            /// </summary>
            private string _MqttInfo;

            /// <summary>
            /// 发布
            /// </summary>
            private string _Publish;
            #endregion
       
            /// <summary>
            /// GPRS参数： 通讯密码
            /// </summary>
            private byte _CommDate;

            /// <summary>
            /// GPRS参数： 协议类型
            /// </summary>
            private byte _Protocol;

            /// <summary>
            /// GPRS参数： 连接模式
            /// </summary>
            private byte _ConnWays;

            /// <summary>
            /// GPRS参数： 重发次数
            /// </summary>
            private byte _ResendTime;

            /// <summary>
            /// GPRS参数： 注册方式
            /// </summary>
            private byte _RegeditMode;


            /// <summary>
            /// GPRS参数： 保留
            /// </summary>
            private byte _reserve;

            /// <summary>
            /// GPRS参数： 重连时间
            /// </summary>
            private ushort _ReconnTime;

            /// <summary>
            /// GPRS参数： 心跳时间
            /// </summary>
            private ushort _HeartTime;

            /// <summary>
            /// GPRS参数： 注册包
            /// </summary>
            private GprsDataPack _GprsPackReg;
            /// <summary>
            /// GPRS参数： 注册响应包
            /// </summary>
            private GprsDataPack _GprsPackRegResp;


            /// <summary>
            /// GPRS参数： 断链包
            /// </summary>
            private GprsDataPack _GprsPackDisConn;
            /// <summary>
            /// GPRS参数： 心跳
            /// </summary>
            private GprsDataPack _GprsPackHeart;
            /// <summary>
            /// GPRS参数： 心跳响应包
            /// </summary>
            private GprsDataPack _GprsPackHeartResp;


            /// <summary>
            /// These fields repeat the register-level settings of RegGPRS_COF. The V30 constructor
            /// does not allocate _TCP1_IP or _TCP2_IP, so those properties return null until a
            /// caller assigns an array.
            /// </summary>
            private ushort _GPRS_Enable;
         
            private ushort _Domain_Enable;
            private string _Domain;
            private ushort _heartbeat;
            private string _APN_Connect;     
            private string _APN_ID;
            private ushort _Retransmit;
        
            private string _APN_Password;
            private ushort[] _TCP1_IP;
            private ushort _TCP1_Port;
            private ushort _TCP1_UDP;
            private ushort _Heartbeat_Times1;
            private ushort _Reboot_Times1;
            private ushort[] _TCP2_IP;
            private ushort _TCP2_Port;
            private ushort _TCP2_UDP;
            private ushort _Heartbeat_Times2;
            private ushort _Reboot_Times2;
            private ushort _APN_SET;
            /// <summary>
            /// Set once by the constructor and not used by LoadByte2String or LoadCustom, which
            /// only build text.
            /// </summary>
            Modbus objMB;
            byte Addr;

            /// <summary>
            /// 阿里云连接MODE： MQTT/CoAP_TCP/CoAP_DTLS/HTTP
            /// </summary>
            public string Ali_Connect_Mode
            {
                get
                {
                    return _Ali_Connect_Mode;
                }
                set
                {
                    _Ali_Connect_Mode = value;
                }
            }

            /// <summary>
            /// 阿里云连接ProductKey
            /// </summary>
            public string Ali_ProductKey
            {
                get
                {
                    return _Ali_ProductKey;
                }
                set
                {
                    _Ali_ProductKey = value;
                }
            }

            /// <summary>
            /// 阿里云连接_DeviceName
            /// </summary>
            public string Ali_DeviceName
            {
                get
                {
                    return _Ali_DeviceName;
                }
                set
                {
                    _Ali_DeviceName = value;
                }
            }


            /// <summary>
            /// 阿里云连接_DeviceKey
            /// </summary>
            public string Ali_DeviceKey
            {
                get
                {
                    return _Ali_DeviceKey;
                }
                set
                {
                    _Ali_DeviceKey = value;
                }
            }
            /// <summary>
            /// HW：连接模式
            /// </summary>
            public byte Hw_connect_mode
            {
                get
                {
                    return _Hw_connect_mode;
                }
                set
                {
                    _Hw_connect_mode = value;
                }
            }

            /// <summary>
            /// HW：连接id
            /// </summary>
            public string Hw_device_id
            {
                get
                {
                    return _Hw_device_id;
                }
                set
                {
                    _Hw_device_id = value;
                }
            }


            /// <summary>
            /// HW：连接密码
            /// </summary>
            public string Hw_device_pwd
            {
                get
                {
                    return _Hw_device_pwd;
                }
                set
                {
                    _Hw_device_pwd = value;
                }
            }


            /// <summary>
            ///  HW：service 对象ID
            /// </summary>
            public string Hw_service_id
            {
                get
                {
                    return _Hw_service_id;
                }
                set
                {
                    _Hw_service_id = value;
                }
            }

            /// <summary>
            /// HW：私钥解密密码
            /// </summary>
            public string Hw_Private_key_pwd
            {
                get
                {
                    return _Hw_Private_key_pwd;
                }
                set
                {
                    _Hw_Private_key_pwd = value;
                }
            }

            /// <summary>
            /// HW：证书存放目录
            /// </summary>
            public string Hw_device_cert_dir
            {
                get
                {
                    return _Hw_device_cert_dir;
                }
                set
                {
                    _Hw_device_cert_dir = value;
                }
            }

            /// <summary>
            /// HW：私钥存放目录
            /// </summary>
            public string Hw_device_cert_key_dir
            {
                get
                {
                    return _Hw_device_cert_key_dir;
                }
                set
                {
                    _Hw_device_cert_key_dir = value;
                }
            }


            /// <summary>
            /// HW：证书内容
            /// </summary>
            public byte[] Hw_device_cert
            {
                // Getter and setter pass the array reference straight through, so the caller and
                // this object share the same byte buffer.
                get
                {
                    return _Hw_device_cert;
                }
                set
                {
                    _Hw_device_cert = value;
                }
            }

            /// <summary>
            /// HW：私钥内容
            /// </summary>
            public byte[] Hw_device_cert_key
            {
                get
                {
                    return _Hw_device_cert_key;
                }
                set
                {
                    _Hw_device_cert_key = value;
                }
            }

            /// <summary>
            /// HW：证书更新标记
            /// </summary>
            public byte Hw_device_cert_update
            {
                get
                {
                    return _Hw_device_cert_update;
                }
                set
                {
                    _Hw_device_cert_update = value;
                }
            }

            /// <summary>
            /// HW：私钥更新标记
            /// </summary>
            public byte Hw_device_cert_key_update
            {
                get
                {
                    return _Hw_device_cert_key_update;
                }
                set
                {
                    _Hw_device_cert_key_update = value;
                }
            }


            /// <summary>
            /// GPRS参数： IP1  v21.0135新增
            /// </summary>
            public string GprsIp1
            {
                get
                {
                    return _GprsIp1;
                }
                set
                {
                    _GprsIp1 = value;
                }
            }

            /// <summary>
            /// GPRS参数： IP1的端口  v21.0135新增
            /// </summary>
            public ushort GprsPort1
            {
                get
                {
                    return _GprsPort1;
                }
                set
                {
                    _GprsPort1 = value;
                }
            }

            /// <summary>
            /// GPRS参数： IP2  v21.0135新增
            /// </summary>
            public string GprsIp2
            {
                get
                {
                    return _GprsIp2;
                }
                set
                {
                    _GprsIp2 = value;
                }
            }

            /// <summary>
            /// GPRS参数： IP2的端口  v21.0135新增
            /// </summary>
            public ushort GprsPort2
            {
                get
                {
                    return _GprsPort2;
                }
                set
                {
                    _GprsPort2 = value;
                }
            }

            /// <summary>
            /// APN
            /// </summary>
            public string GprsApn
            {
                get
                {
                    return _GprsApn;
                }
                set
                {
                    _GprsApn = value;
                }
            }

            /// <summary>
            /// 用户名
            /// </summary>
            public string GprsUser
            {
                get
                {
                    return _GprsUser;
                }
                set
                {
                    _GprsUser = value;
                }
            }

            /// <summary>
            /// 密码
            /// </summary>
            public string GprsPwd
            {
                get
                {
                    return _GprsPwd;
                }
                set
                {
                    _GprsPwd = value;
                }
            }




            #region ///////MQTT参数

            /// <summary>
            /// 客户端ID
            /// </summary>
            public string MqttClientId
            {
                get
                {
                    return _MqttClientId;
                }
                set
                {
                    _MqttClientId = value;
                }
            }

            /// <summary>
            /// 用户名
            /// </summary>
            public string MqttUsename
            {
                get
                {
                    return _MqttUsename;
                }
                set
                {
                    _MqttUsename = value;
                }
            }

            /// <summary>
            /// 密码
            /// </summary>
            public string MqttPassword
            {
                get
                {
                    return _MqttPassword;
                }
                set
                {
                    _MqttPassword = value;
                }
            }

            /// <summary>
            /// 链接信息
            /// </summary>
            public string MqttInfo
            {
                get
                {
                    return _MqttInfo;
                }
                set
                {
                    _MqttInfo = value;
                }
            }

            /// <summary>
            /// 发布
            /// </summary>
            public string Publish
            {
                get
                {
                    return _Publish;
                }
                set
                {
                    _Publish = value;
                }
            }
            #endregion
            /// <summary>
            /// GPRS参数： 通讯密码
            /// </summary>
            public byte CommDate
            {
                get
                {
                    return _CommDate;
                }
                set
                {
                    _CommDate = value;
                }
            }


            /// <summary>
            /// GPRS参数： 协议类型
            /// </summary>
            public byte Protocol
            {
                get
                {
                    return _Protocol;
                }
                set
                {
                    _Protocol = value;
                }
            }
            /// <summary>
            /// GPRS参数： 连接模式
            /// </summary>
            public byte ConnWays
            {
                get
                {
                    return _ConnWays;
                }
                set
                {
                    _ConnWays = value;
                }
            }
            /// <summary>
            /// GPRS参数： 重发次数
            /// </summary>
            public byte ResendTime
            {
                get
                {
                    return _ResendTime;
                }
                set
                {
                    _ResendTime = value;
                }
            }
            /// <summary>
            /// GPRS参数： 注册方式
            /// </summary>
            public byte RegeditMode
            {
                get
                {
                    return _RegeditMode;
                }
                set
                {
                    _RegeditMode = value;
                }
            }



            /// <summary>
            /// GPRS参数： 保留
            /// </summary>
            public byte reserve
            {
                get
                {
                    return _reserve;
                }
                set
                {
                    _reserve = value;
                }
            }
            /// <summary>
            /// GPRS参数： 重连时间
            /// </summary>
            public ushort ReconnTime
            {
                get
                {
                    return _ReconnTime;
                }
                set
                {
                    _ReconnTime = value;
                }
            }
            /// <summary>
            /// GPRS参数： 心跳时间
            /// </summary>
            public ushort HeartTime
            {
                get
                {
                    return _HeartTime;
                }
                set
                {
                    _HeartTime = value;
                }
            }

            /// <summary>
            /// GPRS参数： 注册包
            /// </summary>
            public GprsDataPack GprsPackReg
            {
                get
                {
                    return _GprsPackReg;
                }
                set
                {
                    _GprsPackReg = value;
                }
            }
            /// <summary>
            /// GPRS参数： 注册响应包
            /// </summary>
            public GprsDataPack GprsPackRegResp
            {
                get
                {
                    return _GprsPackRegResp;
                }
                set
                {
                    _GprsPackRegResp = value;
                }
            }


            /// <summary>
            /// GPRS参数： 断链包
            /// </summary>
            public GprsDataPack GprsPackDisConn
            {
                get
                {
                    return _GprsPackDisConn;
                }
                set
                {
                    _GprsPackDisConn = value;
                }
            }
            /// <summary>
            /// GPRS参数： 心跳
            /// </summary>
            public GprsDataPack GprsPackHeart
            {
                get
                {
                    return _GprsPackHeart;
                }
                set
                {
                    _GprsPackHeart = value;
                }
            }
            /// <summary>
            /// GPRS参数： 心跳响应包
            /// </summary>
            public GprsDataPack GprsPackHeartResp
            {
                get
                {
                    return _GprsPackHeartResp;
                }
                set
                {
                    _GprsPackHeartResp = value;
                }
            }







          
            public ushort GPRS_Enable
            {
                get
                {
                    return _GPRS_Enable;
                }
                set
                {
                    _GPRS_Enable = value;
                }
            }
            public ushort Domain_Enable
            {
                get
                {
                    return _Domain_Enable;
                }
                set
                {
                    _Domain_Enable = value;
                }
            }
            public string Domain
            {
                get
                {
                    return _Domain;
                }
                set
                {
                    _Domain = value;
                }
            }

            public ushort heartbeat
            {
                get
                {
                    return _heartbeat;
                }
                set
                {
                    _heartbeat = value;
                }
            }
            public string APN_Connect
            {
                get
                {
                    return _APN_Connect;
                }
                set
                {
                    _APN_Connect = value;
                }
            }

            public string APN_ID
            {
                get
                {
                    return _APN_ID;
                }
                set
                {
                    _APN_ID = value;
                }
            }

            public ushort Retransmit
            {
                get
                {
                    return _Retransmit;
                }
                set
                {
                    _Retransmit = value;
                }
            }





            public string APN_Password
            {
                get
                {
                    return _APN_Password;
                }
                set
                {
                    _APN_Password = value;
                }
            }


            public ushort[] TCP1_IP
            {
                get
                {
                    return _TCP1_IP;
                }
                set
                {
                    _TCP1_IP = value;
                }
            }

            public ushort TCP1_Port
            {
                get
                {
                    return _TCP1_Port;
                }
                set
                {
                    _TCP1_Port = value;
                }
            }
            public ushort TCP1_UDP
            {
                get
                {
                    return _TCP1_UDP;
                }
                set
                {
                    _TCP1_UDP = value;
                }
            }

            public ushort Heartbeat_Times1
            {
                get
                {
                    return _Heartbeat_Times1;
                }
                set
                {
                    _Heartbeat_Times1 = value;
                }
            }
            public ushort Reboot_Times1
            {
                get
                {
                    return _Reboot_Times1;
                }
                set
                {
                    _Reboot_Times1 = value;
                }
            }
       
            public ushort[] TCP2_IP
            {
                get
                {
                    return _TCP2_IP;
                }
                set
                {
                    _TCP2_IP = value;
                }
            }

            public ushort TCP2_Port
            {
                get
                {
                    return _TCP2_Port;
                }
                set
                {
                    _TCP2_Port = value;
                }
            }
            public ushort TCP2_UDP
            {
                get
                {
                    return _TCP2_UDP;
                }
                set
                {
                    _TCP2_UDP = value;
                }
            }

            public ushort Heartbeat_Times2
            {
                get
                {
                    return _Heartbeat_Times2;
                }
                set
                {
                    _Heartbeat_Times2 = value;
                }
            }
            public ushort Reboot_Times2
            {
                get
                {
                    return _Reboot_Times2;
                }
                set
                {
                    _Reboot_Times2 = value;
                }
            }
            public ushort APN_SET
            {
                get
                {
                    return _APN_SET;
                }
                set
                {
                    _APN_SET = value;
                }
            }
            /// <summary>
            /// Zeroes the numeric settings, sets the GPRS address, APN, user and password strings
            /// to empty, and creates five empty GprsDataPack objects, so those properties are
            /// non-null from the start. The Ali, HW and MQTT strings, the certificate buffers, the
            /// Domain and APN_* strings and both IP arrays stay null.
            /// </summary>
            public RegGPRS_COF_V30(byte _Addr, Modbus mb)
            {
                objMB = mb;
                Addr = _Addr;

                _CommDate = 0;
                _Protocol = 0;
                _ConnWays = 0;
                _ResendTime = 0;

                _RegeditMode = 0;


                _reserve = 0;
                _ReconnTime = 0;
                _HeartTime = 0;
    
                _GprsIp1 = "";
                _GprsIp2 = "";
                _GprsPort1 = 0;
                _GprsPort2 = 0;

                _GprsApn = "";
                _GprsUser = "";
                _GprsPwd = "";


                _GprsPackDisConn = new GprsDataPack();
                _GprsPackHeart = new GprsDataPack();
                _GprsPackHeartResp = new GprsDataPack();
                _GprsPackReg = new GprsDataPack();
                _GprsPackRegResp = new GprsDataPack();
            }

            /// <summary>
            /// Turns the first len bytes of src into two uppercase hex digits each, so {0x03, 0xE8}
            /// gives "03E8". A len of 0 gives an empty string, and a len larger than src.Length
            /// throws IndexOutOfRangeException.
            /// </summary>
            public string LoadByte2String(byte[] src, int len)
            {
                string parStr = "";
                for (int i = 0; i < len; i++)
                {
                    parStr += src[i].ToString("X2");
                }
                return parStr;
            }
            /// <summary>
            /// Packs a big-endian header of 8 bytes: a 2-byte command, a 4-byte address and a
            /// 2-byte length. It returns them as 16 hex digits. For example, cmd 0x0003, addr
            /// 0x3D800 and len 64 give "0003" + "0003D800" + "0040" = "00030003D8000040".
            /// </summary>
            public string LoadCustom(ushort cmd, uint addr, int len)
            {
                string re;
                // The buffer has room for 20 bytes, but only the 8 written below are encoded,
                // because pIndex is passed as the length.
                byte[] dataSend = new byte[20];
                int pIndex = 0; //地址指针(字节)
                dataSend[pIndex++] = (byte)(cmd >> 8);
                dataSend[pIndex++] = (byte)(cmd & 0x00FF);
                dataSend[pIndex++] = (byte)((addr >> 24) & 0xFF);
                dataSend[pIndex++] = (byte)((addr >> 16) & 0xFF);
                dataSend[pIndex++] = (byte)((addr >> 8) & 0xFF);
                dataSend[pIndex++] = (byte)((addr) & 0xFF);
                // Only the low 16 bits of len are kept. 70000 (0x11170) is sent as 0x1170, which
                // is 4464.
                dataSend[pIndex++] = (byte)((len >> 8) & 0xFF);
                dataSend[pIndex++] = (byte)(len & 0xFF);
                re = LoadByte2String(dataSend, pIndex);
                return re;
            }

        }
    }
}
