/*
 * Shows a read-only grid of the employee's trips this month. The confirm box is hidden and Submit
 * reads Close.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using KIOSK.BLL;
using RALBERO;

namespace Kiosk_Win_NEW
{
    // The honorarium allowance: the employee's training and testing trips of the month.
    public class FrmHoroniumAllowance : StepForm
    {
        public FrmHoroniumAllowance() : base("Honorarium Allowance", false)
        {
            Recordset Rs = new Recordset();
            // Takes trip types 2 to 5 with RTD_FLAG 0. The format yyyy-MM-01 fixes the day, so a
            // date on the 17th of a month gives that month's 1st as the lower bound.
            Online("select RTD_DATE, RTD_DUTYNO, RTD_TRIPNO, RTD_TRIP_TYPE, RTD_TRIP_KM, RTD_TRIP_TOTAL_TRAINEES from TO_ROSTER_DETAIL where RTD_EMPLOYEE_CODE = '" + Q(Globals.LoggedInEmployee) + "' and RTD_TRIP_TYPE in (2, 3, 4, 5) and RTD_FLAG = 0 and RTD_DATE >= '" + cn.GetCrDate().ToString("yyyy-MM-01") + "' order by RTD_DATE", ref Rs);
            ShowRows(Rs);
            chkConfirm.Visible = false;
            btnSubmit.Text = "Close";
        }
    }
}
