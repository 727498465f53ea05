/*
 * A Windows Forms dialog that moves RemoteMCU.MASTER1, a sixteen-channel table, between the device
 * and a grid of per-channel controls. Set objMCU before either button is clicked: both handlers
 * use _objMCU with no null check. A missing device object is caught and shown as the data format
 * warning. Read calls MASTER1.Read and runs putdata only on OK. Write runs getdata first and sends
 * MASTER1.Write only if that returns. Each handler stores its result in ret, where the form's
 * owner can check the outcome of the last button press.
 */
using System;
using System.Windows.Forms;

namespace MelroVo
{
    /// <summary>
    /// The master polling table: sixteen channels of RemoteMCU.MASTER1. Read shows the device's
    /// table, Save writes the controls back.
    /// </summary>
    public partial class RTU_MASTER : Form
    {
        /// <summary>
        /// InitializeComponent must run before any control field below is used, because until it
        /// runs every one of them is null.
        /// </summary>
        public RTU_MASTER()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Backing field for objMCU; both click handlers go through it to reach MASTER1, and
        /// nothing in this class assigns it except the setter.
        /// </summary>
        private RemoteMCU _objMCU;
        /// <summary>
        /// Plain get/set with no validation, so assigning null is accepted here and only fails
        /// later inside the click handlers' try blocks.
        /// </summary>
        public RemoteMCU objMCU
        {
            get { return _objMCU; }
            set { _objMCU = value; }
        }

        /// <summary>
        /// Result of the most recent Read or Write; if MASTER1.Read or getdata throws, the
        /// assignment is skipped and the previous result stays.
        /// </summary>
        private MODBUSRESULT _ret;
        /// <summary>
        /// Public so the owner can read the last outcome; writing it from outside does not reach
        /// the device.
        /// </summary>
        public MODBUSRESULT ret
        {
            get { return _ret; }
            set { _ret = value; }
        }

