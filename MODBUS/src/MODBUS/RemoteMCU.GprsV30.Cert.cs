/*
 * Reads a remote terminal's certificate and GPRS settings over Modbus into the private fields of
 * RegGPRS_COF_V30, and writes one register to request a GPRS update. Most blocks follow the same
 * steps on the shared objMB link. A request string from LoadCustom is written with function 0x10
 * to register 0x1200. After a pause, the data is read with function 0x03 from register 0x1204. The
 * hex reply is split into bytes with Modbus.GetByteValue and turned into numbers or strings.
 * ReadCert and Read return the code of the first failing exchange, or DataFormatError when a reply
 * cannot be parsed, and fields filled before that point keep their new values.
 */
using System;
using System.Net.Sockets;
using System.Threading;

namespace MODBUS
{
    public partial class RemoteMCU
    {
        /// <summary>
        /// 通讯设置基本参数
        /// </summary>
        public partial class RegGPRS_COF_V30
        {
            /// <summary>
            /// 读取证书
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT ReadCert()
            {
                // str receives the hex reply of each read and is cleared before each block; str1
                // holds the request text written to 0x1200 before the matching read.
                string str = "";
                string str1="";
                byte[] tmp = new byte[2];

                #region 基本参数==================================================
                str = "";
                //先读取远程终端的GPRS通讯方式
                MODBUSRESULT result;
                // The slave address is sent as two hex digits, so address 1 becomes "01". Here one
                // holding register at 0x00FD is read directly, without the write-then-read steps
                // that the blocks below use.
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x00FD, 0x0001, out str);
                if (result != MODBUSRESULT.OK)
                {
                    return result;
                }
                else
                {
                    try
                    {
                        // GetRegValue returns the register as hex text, which is parsed as a
                        // 16-bit value and then cast to byte. The cast keeps only the low byte, so
                        // a reply of "0102" stores 0x02.
                        _Hw_connect_mode=(byte)Convert.ToUInt16(Modbus.GetRegValue(str,0,1),16);
                    }
                    catch
                    {
                        // A reply that is not valid hex makes Convert throw, and every such parse
                        // failure in this method is reported as DataFormatError rather than passed
                        // on.
                        return MODBUSRESULT.DataFormatError;
                    }
                    
                }


                #endregion

                #region 证书===================================================================
                //读取硬件密码
                str = "";
                // LoadCustom builds the request from the fixed values shown here. The request is
                // written to 0x1200 and the data is then read from 0x1204. Each later block in
                // both read methods repeats this with its own values, so the write must always
                // come before its read.
                str1 = LoadCustom(33536, 0x0003F806, 0x0020);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, str1);
                if (result != MODBUSRESULT.OK)
                    return result;
                // A 200 ms wait separates the write to 0x1200 from the read of 0x1204, and every
                // later block keeps this write, wait, read order.
                Thread.Sleep(200);
                // 0x0010 registers are 32 bytes, which matches the 32 byte positions the loop
                // below can visit.
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 0x0010, out str);
                // If this read fails, the method ends with its result.
                if (result == MODBUSRESULT.OK)
                {
                    try
                    {
                        string str2 = "";
                        string str_tmp;
                        // The string is built one char per byte and stops at the first 00 or FF
                        // byte. For example, bytes 41 42 00 give "AB", and a reply that starts
                        // with FF gives an empty string.
                        for (int i = 0; i < 32; i++)
                        {
                            str_tmp = Modbus.GetByteValue(str, i, 1);
                            if (str_tmp == "00" || str_tmp == "FF") break;
                            // Each byte becomes the char with the same code, so 0x41 becomes 'A'.
                            // No text encoding is applied, so every char is in the range 0 to
                            // 0xFF.
                            str2 += (char)Convert.ToByte(Modbus.GetByteValue(str, i, 1), 16);
                        }
                        Hw_Private_key_pwd = str2;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }

                }
                else
                    return result;

