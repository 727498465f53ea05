/*
 * Holds the state of a partial Windows Forms window class: a remote MCU object, a MODBUS result,
 * and fields for Windows Forms controls. Two public properties expose the MCU object and the
 * result as plain get/set pass-throughs, so a read returns whatever was last assigned. Most
 * control fields follow a naming scheme of a group number from 1 to 8, then a row index from 0 to
 * 3, beside a block of settings controls prefixed g. Each field here is declared without an
 * initializer, so each holds its type's default value until it is assigned.
 */
using System.Windows.Forms;
using System.Threading;
//串口通讯
using System.IO.Ports;
//数据验证

using System.Runtime.Serialization.Formatters.Binary;

using MODBUS;

//应用内设定字体
using System.Drawing.Text;


namespace MelroVo
{
    public partial class Form_LED : Form
    {
        /// <summary>
        /// Backing store for objMCU. It keeps its type's default value until the property or this
        /// field is assigned, so reads before then must cope with that default.
        /// </summary>
        private RemoteMCU _objMCU;
        /// <summary>
        /// Backing store for ret. It works like the MCU field: it stays at its type's default value
        /// until it is set.
        /// </summary>
        private MODBUSRESULT _ret;
        //实例化textbox容器
        private TextBox[] textBoxes;

        /// <summary>
        /// Public handle for the remote MCU object. The accessors add no checks, so any value,
        /// including a default or null one, is accepted and returned unchanged.
        /// </summary>
        public RemoteMCU objMCU
        {
            // Stores the value directly, with no validation and no change notification, so nothing
            // on the form reacts to a new assignment by itself.
            set { _objMCU = value; }
            // Returns the stored field as it is; reading before any assignment yields the default
            // value.
            get { return _objMCU; }
        }

        /// <summary>
        /// Public handle for the MODBUS result. Like objMCU it is a bare pass-through, so the last
        /// write wins and nothing records earlier results.
        /// </summary>
        public MODBUSRESULT ret
        {
            // Plain assignment with no side effects; assigning through the property or to the
            // field directly gives the same state.
            set { _ret = value; }
            // Returns the last stored result, or the type's default value if none has been stored.
            get { return _ret; }
        }

