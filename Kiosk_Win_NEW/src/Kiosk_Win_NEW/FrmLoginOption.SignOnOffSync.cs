/*
 * Copies sign-on, sign-off and mobile pouch records from the store reached through
 * DAL_PRILEREN.FireSql_DataSync into the store reached through FireAccess_Off, in one long
 * synchronous pass run from the login form. SignON_OFF first checks Globals.MODE and a
 * minutes-since-last-run throttle kept in a text file. It then works through the three tables in a
 * fixed order: sign-on, sign-off, then pouch. Each table resumes from its own marker row in
 * TABLE_UPDATE_DETAILS and is filtered to this kiosk's line. For sign-on and sign-off, this
 * kiosk's unfinished rows are first archived into a _LOG table and deleted on the FireSql_DataSync
 * side. Every step reports failure through the shared err_flag and err_desc fields and jumps to
 * one tail, OPER_END; the method reads CrDate, which it never sets, as the time of the run.
 */
using System;
using System.Windows.Forms;
using KIOSK.DAL;
using KIOSK.BLL;
using System.IO;
using System.Net.Http;
using RALBERO;
using System.Drawing.Printing;

namespace Kiosk_Win_NEW
{
    public partial class FrmLoginOption : Form
    {
        /// <summary>
        /// Runs one full sync pass and returns nothing. Progress and errors are reported only
        /// through lblSyncTable, LblLastsinking, the log written by cn.WriteLog and the marker rows
        /// in TABLE_UPDATE_DETAILS. Str, the recordsets, TRANS_TIME and the error fields are form
        /// members shared across all sections, so each section overwrites what the previous one
        /// left there.
        /// </summary>
        public void SignON_OFF()
        {
            KioskRefresh();
            // The whole method runs on the calling thread. DoEvents lets the form process pending
            // messages so that each new label text is actually painted. The same call follows most
            // label changes below.
            Application.DoEvents();
            // When Globals.MODE is false the run ends here. No file, marker or table is touched,
            // and OPER_END is not reached, so the error tail does not run either.
            if (!Globals.MODE)
            {
                lblSyncTable.Text = "Internet Not available syncing is not running ";
                Application.DoEvents();
                return;
            }
            lblSyncTable.Text = "Sign ON OFF Start";
            bool Upd_Flag = false;
            string TableName = "";
            bool Big_Q = false;
            LAST_DATA_UPDATE_TIME = CrDate; string queryString = " where  TRANS_TIME >= '" + LAST_DATA_UPDATE_TIME.ToString("yyyy-MM-dd HH:mm:ss") + "'";
            // 1900-01-01 serves as the never-synced default. If the time file is missing or its
            // first line is blank, the gap computed below is far larger than any limit, so the
            // sync goes ahead.
            LAST_DATA_UPDATE_TIME = Convert.ToDateTime("1900-01-01");
            Application.DoEvents();
            // Only the first line of the file is used, parsed with Convert.ToDateTime as the time
            // of the last completed pass.
            if (System.IO.File.Exists(appPath + @"\ldb\OfflTrnUpdTm.txt"))
            {
                DtFile = System.IO.File.ReadAllLines(appPath + @"\ldb\OfflTrnUpdTm.txt");
                if (DtFile[0].ToString().Trim() != "")
                {
                    LAST_DATA_UPDATE_TIME = Convert.ToDateTime(DtFile[0].ToString());
                }
            }
            else
            {
                // With no file, WriteTimeFile is given the 1900-01-01 default. This run still
                // proceeds, because the gap from that default is large.
                WriteTimeFile(LAST_DATA_UPDATE_TIME);
            }
            TimeDifer = CrDate - LAST_DATA_UPDATE_TIME;
            TimeDifer_in_min = TimeDifer.TotalMinutes;
            Application.DoEvents();
            // The whole pass is skipped when fewer than KL_TRAN_UPDATE_MIN minutes have passed
            // since the stored time. Example: with a limit of 15, a stored 10:00:00 and CrDate
            // 10:09:30, the gap is 9.5 minutes and control jumps to OPER_END. That jump bypasses
            // Table_Sync_END, so neither WriteTrnTime nor the KIOSK_LOCATION update runs.
            if (TimeDifer_in_min < KL_TRAN_UPDATE_MIN)
            {
                lblSyncTable.Text = "Sign ON OFF Syncing not start ";
                Application.DoEvents();
                goto OPER_END;
            }
            lblSyncTable.Text = "Sign ON OFF Syncing start ";
            Application.DoEvents();


            #region SIGN_ON_DETAIL
            // Sign-on rows: first clear this kiosk's unfinished rows on the FireSql_DataSync side,
            // then pull the line's recent rows into the local table one at a time.
            TableName = "SIGN_ON_DETAIL";
            lblSyncTable.Text = "Sign ON OFF " + TableName;
            Application.DoEvents();
            RS_Check = new Recordset();
            Upd_Flag = false;
            // Before anything is deleted, the rows that match the delete below are copied into
            // SIGN_ON_DETAIL_LOG. OPRLOG_LOG receives a single text literal joining CrDate, the
            // machine code and 'Sync Delete', so each archived row records when and by which kiosk
            // it was removed. The filter selects this kiosk's rows on this line whose status is
            // below 7, is not 3, and whose SIGN_ON_BA_APP_BY is empty.
            Str = "  INSERT INTO SIGN_ON_DETAIL_LOG (SIGN_ON_CODE ,  SIGN_ON_EMP_CODE ,  SIGN_ON_MODE,  SIGN_ON_DUTY_NO ,  SIGN_ON_BA_RESULT ,  SIGN_ON_DATE , SIGN_ON_STATUS ,  OPRLOG ,  SIGN_ON_BAIMG_PATH,  SIGN_ON_BATIME ,  SIGN_ON_KIOSK_CODE,  SIGN_ON_KL_LINE, SIGN_ON_KL_LOC_TYPE ,  SIGN_ON_KL_LOC ,  LOCAL_TO_SERVER ,  TRANS_MODE ,  TRANS_TIME ,  OPRLOG_LOG )  select SIGN_ON_CODE ,  SIGN_ON_EMP_CODE ,  SIGN_ON_MODE,  SIGN_ON_DUTY_NO ,  SIGN_ON_BA_RESULT ,  SIGN_ON_DATE , SIGN_ON_STATUS ,  OPRLOG ,  SIGN_ON_BAIMG_PATH,  SIGN_ON_BATIME ,  SIGN_ON_KIOSK_CODE,  SIGN_ON_KL_LINE, SIGN_ON_KL_LOC_TYPE ,  SIGN_ON_KL_LOC ,  LOCAL_TO_SERVER ,  TRANS_MODE ,  TRANS_TIME , '" + CrDate.ToString("yyyy-MM-dd HH:mm:ss") + ", " + Globals.Machine_Code.ToString() + ", Sync Delete '  From SIGN_ON_DETAIL  WHERE SIGN_ON_KL_LINE = " + Globals.Kiosk_Line_Code.ToString() + " AND SIGN_ON_KIOSK_CODE = " + Globals.Machine_Code.ToString() + " AND SIGN_ON_STATUS < 7 and SIGN_ON_STATUS not in(3) and SIGN_ON_BA_APP_BY = '' ";
            DAL_PRILEREN.FireSql_DataSync(Str, ref rows_effected, ref err_flag, ref err_desc);
            // If the archive copy fails, the run stops before the delete. A row is therefore never
            // removed by this step without its log copy having been written first.
            if (err_flag != 0) { goto OPER_END; }

            // Uses the same filter text as the archive insert, so the rows it removes are the ones
            // just copied, unless the data changed between the two statements.
            Str = "  DELETE FROM  SIGN_ON_DETAIL WHERE SIGN_ON_KL_LINE = " + Globals.Kiosk_Line_Code.ToString() + " AND SIGN_ON_KIOSK_CODE = " + Globals.Machine_Code.ToString() + "  AND SIGN_ON_STATUS < 7 and SIGN_ON_STATUS not in(3) and SIGN_ON_BA_APP_BY = ''   ";
            DAL_PRILEREN.FireSql_DataSync(Str, ref rows_effected, ref err_flag, ref err_desc);

            // TABLE_UPDATE_DETAILS holds one row per table name, whose TABLE_LAST_UPDATE_DATE is
            // the TRANS_TIME of the last row copied into the local store. It is read and written
            // only through FireAccess_Off.
            Str = " Select  TABLE_LAST_UPDATE_DATE  FROM  TABLE_UPDATE_DETAILS WHERE TABLE_NAME = '" + TableName + "'";
            DAL_PRILEREN.FireAccess_Off(Str, ref RS_Check, ref err_flag, ref err_desc);
            if (err_flag != 0) { goto OPER_END; }

            // When a marker row exists, Upd_Flag turns on the incremental TRANS_TIME filter in the
            // query below. Without one, a 1900-01-01 row is created so that the per-row UPDATE
            // later has a row to change, and this run pulls the whole day window instead.
            if (!RS_Check.EOF)
            {
                Upd_Flag = true;
                LAST_DATA_UPDATE_TIME = (DateTime)RS_Check["TABLE_LAST_UPDATE_DATE"];
            }
            else
            {
                Str = " INSERT INTO TABLE_UPDATE_DETAILS( TABLE_NAME,TABLE_LAST_UPDATE_DATE ) VALUES ( '" + TableName + "','1900-01-01 00:00:00');";
                DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);
                if (err_flag != 0) { goto OPER_END; }
            }
            RS_select = new Recordset();

            // This column list matches the INSERT further down name for name, and the loop reads
            // each column back by name. A column added to one of the three places must be added to
            // all of them.
            Str = " Select  SIGN_ON_CODE,SIGN_ON_EMP_CODE,SIGN_ON_LINE_NUMBER,   SIGN_ON_LOC_TYPE,SIGN_ON_LOCATION,SIGN_ON_MODE,SIGN_ON_DUTY_NO,SIGN_ON_BIOMETRIC_CHECK,SIGN_ON_BA_RESULT,SIGN_ON_DUTY_DETAILS_CONF,SIGN_ON_CIRCULAR_ASSU,   SIGN_ON_CUTION_ORDER_ASSU,SIGN_ON_SAFETY_EVENTS_DAY,SIGN_ON_KIT_BAG_CONF,SIGN_ON_MOBILE_POUCH_CONF,SIGN_ON_TETRA_ID,SIGN_ON_TETRA_LOCATION,   SIGN_ON_TETRA_STATUS,SIGN_ON_TETRA_REMARK,SIGN_ON_KEY_DESC,SIGN_ON_ISCARRYING_LOGBOOK,SIGN_ON_TIDID,SIGN_ON_TRAIN_DETAILS_CONF,SIGN_ON_DATE,SIGN_ON_STATUS,OPRLOG,   SIGN_ON_DLY_OBS,SIGN_ON_KEY_NO,SIGN_ON_KEY_TYPE,SIGN_ON_THUMBIMG_PATH,SIGN_ON_BAIMG_PATH,SIGN_ON_BATIME,SIGN_ON_Mascon_key1,SIGN_ON_Mascon_key2,   SIGN_ON_Square_key1,SIGN_ON_Square_key2,SIGN_ON_PSL_key1,SIGN_ON_PSL_key2,SIGN_ON_ATP_key1,SIGN_ON_ATP_key2,SIGN_ON_TRAIN_NO,SIGN_ON_TRAIN_SETNO,   SIGN_ON_TRAIN_SET_LOC,SIGN_ON_TRAIN_FITNESS,SIGN_ON_SCHEDULE_ON_TIME,SIGN_ON_USER_LOC_TYPE,SIGN_ON_USER_LOCATION,SIGN_ON_Mascon_key_FLAG,   SIGN_ON_Square_key_FLAG,SIGN_ON_PSL_key_FLAG,SIGN_ON_ATP_key_FLAG,SIGN_ON_MACINE_ID,SIGN_ON_CAL_ON,SIGN_ON_BA_RECORD_NO,SIGN_ON_BA_SRNO,   SIGN_ON_RES_CHAR,SIGN_ON_EXHALE_VOL,SIGN_ON_EXHALE_TIME,SIGN_ON_FULL_RES,SIGN_ON_BA_APP_BY,SIGN_ON_BA_APP_DATETIME,SIGN_ON_REQ_APP_BY,   SIGN_ON_REQ_APP_DATETIME,SIGN_ON_BA_REMARK,SIGN_ON_REMARK,SIGN_ON_KIOSK_CODE,SIGN_ON_KL_LINE,SIGN_ON_KL_LOC_TYPE,SIGN_ON_KL_LOC,TRANS_TIME,TRANS_MODE FROM  " + TableName + "  ";

