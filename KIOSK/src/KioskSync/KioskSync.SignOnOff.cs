/*
 * Copies sign-on and sign-off records between two stores for one kiosk line, once enough minutes
 * have passed since the time saved in a text file. For each of the two tables it first copies this
 * kiosk's qualifying rows into a log table and deletes them through FireSql_DataSync. It then
 * reads a per-table watermark from TABLE_UPDATE_DETAILS through FireAccess_Off, pulls the line's
 * rows through FireSql_DataSync, and replaces the matching local rows one at a time, moving the
 * watermark forward after each row. On success the pass ends by stamping CrDate into
 * KIOSK_LOCATION; every failure jumps to the step label, which logs the error and may save the
 * watermark. The phases share class members such as Str, err_flag, the two Recordsets,
 * LAST_DATA_UPDATE_TIME and TRANS_TIME, so the order of resets between phases matters. SqlText and
 * SqlNumber turn values into SQL literal text for the statements built here.
 */
using System;
using System.Windows.Forms;


using System.IO;
using System.Globalization;
using System.Net.Http;

using KIOSK.DAL;
using RALBERO;

namespace KioskSync
{
    public partial class KioskSync : Form
    {

        




        /// <summary>
        /// Runs the whole pass in one call on the calling thread and returns nothing. Results show
        /// only through lblSyncTable, the log written by cn.WriteLog, and the rows it changes.
        /// Control moves forward by goto: Branch1 starts the sign-off phase, Branch2 the closing
        /// stamp, and step the error handling where every path ends unless it returns early.
        /// </summary>
        public void SignON_OFF()
        {
            KioskRefresh();
               // DoEvents lets queued window messages run so the form can repaint before the long
               // run of database calls that follows. The same call comes after most label changes
               // for the same reason.
               Application.DoEvents();

            // When MODE is false the method returns at once, before any file or database access.
            // Neither the elapsed-time gate nor the handling at step runs in that case.
            if (!MODE)
            {

                lblSyncTable.Text = "Internet Not available syncing is not running ";
                Application.DoEvents();

                return;

            }



            lblSyncTable.Text = "Sign ON OFF Start";
            // first_flag records whether TABLE_UPDATE_DETAILS already held a row for the current
            // table. row_read records whether the pull loop has taken TRANS_TIME from at least one
            // row, which step needs before it may save a watermark. Both are reset before the
            // sign-off phase.
            Boolean first_flag = false;
            Boolean row_read = false;
            
            String tb = "";
            LAST_DATA_UPDATE_TIME = CrDate;
            String tb_condition = " where  TRANS_TIME >= '" + LAST_DATA_UPDATE_TIME.ToString("yyyy-MM-dd HH:mm:ss") + "'";

            // LAST_DATA_UPDATE_TIME is set to a fixed base time far in the past. A missing file or
            // a blank first line then leaves this value in place, which makes the elapsed-time
            // check below pass.
            LAST_DATA_UPDATE_TIME = Convert.ToDateTime("1900-01-01");

            Application.DoEvents();
            // The text file under ldb holds the last transfer time on its first line. Only that
            // line is used; any further lines are ignored.
            if (File.Exists(appPath + "\\ldb\\OfflTrnUpdTm.txt"))
            {
                
                DtFile = System.IO.File.ReadAllLines(appPath + "\\ldb\\OfflTrnUpdTm.txt");
                
                // A file with no lines, or with a blank first line, keeps the base time. A
                // non-blank line that Convert.ToDateTime can't parse throws, and this method has
                // no handler for it.
                if (DtFile.Length > 0 && DtFile[0].ToString().Trim() != "")
                {
                    LAST_DATA_UPDATE_TIME = Convert.ToDateTime(DtFile[0].ToString());
                }
            }
            else
            {
                // When the file is absent, WriteTimeFile is given the base time. The run then
                // continues as if that time had been read.
                WriteTimeFile(LAST_DATA_UPDATE_TIME);
            }

           
            // The gap from the saved time to CrDate, in minutes with fractions. Example: a saved
            // time 20 minutes before CrDate with KL_TRAN_UPDATE_MIN of 30 gives 20 < 30, so
            // syncing is skipped. A saved time later than CrDate gives a negative gap, which also
            // skips.
            TimeDifer = CrDate - LAST_DATA_UPDATE_TIME;
            TimeDifer_in_min = TimeDifer.TotalMinutes; 

            Application.DoEvents();
            if (TimeDifer_in_min < KL_TRAN_UPDATE_MIN)
            {
                lblSyncTable.Text = "Sign ON OFF Syncing not start ";
                Application.DoEvents();
                // The skip jumps to step instead of returning. The handling there therefore still
                // runs against whatever err_flag holds at this point.
                goto step;
            }
           

            lblSyncTable.Text = "Sign ON OFF Syncing start ";
            Application.DoEvents();
           

            // tb names the table being worked on. It keys the watermark row in
            // TABLE_UPDATE_DETAILS and appears in labels and in the message at step, so it must be
            // set before each phase begins.
            tb = "SIGN_ON_DETAIL";

            lblSyncTable.Text = "Sign ON OFF " + tb;
            Application.DoEvents();


            RS_Check = new Recordset();

            first_flag = false;

            // Rows are copied to SIGN_ON_DETAIL_LOG before they are deleted. The selection is this
            // kiosk's line and code, SIGN_ON_STATUS below 7 but not 3, and an empty
            // SIGN_ON_BA_APP_BY. The DELETE below repeats exactly these conditions, so changing
            // one statement without the other would log rows that stay, or delete rows that were
            // never logged. OPRLOG_LOG gets one quoted text made of CrDate, Machine_Code and the
            // words Sync Delete, separated by commas.
            Str = "  INSERT INTO SIGN_ON_DETAIL_LOG (" +
                "SIGN_ON_CODE ,  SIGN_ON_EMP_CODE ,  SIGN_ON_MODE," +
                " SIGN_ON_DUTY_NO ,  SIGN_ON_BA_RESULT ,  SIGN_ON_DATE ," +
                " SIGN_ON_STATUS ,  OPRLOG ," +
                " SIGN_ON_BAIMG_PATH,  SIGN_ON_BATIME ," +
                " SIGN_ON_KIOSK_CODE,  SIGN_ON_KL_LINE, SIGN_ON_KL_LOC_TYPE , " +
                " SIGN_ON_KL_LOC ,  LOCAL_TO_SERVER ,  TRANS_MODE ,  TRANS_TIME ," +
                " OPRLOG_LOG )  select SIGN_ON_CODE ,  SIGN_ON_EMP_CODE ,  SIGN_ON_MODE," +
                " SIGN_ON_DUTY_NO ,  SIGN_ON_BA_RESULT ,  SIGN_ON_DATE ," +
                " SIGN_ON_STATUS ,  OPRLOG ," +
                " SIGN_ON_BAIMG_PATH,  SIGN_ON_BATIME ," +
                " SIGN_ON_KIOSK_CODE,  SIGN_ON_KL_LINE, SIGN_ON_KL_LOC_TYPE , " +
                " SIGN_ON_KL_LOC ,  LOCAL_TO_SERVER ,  TRANS_MODE ,  TRANS_TIME , " +
                " '" + CrDate.ToString("yyyy-MM-dd HH:mm:ss") + ", " + Machine_Code.ToString() + ", Sync Delete '" +
                " From SIGN_ON_DETAIL " +
                " WHERE SIGN_ON_KL_LINE = " + Kiosk_Line_Code.ToString() +
                " AND SIGN_ON_KIOSK_CODE = " + Machine_Code.ToString() +
                " AND SIGN_ON_STATUS < 7 and SIGN_ON_STATUS not in(3) and SIGN_ON_BA_APP_BY = '' ";

            // The log insert and the delete both go through FireSql_DataSync, the same call the
            // pull select uses below. They therefore act on the store the rows are pulled from,
            // not on the store written through FireAccess_Off.
            DAL_PRILEREN.FireSql_DataSync(Str, ref rows_effected, ref err_flag, ref err_desc);

            // If the copy fails, the jump to step skips the delete, so no row is removed here
            // without its log entry. row_read is still false, so step saves no watermark.
            if (err_flag != 0)
            {
                goto step;
            }


            // Removes the rows just copied, chosen by the same line, kiosk, status and
            // empty-approver conditions.
            Str = "  DELETE FROM  SIGN_ON_DETAIL " +
               " WHERE SIGN_ON_KL_LINE = " + Kiosk_Line_Code.ToString() +
               " AND SIGN_ON_KIOSK_CODE = " + Machine_Code.ToString() +
                 "  AND SIGN_ON_STATUS < 7 and SIGN_ON_STATUS not in(3) and SIGN_ON_BA_APP_BY = ''   ";

            DAL_PRILEREN.FireSql_DataSync(Str, ref rows_effected, ref err_flag, ref err_desc);


            // The watermark for tb comes from TABLE_UPDATE_DETAILS through FireAccess_Off. The
            // loop below keeps it at the TRANS_TIME of the last row written locally for that
            // table.
            Str = " Select  TABLE_LAST_UPDATE_DATE  FROM  TABLE_UPDATE_DETAILS " +
                   "WHERE TABLE_NAME = '" + tb + "'";

            DAL_PRILEREN.FireAccess_Off(Str, ref RS_Check, ref err_flag, ref err_desc);

            if (err_flag != 0)
            {
                goto step;
            }

            // A found row turns on the incremental TRANS_TIME filter below. The stored value is
            // cast straight to DateTime, so that column must hold a date value.
            if (!RS_Check.EOF)
            {

                first_flag = true;
                LAST_DATA_UPDATE_TIME = (DateTime)RS_Check["TABLE_LAST_UPDATE_DATE"];

            }
            else
            {

                // With no row yet, one is added holding the base time so that the per-row UPDATE
                // later has a row to change. first_flag stays false, so the pull takes every row
                // of the line inside the day limit.
                Str = " INSERT INTO TABLE_UPDATE_DETAILS(" +
                      " TABLE_NAME,TABLE_LAST_UPDATE_DATE ) VALUES (" +
                      "'" + tb + "','" + "1900-01-01 00:00:00');";

                DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);

                if (err_flag != 0)
                {
                    goto step;
                }

            }

            RS_select = new Recordset();


           

