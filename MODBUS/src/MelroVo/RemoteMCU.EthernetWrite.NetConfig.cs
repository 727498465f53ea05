/*
 * Encodes a remote device's network settings as hex text and exchanges them with it over Modbus
 * through a shared `Modbus` object and a one-byte slave address. `RegEthernet_COF.Write` sends a
 * fixed sequence of blocks: the reconnect and heartbeat timings, two TCP links with the slave
 * list, the local addressing, the MQTT strings, four custom packets and finally a retransmit
 * value. Each block is sent only if the one before it succeeded. `RegNETCONFIG` mirrors 16
 * consecutive holding registers, and its `Read` and `Write` use the same field order. `RegUSER`
 * and `RegMASTER0` hold the same bus object and address, plus arrays that their constructors size.
 */
using System;
using System.Data;
using MelroVo;
using System.Text;

namespace MelroVo
{
    public partial class RemoteMCU
    {
        #region 网口登录服务器寄存器
        public partial class RegEthernet_COF
        {
            #region Write

            /// <summary>
            /// Sends the whole configuration as a chain of separate Modbus writes, in a fixed
            /// order. Every block except the last goes to register 0x1200 with a LoadCustom header
            /// in front. The first failed write's result is returned and later blocks are not sent;
            /// otherwise the last write's result is returned.
            /// </summary>
            public MODBUSRESULT Write()
            {               
                // sHex collects one block's payload as two hex digits per byte, and sHex1 receives
                // the header that is inserted in front of it just before the block is sent.
                string sHex = "";
                string sHex1 = "";  
                #region 重连，心跳
                // The first block is ten bytes: three zero bytes, the resend time, two zero bytes,
                // then the reconnect time and the heartbeat time as two bytes each, low byte
                // first.
                Byte[] _ByteReg = new Byte[64];
                // Three-byte scratch array that is refilled with mode, protocol and enable for
                // each TCP link in turn.
                Byte[] _ByteProtocol = new Byte[3]; 
                int _IntLen = 0;
                _IntLen = 0;
                _ByteReg[_IntLen++] = 0;
                _ByteReg[_IntLen++] = 0;
                _ByteReg[_IntLen++] = 0;
                // The Byte cast keeps only the low 8 bits of _ResendTime, so a value of 260 would
                // go out as 04.
                _ByteReg[_IntLen++] = (Byte)_ResendTime;
                _ByteReg[_IntLen++] = 0;
                _ByteReg[_IntLen++] = 0;
                // Splitting by mask and shift puts the low byte first. A reconnect time of 300
                // (0x012C) becomes 2C 01.
                _ByteReg[_IntLen++] = (Byte)(_ReconnTime & 0xff);
                _ByteReg[_IntLen++] = (Byte)(_ReconnTime >> 8);
                _ByteReg[_IntLen++] = (Byte)(_HeartTime & 0xff);
                _ByteReg[_IntLen++] = (Byte)(_HeartTime >> 8); 
                // Called with _IntLen, which is 10 after the ten assignments above, so the unused
                // tail of the 64-byte buffer is not part of this count.
                sHex = LoadByte2String(_ByteReg, _IntLen);
                // The same _IntLen is passed to the header, so the header's length argument
                // matches the ten payload bytes.
                sHex1 = LoadCustom(0x8200, 0xA400, _IntLen);
                // Inserting at index 0 puts the header text ahead of the payload in a single
                // string.
                sHex = sHex.Insert(0, sHex1);
                // Addr.ToString("X2") gives the slave address as two hex digits (5 becomes "05"),
                // and 0x10 is the Modbus write-multiple-registers function code.
                MODBUSRESULT result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, sHex);
                // On a failure the method returns at once. Blocks already written stay on the
                // device, and later blocks are not sent.
                if (result != MODBUSRESULT.OK)
                    return result;
                #endregion
                              
                #region ListenConfig
                // This block has two link records of 69 bytes each (60 text + 4 zero + 2 port + 3
                // flags), then 2 DHCP bytes, 20 slave IP bytes and 10 slave port bytes: 138 + 2 +
                // 20 + 10 = 170, which is the 0xaa passed to its header.
                sHex = "";
                _IntLen = 0;
                if (!string.IsNullOrEmpty(_TCP_IP1))
                {
                    // The ASCII encoding turns any non-ASCII character into '?'. The text is cut
                    // to 60 bytes, and the loop below pads it with zero bytes so the field always
                    // occupies 60 bytes.
                    _ByteReg = System.Text.Encoding.ASCII.GetBytes(_TCP_IP1);
                    _IntLen = _ByteReg.Length;
                    if (_IntLen > 60)
                        _IntLen = 60;
                    for (int i = 0; i < _IntLen; i++)
                        sHex += _ByteReg[i].ToString("X2");
                }
                // When _TCP_IP1 is null or empty, _IntLen is still 0 here, so all 60 bytes of the
                // field become zero.
                for (int i = _IntLen; i < 60; i++)
                    sHex += "00";
                sHex += "00000000";//====TCP_IP1.1