            // Only the line is filtered here, not the kiosk code, so rows written by every kiosk
            // on this line are pulled down.
            Str = Str + "  WHERE SIGN_ON_KL_LINE = " + Globals.Kiosk_Line_Code.ToString() + " ";

            if (Upd_Flag)
            {
                // The lower bound is the marker minus one hour, so rows copied near the end of the
                // last run are read again. The delete-then-insert in the loop makes that repeat
                // harmless. Example: a marker of 10:30:00 gives TRANS_TIME >= 09:30:00.
                Str = Str + " and  TRANS_TIME >= '" + LAST_DATA_UPDATE_TIME.AddHours(-1).ToString("yyyy-MM-dd HH:mm:ss") + "'";
            }
            // Rows are also limited to SIGN_ON_Date on or after CrDate's day minus
            // KL_UPDATE_DAY_LIMIT days; with a limit of 2 and CrDate on the 10th, only dates from
            // the 8th on qualify. Ascending TRANS_TIME order matters because the marker is set to
            // each row's TRANS_TIME in turn, and this order keeps it moving forward.
            Str = Str + " and SIGN_ON_Date >= '" + CrDate.AddDays(-KL_UPDATE_DAY_LIMIT).ToString("yyyy-MM-dd") + "'  ORDER BY TRANS_TIME    ";

            DAL_PRILEREN.FireSql_DataSync(Str, ref RS_select, ref rows_effected, ref err_flag, ref err_desc);
            if (err_flag != 0) { goto OPER_END; }
            // With no rows, control goes straight to the sign-off section and the sign-on marker
            // keeps its value.
            if (RS_select.EOF) goto Table_Sync_END_1;
            lblSyncTable.Text = "Sign ON OFF " + TableName + " Total Record =" + RS_select.RecordCount.ToString();
            RecordSync = 0;
            Application.DoEvents();
            // One pass per row: read every column, replace the local copy, then advance the
            // marker. A failure at any step jumps to OPER_END with TRANS_TIME holding the current
            // row's time.
            while (!RS_select.EOF)
            {
                RecordSync = RecordSync + 1;
                lblSyncTable.Text = "Sign ON OFF " + TableName + " Total Record =" + RS_select.RecordCount.ToString() + "/" + RecordSync.ToString();
                Application.DoEvents();
                // Each column is cast directly to its expected type. A value of another type makes
                // the cast throw, which this method does not catch, so the err_flag path is not
                // taken.
                string SIGN_ON_CODE = (string)RS_select["SIGN_ON_CODE"];
                string SIGN_ON_EMP_CODE = (string)RS_select["SIGN_ON_EMP_CODE"];
                string SIGN_ON_LINE_NUMBER = (string)RS_select["SIGN_ON_LINE_NUMBER"];
                string SIGN_ON_LOC_TYPE = (string)RS_select["SIGN_ON_LOC_TYPE"];
                string SIGN_ON_LOCATION = (string)RS_select["SIGN_ON_LOCATION"];
                string SIGN_ON_MODE = (string)RS_select["SIGN_ON_MODE"];
                string SIGN_ON_DUTY_NO = (string)RS_select["SIGN_ON_DUTY_NO"];
                string SIGN_ON_BIOMETRIC_CHECK = (string)RS_select["SIGN_ON_BIOMETRIC_CHECK"];
                string SIGN_ON_BA_RESULT = (string)RS_select["SIGN_ON_BA_RESULT"];
                string SIGN_ON_DUTY_DETAILS_CONF = (string)RS_select["SIGN_ON_DUTY_DETAILS_CONF"];
                string SIGN_ON_CIRCULAR_ASSU = (string)RS_select["SIGN_ON_CIRCULAR_ASSU"];
                string SIGN_ON_CUTION_ORDER_ASSU = (string)RS_select["SIGN_ON_CUTION_ORDER_ASSU"];
                string SIGN_ON_SAFETY_EVENTS_DAY = (string)RS_select["SIGN_ON_SAFETY_EVENTS_DAY"];
                string SIGN_ON_KIT_BAG_CONF = (string)RS_select["SIGN_ON_KIT_BAG_CONF"];
                string SIGN_ON_MOBILE_POUCH_CONF = (string)RS_select["SIGN_ON_MOBILE_POUCH_CONF"];
                string SIGN_ON_TETRA_ID = (string)RS_select["SIGN_ON_TETRA_ID"];
                string SIGN_ON_TETRA_LOCATION = (string)RS_select["SIGN_ON_TETRA_LOCATION"];
                string SIGN_ON_TETRA_STATUS = (string)RS_select["SIGN_ON_TETRA_STATUS"];
                // AccessText is applied only to the free-text remark and description fields. Every
                // other value is spliced into the INSERT exactly as read.
                string SIGN_ON_TETRA_REMARK = AccessText((string)RS_select["SIGN_ON_TETRA_REMARK"]);
                string SIGN_ON_KEY_DESC = AccessText((string)RS_select["SIGN_ON_KEY_DESC"]);
                string SIGN_ON_ISCARRYING_LOGBOOK = (string)RS_select["SIGN_ON_ISCARRYING_LOGBOOK"];
                string SIGN_ON_TIDID = (string)RS_select["SIGN_ON_TIDID"];
                string SIGN_ON_TRAIN_DETAILS_CONF = (string)RS_select["SIGN_ON_TRAIN_DETAILS_CONF"];
                // Date columns are read as DateTime but written below as yyyy-MM-dd, so only their
                // day part reaches the local row. TRANS_TIME alone is written with hours, minutes
                // and seconds.
                DateTime SIGN_ON_DATE = (DateTime)RS_select["SIGN_ON_DATE"];
                string SIGN_ON_STATUS = (string)RS_select["SIGN_ON_STATUS"];
                string OPRLOG = (string)RS_select["OPRLOG"];

                string SIGN_ON_DLY_OBS = (string)RS_select["SIGN_ON_DLY_OBS"];
                string SIGN_ON_KEY_NO = (string)RS_select["SIGN_ON_KEY_NO"];
                string SIGN_ON_KEY_TYPE = (string)RS_select["SIGN_ON_KEY_TYPE"];
                string SIGN_ON_THUMBIMG_PATH = (string)RS_select["SIGN_ON_THUMBIMG_PATH"];
                string SIGN_ON_BAIMG_PATH = (string)RS_select["SIGN_ON_BAIMG_PATH"];
                string SIGN_ON_BATIME = (string)RS_select["SIGN_ON_BATIME"];

                string SIGN_ON_Mascon_key1 = (string)RS_select["SIGN_ON_Mascon_key1"];
                string SIGN_ON_Mascon_key2 = (string)RS_select["SIGN_ON_Mascon_key2"];
                string SIGN_ON_Square_key1 = (string)RS_select["SIGN_ON_Square_key1"];
                string SIGN_ON_Square_key2 = (string)RS_select["SIGN_ON_Square_key2"];
                string SIGN_ON_PSL_key1 = (string)RS_select["SIGN_ON_PSL_key1"];
                string SIGN_ON_PSL_key2 = (string)RS_select["SIGN_ON_PSL_key2"];
                string SIGN_ON_ATP_key1 = (string)RS_select["SIGN_ON_ATP_key1"];
                string SIGN_ON_ATP_key2 = (string)RS_select["SIGN_ON_ATP_key2"];
                string SIGN_ON_TRAIN_NO = (string)RS_select["SIGN_ON_TRAIN_NO"];
                string SIGN_ON_TRAIN_SETNO = (string)RS_select["SIGN_ON_TRAIN_SETNO"];
                string SIGN_ON_TRAIN_SET_LOC = (string)RS_select["SIGN_ON_TRAIN_SET_LOC"];
                DateTime SIGN_ON_TRAIN_FITNESS = (DateTime)RS_select["SIGN_ON_TRAIN_FITNESS"];
                string SIGN_ON_SCHEDULE_ON_TIME = (string)RS_select["SIGN_ON_SCHEDULE_ON_TIME"];
                string SIGN_ON_USER_LOC_TYPE = (string)RS_select["SIGN_ON_USER_LOC_TYPE"];
                string SIGN_ON_USER_LOCATION = (string)RS_select["SIGN_ON_USER_LOCATION"];
                string SIGN_ON_Mascon_key_FLAG = (string)RS_select["SIGN_ON_Mascon_key_FLAG"];
                string SIGN_ON_Square_key_FLAG = (string)RS_select["SIGN_ON_Square_key_FLAG"];
                string SIGN_ON_PSL_key_FLAG = (string)RS_select["SIGN_ON_PSL_key_FLAG"];
                string SIGN_ON_ATP_key_FLAG = (string)RS_select["SIGN_ON_ATP_key_FLAG"];
                string SIGN_ON_MACINE_ID = (string)RS_select["SIGN_ON_MACINE_ID"];
                DateTime SIGN_ON_CAL_ON = (DateTime)RS_select["SIGN_ON_CAL_ON"];
                string SIGN_ON_BA_RECORD_NO = (string)RS_select["SIGN_ON_BA_RECORD_NO"];
                string SIGN_ON_BA_SRNO = (string)RS_select["SIGN_ON_BA_SRNO"];
                string SIGN_ON_RES_CHAR = (string)RS_select["SIGN_ON_RES_CHAR"];
                string SIGN_ON_EXHALE_VOL = (string)RS_select["SIGN_ON_EXHALE_VOL"];
                string SIGN_ON_EXHALE_TIME = (string)RS_select["SIGN_ON_EXHALE_TIME"];
                // SIGN_ON_FULL_RES is read with ToString and Trim rather than a cast. It is then
                // held to at most 193 characters: a 250-character value keeps characters 0 through
                // 192.
                string SIGN_ON_FULL_RES = RS_select["SIGN_ON_FULL_RES"].ToString().Trim();
                if (SIGN_ON_FULL_RES.Length > 193) SIGN_ON_FULL_RES = SIGN_ON_FULL_RES.Substring(0, 193);
                string SIGN_ON_BA_APP_BY = (string)RS_select["SIGN_ON_BA_APP_BY"];
                DateTime SIGN_ON_BA_APP_DATETIME = (DateTime)RS_select["SIGN_ON_BA_APP_DATETIME"];
                string SIGN_ON_REQ_APP_BY = (string)RS_select["SIGN_ON_REQ_APP_BY"];
                DateTime SIGN_ON_REQ_APP_DATETIME = (DateTime)RS_select["SIGN_ON_REQ_APP_DATETIME"];
                string SIGN_ON_BA_REMARK = AccessText((string)RS_select["SIGN_ON_BA_REMARK"]);
                string SIGN_ON_REMARK = AccessText((string)RS_select["SIGN_ON_REMARK"]);
                string SIGN_ON_KIOSK_CODE = (string)RS_select["SIGN_ON_KIOSK_CODE"];
                string SIGN_ON_KL_LINE = (string)RS_select["SIGN_ON_KL_LINE"];
                string SIGN_ON_KL_LOC_TYPE = (string)RS_select["SIGN_ON_KL_LOC_TYPE"];
                string SIGN_ON_KL_LOC = (string)RS_select["SIGN_ON_KL_LOC"];
                // TRANS_TIME is a form field, not a local. Both the marker update after the insert
                // and the error tail at OPER_END read it.
                TRANS_TIME = (DateTime)RS_select["TRANS_TIME"];
                string TRANS_MODE = (string)RS_select["TRANS_MODE"];

                RS_Check = new Recordset();
                // Looks for a local copy by SIGN_ON_CODE together with SIGN_ON_EMP_CODE. The code
                // is spliced in unquoted and the employee code quoted.
                Str = " Select  SIGN_ON_CODE  FROM  SIGN_ON_DETAIL WHERE SIGN_ON_CODE = " + SIGN_ON_CODE + " and SIGN_ON_EMP_CODE = '" + SIGN_ON_EMP_CODE + "' ";
                DAL_PRILEREN.FireAccess_Off(Str, ref RS_Check, ref err_flag, ref err_desc);
                if (err_flag != 0) { goto OPER_END; }
                if (!RS_Check.EOF)
                {
                    // Any existing copy is removed so the insert below replaces it whole. This is
                    // how a row read again through the one-hour overlap, or changed on the other
                    // side, overwrites the local copy instead of being added twice.
                    Str = " DELETE FROM  SIGN_ON_DETAIL WHERE SIGN_ON_CODE = " + SIGN_ON_CODE + " and SIGN_ON_EMP_CODE = '" + SIGN_ON_EMP_CODE + "' ";
                    DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);
                    if (err_flag != 0) { goto OPER_END; }
                }

