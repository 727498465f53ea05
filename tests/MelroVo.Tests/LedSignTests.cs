/*
 * Round trips for the LED sign form. Form a is filled through its controls. Its private steps
 * build the row texts and pack the data, and ControlCard.Write sends them. Form b, with a new MCU,
 * reads them back through ReadData and must show the same settings. Call reaches private members
 * by reflection, so renaming timer_Display_Tick or putdata breaks these tests only when they run.
 * The preview test needs no device, because it only sets controls and runs the display tick.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MelroVo.Tests
{
    /// <summary>
    /// Form_LED (the LED sign page) shown the way the main window shows a page: new Form_LED(),
    /// objMCU, ReadData().
    /// </summary>
    public class LedSignTests
    {
        static T C<T>(Form f, string name) where T : Control
        {
            // The cast throws if the named control is of another type, so the type argument must
            // match the designer's control.
            return (T)f.Controls.Find(name, true)[0];
        }

        // The form's own steps: the display timer builds the row texts, WriteData (less its
        // "Save?" box) is putdata then ControlCard.Write.
        static void Call(Form f, string method, params object[] args)
        {
            // GetMethod returns null for an unknown name, which ends in a NullReferenceException.
            // An exception thrown inside the method arrives wrapped in a
            // TargetInvocationException.
            typeof(Form_LED).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args);
        }

        [Fact]
        public void SettingsAndPagesAreWrittenAndReadBackByAFreshForm()
        {
            Form_LED a = new Form_LED();
            a.objMCU = Device.NewMCU();
            C<ComboBox>(a, "comboBox_gLedSignColor").SelectedIndex = 2;
            C<ComboBox>(a, "comboBox_gBright").SelectedIndex = 5;
            C<ComboBox>(a, "comboBox_gBrightMode").SelectedIndex = 1;
            C<ComboBox>(a, "comboBox_gChangeColor").SelectedIndex = 1;
            C<ComboBox>(a, "comboBox_gChangeScanMode").SelectedIndex = 3;
            C<ComboBox>(a, "comboBox_gChangeScanHeight").SelectedIndex = 1;
            C<ComboBox>(a, "comboBox_gChangeDataDirection").SelectedIndex = 1;
            C<ComboBox>(a, "comboBox_A_ProgramInMode").SelectedIndex = 4;
            C<ComboBox>(a, "comboBox_A_Programspeed").SelectedIndex = 2;
            C<CheckBox>(a, "checkBox_gChangeData").Checked = true;
            C<NumericUpDown>(a, "numericUpDown_gSignWidth").Value = 6;
            C<NumericUpDown>(a, "numericUpDown_gSignHeight").Value = 3;
            // page 1: a title on row 1, two values (a named point and a mapping register) on row 3;
            // the first is a thermocouple, "TC1", which is no clock
            C<CheckBox>(a, "checkBox_title1_0").Checked = true;
            C<TextBox>(a, "textBox_Title1_0").Text = "Hello";
            C<ComboBox>(a, "comboBox_Title1_0").SelectedIndex = 2;
            C<CheckBox>(a, "checkBox_element1_0").Checked = true;
            C<TextBox>(a, "textBox_content1_0").Text = "TC1";
            C<TextBox>(a, "textBox_Unit1_0").Text = "C";
            C<ComboBox>(a, "comboBox_ElementAddress1_0").SelectedIndex = 3;
            C<ComboBox>(a, "comboBox_DisplayAddress1_0").SelectedIndex = 2;
            C<CheckBox>(a, "checkBox_element1_1").Checked = true;
            C<TextBox>(a, "textBox_content1_1").Text = "Flow";
            C<TextBox>(a, "textBox_Unit1_1").Text = "m3";
            ComboBox register = C<ComboBox>(a, "comboBox_ElementAddress1_1");
            // IndexOf returns -1 if "20010" is not in the list, which clears the selection and
            // makes the check of the read-back text fail.
            register.SelectedIndex = register.Items.IndexOf("20010");
            C<ComboBox>(a, "comboBox_DisplayAddress1_1").SelectedIndex = 2;
            // page 2: a title with the clock on row 2
            C<CheckBox>(a, "checkBox_title2_1").Checked = true;
            C<TextBox>(a, "textBox_Title2_1").Text = "Now";
            C<CheckBox>(a, "checkBox_Time2").Checked = true;
            C<ComboBox>(a, "comboBox_DisplayAddress2").SelectedIndex = 1;
            C<ComboBox>(a, "comboBox_time2").SelectedIndex = 1;
            // The steps run in the form's order: rows are built, then packed, then written.
            // Write's result is checked directly, so no "Save?" box is raised.
            Call(a, "timer_Display_Tick", null, EventArgs.Empty);
            Call(a, "putdata");
            Assert.Equal(MODBUSRESULT.OK, a.objMCU.ControlCard.Write());

            Form_LED b = new Form_LED();
            b.objMCU = Device.NewMCU();
            // ReadData may raise message boxes, so these are answered OK for the read to return
            // without a user.
            using (GprsPageTests.AnswerOk())
                b.ReadData();
            Assert.Equal(MODBUSRESULT.OK, b.ret);
            Assert.Equal(2, C<ComboBox>(b, "comboBox_gLedSignColor").SelectedIndex);
            Assert.Equal(5, C<ComboBox>(b, "comboBox_gBright").SelectedIndex);
            Assert.Equal(1, C<ComboBox>(b, "comboBox_gBrightMode").SelectedIndex);
            Assert.Equal(1, C<ComboBox>(b, "comboBox_gChangeColor").SelectedIndex);
            Assert.Equal(3, C<ComboBox>(b, "comboBox_gChangeScanMode").SelectedIndex);
            Assert.Equal(1, C<ComboBox>(b, "comboBox_gChangeScanHeight").SelectedIndex);
            Assert.Equal(1, C<ComboBox>(b, "comboBox_gChangeDataDirection").SelectedIndex);
            Assert.Equal(4, C<ComboBox>(b, "comboBox_A_ProgramInMode").SelectedIndex);
            Assert.Equal(2, C<ComboBox>(b, "comboBox_A_Programspeed").SelectedIndex);
            Assert.True(C<CheckBox>(b, "checkBox_gChangeData").Checked);
            // This box was never set on form a, so it must read back unchecked and not pick up a
            // neighbouring setting.
            Assert.False(C<CheckBox>(b, "checkBox_gChangeOE").Checked);
            Assert.Equal(6, C<NumericUpDown>(b, "numericUpDown_gSignWidth").Value);
            Assert.Equal(3, C<NumericUpDown>(b, "numericUpDown_gSignHeight").Value);
            Assert.Equal("Hello", C<TextBox>(b, "textBox_Title1_0").Text);
            Assert.Equal(2, C<ComboBox>(b, "comboBox_Title1_0").SelectedIndex);
            Assert.True(C<CheckBox>(b, "checkBox_element1_1").Checked);
            Assert.Equal("TC1", C<TextBox>(b, "textBox_content1_0").Text);
            Assert.Equal("C", C<TextBox>(b, "textBox_Unit1_0").Text);
            Assert.Equal(3, C<ComboBox>(b, "comboBox_ElementAddress1_0").SelectedIndex);
            Assert.Equal(2, C<ComboBox>(b, "comboBox_DisplayAddress1_0").SelectedIndex);
            Assert.Equal("Flow", C<TextBox>(b, "textBox_content1_1").Text);
            Assert.Equal("m3", C<TextBox>(b, "textBox_Unit1_1").Text);
            // Compared by text, since the item was chosen by its text rather than by a fixed
            // index.
            Assert.Equal("20010", C<ComboBox>(b, "comboBox_ElementAddress1_1").Text);
            Assert.Equal("Now", C<TextBox>(b, "textBox_Title2_1").Text);
            // Only row 2's title was set on page 2, so row 1's title must come back empty.
            Assert.Equal("", C<TextBox>(b, "textBox_Title2_0").Text);
            Assert.True(C<CheckBox>(b, "checkBox_Time2").Checked);
            Assert.Equal(1, C<ComboBox>(b, "comboBox_DisplayAddress2").SelectedIndex);
            Assert.Equal(1, C<ComboBox>(b, "comboBox_time2").SelectedIndex);
        }

        [Fact]
        public void UntouchedSettingsAreSavedAsValuesAFreshFormReads()
        {
            Form_LED a = new Form_LED();
            a.objMCU = Device.NewMCU();
            // No control is touched before packing, so this writes the form's defaults over
            // whatever an earlier test left on the device.
            Call(a, "putdata");
            Assert.Equal(MODBUSRESULT.OK, a.objMCU.ControlCard.Write());

            Form_LED b = new Form_LED();
            b.objMCU = Device.NewMCU();
            using (GprsPageTests.AnswerOk())
                b.ReadData();
            // The defaults must read back as the first entry of each list.
            Assert.Equal(0, C<ComboBox>(b, "comboBox_gLedSignColor").SelectedIndex);
            Assert.Equal(0, C<ComboBox>(b, "comboBox_gBright").SelectedIndex);
        }

        [Fact]
        public void PreviewRedrawsWhenSizeOrARowChanges()
        {
            Form_LED f = new Form_LED();
            Panel preview = C<Panel>(f, "panel_LED");
            // The assertions expect four preview children on a new form, and then one child for
            // each unit of sign height.
            Assert.Equal(4, preview.Controls.Count);

            C<NumericUpDown>(f, "numericUpDown_gSignHeight").Value = 2;
            C<NumericUpDown>(f, "numericUpDown_gSignWidth").Value = 3;
            Assert.Equal(2, preview.Controls.Count);
            // With width 3, each child is 3 × 135 = 405 pixels wide.
            Assert.Equal(3 * 135, preview.Controls[0].Width);

            C<CheckBox>(f, "checkBox_title1_0").Checked = true;
            C<TextBox>(f, "textBox_Title1_0").Text = "Hello";
            Call(f, "timer_Display_Tick", null, EventArgs.Empty);
            // The preview shows the title only after the tick, so the text reaches the first row
            // through the display timer and not through the text box's own events.
            Assert.Equal("Hello", preview.Controls[0].Text);
        }
    }
}