                // BitConverter returns bytes in host order and only the first two are used. On a
                // little-endian host, port 502 (0x01F6) is sent as F6 01.
                Byte[] tem1 = System.BitConverter.GetBytes(_Port_1);
                sHex += tem1[0].ToString("X2"); //==== TCP1_IP1.2
                sHex += tem1[1].ToString("X2"); //==== TCP1_IP1.2
                // Mode, protocol and enable for link 1 are packed into three bytes.
                _ByteProtocol[0] = _Mode1;
                _ByteProtocol[1] = _Protocol1;
                _ByteProtocol[2] = _Enable1;
                sHex += LoadByte2String(_ByteProtocol, 3);
                // Resetting _IntLen matters: if _TCP_IP2 is empty, the padding loop would
                // otherwise start from link 1's length and leave the second field short.
                _IntLen = 0;
                // ===================================
                if (!string.IsNullOrEmpty(_TCP_IP2))
                {
                    _ByteReg = System.Text.Encoding.ASCII.GetBytes(_TCP_IP2);
                    _IntLen = _ByteReg.Length;
                    if (_IntLen > 60)
                        _IntLen = 60;
                    for (int i = 0; i < _IntLen; i++)
                        sHex += _ByteReg[i].ToString("X2");
                }
                for (int i = _IntLen; i < 60; i++)
                    sHex += "00";
                sHex += "00000000";

                Byte[] tem2 = System.BitConverter.GetBytes(_Port_2);
                sHex += tem2[0].ToString("X2"); //==== TCP2_IP2.2
                sHex += tem2[1].ToString("X2"); //==== TCP2_IP2.2

                _ByteProtocol[0] = _Mode2;
                _ByteProtocol[1] = _Protocol2;
                _ByteProtocol[2] = _Enable2;
                sHex += LoadByte2String(_ByteProtocol, 3);
                // The DHCP flag takes one byte, followed by one zero byte. Unlike the other
                // fields, it is formatted with lowercase hex digits.
                sHex += _EnDhcp.ToString("x2");
                sHex += "00";

                // Slave IPs are written row by row, as five entries of four bytes each taken from
                // _EtherSlaveIp[i, j], so the array must be at least 5 by 4.
                for (int i = 0; i < 5; i++)
                {
                    for (int j = 0; j < 4; j++)
                        sHex += this._EtherSlaveIp[i,j].ToString("X2");
                }
                // The five slave ports follow in the same entry order, two bytes each in host
                // order like the link ports.
                for (int i = 0; i < 5; i++)
                {
                    tem2 = System.BitConverter.GetBytes(_EtherSlavePort[i]);
                    sHex += tem2[0].ToString("X2");
                    sHex += tem2[1].ToString("X2");
                }

                // 0xbe1c equals 0xbe00 + 0x1c, so this block sits directly after the 28-byte local
                // block in the header's address space, even though it is sent first.
                sHex1 = LoadCustom(0x8200, 0xbe1c, 0xaa);
                sHex = sHex.Insert(0, sHex1);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, sHex);
                if (result != MODBUSRESULT.OK)
                    return result;
                #endregion


                #region LocalConfig

                sHex = "";

                _IntLen = 0;
                // Local block layout: IP, mask, gateway and DNS at four bytes each, then four zero
                // bytes, then the MAC entries, then the listen port.
                sHex += LoadByte2String(_IP, 4);
                sHex += LoadByte2String(_Mask, 4);
                sHex += LoadByte2String(_Gateway, 4);
                sHex += LoadByte2String(_DNS, 4);
                sHex += "00000000";// 00 00 00 00
                // Each MAC entry is appended as text without conversion, so it must already be hex
                // digits. With 16 + 4 + 2 bytes fixed, the 0x1c (28) header length leaves exactly
                // 6 bytes for the MAC.
                for (int i = 0; i < _Mac.Length; i++)
                    sHex += _Mac[i];
                // The listen port is taken as its first two bytes in host order, the same way as
                // the link ports.
                Byte[] tem = System.BitConverter.GetBytes(_Lintenport);
                sHex += tem[0].ToString("X2");
                sHex += tem[1].ToString("X2");
                sHex1 = LoadCustom(0x8200, 0xbe00, 0x1c);
                sHex = sHex.Insert(0, sHex1);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, sHex);
                if (result != MODBUSRESULT.OK)
                    return result;
                #endregion

