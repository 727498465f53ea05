/*
 * Keeps a remote unit's network and cloud settings as plain properties and reads part of them back
 * from the unit over Modbus. The constructor fixes one Modbus link and one slave address, and
 * every request reuses them. ReadCert first reads one holding register directly. It then fetches
 * three string blocks through a shared window. For each block, LoadCustom packs a command, an
 * address and a length into hex text. That text is written at 0x1200, and after a pause the reply
 * is read from 0x1204 and decoded byte by byte. Each write-then-read pair finishes before the next
 * request starts.
 */
using System;
using System.Threading;


namespace MelroVo
{
    public partial class RemoteMCU
    {
        /// <summary>
        /// One configurable packet: a type byte, a length byte and the packet content as text.
        /// </summary>
        public class GprsDataPack
        {

            /// <summary>
            /// len is stored apart from content, so setting one never updates the other. Both byte
            /// fields are limited to 0 through 255.
            /// </summary>
            private byte _type;
            private byte _len;
            private string _content;

            public byte type
            {
                get { return _type; }
                set { _type = value; }
            }
            public byte len
            {
                get { return _len; }
                set { _len = value; }
            }
            public string content
            {
                get { return _content; }
                set { _content = value; }
            }
        }
        /// <summary>
        /// Holds the three fields that LoadCustom packs into a request frame: a 16-bit command, a
        /// 32-bit address and a 16-bit length.
        /// </summary>
        public class CustomProtocol
        {
            private ushort _cmd;

	        private uint _addr;

	        /// <summary>
	        /// LoadCustom takes its length as an int and sends only the low 16 bits, so a value
	        /// held in this ushort always fits the frame unchanged.
	        /// </summary>
	        private ushort _len;

            public ushort cmd
            {
                get { return _cmd; }
                set { _cmd = value; }
            }
            public uint addr
            {
                get { return _addr; }
                set { _addr = value; }
            }
            public ushort len
            {
                get { return _len; }
                set { _len = value; }
            }
        }
        public partial class RegGPRS_COF
        {
            private const int TCP1_IP1_address = 0x0217;
            private const int APN_address = 0x02c0;
            private const int APN_set = 120;
            private const int Heartbeat = 0x0227;
            ///<summary>域名地址</summary>
            private const int DomainName = 0x06d0;

            private const int MaxGprsContent = 60;
            //GPRS信息        
            private const ushort A_GprsInfo = 0x8000;
            //IP
            private const ushort A_GprsIp = 0x8040;
            //Apn
            private const ushort A_GprsApn = 0x80c0;
            //USER
            private const ushort A_GprsUser = 0x8100;
            //Pwd
            private const ushort A_GprsPwd = 0x8140;

            /////////////云平台参数///////////////
            //MQTT相关配置的modbus地址
            private const ushort MqttClientId_address = 0xa000;
            private const ushort MqttUsename_address = 0xa040;
            private const ushort MqttPassword_address = 0xa080;
            private const ushort MqttInfo_address = 0xa0c0;
            private const ushort Publish_address = 0xa100;

            private const int Retransmit_Add = 0x005d;

            /// <summary>
            /// The spacing of these addresses matches the layout ReadCert parses from its 0xB000
            /// block. HW_DEVICE_KEY_address is 0x40 (64) past HW_DEVICE_ID_address, which is where
            /// the password loop starts. HW_SERVICE_ID_address is 0x80 (128) past it.
            /// ALI_DEVICE_NAME_address is 0xA0 (160) past it, exactly where the 160-byte request at
            /// 0xB000 ends.
            /// </summary>
            private const ushort HW_DEVICE_ID_address = 0xb000;
            private const ushort HW_DEVICE_KEY_address = 0xb040;
            private const ushort HW_SERVICE_ID_address = 0xb080;
            /// <summary>
            /// Measured from ALI_DEVICE_NAME_address, ALI_PRODUCT_KEY_address is 32 on and
            /// ALI_DEVICE_KEY_address is 96 on. These are the offsets at which ReadCert starts the
            /// product key and device key loops of its 0xB0A0 block. ReadCert writes the literal
            /// addresses, not these names.
            /// </summary>
            private const ushort ALI_DEVICE_NAME_address = 0xb0a0;
            private const ushort ALI_PRODUCT_KEY_address = 0xb0c0;
            private const ushort ALI_DEVICE_KEY_address = 0xb100;