            // The pull filters on SIGN_ON_KL_LINE only, not on the kiosk code, so rows made by
            // other kiosks on the same line come down too. Every column name read in the loop
            // below must appear in this list.
            Str = " Select  SIGN_ON_CODE,SIGN_ON_EMP_CODE,SIGN_ON_LINE_NUMBER,"+
                                "SIGN_ON_LOC_TYPE,SIGN_ON_LOCATION,SIGN_ON_MODE,SIGN_ON_DUTY_NO,SIGN_ON_BIOMETRIC_CHECK,SIGN_ON_BA_RESULT,SIGN_ON_DUTY_DETAILS_CONF,SIGN_ON_CIRCULAR_ASSU,"+
                                "SIGN_ON_CUTION_ORDER_ASSU,SIGN_ON_SAFETY_EVENTS_DAY,SIGN_ON_KIT_BAG_CONF,SIGN_ON_MOBILE_POUCH_CONF,SIGN_ON_TETRA_ID,SIGN_ON_TETRA_LOCATION,"+
                                "SIGN_ON_TETRA_STATUS,SIGN_ON_TETRA_REMARK,SIGN_ON_KEY_DESC,SIGN_ON_ISCARRYING_LOGBOOK,SIGN_ON_TIDID,SIGN_ON_TRAIN_DETAILS_CONF,SIGN_ON_DATE,SIGN_ON_STATUS,OPRLOG,"+
                                "SIGN_ON_DLY_OBS,SIGN_ON_KEY_NO,SIGN_ON_KEY_TYPE,SIGN_ON_THUMBIMG_PATH,SIGN_ON_BAIMG_PATH,SIGN_ON_BATIME,SIGN_ON_Mascon_key1,SIGN_ON_Mascon_key2,"+
                                "SIGN_ON_Square_key1,SIGN_ON_Square_key2,SIGN_ON_PSL_key1,SIGN_ON_PSL_key2,SIGN_ON_ATP_key1,SIGN_ON_ATP_key2,SIGN_ON_TRAIN_NO,SIGN_ON_TRAIN_SETNO,"+
                                "SIGN_ON_TRAIN_SET_LOC,SIGN_ON_TRAIN_FITNESS,SIGN_ON_SCHEDULE_ON_TIME,SIGN_ON_USER_LOC_TYPE,SIGN_ON_USER_LOCATION,SIGN_ON_Mascon_key_FLAG,"+
                                "SIGN_ON_Square_key_FLAG,SIGN_ON_PSL_key_FLAG,SIGN_ON_ATP_key_FLAG,SIGN_ON_MACINE_ID,SIGN_ON_CAL_ON,SIGN_ON_BA_RECORD_NO,SIGN_ON_BA_SRNO,"+
                                "SIGN_ON_RES_CHAR,SIGN_ON_EXHALE_VOL,SIGN_ON_EXHALE_TIME,SIGN_ON_FULL_RES,SIGN_ON_BA_APP_BY,SIGN_ON_BA_APP_DATETIME,SIGN_ON_REQ_APP_BY,"+
                                "SIGN_ON_REQ_APP_DATETIME,SIGN_ON_BA_REMARK,SIGN_ON_REMARK,SIGN_ON_KIOSK_CODE,SIGN_ON_KL_LINE,SIGN_ON_KL_LOC_TYPE,SIGN_ON_KL_LOC,TRANS_TIME,TRANS_MODE FROM  SIGN_ON_DETAIL " +
                                "  WHERE SIGN_ON_KL_LINE = " + Kiosk_Line_Code.ToString() + " ";
            if (first_flag)
            {
                
                // The lower bound is one hour before the watermark, so rows stamped shortly before
                // the last saved row are fetched again. Example: a watermark of 10:30:00 gives
                // TRANS_TIME >= 09:30:00. Re-fetched rows replace their local copies through the
                // delete-then-insert below, so the overlap adds no second row for the same code
                // and employee.
                Str = Str + " and  TRANS_TIME >= '" + LAST_DATA_UPDATE_TIME.AddHours(-1).ToString("yyyy-MM-dd HH:mm:ss") + "'";

               
            }
            // The date bound applies on every run, with or without a watermark. It is CrDate minus
            // KL_UPDATE_DAY_LIMIT days, formatted as a date only, so the bound falls at midnight;
            // a limit of 3 starts the pull at midnight three days before CrDate. ORDER BY
            // TRANS_TIME keeps the per-row watermark from moving backwards, so stopping part-way
            // leaves it at the newest row written.
            Str = Str + " and SIGN_ON_Date >= '"+ CrDate.AddDays(-(KL_UPDATE_DAY_LIMIT)).ToString("yyyy-MM-dd") + "'  ORDER BY TRANS_TIME    ";






            // A failed pull jumps to step with row_read still false, so the watermark is left as
            // it was.
            DAL_PRILEREN.FireSql_DataSync(Str, ref RS_select, ref rows_effected, ref err_flag, ref err_desc);

            if (err_flag != 0)
            {
                goto step;
            }



            // One local for each selected text column, refilled for every row before the insert
            // uses it. OPRLOG and TRANS_TIME aren't declared here; the loop writes them into class
            // members instead.
            string SIGN_ON_CODE, SIGN_ON_EMP_CODE, SIGN_ON_LINE_NUMBER,
                               SIGN_ON_LOC_TYPE, SIGN_ON_LOCATION, SIGN_ON_MODE, SIGN_ON_DUTY_NO, SIGN_ON_BIOMETRIC_CHECK, SIGN_ON_BA_RESULT, SIGN_ON_DUTY_DETAILS_CONF, SIGN_ON_CIRCULAR_ASSU,
                                 SIGN_ON_CUTION_ORDER_ASSU, SIGN_ON_SAFETY_EVENTS_DAY, SIGN_ON_KIT_BAG_CONF, SIGN_ON_MOBILE_POUCH_CONF, SIGN_ON_TETRA_ID, SIGN_ON_TETRA_LOCATION,
                                 SIGN_ON_TETRA_STATUS, SIGN_ON_TETRA_REMARK, SIGN_ON_KEY_DESC, SIGN_ON_ISCARRYING_LOGBOOK, SIGN_ON_TIDID, SIGN_ON_TRAIN_DETAILS_CONF,
                                 SIGN_ON_STATUS, OPRLOG, SIGN_ON_DLY_OBS, SIGN_ON_KEY_NO, SIGN_ON_KEY_TYPE, SIGN_ON_THUMBIMG_PATH, SIGN_ON_BAIMG_PATH, SIGN_ON_BATIME, SIGN_ON_Mascon_key1,
                                 SIGN_ON_Mascon_key2, SIGN_ON_Square_key1, SIGN_ON_Square_key2, SIGN_ON_PSL_key1, SIGN_ON_PSL_key2, SIGN_ON_ATP_key1, SIGN_ON_ATP_key2, SIGN_ON_TRAIN_NO,
                                 SIGN_ON_TRAIN_SETNO, SIGN_ON_TRAIN_SET_LOC, SIGN_ON_SCHEDULE_ON_TIME, SIGN_ON_USER_LOC_TYPE, SIGN_ON_USER_LOCATION, SIGN_ON_Mascon_key_FLAG,
                                 SIGN_ON_Square_key_FLAG, SIGN_ON_PSL_key_FLAG, SIGN_ON_ATP_key_FLAG, SIGN_ON_MACINE_ID, SIGN_ON_BA_RECORD_NO, SIGN_ON_BA_SRNO,
                                 SIGN_ON_RES_CHAR, SIGN_ON_EXHALE_VOL, SIGN_ON_EXHALE_TIME, SIGN_ON_FULL_RES, SIGN_ON_BA_APP_BY, SIGN_ON_REQ_APP_BY,
                                 SIGN_ON_BA_REMARK, SIGN_ON_REMARK, SIGN_ON_KIOSK_CODE, SIGN_ON_KL_LINE, SIGN_ON_KL_LOC_TYPE, SIGN_ON_KL_LOC, TRNS_MODE;
            // These five sign-on columns are read as DateTime. The insert writes each of them back
            // as a date only, so their time of day is lost locally.
            DateTime SIGN_ON_DATE, SIGN_ON_TRAIN_FITNESS, SIGN_ON_CAL_ON, SIGN_ON_BA_APP_DATETIME, SIGN_ON_REQ_APP_DATETIME;














            // An empty result jumps to Branch1, skipping the sign-on loop and its watermark
            // updates. The sign-off phase still runs.
            if (RS_select.EOF)
            {
                goto Branch1;
            }
            lblSyncTable.Text = "Sign ON OFF " + tb + " Total Record =" + RS_select.RecordCount.ToString();
            // RecordSync counts the rows handled in this phase and is shown after RecordCount as
            // progress. After the twelfth of 40 rows the label ends in Total Record =40/12.
            RecordSync = 0;
            Application.DoEvents();

