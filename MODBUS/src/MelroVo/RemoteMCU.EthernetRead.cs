/*
 * Fetches a remote unit's Ethernet, TCP/IP, MQTT and GPRS settings over Modbus and stores them in
 * this class's fields. Most settings come through a request-and-read exchange: LoadCustom builds a
 * request, WriteMultiRegister sends it to register 0x1200, a fixed pause follows, and
 * ReadMultiRegister fetches the answer from register 0x1204. Each answer is parsed byte by byte
 * through Modbus.GetByteValue, whose hex text is turned into numbers or characters. Blocks run in
 * a fixed order and share the ReadValue, Value and WordByte locals. After them, a few registers
 * are read directly, and the last of these reads decides what Read returns.
 */
using System;
namespace MelroVo
{
    public partial class RemoteMCU
    {
        public partial class RegEthernet_COF
        {
            /// <summary>
            /// Runs every exchange in sequence and updates fields as it goes, so an early return
            /// leaves the blocks already parsed applied and the later ones untouched. It returns OK
            /// only from the final retransmit read; otherwise it returns the failing transfer's
            /// result, or DataFormatError when parsing inside a try block throws.
            /// </summary>
            public MODBUSRESULT Read()
            {

                string ReadValue = "";
                string Value = "";
                // Scratch pair reused by every port and timer decode below; each decode overwrites
                // both slots before combining them.
                byte[] WordByte = new byte[2];
                // Each request's last argument is the byte count that the matching read covers:
                // here 28 bytes match the 14 registers read below.
                Value =LoadCustom( 0x8300, 0xBE00, 28);
                // A failed write ends Read with its result before the read that follows.
                MODBUSRESULT result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, Value);
                if (result != MODBUSRESULT.OK)
                    return result;
                // The read is not gated on any status, so this fixed pause is the only spacing
                // between the request and the read of its answer.
                System.Threading.Thread.Sleep(200);

                // Addr.ToString("X2") gives the unit address as two hex digits, e.g. 1 becomes
                // "01"; function 0x03 reads 14 registers, so bytes 0 to 27 can be indexed.
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 14, out ReadValue);
                if (result == MODBUSRESULT.OK)
                {
                    try
                    {
                        // The first 28-byte answer is laid out as IP 0-3, mask 4-7, gateway 8-11,
                        // DNS 12-15, bytes 16-19 not read, MAC 20-25 and listen port 26-27.
                        for (int i = 0; i < 4; i++)///取得本机IP地址
                        {
                            // GetByteValue returns one byte as hex text, and Convert.ToByte with
                            // base 16 turns it into a number; text that isn't hex throws and ends
                            // in DataFormatError.
                            _IP[i] = Convert.ToByte(Modbus.GetByteValue(ReadValue, i, 1), 16);
                        }
                        for (int i = 0; i < 4; i++)///取得本机子网掩码
                        {
                            _Mask[i] = Convert.ToByte(Modbus.GetByteValue(ReadValue, i + 4, 1), 16);
                        }
                        for (int i = 0; i < 4; i++)///取得本机网关
                        {
                            _Gateway[i] = Convert.ToByte(Modbus.GetByteValue(ReadValue, i + 8, 1), 16);
                        }
                        for (int i = 0; i < 4; i++)///取得本机DNS地址
                        {
                            _DNS[i] = Convert.ToByte(Modbus.GetByteValue(ReadValue, i + 12, 1), 16);
                        }
                        // MAC bytes are stored as their hex text as returned, not converted to
                        // numbers.
                        for (int i = 0; i < 6; i++)///取得本机MAC地址
                        {
                            _Mac[i] = Modbus.GetByteValue(ReadValue, i + 20, 1);
                        }
                        // The port is little-endian: byte 26 is the low half and byte 27 the high
                        // half.
                        WordByte[1] = Convert.ToByte(Modbus.GetByteValue(ReadValue, 26, 1), 16);
                        WordByte[0] = Convert.ToByte(Modbus.GetByteValue(ReadValue, 27, 1), 16);

                        // Worked example: byte 26 = 0x50 and byte 27 = 0x00 give (0x00 << 8) +
                        // 0x50 = 80.
                        _Lintenport = (ushort)((WordByte[0] << 8) + WordByte[1]);//取得本机监听端口号
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return result;
                }


                ReadValue = "";
                Value = "";
                // The second request asks for 0x8C = 140 bytes, which the 70-register read below
                // returns.
                Value = LoadCustom(0x8300, 0xBE1C, 0x8c);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, Value);
                if (result != MODBUSRESULT.OK)
                    return result;
                System.Threading.Thread.Sleep(200);

