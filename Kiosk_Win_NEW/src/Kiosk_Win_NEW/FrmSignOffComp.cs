using System;
using KIOSK.BLL;
using RALBERO;

namespace Kiosk_Win_NEW
{
    // "Submit Sign OFF Req": the completed sign OFF waits for approval (status 6, 9 once approved);
    // back to the login screen.
    public class FrmSignOffComp : StepForm
    {
        public FrmSignOffComp() : base("Submit Sign OFF Req", true)
        {
            chkConfirm.Text = "All sign OFF steps are done";
        }

        protected override string Values()
        {
            return "SIGN_OFF_STATUS = 6";
        }

        protected override void Done()
        {
            BackToLogin("Sign OFF request submitted");
        }
    }
}
