/*
 * Starts the program as a single instance, guarded by a named mutex that all processes share. If
 * the mutex can't be taken within one second, the user may choose to kill other processes with the
 * same name. Otherwise the login option form runs, and the mutex is released once that form
 * closes.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using System.Threading;
using RALBERO;
using System.Net.Http;
using MySql.Data.MySqlClient;
using System.Data.Common;

namespace Kiosk_Win_NEW
{
    static class Program
    {
        /// <summary>
        /// With initialOwner false, this process owns the mutex only after WaitOne succeeds.
        /// </summary>
        private static Mutex _mutex = new Mutex(false, "MYAPP");
        public static string Nmode = "";
        [STAThread]
        static void Main()
        {
            // Waits up to 1000 ms. A false result means another process holds the mutex.
            if (!_mutex.WaitOne(1000, false))
            {
                DialogResult result = MessageBox.Show("Another instance is already running. Do you want to close if yes then restart application again!!!", "already running !!", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    Process[] localByName = Process.GetProcessesByName("Kiosk_Win_New");
                    foreach (Process toKill in localByName)
                    {
                        // Skips the running process so it doesn't kill itself.
                        if (toKill.Id == Process.GetCurrentProcess().Id) continue;
                        toKill.Kill();
                        toKill.Dispose();
                        System.GC.Collect(2);
                        Application.Exit();
                    }
                }
            }
            else
            {

                System.Windows.Forms.Application.EnableVisualStyles();
                System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new FrmLoginOption());
                // Application.Run returns only after the form closes, so this frees the mutex for
                // the next launch.
                _mutex.ReleaseMutex();
            }
        }
    }
}
