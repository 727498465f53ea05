/*
 * Shows a dialog that edits the register entries of one device held in a cache shared per model
 * name. Shown walks the whole cache array and builds one 17-cell grid row for each entry whose
 * DevID matches, turning stored UTF-16 text fields, float thresholds and attribute bits into
 * cells. OK first checks every threshold, then reads each row back, finds its cache entry by the
 * mapped address in column 0 and overwrites that entry's fields. Load, Shown, then OK or Cancel,
 * then FormClosing run in that order, and FormClosing empties the grid. Both directions read cells
 * by index, so the column order set in InitializeComponent must match them.
 */
namespace MelroVo.Slave
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Built with the device ID whose entries it edits. The login model name in frmLogin.name picks
    /// the cache it reads and writes and decides whether the relay columns are hidden.
    /// </summary>
    public class IDD_EDITOR_INTEGER : Form
    {
        /// <summary>
        /// Filters which cache entries become rows in Shown, and is stamped back onto every entry
        /// that OK writes.
        /// </summary>
        private byte DevID;
        private IContainer components = null;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewCheckBoxColumn Column13;
        private DataGridViewCheckBoxColumn Column14;
        private DataGridViewCheckBoxColumn Column15;
        private DataGridViewCheckBoxColumn Column16;
        private DataGridViewComboBoxColumn Column3;
        private DataGridViewCheckBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewCheckBoxColumn Column8;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn Column12;
        private DataGridViewTextBoxColumn Column2;
        /// <summary>
        /// Column indexes follow the AddRange order: 0 mapped address, 1 hidden cache index, 2
        /// name, 3 data type, 4 ratio, 5 verify time, 6 and 7 high and low thresholds, 8 to 10
        /// high, low and recovery SMS, 11 to 16 check boxes.
        /// </summary>
        private DataGridView Dg;
        private Button btn_Cancel;
        private Button btn_Ok;
        /// <summary>
        /// Declared as a combo column, but Shown adds a text box cell to it in each row, and OK
        /// casts column 4 to DataGridViewTextBoxCell, so those casts depend on the cell types Shown
        /// creates.
        /// </summary>
        private DataGridViewComboBoxColumn Ratio;
        /// <summary>
        /// Column index 1, hidden, holds the cache array index of the row's entry.
        /// </summary>
        private DataGridViewTextBoxColumn RegisterAddress;
        private Panel panel_Bottom;
        private Panel panel_RegInteger;

        public IDD_EDITOR_INTEGER(byte ID)
        {
            // InitializeComponent has to run first so that Dg.Columns holds all 17 columns before
            // indexes 12 to 15 are used below.
            this.InitializeComponent();
            this.DevID = ID;
            // On these models the relay columns 12 to 15 are hidden, but their cells are still
            // read on OK, so the relay bits loaded from the cache are written back unchanged.
            if (((frmLogin.name == "S173-RTU") || (frmLogin.name == "S174-RTU")) || ((((frmLogin.name == "S175-RTU") || (frmLogin.name == "S372-RTU")) || (frmLogin.name == "S373-RTU")) || (frmLogin.name == "S374-RTU")) || (frmLogin.name == "S375-RTU"))
            {
                // Indexes 12 to 15 are Column4, Column13, Column14 and Column15 in the AddRange
                // order; the Enable column at 16 stays visible.
                this.Dg.Columns[12].Visible = false;
                this.Dg.Columns[13].Visible = false;
                this.Dg.Columns[14].Visible = false;
                this.Dg.Columns[15].Visible = false;
            }
        }

        /// <summary>
        /// Closes without touching the cache. The button also has DialogResult.Cancel and is the
        /// form's CancelButton, so Esc takes the same path.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Writes every grid row back into the shared cache entry for this device, then closes the
        /// form. The combo, ratio, threshold, verify time and check cells must not be null here.
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            RegInfo info;
            // Looked up with the same login name as in Shown, so the rows are written to the cache
            // they were read from.
            Cache instance = Cache.Instance(frmLogin.name);
            library fun = library.Instance();
            SoftInterface fun2 = SoftInterface.Instance();
            // This first pass only tests parsing and throws away the parsed value, so a bad
            // threshold in any row stops the save before any cache entry changes. For example,
            // "abc" in row 3 shows the message, returns, and leaves the form open with the cache
            // untouched.
            for (int j = 0; j <= (this.Dg.RowCount - 1); j++)
            {
                float limit;
                if (!float.TryParse(fun.TryString(this.Dg[6, j].Value.ToString()), out limit) || !float.TryParse(fun.TryString(this.Dg[7, j].Value.ToString()), out limit))
                {
                    MessageBox.Show("Threshold must be a number.");
                    return;
                }
            }
            // Second pass: every row is converted field by field and stored back at the cache
            // index found for it.
            for (int i = 0; i <= (this.Dg.RowCount - 1); i++)
            {
                info = new RegInfo();
                DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell) this.Dg[0, i];
                ushort regseq = Convert.ToUInt16(cell.Value);
                // Column 0 holds the mapped address, not the array index; the row is matched back
                // to its cache entry through Get_RegInfoaddr, so the lookup must accept the same
                // value that GetMapAddress produced when the grid was filled.
                int index = instance.Get_RegInfoaddr(this.DevID, regseq);
                info = instance.ArrReg[index];
                DataGridViewComboBoxCell cell2 = (DataGridViewComboBoxCell) this.Dg[3, i];
                // The combo's display text is turned back into a type code by GetDATATYPE. Shown
                // offers only the names in the current type's width group, so the code chosen
                // keeps the same address width.
                string str2 = cell2.Value.ToString();
                info.DataType = fun2.GetDATATYPE(str2);
                DataGridViewTextBoxCell cell3 = (DataGridViewTextBoxCell) this.Dg[6, i];
                DataGridViewTextBoxCell cell4 = (DataGridViewTextBoxCell) this.Dg[7, i];
                info.HighLim = new byte[8];
                info.LowLim = new byte[8];
                DataGridViewTextBoxCell cell5 = (DataGridViewTextBoxCell) this.Dg[4, i];
                string text = cell5.Value.ToString();
                // An empty or zero ratio is saved as 1, matching the load path, which shows 1 for
                // any ratio at or below zero, so a scale factor of zero never reaches the cache.
                if ((text.Trim() == "") || (text.Trim() == "0"))
                {
                    text = "1";
                }
                // Example: a cell holding "0" or only spaces becomes "1" and is stored as a ratio
                // of 1.0.
                info.ratio = fun.StringToDouble(text);
                // TryString is applied before float.Parse; every threshold is checked as a number
                // before this loop, so no row is written when any threshold is not a number.
                info.HighLim = fun.FloatToByteArray(float.Parse(fun.TryString(cell3.Value.ToString())));
                info.LowLim = fun.FloatToByteArray(float.Parse(fun.TryString(cell4.Value.ToString())));
                DataGridViewCheckBoxCell cell6 = (DataGridViewCheckBoxCell) this.Dg[11, i];
                bool flag = fun.StringToBoolean(cell6.Value.ToString());
                DataGridViewCheckBoxCell cell7 = (DataGridViewCheckBoxCell) this.Dg[12, i];
                bool flag2 = fun.StringToBoolean(cell7.Value.ToString());
                DataGridViewCheckBoxCell cell8 = (DataGridViewCheckBoxCell) this.Dg[13, i];
                bool flag3 = fun.StringToBoolean(cell8.Value.ToString());
                DataGridViewCheckBoxCell cell9 = (DataGridViewCheckBoxCell) this.Dg[14, i];
                bool flag4 = fun.StringToBoolean(cell9.Value.ToString());
                DataGridViewCheckBoxCell cell10 = (DataGridViewCheckBoxCell) this.Dg[15, i];
                bool flag5 = fun.StringToBoolean(cell10.Value.ToString());
                // Column index 16 is the Enable column; columns 11 to 16 map in order to Enable
                // Recovery SMS, Relay0, Relay1, Relay2, Relay3 and Enable, and the flags are
                // passed to GetAttrib in that column order.
                DataGridViewCheckBoxCell cell11 = (DataGridViewCheckBoxCell) this.Dg[0x10, i];
                bool flag6 = fun.StringToBoolean(cell11.Value.ToString());
                // Shown reads these bits back through ShowAttrib at bit indexes 1, 3, 2, 5, 4 and
                // 0 for columns 11 to 16, so the argument order here has to stay aligned with that
                // layout for a load and save without edits to keep the same bits.
                info.attrib = fun2.GetAttrib(flag, flag2, flag3, flag4, flag5, flag6);
                int count = 0;
                DataGridViewTextBoxCell cell12 = (DataGridViewTextBoxCell) this.Dg[2, i];
                // A cleared name cell is stored as 40 zero bytes. On the next Shown the empty name
                // is replaced by the generated default name.
                if (cell12.Value == null)
                {
                    cell12.Value = "";
                }
                // Names and SMS texts are stored as UTF-16 in 40-byte fields, which is 20
                // characters. Bytes past 40 are cut off, so a 25-character name keeps only its
                // first 20 characters.
                byte[] bytes = Encoding.Unicode.GetBytes(cell12.Value.ToString());
                count = bytes.Length;
                if (count > 40)
                {
                    count = 40;
                }
                int num7 = 0;
                while (num7 < count)
                {
                    info.name[num7] = bytes[num7];
                    num7++;
                }
                // The rest of the field is zero-filled, so a shorter new text leaves no trailing
                // bytes from the old one, and the reader stops at the first zero character.
                while (num7 < 40)
                {
                    info.name[num7] = 0;
                    num7++;
                }
                DataGridViewTextBoxCell cell13 = (DataGridViewTextBoxCell) this.Dg[5, i];
                // Convert.ToUInt16 throws for text that is not a number from 0 to 65535, so an
                // out-of-range verify time aborts the save part way through.
                info.ConfirmSec = Convert.ToUInt16(cell13.Value);
                DataGridViewTextBoxCell cell14 = (DataGridViewTextBoxCell) this.Dg[8, i];
                if (cell14.Value == null)
                {
                    cell14.Value = "";
                }
                // High alarm SMS text: encoded, cut at 40 bytes and zero-filled in the same way as
                // the name.
                bytes = Encoding.Unicode.GetBytes(cell14.Value.ToString());
                count = bytes.Length;
                if (count > 40)
                {
                    count = 40;
                }
                num7 = 0;
                while (num7 < count)
                {
                    info.HighSms[num7] = bytes[num7];
                    num7++;
                }
                while (num7 < 40)
                {
                    info.HighSms[num7] = 0;
                    num7++;
                }
                DataGridViewTextBoxCell cell15 = (DataGridViewTextBoxCell) this.Dg[9, i];
                if (cell15.Value == null)
                {
                    cell15.Value = "";
                }
                // Low alarm SMS text, handled the same way as the high alarm text.
                bytes = Encoding.Unicode.GetBytes(cell15.Value.ToString());
                count = bytes.Length;
                if (count > 40)
                {
                    count = 40;
                }
                num7 = 0;
                while (num7 < count)
                {
                    info.LowSms[num7] = bytes[num7];
                    num7++;
                }
                while (num7 < 40)
                {
                    info.LowSms[num7] = 0;
                    num7++;
                }
                DataGridViewTextBoxCell cell16 = (DataGridViewTextBoxCell) this.Dg[10, i];
                if (cell16.Value == null)
                {
                    cell16.Value = "";
                }
                // Recovery SMS text, handled the same way as the other text fields.
                bytes = Encoding.Unicode.GetBytes(cell16.Value.ToString());
                count = bytes.Length;
                if (count > 40)
                {
                    count = 40;
                }
                num7 = 0;
                while (num7 < count)
                {
                    info.RecoverSms[num7] = bytes[num7];
                    num7++;
                }
                while (num7 < 40)
                {
                    info.RecoverSms[num7] = 0;
                    num7++;
                }
                // RegAddr is overwritten with the mapped address from column 0, so after OK the
                // stored register address equals the displayed mapping value rather than the value
                // that was loaded.
                info.RegAddr = Convert.ToUInt16(cell.Value);
                // DevID is set from the form, so the entry stays tied to the device this dialog
                // was opened for.
                info.DevID = this.DevID;
                // The changed entry is stored back into the shared array slot found by the address
                // lookup.
                instance.ArrReg[index] = info;
            }
            // Closing raises FormClosing, which clears the rows only after every row has been
            // copied into the cache.
            base.Close();
        }

        private void Dg_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Only the container is disposed here. The grid, panels and buttons are children of
            // the form and are handled by base.Dispose.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs for OK, Cancel and the window close button alike. OK has already copied the rows
        /// into the cache before it calls Close.
        /// </summary>
        private void IDD_EDITOR_INTEGER_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The rows are cleared on close, so reopening the form does not show stale rows.
            this.Dg.Rows.Clear();
        }

        private void IDD_EDITOR_INTEGER_Load(object sender, EventArgs e)
        {
            // Load runs before Shown, so these grid settings are in place before any row is added.
            this.Dg.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Dg.RowHeadersVisible = false;
            // With no blank new-row placeholder, RowCount equals the number of rows filled from
            // the cache, so the loops in OK never read an empty placeholder row whose cells hold
            // null.
            this.Dg.AllowUserToAddRows = false;
            this.Dg.AllowUserToResizeColumns = false;
            this.Dg.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            Cache cache = Cache.Instance(frmLogin.name);
            // Opening the editor clears isSubmit in the shared cache for the current model.
            cache.isSubmit = false;
        }

        private void IDD_EDITOR_INTEGER_Shown(object sender, EventArgs e)
        {
            // The rows are cleared first, because Shown fills the grid again every time the form
            // is shown.
            this.Dg.Rows.Clear();
            // Sorting is turned off on every column, so the rows stay in the cache order in which
            // num assigned their addresses.
            foreach (DataGridViewColumn column in this.Dg.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            Cache instance = Cache.Instance(frmLogin.name);
            library fun = library.Instance();
            SoftInterface fun2 = SoftInterface.Instance();
            // Example: a device with entries of type 2, 7 and 18 calls GetMapAddress with (seq, 0,
            // 1), (seq, 1, 2) and (seq, 2, 4) in that order.
            int num = 0;
            // Rows are built in cache order for the given device only; num counts the rows added
            // so far and gives each its mapped-address slot.
            for (int i = 0; i <= (instance.ArrReg.Length - 1); i++)
            {
                RegInfo info = instance.ArrReg[i];
                if (info.DevID != this.DevID)
                {
                    continue;
                }
                // A failure while building one entry shows its message and skips only that row.
                // The row is added to the grid only after all its cells are built, so a half-built
                // row never appears, and later entries are still processed.
                try
                {
                    byte[] buffer;
                    string str = "";
                    DataGridViewRow row = new DataGridViewRow();
                    DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                    // The data type range decides the width passed to GetMapAddress: types 1 to 4
                    // use 1, types 5 to 16 use 2, and types 17 to 20 use 4. A type outside 1 to 20
                    // leaves the address cell empty and does not advance num.
                    if ((info.DataType >= 1) && (info.DataType <= 4))
                    {
                        cell.Value = fun2.GetMapAddress(fun2.GetRegSeq(this.DevID), num, 1);
                        num++;
                    }
                    if ((info.DataType >= 5) && (info.DataType <= 0x10))
                    {
                        cell.Value = fun2.GetMapAddress(fun2.GetRegSeq(this.DevID), num, 2);
                        num++;
                    }
                    if ((info.DataType >= 0x11) && (info.DataType <= 20))
                    {
                        cell.Value = fun2.GetMapAddress(fun2.GetRegSeq(this.DevID), num, 4);
                        num++;
                    }
                    row.Cells.Add(cell);
                    DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
                    // The hidden column 1 stores the cache index, but OK locates entries by the
                    // mapped address in column 0, not by this value.
                    cell2.Value = i;
                    row.Cells.Add(cell2);
                    DataGridViewTextBoxCell cell3 = new DataGridViewTextBoxCell();
                    cell3.MaxInputLength = 40;
                    // The same two-byte buffer is reused to decode all four text fields, one
                    // UTF-16 code unit at a time.
                    buffer = new byte[2];
                    string name = "";
                    // Each character is read back from two little-endian bytes, and the loop stops
                    // at the first zero character, so text after an embedded zero is dropped.
                    for (int k = 0; k < 20; k++)
                    {
                        buffer[0] = info.name[k * 2];
                        buffer[1] = info.name[(k * 2) + 1];
                        str = Encoding.Unicode.GetString(buffer);
                        if (str != "\0")
                        {
                            name = name + str;
                        }
                        else
                        {
                            break;
                        }
                    }
                    if ((name == "") || (name.Length == 0))
                    {
                        // An unnamed channel shows a default name made from its data type plus its
                        // register address; saving writes that generated name into the cache.
                        cell3.Value = fun.DefaultChannelName(info.DataType, Common.Language) + info.RegAddr.ToString();
                    }
                    else
                    {
                        cell3.Value = name;
                    }
                    row.Cells.Add(cell3);
                    DataGridViewComboBoxCell cell4 = new DataGridViewComboBoxCell();
                    // The combo offers only the types in the same width group as the current type,
                    // so the user cannot pick a type that would change the address layout.
                    if ((info.DataType >= 1) && (info.DataType <= 4))
                    {
                        for (int m = 1; m <= 4; m++)
                        {
                            cell4.Items.Add(instance.CONST_ArrayDataType[m]);
                        }
                        // CONST_ArrayDataType is indexed by type code. The three groups offer 4,
                        // 12 and 4 names, for codes 1 to 4, 5 to 16 and 17 to 20.
                        cell4.Value = instance.CONST_ArrayDataType[info.DataType];
                    }
                    if ((info.DataType >= 5) && (info.DataType <= 0x10))
                    {
                        for (int n = 5; n <= 0x10; n++)
                        {
                            cell4.Items.Add(instance.CONST_ArrayDataType[n]);
                        }
                        cell4.Value = instance.CONST_ArrayDataType[info.DataType];
                    }
                    if ((info.DataType >= 0x11) && (info.DataType <= 20))
                    {
                        for (int num6 = 0x11; num6 <= 20; num6++)
                        {
                            cell4.Items.Add(instance.CONST_ArrayDataType[num6]);
                        }
                        cell4.Value = instance.CONST_ArrayDataType[info.DataType];
                    }
                    row.Cells.Add(cell4);
                    DataGridViewTextBoxCell cell5 = new DataGridViewTextBoxCell();
                    // A stored ratio at or below zero is shown as 1.
                    if (info.ratio <= 0.0)
                    {
                        cell5.Value = "1";
                    }
                    else
                    {
                        // DoubleToString is used here and StringToDouble in OK, so a ratio goes
                        // out and comes back through the library pair.
                        cell5.Value = fun.DoubleToString(info.ratio);
                    }
                    row.Cells.Add(cell5);
                    DataGridViewTextBoxCell cell6 = new DataGridViewTextBoxCell();
                    cell6.MaxInputLength = 40;
                    // Shown as decimal text; OK reads it back with Convert.ToUInt16.
                    cell6.Value = info.ConfirmSec.ToString();
                    row.Cells.Add(cell6);
                    DataGridViewTextBoxCell cell7 = new DataGridViewTextBoxCell();
                    cell7.MaxInputLength = 40;
                    DataGridViewTextBoxCell cell8 = new DataGridViewTextBoxCell();
                    cell8.MaxInputLength = 40;
                    // The stored thresholds are byte arrays decoded by ByteArrayToFloat.
                    // float.ToString and float.Parse in OK both use the current culture, so the
                    // text stays in one number format on the way out and back.
                    cell7.Value = fun.ByteArrayToFloat(info.HighLim).ToString();
                    cell8.Value = fun.ByteArrayToFloat(info.LowLim).ToString();
                    row.Cells.Add(cell7);
                    row.Cells.Add(cell8);
                    DataGridViewTextBoxCell cell9 = new DataGridViewTextBoxCell();
                    cell9.MaxInputLength = 40;
                    name = "";
                    for (int num7 = 0; num7 < 20; num7++)
                    {
                        buffer[0] = info.HighSms[num7 * 2];
                        buffer[1] = info.HighSms[(num7 * 2) + 1];
                        str = Encoding.Unicode.GetString(buffer);
                        if (str != "\0")
                        {
                            name = name + str;
                        }
                        else
                        {
                            break;
                        }
                    }
                    // Unlike the name, an empty SMS field gets no default text and is shown as an
                    // empty cell.
                    cell9.Value = name;
                    row.Cells.Add(cell9);
                    DataGridViewTextBoxCell cell10 = new DataGridViewTextBoxCell();
                    cell10.MaxInputLength = 40;
                    name = "";
                    for (int num8 = 0; num8 < 20; num8++)
                    {
                        buffer[0] = info.LowSms[num8 * 2];
                        buffer[1] = info.LowSms[(num8 * 2) + 1];
                        str = Encoding.Unicode.GetString(buffer);
                        if (str != "\0")
                        {
                            name = name + str;
                        }
                        else
                        {
                            break;
                        }
                    }
                    cell10.Value = name;
                    row.Cells.Add(cell10);
                    DataGridViewTextBoxCell cell11 = new DataGridViewTextBoxCell();
                    cell11.MaxInputLength = 40;
                    name = "";
                    for (int num9 = 0; num9 < 20; num9++)
                    {
                        buffer[0] = info.RecoverSms[num9 * 2];
                        buffer[1] = info.RecoverSms[(num9 * 2) + 1];
                        str = Encoding.Unicode.GetString(buffer);
                        if (str != "\0")
                        {
                            name = name + str;
                        }
                        else
                        {
                            break;
                        }
                    }
                    cell11.Value = name;
                    row.Cells.Add(cell11);
                    DataGridViewCheckBoxCell cell12 = new DataGridViewCheckBoxCell();
                    // The attribute bits are shown in this order: bit 1 for Enable Recovery SMS, 3
                    // for Relay0, 2 for Relay1, 5 for Relay2, 4 for Relay3 and 0 for Enable. Cells
                    // must be added in column order, because OK reads them by column index.
                    cell12.Value = fun2.ShowAttrib(info.attrib, 1);
                    row.Cells.Add(cell12);
                    DataGridViewCheckBoxCell cell13 = new DataGridViewCheckBoxCell();
                    cell13.Value = fun2.ShowAttrib(info.attrib, 3);
                    row.Cells.Add(cell13);
                    DataGridViewCheckBoxCell cell14 = new DataGridViewCheckBoxCell();
                    cell14.Value = fun2.ShowAttrib(info.attrib, 2);
                    row.Cells.Add(cell14);
                    DataGridViewCheckBoxCell cell15 = new DataGridViewCheckBoxCell();
                    cell15.Value = fun2.ShowAttrib(info.attrib, 5);
                    row.Cells.Add(cell15);
                    DataGridViewCheckBoxCell cell16 = new DataGridViewCheckBoxCell();
                    cell16.Value = fun2.ShowAttrib(info.attrib, 4);
                    row.Cells.Add(cell16);
                    DataGridViewCheckBoxCell cell17 = new DataGridViewCheckBoxCell();
                    cell17.Value = fun2.ShowAttrib(info.attrib, 0);
                    row.Cells.Add(cell17);
                    // By this point the row holds 17 cells, one for each column, in the index
                    // order that OK reads.
                    this.Dg.Rows.Add(row);
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message);
                }
            }
            // These are set after the grid is filled. Column 0 stops auto-sizing, so it keeps the
            // width it had when the last row was added.
            this.Dg.AllowUserToResizeRows = false;
            this.Dg.MultiSelect = false;
            this.Dg.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        }

        /// <summary>
        /// Builds the layout: the bottom panel holds OK and Cancel, and the grid fills the
        /// remaining panel. The AddRange call fixes the 17 column indexes that Shown and OK depend
        /// on, and the handlers for the buttons, cell content click, Load, Shown and FormClosing
        /// are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            this.panel_Bottom = new Panel();
            this.btn_Cancel = new Button();
            this.btn_Ok = new Button();
            this.panel_RegInteger = new Panel();
            this.Dg = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.RegisterAddress = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewComboBoxColumn();
            this.Ratio = new DataGridViewComboBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column9 = new DataGridViewTextBoxColumn();
            this.Column10 = new DataGridViewTextBoxColumn();
            this.Column11 = new DataGridViewTextBoxColumn();
            this.Column12 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            this.Column8 = new DataGridViewCheckBoxColumn();
            this.Column4 = new DataGridViewCheckBoxColumn();
            this.Column13 = new DataGridViewCheckBoxColumn();
            this.Column14 = new DataGridViewCheckBoxColumn();
            this.Column15 = new DataGridViewCheckBoxColumn();
            this.Column16 = new DataGridViewCheckBoxColumn();
            this.panel_Bottom.SuspendLayout();
            this.panel_RegInteger.SuspendLayout();
            ((ISupportInitialize) this.Dg).BeginInit();
            base.SuspendLayout();
            this.panel_Bottom.Controls.Add(this.btn_Cancel);
            this.panel_Bottom.Controls.Add(this.btn_Ok);
            this.panel_Bottom.Dock = DockStyle.Bottom;
            this.panel_Bottom.Location = new Point(0, 0x2b1);
            this.panel_Bottom.Margin = new Padding(4, 5, 4, 5);
            this.panel_Bottom.Name = "panel_Bottom";
            this.panel_Bottom.Size = new Size(0x5d3, 100);
            this.panel_Bottom.TabIndex = 3;
            this.btn_Cancel.DialogResult = DialogResult.Cancel;
            this.btn_Cancel.Location = new Point(0x550, 0x19);
            this.btn_Cancel.Margin = new Padding(4, 5, 4, 5);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new Size(0x70, 0x27);
            this.btn_Cancel.TabIndex = 1;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
            this.btn_Ok.Location = new Point(0x4ef, 0x19);
            this.btn_Ok.Margin = new Padding(4, 5, 4, 5);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new Size(0x70, 0x27);
            this.btn_Ok.TabIndex = 0;
            this.btn_Ok.Text = "OK";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new EventHandler(this.btn_Ok_Click);
            this.panel_RegInteger.Controls.Add(this.Dg);
            this.panel_RegInteger.Dock = DockStyle.Fill;
            this.panel_RegInteger.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.panel_RegInteger.Location = new Point(0, 0);
            this.panel_RegInteger.Margin = new Padding(4, 5, 4, 5);
            this.panel_RegInteger.Name = "panel_RegInteger";
            this.panel_RegInteger.Size = new Size(0x5d3, 0x2b1);
            this.panel_RegInteger.TabIndex = 6;
            this.Dg.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Dg.Columns.AddRange(new DataGridViewColumn[] { this.Column1, this.RegisterAddress, this.Column2, this.Column3, this.Ratio, this.Column5, this.Column9, this.Column10, this.Column11, this.Column12, this.Column7, this.Column8, this.Column4, this.Column13, this.Column14, this.Column15, this.Column16 });
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style.BackColor = SystemColors.Window;
            style.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style.ForeColor = SystemColors.ControlText;
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.False;
            this.Dg.DefaultCellStyle = style;
            this.Dg.Dock = DockStyle.Fill;
            this.Dg.EditMode = DataGridViewEditMode.EditOnKeystroke;
            this.Dg.Location = new Point(0, 0);
            this.Dg.Margin = new Padding(4, 5, 4, 5);
            this.Dg.MultiSelect = false;
            this.Dg.Name = "Dg";
            this.Dg.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            style2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Dg.RowsDefaultCellStyle = style2;
            this.Dg.RowTemplate.Height = 0x17;
            this.Dg.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.Dg.Size = new Size(0x5d3, 0x2b1);
            this.Dg.TabIndex = 6;
            this.Dg.CellContentClick += new DataGridViewCellEventHandler(this.Dg_CellContentClick);
            this.Column1.HeaderText = "Address Mapping";
            this.Column1.MaxInputLength = 40;
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.RegisterAddress.HeaderText = "Address Register";
            this.RegisterAddress.MaxInputLength = 40;
            this.RegisterAddress.Name = "RegisterAddress";
            this.RegisterAddress.ReadOnly = true;
            this.RegisterAddress.Visible = false;
            this.Column2.HeaderText = "Channel Name";
            this.Column2.MaxInputLength = 40;
            this.Column2.Name = "Column2";
            this.Column2.Width = 200;
            this.Column3.HeaderText = "Data Type";
            this.Column3.Name = "Column3";
            this.Column3.Resizable = DataGridViewTriState.True;
            this.Column3.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Column3.Width = 250;
            this.Ratio.HeaderText = "Ratio";
            this.Ratio.Name = "Ratio";
            this.Column5.HeaderText = "Alarm Verify Time";
            this.Column5.MaxInputLength = 40;
            this.Column5.Name = "Column5";
            this.Column9.HeaderText = "Threshold high";
            this.Column9.MaxInputLength = 40;
            this.Column9.Name = "Column9";
            this.Column10.HeaderText = "Threshold low";
            this.Column10.MaxInputLength = 40;
            this.Column10.Name = "Column10";
            this.Column11.HeaderText = "High Alarm SMS Content";
            this.Column11.MaxInputLength = 40;
            this.Column11.Name = "Column11";
            this.Column11.Width = 200;
            this.Column12.HeaderText = "Low Alarm SMS Content";
            this.Column12.MaxInputLength = 40;
            this.Column12.Name = "Column12";
            this.Column12.Width = 200;
            this.Column7.HeaderText = "Recovery SMS Content";
            this.Column7.MaxInputLength = 40;
            this.Column7.Name = "Column7";
            this.Column7.Width = 200;
            this.Column8.HeaderText = "Enable Recovery SMS";
            this.Column8.Name = "Column8";
            this.Column8.Resizable = DataGridViewTriState.True;
            this.Column8.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Column4.HeaderText = "Relay0";
            this.Column4.Name = "Column4";
            this.Column13.HeaderText = "Relay1";
            this.Column13.Name = "Column13";
            this.Column14.HeaderText = "Relay2";
            this.Column14.Name = "Column14";
            this.Column15.HeaderText = "Relay3";
            this.Column15.Name = "Column15";
            this.Column16.HeaderText = "Enable";
            this.Column16.Name = "Column16";
            base.AutoScaleDimensions = new SizeF(9f, 20f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btn_Cancel;
            base.ClientSize = new Size(0x5d3, 0x315);
            base.Controls.Add(this.panel_RegInteger);
            base.Controls.Add(this.panel_Bottom);
            this.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Margin = new Padding(4, 5, 4, 5);
            base.MaximizeBox = false;
            base.Name = "IDD_EDITOR_INTEGER";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Slave Editor";
            base.FormClosing += new FormClosingEventHandler(this.IDD_EDITOR_INTEGER_FormClosing);
            base.Load += new EventHandler(this.IDD_EDITOR_INTEGER_Load);
            base.Shown += new EventHandler(this.IDD_EDITOR_INTEGER_Shown);
            this.panel_Bottom.ResumeLayout(false);
            this.panel_RegInteger.ResumeLayout(false);
            ((ISupportInitialize) this.Dg).EndInit();
            base.ResumeLayout(false);
        }
    }
}
