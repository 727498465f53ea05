/*
 * RemoteMCU talks to one device over a serial Modbus link. The constructor creates a single Modbus
 * object and passes it, with the unit address, to every register-group class, so all groups share
 * one port and one address. Each group keeps its values in private fields, and callers reach them
 * through properties. Read sends a function 3 request, parses each four-character hex register
 * from the reply into a ushort, and returns DataFormatError if any parse throws. Write formats the
 * cached fields as hex text and sends it with function 0x10. Callers should call Read before
 * relying on cached values, because until then the fields hold their constructor defaults.
 * AlarmRecord and OperatingRecord are plain value holders with no Modbus access.
 */
using System;
using System.IO.Ports;

namespace MelroVo
{
    public partial class RemoteMCU
    {
        /// <summary>
        /// Static helper that cuts a slice out of a hex reply string and returns it in upper case
        /// whatever the case of the input. It needs no instance, so any group's reply text can be
        /// passed in.
        /// </summary>
        public static String GetByteValue(String data, int StartReg, int RegNum)
        {
            // index is fixed at 0, so the start offset depends only on StartReg.
            int index = 0;
            // Each register is four hex characters, so a start of StartReg * 2 characters and a
            // length of RegNum * 2 characters address byte pairs, not whole registers. With
            // StartReg 3 and RegNum 2, characters 6 to 9 are returned.
            int ptrMin = index + StartReg * 2;
            // Substring's second argument is a length, so ptrMax is a character count, not an end
            // position.
            int ptrMax = RegNum * 2;
            // Substring throws ArgumentOutOfRangeException when the range runs past the end of
            // data, and a null data throws NullReferenceException; no check is made here.
            return data.Substring(ptrMin, ptrMax).ToUpper();
        }
        public string Language;
        private const int FlashDataPage = 4096;
        private const int MaxAlmInfo = 128;
        /// <summary>
        /// The single Modbus connection made in the constructor and handed to every register group,
        /// so all of their requests go through it.
        /// </summary>
        private Modbus objMB;


        /// <summary>
        /// All register groups share one Modbus object and one unit address, so their reads and
        /// writes go over the same serial link. Only one RemoteMCU should use a given port at a
        /// time.
        /// </summary>
        public RemoteMCU(byte addr, string PName, int PBaud, Parity parity, int timeout)
        {
            // CommName is static, so creating a second RemoteMCU overwrites the port name seen by
            // every instance.
            CommName = PName;
            // The Modbus object must exist before the group constructors run, because each of them
            // takes it as an argument.
            objMB = new Modbus(PName, PBaud, parity, timeout);
            // Every group gets the same addr, so all requests from this RemoteMCU target one unit.
            this._UserInfo = new RegUserInfo(addr, objMB);
            this._UserParaments = new RegUserParaments(addr, objMB);
            this._SysTimes_COF = new RegSysTimes_COF(addr, objMB);
            this._AinData = new RegAinData(addr, objMB);
            this._UpDownData = new RegUpDownData(addr, objMB);
            this._SMS = new RegSMS(addr, objMB);
            this._AlarmRecords = new RegAlarmRecords(addr, objMB);
            this._RecordsStr = new RegRecordsStr(addr, objMB);
            this._OperatingRecords = new RegOperatingRecords(addr, objMB);
            this._AINTRIGGER = new RegAINTRIGGER(addr, objMB);
            this._AIN_ALARM = new RegAIN_ALARM(addr, objMB);
            this._ASSOCIATE = new RegASSOCIATE(addr, objMB);
            this._CALLCTRL = new RegCALLCTRL(addr, objMB);
            this._CLK_TIMER = new RegCLK_TIMER(addr, objMB);
            this._COM_COF = new RegCOM_COF(addr, objMB);
            this._COM_DEBUG = new RegCOM_DEBUG(addr, objMB);
            this._DEVICE_COF = new RegDEVICE_COF(addr, objMB);
            this._DINTRIGGER = new RegDINTRIGGER(addr, objMB);
            this._DIN_ALARM = new RegDIN_ALARM(addr, objMB);
            this._DOUT_COF = new RegDOUT_COF(addr, objMB);
            this._GPRS_COF = new RegGPRS_COF(addr, objMB);
            this._NETCONFIG = new RegNETCONFIG(addr, objMB);
            this._SEC_TIMER = new RegSEC_TIMER(addr, objMB);
            this._TEL_COF = new RegTEL_COF(addr, objMB);
            this._USER = new RegUSER(addr, objMB);

            // The four MASTER groups and the Slave group are built the same way as the others and
            // share the same connection and address.
            this._MASTER0 = new RegMASTER0(addr, objMB);
            this._MASTER1 = new RegMASTER1(addr, objMB);
            this._MASTER2 = new RegMASTER2(addr, objMB);
            this._MASTER3 = new RegMASTER3(addr, objMB);
            this._SlaveReg = new Slave(addr, objMB);
            this._MeterInfor = new RegMeterInfor(addr, objMB);
            this._Ethernet_COF = new RegEthernet_COF(addr, objMB);
            this._ControlCard = new RegControlCard(addr, objMB);
        }

