/*
 * Start-up window that lists the machine's serial ports and leads down one of two paths. OK opens
 * the login window for the chosen port. Cancel opens the main frmRTU window with the listed tree
 * nodes removed. On load, a single detected port skips the choice and goes straight to login. Each
 * path records its choice in the static stype flag, then hides this window and drops it from the
 * taskbar rather than closing it, because closing it exits the application.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;

namespace MelroVo
{
    public class fsD : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared flag set to false on the OK path and true on the Cancel path, so other windows
        /// can read which path was taken.
        /// </summary>
        public static bool  stype;
        public const string  MAX_NUM = "123";
        private string mdPortName;
        private string mdVersion;
        private System.Windows.Forms.ProgressBar progressBar1;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label UsernameLabel;
        internal System.Windows.Forms.ComboBox portnamebox;
        internal System.Windows.Forms.PictureBox LogoPictureBox;
        internal System.Windows.Forms.Button Cancel;
        internal System.Windows.Forms.Button OK;
        private System.ComponentModel.IContainer components = null;

        public fsD()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Looks up a localized string in this form's resources for the current UI culture. A new
        /// ResourceManager is built on each call, and a missing key yields null.
        /// </summary>
        public static string s(string ps)
        {
            ResourceManager LanguageRM = new ResourceManager(typeof(fsD));
            string sLanguageString = LanguageRM.GetString(ps);
            return sLanguageString;
        }

        private void portnamebox_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        private void portnamebox_DropDown(object sender, System.EventArgs e)
        {

        }

        private void OK_Click(object sender, System.EventArgs e)
        {
            stype = false;
            frmLogin f = new frmLogin(portnamebox.Text);
            f.Show();
            // Hide keeps this form alive; closing it would raise FormClosed and end the
            // application.
            this.Hide();
            this.ShowInTaskbar = false;
        }

        private void FormStart_Load(object sender, System.EventArgs e)
        {
            try
            {
                portnamebox.Items.Clear();
                // Example: ports COM1 and COM3 fill the list and preselect COM1. COM1 alone opens
                // login at once. No ports leaves the list empty with both buttons enabled.
                string[] ports = System.IO.Ports.SerialPort.GetPortNames();
                if (ports.Length > 1)
                {
                    for (int i = 0; i < ports.Length; i++)
                        portnamebox.Items.Add(ports[i]);
                    portnamebox.Text = portnamebox.Items[0].ToString();
                    OK.Enabled = true;
                    Cancel.Enabled = true;
                }
                else if (ports.Length == 1)
                { 
                    portnamebox.Items.Add(ports[0]);
                    portnamebox.Text = portnamebox.Items[0].ToString();
                    // With exactly one port there is nothing to choose, so login opens directly.
                    frmLogin fLogin = new frmLogin(portnamebox.Text);
                    fLogin.Show();
                    this.Hide();
                    this.ShowInTaskbar = false;
                }
                else
                {
                    OK.Enabled = true;
                    Cancel.Enabled = true;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Removes nodes in descending index order, so each removal leaves the lower indices
        /// unchanged. It first removes the second child of the tenth root node, then root nodes 8
        /// down to 0. Each step runs only while at least one root node remains.
        /// </summary>
        private void Cancel_Click(object sender, System.EventArgs e)
        {
            stype = true;
            frmRTU f = new frmRTU(mdPortName, mdVersion, 0);
            if (f.treeView1.Nodes.Count > 0)
            {
                f.treeView1.SelectedNode = f.treeView1.Nodes[9].Nodes[1];
                f.treeView1.SelectedNode.Remove();
            }
            if (f.treeView1.Nodes.Count > 0)
            {
                f.treeView1.SelectedNode = f.treeView1.Nodes[8];
                f.treeView1.SelectedNode.Remove();
            }
            if (f.treeView1.Nodes.Count > 0)
            {
                f.treeView1.SelectedNode = f.treeView1.Nodes[7];
                f.treeView1.SelectedNode.Remove();
            }
            if (f.treeView1.Nodes.Count > 0)
            {
                f.treeView1.SelectedNode = f.treeView1.Nodes[6];
                f.treeView1.SelectedNode.Remove();
            }
            if (f.treeView1.Nodes.Count > 0)
            {
                f.treeView1.SelectedNode = f.treeView1.Nodes[5];
                f.treeView1.SelectedNode.Remove();
            }
            if (f.treeView1.Nodes.Count > 0)
            {
                f.treeView1.SelectedNode = f.treeView1.Nodes[4];
                f.treeView1.SelectedNode.Remove();
            }
            if (f.treeView1.Nodes.Count > 0)
            {
                f.treeView1.SelectedNode = f.treeView1.Nodes[3];
                f.treeView1.SelectedNode.Remove();
            }
            if (f.treeView1.Nodes.Count > 0)
            {
                f.treeView1.SelectedNode = f.treeView1.Nodes[2];
                f.treeView1.SelectedNode.Remove();
            }
            if (f.treeView1.Nodes.Count > 0)
            {
                f.treeView1.SelectedNode = f.treeView1.Nodes[1];
                f.treeView1.SelectedNode.Remove();
            }
            if (f.treeView1.Nodes.Count > 0)
            {
                f.treeView1.SelectedNode = f.treeView1.Nodes[0];
                f.treeView1.SelectedNode.Remove();
            }
            f.Show();
            this.Hide();
            this.ShowInTaskbar = false;
        }

        /// <summary>
        /// Closing the start-up window ends the whole message loop, which is why the other paths
        /// hide it instead.
        /// </summary>
        private void FormStart_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            Application.Exit();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fsD));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.UsernameLabel = new System.Windows.Forms.Label();
            this.portnamebox = new System.Windows.Forms.ComboBox();
            this.Cancel = new System.Windows.Forms.Button();
            this.OK = new System.Windows.Forms.Button();
            this.LogoPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Value = 100;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // UsernameLabel
            // 
            resources.ApplyResources(this.UsernameLabel, "UsernameLabel");
            this.UsernameLabel.Name = "UsernameLabel";
            // 
            // portnamebox
            // 
            resources.ApplyResources(this.portnamebox, "portnamebox");
            this.portnamebox.FormattingEnabled = true;
            this.portnamebox.Name = "portnamebox";
            this.portnamebox.SelectedIndexChanged += new System.EventHandler(this.portnamebox_SelectedIndexChanged);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.Name = "Cancel";
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // OK
            // 
            resources.ApplyResources(this.OK, "OK");
            this.OK.Name = "OK";
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // LogoPictureBox
            // 
            resources.ApplyResources(this.LogoPictureBox, "LogoPictureBox");
            this.LogoPictureBox.Name = "LogoPictureBox";
            this.LogoPictureBox.TabStop = false;
            // 
            // fsD
            // 
            this.AcceptButton = this.OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.UsernameLabel);
            this.Controls.Add(this.portnamebox);
            this.Controls.Add(this.LogoPictureBox);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.OK);
            this.Name = "fsDirtionary";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormStart_FormClosed);
            this.Load += new System.EventHandler(this.FormStart_Load);
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
