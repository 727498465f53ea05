/*
 * Reads and writes a remote module's wireless and cloud settings over Modbus through objMB, using
 * the module address Addr formatted as two hex digits. Read gets most settings by an indirect
 * exchange. It writes a request built by LoadCustom to register 0x1200 with function 0x10, waits
 * 200 ms, reads the answer from 0x1204 with function 0x03, and parses the hex text into the
 * class's underscore fields. WriteCert works in the other direction: it puts LoadCustom's output
 * in front of a hex payload and writes both to 0x1200. ClearCert and UpdateGprs each send a single
 * write, and every method returns the first non-OK result, so later steps run only after earlier
 * ones succeed.
 */
using System;
using System.Text;
using System.IO.Ports;
using System.Data;
using System.Threading;
using System.Data.SqlClient;
using System.Net.Sockets;
namespace MelroVo
{
    public partial class RemoteMCU
    {/*远传模块*/

        public partial class RegGPRS_COF
        {/*无线通讯参数寄存器组处理类*/

            /// <summary>
            /// Fills the fields in a fixed order: fifteen request-and-read pairs, then one direct
            /// register read. It returns OK only when every step succeeds. A failed transfer
            /// returns that transfer's result, and an exception while parsing returns
            /// DataFormatError. In both cases, fields set by earlier steps keep their new values
            /// and later fields keep what they held before. Every request passes 33536 as
            /// LoadCustom's first argument, and the third argument is twice the number of registers
            /// read back, for example 10 with 5 registers.
            /// </summary>
            public MODBUSRESULT Read()
            {
                // Holds the hex text of each reply. Modbus.GetByteValue(str, n, 1) picks byte n of
                // it as two hex characters, which is why the results are compared with "00" and
                // "FF" and parsed with base 16.
                string str = "";
                string RegInFormat = "";
                // Scratch pair for 16-bit values stored low byte first: Data[0] takes the low byte
                // and Data[1] the high byte.
                byte[] Data = new byte[2];

                RegInFormat = LoadCustom(33536, 32768, 10);
                // The request must be accepted before anything is read, so a failed write returns
                // its result without any read.
                MODBUSRESULT WrResult = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, RegInFormat);
                if (WrResult != MODBUSRESULT.OK)
                {
                    return WrResult;
                }

                // Pause between the request write and the reply read. Each of the fifteen
                // exchanges repeats this 200 ms wait, so Read spends at least three seconds
                // sleeping in total.
                Thread.Sleep(200);


                // Five registers give the ten bytes parsed below, at offsets 0 to 9.
                MODBUSRESULT Result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, (ushort)(5), out str);
                if (Result == MODBUSRESULT.OK)
                {
                    try
                    {
                        // Each single-byte setting replaces a raw 0xFF with a default, which is 0
                        // for most of them.
                        _CommDate = Convert.ToByte(Modbus.GetByteValue(str, 0, 1), 16);
                        if (_CommDate == 0xFF)
                        {
                            _CommDate = 0;
                        }
                        _Protocol = Convert.ToByte(Modbus.GetByteValue(str, (1), 1), 16);
                        if (_Protocol == 0xFF)
                        {
                            _Protocol = 0;
                        }
                        _ConnWays = Convert.ToByte(Modbus.GetByteValue(str, (2), 1), 16);
                        if (_ConnWays == 0xFF)
                        {
                            _ConnWays = 0;
                        }
                        _ResendTime = Convert.ToByte(Modbus.GetByteValue(str, (3), 1), 16);
                        if (_ResendTime == 0xFF)
                        {
                            // _ResendTime is the only setting in this block whose 0xFF default is
                            // 3 rather than 0.
                            _ResendTime = 3;
                        }
                        _RegeditMode = Convert.ToByte(Modbus.GetByteValue(str, (4), 1), 16);
                        if (_RegeditMode == 0xFF)
                        {
                            _RegeditMode = 0;
                        }
                        // _reserve is stored exactly as read, with no 0xFF substitution.
                        _reserve = Convert.ToByte(Modbus.GetByteValue(str, (5), 1), 16);

                        Data[0] = Convert.ToByte(Modbus.GetByteValue(str, (6), 1), 16);
                        Data[1] = Convert.ToByte(Modbus.GetByteValue(str, (7), 1), 16);
                        // Bytes 6 and 7 combine low byte first: 0x2C then 0x01 give 0x012C, which
                        // is 300. _HeartTime is built the same way from bytes 8 and 9.
                        _ReconnTime = (ushort)((Data[1] << 8) + Data[0]);
                        Data[0] = Convert.ToByte(Modbus.GetByteValue(str, (8), 1), 16);
                        Data[1] = Convert.ToByte(Modbus.GetByteValue(str, (9), 1), 16);
                        _HeartTime = (ushort)((Data[1] << 8) + Data[0]);
                    }
                    catch
                    {
                        // An exception partway through leaves the bytes already parsed in their
                        // fields; for example, _CommDate can be updated while _HeartTime is not.
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return Result;
                }

                str = "";
                // This request passes MaxAlmInfo as its length and reads back 64 registers, 128
                // bytes, holding two pairs of text and port.
                RegInFormat = LoadCustom(33536, 32832, MaxAlmInfo);
                Result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, RegInFormat);
                if (Result != MODBUSRESULT.OK)
                    return Result;