        /// <summary>
        /// Static, so it can be read as RemoteMCU.CommName without an instance, and it holds the
        /// port name from the most recent constructor call.
        /// </summary>
        public static string CommName;
        /// <summary>
        /// One field per register group. The constructor sets each field once, and properties that
        /// have setters can later replace it.
        /// </summary>
        private RegUserInfo _UserInfo;
        private RegUserParaments _UserParaments;
        private RegSysTimes_COF _SysTimes_COF;
        private RegAinData _AinData;
        private RegSMS _SMS;
        private RegUpDownData _UpDownData;
        private RegAlarmRecords _AlarmRecords;
        private RegRecordsStr _RecordsStr;
        private RegOperatingRecords _OperatingRecords;
        private RegAINTRIGGER _AINTRIGGER;
        private RegAIN_ALARM _AIN_ALARM;
        private RegASSOCIATE _ASSOCIATE;
        private RegCALLCTRL _CALLCTRL;
        private RegCLK_TIMER _CLK_TIMER;
        private RegCOM_COF _COM_COF;
        private RegCOM_DEBUG _COM_DEBUG;
        private RegDEVICE_COF _DEVICE_COF;
        private RegDINTRIGGER _DINTRIGGER;
        private RegDIN_ALARM _DIN_ALARM;
        private RegDOUT_COF _DOUT_COF;
        private RegGPRS_COF _GPRS_COF;
        private RegNETCONFIG _NETCONFIG;
        private RegSEC_TIMER _SEC_TIMER;
        private RegTEL_COF _TEL_COF;
        private RegUSER _USER;
        private RegMASTER0 _MASTER0;
        private RegMASTER1 _MASTER1;
        private RegMASTER2 _MASTER2;
        private RegMASTER3 _MASTER3;
        private Slave _SlaveReg;
        private RegEthernet_COF _Ethernet_COF;
        private RegControlCard _ControlCard;

        /// <summary>
        /// Getter only, so callers can use this group but cannot swap it for another object.
        /// </summary>
        public RemoteMCU.RegControlCard ControlCard
        {
            get { return _ControlCard; }
        }

        public RemoteMCU.RegUserInfo UserInfo
        {
            get { return _UserInfo; }
        }

        /// <summary>
        /// The setter accepts any RegUserParaments. A replacement built with a different Modbus
        /// object or address sends its requests over that connection instead of this one.
        /// </summary>
        public RemoteMCU.RegUserParaments UserParaments
        {
            get { return _UserParaments; }
            set { _UserParaments = value; }
        }

        public RemoteMCU.RegSysTimes_COF SysTimes_COF
        {
            get { return _SysTimes_COF; }
            set { _SysTimes_COF = value; }
        }

        /// <summary>
        /// Read-only, like UserInfo, UpDownData and OperatingRecords. Only groups with setters can
        /// be replaced after construction.
        /// </summary>
        public RemoteMCU.RegAinData AinData
        {
            get { return _AinData; }
        }

        public RemoteMCU.RegSMS SMS
        {
            get { return _SMS; }
            set { _SMS = value; }
        }

        public RemoteMCU.RegUpDownData UpDownData
        {
            get { return _UpDownData; }
        }

        public RemoteMCU.RegAlarmRecords AlarmRecords
        {
            get { return _AlarmRecords; }
            set { _AlarmRecords = value; }
        }

        public RemoteMCU.RegRecordsStr RecordsStr
        {
            get { return _RecordsStr; }
            set { _RecordsStr = value; }
        }

        public RemoteMCU.RegOperatingRecords OperatingRecords
        {
            get { return _OperatingRecords; }
        }

        public RemoteMCU.RegAINTRIGGER AINTRIGGER
        {
            get { return _AINTRIGGER; }
            set { _AINTRIGGER = value; }
        }

        public RemoteMCU.RegAIN_ALARM AIN_ALARM
        {
            get { return _AIN_ALARM; }
            set { _AIN_ALARM = value; }
        }

        public RemoteMCU.RegASSOCIATE ASSOCIATE
        {
            get { return _ASSOCIATE; }
            set { _ASSOCIATE = value; }
        }

        public RemoteMCU.RegCALLCTRL CALLCTRL
        {
            get { return _CALLCTRL; }
            set { _CALLCTRL = value; }
        }