                // Layout of this 140-byte answer: channel 1 address 0-59, bytes 60-63 not read,
                // port 64-65, mode 66, protocol 67, I/O enable 68; channel 2 address 69-128, bytes
                // 129-132 not read, port 133-134, mode 135, protocol 136, I/O enable 137; DHCP
                // 138.
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 70, out ReadValue);
                if (result == MODBUSRESULT.OK)
                {
                    try
                    {
                        string TCPIPAddress;
                        TCPIPAddress = "";
                        // Every byte becomes one character, zeros included, so a short address
                        // keeps trailing '\0' characters up to the full 60; nothing is trimmed.
                        for (int i = 0; i < 60; i ++)///TCP/IP地址
                        {

                            TCPIPAddress = TCPIPAddress + (char)(Convert.ToByte(Modbus.GetByteValue(ReadValue, i, 1), 16));
                        }
                        _TCP_IP1 = TCPIPAddress;

                        // Same little-endian order as the listen port: byte 64 is the low half and
                        // byte 65 the high half.
                        WordByte[1] = Convert.ToByte(Modbus.GetByteValue(ReadValue, 64, 1), 16);
                        WordByte[0] = Convert.ToByte(Modbus.GetByteValue(ReadValue, 65, 1), 16);
                        _Port_1 = (ushort)((WordByte[0] << 8) + WordByte[1]);///取得第1路TCP/IP端口号

                        _Mode1 = Convert.ToByte(Modbus.GetByteValue(ReadValue, 66, 1), 16);//工作模式
                        _Protocol1 = Convert.ToByte(Modbus.GetByteValue(ReadValue, 67, 1), 16);//管理协议类型
                        _Enable1 = Convert.ToByte(Modbus.GetByteValue(ReadValue, 68, 1), 16);//IO使能
                        TCPIPAddress = "";
                        // The second address also takes exactly 60 bytes, 69 through 128.
                        for (int i = 69; i < 129; i ++)///TCP/IP地址
                        {

                            TCPIPAddress = TCPIPAddress + (char)(Convert.ToByte(Modbus.GetByteValue(ReadValue, i, 1), 16));
                        }
                        _TCP_IP2 = TCPIPAddress;

                        // Little-endian again: byte 133 is low and byte 134 high, so 0x02 then
                        // 0x1F gives 0x1F02.
                        WordByte[1] = Convert.ToByte(Modbus.GetByteValue(ReadValue, 133, 1), 16);
                        WordByte[0] = Convert.ToByte(Modbus.GetByteValue(ReadValue, 134, 1), 16);
                        _Port_2 = (ushort)((WordByte[0] << 8) + WordByte[1]);///取得第2路TCP/IP端口号
                        _Mode2 = Convert.ToByte(Modbus.GetByteValue(ReadValue, 135, 1), 16);//工作模式
                        _Protocol2 = Convert.ToByte(Modbus.GetByteValue(ReadValue, 136, 1), 16);//管理协议类型
                        _Enable2 = Convert.ToByte(Modbus.GetByteValue(ReadValue, 137, 1), 16);//IO使能
                        // Byte 138 is the last one parsed; byte 139 of the 140 is not read.
                        _EnDhcp = Convert.ToByte(Modbus.GetByteValue(ReadValue, 138, 1), 16);//DHCP使能
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return result;
                }

                ReadValue = "";
                Value = "";
                string WriteValue = "";
                string WritelValue = "";
                // Both strings are built with identical arguments, but only WritelValue is sent.
                // Its 0x1E = 30 bytes match the 15 registers read below.
                WritelValue = LoadCustom(0x8300, 0xBEA8, 0x1E);
                Value = LoadCustom( 0x8300, 0xBEA8, 0x1E);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, WritelValue);
                if (result != MODBUSRESULT.OK)
                    return result;
                System.Threading.Thread.Sleep(200);
                // This answer lands in WriteValue, not ReadValue, and is parsed from that
                // variable.
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 15, out WriteValue);
                if (result == MODBUSRESULT.OK)
                {
                    try
                    {
                        //获取远程IP
                        for (int i = 0; i < 5; i++)
                        {
                            // Bytes 0-19 hold five remote IPs of four bytes each, so entry i,
                            // octet j sits at i * 4 + j; entry 2, octet 1 is byte 9.
                            for (int j = 0; j < 4; j++)
                            {
                                _EtherSlaveIp[i, j] = Convert.ToByte(Modbus.GetByteValue(WriteValue, i * 4 + j, 1), 16);
                            }
                        }
                        //获取远程端口
                        for (int i = 0; i < 0x05; i++)
                        {
                            byte[] byteTemp = new byte[2];
                            // Bytes 20-29 (0x14 onward) hold five ports of two bytes each; the
                            // lower index is the low byte.
                            byteTemp[0] = Convert.ToByte(Modbus.GetByteValue(WriteValue, 0x0014 + 2 * i, 0x0001), 16);
                            byteTemp[1] = Convert.ToByte(Modbus.GetByteValue(WriteValue, 0x0014 + 2 * i + 1, 0x0001), 16);
                            // Worked example: for i = 1, bytes 22 = 0xF6 and 23 = 0x01 give 0xF6 +
                            // (0x01 << 8) = 502.
                            _EtherSlavePort[i] = (ushort)(byteTemp[0] + (byteTemp[1] << 8));
                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return result;
                }

                ReadValue = "";
                Value = "";
                // Asks for 0x0A = 10 bytes, matching the 5-register read below; only bytes 3 and 6
                // to 9 are used.
                Value = LoadCustom(0x8300, 0xA400, 0x0A);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, Value);
                if (result != MODBUSRESULT.OK)
                    return result;
                System.Threading.Thread.Sleep(200);
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 5, out ReadValue);
                if (result == MODBUSRESULT.OK)
                {
                    try
                    {
                        // The resend count is the single byte at index 3; bytes 0-2, 4 and 5 are
                        // not read.
                        _ResendTime = Convert.ToByte(Modbus.GetByteValue(ReadValue, 3, 1), 16);

                        // Here WordByte[0] takes the lower index, so this is also little-endian:
                        // byte 6 is low and byte 7 high.
                        WordByte[0] = Convert.ToByte(Modbus.GetByteValue(ReadValue, 6, 1), 16);
                        WordByte[1] = Convert.ToByte(Modbus.GetByteValue(ReadValue, 7, 1), 16);
                        _ReconnTime = (ushort)((WordByte[1] << 8) + WordByte[0]);


                        // Bytes 8 and 9 form the heartbeat time the same way; 0x3C then 0x00 give
                        // 60.
                        WordByte[0] = Convert.ToByte(Modbus.GetByteValue(ReadValue, 8, 1), 16);
                        WordByte[1] = Convert.ToByte(Modbus.GetByteValue(ReadValue, 9, 1), 16);
                        _HeartTime = (ushort)((WordByte[1] << 8) + WordByte[0]);
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return result;
                }

                ReadValue = "";
                // Five MQTT text blocks follow, each asking for 0x40 = 64 bytes and reading 0x20 =
                // 32 registers; only the request's second argument and the target field change.
                Value = LoadCustom( 0x8300, 0xAA00, 0x40);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, Value);
                if (result != MODBUSRESULT.OK)
                    return result;
                System.Threading.Thread.Sleep(200);
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 0x20, out ReadValue);
                if (result == MODBUSRESULT.OK)
                {
                    try
                    {
                        string TCPIPAddress;
                        TCPIPAddress = "";
                        // All 64 bytes become characters with no terminator check, so zeros after
                        // the text stay in the string.
                        for (int i = 0; i < 64; i ++)///MqttClientID
                        {
                            TCPIPAddress = TCPIPAddress + (char)(Convert.ToByte(Modbus.GetByteValue(ReadValue, i, 1), 16));
                        }
                        _MqttClientId2 = TCPIPAddress;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return result;
                }
                ReadValue = "";
                Value = "";
                // Same 64-byte text decode as the client ID block; the result goes to
                // _MqttUsename2.
                Value = LoadCustom( 0x8300, 0xAA40, 0x40);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, Value);
                if (result != MODBUSRESULT.OK)
                    return result;
                System.Threading.Thread.Sleep(200);
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 0x20, out ReadValue);
                if (result == MODBUSRESULT.OK)
                {
                    try
                    {
                        string TCPIPAddress;
                        TCPIPAddress = "";
                        for (int i = 0; i < 64; i ++)
                        {

                            TCPIPAddress = TCPIPAddress + (char)(Convert.ToByte(Modbus.GetByteValue(ReadValue, i, 1), 16));
                        }
                        _MqttUsename2 = TCPIPAddress;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return result;
                }
                ReadValue = "";
                Value = "";
                // Same 64-byte decode; the result goes to _MqttPassword2.
                Value = LoadCustom( 0x8300, 0xAA80, 0x40);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, Value);
                if (result != MODBUSRESULT.OK)
                    return result;
                System.Threading.Thread.Sleep(200);
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 0x20, out ReadValue);
                if (result == MODBUSRESULT.OK)
                {
                    try
                    {
                        string TCPIPAddress;
                        TCPIPAddress = "";
                        for (int i = 0; i < 64; i ++)
                        {

                            TCPIPAddress = TCPIPAddress + (char)(Convert.ToByte(Modbus.GetByteValue(ReadValue, i, 1), 16));
                        }
                        _MqttPassword2 = TCPIPAddress;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return result;
                }
                ReadValue = "";
                Value = "";
                // Same 64-byte decode; the result goes to _MqttInfo2.
                Value = LoadCustom( 0x8300, 0xAAC0, 0x40);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, Value);
                if (result != MODBUSRESULT.OK)
                    return result;
                System.Threading.Thread.Sleep(200);
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 0x20, out ReadValue);
                if (result == MODBUSRESULT.OK)
                {
                    try
                    {
                        string TCPIPAddress;
                        TCPIPAddress = "";
                        for (int i = 0; i < 64; i ++)
                        {

                            TCPIPAddress = TCPIPAddress + (char)(Convert.ToByte(Modbus.GetByteValue(ReadValue, i, 1), 16));
                        }
                        _MqttInfo2 = TCPIPAddress;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return result;
                }
                ReadValue = "";
                Value = "";
                // Same 64-byte decode; the result goes to _Publish2.
                Value = LoadCustom( 0x8300, 0xAB00, 0x40);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, Value);
                if (result != MODBUSRESULT.OK)
                    return result;
                System.Threading.Thread.Sleep(200);
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 0x20, out ReadValue);
                if (result == MODBUSRESULT.OK)
                {
                    try
                    {
                        string TCPIPAddress;
                        TCPIPAddress = "";
                        for (int i = 0; i < 64; i ++)
                        {

                            TCPIPAddress = TCPIPAddress + (char)(Convert.ToByte(Modbus.GetByteValue(ReadValue, i, 1), 16));
                        }
                        _Publish2 = TCPIPAddress;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return result;
                }
                ReadValue = "";
                Value = "";
                // Four GPRS packet blocks follow, each a 64-byte buffer with a type byte, a length
                // byte and then the content.
                Value = LoadCustom(0x8300, 0xA600, 0x40);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, Value);
                if (result != MODBUSRESULT.OK)
                    return result;
                System.Threading.Thread.Sleep(200);
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 0x20, out ReadValue);
                if (result == MODBUSRESULT.OK)
                {
                    try
                    {
                        // Byte 0 picks how the content is rendered and byte 1 counts the content
                        // bytes after this two-byte header.
                        _GprsPackReg.type = Convert.ToByte(Modbus.GetByteValue(ReadValue, 0, 1), 16);
                        _GprsPackReg.len = Convert.ToByte(Modbus.GetByteValue(ReadValue, 1, 1), 16);
                        string Rev = "";
                        int iLens;
                        // The loop runs from index 2 to len + 1, so len 0 leaves the content
                        // empty; the buffer holds 64 bytes, so at most 62 of them follow the
                        // header.
                        for (iLens = 2; iLens < _GprsPackReg.len + 2; iLens ++)
                        {
                            // Type 1 keeps the content as hex text, two digits per byte: bytes
                            // 0xAB, 0x01, 0xFF become "AB01FF".
                            if (_GprsPackReg.type == 1)
                            {
                                Rev += Convert.ToByte(Modbus.GetByteValue(ReadValue, iLens, 1), 16).ToString("X2");
                            }
                            else
                            {
                                // Any other type turns each byte into one character, so 0x4F 0x4B
                                // becomes "OK".
                                Rev = Rev + (char)(Convert.ToByte(Modbus.GetByteValue(ReadValue, iLens, 1), 16));
                            }
                        }
                        _GprsPackReg.content = Rev;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return result;
                }
                ReadValue = "";
                Value = "";
                // Same type, length and content decode as the block above; the result goes to
                // _GprsPackRegResp.
                Value = LoadCustom( 0x8300, 0xA640, 0x40);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, Value);
                if (result != MODBUSRESULT.OK)
                    return result;
                System.Threading.Thread.Sleep(200);
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 0x20, out ReadValue);
                if (result == MODBUSRESULT.OK)
                {
                    try
                    {
                        _GprsPackRegResp.type = Convert.ToByte(Modbus.GetByteValue(ReadValue, 0, 1), 16);
                        _GprsPackRegResp.len = Convert.ToByte(Modbus.GetByteValue(ReadValue, 1, 1), 16);

                        string Rev = "";
                        int iLens;
                        for (iLens = 2; iLens < _GprsPackRegResp.len + 2; iLens ++)
                        {
                            if (_GprsPackRegResp.type == 1)
                            {
                                Rev += Convert.ToByte(Modbus.GetByteValue(ReadValue, iLens, 1), 16).ToString("X2");
                            }
                            else
                            {
                                Rev = Rev + (char)(Convert.ToByte(Modbus.GetByteValue(ReadValue, iLens, 1), 16));
                            }
                        }
                        _GprsPackRegResp.content = Rev;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return result;
                }

                ReadValue = "";
                Value = "";
                // Same decode; the result goes to _GprsPackDisConn.
                Value = LoadCustom( 0x8300, 0xA680, 0x40);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, Value);
                if (result != MODBUSRESULT.OK)
                    return result;
                System.Threading.Thread.Sleep(200);
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 0x20, out ReadValue);
                if (result == MODBUSRESULT.OK)
                {
                    try
                    {
                        _GprsPackDisConn.type = Convert.ToByte(Modbus.GetByteValue(ReadValue, 0, 1), 16);
                        _GprsPackDisConn.len = Convert.ToByte(Modbus.GetByteValue(ReadValue, 1, 1), 16);

                        string Rev = "";
                        int iLens;
                        for (iLens = 2; iLens < _GprsPackDisConn.len + 2; iLens ++)
                        {
                            if (_GprsPackDisConn.type == 1)
                            {
                                Rev += Convert.ToByte(Modbus.GetByteValue(ReadValue, iLens, 1), 16).ToString("X2");
                            }
                            else
                            {
                                Rev = Rev + (char)(Convert.ToByte(Modbus.GetByteValue(ReadValue, iLens, 1), 16));
                            }
                        }
                        _GprsPackDisConn.content = Rev;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return result;
                }
                ReadValue = "";
                Value = "";
                // Same decode; the result goes to _GprsPackHeart.
                Value = LoadCustom( 0x8300, 0xA6C0, 0x40);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, Value);
                if (result != MODBUSRESULT.OK)
                    return result;
                System.Threading.Thread.Sleep(200);
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 0x20, out ReadValue);
                if (result == MODBUSRESULT.OK)
                {
                    try
                    {
                        _GprsPackHeart.type = Convert.ToByte(Modbus.GetByteValue(ReadValue, 0, 1), 16);
                        _GprsPackHeart.len = Convert.ToByte(Modbus.GetByteValue(ReadValue, 1, 1), 16);
                        string Rev = "" ;
                        int iLens;
                        for (iLens = 2; iLens < _GprsPackHeart.len + 2; iLens ++)
                        {
                            if (_GprsPackHeart.type == 1)
                            {
                                Rev += Convert.ToByte(Modbus.GetByteValue(ReadValue, iLens, 1), 16).ToString("X2");
                            }
                            else
                            {
                                Rev = Rev + (char)(Convert.ToByte(Modbus.GetByteValue(ReadValue, iLens, 1), 16));
                            }
                        }
                        _GprsPackHeart.content = Rev;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return result;
                }
                ReadValue = "";
                Value = "";
                // Same decode for _GprsPackHeartResp, with two differences from the earlier
                // blocks: a shorter pause and no else branch after the read.
                Value = LoadCustom( 0x8300, 0xA700, 0x40);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, Value);
                if (result != MODBUSRESULT.OK)
                    return result;
                // This pause is 50 ms where the other blocks wait 200 ms.
                System.Threading.Thread.Sleep(50);
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 0x20, out ReadValue);
                // With no else branch here, a failed read skips the parsing and Read goes on to
                // the direct register reads instead of returning.
                if (result == MODBUSRESULT.OK)
                {
                    try
                    {
                        _GprsPackHeartResp.type = Convert.ToByte(Modbus.GetByteValue(ReadValue, 0, 1), 16);
                        _GprsPackHeartResp.len = Convert.ToByte(Modbus.GetByteValue(ReadValue, 1, 1), 16);

                        string Rev;
                        Rev = "";
                        int iLens;
                        for (iLens = 2; iLens < _GprsPackHeartResp.len + 2; iLens ++)
                        {
                            if (_GprsPackHeartResp.type == 1)
                            {
                                Rev += Convert.ToByte(Modbus.GetByteValue(ReadValue, iLens, 1), 16).ToString("X2");
                            }
                            else
                            {
                                Rev = Rev + (char)(Convert.ToByte(Modbus.GetByteValue(ReadValue, iLens, 1), 16));
                            }
                        }
                        _GprsPackHeartResp.content = Rev;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                // From here on, registers are read directly with no request write. A failed result
                // is ignored and leaves the field as it was. These parses have no try block, so a
                // conversion error propagates out of Read.
                MODBUSRESULT Mresult = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, Ether_IP1_address, 0x02, out ReadValue);
                if (Mresult == MODBUSRESULT.OK)
                {
                    // Within each two-byte register, the bytes are swapped: read bytes 0xA8, 0xC0,
                    // 0x01, 0x00 give _LocalIP = {0xC0, 0xA8, 0x00, 0x01}.
                    _LocalIP[1] = Convert.ToUInt16(Modbus.GetByteValue(ReadValue, 0, 1), 16);
                    _LocalIP[0] = Convert.ToUInt16(Modbus.GetByteValue(ReadValue, 1, 1), 16);
                    _LocalIP[3] = Convert.ToUInt16(Modbus.GetByteValue(ReadValue, 2, 1), 16);
                    _LocalIP[2] = Convert.ToUInt16(Modbus.GetByteValue(ReadValue, 3, 1), 16);
                }
                // The mask is read from the literal register 0x021D, with the same byte swap
                // within each register as the IP.
                MODBUSRESULT M1result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x021D, 0x02, out ReadValue);
                if (M1result == MODBUSRESULT.OK)
                {
                    _LocalMask[1] = Convert.ToUInt16(Modbus.GetByteValue(ReadValue, 0, 1), 16);
                    _LocalMask[0] = Convert.ToUInt16(Modbus.GetByteValue(ReadValue, 1, 1), 16);
                    _LocalMask[3] = Convert.ToUInt16(Modbus.GetByteValue(ReadValue, 2, 1), 16);
                    _LocalMask[2] = Convert.ToUInt16(Modbus.GetByteValue(ReadValue, 3, 1), 16);
                }
                // DNS from register 0x0220, with the same swapped byte order.
                MODBUSRESULT M2result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x0220, 0x02, out ReadValue);
                if (M2result == MODBUSRESULT.OK)
                {
                    _LocalDNS[1] = Convert.ToUInt16(Modbus.GetByteValue(ReadValue, 0, 1), 16);
                    _LocalDNS[0] = Convert.ToUInt16(Modbus.GetByteValue(ReadValue, 1, 1), 16);
                    _LocalDNS[3] = Convert.ToUInt16(Modbus.GetByteValue(ReadValue, 2, 1), 16);
                    _LocalDNS[2] = Convert.ToUInt16(Modbus.GetByteValue(ReadValue, 3, 1), 16);
                }
                // Gateway from register 0x0222, with the same swapped byte order.
                MODBUSRESULT M3result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x0222, 0x02, out ReadValue);
                if (M3result == MODBUSRESULT.OK)
                {
                    _LocalGateway[1] = Convert.ToUInt16(Modbus.GetByteValue(ReadValue, 0, 1), 16);
                    _LocalGateway[0] = Convert.ToUInt16(Modbus.GetByteValue(ReadValue, 1, 1), 16);
                    _LocalGateway[3] = Convert.ToUInt16(Modbus.GetByteValue(ReadValue, 2, 1), 16);
                    _LocalGateway[2] = Convert.ToUInt16(Modbus.GetByteValue(ReadValue, 3, 1), 16);
                }

                // Three registers give six bytes, joined as hex text with "-" in the order 1, 0,
                // 3, 2, 5, 4, so each register's bytes are swapped.
                MODBUSRESULT M4result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, Ether_MAC1, 3, out ReadValue);
                if (M4result == MODBUSRESULT.OK)
                {
                    // The field is reset before it is built up, so a successful read never appends
                    // to an older value; a failed read keeps the old text.
                    _LocalMac = "";
                    _LocalMac = _LocalMac + Modbus.GetByteValue(ReadValue, 1, 1) + "-";
                    _LocalMac = _LocalMac + Modbus.GetByteValue(ReadValue, 0, 1) + "-";
                    _LocalMac = _LocalMac + Modbus.GetByteValue(ReadValue, 3, 1) + "-";
                    _LocalMac = _LocalMac + Modbus.GetByteValue(ReadValue, 2, 1) + "-";
                    _LocalMac = _LocalMac + Modbus.GetByteValue(ReadValue, 5, 1) + "-";
                    _LocalMac = _LocalMac + Modbus.GetByteValue(ReadValue, 4, 1);

                }


                ReadValue = "";
                // Only this last read decides the outcome: OK after a good parse here, even if
                // some direct reads above failed.
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, Retransmit_Add, 0x01, out ReadValue);
                if (result == MODBUSRESULT.OK)
                {
                    try
                    {
                        // GetRegValue takes one whole register as hex text, which is parsed in
                        // base 16 to a 16-bit value.
                        _Retransmit = Convert.ToUInt16(Modbus.GetRegValue(ReadValue, 0, 1), 16);
                        return MODBUSRESULT.OK;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return result;
                }
            }

        }

    }
}
