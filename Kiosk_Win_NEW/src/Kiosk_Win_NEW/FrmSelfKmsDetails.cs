/*
 * Shows the employee's roster trips from the first day of the current month and sums their
 * kilometres into a read-only box. It only views, so Submit becomes Close.
 */
using System;
using System.Windows.Forms;
using KIOSK.BLL;
using RALBERO;

namespace Kiosk_Win_NEW
{
    // "My Allowances": the employee's trips and kilometres of the month.
    public class FrmSelfKmsDetails : StepForm
    {
        public FrmSelfKmsDetails() : base("My Allowances", false)
        {
            Recordset Rs = new Recordset();
            DateTime Today = cn.GetCrDate().Date;
            // Formatting today as "yyyy-MM-01" gives day 01 of the current month for any day in
            // it, so earlier months are left out. Only rows with RTD_FLAG 0 are read.
            Online("select RTD_DATE, RTD_DUTYNO, RTD_TRIPNO, RTD_TRIP_TYPE, RTD_TRIP_KM from TO_ROSTER_DETAIL where RTD_EMPLOYEE_CODE = '" + Q(Globals.LoggedInEmployee) + "' and RTD_DATE >= '" + Today.ToString("yyyy-MM-01") + "' and RTD_FLAG = 0 order by RTD_DATE", ref Rs);
            ShowRows(Rs);
            double Total = 0, Km;
            // A value that does not parse is skipped instead of failing the sum. For example,
            // 12.5, an empty cell and 7 give 19.5.
            if (Rs.BaseDataSet != null && Rs.BaseDataSet.Tables.Count > 0)
                foreach (System.Data.DataRow Row in Rs.BaseDataSet.Tables[0].Rows)
                    if (double.TryParse(Row["RTD_TRIP_KM"].ToString(), out Km)) Total += Km;
            Ask("Total KM");
            txtValue.Text = Total.ToString();
            txtValue.ReadOnly = true;
            chkConfirm.Visible = false;
            btnSubmit.Text = "Close";
        }
    }
}
