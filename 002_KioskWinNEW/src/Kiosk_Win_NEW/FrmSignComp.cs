using System;
using KIOSK.BLL;
using RALBERO;

namespace Kiosk_Win_NEW
{
    // "Submit Sign ON Req": completes the sign ON and returns to the login screen.
    public class FrmSignComp : StepForm
    {
        public FrmSignComp() : base("Submit Sign ON Req", false)
        {
            chkConfirm.Text = "All sign ON steps are done";
        }

        protected override string Values()
        {
            return "SIGN_ON_STATUS = 9";
        }

        protected override void Done()
        {
            BackToLogin("Sign ON request submitted");
        }
    }
}
