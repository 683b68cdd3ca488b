using System;
using KIOSK.BLL;
using RALBERO;

namespace Kiosk_Win_NEW
{
    // "Submit Sign ON Req": the completed sign ON waits for approval (status 7, 9 once approved);
    // back to the login screen.
    public class FrmSignComp : StepForm
    {
        public FrmSignComp() : base("Submit Sign ON Req", false)
        {
            chkConfirm.Text = "All sign ON steps are done";
        }

        protected override string Values()
        {
            return "SIGN_ON_STATUS = 7";
        }

        protected override void Done()
        {
            BackToLogin("Sign ON request submitted");
        }
    }
}