            private const ushort HW_YUN_CERT_INDEX_address = 0xc000;
            private const ushort HW_YUN_CERT_1_address = 0xd000;
            private const ushort HW_YUN_CERT_2_address = 0xe000;
            private const ushort HW_YUN_CERT_3_address = 0xf000;

            private const ushort GprsPackReg_address = 0x9000;	//登陆注册包
            private const ushort GprsPackRegResp_address = 0x9040;//登陆注册回复
            private const ushort GprsPackDisConn_address = 0x9080;//断开注册包
            private const ushort GprsPackHeart_address = 0x90c0;	//心跳包
            private const ushort GprsPackHeartResp_address = 0x9100;//心跳回复

            /// <summary>
            /// Only its property assigns _Ali_Connect_Mode. The three Ali strings after it are
            /// replaced by ReadCert when its last block decodes.
            /// </summary>
            private string _Ali_Connect_Mode;
            private string _Ali_ProductKey;
            private string _Ali_DeviceName;
            private string _Ali_DeviceKey;
            /// <summary>
            /// Holds the low byte of holding register 0x005F, stored by the first step of ReadCert.
            /// </summary>
            private byte _Hw_connect_mode;
            /// <summary>
            /// ReadCert overwrites _Hw_device_id, _Hw_device_pwd, _Hw_service_id and
            /// _Hw_Private_key_pwd. The directory strings, certificate arrays and update flags
            /// change only through their properties.
            /// </summary>
            private string _Hw_device_id;
            private string _Hw_device_pwd;
            private string _Hw_service_id;
            private string _Hw_Private_key_pwd;
            private string _Hw_device_cert_dir;
            private string _Hw_device_cert_key_dir;
            private byte[] _Hw_device_cert;
            private byte[] _Hw_device_cert_key;
            private byte _Hw_device_cert_update;
            private byte _Hw_device_cert_key_update;

            private string _GprsIp1;
            private ushort _GprsPort1;
            private string _GprsIp2;
            private ushort _GprsPort2;
            private string _GprsApn1;
            private string _GprsUser1;
            private string _GprsPwd1;
            private string _GprsApn2;
            private string _GprsUser2;
            private string _GprsPwd2;

            private string _MqttClientId;
            private string _MqttUsename;
            private string _MqttPassword;
            private string _MqttInfo;
            private string _Publish;
            private ushort _Retransmit;

            private byte _CommDate;
            private byte _Protocol;
            private byte _ConnWays; //0 短链接，1 长链接

            private byte _ResendTime;
            private byte _RegeditMode;
            private byte _reserve;
            private ushort _ReconnTime;			//超时重连时间
            private ushort _HeartTime;			//心跳间隔

            private GprsDataPack _GprsPackReg;		//登陆注册包
            private GprsDataPack _GprsPackRegResp;	//登陆注册回复
            private GprsDataPack _GprsPackDisConn;	//断开注册包
            private GprsDataPack _GprsPackHeart;	//心跳包
            private GprsDataPack _GprsPackHeartResp;//心跳回复

            //RegisterInfo
            private ushort _GPRS_Enable;
            private ushort _Domain_Enable;
            private string _Domain;

            private ushort _heartbeat;//心跳间隔

            private string _APN_Connect;
            private string _APN_ID;
            private string _APN_Password;

