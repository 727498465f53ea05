using System.IO;
using System.IO.Ports;
using System.Threading.Tasks;
using Xunit;

namespace MelroVo.Tests
{
    public class ModbusTests
    {
        [Fact]
        public void NoAnswerIsTimeout()
        {
            FileStream farEnd;
            string data;
            Modbus mb = new Modbus(Device.Line(out farEnd), 19200, Parity.None, 300);
            Assert.Equal(MODBUSRESULT.Timeout, mb.ReadMultiRegister("01", 3, 0, 1, out data));
            farEnd.Dispose();
        }

        [Fact]
        public void BadCrcIsNotData()
        {
            FileStream farEnd;
            string data;
            Modbus mb = new Modbus(Device.Line(out farEnd), 19200, Parity.None, 2000);
            Task answer = Task.Run(() =>
            {
                byte[] request = new byte[8];
                for (int n = 0; n < 8;)
                    n += farEnd.Read(request, n, 8 - n);
                byte[] reply = { 0x01, 0x03, 0x02, 0x12, 0x34, 0x00, 0x00 };
                farEnd.Write(reply, 0, reply.Length);
                farEnd.Flush();
            });
            Assert.Equal(MODBUSRESULT.DataFormatError, mb.ReadMultiRegister("01", 3, 0, 1, out data));
            Assert.Equal("", data);
            answer.Wait();
            farEnd.Dispose();
        }

        [Fact]
        public void ExceptionReplyIsNotData()
        {
            string data;
            Modbus mb = new Modbus(Device.Port, 19200, Parity.None, 3000);
            Assert.Equal(MODBUSRESULT.DataValueInvalid, mb.ReadMultiRegister("01", 3, 0, 200, out data));
            Assert.Equal("", data);
        }

        [Fact]
        public void WrittenRegistersReadBackAsWholeFrame()
        {
            string data;
            Modbus mb = new Modbus(Device.Port, 19200, Parity.None, 3000);
            Assert.Equal(MODBUSRESULT.OK, mb.WriteMultiRegister("01", 16, 0x0400, "1234ABCD"));
            Assert.Equal(MODBUSRESULT.OK, mb.ReadMultiRegister("01", 3, 0x0400, 2, out data));
            Assert.Equal("0103041234ABCD", data.Substring(0, data.Length - 4));
            Assert.Equal("ABCD", Modbus.GetRegValue(data, 1, 1));
            Assert.Equal("CD", Modbus.GetByteValue(data, 3, 1));
        }
    }
}