                // Writes the row with LOCAL_TO_SERVER set to 1. TRANS_MODE is spliced in without
                // quotes, so its text must form a valid SQL value on its own or the statement
                // fails.
                Str = " INSERT INTO SIGN_ON_DETAIL ( SIGN_ON_CODE,SIGN_ON_EMP_CODE,SIGN_ON_LINE_NUMBER,   SIGN_ON_LOC_TYPE,SIGN_ON_LOCATION,SIGN_ON_MODE,SIGN_ON_DUTY_NO,SIGN_ON_BIOMETRIC_CHECK,SIGN_ON_BA_RESULT,SIGN_ON_DUTY_DETAILS_CONF,SIGN_ON_CIRCULAR_ASSU,   SIGN_ON_CUTION_ORDER_ASSU,SIGN_ON_SAFETY_EVENTS_DAY,SIGN_ON_KIT_BAG_CONF,SIGN_ON_MOBILE_POUCH_CONF,SIGN_ON_TETRA_ID,SIGN_ON_TETRA_LOCATION,   SIGN_ON_TETRA_STATUS,SIGN_ON_TETRA_REMARK,SIGN_ON_KEY_DESC,SIGN_ON_ISCARRYING_LOGBOOK,SIGN_ON_TIDID,SIGN_ON_TRAIN_DETAILS_CONF,SIGN_ON_DATE,SIGN_ON_STATUS,OPRLOG,   SIGN_ON_DLY_OBS,SIGN_ON_KEY_NO,SIGN_ON_KEY_TYPE,SIGN_ON_THUMBIMG_PATH,SIGN_ON_BAIMG_PATH,SIGN_ON_BATIME,SIGN_ON_Mascon_key1,SIGN_ON_Mascon_key2,   SIGN_ON_Square_key1,SIGN_ON_Square_key2,SIGN_ON_PSL_key1,SIGN_ON_PSL_key2,SIGN_ON_ATP_key1,SIGN_ON_ATP_key2,SIGN_ON_TRAIN_NO,SIGN_ON_TRAIN_SETNO,   SIGN_ON_TRAIN_SET_LOC,SIGN_ON_TRAIN_FITNESS,SIGN_ON_SCHEDULE_ON_TIME,SIGN_ON_USER_LOC_TYPE,SIGN_ON_USER_LOCATION,SIGN_ON_Mascon_key_FLAG,   SIGN_ON_Square_key_FLAG,SIGN_ON_PSL_key_FLAG,SIGN_ON_ATP_key_FLAG,SIGN_ON_MACINE_ID,SIGN_ON_CAL_ON,SIGN_ON_BA_RECORD_NO,SIGN_ON_BA_SRNO,   SIGN_ON_RES_CHAR,SIGN_ON_EXHALE_VOL,SIGN_ON_EXHALE_TIME,SIGN_ON_FULL_RES,SIGN_ON_BA_APP_BY,SIGN_ON_BA_APP_DATETIME,SIGN_ON_REQ_APP_BY,   SIGN_ON_REQ_APP_DATETIME,SIGN_ON_BA_REMARK,SIGN_ON_REMARK,SIGN_ON_KIOSK_CODE,SIGN_ON_KL_LINE,SIGN_ON_KL_LOC_TYPE,SIGN_ON_KL_LOC ,LOCAL_TO_SERVER,TRANS_TIME,TRANS_MODE ) Values " +
                " (  '" + SIGN_ON_CODE + "','" + SIGN_ON_EMP_CODE + "','" + SIGN_ON_LINE_NUMBER + "',  '" + SIGN_ON_LOC_TYPE + "','" + SIGN_ON_LOCATION + "','" + SIGN_ON_MODE + "','" + SIGN_ON_DUTY_NO + "','" + SIGN_ON_BIOMETRIC_CHECK + "','" + SIGN_ON_BA_RESULT + "','" + SIGN_ON_DUTY_DETAILS_CONF + "','" + SIGN_ON_CIRCULAR_ASSU + "',  '" + SIGN_ON_CUTION_ORDER_ASSU + "','" + SIGN_ON_SAFETY_EVENTS_DAY + "','" + SIGN_ON_KIT_BAG_CONF + "','" + SIGN_ON_MOBILE_POUCH_CONF + "','" + SIGN_ON_TETRA_ID + "','" + SIGN_ON_TETRA_LOCATION + "',  '" + SIGN_ON_TETRA_STATUS + "','" + SIGN_ON_TETRA_REMARK + "','" + SIGN_ON_KEY_DESC + "','" + SIGN_ON_ISCARRYING_LOGBOOK + "','" + SIGN_ON_TIDID + "','" + SIGN_ON_TRAIN_DETAILS_CONF + "','" + SIGN_ON_DATE.ToString("yyyy-MM-dd") + "','" + SIGN_ON_STATUS + "','" + OPRLOG + "',  '" + SIGN_ON_DLY_OBS + "','" + SIGN_ON_KEY_NO + "','" + SIGN_ON_KEY_TYPE + "','" + SIGN_ON_THUMBIMG_PATH + "','" + SIGN_ON_BAIMG_PATH + "','" + SIGN_ON_BATIME + "','" + SIGN_ON_Mascon_key1 + "','" + SIGN_ON_Mascon_key2 + "',  '" + SIGN_ON_Square_key1 + "','" + SIGN_ON_Square_key2 + "','" + SIGN_ON_PSL_key1 + "','" + SIGN_ON_PSL_key2 + "','" + SIGN_ON_ATP_key1 + "','" + SIGN_ON_ATP_key2 + "','" + SIGN_ON_TRAIN_NO + "','" + SIGN_ON_TRAIN_SETNO + "',  '" + SIGN_ON_TRAIN_SET_LOC + "','" + SIGN_ON_TRAIN_FITNESS.ToString("yyyy-MM-dd") + "','" + SIGN_ON_SCHEDULE_ON_TIME + "','" + SIGN_ON_USER_LOC_TYPE + "','" + SIGN_ON_USER_LOCATION + "','" + SIGN_ON_Mascon_key_FLAG + "',  '" + SIGN_ON_Square_key_FLAG + "','" + SIGN_ON_PSL_key_FLAG + "','" + SIGN_ON_ATP_key_FLAG + "','" + SIGN_ON_MACINE_ID + "','" + SIGN_ON_CAL_ON.ToString("yyyy-MM-dd") + "','" + SIGN_ON_BA_RECORD_NO + "','" + SIGN_ON_BA_SRNO + "',  '" + SIGN_ON_RES_CHAR + "','" + SIGN_ON_EXHALE_VOL + "','" + SIGN_ON_EXHALE_TIME + "','" + SIGN_ON_FULL_RES + "','" + SIGN_ON_BA_APP_BY + "','" + SIGN_ON_BA_APP_DATETIME.ToString("yyyy-MM-dd") + "','" + SIGN_ON_REQ_APP_BY + "',  '" + SIGN_ON_REQ_APP_DATETIME.ToString("yyyy-MM-dd") + "','" + SIGN_ON_BA_REMARK + "','" + SIGN_ON_REMARK + "','" + SIGN_ON_KIOSK_CODE + "','" + SIGN_ON_KL_LINE + "','" + SIGN_ON_KL_LOC_TYPE + "','" + SIGN_ON_KL_LOC + "',1,'" + TRANS_TIME.ToString("yyyy-MM-dd HH:mm:ss") + "'," + TRANS_MODE + " );";
                DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);
                if (err_flag != 0) { goto OPER_END; }