        public RemoteMCU.RegCLK_TIMER CLK_TIMER
        {
            get { return _CLK_TIMER; }
            set { _CLK_TIMER = value; }
        }

        public RemoteMCU.RegCOM_COF COM_COF
        {
            get { return _COM_COF; }
            set { _COM_COF = value; }
        }

        public RemoteMCU.RegCOM_DEBUG COM_DEBUG
        {
            get { return _COM_DEBUG; }
            set { _COM_DEBUG = value; }
        }

        public RemoteMCU.RegDEVICE_COF DEVICE_COF
        {
            get { return _DEVICE_COF; }
            set { _DEVICE_COF = value; }
        }

        public RemoteMCU.RegDINTRIGGER DINTRIGGER
        {
            get { return _DINTRIGGER; }
            set { _DINTRIGGER = value; }
        }

        public RemoteMCU.RegDIN_ALARM DIN_ALARM
        {
            get { return _DIN_ALARM; }
            set { _DIN_ALARM = value; }
        }

        public RemoteMCU.RegDOUT_COF DOUT_COF
        {
            get { return _DOUT_COF; }
            set { _DOUT_COF = value; }
        }

        public RemoteMCU.RegGPRS_COF GPRS_COF
        {
            get { return _GPRS_COF; }
            set { _GPRS_COF = value; }
        }

        public RemoteMCU.RegNETCONFIG NETCONFIG
        {
            get { return _NETCONFIG; }
            set { _NETCONFIG = value; }
        }

        public RemoteMCU.RegSEC_TIMER SEC_TIMER
        {
            get { return _SEC_TIMER; }
            set { _SEC_TIMER = value; }
        }

        public RemoteMCU.RegTEL_COF TEL_COF
        {
            get { return _TEL_COF; }
            set { _TEL_COF = value; }
        }

        public RemoteMCU.RegUSER USER
        {
            get { return _USER; }
            set { _USER = value; }
        }

        public RemoteMCU.RegMASTER0 MASTER0
        {
            get { return _MASTER0; }
            set { _MASTER0 = value; }
        }

        public RemoteMCU.RegMASTER1 MASTER1
        {
            get { return _MASTER1; }
            set { _MASTER1 = value; }
        }

        public RemoteMCU.RegMASTER2 MASTER2
        {
            get { return _MASTER2; }
            set { _MASTER2 = value; }
        }

        public RemoteMCU.RegMASTER3 MASTER3
        {
            get { return _MASTER3; }
            set { _MASTER3 = value; }
        }

        /// <summary>
        /// Exposes a group of type Slave, the one register group whose type name does not start
        /// with Reg.
        /// </summary>
        public RemoteMCU.Slave SlaveReg
        {
            get { return _SlaveReg; }
            set { _SlaveReg = value; }
        }

        public RemoteMCU.RegEthernet_COF Ethernet_COF
        {
            get { return _Ethernet_COF; }
            set { _Ethernet_COF = value; }
        }




        //历史记录、操作信息
        public class AlarmRecord
        {
            /// <summary>
            /// The four backing fields start at their defaults: 0 for the ushort fields and
            /// DateTime.MinValue for AlarmTime, until a caller sets them.
            /// </summary>
            private ushort _ID;
            private DateTime _AlarmTime;
            private ushort _AlarmType;
            private ushort _Avalue;

            public ushort ID
            {
                get
                {
                    return _ID;
                }
                set
                {
                    _ID = value;
                }
            }
            public DateTime AlarmTime
            {
                get
                {
                    return _AlarmTime;
                }
                set
                {
                    _AlarmTime = value;
                }
            }
            public ushort AlarmType
            {
                get
                {
                    return _AlarmType;
                }
                set
                {
                    _AlarmType = value;
                }
            }

            public ushort Avalue
            {
                get
                {
                    return _Avalue;
                }
                set
                {
                    _Avalue = value;
                }
            }
        }

        /// <summary>
        /// Plain holder of an ID, a time and two decimal amounts. It performs no I/O, and all four
        /// properties can be set freely.
        /// </summary>
        public class OperatingRecord
        {
            private ushort _ID;
            /// <summary>
            /// The amounts are decimal, unlike the ushort register values used elsewhere, so they
            /// can hold fractional values.
            /// </summary>
            private decimal _OperatingToSet;
            private DateTime _OperatingTime;
            private decimal _OperatingTotal;
            public ushort ID
            {
                get
                {
                    return _ID;
                }
                set
                {
                    _ID = value;
                }
            }

            public decimal OperatingToSet
            {
                get
                {
                    return _OperatingToSet;
                }
                set
                {
                    _OperatingToSet = value;
                }
            }

