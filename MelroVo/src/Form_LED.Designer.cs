using System;
namespace MelroVo
{
    partial class Form_LED
    {
        private void ADD_Element7()
        {
            if (widget_Number7 == 10)
            {
                System.Windows.Forms.MessageBox.Show("Cannot add more elements");
                return;
            }            
            widget_Number7++;
            #region 元素名称复选框
            System.Windows.Forms.CheckBox checkBox_Element7 = new System.Windows.Forms.CheckBox();
            checkBox_Element7.Text = "Element" + (this.widget_Number7 + 4) + "name:";
            #region 修改字号
            //修改字号
            checkBox_Element7.Font = new System.Drawing.Font("宋体", checkBox_Element7.Font.Size, checkBox_Element7.Font.Style);
            checkBox_Element7.Font = new System.Drawing.Font(checkBox_Element7.Font.FontFamily, 9, checkBox_Element7.Font.Style);
            #endregion
            checkBox_Element7.Location = new System.Drawing.Point(4, 169 + 27 * this.widget_Number7);
            checkBox_Element7.Size = new System.Drawing.Size(73, 20);
            this.checkBox_Element7.Add(checkBox_Element7);
            this.tabPage7.Controls.Add(checkBox_Element7);
            #endregion

            #region 名称输入框
            System.Windows.Forms.TextBox textBox_Content7 = new System.Windows.Forms.TextBox();
            textBox_Content7.Location = new System.Drawing.Point(100, 167 + 27 * this.widget_Number7);
            textBox_Content7.Size = new System.Drawing.Size(100, 21);
            //修改字号
            textBox_Content7.Font = new System.Drawing.Font("宋体", textBox_Content7.Font.Size, textBox_Content7.Font.Style);
            textBox_Content7.Font = new System.Drawing.Font(textBox_Content7.Font.FontFamily, 9, textBox_Content7.Font.Style);
            this.textBox_Content7.Add(textBox_Content7);
            this.tabPage7.Controls.Add(textBox_Content7);
            #endregion

            #region 单位说明标签
            System.Windows.Forms.Label Unit7_label = new System.Windows.Forms.Label();
            Unit7_label.Text = "Unit:";
            Unit7_label.Location = new System.Drawing.Point(206, 170 + 27 * this.widget_Number7);
            Unit7_label.Size = new System.Drawing.Size(35, 12);
            //修改字号
            Unit7_label.Font = new System.Drawing.Font("宋体", Unit7_label.Font.Size, Unit7_label.Font.Style);
            Unit7_label.Font = new System.Drawing.Font(Unit7_label.Font.FontFamily, 9, Unit7_label.Font.Style);
            this.tabPage7.Controls.Add(Unit7_label);
            #endregion

            #region 单位输入框
            System.Windows.Forms.TextBox textBox_content_Unit_7 = new System.Windows.Forms.TextBox();
            textBox_content_Unit_7.Location = new System.Drawing.Point(247, 167 + 27 * this.widget_Number7);
            textBox_content_Unit_7.Size = new System.Drawing.Size(100, 21);
            //修改字号
            textBox_content_Unit_7.Font = new System.Drawing.Font("宋体", textBox_content_Unit_7.Font.Size, textBox_content_Unit_7.Font.Style);
            textBox_content_Unit_7.Font = new System.Drawing.Font(textBox_content_Unit_7.Font.FontFamily, 9, textBox_content_Unit_7.Font.Style);
            this.textBox_Unit7.Add(textBox_content_Unit_7);
            this.tabPage7.Controls.Add(textBox_content_Unit_7);
            #endregion

            #region 数据点地址标签
            System.Windows.Forms.Label  cb_data7_label= new System.Windows.Forms.Label();
            cb_data7_label.Text = "Data point address:";
            cb_data7_label.Location = new System.Drawing.Point(353, 170 + 27 * this.widget_Number7);
            cb_data7_label.Size = new System.Drawing.Size(59, 12);
            //修改字号
            cb_data7_label.Font = new System.Drawing.Font("宋体", cb_data7_label.Font.Size, cb_data7_label.Font.Style);
            cb_data7_label.Font = new System.Drawing.Font(cb_data7_label.Font.FontFamily, 9, cb_data7_label.Font.Style);
            this.tabPage7.Controls.Add(cb_data7_label); 
            #endregion

            #region 数据类型下拉菜单
            //数据类型下拉菜单7
            System.Windows.Forms.ComboBox ElementAddress7_cb_data = new System.Windows.Forms.ComboBox();
            int WordAddress7 = 20000;
            string [] strOthers2 = { "AIN0", "AIN1", "AIN2", "AIN3", "AIN4", "AIN5", "Temperature", "Humidity" };
            ElementAddress7_cb_data.Items.Clear();
            ElementAddress7_cb_data.Items.AddRange(strOthers2);
            //输入数据类型地址，存储為20000之后的值
            for (int i_three = 0; i_three < 127; i_three++)
            {
                ElementAddress7_cb_data.Items.Add((WordAddress7 + i_three).ToString());
            }
            for (int i_four = 128; i_four < 254; i_four += 2)
            {
                ElementAddress7_cb_data.Items.Add((WordAddress7 + i_four).ToString());
            }
            for (int i_five = 256; i_five < 508; i_five += 4)
            {
                ElementAddress7_cb_data.Items.Add((WordAddress7 + i_five).ToString());
            }
            ElementAddress7_cb_data.SelectedIndex = 0;
            ElementAddress7_cb_data.Size = new System.Drawing.Size(121, 20);
            ElementAddress7_cb_data.Location = new System.Drawing.Point(418, 167 + 27 * this.widget_Number7);
            this.comboBox_ElementAddress7.Add(ElementAddress7_cb_data);
            this.tabPage7.Controls.Add(ElementAddress7_cb_data);
            #endregion

            #region 显示区域标签
            System.Windows.Forms.Label Display7_cb_data_preview = new System.Windows.Forms.Label();
            Display7_cb_data_preview.Text = "Display area:";
            Display7_cb_data_preview.Location = new System.Drawing.Point(545, 170 + 27 * this.widget_Number7);
            Display7_cb_data_preview.Size = new System.Drawing.Size(59, 12);
            //修改字号
            Display7_cb_data_preview.Font = new System.Drawing.Font("宋体", Display7_cb_data_preview.Font.Size, Display7_cb_data_preview.Font.Style);
            Display7_cb_data_preview.Font = new System.Drawing.Font(Display7_cb_data_preview.Font.FontFamily, 9, Display7_cb_data_preview.Font.Style);
            this.tabPage7.Controls.Add(Display7_cb_data_preview);
            #endregion

            #region 第7个显示区域下拉菜单
            //第7个显示区域下拉菜单
            System.Windows.Forms.ComboBox cb_data7_preview = new System.Windows.Forms.ComboBox();
            string[] strOthers7_preview = { "Row 1", "Row 2", "Row 3", "Row 4"};
            cb_data7_preview.Items.Clear();
            cb_data7_preview.Items.AddRange(strOthers7_preview);
            cb_data7_preview.SelectedIndex = 0;
            cb_data7_preview.Size = new System.Drawing.Size(121, 20);
            cb_data7_preview.Location = new System.Drawing.Point(610, 167 + 27 * this.widget_Number7);
            comboBox_Display7.Add(cb_data7_preview);
            this.tabPage7.Controls.Add(cb_data7_preview);
            #endregion
        }