                #region Mqtt
                // The first MQTT block has client id, user name and password, each ASCII-encoded,
                // cut to 64 bytes and zero-padded to 64: 3 × 64 = 192 = 0xC0, the length given to
                // its header.
                sHex = "";
                _IntLen = 0;
                if (!string.IsNullOrEmpty(_MqttClientId2))
                {
                    _ByteReg = System.Text.Encoding.ASCII.GetBytes(_MqttClientId2);
                    _IntLen = _ByteReg.Length;
                    if (_IntLen > 64)
                        _IntLen = 64;
                    for (int i = 0; i < _IntLen; i++)
                        sHex += _ByteReg[i].ToString("X2");
                }
                for (int i = _IntLen; i < 64; i++)
                    sHex += "00";

                // _IntLen is reset before each string so an empty value is padded from zero, not
                // from the previous string's length.
                _IntLen = 0;
                if (!string.IsNullOrEmpty(_MqttUsename2))
                {
                    _ByteReg = System.Text.Encoding.ASCII.GetBytes(_MqttUsename2);
                    _IntLen = _ByteReg.Length;
                    if (_IntLen > 64)
                        _IntLen = 64;
                    for (int i = 0; i < _IntLen; i++)
                        sHex += _ByteReg[i].ToString("X2");
                }
                for (int i = _IntLen; i < 64; i++)
                    sHex += "00";

                _IntLen = 0;
                if (!string.IsNullOrEmpty(_MqttPassword2))
                {
                    _ByteReg = System.Text.Encoding.ASCII.GetBytes(_MqttPassword2);
                    _IntLen = _ByteReg.Length;
                    if (_IntLen > 64)
                        _IntLen = 64;
                    for (int i = 0; i < _IntLen; i++)
                        sHex += _ByteReg[i].ToString("X2");
                }
                for (int i = _IntLen; i < 64; i++)
                    sHex += "00";