            public DateTime OperatingTime
            {
                get
                {
                    return _OperatingTime;
                }
                set
                {
                    _OperatingTime = value;
                }
            }

            public decimal OperatingTotal
            {
                get
                {
                    return _OperatingTotal;
                }
                set
                {
                    _OperatingTotal = value;
                }
            }
        }


        /// <summary>
        /// Read-only view of the identification data. There is no Write method and no property
        /// setters, so values change only through Read.
        /// </summary>
        public class RegUserInfo
        {
            /// <summary>
            /// Register address used for the single-register version read.
            /// </summary>
            private const int AddUserInfo = 14;
            private string _Company_Name;
            private string _Product_Code;
            private ushort _Version;
            private ushort _PswValid;
            private Modbus objMB;
            private byte Addr;

            public string Company_Name
            {
                get { return _Company_Name; }
            }

            public string Product_Code
            {
                get { return _Product_Code; }
            }

            public ushort Version
            {
                get { return _Version; }
            }

            public ushort PswValid
            {
                get { return _PswValid; }
            }

            /// <summary>
            /// Strings start empty and numbers at zero, so the properties never return null before
            /// Read has succeeded.
            /// </summary>
            public RegUserInfo(byte _Addr, Modbus mb)
            {
                objMB = mb;
                Addr = _Addr;
                _Company_Name = "";
                _Product_Code = "";
                _Version = 0;
                _PswValid = 0;
            }

            public MODBUSRESULT Read()
            {
                // resp receives the reply as hex text, four characters per register, which
                // GetRegValue slices by register index.
                string resp = "";
                // Reads one holding register (function 3) at 14. Only Version is filled from the
                // reply; Company_Name and PswValid keep their constructor values.
                MODBUSRESULT ret = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, AddUserInfo, 1, out resp);
                // On a communication failure the method returns early, and every cached value
                // keeps what it held before the call.
                if (ret != MODBUSRESULT.OK)
                    return ret;

                try
                {
                    // The register text is parsed in base 16. A non-hex reply throws inside
                    // Convert.ToUInt16 before _Version is assigned, so Version keeps its previous
                    // value.
                    _Version = Convert.ToUInt16(Modbus.GetRegValue(resp, 0, 1), 16);


                    // Product_Code is set only for version 40 or 41. Any other version leaves the
                    // previous value in place, which is empty before the first match.
                    if (_Version == 40)
                    {
                        _Product_Code = "BL100";
                    }
                    else if (_Version == 41)
                    {
                        _Product_Code = "BL100Pro";
                    }




                    // Reaching this line means the version was parsed. Product_Code may still hold
                    // an earlier value if the version matched neither case.
                    return MODBUSRESULT.OK;
                }
                catch
                {
                    // Any exception in the try block, whether from slicing or from parsing, is
                    // reported as DataFormatError and not rethrown.
                    return MODBUSRESULT.DataFormatError;
                }
            }
        }

        /// <summary>
        /// Two-register group at address 0 that is both read and written. The property setters only
        /// change the cached values; nothing reaches the device until Write is called.
        /// </summary>
        public class RegUserParaments
        {
            /// <summary>
            /// Base address of the two-register block: register 0 holds the new password and
            /// register 1 the password.
            /// </summary>
            private const int AddNewPassWord = 0;

            private ushort _PassWord;
            private ushort _NewPassWord;
            private Modbus objMB;
            private byte Addr;

            public ushort PassWord
            {
                get { return _PassWord; }
                set { _PassWord = value; }
            }

            public ushort NewPassWord
            {
                get { return _NewPassWord; }
                set { _NewPassWord = value; }
            }

            /// <summary>
            /// Both values start at 0 until Read or a setter changes them.
            /// </summary>
            public RegUserParaments(byte _Addr, Modbus mb)
            {
                objMB = mb;
                Addr = _Addr;
                _PassWord = 0;
                _NewPassWord = 0;
            }

            public MODBUSRESULT Read()
            {
                string resp = "";
                // Reads two registers from address 0: the first goes to NewPassWord and the second
                // to PassWord. Write keeps the same order.
                MODBUSRESULT ret = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, AddNewPassWord, 2, out resp);
                // If the read fails, both cached values stay as they were.
                if (ret != MODBUSRESULT.OK)
                    return ret;

                try
                {
                    // Register 0 of the reply is stored in NewPassWord. With a reply of "04D20000"
                    // this gives 0x04D2, which is 1234.
                    _NewPassWord = Convert.ToUInt16(Modbus.GetRegValue(resp, 0, 1), 16);
                    // Register 1 is stored in PassWord. In the same example its text is "0000",
                    // giving 0.
                    _PassWord = Convert.ToUInt16(Modbus.GetRegValue(resp, 1, 1), 16);
                    return MODBUSRESULT.OK;
                }
                catch
                {
                    return MODBUSRESULT.DataFormatError;
                }
            }

