using System.Drawing;
using System.Windows.Forms;

namespace MelroVo
{
    /// <summary>
    /// Small message window: shows one line ("Loading...", "Read success...") until closed.
    /// </summary>
    public class frmShowMsg : Form
    {
        private Label label1;

        public frmShowMsg()
        {
            this.label1 = new Label();
            this.label1.Dock = DockStyle.Fill;
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.Controls.Add(this.label1);
            this.ClientSize = new Size(300, 80);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.Text = "Notice";
        }

        public string Msg
        {
            get { return this.label1.Text; }
            set { this.label1.Text = value; }
        }

        /// <summary>
        /// Shows the text at once, for callers that then work on the UI thread.
        /// </summary>
        public void ActionMessage(string msg)
        {
            this.Msg = msg;
            this.Refresh();
        }
    }
}
