/*
 * Mirrors the LED sign's settings and texts held in the RTU's holding registers and moves them as
 * a whole. Read loads the 40 setting registers with one function-3 request, then each text record
 * in turn. Write sends the same 40 registers with one function-0x10 request, then every text
 * record. Both use the Modbus object and station address given to the constructor. Both go through
 * the title first, then programs 0 to 31, and stop at the first result that is not OK.
 */
using System;

namespace MelroVo
{
    public partial class RemoteMCU
    {
        /// <summary>
        /// LED 显示屏控制卡 (the LED sign driven by the RTU), used by Form_LED.
        /// No register map for the sign is given elsewhere, so the map is laid out here,
        /// one value a register:
        /// 0x3000-0x300B sign settings (gBrightMode ... gLanguageType, order as below),
        /// 0x3010-0x3016 title window, 0x3018-0x301F time window, 0x3020-0x3027 program window,
        /// 0x3080 title text, 0x3100 + 0x80 * k program k (k = 0..31).
        /// A text record is its length in characters, then one character a register (at most
        /// 119, so a record goes in one call); length 0 is no text (null).
        /// A program record holds its effect as the first character, then the text; Read gives
        /// the record back as it is stored (Form_LED's loaddata drops that first character) and
        /// the effect from it.
        /// </summary>
        public class RegControlCard
        {
            //常量定义
            private const int gBrightMode_address = 0x3000;//参数起始地址
            /// <summary>
            /// 40 registers, 0x3000 to 0x3027, so one request covers the settings and all three
            /// window blocks; the unused slots 0x300C-0x300F and 0x3017 fall inside this range.
            /// </summary>
            private const int Param_count = 0x28;//参数个数
            private const int A_Title_Text_address = 0x3080;//标题字符
            private const int A_Program_Text_address = 0x3100;//节目1字符
            /// <summary>
            /// One length register plus at most 119 character registers is 120, so each program
            /// record fits in its 0x80-register slot; program 3, for example, starts at 0x3100 +
            /// 0x80 * 3 = 0x3280.
            /// </summary>
            private const int Text_size = 0x80;//每个节目的寄存器数
            private const int Text_max = 119;//字符最大长度

            public byte gBrightMode;//亮度模式
            public byte gLedSignColor;//LED原色
            public ushort gSignWidth;//x向点数
            public ushort gSignHeight;//y向点数
            public byte gChangeColor;//颜色转置
            public byte gChangeData;//是否转置数据
            public byte gChangeOE;//是否转置OE
            public byte gChangeScanMode;//分组
            public byte gChangeScanHeight;//翻转
            public byte gChangeDataDirection;//对调
            public byte gBright;//亮度设置
            public byte gLanguageType;//显示格式

            public string A_Title_Text;//标题
            public ushort A_Titleflag;
            public ushort A_TitleX;
            public ushort A_TitleY;
            public ushort A_Titlehigh;
            public ushort A_Titlewide;
            public byte A_TitleInMode;
            public byte A_Titlespeed;

            public ushort Timeflag;
            public ushort Timecount;
            public ushort TimeX;
            public ushort TimeY;
            public ushort Timehigh;
            public ushort Timewide;
            public byte TimeInMode;
            public byte Timespeed;

            public ushort A_Programflag;
            public ushort A_Programcount;
            public ushort A_ProgramX;
            public ushort A_ProgramY;
            public ushort A_Programhigh;
            public ushort A_Programwide;
            public byte A_ProgramInMode;
            public byte A_Programspeed;
            /// <summary>
            /// Both arrays are indexed by program number k and are sized 32 to match the loops in
            /// Read and Write.
            /// </summary>
            public byte[] A_Program_Effect = new byte[32];//节目显示模式
            public string[] A_Program_Text = new string[32];//节目字符内容

            /// <summary>
            /// Set once by the constructor; every request goes through this object to station Addr,
            /// sent as two hex digits (5 becomes "05").
            /// </summary>
            Modbus objMB;
            Byte Addr;

