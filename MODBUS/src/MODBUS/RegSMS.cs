/*
 * Reads and writes a 32-character text note held in a block of 32 holding registers on a remote
 * unit over Modbus. The block's starting register is taken from AddrSMS, so AddrSMS must be set
 * before Read or Write; it defaults to 0. Each register carries one UTF-16 code unit, high byte
 * first.
 */
using System;
using System.Text;

namespace MODBUS
    {
    public partial class RemoteMCU
        {
        //SMS器件寄存器组
        public class RegSMS
            {
            private UInt16 _AddrSMS;
            private string _Note;

            private Modbus objMB;
            private Byte  Addr;

            public UInt16 AddrSMS
                {
                get { return _AddrSMS; }
                set { _AddrSMS = value; }
                }
            public string Note
                {
                get { return _Note; }
                set { _Note = value; }
                }

            public RegSMS(Byte _Addr, Modbus mb)
                {
                objMB = mb;
                Addr = _Addr;
                }

            public MODBUSRESULT Read()
                {
                string chain= "";
                // Reads 32 registers, one per character, from the address held in AddrSMS.
                MODBUSRESULT R = objMB.ReadMultiRegister(Addr.ToString("X2"), 3, _AddrSMS,  16 * 2, out chain);
                if (R == MODBUSRESULT.OK)
                    {
                    try
                        {
                        //通过识别码HEX字符串->string
                        _Note = "";
                        for (int i = 0; i < (16 * 2); ++i)
                            {
                            // Each register's 16-bit value is cast directly to a char. Zero
                            // padding written by Write comes back as trailing '\0' characters.
                            _Note += (char)Convert.ToUInt16(Modbus.GetRegValue(chain, i, 1), 16);
                            }

                        return MODBUSRESULT.OK;
                        }
                    catch
                        {
                        // Note may hold a partly built string if a later register fails to parse.
                        return MODBUSRESULT.DataFormatError;
                        }
                    }
                else
                    return R;
                }

            public MODBUSRESULT Write()
                {
                string chain = "";
                int len = 0;
                // A null or empty Note skips encoding and sends 32 zero registers.
                if (!string.IsNullOrEmpty(_Note))
                    {
                    //将UNICODE位编码输入值转换为字节流
                    byte[] bufNote = Encoding.BigEndianUnicode.GetBytes(_Note);
                    len = bufNote.Length;
                    // 64 bytes is 32 UTF-16 units, so any text beyond 32 characters is dropped.
                    if (len > 16 * 4) len = 16 * 4;
                    for (int i = 0; i < len; ++i)
                        {
                        chain += bufNote[i].ToString("X2");
                        }
                    }

                // The payload is padded with zero bytes to exactly 128 hex digits, which is 32
                // registers. For example, "AB" becomes 0041 0042 followed by 30 zero registers.
                for (int i = len; i < 16 * 4; ++i)
                    {
                    chain += "00";
                    }
                return objMB.WriteMultiRegister(Addr.ToString("X2"), 16, _AddrSMS, chain);
                }
            }
        }
    }