        private void ADD_Element8()
        {
            if (widget_Number8 == 10)
            {
                System.Windows.Forms.MessageBox.Show("Cannot add more elements");
                return;
            }
            widget_Number8++;
            #region 元素名称复选框
            System.Windows.Forms.CheckBox checkBox_Element8 = new System.Windows.Forms.CheckBox();
            checkBox_Element8.Text = "Element" + (this.widget_Number8 + 4) + "name:";
            #region 修改字号
            //修改字号
            checkBox_Element8.Font = new System.Drawing.Font("宋体", checkBox_Element8.Font.Size, checkBox_Element8.Font.Style);
            checkBox_Element8.Font = new System.Drawing.Font(checkBox_Element8.Font.FontFamily, 9, checkBox_Element8.Font.Style);
            #endregion
            checkBox_Element8.Location = new System.Drawing.Point(4, 169 + 27 * this.widget_Number8);
            checkBox_Element8.Size = new System.Drawing.Size(90, 16);
            this.checkBox_Element8.Add(checkBox_Element8);
            this.tabPage8.Controls.Add(checkBox_Element8);
            #endregion

            #region 名称输入框
            System.Windows.Forms.TextBox textBox_Content8 = new System.Windows.Forms.TextBox();
            textBox_Content8.Location = new System.Drawing.Point(100, 167 + 27 * this.widget_Number8);
            textBox_Content8.Size = new System.Drawing.Size(100, 21);
            //修改字号
            textBox_Content8.Font = new System.Drawing.Font("宋体", textBox_Content8.Font.Size, textBox_Content8.Font.Style);
            textBox_Content8.Font = new System.Drawing.Font(textBox_Content8.Font.FontFamily, 9, textBox_Content8.Font.Style);
            this.textBox_Content8.Add(textBox_Content8);
            this.tabPage8.Controls.Add(textBox_Content8);
            #endregion

            #region 单位说明标签
            System.Windows.Forms.Label Unit8_label = new System.Windows.Forms.Label();
            Unit8_label.Text = "Unit:";
            Unit8_label.Location = new System.Drawing.Point(206, 170 + 27 * this.widget_Number8);
            Unit8_label.Size = new System.Drawing.Size(35, 12);
            //修改字号
            Unit8_label.Font = new System.Drawing.Font("宋体", Unit8_label.Font.Size, Unit8_label.Font.Style);
            Unit8_label.Font = new System.Drawing.Font(Unit8_label.Font.FontFamily, 9, Unit8_label.Font.Style);
            this.tabPage8.Controls.Add(Unit8_label);
            #endregion

            #region 单位输入框
            System.Windows.Forms.TextBox textBox_content_Unit_8 = new System.Windows.Forms.TextBox();
            textBox_content_Unit_8.Location = new System.Drawing.Point(247, 167 + 27 * this.widget_Number8);
            textBox_content_Unit_8.Size = new System.Drawing.Size(100, 21);
            //修改字号
            textBox_content_Unit_8.Font = new System.Drawing.Font("宋体", textBox_content_Unit_8.Font.Size, textBox_content_Unit_8.Font.Style);
            textBox_content_Unit_8.Font = new System.Drawing.Font(textBox_content_Unit_8.Font.FontFamily, 9, textBox_content_Unit_8.Font.Style);
            this.textBox_Unit8.Add(textBox_content_Unit_8);
            this.tabPage8.Controls.Add(textBox_content_Unit_8);
            #endregion

            #region 数据点地址标签
            System.Windows.Forms.Label cb_data8_label = new System.Windows.Forms.Label();
            cb_data8_label.Text = "Data point address:";
            cb_data8_label.Location = new System.Drawing.Point(353, 170 + 27 * this.widget_Number8);
            cb_data8_label.Size = new System.Drawing.Size(59, 12);
            //修改字号
            cb_data8_label.Font = new System.Drawing.Font("宋体", cb_data8_label.Font.Size, cb_data8_label.Font.Style);
            cb_data8_label.Font = new System.Drawing.Font(cb_data8_label.Font.FontFamily, 9, cb_data8_label.Font.Style);
            this.tabPage8.Controls.Add(cb_data8_label);
            #endregion

            #region 数据点地址下拉菜单
            //数据类型下拉菜单8
            System.Windows.Forms.ComboBox ElementAddress8_cb_data = new System.Windows.Forms.ComboBox();
            int WordAddress8 = 20000;
            string[] strOthers2 = { "AIN0", "AIN1", "AIN2", "AIN3", "AIN4", "AIN5", "Temperature", "Humidity" };
            ElementAddress8_cb_data.Items.Clear();
            ElementAddress8_cb_data.Items.AddRange(strOthers2);
            //输入数据类型地址，存储為20000之后的值
            for (int i_three = 0; i_three < 127; i_three++)
            {
                ElementAddress8_cb_data.Items.Add((WordAddress8 + i_three).ToString());
            }
            for (int i_four = 128; i_four < 254; i_four += 2)
            {
                ElementAddress8_cb_data.Items.Add((WordAddress8 + i_four).ToString());
            }
            for (int i_five = 256; i_five < 508; i_five += 4)
            {
                ElementAddress8_cb_data.Items.Add((WordAddress8 + i_five).ToString());
            }
            ElementAddress8_cb_data.SelectedIndex = 0;
            ElementAddress8_cb_data.Size = new System.Drawing.Size(121, 20);
            ElementAddress8_cb_data.Location = new System.Drawing.Point(418, 167 + 27 * this.widget_Number8);
            this.comboBox_ElementAddress8.Add(ElementAddress8_cb_data);
            this.tabPage8.Controls.Add(ElementAddress8_cb_data);
            #endregion

            #region 显示区域标签
            System.Windows.Forms.Label Display8_cb_data_preview = new System.Windows.Forms.Label();
            Display8_cb_data_preview.Text = "Display area:";
            Display8_cb_data_preview.Location = new System.Drawing.Point(545, 170 + 27 * this.widget_Number8);
            Display8_cb_data_preview.Size = new System.Drawing.Size(59, 12);
            //修改字号
            Display8_cb_data_preview.Font = new System.Drawing.Font("宋体", Display8_cb_data_preview.Font.Size, Display8_cb_data_preview.Font.Style);
            Display8_cb_data_preview.Font = new System.Drawing.Font(Display8_cb_data_preview.Font.FontFamily, 9, Display8_cb_data_preview.Font.Style);
            this.tabPage8.Controls.Add(Display8_cb_data_preview);
            #endregion

            #region 第8个显示区域下拉菜单
            //第8个显示区域下拉菜单
            System.Windows.Forms.ComboBox cb_data8_preview = new System.Windows.Forms.ComboBox();
            string[] strOthers8_preview = { "Row 1", "Row 2", "Row 3", "Row 4"};
            cb_data8_preview.Items.Clear();
            cb_data8_preview.Items.AddRange(strOthers8_preview);
            cb_data8_preview.SelectedIndex = 0;
            cb_data8_preview.Size = new System.Drawing.Size(121, 20);
            cb_data8_preview.Location = new System.Drawing.Point(610, 167 + 27 * this.widget_Number8);
            comboBox_Display8.Add(cb_data8_preview);
            this.tabPage8.Controls.Add(cb_data8_preview);
            #endregion
        }

