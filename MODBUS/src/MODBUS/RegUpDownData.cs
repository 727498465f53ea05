/*
 * Fetches two status strings from a remote unit's input registers over Modbus. Two reads are made,
 * one starting at 0x0020 and one at 0x0060, and each register value is turned into one character.
 * The reads run in order. If the first read fails, the second is never sent and DownState keeps
 * its old value.
 */
using System;
using System.Windows.Forms;

namespace MODBUS
    {
    public partial class RemoteMCU
        {
        //上下行信息寄存器组
        public class RegUpDownData
            {
            private const int AddUpState = 0x0020;
            private const int AddDownState = 0x0060;

            private string _UpState;
            private string _DownState;

            private Modbus objMB;
            private Byte Addr;

            public string UpState
                {
                get { return _UpState; }
                }
            public string DownState
                {
                get { return _DownState; }
                }

            public RegUpDownData(Byte _Addr, Modbus mb)
                {
                objMB = mb;
                Addr = _Addr;
                _UpState = "";
                _DownState = "";
                }

            public MODBUSRESULT Read()
                {
                string chain = "";
                // Function code 4 reads input registers, and 64 are requested. Only the first 32
                // values of the reply are decoded by the loop below.
                MODBUSRESULT R = objMB.ReadMultiRegister(Addr.ToString("X2"), 4, AddUpState, 128 / 2, out chain);
                if (R == MODBUSRESULT.OK)
                    {
                    try
                        {
                        // UpState is cleared before parsing, so a parse failure leaves only the
                        // characters decoded so far.
                        _UpState = "";
                        for (int i = 0; i < (128 / 4); ++i)
                            {
                            _UpState += (char)Convert.ToUInt16(Modbus.GetRegValue(chain, i, 1), 16);
                            }
                        }
                    catch
                        {
                        // A failure here returns before the down-state read, leaving DownState
                        // unchanged.
                        return MODBUSRESULT.DataFormatError;
                        }

                    }
                else
                    return R;

                //----------------------------------------

                R = objMB.ReadMultiRegister(Addr.ToString("X2"), 4, AddDownState, 128/2, out chain);
                // By this point UpState has already been updated, even if this second read fails.
                if (R == MODBUSRESULT.OK)
                    {
                    try
                        {
                        _DownState = "";
                        for (int i = 0; i < (128/4); ++i)
                            {
                            // As with UpState, each of the first 32 register values becomes one
                            // char.
                            _DownState += (char)Convert.ToUInt16(Modbus.GetRegValue(chain, i, 1), 16);
                            }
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
            }
        }
    }
