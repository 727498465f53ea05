/*
 * Sets up the option lists and per-row control lists of a display editor form with eight pages of
 * four rows each. The constructor runs the designer setup first. Form1_Load then fills each combo
 * box with its choices and selects item 0. It also finds every row's checkbox, content, unit,
 * address and display controls by their "n_m" names and appends them to five parallel lists per
 * page. Controls at the same index across one page's five lists belong to the same row.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO.MemoryMappedFiles;
using System.Runtime.InteropServices.ComTypes;


namespace MelroVo
{
    public partial class Form_LED : Form
    {
        /// <summary>
        /// Page-level control lists, one per kind of control. Form1_Load leaves these six lists
        /// empty and reaches the same controls through Controls.Find instead.
        /// </summary>
        private List<TextBox> textBox_Title = new List<TextBox>();
        private List<CheckBox> checkBox_title = new List<CheckBox>();
        private List<CheckBox> checkBox_Time = new List<CheckBox>();
        private List<ComboBox> comboBox_time = new List<ComboBox>();
        private List<ComboBox> comboBox_DisplayAddress = new List<ComboBox>();
        private List<ComboBox> comboBox_Title = new List<ComboBox>();

        /// <summary>
        /// Row controls of page 1. Form1_Load appends designer rows 1_0 to 1_3 at indexes 0 to 3 of
        /// each of the five lists, so index m in every list is the same row. Pages 2 to 8 below use
        /// the same layout.
        /// </summary>
        private List<CheckBox> checkBox_Element1 = new List<CheckBox>();
        private List<TextBox> textBox_Content1 = new List<TextBox>();
        private List<TextBox> textBox_Unit1 = new List<TextBox>();
        private List<ComboBox> comboBox_ElementAddress1 = new List<ComboBox>();
        private List<ComboBox> comboBox_Display1 = new List<ComboBox>();

        private List<CheckBox> checkBox_Element2 = new List<CheckBox>();
        private List<TextBox> textBox_Content2 = new List<TextBox>();
        private List<TextBox> textBox_Unit2 = new List<TextBox>();
        private List<ComboBox> comboBox_ElementAddress2 = new List<ComboBox>();
        private List<ComboBox> comboBox_Display2 = new List<ComboBox>();

        private List<CheckBox> checkBox_Element3 = new List<CheckBox>();
        private List<TextBox> textBox_Content3 = new List<TextBox>();
        private List<TextBox> textBox_Unit3 = new List<TextBox>();
        private List<ComboBox> comboBox_ElementAddress3 = new List<ComboBox>();
        private List<ComboBox> comboBox_Display3 = new List<ComboBox>();

        private List<CheckBox> checkBox_Element4 = new List<CheckBox>();
        private List<TextBox> textBox_Content4 = new List<TextBox>();
        private List<TextBox> textBox_Unit4 = new List<TextBox>();
        private List<ComboBox> comboBox_ElementAddress4 = new List<ComboBox>();
        private List<ComboBox> comboBox_Display4 = new List<ComboBox>();

        private List<CheckBox> checkBox_Element5 = new List<CheckBox>();
        private List<TextBox> textBox_Content5 = new List<TextBox>();
        private List<TextBox> textBox_Unit5 = new List<TextBox>();
        private List<ComboBox> comboBox_ElementAddress5 = new List<ComboBox>();
        private List<ComboBox> comboBox_Display5 = new List<ComboBox>();

        private List<CheckBox> checkBox_Element6 = new List<CheckBox>();
        private List<TextBox> textBox_Content6 = new List<TextBox>();
        private List<TextBox> textBox_Unit6 = new List<TextBox>();
        private List<ComboBox> comboBox_ElementAddress6 = new List<ComboBox>();
        private List<ComboBox> comboBox_Display6 = new List<ComboBox>();

        private List<CheckBox> checkBox_Element7 = new List<CheckBox>();
        private List<TextBox> textBox_Content7 = new List<TextBox>();
        private List<TextBox> textBox_Unit7 = new List<TextBox>();
        private List<ComboBox> comboBox_ElementAddress7 = new List<ComboBox>();
        private List<ComboBox> comboBox_Display7 = new List<ComboBox>();

        private List<CheckBox> checkBox_Element8 = new List<CheckBox>();
        private List<TextBox> textBox_Content8 = new List<TextBox>();
        private List<TextBox> textBox_Unit8 = new List<TextBox>();
        private List<ComboBox> comboBox_ElementAddress8 = new List<ComboBox>();
        private List<ComboBox> comboBox_Display8 = new List<ComboBox>();

        //Textbox旧值
        private List<string> Textboxes_Text = new List<string>();

        /// <summary>
        /// The suffix follows the page_row pattern of the control names: page 1 to 8, row 0 to 3.
        /// That gives 32 title strings and 32 element strings, all starting empty rather than null.
        /// </summary>
        private string Title_Text1_0 = "";
        private string Title_Text1_1 = "";
        private string Title_Text1_2 = "";
        private string Title_Text1_3 = "";
        private string Title_Text2_0 = "";
        private string Title_Text2_1 = "";
        private string Title_Text2_2 = "";
        private string Title_Text2_3 = "";
        private string Title_Text3_0 = "";
        private string Title_Text3_1 = "";
        private string Title_Text3_2 = "";
        private string Title_Text3_3 = "";
        private string Title_Text4_0 = "";
        private string Title_Text4_1 = "";
        private string Title_Text4_2 = "";
        private string Title_Text4_3 = "";
        private string Title_Text5_0 = "";
        private string Title_Text5_1 = "";
        private string Title_Text5_2 = "";
        private string Title_Text5_3 = "";
        private string Title_Text6_0 = "";
        private string Title_Text6_1 = "";
        private string Title_Text6_2 = "";
        private string Title_Text6_3 = "";
        private string Title_Text7_0 = "";
        private string Title_Text7_1 = "";
        private string Title_Text7_2 = "";
        private string Title_Text7_3 = "";
        private string Title_Text8_0 = "";
        private string Title_Text8_1 = "";
        private string Title_Text8_2 = "";
        private string Title_Text8_3 = "";

        private string Element_text1_0 = "";
        private string Element_text1_1 = "";
        private string Element_text1_2 = "";
        private string Element_text1_3 = "";
        private string Element_text2_0 = "";
        private string Element_text2_1 = "";
        private string Element_text2_2 = "";
        private string Element_text2_3 = "";
        private string Element_text3_0 = "";
        private string Element_text3_1 = "";
        private string Element_text3_2 = "";
        private string Element_text3_3 = "";
        private string Element_text4_0 = "";
        private string Element_text4_1 = "";
        private string Element_text4_2 = "";
        private string Element_text4_3 = "";
        private string Element_text5_0 = "";
        private string Element_text5_1 = "";
        private string Element_text5_2 = "";
        private string Element_text5_3 = "";
        private string Element_text6_0 = "";
        private string Element_text6_1 = "";
        private string Element_text6_2 = "";
        private string Element_text6_3 = "";
        private string Element_text7_0 = "";
        private string Element_text7_1 = "";
        private string Element_text7_2 = "";
        private string Element_text7_3 = "";
        private string Element_text8_0 = "";
        private string Element_text8_1 = "";
        private string Element_text8_2 = "";
        private string Element_text8_3 = "";

        /// <summary>
        /// One counter per page, each starting at 0.
        /// </summary>
        private int widget_Number1 = 0;
        private int widget_Number2 = 0;
        private int widget_Number3 = 0;
        private int widget_Number4 = 0;
        private int widget_Number5 = 0;
        private int widget_Number6 = 0;
        private int widget_Number7 = 0;
        private int widget_Number8 = 0;
        private System.ComponentModel.IContainer components = null;

        public Form_LED()
        {
            // This must run before Form1_Load, which looks controls up by name and would find none
            // before the designer creates them. Field initializers have already created the empty
            // lists by this point.
            InitializeComponent();
            Form1_Load();
        }

        /// <summary>
        /// Fills the combo boxes the designer leaves empty (each item is the value the code sends
        /// or reads for it) and selects their first item, puts the four designer rows of each page
        /// at the head of that page's row lists (ADD_Element adds the rows after them), and draws
        /// the preview.
        /// </summary>
        private void Form1_Load()
        {
            // 发送 SelectedIndex+48 的数字字符，或 SelectedIndex 本身
            foreach (ComboBox cb in new ComboBox[] { comboBox_gLedSignColor, comboBox_gChangeColor, comboBox_gChangeScanMode,
                comboBox_gChangeScanHeight, comboBox_gChangeDataDirection, comboBox_gBright, comboBox_gLanguageType,
                comboBox_A_ProgramInMode, comboBox_A_Programspeed })
            {
                // Each box gets "0" to "9", so an item's text equals its index. For example, index
                // 3 shows "3" and is sent as 3+48 = 51, the character '3'.
                for (int i = 0; i < 10; i++) cb.Items.Add(i.ToString());
                cb.SelectedIndex = 0;
            }
            // 发送 SelectedIndex+1
            for (int i = 1; i <= 10; i++) comboBox_gBrightMode.Items.Add(i.ToString());
            // Index 0 shows "1", and index+1 gives 1, so the shown text and the sent value agree
            // for every item.
            comboBox_gBrightMode.SelectedIndex = 0;

            // Shared by the page-level and per-row display selectors; index 0 to 3 maps to "Row 1"
            // to "Row 4".
            string[] Rows = new string[] { "Row 1", "Row 2", "Row 3", "Row 4" };
            // 时间格式: 预览用 Text, 发送 /TC+SelectedIndex
            string[] Times = new string[] { "HH:mm:ss", "HH:mm", "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss" };
            // 数据点地址: 同 ADD_Element
            List<string> allindex = new List<string> { "AIN0", "AIN1", "AIN2", "AIN3", "AIN4", "AIN5", "Temperature", "Humidity" };
            // 0X4E20 is 20000, so this adds 20000 to 20126 (127 entries). The next loop adds 20128
            // to 20252 in steps of 2 (63 entries), and the last adds 20256 to 20504 in steps of 4
            // (63 entries). That makes 261 items with the eight named ones first; item index 8 is
            // the decimal string "20000".
            for (int i = 0; i < 127; i++) allindex.Add((0X4E20 + i).ToString());
            for (int i = 128; i < 254; i += 2) allindex.Add((0X4E20 + i).ToString());
            for (int i = 256; i < 508; i += 4) allindex.Add((0X4E20 + i).ToString());

            // Arrays of the page lists, so page n uses index n-1 and one loop serves all eight
            // pages.
            List<CheckBox>[] Elements = { checkBox_Element1, checkBox_Element2, checkBox_Element3, checkBox_Element4, checkBox_Element5, checkBox_Element6, checkBox_Element7, checkBox_Element8 };
            List<TextBox>[] Contents = { textBox_Content1, textBox_Content2, textBox_Content3, textBox_Content4, textBox_Content5, textBox_Content6, textBox_Content7, textBox_Content8 };
            List<TextBox>[] Units = { textBox_Unit1, textBox_Unit2, textBox_Unit3, textBox_Unit4, textBox_Unit5, textBox_Unit6, textBox_Unit7, textBox_Unit8 };
            List<ComboBox>[] Addresses = { comboBox_ElementAddress1, comboBox_ElementAddress2, comboBox_ElementAddress3, comboBox_ElementAddress4, comboBox_ElementAddress5, comboBox_ElementAddress6, comboBox_ElementAddress7, comboBox_ElementAddress8 };
            List<ComboBox>[] Displays = { comboBox_Display1, comboBox_Display2, comboBox_Display3, comboBox_Display4, comboBox_Display5, comboBox_Display6, comboBox_Display7, comboBox_Display8 };
            for (int n = 1; n <= 8; n++)
            {
                // Passing true makes Controls.Find search nested containers as well. Taking [0]
                // throws IndexOutOfRangeException if no control has that name, and the cast throws
                // if the control is of another type.
                ComboBox time = (ComboBox)Controls.Find("comboBox_time" + n, true)[0];
                ComboBox line = (ComboBox)Controls.Find("comboBox_DisplayAddress" + n, true)[0];
                time.Items.AddRange(Times);
                line.Items.AddRange(Rows);
                // The chained assignment selects item 0 in both boxes. It has to follow AddRange,
                // because setting SelectedIndex to 0 on an empty box throws
                // ArgumentOutOfRangeException.
                time.SelectedIndex = line.SelectedIndex = 0;
                for (int m = 0; m < 4; m++)
                {
                    // Row key such as "3_2" for page 3, row 2, used to build every control name of
                    // that row.
                    string row = n + "_" + m;
                    ComboBox effect = (ComboBox)Controls.Find("comboBox_Title" + row, true)[0];
                    // Effect choices "1" to "10", with the first selected.
                    for (int i = 1; i <= 10; i++) effect.Items.Add(i.ToString());
                    effect.SelectedIndex = 0;
                    Elements[n - 1].Add((CheckBox)Controls.Find("checkBox_element" + row, true)[0]);
                    Contents[n - 1].Add((TextBox)Controls.Find("textBox_content" + row, true)[0]);
                    Units[n - 1].Add((TextBox)Controls.Find("textBox_Unit" + row, true)[0]);
                    Addresses[n - 1].Add((ComboBox)Controls.Find("comboBox_ElementAddress" + row, true)[0]);
                    // Each list starts empty and gains one entry per pass, so after the Add above,
                    // index m is the box just added. The same 261 address items are added to all
                    // 32 address boxes.
                    Addresses[n - 1][m].Items.AddRange(allindex.ToArray());
                    Displays[n - 1].Add((ComboBox)Controls.Find("comboBox_DisplayAddress" + row, true)[0]);
                    Displays[n - 1][m].Items.AddRange(Rows);
                    // Same order rule as at the page level: items first, then the selection.
                    Addresses[n - 1][m].SelectedIndex = Displays[n - 1][m].SelectedIndex = 0;
                }
            }
            // Called last, once every combo box has a selected item and every row list holds its
            // four designer rows.
            LED_Display();
        }
    }
}
