using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing;

namespace MelroVo
{
    public partial class frmRTU : Form
    {
        /// <summary>
        /// Closes the selected tab when a left click lands in a CLOSE_SIZE square near its
        /// top-right corner.
        /// </summary>
        private void tabControl1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && tabControl1.SelectedIndex >= 0)
            {
                int x = e.X,
                    y = e.Y;

                Rectangle r = tabControl1.GetTabRect(tabControl1.SelectedIndex);
                // Shifts the box to end 3 pixels before the tab's right edge and 2 pixels down.
                r.Offset(r.Width - (CLOSE_SIZE + 3), 2); // x + w -18, y + 2
                r.Width = CLOSE_SIZE;
                r.Height = CLOSE_SIZE;
                // Strict comparisons mean clicks exactly on the square's border are ignored.
                bool isClose = x > r.X && x < r.Right && y > r.Y && y < r.Bottom;

                if (isClose)
                    tabControl1.TabPages.Remove(tabControl1.SelectedTab);
            }
        }
    }
}