            public RegControlCard(Byte _Addr, Modbus mb)
            {
                objMB = mb;
                Addr = _Addr;
            }

            #region 公共函数
            /// <summary>
            /// Returns the first result that is not OK; after a failed text read, the programs
            /// after it keep their earlier values.
            /// </summary>
            public MODBUSRESULT Read()
            {
                string valueStr = "";
                MODBUSRESULT retValue = objMB.ReadMultiRegister(Addr.ToString("X2"), 3,
                    gBrightMode_address, Param_count, out valueStr);
                if (retValue != MODBUSRESULT.OK)
                {
                    return retValue;
                }
                try
                {
                    // All 40 values are converted before any field is assigned, so a bad value in
                    // the reply leaves every field as it was and no text record is read.
                    ushort[] r = new ushort[Param_count];
                    for (int i = 0; i < Param_count; i++)
                    {
                        r[i] = Convert.ToUInt16(Modbus.GetRegValue(valueStr, i, 1), 16);
                    }
                    // Byte fields keep only the low eight bits of their register, so 0x0105 would
                    // become 0x05.
                    gBrightMode = (byte)r[0];
                    gLedSignColor = (byte)r[1];
                    gSignWidth = r[2];
                    gSignHeight = r[3];
                    gChangeColor = (byte)r[4];
                    gChangeData = (byte)r[5];
                    gChangeOE = (byte)r[6];
                    gChangeScanMode = (byte)r[7];
                    gChangeScanHeight = (byte)r[8];
                    gChangeDataDirection = (byte)r[9];
                    gBright = (byte)r[10];
                    gLanguageType = (byte)r[11];

                    A_Titleflag = r[0x10];
                    A_TitleX = r[0x11];
                    A_TitleY = r[0x12];
                    A_Titlehigh = r[0x13];
                    A_Titlewide = r[0x14];
                    A_TitleInMode = (byte)r[0x15];
                    A_Titlespeed = (byte)r[0x16];

                    Timeflag = r[0x18];
                    Timecount = r[0x19];
                    TimeX = r[0x1A];
                    TimeY = r[0x1B];
                    Timehigh = r[0x1C];
                    Timewide = r[0x1D];
                    TimeInMode = (byte)r[0x1E];
                    Timespeed = (byte)r[0x1F];

                    A_Programflag = r[0x20];
                    A_Programcount = r[0x21];
                    A_ProgramX = r[0x22];
                    A_ProgramY = r[0x23];
                    A_Programhigh = r[0x24];
                    A_Programwide = r[0x25];
                    A_ProgramInMode = (byte)r[0x26];
                    A_Programspeed = (byte)r[0x27];
                }
                catch
                {
                    return MODBUSRESULT.DataFormatError;
                }

                // The title result gates the loop below: if the title read fails, no program
                // record is read and both program arrays keep their earlier contents.
                retValue = ReadText(A_Title_Text_address, out A_Title_Text);
                for (int k = 0; k < 32 && retValue == MODBUSRESULT.OK; k++)
                {
                    retValue = ReadText(A_Program_Text_address + Text_size * k, out A_Program_Text[k]);
                    // An empty record gives null and effect 0; otherwise the effect is the low
                    // byte of the first stored character.
                    A_Program_Effect[k] = (A_Program_Text[k] == null) ? (byte)0 : (byte)A_Program_Text[k][0];
                }
                return retValue;
            }

