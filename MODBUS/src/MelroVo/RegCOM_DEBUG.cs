/*
 * Reads and writes eight consecutive holding registers starting at 0x0090 on one station, caching
 * them in a ushort array. Read uses function 0x03 and parses each register's hex text; Write
 * formats each element as four hex digits and sends them with function 0x10.
 */
using System;

namespace MelroVo
{
    public partial class RemoteMCU
    {
        public class RegCOM_DEBUG
        {
            private const int AddAlarmConfig = 0x0090;//报警配置参数起始地址
            private ushort[] _Config;
            private Modbus objMB;
            private byte Addr;


            /// <summary>
            /// Read and Write both index elements 0 to 7, so any array assigned here needs at least
            /// eight elements.
            /// </summary>
            public ushort[] Config
            {
                get { return _Config; }
                set { _Config = value; }
            }

            public RegCOM_DEBUG(byte _Addr, Modbus mb)
            {

                objMB = mb;
                Addr = _Addr;
                _Config = new ushort[8];
            }

            public MODBUSRESULT Read()
            {
                string buf = "";

                // A non-OK result is returned without touching the array.
                MODBUSRESULT ret = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, AddAlarmConfig, 8, out buf);
                if (ret == MODBUSRESULT.OK)
                {
                    try
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            // If register i fails to parse, entries before i already hold new
                            // values when DataFormatError is returned.
                            _Config[i] = Convert.ToUInt16(Modbus.GetRegValue(buf, i, 1), 16);
                        }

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
            public MODBUSRESULT Write()
            {
                string buf = "";
                ushort tmp;
                // Element order matches register order, so _Config[0] goes to address 0x0090 and
                // _Config[7] to 0x0097.
                for (int i = 0; i < 8; i++)
                {
                    tmp = Convert.ToUInt16(_Config[i]);
                    buf += tmp.ToString("X4");
                }


                return objMB.WriteMultiRegister(Addr.ToString("X2"), 0x10,
                    AddAlarmConfig, buf);
            }
        }
    }
}
