/*
 * Records the pouch in which the employee's mobile is sealed during sign ON. Values reads the
 * pouch number, inserts one MOBILE_POUCH_STATUS row for this employee and kiosk, and only then
 * returns the sign ON column flag. NextStep leads to the Tetra issue step.
 */
using System;
using System.Windows.Forms;
using KIOSK.BLL;

namespace Kiosk_Win_NEW
{
    // Sign ON step "Mobile Declaration": the mobile sealed in a pouch (MOBILE_POUCH_STATUS, flag 0
    // while sealed: SelfDashboard refuses the sign OFF until staff open it).
    public class FrmMobilePouch : StepForm
    {
        public FrmMobilePouch() : base("Mobile Declaration", false)
        {
            Ask("Pouch No.");
            chkConfirm.Text = "My mobile is sealed in the pouch";
        }

        protected override string Values()
        {
            int PouchNo;
            // Only a whole number is accepted: " 17 " parses after Trim, but "17A" or an empty box
            // shows the prompt and stops the step.
            if (!int.TryParse(txtValue.Text.Trim(), out PouchNo))
            {
                MsgBox.Show_Hide("Enter the pouch number");
                return null;
            }
            // The new row's key comes from NextCode on MP_NO, so it is fetched just before the
            // insert that uses it.
            long No = cn.NextCode("MP_NO", "MOBILE_POUCH_STATUS");
            DateTime Now = cn.GetCrDate();
            // The same 1 or 0 from Globals.MODE is written to both LOCAL_TO_SERVER and TRANS_MODE.
            int Mode = Globals.MODE ? 1 : 0;
            // The seal date, seal time and TRANS_TIME all come from the single Now read above, so
            // they agree. Status and status flag are written as 0. If the insert fails, no sign ON
            // flag is returned.
            if (!Fire("insert into MOBILE_POUCH_STATUS (MP_NO, MP_EMP, MP_POUCH_NO, MP_SEAL_LINE, MP_SEAL_LOCTYPE, MP_SEAL_LOC, MP_SEAL_DATE, MP_SEAL_TIME, MP_SEAL_USER, MP_STATUS, MP_STATUS_FLG, LOCAL_TO_SERVER, TRANS_MODE, TRANS_TIME) values (" +
                No + ", '" + Q(Globals.LoggedInEmployee) + "', " + PouchNo + ", " + Globals.Kiosk_Line_Code + ", '" + Globals.Kiosk_Location_Type_Code + "', " + Globals.Kiosk_Location_Code + ", " + KIOSK.CS.Common.SqlDate(Now) + ", '" + Now.ToString("HH:mm:ss") + "', '" +
                Q(Globals.LoggedInEmployee) + "', 0, 0, " + Mode + ", " + Mode + ", '" + Now.ToString("yyyy-MM-dd HH:mm:ss") + "')")) return null;
            return "SIGN_ON_MOBILE_POUCH_CONF = 'Y'";
        }

        protected override Form NextStep()
        {
            return new FrmTetra();
        }
    }
}
