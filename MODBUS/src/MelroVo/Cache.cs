using System;

namespace MelroVo
{
    /// <summary>
    /// The in-memory slave table (48 SlaveInfo) and register table (320 RegInfo). One table is
    /// shared whatever model name is passed to Instance.
    /// The register table has four bands: entries 0-63 bool, 64-191 word, 192-255 int and
    /// 256-319 double (the Type tables). Each entry has a mapped Modbus address (the Diff tables):
    /// coils from MinBool, one register per word from MinWord, two per int from MinInt and four
    /// per double from MinDouble.
    /// </summary>
    public class Cache
    {
        private static Cache _Instance;

        public static Cache Instance()
        {
            if (_Instance == null)
                _Instance = new Cache();
            return _Instance;
        }

        public static Cache Instance(string name)
        {
            return Instance();
        }

        public int LenBool = 64;
        public int LenWord = 128;
        public int LenInt = 64;
        public int MinBool = 64;
        public int MaxBool = 128;
        public int MinWord = 20000;
        public int MaxWord = 20127;
        public int MinInt = 20128;
        public int MaxInt = 20254;
        public int MinDouble = 20256;
        public int MaxDouble = 20508;

        public int[] TypeBool = new int[64];
        public int[] TypeWord = new int[128];
        public int[] TypeInt = new int[64];
        public int[] TypeDouble = new int[64];
        public int[] DiffBool = new int[64];
        public int[] DiffWord = new int[128];
        public int[] DiffInt = new int[64];
        public int[] DiffDouble = new int[64];

        /// <summary>
        /// The mapped addresses of each band (the Diff tables) as LockCacheArrary takes them.
        /// </summary>
        public int[] MapBool { get { return DiffBool; } }
        public int[] MapWord { get { return DiffWord; } }
        public int[] MapInt { get { return DiffInt; } }
        public int[] MapDouble { get { return DiffDouble; } }

        public string[] CONST_SelectDataType = new string[] { "开关量", "16位整数", "32位整数", "64位浮点" };
        public string[] CONST_SelectDataType_EN = new string[] { "Tag", "Int", "DInt", "Double" };
        public string[] CONST_RegListName = new string[] { "开关量", "16位寄存器", "32位寄存器", "64位寄存器" };
        public string[] CONST_RegListName_EN = new string[] { "Tag", "Register16", "Register32", "Register64" };
        /// <summary>
        /// Names of RegInfo.DataType: 0 bool, 1-4 16-bit, 5-16 32-bit, 17-20 64-bit.
        /// </summary>
        public string[] CONST_ArrayDataType = new string[] { "Bool",
            "Int16 AB", "Int16 BA", "UInt16 AB", "UInt16 BA",
            "Int32 ABCD", "Int32 CDAB", "Int32 BADC", "Int32 DCBA",
            "UInt32 ABCD", "UInt32 CDAB", "UInt32 BADC", "UInt32 DCBA",
            "Float ABCD", "Float CDAB", "Float BADC", "Float DCBA",
            "Double ABCDEFGH", "Double GHEFCDAB", "Double BADCFEHG", "Double HGFEDCBA" };

        public SlaveInfo[] ArrSlave;
        public RegInfo[] ArrReg;
        /// <summary>
        /// 1 for each register entry read from the device (set by UpdateReadFlag).
        /// </summary>
        public int[] ReadFlag;
        private int[] LockFlag;
        public bool isSubmit;

        private Cache()
        {
            for (int i = 0; i < 64; i++)
            {
                TypeBool[i] = i;
                DiffBool[i] = MinBool + i;
                TypeInt[i] = 192 + i;
                DiffInt[i] = MinInt + i * 2;
                TypeDouble[i] = 256 + i;
                DiffDouble[i] = MinDouble + i * 4;
            }
            for (int i = 0; i < 128; i++)
            {
                TypeWord[i] = 64 + i;
                DiffWord[i] = MinWord + i;
            }
            Clear();
        }

        /// <summary>
        /// Empties the slave and register tables and the read flags. An empty register entry
        /// belongs to no device (DevID 0xFF, as erased flash reads), so pages that list the
        /// entries of one device show only those read or set for it.
        /// </summary>
        public void Clear()
        {
            ArrSlave = new SlaveInfo[48];
            ArrReg = new RegInfo[320];
            for (int i = 0; i < ArrReg.Length; i++)
            {
                ArrReg[i].HighLim = new byte[8];
                ArrReg[i].LowLim = new byte[8];
                ArrReg[i].name = new byte[40];
                ArrReg[i].HighSms = new byte[40];
                ArrReg[i].LowSms = new byte[40];
                ArrReg[i].RecoverSms = new byte[40];
                ArrReg[i].DevID = 0xFF;
            }
            ReadFlag = new int[320];
            LockFlag = new int[320];
            isSubmit = false;
        }

        public void AddArrSlave(SlaveInfo data, int index)
        {
            ArrSlave[index] = data;
        }

        public void AddArrReg(RegInfo data, int index)
        {
            ArrReg[index] = data;
        }

        /// <summary>
        /// Position of value in array; 0 when it is not there.
        /// </summary>
        public int GetArraySuffix(int[] array, int value)
        {
            for (int i = 0; i < array.Length; i++)
            {
                if (array[i] == value)
                    return i;
            }
            return 0;
        }

        /// <summary>
        /// Band of a mapped address: 0 bool, 1 word, 2 int, 3 double, -1 none.
        /// </summary>
        public int Get_RegType(int RegSeq)
        {
            if (RegSeq >= MinBool && RegSeq < MaxBool) return 0;
            if (RegSeq >= MinWord && RegSeq <= MaxWord) return 1;
            if (RegSeq >= MinInt && RegSeq <= MaxInt) return 2;
            if (RegSeq >= MinDouble && RegSeq <= MaxDouble) return 3;
            return -1;
        }

        /// <summary>
        /// Register-table index of the entry mapped at RegSeq (the table is shared by all slaves,
        /// so the slave number does not change it). ArrReg.Length when RegSeq is in no band.
        /// </summary>
        public int Get_RegInfoaddr(int slave, int RegSeq)
        {
            switch (Get_RegType(RegSeq))
            {
                case 0: return TypeBool[GetArraySuffix(DiffBool, RegSeq)];
                case 1: return TypeWord[GetArraySuffix(DiffWord, RegSeq)];
                case 2: return TypeInt[GetArraySuffix(DiffInt, RegSeq)];
                case 3: return TypeDouble[GetArraySuffix(DiffDouble, RegSeq)];
            }
            return ArrReg.Length;
        }

        /// <summary>
        /// Marks the entries of one band (Map) mapped from start to end as read; UpdateReadFlag
        /// makes the marks visible in ReadFlag.
        /// </summary>
        public void LockCacheArrary(int[] Map, int start, int end)
        {
            for (int i = 0; i < Map.Length; i++)
            {
                if (Map[i] >= start && Map[i] <= end)
                    LockFlag[Get_RegInfoaddr(0, Map[i])] = 1;
            }
        }

        public void UpdateReadFlag()
        {
            Array.Copy(LockFlag, ReadFlag, ReadFlag.Length);
        }
    }
}
