using System;

namespace MelroVo
{
    public partial class RemoteMCU : object
    {
        private RegMeterInfor _MeterInfor;

        public RemoteMCU.RegMeterInfor MeterInfor
        {
            get { return _MeterInfor; }
        }

        /// <summary>
        /// Wiring of the electric meter polled as slave 0. Its "接线方式" entry is register-table
        /// entry 225 (int band, index 33), whose value the RTU keeps at the mapped holding registers
        /// 20194-20195: 0 is three-phase four-wire, any other value three-phase three-wire.
        /// </summary>
        public class RegMeterInfor
        {
            private const int A_MeterModel = 20194;
            private Modbus objMB;
            private byte Addr;
            private string _Model;

            public RegMeterInfor(byte _Addr, Modbus mb)
            {
                objMB = mb;
                Addr = _Addr;
            }

            /// <summary>
            /// "三相四线" or "三相三线", as the Slave mapping List page compares it.
            /// </summary>
            public string Model
            {
                get { return _Model; }
            }

            public MODBUSRESULT Read()
            {
                string buf;
                MODBUSRESULT result = objMB.ReadMultiRegister(Addr.ToString("X2"), 0x03, A_MeterModel, 2, out buf);
                if (result == MODBUSRESULT.OK)
                {
                    if (Convert.ToUInt32(Modbus.GetRegValue(buf, 0, 2), 16) == 0)
                        _Model = "三相四线";
                    else
                        _Model = "三相三线";
                }
                return result;
            }
        }
    }
}