                //读取产品信息
                str = "";
                // This block asks for 0x00A0 and reads 0x0060 registers (192 bytes) back. The
                // first 0xA0 bytes are split into three fields: device id from offset 0, device
                // password from 0x40, and service id from MaxAlmInfo up to 0xA0.
                str1 = LoadCustom(33536, 0x0003F000, 0x00A0);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, str1);
                if (result != MODBUSRESULT.OK)
                    return result;
                Thread.Sleep(200);
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 0x0060, out str);
                if (result == MODBUSRESULT.OK)
                {
                    try
                    {
                        string str2 = "";
                        string str_tmp;
                        // The device id ends at the first 00 or FF byte, or after 64 bytes, which
                        // is where the password area at 0x40 begins.
                        for (int i = 0; i < 64; i++)
                        {
                            str_tmp = Modbus.GetByteValue(str, i, 1);
                            if (str_tmp == "00" || str_tmp == "FF") break;
                            str2 += (char)Convert.ToByte(Modbus.GetByteValue(str, i, 1), 16);
                        }
                        _Hw_device_id = str2;

                        str2 = "";
                        // The password runs from 0x40 up to MaxAlmInfo, and the same constant is
                        // where the service id scan starts. Changing it moves the boundary between
                        // the two fields together. Each field is scanned on its own, so a
                        // terminator in one field does not cut the next.
                        for (int i = 0x40; i < MaxAlmInfo; i++)
                        {
                            str_tmp = Modbus.GetByteValue(str, i, 1);
                            if (str_tmp == "00" || str_tmp == "FF") break;
                            str2 += (char)Convert.ToByte(Modbus.GetByteValue(str, i, 1), 16);
                        }
                        _Hw_device_pwd = str2;

                        str2 = "";
                        // The service id scan ends at 0xA0, the length given in this block's
                        // request.
                        for (int i = MaxAlmInfo; i < 0xA0; i++)
                        {
                            str_tmp = Modbus.GetByteValue(str, i, 1);
                            if (str_tmp == "00" || str_tmp == "FF") break;
                            str2 += (char)Convert.ToByte(Modbus.GetByteValue(str, i, 1), 16);
                        }
                        _Hw_service_id = str2;
                    }
                    catch
                    {
                        // If parsing fails here, the earlier _Hw_device_id may already be updated
                        // while the later fields keep their old values.
                        return MODBUSRESULT.DataFormatError;
                    }

                }
                else
                    return result;

            

                //读取阿里云证书
                str = "";
                // Same steps for a third 0x00A0-long block. Its bytes are split at offsets 0, 0x20
                // and 96 into device name, product key and device key, with at most 32, 64 and 64
                // bytes each.
                str1 = LoadCustom(33536, 0x0003F0A0, 0x00A0);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, str1);
                if (result != MODBUSRESULT.OK)
                    return result;
                Thread.Sleep(200);
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 0x0060, out str);
                // This block has no else branch. A failed read skips the parsing and falls through
                // to the final return, which still hands back the failing result.
                if (result == MODBUSRESULT.OK)
                {
                    try
                    {
                        string str2 = "";
                        string str_tmp;
                        for (int i = 0; i < 32; i++)
                        {
                            str_tmp = Modbus.GetByteValue(str, i, 1);
                            if (str_tmp == "00" || str_tmp == "FF") break;
                            str2 += (char)Convert.ToByte(Modbus.GetByteValue(str, i, 1), 16);
                        }
                        _Ali_DeviceName = str2;

                        str2 = "";
                        // The product key area starts at 0x20 and ends at 96, where the device key
                        // begins.
                        for (int i = 0x20; i < 96; i++)
                        {
                            str_tmp = Modbus.GetByteValue(str, i, 1);
                            if (str_tmp == "00" || str_tmp == "FF") break;
                            str2 += (char)Convert.ToByte(Modbus.GetByteValue(str, i, 1), 16);
                        }
                        _Ali_ProductKey = str2;

                        str2 = "";
                        for (int i = 96; i < 0xA0; i++)
                        {
                            str_tmp = Modbus.GetByteValue(str, i, 1);
                            if (str_tmp == "00" || str_tmp == "FF") break;
                            str2 += (char)Convert.ToByte(Modbus.GetByteValue(str, i, 1), 16);
                        }
                        _Ali_DeviceKey = str2;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }

                }
                

                #endregion
                // Here result is OK when the last read succeeded and its bytes were parsed.
                // Otherwise it holds the error code of that read.
                return result;
            }
            /// <summary>
            /// 读取终端GPRS运行参数
            /// </summary>
            /// <returns>操作结果</returns>
            public MODBUSRESULT Read()
            {
                string str = "";
                string str1 = "";
                byte[] tmp = new byte[2];

                #region 基本参数==================================================
                // result starts as UnknownError, but every exchange below overwrites it before it
                // is returned.
                MODBUSRESULT result=MODBUSRESULT.UnknownError;

                // The first request covers 0x000A, and five registers (10 bytes) are read back.
                // Those bytes hold six one-byte settings at offsets 0 to 5 and two 16-bit times at
                // offsets 6 to 9.
                str1 = LoadCustom(33536, 0x0003D800,0x000A);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, str1);
                Thread.Sleep(100);


                str = "";
                //先读取远程终端的GPRS通讯方式
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 0x0005, out str);
                if (result != MODBUSRESULT.OK)
                {
                    return result;
                }
                else
                {
                    try
                    {
                        // In these settings a byte of 0xFF is replaced with a fixed value: 0 for
                        // most fields and 3 for the resend time. _reserve is stored exactly as
                        // read.
                        _CommDate = Convert.ToByte(Modbus.GetByteValue(str, 0, 1), 16);
                        if (_CommDate == 0xFF) _CommDate = 0;

                        _Protocol = Convert.ToByte(Modbus.GetByteValue(str, 1, 1), 16);
                        if (_Protocol == 0xFF) _Protocol = 0;

                        _ConnWays = Convert.ToByte(Modbus.GetByteValue(str, 2, 1),16);
                        if (_ConnWays == 0xFF) _ConnWays = 0;

                        _ResendTime = Convert.ToByte(Modbus.GetByteValue(str, 3, 1),16);
                        if (_ResendTime == 0xFF) _ResendTime = 3;

                        _RegeditMode= Convert.ToByte(Modbus.GetByteValue(str, 4, 1),16);
                        if (_RegeditMode == 0xFF) _RegeditMode = 0;

                        _reserve= Convert.ToByte(Modbus.GetByteValue(str, 5, 1),16);

                        tmp[0] = Convert.ToByte(Modbus.GetByteValue(str, 6, 1), 16);
                        tmp[1] = Convert.ToByte(Modbus.GetByteValue(str, 7, 1), 16);
                        // Both times are stored low byte first. Bytes 2C 01 give (0x01 << 8) +
                        // 0x2C = 0x012C = 300, and FF FF gives 65535 because no 0xFF substitution
                        // is applied to these.
                        _ReconnTime = (ushort)((tmp[1] << 8) + tmp[0]);
                        tmp[0] = Convert.ToByte(Modbus.GetByteValue(str, 8, 1), 16);
                        tmp[1] = Convert.ToByte(Modbus.GetByteValue(str, 9, 1), 16);
                        _HeartTime = (ushort)((tmp[1] << 8) + tmp[0]);
                        
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }

                }
                #endregion

                #region IP=====================================================================
                
                str = "";
                // The IP block reads 0x40 registers (128 bytes) holding two address and port
                // pairs. IP 1 runs from offset 0 up to MaxGprsContent with its port after it. IP 2
                // runs from 0x40 to 0x7C with its port at 0x7C and 0x7D.
                str1 =LoadCustom(33536, 0x0003D840, MaxAlmInfo);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, str1);
                if (result != MODBUSRESULT.OK)
                    return result;
                Thread.Sleep(200);
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 0x0040, out str);
                if (result != MODBUSRESULT.OK)
                {
                    return result;
                }
                else
                {
                    try
                    {
                        string str2 = "";
                        string str_tmp;
                        for (int i = 0; i < MaxGprsContent; i++)
                        {
                            str_tmp = Modbus.GetByteValue(str, i, 1);
                            if (str_tmp == "00" || str_tmp == "FF") break;
                            str2 += (char)Convert.ToByte(Modbus.GetByteValue(str, i, 1), 16);
                        }
                        _GprsIp1 = str2;

                        // Port 1 takes its low byte from offset MaxGprsContent and its high byte
                        // from the fixed offset 0x3D, so changing the constant moves only the low
                        // byte. Bytes 50 1F give 0x1F50 = 8016.
                        tmp[0] = Convert.ToByte(Modbus.GetByteValue(str, MaxGprsContent, 1), 16);
                        tmp[1] = Convert.ToByte(Modbus.GetByteValue(str, 0x3D, 1), 16);
                        _GprsPort1 = (ushort)((tmp[1] << 8) + tmp[0]);

                        str2 = "";
                        // The IP 2 scan stops before 0x7C, so its text never takes in the port
                        // bytes that follow.
                        for (int i = 0x40; i < 0x7C; i++)
                        {
                            str_tmp = Modbus.GetByteValue(str, i, 1);
                            if (str_tmp == "00" || str_tmp == "FF") break;
                            str2 += (char)Convert.ToByte(Modbus.GetByteValue(str, i, 1), 16);
                        }
                        _GprsIp2 = str2;

                        // Port 2 is also low byte first: 0x7C is the low byte and 0x7D the high
                        // byte.
                        tmp[0] = Convert.ToByte(Modbus.GetByteValue(str, 0x7C, 1), 16);
                        tmp[1] = Convert.ToByte(Modbus.GetByteValue(str, 0x7D, 1), 16);
                        _GprsPort2 = (ushort)((tmp[1] << 8) + tmp[0]);

                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }

                }
                #endregion

                #region mqtt=====================================================================
                str = "";
                // Each of the five MQTT blocks requests 0x0040 and reads 0x20 registers (64 bytes)
                // back, keeping one text field scanned over at most 0x40 bytes. Only the request
                // value differs: client id, user name, password, info and publish.
                str1 = LoadCustom(33536, 0x0003E800, 0x0040);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, str1);
                if (result != MODBUSRESULT.OK)
                    return result;
                Thread.Sleep(200);
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 0x0020, out str);
                if (result != MODBUSRESULT.OK)
                {
                    return result;
                }
                else
                {
                    try
                    {
                        string str2 = "";
                        string str_tmp;
                        for (int i = 0; i < 0x40; i++)
                        {
                            str_tmp = Modbus.GetByteValue(str, i, 1);
                            if (str_tmp == "00" || str_tmp == "FF") break;
                            str2 += (char)Convert.ToByte(Modbus.GetByteValue(str, i, 1), 16);
                        }
                        // The 00/FF terminator rule still applies here, so an all-FF reply leaves
                        // an empty client id.
                        _MqttClientId = str2;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }

                }

                str = "";
                // Same steps as the block above, with the next request value, and the text goes to
                // the MQTT user name.
                str1 = LoadCustom(33536, 0x0003E840, 0x0040);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, str1);
                if (result != MODBUSRESULT.OK)
                    return result;
                Thread.Sleep(200);
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 0x0020, out str);
                if (result != MODBUSRESULT.OK)
                {
                    return result;
                }
                else
                {
                    try
                    {
                        string str2 = "";
                        string str_tmp;
                        for (int i = 0; i < 0x40; i++)
                        {
                            str_tmp = Modbus.GetByteValue(str, i, 1);
                            if (str_tmp == "00" || str_tmp == "FF") break;
                            str2 += (char)Convert.ToByte(Modbus.GetByteValue(str, i, 1), 16);
                        }
                        _MqttUsename = str2;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }

                }

                str = "";
                // Same steps, with the text stored as the MQTT password.
                str1 = LoadCustom(33536, 0x0003E880, 0x0040);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, str1);
                if (result != MODBUSRESULT.OK)
                    return result;
                Thread.Sleep(200);
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 0x0020, out str);
                if (result != MODBUSRESULT.OK)
                {
                    return result;
                }
                else
                {
                    try
                    {
                        string str2 = "";
                        string str_tmp;
                        for (int i = 0; i < 0x40; i++)
                        {
                            str_tmp = Modbus.GetByteValue(str, i, 1);
                            if (str_tmp == "00" || str_tmp == "FF") break;
                            str2 += (char)Convert.ToByte(Modbus.GetByteValue(str, i, 1), 16);
                        }
                        _MqttPassword = str2;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }

                }

                str = "";
                // Same steps, with the text stored in _MqttInfo.
                str1 = LoadCustom(33536, 0x0003E8C0, 0x0040);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, str1);
                if (result != MODBUSRESULT.OK)
                    return result;
                Thread.Sleep(200);
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 0x0020, out str);
                if (result != MODBUSRESULT.OK)
                {
                    return result;
                }
                else
                {
                    try
                    {
                        string str2 = "";
                        string str_tmp;
                        for (int i = 0; i < 0x40; i++)
                        {
                            str_tmp = Modbus.GetByteValue(str, i, 1);
                            if (str_tmp == "00" || str_tmp == "FF") break;
                            str2 += (char)Convert.ToByte(Modbus.GetByteValue(str, i, 1), 16);
                        }
                        _MqttInfo = str2;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }

                }
               
                str = "";
                // The last MQTT block fills _Publish. A failure here ends Read before the APN
                // blocks run.
                str1 = LoadCustom(33536, 0x0003E900, 0x0040);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, str1);
                if (result != MODBUSRESULT.OK)
                    return result;
                Thread.Sleep(200);
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 0x0020, out str);
                if (result != MODBUSRESULT.OK)
                {
                    return result;
                }
                else
                {
                    try
                    {
                        string str2 = "";
                        string str_tmp;
                        for (int i = 0; i < 0x40; i++)
                        {
                            str_tmp = Modbus.GetByteValue(str, i, 1);
                            if (str_tmp == "00" || str_tmp == "FF") break;
                            str2 += (char)Convert.ToByte(Modbus.GetByteValue(str, i, 1), 16);
                        }
                        _Publish = str2;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }

                }
                #endregion

                #region 号码APN 用户名 密码===================================================================
                str = "";
                // APN, user and password each use MaxGprsContent as both the request length and
                // the scan limit, and each reads 0x1E registers (60 bytes) back.
                str1 = LoadCustom(33536, 0x0003D8C0, MaxGprsContent);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, str1);
                if (result != MODBUSRESULT.OK)
                    return result;
                Thread.Sleep(200);
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 0x001E, out str);
                if (result != MODBUSRESULT.OK)
                {
                    return result;
                }
                else
                {
                    try
                    {
                        string str2 = "";
                        string str_tmp;
                        for (int i = 0; i < MaxGprsContent; i++)
                        {
                            str_tmp = Modbus.GetByteValue(str, i, 1);
                            if (str_tmp == "00" || str_tmp == "FF") break;
                            str2 += (char)Convert.ToByte(Modbus.GetByteValue(str, i, 1), 16);
                        }
                        _GprsApn = str2;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }

                }

                str = "";
                // Same steps as the APN block, with the result stored as the GPRS user name.
                str1 = LoadCustom(33536, 0x0003D900, MaxGprsContent);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, str1);
                if (result != MODBUSRESULT.OK)
                    return result;
                Thread.Sleep(200);
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 0x001E, out str);
                if (result != MODBUSRESULT.OK)
                {
                    return result;
                }
                else
                {
                    try
                    {
                        string str2 = "";
                        string str_tmp;
                        for (int i = 0; i < MaxGprsContent; i++)
                        {
                            str_tmp = Modbus.GetByteValue(str, i, 1);
                            if (str_tmp == "00" || str_tmp == "FF") break;
                            str2 += (char)Convert.ToByte(Modbus.GetByteValue(str, i, 1), 16);
                        }
                        _GprsUser = str2;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }

                }

                str = "";
                // Same steps, with the result stored as the GPRS password.
                str1 = LoadCustom(33536, 0x0003D940, MaxGprsContent);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, str1);
                if (result != MODBUSRESULT.OK)
                    return result;
                Thread.Sleep(200);
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 0x001E, out str);
                if (result != MODBUSRESULT.OK)
                {
                    return result;
                }
                else
                {
                    try
                    {
                        string str2 = "";
                        string str_tmp;
                        for (int i = 0; i < MaxGprsContent; i++)
                        {
                            str_tmp = Modbus.GetByteValue(str, i, 1);
                            if (str_tmp == "00" || str_tmp == "FF") break;
                            str2 += (char)Convert.ToByte(Modbus.GetByteValue(str, i, 1), 16);
                        }
                        _GprsPwd = str2;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }

                }
                #endregion

                #region 注册包、注册应答、断开连接、心跳包==================================================

                str = "";
                // The five packet blocks share one layout. Byte 0 is the type, byte 1 is the
                // length, and the content starts at byte 2. Each block reads 0x20 registers (64
                // bytes).
                str1 = LoadCustom(33536, 0x0003E000, 0x0040);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, str1);
                if (result != MODBUSRESULT.OK)
                    return result;
                Thread.Sleep(200);
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 0x0020, out str);
                if (result != MODBUSRESULT.OK)
                {
                    return result;
                }
                else
                {
                    
                    try
                    {
                        // A type of 0xFF is replaced with 0. Type 1 stores the content as hex
                        // text, and any other type stores it as chars.
                        _GprsPackReg.type = Convert.ToByte(Modbus.GetByteValue(str, 0, 1), 16);
                        if (_GprsPackReg.type == 0xFF) _GprsPackReg.type = 0;
                        _GprsPackReg.len = Convert.ToByte(Modbus.GetByteValue(str, 1, 1), 16);
                        string str2 = "";
                        string str_tmp;
                        // The loop covers len bytes starting at offset 2. With type 1, len 3 and
                        // bytes 01 02 0A, the content is "01020A". With type 0 and bytes 48 49, it
                        // is "HI". In either mode a 00 or FF byte ends the content before len is
                        // reached.
                        for (int i = 2; i < _GprsPackReg.len + 2; i++)
                        {
                            str_tmp = Modbus.GetByteValue(str, i, 1);
                            if (str_tmp == "00" || str_tmp == "FF") break;
                            // In hex mode each byte adds two upper-case hex digits, so the stored
                            // text is twice the number of bytes kept.
                            if (_GprsPackReg.type == 1) str2 += Convert.ToByte(str_tmp, 16).ToString("X2");
                            else str2 += (char)Convert.ToByte(str_tmp, 16);
                        }
                        _GprsPackReg.content = str2;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }

                }


                str = "";
                // Same packet layout as above, stored in _GprsPackRegResp.
                str1 = LoadCustom(33536, 0x0003E040, 0x0040);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, str1);
                if (result != MODBUSRESULT.OK)
                    return result;
                Thread.Sleep(200);
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 0x0020, out str);
                if (result != MODBUSRESULT.OK)
                {
                    return result;
                }
                else
                {

                    try
                    {
                        _GprsPackRegResp.type = Convert.ToByte(Modbus.GetByteValue(str, 0, 1), 16);
                        if (_GprsPackRegResp.type == 0xFF) _GprsPackRegResp.type = 0;
                        _GprsPackRegResp.len = Convert.ToByte(Modbus.GetByteValue(str, 1, 1), 16);
                        string str2 = "";
                        string str_tmp;
                        for (int i = 2; i < _GprsPackRegResp.len + 2; i++)
                        {
                            str_tmp = Modbus.GetByteValue(str, i, 1);
                            if (str_tmp == "00" || str_tmp == "FF") break;
                            if (_GprsPackRegResp.type == 1) str2 += Convert.ToByte(str_tmp, 16).ToString("X2");
                            else str2 += (char)Convert.ToByte(str_tmp, 16);
                        }
                        _GprsPackRegResp.content = str2;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }

                }


                str = "";
                // Same packet layout, stored in _GprsPackDisConn.
                str1 = LoadCustom(33536, 0x0003E080, 0x0040);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, str1);
                if (result != MODBUSRESULT.OK)
                    return result;
                Thread.Sleep(200);
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 0x0020, out str);
                if (result != MODBUSRESULT.OK)
                {
                    return result;
                }
                else
                {

                    try
                    {
                        _GprsPackDisConn.type = Convert.ToByte(Modbus.GetByteValue(str, 0, 1), 16);
                        if (_GprsPackDisConn.type == 0xFF) _GprsPackDisConn.type = 0;
                        _GprsPackDisConn.len = Convert.ToByte(Modbus.GetByteValue(str, 1, 1), 16);
                        string str2 = "";
                        string str_tmp;
                        for (int i = 2; i < _GprsPackDisConn.len + 2; i++)
                        {
                            str_tmp = Modbus.GetByteValue(str, i, 1);
                            if (str_tmp == "00" || str_tmp == "FF") break;
                            if (_GprsPackDisConn.type == 1) str2 += Convert.ToByte(Modbus.GetByteValue(str, i, 1), 16).ToString("X2");
                            else str2 += (char)Convert.ToByte(Modbus.GetByteValue(str, i, 1), 16);
                        }
                        _GprsPackDisConn.content = str2;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }

                }


                str = "";
                // Same packet layout, stored in _GprsPackHeart.
                str1 = LoadCustom(33536, 0x0003E0C0, 0x0040);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, str1);
                if (result != MODBUSRESULT.OK)
                    return result;
                Thread.Sleep(200);
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 0x0020, out str);
                if (result != MODBUSRESULT.OK)
                {
                    return result;
                }
                else
                {

                    try
                    {
                        _GprsPackHeart.type = Convert.ToByte(Modbus.GetByteValue(str, 0, 1), 16);
                        if (_GprsPackHeart.type == 0xFF) _GprsPackHeart.type = 0;
                        _GprsPackHeart.len = Convert.ToByte(Modbus.GetByteValue(str, 1, 1), 16);
                        string str2 = "";
                        string str_tmp;
                        for (int i = 2; i < _GprsPackHeart.len + 2; i++)
                        {
                            str_tmp = Modbus.GetByteValue(str, i, 1);
                            if (str_tmp == "00" || str_tmp == "FF") break;
                            if (_GprsPackHeart.type == 1) str2 += Convert.ToByte(Modbus.GetByteValue(str, i, 1), 16).ToString("X2");
                            else str2 += (char)Convert.ToByte(Modbus.GetByteValue(str, i, 1), 16);
                        }
                        _GprsPackHeart.content = str2;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }

                }

                str = "";
                // Same packet layout, stored in _GprsPackHeartResp. This is the last block that
                // uses the 0x1200/0x1204 pair in Read.
                str1 = LoadCustom(33536, 0x0003E100, 0x0040);
                result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x1200, str1);
                if (result != MODBUSRESULT.OK)
                    return result;
                Thread.Sleep(200);
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, 0x1204, 0x0020, out str);
                if (result != MODBUSRESULT.OK)
                {
                    return result;
                }
                else
                {

                    try
                    {
                        _GprsPackHeartResp.type = Convert.ToByte(Modbus.GetByteValue(str, 0, 1), 16);
                        if (_GprsPackHeartResp.type == 0xFF) _GprsPackHeartResp.type = 0;
                        _GprsPackHeartResp.len = Convert.ToByte(Modbus.GetByteValue(str, 1, 1), 16);
                        string str2 = "";
                        string str_tmp;
                        for (int i = 2; i < _GprsPackHeartResp.len + 2; i++)
                        {
                            str_tmp = Modbus.GetByteValue(str, i, 1);
                            if (str_tmp == "00" || str_tmp == "FF") break;
                            if (_GprsPackHeartResp.type == 1) str2 += Convert.ToByte(Modbus.GetByteValue(str, i, 1), 16).ToString("X2");
                            else str2 += (char)Convert.ToByte(Modbus.GetByteValue(str, i, 1), 16);
                        }
                        _GprsPackHeartResp.content = str2;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }

                }
                #endregion

                #region 自定义重传次数==================================================
                str = "";
                // The retransmit count is read as one register directly from Retransmit_Add, with
                // no LoadCustom request before it.
                result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, Retransmit_Add, 0x0001, out str);
                if (result != MODBUSRESULT.OK)
                {
                    return result;
                }
                else
                {
                    try
                    {
                        // The whole register is kept as a 16-bit value, so "0102" gives 258,
                        // unlike the byte fields above.
                        _Retransmit = Convert.ToUInt16(Modbus.GetRegValue(str, 0, 1), 16);
                        // This is the only place Read returns OK, so OK means every block before
                        // it completed and parsed without error.
                        return MODBUSRESULT.OK;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }

                }
                #endregion
            }

            /// <summary>
            /// 更新GPRS通讯参数
            /// </summary>
            /// <returns>操作结果</returns>
            public MODBUSRESULT UpdateGprs()
            {
                // Writes the single register value 0001 to 0x06D2 with function 0x10 and returns
                // the link result as it is. No reply data is parsed and no field is changed.
                MODBUSRESULT result = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x06D2, "0001");
                return result;
            }
        }
    }
}
