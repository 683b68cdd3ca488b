using System;
using KIOSK.BLL;
using RALBERO;

namespace Kiosk_Win_NEW
{
    // Sign ON step "Item Issued to TO": the Tetra set, keys and log book issued.
    public class FrmTetra : StepForm
    {
        public FrmTetra() : base("Item Issued to TO", false)
        {
            Ask("Tetra ID", "OK", "Conditional OK");
            chkConfirm.Text = "Keys and log book received";
        }

        protected override string Values()
        {
            int TetraId;
            if (!int.TryParse(txtValue.Text.Trim(), out TetraId))
            {
                MsgBox.Show_Hide("Enter the Tetra ID");
                return null;
            }
            return "SIGN_ON_TETRA_ID = " + TetraId + ", SIGN_ON_TETRA_STATUS = " + cmbStatus.SelectedIndex + ", SIGN_ON_TETRA_LOCATION = '" + Globals.Kiosk_Location_Code + "', SIGN_ON_ISCARRYING_LOGBOOK = 'Y'";
        }
    }
}
