namespace Kiosk_Win_NEW
{
    // "Duty Request": the employee asks for a duty on a date; the requests are listed back.
    public class FrmSelfDutyReq : FrmSelfLeaveReq
    {
        public FrmSelfDutyReq() : base("Duty Request", "DUTY_REQUEST", "DR", "Morning", "Evening", "Night")
        {
        }
    }
}
