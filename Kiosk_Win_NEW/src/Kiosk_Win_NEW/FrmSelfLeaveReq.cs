/*
 * Lets the employee file a dated request into a table chosen by the subclass and lists their
 * requests back, newest first. The constructor stores the table and column prefix, sets up the
 * date box with the request types, and loads the list. Values validates the date, inserts a
 * Pending row, reloads the list and clears the entry.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using KIOSK.BLL;
using RALBERO;

namespace Kiosk_Win_NEW
{
    // "Leave Request": the employee asks for a leave on a date; the requests are listed back.
    // "Duty Request" is the same screen on DUTY_REQUEST (columns DR_*).
    public class FrmSelfLeaveReq : StepForm
    {
        /// <summary>
        /// Prefix holds the start of every column name. For example, "DR" gives DR_DATE, DR_TYPE,
        /// DR_STATUS and DR_ENTRY_TIME.
        /// </summary>
        private readonly string Table, P;

        public FrmSelfLeaveReq() : this("Leave Request", "LEAVE_REQUEST", "LR", "Casual Leave", "Sick Leave", "Earned Leave")
        {
        }

        protected FrmSelfLeaveReq(string Title, string Table, string Prefix, params string[] Types) : base(Title, false)
        {
            this.Table = Table;
            P = Prefix;
            // The params Types become the choices offered with the date box, and the chosen one is
            // stored as the request type.
            Ask("Date (dd-MM-yyyy)", Types);
            chkConfirm.Text = "Send the request";
            ShowRequests();
        }

        private void ShowRequests()
        {
            Recordset Rs = new Recordset();
            // Sorting by entry time descending puts the request just sent at the top once the list
            // is reloaded.
            Online("select " + P + "_DATE, " + P + "_TYPE, " + P + "_STATUS, " + P + "_ENTRY_TIME from " + Table + " where " + P + "_EMP_CODE = '" + Q(Globals.LoggedInEmployee) + "' order by " + P + "_ENTRY_TIME desc", ref Rs);
            ShowRows(Rs);
        }

        protected override string Values()
        {
            DateTime Date;
            // Only the exact dd-MM-yyyy pattern is accepted, so a date with slashes or a
            // single-digit day is refused. It is stored as yyyy-MM-dd.
            if (!DateTime.TryParseExact(txtValue.Text.Trim(), "dd-MM-yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out Date))
            {
                MsgBox.Show_Hide("Enter the date as dd-MM-yyyy");
                return null;
            }
            if (!Fire("insert into " + Table + " (" + P + "_EMP_CODE, " + P + "_DATE, " + P + "_TYPE, " + P + "_STATUS, " + P + "_ENTRY_TIME) values ('" + Q(Globals.LoggedInEmployee) + "', '" + Date.ToString("yyyy-MM-dd") + "', '" + Q(cmbStatus.Text) + "', 'Pending', '" + cn.GetCrDate().ToString("yyyy-MM-dd HH:mm:ss") + "')", true)) return null;
            MsgBox.Show_Hide("Request sent");
            ShowRequests();
            txtValue.Text = "";
            chkConfirm.Checked = false;
            // This always returns null, even after a successful insert, so the screen stays open
            // for another request.
            return null;
        }
    }
}
