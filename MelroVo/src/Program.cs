/*
 * Runs fsD as the application's main window on an STA thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace MelroVo
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new fsD());
        }
    }
}
