using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MelroVo
{
    public partial class RTU_MASTER : Form
    {
        /// <summary>
        /// Rows align by Y position; the control numbered N sits on row N.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            RegisterBox1 = new System.Windows.Forms.CheckBox();
            RegisterBox2 = new System.Windows.Forms.CheckBox();
            RegisterBox3 = new System.Windows.Forms.CheckBox();
            RegisterBox4 = new System.Windows.Forms.CheckBox();
            RegisterBox5 = new System.Windows.Forms.CheckBox();
            RegisterBox6 = new System.Windows.Forms.CheckBox();
            RegisterBox7 = new System.Windows.Forms.CheckBox();
            RegisterBox8 = new System.Windows.Forms.CheckBox();
            RegisterBox9 = new System.Windows.Forms.CheckBox();
            RegisterBox10 = new System.Windows.Forms.CheckBox();
            RegisterBox11 = new System.Windows.Forms.CheckBox();
            RegisterBox12 = new System.Windows.Forms.CheckBox();
            RegisterBox13 = new System.Windows.Forms.CheckBox();
            RegisterBox14 = new System.Windows.Forms.CheckBox();
            RegisterBox15 = new System.Windows.Forms.CheckBox();
            panel1 = new System.Windows.Forms.Panel();
            comboBox48 = new System.Windows.Forms.ComboBox();
            comboBox47 = new System.Windows.Forms.ComboBox();
            comboBox46 = new System.Windows.Forms.ComboBox();
            comboBox45 = new System.Windows.Forms.ComboBox();
            comboBox44 = new System.Windows.Forms.ComboBox();
            comboBox43 = new System.Windows.Forms.ComboBox();
            comboBox42 = new System.Windows.Forms.ComboBox();
            comboBox41 = new System.Windows.Forms.ComboBox();
            comboBox40 = new System.Windows.Forms.ComboBox();
            comboBox39 = new System.Windows.Forms.ComboBox();
            comboBox38 = new System.Windows.Forms.ComboBox();
            comboBox37 = new System.Windows.Forms.ComboBox();
            comboBox36 = new System.Windows.Forms.ComboBox();
            comboBox35 = new System.Windows.Forms.ComboBox();
            comboBox34 = new System.Windows.Forms.ComboBox();
            comboBox33 = new System.Windows.Forms.ComboBox();
            comboBox32 = new System.Windows.Forms.ComboBox();
            comboBox31 = new System.Windows.Forms.ComboBox();
            comboBox30 = new System.Windows.Forms.ComboBox();
            comboBox29 = new System.Windows.Forms.ComboBox();
            comboBox28 = new System.Windows.Forms.ComboBox();
            comboBox27 = new System.Windows.Forms.ComboBox();
            comboBox26 = new System.Windows.Forms.ComboBox();
            comboBox25 = new System.Windows.Forms.ComboBox();
            comboBox24 = new System.Windows.Forms.ComboBox();
            comboBox23 = new System.Windows.Forms.ComboBox();
            comboBox22 = new System.Windows.Forms.ComboBox();
            comboBox21 = new System.Windows.Forms.ComboBox();
            comboBox20 = new System.Windows.Forms.ComboBox();
            comboBox19 = new System.Windows.Forms.ComboBox();
            comboBox18 = new System.Windows.Forms.ComboBox();
            comboBox17 = new System.Windows.Forms.ComboBox();
            label15 = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            checkBox16 = new System.Windows.Forms.CheckBox();
            checkBox15 = new System.Windows.Forms.CheckBox();
            checkBox14 = new System.Windows.Forms.CheckBox();
            checkBox13 = new System.Windows.Forms.CheckBox();
            checkBox12 = new System.Windows.Forms.CheckBox();
            checkBox11 = new System.Windows.Forms.CheckBox();
            checkBox10 = new System.Windows.Forms.CheckBox();
            checkBox9 = new System.Windows.Forms.CheckBox();
            checkBox8 = new System.Windows.Forms.CheckBox();
            checkBox7 = new System.Windows.Forms.CheckBox();
            checkBox6 = new System.Windows.Forms.CheckBox();
            checkBox5 = new System.Windows.Forms.CheckBox();
            checkBox4 = new System.Windows.Forms.CheckBox();
            checkBox3 = new System.Windows.Forms.CheckBox();
            checkBox2 = new System.Windows.Forms.CheckBox();
            checkBox1 = new System.Windows.Forms.CheckBox();
            Sound16 = new System.Windows.Forms.CheckBox();
            Sound15 = new System.Windows.Forms.CheckBox();
            Sound14 = new System.Windows.Forms.CheckBox();
            Sound13 = new System.Windows.Forms.CheckBox();
            Sound12 = new System.Windows.Forms.CheckBox();
            Sound11 = new System.Windows.Forms.CheckBox();
            Sound10 = new System.Windows.Forms.CheckBox();
            Sound9 = new System.Windows.Forms.CheckBox();
            Sound8 = new System.Windows.Forms.CheckBox();
            Sound7 = new System.Windows.Forms.CheckBox();
            Sound6 = new System.Windows.Forms.CheckBox();
            Sound5 = new System.Windows.Forms.CheckBox();
            Sound4 = new System.Windows.Forms.CheckBox();
            Sound3 = new System.Windows.Forms.CheckBox();
            Sound2 = new System.Windows.Forms.CheckBox();
            Sound1 = new System.Windows.Forms.CheckBox();
            ConfirTime16 = new System.Windows.Forms.TextBox();
            ConfirTime15 = new System.Windows.Forms.TextBox();
            ConfirTime14 = new System.Windows.Forms.TextBox();
            ConfirTime13 = new System.Windows.Forms.TextBox();
            ConfirTime12 = new System.Windows.Forms.TextBox();
            ConfirTime11 = new System.Windows.Forms.TextBox();
            ConfirTime10 = new System.Windows.Forms.TextBox();
            ConfirTime9 = new System.Windows.Forms.TextBox();
            ConfirTime8 = new System.Windows.Forms.TextBox();
            ConfirTime7 = new System.Windows.Forms.TextBox();
            ConfirTime6 = new System.Windows.Forms.TextBox();
            ConfirTime5 = new System.Windows.Forms.TextBox();
            ConfirTime4 = new System.Windows.Forms.TextBox();
            ConfirTime3 = new System.Windows.Forms.TextBox();
            ConfirTime2 = new System.Windows.Forms.TextBox();
            ConfirTime1 = new System.Windows.Forms.TextBox();
            ResetAlarm16 = new System.Windows.Forms.CheckBox();
            ResetAlarm15 = new System.Windows.Forms.CheckBox();
            ResetAlarm14 = new System.Windows.Forms.CheckBox();
            ResetAlarm13 = new System.Windows.Forms.CheckBox();
            ResetAlarm12 = new System.Windows.Forms.CheckBox();
            ResetAlarm11 = new System.Windows.Forms.CheckBox();
            ResetAlarm10 = new System.Windows.Forms.CheckBox();
            ResetAlarm9 = new System.Windows.Forms.CheckBox();
            ResetAlarm8 = new System.Windows.Forms.CheckBox();
            ResetAlarm7 = new System.Windows.Forms.CheckBox();
            ResetAlarm6 = new System.Windows.Forms.CheckBox();
            ResetAlarm5 = new System.Windows.Forms.CheckBox();
            ResetAlarm4 = new System.Windows.Forms.CheckBox();
            ResetAlarm3 = new System.Windows.Forms.CheckBox();
            ResetAlarm2 = new System.Windows.Forms.CheckBox();
            ResetAlarm1 = new System.Windows.Forms.CheckBox();
            BelowLimit16 = new System.Windows.Forms.TextBox();
            BelowLimit15 = new System.Windows.Forms.TextBox();
            BelowLimit14 = new System.Windows.Forms.TextBox();
            BelowLimit13 = new System.Windows.Forms.TextBox();
            BelowLimit12 = new System.Windows.Forms.TextBox();
            BelowLimit11 = new System.Windows.Forms.TextBox();
            BelowLimit10 = new System.Windows.Forms.TextBox();
            BelowLimit9 = new System.Windows.Forms.TextBox();
            BelowLimit8 = new System.Windows.Forms.TextBox();
            BelowLimit7 = new System.Windows.Forms.TextBox();
            BelowLimit6 = new System.Windows.Forms.TextBox();
            BelowLimit5 = new System.Windows.Forms.TextBox();
            BelowLimit4 = new System.Windows.Forms.TextBox();
            BelowLimit3 = new System.Windows.Forms.TextBox();
            BelowLimit2 = new System.Windows.Forms.TextBox();
            BelowLimit1 = new System.Windows.Forms.TextBox();
            AboveLimit16 = new System.Windows.Forms.TextBox();
            AboveLimit15 = new System.Windows.Forms.TextBox();
            AboveLimit14 = new System.Windows.Forms.TextBox();
            AboveLimit13 = new System.Windows.Forms.TextBox();
            AboveLimit12 = new System.Windows.Forms.TextBox();
            AboveLimit11 = new System.Windows.Forms.TextBox();
            AboveLimit10 = new System.Windows.Forms.TextBox();
            AboveLimit9 = new System.Windows.Forms.TextBox();
            AboveLimit8 = new System.Windows.Forms.TextBox();
            AboveLimit7 = new System.Windows.Forms.TextBox();
            AboveLimit6 = new System.Windows.Forms.TextBox();
            AboveLimit5 = new System.Windows.Forms.TextBox();
            AboveLimit4 = new System.Windows.Forms.TextBox();
            AboveLimit3 = new System.Windows.Forms.TextBox();
            AboveLimit2 = new System.Windows.Forms.TextBox();
            AboveLimit1 = new System.Windows.Forms.TextBox();
            comboBox16 = new System.Windows.Forms.ComboBox();
            comboBox15 = new System.Windows.Forms.ComboBox();
            comboBox14 = new System.Windows.Forms.ComboBox();
            comboBox13 = new System.Windows.Forms.ComboBox();
            comboBox12 = new System.Windows.Forms.ComboBox();
            comboBox11 = new System.Windows.Forms.ComboBox();
            comboBox10 = new System.Windows.Forms.ComboBox();
            comboBox9 = new System.Windows.Forms.ComboBox();
            comboBox8 = new System.Windows.Forms.ComboBox();
            comboBox7 = new System.Windows.Forms.ComboBox();
            comboBox6 = new System.Windows.Forms.ComboBox();
            comboBox5 = new System.Windows.Forms.ComboBox();
            comboBox4 = new System.Windows.Forms.ComboBox();
            comboBox3 = new System.Windows.Forms.ComboBox();
            comboBox2 = new System.Windows.Forms.ComboBox();
            comboBox1 = new System.Windows.Forms.ComboBox();
            Channel16 = new System.Windows.Forms.TextBox();
            Channel15 = new System.Windows.Forms.TextBox();
            Channel14 = new System.Windows.Forms.TextBox();
            Channel13 = new System.Windows.Forms.TextBox();
            Channel12 = new System.Windows.Forms.TextBox();
            Channel11 = new System.Windows.Forms.TextBox();
            Channel10 = new System.Windows.Forms.TextBox();
            Channel9 = new System.Windows.Forms.TextBox();
            Channel8 = new System.Windows.Forms.TextBox();
            Channel7 = new System.Windows.Forms.TextBox();
            Channel6 = new System.Windows.Forms.TextBox();
            Channel5 = new System.Windows.Forms.TextBox();
            Channel4 = new System.Windows.Forms.TextBox();
            Channel3 = new System.Windows.Forms.TextBox();
            Channel2 = new System.Windows.Forms.TextBox();
            Channel1 = new System.Windows.Forms.TextBox();
            Control16 = new System.Windows.Forms.TextBox();
            Control15 = new System.Windows.Forms.TextBox();
            Control14 = new System.Windows.Forms.TextBox();
            Control13 = new System.Windows.Forms.TextBox();
            Control12 = new System.Windows.Forms.TextBox();
            Control11 = new System.Windows.Forms.TextBox();
            Control10 = new System.Windows.Forms.TextBox();
            Control9 = new System.Windows.Forms.TextBox();
            Control8 = new System.Windows.Forms.TextBox();
            Control7 = new System.Windows.Forms.TextBox();
            Control6 = new System.Windows.Forms.TextBox();
            Control5 = new System.Windows.Forms.TextBox();
            Control4 = new System.Windows.Forms.TextBox();
            Control3 = new System.Windows.Forms.TextBox();
            Control2 = new System.Windows.Forms.TextBox();
            Control1 = new System.Windows.Forms.TextBox();
            IOAddress16 = new System.Windows.Forms.TextBox();
            IOAddress14 = new System.Windows.Forms.TextBox();
            IOAddress15 = new System.Windows.Forms.TextBox();
            IOAddress13 = new System.Windows.Forms.TextBox();
            IOAddress12 = new System.Windows.Forms.TextBox();
            IOAddress11 = new System.Windows.Forms.TextBox();
            IOAddress10 = new System.Windows.Forms.TextBox();
            IOAddress9 = new System.Windows.Forms.TextBox();
            IOAddress8 = new System.Windows.Forms.TextBox();
            IOAddress7 = new System.Windows.Forms.TextBox();
            IOAddress6 = new System.Windows.Forms.TextBox();
            IOAddress5 = new System.Windows.Forms.TextBox();
            IOAddress4 = new System.Windows.Forms.TextBox();
            IOAddress3 = new System.Windows.Forms.TextBox();
            IOAddress2 = new System.Windows.Forms.TextBox();
            IOAddress1 = new System.Windows.Forms.TextBox();
            Address16 = new System.Windows.Forms.TextBox();
            Address15 = new System.Windows.Forms.TextBox();
            Address14 = new System.Windows.Forms.TextBox();
            Address13 = new System.Windows.Forms.TextBox();
            Address12 = new System.Windows.Forms.TextBox();
            Address11 = new System.Windows.Forms.TextBox();
            Address10 = new System.Windows.Forms.TextBox();
            Address9 = new System.Windows.Forms.TextBox();
            Address8 = new System.Windows.Forms.TextBox();
            Address7 = new System.Windows.Forms.TextBox();
            Address6 = new System.Windows.Forms.TextBox();
            Address5 = new System.Windows.Forms.TextBox();
            Address4 = new System.Windows.Forms.TextBox();
            Address3 = new System.Windows.Forms.TextBox();
            Address2 = new System.Windows.Forms.TextBox();
            Address1 = new System.Windows.Forms.TextBox();
            RegisterBox16 = new System.Windows.Forms.CheckBox();
            Read = new System.Windows.Forms.Button();
            Write = new System.Windows.Forms.Button();
            label11 = new System.Windows.Forms.Label();
            panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label1.Location = new System.Drawing.Point(1, 9);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(63, 14);
            label1.TabIndex = 0;
            label1.Text = "主机地址";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label2.Location = new System.Drawing.Point(96, 9);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(49, 14);
            label2.TabIndex = 1;
            label2.Text = "从机ID";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label3.Location = new System.Drawing.Point(324, 1);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(56, 28);
            label3.TabIndex = 2;
            label3.Text = " Slave \r\nAddress";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label4.Location = new System.Drawing.Point(392, 1);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(56, 28);
            label4.TabIndex = 3;
            label4.Text = "Current\r\n Value";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label5.Location = new System.Drawing.Point(454, 9);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(91, 14);
            label5.TabIndex = 4;
            label5.Text = "Channel Name";
            label5.Click += new System.EventHandler(label5_Click);
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label6.Location = new System.Drawing.Point(583, 9);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(42, 14);
            label6.TabIndex = 5;
            label6.Text = "Alarm";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label7.Location = new System.Drawing.Point(674, 1);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(42, 28);
            label7.TabIndex = 6;
            label7.Text = "Alarm\r\n High";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label8.Location = new System.Drawing.Point(733, 1);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(42, 28);
            label8.TabIndex = 7;
            label8.Text = "Alarm\r\n Low";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label9.Location = new System.Drawing.Point(785, 1);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(63, 28);
            label9.TabIndex = 8;
            label9.Text = "Recovery\r\n Alarm";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label10.Location = new System.Drawing.Point(851, 1);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(49, 28);
            label10.TabIndex = 9;
            label10.Text = "verify\r\n Time";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label12.Location = new System.Drawing.Point(1001, 9);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(42, 14);
            label12.TabIndex = 11;
            label12.Text = "Sound";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label13.Location = new System.Drawing.Point(1043, 9);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(35, 14);
            label13.TabIndex = 12;
            label13.Text = "24hr";
            // 
            // RegisterBox1
            // 
            RegisterBox1.AutoSize = true;
            RegisterBox1.Location = new System.Drawing.Point(30, 34);
            RegisterBox1.Name = "RegisterBox1";
            RegisterBox1.Size = new System.Drawing.Size(34, 21);
            RegisterBox1.TabIndex = 13;
            RegisterBox1.Text = "1";
            RegisterBox1.UseVisualStyleBackColor = true;
            // 
            // RegisterBox2
            // 
            RegisterBox2.AutoSize = true;
            RegisterBox2.Location = new System.Drawing.Point(30, 68);
            RegisterBox2.Name = "RegisterBox2";
            RegisterBox2.Size = new System.Drawing.Size(34, 21);
            RegisterBox2.TabIndex = 14;
            RegisterBox2.Text = "2";
            RegisterBox2.UseVisualStyleBackColor = true;
            // 
            // RegisterBox3
            // 
            RegisterBox3.AutoSize = true;
            RegisterBox3.Location = new System.Drawing.Point(30, 102);
            RegisterBox3.Name = "RegisterBox3";
            RegisterBox3.Size = new System.Drawing.Size(34, 21);
            RegisterBox3.TabIndex = 15;
            RegisterBox3.Text = "3";
            RegisterBox3.UseVisualStyleBackColor = true;
            // 
            // RegisterBox4
            // 
            RegisterBox4.AutoSize = true;
            RegisterBox4.Location = new System.Drawing.Point(30, 138);
            RegisterBox4.Name = "RegisterBox4";
            RegisterBox4.Size = new System.Drawing.Size(34, 21);
            RegisterBox4.TabIndex = 16;
            RegisterBox4.Text = "4";
            RegisterBox4.UseVisualStyleBackColor = true;
            // 
            // RegisterBox5
            // 
            RegisterBox5.AutoSize = true;
            RegisterBox5.Location = new System.Drawing.Point(30, 174);
            RegisterBox5.Name = "RegisterBox5";
            RegisterBox5.Size = new System.Drawing.Size(34, 21);
            RegisterBox5.TabIndex = 17;
            RegisterBox5.Text = "5";
            RegisterBox5.UseVisualStyleBackColor = true;
            // 
            // RegisterBox6
            // 
            RegisterBox6.AutoSize = true;
            RegisterBox6.Location = new System.Drawing.Point(30, 210);
            RegisterBox6.Name = "RegisterBox6";
            RegisterBox6.Size = new System.Drawing.Size(34, 21);
            RegisterBox6.TabIndex = 18;
            RegisterBox6.Text = "6";
            RegisterBox6.UseVisualStyleBackColor = true;
            // 
            // RegisterBox7
            // 
            RegisterBox7.AutoSize = true;
            RegisterBox7.Location = new System.Drawing.Point(30, 249);
            RegisterBox7.Name = "RegisterBox7";
            RegisterBox7.Size = new System.Drawing.Size(34, 21);
            RegisterBox7.TabIndex = 19;
            RegisterBox7.Text = "7";
            RegisterBox7.UseVisualStyleBackColor = true;
            // 
            // RegisterBox8
            // 
            RegisterBox8.AutoSize = true;
            RegisterBox8.Location = new System.Drawing.Point(30, 283);
            RegisterBox8.Name = "RegisterBox8";
            RegisterBox8.Size = new System.Drawing.Size(34, 21);
            RegisterBox8.TabIndex = 20;
            RegisterBox8.Text = "8";
            RegisterBox8.UseVisualStyleBackColor = true;
            // 
            // RegisterBox9
            // 
            RegisterBox9.AutoSize = true;
            RegisterBox9.Location = new System.Drawing.Point(30, 315);
            RegisterBox9.Name = "RegisterBox9";
            RegisterBox9.Size = new System.Drawing.Size(34, 21);
            RegisterBox9.TabIndex = 21;
            RegisterBox9.Text = "9";
            RegisterBox9.UseVisualStyleBackColor = true;
            // 
            // RegisterBox10
            // 
            RegisterBox10.AutoSize = true;
            RegisterBox10.Location = new System.Drawing.Point(30, 353);
            RegisterBox10.Name = "RegisterBox10";
            RegisterBox10.Size = new System.Drawing.Size(41, 21);
            RegisterBox10.TabIndex = 22;
            RegisterBox10.Text = "10";
            RegisterBox10.UseVisualStyleBackColor = true;
            // 
            // RegisterBox11
            // 
            RegisterBox11.AutoSize = true;
            RegisterBox11.Location = new System.Drawing.Point(30, 388);
            RegisterBox11.Name = "RegisterBox11";
            RegisterBox11.Size = new System.Drawing.Size(41, 21);
            RegisterBox11.TabIndex = 23;
            RegisterBox11.Text = "11";
            RegisterBox11.UseVisualStyleBackColor = true;
            // 
            // RegisterBox12
            // 
            RegisterBox12.AutoSize = true;
            RegisterBox12.Location = new System.Drawing.Point(30, 425);
            RegisterBox12.Name = "RegisterBox12";
            RegisterBox12.Size = new System.Drawing.Size(41, 21);
            RegisterBox12.TabIndex = 24;
            RegisterBox12.Text = "12";
            RegisterBox12.UseVisualStyleBackColor = true;
            // 
            // RegisterBox13
            // 
            RegisterBox13.AutoSize = true;
            RegisterBox13.Location = new System.Drawing.Point(30, 457);
            RegisterBox13.Name = "RegisterBox13";
            RegisterBox13.Size = new System.Drawing.Size(41, 21);
            RegisterBox13.TabIndex = 25;
            RegisterBox13.Text = "13";
            RegisterBox13.UseVisualStyleBackColor = true;
            RegisterBox13.CheckedChanged += new System.EventHandler(checkBox13_CheckedChanged);
            // 
            // RegisterBox14
            // 
            RegisterBox14.AutoSize = true;
            RegisterBox14.Location = new System.Drawing.Point(30, 492);
            RegisterBox14.Name = "RegisterBox14";
            RegisterBox14.Size = new System.Drawing.Size(41, 21);
            RegisterBox14.TabIndex = 26;
            RegisterBox14.Text = "14";
            RegisterBox14.UseVisualStyleBackColor = true;
            // 
            // RegisterBox15
            // 
            RegisterBox15.AutoSize = true;
            RegisterBox15.Location = new System.Drawing.Point(30, 528);
            RegisterBox15.Name = "RegisterBox15";
            RegisterBox15.Size = new System.Drawing.Size(41, 21);
            RegisterBox15.TabIndex = 27;
            RegisterBox15.Text = "15";
            RegisterBox15.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            panel1.AutoScroll = true;
            panel1.Controls.Add(comboBox48);
            panel1.Controls.Add(comboBox47);
            panel1.Controls.Add(comboBox46);
            panel1.Controls.Add(comboBox45);
            panel1.Controls.Add(comboBox44);
            panel1.Controls.Add(comboBox43);
            panel1.Controls.Add(comboBox42);
            panel1.Controls.Add(comboBox41);
            panel1.Controls.Add(comboBox40);
            panel1.Controls.Add(comboBox39);
            panel1.Controls.Add(comboBox38);
            panel1.Controls.Add(comboBox37);
            panel1.Controls.Add(comboBox36);
            panel1.Controls.Add(comboBox35);
            panel1.Controls.Add(comboBox34);
            panel1.Controls.Add(comboBox33);
            panel1.Controls.Add(comboBox32);
            panel1.Controls.Add(comboBox31);
            panel1.Controls.Add(comboBox30);
            panel1.Controls.Add(comboBox29);
            panel1.Controls.Add(comboBox28);
            panel1.Controls.Add(comboBox27);
            panel1.Controls.Add(comboBox26);
            panel1.Controls.Add(comboBox25);
            panel1.Controls.Add(comboBox24);
            panel1.Controls.Add(comboBox23);
            panel1.Controls.Add(comboBox22);
            panel1.Controls.Add(comboBox21);
            panel1.Controls.Add(comboBox20);
            panel1.Controls.Add(comboBox19);
            panel1.Controls.Add(comboBox18);
            panel1.Controls.Add(comboBox17);
            panel1.Controls.Add(label15);
            panel1.Controls.Add(label14);
            panel1.Controls.Add(checkBox16);
            panel1.Controls.Add(checkBox15);
            panel1.Controls.Add(checkBox14);
            panel1.Controls.Add(checkBox13);
            panel1.Controls.Add(checkBox12);
            panel1.Controls.Add(checkBox11);
            panel1.Controls.Add(checkBox10);
            panel1.Controls.Add(checkBox9);
            panel1.Controls.Add(checkBox8);
            panel1.Controls.Add(checkBox7);
            panel1.Controls.Add(checkBox6);
            panel1.Controls.Add(checkBox5);
            panel1.Controls.Add(checkBox4);
            panel1.Controls.Add(checkBox3);
            panel1.Controls.Add(checkBox2);
            panel1.Controls.Add(checkBox1);
            panel1.Controls.Add(Sound16);
            panel1.Controls.Add(Sound15);
            panel1.Controls.Add(Sound14);
            panel1.Controls.Add(Sound13);
            panel1.Controls.Add(Sound12);
            panel1.Controls.Add(Sound11);
            panel1.Controls.Add(Sound10);
            panel1.Controls.Add(Sound9);
            panel1.Controls.Add(Sound8);
            panel1.Controls.Add(Sound7);
            panel1.Controls.Add(Sound6);
            panel1.Controls.Add(Sound5);
            panel1.Controls.Add(Sound4);
            panel1.Controls.Add(Sound3);
            panel1.Controls.Add(Sound2);
            panel1.Controls.Add(Sound1);
            panel1.Controls.Add(ConfirTime16);
            panel1.Controls.Add(ConfirTime15);
            panel1.Controls.Add(ConfirTime14);
            panel1.Controls.Add(ConfirTime13);
            panel1.Controls.Add(ConfirTime12);
            panel1.Controls.Add(ConfirTime11);
            panel1.Controls.Add(ConfirTime10);
            panel1.Controls.Add(ConfirTime9);
            panel1.Controls.Add(ConfirTime8);
            panel1.Controls.Add(ConfirTime7);
            panel1.Controls.Add(ConfirTime6);
            panel1.Controls.Add(ConfirTime5);
            panel1.Controls.Add(ConfirTime4);
            panel1.Controls.Add(ConfirTime3);
            panel1.Controls.Add(ConfirTime2);
            panel1.Controls.Add(ConfirTime1);
            panel1.Controls.Add(ResetAlarm16);
            panel1.Controls.Add(ResetAlarm15);
            panel1.Controls.Add(ResetAlarm14);
            panel1.Controls.Add(ResetAlarm13);
            panel1.Controls.Add(ResetAlarm12);
            panel1.Controls.Add(ResetAlarm11);
            panel1.Controls.Add(ResetAlarm10);
            panel1.Controls.Add(ResetAlarm9);
            panel1.Controls.Add(ResetAlarm8);
            panel1.Controls.Add(ResetAlarm7);
            panel1.Controls.Add(ResetAlarm6);
            panel1.Controls.Add(ResetAlarm5);
            panel1.Controls.Add(ResetAlarm4);
            panel1.Controls.Add(ResetAlarm3);
            panel1.Controls.Add(ResetAlarm2);
            panel1.Controls.Add(ResetAlarm1);
            panel1.Controls.Add(BelowLimit16);
            panel1.Controls.Add(BelowLimit15);
            panel1.Controls.Add(BelowLimit14);
            panel1.Controls.Add(BelowLimit13);
            panel1.Controls.Add(BelowLimit12);
            panel1.Controls.Add(BelowLimit11);
            panel1.Controls.Add(BelowLimit10);
            panel1.Controls.Add(BelowLimit9);
            panel1.Controls.Add(BelowLimit8);
            panel1.Controls.Add(BelowLimit7);
            panel1.Controls.Add(BelowLimit6);
            panel1.Controls.Add(BelowLimit5);
            panel1.Controls.Add(BelowLimit4);
            panel1.Controls.Add(BelowLimit3);
            panel1.Controls.Add(BelowLimit2);
            panel1.Controls.Add(BelowLimit1);
            panel1.Controls.Add(AboveLimit16);
            panel1.Controls.Add(AboveLimit15);
            panel1.Controls.Add(AboveLimit14);
            panel1.Controls.Add(AboveLimit13);
            panel1.Controls.Add(AboveLimit12);
            panel1.Controls.Add(AboveLimit11);
            panel1.Controls.Add(AboveLimit10);
            panel1.Controls.Add(AboveLimit9);
            panel1.Controls.Add(AboveLimit8);
            panel1.Controls.Add(AboveLimit7);
            panel1.Controls.Add(AboveLimit6);
            panel1.Controls.Add(AboveLimit5);
            panel1.Controls.Add(AboveLimit4);
            panel1.Controls.Add(AboveLimit3);
            panel1.Controls.Add(AboveLimit2);
            panel1.Controls.Add(AboveLimit1);
            panel1.Controls.Add(comboBox16);
            panel1.Controls.Add(comboBox15);
            panel1.Controls.Add(comboBox14);
            panel1.Controls.Add(comboBox13);
            panel1.Controls.Add(comboBox12);
            panel1.Controls.Add(comboBox11);
            panel1.Controls.Add(comboBox10);
            panel1.Controls.Add(comboBox9);
            panel1.Controls.Add(comboBox8);
            panel1.Controls.Add(comboBox7);
            panel1.Controls.Add(comboBox6);
            panel1.Controls.Add(comboBox5);
            panel1.Controls.Add(comboBox4);
            panel1.Controls.Add(comboBox3);
            panel1.Controls.Add(comboBox2);
            panel1.Controls.Add(comboBox1);
            panel1.Controls.Add(Channel16);
            panel1.Controls.Add(Channel15);
            panel1.Controls.Add(Channel14);
            panel1.Controls.Add(Channel13);
            panel1.Controls.Add(Channel12);
            panel1.Controls.Add(Channel11);
            panel1.Controls.Add(Channel10);
            panel1.Controls.Add(Channel9);
            panel1.Controls.Add(Channel8);
            panel1.Controls.Add(Channel7);
            panel1.Controls.Add(Channel6);
            panel1.Controls.Add(Channel5);
            panel1.Controls.Add(Channel4);
            panel1.Controls.Add(Channel3);
            panel1.Controls.Add(Channel2);
            panel1.Controls.Add(Channel1);
            panel1.Controls.Add(Control16);
            panel1.Controls.Add(Control15);
            panel1.Controls.Add(Control14);
            panel1.Controls.Add(Control13);
            panel1.Controls.Add(Control12);
            panel1.Controls.Add(Control11);
            panel1.Controls.Add(Control10);
            panel1.Controls.Add(Control9);
            panel1.Controls.Add(Control8);
            panel1.Controls.Add(Control7);
            panel1.Controls.Add(Control6);
            panel1.Controls.Add(Control5);
            panel1.Controls.Add(Control4);
            panel1.Controls.Add(Control3);
            panel1.Controls.Add(Control2);
            panel1.Controls.Add(Control1);
            panel1.Controls.Add(IOAddress16);
            panel1.Controls.Add(IOAddress14);
            panel1.Controls.Add(IOAddress15);
            panel1.Controls.Add(IOAddress13);
            panel1.Controls.Add(IOAddress12);
            panel1.Controls.Add(IOAddress11);
            panel1.Controls.Add(IOAddress10);
            panel1.Controls.Add(IOAddress9);
            panel1.Controls.Add(IOAddress8);
            panel1.Controls.Add(IOAddress7);
            panel1.Controls.Add(IOAddress6);
            panel1.Controls.Add(IOAddress5);
            panel1.Controls.Add(IOAddress4);
            panel1.Controls.Add(IOAddress3);
            panel1.Controls.Add(IOAddress2);
            panel1.Controls.Add(IOAddress1);
            panel1.Controls.Add(Address16);
            panel1.Controls.Add(Address15);
            panel1.Controls.Add(Address14);
            panel1.Controls.Add(Address13);
            panel1.Controls.Add(Address12);
            panel1.Controls.Add(Address11);
            panel1.Controls.Add(Address10);
            panel1.Controls.Add(Address9);
            panel1.Controls.Add(Address8);
            panel1.Controls.Add(Address7);
            panel1.Controls.Add(Address6);
            panel1.Controls.Add(Address5);
            panel1.Controls.Add(Address4);
            panel1.Controls.Add(Address3);
            panel1.Controls.Add(Address2);
            panel1.Controls.Add(Address1);
            panel1.Controls.Add(RegisterBox16);
            panel1.Controls.Add(RegisterBox8);
            panel1.Controls.Add(label13);
            panel1.Controls.Add(label12);
            panel1.Controls.Add(RegisterBox12);
            panel1.Controls.Add(label10);
            panel1.Controls.Add(RegisterBox1);
            panel1.Controls.Add(label9);
            panel1.Controls.Add(RegisterBox15);
            panel1.Controls.Add(label8);
            panel1.Controls.Add(RegisterBox11);
            panel1.Controls.Add(label7);
            panel1.Controls.Add(RegisterBox14);
            panel1.Controls.Add(label6);
            panel1.Controls.Add(RegisterBox2);
            panel1.Controls.Add(label5);
            panel1.Controls.Add(RegisterBox13);
            panel1.Controls.Add(label4);
            panel1.Controls.Add(RegisterBox10);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(RegisterBox3);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(RegisterBox9);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(RegisterBox6);
            panel1.Controls.Add(RegisterBox7);
            panel1.Controls.Add(RegisterBox4);
            panel1.Controls.Add(RegisterBox5);
            panel1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            panel1.Location = new System.Drawing.Point(12, 12);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(1088, 597);
            panel1.TabIndex = 30;
            // 
            // comboBox48
            // 
            comboBox48.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox48.FormattingEnabled = true;
            comboBox48.Items.AddRange(new object[] { "01 Read Coil (0x)", "02 Read Discrete Inputs (1x)", "03 Read Holding Registers (4x)", "04 Read Input Registers (3x)", "05 Write Single Coil" });
            comboBox48.Location = new System.Drawing.Point(158, 564);
            comboBox48.Name = "comboBox48";
            comboBox48.Size = new System.Drawing.Size(162, 25);
            comboBox48.TabIndex = 287;
            // 
            // comboBox47
            // 
            comboBox47.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox47.FormattingEnabled = true;
            comboBox47.Items.AddRange(new object[] { "01 Read Coil (0x)", "02 Read Discrete Inputs (1x)", "03 Read Holding Registers (4x)", "04 Read Input Registers (3x)", "05 Write Single Coil" });
            comboBox47.Location = new System.Drawing.Point(158, 526);
            comboBox47.Name = "comboBox47";
            comboBox47.Size = new System.Drawing.Size(162, 25);
            comboBox47.TabIndex = 286;
            // 
            // comboBox46
            // 
            comboBox46.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox46.FormattingEnabled = true;
            comboBox46.Items.AddRange(new object[] { "01 Read Coil (0x)", "02 Read Discrete Inputs (1x)", "03 Read Holding Registers (4x)", "04 Read Input Registers (3x)", "05 Write Single Coil" });
            comboBox46.Location = new System.Drawing.Point(158, 490);
            comboBox46.Name = "comboBox46";
            comboBox46.Size = new System.Drawing.Size(162, 25);
            comboBox46.TabIndex = 285;
            // 
            // comboBox45
            // 
            comboBox45.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox45.FormattingEnabled = true;
            comboBox45.Items.AddRange(new object[] { "01 Read Coil (0x)", "02 Read Discrete Inputs (1x)", "03 Read Holding Registers (4x)", "04 Read Input Registers (3x)", "05 Write Single Coil" });
            comboBox45.Location = new System.Drawing.Point(158, 455);
            comboBox45.Name = "comboBox45";
            comboBox45.Size = new System.Drawing.Size(162, 25);
            comboBox45.TabIndex = 284;
            // 
            // comboBox44
            // 
            comboBox44.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox44.FormattingEnabled = true;
            comboBox44.Items.AddRange(new object[] { "01 Read Coil (0x)", "02 Read Discrete Inputs (1x)", "03 Read Holding Registers (4x)", "04 Read Input Registers (3x)", "05 Write Single Coil" });
            comboBox44.Location = new System.Drawing.Point(158, 420);
            comboBox44.Name = "comboBox44";
            comboBox44.Size = new System.Drawing.Size(162, 25);
            comboBox44.TabIndex = 283;
            // 
            // comboBox43
            // 
            comboBox43.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox43.FormattingEnabled = true;
            comboBox43.Items.AddRange(new object[] { "01 Read Coil (0x)", "02 Read Discrete Inputs (1x)", "03 Read Holding Registers (4x)", "04 Read Input Registers (3x)", "05 Write Single Coil" });
            comboBox43.Location = new System.Drawing.Point(158, 388);
            comboBox43.Name = "comboBox43";
            comboBox43.Size = new System.Drawing.Size(162, 25);
            comboBox43.TabIndex = 282;
            // 
            // comboBox42
            // 
            comboBox42.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox42.FormattingEnabled = true;
            comboBox42.Items.AddRange(new object[] { "01 Read Coil (0x)", "02 Read Discrete Inputs (1x)", "03 Read Holding Registers (4x)", "04 Read Input Registers (3x)", "05 Write Single Coil" });
            comboBox42.Location = new System.Drawing.Point(158, 351);
            comboBox42.Name = "comboBox42";
            comboBox42.Size = new System.Drawing.Size(162, 25);
            comboBox42.TabIndex = 281;
            // 
            // comboBox41
            // 
            comboBox41.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox41.FormattingEnabled = true;
            comboBox41.Items.AddRange(new object[] { "01 Read Coil (0x)", "02 Read Discrete Inputs (1x)", "03 Read Holding Registers (4x)", "04 Read Input Registers (3x)", "05 Write Single Coil" });
            comboBox41.Location = new System.Drawing.Point(158, 315);
            comboBox41.Name = "comboBox41";
            comboBox41.Size = new System.Drawing.Size(162, 25);
            comboBox41.TabIndex = 280;
            // 
            // comboBox40
            // 
            comboBox40.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox40.FormattingEnabled = true;
            comboBox40.Items.AddRange(new object[] { "01 Read Coil (0x)", "02 Read Discrete Inputs (1x)", "03 Read Holding Registers (4x)", "04 Read Input Registers (3x)", "05 Write Single Coil" });
            comboBox40.Location = new System.Drawing.Point(158, 281);
            comboBox40.Name = "comboBox40";
            comboBox40.Size = new System.Drawing.Size(162, 25);
            comboBox40.TabIndex = 279;
            // 
            // comboBox39
            // 
            comboBox39.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox39.FormattingEnabled = true;
            comboBox39.Items.AddRange(new object[] { "01 Read Coil (0x)", "02 Read Discrete Inputs (1x)", "03 Read Holding Registers (4x)", "04 Read Input Registers (3x)", "05 Write Single Coil" });
            comboBox39.Location = new System.Drawing.Point(158, 244);
            comboBox39.Name = "comboBox39";
            comboBox39.Size = new System.Drawing.Size(162, 25);
            comboBox39.TabIndex = 278;
            // 
            // comboBox38
            // 
            comboBox38.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox38.FormattingEnabled = true;
            comboBox38.Items.AddRange(new object[] { "01 Read Coil (0x)", "02 Read Discrete Inputs (1x)", "03 Read Holding Registers (4x)", "04 Read Input Registers (3x)", "05 Write Single Coil" });
            comboBox38.Location = new System.Drawing.Point(158, 210);
            comboBox38.Name = "comboBox38";
            comboBox38.Size = new System.Drawing.Size(162, 25);
            comboBox38.TabIndex = 277;
            // 
            // comboBox37
            // 
            comboBox37.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox37.FormattingEnabled = true;
            comboBox37.Items.AddRange(new object[] { "01 Read Coil (0x)", "02 Read Discrete Inputs (1x)", "03 Read Holding Registers (4x)", "04 Read Input Registers (3x)", "05 Write Single Coil" });
            comboBox37.Location = new System.Drawing.Point(158, 172);
            comboBox37.Name = "comboBox37";
            comboBox37.Size = new System.Drawing.Size(162, 25);
            comboBox37.TabIndex = 276;
            // 
            // comboBox36
            // 
            comboBox36.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox36.FormattingEnabled = true;
            comboBox36.Items.AddRange(new object[] { "01 Read Coil (0x)", "02 Read Discrete Inputs (1x)", "03 Read Holding Registers (4x)", "04 Read Input Registers (3x)", "05 Write Single Coil" });
            comboBox36.Location = new System.Drawing.Point(158, 136);
            comboBox36.Name = "comboBox36";
            comboBox36.Size = new System.Drawing.Size(162, 25);
            comboBox36.TabIndex = 275;
            // 
            // comboBox35
            // 
            comboBox35.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox35.FormattingEnabled = true;
            comboBox35.Items.AddRange(new object[] { "01 Read Coil (0x)", "02 Read Discrete Inputs (1x)", "03 Read Holding Registers (4x)", "04 Read Input Registers (3x)", "05 Write Single Coil" });
            comboBox35.Location = new System.Drawing.Point(158, 100);
            comboBox35.Name = "comboBox35";
            comboBox35.Size = new System.Drawing.Size(162, 25);
            comboBox35.TabIndex = 274;
            // 
            // comboBox34
            // 
            comboBox34.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox34.FormattingEnabled = true;
            comboBox34.Items.AddRange(new object[] { "01 Read Coil (0x)", "02 Read Discrete Inputs (1x)", "03 Read Holding Registers (4x)", "04 Read Input Registers (3x)", "05 Write Single Coil" });
            comboBox34.Location = new System.Drawing.Point(158, 66);
            comboBox34.Name = "comboBox34";
            comboBox34.Size = new System.Drawing.Size(162, 25);
            comboBox34.TabIndex = 273;
            // 
            // comboBox33
            // 
            comboBox33.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox33.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            comboBox33.FormattingEnabled = true;
            comboBox33.Items.AddRange(new object[] { "01 Read Coil (0x)", "02 Read Discrete Inputs (1x)", "03 Read Holding Registers (4x)", "04 Read Input Registers (3x)", "05 Write Single Coil" });
            comboBox33.Location = new System.Drawing.Point(158, 31);
            comboBox33.Name = "comboBox33";
            comboBox33.Size = new System.Drawing.Size(162, 25);
            comboBox33.TabIndex = 272;
            // 
            // comboBox32
            // 
            comboBox32.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox32.FormattingEnabled = true;
            comboBox32.Items.AddRange(new object[] { "High front", "Low  front" });
            comboBox32.Location = new System.Drawing.Point(911, 564);
            comboBox32.Name = "comboBox32";
            comboBox32.Size = new System.Drawing.Size(90, 25);
            comboBox32.TabIndex = 255;
            // 
            // comboBox31
            // 
            comboBox31.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox31.FormattingEnabled = true;
            comboBox31.Items.AddRange(new object[] { "High front", "Low  front" });
            comboBox31.Location = new System.Drawing.Point(911, 526);
            comboBox31.Name = "comboBox31";
            comboBox31.Size = new System.Drawing.Size(90, 25);
            comboBox31.TabIndex = 254;
            // 
            // comboBox30
            // 
            comboBox30.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox30.FormattingEnabled = true;
            comboBox30.Items.AddRange(new object[] { "High front", "Low  front" });
            comboBox30.Location = new System.Drawing.Point(911, 490);
            comboBox30.Name = "comboBox30";
            comboBox30.Size = new System.Drawing.Size(90, 25);
            comboBox30.TabIndex = 253;
            // 
            // comboBox29
            // 
            comboBox29.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox29.FormattingEnabled = true;
            comboBox29.Items.AddRange(new object[] { "High front", "Low  front" });
            comboBox29.Location = new System.Drawing.Point(911, 455);
            comboBox29.Name = "comboBox29";
            comboBox29.Size = new System.Drawing.Size(90, 25);
            comboBox29.TabIndex = 252;
            // 
            // comboBox28
            // 
            comboBox28.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox28.FormattingEnabled = true;
            comboBox28.Items.AddRange(new object[] { "High front", "Low  front" });
            comboBox28.Location = new System.Drawing.Point(911, 422);
            comboBox28.Name = "comboBox28";
            comboBox28.Size = new System.Drawing.Size(90, 25);
            comboBox28.TabIndex = 251;
            // 
            // comboBox27
            // 
            comboBox27.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox27.FormattingEnabled = true;
            comboBox27.Items.AddRange(new object[] { "High front", "Low  front" });
            comboBox27.Location = new System.Drawing.Point(911, 388);
            comboBox27.Name = "comboBox27";
            comboBox27.Size = new System.Drawing.Size(90, 25);
            comboBox27.TabIndex = 250;
            // 
            // comboBox26
            // 
            comboBox26.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox26.FormattingEnabled = true;
            comboBox26.Items.AddRange(new object[] { "High front", "Low  front" });
            comboBox26.Location = new System.Drawing.Point(911, 351);
            comboBox26.Name = "comboBox26";
            comboBox26.Size = new System.Drawing.Size(90, 25);
            comboBox26.TabIndex = 249;
            // 
            // comboBox25
            // 
            comboBox25.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox25.FormattingEnabled = true;
            comboBox25.Items.AddRange(new object[] { "High front", "Low  front" });
            comboBox25.Location = new System.Drawing.Point(911, 315);
            comboBox25.Name = "comboBox25";
            comboBox25.Size = new System.Drawing.Size(90, 25);
            comboBox25.TabIndex = 248;
            // 
            // comboBox24
            // 
            comboBox24.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox24.FormattingEnabled = true;
            comboBox24.Items.AddRange(new object[] { "High front", "Low  front" });
            comboBox24.Location = new System.Drawing.Point(911, 281);
            comboBox24.Name = "comboBox24";
            comboBox24.Size = new System.Drawing.Size(90, 25);
            comboBox24.TabIndex = 247;
            // 
            // comboBox23
            // 
            comboBox23.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox23.FormattingEnabled = true;
            comboBox23.Items.AddRange(new object[] { "High front", "Low  front" });
            comboBox23.Location = new System.Drawing.Point(911, 247);
            comboBox23.Name = "comboBox23";
            comboBox23.Size = new System.Drawing.Size(90, 25);
            comboBox23.TabIndex = 246;
            // 
            // comboBox22
            // 
            comboBox22.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox22.FormattingEnabled = true;
            comboBox22.Items.AddRange(new object[] { "High front", "Low  front" });
            comboBox22.Location = new System.Drawing.Point(911, 210);
            comboBox22.Name = "comboBox22";
            comboBox22.Size = new System.Drawing.Size(90, 25);
            comboBox22.TabIndex = 245;
            // 
            // comboBox21
            // 
            comboBox21.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox21.FormattingEnabled = true;
            comboBox21.Items.AddRange(new object[] { "High front", "Low  front" });
            comboBox21.Location = new System.Drawing.Point(911, 172);
            comboBox21.Name = "comboBox21";
            comboBox21.Size = new System.Drawing.Size(90, 25);
            comboBox21.TabIndex = 244;
            // 
            // comboBox20
            // 
            comboBox20.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox20.FormattingEnabled = true;
            comboBox20.Items.AddRange(new object[] { "High front", "Low  front" });
            comboBox20.Location = new System.Drawing.Point(911, 136);
            comboBox20.Name = "comboBox20";
            comboBox20.Size = new System.Drawing.Size(90, 25);
            comboBox20.TabIndex = 243;
            // 
            // comboBox19
            // 
            comboBox19.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox19.FormattingEnabled = true;
            comboBox19.Items.AddRange(new object[] { "High front", "Low  front" });
            comboBox19.Location = new System.Drawing.Point(911, 100);
            comboBox19.Name = "comboBox19";
            comboBox19.Size = new System.Drawing.Size(90, 25);
            comboBox19.TabIndex = 242;
            // 
            // comboBox18
            // 
            comboBox18.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox18.FormattingEnabled = true;
            comboBox18.Items.AddRange(new object[] { "High front", "Low  front" });
            comboBox18.Location = new System.Drawing.Point(911, 66);
            comboBox18.Name = "comboBox18";
            comboBox18.Size = new System.Drawing.Size(90, 25);
            comboBox18.TabIndex = 241;
            // 
            // comboBox17
            // 
            comboBox17.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox17.FormattingEnabled = true;
            comboBox17.Items.AddRange(new object[] { "High front", "Low  front" });
            comboBox17.Location = new System.Drawing.Point(911, 32);
            comboBox17.Name = "comboBox17";
            comboBox17.Size = new System.Drawing.Size(90, 25);
            comboBox17.TabIndex = 240;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label15.Location = new System.Drawing.Point(924, 1);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(70, 28);
            label15.TabIndex = 239;
            label15.Text = "  Data\r\nStructure";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label14.Location = new System.Drawing.Point(205, 9);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(63, 14);
            label14.TabIndex = 222;
            label14.Text = "Function";
            // 
            // checkBox16
            // 
            checkBox16.AutoSize = true;
            checkBox16.Location = new System.Drawing.Point(1052, 566);
            checkBox16.Name = "checkBox16";
            checkBox16.Size = new System.Drawing.Size(15, 14);
            checkBox16.TabIndex = 221;
            checkBox16.UseVisualStyleBackColor = true;
            // 
            // checkBox15
            // 
            checkBox15.AutoSize = true;
            checkBox15.Location = new System.Drawing.Point(1052, 528);
            checkBox15.Name = "checkBox15";
            checkBox15.Size = new System.Drawing.Size(15, 14);
            checkBox15.TabIndex = 220;
            checkBox15.UseVisualStyleBackColor = true;
            // 
            // checkBox14
            // 
            checkBox14.AutoSize = true;
            checkBox14.Location = new System.Drawing.Point(1052, 492);
            checkBox14.Name = "checkBox14";
            checkBox14.Size = new System.Drawing.Size(15, 14);
            checkBox14.TabIndex = 219;
            checkBox14.UseVisualStyleBackColor = true;
            // 
            // checkBox13
            // 
            checkBox13.AutoSize = true;
            checkBox13.Location = new System.Drawing.Point(1052, 457);
            checkBox13.Name = "checkBox13";
            checkBox13.Size = new System.Drawing.Size(15, 14);
            checkBox13.TabIndex = 218;
            checkBox13.UseVisualStyleBackColor = true;
            // 
            // checkBox12
            // 
            checkBox12.AutoSize = true;
            checkBox12.Location = new System.Drawing.Point(1052, 425);
            checkBox12.Name = "checkBox12";
            checkBox12.Size = new System.Drawing.Size(15, 14);
            checkBox12.TabIndex = 217;
            checkBox12.UseVisualStyleBackColor = true;
            // 
            // checkBox11
            // 
            checkBox11.AutoSize = true;
            checkBox11.Location = new System.Drawing.Point(1052, 388);
            checkBox11.Name = "checkBox11";
            checkBox11.Size = new System.Drawing.Size(15, 14);
            checkBox11.TabIndex = 216;
            checkBox11.UseVisualStyleBackColor = true;
            // 
            // checkBox10
            // 
            checkBox10.AutoSize = true;
            checkBox10.Location = new System.Drawing.Point(1052, 353);
            checkBox10.Name = "checkBox10";
            checkBox10.Size = new System.Drawing.Size(15, 14);
            checkBox10.TabIndex = 215;
            checkBox10.UseVisualStyleBackColor = true;
            // 
            // checkBox9
            // 
            checkBox9.AutoSize = true;
            checkBox9.Location = new System.Drawing.Point(1052, 315);
            checkBox9.Name = "checkBox9";
            checkBox9.Size = new System.Drawing.Size(15, 14);
            checkBox9.TabIndex = 214;
            checkBox9.UseVisualStyleBackColor = true;
            // 
            // checkBox8
            // 
            checkBox8.AutoSize = true;
            checkBox8.Location = new System.Drawing.Point(1052, 283);
            checkBox8.Name = "checkBox8";
            checkBox8.Size = new System.Drawing.Size(15, 14);
            checkBox8.TabIndex = 213;
            checkBox8.UseVisualStyleBackColor = true;
            // 
            // checkBox7
            // 
            checkBox7.AutoSize = true;
            checkBox7.Location = new System.Drawing.Point(1052, 249);
            checkBox7.Name = "checkBox7";
            checkBox7.Size = new System.Drawing.Size(15, 14);
            checkBox7.TabIndex = 212;
            checkBox7.UseVisualStyleBackColor = true;
            // 
            // checkBox6
            // 
            checkBox6.AutoSize = true;
            checkBox6.Location = new System.Drawing.Point(1052, 210);
            checkBox6.Name = "checkBox6";
            checkBox6.Size = new System.Drawing.Size(15, 14);
            checkBox6.TabIndex = 211;
            checkBox6.UseVisualStyleBackColor = true;
            // 
            // checkBox5
            // 
            checkBox5.AutoSize = true;
            checkBox5.Location = new System.Drawing.Point(1052, 174);
            checkBox5.Name = "checkBox5";
            checkBox5.Size = new System.Drawing.Size(15, 14);
            checkBox5.TabIndex = 210;
            checkBox5.UseVisualStyleBackColor = true;
            // 
            // checkBox4
            // 
            checkBox4.AutoSize = true;
            checkBox4.Location = new System.Drawing.Point(1052, 138);
            checkBox4.Name = "checkBox4";
            checkBox4.Size = new System.Drawing.Size(15, 14);
            checkBox4.TabIndex = 209;
            checkBox4.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            checkBox3.AutoSize = true;
            checkBox3.Location = new System.Drawing.Point(1052, 102);
            checkBox3.Name = "checkBox3";
            checkBox3.Size = new System.Drawing.Size(15, 14);
            checkBox3.TabIndex = 208;
            checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            checkBox2.AutoSize = true;
            checkBox2.Location = new System.Drawing.Point(1052, 68);
            checkBox2.Name = "checkBox2";
            checkBox2.Size = new System.Drawing.Size(15, 14);
            checkBox2.TabIndex = 207;
            checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            checkBox1.AutoSize = true;
            checkBox1.Location = new System.Drawing.Point(1052, 34);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new System.Drawing.Size(15, 14);
            checkBox1.TabIndex = 206;
            checkBox1.UseVisualStyleBackColor = true;
            // 
            // Sound16
            // 
            Sound16.AutoSize = true;
            Sound16.Location = new System.Drawing.Point(1017, 566);
            Sound16.Name = "Sound16";
            Sound16.Size = new System.Drawing.Size(15, 14);
            Sound16.TabIndex = 205;
            Sound16.UseVisualStyleBackColor = true;
            // 
            // Sound15
            // 
            Sound15.AutoSize = true;
            Sound15.Location = new System.Drawing.Point(1017, 528);
            Sound15.Name = "Sound15";
            Sound15.Size = new System.Drawing.Size(15, 14);
            Sound15.TabIndex = 204;
            Sound15.UseVisualStyleBackColor = true;
            // 
            // Sound14
            // 
            Sound14.AutoSize = true;
            Sound14.Location = new System.Drawing.Point(1017, 492);
            Sound14.Name = "Sound14";
            Sound14.Size = new System.Drawing.Size(15, 14);
            Sound14.TabIndex = 203;
            Sound14.UseVisualStyleBackColor = true;
            // 
            // Sound13
            // 
            Sound13.AutoSize = true;
            Sound13.Location = new System.Drawing.Point(1017, 457);
            Sound13.Name = "Sound13";
            Sound13.Size = new System.Drawing.Size(15, 14);
            Sound13.TabIndex = 202;
            Sound13.UseVisualStyleBackColor = true;
            // 
            // Sound12
            // 
            Sound12.AutoSize = true;
            Sound12.Location = new System.Drawing.Point(1017, 425);
            Sound12.Name = "Sound12";
            Sound12.Size = new System.Drawing.Size(15, 14);
            Sound12.TabIndex = 201;
            Sound12.UseVisualStyleBackColor = true;
            // 
            // Sound11
            // 
            Sound11.AutoSize = true;
            Sound11.Location = new System.Drawing.Point(1017, 388);
            Sound11.Name = "Sound11";
            Sound11.Size = new System.Drawing.Size(15, 14);
            Sound11.TabIndex = 200;
            Sound11.UseVisualStyleBackColor = true;
            // 
            // Sound10
            // 
            Sound10.AutoSize = true;
            Sound10.Location = new System.Drawing.Point(1017, 353);
            Sound10.Name = "Sound10";
            Sound10.Size = new System.Drawing.Size(15, 14);
            Sound10.TabIndex = 199;
            Sound10.UseVisualStyleBackColor = true;
            // 
            // Sound9
            // 
            Sound9.AutoSize = true;
            Sound9.Location = new System.Drawing.Point(1017, 315);
            Sound9.Name = "Sound9";
            Sound9.Size = new System.Drawing.Size(15, 14);
            Sound9.TabIndex = 198;
            Sound9.UseVisualStyleBackColor = true;
            // 
            // Sound8
            // 
            Sound8.AutoSize = true;
            Sound8.Location = new System.Drawing.Point(1017, 283);
            Sound8.Name = "Sound8";
            Sound8.Size = new System.Drawing.Size(15, 14);
            Sound8.TabIndex = 197;
            Sound8.UseVisualStyleBackColor = true;
            // 
            // Sound7
            // 
            Sound7.AutoSize = true;
            Sound7.Location = new System.Drawing.Point(1017, 249);
            Sound7.Name = "Sound7";
            Sound7.Size = new System.Drawing.Size(15, 14);
            Sound7.TabIndex = 196;
            Sound7.UseVisualStyleBackColor = true;
            // 
            // Sound6
            // 
            Sound6.AutoSize = true;
            Sound6.Location = new System.Drawing.Point(1017, 210);
            Sound6.Name = "Sound6";
            Sound6.Size = new System.Drawing.Size(15, 14);
            Sound6.TabIndex = 195;
            Sound6.UseVisualStyleBackColor = true;
            // 
            // Sound5
            // 
            Sound5.AutoSize = true;
            Sound5.Location = new System.Drawing.Point(1017, 174);
            Sound5.Name = "Sound5";
            Sound5.Size = new System.Drawing.Size(15, 14);
            Sound5.TabIndex = 194;
            Sound5.UseVisualStyleBackColor = true;
            // 
            // Sound4
            // 
            Sound4.AutoSize = true;
            Sound4.Location = new System.Drawing.Point(1017, 138);
            Sound4.Name = "Sound4";
            Sound4.Size = new System.Drawing.Size(15, 14);
            Sound4.TabIndex = 193;
            Sound4.UseVisualStyleBackColor = true;
            // 
            // Sound3
            // 
            Sound3.AutoSize = true;
            Sound3.Location = new System.Drawing.Point(1017, 102);
            Sound3.Name = "Sound3";
            Sound3.Size = new System.Drawing.Size(15, 14);
            Sound3.TabIndex = 192;
            Sound3.UseVisualStyleBackColor = true;
            // 
            // Sound2
            // 
            Sound2.AutoSize = true;
            Sound2.Location = new System.Drawing.Point(1017, 68);
            Sound2.Name = "Sound2";
            Sound2.Size = new System.Drawing.Size(15, 14);
            Sound2.TabIndex = 191;
            Sound2.UseVisualStyleBackColor = true;
            // 
            // Sound1
            // 
            Sound1.AutoSize = true;
            Sound1.Location = new System.Drawing.Point(1017, 34);
            Sound1.Name = "Sound1";
            Sound1.Size = new System.Drawing.Size(15, 14);
            Sound1.TabIndex = 190;
            Sound1.UseVisualStyleBackColor = true;
            // 
            // ConfirTime16
            // 
            ConfirTime16.Location = new System.Drawing.Point(844, 564);
            ConfirTime16.Name = "ConfirTime16";
            ConfirTime16.Size = new System.Drawing.Size(61, 23);
            ConfirTime16.TabIndex = 173;
            // 
            // ConfirTime15
            // 
            ConfirTime15.Location = new System.Drawing.Point(844, 526);
            ConfirTime15.Name = "ConfirTime15";
            ConfirTime15.Size = new System.Drawing.Size(61, 23);
            ConfirTime15.TabIndex = 172;
            // 
            // ConfirTime14
            // 
            ConfirTime14.Location = new System.Drawing.Point(844, 490);
            ConfirTime14.Name = "ConfirTime14";
            ConfirTime14.Size = new System.Drawing.Size(61, 23);
            ConfirTime14.TabIndex = 171;
            // 
            // ConfirTime13
            // 
            ConfirTime13.Location = new System.Drawing.Point(844, 455);
            ConfirTime13.Name = "ConfirTime13";
            ConfirTime13.Size = new System.Drawing.Size(61, 23);
            ConfirTime13.TabIndex = 170;
            // 
            // ConfirTime12
            // 
            ConfirTime12.Location = new System.Drawing.Point(844, 422);
            ConfirTime12.Name = "ConfirTime12";
            ConfirTime12.Size = new System.Drawing.Size(61, 23);
            ConfirTime12.TabIndex = 169;
            // 
            // ConfirTime11
            // 
            ConfirTime11.Location = new System.Drawing.Point(844, 388);
            ConfirTime11.Name = "ConfirTime11";
            ConfirTime11.Size = new System.Drawing.Size(61, 23);
            ConfirTime11.TabIndex = 168;
            // 
            // ConfirTime10
            // 
            ConfirTime10.Location = new System.Drawing.Point(844, 351);
            ConfirTime10.Name = "ConfirTime10";
            ConfirTime10.Size = new System.Drawing.Size(61, 23);
            ConfirTime10.TabIndex = 167;
            // 
            // ConfirTime9
            // 
            ConfirTime9.Location = new System.Drawing.Point(844, 315);
            ConfirTime9.Name = "ConfirTime9";
            ConfirTime9.Size = new System.Drawing.Size(61, 23);
            ConfirTime9.TabIndex = 166;
            // 
            // ConfirTime8
            // 
            ConfirTime8.Location = new System.Drawing.Point(844, 281);
            ConfirTime8.Name = "ConfirTime8";
            ConfirTime8.Size = new System.Drawing.Size(61, 23);
            ConfirTime8.TabIndex = 165;
            // 
            // ConfirTime7
            // 
            ConfirTime7.Location = new System.Drawing.Point(844, 247);
            ConfirTime7.Name = "ConfirTime7";
            ConfirTime7.Size = new System.Drawing.Size(61, 23);
            ConfirTime7.TabIndex = 164;
            // 
            // ConfirTime6
            // 
            ConfirTime6.Location = new System.Drawing.Point(844, 210);
            ConfirTime6.Name = "ConfirTime6";
            ConfirTime6.Size = new System.Drawing.Size(61, 23);
            ConfirTime6.TabIndex = 163;
            // 
            // ConfirTime5
            // 
            ConfirTime5.Location = new System.Drawing.Point(844, 172);
            ConfirTime5.Name = "ConfirTime5";
            ConfirTime5.Size = new System.Drawing.Size(61, 23);
            ConfirTime5.TabIndex = 162;
            // 
            // ConfirTime4
            // 
            ConfirTime4.Location = new System.Drawing.Point(844, 136);
            ConfirTime4.Name = "ConfirTime4";
            ConfirTime4.Size = new System.Drawing.Size(61, 23);
            ConfirTime4.TabIndex = 161;
            // 
            // ConfirTime3
            // 
            ConfirTime3.Location = new System.Drawing.Point(844, 100);
            ConfirTime3.Name = "ConfirTime3";
            ConfirTime3.Size = new System.Drawing.Size(61, 23);
            ConfirTime3.TabIndex = 160;
            // 
            // ConfirTime2
            // 
            ConfirTime2.Location = new System.Drawing.Point(844, 66);
            ConfirTime2.Name = "ConfirTime2";
            ConfirTime2.Size = new System.Drawing.Size(61, 23);
            ConfirTime2.TabIndex = 159;
            // 
            // ConfirTime1
            // 
            ConfirTime1.Location = new System.Drawing.Point(844, 32);
            ConfirTime1.Name = "ConfirTime1";
            ConfirTime1.Size = new System.Drawing.Size(61, 23);
            ConfirTime1.TabIndex = 158;
            // 
            // ResetAlarm16
            // 
            ResetAlarm16.AutoSize = true;
            ResetAlarm16.Location = new System.Drawing.Point(808, 566);
            ResetAlarm16.Name = "ResetAlarm16";
            ResetAlarm16.Size = new System.Drawing.Size(15, 14);
            ResetAlarm16.TabIndex = 157;
            ResetAlarm16.UseVisualStyleBackColor = true;
            // 
            // ResetAlarm15
            // 
            ResetAlarm15.AutoSize = true;
            ResetAlarm15.Location = new System.Drawing.Point(808, 528);
            ResetAlarm15.Name = "ResetAlarm15";
            ResetAlarm15.Size = new System.Drawing.Size(15, 14);
            ResetAlarm15.TabIndex = 156;
            ResetAlarm15.UseVisualStyleBackColor = true;
            // 
            // ResetAlarm14
            // 
            ResetAlarm14.AutoSize = true;
            ResetAlarm14.Location = new System.Drawing.Point(808, 492);
            ResetAlarm14.Name = "ResetAlarm14";
            ResetAlarm14.Size = new System.Drawing.Size(15, 14);
            ResetAlarm14.TabIndex = 155;
            ResetAlarm14.UseVisualStyleBackColor = true;
            // 
            // ResetAlarm13
            // 
            ResetAlarm13.AutoSize = true;
            ResetAlarm13.Location = new System.Drawing.Point(808, 457);
            ResetAlarm13.Name = "ResetAlarm13";
            ResetAlarm13.Size = new System.Drawing.Size(15, 14);
            ResetAlarm13.TabIndex = 154;
            ResetAlarm13.UseVisualStyleBackColor = true;
            // 
            // ResetAlarm12
            // 
            ResetAlarm12.AutoSize = true;
            ResetAlarm12.Location = new System.Drawing.Point(808, 425);
            ResetAlarm12.Name = "ResetAlarm12";
            ResetAlarm12.Size = new System.Drawing.Size(15, 14);
            ResetAlarm12.TabIndex = 153;
            ResetAlarm12.UseVisualStyleBackColor = true;
            // 
            // ResetAlarm11
            // 
            ResetAlarm11.AutoSize = true;
            ResetAlarm11.Location = new System.Drawing.Point(808, 388);
            ResetAlarm11.Name = "ResetAlarm11";
            ResetAlarm11.Size = new System.Drawing.Size(15, 14);
            ResetAlarm11.TabIndex = 152;
            ResetAlarm11.UseVisualStyleBackColor = true;
            // 
            // ResetAlarm10
            // 
            ResetAlarm10.AutoSize = true;
            ResetAlarm10.Location = new System.Drawing.Point(808, 353);
            ResetAlarm10.Name = "ResetAlarm10";
            ResetAlarm10.Size = new System.Drawing.Size(15, 14);
            ResetAlarm10.TabIndex = 151;
            ResetAlarm10.UseVisualStyleBackColor = true;
            // 
            // ResetAlarm9
            // 
            ResetAlarm9.AutoSize = true;
            ResetAlarm9.Location = new System.Drawing.Point(808, 315);
            ResetAlarm9.Name = "ResetAlarm9";
            ResetAlarm9.Size = new System.Drawing.Size(15, 14);
            ResetAlarm9.TabIndex = 150;
            ResetAlarm9.UseVisualStyleBackColor = true;
            // 
            // ResetAlarm8
            // 
            ResetAlarm8.AutoSize = true;
            ResetAlarm8.Location = new System.Drawing.Point(808, 283);
            ResetAlarm8.Name = "ResetAlarm8";
            ResetAlarm8.Size = new System.Drawing.Size(15, 14);
            ResetAlarm8.TabIndex = 149;
            ResetAlarm8.UseVisualStyleBackColor = true;
            // 
            // ResetAlarm7
            // 
            ResetAlarm7.AutoSize = true;
            ResetAlarm7.Location = new System.Drawing.Point(808, 249);
            ResetAlarm7.Name = "ResetAlarm7";
            ResetAlarm7.Size = new System.Drawing.Size(15, 14);
            ResetAlarm7.TabIndex = 148;
            ResetAlarm7.UseVisualStyleBackColor = true;
            // 
            // ResetAlarm6
            // 
            ResetAlarm6.AutoSize = true;
            ResetAlarm6.Location = new System.Drawing.Point(808, 210);
            ResetAlarm6.Name = "ResetAlarm6";
            ResetAlarm6.Size = new System.Drawing.Size(15, 14);
            ResetAlarm6.TabIndex = 147;
            ResetAlarm6.UseVisualStyleBackColor = true;
            // 
            // ResetAlarm5
            // 
            ResetAlarm5.AutoSize = true;
            ResetAlarm5.Location = new System.Drawing.Point(808, 174);
            ResetAlarm5.Name = "ResetAlarm5";
            ResetAlarm5.Size = new System.Drawing.Size(15, 14);
            ResetAlarm5.TabIndex = 146;
            ResetAlarm5.UseVisualStyleBackColor = true;
            // 
            // ResetAlarm4
            // 
            ResetAlarm4.AutoSize = true;
            ResetAlarm4.Location = new System.Drawing.Point(808, 138);
            ResetAlarm4.Name = "ResetAlarm4";
            ResetAlarm4.Size = new System.Drawing.Size(15, 14);
            ResetAlarm4.TabIndex = 144;
            ResetAlarm4.UseVisualStyleBackColor = true;
            // 
            // ResetAlarm3
            // 
            ResetAlarm3.AutoSize = true;
            ResetAlarm3.Location = new System.Drawing.Point(808, 102);
            ResetAlarm3.Name = "ResetAlarm3";
            ResetAlarm3.Size = new System.Drawing.Size(15, 14);
            ResetAlarm3.TabIndex = 143;
            ResetAlarm3.UseVisualStyleBackColor = true;
            // 
            // ResetAlarm2
            // 
            ResetAlarm2.AutoSize = true;
            ResetAlarm2.Location = new System.Drawing.Point(808, 68);
            ResetAlarm2.Name = "ResetAlarm2";
            ResetAlarm2.Size = new System.Drawing.Size(15, 14);
            ResetAlarm2.TabIndex = 142;
            ResetAlarm2.UseVisualStyleBackColor = true;
            // 
            // ResetAlarm1
            // 
            ResetAlarm1.AutoSize = true;
            ResetAlarm1.Location = new System.Drawing.Point(808, 34);
            ResetAlarm1.Name = "ResetAlarm1";
            ResetAlarm1.Size = new System.Drawing.Size(15, 14);
            ResetAlarm1.TabIndex = 141;
            ResetAlarm1.UseVisualStyleBackColor = true;
            // 
            // BelowLimit16
            // 
            BelowLimit16.Location = new System.Drawing.Point(726, 564);
            BelowLimit16.Name = "BelowLimit16";
            BelowLimit16.Size = new System.Drawing.Size(61, 23);
            BelowLimit16.TabIndex = 140;
            // 
            // BelowLimit15
            // 
            BelowLimit15.Location = new System.Drawing.Point(726, 526);
            BelowLimit15.Name = "BelowLimit15";
            BelowLimit15.Size = new System.Drawing.Size(61, 23);
            BelowLimit15.TabIndex = 139;
            // 
            // BelowLimit14
            // 
            BelowLimit14.Location = new System.Drawing.Point(726, 490);
            BelowLimit14.Name = "BelowLimit14";
            BelowLimit14.Size = new System.Drawing.Size(61, 23);
            BelowLimit14.TabIndex = 138;
            // 
            // BelowLimit13
            // 
            BelowLimit13.Location = new System.Drawing.Point(726, 455);
            BelowLimit13.Name = "BelowLimit13";
            BelowLimit13.Size = new System.Drawing.Size(61, 23);
            BelowLimit13.TabIndex = 137;
            // 
            // BelowLimit12
            // 
            BelowLimit12.Location = new System.Drawing.Point(726, 422);
            BelowLimit12.Name = "BelowLimit12";
            BelowLimit12.Size = new System.Drawing.Size(61, 23);
            BelowLimit12.TabIndex = 136;
            // 
            // BelowLimit11
            // 
            BelowLimit11.Location = new System.Drawing.Point(726, 388);
            BelowLimit11.Name = "BelowLimit11";
            BelowLimit11.Size = new System.Drawing.Size(61, 23);
            BelowLimit11.TabIndex = 135;
            // 
            // BelowLimit10
            // 
            BelowLimit10.Location = new System.Drawing.Point(726, 351);
            BelowLimit10.Name = "BelowLimit10";
            BelowLimit10.Size = new System.Drawing.Size(61, 23);
            BelowLimit10.TabIndex = 134;
            // 
            // BelowLimit9
            // 
            BelowLimit9.Location = new System.Drawing.Point(726, 315);
            BelowLimit9.Name = "BelowLimit9";
            BelowLimit9.Size = new System.Drawing.Size(61, 23);
            BelowLimit9.TabIndex = 133;
            // 
            // BelowLimit8
            // 
            BelowLimit8.Location = new System.Drawing.Point(726, 281);
            BelowLimit8.Name = "BelowLimit8";
            BelowLimit8.Size = new System.Drawing.Size(61, 23);
            BelowLimit8.TabIndex = 132;
            // 
            // BelowLimit7
            // 
            BelowLimit7.Location = new System.Drawing.Point(726, 247);
            BelowLimit7.Name = "BelowLimit7";
            BelowLimit7.Size = new System.Drawing.Size(61, 23);
            BelowLimit7.TabIndex = 131;
            // 
            // BelowLimit6
            // 
            BelowLimit6.Location = new System.Drawing.Point(726, 210);
            BelowLimit6.Name = "BelowLimit6";
            BelowLimit6.Size = new System.Drawing.Size(61, 23);
            BelowLimit6.TabIndex = 130;
            // 
            // BelowLimit5
            // 
            BelowLimit5.Location = new System.Drawing.Point(726, 172);
            BelowLimit5.Name = "BelowLimit5";
            BelowLimit5.Size = new System.Drawing.Size(61, 23);
            BelowLimit5.TabIndex = 129;
            // 
            // BelowLimit4
            // 
            BelowLimit4.Location = new System.Drawing.Point(726, 136);
            BelowLimit4.Name = "BelowLimit4";
            BelowLimit4.Size = new System.Drawing.Size(61, 23);
            BelowLimit4.TabIndex = 128;
            // 
            // BelowLimit3
            // 
            BelowLimit3.Location = new System.Drawing.Point(726, 100);
            BelowLimit3.Name = "BelowLimit3";
            BelowLimit3.Size = new System.Drawing.Size(61, 23);
            BelowLimit3.TabIndex = 127;
            // 
            // BelowLimit2
            // 
            BelowLimit2.Location = new System.Drawing.Point(726, 66);
            BelowLimit2.Name = "BelowLimit2";
            BelowLimit2.Size = new System.Drawing.Size(61, 23);
            BelowLimit2.TabIndex = 126;
            // 
            // BelowLimit1
            // 
            BelowLimit1.Location = new System.Drawing.Point(726, 32);
            BelowLimit1.Name = "BelowLimit1";
            BelowLimit1.Size = new System.Drawing.Size(61, 23);
            BelowLimit1.TabIndex = 125;
            // 
            // AboveLimit16
            // 
            AboveLimit16.Location = new System.Drawing.Point(661, 564);
            AboveLimit16.Name = "AboveLimit16";
            AboveLimit16.Size = new System.Drawing.Size(61, 23);
            AboveLimit16.TabIndex = 124;
            // 
            // AboveLimit15
            // 
            AboveLimit15.Location = new System.Drawing.Point(661, 526);
            AboveLimit15.Name = "AboveLimit15";
            AboveLimit15.Size = new System.Drawing.Size(61, 23);
            AboveLimit15.TabIndex = 123;
            // 
            // AboveLimit14
            // 
            AboveLimit14.Location = new System.Drawing.Point(661, 490);
            AboveLimit14.Name = "AboveLimit14";
            AboveLimit14.Size = new System.Drawing.Size(61, 23);
            AboveLimit14.TabIndex = 122;
            // 
            // AboveLimit13
            // 
            AboveLimit13.Location = new System.Drawing.Point(661, 455);
            AboveLimit13.Name = "AboveLimit13";
            AboveLimit13.Size = new System.Drawing.Size(61, 23);
            AboveLimit13.TabIndex = 121;
            // 
            // AboveLimit12
            // 
            AboveLimit12.Location = new System.Drawing.Point(661, 422);
            AboveLimit12.Name = "AboveLimit12";
            AboveLimit12.Size = new System.Drawing.Size(61, 23);
            AboveLimit12.TabIndex = 120;
            // 
            // AboveLimit11
            // 
            AboveLimit11.Location = new System.Drawing.Point(661, 388);
            AboveLimit11.Name = "AboveLimit11";
            AboveLimit11.Size = new System.Drawing.Size(61, 23);
            AboveLimit11.TabIndex = 119;
            // 
            // AboveLimit10
            // 
            AboveLimit10.Location = new System.Drawing.Point(661, 351);
            AboveLimit10.Name = "AboveLimit10";
            AboveLimit10.Size = new System.Drawing.Size(61, 23);
            AboveLimit10.TabIndex = 118;
            // 
            // AboveLimit9
            // 
            AboveLimit9.Location = new System.Drawing.Point(661, 315);
            AboveLimit9.Name = "AboveLimit9";
            AboveLimit9.Size = new System.Drawing.Size(61, 23);
            AboveLimit9.TabIndex = 117;
            // 
            // AboveLimit8
            // 
            AboveLimit8.Location = new System.Drawing.Point(661, 281);
            AboveLimit8.Name = "AboveLimit8";
            AboveLimit8.Size = new System.Drawing.Size(61, 23);
            AboveLimit8.TabIndex = 116;
            // 
            // AboveLimit7
            // 
            AboveLimit7.Location = new System.Drawing.Point(661, 247);
            AboveLimit7.Name = "AboveLimit7";
            AboveLimit7.Size = new System.Drawing.Size(61, 23);
            AboveLimit7.TabIndex = 115;
            // 
            // AboveLimit6
            // 
            AboveLimit6.Location = new System.Drawing.Point(661, 210);
            AboveLimit6.Name = "AboveLimit6";
            AboveLimit6.Size = new System.Drawing.Size(61, 23);
            AboveLimit6.TabIndex = 114;
            // 
            // AboveLimit5
            // 
            AboveLimit5.Location = new System.Drawing.Point(661, 172);
            AboveLimit5.Name = "AboveLimit5";
            AboveLimit5.Size = new System.Drawing.Size(61, 23);
            AboveLimit5.TabIndex = 113;
            // 
            // AboveLimit4
            // 
            AboveLimit4.Location = new System.Drawing.Point(661, 136);
            AboveLimit4.Name = "AboveLimit4";
            AboveLimit4.Size = new System.Drawing.Size(61, 23);
            AboveLimit4.TabIndex = 112;
            // 
            // AboveLimit3
            // 
            AboveLimit3.Location = new System.Drawing.Point(661, 100);
            AboveLimit3.Name = "AboveLimit3";
            AboveLimit3.Size = new System.Drawing.Size(61, 23);
            AboveLimit3.TabIndex = 111;
            // 
            // AboveLimit2
            // 
            AboveLimit2.Location = new System.Drawing.Point(661, 66);
            AboveLimit2.Name = "AboveLimit2";
            AboveLimit2.Size = new System.Drawing.Size(61, 23);
            AboveLimit2.TabIndex = 110;
            // 
            // AboveLimit1
            // 
            AboveLimit1.Location = new System.Drawing.Point(661, 32);
            AboveLimit1.Name = "AboveLimit1";
            AboveLimit1.Size = new System.Drawing.Size(61, 23);
            AboveLimit1.TabIndex = 109;
            // 
            // comboBox16
            // 
            comboBox16.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox16.FormattingEnabled = true;
            comboBox16.Items.AddRange(new object[] { "Disable", "Enable" });
            comboBox16.Location = new System.Drawing.Point(562, 564);
            comboBox16.Name = "comboBox16";
            comboBox16.Size = new System.Drawing.Size(90, 25);
            comboBox16.TabIndex = 108;
            // 
            // comboBox15
            // 
            comboBox15.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox15.FormattingEnabled = true;
            comboBox15.Items.AddRange(new object[] { "Disable", "Enable" });
            comboBox15.Location = new System.Drawing.Point(562, 526);
            comboBox15.Name = "comboBox15";
            comboBox15.Size = new System.Drawing.Size(90, 25);
            comboBox15.TabIndex = 107;
            // 
            // comboBox14
            // 
            comboBox14.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox14.FormattingEnabled = true;
            comboBox14.Items.AddRange(new object[] { "Disable", "Enable" });
            comboBox14.Location = new System.Drawing.Point(562, 490);
            comboBox14.Name = "comboBox14";
            comboBox14.Size = new System.Drawing.Size(90, 25);
            comboBox14.TabIndex = 106;
            // 
            // comboBox13
            // 
            comboBox13.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox13.FormattingEnabled = true;
            comboBox13.Items.AddRange(new object[] { "Disable", "Enable" });
            comboBox13.Location = new System.Drawing.Point(562, 455);
            comboBox13.Name = "comboBox13";
            comboBox13.Size = new System.Drawing.Size(90, 25);
            comboBox13.TabIndex = 105;
            // 
            // comboBox12
            // 
            comboBox12.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox12.FormattingEnabled = true;
            comboBox12.Items.AddRange(new object[] { "Disable", "Enable" });
            comboBox12.Location = new System.Drawing.Point(562, 422);
            comboBox12.Name = "comboBox12";
            comboBox12.Size = new System.Drawing.Size(90, 25);
            comboBox12.TabIndex = 104;
            // 
            // comboBox11
            // 
            comboBox11.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox11.FormattingEnabled = true;
            comboBox11.Items.AddRange(new object[] { "Disable", "Enable" });
            comboBox11.Location = new System.Drawing.Point(562, 388);
            comboBox11.Name = "comboBox11";
            comboBox11.Size = new System.Drawing.Size(90, 25);
            comboBox11.TabIndex = 103;
            // 
            // comboBox10
            // 
            comboBox10.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox10.FormattingEnabled = true;
            comboBox10.Items.AddRange(new object[] { "Disable", "Enable" });
            comboBox10.Location = new System.Drawing.Point(562, 351);
            comboBox10.Name = "comboBox10";
            comboBox10.Size = new System.Drawing.Size(90, 25);
            comboBox10.TabIndex = 102;
            // 
            // comboBox9
            // 
            comboBox9.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox9.FormattingEnabled = true;
            comboBox9.Items.AddRange(new object[] { "Disable", "Enable" });
            comboBox9.Location = new System.Drawing.Point(562, 315);
            comboBox9.Name = "comboBox9";
            comboBox9.Size = new System.Drawing.Size(90, 25);
            comboBox9.TabIndex = 101;
            // 
            // comboBox8
            // 
            comboBox8.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox8.FormattingEnabled = true;
            comboBox8.Items.AddRange(new object[] { "Disable", "Enable" });
            comboBox8.Location = new System.Drawing.Point(562, 281);
            comboBox8.Name = "comboBox8";
            comboBox8.Size = new System.Drawing.Size(90, 25);
            comboBox8.TabIndex = 100;
            // 
            // comboBox7
            // 
            comboBox7.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox7.FormattingEnabled = true;
            comboBox7.Items.AddRange(new object[] { "Disable", "Enable" });
            comboBox7.Location = new System.Drawing.Point(562, 247);
            comboBox7.Name = "comboBox7";
            comboBox7.Size = new System.Drawing.Size(90, 25);
            comboBox7.TabIndex = 99;
            // 
            // comboBox6
            // 
            comboBox6.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox6.FormattingEnabled = true;
            comboBox6.Items.AddRange(new object[] { "Disable", "Enable" });
            comboBox6.Location = new System.Drawing.Point(562, 210);
            comboBox6.Name = "comboBox6";
            comboBox6.Size = new System.Drawing.Size(90, 25);
            comboBox6.TabIndex = 98;
            // 
            // comboBox5
            // 
            comboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox5.FormattingEnabled = true;
            comboBox5.Items.AddRange(new object[] { "Disable", "Enable" });
            comboBox5.Location = new System.Drawing.Point(562, 172);
            comboBox5.Name = "comboBox5";
            comboBox5.Size = new System.Drawing.Size(90, 25);
            comboBox5.TabIndex = 97;
            // 
            // comboBox4
            // 
            comboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox4.FormattingEnabled = true;
            comboBox4.Items.AddRange(new object[] { "Disable", "Enable" });
            comboBox4.Location = new System.Drawing.Point(562, 136);
            comboBox4.Name = "comboBox4";
            comboBox4.Size = new System.Drawing.Size(90, 25);
            comboBox4.TabIndex = 96;
            // 
            // comboBox3
            // 
            comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox3.FormattingEnabled = true;
            comboBox3.Items.AddRange(new object[] { "Disable", "Enable" });
            comboBox3.Location = new System.Drawing.Point(562, 100);
            comboBox3.Name = "comboBox3";
            comboBox3.Size = new System.Drawing.Size(90, 25);
            comboBox3.TabIndex = 95;
            // 
            // comboBox2
            // 
            comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox2.FormattingEnabled = true;
            comboBox2.Items.AddRange(new object[] { "Disable", "Enable" });
            comboBox2.Location = new System.Drawing.Point(562, 66);
            comboBox2.Name = "comboBox2";
            comboBox2.Size = new System.Drawing.Size(90, 25);
            comboBox2.TabIndex = 94;
            // 
            // comboBox1
            // 
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.FormattingEnabled = true;
            comboBox1.Items.AddRange(new object[] { "Disable", "Enable", "" });
            comboBox1.Location = new System.Drawing.Point(562, 32);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new System.Drawing.Size(90, 25);
            comboBox1.TabIndex = 93;
            // 
            // Channel16
            // 
            Channel16.Location = new System.Drawing.Point(451, 564);
            Channel16.Name = "Channel16";
            Channel16.Size = new System.Drawing.Size(105, 23);
            Channel16.TabIndex = 92;
            // 
            // Channel15
            // 
            Channel15.Location = new System.Drawing.Point(452, 526);
            Channel15.Name = "Channel15";
            Channel15.Size = new System.Drawing.Size(104, 23);
            Channel15.TabIndex = 91;
            // 
            // Channel14
            // 
            Channel14.Location = new System.Drawing.Point(452, 490);
            Channel14.Name = "Channel14";
            Channel14.Size = new System.Drawing.Size(104, 23);
            Channel14.TabIndex = 90;
            // 
            // Channel13
            // 
            Channel13.Location = new System.Drawing.Point(451, 455);
            Channel13.Name = "Channel13";
            Channel13.Size = new System.Drawing.Size(105, 23);
            Channel13.TabIndex = 89;
            // 
            // Channel12
            // 
            Channel12.Location = new System.Drawing.Point(451, 422);
            Channel12.Name = "Channel12";
            Channel12.Size = new System.Drawing.Size(105, 23);
            Channel12.TabIndex = 88;
            Channel12.TextChanged += new System.EventHandler(textBox60_TextChanged);
            // 
            // Channel11
            // 
            Channel11.Location = new System.Drawing.Point(451, 388);
            Channel11.Name = "Channel11";
            Channel11.Size = new System.Drawing.Size(105, 23);
            Channel11.TabIndex = 87;
            // 
            // Channel10
            // 
            Channel10.Location = new System.Drawing.Point(451, 351);
            Channel10.Name = "Channel10";
            Channel10.Size = new System.Drawing.Size(105, 23);
            Channel10.TabIndex = 86;
            // 
            // Channel9
            // 
            Channel9.Location = new System.Drawing.Point(451, 315);
            Channel9.Name = "Channel9";
            Channel9.Size = new System.Drawing.Size(105, 23);
            Channel9.TabIndex = 85;
            // 
            // Channel8
            // 
            Channel8.Location = new System.Drawing.Point(451, 281);
            Channel8.Name = "Channel8";
            Channel8.Size = new System.Drawing.Size(105, 23);
            Channel8.TabIndex = 84;
            // 
            // Channel7
            // 
            Channel7.Location = new System.Drawing.Point(452, 247);
            Channel7.Name = "Channel7";
            Channel7.Size = new System.Drawing.Size(104, 23);
            Channel7.TabIndex = 83;
            // 
            // Channel6
            // 
            Channel6.Location = new System.Drawing.Point(452, 210);
            Channel6.Name = "Channel6";
            Channel6.Size = new System.Drawing.Size(104, 23);
            Channel6.TabIndex = 82;
            // 
            // Channel5
            // 
            Channel5.Location = new System.Drawing.Point(452, 172);
            Channel5.Name = "Channel5";
            Channel5.Size = new System.Drawing.Size(104, 23);
            Channel5.TabIndex = 81;
            // 
            // Channel4
            // 
            Channel4.Location = new System.Drawing.Point(452, 136);
            Channel4.Name = "Channel4";
            Channel4.Size = new System.Drawing.Size(104, 23);
            Channel4.TabIndex = 80;
            // 
            // Channel3
            // 
            Channel3.Location = new System.Drawing.Point(452, 100);
            Channel3.Name = "Channel3";
            Channel3.Size = new System.Drawing.Size(104, 23);
            Channel3.TabIndex = 79;
            // 
            // Channel2
            // 
            Channel2.Location = new System.Drawing.Point(451, 66);
            Channel2.Name = "Channel2";
            Channel2.Size = new System.Drawing.Size(105, 23);
            Channel2.TabIndex = 78;
            // 
            // Channel1
            // 
            Channel1.Location = new System.Drawing.Point(451, 32);
            Channel1.Name = "Channel1";
            Channel1.Size = new System.Drawing.Size(105, 23);
            Channel1.TabIndex = 77;
            Channel1.TextChanged += new System.EventHandler(Channel1_TextChanged);
            // 
            // Control16
            // 
            Control16.Location = new System.Drawing.Point(387, 564);
            Control16.Name = "Control16";
            Control16.Size = new System.Drawing.Size(61, 23);
            Control16.TabIndex = 76;
            // 
            // Control15
            // 
            Control15.Location = new System.Drawing.Point(387, 526);
            Control15.Name = "Control15";
            Control15.Size = new System.Drawing.Size(61, 23);
            Control15.TabIndex = 75;
            // 
            // Control14
            // 
            Control14.Location = new System.Drawing.Point(387, 490);
            Control14.Name = "Control14";
            Control14.Size = new System.Drawing.Size(61, 23);
            Control14.TabIndex = 74;
            // 
            // Control13
            // 
            Control13.Location = new System.Drawing.Point(387, 455);
            Control13.Name = "Control13";
            Control13.Size = new System.Drawing.Size(61, 23);
            Control13.TabIndex = 73;
            // 
            // Control12
            // 
            Control12.Location = new System.Drawing.Point(387, 422);
            Control12.Name = "Control12";
            Control12.Size = new System.Drawing.Size(61, 23);
            Control12.TabIndex = 72;
            // 
            // Control11
            // 
            Control11.Location = new System.Drawing.Point(387, 388);
            Control11.Name = "Control11";
            Control11.Size = new System.Drawing.Size(61, 23);
            Control11.TabIndex = 71;
            // 
            // Control10
            // 
            Control10.Location = new System.Drawing.Point(387, 351);
            Control10.Name = "Control10";
            Control10.Size = new System.Drawing.Size(61, 23);
            Control10.TabIndex = 70;
            // 
            // Control9
            // 
            Control9.Location = new System.Drawing.Point(387, 315);
            Control9.Name = "Control9";
            Control9.Size = new System.Drawing.Size(61, 23);
            Control9.TabIndex = 69;
            // 
            // Control8
            // 
            Control8.Location = new System.Drawing.Point(387, 281);
            Control8.Name = "Control8";
            Control8.Size = new System.Drawing.Size(61, 23);
            Control8.TabIndex = 68;
            // 
            // Control7
            // 
            Control7.Location = new System.Drawing.Point(387, 247);
            Control7.Name = "Control7";
            Control7.Size = new System.Drawing.Size(61, 23);
            Control7.TabIndex = 67;
            // 
            // Control6
            // 
            Control6.Location = new System.Drawing.Point(387, 210);
            Control6.Name = "Control6";
            Control6.Size = new System.Drawing.Size(61, 23);
            Control6.TabIndex = 66;
            // 
            // Control5
            // 
            Control5.Location = new System.Drawing.Point(387, 172);
            Control5.Name = "Control5";
            Control5.Size = new System.Drawing.Size(61, 23);
            Control5.TabIndex = 65;
            // 
            // Control4
            // 
            Control4.Location = new System.Drawing.Point(387, 136);
            Control4.Name = "Control4";
            Control4.Size = new System.Drawing.Size(61, 23);
            Control4.TabIndex = 64;
            // 
            // Control3
            // 
            Control3.Location = new System.Drawing.Point(387, 100);
            Control3.Name = "Control3";
            Control3.Size = new System.Drawing.Size(61, 23);
            Control3.TabIndex = 63;
            // 
            // Control2
            // 
            Control2.Location = new System.Drawing.Point(387, 66);
            Control2.Name = "Control2";
            Control2.Size = new System.Drawing.Size(61, 23);
            Control2.TabIndex = 62;
            // 
            // Control1
            // 
            Control1.Location = new System.Drawing.Point(387, 32);
            Control1.Name = "Control1";
            Control1.Size = new System.Drawing.Size(61, 23);
            Control1.TabIndex = 61;
            Control1.TextChanged += new System.EventHandler(Control1_TextChanged);
            // 
            // IOAddress16
            // 
            IOAddress16.Location = new System.Drawing.Point(322, 564);
            IOAddress16.Name = "IOAddress16";
            IOAddress16.Size = new System.Drawing.Size(61, 23);
            IOAddress16.TabIndex = 60;
            // 
            // IOAddress14
            // 
            IOAddress14.Location = new System.Drawing.Point(322, 490);
            IOAddress14.Name = "IOAddress14";
            IOAddress14.Size = new System.Drawing.Size(61, 23);
            IOAddress14.TabIndex = 59;
            // 
            // IOAddress15
            // 
            IOAddress15.Location = new System.Drawing.Point(322, 526);
            IOAddress15.Name = "IOAddress15";
            IOAddress15.Size = new System.Drawing.Size(61, 23);
            IOAddress15.TabIndex = 58;
            // 
            // IOAddress13
            // 
            IOAddress13.Location = new System.Drawing.Point(322, 455);
            IOAddress13.Name = "IOAddress13";
            IOAddress13.Size = new System.Drawing.Size(61, 23);
            IOAddress13.TabIndex = 57;
            // 
            // IOAddress12
            // 
            IOAddress12.Location = new System.Drawing.Point(322, 422);
            IOAddress12.Name = "IOAddress12";
            IOAddress12.Size = new System.Drawing.Size(61, 23);
            IOAddress12.TabIndex = 56;
            // 
            // IOAddress11
            // 
            IOAddress11.Location = new System.Drawing.Point(322, 388);
            IOAddress11.Name = "IOAddress11";
            IOAddress11.Size = new System.Drawing.Size(61, 23);
            IOAddress11.TabIndex = 55;
            // 
            // IOAddress10
            // 
            IOAddress10.Location = new System.Drawing.Point(322, 351);
            IOAddress10.Name = "IOAddress10";
            IOAddress10.Size = new System.Drawing.Size(61, 23);
            IOAddress10.TabIndex = 54;
            // 
            // IOAddress9
            // 
            IOAddress9.Location = new System.Drawing.Point(322, 315);
            IOAddress9.Name = "IOAddress9";
            IOAddress9.Size = new System.Drawing.Size(61, 23);
            IOAddress9.TabIndex = 53;
            // 
            // IOAddress8
            // 
            IOAddress8.Location = new System.Drawing.Point(322, 281);
            IOAddress8.Name = "IOAddress8";
            IOAddress8.Size = new System.Drawing.Size(61, 23);
            IOAddress8.TabIndex = 52;
            // 
            // IOAddress7
            // 
            IOAddress7.Location = new System.Drawing.Point(322, 247);
            IOAddress7.Name = "IOAddress7";
            IOAddress7.Size = new System.Drawing.Size(61, 23);
            IOAddress7.TabIndex = 51;
            // 
            // IOAddress6
            // 
            IOAddress6.Location = new System.Drawing.Point(322, 210);
            IOAddress6.Name = "IOAddress6";
            IOAddress6.Size = new System.Drawing.Size(61, 23);
            IOAddress6.TabIndex = 50;
            // 
            // IOAddress5
            // 
            IOAddress5.Location = new System.Drawing.Point(322, 172);
            IOAddress5.Name = "IOAddress5";
            IOAddress5.Size = new System.Drawing.Size(61, 23);
            IOAddress5.TabIndex = 49;
            // 
            // IOAddress4
            // 
            IOAddress4.Location = new System.Drawing.Point(322, 136);
            IOAddress4.Name = "IOAddress4";
            IOAddress4.Size = new System.Drawing.Size(61, 23);
            IOAddress4.TabIndex = 48;
            // 
            // IOAddress3
            // 
            IOAddress3.Location = new System.Drawing.Point(322, 100);
            IOAddress3.Name = "IOAddress3";
            IOAddress3.Size = new System.Drawing.Size(61, 23);
            IOAddress3.TabIndex = 47;
            // 
            // IOAddress2
            // 
            IOAddress2.Location = new System.Drawing.Point(322, 66);
            IOAddress2.Name = "IOAddress2";
            IOAddress2.Size = new System.Drawing.Size(61, 23);
            IOAddress2.TabIndex = 46;
            // 
            // IOAddress1
            // 
            IOAddress1.Location = new System.Drawing.Point(322, 32);
            IOAddress1.Name = "IOAddress1";
            IOAddress1.Size = new System.Drawing.Size(61, 23);
            IOAddress1.TabIndex = 45;
            // 
            // Address16
            // 
            Address16.Location = new System.Drawing.Point(95, 564);
            Address16.Name = "Address16";
            Address16.Size = new System.Drawing.Size(61, 23);
            Address16.TabIndex = 44;
            // 
            // Address15
            // 
            Address15.Location = new System.Drawing.Point(95, 526);
            Address15.Name = "Address15";
            Address15.Size = new System.Drawing.Size(61, 23);
            Address15.TabIndex = 43;
            // 
            // Address14
            // 
            Address14.Location = new System.Drawing.Point(95, 490);
            Address14.Name = "Address14";
            Address14.Size = new System.Drawing.Size(61, 23);
            Address14.TabIndex = 42;
            // 
            // Address13
            // 
            Address13.Location = new System.Drawing.Point(95, 455);
            Address13.Name = "Address13";
            Address13.Size = new System.Drawing.Size(61, 23);
            Address13.TabIndex = 41;
            // 
            // Address12
            // 
            Address12.Location = new System.Drawing.Point(95, 422);
            Address12.Name = "Address12";
            Address12.Size = new System.Drawing.Size(61, 23);
            Address12.TabIndex = 40;
            // 
            // Address11
            // 
            Address11.Location = new System.Drawing.Point(95, 388);
            Address11.Name = "Address11";
            Address11.Size = new System.Drawing.Size(61, 23);
            Address11.TabIndex = 39;
            // 
            // Address10
            // 
            Address10.Location = new System.Drawing.Point(95, 351);
            Address10.Name = "Address10";
            Address10.Size = new System.Drawing.Size(61, 23);
            Address10.TabIndex = 38;
            // 
            // Address9
            // 
            Address9.Location = new System.Drawing.Point(95, 315);
            Address9.Name = "Address9";
            Address9.Size = new System.Drawing.Size(61, 23);
            Address9.TabIndex = 37;
            // 
            // Address8
            // 
            Address8.Location = new System.Drawing.Point(95, 281);
            Address8.Name = "Address8";
            Address8.Size = new System.Drawing.Size(61, 23);
            Address8.TabIndex = 36;
            // 
            // Address7
            // 
            Address7.Location = new System.Drawing.Point(95, 247);
            Address7.Name = "Address7";
            Address7.Size = new System.Drawing.Size(61, 23);
            Address7.TabIndex = 35;
            // 
            // Address6
            // 
            Address6.Location = new System.Drawing.Point(95, 210);
            Address6.Name = "Address6";
            Address6.Size = new System.Drawing.Size(61, 23);
            Address6.TabIndex = 34;
            // 
            // Address5
            // 
            Address5.Location = new System.Drawing.Point(95, 172);
            Address5.Name = "Address5";
            Address5.Size = new System.Drawing.Size(61, 23);
            Address5.TabIndex = 33;
            // 
            // Address4
            // 
            Address4.Location = new System.Drawing.Point(95, 136);
            Address4.Name = "Address4";
            Address4.Size = new System.Drawing.Size(61, 23);
            Address4.TabIndex = 32;
            // 
            // Address3
            // 
            Address3.Location = new System.Drawing.Point(95, 100);
            Address3.Name = "Address3";
            Address3.Size = new System.Drawing.Size(61, 23);
            Address3.TabIndex = 31;
            // 
            // Address2
            // 
            Address2.Location = new System.Drawing.Point(95, 66);
            Address2.Name = "Address2";
            Address2.Size = new System.Drawing.Size(61, 23);
            Address2.TabIndex = 30;
            // 
            // Address1
            // 
            Address1.Location = new System.Drawing.Point(95, 32);
            Address1.Name = "Address1";
            Address1.Size = new System.Drawing.Size(61, 23);
            Address1.TabIndex = 29;
            // 
            // RegisterBox16
            // 
            RegisterBox16.AutoSize = true;
            RegisterBox16.Location = new System.Drawing.Point(30, 566);
            RegisterBox16.Name = "RegisterBox16";
            RegisterBox16.Size = new System.Drawing.Size(41, 21);
            RegisterBox16.TabIndex = 28;
            RegisterBox16.Text = "16";
            RegisterBox16.UseVisualStyleBackColor = true;
            // 
            // Read
            // 
            Read.Location = new System.Drawing.Point(795, 615);
            Read.Name = "Read";
            Read.Size = new System.Drawing.Size(100, 30);
            Read.TabIndex = 31;
            Read.Text = "Read";
            Read.UseVisualStyleBackColor = true;
            Read.Click += new System.EventHandler(Read_Click);
            // 
            // Write
            // 
            Write.Location = new System.Drawing.Point(901, 615);
            Write.Name = "Write";
            Write.Size = new System.Drawing.Size(100, 30);
            Write.TabIndex = 32;
            Write.Text = "Save";
            Write.UseVisualStyleBackColor = true;
            Write.Click += new System.EventHandler(Write_Click);
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label11.Location = new System.Drawing.Point(39, 621);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(508, 17);
            label11.TabIndex = 33;
            label11.Text = "Notice: 1. The DIN alarm can notsend through serial port.    2. Data format: 16bit INT.";
            // 
            // RTU_MASTER0
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1112, 649);
            Controls.Add(label11);
            Controls.Add(Write);
            Controls.Add(Read);
            Controls.Add(panel1);
            Name = "RTU_MASTER0";
            Text = "RTU_MASTER";
            Load += new System.EventHandler(RTU_MASTER_Load);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
