using System;
using System.Data;
using System.Text;


#region using System.Resources;
#if WINDOWS
using System.Resources;
#elif WINDOWS_PHONE
#endif
#endregion


namespace MelroVo
{
    /// <summary>
    /// 遥控终端处理类
    /// 根据控制方持有的终端信息如：“地址”、“名称”、“IO类型”，完成信息转换等操作，作为界面和规约之间的桥梁
    /// 
    /// 类中类：寄存器组0读写表（设备00~05）
    ///         GetReg0SetPara（组号，table，msg）读写表--表索引
    ///         
    ///         寄存器组0对应设备00~05。将寄存器组读出后分析入队列
    ///         
    /// 
    /// </summary>
    public partial class RemoteMCU
    {
        //************************************
        /// <summary>
        /// 寄存器组读写类
        /// </summary>
        public partial class RegMASTER0
        {
            /// <summary>
            /// 读取寄存器
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT Read()
            {
                string str1 = "";

                //读寄存器
                MODBUSRESULT rst = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Expand_Register1_start_address, 96, out str1);
                if (rst == MODBUSRESULT.OK)
                {
                    //分析地址或者混得
                    try
                    {
                        //获取遥控的参数
                        //获取在设置遥控时，不是都设置了所有的遥控点信息
                        for (int i = 0; i < 6; i++)
                        {
                            _Expand_Register[i] = Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16, 1), 16);
                            _Expand_Register_Status[i] = Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16 + 1, 1), 16);
                            _Expand_Register_ID[i] = Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16 + 2, 1), 16);
                            _Expand_Register_IOID[i] = Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16 + 3, 1), 16);

                            _Expand_Register_TYPE[i] = Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16 + 4, 1), 16);
                            _Expand_Register_Confirm_time[i] = Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16 + 5, 1), 16);
                            _Expand_Register_Interval_time[i] = Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16 + 6, 1), 16);
                            _Function_code[i] = Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16 + 7, 1), 16);

                            _Expand_Register_High_limitH[i] = Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16 + 8, 1), 16);
                            _Expand_Register_High_limitL[i] = Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16 + 9, 1), 16);
                            _Expand_Register_Low_limitH[i] = Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16 + 10, 1), 16);
                            _Expand_Register_Low_limitL[i] = Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16 + 11, 1), 16);

                            string str = "";

                            for (int j = 0; j < 4; j++)
                            {
                                str = str + (char)Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16 + 12 + j, 1), 16);
                            }

                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return rst;
                }

                //读寄存器
                str1 = "";
                rst = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Expand_Register7_start_address, 96, out str1);
                if (rst == MODBUSRESULT.OK)
                {
                    //分析地址或者混得
                    try
                    {
                        //获取遥控的参数
                        for (int i = 0; i < 6; i++)
                        {
                            _Expand_Register[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16, 1), 16);
                            _Expand_Register_Status[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16 + 1, 1), 16);
                            _Expand_Register_ID[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16 + 2, 1), 16);
                            _Expand_Register_IOID[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16 + 3, 1), 16);

                            _Expand_Register_TYPE[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16 + 4, 1), 16);
                            _Expand_Register_Confirm_time[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16 + 5, 1), 16);
                            _Expand_Register_Interval_time[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16 + 6, 1), 16);
                            _Function_code[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16 + 7, 1), 16);

                            _Expand_Register_High_limitH[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16 + 8, 1), 16);
                            _Expand_Register_High_limitL[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16 + 9, 1), 16);
                            _Expand_Register_Low_limitH[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16 + 10, 1), 16);
                            _Expand_Register_Low_limitL[6 + i] = Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16 + 11, 1), 16);

                            string str = "";

                            for (int j = 0; j < 4; j++)
                            {
                                str = str + (char)Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16 + 12 + j, 1), 16);
                            }

                        }
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return rst;
                }

                //读寄存器
                str1 = "";
                rst = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Expand_Register13_start_address, 64, out str1);
                if (rst == MODBUSRESULT.OK)
                {
                    //分析地址或者混得
                    try
                    {
                        //获取遥控的参数
                        for (int i = 0; i < 4; i++)
                        {
                            _Expand_Register[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16, 1), 16);
                            _Expand_Register_Status[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16 + 1, 1), 16);
                            _Expand_Register_ID[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16 + 2, 1), 16);
                            _Expand_Register_IOID[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16 + 3, 1), 16);

                            _Expand_Register_TYPE[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16 + 4, 1), 16);
                            _Expand_Register_Confirm_time[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16 + 5, 1), 16);
                            _Expand_Register_Interval_time[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16 + 6, 1), 16);
                            _Function_code[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16 + 7, 1), 16);

                            _Expand_Register_High_limitH[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16 + 8, 1), 16);
                            _Expand_Register_High_limitL[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16 + 9, 1), 16);
                            _Expand_Register_Low_limitH[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16 + 10, 1), 16);
                            _Expand_Register_Low_limitL[12 + i] = Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16 + 11, 1), 16);

                            string str = "";

                            for (int j = 0; j < 4; j++)
                            {
                                str = str + (char)Convert.ToUInt16(Modbus.GetRegValue(str1, i * 16 + 12 + j, 1), 16);
                            }

                        }

                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return rst;
                }
                //*********************高低电平*************************
                //读寄存器
                str1 = "";
                rst = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Expand_Register1_high_low_address, 16, out str1);
                if (rst == MODBUSRESULT.OK)
                {
                    //分析地址或者混得
                    try
                    {
                        //获取遥控的参数
                        for (int i = 0; i < 16; i++)
                        {
                            _high_low[i] = Convert.ToUInt16(Modbus.GetRegValue(str1, i, 1), 16);
                        }

                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return rst;
                }
                //*********************名称*************************
                //读寄存器
                str1 = "";
                rst = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Expand_Register1_NAME_address, 80, out str1);
                if (rst == MODBUSRESULT.OK)
                {
                    //分析地址或者混得
                    try
                    {
                        //获取遥控的名称参数
                        for (int i = 0; i < 4; i++)
                        {
                            string str = "";

                            for (int j = 0; j < 20; j++)
                            {
                                str = str + (char)Convert.ToUInt16(Modbus.GetRegValue(str1, i * 20 + j, 1), 16);
                            }
                            _Expand_Register_NAME[i] = str;
                        }

                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return rst;
                }

                //读寄存器
                str1 = "";
                rst = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Expand_Register5_NAME_address, 80, out str1);
                if (rst == MODBUSRESULT.OK)
                {
                    //分析地址或者混得
                    try
                    {
                        //获取遥控的名称参数
                        for (int i = 0; i < 4; i++)
                        {
                            string str = "";

                            for (int j = 0; j < 20; j++)
                            {
                                str = str + (char)Convert.ToUInt16(Modbus.GetRegValue(str1, i * 20 + j, 1), 16);
                            }
                            _Expand_Register_NAME[i+4] = str;
                        }

                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return rst;
                }

                //读寄存器
                str1 = "";
                rst = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Expand_Register9_NAME_address, 80, out str1);
                if (rst == MODBUSRESULT.OK)
                {
                    //分析地址或者混得
                    try
                    {
                        //获取遥控的名称参数
                        for (int i = 0; i < 4; i++)
                        {
                            string str = "";

                            for (int j = 0; j < 20; j++)
                            {
                                str = str + (char)Convert.ToUInt16(Modbus.GetRegValue(str1, i * 20 + j, 1), 16);
                            }
                            _Expand_Register_NAME[i + 8] = str;
                        }

                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return rst;
                }
   
                //读寄存器
                str1 = "";
                rst = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Expand_Register13_NAME_address, 80, out str1);
                if (rst == MODBUSRESULT.OK)
                {
                    //分析地址或者混得
                    try
                    {
                        //获取遥控的名称参数
                        for (int i = 0; i < 4; i++)
                        {
                            string str = "";

                            for (int j = 0; j < 20; j++)
                            {
                                str = str + (char)Convert.ToUInt16(Modbus.GetRegValue(str1, i * 20 + j, 1), 16);
                            }
                            _Expand_Register_NAME[i + 12] = str;
                        }
                        return MODBUSRESULT.OK;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return rst;
                }                
            }
            /// <summary>
            /// 写寄存器
            /// </summary>
            /// <returns></returns>
            public MODBUSRESULT Write()
            {
                string cmdVal = "";
                //遥控点的地址
                ushort unit16TmpVal;


                //******写0-5遥控器属性组********
                for (int i = 0; i < 6; i++)
                {
                    unit16TmpVal = Convert.ToUInt16(_Expand_Register[i]);
                    cmdVal += unit16TmpVal.ToString("X4");

                    //遥控点的运行状态
                    unit16TmpVal = Convert.ToUInt16(_Expand_Register_Status[i]);
                    cmdVal += unit16TmpVal.ToString("X4");

                    //对应的站号
                    unit16TmpVal = Convert.ToUInt16(_Expand_Register_ID[i]);
                    cmdVal += unit16TmpVal.ToString("X4");

                    //对应的地址
                    unit16TmpVal = Convert.ToUInt16(_Expand_Register_IOID[i]);
                    cmdVal += unit16TmpVal.ToString("X4");

                    //遥控点类型
                    unit16TmpVal = Convert.ToUInt16(_Expand_Register_TYPE[i]);
                    cmdVal += unit16TmpVal.ToString("X4");

                    //确认时限
                    unit16TmpVal = Convert.ToUInt16(_Expand_Register_Confirm_time[i]);
                    cmdVal += unit16TmpVal.ToString("X4");

                    //相对输出间隔
                    unit16TmpVal = Convert.ToUInt16(_Expand_Register_Interval_time[i]);
                    cmdVal += unit16TmpVal.ToString("X4");

                    //相对输出.功能码
                    unit16TmpVal = Convert.ToUInt16(_Function_code[i]);
                    cmdVal += unit16TmpVal.ToString("X4");

                    //相对输出限制高
                    unit16TmpVal = Convert.ToUInt16(_Expand_Register_High_limitH[i]);
                    cmdVal += unit16TmpVal.ToString("X4");

                    //相对输出限制低
                    unit16TmpVal = Convert.ToUInt16(_Expand_Register_High_limitL[i]);
                    cmdVal += unit16TmpVal.ToString("X4");

                    //相对输出限制高
                    unit16TmpVal = Convert.ToUInt16(_Expand_Register_Low_limitH[i]);
                    cmdVal += unit16TmpVal.ToString("X4");

                    //相对输出限制低
                    unit16TmpVal = Convert.ToUInt16(_Expand_Register_Low_limitL[i]);
                    cmdVal += unit16TmpVal.ToString("X4");

                    //遥控点说明 
                    byte[] buf;
                    int len = 0;
                    if (!String.IsNullOrEmpty(_Expand_Register_NAME[i]))
                    {
                        buf = System.Text.Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i]);
                        len = buf.Length;

                        if (len > 8)
                        {
                            len = 8;
                        }

                        //修改遥控点说明
                        for (int j = 0; j < len; j++)
                        {
                            cmdVal += String.Format("{0:X2}", buf[j]);
                        }
                    }

                    for (int k = len; k < 8; k++)
                    {
                        cmdVal += String.Format("{0:X2}", 0x00);
                        k++;
                        cmdVal += String.Format("{0:X2}", 0x00);
                    }
                }
                MODBUSRESULT rst = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register1_start_address, cmdVal);
                if (rst != MODBUSRESULT.OK) return rst;
                cmdVal = "";

                //******写6-11遥控器属性组********
                for (int i = 6; i < 12; i++)
                {
                    unit16TmpVal = Convert.ToUInt16(_Expand_Register[i]);
                    cmdVal += unit16TmpVal.ToString("X4");

                    //遥控点的运行状态
                    unit16TmpVal = Convert.ToUInt16(_Expand_Register_Status[i]);
                    cmdVal += unit16TmpVal.ToString("X4");

                    //对应的站号
                    unit16TmpVal = Convert.ToUInt16(_Expand_Register_ID[i]);
                    cmdVal += unit16TmpVal.ToString("X4");

                    //对应的地址
                    unit16TmpVal = Convert.ToUInt16(_Expand_Register_IOID[i]);
                    cmdVal += unit16TmpVal.ToString("X4");

                    //遥控点类型
                    unit16TmpVal = Convert.ToUInt16(_Expand_Register_TYPE[i]);
                    cmdVal += unit16TmpVal.ToString("X4");

                    //确认时限
                    unit16TmpVal = Convert.ToUInt16(_Expand_Register_Confirm_time[i]);
                    cmdVal += unit16TmpVal.ToString("X4");

                    //相对输出间隔
                    unit16TmpVal = Convert.ToUInt16(_Expand_Register_Interval_time[i]);
                    cmdVal += unit16TmpVal.ToString("X4");

                    //相对输出.功能码
                    unit16TmpVal = Convert.ToUInt16(_Function_code[i]);
                    cmdVal += unit16TmpVal.ToString("X4");

                    //相对输出限制高
                    unit16TmpVal = Convert.ToUInt16(_Expand_Register_High_limitH[i]);
                    cmdVal += unit16TmpVal.ToString("X4");

                    //相对输出限制低
                    unit16TmpVal = Convert.ToUInt16(_Expand_Register_High_limitL[i]);
                    cmdVal += unit16TmpVal.ToString("X4");

                    //相对输出限制高
                    unit16TmpVal = Convert.ToUInt16(_Expand_Register_Low_limitH[i]);
                    cmdVal += unit16TmpVal.ToString("X4");

                    //相对输出限制低
                    unit16TmpVal = Convert.ToUInt16(_Expand_Register_Low_limitL[i]);
                    cmdVal += unit16TmpVal.ToString("X4");

                    //遥控点说明 
                    byte[] buf;
                    int len = 0;
                    if (!String.IsNullOrEmpty(_Expand_Register_NAME[i]))
                    {
                        buf = System.Text.Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i]);
                        len = buf.Length;

                        if (len > 8)
                        {
                            len = 8;
                        }

                        //修改遥控点说明
                        for (int j = 0; j < len; j++)
                        {
                            cmdVal += String.Format("{0:X2}", buf[j]);
                        }
                    }

                    for (int k = len; k < 8; k++)
                    {
                        cmdVal += String.Format("{0:X2}", 0x00);
                        k++;
                        cmdVal += String.Format("{0:X2}", 0x00);
                    }

                }
                rst = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register7_start_address, cmdVal);
                if (rst != MODBUSRESULT.OK) return rst;
                cmdVal = "";

                //******写12-15遥控器属性组********
                for (int i = 12; i < 16; i++)
                {
                    unit16TmpVal = Convert.ToUInt16(_Expand_Register[i]);
                    cmdVal += unit16TmpVal.ToString("X4");

                    //遥控点的运行状态
                    unit16TmpVal = Convert.ToUInt16(_Expand_Register_Status[i]);
                    cmdVal += unit16TmpVal.ToString("X4");

                    //对应的站号
                    unit16TmpVal = Convert.ToUInt16(_Expand_Register_ID[i]);
                    cmdVal += unit16TmpVal.ToString("X4");

                    //对应的地址
                    unit16TmpVal = Convert.ToUInt16(_Expand_Register_IOID[i]);
                    cmdVal += unit16TmpVal.ToString("X4");

                    //遥控点类型
                    unit16TmpVal = Convert.ToUInt16(_Expand_Register_TYPE[i]);
                    cmdVal += unit16TmpVal.ToString("X4");

                    //确认时限
                    unit16TmpVal = Convert.ToUInt16(_Expand_Register_Confirm_time[i]);
                    cmdVal += unit16TmpVal.ToString("X4");

                    //相对输出间隔
                    unit16TmpVal = Convert.ToUInt16(_Expand_Register_Interval_time[i]);
                    cmdVal += unit16TmpVal.ToString("X4");

                    //相对输出.功能码
                    unit16TmpVal = Convert.ToUInt16(_Function_code[i]);
                    cmdVal += unit16TmpVal.ToString("X4");

                    //相对输出限制高
                    unit16TmpVal = Convert.ToUInt16(_Expand_Register_High_limitH[i]);
                    cmdVal += unit16TmpVal.ToString("X4");

                    //相对输出限制低
                    unit16TmpVal = Convert.ToUInt16(_Expand_Register_High_limitL[i]);
                    cmdVal += unit16TmpVal.ToString("X4");

                    //相对输出限制高
                    unit16TmpVal = Convert.ToUInt16(_Expand_Register_Low_limitH[i]);
                    cmdVal += unit16TmpVal.ToString("X4");

                    //相对输出限制低
                    unit16TmpVal = Convert.ToUInt16(_Expand_Register_Low_limitL[i]);
                    cmdVal += unit16TmpVal.ToString("X4");

                    //遥控点说明 
                    byte[] buf;
                    int len = 0;
                    if (!String.IsNullOrEmpty(_Expand_Register_NAME[i]))
                    {
                        buf = System.Text.Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i]);
                        len = buf.Length;

                        if (len > 8)
                        {
                            len = 8;
                        }

                        //修改遥控点说明
                        for (int j = 0; j < len; j++)
                        {
                            cmdVal += String.Format("{0:X2}", buf[j]);
                        }
                    }

                    for (int k = len; k < 8; k++)
                    {
                        cmdVal += String.Format("{0:X2}", 0x00);
                        k++;
                        cmdVal += String.Format("{0:X2}", 0x00);
                    }

                }
                rst = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register13_start_address, cmdVal);
                if (rst != MODBUSRESULT.OK) return rst;
                cmdVal = "";

                //******写16个FLSAH地遥控器高低电平********
                for (int i = 0; i < 16; i++)
                {
                    unit16TmpVal = Convert.ToUInt16(_high_low[i]);
                    cmdVal += unit16TmpVal.ToString("X4");
                }

                rst = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register1_high_low_address, cmdVal);
                if (rst != MODBUSRESULT.OK) return rst;
                cmdVal = "";

                //遥控点说明 
                for (int i = 0; i < 4; i++)
                {

                    byte[] buf;
                    int len = 0;
                    if (!String.IsNullOrEmpty(_Expand_Register_NAME[i]))
                    {
                        buf = System.Text.Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i]);
                        len = buf.Length;
                        if (len > 40)
                        {
                            len = 40;
                        }

                        //修改遥控点说明
                        for (int j = 0; j < len; j++)
                        {
                            cmdVal += String.Format("{0:X2}", buf[j]);
                        }
                    }

                    for (int k = len; k < 40; k++)
                    {
                        cmdVal += String.Format("{0:X2}", 0x00);
                    }
                }
                rst = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register1_NAME_address, cmdVal);
                if (rst != MODBUSRESULT.OK) return rst;
                cmdVal = "";

                //遥控点说明 
                for (int i = 0; i < 4; i++)
                {

                    byte[] buf;
                    int len = 0;
                    if (!String.IsNullOrEmpty(_Expand_Register_NAME[i+4]))
                    {
                        buf = System.Text.Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i+4]);
                        len = buf.Length;
                        if (len > 40)
                        {
                            len = 40;
                        }

                        //修改遥控点说明
                        for (int j = 0; j < len; j++)
                        {
                            cmdVal += String.Format("{0:X2}", buf[j]);
                        }
                    }

                    for (int k = len; k < 40; k++)
                    {
                        cmdVal += String.Format("{0:X2}", 0x00);
                    }
                }
                rst = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register5_NAME_address, cmdVal);
                if (rst != MODBUSRESULT.OK) return rst;
                cmdVal = "";

                //遥控点说明 
                for (int i = 0; i < 4; i++)
                {

                    byte[] buf;
                    int len = 0;
                    if (!String.IsNullOrEmpty(_Expand_Register_NAME[i + 8]))
                    {
                        buf = System.Text.Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i+8]);
                        len = buf.Length;
                        if (len > 40)
                        {
                            len = 40;
                        }

                        //修改遥控点说明
                        for (int j = 0; j < len; j++)
                        {
                            cmdVal += String.Format("{0:X2}", buf[j]);
                        }
                    }

                    for (int k = len; k < 40; k++)
                    {
                        cmdVal += String.Format("{0:X2}", 0x00);
                    }
                }
                rst = objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register9_NAME_address, cmdVal);
                if (rst != MODBUSRESULT.OK) return rst;
                cmdVal = "";

                //遥控点说明 
                for (int i = 0; i < 4; i++)
                {

                    byte[] buf;
                    int len = 0;
                    if (!String.IsNullOrEmpty(_Expand_Register_NAME[i + 12]))
                    {
                        buf = System.Text.Encoding.BigEndianUnicode.GetBytes(_Expand_Register_NAME[i + 12]);
                        len = buf.Length;
                        if (len > 40)
                        {
                            len = 40;
                        }

                        //修改遥控点说明
                        for (int j = 0; j < len; j++)
                        {
                            cmdVal += String.Format("{0:X2}", buf[j]);
                        }
                    }

                    for (int k = len; k < 40; k++)
                    {
                        cmdVal += String.Format("{0:X2}", 0x00);
                    }
                }
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 16, Expand_Register13_NAME_address, cmdVal);
                
            }
        }
        //************************************
        public partial class RegMASTER1
        {
            #region 寄存器组,0x10写入寄存器表  变量

            private const int Expand_Register1_high_low_address = 0x3D0; //上电后更新
            private const int Expand_Register17_start_address = 0x500;    //修改运行状态修改
            private const int Expand_Register23_start_address = 0x560;    //修改运行状态修改
            private const int Expand_Register29_start_address = 0x5C0;   //修改运行状态修改

            private const int Expand_Register1_NAME_address = 0x1540;    //修改遥控名称后更新
            private const int Expand_Register5_NAME_address = 0x1590;    //修改遥控名称后更新
            private const int Expand_Register9_NAME_address = 0x15E0;    //修改遥控名称后更新
            private const int Expand_Register13_NAME_address = 0x1630;   //修改遥控名称后更新

            
            private ushort[] _high_low;				//高低电平  上电后更新
            private ushort[] _Function_code;			//相对输出时.功能码
            
            private ushort[] _Expand_Register;			//遥控点的地址 修改遥控运行状态修改
            private ushort[] _Expand_Register_Status;	//遥控点的运行状态
            private ushort[] _Expand_Register_ID;		//对应的站号
            private ushort[] _Expand_Register_IOID;		//对应的地址
            private ushort[] _Expand_Register_TYPE;		//遥控点类型

            private ushort[] _Expand_Register_Confirm_time;	 //确认时限
            private ushort[] _Expand_Register_Interval_time; //相对输出间隔
            private ushort[] _Expand_Register_High_limitH;   //相对输出限制高
            private ushort[] _Expand_Register_High_limitL;   //相对输出限制低
            private ushort[] _Expand_Register_Low_limitH;    //相对输出限制高
            private ushort[] _Expand_Register_Low_limitL;    //相对输出限制低
            private string[] _Expand_Register_NAME;           //遥控点说明 
            
            private Modbus objMB;
            private byte Addr;   //mcu通信地址
            #endregion

            public ushort[] high_low
            {
                get{ return _high_low;}
                set{ _high_low=value;}
            }
            public ushort[] Function_code
            {
                get{ return _Function_code;}
                set{ _Function_code=value;}
            }
            public ushort[] Expand_Register
            {
                get{ return _Expand_Register;}
                set{ _Expand_Register=value;}
            }
            public ushort[] Expand_Register_Status
            {
                get{ return _Expand_Register_Status;}
                set{ _Expand_Register_Status=value;}
            }
            public ushort[] Expand_Register_ID
            {
                get{ return _Expand_Register_ID;}
                set{ _Expand_Register_ID=value;}
            }
            public ushort[] Expand_Register_IOID
            {
                get{ return _Expand_Register_IOID;}
                set{ _Expand_Register_IOID=value;}
            }
            public ushort[] Expand_Register_TYPE
            {
                get{ return _Expand_Register_TYPE;}
                set{ _Expand_Register_TYPE=value;}
            }
            public ushort[] Expand_Register_Confirm_time
            {
                get{ return _Expand_Register_Confirm_time;}
                set{ _Expand_Register_Confirm_time=value;}
            }
            public ushort[] Expand_Register_Interval_time
            {
                get{ return _Expand_Register_Interval_time;}
                set{ _Expand_Register_Interval_time=value;}
            }
            public ushort[] Expand_Register_High_limitH
            {
                get{ return _Expand_Register_High_limitH;}
                set{ _Expand_Register_High_limitH=value;}
            }
            public ushort[] Expand_Register_High_limitL
            {
                get{ return _Expand_Register_High_limitL;}
                set{ _Expand_Register_High_limitL=value;}
            }
            public ushort[] Expand_Register_Low_limitH
            {
                get{ return _Expand_Register_Low_limitH;}
                set{ _Expand_Register_Low_limitH=value;}
            }
            public ushort[] Expand_Register_Low_limitL
            {
                get{ return _Expand_Register_Low_limitL;}
                set{ _Expand_Register_Low_limitL=value;}
            }
            public string[] Expand_Register_NAME
            {
                get{ return _Expand_Register_NAME;}
                set{ _Expand_Register_NAME=value;}
            }
            public RegMASTER1(byte _Addr, Modbus mb)
            {    objMB = mb;
                 Addr = _Addr;
                _high_low=new ushort[16];
                _Function_code=new ushort[16];
                _Expand_Register=new ushort[16];
                _Expand_Register_Status=new ushort[16];
                _Expand_Register_ID=new ushort[16];
                _Expand_Register_IOID=new ushort[16];
                _Expand_Register_TYPE=new ushort[16];
                _Expand_Register_Confirm_time=new ushort[16];
                _Expand_Register_Interval_time=new ushort[16];
                _Expand_Register_High_limitH=new ushort[16];
                _Expand_Register_High_limitL=new ushort[16];
                _Expand_Register_Low_limitH=new ushort[16];
                _Expand_Register_Low_limitL=new ushort[16];
                _Expand_Register_NAME=new string[16];
            }
        }
        //************************************
    }
}