            /// <summary>
            /// No length is given here, and the constructor does not create these arrays, so both
            /// stay null until assigned.
            /// </summary>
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
            /// Every request in ReadCert goes through this link. The three 200 ms sleeps run on the
            /// calling thread, so a full ReadCert blocks for at least 600 ms plus the transfer
            /// time.
            /// </summary>
            private Modbus objMB;

            /// <summary>
            /// Sent as ToString("X2") text on every request, so 1 becomes "01" and 200 becomes
            /// "C8".
            /// </summary>
            private byte Addr;

            public string Ali_Connect_Mode
            {
                get { return _Ali_Connect_Mode; }
                set { _Ali_Connect_Mode = value; }
            }

            public string Ali_ProductKey
            {
                get { return _Ali_ProductKey; }
                set { _Ali_ProductKey = value; }
            }
            public string Ali_DeviceName
            {
                get { return _Ali_DeviceName; }
                set { _Ali_DeviceName = value; }
            }

            public string Ali_DeviceKey
            {
                get { return _Ali_DeviceKey; }
                set { _Ali_DeviceKey = value; }
            }


            public byte Hw_connect_mode
            {
                get { return _Hw_connect_mode; }
                set { _Hw_connect_mode = value; }
            }

            public string Hw_device_id
            {
                get { return _Hw_device_id; }
                set { _Hw_device_id = value; }
            }
            public string Hw_device_pwd
            {
                get { return _Hw_device_pwd; }
                set { _Hw_device_pwd = value; }
            }
            public string Hw_service_id
            {
                get { return _Hw_service_id; }
                set { _Hw_service_id = value; }
            }
            public string Hw_Private_key_pwd
            {
                get { return _Hw_Private_key_pwd; }
                set { _Hw_Private_key_pwd = value; }
            }
            public string Hw_device_cert_dir
            {
                get { return _Hw_device_cert_dir; }
                set { _Hw_device_cert_dir = value; }
            }
            public string Hw_device_cert_key_dir
            {
                get { return _Hw_device_cert_key_dir; }
                set { _Hw_device_cert_key_dir = value; }
            }
            public byte[] Hw_device_cert
            {
                get { return _Hw_device_cert; }
                set { _Hw_device_cert = value; }
            }
            public byte[] Hw_device_cert_key
            {
                get { return _Hw_device_cert_key; }
                set { _Hw_device_cert_key = value; }
            }

            public byte Hw_device_cert_update
            {
                get { return _Hw_device_cert_update; }
                set { _Hw_device_cert_update = value; }
            }
            public byte Hw_device_cert_key_update
            {
                get { return _Hw_device_cert_key_update; }
                set { _Hw_device_cert_key_update = value; }
            }

            public string GprsIp1
            {
                get { return _GprsIp1; }
                set { _GprsIp1 = value; }
            }

            public ushort GprsPort1
            {
                get { return _GprsPort1; }
                set { _GprsPort1 = value; }
            }
            public string GprsIp2
            {
                get { return _GprsIp2; }
                set { _GprsIp2 = value; }
            }

            public ushort GprsPort2
            {
                get { return _GprsPort2; }
                set { _GprsPort2 = value; }
            }
            public string GprsApn1
            {
                get { return _GprsApn1; }
                set { _GprsApn1 = value; }
            }
            public string GprsUser1
            {
                get { return _GprsUser1; }
                set { _GprsUser1 = value; }
            }
            public string GprsPwd1
            {
                get { return _GprsPwd1; }
                set { _GprsPwd1 = value; }
            }
            public string GprsApn2
            {
                get { return _GprsApn2; }
                set { _GprsApn2 = value; }
            }
            public string GprsUser2
            {
                get { return _GprsUser2; }
                set { _GprsUser2 = value; }
            }
            public string GprsPwd2
            {
                get { return _GprsPwd2; }
                set { _GprsPwd2 = value; }
            }

