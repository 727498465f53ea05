/*
 * Edits the alarm and display settings of one meter's registers in a grid and writes them back to
 * the device. A read, run on load or from the Read button, first clears the shared Cache. It then
 * fills the cache's slave list and slot 0's register entries through RemoteMCU.SlaveReg, reads two
 * blocks of live values over a fresh Modbus object into CurrentValue, and builds one grid row per
 * cache entry of device id 0. Saving runs Book, which copies each row back into its Cache entry by
 * column position and recomputes coefficients from the CT box, then sends the slave list and each
 * qualifying slave's register entries through SlaveReg. The Cache, CurrentValue, CT and _Model are
 * shared by all handlers, so a read must come before Book or a save, and CurrentValue must be
 * filled before rows are built. A timer rereads the live values and writes them into the
 * current-value column of the first 32 rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;

namespace MelroVo.Slave
{
    /// <summary>
    /// Settings form for one meter. It reads the meter's register list into the shared Cache, shows
    /// one grid row per register and writes edited rows back. Rows for registers 192..225 take
    /// their default names, coefficients and live values by offset from 192.
    /// </summary>
    public class SlaveVoltage : Form
    {
        /// <summary>
        /// Standard designer disposal; the components container owns timer1, so disposing it also
        /// stops the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs whether or not disposing is true, so the form always releases its
            // own resources, while the components container, and with it timer1, is disposed only
            // on an explicit Dispose call.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Grid column order matters to Book, which reads cells by index: 0 Modbus address, 1
        /// hidden register index, 2 name, 3 current value, 4 data type, 5 coefficient, 6 confirm
        /// time, 7 high threshold, 8 low threshold, 9/10/11 high, low and recovery SMS, and 12..17
        /// the six check boxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Dg_Voltage = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RegisterAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Ratio = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_CTvalue = new System.Windows.Forms.TextBox();
            this.lb_CT = new System.Windows.Forms.Label();
            this.btn_ReadV = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.Dg_Voltage)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Dg_Voltage
            // 
            this.Dg_Voltage.AllowUserToAddRows = false;
            this.Dg_Voltage.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Dg_Voltage.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.RegisterAddress,
            this.Column2,
            this.Column6,
            this.Column3,
            this.Ratio,
            this.Column5,
            this.Column9,
            this.Column10,
            this.Column11,
            this.Column12,
            this.Column7,
            this.Column8,
            this.Column4,
            this.Column13,
            this.Column14,
            this.Column15,
            this.Column16});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Dg_Voltage.DefaultCellStyle = dataGridViewCellStyle1;
            this.Dg_Voltage.Dock = System.Windows.Forms.DockStyle.Top;
            this.Dg_Voltage.Location = new System.Drawing.Point(0, 0);
            this.Dg_Voltage.MultiSelect = false;
            this.Dg_Voltage.Name = "Dg_Voltage";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Dg_Voltage.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.Dg_Voltage.RowTemplate.Height = 23;
            this.Dg_Voltage.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.Dg_Voltage.Size = new System.Drawing.Size(1076, 543);
            this.Dg_Voltage.TabIndex = 20;
            this.Dg_Voltage.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Dg_Voltage_CellContentClick_1);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Modbus Adress";
            this.Column1.MaxInputLength = 40;
            this.Column1.MinimumWidth = 2;
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 78;
            // 
            // RegisterAddress
            // 
            this.RegisterAddress.HeaderText = "RegisterAddress";
            this.RegisterAddress.MaxInputLength = 40;
            this.RegisterAddress.Name = "RegisterAddress";
            this.RegisterAddress.ReadOnly = true;
            this.RegisterAddress.Visible = false;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Channel Name";
            this.Column2.MaxInputLength = 40;
            this.Column2.MinimumWidth = 15;
            this.Column2.Name = "Column2";
            this.Column2.Width = 78;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Current Value";
            this.Column6.MinimumWidth = 3;
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 79;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "数据类型";
            this.Column3.Name = "Column3";
            this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column3.Visible = false;
            // 
            // Ratio
            // 
            this.Ratio.HeaderText = "系数";
            this.Ratio.MinimumWidth = 2;
            this.Ratio.Name = "Ratio";
            this.Ratio.Visible = false;
            this.Ratio.Width = 78;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Alarm Verify Time";
            this.Column5.MaxInputLength = 40;
            this.Column5.Name = "Column5";
            this.Column5.Width = 78;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "Threshold high";
            this.Column9.MaxInputLength = 40;
            this.Column9.Name = "Column9";
            this.Column9.Width = 78;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "Low Alarm SMS Content";
            this.Column10.MaxInputLength = 40;
            this.Column10.Name = "Column10";
            this.Column10.ToolTipText = "Threshold low";
            this.Column10.Width = 79;
            // 
            // Column11
            // 
            this.Column11.HeaderText = "High Alarm SMS Content";
            this.Column11.MaxInputLength = 40;
            this.Column11.Name = "Column11";
            this.Column11.Width = 78;
            // 
            // Column12
            // 
            this.Column12.HeaderText = "Low Alarm SMS Content";
            this.Column12.MaxInputLength = 40;
            this.Column12.Name = "Column12";
            this.Column12.Width = 78;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Recovery SMS Content";
            this.Column7.MaxInputLength = 40;
            this.Column7.Name = "Column7";
            this.Column7.Width = 78;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Enable Recovery SMS";
            this.Column8.Name = "Column8";
            this.Column8.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column8.Width = 78;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Relay0";
            this.Column4.MinimumWidth = 3;
            this.Column4.Name = "Column4";
            this.Column4.Width = 79;
            // 
            // Column13
            // 
            this.Column13.HeaderText = "Relay1";
            this.Column13.MinimumWidth = 3;
            this.Column13.Name = "Column13";
            this.Column13.Width = 78;
            // 
            // Column14
            // 
            this.Column14.HeaderText = "继电器2";
            this.Column14.MinimumWidth = 3;
            this.Column14.Name = "Column14";
            this.Column14.Visible = false;
            // 
            // Column15
            // 
            this.Column15.HeaderText = "继电器3";
            this.Column15.MinimumWidth = 3;
            this.Column15.Name = "Column15";
            this.Column15.Visible = false;
            // 
            // Column16
            // 
            this.Column16.HeaderText = "Enable";
            this.Column16.MinimumWidth = 3;
            this.Column16.Name = "Column16";
            this.Column16.Width = 78;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.checkBox1);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txt_CTvalue);
            this.panel1.Controls.Add(this.lb_CT);
            this.panel1.Controls.Add(this.btn_ReadV);
            this.panel1.Location = new System.Drawing.Point(0, 549);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1068, 63);
            this.panel1.TabIndex = 21;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(845, 36);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 39;
            this.label5.Text = "（2-60)s";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(760, 30);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(79, 21);
            this.textBox1.TabIndex = 38;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(921, 26);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(132, 28);
            this.checkBox1.TabIndex = 37;
            this.checkBox1.Text = "Read the current \r\nvalue periodically";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(627, 30);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(96, 23);
            this.button1.TabIndex = 36;
            this.button1.Text = "Save";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(366, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 14);
            this.label1.TabIndex = 35;
            this.label1.Text = "（1-9999）";
            // 
            // txt_CTvalue
            // 
            this.txt_CTvalue.Location = new System.Drawing.Point(265, 32);
            this.txt_CTvalue.Name = "txt_CTvalue";
            this.txt_CTvalue.Size = new System.Drawing.Size(79, 21);
            this.txt_CTvalue.TabIndex = 34;
            this.txt_CTvalue.Text = "1";
            this.txt_CTvalue.TextChanged += new System.EventHandler(this.txt_CTvalue_TextChanged_1);
            // 
            // lb_CT
            // 
            this.lb_CT.AutoSize = true;
            this.lb_CT.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_CT.Location = new System.Drawing.Point(208, 39);
            this.lb_CT.Name = "lb_CT";
            this.lb_CT.Size = new System.Drawing.Size(28, 14);
            this.lb_CT.TabIndex = 33;
            this.lb_CT.Text = "CT:";
            // 
            // btn_ReadV
            // 
            this.btn_ReadV.Location = new System.Drawing.Point(482, 30);
            this.btn_ReadV.Name = "btn_ReadV";
            this.btn_ReadV.Size = new System.Drawing.Size(96, 23);
            this.btn_ReadV.TabIndex = 32;
            this.btn_ReadV.Text = "Read";
            this.btn_ReadV.UseVisualStyleBackColor = true;
            this.btn_ReadV.Click += new System.EventHandler(this.btn_ReadV_Click_1);
            // 
            // SlaveVoltage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1076, 618);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.Dg_Voltage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SlaveVoltage";
            this.Text = "SlaveVoltage";
            this.Load += new System.EventHandler(this.SlaveVoltage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Dg_Voltage)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Shared Cache instance, set again by each read handler before Clear is called.
        /// </summary>
        private Cache Ca;
        private IContainer components;
        /// <summary>
        /// Holds every edit between a read and the next save. Book reads cells back by row and
        /// column position, so rows must stay in the order the read built them, and no column may
        /// be moved or removed.
        /// </summary>
        private DataGridView Dg_Voltage;
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread, and each tick performs two
        /// blocking Modbus reads there before the grid is updated.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private Panel panel1;
        private Label label5;
        /// <summary>
        /// Refresh period in seconds. Only checkBox1_CheckedChanged reads it, so a change made
        /// while the timer is running takes effect only when the box is checked again.
        /// </summary>
        private TextBox textBox1;
        /// <summary>
        /// Toggles the periodic refresh. Unchecking it only stops timer1 and leaves the last
        /// refreshed values in column 3.
        /// </summary>
        private CheckBox checkBox1;
        /// <summary>
        /// The Save button. Its Click runs button1_Click_1, which calls Book before it asks for
        /// confirmation.
        /// </summary>
        private Button button1;
        private Label label1;
        /// <summary>
        /// CT ratio box, kept in 1..9999 by txt_CTvalue_TextChanged_1. The read handlers overwrite
        /// it from register 192's coefficient, and Book turns it back into current and power
        /// coefficients.
        /// </summary>
        private TextBox txt_CTvalue;
        private Label lb_CT;
        /// <summary>
        /// The Read button. Its Click runs btn_ReadV_Click_1, which repeats the load sequence and
        /// then calls Write_Save.
        /// </summary>
        private Button btn_ReadV;
        private DataGridViewTextBoxColumn Column1;
        /// <summary>
        /// Hidden column 1. Every row builder puts the row's cache index here, but Book never reads
        /// it and finds entries by the Modbus address in column 0 instead.
        /// </summary>
        private DataGridViewTextBoxColumn RegisterAddress;
        private DataGridViewTextBoxColumn Column2;
        /// <summary>
        /// Column 3 is the only column timer1_Tick writes to. It is read-only, so a user edit
        /// cannot collide with the refresh.
        /// </summary>
        private DataGridViewTextBoxColumn Column6;
        /// <summary>
        /// Hidden column 4 with the data-type combo. Book still reads and stores its value, so each
        /// row's combo must hold one of its own items.
        /// </summary>
        private DataGridViewComboBoxColumn Column3;
        /// <summary>
        /// Hidden column 5 holds the coefficient. Book rewrites every cell in rows 0..33 from the
        /// CT box before storing it, so a value typed there does not survive a save.
        /// </summary>
        private DataGridViewComboBoxColumn Ratio;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn Column12;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewCheckBoxColumn Column8;
        private DataGridViewCheckBoxColumn Column4;
        private DataGridViewCheckBoxColumn Column13;
        /// <summary>
        /// Check columns 15 and 16 are hidden, but they still carry attribute bits 5 and 4. Book
        /// reads them back and passes them to GetAttrib with the visible ones, so a save keeps
        /// those bits as they were read.
        /// </summary>
        private DataGridViewCheckBoxColumn Column14;
        private DataGridViewCheckBoxColumn Column15;
        private DataGridViewCheckBoxColumn Column16;

        /// <summary>
        /// Must be set by the caller before the form loads. Every read and save handler reaches
        /// SlaveReg, MeterInfor or DEVICE_COF through it, and in the load handler a null here ends
        /// in the outer catch that shows the meter warning.
        /// </summary>
        public RemoteMCU _objMCU;
        /// <summary>
        /// Result of the latest MeterInfor.Read. btn_RdCuValue_Click also stores each ReadRegInfo
        /// result here through the ret property.
        /// </summary>
        private MODBUSRESULT _ret;
        /// <summary>
        /// Wiring model text taken from MeterInfor. The row builders compare it with one model
        /// string to choose between _ModelSixian and _MoldeSanxian, and Book compares it with two
        /// strings to decide when a default name is cleared.
        /// </summary>
        private string _Model;
        /// <summary>
        /// Never assigned here, so it keeps its default of 0, and only Cache registers whose DevID
        /// is 0 get grid rows.
        /// </summary>
        private byte DevID;
        /// <summary>
        /// Current-transformer ratio. Reads derive it as coefficient of register 192 divided by
        /// 0.001, and Book scales current and power coefficients by it.
        /// </summary>
        private double CT;
        /// <summary>
        /// Default names for registers 192..225, looked up by index i - 192, so all 34 entries must
        /// stay in register order. The three-wire list below must stay the same length.
        /// </summary>
        private string[] _ModelSixian = new string[] { "A Phase Current", "B Phase Current", "C Phase Current", "A Phase Volt ", "B Phase Volt", "C Phase Volt", "Total Active Power", "Total Re-active Power", "Total Apparent Power", "Frequency", "Total Active Energy ", "Total Re-active Energy", "Total Power Factor ", "A Phase Active Power", "B Phase Active Power ", "C Phase Active Power", "A Phase Re-active Power", "B Phase Re-active Power", "C Phase Re-active Power", "A Phase Apparent Power ", "B Phase Apparent Power ", "C Phase Apparent Power", "A Phase Power Factor", "B Phase Power Factor", "C Phase Power Factor", "A Phase Active Energy", "B Phase Active Energy ", "C Phase Active Energy", "A Phase Re-active Energy", "B Phase Re-active Energy", "C Phase Re-active Energy ", "Phase failure DX ", "电流变比", "接线方式" };
        /// <summary>
        /// Three-wire variant; "NC" marks a position that has no meaning in that wiring. Book
        /// compares names against this list by grid row index.
        /// </summary>
        private string[] _MoldeSanxian = new string[] { "A Phase Current", "B Phase Current", "C Phase Current", "AB Phase Volt", "NC", "CB Phase Volt", "Total Active Power", "Total Re-active Power", "Total Apparent Power", "Frequency", "Total Active Energy", "Total Re-active Energy", "Total Power Factor ", "A Phase Active Power", "NC", "C Phase Active Power", "A Phase Re-active Power", "NC", "C Phase Re-active Power ", "A Phase Apparent Power", "NC", "C Phase Apparent Power", "A Phase Power Factor", "NC", "C Phase Power Factor", "A Phase Active Energy", "NC", "C Phase Active Energy ", "A Phase Re-active Energy", "NC", "C Phase Re-active Energy", "Phase failure DX ", "电流变比", "接线方式" };
        /// <summary>
        /// Placeholder SMS texts shown when the device holds none. Book treats a cell still equal
        /// to one of them as empty and writes zeros.
        /// </summary>
        private string[] _SmsAlarm = new string[] { "High Alarm", "Low Alarm", "Recover" };
        /// <summary>
        /// Live values in register order starting at 192; the first 32 come from the block at
        /// 20128, any further ones from 20192. Grid rows index it with i - 192.
        /// </summary>
        private List<string> CurrentValue = new List<string>();


        /// <summary>
        /// Builds the controls only. No device I/O happens until the Load event runs
        /// SlaveVoltage_Load.
        /// </summary>
        public SlaveVoltage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// After a factory reset: empties the shared slave and register tables and the grid.
        /// </summary>
        public void LoadDefaultInit()
        {
            // Every handler gets the same shared Cache through Instance, so clearing it here also
            // empties the data Book and the save loop would use.
            Ca = Cache.Instance();
            Ca.Clear();
            CurrentValue.Clear();
            // With the grid empty, Book processes no rows and the timer fills nothing until a read
            // rebuilds the rows.
            Dg_Voltage.Rows.Clear();
        }

        /// <summary>
        /// Plain accessor for _objMCU. The field is public as well, so callers may set either one.
        /// </summary>
        public RemoteMCU objMCU
        {
            get { return _objMCU; }
            set { _objMCU = value; }
        }
        /// <summary>
        /// Exposes _ret. btn_RdCuValue_Click writes through this setter when it stores each entry's
        /// read result.
        /// </summary>
        public MODBUSRESULT ret
        {
            get
            {
                return _ret;
            }
            set
            {
                _ret = value;
            }
        }
        /// <summary>
        /// A value set here before load survives only when the load handler's MeterInfor.Read
        /// fails, because a successful read overwrites _Model.
        /// </summary>
        public string Model
        {
            set { _Model = value; }
            get { return _Model; }

        }
        //计算部标"X"个参数所需读多少长度
        private int GetSlaveMaxValue()
        {
            // Running total of len over the qualifying slots; one is added at the end. Every read
            // and save handler uses the result as the progress window's maximum.
            int nLen = 0;
            // Becomes 1 as soon as one slot qualifies, and decides whether the extra meter-name
            // entry is counted.
            int nFlag = 0;

            // Works on the slave array that an earlier ReadSlaveList filled. Called before any
            // read, it sees whatever the cache holds, including what Clear left.
            Cache ca = Cache.Instance();
            // Only slaves with a target id of 1..254 and a function code of 1..16 count. Other
            // slots add nothing.
            for (int i = 0; i < 16; i++)
            {
                SlaveInfo obj = ca.ArrSlave[i];
                if (obj.TarId > 0 && obj.TarId < 0xFF && obj.FunCode > 0 && obj.FunCode <= 16)
                {
                    // Fills in len from the element count when it is unset. 16-bit types use one
                    // entry per element, type 2 uses one per two and type 3 one per four. Example:
                    // no = 8 with type 3 gives len 2.
                    if (obj.len == 0 && obj.no != 0)
                    {
                        // Get_RegType classifies the slot by its RegSeq. A type outside 0..3
                        // leaves len at 0, so that slot still sets nFlag but adds nothing to the
                        // total.
                        int type = ca.Get_RegType(obj.RegSeq);
                        if (type == 0) obj.len = (ushort)obj.no;
                        else if (type == 1) obj.len = (ushort)obj.no;
                        else if (type == 2) obj.len = (ushort)(obj.no / 2);
                        else if (type == 3) obj.len = (ushort)(obj.no / 4);
                        // Written back into the cache array so later reads and writes use the same
                        // len.
                        ca.ArrSlave[i].len = obj.len;
                    }
                    // Example: two qualifying slots with len 34 and 10 give 44 here, and the
                    // meter-name entry below makes the result 45.
                    nLen += obj.len;
                    nFlag = 1;
                }
            }
            // The extra entry stands for the meter name. It is added only when at least one slave
            // qualified, so no valid slaves gives 0.
            if (nFlag == 1) nLen++;//表示电表名称50
            return nLen;
        }
        #region//读从机电压到表格
        //判断Int32
        public static bool VldInt(string num)
        {
            // Int32.TryParse with default styles accepts a leading sign and surrounding spaces.
            // Decimals, thousands separators and values outside the Int32 range give false, and
            // the parsed value itself is discarded.
            Int32 t;
            return Int32.TryParse(num, out t);
        }

        /// <summary>
        /// Older read handler, not wired to any control. It reloads the register list, reads live
        /// values and rebuilds the grid.
        /// </summary>
        private void btn_ReadV_Click(object sender, EventArgs e)
        {
            // Stays true unless an entry read runs out of retries. It only picks the success or
            // failure message and does not stop the live-value read or the grid rebuild that
            // follow.
            bool blRet = true;
            SoftInterface soft = SoftInterface.Instance();
            Ca = Cache.Instance();
            // Clear wipes the cached slave and register data before the reread, so the grid always
            // reflects this read.
            Ca.Clear();//清除从机信息
            // SlaveMessage serves as the progress window. MaxValue and Pos drive it, and its
            // IsStop flag is polled before the slot and before each entry; a stop returns from the
            // handler at once.
            SlaveMessage ac = new SlaveMessage();

            // 320 is only a starting progress maximum. It is replaced by GetSlaveMaxValue once the
            // slave list is in.
            ac.MaxValue = 320;
            ac.MinValue = 0;
            ac.ActionMessage("读取电表信息中......");
            // Show(this) is modeless, so the reads below run while the window is open, and the
            // window stays owned by this form.
            ac.Show(this);

            try
            {

                MODBUSRESULT ret = MODBUSRESULT.OK;
                int i = 0;
                // Fills Ca.ArrSlave from the device. Success means a result equal to
                // MODBUSRESULT's zero value, because the test below compares with 0.
                ret = _objMCU.SlaveReg.ReadSlaveList();//读从机信息
                // Marks the slave-list step as done before the per-entry steps advance Pos
                // further.
                ac.Pos = 1;
                // A nonzero result is a failure. The method returns before the live-value read and
                // before the grid is rebuilt.
                if (ret != 0)
                {
                    ac.Close();
                    frmShowMsg frm = new frmShowMsg();
                    frm.Msg = "读取电表信息失败!";
                    frm.Show(this);
                    return;
                }
                // The maximum is reset once the slave list is known, so the bar reflects the real
                // entry count plus the meter-name entry.
                ac.MaxValue = GetSlaveMaxValue();
                // Only slave slot 0 is read; this form handles a single meter.
                for (int no = 0; no < 1; no++)
                {
                    SlaveInfo obj = Ca.ArrSlave[no];
                    library al = library.Instance();
                    // A stop request returns from the whole handler. No live values are read, and
                    // the grid keeps its old rows even though the cache was already cleared.
                    if (ac.IsStop == true)
                    {
                        return;
                    }
                    i = 0;
                    // Target id must be 1..249 here, a narrower bound than GetSlaveMaxValue uses.
                    if (obj.TarId != 0 && obj.TarId < 0xFA && obj.FunCode > 0 && obj.FunCode <= 16)
                    {

                        // RegSeq is tested against the four cache areas in order. Only the first
                        // matching area is locked, and a RegSeq that falls in none of them locks
                        // nothing.
                        ushort RegSeq = (ushort)obj.RegSeq;
                        if (RegSeq >= Ca.MinBool && RegSeq <= Ca.MaxBool)
                        {
                            // The end offset scales with element width: one slot for bool and
                            // word, two for int, four for double. Example: RegSeq 100, len 5 as
                            // int locks 100..109.
                            int maxOffset = obj.RegSeq + obj.len - 1;
                            Ca.LockCacheArrary(Ca.MapBool, RegSeq, maxOffset);
                        }
                        else if (RegSeq >= Ca.MinWord && RegSeq <= Ca.MaxWord)
                        {
                            int maxOffset = obj.RegSeq + obj.len - 1;
                            Ca.LockCacheArrary(Ca.MapWord, RegSeq, maxOffset);
                        }
                        else if (RegSeq >= Ca.MinInt && RegSeq <= Ca.MaxInt)
                        {
                            int maxOffset = obj.RegSeq + obj.len * 2 - 1;
                            Ca.LockCacheArrary(Ca.MapInt, RegSeq, maxOffset);
                        }
                        else if (RegSeq >= Ca.MinDouble && RegSeq <= Ca.MaxDouble)
                        {
                            int maxOffset = obj.RegSeq + obj.len * 4 - 1;
                            Ca.LockCacheArrary(Ca.MapDouble, RegSeq, maxOffset);
                        }
                        // Index of this slave's first register entry. Entries at or beyond
                        // MaxRegListLen are never read.
                        int addr = Ca.Get_RegInfoaddr(no, obj.RegSeq);
                        if (addr < _objMCU.SlaveReg.MaxRegListLen)
                        {
                            // Both limits apply: at most len entries from addr, and none at or
                            // past MaxRegListLen. Example: addr 190, len 34 and MaxRegListLen 200
                            // read entries 190..199 only.
                            for (int j = addr; j < addr + obj.len && j < _objMCU.SlaveReg.MaxRegListLen; j++)
                            {
                                if (ac.IsStop == true)
                                {
                                    return;
                                }
                                // Loads register entry j from the device into the cache. The
                                // result decides between moving on and retrying the same j.
                                ret = _objMCU.SlaveReg.ReadRegInfo(j);//读从机信息
                                // On a failed read, j-- plus continue retries the same entry. i is
                                // reset only per slave, so three retries are allowed across all of
                                // this slave's entries; the fourth failure stops the read.
                                if (ret != 0)
                                {
                                    i++;
                                    if (i <= 3)
                                    {
                                        j--; continue;
                                    }
                                    else
                                    {
                                        blRet = false; break;
                                    }
                                }
                                // Pos advances only after a success, so retried entries do not
                                // push the bar past MaxValue.
                                ac.Pos += 1;
                            }
                            // Leaves the slot loop after the fourth failure. With only slot 0 in
                            // the loop, control goes straight on to UpdateReadFlag.
                            if (blRet == false) break;
                        }
                    }
                }
                // Commits the per-register read flags. The live-value decoding below fills in only
                // registers flagged as read.
                Ca.UpdateReadFlag();//锁定ReadFlag
                ac.Close();

                // frmShowMsg is shown modeless, so the live-value read below starts while the
                // result message is still on screen.
                frmShowMsg frm1 = new frmShowMsg();
                if (blRet == true)
                {
                    frm1.Msg = "读取电表信息成功";
                }
                else
                {
                    frm1.Msg = "读取电表信息失败！";
                }
                frm1.Show(this);
            }
            catch
            {
                // Any exception in the list or entry reads is reported as a data-format warning.
                // Execution then continues into the live-value read and grid rebuild with whatever
                // the cache holds at that point.
                ac.Close();
                MessageBox.Show(this, "数据格式有误，请重新输入!\n", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            #region 获取当前值
            MODBUSRESULT ret1 = MODBUSRESULT.UnknownError;
            // A fresh Modbus connection per read: 19200 baud, no parity, timeout 3000.
            Modbus mm = new Modbus(RemoteMCU.CommName, 19200, System.IO.Ports.Parity.None, 3000);
            //A,B,C相电流到电压
            string sRet = string.Empty;
            // Starting empty makes list index 0 correspond to register 192, which is how the row
            // builder looks values up.
            CurrentValue.Clear();
            // Slave "01", function code 3 (read holding registers), 64 registers from 20128. At 8
            // hex characters per value that gives 32 values.
            ret1 = mm.ReadMultiRegister("01", 3, 20128, 64, out sRet);
            // Values are added only when the read succeeds. A failed read leaves CurrentValue as
            // it is, and the second block is still tried.
            if (ret1 == MODBUSRESULT.OK)
            {
                library ll = library.Instance();
                Cache ca = Cache.Instance();
                SlaveInfo slave = ca.ArrSlave[0];
                // Cuts 6 characters from the front and 4 from the end to leave the data. Example:
                // 64 registers are 128 bytes, or 256 hex characters of payload.
                sRet = sRet.Substring(6, sRet.Length - 10);//去除响应帧起始字符“:”、地址、功能码、字节数、CRC和终止符（CRLF）
                // Each 8-character piece is parsed as one hex number, so the first register of a
                // pair becomes the high 16 bits. Example: registers 0x0001 and 0x86A0 give
                // 0x000186A0, which is 100000.
                string[] sValues = ll.StringToArrayString(sRet, 8);//截取返回数据分割为8的长度
                for (int i = 0; i < sValues.Length; i++)
                {
                    // Registers that come after the bool and word areas line up one-to-one with
                    // the returned 32-bit values.
                    var InfoItem = ca.ArrReg[ca.LenBool + ca.LenWord + i];
                    // Entries are taken from the area after LenBool + LenWord, so the i-th
                    // returned value is judged by the type and read flag of that cache entry.
                    if (InfoItem.DataType >= 5 && InfoItem.DataType <= 8)
                    {
                        if (ca.ReadFlag[ca.LenBool + ca.LenWord + i] == 1)
                        {
                            // Unsigned integer types are scaled by the stored coefficient.
                            // Example: 0x000003E8 (1000) with ratio 0.001 shows 1.
                            CurrentValue.Add((Convert.ToUInt32(sValues[i], 16) * InfoItem.ratio).ToString());
                        }
                        else
                        {
                            CurrentValue.Add("");
                        }
                        
                    }
                    else if (InfoItem.DataType >= 9 && InfoItem.DataType <= 12)
                    {
                        if (ca.ReadFlag[ca.LenBool + ca.LenWord + i] == 1)
                        {
                            // Types 9..12 share the unsigned parse and scaling of 5..8. Example:
                            // FFFFFFFF gives 4294967295 before scaling, not -1.
                            CurrentValue.Add((Convert.ToUInt32(sValues[i], 16) * InfoItem.ratio).ToString());
                        }
                        else
                        {
                            CurrentValue.Add("");
                        }
                        
                    }
                    else if (InfoItem.DataType >= 13 && InfoItem.DataType <= 16)
                    {
                        if (ca.ReadFlag[ca.LenBool + ca.LenWord + i] == 1)
                        {
                            // The 32 bits are reinterpreted as an IEEE float rather than
                            // converted. Example: 3F800000 gives 1.0 before scaling.
                            int value = Convert.ToInt32("0x" + sValues[i], 16);
                            // Convert.ToInt32 in base 16 accepts the 0x prefix and maps patterns
                            // above 7FFFFFFF to negative ints, so BF800000 parses without overflow
                            // and decodes to -1.0.
                            byte[] a = BitConverter.GetBytes(value);
                            // GetBytes and ToSingle use the same machine byte order, so the int's
                            // bit pattern is kept exactly. The product is computed in float, so
                            // the coefficient is first narrowed to float precision.
                            float tt = BitConverter.ToSingle(a, 0) * (float)InfoItem.ratio;
                            CurrentValue.Add(tt.ToString());
                        }
                        else
                        {
                            CurrentValue.Add("");
                        }
                        
                    }
                    else
                    {
                        // Unknown types still add an entry so list positions stay aligned with
                        // register numbers.
                        CurrentValue.Add("");
                    }
                }
            }
            //断相到变比
            ret1 = mm.ReadMultiRegister("01", 3, 20192, 64, out sRet);
            // Values from the second block are appended after the first block's. With a full first
            // block of 32, list index 32 is register 224 and 33 is register 225.
            if (ret1 == MODBUSRESULT.OK)
            {
                library ll = library.Instance();
                Cache ca = Cache.Instance();


                sRet = sRet.Substring(6, sRet.Length - 10);//去除响应帧起始字符“:”、地址、功能码、字节数、CRC和终止符（CRLF）
                string[] sValues = ll.StringToArrayString(sRet, 8);//截取返回数据分割为8的长度
                // The loop index starts at 32 to address the cache entries; sValues is indexed
                // with i - 32. Only types 5..8 add entries here.
                for (int i = 32; i < 32 + sValues.Length; i++)
                {
                    // The cache index continues from the first block: value i - 32 of this reply
                    // belongs to cache entry LenBool + LenWord + i.
                    var InfoItem = ca.ArrReg[ca.LenBool + ca.LenWord + i];
                    if (InfoItem.DataType >= 5 && InfoItem.DataType <= 8)
                    {
                        if (ca.ReadFlag[ca.LenBool + ca.LenWord + i] == 1)
                        {
                            // In this handler an unflagged type 5..8 entry, or any entry of
                            // another type, adds nothing, so only flagged 5..8 entries lengthen
                            // the list.
                            CurrentValue.Add((Convert.ToUInt32(sValues[i - 32], 16) * InfoItem.ratio).ToString());
                        }
                        

                    }

                }
            }
            #endregion
            //从历史缓存数据 回显 数据列表
            Dg_Voltage.Rows.Clear();
            // Sorting is turned off so that row position keeps matching register order; Book
            // relies on that order.
            foreach (DataGridViewColumn col in Dg_Voltage.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            {
                // The nested braces only scope these locals and have no effect on behaviour.
                Cache ca = Cache.Instance();//是指cache类型的实例
                {
                    library ll = library.Instance();
                    {
                        SoftInterface soft_obj = SoftInterface.Instance();//是指SoftInterface类型的实例
                        {
                            // index advances only for rows whose type is in 1..20. A row of
                            // another type gets no address and leaves index where it was, so the
                            // next row takes that position.
                            int index = 0;
                            // Every cache entry of device 0 becomes a row. The name fallback and
                            // the current-value lookup both subtract 192 from the cache index, so
                            // they only work for entries at indexes 192..225.
                            for (int i = 0; i <= ca.ArrReg.Length - 1; i++)
                            {
                                // Only registers belonging to this form's device id become rows.
                                if (ca.ArrReg[i].DevID == DevID)
                                {
                                    try
                                    {
                                        // A two-byte buffer reused to decode each UTF-16 code unit
                                        // of the name and of the three SMS texts.
                                        byte[] chars = new byte[2];
                                        string str = "";
                                        DataGridViewRow dgo = new DataGridViewRow();//新建表格行   
                                        //modbus地址		
                                        DataGridViewTextBoxCell tbc1 = new DataGridViewTextBoxCell();
                                        // The address width depends on the type group: 1 slot for
                                        // types 1..4, 2 for 5..16, 4 for 17..20. index counts the
                                        // rows added so far.
                                        if (ca.ArrReg[i].DataType >= 1 && ca.ArrReg[i].DataType <= 4)
                                        {
                                            // GetMapAddress gets the device's RegSeq, the running
                                            // index and the width in slots. The three calls differ
                                            // only in the width: 1, 2 or 4.
                                            tbc1.Value = soft_obj.GetMapAddress(soft_obj.GetRegSeq(DevID), index, 1);
                                            index++;
                                        }
                                        if (ca.ArrReg[i].DataType >= 5 && ca.ArrReg[i].DataType <= 16)
                                        {
                                            tbc1.Value = soft_obj.GetMapAddress(soft_obj.GetRegSeq(DevID), index, 2);
                                            index++;
                                        }
                                        if (ca.ArrReg[i].DataType >= 17 && ca.ArrReg[i].DataType <= 20)
                                        {
                                            tbc1.Value = soft_obj.GetMapAddress(soft_obj.GetRegSeq(DevID), index, 4);
                                            index++;
                                        }
                                        // A row whose type is outside 1..20 still gets this cell,
                                        // with no value, and Convert.ToUInt16 in Book turns that
                                        // null into address 0.
                                        dgo.Cells.Add(tbc1);
                                        //寄存器地址
                                        DataGridViewTextBoxCell tbc09 = new DataGridViewTextBoxCell();
                                        // The hidden column keeps the cache index i for the row.
                                        tbc09.Value = i;
                                        dgo.Cells.Add(tbc09);

                                        //名称		
                                        DataGridViewTextBoxCell tbc2 = new DataGridViewTextBoxCell();
                                        // The cell accepts 40 characters, but Book stores only the
                                        // first 40 bytes, so text beyond 20 UTF-16 code units is
                                        // cut off when saved.
                                        tbc2.MaxInputLength = 40;//文字限制40个
                                        string strResult = "";
                                        // Any other model text, including null after a failed
                                        // meter-info read, takes the three-wire branch below.
                                        if (_Model=="三相四线")
                                        {
                                            strResult = "";
                                            // The name is stored as up to 20 UTF-16 code units (40
                                            // bytes) and ends at the first null character.
                                            for (int k = 0; k < 20; k++)
                                            {
                                                //Encoding.Unicode.GetString()用该对象把字节数组chars解码成字符串，赋值给str
                                                chars[0] = ca.ArrReg[i].name[2 * k];
                                                chars[1] = ca.ArrReg[i].name[2 * k + 1];
                                                // Encoding.Unicode is little-endian UTF-16, so bytes
                                                // 0x41 0x00 decode to "A".
                                                str = Encoding.Unicode.GetString(chars);
                                                // A zero code unit ends the text. A name that fills
                                                // all 20 units has no terminator, and the loop
                                                // simply stops at the limit.
                                                if (str == "\0")
                                                {
                                                    break;
                                                }
                                                strResult = strResult + str;
                                            }
                                            if (strResult == "" || strResult.Length == 0)
                                            {
                                                // An empty stored name falls back to the default
                                                // list. This assumes the row's register lies in
                                                // 192..225.
                                                tbc2.Value = _ModelSixian[i - 192];
                                            }
                                            else
                                            {
                                                // A stored name always takes precedence over the
                                                // default list, even when it is identical to the
                                                // default.
                                                tbc2.Value = strResult;
                                            }
                                            dgo.Cells.Add(tbc2);	

                                        }
                                        else 
                                        {
                                            strResult = "";
                                            for (int k = 0; k < 20; k++)
                                            {
                                                //Encoding.Unicode.GetString()用该对象把字节数组chars解码成字符串，赋值给str
                                                chars[0] = ca.ArrReg[i].name[2 * k];
                                                chars[1] = ca.ArrReg[i].name[2 * k + 1];
                                                str = Encoding.Unicode.GetString(chars);
                                                if (str == "\0")
                                                {
                                                    break;
                                                }
                                                strResult = strResult + str;
                                            }
                                            if (strResult == "" || strResult.Length == 0)
                                            {
                                                tbc2.Value = _MoldeSanxian[i - 192];
                                            }
                                            else
                                            {
                                                tbc2.Value = strResult;
                                            }
                                            dgo.Cells.Add(tbc2);	
                                        }
                                        
                                        //当前值
                                        DataGridViewTextBoxCell tbcValue = new DataGridViewTextBoxCell();
                                        // The current-value cell is added only for registers
                                        // 192..225. Other rows would have one cell fewer, which
                                        // shifts the later columns.
                                        if (i >= 192 && i <= 225)
                                        {
                                            // CurrentValue is indexed from register 192, so
                                            // register 200 reads element 8. The list must already
                                            // hold that many entries when the row is built.
                                            tbcValue.Value = CurrentValue[i - 192];
                                            dgo.Cells.Add(tbcValue);
                                        }
                                        //数据类型				
                                        DataGridViewComboBoxCell tbc3 = new DataGridViewComboBoxCell();
                                        // The combo offers only types of the same width as the
                                        // current type, so the width cannot change from the grid.
                                        if (ca.ArrReg[i].DataType >= 1 && ca.ArrReg[i].DataType <= 4)
                                        {
                                            for (int k = 1; k <= 4; k++)
                                            {
                                                // CONST_ArrayDataType is indexed by type number, so
                                                // entries 1..20 must exist for these loops to fill
                                                // the combo.
                                                tbc3.Items.Add(ca.CONST_ArrayDataType[k]);
                                            }
                                            // A combo cell's Value must be one of its Items. A
                                            // type of 0 or above 20 falls through all three
                                            // branches and leaves the combo with no items and no
                                            // value.
                                            tbc3.Value = ca.CONST_ArrayDataType[ca.ArrReg[i].DataType];
                                        }
                                        if (ca.ArrReg[i].DataType >= 5 && ca.ArrReg[i].DataType <= 16)
                                        {
                                            for (int k = 5; k <= 16; k++)
                                            {
                                                tbc3.Items.Add(ca.CONST_ArrayDataType[k]);
                                            }
                                            tbc3.Value = ca.CONST_ArrayDataType[ca.ArrReg[i].DataType];
                                        }
                                        if (ca.ArrReg[i].DataType >= 17 && ca.ArrReg[i].DataType <= 20)
                                        {
                                            for (int k = 17; k <= 20; k++)
                                            {
                                                tbc3.Items.Add(ca.CONST_ArrayDataType[k]);
                                            }
                                            tbc3.Value = ca.CONST_ArrayDataType[ca.ArrReg[i].DataType];
                                        }
                                        dgo.Cells.Add(tbc3);
                                        /*****系数******/
                                        DataGridViewTextBoxCell tbc4 = new DataGridViewTextBoxCell();
                                        // A coefficient of zero or less counts as unset and shows
                                        // the per-register default. Register indexes outside
                                        // 192..225 leave the cell empty.
                                        if (ca.ArrReg[i].ratio <= 0)
                                        {
                                            switch (i)
                                            {
                                                case 192: tbc4.Value = 0.001; break; //A,B,C相电流
                                                case 193: tbc4.Value = 0.001; break;
                                                case 194: tbc4.Value = 0.001; break;
                                                case 195: tbc4.Value = 0.1; break;//A,B,C相电压
                                                case 196: tbc4.Value = 0.1; break;
                                                case 197: tbc4.Value = 0.1; break;
                                                case 198: tbc4.Value = 0.1; break;   //总有功功率
                                                case 199: tbc4.Value = 0.1; break;    //总无功功率
                                                case 200: tbc4.Value = 0.1; break;    //总视在功率
                                                case 201: tbc4.Value = 0.01; break;   //频率
                                                case 202: tbc4.Value = 0.1; break;   //总有功电能
                                                case 203: tbc4.Value = 0.1; break;   //总无功电能
                                                case 204: tbc4.Value = 0.001; break;    //总功率因数
                                                case 205: tbc4.Value = 0.1; break;     //A相有功功率
                                                case 206: tbc4.Value = 0.1; break;    //B相有功功率
                                                case 207: tbc4.Value = 0.1; break;    //C相有功功率
                                                case 208: tbc4.Value = 0.1; break;    //A相无功功率
                                                case 209: tbc4.Value = 0.1; break;    //B相无功功率
                                                case 210: tbc4.Value = 0.1; break;   //C相无功功率
                                                case 211: tbc4.Value = 0.1; break;    //A相视在功率
                                                case 212: tbc4.Value = 0.1; break;   //B相视在功率
                                                case 213: tbc4.Value = 0.1; break;    //C相视在功率
                                                case 214: tbc4.Value = 0.001; break;   //A相功率因数
                                                case 215: tbc4.Value = 0.001; break;    //B相功率因数
                                                case 216: tbc4.Value = 0.001; break;    //C相功率因数
                                                case 217: tbc4.Value = 0.1; break;   //A相有功电能
                                                case 218: tbc4.Value = 0.1; break;  //B相有功电能
                                                case 219: tbc4.Value = 0.1; break;     //C相有功电能
                                                case 220: tbc4.Value = 0.1; break;     //A相无功电能
                                                case 221: tbc4.Value = 0.1; break;    //B相无功电能
                                                case 222: tbc4.Value = 0.1; break;   //C相无功电能
                                                case 223: tbc4.Value = 1; break;   //断相 DX 
                                                case 224: tbc4.Value = 1; break;   //电流变比
                                                case 225: tbc4.Value = 1; break;   //接线方式

                                            }
                                        }
                                        else
                                        {
                                            // A positive stored coefficient is shown as text
                                            // through DoubleToString. Book parses that text back
                                            // with StringToDouble, so the two helpers must agree
                                            // on the format.
                                            tbc4.Value = ll.DoubleToString(ca.ArrReg[i].ratio);

                                            // The CT box is recovered from the phase-A current
                                            // coefficient. Example: ratio 0.05 gives CT 50.
                                            if (i == 192)
                                            {
                                                double jj = ca.ArrReg[i].ratio;
                                                CT = jj / 0.001;
                                                // Setting Text raises txt_CTvalue_TextChanged_1,
                                                // which clamps the box. A coefficient below 0.001
                                                // gives a CT below 1, and the box is reset to 1
                                                // while the CT field keeps the unrounded value.
                                                txt_CTvalue.Text = CT.ToString();
                                            }
                                        }
                                        dgo.Cells.Add(tbc4);

                                        //接警确认时间		
                                        DataGridViewTextBoxCell tbc5 = new DataGridViewTextBoxCell();
                                        tbc5.MaxInputLength = 40;
                                        // ConfirmSec is shown as its integer text. Book reads it
                                        // back with Convert.ToUInt16, which accepts 0..65535 only.
                                        tbc5.Value = ca.ArrReg[i].ConfirmSec.ToString();
                                        dgo.Cells.Add(tbc5);
                                        //上限报警阀值
                                        DataGridViewTextBoxCell tbc6 = new DataGridViewTextBoxCell();
                                        DataGridViewTextBoxCell tbc7 = new DataGridViewTextBoxCell();
                                        tbc6.MaxInputLength = 40;
                                        tbc7.MaxInputLength = 40;
                                        // The thresholds are 8-byte fields decoded as floats by
                                        // the library helper.
                                        tbc6.Value = ll.ByteArrayToFloat(ca.ArrReg[i].HighLim).ToString();
                                        tbc7.Value = ll.ByteArrayToFloat(ca.ArrReg[i].LowLim).ToString();
                                        dgo.Cells.Add(tbc6);
                                        dgo.Cells.Add(tbc7);
                                        //上限报警短信
                                        DataGridViewTextBoxCell tbc8 = new DataGridViewTextBoxCell();
                                        tbc8.MaxInputLength = 40;

                                        string str_t = "";
                                        for (int k = 0; k < 20; k++)
                                        {
                                            chars[0] = ca.ArrReg[i].HighSms[2 * k];
                                            chars[1] = ca.ArrReg[i].HighSms[2 * k + 1];
                                            str = Encoding.Unicode.GetString(chars);
                                            if (str == "\0")
                                            {
                                                break;
                                            }
                                            // Appends one decoded code unit at a time until the
                                            // terminator or the 20-unit limit is reached.
                                            str_t = str_t + str;
                                        }                                      
                                        // An empty stored SMS shows a placeholder. Book maps the
                                        // placeholder back to empty when saving.
                                        if (str_t == "")
                                        {
                                            str_t = _SmsAlarm[0];
                                        }
                                        tbc8.Value = str_t;
                                        dgo.Cells.Add(tbc8);

                                        //下限报警短信
                                        DataGridViewTextBoxCell tbc9 = new DataGridViewTextBoxCell();
                                        tbc9.MaxInputLength = 40;	

                                        str_t = "";
                                        for (int k = 0; k < 20; k++)
                                        {
                                            chars[0] = ca.ArrReg[i].LowSms[2 * k];
                                            chars[1] = ca.ArrReg[i].LowSms[2 * k + 1];
                                            str = Encoding.Unicode.GetString(chars);
                                            if (str == "\0")
                                            {
                                                break;
                                            }
                                            str_t = str_t + str;
                                        }                                       
                                        if (str_t == "")
                                        {
                                            str_t = _SmsAlarm[1];
                                        }
                                        tbc9.Value = str_t;
                                        dgo.Cells.Add(tbc9);

                                        //恢复报警短信
                                        DataGridViewTextBoxCell tbc10 = new DataGridViewTextBoxCell();
                                        tbc10.MaxInputLength = 40;

                                        str_t = "";
                                        for (int k = 0; k < 20; k++)
                                        {
                                            chars[0] = ca.ArrReg[i].RecoverSms[2 * k];
                                            chars[1] = ca.ArrReg[i].RecoverSms[2 * k + 1];
                                            str = Encoding.Unicode.GetString(chars);
                                            if (str == "\0")
                                            {
                                                break;
                                            }
                                            str_t = str_t + str;
                                        }                                       
                                        if (str_t == "")
                                        {
                                            str_t = _SmsAlarm[2];
                                        }
                                        tbc10.Value = str_t;
                                        dgo.Cells.Add(tbc10);

                                        // The six check boxes show attribute bits 1, 3, 2, 5, 4
                                        // and 0, in that column order. Book passes the boxes to
                                        // GetAttrib in the same column order.
                                        DataGridViewCheckBoxCell tbc11 = new DataGridViewCheckBoxCell();//do报警
                                        tbc11.Value = soft_obj.ShowAttrib(ca.ArrReg[i].attrib, (byte)0x01);
                                        dgo.Cells.Add(tbc11);

                                        DataGridViewCheckBoxCell tbc12 = new DataGridViewCheckBoxCell();//do提示
                                        tbc12.Value = soft_obj.ShowAttrib(ca.ArrReg[i].attrib, (byte)0x03);
                                        dgo.Cells.Add(tbc12);

                                        DataGridViewCheckBoxCell tbc13 = new DataGridViewCheckBoxCell();//do
                                        tbc13.Value = soft_obj.ShowAttrib(ca.ArrReg[i].attrib, (byte)0x02);
                                        dgo.Cells.Add(tbc13);

                                        DataGridViewCheckBoxCell tbc14 = new DataGridViewCheckBoxCell();//do
                                        tbc14.Value = soft_obj.ShowAttrib(ca.ArrReg[i].attrib, (byte)0x05);
                                        dgo.Cells.Add(tbc14);

                                        DataGridViewCheckBoxCell tbc15 = new DataGridViewCheckBoxCell();//do
                                        tbc15.Value = soft_obj.ShowAttrib(ca.ArrReg[i].attrib, (byte)0x04);
                                        dgo.Cells.Add(tbc15);

                                        DataGridViewCheckBoxCell tbc16 = new DataGridViewCheckBoxCell();//do
                                        tbc16.Value = soft_obj.ShowAttrib(ca.ArrReg[i].attrib, (byte)0x00);
                                        dgo.Cells.Add(tbc16);

                                        Dg_Voltage.Rows.Add(dgo);

                                    }
                                    catch (Exception ex)
                                    {
                                        // The try covers one row, so a failing register is
                                        // reported in a message box and skipped while the loop
                                        // goes on with the next entry.
                                        MessageBox.Show(ex.Message);
                                    }
                                }
                            }

                            // Row resizing and multi-select are set again after every rebuild, and
                            // column 0 keeps its designer width instead of auto-sizing.
                            Dg_Voltage.AllowUserToResizeRows = false;
                            Dg_Voltage.MultiSelect = false;
                            Dg_Voltage.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        }
                    }
                }
            }
        }
        #endregion
        #region//校录
        /// <summary>
        /// Older save-to-cache routine, not wired to any control. It reads cell indices for a grid
        /// without the current-value column: 3 for type, 4 for coefficient, 5 for confirm, 6/7 for
        /// thresholds, 8..10 for SMS and 11..16 for attributes.
        /// </summary>
        private void btn_BookSlave_Click(object sender, EventArgs e)
        {
            // Convert.ToInt16 throws on empty or non-numeric text and on values above 32767.
            int iCT = Convert.ToInt16(txt_CTvalue.Text.Trim());
            // The same shared Cache that the read handlers filled and the save loop writes from.
            Cache cPort = Cache.Instance();
            library ll = library.Instance();
            SoftInterface soft_obj = SoftInterface.Instance();
            // Loops to RowCount - 2, so the last grid row is not processed.
            for (int i = 0; i <= Dg_Voltage.RowCount - 2; i++)
            {
                //modbus地址

                RegInfo obj1;
                obj1 = new RegInfo();
                // Column 0 holds the Modbus address written by the row builder. It is the key used
                // to find the cache entry for this row.
                DataGridViewTextBoxCell modbAdd1 = (DataGridViewTextBoxCell)Dg_Voltage[0, i];
                ushort regaddr_1 = Convert.ToUInt16(modbAdd1.Value);
                // Get_RegInfoaddr turns the device id and the address into the cache index count1.
                // The edited entry is stored back at that index at the end of the row.
                int count1 = cPort.Get_RegInfoaddr((int)DevID, regaddr_1);
                // Starting from the cached entry means that fields not set below, if there are
                // any, keep their cached values.
                obj1 = cPort.ArrReg[count1];
                //数据类型
                DataGridViewComboBoxCell dgvt1 = (DataGridViewComboBoxCell)Dg_Voltage[3, i];
                string str1 = dgvt1.Value.ToString();
                byte dataType_1 = soft_obj.GetDATATYPE(str1);//根据数据类型获取对应的索引
                // The type number replaces the cached one. The combo offers only types of the same
                // width, so the entry's size cannot change through this cell.
                obj1.DataType = dataType_1;
                DataGridViewTextBoxCell highLim_tb1 = (DataGridViewTextBoxCell)Dg_Voltage[6, i];
                DataGridViewTextBoxCell lowLim_tb1 = (DataGridViewTextBoxCell)Dg_Voltage[7, i];
                // Fresh 8-byte arrays stand in until the threshold cells are converted further
                // down.
                obj1.HighLim = new byte[8];
                obj1.LowLim = new byte[8];
                //系数
                DataGridViewTextBoxCell coffText1 = (DataGridViewTextBoxCell)Dg_Voltage[4, i];
                // The coefficient cell must hold a value, because ToString is called on it
                // directly.
                string sCoffValue1 = coffText1.Value.ToString();
                // A blank or "0" coefficient falls back to the unscaled defaults, chosen by grid
                // row position rather than by register number.
                if (sCoffValue1.Trim() == "" || sCoffValue1.Trim() == "0")
                {
                    switch (i)
                    {
                        case 0: coffText1.Value = 0.001; break; //A,B,C相电流
                        case 1: coffText1.Value = 0.001; break;
                        case 2: coffText1.Value = 0.001; break;
                        case 3: coffText1.Value = 0.1; break;//A,B,C相电压
                        case 4: coffText1.Value = 0.1; break;
                        case 5: coffText1.Value = 0.1; break;
                        case 6: coffText1.Value = 0.1; break;   //总有功功率
                        case 7: coffText1.Value = 0.1; break;   //总无功功率
                        case 8: coffText1.Value = 0.1; break;   //总视在功率
                        case 9: coffText1.Value = 0.01; break;   //频率
                        case 10: coffText1.Value = 0.1; break;   //总有功电能
                        case 11: coffText1.Value = 0.1; break;   //总无功电能
                        case 12: coffText1.Value = 0.001; break;   //总功率因数
                        case 13: coffText1.Value = 0.1; break;   //A相有功功率
                        case 14: coffText1.Value = 0.1; break;   //B相有功功率
                        case 15: coffText1.Value = 0.1; break;   //C相有功功率
                        case 16: coffText1.Value = 0.1; break;   //A相无功功率
                        case 17: coffText1.Value = 0.1; break;   //B相无功功率
                        case 18: coffText1.Value = 0.1; break;   //C相无功功率
                        case 19: coffText1.Value = 0.1; break;   //A相视在功率
                        case 20: coffText1.Value = 0.1; break;   //B相视在功率
                        case 21: coffText1.Value = 0.1; break;   //C相视在功率
                        case 22: coffText1.Value = 0.001; break;   //A相功率因数
                        case 23: coffText1.Value = 0.001; break;   //B相功率因数
                        case 24: coffText1.Value = 0.001; break;   //C相功率因数
                        case 25: coffText1.Value = 0.1; break;   //A相有功电能
                        case 26: coffText1.Value = 0.1; break;   //B相有功电能
                        case 27: coffText1.Value = 0.1; break;   //C相有功电能
                        case 28: coffText1.Value = 0.1; break;   //A相无功电能
                        case 29: coffText1.Value = 0.1; break;   //B相无功电能
                        case 30: coffText1.Value = 0.1; break;   //C相无功电能
                        case 31: coffText1.Value = 1; break;   //断相 DX 
                        case 32: coffText1.Value = 1; break;   //电流变比
                        case 33: coffText1.Value = 1; break;   //接线方式

                    }



                }
                else
                {
                    // A coefficient that was set is replaced, not kept. Currents and powers become
                    // default × CT; voltages, frequency, energies and power factors keep their
                    // defaults.
                    switch (i)
                    {
                        // Example with iCT 50: row 0 becomes about 0.05 and row 6 about 5.0, while
                        // rows 3..5 stay at 0.1.
                        case 0: coffText1.Value = 0.001 * iCT; break; //A,B,C相电流
                        case 1: coffText1.Value = 0.001 * iCT; break;
                        case 2: coffText1.Value = 0.001 * iCT; break;
                        case 3: coffText1.Value = 0.1; break;//A,B,C相电压
                        case 4: coffText1.Value = 0.1; break;
                        case 5: coffText1.Value = 0.1; break;
                        case 6: coffText1.Value = 0.1 * iCT; break;  //总有功功率
                        case 7: coffText1.Value = 0.1 * iCT; break;   //总无功功率
                        case 8: coffText1.Value = 0.1 * iCT; break;   //总视在功率
                        case 9: coffText1.Value = 0.01; break;   //频率
                        case 10: coffText1.Value = 0.1; break;   //总有功电能
                        case 11: coffText1.Value = 0.1; break;   //总无功电能
                        case 12: coffText1.Value = 0.001; break;   //总功率因数
                        case 13: coffText1.Value = 0.1 * iCT; break;   //A相有功功率
                        case 14: coffText1.Value = 0.1 * iCT; break;   //B相有功功率
                        case 15: coffText1.Value = 0.1 * iCT; break;   //C相有功功率
                        case 16: coffText1.Value = 0.1 * iCT; break;   //A相无功功率
                        case 17: coffText1.Value = 0.1 * iCT; break;   //B相无功功率
                        case 18: coffText1.Value = 0.1 * iCT; break;   //C相无功功率
                        case 19: coffText1.Value = 0.1 * iCT; break;   //A相视在功率
                        case 20: coffText1.Value = 0.1 * iCT; break;   //B相视在功率
                        case 21: coffText1.Value = 0.1 * iCT; break;   //C相视在功率
                        case 22: coffText1.Value = 0.001; break;   //A相功率因数
                        case 23: coffText1.Value = 0.001; break;   //B相功率因数
                        case 24: coffText1.Value = 0.001; break;   //C相功率因数
                        case 25: coffText1.Value = 0.1; break;   //A相有功电能
                        case 26: coffText1.Value = 0.1; break;   //B相有功电能
                        case 27: coffText1.Value = 0.1; break;   //C相有功电能
                        case 28: coffText1.Value = 0.1; break;   //A相无功电能
                        case 29: coffText1.Value = 0.1; break;   //B相无功电能
                        case 30: coffText1.Value = 0.1; break;   //C相无功电能
                        case 31: coffText1.Value = 1; break;   //断相 DX 
                        case 32: coffText1.Value = 1; break;   //电流变比
                        case 33: coffText1.Value = 1; break;   //接线方式
                    }
                }


                // Reads back the cell just rewritten, so the stored coefficient is the one the
                // grid now shows.
                sCoffValue1 = coffText1.Value.ToString();
                obj1.ratio = ll.StringToDouble(sCoffValue1);

                //报警阀值
                obj1.HighLim = ll.FloatToByteArray(float.Parse(ll.TryString(highLim_tb1.Value.ToString())));
                obj1.LowLim = ll.FloatToByteArray(float.Parse(ll.TryString(lowLim_tb1.Value.ToString())));
                //属性
                DataGridViewCheckBoxCell dgvc1 = (DataGridViewCheckBoxCell)Dg_Voltage[11, i];
                DataGridViewCheckBoxCell dgvc2 = (DataGridViewCheckBoxCell)Dg_Voltage[12, i];
                DataGridViewCheckBoxCell dgvc3 = (DataGridViewCheckBoxCell)Dg_Voltage[13, i];
                DataGridViewCheckBoxCell dgvc4 = (DataGridViewCheckBoxCell)Dg_Voltage[14, i];
                DataGridViewCheckBoxCell dgvc5 = (DataGridViewCheckBoxCell)Dg_Voltage[15, i];
                DataGridViewCheckBoxCell dgvc6 = (DataGridViewCheckBoxCell)Dg_Voltage[16, i];
                // Each check cell's Value is turned into text and back into a bool before the six
                // are packed.
                bool bl_dgvc1 = ll.StringToBoolean(dgvc1.Value.ToString());
                bool bl_dgvc2 = ll.StringToBoolean(dgvc2.Value.ToString());
                bool bl_dgvc3 = ll.StringToBoolean(dgvc3.Value.ToString());
                bool bl_dgvc4 = ll.StringToBoolean(dgvc4.Value.ToString());
                bool bl_dgvc5 = ll.StringToBoolean(dgvc5.Value.ToString());
                bool bl_dgvc6 = ll.StringToBoolean(dgvc6.Value.ToString());
                obj1.attrib = soft_obj.GetAttrib(bl_dgvc1, bl_dgvc2, bl_dgvc3, bl_dgvc4, bl_dgvc5, bl_dgvc6);
                //DO名称
                byte[] chars_1;
                int len_1 = 0;
                DataGridViewTextBoxCell temp_tb1 = (DataGridViewTextBoxCell)Dg_Voltage[2, i];
                // Encoding.Unicode gives two bytes per UTF-16 code unit. Example: "Volt" becomes 8
                // bytes, followed by 32 zero bytes after the fill loop.
                chars_1 = Encoding.Unicode.GetBytes(temp_tb1.Value.ToString());
                len_1 = chars_1.Length;
                // Names are capped at 40 bytes, that is 20 UTF-16 code units, and the rest of the
                // field is zero-filled.
                if (len_1 > 40)
                {
                    len_1 = 40;
                }
                int k_1;
                for (k_1 = 0; k_1 < len_1; k_1++)
                {
                    obj1.name[k_1] = chars_1[k_1];
                }
                for (; k_1 < 40; k_1++)
                {
                    obj1.name[k_1] = 0;
                }

                //确认
                DataGridViewTextBoxCell confirmText1 = (DataGridViewTextBoxCell)Dg_Voltage[5, i];
                // Convert.ToUInt16 accepts cell text in 0..65535 and throws on anything else.
                obj1.ConfirmSec = Convert.ToUInt16(confirmText1.Value);
                //高限短信内容
                DataGridViewTextBoxCell temp_tb11 = (DataGridViewTextBoxCell)Dg_Voltage[8, i];
                chars_1 = Encoding.Unicode.GetBytes(temp_tb11.Value.ToString());

                len_1 = chars_1.Length;
                if (len_1 > 40)
                {
                    len_1 = 40;
                }
                for (k_1 = 0; k_1 < len_1; k_1++)
                {
                    obj1.HighSms[k_1] = chars_1[k_1];
                }
                for (; k_1 < 40; k_1++)
                {
                    obj1.HighSms[k_1] = 0;
                }
                //低限短信内容
                DataGridViewTextBoxCell temp_tb12 = (DataGridViewTextBoxCell)Dg_Voltage[9, i];
                chars_1 = Encoding.Unicode.GetBytes(temp_tb12.Value.ToString());

                len_1 = chars_1.Length;
                if (len_1 > 40)
                {
                    len_1 = 40;
                }
                for (k_1 = 0; k_1 < len_1; k_1++)
                {
                    obj1.LowSms[k_1] = chars_1[k_1];
                }
                for (; k_1 < 40; k_1++)
                {
                    obj1.LowSms[k_1] = 0;
                }
                //正常恢复时短信内容	
                DataGridViewTextBoxCell temp_tb13 = (DataGridViewTextBoxCell)Dg_Voltage[10, i];
                chars_1 = Encoding.Unicode.GetBytes(temp_tb13.Value.ToString());

                len_1 = chars_1.Length;
                if (len_1 > 40)
                {
                    len_1 = 40;
                }
                for (k_1 = 0; k_1 < len_1; k_1++)
                {
                    obj1.RecoverSms[k_1] = chars_1[k_1];
                }
                for (; k_1 < 40; k_1++)
                {
                    obj1.RecoverSms[k_1] = 0;
                }
                //寄存器地址
                obj1.RegAddr = Convert.ToUInt16(modbAdd1.Value);//RegAddr		寄存器地址				UINT16	2
                //设备ID
                obj1.DevID = DevID;

                // The edited entry goes back into the shared cache at count1. Nothing is sent to
                // the device here.
                cPort.ArrReg[count1] = obj1;
            }
        }
        #endregion
        /// <summary>
        /// On load: reads the wiring model from the meter, loads the register list, reads live
        /// values and builds the grid. Any exception reports that the meter may not be working.
        /// </summary>
        private void SlaveVoltage_Load(object sender, EventArgs e)
        {
            try
            {
                 // The name lists and default labels choose between four-wire and three-wire by
                 // _Model. If this read fails, _Model stays null and the three-wire defaults are
                 // used.
                 _ret = _objMCU.MeterInfor.Read();
                 if (_ret ==MODBUSRESULT.OK)
                {
                    // Only a successful read replaces _Model, so a value set through Model before
                    // the form opened is kept otherwise.
                    _Model=_objMCU.MeterInfor.Model;
                }
                // Starts true. Only a fourth failed entry read for slot 0 turns it false.
                bool blRet = true;
                SoftInterface soft = SoftInterface.Instance();
                Ca = Cache.Instance();
                // With the cache cleared before the slave list is read, a failed ReadSlaveList
                // leaves the cache empty, and the form opens with an empty grid.
                Ca.Clear();//清除从机信息
                SlaveMessage ac = new SlaveMessage();

                ac.MaxValue = 320;
                ac.MinValue = 0;
                ac.ActionMessage("Read Electric meter Informations......");
                // Owned by this form and modeless, so it stays above the form while the reads
                // below run.
                ac.Show(this);

                try
                {

                    MODBUSRESULT ret = MODBUSRESULT.OK;
                    int i = 0;
                    // A failed slave-list read closes the progress window, shows a message and
                    // returns before any live value is read.
                    ret = _objMCU.SlaveReg.ReadSlaveList();//读从机信息
                    ac.Pos = 1;
                    if (ret != 0)
                    {
                        ac.Close();
                        frmShowMsg frm = new frmShowMsg();
                        frm.Msg = "Read Failed!";
                        frm.Show(this);
                        return;
                    }
                    // From here on, the progress maximum is the entry count of the qualifying
                    // slots plus one.
                    ac.MaxValue = GetSlaveMaxValue();
                    // Only slot 0 is read, as in the other read handlers. Any other slot keeps
                    // whatever ReadSlaveList put there, but its register entries are not loaded.
                    for (int no = 0; no < 1; no++)
                    {
                        SlaveInfo obj = Ca.ArrSlave[no];
                        library al = library.Instance();
                        if (ac.IsStop == true)
                        {
                            return;
                        }
                        i = 0;
                        // TarId must be 1..249 and FunCode 1..16. If slot 0 fails this test, no
                        // entry is read and only the flag commit below runs.
                        if (obj.TarId != 0 && obj.TarId < 0xFA && obj.FunCode > 0 && obj.FunCode <= 16)
                        {

                            ushort RegSeq = (ushort)obj.RegSeq;
                            // Locks the cache span that slot 0 covers, in whichever area its
                            // RegSeq falls. The width of the span follows the element size of that
                            // area.
                            if (RegSeq >= Ca.MinBool && RegSeq <= Ca.MaxBool)
                            {
                                int maxOffset = obj.RegSeq + obj.len - 1;
                                Ca.LockCacheArrary(Ca.MapBool, RegSeq, maxOffset);
                            }
                            else if (RegSeq >= Ca.MinWord && RegSeq <= Ca.MaxWord)
                            {
                                int maxOffset = obj.RegSeq + obj.len - 1;
                                Ca.LockCacheArrary(Ca.MapWord, RegSeq, maxOffset);
                            }
                            else if (RegSeq >= Ca.MinInt && RegSeq <= Ca.MaxInt)
                            {
                                int maxOffset = obj.RegSeq + obj.len * 2 - 1;
                                Ca.LockCacheArrary(Ca.MapInt, RegSeq, maxOffset);
                            }
                            else if (RegSeq >= Ca.MinDouble && RegSeq <= Ca.MaxDouble)
                            {
                                int maxOffset = obj.RegSeq + obj.len * 4 - 1;
                                Ca.LockCacheArrary(Ca.MapDouble, RegSeq, maxOffset);
                            }
                            // addr is slot 0's first index in the register list. The entries read
                            // from here on are the ones UpdateReadFlag then commits.
                            int addr = Ca.Get_RegInfoaddr(no, obj.RegSeq);
                            if (addr < _objMCU.SlaveReg.MaxRegListLen)
                            {
                                for (int j = addr; j < addr + obj.len && j < _objMCU.SlaveReg.MaxRegListLen; j++)
                                {
                                    if (ac.IsStop == true)
                                    {
                                        return;
                                    }
                                    // Reads one register entry. On failure, the same j is tried
                                    // again through j-- and continue.
                                    ret = _objMCU.SlaveReg.ReadRegInfo(j);//读从机信息
                                    if (ret != 0)
                                    {
                                        i++;
                                        // The counter is shared by all of slot 0's entries: three
                                        // failures anywhere are retried, and the fourth ends the
                                        // loop with blRet false.
                                        if (i <= 3)
                                        {
                                            j--; continue;
                                        }
                                        else
                                        {
                                            blRet = false; break;
                                        }
                                    }
                                    // Pos advances only after a successful read.
                                    ac.Pos += 1;
                                }
                                if (blRet == false) break;
                            }
                        }
                    }
                    // The commit runs even after a cut-short read, so only the entries that
                    // actually loaded end up flagged.
                    Ca.UpdateReadFlag();//锁定ReadFlag
                    ac.Close();

                    frmShowMsg frm1 = new frmShowMsg();
                    if (blRet == true)
                    {
                        frm1.Msg = "Read Sucessed";
                    }
                    else
                    {
                        frm1.Msg = "Read Failed！";
                    }
                    // The result message is modeless, and the live-value read and grid build below
                    // follow at once.
                    frm1.Show(this);
                }
                catch
                {
                    // Any exception in the list or entry reads lands here. The handler then still
                    // goes on to the live-value read and the grid build.
                    ac.Close();
                    MessageBox.Show(this, "Data format error, please enter again !\n", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                #region 获取当前值
                MODBUSRESULT ret1 = MODBUSRESULT.UnknownError;
                // A new Modbus object is built for this read alone. The port name comes from
                // RemoteMCU.CommName.
                Modbus mm = new Modbus(RemoteMCU.CommName, 19200, System.IO.Ports.Parity.None, 3000);
                //A,B,C相电流到电压
                string sRet = string.Empty;
                // Cleared so that index 0 is register 192 again.
                CurrentValue.Clear();
                // Reads 64 registers from 20128 on slave "01". A result other than OK skips the
                // whole block and leaves CurrentValue empty for now.
                ret1 = mm.ReadMultiRegister("01", 3, 20128, 64, out sRet);
                if (ret1 == MODBUSRESULT.OK)
                {
                    library ll = library.Instance();
                    Cache ca = Cache.Instance();
                    SlaveInfo slave = ca.ArrSlave[0];
                    // After trimming, the string holds only the data bytes as hex text.
                    sRet = sRet.Substring(6, sRet.Length - 10);//去除响应帧起始字符“:”、地址、功能码、字节数、CRC和终止符（CRLF）
                    string[] sValues = ll.StringToArrayString(sRet, 8);//截取返回数据分割为8的长度
                    // In this loop a type outside 5..16 adds no entry, so each such register
                    // shortens the list by one, and later values sit one position earlier.
                    for (int i = 0; i < sValues.Length; i++)
                    {
                        // Value i of the reply belongs to cache entry LenBool + LenWord + i, past
                        // the bool and word areas.
                        var InfoItem = ca.ArrReg[ca.LenBool + ca.LenWord + i];
                        if (InfoItem.DataType >= 5 && InfoItem.DataType <= 8)
                        {
                            // Only registers whose read flag was committed get a number. The
                            // others get an empty string, so their position is still taken.
                            if (ca.ReadFlag[ca.LenBool + ca.LenWord + i] == 1)
                            {
                                CurrentValue.Add((Convert.ToUInt32(sValues[i], 16) * InfoItem.ratio).ToString());
                            }
                            else
                            {
                                CurrentValue.Add("");
                            }

                        }
                        else if (InfoItem.DataType >= 9 && InfoItem.DataType <= 12)
                        {
                            if (ca.ReadFlag[ca.LenBool + ca.LenWord + i] == 1)
                            {
                                // Example: 0x000000E1 (225) with ratio 1 shows 225, and 0x00001388
                                // (5000) with ratio 0.01 shows about 50.
                                CurrentValue.Add((Convert.ToUInt32(sValues[i], 16) * InfoItem.ratio).ToString());
                            }
                            else
                            {
                                CurrentValue.Add("");
                            }

                        }
                        else if (InfoItem.DataType >= 13 && InfoItem.DataType <= 16)
                        {
                            if (ca.ReadFlag[ca.LenBool + ca.LenWord + i] == 1)
                            {
                                // The hex text is parsed as a signed int so that its bits can be
                                // reused as a float.
                                int value = Convert.ToInt32("0x" + sValues[i], 16);
                                byte[] a = BitConverter.GetBytes(value);
                                // Example: 43480000 decodes to 200.0, and with ratio 1 the cell
                                // shows 200.
                                float tt = BitConverter.ToSingle(a, 0) * (float)InfoItem.ratio;
                                CurrentValue.Add(tt.ToString());
                            }
                            else
                            {
                                CurrentValue.Add("");
                            }

                        }
                    }
                }
                //断相到变比
                ret1 = mm.ReadMultiRegister("01", 3, 20192, 64, out sRet);
                // The second block adds values after the first. Here an unflagged type 5..8 entry
                // adds an empty string, and other types add nothing.
                if (ret1 == MODBUSRESULT.OK)
                {
                    library ll = library.Instance();
                    Cache ca = Cache.Instance();


                    sRet = sRet.Substring(6, sRet.Length - 10);//去除响应帧起始字符“:”、地址、功能码、字节数、CRC和终止符（CRLF）
                    string[] sValues = ll.StringToArrayString(sRet, 8);//截取返回数据分割为8的长度
                    // i starts at 32 so that the cache index continues after the first block's 32
                    // entries.
                    for (int i = 32; i < 32 + sValues.Length; i++)
                    {
                        var InfoItem = ca.ArrReg[ca.LenBool + ca.LenWord + i];
                        if (InfoItem.DataType >= 5 && InfoItem.DataType <= 8)
                        {
                            if (ca.ReadFlag[ca.LenBool + ca.LenWord + i] == 1)
                            {
                                // Value i - 32 of this reply is taken and scaled by the entry's
                                // coefficient.
                                CurrentValue.Add((Convert.ToUInt32(sValues[i - 32], 16) * InfoItem.ratio).ToString());
                            }
                            else
                            {
                                CurrentValue.Add("");
                            }

                        }

                    }
                }
                #endregion
                //从历史缓存数据 回显 数据列表
                Dg_Voltage.Rows.Clear();
                // Rows are rebuilt from the cache only, so grid edits not yet copied by Book are
                // lost.
                foreach (DataGridViewColumn col in Dg_Voltage.Columns)
                {
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                {
                    Cache ca = Cache.Instance();//是指cache类型的实例
                    {
                        library ll = library.Instance();
                        {
                            SoftInterface soft_obj = SoftInterface.Instance();//是指SoftInterface类型的实例
                            {
                                // Addresses are handed out by row position, so the first addressed
                                // row of device 0 gets position 0.
                                int index = 0;
                                for (int i = 0; i <= ca.ArrReg.Length - 1; i++)
                                {
                                    if (ca.ArrReg[i].DevID == DevID)
                                    {
                                        try
                                        {
                                            byte[] chars = new byte[2];
                                            string str = "";
                                            DataGridViewRow dgo = new DataGridViewRow();//新建表格行   
                                            //modbus地址		
                                            DataGridViewTextBoxCell tbc1 = new DataGridViewTextBoxCell();
                                            if (ca.ArrReg[i].DataType >= 1 && ca.ArrReg[i].DataType <= 4)
                                            {
                                                tbc1.Value = soft_obj.GetMapAddress(soft_obj.GetRegSeq(DevID), index, 1);
                                                index++;
                                            }
                                            if (ca.ArrReg[i].DataType >= 5 && ca.ArrReg[i].DataType <= 16)
                                            {
                                                tbc1.Value = soft_obj.GetMapAddress(soft_obj.GetRegSeq(DevID), index, 2);
                                                index++;
                                            }
                                            if (ca.ArrReg[i].DataType >= 17 && ca.ArrReg[i].DataType <= 20)
                                            {
                                                tbc1.Value = soft_obj.GetMapAddress(soft_obj.GetRegSeq(DevID), index, 4);
                                                index++;
                                            }
                                            // Rows stop at the first register mapped to address
                                            // 20192. That register and any after it are not shown,
                                            // which also protects the tables limited to 192..225.
                                            if (tbc1.Value.ToString() == "20192")
                                            {
                                                break;
                                            }
                                            // The address cell is added only after the 20192
                                            // check, so the row that stops the loop never appears.
                                            dgo.Cells.Add(tbc1);
                                            //寄存器地址
                                            DataGridViewTextBoxCell tbc09 = new DataGridViewTextBoxCell();
                                            // Records cache index i in the hidden column.
                                            tbc09.Value = i;
                                            dgo.Cells.Add(tbc09);

                                            //名称		
                                            DataGridViewTextBoxCell tbc2 = new DataGridViewTextBoxCell();
                                            tbc2.MaxInputLength = 40;//文字限制40个
                                            string strResult = "";
                                            // The four-wire string selects _ModelSixian. Every
                                            // other value, null included, selects _MoldeSanxian.
                                            if (_Model == "三相四线")
                                            {
                                                strResult = "";
                                                for (int k = 0; k < 20; k++)
                                                {
                                                    //Encoding.Unicode.GetString()用该对象把字节数组chars解码成字符串，赋值给str
                                                    chars[0] = ca.ArrReg[i].name[2 * k];
                                                    chars[1] = ca.ArrReg[i].name[2 * k + 1];
                                                    str = Encoding.Unicode.GetString(chars);
                                                    if (str == "\0")
                                                    {
                                                        break;
                                                    }
                                                    strResult = strResult + str;
                                                }
                                                if (strResult == "" || strResult.Length == 0)
                                                {
                                                    // Register 192 maps to element 0. An index outside
                                                    // 192..225 throws here and is caught by the per-row
                                                    // try.
                                                    tbc2.Value = _ModelSixian[i - 192];
                                                }
                                                else
                                                {
                                                    tbc2.Value = strResult;
                                                }
                                                dgo.Cells.Add(tbc2);

                                            }
                                            else
                                            {
                                                strResult = "";
                                                for (int k = 0; k < 20; k++)
                                                {
                                                    //Encoding.Unicode.GetString()用该对象把字节数组chars解码成字符串，赋值给str
                                                    chars[0] = ca.ArrReg[i].name[2 * k];
                                                    chars[1] = ca.ArrReg[i].name[2 * k + 1];
                                                    str = Encoding.Unicode.GetString(chars);
                                                    if (str == "\0")
                                                    {
                                                        break;
                                                    }
                                                    strResult = strResult + str;
                                                }
                                                if (strResult == "" || strResult.Length == 0)
                                                {
                                                    tbc2.Value = _MoldeSanxian[i - 192];
                                                }
                                                else
                                                {
                                                    tbc2.Value = strResult;
                                                }
                                                dgo.Cells.Add(tbc2);
                                            }

                                            //当前值
                                            DataGridViewTextBoxCell tbcValue = new DataGridViewTextBoxCell();
                                            // Rows for 192..225 get this cell as column 3, which
                                            // is why Book reads the type at column 4 and the
                                            // coefficient at column 5.
                                            if (i >= 192 && i <= 225)
                                            {
                                                tbcValue.Value = CurrentValue[i - 192];
                                                dgo.Cells.Add(tbcValue);
                                            }
                                            //数据类型				
                                            DataGridViewComboBoxCell tbc3 = new DataGridViewComboBoxCell();
                                            if (ca.ArrReg[i].DataType >= 1 && ca.ArrReg[i].DataType <= 4)
                                            {
                                                for (int k = 1; k <= 4; k++)
                                                {
                                                    tbc3.Items.Add(ca.CONST_ArrayDataType[k]);
                                                }
                                                tbc3.Value = ca.CONST_ArrayDataType[ca.ArrReg[i].DataType];
                                            }
                                            if (ca.ArrReg[i].DataType >= 5 && ca.ArrReg[i].DataType <= 16)
                                            {
                                                for (int k = 5; k <= 16; k++)
                                                {
                                                    tbc3.Items.Add(ca.CONST_ArrayDataType[k]);
                                                }
                                                tbc3.Value = ca.CONST_ArrayDataType[ca.ArrReg[i].DataType];
                                            }
                                            if (ca.ArrReg[i].DataType >= 17 && ca.ArrReg[i].DataType <= 20)
                                            {
                                                for (int k = 17; k <= 20; k++)
                                                {
                                                    tbc3.Items.Add(ca.CONST_ArrayDataType[k]);
                                                }
                                                tbc3.Value = ca.CONST_ArrayDataType[ca.ArrReg[i].DataType];
                                            }
                                            dgo.Cells.Add(tbc3);
                                            /*****系数******/
                                            DataGridViewTextBoxCell tbc4 = new DataGridViewTextBoxCell();
                                            // Zero or negative counts as unset. This default table
                                            // is keyed by register index, while Book's tables are
                                            // keyed by row number.
                                            if (ca.ArrReg[i].ratio <= 0)
                                            {
                                                switch (i)
                                                {
                                                    case 192: tbc4.Value = 0.001; break; //A,B,C相电流
                                                    case 193: tbc4.Value = 0.001; break;
                                                    case 194: tbc4.Value = 0.001; break;
                                                    case 195: tbc4.Value = 0.1; break;//A,B,C相电压
                                                    case 196: tbc4.Value = 0.1; break;
                                                    case 197: tbc4.Value = 0.1; break;
                                                    case 198: tbc4.Value = 0.1; break;   //总有功功率
                                                    case 199: tbc4.Value = 0.1; break;    //总无功功率
                                                    case 200: tbc4.Value = 0.1; break;    //总视在功率
                                                    case 201: tbc4.Value = 0.01; break;   //频率
                                                    case 202: tbc4.Value = 0.1; break;   //总有功电能
                                                    case 203: tbc4.Value = 0.1; break;   //总无功电能
                                                    case 204: tbc4.Value = 0.001; break;    //总功率因数
                                                    case 205: tbc4.Value = 0.1; break;     //A相有功功率
                                                    case 206: tbc4.Value = 0.1; break;    //B相有功功率
                                                    case 207: tbc4.Value = 0.1; break;    //C相有功功率
                                                    case 208: tbc4.Value = 0.1; break;    //A相无功功率
                                                    case 209: tbc4.Value = 0.1; break;    //B相无功功率
                                                    case 210: tbc4.Value = 0.1; break;   //C相无功功率
                                                    case 211: tbc4.Value = 0.1; break;    //A相视在功率
                                                    case 212: tbc4.Value = 0.1; break;   //B相视在功率
                                                    case 213: tbc4.Value = 0.1; break;    //C相视在功率
                                                    case 214: tbc4.Value = 0.001; break;   //A相功率因数
                                                    case 215: tbc4.Value = 0.001; break;    //B相功率因数
                                                    case 216: tbc4.Value = 0.001; break;    //C相功率因数
                                                    case 217: tbc4.Value = 0.1; break;   //A相有功电能
                                                    case 218: tbc4.Value = 0.1; break;  //B相有功电能
                                                    case 219: tbc4.Value = 0.1; break;     //C相有功电能
                                                    case 220: tbc4.Value = 0.1; break;     //A相无功电能
                                                    case 221: tbc4.Value = 0.1; break;    //B相无功电能
                                                    case 222: tbc4.Value = 0.1; break;   //C相无功电能
                                                    case 223: tbc4.Value = 1; break;   //断相 DX 
                                                    case 224: tbc4.Value = 1; break;   //电流变比
                                                    case 225: tbc4.Value = 1; break;   //接线方式

                                                }
                                            }
                                            else
                                            {
                                                tbc4.Value = ll.DoubleToString(ca.ArrReg[i].ratio);

                                                if (i == 192)
                                                {
                                                    double jj = ca.ArrReg[i].ratio;
                                                    // The inverse of Book's rule for the phase currents,
                                                    // where coefficient = 0.001 × CT.
                                                    CT = jj / 0.001;
                                                    txt_CTvalue.Text = CT.ToString();
                                                }
                                            }
                                            dgo.Cells.Add(tbc4);

                                            //接警确认时间		
                                            DataGridViewTextBoxCell tbc5 = new DataGridViewTextBoxCell();
                                            tbc5.MaxInputLength = 40;
                                            tbc5.Value = ca.ArrReg[i].ConfirmSec.ToString();
                                            dgo.Cells.Add(tbc5);
                                            //上限报警阀值
                                            DataGridViewTextBoxCell tbc6 = new DataGridViewTextBoxCell();
                                            DataGridViewTextBoxCell tbc7 = new DataGridViewTextBoxCell();
                                            tbc6.MaxInputLength = 40;
                                            tbc7.MaxInputLength = 40;
                                            // Thresholds are turned into text with ToString in the
                                            // current culture, and Book parses them back with
                                            // float.Parse in the same culture.
                                            tbc6.Value = ll.ByteArrayToFloat(ca.ArrReg[i].HighLim).ToString();
                                            tbc7.Value = ll.ByteArrayToFloat(ca.ArrReg[i].LowLim).ToString();
                                            dgo.Cells.Add(tbc6);
                                            dgo.Cells.Add(tbc7);
                                            //上限报警短信
                                            DataGridViewTextBoxCell tbc8 = new DataGridViewTextBoxCell();
                                            tbc8.MaxInputLength = 40;

                                            string str_t = "";
                                            for (int k = 0; k < 20; k++)
                                            {
                                                chars[0] = ca.ArrReg[i].HighSms[2 * k];
                                                chars[1] = ca.ArrReg[i].HighSms[2 * k + 1];
                                                str = Encoding.Unicode.GetString(chars);
                                                if (str == "\0")
                                                {
                                                    break;
                                                }
                                                str_t = str_t + str;
                                            }
                                            // The null test never succeeds, because str_t starts
                                            // as an empty string and only grows.
                                            if (str_t == "" || str_t == null)
                                            {
                                                str_t = _SmsAlarm[0];
                                            }
                                            tbc8.Value = str_t;
                                            dgo.Cells.Add(tbc8);

                                            //下限报警短信
                                            DataGridViewTextBoxCell tbc9 = new DataGridViewTextBoxCell();
                                            tbc9.MaxInputLength = 40;

                                            str_t = "";
                                            for (int k = 0; k < 20; k++)
                                            {
                                                chars[0] = ca.ArrReg[i].LowSms[2 * k];
                                                chars[1] = ca.ArrReg[i].LowSms[2 * k + 1];
                                                str = Encoding.Unicode.GetString(chars);
                                                if (str == "\0")
                                                {
                                                    break;
                                                }
                                                str_t = str_t + str;
                                            }
                                            if (str_t == "" || str_t == null)
                                            {
                                                str_t = _SmsAlarm[1];
                                            }
                                            tbc9.Value = str_t;
                                            dgo.Cells.Add(tbc9);

                                            //恢复报警短信
                                            DataGridViewTextBoxCell tbc10 = new DataGridViewTextBoxCell();
                                            tbc10.MaxInputLength = 40;

                                            str_t = "";
                                            for (int k = 0; k < 20; k++)
                                            {
                                                chars[0] = ca.ArrReg[i].RecoverSms[2 * k];
                                                chars[1] = ca.ArrReg[i].RecoverSms[2 * k + 1];
                                                str = Encoding.Unicode.GetString(chars);
                                                if (str == "\0")
                                                {
                                                    break;
                                                }
                                                str_t = str_t + str;
                                            }
                                            if (str_t == "" || str_t == null)
                                            {
                                                str_t = _SmsAlarm[2];
                                            }
                                            tbc10.Value = str_t;
                                            dgo.Cells.Add(tbc10);

                                            DataGridViewCheckBoxCell tbc11 = new DataGridViewCheckBoxCell();//do报警
                                            tbc11.Value = soft_obj.ShowAttrib(ca.ArrReg[i].attrib, (byte)0x01);
                                            dgo.Cells.Add(tbc11);

                                            DataGridViewCheckBoxCell tbc12 = new DataGridViewCheckBoxCell();//do提示
                                            tbc12.Value = soft_obj.ShowAttrib(ca.ArrReg[i].attrib, (byte)0x03);
                                            dgo.Cells.Add(tbc12);

                                            DataGridViewCheckBoxCell tbc13 = new DataGridViewCheckBoxCell();//do
                                            tbc13.Value = soft_obj.ShowAttrib(ca.ArrReg[i].attrib, (byte)0x02);
                                            dgo.Cells.Add(tbc13);

                                            DataGridViewCheckBoxCell tbc14 = new DataGridViewCheckBoxCell();//do
                                            tbc14.Value = soft_obj.ShowAttrib(ca.ArrReg[i].attrib, (byte)0x05);
                                            dgo.Cells.Add(tbc14);

                                            DataGridViewCheckBoxCell tbc15 = new DataGridViewCheckBoxCell();//do
                                            tbc15.Value = soft_obj.ShowAttrib(ca.ArrReg[i].attrib, (byte)0x04);
                                            dgo.Cells.Add(tbc15);

                                            DataGridViewCheckBoxCell tbc16 = new DataGridViewCheckBoxCell();//do
                                            tbc16.Value = soft_obj.ShowAttrib(ca.ArrReg[i].attrib, (byte)0x00);
                                            dgo.Cells.Add(tbc16);

                                            // A complete row has 18 cells, one per column in the
                                            // designer's order. Rows outside 192..225 have 17,
                                            // because they lack the current-value cell.
                                            Dg_Voltage.Rows.Add(dgo);

                                        }
                                        catch (Exception ex)
                                        {
                                            // The exception message is shown and the row is
                                            // skipped. The loop continues with the next cache
                                            // entry.
                                            MessageBox.Show(ex.Message);
                                        }
                                    }
                                }

                                Dg_Voltage.AllowUserToResizeRows = false;
                                Dg_Voltage.MultiSelect = false;
                                Dg_Voltage.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Anything thrown outside the inner try, for example through a null _objMCU, ends
                // here with the meter warning, and the grid keeps whatever rows were added before.
                MessageBox.Show(this, "Check whether the meter is working normally\n", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            
        }

        #region 保存SlaveInfo
        /// <summary>
        /// Older save handler, not wired to any control. It copies the grid into the cache with
        /// Book, asks for confirmation and then writes the slave list and every register entry to
        /// the RTU.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Book runs before the confirmation, so cancelling still leaves the cache updated from
            // the grid.
            Book();
            if (MessageBox.Show(this, "确认写入电表信息?\n", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                Cache ca = Cache.Instance();
                bool blRet = true;
                SlaveMessage ac = new SlaveMessage();
                // The progress maximum is the entry count plus one, the same figure the reads use.
                ac.MaxValue = GetSlaveMaxValue();
                ac.MinValue = 0;
                ac.ActionMessage("写入电表信息中......");
                ac.Show(this);     //弹出遮罩
                try
                {
                    MODBUSRESULT ret = MODBUSRESULT.OK;
                    string loadValue = "";
                    string loadValue1 = "";
                    int i = 0;
                    // This RTU model keeps three slave-list pages, 256 apart from A_DevInfo; the
                    // other model writes one page.
                    if (frmLogin.name == "S175-RTU")
                    {
                        // LoadSlaveList(0) builds the hex payload for the first slave-list page.
                        loadValue = _objMCU.SlaveReg.LoadSlaveList(0);
                        // The write header carries the target address and the payload length in
                        // bytes, which is half the hex string length. It is placed in front of the
                        // payload.
                        loadValue1 = _objMCU.SlaveReg.LoadCustom(0x8200, (uint)_objMCU.SlaveReg.A_DevInfo, loadValue.Length / 2);
                        loadValue = loadValue.Insert(0, loadValue1);//从字符串str的0位置开始插入字符串value,并将产生的结果作为一个String对象返回
                        ret = _objMCU.SlaveReg.SendWriteString(loadValue, 0x1200);
                        // A 50 ms pause between consecutive writes to the RTU.
                        Thread.Sleep(50);
                        // Both strings are reset before the next page is built.
                        loadValue = ""; loadValue1 = "";
                        loadValue = _objMCU.SlaveReg.LoadSlaveList(1);
                        // Page 1 goes to A_DevInfo + 256 and page 2 to A_DevInfo + 512, each with
                        // its own header.
                        loadValue1 = _objMCU.SlaveReg.LoadCustom(0x8200, (uint)(_objMCU.SlaveReg.A_DevInfo + 256), loadValue.Length / 2);
                        loadValue = loadValue.Insert(0, loadValue1);//从字符串str的0位置开始插入字符串value,并将产生的结果作为一个String对象返回
                        ret = _objMCU.SlaveReg.SendWriteString(loadValue, 0x1200);
                        Thread.Sleep(50);
                        loadValue = ""; loadValue1 = "";
                        loadValue = _objMCU.SlaveReg.LoadSlaveList(2);
                        loadValue1 = _objMCU.SlaveReg.LoadCustom(0x8200, (uint)(_objMCU.SlaveReg.A_DevInfo + 512), loadValue.Length / 2);
                        loadValue = loadValue.Insert(0, loadValue1);//从字符串str的0位置开始插入字符串value,并将产生的结果作为一个String对象返回
                        ret = _objMCU.SlaveReg.SendWriteString(loadValue, 0x1200);
                        Thread.Sleep(50);
                    }
                    else
                    {
                        loadValue = ""; loadValue1 = "";
                        loadValue = _objMCU.SlaveReg.LoadSlaveList(0);
                        loadValue1 = _objMCU.SlaveReg.LoadCustom(0x8200, (uint)_objMCU.SlaveReg.A_DevInfo, loadValue.Length / 2);
                        loadValue = loadValue.Insert(0, loadValue1);//从字符串str的0位置开始插入字符串value,并将产生的结果作为一个String对象返回
                        ret = _objMCU.SlaveReg.SendWriteString(loadValue, 0x1200);
                        Thread.Sleep(50);
                    }
                    // Only the result of the last page write is checked here.
                    if (ret != MODBUSRESULT.OK)
                    {
                        ac.Close();
                        frmShowMsg frm = new frmShowMsg();
                        frm.Msg = "写入电表信息失败！";
                        frm.Show(this);
                        return;
                    }
                    ac.Pos = 1;
                    // Unlike the read handlers, the write covers every slave slot up to
                    // MaxSlaveListLen.
                    for (int no = 0; no < _objMCU.SlaveReg.MaxSlaveListLen; no++)
                    {
                        SlaveInfo obj = ca.ArrSlave[no];
                        i = 0;
                        if (ac.IsStop == true)
                        {
                            return;
                        }
                        // The same slot test as in the read handlers: TarId 1..249 and FunCode
                        // 1..16.
                        if (obj.TarId != 0 && obj.TarId < 0xFA && obj.FunCode > 0 && obj.FunCode <= 16)
                        {
                            // Entries are written from the slot's first register-list index for
                            // len entries, bounded by MaxRegListLen.
                            int addr = ca.Get_RegInfoaddr(no, obj.RegSeq);
                            if (addr < _objMCU.SlaveReg.MaxRegListLen)
                            {
                                for (int j = addr; j < addr + obj.len && j < _objMCU.SlaveReg.MaxRegListLen; j++)
                                {
                                    if (ac.IsStop == true)
                                    {
                                        return;
                                    }
                                    // LoadRegInfo(j) builds the hex payload for register entry j.
                                    loadValue = _objMCU.SlaveReg.LoadRegInfo(j);
                                    // Each register entry goes to its own address, REG_ADDR(j),
                                    // using the same header-plus-payload framing.
                                    loadValue1 = _objMCU.SlaveReg.LoadCustom(0x8200, (uint)_objMCU.SlaveReg.REG_ADDR(j), loadValue.Length / 2);
                                    loadValue = loadValue.Insert(0, loadValue1);//从字符串str的0位置开始插入字符串value,并将产生的结果作为一个String对象返回
                                    ret = _objMCU.SlaveReg.SendWriteString(loadValue, 0x1200);
                                    // A failed write repeats the same j. The counter i is reset
                                    // per slot, so each slot gets three retries in total before
                                    // the write stops with blRet false.
                                    if (ret != 0)
                                    {
                                        i++;
                                        if (i <= 3)
                                        {
                                            j--; continue;
                                        }
                                        else
                                        {
                                            // break leaves only this slot's loop. The outer loop
                                            // carries on with the next slot, and the final message
                                            // still reports failure.
                                            blRet = false; break;
                                        }
                                    }
                                    ac.Pos += 1;
                                }
                            }
                        }
                    }
                    // Flags are committed after the write as well as after reads.
                    ca.UpdateReadFlag();//锁定ReadFlag
                    ac.Close();

                    frmShowMsg frm1 = new frmShowMsg();
                    if (blRet == true)
                    {
                        frm1.Msg = "写入电表信息成功.";
                    }
                    else
                    {
                        frm1.Msg = "写入电表信息失败";
                    }
                    frm1.Show(this);

                }
                catch
                {
                    MessageBox.Show(this, "数据格式有误，请重新输入!\n", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            
        }

        private void Dg_Voltage_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
        }

        private void txt_CTvalue_TextChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Copies every grid row back into its Cache register entry. It recomputes coefficients
        /// from the CT box and clears names and SMS texts that still equal their defaults.
        /// </summary>
        private void Book()
        {
            // An empty box means CT 1. In practice the TextChanged handler refills an empty box
            // with "1" before this runs.
            if (txt_CTvalue.Text.Trim() == "")
            {
                CT = 1;
            }
            else
            {
                CT = Convert.ToDouble(txt_CTvalue.Text.Trim());
            }
            Cache cPort = Cache.Instance();
            library ll = library.Instance();
            SoftInterface soft_obj = SoftInterface.Instance();

            // The row index i also picks the default coefficient and the default name, so the grid
            // must list registers 192..225 in order starting at row 0.
            for (int i = 0; i <= Dg_Voltage.RowCount - 1; i++)
            {
                //modbus地址

                RegInfo obj1;
                obj1 = new RegInfo();
                DataGridViewTextBoxCell modbAdd1 = (DataGridViewTextBoxCell)Dg_Voltage[0, i];
                // The register entry is found from the Modbus address shown in column 0.
                ushort regaddr_1 = Convert.ToUInt16(modbAdd1.Value);
                // Get_RegInfoaddr maps device id 0 and that address to count1, the cache index
                // that receives this row's values.
                int count1 = cPort.Get_RegInfoaddr((int)DevID, regaddr_1);
                // obj1 starts from the cached entry, so any field this method does not set keeps
                // its cached value.
                obj1 = cPort.ArrReg[count1];
                //数据类型
                DataGridViewComboBoxCell dgvt1 = (DataGridViewComboBoxCell)Dg_Voltage[4, i];
                // Column 4 holds the type combo because rows for 192..225 carry the current-value
                // cell at column 3.
                string str1 = dgvt1.Value.ToString();
                byte dataType_1 = soft_obj.GetDATATYPE(str1);//根据数据类型获取对应的索引
                obj1.DataType = dataType_1;
                DataGridViewTextBoxCell highLim_tb1 = (DataGridViewTextBoxCell)Dg_Voltage[7, i];
                DataGridViewTextBoxCell lowLim_tb1 = (DataGridViewTextBoxCell)Dg_Voltage[8, i];
                // Placeholders until the threshold cells are converted further down.
                obj1.HighLim = new byte[8];
                obj1.LowLim = new byte[8];
                //系数
                DataGridViewTextBoxCell coffText1 = (DataGridViewTextBoxCell)Dg_Voltage[5, i];
                // The coefficient cell must hold a value, because ToString is called on it
                // directly.
                string sCoffValue1 = coffText1.Value.ToString();
                // A blank or "0" coefficient gets the plain defaults with no CT scaling.
                if (sCoffValue1.Trim() == "" || sCoffValue1.Trim() == "0")
                {
                    // Rows past 33 match no case, so a blank or zero coefficient stays as entered
                    // and is then parsed by StringToDouble.
                    switch (i)
                    {
                        case 0: coffText1.Value = 0.001; break; //A,B,C相电流
                        case 1: coffText1.Value = 0.001; break;
                        case 2: coffText1.Value = 0.001; break;
                        case 3: coffText1.Value = 0.1; break;//A,B,C相电压
                        case 4: coffText1.Value = 0.1; break;
                        case 5: coffText1.Value = 0.1; break;
                        case 6: coffText1.Value = 0.1; break;   //总有功功率
                        case 7: coffText1.Value = 0.1; break;   //总无功功率
                        case 8: coffText1.Value = 0.1; break;   //总视在功率
                        case 9: coffText1.Value = 0.01; break;   //频率
                        case 10: coffText1.Value = 0.1; break;   //总有功电能
                        case 11: coffText1.Value = 0.1; break;   //总无功电能
                        case 12: coffText1.Value = 0.001; break;   //总功率因数
                        case 13: coffText1.Value = 0.1; break;   //A相有功功率
                        case 14: coffText1.Value = 0.1; break;   //B相有功功率
                        case 15: coffText1.Value = 0.1; break;   //C相有功功率
                        case 16: coffText1.Value = 0.1; break;   //A相无功功率
                        case 17: coffText1.Value = 0.1; break;   //B相无功功率
                        case 18: coffText1.Value = 0.1; break;   //C相无功功率
                        case 19: coffText1.Value = 0.1; break;   //A相视在功率
                        case 20: coffText1.Value = 0.1; break;   //B相视在功率
                        case 21: coffText1.Value = 0.1; break;   //C相视在功率
                        case 22: coffText1.Value = 0.001; break;   //A相功率因数
                        case 23: coffText1.Value = 0.001; break;   //B相功率因数
                        case 24: coffText1.Value = 0.001; break;   //C相功率因数
                        case 25: coffText1.Value = 0.1; break;   //A相有功电能
                        case 26: coffText1.Value = 0.1; break;   //B相有功电能
                        case 27: coffText1.Value = 0.1; break;   //C相有功电能
                        case 28: coffText1.Value = 0.1; break;   //A相无功电能
                        case 29: coffText1.Value = 0.1; break;   //B相无功电能
                        case 30: coffText1.Value = 0.1; break;   //C相无功电能
                        case 31: coffText1.Value = 1; break;   //断相 DX 
                        case 32: coffText1.Value = 1; break;   //电流变比
                        case 33: coffText1.Value = 1; break;   //接线方式

                    }



                }
                else
                {
                    // Example with CT = 100: phase currents become 0.1 and powers 10. Voltage 0.1,
                    // frequency 0.01 and power factor 0.001 stay the same.
                    switch (i)
                    {
                        // Phase currents scale with CT. With CT 1 this equals the plain default of
                        // 0.001.
                        case 0: coffText1.Value = 0.001 * CT; break; //A,B,C相电流
                        case 1: coffText1.Value = 0.001 * CT; break;
                        case 2: coffText1.Value = 0.001 * CT; break;
                        case 3: coffText1.Value = 0.1; break;//A,B,C相电压
                        case 4: coffText1.Value = 0.1; break;
                        case 5: coffText1.Value = 0.1; break;
                        // Total powers here, and the per-phase powers in rows 13..21, also scale
                        // with CT. Example: CT 50 gives about 5.
                        case 6: coffText1.Value = 0.1 * CT; break;  //总有功功率
                        case 7: coffText1.Value = 0.1 * CT; break;   //总无功功率
                        case 8: coffText1.Value = 0.1 * CT; break;   //总视在功率
                        // Frequency, both energy groups and the power factors ignore CT.
                        case 9: coffText1.Value = 0.01; break;   //频率
                        case 10: coffText1.Value = 0.1; break;   //总有功电能
                        case 11: coffText1.Value = 0.1; break;   //总无功电能
                        case 12: coffText1.Value = 0.001; break;   //总功率因数
                        case 13: coffText1.Value = 0.1 * CT; break;   //A相有功功率
                        case 14: coffText1.Value = 0.1 * CT; break;   //B相有功功率
                        case 15: coffText1.Value = 0.1 * CT; break;   //C相有功功率
                        case 16: coffText1.Value = 0.1 * CT; break;   //A相无功功率
                        case 17: coffText1.Value = 0.1 * CT; break;   //B相无功功率
                        case 18: coffText1.Value = 0.1 * CT; break;   //C相无功功率
                        case 19: coffText1.Value = 0.1 * CT; break;   //A相视在功率
                        case 20: coffText1.Value = 0.1 * CT; break;   //B相视在功率
                        case 21: coffText1.Value = 0.1 * CT; break;   //C相视在功率
                        case 22: coffText1.Value = 0.001; break;   //A相功率因数
                        case 23: coffText1.Value = 0.001; break;   //B相功率因数
                        case 24: coffText1.Value = 0.001; break;   //C相功率因数
                        case 25: coffText1.Value = 0.1; break;   //A相有功电能
                        case 26: coffText1.Value = 0.1; break;   //B相有功电能
                        case 27: coffText1.Value = 0.1; break;   //C相有功电能
                        case 28: coffText1.Value = 0.1; break;   //A相无功电能
                        case 29: coffText1.Value = 0.1; break;   //B相无功电能
                        case 30: coffText1.Value = 0.1; break;   //C相无功电能
                        // Rows 31..33 always store 1, whatever the CT.
                        case 31: coffText1.Value = 1; break;   //断相 DX 
                        case 32: coffText1.Value = 1; break;   //电流变比
                        case 33: coffText1.Value = 1; break;   //接线方式
                    }
                }


                // Reads back the cell just rewritten, so the stored coefficient is the one the
                // grid now shows.
                sCoffValue1 = coffText1.Value.ToString();
                // StringToDouble converts the coefficient's display text into the double stored in
                // the entry.
                obj1.ratio = ll.StringToDouble(sCoffValue1);

                //报警阀值
                obj1.HighLim = ll.FloatToByteArray(float.Parse(ll.TryString(highLim_tb1.Value.ToString())));
                obj1.LowLim = ll.FloatToByteArray(float.Parse(ll.TryString(lowLim_tb1.Value.ToString())));
                //属性
                DataGridViewCheckBoxCell dgvc1 = (DataGridViewCheckBoxCell)Dg_Voltage[12, i];
                DataGridViewCheckBoxCell dgvc2 = (DataGridViewCheckBoxCell)Dg_Voltage[13, i];
                DataGridViewCheckBoxCell dgvc3 = (DataGridViewCheckBoxCell)Dg_Voltage[14, i];
                DataGridViewCheckBoxCell dgvc4 = (DataGridViewCheckBoxCell)Dg_Voltage[15, i];
                DataGridViewCheckBoxCell dgvc5 = (DataGridViewCheckBoxCell)Dg_Voltage[16, i];
                DataGridViewCheckBoxCell dgvc6 = (DataGridViewCheckBoxCell)Dg_Voltage[17, i];
                // Each check cell's Value is turned into text and back into a bool before the six
                // are packed.
                bool bl_dgvc1 = ll.StringToBoolean(dgvc1.Value.ToString());
                bool bl_dgvc2 = ll.StringToBoolean(dgvc2.Value.ToString());
                bool bl_dgvc3 = ll.StringToBoolean(dgvc3.Value.ToString());
                bool bl_dgvc4 = ll.StringToBoolean(dgvc4.Value.ToString());
                bool bl_dgvc5 = ll.StringToBoolean(dgvc5.Value.ToString());
                bool bl_dgvc6 = ll.StringToBoolean(dgvc6.Value.ToString());
                // The six attribute boxes in columns 12..17 are passed in column order, which
                // matches the bits 1, 3, 2, 5, 4, 0 used when the grid is filled.
                obj1.attrib = soft_obj.GetAttrib(bl_dgvc1, bl_dgvc2, bl_dgvc3, bl_dgvc4, bl_dgvc5, bl_dgvc6);
                //DO名称
                byte[] chars_1;
                byte[] chars_2 = new byte[2];
                string str_o = "";
                int len_1 = 0;
                DataGridViewTextBoxCell temp_tb1 = (DataGridViewTextBoxCell)Dg_Voltage[2, i];
                // Column 2 holds the name. Encoding.Unicode gives two bytes per code unit.
                chars_1 = Encoding.Unicode.GetBytes(temp_tb1.Value.ToString());
                len_1 = chars_1.Length;
                // Example: a 25-character name is 50 bytes and is cut to 40, which keeps 20
                // characters.
                if (len_1 > 40)
                {
                    len_1 = 40;
                }
                int k_1;
                for (k_1 = 0; k_1 < len_1; k_1++)
                {
                    obj1.name[k_1] = chars_1[k_1];
                }
                // Zero-fills the rest, so the decode below and the row builders stop at the first
                // zero unit.
                for (; k_1 < 40; k_1++)
                {
                    obj1.name[k_1] = 0;
                }
                // Decodes the truncated name back so it can be compared with the default label.
                for (int tter = 0; tter < 20; tter++)
                {
                    chars_2[0] = obj1.name[2 * tter];
                    chars_2[1] = obj1.name[2 * tter + 1];
                    string str = Encoding.Unicode.GetString(chars_2);
                    if (str == "\0")
                    {
                        break;
                    }
                    str_o = str_o + str;
                }
                // A name equal to the default is stored as all zeros. The device then holds no
                // custom name, and the next read shows the default again. _ModelSixian[i] assumes
                // row i is register 192 + i.
                if (_Model == "三相四线" && str_o == _ModelSixian[i])
                {
                    // Clears the whole name array, not just 40 bytes, so every byte of the entry's
                    // name field ends up zero.
                    for (int aa = 0; aa < obj1.name.Length; aa++)
                    {
                        obj1.name[aa] = 0;
                    }
                }
                // Both comparisons need _Model to match exactly. With any other value, null
                // included, a default name is stored as typed.
                if (_Model == "三相三线" && str_o == _MoldeSanxian[i])
                {
                    for (int aa = 0; aa < obj1.name.Length; aa++)
                    {
                        obj1.name[aa] = 0;
                    }
                }

                //确认
                DataGridViewTextBoxCell confirmText1 = (DataGridViewTextBoxCell)Dg_Voltage[6, i];
                // ConfirmSec must be 0..65535. Any other text throws out of Book.
                obj1.ConfirmSec = Convert.ToUInt16(confirmText1.Value);
                //高限短信内容
                DataGridViewTextBoxCell temp_tb11 = (DataGridViewTextBoxCell)Dg_Voltage[9, i];
                // A null cell, an empty text or the placeholder text all store an empty SMS field.
                if (temp_tb11.Value == null)
                {
                    // An empty byte array makes the copy loop below write only zeros.
                    chars_1 = Encoding.Unicode.GetBytes("");
                }
                else if (temp_tb11.Value.ToString() == "" || temp_tb11.Value.ToString() == _SmsAlarm[0])
                {
                    chars_1 = Encoding.Unicode.GetBytes("");
                }
                else
                {
                    chars_1 = Encoding.Unicode.GetBytes(temp_tb11.Value.ToString());
                }

                len_1 = chars_1.Length;
                if (len_1 > 40)
                {
                    len_1 = 40;
                }
                // Copies at most 40 bytes and then zero-fills up to 40, so no bytes of an older,
                // longer text remain.
                for (k_1 = 0; k_1 < len_1; k_1++)
                {
                    obj1.HighSms[k_1] = chars_1[k_1];
                }
                for (; k_1 < 40; k_1++)
                {
                    obj1.HighSms[k_1] = 0;
                }
                //低限短信内容
                DataGridViewTextBoxCell temp_tb12 = (DataGridViewTextBoxCell)Dg_Voltage[10, i];
                // The low-alarm cell follows the same rules, with _SmsAlarm[1] as its placeholder.
                if (temp_tb12.Value == null)
                {
                    chars_1 = Encoding.Unicode.GetBytes("");
                }
                else if (temp_tb12.Value.ToString() == "" || temp_tb12.Value.ToString() == _SmsAlarm[1])
                {
                    chars_1 = Encoding.Unicode.GetBytes("");
                }
                else
                {
                    chars_1 = Encoding.Unicode.GetBytes(temp_tb12.Value.ToString());
                }

                len_1 = chars_1.Length;
                if (len_1 > 40)
                {
                    len_1 = 40;
                }
                for (k_1 = 0; k_1 < len_1; k_1++)
                {
                    obj1.LowSms[k_1] = chars_1[k_1];
                }
                for (; k_1 < 40; k_1++)
                {
                    obj1.LowSms[k_1] = 0;
                }
                //正常恢复时短信内容	
                DataGridViewTextBoxCell temp_tb13 = (DataGridViewTextBoxCell)Dg_Voltage[11, i];
                // The recovery cell uses _SmsAlarm[2] as its placeholder.
                if (temp_tb13.Value == null)
                {
                    chars_1 = Encoding.Unicode.GetBytes("");
                }
                else if (temp_tb13.Value.ToString() == "" || temp_tb13.Value.ToString() == _SmsAlarm[2])
                {
                    chars_1 = Encoding.Unicode.GetBytes("");
                }
                else
                {
                    chars_1 = Encoding.Unicode.GetBytes(temp_tb13.Value.ToString());
                }

                len_1 = chars_1.Length;
                if (len_1 > 40)
                {
                    len_1 = 40;
                }
                for (k_1 = 0; k_1 < len_1; k_1++)
                {
                    obj1.RecoverSms[k_1] = chars_1[k_1];
                }
                for (; k_1 < 40; k_1++)
                {
                    obj1.RecoverSms[k_1] = 0;
                }
                //寄存器地址
                obj1.RegAddr = Convert.ToUInt16(modbAdd1.Value);//RegAddr		寄存器地址				UINT16	2
                //设备ID
                obj1.DevID = DevID;

                // Writes the entry back into the shared cache. The device is written only by the
                // save loop that follows Book.
                cPort.ArrReg[count1] = obj1;
            }
        }
        #endregion

        #region
        private void Dg_Voltage_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Older current-value refresh, not wired to any control. It reloads the register entries
        /// of slave 0, then rebuilds the grid with fixed Chinese names.
        /// </summary>
        private void btn_RdCuValue_Click(object sender, EventArgs e)
        {
            bool blRet = true;
            SoftInterface soft = SoftInterface.Instance();
            Ca = Cache.Instance();
            Ca.Clear();//清除从机信息
            SlaveMessage ac = new SlaveMessage();

            ac.MaxValue = 320;
            ac.MinValue = 0;
            ac.ActionMessage("读取当前值中......");
            ac.Show(this);

            try
            {
                // Clear was just called, so ArrSlave[0] holds whatever Clear leaves there; no
                // ReadSlaveList call comes before this.
                int addr = Ca.Get_RegInfoaddr(0, Ca.ArrSlave[0].RegSeq);
                // Entries are read only while addr lies below MaxRegListLen. Otherwise the read
                // step is skipped and only the flags are committed.
                if (addr < _objMCU.SlaveReg.MaxRegListLen)
                {
                    for (int j = addr; j < addr + Ca.ArrSlave[0].len && j < _objMCU.SlaveReg.MaxRegListLen; j++)
                    {
                        if (ac.IsStop == true)
                        {
                            return;
                        }
                        // Read errors are neither counted nor retried here, so blRet stays true.
                        ret = _objMCU.SlaveReg.ReadRegInfo(j);//读从机信息
                        // The result assigned just above goes to the form's ret property, so _ret
                        // ends up holding the last entry's result.
                        ac.Pos += 1;
                    }
                }
                // Commits whatever flags the entry reads left, so the live-value decoding below
                // uses them.
                Ca.UpdateReadFlag();//锁定ReadFlag
                ac.Close();

                frmShowMsg frm1 = new frmShowMsg();
                if (blRet == true)
                {
                    frm1.Msg = "读取当前值成功";
                }
                else
                {
                    frm1.Msg = "读取当前值失败！";
                }
                frm1.Show(this);
            }
            catch
            {
                ac.Close();
                // Errors are reported as a data-format warning, and the handler still goes on to
                // read the live values.
                MessageBox.Show(this, "数据格式有误，请重新输入!\n", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            #region 获取当前值
            MODBUSRESULT ret1 = MODBUSRESULT.UnknownError;
            Modbus mm = new Modbus(RemoteMCU.CommName, 19200, System.IO.Ports.Parity.None, 3000);
            //A,B,C相电流到电压
            string sRet = string.Empty;
            // CurrentValue is not cleared first, so new values are appended after any old ones
            // while the rows index from 0.
            ret1 = mm.ReadMultiRegister("01", 3, 20128, 64, out sRet);
            if (ret1 == MODBUSRESULT.OK)
            {
                library ll = library.Instance();
                Cache ca = Cache.Instance();
                SlaveInfo slave = ca.ArrSlave[0];
                sRet = sRet.Substring(6, sRet.Length - 10);//去除响应帧起始字符“:”、地址、功能码、字节数、CRC和终止符（CRLF）
                string[] sValues = ll.StringToArrayString(sRet, 8);//截取返回数据分割为8的长度
                // Types outside 5..16 add no entry in this loop.
                for (int i = 0; i < sValues.Length; i++)
                {
                    var InfoItem = ca.ArrReg[ca.LenBool + ca.LenWord + i];
                    if (InfoItem.DataType >= 5 && InfoItem.DataType <= 8)
                    {
                        if (ca.ReadFlag[ca.LenBool + ca.LenWord + i] == 1)
                        {
                            CurrentValue.Add((Convert.ToUInt32(sValues[i], 16) * InfoItem.ratio).ToString());
                        }
                        else
                        {
                            CurrentValue.Add("");
                        }

                    }
                    else if (InfoItem.DataType >= 9 && InfoItem.DataType <= 12)
                    {
                        if (ca.ReadFlag[ca.LenBool + ca.LenWord + i] == 1)
                        {
                            CurrentValue.Add((Convert.ToUInt32(sValues[i], 16) * InfoItem.ratio).ToString());
                        }
                        else
                        {
                            CurrentValue.Add("");
                        }
                    }
                    else if (InfoItem.DataType >= 13 && InfoItem.DataType <= 16)
                    {
                        if (ca.ReadFlag[ca.LenBool + ca.LenWord + i] == 1)
                        {
                            int value = Convert.ToInt32("0x" + sValues[i], 16);
                            byte[] a = BitConverter.GetBytes(value);
                            float tt = BitConverter.ToSingle(a, 0) * (float)InfoItem.ratio;
                            CurrentValue.Add(tt.ToString());
                        }
                        else
                        {
                            CurrentValue.Add("");
                        }
                    }
                }
            }
            //断相到变比
            ret1 = mm.ReadMultiRegister("01", 3, 20192, 64, out sRet);
            // Here an unflagged type 5..8 entry of the second block adds an empty string, as in
            // the load handler.
            if (ret1 == MODBUSRESULT.OK)
            {
                library ll = library.Instance();
                Cache ca = Cache.Instance();


                sRet = sRet.Substring(6, sRet.Length - 10);//去除响应帧起始字符“:”、地址、功能码、字节数、CRC和终止符（CRLF）
                string[] sValues = ll.StringToArrayString(sRet, 8);//截取返回数据分割为8的长度
                for (int i = 32; i < 32 + sValues.Length; i++)
                {
                    var InfoItem = ca.ArrReg[ca.LenBool + ca.LenWord + i];
                    if (InfoItem.DataType >= 5 && InfoItem.DataType <= 8)
                    {
                        if (ca.ReadFlag[ca.LenBool + ca.LenWord + i] == 1)
                        {
                            CurrentValue.Add((Convert.ToUInt32(sValues[i - 32], 16) * InfoItem.ratio).ToString());
                        }
                        else
                        {
                            CurrentValue.Add("");
                        }

                    }

                }
            }
            #endregion
            //从历史缓存数据 回显 数据列表
            Dg_Voltage.Rows.Clear();
            foreach (DataGridViewColumn col in Dg_Voltage.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            {
                Cache ca = Cache.Instance();//是指cache类型的实例
                {
                    library ll = library.Instance();
                    {
                        SoftInterface soft_obj = SoftInterface.Instance();//是指SoftInterface类型的实例
                        {
                            int index = 0;
                            // Every cache entry of device 0 is considered. No address stops this
                            // loop, unlike in the load handler.
                            for (int i = 0; i <= ca.ArrReg.Length - 1; i++)
                            {
                                if (ca.ArrReg[i].DevID == DevID)
                                {
                                    try
                                    {
                                        byte[] chars = new byte[2];
                                        string str = "";
                                        DataGridViewRow dgo = new DataGridViewRow();//新建表格行   
                                        //modbus地址		
                                        DataGridViewTextBoxCell tbc1 = new DataGridViewTextBoxCell();
                                        if (ca.ArrReg[i].DataType >= 1 && ca.ArrReg[i].DataType <= 4)
                                        {
                                            tbc1.Value = soft_obj.GetMapAddress(soft_obj.GetRegSeq(DevID), index, 1);
                                            index++;
                                        }
                                        if (ca.ArrReg[i].DataType >= 5 && ca.ArrReg[i].DataType <= 16)
                                        {
                                            tbc1.Value = soft_obj.GetMapAddress(soft_obj.GetRegSeq(DevID), index, 2);
                                            index++;
                                        }
                                        if (ca.ArrReg[i].DataType >= 17 && ca.ArrReg[i].DataType <= 20)
                                        {
                                            tbc1.Value = soft_obj.GetMapAddress(soft_obj.GetRegSeq(DevID), index, 4);
                                            index++;
                                        }
                                        dgo.Cells.Add(tbc1);
                                        //寄存器地址
                                        DataGridViewTextBoxCell tbc09 = new DataGridViewTextBoxCell();
                                        tbc09.Value = i;
                                        dgo.Cells.Add(tbc09);

                                        //名称		
                                        DataGridViewTextBoxCell tbc2 = new DataGridViewTextBoxCell();
                                        tbc2.MaxInputLength = 40;//文字限制40个
                                        string str_n = "";
                                        // Names come from fixed tables by register number. A model
                                        // other than the two known ones adds no name cell.
                                        if (Model == "三相四线")
                                        {
                                            // Only registers 192..225 get a name. For any other
                                            // index the cell is added with no value.
                                            switch (i)
                                            {
                                                case 192: tbc2.Value = "A相电流"; break;
                                                case 193: tbc2.Value = "B相电流"; break;
                                                case 194: tbc2.Value = "C相电流"; break;
                                                case 195: tbc2.Value = "A相电压"; break;
                                                case 196: tbc2.Value = "B相电压"; break;
                                                case 197: tbc2.Value = "C相电压"; break;
                                                case 198: tbc2.Value = "总有功功率"; break;
                                                case 199: tbc2.Value = "总无功功率"; break;
                                                case 200: tbc2.Value = "总视在功率"; break;
                                                case 201: tbc2.Value = "频率"; break;
                                                case 202: tbc2.Value = "总有功电能"; break;
                                                case 203: tbc2.Value = "总无功电能"; break;
                                                case 204: tbc2.Value = "总功率因数"; break;
                                                case 205: tbc2.Value = "A相有功功率"; break;
                                                case 206: tbc2.Value = "B相有功功率"; break;
                                                case 207: tbc2.Value = "C相有功功率"; break;
                                                case 208: tbc2.Value = "A相无功功率"; break;
                                                case 209: tbc2.Value = "B相无功功率"; break;
                                                case 210: tbc2.Value = "C相无功功率"; break;
                                                case 211: tbc2.Value = "A相视在功率"; break;
                                                case 212: tbc2.Value = "B相视在功率"; break;
                                                case 213: tbc2.Value = "C相视在功率"; break;
                                                case 214: tbc2.Value = "A相功率因数"; break;
                                                case 215: tbc2.Value = "B相功率因数"; break;
                                                case 216: tbc2.Value = "C相功率因数"; break;
                                                case 217: tbc2.Value = "A相有功电能"; break;
                                                case 218: tbc2.Value = "B相有功电能"; break;
                                                case 219: tbc2.Value = "C相有功电能"; break;
                                                case 220: tbc2.Value = "A相无功电能"; break;
                                                case 221: tbc2.Value = "B相无功电能"; break;
                                                case 222: tbc2.Value = "C相无功电能"; break;
                                                case 223: tbc2.Value = "断相 DX "; break;
                                                case 224: tbc2.Value = "电流变比"; break;
                                                case 225: tbc2.Value = "接线方式"; break;
                                            }
                                            dgo.Cells.Add(tbc2);
                                        }
                                        else if (Model == "三相三线")
                                        {
                                            // The three-wire table marks unused positions with
                                            // "NC", in the same places as _MoldeSanxian.
                                            switch (i)
                                            {
                                                case 192: tbc2.Value = "A相电流"; break;
                                                case 193: tbc2.Value = "B相电流"; break;
                                                case 194: tbc2.Value = "C相电流"; break;
                                                case 195: tbc2.Value = "电压Uab"; break;
                                                case 196: tbc2.Value = "NC"; break;
                                                case 197: tbc2.Value = "电压Ubc"; break;
                                                case 198: tbc2.Value = "总有功功率"; break;
                                                case 199: tbc2.Value = "总无功功率"; break;
                                                case 200: tbc2.Value = "总视在功率"; break;
                                                case 201: tbc2.Value = "频率"; break;
                                                case 202: tbc2.Value = "总有功电能"; break;
                                                case 203: tbc2.Value = "总无功电能"; break;
                                                case 204: tbc2.Value = "总功率因数"; break;
                                                case 205: tbc2.Value = "A相有功功率"; break;
                                                case 206: tbc2.Value = "NC"; break;
                                                case 207: tbc2.Value = "C相有功功率"; break;
                                                case 208: tbc2.Value = "A相无功功率"; break;
                                                case 209: tbc2.Value = "NC"; break;
                                                case 210: tbc2.Value = "C相无功功率"; break;
                                                case 211: tbc2.Value = "A相视在功率"; break;
                                                case 212: tbc2.Value = "NC"; break;
                                                case 213: tbc2.Value = "C相视在功率"; break;
                                                case 214: tbc2.Value = "A相功率因数"; break;
                                                case 215: tbc2.Value = "NC"; break;
                                                case 216: tbc2.Value = "C相功率因数"; break;
                                                case 217: tbc2.Value = "A相有功电能"; break;
                                                case 218: tbc2.Value = "NC"; break;
                                                case 219: tbc2.Value = "C相有功电能"; break;
                                                case 220: tbc2.Value = "A相无功电能"; break;
                                                case 221: tbc2.Value = "NC"; break;
                                                case 222: tbc2.Value = "C相无功电能"; break;
                                                case 223: tbc2.Value = "断相 DX "; break;
                                                case 224: tbc2.Value = "电流变比"; break;
                                                case 225: tbc2.Value = "接线方式"; break;
                                            }
                                            dgo.Cells.Add(tbc2);
                                        }

                                        //当前值
                                        DataGridViewTextBoxCell tbcValue = new DataGridViewTextBoxCell();
                                        if (i >= 192 && i <= 225)
                                        {
                                            // Reads CurrentValue by register offset from 192, on a
                                            // list that may still hold entries from before this
                                            // call.
                                            tbcValue.Value = CurrentValue[i - 192];
                                            dgo.Cells.Add(tbcValue);
                                        }
                                        //数据类型				
                                        DataGridViewComboBoxCell tbc3 = new DataGridViewComboBoxCell();
                                        if (ca.ArrReg[i].DataType >= 1 && ca.ArrReg[i].DataType <= 4)
                                        {
                                            for (int k = 1; k <= 4; k++)
                                            {
                                                tbc3.Items.Add(ca.CONST_ArrayDataType[k]);
                                            }
                                            tbc3.Value = ca.CONST_ArrayDataType[ca.ArrReg[i].DataType];
                                        }
                                        if (ca.ArrReg[i].DataType >= 5 && ca.ArrReg[i].DataType <= 16)
                                        {
                                            for (int k = 5; k <= 16; k++)
                                            {
                                                tbc3.Items.Add(ca.CONST_ArrayDataType[k]);
                                            }
                                            tbc3.Value = ca.CONST_ArrayDataType[ca.ArrReg[i].DataType];
                                        }
                                        if (ca.ArrReg[i].DataType >= 17 && ca.ArrReg[i].DataType <= 20)
                                        {
                                            for (int k = 17; k <= 20; k++)
                                            {
                                                tbc3.Items.Add(ca.CONST_ArrayDataType[k]);
                                            }
                                            tbc3.Value = ca.CONST_ArrayDataType[ca.ArrReg[i].DataType];
                                        }
                                        dgo.Cells.Add(tbc3);
                                        /*****系数******/
                                        DataGridViewTextBoxCell tbc4 = new DataGridViewTextBoxCell();
                                        if (ca.ArrReg[i].ratio <= 0)
                                        {
                                            switch (i)
                                            {
                                                case 192: tbc4.Value = 0.001; break; //A,B,C相电流
                                                case 193: tbc4.Value = 0.001; break;
                                                case 194: tbc4.Value = 0.001; break;
                                                case 195: tbc4.Value = 0.1; break;//A,B,C相电压
                                                case 196: tbc4.Value = 0.1; break;
                                                case 197: tbc4.Value = 0.1; break;
                                                case 198: tbc4.Value = 0.1; break;   //总有功功率
                                                case 199: tbc4.Value = 0.1; break;    //总无功功率
                                                case 200: tbc4.Value = 0.1; break;    //总视在功率
                                                case 201: tbc4.Value = 0.01; break;   //频率
                                                case 202: tbc4.Value = 0.1; break;   //总有功电能
                                                case 203: tbc4.Value = 0.1; break;   //总无功电能
                                                case 204: tbc4.Value = 0.001; break;    //总功率因数
                                                case 205: tbc4.Value = 0.1; break;     //A相有功功率
                                                case 206: tbc4.Value = 0.1; break;    //B相有功功率
                                                case 207: tbc4.Value = 0.1; break;    //C相有功功率
                                                case 208: tbc4.Value = 0.1; break;    //A相无功功率
                                                case 209: tbc4.Value = 0.1; break;    //B相无功功率
                                                case 210: tbc4.Value = 0.1; break;   //C相无功功率
                                                case 211: tbc4.Value = 0.1; break;    //A相视在功率
                                                case 212: tbc4.Value = 0.1; break;   //B相视在功率
                                                case 213: tbc4.Value = 0.1; break;    //C相视在功率
                                                case 214: tbc4.Value = 0.001; break;   //A相功率因数
                                                case 215: tbc4.Value = 0.001; break;    //B相功率因数
                                                case 216: tbc4.Value = 0.001; break;    //C相功率因数
                                                case 217: tbc4.Value = 0.1; break;   //A相有功电能
                                                case 218: tbc4.Value = 0.1; break;  //B相有功电能
                                                case 219: tbc4.Value = 0.1; break;     //C相有功电能
                                                case 220: tbc4.Value = 0.1; break;     //A相无功电能
                                                case 221: tbc4.Value = 0.1; break;    //B相无功电能
                                                case 222: tbc4.Value = 0.1; break;   //C相无功电能
                                                case 223: tbc4.Value = 1; break;   //断相 DX 
                                                case 224: tbc4.Value = 1; break;   //电流变比
                                                case 225: tbc4.Value = 1; break;   //接线方式

                                            }
                                        }
                                        else
                                        {
                                            tbc4.Value = ll.DoubleToString(ca.ArrReg[i].ratio);

                                            // The box shows the coefficient divided by 0.001.
                                            // Example: a ratio of 0.1 gives a CT of about 100.
                                            if (i == 192)
                                            {
                                                double jj = ca.ArrReg[i].ratio;
                                                CT = jj / 0.001;
                                                txt_CTvalue.Text = CT.ToString();
                                            }
                                        }
                                        dgo.Cells.Add(tbc4);

                                        //接警确认时间		
                                        DataGridViewTextBoxCell tbc5 = new DataGridViewTextBoxCell();
                                        tbc5.MaxInputLength = 40;
                                        tbc5.Value = ca.ArrReg[i].ConfirmSec.ToString();
                                        dgo.Cells.Add(tbc5);
                                        //上限报警阀值
                                        DataGridViewTextBoxCell tbc6 = new DataGridViewTextBoxCell();
                                        DataGridViewTextBoxCell tbc7 = new DataGridViewTextBoxCell();
                                        tbc6.MaxInputLength = 40;
                                        tbc7.MaxInputLength = 40;
                                        tbc6.Value = ll.ByteArrayToFloat(ca.ArrReg[i].HighLim).ToString();
                                        tbc7.Value = ll.ByteArrayToFloat(ca.ArrReg[i].LowLim).ToString();
                                        dgo.Cells.Add(tbc6);
                                        dgo.Cells.Add(tbc7);
                                        //上限报警短信
                                        DataGridViewTextBoxCell tbc8 = new DataGridViewTextBoxCell();
                                        tbc8.MaxInputLength = 40;

                                        string str_t = "";
                                        for (int k = 0; k < 20; k++)
                                        {
                                            chars[0] = ca.ArrReg[i].HighSms[2 * k];
                                            chars[1] = ca.ArrReg[i].HighSms[2 * k + 1];
                                            str = Encoding.Unicode.GetString(chars);
                                            if (str == "\0")
                                            {
                                                break;
                                            }
                                            str_t = str_t + str;
                                        }
                                        // No placeholder is substituted here. An empty stored SMS
                                        // shows as an empty cell, which Book also stores as empty.
                                        tbc8.Value = str_t;
                                        dgo.Cells.Add(tbc8);

                                        //下限报警短信
                                        DataGridViewTextBoxCell tbc9 = new DataGridViewTextBoxCell();
                                        tbc9.MaxInputLength = 40;

                                        str_t = "";
                                        for (int k = 0; k < 20; k++)
                                        {
                                            chars[0] = ca.ArrReg[i].LowSms[2 * k];
                                            chars[1] = ca.ArrReg[i].LowSms[2 * k + 1];
                                            str = Encoding.Unicode.GetString(chars);
                                            if (str == "\0")
                                            {
                                                break;
                                            }
                                            str_t = str_t + str;
                                        }
                                        tbc9.Value = str_t;
                                        dgo.Cells.Add(tbc9);

                                        //恢复报警短信
                                        DataGridViewTextBoxCell tbc10 = new DataGridViewTextBoxCell();
                                        tbc10.MaxInputLength = 40;

                                        str_t = "";
                                        for (int k = 0; k < 20; k++)
                                        {
                                            chars[0] = ca.ArrReg[i].RecoverSms[2 * k];
                                            chars[1] = ca.ArrReg[i].RecoverSms[2 * k + 1];
                                            str = Encoding.Unicode.GetString(chars);
                                            if (str == "\0")
                                            {
                                                break;
                                            }
                                            str_t = str_t + str;
                                        }
                                        tbc10.Value = str_t;
                                        dgo.Cells.Add(tbc10);

                                        DataGridViewCheckBoxCell tbc11 = new DataGridViewCheckBoxCell();//do报警
                                        tbc11.Value = soft_obj.ShowAttrib(ca.ArrReg[i].attrib, (byte)0x01);
                                        dgo.Cells.Add(tbc11);

                                        DataGridViewCheckBoxCell tbc12 = new DataGridViewCheckBoxCell();//do提示
                                        tbc12.Value = soft_obj.ShowAttrib(ca.ArrReg[i].attrib, (byte)0x03);
                                        dgo.Cells.Add(tbc12);

                                        DataGridViewCheckBoxCell tbc13 = new DataGridViewCheckBoxCell();//do
                                        tbc13.Value = soft_obj.ShowAttrib(ca.ArrReg[i].attrib, (byte)0x02);
                                        dgo.Cells.Add(tbc13);

                                        DataGridViewCheckBoxCell tbc14 = new DataGridViewCheckBoxCell();//do
                                        tbc14.Value = soft_obj.ShowAttrib(ca.ArrReg[i].attrib, (byte)0x05);
                                        dgo.Cells.Add(tbc14);

                                        DataGridViewCheckBoxCell tbc15 = new DataGridViewCheckBoxCell();//do
                                        tbc15.Value = soft_obj.ShowAttrib(ca.ArrReg[i].attrib, (byte)0x04);
                                        dgo.Cells.Add(tbc15);

                                        DataGridViewCheckBoxCell tbc16 = new DataGridViewCheckBoxCell();//do
                                        tbc16.Value = soft_obj.ShowAttrib(ca.ArrReg[i].attrib, (byte)0x00);
                                        dgo.Cells.Add(tbc16);

                                        // Rows keep cache order, which Book depends on for its
                                        // row-indexed tables.
                                        Dg_Voltage.Rows.Add(dgo);

                                    }
                                    catch (Exception ex)
                                    {
                                        // The row is skipped after its exception message, and the
                                        // loop continues.
                                        MessageBox.Show(ex.Message);
                                    }
                                }
                            }

                            Dg_Voltage.AllowUserToResizeRows = false;
                            Dg_Voltage.MultiSelect = false;
                            Dg_Voltage.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

                        }
                    }
                }
            }


        }
        #endregion

        /// <summary>
        /// Reads the live values into CurrentValue only; the grid is not touched.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            MODBUSRESULT ret1 = MODBUSRESULT.UnknownError;
            Modbus mm = new Modbus(RemoteMCU.CommName, 19200, System.IO.Ports.Parity.None, 3000);
            //A,B,C相电流到电压
            string sRet = string.Empty;
            // Cleared so that index 0 is register 192 again. Nothing else reads the list until a
            // row build or a tick.
            CurrentValue.Clear();
            // Both blocks use slave "01" and function code 3 over one Modbus object.
            ret1 = mm.ReadMultiRegister("01", 3, 20128, 64, out sRet);
            if (ret1 == MODBUSRESULT.OK)
            {
                library ll = library.Instance();
                Cache ca = Cache.Instance();
                SlaveInfo slave = ca.ArrSlave[0];
                sRet = sRet.Substring(6, sRet.Length - 10);//去除响应帧起始字符“:”、地址、功能码、字节数、CRC和终止符（CRLF）
                string[] sValues = ll.StringToArrayString(sRet, 8);//截取返回数据分割为8的长度
                // The first block contributes one entry per returned value, whatever the type,
                // because unknown types add an empty string.
                for (int i = 0; i < sValues.Length; i++)
                {
                    var InfoItem = ca.ArrReg[ca.LenBool + ca.LenWord + i];
                    if (InfoItem.DataType >= 5 && InfoItem.DataType <= 8)
                    {
                        if (ca.ReadFlag[ca.LenBool + ca.LenWord + i] == 1)
                        {
                            CurrentValue.Add((Convert.ToUInt32(sValues[i], 16) * InfoItem.ratio).ToString());
                        }
                        else
                        {
                            CurrentValue.Add("");
                        }

                    }
                    else if (InfoItem.DataType >= 9 && InfoItem.DataType <= 12)
                    {
                        if (ca.ReadFlag[ca.LenBool + ca.LenWord + i] == 1)
                        {
                            CurrentValue.Add((Convert.ToUInt32(sValues[i], 16) * InfoItem.ratio).ToString());
                        }
                        else
                        {
                            CurrentValue.Add("");
                        }

                    }
                    else if (InfoItem.DataType >= 13 && InfoItem.DataType <= 16)
                    {
                        if (ca.ReadFlag[ca.LenBool + ca.LenWord + i] == 1)
                        {
                            int value = Convert.ToInt32("0x" + sValues[i], 16);
                            byte[] a = BitConverter.GetBytes(value);
                            float tt = BitConverter.ToSingle(a, 0) * (float)InfoItem.ratio;
                            CurrentValue.Add(tt.ToString());
                        }
                        else
                        {
                            CurrentValue.Add("");
                        }

                    }
                    else
                    {
                        CurrentValue.Add("");
                    }
                }
            }
            //断相到变比
            ret1 = mm.ReadMultiRegister("01", 3, 20192, 64, out sRet);
            if (ret1 == MODBUSRESULT.OK)
            {
                library ll = library.Instance();
                Cache ca = Cache.Instance();


                sRet = sRet.Substring(6, sRet.Length - 10);//去除响应帧起始字符“:”、地址、功能码、字节数、CRC和终止符（CRLF）
                string[] sValues = ll.StringToArrayString(sRet, 8);//截取返回数据分割为8的长度
                for (int i = 32; i < 32 + sValues.Length; i++)
                {
                    var InfoItem = ca.ArrReg[ca.LenBool + ca.LenWord + i];
                    if (InfoItem.DataType >= 5 && InfoItem.DataType <= 8)
                    {
                        if (ca.ReadFlag[ca.LenBool + ca.LenWord + i] == 1)
                        {
                            // Unflagged entries and types other than 5..8 add nothing in the
                            // second block, so the list length depends on the flags.
                            CurrentValue.Add((Convert.ToUInt32(sValues[i - 32], 16) * InfoItem.ratio).ToString());
                        }
                    }

                }
            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        #region//定时刷新电压电流功率
        /// <summary>
        /// Starts or stops the periodic refresh. The interval comes from textBox1 in seconds, at
        /// least 2, and an empty box becomes 2.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked == true)
            {
                // An empty box becomes "2" before it is parsed.
                if (textBox1.Text == "")
                {
                    textBox1.Text = "2";
                }
                // A text that is no number up to 32767 gives 0, and so 2 below. The 60 shown on
                // the label is not enforced.
                short i;
                short.TryParse(textBox1.Text, out i);//类型转换,解决氮隐式转换中的不兼容错误
                if (i < 2)
                {
                    i = 2;
                    textBox1.Text = "2";
                }
                // Example: "5" gives a tick every 5000 ms.
                timer1.Interval = i * 1000;
                // The first tick comes one interval after Start, not immediately.
                timer1.Start();
            }
            else
            {
                // Stopping leaves column 3 holding the last values written.
                timer1.Stop();
            }
        }

        /// <summary>
        /// Each tick rereads both register blocks and writes the first 32 values into column 3 of
        /// the first 32 rows.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            MODBUSRESULT ret1 = MODBUSRESULT.UnknownError;
            // Each tick builds its own Modbus object for the two reads.
            Modbus mm = new Modbus(RemoteMCU.CommName, 19200, System.IO.Ports.Parity.None, 3000);
            //A,B,C相电流到电压
            string sRet = string.Empty;
            CurrentValue.Clear();
            // The same 64-register block from 20128 as in the read handlers.
            ret1 = mm.ReadMultiRegister("01", 3, 20128, 64, out sRet);
            if (ret1 == MODBUSRESULT.OK)
            {
                library ll = library.Instance();
                Cache ca = Cache.Instance();
                SlaveInfo slave = ca.ArrSlave[0];
                sRet = sRet.Substring(6, sRet.Length - 10);//去除响应帧起始字符“:”、地址、功能码、字节数、CRC和终止符（CRLF）
                string[] sValues = ll.StringToArrayString(sRet, 8);//截取返回数据分割为8的长度
                // Types and read flags come from the cache as the last read left them. The timer
                // does not reread the register entries.
                for (int i = 0; i < sValues.Length; i++)
                {
                    var InfoItem = ca.ArrReg[ca.LenBool + ca.LenWord + i];
                    if (InfoItem.DataType >= 5 && InfoItem.DataType <= 8)
                    {
                        if (ca.ReadFlag[ca.LenBool + ca.LenWord + i] == 1)
                        {
                            CurrentValue.Add((Convert.ToUInt32(sValues[i], 16) * InfoItem.ratio).ToString());
                        }
                        else
                        {
                            CurrentValue.Add("");
                        }

                    }
                    else if (InfoItem.DataType >= 9 && InfoItem.DataType <= 12)
                    {
                        if (ca.ReadFlag[ca.LenBool + ca.LenWord + i] == 1)
                        {
                            CurrentValue.Add((Convert.ToUInt32(sValues[i], 16) * InfoItem.ratio).ToString());
                        }
                        else
                        {
                            CurrentValue.Add("");
                        }
                    }
                    else if (InfoItem.DataType >= 13 && InfoItem.DataType <= 16)
                    {
                        if (ca.ReadFlag[ca.LenBool + ca.LenWord + i] == 1)
                        {
                            int value = Convert.ToInt32("0x" + sValues[i], 16);
                            byte[] a = BitConverter.GetBytes(value);
                            float tt = BitConverter.ToSingle(a, 0) * (float)InfoItem.ratio;
                            CurrentValue.Add(tt.ToString());
                        }
                        else
                        {
                            CurrentValue.Add("");
                        }
                    }
                    else
                    {
                        CurrentValue.Add("");
                    }
                }
            }
            //断相到变比
            ret1 = mm.ReadMultiRegister("01", 3, 20192, 64, out sRet);
            if (ret1 == MODBUSRESULT.OK)
            {
                library ll = library.Instance();
                Cache ca = Cache.Instance();
                sRet = sRet.Substring(6, sRet.Length - 10);//去除响应帧起始字符“:”、地址、功能码、字节数、CRC和终止符（CRLF）
                string[] sValues = ll.StringToArrayString(sRet, 8);//截取返回数据分割为8的长度
                for (int i = 32; i < 32 + sValues.Length; i++)
                {
                    var InfoItem = ca.ArrReg[ca.LenBool + ca.LenWord + i];
                    if (InfoItem.DataType >= 5 && InfoItem.DataType <= 8)
                    {
                        if (ca.ReadFlag[ca.LenBool + ca.LenWord + i] == 1)
                        {
                            CurrentValue.Add((Convert.ToUInt32(sValues[i - 32], 16) * InfoItem.ratio).ToString());
                        }

                    }

                }
            }
            // Fills at most the first 32 rows, and no more rows than there are values: if the
            // first block read fails, CurrentValue stays empty and no row is changed.
            for (int i = 0; i < 32 && i < Dg_Voltage.Rows.Count && i < CurrentValue.Count; i++)
            {
                // Column 3 is the current-value column. Row i gets CurrentValue[i], which lines up
                // with its register only when row 0 is register 192.
                Dg_Voltage.Rows[i].Cells[3].Value = CurrentValue[i];
            }
        }
        #endregion

        /// <summary>
        /// Handler for the Read button. It follows the same sequence as the load handler, then
        /// calls Write_Save on the device configuration at the end.
        /// </summary>
        private void btn_ReadV_Click_1(object sender, EventArgs e)
        {
            // Rereads the wiring model first, so the name defaults follow the meter's current
            // setting.
            _ret = _objMCU.MeterInfor.Read();
            if (_ret == MODBUSRESULT.OK)
            {
                _Model = _objMCU.MeterInfor.Model;
            }
            bool blRet = true;
            SoftInterface soft = SoftInterface.Instance();
            Ca = Cache.Instance();
            // Clears the cache before rereading. Grid edits that Book has not copied are lost when
            // the rows are rebuilt below.
            Ca.Clear();//清除从机信息
            SlaveMessage ac = new SlaveMessage();

            ac.MaxValue = 320;
            ac.MinValue = 0;
            ac.ActionMessage("Read Electric meter Informations......");
            ac.Show(this);

            try
            {

                MODBUSRESULT ret = MODBUSRESULT.OK;
                int i = 0;
                // A nonzero result closes the progress window and returns before the live values
                // are read.
                ret = _objMCU.SlaveReg.ReadSlaveList();//读从机信息
                ac.Pos = 1;
                if (ret != 0)
                {
                    ac.Close();
                    frmShowMsg frm = new frmShowMsg();
                    frm.Msg = "Read Failed!";
                    frm.Show(this);
                    return;
                }
                // Switches the progress maximum to the entry count plus one.
                ac.MaxValue = GetSlaveMaxValue();
                for (int no = 0; no < 1; no++)
                {
                    SlaveInfo obj = Ca.ArrSlave[no];
                    library al = library.Instance();
                    if (ac.IsStop == true)
                    {
                        return;
                    }
                    i = 0;
                    // Only slot 0 with TarId 1..249 and FunCode 1..16 has its entries read.
                    if (obj.TarId != 0 && obj.TarId < 0xFA && obj.FunCode > 0 && obj.FunCode <= 16)
                    {

                        ushort RegSeq = (ushort)obj.RegSeq;
                        if (RegSeq >= Ca.MinBool && RegSeq <= Ca.MaxBool)
                        {
                            int maxOffset = obj.RegSeq + obj.len - 1;
                            Ca.LockCacheArrary(Ca.MapBool, RegSeq, maxOffset);
                        }
                        else if (RegSeq >= Ca.MinWord && RegSeq <= Ca.MaxWord)
                        {
                            int maxOffset = obj.RegSeq + obj.len - 1;
                            Ca.LockCacheArrary(Ca.MapWord, RegSeq, maxOffset);
                        }
                        else if (RegSeq >= Ca.MinInt && RegSeq <= Ca.MaxInt)
                        {
                            int maxOffset = obj.RegSeq + obj.len * 2 - 1;
                            Ca.LockCacheArrary(Ca.MapInt, RegSeq, maxOffset);
                        }
                        else if (RegSeq >= Ca.MinDouble && RegSeq <= Ca.MaxDouble)
                        {
                            int maxOffset = obj.RegSeq + obj.len * 4 - 1;
                            Ca.LockCacheArrary(Ca.MapDouble, RegSeq, maxOffset);
                        }
                        // The first register-list index of slot 0. Reading starts there and runs
                        // for len entries.
                        int addr = Ca.Get_RegInfoaddr(no, obj.RegSeq);
                        if (addr < _objMCU.SlaveReg.MaxRegListLen)
                        {
                            for (int j = addr; j < addr + obj.len && j < _objMCU.SlaveReg.MaxRegListLen; j++)
                            {
                                if (ac.IsStop == true)
                                {
                                    return;
                                }
                                // A failure retries the same j until the fourth failure for this
                                // slot.
                                ret = _objMCU.SlaveReg.ReadRegInfo(j);//读从机信息
                                if (ret != 0)
                                {
                                    i++;
                                    if (i <= 3)
                                    {
                                        j--; continue;
                                    }
                                    else
                                    {
                                        blRet = false; break;
                                    }
                                }
                                ac.Pos += 1;
                            }
                            if (blRet == false) break;
                        }
                    }
                }
                // Flags for the entries that loaded are committed before the live values are
                // decoded.
                Ca.UpdateReadFlag();//锁定ReadFlag
                ac.Close();

                frmShowMsg frm1 = new frmShowMsg();
                if (blRet == true)
                {
                    frm1.Msg = "Read Successed";
                }
                else
                {
                    frm1.Msg = "Read Failed！";
                }
                // The message is modeless, so the live-value read starts at once.
                frm1.Show(this);
            }
            catch
            {
                ac.Close();
                // An exception is reported, and the handler continues with the live values and the
                // rebuild.
                MessageBox.Show(this, "Data format error, please enter again !\n", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            #region 获取当前值
            MODBUSRESULT ret1 = MODBUSRESULT.UnknownError;
            Modbus mm = new Modbus(RemoteMCU.CommName, 19200, System.IO.Ports.Parity.None, 3000);
            //A,B,C相电流到电压
            string sRet = string.Empty;
            // Cleared so that index 0 is register 192.
            CurrentValue.Clear();
            // Reads the first block of 64 registers from 20128.
            ret1 = mm.ReadMultiRegister("01", 3, 20128, 64, out sRet);
            if (ret1 == MODBUSRESULT.OK)
            {
                library ll = library.Instance();
                Cache ca = Cache.Instance();
                SlaveInfo slave = ca.ArrSlave[0];
                sRet = sRet.Substring(6, sRet.Length - 10);//去除响应帧起始字符“:”、地址、功能码、字节数、CRC和终止符（CRLF）
                string[] sValues = ll.StringToArrayString(sRet, 8);//截取返回数据分割为8的长度
                for (int i = 0; i < sValues.Length; i++)
                {
                    var InfoItem = ca.ArrReg[ca.LenBool + ca.LenWord + i];
                    if (InfoItem.DataType >= 5 && InfoItem.DataType <= 8)
                    {
                        if (ca.ReadFlag[ca.LenBool + ca.LenWord + i] == 1)
                        {
                            CurrentValue.Add((Convert.ToUInt32(sValues[i], 16) * InfoItem.ratio).ToString());
                        }
                        else
                        {
                            CurrentValue.Add("");
                        }
                        
                    }
                    else if (InfoItem.DataType >= 9 && InfoItem.DataType <= 12)
                    {
                        if (ca.ReadFlag[ca.LenBool + ca.LenWord + i] == 1)
                        {
                            CurrentValue.Add((Convert.ToUInt32(sValues[i], 16) * InfoItem.ratio).ToString());
                        }
                        else
                        {
                            CurrentValue.Add("");
                        }
                    }
                    else if (InfoItem.DataType >= 13 && InfoItem.DataType <= 16)
                    {
                        if (ca.ReadFlag[ca.LenBool + ca.LenWord + i] == 1)
                        {
                            int value = Convert.ToInt32("0x" + sValues[i], 16);
                            byte[] a = BitConverter.GetBytes(value);
                            float tt = BitConverter.ToSingle(a, 0) * (float)InfoItem.ratio;
                            CurrentValue.Add(tt.ToString());
                        }
                        else
                        {
                            CurrentValue.Add("");
                        }
                        
                    }
                    else
                    {
                        // Unknown types take a position with an empty string, so register 192 + i
                        // stays at index i.
                        CurrentValue.Add("");
                    }
                }
            }
            //断相到变比
            ret1 = mm.ReadMultiRegister("01", 3, 20192, 64, out sRet);
            if (ret1 == MODBUSRESULT.OK)
            {
                library ll = library.Instance();
                Cache ca = Cache.Instance();


                sRet = sRet.Substring(6, sRet.Length - 10);//去除响应帧起始字符“:”、地址、功能码、字节数、CRC和终止符（CRLF）
                string[] sValues = ll.StringToArrayString(sRet, 8);//截取返回数据分割为8的长度
                for (int i = 32; i < 32 + sValues.Length; i++)
                {
                    var InfoItem = ca.ArrReg[ca.LenBool + ca.LenWord + i];
                    if (InfoItem.DataType >= 5 && InfoItem.DataType <= 8)
                    {
                        if (ca.ReadFlag[ca.LenBool + ca.LenWord + i] == 1)
                        {
                            CurrentValue.Add((Convert.ToUInt32(sValues[i - 32], 16) * InfoItem.ratio).ToString());
                        }
                        

                    }

                }
            }
            #endregion
            //从历史缓存数据 回显 数据列表
            Dg_Voltage.Rows.Clear();
            // Header clicks cannot reorder rows after this, which keeps rows in cache order.
            foreach (DataGridViewColumn col in Dg_Voltage.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            {
                Cache ca = Cache.Instance();//是指cache类型的实例
                {
                    library ll = library.Instance();
                    {
                        SoftInterface soft_obj = SoftInterface.Instance();//是指SoftInterface类型的实例
                        {
                            // Addresses are handed out by row position, starting at 0.
                            int index = 0;
                            // Stops one entry short of the end of ArrReg. The 20192 check below
                            // usually ends the loop earlier.
                            for (int i = 0; i <= ca.ArrReg.Length - 2; i++)
                            {
                                if (ca.ArrReg[i].DevID == DevID)
                                {
                                    try
                                    {
                                        byte[] chars = new byte[2];
                                        string str = "";
                                        DataGridViewRow dgo = new DataGridViewRow();//新建表格行   
                                        //modbus地址		
                                        DataGridViewTextBoxCell tbc1 = new DataGridViewTextBoxCell();
                                        if (ca.ArrReg[i].DataType >= 1 && ca.ArrReg[i].DataType <= 4)
                                        {
                                            tbc1.Value = soft_obj.GetMapAddress(soft_obj.GetRegSeq(DevID), index, 1);
                                            index++;
                                        }
                                        if (ca.ArrReg[i].DataType >= 5 && ca.ArrReg[i].DataType <= 16)
                                        {
                                            tbc1.Value = soft_obj.GetMapAddress(soft_obj.GetRegSeq(DevID), index, 2);
                                            index++;
                                        }
                                        if (ca.ArrReg[i].DataType >= 17 && ca.ArrReg[i].DataType <= 20)
                                        {
                                            tbc1.Value = soft_obj.GetMapAddress(soft_obj.GetRegSeq(DevID), index, 4);
                                            index++;
                                        }
                                        // The text of the mapped address is compared, and the
                                        // first row at 20192 ends the loop before any of its cells
                                        // are added.
                                        if (tbc1.Value.ToString() == "20192")
                                        {
                                            break;
                                        }
                                        dgo.Cells.Add(tbc1);
                                        //寄存器地址
                                        DataGridViewTextBoxCell tbc09 = new DataGridViewTextBoxCell();
                                        tbc09.Value = i;
                                        dgo.Cells.Add(tbc09);

                                        //名称		
                                        DataGridViewTextBoxCell tbc2 = new DataGridViewTextBoxCell();
                                        tbc2.MaxInputLength = 40;//文字限制40个
                                        string strResult = "";
                                        if (_Model=="三相四线")
                                        {
                                            strResult = "";
                                            for (int k = 0; k < 20; k++)
                                            {
                                                //Encoding.Unicode.GetString()用该对象把字节数组chars解码成字符串，赋值给str
                                                chars[0] = ca.ArrReg[i].name[2 * k];
                                                chars[1] = ca.ArrReg[i].name[2 * k + 1];
                                                str = Encoding.Unicode.GetString(chars);
                                                if (str == "\0")
                                                {
                                                    break;
                                                }
                                                strResult = strResult + str;
                                            }
                                            if (strResult == "" || strResult.Length == 0)
                                            {
                                                // An empty stored name shows the four-wire default
                                                // by register offset from 192.
                                                tbc2.Value = _ModelSixian[i - 192];
                                            }
                                            else
                                            {
                                                tbc2.Value = strResult;
                                            }
                                            dgo.Cells.Add(tbc2);	

                                        }
                                        else 
                                        {
                                            strResult = "";
                                            for (int k = 0; k < 20; k++)
                                            {
                                                //Encoding.Unicode.GetString()用该对象把字节数组chars解码成字符串，赋值给str
                                                chars[0] = ca.ArrReg[i].name[2 * k];
                                                chars[1] = ca.ArrReg[i].name[2 * k + 1];
                                                str = Encoding.Unicode.GetString(chars);
                                                if (str == "\0")
                                                {
                                                    break;
                                                }
                                                strResult = strResult + str;
                                            }
                                            if (strResult == "" || strResult.Length == 0)
                                            {
                                                tbc2.Value = _MoldeSanxian[i - 192];
                                            }
                                            else
                                            {
                                                tbc2.Value = strResult;
                                            }
                                            dgo.Cells.Add(tbc2);	
                                        }
                                        
                                        //当前值
                                        DataGridViewTextBoxCell tbcValue = new DataGridViewTextBoxCell();
                                        if (i >= 192 && i <= 225)
                                        {
                                            tbcValue.Value = CurrentValue[i - 192];
                                            dgo.Cells.Add(tbcValue);
                                        }
                                        //数据类型				
                                        DataGridViewComboBoxCell tbc3 = new DataGridViewComboBoxCell();
                                        if (ca.ArrReg[i].DataType >= 1 && ca.ArrReg[i].DataType <= 4)
                                        {
                                            for (int k = 1; k <= 4; k++)
                                            {
                                                tbc3.Items.Add(ca.CONST_ArrayDataType[k]);
                                            }
                                            tbc3.Value = ca.CONST_ArrayDataType[ca.ArrReg[i].DataType];
                                        }
                                        if (ca.ArrReg[i].DataType >= 5 && ca.ArrReg[i].DataType <= 16)
                                        {
                                            for (int k = 5; k <= 16; k++)
                                            {
                                                tbc3.Items.Add(ca.CONST_ArrayDataType[k]);
                                            }
                                            tbc3.Value = ca.CONST_ArrayDataType[ca.ArrReg[i].DataType];
                                        }
                                        if (ca.ArrReg[i].DataType >= 17 && ca.ArrReg[i].DataType <= 20)
                                        {
                                            for (int k = 17; k <= 20; k++)
                                            {
                                                tbc3.Items.Add(ca.CONST_ArrayDataType[k]);
                                            }
                                            tbc3.Value = ca.CONST_ArrayDataType[ca.ArrReg[i].DataType];
                                        }
                                        dgo.Cells.Add(tbc3);
                                        /*****系数******/
                                        DataGridViewTextBoxCell tbc4 = new DataGridViewTextBoxCell();
                                        if (ca.ArrReg[i].ratio <= 0)
                                        {
                                            switch (i)
                                            {
                                                case 192: tbc4.Value = 0.001; break; //A,B,C相电流
                                                case 193: tbc4.Value = 0.001; break;
                                                case 194: tbc4.Value = 0.001; break;
                                                case 195: tbc4.Value = 0.1; break;//A,B,C相电压
                                                case 196: tbc4.Value = 0.1; break;
                                                case 197: tbc4.Value = 0.1; break;
                                                case 198: tbc4.Value = 0.1; break;   //总有功功率
                                                case 199: tbc4.Value = 0.1; break;    //总无功功率
                                                case 200: tbc4.Value = 0.1; break;    //总视在功率
                                                case 201: tbc4.Value = 0.01; break;   //频率
                                                case 202: tbc4.Value = 0.1; break;   //总有功电能
                                                case 203: tbc4.Value = 0.1; break;   //总无功电能
                                                case 204: tbc4.Value = 0.001; break;    //总功率因数
                                                case 205: tbc4.Value = 0.1; break;     //A相有功功率
                                                case 206: tbc4.Value = 0.1; break;    //B相有功功率
                                                case 207: tbc4.Value = 0.1; break;    //C相有功功率
                                                case 208: tbc4.Value = 0.1; break;    //A相无功功率
                                                case 209: tbc4.Value = 0.1; break;    //B相无功功率
                                                case 210: tbc4.Value = 0.1; break;   //C相无功功率
                                                case 211: tbc4.Value = 0.1; break;    //A相视在功率
                                                case 212: tbc4.Value = 0.1; break;   //B相视在功率
                                                case 213: tbc4.Value = 0.1; break;    //C相视在功率
                                                case 214: tbc4.Value = 0.001; break;   //A相功率因数
                                                case 215: tbc4.Value = 0.001; break;    //B相功率因数
                                                case 216: tbc4.Value = 0.001; break;    //C相功率因数
                                                case 217: tbc4.Value = 0.1; break;   //A相有功电能
                                                case 218: tbc4.Value = 0.1; break;  //B相有功电能
                                                case 219: tbc4.Value = 0.1; break;     //C相有功电能
                                                case 220: tbc4.Value = 0.1; break;     //A相无功电能
                                                case 221: tbc4.Value = 0.1; break;    //B相无功电能
                                                case 222: tbc4.Value = 0.1; break;   //C相无功电能
                                                case 223: tbc4.Value = 1; break;   //断相 DX 
                                                case 224: tbc4.Value = 1; break;   //电流变比
                                                case 225: tbc4.Value = 1; break;   //接线方式

                                            }
                                        }
                                        else
                                        {
                                            tbc4.Value = ll.DoubleToString(ca.ArrReg[i].ratio);

                                            if (i == 192)
                                            {
                                                double jj = ca.ArrReg[i].ratio;
                                                CT = jj / 0.001;
                                                // Setting Text runs the clamp handler, so the box
                                                // ends up in 1..9999.
                                                txt_CTvalue.Text = CT.ToString();
                                            }
                                        }
                                        dgo.Cells.Add(tbc4);

                                        //接警确认时间		
                                        DataGridViewTextBoxCell tbc5 = new DataGridViewTextBoxCell();
                                        tbc5.MaxInputLength = 40;
                                        tbc5.Value = ca.ArrReg[i].ConfirmSec.ToString();
                                        dgo.Cells.Add(tbc5);
                                        //上限报警阀值
                                        DataGridViewTextBoxCell tbc6 = new DataGridViewTextBoxCell();
                                        DataGridViewTextBoxCell tbc7 = new DataGridViewTextBoxCell();
                                        tbc6.MaxInputLength = 40;
                                        tbc7.MaxInputLength = 40;
                                        tbc6.Value = ll.ByteArrayToFloat(ca.ArrReg[i].HighLim).ToString();
                                        tbc7.Value = ll.ByteArrayToFloat(ca.ArrReg[i].LowLim).ToString();
                                        dgo.Cells.Add(tbc6);
                                        dgo.Cells.Add(tbc7);
                                        //上限报警短信
                                        DataGridViewTextBoxCell tbc8 = new DataGridViewTextBoxCell();
                                        tbc8.MaxInputLength = 40;

                                        string str_t = "";
                                        for (int k = 0; k < 20; k++)
                                        {
                                            chars[0] = ca.ArrReg[i].HighSms[2 * k];
                                            chars[1] = ca.ArrReg[i].HighSms[2 * k + 1];
                                            str = Encoding.Unicode.GetString(chars);
                                            if (str == "\0")
                                            {
                                                break;
                                            }
                                            str_t = str_t + str;
                                        }
                                        if (str_t == "" || str_t == null)
                                        {
                                            str_t = _SmsAlarm[0];
                                        }
                                        tbc8.Value = str_t;
                                        dgo.Cells.Add(tbc8);

                                        //下限报警短信
                                        DataGridViewTextBoxCell tbc9 = new DataGridViewTextBoxCell();
                                        tbc9.MaxInputLength = 40;

                                        str_t = "";
                                        for (int k = 0; k < 20; k++)
                                        {
                                            chars[0] = ca.ArrReg[i].LowSms[2 * k];
                                            chars[1] = ca.ArrReg[i].LowSms[2 * k + 1];
                                            str = Encoding.Unicode.GetString(chars);
                                            if (str == "\0")
                                            {
                                                break;
                                            }
                                            str_t = str_t + str;
                                        }
                                        if (str_t == "" || str_t == null)
                                        {
                                            str_t = _SmsAlarm[1];
                                        }
                                        tbc9.Value = str_t;
                                        dgo.Cells.Add(tbc9);

                                        //恢复报警短信
                                        DataGridViewTextBoxCell tbc10 = new DataGridViewTextBoxCell();
                                        tbc10.MaxInputLength = 40;

                                        str_t = "";
                                        for (int k = 0; k < 20; k++)
                                        {
                                            chars[0] = ca.ArrReg[i].RecoverSms[2 * k];
                                            chars[1] = ca.ArrReg[i].RecoverSms[2 * k + 1];
                                            str = Encoding.Unicode.GetString(chars);
                                            if (str == "\0")
                                            {
                                                break;
                                            }
                                            str_t = str_t + str;
                                        }
                                        if (str_t == "" || str_t == null)
                                        {
                                            str_t = _SmsAlarm[2];
                                        }
                                        tbc10.Value = str_t;
                                        dgo.Cells.Add(tbc10);

                                        DataGridViewCheckBoxCell tbc11 = new DataGridViewCheckBoxCell();//do报警
                                        tbc11.Value = soft_obj.ShowAttrib(ca.ArrReg[i].attrib, (byte)0x01);
                                        dgo.Cells.Add(tbc11);

                                        DataGridViewCheckBoxCell tbc12 = new DataGridViewCheckBoxCell();//do提示
                                        tbc12.Value = soft_obj.ShowAttrib(ca.ArrReg[i].attrib, (byte)0x03);
                                        dgo.Cells.Add(tbc12);

                                        DataGridViewCheckBoxCell tbc13 = new DataGridViewCheckBoxCell();//do
                                        tbc13.Value = soft_obj.ShowAttrib(ca.ArrReg[i].attrib, (byte)0x02);
                                        dgo.Cells.Add(tbc13);

                                        DataGridViewCheckBoxCell tbc14 = new DataGridViewCheckBoxCell();//do
                                        tbc14.Value = soft_obj.ShowAttrib(ca.ArrReg[i].attrib, (byte)0x05);
                                        dgo.Cells.Add(tbc14);

                                        DataGridViewCheckBoxCell tbc15 = new DataGridViewCheckBoxCell();//do
                                        tbc15.Value = soft_obj.ShowAttrib(ca.ArrReg[i].attrib, (byte)0x04);
                                        dgo.Cells.Add(tbc15);

                                        DataGridViewCheckBoxCell tbc16 = new DataGridViewCheckBoxCell();//do
                                        tbc16.Value = soft_obj.ShowAttrib(ca.ArrReg[i].attrib, (byte)0x00);
                                        dgo.Cells.Add(tbc16);

                                        // A complete row has 18 cells, matching the designer
                                        // columns.
                                        Dg_Voltage.Rows.Add(dgo);

                                    }
                                    catch (Exception ex)
                                    {
                                        // The failing row is reported and skipped.
                                        MessageBox.Show(ex.Message);
                                    }
                                }
                            }

                            Dg_Voltage.AllowUserToResizeRows = false;
                            Dg_Voltage.MultiSelect = false;
                            // The grid settings are reapplied after every rebuild.
                            Dg_Voltage.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            // Write_Save is called after every read, whatever the outcome of the
                            // read.
                            ret1 = objMCU.DEVICE_COF.Write_Save();

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the CT box within 1..9999. Setting Text raises this event again, and the new value
        /// is then already within range.
        /// </summary>
        private void txt_CTvalue_TextChanged_1(object sender, EventArgs e)
        {
            // An empty box becomes "1". Setting Text raises this event again, and the second pass
            // finds a valid value.
            if (txt_CTvalue.Text.ToString() == "")
            {
                txt_CTvalue.Text = "1";
            }
            else
            {
                // A CT may be fractional (it is recovered from a coefficient); a text that is
                // no number is taken as 1.
                double ct;
                // TryParse uses the current culture, so the decimal separator follows the system
                // settings.
                if (!double.TryParse(txt_CTvalue.Text.ToString(), out ct))
                {
                    txt_CTvalue.Text = "1";
                }
                else if (ct>9999)
                {
                    // Example: 12000 becomes 9999, and 0.5 becomes 1 in the branch below.
                    txt_CTvalue.Text = "9999";
                }
                else if (ct < 1)
                {
                    txt_CTvalue.Text = "1";
                }
            }
        }

        /// <summary>
        /// Handler for the Save button. Book copies the grid into the cache, then after
        /// confirmation the slave list and register entries are written.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            // Book runs outside the try below, so an exception from it ends the click before the
            // confirmation appears.
            Book();
            if (MessageBox.Show(this, "Save?\n", "Notice", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                Cache ca = Cache.Instance();
                bool blRet = true;
                SlaveMessage ac = new SlaveMessage();
                // The progress maximum counts the entries of qualifying slots plus one.
                ac.MaxValue = GetSlaveMaxValue();
                ac.MinValue = 0;
                ac.ActionMessage("Save Slave Message......");
                ac.Show(this);     //弹出遮罩
                try
                {
                    MODBUSRESULT ret = MODBUSRESULT.OK;
                    string loadValue = "";
                    string loadValue1 = "";
                    int i = 0;
                    // The login name decides between writing three slave-list pages and one.
                    if (frmLogin.name == "S175-RTU")
                    {
                        loadValue = _objMCU.SlaveReg.LoadSlaveList(0);
                        loadValue1 = _objMCU.SlaveReg.LoadCustom(0x8200, (uint)_objMCU.SlaveReg.A_DevInfo, loadValue.Length / 2);
                        loadValue = loadValue.Insert(0, loadValue1);//从字符串str的0位置开始插入字符串value,并将产生的结果作为一个String对象返回
                        // Each page is sent as its header followed by the payload, and its result
                        // replaces ret.
                        ret = _objMCU.SlaveReg.SendWriteString(loadValue, 0x1200);
                        Thread.Sleep(50);
                        loadValue = ""; loadValue1 = "";
                        loadValue = _objMCU.SlaveReg.LoadSlaveList(1);
                        loadValue1 = _objMCU.SlaveReg.LoadCustom(0x8200, (uint)(_objMCU.SlaveReg.A_DevInfo + 256), loadValue.Length / 2);
                        loadValue = loadValue.Insert(0, loadValue1);//从字符串str的0位置开始插入字符串value,并将产生的结果作为一个String对象返回
                        ret = _objMCU.SlaveReg.SendWriteString(loadValue, 0x1200);
                        Thread.Sleep(50);
                        loadValue = ""; loadValue1 = "";
                        // The third page goes to A_DevInfo + 512.
                        loadValue = _objMCU.SlaveReg.LoadSlaveList(2);
                        loadValue1 = _objMCU.SlaveReg.LoadCustom(0x8200, (uint)(_objMCU.SlaveReg.A_DevInfo + 512), loadValue.Length / 2);
                        loadValue = loadValue.Insert(0, loadValue1);//从字符串str的0位置开始插入字符串value,并将产生的结果作为一个String对象返回
                        ret = _objMCU.SlaveReg.SendWriteString(loadValue, 0x1200);
                        Thread.Sleep(50);
                    }
                    else
                    {
                        loadValue = ""; loadValue1 = "";
                        // The other models write only the first slave-list block (slaves 0 to 15).
                        loadValue = _objMCU.SlaveReg.LoadSlaveList(0);
                        loadValue1 = _objMCU.SlaveReg.LoadCustom(0x8200, (uint)_objMCU.SlaveReg.A_DevInfo, loadValue.Length / 2);
                        loadValue = loadValue.Insert(0, loadValue1);//从字符串str的0位置开始插入字符串value,并将产生的结果作为一个String对象返回
                        ret = _objMCU.SlaveReg.SendWriteString(loadValue, 0x1200);
                        Thread.Sleep(50);
                    }

                    // A failed slave-list write stops before any register entry is sent.
                    if (ret != MODBUSRESULT.OK)
                    {
                        ac.Close();
                        frmShowMsg frm = new frmShowMsg();
                        frm.Msg = "Read Failed！";
                        frm.Show(this);
                        return;
                    }
                    // The slave-list step counts as the first progress step.
                    ac.Pos = 1;
                    // Covers every slot up to MaxSlaveListLen, while the reads fill only slot 0.
                    // Slots that fail the TarId and FunCode test are skipped.
                    for (int no = 0; no < _objMCU.SlaveReg.MaxSlaveListLen; no++)
                    {
                        SlaveInfo obj = ca.ArrSlave[no];
                        i = 0;
                        if (ac.IsStop == true)
                        {
                            return;
                        }
                        if (obj.TarId != 0 && obj.TarId < 0xFA && obj.FunCode > 0 && obj.FunCode <= 16)
                        {
                            int addr = ca.Get_RegInfoaddr(no, obj.RegSeq);
                            if (addr < _objMCU.SlaveReg.MaxRegListLen)
                            {
                                for (int j = addr; j < addr + obj.len && j < _objMCU.SlaveReg.MaxRegListLen; j++)
                                {
                                    if (ac.IsStop == true)
                                    {
                                        return;
                                    }
                                    // Builds entry j's payload. The header for REG_ADDR(j) is then
                                    // put in front of it.
                                    loadValue = _objMCU.SlaveReg.LoadRegInfo(j);
                                    loadValue1 = _objMCU.SlaveReg.LoadCustom(0x8200, (uint)_objMCU.SlaveReg.REG_ADDR(j), loadValue.Length / 2);
                                    loadValue = loadValue.Insert(0, loadValue1);//从字符串str的0位置开始插入字符串value,并将产生的结果作为一个String对象返回
                                    ret = _objMCU.SlaveReg.SendWriteString(loadValue, 0x1200);
                                    // As in the read handlers, i is reset per slave, so three
                                    // retries are allowed across that slave's entries before the
                                    // write reports failure.
                                    if (ret != 0)
                                    {
                                        i++;
                                        if (i <= 3)
                                        {
                                            j--; continue;
                                        }
                                        else
                                        {
                                            // Only this slot's loop ends. The outer loop continues
                                            // with the next slot.
                                            blRet = false; break;
                                        }
                                    }
                                    ac.Pos += 1;
                                }
                            }
                        }
                    }
                    // The read flags are committed again after writing, so the next live-value
                    // decode still includes these registers.
                    ca.UpdateReadFlag();//锁定ReadFlag
                    ac.Close();

                    frmShowMsg frm1 = new frmShowMsg();
                    // blRet picks between the two result texts, shown in a modeless message.
                    if (blRet == true)
                    {
                        frm1.Msg = "Read Successed.";
                    }
                    else
                    {
                        frm1.Msg = "Read Failed";
                    }
                    frm1.Show(this);

                }
                catch
                {
                    // Exceptions from the writes land here and are reported as a data-format
                    // warning.
                    MessageBox.Show(this, "Data format error, please enter again !\n", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }            
        }

        private void Dg_Voltage_CellContentClick_1(object sender, DataGridViewCellEventArgs e)
        {

        }



    }
}
