/*
 * Turns GPRS and MQTT settings into hex text and writes them to a remote device as a series of
 * Modbus write-multiple-register requests. It also holds Ethernet settings state, along with
 * helpers that turn bytes and header fields into the same kind of hex text. Write builds each
 * settings block as fixed-width hex, puts an eight-byte header from LoadCustom in front of it, and
 * sends it to register 0x1200 of the device at Addr through objMB. The blocks go out in a fixed
 * order. The first write that does not return OK ends the call with that result, so no later block
 * is sent. The RegEthernet_COF part holds pass-through properties over its fields and a
 * constructor that allocates the address arrays.
 */
using System;
using System.Data;
using System.Net.Sockets;
using System.Text;


namespace MelroVo
{
    public partial class RemoteMCU
    {
        public partial class RegGPRS_COF
        {
            /// <summary>
            /// Sends nine requests in order: channel settings, the two server addresses, MQTT
            /// credentials, MQTT info and publish topic, APN login, five packet templates, and
            /// finally the retransmit value. Each of the first eight is "header + payload" hex
            /// text, where the header names a target area and a length. The last request is a bare
            /// register value. Because the method returns on the first failure, a failure partway
            /// through leaves the earlier blocks written and the later ones unsent.
            /// </summary>
            public MODBUSRESULT Write()
            {
                string str = "";
                string str2 = "";

                // Sized well above the ten bytes the channel block uses. Later steps replace this
                // reference with the arrays returned by Encoding.ASCII.GetBytes, so the 64-byte
                // size only matters for this first block.
                byte[] tmpbuf = new byte[64];
                int cnt = 0;

                // 通信信道
                cnt = 0;
                
                // The channel block is six single bytes followed by two 16-bit values, ten bytes
                // in all, so cnt ends at 10.
                tmpbuf[cnt++] = _CommDate;
                tmpbuf[cnt++] = _Protocol;
                tmpbuf[cnt++] = _ConnWays;
                tmpbuf[cnt++] = _ResendTime;
                tmpbuf[cnt++] = _RegeditMode;
                tmpbuf[cnt++] = _reserve;
                // The 16-bit values go low byte first. For example, a ReconnTime of 300 (0x012C)
                // becomes bytes 2C 01, and a HeartTime of 60 (0x003C) becomes 3C 00.
                tmpbuf[cnt++] = (byte)(_ReconnTime&0xff);
                tmpbuf[cnt++] = (byte)(_ReconnTime >> 8);
                tmpbuf[cnt++] = (byte)(_HeartTime & 0xff);
                tmpbuf[cnt++] = (byte)(_HeartTime >> 8);
                // Hex-encodes exactly the cnt bytes filled above, so the rest of the 64-byte
                // buffer is ignored.
                str = LoadByte2String(tmpbuf, cnt);
                // The header carries the command 0x8200, the target 0x8000 and the length cnt.
                // Traced through LoadCustom, this gives "820000008000000A". Inserting it at index
                // 0 places it ahead of the payload.
                str2 = LoadCustom(0x8200, 0x8000, cnt);
                str = str.Insert(0, str2);
                // The slave address is sent as two uppercase hex digits, with function code 16
                // (write multiple registers) and start register 0x1200. A non-OK result ends the
                // method before any later block is built.
                MODBUSRESULT result = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, str);       // 配置GPRS设备
                if (result != MODBUSRESULT.OK)
                    return result;

                // Both the text and the length counter must start fresh, or the server-address
                // block would carry the channel bytes and pad from the wrong position.
                str = "";
                cnt = 0;
                //IP地址1
                //端口
                if (!String.IsNullOrEmpty(_GprsIp1))
                {
                    // Non-ASCII characters come out of Encoding.ASCII as '?'. Text longer than
                    // MaxGprsContent bytes is cut to that length, so the field never grows past
                    // its fixed width.
                    tmpbuf = Encoding.ASCII.GetBytes(_GprsIp1);
                    cnt = tmpbuf.Length;
                    if (cnt > MaxGprsContent)
                    {
                        cnt = MaxGprsContent;
                    }
                    for (int i = 0; i < cnt; i++)
                    {
                        str += tmpbuf[i].ToString("X2");
                    }
                }

