/*
 * Pushes pending kiosk records to the server in five passes: sign-on details, sign-off details,
 * document acknowledgements, caution acknowledgements and line defects. Each pass reads rows still
 * flagged LOCAL_TO_SERVER = 0 through FireAccess_Off and cleans their free text with
 * EscapeSqlText. It then checks and writes the server through FireSql_DataSync, and only after
 * that sets the local flag to 1, so an interrupted run resumes with the rows still at 0. The
 * passes share the form fields Str, RS_select, RS_Check, err_flag, err_desc, CrDate, TRANS_TIME
 * and RecordSync. Any nonzero err_flag jumps to the errr label, which skips every remaining pass.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using KIOSK;
using KIOSK.BLL;
using KIOSK.DAL;
using RALBERO;
using System.IO.Ports;
using Conevrt_JSON;
using System.Security.Cryptography;
using System.Linq;
using System.Data.SqlClient;


namespace Kiosk_Win_NEW
{
    public partial class FrmLoginOption : Form
    {

        /// <summary>
        /// Makes a value fit inside one of the single-quoted literals in the hand-built statements
        /// below. A null is turned into an empty string first, so callers can pass a column value
        /// straight through without checking it.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // MySqlHelper.EscapeString puts a backslash before quote and backslash characters. A
            // remark such as door's stuck is therefore written as door\'s stuck, and its quote no
            // longer ends the literal it sits in.
            return MySql.Data.MySqlClient.MySqlHelper.EscapeString(value ?? string.Empty);
        }

        /// <summary>
        /// Runs the whole local-to-server transfer synchronously on the calling thread. The
        /// repeated DoEvents calls let the form repaint lblSyncTable and handle input between
        /// records. It returns early when Globals.MODE is false, and returns from the errr block on
        /// error codes 69 and 79. Other error codes are shown on the label and logged. An exception
        /// from a cast or a file read is not caught in this method and leaves it.
        /// </summary>
        public void Local_To_Server()
	{
            // These upload buffers are shared by the sign-on and sign-off passes. The base64 text
            // is rebuilt for each image file that is found.
            byte[] imageArray;
            string base64ImageRepresentation = "";
            // Oprlog carries each row's OPRLOG value into the server insert and into the log
            // inserts. It starts at 0, but every pass that uses it overwrites it first.
            // KioskRefresh runs before the MODE check, so it runs even when syncing is then
            // skipped.
            KioskRefresh(); System.Windows.Forms.Application.DoEvents(); string Oprlog = "0";
            // These per-record sign-on values are declared once and reassigned for every row of
            // the sign-on pass. Each one ends up as a column in either the server insert or the
            // SIGN_ON_DETAIL_LOG insert.
            string SIGN_ON_CODE; string SIGN_ON_EMP_CODE; string SIGN_ON_LINE_NUMBER; string SIGN_ON_LOC_TYPE; string SIGN_ON_LOCATION; string SIGN_ON_MODE; string SIGN_ON_DUTY_NO;
            string SIGN_ON_BIOMETRIC_CHECK; string SIGN_ON_BA_RESULT; string SIGN_ON_DUTY_DETAILS_CONF; string SIGN_ON_CIRCULAR_ASSU; string SIGN_ON_CUTION_ORDER_ASSU;
            string SIGN_ON_SAFETY_EVENTS_DAY; string SIGN_ON_KIT_BAG_CONF; string SIGN_ON_MOBILE_POUCH_CONF;
            string SIGN_ON_TETRA_ID; string SIGN_ON_TETRA_LOCATION; string SIGN_ON_TETRA_STATUS; string SIGN_ON_TETRA_REMARK; string SIGN_ON_KEY_DESC;
            string SIGN_ON_ISCARRYING_LOGBOOK; string SIGN_ON_TIDID; string SIGN_ON_TRAIN_DETAILS_CONF;
            // Date and time columns are held as DateTime so the inserts can format only the part
            // each column needs. Blank source values are replaced with 1900-01-01 before that
            // formatting happens.
            DateTime SIGN_ON_DATE; string SIGN_ON_STATUS; string SIGN_ON_DLY_OBS; string SIGN_ON_KEY_NO; string SIGN_ON_KEY_TYPE; string SIGN_ON_THUMBIMG_PATH; string SIGN_ON_BAIMG_PATH;
            DateTime SIGN_ON_BATIME; string SIGN_ON_Mascon_key1; string SIGN_ON_Mascon_key2; string SIGN_ON_Square_key1; string SIGN_ON_Square_key2; string SIGN_ON_PSL_key1; string SIGN_ON_PSL_key2; string SIGN_ON_ATP_key1; string SIGN_ON_ATP_key2; DateTime SIGN_ON_TRAIN_FITNESS;
            string SIGN_ON_SCHEDULE_ON_TIME; string SIGN_ON_USER_LOC_TYPE; string SIGN_ON_USER_LOCATION;
            string SIGN_ON_Mascon_key_FLAG; string SIGN_ON_Square_key_FLAG; string SIGN_ON_PSL_key_FLAG; string SIGN_ON_ATP_key_FLAG;
            string SIGN_ON_MACINE_ID; DateTime SIGN_ON_CAL_ON; string SIGN_ON_BA_RECORD_NO; string SIGN_ON_BA_SRNO; string SIGN_ON_RES_CHAR; string SIGN_ON_EXHALE_VOL; string SIGN_ON_EXHALE_TIME;
            string SIGN_ON_FULL_RES; string SIGN_ON_BA_APP_BY; DateTime SIGN_ON_BA_APP_DATETIME; string SIGN_ON_REQ_APP_BY; DateTime SIGN_ON_REQ_APP_DATETIME;
            string SIGN_ON_BA_REMARK; string SIGN_ON_REMARK; string SIGN_ON_KIOSK_CODE; string SIGN_ON_KL_LINE; string SIGN_ON_KL_LOC_TYPE; string SIGN_ON_KL_LOC;
            // When Globals.MODE is false, the label says syncing is not running and nothing is
            // read or written. That includes the LAST_DATA_UPDATE_TIME stamp written at the end of
            // the method.
            if (KIOSK.BLL.Globals.MODE == false) { lblSyncTable.Text = "Internet Not available syncing is not running "; return; }
            
            // Each pass assigns a new Recordset to RS_select before running its query. This keeps
            // the cursor position and rows of the previous pass from carrying over.
            RS_select = new Recordset(); System.Windows.Forms.Application.DoEvents();
            //  ==============   SIGN_ON_DETAIL   ============================================== 
            RS_select = new Recordset();
            RS_select = new Recordset();
            // This column list must match the names read below through RS_select[...], because the
            // indexer looks columns up by name. The BA time is selected as Format(...,'HH:mm:ss')
            // under the alias BATIME, and BATIME is the name read later, not SIGN_ON_BATIME.
            Str = " Select SIGN_ON_CODE,SIGN_ON_EMP_CODE,SIGN_ON_LINE_NUMBER,   ";
            Str = Str + " SIGN_ON_LOC_TYPE,SIGN_ON_LOCATION,SIGN_ON_MODE,SIGN_ON_DUTY_NO,SIGN_ON_BIOMETRIC_CHECK,SIGN_ON_BA_RESULT,SIGN_ON_DUTY_DETAILS_CONF,SIGN_ON_CIRCULAR_ASSU,   ";
            Str = Str + " SIGN_ON_CUTION_ORDER_ASSU,SIGN_ON_SAFETY_EVENTS_DAY,SIGN_ON_KIT_BAG_CONF,SIGN_ON_MOBILE_POUCH_CONF,SIGN_ON_TETRA_ID,SIGN_ON_TETRA_LOCATION,   ";
            Str = Str + " SIGN_ON_TETRA_STATUS,SIGN_ON_TETRA_REMARK,SIGN_ON_KEY_DESC,SIGN_ON_ISCARRYING_LOGBOOK,SIGN_ON_TIDID,SIGN_ON_TRAIN_DETAILS_CONF,SIGN_ON_DATE,SIGN_ON_STATUS,OPRLOG,   ";
            Str = Str + " SIGN_ON_DLY_OBS,SIGN_ON_KEY_NO,SIGN_ON_KEY_TYPE,SIGN_ON_THUMBIMG_PATH,SIGN_ON_BAIMG_PATH,Format(SIGN_ON_BATIME,'HH:mm:ss') as BATIME,SIGN_ON_Mascon_key1,SIGN_ON_Mascon_key2,   ";
            Str = Str + " SIGN_ON_Square_key1,SIGN_ON_Square_key2,SIGN_ON_PSL_key1,SIGN_ON_PSL_key2,SIGN_ON_ATP_key1,SIGN_ON_ATP_key2,SIGN_ON_TRAIN_NO,SIGN_ON_TRAIN_SETNO,   ";
            Str = Str + " SIGN_ON_TRAIN_SET_LOC,SIGN_ON_TRAIN_FITNESS,SIGN_ON_SCHEDULE_ON_TIME,SIGN_ON_USER_LOC_TYPE,SIGN_ON_USER_LOCATION,SIGN_ON_Mascon_key_FLAG,   ";
            Str = Str + " SIGN_ON_Square_key_FLAG,SIGN_ON_PSL_key_FLAG,SIGN_ON_ATP_key_FLAG,SIGN_ON_MACINE_ID,SIGN_ON_CAL_ON,SIGN_ON_BA_RECORD_NO,SIGN_ON_BA_SRNO,   ";
            Str = Str + " SIGN_ON_RES_CHAR,SIGN_ON_EXHALE_VOL,SIGN_ON_EXHALE_TIME,SIGN_ON_FULL_RES,SIGN_ON_BA_APP_BY,SIGN_ON_BA_APP_DATETIME,SIGN_ON_REQ_APP_BY,   ";
            Str = Str + " SIGN_ON_REQ_APP_DATETIME,SIGN_ON_BA_REMARK,SIGN_ON_REMARK,SIGN_ON_KIOSK_CODE,SIGN_ON_KL_LINE,SIGN_ON_KL_LOC_TYPE,SIGN_ON_KL_LOC,TRANS_TIME ";
            // Only rows not yet sent (LOCAL_TO_SERVER = 0) with TRANS_MODE 0 are picked up, and
            // only for this kiosk. The KL line must equal Globals.Kiosk_Line_Code and the kiosk
            // code must equal Globals.Machine_Code.
            Str = Str + " FROM  SIGN_ON_DETAIL WHERE LOCAL_TO_SERVER = 0 and TRANS_MODE = 0 and  ";
            // Both globals are concatenated as bare numbers, so they must be numeric for the
            // statement to parse. Only SIGN_ON_STATUS 3 or 7 is sent, and rows with any other
            // status stay local.
            Str = Str + " SIGN_ON_KL_LINE = " + KIOSK.BLL.Globals.Kiosk_Line_Code.ToString() + " and SIGN_ON_KIOSK_CODE = " + KIOSK.BLL.Globals.Machine_Code.ToString() + " and SIGN_ON_STATUS in(3,7)  ";
            // FireAccess_Off fills RS_select and reports failure through err_flag and err_desc.
            // The flag is tested right after every call in this method, and a nonzero value
            // abandons this pass and all later ones.
            DAL_PRILEREN.FireAccess_Off(Str, ref RS_select, ref err_flag, ref err_desc);
            if (err_flag != 0) goto errr;
            // An empty result skips the whole loop and leaves the label showing whatever text it
            // had before.
            if (RS_select.EOF == false) { 
            // RecordCount is shown as the total and RecordSync counts the rows handled so far.
            // While the fifth of twelve rows is being sent, the label reads Total Record =12/5.
            lblSyncTable.Text = "Local To server Sign ON Total Record =" + RS_select.RecordCount.ToString();
            RecordSync = 0;
            System.Windows.Forms.Application.DoEvents();
            // The loop ends when MoveNext passes the last row. Every branch below reaches that
            // MoveNext unless an error jumps out of the loop to errr.
            while (RS_select.EOF == false)
            {
                RecordSync++; lblSyncTable.Text = "Local To server Sign ON Total Record  =" + RS_select.RecordCount.ToString() + "/" + RecordSync.ToString(); System.Windows.Forms.Application.DoEvents();
                // CrDate is reread for every row. That value becomes TRANS_TIME on the server copy
                // and the first part of OPRLOG_LOG in the log tables, while the row's own
                // TRANS_TIME is kept separately.
                CrDate = cn.GetCrDate();
                

                // Values are read as text with ToString, so a database null becomes an empty
                // string and is later written as ''.
                SIGN_ON_CODE = RS_select["SIGN_ON_CODE"].ToString();
                SIGN_ON_EMP_CODE = RS_select["SIGN_ON_EMP_CODE"].ToString();
                SIGN_ON_LINE_NUMBER = RS_select["SIGN_ON_LINE_NUMBER"].ToString();
                SIGN_ON_LOC_TYPE = RS_select["SIGN_ON_LOC_TYPE"].ToString();
                SIGN_ON_LOCATION = RS_select["SIGN_ON_LOCATION"].ToString();
                // An empty mode is replaced by 0 so the server column never receives an empty
                // string. A null SIGN_ON_MODE is therefore written as '0'.
                SIGN_ON_MODE = string.IsNullOrEmpty(RS_select["SIGN_ON_MODE"].ToString()) ? "0" : RS_select["SIGN_ON_MODE"].ToString();
                SIGN_ON_DUTY_NO = RS_select["SIGN_ON_DUTY_NO"].ToString();
                SIGN_ON_BIOMETRIC_CHECK = RS_select["SIGN_ON_BIOMETRIC_CHECK"].ToString();
                SIGN_ON_BA_RESULT = RS_select["SIGN_ON_BA_RESULT"].ToString();
                SIGN_ON_DUTY_DETAILS_CONF = RS_select["SIGN_ON_DUTY_DETAILS_CONF"].ToString();
                SIGN_ON_CIRCULAR_ASSU = RS_select["SIGN_ON_CIRCULAR_ASSU"].ToString();
                SIGN_ON_CUTION_ORDER_ASSU = RS_select["SIGN_ON_CUTION_ORDER_ASSU"].ToString();
                SIGN_ON_SAFETY_EVENTS_DAY = RS_select["SIGN_ON_SAFETY_EVENTS_DAY"].ToString();
                SIGN_ON_KIT_BAG_CONF = RS_select["SIGN_ON_KIT_BAG_CONF"].ToString();
                SIGN_ON_MOBILE_POUCH_CONF = RS_select["SIGN_ON_MOBILE_POUCH_CONF"].ToString();

                SIGN_ON_TETRA_ID = RS_select["SIGN_ON_TETRA_ID"].ToString();
                // Free-text columns go through EscapeSqlText because they are placed between
                // single quotes in the server insert. Code, number and flag columns are copied as
                // read.
                SIGN_ON_TETRA_LOCATION = EscapeSqlText(RS_select["SIGN_ON_TETRA_LOCATION"].ToString());
                SIGN_ON_TETRA_STATUS = RS_select["SIGN_ON_TETRA_STATUS"].ToString();
                SIGN_ON_TETRA_REMARK = EscapeSqlText(RS_select["SIGN_ON_TETRA_REMARK"].ToString());
                SIGN_ON_KEY_DESC = EscapeSqlText(RS_select["SIGN_ON_KEY_DESC"].ToString());
                SIGN_ON_ISCARRYING_LOGBOOK = RS_select["SIGN_ON_ISCARRYING_LOGBOOK"].ToString();
                SIGN_ON_TIDID = RS_select["SIGN_ON_TIDID"].ToString();
                SIGN_ON_TRAIN_DETAILS_CONF = RS_select["SIGN_ON_TRAIN_DETAILS_CONF"].ToString();

                // SIGN_ON_DATE is cast directly with no blank check. A null date therefore throws
                // InvalidCastException and leaves the method with an exception instead of going
                // through errr.
                SIGN_ON_DATE = (DateTime)RS_select["SIGN_ON_DATE"];

                SIGN_ON_STATUS = RS_select["SIGN_ON_STATUS"].ToString();
                // OPRLOG is read into the shared Oprlog. The same value then goes to whichever of
                // the server insert or the log insert this row takes.
                Oprlog = RS_select["OPRLOG"].ToString();
                SIGN_ON_DLY_OBS = EscapeSqlText(RS_select["SIGN_ON_DLY_OBS"].ToString());
                SIGN_ON_KEY_NO = RS_select["SIGN_ON_KEY_NO"].ToString();
                SIGN_ON_KEY_TYPE = RS_select["SIGN_ON_KEY_TYPE"].ToString();
                // Both image paths are stored relative to a folder. Only the BA image path is used
                // for the file upload further down.
                SIGN_ON_THUMBIMG_PATH = RS_select["SIGN_ON_THUMBIMG_PATH"].ToString();
                SIGN_ON_BAIMG_PATH = RS_select["SIGN_ON_BAIMG_PATH"].ToString();
                // BATIME arrives as HH:mm:ss text and is parsed with the invariant culture.
                // ParseExact puts that time on the current date, but only the time part is written
                // later. A blank value gives 1900-01-01 00:00:00, which is sent as 00:00:00.
                if (string.IsNullOrEmpty(RS_select["BATIME"].ToString()) == false) { SIGN_ON_BATIME = DateTime.ParseExact(RS_select["BATIME"].ToString(), "HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture); }
                else { SIGN_ON_BATIME = Convert.ToDateTime("1900-01-01 00:00:00"); }

                SIGN_ON_Mascon_key1 = RS_select["SIGN_ON_Mascon_key1"].ToString();
                SIGN_ON_Mascon_key2 = RS_select["SIGN_ON_Mascon_key2"].ToString();
                SIGN_ON_Square_key1 = RS_select["SIGN_ON_Square_key1"].ToString();
                SIGN_ON_Square_key2 = RS_select["SIGN_ON_Square_key2"].ToString();
                SIGN_ON_PSL_key1 = RS_select["SIGN_ON_PSL_key1"].ToString();
                SIGN_ON_PSL_key2 = RS_select["SIGN_ON_PSL_key2"].ToString();
                SIGN_ON_ATP_key1 = RS_select["SIGN_ON_ATP_key1"].ToString();
                SIGN_ON_ATP_key2 = RS_select["SIGN_ON_ATP_key2"].ToString();
                // Train fitness defaults to 1900-01-01 when blank. It is written later with
                // yyyy-MM-dd, so a blank source arrives on the server as 1900-01-01.
                if (string.IsNullOrEmpty(RS_select["SIGN_ON_TRAIN_FITNESS"].ToString()) == false) { SIGN_ON_TRAIN_FITNESS = (DateTime)RS_select["SIGN_ON_TRAIN_FITNESS"]; }
                else { SIGN_ON_TRAIN_FITNESS = Convert.ToDateTime("1900-01-01 00:00:00"); }
                SIGN_ON_SCHEDULE_ON_TIME = RS_select["SIGN_ON_SCHEDULE_ON_TIME"].ToString();
                // A blank scheduled on time is sent as 00:00 instead of an empty string.
                if (string.IsNullOrEmpty(SIGN_ON_SCHEDULE_ON_TIME)) SIGN_ON_SCHEDULE_ON_TIME = "00:00";
                SIGN_ON_USER_LOC_TYPE = RS_select["SIGN_ON_USER_LOC_TYPE"].ToString();
                SIGN_ON_USER_LOCATION = RS_select["SIGN_ON_USER_LOCATION"].ToString();
                SIGN_ON_Mascon_key_FLAG = RS_select["SIGN_ON_Mascon_key_FLAG"].ToString();
                SIGN_ON_Square_key_FLAG = RS_select["SIGN_ON_Square_key_FLAG"].ToString();
                SIGN_ON_PSL_key_FLAG = RS_select["SIGN_ON_PSL_key_FLAG"].ToString();
                SIGN_ON_ATP_key_FLAG = RS_select["SIGN_ON_ATP_key_FLAG"].ToString();
                SIGN_ON_MACINE_ID = RS_select["SIGN_ON_MACINE_ID"].ToString();
                // The same blank-to-1900-01-01 rule covers SIGN_ON_CAL_ON and both approval
                // datetimes below. All three are written as dates only, so any time part they hold
                // is dropped.
                if (string.IsNullOrEmpty(RS_select["SIGN_ON_CAL_ON"].ToString())) SIGN_ON_CAL_ON = Convert.ToDateTime("1900-01-01"); else SIGN_ON_CAL_ON = (DateTime)RS_select["SIGN_ON_CAL_ON"];
                SIGN_ON_BA_RECORD_NO = RS_select["SIGN_ON_BA_RECORD_NO"].ToString();
                SIGN_ON_BA_SRNO = RS_select["SIGN_ON_BA_SRNO"].ToString();
                SIGN_ON_RES_CHAR = RS_select["SIGN_ON_RES_CHAR"].ToString();
                SIGN_ON_EXHALE_VOL = RS_select["SIGN_ON_EXHALE_VOL"].ToString();
                SIGN_ON_EXHALE_TIME = RS_select["SIGN_ON_EXHALE_TIME"].ToString();
                // The full BA result is trimmed, cut to its first 193 characters, and only then
                // escaped. A 250-character result keeps characters 0 to 192. Escaping afterwards
                // can still make the stored text longer than 193 characters if those characters
                // include quotes or backslashes.
                SIGN_ON_FULL_RES = RS_select["SIGN_ON_FULL_RES"].ToString().Trim();
                if (SIGN_ON_FULL_RES.Length > 193) SIGN_ON_FULL_RES = SIGN_ON_FULL_RES.Substring(0, 193);
                SIGN_ON_FULL_RES = EscapeSqlText(SIGN_ON_FULL_RES);

                SIGN_ON_BA_APP_BY = RS_select["SIGN_ON_BA_APP_BY"].ToString();
                if (string.IsNullOrEmpty(RS_select["SIGN_ON_BA_APP_DATETIME"].ToString())) SIGN_ON_BA_APP_DATETIME = Convert.ToDateTime("1900-01-01"); else SIGN_ON_BA_APP_DATETIME = (DateTime)RS_select["SIGN_ON_BA_APP_DATETIME"];
                SIGN_ON_REQ_APP_BY = RS_select["SIGN_ON_REQ_APP_BY"].ToString();
                if (string.IsNullOrEmpty(RS_select["SIGN_ON_REQ_APP_DATETIME"].ToString())) SIGN_ON_REQ_APP_DATETIME = Convert.ToDateTime("1900-01-01"); else SIGN_ON_REQ_APP_DATETIME = (DateTime)RS_select["SIGN_ON_REQ_APP_DATETIME"];
                // Both remark columns are escaped for the quoted insert, like the other free-text
                // values above.
                SIGN_ON_BA_REMARK = EscapeSqlText(RS_select["SIGN_ON_BA_REMARK"].ToString());
                SIGN_ON_REMARK = EscapeSqlText(RS_select["SIGN_ON_REMARK"].ToString());
                SIGN_ON_KIOSK_CODE = RS_select["SIGN_ON_KIOSK_CODE"].ToString();
                SIGN_ON_KL_LINE = RS_select["SIGN_ON_KL_LINE"].ToString();
                SIGN_ON_KL_LOC_TYPE = RS_select["SIGN_ON_KL_LOC_TYPE"].ToString();
                SIGN_ON_KL_LOC = RS_select["SIGN_ON_KL_LOC"].ToString();
                // TRANS_TIME is the shared form field, overwritten here with this row's local
                // value. It is written only into SIGN_ON_DETAIL_LOG, while the server copy of the
                // row is stamped with CrDate.
                TRANS_TIME = (DateTime)RS_select["TRANS_TIME"];
                                
                    /* ================ Guard  =================================*/ 
                    RS_Check = new Recordset();
                    // Looks on the server for a different sign-on by the same employee on the same
                    // line and calendar date with status 7 or 9. The date is compared in
                    // yyyy-MM-dd form, so two sign-ons on the same day at different times still
                    // match.
                    Str = " Select  SIGN_ON_CODE  FROM  SIGN_ON_DETAIL WHERE  SIGN_ON_EMP_CODE = '" + SIGN_ON_EMP_CODE + "' and SIGN_ON_LINE_NUMBER = " + SIGN_ON_LINE_NUMBER +
                        " and SIGN_ON_DATE = '" + SIGN_ON_DATE.ToString("yyyy-MM-dd") + "' and SIGN_ON_CODE != " + SIGN_ON_CODE + " and SIGN_ON_STATUS in(7,9) ";
                    // This overload of FireSql_DataSync returns rows into RS_Check. The overload
                    // without a Recordset is used further down for statements that only change
                    // data.
                    DAL_PRILEREN.FireSql_DataSync(Str, ref RS_Check, ref rows_effected, ref err_flag, ref err_desc);
                    if (err_flag != 0) goto errr;
                    // When such a sign-on already exists, this row is not sent. It is recorded in
                    // SIGN_ON_DETAIL_LOG on the server and then removed locally, so later runs do
                    // not pick it up again.
                    if (RS_Check.EOF == false) {
                        // OPRLOG_LOG is one quoted literal made of CrDate, the machine code and a
                        // fixed reason, joined by commas. Only a subset of the sign-on columns is
                        // logged, and LOCAL_TO_SERVER and TRANS_MODE are both written as 0.
                        Str = "  INSERT INTO SIGN_ON_DETAIL_LOG (SIGN_ON_CODE ,  SIGN_ON_EMP_CODE ,  SIGN_ON_MODE,  SIGN_ON_DUTY_NO ,  SIGN_ON_BA_RESULT ,  SIGN_ON_DATE , SIGN_ON_STATUS ,  OPRLOG ,  SIGN_ON_BAIMG_PATH,  SIGN_ON_BATIME ,  SIGN_ON_KIOSK_CODE,  SIGN_ON_KL_LINE, SIGN_ON_KL_LOC_TYPE ,  SIGN_ON_KL_LOC ,  LOCAL_TO_SERVER ,  TRANS_MODE ,  TRANS_TIME ,  OPRLOG_LOG ) " +
                         " VALUES ( '" + SIGN_ON_CODE + "','" + SIGN_ON_EMP_CODE + "','" + SIGN_ON_MODE + "','" + SIGN_ON_DUTY_NO + "','" + SIGN_ON_BA_RESULT + "','" + SIGN_ON_DATE.ToString("yyyy-MM-dd HH:mm:ss") + "', '" + SIGN_ON_STATUS + "','" + Oprlog + "','" + SIGN_ON_BAIMG_PATH + "','" + SIGN_ON_BATIME.ToString("HH:mm:ss") +
                         "','" + SIGN_ON_KIOSK_CODE + "','" + SIGN_ON_KL_LINE + "', '" + SIGN_ON_KL_LOC_TYPE + "','" + SIGN_ON_KL_LOC + "',0,0,'" + TRANS_TIME.ToString("yyyy-MM-dd HH:mm:ss") + "','" + CrDate.ToString("yyyy-MM-dd HH:mm:ss") + ", " + KIOSK.BLL.Globals.Machine_Code.ToString() + ", Offline Data delete in sync when dulicate' )";
                        // The log insert must succeed before the local delete runs. If it fails,
                        // the jump to errr leaves the local row in place for the next run.
                        DAL_PRILEREN.FireSql_DataSync(Str, ref rows_effected, ref err_flag, ref err_desc);
                        if (err_flag != 0) goto errr;

                        Str = " Delete from SIGN_ON_DETAIL WHERE SIGN_ON_CODE = " + SIGN_ON_CODE + " and SIGN_ON_EMP_CODE = '" + SIGN_ON_EMP_CODE + "' ";
                        // This delete runs on the local store through FireAccess_Off. It is keyed
                        // on SIGN_ON_CODE plus SIGN_ON_EMP_CODE, the same pair used by the server
                        // delete and the flag update below.
                        DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);
                        if (err_flag != 0) goto errr;
                    }
                    else
                    {
                        // No conflicting sign-on exists, so the row is copied to the server. A
                        // server row with the same code and employee is deleted first, so a retry
                        // after a partial run replaces the earlier copy instead of adding a second
                        // one.
                        RS_Check = new Recordset();
                        Str = " Select  SIGN_ON_CODE  FROM  SIGN_ON_DETAIL WHERE SIGN_ON_CODE = " + SIGN_ON_CODE + " and SIGN_ON_EMP_CODE = '" + SIGN_ON_EMP_CODE + "' ";
                        DAL_PRILEREN.FireSql_DataSync(Str, ref RS_Check, ref rows_effected, ref err_flag, ref err_desc);
                        if (err_flag != 0) goto errr;
                        // The server delete runs only when the lookup found a row, so the first
                        // transfer of a record issues just the insert.
                        if (RS_Check.EOF == false)
                        {
                            Str = " DELETE FROM  SIGN_ON_DETAIL WHERE SIGN_ON_CODE = " + SIGN_ON_CODE + " and SIGN_ON_EMP_CODE = '" + SIGN_ON_EMP_CODE + "' ";
                            DAL_PRILEREN.FireSql_DataSync(Str, ref rows_effected, ref err_flag, ref err_desc);
                            if (err_flag != 0) goto errr;
                        }
                        /* ============   INSERT =================================*/
                        Str = " INSERT INTO SIGN_ON_DETAIL ( SIGN_ON_CODE,SIGN_ON_EMP_CODE,SIGN_ON_LINE_NUMBER,   SIGN_ON_LOC_TYPE,SIGN_ON_LOCATION,SIGN_ON_MODE,SIGN_ON_DUTY_NO,SIGN_ON_BIOMETRIC_CHECK,SIGN_ON_BA_RESULT,SIGN_ON_DUTY_DETAILS_CONF,SIGN_ON_CIRCULAR_ASSU,   SIGN_ON_CUTION_ORDER_ASSU,SIGN_ON_SAFETY_EVENTS_DAY,SIGN_ON_KIT_BAG_CONF,SIGN_ON_MOBILE_POUCH_CONF,SIGN_ON_TETRA_ID,SIGN_ON_TETRA_LOCATION,   SIGN_ON_TETRA_STATUS,SIGN_ON_TETRA_REMARK,SIGN_ON_KEY_DESC,SIGN_ON_ISCARRYING_LOGBOOK,SIGN_ON_TIDID,SIGN_ON_TRAIN_DETAILS_CONF,SIGN_ON_DATE,SIGN_ON_STATUS,OPRLOG,   SIGN_ON_DLY_OBS,SIGN_ON_KEY_NO,SIGN_ON_KEY_TYPE,SIGN_ON_THUMBIMG_PATH,SIGN_ON_BAIMG_PATH,SIGN_ON_BATIME,SIGN_ON_Mascon_key1,SIGN_ON_Mascon_key2,   SIGN_ON_Square_key1,SIGN_ON_Square_key2,SIGN_ON_PSL_key1,SIGN_ON_PSL_key2,SIGN_ON_ATP_key1,SIGN_ON_ATP_key2,   SIGN_ON_SCHEDULE_ON_TIME,SIGN_ON_USER_LOC_TYPE,SIGN_ON_USER_LOCATION,SIGN_ON_Mascon_key_FLAG,   SIGN_ON_Square_key_FLAG,SIGN_ON_PSL_key_FLAG,SIGN_ON_ATP_key_FLAG,SIGN_ON_MACINE_ID,SIGN_ON_CAL_ON,SIGN_ON_BA_RECORD_NO,SIGN_ON_BA_SRNO,   SIGN_ON_RES_CHAR,SIGN_ON_EXHALE_VOL,SIGN_ON_EXHALE_TIME,SIGN_ON_FULL_RES,SIGN_ON_BA_APP_BY,SIGN_ON_BA_APP_DATETIME,SIGN_ON_REQ_APP_BY,   SIGN_ON_REQ_APP_DATETIME,SIGN_ON_BA_REMARK,SIGN_ON_REMARK,SIGN_ON_KIOSK_CODE,SIGN_ON_KL_LINE,SIGN_ON_KL_LOC_TYPE,SIGN_ON_KL_LOC,SIGN_ON_TRAIN_FITNESS ,LOCAL_TO_SERVER,TRANS_TIME,TRANS_MODE ) " +
                        " Values  (  '" + SIGN_ON_CODE + "','" + SIGN_ON_EMP_CODE + "','" + SIGN_ON_LINE_NUMBER + "',  '" + SIGN_ON_LOC_TYPE + "','" + SIGN_ON_LOCATION + "','" + SIGN_ON_MODE + "','" + SIGN_ON_DUTY_NO + "','" + SIGN_ON_BIOMETRIC_CHECK +
                        "','" + SIGN_ON_BA_RESULT + "','" + SIGN_ON_DUTY_DETAILS_CONF + "','" + SIGN_ON_CIRCULAR_ASSU + "',  '" + SIGN_ON_CUTION_ORDER_ASSU + "','" + SIGN_ON_SAFETY_EVENTS_DAY + "','" + SIGN_ON_KIT_BAG_CONF + "','" + SIGN_ON_MOBILE_POUCH_CONF +
                        "','" + SIGN_ON_TETRA_ID + "','" + SIGN_ON_TETRA_LOCATION + "',  '" + SIGN_ON_TETRA_STATUS + "','" + SIGN_ON_TETRA_REMARK + "','" + SIGN_ON_KEY_DESC + "','" + SIGN_ON_ISCARRYING_LOGBOOK + "','" + SIGN_ON_TIDID +
                        "','" + SIGN_ON_TRAIN_DETAILS_CONF + "','" + SIGN_ON_DATE.ToString("yyyy-MM-dd") + "','" + SIGN_ON_STATUS + "','" + Oprlog + "',  '" + SIGN_ON_DLY_OBS + "','" + SIGN_ON_KEY_NO + "','" + SIGN_ON_KEY_TYPE + "','" + SIGN_ON_THUMBIMG_PATH + "','" + SIGN_ON_BAIMG_PATH +
                        "','" + SIGN_ON_BATIME.ToString("HH:mm:ss") + "','" + SIGN_ON_Mascon_key1 + "','" + SIGN_ON_Mascon_key2 + "',  '" + SIGN_ON_Square_key1 + "','" + SIGN_ON_Square_key2 + "','" + SIGN_ON_PSL_key1 + "','" + SIGN_ON_PSL_key2 +
                        "','" + SIGN_ON_ATP_key1 + "','" + SIGN_ON_ATP_key2 + "',  '" + SIGN_ON_SCHEDULE_ON_TIME + "','" + SIGN_ON_USER_LOC_TYPE + "','" + SIGN_ON_USER_LOCATION + "','" + SIGN_ON_Mascon_key_FLAG +
                        "',  '" + SIGN_ON_Square_key_FLAG + "','" + SIGN_ON_PSL_key_FLAG + "','" + SIGN_ON_ATP_key_FLAG + "','" + SIGN_ON_MACINE_ID + "','" + SIGN_ON_CAL_ON.ToString("yyyy-MM-dd") + "','" + SIGN_ON_BA_RECORD_NO + "','" + SIGN_ON_BA_SRNO + "',  '" + SIGN_ON_RES_CHAR +
                        "','" + SIGN_ON_EXHALE_VOL + "','" + SIGN_ON_EXHALE_TIME + "','" + SIGN_ON_FULL_RES + "','" + SIGN_ON_BA_APP_BY + "','" + SIGN_ON_BA_APP_DATETIME.ToString("yyyy-MM-dd") + "','" + SIGN_ON_REQ_APP_BY + "',  '" + SIGN_ON_REQ_APP_DATETIME.ToString("yyyy-MM-dd") +
                        "','" + SIGN_ON_BA_REMARK + "','" + SIGN_ON_REMARK + "','" + SIGN_ON_KIOSK_CODE + "','" + SIGN_ON_KL_LINE + "','" + SIGN_ON_KL_LOC_TYPE + "','" + SIGN_ON_KL_LOC + "','" + SIGN_ON_TRAIN_FITNESS.ToString("yyyy-MM-dd") + "',1,'" + CrDate.ToString("yyyy-MM-dd HH:mm:ss") + "',0 );";

                        // The insert writes LOCAL_TO_SERVER 1, TRANS_MODE 0 and CrDate as
                        // TRANS_TIME on the server. SIGN_ON_DATE is written as a date only and
                        // BATIME as a time only.
                        DAL_PRILEREN.FireSql_DataSync(Str, ref rows_effected, ref err_flag, ref err_desc);
                        if (err_flag != 0) goto errr;
                        /*=============================  Image Server move  =========================================*/
                            if (!string.IsNullOrEmpty(SIGN_ON_BAIMG_PATH) && System.IO.File.Exists(KIOSK.BLL.Globals.MachineDtl[4].ToString() + SIGN_ON_BAIMG_PATH.ToString()))
                            {
                                // The image is read from the folder in Globals.MachineDtl[4]
                                // joined with the stored relative path. This happens only when the
                                // path is not empty and the file exists, so a missing file is
                                // skipped without setting err_flag.
                                imageArray = System.IO.File.ReadAllBytes(KIOSK.BLL.Globals.MachineDtl[4].ToString()+SIGN_ON_BAIMG_PATH.ToString());
                                // The bytes are sent as base64 text. The target is MachineDtl[5]
                                // plus KioskImg/ plus the same relative path, so the server copy
                                // keeps the local folder layout.
                                base64ImageRepresentation = Convert.ToBase64String(imageArray);
                                UploadImage(base64ImageRepresentation, KIOSK.BLL.Globals.MachineDtl[5].ToString() + "KioskImg/" + SIGN_ON_BAIMG_PATH.ToString(), ref err_flag, ref err_desc);
                                // UploadImage reports failure through err_flag like the database
                                // calls do. A failed upload jumps to errr before the local flag is
                                // set, so both the row and its image are retried on the next run.
                                if (err_flag != 0) goto errr;
                            }
                        /*=========== Update LOCAL_TO_SERVER = 1 =============*/
                        Str = " UPDATE  SIGN_ON_DETAIL SET LOCAL_TO_SERVER = 1 WHERE SIGN_ON_CODE = " + SIGN_ON_CODE + " and SIGN_ON_EMP_CODE = '" + SIGN_ON_EMP_CODE + "' ";
                        // Setting LOCAL_TO_SERVER to 1 locally is the last step for the row. Doing
                        // it after the server insert and the upload is what keeps a failed row in
                        // the next run's query.
                        DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);
                        if (err_flag != 0) goto errr;
                    }
                
                // MoveNext advances in both branches, including after the local row was deleted in
                // the duplicate branch.
                RS_select.MoveNext();
            }
            }/*=================================   End   ====================================*/
            System.Windows.Forms.Application.DoEvents();
            /***************** SIGN_OFF_DETAIL *********************/

            RS_select = new Recordset();
            // The sign-off query follows the sign-on pattern: unsent rows for this kiosk line and
            // machine with SIGN_OFF_STATUS 3 or 6. SIGN_OFF_BATIME is selected as formatted text
            // under the alias BATIME, reusing the alias name from the sign-on pass.
            Str = " Select SIGN_OFF_CODE,SIGN_OFF_EMP_CODE,SIGN_OFF_LINE_NO,SIGN_OFF_LOC,SIGN_OFF_MODE,SIGN_OFF_DUTY_NO,SIGN_OFF_BIO_CHECK,SIGN_OFF_BA_RESULT,  ";
            Str = Str + " SIGN_OFF_DUTY_DTL_CONF,SIGN_OFF_PLA_TRIP_DTL,SIGN_OFF_DEV,SIGN_OFF_DEV_KM,SIGN_OFF_TEST_TRIP_DTL,SIGN_OFF_TEST_TRIP_LOC,SIGN_OFF_TEST_TRIP_KM,  ";
            Str = Str + " SIGN_OFF_TRAI_TRIP_DTL,SIGN_OFF_TRAI_TRIP_LOC,SIGN_OFF_TRAI_TRIP_KM,SIGN_OFF_TETRA_DTL,SIGN_OFF_KEY_DTL,SIGN_OFF_LOG_BOOK_CONF,SIGN_OFF_TSDID,  ";
            Str = Str + " SIGN_OFF_NEXT_DUTY_DTL_CONF,SIGN_OFF_CONF,SIGN_OFF_DATE,SIGN_OFF_STATUS,OPRLOG,SIGN_OFF_DEV_STR_LOC,SIGN_OFF_DEV_END_LOC,SIGN_OFF_LINE_DEF,  ";
            Str = Str + " SIGN_OFF_LINE_DEF_DESC,SIGN_OFF_OBSERV,SIGN_OFF_OBSERV_DESC,SIGN_OFF_LOC_TYPE,SIGN_OFF_THUMBIMG_PATH,SIGN_OFF_BAIMG_PATH,Format(SIGN_OFF_BATIME,'HH:mm:ss') as BATIME,  ";
            Str = Str + " SIGN_OFF_NEXTDUTY_ACK,SIGN_OFF_SCHEDULE_OFF_TIME,SIGN_OFF_DEV_STR_TIME,SIGN_OFF_DEV_END_TIME,SIGN_OFF_TEST_LINE,SIGN_OFF_TEST_LINE_DATE,  ";
            Str = Str + " SIGN_OFF_TEST_LINE_STR_LOC,SIGN_OFF_TEST_LINE_END_LOC,SIGN_OFF_TEST_LINE_KM,SIGN_OFF_TEST_LINE_STR_TIME,SIGN_OFF_TEST_LINE_END_TIME,SIGN_OFF_TEST_DEPO,  ";
            Str = Str + " SIGN_OFF_TEST_DEPO_DATE,SIGN_OFF_TEST_DEPO_STR_TIME,SIGN_OFF_TEST_DEPO_END_TIME,SIGN_OFF_TEST_DEPO_LOC,SIGN_OFF_TEST_DEPO_KM,SIGN_OFF_TEST_DEPO_REM,  ";
            Str = Str + " SIGN_OFF_TRAI_LINE,SIGN_OFF_TRAI_LINE_STR_LOC,SIGN_OFF_TRAI_LINE_END_LOC,SIGN_OFF_TRAI_LINE_KM,SIGN_OFF_TRAI_LINE_REM,SIGN_OFF_TRAI_LINE_BATCHNO,  ";
            Str = Str + " SIGN_OFF_TRAI_LINE_NO,SIGN_OFF_TRAI_LINE_TYPE,SIGN_OFF_TRAI_LINE_STR_TIME,SIGN_OFF_TRAI_LINE_END_TIME,SIGN_OFF_TRAI_LINE_DATE,SIGN_OFF_TRAI_DEPO,  ";
            Str = Str + " SIGN_OFF_TRAI_DEPO_DATE,SIGN_OFF_TRAI_DEPO_STR_TIME,SIGN_OFF_TRAI_DEPO_END_TIME,SIGN_OFF_TRAI_DEPO_LOC,SIGN_OFF_TRAI_DEPO_KM,SIGN_OFF_TRAI_DEPO_REM,  ";
            Str = Str + " SIGN_OFF_TRAI_DEPO_BATCHNO,SIGN_OFF_TRAI_DEPO_NO,SIGN_OFF_TRAI_DEPO_TYPE,SIGN_OFF_ON_CODE,SIGN_OFF_USER_LOC_TYPE,SIGN_OFF_USER_LOCATION,SIGN_OFF_MACINE_ID,  ";
            Str = Str + " SIGN_OFF_CAL_ON,SIGN_OFF_BA_RECORD_NO,SIGN_OFF_BA_SRNO,SIGN_OFF_RES_CHAR,SIGN_OFF_EXHALE_VOL,SIGN_OFF_EXHALE_TIME,SIGN_OFF_FULL_RES,SIGN_OFF_BA_APP_BY,  ";
            Str = Str + " SIGN_OFF_BA_APP_DATETIME,SIGN_OFF_REQ_APP_BY,SIGN_OFF_REQ_APP_DATETIME,SIGN_OFF_TETRA_ID,SIGN_OFF_TETRA_LOCATIOFF,SIGN_OFF_TETRA_STATUS,SIGN_OFF_TETRA_REMARK,  ";
            Str = Str + " SIGN_OFF_KEY_DESC,SIGN_OFF_Mascon_key_FLAG,SIGN_OFF_Square_key_FLAG,SIGN_OFF_PSL_key_FLAG,SIGN_OFF_ATP_key_FLAG,SIGN_OFF_Mascon_key1,SIGN_OFF_Mascon_key2,  ";
            Str = Str + " SIGN_OFF_Square_key1,SIGN_OFF_Square_key2,SIGN_OFF_PSL_key1,SIGN_OFF_PSL_key2,SIGN_OFF_ATP_key1,SIGN_OFF_ATP_key2,SIGN_OFF_ISCARRYING_LOGBOOK,  ";
            Str = Str + " SIGN_OFF_REMARK,SIGN_OFF_TRAI_LINE_TRIPNO,SIGN_OFF_TEST_LINE_TRIPNO,SIGN_OFF_TRAI_LINE_STATUS,SIGN_OFF_TRAI_DEPO_STATUS,SIGN_OFF_TEST_LINE_STATUS,  ";
            Str = Str + " SIGN_OFF_TEST_DEPO_STATUS,SIGN_OFF_BA_REMARK,SIGN_OFF_KIOSK_CODE,SIGN_OFF_KL_LINE,SIGN_OFF_KL_LOC_TYPE,SIGN_OFF_KL_LOC,TRANS_TIME  FROM  SIGN_OFF_DETAIL WHERE LOCAL_TO_SERVER = 0 and TRANS_MODE = 0 and  " +
                " SIGN_OFF_KL_LINE = " + KIOSK.BLL.Globals.Kiosk_Line_Code.ToString() + "   and SIGN_OFF_KIOSK_CODE = " + KIOSK.BLL.Globals.Machine_Code.ToString() + " and SIGN_OFF_STATUS in(3,6)  ";
            DAL_PRILEREN.FireAccess_Off(Str, ref RS_select, ref err_flag, ref err_desc);
            // An error here abandons the sign-off pass and every later pass. Sign-on rows already
            // sent keep their LOCAL_TO_SERVER = 1.
            if (err_flag != 0) goto errr;
            if (RS_select.EOF == false) {
            lblSyncTable.Text = "Local To server Sign OFF Total Record =" + RS_select.RecordCount.ToString();
            // RecordSync is reset for this pass, so the label count starts again at /1.
            RecordSync = 0;
            System.Windows.Forms.Application.DoEvents();
            while (RS_select.EOF == false)
            {
                RecordSync++; lblSyncTable.Text = "Local To server Sign OFF Total Record  =" + RS_select.RecordCount.ToString() + "/" + RecordSync.ToString(); System.Windows.Forms.Application.DoEvents();
                // CrDate is reread for each sign-off row, as in the sign-on pass, and stamps both
                // the server copy and OPRLOG_LOG.
                CrDate = cn.GetCrDate();

                // Sign-off values are declared inside the loop body, so each row starts with fresh
                // locals. Every one of them is assigned below before it is used.
                string SIGN_OFF_CODE; string SIGN_OFF_EMP_CODE; string SIGN_OFF_LINE_NO; string SIGN_OFF_LOC; string SIGN_OFF_MODE; string SIGN_OFF_DUTY_NO;
                string SIGN_OFF_BIO_CHECK; string SIGN_OFF_BA_RESULT; string SIGN_OFF_DUTY_DTL_CONF; string SIGN_OFF_PLA_TRIP_DTL; string SIGN_OFF_DEV; string SIGN_OFF_DEV_KM;
                string SIGN_OFF_TEST_TRIP_DTL; string SIGN_OFF_TEST_TRIP_LOC; string SIGN_OFF_TEST_TRIP_KM; string SIGN_OFF_TRAI_TRIP_DTL; string SIGN_OFF_TRAI_TRIP_LOC; string SIGN_OFF_TRAI_TRIP_KM; string SIGN_OFF_TETRA_DTL;
                string SIGN_OFF_KEY_DTL; string SIGN_OFF_LOG_BOOK_CONF; string SIGN_OFF_TSDID; string SIGN_OFF_NEXT_DUTY_DTL_CONF; string SIGN_OFF_CONF; DateTime SIGN_OFF_DATE;
                string SIGN_OFF_STATUS; string SIGN_OFF_DEV_STR_LOC; string SIGN_OFF_DEV_END_LOC; string SIGN_OFF_LINE_DEF; string SIGN_OFF_LINE_DEF_DESC; string SIGN_OFF_OBSERV;
                string SIGN_OFF_OBSERV_DESC; string SIGN_OFF_LOC_TYPE; string SIGN_OFF_THUMBIMG_PATH; string SIGN_OFF_BAIMG_PATH; DateTime SIGN_OFF_BATIME; string SIGN_OFF_NEXTDUTY_ACK; DateTime SIGN_OFF_SCHEDULE_OFF_TIME;
                DateTime SIGN_OFF_DEV_STR_TIME; DateTime SIGN_OFF_DEV_END_TIME; string SIGN_OFF_TEST_LINE; DateTime SIGN_OFF_TEST_LINE_DATE; string SIGN_OFF_TEST_LINE_STR_LOC;
                string SIGN_OFF_TEST_LINE_END_LOC; string SIGN_OFF_TEST_LINE_KM; DateTime SIGN_OFF_TEST_LINE_STR_TIME; DateTime SIGN_OFF_TEST_LINE_END_TIME; string SIGN_OFF_TEST_DEPO; DateTime SIGN_OFF_TEST_DEPO_DATE; DateTime SIGN_OFF_TEST_DEPO_STR_TIME; DateTime SIGN_OFF_TEST_DEPO_END_TIME;
                string SIGN_OFF_TEST_DEPO_LOC; string SIGN_OFF_TEST_DEPO_KM; string SIGN_OFF_TEST_DEPO_REM; string SIGN_OFF_TRAI_LINE; string SIGN_OFF_TRAI_LINE_STR_LOC; string SIGN_OFF_TRAI_LINE_END_LOC;
                string SIGN_OFF_TRAI_LINE_KM; string SIGN_OFF_TRAI_LINE_REM; string SIGN_OFF_TRAI_LINE_BATCHNO; string SIGN_OFF_TRAI_LINE_NO; string SIGN_OFF_TRAI_LINE_TYPE;
                DateTime SIGN_OFF_TRAI_LINE_STR_TIME; DateTime SIGN_OFF_TRAI_LINE_END_TIME; DateTime SIGN_OFF_TRAI_LINE_DATE; string SIGN_OFF_TRAI_DEPO; DateTime SIGN_OFF_TRAI_DEPO_DATE; DateTime SIGN_OFF_TRAI_DEPO_STR_TIME;
                DateTime SIGN_OFF_TRAI_DEPO_END_TIME; string SIGN_OFF_TRAI_DEPO_LOC; string SIGN_OFF_TRAI_DEPO_KM; string SIGN_OFF_TRAI_DEPO_REM;
                string SIGN_OFF_TRAI_DEPO_BATCHNO; string SIGN_OFF_TRAI_DEPO_NO; string SIGN_OFF_TRAI_DEPO_TYPE; string SIGN_OFF_ON_CODE; string SIGN_OFF_USER_LOC_TYPE;
                string SIGN_OFF_USER_LOCATION; string SIGN_OFF_MACINE_ID; DateTime SIGN_OFF_CAL_ON; string SIGN_OFF_BA_RECORD_NO; string SIGN_OFF_BA_SRNO;
                string SIGN_OFF_RES_CHAR; string SIGN_OFF_EXHALE_VOL; string SIGN_OFF_EXHALE_TIME; string SIGN_OFF_FULL_RES; string SIGN_OFF_BA_APP_BY; DateTime SIGN_OFF_BA_APP_DATETIME;
                string SIGN_OFF_REQ_APP_BY; DateTime SIGN_OFF_REQ_APP_DATETIME; string SIGN_OFF_TETRA_ID; string SIGN_OFF_TETRA_LOCATIOFF; string SIGN_OFF_TETRA_STATUS; string SIGN_OFF_TETRA_REMARK;
                string SIGN_OFF_KEY_DESC; string SIGN_OFF_Mascon_key_FLAG; string SIGN_OFF_Square_key_FLAG; string SIGN_OFF_PSL_key_FLAG; string SIGN_OFF_ATP_key_FLAG;
                string SIGN_OFF_Mascon_key1; string SIGN_OFF_Mascon_key2; string SIGN_OFF_Square_key1; string SIGN_OFF_Square_key2; string SIGN_OFF_PSL_key1; string SIGN_OFF_PSL_key2;
                string SIGN_OFF_ATP_key1; string SIGN_OFF_ATP_key2; string SIGN_OFF_ISCARRYING_LOGBOOK; string SIGN_OFF_REMARK; string SIGN_OFF_TRAI_LINE_TRIPNO; string SIGN_OFF_TEST_LINE_TRIPNO;
                string SIGN_OFF_TRAI_LINE_STATUS; string SIGN_OFF_TRAI_DEPO_STATUS; string SIGN_OFF_TEST_LINE_STATUS; string SIGN_OFF_TEST_DEPO_STATUS; string SIGN_OFF_BA_REMARK;
                string SIGN_OFF_KIOSK_CODE; string SIGN_OFF_KL_LINE; string SIGN_OFF_KL_LOC_TYPE; string SIGN_OFF_KL_LOC;

                // Text columns are read with ToString, which turns nulls into empty strings. Trip,
                // tetra, key, observation and remark texts are escaped because they sit inside
                // quoted literals.
                SIGN_OFF_CODE = RS_select["SIGN_OFF_CODE"].ToString();
                SIGN_OFF_EMP_CODE = RS_select["SIGN_OFF_EMP_CODE"].ToString();
                SIGN_OFF_LINE_NO = RS_select["SIGN_OFF_LINE_NO"].ToString();
                SIGN_OFF_LOC = RS_select["SIGN_OFF_LOC"].ToString();
                SIGN_OFF_MODE = RS_select["SIGN_OFF_MODE"].ToString();
                SIGN_OFF_DUTY_NO = RS_select["SIGN_OFF_DUTY_NO"].ToString();
                SIGN_OFF_BIO_CHECK = RS_select["SIGN_OFF_BIO_CHECK"].ToString();
                SIGN_OFF_BA_RESULT = RS_select["SIGN_OFF_BA_RESULT"].ToString();
                SIGN_OFF_DUTY_DTL_CONF = RS_select["SIGN_OFF_DUTY_DTL_CONF"].ToString();
                SIGN_OFF_PLA_TRIP_DTL = EscapeSqlText(RS_select["SIGN_OFF_PLA_TRIP_DTL"].ToString());
                SIGN_OFF_DEV = RS_select["SIGN_OFF_DEV"].ToString();
                SIGN_OFF_DEV_KM = RS_select["SIGN_OFF_DEV_KM"].ToString();
                SIGN_OFF_TEST_TRIP_DTL = EscapeSqlText(RS_select["SIGN_OFF_TEST_TRIP_DTL"].ToString());
                SIGN_OFF_TEST_TRIP_LOC = RS_select["SIGN_OFF_TEST_TRIP_LOC"].ToString();
                SIGN_OFF_TEST_TRIP_KM = RS_select["SIGN_OFF_TEST_TRIP_KM"].ToString();
                SIGN_OFF_TRAI_TRIP_DTL = EscapeSqlText(RS_select["SIGN_OFF_TRAI_TRIP_DTL"].ToString());
                SIGN_OFF_TRAI_TRIP_LOC = RS_select["SIGN_OFF_TRAI_TRIP_LOC"].ToString();
                SIGN_OFF_TRAI_TRIP_KM = RS_select["SIGN_OFF_TRAI_TRIP_KM"].ToString();
                SIGN_OFF_TETRA_DTL = EscapeSqlText(RS_select["SIGN_OFF_TETRA_DTL"].ToString());
                SIGN_OFF_KEY_DTL = EscapeSqlText(RS_select["SIGN_OFF_KEY_DTL"].ToString());
                SIGN_OFF_LOG_BOOK_CONF = RS_select["SIGN_OFF_LOG_BOOK_CONF"].ToString();
                SIGN_OFF_TSDID = RS_select["SIGN_OFF_TSDID"].ToString();
                SIGN_OFF_NEXT_DUTY_DTL_CONF = RS_select["SIGN_OFF_NEXT_DUTY_DTL_CONF"].ToString();
                SIGN_OFF_CONF = RS_select["SIGN_OFF_CONF"].ToString();

                // SIGN_OFF_DATE is cast without a blank check, so a null value throws here.
                SIGN_OFF_DATE = (DateTime)RS_select["SIGN_OFF_DATE"];

                SIGN_OFF_STATUS = RS_select["SIGN_OFF_STATUS"].ToString();
                // The shared Oprlog now carries this sign-off row's OPRLOG into the server insert
                // or log insert.
                Oprlog = RS_select["OPRLOG"].ToString();
                SIGN_OFF_DEV_STR_LOC = RS_select["SIGN_OFF_DEV_STR_LOC"].ToString();
                SIGN_OFF_DEV_END_LOC = RS_select["SIGN_OFF_DEV_END_LOC"].ToString();
                SIGN_OFF_LINE_DEF = RS_select["SIGN_OFF_LINE_DEF"].ToString();
                SIGN_OFF_LINE_DEF_DESC = EscapeSqlText(RS_select["SIGN_OFF_LINE_DEF_DESC"].ToString());
                SIGN_OFF_OBSERV = RS_select["SIGN_OFF_OBSERV"].ToString();
                SIGN_OFF_OBSERV_DESC = EscapeSqlText(RS_select["SIGN_OFF_OBSERV_DESC"].ToString());
                SIGN_OFF_LOC_TYPE = RS_select["SIGN_OFF_LOC_TYPE"].ToString();
                SIGN_OFF_THUMBIMG_PATH = RS_select["SIGN_OFF_THUMBIMG_PATH"].ToString();
                SIGN_OFF_BAIMG_PATH = RS_select["SIGN_OFF_BAIMG_PATH"].ToString();

                // BATIME is handled as in the sign-on pass: parsed from HH:mm:ss text, or set to
                // 1900-01-01 00:00:00 when blank.
                if (string.IsNullOrEmpty(RS_select["BATIME"].ToString()) == false) { SIGN_OFF_BATIME = DateTime.ParseExact(RS_select["BATIME"].ToString(), "HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture); }
                else { SIGN_OFF_BATIME = Convert.ToDateTime("1900-01-01 00:00:00"); }

                SIGN_OFF_NEXTDUTY_ACK = RS_select["SIGN_OFF_NEXTDUTY_ACK"].ToString();
                // Every optional time column below defaults to 1900-01-01 when blank. Times are
                // written later with HH:mm:ss and dates with yyyy-MM-dd. A blank schedule,
                // deviation, test or training time therefore reaches the server as 00:00:00, and a
                // blank date as 1900-01-01.
                if (string.IsNullOrEmpty(RS_select["SIGN_OFF_SCHEDULE_OFF_TIME"].ToString())) SIGN_OFF_SCHEDULE_OFF_TIME = Convert.ToDateTime("1900-01-01"); else SIGN_OFF_SCHEDULE_OFF_TIME = (DateTime)RS_select["SIGN_OFF_SCHEDULE_OFF_TIME"];
                if (string.IsNullOrEmpty(RS_select["SIGN_OFF_DEV_STR_TIME"].ToString())) SIGN_OFF_DEV_STR_TIME = Convert.ToDateTime("1900-01-01"); else SIGN_OFF_DEV_STR_TIME = (DateTime)RS_select["SIGN_OFF_DEV_STR_TIME"];
                if (string.IsNullOrEmpty(RS_select["SIGN_OFF_DEV_END_TIME"].ToString())) SIGN_OFF_DEV_END_TIME = Convert.ToDateTime("1900-01-01"); else SIGN_OFF_DEV_END_TIME = (DateTime)RS_select["SIGN_OFF_DEV_END_TIME"];
                SIGN_OFF_TEST_LINE = RS_select["SIGN_OFF_TEST_LINE"].ToString();
                if (string.IsNullOrEmpty(RS_select["SIGN_OFF_TEST_LINE_DATE"].ToString())) SIGN_OFF_TEST_LINE_DATE = Convert.ToDateTime("1900-01-01"); else SIGN_OFF_TEST_LINE_DATE = (DateTime)RS_select["SIGN_OFF_TEST_LINE_DATE"];
                SIGN_OFF_TEST_LINE_STR_LOC = RS_select["SIGN_OFF_TEST_LINE_STR_LOC"].ToString();
                SIGN_OFF_TEST_LINE_END_LOC = RS_select["SIGN_OFF_TEST_LINE_END_LOC"].ToString();
                SIGN_OFF_TEST_LINE_KM = RS_select["SIGN_OFF_TEST_LINE_KM"].ToString();
                if (string.IsNullOrEmpty(RS_select["SIGN_OFF_TEST_LINE_STR_TIME"].ToString())) SIGN_OFF_TEST_LINE_STR_TIME = Convert.ToDateTime("1900-01-01"); else SIGN_OFF_TEST_LINE_STR_TIME = (DateTime)RS_select["SIGN_OFF_TEST_LINE_STR_TIME"];
                if (string.IsNullOrEmpty(RS_select["SIGN_OFF_TEST_LINE_END_TIME"].ToString())) SIGN_OFF_TEST_LINE_END_TIME = Convert.ToDateTime("1900-01-01"); else SIGN_OFF_TEST_LINE_END_TIME = (DateTime)RS_select["SIGN_OFF_TEST_LINE_END_TIME"];
                SIGN_OFF_TEST_DEPO = RS_select["SIGN_OFF_TEST_DEPO"].ToString();
                if (string.IsNullOrEmpty(RS_select["SIGN_OFF_TEST_DEPO_DATE"].ToString())) SIGN_OFF_TEST_DEPO_DATE = Convert.ToDateTime("1900-01-01"); else SIGN_OFF_TEST_DEPO_DATE = (DateTime)RS_select["SIGN_OFF_TEST_DEPO_DATE"];
                if (string.IsNullOrEmpty(RS_select["SIGN_OFF_TEST_DEPO_STR_TIME"].ToString())) SIGN_OFF_TEST_DEPO_STR_TIME = Convert.ToDateTime("1900-01-01"); else SIGN_OFF_TEST_DEPO_STR_TIME = (DateTime)RS_select["SIGN_OFF_TEST_DEPO_STR_TIME"];
                if (string.IsNullOrEmpty(RS_select["SIGN_OFF_TEST_DEPO_END_TIME"].ToString())) SIGN_OFF_TEST_DEPO_END_TIME = Convert.ToDateTime("1900-01-01"); else SIGN_OFF_TEST_DEPO_END_TIME = (DateTime)RS_select["SIGN_OFF_TEST_DEPO_END_TIME"];
                SIGN_OFF_TEST_DEPO_LOC = RS_select["SIGN_OFF_TEST_DEPO_LOC"].ToString();
                SIGN_OFF_TEST_DEPO_KM = RS_select["SIGN_OFF_TEST_DEPO_KM"].ToString();
                SIGN_OFF_TEST_DEPO_REM = EscapeSqlText(RS_select["SIGN_OFF_TEST_DEPO_REM"].ToString());
                SIGN_OFF_TRAI_LINE = RS_select["SIGN_OFF_TRAI_LINE"].ToString();
                SIGN_OFF_TRAI_LINE_STR_LOC = RS_select["SIGN_OFF_TRAI_LINE_STR_LOC"].ToString();
                SIGN_OFF_TRAI_LINE_END_LOC = RS_select["SIGN_OFF_TRAI_LINE_END_LOC"].ToString();
                SIGN_OFF_TRAI_LINE_KM = RS_select["SIGN_OFF_TRAI_LINE_KM"].ToString();
                SIGN_OFF_TRAI_LINE_REM = EscapeSqlText(RS_select["SIGN_OFF_TRAI_LINE_REM"].ToString());
                SIGN_OFF_TRAI_LINE_BATCHNO = RS_select["SIGN_OFF_TRAI_LINE_BATCHNO"].ToString();
                SIGN_OFF_TRAI_LINE_NO = RS_select["SIGN_OFF_TRAI_LINE_NO"].ToString();
                SIGN_OFF_TRAI_LINE_TYPE = RS_select["SIGN_OFF_TRAI_LINE_TYPE"].ToString();
                if (string.IsNullOrEmpty(RS_select["SIGN_OFF_TRAI_LINE_STR_TIME"].ToString())) SIGN_OFF_TRAI_LINE_STR_TIME = Convert.ToDateTime("1900-01-01"); else SIGN_OFF_TRAI_LINE_STR_TIME = (DateTime)RS_select["SIGN_OFF_TRAI_LINE_STR_TIME"];
                if (string.IsNullOrEmpty(RS_select["SIGN_OFF_TRAI_LINE_END_TIME"].ToString())) SIGN_OFF_TRAI_LINE_END_TIME = Convert.ToDateTime("1900-01-01"); else SIGN_OFF_TRAI_LINE_END_TIME = (DateTime)RS_select["SIGN_OFF_TRAI_LINE_END_TIME"];
                if (string.IsNullOrEmpty(RS_select["SIGN_OFF_TRAI_LINE_DATE"].ToString())) SIGN_OFF_TRAI_LINE_DATE = Convert.ToDateTime("1900-01-01"); else SIGN_OFF_TRAI_LINE_DATE = (DateTime)RS_select["SIGN_OFF_TRAI_LINE_DATE"];
                SIGN_OFF_TRAI_DEPO = RS_select["SIGN_OFF_TRAI_DEPO"].ToString();
                if (string.IsNullOrEmpty(RS_select["SIGN_OFF_TRAI_DEPO_DATE"].ToString())) SIGN_OFF_TRAI_DEPO_DATE = Convert.ToDateTime("1900-01-01"); else SIGN_OFF_TRAI_DEPO_DATE = (DateTime)RS_select["SIGN_OFF_TRAI_DEPO_DATE"];
                if (string.IsNullOrEmpty(RS_select["SIGN_OFF_TRAI_DEPO_STR_TIME"].ToString())) SIGN_OFF_TRAI_DEPO_STR_TIME = Convert.ToDateTime("1900-01-01"); else SIGN_OFF_TRAI_DEPO_STR_TIME = (DateTime)RS_select["SIGN_OFF_TRAI_DEPO_STR_TIME"];
                if (string.IsNullOrEmpty(RS_select["SIGN_OFF_TRAI_DEPO_END_TIME"].ToString())) SIGN_OFF_TRAI_DEPO_END_TIME = Convert.ToDateTime("1900-01-01"); else SIGN_OFF_TRAI_DEPO_END_TIME = (DateTime)RS_select["SIGN_OFF_TRAI_DEPO_END_TIME"];
                // A blank training depot location is sent as 0 instead of an empty string.
                SIGN_OFF_TRAI_DEPO_LOC = string.IsNullOrEmpty(RS_select["SIGN_OFF_TRAI_DEPO_LOC"].ToString())? "0": RS_select["SIGN_OFF_TRAI_DEPO_LOC"].ToString();
                SIGN_OFF_TRAI_DEPO_KM = RS_select["SIGN_OFF_TRAI_DEPO_KM"].ToString();
                SIGN_OFF_TRAI_DEPO_REM = EscapeSqlText(RS_select["SIGN_OFF_TRAI_DEPO_REM"].ToString());
                SIGN_OFF_TRAI_DEPO_BATCHNO = RS_select["SIGN_OFF_TRAI_DEPO_BATCHNO"].ToString();
                SIGN_OFF_TRAI_DEPO_NO = RS_select["SIGN_OFF_TRAI_DEPO_NO"].ToString();
                SIGN_OFF_TRAI_DEPO_TYPE = RS_select["SIGN_OFF_TRAI_DEPO_TYPE"].ToString();
                // SIGN_OFF_ON_CODE ties this sign-off to its sign-on. Both guards below use it to
                // look up matching server rows.
                SIGN_OFF_ON_CODE = RS_select["SIGN_OFF_ON_CODE"].ToString();
                SIGN_OFF_USER_LOC_TYPE = RS_select["SIGN_OFF_USER_LOC_TYPE"].ToString();
                SIGN_OFF_USER_LOCATION = RS_select["SIGN_OFF_USER_LOCATION"].ToString();
                SIGN_OFF_MACINE_ID = RS_select["SIGN_OFF_MACINE_ID"].ToString();

                if (string.IsNullOrEmpty(RS_select["SIGN_OFF_CAL_ON"].ToString())) SIGN_OFF_CAL_ON = Convert.ToDateTime("1900-01-01"); else SIGN_OFF_CAL_ON = (DateTime)RS_select["SIGN_OFF_CAL_ON"];
                SIGN_OFF_BA_RECORD_NO = RS_select["SIGN_OFF_BA_RECORD_NO"].ToString();
                SIGN_OFF_BA_SRNO = RS_select["SIGN_OFF_BA_SRNO"].ToString();
                SIGN_OFF_RES_CHAR = RS_select["SIGN_OFF_RES_CHAR"].ToString();
                SIGN_OFF_EXHALE_VOL = RS_select["SIGN_OFF_EXHALE_VOL"].ToString();
                SIGN_OFF_EXHALE_TIME = RS_select["SIGN_OFF_EXHALE_TIME"].ToString();
                SIGN_OFF_FULL_RES = EscapeSqlText(RS_select["SIGN_OFF_FULL_RES"].ToString());
                SIGN_OFF_BA_APP_BY = RS_select["SIGN_OFF_BA_APP_BY"].ToString();
                if (string.IsNullOrEmpty(RS_select["SIGN_OFF_BA_APP_DATETIME"].ToString())) SIGN_OFF_BA_APP_DATETIME = Convert.ToDateTime("1900-01-01"); else SIGN_OFF_BA_APP_DATETIME = (DateTime)RS_select["SIGN_OFF_BA_APP_DATETIME"];
                SIGN_OFF_REQ_APP_BY = RS_select["SIGN_OFF_REQ_APP_BY"].ToString();
                if (string.IsNullOrEmpty(RS_select["SIGN_OFF_REQ_APP_DATETIME"].ToString())) SIGN_OFF_REQ_APP_DATETIME = Convert.ToDateTime("1900-01-01"); else SIGN_OFF_REQ_APP_DATETIME = (DateTime)RS_select["SIGN_OFF_REQ_APP_DATETIME"];
                SIGN_OFF_TETRA_ID = RS_select["SIGN_OFF_TETRA_ID"].ToString();
                // The tetra location column keeps its LOCATIOFF spelling everywhere in this pass,
                // in the select, the indexer and the insert.
                SIGN_OFF_TETRA_LOCATIOFF = EscapeSqlText(RS_select["SIGN_OFF_TETRA_LOCATIOFF"].ToString());
                SIGN_OFF_TETRA_STATUS = RS_select["SIGN_OFF_TETRA_STATUS"].ToString();
                SIGN_OFF_TETRA_REMARK = EscapeSqlText(RS_select["SIGN_OFF_TETRA_REMARK"].ToString());
                SIGN_OFF_KEY_DESC = EscapeSqlText(RS_select["SIGN_OFF_KEY_DESC"].ToString());
                SIGN_OFF_Mascon_key_FLAG = RS_select["SIGN_OFF_Mascon_key_FLAG"].ToString();
                SIGN_OFF_Square_key_FLAG = RS_select["SIGN_OFF_Square_key_FLAG"].ToString();
                SIGN_OFF_PSL_key_FLAG = RS_select["SIGN_OFF_PSL_key_FLAG"].ToString();
                SIGN_OFF_ATP_key_FLAG = RS_select["SIGN_OFF_ATP_key_FLAG"].ToString();
                SIGN_OFF_Mascon_key1 = RS_select["SIGN_OFF_Mascon_key1"].ToString();
                SIGN_OFF_Mascon_key2 = RS_select["SIGN_OFF_Mascon_key2"].ToString();
                SIGN_OFF_Square_key1 = RS_select["SIGN_OFF_Square_key1"].ToString();
                SIGN_OFF_Square_key2 = RS_select["SIGN_OFF_Square_key2"].ToString();
                SIGN_OFF_PSL_key1 = RS_select["SIGN_OFF_PSL_key1"].ToString();
                SIGN_OFF_PSL_key2 = RS_select["SIGN_OFF_PSL_key2"].ToString();
                SIGN_OFF_ATP_key1 = RS_select["SIGN_OFF_ATP_key1"].ToString();
                SIGN_OFF_ATP_key2 = RS_select["SIGN_OFF_ATP_key2"].ToString();
                SIGN_OFF_ISCARRYING_LOGBOOK = RS_select["SIGN_OFF_ISCARRYING_LOGBOOK"].ToString();
                SIGN_OFF_REMARK = EscapeSqlText(RS_select["SIGN_OFF_REMARK"].ToString());
                SIGN_OFF_TRAI_LINE_TRIPNO = RS_select["SIGN_OFF_TRAI_LINE_TRIPNO"].ToString();
                SIGN_OFF_TEST_LINE_TRIPNO = RS_select["SIGN_OFF_TEST_LINE_TRIPNO"].ToString();
                SIGN_OFF_TRAI_LINE_STATUS = RS_select["SIGN_OFF_TRAI_LINE_STATUS"].ToString();
                SIGN_OFF_TRAI_DEPO_STATUS = RS_select["SIGN_OFF_TRAI_DEPO_STATUS"].ToString();
                SIGN_OFF_TEST_LINE_STATUS = RS_select["SIGN_OFF_TEST_LINE_STATUS"].ToString();
                SIGN_OFF_TEST_DEPO_STATUS = RS_select["SIGN_OFF_TEST_DEPO_STATUS"].ToString();
                SIGN_OFF_BA_REMARK = EscapeSqlText(RS_select["SIGN_OFF_BA_REMARK"].ToString());
                SIGN_OFF_KIOSK_CODE = RS_select["SIGN_OFF_KIOSK_CODE"].ToString();
                SIGN_OFF_KL_LINE = RS_select["SIGN_OFF_KL_LINE"].ToString();
                SIGN_OFF_KL_LOC_TYPE = RS_select["SIGN_OFF_KL_LOC_TYPE"].ToString();
                SIGN_OFF_KL_LOC = RS_select["SIGN_OFF_KL_LOC"].ToString();
                // TRANS_TIME holds the local value for the log inserts. The server copy of the row
                // is stamped with CrDate instead.
                TRANS_TIME = (DateTime)RS_select["TRANS_TIME"];

                /* ================ Guard  =================================*/ 
                 RS_Check = new Recordset();
                    // First guard: the matching sign-on must already be on the server, found by
                    // employee, line and SIGN_ON_CODE = SIGN_OFF_ON_CODE with status 3, 7 or 9.
                    // The sign-on pass runs earlier in this method, so a sign-on it inserted in
                    // this same run has already been written when this check runs.
                    Str = " Select  SIGN_ON_CODE  FROM  SIGN_ON_DETAIL WHERE SIGN_ON_EMP_CODE = '" + SIGN_OFF_EMP_CODE + "' and SIGN_ON_LINE_NUMBER = " + SIGN_OFF_LINE_NO +
                           " and   SIGN_ON_CODE = " + SIGN_OFF_ON_CODE + " and SIGN_ON_STATUS in(3,7,9) ";
                    DAL_PRILEREN.FireSql_DataSync(Str, ref RS_Check, ref rows_effected, ref err_flag, ref err_desc);
                    if (err_flag != 0) goto errr;
                    // No sign-on was found on the server. The sign-off is logged in
                    // SIGN_OFF_DETAIL_LOG with the SignON Not found reason and then deleted
                    // locally, so it is never sent.
                    if (RS_Check.EOF == true)
                    {
                        Str = "  INSERT INTO SIGN_OFF_DETAIL_LOG (SIGN_OFF_CODE ,  SIGN_OFF_EMP_CODE ,  SIGN_OFF_MODE ,  SIGN_OFF_DUTY_NO ,  SIGN_OFF_BA_RESULT ,   SIGN_OFF_DATE ,  SIGN_OFF_STATUS ,  OPRLOG ,  SIGN_OFF_BAIMG_PATH,  SIGN_OFF_BATIME ,  SIGN_OFF_ON_CODE ,   SIGN_OFF_MACINE_ID ,  SIGN_OFF_KIOSK_CODE ,  LOCAL_TO_SERVER ,  TRANS_MODE,  TRANS_TIME ,  OPRLOG_LOG )  " +
                            "  VALUES ( '" + SIGN_OFF_CODE + "','" + SIGN_OFF_EMP_CODE + "','" + SIGN_OFF_MODE + "','" + SIGN_OFF_DUTY_NO + "','" + SIGN_OFF_BA_RESULT + "',  '" + SIGN_OFF_DATE.ToString("yyyy-MM-dd HH:mm:ss") + "','" + SIGN_OFF_STATUS + "','" + Oprlog +
                            "','" + SIGN_OFF_BAIMG_PATH + "','" + SIGN_OFF_BATIME.ToString("HH:mm:ss") + "','" + SIGN_OFF_ON_CODE + "',  '" + SIGN_OFF_MACINE_ID + "','" + SIGN_OFF_KIOSK_CODE +
                            "',0,0,'" + TRANS_TIME.ToString("yyyy-MM-dd HH:mm:ss") + "', '" + CrDate.ToString("yyyy-MM-dd HH:mm:ss") + ", " + KIOSK.BLL.Globals.Machine_Code.ToString() + ", Offline data delete in sync when SignON Not found'  )";
                        // The log insert comes before the local delete, so a failure leaves the
                        // row in place for the next run.
                        DAL_PRILEREN.FireSql_DataSync(Str, ref rows_effected, ref err_flag, ref err_desc);
                        if (err_flag != 0) goto errr;

                        Str = " Delete From  SIGN_OFF_DETAIL WHERE SIGN_OFF_CODE = " + SIGN_OFF_CODE + "   and SIGN_OFF_EMP_CODE = '" + SIGN_OFF_EMP_CODE + "'  ";
                        DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);
                        if (err_flag != 0) goto errr;
                    }
                    else
                    {
                        // Second guard: looks for a sign-off on the server for the same employee,
                        // line and sign-on code with status 3, 6 or 9.
                        Str = " Select  SIGN_OFF_CODE  FROM  SIGN_OFF_DETAIL WHERE SIGN_OFF_EMP_CODE = '" + SIGN_OFF_EMP_CODE + "' and SIGN_OFF_LINE_NO = " + SIGN_OFF_LINE_NO +
                            " and   SIGN_OFF_ON_CODE = " + SIGN_OFF_ON_CODE + " and SIGN_OFF_STATUS in(3,6,9) ";
                        DAL_PRILEREN.FireSql_DataSync(Str, ref RS_Check, ref rows_effected, ref err_flag, ref err_desc);
                        if (err_flag != 0) goto errr;
                        // A match means the server already holds a sign-off for that sign-on. This
                        // one is logged with the duplicate reason and removed locally.
                        if (RS_Check.EOF == false)
                        {
                            Str = "  INSERT INTO SIGN_OFF_DETAIL_LOG (SIGN_OFF_CODE ,  SIGN_OFF_EMP_CODE ,  SIGN_OFF_MODE ,  SIGN_OFF_DUTY_NO ,  SIGN_OFF_BA_RESULT ,   SIGN_OFF_DATE ,  SIGN_OFF_STATUS ,  OPRLOG ,  SIGN_OFF_BAIMG_PATH,  SIGN_OFF_BATIME ,  SIGN_OFF_ON_CODE ,   SIGN_OFF_MACINE_ID ,  SIGN_OFF_KIOSK_CODE ,  LOCAL_TO_SERVER ,  TRANS_MODE,  TRANS_TIME ,  OPRLOG_LOG )  " +
                            "  VALUES ( '" + SIGN_OFF_CODE + "','" + SIGN_OFF_EMP_CODE + "','" + SIGN_OFF_MODE + "','" + SIGN_OFF_DUTY_NO + "','" + SIGN_OFF_BA_RESULT + "',  '" + SIGN_OFF_DATE.ToString("yyyy-MM-dd HH:mm:ss") + "','" + SIGN_OFF_STATUS + "','" + Oprlog +
                            "','" + SIGN_OFF_BAIMG_PATH + "','" + SIGN_OFF_BATIME.ToString("HH:mm:ss") + "','" + SIGN_OFF_ON_CODE + "',  '" + SIGN_OFF_MACINE_ID + "','" + SIGN_OFF_KIOSK_CODE +
                            "',0,0,'" + TRANS_TIME.ToString("yyyy-MM-dd HH:mm:ss") + "', '" + CrDate.ToString("yyyy-MM-dd HH:mm:ss") + ", " + KIOSK.BLL.Globals.Machine_Code.ToString() + ", Offline Data delete in sync when dulicate'  )";
                            DAL_PRILEREN.FireSql_DataSync(Str, ref rows_effected, ref err_flag, ref err_desc);
                            if (err_flag != 0) goto errr;

                            Str = " Delete From  SIGN_OFF_DETAIL WHERE SIGN_OFF_CODE = " + SIGN_OFF_CODE + "   and SIGN_OFF_EMP_CODE = '" + SIGN_OFF_EMP_CODE + "'  ";
                            // This local delete uses the same SIGN_OFF_CODE and employee pair as
                            // the server delete and flag update in the other branch.
                            DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);
                            if (err_flag != 0) goto errr;
                        }
                        else
                        {
                            // Neither guard matched. As in the sign-on pass, any server row with
                            // this code and employee is deleted, then the full row is inserted
                            // with LOCAL_TO_SERVER 1.
                            RS_Check = new Recordset();
                            Str = " Select  SIGN_OFF_CODE  FROM  SIGN_OFF_DETAIL WHERE SIGN_OFF_CODE = " + SIGN_OFF_CODE + "   and SIGN_OFF_EMP_CODE = '" + SIGN_OFF_EMP_CODE + "' ";
                            DAL_PRILEREN.FireSql_DataSync(Str, ref RS_Check, ref rows_effected, ref err_flag, ref err_desc);
                            if (err_flag != 0) goto errr;
                            if (RS_Check.EOF == false)
                            {
                                Str = " DELETE FROM  SIGN_OFF_DETAIL WHERE SIGN_OFF_CODE = " + SIGN_OFF_CODE + "    and SIGN_OFF_EMP_CODE = '" + SIGN_OFF_EMP_CODE + "' ";
                                DAL_PRILEREN.FireSql_DataSync(Str, ref rows_effected, ref err_flag, ref err_desc);
                                if (err_flag != 0) goto errr;
                            }
                            /* ===============================  Sign Off Insert ==============================*/
                            Str = " INSERT INTO SIGN_OFF_DETAIL ( SIGN_OFF_CODE,SIGN_OFF_EMP_CODE,SIGN_OFF_LINE_NO,SIGN_OFF_LOC,SIGN_OFF_MODE,SIGN_OFF_DUTY_NO,SIGN_OFF_BIO_CHECK,SIGN_OFF_BA_RESULT,  SIGN_OFF_DUTY_DTL_CONF,SIGN_OFF_PLA_TRIP_DTL,SIGN_OFF_DEV,SIGN_OFF_DEV_KM,SIGN_OFF_TEST_TRIP_DTL,SIGN_OFF_TEST_TRIP_LOC,SIGN_OFF_TEST_TRIP_KM,  SIGN_OFF_TRAI_TRIP_DTL,SIGN_OFF_TRAI_TRIP_LOC,SIGN_OFF_TRAI_TRIP_KM,SIGN_OFF_TETRA_DTL,SIGN_OFF_KEY_DTL,SIGN_OFF_LOG_BOOK_CONF,SIGN_OFF_TSDID,  SIGN_OFF_NEXT_DUTY_DTL_CONF,SIGN_OFF_CONF,SIGN_OFF_DATE,SIGN_OFF_STATUS,OPRLOG,SIGN_OFF_DEV_STR_LOC,SIGN_OFF_DEV_END_LOC,SIGN_OFF_LINE_DEF,  SIGN_OFF_LINE_DEF_DESC,SIGN_OFF_OBSERV,SIGN_OFF_OBSERV_DESC,SIGN_OFF_LOC_TYPE,SIGN_OFF_THUMBIMG_PATH,SIGN_OFF_BAIMG_PATH,SIGN_OFF_BATIME,  SIGN_OFF_NEXTDUTY_ACK,SIGN_OFF_SCHEDULE_OFF_TIME,SIGN_OFF_DEV_STR_TIME,SIGN_OFF_DEV_END_TIME,SIGN_OFF_TEST_LINE,SIGN_OFF_TEST_LINE_DATE,  SIGN_OFF_TEST_LINE_STR_LOC,SIGN_OFF_TEST_LINE_END_LOC,SIGN_OFF_TEST_LINE_KM,SIGN_OFF_TEST_LINE_STR_TIME,SIGN_OFF_TEST_LINE_END_TIME,SIGN_OFF_TEST_DEPO,  SIGN_OFF_TEST_DEPO_DATE,SIGN_OFF_TEST_DEPO_STR_TIME,SIGN_OFF_TEST_DEPO_END_TIME,SIGN_OFF_TEST_DEPO_LOC,SIGN_OFF_TEST_DEPO_KM,SIGN_OFF_TEST_DEPO_REM,  SIGN_OFF_TRAI_LINE,SIGN_OFF_TRAI_LINE_STR_LOC,SIGN_OFF_TRAI_LINE_END_LOC,SIGN_OFF_TRAI_LINE_KM,SIGN_OFF_TRAI_LINE_REM,SIGN_OFF_TRAI_LINE_BATCHNO,  SIGN_OFF_TRAI_LINE_NO,SIGN_OFF_TRAI_LINE_TYPE,SIGN_OFF_TRAI_LINE_STR_TIME,SIGN_OFF_TRAI_LINE_END_TIME,SIGN_OFF_TRAI_LINE_DATE,SIGN_OFF_TRAI_DEPO,  SIGN_OFF_TRAI_DEPO_DATE,SIGN_OFF_TRAI_DEPO_STR_TIME,SIGN_OFF_TRAI_DEPO_END_TIME,SIGN_OFF_TRAI_DEPO_LOC,SIGN_OFF_TRAI_DEPO_KM,SIGN_OFF_TRAI_DEPO_REM,  SIGN_OFF_TRAI_DEPO_BATCHNO,SIGN_OFF_TRAI_DEPO_NO,SIGN_OFF_TRAI_DEPO_TYPE,SIGN_OFF_ON_CODE,SIGN_OFF_USER_LOC_TYPE,SIGN_OFF_USER_LOCATION,SIGN_OFF_MACINE_ID,  SIGN_OFF_CAL_ON,SIGN_OFF_BA_RECORD_NO,SIGN_OFF_BA_SRNO,SIGN_OFF_RES_CHAR,SIGN_OFF_EXHALE_VOL,SIGN_OFF_EXHALE_TIME,SIGN_OFF_FULL_RES,SIGN_OFF_BA_APP_BY,  SIGN_OFF_BA_APP_DATETIME,SIGN_OFF_REQ_APP_BY,SIGN_OFF_REQ_APP_DATETIME,SIGN_OFF_TETRA_ID,SIGN_OFF_TETRA_LOCATIOFF,SIGN_OFF_TETRA_STATUS,SIGN_OFF_TETRA_REMARK,  SIGN_OFF_KEY_DESC,SIGN_OFF_Mascon_key_FLAG,SIGN_OFF_Square_key_FLAG,SIGN_OFF_PSL_key_FLAG,SIGN_OFF_ATP_key_FLAG,SIGN_OFF_Mascon_key1,SIGN_OFF_Mascon_key2,  SIGN_OFF_Square_key1,SIGN_OFF_Square_key2,SIGN_OFF_PSL_key1,SIGN_OFF_PSL_key2,SIGN_OFF_ATP_key1,SIGN_OFF_ATP_key2,SIGN_OFF_ISCARRYING_LOGBOOK,  SIGN_OFF_REMARK,SIGN_OFF_TRAI_LINE_TRIPNO,SIGN_OFF_TEST_LINE_TRIPNO,SIGN_OFF_TRAI_LINE_STATUS,SIGN_OFF_TRAI_DEPO_STATUS,SIGN_OFF_TEST_LINE_STATUS,  SIGN_OFF_TEST_DEPO_STATUS,SIGN_OFF_BA_REMARK,SIGN_OFF_KIOSK_CODE,SIGN_OFF_KL_LINE,SIGN_OFF_KL_LOC_TYPE,SIGN_OFF_KL_LOC,LOCAL_TO_SERVER,TRANS_TIME,TRANS_MODE  ) " +
                            " Values  (  '" + SIGN_OFF_CODE + "','" + SIGN_OFF_EMP_CODE + "','" + SIGN_OFF_LINE_NO + "','" + SIGN_OFF_LOC + "','" + SIGN_OFF_MODE + "','" + SIGN_OFF_DUTY_NO + "','" + SIGN_OFF_BIO_CHECK + "','" + SIGN_OFF_BA_RESULT + "',  '" + SIGN_OFF_DUTY_DTL_CONF +
                            "','" + SIGN_OFF_PLA_TRIP_DTL + "','" + SIGN_OFF_DEV + "','" + SIGN_OFF_DEV_KM + "','" + SIGN_OFF_TEST_TRIP_DTL + "','" + SIGN_OFF_TEST_TRIP_LOC + "','" + SIGN_OFF_TEST_TRIP_KM +
                            "',  '" + SIGN_OFF_TRAI_TRIP_DTL + "','" + SIGN_OFF_TRAI_TRIP_LOC + "','" + SIGN_OFF_TRAI_TRIP_KM + "','" + SIGN_OFF_TETRA_DTL + "','" + SIGN_OFF_KEY_DTL + "','" + SIGN_OFF_LOG_BOOK_CONF + "','" + SIGN_OFF_TSDID +
                            "',  '" + SIGN_OFF_NEXT_DUTY_DTL_CONF + "','" + SIGN_OFF_CONF + "','" + SIGN_OFF_DATE.ToString("yyyy-MM-dd") + "','" + SIGN_OFF_STATUS + "','" + Oprlog + "','" + SIGN_OFF_DEV_STR_LOC + "','" + SIGN_OFF_DEV_END_LOC + "','" + SIGN_OFF_LINE_DEF +
                            "',  '" + SIGN_OFF_LINE_DEF_DESC + "','" + SIGN_OFF_OBSERV + "','" + SIGN_OFF_OBSERV_DESC + "','" + SIGN_OFF_LOC_TYPE + "','" + SIGN_OFF_THUMBIMG_PATH + "','" + SIGN_OFF_BAIMG_PATH +
                            "','" + SIGN_OFF_BATIME.ToString("HH:mm:ss") + "',  '" + SIGN_OFF_NEXTDUTY_ACK + "','" + SIGN_OFF_SCHEDULE_OFF_TIME.ToString("HH:mm:ss") + "','" + SIGN_OFF_DEV_STR_TIME.ToString("HH:mm:ss") + "','" + SIGN_OFF_DEV_END_TIME.ToString("HH:mm:ss") +
                            "','" + SIGN_OFF_TEST_LINE + "','" + SIGN_OFF_TEST_LINE_DATE.ToString("yyyy-MM-dd") + "',  '" + SIGN_OFF_TEST_LINE_STR_LOC + "','" + SIGN_OFF_TEST_LINE_END_LOC + "','" + SIGN_OFF_TEST_LINE_KM + "','" + SIGN_OFF_TEST_LINE_STR_TIME.ToString("HH:mm:ss") +
                            "','" + SIGN_OFF_TEST_LINE_END_TIME.ToString("HH:mm:ss") + "','" + SIGN_OFF_TEST_DEPO + "',  '" + SIGN_OFF_TEST_DEPO_DATE.ToString("yyyy-MM-dd") + "','" + SIGN_OFF_TEST_DEPO_STR_TIME.ToString("HH:mm:ss") + "','" + SIGN_OFF_TEST_DEPO_END_TIME.ToString("HH:mm:ss") +
                            "','" + SIGN_OFF_TEST_DEPO_LOC + "','" + SIGN_OFF_TEST_DEPO_KM + "','" + SIGN_OFF_TEST_DEPO_REM + "',  '" + SIGN_OFF_TRAI_LINE + "','" + SIGN_OFF_TRAI_LINE_STR_LOC + "','" + SIGN_OFF_TRAI_LINE_END_LOC + "','" + SIGN_OFF_TRAI_LINE_KM +
                            "','" + SIGN_OFF_TRAI_LINE_REM + "','" + SIGN_OFF_TRAI_LINE_BATCHNO + "',  '" + SIGN_OFF_TRAI_LINE_NO + "','" + SIGN_OFF_TRAI_LINE_TYPE + "','" + SIGN_OFF_TRAI_LINE_STR_TIME.ToString("HH:mm:ss") + "','" + SIGN_OFF_TRAI_LINE_END_TIME.ToString("HH:mm:ss") +
                            "','" + SIGN_OFF_TRAI_LINE_DATE.ToString("yyyy-MM-dd") + "','" + SIGN_OFF_TRAI_DEPO + "',  '" + SIGN_OFF_TRAI_DEPO_DATE.ToString("yyyy-MM-dd") + "','" + SIGN_OFF_TRAI_DEPO_STR_TIME.ToString("HH:mm:ss") + "','" + SIGN_OFF_TRAI_DEPO_END_TIME.ToString("HH:mm:ss") + "','" + SIGN_OFF_TRAI_DEPO_LOC +
                            "','" + SIGN_OFF_TRAI_DEPO_KM + "','" + SIGN_OFF_TRAI_DEPO_REM + "',  '" + SIGN_OFF_TRAI_DEPO_BATCHNO + "','" + SIGN_OFF_TRAI_DEPO_NO + "','" + SIGN_OFF_TRAI_DEPO_TYPE + "','" + SIGN_OFF_ON_CODE + "','" + SIGN_OFF_USER_LOC_TYPE + "','" + SIGN_OFF_USER_LOCATION + "','" + SIGN_OFF_MACINE_ID +
                            "',  '" + SIGN_OFF_CAL_ON.ToString("yyyy-MM-dd") + "','" + SIGN_OFF_BA_RECORD_NO + "','" + SIGN_OFF_BA_SRNO + "','" + SIGN_OFF_RES_CHAR + "','" + SIGN_OFF_EXHALE_VOL + "','" + SIGN_OFF_EXHALE_TIME + "','" + SIGN_OFF_FULL_RES + "','" + SIGN_OFF_BA_APP_BY +
                            "',  '" + SIGN_OFF_BA_APP_DATETIME.ToString("yyyy-MM-dd") + "','" + SIGN_OFF_REQ_APP_BY + "','" + SIGN_OFF_REQ_APP_DATETIME.ToString("yyyy-MM-dd") + "','" + SIGN_OFF_TETRA_ID + "','" + SIGN_OFF_TETRA_LOCATIOFF + "','" + SIGN_OFF_TETRA_STATUS + "','" + SIGN_OFF_TETRA_REMARK +
                            "',  '" + SIGN_OFF_KEY_DESC + "','" + SIGN_OFF_Mascon_key_FLAG + "','" + SIGN_OFF_Square_key_FLAG + "','" + SIGN_OFF_PSL_key_FLAG + "','" + SIGN_OFF_ATP_key_FLAG + "','" + SIGN_OFF_Mascon_key1 + "','" + SIGN_OFF_Mascon_key2 +
                            "',  '" + SIGN_OFF_Square_key1 + "','" + SIGN_OFF_Square_key2 + "','" + SIGN_OFF_PSL_key1 + "','" + SIGN_OFF_PSL_key2 + "','" + SIGN_OFF_ATP_key1 + "','" + SIGN_OFF_ATP_key2 + "','" + SIGN_OFF_ISCARRYING_LOGBOOK +
                            "',  '" + SIGN_OFF_REMARK + "','" + SIGN_OFF_TRAI_LINE_TRIPNO + "','" + SIGN_OFF_TEST_LINE_TRIPNO + "','" + SIGN_OFF_TRAI_LINE_STATUS + "','" + SIGN_OFF_TRAI_DEPO_STATUS + "','" + SIGN_OFF_TEST_LINE_STATUS +
                            "',  '" + SIGN_OFF_TEST_DEPO_STATUS + "','" + SIGN_OFF_BA_REMARK + "','" + SIGN_OFF_KIOSK_CODE + "','" + SIGN_OFF_KL_LINE + "','" + SIGN_OFF_KL_LOC_TYPE + "','" + SIGN_OFF_KL_LOC + "',1,'" + CrDate.ToString("yyyy-MM-dd HH:mm:ss") + "',0 );";
                            // Schedule, deviation, test and training times are formatted HH:mm:ss
                            // and their dates yyyy-MM-dd, so each DateTime contributes only the
                            // part its column holds. The server row gets LOCAL_TO_SERVER 1,
                            // TRANS_MODE 0 and CrDate.
                            DAL_PRILEREN.FireSql_DataSync(Str, ref rows_effected, ref err_flag, ref err_desc);
                            if (err_flag != 0) goto errr;

                            /*=============================  Image Server move  =========================================*/
                                if (!string.IsNullOrEmpty(SIGN_OFF_BAIMG_PATH) && System.IO.File.Exists(KIOSK.BLL.Globals.MachineDtl[4].ToString() + SIGN_OFF_BAIMG_PATH.ToString()))
                                {
                                    // The image upload follows the sign-on rule. Only an existing
                                    // file under MachineDtl[4] is read, and it is sent to
                                    // MachineDtl[5] plus KioskImg/ with the same relative path.
                                    imageArray = System.IO.File.ReadAllBytes(KIOSK.BLL.Globals.MachineDtl[4].ToString() + SIGN_OFF_BAIMG_PATH.ToString());
                                    base64ImageRepresentation = Convert.ToBase64String(imageArray);
                                    UploadImage(base64ImageRepresentation, KIOSK.BLL.Globals.MachineDtl[5].ToString() + "KioskImg/" + SIGN_OFF_BAIMG_PATH.ToString(), ref err_flag, ref err_desc);
                                    // A failed upload stops the pass before the local flag is set.
                                    if (err_flag != 0) goto errr;
                                }
                            /*=========== Update LOCAL_TO_SERVER = 1 =============*/

                            Str = " UPDATE  SIGN_OFF_DETAIL SET LOCAL_TO_SERVER = 1 WHERE SIGN_OFF_CODE = " + SIGN_OFF_CODE + "   and SIGN_OFF_EMP_CODE = '" + SIGN_OFF_EMP_CODE + "'  ";
                            // The local sign-off is marked sent only after the server insert and
                            // any upload succeeded.
                            DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);
                            if (err_flag != 0) goto errr;
                        }
                    }
                
                // The cursor advances after every branch, including the two that deleted the local
                // row.
                RS_select.MoveNext();
            }
            }/*=================================   End   ====================================*/


            /*  ==============   DOCUMENT_ACKNOWLEDGE   ============================================== */
            lblSyncTable.Text = "Local To Server DOCUMENT_ACKNOWLEDGE";
            System.Windows.Forms.Application.DoEvents();
            RS_select = new Recordset();

            // These hold one acknowledgement row at a time. The four flag strings start at 0.
            string DA_EMPCODE, DA_DOCID;
            DateTime DA_DATE;
            string DA_ACK = "0";
            string DA_ASS = "0";
            string DA_ASS_YR = "0";
            string DA_SHOW_COUNT = "0";

            // Document acknowledgements are taken oldest first by TRANS_TIME, at most 100 per run.
            // The rest stay at LOCAL_TO_SERVER = 0 for later runs. Unlike the sign-on and sign-off
            // queries, this one has no filter on kiosk line or machine code.
            Str = " Select TOP 100 DA_EMPCODE,DA_DOCID,DA_DATE,OPRLOG,DA_ACK,DA_ASS,DA_ASS_YR,DA_SHOW_COUNT,TRANS_TIME   FROM  DOCUMENT_ACKNOWLEDGE  WHERE LOCAL_TO_SERVER = 0 and TRANS_MODE = 0 ";
            Str = Str + " ORDER BY TRANS_TIME   ";
            DAL_PRILEREN.FireAccess_Off(Str, ref RS_select, ref err_flag, ref err_desc);
            if (err_flag != 0) goto errr;
            // An empty batch skips the loop, and the pass leaves no count on the label.
            if (RS_select.EOF == false)
            {
                lblSyncTable.Text = "Local To Server DOCUMENT_ACKNOWLEDGE Total Record =" + RS_select.RecordCount.ToString();
                RecordSync = 0;
                System.Windows.Forms.Application.DoEvents();
                while (RS_select.EOF == false)
                {
                    RecordSync++; lblSyncTable.Text = "Local To Server DOCUMENT_ACKNOWLEDGE Total Record =" + RS_select.RecordCount.ToString() + "/" + RecordSync.ToString(); System.Windows.Forms.Application.DoEvents();

                    
                    // DA_DOCID is placed in the SQL later without quotes, so it must be numeric.
                    // DA_EMPCODE is quoted.
                    DA_EMPCODE = RS_select["DA_EMPCODE"].ToString();
                    DA_DOCID = RS_select["DA_DOCID"].ToString();
                    // DA_DATE is cast directly and later compared as a yyyy-MM-dd date. Employee,
                    // document and day form the key on both sides.
                    DA_DATE = (DateTime)RS_select["DA_DATE"];
                    // Each flag is reset to 0 when its column is blank, so no value carries over
                    // from the previous row.
                    if (string.IsNullOrEmpty(RS_select["DA_ACK"].ToString()) == false) DA_ACK = RS_select["DA_ACK"].ToString(); else DA_ACK = "0";
                    if (string.IsNullOrEmpty(RS_select["DA_ASS"].ToString()) == false) DA_ASS = RS_select["DA_ASS"].ToString(); else DA_ASS = "0";
                    if (string.IsNullOrEmpty(RS_select["DA_ASS_YR"].ToString()) == false) DA_ASS_YR = RS_select["DA_ASS_YR"].ToString(); else DA_ASS_YR = "0";
                    if (string.IsNullOrEmpty(RS_select["DA_SHOW_COUNT"].ToString()) == false) DA_SHOW_COUNT = RS_select["DA_SHOW_COUNT"].ToString(); else DA_SHOW_COUNT = "0";

                    TRANS_TIME = (DateTime)RS_select["TRANS_TIME"];
                    // The shared Oprlog takes this row's OPRLOG for the server insert.
                    Oprlog = RS_select["OPRLOG"].ToString();
                                        
                        RS_Check = new Recordset();

                        // The server lookup, delete and insert all use the same employee, document
                        // and day key. After this row the server holds one acknowledgement for
                        // that key.
                        Str = " Select  DA_DOCID  FROM  DOCUMENT_ACKNOWLEDGE WHERE DA_EMPCODE ='" + DA_EMPCODE + "' and DA_DOCID =" + DA_DOCID + " and DA_DATE ='" + DA_DATE.ToString("yyyy-MM-dd") + "' ";
                        DAL_PRILEREN.FireSql_DataSync(Str, ref RS_Check, ref rows_effected, ref err_flag, ref err_desc);
                        if (err_flag != 0) goto errr;
                        if (RS_Check.EOF == false)
                        {
                            Str = " DELETE FROM  DOCUMENT_ACKNOWLEDGE WHERE  DA_EMPCODE ='" + DA_EMPCODE + "' and DA_DOCID =" + DA_DOCID + " and DA_DATE ='" + DA_DATE.ToString("yyyy-MM-dd") + "' ";
                            DAL_PRILEREN.FireSql_DataSync(Str, ref RS_Check, ref rows_effected, ref err_flag, ref err_desc);
                            if (err_flag != 0) goto errr;
                        }
                        // The insert writes CrDate as TRANS_TIME. This loop does not reread
                        // CrDate, so the value is the one last set in an earlier pass, or before
                        // this method if those passes had no rows.
                        Str = " INSERT INTO DOCUMENT_ACKNOWLEDGE (DA_EMPCODE,DA_DOCID,DA_DATE,DA_ACK,DA_ASS,DA_ASS_YR,DA_SHOW_COUNT,OPRLOG,LOCAL_TO_SERVER,TRANS_TIME,TRANS_MODE ) " +
                            " Values  (  '" + DA_EMPCODE + "'," + DA_DOCID + ",'" + DA_DATE.ToString("yyyy-MM-dd") + "','" + DA_ACK + "','" + DA_ASS + "','" + DA_ASS_YR + "','" + DA_SHOW_COUNT + "','" + Oprlog + "',1,'" + CrDate.ToString("yyyy-MM-dd HH:mm:ss") + "',0);";
                        DAL_PRILEREN.FireSql_DataSync(Str, ref RS_Check, ref rows_effected, ref err_flag, ref err_desc);
                        if (err_flag != 0) goto errr;

                        // The local update writes the date between # signs, while the server
                        // statements above write it as quoted text.
                        Str = " UPDATE  DOCUMENT_ACKNOWLEDGE SET LOCAL_TO_SERVER = 1 WHERE DA_EMPCODE ='" + DA_EMPCODE + "' and DA_DOCID =" + DA_DOCID + " and DA_DATE =#" + DA_DATE.ToString("yyyy-MM-dd") + "# ";
                        DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);
                        if (err_flag != 0) goto errr;
                        // MoveNext is the last statement of the loop body, so any error above
                        // jumps to errr without advancing the cursor.
                        RS_select.MoveNext();
                }
                System.Windows.Forms.Application.DoEvents();
            }
            /* ==================  CAUTION ORER ACKNOWLEDGE  ============================================== */
            lblSyncTable.Text = "Local To Server CAUTION_ACKNOWLEDGE";
            System.Windows.Forms.Application.DoEvents();
            RS_select = new Recordset();
            string CA_EMPCODE, CA_CAU_ID;
            DateTime CA_DATE;
            // Caution acknowledgements use the same batch of at most 100 rows, oldest first, with
            // no kiosk filter.
            Str = " Select TOP 100  CA_EMPCODE, CA_CAU_ID, CA_DATE, OPRLOG,TRANS_TIME FROM  CAUTION_ACKNOWLEDGE  WHERE LOCAL_TO_SERVER = 0 and TRANS_MODE = 0 ";
            Str = Str + " ORDER BY TRANS_TIME   ";
            DAL_PRILEREN.FireAccess_Off(Str, ref RS_select, ref err_flag, ref err_desc);
            if (err_flag != 0) goto errr;
            if (RS_select.EOF == false)
            {
                lblSyncTable.Text = "Local To Server CAUTION_ACKNOWLEDGE Total Record =" + RS_select.RecordCount.ToString();
                RecordSync = 0;
                System.Windows.Forms.Application.DoEvents();
                while (RS_select.EOF == false)
                {
                    RecordSync++; lblSyncTable.Text = "Local To Server CAUTION_ACKNOWLEDGE Total Record =" + RS_select.RecordCount.ToString() + "/" + RecordSync.ToString(); System.Windows.Forms.Application.DoEvents();
                    
                    CA_EMPCODE = RS_select["CA_EMPCODE"].ToString();
                    CA_CAU_ID = RS_select["CA_CAU_ID"].ToString();
                    // CA_DATE is cast without a blank check. It is only written, never used to
                    // match rows.
                    CA_DATE = (DateTime)RS_select["CA_DATE"];
                    Oprlog = RS_select["OPRLOG"].ToString();
                    TRANS_TIME = (DateTime)RS_select["TRANS_TIME"];
                        RS_Check = new Recordset();
                        // The server match uses only the employee and caution id, not the date. A
                        // newer acknowledgement of the same caution therefore replaces the older
                        // server row.
                        Str = " Select  CA_ID  FROM  CAUTION_ACKNOWLEDGE WHERE CA_CAU_ID = " + CA_CAU_ID + " AND CA_EMPCODE = '" + CA_EMPCODE + "' "; 
                        DAL_PRILEREN.FireSql_DataSync(Str, ref RS_Check, ref rows_effected, ref err_flag, ref err_desc);
                        if (err_flag != 0) goto errr;
                        if (RS_Check.EOF == false)
                        {
                            Str = " DELETE FROM  CAUTION_ACKNOWLEDGE WHERE CA_CAU_ID = " + CA_CAU_ID + " AND CA_EMPCODE = '" + CA_EMPCODE + "' ";
                            DAL_PRILEREN.FireSql_DataSync(Str, ref RS_Check, ref rows_effected, ref err_flag, ref err_desc);
                            if (err_flag != 0) goto errr;
                        }

                        // CA_CAU_ID is quoted here but bare in the lookup and the delete. The
                        // server row gets LOCAL_TO_SERVER 1, TRANS_MODE 1 and CrDate as
                        // TRANS_TIME.
                        Str = " INSERT INTO CAUTION_ACKNOWLEDGE (  CA_EMPCODE, CA_CAU_ID, CA_DATE, OPRLOG,LOCAL_TO_SERVER,TRANS_TIME,TRANS_MODE ) " +
                            " Values  (  '" + CA_EMPCODE + "','" + CA_CAU_ID + "','" + CA_DATE.ToString("yyyy-MM-dd") + "','" + Oprlog + "',1,'" + CrDate.ToString("yyyy-MM-dd HH:mm:ss") + "',1 );";
                        DAL_PRILEREN.FireSql_DataSync(Str, ref RS_Check, ref rows_effected, ref err_flag, ref err_desc);
                        if (err_flag != 0) goto errr;

                        // The local update marks every row with this caution and employee pair. If
                        // the batch holds a second local row with the same pair, the first update
                        // marks it too, and the loop still processes it when it gets there.
                        Str = " UPDATE  CAUTION_ACKNOWLEDGE SET LOCAL_TO_SERVER = 1 WHERE CA_CAU_ID = " + CA_CAU_ID + " AND CA_EMPCODE = '" + CA_EMPCODE + "' ";
                        DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);
                        if (err_flag != 0) goto errr;
                        RS_select.MoveNext();
                }
                System.Windows.Forms.Application.DoEvents();
            }

            /* ============LINE_DEFFECT    =============== */
            lblSyncTable.Text = "Local To Server LINE_DEFFECT";
            System.Windows.Forms.Application.DoEvents();
            RS_select = new Recordset();

            // OPRLOG here is a separate local for this pass, and the shared Oprlog is not used.
            string LD_LINE, LD_LOCA_TYPE, LD_DEPT, LD_LOCA, LD_TRAIN_SET_NO, LD_TRAIN_NO, LD_OBS_TME, LD_DEFF_DESC, LD_REMA;
            string LD_ATTA, LD_CDI, LD_CDI_REMARK, LD_CDI_FLAG, LD_LS, LD_LS_REMARK, LD_LS_FLAG, LD_AM, LD_AM_REMARK, LD_AM_FLAG, LD_DYHOD;
            string LD_DYHOD_REMARK, LD_DYHOD_FLAG, LD_TECHCELL, LD_TECHCELL_REMARK, LD_TECHCELL_FLAG, LD_STATUS, LD_CONC_REMARK, OPRLOG, LD_EMP_CODE, LD_RSTYPE;
            DateTime LD_DATE, LD_TRAN_DATE, LD_DEFF_DATE, LD_RPT_DATE, LD_CDI_DATE, LD_LS_DATE, LD_AM_DATE, LD_DYHOD_DATE, LD_TECHCELL_DATE;

            // LD_ID is computed from the server for each row instead of being copied from the
            // local table.
            string LD_ID = "";

            Str = " Select LD_LINE,LD_LOCA_TYPE,LD_DATE,LD_TRAN_DATE,LD_DEPT,LD_LOCA,LD_TRAIN_SET_NO,LD_TRAIN_NO,LD_DEFF_DATE,LD_OBS_TME,  ";
            Str = Str + " LD_RPT_DATE,LD_DEFF_DESC,LD_REMA,LD_ATTA,LD_CDI,LD_CDI_REMARK,LD_CDI_DATE,LD_CDI_FLAG,LD_LS,  ";
            Str = Str + " LD_LS_REMARK,LD_LS_DATE,LD_LS_FLAG,LD_AM,LD_AM_REMARK,LD_AM_DATE,LD_AM_FLAG,  ";
            Str = Str + " LD_DYHOD,LD_DYHOD_REMARK,LD_DYHOD_DATE,LD_DYHOD_FLAG,LD_TECHCELL,LD_TECHCELL_REMARK,  ";
            Str = Str + " LD_TECHCELL_DATE,LD_TECHCELL_FLAG,LD_STATUS,LD_CONC_REMARK,OPRLOG,LD_EMP_CODE,LD_RSTYPE,TRANS_TIME FROM  LINE_DEFFECT ";
            // Line defects are selected for this kiosk line only, oldest first, with no row limit.
            Str = Str + " WHERE LD_LINE = " + KIOSK.BLL.Globals.Kiosk_Line_Code.ToString() + " AND LOCAL_TO_SERVER = 0 and TRANS_MODE = 0 ";
            Str = Str + " ORDER BY TRANS_TIME ";
            DAL_PRILEREN.FireAccess_Off(Str, ref RS_select, ref err_flag, ref err_desc);
            if (err_flag != 0) goto errr;
            if (RS_select.EOF == false)
            {
                lblSyncTable.Text = "Local To Server LINE_DEFFECT Total Record =" + RS_select.RecordCount.ToString();
                RecordSync = 0;
                System.Windows.Forms.Application.DoEvents();
                while (RS_select.EOF == false)
                {
                    RecordSync++; lblSyncTable.Text = "Local To Server LINE_DEFFECT Total Record =" + RS_select.RecordCount.ToString() + "/" + RecordSync.ToString(); System.Windows.Forms.Application.DoEvents();
                    
                    LD_LINE = RS_select["LD_LINE"].ToString();
                    LD_LOCA_TYPE = RS_select["LD_LOCA_TYPE"].ToString();
                    // Each defect date falls back to 1900-01-01 when blank and is written as
                    // yyyy-MM-dd.
                    if (string.IsNullOrEmpty(RS_select["LD_DATE"].ToString()) == false) LD_DATE = (DateTime)RS_select["LD_DATE"]; else LD_DATE = System.Convert.ToDateTime("1900-01-01");
                    if (string.IsNullOrEmpty(RS_select["LD_TRAN_DATE"].ToString()) == false) LD_TRAN_DATE = (DateTime)RS_select["LD_TRAN_DATE"]; else LD_TRAN_DATE = System.Convert.ToDateTime("1900-01-01");
                    LD_DEPT = RS_select["LD_DEPT"].ToString();
                    LD_LOCA = RS_select["LD_LOCA"].ToString();
                    // Train set, train number, observation time and every description and remark
                    // text are escaped because they are placed inside quotes.
                    LD_TRAIN_SET_NO = EscapeSqlText(RS_select["LD_TRAIN_SET_NO"].ToString());
                    LD_TRAIN_NO = EscapeSqlText(RS_select["LD_TRAIN_NO"].ToString());
                    if (string.IsNullOrEmpty(RS_select["LD_DEFF_DATE"].ToString()) == false) LD_DEFF_DATE = (DateTime)RS_select["LD_DEFF_DATE"]; else LD_DEFF_DATE = System.Convert.ToDateTime("1900-01-01");
                    LD_OBS_TME = EscapeSqlText(RS_select["LD_OBS_TME"].ToString());
                    if (string.IsNullOrEmpty(RS_select["LD_RPT_DATE"].ToString()) == false) LD_RPT_DATE = (DateTime)RS_select["LD_RPT_DATE"]; else LD_RPT_DATE = System.Convert.ToDateTime("1900-01-01");
                    LD_DEFF_DESC = EscapeSqlText(RS_select["LD_DEFF_DESC"].ToString());
                    LD_REMA = EscapeSqlText(RS_select["LD_REMA"].ToString());
                    LD_ATTA = EscapeSqlText(RS_select["LD_ATTA"].ToString());
                    LD_CDI = RS_select["LD_CDI"].ToString();
                    LD_CDI_REMARK = EscapeSqlText(RS_select["LD_CDI_REMARK"].ToString());
                    if (string.IsNullOrEmpty(RS_select["LD_CDI_DATE"].ToString()) == false) LD_CDI_DATE = (DateTime)RS_select["LD_CDI_DATE"]; else LD_CDI_DATE = System.Convert.ToDateTime("1900-01-01");
                    // Each approval stage (CDI, LS, AM, DYHOD, TECHCELL) has a remark, a date and
                    // a flag. The flag defaults to 0 when blank.
                    if (string.IsNullOrEmpty(RS_select["LD_CDI_FLAG"].ToString())==false) LD_CDI_FLAG = RS_select["LD_CDI_FLAG"].ToString(); else LD_CDI_FLAG = "0";
                    LD_LS = RS_select["LD_LS"].ToString();
                    LD_LS_REMARK = EscapeSqlText(RS_select["LD_LS_REMARK"].ToString());
                    if (string.IsNullOrEmpty(RS_select["LD_LS_DATE"].ToString()) == false) LD_LS_DATE = (DateTime)RS_select["LD_LS_DATE"]; else LD_LS_DATE = System.Convert.ToDateTime("1900-01-01");
                    if (string.IsNullOrEmpty(RS_select["LD_LS_FLAG"].ToString()) == false) LD_LS_FLAG = RS_select["LD_LS_FLAG"].ToString(); else LD_LS_FLAG = "0";
                    LD_AM = RS_select["LD_AM"].ToString();
                    LD_AM_REMARK = EscapeSqlText(RS_select["LD_AM_REMARK"].ToString());
                    if (string.IsNullOrEmpty(RS_select["LD_AM_DATE"].ToString()) == false) LD_AM_DATE = (DateTime)RS_select["LD_AM_DATE"]; else LD_AM_DATE = System.Convert.ToDateTime("1900-01-01");
                    if (string.IsNullOrEmpty(RS_select["LD_AM_FLAG"].ToString()) == false) LD_AM_FLAG = RS_select["LD_AM_FLAG"].ToString(); else LD_AM_FLAG = "0";
                    LD_DYHOD = RS_select["LD_DYHOD"].ToString();
                    LD_DYHOD_REMARK = EscapeSqlText(RS_select["LD_DYHOD_REMARK"].ToString());
                    if (string.IsNullOrEmpty(RS_select["LD_DYHOD_DATE"].ToString()) == false) LD_DYHOD_DATE = (DateTime)RS_select["LD_DYHOD_DATE"]; else LD_DYHOD_DATE = System.Convert.ToDateTime("1900-01-01");
                    if (string.IsNullOrEmpty(RS_select["LD_DYHOD_FLAG"].ToString()) == false) LD_DYHOD_FLAG = RS_select["LD_DYHOD_FLAG"].ToString(); else LD_DYHOD_FLAG = "0";
                    LD_TECHCELL = RS_select["LD_TECHCELL"].ToString();
                    LD_TECHCELL_REMARK = EscapeSqlText(RS_select["LD_TECHCELL_REMARK"].ToString());
                    if (string.IsNullOrEmpty(RS_select["LD_TECHCELL_DATE"].ToString()) == false) LD_TECHCELL_DATE = (DateTime)RS_select["LD_TECHCELL_DATE"]; else LD_TECHCELL_DATE = System.Convert.ToDateTime("1900-01-01");
                    if (string.IsNullOrEmpty(RS_select["LD_TECHCELL_FLAG"].ToString()) == false) LD_TECHCELL_FLAG = RS_select["LD_TECHCELL_FLAG"].ToString(); else LD_TECHCELL_FLAG = "0";
                    LD_STATUS = RS_select["LD_STATUS"].ToString();
                    LD_CONC_REMARK = EscapeSqlText(RS_select["LD_CONC_REMARK"].ToString());
                    OPRLOG = RS_select["OPRLOG"].ToString();
                    LD_EMP_CODE = RS_select["LD_EMP_CODE"].ToString();
                    LD_RSTYPE = RS_select["LD_RSTYPE"].ToString();
                    // This local TRANS_TIME is kept so the local update below can find the row
                    // again.
                    TRANS_TIME = (DateTime)RS_select["TRANS_TIME"];
                    RS_Check = new Recordset();
                    // The new LD_ID is one more than the highest id the server holds for this
                    // kiosk line. With no rows, IFNULL turns the null MAX into 0, so the first id
                    // is 1. If ids 1 to 41 exist for the line, this row gets 42.
                    Str = " Select  IFNULL(MAX(LD_ID),0)+1 as Mxid  FROM  LINE_DEFFECT WHERE LD_LINE = " + KIOSK.BLL.Globals.Kiosk_Line_Code.ToString() + " ";
                    DAL_PRILEREN.FireSql_DataSync(Str, ref RS_Check, ref rows_effected, ref err_flag, ref err_desc);
                    if (err_flag != 0) goto errr;
                    // If the query returns no row at all, 1 is used.
                    if (RS_Check.EOF == false)
                    {
                        LD_ID = RS_Check["Mxid"].ToString();
                    } else LD_ID = "1";

                        // No lookup or delete runs before this insert. Every run that sees the row
                        // adds a server row with a fresh LD_ID.
                        Str = " INSERT INTO LINE_DEFFECT (LD_ID, LD_LINE, LD_LOCA_TYPE, LD_DEPT, LD_LOCA, LD_TRAIN_SET_NO, LD_TRAIN_NO,  ";
                        Str = Str + " LD_OBS_TME,  LD_DEFF_DESC, LD_REMA, LD_ATTA, LD_CDI, LD_CDI_REMARK, LD_CDI_FLAG, LD_LS,  ";
                        Str = Str + " LD_LS_REMARK, LD_LS_FLAG, LD_AM, LD_AM_REMARK, LD_AM_FLAG,  ";
                        Str = Str + " LD_DYHOD, LD_DYHOD_REMARK, LD_DYHOD_FLAG, LD_TECHCELL, LD_TECHCELL_REMARK,  ";
                        Str = Str + " LD_TECHCELL_FLAG, LD_STATUS, LD_CONC_REMARK, OPRLOG, LD_EMP_CODE, LD_RSTYPE,LD_DATE, ";
                        Str = Str + "  LD_TRAN_DATE, LD_DEFF_DATE, LD_RPT_DATE, LD_CDI_DATE, LD_LS_DATE, LD_AM_DATE, LD_DYHOD_DATE, LD_TECHCELL_DATE, LOCAL_TO_SERVER,TRANS_TIME,TRANS_MODE ) " +
                            " Values ('" + LD_ID + "','" + LD_LINE + "','" + LD_LOCA_TYPE + "','" + LD_DEPT + "','" + LD_LOCA + "','" + LD_TRAIN_SET_NO + "','" + LD_TRAIN_NO + "'," +
                            " '" + LD_OBS_TME + "','" + LD_DEFF_DESC + "','" + LD_REMA + "','" + LD_ATTA + "','" + LD_CDI + "','" + LD_CDI_REMARK + "','" + LD_CDI_FLAG + "','" + LD_LS + "'," +
                            " '" + LD_LS_REMARK + "','" + LD_LS_FLAG + "','" + LD_AM + "','" + LD_AM_REMARK + "','" + LD_AM_FLAG + "'," +
                            " '" + LD_DYHOD + "','" + LD_DYHOD_REMARK + "','" + LD_DYHOD_FLAG + "','" + LD_TECHCELL + "','" + LD_TECHCELL_REMARK + "'," +
                            " '" + LD_TECHCELL_FLAG + "','" + LD_STATUS + "','" + LD_CONC_REMARK + "','" + OPRLOG + "','" + LD_EMP_CODE + "','" + LD_RSTYPE + "','" + LD_DATE.ToString("yyyy-MM-dd") + "'," +
                            " '" + LD_TRAN_DATE.ToString("yyyy-MM-dd") + "','" + LD_DEFF_DATE.ToString("yyyy-MM-dd") + "','" + LD_RPT_DATE.ToString("yyyy-MM-dd") + "'," +
                            " '" + LD_CDI_DATE.ToString("yyyy-MM-dd") + "','" + LD_LS_DATE.ToString("yyyy-MM-dd") + "','" + LD_AM_DATE.ToString("yyyy-MM-dd") + "'," +
                            " '" + LD_DYHOD_DATE.ToString("yyyy-MM-dd") + "','" + LD_TECHCELL_DATE.ToString("yyyy-MM-dd") + "',1,'" + CrDate.ToString("yyyy-MM-dd HH:mm:ss") + "',0 );";
                        // The server row gets LOCAL_TO_SERVER 1, TRANS_MODE 0 and CrDate as
                        // TRANS_TIME. As in the acknowledgement passes, that is the last CrDate
                        // set before this pass.
                        DAL_PRILEREN.FireSql_DataSync(Str, ref RS_Check, ref rows_effected, ref err_flag, ref err_desc);
                        if (err_flag != 0) goto errr;

                        // Local rows carry no id that is sent, so the local update matches on
                        // line, employee, defect date and the local TRANS_TIME read for this row.
                        // The last two are written as #...# literals.
                        Str = " UPDATE  LINE_DEFFECT SET LOCAL_TO_SERVER = 1 WHERE LD_LINE = " + LD_LINE + " AND LD_EMP_CODE = '" + LD_EMP_CODE + "' and LD_DATE = #" + LD_DATE.ToString("yyyy-MM-dd") + "# and TRANS_TIME = #" + TRANS_TIME.ToString("yyyy-MM-dd HH:mm:ss") + "# ";
                        DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);
                        if (err_flag != 0) goto errr;

                        // As in the other passes, the cursor moves only after the local flag is
                        // set.
                        RS_select.MoveNext();
                }
                System.Windows.Forms.Application.DoEvents();
            }
            /* =========================LINE_DEFFECT END ======================= */


                /*======================================= Start =================*/
                IsNetworkAvailable = cn.GetIsNetworkAvailableByOnlyapi(KIOSK.BLL.Globals.SiteURL);
                // The last-update stamp is written only when the availability check against
                // Globals.SiteURL returns true. A false result skips it without touching err_flag.
                if (IsNetworkAvailable)
                {
                    // The KIOSK_LOCATION row for this machine (KL_CODE = Machine_Code) gets
                    // CrDate, the most recent value set during the passes.
                    Str = " UPDATE KIOSK_LOCATION  SET  LAST_DATA_UPDATE_TIME = '" + CrDate.ToString("yyyy-MM-dd HH:mm:ss") + "'  WHERE KL_CODE = " + KIOSK.BLL.Globals.Machine_Code.ToString();
                    // The err_flag from this call is not tested here. It falls through to the errr
                    // block, which handles it like any other error.
                    DAL_PRILEREN.FireSql_DataSync(Str, ref RS_UPDATE_TIME, ref rows_effected, ref err_flag, ref err_desc);
                }
                /*======================================= END =================*/
                lblSyncTable.Text = "Local to server Done ";
        // Every goto errr lands here, and so does normal completion. A jump from a failed step
        // skips the Done text above, so the label keeps its progress text unless the last branch
        // below replaces it.
        errr:;
            if (err_flag != 0)
            {

                // Code 69 sets tmvalue to 0 and returns without logging or changing the label.
                if (err_flag == 69)
                {
                    tmvalue = 0;
                    return;
                }
                else if (err_flag == 79)
                {
                    // Code 79 is logged together with the statement in Str, then the method
                    // returns and the label stays as it was.
                    cn.WriteLog("-Error In Connection " + err_desc + " : qUERY: " + Str);
                    return;
                }
                else
                {
                    // Any other code is shown on the label and logged. Str is set just before each
                    // call, so the log holds the statement that failed.
                    lblSyncTable.Text = "Local to server  error " + err_desc;
                    cn.WriteLog("-Error In Connection " + err_desc + " : qUERY: " + Str);
                }

            }

            // A final DoEvents lets the last label text paint before control returns. The 69 and
            // 79 branches return before reaching it.
            System.Windows.Forms.Application.DoEvents();
        }
    }
}
