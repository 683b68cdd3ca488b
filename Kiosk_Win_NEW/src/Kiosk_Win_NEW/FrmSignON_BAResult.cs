/*
 * Shows the breath test fields already stored in this employee's current SIGN_ON_DETAIL row.
 * Submit leads to the biometric result step.
 */
using System;
using System.Windows.Forms;
using KIOSK.BLL;
using RALBERO;

namespace Kiosk_Win_NEW
{
    // Sign ON step "B.A. Test Result": the breath test BA_Process stored in the record.
    public class FrmSignON_BAResult : StepForm
    {
        public FrmSignON_BAResult() : base("B.A. Test Result", false)
        {
            Recordset Rs = new Recordset();
            // Prefixing "0" lets an empty sign ON code convert to 0 instead of throwing, while
            // "42" becomes "042" and so still 42.
            string Sql = "select SIGN_ON_BA_RESULT, SIGN_ON_BA_RECORD_NO, SIGN_ON_BA_SRNO, SIGN_ON_EXHALE_VOL, SIGN_ON_EXHALE_TIME, SIGN_ON_RES_CHAR, SIGN_ON_BATIME from SIGN_ON_DETAIL where SIGN_ON_CODE = " + Convert.ToInt64("0" + Globals.SIGN_ON_CODE) + " and SIGN_ON_EMP_CODE = '" + Q(Globals.LoggedInEmployee) + "'";
            Select(Sql, ref Rs);
            ShowRows(Rs);
        }

        protected override Form NextStep()
        {
            return new FrmBioResult();
        }
    }
}
