using System;
using System.Drawing;
using System.Windows.Forms;

namespace MelroVo.Slave
{
    /// <summary>
    /// Small progress window shown while the slave table is read or saved: a message, a progress
    /// bar from MinValue to MaxValue at Pos, and a Stop button that sets IsStop.
    /// </summary>
    public class SlaveMessage : Form
    {
        private Label lbMessage;
        private ProgressBar progressBar;
        private Button btnStop;
        private bool _IsStop = false;

        public SlaveMessage()
        {
            lbMessage = new Label();
            progressBar = new ProgressBar();
            btnStop = new Button();
            SuspendLayout();
            lbMessage.Location = new Point(12, 12);
            lbMessage.Size = new Size(296, 20);
            progressBar.Location = new Point(12, 40);
            progressBar.Size = new Size(296, 20);
            btnStop.Location = new Point(233, 70);
            btnStop.Size = new Size(75, 23);
            btnStop.Text = "Stop";
            btnStop.Click += new EventHandler(btnStop_Click);
            ClientSize = new Size(320, 104);
            Controls.Add(lbMessage);
            Controls.Add(progressBar);
            Controls.Add(btnStop);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "";
            ResumeLayout(false);
        }

        public int MaxValue
        {
            get { return progressBar.Maximum; }
            set { progressBar.Maximum = value; }
        }

        public int MinValue
        {
            get { return progressBar.Minimum; }
            set { progressBar.Minimum = value; }
        }

        /// <summary>
        /// Progress position; shown up to MaxValue. Setting it lets the window repaint and take
        /// a click on Stop.
        /// </summary>
        public int Pos
        {
            get { return progressBar.Value; }
            set
            {
                progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(value, progressBar.Maximum));
                Application.DoEvents();
            }
        }

        public bool IsStop
        {
            get { return _IsStop; }
        }

        public void ActionMessage(string msg)
        {
            lbMessage.Text = msg;
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            _IsStop = true;
            Close();
        }
    }
}
