/*
 * Reads and writes alarm-history registers on a remote unit over Modbus by unit address, and holds
 * the fields of one alarm record. RegAlarmRecords reads four consecutive holding registers
 * starting at 0x0360 and splits them into two 32-bit values, each sent high word first.
 * WriteInquiry sends the inquiry number back as two registers. RegRecordsStr only stores record
 * fields in fixed-size arrays sized by its constructor.
 */
using System;
using System.Windows.Forms;

namespace MODBUS
    {
    public partial class RemoteMCU
        {
        //报警查询寄存器组
        public class RegAlarmRecords
            {
            /// <summary>
            /// The inquiry number sits two registers after the record count, so one four-register
            /// read from here covers both values.
            /// </summary>
            private const int History_COUNTH_address = 0x0360;             //历史记录总数
            private const int History_InquiryH_address = 0x0362;                //历史查询编号
            private UInt32 _RecordNum;
            private UInt32 _History_Inquiry;

            private Modbus objMB;
            private Byte Addr;

            public UInt32 RecordNum
                {
                get { return _RecordNum; }
                set { _RecordNum = value; }
                }
            public UInt32 History_Inquiry
                {
                get { return _History_Inquiry; }
                set { _History_Inquiry=value; }
                }

            /// <summary>
            /// The unit address is later formatted as two hex digits for every request.
            /// </summary>
            public RegAlarmRecords(Byte _Addr, Modbus mb)
                {
                objMB = mb;
                Addr = _Addr;
                _RecordNum = 0;
                _History_Inquiry = 0;
                }

            public MODBUSRESULT Read()
                {
                string chain = "";
                // Function code 3 reads holding registers; the count of four covers the record
                // count pair and the inquiry pair.
                MODBUSRESULT R = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, History_COUNTH_address, 2 * 2, out chain);
                if (R == MODBUSRESULT.OK)
                    {
                    try
                        {
                        // Each register is a 16-bit hex value. The first register is shifted into
                        // the high half; for example, registers 0x0001 and 0x0002 give 0x00010002,
                        // which is 65538.
                        _RecordNum = Convert.ToUInt16(Modbus.GetRegValue(chain, 0, 1), 16);
                        _RecordNum <<= 16;
                        _RecordNum += Convert.ToUInt16(Modbus.GetRegValue(chain, 1, 1), 16);

                        _History_Inquiry = Convert.ToUInt16(Modbus.GetRegValue(chain, 2, 1), 16);
                        _History_Inquiry <<= 16;
                        _History_Inquiry += Convert.ToUInt16(Modbus.GetRegValue(chain, 3, 1), 16);

                        return MODBUSRESULT.OK;
                        }
                    catch
                        {
                        return MODBUSRESULT.DataFormatError;
                        }
                    }
                else
                    return R;
                }

            public MODBUSRESULT WriteInquiry()
                {
                string chain = "";
                // X8 gives eight hex digits, high word first, which fill two registers. For
                // example, 258 becomes "00000102".
                chain = _History_Inquiry.ToString("X8");
                // Function code 16 writes multiple registers, starting at the inquiry's high word.
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 16, History_InquiryH_address, chain);
                }
            }
        //报警查询寄存器组
        public partial class RegRecordsStr
            {
            private const int History_SEND_OK_address = 0x0302;                  //SMS发送成功标志
            private string _RecordStr;
            private UInt16 _ID;
            private DateTime _AlarmTime;
            private UInt16 _AlarmType;
            private UInt16[] _Avalue;
            private decimal[] _AinState;

            private Modbus objMB;
            private Byte Addr;

            public string RecordStr
                {
                get { return _RecordStr; }
                set { _RecordStr = value; }
                }
            public UInt16 ID
                {
                get { return _ID; }
                set { _ID = value; }
                }
            public DateTime AlarmTime
                {
                get { return _AlarmTime; }
                set { _AlarmTime = value; }
                }
            public UInt16 AlarmType
                {
                get { return _AlarmType; }
                set { _AlarmType = value; }
                }
            public UInt16[] Avalue
                {
                get { return _Avalue; }
                set { _Avalue = value; }
                }
            public decimal[] AinState
                {
                get { return _AinState; }
                }
            
            /// <summary>
            /// Avalue always holds 91 elements and AinState holds 6. AinState has no setter, but
            /// its elements can still be changed through the returned array.
            /// </summary>
            public RegRecordsStr(Byte _Addr, Modbus mb)
                {
                objMB = mb;
                Addr = _Addr;
                _RecordStr = "";
                _AlarmType = 0;
                _Avalue = new UInt16[91];
                _AinState = new decimal[6];
                }
            }
        }
    }
