/*
 * Copies the LED settings form into the control-card object and keeps an on-screen preview of the
 * sign. putdata reads the combo boxes, check boxes, the two size spinners and the Title_TextN_M
 * strings, and writes them into _objMCU.ControlCard. On the way it resets the title and time areas
 * and fills up to eight four-slot program blocks. Changing either size spinner calls LED_Display,
 * which rebuilds one preview TextBox per row inside panel_LED and carries typed text across the
 * rebuild through the shared Textboxes_Text list. The height handler also enables or clears
 * textBox_Title1_1 to textBox_Title1_3 to match the row count.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MelroVo
{
    public partial class Form_LED : Form
    {
        //发送按钮信息
        private void putdata()
        {
            #region 参数部分
            // Every setting is read fresh from the controls on each call. Nothing here checks for
            // an unselected combo box: its SelectedIndex is -1, so this line writes 0.
            _objMCU.ControlCard.gBrightMode = (byte)(comboBox_gBrightMode.SelectedIndex + 1);//亮度模式
            // 48 and 49 are the ASCII codes of '0' and '1', so these fields carry digit
            // characters. Combo index 2 becomes 50, the character '2'. With no selection, index -1
            // yields 47.
            _objMCU.ControlCard.gLedSignColor = (byte)(comboBox_gLedSignColor.SelectedIndex + 48);//LED原色
            // The spinner counts units rather than points. A width of 2 gives 8 here, while
            // A_Programwide below multiplies the same value by 32 and gives 64.
            _objMCU.ControlCard.gSignWidth = (ushort)(numericUpDown_gSignWidth.Value * 4);//x向点数(宽度和高度是反向增长的)
            // A height of 3 gives 48, the same value later written to A_Programhigh.
            _objMCU.ControlCard.gSignHeight = (ushort)(numericUpDown_gSignHeight.Value * 16);//y向点数(16倍数)
            _objMCU.ControlCard.gChangeColor = (byte)(comboBox_gChangeColor.SelectedIndex + 48);//颜色转置
            // Check boxes use the same digit-character encoding: 49 ('1') when checked and 48
            // ('0') when not.
            if (checkBox_gChangeData.Checked)
            {
                _objMCU.ControlCard.gChangeData = (byte)(49);//是否转置数据
            }
            else
            {
                _objMCU.ControlCard.gChangeData = (byte)(48);
            }
            // Same '0'/'1' character encoding as gChangeData.
            if (checkBox_gChangeOE.Checked)
            {
                _objMCU.ControlCard.gChangeOE = (byte)(49);//是否转置OE
            }
            else
            {
                _objMCU.ControlCard.gChangeOE = (byte)(48);
            }
            // These three fields follow the same +48 digit-character encoding as gLedSignColor.
            _objMCU.ControlCard.gChangeScanMode = (byte)(comboBox_gChangeScanMode.SelectedIndex + 48);//分组
            _objMCU.ControlCard.gChangeScanHeight = (byte)(comboBox_gChangeScanHeight.SelectedIndex + 48);//翻转
            _objMCU.ControlCard.gChangeDataDirection = (byte)(comboBox_gChangeDataDirection.SelectedIndex + 48);//对调
            // Brightness and display format, unlike the fields above, are sent as the raw
            // zero-based index with no offset.
            _objMCU.ControlCard.gBright = (byte)(comboBox_gBright.SelectedIndex);//亮度设置

            _objMCU.ControlCard.gLanguageType = (byte)(comboBox_gLanguageType.SelectedIndex);//显示格式

            #region 标题
            // The title window is switched off and all its geometry zeroed on every send, whatever
            // was set before.
            _objMCU.ControlCard.A_Title_Text = null;//标题
            _objMCU.ControlCard.A_Titleflag = 0;//标题显示
            _objMCU.ControlCard.A_TitleX = 0;//标题显示的窗口x位置
            _objMCU.ControlCard.A_TitleY = 0;//标题显示的窗口y位置
            _objMCU.ControlCard.A_Titlehigh = 0;//标题显示窗口的高度
            _objMCU.ControlCard.A_Titlewide = 0;//标题显示窗口的宽度
            _objMCU.ControlCard.A_TitleInMode = 0;//标题显示模式
            _objMCU.ControlCard.A_Titlespeed = 0;//标题显示速度
            #endregion

            #region 时间
            // The time window is likewise disabled and zeroed, so only the program area below
            // carries content.
            _objMCU.ControlCard.Timeflag = 0;//时间flag
            _objMCU.ControlCard.Timecount = 0;//时间个数
            _objMCU.ControlCard.TimeX = 0;//时间显示的窗口x位置
            _objMCU.ControlCard.TimeY = 0;//时间显示的窗口y位置
            _objMCU.ControlCard.Timehigh = 0;//时间显示窗口的高度
            _objMCU.ControlCard.Timewide = 0;//时间显示窗口的宽度
            _objMCU.ControlCard.TimeInMode = 0;//时间显示模式
            _objMCU.ControlCard.Timespeed = 0;//时间显示速度
            #endregion

            #region 节目
            // A fixed bit pattern is written on every call; it does not depend on any control.
            _objMCU.ControlCard.A_Programflag = (ushort)(0b1010101001010101);//节目flag
            _objMCU.ControlCard.A_ProgramX = 0;//节目显示的窗口x位置
            _objMCU.ControlCard.A_ProgramY = 0;//节目显示的窗口y位置
            // The program window starts at the origin and spans the sign. Height 2 gives 32 and
            // width 2 gives 64.
            _objMCU.ControlCard.A_Programhigh = (ushort)(numericUpDown_gSignHeight.Value * 16);//节目显示窗口的高度
            _objMCU.ControlCard.A_Programwide = (ushort)(numericUpDown_gSignWidth.Value * 32);//节目显示窗口的宽度
            // Entry mode and speed are sent as raw zero-based combo indexes.
            _objMCU.ControlCard.A_ProgramInMode = (byte)(comboBox_A_ProgramInMode.SelectedIndex);//节目显示模式
            _objMCU.ControlCard.A_Programspeed = (byte)(comboBox_A_Programspeed.SelectedIndex);//节目显示速度
            #endregion
            #region 设置节目1
            //一行
            if (!(Title_Text1_0 == "" && Title_Text1_1 == "" && Title_Text1_2 == "" && Title_Text1_3 == ""))
            {
                // A block of four slots is filled when at least one of its four strings is not
                // exactly the empty string. A null string counts as filled, because null == "" is
                // false. Each effect is the combo index plus one, so index 0 becomes 1.
                _objMCU.ControlCard.A_Program_Effect[0] = (byte)(comboBox_Title1_0.SelectedIndex + 1);//节目1显示模式
                _objMCU.ControlCard.A_Program_Effect[1] = (byte)(comboBox_Title1_1.SelectedIndex + 1);//节目2显示模式
                _objMCU.ControlCard.A_Program_Effect[2] = (byte)(comboBox_Title1_2.SelectedIndex + 1);//节目3显示模式
                _objMCU.ControlCard.A_Program_Effect[3] = (byte)(comboBox_Title1_3.SelectedIndex + 1);//节目4显示模式

                // Empty strings among the four are copied as they are, so a block with a single
                // line of text still sends all four slots.
                _objMCU.ControlCard.A_Program_Text[0] = Title_Text1_0;//节目1字符内容
                _objMCU.ControlCard.A_Program_Text[1] = Title_Text1_1;//节目2字符内容
                _objMCU.ControlCard.A_Program_Text[2] = Title_Text1_2;//节目3字符内容
                _objMCU.ControlCard.A_Program_Text[3] = Title_Text1_3;//节目4字符内容

                // Blocks run in order 1 to 8, and each filled block overwrites the count with four
                // times its number. The final count therefore follows the last filled block: text
                // only in blocks 1 and 3 leaves 12, with slots 4 to 7 null.
                _objMCU.ControlCard.A_Programcount = (ushort)(4);
            }
            else
            {
                // An empty block nulls its texts but leaves its A_Program_Effect entries and
                // A_Programcount untouched. If every block is empty, the count keeps whatever
                // value it held before this call.
                _objMCU.ControlCard.A_Program_Text[0] = null;//节目1字符内容
                _objMCU.ControlCard.A_Program_Text[1] = null;//节目2字符内容
                _objMCU.ControlCard.A_Program_Text[2] = null;//节目3字符内容
                _objMCU.ControlCard.A_Program_Text[3] = null;//节目4字符内容
            }
            #endregion
            #region 设置节目2
            //二行
            if (!(Title_Text2_0 == "" && Title_Text2_1 == "" && Title_Text2_2 == "" && Title_Text2_3 == ""))
            {
                // Block 2 uses slots 4 to 7, following the rule slot = 4 * (block - 1) + position.
                _objMCU.ControlCard.A_Program_Effect[4] = (byte)(comboBox_Title2_0.SelectedIndex + 1);
                _objMCU.ControlCard.A_Program_Effect[5] = (byte)(comboBox_Title2_1.SelectedIndex + 1);
                _objMCU.ControlCard.A_Program_Effect[6] = (byte)(comboBox_Title2_2.SelectedIndex + 1);
                _objMCU.ControlCard.A_Program_Effect[7] = (byte)(comboBox_Title2_3.SelectedIndex + 1);

                _objMCU.ControlCard.A_Program_Text[4] = Title_Text2_0;
                _objMCU.ControlCard.A_Program_Text[5] = Title_Text2_1;
                _objMCU.ControlCard.A_Program_Text[6] = Title_Text2_2;
                _objMCU.ControlCard.A_Program_Text[7] = Title_Text2_3;

                // Overwrites the 4 written by block 1.
                _objMCU.ControlCard.A_Programcount = (ushort)(8);
            }
            else
            {
                _objMCU.ControlCard.A_Program_Text[4] = null;
                _objMCU.ControlCard.A_Program_Text[5] = null;
                _objMCU.ControlCard.A_Program_Text[6] = null;
                _objMCU.ControlCard.A_Program_Text[7] = null;
            }
            #endregion
            #region 设置节目3
            //三行
            if (!(Title_Text3_0 == "" && Title_Text3_1 == "" && Title_Text3_2 == "" && Title_Text3_3 == ""))
            {
                // Slots 8 to 11 for block 3.
                _objMCU.ControlCard.A_Program_Effect[8] = (byte)(comboBox_Title3_0.SelectedIndex + 1);
                _objMCU.ControlCard.A_Program_Effect[9] = (byte)(comboBox_Title3_1.SelectedIndex + 1);
                _objMCU.ControlCard.A_Program_Effect[10] = (byte)(comboBox_Title3_2.SelectedIndex + 1);
                _objMCU.ControlCard.A_Program_Effect[11] = (byte)(comboBox_Title3_3.SelectedIndex + 1);

                _objMCU.ControlCard.A_Program_Text[8] = Title_Text3_0;
                _objMCU.ControlCard.A_Program_Text[9] = Title_Text3_1;
                _objMCU.ControlCard.A_Program_Text[10] = Title_Text3_2;
                _objMCU.ControlCard.A_Program_Text[11] = Title_Text3_3;

                // A later filled block raises this value again.
                _objMCU.ControlCard.A_Programcount = (ushort)(12);
            }
            else
            {
                _objMCU.ControlCard.A_Program_Text[8] = null;
                _objMCU.ControlCard.A_Program_Text[9] = null;
                _objMCU.ControlCard.A_Program_Text[10] = null;
                _objMCU.ControlCard.A_Program_Text[11] = null;
            }
            #endregion
            #region 设置节目4
            //四行
            if (!(Title_Text4_0 == "" && Title_Text4_1 == "" && Title_Text4_2 == "" && Title_Text4_3 == ""))
            {
                // Slots 12 to 15 for block 4.
                _objMCU.ControlCard.A_Program_Effect[12] = (byte)(comboBox_Title4_0.SelectedIndex + 1);
                _objMCU.ControlCard.A_Program_Effect[13] = (byte)(comboBox_Title4_1.SelectedIndex + 1);
                _objMCU.ControlCard.A_Program_Effect[14] = (byte)(comboBox_Title4_2.SelectedIndex + 1);
                _objMCU.ControlCard.A_Program_Effect[15] = (byte)(comboBox_Title4_3.SelectedIndex + 1);

                _objMCU.ControlCard.A_Program_Text[12] = Title_Text4_0;
                _objMCU.ControlCard.A_Program_Text[13] = Title_Text4_1;
                _objMCU.ControlCard.A_Program_Text[14] = Title_Text4_2;
                _objMCU.ControlCard.A_Program_Text[15] = Title_Text4_3;

                _objMCU.ControlCard.A_Programcount = (ushort)(16);
            }
            else
            {
                _objMCU.ControlCard.A_Program_Text[12] = null;
                _objMCU.ControlCard.A_Program_Text[13] = null;
                _objMCU.ControlCard.A_Program_Text[14] = null;
                _objMCU.ControlCard.A_Program_Text[15] = null;
            }
            #endregion
            #region 设置节目5
            //五行
            if (!(Title_Text5_0 == "" && Title_Text5_1 == "" && Title_Text5_2 == "" && Title_Text5_3 == ""))
            {
                // Slots 16 to 19 for block 5.
                _objMCU.ControlCard.A_Program_Effect[16] = (byte)(comboBox_Title5_0.SelectedIndex + 1);
                _objMCU.ControlCard.A_Program_Effect[17] = (byte)(comboBox_Title5_1.SelectedIndex + 1);
                _objMCU.ControlCard.A_Program_Effect[18] = (byte)(comboBox_Title5_2.SelectedIndex + 1);
                _objMCU.ControlCard.A_Program_Effect[19] = (byte)(comboBox_Title5_3.SelectedIndex + 1);

                _objMCU.ControlCard.A_Program_Text[16] = Title_Text5_0;
                _objMCU.ControlCard.A_Program_Text[17] = Title_Text5_1;
                _objMCU.ControlCard.A_Program_Text[18] = Title_Text5_2;
                _objMCU.ControlCard.A_Program_Text[19] = Title_Text5_3;

                _objMCU.ControlCard.A_Programcount = (ushort)(20);
            }
            else
            {
                _objMCU.ControlCard.A_Program_Text[16] = null;
                _objMCU.ControlCard.A_Program_Text[17] = null;
                _objMCU.ControlCard.A_Program_Text[18] = null;
                _objMCU.ControlCard.A_Program_Text[19] = null;
            }
            #endregion
            #region 设置节目6
            //六行
            if (!(Title_Text6_0 == "" && Title_Text6_1 == "" && Title_Text6_2 == "" && Title_Text6_3 == ""))
            {
                // Slots 20 to 23 for block 6.
                _objMCU.ControlCard.A_Program_Effect[20] = (byte)(comboBox_Title6_0.SelectedIndex + 1);
                _objMCU.ControlCard.A_Program_Effect[21] = (byte)(comboBox_Title6_1.SelectedIndex + 1);
                _objMCU.ControlCard.A_Program_Effect[22] = (byte)(comboBox_Title6_2.SelectedIndex + 1);
                _objMCU.ControlCard.A_Program_Effect[23] = (byte)(comboBox_Title6_3.SelectedIndex + 1);

                _objMCU.ControlCard.A_Program_Text[20] = Title_Text6_0;
                _objMCU.ControlCard.A_Program_Text[21] = Title_Text6_1;
                _objMCU.ControlCard.A_Program_Text[22] = Title_Text6_2;
                _objMCU.ControlCard.A_Program_Text[23] = Title_Text6_3;

                _objMCU.ControlCard.A_Programcount = (ushort)(24);
            }
            else
            {
                _objMCU.ControlCard.A_Program_Text[20] = null;
                _objMCU.ControlCard.A_Program_Text[21] = null;
                _objMCU.ControlCard.A_Program_Text[22] = null;
                _objMCU.ControlCard.A_Program_Text[23] = null;
            }
            #endregion
            #region 设置节目7
            //七行
            if (!(Title_Text7_0 == "" && Title_Text7_1 == "" && Title_Text7_2 == "" && Title_Text7_3 == ""))
            {
                // Slots 24 to 27 for block 7.
                _objMCU.ControlCard.A_Program_Effect[24] = (byte)(comboBox_Title7_0.SelectedIndex + 1);
                _objMCU.ControlCard.A_Program_Effect[25] = (byte)(comboBox_Title7_1.SelectedIndex + 1);
                _objMCU.ControlCard.A_Program_Effect[26] = (byte)(comboBox_Title7_2.SelectedIndex + 1);
                _objMCU.ControlCard.A_Program_Effect[27] = (byte)(comboBox_Title7_3.SelectedIndex + 1);


                _objMCU.ControlCard.A_Program_Text[24] = Title_Text7_0;
                _objMCU.ControlCard.A_Program_Text[25] = Title_Text7_1;
                _objMCU.ControlCard.A_Program_Text[26] = Title_Text7_2;
                _objMCU.ControlCard.A_Program_Text[27] = Title_Text7_3;

                _objMCU.ControlCard.A_Programcount = (ushort)(28);
            }
            else
            {
                _objMCU.ControlCard.A_Program_Text[24] = null;
                _objMCU.ControlCard.A_Program_Text[25] = null;
                _objMCU.ControlCard.A_Program_Text[26] = null;
                _objMCU.ControlCard.A_Program_Text[27] = null;
            }
            #endregion
            #region 设置节目8
            //八行
            if (!(Title_Text8_0 == "" && Title_Text8_1 == "" && Title_Text8_2 == "" && Title_Text8_3 == ""))
            {
                // Block 8 ends at slot 31, so A_Program_Effect and A_Program_Text must each hold
                // at least 32 entries.
                _objMCU.ControlCard.A_Program_Effect[28] = (byte)(comboBox_Title8_0.SelectedIndex + 1);
                _objMCU.ControlCard.A_Program_Effect[29] = (byte)(comboBox_Title8_1.SelectedIndex + 1);
                _objMCU.ControlCard.A_Program_Effect[30] = (byte)(comboBox_Title8_2.SelectedIndex + 1);
                _objMCU.ControlCard.A_Program_Effect[31] = (byte)(comboBox_Title8_3.SelectedIndex + 1);


                _objMCU.ControlCard.A_Program_Text[28] = Title_Text8_0;
                _objMCU.ControlCard.A_Program_Text[29] = Title_Text8_1;
                _objMCU.ControlCard.A_Program_Text[30] = Title_Text8_2;
                _objMCU.ControlCard.A_Program_Text[31] = Title_Text8_3;

                // 32 is the largest count this method writes.
                _objMCU.ControlCard.A_Programcount = (ushort)(32);
            }
            else
            {
                _objMCU.ControlCard.A_Program_Text[28] = null;
                _objMCU.ControlCard.A_Program_Text[29] = null;
                _objMCU.ControlCard.A_Program_Text[30] = null;
                _objMCU.ControlCard.A_Program_Text[31] = null;
            }
            #endregion
            #endregion
        }

        #region 总行数，文字框和显示框的高度控制
        /// <summary>
        /// Rebuilds the preview for the new row count, then sets which of textBox_Title1_1 to
        /// textBox_Title1_3 may be edited; textBox_Title1_0 is never touched here.
        /// </summary>
        private void numericUpDown_gSignHeight_ValueChanged(object sender, EventArgs e)//总行数控制
        {
            LED_Display();
            #region 文字输入框的使能控制
            switch ((int)numericUpDown_gSignHeight.Value)
            {
                // With one row, the three extra inputs are disabled and emptied, so their old text
                // is lost rather than hidden.
                case 1:
                    textBox_Title1_1.Enabled = false;
                    textBox_Title1_1.Text = "";

                    textBox_Title1_2.Enabled = false;
                    textBox_Title1_2.Text = "";

                    textBox_Title1_3.Enabled = false;
                    textBox_Title1_3.Text = "";
                    break;
                // Each further row enables one more input. Inputs beyond the row count stay
                // disabled and are cleared again.
                case 2:
                    textBox_Title1_1.Enabled = true;

                    textBox_Title1_2.Enabled = false;
                    textBox_Title1_2.Text = "";

                    textBox_Title1_3.Enabled = false;
                    textBox_Title1_3.Text = "";
                    break;
                case 3:
                    textBox_Title1_1.Enabled = true;

                    textBox_Title1_2.Enabled = true;

                    textBox_Title1_3.Enabled = false;
                    textBox_Title1_3.Text = "";
                    break;
                // Four rows enable every input. Enabling never restores text that an earlier,
                // smaller height erased.
                case 4:
                    textBox_Title1_1.Enabled = true;

                    textBox_Title1_2.Enabled = true;

                    textBox_Title1_3.Enabled = true;
                    break;
                // Heights outside 1 to 4 leave every input as it was.
                default:
                    break;
            }
            #endregion
        }

        /// <summary>
        /// Width only changes the length of the preview boxes, so this handler just rebuilds the
        /// preview.
        /// </summary>
        private void numericUpDown_gSignWidth_ValueChanged(object sender, EventArgs e)
        {
            LED_Display();
        }

        /// <summary>
        /// Rebuilds the preview from scratch. It saves the current rows' text into Textboxes_Text,
        /// discards the old boxes, creates one box per row and refills them from the saved list. It
        /// then empties the list so the next call starts clean.
        /// </summary>
        private void LED_Display()
        {
            // Only indexes below the new height are saved, so shrinking drops the text of the
            // removed rows.
            for (int a = 0; a < numericUpDown_gSignHeight.Value; a++)
            {
                // When the old textBoxes array is shorter than the new height, reading past its
                // end throws and that row is not saved. Any other exception is swallowed the same
                // way.
                try
                {
                    Textboxes_Text.Add(textBoxes[a].Text);
                }
                catch (Exception)
                {


                }
            }
            // Pads the list with empty strings up to four entries, so rows new to this call start
            // blank. Growing from 2 to 3 rows saves 2 texts and adds two blanks, so row 2 gets an
            // empty string.
            while (Textboxes_Text.Count != 4)
            {
                Textboxes_Text.Add("");
            }
            // Removes the old preview boxes from the panel before the array that referenced them
            // is replaced.
            panel_LED.Controls.Clear();
            // The array is sized to the new height; the next call reads its saved text back from
            // it.
            textBoxes = new TextBox[(int)numericUpDown_gSignHeight.Value];
            #region 设置文本显示样式
            for (int i = 0; i < numericUpDown_gSignHeight.Value; i++)
            {
                textBoxes[i] = new TextBox();
                // Index i lines up with the save loop, so row i keeps its earlier text.
                textBoxes[i].Text = Textboxes_Text[i].ToString();
                textBoxes[i].BackColor = Color.Gray;
                textBoxes[i].ForeColor = Color.Red;
                // A width of 2 gives 270 pixels.
                textBoxes[i].Width = (int)numericUpDown_gSignWidth.Value * 135;//LED点数决定字体框有多长（实际LED屏需要*4/64=*16/256=*32/512）这里为了演示的大一点设置*2/*4/*8
                //字体设置
                textBoxes[i].Font = new Font("宋体", textBoxes[i].Font.Size, textBoxes[i].Font.Style);
                //正好是一个16*16点阵
                textBoxes[i].Font = new Font(textBoxes[i].Font.FontFamily, 48f, textBoxes[i].Font.Style);
                textBoxes[i].BringToFront();
                // Each box must be added to the panel to be shown, since the panel was emptied
                // above.
                panel_LED.Controls.Add(textBoxes[i]);
                // Rows are stacked 80 pixels apart, so row 2 sits at y = 160.
                textBoxes[i].Location = new Point(0, i * 80);


            }
            // The scratch list must end empty: the padding loop expects it to start empty, and
            // leftover entries would be read in place of fresh ones on the next rebuild.
            Textboxes_Text.Clear();
            #endregion

        }
        #endregion
    }
}
