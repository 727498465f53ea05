namespace MelroVo
{
    partial class IDD_SELFTEST
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IDD_SELFTEST));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.Write = new System.Windows.Forms.Button();
            this.Read = new System.Windows.Forms.Button();
            this.ActionBox1 = new System.Windows.Forms.ComboBox();
            this.MinuteBox1 = new System.Windows.Forms.ComboBox();
            this.HourBox1 = new System.Windows.Forms.ComboBox();
            this.WeekBox1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.dataGridView1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.Write);
            this.groupBox1.Controls.Add(this.Read);
            this.groupBox1.Controls.Add(this.ActionBox1);
            this.groupBox1.Controls.Add(this.MinuteBox1);
            this.groupBox1.Controls.Add(this.HourBox1);
            this.groupBox1.Controls.Add(this.WeekBox1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // dataGridView1
            // 
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView1.RowTemplate.Height = 27;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // Write
            // 
            resources.ApplyResources(this.Write, "Write");
            this.Write.Name = "Write";
            this.Write.UseVisualStyleBackColor = true;
            this.Write.Click += new System.EventHandler(this.Write_Click);
            // 
            // Read
            // 
            resources.ApplyResources(this.Read, "Read");
            this.Read.Name = "Read";
            this.Read.UseVisualStyleBackColor = true;
            this.Read.Click += new System.EventHandler(this.Read_Click);
            // 
            // ActionBox1
            // 
            resources.ApplyResources(this.ActionBox1, "ActionBox1");
            this.ActionBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ActionBox1.FormattingEnabled = true;
            this.ActionBox1.Items.AddRange(new object[] {
            resources.GetString("ActionBox1.Items"),
            resources.GetString("ActionBox1.Items1"),
            resources.GetString("ActionBox1.Items2"),
            resources.GetString("ActionBox1.Items3"),
            resources.GetString("ActionBox1.Items4"),
            resources.GetString("ActionBox1.Items5"),
            resources.GetString("ActionBox1.Items6")});
            this.ActionBox1.Name = "ActionBox1";
            // 
            // MinuteBox1
            // 
            resources.ApplyResources(this.MinuteBox1, "MinuteBox1");
            this.MinuteBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MinuteBox1.FormattingEnabled = true;
            this.MinuteBox1.Items.AddRange(new object[] {
            resources.GetString("MinuteBox1.Items"),
            resources.GetString("MinuteBox1.Items1"),
            resources.GetString("MinuteBox1.Items2"),
            resources.GetString("MinuteBox1.Items3"),
            resources.GetString("MinuteBox1.Items4"),
            resources.GetString("MinuteBox1.Items5"),
            resources.GetString("MinuteBox1.Items6"),
            resources.GetString("MinuteBox1.Items7"),
            resources.GetString("MinuteBox1.Items8"),
            resources.GetString("MinuteBox1.Items9"),
            resources.GetString("MinuteBox1.Items10"),
            resources.GetString("MinuteBox1.Items11"),
            resources.GetString("MinuteBox1.Items12"),
            resources.GetString("MinuteBox1.Items13"),
            resources.GetString("MinuteBox1.Items14"),
            resources.GetString("MinuteBox1.Items15"),
            resources.GetString("MinuteBox1.Items16"),
            resources.GetString("MinuteBox1.Items17"),
            resources.GetString("MinuteBox1.Items18"),
            resources.GetString("MinuteBox1.Items19"),
            resources.GetString("MinuteBox1.Items20"),
            resources.GetString("MinuteBox1.Items21"),
            resources.GetString("MinuteBox1.Items22"),
            resources.GetString("MinuteBox1.Items23"),
            resources.GetString("MinuteBox1.Items24"),
            resources.GetString("MinuteBox1.Items25"),
            resources.GetString("MinuteBox1.Items26"),
            resources.GetString("MinuteBox1.Items27"),
            resources.GetString("MinuteBox1.Items28"),
            resources.GetString("MinuteBox1.Items29"),
            resources.GetString("MinuteBox1.Items30"),
            resources.GetString("MinuteBox1.Items31"),
            resources.GetString("MinuteBox1.Items32"),
            resources.GetString("MinuteBox1.Items33"),
            resources.GetString("MinuteBox1.Items34"),
            resources.GetString("MinuteBox1.Items35"),
            resources.GetString("MinuteBox1.Items36"),
            resources.GetString("MinuteBox1.Items37"),
            resources.GetString("MinuteBox1.Items38"),
            resources.GetString("MinuteBox1.Items39"),
            resources.GetString("MinuteBox1.Items40"),
            resources.GetString("MinuteBox1.Items41"),
            resources.GetString("MinuteBox1.Items42"),
            resources.GetString("MinuteBox1.Items43"),
            resources.GetString("MinuteBox1.Items44"),
            resources.GetString("MinuteBox1.Items45"),
            resources.GetString("MinuteBox1.Items46"),
            resources.GetString("MinuteBox1.Items47"),
            resources.GetString("MinuteBox1.Items48"),
            resources.GetString("MinuteBox1.Items49"),
            resources.GetString("MinuteBox1.Items50"),
            resources.GetString("MinuteBox1.Items51"),
            resources.GetString("MinuteBox1.Items52"),
            resources.GetString("MinuteBox1.Items53"),
            resources.GetString("MinuteBox1.Items54"),
            resources.GetString("MinuteBox1.Items55"),
            resources.GetString("MinuteBox1.Items56"),
            resources.GetString("MinuteBox1.Items57"),
            resources.GetString("MinuteBox1.Items58"),
            resources.GetString("MinuteBox1.Items59")});
            this.MinuteBox1.Name = "MinuteBox1";
            // 
            // HourBox1
            // 
            resources.ApplyResources(this.HourBox1, "HourBox1");
            this.HourBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HourBox1.FormattingEnabled = true;
            this.HourBox1.Items.AddRange(new object[] {
            resources.GetString("HourBox1.Items"),
            resources.GetString("HourBox1.Items1"),
            resources.GetString("HourBox1.Items2"),
            resources.GetString("HourBox1.Items3"),
            resources.GetString("HourBox1.Items4"),
            resources.GetString("HourBox1.Items5"),
            resources.GetString("HourBox1.Items6"),
            resources.GetString("HourBox1.Items7"),
            resources.GetString("HourBox1.Items8"),
            resources.GetString("HourBox1.Items9"),
            resources.GetString("HourBox1.Items10"),
            resources.GetString("HourBox1.Items11"),
            resources.GetString("HourBox1.Items12"),
            resources.GetString("HourBox1.Items13"),
            resources.GetString("HourBox1.Items14"),
            resources.GetString("HourBox1.Items15"),
            resources.GetString("HourBox1.Items16"),
            resources.GetString("HourBox1.Items17"),
            resources.GetString("HourBox1.Items18"),
            resources.GetString("HourBox1.Items19"),
            resources.GetString("HourBox1.Items20"),
            resources.GetString("HourBox1.Items21"),
            resources.GetString("HourBox1.Items22"),
            resources.GetString("HourBox1.Items23")});
            this.HourBox1.Name = "HourBox1";
            // 
            // WeekBox1
            // 
            resources.ApplyResources(this.WeekBox1, "WeekBox1");
            this.WeekBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.WeekBox1.FormattingEnabled = true;
            this.WeekBox1.Items.AddRange(new object[] {
            resources.GetString("WeekBox1.Items"),
            resources.GetString("WeekBox1.Items1"),
            resources.GetString("WeekBox1.Items2"),
            resources.GetString("WeekBox1.Items3"),
            resources.GetString("WeekBox1.Items4"),
            resources.GetString("WeekBox1.Items5"),
            resources.GetString("WeekBox1.Items6"),
            resources.GetString("WeekBox1.Items7")});
            this.WeekBox1.Name = "WeekBox1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Name = "label2";
            // 
            // IDD_SELFTEST
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox1);
            this.Name = "IDD_SELFTEST";
            this.Load += new System.EventHandler(this.IDD_SELFTEST_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button Write;
        private System.Windows.Forms.Button Read;
        private System.Windows.Forms.ComboBox ActionBox1;
        private System.Windows.Forms.ComboBox MinuteBox1;
        private System.Windows.Forms.ComboBox HourBox1;
        private System.Windows.Forms.ComboBox WeekBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
    }
}