                Thread.Sleep(200);

                Result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, (ushort)(64), out str);
                if (Result == MODBUSRESULT.OK)
                {
                    try
                    {
                        string Str = "";
                        int J = 0;
                        string data;
                        // Collects characters until a 00 or FF byte, or until MaxGprsContent bytes
                        // have been read. Each byte becomes the char with the same code, so bytes
                        // 0x31 0x30 0x00 give "10".
                        for (J = 0; J < MaxGprsContent; J++)
                        {
                            data = Modbus.GetByteValue(str, J, 1);
                            if ((data == "00") || (data == "FF")) { break; }//碰到结束符跳出
                            Str = Str + (char)Convert.ToByte(Modbus.GetByteValue(str, J, 1), 16);
                        }
                        _GprsIp1 = Str;

                        // The first port sits right after the text area, at offsets MaxGprsContent
                        // and MaxGprsContent+1, and is read whether or not the text ended early.
                        J = MaxGprsContent;
                        Data[0] = Convert.ToByte(Modbus.GetByteValue(str, J, 1), 16);
                        Data[1] = Convert.ToByte(Modbus.GetByteValue(str, J + 1, 1), 16);
                        _GprsPort1 = (ushort)((Data[1] << 8) + Data[0]);

                        Str = "";
                        J = 64;
                        string data1;
                        // The second text area starts at byte 64 and holds up to 60 bytes, so its
                        // port is in bytes 124 and 125 of the 128 read.
                        for (J = 64; J < (64 + 60); J++)
                        {
                            data1 = Modbus.GetByteValue(str, J, 1);
                            if ((data1 == "00") || (data1 == "FF")) { break; }//碰到结束符跳出
                            Str = Str + (char)Convert.ToByte(Modbus.GetByteValue(str, J, 1), 16);
                        }
                        _GprsIp2 = Str;

                        J = (64 + 60);
                        Data[0] = Convert.ToByte(Modbus.GetByteValue(str, J, 1), 16);
                        Data[1] = Convert.ToByte(Modbus.GetByteValue(str, J + 1, 1), 16);
                        _GprsPort2 = (ushort)((Data[1] << 8) + Data[0]);
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return Result;
                }

                str = "";
                // The next five requests each ask for 64 bytes and read 32 registers back. Their
                // second arguments step by 64 from 40960 to 41216. Each fills one text field with
                // the same rule: stop at the first 00 or FF, or after 64 bytes.
                RegInFormat = LoadCustom(33536, 40960, 64);
                Result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, RegInFormat);
                if (Result != MODBUSRESULT.OK)
                    return Result;

                Thread.Sleep(200);

