using System;
using System.Windows.Forms;
using KIOSK.BLL;
using RALBERO;

namespace Kiosk_Win_NEW
{
    // Sign ON step "Document's Assurance": the circulars not yet acknowledged (else those due for
    // this year's assurance); a double-click opens one in FrmCirAck.
    public class FrmCir_PopUp : StepForm
    {
        public FrmCir_PopUp() : base("Document's Assurance", false)
        {
            Recordset Rs = new Recordset();
            var Tran = new CS.Transaction();
            Tran.GetDocDetails(Globals.LoggedInEmployee, Globals.Line_Code.ToString(), Globals.Kiosk_Location_Type_Code.ToString(), Globals.Kiosk_Location_Code.ToString(), "CIRCULAR", ref Rs, ref ErrFlag, ref ErrDesc);
            // With nothing new to acknowledge, the documents still due for this year's assurance.
            if (Rs.EOF) Tran.GetDocPartBDetails(Globals.LoggedInEmployee, Globals.Line_Code.ToString(), Globals.Kiosk_Location_Type_Code.ToString(), Globals.Kiosk_Location_Code.ToString(), "CIRCULAR", ref Rs, ref ErrFlag, ref ErrDesc);
            ErrFlag = 0;
            ShowRows(Rs);
            dgvData.CellDoubleClick += OpenDocument;
        }

        protected override string Values()
        {
            return "SIGN_ON_CIRCULAR_ASSU = 'Y'";
        }

        protected override Form NextStep()
        {
            return new FrmCau_order_pop_pup();
        }
    }
}
