/*
 * Sets position, size, font, caption and input length for the title, time, element, unit and
 * address controls of the interface tabs, and adds the second and third tabs' controls to those
 * tabs.
 */
using System;
using System.Drawing;
using MODBUS;
using System.Windows.Forms;

namespace MelroVo
{
	public partial class Form_LED : Form
	{
        /// <summary>
        /// Only assigns properties, so every referenced control must already be constructed before
        /// this runs.
        /// </summary>
        private void InitializeComponentPart2()
        {
            //
            // checkBox_title1_2
            //
            this.checkBox_title1_2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_title1_2.Location = new System.Drawing.Point(4, 35);
            this.checkBox_title1_2.Name = "checkBox_title1_2";
            this.checkBox_title1_2.Size = new System.Drawing.Size(96, 16);
            this.checkBox_title1_2.TabIndex = 118;
            this.checkBox_title1_2.Text = "Row 3 topic:";
            this.checkBox_title1_2.UseVisualStyleBackColor = true;
            //
            // checkBox_title1_0
            //
            this.checkBox_title1_0.AutoSize = true;
            this.checkBox_title1_0.Checked = true;
            this.checkBox_title1_0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_title1_0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_title1_0.Location = new System.Drawing.Point(4, 8);
            this.checkBox_title1_0.Name = "checkBox_title1_0";
            this.checkBox_title1_0.Size = new System.Drawing.Size(96, 16);
            this.checkBox_title1_0.TabIndex = 116;
            this.checkBox_title1_0.Text = "Row 1 topic:";
            this.checkBox_title1_0.UseVisualStyleBackColor = true;
            //
            // comboBox_ElementAddress1_3
            //
            this.comboBox_ElementAddress1_3.FormattingEnabled = true;
            this.comboBox_ElementAddress1_3.Location = new System.Drawing.Point(494, 167);
            this.comboBox_ElementAddress1_3.Name = "comboBox_ElementAddress1_3";
            this.comboBox_ElementAddress1_3.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ElementAddress1_3.TabIndex = 111;
            //
            // comboBox_ElementAddress1_2
            //
            this.comboBox_ElementAddress1_2.FormattingEnabled = true;
            this.comboBox_ElementAddress1_2.Location = new System.Drawing.Point(494, 140);
            this.comboBox_ElementAddress1_2.Name = "comboBox_ElementAddress1_2";
            this.comboBox_ElementAddress1_2.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ElementAddress1_2.TabIndex = 110;
            //
            // comboBox_ElementAddress1_1
            //
            this.comboBox_ElementAddress1_1.FormattingEnabled = true;
            this.comboBox_ElementAddress1_1.Location = new System.Drawing.Point(494, 113);
            this.comboBox_ElementAddress1_1.Name = "comboBox_ElementAddress1_1";
            this.comboBox_ElementAddress1_1.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ElementAddress1_1.TabIndex = 109;
            //
            // comboBox_ElementAddress1_0
            //
            this.comboBox_ElementAddress1_0.FormattingEnabled = true;
            this.comboBox_ElementAddress1_0.Location = new System.Drawing.Point(494, 86);
            this.comboBox_ElementAddress1_0.Name = "comboBox_ElementAddress1_0";
            this.comboBox_ElementAddress1_0.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ElementAddress1_0.TabIndex = 108;
            //
            // comboBox_DisplayAddress1_3
            //
            this.comboBox_DisplayAddress1_3.FormattingEnabled = true;
            this.comboBox_DisplayAddress1_3.Location = new System.Drawing.Point(710, 167);
            this.comboBox_DisplayAddress1_3.Name = "comboBox_DisplayAddress1_3";
            this.comboBox_DisplayAddress1_3.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress1_3.TabIndex = 107;
            //
            // label18
            //
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.Location = new System.Drawing.Point(621, 170);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(83, 12);
            this.label18.TabIndex = 106;
            this.label18.Text = "Display area:";
            //
            // label19
            //
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.Location = new System.Drawing.Point(371, 170);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(119, 12);
            this.label19.TabIndex = 105;
            this.label19.Text = "Data point address:";
            //
            // textBox_Unit1_3
            //
            this.textBox_Unit1_3.Location = new System.Drawing.Point(265, 167);
            this.textBox_Unit1_3.MaxLength = 6;
            this.textBox_Unit1_3.Name = "textBox_Unit1_3";
            this.textBox_Unit1_3.Size = new System.Drawing.Size(100, 21);
            this.textBox_Unit1_3.TabIndex = 104;
            //
            // label21
            //
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label21.Location = new System.Drawing.Point(224, 170);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(35, 12);
            this.label21.TabIndex = 102;
            this.label21.Text = "Unit:";
            //
            // textBox_content1_3
            //
            this.textBox_content1_3.Location = new System.Drawing.Point(118, 167);
            this.textBox_content1_3.MaxLength = 10;
            this.textBox_content1_3.Name = "textBox_content1_3";
            this.textBox_content1_3.Size = new System.Drawing.Size(100, 21);
            this.textBox_content1_3.TabIndex = 101;
            //
            // comboBox_DisplayAddress1_2
            //
            this.comboBox_DisplayAddress1_2.FormattingEnabled = true;
            this.comboBox_DisplayAddress1_2.Location = new System.Drawing.Point(710, 140);
            this.comboBox_DisplayAddress1_2.Name = "comboBox_DisplayAddress1_2";
            this.comboBox_DisplayAddress1_2.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress1_2.TabIndex = 100;
            //
            // label13
            //
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(621, 143);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(83, 12);
            this.label13.TabIndex = 99;
            this.label13.Text = "Display area:";
            //
            // label14
            //
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(371, 143);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(119, 12);
            this.label14.TabIndex = 98;
            this.label14.Text = "Data point address:";
            //
            // textBox_Unit1_2
            //
            this.textBox_Unit1_2.Location = new System.Drawing.Point(265, 140);
            this.textBox_Unit1_2.MaxLength = 6;
            this.textBox_Unit1_2.Name = "textBox_Unit1_2";
            this.textBox_Unit1_2.Size = new System.Drawing.Size(100, 21);
            this.textBox_Unit1_2.TabIndex = 97;
            //
            // label16
            //
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new System.Drawing.Point(224, 143);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(35, 12);
            this.label16.TabIndex = 95;
            this.label16.Text = "Unit:";
            //
            // textBox_content1_2
            //
            this.textBox_content1_2.Location = new System.Drawing.Point(118, 140);
            this.textBox_content1_2.MaxLength = 10;
            this.textBox_content1_2.Name = "textBox_content1_2";
            this.textBox_content1_2.Size = new System.Drawing.Size(100, 21);
            this.textBox_content1_2.TabIndex = 94;
            //
            // comboBox_DisplayAddress1_1
            //
            this.comboBox_DisplayAddress1_1.FormattingEnabled = true;
            this.comboBox_DisplayAddress1_1.Location = new System.Drawing.Point(710, 113);
            this.comboBox_DisplayAddress1_1.Name = "comboBox_DisplayAddress1_1";
            this.comboBox_DisplayAddress1_1.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress1_1.TabIndex = 93;
            //
            // label8
            //
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(621, 116);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(83, 12);
            this.label8.TabIndex = 92;
            this.label8.Text = "Display area:";
            //
            // label9
            //
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(371, 116);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(119, 12);
            this.label9.TabIndex = 91;
            this.label9.Text = "Data point address:";
            //
            // textBox_Unit1_1
            //
            this.textBox_Unit1_1.Location = new System.Drawing.Point(265, 113);
            this.textBox_Unit1_1.MaxLength = 6;
            this.textBox_Unit1_1.Name = "textBox_Unit1_1";
            this.textBox_Unit1_1.Size = new System.Drawing.Size(100, 21);
            this.textBox_Unit1_1.TabIndex = 90;
            //
            // label11
            //
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(224, 116);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 12);
            this.label11.TabIndex = 88;
            this.label11.Text = "Unit:";
            //
            // textBox_content1_1
            //
            this.textBox_content1_1.Location = new System.Drawing.Point(118, 113);
            this.textBox_content1_1.MaxLength = 10;
            this.textBox_content1_1.Name = "textBox_content1_1";
            this.textBox_content1_1.Size = new System.Drawing.Size(100, 21);
            this.textBox_content1_1.TabIndex = 87;
            //
            // comboBox_DisplayAddress1_0
            //
            this.comboBox_DisplayAddress1_0.FormattingEnabled = true;
            this.comboBox_DisplayAddress1_0.Location = new System.Drawing.Point(710, 86);
            this.comboBox_DisplayAddress1_0.Name = "comboBox_DisplayAddress1_0";
            this.comboBox_DisplayAddress1_0.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress1_0.TabIndex = 86;
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(621, 89);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(83, 12);
            this.label7.TabIndex = 85;
            this.label7.Text = "Display area:";
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(371, 89);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(119, 12);
            this.label6.TabIndex = 84;
            this.label6.Text = "Data point address:";
            //
            // textBox_Unit1_0
            //
            this.textBox_Unit1_0.Location = new System.Drawing.Point(265, 86);
            this.textBox_Unit1_0.MaxLength = 6;
            this.textBox_Unit1_0.Name = "textBox_Unit1_0";
            this.textBox_Unit1_0.Size = new System.Drawing.Size(100, 21);
            this.textBox_Unit1_0.TabIndex = 83;
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(224, 89);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 12);
            this.label4.TabIndex = 81;
            this.label4.Text = "Unit:";
            //
            // textBox_content1_0
            //
            this.textBox_content1_0.Location = new System.Drawing.Point(118, 86);
            this.textBox_content1_0.MaxLength = 10;
            this.textBox_content1_0.Name = "textBox_content1_0";
            this.textBox_content1_0.Size = new System.Drawing.Size(100, 21);
            this.textBox_content1_0.TabIndex = 80;
            //
            // checkBox_Time1
            //
            this.checkBox_Time1.AutoSize = true;
            this.checkBox_Time1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_Time1.Location = new System.Drawing.Point(4, 62);
            this.checkBox_Time1.Name = "checkBox_Time1";
            this.checkBox_Time1.Size = new System.Drawing.Size(96, 16);
            this.checkBox_Time1.TabIndex = 79;
            this.checkBox_Time1.Text = "Time format:";
            this.checkBox_Time1.UseVisualStyleBackColor = true;
            //
            // comboBox_DisplayAddress1
            //
            this.comboBox_DisplayAddress1.FormattingEnabled = true;
            this.comboBox_DisplayAddress1.Location = new System.Drawing.Point(478, 60);
            this.comboBox_DisplayAddress1.Name = "comboBox_DisplayAddress1";
            this.comboBox_DisplayAddress1.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress1.TabIndex = 78;
            //
            // label_DisplayAddress
            //
            this.label_DisplayAddress.AutoSize = true;
            this.label_DisplayAddress.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_DisplayAddress.Location = new System.Drawing.Point(389, 63);
            this.label_DisplayAddress.Name = "label_DisplayAddress";
            this.label_DisplayAddress.Size = new System.Drawing.Size(83, 12);
            this.label_DisplayAddress.TabIndex = 77;
            this.label_DisplayAddress.Text = "Display area:";
            //
            // comboBox_time1
            //
            this.comboBox_time1.FormattingEnabled = true;
            this.comboBox_time1.Location = new System.Drawing.Point(100, 60);
            this.comboBox_time1.Name = "comboBox_time1";
            this.comboBox_time1.Size = new System.Drawing.Size(283, 20);
            this.comboBox_time1.TabIndex = 76;
            //
            // textBox_Title1_3
            //
            this.textBox_Title1_3.Location = new System.Drawing.Point(618, 31);
            this.textBox_Title1_3.MaxLength = 20;
            this.textBox_Title1_3.Name = "textBox_Title1_3";
            this.textBox_Title1_3.Size = new System.Drawing.Size(162, 21);
            this.textBox_Title1_3.TabIndex = 75;
            //
            // textBox_Title1_2
            //
            this.textBox_Title1_2.Location = new System.Drawing.Point(100, 33);
            this.textBox_Title1_2.MaxLength = 20;
            this.textBox_Title1_2.Name = "textBox_Title1_2";
            this.textBox_Title1_2.Size = new System.Drawing.Size(162, 21);
            this.textBox_Title1_2.TabIndex = 74;
            //
            // textBox_Title1_0
            //
            this.textBox_Title1_0.Location = new System.Drawing.Point(100, 6);
            this.textBox_Title1_0.MaxLength = 20;
            this.textBox_Title1_0.Name = "textBox_Title1_0";
            this.textBox_Title1_0.Size = new System.Drawing.Size(162, 21);
            this.textBox_Title1_0.TabIndex = 73;
            this.textBox_Title1_0.TextChanged += new System.EventHandler(this.textBox_Title1_0_TextChanged);
            //
            // textBox_Title1_1
            //
            this.textBox_Title1_1.Location = new System.Drawing.Point(618, 4);
            this.textBox_Title1_1.MaxLength = 20;
            this.textBox_Title1_1.Name = "textBox_Title1_1";
            this.textBox_Title1_1.Size = new System.Drawing.Size(162, 21);
            this.textBox_Title1_1.TabIndex = 72;
            //
            // tabPage2
            //
            this.tabPage2.AutoScroll = true;
            this.tabPage2.Controls.Add(this.label42);
            this.tabPage2.Controls.Add(this.comboBox_Title2_3);
            this.tabPage2.Controls.Add(this.label33);
            this.tabPage2.Controls.Add(this.comboBox_Title2_1);
            this.tabPage2.Controls.Add(this.label29);
            this.tabPage2.Controls.Add(this.comboBox_Title2_0);
            this.tabPage2.Controls.Add(this.label25);
            this.tabPage2.Controls.Add(this.comboBox_Title2_2);
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Controls.Add(this.button_AdditionElement2);
            this.tabPage2.Controls.Add(this.checkBox_title2_3);
            this.tabPage2.Controls.Add(this.checkBox_title2_2);
            this.tabPage2.Controls.Add(this.checkBox_title2_1);
            this.tabPage2.Controls.Add(this.checkBox_title2_0);
            this.tabPage2.Controls.Add(this.checkBox_element2_3);
            this.tabPage2.Controls.Add(this.checkBox_element2_2);
            this.tabPage2.Controls.Add(this.checkBox_element2_1);
            this.tabPage2.Controls.Add(this.checkBox_element2_0);
            this.tabPage2.Controls.Add(this.comboBox_ElementAddress2_3);
            this.tabPage2.Controls.Add(this.comboBox_ElementAddress2_2);
            this.tabPage2.Controls.Add(this.comboBox_ElementAddress2_1);
            this.tabPage2.Controls.Add(this.comboBox_ElementAddress2_0);
            this.tabPage2.Controls.Add(this.comboBox_DisplayAddress2_3);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.textBox_Unit2_3);
            this.tabPage2.Controls.Add(this.label22);
            this.tabPage2.Controls.Add(this.textBox_content2_3);
            this.tabPage2.Controls.Add(this.comboBox_DisplayAddress2_2);
            this.tabPage2.Controls.Add(this.label23);
            this.tabPage2.Controls.Add(this.label24);
            this.tabPage2.Controls.Add(this.textBox_Unit2_2);
            this.tabPage2.Controls.Add(this.label26);
            this.tabPage2.Controls.Add(this.textBox_content2_2);
            this.tabPage2.Controls.Add(this.comboBox_DisplayAddress2_1);
            this.tabPage2.Controls.Add(this.label27);
            this.tabPage2.Controls.Add(this.label28);
            this.tabPage2.Controls.Add(this.textBox_Unit2_1);
            this.tabPage2.Controls.Add(this.label30);
            this.tabPage2.Controls.Add(this.textBox_content2_1);
            this.tabPage2.Controls.Add(this.comboBox_DisplayAddress2_0);
            this.tabPage2.Controls.Add(this.label31);
            this.tabPage2.Controls.Add(this.label32);
            this.tabPage2.Controls.Add(this.textBox_Unit2_0);
            this.tabPage2.Controls.Add(this.label34);
            this.tabPage2.Controls.Add(this.textBox_content2_0);
            this.tabPage2.Controls.Add(this.checkBox_Time2);
            this.tabPage2.Controls.Add(this.comboBox_DisplayAddress2);
            this.tabPage2.Controls.Add(this.label35);
            this.tabPage2.Controls.Add(this.comboBox_time2);
            this.tabPage2.Controls.Add(this.textBox_Title2_3);
            this.tabPage2.Controls.Add(this.textBox_Title2_2);
            this.tabPage2.Controls.Add(this.textBox_Title2_0);
            this.tabPage2.Controls.Add(this.textBox_Title2_1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1070, 218);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Interface 2";
            this.tabPage2.UseVisualStyleBackColor = true;
            //
            // label42
            //
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label42.Location = new System.Drawing.Point(873, 95);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(191, 120);
            this.label42.TabIndex = 182;
            this.label42.Text = "注意事项\r\n1, 每个页面最多可添加14个要素；\r\n每个要素可使用当前行的特效；\r\n2，标题，时间的选项与要素选项\r\n无法在同一行显示;在任意行填写\r\n时间或标题后，要素在该行显示\r\n会无效；\r\n3， 勾选翻页固定后，第一行显\r\n示效果默认为界面1的设置，其\r\n他页面无法设置";
            //
            // comboBox_Title2_3
            //
            this.comboBox_Title2_3.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBox_Title2_3.FormattingEnabled = true;
            this.comboBox_Title2_3.Location = new System.Drawing.Point(929, 33);
            this.comboBox_Title2_3.Name = "comboBox_Title2_3";
            this.comboBox_Title2_3.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Title2_3.TabIndex = 180;
            this.comboBox_Title2_3.Text = "特技";
            //
            // label33
            //
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("宋体", 9F);
            this.label33.Location = new System.Drawing.Point(786, 34);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(137, 12);
            this.label33.TabIndex = 179;
            this.label33.Text = "Row 4 special effects:";
            //
            // comboBox_Title2_1
            //
            this.comboBox_Title2_1.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBox_Title2_1.FormattingEnabled = true;
            this.comboBox_Title2_1.Location = new System.Drawing.Point(929, 6);
            this.comboBox_Title2_1.Name = "comboBox_Title2_1";
            this.comboBox_Title2_1.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Title2_1.TabIndex = 178;
            this.comboBox_Title2_1.Text = "特技";
            //
            // label29
            //
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("宋体", 9F);
            this.label29.Location = new System.Drawing.Point(786, 7);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(137, 12);
            this.label29.TabIndex = 177;
            this.label29.Text = "Row 2 special effects:";
            //
            // comboBox_Title2_0
            //
            this.comboBox_Title2_0.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBox_Title2_0.FormattingEnabled = true;
            this.comboBox_Title2_0.Location = new System.Drawing.Point(414, 6);
            this.comboBox_Title2_0.Name = "comboBox_Title2_0";
            this.comboBox_Title2_0.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Title2_0.TabIndex = 176;
            this.comboBox_Title2_0.Text = "特技";
            //
            // label25
            //
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label25.Location = new System.Drawing.Point(271, 9);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(137, 12);
            this.label25.TabIndex = 175;
            this.label25.Text = "Row 1 special effects:";
            //
            // comboBox_Title2_2
            //
            this.comboBox_Title2_2.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBox_Title2_2.FormattingEnabled = true;
            this.comboBox_Title2_2.Location = new System.Drawing.Point(414, 33);
            this.comboBox_Title2_2.Name = "comboBox_Title2_2";
            this.comboBox_Title2_2.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Title2_2.TabIndex = 174;
            this.comboBox_Title2_2.Text = "特技";
            //
            // label17
            //
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.Location = new System.Drawing.Point(271, 36);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(137, 12);
            this.label17.TabIndex = 173;
            this.label17.Text = "Row 3 special effects:";
            //
            // button_AdditionElement2
            //
            this.button_AdditionElement2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_AdditionElement2.Location = new System.Drawing.Point(929, 59);
            this.button_AdditionElement2.Name = "button_AdditionElement2";
            this.button_AdditionElement2.Size = new System.Drawing.Size(91, 31);
            this.button_AdditionElement2.TabIndex = 119;
            this.button_AdditionElement2.Text = "Add element";
            this.button_AdditionElement2.UseVisualStyleBackColor = true;
            this.button_AdditionElement2.Click += new System.EventHandler(this.button_AdditionElement2_Click);
            //
            // checkBox_title2_3
            //
            this.checkBox_title2_3.AutoSize = true;
            this.checkBox_title2_3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_title2_3.Location = new System.Drawing.Point(522, 33);
            this.checkBox_title2_3.Name = "checkBox_title2_3";
            this.checkBox_title2_3.Size = new System.Drawing.Size(96, 16);
            this.checkBox_title2_3.TabIndex = 118;
            this.checkBox_title2_3.Text = "Row 4 topic:";
            this.checkBox_title2_3.UseVisualStyleBackColor = true;
            //
            // checkBox_title2_2
            //
            this.checkBox_title2_2.AutoSize = true;
            this.checkBox_title2_2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_title2_2.Location = new System.Drawing.Point(4, 35);
            this.checkBox_title2_2.Name = "checkBox_title2_2";
            this.checkBox_title2_2.Size = new System.Drawing.Size(96, 16);
            this.checkBox_title2_2.TabIndex = 117;
            this.checkBox_title2_2.Text = "Row 3 topic:";
            this.checkBox_title2_2.UseVisualStyleBackColor = true;
            //
            // checkBox_title2_1
            //
            this.checkBox_title2_1.AutoSize = true;
            this.checkBox_title2_1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_title2_1.Location = new System.Drawing.Point(522, 8);
            this.checkBox_title2_1.Name = "checkBox_title2_1";
            this.checkBox_title2_1.Size = new System.Drawing.Size(96, 16);
            this.checkBox_title2_1.TabIndex = 116;
            this.checkBox_title2_1.Text = "Row 2 topic:";
            this.checkBox_title2_1.UseVisualStyleBackColor = true;
            //
            // checkBox_title2_0
            //
            this.checkBox_title2_0.AutoSize = true;
            this.checkBox_title2_0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_title2_0.Location = new System.Drawing.Point(4, 8);
            this.checkBox_title2_0.Name = "checkBox_title2_0";
            this.checkBox_title2_0.Size = new System.Drawing.Size(96, 16);
            this.checkBox_title2_0.TabIndex = 115;
            this.checkBox_title2_0.Text = "Row 1 topic:";
            this.checkBox_title2_0.UseVisualStyleBackColor = true;
            //
            // checkBox_element2_3
            //
            this.checkBox_element2_3.AutoSize = true;
            this.checkBox_element2_3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_element2_3.Location = new System.Drawing.Point(4, 169);
            this.checkBox_element2_3.Name = "checkBox_element2_3";
            this.checkBox_element2_3.Size = new System.Drawing.Size(108, 16);
            this.checkBox_element2_3.TabIndex = 114;
            this.checkBox_element2_3.Text = "Element4 name:";
            this.checkBox_element2_3.UseVisualStyleBackColor = true;
            //
            // checkBox_element2_2
            //
            this.checkBox_element2_2.AutoSize = true;
            this.checkBox_element2_2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_element2_2.Location = new System.Drawing.Point(4, 142);
            this.checkBox_element2_2.Name = "checkBox_element2_2";
            this.checkBox_element2_2.Size = new System.Drawing.Size(108, 16);
            this.checkBox_element2_2.TabIndex = 113;
            this.checkBox_element2_2.Text = "Element3 name:";
            this.checkBox_element2_2.UseVisualStyleBackColor = true;
            //
            // checkBox_element2_1
            //
            this.checkBox_element2_1.AutoSize = true;
            this.checkBox_element2_1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_element2_1.Location = new System.Drawing.Point(4, 115);
            this.checkBox_element2_1.Name = "checkBox_element2_1";
            this.checkBox_element2_1.Size = new System.Drawing.Size(108, 16);
            this.checkBox_element2_1.TabIndex = 112;
            this.checkBox_element2_1.Text = "Element2 name:";
            this.checkBox_element2_1.UseVisualStyleBackColor = true;
            //
            // checkBox_element2_0
            //
            this.checkBox_element2_0.AutoSize = true;
            this.checkBox_element2_0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_element2_0.Location = new System.Drawing.Point(4, 88);
            this.checkBox_element2_0.Name = "checkBox_element2_0";
            this.checkBox_element2_0.Size = new System.Drawing.Size(108, 16);
            this.checkBox_element2_0.TabIndex = 111;
            this.checkBox_element2_0.Text = "Element1 name:";
            this.checkBox_element2_0.UseVisualStyleBackColor = true;
            //
            // comboBox_ElementAddress2_3
            //
            this.comboBox_ElementAddress2_3.FormattingEnabled = true;
            this.comboBox_ElementAddress2_3.Location = new System.Drawing.Point(494, 167);
            this.comboBox_ElementAddress2_3.Name = "comboBox_ElementAddress2_3";
            this.comboBox_ElementAddress2_3.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ElementAddress2_3.TabIndex = 110;
            //
            // comboBox_ElementAddress2_2
            //
            this.comboBox_ElementAddress2_2.FormattingEnabled = true;
            this.comboBox_ElementAddress2_2.Location = new System.Drawing.Point(494, 140);
            this.comboBox_ElementAddress2_2.Name = "comboBox_ElementAddress2_2";
            this.comboBox_ElementAddress2_2.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ElementAddress2_2.TabIndex = 109;
            //
            // comboBox_ElementAddress2_1
            //
            this.comboBox_ElementAddress2_1.FormattingEnabled = true;
            this.comboBox_ElementAddress2_1.Location = new System.Drawing.Point(494, 113);
            this.comboBox_ElementAddress2_1.Name = "comboBox_ElementAddress2_1";
            this.comboBox_ElementAddress2_1.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ElementAddress2_1.TabIndex = 108;
            //
            // comboBox_ElementAddress2_0
            //
            this.comboBox_ElementAddress2_0.FormattingEnabled = true;
            this.comboBox_ElementAddress2_0.Location = new System.Drawing.Point(494, 86);
            this.comboBox_ElementAddress2_0.Name = "comboBox_ElementAddress2_0";
            this.comboBox_ElementAddress2_0.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ElementAddress2_0.TabIndex = 107;
            //
            // comboBox_DisplayAddress2_3
            //
            this.comboBox_DisplayAddress2_3.FormattingEnabled = true;
            this.comboBox_DisplayAddress2_3.Location = new System.Drawing.Point(710, 167);
            this.comboBox_DisplayAddress2_3.Name = "comboBox_DisplayAddress2_3";
            this.comboBox_DisplayAddress2_3.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress2_3.TabIndex = 106;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(621, 170);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 12);
            this.label1.TabIndex = 105;
            this.label1.Text = "Display area:";
            //
            // label12
            //
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new System.Drawing.Point(371, 170);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(119, 12);
            this.label12.TabIndex = 104;
            this.label12.Text = "Data point address:";
            //
            // textBox_Unit2_3
            //
            this.textBox_Unit2_3.Location = new System.Drawing.Point(265, 167);
            this.textBox_Unit2_3.MaxLength = 6;
            this.textBox_Unit2_3.Name = "textBox_Unit2_3";
            this.textBox_Unit2_3.Size = new System.Drawing.Size(100, 21);
            this.textBox_Unit2_3.TabIndex = 103;
            //
            // label22
            //
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label22.Location = new System.Drawing.Point(224, 170);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(35, 12);
            this.label22.TabIndex = 101;
            this.label22.Text = "Unit:";
            //
            // textBox_content2_3
            //
            this.textBox_content2_3.Location = new System.Drawing.Point(118, 167);
            this.textBox_content2_3.MaxLength = 10;
            this.textBox_content2_3.Name = "textBox_content2_3";
            this.textBox_content2_3.Size = new System.Drawing.Size(100, 21);
            this.textBox_content2_3.TabIndex = 100;
            //
            // comboBox_DisplayAddress2_2
            //
            this.comboBox_DisplayAddress2_2.FormattingEnabled = true;
            this.comboBox_DisplayAddress2_2.Location = new System.Drawing.Point(710, 140);
            this.comboBox_DisplayAddress2_2.Name = "comboBox_DisplayAddress2_2";
            this.comboBox_DisplayAddress2_2.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress2_2.TabIndex = 99;
            //
            // label23
            //
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label23.Location = new System.Drawing.Point(621, 143);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(83, 12);
            this.label23.TabIndex = 98;
            this.label23.Text = "Display area:";
            //
            // label24
            //
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label24.Location = new System.Drawing.Point(371, 143);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(119, 12);
            this.label24.TabIndex = 97;
            this.label24.Text = "Data point address:";
            //
            // textBox_Unit2_2
            //
            this.textBox_Unit2_2.Location = new System.Drawing.Point(265, 140);
            this.textBox_Unit2_2.MaxLength = 6;
            this.textBox_Unit2_2.Name = "textBox_Unit2_2";
            this.textBox_Unit2_2.Size = new System.Drawing.Size(100, 21);
            this.textBox_Unit2_2.TabIndex = 96;
            //
            // label26
            //
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label26.Location = new System.Drawing.Point(224, 143);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(35, 12);
            this.label26.TabIndex = 94;
            this.label26.Text = "Unit:";
            //
            // textBox_content2_2
            //
            this.textBox_content2_2.Location = new System.Drawing.Point(118, 140);
            this.textBox_content2_2.MaxLength = 10;
            this.textBox_content2_2.Name = "textBox_content2_2";
            this.textBox_content2_2.Size = new System.Drawing.Size(100, 21);
            this.textBox_content2_2.TabIndex = 93;
            //
            // comboBox_DisplayAddress2_1
            //
            this.comboBox_DisplayAddress2_1.FormattingEnabled = true;
            this.comboBox_DisplayAddress2_1.Location = new System.Drawing.Point(710, 113);
            this.comboBox_DisplayAddress2_1.Name = "comboBox_DisplayAddress2_1";
            this.comboBox_DisplayAddress2_1.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress2_1.TabIndex = 92;
            //
            // label27
            //
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label27.Location = new System.Drawing.Point(621, 116);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(83, 12);
            this.label27.TabIndex = 91;
            this.label27.Text = "Display area:";
            //
            // label28
            //
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label28.Location = new System.Drawing.Point(371, 116);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(119, 12);
            this.label28.TabIndex = 90;
            this.label28.Text = "Data point address:";
            //
            // textBox_Unit2_1
            //
            this.textBox_Unit2_1.Location = new System.Drawing.Point(265, 113);
            this.textBox_Unit2_1.MaxLength = 6;
            this.textBox_Unit2_1.Name = "textBox_Unit2_1";
            this.textBox_Unit2_1.Size = new System.Drawing.Size(100, 21);
            this.textBox_Unit2_1.TabIndex = 89;
            //
            // label30
            //
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label30.Location = new System.Drawing.Point(224, 116);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(35, 12);
            this.label30.TabIndex = 87;
            this.label30.Text = "Unit:";
            //
            // textBox_content2_1
            //
            this.textBox_content2_1.Location = new System.Drawing.Point(118, 113);
            this.textBox_content2_1.MaxLength = 10;
            this.textBox_content2_1.Name = "textBox_content2_1";
            this.textBox_content2_1.Size = new System.Drawing.Size(100, 21);
            this.textBox_content2_1.TabIndex = 86;
            //
            // comboBox_DisplayAddress2_0
            //
            this.comboBox_DisplayAddress2_0.FormattingEnabled = true;
            this.comboBox_DisplayAddress2_0.Location = new System.Drawing.Point(710, 86);
            this.comboBox_DisplayAddress2_0.Name = "comboBox_DisplayAddress2_0";
            this.comboBox_DisplayAddress2_0.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress2_0.TabIndex = 85;
            //
            // label31
            //
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label31.Location = new System.Drawing.Point(621, 89);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(83, 12);
            this.label31.TabIndex = 84;
            this.label31.Text = "Display area:";
            //
            // label32
            //
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label32.Location = new System.Drawing.Point(371, 89);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(119, 12);
            this.label32.TabIndex = 83;
            this.label32.Text = "Data point address:";
            //
            // textBox_Unit2_0
            //
            this.textBox_Unit2_0.Location = new System.Drawing.Point(265, 86);
            this.textBox_Unit2_0.MaxLength = 6;
            this.textBox_Unit2_0.Name = "textBox_Unit2_0";
            this.textBox_Unit2_0.Size = new System.Drawing.Size(100, 21);
            this.textBox_Unit2_0.TabIndex = 82;
            //
            // label34
            //
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label34.Location = new System.Drawing.Point(224, 89);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(35, 12);
            this.label34.TabIndex = 80;
            this.label34.Text = "Unit:";
            //
            // textBox_content2_0
            //
            this.textBox_content2_0.Location = new System.Drawing.Point(118, 86);
            this.textBox_content2_0.MaxLength = 10;
            this.textBox_content2_0.Name = "textBox_content2_0";
            this.textBox_content2_0.Size = new System.Drawing.Size(100, 21);
            this.textBox_content2_0.TabIndex = 79;
            //
            // checkBox_Time2
            //
            this.checkBox_Time2.AutoSize = true;
            this.checkBox_Time2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_Time2.Location = new System.Drawing.Point(4, 62);
            this.checkBox_Time2.Name = "checkBox_Time2";
            this.checkBox_Time2.Size = new System.Drawing.Size(96, 16);
            this.checkBox_Time2.TabIndex = 78;
            this.checkBox_Time2.Text = "Time format:";
            this.checkBox_Time2.UseVisualStyleBackColor = true;
            //
            // comboBox_DisplayAddress2
            //
            this.comboBox_DisplayAddress2.FormattingEnabled = true;
            this.comboBox_DisplayAddress2.Location = new System.Drawing.Point(478, 60);
            this.comboBox_DisplayAddress2.Name = "comboBox_DisplayAddress2";
            this.comboBox_DisplayAddress2.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress2.TabIndex = 77;
            //
            // label35
            //
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(389, 63);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(83, 12);
            this.label35.TabIndex = 76;
            this.label35.Text = "Display area:";
            //
            // comboBox_time2
            //
            this.comboBox_time2.FormattingEnabled = true;
            this.comboBox_time2.Location = new System.Drawing.Point(100, 60);
            this.comboBox_time2.Name = "comboBox_time2";
            this.comboBox_time2.Size = new System.Drawing.Size(283, 20);
            this.comboBox_time2.TabIndex = 75;
            //
            // textBox_Title2_3
            //
            this.textBox_Title2_3.Location = new System.Drawing.Point(618, 31);
            this.textBox_Title2_3.MaxLength = 20;
            this.textBox_Title2_3.Name = "textBox_Title2_3";
            this.textBox_Title2_3.Size = new System.Drawing.Size(162, 21);
            this.textBox_Title2_3.TabIndex = 74;
            //
            // textBox_Title2_2
            //
            this.textBox_Title2_2.Location = new System.Drawing.Point(100, 33);
            this.textBox_Title2_2.MaxLength = 20;
            this.textBox_Title2_2.Name = "textBox_Title2_2";
            this.textBox_Title2_2.Size = new System.Drawing.Size(162, 21);
            this.textBox_Title2_2.TabIndex = 73;
            //
            // textBox_Title2_0
            //
            this.textBox_Title2_0.Location = new System.Drawing.Point(100, 6);
            this.textBox_Title2_0.MaxLength = 20;
            this.textBox_Title2_0.Name = "textBox_Title2_0";
            this.textBox_Title2_0.Size = new System.Drawing.Size(162, 21);
            this.textBox_Title2_0.TabIndex = 72;
            //
            // textBox_Title2_1
            //
            this.textBox_Title2_1.Location = new System.Drawing.Point(618, 4);
            this.textBox_Title2_1.MaxLength = 20;
            this.textBox_Title2_1.Name = "textBox_Title2_1";
            this.textBox_Title2_1.Size = new System.Drawing.Size(162, 21);
            this.textBox_Title2_1.TabIndex = 71;
            //
            // tabPage3
            //
            this.tabPage3.AutoScroll = true;
            this.tabPage3.Controls.Add(this.label46);
            this.tabPage3.Controls.Add(this.comboBox_Title3_3);
            this.tabPage3.Controls.Add(this.label181);
            this.tabPage3.Controls.Add(this.comboBox_Title3_1);
            this.tabPage3.Controls.Add(this.label180);
            this.tabPage3.Controls.Add(this.comboBox_Title3_2);
            this.tabPage3.Controls.Add(this.label179);
            this.tabPage3.Controls.Add(this.comboBox_Title3_0);
            this.tabPage3.Controls.Add(this.label178);
            this.tabPage3.Controls.Add(this.button_AdditionElement3);
            this.tabPage3.Controls.Add(this.checkBox_title3_3);
            this.tabPage3.Controls.Add(this.checkBox_title3_2);
            this.tabPage3.Controls.Add(this.checkBox_title3_1);
            this.tabPage3.Controls.Add(this.checkBox_title3_0);
            this.tabPage3.Controls.Add(this.checkBox_element3_3);
            this.tabPage3.Controls.Add(this.checkBox_element3_2);
            this.tabPage3.Controls.Add(this.checkBox_element3_1);
            this.tabPage3.Controls.Add(this.checkBox_element3_0);
            this.tabPage3.Controls.Add(this.comboBox_ElementAddress3_3);
            this.tabPage3.Controls.Add(this.comboBox_ElementAddress3_2);
            this.tabPage3.Controls.Add(this.comboBox_ElementAddress3_1);
            this.tabPage3.Controls.Add(this.comboBox_ElementAddress3_0);
            this.tabPage3.Controls.Add(this.comboBox_DisplayAddress3_3);
            this.tabPage3.Controls.Add(this.label36);
            this.tabPage3.Controls.Add(this.label37);
            this.tabPage3.Controls.Add(this.textBox_Unit3_3);
            this.tabPage3.Controls.Add(this.label39);
            this.tabPage3.Controls.Add(this.textBox_content3_3);
            this.tabPage3.Controls.Add(this.comboBox_DisplayAddress3_2);
            this.tabPage3.Controls.Add(this.label40);
            this.tabPage3.Controls.Add(this.label41);
            this.tabPage3.Controls.Add(this.textBox_Unit3_2);
            this.tabPage3.Controls.Add(this.label43);
            this.tabPage3.Controls.Add(this.textBox_content3_2);
            this.tabPage3.Controls.Add(this.comboBox_DisplayAddress3_1);
            this.tabPage3.Controls.Add(this.label44);
            this.tabPage3.Controls.Add(this.label45);
            this.tabPage3.Controls.Add(this.textBox_Unit3_1);
            this.tabPage3.Controls.Add(this.label47);
            this.tabPage3.Controls.Add(this.textBox_content3_1);
            this.tabPage3.Controls.Add(this.comboBox_DisplayAddress3_0);
            this.tabPage3.Controls.Add(this.label48);
            this.tabPage3.Controls.Add(this.label49);
            this.tabPage3.Controls.Add(this.textBox_Unit3_0);
            this.tabPage3.Controls.Add(this.label51);
            this.tabPage3.Controls.Add(this.textBox_content3_0);
            this.tabPage3.Controls.Add(this.checkBox_Time3);
            this.tabPage3.Controls.Add(this.comboBox_DisplayAddress3);
            this.tabPage3.Controls.Add(this.label52);
            this.tabPage3.Controls.Add(this.comboBox_time3);
            this.tabPage3.Controls.Add(this.textBox_Title3_3);
            this.tabPage3.Controls.Add(this.textBox_Title3_2);
            this.tabPage3.Controls.Add(this.textBox_Title3_0);
            this.tabPage3.Controls.Add(this.textBox_Title3_1);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(1070, 218);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Interface 3";
            this.tabPage3.UseVisualStyleBackColor = true;
            //
            // label46
            //
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label46.Location = new System.Drawing.Point(873, 95);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(191, 120);
            this.label46.TabIndex = 182;
            this.label46.Text = "注意事项\r\n1, 每个页面最多可添加14个要素；\r\n每个要素可使用当前行的特效；\r\n2，标题，时间的选项与要素选项\r\n无法在同一行显示;在任意行填写\r\n时间或标题后，要素在该行显示\r\n会无效；\r\n3， 勾选翻页固定后，第一行显\r\n示效果默认为界面1的设置，其\r\n他页面无法设置";
            //
            // comboBox_Title3_3
            //
            this.comboBox_Title3_3.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBox_Title3_3.FormattingEnabled = true;
            this.comboBox_Title3_3.Location = new System.Drawing.Point(929, 33);
            this.comboBox_Title3_3.Name = "comboBox_Title3_3";
            this.comboBox_Title3_3.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Title3_3.TabIndex = 180;
            this.comboBox_Title3_3.Text = "特技";
            //
            // label181
            //
            this.label181.AutoSize = true;
            this.label181.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label181.Location = new System.Drawing.Point(786, 34);
            this.label181.Name = "label181";
            this.label181.Size = new System.Drawing.Size(137, 12);
            this.label181.TabIndex = 179;
            this.label181.Text = "Row 4 special effects:";
            //
            // comboBox_Title3_1
            //
            this.comboBox_Title3_1.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBox_Title3_1.FormattingEnabled = true;
            this.comboBox_Title3_1.Location = new System.Drawing.Point(929, 6);
            this.comboBox_Title3_1.Name = "comboBox_Title3_1";
            this.comboBox_Title3_1.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Title3_1.TabIndex = 178;
            this.comboBox_Title3_1.Text = "特技";
            //
            // label180
            //
            this.label180.AutoSize = true;
            this.label180.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label180.Location = new System.Drawing.Point(786, 7);
            this.label180.Name = "label180";
            this.label180.Size = new System.Drawing.Size(137, 12);
            this.label180.TabIndex = 177;
            this.label180.Text = "Row 2 special effects:";
            //
            // comboBox_Title3_2
            //
            this.comboBox_Title3_2.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBox_Title3_2.FormattingEnabled = true;
            this.comboBox_Title3_2.Location = new System.Drawing.Point(414, 33);
            this.comboBox_Title3_2.Name = "comboBox_Title3_2";
            this.comboBox_Title3_2.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Title3_2.TabIndex = 176;
            this.comboBox_Title3_2.Text = "特技";
            //
            // label179
            //
            this.label179.AutoSize = true;
            this.label179.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label179.Location = new System.Drawing.Point(271, 36);
            this.label179.Name = "label179";
            this.label179.Size = new System.Drawing.Size(137, 12);
            this.label179.TabIndex = 175;
            this.label179.Text = "Row 3 special effects:";
            //
            // comboBox_Title3_0
            //
            this.comboBox_Title3_0.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBox_Title3_0.FormattingEnabled = true;
            this.comboBox_Title3_0.Location = new System.Drawing.Point(414, 6);
            this.comboBox_Title3_0.Name = "comboBox_Title3_0";
            this.comboBox_Title3_0.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Title3_0.TabIndex = 174;
            this.comboBox_Title3_0.Text = "特技";
            //
            // label178
            //
            this.label178.AutoSize = true;
            this.label178.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label178.Location = new System.Drawing.Point(271, 9);
            this.label178.Name = "label178";
            this.label178.Size = new System.Drawing.Size(137, 12);
            this.label178.TabIndex = 173;
            this.label178.Text = "Row 1 special effects:";
            //
            // button_AdditionElement3
            //
            this.button_AdditionElement3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_AdditionElement3.Location = new System.Drawing.Point(929, 59);
            this.button_AdditionElement3.Name = "button_AdditionElement3";
            this.button_AdditionElement3.Size = new System.Drawing.Size(91, 31);
            this.button_AdditionElement3.TabIndex = 119;
            this.button_AdditionElement3.Text = "Add element";
            this.button_AdditionElement3.UseVisualStyleBackColor = true;
            this.button_AdditionElement3.Click += new System.EventHandler(this.button_AdditionElement3_Click);
            //
            // checkBox_title3_3
            //
            this.checkBox_title3_3.AutoSize = true;
            this.checkBox_title3_3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_title3_3.Location = new System.Drawing.Point(522, 33);
            this.checkBox_title3_3.Name = "checkBox_title3_3";
            this.checkBox_title3_3.Size = new System.Drawing.Size(96, 16);
            this.checkBox_title3_3.TabIndex = 118;
            this.checkBox_title3_3.Text = "Row 4 topic:";
            this.checkBox_title3_3.UseVisualStyleBackColor = true;
            //
            // checkBox_title3_2
            //
            this.checkBox_title3_2.AutoSize = true;
            this.checkBox_title3_2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_title3_2.Location = new System.Drawing.Point(4, 35);
            this.checkBox_title3_2.Name = "checkBox_title3_2";
            this.checkBox_title3_2.Size = new System.Drawing.Size(96, 16);
            this.checkBox_title3_2.TabIndex = 117;
            this.checkBox_title3_2.Text = "Row 3 topic:";
            this.checkBox_title3_2.UseVisualStyleBackColor = true;
            //
            // checkBox_title3_1
            //
            this.checkBox_title3_1.AutoSize = true;
            this.checkBox_title3_1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_title3_1.Location = new System.Drawing.Point(522, 8);
            this.checkBox_title3_1.Name = "checkBox_title3_1";
            this.checkBox_title3_1.Size = new System.Drawing.Size(96, 16);
            this.checkBox_title3_1.TabIndex = 116;
            this.checkBox_title3_1.Text = "Row 2 topic:";
            this.checkBox_title3_1.UseVisualStyleBackColor = true;
            //
            // checkBox_title3_0
            //
            this.checkBox_title3_0.AutoSize = true;
            this.checkBox_title3_0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_title3_0.Location = new System.Drawing.Point(4, 8);
            this.checkBox_title3_0.Name = "checkBox_title3_0";
            this.checkBox_title3_0.Size = new System.Drawing.Size(96, 16);
            this.checkBox_title3_0.TabIndex = 115;
            this.checkBox_title3_0.Text = "Row 1 topic:";
            this.checkBox_title3_0.UseVisualStyleBackColor = true;
            //
            // checkBox_element3_3
            //
            this.checkBox_element3_3.AutoSize = true;
            this.checkBox_element3_3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_element3_3.Location = new System.Drawing.Point(4, 169);
            this.checkBox_element3_3.Name = "checkBox_element3_3";
            this.checkBox_element3_3.Size = new System.Drawing.Size(108, 16);
            this.checkBox_element3_3.TabIndex = 114;
            this.checkBox_element3_3.Text = "Element4 name:";
            this.checkBox_element3_3.UseVisualStyleBackColor = true;
            //
            // checkBox_element3_2
            //
            this.checkBox_element3_2.AutoSize = true;
            this.checkBox_element3_2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_element3_2.Location = new System.Drawing.Point(4, 142);
            this.checkBox_element3_2.Name = "checkBox_element3_2";
            this.checkBox_element3_2.Size = new System.Drawing.Size(108, 16);
            this.checkBox_element3_2.TabIndex = 113;
            this.checkBox_element3_2.Text = "Element3 name:";
            this.checkBox_element3_2.UseVisualStyleBackColor = true;
            //
            // checkBox_element3_1
            //
            this.checkBox_element3_1.AutoSize = true;
            this.checkBox_element3_1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_element3_1.Location = new System.Drawing.Point(4, 115);
            this.checkBox_element3_1.Name = "checkBox_element3_1";
            this.checkBox_element3_1.Size = new System.Drawing.Size(108, 16);
            this.checkBox_element3_1.TabIndex = 112;
            this.checkBox_element3_1.Text = "Element2 name:";
            this.checkBox_element3_1.UseVisualStyleBackColor = true;
            //
            // checkBox_element3_0
            //
            this.checkBox_element3_0.AutoSize = true;
            this.checkBox_element3_0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_element3_0.Location = new System.Drawing.Point(4, 88);
            this.checkBox_element3_0.Name = "checkBox_element3_0";
            this.checkBox_element3_0.Size = new System.Drawing.Size(108, 16);
            this.checkBox_element3_0.TabIndex = 111;
            this.checkBox_element3_0.Text = "Element1 name:";
            this.checkBox_element3_0.UseVisualStyleBackColor = true;
            //
            // comboBox_ElementAddress3_3
            //
            this.comboBox_ElementAddress3_3.FormattingEnabled = true;
            this.comboBox_ElementAddress3_3.Location = new System.Drawing.Point(494, 167);
            this.comboBox_ElementAddress3_3.Name = "comboBox_ElementAddress3_3";
            this.comboBox_ElementAddress3_3.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ElementAddress3_3.TabIndex = 110;
            //
            // comboBox_ElementAddress3_2
            //
            this.comboBox_ElementAddress3_2.FormattingEnabled = true;
            this.comboBox_ElementAddress3_2.Location = new System.Drawing.Point(494, 140);
            this.comboBox_ElementAddress3_2.Name = "comboBox_ElementAddress3_2";
            this.comboBox_ElementAddress3_2.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ElementAddress3_2.TabIndex = 109;
            //
            // comboBox_ElementAddress3_1
            //
            this.comboBox_ElementAddress3_1.FormattingEnabled = true;
            this.comboBox_ElementAddress3_1.Location = new System.Drawing.Point(494, 113);
            this.comboBox_ElementAddress3_1.Name = "comboBox_ElementAddress3_1";
            this.comboBox_ElementAddress3_1.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ElementAddress3_1.TabIndex = 108;
            //
            // comboBox_ElementAddress3_0
            //
            this.comboBox_ElementAddress3_0.FormattingEnabled = true;
            this.comboBox_ElementAddress3_0.Location = new System.Drawing.Point(494, 86);
            this.comboBox_ElementAddress3_0.Name = "comboBox_ElementAddress3_0";
            this.comboBox_ElementAddress3_0.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ElementAddress3_0.TabIndex = 107;
            //
            // comboBox_DisplayAddress3_3
            //
            this.comboBox_DisplayAddress3_3.FormattingEnabled = true;
            this.comboBox_DisplayAddress3_3.Location = new System.Drawing.Point(710, 167);
            this.comboBox_DisplayAddress3_3.Name = "comboBox_DisplayAddress3_3";
            this.comboBox_DisplayAddress3_3.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress3_3.TabIndex = 106;
            //
            // label36
            //
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label36.Location = new System.Drawing.Point(621, 170);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(83, 12);
            this.label36.TabIndex = 105;
            this.label36.Text = "Display area:";
            //
            // label37
            //
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label37.Location = new System.Drawing.Point(371, 170);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(119, 12);
            this.label37.TabIndex = 104;
            this.label37.Text = "Data point address:";
            //
            // textBox_Unit3_3
            //
            this.textBox_Unit3_3.Location = new System.Drawing.Point(265, 167);
            this.textBox_Unit3_3.MaxLength = 6;
            this.textBox_Unit3_3.Name = "textBox_Unit3_3";
            this.textBox_Unit3_3.Size = new System.Drawing.Size(100, 21);
            this.textBox_Unit3_3.TabIndex = 103;
            //
            // label39
            //
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label39.Location = new System.Drawing.Point(224, 170);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(35, 12);
            this.label39.TabIndex = 101;
            this.label39.Text = "Unit:";
            //
            // textBox_content3_3
            //
            this.textBox_content3_3.Location = new System.Drawing.Point(118, 167);
            this.textBox_content3_3.MaxLength = 10;
            this.textBox_content3_3.Name = "textBox_content3_3";
            this.textBox_content3_3.Size = new System.Drawing.Size(100, 21);
            this.textBox_content3_3.TabIndex = 100;
            //
            // comboBox_DisplayAddress3_2
            //
            this.comboBox_DisplayAddress3_2.FormattingEnabled = true;
            this.comboBox_DisplayAddress3_2.Location = new System.Drawing.Point(710, 140);
            this.comboBox_DisplayAddress3_2.Name = "comboBox_DisplayAddress3_2";
            this.comboBox_DisplayAddress3_2.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress3_2.TabIndex = 99;
            //
            // label40
            //
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label40.Location = new System.Drawing.Point(621, 143);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(83, 12);
            this.label40.TabIndex = 98;
            this.label40.Text = "Display area:";
            //
            // label41
            //
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label41.Location = new System.Drawing.Point(371, 143);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(119, 12);
            this.label41.TabIndex = 97;
            this.label41.Text = "Data point address:";
            //
            // textBox_Unit3_2
            //
            this.textBox_Unit3_2.Location = new System.Drawing.Point(265, 140);
            this.textBox_Unit3_2.MaxLength = 6;
            this.textBox_Unit3_2.Name = "textBox_Unit3_2";
            this.textBox_Unit3_2.Size = new System.Drawing.Size(100, 21);
            this.textBox_Unit3_2.TabIndex = 96;
            //
            // label43
            //
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label43.Location = new System.Drawing.Point(224, 143);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(35, 12);
            this.label43.TabIndex = 94;
            this.label43.Text = "Unit:";
            //
            // textBox_content3_2
            //
            this.textBox_content3_2.Location = new System.Drawing.Point(118, 140);
            this.textBox_content3_2.MaxLength = 10;
            this.textBox_content3_2.Name = "textBox_content3_2";
            this.textBox_content3_2.Size = new System.Drawing.Size(100, 21);
            this.textBox_content3_2.TabIndex = 93;
            //
            // comboBox_DisplayAddress3_1
            //
            this.comboBox_DisplayAddress3_1.FormattingEnabled = true;
            this.comboBox_DisplayAddress3_1.Location = new System.Drawing.Point(710, 113);
            this.comboBox_DisplayAddress3_1.Name = "comboBox_DisplayAddress3_1";
            this.comboBox_DisplayAddress3_1.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress3_1.TabIndex = 92;
            //
            // label44
            //
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label44.Location = new System.Drawing.Point(621, 116);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(83, 12);
            this.label44.TabIndex = 91;
            this.label44.Text = "Display area:";
            //
            // label45
            //
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label45.Location = new System.Drawing.Point(371, 116);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(119, 12);
            this.label45.TabIndex = 90;
            this.label45.Text = "Data point address:";
            //
            // textBox_Unit3_1
            //
            this.textBox_Unit3_1.Location = new System.Drawing.Point(265, 113);
            this.textBox_Unit3_1.MaxLength = 6;
            this.textBox_Unit3_1.Name = "textBox_Unit3_1";
            this.textBox_Unit3_1.Size = new System.Drawing.Size(100, 21);
            this.textBox_Unit3_1.TabIndex = 89;
            //
            // label47
            //
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label47.Location = new System.Drawing.Point(224, 116);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(35, 12);
            this.label47.TabIndex = 87;
            this.label47.Text = "Unit:";
            //
            // textBox_content3_1
            //
            this.textBox_content3_1.Location = new System.Drawing.Point(118, 113);
            this.textBox_content3_1.MaxLength = 10;
            this.textBox_content3_1.Name = "textBox_content3_1";
            this.textBox_content3_1.Size = new System.Drawing.Size(100, 21);
            this.textBox_content3_1.TabIndex = 86;
            //
            // comboBox_DisplayAddress3_0
            //
            this.comboBox_DisplayAddress3_0.FormattingEnabled = true;
            this.comboBox_DisplayAddress3_0.Location = new System.Drawing.Point(710, 86);
            this.comboBox_DisplayAddress3_0.Name = "comboBox_DisplayAddress3_0";
            this.comboBox_DisplayAddress3_0.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress3_0.TabIndex = 85;
            //
            // label48
            //
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label48.Location = new System.Drawing.Point(621, 89);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(83, 12);
            this.label48.TabIndex = 84;
            this.label48.Text = "Display area:";
            //
            // label49
            //
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label49.Location = new System.Drawing.Point(371, 89);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(119, 12);
            this.label49.TabIndex = 83;
            this.label49.Text = "Data point address:";
        }
    }
}
