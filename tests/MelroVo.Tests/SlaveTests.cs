/*
 * Checks the slave mapping table held in Cache: writing it to the device through RemoteMCU and
 * reading it back, converting between table entries and mapped addresses, and the three pages that
 * show or edit it. Meter builds the fixture that MainWindowTests also uses: it clears
 * Cache.Instance() and fills slave 0 and entries 192 and 193. Tests that read from the device
 * clear the cache after writing, so each page must fetch the table itself. Host embeds a page as a
 * tab does, so the page's load code runs.
 */
using System;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using MelroVo.Slave;
using Xunit;

namespace MelroVo.Tests
{
    /// <summary>
    /// The slave table (Cache) written through the flash window and read back, the "Slave mapping
    /// List" page, the "Mapping Register" page and a register editor, against the device stand-in.
    /// </summary>
    public class SlaveTests
    {
        const MODBUSRESULT OK = MODBUSRESULT.OK;

        /// <summary>An electric meter as slave 0: two 32-bit values mapped from 20128 (entries 192, 193).</summary>
        internal static Cache Meter()
        {
            frmLogin.name = "BL100";
            Cache c = Cache.Instance();
            c.Clear();
            // Slave 0 starts at 0x0100 and maps to RegSeq 20128, which ReadRegSeq gives for entry
            // 192.
            c.ArrSlave[0] = new SlaveInfo { TarId = 1, FunCode = 3, StartAddr = 0x0100, no = 4, RegSeq = 20128, len = 2, DevID = 0, SrcType = 2 };
            for (int i = 192; i < 194; i++)
            {
                c.ArrReg[i].DataType = 5;
                c.ArrReg[i].DevID = 0;
                // Each entry spans two registers: 192 gets 0x0100 and 193 gets 0x0102, which is
                // the value checked on read-back.
                c.ArrReg[i].RegAddr = (ushort)(0x0100 + (i - 192) * 2);
            }
            c.ArrReg[192].ratio = 0.001;
            c.ArrReg[193].ratio = 0.1;
            // name is a byte buffer of UTF-16 text; only "Volt" is copied and the rest stays zero,
            // hence the later "Volt\0" check.
            Encoding.Unicode.GetBytes("Volt").CopyTo(c.ArrReg[193].name, 0);
            return c;
        }

