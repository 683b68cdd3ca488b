/*
 * Shows the employee's caution orders in the grid. Values marks SIGN_ON_CUTION_ORDER_ASSU, and
 * NextStep opens Frm_Safty_event.
 */
using System;
using System.Windows.Forms;
using KIOSK.BLL;
using RALBERO;

namespace Kiosk_Win_NEW
{
    // Sign ON step "Caution Order": the caution orders of the employee.
    public class FrmCau_order_pop_pup : StepForm
    {
        public FrmCau_order_pop_pup() : base("Caution Order", false)
        {
            Recordset Rs = new Recordset();
            new CS.Transaction().GetCau_DocDetails(Globals.LoggedInEmployee, ref Rs, ref ErrFlag, ref ErrDesc);
            // Cleared so that a failed lookup still shows whatever Rs holds and the error is not
            // carried on.
            ErrFlag = 0;
            ShowRows(Rs);
        }

        protected override string Values()
        {
            return "SIGN_ON_CUTION_ORDER_ASSU = 'Y'";
        }

        protected override Form NextStep()
        {
            return new Frm_Safty_event();
        }
    }
}
