namespace MelroVo.Slave {
	partial class IDD_REGISTER {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.group_Boolean = new System.Windows.Forms.GroupBox();
      this.lvBool = new System.Windows.Forms.ListView();
      this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
      this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
      this.contextMenuStrip_Boolean = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.Pop_Read_Boolean = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
      this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.group_16Byte = new System.Windows.Forms.GroupBox();
      this.lv16Byte = new System.Windows.Forms.ListView();
      this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
      this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
      this.contextMenuStrip_Word = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.Pop_Read_Word = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
      this.clearToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this.group_32Byte = new System.Windows.Forms.GroupBox();
      this.lv32Byte = new System.Windows.Forms.ListView();
      this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
      this.columnHeader6 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
      this.contextMenuStrip_Int = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.Pop_Read_Int = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
      this.clearToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
      this.group_64Byte = new System.Windows.Forms.GroupBox();
      this.lv64Byte = new System.Windows.Forms.ListView();
      this.columnHeader8 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
      this.columnHeader9 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
      this.contextMenuStrip_Double = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.Pop_Read_Double = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
      this.clearToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
      this.button1 = new System.Windows.Forms.Button();
      this.textBox1 = new System.Windows.Forms.TextBox();
      this.checkBox1 = new System.Windows.Forms.CheckBox();
      this.label1 = new System.Windows.Forms.Label();
      this.timer1 = new System.Windows.Forms.Timer(this.components);
      this.label2 = new System.Windows.Forms.Label();
      this.group_Boolean.SuspendLayout();
      this.contextMenuStrip_Boolean.SuspendLayout();
      this.group_16Byte.SuspendLayout();
      this.contextMenuStrip_Word.SuspendLayout();
      this.group_32Byte.SuspendLayout();
      this.contextMenuStrip_Int.SuspendLayout();
      this.group_64Byte.SuspendLayout();
      this.contextMenuStrip_Double.SuspendLayout();
      this.SuspendLayout();
      // 
      // group_Boolean
      // 
      this.group_Boolean.Controls.Add(this.lvBool);
      this.group_Boolean.Dock = System.Windows.Forms.DockStyle.Left;
      this.group_Boolean.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.group_Boolean.Location = new System.Drawing.Point(0, 0);
      this.group_Boolean.Margin = new System.Windows.Forms.Padding(4);
      this.group_Boolean.Name = "group_Boolean";
      this.group_Boolean.Padding = new System.Windows.Forms.Padding(4);
      this.group_Boolean.Size = new System.Drawing.Size(307, 541);
      this.group_Boolean.TabIndex = 0;
      this.group_Boolean.TabStop = false;
      this.group_Boolean.Text = "Boolean";
      // 
      // lvBool
      // 
      this.lvBool.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
      this.lvBool.ContextMenuStrip = this.contextMenuStrip_Boolean;
      this.lvBool.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lvBool.FullRowSelect = true;
      this.lvBool.GridLines = true;
      this.lvBool.HideSelection = false;
      this.lvBool.Location = new System.Drawing.Point(4, 24);
      this.lvBool.Margin = new System.Windows.Forms.Padding(4);
      this.lvBool.Name = "lvBool";
      this.lvBool.Size = new System.Drawing.Size(299, 513);
      this.lvBool.TabIndex = 0;
      this.lvBool.UseCompatibleStateImageBehavior = false;
      this.lvBool.View = System.Windows.Forms.View.Details;
      // 
      // columnHeader1
      // 
      this.columnHeader1.Text = "Register No.";
      // 
      // columnHeader2
      // 
      this.columnHeader2.Text = "Current Value";
      // 
      // contextMenuStrip_Boolean
      // 
      this.contextMenuStrip_Boolean.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Pop_Read_Boolean,
            this.toolStripMenuItem1,
            this.clearToolStripMenuItem});
      this.contextMenuStrip_Boolean.Name = "contextMenuStrip_Boolean";
      this.contextMenuStrip_Boolean.Size = new System.Drawing.Size(178, 58);
      this.contextMenuStrip_Boolean.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Boolean_Opening);
      // 
      // Pop_Read_Boolean
      // 
      this.Pop_Read_Boolean.Name = "Pop_Read_Boolean";
      this.Pop_Read_Boolean.Size = new System.Drawing.Size(177, 24);
      this.Pop_Read_Boolean.Text = "Current Value";
      this.Pop_Read_Boolean.Click += new System.EventHandler(this.Pop_Read_Boolean_Click);
      // 
      // toolStripMenuItem1
      // 
      this.toolStripMenuItem1.Name = "toolStripMenuItem1";
      this.toolStripMenuItem1.Size = new System.Drawing.Size(174, 6);
      // 
      // clearToolStripMenuItem
      // 
      this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
      this.clearToolStripMenuItem.Size = new System.Drawing.Size(177, 24);
      this.clearToolStripMenuItem.Text = "Clear";
      this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
      // 
      // group_16Byte
      // 
      this.group_16Byte.Controls.Add(this.lv16Byte);
      this.group_16Byte.Dock = System.Windows.Forms.DockStyle.Left;
      this.group_16Byte.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.group_16Byte.Location = new System.Drawing.Point(307, 0);
      this.group_16Byte.Margin = new System.Windows.Forms.Padding(4);
      this.group_16Byte.Name = "group_16Byte";
      this.group_16Byte.Padding = new System.Windows.Forms.Padding(4);
      this.group_16Byte.Size = new System.Drawing.Size(307, 541);
      this.group_16Byte.TabIndex = 1;
      this.group_16Byte.TabStop = false;
      this.group_16Byte.Text = "16Bit";
      // 
      // lv16Byte
      // 
      this.lv16Byte.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
      this.lv16Byte.ContextMenuStrip = this.contextMenuStrip_Word;
      this.lv16Byte.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lv16Byte.FullRowSelect = true;
      this.lv16Byte.GridLines = true;
      this.lv16Byte.HideSelection = false;
      this.lv16Byte.Location = new System.Drawing.Point(4, 24);
      this.lv16Byte.Margin = new System.Windows.Forms.Padding(4);
      this.lv16Byte.Name = "lv16Byte";
      this.lv16Byte.Size = new System.Drawing.Size(299, 513);
      this.lv16Byte.TabIndex = 0;
      this.lv16Byte.UseCompatibleStateImageBehavior = false;
      this.lv16Byte.View = System.Windows.Forms.View.Details;
      // 
      // columnHeader3
      // 
      this.columnHeader3.Text = "Register No.";
      // 
      // columnHeader4
      // 
      this.columnHeader4.Text = "Current Value";
      // 
      // contextMenuStrip_Word
      // 
      this.contextMenuStrip_Word.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Pop_Read_Word,
            this.toolStripMenuItem2,
            this.clearToolStripMenuItem1});
      this.contextMenuStrip_Word.Name = "contextMenuStrip_Word";
      this.contextMenuStrip_Word.Size = new System.Drawing.Size(178, 58);
      this.contextMenuStrip_Word.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Word_Opening);
      // 
      // Pop_Read_Word
      // 
      this.Pop_Read_Word.Name = "Pop_Read_Word";
      this.Pop_Read_Word.Size = new System.Drawing.Size(177, 24);
      this.Pop_Read_Word.Text = "Current Value";
      this.Pop_Read_Word.Click += new System.EventHandler(this.Pop_Read_Word_Click);
      // 
      // toolStripMenuItem2
      // 
      this.toolStripMenuItem2.Name = "toolStripMenuItem2";
      this.toolStripMenuItem2.Size = new System.Drawing.Size(174, 6);
      // 
      // clearToolStripMenuItem1
      // 
      this.clearToolStripMenuItem1.Name = "clearToolStripMenuItem1";
      this.clearToolStripMenuItem1.Size = new System.Drawing.Size(177, 24);
      this.clearToolStripMenuItem1.Text = "Clear";
      this.clearToolStripMenuItem1.Click += new System.EventHandler(this.clearToolStripMenuItem1_Click);
      // 
      // group_32Byte
      // 
      this.group_32Byte.Controls.Add(this.lv32Byte);
      this.group_32Byte.Dock = System.Windows.Forms.DockStyle.Left;
      this.group_32Byte.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.group_32Byte.Location = new System.Drawing.Point(614, 0);
      this.group_32Byte.Margin = new System.Windows.Forms.Padding(4);
      this.group_32Byte.Name = "group_32Byte";
      this.group_32Byte.Padding = new System.Windows.Forms.Padding(4);
      this.group_32Byte.Size = new System.Drawing.Size(307, 541);
      this.group_32Byte.TabIndex = 2;
      this.group_32Byte.TabStop = false;
      this.group_32Byte.Text = "32Bit";
      // 
      // lv32Byte
      // 
      this.lv32Byte.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6});
      this.lv32Byte.ContextMenuStrip = this.contextMenuStrip_Int;
      this.lv32Byte.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lv32Byte.FullRowSelect = true;
      this.lv32Byte.GridLines = true;
      this.lv32Byte.HideSelection = false;
      this.lv32Byte.Location = new System.Drawing.Point(4, 24);
      this.lv32Byte.Margin = new System.Windows.Forms.Padding(4);
      this.lv32Byte.Name = "lv32Byte";
      this.lv32Byte.Size = new System.Drawing.Size(299, 513);
      this.lv32Byte.TabIndex = 0;
      this.lv32Byte.UseCompatibleStateImageBehavior = false;
      this.lv32Byte.View = System.Windows.Forms.View.Details;
      // 
      // columnHeader5
      // 
      this.columnHeader5.Text = "Register No.";
      // 
      // columnHeader6
      // 
      this.columnHeader6.Text = "Current Value";
      // 
      // contextMenuStrip_Int
      // 
      this.contextMenuStrip_Int.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Pop_Read_Int,
            this.toolStripMenuItem3,
            this.clearToolStripMenuItem2});
      this.contextMenuStrip_Int.Name = "contextMenuStrip_IntFloat";
      this.contextMenuStrip_Int.Size = new System.Drawing.Size(178, 58);
      // 
      // Pop_Read_Int
      // 
      this.Pop_Read_Int.Name = "Pop_Read_Int";
      this.Pop_Read_Int.Size = new System.Drawing.Size(177, 24);
      this.Pop_Read_Int.Text = "Current Value";
      this.Pop_Read_Int.Click += new System.EventHandler(this.Pop_Read_Int_Click);
      // 
      // toolStripMenuItem3
      // 
      this.toolStripMenuItem3.Name = "toolStripMenuItem3";
      this.toolStripMenuItem3.Size = new System.Drawing.Size(174, 6);
      // 
      // clearToolStripMenuItem2
      // 
      this.clearToolStripMenuItem2.Name = "clearToolStripMenuItem2";
      this.clearToolStripMenuItem2.Size = new System.Drawing.Size(177, 24);
      this.clearToolStripMenuItem2.Text = "Clear";
      this.clearToolStripMenuItem2.Click += new System.EventHandler(this.clearToolStripMenuItem2_Click);
      // 
      // group_64Byte
      // 
      this.group_64Byte.Controls.Add(this.lv64Byte);
      this.group_64Byte.Dock = System.Windows.Forms.DockStyle.Left;
      this.group_64Byte.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.group_64Byte.Location = new System.Drawing.Point(921, 0);
      this.group_64Byte.Margin = new System.Windows.Forms.Padding(4);
      this.group_64Byte.Name = "group_64Byte";
      this.group_64Byte.Padding = new System.Windows.Forms.Padding(4);
      this.group_64Byte.Size = new System.Drawing.Size(307, 541);
      this.group_64Byte.TabIndex = 3;
      this.group_64Byte.TabStop = false;
      this.group_64Byte.Text = "64Bit";
      // 
      // lv64Byte
      // 
      this.lv64Byte.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8,
            this.columnHeader9});
      this.lv64Byte.ContextMenuStrip = this.contextMenuStrip_Double;
      this.lv64Byte.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lv64Byte.FullRowSelect = true;
      this.lv64Byte.GridLines = true;
      this.lv64Byte.HideSelection = false;
      this.lv64Byte.Location = new System.Drawing.Point(4, 24);
      this.lv64Byte.Margin = new System.Windows.Forms.Padding(4);
      this.lv64Byte.Name = "lv64Byte";
      this.lv64Byte.Size = new System.Drawing.Size(299, 513);
      this.lv64Byte.TabIndex = 0;
      this.lv64Byte.UseCompatibleStateImageBehavior = false;
      this.lv64Byte.View = System.Windows.Forms.View.Details;
      // 
      // columnHeader8
      // 
      this.columnHeader8.Text = "Register No.";
      // 
      // columnHeader9
      // 
      this.columnHeader9.Text = "Current Value";
      // 
      // contextMenuStrip_Double
      // 
      this.contextMenuStrip_Double.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Pop_Read_Double,
            this.toolStripMenuItem4,
            this.clearToolStripMenuItem3});
      this.contextMenuStrip_Double.Name = "contextMenuStrip_Double";
      this.contextMenuStrip_Double.Size = new System.Drawing.Size(178, 58);
      this.contextMenuStrip_Double.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Double_Opening);
      // 
      // Pop_Read_Double
      // 
      this.Pop_Read_Double.Name = "Pop_Read_Double";
      this.Pop_Read_Double.Size = new System.Drawing.Size(177, 24);
      this.Pop_Read_Double.Text = "Current Value";
      this.Pop_Read_Double.Click += new System.EventHandler(this.Pop_Read_Double_Click);
      // 
      // toolStripMenuItem4
      // 
      this.toolStripMenuItem4.Name = "toolStripMenuItem4";
      this.toolStripMenuItem4.Size = new System.Drawing.Size(174, 6);
      // 
      // clearToolStripMenuItem3
      // 
      this.clearToolStripMenuItem3.Name = "clearToolStripMenuItem3";
      this.clearToolStripMenuItem3.Size = new System.Drawing.Size(177, 24);
      this.clearToolStripMenuItem3.Text = "Clear";
      this.clearToolStripMenuItem3.Click += new System.EventHandler(this.clearToolStripMenuItem3_Click);
      // 
      // button1
      // 
      this.button1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.button1.Location = new System.Drawing.Point(1247, 171);
      this.button1.Margin = new System.Windows.Forms.Padding(4);
      this.button1.Name = "button1";
      this.button1.Size = new System.Drawing.Size(116, 39);
      this.button1.TabIndex = 4;
      this.button1.Text = "Read";
      this.button1.UseVisualStyleBackColor = true;
      this.button1.Click += new System.EventHandler(this.button1_Click);
      // 
      // textBox1
      // 
      this.textBox1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.textBox1.Location = new System.Drawing.Point(1247, 122);
      this.textBox1.Margin = new System.Windows.Forms.Padding(4);
      this.textBox1.MaxLength = 4;
      this.textBox1.Name = "textBox1";
      this.textBox1.Size = new System.Drawing.Size(60, 27);
      this.textBox1.TabIndex = 5;
      this.textBox1.Text = "2";
      this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
      // 
      // checkBox1
      // 
      this.checkBox1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.checkBox1.Location = new System.Drawing.Point(1245, 45);
      this.checkBox1.Margin = new System.Windows.Forms.Padding(4);
      this.checkBox1.Name = "checkBox1";
      this.checkBox1.Size = new System.Drawing.Size(236, 76);
      this.checkBox1.TabIndex = 6;
      this.checkBox1.Text = "Tick it stands for automatically  poll slaves, interval time";
      this.checkBox1.UseVisualStyleBackColor = true;
      this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
      // 
      // label1
      // 
      this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.label1.Location = new System.Drawing.Point(1307, 125);
      this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(175, 19);
      this.label1.TabIndex = 7;
      this.label1.Text = "Seconds, minimum 2S";
      this.label1.Click += new System.EventHandler(this.label1_Click);
      // 
      // timer1
      // 
      this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
      // 
      // label2
      // 
      this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.label2.Location = new System.Drawing.Point(1243, 256);
      this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(227, 172);
      this.label2.TabIndex = 8;
      this.label2.Text = "Notice:\r\n1. Please go to [Slave] page, click [Read] button to read out slave list fi" +
          "rstly;\r\n2.Click the [Read] button at abovementioned, otherwise, the value will b" +
          "e incorrect.";
      // 
      // IDD_REGISTER
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoScroll = true;
      this.ClientSize = new System.Drawing.Size(1594, 541);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.checkBox1);
      this.Controls.Add(this.textBox1);
      this.Controls.Add(this.button1);
      this.Controls.Add(this.group_64Byte);
      this.Controls.Add(this.group_32Byte);
      this.Controls.Add(this.group_16Byte);
      this.Controls.Add(this.group_Boolean);
      this.Controls.Add(this.label1);
      this.Margin = new System.Windows.Forms.Padding(4);
      this.Name = "IDD_REGISTER";
      this.Text = "IDD_REGISTER";
      this.Activated += new System.EventHandler(this.IDD_REGISTER_Activated);
      this.Load += new System.EventHandler(this.IDD_REGISTER_Load);
      this.group_Boolean.ResumeLayout(false);
      this.contextMenuStrip_Boolean.ResumeLayout(false);
      this.group_16Byte.ResumeLayout(false);
      this.contextMenuStrip_Word.ResumeLayout(false);
      this.group_32Byte.ResumeLayout(false);
      this.contextMenuStrip_Int.ResumeLayout(false);
      this.group_64Byte.ResumeLayout(false);
      this.contextMenuStrip_Double.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.GroupBox group_Boolean;
		private System.Windows.Forms.ListView lvBool;
		private System.Windows.Forms.GroupBox group_16Byte;
		private System.Windows.Forms.ListView lv16Byte;
		private System.Windows.Forms.GroupBox group_32Byte;
		private System.Windows.Forms.ListView lv32Byte;
		private System.Windows.Forms.GroupBox group_64Byte;
		private System.Windows.Forms.ListView lv64Byte;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Boolean;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Word;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Int;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Double;
		private System.Windows.Forms.ToolStripMenuItem Pop_Read_Boolean;
		private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem Pop_Read_Word;
		private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem Pop_Read_Int;
		private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem Pop_Read_Double;
		private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem3;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Label label2;
	}
}