            public string MqttClientId
            {
                get { return _MqttClientId; }
                set { _MqttClientId = value; }
            }
            public string MqttUsename
            {
                get { return _MqttUsename; }
                set { _MqttUsename = value; }
            }
            public string MqttPassword
            {
                get { return _MqttPassword; }
                set { _MqttPassword = value; }
            }
            public string MqttInfo
            {
                get { return _MqttInfo; }
                set { _MqttInfo = value; }
            }
            public string Publish
            {
                get { return _Publish; }
                set { _Publish = value; }
            }

            public ushort Retransmit
            {
                get { return _Retransmit; }
                set { _Retransmit = value; }
            }

            public byte CommDate
            {
                get { return _CommDate; }
                set { _CommDate = value; }
            }
            public byte Protocol
            {
                get { return _Protocol; }
                set { _Protocol = value; }
            }
            public byte ConnWays
            {
                get { return _ConnWays; }
                set { _ConnWays = value; }
            }
            public byte ResendTime
            {
                get { return _ResendTime; }
                set { _ResendTime = value; }
            }
            public byte RegeditMode
            {
                get { return _RegeditMode; }
                set { _RegeditMode = value; }
            }
            public byte reserve
            {
                get { return _reserve; }
                set { _reserve = value; }
            }
            public ushort ReconnTime
            {
                get { return _ReconnTime; }
                set { _ReconnTime = value; }
            }
            public ushort HeartTime
            {
                get { return _HeartTime; }
                set { _HeartTime = value; }
            }

            public GprsDataPack GprsPackReg
            {
                get { return _GprsPackReg; }
                set { _GprsPackReg = value; }
            }
            public GprsDataPack GprsPackRegResp
            {
                get { return _GprsPackRegResp; }
                set { _GprsPackRegResp = value; }
            }
            public GprsDataPack GprsPackDisConn
            {
                get { return _GprsPackDisConn; }
                set { _GprsPackDisConn = value; }
            }
            public GprsDataPack GprsPackHeart
            {
                get { return _GprsPackHeart; }
                set { _GprsPackHeart = value; }
            }
            public GprsDataPack GprsPackHeartResp
            {
                get { return _GprsPackHeartResp; }
                set { _GprsPackHeartResp = value; }
            }

            ///////////////APN新增//////////////////////////////
            public ushort GPRS_Enable
            {
                get { return _GPRS_Enable; }
                set { _GPRS_Enable = value; }
            }
            public ushort Domain_Enable
            {
                get { return _Domain_Enable; }
                set { _Domain_Enable = value; }
            }
            public string Domain
            {
                get { return _Domain; }
                set { _Domain = value; }
            }
            public ushort heartbeat
            {
                get { return _heartbeat; }
                set { _heartbeat = value; }
            }

            public string APN_Connect
            {
                get { return _APN_Connect; }
                set { _APN_Connect = value; }
            }
            public string APN_ID
            {
                get { return _APN_ID; }
                set { _APN_ID = value; }
            }
            public string APN_Password
            {
                get { return _APN_Password; }
                set { _APN_Password = value; }
            }
            public ushort[] TCP1_IP
            {
                get { return _TCP1_IP; }
                set { _TCP1_IP = value; }
            }
            public ushort TCP1_Port
            {
                get { return _TCP1_Port; }
                set { _TCP1_Port = value; }
            }
            public ushort TCP1_UDP
            {
                get { return _TCP1_UDP; }
                set { _TCP1_UDP = value; }
            }


            public ushort Heartbeat_Times1
            {
                get { return _Heartbeat_Times1; }
                set { _Heartbeat_Times1 = value; }
            }
            public ushort Reboot_Times1
            {
                get { return _Reboot_Times1; }
                set { _Reboot_Times1 = value; }
            }



