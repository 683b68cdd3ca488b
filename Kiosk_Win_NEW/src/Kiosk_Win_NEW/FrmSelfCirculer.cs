/*
 * Lists the logged-in employee's circulars for the kiosk's line and location and lets a
 * double-click open one. It only views: the confirm box is hidden and Submit becomes Close.
 */
using System;
using System.Windows.Forms;
using KIOSK.BLL;
using RALBERO;

namespace Kiosk_Win_NEW
{
    // "Circulars/Instructions": the employee's circulars; a double-click opens one to acknowledge.
    public class FrmSelfCirculer : StepForm
    {
        public FrmSelfCirculer() : base("Circulars/Instructions", false)
        {
            Recordset Rs = new Recordset();
            new CS.Transaction().GetSelfDocDetails(Globals.LoggedInEmployee, Globals.Line_Code.ToString(), Globals.Kiosk_Location_Type_Code.ToString(), Globals.Kiosk_Location_Code.ToString(), "CIRCULAR", ref Rs, ref ErrFlag, ref ErrDesc);
            // The call fills ErrFlag and ErrDesc; setting ErrFlag back to 0 drops the lookup's
            // error status before the rows are shown.
            ErrFlag = 0;
            ShowRows(Rs);
            chkConfirm.Visible = false;
            btnSubmit.Text = "Close";
            dgvData.CellDoubleClick += OpenDocument;
        }
    }
}
