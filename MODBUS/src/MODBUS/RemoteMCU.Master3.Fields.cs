/*
 * Holds the storage for RegMASTER3: the register block addresses it targets, the 16-slot arrays of
 * per-entry register values and names, and the Modbus connection and slave address handed to its
 * constructor. The three I/O start addresses are 0x60 (96 registers) apart, and the four name
 * addresses are 80 registers apart. The properties hand out and accept array references directly,
 * so callers read and edit the same arrays the instance holds.
 */
using System;

namespace MODBUS
{
    public partial class RemoteMCU
    {
        /// <summary>
        /// Modbus MASTER REIGISTER CLASS
        /// 遠程MASTER控制單元 數據類
        /// </summary>
        public partial class RegMASTER3
        {
            /// <summary>
            /// The high/low block starts at 0x3F0 (1008), below the first I/O block at 0x700
            /// (1792).
            /// </summary>
            private const int Expand_Register1_high_low_address = 0x3F0;        //High,low
            /// <summary>
            /// 0x700, 0x760 and 0x7C0 are 0x60 apart, which leaves room for 96 registers, or six
            /// 16-register entries, before the next block.
            /// </summary>
            private const int Expand_Register49_start_address = 0x700;          // IO 1
            private const int Expand_Register55_start_address = 0x760;          // IO 2
            private const int Expand_Register61_start_address = 0x7C0;          // IO 3
            /// <summary>
            /// The name addresses are written as multiples of 8: 760 * 8 = 6080, then 6160, 6240
            /// and 6320. That is a gap of 80 registers, the size of four 20-register names.
            /// </summary>
            private const int Expand_Register1_NAME_address = 760 * 8;          // NAME AI
            private const int Expand_Register5_NAME_address = 770 * 8;          // NAME
            private const int Expand_Register9_NAME_address = 780 * 8;          // NAME
            private const int Expand_Register13_NAME_address = 790 * 8;         // NAME

            #region 全局變量

            /// <summary>
            /// Each array is allocated with 16 slots in the constructor, one slot per entry.
            /// </summary>
            private ushort[] _high_low;
            private ushort[] _Function_code;
            private ushort[] _Expand_Register;
            private ushort[] _Expand_Register_Status;
            private ushort[] _Expand_Register_ID;
            private ushort[] _Expand_Register_IOID;
            private ushort[] _Expand_Register_TYPE;
            private ushort[] _Expand_Register_Confirm_time;
            private ushort[] _Expand_Register_Interval_time;
            private ushort[] _Expand_Register_High_limitH;
            private ushort[] _Expand_Register_High_limitL;
            private ushort[] _Expand_Register_Low_limitH;
            private ushort[] _Expand_Register_Low_limitL;
            /// <summary>
            /// The names are kept separately from the numeric fields as .NET strings, one per
            /// entry.
            /// </summary>
            private string[] _Expand_Register_NAME;
            /// <summary>
            /// objMB and Addr are assigned by the constructor, and no property is declared for them
            /// here.
            /// </summary>
            private Modbus objMB;
            private Byte Addr;
            #endregion

            /// <summary>
            /// The setter stores the given array reference as it is, with no copy and no length
            /// check, so later reads and writes use whatever array was last assigned.
            /// </summary>
            public ushort[] high_low
            {
                set { _high_low = value; }
                get { return _high_low; }
            }

            public ushort[] Function_code
            {
                set { _Function_code = value; }
                get { return _Function_code; }
            }

            public ushort[] Expand_Register
            {
                set { _Expand_Register = value; }
                get { return _Expand_Register; }
            }

            public ushort[] Expand_Register_Status
            {
                set { _Expand_Register_Status = value; }
                get { return _Expand_Register_Status; }
            }

            public ushort[] Expand_Register_ID
            {
                set { _Expand_Register_ID = value; }
                get { return _Expand_Register_ID; }
            }

            public ushort[] Expand_Register_IOID
            {
                set { _Expand_Register_IOID = value; }
                get { return _Expand_Register_IOID; }
            }

            public ushort[] Expand_Register_TYPE
            {
                set { _Expand_Register_TYPE = value; }
                get { return _Expand_Register_TYPE; }
            }

            public ushort[] Expand_Register_Confirm_time
            {
                set { _Expand_Register_Confirm_time = value; }
                get { return _Expand_Register_Confirm_time; }
            }

            public ushort[] Expand_Register_Interval_time
            {
                set { _Expand_Register_Interval_time = value; }
                get { return _Expand_Register_Interval_time; }
            }

            public ushort[] Expand_Register_High_limitH
            {
                set { _Expand_Register_High_limitH = value; }
                get { return _Expand_Register_High_limitH; }
            }

            public ushort[] Expand_Register_High_limitL
            {
                set { _Expand_Register_High_limitL = value; }
                get { return _Expand_Register_High_limitL; }
            }

            public ushort[] Expand_Register_Low_limitH
            {
                set { _Expand_Register_Low_limitH = value; }
                get { return _Expand_Register_Low_limitH; }
            }

            public ushort[] Expand_Register_Low_limitL
            {
                set { _Expand_Register_Low_limitL = value; }
                get { return _Expand_Register_Low_limitL; }
            }

            /// <summary>
            /// Like the numeric arrays, the name array is shared by reference, so editing an
            /// element through the getter changes the instance's data.
            /// </summary>
            public string[] Expand_Register_NAME
            {
                set { _Expand_Register_NAME = value; }
                get { return _Expand_Register_NAME; }
            }

            /// <summary>
            /// Each ushort array starts with 16 zeroed slots and each name slot starts as null, and
            /// they keep these values until something fills them.
            /// </summary>
            public RegMASTER3(Byte _Addr, Modbus mb)
            {
                this.objMB = mb;
                this.Addr = _Addr;
                this._high_low = new ushort[16];
                this._Function_code = new ushort[16];
                this._Expand_Register = new ushort[16];
                this._Expand_Register_Status = new ushort[16];
                this._Expand_Register_ID = new ushort[16];
                this._Expand_Register_IOID = new ushort[16];
                this._Expand_Register_TYPE = new ushort[16];
                this._Expand_Register_Confirm_time = new ushort[16];
                this._Expand_Register_Interval_time = new ushort[16];
                this._Expand_Register_High_limitH = new ushort[16];
                this._Expand_Register_High_limitL = new ushort[16];
                this._Expand_Register_Low_limitH = new ushort[16];
                this._Expand_Register_Low_limitL = new ushort[16];
                this._Expand_Register_NAME = new string[16];
            }




        }
       


    }


}
