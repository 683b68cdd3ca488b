using System;
using System.Windows.Forms;
using KIOSK.BLL;
using RALBERO;

namespace Kiosk_Win_NEW
{
    // The fingerprint check before sign ON / OFF for an employee who logged in by password; a
    // wrong finger is refused. Then the breath test (or, when the kiosk skips it, Home / SignOffHome).
    public class FrmLoginByBioMetric : StepForm
    {
        public FrmLoginByBioMetric() : base("Bio Metric Verification", Globals.LoginStatus == 2)
        {
            chkConfirm.Text = "Put your finger on the scanner, then Submit";
        }

        protected override string Values()
        {
            bool? Matched = FingerMatches(Globals.LoggedInEmployee);
            if (Matched == false) MsgBox.Show_Hide("Finger print is not valid");
            return Matched == true ? (SignOff ? "SIGN_OFF_BIO_CHECK = 'Y', SIGN_OFF_STATUS = 2" : "SIGN_ON_BIOMETRIC_CHECK = 'Y', SIGN_ON_STATUS = 2") : null;
        }

        protected override void Done()
        {
            Close();
            if (SignOff) Globals.Signoff_statusCode = 2; else Globals.SignON_statusCode = 2;
            if (Globals.Kiosk_BA_ACK == 0) new BA_Process().Show();
            else if (SignOff) new SignOffHome().Show();
            else new Home().Show();
        }
    }
}
