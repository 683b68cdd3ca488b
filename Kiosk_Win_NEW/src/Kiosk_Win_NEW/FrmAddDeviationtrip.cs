/*
 * Values checks the KM typed, takes the next RTD_TRIPNO and inserts one TO_ROSTER_DETAIL row for
 * the logged-in employee at this kiosk's location. NextStep returns to FrmDeviation.
 */
using System;
using System.Windows.Forms;
using KIOSK.BLL;

namespace Kiosk_Win_NEW
{
    // An additional trip of the duty (FrmDeviation), added to TO_ROSTER_DETAIL for approval.
    public class FrmAddDeviationtrip : StepForm
    {
        public FrmAddDeviationtrip() : base("Additional Trip", true)
        {
            Ask("Trip KM");
            chkConfirm.Text = "Add the trip for approval";
        }

        protected override string Values()
        {
            double Km;
            // Parsed with the current culture. Text that is not a number stops the step with a
            // message.
            if (!double.TryParse(txtValue.Text.Trim(), out Km))
            {
                MsgBox.Show_Hide("Enter the trip KM");
                return null;
            }
            long TripNo = cn.NextCode("RTD_TRIPNO", "TO_ROSTER_DETAIL");
            DateTime Now = cn.GetCrDate();
            // 1 online, 0 offline; the same value fills both LOCAL_TO_SERVER and TRANS_MODE.
            int Mode = Globals.MODE ? 1 : 0;
            // Prefixing "0" turns an empty RT_ROSNO or DutyNo into 0 and "12" into "012", which is
            // 12. A non-digit value throws.
            if (!Fire("insert into TO_ROSTER_DETAIL (RTD_EMPLOYEE_CODE, RTD_ROSNO, RTD_TRAIN_NO, RTD_DUTYNO, RTD_DATE, RTD_TRIPNO, RTD_SRNO, RTD_TRIP_TYPE, RTD_FLAG, RTD_TRIP_KM, RTD_TIME, RTD_LOC_TYPE, RTD_LOC_CODE, LOCAL_TO_SERVER, TRANS_MODE) values ('" +
                Q(Globals.LoggedInEmployee) + "', " + Convert.ToInt64("0" + Globals.RT_ROSNO) + ", '', " + Convert.ToInt64("0" + Globals.DutyNo) + ", " + KIOSK.CS.Common.SqlDate(Now) + ", " + TripNo + ", 1, 1, 1, '" + Km + "', '" + Now.ToString("HH:mm") + "', " + Globals.Kiosk_Location_Type_Code + ", " + Globals.Kiosk_Location_Code + ", " + Mode + ", " + Mode + ")")) return null;
            // An empty string means the insert went through; null is returned on every failure.
            return "";
        }

        protected override Form NextStep()
        {
            return new FrmDeviation();
        }
    }
}
