using System;
using System.Globalization;
using System.Windows.Forms;
using KIOSK.BLL;
using RALBERO;

namespace Kiosk_Win_NEW
{
    // "Leave Request": the employee asks for a leave on a date; the requests are listed back.
    public class FrmSelfLeaveReq : StepForm
    {
        public FrmSelfLeaveReq() : base("Leave Request", false)
        {
            Ask("Date (dd-MM-yyyy)", "Casual Leave", "Sick Leave", "Earned Leave");
            chkConfirm.Text = "Send the request";
            ShowRequests();
        }

        private void ShowRequests()
        {
            Recordset Rs = new Recordset();
            Online("select LR_DATE, LR_TYPE, LR_STATUS, LR_ENTRY_TIME from LEAVE_REQUEST where LR_EMP_CODE = '" + Q(Globals.LoggedInEmployee) + "' order by LR_ENTRY_TIME desc", ref Rs);
            ShowRows(Rs);
        }

        protected override string Values()
        {
            DateTime Date;
            if (!DateTime.TryParseExact(txtValue.Text.Trim(), "dd-MM-yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out Date))
            {
                MsgBox.Show_Hide("Enter the date as dd-MM-yyyy");
                return null;
            }
            if (!Fire("insert into LEAVE_REQUEST (LR_EMP_CODE, LR_DATE, LR_TYPE, LR_STATUS, LR_ENTRY_TIME) values ('" + Q(Globals.LoggedInEmployee) + "', '" + Date.ToString("yyyy-MM-dd") + "', '" + Q(cmbStatus.Text) + "', 'Pending', '" + cn.GetCrDate().ToString("yyyy-MM-dd HH:mm:ss") + "')", true)) return null;
            MsgBox.Show_Hide("Request sent");
            ShowRequests();
            txtValue.Text = "";
            chkConfirm.Checked = false;
            return null;
        }
    }
}
