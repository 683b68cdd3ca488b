/*
 * Sign OFF step for returning the Tetra set. It records the ID, the status choice and the kiosk
 * location, then leads to the sign OFF submit.
 */
using System;
using System.Windows.Forms;
using KIOSK.BLL;
using RALBERO;

namespace Kiosk_Win_NEW
{
    // Sign OFF step "Item Submitted by TO": the Tetra set, keys and log book handed back.
    public class FrmTetraSignOff : StepForm
    {
        public FrmTetraSignOff() : base("Item Submitted by TO", true)
        {
            Ask("Tetra ID", "OK", "Conditional OK");
            chkConfirm.Text = "Keys and log book handed back";
        }

        protected override string Values()
        {
            int TetraId;
            if (!int.TryParse(txtValue.Text.Trim(), out TetraId))
            {
                MsgBox.Show_Hide("Enter the Tetra ID");
                return null;
            }
            // The status is stored twice: as the item index in the status column and as its text
            // in the remark column.
            return "SIGN_OFF_TETRA_ID = " + TetraId + ", SIGN_OFF_TETRA_STATUS = " + cmbStatus.SelectedIndex + ", SIGN_OFF_TETRA_LOCATIOFF = '" + Globals.Kiosk_Location_Code + "', SIGN_OFF_TETRA_REMARK = '" + Q(cmbStatus.Text) + "'";
        }

        protected override Form NextStep()
        {
            return new FrmSignOffComp();
        }
    }
}
