using System.Windows.Forms;

namespace MelroVo
{
    partial class IDD_UPDATE
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MelroVo.IDD_UPDATE));
            this.label21 = new System.Windows.Forms.Label();
            this.Read = new System.Windows.Forms.Button();
            this.Write = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // Read
            // 
            resources.ApplyResources(this.Read, "Read");
            this.Read.Name = "Read";
            this.Read.UseVisualStyleBackColor = true;
            this.Read.Click += new System.EventHandler(this.Read_Click);
            // 
            // Write
            // 
            resources.ApplyResources(this.Write, "Write");
            this.Write.Name = "Write";
            this.Write.UseVisualStyleBackColor = true;
            this.Write.Click += new System.EventHandler(this.Write_Click);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.progressBar1);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.Write);
            this.groupBox1.Controls.Add(this.Read);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // OpenFileDialog1
            // 
            resources.ApplyResources(this.OpenFileDialog1, "OpenFileDialog1");
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Name = "label3";
            // 
            // IDD_UPDATE
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Name = "IDD_UPDATE";
            this.Load += new System.EventHandler(this.IDD_UPDATE_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private RemoteMCU _objMCU;
        public RemoteMCU objMCU
        {
            set { this._objMCU = value; }
            get { return this._objMCU; }
        }

        private MODBUSRESULT _ret;
        public MODBUSRESULT ret
        {
            set { this._ret = value; }
            get { return this._ret; }
        }


        //crc Modbus循环冗余校验
        public static byte[] ToModbus(byte[] byteData)  //Modbus---循环冗余检验
        {
            byte[] CRCBuf = new byte[2];
            ushort crc = 0xffff;
            for (int i = 0; i < byteData.Length; i++)
            {
                crc = (ushort)(crc ^ (System.Convert.ToUInt16(byteData[i])));
                for (int j = 0; j < 8; j++)
                {
                    if ((crc & 0x0001) == 1)
                    {
                        crc >>= 1;
                        crc ^= 0xA001;
                    }
                    else
                    {
                        crc >>= 1;
                    }
                }
            }
            CRCBuf[1] = (byte)((crc & 0xff00) >> 8);
            CRCBuf[0] = (byte)(crc & 0x00ff);
            return CRCBuf;
        }

        public void WriteData()
        {
            try
            {
                if (MessageBox.Show(this, fsD.s("ds_update_Upgrade"), fsD.s("ds_hint"), System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    int count;
                    byte[] dwQuizeSol = new byte[0];
                    byte[] CodeOut;
                    {
                        frmShowMsg fr = new frmShowMsg();
                    }

                    if (textBox1.Text == "")
                    {
                        MessageBox.Show(this, fsD.s("ds_update_nofile"), fsD.s("ds_hint"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        label21.Text = "";
                        label21.Refresh();
                        this.progressBar1.Value = 1;
                        return;
                    }

                    //File
                    System.IO.FileStream FirsFile = new System.IO.FileStream(this.textBox1.Text, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    System.IO.BinaryReader FirsBR = new System.IO.BinaryReader(FirsFile);
                    count = (int)FirsFile.Length;
                    dwQuizeSol = FirsBR.ReadBytes((int)count);
                    CodeOut = ToModbus(dwQuizeSol);

                    this.progressBar1.Minimum = 1;
                    this.progressBar1.Maximum = ((count + 512 - 1) / 512) + 18;
                    this.progressBar1.Value = 1;
                    this.progressBar1.Step = 1;

                    Modbus ModbusObj = new Modbus(RemoteMCU.CommName, 19200, System.IO.Ports.Parity.None, 3000);
                    this.label21.Text = fsD.s("ds_update_download");
                    this.label21.Refresh();
                    string strbuf = "";
                    MODBUSRESULT ret = MODBUSRESULT.UnknownError;
                    for (int i = 0; i < count; )
                    {
                        int len = count - i;
                        if (len > 512) len = 512;
                        strbuf = "";
                        for (int j = 0; j < len; j++)
                        {
                            strbuf += System.Convert.ToString(dwQuizeSol[i + j], 16).ToUpper().PadLeft(2, '0');
                        }
                        int retryCount = 0;
                        for (; retryCount < 3; retryCount++)
                        {
                            ret = 0x00;
                            ret = ModbusObj.WriteFlash("01", 0x21, (uint)(0x43800 + i), strbuf);
                            if (ret == 0x00) break;
                        }
                        if (retryCount >= 3)
                        {
                            MessageBox.Show(this, fsD.s("ds_update_fail"), fsD.s("ds_hint"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            this.label21.Text = fsD.s("ds_update_download_fail"); ;
                            this.label21.Refresh();
                            this.progressBar1.Value = 1;
                            return;
                        }
                        i += len;
                        System.Threading.Thread.Sleep(5);
                        this.progressBar1.PerformStep();
                    }

                    this.label21.Text = fsD.s("ds_Update_Upgrading"); ;
                    this.label21.Refresh();

                    byte[] cmd = new byte[7];
                    cmd[0] = (byte)(count & 0x000000ff);
                    cmd[1] = (byte)((count & 0x0000ff00) >> 8);
                    cmd[2] = (byte)((count & 0x00ff0000) >> 16);
                    cmd[3] = (byte)((count & 0xff000000) >> 24);
                    cmd[4] = CodeOut[1];
                    cmd[5] = CodeOut[0];
                    cmd[6] = 0x01;

                    CodeOut = ToModbus(cmd);
                    strbuf = "";
                    for (count = 0; count < cmd.Length; count++)
                    {
                        strbuf += System.Convert.ToString(cmd[count], 16).ToUpper().PadLeft(2, '0');
                    }
                    strbuf += System.Convert.ToString(CodeOut[1], 16).ToUpper().PadLeft(2, '0');
                    strbuf += System.Convert.ToString(CodeOut[0], 16).ToUpper().PadLeft(2, '0');
                    ret = 0x00;
                    ret = ModbusObj.WriteFlash("01", 0x21, 0x43000, strbuf);
                    if (ret != 0x00)
                    {
                        MessageBox.Show(this, fsD.s("ds_update_fail"), fsD.s("ds_hint"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        this.progressBar1.Value = 1;
                        this.label21.Text = fsD.s("ds_update_download_fail");
                        this.label21.Refresh();
                        return;
                    }
                    this.progressBar1.PerformStep();
                    System.Windows.Forms.Application.DoEvents();  //交出控制权
                    ret = 0x00;
                    ret = ModbusObj.WriteMultiRegister("01", 16, 50000, "0001");
                    if (ret != 0x00)
                    {
                        MessageBox.Show(this, fsD.s("ds_update_fail"), fsD.s("ds_hint"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        this.progressBar1.Value = 1;
                        this.label21.Text = fsD.s("ds_update_no_response");
                        this.label21.Refresh();
                        return;
                    }
                    this.progressBar1.PerformStep();
                    System.Windows.Forms.Application.DoEvents();  //交出控制权
                    for (count = 0; count < 16; count++)
                    {
                        System.Threading.Thread.Sleep(1000);  //延时1秒
                        ret = 0x00;
                        ret = ModbusObj.ReadMultiRegister("01", 3, 50001, 1, out strbuf);

                        this.progressBar1.PerformStep();
                        if (ret == 0x00)
                        {
                            cmd[0] = System.Convert.ToByte(Modbus.GetByteValue(strbuf, 0, 1), 16);
                            cmd[1] = System.Convert.ToByte(Modbus.GetByteValue(strbuf, 1, 1), 16);
                            if (cmd[0] == 0x00 && cmd[1] == 0x01) break;
                        }
                    }
                    if (count < 16)
                    {
                        this.label21.Text = fsD.s("ds_update_succeeded");
                        this.label21.Refresh();
                        this.progressBar1.Value = this.progressBar1.Maximum - 1;
                        this.progressBar1.PerformStep();
                        System.Windows.Forms.MessageBox.Show(this, fsD.s("ds_update_succeeded"), fsD.s("ds_hint"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(this, fsD.s("ds_update_fail"), fsD.s("ds_hint"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        this.progressBar1.Value = 1;
                        this.label21.Text = fsD.s("ds_update_timeout");
                        this.label21.Refresh();
                    }
                }
            }
            catch
            {
                MessageBox.Show(this, fsD.s("ds_update_fail"), fsD.s("ds_hint"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }


        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Button Read;
        private System.Windows.Forms.Button Write;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button1;
        internal System.Windows.Forms.OpenFileDialog OpenFileDialog1;
        private System.Windows.Forms.Label label3;

    }
}