                // The marker moves after every inserted row, not once at the end. A run that stops
                // midway therefore resumes from the last row that was written.
                Str = " UPDATE TABLE_UPDATE_DETAILS SET  TABLE_LAST_UPDATE_DATE = '" + TRANS_TIME.ToString("yyyy-MM-dd HH:mm:ss") + "'  WHERE TABLE_NAME = '" + TableName + "'";
                DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);
                if (err_flag != 0) { goto OPER_END; }

                // Advancing before the next test of EOF is what ends the loop after the last row.
                RS_select.MoveNext();
            }
            Application.DoEvents();
        #endregion SIGN_ON_DETAIL
        // Reached after the sign-on loop, or when it had no rows. A failure anywhere in the
        // sign-on part jumps past this label to OPER_END, so sign-off and pouch syncing are
        // skipped for that run.
        Table_Sync_END_1:

            #region SIGN_OFF_DETAIL
            TableName = "SIGN_OFF_DETAIL";
            lblSyncTable.Text = "Sign ON OFF " + TableName;
            RS_Check = new Recordset();
            Upd_Flag = false;
            // Reset so the sign-on marker does not carry over into this table. It is replaced
            // below if a sign-off marker row exists.
            LAST_DATA_UPDATE_TIME = Convert.ToDateTime("1900-01-01");
            // Same archive-then-delete step as for sign-on. Here the filter is status below 6 and
            // not 3, with no condition on an approver column.
            Str = "  INSERT INTO SIGN_OFF_DETAIL_LOG (SIGN_OFF_CODE ,  SIGN_OFF_EMP_CODE ,  SIGN_OFF_MODE ,  SIGN_OFF_DUTY_NO ,  SIGN_OFF_BA_RESULT ,   SIGN_OFF_DATE ,  SIGN_OFF_STATUS ,  OPRLOG ,  SIGN_OFF_BAIMG_PATH,  SIGN_OFF_BATIME ,  SIGN_OFF_ON_CODE ,   SIGN_OFF_MACINE_ID ,  SIGN_OFF_KIOSK_CODE ,  LOCAL_TO_SERVER ,  TRANS_MODE,  TRANS_TIME ,  OPRLOG_LOG )    select SIGN_OFF_CODE, SIGN_OFF_EMP_CODE, SIGN_OFF_MODE, SIGN_OFF_DUTY_NO, SIGN_OFF_BA_RESULT,   SIGN_OFF_DATE, SIGN_OFF_STATUS, OPRLOG, SIGN_OFF_BAIMG_PATH, SIGN_OFF_BATIME, SIGN_OFF_ON_CODE,   SIGN_OFF_MACINE_ID, SIGN_OFF_KIOSK_CODE, LOCAL_TO_SERVER, TRANS_MODE, TRANS_TIME, '" + CrDate.ToString("yyyy-MM-dd HH:mm:ss") + ", " + Globals.Machine_Code.ToString() + ", Sync Delete '    FROM  SIGN_OFF_DETAIL WHERE SIGN_OFF_KL_LINE = " + Globals.Kiosk_Line_Code.ToString() + "  AND SIGN_OFF_KIOSK_CODE = " + Globals.Machine_Code.ToString() + "  AND SIGN_OFF_STATUS < 6 and SIGN_OFF_STATUS not in(3) ";

            DAL_PRILEREN.FireSql_DataSync(Str, ref rows_effected, ref err_flag, ref err_desc);
            if (err_flag != 0) { goto OPER_END; }

            // Uses the same filter text as the archive insert above, so it removes the rows just
            // logged.
            Str = "  DELETE FROM  SIGN_OFF_DETAIL WHERE SIGN_OFF_KL_LINE = " + Globals.Kiosk_Line_Code.ToString() + "  AND SIGN_OFF_KIOSK_CODE = " + Globals.Machine_Code.ToString() + "  AND SIGN_OFF_STATUS < 6 and SIGN_OFF_STATUS not in(3)    ";
            DAL_PRILEREN.FireSql_DataSync(Str, ref rows_effected, ref err_flag, ref err_desc);

            Str = " Select  TABLE_LAST_UPDATE_DATE  FROM  TABLE_UPDATE_DETAILS WHERE TABLE_NAME = '" + TableName + "'";
            DAL_PRILEREN.FireAccess_Off(Str, ref RS_Check, ref err_flag, ref err_desc);
            if (err_flag != 0) { goto OPER_END; }
            // Marker handling is the same as for sign-on: an existing row enables the incremental
            // filter, and a missing one is created at 1900-01-01.
            if (!RS_Check.EOF)
            {
                Upd_Flag = true;
                LAST_DATA_UPDATE_TIME = (DateTime)RS_Check["TABLE_LAST_UPDATE_DATE"];
            }
            else
            {
                Str = " INSERT INTO TABLE_UPDATE_DETAILS( TABLE_NAME,TABLE_LAST_UPDATE_DATE ) VALUES ( '" + TableName + "','1900-01-01 00:00:00');";
                DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);
                if (err_flag != 0) { goto OPER_END; }
            }

            RS_select = new Recordset();

            Str = " Select  SIGN_OFF_CODE,SIGN_OFF_EMP_CODE,SIGN_OFF_LINE_NO,SIGN_OFF_LOC,SIGN_OFF_MODE,SIGN_OFF_DUTY_NO,SIGN_OFF_BIO_CHECK,SIGN_OFF_BA_RESULT,  SIGN_OFF_DUTY_DTL_CONF,SIGN_OFF_PLA_TRIP_DTL,SIGN_OFF_DEV,SIGN_OFF_DEV_KM,SIGN_OFF_TEST_TRIP_DTL,SIGN_OFF_TEST_TRIP_LOC,SIGN_OFF_TEST_TRIP_KM,  SIGN_OFF_TRAI_TRIP_DTL,SIGN_OFF_TRAI_TRIP_LOC,SIGN_OFF_TRAI_TRIP_KM,SIGN_OFF_TETRA_DTL,SIGN_OFF_KEY_DTL,SIGN_OFF_LOG_BOOK_CONF,SIGN_OFF_TSDID,  SIGN_OFF_NEXT_DUTY_DTL_CONF,SIGN_OFF_CONF,SIGN_OFF_DATE,SIGN_OFF_STATUS,OPRLOG,SIGN_OFF_DEV_STR_LOC,SIGN_OFF_DEV_END_LOC,SIGN_OFF_LINE_DEF,  SIGN_OFF_LINE_DEF_DESC,SIGN_OFF_OBSERV,SIGN_OFF_OBSERV_DESC,SIGN_OFF_LOC_TYPE,SIGN_OFF_THUMBIMG_PATH,SIGN_OFF_BAIMG_PATH,SIGN_OFF_BATIME,  SIGN_OFF_NEXTDUTY_ACK,SIGN_OFF_SCHEDULE_OFF_TIME,SIGN_OFF_DEV_STR_TIME,SIGN_OFF_DEV_END_TIME,SIGN_OFF_TEST_LINE,SIGN_OFF_TEST_LINE_DATE,  SIGN_OFF_TEST_LINE_STR_LOC,SIGN_OFF_TEST_LINE_END_LOC,SIGN_OFF_TEST_LINE_KM,SIGN_OFF_TEST_LINE_STR_TIME,SIGN_OFF_TEST_LINE_END_TIME,SIGN_OFF_TEST_DEPO,  SIGN_OFF_TEST_DEPO_DATE,SIGN_OFF_TEST_DEPO_STR_TIME,SIGN_OFF_TEST_DEPO_END_TIME,SIGN_OFF_TEST_DEPO_LOC,SIGN_OFF_TEST_DEPO_KM,SIGN_OFF_TEST_DEPO_REM,  SIGN_OFF_TRAI_LINE,SIGN_OFF_TRAI_LINE_STR_LOC,SIGN_OFF_TRAI_LINE_END_LOC,SIGN_OFF_TRAI_LINE_KM,SIGN_OFF_TRAI_LINE_REM,SIGN_OFF_TRAI_LINE_BATCHNO,  SIGN_OFF_TRAI_LINE_NO,SIGN_OFF_TRAI_LINE_TYPE,SIGN_OFF_TRAI_LINE_STR_TIME,SIGN_OFF_TRAI_LINE_END_TIME,SIGN_OFF_TRAI_LINE_DATE,SIGN_OFF_TRAI_DEPO,  SIGN_OFF_TRAI_DEPO_DATE,SIGN_OFF_TRAI_DEPO_STR_TIME,SIGN_OFF_TRAI_DEPO_END_TIME,SIGN_OFF_TRAI_DEPO_LOC,SIGN_OFF_TRAI_DEPO_KM,SIGN_OFF_TRAI_DEPO_REM,  SIGN_OFF_TRAI_DEPO_BATCHNO,SIGN_OFF_TRAI_DEPO_NO,SIGN_OFF_TRAI_DEPO_TYPE,SIGN_OFF_ON_CODE,SIGN_OFF_USER_LOC_TYPE,SIGN_OFF_USER_LOCATION,SIGN_OFF_MACINE_ID,  SIGN_OFF_CAL_ON,SIGN_OFF_BA_RECORD_NO,SIGN_OFF_BA_SRNO,SIGN_OFF_RES_CHAR,SIGN_OFF_EXHALE_VOL,SIGN_OFF_EXHALE_TIME,SIGN_OFF_FULL_RES,SIGN_OFF_BA_APP_BY,  SIGN_OFF_BA_APP_DATETIME,SIGN_OFF_REQ_APP_BY,SIGN_OFF_REQ_APP_DATETIME,SIGN_OFF_TETRA_ID,SIGN_OFF_TETRA_LOCATIOFF,SIGN_OFF_TETRA_STATUS,SIGN_OFF_TETRA_REMARK,  SIGN_OFF_KEY_DESC,SIGN_OFF_Mascon_key_FLAG,SIGN_OFF_Square_key_FLAG,SIGN_OFF_PSL_key_FLAG,SIGN_OFF_ATP_key_FLAG,SIGN_OFF_Mascon_key1,SIGN_OFF_Mascon_key2,  SIGN_OFF_Square_key1,SIGN_OFF_Square_key2,SIGN_OFF_PSL_key1,SIGN_OFF_PSL_key2,SIGN_OFF_ATP_key1,SIGN_OFF_ATP_key2,SIGN_OFF_ISCARRYING_LOGBOOK,  SIGN_OFF_REMARK,SIGN_OFF_TRAI_LINE_TRIPNO,SIGN_OFF_TEST_LINE_TRIPNO,SIGN_OFF_TRAI_LINE_STATUS,SIGN_OFF_TRAI_DEPO_STATUS,SIGN_OFF_TEST_LINE_STATUS,  SIGN_OFF_TEST_DEPO_STATUS,SIGN_OFF_BA_REMARK,SIGN_OFF_KIOSK_CODE,SIGN_OFF_KL_LINE,SIGN_OFF_KL_LOC_TYPE,SIGN_OFF_KL_LOC,TRANS_TIME,TRANS_MODE   FROM  " + TableName + "  ";

            // As with sign-on, only the line is filtered, so sign-off rows from every kiosk on
            // this line are pulled.
            Str = Str + " WHERE SIGN_OFF_KL_LINE = " + Globals.Kiosk_Line_Code.ToString() + "   ";

            if (Upd_Flag)
            {
                // The one-hour overlap works the same way as for sign-on, and the per-row replace
                // keeps the repeated rows harmless.
                Str = Str + " and  TRANS_TIME >= '" + LAST_DATA_UPDATE_TIME.AddHours(-1).ToString("yyyy-MM-dd HH:mm:ss") + "'";
            }
            // The day window and TRANS_TIME ordering follow the sign-on query, applied here to
            // SIGN_OFF_Date.
            Str = Str + "  and SIGN_OFF_Date >= '" + CrDate.AddDays(-KL_UPDATE_DAY_LIMIT).ToString("yyyy-MM-dd") + "'   ORDER BY TRANS_TIME    ";

            DAL_PRILEREN.FireSql_DataSync(Str, ref RS_select, ref rows_effected, ref err_flag, ref err_desc);
            if (err_flag != 0) { goto OPER_END; }
            // With no rows, control goes on to the pouch section and the sign-off marker keeps its
            // value.
            if (RS_select.EOF) goto Table_Sync_END_2;
            lblSyncTable.Text = "Sign ON OFF " + TableName + " Total Record =" + RS_select.RecordCount.ToString();
            RecordSync = 0;
            Application.DoEvents();
            while (!RS_select.EOF)
            {
                RecordSync = RecordSync + 1;
                lblSyncTable.Text = "Sign ON OFF " + TableName + " Total Record =" + RS_select.RecordCount.ToString() + "/" + RecordSync.ToString();
                Application.DoEvents();
                string SIGN_OFF_CODE = (string)RS_select["SIGN_OFF_CODE"];
                string SIGN_OFF_EMP_CODE = (string)RS_select["SIGN_OFF_EMP_CODE"];
                string SIGN_OFF_LINE_NO = (string)RS_select["SIGN_OFF_LINE_NO"];
                string SIGN_OFF_LOC = (string)RS_select["SIGN_OFF_LOC"];
                string SIGN_OFF_MODE = (string)RS_select["SIGN_OFF_MODE"];
                string SIGN_OFF_DUTY_NO = (string)RS_select["SIGN_OFF_DUTY_NO"];
                string SIGN_OFF_BIO_CHECK = (string)RS_select["SIGN_OFF_BIO_CHECK"];
                string SIGN_OFF_BA_RESULT = (string)RS_select["SIGN_OFF_BA_RESULT"];
                string SIGN_OFF_DUTY_DTL_CONF = (string)RS_select["SIGN_OFF_DUTY_DTL_CONF"];
                string SIGN_OFF_PLA_TRIP_DTL = (string)RS_select["SIGN_OFF_PLA_TRIP_DTL"];
                string SIGN_OFF_DEV = (string)RS_select["SIGN_OFF_DEV"];
                string SIGN_OFF_DEV_KM = (string)RS_select["SIGN_OFF_DEV_KM"];
                string SIGN_OFF_TEST_TRIP_DTL = (string)RS_select["SIGN_OFF_TEST_TRIP_DTL"];
                string SIGN_OFF_TEST_TRIP_LOC = (string)RS_select["SIGN_OFF_TEST_TRIP_LOC"];
                string SIGN_OFF_TEST_TRIP_KM = (string)RS_select["SIGN_OFF_TEST_TRIP_KM"];
                string SIGN_OFF_TRAI_TRIP_DTL = (string)RS_select["SIGN_OFF_TRAI_TRIP_DTL"];
                string SIGN_OFF_TRAI_TRIP_LOC = (string)RS_select["SIGN_OFF_TRAI_TRIP_LOC"];
                string SIGN_OFF_TRAI_TRIP_KM = (string)RS_select["SIGN_OFF_TRAI_TRIP_KM"];
                string SIGN_OFF_TETRA_DTL = (string)RS_select["SIGN_OFF_TETRA_DTL"];
                string SIGN_OFF_KEY_DTL = (string)RS_select["SIGN_OFF_KEY_DTL"];
                string SIGN_OFF_LOG_BOOK_CONF = (string)RS_select["SIGN_OFF_LOG_BOOK_CONF"];
                string SIGN_OFF_TSDID = (string)RS_select["SIGN_OFF_TSDID"];
                string SIGN_OFF_NEXT_DUTY_DTL_CONF = (string)RS_select["SIGN_OFF_NEXT_DUTY_DTL_CONF"];
                string SIGN_OFF_CONF = (string)RS_select["SIGN_OFF_CONF"];
                DateTime SIGN_OFF_DATE = (DateTime)RS_select["SIGN_OFF_DATE"];
                string SIGN_OFF_STATUS = (string)RS_select["SIGN_OFF_STATUS"];
                string OPRLOG = (string)RS_select["OPRLOG"];
                string SIGN_OFF_DEV_STR_LOC = (string)RS_select["SIGN_OFF_DEV_STR_LOC"];
                string SIGN_OFF_DEV_END_LOC = (string)RS_select["SIGN_OFF_DEV_END_LOC"];
                string SIGN_OFF_LINE_DEF = (string)RS_select["SIGN_OFF_LINE_DEF"];
                string SIGN_OFF_LINE_DEF_DESC = AccessText((string)RS_select["SIGN_OFF_LINE_DEF_DESC"]);
                string SIGN_OFF_OBSERV = (string)RS_select["SIGN_OFF_OBSERV"];
                string SIGN_OFF_OBSERV_DESC = AccessText((string)RS_select["SIGN_OFF_OBSERV_DESC"]);

                string SIGN_OFF_LOC_TYPE = (string)RS_select["SIGN_OFF_LOC_TYPE"];
                string SIGN_OFF_THUMBIMG_PATH = (string)RS_select["SIGN_OFF_THUMBIMG_PATH"];
                string SIGN_OFF_BAIMG_PATH = (string)RS_select["SIGN_OFF_BAIMG_PATH"];
                string SIGN_OFF_BATIME = (string)RS_select["SIGN_OFF_BATIME"];
                string SIGN_OFF_NEXTDUTY_ACK = (string)RS_select["SIGN_OFF_NEXTDUTY_ACK"];
                string SIGN_OFF_SCHEDULE_OFF_TIME = (string)RS_select["SIGN_OFF_SCHEDULE_OFF_TIME"];
                // An empty or null scheduled off time is written as 00:00, so the column never
                // receives an empty string from this path.
                if (string.IsNullOrEmpty(SIGN_OFF_SCHEDULE_OFF_TIME)) SIGN_OFF_SCHEDULE_OFF_TIME = "00:00";
                string SIGN_OFF_DEV_STR_TIME = (string)RS_select["SIGN_OFF_DEV_STR_TIME"];
                string SIGN_OFF_DEV_END_TIME = (string)RS_select["SIGN_OFF_DEV_END_TIME"];
                string SIGN_OFF_TEST_LINE = (string)RS_select["SIGN_OFF_TEST_LINE"];
                DateTime SIGN_OFF_TEST_LINE_DATE = (DateTime)RS_select["SIGN_OFF_TEST_LINE_DATE"];
                string SIGN_OFF_TEST_LINE_STR_LOC = (string)RS_select["SIGN_OFF_TEST_LINE_STR_LOC"];
                string SIGN_OFF_TEST_LINE_END_LOC = (string)RS_select["SIGN_OFF_TEST_LINE_END_LOC"];
                string SIGN_OFF_TEST_LINE_KM = (string)RS_select["SIGN_OFF_TEST_LINE_KM"];
                string SIGN_OFF_TEST_LINE_STR_TIME = (string)RS_select["SIGN_OFF_TEST_LINE_STR_TIME"];
                string SIGN_OFF_TEST_LINE_END_TIME = (string)RS_select["SIGN_OFF_TEST_LINE_END_TIME"];
                string SIGN_OFF_TEST_DEPO = (string)RS_select["SIGN_OFF_TEST_DEPO"];
                DateTime SIGN_OFF_TEST_DEPO_DATE = (DateTime)RS_select["SIGN_OFF_TEST_DEPO_DATE"];
                string SIGN_OFF_TEST_DEPO_STR_TIME = (string)RS_select["SIGN_OFF_TEST_DEPO_STR_TIME"];
                string SIGN_OFF_TEST_DEPO_END_TIME = (string)RS_select["SIGN_OFF_TEST_DEPO_END_TIME"];
                string SIGN_OFF_TEST_DEPO_LOC = (string)RS_select["SIGN_OFF_TEST_DEPO_LOC"];
                string SIGN_OFF_TEST_DEPO_KM = (string)RS_select["SIGN_OFF_TEST_DEPO_KM"];
                string SIGN_OFF_TEST_DEPO_REM = AccessText((string)RS_select["SIGN_OFF_TEST_DEPO_REM"]);
                string SIGN_OFF_TRAI_LINE = (string)RS_select["SIGN_OFF_TRAI_LINE"];
                string SIGN_OFF_TRAI_LINE_STR_LOC = (string)RS_select["SIGN_OFF_TRAI_LINE_STR_LOC"];
                string SIGN_OFF_TRAI_LINE_END_LOC = (string)RS_select["SIGN_OFF_TRAI_LINE_END_LOC"];
                string SIGN_OFF_TRAI_LINE_KM = (string)RS_select["SIGN_OFF_TRAI_LINE_KM"];
                string SIGN_OFF_TRAI_LINE_REM = AccessText((string)RS_select["SIGN_OFF_TRAI_LINE_REM"]);
                string SIGN_OFF_TRAI_LINE_BATCHNO = (string)RS_select["SIGN_OFF_TRAI_LINE_BATCHNO"];
                string SIGN_OFF_TRAI_LINE_NO = (string)RS_select["SIGN_OFF_TRAI_LINE_NO"];
                string SIGN_OFF_TRAI_LINE_TYPE = (string)RS_select["SIGN_OFF_TRAI_LINE_TYPE"];
                string SIGN_OFF_TRAI_LINE_STR_TIME = (string)RS_select["SIGN_OFF_TRAI_LINE_STR_TIME"];
                string SIGN_OFF_TRAI_LINE_END_TIME = (string)RS_select["SIGN_OFF_TRAI_LINE_END_TIME"];
                DateTime SIGN_OFF_TRAI_LINE_DATE = (DateTime)RS_select["SIGN_OFF_TRAI_LINE_DATE"];
                string SIGN_OFF_TRAI_DEPO = (string)RS_select["SIGN_OFF_TRAI_DEPO"];
                DateTime SIGN_OFF_TRAI_DEPO_DATE = (DateTime)RS_select["SIGN_OFF_TRAI_DEPO_DATE"];
                string SIGN_OFF_TRAI_DEPO_STR_TIME = (string)RS_select["SIGN_OFF_TRAI_DEPO_STR_TIME"];
                string SIGN_OFF_TRAI_DEPO_END_TIME = (string)RS_select["SIGN_OFF_TRAI_DEPO_END_TIME"];
                string SIGN_OFF_TRAI_DEPO_LOC = (string)RS_select["SIGN_OFF_TRAI_DEPO_LOC"];
                string SIGN_OFF_TRAI_DEPO_KM = (string)RS_select["SIGN_OFF_TRAI_DEPO_KM"];
                string SIGN_OFF_TRAI_DEPO_REM = AccessText((string)RS_select["SIGN_OFF_TRAI_DEPO_REM"]);
                string SIGN_OFF_TRAI_DEPO_BATCHNO = (string)RS_select["SIGN_OFF_TRAI_DEPO_BATCHNO"];
                string SIGN_OFF_TRAI_DEPO_NO = (string)RS_select["SIGN_OFF_TRAI_DEPO_NO"];
                string SIGN_OFF_TRAI_DEPO_TYPE = (string)RS_select["SIGN_OFF_TRAI_DEPO_TYPE"];
                string SIGN_OFF_ON_CODE = (string)RS_select["SIGN_OFF_ON_CODE"];
                string SIGN_OFF_USER_LOC_TYPE = (string)RS_select["SIGN_OFF_USER_LOC_TYPE"];
                string SIGN_OFF_USER_LOCATION = (string)RS_select["SIGN_OFF_USER_LOCATION"];
                string SIGN_OFF_MACINE_ID = (string)RS_select["SIGN_OFF_MACINE_ID"];
                DateTime SIGN_OFF_CAL_ON = (DateTime)RS_select["SIGN_OFF_CAL_ON"];
                string SIGN_OFF_BA_RECORD_NO = (string)RS_select["SIGN_OFF_BA_RECORD_NO"];
                string SIGN_OFF_BA_SRNO = (string)RS_select["SIGN_OFF_BA_SRNO"];
                string SIGN_OFF_RES_CHAR = (string)RS_select["SIGN_OFF_RES_CHAR"];
                string SIGN_OFF_EXHALE_VOL = (string)RS_select["SIGN_OFF_EXHALE_VOL"];
                string SIGN_OFF_EXHALE_TIME = (string)RS_select["SIGN_OFF_EXHALE_TIME"];
                string SIGN_OFF_FULL_RES = (string)RS_select["SIGN_OFF_FULL_RES"];
                string SIGN_OFF_BA_APP_BY = (string)RS_select["SIGN_OFF_BA_APP_BY"];
                DateTime SIGN_OFF_BA_APP_DATETIME = (DateTime)RS_select["SIGN_OFF_BA_APP_DATETIME"];
                string SIGN_OFF_REQ_APP_BY = (string)RS_select["SIGN_OFF_REQ_APP_BY"];
                DateTime SIGN_OFF_REQ_APP_DATETIME = (DateTime)RS_select["SIGN_OFF_REQ_APP_DATETIME"];
                string SIGN_OFF_TETRA_ID = (string)RS_select["SIGN_OFF_TETRA_ID"];
                string SIGN_OFF_TETRA_LOCATIOFF = (string)RS_select["SIGN_OFF_TETRA_LOCATIOFF"];
                string SIGN_OFF_TETRA_STATUS = (string)RS_select["SIGN_OFF_TETRA_STATUS"];
                string SIGN_OFF_TETRA_REMARK = AccessText((string)RS_select["SIGN_OFF_TETRA_REMARK"]);
                string SIGN_OFF_KEY_DESC = AccessText((string)RS_select["SIGN_OFF_KEY_DESC"]);
                string SIGN_OFF_Mascon_key_FLAG = (string)RS_select["SIGN_OFF_Mascon_key_FLAG"];
                string SIGN_OFF_Square_key_FLAG = (string)RS_select["SIGN_OFF_Square_key_FLAG"];
                string SIGN_OFF_PSL_key_FLAG = (string)RS_select["SIGN_OFF_PSL_key_FLAG"];
                string SIGN_OFF_ATP_key_FLAG = (string)RS_select["SIGN_OFF_ATP_key_FLAG"];
                string SIGN_OFF_Mascon_key1 = (string)RS_select["SIGN_OFF_Mascon_key1"];
                string SIGN_OFF_Mascon_key2 = (string)RS_select["SIGN_OFF_Mascon_key2"];
                string SIGN_OFF_Square_key1 = (string)RS_select["SIGN_OFF_Square_key1"];
                string SIGN_OFF_Square_key2 = (string)RS_select["SIGN_OFF_Square_key2"];
                string SIGN_OFF_PSL_key1 = (string)RS_select["SIGN_OFF_PSL_key1"];
                string SIGN_OFF_PSL_key2 = (string)RS_select["SIGN_OFF_PSL_key2"];
                string SIGN_OFF_ATP_key1 = (string)RS_select["SIGN_OFF_ATP_key1"];
                string SIGN_OFF_ATP_key2 = (string)RS_select["SIGN_OFF_ATP_key2"];
                string SIGN_OFF_ISCARRYING_LOGBOOK = (string)RS_select["SIGN_OFF_ISCARRYING_LOGBOOK"];
                string SIGN_OFF_REMARK = AccessText((string)RS_select["SIGN_OFF_REMARK"]);
                string SIGN_OFF_TRAI_LINE_TRIPNO = (string)RS_select["SIGN_OFF_TRAI_LINE_TRIPNO"];
                string SIGN_OFF_TEST_LINE_TRIPNO = (string)RS_select["SIGN_OFF_TEST_LINE_TRIPNO"];
                string SIGN_OFF_TRAI_LINE_STATUS = (string)RS_select["SIGN_OFF_TRAI_LINE_STATUS"];
                string SIGN_OFF_TRAI_DEPO_STATUS = (string)RS_select["SIGN_OFF_TRAI_DEPO_STATUS"];
                string SIGN_OFF_TEST_LINE_STATUS = (string)RS_select["SIGN_OFF_TEST_LINE_STATUS"];
                string SIGN_OFF_TEST_DEPO_STATUS = (string)RS_select["SIGN_OFF_TEST_DEPO_STATUS"];
                string SIGN_OFF_BA_REMARK = AccessText((string)RS_select["SIGN_OFF_BA_REMARK"]);
                string SIGN_OFF_KIOSK_CODE = (string)RS_select["SIGN_OFF_KIOSK_CODE"];
                string SIGN_OFF_KL_LINE = (string)RS_select["SIGN_OFF_KL_LINE"];
                string SIGN_OFF_KL_LOC_TYPE = (string)RS_select["SIGN_OFF_KL_LOC_TYPE"];
                string SIGN_OFF_KL_LOC = (string)RS_select["SIGN_OFF_KL_LOC"];
                // This shared field is what the per-row marker update and OPER_END store for this
                // table.
                TRANS_TIME = (DateTime)RS_select["TRANS_TIME"];
                string TRANS_MODE = (string)RS_select["TRANS_MODE"];

                RS_Check = new Recordset();
                // Looks for a local copy by SIGN_OFF_CODE together with SIGN_OFF_EMP_CODE. As with
                // sign-on, the code goes in unquoted and the employee code quoted; a match is
                // deleted before the insert.
                Str = " Select  SIGN_OFF_CODE  FROM  SIGN_OFF_DETAIL WHERE SIGN_OFF_CODE = " + SIGN_OFF_CODE + " and SIGN_OFF_EMP_CODE = '" + SIGN_OFF_EMP_CODE + "' ";
                DAL_PRILEREN.FireAccess_Off(Str, ref RS_Check, ref err_flag, ref err_desc);
                if (err_flag != 0) { goto OPER_END; }
                if (!RS_Check.EOF)
                {
                    Str = " DELETE FROM  SIGN_OFF_DETAIL WHERE SIGN_OFF_CODE = " + SIGN_OFF_CODE + "  and SIGN_OFF_EMP_CODE = '" + SIGN_OFF_EMP_CODE + "' ";
                    DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);
                    if (err_flag != 0) { goto OPER_END; }
                }

                // Follows the same conventions as the sign-on insert: LOCAL_TO_SERVER is 1, dates
                // are written as yyyy-MM-dd, TRANS_TIME keeps its time of day, and TRANS_MODE is
                // unquoted.
                Str = " INSERT INTO SIGN_OFF_DETAIL ( SIGN_OFF_CODE,SIGN_OFF_EMP_CODE,SIGN_OFF_LINE_NO,SIGN_OFF_LOC,SIGN_OFF_MODE,SIGN_OFF_DUTY_NO,SIGN_OFF_BIO_CHECK,SIGN_OFF_BA_RESULT,  SIGN_OFF_DUTY_DTL_CONF,SIGN_OFF_PLA_TRIP_DTL,SIGN_OFF_DEV,SIGN_OFF_DEV_KM,SIGN_OFF_TEST_TRIP_DTL,SIGN_OFF_TEST_TRIP_LOC,SIGN_OFF_TEST_TRIP_KM,  SIGN_OFF_TRAI_TRIP_DTL,SIGN_OFF_TRAI_TRIP_LOC,SIGN_OFF_TRAI_TRIP_KM,SIGN_OFF_TETRA_DTL,SIGN_OFF_KEY_DTL,SIGN_OFF_LOG_BOOK_CONF,SIGN_OFF_TSDID,  SIGN_OFF_NEXT_DUTY_DTL_CONF,SIGN_OFF_CONF,SIGN_OFF_DATE,SIGN_OFF_STATUS,OPRLOG,SIGN_OFF_DEV_STR_LOC,SIGN_OFF_DEV_END_LOC,SIGN_OFF_LINE_DEF,  SIGN_OFF_LINE_DEF_DESC,SIGN_OFF_OBSERV,SIGN_OFF_OBSERV_DESC,SIGN_OFF_LOC_TYPE,SIGN_OFF_THUMBIMG_PATH,SIGN_OFF_BAIMG_PATH,SIGN_OFF_BATIME,  SIGN_OFF_NEXTDUTY_ACK,SIGN_OFF_SCHEDULE_OFF_TIME,SIGN_OFF_DEV_STR_TIME,SIGN_OFF_DEV_END_TIME,SIGN_OFF_TEST_LINE,SIGN_OFF_TEST_LINE_DATE,  SIGN_OFF_TEST_LINE_STR_LOC,SIGN_OFF_TEST_LINE_END_LOC,SIGN_OFF_TEST_LINE_KM,SIGN_OFF_TEST_LINE_STR_TIME,SIGN_OFF_TEST_LINE_END_TIME,SIGN_OFF_TEST_DEPO,  SIGN_OFF_TEST_DEPO_DATE,SIGN_OFF_TEST_DEPO_STR_TIME,SIGN_OFF_TEST_DEPO_END_TIME,SIGN_OFF_TEST_DEPO_LOC,SIGN_OFF_TEST_DEPO_KM,SIGN_OFF_TEST_DEPO_REM,  SIGN_OFF_TRAI_LINE,SIGN_OFF_TRAI_LINE_STR_LOC,SIGN_OFF_TRAI_LINE_END_LOC,SIGN_OFF_TRAI_LINE_KM,SIGN_OFF_TRAI_LINE_REM,SIGN_OFF_TRAI_LINE_BATCHNO,  SIGN_OFF_TRAI_LINE_NO,SIGN_OFF_TRAI_LINE_TYPE,SIGN_OFF_TRAI_LINE_STR_TIME,SIGN_OFF_TRAI_LINE_END_TIME,SIGN_OFF_TRAI_LINE_DATE,SIGN_OFF_TRAI_DEPO,  SIGN_OFF_TRAI_DEPO_DATE,SIGN_OFF_TRAI_DEPO_STR_TIME,SIGN_OFF_TRAI_DEPO_END_TIME,SIGN_OFF_TRAI_DEPO_LOC,SIGN_OFF_TRAI_DEPO_KM,SIGN_OFF_TRAI_DEPO_REM,  SIGN_OFF_TRAI_DEPO_BATCHNO,SIGN_OFF_TRAI_DEPO_NO,SIGN_OFF_TRAI_DEPO_TYPE,SIGN_OFF_ON_CODE,SIGN_OFF_USER_LOC_TYPE,SIGN_OFF_USER_LOCATION,SIGN_OFF_MACINE_ID,  SIGN_OFF_CAL_ON,SIGN_OFF_BA_RECORD_NO,SIGN_OFF_BA_SRNO,SIGN_OFF_RES_CHAR,SIGN_OFF_EXHALE_VOL,SIGN_OFF_EXHALE_TIME,SIGN_OFF_FULL_RES,SIGN_OFF_BA_APP_BY,  SIGN_OFF_BA_APP_DATETIME,SIGN_OFF_REQ_APP_BY,SIGN_OFF_REQ_APP_DATETIME,SIGN_OFF_TETRA_ID,SIGN_OFF_TETRA_LOCATIOFF,SIGN_OFF_TETRA_STATUS,SIGN_OFF_TETRA_REMARK,  SIGN_OFF_KEY_DESC,SIGN_OFF_Mascon_key_FLAG,SIGN_OFF_Square_key_FLAG,SIGN_OFF_PSL_key_FLAG,SIGN_OFF_ATP_key_FLAG,SIGN_OFF_Mascon_key1,SIGN_OFF_Mascon_key2,  SIGN_OFF_Square_key1,SIGN_OFF_Square_key2,SIGN_OFF_PSL_key1,SIGN_OFF_PSL_key2,SIGN_OFF_ATP_key1,SIGN_OFF_ATP_key2,SIGN_OFF_ISCARRYING_LOGBOOK,  SIGN_OFF_REMARK,SIGN_OFF_TRAI_LINE_TRIPNO,SIGN_OFF_TEST_LINE_TRIPNO,SIGN_OFF_TRAI_LINE_STATUS,SIGN_OFF_TRAI_DEPO_STATUS,SIGN_OFF_TEST_LINE_STATUS,  SIGN_OFF_TEST_DEPO_STATUS,SIGN_OFF_BA_REMARK,SIGN_OFF_KIOSK_CODE,SIGN_OFF_KL_LINE,SIGN_OFF_KL_LOC_TYPE,SIGN_OFF_KL_LOC,LOCAL_TO_SERVER,TRANS_TIME,TRANS_MODE ) Values " +
                    "(  '" + SIGN_OFF_CODE + "','" + SIGN_OFF_EMP_CODE + "','" + SIGN_OFF_LINE_NO + "','" + SIGN_OFF_LOC + "','" + SIGN_OFF_MODE + "','" + SIGN_OFF_DUTY_NO + "','" + SIGN_OFF_BIO_CHECK + "','" + SIGN_OFF_BA_RESULT + "',  '" + SIGN_OFF_DUTY_DTL_CONF + "','" + SIGN_OFF_PLA_TRIP_DTL + "','" + SIGN_OFF_DEV + "','" + SIGN_OFF_DEV_KM + "','" + SIGN_OFF_TEST_TRIP_DTL + "','" + SIGN_OFF_TEST_TRIP_LOC + "','" + SIGN_OFF_TEST_TRIP_KM + "',  '" + SIGN_OFF_TRAI_TRIP_DTL + "','" + SIGN_OFF_TRAI_TRIP_LOC + "','" + SIGN_OFF_TRAI_TRIP_KM + "','" + SIGN_OFF_TETRA_DTL + "','" + SIGN_OFF_KEY_DTL + "','" + SIGN_OFF_LOG_BOOK_CONF + "','" + SIGN_OFF_TSDID + "',  '" + SIGN_OFF_NEXT_DUTY_DTL_CONF + "','" + SIGN_OFF_CONF + "','" + SIGN_OFF_DATE.ToString("yyyy-MM-dd") + "','" + SIGN_OFF_STATUS + "','" + OPRLOG + "','" + SIGN_OFF_DEV_STR_LOC + "','" + SIGN_OFF_DEV_END_LOC + "','" + SIGN_OFF_LINE_DEF + "',  '" + SIGN_OFF_LINE_DEF_DESC + "','" + SIGN_OFF_OBSERV + "','" + SIGN_OFF_OBSERV_DESC + "','" + SIGN_OFF_LOC_TYPE + "','" + SIGN_OFF_THUMBIMG_PATH + "','" + SIGN_OFF_BAIMG_PATH + "','" + SIGN_OFF_BATIME + "',  '" + SIGN_OFF_NEXTDUTY_ACK + "','" + SIGN_OFF_SCHEDULE_OFF_TIME + "','" + SIGN_OFF_DEV_STR_TIME + "','" + SIGN_OFF_DEV_END_TIME + "','" + SIGN_OFF_TEST_LINE + "','" + SIGN_OFF_TEST_LINE_DATE.ToString("yyyy-MM-dd") + "',  '" + SIGN_OFF_TEST_LINE_STR_LOC + "','" + SIGN_OFF_TEST_LINE_END_LOC + "','" + SIGN_OFF_TEST_LINE_KM + "','" + SIGN_OFF_TEST_LINE_STR_TIME + "','" + SIGN_OFF_TEST_LINE_END_TIME + "','" + SIGN_OFF_TEST_DEPO + "',  '" + SIGN_OFF_TEST_DEPO_DATE.ToString("yyyy-MM-dd") + "','" + SIGN_OFF_TEST_DEPO_STR_TIME + "','" + SIGN_OFF_TEST_DEPO_END_TIME + "','" + SIGN_OFF_TEST_DEPO_LOC + "','" + SIGN_OFF_TEST_DEPO_KM + "','" + SIGN_OFF_TEST_DEPO_REM + "',  '" + SIGN_OFF_TRAI_LINE + "','" + SIGN_OFF_TRAI_LINE_STR_LOC + "','" + SIGN_OFF_TRAI_LINE_END_LOC + "','" + SIGN_OFF_TRAI_LINE_KM + "','" + SIGN_OFF_TRAI_LINE_REM + "','" + SIGN_OFF_TRAI_LINE_BATCHNO + "',  '" + SIGN_OFF_TRAI_LINE_NO + "','" + SIGN_OFF_TRAI_LINE_TYPE + "','" + SIGN_OFF_TRAI_LINE_STR_TIME + "','" + SIGN_OFF_TRAI_LINE_END_TIME + "','" + SIGN_OFF_TRAI_LINE_DATE.ToString("yyyy-MM-dd") + "','" + SIGN_OFF_TRAI_DEPO + "',  '" + SIGN_OFF_TRAI_DEPO_DATE.ToString("yyyy-MM-dd") + "','" + SIGN_OFF_TRAI_DEPO_STR_TIME + "','" + SIGN_OFF_TRAI_DEPO_END_TIME + "','" + SIGN_OFF_TRAI_DEPO_LOC + "','" + SIGN_OFF_TRAI_DEPO_KM + "','" + SIGN_OFF_TRAI_DEPO_REM + "',  '" + SIGN_OFF_TRAI_DEPO_BATCHNO + "','" + SIGN_OFF_TRAI_DEPO_NO + "','" + SIGN_OFF_TRAI_DEPO_TYPE + "','" + SIGN_OFF_ON_CODE + "','" + SIGN_OFF_USER_LOC_TYPE + "','" + SIGN_OFF_USER_LOCATION + "','" + SIGN_OFF_MACINE_ID + "',  '" + SIGN_OFF_CAL_ON.ToString("yyyy-MM-dd") + "','" + SIGN_OFF_BA_RECORD_NO + "','" + SIGN_OFF_BA_SRNO + "','" + SIGN_OFF_RES_CHAR + "','" + SIGN_OFF_EXHALE_VOL + "','" + SIGN_OFF_EXHALE_TIME + "','" + SIGN_OFF_FULL_RES + "','" + SIGN_OFF_BA_APP_BY + "',  '" + SIGN_OFF_BA_APP_DATETIME.ToString("yyyy-MM-dd") + "','" + SIGN_OFF_REQ_APP_BY + "','" + SIGN_OFF_REQ_APP_DATETIME.ToString("yyyy-MM-dd") + "','" + SIGN_OFF_TETRA_ID + "','" + SIGN_OFF_TETRA_LOCATIOFF + "','" + SIGN_OFF_TETRA_STATUS + "','" + SIGN_OFF_TETRA_REMARK + "',  '" + SIGN_OFF_KEY_DESC + "','" + SIGN_OFF_Mascon_key_FLAG + "','" + SIGN_OFF_Square_key_FLAG + "','" + SIGN_OFF_PSL_key_FLAG + "','" + SIGN_OFF_ATP_key_FLAG + "','" + SIGN_OFF_Mascon_key1 + "','" + SIGN_OFF_Mascon_key2 + "',  '" + SIGN_OFF_Square_key1 + "','" + SIGN_OFF_Square_key2 + "','" + SIGN_OFF_PSL_key1 + "','" + SIGN_OFF_PSL_key2 + "','" + SIGN_OFF_ATP_key1 + "','" + SIGN_OFF_ATP_key2 + "','" + SIGN_OFF_ISCARRYING_LOGBOOK + "',  '" + SIGN_OFF_REMARK + "','" + SIGN_OFF_TRAI_LINE_TRIPNO + "','" + SIGN_OFF_TEST_LINE_TRIPNO + "','" + SIGN_OFF_TRAI_LINE_STATUS + "','" + SIGN_OFF_TRAI_DEPO_STATUS + "','" + SIGN_OFF_TEST_LINE_STATUS + "',  '" + SIGN_OFF_TEST_DEPO_STATUS + "','" + SIGN_OFF_BA_REMARK + "','" + SIGN_OFF_KIOSK_CODE + "','" + SIGN_OFF_KL_LINE + "','" + SIGN_OFF_KL_LOC_TYPE + "','" + SIGN_OFF_KL_LOC + "',1,'" + TRANS_TIME.ToString("yyyy-MM-dd HH:mm:ss") + "'," + TRANS_MODE + "  );";
                DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);
                if (err_flag != 0) { goto OPER_END; }

                // The marker advances per row, so an interrupted loop resumes near the last
                // sign-off row written.
                Str = " UPDATE TABLE_UPDATE_DETAILS SET  TABLE_LAST_UPDATE_DATE = '" + TRANS_TIME.ToString("yyyy-MM-dd HH:mm:ss") + "'  WHERE TABLE_NAME = '" + TableName + "'";
                DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);
                if (err_flag != 0) { goto OPER_END; }

                RS_select.MoveNext();
            }
            Application.DoEvents();
        #endregion SIGN_OFF_DETAIL
        // In the pouch section the marker and the per-row replace work as above. There is no
        // archive or delete on the source side, no one-hour overlap and no day window, and reads
        // are capped in batches.
        Table_Sync_END_2:
            #region MOBILE_POUCH_STATUS
            TableName = "MOBILE_POUCH_STATUS";
            // Unlike the two sections above, the label here names the direction as Server To
            // Local.
            lblSyncTable.Text = "Server To Local " + TableName;
            RS_Check = new Recordset();
            LAST_DATA_UPDATE_TIME = Convert.ToDateTime("1900-01-01");
            Upd_Flag = false;

            // The marker row for MOBILE_POUCH_STATUS is read from, and if missing created in, the
            // same TABLE_UPDATE_DETAILS table.
            Str = " Select  TABLE_LAST_UPDATE_DATE  FROM  TABLE_UPDATE_DETAILS WHERE TABLE_NAME = '" + TableName + "'";

            DAL_PRILEREN.FireAccess_Off(Str, ref RS_Check, ref err_flag, ref err_desc);
            if (err_flag != 0) { goto OPER_END; }
            if (!RS_Check.EOF)
            {
                Upd_Flag = true;
                LAST_DATA_UPDATE_TIME = (DateTime)RS_Check["TABLE_LAST_UPDATE_DATE"];
            }
            else
            {
                Str = " INSERT INTO TABLE_UPDATE_DETAILS( TABLE_NAME,TABLE_LAST_UPDATE_DATE ) VALUES ( '" + TableName + "','1900-01-01 00:00:00');";
                DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);
                if (err_flag != 0) { goto OPER_END; }
            }


            RS_select = new Recordset();
            // The select list has no TRANS_MODE column. The local insert writes TRANS_MODE as 1
            // for every pouch row.
            Str = " Select  MP_NO,MP_EMP,MP_POUCH_NO,MP_SEAL_LINE,MP_SEAL_LOCTYPE,MP_SEAL_LOC,MP_SEAL_DATE,MP_SEAL_TIME,  MP_SEAL_USER,MP_SEAL_REMARK,MP_OPEN_LINE,MP_OPEN_LOCTYPE,MP_OPEN_LOC,MP_OPEN_DATE,MP_OPEN_TIME,MP_OPEN_USER,MP_OPEN_REMARK,MP_STATUS,OPRLOG,MP_STATUS_FLG ,TRANS_TIME  FROM  MOBILE_POUCH_STATUS ";
            if (Upd_Flag)
            {
                // Resumes from the marker itself using >=, so the last row copied in the previous
                // run is read again and then replaced by the delete-then-insert. Rows are chosen
                // by MP_SEAL_LINE, the line where the pouch was sealed.
                Str = Str + " WHERE  TRANS_TIME >= '" + LAST_DATA_UPDATE_TIME.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                Str = Str + " AND MP_SEAL_LINE = " + Globals.Kiosk_Line_Code.ToString();
            }
            else
            {
                Str = Str + " WHERE MP_SEAL_LINE = " + Globals.Kiosk_Line_Code.ToString();
            }
            // The first read is a probe of at most 100 rows, ordered by TRANS_TIME so that the
            // per-row marker only moves forward.
            Str += " ORDER BY TRANS_TIME LIMIT 100   ";



            DAL_PRILEREN.FireSql_DataSync(Str, ref RS_select, ref rows_effected, ref err_flag, ref err_desc);
            if (err_flag != 0) { goto OPER_END; }
            if (RS_select.EOF) goto Table_Sync_END;
            Big_Q = false;
            // Exactly 100 rows means more may be waiting, so the query is rerun with a cap of 1000
            // and Big_Q records that the larger batch was used. Example: 100 rows on the probe and
            // 640 on the rerun means all 640 rows are copied. Any other count below 100 is copied
            // as it stands, and Big_Q stays false.
            if (RS_select.RecordCount == 100)
            {
                Big_Q = true;
                // The rerun always carries the TRANS_TIME filter. Without a marker row,
                // LAST_DATA_UPDATE_TIME is still 1900-01-01, so the filter matches every row of
                // the line, as the probe did.
                Str = " Select  MP_NO,MP_EMP,MP_POUCH_NO,MP_SEAL_LINE,MP_SEAL_LOCTYPE,MP_SEAL_LOC,MP_SEAL_DATE,MP_SEAL_TIME,  MP_SEAL_USER,MP_SEAL_REMARK,MP_OPEN_LINE,MP_OPEN_LOCTYPE,MP_OPEN_LOC,MP_OPEN_DATE,MP_OPEN_TIME,MP_OPEN_USER,MP_OPEN_REMARK,MP_STATUS,OPRLOG,MP_STATUS_FLG ,TRANS_TIME  FROM  MOBILE_POUCH_STATUS WHERE MP_SEAL_LINE = " + Globals.Kiosk_Line_Code.ToString() + " and TRANS_TIME >= '" + LAST_DATA_UPDATE_TIME.ToString("yyyy-MM-dd HH:mm:ss") + "' ORDER BY TRANS_TIME LIMIT 1000 ";
                DAL_PRILEREN.FireSql_DataSync(Str, ref RS_select, ref rows_effected, ref err_flag, ref err_desc);
                if (err_flag != 0) { goto OPER_END; }
                // If the rerun returns nothing, control goes to Table_Sync_END without copying the
                // probe's rows, since RS_select now holds the rerun's result.
                if (RS_select.EOF) goto Table_Sync_END;
            }
            lblSyncTable.Text = "Server To Local " + TableName + " Total Record =" + RS_select.RecordCount.ToString();
            RecordSync = 0;
            Application.DoEvents();
            // Each row is read, replaces its local copy, and then advances the marker, in the same
            // order as the two loops above.
            while (!RS_select.EOF)
            {
                RecordSync = RecordSync + 1;
                lblSyncTable.Text = "Server To Local " + TableName + " Total Record =" + RS_select.RecordCount.ToString() + "/" + RecordSync.ToString();
                Application.DoEvents();
                string MP_NO = (string)RS_select["MP_NO"];
                string MP_EMP = (string)RS_select["MP_EMP"];
                string MP_POUCH_NO = (string)RS_select["MP_POUCH_NO"];
                string MP_SEAL_LINE = (string)RS_select["MP_SEAL_LINE"];
                string MP_SEAL_LOCTYPE = (string)RS_select["MP_SEAL_LOCTYPE"];
                string MP_SEAL_LOC = (string)RS_select["MP_SEAL_LOC"];
                DateTime MP_SEAL_DATE = (DateTime)RS_select["MP_SEAL_DATE"];
                string MP_SEAL_TIME = (string)RS_select["MP_SEAL_TIME"];
                string MP_SEAL_USER = (string)RS_select["MP_SEAL_USER"];
                string MP_SEAL_REMARK = AccessText((string)RS_select["MP_SEAL_REMARK"]);
                string MP_OPEN_LINE = (string)RS_select["MP_OPEN_LINE"];
                string MP_OPEN_LOCTYPE = (string)RS_select["MP_OPEN_LOCTYPE"];
                string MP_OPEN_LOC = (string)RS_select["MP_OPEN_LOC"];
                DateTime MP_OPEN_DATE = (DateTime)RS_select["MP_OPEN_DATE"];
                string MP_OPEN_TIME = (string)RS_select["MP_OPEN_TIME"];
                string MP_OPEN_USER = (string)RS_select["MP_OPEN_USER"];
                string MP_OPEN_REMARK = AccessText((string)RS_select["MP_OPEN_REMARK"]);
                string MP_STATUS = (string)RS_select["MP_STATUS"];
                string OPRLOG = (string)RS_select["OPRLOG"];
                string MP_STATUS_FLG = (string)RS_select["MP_STATUS_FLG"];

                TRANS_TIME = (DateTime)RS_select["TRANS_TIME"];

                RS_Check = new Recordset();
                // The local match uses MP_NO alone, spliced in unquoted, so any row with the same
                // number is replaced whatever its line.
                Str = " Select  MP_NO  FROM  MOBILE_POUCH_STATUS WHERE MP_NO = " + MP_NO + " ";
                DAL_PRILEREN.FireAccess_Off(Str, ref RS_Check, ref err_flag, ref err_desc);
                if (err_flag != 0) { goto OPER_END; }
                if (!RS_Check.EOF)
                {
                    Str = " DELETE FROM  MOBILE_POUCH_STATUS WHERE MP_NO = " + MP_NO + " ";
                    DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);
                    if (err_flag != 0) { goto OPER_END; }
                }

                // LOCAL_TO_SERVER and TRANS_MODE are both written as the constant 1. The seal and
                // open dates keep only their day part.
                Str = " INSERT INTO MOBILE_POUCH_STATUS ( MP_NO,MP_EMP,MP_POUCH_NO,MP_SEAL_LINE,MP_SEAL_LOCTYPE,MP_SEAL_LOC,MP_SEAL_DATE,MP_SEAL_TIME,  MP_SEAL_USER,MP_SEAL_REMARK,MP_OPEN_LINE,MP_OPEN_LOCTYPE,MP_OPEN_LOC,MP_OPEN_DATE,MP_OPEN_TIME,  MP_OPEN_USER,MP_OPEN_REMARK,MP_STATUS,OPRLOG,MP_STATUS_FLG,LOCAL_TO_SERVER,TRANS_TIME,TRANS_MODE) Values " +
                " (  '" + MP_NO + "','" + MP_EMP + "','" + MP_POUCH_NO + "','" + MP_SEAL_LINE + "','" + MP_SEAL_LOCTYPE + "','" + MP_SEAL_LOC + "','" + MP_SEAL_DATE.ToString("yyyy-MM-dd") + "','" + MP_SEAL_TIME + "', '" + MP_SEAL_USER + "','" + MP_SEAL_REMARK + "','" + MP_OPEN_LINE + "','" + MP_OPEN_LOCTYPE + "','" + MP_OPEN_LOC + "','" + MP_OPEN_DATE.ToString("yyyy-MM-dd") + "','" + MP_OPEN_TIME + "', '" + MP_OPEN_USER + "','" + MP_OPEN_REMARK + "','" + MP_STATUS + "','" + OPRLOG + "','" + MP_STATUS_FLG + "',1,'" + TRANS_TIME.ToString("yyyy-MM-dd HH:mm:ss") + "',1 );";
                DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);
                if (err_flag != 0) { goto OPER_END; }

                // The per-row marker is what the next run resumes from when the batch did not hold
                // every waiting row.
                Str = " UPDATE TABLE_UPDATE_DETAILS SET  TABLE_LAST_UPDATE_DATE = '" + TRANS_TIME.ToString("yyyy-MM-dd HH:mm:ss") + "'  WHERE TABLE_NAME = '" + TableName + "'";
                DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);
                if (err_flag != 0) { goto OPER_END; }

                RS_select.MoveNext();

            }
            // The marker jumps to now only when the batch of up to 1000 held every waiting row;
            // otherwise it stays at the last row written, and the next run goes on from there.
            if (Big_Q && RS_select.RecordCount < 1000)
            {
                Big_Q = false;
                Str = " UPDATE TABLE_UPDATE_DETAILS SET  TABLE_LAST_UPDATE_DATE = '" + CrDate.ToString("yyyy-MM-dd HH:mm:ss") + "'  WHERE TABLE_NAME = '" + TableName + "'";
                DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);
                if (err_flag != 0) { goto OPER_END; }
            }
            Application.DoEvents();
            #endregion MOBILE_POUCH_STATUS
        // Only a pass that got through all three sections reaches here, whether or not they had
        // rows. CrDate is passed to WriteTrnTime and then stored as this kiosk's
        // LAST_DATA_UPDATE_TIME in KIOSK_LOCATION.
        Table_Sync_END:
            WriteTrnTime(CrDate);
            // The KIOSK_LOCATION row is chosen by KL_CODE equal to Globals.Machine_Code. The
            // err_flag this call leaves is the one OPER_END tests next, so a failure here still
            // takes the error branch, with TableName still set to MOBILE_POUCH_STATUS.
            Str = " UPDATE KIOSK_LOCATION  SET  LAST_DATA_UPDATE_TIME = '" + CrDate.ToString("yyyy-MM-dd HH:mm:ss") + "'  WHERE KL_CODE = " + Globals.Machine_Code.ToString();
            DAL_PRILEREN.FireSql_DataSync(Str, ref RS_UPDATE_TIME, ref rows_effected, ref err_flag, ref err_desc);
            // LblLastsinking shows CrDate, the run's reference time, not the time at which the
            // pass finished.
            LblLastsinking.Text = "Last Data Sync on: " + CrDate.ToString("yyyy-MM-dd HH:mm:ss");
            lblSyncTable.Text = "Sign ON OFF Done ";
            Application.DoEvents();
        // This is the single exit for success, the throttle skip and every failure. What happens
        // next depends only on the value err_flag holds at this point.
        OPER_END:
            tmvalue = 0;
            if (err_flag != 0)
            {
                if (err_flag == 69)
                {
                    tmvalue = 0;
                }

                // For code 79, the failing statement still in Str is logged and the method returns
                // at once, leaving the current table's marker untouched.
                if (err_flag == 79)
                {
                    cn.WriteLog("-Error In Connection " + err_desc + " : qUERY: " + Str);
                    return;
                }

                // For any other failure, the value TRANS_TIME holds at that moment is stored as
                // the marker of the table named in TableName; inside a copy loop that is the row
                // being processed. The log line and label that follow use err_flag and err_desc as
                // left by this marker update.
                Str = " UPDATE TABLE_UPDATE_DETAILS SET  TABLE_LAST_UPDATE_DATE = '" + TRANS_TIME.ToString("yyyy-MM-dd HH:mm:ss") + "'  WHERE TABLE_NAME = '" + TableName + "'";
                DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);
                cn.WriteLog("-Error In Connection " + err_desc + " : qUERY: " + Str);
                lblSyncTable.Text = "Sign ON OFF  tablename " + TableName + " and error " + err_desc;
            }
        }
    }
}