            while (!RS_select.EOF)
            {

                RecordSync = RecordSync + 1;

                lblSyncTable.Text = "Sign ON OFF " + tb + " Total Record =" + RS_select.RecordCount.ToString() + "/" + RecordSync.ToString();
                Application.DoEvents();





                // Each read casts the column value straight to string or DateTime. A value of any
                // other type throws InvalidCastException, and this method has no handler, so
                // neither step nor the watermark save would run.
                SIGN_ON_CODE = (string)RS_select["SIGN_ON_CODE"];
                SIGN_ON_EMP_CODE = (string)RS_select["SIGN_ON_EMP_CODE"];
                SIGN_ON_LINE_NUMBER = (string)RS_select["SIGN_ON_LINE_NUMBER"];
                SIGN_ON_LOC_TYPE = (string)RS_select["SIGN_ON_LOC_TYPE"];
                SIGN_ON_LOCATION = (string)RS_select["SIGN_ON_LOCATION"];
                SIGN_ON_MODE = (string)RS_select["SIGN_ON_MODE"];
                SIGN_ON_DUTY_NO = (string)RS_select["SIGN_ON_DUTY_NO"];
                SIGN_ON_BIOMETRIC_CHECK = (string)RS_select["SIGN_ON_BIOMETRIC_CHECK"];

                SIGN_ON_BA_RESULT = (string)RS_select["SIGN_ON_BA_RESULT"];
                SIGN_ON_DUTY_DETAILS_CONF = (string)RS_select["SIGN_ON_DUTY_DETAILS_CONF"];
                SIGN_ON_CIRCULAR_ASSU = (string)RS_select["SIGN_ON_CIRCULAR_ASSU"];
                SIGN_ON_CUTION_ORDER_ASSU = (string)RS_select["SIGN_ON_CUTION_ORDER_ASSU"];
                SIGN_ON_SAFETY_EVENTS_DAY = (string)RS_select["SIGN_ON_SAFETY_EVENTS_DAY"];
                SIGN_ON_KIT_BAG_CONF = (string)RS_select["SIGN_ON_KIT_BAG_CONF"];

                SIGN_ON_MOBILE_POUCH_CONF = (string)RS_select["SIGN_ON_MOBILE_POUCH_CONF"];
                SIGN_ON_TETRA_ID = (string)RS_select["SIGN_ON_TETRA_ID"];
                SIGN_ON_TETRA_LOCATION = (string)RS_select["SIGN_ON_TETRA_LOCATION"];
                SIGN_ON_TETRA_STATUS = (string)RS_select["SIGN_ON_TETRA_STATUS"];
                SIGN_ON_TETRA_REMARK = (string)RS_select["SIGN_ON_TETRA_REMARK"];
                SIGN_ON_KEY_DESC = (string)RS_select["SIGN_ON_KEY_DESC"];

                SIGN_ON_ISCARRYING_LOGBOOK = (string)RS_select["SIGN_ON_ISCARRYING_LOGBOOK"];
                SIGN_ON_TIDID = (string)RS_select["SIGN_ON_TIDID"];
                SIGN_ON_TRAIN_DETAILS_CONF = (string)RS_select["SIGN_ON_TRAIN_DETAILS_CONF"];
                SIGN_ON_DATE = (DateTime)RS_select["SIGN_ON_DATE"];
                SIGN_ON_STATUS = (string)RS_select["SIGN_ON_STATUS"];
                OPRLOG = (string)RS_select["OPRLOG"];

                SIGN_ON_DLY_OBS = (string)RS_select["SIGN_ON_DLY_OBS"];
                SIGN_ON_KEY_NO = (string)RS_select["SIGN_ON_KEY_NO"];
                SIGN_ON_KEY_TYPE = (string)RS_select["SIGN_ON_KEY_TYPE"];
                SIGN_ON_THUMBIMG_PATH = (string)RS_select["SIGN_ON_THUMBIMG_PATH"];
                SIGN_ON_BAIMG_PATH = (string)RS_select["SIGN_ON_BAIMG_PATH"];
                SIGN_ON_BATIME = (string)RS_select["SIGN_ON_BATIME"];

                SIGN_ON_Mascon_key1 = (string)RS_select["SIGN_ON_Mascon_key1"];
                SIGN_ON_Mascon_key2 = (string)RS_select["SIGN_ON_Mascon_key2"];
                SIGN_ON_Square_key1 = (string)RS_select["SIGN_ON_Square_key1"];
                SIGN_ON_Square_key2 = (string)RS_select["SIGN_ON_Square_key2"];
                SIGN_ON_PSL_key1 = (string)RS_select["SIGN_ON_PSL_key1"];
                SIGN_ON_PSL_key2 = (string)RS_select["SIGN_ON_PSL_key2"];

                SIGN_ON_ATP_key1 = (string)RS_select["SIGN_ON_ATP_key1"];
                SIGN_ON_ATP_key2 = (string)RS_select["SIGN_ON_ATP_key2"];
                SIGN_ON_TRAIN_NO = (string)RS_select["SIGN_ON_TRAIN_NO"];
                SIGN_ON_TRAIN_SETNO = (string)RS_select["SIGN_ON_TRAIN_SETNO"];
                SIGN_ON_TRAIN_SET_LOC = (string)RS_select["SIGN_ON_TRAIN_SET_LOC"];
                SIGN_ON_TRAIN_FITNESS = (DateTime)RS_select["SIGN_ON_TRAIN_FITNESS"];


                SIGN_ON_SCHEDULE_ON_TIME = (string)RS_select["SIGN_ON_SCHEDULE_ON_TIME"];
                SIGN_ON_USER_LOC_TYPE = (string)RS_select["SIGN_ON_USER_LOC_TYPE"];
                SIGN_ON_USER_LOCATION = (string)RS_select["SIGN_ON_USER_LOCATION"];
                SIGN_ON_Mascon_key_FLAG = (string)RS_select["SIGN_ON_Mascon_key_FLAG"];
                SIGN_ON_Square_key_FLAG = (string)RS_select["SIGN_ON_Square_key_FLAG"];
                SIGN_ON_PSL_key_FLAG = (string)RS_select["SIGN_ON_PSL_key_FLAG"];

                SIGN_ON_ATP_key_FLAG = (string)RS_select["SIGN_ON_ATP_key_FLAG"];
                SIGN_ON_MACINE_ID = (string)RS_select["SIGN_ON_MACINE_ID"];
                SIGN_ON_CAL_ON = (DateTime)RS_select["SIGN_ON_CAL_ON"];
                SIGN_ON_BA_RECORD_NO = (string)RS_select["SIGN_ON_BA_RECORD_NO"];
                SIGN_ON_BA_SRNO = (string)RS_select["SIGN_ON_BA_SRNO"];



                SIGN_ON_RES_CHAR = (string)RS_select["SIGN_ON_RES_CHAR"];
                SIGN_ON_EXHALE_VOL = (string)RS_select["SIGN_ON_EXHALE_VOL"];
                SIGN_ON_EXHALE_TIME = (string)RS_select["SIGN_ON_EXHALE_TIME"];
                // SIGN_ON_FULL_RES is the one column turned into text with ToString and trimmed
                // instead of cast. The result is then cut to its first 193 characters; a trimmed
                // text of 250 characters keeps characters 0 to 192.
                SIGN_ON_FULL_RES = RS_select["SIGN_ON_FULL_RES"].ToString().Trim();
                if (SIGN_ON_FULL_RES.Length > 193)
                    SIGN_ON_FULL_RES = SIGN_ON_FULL_RES.Substring(0, 193);
                SIGN_ON_BA_APP_BY = (string)RS_select["SIGN_ON_BA_APP_BY"];
                SIGN_ON_BA_APP_DATETIME = (DateTime)RS_select["SIGN_ON_BA_APP_DATETIME"];


                SIGN_ON_REQ_APP_BY = (string)RS_select["SIGN_ON_REQ_APP_BY"];
                SIGN_ON_REQ_APP_DATETIME = (DateTime)RS_select["SIGN_ON_REQ_APP_DATETIME"];
                SIGN_ON_BA_REMARK = (string)RS_select["SIGN_ON_BA_REMARK"];
                SIGN_ON_REMARK = (string)RS_select["SIGN_ON_REMARK"];
                SIGN_ON_KIOSK_CODE = (string)RS_select["SIGN_ON_KIOSK_CODE"];
                SIGN_ON_KL_LINE = (string)RS_select["SIGN_ON_KL_LINE"];




                SIGN_ON_KL_LOC_TYPE = (string)RS_select["SIGN_ON_KL_LOC_TYPE"];
                SIGN_ON_KL_LOC = (string)RS_select["SIGN_ON_KL_LOC"];
                TRANS_TIME = (DateTime)RS_select["TRANS_TIME"];
                // TRANS_TIME is read just before row_read is set. From here on, step can rely on
                // TRANS_TIME belonging to a row of the current table. TRNS_MODE is later written
                // through SqlNumber, so it stays unquoted when it parses as a number.
                row_read = true;
                TRNS_MODE = (string)RS_select["TRANS_MODE"];






                // A fresh Recordset receives the existence check for this row.
                RS_Check = new Recordset();



                // The local copy is found by SIGN_ON_CODE and SIGN_ON_EMP_CODE together. SqlNumber
                // leaves the code bare when it parses as a decimal, such as 1234, and quotes it
                // otherwise.
                Str = " Select  SIGN_ON_CODE  FROM  SIGN_ON_DETAIL WHERE SIGN_ON_CODE = " + SqlNumber(SIGN_ON_CODE) + "" +
                    " and SIGN_ON_EMP_CODE = '" + SqlText(SIGN_ON_EMP_CODE) + "' ";

                // This check, the delete and the insert all go through FireAccess_Off, the store
                // that also holds TABLE_UPDATE_DETAILS.
                DAL_PRILEREN.FireAccess_Off(Str, ref RS_Check, ref err_flag, ref err_desc);

                if (err_flag != 0)
                {
                    goto step;
                }


                // When local rows with this code and employee exist, they are all deleted first.
                // The insert below then acts as a replace, leaving one row with the pulled values.
                if (!RS_Check.EOF)
                {


                    Str = " DELETE FROM  SIGN_ON_DETAIL WHERE SIGN_ON_CODE = " + SqlNumber(SIGN_ON_CODE) + "  " +
                            " and SIGN_ON_EMP_CODE = '" + SqlText(SIGN_ON_EMP_CODE) + "' ";

                    DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);

                    if (err_flag != 0)
                    {
                        goto step;
                    }

                }

                // The date columns are written as yyyy-MM-dd, so their time of day is dropped.
                // TRANS_TIME is written as yyyy-MM-dd HH:mm:ss. LOCAL_TO_SERVER is written as 1
                // for every pulled row.
                Str = " INSERT INTO SIGN_ON_DETAIL ( " +
                    "SIGN_ON_CODE,SIGN_ON_EMP_CODE,SIGN_ON_LINE_NUMBER," +
                    " SIGN_ON_LOC_TYPE,SIGN_ON_LOCATION,SIGN_ON_MODE,SIGN_ON_DUTY_NO,SIGN_ON_BIOMETRIC_CHECK,SIGN_ON_BA_RESULT,SIGN_ON_DUTY_DETAILS_CONF,SIGN_ON_CIRCULAR_ASSU," +
                    " SIGN_ON_CUTION_ORDER_ASSU,SIGN_ON_SAFETY_EVENTS_DAY,SIGN_ON_KIT_BAG_CONF,SIGN_ON_MOBILE_POUCH_CONF,SIGN_ON_TETRA_ID,SIGN_ON_TETRA_LOCATION," +
                    " SIGN_ON_TETRA_STATUS,SIGN_ON_TETRA_REMARK,SIGN_ON_KEY_DESC,SIGN_ON_ISCARRYING_LOGBOOK,SIGN_ON_TIDID,SIGN_ON_TRAIN_DETAILS_CONF,SIGN_ON_DATE,SIGN_ON_STATUS,OPRLOG," +
                    " SIGN_ON_DLY_OBS,SIGN_ON_KEY_NO,SIGN_ON_KEY_TYPE,SIGN_ON_THUMBIMG_PATH,SIGN_ON_BAIMG_PATH,SIGN_ON_BATIME,SIGN_ON_Mascon_key1,SIGN_ON_Mascon_key2," +
                    " SIGN_ON_Square_key1,SIGN_ON_Square_key2,SIGN_ON_PSL_key1,SIGN_ON_PSL_key2,SIGN_ON_ATP_key1,SIGN_ON_ATP_key2,SIGN_ON_TRAIN_NO,SIGN_ON_TRAIN_SETNO," +
                    " SIGN_ON_TRAIN_SET_LOC,SIGN_ON_TRAIN_FITNESS,SIGN_ON_SCHEDULE_ON_TIME,SIGN_ON_USER_LOC_TYPE,SIGN_ON_USER_LOCATION,SIGN_ON_Mascon_key_FLAG," +
                    " SIGN_ON_Square_key_FLAG,SIGN_ON_PSL_key_FLAG,SIGN_ON_ATP_key_FLAG,SIGN_ON_MACINE_ID,SIGN_ON_CAL_ON,SIGN_ON_BA_RECORD_NO,SIGN_ON_BA_SRNO," +
                    " SIGN_ON_RES_CHAR,SIGN_ON_EXHALE_VOL,SIGN_ON_EXHALE_TIME,SIGN_ON_FULL_RES,SIGN_ON_BA_APP_BY,SIGN_ON_BA_APP_DATETIME,SIGN_ON_REQ_APP_BY," +
                    " SIGN_ON_REQ_APP_DATETIME,SIGN_ON_BA_REMARK,SIGN_ON_REMARK,SIGN_ON_KIOSK_CODE,SIGN_ON_KL_LINE,SIGN_ON_KL_LOC_TYPE,SIGN_ON_KL_LOC ,LOCAL_TO_SERVER,TRANS_TIME,TRANS_MODE )" +
                    " Values  (  '" + SqlText(SIGN_ON_CODE) + "','" + SqlText(SIGN_ON_EMP_CODE) + "','" + SqlText(SIGN_ON_LINE_NUMBER) + "',  " +
                                "'" + SqlText(SIGN_ON_LOC_TYPE) + "','" + SqlText(SIGN_ON_LOCATION) + "','" + SqlText(SIGN_ON_MODE) + "','" + SqlText(SIGN_ON_DUTY_NO) + "','" + SqlText(SIGN_ON_BIOMETRIC_CHECK) + "','" + SqlText(SIGN_ON_BA_RESULT) + "','" + SqlText(SIGN_ON_DUTY_DETAILS_CONF) + "','" + SqlText(SIGN_ON_CIRCULAR_ASSU) + "',  " +
                                "'" + SqlText(SIGN_ON_CUTION_ORDER_ASSU) + "','" + SqlText(SIGN_ON_SAFETY_EVENTS_DAY) + "','" + SqlText(SIGN_ON_KIT_BAG_CONF) + "','" + SqlText(SIGN_ON_MOBILE_POUCH_CONF) + "','" + SqlText(SIGN_ON_TETRA_ID) + "','" + SqlText(SIGN_ON_TETRA_LOCATION) + "',  " +
                                  "'" + SqlText(SIGN_ON_TETRA_STATUS) + "','" + SqlText(SIGN_ON_TETRA_REMARK) + "','" + SqlText(SIGN_ON_KEY_DESC) + "','" + SqlText(SIGN_ON_ISCARRYING_LOGBOOK) + "','" + SqlText(SIGN_ON_TIDID) + "','" + SqlText(SIGN_ON_TRAIN_DETAILS_CONF) + "','" + SIGN_ON_DATE.ToString("yyyy-MM-dd") + "','" + SqlText(SIGN_ON_STATUS) + "','" + SqlText(OPRLOG) + "',  " +
                                  "'" + SqlText(SIGN_ON_DLY_OBS) + "','" + SqlText(SIGN_ON_KEY_NO) + "','" + SqlText(SIGN_ON_KEY_TYPE) + "','" + SqlText(SIGN_ON_THUMBIMG_PATH) + "','" + SqlText(SIGN_ON_BAIMG_PATH) + "','" + SqlText(SIGN_ON_BATIME) + "','" + SqlText(SIGN_ON_Mascon_key1) + "','" + SqlText(SIGN_ON_Mascon_key2) + "',  " +
                                  "'" + SqlText(SIGN_ON_Square_key1) + "','" + SqlText(SIGN_ON_Square_key2) + "','" + SqlText(SIGN_ON_PSL_key1) + "','" + SqlText(SIGN_ON_PSL_key2) + "','" + SqlText(SIGN_ON_ATP_key1) + "','" + SqlText(SIGN_ON_ATP_key2) + "','" + SqlText(SIGN_ON_TRAIN_NO) + "','" + SqlText(SIGN_ON_TRAIN_SETNO) + "',  " +
                                  "'" + SqlText(SIGN_ON_TRAIN_SET_LOC) + "','" + SIGN_ON_TRAIN_FITNESS.ToString("yyyy-MM-dd") + "','" + SqlText(SIGN_ON_SCHEDULE_ON_TIME) + "','" + SqlText(SIGN_ON_USER_LOC_TYPE) + "','" + SqlText(SIGN_ON_USER_LOCATION) + "','" + SqlText(SIGN_ON_Mascon_key_FLAG) + "',  " +
                                  "'" + SqlText(SIGN_ON_Square_key_FLAG) + "','" + SqlText(SIGN_ON_PSL_key_FLAG) + "','" + SqlText(SIGN_ON_ATP_key_FLAG) + "','" + SqlText(SIGN_ON_MACINE_ID) + "','" + SIGN_ON_CAL_ON.ToString("yyyy-MM-dd") + "','" + SqlText(SIGN_ON_BA_RECORD_NO) + "','" + SqlText(SIGN_ON_BA_SRNO) + "',  " +
                                  "'" + SqlText(SIGN_ON_RES_CHAR) + "','" + SqlText(SIGN_ON_EXHALE_VOL) + "','" + SqlText(SIGN_ON_EXHALE_TIME) + "','" + SqlText(SIGN_ON_FULL_RES) + "','" + SqlText(SIGN_ON_BA_APP_BY) + "','" + SIGN_ON_BA_APP_DATETIME.ToString("yyyy-MM-dd") + "','" + SqlText(SIGN_ON_REQ_APP_BY) + "',  " +
                                  "'" + SIGN_ON_REQ_APP_DATETIME.ToString("yyyy-MM-dd") + "','" + SqlText(SIGN_ON_BA_REMARK) + "','" + SqlText(SIGN_ON_REMARK) + "','" + SqlText(SIGN_ON_KIOSK_CODE) + "','" + SqlText(SIGN_ON_KL_LINE) + "',"+
                                  "'" + SqlText(SIGN_ON_KL_LOC_TYPE) + "','" + SqlText(SIGN_ON_KL_LOC) + "',1,'" + TRANS_TIME.ToString("yyyy-MM-dd HH:mm:ss") + "'," + SqlNumber(TRNS_MODE) + " );";

