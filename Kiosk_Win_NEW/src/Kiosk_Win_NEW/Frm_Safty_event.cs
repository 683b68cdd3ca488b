/*
 * Sign ON step that shows the day's drive details and marks the safety events as seen.
 */
using System;
using System.Windows.Forms;
using KIOSK.BLL;
using RALBERO;

namespace Kiosk_Win_NEW
{
    // Sign ON step "Safety/Special Drive": the safety and special drives of the day.
    public class Frm_Safty_event : StepForm
    {
        public Frm_Safty_event() : base("Safety/Special Drive", false)
        {
            Ask(null);
            lblValue.Visible = true;
            lblValue.Size = new System.Drawing.Size(760, 30);
            // Trim removes the spaces left when some of the three parts are empty, so with all
            // three empty the label shows nothing.
            lblValue.Text = (Globals.DRIVE_TYPE_CODE + " " + Globals.DRIVE_APPLICABILITY + " " + Globals.DRIVE_LINE).Trim();
        }

        protected override string Values()
        {
            // The flag is returned without any input to check, so Submit always offers the same
            // column.
            return "SIGN_ON_SAFETY_EVENTS_DAY = 'Y'";
        }

        protected override Form NextStep()
        {
            return new FrmDailyObserv_popup();
        }
    }
}
