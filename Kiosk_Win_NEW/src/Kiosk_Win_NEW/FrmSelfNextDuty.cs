/*
 * Shows the logged-in employee's duties from today to seven days ahead. It only views: the confirm
 * box is hidden and Submit becomes Close.
 */
using System;
using System.Windows.Forms;
using KIOSK.BLL;
using RALBERO;

namespace Kiosk_Win_NEW
{
    // "Duty Details": the employee's duties of the coming week.
    public class FrmSelfNextDuty : StepForm
    {
        public FrmSelfNextDuty() : base("Duty Details", false)
        {
            Recordset Rs = new Recordset();
            DateTime Today = cn.GetCrDate().Date;
            // Both bounds are dates at midnight taken from cn.GetCrDate. The end is Today plus 7
            // days.
            new CS.Transaction().GetAllDuty(Globals.LoggedInEmployee, Today, Today.AddDays(7), ref Rs, ref ErrFlag, ref ErrDesc);
            ErrFlag = 0;
            ShowRows(Rs);
            chkConfirm.Visible = false;
            btnSubmit.Text = "Close";
        }
    }
}
