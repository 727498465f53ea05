/*
 * Lays out the interface tab pages' row, time and element controls, and hooks each Add element
 * button to its click handler.
 */
using System.Windows.Forms;

namespace MelroVo
{
    partial class Form_LED
    {
        private void InitializeComponentPart4()
        {
            //
            //comboBox_Title6_1
            //
            this.comboBox_Title6_1.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Title6_1.TabIndex = 184;
            this.comboBox_Title6_1.Text = "特技";
            //
            //label80
            //
            this.label80.AutoSize = true;
            this.label80.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label80.Location = new System.Drawing.Point(786, 7);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(137, 12);
            this.label80.TabIndex = 183;
            this.label80.Text = "Row 2 special effects:";
            //
            //comboBox_Title6_2
            //
            this.comboBox_Title6_2.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBox_Title6_2.FormattingEnabled = true;
            this.comboBox_Title6_2.Location = new System.Drawing.Point(414, 33);
            this.comboBox_Title6_2.Name = "comboBox_Title6_2";
            this.comboBox_Title6_2.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Title6_2.TabIndex = 182;
            this.comboBox_Title6_2.Text = "特技";
            //
            //label76
            //
            this.label76.AutoSize = true;
            this.label76.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label76.Location = new System.Drawing.Point(271, 36);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(137, 12);
            this.label76.TabIndex = 181;
            this.label76.Text = "Row 3 special effects:";
            //
            //comboBox_Title6_0
            //
            this.comboBox_Title6_0.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBox_Title6_0.FormattingEnabled = true;
            this.comboBox_Title6_0.Location = new System.Drawing.Point(414, 6);
            this.comboBox_Title6_0.Name = "comboBox_Title6_0";
            this.comboBox_Title6_0.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Title6_0.TabIndex = 180;
            this.comboBox_Title6_0.Text = "特技";
            //
            //label72
            //
            this.label72.AutoSize = true;
            this.label72.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label72.Location = new System.Drawing.Point(271, 9);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(137, 12);
            this.label72.TabIndex = 179;
            this.label72.Text = "Row 1 special effects:";
            //
            //button_AdditionElement6
            //
            this.button_AdditionElement6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.button_AdditionElement6.Location = new System.Drawing.Point(929, 59);
            this.button_AdditionElement6.Name = "button_AdditionElement6";
            this.button_AdditionElement6.Size = new System.Drawing.Size(91, 31);
            this.button_AdditionElement6.TabIndex = 168;
            this.button_AdditionElement6.Text = "Add element";
            this.button_AdditionElement6.UseVisualStyleBackColor = true;
            this.button_AdditionElement6.Click += new System.EventHandler(this.button_AdditionElement6_Click);
            //
            //checkBox_title6_3
            //
            this.checkBox_title6_3.AutoSize = true;
            this.checkBox_title6_3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.checkBox_title6_3.Location = new System.Drawing.Point(522, 33);
            this.checkBox_title6_3.Name = "checkBox_title6_3";
            this.checkBox_title6_3.Size = new System.Drawing.Size(96, 16);
            this.checkBox_title6_3.TabIndex = 167;
            this.checkBox_title6_3.Text = "Row 4 topic:";
            this.checkBox_title6_3.UseVisualStyleBackColor = true;
            //
            //checkBox_title6_2
            //
            this.checkBox_title6_2.AutoSize = true;
            this.checkBox_title6_2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.checkBox_title6_2.Location = new System.Drawing.Point(4, 35);
            this.checkBox_title6_2.Name = "checkBox_title6_2";
            this.checkBox_title6_2.Size = new System.Drawing.Size(96, 16);
            this.checkBox_title6_2.TabIndex = 166;
            this.checkBox_title6_2.Text = "Row 3 topic:";
            this.checkBox_title6_2.UseVisualStyleBackColor = true;
            //
            //checkBox_title6_1
            //
            this.checkBox_title6_1.AutoSize = true;
            this.checkBox_title6_1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.checkBox_title6_1.Location = new System.Drawing.Point(522, 8);
            this.checkBox_title6_1.Name = "checkBox_title6_1";
            this.checkBox_title6_1.Size = new System.Drawing.Size(96, 16);
            this.checkBox_title6_1.TabIndex = 165;
            this.checkBox_title6_1.Text = "Row 2 topic:";
            this.checkBox_title6_1.UseVisualStyleBackColor = true;
            //
            //checkBox_title6_0
            //
            this.checkBox_title6_0.AutoSize = true;
            this.checkBox_title6_0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.checkBox_title6_0.Location = new System.Drawing.Point(4, 8);
            this.checkBox_title6_0.Name = "checkBox_title6_0";
            this.checkBox_title6_0.Size = new System.Drawing.Size(96, 16);
            this.checkBox_title6_0.TabIndex = 164;
            this.checkBox_title6_0.Text = "Row 1 topic:";
            this.checkBox_title6_0.UseVisualStyleBackColor = true;
            //
            //checkBox_element6_3
            //
            this.checkBox_element6_3.AutoSize = true;
            this.checkBox_element6_3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.checkBox_element6_3.Location = new System.Drawing.Point(4, 169);
            this.checkBox_element6_3.Name = "checkBox_element6_3";
            this.checkBox_element6_3.Size = new System.Drawing.Size(108, 16);
            this.checkBox_element6_3.TabIndex = 163;
            this.checkBox_element6_3.Text = "Element4 name:";
            this.checkBox_element6_3.UseVisualStyleBackColor = true;
            //
            //checkBox_element6_2
            //
            this.checkBox_element6_2.AutoSize = true;
            this.checkBox_element6_2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.checkBox_element6_2.Location = new System.Drawing.Point(4, 142);
            this.checkBox_element6_2.Name = "checkBox_element6_2";
            this.checkBox_element6_2.Size = new System.Drawing.Size(108, 16);
            this.checkBox_element6_2.TabIndex = 162;
            this.checkBox_element6_2.Text = "Element3 name:";
            this.checkBox_element6_2.UseVisualStyleBackColor = true;
            //
            //checkBox_element6_1
            //
            this.checkBox_element6_1.AutoSize = true;
            this.checkBox_element6_1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.checkBox_element6_1.Location = new System.Drawing.Point(4, 115);
            this.checkBox_element6_1.Name = "checkBox_element6_1";
            this.checkBox_element6_1.Size = new System.Drawing.Size(108, 16);
            this.checkBox_element6_1.TabIndex = 161;
            this.checkBox_element6_1.Text = "Element2 name:";
            this.checkBox_element6_1.UseVisualStyleBackColor = true;
            //
            //checkBox_element6_0
            //
            this.checkBox_element6_0.AutoSize = true;
            this.checkBox_element6_0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.checkBox_element6_0.Location = new System.Drawing.Point(4, 88);
            this.checkBox_element6_0.Name = "checkBox_element6_0";
            this.checkBox_element6_0.Size = new System.Drawing.Size(108, 16);
            this.checkBox_element6_0.TabIndex = 160;
            this.checkBox_element6_0.Text = "Element1 name:";
            this.checkBox_element6_0.UseVisualStyleBackColor = true;
            //
            //comboBox_ElementAddress6_3
            //
            this.comboBox_ElementAddress6_3.FormattingEnabled = true;
            this.comboBox_ElementAddress6_3.Location = new System.Drawing.Point(494, 167);
            this.comboBox_ElementAddress6_3.Name = "comboBox_ElementAddress6_3";
            this.comboBox_ElementAddress6_3.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ElementAddress6_3.TabIndex = 159;
            //
            //comboBox_ElementAddress6_2
            //
            this.comboBox_ElementAddress6_2.FormattingEnabled = true;
            this.comboBox_ElementAddress6_2.Location = new System.Drawing.Point(494, 140);
            this.comboBox_ElementAddress6_2.Name = "comboBox_ElementAddress6_2";
            this.comboBox_ElementAddress6_2.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ElementAddress6_2.TabIndex = 158;
            //
            //comboBox_ElementAddress6_1
            //
            this.comboBox_ElementAddress6_1.FormattingEnabled = true;
            this.comboBox_ElementAddress6_1.Location = new System.Drawing.Point(494, 113);
            this.comboBox_ElementAddress6_1.Name = "comboBox_ElementAddress6_1";
            this.comboBox_ElementAddress6_1.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ElementAddress6_1.TabIndex = 157;
            //
            //comboBox_ElementAddress6_0
            //
            this.comboBox_ElementAddress6_0.FormattingEnabled = true;
            this.comboBox_ElementAddress6_0.Location = new System.Drawing.Point(494, 86);
            this.comboBox_ElementAddress6_0.Name = "comboBox_ElementAddress6_0";
            this.comboBox_ElementAddress6_0.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ElementAddress6_0.TabIndex = 156;
            //
            //comboBox_DisplayAddress6_3
            //
            this.comboBox_DisplayAddress6_3.FormattingEnabled = true;
            this.comboBox_DisplayAddress6_3.Location = new System.Drawing.Point(710, 167);
            this.comboBox_DisplayAddress6_3.Name = "comboBox_DisplayAddress6_3";
            this.comboBox_DisplayAddress6_3.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress6_3.TabIndex = 155;
            //
            //label87
            //
            this.label87.AutoSize = true;
            this.label87.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label87.Location = new System.Drawing.Point(621, 170);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(83, 12);
            this.label87.TabIndex = 154;
            this.label87.Text = "Display area:";
            //
            //label88
            //
            this.label88.AutoSize = true;
            this.label88.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label88.Location = new System.Drawing.Point(371, 170);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(119, 12);
            this.label88.TabIndex = 153;
            this.label88.Text = "Data point address:";
            //
            //textBox_Unit6_3
            //
            this.textBox_Unit6_3.Location = new System.Drawing.Point(265, 167);
            this.textBox_Unit6_3.MaxLength = 6;
            this.textBox_Unit6_3.Name = "textBox_Unit6_3";
            this.textBox_Unit6_3.Size = new System.Drawing.Size(100, 21);
            this.textBox_Unit6_3.TabIndex = 152;
            //
            //label90
            //
            this.label90.AutoSize = true;
            this.label90.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label90.Location = new System.Drawing.Point(224, 170);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(35, 12);
            this.label90.TabIndex = 150;
            this.label90.Text = "Unit:";
            //
            //textBox_content6_3
            //
            this.textBox_content6_3.Location = new System.Drawing.Point(118, 167);
            this.textBox_content6_3.MaxLength = 10;
            this.textBox_content6_3.Name = "textBox_content6_3";
            this.textBox_content6_3.Size = new System.Drawing.Size(100, 21);
            this.textBox_content6_3.TabIndex = 149;
            //
            //comboBox_DisplayAddress6_2
            //
            this.comboBox_DisplayAddress6_2.FormattingEnabled = true;
            this.comboBox_DisplayAddress6_2.Location = new System.Drawing.Point(710, 140);
            this.comboBox_DisplayAddress6_2.Name = "comboBox_DisplayAddress6_2";
            this.comboBox_DisplayAddress6_2.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress6_2.TabIndex = 148;
            //
            //label91
            //
            this.label91.AutoSize = true;
            this.label91.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label91.Location = new System.Drawing.Point(621, 143);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(83, 12);
            this.label91.TabIndex = 147;
            this.label91.Text = "Display area:";
            //
            //label92
            //
            this.label92.AutoSize = true;
            this.label92.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label92.Location = new System.Drawing.Point(371, 143);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(119, 12);
            this.label92.TabIndex = 146;
            this.label92.Text = "Data point address:";
            //
            //textBox_Unit6_2
            //
            this.textBox_Unit6_2.Location = new System.Drawing.Point(265, 140);
            this.textBox_Unit6_2.MaxLength = 6;
            this.textBox_Unit6_2.Name = "textBox_Unit6_2";
            this.textBox_Unit6_2.Size = new System.Drawing.Size(100, 21);
            this.textBox_Unit6_2.TabIndex = 145;
            //
            //label94
            //
            this.label94.AutoSize = true;
            this.label94.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label94.Location = new System.Drawing.Point(224, 143);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(35, 12);
            this.label94.TabIndex = 143;
            this.label94.Text = "Unit:";
            //
            //textBox_content6_2
            //
            this.textBox_content6_2.Location = new System.Drawing.Point(118, 140);
            this.textBox_content6_2.MaxLength = 10;
            this.textBox_content6_2.Name = "textBox_content6_2";
            this.textBox_content6_2.Size = new System.Drawing.Size(100, 21);
            this.textBox_content6_2.TabIndex = 142;
            //
            //comboBox_DisplayAddress6_1
            //
            this.comboBox_DisplayAddress6_1.FormattingEnabled = true;
            this.comboBox_DisplayAddress6_1.Location = new System.Drawing.Point(710, 113);
            this.comboBox_DisplayAddress6_1.Name = "comboBox_DisplayAddress6_1";
            this.comboBox_DisplayAddress6_1.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress6_1.TabIndex = 141;
            //
            //label95
            //
            this.label95.AutoSize = true;
            this.label95.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label95.Location = new System.Drawing.Point(621, 116);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(83, 12);
            this.label95.TabIndex = 140;
            this.label95.Text = "Display area:";
            //
            //label96
            //
            this.label96.AutoSize = true;
            this.label96.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label96.Location = new System.Drawing.Point(371, 116);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(119, 12);
            this.label96.TabIndex = 139;
            this.label96.Text = "Data point address:";
            //
            //textBox_Unit6_1
            //
            this.textBox_Unit6_1.Location = new System.Drawing.Point(265, 113);
            this.textBox_Unit6_1.MaxLength = 6;
            this.textBox_Unit6_1.Name = "textBox_Unit6_1";
            this.textBox_Unit6_1.Size = new System.Drawing.Size(100, 21);
            this.textBox_Unit6_1.TabIndex = 138;
            //
            //label98
            //
            this.label98.AutoSize = true;
            this.label98.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label98.Location = new System.Drawing.Point(224, 116);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(35, 12);
            this.label98.TabIndex = 136;
            this.label98.Text = "Unit:";
            //
            //textBox_content6_1
            //
            this.textBox_content6_1.Location = new System.Drawing.Point(118, 113);
            this.textBox_content6_1.MaxLength = 10;
            this.textBox_content6_1.Name = "textBox_content6_1";
            this.textBox_content6_1.Size = new System.Drawing.Size(100, 21);
            this.textBox_content6_1.TabIndex = 135;
            //
            //comboBox_DisplayAddress6_0
            //
            this.comboBox_DisplayAddress6_0.FormattingEnabled = true;
            this.comboBox_DisplayAddress6_0.Location = new System.Drawing.Point(710, 86);
            this.comboBox_DisplayAddress6_0.Name = "comboBox_DisplayAddress6_0";
            this.comboBox_DisplayAddress6_0.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress6_0.TabIndex = 134;
            //
            //label99
            //
            this.label99.AutoSize = true;
            this.label99.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label99.Location = new System.Drawing.Point(621, 89);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(83, 12);
            this.label99.TabIndex = 133;
            this.label99.Text = "Display area:";
            //
            //label100
            //
            this.label100.AutoSize = true;
            this.label100.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label100.Location = new System.Drawing.Point(371, 89);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(119, 12);
            this.label100.TabIndex = 132;
            this.label100.Text = "Data point address:";
            //
            //textBox_Unit6_0
            //
            this.textBox_Unit6_0.Location = new System.Drawing.Point(265, 86);
            this.textBox_Unit6_0.MaxLength = 6;
            this.textBox_Unit6_0.Name = "textBox_Unit6_0";
            this.textBox_Unit6_0.Size = new System.Drawing.Size(100, 21);
            this.textBox_Unit6_0.TabIndex = 131;
            //
            //label102
            //
            this.label102.AutoSize = true;
            this.label102.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label102.Location = new System.Drawing.Point(224, 89);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(35, 12);
            this.label102.TabIndex = 129;
            this.label102.Text = "Unit:";
            //
            //textBox_content6_0
            //
            this.textBox_content6_0.Location = new System.Drawing.Point(118, 86);
            this.textBox_content6_0.MaxLength = 10;
            this.textBox_content6_0.Name = "textBox_content6_0";
            this.textBox_content6_0.Size = new System.Drawing.Size(100, 21);
            this.textBox_content6_0.TabIndex = 128;
            //
            //checkBox_Time6
            //
            this.checkBox_Time6.AutoSize = true;
            this.checkBox_Time6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.checkBox_Time6.Location = new System.Drawing.Point(4, 62);
            this.checkBox_Time6.Name = "checkBox_Time6";
            this.checkBox_Time6.Size = new System.Drawing.Size(96, 16);
            this.checkBox_Time6.TabIndex = 127;
            this.checkBox_Time6.Text = "Time format:";
            this.checkBox_Time6.UseVisualStyleBackColor = true;
            //
            //comboBox_DisplayAddress6
            //
            this.comboBox_DisplayAddress6.FormattingEnabled = true;
            this.comboBox_DisplayAddress6.Location = new System.Drawing.Point(478, 60);
            this.comboBox_DisplayAddress6.Name = "comboBox_DisplayAddress6";
            this.comboBox_DisplayAddress6.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress6.TabIndex = 126;
            //
            //label103
            //
            this.label103.AutoSize = true;
            this.label103.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label103.Location = new System.Drawing.Point(389, 63);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(83, 12);
            this.label103.TabIndex = 125;
            this.label103.Text = "Display area:";
            //
            //comboBox_time6
            //
            this.comboBox_time6.FormattingEnabled = true;
            this.comboBox_time6.Location = new System.Drawing.Point(100, 60);
            this.comboBox_time6.Name = "comboBox_time6";
            this.comboBox_time6.Size = new System.Drawing.Size(283, 20);
            this.comboBox_time6.TabIndex = 124;
            //
            //textBox_Title6_3
            //
            this.textBox_Title6_3.Location = new System.Drawing.Point(618, 31);
            this.textBox_Title6_3.MaxLength = 20;
            this.textBox_Title6_3.Name = "textBox_Title6_3";
            this.textBox_Title6_3.Size = new System.Drawing.Size(162, 21);
            this.textBox_Title6_3.TabIndex = 123;
            //
            //textBox_Title6_2
            //
            this.textBox_Title6_2.Location = new System.Drawing.Point(100, 33);
            this.textBox_Title6_2.MaxLength = 20;
            this.textBox_Title6_2.Name = "textBox_Title6_2";
            this.textBox_Title6_2.Size = new System.Drawing.Size(162, 21);
            this.textBox_Title6_2.TabIndex = 122;
            //
            //textBox_Title6_0
            //
            this.textBox_Title6_0.Location = new System.Drawing.Point(100, 6);
            this.textBox_Title6_0.MaxLength = 20;
            this.textBox_Title6_0.Name = "textBox_Title6_0";
            this.textBox_Title6_0.Size = new System.Drawing.Size(162, 21);
            this.textBox_Title6_0.TabIndex = 121;
            //
            //textBox_Title6_1
            //
            this.textBox_Title6_1.Location = new System.Drawing.Point(618, 4);
            this.textBox_Title6_1.MaxLength = 20;
            this.textBox_Title6_1.Name = "textBox_Title6_1";
            this.textBox_Title6_1.Size = new System.Drawing.Size(162, 21);
            this.textBox_Title6_1.TabIndex = 120;
            //
            //tabPage7
            //
            this.tabPage7.AutoScroll = true;
            this.tabPage7.Controls.Add(this.label114);
            this.tabPage7.Controls.Add(this.comboBox_Title7_3);
            this.tabPage7.Controls.Add(this.label101);
            this.tabPage7.Controls.Add(this.comboBox_Title7_1);
            this.tabPage7.Controls.Add(this.label97);
            this.tabPage7.Controls.Add(this.comboBox_Title7_2);
            this.tabPage7.Controls.Add(this.label93);
            this.tabPage7.Controls.Add(this.comboBox_Title7_0);
            this.tabPage7.Controls.Add(this.label89);
            this.tabPage7.Controls.Add(this.button_AdditionElement7);
            this.tabPage7.Controls.Add(this.checkBox_title7_3);
            this.tabPage7.Controls.Add(this.checkBox_title7_2);
            this.tabPage7.Controls.Add(this.checkBox_title7_1);
            this.tabPage7.Controls.Add(this.checkBox_title7_0);
            this.tabPage7.Controls.Add(this.checkBox_element7_3);
            this.tabPage7.Controls.Add(this.checkBox_element7_2);
            this.tabPage7.Controls.Add(this.checkBox_element7_1);
            this.tabPage7.Controls.Add(this.checkBox_element7_0);
            this.tabPage7.Controls.Add(this.comboBox_ElementAddress7_3);
            this.tabPage7.Controls.Add(this.comboBox_ElementAddress7_2);
            this.tabPage7.Controls.Add(this.comboBox_ElementAddress7_1);
            this.tabPage7.Controls.Add(this.comboBox_ElementAddress7_0);
            this.tabPage7.Controls.Add(this.comboBox_DisplayAddress7_3);
            this.tabPage7.Controls.Add(this.label104);
            this.tabPage7.Controls.Add(this.label105);
            this.tabPage7.Controls.Add(this.textBox_Unit7_3);
            this.tabPage7.Controls.Add(this.label107);
            this.tabPage7.Controls.Add(this.textBox_content7_3);
            this.tabPage7.Controls.Add(this.comboBox_DisplayAddress7_2);
            this.tabPage7.Controls.Add(this.label108);
            this.tabPage7.Controls.Add(this.label109);
            this.tabPage7.Controls.Add(this.textBox_Unit7_2);
            this.tabPage7.Controls.Add(this.label111);
            this.tabPage7.Controls.Add(this.textBox_content7_2);
            this.tabPage7.Controls.Add(this.comboBox_DisplayAddress7_1);
            this.tabPage7.Controls.Add(this.label112);
            this.tabPage7.Controls.Add(this.label113);
            this.tabPage7.Controls.Add(this.textBox_Unit7_1);
            this.tabPage7.Controls.Add(this.label115);
            this.tabPage7.Controls.Add(this.textBox_content7_1);
            this.tabPage7.Controls.Add(this.comboBox_DisplayAddress7_0);
            this.tabPage7.Controls.Add(this.label116);
            this.tabPage7.Controls.Add(this.label117);
            this.tabPage7.Controls.Add(this.textBox_Unit7_0);
            this.tabPage7.Controls.Add(this.label119);
            this.tabPage7.Controls.Add(this.textBox_content7_0);
            this.tabPage7.Controls.Add(this.checkBox_Time7);
            this.tabPage7.Controls.Add(this.comboBox_DisplayAddress7);
            this.tabPage7.Controls.Add(this.label120);
            this.tabPage7.Controls.Add(this.comboBox_time7);
            this.tabPage7.Controls.Add(this.textBox_Title7_3);
            this.tabPage7.Controls.Add(this.textBox_Title7_2);
            this.tabPage7.Controls.Add(this.textBox_Title7_0);
            this.tabPage7.Controls.Add(this.textBox_Title7_1);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(1070, 218);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "Interface 7";
            this.tabPage7.UseVisualStyleBackColor = true;
            //
            //label114
            //
            this.label114.AutoSize = true;
            this.label114.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label114.Location = new System.Drawing.Point(873, 95);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(191, 120);
            this.label114.TabIndex = 187;
            this.label114.Text = "注意事项\r\n1, 每个页面最多可添加14个要素；\r\n每个要素可使用当前行的特效；\r\n2，标题，时间的选项与要素选项\r\n无法在同一行显示;在任意行填写\r\n时间或标题后，要素在该" +
                "行显示\r\n会无效；\r\n3， 勾选翻页固定后，第一行显\r\n示效果默认为界面1的设置，其\r\n他页面无法设置";
            //
            //comboBox_Title7_3
            //
            this.comboBox_Title7_3.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBox_Title7_3.FormattingEnabled = true;
            this.comboBox_Title7_3.Location = new System.Drawing.Point(929, 33);
            this.comboBox_Title7_3.Name = "comboBox_Title7_3";
            this.comboBox_Title7_3.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Title7_3.TabIndex = 186;
            this.comboBox_Title7_3.Text = "特技";
            //
            //label101
            //
            this.label101.AutoSize = true;
            this.label101.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label101.Location = new System.Drawing.Point(786, 34);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(137, 12);
            this.label101.TabIndex = 185;
            this.label101.Text = "Row 4 special effects:";
            //
            //comboBox_Title7_1
            //
            this.comboBox_Title7_1.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBox_Title7_1.FormattingEnabled = true;
            this.comboBox_Title7_1.Location = new System.Drawing.Point(929, 6);
            this.comboBox_Title7_1.Name = "comboBox_Title7_1";
            this.comboBox_Title7_1.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Title7_1.TabIndex = 184;
            this.comboBox_Title7_1.Text = "特技";
            //
            //label97
            //
            this.label97.AutoSize = true;
            this.label97.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label97.Location = new System.Drawing.Point(786, 7);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(137, 12);
            this.label97.TabIndex = 183;
            this.label97.Text = "Row 2 special effects:";
            //
            //comboBox_Title7_2
            //
            this.comboBox_Title7_2.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBox_Title7_2.FormattingEnabled = true;
            this.comboBox_Title7_2.Location = new System.Drawing.Point(414, 33);
            this.comboBox_Title7_2.Name = "comboBox_Title7_2";
            this.comboBox_Title7_2.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Title7_2.TabIndex = 182;
            this.comboBox_Title7_2.Text = "特技";
            //
            //label93
            //
            this.label93.AutoSize = true;
            this.label93.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label93.Location = new System.Drawing.Point(271, 36);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(137, 12);
            this.label93.TabIndex = 181;
            this.label93.Text = "Row 3 special effects:";
            //
            //comboBox_Title7_0
            //
            this.comboBox_Title7_0.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBox_Title7_0.FormattingEnabled = true;
            this.comboBox_Title7_0.Location = new System.Drawing.Point(414, 6);
            this.comboBox_Title7_0.Name = "comboBox_Title7_0";
            this.comboBox_Title7_0.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Title7_0.TabIndex = 180;
            this.comboBox_Title7_0.Text = "特技";
            //
            //label89
            //
            this.label89.AutoSize = true;
            this.label89.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label89.Location = new System.Drawing.Point(271, 9);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(137, 12);
            this.label89.TabIndex = 179;
            this.label89.Text = "Row 1 special effects:";
            //
            //button_AdditionElement7
            //
            this.button_AdditionElement7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.button_AdditionElement7.Location = new System.Drawing.Point(929, 59);
            this.button_AdditionElement7.Name = "button_AdditionElement7";
            this.button_AdditionElement7.Size = new System.Drawing.Size(91, 31);
            this.button_AdditionElement7.TabIndex = 168;
            this.button_AdditionElement7.Text = "Add element";
            this.button_AdditionElement7.UseVisualStyleBackColor = true;
            this.button_AdditionElement7.Click += new System.EventHandler(this.button_AdditionElement7_Click);
            //
            //checkBox_title7_3
            //
            this.checkBox_title7_3.AutoSize = true;
            this.checkBox_title7_3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.checkBox_title7_3.Location = new System.Drawing.Point(522, 33);
            this.checkBox_title7_3.Name = "checkBox_title7_3";
            this.checkBox_title7_3.Size = new System.Drawing.Size(96, 16);
            this.checkBox_title7_3.TabIndex = 167;
            this.checkBox_title7_3.Text = "Row 4 topic:";
            this.checkBox_title7_3.UseVisualStyleBackColor = true;
            //
            //checkBox_title7_2
            //
            this.checkBox_title7_2.AutoSize = true;
            this.checkBox_title7_2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.checkBox_title7_2.Location = new System.Drawing.Point(4, 35);
            this.checkBox_title7_2.Name = "checkBox_title7_2";
            this.checkBox_title7_2.Size = new System.Drawing.Size(96, 16);
            this.checkBox_title7_2.TabIndex = 166;
            this.checkBox_title7_2.Text = "Row 3 topic:";
            this.checkBox_title7_2.UseVisualStyleBackColor = true;
            //
            //checkBox_title7_1
            //
            this.checkBox_title7_1.AutoSize = true;
            this.checkBox_title7_1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.checkBox_title7_1.Location = new System.Drawing.Point(522, 8);
            this.checkBox_title7_1.Name = "checkBox_title7_1";
            this.checkBox_title7_1.Size = new System.Drawing.Size(96, 16);
            this.checkBox_title7_1.TabIndex = 165;
            this.checkBox_title7_1.Text = "Row 2 topic:";
            this.checkBox_title7_1.UseVisualStyleBackColor = true;
            //
            //checkBox_title7_0
            //
            this.checkBox_title7_0.AutoSize = true;
            this.checkBox_title7_0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.checkBox_title7_0.Location = new System.Drawing.Point(4, 8);
            this.checkBox_title7_0.Name = "checkBox_title7_0";
            this.checkBox_title7_0.Size = new System.Drawing.Size(96, 16);
            this.checkBox_title7_0.TabIndex = 164;
            this.checkBox_title7_0.Text = "Row 1 topic:";
            this.checkBox_title7_0.UseVisualStyleBackColor = true;
            //
            //checkBox_element7_3
            //
            this.checkBox_element7_3.AutoSize = true;
            this.checkBox_element7_3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.checkBox_element7_3.Location = new System.Drawing.Point(4, 169);
            this.checkBox_element7_3.Name = "checkBox_element7_3";
            this.checkBox_element7_3.Size = new System.Drawing.Size(108, 16);
            this.checkBox_element7_3.TabIndex = 163;
            this.checkBox_element7_3.Text = "Element4 name:";
            this.checkBox_element7_3.UseVisualStyleBackColor = true;
            //
            //checkBox_element7_2
            //
            this.checkBox_element7_2.AutoSize = true;
            this.checkBox_element7_2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.checkBox_element7_2.Location = new System.Drawing.Point(4, 142);
            this.checkBox_element7_2.Name = "checkBox_element7_2";
            this.checkBox_element7_2.Size = new System.Drawing.Size(108, 16);
            this.checkBox_element7_2.TabIndex = 162;
            this.checkBox_element7_2.Text = "Element3 name:";
            this.checkBox_element7_2.UseVisualStyleBackColor = true;
            //
            //checkBox_element7_1
            //
            this.checkBox_element7_1.AutoSize = true;
            this.checkBox_element7_1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.checkBox_element7_1.Location = new System.Drawing.Point(4, 115);
            this.checkBox_element7_1.Name = "checkBox_element7_1";
            this.checkBox_element7_1.Size = new System.Drawing.Size(108, 16);
            this.checkBox_element7_1.TabIndex = 161;
            this.checkBox_element7_1.Text = "Element2 name:";
            this.checkBox_element7_1.UseVisualStyleBackColor = true;
            //
            //checkBox_element7_0
            //
            this.checkBox_element7_0.AutoSize = true;
            this.checkBox_element7_0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.checkBox_element7_0.Location = new System.Drawing.Point(4, 88);
            this.checkBox_element7_0.Name = "checkBox_element7_0";
            this.checkBox_element7_0.Size = new System.Drawing.Size(108, 16);
            this.checkBox_element7_0.TabIndex = 160;
            this.checkBox_element7_0.Text = "Element1 name:";
            this.checkBox_element7_0.UseVisualStyleBackColor = true;
            //
            //comboBox_ElementAddress7_3
            //
            this.comboBox_ElementAddress7_3.FormattingEnabled = true;
            this.comboBox_ElementAddress7_3.Location = new System.Drawing.Point(494, 167);
            this.comboBox_ElementAddress7_3.Name = "comboBox_ElementAddress7_3";
            this.comboBox_ElementAddress7_3.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ElementAddress7_3.TabIndex = 159;
            //
            //comboBox_ElementAddress7_2
            //
            this.comboBox_ElementAddress7_2.FormattingEnabled = true;
            this.comboBox_ElementAddress7_2.Location = new System.Drawing.Point(494, 140);
            this.comboBox_ElementAddress7_2.Name = "comboBox_ElementAddress7_2";
            this.comboBox_ElementAddress7_2.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ElementAddress7_2.TabIndex = 158;
            //
            //comboBox_ElementAddress7_1
            //
            this.comboBox_ElementAddress7_1.FormattingEnabled = true;
            this.comboBox_ElementAddress7_1.Location = new System.Drawing.Point(494, 113);
            this.comboBox_ElementAddress7_1.Name = "comboBox_ElementAddress7_1";
            this.comboBox_ElementAddress7_1.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ElementAddress7_1.TabIndex = 157;
            //
            //comboBox_ElementAddress7_0
            //
            this.comboBox_ElementAddress7_0.FormattingEnabled = true;
            this.comboBox_ElementAddress7_0.Location = new System.Drawing.Point(494, 86);
            this.comboBox_ElementAddress7_0.Name = "comboBox_ElementAddress7_0";
            this.comboBox_ElementAddress7_0.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ElementAddress7_0.TabIndex = 156;
            //
            //comboBox_DisplayAddress7_3
            //
            this.comboBox_DisplayAddress7_3.FormattingEnabled = true;
            this.comboBox_DisplayAddress7_3.Location = new System.Drawing.Point(710, 167);
            this.comboBox_DisplayAddress7_3.Name = "comboBox_DisplayAddress7_3";
            this.comboBox_DisplayAddress7_3.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress7_3.TabIndex = 155;
            //
            //label104
            //
            this.label104.AutoSize = true;
            this.label104.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label104.Location = new System.Drawing.Point(621, 170);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(83, 12);
            this.label104.TabIndex = 154;
            this.label104.Text = "Display area:";
            //
            //label105
            //
            this.label105.AutoSize = true;
            this.label105.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label105.Location = new System.Drawing.Point(371, 170);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(119, 12);
            this.label105.TabIndex = 153;
            this.label105.Text = "Data point address:";
            //
            //textBox_Unit7_3
            //
            this.textBox_Unit7_3.Location = new System.Drawing.Point(265, 167);
            this.textBox_Unit7_3.MaxLength = 6;
            this.textBox_Unit7_3.Name = "textBox_Unit7_3";
            this.textBox_Unit7_3.Size = new System.Drawing.Size(100, 21);
            this.textBox_Unit7_3.TabIndex = 152;
            //
            //label107
            //
            this.label107.AutoSize = true;
            this.label107.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label107.Location = new System.Drawing.Point(224, 170);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(35, 12);
            this.label107.TabIndex = 150;
            this.label107.Text = "Unit:";
            //
            //textBox_content7_3
            //
            this.textBox_content7_3.Location = new System.Drawing.Point(118, 167);
            this.textBox_content7_3.MaxLength = 10;
            this.textBox_content7_3.Name = "textBox_content7_3";
            this.textBox_content7_3.Size = new System.Drawing.Size(100, 21);
            this.textBox_content7_3.TabIndex = 149;
            //
            //comboBox_DisplayAddress7_2
            //
            this.comboBox_DisplayAddress7_2.FormattingEnabled = true;
            this.comboBox_DisplayAddress7_2.Location = new System.Drawing.Point(710, 140);
            this.comboBox_DisplayAddress7_2.Name = "comboBox_DisplayAddress7_2";
            this.comboBox_DisplayAddress7_2.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress7_2.TabIndex = 148;
            //
            //label108
            //
            this.label108.AutoSize = true;
            this.label108.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label108.Location = new System.Drawing.Point(621, 143);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(83, 12);
            this.label108.TabIndex = 147;
            this.label108.Text = "Display area:";
            //
            //label109
            //
            this.label109.AutoSize = true;
            this.label109.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label109.Location = new System.Drawing.Point(371, 143);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(119, 12);
            this.label109.TabIndex = 146;
            this.label109.Text = "Data point address:";
            //
            //textBox_Unit7_2
            //
            this.textBox_Unit7_2.Location = new System.Drawing.Point(265, 140);
            this.textBox_Unit7_2.MaxLength = 6;
            this.textBox_Unit7_2.Name = "textBox_Unit7_2";
            this.textBox_Unit7_2.Size = new System.Drawing.Size(100, 21);
            this.textBox_Unit7_2.TabIndex = 145;
            //
            //label111
            //
            this.label111.AutoSize = true;
            this.label111.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label111.Location = new System.Drawing.Point(224, 143);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(35, 12);
            this.label111.TabIndex = 143;
            this.label111.Text = "Unit:";
            //
            //textBox_content7_2
            //
            this.textBox_content7_2.Location = new System.Drawing.Point(118, 140);
            this.textBox_content7_2.MaxLength = 10;
            this.textBox_content7_2.Name = "textBox_content7_2";
            this.textBox_content7_2.Size = new System.Drawing.Size(100, 21);
            this.textBox_content7_2.TabIndex = 142;
            //
            //comboBox_DisplayAddress7_1
            //
            this.comboBox_DisplayAddress7_1.FormattingEnabled = true;
            this.comboBox_DisplayAddress7_1.Location = new System.Drawing.Point(710, 113);
            this.comboBox_DisplayAddress7_1.Name = "comboBox_DisplayAddress7_1";
            this.comboBox_DisplayAddress7_1.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress7_1.TabIndex = 141;
            //
            //label112
            //
            this.label112.AutoSize = true;
            this.label112.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label112.Location = new System.Drawing.Point(621, 116);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(83, 12);
            this.label112.TabIndex = 140;
            this.label112.Text = "Display area:";
            //
            //label113
            //
            this.label113.AutoSize = true;
            this.label113.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label113.Location = new System.Drawing.Point(371, 116);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(119, 12);
            this.label113.TabIndex = 139;
            this.label113.Text = "Data point address:";
            //
            //textBox_Unit7_1
            //
            this.textBox_Unit7_1.Location = new System.Drawing.Point(265, 113);
            this.textBox_Unit7_1.MaxLength = 6;
            this.textBox_Unit7_1.Name = "textBox_Unit7_1";
            this.textBox_Unit7_1.Size = new System.Drawing.Size(100, 21);
            this.textBox_Unit7_1.TabIndex = 138;
            //
            //label115
            //
            this.label115.AutoSize = true;
            this.label115.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label115.Location = new System.Drawing.Point(224, 116);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(35, 12);
            this.label115.TabIndex = 136;
            this.label115.Text = "Unit:";
            //
            //textBox_content7_1
            //
            this.textBox_content7_1.Location = new System.Drawing.Point(118, 113);
            this.textBox_content7_1.MaxLength = 10;
            this.textBox_content7_1.Name = "textBox_content7_1";
            this.textBox_content7_1.Size = new System.Drawing.Size(100, 21);
            this.textBox_content7_1.TabIndex = 135;
            //
            //comboBox_DisplayAddress7_0
            //
            this.comboBox_DisplayAddress7_0.FormattingEnabled = true;
            this.comboBox_DisplayAddress7_0.Location = new System.Drawing.Point(710, 86);
            this.comboBox_DisplayAddress7_0.Name = "comboBox_DisplayAddress7_0";
            this.comboBox_DisplayAddress7_0.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress7_0.TabIndex = 134;
            //
            //label116
            //
            this.label116.AutoSize = true;
            this.label116.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label116.Location = new System.Drawing.Point(621, 89);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(83, 12);
            this.label116.TabIndex = 133;
            this.label116.Text = "Display area:";
            //
            //label117
            //
            this.label117.AutoSize = true;
            this.label117.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label117.Location = new System.Drawing.Point(371, 89);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(119, 12);
            this.label117.TabIndex = 132;
            this.label117.Text = "Data point address:";
            //
            //textBox_Unit7_0
            //
            this.textBox_Unit7_0.Location = new System.Drawing.Point(265, 86);
            this.textBox_Unit7_0.MaxLength = 6;
            this.textBox_Unit7_0.Name = "textBox_Unit7_0";
            this.textBox_Unit7_0.Size = new System.Drawing.Size(100, 21);
            this.textBox_Unit7_0.TabIndex = 131;
            //
            //label119
            //
            this.label119.AutoSize = true;
            this.label119.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label119.Location = new System.Drawing.Point(224, 89);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(35, 12);
            this.label119.TabIndex = 129;
            this.label119.Text = "Unit:";
            //
            //textBox_content7_0
            //
            this.textBox_content7_0.Location = new System.Drawing.Point(118, 86);
            this.textBox_content7_0.MaxLength = 10;
            this.textBox_content7_0.Name = "textBox_content7_0";
            this.textBox_content7_0.Size = new System.Drawing.Size(100, 21);
            this.textBox_content7_0.TabIndex = 128;
            //
            //checkBox_Time7
            //
            this.checkBox_Time7.AutoSize = true;
            this.checkBox_Time7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.checkBox_Time7.Location = new System.Drawing.Point(4, 62);
            this.checkBox_Time7.Name = "checkBox_Time7";
            this.checkBox_Time7.Size = new System.Drawing.Size(96, 16);
            this.checkBox_Time7.TabIndex = 127;
            this.checkBox_Time7.Text = "Time format:";
            this.checkBox_Time7.UseVisualStyleBackColor = true;
            //
            //comboBox_DisplayAddress7
            //
            this.comboBox_DisplayAddress7.FormattingEnabled = true;
            this.comboBox_DisplayAddress7.Location = new System.Drawing.Point(478, 60);
            this.comboBox_DisplayAddress7.Name = "comboBox_DisplayAddress7";
            this.comboBox_DisplayAddress7.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress7.TabIndex = 126;
            //
            //label120
            //
            this.label120.AutoSize = true;
            this.label120.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label120.Location = new System.Drawing.Point(389, 63);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(83, 12);
            this.label120.TabIndex = 125;
            this.label120.Text = "Display area:";
            //
            //comboBox_time7
            //
            this.comboBox_time7.FormattingEnabled = true;
            this.comboBox_time7.Location = new System.Drawing.Point(100, 60);
            this.comboBox_time7.Name = "comboBox_time7";
            this.comboBox_time7.Size = new System.Drawing.Size(283, 20);
            this.comboBox_time7.TabIndex = 124;
            //
            //textBox_Title7_3
            //
            this.textBox_Title7_3.Location = new System.Drawing.Point(618, 31);
            this.textBox_Title7_3.MaxLength = 20;
            this.textBox_Title7_3.Name = "textBox_Title7_3";
            this.textBox_Title7_3.Size = new System.Drawing.Size(162, 21);
            this.textBox_Title7_3.TabIndex = 123;
            //
            //textBox_Title7_2
            //
            this.textBox_Title7_2.Location = new System.Drawing.Point(100, 33);
            this.textBox_Title7_2.MaxLength = 20;
            this.textBox_Title7_2.Name = "textBox_Title7_2";
            this.textBox_Title7_2.Size = new System.Drawing.Size(162, 21);
            this.textBox_Title7_2.TabIndex = 122;
            //
            //textBox_Title7_0
            //
            this.textBox_Title7_0.Location = new System.Drawing.Point(100, 6);
            this.textBox_Title7_0.MaxLength = 20;
            this.textBox_Title7_0.Name = "textBox_Title7_0";
            this.textBox_Title7_0.Size = new System.Drawing.Size(162, 21);
            this.textBox_Title7_0.TabIndex = 121;
            //
            //textBox_Title7_1
            //
            this.textBox_Title7_1.Location = new System.Drawing.Point(618, 4);
            this.textBox_Title7_1.MaxLength = 20;
            this.textBox_Title7_1.Name = "textBox_Title7_1";
            this.textBox_Title7_1.Size = new System.Drawing.Size(162, 21);
            this.textBox_Title7_1.TabIndex = 120;
            //
            //tabPage8
            //
            this.tabPage8.AutoScroll = true;
            this.tabPage8.Controls.Add(this.label118);
            this.tabPage8.Controls.Add(this.comboBox_Title8_3);
            this.tabPage8.Controls.Add(this.label135);
            this.tabPage8.Controls.Add(this.comboBox_Title8_1);
            this.tabPage8.Controls.Add(this.label131);
            this.tabPage8.Controls.Add(this.comboBox_Title8_2);
            this.tabPage8.Controls.Add(this.label127);
            this.tabPage8.Controls.Add(this.comboBox_Title8_0);
            this.tabPage8.Controls.Add(this.label123);
            this.tabPage8.Controls.Add(this.button_AdditionElement8);
            this.tabPage8.Controls.Add(this.checkBox_title8_3);
            this.tabPage8.Controls.Add(this.checkBox_title8_2);
            this.tabPage8.Controls.Add(this.checkBox_title8_1);
            this.tabPage8.Controls.Add(this.checkBox_title8_0);
            this.tabPage8.Controls.Add(this.checkBox_element8_3);
            this.tabPage8.Controls.Add(this.checkBox_element8_2);
            this.tabPage8.Controls.Add(this.checkBox_element8_1);
            this.tabPage8.Controls.Add(this.checkBox_element8_0);
            this.tabPage8.Controls.Add(this.comboBox_ElementAddress8_3);
            this.tabPage8.Controls.Add(this.comboBox_ElementAddress8_2);
            this.tabPage8.Controls.Add(this.comboBox_ElementAddress8_1);
            this.tabPage8.Controls.Add(this.comboBox_ElementAddress8_0);
            this.tabPage8.Controls.Add(this.comboBox_DisplayAddress8_3);
            this.tabPage8.Controls.Add(this.label121);
            this.tabPage8.Controls.Add(this.label122);
            this.tabPage8.Controls.Add(this.textBox_Unit8_3);
            this.tabPage8.Controls.Add(this.label124);
            this.tabPage8.Controls.Add(this.textBox_content8_3);
            this.tabPage8.Controls.Add(this.comboBox_DisplayAddress8_2);
            this.tabPage8.Controls.Add(this.label125);
            this.tabPage8.Controls.Add(this.label126);
            this.tabPage8.Controls.Add(this.textBox_Unit8_2);
            this.tabPage8.Controls.Add(this.label128);
            this.tabPage8.Controls.Add(this.textBox_content8_2);
            this.tabPage8.Controls.Add(this.comboBox_DisplayAddress8_1);
            this.tabPage8.Controls.Add(this.label129);
            this.tabPage8.Controls.Add(this.label130);
            this.tabPage8.Controls.Add(this.textBox_Unit8_1);
            this.tabPage8.Controls.Add(this.label132);
            this.tabPage8.Controls.Add(this.textBox_content8_1);
            this.tabPage8.Controls.Add(this.comboBox_DisplayAddress8_0);
            this.tabPage8.Controls.Add(this.label133);
            this.tabPage8.Controls.Add(this.label134);
            this.tabPage8.Controls.Add(this.textBox_Unit8_0);
            this.tabPage8.Controls.Add(this.label136);
            this.tabPage8.Controls.Add(this.textBox_content8_0);
            this.tabPage8.Controls.Add(this.checkBox_Time8);
            this.tabPage8.Controls.Add(this.comboBox_DisplayAddress8);
            this.tabPage8.Controls.Add(this.label137);
            this.tabPage8.Controls.Add(this.comboBox_time8);
            this.tabPage8.Controls.Add(this.textBox_Title8_3);
            this.tabPage8.Controls.Add(this.textBox_Title8_2);
            this.tabPage8.Controls.Add(this.textBox_Title8_0);
            this.tabPage8.Controls.Add(this.textBox_Title8_1);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(1070, 218);
            this.tabPage8.TabIndex = 7;
            this.tabPage8.Text = "Interface 8";
            this.tabPage8.UseVisualStyleBackColor = true;
            //
            //label118
            //
            this.label118.AutoSize = true;
            this.label118.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label118.Location = new System.Drawing.Point(873, 95);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(191, 120);
            this.label118.TabIndex = 187;
            this.label118.Text = "注意事项\r\n1, 每个页面最多可添加14个要素；\r\n每个要素可使用当前行的特效；\r\n2，标题，时间的选项与要素选项\r\n无法在同一行显示;在任意行填写\r\n时间或标题后，要素在该" +
                "行显示\r\n会无效；\r\n3， 勾选翻页固定后，第一行显\r\n示效果默认为界面1的设置，其\r\n他页面无法设置";
            //
            //comboBox_Title8_3
            //
            this.comboBox_Title8_3.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBox_Title8_3.FormattingEnabled = true;
            this.comboBox_Title8_3.Location = new System.Drawing.Point(929, 33);
            this.comboBox_Title8_3.Name = "comboBox_Title8_3";
            this.comboBox_Title8_3.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Title8_3.TabIndex = 186;
            //
            //label135
            //
            this.label135.AutoSize = true;
            this.label135.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label135.Location = new System.Drawing.Point(786, 34);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(137, 12);
            this.label135.TabIndex = 185;
            this.label135.Text = "Row 4 special effects:";
            //
            //comboBox_Title8_1
            //
            this.comboBox_Title8_1.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBox_Title8_1.FormattingEnabled = true;
            this.comboBox_Title8_1.Location = new System.Drawing.Point(929, 6);
            this.comboBox_Title8_1.Name = "comboBox_Title8_1";
            this.comboBox_Title8_1.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Title8_1.TabIndex = 184;
            //
            //label131
            //
            this.label131.AutoSize = true;
            this.label131.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label131.Location = new System.Drawing.Point(786, 7);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(137, 12);
            this.label131.TabIndex = 183;
            this.label131.Text = "Row 2 special effects:";
            //
            //comboBox_Title8_2
            //
            this.comboBox_Title8_2.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBox_Title8_2.FormattingEnabled = true;
            this.comboBox_Title8_2.Location = new System.Drawing.Point(414, 33);
            this.comboBox_Title8_2.Name = "comboBox_Title8_2";
            this.comboBox_Title8_2.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Title8_2.TabIndex = 182;
            //
            //label127
            //
            this.label127.AutoSize = true;
            this.label127.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label127.Location = new System.Drawing.Point(271, 36);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(137, 12);
            this.label127.TabIndex = 181;
            this.label127.Text = "Row 3 special effects:";
            //
            //comboBox_Title8_0
            //
            this.comboBox_Title8_0.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBox_Title8_0.FormattingEnabled = true;
            this.comboBox_Title8_0.Location = new System.Drawing.Point(414, 6);
            this.comboBox_Title8_0.Name = "comboBox_Title8_0";
            this.comboBox_Title8_0.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Title8_0.TabIndex = 180;
            //
            //label123
            //
            this.label123.AutoSize = true;
            this.label123.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.label123.Location = new System.Drawing.Point(271, 9);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(137, 12);
            this.label123.TabIndex = 179;
            this.label123.Text = "Row 1 special effects:";
            //
            //button_AdditionElement8
            //
            this.button_AdditionElement8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.button_AdditionElement8.Location = new System.Drawing.Point(929, 59);
            this.button_AdditionElement8.Name = "button_AdditionElement8";
            this.button_AdditionElement8.Size = new System.Drawing.Size(91, 31);
            this.button_AdditionElement8.TabIndex = 168;
            this.button_AdditionElement8.Text = "Add element";
            this.button_AdditionElement8.UseVisualStyleBackColor = true;
            this.button_AdditionElement8.Click += new System.EventHandler(this.button_AdditionElement8_Click);
            //
            //checkBox_title8_3
            //
            this.checkBox_title8_3.AutoSize = true;
            this.checkBox_title8_3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.checkBox_title8_3.Location = new System.Drawing.Point(522, 33);
            this.checkBox_title8_3.Name = "checkBox_title8_3";
            this.checkBox_title8_3.Size = new System.Drawing.Size(96, 16);
            this.checkBox_title8_3.TabIndex = 167;
            this.checkBox_title8_3.Text = "Row 4 topic:";
            this.checkBox_title8_3.UseVisualStyleBackColor = true;
            //
            //checkBox_title8_2
            //
            this.checkBox_title8_2.AutoSize = true;
            this.checkBox_title8_2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.checkBox_title8_2.Location = new System.Drawing.Point(4, 35);
            this.checkBox_title8_2.Name = "checkBox_title8_2";
            this.checkBox_title8_2.Size = new System.Drawing.Size(96, 16);
            this.checkBox_title8_2.TabIndex = 166;
            this.checkBox_title8_2.Text = "Row 3 topic:";
            this.checkBox_title8_2.UseVisualStyleBackColor = true;
            //
            //checkBox_title8_1
            //
            this.checkBox_title8_1.AutoSize = true;
            this.checkBox_title8_1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.checkBox_title8_1.Location = new System.Drawing.Point(522, 8);
            this.checkBox_title8_1.Name = "checkBox_title8_1";
            this.checkBox_title8_1.Size = new System.Drawing.Size(96, 16);
            this.checkBox_title8_1.TabIndex = 165;
            this.checkBox_title8_1.Text = "Row 2 topic:";
            this.checkBox_title8_1.UseVisualStyleBackColor = true;
            //
            //checkBox_title8_0
            //
            this.checkBox_title8_0.AutoSize = true;
            this.checkBox_title8_0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.checkBox_title8_0.Location = new System.Drawing.Point(4, 8);
            this.checkBox_title8_0.Name = "checkBox_title8_0";
            this.checkBox_title8_0.Size = new System.Drawing.Size(96, 16);
            this.checkBox_title8_0.TabIndex = 164;
            this.checkBox_title8_0.Text = "Row 1 topic:";
            this.checkBox_title8_0.UseVisualStyleBackColor = true;
            //
            //checkBox_element8_3
            //
            this.checkBox_element8_3.AutoSize = true;
            this.checkBox_element8_3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.checkBox_element8_3.Location = new System.Drawing.Point(4, 169);
            this.checkBox_element8_3.Name = "checkBox_element8_3";
            this.checkBox_element8_3.Size = new System.Drawing.Size(108, 16);
            this.checkBox_element8_3.TabIndex = 163;
            this.checkBox_element8_3.Text = "Element4 name:";
            this.checkBox_element8_3.UseVisualStyleBackColor = true;
            //
            //checkBox_element8_2
            //
            this.checkBox_element8_2.AutoSize = true;
            this.checkBox_element8_2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.checkBox_element8_2.Location = new System.Drawing.Point(4, 142);
            this.checkBox_element8_2.Name = "checkBox_element8_2";
            this.checkBox_element8_2.Size = new System.Drawing.Size(108, 16);
            this.checkBox_element8_2.TabIndex = 162;
            this.checkBox_element8_2.Text = "Element3 name:";
            this.checkBox_element8_2.UseVisualStyleBackColor = true;
            //
            //checkBox_element8_1
            //
            this.checkBox_element8_1.AutoSize = true;
            this.checkBox_element8_1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.checkBox_element8_1.Location = new System.Drawing.Point(4, 115);
            this.checkBox_element8_1.Name = "checkBox_element8_1";
            this.checkBox_element8_1.Size = new System.Drawing.Size(108, 16);
            this.checkBox_element8_1.TabIndex = 161;
            this.checkBox_element8_1.Text = "Element2 name:";
            this.checkBox_element8_1.UseVisualStyleBackColor = true;
            //
            //checkBox_element8_0
            //
            this.checkBox_element8_0.AutoSize = true;
            this.checkBox_element8_0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.checkBox_element8_0.Location = new System.Drawing.Point(4, 88);
            this.checkBox_element8_0.Name = "checkBox_element8_0";
        }
    }
}
