/*
 * Places the remaining row controls and labels, attaches the top-level controls, then ends
 * initialization and resumes layout.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MelroVo
{
    public partial class Form_LED : Form
    {
        /// <summary>
        /// EndInit and ResumeLayout come after all property settings, so layout is computed once at
        /// the end.
        /// </summary>
        private void InitializeComponentPart5()
        {


            this.checkBox_element8_0.Size = new System.Drawing.Size(108, 16);
            this.checkBox_element8_0.TabIndex = 160;
            this.checkBox_element8_0.Text = "Element1 name:";
            this.checkBox_element8_0.UseVisualStyleBackColor = true;

            this.comboBox_ElementAddress8_3.FormattingEnabled = true;
            this.comboBox_ElementAddress8_3.Location = new System.Drawing.Point(494, 167);
            this.comboBox_ElementAddress8_3.Name = "comboBox_ElementAddress8_3";
            this.comboBox_ElementAddress8_3.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ElementAddress8_3.TabIndex = 159;

            this.comboBox_ElementAddress8_2.FormattingEnabled = true;
            this.comboBox_ElementAddress8_2.Location = new System.Drawing.Point(494, 140);
            this.comboBox_ElementAddress8_2.Name = "comboBox_ElementAddress8_2";
            this.comboBox_ElementAddress8_2.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ElementAddress8_2.TabIndex = 158;

            this.comboBox_ElementAddress8_1.FormattingEnabled = true;
            this.comboBox_ElementAddress8_1.Location = new System.Drawing.Point(494, 113);
            this.comboBox_ElementAddress8_1.Name = "comboBox_ElementAddress8_1";
            this.comboBox_ElementAddress8_1.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ElementAddress8_1.TabIndex = 157;

            this.comboBox_ElementAddress8_0.FormattingEnabled = true;
            this.comboBox_ElementAddress8_0.Location = new System.Drawing.Point(494, 86);
            this.comboBox_ElementAddress8_0.Name = "comboBox_ElementAddress8_0";
            this.comboBox_ElementAddress8_0.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ElementAddress8_0.TabIndex = 156;

            this.comboBox_DisplayAddress8_3.FormattingEnabled = true;
            this.comboBox_DisplayAddress8_3.Location = new System.Drawing.Point(710, 167);
            this.comboBox_DisplayAddress8_3.Name = "comboBox_DisplayAddress8_3";
            this.comboBox_DisplayAddress8_3.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress8_3.TabIndex = 155;

            this.label121.AutoSize = true;
            this.label121.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label121.Location = new System.Drawing.Point(621, 170);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(83, 12);
            this.label121.TabIndex = 154;
            this.label121.Text = "Display area:";

            this.label122.AutoSize = true;
            this.label122.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label122.Location = new System.Drawing.Point(371, 170);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(119, 12);
            this.label122.TabIndex = 153;
            this.label122.Text = "Data point address:";

            this.textBox_Unit8_3.Location = new System.Drawing.Point(265, 167);
            this.textBox_Unit8_3.MaxLength = 6;
            this.textBox_Unit8_3.Name = "textBox_Unit8_3";
            this.textBox_Unit8_3.Size = new System.Drawing.Size(100, 21);
            this.textBox_Unit8_3.TabIndex = 152;

            this.label124.AutoSize = true;
            this.label124.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label124.Location = new System.Drawing.Point(224, 170);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(35, 12);
            this.label124.TabIndex = 150;
            this.label124.Text = "Unit:";

            this.textBox_content8_3.Location = new System.Drawing.Point(118, 167);
            this.textBox_content8_3.MaxLength = 10;
            this.textBox_content8_3.Name = "textBox_content8_3";
            this.textBox_content8_3.Size = new System.Drawing.Size(100, 21);
            this.textBox_content8_3.TabIndex = 149;

            this.comboBox_DisplayAddress8_2.FormattingEnabled = true;
            this.comboBox_DisplayAddress8_2.Location = new System.Drawing.Point(710, 140);
            this.comboBox_DisplayAddress8_2.Name = "comboBox_DisplayAddress8_2";
            this.comboBox_DisplayAddress8_2.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress8_2.TabIndex = 148;

            this.label125.AutoSize = true;
            this.label125.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label125.Location = new System.Drawing.Point(621, 143);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(83, 12);
            this.label125.TabIndex = 147;
            this.label125.Text = "Display area:";

            this.label126.AutoSize = true;
            this.label126.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label126.Location = new System.Drawing.Point(371, 143);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(119, 12);
            this.label126.TabIndex = 146;
            this.label126.Text = "Data point address:";

            this.textBox_Unit8_2.Location = new System.Drawing.Point(265, 140);
            this.textBox_Unit8_2.MaxLength = 6;
            this.textBox_Unit8_2.Name = "textBox_Unit8_2";
            this.textBox_Unit8_2.Size = new System.Drawing.Size(100, 21);
            this.textBox_Unit8_2.TabIndex = 145;

            this.label128.AutoSize = true;
            this.label128.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label128.Location = new System.Drawing.Point(224, 143);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(35, 12);
            this.label128.TabIndex = 143;
            this.label128.Text = "Unit:";

            this.textBox_content8_2.Location = new System.Drawing.Point(118, 140);
            this.textBox_content8_2.MaxLength = 10;
            this.textBox_content8_2.Name = "textBox_content8_2";
            this.textBox_content8_2.Size = new System.Drawing.Size(100, 21);
            this.textBox_content8_2.TabIndex = 142;

            this.comboBox_DisplayAddress8_1.FormattingEnabled = true;
            this.comboBox_DisplayAddress8_1.Location = new System.Drawing.Point(710, 113);
            this.comboBox_DisplayAddress8_1.Name = "comboBox_DisplayAddress8_1";
            this.comboBox_DisplayAddress8_1.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress8_1.TabIndex = 141;

            this.label129.AutoSize = true;
            this.label129.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label129.Location = new System.Drawing.Point(621, 116);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(83, 12);
            this.label129.TabIndex = 140;
            this.label129.Text = "Display area:";

            this.label130.AutoSize = true;
            this.label130.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label130.Location = new System.Drawing.Point(371, 116);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(119, 12);
            this.label130.TabIndex = 139;
            this.label130.Text = "Data point address:";

            this.textBox_Unit8_1.Location = new System.Drawing.Point(265, 113);
            this.textBox_Unit8_1.MaxLength = 6;
            this.textBox_Unit8_1.Name = "textBox_Unit8_1";
            this.textBox_Unit8_1.Size = new System.Drawing.Size(100, 21);
            this.textBox_Unit8_1.TabIndex = 138;

            this.label132.AutoSize = true;
            this.label132.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label132.Location = new System.Drawing.Point(224, 116);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(35, 12);
            this.label132.TabIndex = 136;
            this.label132.Text = "Unit:";

            this.textBox_content8_1.Location = new System.Drawing.Point(118, 113);
            this.textBox_content8_1.MaxLength = 10;
            this.textBox_content8_1.Name = "textBox_content8_1";
            this.textBox_content8_1.Size = new System.Drawing.Size(100, 21);
            this.textBox_content8_1.TabIndex = 135;

            this.comboBox_DisplayAddress8_0.FormattingEnabled = true;
            this.comboBox_DisplayAddress8_0.Location = new System.Drawing.Point(710, 86);
            this.comboBox_DisplayAddress8_0.Name = "comboBox_DisplayAddress8_0";
            this.comboBox_DisplayAddress8_0.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress8_0.TabIndex = 134;

            this.label133.AutoSize = true;
            this.label133.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label133.Location = new System.Drawing.Point(621, 89);
            this.label133.Name = "label133";
            this.label133.Size = new System.Drawing.Size(83, 12);
            this.label133.TabIndex = 133;
            this.label133.Text = "Display area:";

            this.label134.AutoSize = true;
            this.label134.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label134.Location = new System.Drawing.Point(371, 89);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(119, 12);
            this.label134.TabIndex = 132;
            this.label134.Text = "Data point address:";

            this.textBox_Unit8_0.Location = new System.Drawing.Point(265, 86);
            this.textBox_Unit8_0.MaxLength = 6;
            this.textBox_Unit8_0.Name = "textBox_Unit8_0";
            this.textBox_Unit8_0.Size = new System.Drawing.Size(100, 21);
            this.textBox_Unit8_0.TabIndex = 131;

            this.label136.AutoSize = true;
            this.label136.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label136.Location = new System.Drawing.Point(224, 89);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(35, 12);
            this.label136.TabIndex = 129;
            this.label136.Text = "Unit:";

            this.textBox_content8_0.Location = new System.Drawing.Point(118, 86);
            this.textBox_content8_0.MaxLength = 10;
            this.textBox_content8_0.Name = "textBox_content8_0";
            this.textBox_content8_0.Size = new System.Drawing.Size(100, 21);
            this.textBox_content8_0.TabIndex = 128;

            this.checkBox_Time8.AutoSize = true;
            this.checkBox_Time8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_Time8.Location = new System.Drawing.Point(4, 62);
            this.checkBox_Time8.Name = "checkBox_Time8";
            this.checkBox_Time8.Size = new System.Drawing.Size(96, 16);
            this.checkBox_Time8.TabIndex = 127;
            this.checkBox_Time8.Text = "Time format:";
            this.checkBox_Time8.UseVisualStyleBackColor = true;

            this.comboBox_DisplayAddress8.FormattingEnabled = true;
            this.comboBox_DisplayAddress8.Location = new System.Drawing.Point(478, 60);
            this.comboBox_DisplayAddress8.Name = "comboBox_DisplayAddress8";
            this.comboBox_DisplayAddress8.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DisplayAddress8.TabIndex = 126;

            this.label137.AutoSize = true;
            this.label137.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label137.Location = new System.Drawing.Point(389, 63);
            this.label137.Name = "label137";
            this.label137.Size = new System.Drawing.Size(83, 12);
            this.label137.TabIndex = 125;
            this.label137.Text = "Display area:";

            this.comboBox_time8.FormattingEnabled = true;
            this.comboBox_time8.Location = new System.Drawing.Point(100, 60);
            this.comboBox_time8.Name = "comboBox_time8";
            this.comboBox_time8.Size = new System.Drawing.Size(283, 20);
            this.comboBox_time8.TabIndex = 124;

            this.textBox_Title8_3.Location = new System.Drawing.Point(618, 31);
            this.textBox_Title8_3.MaxLength = 20;
            this.textBox_Title8_3.Name = "textBox_Title8_3";
            this.textBox_Title8_3.Size = new System.Drawing.Size(162, 21);
            this.textBox_Title8_3.TabIndex = 123;

            this.textBox_Title8_2.Location = new System.Drawing.Point(100, 33);
            this.textBox_Title8_2.MaxLength = 20;
            this.textBox_Title8_2.Name = "textBox_Title8_2";
            this.textBox_Title8_2.Size = new System.Drawing.Size(162, 21);
            this.textBox_Title8_2.TabIndex = 122;

            this.textBox_Title8_0.Location = new System.Drawing.Point(100, 6);
            this.textBox_Title8_0.MaxLength = 20;
            this.textBox_Title8_0.Name = "textBox_Title8_0";
            this.textBox_Title8_0.Size = new System.Drawing.Size(162, 21);
            this.textBox_Title8_0.TabIndex = 121;

            this.textBox_Title8_1.Location = new System.Drawing.Point(618, 4);
            this.textBox_Title8_1.MaxLength = 20;
            this.textBox_Title8_1.Name = "textBox_Title8_1";
            this.textBox_Title8_1.Size = new System.Drawing.Size(162, 21);
            this.textBox_Title8_1.TabIndex = 120;

            this.label138.AutoSize = true;
            this.label138.Font = new System.Drawing.Font("宋体", 9F);
            this.label138.Location = new System.Drawing.Point(452, 40);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(23, 12);
            this.label138.TabIndex = 67;
            this.label138.Text = "PCS";

            this.label139.AutoSize = true;
            this.label139.Font = new System.Drawing.Font("宋体", 9F);
            this.label139.Location = new System.Drawing.Point(453, 65);
            this.label139.Name = "label139";
            this.label139.Size = new System.Drawing.Size(23, 12);
            this.label139.TabIndex = 68;
            this.label139.Text = "Dot";

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1097, 697);

            this.Controls.Add(this.Tab);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel_LED);
            this.Controls.Add(this.comboBox_gLanguageType);
            this.Controls.Add(this.label_gLanguageType);
            this.Controls.Add(this.comboBox_A_ProgramInMode);
            this.Controls.Add(this.comboBox_gChangeDataDirection);
            this.Controls.Add(this.label_gChangeDataDirection);
            this.Controls.Add(this.label_A_ProgramInMode);
            this.Name = "Form_LED";
            this.Text = "Form_LED";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gSignHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gSignWidth)).EndInit();

            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.Tab.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();


        }
    }
}
