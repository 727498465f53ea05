/*
 * Adds rows of input controls to the form's tab pages on demand, one row per click of an add
 * button. Each click handler only forwards to an ADD_Element method. ADD_Element1 to ADD_Element6
 * each serve one tab through its own widget_Number counter. Each of them raises the counter, uses
 * it to work out the row's vertical position, and creates a check box, two text boxes, two combo
 * boxes and three labels. The five input controls go into that tab's lists (checkBox_Element,
 * textBox_Content, textBox_Unit, comboBox_ElementAddress and comboBox_Display, ending in the tab's
 * digit), so one index in those lists means one row. Once a counter reaches 10, further clicks
 * only show a message.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace MelroVo
{
    public partial class Form_LED : System.Windows.Forms.Form
    {

        /// <summary>
        /// The handlers only forward. The row layout and the per-tab limit live in the ADD_Element
        /// methods, so the method each handler calls decides which tab a button fills.
        /// </summary>
        private void button_AdditionElement_Click(object sender, EventArgs e)
        {
            ADD_Element1();
        }

        private void button_AdditionElement2_Click(object sender, EventArgs e)
        {
            ADD_Element2();
        }

        private void button_AdditionElement3_Click(object sender, EventArgs e)
        {
            ADD_Element3();
        }

        private void button_AdditionElement4_Click(object sender, EventArgs e)
        {
            ADD_Element4();
        }

        private void button_AdditionElement5_Click(object sender, EventArgs e)
        {
            ADD_Element5();
        }

        private void button_AdditionElement6_Click(object sender, EventArgs e)
        {
            ADD_Element6();
        }

        private void button_AdditionElement7_Click(object sender, EventArgs e)
        {
            ADD_Element7();
        }

        private void button_AdditionElement8_Click(object sender, EventArgs e)
        {
            ADD_Element8();
        }

        /// <summary>
        /// Adds one row of element inputs to tabPage1. The counter widget_Number1 is raised first
        /// and then used as the row number n for every control. Each control's y is 27*n plus a
        /// fixed offset: 169 for the check box, 167 for text and combo boxes, and 170 for labels.
        /// For n = 1 the check box sits at y = 196, and for n = 10 at y = 439.
        /// </summary>
        private void ADD_Element1()
        {

            // The cap is a plain equality test on the counter. The increment sits in the else
            // branch, so a click at 10 shows the message and changes no state.
            if (widget_Number1 == 10)
            {
                MessageBox.Show("Cannot add more elements");
            }
            else
            {
                // This must run before any Location or caption is computed, because every y
                // coordinate and the caption number below use the new value.
                widget_Number1++;
                CheckBox cb1 = new CheckBox();
                // The caption number is the row number plus 4, so the first added row reads
                // "Element5name:" and the tenth reads "Element14name:". The concatenation adds no
                // spaces.
                cb1.Text = "Element" + (widget_Number1 + 4) + "name:";
                // The font is set in two steps. The first swaps in the named family while keeping
                // the current size and style, and the second keeps that family and sets 9 points.
                // Each control ends up with that family at 9 points in its own style, and the same
                // pair repeats for every control here.
                cb1.Font = new System.Drawing.Font("宋体", cb1.Font.Size, cb1.Font.Style);
                cb1.Font = new System.Drawing.Font(cb1.Font.FontFamily, 9, cb1.Font.Style);
                cb1.Location = new Point(4, 169 + 27 * widget_Number1);
                cb1.Size = new System.Drawing.Size(90, 16);
                // The list entry is added in the same call as the other four tab-1 inputs, so
                // index k here and index k in those lists describe the same row.
                checkBox_Element1.Add(cb1);
                tabPage1.Controls.Add(cb1);


                TextBox tb1 = new TextBox();
                // The x positions across a row are 4, 100, 206, 247, 353, 418, 545 and 610, and
                // each control starts 6 pixels past the end of the one before it. For example, the
                // name box spans 100 to 200 and the unit label starts at 206.
                tb1.Location = new Point(100, 167 + 27 * widget_Number1);
                tb1.Size = new System.Drawing.Size(100, 21);
                tb1.Font = new System.Drawing.Font("宋体", tb1.Font.Size, tb1.Font.Style);
                tb1.Font = new System.Drawing.Font(tb1.Font.FontFamily, 9, tb1.Font.Style);
                textBox_Content1.Add(tb1);
                tabPage1.Controls.Add(tb1);

                // Labels are not kept in any list. Code that walks the lists sees only the check
                // box, text boxes and combo boxes, and the labels can be reached only through
                // tabPage1.Controls.
                Label la1 = new Label();
                la1.Text = "Unit:";
                // The label y is 3 pixels below the text box y (170 against 167) so the label text
                // lines up with the boxes on its row.
                la1.Location = new Point(206, 170 + 27 * widget_Number1);
                la1.Size = new System.Drawing.Size(35, 12);
                la1.Font = new System.Drawing.Font("宋体", la1.Font.Size, la1.Font.Style);
                la1.Font = new System.Drawing.Font(la1.Font.FontFamily, 9, la1.Font.Style);
                tabPage1.Controls.Add(la1);


                TextBox tb6 = new TextBox();
                tb6.Location = new Point(247, 167 + 27 * widget_Number1);
                tb6.Size = new System.Drawing.Size(100, 21);
                tb6.Font = new System.Drawing.Font("宋体", tb6.Font.Size, tb6.Font.Style);
                tb6.Font = new System.Drawing.Font(tb6.Font.FontFamily, 9, tb6.Font.Style);
                textBox_Unit1.Add(tb6);
                tabPage1.Controls.Add(tb6);

                Label la2 = new Label();
                la2.Text = "Data point address:";
                la2.Location = new Point(353, 170 + 27 * widget_Number1);
                la2.Size = new System.Drawing.Size(59, 12);
                la2.Font = new System.Drawing.Font("宋体", la2.Font.Size, la2.Font.Style);
                la2.Font = new System.Drawing.Font(la2.Font.FontFamily, 9, la2.Font.Style);
                tabPage1.Controls.Add(la2);

                // This is the address picker: eight named entries followed by numeric addresses
                // counted from a base of 0x4E20, which is 20000 in decimal.
                ComboBox cb2 = new ComboBox();
                int My_start = 0X4E20;
                // These eight names take item indexes 0 to 7, ahead of every numeric entry.
                string[] allindex = new string[] { "AIN0", "AIN1", "AIN2", "AIN3", "AIN4", "AIN5" ,"Temperature","Humidity"};
                cb2.Items.Clear();
                cb2.Items.AddRange(allindex);
                
                // This loop adds offsets 0 to 126 one by one, giving the items "20000" to "20126":
                // 127 entries at indexes 8 to 134.
                for (var i = 0; i < 127; i++)
                {	
                    cb2.Items.Add((My_start + i).ToString());
                }

                // This loop steps by 2 from offset 128 up to 252, giving "20128", "20130" …
                // "20252": 63 entries.
                for (var i = 128; i < 254; i += 2)
                {
                    
                    cb2.Items.Add((My_start+i).ToString());
                }

                // This loop steps by 4 from offset 256 up to 504, giving "20256", "20260" …
                // "20504": 63 entries. The list then holds 8 + 127 + 63 + 63 = 261 items.
                for (var i = 256; i < 508; i += 4)
                {
                    
                    cb2.Items.Add((My_start+i).ToString());
                }
                // Index 0 is "AIN0", so every new row starts on that entry. The box keeps the
                // default drop-down style, so its text can also be typed in and is not limited to
                // the listed items.
                cb2.SelectedIndex = 0;
                cb2.Size = new System.Drawing.Size(121, 20);
                cb2.Location = new System.Drawing.Point(418, 167 + 27 * widget_Number1);
                comboBox_ElementAddress1.Add(cb2);
                tabPage1.Controls.Add(cb2);

                Label la3 = new Label();
                la3.Text = "Display area:";
                la3.Location = new Point(545, 170 + 27 * widget_Number1);
                la3.Size = new System.Drawing.Size(59, 12);
                la3.Font = new System.Drawing.Font("宋体", la3.Font.Size, la3.Font.Style);
                la3.Font = new System.Drawing.Font(la3.Font.FontFamily, 9, la3.Font.Style);
                tabPage1.Controls.Add(la3);


                // This is the display-row choice, with four fixed entries. The selected index 0 to
                // 3 is one less than the row number in the entry's text.
                ComboBox cb3 = new ComboBox();
                string[] Rows = new string[] { "Row 1", "Row 2", "Row 3", "Row 4" };
                cb3.Items.Clear();
                cb3.Items.AddRange(Rows);
                cb3.SelectedIndex = 0;
                cb3.Size = new System.Drawing.Size(121, 20);
                cb3.Location = new System.Drawing.Point(610, 167 + 27 * widget_Number1);
                // It is stored at the same list index as this row's other tab-1 inputs, which
                // keeps the five lists aligned.
                comboBox_Display1.Add(cb3);
                tabPage1.Controls.Add(cb3);

            }
        }
        /// <summary>
        /// Builds the same row layout, items and defaults as ADD_Element1, but uses tabPage2,
        /// widget_Number2 and the tab-2 lists. The tabs fill independently, so adding here leaves
        /// the other tabs' counters and row positions untouched.
        /// </summary>
        private void ADD_Element2()
        {

            // The 10-row limit for tab 2 is checked before the counter moves.
            if (widget_Number2 == 10)
            {
                MessageBox.Show("Cannot add more elements");
            }
            else
            {                      
                // This is the row number for tab 2. For example, the third click here gives n = 3,
                // which puts the check box at y = 169 + 81 = 250, the boxes at 248 and the labels
                // at 251.
                widget_Number2++;
                CheckBox cb1 = new CheckBox();
                // Numbering restarts on each tab, so the first row on tab 2 also reads
                // "Element5name:".
                cb1.Text = "Element" + (widget_Number2 + 4) + "name:";
                cb1.Font = new System.Drawing.Font("宋体", cb1.Font.Size, cb1.Font.Style);
                cb1.Font = new System.Drawing.Font(cb1.Font.FontFamily, 9, cb1.Font.Style);
                cb1.Location = new Point(4, 169 + 27 * widget_Number2);
                cb1.Size = new System.Drawing.Size(90, 16);
                // The five tab-2 lists each gain one entry in this call, so they stay the same
                // length.
                checkBox_Element2.Add(cb1);
                tabPage2.Controls.Add(cb1);


                TextBox tb1 = new TextBox();
                tb1.Location = new Point(100, 167 + 27 * widget_Number2);
                tb1.Size = new System.Drawing.Size(100, 21);
                tb1.Font = new System.Drawing.Font("宋体", tb1.Font.Size, tb1.Font.Style);
                tb1.Font = new System.Drawing.Font(tb1.Font.FontFamily, 9, tb1.Font.Style);
                textBox_Content2.Add(tb1);
                tabPage2.Controls.Add(tb1);

                Label la1 = new Label();
                la1.Text = "Unit:";
                la1.Location = new Point(206, 170 + 27 * widget_Number2);
                la1.Size = new System.Drawing.Size(35, 12);
                la1.Font = new System.Drawing.Font("宋体", la1.Font.Size, la1.Font.Style);
                la1.Font = new System.Drawing.Font(la1.Font.FontFamily, 9, la1.Font.Style);
                tabPage2.Controls.Add(la1);


                TextBox tb6 = new TextBox();
                tb6.Location = new Point(247, 167 + 27 * widget_Number2);
                tb6.Size = new System.Drawing.Size(100, 21);
                tb6.Font = new System.Drawing.Font("宋体", tb6.Font.Size, tb6.Font.Style);
                tb6.Font = new System.Drawing.Font(tb6.Font.FontFamily, 9, tb6.Font.Style);
                textBox_Unit2.Add(tb6);
                tabPage2.Controls.Add(tb6);

                Label la2 = new Label();
                la2.Text = "Data point address:";
                la2.Location = new Point(353, 170 + 27 * widget_Number2);
                la2.Size = new System.Drawing.Size(59, 12);
                la2.Font = new System.Drawing.Font("宋体", la2.Font.Size, la2.Font.Style);
                la2.Font = new System.Drawing.Font(la2.Font.FontFamily, 9, la2.Font.Style);
                tabPage2.Controls.Add(la2);

                // This builds the same 261 items as on tab 1: eight names, then 20000 to 20126,
                // then steps of 2 from 20128 to 20252, then steps of 4 from 20256 to 20504.
                ComboBox cb2 = new ComboBox();
                int My_start = 0X4E20;
                string[] allindex = new string[] { "AIN0", "AIN1", "AIN2", "AIN3", "AIN4", "AIN5" ,"Temperature","Humidity"};
                cb2.Items.Clear();
                cb2.Items.AddRange(allindex);
                
                for (var i = 0; i < 127; i++)
                {	
                    cb2.Items.Add((My_start + i).ToString());
                }

                for (var i = 128; i < 254; i += 2)
                {
                    
                    cb2.Items.Add((My_start+i).ToString());
                }

                for (var i = 256; i < 508; i += 4)
                {
                    
                    cb2.Items.Add((My_start+i).ToString());
                }

                cb2.SelectedIndex = 0;
                cb2.Size = new System.Drawing.Size(121, 20);
                cb2.Location = new System.Drawing.Point(418, 167 + 27 * widget_Number2);
                // The address box is kept at this row's index in comboBox_ElementAddress2. The
                // default selection is "AIN0" until the user changes it.
                comboBox_ElementAddress2.Add(cb2);
                tabPage2.Controls.Add(cb2);

                Label la3 = new Label();
                la3.Text = "Display area:";
                la3.Location = new Point(545, 170 + 27 * widget_Number2);
                la3.Size = new System.Drawing.Size(59, 12);
                la3.Font = new System.Drawing.Font("宋体", la3.Font.Size, la3.Font.Style);
                la3.Font = new System.Drawing.Font(la3.Font.FontFamily, 9, la3.Font.Style);
                tabPage2.Controls.Add(la3);


                ComboBox cb3 = new ComboBox();
                string[] Rows = new string[] { "Row 1", "Row 2", "Row 3", "Row 4" };
                cb3.Items.Clear();
                cb3.Items.AddRange(Rows);
                cb3.SelectedIndex = 0;
                cb3.Size = new System.Drawing.Size(121, 20);
                cb3.Location = new System.Drawing.Point(610, 167 + 27 * widget_Number2);
                // This is the last input appended for the row. Once it is added, all five tab-2
                // lists have grown by one.
                comboBox_Display2.Add(cb3);
                tabPage2.Controls.Add(cb3);
               
            }
        }
        /// <summary>
        /// Builds the tab-3 row using widget_Number3, tabPage3 and the tab-3 lists. The layout,
        /// items and defaults match the other ADD_Element methods.
        /// </summary>
        private void ADD_Element3()
        {

            // The 10-row limit for tab 3 works as on the other tabs: a click at 10 shows the
            // message and adds nothing.
            if (widget_Number3 == 10)
            {
                MessageBox.Show("Cannot add more elements");
            }
            else
            {
                
                // The new value sets this row's place. The sixth row, for example, is at y = 169 +
                // 162 = 331 for the check box, and its caption reads "Element10name:".
                widget_Number3++;
                CheckBox cb1 = new CheckBox();
                cb1.Text = "Element" + (widget_Number3 + 4) + "name:";
                cb1.Font = new System.Drawing.Font("宋体", cb1.Font.Size, cb1.Font.Style);
                cb1.Font = new System.Drawing.Font(cb1.Font.FontFamily, 9, cb1.Font.Style);
                cb1.Location = new Point(4, 169 + 27 * widget_Number3);
                cb1.Size = new System.Drawing.Size(90, 16);
                // This entry sits at the same index as the row's text boxes and combo boxes in the
                // other tab-3 lists.
                checkBox_Element3.Add(cb1);
                tabPage3.Controls.Add(cb1);


                TextBox tb1 = new TextBox();
                tb1.Location = new Point(100, 167 + 27 * widget_Number3);
                tb1.Size = new System.Drawing.Size(100, 21);
                tb1.Font = new System.Drawing.Font("宋体", tb1.Font.Size, tb1.Font.Style);
                tb1.Font = new System.Drawing.Font(tb1.Font.FontFamily, 9, tb1.Font.Style);
                textBox_Content3.Add(tb1);
                tabPage3.Controls.Add(tb1);

                Label la1 = new Label();
                la1.Text = "Unit:";
                la1.Location = new Point(206, 170 + 27 * widget_Number3);
                la1.Size = new System.Drawing.Size(35, 12);
                la1.Font = new System.Drawing.Font("宋体", la1.Font.Size, la1.Font.Style);
                la1.Font = new System.Drawing.Font(la1.Font.FontFamily, 9, la1.Font.Style);
                tabPage3.Controls.Add(la1);


                TextBox tb6 = new TextBox();
                tb6.Location = new Point(247, 167 + 27 * widget_Number3);
                tb6.Size = new System.Drawing.Size(100, 21);
                tb6.Font = new System.Drawing.Font("宋体", tb6.Font.Size, tb6.Font.Style);
                tb6.Font = new System.Drawing.Font(tb6.Font.FontFamily, 9, tb6.Font.Style);
                textBox_Unit3.Add(tb6);
                tabPage3.Controls.Add(tb6);

                Label la2 = new Label();
                la2.Text = "Data point address:";
                la2.Location = new Point(353, 170 + 27 * widget_Number3);
                la2.Size = new System.Drawing.Size(59, 12);
                la2.Font = new System.Drawing.Font("宋体", la2.Font.Size, la2.Font.Style);
                la2.Font = new System.Drawing.Font(la2.Font.FontFamily, 9, la2.Font.Style);
                tabPage3.Controls.Add(la2);

                // The list here is built exactly as on tabs 1 and 2, so an item index means the
                // same address on every tab.
                ComboBox cb2 = new ComboBox();
                int My_start = 0X4E20;
                string[] allindex = new string[] { "AIN0", "AIN1", "AIN2", "AIN3", "AIN4", "AIN5", "Temperature", "Humidity" };
                cb2.Items.Clear();
                cb2.Items.AddRange(allindex);

                for (var i = 0; i < 127; i++)
                {
                    cb2.Items.Add((My_start + i).ToString());
                }

                for (var i = 128; i < 254; i += 2)
                {

                    cb2.Items.Add((My_start + i).ToString());
                }

                for (var i = 256; i < 508; i += 4)
                {

                    cb2.Items.Add((My_start + i).ToString());
                }
                cb2.SelectedIndex = 0;
                cb2.Size = new System.Drawing.Size(121, 20);
                cb2.Location = new System.Drawing.Point(418, 167 + 27 * widget_Number3);
                comboBox_ElementAddress3.Add(cb2);
                tabPage3.Controls.Add(cb2);

                Label la3 = new Label();
                la3.Text = "Display area:";
                la3.Location = new Point(545, 170 + 27 * widget_Number3);
                la3.Size = new System.Drawing.Size(59, 12);
                la3.Font = new System.Drawing.Font("宋体", la3.Font.Size, la3.Font.Style);
                la3.Font = new System.Drawing.Font(la3.Font.FontFamily, 9, la3.Font.Style);
                tabPage3.Controls.Add(la3);


                ComboBox cb3 = new ComboBox();
                // These are the four display rows, with "Row 1" preselected.
                string[] Rows = new string[] { "Row 1", "Row 2", "Row 3", "Row 4" };
                cb3.Items.Clear();
                cb3.Items.AddRange(Rows);
                cb3.SelectedIndex = 0;
                cb3.Size = new System.Drawing.Size(121, 20);
                cb3.Location = new System.Drawing.Point(610, 167 + 27 * widget_Number3);
                comboBox_Display3.Add(cb3);
                tabPage3.Controls.Add(cb3);
                
            }
        }
        /// <summary>
        /// Builds the tab-4 row using widget_Number4, tabPage4 and the tab-4 lists, in the same
        /// order and with the same positions as the other tabs.
        /// </summary>
        private void ADD_Element4()
        {

            // When widget_Number4 is 10, only the message is shown and no control is created.
            if (widget_Number4 == 10)
            {
                MessageBox.Show("Cannot add more elements");
            }
            else
            {
                
                // At the last allowed row, n = 10, the check box is at y = 439, the boxes at 437
                // and the labels at 440, and the caption reads "Element14name:".
                widget_Number4++;
                CheckBox cb1 = new CheckBox();
                cb1.Text = "Element" + (widget_Number4 + 4) + "name:";
                cb1.Font = new System.Drawing.Font("宋体", cb1.Font.Size, cb1.Font.Style);
                cb1.Font = new System.Drawing.Font(cb1.Font.FontFamily, 9, cb1.Font.Style);
                cb1.Location = new Point(4, 169 + 27 * widget_Number4);
                cb1.Size = new System.Drawing.Size(90, 16);
                // Index k in checkBox_Element4 pairs with index k in textBox_Content4,
                // textBox_Unit4, comboBox_ElementAddress4 and comboBox_Display4.
                checkBox_Element4.Add(cb1);
                tabPage4.Controls.Add(cb1);


                TextBox tb1 = new TextBox();
                tb1.Location = new Point(100, 167 + 27 * widget_Number4);
                tb1.Size = new System.Drawing.Size(100, 21);
                tb1.Font = new System.Drawing.Font("宋体", tb1.Font.Size, tb1.Font.Style);
                tb1.Font = new System.Drawing.Font(tb1.Font.FontFamily, 9, tb1.Font.Style);
                textBox_Content4.Add(tb1);
                tabPage4.Controls.Add(tb1);

                Label la1 = new Label();
                la1.Text = "Unit:";
                la1.Location = new Point(206, 170 + 27 * widget_Number4);
                la1.Size = new System.Drawing.Size(35, 12);
                la1.Font = new System.Drawing.Font("宋体", la1.Font.Size, la1.Font.Style);
                la1.Font = new System.Drawing.Font(la1.Font.FontFamily, 9, la1.Font.Style);
                tabPage4.Controls.Add(la1);


                TextBox tb6 = new TextBox();
                tb6.Location = new Point(247, 167 + 27 * widget_Number4);
                tb6.Size = new System.Drawing.Size(100, 21);
                tb6.Font = new System.Drawing.Font("宋体", tb6.Font.Size, tb6.Font.Style);
                tb6.Font = new System.Drawing.Font(tb6.Font.FontFamily, 9, tb6.Font.Style);
                textBox_Unit4.Add(tb6);
                tabPage4.Controls.Add(tb6);

                Label la2 = new Label();
                la2.Text = "Data point address:";
                la2.Location = new Point(353, 170 + 27 * widget_Number4);
                la2.Size = new System.Drawing.Size(59, 12);
                la2.Font = new System.Drawing.Font("宋体", la2.Font.Size, la2.Font.Style);
                la2.Font = new System.Drawing.Font(la2.Font.FontFamily, 9, la2.Font.Style);
                tabPage4.Controls.Add(la2);

                // This builds the same 261-item address list, with "AIN0" preselected.
                ComboBox cb2 = new ComboBox();
                int My_start = 0X4E20;
                string[] allindex = new string[] { "AIN0", "AIN1", "AIN2", "AIN3", "AIN4", "AIN5", "Temperature", "Humidity" };
                cb2.Items.Clear();
                cb2.Items.AddRange(allindex);

                for (var i = 0; i < 127; i++)
                {
                    cb2.Items.Add((My_start + i).ToString());
                }

                for (var i = 128; i < 254; i += 2)
                {

                    cb2.Items.Add((My_start + i).ToString());
                }

                for (var i = 256; i < 508; i += 4)
                {

                    cb2.Items.Add((My_start + i).ToString());
                }
                cb2.SelectedIndex = 0;
                cb2.Size = new System.Drawing.Size(121, 20);
                cb2.Location = new System.Drawing.Point(418, 167 + 27 * widget_Number4);
                comboBox_ElementAddress4.Add(cb2);
                tabPage4.Controls.Add(cb2);

                Label la3 = new Label();
                la3.Text = "Display area:";
                la3.Location = new Point(545, 170 + 27 * widget_Number4);
                la3.Size = new System.Drawing.Size(59, 12);
                la3.Font = new System.Drawing.Font("宋体", la3.Font.Size, la3.Font.Style);
                la3.Font = new System.Drawing.Font(la3.Font.FontFamily, 9, la3.Font.Style);
                tabPage4.Controls.Add(la3);


                ComboBox cb3 = new ComboBox();
                string[] Rows = new string[] { "Row 1", "Row 2", "Row 3", "Row 4" };
                cb3.Items.Clear();
                cb3.Items.AddRange(Rows);
                cb3.SelectedIndex = 0;
                cb3.Size = new System.Drawing.Size(121, 20);
                cb3.Location = new System.Drawing.Point(610, 167 + 27 * widget_Number4);
                // The display choice joins the tab-4 lists last, completing the row.
                comboBox_Display4.Add(cb3);
                tabPage4.Controls.Add(cb3);
                
            }
        }
        /// <summary>
        /// Builds the tab-5 row using widget_Number5, tabPage5 and the tab-5 lists, with the same
        /// controls, sizes and item lists as the other tabs.
        /// </summary>
        private void ADD_Element5()
        {

            // The limit check runs first, so the counter never moves on a click that is turned
            // away.
            if (widget_Number5 == 10)
            {
                MessageBox.Show("Cannot add more elements");
            }
            else
            {
                // For example, the fifth row here has n = 5, which puts the check box at y = 169 +
                // 135 = 304, the boxes at 302 and the labels at 305, and the caption reads
                // "Element9name:".
                widget_Number5++;
                CheckBox cb1 = new CheckBox();
                cb1.Text = "Element" + (widget_Number5 + 4) + "name:";
                cb1.Font = new System.Drawing.Font("宋体", cb1.Font.Size, cb1.Font.Style);
                cb1.Font = new System.Drawing.Font(cb1.Font.FontFamily, 9, cb1.Font.Style);
                cb1.Location = new Point(4, 169 + 27 * widget_Number5);
                cb1.Size = new System.Drawing.Size(90, 16);
                // This entry is appended at the row's index. The tab-5 labels stay out of every
                // list.
                checkBox_Element5.Add(cb1);
                tabPage5.Controls.Add(cb1);


                TextBox tb1 = new TextBox();
                tb1.Location = new Point(100, 167 + 27 * widget_Number5);
                tb1.Size = new System.Drawing.Size(100, 21);
                tb1.Font = new System.Drawing.Font("宋体", tb1.Font.Size, tb1.Font.Style);
                tb1.Font = new System.Drawing.Font(tb1.Font.FontFamily, 9, tb1.Font.Style);
                textBox_Content5.Add(tb1);
                tabPage5.Controls.Add(tb1);

                Label la1 = new Label();
                la1.Text = "Unit:";
                la1.Location = new Point(206, 170 + 27 * widget_Number5);
                la1.Size = new System.Drawing.Size(35, 12);
                la1.Font = new System.Drawing.Font("宋体", la1.Font.Size, la1.Font.Style);
                la1.Font = new System.Drawing.Font(la1.Font.FontFamily, 9, la1.Font.Style);
                tabPage5.Controls.Add(la1);


                TextBox tb6 = new TextBox();
                tb6.Location = new Point(247, 167 + 27 * widget_Number5);
                tb6.Size = new System.Drawing.Size(100, 21);
                tb6.Font = new System.Drawing.Font("宋体", tb6.Font.Size, tb6.Font.Style);
                tb6.Font = new System.Drawing.Font(tb6.Font.FontFamily, 9, tb6.Font.Style);
                textBox_Unit5.Add(tb6);
                tabPage5.Controls.Add(tb6);

                Label la2 = new Label();
                la2.Text = "Data point address:";
                la2.Location = new Point(353, 170 + 27 * widget_Number5);
                la2.Size = new System.Drawing.Size(59, 12);
                la2.Font = new System.Drawing.Font("宋体", la2.Font.Size, la2.Font.Style);
                la2.Font = new System.Drawing.Font(la2.Font.FontFamily, 9, la2.Font.Style);
                tabPage5.Controls.Add(la2);

                // Here too there are 8 named entries, then 127, 63 and 63 numeric entries counted
                // up from 20000.
                ComboBox cb2 = new ComboBox();
                int My_start = 0X4E20;
                string[] allindex = new string[] { "AIN0", "AIN1", "AIN2", "AIN3", "AIN4", "AIN5", "Temperature", "Humidity" };
                cb2.Items.Clear();
                cb2.Items.AddRange(allindex);

                for (var i = 0; i < 127; i++)
                {
                    cb2.Items.Add((My_start + i).ToString());
                }

                for (var i = 128; i < 254; i += 2)
                {

                    cb2.Items.Add((My_start + i).ToString());
                }

                for (var i = 256; i < 508; i += 4)
                {

                    cb2.Items.Add((My_start + i).ToString());
                }
                cb2.SelectedIndex = 0;
                cb2.Size = new System.Drawing.Size(121, 20);
                cb2.Location = new System.Drawing.Point(418, 167 + 27 * widget_Number5);
                comboBox_ElementAddress5.Add(cb2);
                tabPage5.Controls.Add(cb2);

                Label la3 = new Label();
                la3.Text = "Display area:";
                la3.Location = new Point(545, 170 + 27 * widget_Number5);
                la3.Size = new System.Drawing.Size(59, 12);
                la3.Font = new System.Drawing.Font("宋体", la3.Font.Size, la3.Font.Style);
                la3.Font = new System.Drawing.Font(la3.Font.FontFamily, 9, la3.Font.Style);
                tabPage5.Controls.Add(la3);


                ComboBox cb3 = new ComboBox();
                string[] Rows = new string[] { "Row 1", "Row 2", "Row 3", "Row 4" };
                cb3.Items.Clear();
                cb3.Items.AddRange(Rows);
                cb3.SelectedIndex = 0;
                cb3.Size = new System.Drawing.Size(121, 20);
                cb3.Location = new System.Drawing.Point(610, 167 + 27 * widget_Number5);
                // This is the final list append for the row, which keeps the five tab-5 lists the
                // same length.
                comboBox_Display5.Add(cb3);
                tabPage5.Controls.Add(cb3);
                
            }
        }
        /// <summary>
        /// Builds the tab-6 row using widget_Number6, tabPage6 and the tab-6 lists. Apart from
        /// those names it matches ADD_Element1 line for line.
        /// </summary>
        private void ADD_Element6()
        {

            // The cap of 10 applies to tab 6 on its own and does not depend on how many rows the
            // other tabs hold.
            if (widget_Number6 == 10)
            {
                MessageBox.Show("Cannot add more elements");
            }
            else
            {
                // For example, the seventh row here has n = 7, which gives y = 169 + 189 = 358 for
                // the check box, 356 for the boxes and 359 for the labels, and the caption
                // "Element11name:".
                widget_Number6++;
                CheckBox cb1 = new CheckBox();
                cb1.Text = "Element" + (widget_Number6 + 4) + "name:";
                cb1.Font = new System.Drawing.Font("宋体", cb1.Font.Size, cb1.Font.Style);
                cb1.Font = new System.Drawing.Font(cb1.Font.FontFamily, 9, cb1.Font.Style);
                cb1.Location = new Point(4, 169 + 27 * widget_Number6);
                cb1.Size = new System.Drawing.Size(90, 16);
                // This entry is appended at the same index as the rest of this row's tab-6 inputs.
                checkBox_Element6.Add(cb1);
                tabPage6.Controls.Add(cb1);


                TextBox tb1 = new TextBox();
                tb1.Location = new Point(100, 167 + 27 * widget_Number6);
                tb1.Size = new System.Drawing.Size(100, 21);
                tb1.Font = new System.Drawing.Font("宋体", tb1.Font.Size, tb1.Font.Style);
                tb1.Font = new System.Drawing.Font(tb1.Font.FontFamily, 9, tb1.Font.Style);
                textBox_Content6.Add(tb1);
                tabPage6.Controls.Add(tb1);

                Label la1 = new Label();
                la1.Text = "Unit:";
                la1.Location = new Point(206, 170 + 27 * widget_Number6);
                la1.Size = new System.Drawing.Size(35, 12);
                la1.Font = new System.Drawing.Font("宋体", la1.Font.Size, la1.Font.Style);
                la1.Font = new System.Drawing.Font(la1.Font.FontFamily, 9, la1.Font.Style);
                tabPage6.Controls.Add(la1);


                TextBox tb6 = new TextBox();
                tb6.Location = new Point(247, 167 + 27 * widget_Number6);
                tb6.Size = new System.Drawing.Size(100, 21);
                tb6.Font = new System.Drawing.Font("宋体", tb6.Font.Size, tb6.Font.Style);
                tb6.Font = new System.Drawing.Font(tb6.Font.FontFamily, 9, tb6.Font.Style);
                textBox_Unit6.Add(tb6);
                tabPage6.Controls.Add(tb6);

                Label la2 = new Label();
                la2.Text = "Data point address:";
                la2.Location = new Point(353, 170 + 27 * widget_Number6);
                la2.Size = new System.Drawing.Size(59, 12);
                la2.Font = new System.Drawing.Font("宋体", la2.Font.Size, la2.Font.Style);
                la2.Font = new System.Drawing.Font(la2.Font.FontFamily, 9, la2.Font.Style);
                tabPage6.Controls.Add(la2);

                // This builds the same address list as on every other tab: names at indexes 0 to
                // 7, then numeric entries from index 8 onward.
                ComboBox cb2 = new ComboBox();
                int My_start = 0X4E20;
                string[] allindex = new string[] { "AIN0", "AIN1", "AIN2", "AIN3", "AIN4", "AIN5", "Temperature", "Humidity" };
                cb2.Items.Clear();
                cb2.Items.AddRange(allindex);

                for (var i = 0; i < 127; i++)
                {
                    cb2.Items.Add((My_start + i).ToString());
                }

                for (var i = 128; i < 254; i += 2)
                {

                    cb2.Items.Add((My_start + i).ToString());
                }

                for (var i = 256; i < 508; i += 4)
                {

                    cb2.Items.Add((My_start + i).ToString());
                }
                cb2.SelectedIndex = 0;
                cb2.Size = new System.Drawing.Size(121, 20);
                cb2.Location = new System.Drawing.Point(418, 167 + 27 * widget_Number6);
                comboBox_ElementAddress6.Add(cb2);
                tabPage6.Controls.Add(cb2);

                Label la3 = new Label();
                la3.Text = "Display area:";
                la3.Location = new Point(545, 170 + 27 * widget_Number6);
                la3.Size = new System.Drawing.Size(59, 12);
                la3.Font = new System.Drawing.Font("宋体", la3.Font.Size, la3.Font.Style);
                la3.Font = new System.Drawing.Font(la3.Font.FontFamily, 9, la3.Font.Style);
                tabPage6.Controls.Add(la3);


                // The display choice defaults to "Row 1", and its index 0 to 3 matches the row
                // number minus one.
                ComboBox cb3 = new ComboBox();
                string[] Rows = new string[] { "Row 1", "Row 2", "Row 3", "Row 4" };
                cb3.Items.Clear();
                cb3.Items.AddRange(Rows);
                cb3.SelectedIndex = 0;
                cb3.Size = new System.Drawing.Size(121, 20);
                cb3.Location = new System.Drawing.Point(610, 167 + 27 * widget_Number6);
                // This completes the row in the tab-6 lists, which now each hold one entry per row
                // added on this tab.
                comboBox_Display6.Add(cb3);
                tabPage6.Controls.Add(cb3);
                
            }
        }
    }
}