        /// <summary>
        /// First of the controls prefixed g. Each CheckBox exposes a bool Checked, so code that
        /// reads these gets true or false and never an unset state.
        /// </summary>
        private CheckBox checkBox_gChangeOE;
        /// <summary>
        /// For ComboBox fields, SelectedIndex is -1 while nothing is selected, so any code that
        /// maps the selection to a value must handle -1 before indexing.
        /// </summary>
        private ComboBox comboBox_gChangeDataDirection;
        private CheckBox checkBox_gChangeData;
        private Label label_gChangeDataDirection;
        /// <summary>
        /// A brightness selection box; like the other g combo boxes it reports -1 from
        /// SelectedIndex until an item is chosen.
        /// </summary>
        private ComboBox comboBox_gBright;
        private Label label_gBright;
        private ComboBox comboBox_gLanguageType;
        private Label label_gLanguageType;
        private ComboBox comboBox_gLedSignColor;
        private Label label_gLedSignColor;
        /// <summary>
        /// Paired by name with label_gBrightMode below; the labels and inputs in this block are
        /// declared in mixed order, so search by suffix rather than relying on position.
        /// </summary>
        private ComboBox comboBox_gBrightMode;
        private ComboBox comboBox_gChangeScanHeight;
        private Label label_gBrightMode;
        private Label label_gChangeScanHeight;
        private ComboBox comboBox_gChangeScanMode;
        /// <summary>
        /// The width and height labels here pair by name with the two NumericUpDown fields declared
        /// further down.
        /// </summary>
        private Label label_gSignWidth;
        private Label label_gChangeScanMode;
        private Label label_gSignHeight;
        private Label label2;
        private ComboBox comboBox_gChangeColor;
        private Label label_gChangeColor;
        private TextBox textBox2;
        private Label label3;
        private TextBox textBox3;
        /// <summary>
        /// Combo boxes prefixed A_ form a separate small set beside the g controls.
        /// </summary>
        private ComboBox comboBox_A_Programspeed;
        private ComboBox comboBox_A_ProgramInMode;
        private Label label_A_ProgramInMode;
        private Label label_A_Programspeed;
        /// <summary>
        /// NumericUpDown.Value is a decimal, and assigning a value outside Minimum to Maximum
        /// throws ArgumentOutOfRangeException, so values read from a device must be range-checked
        /// or clamped before they are assigned.
        /// </summary>
        private NumericUpDown numericUpDown_gSignHeight;
        /// <summary>
        /// Same range rule as the height input: out-of-range assignments throw rather than clamp.
        /// </summary>
        private NumericUpDown numericUpDown_gSignWidth;
        /// <summary>
        /// Two panels; which controls they hold is set by their Controls collections, not by where
        /// they are declared here.
        /// </summary>
        private Panel panel_LED;
        private Panel panel2;
        /// <summary>
        /// Write and read buttons.
        /// </summary>
        private Button button_Write;
        private Button button_Read;
        /// <summary>
        /// Fully qualified because System.Threading is also imported and also defines a Timer type;
        /// a bare Timer would be ambiguous and would not compile. This WinForms timer raises Tick
        /// on the UI thread, so its handler may touch controls directly.
        /// </summary>
        private System.Windows.Forms.Timer timer_Display;
        /// <summary>
        /// The order of tabs comes from the order pages sit in the TabPages collection; these page
        /// fields are declared as 2, 3, 4, 1, and that order has no effect on the display.
        /// </summary>
        private TabControl Tab;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage1;
        /// <summary>
        /// Has a numeric name outside the group scheme.
        /// </summary>
        private CheckBox checkBox28;
        /// <summary>
        /// Start of group 1. Each group has an add button, four title check boxes, four element
        /// address boxes, four rows of display address, unit and content fields, a time check box
        /// and selector, and four title text boxes. Group 1's element check boxes are declared near
        /// the end of the field list instead of here.
        /// </summary>
        private Button button_AdditionElement1;
        /// <summary>
        /// The title check boxes are declared from row index 3 down to 0; the suffix, not the
        /// position, gives the row.
        /// </summary>
        private CheckBox checkBox_title1_3;
        private CheckBox checkBox_title1_2;
        private CheckBox checkBox_title1_1;
        private CheckBox checkBox_title1_0;
        /// <summary>
        /// The element address selectors use the same row suffix as the title check boxes, so row k
        /// of one matches row k of the other.
        /// </summary>
        private ComboBox comboBox_ElementAddress1_3;
        private ComboBox comboBox_ElementAddress1_2;
        private ComboBox comboBox_ElementAddress1_1;
        private ComboBox comboBox_ElementAddress1_0;
        /// <summary>
        /// Each row block runs: display address selector, two labels, unit text box, a label,
        /// content text box. The same layout repeats for rows 2, 1 and 0 below.
        /// </summary>
        private ComboBox comboBox_DisplayAddress1_3;
        private Label label18;
        private Label label19;
        private TextBox textBox_Unit1_3;
        private Label label21;
        private TextBox textBox_content1_3;
        private ComboBox comboBox_DisplayAddress1_2;
        private Label label13;
        private Label label14;
        private TextBox textBox_Unit1_2;
        private Label label16;
        private TextBox textBox_content1_2;
        private ComboBox comboBox_DisplayAddress1_1;
        private Label label8;
        private Label label9;
        private TextBox textBox_Unit1_1;
        private Label label11;
        private TextBox textBox_content1_1;
        private ComboBox comboBox_DisplayAddress1_0;
        private Label label7;
        private Label label6;
        private TextBox textBox_Unit1_0;
        private Label label4;
        private TextBox textBox_content1_0;
        /// <summary>
        /// Group-level controls follow the rows. comboBox_DisplayAddress1 has no row suffix, which
        /// tells it apart from the four per-row display address boxes above.
        /// </summary>
        private CheckBox checkBox_Time1;
        private ComboBox comboBox_DisplayAddress1;
        /// <summary>
        /// Group 1 uses this named label where the other groups use a numbered label in the same
        /// slot.
        /// </summary>
        private Label label_DisplayAddress;
        private ComboBox comboBox_time1;
        /// <summary>
        /// Group 1 title text boxes are declared as rows 3, 2, 0, 1; match them to rows by suffix.
        /// </summary>
        private TextBox textBox_Title1_3;
        private TextBox textBox_Title1_2;
        private TextBox textBox_Title1_0;
        private TextBox textBox_Title1_1;
        /// <summary>
        /// Group 3 is declared before groups 4 and 2, so the declaration order is 1, 3, 4, 2, then
        /// 5 to 8. Unlike group 1, group 3 has its element check boxes in place here.
        /// </summary>
        private Button button_AdditionElement3;
        private CheckBox checkBox_title3_3;
        private CheckBox checkBox_title3_2;
        private CheckBox checkBox_title3_1;
        private CheckBox checkBox_title3_0;
        /// <summary>
        /// Element check boxes of group 3, with the same row suffix as the title check boxes and
        /// address selectors above.
        /// </summary>
        private CheckBox checkBox_element3_3;
        private CheckBox checkBox_element3_2;
        private CheckBox checkBox_element3_1;
        private CheckBox checkBox_element3_0;
        private ComboBox comboBox_ElementAddress3_3;
        private ComboBox comboBox_ElementAddress3_2;
        private ComboBox comboBox_ElementAddress3_1;
        private ComboBox comboBox_ElementAddress3_0;
        private ComboBox comboBox_DisplayAddress3_3;
        private Label label36;
        private Label label37;
        private TextBox textBox_Unit3_3;
        private Label label39;
        private TextBox textBox_content3_3;
        private ComboBox comboBox_DisplayAddress3_2;
        private Label label40;
        private Label label41;
        private TextBox textBox_Unit3_2;
        private Label label43;
        private TextBox textBox_content3_2;
        private ComboBox comboBox_DisplayAddress3_1;
        private Label label44;
        private Label label45;
        private TextBox textBox_Unit3_1;
        private Label label47;
        private TextBox textBox_content3_1;
        private ComboBox comboBox_DisplayAddress3_0;
        private Label label48;
        private Label label49;
        private TextBox textBox_Unit3_0;
        private Label label51;
        private TextBox textBox_content3_0;
        /// <summary>
        /// Group 3 time check box, group display address selector, numbered label and time
        /// selector, matching the group 1 pattern.
        /// </summary>
        private CheckBox checkBox_Time3;
        private ComboBox comboBox_DisplayAddress3;
        private Label label52;
        private ComboBox comboBox_time3;
        private TextBox textBox_Title3_3;
        private TextBox textBox_Title3_2;
        private TextBox textBox_Title3_0;
        private TextBox textBox_Title3_1;
        /// <summary>
        /// Group 4, laid out like group 3.
        /// </summary>
        private Button button_AdditionElement4;
        private CheckBox checkBox_title4_3;
        private CheckBox checkBox_title4_2;
        private CheckBox checkBox_title4_1;
        private CheckBox checkBox_title4_0;
        private CheckBox checkBox_element4_3;
        private CheckBox checkBox_element4_2;
        private CheckBox checkBox_element4_1;
        private CheckBox checkBox_element4_0;
        private ComboBox comboBox_ElementAddress4_3;
        private ComboBox comboBox_ElementAddress4_2;
        private ComboBox comboBox_ElementAddress4_1;
        private ComboBox comboBox_ElementAddress4_0;
        private ComboBox comboBox_DisplayAddress4_3;
        private Label label53;
        private Label label54;
        private TextBox textBox_Unit4_3;
        private Label label56;
        private TextBox textBox_content4_3;
        private ComboBox comboBox_DisplayAddress4_2;
        private Label label57;
        private Label label58;
        private TextBox textBox_Unit4_2;
        private Label label60;
        private TextBox textBox_content4_2;
        private ComboBox comboBox_DisplayAddress4_1;
        private Label label61;
        private Label label62;
        private TextBox textBox_Unit4_1;
        private Label label64;
        private TextBox textBox_content4_1;
        private ComboBox comboBox_DisplayAddress4_0;
        private Label label65;
        private Label label66;
        private TextBox textBox_Unit4_0;
        private Label label68;
        private TextBox textBox_content4_0;
        /// <summary>
        /// Group 4 group-level controls.
        /// </summary>
        private CheckBox checkBox_Time4;
        private ComboBox comboBox_DisplayAddress4;
        private Label label69;
        private ComboBox comboBox_time4;
        private TextBox textBox_Title4_3;
        private TextBox textBox_Title4_2;
        private TextBox textBox_Title4_0;
        private TextBox textBox_Title4_1;
        /// <summary>
        /// Group 2, declared after group 4 but with the same layout.
        /// </summary>
        private Button button_AdditionElement2;
        private CheckBox checkBox_title2_3;
        private CheckBox checkBox_title2_2;
        private CheckBox checkBox_title2_1;
        private CheckBox checkBox_title2_0;
        private CheckBox checkBox_element2_3;
        private CheckBox checkBox_element2_2;
        private CheckBox checkBox_element2_1;
        private CheckBox checkBox_element2_0;
        private ComboBox comboBox_ElementAddress2_3;
        private ComboBox comboBox_ElementAddress2_2;
        private ComboBox comboBox_ElementAddress2_1;
        private ComboBox comboBox_ElementAddress2_0;
        private ComboBox comboBox_DisplayAddress2_3;
        private Label label1;
        private Label label12;
        private TextBox textBox_Unit2_3;
        private Label label22;
        private TextBox textBox_content2_3;
        private ComboBox comboBox_DisplayAddress2_2;
        private Label label23;
        private Label label24;
        private TextBox textBox_Unit2_2;
        private Label label26;
        private TextBox textBox_content2_2;
        private ComboBox comboBox_DisplayAddress2_1;
        private Label label27;
        private Label label28;
        private TextBox textBox_Unit2_1;
        private Label label30;
        private TextBox textBox_content2_1;
        private ComboBox comboBox_DisplayAddress2_0;
        private Label label31;
        private Label label32;
        private TextBox textBox_Unit2_0;
        private Label label34;
        private TextBox textBox_content2_0;
        /// <summary>
        /// Group 2 group-level controls, followed by its title text boxes in the order 3, 2, 0, 1.
        /// </summary>
        private CheckBox checkBox_Time2;
        private ComboBox comboBox_DisplayAddress2;
        private Label label35;
        private ComboBox comboBox_time2;
        private TextBox textBox_Title2_3;
        private TextBox textBox_Title2_2;
        private TextBox textBox_Title2_0;
        private TextBox textBox_Title2_1;
        /// <summary>
        /// tabPage5 is declared just before the group 5 fields. Being declared nearby does not
        /// place controls on it; that depends on which Controls collection each control is added
        /// to.
        /// </summary>
        private TabPage tabPage5;
        /// <summary>
        /// Group 5, with the same layout as groups 2 to 4.
        /// </summary>
        private Button button_AdditionElement5;
        private CheckBox checkBox_title5_3;
        private CheckBox checkBox_title5_2;
        private CheckBox checkBox_title5_1;
        private CheckBox checkBox_title5_0;
        private CheckBox checkBox_element5_3;
        private CheckBox checkBox_element5_2;
        private CheckBox checkBox_element5_1;
        private CheckBox checkBox_element5_0;
        private ComboBox comboBox_ElementAddress5_3;
        private ComboBox comboBox_ElementAddress5_2;
        private ComboBox comboBox_ElementAddress5_1;
        private ComboBox comboBox_ElementAddress5_0;
        private ComboBox comboBox_DisplayAddress5_3;
        private Label label70;
        private Label label71;
        private TextBox textBox_Unit5_3;
        private Label label73;
        private TextBox textBox_content5_3;
        private ComboBox comboBox_DisplayAddress5_2;
        private Label label74;
        private Label label75;
        private TextBox textBox_Unit5_2;
        private Label label77;
        private TextBox textBox_content5_2;
        private ComboBox comboBox_DisplayAddress5_1;
        private Label label78;
        private Label label79;
        private TextBox textBox_Unit5_1;
        private Label label81;
        private TextBox textBox_content5_1;
        private ComboBox comboBox_DisplayAddress5_0;
        private Label label82;
        private Label label83;
        private TextBox textBox_Unit5_0;
        private Label label85;
        private TextBox textBox_content5_0;
        private CheckBox checkBox_Time5;
        private ComboBox comboBox_DisplayAddress5;
        private Label label86;
        private ComboBox comboBox_time5;
        private TextBox textBox_Title5_3;
        private TextBox textBox_Title5_2;
        private TextBox textBox_Title5_0;
        private TextBox textBox_Title5_1;
        /// <summary>
        /// tabPage6, followed by group 6 with the same structure.
        /// </summary>
        private TabPage tabPage6;
        private Button button_AdditionElement6;
        private CheckBox checkBox_title6_3;
        private CheckBox checkBox_title6_2;
        private CheckBox checkBox_title6_1;
        private CheckBox checkBox_title6_0;
        private CheckBox checkBox_element6_3;
        private CheckBox checkBox_element6_2;
        private CheckBox checkBox_element6_1;
        private CheckBox checkBox_element6_0;
        private ComboBox comboBox_ElementAddress6_3;
        private ComboBox comboBox_ElementAddress6_2;
        private ComboBox comboBox_ElementAddress6_1;
        private ComboBox comboBox_ElementAddress6_0;
        private ComboBox comboBox_DisplayAddress6_3;
        private Label label87;
        private Label label88;
        private TextBox textBox_Unit6_3;
        private Label label90;
        private TextBox textBox_content6_3;
        private ComboBox comboBox_DisplayAddress6_2;
        private Label label91;
        private Label label92;
        private TextBox textBox_Unit6_2;
        private Label label94;
        private TextBox textBox_content6_2;
        private ComboBox comboBox_DisplayAddress6_1;
        private Label label95;
        private Label label96;
        private TextBox textBox_Unit6_1;
        private Label label98;
        private TextBox textBox_content6_1;
        private ComboBox comboBox_DisplayAddress6_0;
        private Label label99;
        private Label label100;
        private TextBox textBox_Unit6_0;
        private Label label102;
        private TextBox textBox_content6_0;
        private CheckBox checkBox_Time6;
        private ComboBox comboBox_DisplayAddress6;
        private Label label103;
        private ComboBox comboBox_time6;
        private TextBox textBox_Title6_3;
        private TextBox textBox_Title6_2;
        private TextBox textBox_Title6_0;
        private TextBox textBox_Title6_1;
        /// <summary>
        /// tabPage7, followed by group 7.
        /// </summary>
        private TabPage tabPage7;
        private Button button_AdditionElement7;
        private CheckBox checkBox_title7_3;
        private CheckBox checkBox_title7_2;
        private CheckBox checkBox_title7_1;
        private CheckBox checkBox_title7_0;
        private CheckBox checkBox_element7_3;
        private CheckBox checkBox_element7_2;
        private CheckBox checkBox_element7_1;
        private CheckBox checkBox_element7_0;
        private ComboBox comboBox_ElementAddress7_3;
        private ComboBox comboBox_ElementAddress7_2;
        private ComboBox comboBox_ElementAddress7_1;
        private ComboBox comboBox_ElementAddress7_0;
        private ComboBox comboBox_DisplayAddress7_3;
        private Label label104;
        private Label label105;
        private TextBox textBox_Unit7_3;
        private Label label107;
        private TextBox textBox_content7_3;
        private ComboBox comboBox_DisplayAddress7_2;
        private Label label108;
        private Label label109;
        private TextBox textBox_Unit7_2;
        private Label label111;
        private TextBox textBox_content7_2;
        private ComboBox comboBox_DisplayAddress7_1;
        private Label label112;
        private Label label113;
        private TextBox textBox_Unit7_1;
        private Label label115;
        private TextBox textBox_content7_1;
        private ComboBox comboBox_DisplayAddress7_0;
        private Label label116;
        private Label label117;
        private TextBox textBox_Unit7_0;
        private Label label119;
        private TextBox textBox_content7_0;
        private CheckBox checkBox_Time7;
        private ComboBox comboBox_DisplayAddress7;
        private Label label120;
        private ComboBox comboBox_time7;
        private TextBox textBox_Title7_3;
        private TextBox textBox_Title7_2;
        private TextBox textBox_Title7_0;
        private TextBox textBox_Title7_1;
        /// <summary>
        /// tabPage8, followed by group 8, the last numbered group.
        /// </summary>
        private TabPage tabPage8;
        private Button button_AdditionElement8;
        private CheckBox checkBox_title8_3;
        private CheckBox checkBox_title8_2;
        private CheckBox checkBox_title8_1;
        private CheckBox checkBox_title8_0;
        private CheckBox checkBox_element8_3;
        private CheckBox checkBox_element8_2;
        private CheckBox checkBox_element8_1;
        private CheckBox checkBox_element8_0;
        private ComboBox comboBox_ElementAddress8_3;
        private ComboBox comboBox_ElementAddress8_2;
        private ComboBox comboBox_ElementAddress8_1;
        private ComboBox comboBox_ElementAddress8_0;
        private ComboBox comboBox_DisplayAddress8_3;
        private Label label121;
        private Label label122;
        private TextBox textBox_Unit8_3;
        private Label label124;
        private TextBox textBox_content8_3;
        private ComboBox comboBox_DisplayAddress8_2;
        private Label label125;
        private Label label126;
        private TextBox textBox_Unit8_2;
        private Label label128;
        private TextBox textBox_content8_2;
        private ComboBox comboBox_DisplayAddress8_1;
        private Label label129;
        private Label label130;
        private TextBox textBox_Unit8_1;
        private Label label132;
        private TextBox textBox_content8_1;
        private ComboBox comboBox_DisplayAddress8_0;
        private Label label133;
        private Label label134;
        private TextBox textBox_Unit8_0;
        private Label label136;
        private TextBox textBox_content8_0;
        /// <summary>
        /// Group 8 group-level controls, followed by its title text boxes.
        /// </summary>
        private CheckBox checkBox_Time8;
        private ComboBox comboBox_DisplayAddress8;
        private Label label137;
        private ComboBox comboBox_time8;
        private TextBox textBox_Title8_3;
        private TextBox textBox_Title8_2;
        private TextBox textBox_Title8_0;
        private TextBox textBox_Title8_1;
        /// <summary>
        /// The per-row title selectors for all eight groups are collected in this block rather than
        /// inside each group. Within a group the row order varies (for example 3, 1, 0, 2 for group
        /// 1 and 1, 2, 0, 3 for group 5), and each selector is followed by a numbered label.
        /// </summary>
        private ComboBox comboBox_Title1_3;
        private Label label20;
        private ComboBox comboBox_Title1_1;
        private Label label15;
        private ComboBox comboBox_Title1_0;
        private Label label10;
        private ComboBox comboBox_Title1_2;
        private Label label5;
        /// <summary>
        /// Group 2 title selectors with their labels.
        /// </summary>
        private ComboBox comboBox_Title2_3;
        private Label label33;
        private ComboBox comboBox_Title2_1;
        private Label label29;
        private ComboBox comboBox_Title2_0;
        private Label label25;
        private ComboBox comboBox_Title2_2;
        private Label label17;
        /// <summary>
        /// Group 3 title selectors, declared as rows 3, 1, 2, 0.
        /// </summary>
        private ComboBox comboBox_Title3_3;
        private Label label181;
        private ComboBox comboBox_Title3_1;
        private Label label180;
        private ComboBox comboBox_Title3_2;
        private Label label179;
        private ComboBox comboBox_Title3_0;
        private Label label178;
        /// <summary>
        /// Group 4 title selectors, in the same row order as group 3.
        /// </summary>
        private ComboBox comboBox_Title4_3;
        private Label label185;
        private ComboBox comboBox_Title4_1;
        private Label label184;
        private ComboBox comboBox_Title4_2;
        private Label label183;
        private ComboBox comboBox_Title4_0;
        private Label label182;
        /// <summary>
        /// Group 5 title selectors, declared as rows 1, 2, 0, 3.
        /// </summary>
        private ComboBox comboBox_Title5_1;
        private Label label63;
        private ComboBox comboBox_Title5_2;
        private Label label59;
        private ComboBox comboBox_Title5_0;
        private Label label55;
        private ComboBox comboBox_Title5_3;
        private Label label67;
        /// <summary>
        /// Groups 6 to 8 title selectors, each declared as rows 3, 1, 2, 0.
        /// </summary>
        private ComboBox comboBox_Title6_3;
        private Label label84;
        private ComboBox comboBox_Title6_1;
        private Label label80;
        private ComboBox comboBox_Title6_2;
        private Label label76;
        private ComboBox comboBox_Title6_0;
        private Label label72;
        private ComboBox comboBox_Title7_3;
        private Label label101;
        private ComboBox comboBox_Title7_1;
        private Label label97;
        private ComboBox comboBox_Title7_2;
        private Label label93;
        private ComboBox comboBox_Title7_0;
        private Label label89;
        private ComboBox comboBox_Title8_3;
        private Label label135;
        private ComboBox comboBox_Title8_1;
        private Label label131;
        private ComboBox comboBox_Title8_2;
        private Label label127;
        private ComboBox comboBox_Title8_0;
        private Label label123;
        /// <summary>
        /// Group 1 element check boxes, which correspond to the checkBox_elementN_k fields declared
        /// inside the other groups.
        /// </summary>
        private CheckBox checkBox_element1_3;
        private CheckBox checkBox_element1_2;
        private CheckBox checkBox_element1_1;
        private CheckBox checkBox_element1_0;
        /// <summary>
        /// Numbered labels with no input paired by name; their role is not shown by their names.
        /// </summary>
        private Label label38;
        private Label label42;
        private Label label46;
        private Label label50;
        private Label label106;
        private Label label110;
        private Label label114;
        private Label label118;
        private Label label139;
        /// <summary>
        /// Last field of this part of the class.
        /// </summary>
        private Label label138;
    }
}
