using System;
using System.Globalization;
using System.Windows.Forms;
using KIOSK.BLL;
using RALBERO;

namespace Kiosk_Win_NEW
{
    // "Duty Request": the employee asks for a duty on a date; the requests are listed back.
    public class FrmSelfDutyReq : StepForm
    {
        public FrmSelfDutyReq() : base("Duty Request", false)
        {
            Ask("Date (dd-MM-yyyy)", "Morning", "Evening", "Night");
            chkConfirm.Text = "Send the request";
            ShowRequests();
        }

        private void ShowRequests()
        {
            Recordset Rs = new Recordset();
            Online("select DR_DATE, DR_TYPE, DR_STATUS, DR_ENTRY_TIME from DUTY_REQUEST where DR_EMP_CODE = '" + Q(Globals.LoggedInEmployee) + "' order by DR_ENTRY_TIME desc", ref Rs);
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
            if (!Fire("insert into DUTY_REQUEST (DR_EMP_CODE, DR_DATE, DR_TYPE, DR_STATUS, DR_ENTRY_TIME) values ('" + Q(Globals.LoggedInEmployee) + "', '" + Date.ToString("yyyy-MM-dd") + "', '" + Q(cmbStatus.Text) + "', 'Pending', '" + cn.GetCrDate().ToString("yyyy-MM-dd HH:mm:ss") + "')", true)) return null;
            MsgBox.Show_Hide("Request sent");
            ShowRequests();
            txtValue.Text = "";
            chkConfirm.Checked = false;
            return null;
        }
    }
}