                // A failed insert jumps to step before this row's watermark update below.
                DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);

                if (err_flag != 0)
                {
                    goto step;
                }

                // After each row is written, the watermark for tb moves to that row's TRANS_TIME,
                // to the second; the next run then pulls from an hour before it. Updating per row,
                // not once after the loop, keeps the progress made if the loop stops part-way.
                Str = " UPDATE TABLE_UPDATE_DETAILS SET " +
                  " TABLE_LAST_UPDATE_DATE = '" + TRANS_TIME.ToString("yyyy-MM-dd HH:mm:ss") + "'" +
                  "  WHERE TABLE_NAME = '" + tb + "'";

                DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);

                if (err_flag != 0)
                {
                    goto step;
                }


                // MoveNext advances the cursor. The loop ends when EOF becomes true after the last
                // row.
                RS_select.MoveNext();

            }

            Application.DoEvents();

        // Reached after the sign-on loop ends, or directly when the sign-on pull returned no rows.
        // A sign-on error goes to step instead, so the sign-off phase doesn't run on that pass.
        Branch1:





            tb = "SIGN_OFF_DETAIL";

            lblSyncTable.Text = "Sign ON OFF " + tb;



            RS_Check = new Recordset();



            // The flags and the watermark are reset so nothing from the sign-on table carries into
            // this phase. A leftover row_read would make step write the sign-on TRANS_TIME into
            // the SIGN_OFF_DETAIL watermark row.
            first_flag = false;



            LAST_DATA_UPDATE_TIME = Convert.ToDateTime("1900-01-01");
            row_read = false;

            // The same copy-then-delete step, for sign-off rows. The conditions differ from
            // sign-on: SIGN_OFF_STATUS below 6 and not 3, with no check on an approver column. The
            // line and kiosk code must match this kiosk. The log keeps only the listed subset of
            // columns plus the OPRLOG_LOG text.
            Str = "  INSERT INTO SIGN_OFF_DETAIL_LOG (" +
                "SIGN_OFF_CODE ,  SIGN_OFF_EMP_CODE ,  SIGN_OFF_MODE ," +
                " SIGN_OFF_DUTY_NO ,  SIGN_OFF_BA_RESULT , " +
                " SIGN_OFF_DATE ,  SIGN_OFF_STATUS ,  OPRLOG ," +
                " SIGN_OFF_BAIMG_PATH,  SIGN_OFF_BATIME ," +
                " SIGN_OFF_ON_CODE , " +
                " SIGN_OFF_MACINE_ID ,  SIGN_OFF_KIOSK_CODE ," +
                " LOCAL_TO_SERVER ,  TRANS_MODE,  TRANS_TIME ," +
                " OPRLOG_LOG )    select SIGN_OFF_CODE,"+
                " SIGN_OFF_EMP_CODE,"+
                " SIGN_OFF_MODE, SIGN_OFF_DUTY_NO,"+
                " SIGN_OFF_BA_RESULT,  "+
                " SIGN_OFF_DATE, SIGN_OFF_STATUS,"+
                " OPRLOG, SIGN_OFF_BAIMG_PATH,"+
                " SIGN_OFF_BATIME, SIGN_OFF_ON_CODE,  "+
                " SIGN_OFF_MACINE_ID, "+
                " SIGN_OFF_KIOSK_CODE,"+
                " LOCAL_TO_SERVER,"+
                " TRANS_MODE, TRANS_TIME,"+
                " '" + CrDate.ToString("yyyy-MM-dd HH:mm:ss") + ", " + Machine_Code.ToString() + ", Sync Delete '" +
                "   FROM  SIGN_OFF_DETAIL " +
                " WHERE SIGN_OFF_KL_LINE = " + Kiosk_Line_Code.ToString() +
                "  AND SIGN_OFF_KIOSK_CODE = " + Machine_Code.ToString() +
                "  AND SIGN_OFF_STATUS < 6 and SIGN_OFF_STATUS not in(3) ";

            DAL_PRILEREN.FireSql_DataSync(Str, ref rows_effected, ref err_flag, ref err_desc);

            // As with sign-on, a failed copy skips the delete, and with row_read reset, step saves
            // no watermark.
            if (err_flag != 0)
            {
                goto step;
            }


            // Must keep the same four conditions as the copy above, so that only logged rows are
            // removed.
            Str = "  DELETE FROM  SIGN_OFF_DETAIL " +
                " WHERE SIGN_OFF_KL_LINE = " + Kiosk_Line_Code.ToString() +
                "  AND SIGN_OFF_KIOSK_CODE = " + Machine_Code.ToString() +
                "  AND SIGN_OFF_STATUS < 6 and SIGN_OFF_STATUS not in(3)    ";

            DAL_PRILEREN.FireSql_DataSync(Str, ref rows_effected, ref err_flag, ref err_desc);


            // Reads the sign-off watermark row, keyed by tb.
            Str = " Select  TABLE_LAST_UPDATE_DATE  FROM  TABLE_UPDATE_DETAILS WHERE TABLE_NAME = '" + tb + "'";

            DAL_PRILEREN.FireAccess_Off(Str, ref RS_Check, ref err_flag, ref err_desc);

            if (err_flag != 0)
            {
                goto step;
            }

            if (!RS_Check.EOF)
            {

                first_flag = true;
                // A found row sets first_flag, turning on the hour-earlier TRANS_TIME bound in the
                // pull below.
                LAST_DATA_UPDATE_TIME = (DateTime)RS_Check["TABLE_LAST_UPDATE_DATE"];

            }
            else
            {

                // A missing watermark row is created with the base time. first_flag stays false,
                // so the whole day window is pulled.
                Str = " INSERT INTO TABLE_UPDATE_DETAILS(" +
                     " TABLE_NAME,TABLE_LAST_UPDATE_DATE ) VALUES (" +
                     "'" + tb + "','" + "1900-01-01 00:00:00');";

                DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);

                if (err_flag != 0)
                {
                    goto step;
                }

            }

            RS_select = new Recordset();


         


            // Same shape as the sign-on pull: line filter, optional hour-earlier watermark bound,
            // date bound on SIGN_OFF_DATE, and ORDER BY TRANS_TIME. The column list must stay in
            // step with the reads in the loop and with the insert's column list.
            Str = " Select  SIGN_OFF_CODE,SIGN_OFF_EMP_CODE,SIGN_OFF_LINE_NO,SIGN_OFF_LOC,SIGN_OFF_MODE,SIGN_OFF_DUTY_NO,SIGN_OFF_BIO_CHECK,SIGN_OFF_BA_RESULT,"+
          "SIGN_OFF_DUTY_DTL_CONF,SIGN_OFF_PLA_TRIP_DTL,SIGN_OFF_DEV,SIGN_OFF_DEV_KM,SIGN_OFF_TEST_TRIP_DTL,SIGN_OFF_TEST_TRIP_LOC,SIGN_OFF_TEST_TRIP_KM,"+
          "SIGN_OFF_TRAI_TRIP_DTL,SIGN_OFF_TRAI_TRIP_LOC,SIGN_OFF_TRAI_TRIP_KM,SIGN_OFF_TETRA_DTL,SIGN_OFF_KEY_DTL,SIGN_OFF_LOG_BOOK_CONF,SIGN_OFF_TSDID,"+
          "SIGN_OFF_NEXT_DUTY_DTL_CONF,SIGN_OFF_CONF,SIGN_OFF_DATE,SIGN_OFF_STATUS,OPRLOG,SIGN_OFF_DEV_STR_LOC,SIGN_OFF_DEV_END_LOC,SIGN_OFF_LINE_DEF,"+
          "SIGN_OFF_LINE_DEF_DESC,SIGN_OFF_OBSERV,SIGN_OFF_OBSERV_DESC,SIGN_OFF_LOC_TYPE,SIGN_OFF_THUMBIMG_PATH,SIGN_OFF_BAIMG_PATH,SIGN_OFF_BATIME,"+
          "SIGN_OFF_NEXTDUTY_ACK,SIGN_OFF_SCHEDULE_OFF_TIME,SIGN_OFF_DEV_STR_TIME,SIGN_OFF_DEV_END_TIME,SIGN_OFF_TEST_LINE,SIGN_OFF_TEST_LINE_DATE,"+
          "SIGN_OFF_TEST_LINE_STR_LOC,SIGN_OFF_TEST_LINE_END_LOC,SIGN_OFF_TEST_LINE_KM,SIGN_OFF_TEST_LINE_STR_TIME,SIGN_OFF_TEST_LINE_END_TIME,SIGN_OFF_TEST_DEPO,"+
          "SIGN_OFF_TEST_DEPO_DATE,SIGN_OFF_TEST_DEPO_STR_TIME,SIGN_OFF_TEST_DEPO_END_TIME,SIGN_OFF_TEST_DEPO_LOC,SIGN_OFF_TEST_DEPO_KM,SIGN_OFF_TEST_DEPO_REM,"+
          "SIGN_OFF_TRAI_LINE,SIGN_OFF_TRAI_LINE_STR_LOC,SIGN_OFF_TRAI_LINE_END_LOC,SIGN_OFF_TRAI_LINE_KM,SIGN_OFF_TRAI_LINE_REM,SIGN_OFF_TRAI_LINE_BATCHNO,"+
          "SIGN_OFF_TRAI_LINE_NO,SIGN_OFF_TRAI_LINE_TYPE,SIGN_OFF_TRAI_LINE_STR_TIME,SIGN_OFF_TRAI_LINE_END_TIME,SIGN_OFF_TRAI_LINE_DATE,SIGN_OFF_TRAI_DEPO,"+
          "SIGN_OFF_TRAI_DEPO_DATE,SIGN_OFF_TRAI_DEPO_STR_TIME,SIGN_OFF_TRAI_DEPO_END_TIME,SIGN_OFF_TRAI_DEPO_LOC,SIGN_OFF_TRAI_DEPO_KM,SIGN_OFF_TRAI_DEPO_REM,"+
          "SIGN_OFF_TRAI_DEPO_BATCHNO,SIGN_OFF_TRAI_DEPO_NO,SIGN_OFF_TRAI_DEPO_TYPE,SIGN_OFF_ON_CODE,SIGN_OFF_USER_LOC_TYPE,SIGN_OFF_USER_LOCATION,SIGN_OFF_MACINE_ID,"+
          "SIGN_OFF_CAL_ON,SIGN_OFF_BA_RECORD_NO,SIGN_OFF_BA_SRNO,SIGN_OFF_RES_CHAR,SIGN_OFF_EXHALE_VOL,SIGN_OFF_EXHALE_TIME,SIGN_OFF_FULL_RES,SIGN_OFF_BA_APP_BY,"+
          "SIGN_OFF_BA_APP_DATETIME,SIGN_OFF_REQ_APP_BY,SIGN_OFF_REQ_APP_DATETIME,SIGN_OFF_TETRA_ID,SIGN_OFF_TETRA_LOCATIOFF,SIGN_OFF_TETRA_STATUS,SIGN_OFF_TETRA_REMARK,"+
          "SIGN_OFF_KEY_DESC,SIGN_OFF_Mascon_key_FLAG,SIGN_OFF_Square_key_FLAG,SIGN_OFF_PSL_key_FLAG,SIGN_OFF_ATP_key_FLAG,SIGN_OFF_Mascon_key1,SIGN_OFF_Mascon_key2,"+
          "SIGN_OFF_Square_key1,SIGN_OFF_Square_key2,SIGN_OFF_PSL_key1,SIGN_OFF_PSL_key2,SIGN_OFF_ATP_key1,SIGN_OFF_ATP_key2,SIGN_OFF_ISCARRYING_LOGBOOK,"+
          "SIGN_OFF_REMARK,SIGN_OFF_TRAI_LINE_TRIPNO,SIGN_OFF_TEST_LINE_TRIPNO,SIGN_OFF_TRAI_LINE_STATUS,SIGN_OFF_TRAI_DEPO_STATUS,SIGN_OFF_TEST_LINE_STATUS,"+
          "SIGN_OFF_TEST_DEPO_STATUS,SIGN_OFF_BA_REMARK,SIGN_OFF_KIOSK_CODE,SIGN_OFF_KL_LINE,SIGN_OFF_KL_LOC_TYPE,SIGN_OFF_KL_LOC,TRANS_TIME,TRANS_MODE "+
          "  FROM  SIGN_OFF_DETAIL ";

            Str = Str + " WHERE SIGN_OFF_KL_LINE = " + Kiosk_Line_Code.ToString() + "   ";

            if (first_flag)
            {

                Str = Str + " and  TRANS_TIME >= '" + LAST_DATA_UPDATE_TIME.AddHours(-1).ToString("yyyy-MM-dd HH:mm:ss") + "'";
            }
            // KL_UPDATE_DAY_LIMIT days before CrDate, as a date only, bounds SIGN_OFF_DATE on
            // every run.
            Str = Str + "  and SIGN_OFF_Date >= '"+ CrDate.AddDays(-(KL_UPDATE_DAY_LIMIT)).ToString("yyyy-MM-dd") + "'   ORDER BY TRANS_TIME    ";


            // A failed pull jumps to step with row_read false, leaving the sign-off watermark as
            // it was.
            DAL_PRILEREN.FireSql_DataSync(Str, ref RS_select, ref rows_effected, ref err_flag, ref err_desc);

            if (err_flag != 0)
            {
                goto step;
            }



            string SIGN_OFF_CODE, SIGN_OFF_EMP_CODE, SIGN_OFF_LINE_NO, SIGN_OFF_LOC, SIGN_OFF_MODE, SIGN_OFF_DUTY_NO, SIGN_OFF_BIO_CHECK, SIGN_OFF_BA_RESULT, SIGN_OFF_DUTY_DTL_CONF,
                                 SIGN_OFF_PLA_TRIP_DTL, SIGN_OFF_DEV, SIGN_OFF_DEV_KM, SIGN_OFF_TEST_TRIP_DTL, SIGN_OFF_TEST_TRIP_LOC, SIGN_OFF_TEST_TRIP_KM, SIGN_OFF_TRAI_TRIP_DTL,
                                 SIGN_OFF_TRAI_TRIP_LOC, SIGN_OFF_TRAI_TRIP_KM, SIGN_OFF_TETRA_DTL, SIGN_OFF_KEY_DTL, SIGN_OFF_LOG_BOOK_CONF, SIGN_OFF_TSDID, SIGN_OFF_NEXT_DUTY_DTL_CONF,
                                 SIGN_OFF_CONF, SIGN_OFF_STATUS, SIGN_OFF_DEV_STR_LOC, SIGN_OFF_DEV_END_LOC, SIGN_OFF_LINE_DEF, SIGN_OFF_LINE_DEF_DESC,
                                 SIGN_OFF_OBSERV, SIGN_OFF_OBSERV_DESC, SIGN_OFF_LOC_TYPE, SIGN_OFF_THUMBIMG_PATH, SIGN_OFF_BAIMG_PATH, SIGN_OFF_BATIME, SIGN_OFF_NEXTDUTY_ACK,
                                 SIGN_OFF_SCHEDULE_OFF_TIME, SIGN_OFF_DEV_STR_TIME, SIGN_OFF_DEV_END_TIME, SIGN_OFF_TEST_LINE, SIGN_OFF_TEST_LINE_STR_LOC,
                                 SIGN_OFF_TEST_LINE_END_LOC, SIGN_OFF_TEST_LINE_KM, SIGN_OFF_TEST_LINE_STR_TIME, SIGN_OFF_TEST_LINE_END_TIME, SIGN_OFF_TEST_DEPO,
                                 SIGN_OFF_TEST_DEPO_STR_TIME, SIGN_OFF_TEST_DEPO_END_TIME, SIGN_OFF_TEST_DEPO_LOC, SIGN_OFF_TEST_DEPO_KM, SIGN_OFF_TEST_DEPO_REM, SIGN_OFF_TRAI_LINE,
                                 SIGN_OFF_TRAI_LINE_STR_LOC, SIGN_OFF_TRAI_LINE_END_LOC, SIGN_OFF_TRAI_LINE_KM, SIGN_OFF_TRAI_LINE_REM, SIGN_OFF_TRAI_LINE_BATCHNO, SIGN_OFF_TRAI_LINE_NO,
                                 SIGN_OFF_TRAI_LINE_TYPE, SIGN_OFF_TRAI_LINE_STR_TIME, SIGN_OFF_TRAI_LINE_END_TIME, SIGN_OFF_TRAI_DEPO,
                                 SIGN_OFF_TRAI_DEPO_STR_TIME, SIGN_OFF_TRAI_DEPO_END_TIME, SIGN_OFF_TRAI_DEPO_LOC, SIGN_OFF_TRAI_DEPO_KM, SIGN_OFF_TRAI_DEPO_REM, SIGN_OFF_TRAI_DEPO_BATCHNO,
                                 SIGN_OFF_TRAI_DEPO_NO, SIGN_OFF_TRAI_DEPO_TYPE,SIGN_OFF_ON_CODE,SIGN_OFF_USER_LOC_TYPE,SIGN_OFF_USER_LOCATION,SIGN_OFF_MACINE_ID,
          SIGN_OFF_BA_RECORD_NO,SIGN_OFF_BA_SRNO,SIGN_OFF_RES_CHAR,SIGN_OFF_EXHALE_VOL,SIGN_OFF_EXHALE_TIME,SIGN_OFF_FULL_RES,SIGN_OFF_BA_APP_BY,
          SIGN_OFF_REQ_APP_BY,SIGN_OFF_TETRA_ID,SIGN_OFF_TETRA_LOCATIOFF,SIGN_OFF_TETRA_STATUS,SIGN_OFF_TETRA_REMARK,
          SIGN_OFF_KEY_DESC,SIGN_OFF_Mascon_key_FLAG,SIGN_OFF_Square_key_FLAG,SIGN_OFF_PSL_key_FLAG,SIGN_OFF_ATP_key_FLAG,SIGN_OFF_Mascon_key1,SIGN_OFF_Mascon_key2,
          SIGN_OFF_Square_key1,SIGN_OFF_Square_key2,SIGN_OFF_PSL_key1,SIGN_OFF_PSL_key2,SIGN_OFF_ATP_key1,SIGN_OFF_ATP_key2,SIGN_OFF_ISCARRYING_LOGBOOK,
          SIGN_OFF_REMARK,SIGN_OFF_TRAI_LINE_TRIPNO,SIGN_OFF_TEST_LINE_TRIPNO,SIGN_OFF_TRAI_LINE_STATUS,SIGN_OFF_TRAI_DEPO_STATUS,SIGN_OFF_TEST_LINE_STATUS,
          SIGN_OFF_TEST_DEPO_STATUS,SIGN_OFF_BA_REMARK,SIGN_OFF_KIOSK_CODE,SIGN_OFF_KL_LINE,SIGN_OFF_KL_LOC_TYPE,SIGN_OFF_KL_LOC;
            // Eight sign-off columns are read as DateTime. The insert writes each of them as a
            // date only.
            DateTime SIGN_OFF_CAL_ON, SIGN_OFF_DATE, SIGN_OFF_TEST_LINE_DATE, SIGN_OFF_TEST_DEPO_DATE, SIGN_OFF_TRAI_LINE_DATE, SIGN_OFF_TRAI_DEPO_DATE,
          SIGN_OFF_BA_APP_DATETIME, SIGN_OFF_REQ_APP_DATETIME;

            

            // An empty result jumps to Branch2, so the closing stamp still runs.
            if (RS_select.EOF)
            {
                goto Branch2;
            }
            // Resets the progress count for this phase, as in the sign-on loop.
            lblSyncTable.Text = "Sign ON OFF " + tb + " Total Record =" + RS_select.RecordCount.ToString();
           RecordSync = 0;
            Application.DoEvents();

            while (!RS_select.EOF)
            {

                RecordSync = RecordSync + 1;

                lblSyncTable.Text = "Sign ON OFF " + tb + " Total Record =" + RS_select.RecordCount.ToString() + "/" + RecordSync.ToString();
                Application.DoEvents();
                // Each read casts straight to string or DateTime, so a value of any other type
                // throws InvalidCastException and ends the method without reaching step.
                SIGN_OFF_CODE = (string)RS_select["SIGN_OFF_CODE"];
                SIGN_OFF_EMP_CODE = (string)RS_select["SIGN_OFF_EMP_CODE"];
                SIGN_OFF_LINE_NO = (string)RS_select["SIGN_OFF_LINE_NO"];
                SIGN_OFF_LOC = (string)RS_select["SIGN_OFF_LOC"];
                SIGN_OFF_MODE = (string)RS_select["SIGN_OFF_MODE"];
                SIGN_OFF_DUTY_NO = (string)RS_select["SIGN_OFF_DUTY_NO"];
                SIGN_OFF_BIO_CHECK = (string)RS_select["SIGN_OFF_BIO_CHECK"];

                SIGN_OFF_BA_RESULT = (string)RS_select["SIGN_OFF_BA_RESULT"];
                SIGN_OFF_DUTY_DTL_CONF = (string)RS_select["SIGN_OFF_DUTY_DTL_CONF"];
                SIGN_OFF_PLA_TRIP_DTL = (string)RS_select["SIGN_OFF_PLA_TRIP_DTL"];
                SIGN_OFF_DEV = (string)RS_select["SIGN_OFF_DEV"];
                SIGN_OFF_DEV_KM = (string)RS_select["SIGN_OFF_DEV_KM"];
                SIGN_OFF_TEST_TRIP_DTL = (string)RS_select["SIGN_OFF_TEST_TRIP_DTL"];

                SIGN_OFF_TEST_TRIP_LOC = (string)RS_select["SIGN_OFF_TEST_TRIP_LOC"];
                SIGN_OFF_TEST_TRIP_KM = (string)RS_select["SIGN_OFF_TEST_TRIP_KM"];
                SIGN_OFF_TRAI_TRIP_DTL = (string)RS_select["SIGN_OFF_TRAI_TRIP_DTL"];
                SIGN_OFF_TRAI_TRIP_LOC = (string)RS_select["SIGN_OFF_TRAI_TRIP_LOC"];
                SIGN_OFF_TRAI_TRIP_KM = (string)RS_select["SIGN_OFF_TRAI_TRIP_KM"];
                SIGN_OFF_TETRA_DTL = (string)RS_select["SIGN_OFF_TETRA_DTL"];

                SIGN_OFF_KEY_DTL = (string)RS_select["SIGN_OFF_KEY_DTL"];
                SIGN_OFF_LOG_BOOK_CONF = (string)RS_select["SIGN_OFF_LOG_BOOK_CONF"];
                SIGN_OFF_TSDID = (string)RS_select["SIGN_OFF_TSDID"];
                SIGN_OFF_NEXT_DUTY_DTL_CONF = (string)RS_select["SIGN_OFF_NEXT_DUTY_DTL_CONF"];
                SIGN_OFF_CONF = (string)RS_select["SIGN_OFF_CONF"];
                SIGN_OFF_DATE = (DateTime)RS_select["SIGN_OFF_DATE"];

                SIGN_OFF_STATUS = (string)RS_select["SIGN_OFF_STATUS"];
                OPRLOG = (string)RS_select["OPRLOG"];
                SIGN_OFF_DEV_STR_LOC = (string)RS_select["SIGN_OFF_DEV_STR_LOC"];
                SIGN_OFF_DEV_END_LOC = (string)RS_select["SIGN_OFF_DEV_END_LOC"];
                SIGN_OFF_LINE_DEF = (string)RS_select["SIGN_OFF_LINE_DEF"];
                SIGN_OFF_LINE_DEF_DESC = (string)RS_select["SIGN_OFF_LINE_DEF_DESC"];

                SIGN_OFF_OBSERV = (string)RS_select["SIGN_OFF_OBSERV"];
                SIGN_OFF_OBSERV_DESC = (string)RS_select["SIGN_OFF_OBSERV_DESC"];
                SIGN_OFF_LOC_TYPE = (string)RS_select["SIGN_OFF_LOC_TYPE"];
                SIGN_OFF_THUMBIMG_PATH = (string)RS_select["SIGN_OFF_THUMBIMG_PATH"];
                SIGN_OFF_BAIMG_PATH = (string)RS_select["SIGN_OFF_BAIMG_PATH"];
                SIGN_OFF_BATIME = (string)RS_select["SIGN_OFF_BATIME"];
                SIGN_OFF_NEXTDUTY_ACK = (string)RS_select["SIGN_OFF_NEXTDUTY_ACK"];

                SIGN_OFF_SCHEDULE_OFF_TIME = (string)RS_select["SIGN_OFF_SCHEDULE_OFF_TIME"];
                // A null or empty scheduled off time is replaced by 00:00 before the insert. This
                // is the only sign-off column given a default.
                if (string.IsNullOrEmpty(SIGN_OFF_SCHEDULE_OFF_TIME))
                    SIGN_OFF_SCHEDULE_OFF_TIME = "00:00";

                SIGN_OFF_DEV_STR_TIME = (string)RS_select["SIGN_OFF_DEV_STR_TIME"];
                SIGN_OFF_DEV_END_TIME = (string)RS_select["SIGN_OFF_DEV_END_TIME"];
                SIGN_OFF_TEST_LINE = (string)RS_select["SIGN_OFF_TEST_LINE"];
                SIGN_OFF_TEST_LINE_DATE = (DateTime)RS_select["SIGN_OFF_TEST_LINE_DATE"];
                SIGN_OFF_TEST_LINE_STR_LOC = (string)RS_select["SIGN_OFF_TEST_LINE_STR_LOC"];

                SIGN_OFF_TEST_LINE_END_LOC = (string)RS_select["SIGN_OFF_TEST_LINE_END_LOC"];
                SIGN_OFF_TEST_LINE_KM = (string)RS_select["SIGN_OFF_TEST_LINE_KM"];
                SIGN_OFF_TEST_LINE_STR_TIME = (string)RS_select["SIGN_OFF_TEST_LINE_STR_TIME"];
                SIGN_OFF_TEST_LINE_END_TIME = (string)RS_select["SIGN_OFF_TEST_LINE_END_TIME"];
                SIGN_OFF_TEST_DEPO = (string)RS_select["SIGN_OFF_TEST_DEPO"];
                SIGN_OFF_TEST_DEPO_DATE = (DateTime)RS_select["SIGN_OFF_TEST_DEPO_DATE"];

                SIGN_OFF_TEST_DEPO_STR_TIME = (string)RS_select["SIGN_OFF_TEST_DEPO_STR_TIME"];
                SIGN_OFF_TEST_DEPO_END_TIME = (string)RS_select["SIGN_OFF_TEST_DEPO_END_TIME"];
                SIGN_OFF_TEST_DEPO_LOC = (string)RS_select["SIGN_OFF_TEST_DEPO_LOC"];
                SIGN_OFF_TEST_DEPO_KM = (string)RS_select["SIGN_OFF_TEST_DEPO_KM"];
                SIGN_OFF_TEST_DEPO_REM = (string)RS_select["SIGN_OFF_TEST_DEPO_REM"];
                SIGN_OFF_TRAI_LINE = (string)RS_select["SIGN_OFF_TRAI_LINE"];
                SIGN_OFF_TRAI_LINE_STR_LOC = (string)RS_select["SIGN_OFF_TRAI_LINE_STR_LOC"];

                SIGN_OFF_TRAI_LINE_END_LOC = (string)RS_select["SIGN_OFF_TRAI_LINE_END_LOC"];
                SIGN_OFF_TRAI_LINE_KM = (string)RS_select["SIGN_OFF_TRAI_LINE_KM"];
                SIGN_OFF_TRAI_LINE_REM = (string)RS_select["SIGN_OFF_TRAI_LINE_REM"];
                SIGN_OFF_TRAI_LINE_BATCHNO = (string)RS_select["SIGN_OFF_TRAI_LINE_BATCHNO"];
                SIGN_OFF_TRAI_LINE_NO = (string)RS_select["SIGN_OFF_TRAI_LINE_NO"];
                SIGN_OFF_TRAI_LINE_TYPE = (string)RS_select["SIGN_OFF_TRAI_LINE_TYPE"];
                SIGN_OFF_TRAI_LINE_STR_TIME = (string)RS_select["SIGN_OFF_TRAI_LINE_STR_TIME"];

                SIGN_OFF_TRAI_LINE_END_TIME = (string)RS_select["SIGN_OFF_TRAI_LINE_END_TIME"];
                SIGN_OFF_TRAI_LINE_DATE = (DateTime)RS_select["SIGN_OFF_TRAI_LINE_DATE"];
                SIGN_OFF_TRAI_DEPO = (string)RS_select["SIGN_OFF_TRAI_DEPO"];
                SIGN_OFF_TRAI_DEPO_DATE = (DateTime)RS_select["SIGN_OFF_TRAI_DEPO_DATE"];
                SIGN_OFF_TRAI_DEPO_STR_TIME = (string)RS_select["SIGN_OFF_TRAI_DEPO_STR_TIME"];

                SIGN_OFF_TRAI_DEPO_END_TIME = (string)RS_select["SIGN_OFF_TRAI_DEPO_END_TIME"];
                SIGN_OFF_TRAI_DEPO_LOC = (string)RS_select["SIGN_OFF_TRAI_DEPO_LOC"];
                SIGN_OFF_TRAI_DEPO_KM = (string)RS_select["SIGN_OFF_TRAI_DEPO_KM"];
                SIGN_OFF_TRAI_DEPO_REM = (string)RS_select["SIGN_OFF_TRAI_DEPO_REM"];
                SIGN_OFF_TRAI_DEPO_BATCHNO = (string)RS_select["SIGN_OFF_TRAI_DEPO_BATCHNO"];
                SIGN_OFF_TRAI_DEPO_NO = (string)RS_select["SIGN_OFF_TRAI_DEPO_NO"];
                SIGN_OFF_TRAI_DEPO_TYPE = (string)RS_select["SIGN_OFF_TRAI_DEPO_TYPE"];

                SIGN_OFF_ON_CODE = (string)RS_select["SIGN_OFF_ON_CODE"];
                SIGN_OFF_USER_LOC_TYPE = (string)RS_select["SIGN_OFF_USER_LOC_TYPE"];
                SIGN_OFF_USER_LOCATION = (string)RS_select["SIGN_OFF_USER_LOCATION"];
                SIGN_OFF_MACINE_ID = (string)RS_select["SIGN_OFF_MACINE_ID"];
                SIGN_OFF_CAL_ON = (DateTime)RS_select["SIGN_OFF_CAL_ON"];

                SIGN_OFF_BA_RECORD_NO = (string)RS_select["SIGN_OFF_BA_RECORD_NO"];
                SIGN_OFF_BA_SRNO = (string)RS_select["SIGN_OFF_BA_SRNO"];
                SIGN_OFF_RES_CHAR = (string)RS_select["SIGN_OFF_RES_CHAR"];
                SIGN_OFF_EXHALE_VOL = (string)RS_select["SIGN_OFF_EXHALE_VOL"];
                SIGN_OFF_EXHALE_TIME = (string)RS_select["SIGN_OFF_EXHALE_TIME"];
                // Unlike SIGN_ON_FULL_RES, this value is cast and written at full length, with no
                // trim and no cut.
                SIGN_OFF_FULL_RES = (string)RS_select["SIGN_OFF_FULL_RES"];
                SIGN_OFF_BA_APP_BY = (string)RS_select["SIGN_OFF_BA_APP_BY"];

                SIGN_OFF_BA_APP_DATETIME = (DateTime)RS_select["SIGN_OFF_BA_APP_DATETIME"];
                SIGN_OFF_REQ_APP_BY = (string)RS_select["SIGN_OFF_REQ_APP_BY"];
                SIGN_OFF_REQ_APP_DATETIME = (DateTime)RS_select["SIGN_OFF_REQ_APP_DATETIME"];
                SIGN_OFF_TETRA_ID = (string)RS_select["SIGN_OFF_TETRA_ID"];
                SIGN_OFF_TETRA_LOCATIOFF = (string)RS_select["SIGN_OFF_TETRA_LOCATIOFF"];
                SIGN_OFF_TETRA_STATUS = (string)RS_select["SIGN_OFF_TETRA_STATUS"];
                SIGN_OFF_TETRA_REMARK = (string)RS_select["SIGN_OFF_TETRA_REMARK"];

                SIGN_OFF_KEY_DESC = (string)RS_select["SIGN_OFF_KEY_DESC"];
                SIGN_OFF_Mascon_key_FLAG = (string)RS_select["SIGN_OFF_Mascon_key_FLAG"];
                SIGN_OFF_Square_key_FLAG = (string)RS_select["SIGN_OFF_Square_key_FLAG"];
                SIGN_OFF_PSL_key_FLAG = (string)RS_select["SIGN_OFF_PSL_key_FLAG"];
                SIGN_OFF_ATP_key_FLAG = (string)RS_select["SIGN_OFF_ATP_key_FLAG"];
                SIGN_OFF_Mascon_key1 = (string)RS_select["SIGN_OFF_Mascon_key1"];
                SIGN_OFF_Mascon_key2 = (string)RS_select["SIGN_OFF_Mascon_key2"];
                SIGN_OFF_Square_key1 = (string)RS_select["SIGN_OFF_Square_key1"];
                SIGN_OFF_Square_key2 = (string)RS_select["SIGN_OFF_Square_key2"];
                SIGN_OFF_PSL_key1 = (string)RS_select["SIGN_OFF_PSL_key1"];
                SIGN_OFF_PSL_key2 = (string)RS_select["SIGN_OFF_PSL_key2"];
                SIGN_OFF_ATP_key1 = (string)RS_select["SIGN_OFF_ATP_key1"];
                SIGN_OFF_ATP_key2 = (string)RS_select["SIGN_OFF_ATP_key2"];
                SIGN_OFF_ISCARRYING_LOGBOOK = (string)RS_select["SIGN_OFF_ISCARRYING_LOGBOOK"];
                SIGN_OFF_REMARK = (string)RS_select["SIGN_OFF_REMARK"];
                SIGN_OFF_TRAI_LINE_TRIPNO = (string)RS_select["SIGN_OFF_TRAI_LINE_TRIPNO"];
                SIGN_OFF_TEST_LINE_TRIPNO = (string)RS_select["SIGN_OFF_TEST_LINE_TRIPNO"];
                SIGN_OFF_TRAI_LINE_STATUS = (string)RS_select["SIGN_OFF_TRAI_LINE_STATUS"];
                SIGN_OFF_TRAI_DEPO_STATUS = (string)RS_select["SIGN_OFF_TRAI_DEPO_STATUS"];
                SIGN_OFF_TEST_LINE_STATUS = (string)RS_select["SIGN_OFF_TEST_LINE_STATUS"];
                SIGN_OFF_TEST_DEPO_STATUS = (string)RS_select["SIGN_OFF_TEST_DEPO_STATUS"];
                SIGN_OFF_BA_REMARK = (string)RS_select["SIGN_OFF_BA_REMARK"];
                SIGN_OFF_KIOSK_CODE = (string)RS_select["SIGN_OFF_KIOSK_CODE"];
                SIGN_OFF_KL_LINE = (string)RS_select["SIGN_OFF_KL_LINE"];
                SIGN_OFF_KL_LOC_TYPE = (string)RS_select["SIGN_OFF_KL_LOC_TYPE"];
                SIGN_OFF_KL_LOC = (string)RS_select["SIGN_OFF_KL_LOC"];
                TRANS_TIME = (DateTime)RS_select["TRANS_TIME"];
                // As in the sign-on loop, row_read is set right after TRANS_TIME, so step may save
                // this table's watermark from here on.
                row_read = true;
                TRNS_MODE = (string)RS_select["TRANS_MODE"];





                // A fresh Recordset receives the existence check for this sign-off row.
                RS_Check = new Recordset();


            // The local copy is found by SIGN_OFF_CODE and SIGN_OFF_EMP_CODE together, with the
            // code unquoted when it parses as a decimal.
            Str = " Select  SIGN_OFF_CODE  FROM  SIGN_OFF_DETAIL WHERE SIGN_OFF_CODE = " + SqlNumber(SIGN_OFF_CODE) + "" +
                " and SIGN_OFF_EMP_CODE = '" + SqlText(SIGN_OFF_EMP_CODE) + "' ";

                DAL_PRILEREN.FireAccess_Off(Str, ref RS_Check, ref err_flag, ref err_desc);

                if (err_flag != 0)
                {
                    goto step;
                }


                // Existing local rows with this code and employee are deleted first, so the insert
                // acts as a replace.
                if (!RS_Check.EOF)
                {


                    Str = " DELETE FROM  SIGN_OFF_DETAIL WHERE SIGN_OFF_CODE = " + SqlNumber(SIGN_OFF_CODE) + "  " +
                                " and SIGN_OFF_EMP_CODE = '" + SqlText(SIGN_OFF_EMP_CODE) + "' ";

                    DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);

                    if (err_flag != 0)
                    {
                        goto step;
                    }

                }

                // As in the sign-on insert, the date columns keep only the date part, TRANS_TIME
                // is written as yyyy-MM-dd HH:mm:ss, and LOCAL_TO_SERVER is written as 1.
                Str = " INSERT INTO SIGN_OFF_DETAIL (" +
                    " SIGN_OFF_CODE,SIGN_OFF_EMP_CODE,SIGN_OFF_LINE_NO,SIGN_OFF_LOC,SIGN_OFF_MODE,SIGN_OFF_DUTY_NO,SIGN_OFF_BIO_CHECK,SIGN_OFF_BA_RESULT,"+
                    " SIGN_OFF_DUTY_DTL_CONF,SIGN_OFF_PLA_TRIP_DTL,SIGN_OFF_DEV,SIGN_OFF_DEV_KM,SIGN_OFF_TEST_TRIP_DTL,SIGN_OFF_TEST_TRIP_LOC,SIGN_OFF_TEST_TRIP_KM,"+
                    " SIGN_OFF_TRAI_TRIP_DTL,SIGN_OFF_TRAI_TRIP_LOC,SIGN_OFF_TRAI_TRIP_KM,SIGN_OFF_TETRA_DTL,SIGN_OFF_KEY_DTL,SIGN_OFF_LOG_BOOK_CONF,SIGN_OFF_TSDID,"+
                    " SIGN_OFF_NEXT_DUTY_DTL_CONF,SIGN_OFF_CONF,SIGN_OFF_DATE,SIGN_OFF_STATUS,OPRLOG,SIGN_OFF_DEV_STR_LOC,SIGN_OFF_DEV_END_LOC,SIGN_OFF_LINE_DEF,"+
                    " SIGN_OFF_LINE_DEF_DESC,SIGN_OFF_OBSERV,SIGN_OFF_OBSERV_DESC,SIGN_OFF_LOC_TYPE,SIGN_OFF_THUMBIMG_PATH,SIGN_OFF_BAIMG_PATH,SIGN_OFF_BATIME,"+
                    " SIGN_OFF_NEXTDUTY_ACK,SIGN_OFF_SCHEDULE_OFF_TIME,SIGN_OFF_DEV_STR_TIME,SIGN_OFF_DEV_END_TIME,SIGN_OFF_TEST_LINE,SIGN_OFF_TEST_LINE_DATE,"+
                    " SIGN_OFF_TEST_LINE_STR_LOC,SIGN_OFF_TEST_LINE_END_LOC,SIGN_OFF_TEST_LINE_KM,SIGN_OFF_TEST_LINE_STR_TIME,SIGN_OFF_TEST_LINE_END_TIME,SIGN_OFF_TEST_DEPO,"+
                    " SIGN_OFF_TEST_DEPO_DATE,SIGN_OFF_TEST_DEPO_STR_TIME,SIGN_OFF_TEST_DEPO_END_TIME,SIGN_OFF_TEST_DEPO_LOC,SIGN_OFF_TEST_DEPO_KM,SIGN_OFF_TEST_DEPO_REM,"+
                    " SIGN_OFF_TRAI_LINE,SIGN_OFF_TRAI_LINE_STR_LOC,SIGN_OFF_TRAI_LINE_END_LOC,SIGN_OFF_TRAI_LINE_KM,SIGN_OFF_TRAI_LINE_REM,SIGN_OFF_TRAI_LINE_BATCHNO,"+
                    " SIGN_OFF_TRAI_LINE_NO,SIGN_OFF_TRAI_LINE_TYPE,SIGN_OFF_TRAI_LINE_STR_TIME,SIGN_OFF_TRAI_LINE_END_TIME,SIGN_OFF_TRAI_LINE_DATE,SIGN_OFF_TRAI_DEPO,"+
                    " SIGN_OFF_TRAI_DEPO_DATE,SIGN_OFF_TRAI_DEPO_STR_TIME,SIGN_OFF_TRAI_DEPO_END_TIME,SIGN_OFF_TRAI_DEPO_LOC,SIGN_OFF_TRAI_DEPO_KM,SIGN_OFF_TRAI_DEPO_REM,"+
                    " SIGN_OFF_TRAI_DEPO_BATCHNO,SIGN_OFF_TRAI_DEPO_NO,SIGN_OFF_TRAI_DEPO_TYPE,SIGN_OFF_ON_CODE,SIGN_OFF_USER_LOC_TYPE,SIGN_OFF_USER_LOCATION,SIGN_OFF_MACINE_ID,"+
                    " SIGN_OFF_CAL_ON,SIGN_OFF_BA_RECORD_NO,SIGN_OFF_BA_SRNO,SIGN_OFF_RES_CHAR,SIGN_OFF_EXHALE_VOL,SIGN_OFF_EXHALE_TIME,SIGN_OFF_FULL_RES,SIGN_OFF_BA_APP_BY,"+
                    " SIGN_OFF_BA_APP_DATETIME,SIGN_OFF_REQ_APP_BY,SIGN_OFF_REQ_APP_DATETIME,SIGN_OFF_TETRA_ID,SIGN_OFF_TETRA_LOCATIOFF,SIGN_OFF_TETRA_STATUS,SIGN_OFF_TETRA_REMARK,"+
                    " SIGN_OFF_KEY_DESC,SIGN_OFF_Mascon_key_FLAG,SIGN_OFF_Square_key_FLAG,SIGN_OFF_PSL_key_FLAG,SIGN_OFF_ATP_key_FLAG,SIGN_OFF_Mascon_key1,SIGN_OFF_Mascon_key2,"+
                    " SIGN_OFF_Square_key1,SIGN_OFF_Square_key2,SIGN_OFF_PSL_key1,SIGN_OFF_PSL_key2,SIGN_OFF_ATP_key1,SIGN_OFF_ATP_key2,SIGN_OFF_ISCARRYING_LOGBOOK,"+
                    " SIGN_OFF_REMARK,SIGN_OFF_TRAI_LINE_TRIPNO,SIGN_OFF_TEST_LINE_TRIPNO,SIGN_OFF_TRAI_LINE_STATUS,SIGN_OFF_TRAI_DEPO_STATUS,SIGN_OFF_TEST_LINE_STATUS,"+
                    " SIGN_OFF_TEST_DEPO_STATUS,SIGN_OFF_BA_REMARK,SIGN_OFF_KIOSK_CODE,SIGN_OFF_KL_LINE,SIGN_OFF_KL_LOC_TYPE,SIGN_OFF_KL_LOC,LOCAL_TO_SERVER,TRANS_TIME,TRANS_MODE )" +
                    " Values  (  '" + SqlText(SIGN_OFF_CODE) + "','" + SqlText(SIGN_OFF_EMP_CODE) + "','" + SqlText(SIGN_OFF_LINE_NO) + "','" + SqlText(SIGN_OFF_LOC) + "','" + SqlText(SIGN_OFF_MODE) + "','" + SqlText(SIGN_OFF_DUTY_NO) + "','" + SqlText(SIGN_OFF_BIO_CHECK) + "','" + SqlText(SIGN_OFF_BA_RESULT) + "',  " +
                    "'" + SqlText(SIGN_OFF_DUTY_DTL_CONF) + "','" + SqlText(SIGN_OFF_PLA_TRIP_DTL) + "','" + SqlText(SIGN_OFF_DEV) + "','" + SqlText(SIGN_OFF_DEV_KM) + "','" + SqlText(SIGN_OFF_TEST_TRIP_DTL) + "','" + SqlText(SIGN_OFF_TEST_TRIP_LOC) + "','" + SqlText(SIGN_OFF_TEST_TRIP_KM) + "',  " +
                    "'" + SqlText(SIGN_OFF_TRAI_TRIP_DTL) + "','" + SqlText(SIGN_OFF_TRAI_TRIP_LOC) + "','" + SqlText(SIGN_OFF_TRAI_TRIP_KM) + "','" + SqlText(SIGN_OFF_TETRA_DTL) + "','" + SqlText(SIGN_OFF_KEY_DTL) + "','" + SqlText(SIGN_OFF_LOG_BOOK_CONF) + "','" + SqlText(SIGN_OFF_TSDID) + "',  " +
                    "'" + SqlText(SIGN_OFF_NEXT_DUTY_DTL_CONF) + "','" + SqlText(SIGN_OFF_CONF) + "','" + SIGN_OFF_DATE.ToString("yyyy-MM-dd") + "','" + SqlText(SIGN_OFF_STATUS) + "','" + SqlText(OPRLOG) + "','" + SqlText(SIGN_OFF_DEV_STR_LOC) + "','" + SqlText(SIGN_OFF_DEV_END_LOC) + "','" + SqlText(SIGN_OFF_LINE_DEF) + "',  " +
                    "'" + SqlText(SIGN_OFF_LINE_DEF_DESC) + "','" + SqlText(SIGN_OFF_OBSERV) + "','" + SqlText(SIGN_OFF_OBSERV_DESC) + "','" + SqlText(SIGN_OFF_LOC_TYPE) + "','" + SqlText(SIGN_OFF_THUMBIMG_PATH) + "','" + SqlText(SIGN_OFF_BAIMG_PATH) + "','" + SqlText(SIGN_OFF_BATIME) + "',  " +
                    "'" + SqlText(SIGN_OFF_NEXTDUTY_ACK) + "','" + SqlText(SIGN_OFF_SCHEDULE_OFF_TIME) + "','" + SqlText(SIGN_OFF_DEV_STR_TIME) + "','" + SqlText(SIGN_OFF_DEV_END_TIME) + "','" + SqlText(SIGN_OFF_TEST_LINE) + "','" + SIGN_OFF_TEST_LINE_DATE.ToString("yyyy-MM-dd") + "',  " +
                    "'" + SqlText(SIGN_OFF_TEST_LINE_STR_LOC) + "','" + SqlText(SIGN_OFF_TEST_LINE_END_LOC) + "','" + SqlText(SIGN_OFF_TEST_LINE_KM) + "','" + SqlText(SIGN_OFF_TEST_LINE_STR_TIME) + "','" + SqlText(SIGN_OFF_TEST_LINE_END_TIME) + "','" + SqlText(SIGN_OFF_TEST_DEPO) + "',  " +
                    "'" + SIGN_OFF_TEST_DEPO_DATE.ToString("yyyy-MM-dd") + "','" + SqlText(SIGN_OFF_TEST_DEPO_STR_TIME) + "','" + SqlText(SIGN_OFF_TEST_DEPO_END_TIME) + "','" + SqlText(SIGN_OFF_TEST_DEPO_LOC) + "','" + SqlText(SIGN_OFF_TEST_DEPO_KM) + "','" + SqlText(SIGN_OFF_TEST_DEPO_REM) + "',  " +
                    "'" + SqlText(SIGN_OFF_TRAI_LINE) + "','" + SqlText(SIGN_OFF_TRAI_LINE_STR_LOC) + "','" + SqlText(SIGN_OFF_TRAI_LINE_END_LOC) + "','" + SqlText(SIGN_OFF_TRAI_LINE_KM) + "','" + SqlText(SIGN_OFF_TRAI_LINE_REM) + "','" + SqlText(SIGN_OFF_TRAI_LINE_BATCHNO) + "',  " +
                    "'" + SqlText(SIGN_OFF_TRAI_LINE_NO) + "','" + SqlText(SIGN_OFF_TRAI_LINE_TYPE) + "','" + SqlText(SIGN_OFF_TRAI_LINE_STR_TIME) + "','" + SqlText(SIGN_OFF_TRAI_LINE_END_TIME) + "','" + SIGN_OFF_TRAI_LINE_DATE.ToString("yyyy-MM-dd") + "','" + SqlText(SIGN_OFF_TRAI_DEPO) + "',  " +
                    "'" + SIGN_OFF_TRAI_DEPO_DATE.ToString("yyyy-MM-dd") + "','" + SqlText(SIGN_OFF_TRAI_DEPO_STR_TIME) + "','" + SqlText(SIGN_OFF_TRAI_DEPO_END_TIME) + "','" + SqlText(SIGN_OFF_TRAI_DEPO_LOC) + "','" + SqlText(SIGN_OFF_TRAI_DEPO_KM) + "','" + SqlText(SIGN_OFF_TRAI_DEPO_REM) + "',  " +
                    "'" + SqlText(SIGN_OFF_TRAI_DEPO_BATCHNO) + "','" + SqlText(SIGN_OFF_TRAI_DEPO_NO) + "','" + SqlText(SIGN_OFF_TRAI_DEPO_TYPE) + "','" + SqlText(SIGN_OFF_ON_CODE) + "','" + SqlText(SIGN_OFF_USER_LOC_TYPE) + "','" + SqlText(SIGN_OFF_USER_LOCATION) + "','" + SqlText(SIGN_OFF_MACINE_ID) + "',  " +
                    "'" + SIGN_OFF_CAL_ON.ToString("yyyy-MM-dd") + "','" + SqlText(SIGN_OFF_BA_RECORD_NO) + "','" + SqlText(SIGN_OFF_BA_SRNO) + "','" + SqlText(SIGN_OFF_RES_CHAR) + "','" + SqlText(SIGN_OFF_EXHALE_VOL) + "','" + SqlText(SIGN_OFF_EXHALE_TIME) + "','" + SqlText(SIGN_OFF_FULL_RES) + "','" + SqlText(SIGN_OFF_BA_APP_BY) + "',  " +
                    "'" + SIGN_OFF_BA_APP_DATETIME.ToString("yyyy-MM-dd") + "','" + SqlText(SIGN_OFF_REQ_APP_BY) + "','" + SIGN_OFF_REQ_APP_DATETIME.ToString("yyyy-MM-dd") + "','" + SqlText(SIGN_OFF_TETRA_ID) + "','" + SqlText(SIGN_OFF_TETRA_LOCATIOFF) + "','" + SqlText(SIGN_OFF_TETRA_STATUS) + "','" + SqlText(SIGN_OFF_TETRA_REMARK) + "',  " +
                    "'" + SqlText(SIGN_OFF_KEY_DESC) + "','" + SqlText(SIGN_OFF_Mascon_key_FLAG) + "','" + SqlText(SIGN_OFF_Square_key_FLAG) + "','" + SqlText(SIGN_OFF_PSL_key_FLAG) + "','" + SqlText(SIGN_OFF_ATP_key_FLAG) + "','" + SqlText(SIGN_OFF_Mascon_key1) + "','" + SqlText(SIGN_OFF_Mascon_key2) + "',  " +
                    "'" + SqlText(SIGN_OFF_Square_key1) + "','" + SqlText(SIGN_OFF_Square_key2) + "','" + SqlText(SIGN_OFF_PSL_key1) + "','" + SqlText(SIGN_OFF_PSL_key2) + "','" + SqlText(SIGN_OFF_ATP_key1) + "','" + SqlText(SIGN_OFF_ATP_key2) + "','" + SqlText(SIGN_OFF_ISCARRYING_LOGBOOK) + "',  " +
                    "'" + SqlText(SIGN_OFF_REMARK) + "','" + SqlText(SIGN_OFF_TRAI_LINE_TRIPNO) + "','" + SqlText(SIGN_OFF_TEST_LINE_TRIPNO) + "','" + SqlText(SIGN_OFF_TRAI_LINE_STATUS) + "','" + SqlText(SIGN_OFF_TRAI_DEPO_STATUS) + "','" + SqlText(SIGN_OFF_TEST_LINE_STATUS) + "',  " +
                    "'" + SqlText(SIGN_OFF_TEST_DEPO_STATUS) + "','" + SqlText(SIGN_OFF_BA_REMARK) + "','" + SqlText(SIGN_OFF_KIOSK_CODE) + "','" + SqlText(SIGN_OFF_KL_LINE) + "','" + SqlText(SIGN_OFF_KL_LOC_TYPE) + "','" + SqlText(SIGN_OFF_KL_LOC) + "',1,'" + TRANS_TIME.ToString("yyyy-MM-dd HH:mm:ss") + "'," + SqlNumber(TRNS_MODE) + "  );";

                // A failed insert jumps to step before this row's watermark update.
                DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);

                if (err_flag != 0)
                {
                    goto step;
                }



                // Moves the sign-off watermark to this row's TRANS_TIME after each successful
                // insert, keeping progress if the loop stops part-way.
                Str = " UPDATE TABLE_UPDATE_DETAILS SET " +
                  " TABLE_LAST_UPDATE_DATE = '" + TRANS_TIME.ToString("yyyy-MM-dd HH:mm:ss") + "'" +
                  "  WHERE TABLE_NAME = '" + tb + "'";

                DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);

                if (err_flag != 0)
                {
                    goto step;
                }

                RS_select.MoveNext();

            }

        // Runs only when both phases finished without a jump to step. WriteTrnTime gets CrDate.
        // Then the KIOSK_LOCATION row whose KL_CODE is Machine_Code gets LAST_DATA_UPDATE_TIME set
        // to CrDate, through FireSql_DataSync. This update's result isn't tested here; if it sets
        // err_flag, the handling at step picks that up.
        Branch2:

            WriteTrnTime(CrDate);
            Str = " UPDATE KIOSK_LOCATION  SET " +
               " LAST_DATA_UPDATE_TIME = '" + CrDate.ToString("yyyy-MM-dd HH:mm:ss") + "'" +
                                 "  WHERE KL_CODE = " + Machine_Code.ToString();
            DAL_PRILEREN.FireSql_DataSync(Str, ref RS_UPDATE_TIME, ref rows_effected, ref err_flag, ref err_desc);

            // The done message shows before the fall-through into step. With err_flag zero, step
            // leaves the label as it is.
            lblSyncTable.Text = "Sign ON OFF Done ";
            Application.DoEvents();

            Application.DoEvents();
   
