/*
 * A confirm-only step: Values marks SIGN_ON_KIT_BAG_CONF = 'Y', and NextStep opens FrmMobilePouch.
 */
using System;
using System.Windows.Forms;
using KIOSK.BLL;
using RALBERO;

namespace Kiosk_Win_NEW
{
    // Sign ON step "Kit Bag Confirmation".
    public class FrmKitBag : StepForm
    {
        public FrmKitBag() : base("Kit Bag Confirmation", false)
        {
            chkConfirm.Text = "I carry my kit bag";
        }

        protected override string Values()
        {
            return "SIGN_ON_KIT_BAG_CONF = 'Y'";
        }

        protected override Form NextStep()
        {
            return new FrmMobilePouch();
        }
    }
}
