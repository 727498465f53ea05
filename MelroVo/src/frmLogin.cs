using System;
using System.Windows.Forms;
using MelroVo.Slave;

namespace MelroVo
{
    /// <summary>
    /// Picks the device model for the chosen port and opens the main window.
    /// </summary>
    public class frmLogin : Form
    {
        /// <summary>
        /// The model picked; the main window and the pages choose their layout by it.
        /// </summary>
        public static string name;
        /// <summary>
        /// The "Slave mapping List" page, one for the whole session.
        /// </summary>
        public static SlaveVoltage m_slave;

        private string port;
        private Label label1;
        private ComboBox modelbox;
        private Button OK;

        public frmLogin(string port)
        {
            this.port = port;
            this.label1 = new Label();
            this.modelbox = new ComboBox();
            this.OK = new Button();
            this.label1.Text = "Model:";
            this.label1.SetBounds(12, 15, 60, 20);
            this.modelbox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.modelbox.Items.AddRange(new object[] {
                "S173-RTU", "S174-RTU", "S175-RTU",
                "S272-RTU", "S273-RTU", "S274-RTU", "S275-RTU",
                "S272E-RTU", "S273E-RTU", "S274E-RTU", "S275E-RTU",
                "S372-RTU", "S373-RTU", "S374-RTU", "S375-RTU",
                "S372E-RTU", "S373E-RTU", "S374E-RTU", "S375E-RTU",
                "S473-RTU", "S474-RTU", "S475-RTU",
                "S473E-RTU", "S474E-RTU", "S475E-RTU",
                "BL100", "BL100Pro" });
            this.modelbox.SelectedIndex = 0;
            this.modelbox.SetBounds(75, 12, 180, 20);
            this.OK.Text = "OK";
            this.OK.SetBounds(175, 50, 80, 28);
            this.OK.Click += new EventHandler(this.OK_Click);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.modelbox);
            this.Controls.Add(this.OK);
            this.AcceptButton = this.OK;
            this.ClientSize = new System.Drawing.Size(270, 90);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Login " + port;
            this.FormClosing += new FormClosingEventHandler(this.frmLogin_FormClosing);
        }

        private void OK_Click(object sender, EventArgs e)
        {
            name = this.modelbox.Text;
            m_slave = new SlaveVoltage();
            frmRTU f = new frmRTU(this.port, name, 0);
            f.Show();
            this.Hide();
        }

        /// <summary>
        /// Closing the login window without logging in ends the program (the start window is hidden).
        /// </summary>
        private void frmLogin_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
                Application.Exit();
        }
    }
}
