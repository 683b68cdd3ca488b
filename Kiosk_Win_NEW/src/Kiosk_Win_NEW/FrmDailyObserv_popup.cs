/*
 * Loads the line's observations for this kiosk's location type and location into the grid. Values
 * marks SIGN_ON_DLY_OBS, and NextStep opens FrmKitBag.
 */
using System;
using System.Windows.Forms;
using KIOSK.BLL;
using RALBERO;

namespace Kiosk_Win_NEW
{
    // Sign ON step "Important Info": the observations recorded on the line.
    public class FrmDailyObserv_popup : StepForm
    {
        public FrmDailyObserv_popup() : base("Important Info", false)
        {
            Recordset Rs = new Recordset();
            new CS.Transaction().GetLoadObservation(Globals.Line_Code.ToString(), Globals.Kiosk_Location_Type_Code.ToString(), Globals.Kiosk_Location_Code.ToString(), ref Rs, ref ErrFlag, ref ErrDesc);
            ShowRows(Rs);
        }

        protected override string Values()
        {
            return "SIGN_ON_DLY_OBS = 'Y'";
        }

        protected override Form NextStep()
        {
            return new FrmKitBag();
        }
    }
}
