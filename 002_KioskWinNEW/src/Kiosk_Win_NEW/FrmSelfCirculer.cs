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
            ErrFlag = 0;
            ShowRows(Rs);
            chkConfirm.Visible = false;
            btnSubmit.Text = "Close";
            dgvData.CellDoubleClick += (s, e) =>
            {
                if (e.RowIndex < 0) return;
                var Row = dgvData.Rows[e.RowIndex];
                Globals.DocumentID = Row.Cells["DU_ID"].Value.ToString();
                Globals.DU_ACK = Row.Cells["DU_ACK"].Value.ToString();
                Globals.DU_ASS = Row.Cells["DU_ASS"].Value.ToString();
                Globals.PDFPath = Row.Cells["DU_UPL_DOCU"].Value.ToString();
                new FrmCirAck().Show();
            };
        }
    }
}