// Every path ends here except the return when MODE is false and the return for code 79. tmvalue is
// set to 0 on each arrival, and with err_flag zero nothing else happens.
step:

            tmvalue = 0;

            if (err_flag != 0)
            {
                // Code 69 sets tmvalue to 0 and then carries on into the general handling below,
                // like any other nonzero code.
                if (err_flag == 69)
                {
                    tmvalue = 0;
                }
                // Code 79 writes the log line with the statement in Str and returns at once. No
                // watermark is saved, and the label keeps its previous text.
                if (err_flag == 79)
                {
                    cn.WriteLog("-Error In Connection " + err_desc + " : qUERY: " + Str);
                    
                    return;
                }
                // For other errors, when a row of the table being processed was read, its watermark
                // is set to the TRANS_TIME of the last row read. The error is then logged and shown
                // on the label with that table's name.
                if (row_read)
                {
                    Str = " UPDATE TABLE_UPDATE_DETAILS SET " +
                      " TABLE_LAST_UPDATE_DATE = '" + TRANS_TIME.ToString("yyyy-MM-dd HH:mm:ss") + "'" +
                      "  WHERE TABLE_NAME = '" + tb + "'";

                    DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);
                }

                // The log line carries err_desc and the text currently in Str. The label names the
                // table tb held when the jump was made.
                cn.WriteLog("-Error In Connection " + err_desc + " : qUERY: " + Str);
                lblSyncTable.Text = "Sign ON OFF  tablename " + tb + " and error " + err_desc;
            }


    }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal; it's
        /// becomes it''s. Null gives an empty string. It adds no surrounding quotes; callers write
        /// those.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the text unchanged and unquoted when it parses as a decimal under the invariant
        /// culture, with only a leading sign and a decimal point allowed; anything else goes
        /// through SqlText inside single quotes. Examples: 42 stays 42 and -3.5 stays -3.5, but
        /// 1,000 becomes '1,000' because group separators aren't allowed, and " 7" becomes ' 7'
        /// because leading spaces aren't allowed. Null and empty both become ''.
        /// </summary>
        private static string SqlNumber(string value)
        {
            decimal parsed;
            // The original text is returned, not the parsed decimal, so 007 stays 007 and trailing
            // zeros are kept. Exponents such as 1e3 aren't allowed, so they come back quoted.
            if (value != null && decimal.TryParse(value, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out parsed))
                return value;
            return "'" + SqlText(value) + "'";
        }

    }
}