            public ushort[] TCP2_IP
            {
                get { return _TCP2_IP; }
                set { _TCP2_IP = value; }
            }
            public ushort TCP2_Port
            {
                get { return _TCP2_Port; }
                set { _TCP2_Port = value; }
            }
            public ushort TCP2_UDP
            {
                get { return _TCP2_UDP; }
                set { _TCP2_UDP = value; }
            }
            public ushort Heartbeat_Times2
            {
                get { return _Heartbeat_Times2; }
                set { _Heartbeat_Times2 = value; }
            }
            public ushort Reboot_Times2
            {
                get { return _Reboot_Times2; }
                set { _Reboot_Times2 = value; }
            }
            public ushort APN_SET
            {
                get { return _APN_SET; }
                set { _APN_SET = value; }
            }
            /// <summary>
            /// Strings start empty and the five packet objects are created here, so the getters
            /// never return null for them. The certificate arrays and the TCP address arrays stay
            /// null until a caller sets them.
            /// </summary>
            public RegGPRS_COF(byte _Addr, Modbus mb)
            {

                // objMB and Addr are the only values taken from the caller. No member reassigns
                // them, so they stay fixed for the object's life.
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

                // The Ali, MQTT, APN, Domain and Publish strings are not assigned in this
                // constructor and start null, unlike the GPRS and Hw strings set here.
                _GprsIp1 = "";
                _GprsIp2 = "";
                _GprsPort1 = 0;
                _GprsPort2 = 0;

                _GprsApn1 = "";
                _GprsUser1 = "";
                _GprsPwd1 = "";
                _GprsApn2 = "";
                _GprsUser2 = "";
                _GprsPwd2 = "";

                _Hw_connect_mode = 0;
                _Hw_device_id = "";
                _Hw_device_pwd = "";
                _Hw_service_id = "";
                _Hw_Private_key_pwd = "";
                _Hw_device_cert_dir = "";
                _Hw_device_cert_key_dir = "";

                // A new GprsDataPack has type 0, len 0 and a null content, because that class sets
                // no defaults.
                _GprsPackDisConn = new GprsDataPack();
                _GprsPackHeart = new GprsDataPack();
                _GprsPackHeartResp = new GprsDataPack();
                _GprsPackReg = new GprsDataPack();
                _GprsPackRegResp = new GprsDataPack();


            }
            /// <summary>
            /// Turns the first len bytes into two uppercase hex digits each. For example, {0x12,
            /// 0xAB} becomes "12AB". len must not exceed src.Length.
            /// </summary>
            public string LoadByte2String(byte[] src, int len)
            {
                // The string is built by repeated concatenation. A len of 0 or below skips the
                // loop and returns an empty string.
                string dst = "";
                for (int i = 0; i < len; i++)
                {
                    // X2 always pads to two digits, so 0x05 gives "05" and each byte adds exactly
                    // two characters.
                    dst += src[i].ToString("X2");
                }
                return dst;
            }

            /// <summary>
            /// Builds an 8-byte big-endian request: 2 bytes of command, 4 of address and 2 of
            /// length. For example, LoadCustom(0x8300, 0xC006, 32) gives "83000000C0060020". Only
            /// the low 16 bits of len are sent.
            /// </summary>
            public string LoadCustom(ushort cmd, uint addr, int len)
            {
                string str;
                // Only the first n entries are converted, so the rest of the 20-byte buffer never
                // reaches the output.
                byte[] buf = new byte[20];
                int n = 0;

                buf[n++] = (byte)(cmd >> 8);
                buf[n++] = (byte)(cmd & 0xff);
                buf[n++] = (byte)((addr >> 24) & 0xff);
                buf[n++] = (byte)((addr >> 16) & 0xff);
                buf[n++] = (byte)((addr >> 8) & 0xff);
                buf[n++] = (byte)(addr & 0xff);
                // Casting to byte keeps bits 8 to 15 of len. For a len of 160 the two length bytes
                // are 00 and A0.
                buf[n++] = (byte)(len >> 8);
                buf[n++] = (byte)(len & 0xff);


                // The result is 16 hex characters, which is 8 bytes or four 16-bit registers.
                // Written at 0x1200, the frame fills 0x1200 to 0x1203 and stops just before the
                // reply window at 0x1204.
                str = LoadByte2String(buf, n);
                return str;
            }

