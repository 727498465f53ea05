/*
 * Lets the user pick a binary file and send it to the device, or show the file's Modbus CRC.
 * Read_Click stores the chosen path in textBox1, which both WriteData and button1_Click read back.
 * Write_Click runs the blocking WriteData transfer.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace MelroVo
{
    public partial class IDD_UPDATE : Form
    {
        public IDD_UPDATE()
        {
            InitializeComponent();
        }

        private void IDD_UPDATE_Load(object sender, EventArgs e)
        {
            this.OpenFileDialog1.Filter = fsD.s("ds_update_bin");
        }
        private void Read_Click(object sender, EventArgs e)
        {
            if (OpenFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The previous path stays in place if the dialog is cancelled or the file no
                // longer exists.
                if (File.Exists(OpenFileDialog1.FileName))
                {
                    this.textBox1.Text = OpenFileDialog1.FileName;
                }
            }
        }

        private void Write_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            // Disabling the clicked button stops a second transfer from being queued while
            // WriteData holds the UI thread.
            btn.Enabled = false;
            WriteData();
            btn.Enabled = true;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            int count;
            byte[] dwQuizeSol = new byte[0];
            if (!string.IsNullOrEmpty(this.textBox1.Text))
            {
                //File
                System.IO.FileStream FirsFile = new System.IO.FileStream(this.textBox1.Text, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.IO.BinaryReader FirsBR = new System.IO.BinaryReader(FirsFile);
                count = (int)FirsFile.Length;
                dwQuizeSol = FirsBR.ReadBytes((int)count);
                byte[] CodeOut = ToModbus(dwQuizeSol);
                // The low byte comes first, so a CRC of 0x1234 shows as "34 12".
                this.label2.Text = CodeOut[0].ToString("X2") + " " + CodeOut[1].ToString("X2");
            }
            else
            {
                MessageBox.Show(this, fsD.s("ds_update_nofile"), fsD.s("ds_hint"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }
    }
}