                // Pads the address field with zero bytes up to MaxGprsContent. An empty or null
                // address leaves cnt at 0, so the whole field is zeros.
                for (int i = cnt; i < MaxGprsContent; i++)
                {
                    str += "00";
                }

                // Takes the first two bytes of BitConverter.GetBytes, which follow the machine's
                // byte order. On a little-endian host, port 8080 (0x1F90) is written as "901F".
                byte[] tmpbuf1 = BitConverter.GetBytes(_GprsPort1);
                str += tmpbuf1[0].ToString("X2");
                str += tmpbuf1[1].ToString("X2");
                // Two zero bytes follow the port, so each server entry takes MaxGprsContent + 4
                // bytes and the second entry starts at a fixed offset.
                str += "0000";

                // IP地址2
                //端口
                cnt = 0;
                // cnt was cleared just above. Without that, an empty second address would start
                // its padding from the first address's length, and the entry would be too short.
                if (!String.IsNullOrEmpty(_GprsIp2))
                {
                    tmpbuf = Encoding.ASCII.GetBytes(_GprsIp2);
                    cnt = tmpbuf.Length;
                    if (cnt > MaxGprsContent)
                    {
                        cnt = MaxGprsContent;
                    }
                    for (int i = 0; i < cnt; i++)
                    {
                        str += tmpbuf[i].ToString("X2");
                    }
                }

                for (int i = cnt; i < MaxGprsContent; i++)
                {
                    str += "00";
                }

                tmpbuf1 = BitConverter.GetBytes(_GprsPort2);
                str += tmpbuf1[0].ToString("X2");
                str += tmpbuf1[1].ToString("X2");
                str += "0000";
                // The header targets 0x8040 and gives MaxAlmInfo as the length rather than the
                // length of the text built here.
                str2 = LoadCustom(0x8200, 0x8040,  MaxAlmInfo);
                str = str.Insert(0, str2);

                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, str);       // 配置GPRS设备
                if (result != MODBUSRESULT.OK)
                    return result;


                // This block is three fields of exactly 64 bytes each: client id at offsets 0–63,
                // user name at 64–127 and password at 128–191. Unlike the server fields, the limit
                // here is the literal 64, not MaxGprsContent.
                str = "";
                cnt = 0;
                //获取MQTT  ClientId 0-63
                if (!String.IsNullOrEmpty(_MqttClientId))
                {
                    tmpbuf = Encoding.ASCII.GetBytes(_MqttClientId);
                    cnt = tmpbuf.Length;
                    if (cnt > 64)
                    {
                        cnt = 64;
                    }
                    for (int i = 0; i < cnt; i++)
                    {
                        str += tmpbuf[i].ToString("X2");
                    }
                }

                // Fills the client id out to 64 bytes. For example, a five-character id gets 59
                // "00" pairs, so the user name always begins at byte 64.
                for (int i = cnt; i < 64; i++)
                {
                    str += "00";
                }

                // MQTT Username  64-127

                cnt = 0;
                if (!String.IsNullOrEmpty(_MqttUsename))
                {
                    tmpbuf = Encoding.ASCII.GetBytes(_MqttUsename);
                    cnt = tmpbuf.Length;
                    if (cnt > 64)
                    {
                        cnt = 64;
                    }
                    for (int i = 0; i < cnt; i++)
                    {
                        str += tmpbuf[i].ToString("X2");
                    }
                }

                for (int i = cnt; i < 64; i++)
                {
                    str += "00";
                }

                // MQTT password 128-191
                cnt = 0;
                if (!String.IsNullOrEmpty(_MqttPassword))
                {
                    tmpbuf = Encoding.ASCII.GetBytes(_MqttPassword);
                    cnt = tmpbuf.Length;
                    if (cnt > 64)
                    {
                        cnt = 64;
                    }
                    for (int i = 0; i < cnt; i++)
                    {
                        str += tmpbuf[i].ToString("X2");
                    }
                }

                for (int i = cnt; i < 64; i++)
                {
                    str += "00";
                }

                // The length of 192 is the three 64-byte fields. The target 0xA000 is the start of
                // the MQTT area.
                str2 = LoadCustom(0x8200, 0xA000, 192);
                str = str.Insert(0, str2);

                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, str);       // 配置GPRS设备
                if (result != MODBUSRESULT.OK)
                    return result;

