/*
 * Values checks the signed-in employee's finger through FingerMatches. A match gives the biometric
 * flag and an image file name; NextStep opens FrmTripDetails.
 */
using System;
using System.Windows.Forms;
using KIOSK.BLL;
using RALBERO;

namespace Kiosk_Win_NEW
{
    // Sign ON step "Bio Metric Result": the signed-in employee's finger against their templates.
    public class FrmBioResult : StepForm
    {
        public FrmBioResult() : base("Bio Metric Result", false)
        {
            chkConfirm.Text = "Put your finger on the scanner, then Submit";
        }

        protected override string Values()
        {
            bool? Matched = FingerMatches(Globals.LoggedInEmployee);
            // A null result returns without a message; only false shows "not valid".
            if (Matched == null) return null;
            if (Matched == false) MsgBox.Show_Hide("Finger print is not valid");
            // The file name is the employee code, then _ON_, then the local time as
            // yyyyMMddHHmmss, then .jpg.
            return Matched == true ? "SIGN_ON_BIOMETRIC_CHECK = 'Y', SIGN_ON_THUMBIMG_PATH = '" + Q(Globals.LoggedInEmployee + "_ON_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".jpg") + "'" : null;
        }

        protected override Form NextStep()
        {
            return new FrmTripDetails();
        }
    }
}