            /// <summary>
            /// Reads the connection mode directly, then fetches three string blocks through an
            /// indirect window. For each block it writes a request frame to register 0x1200, waits,
            /// and reads the reply starting at 0x1204.
            /// </summary>
            public MODBUSRESULT ReadCert()
            {
                // Fields are updated step by step. If a later step fails, values stored by earlier
                // steps stay set, and the rest keep their previous values.
                string buf = "";
                string wbuf;
                MODBUSRESULT ret;
                buf = "";
                // Function 0x03 reads holding registers. Here it reads one register at 0x005F.
                ret = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03,
                    0x005f, 1, out buf);
                if (ret == MODBUSRESULT.OK)
                {
                    try
                    {
                        // Only the low 8 bits of the register are kept.
                        _Hw_connect_mode = (byte)Convert.ToUInt16(Modbus.GetRegValue(buf, 0, 1), 16);
                    }
                    catch
                    {
                        // Any parse exception reports DataFormatError and stops the call. Examples
                        // are reply text that is not hex, or a value over 16 bits that
                        // Convert.ToUInt16 rejects.
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    // A failed direct read ends the call before any window request is written.
                    return ret;
                }
                // Each block below is requested at 0x1200 and read back from 0x1204; a failed
                // request or read ends the call with its result.
                buf = "";
                wbuf = LoadCustom(0x8300, 0xc006, 32);
                // Function 0x10 writes multiple registers. The 16-character frame from LoadCustom
                // lands at 0x1200.
                ret = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, wbuf);
                if (ret != MODBUSRESULT.OK)
                    return ret;
                // Gives the device 200 ms to place the requested data in the reply window before
                // it is read.
                Thread.Sleep(200);

                // 16 registers give the 32 bytes requested by the frame above.
                ret = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 16, out buf);
                if (ret == MODBUSRESULT.OK)
                {
                    try
                    {
                        string str = "";
                        // At most the 32 requested bytes are scanned. A field with no terminator
                        // gives a 32-character string. For example, 61 62 00 gives "ab".
                        for (int i = 0; i < 32; i++)
                        {
                            string tmp = Modbus.GetByteValue(buf, i, 1);
                            // A 0x00 or 0xFF byte ends the string, so neither value can appear
                            // inside a stored text.
                            if (tmp == "00" || tmp == "FF")
                            {
                                break;
                            }
                            // Each byte becomes one char directly, so only single-byte characters
                            // come back unchanged.
                            str += (char)Convert.ToByte(Modbus.GetByteValue(buf, i, 1), 16);
                        }
                        Hw_Private_key_pwd = str;
                    }
                    catch
                    {
                        // Hw_Private_key_pwd is assigned only after the loop completes, so an
                        // exception during decoding leaves its previous value in place.
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    // A failed read leaves this request frame in the request registers. The next
                    // block's write, or a later ReadCert, replaces it.
                    return ret;
                }
                // Requests 160 bytes starting at 0xB000. The reply holds three fixed-width fields
                // one after another.
                buf = "";
                wbuf = LoadCustom(0x8300, 0xB000, 160);
                // Rewrites the same four request registers, replacing the frame of the previous
                // block.
                ret = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, wbuf);
                if (ret != MODBUSRESULT.OK)
                    return ret;

