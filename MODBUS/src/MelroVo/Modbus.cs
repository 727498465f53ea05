using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Text;

namespace MelroVo
{
    /// <summary>
    /// Result of one Modbus exchange; OK is 0.
    /// </summary>
    public enum MODBUSRESULT
    {
        OK = 0,
        Timeout,
        DataFormatError,
        DataValueInvalid,
        UnknownError,
    }

    /// <summary>
    /// Function codes the register groups name.
    /// </summary>
    public static class ModbusCmd
    {
        public const int CMD_3_READ_HOLD_REGISTER = 0x03;
        public const int CMD_4_READ_INPUT_REGISTER = 0x04;
        public const int CMD_16_MULTI_WRITE_REGISTER = 0x10;
    }

    public enum DATA_TYPE
    {
        HEX = 1,
    }

    /// <summary>
    /// Modbus RTU master over one serial port (8 data bits, 1 stop bit). The port is opened for
    /// each exchange and closed after it, so several Modbus objects can share one port name.
    /// A reply comes back as the whole frame in upper-case hex: address, function, byte count,
    /// data and CRC.
    /// </summary>
    public class Modbus
    {
        private static readonly object PortLock = new object();
        private readonly string portName;
        private readonly int baud;
        private readonly Parity parity;
        private readonly int timeout;

        public Modbus(string portName, int baud, Parity parity, int timeout)
        {
            this.portName = portName;
            this.baud = baud;
            this.parity = parity;
            this.timeout = timeout;
        }

        /// <summary>
        /// n registers from register reg of the reply's data part.
        /// </summary>
        public static string GetRegValue(string data, int reg, int n)
        {
            return data.Substring(6 + reg * 4, n * 4).ToUpper();
        }

        /// <summary>
        /// n bytes from byte b of the reply's data part.
        /// </summary>
        public static string GetByteValue(string data, int b, int n)
        {
            return data.Substring(6 + b * 2, n * 2).ToUpper();
        }

        /// <summary>
        /// Function 3 or 4: count registers from start.
        /// </summary>
        public MODBUSRESULT ReadMultiRegister(string slave, int fc, int start, int count, out string data)
        {
            return Exchange(slave, fc, start.ToString("X4") + count.ToString("X4"), out data);
        }

        /// <summary>
        /// Function 1: count coils from start.
        /// </summary>
        public MODBUSRESULT ReadMultiCoil(string slave, int fc, int start, int count, out string data)
        {
            return Exchange(slave, fc, start.ToString("X4") + count.ToString("X4"), out data);
        }

        /// <summary>
        /// Function 16: the registers in hexData from start, four hex characters a register; an
        /// odd byte at the end is padded with a zero byte.
        /// </summary>
        public MODBUSRESULT WriteMultiRegister(string slave, int fc, int start, string hexData)
        {
            if (hexData.Length % 4 != 0)
                hexData += "00";
            int count = hexData.Length / 4;
            string data;
            return Exchange(slave, fc, start.ToString("X4") + count.ToString("X4") + (count * 2).ToString("X2") + hexData, out data);
        }

        /// <summary>
        /// Function 0x21: hexData written into flash at address (4-byte address, 2-byte byte count, data).
        /// </summary>
        public MODBUSRESULT WriteFlash(string slave, int fc, uint address, string hexData)
        {
            string data;
            return Exchange(slave, fc, address.ToString("X8") + (hexData.Length / 2).ToString("X4") + hexData, out data);
        }

        private MODBUSRESULT Exchange(string slave, int fc, string body, out string data)
        {
            data = "";
            string head = slave + fc.ToString("X2") + body;
            byte[] frame = MODBUS.MyMath.StrToByte(head + MODBUS.MyMath.CRC_16(head));
            byte[] reply;
            lock (PortLock)
            {
                try
                {
                    using (SerialPort port = new SerialPort(portName, baud, parity, 8, StopBits.One))
                    {
                        port.Open();
                        port.DiscardInBuffer();
                        port.Write(frame, 0, frame.Length);
                        reply = Receive(port, frame[1]);
                    }
                }
                catch (TimeoutException)
                {
                    return MODBUSRESULT.Timeout;
                }
                catch (Exception)
                {
                    return MODBUSRESULT.UnknownError;
                }
            }
            if (reply == null)
                return MODBUSRESULT.Timeout;
            StringBuilder sb = new StringBuilder();
            foreach (byte b in reply)
                sb.Append(b.ToString("X2"));
            string hex = sb.ToString();
            if (MODBUS.MyMath.CRC_16(hex.Substring(0, hex.Length - 4)) != hex.Substring(hex.Length - 4))
                return MODBUSRESULT.DataFormatError;
            if (reply[0] != frame[0] || (reply[1] & 0x7F) != frame[1])
                return MODBUSRESULT.DataFormatError;
            if ((reply[1] & 0x80) != 0)
                return MODBUSRESULT.DataValueInvalid;
            data = hex;
            return MODBUSRESULT.OK;
        }

        /// <summary>
        /// Reads one reply frame: its length follows from the function (an exception reply is 5
        /// bytes, reads carry a byte count, writes echo 8 or 10 bytes). null when time runs out.
        /// </summary>
        private byte[] Receive(SerialPort port, byte fc)
        {
            byte[] buf = new byte[260];
            int got = 0;
            int need = 3;
            Stopwatch watch = Stopwatch.StartNew();
            while (got < need)
            {
                int left = timeout - (int)watch.ElapsedMilliseconds;
                if (left <= 0)
                    return null;
                port.ReadTimeout = left;
                got += port.Read(buf, got, need - got);
                if (got >= 3)
                {
                    if ((buf[1] & 0x80) != 0)
                        need = 5;
                    else if (fc == 0x01 || fc == 0x03 || fc == 0x04)
                        need = 5 + buf[2];
                    else if (fc == 0x21)
                        need = 10;
                    else
                        need = 8;
                }
            }
            byte[] reply = new byte[need];
            Array.Copy(buf, reply, need);
            return reply;
        }
    }
}
