/*
 * Sets position, size, text and length limits for the controls on tabs "Interface 4" to "Interface
 * 6".
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Xml.Serialization;
using System.Timers;

namespace MelroVo
{
    public partial class Form_LED : Form
    {
        /// <summary>
        /// Only assigns properties, so every control field must already be constructed before this
        /// runs.
        /// </summary>
        private void InitializeComponentPart3()
        {
            this.textBox_Unit3_0.Location = new System.Drawing.Point(265, 86);
            this.textBox_Unit3_0.MaxLength = 6;
            this.textBox_Unit3_0.Name = "textBox_Unit3_0";
            this.textBox_Unit3_0.Size = new System.Drawing.Size(100, 21);
            this.textBox_Unit3_0.TabIndex = 82;

            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label51.Location = new System.Drawing.Point(224, 89);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(35, 12);
            this.label51.TabIndex = 80;
            this.label51.Text = "Unit:";

            this.textBox_content3_0.Location = new System.Drawing.Point(118, 86);
            this.textBox_content3_0.MaxLength = 10;
            this.textBox_content3_0.Name = "textBox_content3_0";
            this.textBox_content3_0.Size = new System.Drawing.Size(100, 21);
            this.textBox_content3_0.TabIndex = 79;

            this.checkBox_Time3.AutoSize = true;
            this.checkBox_Time3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_Time3.Location = new System.Drawing.Point(4, 62);
            this.checkBox_Time3.Name = "checkBox_Time3";
            this.checkBox_Time3.Size = new System.Drawing.Size(96, 16);
            this.checkBox_Time3.TabIndex = 78;
            this.checkBox_Time3.Text = "Time format:";
            this.checkBox_Time3.UseVisualStyleBackColor = true;

            this.comboBox_DisplayAddress3.FormattingEnabled = true;
            this.comboBox_DisplayAddress3.Location = new System.Drawing.Point(478, 60);
            this.comboBox_DisplayAddress3.Name = "comboBox_DisplayAddress3";
            this.comboBox_DisplayAddress3.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress3.TabIndex = 77;

            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label52.Location = new System.Drawing.Point(389, 63);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(83, 12);
            this.label52.TabIndex = 76;
            this.label52.Text = "Display area:";

            this.comboBox_time3.FormattingEnabled = true;
            this.comboBox_time3.Location = new System.Drawing.Point(100, 60);
            this.comboBox_time3.Name = "comboBox_time3";
            this.comboBox_time3.Size = new System.Drawing.Size(283, 20);
            this.comboBox_time3.TabIndex = 75;

            this.textBox_Title3_3.Location = new System.Drawing.Point(618, 31);
            this.textBox_Title3_3.MaxLength = 20;
            this.textBox_Title3_3.Name = "textBox_Title3_3";
            this.textBox_Title3_3.Size = new System.Drawing.Size(162, 21);
            this.textBox_Title3_3.TabIndex = 74;

            this.textBox_Title3_2.Location = new System.Drawing.Point(100, 33);
            this.textBox_Title3_2.MaxLength = 20;
            this.textBox_Title3_2.Name = "textBox_Title3_2";
            this.textBox_Title3_2.Size = new System.Drawing.Size(162, 21);
            this.textBox_Title3_2.TabIndex = 73;

            this.textBox_Title3_0.Location = new System.Drawing.Point(100, 6);
            this.textBox_Title3_0.MaxLength = 20;
            this.textBox_Title3_0.Name = "textBox_Title3_0";
            this.textBox_Title3_0.Size = new System.Drawing.Size(162, 21);
            this.textBox_Title3_0.TabIndex = 72;

            this.textBox_Title3_1.Location = new System.Drawing.Point(618, 4);
            this.textBox_Title3_1.MaxLength = 20;
            this.textBox_Title3_1.Name = "textBox_Title3_1";
            this.textBox_Title3_1.Size = new System.Drawing.Size(162, 21);
            this.textBox_Title3_1.TabIndex = 71;

            this.tabPage4.AutoScroll = true;
            this.tabPage4.Controls.Add(this.label50);
            this.tabPage4.Controls.Add(this.comboBox_Title4_3);
            this.tabPage4.Controls.Add(this.label185);
            this.tabPage4.Controls.Add(this.comboBox_Title4_1);
            this.tabPage4.Controls.Add(this.label184);
            this.tabPage4.Controls.Add(this.comboBox_Title4_2);
            this.tabPage4.Controls.Add(this.label183);
            this.tabPage4.Controls.Add(this.comboBox_Title4_0);
            this.tabPage4.Controls.Add(this.label182);
            this.tabPage4.Controls.Add(this.button_AdditionElement4);
            this.tabPage4.Controls.Add(this.checkBox_title4_3);
            this.tabPage4.Controls.Add(this.checkBox_title4_2);
            this.tabPage4.Controls.Add(this.checkBox_title4_1);
            this.tabPage4.Controls.Add(this.checkBox_title4_0);
            this.tabPage4.Controls.Add(this.checkBox_element4_3);
            this.tabPage4.Controls.Add(this.checkBox_element4_2);
            this.tabPage4.Controls.Add(this.checkBox_element4_1);
            this.tabPage4.Controls.Add(this.checkBox_element4_0);
            this.tabPage4.Controls.Add(this.comboBox_ElementAddress4_3);
            this.tabPage4.Controls.Add(this.comboBox_ElementAddress4_2);
            this.tabPage4.Controls.Add(this.comboBox_ElementAddress4_1);
            this.tabPage4.Controls.Add(this.comboBox_ElementAddress4_0);
            this.tabPage4.Controls.Add(this.comboBox_DisplayAddress4_3);
            this.tabPage4.Controls.Add(this.label53);
            this.tabPage4.Controls.Add(this.label54);
            this.tabPage4.Controls.Add(this.textBox_Unit4_3);
            this.tabPage4.Controls.Add(this.label56);
            this.tabPage4.Controls.Add(this.textBox_content4_3);
            this.tabPage4.Controls.Add(this.comboBox_DisplayAddress4_2);
            this.tabPage4.Controls.Add(this.label57);
            this.tabPage4.Controls.Add(this.label58);
            this.tabPage4.Controls.Add(this.textBox_Unit4_2);
            this.tabPage4.Controls.Add(this.label60);
            this.tabPage4.Controls.Add(this.textBox_content4_2);
            this.tabPage4.Controls.Add(this.comboBox_DisplayAddress4_1);
            this.tabPage4.Controls.Add(this.label61);
            this.tabPage4.Controls.Add(this.label62);
            this.tabPage4.Controls.Add(this.textBox_Unit4_1);
            this.tabPage4.Controls.Add(this.label64);
            this.tabPage4.Controls.Add(this.textBox_content4_1);
            this.tabPage4.Controls.Add(this.comboBox_DisplayAddress4_0);
            this.tabPage4.Controls.Add(this.label65);
            this.tabPage4.Controls.Add(this.label66);
            this.tabPage4.Controls.Add(this.textBox_Unit4_0);
            this.tabPage4.Controls.Add(this.label68);
            this.tabPage4.Controls.Add(this.textBox_content4_0);
            this.tabPage4.Controls.Add(this.checkBox_Time4);
            this.tabPage4.Controls.Add(this.comboBox_DisplayAddress4);
            this.tabPage4.Controls.Add(this.label69);
            this.tabPage4.Controls.Add(this.comboBox_time4);
            this.tabPage4.Controls.Add(this.textBox_Title4_3);
            this.tabPage4.Controls.Add(this.textBox_Title4_2);
            this.tabPage4.Controls.Add(this.textBox_Title4_0);
            this.tabPage4.Controls.Add(this.textBox_Title4_1);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(1070, 218);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Interface 4";
            this.tabPage4.UseVisualStyleBackColor = true;

            this.label50.AutoSize = true;
            this.label50.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label50.Location = new System.Drawing.Point(873, 95);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(191, 120);
            this.label50.TabIndex = 182;
            this.label50.Text = "注意事项\r\n1, 每个页面最多可添加14个要素；\r\n每个要素可使用当前行的特效；\r\n2，标题，时间的选项与要素选项\r\n无法在同一行显示;在任意行填写\r\n时间或标题后，要素在该行显示\r\n会无效；\r\n3， 勾选翻页固定后，第一行显\r\n示效果默认为界面1的设置，其\r\n他页面无法设置";

            this.comboBox_Title4_3.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBox_Title4_3.FormattingEnabled = true;
            this.comboBox_Title4_3.Location = new System.Drawing.Point(929, 33);
            this.comboBox_Title4_3.Name = "comboBox_Title4_3";
            this.comboBox_Title4_3.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Title4_3.TabIndex = 180;
            this.comboBox_Title4_3.Text = "特技";
            this.label185.AutoSize = true;
            this.label185.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label185.Location = new System.Drawing.Point(786, 34);
            this.label185.Name = "label185";
            this.label185.Size = new System.Drawing.Size(137, 12);
            this.label185.TabIndex = 179;
            this.label185.Text = "Row 4 special effects:";

            this.comboBox_Title4_1.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBox_Title4_1.FormattingEnabled = true;
            this.comboBox_Title4_1.Location = new System.Drawing.Point(929, 6);
            this.comboBox_Title4_1.Name = "comboBox_Title4_1";
            this.comboBox_Title4_1.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Title4_1.TabIndex = 178;
            this.comboBox_Title4_1.Text = "特技";
            this.label184.AutoSize = true;
            this.label184.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label184.Location = new System.Drawing.Point(786, 7);
            this.label184.Name = "label184";
            this.label184.Size = new System.Drawing.Size(137, 12);
            this.label184.TabIndex = 177;
            this.label184.Text = "Row 2 special effects:";

            this.comboBox_Title4_2.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBox_Title4_2.FormattingEnabled = true;
            this.comboBox_Title4_2.Location = new System.Drawing.Point(414, 33);
            this.comboBox_Title4_2.Name = "comboBox_Title4_2";
            this.comboBox_Title4_2.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Title4_2.TabIndex = 176;
            this.comboBox_Title4_2.Text = "特技";
            this.label183.AutoSize = true;
            this.label183.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label183.Location = new System.Drawing.Point(271, 36);
            this.label183.Name = "label183";
            this.label183.Size = new System.Drawing.Size(137, 12);
            this.label183.TabIndex = 175;
            this.label183.Text = "Row 3 special effects:";

            this.comboBox_Title4_0.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBox_Title4_0.FormattingEnabled = true;
            this.comboBox_Title4_0.Location = new System.Drawing.Point(414, 6);
            this.comboBox_Title4_0.Name = "comboBox_Title4_0";
            this.comboBox_Title4_0.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Title4_0.TabIndex = 174;
            this.comboBox_Title4_0.Text = "特技";
            this.label182.AutoSize = true;
            this.label182.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label182.Location = new System.Drawing.Point(271, 9);
            this.label182.Name = "label182";
            this.label182.Size = new System.Drawing.Size(137, 12);
            this.label182.TabIndex = 173;
            this.label182.Text = "Row 1 special effects:";

            this.button_AdditionElement4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_AdditionElement4.Location = new System.Drawing.Point(929, 59);
            this.button_AdditionElement4.Name = "button_AdditionElement4";
            this.button_AdditionElement4.Size = new System.Drawing.Size(91, 31);
            this.button_AdditionElement4.TabIndex = 119;
            this.button_AdditionElement4.Text = "Add element";
            this.button_AdditionElement4.UseVisualStyleBackColor = true;
            this.button_AdditionElement4.Click += new System.EventHandler(this.button_AdditionElement4_Click);

            this.checkBox_title4_3.AutoSize = true;
            this.checkBox_title4_3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_title4_3.Location = new System.Drawing.Point(522, 33);
            this.checkBox_title4_3.Name = "checkBox_title4_3";
            this.checkBox_title4_3.Size = new System.Drawing.Size(96, 16);
            this.checkBox_title4_3.TabIndex = 118;
            this.checkBox_title4_3.Text = "Row 4 topic:";
            this.checkBox_title4_3.UseVisualStyleBackColor = true;

            this.checkBox_title4_2.AutoSize = true;
            this.checkBox_title4_2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_title4_2.Location = new System.Drawing.Point(4, 35);
            this.checkBox_title4_2.Name = "checkBox_title4_2";
            this.checkBox_title4_2.Size = new System.Drawing.Size(96, 16);
            this.checkBox_title4_2.TabIndex = 117;
            this.checkBox_title4_2.Text = "Row 3 topic:";
            this.checkBox_title4_2.UseVisualStyleBackColor = true;

            this.checkBox_title4_1.AutoSize = true;
            this.checkBox_title4_1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_title4_1.Location = new System.Drawing.Point(522, 8);
            this.checkBox_title4_1.Name = "checkBox_title4_1";
            this.checkBox_title4_1.Size = new System.Drawing.Size(96, 16);
            this.checkBox_title4_1.TabIndex = 116;
            this.checkBox_title4_1.Text = "Row 2 topic:";
            this.checkBox_title4_1.UseVisualStyleBackColor = true;

            this.checkBox_title4_0.AutoSize = true;
            this.checkBox_title4_0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_title4_0.Location = new System.Drawing.Point(4, 8);
            this.checkBox_title4_0.Name = "checkBox_title4_0";
            this.checkBox_title4_0.Size = new System.Drawing.Size(96, 16);
            this.checkBox_title4_0.TabIndex = 115;
            this.checkBox_title4_0.Text = "Row 1 topic:";
            this.checkBox_title4_0.UseVisualStyleBackColor = true;

            this.checkBox_element4_3.AutoSize = true;
            this.checkBox_element4_3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_element4_3.Location = new System.Drawing.Point(4, 169);
            this.checkBox_element4_3.Name = "checkBox_element4_3";
            this.checkBox_element4_3.Size = new System.Drawing.Size(108, 16);
            this.checkBox_element4_3.TabIndex = 114;
            this.checkBox_element4_3.Text = "Element4 name:";
            this.checkBox_element4_3.UseVisualStyleBackColor = true;

            this.checkBox_element4_2.AutoSize = true;
            this.checkBox_element4_2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_element4_2.Location = new System.Drawing.Point(4, 142);
            this.checkBox_element4_2.Name = "checkBox_element4_2";
            this.checkBox_element4_2.Size = new System.Drawing.Size(108, 16);
            this.checkBox_element4_2.TabIndex = 113;
            this.checkBox_element4_2.Text = "Element3 name:";
            this.checkBox_element4_2.UseVisualStyleBackColor = true;

            this.checkBox_element4_1.AutoSize = true;
            this.checkBox_element4_1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_element4_1.Location = new System.Drawing.Point(4, 115);
            this.checkBox_element4_1.Name = "checkBox_element4_1";
            this.checkBox_element4_1.Size = new System.Drawing.Size(108, 16);
            this.checkBox_element4_1.TabIndex = 112;
            this.checkBox_element4_1.Text = "Element2 name:";
            this.checkBox_element4_1.UseVisualStyleBackColor = true;

            this.checkBox_element4_0.AutoSize = true;
            this.checkBox_element4_0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_element4_0.Location = new System.Drawing.Point(4, 88);
            this.checkBox_element4_0.Name = "checkBox_element4_0";
            this.checkBox_element4_0.Size = new System.Drawing.Size(108, 16);
            this.checkBox_element4_0.TabIndex = 111;
            this.checkBox_element4_0.Text = "Element1 name:";
            this.checkBox_element4_0.UseVisualStyleBackColor = true;

            this.comboBox_ElementAddress4_3.FormattingEnabled = true;
            this.comboBox_ElementAddress4_3.Location = new System.Drawing.Point(494, 167);
            this.comboBox_ElementAddress4_3.Name = "comboBox_ElementAddress4_3";
            this.comboBox_ElementAddress4_3.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ElementAddress4_3.TabIndex = 110;

            this.comboBox_ElementAddress4_2.FormattingEnabled = true;
            this.comboBox_ElementAddress4_2.Location = new System.Drawing.Point(494, 140);
            this.comboBox_ElementAddress4_2.Name = "comboBox_ElementAddress4_2";
            this.comboBox_ElementAddress4_2.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ElementAddress4_2.TabIndex = 109;

            this.comboBox_ElementAddress4_1.FormattingEnabled = true;
            this.comboBox_ElementAddress4_1.Location = new System.Drawing.Point(494, 113);
            this.comboBox_ElementAddress4_1.Name = "comboBox_ElementAddress4_1";
            this.comboBox_ElementAddress4_1.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ElementAddress4_1.TabIndex = 108;

            this.comboBox_ElementAddress4_0.FormattingEnabled = true;
            this.comboBox_ElementAddress4_0.Location = new System.Drawing.Point(494, 86);
            this.comboBox_ElementAddress4_0.Name = "comboBox_ElementAddress4_0";
            this.comboBox_ElementAddress4_0.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ElementAddress4_0.TabIndex = 107;

            this.comboBox_DisplayAddress4_3.FormattingEnabled = true;
            this.comboBox_DisplayAddress4_3.Location = new System.Drawing.Point(710, 167);
            this.comboBox_DisplayAddress4_3.Name = "comboBox_DisplayAddress4_3";
            this.comboBox_DisplayAddress4_3.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress4_3.TabIndex = 106;

            this.label53.AutoSize = true;
            this.label53.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label53.Location = new System.Drawing.Point(621, 170);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(83, 12);
            this.label53.TabIndex = 105;
            this.label53.Text = "Display area:";

            this.label54.AutoSize = true;
            this.label54.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label54.Location = new System.Drawing.Point(371, 170);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(119, 12);
            this.label54.TabIndex = 104;
            this.label54.Text = "Data point address:";

            this.textBox_Unit4_3.Location = new System.Drawing.Point(265, 167);
            this.textBox_Unit4_3.MaxLength = 6;
            this.textBox_Unit4_3.Name = "textBox_Unit4_3";
            this.textBox_Unit4_3.Size = new System.Drawing.Size(100, 21);
            this.textBox_Unit4_3.TabIndex = 103;

            this.label56.AutoSize = true;
            this.label56.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label56.Location = new System.Drawing.Point(224, 170);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(35, 12);
            this.label56.TabIndex = 101;
            this.label56.Text = "Unit:";

            this.textBox_content4_3.Location = new System.Drawing.Point(118, 167);
            this.textBox_content4_3.MaxLength = 10;
            this.textBox_content4_3.Name = "textBox_content4_3";
            this.textBox_content4_3.Size = new System.Drawing.Size(100, 21);
            this.textBox_content4_3.TabIndex = 100;

            this.comboBox_DisplayAddress4_2.FormattingEnabled = true;
            this.comboBox_DisplayAddress4_2.Location = new System.Drawing.Point(710, 140);
            this.comboBox_DisplayAddress4_2.Name = "comboBox_DisplayAddress4_2";
            this.comboBox_DisplayAddress4_2.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress4_2.TabIndex = 99;

            this.label57.AutoSize = true;
            this.label57.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label57.Location = new System.Drawing.Point(621, 143);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(83, 12);
            this.label57.TabIndex = 98;
            this.label57.Text = "Display area:";

            this.label58.AutoSize = true;
            this.label58.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label58.Location = new System.Drawing.Point(371, 143);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(119, 12);
            this.label58.TabIndex = 97;
            this.label58.Text = "Data point address:";

            this.textBox_Unit4_2.Location = new System.Drawing.Point(265, 140);
            this.textBox_Unit4_2.MaxLength = 6;
            this.textBox_Unit4_2.Name = "textBox_Unit4_2";
            this.textBox_Unit4_2.Size = new System.Drawing.Size(100, 21);
            this.textBox_Unit4_2.TabIndex = 96;

            this.label60.AutoSize = true;
            this.label60.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label60.Location = new System.Drawing.Point(224, 143);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(35, 12);
            this.label60.TabIndex = 94;
            this.label60.Text = "Unit:";

            this.textBox_content4_2.Location = new System.Drawing.Point(118, 140);
            this.textBox_content4_2.MaxLength = 10;
            this.textBox_content4_2.Name = "textBox_content4_2";
            this.textBox_content4_2.Size = new System.Drawing.Size(100, 21);
            this.textBox_content4_2.TabIndex = 93;

            this.comboBox_DisplayAddress4_1.FormattingEnabled = true;
            this.comboBox_DisplayAddress4_1.Location = new System.Drawing.Point(710, 113);
            this.comboBox_DisplayAddress4_1.Name = "comboBox_DisplayAddress4_1";
            this.comboBox_DisplayAddress4_1.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress4_1.TabIndex = 92;

            this.label61.AutoSize = true;
            this.label61.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label61.Location = new System.Drawing.Point(621, 116);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(83, 12);
            this.label61.TabIndex = 91;
            this.label61.Text = "Display area:";

            this.label62.AutoSize = true;
            this.label62.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label62.Location = new System.Drawing.Point(371, 116);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(119, 12);
            this.label62.TabIndex = 90;
            this.label62.Text = "Data point address:";

            this.textBox_Unit4_1.Location = new System.Drawing.Point(265, 113);
            this.textBox_Unit4_1.MaxLength = 6;
            this.textBox_Unit4_1.Name = "textBox_Unit4_1";
            this.textBox_Unit4_1.Size = new System.Drawing.Size(100, 21);
            this.textBox_Unit4_1.TabIndex = 89;

            this.label64.AutoSize = true;
            this.label64.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label64.Location = new System.Drawing.Point(224, 116);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(35, 12);
            this.label64.TabIndex = 87;
            this.label64.Text = "Unit:";

            this.textBox_content4_1.Location = new System.Drawing.Point(118, 113);
            this.textBox_content4_1.MaxLength = 10;
            this.textBox_content4_1.Name = "textBox_content4_1";
            this.textBox_content4_1.Size = new System.Drawing.Size(100, 21);
            this.textBox_content4_1.TabIndex = 86;

            this.comboBox_DisplayAddress4_0.FormattingEnabled = true;
            this.comboBox_DisplayAddress4_0.Location = new System.Drawing.Point(710, 86);
            this.comboBox_DisplayAddress4_0.Name = "comboBox_DisplayAddress4_0";
            this.comboBox_DisplayAddress4_0.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress4_0.TabIndex = 85;

            this.label65.AutoSize = true;
            this.label65.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label65.Location = new System.Drawing.Point(621, 89);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(83, 12);
            this.label65.TabIndex = 84;
            this.label65.Text = "Display area:";

            this.label66.AutoSize = true;
            this.label66.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label66.Location = new System.Drawing.Point(371, 89);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(119, 12);
            this.label66.TabIndex = 83;
            this.label66.Text = "Data point address:";

            this.textBox_Unit4_0.Location = new System.Drawing.Point(265, 86);
            this.textBox_Unit4_0.MaxLength = 6;
            this.textBox_Unit4_0.Name = "textBox_Unit4_0";
            this.textBox_Unit4_0.Size = new System.Drawing.Size(100, 21);
            this.textBox_Unit4_0.TabIndex = 82;

            this.label68.AutoSize = true;
            this.label68.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label68.Location = new System.Drawing.Point(224, 89);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(35, 12);
            this.label68.TabIndex = 80;
            this.label68.Text = "Unit:";

            this.textBox_content4_0.Location = new System.Drawing.Point(118, 86);
            this.textBox_content4_0.MaxLength = 10;
            this.textBox_content4_0.Name = "textBox_content4_0";
            this.textBox_content4_0.Size = new System.Drawing.Size(100, 21);
            this.textBox_content4_0.TabIndex = 79;

            this.checkBox_Time4.AutoSize = true;
            this.checkBox_Time4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_Time4.Location = new System.Drawing.Point(4, 62);
            this.checkBox_Time4.Name = "checkBox_Time4";
            this.checkBox_Time4.Size = new System.Drawing.Size(96, 16);
            this.checkBox_Time4.TabIndex = 78;
            this.checkBox_Time4.Text = "Time format:";
            this.checkBox_Time4.UseVisualStyleBackColor = true;

            this.comboBox_DisplayAddress4.FormattingEnabled = true;
            this.comboBox_DisplayAddress4.Location = new System.Drawing.Point(478, 60);
            this.comboBox_DisplayAddress4.Name = "comboBox_DisplayAddress4";
            this.comboBox_DisplayAddress4.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress4.TabIndex = 77;

            this.label69.AutoSize = true;
            this.label69.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label69.Location = new System.Drawing.Point(389, 63);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(83, 12);
            this.label69.TabIndex = 76;
            this.label69.Text = "Display area:";

            this.comboBox_time4.FormattingEnabled = true;
            this.comboBox_time4.Location = new System.Drawing.Point(100, 60);
            this.comboBox_time4.Name = "comboBox_time4";
            this.comboBox_time4.Size = new System.Drawing.Size(283, 20);
            this.comboBox_time4.TabIndex = 75;

            this.textBox_Title4_3.Location = new System.Drawing.Point(618, 31);
            this.textBox_Title4_3.MaxLength = 20;
            this.textBox_Title4_3.Name = "textBox_Title4_3";
            this.textBox_Title4_3.Size = new System.Drawing.Size(162, 21);
            this.textBox_Title4_3.TabIndex = 74;

            this.textBox_Title4_2.Location = new System.Drawing.Point(100, 33);
            this.textBox_Title4_2.MaxLength = 20;
            this.textBox_Title4_2.Name = "textBox_Title4_2";
            this.textBox_Title4_2.Size = new System.Drawing.Size(162, 21);
            this.textBox_Title4_2.TabIndex = 73;

            this.textBox_Title4_0.Location = new System.Drawing.Point(100, 6);
            this.textBox_Title4_0.MaxLength = 20;
            this.textBox_Title4_0.Name = "textBox_Title4_0";
            this.textBox_Title4_0.Size = new System.Drawing.Size(162, 21);
            this.textBox_Title4_0.TabIndex = 72;

            this.textBox_Title4_1.Location = new System.Drawing.Point(618, 4);
            this.textBox_Title4_1.MaxLength = 20;
            this.textBox_Title4_1.Name = "textBox_Title4_1";
            this.textBox_Title4_1.Size = new System.Drawing.Size(162, 21);
            this.textBox_Title4_1.TabIndex = 71;

            this.tabPage5.AutoScroll = true;
            this.tabPage5.Controls.Add(this.label106);
            this.tabPage5.Controls.Add(this.comboBox_Title5_3);
            this.tabPage5.Controls.Add(this.label67);
            this.tabPage5.Controls.Add(this.comboBox_Title5_1);
            this.tabPage5.Controls.Add(this.label63);
            this.tabPage5.Controls.Add(this.comboBox_Title5_2);
            this.tabPage5.Controls.Add(this.label59);
            this.tabPage5.Controls.Add(this.comboBox_Title5_0);
            this.tabPage5.Controls.Add(this.label55);
            this.tabPage5.Controls.Add(this.button_AdditionElement5);
            this.tabPage5.Controls.Add(this.checkBox_title5_3);
            this.tabPage5.Controls.Add(this.checkBox_title5_2);
            this.tabPage5.Controls.Add(this.checkBox_title5_1);
            this.tabPage5.Controls.Add(this.checkBox_title5_0);
            this.tabPage5.Controls.Add(this.checkBox_element5_3);
            this.tabPage5.Controls.Add(this.checkBox_element5_2);
            this.tabPage5.Controls.Add(this.checkBox_element5_1);
            this.tabPage5.Controls.Add(this.checkBox_element5_0);
            this.tabPage5.Controls.Add(this.comboBox_ElementAddress5_3);
            this.tabPage5.Controls.Add(this.comboBox_ElementAddress5_2);
            this.tabPage5.Controls.Add(this.comboBox_ElementAddress5_1);
            this.tabPage5.Controls.Add(this.comboBox_ElementAddress5_0);
            this.tabPage5.Controls.Add(this.comboBox_DisplayAddress5_3);
            this.tabPage5.Controls.Add(this.label70);
            this.tabPage5.Controls.Add(this.label71);
            this.tabPage5.Controls.Add(this.textBox_Unit5_3);
            this.tabPage5.Controls.Add(this.label73);
            this.tabPage5.Controls.Add(this.textBox_content5_3);
            this.tabPage5.Controls.Add(this.comboBox_DisplayAddress5_2);
            this.tabPage5.Controls.Add(this.label74);
            this.tabPage5.Controls.Add(this.label75);
            this.tabPage5.Controls.Add(this.textBox_Unit5_2);
            this.tabPage5.Controls.Add(this.label77);
            this.tabPage5.Controls.Add(this.textBox_content5_2);
            this.tabPage5.Controls.Add(this.comboBox_DisplayAddress5_1);
            this.tabPage5.Controls.Add(this.label78);
            this.tabPage5.Controls.Add(this.label79);
            this.tabPage5.Controls.Add(this.textBox_Unit5_1);
            this.tabPage5.Controls.Add(this.label81);
            this.tabPage5.Controls.Add(this.textBox_content5_1);
            this.tabPage5.Controls.Add(this.comboBox_DisplayAddress5_0);
            this.tabPage5.Controls.Add(this.label82);
            this.tabPage5.Controls.Add(this.label83);
            this.tabPage5.Controls.Add(this.textBox_Unit5_0);
            this.tabPage5.Controls.Add(this.label85);
            this.tabPage5.Controls.Add(this.textBox_content5_0);
            this.tabPage5.Controls.Add(this.checkBox_Time5);
            this.tabPage5.Controls.Add(this.comboBox_DisplayAddress5);
            this.tabPage5.Controls.Add(this.label86);
            this.tabPage5.Controls.Add(this.comboBox_time5);
            this.tabPage5.Controls.Add(this.textBox_Title5_3);
            this.tabPage5.Controls.Add(this.textBox_Title5_2);
            this.tabPage5.Controls.Add(this.textBox_Title5_0);
            this.tabPage5.Controls.Add(this.textBox_Title5_1);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(1070, 218);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Interface 5";
            this.tabPage5.UseVisualStyleBackColor = true;

            this.label106.AutoSize = true;
            this.label106.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label106.Location = new System.Drawing.Point(873, 95);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(191, 120);
            this.label106.TabIndex = 187;
            this.label106.Text = "注意事项\r\n1, 每个页面最多可添加14个要素；\r\n每个要素可使用当前行的特效；\r\n2，标题，时间的选项与要素选项\r\n无法在同一行显示;在任意行填写\r\n时间或标题后，要素在该行显示\r\n会无效；\r\n3， 勾选翻页固定后，第一行显\r\n示效果默认为界面1的设置，其\r\n他页面无法设置";

            this.comboBox_Title5_3.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBox_Title5_3.FormattingEnabled = true;
            this.comboBox_Title5_3.Location = new System.Drawing.Point(929, 33);
            this.comboBox_Title5_3.Name = "comboBox_Title5_3";
            this.comboBox_Title5_3.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Title5_3.TabIndex = 186;
            this.comboBox_Title5_3.Text = "特技";

            this.label67.AutoSize = true;
            this.label67.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label67.Location = new System.Drawing.Point(786, 34);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(137, 12);
            this.label67.TabIndex = 185;
            this.label67.Text = "Row 4 special effects:";

            this.comboBox_Title5_1.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBox_Title5_1.FormattingEnabled = true;
            this.comboBox_Title5_1.Location = new System.Drawing.Point(929, 6);
            this.comboBox_Title5_1.Name = "comboBox_Title5_1";
            this.comboBox_Title5_1.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Title5_1.TabIndex = 184;
            this.comboBox_Title5_1.Text = "特技";

            this.label63.AutoSize = true;
            this.label63.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label63.Location = new System.Drawing.Point(786, 7);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(137, 12);
            this.label63.TabIndex = 183;
            this.label63.Text = "Row 2 special effects:";

            this.comboBox_Title5_2.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBox_Title5_2.FormattingEnabled = true;
            this.comboBox_Title5_2.Location = new System.Drawing.Point(414, 33);
            this.comboBox_Title5_2.Name = "comboBox_Title5_2";
            this.comboBox_Title5_2.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Title5_2.TabIndex = 182;
            this.comboBox_Title5_2.Text = "特技";

            this.label59.AutoSize = true;
            this.label59.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label59.Location = new System.Drawing.Point(271, 36);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(137, 12);
            this.label59.TabIndex = 181;
            this.label59.Text = "Row 3 special effects:";

            this.comboBox_Title5_0.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBox_Title5_0.FormattingEnabled = true;
            this.comboBox_Title5_0.Location = new System.Drawing.Point(414, 6);
            this.comboBox_Title5_0.Name = "comboBox_Title5_0";
            this.comboBox_Title5_0.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Title5_0.TabIndex = 180;
            this.comboBox_Title5_0.Text = "特技";

            this.label55.AutoSize = true;
            this.label55.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label55.Location = new System.Drawing.Point(271, 9);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(137, 12);
            this.label55.TabIndex = 179;
            this.label55.Text = "Row 1 special effects:";

            this.button_AdditionElement5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_AdditionElement5.Location = new System.Drawing.Point(929, 59);
            this.button_AdditionElement5.Name = "button_AdditionElement5";
            this.button_AdditionElement5.Size = new System.Drawing.Size(91, 31);
            this.button_AdditionElement5.TabIndex = 168;
            this.button_AdditionElement5.Text = "Add element";
            this.button_AdditionElement5.UseVisualStyleBackColor = true;
            this.button_AdditionElement5.Click += new System.EventHandler(this.button_AdditionElement5_Click);

            this.checkBox_title5_3.AutoSize = true;
            this.checkBox_title5_3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_title5_3.Location = new System.Drawing.Point(522, 33);
            this.checkBox_title5_3.Name = "checkBox_title5_3";
            this.checkBox_title5_3.Size = new System.Drawing.Size(96, 16);
            this.checkBox_title5_3.TabIndex = 167;
            this.checkBox_title5_3.Text = "Row 4 topic:";
            this.checkBox_title5_3.UseVisualStyleBackColor = true;

            this.checkBox_title5_2.AutoSize = true;
            this.checkBox_title5_2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_title5_2.Location = new System.Drawing.Point(4, 35);
            this.checkBox_title5_2.Name = "checkBox_title5_2";
            this.checkBox_title5_2.Size = new System.Drawing.Size(96, 16);
            this.checkBox_title5_2.TabIndex = 166;
            this.checkBox_title5_2.Text = "Row 3 topic:";
            this.checkBox_title5_2.UseVisualStyleBackColor = true;

            this.checkBox_title5_1.AutoSize = true;
            this.checkBox_title5_1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_title5_1.Location = new System.Drawing.Point(522, 8);
            this.checkBox_title5_1.Name = "checkBox_title5_1";
            this.checkBox_title5_1.Size = new System.Drawing.Size(96, 16);
            this.checkBox_title5_1.TabIndex = 165;
            this.checkBox_title5_1.Text = "Row 2 topic:";
            this.checkBox_title5_1.UseVisualStyleBackColor = true;

            this.checkBox_title5_0.AutoSize = true;
            this.checkBox_title5_0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_title5_0.Location = new System.Drawing.Point(4, 8);
            this.checkBox_title5_0.Name = "checkBox_title5_0";
            this.checkBox_title5_0.Size = new System.Drawing.Size(96, 16);
            this.checkBox_title5_0.TabIndex = 164;
            this.checkBox_title5_0.Text = "Row 1 topic:";
            this.checkBox_title5_0.UseVisualStyleBackColor = true;

            this.checkBox_element5_3.AutoSize = true;
            this.checkBox_element5_3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_element5_3.Location = new System.Drawing.Point(4, 169);
            this.checkBox_element5_3.Name = "checkBox_element5_3";
            this.checkBox_element5_3.Size = new System.Drawing.Size(108, 16);
            this.checkBox_element5_3.TabIndex = 163;
            this.checkBox_element5_3.Text = "Element4 name:";
            this.checkBox_element5_3.UseVisualStyleBackColor = true;

            this.checkBox_element5_2.AutoSize = true;
            this.checkBox_element5_2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_element5_2.Location = new System.Drawing.Point(4, 142);
            this.checkBox_element5_2.Name = "checkBox_element5_2";
            this.checkBox_element5_2.Size = new System.Drawing.Size(108, 16);
            this.checkBox_element5_2.TabIndex = 162;
            this.checkBox_element5_2.Text = "Element3 name:";
            this.checkBox_element5_2.UseVisualStyleBackColor = true;

            this.checkBox_element5_1.AutoSize = true;
            this.checkBox_element5_1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_element5_1.Location = new System.Drawing.Point(4, 115);
            this.checkBox_element5_1.Name = "checkBox_element5_1";
            this.checkBox_element5_1.Size = new System.Drawing.Size(108, 16);
            this.checkBox_element5_1.TabIndex = 161;
            this.checkBox_element5_1.Text = "Element2 name:";
            this.checkBox_element5_1.UseVisualStyleBackColor = true;

            this.checkBox_element5_0.AutoSize = true;
            this.checkBox_element5_0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_element5_0.Location = new System.Drawing.Point(4, 88);
            this.checkBox_element5_0.Name = "checkBox_element5_0";
            this.checkBox_element5_0.Size = new System.Drawing.Size(108, 16);
            this.checkBox_element5_0.TabIndex = 160;
            this.checkBox_element5_0.Text = "Element1 name:";
            this.checkBox_element5_0.UseVisualStyleBackColor = true;

            this.comboBox_ElementAddress5_3.FormattingEnabled = true;
            this.comboBox_ElementAddress5_3.Location = new System.Drawing.Point(494, 167);
            this.comboBox_ElementAddress5_3.Name = "comboBox_ElementAddress5_3";
            this.comboBox_ElementAddress5_3.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ElementAddress5_3.TabIndex = 159;

            this.comboBox_ElementAddress5_2.FormattingEnabled = true;
            this.comboBox_ElementAddress5_2.Location = new System.Drawing.Point(494, 140);
            this.comboBox_ElementAddress5_2.Name = "comboBox_ElementAddress5_2";
            this.comboBox_ElementAddress5_2.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ElementAddress5_2.TabIndex = 158;

            this.comboBox_ElementAddress5_1.FormattingEnabled = true;
            this.comboBox_ElementAddress5_1.Location = new System.Drawing.Point(494, 113);
            this.comboBox_ElementAddress5_1.Name = "comboBox_ElementAddress5_1";
            this.comboBox_ElementAddress5_1.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ElementAddress5_1.TabIndex = 157;

            this.comboBox_ElementAddress5_0.FormattingEnabled = true;
            this.comboBox_ElementAddress5_0.Location = new System.Drawing.Point(494, 86);
            this.comboBox_ElementAddress5_0.Name = "comboBox_ElementAddress5_0";
            this.comboBox_ElementAddress5_0.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ElementAddress5_0.TabIndex = 156;

            this.comboBox_DisplayAddress5_3.FormattingEnabled = true;
            this.comboBox_DisplayAddress5_3.Location = new System.Drawing.Point(710, 167);
            this.comboBox_DisplayAddress5_3.Name = "comboBox_DisplayAddress5_3";
            this.comboBox_DisplayAddress5_3.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress5_3.TabIndex = 155;

            this.label70.AutoSize = true;
            this.label70.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label70.Location = new System.Drawing.Point(621, 170);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(83, 12);
            this.label70.TabIndex = 154;
            this.label70.Text = "Display area:";

            this.label71.AutoSize = true;
            this.label71.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label71.Location = new System.Drawing.Point(371, 170);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(119, 12);
            this.label71.TabIndex = 153;
            this.label71.Text = "Data point address:";

            this.textBox_Unit5_3.Location = new System.Drawing.Point(265, 167);
            this.textBox_Unit5_3.MaxLength = 6;
            this.textBox_Unit5_3.Name = "textBox_Unit5_3";
            this.textBox_Unit5_3.Size = new System.Drawing.Size(100, 21);
            this.textBox_Unit5_3.TabIndex = 152;

            this.label73.AutoSize = true;
            this.label73.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label73.Location = new System.Drawing.Point(224, 170);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(35, 12);
            this.label73.TabIndex = 150;
            this.label73.Text = "Unit:";

            this.textBox_content5_3.Location = new System.Drawing.Point(118, 167);
            this.textBox_content5_3.MaxLength = 10;
            this.textBox_content5_3.Name = "textBox_content5_3";
            this.textBox_content5_3.Size = new System.Drawing.Size(100, 21);
            this.textBox_content5_3.TabIndex = 149;

            this.comboBox_DisplayAddress5_2.FormattingEnabled = true;
            this.comboBox_DisplayAddress5_2.Location = new System.Drawing.Point(710, 140);
            this.comboBox_DisplayAddress5_2.Name = "comboBox_DisplayAddress5_2";
            this.comboBox_DisplayAddress5_2.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress5_2.TabIndex = 148;

            this.label74.AutoSize = true;
            this.label74.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label74.Location = new System.Drawing.Point(621, 143);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(83, 12);
            this.label74.TabIndex = 147;
            this.label74.Text = "Display area:";

            this.label75.AutoSize = true;
            this.label75.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label75.Location = new System.Drawing.Point(371, 143);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(119, 12);
            this.label75.TabIndex = 146;
            this.label75.Text = "Data point address:";

            this.textBox_Unit5_2.Location = new System.Drawing.Point(265, 140);
            this.textBox_Unit5_2.MaxLength = 6;
            this.textBox_Unit5_2.Name = "textBox_Unit5_2";
            this.textBox_Unit5_2.Size = new System.Drawing.Size(100, 21);
            this.textBox_Unit5_2.TabIndex = 145;

            this.label77.AutoSize = true;
            this.label77.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label77.Location = new System.Drawing.Point(224, 143);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(35, 12);
            this.label77.TabIndex = 143;
            this.label77.Text = "Unit:";

            this.textBox_content5_2.Location = new System.Drawing.Point(118, 140);
            this.textBox_content5_2.MaxLength = 10;
            this.textBox_content5_2.Name = "textBox_content5_2";
            this.textBox_content5_2.Size = new System.Drawing.Size(100, 21);
            this.textBox_content5_2.TabIndex = 142;

            this.comboBox_DisplayAddress5_1.FormattingEnabled = true;
            this.comboBox_DisplayAddress5_1.Location = new System.Drawing.Point(710, 113);
            this.comboBox_DisplayAddress5_1.Name = "comboBox_DisplayAddress5_1";
            this.comboBox_DisplayAddress5_1.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress5_1.TabIndex = 141;

            this.label78.AutoSize = true;
            this.label78.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label78.Location = new System.Drawing.Point(621, 116);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(83, 12);
            this.label78.TabIndex = 140;
            this.label78.Text = "Display area:";

            this.label79.AutoSize = true;
            this.label79.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label79.Location = new System.Drawing.Point(371, 116);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(119, 12);
            this.label79.TabIndex = 139;
            this.label79.Text = "Data point address:";

            this.textBox_Unit5_1.Location = new System.Drawing.Point(265, 113);
            this.textBox_Unit5_1.MaxLength = 6;
            this.textBox_Unit5_1.Name = "textBox_Unit5_1";
            this.textBox_Unit5_1.Size = new System.Drawing.Size(100, 21);
            this.textBox_Unit5_1.TabIndex = 138;

            this.label81.AutoSize = true;
            this.label81.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label81.Location = new System.Drawing.Point(224, 116);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(35, 12);
            this.label81.TabIndex = 136;
            this.label81.Text = "Unit:";

            this.textBox_content5_1.Location = new System.Drawing.Point(118, 113);
            this.textBox_content5_1.MaxLength = 10;
            this.textBox_content5_1.Name = "textBox_content5_1";
            this.textBox_content5_1.Size = new System.Drawing.Size(100, 21);
            this.textBox_content5_1.TabIndex = 135;

            this.comboBox_DisplayAddress5_0.FormattingEnabled = true;
            this.comboBox_DisplayAddress5_0.Location = new System.Drawing.Point(710, 86);
            this.comboBox_DisplayAddress5_0.Name = "comboBox_DisplayAddress5_0";
            this.comboBox_DisplayAddress5_0.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress5_0.TabIndex = 134;

            this.label82.AutoSize = true;
            this.label82.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label82.Location = new System.Drawing.Point(621, 89);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(83, 12);
            this.label82.TabIndex = 133;
            this.label82.Text = "Display area:";

            this.label83.AutoSize = true;
            this.label83.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label83.Location = new System.Drawing.Point(371, 89);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(119, 12);
            this.label83.TabIndex = 132;
            this.label83.Text = "Data point address:";

            this.textBox_Unit5_0.Location = new System.Drawing.Point(265, 86);
            this.textBox_Unit5_0.MaxLength = 6;
            this.textBox_Unit5_0.Name = "textBox_Unit5_0";
            this.textBox_Unit5_0.Size = new System.Drawing.Size(100, 21);
            this.textBox_Unit5_0.TabIndex = 131;

            this.label85.AutoSize = true;
            this.label85.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label85.Location = new System.Drawing.Point(224, 89);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(35, 12);
            this.label85.TabIndex = 129;
            this.label85.Text = "Unit:";

            this.textBox_content5_0.Location = new System.Drawing.Point(118, 86);
            this.textBox_content5_0.MaxLength = 10;
            this.textBox_content5_0.Name = "textBox_content5_0";
            this.textBox_content5_0.Size = new System.Drawing.Size(100, 21);
            this.textBox_content5_0.TabIndex = 128;

            this.checkBox_Time5.AutoSize = true;
            this.checkBox_Time5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_Time5.Location = new System.Drawing.Point(4, 62);
            this.checkBox_Time5.Name = "checkBox_Time5";
            this.checkBox_Time5.Size = new System.Drawing.Size(96, 16);
            this.checkBox_Time5.TabIndex = 127;
            this.checkBox_Time5.Text = "Time format:";
            this.checkBox_Time5.UseVisualStyleBackColor = true;

            this.comboBox_DisplayAddress5.FormattingEnabled = true;
            this.comboBox_DisplayAddress5.Location = new System.Drawing.Point(478, 60);
            this.comboBox_DisplayAddress5.Name = "comboBox_DisplayAddress5";
            this.comboBox_DisplayAddress5.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress5.TabIndex = 126;

            this.label86.AutoSize = true;
            this.label86.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label86.Location = new System.Drawing.Point(389, 63);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(83, 12);
            this.label86.TabIndex = 125;
            this.label86.Text = "Display area:";

            this.comboBox_time5.FormattingEnabled = true;
            this.comboBox_time5.Location = new System.Drawing.Point(100, 60);
            this.comboBox_time5.Name = "comboBox_time5";
            this.comboBox_time5.Size = new System.Drawing.Size(283, 20);
            this.comboBox_time5.TabIndex = 124;

            this.textBox_Title5_3.Location = new System.Drawing.Point(618, 31);
            this.textBox_Title5_3.MaxLength = 20;
            this.textBox_Title5_3.Name = "textBox_Title5_3";
            this.textBox_Title5_3.Size = new System.Drawing.Size(162, 21);
            this.textBox_Title5_3.TabIndex = 123;

            this.textBox_Title5_2.Location = new System.Drawing.Point(100, 33);
            this.textBox_Title5_2.MaxLength = 20;
            this.textBox_Title5_2.Name = "textBox_Title5_2";
            this.textBox_Title5_2.Size = new System.Drawing.Size(162, 21);
            this.textBox_Title5_2.TabIndex = 122;

            this.textBox_Title5_0.Location = new System.Drawing.Point(100, 6);
            this.textBox_Title5_0.MaxLength = 20;
            this.textBox_Title5_0.Name = "textBox_Title5_0";
            this.textBox_Title5_0.Size = new System.Drawing.Size(162, 21);
            this.textBox_Title5_0.TabIndex = 121;

            this.textBox_Title5_1.Location = new System.Drawing.Point(618, 4);
            this.textBox_Title5_1.MaxLength = 20;
            this.textBox_Title5_1.Name = "textBox_Title5_1";
            this.textBox_Title5_1.Size = new System.Drawing.Size(162, 21);
            this.textBox_Title5_1.TabIndex = 120;

            this.tabPage6.AutoScroll = true;
            this.tabPage6.Controls.Add(this.label110);
            this.tabPage6.Controls.Add(this.comboBox_Title6_3);
            this.tabPage6.Controls.Add(this.label84);
            this.tabPage6.Controls.Add(this.comboBox_Title6_1);
            this.tabPage6.Controls.Add(this.label80);
            this.tabPage6.Controls.Add(this.comboBox_Title6_2);
            this.tabPage6.Controls.Add(this.label76);
            this.tabPage6.Controls.Add(this.comboBox_Title6_0);
            this.tabPage6.Controls.Add(this.label72);
            this.tabPage6.Controls.Add(this.button_AdditionElement6);
            this.tabPage6.Controls.Add(this.checkBox_title6_3);
            this.tabPage6.Controls.Add(this.checkBox_title6_2);
            this.tabPage6.Controls.Add(this.checkBox_title6_1);
            this.tabPage6.Controls.Add(this.checkBox_title6_0);
            this.tabPage6.Controls.Add(this.checkBox_element6_3);
            this.tabPage6.Controls.Add(this.checkBox_element6_2);
            this.tabPage6.Controls.Add(this.checkBox_element6_1);
            this.tabPage6.Controls.Add(this.checkBox_element6_0);
            this.tabPage6.Controls.Add(this.comboBox_ElementAddress6_3);
            this.tabPage6.Controls.Add(this.comboBox_ElementAddress6_2);
            this.tabPage6.Controls.Add(this.comboBox_ElementAddress6_1);
            this.tabPage6.Controls.Add(this.comboBox_ElementAddress6_0);
            this.tabPage6.Controls.Add(this.comboBox_DisplayAddress6_3);
            this.tabPage6.Controls.Add(this.label87);
            this.tabPage6.Controls.Add(this.label88);
            this.tabPage6.Controls.Add(this.textBox_Unit6_3);
            this.tabPage6.Controls.Add(this.label90);
            this.tabPage6.Controls.Add(this.textBox_content6_3);
            this.tabPage6.Controls.Add(this.comboBox_DisplayAddress6_2);
            this.tabPage6.Controls.Add(this.label91);
            this.tabPage6.Controls.Add(this.label92);
            this.tabPage6.Controls.Add(this.textBox_Unit6_2);
            this.tabPage6.Controls.Add(this.label94);
            this.tabPage6.Controls.Add(this.textBox_content6_2);
            this.tabPage6.Controls.Add(this.comboBox_DisplayAddress6_1);
            this.tabPage6.Controls.Add(this.label95);
            this.tabPage6.Controls.Add(this.label96);
            this.tabPage6.Controls.Add(this.textBox_Unit6_1);
            this.tabPage6.Controls.Add(this.label98);
            this.tabPage6.Controls.Add(this.textBox_content6_1);
            this.tabPage6.Controls.Add(this.comboBox_DisplayAddress6_0);
            this.tabPage6.Controls.Add(this.label99);
            this.tabPage6.Controls.Add(this.label100);
            this.tabPage6.Controls.Add(this.textBox_Unit6_0);
            this.tabPage6.Controls.Add(this.label102);
            this.tabPage6.Controls.Add(this.textBox_content6_0);
            this.tabPage6.Controls.Add(this.checkBox_Time6);
            this.tabPage6.Controls.Add(this.comboBox_DisplayAddress6);
            this.tabPage6.Controls.Add(this.label103);
            this.tabPage6.Controls.Add(this.comboBox_time6);
            this.tabPage6.Controls.Add(this.textBox_Title6_3);
            this.tabPage6.Controls.Add(this.textBox_Title6_2);
            this.tabPage6.Controls.Add(this.textBox_Title6_0);
            this.tabPage6.Controls.Add(this.textBox_Title6_1);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(1070, 218);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "Interface 6";
            this.tabPage6.UseVisualStyleBackColor = true;

            this.label110.AutoSize = true;
            this.label110.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label110.Location = new System.Drawing.Point(873, 95);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(191, 120);
            this.label110.TabIndex = 187;
            this.label110.Text = "注意事项\r\n1, 每个页面最多可添加14个要素；\r\n每个要素可使用当前行的特效；\r\n2，标题，时间的选项与要素选项\r\n无法在同一行显示;在任意行填写\r\n时间或标题后，要素在该行显示\r\n会无效；\r\n3， 勾选翻页固定后，第一行显\r\n示效果默认为界面1的设置，其\r\n他页面无法设置";

            this.comboBox_Title6_3.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBox_Title6_3.FormattingEnabled = true;
            this.comboBox_Title6_3.Location = new System.Drawing.Point(929, 33);
            this.comboBox_Title6_3.Name = "comboBox_Title6_3";
            this.comboBox_Title6_3.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Title6_3.TabIndex = 186;
            this.comboBox_Title6_3.Text = "特技";

            this.label84.AutoSize = true;
            this.label84.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label84.Location = new System.Drawing.Point(786, 34);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(137, 12);
            this.label84.TabIndex = 185;
            this.label84.Text = "Row 4 special effects:";

            this.comboBox_Title6_1.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBox_Title6_1.FormattingEnabled = true;
            this.comboBox_Title6_1.Location = new System.Drawing.Point(929, 6);
            this.comboBox_Title6_1.Name = "comboBox_Title6_1";
        }
    }
}