        /// <summary>
        /// Cast first, outside the try, so wiring this handler to anything but a Button throws
        /// InvalidCastException before the button is disabled.
        /// </summary>
        private void Read_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            // Disabled for the whole synchronous call and re-enabled after the try/catch, on the
            // success path and the exception path alike.
            btn.Enabled = false;
            try
            {
                // Blocking call on the UI thread; the form does not repaint or respond until
                // MASTER1.Read returns or throws.
                _ret = _objMCU.MASTER1.Read();
                // The result window is created only after the read returns, so a read that throws
                // shows the warning box instead of this window.
                frmShowMsg fm = new frmShowMsg();
                // putdata runs only when the result is OK, so a failed read leaves the controls
                // without new data and only the failure text is shown.
                if (_ret == MODBUSRESULT.OK) { putdata(); fm.Msg = fsD.s("ds_Readthesuccess"); } else fm.Msg = fsD.s("ds_Readfailure");
                // Shown modeless with this form as owner, so the handler continues and re-enables
                // the button while the message is still visible.
                fm.Show(this);
            }
            catch
            {
                // Every exception from the read, from putdata, or from a null objMCU ends here
                // with the same data format warning.
                MessageBox.Show(this, fsD.s("ds_Dataformaterror"), fsD.s("ds_hint"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Always reached, since the catch above swallows everything, so the button cannot stay
            // disabled after an exception.
            btn.Enabled = true;
        }

        /// <summary>
        /// Same cast-then-disable pattern as Read_Click, with the steps reversed: controls to table
        /// first, then table to device.
        /// </summary>
        private void Write_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.Enabled = false;
            try
            {
                // Runs before the device call; if it throws, MASTER1.Write is never sent and _ret
                // keeps its earlier value.
                getdata();
                // Sends only what getdata left in MASTER1; the result decides which message is
                // shown, and the controls are not refreshed from the device afterwards.
                _ret = _objMCU.MASTER1.Write();
                frmShowMsg fm = new frmShowMsg();
                // Any result other than OK, whatever its cause, gets the same write-failed text.
                fm.Msg = (_ret == MODBUSRESULT.OK) ? fsD.s("ds_Writesuccess") : fsD.s("ds_Writefailed");
                fm.Show(this);
            }
            catch
            {
                // Also catches a failure inside getdata, so a bad value in a control is reported
                // without anything being sent.
                MessageBox.Show(this, fsD.s("ds_Dataformaterror"), fsD.s("ds_hint"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Reached on both paths because the catch does not rethrow.
            btn.Enabled = true;
        }

        /// <summary>
        /// Load does nothing, so the controls show whatever state they were built with until Read
        /// succeeds.
        /// </summary>
        private void RTU_MASTER_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This handler and the four below are empty; Read and Write do not depend on any of them.
        /// </summary>
        private void label5_Click(object sender, EventArgs e)
        {
        }

        private void checkBox13_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void textBox60_TextChanged(object sender, EventArgs e)
        {
        }

        private void Channel1_TextChanged(object sender, EventArgs e)
        {
        }

        private void Control1_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Caption labels; label11 is declared separately at the end of the list, and the order of
        /// field declarations has no effect on behaviour.
        /// </summary>
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// RegisterBox1 to RegisterBox15 are here and RegisterBox16 is declared near the end, which
        /// still gives sixteen boxes, one per numbered channel.
        /// </summary>
        private System.Windows.Forms.CheckBox RegisterBox1;
        private System.Windows.Forms.CheckBox RegisterBox2;
        private System.Windows.Forms.CheckBox RegisterBox3;
        private System.Windows.Forms.CheckBox RegisterBox4;
        private System.Windows.Forms.CheckBox RegisterBox5;
        private System.Windows.Forms.CheckBox RegisterBox6;
        private System.Windows.Forms.CheckBox RegisterBox7;
        private System.Windows.Forms.CheckBox RegisterBox8;
        private System.Windows.Forms.CheckBox RegisterBox9;
        private System.Windows.Forms.CheckBox RegisterBox10;
        private System.Windows.Forms.CheckBox RegisterBox11;
        private System.Windows.Forms.CheckBox RegisterBox12;
        private System.Windows.Forms.CheckBox RegisterBox13;
        private System.Windows.Forms.CheckBox RegisterBox14;
        private System.Windows.Forms.CheckBox RegisterBox15;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Thirty-two combo boxes, comboBox48 down to comboBox17; the other sixteen, comboBox16
        /// down to comboBox1, are declared further down.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox48;
        private System.Windows.Forms.ComboBox comboBox47;
        private System.Windows.Forms.ComboBox comboBox46;
        private System.Windows.Forms.ComboBox comboBox45;
        private System.Windows.Forms.ComboBox comboBox44;
        private System.Windows.Forms.ComboBox comboBox43;
        private System.Windows.Forms.ComboBox comboBox42;
        private System.Windows.Forms.ComboBox comboBox41;
        private System.Windows.Forms.ComboBox comboBox40;
        private System.Windows.Forms.ComboBox comboBox39;
        private System.Windows.Forms.ComboBox comboBox38;
        private System.Windows.Forms.ComboBox comboBox37;
        private System.Windows.Forms.ComboBox comboBox36;
        private System.Windows.Forms.ComboBox comboBox35;
        private System.Windows.Forms.ComboBox comboBox34;
        private System.Windows.Forms.ComboBox comboBox33;
        private System.Windows.Forms.ComboBox comboBox32;
        private System.Windows.Forms.ComboBox comboBox31;
        private System.Windows.Forms.ComboBox comboBox30;
        private System.Windows.Forms.ComboBox comboBox29;
        private System.Windows.Forms.ComboBox comboBox28;
        private System.Windows.Forms.ComboBox comboBox27;
        private System.Windows.Forms.ComboBox comboBox26;
        private System.Windows.Forms.ComboBox comboBox25;
        private System.Windows.Forms.ComboBox comboBox24;
        private System.Windows.Forms.ComboBox comboBox23;
        private System.Windows.Forms.ComboBox comboBox22;
        private System.Windows.Forms.ComboBox comboBox21;
        private System.Windows.Forms.ComboBox comboBox20;
        private System.Windows.Forms.ComboBox comboBox19;
        private System.Windows.Forms.ComboBox comboBox18;
        private System.Windows.Forms.ComboBox comboBox17;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// Like every numbered group below, this one has sixteen members declared from 16 down to
        /// 1, matching the sixteen channels.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox16;
        private System.Windows.Forms.CheckBox checkBox15;
        private System.Windows.Forms.CheckBox checkBox14;
        private System.Windows.Forms.CheckBox checkBox13;
        private System.Windows.Forms.CheckBox checkBox12;
        private System.Windows.Forms.CheckBox checkBox11;
        private System.Windows.Forms.CheckBox checkBox10;
        private System.Windows.Forms.CheckBox checkBox9;
        private System.Windows.Forms.CheckBox checkBox8;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox Sound16;
        private System.Windows.Forms.CheckBox Sound15;
        private System.Windows.Forms.CheckBox Sound14;
        private System.Windows.Forms.CheckBox Sound13;
        private System.Windows.Forms.CheckBox Sound12;
        private System.Windows.Forms.CheckBox Sound11;
        private System.Windows.Forms.CheckBox Sound10;
        private System.Windows.Forms.CheckBox Sound9;
        private System.Windows.Forms.CheckBox Sound8;
        private System.Windows.Forms.CheckBox Sound7;
        private System.Windows.Forms.CheckBox Sound6;
        private System.Windows.Forms.CheckBox Sound5;
        private System.Windows.Forms.CheckBox Sound4;
        private System.Windows.Forms.CheckBox Sound3;
        private System.Windows.Forms.CheckBox Sound2;
        private System.Windows.Forms.CheckBox Sound1;
        /// <summary>
        /// Text boxes, so any numeric meaning depends on getdata, whose failures surface as the
        /// data format warning in Write_Click.
        /// </summary>
        private System.Windows.Forms.TextBox ConfirTime16;
        private System.Windows.Forms.TextBox ConfirTime15;
        private System.Windows.Forms.TextBox ConfirTime14;
        private System.Windows.Forms.TextBox ConfirTime13;
        private System.Windows.Forms.TextBox ConfirTime12;
        private System.Windows.Forms.TextBox ConfirTime11;
        private System.Windows.Forms.TextBox ConfirTime10;
        private System.Windows.Forms.TextBox ConfirTime9;
        private System.Windows.Forms.TextBox ConfirTime8;
        private System.Windows.Forms.TextBox ConfirTime7;
        private System.Windows.Forms.TextBox ConfirTime6;
        private System.Windows.Forms.TextBox ConfirTime5;
        private System.Windows.Forms.TextBox ConfirTime4;
        private System.Windows.Forms.TextBox ConfirTime3;
        private System.Windows.Forms.TextBox ConfirTime2;
        private System.Windows.Forms.TextBox ConfirTime1;
        private System.Windows.Forms.CheckBox ResetAlarm16;
        private System.Windows.Forms.CheckBox ResetAlarm15;
        private System.Windows.Forms.CheckBox ResetAlarm14;
        private System.Windows.Forms.CheckBox ResetAlarm13;
        private System.Windows.Forms.CheckBox ResetAlarm12;
        private System.Windows.Forms.CheckBox ResetAlarm11;
        private System.Windows.Forms.CheckBox ResetAlarm10;
        private System.Windows.Forms.CheckBox ResetAlarm9;
        private System.Windows.Forms.CheckBox ResetAlarm8;
        private System.Windows.Forms.CheckBox ResetAlarm7;
        private System.Windows.Forms.CheckBox ResetAlarm6;
        private System.Windows.Forms.CheckBox ResetAlarm5;
        private System.Windows.Forms.CheckBox ResetAlarm4;
        private System.Windows.Forms.CheckBox ResetAlarm3;
        private System.Windows.Forms.CheckBox ResetAlarm2;
        private System.Windows.Forms.CheckBox ResetAlarm1;
        /// <summary>
        /// Below- and above-limit values per channel are kept as text, like the time boxes above.
        /// </summary>
        private System.Windows.Forms.TextBox BelowLimit16;
        private System.Windows.Forms.TextBox BelowLimit15;
        private System.Windows.Forms.TextBox BelowLimit14;
        private System.Windows.Forms.TextBox BelowLimit13;
        private System.Windows.Forms.TextBox BelowLimit12;
        private System.Windows.Forms.TextBox BelowLimit11;
        private System.Windows.Forms.TextBox BelowLimit10;
        private System.Windows.Forms.TextBox BelowLimit9;
        private System.Windows.Forms.TextBox BelowLimit8;
        private System.Windows.Forms.TextBox BelowLimit7;
        private System.Windows.Forms.TextBox BelowLimit6;
        private System.Windows.Forms.TextBox BelowLimit5;
        private System.Windows.Forms.TextBox BelowLimit4;
        private System.Windows.Forms.TextBox BelowLimit3;
        private System.Windows.Forms.TextBox BelowLimit2;
        private System.Windows.Forms.TextBox BelowLimit1;
        private System.Windows.Forms.TextBox AboveLimit16;
        private System.Windows.Forms.TextBox AboveLimit15;
        private System.Windows.Forms.TextBox AboveLimit14;
        private System.Windows.Forms.TextBox AboveLimit13;
        private System.Windows.Forms.TextBox AboveLimit12;
        private System.Windows.Forms.TextBox AboveLimit11;
        private System.Windows.Forms.TextBox AboveLimit10;
        private System.Windows.Forms.TextBox AboveLimit9;
        private System.Windows.Forms.TextBox AboveLimit8;
        private System.Windows.Forms.TextBox AboveLimit7;
        private System.Windows.Forms.TextBox AboveLimit6;
        private System.Windows.Forms.TextBox AboveLimit5;
        private System.Windows.Forms.TextBox AboveLimit4;
        private System.Windows.Forms.TextBox AboveLimit3;
        private System.Windows.Forms.TextBox AboveLimit2;
        private System.Windows.Forms.TextBox AboveLimit1;
        private System.Windows.Forms.ComboBox comboBox16;
        private System.Windows.Forms.ComboBox comboBox15;
        private System.Windows.Forms.ComboBox comboBox14;
        private System.Windows.Forms.ComboBox comboBox13;
        private System.Windows.Forms.ComboBox comboBox12;
        private System.Windows.Forms.ComboBox comboBox11;
        private System.Windows.Forms.ComboBox comboBox10;
        private System.Windows.Forms.ComboBox comboBox9;
        private System.Windows.Forms.ComboBox comboBox8;
        private System.Windows.Forms.ComboBox comboBox7;
        private System.Windows.Forms.ComboBox comboBox6;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.ComboBox comboBox1;
        /// <summary>
        /// Channel1 has an empty TextChanged handler above; editing it has no effect until Write
        /// runs getdata.
        /// </summary>
        private System.Windows.Forms.TextBox Channel16;
        private System.Windows.Forms.TextBox Channel15;
        private System.Windows.Forms.TextBox Channel14;
        private System.Windows.Forms.TextBox Channel13;
        private System.Windows.Forms.TextBox Channel12;
        private System.Windows.Forms.TextBox Channel11;
        private System.Windows.Forms.TextBox Channel10;
        private System.Windows.Forms.TextBox Channel9;
        private System.Windows.Forms.TextBox Channel8;
        private System.Windows.Forms.TextBox Channel7;
        private System.Windows.Forms.TextBox Channel6;
        private System.Windows.Forms.TextBox Channel5;
        private System.Windows.Forms.TextBox Channel4;
        private System.Windows.Forms.TextBox Channel3;
        private System.Windows.Forms.TextBox Channel2;
        private System.Windows.Forms.TextBox Channel1;
        /// <summary>
        /// Control1 likewise has only an empty TextChanged handler.
        /// </summary>
        private System.Windows.Forms.TextBox Control16;
        private System.Windows.Forms.TextBox Control15;
        private System.Windows.Forms.TextBox Control14;
        private System.Windows.Forms.TextBox Control13;
        private System.Windows.Forms.TextBox Control12;
        private System.Windows.Forms.TextBox Control11;
        private System.Windows.Forms.TextBox Control10;
        private System.Windows.Forms.TextBox Control9;
        private System.Windows.Forms.TextBox Control8;
        private System.Windows.Forms.TextBox Control7;
        private System.Windows.Forms.TextBox Control6;
        private System.Windows.Forms.TextBox Control5;
        private System.Windows.Forms.TextBox Control4;
        private System.Windows.Forms.TextBox Control3;
        private System.Windows.Forms.TextBox Control2;
        private System.Windows.Forms.TextBox Control1;
        /// <summary>
        /// IOAddress15 and IOAddress14 are declared out of numeric order; field order does not
        /// matter.
        /// </summary>
        private System.Windows.Forms.TextBox IOAddress16;
        private System.Windows.Forms.TextBox IOAddress14;
        private System.Windows.Forms.TextBox IOAddress15;
        private System.Windows.Forms.TextBox IOAddress13;
        private System.Windows.Forms.TextBox IOAddress12;
        private System.Windows.Forms.TextBox IOAddress11;
        private System.Windows.Forms.TextBox IOAddress10;
        private System.Windows.Forms.TextBox IOAddress9;
        private System.Windows.Forms.TextBox IOAddress8;
        private System.Windows.Forms.TextBox IOAddress7;
        private System.Windows.Forms.TextBox IOAddress6;
        private System.Windows.Forms.TextBox IOAddress5;
        private System.Windows.Forms.TextBox IOAddress4;
        private System.Windows.Forms.TextBox IOAddress3;
        private System.Windows.Forms.TextBox IOAddress2;
        private System.Windows.Forms.TextBox IOAddress1;
        private System.Windows.Forms.TextBox Address16;
        private System.Windows.Forms.TextBox Address15;
        private System.Windows.Forms.TextBox Address14;
        private System.Windows.Forms.TextBox Address13;
        private System.Windows.Forms.TextBox Address12;
        private System.Windows.Forms.TextBox Address11;
        private System.Windows.Forms.TextBox Address10;
        private System.Windows.Forms.TextBox Address9;
        private System.Windows.Forms.TextBox Address8;
        private System.Windows.Forms.TextBox Address7;
        private System.Windows.Forms.TextBox Address6;
        private System.Windows.Forms.TextBox Address5;
        private System.Windows.Forms.TextBox Address4;
        private System.Windows.Forms.TextBox Address3;
        private System.Windows.Forms.TextBox Address2;
        private System.Windows.Forms.TextBox Address1;
        private System.Windows.Forms.CheckBox RegisterBox16;
        /// <summary>
        /// These fields are Buttons, matching the cast that Read_Click and Write_Click apply to
        /// sender.
        /// </summary>
        private System.Windows.Forms.Button Read;
        private System.Windows.Forms.Button Write;
        private System.Windows.Forms.Label label11;
    }
}