        private void textBox_Title1_0_TextChanged(object sender, EventArgs e)
        {
            if (checkBox28.Checked)
            {
                textBox_Title2_0.Text = textBox_Title1_0.Text;
                checkBox_title2_0.Checked = true;
                textBox_Title2_0.Enabled = false;

                textBox_Title3_0.Text = textBox_Title1_0.Text;
                checkBox_title3_0.Checked = true;
                textBox_Title3_0.Enabled = false;

                textBox_Title4_0.Text = textBox_Title1_0.Text;
                checkBox_title4_0.Checked = true;
                textBox_Title4_0.Enabled = false;

                textBox_Title5_0.Text = textBox_Title1_0.Text;
                checkBox_title5_0.Checked = true;
                textBox_Title5_0.Enabled = false;

                textBox_Title6_0.Text = textBox_Title1_0.Text;
                checkBox_title6_0.Checked = true;
                textBox_Title6_0.Enabled = false;

                textBox_Title7_0.Text = textBox_Title1_0.Text;
                checkBox_title7_0.Checked = true;
                textBox_Title7_0.Enabled = false;

                textBox_Title8_0.Text = textBox_Title1_0.Text;
                checkBox_title8_0.Checked = true;
                textBox_Title8_0.Enabled = false;
            }
            else
            {
                checkBox_title2_0.Checked = false;
                checkBox_title3_0.Checked = false;
                checkBox_title4_0.Checked = false;
                textBox_Title2_0.Enabled = true;
                textBox_Title3_0.Enabled = true;
                textBox_Title4_0.Enabled = true;
            }
        }