                Thread.Sleep(200);
                // 96 registers make 192 bytes. Only the first 160 are parsed.
                ret = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 96, out buf);
                if (ret == MODBUSRESULT.OK)
                {
                    try
                    {
                        string str, tmp;
                        str = "";
                        // Bytes 0 to 63 hold the device id.
                        for (int i = 0; i < 64; i++)
                        {
                            tmp = Modbus.GetByteValue(buf, i, 1);
                            if (tmp == "00" || tmp == "FF")
                            {
                                break;
                            }
                            str += (char)Convert.ToByte(Modbus.GetByteValue(buf, i, 1), 16);
                        }
                        // Example: a reply starting 41 42 00 gives "AB", and scanning stops at
                        // that 00 well before byte 63.
                        _Hw_device_id = str;

                        // Each field starts at its own fixed offset, so a terminator early in the
                        // device id or password never shifts where the next field begins.
                        str = "";
                        // The device password runs from byte 64 up to the MaxAlmInfo boundary. The
                        // service id starts at that same boundary, so the two loops must share it.
                        for (int i = 64; i < MaxAlmInfo; i++)
                        {
                            tmp = Modbus.GetByteValue(buf, i, 1);
                            if (tmp == "00" || tmp == "FF")
                            {
                                break;
                            }
                            str += (char)Convert.ToByte(Modbus.GetByteValue(buf, i, 1), 16);
                        }
                        _Hw_device_pwd = str;

                        str = "";
                        // The service id loop stops at byte 159, the last of the 160 requested.
                        // Bytes 160 to 191 of the 96-register reply are never read.
                        for (int i = MaxAlmInfo; i < 160; i++)
                        {
                            tmp = Modbus.GetByteValue(buf, i, 1);
                            if (tmp == "00" || tmp == "FF")
                            {
                                break;
                            }
                            str += (char)Convert.ToByte(Modbus.GetByteValue(buf, i, 1), 16);
                        }
                        // The device id and password are already stored at this point. An
                        // exception while decoding the service id therefore still leaves them
                        // updated.
                        _Hw_service_id = str;

                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return ret;
                }

                // Requests 160 bytes starting at 0xB0A0, which hold the three fields parsed below.
                buf = "";
                // 0xB0A0 is 0xB000 plus 160, so this block starts right after the range fetched by
                // the previous request.
                wbuf = LoadCustom(0x8300, 0xB0A0, 160);
                ret = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, wbuf);
                if (ret != MODBUSRESULT.OK)
                    return ret;

                Thread.Sleep(200);
                // The same 96-register read as the previous block. The three loops below again
                // stop at byte 159.
                ret = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 96, out buf);
                if (ret == MODBUSRESULT.OK)
                {
                    try
                    {
                        string str, tmp;
                        str = "";
                        // Device name occupies bytes 0 to 31.
                        for (int i = 0; i < 32; i++)
                        {
                            tmp = Modbus.GetByteValue(buf, i, 1);
                            if (tmp == "00" || tmp == "FF")
                            {
                                break;
                            }
                            str += (char)Convert.ToByte(Modbus.GetByteValue(buf, i, 1), 16);
                        }
                        // The device name loop stops at byte 31 even without a terminator, so at
                        // most 32 characters are kept.
                        _Ali_DeviceName = str;

                        str = "";
                        // Product key occupies bytes 32 to 95, and device key bytes 96 to 159.
                        for (int i = 32; i < 96; i++)
                        {
                            tmp = Modbus.GetByteValue(buf, i, 1);
                            if (tmp == "00" || tmp == "FF")
                            {
                                break;
                            }
                            str += (char)Convert.ToByte(Modbus.GetByteValue(buf, i, 1), 16);
                        }
                        // A product key of 64 bytes with no 00 or FF byte is kept in full as 64
                        // characters.
                        _Ali_ProductKey = str;

                        str = "";
                        for (int i = 96; i < 160; i++)
                        {
                            tmp = Modbus.GetByteValue(buf, i, 1);
                            if (tmp == "00" || tmp == "FF")
                            {
                                break;
                            }
                            str += (char)Convert.ToByte(Modbus.GetByteValue(buf, i, 1), 16);
                        }
                        // The device key is the last value stored. An exception before this line
                        // leaves it unchanged while earlier Ali strings are already replaced.
                        _Ali_DeviceKey = str;

                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                // ret is OK here after all three Ali strings are stored. If the last read failed,
                // ret is that result, returned unchanged.
                return ret;
            }

        }
    }
}