                // 获取MQTT Info 0-63

                str = "";
                cnt = 0;
                // The info and publish topic fields use the same 64-byte truncate-and-pad rule,
                // giving a 128-byte payload.
                if (!String.IsNullOrEmpty(_MqttInfo))
                {
                    tmpbuf = Encoding.ASCII.GetBytes(_MqttInfo);
                    cnt = tmpbuf.Length;
                    if (cnt > 64)
                    {
                        cnt = 64;
                    }
                    for (int i = 0; i < cnt; i++)
                    {
                        str += tmpbuf[i].ToString("X2");
                    }
                }

                for (int i = cnt; i < 64; i++)
                {
                    str += "00";
                }

                // 发布主题  64-127

                cnt = 0;
                if (!String.IsNullOrEmpty(_Publish))
                {
                    tmpbuf = Encoding.ASCII.GetBytes(_Publish);
                    cnt = tmpbuf.Length;
                    if (cnt > 64)
                    {
                        cnt = 64;
                    }
                    for (int i = 0; i < cnt; i++)
                    {
                        str += tmpbuf[i].ToString("X2");
                    }
                }

                for (int i = cnt; i < 64; i++)
                {
                    str += "00";
                }
                
                // 0xA0C0 is 0xA000 + 192, the position just after the credentials block. The
                // length field again gives MaxAlmInfo.
                str2 = LoadCustom(0x8200, 0xA0C0, MaxAlmInfo);
                str = str.Insert(0, str2);

                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, str);       // 配置GPRS设备
                if (result != MODBUSRESULT.OK)
                    return result;
                // 获取APN 1
                str = "";
                cnt = 0;

                // APN, user name and password are each cut to MaxGprsContent bytes, but their
                // padding loops run to 64. Each field is therefore 64 bytes wide when
                // MaxGprsContent is 64 or less.
                if (!String.IsNullOrEmpty(_GprsApn1))
                {
                    tmpbuf = Encoding.ASCII.GetBytes(_GprsApn1);
                    cnt = tmpbuf.Length;
                    if (cnt > MaxGprsContent)
                    {
                        cnt = MaxGprsContent;
                    }
                    for(int i = 0; i < cnt; i ++)
                    {
                        str += tmpbuf[i].ToString("X2");
                    }
                }
                
                // Pads the APN to 64 bytes so that the user name starts at byte 64 of this
                // payload.
                for (int i = cnt; i < 64; i++)
                {
                    str += "00";
                }

                // 用户名
                cnt = 0;
                if (!String.IsNullOrEmpty(_GprsUser1))
                {
                    tmpbuf = Encoding.ASCII.GetBytes(_GprsUser1);
                    cnt = tmpbuf.Length;
                    if (cnt > MaxGprsContent)
                    {
                        cnt = MaxGprsContent;
                    }
                    for (int i = 0; i < cnt; i++)
                    {
                        str += tmpbuf[i].ToString("X2");
                    }
                }

                // Pads the user name to 64 bytes, so the password starts at byte 128.
                for (int i = cnt; i < 64; i++)
                {
                    str += "00";
                }

                // 密码
                cnt = 0;
                if (!String.IsNullOrEmpty(_GprsPwd1))
                {
                    tmpbuf = Encoding.ASCII.GetBytes(_GprsPwd1);
                    cnt = tmpbuf.Length;
                    if (cnt > MaxGprsContent)
                    {
                        cnt = MaxGprsContent;
                    }
                    for (int i = 0; i < cnt; i++)
                    {
                        str += tmpbuf[i].ToString("X2");
                    }
                }

                for (int i = cnt; i < 64; i++)
                {
                    str += "00";
                }

                // The three 64-byte fields give 192 bytes, aimed at 0x80C0.
                str2 = LoadCustom(0x8200, 0x80C0, 192);
                str = str.Insert(0, str2);

                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, str);       // 配置GPRS设备
                if (result != MODBUSRESULT.OK)
                    return result;

                str = "";
                cnt = 0;
                // Each packet template starts with its type byte, then a byte count, then the
                // content and zero padding.
                str += _GprsPackReg.type.ToString("X2");
                // For the HEX type, len counts hex characters, so the byte count written is len /
                // 2. For example, len 6 with content "0A0B0C" writes count 03, then the content,
                // then padding starting at byte 3.
                if (_GprsPackReg.type == (byte)DATA_TYPE.HEX)
                {
                    str += (_GprsPackReg.len/2).ToString("X2");
                    if (!String.IsNullOrEmpty(_GprsPackReg.content))
                    {
                        cnt = (_GprsPackReg.len / 2);
                        if (cnt > MaxGprsContent)
                        {
                            cnt = MaxGprsContent;
                        }
                        // HEX content is already hex text, so it is appended as it stands. cnt
                        // only decides where the padding starts.
                        str += _GprsPackReg.content;
                    }

                    // Pads the content area to MaxGprsContent + 2 bytes. Together with the type
                    // and count bytes, a template whose content matches its count takes
                    // MaxGprsContent + 4 bytes.
                    for (int i = cnt; i < (MaxGprsContent + 2); i++)
                    {
                        str += "00";
                    }
                }
                else
                {
                    // For any other type, len is written unchanged as the count, and the content
                    // is ASCII-encoded and cut to MaxGprsContent bytes, in the same way as the
                    // address fields.
                    str += _GprsPackReg.len.ToString("X2");
                    if (!String.IsNullOrEmpty(_GprsPackReg.content))
                    {
                        tmpbuf = Encoding.ASCII.GetBytes(_GprsPackReg.content);
                        cnt = tmpbuf.Length;
                        if (cnt > MaxGprsContent)
                        {
                            cnt = MaxGprsContent;
                        }
                        for (int i = 0; i < cnt; i++)
                        {
                            str += tmpbuf[i].ToString("X2");
                        }
                    }

                    for(int i = cnt; i < (MaxGprsContent +2); i ++)
                    {
                        str += "00";
                    }
                }
                
                // The registration template targets 0x9000 with a length of 64. The following
                // templates step by 0x40, matching that 64-byte slot.
                str2 = LoadCustom(0x8200, 0x9000, 64);
                str = str.Insert(0, str2);

                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, str);       // 配置GPRS设备
                if (result != MODBUSRESULT.OK)
                    return result;

                str = "";
                cnt = 0;
                // The registration response template uses the same layout and goes to 0x9040.
                str += _GprsPackRegResp.type.ToString("X2");
                if (_GprsPackRegResp.type == (byte)DATA_TYPE.HEX)
                {
                    str += (_GprsPackRegResp.len / 2).ToString("X2");
                    if (!String.IsNullOrEmpty(_GprsPackRegResp.content))
                    {
                        cnt = (_GprsPackRegResp.len / 2);
                        if (cnt > MaxGprsContent)
                        {
                            cnt = MaxGprsContent;
                        }
                        str += _GprsPackRegResp.content;
                    }

                    for (int i = cnt; i < (MaxGprsContent + 2); i++)
                    {
                        str += "00";
                    }
                }
                else
                {
                    str += _GprsPackRegResp.len.ToString("X2");
                    if (!String.IsNullOrEmpty(_GprsPackRegResp.content))
                    {
                        tmpbuf = Encoding.ASCII.GetBytes(_GprsPackRegResp.content);
                        cnt = tmpbuf.Length;
                        if (cnt > MaxGprsContent)
                        {
                            cnt = MaxGprsContent;
                        }
                        for (int i = 0; i < cnt; i++)
                        {
                            str += tmpbuf[i].ToString("X2");
                        }
                    }

                    for (int i = cnt; i < (MaxGprsContent + 2); i++)
                    {
                        str += "00";
                    }
                }

                str2 = LoadCustom(0x8200, 0x9040, 64);
                str = str.Insert(0, str2);

                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200 , str);       // 配置GPRS设备
                if (result != MODBUSRESULT.OK)
                    return result;
                str = "";
                cnt = 0;
                // The disconnect template uses the same layout and goes to 0x9080.
                str += _GprsPackDisConn.type.ToString("X2");
                if (_GprsPackDisConn.type == (byte)DATA_TYPE.HEX)
                {
                    str += (_GprsPackDisConn.len / 2).ToString("X2");
                    if (!String.IsNullOrEmpty(_GprsPackDisConn.content))
                    {
                        cnt = (_GprsPackDisConn.len / 2);
                        if (cnt > MaxGprsContent)
                        {
                            cnt = MaxGprsContent;
                        }
                        str += _GprsPackDisConn.content;
                    }

                    for (int i = cnt; i < (MaxGprsContent + 2); i++)
                    {
                        str += "00";
                    }
                }
                else
                {
                    str += _GprsPackDisConn.len.ToString("X2");
                    if (!String.IsNullOrEmpty(_GprsPackDisConn.content))
                    {
                        tmpbuf = Encoding.ASCII.GetBytes(_GprsPackDisConn.content);
                        cnt = tmpbuf.Length;
                        if (cnt > MaxGprsContent)
                        {
                            cnt = MaxGprsContent;
                        }
                        for (int i = 0; i < cnt; i++)
                        {
                            str += tmpbuf[i].ToString("X2");
                        }
                    }

                    for (int i = cnt; i < (MaxGprsContent + 2); i++)
                    {
                        str += "00";
                    }
                }

                str2 = LoadCustom(0x8200, 0x9080, 64);
                str = str.Insert(0, str2);

                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200 , str);       // 配置GPRS设备
                if (result != MODBUSRESULT.OK)
                    return result;

                str = "";
                cnt = 0;
                // The heartbeat template uses the same layout and goes to 0x90C0.
                str += _GprsPackHeart.type.ToString("X2");
                if (_GprsPackHeart.type == (byte)DATA_TYPE.HEX)
                {
                    str += (_GprsPackHeart.len / 2).ToString("X2");
                    if (!String.IsNullOrEmpty(_GprsPackHeart.content))
                    {
                        cnt = (_GprsPackHeart.len / 2);
                        if (cnt > MaxGprsContent)
                        {
                            cnt = MaxGprsContent;
                        }
                        str += _GprsPackHeart.content;
                    }

                    for (int i = cnt; i < (MaxGprsContent + 2); i++)
                    {
                        str += "00";
                    }
                }
                else
                {
                    str += _GprsPackHeart.len.ToString("X2");
                    if (!String.IsNullOrEmpty(_GprsPackHeart.content))
                    {
                        tmpbuf = Encoding.ASCII.GetBytes(_GprsPackHeart.content);
                        cnt = tmpbuf.Length;
                        if (cnt > MaxGprsContent)
                        {
                            cnt = MaxGprsContent;
                        }
                        for (int i = 0; i < cnt; i++)
                        {
                            str += tmpbuf[i].ToString("X2");
                        }
                    }

                    for (int i = cnt; i < (MaxGprsContent + 2); i++)
                    {
                        str += "00";
                    }
                }

                str2 = LoadCustom(0x8200, 0x90C0, 64);
                str = str.Insert(0, str2);

                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, str);       // 配置GPRS设备
                if (result != MODBUSRESULT.OK)
                    return result;

                str = "";
                cnt = 0;
                // The heartbeat response template uses the same layout and goes to 0x9100, the
                // last of the five 0x40-spaced slots.
                str += _GprsPackHeartResp.type.ToString("X2");
                if (_GprsPackHeartResp.type == (byte)DATA_TYPE.HEX)
                {
                    str += (_GprsPackHeartResp.len / 2).ToString("X2");
                    if (!String.IsNullOrEmpty(_GprsPackHeartResp.content))
                    {
                        cnt = (_GprsPackHeartResp.len / 2);
                        if (cnt > MaxGprsContent)
                        {
                            cnt = MaxGprsContent;
                        }
                        str += _GprsPackHeartResp.content;
                    }

                    for (int i = cnt; i < (MaxGprsContent + 2); i++)
                    {
                        str += "00";
                    }
                }
                else
                {
                    str += _GprsPackHeartResp.len.ToString("X2");
                    if (!String.IsNullOrEmpty(_GprsPackHeartResp.content))
                    {
                        tmpbuf = Encoding.ASCII.GetBytes(_GprsPackHeartResp.content);
                        cnt = tmpbuf.Length;
                        if (cnt > MaxGprsContent)
                        {
                            cnt = MaxGprsContent;
                        }
                        for (int i = 0; i < cnt; i++)
                        {
                            str += tmpbuf[i].ToString("X2");
                        }
                    }

                    for (int i = cnt; i < (MaxGprsContent + 2); i++)
                    {
                        str += "00";
                    }
                }
                str2 = LoadCustom(0x8200, 0x9100, 64);
                str = str.Insert(0, str2);

                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, 0x1200, str);       // 配置GPRS设备
                if (result != MODBUSRESULT.OK)
                    return result;

                str = "";
                // Convert.ToUInt16 throws OverflowException for a wider numeric value outside
                // 0–65535.
                UInt16 mm = Convert.ToUInt16(_Retransmit);
                // "X4" gives one register's worth of big-endian hex. For example, 3 becomes
                // "0003". The value is sent with no LoadCustom header, to Retransmit_Add rather
                // than 0x1200.
                str += mm.ToString("X4");

                // Every earlier block write has ended the call on failure, so this last write's
                // result is the call's result.
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Retransmit_Add, str);
            }
        }

        public partial class RegEthernet_COF
        {
            /// <summary>
            /// Fixed register and area addresses for the Ethernet settings.
            /// </summary>
            private const int DeviceInfor_address = 0xBE00;
            /// <summary>
            /// Each of the following constants is one above the previous, so IP2 through MAC3 are
            /// 0x219, 0x21A, 0x21B and 0x21C.
            /// </summary>
            private const int Ether_IP1_address = 0x218;
            private const int Ether_IP2_address = Ether_IP1_address + 1;
            private const int Ether_MAC1 = Ether_IP2_address + 1;
            private const int Ether_MAC2 = Ether_MAC1 + 1;
            private const int Ether_MAC3 = Ether_MAC2 + 1;
            private const int DeviceIP_address = 0xBE1C;
            private const int Ether_Slave = 0xBEA8;
            private const int Retransmit_Add = 93;
            private const int DeviceInfor2_address = 0xA400;
            /// <summary>
            /// The five packet template areas are 0x40 apart: A600, A640, A680, A6C0 and A700.
            /// </summary>
            private const int GprsPackReg_address = 0xA600;
            private const int GprsPackRegResp_address = 0xA640;
            private const int GprsPackDisConn_address = 0xA680;
            private const int GprsPackHeart_address = 0xA6C0;
            private const int GprsPackHeartResp_address = 0xA700;
            /// <summary>
            /// The five second-set MQTT string areas are also 0x40 apart, running from 0xAA00 to
            /// 0xAB00.
            /// </summary>
            private const int MqttClientId2_address = 0xAA00;
            private const int MqttUsename2_address = 0xAA40;
            private const int MqttPassword2_address = 0xAA80;
            private const int MqttInfo2_address = 0xAAC0;
            private const int Publish2_address = 0xAB00;

            /// <summary>
            /// Information about the local device, held as a MAC string and four-element 16-bit
            /// arrays.
            /// </summary>
            private string _LocalMac;
            private UInt16[] _LocalIP;
            private UInt16[] _LocalGateway;
            private UInt16[] _LocalMask;
            private UInt16[] _LocalDNS;      // 本设备信息

            /// <summary>
            /// Configurable settings. Each byte array holds one value per octet, and the
            /// constructor sizes them to 4.
            /// </summary>
            private byte[] _IP;
            private byte[] _Mask;
            private byte[] _Gateway;
            private byte[] _DNS;
            private string[] _Mac;
            private UInt16 _Lintenport;
            /// <summary>
            /// One row per slave with four octets per row. The row count of 5 matches the five
            /// ports in _EtherSlavePort.
            /// </summary>
            private byte[,] _EtherSlaveIp;
            private UInt16[] _EtherSlavePort;

            private string _TCP_IP1;
            private string _TCP_IP2;
            private UInt16 _Port_1;
            private UInt16 _Port_2;
            private byte _Mode1;
            private byte _Mode2;
            private byte _Protocol1;
            private byte _Protocol2;//ModbusTCP协议的协议标识符
            private byte _Enable1;
            private byte _Enable2;
            private byte _EnDhcp;        // 使用DHCP模式

            /// <summary>
            /// Left at the default 0 by the constructor, since it is not assigned there.
            /// </summary>
            private UInt16 _Retransmit;
            private byte _ResendTime;

            /// <summary>
            /// The Modbus link and the slave address this object works with. Both are set only by
            /// the constructor.
            /// </summary>
            private Modbus objMB;
            private byte Addr;



            /// <summary>
            /// The properties pass values straight through. Array getters return the stored array
            /// itself, so a caller who changes its elements changes this object's state. The
            /// setters store whatever array is given, with no size check.
            /// </summary>
            public string LocalMac
            {
                get { return _LocalMac; }
                set { _LocalMac = value; }
            }

            public UInt16[] LocalIP
            {
                get { return _LocalIP; }
                set { _LocalIP = value; }
            }
            public UInt16[] LocalGateway
            {
                get { return _LocalGateway; }
                set { _LocalGateway = value; }
            }
            public UInt16[] LocalMask
            {
                get { return _LocalMask; }
                set { _LocalMask = value; }
            }
            public UInt16[] LocalDNS
            {
                get { return _LocalDNS; }
                set { _LocalDNS = value; }
            }

            public byte[] IP
            {
                get { return _IP; }
                set { _IP = value; }
            }
            public byte[] Mask
            {
                get { return _Mask; }
                set { _Mask = value; }
            }
            public byte[] Gateway
            {
                get { return _Gateway; }
                set { _Gateway = value; }
            }
            public byte[] DNS
            {
                get { return _DNS; }
                set { _DNS = value; }
            }
            public string[] Mac
            {
                get { return _Mac; }
                set { _Mac = value; }
            }

            public UInt16 Lintenport
            {
                get { return _Lintenport; }
                set { _Lintenport = value; }
            }

            public byte[,] EtherSlaveIp
            {
                get { return _EtherSlaveIp; }
                set { _EtherSlaveIp = value; }
            }
            public UInt16[] EtherSlavePort
            {
                get { return _EtherSlavePort; }
                set { _EtherSlavePort = value; }
            }

            public string TCP_IP1
            {
                get { return _TCP_IP1; }
                set { _TCP_IP1 = value; }
            }
            public string TCP_IP2
            {
                get { return _TCP_IP2; }
                set { _TCP_IP2 = value; }
            }
            public UInt16 Port_1
            {
                get { return _Port_1; }
                set { _Port_1 = value; }
            }
            public UInt16 Port_2
            {
                get { return _Port_2; }
                set { _Port_2 = value; }
            }
            public byte Mode1
            {
                get { return _Mode1; }
                set { _Mode1 = value; }
            }
            public byte Mode2
            {
                get { return _Mode2; }
                set { _Mode2 = value; }
            }
            public byte Protocol1
            {
                get { return _Protocol1; }
                set { _Protocol1 = value; }
            }
            public byte Protocol2
            {
                get { return _Protocol2; }
                set { _Protocol2 = value; }
            }
            public byte Enable1
            {
                get { return _Enable1; }
                set { _Enable1 = value; }
            }
            public byte Enable2
            {
                get { return _Enable2; }
                set { _Enable2 = value; }
            }
            public byte EnDhcp
            {
                get { return _EnDhcp; }
                set { _EnDhcp = value; }
            }

            public UInt16 Retransmit
            {
                get { return _Retransmit; }
                set { _Retransmit = value; }
            }

            public byte ResendTime
            {
                get { return _ResendTime; }
                set { _ResendTime = value; }
            }

            public UInt16 ReconnTime
            {
                get { return _ReconnTime; }
                set { _ReconnTime = value; }
            }
            public UInt16 HeartTime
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

            /// <summary>
            /// The second-set MQTT strings are not assigned by the constructor, so they stay null
            /// until set.
            /// </summary>
            public string MqttClientId2
            {
                get { return _MqttClientId2; }
                set { _MqttClientId2 = value; }
            }

            public string MqttUsename2
            {
                get { return _MqttUsename2; }
                set { _MqttUsename2 = value; }
            }

            public string MqttPassword2
            {
                get { return _MqttPassword2; }
                set { _MqttPassword2 = value; }
            }

            public string MqttInfo2
            {
                get { return _MqttInfo2; }
                set { _MqttInfo2 = value; }
            }

            public string Publish2
            {
                get { return _Publish2; }
                set { _Publish2 = value; }
            }

            private UInt16 _ReconnTime;
            private UInt16 _HeartTime;

            private GprsDataPack _GprsPackReg;
            private GprsDataPack _GprsPackRegResp;
            private GprsDataPack _GprsPackDisConn;
            private GprsDataPack _GprsPackHeart;
            private GprsDataPack _GprsPackHeartResp;

            private string _MqttClientId2;
            private string _MqttUsename2;
            private string _MqttPassword2;
            private string _MqttInfo2;
            private string _Publish2;

            /// <summary>
            /// Stores the slave address and Modbus link, then gives every array a fixed size and
            /// sets every number it assigns to zero. Settings it skips keep their language
            /// defaults.
            /// </summary>
            public RegEthernet_COF(byte _Addr, Modbus mb)
            {
                Addr = _Addr;
                objMB = mb;

                _IP = new byte[4];
                _Mask = new byte[4];
                _Gateway = new byte[4];
                _DNS = new byte[4];
                _Mac = new string[6];
                _Lintenport = 0;

                // Five slave entries of four octets each. All bytes start at zero.
                _EtherSlaveIp = new byte[5, 4];
                _EtherSlavePort = new UInt16[5];

                _TCP_IP1 = "";
                _TCP_IP2 = "";
                _Mode1 = 0;
                _Mode2 = 0;
                _Port_1 = 0;
                _Port_2 = 0;
                _Protocol1 = 0;
                _Protocol2 = 0;
                _Enable1 = 0;
                _Enable2 = 0;

                // The local-device arrays are four 16-bit values each, one per address part.
                _LocalIP = new UInt16[4];
                _LocalDNS = new UInt16[4];
                _LocalGateway = new UInt16[4];
                _LocalMac = "";
                _LocalMask = new UInt16[4];
                _EnDhcp = 0;

                _ResendTime = 0;
                _ReconnTime = 0;
                _HeartTime = 0;

                // Each packet template starts as a new default instance, so none of them is null
                // right after construction.
                _GprsPackReg = new GprsDataPack();
                _GprsPackRegResp = new GprsDataPack();
                _GprsPackDisConn = new GprsDataPack();
                _GprsPackHeart = new GprsDataPack();
                _GprsPackHeartResp = new GprsDataPack();
            }

            /// <summary>
            /// Produces two uppercase hex digits per byte for the first len bytes of src. A len of
            /// 0 or less returns an empty string, and a len larger than the array throws
            /// IndexOutOfRangeException.
            /// </summary>
            public string LoadByte2String(byte[] src, int len)
            {
                string tmp = "";

                // For example, bytes 0x0A and 0xFF with len 2 produce "0AFF".
                for (int i = 0; i < len; i++)
                    tmp += src[i].ToString("X2");

                return tmp;
            }

            /// <summary>
            /// Builds the eight-byte block header as hex text: the command as two bytes, the
            /// address as four bytes and the length as two bytes, each in big-endian order.
            /// </summary>
            public string LoadCustom(UInt16 cmd, UInt32 addr, int len)
            {
                string str;
                // Twenty bytes are allocated, but only the first eight are filled and encoded.
                byte[] tmpbuf = new byte[20];
                int cnt = 0;

                // The high byte goes first, so the command 0x8200 becomes 82 00.
                tmpbuf[cnt++] = (byte)(cmd >> 8);
                tmpbuf[cnt++] = (byte)(cmd & 0xff);
                tmpbuf[cnt++] = (byte)((addr >> 24) & 0xff);
                tmpbuf[cnt++] = (byte)((addr >> 16) & 0xff);
                tmpbuf[cnt++] = (byte)((addr >> 8) & 0xff);
                tmpbuf[cnt++] = (byte)(addr & 0xff);
                // Only the low 16 bits of len survive. A length of 192 becomes 00 C0, and anything
                // above 65535 loses its upper bits.
                tmpbuf[cnt++] = (byte)(len >> 8);
                tmpbuf[cnt++] = (byte)(len & 0xff);
                // For example, cmd 0x8200, addr 0x9040 and len 64 produce "8200000090400040".
                str = LoadByte2String(tmpbuf, cnt);

                return str;
            }
        }
    }
}
