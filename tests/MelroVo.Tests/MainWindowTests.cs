/*
 * Drives the start window, the login and the main window through their own event handlers by
 * reflection, so each test takes the path a user's clicks would take. Login chains fsD's OK to
 * frmLogin's OK and takes the newest frmRTU from Application.OpenForms. Open fires the tree's
 * AfterSelect handler and returns the page placed in the selected tab. Run answers, from a timer,
 * the modal dialogs that a File menu handler raises. Static members such as frmLogin.name and
 * frmLogin.m_slave, and the Device and Cache.Instance() state, outlive a test, so each test sets
 * what it relies on before logging in.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MelroVo.Tests
{
    /// <summary>The start (fsD, frmLogin) and the main window frmRTU with its File menu, run as a user runs them.</summary>
    public class MainWindowTests
    {
        /// <summary>
        /// Reaches private members as well as public ones, but only instance members, so Field and
        /// Click cannot reach static ones.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// GetField returns null for an unknown name, so a renamed control makes this line throw
        /// NullReferenceException and fail the test.
        /// </summary>
        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, Any).GetValue(o);
        }

        /// <summary>
        /// Calls a handler the way its event would, with a null sender and empty arguments; a
        /// handler that reads sender would fail here. Being internal, it is usable from other test
        /// classes in this assembly.
        /// </summary>
        internal static void Click(object o, string handler)
        {
            o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Windows from earlier tests can still be open, so the last match is taken, on the basis
        /// that later-opened forms stand later in OpenForms; with no match, Last throws
        /// InvalidOperationException.
        /// </summary>
        static T Last<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>fsD OK on the stand-in's line, then the model in frmLogin and its OK.</summary>
        static frmRTU Login(string model)
        {
            fsD start = new fsD();
            ((ComboBox)Field(start, "portnamebox")).Text = Device.Port;
            // The port box is filled first, so OK connects on Device.Port.
            Click(start, "OK_Click");
            frmLogin login = Last<frmLogin>();
            ((ComboBox)Field(login, "modelbox")).SelectedItem = model;
            Click(login, "OK_Click");
            return Last<frmRTU>();
        }

        /// <summary>Clicks leaf `leaf` of tree node `group` with the mouse; returns the page in the tab it selects.</summary>
        static Form Open(frmRTU rtu, string group, int leaf)
        {
            // Single throws when no top-level node, or more than one, has that text; leaf is a
            // zero-based child index.
            TreeNode node = rtu.treeView1.Nodes.Cast<TreeNode>().Single(n => n.Text == group).Nodes[leaf];
            // Passes the node as a mouse selection, the same event arguments that a user's click
            // produces.
            rtu.GetType().GetMethod("treeView1_AfterSelect", Any).Invoke(rtu, new object[] { null, new TreeViewEventArgs(node, TreeViewAction.ByMouse) });
            // The page is taken as the first control of whichever tab the handler selected.
            return (Form)((TabControl)Field(rtu, "tabControl1")).SelectedTab.Controls[0];
        }

        /// <summary>
        /// Runs a File menu handler, answering its dialogs as a user would: the file dialog with
        /// path, every message box with OK. Returns the message boxes' texts.
        /// </summary>
        static List<string> Run(frmRTU rtu, string handler, string path)
        {
            List<string> said = new List<string>();
            // A WinForms timer ticks on the UI thread, and the handler's modal dialogs keep
            // pumping messages, so ticks run every 200 ms while Click below is still blocked
            // inside a dialog.
            Timer t = new Timer { Interval = 200 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Message boxes are matched by type name. The text is read before closing, and
                    // setting DialogResult on a modal form closes it, as pressing OK does.
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        said.Add((string)Field(f, "msgbox_text"));
                        f.DialogResult = DialogResult.OK;
                    }
                }
                // Both dialogs are checked on every tick, because export uses one and load uses
                // the other; a dialog whose window is null or hidden is skipped.
                foreach (object d in new[] { Field(rtu, "SaveFileDialog1"), Field(rtu, "OpenFileDialog1") })
                {
                    Form f = (Form)typeof(CommonDialog).GetField("form", Any).GetValue(d);
                    if (f != null && f.Visible)
                    {
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(d)).Text = path;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(d)).PerformClick();
                    }
                }
            };
            t.Start();
            Click(rtu, handler);
            // The timer stops only after the handler returns, so the list holds the texts of every
            // message box in the order they were answered.
            t.Stop();
            return said;
        }

        [Fact]
        public void LoginOpensTheModelsTree()
        {
            frmRTU rtu = Login("S173-RTU");
            Assert.Equal("S173-RTU Cellular IoT RTU Configurator V1.4.3", rtu.Text);
            Assert.Equal(new[] { "Basic Setting", "Access Control", "Timer Setting", "Logic Trigger Setting", "RS485 Setting",
                "Slave Setting", "Cloud Platform Setting", "Historical Record" }, rtu.treeView1.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.StartsWith("Device type:", ((ToolStripStatusLabel)Field(rtu, "tssVersion")).Text);
            TabControl tabs = (TabControl)Field(rtu, "tabControl1");
            Assert.Equal("Parameter", tabs.SelectedTab.Text.Trim());
            // Logging in leaves frmLogin.m_slave set for the pages to use.
            Assert.NotNull(frmLogin.m_slave);
        }

        [Fact]
        public void ModelsWithEHaveNoCellularNode()
        {
            frmRTU rtu = Login("S275E-RTU");
            TreeNode cloud = rtu.treeView1.Nodes.Cast<TreeNode>().Single(n => n.Text == "Cloud Platform Setting");
            // For this model, the cloud node is still present but has no children.
            Assert.Empty(cloud.Nodes);
        }

        [Fact]
        public void CancelOpensTheOfflineView()
        {
            // frmLogin.name is static and Meter sets it to "BL100", so it is cleared to start this
            // test with no model.
            frmLogin.name = null;
            fsD start = new fsD();
            Click(start, "Cancel_Click");
            frmRTU rtu = Last<frmRTU>();
            Assert.True(rtu.Visible);
            // Offline, the tree is empty and a single tab is left.
            Assert.Empty(rtu.treeView1.Nodes);
            Assert.Single(((TabControl)Field(rtu, "tabControl1")).TabPages);
        }

        [Fact]
        public void TreePagesReadOnceTheyStandInTheirTab()
        {
            frmRTU rtu = Login("S275-RTU");
            Assert.IsType<IDD_ASSOCIATE>(Open(rtu, "Logic Trigger Setting", 0));
            // The read notice belongs to the main window only when the page was in its tab as it read.
            Assert.Same(rtu, Last<frmShowMsg>().Owner);
            Assert.IsType<IDD_GPRS_COF_V30EN>(Open(rtu, "Cloud Platform Setting", 0));
            Assert.Same(rtu, Last<frmShowMsg>().Owner);
        }

        [Fact]
        public void MappingRegisterOpensFromTheTreeAndReadsTheSlaveValues()
        {
            // Meter fills the Cache and Write stores the table on Device. The values 0 1000 0 2300
            // from 20128 give entry 193 the value 2300 × 0.1 = 230.
            SlaveTests.Meter();
            Assert.Equal(MODBUSRESULT.OK, Device.NewMCU().SlaveReg.Write("BL100"));
            Device.SetValues("holding 20128 0 1000 0 2300\n");
            // With the cache cleared, the page has to read the table from the device instead of
            // reusing Meter's entries.
            Cache.Instance().Clear();
            frmRTU rtu = Login("S275-RTU");
            Open(rtu, "Slave Setting", 0);
            MelroVo.Slave.IDD_REGISTER page = (MelroVo.Slave.IDD_REGISTER)Open(rtu, "Slave Setting", 1);
            // Lets the page handle its queued load messages before DiapFlag is set and the read is
            // clicked.
            Application.DoEvents();
            page.DiapFlag = 1;
            Click(page, "button1_Click");
            // Item 1 is entry 193, the "Volt" register.
            Assert.Equal("230", ((ListView)Field(page, "lv32Byte")).Items[1].SubItems[1].Text);
            Assert.IsType<IDD_ASSOCIATE>(Open(rtu, "Logic Trigger Setting", 0));
        }

        [Fact]
        public void ImportOfAnExportGivesTheSameSettings()
        {
            frmRTU rtu = Login("S275-RTU");
            // A second connection to the same Device; what it writes is what the logged-in window
            // later reads and exports.
            RemoteMCU mcu = Device.NewMCU();
            Assert.Equal(MODBUSRESULT.OK, mcu.DINTRIGGER.Read());
            // A text that fills its 64-character slot: its cell has no "0000" end.
            string full = new string('A', 55) + "door open";
            mcu.DINTRIGGER.DinAlarm[0] = full;
            mcu.DINTRIGGER.DIN_Confirm_Alarm_Time[0] = 7;
            mcu.DINTRIGGER.DIN_Counter1[7] = 8;
            Assert.Equal(MODBUSRESULT.OK, mcu.DINTRIGGER.Write());
            Assert.Equal(MODBUSRESULT.OK, mcu.AINTRIGGER.Read());
            mcu.AINTRIGGER.AIN_Two_intervals_Alarm_Time[0] = 5;
            mcu.AINTRIGGER.MaximumH[7] = 1;
            mcu.AINTRIGGER.MaximumL[7] = 2;
            mcu.AINTRIGGER.MinValueH[6] = 3;
            mcu.AINTRIGGER.MinValueL[6] = 4;
            Assert.Equal(MODBUSRESULT.OK, mcu.AINTRIGGER.Write());
            Assert.Equal(MODBUSRESULT.OK, mcu.GPRS_COF.Read());
            mcu.GPRS_COF.Retransmit = 1;
            Assert.Equal(MODBUSRESULT.OK, mcu.GPRS_COF.Write());
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Run(rtu, "exportToolStripMenuItem_Click_1", dir + "/a.csv");

            // Changing and writing the triggers after the export lets the read-back below show
            // that load restored the exported values.
            mcu.DINTRIGGER.DinAlarm[0] = "changed";
            mcu.DINTRIGGER.DIN_Confirm_Alarm_Time[0] = 9;
            Assert.Equal(MODBUSRESULT.OK, mcu.DINTRIGGER.Write());
            // A fresh login, so that the window reads the changed device.
            rtu = Login("S275-RTU");
            Assert.Contains("Loading configuration success!\n", Run(rtu, "loadToolStripMenuItem_Click_1", dir + "/a.csv"));

            Run(rtu, "exportToolStripMenuItem_Click_1", dir + "/b.csv");
            // Exporting again after load must reproduce the first file line for line.
            Assert.Equal(File.ReadAllLines(dir + "/a.csv"), File.ReadAllLines(dir + "/b.csv"));
            Assert.Equal(MODBUSRESULT.OK, mcu.DINTRIGGER.Read());
            Assert.Equal(full, mcu.DINTRIGGER.DinAlarm[0]);
            Assert.Equal(7, mcu.DINTRIGGER.DIN_Confirm_Alarm_Time[0]);
        }

        [Fact]
        public void FactoryResetRuns()
        {
            frmRTU rtu = Login("S275-RTU");
            // No file dialog is expected, so no path is given; Run still answers the message
            // boxes.
            Run(rtu, "initToolStripMenuItem_Click_1", null);
            Assert.Equal("Initialization success...", Last<frmShowMsg>().Msg);
        }

        [Fact]
        public void HelpOpens()
        {
            frmRTU rtu = Login("S275-RTU");
            // Fault windows from other tests may still be open, so the count is compared with the
            // count before the click.
            int before = Application.OpenForms.OfType<Fault>().Count();
            Click(rtu, "帮助ToolStripMenuItem_Click_1");
            Assert.Equal(before + 1, Application.OpenForms.OfType<Fault>().Count());
        }
    }
}
