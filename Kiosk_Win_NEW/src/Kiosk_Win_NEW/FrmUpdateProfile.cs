/*
 * Shows the employee's personal record and lets them save a new primary contact number to
 * EMPLOYEEPERSONAL.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using KIOSK.BLL;
using RALBERO;

namespace Kiosk_Win_NEW
{
    // "Update Profile": the employee's own details; the mobile number can be changed.
    public class FrmUpdateProfile : StepForm
    {
        public FrmUpdateProfile() : base("Update Profile", false)
        {
            Recordset Rs = new Recordset();
            Online("select EMP_PER_PELTATIA_CODE, EMP_PER_FULL_NAME, EMP_PER_CONT_PRIM, EMP_PER_EMAIL_PER, EMP_PER_CURR_ADD from EMPLOYEEPERSONAL where EMP_PER_CODE = '" + Q(Globals.LoggedInEmployee) + "'", ref Rs);
            ShowRows(Rs);
            Ask("Mobile No.");
            // The box is pre-filled only when the record exists, so an unknown employee starts
            // with an empty box.
            if (!Rs.EOF) txtValue.Text = Rs["EMP_PER_CONT_PRIM"].ToString();
            chkConfirm.Text = "Save my mobile number";
        }

        protected override string Values()
        {
            long Mobile;
            if (!long.TryParse(txtValue.Text.Trim(), out Mobile))
            {
                MsgBox.Show_Hide("Enter the mobile number");
                return null;
            }
            Fire("update EMPLOYEEPERSONAL set EMP_PER_CONT_PRIM = '" + Mobile + "' where EMP_PER_CODE = '" + Q(Globals.LoggedInEmployee) + "'", true);
            // Success depends on ErrFlag after Fire, not on Fire's result. An empty string marks
            // success without adding columns, and null stops the step.
            return ErrFlag == 0 ? "" : null;
        }
    }
}