                Result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, (ushort)(32), out str);
                if (Result == MODBUSRESULT.OK)
                {
                    try
                    {
                        string Str = "";
                        // An area that starts with 00 or FF gives an empty string rather than an
                        // error.
                        for (int J = 0; J < 64; J++)
                        {
                            string data = Modbus.GetByteValue(str, J, 1);
                            if ((data == "00") || (data == "FF")) { break; }//碰到结束符跳出
                            Str = Str + (char)Convert.ToByte(Modbus.GetByteValue(str, J, 1), 16);
                        }
                        _MqttClientId = Str;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return Result;
                }

                str = "";
                RegInFormat = LoadCustom(33536, 41024, 64);
                Result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, RegInFormat);
                if (Result != MODBUSRESULT.OK)
                    return Result;

                Thread.Sleep(200);

                Result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, (ushort)(32), out str);
                if (Result == MODBUSRESULT.OK)
                {
                    try
                    {
                        string Str = "";
                        for (int J = 0; J < 64; J++)
                        {
                            string data = Modbus.GetByteValue(str, J, 1);
                            if ((data == "00") || (data == "FF")) { break; }//碰到结束符跳出
                            Str = Str + (char)Convert.ToByte(Modbus.GetByteValue(str, J, 1), 16);
                        }
                        _MqttUsename = Str;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return Result;
                }



                str = "";
                // Each text read sends its own request, so a failure here leaves _MqttClientId and
                // _MqttUsename set and the fields read after this one untouched.
                RegInFormat = LoadCustom(33536, 41088, 64);
                Result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, RegInFormat);
                if (Result != MODBUSRESULT.OK)
                    return Result;

                Thread.Sleep(200);

                Result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, (ushort)(32), out str);
                if (Result == MODBUSRESULT.OK)
                {
                    try
                    {
                        string Str = "";
                        for (int J = 0; J < 64; J++)
                        {
                            string data = Modbus.GetByteValue(str, J, 1);
                            if ((data == "00") || (data == "FF")) { break; }//碰到结束符跳出
                            Str = Str + (char)Convert.ToByte(Modbus.GetByteValue(str, J, 1), 16);
                        }
                        _MqttPassword = Str;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return Result;
                }


                str = "";
                RegInFormat = LoadCustom(33536, 41152, 64);
                Result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, RegInFormat);
                if (Result != MODBUSRESULT.OK)
                    return Result;

                Thread.Sleep(200);

                Result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, (ushort)(32), out str);
                if (Result == MODBUSRESULT.OK)
                {
                    try
                    {
                        string Str = "";
                        for (int J = 0; J < 64; J++)
                        {
                            string data = Modbus.GetByteValue(str, J, 1);
                            if ((data == "00") || (data == "FF")) { break; }//碰到结束符跳出
                            Str = Str + (char)Convert.ToByte(Modbus.GetByteValue(str, J, 1), 16);
                        }
                        _MqttInfo = Str;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return Result;
                }


                str = "";
                RegInFormat = LoadCustom(33536, 41216, 64);
                Result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, RegInFormat);
                if (Result != MODBUSRESULT.OK)
                    return Result;

                Thread.Sleep(200);

                Result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, (ushort)(32), out str);
                if (Result == MODBUSRESULT.OK)
                {
                    try
                    {
                        string Str = "";
                        for (int J = 0; J < 64; J++)
                        {
                            string data = Modbus.GetByteValue(str, J, 1);
                            if ((data == "00") || (data == "FF")) { break; }//碰到结束符跳出
                            Str = Str + (char)Convert.ToByte(Modbus.GetByteValue(str, J, 1), 16);
                        }
                        _Publish = Str;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return Result;
                }

                str = "";
                // The three text reads from here use a length of 60, read back 30 registers (60
                // bytes), and stop after at most MaxGprsContent bytes. Their second arguments step
                // by 64 from 32960 to 33088.
                RegInFormat = LoadCustom(33536, 32960, 60);
                Result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, RegInFormat);
                if (Result != MODBUSRESULT.OK)
                    return Result;

                Thread.Sleep(200);

                Result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, (ushort)(30), out str);
                if (Result == MODBUSRESULT.OK)
                {
                    try
                    {
                        string Str = "";
                        for (int J = 0; J < MaxGprsContent; J++)
                        {
                            string data = Modbus.GetByteValue(str, J, 1);
                            if ((data == "00") || (data == "FF")) { break; }//碰到结束符跳出
                            Str = Str + (char)Convert.ToByte(Modbus.GetByteValue(str, J, 1), 16);
                        }
                        _GprsApn1 = Str;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return Result;
                }


                str = "";
                RegInFormat = LoadCustom(33536, 33024, 60);
                Result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, RegInFormat);
                if (Result != MODBUSRESULT.OK)
                    return Result;

                Thread.Sleep(200);

                Result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, (ushort)(30), out str);
                if (Result == MODBUSRESULT.OK)
                {
                    try
                    {
                        string Str = "";
                        for (int J = 0; J < MaxGprsContent; J++)
                        {
                            string data = Modbus.GetByteValue(str, J, 1);
                            if ((data == "00") || (data == "FF")) { break; }//碰到结束符跳出
                            Str = Str + (char)Convert.ToByte(Modbus.GetByteValue(str, J, 1), 16);
                        }
                        _GprsUser1 = Str;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return Result;
                }


                str = "";
                RegInFormat = LoadCustom(33536, 33088, 60);
                Result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, RegInFormat);
                if (Result != MODBUSRESULT.OK)
                    return Result;

                Thread.Sleep(200);

                Result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, (ushort)(30), out str);
                if (Result == MODBUSRESULT.OK)
                {
                    try
                    {
                        string Str = "";
                        for (int J = 0; J < MaxGprsContent; J++)
                        {
                            string data = Modbus.GetByteValue(str, J, 1);
                            if ((data == "00") || (data == "FF")) { break; }//碰到结束符跳出
                            Str = Str + (char)Convert.ToByte(Modbus.GetByteValue(str, J, 1), 16);
                        }
                        _GprsPwd1 = Str;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return Result;
                }

                str = "";
                // The next five requests read packet descriptors that share one layout: byte 0 is
                // a type, byte 1 a length, and the content starts at byte 2.
                RegInFormat = LoadCustom(33536, 36864, 64);
                Result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, RegInFormat);
                if (Result != MODBUSRESULT.OK)
                    return Result;

                Thread.Sleep(200);

                Result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, (ushort)(32), out str);
                if (Result == MODBUSRESULT.OK)
                {
                    try
                    {
                        // A raw 0xFF type or length becomes 0. With length 0 the loop below does
                        // not run and the content is empty.
                        _GprsPackReg.type = Convert.ToByte(Modbus.GetByteValue(str, 0, 1), 16);
                        if (_GprsPackReg.type == 0xff)
                        {
                            _GprsPackReg.type = 0;
                        }
                        _GprsPackReg.len = Convert.ToByte(Modbus.GetByteValue(str, 1, 1), 16);
                        if (_GprsPackReg.len == 0xff)
                        {
                            _GprsPackReg.len = 0;
                        }
                        string Str = "";
                        // Reads len bytes from offset 2 unless a 00 or FF byte comes first. That
                        // check applies to both content forms, so a zero byte also ends hex
                        // content.
                        for (int J = 2; J < _GprsPackReg.len + 2; J++)
                        {
                            string data = Modbus.GetByteValue(str, J, 1);
                            if ((data == "00") || (data == "FF")) { break; }//碰到结束符跳出
                            // Type 1 keeps the bytes as hex text, two characters per byte; any
                            // other type turns each byte into a char. For example, type 1, length
                            // 3, bytes AB 01 02 give "AB0102", while type 0 with bytes 41 42 gives
                            // "AB".
                            if (_GprsPackReg.type == 1)
                            {
                                Str += Convert.ToByte(Modbus.GetByteValue(str, J, 1), 16).ToString("X2");
                            }
                            else
                            {
                                Str += (char)Convert.ToByte(Modbus.GetByteValue(str, J, 1), 16);
                            }

                        }
                        _GprsPackReg.content = Str;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return Result;
                }

                str = "";
                // The descriptor reads differ only in the request's second argument, which steps
                // by 64 from 36864 to 37120, and in which field they fill.
                RegInFormat = LoadCustom(33536, 36928, 64);
                Result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, RegInFormat);
                if (Result != MODBUSRESULT.OK)
                    return Result;

                Thread.Sleep(200);

                Result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, (ushort)(32), out str);
                if (Result == MODBUSRESULT.OK)
                {
                    try
                    {
                        _GprsPackRegResp.type = Convert.ToByte(Modbus.GetByteValue(str, 0, 1), 16);
                        if (_GprsPackRegResp.type == 0xff)
                        {
                            _GprsPackRegResp.type = 0;
                        }
                        _GprsPackRegResp.len = Convert.ToByte(Modbus.GetByteValue(str, 1, 1), 16);
                        if (_GprsPackRegResp.len == 0xff)
                        {
                            _GprsPackRegResp.len = 0;
                        }
                        string Str = "";
                        for (int J = 2; J < _GprsPackRegResp.len + 2; J++)
                        {
                            string data = Modbus.GetByteValue(str, J, 1);
                            if ((data == "00") || (data == "FF")) { break; }//碰到结束符跳出
                            if (_GprsPackRegResp.type == 1)
                            {
                                Str += Convert.ToByte(Modbus.GetByteValue(str, J, 1), 16).ToString("X2");
                            }
                            else
                            {
                                Str += (char)Convert.ToByte(Modbus.GetByteValue(str, J, 1), 16);
                            }

                        }
                        _GprsPackRegResp.content = Str;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return Result;
                }


                str = "";
                RegInFormat = LoadCustom(33536, 36992, 64);
                Result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, RegInFormat);
                if (Result != MODBUSRESULT.OK)
                    return Result;

                Thread.Sleep(200);

                Result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, (ushort)(32), out str);
                if (Result == MODBUSRESULT.OK)
                {
                    try
                    {
                        _GprsPackDisConn.type = Convert.ToByte(Modbus.GetByteValue(str, 0, 1), 16);
                        if (_GprsPackDisConn.type == 0xff)
                        {
                            _GprsPackDisConn.type = 0;
                        }
                        _GprsPackDisConn.len = Convert.ToByte(Modbus.GetByteValue(str, 1, 1), 16);
                        if (_GprsPackDisConn.len == 0xff)
                        {
                            _GprsPackDisConn.len = 0;
                        }
                        string Str = "";
                        for (int J = 2; J < _GprsPackDisConn.len + 2; J++)
                        {
                            string data = Modbus.GetByteValue(str, J, 1);
                            if ((data == "00") || (data == "FF")) { break; }//碰到结束符跳出
                            if (_GprsPackDisConn.type == 1)
                            {
                                Str += Convert.ToByte(Modbus.GetByteValue(str, J, 1), 16).ToString("X2");
                            }
                            else
                            {
                                Str += (char)Convert.ToByte(Modbus.GetByteValue(str, J, 1), 16);
                            }

                        }
                        _GprsPackDisConn.content = Str;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return Result;
                }

                str = "";
                RegInFormat = LoadCustom(33536, 37056, 64);
                Result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, RegInFormat);
                if (Result != MODBUSRESULT.OK)
                    return Result;

                Thread.Sleep(200);

                Result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, (ushort)(32), out str);
                if (Result == MODBUSRESULT.OK)
                {
                    try
                    {
                        _GprsPackHeart.type = Convert.ToByte(Modbus.GetByteValue(str, 0, 1), 16);
                        if (_GprsPackHeart.type == 0xff)
                        {
                            _GprsPackHeart.type = 0;
                        }
                        _GprsPackHeart.len = Convert.ToByte(Modbus.GetByteValue(str, 1, 1), 16);
                        if (_GprsPackHeart.len == 0xff)
                        {
                            _GprsPackHeart.len = 0;
                        }
                        string Str = "";
                        for (int J = 2; J < _GprsPackHeart.len + 2; J++)
                        {
                            string data = Modbus.GetByteValue(str, J, 1);
                            if ((data == "00") || (data == "FF")) { break; }//碰到结束符跳出
                            if (_GprsPackHeart.type == 1)
                            {
                                Str += Convert.ToByte(Modbus.GetByteValue(str, J, 1), 16).ToString("X2");
                            }
                            else
                            {
                                Str += (char)Convert.ToByte(Modbus.GetByteValue(str, J, 1), 16);
                            }

                        }
                        _GprsPackHeart.content = Str;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return Result;
                }

                str = "";
                RegInFormat = LoadCustom(33536, 37120, 64);
                Result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, RegInFormat);
                if (Result != MODBUSRESULT.OK)
                    return Result;

                Thread.Sleep(200);

                Result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, (ushort)(32), out str);
                if (Result == MODBUSRESULT.OK)
                {
                    try
                    {
                        _GprsPackHeartResp.type = Convert.ToByte(Modbus.GetByteValue(str, 0, 1), 16);
                        if (_GprsPackHeartResp.type == 0xff)
                        {
                            _GprsPackHeartResp.type = 0;
                        }
                        _GprsPackHeartResp.len = Convert.ToByte(Modbus.GetByteValue(str, 1, 1), 16);
                        if (_GprsPackHeartResp.len == 0xff)
                        {
                            _GprsPackHeartResp.len = 0;
                        }
                        string Str = "";
                        for (int J = 2; J < _GprsPackHeartResp.len + 2; J++)
                        {
                            string data = Modbus.GetByteValue(str, J, 1);
                            if ((data == "00") || (data == "FF")) { break; }//碰到结束符跳出
                            if (_GprsPackHeartResp.type == 1)
                            {
                                Str += Convert.ToByte(Modbus.GetByteValue(str, J, 1), 16).ToString("X2");
                            }
                            else
                            {
                                Str += (char)Convert.ToByte(Modbus.GetByteValue(str, J, 1), 16);
                            }

                        }
                        _GprsPackHeartResp.content = Str;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return Result;
                }

                str = "";
                // The last value is read directly from Retransmit_Add as one register, with no
                // request write and no pause.
                Result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, Retransmit_Add, 1, out str);
                if (Result == MODBUSRESULT.OK)
                {
                    try
                    {
                        // GetRegValue yields the register as hex text, and base-16 parsing turns
                        // it into a 16-bit value, so "0005" gives 5. This is the only path in Read
                        // that returns OK.
                        _Retransmit = Convert.ToUInt16(Modbus.GetRegValue(str, 0, 1), 16);
                        return MODBUSRESULT.OK;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return Result;
                }

            }


            /// <summary>
            /// Writes the single word 0001 to register 0x06D2 with function 0x10 and returns the
            /// transfer result unchanged; nothing is read back.
            /// </summary>
            public MODBUSRESULT UpdateGprs()
            {
                MODBUSRESULT Result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x06D2, "0001");

                return Result;
            }

            /// <summary>
            /// Uploads the cloud identities and, when asked, the certificate data. The first
            /// failed write returns its result at once; otherwise the last write's result is
            /// returned.
            /// </summary>
            public MODBUSRESULT WriteCert()
            {
                // Each payload below is built as hex text, two characters per byte, and each block
                // gets LoadCustom's output inserted at its start before it is written to 0x1200.
                // Every write passes 33280 as LoadCustom's first argument.
                string str = "";
                string RegInFormat = "";
                byte[] Data = new byte[64];
                int num = 0;
                str = "";
                MODBUSRESULT Result;
                // _Hw_connect_mode is sent as one register of four hex digits, so mode 1 becomes
                // "0001". WriteCert catches no exceptions, so a value that Convert.ToUInt16
                // rejects propagates to the caller.
                UInt16 TmpData = Convert.ToUInt16(_Hw_connect_mode);
                str += TmpData.ToString("X4");//启用华为设备
                Result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x005F, str);
                if (Result != MODBUSRESULT.OK)
                    return Result;

                str = "";
                num = 0;
                // Fixed-width field: the ASCII bytes are cut to 64 and then padded with 00 to
                // exactly 64. For example, "ab" becomes "6162" followed by 62 pairs of "00".
                // Encoding.ASCII writes '?' for any character outside ASCII.
                if (!string.IsNullOrEmpty(_Hw_device_id))
                {
                    Data = Encoding.ASCII.GetBytes(_Hw_device_id);
                    num = Data.Length;
                    if (num > 64)
                    {
                        num = 64;
                    }
                    for (int i = 0; i < num; i++)
                    {
                        str += Data[i].ToString("X2");
                    }
                }
                // Padding starts at num, so a null or empty id gives 64 zero bytes and an id of 64
                // bytes or more gives no padding.
                for (int i = num; i < 64; i++)
                {
                    str += "00";
                }

                num = 0;
                if (!string.IsNullOrEmpty(_Hw_device_pwd))
                {
                    Data = Encoding.ASCII.GetBytes(_Hw_device_pwd);
                    num = Data.Length;
                    if (num > 64)
                    {
                        num = 64;
                    }
                    for (int i = 0; i < num; i++)
                    {
                        str += Data[i].ToString("X2");
                    }
                }
                for (int i = num; i < 64; i++)
                {
                    str += "00";
                }

                // The service id field is 32 bytes, so this block totals 64 + 64 + 32 = 160 bytes.
                num = 0;
                if (!string.IsNullOrEmpty(_Hw_service_id))
                {
                    Data = Encoding.ASCII.GetBytes(_Hw_service_id);
                    num = Data.Length;
                    if (num > 32)
                    {
                        num = 32;
                    }
                    for (int i = 0; i < num; i++)
                    {
                        str += Data[i].ToString("X2");
                    }
                }
                for (int i = num; i < 32; i++)
                {
                    str += "00";
                }
                // 60 + 60 + 40 also equals 160, the byte count built above. Insert(0, ...) puts
                // the request header in front of the field data.
                RegInFormat = LoadCustom(33280, 45056, 60 + 60 + 40);
                str = str.Insert(0, RegInFormat);
                // If this first block fails, the method returns before the second block is built.
                Result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, str);
                if (Result != MODBUSRESULT.OK)
                    return Result;

                str = "";
                num = 0;
                // The second block lays out the device name in 32 bytes, then two 64-byte fields,
                // again 160 bytes in total.
                if (!string.IsNullOrEmpty(_Ali_DeviceName))
                {
                    Data = Encoding.ASCII.GetBytes(_Ali_DeviceName);
                    num = Data.Length;
                    if (num > 32)
                    {
                        num = 32;
                    }
                    for (int i = 0; i < num; i++)
                    {
                        str += Data[i].ToString("X2");
                    }
                }
                for (int i = num; i < 32; i++)
                {
                    str += "00";
                }

                num = 0;
                if (!string.IsNullOrEmpty(_Ali_ProductKey))
                {
                    Data = Encoding.ASCII.GetBytes(_Ali_ProductKey);
                    num = Data.Length;
                    if (num > 64)
                    {
                        num = 64;
                    }
                    for (int i = 0; i < num; i++)
                    {
                        str += Data[i].ToString("X2");
                    }
                }
                for (int i = num; i < 64; i++)
                {
                    str += "00";
                }

                num = 0;
                if (!string.IsNullOrEmpty(_Ali_DeviceKey))
                {
                    Data = Encoding.ASCII.GetBytes(_Ali_DeviceKey);
                    num = Data.Length;
                    if (num > 64)
                    {
                        num = 64;
                    }
                    for (int i = 0; i < num; i++)
                    {
                        str += Data[i].ToString("X2");
                    }
                }
                for (int i = num; i < 64; i++)
                {
                    str += "00";
                }
                // 45216 is 45056 plus 160, so this block starts directly after the first block's
                // 160 bytes.
                RegInFormat = LoadCustom(33280, 45216, 32 + 64 + 64);
                str = str.Insert(0, RegInFormat);
                Result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, str);
                if (Result != MODBUSRESULT.OK)
                    return Result;

                // Only mode 1 sends the further records. Any other mode stops after the two
                // identity blocks and returns the second block's result.
                if (_Hw_connect_mode == 1)
                {
                    // On every mode-1 call, two zero bytes are written at 49152, ahead of the
                    // length records at 49154 and 49156 and the password at 49158.
                    str = "0000";
                    RegInFormat = LoadCustom(33280, 49152, 2);
                    str = str.Insert(0, RegInFormat);
                    Result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, str);
                    if (Result != MODBUSRESULT.OK)
                        return Result;

                    // The certificate length is sent only when its update flag is 1; a null
                    // certificate sends length 0.
                    if (_Hw_device_cert_update == 1)
                    {
                        str = "";
                        if (_Hw_device_cert == null)
                        {
                            str = "0000";
                        }
                        else
                        {
                            // BitConverter follows the host byte order. On a little-endian host
                            // bb[0] is the low byte, so a 1300-byte certificate (0x0514) is sent
                            // as "1405". Only the two low bytes are sent, so lengths above 65535
                            // lose their high part.
                            byte[] bb = BitConverter.GetBytes(_Hw_device_cert.Length);
                            str += bb[0].ToString("X2");
                            str += bb[1].ToString("X2");
                        }

                        RegInFormat = LoadCustom(33280, 49154, 2);
                        str = str.Insert(0, RegInFormat);
                        Result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, str);
                        if (Result != MODBUSRESULT.OK)
                            return Result;
                    }

                    // The key gets the same two-byte length record, at 49156, written only when
                    // its own flag is 1.
                    if (_Hw_device_cert_key_update == 1)
                    {
                        str = "";
                        if (_Hw_device_cert_key == null)
                        {
                            str = "0000";
                        }
                        else
                        {
                            byte[] bb = BitConverter.GetBytes(_Hw_device_cert_key.Length);
                            str += bb[0].ToString("X2");
                            str += bb[1].ToString("X2");
                        }

                        RegInFormat = LoadCustom(33280, 49156, 2);
                        str = str.Insert(0, RegInFormat);
                        Result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, str);
                        if (Result != MODBUSRESULT.OK)
                            return Result;
                    }

                    str = "";
                    num = 0;
                    // The private key password is a 32-byte field, cut and padded like the
                    // identity fields. It is sent on every mode-1 call, whatever the update flags
                    // are.
                    if (!string.IsNullOrEmpty(_Hw_Private_key_pwd))
                    {
                        Data = Encoding.ASCII.GetBytes(_Hw_Private_key_pwd);
                        num = Data.Length;
                        if (num > 32)
                        {
                            num = 32;
                        }
                        for (int i = 0; i < num; i++)
                        {
                            str += Data[i].ToString("X2");
                        }
                    }
                    for (int i = num; i < 32; i++)
                    {
                        str += "00";
                    }
                    RegInFormat = LoadCustom(33280, 49158, 32);
                    str = str.Insert(0, RegInFormat);
                    Result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, str);
                    if (Result != MODBUSRESULT.OK)
                        return Result;

                    // Certificate bytes are sent only when the flag is 1 and data exists. For a
                    // null certificate, length 0 was written above and no data is sent here.
                    if (_Hw_device_cert_update == 1 && _Hw_device_cert != null)
                    {
                        // Sends the certificate in chunks of at most MaxAlmInfo bytes, each
                        // addressed at HW_YUN_CERT_2_address plus its offset. If MaxAlmInfo were
                        // 128, a 300-byte certificate would go as 128, 128 and 44 bytes at offsets
                        // 0, 128 and 256. A failed chunk returns at once, and the chunks before it
                        // stay written.
                        for (int i = 0; i < _Hw_device_cert.Length;)
                        {
                            num = _Hw_device_cert.Length - i;
                            if (num > MaxAlmInfo)
                            {
                                num = MaxAlmInfo;
                            }
                            str = "";
                            for (int j = 0; j < num; j++)
                            {
                                str += _Hw_device_cert[i + j].ToString("X2");
                            }

                            RegInFormat = LoadCustom(33280, (uint)(HW_YUN_CERT_2_address+ i), (int)num);
                            str = str.Insert(0, RegInFormat);
                            Result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, str);
                            if (Result != MODBUSRESULT.OK)
                                return Result;
                            // i advances by the bytes just sent, so the last, shorter chunk ends
                            // the loop exactly at Length.
                            i = i + num;
                        }
                    }

                    if (_Hw_device_cert_key_update == 1 && _Hw_device_cert_key != null)
                    {
                        // Key bytes are split into chunks the same way, with HW_YUN_CERT_3_address
                        // as the base.
                        for (int i = 0; i < _Hw_device_cert_key.Length;)
                        {
                            num = _Hw_device_cert_key.Length - i;
                            if (num > MaxAlmInfo)
                            {
                                num = MaxAlmInfo;
                            }
                            str = "";
                            for (int j = 0; j < num; j++)
                            {
                                str += _Hw_device_cert_key[i + j].ToString("X2");
                            }

                            RegInFormat = LoadCustom(33280, (uint)(HW_YUN_CERT_3_address + i), (int)num);
                            str = str.Insert(0, RegInFormat);
                            Result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, str);
                            if (Result != MODBUSRESULT.OK)
                                return Result;
                            i = i + num;
                        }
                    }
                }


                return Result;
            }

            /// <summary>
            /// Writes six zero bytes at 49152 in one request and returns that write's result. This
            /// span covers the two zero bytes and the certificate and key length records that
            /// WriteCert writes starting at the same address.
            /// </summary>
            public MODBUSRESULT ClearCert()
            {
                string str = "";
                string RegInFormat = "";

                str = "000000000000";
                RegInFormat = LoadCustom(33280, 49152, 6);
                str = str.Insert(0, RegInFormat);
                MODBUSRESULT Result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, str);
                return Result;

            }
        }

    }
}
