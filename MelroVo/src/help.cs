/*
 * Shows a fixed help window, 440 by 180 client pixels, with one label telling the user what to
 * enter in each connect mode and what Write and Clear certificates do.
 */
using System.Windows.Forms;

namespace MelroVo
{
    /// <summary>
    /// Help for the certificate settings of the Cellular network page (IDD_GPRS_COF_V30EN, button1).
    /// </summary>
    public class help : Form
    {
        public help()
        {
            Text = "Help";
            ClientSize = new System.Drawing.Size(440, 180);
            // The label fills the client area with 10 px padding, and the blank lines split its
            // text into three paragraphs.
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                Padding = new Padding(10),
                Text = "Connect mode \"Certificate\": pick the device certificate and the private key files, "
                    + "enter the private key password and tick the update boxes; Write sends them to the device.\n\n"
                    + "Connect mode \"Device secret\": enter the device ID and device secret.\n\n"
                    + "\"Clear certificates\" clears the certificates held by the device."
            });
        }
    }
}
