/*
 * A plain waiting window, centred on screen, whose only control is a label filling the client area
 * that asks the user to wait while a new kiosk version installs; it handles no events.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using KIOSK.BLL;
using RALBERO;

namespace Kiosk_Win_NEW
{
    // Shown while the kiosk downloads the server's version of itself (FrmLoginOption.VersionDetails).
    public class Updateform : Form
    {
        public Updateform()
        {
            Name = "Updateform";
            Text = "Kiosk update";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(500, 120);
            Controls.Add(new Label { Text = "A new kiosk version is being installed, please wait...", Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, Font = new System.Drawing.Font("Microsoft Sans Serif", 14F) });
        }
    }
}
