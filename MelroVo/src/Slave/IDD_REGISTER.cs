/*
 * Shows the current values of a slave's coils and of its 16-bit, 32-bit and 64-bit holding
 * registers in four ListViews, read over Modbus with the Modbus, Cache and library helpers. On
 * load the form hides the lists a model does not use, adjusts some Cache ranges, and fills each
 * list with one row per register address, so later reads can write to a row by its index. Every
 * read, whether from a popup menu, the Read button or the timer, fetches fixed 64-unit blocks,
 * strips the reply framing, and cuts the hex payload into fixed-width pieces. Each piece is
 * decoded by the DataType of the matching RegInfo in Cache.ArrReg and is shown only where
 * Cache.ReadFlag is 1. ArrReg and ReadFlag are shared by index across all four lists in the order
 * Boolean, 16-bit, 32-bit, 64-bit, and UpdateReadFlag runs on every activation before any read.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace MelroVo.Slave
{
    public partial class IDD_REGISTER : Form
    {
        private RemoteMCU _objMCU;
        private MODBUSRESULT _ret;
        /// <summary>
        /// Starts at 0, and button1_Click asks once whether the slave list has been read. After the
        /// user confirms it becomes 1 and the question is not asked again for this form instance.
        /// Setting DiapFlag back to 0 from outside makes the next Read click ask again.
        /// </summary>
        private byte _DiapFlag = 0;//初始询问是否有下位机
        public byte DiapFlag
        {
            get { return _DiapFlag; }
            set { _DiapFlag = value; }
        }
        /**
        * @brief PLC对象
        * @param null
        * @return null
        */
        public RemoteMCU objMCU
        {
            get { return _objMCU; }
            set { _objMCU = value; }
        }
        /**
        * @brief PLC返回值
        * @param null
        * @return null
        */
        public MODBUSRESULT ret
        {
            get { return _ret; }
            set { _ret = value; }
        }
        /**
        * @brief 实例化对象
        * @param null
        * @return null
        */
        public IDD_REGISTER()
        {
            // Creates the controls and wires every handler below. Cache is not touched until the
            // Load event runs.
            InitializeComponent();
        }
        /**
        * @brief 加载窗体
        * @param null
        * @return null
        */
        private void IDD_REGISTER_Load(object sender, EventArgs e)
        {
            // Exact names in the …74-RTU group hide only the 64-bit list. The Contains checks
            // further down can hit the same names again, which only sets the same Visible value a
            // second time.
            if (frmLogin.name == "S174-RTU" || frmLogin.name == "S274-RTU" || frmLogin.name == "S374-RTU" || frmLogin.name == "S474-RTU")
            {
                this.group_64Byte.Visible = false;
            }
            // Exact names in the …73-RTU group hide both the 32-bit and 64-bit lists, leaving only
            // the Boolean and 16-bit lists.
            if (frmLogin.name == "S173-RTU" || frmLogin.name == "S273-RTU" || frmLogin.name == "S373-RTU" || frmLogin.name == "S473-RTU")
            {
                this.group_64Byte.Visible = false;
                this.group_32Byte.Visible = false;
            }
            // Contains also matches these model names when other text surrounds them, which the
            // exact comparisons above do not catch.
            if (frmLogin.name.Contains("S473-RTU"))
            {
                this.group_64Byte.Visible = false;
                this.group_32Byte.Visible = false;
            }
            if (frmLogin.name.Contains("S474-RTU"))
            {
                this.group_64Byte.Visible = false;
            }
            // The E variants reach only these Contains checks, because the text "S473-RTU" is not
            // a substring of "S473E-RTU".
            if (frmLogin.name.Contains("S473E-RTU"))
            {
                this.group_64Byte.Visible = false;
                this.group_32Byte.Visible = false;
            }
            if (frmLogin.name.Contains("S474E-RTU"))
            {
                this.group_64Byte.Visible = false;
            }
            if (frmLogin.name.Contains("S373-RTU"))
            {
                this.group_64Byte.Visible = false;
                this.group_32Byte.Visible = false;
            }
            if (frmLogin.name.Contains("S374-RTU"))
            {
                this.group_64Byte.Visible = false;
            }
            if (frmLogin.name.Contains("S373E-RTU"))
            {
                this.group_64Byte.Visible = false;
                this.group_32Byte.Visible = false;
            }
            if (frmLogin.name.Contains("S374E-RTU"))
            {
                this.group_64Byte.Visible = false;
            }
            // The Cache instance is fetched by the login name, and every later handler fetches it
            // the same way. The ranges set below are therefore the ones that the row-building
            // loops and all read handlers see.
            Cache objCache = Cache.Instance(frmLogin.name);
            // Only exact names reach these range overrides, so the E variants and longer names
            // keep the Cache defaults. For this group, 20128 to 20190 with a step of 2 gives 32
            // rows, the same count as LenInt = 32.
            if (frmLogin.name == "S174-RTU" || frmLogin.name == "S274-RTU" || frmLogin.name == "S374-RTU" || frmLogin.name == "S474-RTU")
            {
                objCache.MinInt = 20128;
                objCache.MaxInt = 20190;
                objCache.CONST_SelectDataType = new string[] { "Tag", "Int", "DInt" };
                objCache.LenInt = 32;
            }
            // For this group, 20000 to 20063 inclusive gives 64 word rows, the same count as
            // LenWord = 64. The data type choices also leave out DInt.
            if (frmLogin.name == "S173-RTU" || frmLogin.name == "S273-RTU" || frmLogin.name == "S373-RTU" || frmLogin.name == "S473-RTU")
            {
                objCache.MinWord = 20000;
                objCache.MaxWord = 20063;
                objCache.CONST_SelectDataType = new string[] { "Tag", "Int" };
                objCache.LenWord = 64;
            }
            //改变ListView的自动调整列宽
            foreach (ColumnHeader ch in lvBool.Columns)
            {
                ch.Width = -2; //根据列头自动调整，自动调整列宽
            }
            foreach (ColumnHeader ch in lv16Byte.Columns)
            {
                ch.Width = -2; //根据列头自动调整，自动调整列宽
            }
            foreach (ColumnHeader ch in lv32Byte.Columns)
            {
                ch.Width = -2; //根据列头自动调整，自动调整列宽
            }
            foreach (ColumnHeader ch in lv64Byte.Columns)
            {
                ch.Width = -2; //根据列头自动调整，自动调整列宽
            }
            // Builds one Boolean row per coil from MinBool up to MaxBool - 1, so MaxBool itself
            // gets no row. Row i must line up with ReadFlag[i] and with bit i of the coil reply,
            // because the read handlers use the same index for all three.
            for (int i = objCache.MinBool; i <= objCache.MaxBool - 1; i++)
            {
                ListViewItem lviTemp = new ListViewItem();
                lviTemp.Text = Convert.ToString(i);
                // The empty second subitem gives every row a column 1 cell, which the read
                // handlers and ClearListView write to without checking that it exists.
                lviTemp.SubItems.Add("");
                lvBool.Items.Add(lviTemp);
            }
            // Word rows run from MinWord to MaxWord inclusive, one per register; for example,
            // 20000 to 20063 gives i = 0 to 63 and 64 rows. The 16-bit read handlers also write
            // rows 64 to 127 from their second block, so those writes need that many rows, or the
            // Items indexer throws and control goes to their catch.
            for (int i = 0; i <= objCache.MaxWord - objCache.MinWord; i++)
            {
                ListViewItem lviTemp = new ListViewItem();
                lviTemp.Text = Convert.ToString(objCache.MinWord + i);
                lviTemp.SubItems.Add("");
                lv16Byte.Items.Add(lviTemp);
            }
            // A 32-bit value takes two registers, so rows step by 2. With 20128 to 20190 the loop
            // runs i = 0 to 62/2 = 31, giving 32 rows labelled 20128, 20130, …, 20190. Integer
            // division drops an odd remainder, so a trailing single register gets no row.
            for (int i = 0; i <= (objCache.MaxInt - objCache.MinInt) / 2; i++)
            {
                ListViewItem lviTemp = new ListViewItem();
                lviTemp.Text = Convert.ToString(objCache.MinInt + i * 2);
                lviTemp.SubItems.Add("");
                lv32Byte.Items.Add(lviTemp);
            }
            // A 64-bit value takes four registers, so rows step by 4 and the count is (MaxDouble -
            // MinDouble) / 4 + 1. A span of 252 gives 64 rows, the number the four 64-bit read
            // blocks fill.
            for (int i = 0; i <= (objCache.MaxDouble - objCache.MinDouble) / 4; i++)
            {
                ListViewItem lviTemp = new ListViewItem();
                lviTemp.Text = Convert.ToString(objCache.MinDouble + i * 4);
                lviTemp.SubItems.Add("");
                lv64Byte.Items.Add(lviTemp);
            }
        }
        /**
        * @brief 清空lv内容
        * @param listview 类型的对象
        * @return null
        */
        private void ClearListView(ListView lv)
        {
            // Keeps column 0, the register number, and blanks every later subitem of every row. An
            // empty list, or a list with only one column, leaves nothing to do. Each row built in
            // Load has exactly two subitems, matching the two columns set in the designer.
            for (int i = 0; i <= lv.Items.Count - 1; i++)
            {
                for (int j = 1; j <= lv.Columns.Count - 1; j++)
                {
                    lv.Items[i].SubItems[j].Text = "";
                }
            }
        }

        /**
        * @brief 读线圈只及输入寄存器内容
        * @param null
        * @return null
        */
        private void Pop_Read_Boolean_Click(object sender, EventArgs e)
        {
            // The old values are blanked first, so after a failed read the list stays empty
            // instead of showing stale bits.
            ClearListView(lvBool);
            bool flag = false;
            try
            {
                MODBUSRESULT ret = MODBUSRESULT.UnknownError;
                // A new Modbus object is created on every click, from RemoteMCU.CommName with
                // 19200 and Parity.None; nothing is shared between reads.
                Modbus obj01 = new Modbus(RemoteMCU.CommName, 19200, System.IO.Ports.Parity.None, 3000);
                string RetMsg = string.Empty;
                // Requests 64 coils starting at 64 with function code 1, which Modbus defines as
                // read coils. RetMsg comes back as text that the next lines treat as hex digits.
                ret = obj01.ReadMultiCoil("01", 1, 64, 64, out RetMsg);
                if (ret == MODBUSRESULT.OK)
                {
                    Cache objCache = Cache.Instance(frmLogin.name);
                    library objLibrary = library.Instance();
                    // Drops the first six and the last four characters. In a Modbus RTU reply
                    // written as hex, these are the address, function code and byte count bytes
                    // and the two-byte CRC, so only data remains. For 64 coils that is 8 data
                    // bytes, or 16 hex characters.
                    RetMsg = RetMsg.Substring(6, RetMsg.Length - 6 - 4);
                    // Cuts the payload into 2-character pieces, one per data byte, so 16
                    // characters become 8 pieces.
                    string[] strValue = objLibrary.StringToArrayString(RetMsg, 2);
                    int[] sInt = new int[strValue.Length];
                    for (int i = 0; i <= strValue.Length - 1; i++)
                    {
                        sInt[i] = Convert.ToInt32("0x" + strValue[i], 16);//转换为 16进制 16
                    }
                    int k = 0;
                    // Gives eight bit slots per byte, so 8 bytes give 64 entries, one per coil
                    // row.
                    string[] strbin = new string[strValue.Length * 8];

                    for (int j = 0; j < sInt.Length; j++)
                    {
                        // IntToBin is asked for an 8-character binary string, and the inner loop
                        // reads it from index 7 back to 0. If IntToBin writes the most significant
                        // bit first, the lowest bit lands first, which is how Modbus packs coils.
                        // Example: 0x05 as "00000101" gives 1, 0, 1, 0, 0, 0, 0, 0 for the next
                        // eight coils.
                        string str = objLibrary.IntToBin(sInt[j], 8);
                        for (int i = 0; i <= str.Length - 1; i++)
                        {
                            if (k <= strbin.Length - 1)
                            {
                                strbin[k] = str[7 - i].ToString();
                            }
                            k++;
                        }
                    }
                    // Row i, ReadFlag[i] and strbin[i] share one index. The Boolean list therefore
                    // needs at least 64 rows, and ReadFlag must hold the coil flags at its start.
                    // A cell whose flag is not 1 is blanked.
                    for (int i = 0; i <= strbin.Length - 1; i++)
                    {
                        if (objCache.ReadFlag[i] == 1)
                        {
                            lvBool.Items[i].SubItems[1].Text = strbin[i];
                        }
                        else
                        {
                            lvBool.Items[i].SubItems[1].Text = "";
                        }
                    }
                    // flag is set only after a complete decode. An exception part way through
                    // jumps straight to the catch, so then neither the success popup nor the
                    // failure popup appears.
                    flag = true;
                }
                // Shows frmShowMsg modeless with this form as owner. It reports only whether the
                // Modbus call returned OK, not how many cells were filled.
                frmShowMsg frmObj = new frmShowMsg();
                if (flag)
                {
                    frmObj.Msg = "Read success...";
                }
                else
                {
                    frmObj.Msg = "Read failed...";
                }
                frmObj.Show(this);
            }
            catch
            {
                // Any exception ends up here with the same warning: a failed Modbus call, bad hex,
                // or a row index beyond the list.
                MessageBox.Show(this, "Data format error, please enter again ！\n", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /**
        * @brief 弹出菜单，清空此菜单项
        * @param null
        * @return null
        */
        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SoftInterface.Instance();
            // Clears only the displayed text; Cache and the device are left unchanged.
            ClearListView(lvBool);
        }
        /**
        * @brief 弹出菜单，读16字内容
        * @param null
        * @return null
        */
        private void Pop_Read_Word_Click(object sender, EventArgs e)
        {
            // This handler does not clear the list first, unlike the Boolean handler, so rows
            // whose ReadFlag is not 1 keep whatever text they had.
            bool flag = false;
            try
            {
                MODBUSRESULT ret = MODBUSRESULT.UnknownError;
                Modbus obj02 = new Modbus(RemoteMCU.CommName, 19200, System.IO.Ports.Parity.None, 3000);
                string RetMsg = string.Empty;
                // Reads 64 registers from 20000 with function code 3, which Modbus defines as read
                // holding registers. A second request at 20064 continues the same 16-bit area.
                ret = obj02.ReadMultiRegister("01", 3, 20000, 64, out RetMsg);
                if (ret == MODBUSRESULT.OK)
                {
                    library objLibrary = library.Instance();
                    Cache objCache = Cache.Instance(frmLogin.name);
                    // Reading ArrSlave[0] throws when the slave list has no first entry, which
                    // sends control to the catch before any value is shown.
                    SlaveInfo SlvNumber = objCache.ArrSlave[0];//---第1个下位机
                    RetMsg = RetMsg.Substring(6, RetMsg.Length - 6 - 4);
                    // 64 registers make 256 hex characters, cut into 4-character pieces of one
                    // register each, so value has 64 entries.
                    string[] value = objLibrary.StringToArrayString(RetMsg, 4);
                    for (int i = 0; i < value.Length; i++)
                    {
                        // In ArrReg the 16-bit entries start right after the LenBool Boolean
                        // entries, so entry LenBool + i describes row i.
                        RegInfo WorkReg = objCache.ArrReg[objCache.LenBool + i];//16位寄存器
                        // DataType 1–2 parses the four digits as a signed value, so "FFFE" becomes
                        // -2. DataType 3–4 parses them as unsigned, so "FFFE" becomes 65534.
                        // Either result is multiplied by the register's ratio before it is shown.
                        if (WorkReg.DataType >= 1 && (WorkReg.DataType <= 2))//16
                        {
                            if (objCache.ReadFlag[objCache.LenBool + i] == 1)
                            {
                                lv16Byte.Items[i].SubItems[1].Text = (Convert.ToInt16(value[i], 16) * WorkReg.ratio).ToString();
                            }
                        }
                        else if (WorkReg.DataType >= 3 && (WorkReg.DataType <= 4))//16
                        {
                            if (objCache.ReadFlag[objCache.LenBool + i] == 1)
                            {
                                lv16Byte.Items[i].SubItems[1].Text = (Convert.ToUInt16(value[i], 16) * WorkReg.ratio).ToString();
                            }
                        }
                        else
                        {
                            // Any other DataType blanks the cell, whatever the ReadFlag says.
                            lv16Byte.Items[i].SubItems[1].Text = "";
                        }
                    }
                    flag = true;
                }
                // Continues at 20064 = 20000 + 64. The request runs whether or not the first one
                // succeeded, so flag ends true if either block was read.
                ret = obj02.ReadMultiRegister("01", 3, 20064, 64, out RetMsg);
                if (ret == MODBUSRESULT.OK)
                {
                    library objLibrary = library.Instance();
                    Cache objCache = Cache.Instance(frmLogin.name);
                    SlaveInfo SlvNumber = objCache.ArrSlave[0];//---第1个下位机
                    RetMsg = RetMsg.Substring(6, RetMsg.Length - 6 - 4);
                    string[] value = objLibrary.StringToArrayString(RetMsg, 4);
                    // Here the row index i runs from 64 to 127, while value is indexed by i - 64.
                    // ArrReg, ReadFlag and lv16Byte all continue past the first block in one
                    // sequence.
                    for (int i = 64; i <= 64 + value.Length - 1; i++)
                    {
                        RegInfo WorkReg = objCache.ArrReg[objCache.LenBool + i];//16位寄存器
                        if (WorkReg.DataType >= 1 && (WorkReg.DataType <= 2))//16
                        {
                            if (objCache.ReadFlag[objCache.LenBool + i] == 1)
                            {
                                lv16Byte.Items[i].SubItems[1].Text = (Convert.ToInt16(value[i - 64], 16) * WorkReg.ratio).ToString();
                            }
                        }
                        else if (WorkReg.DataType >= 3 && (WorkReg.DataType <= 4))//16
                        {
                            if (objCache.ReadFlag[objCache.LenBool + i] == 1)
                            {
                                lv16Byte.Items[i].SubItems[1].Text = (Convert.ToUInt16(value[i - 64], 16) * WorkReg.ratio).ToString();
                            }
                        }
                        else
                        {
                            lv16Byte.Items[i].SubItems[1].Text = "";
                        }
                    }
                    flag = true;
                }
                // The popup reports success when at least one of the two blocks returned OK.
                frmShowMsg frmObj = new frmShowMsg();
                if (flag)
                {
                    frmObj.Msg = "Read success...";
                }
                else
                {
                    frmObj.Msg = "Read failed...";
                }
                frmObj.Show(this);
            }
            catch
            {
                MessageBox.Show(this, "Data format error, please enter again ！\n", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /**
        * @brief 弹出菜单，清空此菜单项
        * @param null
        * @return null
        */
        private void clearToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SoftInterface.Instance();
            // Works like the Boolean clear, but for the 16-bit list.
            ClearListView(lv16Byte);
        }
        /**
        * @brief 弹出菜单，读32整数
        * @param null
        * @return null
        */
        private void Pop_Read_Int_Click(object sender, EventArgs e)
        {
            // Like the 16-bit handler, this does not clear the list first, so unflagged rows keep
            // their earlier text.
            bool flag = false;
            try
            {
                MODBUSRESULT ret = MODBUSRESULT.UnknownError;
                Modbus obj03 = new Modbus(RemoteMCU.CommName, 19200, System.IO.Ports.Parity.None, 3000);
                string RetMsg = string.Empty;
                // Starts at 20128, the first register after the two 16-bit blocks (20000 + 128).
                ret = obj03.ReadMultiRegister("01", 3, 20128, 64, out RetMsg);
                if (ret == MODBUSRESULT.OK)
                {
                    library objLibrary = library.Instance();
                    Cache objCache = Cache.Instance(frmLogin.name);
                    SlaveInfo SlvNumber = objCache.ArrSlave[0];//---第1个下位机
                    RetMsg = RetMsg.Substring(6, RetMsg.Length - 6 - 4);
                    // Each 32-bit value is two registers, or 8 hex characters, so 64 registers
                    // give 32 pieces for rows 0 to 31.
                    string[] value = objLibrary.StringToArrayString(RetMsg, 8);
                    for (int i = 0; i < value.Length; i++)
                    {
                        // In ArrReg the 32-bit entries follow the LenBool Boolean entries and the
                        // LenWord 16-bit entries.
                        RegInfo WorkReg = objCache.ArrReg[objCache.LenBool + objCache.LenWord + i];//32位寄存器
                        // Types 5–8 parse as signed 32-bit and types 9–12 as unsigned, so
                        // "FFFFFFFF" gives -1 and 4294967295 respectively. Each result is then
                        // scaled by ratio.
                        if (WorkReg.DataType >= 5 && (WorkReg.DataType <= 8))//整形
                        {
                            if (objCache.ReadFlag[objCache.LenBool + objCache.LenWord + i] == 1)
                            {
                                lv32Byte.Items[i].SubItems[1].Text = (Convert.ToInt32(value[i], 16) * WorkReg.ratio).ToString();
                            }
                        }
                        else if (WorkReg.DataType >= 9 && (WorkReg.DataType <= 12))//无符整形
                        {
                            if (objCache.ReadFlag[objCache.LenBool + objCache.LenWord + i] == 1)
                            {
                                lv32Byte.Items[i].SubItems[1].Text = (Convert.ToUInt32(value[i], 16) * WorkReg.ratio).ToString();
                            }
                        }
                        else if (WorkReg.DataType >= 13 && (WorkReg.DataType <= 16))//浮点型
                        {
                            if (objCache.ReadFlag[objCache.LenBool + objCache.LenWord + i] == 1)
                            {
                                // Types 13–16 treat the eight hex digits as the raw bit pattern of
                                // a float. The digits become an int, and GetBytes followed by
                                // ToSingle reinterprets the same bits without converting the
                                // number. Example: "3F800000" is 1065353216 as an int and 1.0 as a
                                // float, before the ratio is applied.
                                int intTemp = Convert.ToInt32("0x" + value[i], 16);
                                // GetBytes and ToSingle use the same machine byte order, so the
                                // round trip keeps the bits whatever the platform's endianness. A
                                // digit string above 7FFFFFFF parses to a negative int but keeps
                                // the sign bit, so negative floats come out right.
                                byte[] bytes = System.BitConverter.GetBytes(intTemp);
                                Single sff = System.BitConverter.ToSingle(bytes, 0) * (float)WorkReg.ratio;
                                lv32Byte.Items[i].SubItems[1].Text = sff.ToString();
                            }
                        }
                        else
                        {
                            lv32Byte.Items[i].SubItems[1].Text = "";
                        }
                    }
                    flag = true;
                }
                // 20192 = 20128 + 64. Rows continue at 32 and value is indexed by i - 32, which
                // fills rows 32 to 63.
                ret = obj03.ReadMultiRegister("01", 3, 20192, 64, out RetMsg);
                if (ret == MODBUSRESULT.OK)
                {
                    library objLibrary = library.Instance();
                    Cache objCache = Cache.Instance(frmLogin.name);
                    RetMsg = RetMsg.Substring(6, RetMsg.Length - 6 - 4);
                    string[] value = objLibrary.StringToArrayString(RetMsg, 8);
                    for (int i = 32; i <= 32 + value.Length - 1; i++)
                    {
                        RegInfo WorkReg = objCache.ArrReg[objCache.LenBool + objCache.LenWord + i];//32位寄存器
                        if (WorkReg.DataType >= 5 && (WorkReg.DataType <= 8))//整形
                        {
                            if (objCache.ReadFlag[objCache.LenBool + objCache.LenWord + i] == 1)
                            {
                                lv32Byte.Items[i].SubItems[1].Text = (Convert.ToInt32(value[i - 32], 16) * WorkReg.ratio).ToString();
                            }
                        }
                        else if (WorkReg.DataType >= 9 && (WorkReg.DataType <= 12))//无符整形
                        {
                            if (objCache.ReadFlag[objCache.LenBool + objCache.LenWord + i] == 1)
                            {
                                lv32Byte.Items[i].SubItems[1].Text = (Convert.ToUInt32(value[i - 32], 16) * WorkReg.ratio).ToString();
                            }
                        }
                        else if (WorkReg.DataType >= 13 && (WorkReg.DataType <= 16))//浮点型
                        {
                            if (objCache.ReadFlag[objCache.LenBool + objCache.LenWord + i] == 1)
                            {
                                int intTemp = Convert.ToInt32("0x" + value[i - 32], 16);
                                byte[] bytes = System.BitConverter.GetBytes(intTemp);
                                Single sff = System.BitConverter.ToSingle(bytes, 0) * (float)WorkReg.ratio;

                                lv32Byte.Items[i].SubItems[1].Text = sff.ToString();
                            }
                        }
                        else
                        {
                            lv32Byte.Items[i].SubItems[1].Text = "";
                        }
                    }
                    flag = true;
                }
                frmShowMsg frmObj = new frmShowMsg();
                if (flag)
                {
                    frmObj.Msg = "Read success...";
                }
                else
                {
                    frmObj.Msg = "Read failed...";
                }
                frmObj.Show(this);
            }
            catch
            {
                MessageBox.Show(this, "Data format error, please enter again ！\n", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /**
        * @brief 弹出菜单，清空此菜单项
        * @param null
        * @return null
        */
        private void clearToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            SoftInterface.Instance();
            // Works like the Boolean clear, but for the 32-bit list.
            ClearListView(lv32Byte);
        }
        /**
        * @brief 弹出菜单，1读64浮点型
        * @param null
        * @return null
        */
        private void Pop_Read_Double_Click(object sender, EventArgs e)
        {
            // This does not clear the list first either, so rows with a matching type but a
            // ReadFlag other than 1 keep their old text.
            bool flag = false;
            try
            {
                MODBUSRESULT ret = MODBUSRESULT.UnknownError;
                Modbus obj04 = new Modbus(RemoteMCU.CommName, 19200, System.IO.Ports.Parity.None, 3000);
                string RetMsg = string.Empty;
                // The 64-bit area starts at 20256 = 20192 + 64 and is read as four 64-register
                // blocks, at 20256, 20320, 20384 and 20448.
                ret = obj04.ReadMultiRegister("01", 3, 20256, 64, out RetMsg);
                if (ret == MODBUSRESULT.OK)
                {
                    library objLibrary = library.Instance();
                    Cache objCache = Cache.Instance(frmLogin.name);
                    RetMsg = RetMsg.Substring(6, RetMsg.Length - 6 - 4);
                    // A 64-bit value is four registers, or 16 hex characters, so each block yields
                    // 16 values. The four blocks fill rows 0–15, 16–31, 32–47 and 48–63.
                    string[] value = objLibrary.StringToArrayString(RetMsg, 16);
                    for (int i = 0; i < value.Length; i++)
                    {
                        // In ArrReg the 64-bit entries follow the Boolean, 16-bit and 32-bit
                        // entries. The offset depends on LenInt, which Load sets to 32 for the
                        // exact …74-RTU names.
                        RegInfo WorkReg = objCache.ArrReg[objCache.LenBool + objCache.LenWord + objCache.LenInt + i];//64位寄存器
                        if (WorkReg.DataType >= 17 && (WorkReg.DataType <= 20))//浮点型
                        {
                            if (objCache.ReadFlag[objCache.LenBool + objCache.LenWord + objCache.LenInt + i] == 1)
                            {
                                // Types 17–20 reinterpret the 16 hex digits as the bit pattern of
                                // a double, so "3FF0000000000000" becomes 1.0. Digit strings above
                                // 7FFFFFFFFFFFFFFF parse to a negative Int64 but keep their bits,
                                // so negative doubles still decode correctly.
                                Int64 intTemp = Convert.ToInt64("0x" + value[i], 16);
                                byte[] bytes = System.BitConverter.GetBytes(intTemp);
                                double DblTemp = System.BitConverter.ToDouble(bytes, 0) * WorkReg.ratio;

                                lv64Byte.Items[i].SubItems[1].Text = DblTemp.ToString();
                            }
                        }
                        else
                        {
                            lv64Byte.Items[i].SubItems[1].Text = "";
                        }
                    }
                    flag = true;
                }
                // Second block: 20320 = 20256 + 64. Rows continue at 16 and value is indexed by i
                // - 16.
                ret = obj04.ReadMultiRegister("01", 3, 20320, 64, out RetMsg);
                if (ret == MODBUSRESULT.OK)
                {
                    library objLibrary = library.Instance();
                    Cache objCache = Cache.Instance(frmLogin.name);
                    RetMsg = RetMsg.Substring(6, RetMsg.Length - 6 - 4);
                    string[] value = objLibrary.StringToArrayString(RetMsg, 16);
                    for (int i = 16; i <= 16 + value.Length - 1; i++)
                    {
                        RegInfo WorkReg = objCache.ArrReg[objCache.LenBool + objCache.LenWord + objCache.LenInt + i];//64位寄存器
                        if (WorkReg.DataType >= 17 && (WorkReg.DataType <= 20))//浮点型
                        {
                            if (objCache.ReadFlag[objCache.LenBool + objCache.LenWord + objCache.LenInt + i] == 1)
                            {
                                Int64 intTemp = Convert.ToInt64("0x" + value[i - 16], 16);
                                byte[] bytes = System.BitConverter.GetBytes(intTemp);
                                double DblTemp = System.BitConverter.ToDouble(bytes, 0) * WorkReg.ratio;
                                lv64Byte.Items[i].SubItems[1].Text = DblTemp.ToString();
                            }
                        }
                        else
                        {
                            lv64Byte.Items[i].SubItems[1].Text = "";
                        }
                    }
                    flag = true;
                }
                // Third block: 20384 = 20320 + 64, filling rows 32 to 47 from value[i - 32].
                ret = obj04.ReadMultiRegister("01", 3, 20384, 64, out RetMsg);
                if (ret == MODBUSRESULT.OK)
                {
                    library objLibrary = library.Instance();
                    Cache objCache = Cache.Instance(frmLogin.name);
                    RetMsg = RetMsg.Substring(6, RetMsg.Length - 6 - 4);
                    string[] value = objLibrary.StringToArrayString(RetMsg, 16);
                    for (int i = 32; i <= 32 + value.Length - 1; i++)
                    {
                        RegInfo WorkReg = objCache.ArrReg[objCache.LenBool + objCache.LenWord + objCache.LenInt + i];//64位寄存器
                        if (WorkReg.DataType >= 17 && (WorkReg.DataType <= 20))//浮点型
                        {
                            if (objCache.ReadFlag[objCache.LenBool + objCache.LenWord + objCache.LenInt + i] == 1)
                            {
                                Int64 intTemp = Convert.ToInt64("0x" + value[i - 32], 16);
                                byte[] bytes = System.BitConverter.GetBytes(intTemp);
                                double DblTemp = System.BitConverter.ToDouble(bytes, 0) * WorkReg.ratio;
                                lv64Byte.Items[i].SubItems[1].Text = DblTemp.ToString();
                            }
                        }
                        else
                        {
                            lv64Byte.Items[i].SubItems[1].Text = "";
                        }
                    }
                    flag = true;
                }
                // Fourth block: 20448 = 20384 + 64, filling rows 48 to 63 from value[i - 48].
                ret = obj04.ReadMultiRegister("01", 3, 20448, 64, out RetMsg);
                if (ret == MODBUSRESULT.OK)
                {
                    library objLibrary = library.Instance();
                    Cache objCache = Cache.Instance(frmLogin.name);
                    RetMsg = RetMsg.Substring(6, RetMsg.Length - 6 - 4);
                    string[] value = objLibrary.StringToArrayString(RetMsg, 16);
                    for (int i = 48; i <= 48 + value.Length - 1; i++)
                    {
                        RegInfo WorkReg = objCache.ArrReg[objCache.LenBool + objCache.LenWord + objCache.LenInt + i];//64位寄存器
                        if (WorkReg.DataType >= 17 && (WorkReg.DataType <= 20))//浮点型
                        {
                            if (objCache.ReadFlag[objCache.LenBool + objCache.LenWord + objCache.LenInt + i] == 1)
                            {
                                Int64 intTemp = Convert.ToInt64("0x" + value[i - 48], 16);
                                byte[] bytes = System.BitConverter.GetBytes(intTemp);
                                double DblTemp = System.BitConverter.ToDouble(bytes, 0) * WorkReg.ratio;
                                lv64Byte.Items[i].SubItems[1].Text = DblTemp.ToString();
                            }
                        }
                        else
                        {
                            lv64Byte.Items[i].SubItems[1].Text = "";
                        }
                    }
                    flag = true;
                }
                // The popup reports success when any of the four blocks returned OK, even if
                // others failed.
                frmShowMsg frmObj = new frmShowMsg();
                if (flag)
                {
                    frmObj.Msg = "Read success...";
                }
                else
                {
                    frmObj.Msg = "Read failed...";
                }
                frmObj.Show(this);
            }
            catch
            {
                MessageBox.Show(this, "Data format error, please enter again ！\n", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /**
        * @brief 弹出菜单，清空此菜单项
        * @param null
        * @return null
        */
        private void clearToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            SoftInterface.Instance();
            // Works like the Boolean clear, but for the 64-bit list.
            ClearListView(lv64Byte);
        }
        /// <summary>
        /// The Opening handlers never set e.Cancel, so the menus always open.
        /// </summary>
        private void contextMenuStrip_Word_Opening(object sender, CancelEventArgs e)
        {
        }
        private void contextMenuStrip_Double_Opening(object sender, CancelEventArgs e)
        {
        }
        private void contextMenuStrip_Boolean_Opening(object sender, CancelEventArgs e)
        {
        }
        /**
        * @brief 激活时，读取标志
        * @param null
        * @return null
        */
        private void IDD_REGISTER_Activated(object sender, EventArgs e)
        {
            // Runs every time the form becomes active. Any read after returning from another page
            // then uses whatever UpdateReadFlag has just put into ReadFlag.
            Cache objCache = Cache.Instance(frmLogin.name);
            objCache.UpdateReadFlag();
        }
        /**
        * @brief button1 读函数
        * @param null
        * @return null
        */
        private void button1_Click(object sender, EventArgs e)
        {
            bool flag = false;
            try
            {
                // The confirmation is asked once per form instance. OK sets _DiapFlag to 1, and
                // Cancel returns before any Modbus traffic.
                if (_DiapFlag == 0)//询问一次 是否有下位机
                {
                    DialogResult result_1 = MessageBox.Show(this, "Whether the slave list has been read", "Notice", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    if (result_1 == DialogResult.OK)
                    {
                        _DiapFlag = 1;
                    }
                    else
                    {
                        return;
                    }
                }

                Cache objCache = Cache.Instance(frmLogin.name);//获取缓存区
                MODBUSRESULT ret = MODBUSRESULT.UnknownError;
                Modbus objWrite = new Modbus(RemoteMCU.CommName, 19200, System.IO.Ports.Parity.None, 3000);
                string RetMsg = string.Empty;
                // Reads every area in turn: coils first, then two 16-bit, two 32-bit and four
                // 64-bit blocks. Each request is tried even if earlier ones failed, and flag ends
                // true when at least one returned OK. An exception in any block skips all later
                // blocks and the popup.
                ret = objWrite.ReadMultiCoil("01", 1, 64, 64, out RetMsg);
                if (ret == MODBUSRESULT.OK)
                {
                    Cache objCache1 = Cache.Instance(frmLogin.name);
                    library objLibrary = library.Instance();
                    // Uses the same framing strip and 2-character byte split as
                    // Pop_Read_Boolean_Click, giving 8 bytes for the 64 coils.
                    RetMsg = RetMsg.Substring(6, RetMsg.Length - 6 - 4);
                    string[] strValue = objLibrary.StringToArrayString(RetMsg, 2);
                    int[] sInt = new int[strValue.Length];
                    for (int i = 0; i <= strValue.Length - 1; i++)
                    {
                        sInt[i] = Convert.ToInt32("0x" + strValue[i], 16);//转换为 16进制 16
                    }
                    int k = 0;
                    string[] strbin = new string[strValue.Length * 8];

                    for (int j = 0; j < sInt.Length; j++)
                    {
                        string str = objLibrary.IntToBin(sInt[j], 8);
                        for (int i = 0; i <= str.Length - 1; i++)
                        {
                            if (k <= strbin.Length - 1)
                            {
                                // Takes the bits from the last character back to the first, so bit
                                // 0 of each byte fills the lowest coil slot of its group of eight.
                                strbin[k] = str[7 - i].ToString();
                            }
                            k++;
                        }
                    }
                    // The list is not cleared beforehand, but this loop still writes or blanks
                    // every one of the 64 rows.
                    for (int i = 0; i <= strbin.Length - 1; i++)
                    {
                        if (objCache1.ReadFlag[i] == 1)
                        {
                            lvBool.Items[i].SubItems[1].Text = strbin[i];
                        }
                        else
                        {
                            lvBool.Items[i].SubItems[1].Text = "";
                        }
                    }
                    flag = true;
                }
                ret = objWrite.ReadMultiRegister("01", 3, 20000, 64, out RetMsg);
                if (ret == MODBUSRESULT.OK)
                {
                    library objLibrary = library.Instance();
                    Cache objCache2 = Cache.Instance(frmLogin.name);
                    // Needs a first entry in ArrSlave, as the on-form notice asks; without one the
                    // exception skips the remaining blocks.
                    SlaveInfo SlvNumber = objCache2.ArrSlave[0];//---第1个下位机
                    RetMsg = RetMsg.Substring(6, RetMsg.Length - 6 - 4);
                    string[] value = objLibrary.StringToArrayString(RetMsg, 4);
                    for (int i = 0; i < value.Length; i++)
                    {
                        RegInfo WorkReg = objCache2.ArrReg[objCache2.LenBool + i];//16位寄存器
                        if (WorkReg.DataType >= 1 && (WorkReg.DataType <= 2))//16
                        {
                            // Here a row whose ReadFlag is not 1 is blanked. Pop_Read_Word_Click
                            // and timer1_Tick leave such a row's earlier text in place instead.
                            if (objCache2.ReadFlag[objCache2.LenBool + i] == 1)
                            {
                                lv16Byte.Items[i].SubItems[1].Text = (Convert.ToInt16(value[i], 16) * WorkReg.ratio).ToString();
                            }
                            else
                            {
                                lv16Byte.Items[i].SubItems[1].Text = "";
                            }
                        }
                        else if (WorkReg.DataType >= 3 && (WorkReg.DataType <= 4))//16
                        {
                            if (objCache2.ReadFlag[objCache2.LenBool + i] == 1)
                            {
                                lv16Byte.Items[i].SubItems[1].Text = (Convert.ToUInt16(value[i], 16) * WorkReg.ratio).ToString();
                            }
                            else
                            {
                                lv16Byte.Items[i].SubItems[1].Text = "";
                            }
                        }
                        else
                        {
                            lv16Byte.Items[i].SubItems[1].Text = "";
                        }
                    }
                    flag = true;
                }
                // The second 16-bit block writes rows 64 to 127, so lv16Byte needs that many rows
                // for this to complete.
                ret = objWrite.ReadMultiRegister("01", 3, 20064, 64, out RetMsg);
                if (ret == MODBUSRESULT.OK)
                {
                    library objLibrary = library.Instance();
                    Cache objCache3 = Cache.Instance(frmLogin.name);
                    SlaveInfo SlvNumber = objCache3.ArrSlave[0];//---第1个下位机
                    RetMsg = RetMsg.Substring(6, RetMsg.Length - 6 - 4);
                    string[] value = objLibrary.StringToArrayString(RetMsg, 4);
                    for (int i = 64; i <= 64 + value.Length - 1; i++)
                    {
                        RegInfo WorkReg = objCache3.ArrReg[objCache3.LenBool + i];//16位寄存器
                        if (WorkReg.DataType >= 1 && (WorkReg.DataType <= 2))//16
                        {
                            if (objCache3.ReadFlag[objCache3.LenBool + i] == 1)
                            {
                                lv16Byte.Items[i].SubItems[1].Text = (Convert.ToInt16(value[i - 64], 16) * WorkReg.ratio).ToString();
                            }
                            else
                            {
                                lv16Byte.Items[i].SubItems[1].Text = "";
                            }
                        }
                        else if (WorkReg.DataType >= 3 && (WorkReg.DataType <= 4))//16
                        {
                            if (objCache3.ReadFlag[objCache3.LenBool + i] == 1)
                            {
                                lv16Byte.Items[i].SubItems[1].Text = (Convert.ToUInt16(value[i - 64], 16) * WorkReg.ratio).ToString();
                            }
                            else
                            {
                                lv16Byte.Items[i].SubItems[1].Text = "";
                            }
                        }
                        else
                        {
                            lv16Byte.Items[i].SubItems[1].Text = "";
                        }
                    }
                    flag = true;
                }
                // The 32-bit blocks use the same decoding as Pop_Read_Int_Click, but they blank
                // unflagged rows in every type branch.
                ret = objWrite.ReadMultiRegister("01", 3, 20128, 64, out RetMsg);
                if (ret == MODBUSRESULT.OK)
                {
                    library objLibrary = library.Instance();
                    Cache objCache4 = Cache.Instance(frmLogin.name);
                    SlaveInfo SlvNumber = objCache4.ArrSlave[0];//---第1个下位机
                    RetMsg = RetMsg.Substring(6, RetMsg.Length - 6 - 4);
                    string[] value = objLibrary.StringToArrayString(RetMsg, 8);
                    for (int i = 0; i < value.Length; i++)
                    {
                        RegInfo WorkReg = objCache4.ArrReg[objCache4.LenBool + objCache4.LenWord + i];//32位寄存器
                        if (WorkReg.DataType >= 5 && (WorkReg.DataType <= 8))//整形
                        {
                            if (objCache4.ReadFlag[objCache4.LenBool + objCache4.LenWord + i] == 1)
                            {
                                lv32Byte.Items[i].SubItems[1].Text = (Convert.ToInt32(value[i], 16) * WorkReg.ratio).ToString();
                            }
                            else
                            {
                                lv32Byte.Items[i].SubItems[1].Text = "";
                            }
                        }
                        else if (WorkReg.DataType >= 9 && (WorkReg.DataType <= 12))//无符整形
                        {
                            if (objCache4.ReadFlag[objCache4.LenBool + objCache4.LenWord + i] == 1)
                            {
                                lv32Byte.Items[i].SubItems[1].Text = (Convert.ToUInt32(value[i], 16) * WorkReg.ratio).ToString();
                            }
                            else
                            {
                                lv32Byte.Items[i].SubItems[1].Text = "";
                            }
                        }
                        else if (WorkReg.DataType >= 13 && (WorkReg.DataType <= 16))//浮点型
                        {
                            if (objCache4.ReadFlag[objCache4.LenBool + objCache4.LenWord + i] == 1)
                            {
                                // The bit pattern is reinterpreted and not converted: "40490FDB"
                                // gives a float close to 3.14159 before the ratio is applied.
                                int intTemp = Convert.ToInt32("0x" + value[i], 16);
                                byte[] bytes = System.BitConverter.GetBytes(intTemp);
                                Single sff = System.BitConverter.ToSingle(bytes, 0) * (float)WorkReg.ratio;
                                lv32Byte.Items[i].SubItems[1].Text = sff.ToString();
                            }
                            else
                            {
                                lv32Byte.Items[i].SubItems[1].Text = "";
                            }
                        }
                        else
                        {
                            lv32Byte.Items[i].SubItems[1].Text = "";
                        }
                    }
                    flag = true;
                }
                // Rows 32 to 63 come from value[i - 32], starting at 20192.
                ret = objWrite.ReadMultiRegister("01", 3, 20192, 64, out RetMsg);
                if (ret == MODBUSRESULT.OK)
                {
                    library objLibrary = library.Instance();
                    Cache objCache5 = Cache.Instance(frmLogin.name);
                    RetMsg = RetMsg.Substring(6, RetMsg.Length - 6 - 4);
                    string[] value = objLibrary.StringToArrayString(RetMsg, 8);
                    for (int i = 32; i <= 32 + value.Length - 1; i++)
                    {
                        RegInfo WorkReg = objCache5.ArrReg[objCache5.LenBool + objCache5.LenWord + i];//32位寄存器
                        if (WorkReg.DataType >= 5 && (WorkReg.DataType <= 8))//整形
                        {
                            if (objCache5.ReadFlag[objCache5.LenBool + objCache5.LenWord + i] == 1)
                            {
                                lv32Byte.Items[i].SubItems[1].Text = (Convert.ToInt32(value[i - 32], 16) * WorkReg.ratio).ToString();
                            }
                            else
                            {
                                lv32Byte.Items[i].SubItems[1].Text = "";
                            }
                        }
                        else if (WorkReg.DataType >= 9 && (WorkReg.DataType <= 12))//无符整形
                        {
                            if (objCache5.ReadFlag[objCache5.LenBool + objCache5.LenWord + i] == 1)
                            {
                                lv32Byte.Items[i].SubItems[1].Text = (Convert.ToUInt32(value[i - 32], 16) * WorkReg.ratio).ToString();
                            }
                            else
                            {
                                lv32Byte.Items[i].SubItems[1].Text = "";
                            }
                        }
                        else if (WorkReg.DataType >= 13 && (WorkReg.DataType <= 16))//浮点型
                        {
                            if (objCache5.ReadFlag[objCache5.LenBool + objCache5.LenWord + i] == 1)
                            {
                                int intTemp = Convert.ToInt32("0x" + value[i - 32], 16);
                                byte[] bytes = System.BitConverter.GetBytes(intTemp);
                                Single sff = System.BitConverter.ToSingle(bytes, 0) * (float)WorkReg.ratio;

                                lv32Byte.Items[i].SubItems[1].Text = sff.ToString();
                            }
                            else
                            {
                                lv32Byte.Items[i].SubItems[1].Text = "";
                            }
                        }
                        else
                        {
                            lv32Byte.Items[i].SubItems[1].Text = "";
                        }
                    }
                    flag = true;
                }
                // The four 64-bit blocks follow at 20256, 20320, 20384 and 20448. Each yields 16
                // doubles, filling rows in steps of 16.
                ret = objWrite.ReadMultiRegister("01", 3, 20256, 64, out RetMsg);
                if (ret == MODBUSRESULT.OK)
                {
                    library objLibrary = library.Instance();
                    Cache objCache6 = Cache.Instance(frmLogin.name);
                    RetMsg = RetMsg.Substring(6, RetMsg.Length - 6 - 4);
                    string[] value = objLibrary.StringToArrayString(RetMsg, 16);
                    for (int i = 0; i < value.Length; i++)
                    {
                        RegInfo WorkReg = objCache6.ArrReg[objCache6.LenBool + objCache6.LenWord + objCache6.LenInt + i];//64位寄存器
                        if (WorkReg.DataType >= 17 && (WorkReg.DataType <= 20))//浮点型
                        {
                            if (objCache6.ReadFlag[objCache6.LenBool + objCache6.LenWord + objCache6.LenInt + i] == 1)
                            {
                                // The sixteen hex digits become an Int64 and are reinterpreted as
                                // a double, scaled by ratio as a double with no float cast.
                                Int64 intTemp = Convert.ToInt64("0x" + value[i], 16);
                                byte[] bytes = System.BitConverter.GetBytes(intTemp);
                                double DblTemp = System.BitConverter.ToDouble(bytes, 0) * WorkReg.ratio;

                                lv64Byte.Items[i].SubItems[1].Text = DblTemp.ToString();
                            }
                            else
                            {
                                lv64Byte.Items[i].SubItems[1].Text = "";
                            }
                        }
                        else
                        {
                            lv64Byte.Items[i].SubItems[1].Text = "";
                        }
                    }
                    flag = true;
                }
                // Rows 16 to 31 come from value[i - 16].
                ret = objWrite.ReadMultiRegister("01", 3, 20320, 64, out RetMsg);
                if (ret == MODBUSRESULT.OK)
                {
                    library objLibrary = library.Instance();
                    Cache objCache7 = Cache.Instance(frmLogin.name);
                    RetMsg = RetMsg.Substring(6, RetMsg.Length - 6 - 4);
                    string[] value = objLibrary.StringToArrayString(RetMsg, 16);
                    for (int i = 16; i <= 16 + value.Length - 1; i++)
                    {
                        RegInfo WorkReg = objCache7.ArrReg[objCache7.LenBool + objCache7.LenWord + objCache7.LenInt + i];//64位寄存器
                        if (WorkReg.DataType >= 17 && (WorkReg.DataType <= 20))//浮点型
                        {
                            if (objCache7.ReadFlag[objCache7.LenBool + objCache7.LenWord + objCache7.LenInt + i] == 1)
                            {
                                Int64 intTemp = Convert.ToInt64("0x" + value[i - 16], 16);
                                byte[] bytes = System.BitConverter.GetBytes(intTemp);
                                double DblTemp = System.BitConverter.ToDouble(bytes, 0) * WorkReg.ratio;
                                lv64Byte.Items[i].SubItems[1].Text = DblTemp.ToString();
                            }
                            else
                            {
                                lv64Byte.Items[i].SubItems[1].Text = "";
                            }
                        }
                        else
                        {
                            lv64Byte.Items[i].SubItems[1].Text = "";
                        }
                    }
                    flag = true;
                }
                // Rows 32 to 47 come from value[i - 32].
                ret = objWrite.ReadMultiRegister("01", 3, 20384, 64, out RetMsg);
                if (ret == MODBUSRESULT.OK)
                {
                    library objLibrary = library.Instance();
                    Cache objCache8 = Cache.Instance(frmLogin.name);
                    RetMsg = RetMsg.Substring(6, RetMsg.Length - 6 - 4);
                    string[] value = objLibrary.StringToArrayString(RetMsg, 16);
                    for (int i = 32; i <= 32 + value.Length - 1; i++)
                    {
                        RegInfo WorkReg = objCache8.ArrReg[objCache8.LenBool + objCache8.LenWord + objCache8.LenInt + i];//64位寄存器
                        if (WorkReg.DataType >= 17 && (WorkReg.DataType <= 20))//浮点型
                        {
                            if (objCache8.ReadFlag[objCache8.LenBool + objCache8.LenWord + objCache8.LenInt + i] == 1)
                            {
                                Int64 intTemp = Convert.ToInt64("0x" + value[i - 32], 16);
                                byte[] bytes = System.BitConverter.GetBytes(intTemp);
                                double DblTemp = System.BitConverter.ToDouble(bytes, 0) * WorkReg.ratio;
                                lv64Byte.Items[i].SubItems[1].Text = DblTemp.ToString();
                            }
                            else
                            {
                                lv64Byte.Items[i].SubItems[1].Text = "";
                            }
                        }
                        else
                        {
                            lv64Byte.Items[i].SubItems[1].Text = "";
                        }
                    }
                    flag = true;
                }
                // Rows 48 to 63 come from value[i - 48]. This is the last request before the
                // popup.
                ret = objWrite.ReadMultiRegister("01", 3, 20448, 64, out RetMsg);
                if (ret == MODBUSRESULT.OK)
                {
                    library objLibrary = library.Instance();
                    Cache objCache9 = Cache.Instance(frmLogin.name);
                    RetMsg = RetMsg.Substring(6, RetMsg.Length - 6 - 4);
                    string[] value = objLibrary.StringToArrayString(RetMsg, 16);
                    for (int i = 48; i <= 48 + value.Length - 1; i++)
                    {
                        RegInfo WorkReg = objCache9.ArrReg[objCache9.LenBool + objCache9.LenWord + objCache9.LenInt + i];//64位寄存器
                        if (WorkReg.DataType >= 17 && (WorkReg.DataType <= 20))//浮点型
                        {
                            if (objCache9.ReadFlag[objCache9.LenBool + objCache9.LenWord + objCache9.LenInt + i] == 1)
                            {
                                Int64 intTemp = Convert.ToInt64("0x" + value[i - 48], 16);
                                byte[] bytes = System.BitConverter.GetBytes(intTemp);
                                double DblTemp = System.BitConverter.ToDouble(bytes, 0) * WorkReg.ratio;
                                lv64Byte.Items[i].SubItems[1].Text = DblTemp.ToString();
                            }
                            else
                            {
                                lv64Byte.Items[i].SubItems[1].Text = "";
                            }
                        }
                        else
                        {
                            lv64Byte.Items[i].SubItems[1].Text = "";
                        }
                    }
                    flag = true;
                }
                // Success is reported even if only the coil read worked, because any OK block sets
                // flag.
                frmShowMsg frmObj = new frmShowMsg();
                if (flag)
                {
                    frmObj.Msg = "Read success...";
                }
                else
                {
                    frmObj.Msg = "Read failed...";
                }
                frmObj.Show(this);
            }
            catch
            {
                // The message is the same for a communication failure and a parsing failure, and
                // no success or failure popup is shown.
                MessageBox.Show(this, "Data format error, please enter again ！\n", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /**
        * @brief 定时器
        * @param null
        * @return null
        */
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs every Interval milliseconds while checkBox1 is ticked. It repeats the Read
            // button's reads without the confirmation question or the result popup. It reads only
            // the 16-bit block at 20000, not the one at 20064, so polling does not refresh rows 64
            // to 127 of the 16-bit list.
            try
            {
                MODBUSRESULT ret = MODBUSRESULT.UnknownError;
                Modbus objWrite = new Modbus(RemoteMCU.CommName, 19200, System.IO.Ports.Parity.None, 3000);
                string RetMsg = string.Empty;
                // A new Modbus object is built on each tick, just as the button does.
                ret = objWrite.ReadMultiCoil("01", 1, 64, 64, out RetMsg);
                if (ret == MODBUSRESULT.OK)
                {
                    Cache objCache1 = Cache.Instance(frmLogin.name);
                    library objLibrary = library.Instance();
                    RetMsg = RetMsg.Substring(6, RetMsg.Length - 6 - 4);
                    string[] strValue = objLibrary.StringToArrayString(RetMsg, 2);
                    int[] sInt = new int[strValue.Length];
                    for (int i = 0; i <= strValue.Length - 1; i++)
                    {
                        sInt[i] = Convert.ToInt32("0x" + strValue[i], 16);//转换为 16进制 16
                    }
                    int k = 0;
                    string[] strbin = new string[strValue.Length * 8];

                    for (int j = 0; j < sInt.Length; j++)
                    {
                        string str = objLibrary.IntToBin(sInt[j], 8);
                        for (int i = 0; i <= str.Length - 1; i++)
                        {
                            if (k <= strbin.Length - 1)
                            {
                                strbin[k] = str[7 - i].ToString();
                            }
                            k++;
                        }
                    }
                    for (int i = 0; i <= strbin.Length - 1; i++)
                    {
                        // Coil rows are written or blanked on every tick, so unflagged rows are
                        // cleared as polling goes on.
                        if (objCache1.ReadFlag[i] == 1)
                        {
                            lvBool.Items[i].SubItems[1].Text = strbin[i];
                        }
                        else
                        {
                            lvBool.Items[i].SubItems[1].Text = "";
                        }
                    }
                }
                ret = objWrite.ReadMultiRegister("01", 3, 20000, 64, out RetMsg);
                if (ret == MODBUSRESULT.OK)
                {
                    library objLibrary = library.Instance();
                    Cache objCache2 = Cache.Instance(frmLogin.name);
                    SlaveInfo SlvNumber = objCache2.ArrSlave[0];//---第1个下位机
                    RetMsg = RetMsg.Substring(6, RetMsg.Length - 6 - 4);
                    string[] value = objLibrary.StringToArrayString(RetMsg, 4);
                    for (int i = 0; i < value.Length; i++)
                    {
                        RegInfo WorkReg = objCache2.ArrReg[objCache2.LenBool + i];//16位寄存器
                        if (WorkReg.DataType >= 1 && (WorkReg.DataType <= 2))//16
                        {
                            // In the 16-bit, 32-bit and 64-bit blocks of the tick, a row whose
                            // ReadFlag is not 1 but whose type matches keeps its last text.
                            if (objCache2.ReadFlag[objCache2.LenBool + i] == 1)
                            {
                                lv16Byte.Items[i].SubItems[1].Text = (Convert.ToInt16(value[i], 16) * WorkReg.ratio).ToString();
                            }
                        }
                        else if (WorkReg.DataType >= 3 && (WorkReg.DataType <= 4))//16
                        {
                            if (objCache2.ReadFlag[objCache2.LenBool + i] == 1)
                            {
                                lv16Byte.Items[i].SubItems[1].Text = (Convert.ToUInt16(value[i], 16) * WorkReg.ratio).ToString();
                            }
                        }
                        else
                        {
                            lv16Byte.Items[i].SubItems[1].Text = "";
                        }
                    }

                }
                // Goes straight from the 16-bit block at 20000 to the 32-bit block at 20128.
                ret = objWrite.ReadMultiRegister("01", 3, 20128, 64, out RetMsg);
                if (ret == MODBUSRESULT.OK)
                {
                    library objLibrary = library.Instance();
                    Cache objCache3 = Cache.Instance(frmLogin.name);
                    SlaveInfo SlvNumber = objCache3.ArrSlave[0];//---第1个下位机
                    RetMsg = RetMsg.Substring(6, RetMsg.Length - 6 - 4);
                    string[] value = objLibrary.StringToArrayString(RetMsg, 8);
                    for (int i = 0; i < value.Length; i++)
                    {
                        RegInfo WorkReg = objCache3.ArrReg[objCache3.LenBool + objCache3.LenWord + i];//32位寄存器
                        if (WorkReg.DataType >= 5 && (WorkReg.DataType <= 8))//整形
                        {
                            if (objCache3.ReadFlag[objCache3.LenBool + objCache3.LenWord + i] == 1)
                            {
                                lv32Byte.Items[i].SubItems[1].Text = (Convert.ToInt32(value[i], 16) * WorkReg.ratio).ToString();
                            }
                        }
                        else if (WorkReg.DataType >= 9 && (WorkReg.DataType <= 12))//无符整形
                        {
                            if (objCache3.ReadFlag[objCache3.LenBool + objCache3.LenWord + i] == 1)
                            {
                                lv32Byte.Items[i].SubItems[1].Text = (Convert.ToUInt32(value[i], 16) * WorkReg.ratio).ToString();
                            }
                        }
                        else if (WorkReg.DataType >= 13 && (WorkReg.DataType <= 16))//浮点型
                        {
                            if (objCache3.ReadFlag[objCache3.LenBool + objCache3.LenWord + i] == 1)
                            {
                                // Float types reinterpret the 8 hex digits as a float bit pattern,
                                // as in the other handlers.
                                int intTemp = Convert.ToInt32("0x" + value[i], 16);
                                byte[] bytes = System.BitConverter.GetBytes(intTemp);
                                Single sff = System.BitConverter.ToSingle(bytes, 0) * (float)WorkReg.ratio;
                                lv32Byte.Items[i].SubItems[1].Text = sff.ToString();
                            }
                        }
                        else
                        {
                            lv32Byte.Items[i].SubItems[1].Text = "";
                        }
                    }

                }
                // Rows 32 to 63 of the 32-bit list are read from 20192.
                ret = objWrite.ReadMultiRegister("01", 3, 20192, 64, out RetMsg);
                if (ret == MODBUSRESULT.OK)
                {
                    library objLibrary = library.Instance();
                    Cache objCache4 = Cache.Instance(frmLogin.name);
                    RetMsg = RetMsg.Substring(6, RetMsg.Length - 6 - 4);
                    string[] value = objLibrary.StringToArrayString(RetMsg, 8);
                    for (int i = 32; i <= 32 + value.Length - 1; i++)
                    {
                        RegInfo WorkReg = objCache4.ArrReg[objCache4.LenBool + objCache4.LenWord + i];//32位寄存器
                        if (WorkReg.DataType >= 5 && (WorkReg.DataType <= 8))//整形
                        {
                            if (objCache4.ReadFlag[objCache4.LenBool + objCache4.LenWord + i] == 1)
                            {
                                lv32Byte.Items[i].SubItems[1].Text = (Convert.ToInt32(value[i - 32], 16) * WorkReg.ratio).ToString();
                            }
                        }
                        else if (WorkReg.DataType >= 9 && (WorkReg.DataType <= 12))//无符整形
                        {
                            if (objCache4.ReadFlag[objCache4.LenBool + objCache4.LenWord + i] == 1)
                            {
                                lv32Byte.Items[i].SubItems[1].Text = (Convert.ToUInt32(value[i - 32], 16) * WorkReg.ratio).ToString();
                            }
                        }
                        else if (WorkReg.DataType >= 13 && (WorkReg.DataType <= 16))//浮点型
                        {
                            if (objCache4.ReadFlag[objCache4.LenBool + objCache4.LenWord + i] == 1)
                            {
                                int intTemp = Convert.ToInt32("0x" + value[i - 32], 16);
                                byte[] bytes = System.BitConverter.GetBytes(intTemp);
                                Single sff = System.BitConverter.ToSingle(bytes, 0) * (float)WorkReg.ratio;

                                lv32Byte.Items[i].SubItems[1].Text = sff.ToString();
                            }
                        }
                        else
                        {
                            lv32Byte.Items[i].SubItems[1].Text = "";
                        }
                    }

                }
                // The four 64-bit blocks fill rows 0–15, 16–31, 32–47 and 48–63 in order.
                ret = objWrite.ReadMultiRegister("01", 3, 20256, 64, out RetMsg);
                if (ret == MODBUSRESULT.OK)
                {
                    library objLibrary = library.Instance();
                    Cache objCache5 = Cache.Instance(frmLogin.name);
                    RetMsg = RetMsg.Substring(6, RetMsg.Length - 6 - 4);
                    string[] value = objLibrary.StringToArrayString(RetMsg, 16);
                    for (int i = 0; i < value.Length; i++)
                    {
                        RegInfo WorkReg = objCache5.ArrReg[objCache5.LenBool + objCache5.LenWord + objCache5.LenInt + i];//64位寄存器
                        if (WorkReg.DataType >= 17 && (WorkReg.DataType <= 20))//浮点型
                        {
                            if (objCache5.ReadFlag[objCache5.LenBool + objCache5.LenWord + objCache5.LenInt + i] == 1)
                            {
                                // The 16 hex digits are reinterpreted as a double and scaled by
                                // ratio.
                                Int64 intTemp = Convert.ToInt64("0x" + value[i], 16);
                                byte[] bytes = System.BitConverter.GetBytes(intTemp);
                                double DblTemp = System.BitConverter.ToDouble(bytes, 0) * WorkReg.ratio;

                                lv64Byte.Items[i].SubItems[1].Text = DblTemp.ToString();
                            }
                        }
                        else
                        {
                            lv64Byte.Items[i].SubItems[1].Text = "";
                        }
                    }

                }
                ret = objWrite.ReadMultiRegister("01", 3, 20320, 64, out RetMsg);
                if (ret == MODBUSRESULT.OK)
                {
                    library objLibrary = library.Instance();
                    Cache objCache6 = Cache.Instance(frmLogin.name);
                    RetMsg = RetMsg.Substring(6, RetMsg.Length - 6 - 4);
                    string[] value = objLibrary.StringToArrayString(RetMsg, 16);
                    for (int i = 16; i <= 16 + value.Length - 1; i++)
                    {
                        RegInfo WorkReg = objCache6.ArrReg[objCache6.LenBool + objCache6.LenWord + objCache6.LenInt + i];//64位寄存器
                        if (WorkReg.DataType >= 17 && (WorkReg.DataType <= 20))//浮点型
                        {
                            if (objCache6.ReadFlag[objCache6.LenBool + objCache6.LenWord + objCache6.LenInt + i] == 1)
                            {
                                Int64 intTemp = Convert.ToInt64("0x" + value[i - 16], 16);
                                byte[] bytes = System.BitConverter.GetBytes(intTemp);
                                double DblTemp = System.BitConverter.ToDouble(bytes, 0) * WorkReg.ratio;
                                lv64Byte.Items[i].SubItems[1].Text = DblTemp.ToString();
                            }
                        }
                        else
                        {
                            lv64Byte.Items[i].SubItems[1].Text = "";
                        }
                    }

                }
                ret = objWrite.ReadMultiRegister("01", 3, 20384, 64, out RetMsg);
                if (ret == MODBUSRESULT.OK)
                {
                    library objLibrary = library.Instance();
                    Cache objCache7 = Cache.Instance(frmLogin.name);
                    RetMsg = RetMsg.Substring(6, RetMsg.Length - 6 - 4);
                    string[] value = objLibrary.StringToArrayString(RetMsg, 16);
                    for (int i = 32; i <= 32 + value.Length - 1; i++)
                    {
                        RegInfo WorkReg = objCache7.ArrReg[objCache7.LenBool + objCache7.LenWord + objCache7.LenInt + i];//64位寄存器
                        if (WorkReg.DataType >= 17 && (WorkReg.DataType <= 20))//浮点型
                        {
                            if (objCache7.ReadFlag[objCache7.LenBool + objCache7.LenWord + objCache7.LenInt + i] == 1)
                            {
                                Int64 intTemp = Convert.ToInt64("0x" + value[i - 32], 16);
                                byte[] bytes = System.BitConverter.GetBytes(intTemp);
                                double DblTemp = System.BitConverter.ToDouble(bytes, 0) * WorkReg.ratio;
                                lv64Byte.Items[i].SubItems[1].Text = DblTemp.ToString();
                            }
                        }
                        else
                        {
                            lv64Byte.Items[i].SubItems[1].Text = "";
                        }
                    }

                }
                // Last block of the tick. If any block throws, the rest are skipped and the catch
                // below stops polling.
                ret = objWrite.ReadMultiRegister("01", 3, 20448, 64, out RetMsg);
                if (ret == MODBUSRESULT.OK)
                {
                    library objLibrary = library.Instance();
                    Cache objCache8 = Cache.Instance(frmLogin.name);
                    RetMsg = RetMsg.Substring(6, RetMsg.Length - 6 - 4);
                    string[] value = objLibrary.StringToArrayString(RetMsg, 16);
                    for (int i = 48; i <= 48 + value.Length - 1; i++)
                    {
                        RegInfo WorkReg = objCache8.ArrReg[objCache8.LenBool + objCache8.LenWord + objCache8.LenInt + i];//64位寄存器
                        if (WorkReg.DataType >= 17 && (WorkReg.DataType <= 20))//浮点型
                        {
                            if (objCache8.ReadFlag[objCache8.LenBool + objCache8.LenWord + objCache8.LenInt + i] == 1)
                            {
                                Int64 intTemp = Convert.ToInt64("0x" + value[i - 48], 16);
                                byte[] bytes = System.BitConverter.GetBytes(intTemp);
                                double DblTemp = System.BitConverter.ToDouble(bytes, 0) * WorkReg.ratio;
                                lv64Byte.Items[i].SubItems[1].Text = DblTemp.ToString();
                            }
                        }
                        else
                        {
                            lv64Byte.Items[i].SubItems[1].Text = "";
                        }
                    }
                }
            }
            catch
            {
                // Polling stops before the modal message box opens, so no further ticks pile up
                // behind it. Unticking checkBox1 also raises CheckedChanged, which calls
                // timer1.Stop again.
                timer1.Stop();
                checkBox1.Checked = false;
                MessageBox.Show(this, "Data format error, please enter again ！\n", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /**
        * @brief 定时器开关
        * @param null
        * @return null
        */
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked == true)
            {
                // An empty box falls back to 2 seconds.
                if (textBox1.Text == "")
                {
                    textBox1.Text = "2";
                }
                // KeyPress lets only digits through and MaxLength is 4, so typed input is at most
                // 9999, which fits Int16.
                int temp = Convert.ToInt16(textBox1.Text);
                // Values below 2, such as 0 or 1, are raised to 2 and written back to the box, so
                // the interval is never under 2000 ms.
                if (temp < 2)
                {
                    temp = 2;
                    textBox1.Text = "2";
                }
                // Converts seconds to milliseconds: "5" gives 5000, and the largest typed value,
                // 9999, gives 9999000.
                timer1.Interval = temp * 1000;
                // The first tick comes one full interval after ticking the box, not at once.
                timer1.Start();
            }
            else
            {
                // Stopping the timer keeps the values already shown; nothing is cleared.
                timer1.Stop();
            }
        }
        /**
        * @brief 输入框数字控制
        * @param null
        * @return null
        */
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 0x8 is backspace, which is always let through so digits can be deleted.
            if (e.KeyChar != 0x8)        //允许退格键
            {
                // Any character outside 0–9 is swallowed by setting Handled. ToUpper has no effect
                // on digits, so only the ten digit characters pass.
                if ("0123456789".IndexOf(char.ToUpper(e.KeyChar)) < 0)//允许数字0—9
                {
                    e.Handled = true;//不允许字母输入   
                }
            }
            else
            {
                // Backspace is explicitly marked unhandled so the text box still deletes the
                // character.
                e.Handled = false;
            }
        }
        /**
        * @brief Label1单击事件
        * @param null
        * @return null
        */
        private void label1_Click(object sender, EventArgs e)
        {
        }
    }
}
