using System;
using KIOSK.BLL;
using RALBERO;

namespace Kiosk_Win_NEW
{
    // Sign ON step "Mobile Declaration": the mobile is in its pouch.
    public class FrmMobilePouch : StepForm
    {
        public FrmMobilePouch() : base("Mobile Declaration", false)
        {
            chkConfirm.Text = "My mobile is sealed in the pouch";
        }

        protected override string Values()
        {
            return "SIGN_ON_MOBILE_POUCH_CONF = 'Y'";
        }
    }
}
