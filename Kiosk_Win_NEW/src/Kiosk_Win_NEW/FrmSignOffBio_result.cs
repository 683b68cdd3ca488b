/*
 * Sign OFF step that checks the employee's finger. It writes the bio flag and an image file name
 * only on a match.
 */
using System;
using System.Windows.Forms;
using KIOSK.BLL;
using RALBERO;

namespace Kiosk_Win_NEW
{
    // Sign OFF step "Bio Metric Result": the finger check at sign OFF.
    public class FrmSignOffBio_result : StepForm
    {
        public FrmSignOffBio_result() : base("Bio Metric Result", true)
        {
            chkConfirm.Text = "Put your finger on the scanner, then Submit";
        }

        protected override string Values()
        {
            bool? Matched = FingerMatches(Globals.LoggedInEmployee);
            // A null result ends the step with no message of its own, a false result shows the
            // invalid print message, and only true yields columns.
            if (Matched == null) return null;
            if (Matched == false) MsgBox.Show_Hide("Finger print is not valid");
            // The file name joins the employee code, "_OFF_" and a yyyyMMddHHmmss stamp taken from
            // the local machine clock. For example, employee E1 at 14:05:09 gives a name ending in
            // "140509.jpg".
            return Matched == true ? "SIGN_OFF_BIO_CHECK = 'Y', SIGN_OFF_THUMBIMG_PATH = '" + Q(Globals.LoggedInEmployee + "_OFF_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".jpg") + "'" : null;
        }

        protected override Form NextStep()
        {
            return new FrmNextDuty();
        }
    }
}