            /// <summary>
            /// Sends NewPassWord then PassWord as two four-digit hex registers with function 0x10
            /// at address 0. For example, 1234 and 0 give "04D20000".
            /// </summary>
            public MODBUSRESULT Write()
            {
                string request = "";
                // The value is a ushort widened to uint, so X4 always yields exactly four digits,
                // because no ushort exceeds 0xFFFF.
                uint value = Convert.ToUInt16(_NewPassWord);
                request += value.ToString("X4");
                value = Convert.ToUInt16(_PassWord);
                request += value.ToString("X4");
                // Whatever WriteMultiRegister returns is passed back unchanged. The cached fields
                // are not altered by the write.
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, AddNewPassWord, request);
            }
        }



        /// <summary>
        /// Clock group spread over three separate register areas. It reads only the clock block but
        /// writes all three areas.
        /// </summary>
        public class RegSysTimes_COF
        {
            /// <summary>
            /// Start of the eight-register block holding seven clock values and the write-enable
            /// flag.
            /// </summary>
            private const int RTU_YEAR_address = 0x0200;
            /// <summary>
            /// Start of the two registers written for time-zone direction and zone.
            /// </summary>
            private const int TimeZoneDir_Add = 0x005B;

            /// <summary>
            /// Read never fills TimeZoneDir or TimeZone, so they hold only what callers set; by
            /// default that is 0 and { 0, 0 }.
            /// </summary>
            private ushort _TimeZoneDir;
            private ushort[] _TimeZone;
            private ushort[] _SysTimes;
            /// <summary>
            /// Read fills this field from the device and Write sends it back, so after a Read it
            /// round-trips unchanged unless a caller sets it.
            /// </summary>
            private ushort _WriteEn;
            private Modbus objMB;
            private byte Addr;

            public ushort TimeZoneDir
            {
                get { return _TimeZoneDir; }
                set { _TimeZoneDir = value; }
            }

            public ushort[] TimeZone
            {
                get { return _TimeZone; }
                set { _TimeZone = value; }
            }

            public ushort[] SysTimes
            {
                get { return _SysTimes; }
                set { _SysTimes = value; }
            }

            public ushort WriteEn
            {
                get { return _WriteEn; }
                set { _WriteEn = value; }
            }

            /// <summary>
            /// The arrays are created here so that Read can fill them without null checks.
            /// </summary>
            public RegSysTimes_COF(byte _Addr, Modbus mb)
            {
                objMB = mb;
                Addr = _Addr;
                // SysTimes must keep exactly seven entries, because Read and Write both index 0..6
                // and a shorter array set through the property throws IndexOutOfRangeException.
                _SysTimes = new ushort[7];
                // Write emits two hex digits per time-zone entry, so an entry above 0xFF produces
                // more digits and shifts the register frame.
                _TimeZone = new ushort[2];
                // Before the first Read, Write sends a zero write-enable flag.
                _WriteEn = 0;
            }

            /// <summary>
            /// Reads only the 0x0200 block. The time-zone registers at 0x005B are write-only from
            /// this class.
            /// </summary>
            public MODBUSRESULT Read()
            {

                string resp = "";
                // Reads eight registers: seven clock fields followed by the write-enable flag at
                // the eighth position.
                MODBUSRESULT ret = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, RTU_YEAR_address, 8, out resp);
                // Loop index declared outside the try block so the loop below can use it.
                int i;
                if (ret != MODBUSRESULT.OK)
                    return ret;

                try
                {
                    for (i = 0; i < 7; i++)
                    {
                        // Clock field i comes from register 0x0200 + i. For example, the reply
                        // register at index 2 fills SysTimes[2].
                        _SysTimes[i] = Convert.ToUInt16(Modbus.GetRegValue(resp, i, 1), 16);
                    }
                    // The eighth register goes to WriteEn, which Write sends back in the same
                    // slot.
                    _WriteEn = Convert.ToUInt16(Modbus.GetRegValue(resp, 7, 1), 16);
                    return MODBUSRESULT.OK;
                }
                catch
                {
                    return MODBUSRESULT.DataFormatError;
                }


            }

            /// <summary>
            /// Writes eight registers starting at 0x0200 (seven clock values, then WriteEn), then
            /// the direction and zone at 0x005B, then 0001 to register 0x004F. This order puts the
            /// clock and zone in place before register 0x004F is set.
            /// </summary>
            public MODBUSRESULT Write()
            {
                // The first request is 32 hex characters: eight registers of four digits each.
                string request = "";
                int value;
                for (int i = 0; i < 7; i++)
                {
                    // Each clock value is a ushort, so the conversion cannot overflow, and X4 pads
                    // it to four digits, for example 5 becomes "0005".
                    value = Convert.ToUInt16(_SysTimes[i]);
                    request += value.ToString("X4");
                }
                // WriteEn takes the eighth register slot, matching where Read took it from.
                value = Convert.ToUInt16(_WriteEn);
                request += value.ToString("X4");
                // A failure result from this clock write is returned at once; the time-zone write
                // and the toggle are not sent.
                MODBUSRESULT ret = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, RTU_YEAR_address, request);
                if (ret != MODBUSRESULT.OK)
                    return ret;


                // The request string is cleared and reused for the time-zone block.
                request = "";
                // The direction value is run through Convert.ToInt16, which throws
                // OverflowException for values above 32767 instead of wrapping.
                value = Convert.ToInt16(_TimeZoneDir);
                request += value.ToString("X4");
                // This loop follows the array's length, not a fixed count, so a TimeZone array
                // with other than two entries changes how many characters follow the direction
                // register.
                for (int i = 0; i < _TimeZone.Length; i++)
                {
                    // Each time-zone entry is formatted as two hex digits, not four, so the two
                    // entries together fill one 16-bit register. With { 8, 0 } this appends "0800"
                    // after the direction register, giving two registers written at 0x005B.
                    request += _TimeZone[i].ToString("X2");

                }
                // A failure result from the time-zone write is also returned before the toggle.
                ret = objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, TimeZoneDir_Add, request);
                if (ret != MODBUSRESULT.OK)
                    return ret;

                //toggle syntime register
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, 0x004F, "0001");

            }
        }

        /// <summary>
        /// Holds 40 event-to-action registers starting at 0x0510, read and written as one block.
        /// </summary>
        public class RegASSOCIATE
        {
            /// <summary>
            /// Base register address of the 40-entry block. Entry i maps to register 0x0510 + i.
            /// </summary>
            private const int Event_address = 0x0510;

            /// <summary>
            /// The cached block; Read overwrites every element in place.
            /// </summary>
            private ushort[] _Event_Action;

            public ushort[] Event_Action
            {
                get { return _Event_Action; }
                set { _Event_Action = value; }
            }
            private Modbus objMB;
            private byte Addr;

            /// <summary>
            /// The 40-element array is created here so that Read can fill it directly.
            /// </summary>
            public RegASSOCIATE(byte _Addr, Modbus mb)
            {
                objMB = mb;
                Addr = _Addr;
                // Read and Write loop over exactly 40 entries, so an array of another length set
                // through Event_Action causes an index exception on the shorter side.
                _Event_Action = new ushort[40];
            }

            /// <summary>
            /// Reads all 40 registers in one request, not one at a time.
            /// </summary>
            public MODBUSRESULT Read()
            {

                string resp = "";
                // If this fails, the method returns before the array is touched, so earlier values
                // survive.
                MODBUSRESULT ret = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, Event_address, 40, out resp);
                int i;
                if (ret != MODBUSRESULT.OK)
                    return ret;

                try
                {
                    for (i = 0; i < 40; i++)
                    {
                        // If a parse throws partway through the loop, the entries before it hold
                        // the new values and the later ones keep their old values.
                        _Event_Action[i] = Convert.ToUInt16(Modbus.GetRegValue(resp, i, 1), 16);
                    }


                    return MODBUSRESULT.OK;
                }
                catch
                {
                    return MODBUSRESULT.DataFormatError;
                }


            }

            /// <summary>
            /// Builds 160 hex characters (40 registers × 4) and writes them in a single function
            /// 0x10 request.
            /// </summary>
            public MODBUSRESULT Write()
            {
                // The request grows by four characters per entry, reaching 160 characters after
                // the loop.
                string request = "";
                uint value;
                for (int i = 0; i < 40; i++)
                {

                    // ushort always fits, so this conversion never overflows; each value becomes
                    // four upper-case hex digits.
                    value = Convert.ToUInt16(_Event_Action[i]);
                    request += value.ToString("X4");
                }

                // All 40 registers are sent in one request, and its result is returned unchanged.
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10, Event_address, request);

            }
        }

        public partial class RegDINTRIGGER
        {
            /// <summary>
            /// Status registers for four inputs sit at consecutive addresses 0x00D0 to 0x00D3, one
            /// register per input.
            /// </summary>
            private const int DIN1_Status_address = 0x00D0;
            private const int DIN2_Status_address = 0x00D1;
            private const int DIN3_Status_address = 0x00D2;
            private const int DIN4_Status_address = 0x00D3;

            /// <summary>
            /// Two name block bases, 0x50 registers apart.
            /// </summary>
            private const int DIN1_NAME_address = 0x0590;
            private const int DIN5_NAME_address = 0x05E0;

            /// <summary>
            /// Interval-send bases for eight TEL entries, spaced 4 registers apart from 0x00F0 to
            /// 0x010C.
            /// </summary>
            private const int TEL1_DIN_Interval_send_time_address = 0x00F0;
            private const int TEL2_DIN_Interval_send_time_address = 0x00F4;
            private const int TEL3_DIN_Interval_send_time_address = 0x00F8;
            private const int TEL4_DIN_Interval_send_time_address = 0x00FC;
            private const int TEL5_DIN_Interval_send_time_address = 0x0100;
            private const int TEL6_DIN_Interval_send_time_address = 0x0104;
            private const int TEL7_DIN_Interval_send_time_address = 0x0108;
            private const int TEL8_DIN_Interval_send_time_address = 0x010C;

            /// <summary>
            /// Base address labelled as the current input value.
            /// </summary>
            private const int DIN_current_value = 0x0010;
            /// <summary>
            /// Redeclares the outer class's MaxAlmInfo with the same value. Inside this nested
            /// class, the name resolves to this copy.
            /// </summary>
            private const int MaxAlmInfo = 128;
            private const int DinAlmContent_address = 0x7800;
            /// <summary>
            /// The recovery and alarm-content bases are equal at 0x7800; alarm texts start 0x80
            /// further on at 0x7880.
            /// </summary>
            private const int DinRecovery_address = 0x7800;
            private const int DinAlarm_address = 0x7880;
            /// <summary>
            /// Has the same value as DinIntervalAddr0.
            /// </summary>
            private const int A_DinCountAlmContent = 0x42000;

            /// <summary>
            /// Interval blocks are spaced 0x100 apart per counter, and each total block sits 0x80
            /// after its interval block.
            /// </summary>
            private const int DinIntervalAddr0 = 0x42000;
            private const int DinIntervalAddr1 = 0x42100;
            private const int DinIntervalAddr2 = 0x42200;
            private const int DinIntervalAddr3 = 0x42300;

            private const int DinTotalAddr0 = 0x42080;
            private const int DinTotalAddr1 = 0x42180;
            private const int DinTotalAddr2 = 0x42280;
            private const int DinTotalAddr3 = 0x42380;

            /// <summary>
            /// Debounce registers for DIN2 to DIN4 are consecutive, 0x02B6 to 0x02B8.
            /// </summary>
            private const int DIN2_Debounce_address = 0x02B6;
            private const int DIN3_Debounce_address = 0x02B7;
            private const int DIN4_Debounce_address = 0x02B8;
            private const int DIN2_Counter_Starting_valueH_address = 0x0700;

            /// <summary>
            /// TransTime, DIN_current and Trans_Times are each given eight elements in the
            /// constructor.
            /// </summary>
            private ushort[] _TransTime;
            private ushort[] _DIN_current;
            private ushort[] _Trans_Times;

            private ushort[] _DIN_Status;

            private ushort[] _DIN_Confirm_Alarm_Time;
            private ushort[] _DIN_Two_intervals_Alarm_Time;

            /// <summary>
            /// Counter arrays have different lengths (8 for the first, 6 for the other three), as
            /// set in the constructor.
            /// </summary>
            private ushort[] _DIN_Counter1;
            private ushort[] _DIN_Counter2;
            private ushort[] _DIN_Counter3;
            private ushort[] _DIN_Counter4;
            /// <summary>
            /// The three debounce values are plain ushort fields and start at 0.
            /// </summary>
            private ushort _DIN2_Debounce;
            private ushort _DIN3_Debounce;
            private ushort _DIN4_Debounce;

            /// <summary>
            /// Each string array gets eight null elements in the constructor.
            /// </summary>
            private String[] _DIN_NAME;
            private String[] _DIN_NAME_UIMT16;
            private String[] _DinRecovery;
            private String[] _DinAlarm;
            /// <summary>
            /// These interval and total strings are not assigned in the constructor, so they are
            /// null until set.
            /// </summary>
            private String _DinInterval1;
            private String _DinTotal1;
            private String _DinInterval2;
            private String _DinTotal2;
            private String _DinInterval3;
            private String _DinTotal3;
            private String _DinInterval4;
            private String _DinTotal4;
            private String[] _DinChange;

            /// <summary>
            /// The setters here replace whole arrays without checking their length, so the
            /// constructor's sizes hold only if callers keep them.
            /// </summary>
            public ushort[] TransTime
            {
                get { return _TransTime; }
                set { _TransTime = value; }
            }

            public ushort[] DIN_current
            {
                get { return _DIN_current; }
                set { _DIN_current = value; }
            }

            public ushort[] Trans_Times
            {
                get { return _Trans_Times; }
                set { _Trans_Times = value; }
            }

            public ushort[] DIN_Status
            {
                get { return _DIN_Status; }
                set { _DIN_Status = value; }
            }

            public ushort[] DIN_Confirm_Alarm_Time
            {
                get { return _DIN_Confirm_Alarm_Time; }
                set { _DIN_Confirm_Alarm_Time = value; }
            }

            public ushort[] DIN_Two_intervals_Alarm_Time
            {
                get { return _DIN_Two_intervals_Alarm_Time; }
                set { _DIN_Two_intervals_Alarm_Time = value; }
            }

            public ushort[] DIN_Counter1
            {
                get { return _DIN_Counter1; }
                set { _DIN_Counter1 = value; }
            }

            public ushort[] DIN_Counter2
            {
                get { return _DIN_Counter2; }
                set { _DIN_Counter2 = value; }
            }

            public ushort[] DIN_Counter3
            {
                get { return _DIN_Counter3; }
                set { _DIN_Counter3 = value; }
            }

            public ushort[] DIN_Counter4
            {
                get { return _DIN_Counter4; }
                set { _DIN_Counter4 = value; }
            }

            public ushort DIN2_Debounce
            {
                get { return _DIN2_Debounce; }
                set { _DIN2_Debounce = value; }
            }

            public ushort DIN3_Debounce
            {
                get { return _DIN3_Debounce; }
                set { _DIN3_Debounce = value; }
            }

            public ushort DIN4_Debounce
            {
                get { return _DIN4_Debounce; }
                set { _DIN4_Debounce = value; }
            }
            public string[] DIN_NAME
            {
                get { return _DIN_NAME; }
                set { _DIN_NAME = value; }
            }

            public string[] DIN_NAME_UIMT16
            {
                get { return _DIN_NAME_UIMT16; }
                set { _DIN_NAME_UIMT16 = value; }
            }

            public string[] DinRecovery
            {
                get { return _DinRecovery; }
                set { _DinRecovery = value; }
            }

            public string[] DinAlarm
            {
                get { return _DinAlarm; }
                set { _DinAlarm = value; }
            }

            public string DinInterval1
            {
                get { return _DinInterval1; }
                set { _DinInterval1 = value; }
            }
            public string DinTotal1
            {
                get { return _DinTotal1; }
                set { _DinTotal1 = value; }
            }

            public string DinInterval2
            {
                get { return _DinInterval2; }
                set { _DinInterval2 = value; }
            }
            public string DinTotal2
            {
                get { return _DinTotal2; }
                set { _DinTotal2 = value; }
            }

            public string DinInterval3
            {
                get { return _DinInterval3; }
                set { _DinInterval3 = value; }
            }

            public string DinTotal3
            {
                get { return _DinTotal3; }
                set { _DinTotal3 = value; }
            }

            public string DinInterval4
            {
                get { return _DinInterval4; }
                set { _DinInterval4 = value; }
            }

            public string DinTotal4
            {
                get { return _DinTotal4; }
                set { _DinTotal4 = value; }
            }

            public string[] DinChange
            {
                get { return _DinChange; }
                set { _DinChange = value; }
            }

            private Modbus objMB;
            private byte Addr;
            /// <summary>
            /// Stores the shared connection and address, then allocates every array field so that
            /// no array property returns null at first.
            /// </summary>
            public RegDINTRIGGER(byte _Addr, Modbus mb)
            {
                objMB = mb;
                Addr = _Addr;
                // Eight status entries, although only four status addresses (0x00D0 to 0x00D3) are
                // declared above.
                _DIN_Status = new ushort[8];

                _DIN_Confirm_Alarm_Time = new ushort[8];
                _DIN_Two_intervals_Alarm_Time = new ushort[8];
                // DIN_Counter1 holds eight entries while counters 2 to 4 hold six, so loops over
                // them must use each array's own length.
                _DIN_Counter1 = new ushort[8];
                _DIN_Counter2 = new ushort[6];
                _DIN_Counter3 = new ushort[6];
                _DIN_Counter4 = new ushort[6];
                // The string arrays start with null elements, not empty strings, until they are
                // filled.
                _DIN_NAME = new String[8];
                // These three arrays are sized eight to match the eight names in DIN_NAME.
                _TransTime = new ushort[8];
                _Trans_Times = new ushort[8];
                _DIN_current = new ushort[8];
                _DIN_NAME_UIMT16 = new String[8];
                _DinRecovery = new String[8];
                _DinAlarm = new String[8];
                _DinChange = new String[8];
            }
        }
    }
}
