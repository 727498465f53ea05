/*
 * Mirrors a block of serial-port configuration registers on a remote unit reached through a Modbus
 * object, keeping one ushort field per register. The constructor seeds defaults; Read fills the
 * fields from a function 0x03 response, and Write sends them back with function 0x10 starting at
 * the same address. Because of this, Read's register indexes and Write's concatenation order must
 * stay identical. Each register travels as four hex digits: Read parses them base 16 and Write
 * formats them with X4. The Modbus object and station address passed to the constructor are used
 * by every call.
 */
using System;

using System.IO.Ports;


namespace MelroVo
{
    public partial class RemoteMCU
    {
        public partial class RegCOM_COF
        {
            /// <summary>
            /// Holds the second RS485 channel's over-time value; after a successful Read it equals
            /// the RS485 over-time register, not a separately read one.
            /// </summary>
            public ushort RS485_2_Over_Time
            {
                get { return _RS485_2_Over_Time; }
                set { _RS485_2_Over_Time = value; }
            }
            /// <summary>
            /// Like RS485_2_Over_Time, Read copies this from the RS485 no-data register (index 7).
            /// </summary>
            public ushort RS485_2_NoData_Time
            {
                get { return _RS485_2_NoData_Time; }
                set { _RS485_2_NoData_Time = value; }
            }
            /// <summary>
            /// Stores the shared Modbus object and station address used by Read and Write, and sets
            /// defaults that hold until a Read succeeds.
            /// </summary>
            public RegCOM_COF(byte _Addr, Modbus mb)
            {
                
                objMB = mb;
                Addr = _Addr;
                _RS232_Baud_RateH = 0;
                _RS232_Baud_RateL = 0;
                _RS232_Data_bits = 0;
                _RS232_Stop_bits = 0;
                _RS232_Check_bits = 0;

                _RS485_Baud_RateH = 0;
                _RS485_Baud_RateL = 0;
                _RS485_Data_bits = 0;
                _RS485_Stop_bits = 0;
                _RS485_Check_bits = 0;

                _RS232_setting = 0;
                _RS485_setting = 0;
                _RS232_Baud_RateH = 0;

                // Both RS485 channels start with interval 200, over-time 1 and no-data 60; every
                // other register field starts at zero.
                _RS485_Interval_Time = 200;
                _RS485_Over_Time = 1;
                _RS485_NoData_Time = 60;

                _RS485_2_Baud_RateH = 0;
                _RS485_2_Baud_RateL = 0;
                _RS485_2_Data_bits = 0;
                _RS485_2_Stop_bits = 0;
                _RS485_2_Check_bits = 0;

                _RS485_2_setting = 0;
                _RS485_2_Interval_Time = 200;
                _RS485_2_Over_Time = 1;
                _RS485_2_NoData_Time = 60;
            }
            /// <summary>
            /// Returns the first failing Modbus result, or DataFormatError if any register text
            /// does not parse as hex.
            /// </summary>
            public MODBUSRESULT Read()
            {
                string buf;

                // Addr is sent as two uppercase hex digits, so station 1 becomes "01".
                MODBUSRESULT ret = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, RS232_Baud_RateH_address, 16, out buf);
                if (ret == MODBUSRESULT.OK)
                {
                    try
                    {
                        // Register index i is taken from the response and parsed base 16, so
                        // "00C8" gives 200. If a parse throws partway, fields already assigned
                        // keep their new values.
                        _RS485_2_Baud_RateH = Convert.ToUInt16(Modbus.GetRegValue(buf, 0, 1), 16);
                        _RS485_2_Baud_RateL = Convert.ToUInt16(Modbus.GetRegValue(buf, 1, 1), 16);
                        _RS485_2_Data_bits = Convert.ToUInt16(Modbus.GetRegValue(buf, 2, 1), 16);
                        _RS485_2_Stop_bits = Convert.ToUInt16(Modbus.GetRegValue(buf, 3, 1), 16);
                        _RS485_2_Check_bits = Convert.ToUInt16(Modbus.GetRegValue(buf, 4, 1), 16);
                        // Indexes 5 to 7 hold the timing values shared by both RS485 channels, as
                        // the copies below show.
                        _RS485_Interval_Time = Convert.ToUInt16(Modbus.GetRegValue(buf, 5, 1), 16);
                        _RS485_Over_Time = Convert.ToUInt16(Modbus.GetRegValue(buf, 6, 1), 16);
                        _RS485_NoData_Time = Convert.ToUInt16(Modbus.GetRegValue(buf, 7, 1), 16);
                        _RS485_Baud_RateH = Convert.ToUInt16(Modbus.GetRegValue(buf, 8, 1), 16);
                        _RS485_Baud_RateL = Convert.ToUInt16(Modbus.GetRegValue(buf, 9, 1), 16);
                        _RS485_Data_bits = Convert.ToUInt16(Modbus.GetRegValue(buf, 10, 1), 16);
                        _RS485_Stop_bits = Convert.ToUInt16(Modbus.GetRegValue(buf, 11, 1), 16);
                        _RS485_Check_bits = Convert.ToUInt16(Modbus.GetRegValue(buf, 12, 1), 16);
                        _RS485_setting = Convert.ToUInt16(Modbus.GetRegValue(buf, 13, 1), 16);
                        _RS485_2_setting = Convert.ToUInt16(Modbus.GetRegValue(buf, 14, 1), 16);
                        // The second channel's timing fields are copied from the first channel's,
                        // so after a Read the two always match.
                        _RS485_2_Interval_Time = _RS485_Interval_Time;
                        _RS485_2_Over_Time = _RS485_Over_Time;
                        _RS485_2_NoData_Time = _RS485_NoData_Time;
                    }
                    catch
                    {
                        // A parse failure is reported as DataFormatError, and the second read is
                        // not attempted.
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return ret;
                }

                buf = "";
                ret = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, RS232_Baud_RateH_address, 16, out buf);
                if (ret == MODBUSRESULT.OK)
                {
                    try
                    {
                        _RS232_Baud_RateH = Convert.ToUInt16(Modbus.GetRegValue(buf, 0, 1), 16);
                        return MODBUSRESULT.OK;
                    }
                    catch
                    {
                        return MODBUSRESULT.DataFormatError;
                    }
                }
                else
                {
                    return ret;
                }


                
            }
            /// <summary>
            /// Builds one hex string of 15 registers in the same order as Read's indexes 0 to 14,
            /// then writes them in a single request.
            /// </summary>
            public MODBUSRESULT Write()
            {
                string buf = "";
                ushort tmp;

                tmp = Convert.ToUInt16(_RS485_2_Baud_RateH);
                // Each value becomes exactly four hex digits, so 200 becomes "00C8" and the
                // finished string is 60 characters long.
                buf += tmp.ToString("X4");

                tmp = Convert.ToUInt16(_RS485_2_Baud_RateL);
                buf += tmp.ToString("X4");

                tmp = Convert.ToUInt16(_RS485_2_Data_bits);
                buf += tmp.ToString("X4");

                tmp = Convert.ToUInt16(_RS485_2_Stop_bits);
                buf += tmp.ToString("X4");

                tmp = Convert.ToUInt16(_RS485_2_Check_bits);
                buf += tmp.ToString("X4");

                // Only the RS485 timing values are sent; the RS485_2 timing fields have no
                // register of their own here.
                tmp = Convert.ToUInt16(_RS485_Interval_Time);
                buf += tmp.ToString("X4");

                tmp = Convert.ToUInt16(_RS485_Over_Time);
                buf += tmp.ToString("X4");

                tmp = Convert.ToUInt16(_RS485_NoData_Time);
                buf += tmp.ToString("X4");

                tmp = Convert.ToUInt16(_RS485_Baud_RateH);
                buf += tmp.ToString("X4");

                tmp = Convert.ToUInt16(_RS485_Baud_RateL);
                buf += tmp.ToString("X4");

                tmp = Convert.ToUInt16(_RS485_Data_bits);
                buf += tmp.ToString("X4");

                tmp = Convert.ToUInt16(_RS485_Stop_bits);
                buf += tmp.ToString("X4");

                tmp = Convert.ToUInt16(_RS485_Check_bits);
                buf += tmp.ToString("X4");

                tmp = Convert.ToUInt16(_RS485_setting);
                buf += tmp.ToString("X4");

                tmp = Convert.ToUInt16(_RS485_2_setting);
                buf += tmp.ToString("X4");


                // Function 0x10 writes the concatenated registers starting at the same address
                // Read uses, and the Modbus result is returned unchanged.
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10,
                    RS232_Baud_RateH_address, buf);
            }
        }
    }
}
