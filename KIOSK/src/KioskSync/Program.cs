/*
 * Runs the message loop with a new KioskSync form as main window.
 */
using System;
using System.Windows.Forms;

namespace KioskSync
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new KioskSync());
        }
    }
}
