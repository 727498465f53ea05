/*
 * Shows a fixed troubleshooting guide for getting a device online with a cloud platform, in a
 * window centered on the screen. The designer part builds the rich text box with a single-space
 * placeholder, and the constructor then overwrites it with the guide text.
 */
using System.Windows.Forms;

namespace MelroVo
{
    public partial class Fault : Form
    {
        public Fault()
        {
            InitializeComponent();
            // Set before the form is shown, so it applies when the window first opens.
            this.StartPosition = FormStartPosition.CenterScreen;
            // Each line ends in \r\n so the box breaks it as its own line, and leading spaces give
            // the indentation.
            string text = "            Connect to Cloud Platform FAQ:  \r\n" +
          "1.M2M Simcard cannot support Voice&SMS functions;\r\n" +
          "  \r\n" +
          "2.Device Often Online/ Offline:  \r\n" +
          " 1) Please Disable all SMS Alarm and Call function;  \r\n" +
          " 2) Please setup the heartbeat interval time as 60 Seconds;  \r\n" +
          " 3) Please don’t setup Alarm dial Number & SMS Alert Number if you using \r\n" +
          "     M2M Card.  \r\n" +
          "  \r\n" +
          "3.Device Cannot Online:\r\n" +
          "  1) Please check the APN, User Name, Password with you SIMcard Operator;\r\n" +
          "  2) Please check the IP/ DNS, Port No. correctly;\r\n" +
          "  3) Please check the Login Message / Login ACK Content correctly;\r\n" +
          "  4) Please check the 1)~3) before or behind no Space;\r\n" +
          "  5) Please check you SIMCard data usage condition;\r\n" +
          "  6) Please check the Cellular Signal condition.\r\n" +
          "  \r\n" +
          "4.Quickly find out Device Fault or SIMCard Problem:\r\n" +
          "  Inserting one normal Mobile Phone Simcard, not M2M Simcard, and signal is \r\n" +
          "  normal. Then:  \r\n" +
          "  Dial in the Device, if Ring as normal, stands for Device no problem;\r\n" +
          "  Dial in the Device, if failure, stands for device problem.\r\n";
            // Replaces the single-space placeholder set in InitializeComponent.
            richTextBox1.Text = text;
        }
    }
}