        static T Field<T>(object o, string name)
        {
            // Only non-public instance fields are searched, unlike MainWindowTests.Field.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static void Call(object o, string handler)
        {
            o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Shown inside a window, as frmRTU shows its pages in a tab.</summary>
        static void Host(Form page)
        {
            Form host = new Form();
            host.Show();
            page.FormBorderStyle = FormBorderStyle.None;
            // TopLevel must be false before a form can take a parent. Show then runs the page's
            // load code, and DoEvents processes the messages queued by showing it.
            page.TopLevel = false;
            page.Parent = host;
            page.Show();
            Application.DoEvents();
        }

        [Fact]
        public void SlaveTableWritesAndReadsBack()
        {
            Meter();
            Assert.Equal(OK, Device.NewMCU().SlaveReg.Write("BL100"));

            Cache c = Cache.Instance("BL100");
            // The table is cleared before ReadSlaveList, so the asserts below come from the device
            // and not from the fixture.
            c.Clear();
            RemoteMCU mcu = Device.NewMCU();
            Assert.Equal(OK, mcu.SlaveReg.ReadSlaveList());
            Assert.Equal(1, c.ArrSlave[0].TarId);
            Assert.Equal(20128, c.ArrSlave[0].RegSeq);
            Assert.Equal(2, c.ArrSlave[0].len);
            Assert.Equal(OK, mcu.SlaveReg.ReadRegInfo(193));
            Assert.Equal(0.1, c.ArrReg[193].ratio);
            Assert.Equal(0x0102, c.ArrReg[193].RegAddr);
            Assert.StartsWith("Volt\0", Encoding.Unicode.GetString(c.ArrReg[193].name));
        }

        [Fact]
        public void MappedAddressesAndTableEntriesConvertBothWays()
        {
            library lib = library.Instance();
            Cache c = Cache.Instance();
            // Worked mapping: entry 0 is 64, 64 is 20000, 192 is 20128 and 256 is 20256.
            Assert.Equal(new[] { 64, 20000, 20128, 20256 }, new[] { lib.ReadRegSeq(0), lib.ReadRegSeq(64), lib.ReadRegSeq(192), lib.ReadRegSeq(256) });
            // Every one of the 320 entries round-trips through Cache for device 0 and through
            // library.WriteRegSeq.
            for (int i = 0; i < 320; i++)
                Assert.Equal(i, c.Get_RegInfoaddr(0, lib.ReadRegSeq(i)));
            for (int i = 0; i < 320; i++)
                Assert.Equal(i, lib.WriteRegSeq(lib.ReadRegSeq(i)));
        }

        [Fact]
        public void SlavePageShowsTheMeterTable()
        {
            Meter();
            Assert.Equal(OK, Device.NewMCU().SlaveReg.Write("BL100"));
            Device.SetValues("holding 20128 0 1000 0 2300\nholding 20194 0 0\n");
            Cache.Instance().Clear();

            SlaveVoltage page = new SlaveVoltage();
            page.objMCU = Device.NewMCU();
            Host(page);

            DataGridView grid = Field<DataGridView>(page, "Dg_Voltage");
            // Row 0 shows 1000 × 0.001 = 1, and row 1 shows 2300 × 0.1 = 230.
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal("A Phase Current", grid.Rows[0].Cells[2].Value);
            Assert.Equal("1", grid.Rows[0].Cells[3].Value);
            Assert.Equal("Volt", grid.Rows[1].Cells[2].Value);
            Assert.Equal("230", grid.Rows[1].Cells[3].Value);
            Assert.Equal(1, Cache.Instance().ReadFlag[193]);

            // The periodic refresh: an interval that is no number runs every 2 s; a tick fills the
            // rows there are
            Field<TextBox>(page, "textBox1").Text = "x";
            Field<CheckBox>(page, "checkBox1").Checked = true;
            Assert.Equal("2", Field<TextBox>(page, "textBox1").Text);
            Assert.True(Field<Timer>(page, "timer1").Enabled);
            Field<CheckBox>(page, "checkBox1").Checked = false;
            Device.SetValues("holding 20128 0 2000 0 2400\n");
            // With the box unchecked the timer no longer fires, so the tick is called directly:
            // 2400 × 0.1 gives 240.
            Call(page, "timer1_Tick");
            Assert.Equal("240", grid.Rows[1].Cells[3].Value);
            // CT: a fractional one stays; a text that is no number becomes 1
            TextBox ct = Field<TextBox>(page, "txt_CTvalue");
            ct.Text = "1.5";
            Assert.Equal("1.5", ct.Text);
            ct.Text = "x";
            Assert.Equal("1", ct.Text);
        }

        [Fact]
        public void MappingRegisterPageReadsMappedValues()
        {
            Cache c = Meter();
            c.ArrReg[64].DataType = 3;
            c.ArrReg[64].ratio = 1;
            c.ArrReg[65].DataType = 1;
            c.ArrReg[65].ratio = 0.5;
            c.LockCacheArrary(c.MapBool, 64, 65);
            c.LockCacheArrary(c.MapWord, 20000, 20001);
            c.UpdateReadFlag();
            // Holding 20000 gets 1234 for entry 64 (ratio 1) and 0xFFF6 for entry 65; 0xFFF6 is
            // -10 as a signed 16-bit word, and -10 × 0.5 shows as -5.
            Device.SetValues("coil 64 1 1\nholding 20000 1234 0xFFF6\n");

            IDD_REGISTER page = new IDD_REGISTER();
            page.DiapFlag = 1;
            page.objMCU = Device.NewMCU();
            Host(page);
            Call(page, "button1_Click");

            ListView words = Field<ListView>(page, "lv16Byte");
            Assert.Equal("1234", words.Items[0].SubItems[1].Text);
            Assert.Equal("-5", words.Items[1].SubItems[1].Text);
            // The third row has no entry set up, so its value cell stays empty.
            Assert.Equal("", words.Items[2].SubItems[1].Text);
            ListView coils = Field<ListView>(page, "lvBool");
            Assert.Equal("1", coils.Items[1].SubItems[1].Text);
            Assert.Equal("", coils.Items[2].SubItems[1].Text);
        }

        [Fact]
        public void EditorChangesTheCacheEntry()
        {
            Cache c = Meter();
            IDD_EDITOR_INTEGER16 editor = new IDD_EDITOR_INTEGER16(0);
            editor.Show();
            Application.DoEvents();
            DataGridView grid = Field<DataGridView>(editor, "Dg");
            Assert.Equal(2, grid.Rows.Count);
            // Column 3 of row 1 is the ratio of entry 193; OK stores it in the cache, and entry
            // 192 keeps its 0.001.
            grid[3, 1].Value = "0.25";
            Call(editor, "btn_Ok_Click");
            Assert.Equal(0.25, c.ArrReg[193].ratio);
            Assert.Equal(0.001, c.ArrReg[192].ratio);
        }
    }
}