                sHex1 = LoadCustom(0x8200, 0xAA00, 0xC0);
                sHex = sHex.Insert(0, sHex1);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, sHex);
                if (result != MODBUSRESULT.OK)
                    return result;

                // The second MQTT block has two 64-byte fields, the info string and the publish
                // string, built with the same truncate-and-pad rule, so the payload is 128 bytes.
                sHex = "";
                _IntLen = 0;
                if (!string.IsNullOrEmpty(_MqttInfo2))
                {
                    _ByteReg = System.Text.Encoding.ASCII.GetBytes(_MqttInfo2);
                    _IntLen = _ByteReg.Length;
                    if (_IntLen > 64)
                        _IntLen = 64;
                    for (int i = 0; i < _IntLen; i++)
                        sHex += _ByteReg[i].ToString("X2");
                }
                for (int i = _IntLen; i < 64; i++)
                    sHex += "00";

                _IntLen = 0;
                if (!string.IsNullOrEmpty(_Publish2))
                {
                    _ByteReg = System.Text.Encoding.ASCII.GetBytes(_Publish2);
                    _IntLen = _ByteReg.Length;
                    if (_IntLen > 64)
                        _IntLen = 64;
                    for (int i = 0; i < _IntLen; i++)
                        sHex += _ByteReg[i].ToString("X2");
                }
                for (int i = _IntLen; i < 64; i++)
                    sHex += "00";

                // 0xAAC0 equals 0xAA00 + 0xC0, so this block continues right after the 192 bytes
                // of the first MQTT block. Its header length comes from MaxAlmInfo, not from a
                // literal.
                sHex1 = LoadCustom(0x8200, 0xAAC0, MaxAlmInfo);
                sHex = sHex.Insert(0, sHex1);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, sHex);
                if (result != MODBUSRESULT.OK)
                    return result;
                #endregion

                #region 注册包
                // Each custom packet is a type byte, a count byte and a 62-byte body, 64 bytes in
                // all. This matches the 0x40 given to each packet header, whose offsets step by
                // 0x40: a600, a640, a680, a6c0, a700.
                sHex = "";
                _IntLen = 0;
                sHex += _GprsPackReg.type.ToString("X2");
                // For type 1, content is already hex text and is appended as is. With len 10 and
                // content "0102030405", the count byte is 05, five content bytes follow, and
                // padding adds 57 zero bytes to reach 62.
                if (_GprsPackReg.type == 1)
                {
                    sHex += (_GprsPackReg.len / 2).ToString("X2");//bytes 数目
                    if (!string.IsNullOrEmpty(_GprsPackReg.content))
                    {
                        // _IntLen comes from len, not from the content string, so the body is
                        // exactly 62 bytes only when content holds len hex digits and len / 2 is
                        // at most 60.
                        _IntLen = _GprsPackReg.len / 2;
                        if (_IntLen > 60)
                            _IntLen = 60;
                        sHex += _GprsPackReg.content;
                    }
                    for (int i = _IntLen; i < 62; i++)
                        sHex += "00";
                }
                else 
                {
                    // For other types, the count byte is len written as given, and the content is
                    // ASCII text. "AB" becomes 41 42 followed by 60 zero bytes, because padding
                    // runs to 62 while the text is capped at 60.
                    sHex += _GprsPackReg.len.ToString("X2");//bytes 数目
                    if (!string.IsNullOrEmpty(_GprsPackReg.content))
                    {
                        _ByteReg = System.Text.Encoding.ASCII.GetBytes(_GprsPackReg.content);
                        _IntLen = _ByteReg.Length;
                        if (_IntLen > 60)
                            _IntLen = 60;
                        for (int i = 0; i < _IntLen; i++)
                            sHex += _ByteReg[i].ToString("X2");
                    }
                    for (int i = _IntLen; i < 62; i++)
                        sHex += "00";
                }
                // Registration packet header at 0xa600, the first of the five 0x40-byte packet
                // slots.
                sHex1 = LoadCustom(0x8200, 0xa600, 0x40);
                sHex = sHex.Insert(0, sHex1);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, sHex);
                if (result != MODBUSRESULT.OK)
                    return result;
                #endregion

                #region 注册应答包
                // The registration response packet uses the same type, count and 62-byte body
                // encoding as the registration packet, and goes to the next slot at 0xa640.
                sHex = "";
                _IntLen = 0;
                sHex += _GprsPackRegResp.type.ToString("X2");

                if (_GprsPackRegResp.type == 1)
                {
                    sHex += (_GprsPackRegResp.len / 2).ToString("X2");
                    if (!string.IsNullOrEmpty(_GprsPackRegResp.content))
                    {
                        _IntLen = _GprsPackRegResp.len / 2;
                        if (_IntLen > 60)
                            _IntLen = 60;
                        sHex += _GprsPackRegResp.content;
                    }
                    for (int i = _IntLen; i < 62; i++)
                        sHex += "00";
                }
                else
                {
                    sHex += _GprsPackRegResp.len.ToString("X2");//bytes 数目
                    if (!string.IsNullOrEmpty(_GprsPackRegResp.content))
                    {
                        _ByteReg = System.Text.Encoding.ASCII.GetBytes(_GprsPackRegResp.content);
                        _IntLen = _ByteReg.Length;
                        if (_IntLen > 60)
                            _IntLen = 60;
                        for (int i = 0; i < _IntLen; i++)
                            sHex += _ByteReg[i].ToString("X2");
                    }
                    for (int i = _IntLen; i < 62; i++)
                        sHex += "00";
                }
                sHex1 = LoadCustom(0x8200, 0xa640, 0x40);
                sHex = sHex.Insert(0, sHex1);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, sHex);
                if (result != MODBUSRESULT.OK)
                    return result;
                #endregion

                #region 离线包
                // The offline packet uses the same encoding and goes to slot 0xa680.
                sHex = "";
                _IntLen = 0;
                sHex += _GprsPackDisConn.type.ToString("X2");
                if (_GprsPackDisConn.type == 1)
                {
                    sHex += (_GprsPackDisConn.len / 2).ToString("X2");
                    if (!string.IsNullOrEmpty(_GprsPackDisConn.content))
                    {
                        _IntLen = _GprsPackDisConn.len / 2;
                        if (_IntLen > 60)
                            _IntLen = 60;
                        sHex += _GprsPackDisConn.content;
                    }
                    for (int i = _IntLen; i < 62; i++)
                        sHex += "00";
                }
                else
                {
                    sHex += _GprsPackDisConn.len.ToString("X2");//bytes 数目
                    if (!string.IsNullOrEmpty(_GprsPackDisConn.content))
                    {
                        _ByteReg = System.Text.Encoding.ASCII.GetBytes(_GprsPackDisConn.content);
                        _IntLen = _ByteReg.Length;
                        if (_IntLen > 60)
                            _IntLen = 60;
                        for (int i = 0; i < _IntLen; i++)
                            sHex += _ByteReg[i].ToString("X2");
                    }
                    for (int i = _IntLen; i < 62; i++)
                        sHex += "00";
                }
                sHex1 = LoadCustom(0x8200, 0xa680, 0x40);
                sHex = sHex.Insert(0, sHex1);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, sHex);
                if (result != MODBUSRESULT.OK)
                    return result;
                #endregion

                #region 心跳
                // The heartbeat packet uses the same encoding and goes to slot 0xa6c0.
                sHex = "";
                _IntLen = 0;
                sHex += _GprsPackHeart.type.ToString("X2");
                if (_GprsPackHeart.type == 1)
                {
                    sHex += (_GprsPackHeart.len / 2).ToString("X2");//bytes 数目
                    if (!string.IsNullOrEmpty(_GprsPackHeart.content))
                    {
                        _IntLen = _GprsPackHeart.len / 2;
                        if (_IntLen > 60)
                            _IntLen = 60;
                        sHex += _GprsPackHeart.content;
                    }
                    for (int i = _IntLen; i < 62; i++)
                        sHex += "00";
                }
                else
                {
                    sHex += _GprsPackHeart.len.ToString("X2");//bytes 数目
                    if (!string.IsNullOrEmpty(_GprsPackHeart.content))
                    {
                        _ByteReg = System.Text.Encoding.ASCII.GetBytes(_GprsPackHeart.content);
                        _IntLen = _ByteReg.Length;
                        if (_IntLen > 60)
                            _IntLen = 60;
                        for (int i = 0; i < _IntLen; i++)
                            sHex += _ByteReg[i].ToString("X2");
                    }
                    for (int i = _IntLen; i < 62; i++)
                        sHex += "00";
                }
                sHex1 = LoadCustom(0x8200, 0xa6c0, 0x40);
                sHex = sHex.Insert(0, sHex1);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, sHex);
                if (result != MODBUSRESULT.OK)
                    return result;
                #endregion

                #region 心跳应答
                // The heartbeat response packet uses the same encoding and goes to slot 0xa700,
                // the last of the five slots.
                sHex = "";
                _IntLen = 0;
                sHex += _GprsPackHeartResp.type.ToString("X2");
                 if (_GprsPackHeartResp.type == 1)
                {
                    sHex += (_GprsPackHeartResp.len / 2).ToString("X2");//bytes 数目
                    if (!string.IsNullOrEmpty(_GprsPackHeartResp.content))
                    {
                        _IntLen = _GprsPackHeartResp.len / 2;
                        if (_IntLen > 60)
                            _IntLen = 60;
                        sHex += _GprsPackHeartResp.content;
                    }
                    for (int i = _IntLen; i < 62; i++)
                        sHex += "00";
                }
                else
                {
                    sHex += _GprsPackHeartResp.len.ToString("X2");//bytes 数目
                    if (!string.IsNullOrEmpty(_GprsPackHeartResp.content))
                    {
                        _ByteReg = System.Text.Encoding.ASCII.GetBytes(_GprsPackHeartResp.content);
                        _IntLen = _ByteReg.Length;
                        if (_IntLen > 60)
                            _IntLen = 60;
                        for (int i = 0; i < _IntLen; i++)
                            sHex += _ByteReg[i].ToString("X2");
                    }
                    for (int i = _IntLen; i < 62; i++)
                        sHex += "00";
                }
                sHex1 = LoadCustom(0x8200, 0xa700, 0x40);
                sHex = sHex.Insert(0, sHex1);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, sHex);
                if (result != MODBUSRESULT.OK)
                    return result;
                #endregion

                //重传
                #region 重传
                sHex = "";
                // The retransmit value is one register: four hex digits written directly to
                // Retransmit_Add with no header. Convert.ToUInt16 throws OverflowException for a
                // number outside 0 to 65535.
                ushort sw = Convert.ToUInt16(_Retransmit);
                sHex += sw.ToString("X4");
                // The result of this final write becomes the method's result when every earlier
                // block succeeded.
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, Retransmit_Add, sHex);
                #endregion

            }
            #endregion
        }
        #endregion

        #region 寄存器：NETCONFIG参数配置寄存器
        /// <summary>
        /// Local copy of 16 consecutive holding registers starting at TCP1_IP1_address. Read fills
        /// the fields in register order and Write sends them back in the same order. The setters
        /// store values without any checks.
        /// </summary>
        public class RegNETCONFIG
        {
            
            /// <summary>
            /// Shared base address for both the 16-register read and the 16-register write, so both
            /// map the same fields to the same registers.
            /// </summary>
            private const  int TCP1_IP1_address = 0x3B0; // TCP1_IP1 地址起始地址

            //TCP1_IP1
            private UInt16[] _TCP1_IP;
            /// <summary>
            /// Read and Write index entries 0 to 3 of this array, so any array assigned through the
            /// setter needs at least four elements.
            /// </summary>
            public UInt16[] TCP1_IP
            {
                get { return _TCP1_IP; }
                set { _TCP1_IP = value; }
            }

            //TCP1_IP2
            private UInt16 _TCP1_Port;
            public UInt16 TCP1_Port
            {
                get { return _TCP1_Port; }
                set { _TCP1_Port = value; }
            }

            //拨号设置
            private UInt16 _Dial_setting;
            public UInt16 Dial_setting
            {
                get { return _Dial_setting; }
                set { _Dial_setting = value; }
            }

            //断线重连
            private UInt16 _Replay_break;
            public UInt16 Replay_break
            {
                get { return _Replay_break; }
                set { _Replay_break = value; }
            }

            //主从网络
            private UInt16 _Master_slave_network;
            public UInt16 Master_slave_network
            {
                get { return _Master_slave_network; }
                set { _Master_slave_network = value; }
            }

            //TCP2_IP1
            private UInt16[] _TCP2_IP;
            /// <summary>
            /// Same four-element requirement as TCP1_IP: Read fills, and Write sends, entries 0 to
            /// 3, which map to registers 8 to 11.
            /// </summary>
            public UInt16[] TCP2_IP
            {
                get { return _TCP2_IP; }
                set { _TCP2_IP = value; }
            }

            //TCP2_Port
            private UInt16 _TCP2_Port;
            public UInt16 TCP2_Port
            {
                get { return _TCP2_Port; }
                set { _TCP2_Port = value; }
            }

            //重播频率
            private UInt16 _Replay_Frequency;
            public UInt16 Replay_Frequency
            {
                get { return _Replay_Frequency; }
                set { _Replay_Frequency = value; }
            }

            //重播间隔
            private UInt16 _Replay_Interval;
            public UInt16 Replay_Interval
            {
                get { return _Replay_Interval; }
                set { _Replay_Interval = value; }
            }

            //断线冻结次数
            private UInt16 _Break_Idle_Times2;
            public UInt16 Break_Idle_Times2
            {
                get { return _Break_Idle_Times2; }
                set { _Break_Idle_Times2 = value; }
            }



            //******************************

            //MODBUS类对象,初始化时创建,MODBUS相关操作均通过该对象实现
            private Modbus objMB;
            //设备地址
            private byte Addr;


            /// <summary>
            /// Keeps the bus object and slave address for every later request, and starts all
            /// values at zero with four-element IP arrays.
            /// </summary>
            public RegNETCONFIG(byte _Addr, Modbus mb)
            {
                objMB = mb;
                Addr = _Addr;

               
                _TCP1_IP = new UInt16[4];
                _TCP1_Port = 0;
                _Dial_setting = 0;
                _Replay_break = 0;
                _Master_slave_network = 0;
                _TCP2_IP = new UInt16[4];
                _TCP2_Port = 0;
                _Replay_Frequency = 0;
                _Replay_Interval = 0;
                _Break_Idle_Times2 = 0;

               
            }

            #region 读取从站寄存器
            /// <summary>
            /// 从站寄存器读取
            /// 按location为起始地址，Length字节长度读取从站字节
            /// </summary>
            public MODBUSRESULT Read()
            {
                string rtn = "";
                // Function code 0x03 reads holding registers. Sixteen are requested from the base
                // address, and rtn receives their data as text.
                MODBUSRESULT result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, TCP1_IP1_address, 16, out rtn);
                if (result != MODBUSRESULT.OK)
                    return result;
                else
                {
                    try
                    {
                        // Register index to field map: 0–3 TCP1_IP, 4 port, 5 dial setting, 6
                        // reconnect, 7 master/slave, 8–11 TCP2_IP, 12 port, 13 frequency, 14
                        // interval, 15 idle times.
                        for (int i = 0; i < 4; i++)
                            _TCP1_IP[i] = Convert.ToUInt16(Modbus.GetRegValue(rtn, i, 1), 16);
                        _TCP1_Port = Convert.ToUInt16(Modbus.GetRegValue(rtn, 4, 1), 16);
                        _Dial_setting = Convert.ToUInt16(Modbus.GetRegValue(rtn, 5, 1), 16);
                        _Replay_break = Convert.ToUInt16(Modbus.GetRegValue(rtn, 6, 1), 16);
                        _Master_slave_network = Convert.ToUInt16(Modbus.GetRegValue(rtn, 7, 1), 16);
                        for (int i = 0; i < 4; i++)
                            _TCP2_IP[i] = Convert.ToUInt16(Modbus.GetRegValue(rtn, i +8, 1), 16);
                        _TCP2_Port = Convert.ToUInt16(Modbus.GetRegValue(rtn, 12, 1), 16);
                        _Replay_Frequency = Convert.ToUInt16(Modbus.GetRegValue(rtn, 13, 1), 16);
                        _Replay_Interval = Convert.ToUInt16(Modbus.GetRegValue(rtn, 14, 1), 16);
                        _Break_Idle_Times2 = Convert.ToUInt16(Modbus.GetRegValue(rtn, 15, 1), 16);
                        return MODBUSRESULT.OK;
                    }
                    catch
                    {
                        // Any exception while parsing returns DataFormatError. Fields assigned
                        // before the failing register keep their new values.
                        return MODBUSRESULT.DataFormatError;
                    }
                }
            }
            #endregion

            #region 写入从站寄存器
            public MODBUSRESULT Write()
            {
                string sHex = "";

                // Builds four hex digits per register in the same order Read uses: 16 registers
                // give 64 characters.
                for (int i = 0; i < 4; i++)
                {
                    // Convert.ToUInt16 on a UInt16 returns the value unchanged, and "X4" pads it
                    // to four digits, so 80 becomes "0050".
                    UInt16 sw = Convert.ToUInt16(_TCP1_IP[i]);
                    sHex += sw.ToString("X4");
                }
                UInt16 sw1 = Convert.ToUInt16(_TCP1_Port);
                sHex += sw1.ToString("X4");
                sw1 = Convert.ToUInt16(_Dial_setting);
                sHex += sw1.ToString("X4");
                sw1 = Convert.ToUInt16(_Replay_break);
                sHex += sw1.ToString("X4");
                sw1 = Convert.ToUInt16(_Master_slave_network);
                sHex += sw1.ToString("X4");
                for (int i = 0; i < 4; i++)
                {
                    UInt16 sw = Convert.ToUInt16(_TCP2_IP[i]);
                    sHex += sw.ToString("X4");
                }
                sw1 = Convert.ToUInt16(_TCP2_Port);
                sHex += sw1.ToString("X4");
                sw1 = Convert.ToUInt16(_Replay_Frequency);
                sHex += sw1.ToString("X4");
                sw1 = Convert.ToUInt16(_Replay_Interval);
                sHex += sw1.ToString("X4");
                sw1 = Convert.ToUInt16(_Break_Idle_Times2);
                sHex += sw1.ToString("X4");
                // All sixteen registers go out in one write-multiple request (0x10) at the base
                // address.
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, TCP1_IP1_address, sHex);
            }
            #endregion

        }
        #endregion

        #region 寄存器：扩展USER参数配置寄存器
        /// <summary>
        /// Holds the slave address, the bus object and an eight-entry Config array sized in the
        /// constructor.
        /// </summary>
        public class RegUSER
        {

            private const int AddAlarmConfig = 0x90;

            private UInt16[] _Config;
            public UInt16[] Config
            {
                get { return _Config; }
                set { _Config = value; }
            }

            //******************************

            //MODBUS类对象,初始化时创建,MODBUS相关操作均通过该对象实现
            private Modbus objMB;
            //设备地址
            private byte Addr;

            /// <summary>
            /// Stores the bus object and address and creates Config with eight zero entries.
            /// </summary>
            public RegUSER(byte _Addr, Modbus mb)
            {
                objMB = mb;
                Addr = _Addr;

                _Config = new UInt16[8];
            }

            #region 读取从站寄存器
            public MODBUSRESULT Read()
            {
                return MODBUSRESULT.DataFormatError;
            }
            #endregion

            #region 写入从站寄存器
            public MODBUSRESULT Write()
            {
                return MODBUSRESULT.DataFormatError;
            }
            #endregion

        }
        #endregion

        #region 主站寄存器：主站0寄存器
        public partial class RegMASTER0
        {

            //****局域网属性的寄存器地址起始地址
            private const int Expand_Register1_high_low_address = 0x3C0;//D960
            // 广域网属性的寄存器地址起始地址
            private const int Expand_Register1_start_address = 0x400; //D1024
            /// <summary>
            /// The three start addresses are 0x60 (96 registers) apart: 0x400, 0x460, 0x4C0.
            /// </summary>
            private const int Expand_Register7_start_address = 0x460;
            private const int Expand_Register13_start_address = 0x4C0;

            /// <summary>
            /// The name addresses step by 0x50 (80 registers): 0x1400, 0x1450, 0x14A0, 0x14F0.
            /// </summary>
            private const int Expand_Register1_NAME_address = 0x1400;
            private const int Expand_Register5_NAME_address = 0x1450;
            private const int Expand_Register9_NAME_address = 0x14A0;
            private const int Expand_Register13_NAME_address = 0x14F0;

            //广域网属性
            //******读写：

            //_high_low
            private UInt16[] _high_low;
            public UInt16[] high_low
            {
                get { return _high_low; }
                set { _high_low = value; }
            }

            //功能码
            private UInt16[] _Function_code;
            public UInt16[] Function_code
            {
                get { return _Function_code; }
                set { _Function_code = value; }
            }

            //批量地址:单路地址
            private UInt16[] _Expand_Register;
            public UInt16[] Expand_Register
            {
                get { return _Expand_Register; }
                set { _Expand_Register = value; }
            }


            //状态：
            private UInt16[] _Expand_Register_Status;
            public UInt16[] Expand_Register_Status
            {
                get { return _Expand_Register_Status; }
                set { _Expand_Register_Status = value; }
            }

            //ID：
            private UInt16[] _Expand_Register_ID;
            public UInt16[] Expand_Register_ID
            {
                get { return _Expand_Register_ID; }
                set { _Expand_Register_ID = value; }
            }

            //IOID：
            private UInt16[] _Expand_Register_IOID;
            public UInt16[] Expand_Register_IOID
            {
                get { return _Expand_Register_IOID; }
                set { _Expand_Register_IOID = value; }
            }

            //TYPE：
            private UInt16[] _Expand_Register_TYPE;
            public UInt16[] Expand_Register_TYPE
            {
                get { return _Expand_Register_TYPE; }
                set { _Expand_Register_TYPE = value; }
            }

            //确认时间：
            private UInt16[] _Expand_Register_Confirm_time;
            public UInt16[] Expand_Register_Confirm_time
            {
                get { return _Expand_Register_Confirm_time; }
                set { _Expand_Register_Confirm_time = value; }
            }

            //间隔时间：
            private UInt16[] _Expand_Register_Interval_time;
            public UInt16[] Expand_Register_Interval_time
            {
                get { return _Expand_Register_Interval_time; }
                set { _Expand_Register_Interval_time = value; }
            }

            //上限值：
            private UInt16[] _Expand_Register_High_limitH;
            public UInt16[] Expand_Register_High_limitH
            {
                get { return _Expand_Register_High_limitH; }
                set { _Expand_Register_High_limitH = value; }
            }

            //保留：
            private UInt16[] _Expand_Register_High_limitL;
            public UInt16[] Expand_Register_High_limitL
            {
                get { return _Expand_Register_High_limitL; }
                set { _Expand_Register_High_limitL = value; }
            }

            //下限值
            private UInt16[] _Expand_Register_Low_limitH;
            public UInt16[] Expand_Register_Low_limitH
            {
                get { return _Expand_Register_Low_limitH; }
                set { _Expand_Register_Low_limitH = value; }
            }

            //保留
            private UInt16[] _Expand_Register_Low_limitL;
            public UInt16[] Expand_Register_Low_limitL
            {
                get { return _Expand_Register_Low_limitL; }
                set { _Expand_Register_Low_limitL = value; }
            }

            //显示
            private String[] _Expand_Register_NAME;
            public String[] Expand_Register_NAME
            {
                get { return _Expand_Register_NAME; }
                set { _Expand_Register_NAME = value; }
            }

            //******************************

            //MODBUS类对象,初始化时创建,MODBUS相关操作均通过该对象实现
            private Modbus objMB;
            //设备地址
            private byte Addr;


            /// <summary>
            /// Stores the bus object and address and sizes every per-register array to 16 entries.
            /// The numeric entries start at zero, and the names start as null.
            /// </summary>
            public RegMASTER0(byte _Addr, Modbus mb)
            {
                objMB = mb;
                Addr = _Addr;

                _high_low = new UInt16[16];
                _Function_code = new UInt16[16];
                _Expand_Register = new UInt16[16];
                _Expand_Register_Status = new UInt16[16];
                _Expand_Register_ID = new UInt16[16];
                _Expand_Register_IOID = new UInt16[16];
                _Expand_Register_TYPE = new UInt16[16];
                _Expand_Register_Confirm_time = new UInt16[16];
                _Expand_Register_Interval_time = new UInt16[16];
                _Expand_Register_High_limitH = new UInt16[16];
                _Expand_Register_High_limitL = new UInt16[16];
                _Expand_Register_Low_limitH = new UInt16[16];
                _Expand_Register_Low_limitL = new UInt16[16];
                // Name entries are null until assigned, unlike the numeric arrays, whose entries
                // default to zero.
                _Expand_Register_NAME = new String[16];
            }
        }
        #endregion

    }


   
}
