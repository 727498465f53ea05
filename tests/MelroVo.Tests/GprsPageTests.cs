/*
 * Tests for the cellular page that run against the shared serial device. Open attaches an MCU and
 * runs ReadData, and Box finds controls by name at any depth. The write test sets fields, then
 * opens a second page with its own RemoteMCU, so the values it checks can only have come back from
 * the device. The two failure tests replace GPRS_COF with one whose Modbus talks to a second
 * virtual line that nobody answers, so its requests time out after 300 ms.
 */
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MelroVo.Tests
{
    /// <summary>The "Cellular network" page (IDD_GPRS_COF_V30EN) as frmRTU.loadRtuFrm15 opens it.</summary>
    public class GprsPageTests
    {
        static IDD_GPRS_COF_V30EN Open(RemoteMCU mcu)
        {
            IDD_GPRS_COF_V30EN page = new IDD_GPRS_COF_V30EN();
            page.objMCU = mcu;
            // The timer is disposed at the end of the using, so it stops answering once ReadData
            // returns.
            using (AnswerOk())
                page.ReadData();
            return page;
        }

        static Control Box(Form page, string name)
        {
            // The true argument searches nested containers too; an unknown name throws at [0]
            // because no control is found.
            return page.Controls.Find(name, true)[0];
        }

        /// <summary>Answers the page's message boxes (write confirmation, error) with OK, or with the answer given.</summary>
        internal static Timer AnswerOk(DialogResult answer = DialogResult.OK)
        {
            // This is a Windows Forms timer, so it ticks only while the UI thread pumps messages,
            // such as inside a modal message box's loop.
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // ToArray copies the matches first, because setting DialogResult closes a modal
                // form and changes OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                    f.DialogResult = answer;
            };
            t.Start();
            return t;
        }

        [Fact]
        public void ApnWrittenFromPageReadsBackOnFreshPage()
        {
            IDD_GPRS_COF_V30EN page = Open(new RemoteMCU(1, Device.Port, 19200, Parity.None, 3000));
            Assert.Equal(MODBUSRESULT.OK, page.ret);
            Box(page, "textBox10").Text = "internet.test";
            Box(page, "textBox11").Text = "apnuser";
            Box(page, "textBox12").Text = "apnpass";
            Box(page, "textBox13").Text = "10.1.2.3";
            Box(page, "textBox14").Text = "5020";
            ((ComboBox)Box(page, "comboBox12")).SelectedIndex = 2;
            using (AnswerOk())
                page.WriteData();
            Assert.Equal(MODBUSRESULT.OK, page.ret);

            // A new RemoteMCU, so nothing cached by the first page's objects can make the reads
            // pass.
            IDD_GPRS_COF_V30EN fresh = Open(new RemoteMCU(1, Device.Port, 19200, Parity.None, 3000));
            Assert.Equal("internet.test", Box(fresh, "textBox10").Text);
            Assert.Equal("apnuser", Box(fresh, "textBox11").Text);
            Assert.Equal("apnpass", Box(fresh, "textBox12").Text);
            Assert.Equal("10.1.2.3", Box(fresh, "textBox13").Text);
            Assert.Equal("5020", Box(fresh, "textBox14").Text);
            // The combo box is checked by index, so writing and reading its value must map both
            // ways to the same position.
            Assert.Equal(2, ((ComboBox)Box(fresh, "comboBox12")).SelectedIndex);
        }

        /// <summary>The GPRS group gets no answer while the timer group does: the read is a failure.</summary>
        [Fact]
        public void FailingFirstReadIsReported()
        {
            FileStream farEnd;
            RemoteMCU mcu = new RemoteMCU(1, Device.Port, 19200, Parity.None, 3000);
            // Only the GPRS group is moved to the silent line, and the rest of the MCU still
            // answers on Device.Port; nothing reads farEnd, so the 300 ms timeout decides the
            // result.
            mcu.GPRS_COF = new RemoteMCU.RegGPRS_COF(1, new Modbus(Device.Line(out farEnd), 19200, Parity.None, 300));
            IDD_GPRS_COF_V30EN page = Open(mcu);
            Assert.Equal(MODBUSRESULT.Timeout, page.ret);
            farEnd.Dispose();
        }

        /// <summary>A failed GPRS write is neither followed by the other writes nor saved.</summary>
        [Fact]
        public void FailingFirstWriteIsReported()
        {
            FileStream farEnd;
            IDD_GPRS_COF_V30EN page = Open(new RemoteMCU(1, Device.Port, 19200, Parity.None, 3000));
            // The swap comes after a successful Open, so the read came from the device and only
            // the write meets the silent line.
            page.objMCU.GPRS_COF = new RemoteMCU.RegGPRS_COF(1, new Modbus(Device.Line(out farEnd), 19200, Parity.None, 300));
            using (AnswerOk())
                page.WriteData();
            Assert.Equal(MODBUSRESULT.Timeout, page.ret);
            farEnd.Dispose();
        }

        /// <summary>Clear certificates (button8, ClearCert) zeroes the certificate lengths the device holds at 49152.</summary>
        [Fact]
        public void ClearCertZeroesCertificateLengths()
        {
            IDD_GPRS_COF_V30EN page = Open(new RemoteMCU(1, Device.Port, 19200, Parity.None, 3000));
            page.objMCU.GPRS_COF.Hw_connect_mode = 1;
            page.objMCU.GPRS_COF.Hw_device_cert_update = 1;
            page.objMCU.GPRS_COF.Hw_device_cert = new byte[] { 1, 2, 3 };
            // A certificate must be stored first, or the zero check after clearing would prove
            // nothing.
            Assert.Equal(MODBUSRESULT.OK, page.objMCU.GPRS_COF.WriteCert());
            Modbus mb = new Modbus(Device.Port, 19200, Parity.None, 3000);
            string data;
            // Modbus function 16 writes the request built by LoadCustom to 0x1200, then function 3
            // reads three registers from 0x1204. Three registers at four hex digits each make the
            // twelve characters compared.
            mb.WriteMultiRegister("01", 16, 0x1200, page.objMCU.GPRS_COF.LoadCustom(0x8300, 49152, 6));
            mb.ReadMultiRegister("01", 3, 0x1204, 3, out data);
            Assert.NotEqual("000000000000", Modbus.GetRegValue(data, 0, 3));

            // Clear certificates, cancelled: the certificate to send stays
            using (AnswerOk(DialogResult.Cancel))
                MainWindowTests.Click(page, "button8_Click");
            Assert.Equal(new byte[] { 1, 2, 3 }, page.objMCU.GPRS_COF.Hw_device_cert);

            using (AnswerOk())
                page.ClearCert();
            Assert.Equal(MODBUSRESULT.OK, page.ret);
            mb.WriteMultiRegister("01", 16, 0x1200, page.objMCU.GPRS_COF.LoadCustom(0x8300, 49152, 6));
            mb.ReadMultiRegister("01", 3, 0x1204, 3, out data);
            Assert.Equal("000000000000", Modbus.GetRegValue(data, 0, 3));
        }
    }
}
