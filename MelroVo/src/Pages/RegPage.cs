/*
 * Backs every register page. The selector from the subclass picks a group object from objMCU, and
 * Run calls that object's parameterless Read or Write by name through reflection. It then shows
 * the object in the grid and the outcome in the status label. Save adds DEVICE_COF.Write_Save
 * after a successful Write, and any exception becomes UnknownError.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MelroVo
{
    /// <summary>
    /// Plain page for one register group of objMCU: a PropertyGrid over the group object, with
    /// Read (the group's Read()) and Save (the group's Write(), then DEVICE_COF.Write_Save()).
    /// </summary>
    public class RegPage : Form
    {
        /// <summary>
        /// The selector is evaluated on every Run, so it always follows the objMCU currently
        /// assigned.
        /// </summary>
        private readonly Func<RemoteMCU, object> group;
        public PropertyGrid grid = new PropertyGrid();
        protected FlowLayoutPanel bar = new FlowLayoutPanel();
        private Label status = new Label();

        public RemoteMCU objMCU { get; set; }
        public MODBUSRESULT ret { get; set; }

        public RegPage(Func<RemoteMCU, object> group)
        {
            this.group = group;
            ClientSize = new Size(760, 600);
            grid.Dock = DockStyle.Fill;
            grid.ToolbarVisible = false;
            bar.Dock = DockStyle.Bottom;
            bar.Height = 36;
            Button read = new Button { Text = "Read", Size = new Size(100, 30) };
            Button write = new Button { Text = "Save", Size = new Size(100, 30) };
            read.Click += delegate { ReadData(); };
            write.Click += delegate { WriteData(); };
            status.AutoSize = true;
            status.Margin = new Padding(8, 10, 0, 0);
            bar.Controls.AddRange(new Control[] { read, write, status });
            Controls.Add(grid);
            Controls.Add(bar);
        }

        public void ReadData()
        {
            Run("Read", false);
        }

        public void WriteData()
        {
            Run("Write", true);
        }

        private void Run(string method, bool save)
        {
            try
            {
                object g = group(objMCU);
                // GetMethod with Type.EmptyTypes finds a public method of that name that takes no
                // parameters. If none exists it returns null and Invoke throws, which the catch
                // below handles. The return value must be a boxed MODBUSRESULT or the cast throws.
                ret = (MODBUSRESULT)g.GetType().GetMethod(method, Type.EmptyTypes).Invoke(g, null);
                if (ret == MODBUSRESULT.OK && save)
                {
                    // Write_Save runs only after the group's Write returns OK, and its status
                    // replaces ret.
                    ret = objMCU.DEVICE_COF.Write_Save();
                }
                // The grid shows the group whether or not the call succeeded, so after a failure
                // it holds whatever values the object has.
                grid.SelectedObject = g;
                grid.Refresh();
            }
            catch
            {
                // Any exception, including one from a null objMCU, lands here, and the grid then
                // keeps its previous object.
                ret = MODBUSRESULT.UnknownError;
            }
            status.Text = (save ? "Save " : "Read ") + (ret == MODBUSRESULT.OK ? "success" : "failed: " + ret);
        }
    }
}
