/*
 * Values takes one reading from BreathAnalyser.Analyser. A reading over Globals.BA_Min_Value is
 * saved on its own and sends the user back to login with null returned. Otherwise Values returns
 * the full list of SIGN_ON_ or SIGN_OFF_ column assignments. Done then sets the status code to 5
 * and opens the home screen.
 */
using System;
using System.Windows.Forms;
using KIOSK.BLL;
using RALBERO;

namespace Kiosk_Win_NEW
{
    // The breath-analyser test before sign ON (LoginStatus 1) or sign OFF (2): the reading is
    // stored in the record, then Home or SignOffHome opens; a reading over the limit is refused.
    public class BA_Process : StepForm
    {
        /// <summary>
        /// Any LoginStatus other than 2 is treated as sign ON.
        /// </summary>
        public BA_Process() : base("Breath Analyser Test", Globals.LoginStatus == 2)
        {
            chkConfirm.Text = "Blow into the analyser, then Submit";
        }

        protected override string Values()
        {
            BreathAnalyser.Reading R = BreathAnalyser.Analyser.Test();
            string P = SignOff ? "SIGN_OFF_" : "SIGN_ON_";
            // Result is parsed with the invariant culture, so it needs a dot decimal. The test is
            // strictly greater than: a reading equal to the limit passes.
            if (double.Parse(R.Result, System.Globalization.CultureInfo.InvariantCulture) > Globals.BA_Min_Value)
            {
                // On refusal only the result and its character are saved.
                Save(P + "BA_RESULT = '" + R.Result + "', " + P + "RES_CHAR = '" + R.ResChar + "'");
                BackToLogin("Breath analyser test failed (" + R.Result + "): sign " + (SignOff ? "OFF" : "ON") + " is refused");
                return null;
            }
            // STATUS 5 is written in the same list as the reading.
            return P + "BA_RESULT = '" + R.Result + "', " + P + "RES_CHAR = '" + R.ResChar + "', " + P + "BA_RECORD_NO = " + R.RecordNo + ", " + P + "BA_SRNO = " + R.SerialNo +
                ", " + P + "EXHALE_VOL = '" + R.ExhaleVolume + "', " + P + "EXHALE_TIME = '" + R.ExhaleTime + "', " + P + "FULL_RES = '" + R.Result + "', " + P + "BATIME = '" + R.Time.ToString("HH:mm:ss") +
                "', " + P + "CAL_ON = '" + R.CalibratedOn.ToString("yyyy-MM-dd") + "', " + P + "MACINE_ID = " + Globals.Machine_Code + ", " + P + "STATUS = 5";
        }

        protected override void Done()
        {
            Close();
            if (SignOff) { Globals.Signoff_statusCode = 5; new SignOffHome().Show(); }
            else { Globals.SignON_statusCode = 5; new Home().Show(); }
        }
    }
}
