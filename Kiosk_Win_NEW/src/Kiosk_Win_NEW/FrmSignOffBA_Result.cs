using System;
using System.Windows.Forms;
using KIOSK.BLL;
using RALBERO;

namespace Kiosk_Win_NEW
{
    // Sign OFF step "B.A. Test Result": the sign OFF breath test BA_Process stored in the record.
    public class FrmSignOffBA_Result : StepForm
    {
        public FrmSignOffBA_Result() : base("B.A. Test Result", true)
        {
            Recordset Rs = new Recordset();
            cn.GetLoadSignOFF(ref Rs);
            ShowRows(Rs);
        }

        protected override Form NextStep()
        {
            return new FrmSignOffBio_result();
        }
    }
}