        private void checkBox28_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox28.Checked)
            {
                textBox_Title2_0.Text = textBox_Title1_0.Text;
                checkBox_title2_0.Checked = true;
                textBox_Title2_0.Enabled = false;

                textBox_Title3_0.Text = textBox_Title1_0.Text;
                checkBox_title3_0.Checked = true;
                textBox_Title3_0.Enabled = false;

                textBox_Title4_0.Text = textBox_Title1_0.Text;
                checkBox_title4_0.Checked = true;
                textBox_Title4_0.Enabled = false;

                textBox_Title5_0.Text = textBox_Title1_0.Text;
                checkBox_title5_0.Checked = true;
                textBox_Title5_0.Enabled = false;

                textBox_Title6_0.Text = textBox_Title1_0.Text;
                checkBox_title6_0.Checked = true;
                textBox_Title6_0.Enabled = false;

                textBox_Title7_0.Text = textBox_Title1_0.Text;
                checkBox_title7_0.Checked = true;
                textBox_Title7_0.Enabled = false;

                textBox_Title8_0.Text = textBox_Title1_0.Text;
                checkBox_title8_0.Checked = true;
                textBox_Title8_0.Enabled = false;

            }
            else
            {
                textBox_Title2_0.Text = null;
                textBox_Title3_0.Text = null;
                textBox_Title4_0.Text = null;
                textBox_Title5_0.Text = null;
                textBox_Title6_0.Text = null;
                textBox_Title7_0.Text = null;
                textBox_Title8_0.Text = null;
                checkBox_title2_0.Checked = false;
                textBox_Title2_0.Enabled = true;
                checkBox_title3_0.Checked = false;
                textBox_Title3_0.Enabled = true;
                checkBox_title4_0.Checked = false;
                textBox_Title4_0.Enabled = true;
                checkBox_title5_0.Checked = false;
                textBox_Title5_0.Enabled = true;
                checkBox_title6_0.Checked = false;
                textBox_Title6_0.Enabled = true;
                checkBox_title7_0.Checked = false;
                textBox_Title7_0.Enabled = true;
                checkBox_title8_0.Checked = false;
                textBox_Title8_0.Enabled = true;
            }
        } 

        #region 代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
