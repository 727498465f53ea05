/*
 * Shows one device's registers from the shared Cache in a grid and, on OK, writes each chosen data
 * type and ratio back into cache.ArrReg. The Shown handler builds one row per register whose DevID
 * matches. Each row's mapped address comes from a running counter and the register's data-type
 * band, and its list offers only the types in that band. The OK handler walks the rows, finds each
 * register again by device and mapped address, and stores the edits. Cancel closes without reading
 * the grid, and closing clears the grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MelroVo.Slave
{
	/// <summary>
	/// Lists one device's registers from cache.ArrReg and edits their data type and ratio in place.
	/// </summary>
	public class IDD_EDITOR_INTEGER16 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Device whose registers are listed. It is set once by the constructor and written into
		/// every saved record.
		/// </summary>
		private byte DevID;

		private IContainer components;

		private Panel panel_Bottom;

		private Button btn_Cancel;

		private Button btn_Ok;

		private Panel panel_RegInteger;

		private DataGridView Dg;

		private DataGridViewTextBoxColumn Column1;

		private DataGridViewTextBoxColumn RegisterAddress;

		private DataGridViewComboBoxColumn Column3;

		private DataGridViewComboBoxColumn Ratio;

        public IDD_EDITOR_INTEGER16(byte ID)
        {
            this.InitializeComponent();
            this.DevID = ID;
        }

		private void IDD_EDITOR_INTEGER_Load(object sender, EventArgs e)
		{
			this.Dg.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.Dg.RowHeadersVisible = false;
			this.Dg.AllowUserToAddRows = false;
			this.Dg.AllowUserToResizeColumns = false;
			this.Dg.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
			// cache.isSubmit is cleared each time the form loads, and nothing on this form sets it
			// again.
			Cache cache = Cache.Instance(frmLogin.name);
			cache.isSubmit = false;
		}

		private void IDD_EDITOR_INTEGER_Shown(object sender, EventArgs e)
		{
			// Clearing first keeps rows from doubling if the form is shown again.
			this.Dg.Rows.Clear();
			foreach (DataGridViewColumn dataGridViewColumn in this.Dg.Columns)
			{
				// Sorting is disabled so rows stay in the order that assigned their mapped
				// addresses.
				dataGridViewColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			}
			Cache cache = Cache.Instance(frmLogin.name);
			library library = library.Instance();
			SoftInterface softInterface = SoftInterface.Instance();
			// Running position among this device's registers, passed to GetMapAddress. It advances
			// only for data types 1 to 20.
			int num = 0;
			for (int i = 0; i <= cache.ArrReg.Length - 1; i++)
			{
				RegInfo regInfo = cache.ArrReg[i];
				if (regInfo.DevID == this.DevID)
				{
					// A row that throws is reported and left out, and the remaining registers are
					// still listed.
					try
					{
						DataGridViewRow dataGridViewRow = new DataGridViewRow();
						DataGridViewTextBoxCell dataGridViewTextBoxCell = new DataGridViewTextBoxCell();
						// Types 1–4, 5–16 and 17–20 map with widths 1, 2 and 4. A type outside
						// these bands leaves the address cell and the type list empty.
						if (regInfo.DataType >= 1 && regInfo.DataType <= 4)
						{
							// For a device whose registers have types 2, 7, 18 and 30, the calls
							// are GetMapAddress(seq, 0, 1), (seq, 1, 2) and (seq, 2, 4). Type 30
							// gets no call, so num ends at 3.
							dataGridViewTextBoxCell.Value = softInterface.GetMapAddress(softInterface.GetRegSeq(this.DevID), num, 1);
							num++;
						}
						if (regInfo.DataType >= 5 && regInfo.DataType <= 16)
						{
							dataGridViewTextBoxCell.Value = softInterface.GetMapAddress(softInterface.GetRegSeq(this.DevID), num, 2);
							num++;
						}
						if (regInfo.DataType >= 17 && regInfo.DataType <= 20)
						{
							dataGridViewTextBoxCell.Value = softInterface.GetMapAddress(softInterface.GetRegSeq(this.DevID), num, 4);
							num++;
						}
						dataGridViewRow.Cells.Add(dataGridViewTextBoxCell);
						DataGridViewTextBoxCell dataGridViewTextBoxCell2 = new DataGridViewTextBoxCell();
						// Index into cache.ArrReg, kept in a hidden column.
						dataGridViewTextBoxCell2.Value = i;
						dataGridViewRow.Cells.Add(dataGridViewTextBoxCell2);
						DataGridViewComboBoxCell dataGridViewComboBoxCell = new DataGridViewComboBoxCell();
						// The list offers only the types in the register's own band, so a choice
						// never changes the width passed to GetMapAddress.
						if (regInfo.DataType >= 1 && regInfo.DataType <= 4)
						{
							for (int j = 1; j <= 4; j++)
							{
								dataGridViewComboBoxCell.Items.Add(cache.CONST_ArrayDataType[j]);
							}
							// The current type's text comes from the same CONST_ArrayDataType
							// table as the items just added, so it matches one of them.
							dataGridViewComboBoxCell.Value = cache.CONST_ArrayDataType[(int)regInfo.DataType];
						}
						if (regInfo.DataType >= 5 && regInfo.DataType <= 16)
						{
							for (int k = 5; k <= 16; k++)
							{
								dataGridViewComboBoxCell.Items.Add(cache.CONST_ArrayDataType[k]);
							}
							dataGridViewComboBoxCell.Value = cache.CONST_ArrayDataType[(int)regInfo.DataType];
						}
						if (regInfo.DataType >= 17 && regInfo.DataType <= 20)
						{
							for (int l = 17; l <= 20; l++)
							{
								dataGridViewComboBoxCell.Items.Add(cache.CONST_ArrayDataType[l]);
							}
							dataGridViewComboBoxCell.Value = cache.CONST_ArrayDataType[(int)regInfo.DataType];
						}
						dataGridViewRow.Cells.Add(dataGridViewComboBoxCell);
						DataGridViewTextBoxCell dataGridViewTextBoxCell3 = new DataGridViewTextBoxCell();
						// A ratio of zero or below is shown as 1.
						if (regInfo.ratio <= 0.0)
						{
							dataGridViewTextBoxCell3.Value = "1";
						}
						else
						{
							dataGridViewTextBoxCell3.Value = library.DoubleToString(regInfo.ratio);
						}
						dataGridViewRow.Cells.Add(dataGridViewTextBoxCell3);
						this.Dg.Rows.Add(dataGridViewRow);
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message);
					}
				}
			}
			this.Dg.AllowUserToResizeRows = false;
			this.Dg.MultiSelect = false;
			// Column 0 leaves auto-sizing only after the rows are in, so it keeps the width fitted
			// to the addresses just listed.
			this.Dg.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
		}

		private void btn_Ok_Click(object sender, EventArgs e)
		{
			Cache cache = Cache.Instance(frmLogin.name);
			library library = library.Instance();
			SoftInterface softInterface = SoftInterface.Instance();
			for (int i = 0; i <= this.Dg.RowCount - 1; i++)
			{
				RegInfo regInfo;
				// A register whose data type had no list to choose from is left as it is.
				if (this.Dg[2, i].Value == null)
				{
					continue;
				}
				// The row's register is found again through its mapped address in column 0 and the
				// device ID, not through the hidden index in column 1.
				DataGridViewTextBoxCell dataGridViewTextBoxCell = (DataGridViewTextBoxCell)this.Dg[0, i];
				ushort regAddr = Convert.ToUInt16(dataGridViewTextBoxCell.Value);
				int regInfoaddr = cache.Get_RegInfoaddr(this.DevID, regAddr);
				regInfo = cache.ArrReg[regInfoaddr];
				DataGridViewComboBoxCell dataGridViewComboBoxCell = (DataGridViewComboBoxCell)this.Dg[2, i];
				string text = dataGridViewComboBoxCell.Value.ToString();
				// GetDATATYPE turns the selected list text back into a data-type code.
				byte DATATYPE = softInterface.GetDATATYPE(text);
				regInfo.DataType = DATATYPE;
				DataGridViewTextBoxCell dataGridViewTextBoxCell2 = (DataGridViewTextBoxCell)this.Dg[3, i];
				string text2 = dataGridViewTextBoxCell2.Value.ToString();
				// A blank or "0" ratio is saved as 1, matching how such ratios are shown.
				if (text2.Trim() == "" || text2.Trim() == "0")
				{
					text2 = "1";
				}
				regInfo.ratio = library.StringToDouble(text2);
				// RegAddr and DevID are overwritten from the row's mapped address and this form's
				// device, not kept from the record that was found.
				regInfo.RegAddr = Convert.ToUInt16(dataGridViewTextBoxCell.Value);
				regInfo.DevID = this.DevID;
				cache.ArrReg[regInfoaddr] = regInfo;
			}
			// Closing raises FormClosing, which clears the grid only after every row has been
			// written.
			this.Close();
		}

		private void btn_Cancel_Click(object sender, EventArgs e)
		{
			// Cancel, or Esc through CancelButton, closes without reading the grid, so edits made
			// in its cells never reach cache.ArrReg.
			this.Close();
		}

		private void IDD_EDITOR_INTEGER_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Rows are dropped on every close, so the next Shown starts from an empty grid.
			this.Dg.Rows.Clear();
		}

		protected override void Dispose(bool disposing)
		{
			// Only the designer's container is released here, and only when called with disposing
			// true.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds a four-column grid that fills the form above a bottom panel holding OK and
		/// Cancel. It also hooks Load, Shown and FormClosing to the handlers above, and column 1 is
		/// created hidden.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			this.panel_Bottom = new Panel();
			this.btn_Cancel = new Button();
			this.btn_Ok = new Button();
			this.panel_RegInteger = new Panel();
			this.Dg = new DataGridView();
			this.Column1 = new DataGridViewTextBoxColumn();
			this.RegisterAddress = new DataGridViewTextBoxColumn();
			this.Column3 = new DataGridViewComboBoxColumn();
			this.Ratio = new DataGridViewComboBoxColumn();
			this.panel_Bottom.SuspendLayout();
			this.panel_RegInteger.SuspendLayout();
			((ISupportInitialize)this.Dg).BeginInit();
			base.SuspendLayout();
			this.panel_Bottom.Controls.Add(this.btn_Cancel);
			this.panel_Bottom.Controls.Add(this.btn_Ok);
			this.panel_Bottom.Dock = DockStyle.Bottom;
			this.panel_Bottom.Location = new Point(0, 689);
			this.panel_Bottom.Margin = new Padding(4, 5, 4, 5);
			this.panel_Bottom.Name = "panel_Bottom";
			this.panel_Bottom.Size = new Size(746, 100);
			this.panel_Bottom.TabIndex = 3;
			this.btn_Cancel.DialogResult = DialogResult.Cancel;
			this.btn_Cancel.Location = new Point(552, 25);
			this.btn_Cancel.Margin = new Padding(4, 5, 4, 5);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new Size(112, 39);
			this.btn_Cancel.TabIndex = 1;
			this.btn_Cancel.Text = "Cancel";
			this.btn_Cancel.UseVisualStyleBackColor = true;
			this.btn_Cancel.Click += this.btn_Cancel_Click;
			this.btn_Ok.Location = new Point(431, 25);
			this.btn_Ok.Margin = new Padding(4, 5, 4, 5);
			this.btn_Ok.Name = "btn_Ok";
			this.btn_Ok.Size = new Size(112, 39);
			this.btn_Ok.TabIndex = 0;
			this.btn_Ok.Text = "OK";
			this.btn_Ok.UseVisualStyleBackColor = true;
			this.btn_Ok.Click += this.btn_Ok_Click;
			this.panel_RegInteger.Controls.Add(this.Dg);
			this.panel_RegInteger.Dock = DockStyle.Fill;
			this.panel_RegInteger.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.panel_RegInteger.Location = new Point(0, 0);
			this.panel_RegInteger.Margin = new Padding(4, 5, 4, 5);
			this.panel_RegInteger.Name = "panel_RegInteger";
			this.panel_RegInteger.Size = new Size(746, 689);
			this.panel_RegInteger.TabIndex = 6;
			this.Dg.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.Dg.Columns.AddRange(new DataGridViewColumn[]
			{
				this.Column1,
				this.RegisterAddress,
				this.Column3,
				this.Ratio
			});
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle.BackColor = SystemColors.Window;
			dataGridViewCellStyle.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			dataGridViewCellStyle.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = DataGridViewTriState.False;
			this.Dg.DefaultCellStyle = dataGridViewCellStyle;
			this.Dg.Dock = DockStyle.Fill;
			this.Dg.EditMode = DataGridViewEditMode.EditOnKeystroke;
			this.Dg.Location = new Point(0, 0);
			this.Dg.Margin = new Padding(4, 5, 4, 5);
			this.Dg.MultiSelect = false;
			this.Dg.Name = "Dg";
			this.Dg.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.Dg.RowsDefaultCellStyle = dataGridViewCellStyle2;
			this.Dg.RowTemplate.Height = 23;
			this.Dg.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.Dg.Size = new Size(746, 689);
			this.Dg.TabIndex = 6;
			this.Column1.HeaderText = "Address Mapping";
			this.Column1.MaxInputLength = 40;
			this.Column1.Name = "Column1";
			this.Column1.ReadOnly = true;
			this.RegisterAddress.HeaderText = "Address Register";
			this.RegisterAddress.MaxInputLength = 40;
			this.RegisterAddress.Name = "RegisterAddress";
			this.RegisterAddress.ReadOnly = true;
			this.RegisterAddress.Visible = false;
			this.Column3.HeaderText = "Data Type";
			this.Column3.Name = "Column3";
			this.Column3.Resizable = DataGridViewTriState.True;
			this.Column3.SortMode = DataGridViewColumnSortMode.Automatic;
			this.Column3.Width = 250;
			this.Ratio.HeaderText = "Ratio";
			this.Ratio.Name = "Ratio";
			base.AutoScaleDimensions = new SizeF(9f, 20f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btn_Cancel;
			base.ClientSize = new Size(746, 789);
			base.Controls.Add(this.panel_RegInteger);
			base.Controls.Add(this.panel_Bottom);
			base.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Margin = new Padding(4, 5, 4, 5);
			base.MaximizeBox = false;
			base.Name = "IDD_EDITOR_INTEGER16";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Slave Editor";
			base.FormClosing += this.IDD_EDITOR_INTEGER_FormClosing;
			base.Load += this.IDD_EDITOR_INTEGER_Load;
			base.Shown += this.IDD_EDITOR_INTEGER_Shown;
			this.panel_Bottom.ResumeLayout(false);
			this.panel_RegInteger.ResumeLayout(false);
			((ISupportInitialize)this.Dg).EndInit();
			base.ResumeLayout(false);
		}
	}
}
