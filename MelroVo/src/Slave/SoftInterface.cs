/*
 * Turns Modbus-style slave settings between list-view values and packed bytes, register addresses
 * and data-type codes, and formats raw register bytes for display. Most methods read the shared
 * Cache for the user in frmLogin.name. ShowListValueByMapAddress chains the private lookups: a
 * mapped address becomes a register offset, that offset finds the register's data type and ratio,
 * and those choose how the bytes are converted and scaled.
 */
using System;
using System.Windows.Forms;

namespace MelroVo.Slave
{
    class SoftInterface
    {
        /// <summary>
        /// Lazily created by Instance(). The public constructor still lets callers make separate
        /// instances.
        /// </summary>
        private static SoftInterface Main = null;
        public SoftInterface() { }
        public static SoftInterface Instance()
        {
            if (Main == null) Main = new SoftInterface();
            return Main;
        }
        public void ClearListView(ListView lv)
        {
            for (int i = 0; i <= lv.Items.Count - 1; i++)
            {
                // Column 0 is the item's own text and is left as is. Each item must have a subitem
                // for every column, or the indexer throws.
                for (int j = 1; j <= lv.Columns.Count - 1; j++)  //处理子表格
                {
                    lv.Items[i].SubItems[j].Text = "";
                }
            }
        }
        public byte CalcDataType(int index)
        {
            byte DataType = 0;
            // Only indexes 0 to 3 are mapped, and any other index gives 0. Codes 1, 5 and 17 fall
            // in the Int16, Int32 and double ranges of ShowListValueByMapAddress. Code 0 matches
            // none of them, so that method shows an empty value.
            switch (index)
            {
                case 0: DataType = 0; break;
                case 1: DataType = 1; break;
                case 2: DataType = 5; break;
                case 3: DataType = 17; break;
            }
            return DataType;
        }
        public int CalcRegAddr(int Select,int index, int StartAddr)
        {
            int Addr = 0;
            // Selections 2 and 3 step two or four addresses per index, less one. For example,
            // StartAddr 100 and index 3 give 105 for selection 2 and 111 for selection 3. Any
            // other selection returns 0.
            switch (Select)
            {
                case 0:
                    Addr = StartAddr + index;
                    break;
                case 1:
                    Addr = StartAddr + index;
                    break;
                case 2:
                    Addr = StartAddr + index * 2 - 1;
                    break;
                case 3:
                    Addr = StartAddr + index * 4 - 1;
                    break;
            }
            return Addr;
        }
        public byte GetAttrib(bool Sms,bool R1,bool R2,bool R3,bool R4,bool Enable)
        {
            string[] bits = new string[8] { "0", "0", "0", "0", "0", "0", "0", "0" };
            Cache Main = Cache.Instance(frmLogin.name);
            library lib = library.Instance();
            // The flag positions are not in argument order: 0 Enable, 1 Sms, 2 R2, 3 R1, 4 R4, 5
            // R3. Positions 6 and 7 stay "0". ShowAttrib indexes its bit string by these same
            // positions.
            bits[3] = lib.BooleanToString(R1);  
            bits[2] = lib.BooleanToString(R2);
            bits[5] = lib.BooleanToString(R3);
            bits[4] = lib.BooleanToString(R4);
            bits[1] = lib.BooleanToString(Sms);
            bits[0] = lib.BooleanToString(Enable);
            return (byte)lib.BinToInt(lib.ArrayStringToString(bits));
        }
        public bool ShowAttrib(byte by,byte pos)
        {
            bool Flag = false;
            library lib = library.Instance();
            string temp = lib.IntToBin(by,8);
            // A character other than '0' or '1' leaves the result false. pos must be below the
            // length of the string IntToBin returns.
            if (temp[pos] == '0') Flag = false;
            if (temp[pos] == '1') Flag = true;
            return Flag;
        }
        public byte GetDATATYPE(String str)
        {
           Cache Main = Cache.Instance(frmLogin.name);
            byte index = 0;
            for (byte i = 0; i <= Main.CONST_ArrayDataType.Length - 1; i++)
            {
                // The first matching name wins. An unknown name returns 0, the same result as the
                // first entry.
                if (str == Main.CONST_ArrayDataType[i]) { index = i; break; }
            }
            return index;
        }
        public String ShowDATATYPE(byte index)
        {
            Cache Main = Cache.Instance(frmLogin.name);
            String str = "";
            if (Main == null) Main = Cache.Instance(frmLogin.name);
            if (index <= Main.CONST_ArrayDataType.Length - 1) str = Main.CONST_ArrayDataType[index];
            return str;
        }
        public byte GetInputType(String str)
        {
            byte Value = 0;
            if (str == "Close") Value = 0;
            else if (str == "Open") Value = 1;
            // The two pairs are tested separately, so "Open" and "NC" give 1 and every other
            // string gives 0.
            if (str == "NO") Value = 0;
            else if (str == "NC") Value = 1;
            return Value;
        }
        public byte GetRatio(byte Zoom,byte Mul)
        {
            library lib = library.Instance();
            string[] bits = new string[8];
            // Zoom replaces the first bit of Mul's 8-bit form. If IntToBin(5,8) gives "00000101",
            // then Zoom 1 yields the string "10000101". Positions past the end of temp stay null
            // and add nothing to the string.
            bits[0] = Zoom.ToString();
            string temp = lib.IntToBin(Mul,8);;
            for (int i=1; i <= temp.Length - 1; i++)
            {
                bits[i] = temp[i].ToString();
            }
            string str = string.Empty;
            for (int i1 = 0; i1 <= bits.Length - 1; i1++)
            {
                str += bits[i1];
            }
            return (byte)lib.BinToInt(str);
        }
        public ushort GetRegSeq(ushort ID)
        {
            ushort Value = 0;
            Cache Main = Cache.Instance(frmLogin.name);
            // Returns the RegSeq of the first slave whose DevID matches, or 0 if none does.
            foreach (SlaveInfo s in Main.ArrSlave)
            {
                if (s.DevID == ID)
                {
                    Value = s.RegSeq; break;
                }
            }
            return Value;
        }
        public ushort GetMapAddress(ushort RegSeq,int ptr,int Mul)
        {
            // For example, RegSeq 10, ptr 3 and Mul 2 give 16. The cast keeps only the low 16 bits
            // of larger sums.
            return (ushort)(RegSeq+ptr*Mul);
        }
        private ushort GetListRegSeqByMapAddress(int Map)
        {
            ushort Value = 0;
            Cache Main = Cache.Instance(frmLogin.name);
            // The result is the offset from the start of whichever range holds Map. Later ranges
            // overwrite earlier ones where they overlap, and an address in no range gives 0.
            if (Map >= Main.MinBool && Map <= Main.MaxBool) Value = (ushort)(Map - Main.MinBool);
            if (Map >= Main.MinWord && Map <= Main.MaxWord) Value = (ushort)(Map - Main.MinWord);
            if (Map >= Main.MinInt && Map <= Main.MaxInt) Value = (ushort)(Map - Main.MinInt);
            if (Map >= Main.MinDouble && Map <= Main.MaxDouble) Value = (ushort)(Map - Main.MinDouble);
            return Value;
        }
        private byte GetListDataTypeByRegSeq(ushort RegSeq)
        {
            byte Value = 0;
            Cache Main = Cache.Instance(frmLogin.name);
            // The first register whose RegAddr equals the offset decides the result. With no
            // match, the value stays 0.
            for (int i = 0; i <= Main.ArrReg.Length-1; i++)
            {
                RegInfo s = Main.ArrReg[i];
                if (s.RegAddr == RegSeq)
                {
                    Value = s.DataType;
                    break;
                }
            }
            return Value;
        }
        private double GetListRatioByRegSeq(ushort RegSeq)
        {
            double Value = 0;
            Cache Main = Cache.Instance(frmLogin.name);
            for (int i = 0; i <= Main.ArrReg.Length-1; i++)
            {
                RegInfo s = Main.ArrReg[i];
                if (s.RegAddr == RegSeq)
                {
                    Value = s.ratio;
                    break;
                }
            }
            return Value;
        }
        public string ShowListValueByMapAddress(int Map,byte[] by)
        {
            string Value = "";
            ushort RegSeq = GetListRegSeqByMapAddress(Map);
            byte flag = GetListDataTypeByRegSeq(RegSeq);
            double ratio = GetListRatioByRegSeq(RegSeq);
            library lib = library.Instance();
            // The type code selects the byte conversion. Code 0, or any code above 20, leaves
            // Value empty.
            if (flag==1 || flag==2) Value = lib.ByteArrayToInt16(by).ToString();
            if (flag==3 || flag==4) Value = lib.ByteArrayToUInt16(by).ToString();
            if (flag>=5 && flag<=8) Value = lib.ByteArrayToInt32(by).ToString();
            if (flag>=9 && flag<=12) Value = lib.ByteArrayToUInt32(by).ToString();
            if (flag>=13 && flag<=16) Value = lib.ByteArrayToFloat(by).ToString();
            if (flag>=17 && flag<=20) Value = lib.ByteArrayToDouble(by).ToString();
            // The ratio applies only when it is positive and not 1. For example, an Int16 reading
            // of 250 with a ratio of 0.1 shows 25.
            if (Value != "" && ratio > 0 && ratio != 1) Value = (double.Parse(Value) * ratio).ToString();
            return Value;
        }


    }
}
