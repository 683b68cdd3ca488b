/*
 * Records the Tetra set, the keys and the log book issued at sign ON. The class adds a checked
 * list of keys in place of the grid, and Values turns the Tetra ID, the status choice and the
 * ticks into one column assignment string. NextStep leads to the final sign ON submit.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using KIOSK.BLL;
using RALBERO;

namespace Kiosk_Win_NEW
{
    // Sign ON step "Item Issued to TO": the Tetra set, the keys ticked as issued and the log book.
    public class FrmTetra : StepForm
    {
        /// <summary>
        /// The order here must match the list items, since Values reads ticks by index into this
        /// array.
        /// </summary>
        static readonly string[] Keys = { "Mascon", "Square", "PSL", "ATP" };
        private CheckedListBox lstKeys = new CheckedListBox { CheckOnClick = true, Font = new System.Drawing.Font("Microsoft Sans Serif", 14F), Location = new System.Drawing.Point(20, 60), Size = new System.Drawing.Size(300, 130) };

        public FrmTetra() : base("Item Issued to TO", false)
        {
            dgvData.Visible = false;
            lstKeys.Items.AddRange(Keys);
            Controls.Add(lstKeys);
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
            // Each key yields its own flag column. For example, ticking Mascon and PSL gives
            // MASCON 1, SQUARE 0, PSL 1 and ATP 0.
            string KeyFlags = string.Concat(Keys.Select((Key, i) => ", SIGN_ON_" + Key.ToUpper() + "_KEY_FLAG = " + (lstKeys.GetItemChecked(i) ? 1 : 0)));
            // The status is the chosen item's index, or -1 if none is chosen. The same ticks also
            // give SIGN_ON_KEY_NO (2 in the example above) and SIGN_ON_KEY_DESC "Mascon, PSL". The
            // log book is always written as 'Y'.
            return "SIGN_ON_TETRA_ID = " + TetraId + ", SIGN_ON_TETRA_STATUS = " + cmbStatus.SelectedIndex + ", SIGN_ON_TETRA_LOCATION = '" + Globals.Kiosk_Location_Code +
                "', SIGN_ON_ISCARRYING_LOGBOOK = 'Y', SIGN_ON_KEY_NO = " + lstKeys.CheckedItems.Count + ", SIGN_ON_KEY_DESC = '" + string.Join(", ", lstKeys.CheckedItems.Cast<string>()) + "'" + KeyFlags;
        }

        protected override Form NextStep()
        {
            return new FrmSignComp();
        }
    }
}