            /// <summary>
            /// Packs the fields back into the same 40-slot layout that Read unpacks; the unused
            /// slots are sent as 0.
            /// </summary>
            public MODBUSRESULT Write()
            {
                ushort[] r = new ushort[Param_count];
                r[0] = gBrightMode;
                r[1] = gLedSignColor;
                r[2] = gSignWidth;
                r[3] = gSignHeight;
                r[4] = gChangeColor;
                r[5] = gChangeData;
                r[6] = gChangeOE;
                r[7] = gChangeScanMode;
                r[8] = gChangeScanHeight;
                r[9] = gChangeDataDirection;
                r[10] = gBright;
                r[11] = gLanguageType;

                r[0x10] = A_Titleflag;
                r[0x11] = A_TitleX;
                r[0x12] = A_TitleY;
                r[0x13] = A_Titlehigh;
                r[0x14] = A_Titlewide;
                r[0x15] = A_TitleInMode;
                r[0x16] = A_Titlespeed;

                r[0x18] = Timeflag;
                r[0x19] = Timecount;
                r[0x1A] = TimeX;
                r[0x1B] = TimeY;
                r[0x1C] = Timehigh;
                r[0x1D] = Timewide;
                r[0x1E] = TimeInMode;
                r[0x1F] = Timespeed;

                r[0x20] = A_Programflag;
                r[0x21] = A_Programcount;
                r[0x22] = A_ProgramX;
                r[0x23] = A_ProgramY;
                r[0x24] = A_Programhigh;
                r[0x25] = A_Programwide;
                r[0x26] = A_ProgramInMode;
                r[0x27] = A_Programspeed;

                string valueStr = "";
                for (int i = 0; i < Param_count; i++)
                {
                    // Each register becomes four hex digits, so a gSignWidth of 128 adds "0080"
                    // and the whole payload is 160 digits.
                    valueStr += r[i].ToString("X4");
                }
                MODBUSRESULT retValue = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, gBrightMode_address, valueStr);

                // Texts are sent only after the settings block is accepted, so a failed settings
                // write leaves every record on the sign as it was.
                if (retValue == MODBUSRESULT.OK)
                {
                    retValue = WriteText(A_Title_Text_address, A_Title_Text);
                }
                // Runs only while every earlier write succeeded, so after a failure the later
                // program records on the sign stay as they were.
                for (int k = 0; k < 32 && retValue == MODBUSRESULT.OK; k++)
                {
                    // 特技作为第一个字符存入
                    retValue = WriteText(A_Program_Text_address + Text_size * k,
                        (A_Program_Text[k] == null) ? null : (char)A_Program_Effect[k] + A_Program_Text[k]);
                }
                return retValue;
            }
            #endregion

            /// <summary>
            /// Uses two requests: one for the length register, then one for exactly that many
            /// character registers starting right after it; text stays null unless the second
            /// request succeeds.
            /// </summary>
            private MODBUSRESULT ReadText(int address, out string text)
            {
                string valueStr = "";
                text = null;
                MODBUSRESULT retValue = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, address, 1, out valueStr);
                if (retValue != MODBUSRESULT.OK)
                {
                    return retValue;
                }
                int len = Convert.ToUInt16(Modbus.GetRegValue(valueStr, 0, 1), 16);
                if (len == 0)
                {
                    return MODBUSRESULT.OK;
                }
                // A stored length above 119 is rejected without a second read, and text stays
                // null.
                if (len > Text_max)
                {
                    return MODBUSRESULT.DataValueInvalid;
                }
                retValue = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, address + 1, len, out valueStr);
                if (retValue == MODBUSRESULT.OK)
                {
                    text = "";
                    for (int i = 0; i < len; i++)
                    {
                        // Each register is taken as one UTF-16 character, so 0x0041 gives 'A'.
                        text += (char)Convert.ToUInt16(Modbus.GetRegValue(valueStr, i, 1), 16);
                    }
                }
                return retValue;
            }

            /// <summary>
            /// Writes the length and the characters in one request, so a record is replaced whole;
            /// null and an empty string both store length 0, which ReadText gives back as null.
            /// </summary>
            private MODBUSRESULT WriteText(int address, string text)
            {
                // 超过119个字符的部分不写入
                if (text != null && text.Length > Text_max)
                {
                    text = text.Substring(0, Text_max);
                }
                // For "AB" the payload is "0002" then "0041" and "0042", three registers starting
                // at address.
                string valueStr = (text == null) ? "0000" : text.Length.ToString("X4");
                if (text != null)
                {
                    foreach (char c in text)
                    {
                        valueStr += ((ushort)c).ToString("X4");
                    }
                }
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, address, valueStr);
            }
        }
    }
}
