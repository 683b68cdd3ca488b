/*
 * Copies pending kiosk records from a database queried with Access-style SQL through
 * FireAccess_Off into a database written through FireSql_DataSync, one table at a time: employee
 * fingerprints, sign-on details, sign-off details, document acknowledgements, caution
 * acknowledgements and line defects. Source rows are picked by LOCAL_TO_SERVER = 0 and TRANS_MODE
 * = 0. Copied rows are written to the target with LOCAL_TO_SERVER = 1, and the source row is then
 * flagged so a later pass skips it. Sign-on and sign-off rows that clash with target records go to
 * a log table and are deleted from the source instead. Form fields such as Str, RS_select,
 * RS_Check, err_flag, err_desc, CrDate and TRANS_TIME carry state between steps, and checked
 * failures jump to the err1 label.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Dynamic;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Data;
using System.Diagnostics.Tracing;
using KIOSK.BLL;
using KIOSK.DAL;
using System.Data.Common;
using RALBERO;

namespace KioskSync
{
    public partial class KioskSync : Form
    {
       
        /// <summary>
        /// Runs one synchronisation pass on the calling thread. The Application.DoEvents calls let
        /// the form repaint lblSyncTable and handle input between records. The fingerprint,
        /// sign-on, sign-off, document and caution sections each read at most 100 pending rows, so
        /// a larger backlog is drained over several calls. Line defects have no such limit. A
        /// checked error in any section ends the whole pass, so later sections wait for the next
        /// call.
        /// </summary>
        public void Local_To_Server()
        {
            // Scratch values for the sign-on and sign-off image uploads: the file bytes and their
            // Base64 text. They are reused for every record that has an image.
            byte[] imageArr;
            string imageStr2 = "";
            // Runs before the MODE test, so it happens even when the pass does no syncing.
            KioskRefresh();
            Application.DoEvents();

            // When MODE is false only the label is set. No query runs, and the err1 block inside
            // the else branch is not reached either.
            if (MODE == false)
            {
                lblSyncTable.Text = "Internet Not available syncing is not running ";
            }
            else
            {
                RS_select = new Recordset();

                // These locals are shared by all sections, and several of them hold columns that
                // have nothing to do with their names. For example, hr_line carries
                // SIGN_ON_TETRA_ID in the sign-on loop but SIGN_OFF_TRAI_TRIP_LOC in the sign-off
                // loop. When changing a section, trace each variable from its assignment in that
                // section rather than trusting its name or an earlier use.
                byte[] file1, file2, file3, file4, file5;
                string first_finger, sec_finger, third_finger, fourth_finger, fifth_finger;
                string emp_code;
                var encoding = new System.Text.UTF8Encoding();
                string image_path, mascon_key1, mascon_key2, Square_key1, Square_key2, PSL_key1, PSL_key2, ATP_key1, ATP_key2, schina_on_time;
                string mascon_flag, square_flag, psl_flag, atp_flag;
                DateTime sign_on_date, in_time, train_fitness, cal_on, ba_app_date, req_app_date;
                string sign_on_code, emp_code2, line_code, loc_type, loc_code, sign_mode, duty_no, bio_val, single_ans, double_ans, third_ans, fourth_ans, fifth_ans, active_status, or_log, oprlog;
                string hr_line, hr_type, hr_loc, hr_duty_no, ck, ck_status, test_dept, fd, emp_name, b_code, code, key_type, thumb_path;
                string ba_record_no, ba_srno, res_char, exhale_vol, exhale_time, full_res, ba_app_by, req_app_by, ba_remark, remark;
                string kiosk_code, kl_line, kl_loc_type, kl_loc, user_loc_type, user_loc, machine_id;
                string sign_on_code2, emp_code3, line_code3, loc_code3, mode3, duty_no3, bio_val3, single_ans3, double_ans3, third_ans3, fourth_ans3, fifth_ans3, group_leader, group_desc, acting, hod_code, hod_desc;

                DateTime sign_off_date, logtime;
                string trai_trip_dtl, hod_name, spl_permission, sign_on_remark, line_name, desc, close_date, emp_code4, off_status, op_log4, aln_report_type, sign_on_emp_code;
                string tetra_id, tetra_loc, tetra_status, tetra_remark, key_desc, logbook;
                string trai_line_tripno, test_line_tripno, trai_line_status, trai_depo_status, test_line_status, test_depo_status;
                string des_id;

                string emp_code5, caution_id;

                DateTime da_date;

                string LCP_SCHEDULE_OFF_TIME, LCP_DEV_STR_TIME, LCP_DEV_END_TIME;
                string LCP_TEST, LCP_TEST_LINE_DATE, LCP_TEST_LINE_STR_LOC, LCP_TEST_LINE_END_LOC, LCP_TEST_LINE_KM;
                string LCP_TEST_LINE_STR_TIME, LCP_TEST_LINE_END_TIME, LCP_TEST_DEPO, LCP_TEST_DEPO_DATE, LCP_TEST_DEPO_STR_TIME, LCP_TEST_DEPO_END_TIME;
                string LCP_TEST_DEPO_LOC, LCP_TEST_DEPO_KM, LCP_TEST_DEPO_REM, LCP_TRAIN_LINE, LCP_TRAIN_LINE_STR_LOC, LCP_TRAIN_LINE_END_LOC;
                string LCP_TRAIN_LINE_KM, LCP_TRAIN_LINE_REM, LCP_TRAIN_LINE_BATCHNO, LCP_TRAIN_LINE_NO, LCP_TRAIN_LINE_TYPE, LCP_TRAIN_LINE_STR_TIME;
                string LCP_TRAIN_LINE_END_TIME, LCP_TRAIN_LINE_DATE, LCP_TRAIN_DEPO, LCP_TRAIN_DEPO_DATE, LCP_TRAIN_DEPO_STR_TIME, LCP_TRAIN_DEPO_END_TIME;
                string LCP_TRAIN_DEPO_LOC, LCP_TRAIN_DEPO_KM, LCP_TRAIN_DEPO_REM, LCP_TRAIN_DEPO_BATCHNO, LCP_TRAIN_DEPO_NO, LCP_TRAIN_DEPO_TYPE;

                string DA_EMPCODE, DA_DOCID, DA_ACK, DA_ASS, DA_ASS_YR, DA_SHOW_COUNT;
                string LD_LINE, LD_LOCA_TYPE, LD_DEPT, LD_LOCA, LD_TRAIN_SET_NO, LD_TRAIN_NO, LD_OBS_TME,
                   LD_DEFF_DESC, LD_REMA, LD_ATTA, LD_CDI, LD_CDI_REMARK, LD_CDI_FLAG, LD_LS,
                   LD_LS_REMARK, LD_LS_FLAG, LD_AM, LD_AM_REMARK, LD_AM_FLAG,
                   LD_DYHOD, LD_DYHOD_REMARK, LD_DYHOD_FLAG, LD_TECHCELL, LD_TECHCELL_REMARK,
                   LD_TECHCELL_FLAG, LD_STATUS, LD_CONC_REMARK, LD_EMP_CODE, LD_RSTYPE;

                DateTime LD_DATE, LD_TRAN_DATE, LD_DEFF_DATE, LD_RPT_DATE, LD_CDI_DATE, LD_LS_DATE, LD_AM_DATE, LD_DYHOD_DATE, LD_TECHCELL_DATE;
                // Zero-based index into RS_select.BaseDataTable. It must advance in step with
                // RS_select.MoveNext, because the five fingerprint columns are read as byte arrays
                // from that DataRow rather than through the recordset indexer.
                int fp_row = 0;

                //================ Employee fingerprints =========================

                Str = " Select TOP 100 " +
               "EMP_PER_CODE,  " +
               " EMP_PER_FIRST_FING ,  " +
               " EMP_PER_SEC_FING ,  " +
               " EMP_PER_THIRED_FING ,  " +
               " EMP_PER_FOURTH_FING,   " +
               " EMP_PER_FIFTH_FING    " +
               "" +
               "FROM  EMPLOYEEPERSONAL WHERE LOCAL_TO_SERVER = 0 and TRANS_MODE = 0   ";

                // Fetches up to 100 employees whose fingerprints are still pending in the source.
                // If the query fails, control goes to err1 and no later section runs in this pass.
                DAL_PRILEREN.FireAccess_Off(Str, ref RS_select, ref err_flag, ref err_desc);
                if (err_flag != 0) goto err1;



                // An empty result skips straight to the sign-on section with nothing changed.
                if (RS_select.EOF) { }
                else
                {
                    while (!(RS_select.EOF))
                    {
                      
                        // Keeps the form responsive while each employee is processed.
                        Application.DoEvents();
                        CrDate = cn.GetCrDate();
                        emp_code = (string)(RS_select["EMP_PER_CODE"]);

                        var data2 = new DataTable();
                        data2 = RS_select.BaseDataTable;

                        // fp_row is 0 for the first record and 1 after the first MoveNext, so this
                        // row always matches the cursor position. Moving one without the other
                        // would pair fingerprints with the wrong emp_code.
                        DataRow row = data2.Rows[fp_row];
                        // A DBNull value in any finger column fails this cast with
                        // InvalidCastException. Nothing in this method catches that exception.
                        file1 = (byte[])row["EMP_PER_FIRST_FING"];
                        file2 = (byte[])row["EMP_PER_SEC_FING"];
                        file3 = (byte[])row["EMP_PER_THIRED_FING"];
                        file4 = (byte[])row["EMP_PER_FOURTH_FING"];
                        file5 = (byte[])row["EMP_PER_FIFTH_FING"];

                        // Base64 text contains only letters, digits, '+', '/' and '=', so it can
                        // sit inside the single-quoted UPDATE literals without escaping. For
                        // example, the three bytes 0x01 0x02 0x03 become "AQID". A four-byte
                        // template grows by a third, to eight characters with padding.
                        first_finger = System.Convert.ToBase64String(file1);
                        sec_finger = System.Convert.ToBase64String(file2);
                        third_finger = System.Convert.ToBase64String(file3);
                        fourth_finger = System.Convert.ToBase64String(file4);
                        fifth_finger = System.Convert.ToBase64String(file5);

                        RS_Check = new Recordset();
                        // Looks the employee up in the target. Only employees already present
                        // there get their fingerprints updated. The rest are never flagged, keep
                        // LOCAL_TO_SERVER = 0 and are read again in the next pass.
                        Str = " Select  EMP_PER_CODE  FROM  EMPLOYEEPERSONAL WHERE EMP_PER_CODE = '" + emp_code + "'";

                        DAL_PRILEREN.FireSql_DataSync(Str, ref RS_Check, ref rows_effected, ref err_flag, ref err_desc);
                        if (err_flag != 0) goto err1;

                        string progOn_up = "";

                        if (!RS_Check.EOF)
                        {

                            // Each finger is written by its own UPDATE. If this one fails, a
                            // message box is shown and the whole method returns, bypassing err1.
                            // In that case nothing is logged and lblSyncTable keeps its last text.
                            progOn_up = " UPDATE EMPLOYEEPERSONAL SET";
                            progOn_up = progOn_up + " EMP_PER_FIRST_FING = '" + first_finger.ToString() + "'";
                            progOn_up = progOn_up + " WHERE EMP_PER_CODE = '" + emp_code + "'";
                            
                            DAL_PRILEREN.FireSql_DataSync(progOn_up, ref rows_effected, ref err_flag, ref err_desc);
                            if (err_flag != 0)
                            {
                                System.Windows.Forms.MessageBox.Show("Problem in register please try again");
                                return;
                            }
                            // Each following finger is written only when the previous UPDATE
                            // reported affected rows. If the first update touches 0 rows,
                            // rows_effected stays 0, the remaining four fingers are skipped, and
                            // the employee is still flagged as sent below.
                            if (rows_effected > 0)
                            {
                                progOn_up = "";
                                progOn_up = " UPDATE EMPLOYEEPERSONAL SET";
                                progOn_up = progOn_up + " EMP_PER_SEC_FING = '" + sec_finger.ToString() + "'";
                                progOn_up = progOn_up + " WHERE EMP_PER_CODE = '" + emp_code + "'";
                                
                                DAL_PRILEREN.FireSql_DataSync(progOn_up, ref rows_effected, ref err_flag, ref err_desc);
                            }
                            // Same early return as above if the second-finger update reported an
                            // error.
                            if (err_flag != 0)
                            {
                                System.Windows.Forms.MessageBox.Show("Problem in register please try again");
                                return;
                            }
                            if (rows_effected > 0)
                            {
                                progOn_up = "";
                                progOn_up = " UPDATE EMPLOYEEPERSONAL SET";
                                progOn_up = progOn_up + " EMP_PER_THIRED_FING = '" + third_finger.ToString() + "'";
                                progOn_up = progOn_up + " WHERE EMP_PER_CODE = '" + emp_code + "'";
                                
                                DAL_PRILEREN.FireSql_DataSync(progOn_up, ref rows_effected, ref err_flag, ref err_desc);
                            }
                            if (err_flag != 0)
                            {
                                System.Windows.Forms.MessageBox.Show("Problem in register please try again");
                                return;
                            }
                            if (rows_effected > 0)
                            {
                                progOn_up = "";
                                progOn_up = " UPDATE EMPLOYEEPERSONAL SET";
                                progOn_up = progOn_up + " EMP_PER_FOURTH_FING = '" + fourth_finger.ToString() + "'";
                                progOn_up = progOn_up + " WHERE EMP_PER_CODE = '" + emp_code + "'";
                                
                                DAL_PRILEREN.FireSql_DataSync(progOn_up, ref rows_effected, ref err_flag, ref err_desc);

                            }
                            if (err_flag != 0)
                            {
                                System.Windows.Forms.MessageBox.Show("Problem in register please try again");
                                return;
                            }
                            if (rows_effected > 0)
                            {
                                progOn_up = "";
                                progOn_up = " UPDATE EMPLOYEEPERSONAL SET";
                                progOn_up = progOn_up + " EMP_PER_FIFTH_FING = '" + fifth_finger.ToString() + "'";
                                progOn_up = progOn_up + " WHERE EMP_PER_CODE = '" + emp_code + "'";
                                
                                DAL_PRILEREN.FireSql_DataSync(progOn_up, ref rows_effected, ref err_flag, ref err_desc);

                            }

                            // The sent flag is written to the source only inside the found branch.
                            // It marks the employee even when some finger updates were skipped
                            // because of a zero row count.
                            Str = " UPDATE  EMPLOYEEPERSONAL SET LOCAL_TO_SERVER = 1 WHERE EMP_PER_CODE = '" + emp_code + "'  ";
                            DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);
                            if (err_flag != 0) goto err1;
                        }
                        // Advances the DataRow index together with the cursor on the next line,
                        // keeping the two aligned.
                        fp_row++;
                        RS_select.MoveNext();
                    }
                    // Lets the form repaint once the fingerprint batch is finished.
                    Application.DoEvents();
                }

                //=========================== Local To Server SIGN ON ===========================
                RS_select = new Recordset();
                RS_select = new Recordset();

                // Machine_Code is parsed from the first entry of Globals.MachineDtl, and
                // Convert.ToInt32 throws FormatException if that text is not an integer. The value
                // filters source rows to this kiosk, is embedded in the OPRLOG_LOG text of log
                // rows, and selects the KIOSK_LOCATION row updated at the end.
                Machine_Code = System.Convert.ToInt32(Globals.MachineDtl[0]);

                RS_select = new Recordset();

                // Selects up to 100 pending sign-ons for this kiosk's line (Kiosk_Line_Code) and
                // machine (Machine_Code) with status 3 or 7. The Access Format function turns
                // BATIME into HH:mm:ss text inside the query, and that text is parsed back below.
                // Both filter values are concatenated unquoted, so they must be numeric.
                Str = " Select TOP 100 " +
                       "SIGN_ON_CODE," +
                       "SIGN_ON_EMP_CODE," +
                       "SIGN_ON_LINE_NUMBER,  " +
                       " SIGN_ON_LOC_TYPE," +
                       "SIGN_ON_LOCATION," +
                       "SIGN_ON_MODE," +
                       "SIGN_ON_DUTY_NO," +
                       "SIGN_ON_BIOMETRIC_CHECK," +
                       "SIGN_ON_BA_RESULT," +
                       "SIGN_ON_DUTY_DETAILS_CONF," +
                       "SIGN_ON_CIRCULAR_ASSU,  " +
                       " SIGN_ON_CUTION_ORDER_ASSU," +
                       "SIGN_ON_SAFETY_EVENTS_DAY," +
                       "SIGN_ON_KIT_BAG_CONF," +
                       "SIGN_ON_MOBILE_POUCH_CONF," +
                       "SIGN_ON_TETRA_ID," +
                       "SIGN_ON_TETRA_LOCATION,  " +
                       " SIGN_ON_TETRA_STATUS," +
                       "SIGN_ON_TETRA_REMARK," +
                       "SIGN_ON_KEY_DESC," +
                       "SIGN_ON_ISCARRYING_LOGBOOK," +
                       "SIGN_ON_TIDID," +
                       "SIGN_ON_TRAIN_DETAILS_CONF," +
                       "SIGN_ON_DATE," +
                       "SIGN_ON_STATUS," +
                       "OPRLOG,  " +
                       " SIGN_ON_DLY_OBS," +
                       "SIGN_ON_KEY_NO," +
                       "SIGN_ON_KEY_TYPE," +
                       "SIGN_ON_THUMBIMG_PATH," +
                       "SIGN_ON_BAIMG_PATH," +
                       "Format(SIGN_ON_BATIME,\'HH:mm:ss\') as BATIME" +
                       ",SIGN_ON_Mascon_key1," +
                       "SIGN_ON_Mascon_key2,  " +
                       " SIGN_ON_Square_key1," +
                       "SIGN_ON_Square_key2," +
                       "SIGN_ON_PSL_key1," +
                       "SIGN_ON_PSL_key2," +
                       "SIGN_ON_ATP_key1," +
                       "SIGN_ON_ATP_key2," +
                       "SIGN_ON_TRAIN_NO," +
                       "SIGN_ON_TRAIN_SETNO,  " +
                       " SIGN_ON_TRAIN_SET_LOC," +
                       "SIGN_ON_TRAIN_FITNESS," +
                       "SIGN_ON_SCHEDULE_ON_TIME," +
                       "SIGN_ON_USER_LOC_TYPE," +
                       "SIGN_ON_USER_LOCATION," +
                       "SIGN_ON_Mascon_key_FLAG,  " +
                       " SIGN_ON_Square_key_FLAG," +
                       "SIGN_ON_PSL_key_FLAG," +
                       "SIGN_ON_ATP_key_FLAG," +
                       "SIGN_ON_MACINE_ID," +
                       "SIGN_ON_CAL_ON," +
                       "SIGN_ON_BA_RECORD_NO," +
                       "SIGN_ON_BA_SRNO,  " +
                       " SIGN_ON_RES_CHAR," +
                       "SIGN_ON_EXHALE_VOL," +
                       "SIGN_ON_EXHALE_TIME," +
                       "SIGN_ON_FULL_RES," +
                       "SIGN_ON_BA_APP_BY," +
                       "SIGN_ON_BA_APP_DATETIME," +
                       "SIGN_ON_REQ_APP_BY,  " +
                       " SIGN_ON_REQ_APP_DATETIME," +
                       "SIGN_ON_BA_REMARK," +
                       "SIGN_ON_REMARK," +
                       "SIGN_ON_KIOSK_CODE," +
                       "SIGN_ON_KL_LINE," +
                       "SIGN_ON_KL_LOC_TYPE," +
                       "SIGN_ON_KL_LOC," +
                       "TRANS_TIME " +
                       "FROM  SIGN_ON_DETAIL WHERE LOCAL_TO_SERVER = 0 and TRANS_MODE = 0 and  SIGN_ON_KL_LINE = " + Kiosk_Line_Code.ToString() + " and SIGN_ON_KIOSK_CODE = " + Machine_Code.ToString() + " and SIGN_ON_STATUS in(3,7)  ";

                // A failed read jumps to err1, which skips the rest of the pass.
                DAL_PRILEREN.FireAccess_Off(Str, ref RS_select, ref err_flag, ref err_desc);
                if (err_flag != 0) goto err1;

                if (RS_select.EOF) { }
                else
                {
                    // RecordCount supplies the total shown in the label, and RecordSync counts
                    // processed rows. After three of 40 records the label ends in "=40/3".
                    lblSyncTable.Text = "Local To server Sign ON Total Record =" + RS_select.RecordCount.ToString();
                    RecordSync = 0;
                    Application.DoEvents();

                    // MoveNext runs after every iteration, including those that deleted the
                    // current source row. The cursor walks the fetched set, not the live table.
                    for (; !(RS_select.EOF); RS_select.MoveNext())
                    {
                        RecordSync = RecordSync + 1;
                        lblSyncTable.Text = "Local To server Sign ON Total Record  =" + RS_select.RecordCount.ToString() + "/" + RecordSync.ToString();
                        Application.DoEvents();

                        // Taken once per record from cn.GetCrDate. It becomes TRANS_TIME on the
                        // inserted target row and the leading timestamp inside OPRLOG_LOG for log
                        // rows.
                        CrDate = cn.GetCrDate();

                        sign_on_code = (string)(RS_select["SIGN_ON_CODE"]);
                        emp_code2 = (string)(RS_select["SIGN_ON_EMP_CODE"]);
                        line_code = (string)(RS_select["SIGN_ON_LINE_NUMBER"]);
                        loc_type = (string)(RS_select["SIGN_ON_LOC_TYPE"]);
                        loc_code = (string)(RS_select["SIGN_ON_LOCATION"]);
                        // An empty SIGN_ON_MODE is stored as "0" in both the log row and the
                        // target row.
                        sign_mode = string.IsNullOrEmpty((string)(RS_select["SIGN_ON_MODE"])) ? "0" : (string)(RS_select["SIGN_ON_MODE"]);
                        duty_no = (string)(RS_select["SIGN_ON_DUTY_NO"]);
                        bio_val = (string)(RS_select["SIGN_ON_BIOMETRIC_CHECK"]);
                        single_ans = (string)(RS_select["SIGN_ON_BA_RESULT"]);
                        double_ans = (string)(RS_select["SIGN_ON_DUTY_DETAILS_CONF"]);
                        third_ans = (string)(RS_select["SIGN_ON_CIRCULAR_ASSU"]);
                        fourth_ans = (string)(RS_select["SIGN_ON_CUTION_ORDER_ASSU"]);
                        fifth_ans = (string)(RS_select["SIGN_ON_SAFETY_EVENTS_DAY"]);
                        active_status = (string)(RS_select["SIGN_ON_KIT_BAG_CONF"]);
                        or_log = (string)(RS_select["SIGN_ON_MOBILE_POUCH_CONF"]);
                        hr_line = (string)(RS_select["SIGN_ON_TETRA_ID"]);
                        hr_type = (string)(RS_select["SIGN_ON_TETRA_LOCATION"]);
                        hr_loc = (string)(RS_select["SIGN_ON_TETRA_STATUS"]);
                        hr_duty_no = (string)(RS_select["SIGN_ON_TETRA_REMARK"]);
                        ck = (string)(RS_select["SIGN_ON_KEY_DESC"]);
                        ck_status = (string)(RS_select["SIGN_ON_ISCARRYING_LOGBOOK"]);
                        test_dept = (string)(RS_select["SIGN_ON_TIDID"]);
                        fd = (string)(RS_select["SIGN_ON_TRAIN_DETAILS_CONF"]);
                        sign_on_date = (DateTime)(RS_select["SIGN_ON_DATE"]);

                        // emp_name holds SIGN_ON_STATUS, not a name. It is written back as
                        // SIGN_ON_STATUS in both the log insert and the target insert.
                        emp_name = (string)(RS_select["SIGN_ON_STATUS"]);
                        oprlog = (string)(RS_select["OPRLOG"]);
                        b_code = (string)(RS_select["SIGN_ON_DLY_OBS"]);
                        code = (string)(RS_select["SIGN_ON_KEY_NO"]);
                        key_type = (string)(RS_select["SIGN_ON_KEY_TYPE"]);
                        thumb_path = (string)(RS_select["SIGN_ON_THUMBIMG_PATH"]);

                        image_path = (string)(RS_select["SIGN_ON_BAIMG_PATH"]);

                        // An empty BATIME text falls back to midnight on the default date, which
                        // the inserts write as "00:00:00" because only HH:mm:ss is formatted. For
                        // example, "14:05:09" parses with InvariantCulture to the current date at
                        // 14:05:09 and is written back as "14:05:09". Text in any other shape
                        // makes ParseExact throw FormatException.
                        if (!string.IsNullOrEmpty((RS_select["BATIME"]).ToString()))
                        {
                            in_time = DateTime.ParseExact((RS_select["BATIME"]).ToString(), "HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            in_time = Convert.ToDateTime("1900-01-01 00:00:00");
                        }
                        mascon_key1 = (string)(RS_select["SIGN_ON_Mascon_key1"]);
                        mascon_key2 = (string)(RS_select["SIGN_ON_Mascon_key2"]);
                        Square_key1 = (string)(RS_select["SIGN_ON_Square_key1"]);
                        Square_key2 = (string)(RS_select["SIGN_ON_Square_key2"]);
                        PSL_key1 = (string)(RS_select["SIGN_ON_PSL_key1"]);
                        PSL_key2 = (string)(RS_select["SIGN_ON_PSL_key2"]);
                        ATP_key1 = (string)(RS_select["SIGN_ON_ATP_key1"]);
                        ATP_key2 = (string)(RS_select["SIGN_ON_ATP_key2"]);

                        // A missing fitness value becomes midnight on the default date. Unlike
                        // most dates here, it is inserted with its time part.
                        if (!string.IsNullOrEmpty((RS_select["SIGN_ON_TRAIN_FITNESS"]).ToString()))
                        {
                            train_fitness = (DateTime)(RS_select["SIGN_ON_TRAIN_FITNESS"]);
                        }
                        else
                        {
                            train_fitness = Convert.ToDateTime("1900-01-01 00:00:00");
                        }
                        schina_on_time = (string)(RS_select["SIGN_ON_SCHEDULE_ON_TIME"]);
                        // A blank scheduled sign-on time is sent as "00:00".
                        if (string.IsNullOrEmpty(schina_on_time)) schina_on_time = "00:00";
                        user_loc_type = (string)(RS_select["SIGN_ON_USER_LOC_TYPE"]);
                        user_loc = (string)(RS_select["SIGN_ON_USER_LOCATION"]);
                        mascon_flag = (string)(RS_select["SIGN_ON_Mascon_key_FLAG"]);
                        square_flag = (string)(RS_select["SIGN_ON_Square_key_FLAG"]);
                        psl_flag = (string)(RS_select["SIGN_ON_PSL_key_FLAG"]);
                        atp_flag = (string)(RS_select["SIGN_ON_ATP_key_FLAG"]);
                        machine_id = (string)(RS_select["SIGN_ON_MACINE_ID"]);
                        // CAL_ON and the two approval dates below share the same empty-text test
                        // and default. The inserts send only their yyyy-MM-dd part.
                        if (string.IsNullOrEmpty((RS_select["SIGN_ON_CAL_ON"]).ToString())) cal_on = Convert.ToDateTime("1900-01-01"); else cal_on = (DateTime)RS_select["SIGN_ON_CAL_ON"];
                        ba_record_no = (string)(RS_select["SIGN_ON_BA_RECORD_NO"]);
                        ba_srno = (string)(RS_select["SIGN_ON_BA_SRNO"]);
                        res_char = (string)(RS_select["SIGN_ON_RES_CHAR"]);
                        exhale_vol = (string)(RS_select["SIGN_ON_EXHALE_VOL"]);
                        exhale_time = (string)(RS_select["SIGN_ON_EXHALE_TIME"]);
                        // The full result is trimmed and then cut to its first 193 characters. A
                        // value that is 250 characters after trimming is sent as characters 0 to
                        // 192. One of 193 characters or fewer passes unchanged.
                        full_res = ((RS_select["SIGN_ON_FULL_RES"]).ToString()).Trim();
                        if (full_res.Length > 193) full_res = full_res.Substring(0, 193);
                        ba_app_by = (string)(RS_select["SIGN_ON_BA_APP_BY"]);
                        if (string.IsNullOrEmpty((RS_select["SIGN_ON_BA_APP_DATETIME"]).ToString())) ba_app_date = Convert.ToDateTime("1900-01-01"); else ba_app_date = (DateTime)RS_select["SIGN_ON_BA_APP_DATETIME"];
                        req_app_by = (string)(RS_select["SIGN_ON_REQ_APP_BY"]);
                        if (string.IsNullOrEmpty((RS_select["SIGN_ON_REQ_APP_DATETIME"]).ToString())) req_app_date = Convert.ToDateTime("1900-01-01"); else req_app_date = (DateTime)RS_select["SIGN_ON_REQ_APP_DATETIME"];
                        ba_remark = (string)(RS_select["SIGN_ON_BA_REMARK"]);
                        remark = (string)(RS_select["SIGN_ON_REMARK"]);
                        kiosk_code = (string)(RS_select["SIGN_ON_KIOSK_CODE"]);
                        kl_line = (string)(RS_select["SIGN_ON_KL_LINE"]);
                        kl_loc_type = (string)(RS_select["SIGN_ON_KL_LOC_TYPE"]);
                        kl_loc = (string)(RS_select["SIGN_ON_KL_LOC"]);
                        // TRANS_TIME is a form-level field. Here it holds the source row's
                        // transfer time, which only the log insert uses, because the target row is
                        // stamped with CrDate instead.
                        TRANS_TIME = (System.DateTime)RS_select["TRANS_TIME"];

                        RS_Check = new Recordset();
                        // Searches the target for another sign-on by the same employee on the same
                        // line and day, with status 7 or 9 and a different SIGN_ON_CODE.
                        // SIGN_ON_LINE_NUMBER and SIGN_ON_CODE are compared unquoted, so line_code
                        // and sign_on_code must be numeric text for the statement to parse.
                        Str = " Select  SIGN_ON_CODE  FROM  SIGN_ON_DETAIL WHERE  SIGN_ON_EMP_CODE = '" + emp_code2 + "' and SIGN_ON_LINE_NUMBER = " + line_code + " and SIGN_ON_DATE = '" + sign_on_date.ToString("yyyy-MM-dd") + "' and SIGN_ON_CODE != " + sign_on_code + " and SIGN_ON_STATUS in(7,9) ";
                        DAL_PRILEREN.FireSql_DataSync(Str, ref RS_Check, ref rows_effected, ref err_flag, ref err_desc);
                        if (err_flag != 0) goto err1;

                        // If such a record exists, the local row is treated as a duplicate. It is
                        // logged and deleted from the source rather than uploaded, so the target
                        // keeps the record it already had.
                        if (!RS_Check.EOF)
                        {
                            // The log row keeps a subset of columns with LOCAL_TO_SERVER and
                            // TRANS_MODE both 0. OPRLOG_LOG is one quoted text built from CrDate,
                            // Machine_Code and a fixed note. With Machine_Code 12 it reads as the
                            // timestamp, then ", 12, ", then the note. SIGN_ON_DATE keeps its time
                            // of day here.
                            Str = "  INSERT INTO SIGN_ON_DETAIL_LOG (SIGN_ON_CODE ,  " +
                                  "SIGN_ON_EMP_CODE , " +
                                  " SIGN_ON_MODE," +
                                  " SIGN_ON_DUTY_NO ,  " +
                                  "SIGN_ON_BA_RESULT ," +
                                  " SIGN_ON_DATE , " +
                                  "SIGN_ON_STATUS , " +
                                  " OPRLOG , " +
                                  " SIGN_ON_BAIMG_PATH," +
                                  " SIGN_ON_BATIME , " +
                                  "SIGN_ON_KIOSK_CODE, " +
                                  " SIGN_ON_KL_LINE," +
                                  "SIGN_ON_KL_LOC_TYPE , " +
                                  " SIGN_ON_KL_LOC , " +
                                  " LOCAL_TO_SERVER , " +
                                  " TRANS_MODE ,  " +
                                  " TRANS_TIME , " +
                                  " OPRLOG_LOG ) " +
                                  " VALUES ( '" + sign_on_code + "','" + emp_code2 + "','" + sign_mode + "','" + duty_no + "','" + single_ans + "','" + sign_on_date.ToString("yyyy-MM-dd HH:mm:ss") + "', '" + emp_name + "','" + oprlog + "','" + image_path + "','" + in_time.ToString("HH:mm:ss") + "','" + kiosk_code + "','" + kl_line + "', " +
                                  "'" + kl_loc_type + "','" + kl_loc + "',0,0,'" + TRANS_TIME.ToString("yyyy-MM-dd HH:mm:ss") + "','" + CrDate.ToString("yyyy-MM-dd HH:mm:ss") + ", " + Machine_Code.ToString() + ", Offline Data delete in sync when dulicate' " +
                                  ")";
                                                          DAL_PRILEREN.FireSql_DataSync(Str, ref rows_effected, ref err_flag, ref err_desc);
                            if (err_flag != 0) goto err1;

                            // Deleting the source row is what stops it from being read again. No
                            // sent flag is set on this path, and this delete goes through
                            // FireAccess_Off while the log insert went through FireSql_DataSync.
                            Str = " Delete from SIGN_ON_DETAIL WHERE SIGN_ON_CODE = " + sign_on_code + " and SIGN_ON_EMP_CODE = '" + emp_code2 + "' ";
                            DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);
                            if (err_flag != 0) goto err1;
                        }
                        else
                        {
                            // The non-duplicate path rewrites the record. Any target row with the
                            // same code and employee is deleted first, so rerunning this step
                            // after a later failure replaces the target record rather than adding
                            // a second copy.
                            RS_Check = new Recordset();
                            Str = " Select  SIGN_ON_CODE  FROM  SIGN_ON_DETAIL WHERE SIGN_ON_CODE = " + sign_on_code + " and SIGN_ON_EMP_CODE = '" + emp_code2 + "' ";
                            DAL_PRILEREN.FireSql_DataSync(Str, ref RS_Check, ref rows_effected, ref err_flag, ref err_desc);
                            if (err_flag != 0) goto err1;
                            if (!RS_Check.EOF)
                            {
                                Str = " DELETE FROM  SIGN_ON_DETAIL WHERE SIGN_ON_CODE = " + sign_on_code + " and SIGN_ON_EMP_CODE = '" + emp_code2 + "' ";
                                DAL_PRILEREN.FireSql_DataSync(Str, ref rows_effected, ref err_flag, ref err_desc);
                                if (err_flag != 0) goto err1;

                            }


                            // Inserts every selected column with LOCAL_TO_SERVER = 1, TRANS_TIME =
                            // CrDate and TRANS_MODE = 0. Only the tetra remark (held in
                            // hr_duty_no), the full result, the BA remark and the remark pass
                            // through SqlText. Every other value is embedded exactly as read.
                            // SIGN_ON_DATE is cut to yyyy-MM-dd here, although the log insert
                            // keeps the time.
                            Str = " INSERT INTO SIGN_ON_DETAIL ( SIGN_ON_CODE,SIGN_ON_EMP_CODE,SIGN_ON_LINE_NUMBER,  " +
                                    "SIGN_ON_LOC_TYPE,SIGN_ON_LOCATION,SIGN_ON_MODE,SIGN_ON_DUTY_NO,SIGN_ON_BIOMETRIC_CHECK,SIGN_ON_BA_RESULT,SIGN_ON_DUTY_DETAILS_CONF,SIGN_ON_CIRCULAR_ASSU,  " +
                                    "SIGN_ON_CUTION_ORDER_ASSU,SIGN_ON_SAFETY_EVENTS_DAY,SIGN_ON_KIT_BAG_CONF,SIGN_ON_MOBILE_POUCH_CONF,SIGN_ON_TETRA_ID,SIGN_ON_TETRA_LOCATION,  " +
                                    "SIGN_ON_TETRA_STATUS,SIGN_ON_TETRA_REMARK,SIGN_ON_KEY_DESC,SIGN_ON_ISCARRYING_LOGBOOK,SIGN_ON_TIDID,SIGN_ON_TRAIN_DETAILS_CONF,SIGN_ON_DATE,SIGN_ON_STATUS,OPRLOG,  " +
                                    "SIGN_ON_DLY_OBS,SIGN_ON_KEY_NO,SIGN_ON_KEY_TYPE,SIGN_ON_THUMBIMG_PATH,SIGN_ON_BAIMG_PATH,SIGN_ON_BATIME,SIGN_ON_Mascon_key1,SIGN_ON_Mascon_key2,  " +
                                    "SIGN_ON_Square_key1,SIGN_ON_Square_key2,SIGN_ON_PSL_key1,SIGN_ON_PSL_key2,SIGN_ON_ATP_key1,SIGN_ON_ATP_key2,  " +
                                    "SIGN_ON_SCHEDULE_ON_TIME,SIGN_ON_USER_LOC_TYPE,SIGN_ON_USER_LOCATION,SIGN_ON_Mascon_key_FLAG,  " +
                                    "SIGN_ON_Square_key_FLAG,SIGN_ON_PSL_key_FLAG,SIGN_ON_ATP_key_FLAG,SIGN_ON_MACINE_ID,SIGN_ON_CAL_ON,SIGN_ON_BA_RECORD_NO,SIGN_ON_BA_SRNO,  " +
                                    "SIGN_ON_RES_CHAR,SIGN_ON_EXHALE_VOL,SIGN_ON_EXHALE_TIME,SIGN_ON_FULL_RES,SIGN_ON_BA_APP_BY,SIGN_ON_BA_APP_DATETIME,SIGN_ON_REQ_APP_BY,  " +
                                    "SIGN_ON_REQ_APP_DATETIME,SIGN_ON_BA_REMARK,SIGN_ON_REMARK,SIGN_ON_KIOSK_CODE,SIGN_ON_KL_LINE,SIGN_ON_KL_LOC_TYPE,SIGN_ON_KL_LOC,SIGN_ON_TRAIN_FITNESS ,LOCAL_TO_SERVER,TRANS_TIME,TRANS_MODE ) Values  (  " +
                                    "'" + sign_on_code + "','" + emp_code2 + "','" + line_code + "',  " +
                                    "'" + loc_type + "','" + loc_code + "','" + sign_mode + "','" + duty_no + "','" + bio_val + "','" + single_ans + "','" + double_ans + "','" + third_ans + "',  " +
                                    "'" + fourth_ans + "','" + fifth_ans + "','" + active_status + "','" + or_log + "','" + hr_line + "','" + hr_type + "',  " +
                                    "'" + hr_loc + "','" + SqlText(hr_duty_no) + "','" + ck + "','" + ck_status + "','" + test_dept + "','" + fd + "','" + sign_on_date.ToString("yyyy-MM-dd") + "','" + emp_name + "','" + oprlog + "',  " +
                                    "'" + b_code + "','" + code + "','" + key_type + "','" + thumb_path + "','" + image_path + "','" + in_time.ToString("HH:mm:ss") + "','" + mascon_key1 + "','" + mascon_key2 + "',  " +
                                    "'" + Square_key1 + "','" + Square_key2 + "','" + PSL_key1 + "','" + PSL_key2 + "','" + ATP_key1 + "','" + ATP_key2 + "',  " +
                                    "'" + schina_on_time + "','" + user_loc_type + "','" + user_loc + "','" + mascon_flag + "',  " +
                                    "'" + square_flag + "','" + psl_flag + "','" + atp_flag + "','" + machine_id + "','" + cal_on.ToString("yyyy-MM-dd") + "','" + ba_record_no + "','" + ba_srno + "',  " +
                                    "'" + res_char + "','" + exhale_vol + "','" + exhale_time + "','" + SqlText(full_res) + "','" + ba_app_by + "','" + ba_app_date.ToString("yyyy-MM-dd") + "','" + req_app_by + "',  " +
                                    "'" + req_app_date.ToString("yyyy-MM-dd") + "','" + SqlText(ba_remark) + "','" + SqlText(remark) + "','" + kiosk_code + "','" + kl_line + "','" + kl_loc_type + "','" + kl_loc + "','" + train_fitness.ToString("yyyy-MM-dd HH:mm:ss") + "',1,'" + CrDate.ToString("yyyy-MM-dd HH:mm:ss") + "',0 );";


                            // An insert failure leaves the source row unflagged, so it is retried
                            // in a later pass.
                            DAL_PRILEREN.FireSql_DataSync(Str, ref rows_effected, ref err_flag, ref err_desc);
                            if (err_flag != 0) goto err1;

                            // The image file is looked up as MachineDtl[4] plus the stored
                            // relative path. If it exists, its bytes are sent as Base64 text to
                            // MachineDtl[5] + "KioskImg/" + the same path. For example, a path of
                            // "a.jpg" reads MachineDtl[4] + "a.jpg" and uploads to MachineDtl[5] +
                            // "KioskImg/a.jpg". A missing file is skipped and the record is still
                            // flagged.
                            if (!string.IsNullOrEmpty(image_path) && File.Exists(MachineDtl[4] + image_path.ToString()))
                            {
                                imageArr = File.ReadAllBytes(MachineDtl[4] + image_path.ToString());
                                imageStr2 = Convert.ToBase64String(imageArr);

                                // An upload error leaves the source row unflagged. The next pass
                                // then deletes and reinserts the target row and tries the upload
                                // again.
                                UploadImage(imageStr2, MachineDtl[5].ToString() + "KioskImg/" + image_path.ToString(), ref err_flag, ref err_desc);
                                if (err_flag != 0) goto err1;
                            }

                            // The source row is flagged last, so a record counts as sent only
                            // after its insert and any image upload have both succeeded.
                            Str = " UPDATE  SIGN_ON_DETAIL SET LOCAL_TO_SERVER = 1 WHERE SIGN_ON_CODE = " + sign_on_code + " and SIGN_ON_EMP_CODE = '" + emp_code2 + "' ";
                            DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);
                            if (err_flag != 0) goto err1;
                        }
                    }
                }

                //========================== Local To Server SIGN OFF ===========================

                lblSyncTable.Text = "Local To Server SIGN_OFF_DETAIL";
                // Lets the label change paint before the sign-off query runs.
                Application.DoEvents();

                RS_select = new Recordset();
                // Recomputed from the same Globals.MachineDtl entry, so this section uses the same
                // kiosk filter as the sign-on section.
                Machine_Code = System.Convert.ToInt32(Globals.MachineDtl[0]);

                RS_select = new Recordset();

                // Selects up to 100 pending sign-offs for this kiosk's line and machine with
                // status 3 or 6. BATIME again comes back as HH:mm:ss text from the Access Format
                // call.
                Str = " Select TOP 100 " +
                       "SIGN_OFF_CODE," +
                       "SIGN_OFF_EMP_CODE," +
                       "SIGN_OFF_LINE_NO,SIGN_OFF_LOC," +
                       "SIGN_OFF_MODE," +
                       "SIGN_OFF_DUTY_NO," +
                       "SIGN_OFF_BIO_CHECK,SIGN_OFF_BA_RESULT,  " +
                       "SIGN_OFF_DUTY_DTL_CONF,SIGN_OFF_PLA_TRIP_DTL,SIGN_OFF_DEV," +
                       "SIGN_OFF_DEV_KM,SIGN_OFF_TEST_TRIP_DTL,SIGN_OFF_TEST_TRIP_LOC,SIGN_OFF_TEST_TRIP_KM,  " +
                       "SIGN_OFF_TRAI_TRIP_DTL,SIGN_OFF_TRAI_TRIP_LOC,SIGN_OFF_TRAI_TRIP_KM,SIGN_OFF_TETRA_DTL,SIGN_OFF_KEY_DTL,SIGN_OFF_LOG_BOOK_CONF,SIGN_OFF_TSDID,  " +
                       "SIGN_OFF_NEXT_DUTY_DTL_CONF,SIGN_OFF_CONF,SIGN_OFF_DATE,SIGN_OFF_STATUS,OPRLOG,SIGN_OFF_DEV_STR_LOC,SIGN_OFF_DEV_END_LOC,SIGN_OFF_LINE_DEF,  " +
                       "SIGN_OFF_LINE_DEF_DESC,SIGN_OFF_OBSERV,SIGN_OFF_OBSERV_DESC,SIGN_OFF_LOC_TYPE,SIGN_OFF_THUMBIMG_PATH,SIGN_OFF_BAIMG_PATH,Format(SIGN_OFF_BATIME,\'HH:mm:ss\') as BATIME,  " +
                       "SIGN_OFF_NEXTDUTY_ACK,SIGN_OFF_SCHEDULE_OFF_TIME,SIGN_OFF_DEV_STR_TIME,SIGN_OFF_DEV_END_TIME,SIGN_OFF_TEST_LINE,SIGN_OFF_TEST_LINE_DATE,  " +
                       "SIGN_OFF_TEST_LINE_STR_LOC,SIGN_OFF_TEST_LINE_END_LOC,SIGN_OFF_TEST_LINE_KM,SIGN_OFF_TEST_LINE_STR_TIME,SIGN_OFF_TEST_LINE_END_TIME,SIGN_OFF_TEST_DEPO,  " +
                       "SIGN_OFF_TEST_DEPO_DATE,SIGN_OFF_TEST_DEPO_STR_TIME,SIGN_OFF_TEST_DEPO_END_TIME,SIGN_OFF_TEST_DEPO_LOC,SIGN_OFF_TEST_DEPO_KM,SIGN_OFF_TEST_DEPO_REM,  " +
                       "SIGN_OFF_TRAI_LINE,SIGN_OFF_TRAI_LINE_STR_LOC,SIGN_OFF_TRAI_LINE_END_LOC,SIGN_OFF_TRAI_LINE_KM,SIGN_OFF_TRAI_LINE_REM,SIGN_OFF_TRAI_LINE_BATCHNO,  " +
                       "SIGN_OFF_TRAI_LINE_NO,SIGN_OFF_TRAI_LINE_TYPE,SIGN_OFF_TRAI_LINE_STR_TIME,SIGN_OFF_TRAI_LINE_END_TIME,SIGN_OFF_TRAI_LINE_DATE,SIGN_OFF_TRAI_DEPO,  " +
                       "SIGN_OFF_TRAI_DEPO_DATE,SIGN_OFF_TRAI_DEPO_STR_TIME,SIGN_OFF_TRAI_DEPO_END_TIME,SIGN_OFF_TRAI_DEPO_LOC,SIGN_OFF_TRAI_DEPO_KM,SIGN_OFF_TRAI_DEPO_REM,  " +
                       "SIGN_OFF_TRAI_DEPO_BATCHNO,SIGN_OFF_TRAI_DEPO_NO,SIGN_OFF_TRAI_DEPO_TYPE,SIGN_OFF_ON_CODE,SIGN_OFF_USER_LOC_TYPE,SIGN_OFF_USER_LOCATION,SIGN_OFF_MACINE_ID,  " +
                       "SIGN_OFF_CAL_ON,SIGN_OFF_BA_RECORD_NO,SIGN_OFF_BA_SRNO,SIGN_OFF_RES_CHAR,SIGN_OFF_EXHALE_VOL,SIGN_OFF_EXHALE_TIME,SIGN_OFF_FULL_RES,SIGN_OFF_BA_APP_BY,  " +
                       "SIGN_OFF_BA_APP_DATETIME,SIGN_OFF_REQ_APP_BY,SIGN_OFF_REQ_APP_DATETIME,SIGN_OFF_TETRA_ID,SIGN_OFF_TETRA_LOCATIOFF,SIGN_OFF_TETRA_STATUS,SIGN_OFF_TETRA_REMARK,  " +
                       "SIGN_OFF_KEY_DESC,SIGN_OFF_Mascon_key_FLAG,SIGN_OFF_Square_key_FLAG,SIGN_OFF_PSL_key_FLAG,SIGN_OFF_ATP_key_FLAG,SIGN_OFF_Mascon_key1,SIGN_OFF_Mascon_key2,  " +
                       "SIGN_OFF_Square_key1,SIGN_OFF_Square_key2,SIGN_OFF_PSL_key1,SIGN_OFF_PSL_key2,SIGN_OFF_ATP_key1,SIGN_OFF_ATP_key2,SIGN_OFF_ISCARRYING_LOGBOOK,  " +
                       "SIGN_OFF_REMARK,SIGN_OFF_TRAI_LINE_TRIPNO,SIGN_OFF_TEST_LINE_TRIPNO,SIGN_OFF_TRAI_LINE_STATUS,SIGN_OFF_TRAI_DEPO_STATUS,SIGN_OFF_TEST_LINE_STATUS,  " +
                       "SIGN_OFF_TEST_DEPO_STATUS,SIGN_OFF_BA_REMARK,SIGN_OFF_KIOSK_CODE,SIGN_OFF_KL_LINE,SIGN_OFF_KL_LOC_TYPE,SIGN_OFF_KL_LOC,TRANS_TIME  " +
                       " FROM" +
                       "  SIGN_OFF_DETAIL WHERE LOCAL_TO_SERVER = 0 and TRANS_MODE = 0 and  SIGN_OFF_KL_LINE = " + Kiosk_Line_Code.ToString() + " and SIGN_OFF_KIOSK_CODE = " + Machine_Code.ToString() + "  and SIGN_OFF_STATUS in(3,6)  ";




                // A failed read jumps to err1 and ends the pass, leaving the acknowledgement and
                // defect sections for later.
                DAL_PRILEREN.FireAccess_Off(Str, ref RS_select, ref err_flag, ref err_desc);
                if (err_flag != 0) goto err1;

                if (RS_select.EOF) { }
                else
                {
                    lblSyncTable.Text = "Local To server Sign OFF Total Record =" + RS_select.RecordCount.ToString();
                    RecordSync = 0;
                    Application.DoEvents();

                    for (; !(RS_select.EOF); RS_select.MoveNext())
                    {
                        RecordSync = RecordSync + 1;
                        // The progress text has the same total/processed shape as the sign-on
                        // loop.
                        lblSyncTable.Text = "Local To server Sign OFF Total Record  =" + RS_select.RecordCount.ToString() + "/" + RecordSync.ToString();
                        Application.DoEvents();

                        CrDate = cn.GetCrDate();
                        // Several names below do not match their columns. sign_on_code2 holds
                        // SIGN_OFF_CODE, hod_desc holds SIGN_OFF_STATUS, hod_name holds OPRLOG,
                        // op_log4 holds the thumb image path, and sign_on_emp_code holds
                        // SIGN_OFF_ON_CODE. The inserts depend on this mapping, so keep it
                        // consistent when editing either side.
                        sign_on_code2 = (string)RS_select["SIGN_OFF_CODE"];
                        emp_code3 = (string)RS_select["SIGN_OFF_EMP_CODE"];
                        line_code3 = (string)RS_select["SIGN_OFF_LINE_NO"];
                        loc_code3 = (string)RS_select["SIGN_OFF_LOC"];
                        mode3 = (string)RS_select["SIGN_OFF_MODE"];
                        duty_no3 = (string)RS_select["SIGN_OFF_DUTY_NO"];
                        bio_val3 = (string)RS_select["SIGN_OFF_BIO_CHECK"];
                        single_ans3 = (string)RS_select["SIGN_OFF_BA_RESULT"];
                        double_ans3 = (string)RS_select["SIGN_OFF_DUTY_DTL_CONF"];
                        third_ans3 = (string)RS_select["SIGN_OFF_PLA_TRIP_DTL"];
                        fourth_ans3 = (string)RS_select["SIGN_OFF_DEV"];
                        fifth_ans3 = (string)RS_select["SIGN_OFF_DEV_KM"];
                        group_desc = (string)RS_select["SIGN_OFF_TEST_TRIP_DTL"];
                        group_leader = (string)RS_select["SIGN_OFF_TEST_TRIP_LOC"];
                        acting = (string)RS_select["SIGN_OFF_TEST_TRIP_KM"];
                        trai_trip_dtl = (string)RS_select["SIGN_OFF_TRAI_TRIP_DTL"];

                        hr_line = (string)RS_select["SIGN_OFF_TRAI_TRIP_LOC"];
                        hr_type = (string)RS_select["SIGN_OFF_TRAI_TRIP_KM"];
                        hr_loc = (string)RS_select["SIGN_OFF_TETRA_DTL"];
                        ck = (string)RS_select["SIGN_OFF_KEY_DTL"];
                        ck_status = (string)RS_select["SIGN_OFF_LOG_BOOK_CONF"];
                        test_dept = (string)RS_select["SIGN_OFF_TSDID"];

                        fd = (string)RS_select["SIGN_OFF_NEXT_DUTY_DTL_CONF"];
                        hod_code = (string)RS_select["SIGN_OFF_CONF"];
                        // Kept as a full DateTime. The log inserts write it with the time of day,
                        // and the main insert writes only yyyy-MM-dd.
                        sign_off_date = (DateTime)RS_select["SIGN_OFF_DATE"];
                        hod_desc = (string)RS_select["SIGN_OFF_STATUS"];
                        hod_name = (string)RS_select["OPRLOG"];

                        spl_permission = (string)RS_select["SIGN_OFF_DEV_STR_LOC"];
                        sign_on_remark = (string)RS_select["SIGN_OFF_DEV_END_LOC"];
                        line_name = (string)RS_select["SIGN_OFF_LINE_DEF"];
                        desc = (string)RS_select["SIGN_OFF_LINE_DEF_DESC"];

                        close_date = (string)RS_select["SIGN_OFF_OBSERV"];
                        emp_code4 = (string)RS_select["SIGN_OFF_OBSERV_DESC"];
                        off_status = (string)RS_select["SIGN_OFF_LOC_TYPE"];
                        op_log4 = (string)RS_select["SIGN_OFF_THUMBIMG_PATH"];
                        image_path = (string)RS_select["SIGN_OFF_BAIMG_PATH"];
                        // Same BATIME handling as the sign-on loop: empty text becomes midnight
                        // and is sent as "00:00:00".
                        if (!string.IsNullOrEmpty((RS_select["BATIME"]).ToString()))
                        {
                            logtime = DateTime.ParseExact((RS_select["BATIME"]).ToString(), "HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            logtime = Convert.ToDateTime("1900-01-01 00:00:00");
                        }
                        aln_report_type = (string)RS_select["SIGN_OFF_NEXTDUTY_ACK"];
                        // Time-only columns become HH:mm:ss text, and empty ones become "00:00:00"
                        // from the midnight default. For example, a SIGN_OFF_DEV_STR_TIME of
                        // 07:45:10 becomes "07:45:10", and its date part is dropped before the
                        // insert.
                        if (string.IsNullOrEmpty((RS_select["SIGN_OFF_SCHEDULE_OFF_TIME"]).ToString())) LCP_SCHEDULE_OFF_TIME = (Convert.ToDateTime("1900-01-01")).ToString("HH:mm:ss"); else LCP_SCHEDULE_OFF_TIME = ((DateTime)RS_select["SIGN_OFF_SCHEDULE_OFF_TIME"]).ToString("HH:mm:ss");
                        if (string.IsNullOrEmpty((RS_select["SIGN_OFF_DEV_STR_TIME"]).ToString())) LCP_DEV_STR_TIME = (Convert.ToDateTime("1900-01-01")).ToString("HH:mm:ss"); else LCP_DEV_STR_TIME = ((DateTime)RS_select["SIGN_OFF_DEV_STR_TIME"]).ToString("HH:mm:ss");
                        if (string.IsNullOrEmpty((RS_select["SIGN_OFF_DEV_END_TIME"]).ToString())) LCP_DEV_END_TIME = (Convert.ToDateTime("1900-01-01")).ToString("HH:mm:ss"); else LCP_DEV_END_TIME = ((DateTime)RS_select["SIGN_OFF_DEV_END_TIME"]).ToString("HH:mm:ss");

                        LCP_TEST = (string)RS_select["SIGN_OFF_TEST_LINE"];
                        // Date-only columns become yyyy-MM-dd text. An empty one becomes the
                        // default date's text, and any time of day is dropped.
                        if (string.IsNullOrEmpty((RS_select["SIGN_OFF_TEST_LINE_DATE"]).ToString())) LCP_TEST_LINE_DATE = (Convert.ToDateTime("1900-01-01")).ToString("yyyy-MM-dd"); else LCP_TEST_LINE_DATE = ((DateTime)RS_select["SIGN_OFF_TEST_LINE_DATE"]).ToString("yyyy-MM-dd");

                        LCP_TEST_LINE_STR_LOC = (string)RS_select["SIGN_OFF_TEST_LINE_STR_LOC"];
                        LCP_TEST_LINE_END_LOC = (string)RS_select["SIGN_OFF_TEST_LINE_END_LOC"];
                        LCP_TEST_LINE_KM = (string)RS_select["SIGN_OFF_TEST_LINE_KM"];

                        if (string.IsNullOrEmpty((RS_select["SIGN_OFF_TEST_LINE_STR_TIME"]).ToString())) LCP_TEST_LINE_STR_TIME = (Convert.ToDateTime("1900-01-01")).ToString("HH:mm:ss"); else LCP_TEST_LINE_STR_TIME = ((DateTime)RS_select["SIGN_OFF_TEST_LINE_STR_TIME"]).ToString("HH:mm:ss");
                        if (string.IsNullOrEmpty((RS_select["SIGN_OFF_TEST_LINE_END_TIME"]).ToString())) LCP_TEST_LINE_END_TIME = (Convert.ToDateTime("1900-01-01")).ToString("HH:mm:ss"); else LCP_TEST_LINE_END_TIME = ((DateTime)RS_select["SIGN_OFF_TEST_LINE_END_TIME"]).ToString("HH:mm:ss");

                        LCP_TEST_DEPO = (string)RS_select["SIGN_OFF_TEST_DEPO"];

                        if (string.IsNullOrEmpty((RS_select["SIGN_OFF_TEST_DEPO_DATE"]).ToString())) LCP_TEST_DEPO_DATE = (Convert.ToDateTime("1900-01-01")).ToString("yyyy-MM-dd"); else LCP_TEST_DEPO_DATE = ((DateTime)RS_select["SIGN_OFF_TEST_DEPO_DATE"]).ToString("yyyy-MM-dd");
                        if (string.IsNullOrEmpty((RS_select["SIGN_OFF_TEST_DEPO_STR_TIME"]).ToString())) LCP_TEST_DEPO_STR_TIME = (Convert.ToDateTime("1900-01-01")).ToString("HH:mm:ss"); else LCP_TEST_DEPO_STR_TIME = ((DateTime)RS_select["SIGN_OFF_TEST_DEPO_STR_TIME"]).ToString("HH:mm:ss");
                        if (string.IsNullOrEmpty((RS_select["SIGN_OFF_TEST_DEPO_END_TIME"]).ToString())) LCP_TEST_DEPO_END_TIME = (Convert.ToDateTime("1900-01-01")).ToString("HH:mm:ss"); else LCP_TEST_DEPO_END_TIME = ((DateTime)RS_select["SIGN_OFF_TEST_DEPO_END_TIME"]).ToString("HH:mm:ss");

                        LCP_TEST_DEPO_LOC = (string)RS_select["SIGN_OFF_TEST_DEPO_LOC"];
                        LCP_TEST_DEPO_KM = (string)RS_select["SIGN_OFF_TEST_DEPO_KM"];
                        LCP_TEST_DEPO_REM = (string)RS_select["SIGN_OFF_TEST_DEPO_REM"];
                        LCP_TRAIN_LINE = (string)RS_select["SIGN_OFF_TRAI_LINE"];
                        LCP_TRAIN_LINE_STR_LOC = (string)RS_select["SIGN_OFF_TRAI_LINE_STR_LOC"];
                        LCP_TRAIN_LINE_END_LOC = (string)RS_select["SIGN_OFF_TRAI_LINE_END_LOC"];
                        LCP_TRAIN_LINE_KM = (string)RS_select["SIGN_OFF_TRAI_LINE_KM"];
                        LCP_TRAIN_LINE_REM = (string)RS_select["SIGN_OFF_TRAI_LINE_REM"];
                        LCP_TRAIN_LINE_BATCHNO = (string)RS_select["SIGN_OFF_TRAI_LINE_BATCHNO"];
                        LCP_TRAIN_LINE_NO = (string)RS_select["SIGN_OFF_TRAI_LINE_NO"];
                        LCP_TRAIN_LINE_TYPE = (string)RS_select["SIGN_OFF_TRAI_LINE_TYPE"];
                        if (string.IsNullOrEmpty((RS_select["SIGN_OFF_TRAI_LINE_STR_TIME"]).ToString())) LCP_TRAIN_LINE_STR_TIME = (Convert.ToDateTime("1900-01-01")).ToString("HH:mm:ss"); else LCP_TRAIN_LINE_STR_TIME = ((DateTime)RS_select["SIGN_OFF_TRAI_LINE_STR_TIME"]).ToString("HH:mm:ss");
                        if (string.IsNullOrEmpty((RS_select["SIGN_OFF_TRAI_LINE_END_TIME"]).ToString())) LCP_TRAIN_LINE_END_TIME = (Convert.ToDateTime("1900-01-01")).ToString("HH:mm:ss"); else LCP_TRAIN_LINE_END_TIME = ((DateTime)RS_select["SIGN_OFF_TRAI_LINE_END_TIME"]).ToString("HH:mm:ss");

                        if (string.IsNullOrEmpty((RS_select["SIGN_OFF_TRAI_LINE_DATE"]).ToString())) LCP_TRAIN_LINE_DATE = (Convert.ToDateTime("1900-01-01")).ToString("yyyy-MM-dd"); else LCP_TRAIN_LINE_DATE = ((DateTime)RS_select["SIGN_OFF_TRAI_LINE_DATE"]).ToString("yyyy-MM-dd");
                        LCP_TRAIN_DEPO = (string)RS_select["SIGN_OFF_TRAI_DEPO"];
                        if (string.IsNullOrEmpty((RS_select["SIGN_OFF_TRAI_DEPO_DATE"]).ToString())) LCP_TRAIN_DEPO_DATE = (Convert.ToDateTime("1900-01-01")).ToString("yyyy-MM-dd"); else LCP_TRAIN_DEPO_DATE = ((DateTime)RS_select["SIGN_OFF_TRAI_DEPO_DATE"]).ToString("yyyy-MM-dd");
                        if (string.IsNullOrEmpty((RS_select["SIGN_OFF_TRAI_DEPO_STR_TIME"]).ToString())) LCP_TRAIN_DEPO_STR_TIME = (Convert.ToDateTime("1900-01-01")).ToString("HH:mm:ss"); else LCP_TRAIN_DEPO_STR_TIME = ((DateTime)RS_select["SIGN_OFF_TRAI_DEPO_STR_TIME"]).ToString("HH:mm:ss");
                        if (string.IsNullOrEmpty((RS_select["SIGN_OFF_TRAI_DEPO_END_TIME"]).ToString())) LCP_TRAIN_DEPO_END_TIME = (Convert.ToDateTime("1900-01-01")).ToString("HH:mm:ss"); else LCP_TRAIN_DEPO_END_TIME = ((DateTime)RS_select["SIGN_OFF_TRAI_DEPO_END_TIME"]).ToString("HH:mm:ss");
                        // The training depot location is read through ToString rather than a cast,
                        // and an empty value is sent as "0".
                        LCP_TRAIN_DEPO_LOC = string.IsNullOrEmpty((RS_select["SIGN_OFF_TRAI_DEPO_LOC"]).ToString()) ? "0" : ((RS_select["SIGN_OFF_TRAI_DEPO_LOC"]).ToString());
                        LCP_TRAIN_DEPO_KM = (string)RS_select["SIGN_OFF_TRAI_DEPO_KM"];
                        LCP_TRAIN_DEPO_REM = (string)RS_select["SIGN_OFF_TRAI_DEPO_REM"];
                        LCP_TRAIN_DEPO_BATCHNO = (string)RS_select["SIGN_OFF_TRAI_DEPO_BATCHNO"];
                        LCP_TRAIN_DEPO_NO = (string)RS_select["SIGN_OFF_TRAI_DEPO_NO"];
                        LCP_TRAIN_DEPO_TYPE = (string)RS_select["SIGN_OFF_TRAI_DEPO_TYPE"];

                        // SIGN_OFF_ON_CODE ties this sign-off to its sign-on. It drives both the
                        // parent check and the duplicate check below and is written back
                        // unchanged.
                        sign_on_emp_code = (string)RS_select["SIGN_OFF_ON_CODE"];
                        user_loc_type = (string)RS_select["SIGN_OFF_USER_LOC_TYPE"];
                        user_loc = (string)RS_select["SIGN_OFF_USER_LOCATION"];
                        machine_id = (string)RS_select["SIGN_OFF_MACINE_ID"];

                        ba_record_no = (string)RS_select["SIGN_OFF_BA_RECORD_NO"];
                        ba_srno = (string)RS_select["SIGN_OFF_BA_SRNO"];
                        res_char = (string)RS_select["SIGN_OFF_RES_CHAR"];
                        exhale_vol = (string)RS_select["SIGN_OFF_EXHALE_VOL"];
                        exhale_time = (string)RS_select["SIGN_OFF_EXHALE_TIME"];
                        // Taken as read. This section applies neither trimming nor a length cut to
                        // the full result.
                        full_res = (string)RS_select["SIGN_OFF_FULL_RES"];

                        ba_app_by = (string)RS_select["SIGN_OFF_BA_APP_BY"];
                        // The approval, CAL_ON and request dates fall back to the default date
                        // when empty, as in the sign-on loop.
                        if (string.IsNullOrEmpty((RS_select["SIGN_OFF_BA_APP_DATETIME"]).ToString())) ba_app_date = Convert.ToDateTime("1900-01-01"); else ba_app_date = (DateTime)RS_select["SIGN_OFF_BA_APP_DATETIME"];
                        if (string.IsNullOrEmpty((RS_select["SIGN_OFF_CAL_ON"]).ToString())) cal_on = Convert.ToDateTime("1900-01-01"); else cal_on = (DateTime)RS_select["SIGN_OFF_CAL_ON"];
                        req_app_by = (string)RS_select["SIGN_OFF_REQ_APP_BY"];
                        if (string.IsNullOrEmpty((RS_select["SIGN_OFF_REQ_APP_DATETIME"]).ToString())) req_app_date = Convert.ToDateTime("1900-01-01"); else req_app_date = (DateTime)RS_select["SIGN_OFF_REQ_APP_DATETIME"];

                        tetra_id = (string)RS_select["SIGN_OFF_TETRA_ID"];
                        tetra_loc = (string)RS_select["SIGN_OFF_TETRA_LOCATIOFF"];
                        tetra_status = (string)RS_select["SIGN_OFF_TETRA_STATUS"];
                        tetra_remark = (string)RS_select["SIGN_OFF_TETRA_REMARK"];
                        key_desc = (string)RS_select["SIGN_OFF_KEY_DESC"];
                        mascon_flag = (string)RS_select["SIGN_OFF_Mascon_key_FLAG"];
                        square_flag = (string)RS_select["SIGN_OFF_Square_key_FLAG"];
                        psl_flag = (string)RS_select["SIGN_OFF_PSL_key_FLAG"];
                        atp_flag = (string)RS_select["SIGN_OFF_ATP_key_FLAG"];
                        mascon_key1 = (string)RS_select["SIGN_OFF_Mascon_key1"];
                        mascon_key2 = (string)RS_select["SIGN_OFF_Mascon_key2"];
                        Square_key1 = (string)RS_select["SIGN_OFF_Square_key1"];
                        Square_key2 = (string)RS_select["SIGN_OFF_Square_key2"];
                        PSL_key1 = (string)RS_select["SIGN_OFF_PSL_key1"];
                        PSL_key2 = (string)RS_select["SIGN_OFF_PSL_key2"];
                        ATP_key1 = (string)RS_select["SIGN_OFF_ATP_key1"];
                        ATP_key2 = (string)RS_select["SIGN_OFF_ATP_key2"];
                        logbook = (string)RS_select["SIGN_OFF_ISCARRYING_LOGBOOK"];
                        remark = (string)RS_select["SIGN_OFF_REMARK"];
                        trai_line_tripno = (string)RS_select["SIGN_OFF_TRAI_LINE_TRIPNO"];
                        test_line_tripno = (string)RS_select["SIGN_OFF_TEST_LINE_TRIPNO"];
                        trai_line_status = (string)RS_select["SIGN_OFF_TRAI_LINE_STATUS"];
                        trai_depo_status = (string)RS_select["SIGN_OFF_TRAI_DEPO_STATUS"];
                        test_line_status = (string)RS_select["SIGN_OFF_TEST_LINE_STATUS"];
                        test_depo_status = (string)RS_select["SIGN_OFF_TEST_DEPO_STATUS"];
                        ba_remark = (string)RS_select["SIGN_OFF_BA_REMARK"];
                        kiosk_code = (string)RS_select["SIGN_OFF_KIOSK_CODE"];
                        kl_line = (string)RS_select["SIGN_OFF_KL_LINE"];
                        kl_loc_type = (string)RS_select["SIGN_OFF_KL_LOC_TYPE"];
                        kl_loc = (string)RS_select["SIGN_OFF_KL_LOC"];
                        TRANS_TIME = (System.DateTime)RS_select["TRANS_TIME"];

                        RS_Check = new Recordset();
                        // Looks in the target for the parent sign-on: same employee and line,
                        // SIGN_ON_CODE equal to SIGN_OFF_ON_CODE, and status 7 or 9. Both numeric
                        // values are embedded unquoted.
                        Str = " Select  SIGN_ON_CODE  FROM  SIGN_ON_DETAIL WHERE SIGN_ON_EMP_CODE = '" + emp_code3 + "' and SIGN_ON_LINE_NUMBER = " + line_code3 + " and   SIGN_ON_CODE = " + sign_on_emp_code + " and SIGN_ON_STATUS in(7,9) ";
                        DAL_PRILEREN.FireSql_DataSync(Str, ref RS_Check, ref rows_effected, ref err_flag, ref err_desc);
                        if (err_flag != 0) goto err1;

                        // With no such sign-on in the target, the sign-off has nothing to attach
                        // to. A subset of its columns goes to SIGN_OFF_DETAIL_LOG with a note
                        // naming that case, and the source row is deleted, so it is never retried.
                        if (RS_Check.EOF)
                        {
                            Str = "  INSERT INTO SIGN_OFF_DETAIL_LOG (SIGN_OFF_CODE ,  " +
                                   "SIGN_OFF_EMP_CODE , " +
                                   " SIGN_OFF_MODE , " +
                                   " SIGN_OFF_DUTY_NO , " +
                                   " SIGN_OFF_BA_RESULT , " +
                                   "  SIGN_OFF_DATE , " +
                                   "SIGN_OFF_STATUS , " +
                                   " OPRLOG , " +
                                   " SIGN_OFF_BAIMG_PATH, " +
                                   " SIGN_OFF_BATIME , " +
                                   "SIGN_OFF_ON_CODE , " +
                                   "  SIGN_OFF_MACINE_ID , " +
                                   "SIGN_OFF_KIOSK_CODE , " +
                                   "LOCAL_TO_SERVER , " +
                                   "TRANS_MODE, " +
                                   " TRANS_TIME , " +
                                   " OPRLOG_LOG )  " +
                                   "  VALUES ( '" + sign_on_code2 + "','" + emp_code3 + "','" + mode3 + "','" + duty_no3 + "','" + single_ans3 + "', " +
                                   " '" + sign_off_date.ToString("yyyy-MM-dd HH:mm:ss") + "','" + hod_desc + "','" + hod_name + "','" + image_path + "','" + logtime.ToString("HH:mm:ss") + "','" + sign_on_emp_code + "', " +
                                   "'" + machine_id + "','" + kiosk_code + "',0,0,'" + TRANS_TIME.ToString("yyyy-MM-dd HH:mm:ss") + "', '" + CrDate.ToString("yyyy-MM-dd HH:mm:ss") + ", " + Machine_Code.ToString() + ", Offline data delete in sync when SignON Not found'  " +
                                   ")";
                          
                            // The log row is written with LOCAL_TO_SERVER and TRANS_MODE set to 0,
                            // and the source row's own TRANS_TIME is kept.
                            DAL_PRILEREN.FireSql_DataSync(Str, ref rows_effected, ref err_flag, ref err_desc);
                            if (err_flag != 0) goto err1;

                            // Deleting the source row is the only thing that stops it from being
                            // read again on this path.
                            Str = " Delete From  SIGN_OFF_DETAIL WHERE SIGN_OFF_CODE = " + sign_on_code2 + "   and SIGN_OFF_EMP_CODE = '" + emp_code3 + "'  ";
                            DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);
                            if (err_flag != 0) goto err1;
                        }

                        else
                        {

                            // With the parent present, this checks whether the target already
                            // holds a sign-off for that sign-on with status 6 or 9. RS_Check is
                            // reused here rather than re-created.
                            Str = " Select  SIGN_OFF_CODE  FROM  SIGN_OFF_DETAIL WHERE SIGN_OFF_EMP_CODE = '" + emp_code3 + "' and SIGN_OFF_LINE_NO = " + line_code3 + " and   SIGN_OFF_ON_CODE = " + sign_on_emp_code + " and SIGN_OFF_STATUS in(6,9) ";
                            DAL_PRILEREN.FireSql_DataSync(Str, ref RS_Check, ref rows_effected, ref err_flag, ref err_desc);
                            if (err_flag != 0) goto err1;

                            // A match means the target already holds the sign-off. The local copy
                            // is logged with the duplicate note and deleted rather than uploaded.
                            if (!RS_Check.EOF)
                            {
                                Str = "  INSERT INTO SIGN_OFF_DETAIL_LOG (SIGN_OFF_CODE ,  " +
                                       "SIGN_OFF_EMP_CODE , " +
                                       " SIGN_OFF_MODE , " +
                                       " SIGN_OFF_DUTY_NO , " +
                                       " SIGN_OFF_BA_RESULT , " +
                                       "  SIGN_OFF_DATE , " +
                                       "SIGN_OFF_STATUS , " +
                                       " OPRLOG , " +
                                       " SIGN_OFF_BAIMG_PATH, " +
                                       " SIGN_OFF_BATIME , " +
                                       "SIGN_OFF_ON_CODE , " +
                                       "  SIGN_OFF_MACINE_ID , " +
                                       "SIGN_OFF_KIOSK_CODE , " +
                                       "LOCAL_TO_SERVER , " +
                                       "TRANS_MODE, " +
                                       " TRANS_TIME , " +
                                       " OPRLOG_LOG )  " +
                                       "  VALUES ( '" + sign_on_code2 + "','" + emp_code3 + "','" + mode3 + "','" + duty_no3 + "','" + single_ans3 + "', " +
                                       " '" + sign_off_date.ToString("yyyy-MM-dd HH:mm:ss") + "','" + hod_desc + "','" + hod_name + "','" + image_path + "','" + logtime.ToString("HH:mm:ss") + "','" + sign_on_emp_code + "', " +
                                       "'" + machine_id + "','" + kiosk_code + "',0,0,'" + TRANS_TIME.ToString("yyyy-MM-dd HH:mm:ss") + "', '" + CrDate.ToString("yyyy-MM-dd HH:mm:ss") + ", " + Machine_Code.ToString() + ", Offline Data delete in sync when dulicate'  " +
                                       ")";
                              
                                DAL_PRILEREN.FireSql_DataSync(Str, ref rows_effected, ref err_flag, ref err_desc);
                                if (err_flag != 0) goto err1;

                                Str = " Delete From  SIGN_OFF_DETAIL WHERE SIGN_OFF_CODE = " + sign_on_code2 + "   and SIGN_OFF_EMP_CODE = '" + emp_code3 + "'  ";
                                DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);
                                if (err_flag != 0) goto err1;

                            }
                            else
                            {
                                // Same delete-then-insert rewrite as the sign-on section. Clearing
                                // any target row with this code and employee first lets a retry
                                // after a failed upload replace the record rather than duplicate
                                // it.
                                RS_Check = new Recordset();
                                Str = " Select  SIGN_OFF_CODE  FROM  SIGN_OFF_DETAIL WHERE SIGN_OFF_CODE = " + sign_on_code2 + "   and SIGN_OFF_EMP_CODE = '" + emp_code3 + "' ";
                                DAL_PRILEREN.FireSql_DataSync(Str, ref RS_Check, ref rows_effected, ref err_flag, ref err_desc);
                                if (err_flag != 0) goto err1;

                                if (!RS_Check.EOF)
                                {
                                    Str = " DELETE FROM  SIGN_OFF_DETAIL WHERE SIGN_OFF_CODE = " + sign_on_code2 + "    and SIGN_OFF_EMP_CODE = '" + emp_code3 + "' ";
                                    DAL_PRILEREN.FireSql_DataSync(Str, ref rows_effected, ref err_flag, ref err_desc);
                                    if (err_flag != 0) goto err1;
                                }


                                // Writes all selected columns with LOCAL_TO_SERVER = 1, TRANS_TIME
                                // = CrDate and TRANS_MODE = 0. SIGN_OFF_DATE keeps only its date
                                // part. The LCP_ values go in as the preformatted strings built
                                // above. No value in this statement passes through SqlText.
                                Str = " INSERT INTO SIGN_OFF_DETAIL ( SIGN_OFF_CODE,SIGN_OFF_EMP_CODE,SIGN_OFF_LINE_NO,SIGN_OFF_LOC,SIGN_OFF_MODE,SIGN_OFF_DUTY_NO,SIGN_OFF_BIO_CHECK,SIGN_OFF_BA_RESULT,  " +
      "SIGN_OFF_DUTY_DTL_CONF,SIGN_OFF_PLA_TRIP_DTL,SIGN_OFF_DEV,SIGN_OFF_DEV_KM,SIGN_OFF_TEST_TRIP_DTL,SIGN_OFF_TEST_TRIP_LOC,SIGN_OFF_TEST_TRIP_KM,  " +
      "SIGN_OFF_TRAI_TRIP_DTL,SIGN_OFF_TRAI_TRIP_LOC,SIGN_OFF_TRAI_TRIP_KM,SIGN_OFF_TETRA_DTL,SIGN_OFF_KEY_DTL,SIGN_OFF_LOG_BOOK_CONF,SIGN_OFF_TSDID,  " +
      "SIGN_OFF_NEXT_DUTY_DTL_CONF,SIGN_OFF_CONF,SIGN_OFF_DATE,SIGN_OFF_STATUS,OPRLOG,SIGN_OFF_DEV_STR_LOC,SIGN_OFF_DEV_END_LOC,SIGN_OFF_LINE_DEF,  " +
      "SIGN_OFF_LINE_DEF_DESC,SIGN_OFF_OBSERV,SIGN_OFF_OBSERV_DESC,SIGN_OFF_LOC_TYPE,SIGN_OFF_THUMBIMG_PATH,SIGN_OFF_BAIMG_PATH,SIGN_OFF_BATIME,  " +
      "SIGN_OFF_NEXTDUTY_ACK,SIGN_OFF_SCHEDULE_OFF_TIME,SIGN_OFF_DEV_STR_TIME,SIGN_OFF_DEV_END_TIME,SIGN_OFF_TEST_LINE,SIGN_OFF_TEST_LINE_DATE,  " +
      "SIGN_OFF_TEST_LINE_STR_LOC,SIGN_OFF_TEST_LINE_END_LOC,SIGN_OFF_TEST_LINE_KM,SIGN_OFF_TEST_LINE_STR_TIME,SIGN_OFF_TEST_LINE_END_TIME,SIGN_OFF_TEST_DEPO,  " +
      "SIGN_OFF_TEST_DEPO_DATE,SIGN_OFF_TEST_DEPO_STR_TIME,SIGN_OFF_TEST_DEPO_END_TIME,SIGN_OFF_TEST_DEPO_LOC,SIGN_OFF_TEST_DEPO_KM,SIGN_OFF_TEST_DEPO_REM,  " +
      "SIGN_OFF_TRAI_LINE,SIGN_OFF_TRAI_LINE_STR_LOC,SIGN_OFF_TRAI_LINE_END_LOC,SIGN_OFF_TRAI_LINE_KM,SIGN_OFF_TRAI_LINE_REM,SIGN_OFF_TRAI_LINE_BATCHNO,  " +
      "SIGN_OFF_TRAI_LINE_NO,SIGN_OFF_TRAI_LINE_TYPE,SIGN_OFF_TRAI_LINE_STR_TIME,SIGN_OFF_TRAI_LINE_END_TIME,SIGN_OFF_TRAI_LINE_DATE,SIGN_OFF_TRAI_DEPO,  " +
      "SIGN_OFF_TRAI_DEPO_DATE,SIGN_OFF_TRAI_DEPO_STR_TIME,SIGN_OFF_TRAI_DEPO_END_TIME,SIGN_OFF_TRAI_DEPO_LOC,SIGN_OFF_TRAI_DEPO_KM,SIGN_OFF_TRAI_DEPO_REM,  " +
      "SIGN_OFF_TRAI_DEPO_BATCHNO,SIGN_OFF_TRAI_DEPO_NO,SIGN_OFF_TRAI_DEPO_TYPE,SIGN_OFF_ON_CODE,SIGN_OFF_USER_LOC_TYPE,SIGN_OFF_USER_LOCATION,SIGN_OFF_MACINE_ID,  " +
      "SIGN_OFF_CAL_ON,SIGN_OFF_BA_RECORD_NO,SIGN_OFF_BA_SRNO,SIGN_OFF_RES_CHAR,SIGN_OFF_EXHALE_VOL,SIGN_OFF_EXHALE_TIME,SIGN_OFF_FULL_RES,SIGN_OFF_BA_APP_BY,  " +
      "SIGN_OFF_BA_APP_DATETIME,SIGN_OFF_REQ_APP_BY,SIGN_OFF_REQ_APP_DATETIME,SIGN_OFF_TETRA_ID,SIGN_OFF_TETRA_LOCATIOFF,SIGN_OFF_TETRA_STATUS,SIGN_OFF_TETRA_REMARK,  " +
      "SIGN_OFF_KEY_DESC,SIGN_OFF_Mascon_key_FLAG,SIGN_OFF_Square_key_FLAG,SIGN_OFF_PSL_key_FLAG,SIGN_OFF_ATP_key_FLAG,SIGN_OFF_Mascon_key1,SIGN_OFF_Mascon_key2,  " +
      "SIGN_OFF_Square_key1,SIGN_OFF_Square_key2,SIGN_OFF_PSL_key1,SIGN_OFF_PSL_key2,SIGN_OFF_ATP_key1,SIGN_OFF_ATP_key2,SIGN_OFF_ISCARRYING_LOGBOOK,  " +
      "SIGN_OFF_REMARK,SIGN_OFF_TRAI_LINE_TRIPNO,SIGN_OFF_TEST_LINE_TRIPNO,SIGN_OFF_TRAI_LINE_STATUS,SIGN_OFF_TRAI_DEPO_STATUS,SIGN_OFF_TEST_LINE_STATUS,  " +
      "SIGN_OFF_TEST_DEPO_STATUS,SIGN_OFF_BA_REMARK,SIGN_OFF_KIOSK_CODE,SIGN_OFF_KL_LINE,SIGN_OFF_KL_LOC_TYPE,SIGN_OFF_KL_LOC,LOCAL_TO_SERVER,TRANS_TIME,TRANS_MODE  ) Values  (  " +
      "'" + sign_on_code2 + "','" + emp_code3 + "','" + line_code3 + "','" + loc_code3 + "','" + mode3 + "','" + duty_no3 + "','" + bio_val3 + "','" + single_ans3 + "',  " +
      "'" + double_ans3 + "','" + third_ans3 + "','" + fourth_ans3 + "','" + fifth_ans3 + "','" + group_desc + "','" + group_leader + "','" + acting + "',  " +
      "'" + trai_trip_dtl + "','" + hr_line + "','" + hr_type + "','" + hr_loc + "','" + ck + "','" + ck_status + "','" + test_dept + "',  " +
      "'" + fd + "','" + hod_code + "','" + sign_off_date.ToString("yyyy-MM-dd") + "','" + hod_desc + "','" + hod_name + "','" + spl_permission + "','" + sign_on_remark + "','" + line_name + "',  " +
      "'" + desc + "','" + close_date + "','" + emp_code4 + "','" + off_status + "','" + op_log4 + "','" + image_path + "','" + logtime.ToString("HH:mm:ss") + "',  " +
      "'" + aln_report_type + "','" + LCP_SCHEDULE_OFF_TIME + "','" + LCP_DEV_STR_TIME + "','" + LCP_DEV_END_TIME + "','" + LCP_TEST + "','" + LCP_TEST_LINE_DATE + "',  " +
      "'" + LCP_TEST_LINE_STR_LOC + "','" + LCP_TEST_LINE_END_LOC + "','" + LCP_TEST_LINE_KM + "','" + LCP_TEST_LINE_STR_TIME + "','" + LCP_TEST_LINE_END_TIME + "','" + LCP_TEST_DEPO + "',  " +
      "'" + LCP_TEST_DEPO_DATE + "','" + LCP_TEST_DEPO_STR_TIME + "','" + LCP_TEST_DEPO_END_TIME + "','" + LCP_TEST_DEPO_LOC + "','" + LCP_TEST_DEPO_KM + "','" + LCP_TEST_DEPO_REM + "',  " +
      "'" + LCP_TRAIN_LINE + "','" + LCP_TRAIN_LINE_STR_LOC + "','" + LCP_TRAIN_LINE_END_LOC + "','" + LCP_TRAIN_LINE_KM + "','" + LCP_TRAIN_LINE_REM + "','" + LCP_TRAIN_LINE_BATCHNO + "',  " +
      "'" + LCP_TRAIN_LINE_NO + "','" + LCP_TRAIN_LINE_TYPE + "','" + LCP_TRAIN_LINE_STR_TIME + "','" + LCP_TRAIN_LINE_END_TIME + "','" + LCP_TRAIN_LINE_DATE + "','" + LCP_TRAIN_DEPO + "',  " +
      "'" + LCP_TRAIN_DEPO_DATE + "','" + LCP_TRAIN_DEPO_STR_TIME + "','" + LCP_TRAIN_DEPO_END_TIME + "','" + LCP_TRAIN_DEPO_LOC + "','" + LCP_TRAIN_DEPO_KM + "','" + LCP_TRAIN_DEPO_REM + "',  " +
      "'" + LCP_TRAIN_DEPO_BATCHNO + "','" + LCP_TRAIN_DEPO_NO + "','" + LCP_TRAIN_DEPO_TYPE + "','" + sign_on_emp_code + "','" + user_loc_type + "','" + user_loc + "','" + machine_id + "',  " +
      "'" + cal_on.ToString("yyyy-MM-dd") + "','" + ba_record_no + "','" + ba_srno + "','" + res_char + "','" + exhale_vol + "','" + exhale_time + "','" + full_res + "','" + ba_app_by + "',  " +
      "'" + ba_app_date.ToString("yyyy-MM-dd") + "','" + req_app_by + "','" + req_app_date.ToString("yyyy-MM-dd") + "','" + tetra_id + "','" + tetra_loc + "','" + tetra_status + "','" + tetra_remark + "',  " +
      "'" + key_desc + "','" + mascon_flag + "','" + square_flag + "','" + psl_flag + "','" + atp_flag + "','" + mascon_key1 + "','" + mascon_key2 + "',  " +
      "'" + Square_key1 + "','" + Square_key2 + "','" + PSL_key1 + "','" + PSL_key2 + "','" + ATP_key1 + "','" + ATP_key2 + "','" + logbook + "',  " +
      "'" + remark + "','" + trai_line_tripno + "','" + test_line_tripno + "','" + trai_line_status + "','" + trai_depo_status + "','" + test_line_status + "',  " +
      "'" + test_depo_status + "','" + ba_remark + "','" + kiosk_code + "','" + kl_line + "','" + kl_loc_type + "','" + kl_loc + "',1,'" + CrDate.ToString("yyyy-MM-dd HH:mm:ss") + "',0 );";

                                // An insert failure leaves the source row unflagged for a retry.
                                DAL_PRILEREN.FireSql_DataSync(Str, ref rows_effected, ref err_flag, ref err_desc);
                                if (err_flag != 0) goto err1;

                                // The image upload uses the same path rule as the sign-on section.
                                // A missing local file is skipped and the record is still flagged.
                                if (!string.IsNullOrEmpty(image_path) && File.Exists(MachineDtl[4] + image_path.ToString()))
                                {
                                    imageArr = File.ReadAllBytes(MachineDtl[4] + image_path.ToString());
                                    imageStr2 = Convert.ToBase64String(imageArr);

                                    UploadImage(imageStr2, MachineDtl[5].ToString() + "KioskImg/" + image_path.ToString(), ref err_flag, ref err_desc);
                                    if (err_flag != 0) goto err1;
                                }

                                // Flagged only after the insert and any upload have succeeded.
                                Str = " UPDATE  SIGN_OFF_DETAIL SET LOCAL_TO_SERVER = 1 WHERE SIGN_OFF_CODE = " + sign_on_code2 + "   and SIGN_OFF_EMP_CODE = '" + emp_code3 + "'  ";
                                DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);
                                if (err_flag != 0) goto err1;
                            }
                        }
                    }
                }

                //========================== Local To Server DOCUMENT ACKNOWLEDGE ===========================
                lblSyncTable.Text = "Local To Server DOCUMENT_ACKNOWLEDGE";
                Application.DoEvents();

                RS_select = new Recordset();
                // These starting values are replaced for each row inside the loop. They only give
                // the variables a value before the first record.
                DA_ACK = "0";
                DA_ASS = "0";
                DA_ASS_YR = "0";
                DA_SHOW_COUNT = "0";

                // Selects up to 100 pending document acknowledgements, oldest TRANS_TIME first.
                // Unlike the sign-on and sign-off queries, there is no kiosk or line filter.
                Str = " Select TOP 100 " +
                     "DA_EMPCODE," +
                     "DA_DOCID,  " +
                     "DA_DATE," +
                     "OPRLOG," +
                     "DA_ACK," +
                     "DA_ASS, " +
                     "DA_ASS_YR, " +
                     "DA_SHOW_COUNT, " +
                     "TRANS_TIME " +
                     "  FROM" +
                     "  DOCUMENT_ACKNOWLEDGE  WHERE LOCAL_TO_SERVER = 0 and TRANS_MODE = 0 ";
                Str = Str + " ORDER BY TRANS_TIME   ";

                // A read error jumps to err1, so caution acknowledgements and line defects wait
                // for the next pass.
                DAL_PRILEREN.FireAccess_Off(Str, ref RS_select, ref err_flag, ref err_desc);
                if (err_flag != 0) goto err1;

                if (RS_select.EOF) { }
                else
                {
                    lblSyncTable.Text = "Local To Server DOCUMENT_ACKNOWLEDGE Total Record =" + RS_select.RecordCount.ToString();
                    RecordSync = 0;
                    Application.DoEvents();

                    // Plain while loop with an explicit MoveNext at the end of the body. A goto
                    // err1 inside it leaves the remaining fetched rows for the next pass.
                    while (!(RS_select.EOF))
                    {
                        RecordSync = RecordSync + 1;
                        lblSyncTable.Text = "Local To Server DOCUMENT_ACKNOWLEDGE Total Record =" + RS_select.RecordCount.ToString() + "/" + RecordSync.ToString();
                        Application.DoEvents();

                        DA_EMPCODE = (string)RS_select["DA_EMPCODE"];
                        DA_DOCID = (string)RS_select["DA_DOCID"];
                        // DA_DATE is cast straight to DateTime with no empty-value fallback,
                        // unlike the flag columns below.
                        da_date = (DateTime)RS_select["DA_DATE"];

                        // Empty DA_ACK, DA_ASS, DA_ASS_YR or DA_SHOW_COUNT values are sent as "0".
                        if (!string.IsNullOrEmpty((RS_select["DA_ACK"]).ToString())) DA_ACK = (string)RS_select["DA_ACK"]; else DA_ACK = "0";
                        if (!string.IsNullOrEmpty((RS_select["DA_ASS"]).ToString())) DA_ASS = (string)RS_select["DA_ASS"]; else DA_ASS = "0";
                        if (!string.IsNullOrEmpty((RS_select["DA_ASS_YR"]).ToString())) DA_ASS_YR = (string)RS_select["DA_ASS_YR"]; else DA_ASS_YR = "0";
                        if (!string.IsNullOrEmpty((RS_select["DA_SHOW_COUNT"]).ToString())) DA_SHOW_COUNT = (string)RS_select["DA_SHOW_COUNT"]; else DA_SHOW_COUNT = "0";

                        // TRANS_TIME is read here, but the target row below is stamped with CrDate
                        // instead.
                        TRANS_TIME = (System.DateTime)RS_select["TRANS_TIME"];

                        op_log4 = (string)RS_select["OPRLOG"];

                        RS_Check = new Recordset();
                        // A target record is identified by employee, document id and date.
                        // DA_DOCID is embedded unquoted, so it has to be numeric text.
                        Str = " Select  DA_DOCID  FROM  DOCUMENT_ACKNOWLEDGE WHERE DA_EMPCODE ='" + DA_EMPCODE + "' and DA_DOCID =" + DA_DOCID + " and DA_DATE ='" + da_date.ToString("yyyy-MM-dd") + "' ";
                        DAL_PRILEREN.FireSql_DataSync(Str, ref RS_Check, ref rows_effected, ref err_flag, ref err_desc);
                        if (err_flag != 0) goto err1;

                        // An existing target record is deleted before the insert, so the local
                        // values replace it instead of adding a second row.
                        if (!RS_Check.EOF)
                        {

                            Str = " DELETE FROM  DOCUMENT_ACKNOWLEDGE WHERE  DA_EMPCODE ='" + DA_EMPCODE + "' and DA_DOCID =" + DA_DOCID + " and DA_DATE ='" + da_date.ToString("yyyy-MM-dd") + "' ";
                            DAL_PRILEREN.FireSql_DataSync(Str, ref RS_Check, ref rows_effected, ref err_flag, ref err_desc);
                            if (err_flag != 0) goto err1;
                        }

                        // The new target row takes LOCAL_TO_SERVER = 1, TRANS_TIME = CrDate and
                        // TRANS_MODE = 0. DA_DOCID is again unquoted, and the four flag values are
                        // quoted text.
                        Str = " INSERT INTO DOCUMENT_ACKNOWLEDGE (DA_EMPCODE,DA_DOCID,DA_DATE,DA_ACK,DA_ASS,DA_ASS_YR,DA_SHOW_COUNT,OPRLOG,LOCAL_TO_SERVER,TRANS_TIME,TRANS_MODE ) Values  (  " +
                                   "'" + DA_EMPCODE + "'," + DA_DOCID + ",'" + da_date.ToString("yyyy-MM-dd") + "','" + DA_ACK + "','" + DA_ASS + "','" + DA_ASS_YR + "','" + DA_SHOW_COUNT + "','" + op_log4 + "',1,'" + CrDate.ToString("yyyy-MM-dd HH:mm:ss") + "',0);";
                        DAL_PRILEREN.FireSql_DataSync(Str, ref RS_Check, ref rows_effected, ref err_flag, ref err_desc);
                        if (err_flag != 0) goto err1;

                        // The source update uses #yyyy-MM-dd# date literals, the Access form,
                        // whereas the target queries above quote the date as text.
                        Str = " UPDATE  DOCUMENT_ACKNOWLEDGE SET LOCAL_TO_SERVER = 1 WHERE DA_EMPCODE ='" + DA_EMPCODE + "' and DA_DOCID =" + DA_DOCID + " and DA_DATE =#" + da_date.ToString("yyyy-MM-dd") + "# ";
                        DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);
                        if (err_flag != 0) goto err1;

                        RS_select.MoveNext();
                    }
                    Application.DoEvents();
                }

                //========================== Local To Server CAUTION ACKNOWLEDGE ===========================
                lblSyncTable.Text = "Local To Server CAUTION_ACKNOWLEDGE";
                Application.DoEvents();

                RS_select = new Recordset();
                // Selects up to 100 pending caution acknowledgements, oldest TRANS_TIME first,
                // with no kiosk or line filter.
                Str = " Select TOP 100 " +
                      " CA_EMPCODE, " +
                      "CA_CAU_ID, " +
                      "CA_DATE, " +
                      "OPRLOG,TRANS_TIME" +
                      " FROM" +
                      "  CAUTION_ACKNOWLEDGE  WHERE LOCAL_TO_SERVER = 0 and TRANS_MODE = 0 ";
                Str = Str + " ORDER BY TRANS_TIME   ";
                DAL_PRILEREN.FireAccess_Off(Str, ref RS_select, ref err_flag, ref err_desc);
                if (err_flag != 0) goto err1;

                if (RS_select.EOF) { }
                else
                {
                    lblSyncTable.Text = "Local To Server CAUTION_ACKNOWLEDGE Total Record =" + RS_select.RecordCount.ToString();
                    RecordSync = 0;
                    Application.DoEvents();

                    // Same loop shape as the document section: MoveNext comes last in the body.
                    while (!(RS_select.EOF))
                    {
                        RecordSync = RecordSync + 1;
                        lblSyncTable.Text = "Local To Server CAUTION_ACKNOWLEDGE Total Record =" + RS_select.RecordCount.ToString() + "/" + RecordSync.ToString();
                        Application.DoEvents();

                        emp_code5 = (string)RS_select["CA_EMPCODE"];
                        caution_id = (string)RS_select["CA_CAU_ID"];
                        // sign_off_date is reused here to hold CA_DATE.
                        sign_off_date = (DateTime)RS_select["CA_DATE"];
                        op_log4 = (string)RS_select["OPRLOG"];
                        TRANS_TIME = (System.DateTime)RS_select["TRANS_TIME"];

                        RS_Check = new Recordset();
                        // Caution acknowledgements are matched by caution id and employee only.
                        // The date plays no part, so a newer local row for the same pair replaces
                        // whatever the target holds.
                        Str = " Select  CA_ID  FROM  CAUTION_ACKNOWLEDGE WHERE CA_CAU_ID = " + caution_id + " AND CA_EMPCODE = '" + emp_code5 + "' ";
                        DAL_PRILEREN.FireSql_DataSync(Str, ref RS_Check, ref rows_effected, ref err_flag, ref err_desc);

                        if (err_flag != 0) goto err1;
                        if (!RS_Check.EOF)
                        {
                            Str = " DELETE FROM  CAUTION_ACKNOWLEDGE WHERE CA_CAU_ID = " + caution_id + " AND CA_EMPCODE = '" + emp_code5 + "' ";
                            DAL_PRILEREN.FireSql_DataSync(Str, ref RS_Check, ref rows_effected, ref err_flag, ref err_desc);
                            if (err_flag != 0) goto err1;
                        }

                        // Unlike the other inserts in this method, this one sets TRANS_MODE to 1
                        // on the target row. The caution id is quoted here, although the lookup
                        // and delete compare it unquoted.
                        Str = " INSERT INTO CAUTION_ACKNOWLEDGE (  CA_EMPCODE, CA_CAU_ID, CA_DATE, OPRLOG,LOCAL_TO_SERVER,TRANS_TIME,TRANS_MODE ) Values  (  " +
                               "'" + emp_code5 + "','" + caution_id + "','" + sign_off_date.ToString("yyyy-MM-dd") + "','" + op_log4 + "',1,'" + CrDate.ToString("yyyy-MM-dd HH:mm:ss") + "',1 );";
                        DAL_PRILEREN.FireSql_DataSync(Str, ref RS_Check, ref rows_effected, ref err_flag, ref err_desc);
                        if (err_flag != 0) goto err1;

                        // Every source row with this caution id and employee is flagged, not only
                        // the one just read.
                        Str = " UPDATE  CAUTION_ACKNOWLEDGE SET LOCAL_TO_SERVER = 1 WHERE CA_CAU_ID = " + caution_id + " AND CA_EMPCODE = '" + emp_code5 + "' ";
                        DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);
                        if (err_flag != 0) goto err1;

                        RS_select.MoveNext();
                    }
                    Application.DoEvents();
                }

                //========================== Local To Server LINE DEFFECT ===========================
                lblSyncTable.Text = "Local To Server LINE_DEFFECT";
                Application.DoEvents();

                RS_select = new Recordset();
                // Every date variable starts at the default date, so each has a value before the
                // first row is read.
                LD_DATE = Convert.ToDateTime("1900-01-01");
                LD_TRAN_DATE = Convert.ToDateTime("1900-01-01");
                LD_DEFF_DATE = Convert.ToDateTime("1900-01-01");
                LD_RPT_DATE = Convert.ToDateTime("1900-01-01");
                LD_CDI_DATE = Convert.ToDateTime("1900-01-01");
                LD_LS_DATE = Convert.ToDateTime("1900-01-01");
                LD_AM_DATE = Convert.ToDateTime("1900-01-01");
                LD_DYHOD_DATE = Convert.ToDateTime("1900-01-01");
                LD_TECHCELL_DATE = Convert.ToDateTime("1900-01-01");

                // Unlike the other sections, there is no TOP limit: every pending defect for this
                // kiosk's line is read in one pass.
                Str = "  Select" +
                        " LD_LINE," +
                        "LD_LOCA_TYPE," +
                        "LD_DATE," +
                        "LD_TRAN_DATE," +
                        "LD_DEPT," +
                        "LD_LOCA," +
                        "LD_TRAIN_SET_NO," +
                        "LD_TRAIN_NO," +
                        "LD_DEFF_DATE,  " +
                        "LD_OBS_TME,  " +
                        "LD_RPT_DATE,  " +
                        "LD_DEFF_DESC,  " +
                        "LD_REMA,  " +
                        "LD_ATTA,  " +
                        "LD_CDI,  " +
                        "LD_CDI_REMARK,  " +
                        "LD_CDI_DATE,  " +
                        "LD_CDI_FLAG,  " +
                        "LD_LS,  " +
                        "LD_LS_REMARK,  " +
                        "LD_LS_DATE,  " +
                        "LD_LS_FLAG,  " +
                        "LD_AM,  " +
                        "LD_AM_REMARK,  " +
                        "LD_AM_DATE,  " +
                        "LD_AM_FLAG,  " +
                        "LD_DYHOD,  " +
                        "LD_DYHOD_REMARK,  " +
                        "LD_DYHOD_DATE,  " +
                        "LD_DYHOD_FLAG,  " +
                        "LD_TECHCELL,  " +
                        "LD_TECHCELL_REMARK,  " +
                        "LD_TECHCELL_DATE,  " +
                        "LD_TECHCELL_FLAG,  " +
                        "LD_STATUS, " +
                        " LD_CONC_REMARK, " +
                        "OPRLOG, " +
                        "LD_EMP_CODE, " +
                        "LD_RSTYPE, " +
                        "TRANS_TIME " +
                        "FROM " +
                        " LINE_DEFFECT ";

                // Only the line filter applies here. There is no kiosk-code condition, and rows
                // are sent oldest TRANS_TIME first.
                Str = Str + " WHERE LD_LINE = " + Kiosk_Line_Code.ToString() + " AND LOCAL_TO_SERVER = 0 and TRANS_MODE = 0 ";
                Str = Str + " ORDER BY TRANS_TIME ";
                DAL_PRILEREN.FireAccess_Off(Str, ref RS_select, ref err_flag, ref err_desc);
                if (err_flag != 0) goto err1;

                if (RS_select.EOF) { }
                else
                {
                    lblSyncTable.Text = "Local To Server LINE_DEFFECT Total Record =" + RS_select.RecordCount.ToString();
                    RecordSync = 0;
                    Application.DoEvents();

                    while (!(RS_select.EOF))
                    {
                        RecordSync = RecordSync + 1;
                        lblSyncTable.Text = "Local To Server LINE_DEFFECT Total Record =" + RS_select.RecordCount.ToString() + "/" + RecordSync.ToString();
                        Application.DoEvents();

                        LD_LINE = (string)RS_select["LD_LINE"];
                        LD_LOCA_TYPE = (string)RS_select["LD_LOCA_TYPE"];
                        // Each optional date falls back to the default date when its text is
                        // empty, and the insert sends only its yyyy-MM-dd part.
                        if (!string.IsNullOrEmpty((RS_select["LD_DATE"]).ToString())) LD_DATE = (DateTime)RS_select["LD_DATE"]; else LD_DATE = Convert.ToDateTime("1900-01-01");
                        if (!string.IsNullOrEmpty((RS_select["LD_TRAN_DATE"]).ToString())) LD_TRAN_DATE = (DateTime)RS_select["LD_TRAN_DATE"]; else LD_TRAN_DATE = Convert.ToDateTime("1900-01-01");
                        LD_DEPT = (string)RS_select["LD_DEPT"];
                        LD_LOCA = (string)RS_select["LD_LOCA"];
                        LD_TRAIN_SET_NO = (string)RS_select["LD_TRAIN_SET_NO"];
                        LD_TRAIN_NO = (string)RS_select["LD_TRAIN_NO"];
                        LD_OBS_TME = (string)RS_select["LD_OBS_TME"];
                        if (!string.IsNullOrEmpty((RS_select["LD_RPT_DATE"]).ToString())) LD_RPT_DATE = (DateTime)RS_select["LD_RPT_DATE"]; else LD_RPT_DATE = Convert.ToDateTime("1900-01-01");
                        LD_DEFF_DESC = (string)RS_select["LD_DEFF_DESC"];
                        LD_REMA = (string)RS_select["LD_REMA"];
                        LD_ATTA = (string)RS_select["LD_ATTA"];
                        LD_CDI = (string)RS_select["LD_CDI"];
                        LD_CDI_REMARK = (string)RS_select["LD_CDI_REMARK"];
                        if (!string.IsNullOrEmpty((RS_select["LD_CDI_DATE"]).ToString())) LD_CDI_DATE = (DateTime)RS_select["LD_CDI_DATE"]; else LD_CDI_DATE = Convert.ToDateTime("1900-01-01");
                        // Empty review flags (CDI, LS, AM, DYHOD, TECHCELL) are sent as "0".
                        if (!string.IsNullOrEmpty((RS_select["LD_CDI_FLAG"]).ToString())) LD_CDI_FLAG = (string)RS_select["LD_CDI_FLAG"]; else LD_CDI_FLAG = "0";
                        LD_LS = (string)RS_select["LD_LS"];
                        LD_LS_REMARK = (string)RS_select["LD_LS_REMARK"];
                        if (!string.IsNullOrEmpty((RS_select["LD_LS_DATE"]).ToString())) LD_LS_DATE = (DateTime)RS_select["LD_LS_DATE"]; else LD_LS_DATE = Convert.ToDateTime("1900-01-01");
                        if (!string.IsNullOrEmpty((RS_select["LD_LS_FLAG"]).ToString())) LD_LS_FLAG = (string)RS_select["LD_LS_FLAG"]; else LD_LS_FLAG = "0";
                        LD_AM = (string)RS_select["LD_AM"];
                        LD_AM_REMARK = (string)RS_select["LD_AM_REMARK"];
                        if (!string.IsNullOrEmpty((RS_select["LD_AM_DATE"]).ToString())) LD_AM_DATE = (DateTime)RS_select["LD_AM_DATE"]; else LD_AM_DATE = Convert.ToDateTime("1900-01-01");
                        if (!string.IsNullOrEmpty((RS_select["LD_AM_FLAG"]).ToString())) LD_AM_FLAG = (string)RS_select["LD_AM_FLAG"]; else LD_AM_FLAG = "0";
                        LD_DYHOD = (string)RS_select["LD_DYHOD"];
                        LD_DYHOD_REMARK = (string)RS_select["LD_DYHOD_REMARK"];
                        if (!string.IsNullOrEmpty((RS_select["LD_DYHOD_DATE"]).ToString())) LD_DYHOD_DATE = (DateTime)RS_select["LD_DYHOD_DATE"]; else LD_DYHOD_DATE = Convert.ToDateTime("1900-01-01");
                        if (!string.IsNullOrEmpty((RS_select["LD_DYHOD_FLAG"]).ToString())) LD_DYHOD_FLAG = (string)RS_select["LD_DYHOD_FLAG"]; else LD_DYHOD_FLAG = "0";
                        LD_TECHCELL = (string)RS_select["LD_TECHCELL"];
                        LD_TECHCELL_REMARK = (string)RS_select["LD_TECHCELL_REMARK"];
                        if (!string.IsNullOrEmpty((RS_select["LD_TECHCELL_DATE"]).ToString())) LD_TECHCELL_DATE = (DateTime)RS_select["LD_TECHCELL_DATE"]; else LD_TECHCELL_DATE = Convert.ToDateTime("1900-01-01");
                        if (!string.IsNullOrEmpty((RS_select["LD_TECHCELL_FLAG"]).ToString())) LD_TECHCELL_FLAG = (string)RS_select["LD_TECHCELL_FLAG"]; else LD_TECHCELL_FLAG = "0";
                        LD_STATUS = (string)RS_select["LD_STATUS"];
                        LD_CONC_REMARK = (string)RS_select["LD_CONC_REMARK"];
                        op_log4 = (string)RS_select["OPRLOG"];
                        LD_EMP_CODE = (string)RS_select["LD_EMP_CODE"];
                        LD_RSTYPE = (string)RS_select["LD_RSTYPE"];
                        // The source TRANS_TIME is kept because the flag update below uses it to
                        // find this row again.
                        TRANS_TIME = (System.DateTime)RS_select["TRANS_TIME"];

                        RS_Check = new Recordset();
                        // The new LD_ID is one more than the target's current maximum, or 1 for an
                        // empty table. With a maximum of 41, the row gets 42. The id is computed
                        // per row just before its insert, so each insert sees the previous one's
                        // id.
                        Str = " Select  IFNULL(MAX(LD_ID),0)+1 as Mxid  FROM  LINE_DEFFECT  ";
                        DAL_PRILEREN.FireSql_DataSync(Str, ref RS_Check, ref rows_effected, ref err_flag, ref err_desc);
                        if (err_flag != 0) goto err1;
                        // If the query returns no row at all, des_id falls back to "1".
                        if (!RS_Check.EOF) { des_id = ((RS_Check["Mxid"]).ToString()); } else des_id = "1";

                        // The description, LD_REMA and every remark column pass through SqlText,
                        // and all nine dates go as yyyy-MM-dd. The target row takes
                        // LOCAL_TO_SERVER = 1, TRANS_TIME = CrDate and TRANS_MODE = 0.
                        Str = " INSERT INTO LINE_DEFFECT (LD_ID, LD_LINE, LD_LOCA_TYPE, LD_DEPT, LD_LOCA, LD_TRAIN_SET_NO, LD_TRAIN_NO,  LD_OBS_TME,  " +
                              "LD_DEFF_DESC, LD_REMA, LD_ATTA, LD_CDI, LD_CDI_REMARK, LD_CDI_FLAG, LD_LS,  " +
                              "LD_LS_REMARK, LD_LS_FLAG, LD_AM, LD_AM_REMARK, LD_AM_FLAG,  " +
                              "LD_DYHOD, LD_DYHOD_REMARK, LD_DYHOD_FLAG, LD_TECHCELL, LD_TECHCELL_REMARK,  " +
                              "LD_TECHCELL_FLAG, LD_STATUS, LD_CONC_REMARK, OPRLOG, LD_EMP_CODE, LD_RSTYPE,LD_DATE,   " +
                              "LD_TRAN_DATE, LD_DEFF_DATE, LD_RPT_DATE, LD_CDI_DATE, LD_LS_DATE, LD_AM_DATE, LD_DYHOD_DATE, LD_TECHCELL_DATE, LOCAL_TO_SERVER,TRANS_TIME,TRANS_MODE ) " +
                              "Values ('" + des_id + "','" + LD_LINE + "','" + LD_LOCA_TYPE + "','" + LD_DEPT + "','" + LD_LOCA + "','" + LD_TRAIN_SET_NO + "','" + LD_TRAIN_NO + "'," +
                              "'" + LD_OBS_TME + "','" + SqlText(LD_DEFF_DESC) + "','" + SqlText(LD_REMA) + "','" + LD_ATTA + "','" + LD_CDI + "','" + SqlText(LD_CDI_REMARK) + "'," +
                              "'" + LD_CDI_FLAG + "','" + LD_LS + "','" + SqlText(LD_LS_REMARK) + "','" + LD_LS_FLAG + "','" + LD_AM + "','" + SqlText(LD_AM_REMARK) + "'," +
                              "'" + LD_AM_FLAG + "','" + LD_DYHOD + "','" + SqlText(LD_DYHOD_REMARK) + "','" + LD_DYHOD_FLAG + "','" + LD_TECHCELL + "'," +
                              "'" + SqlText(LD_TECHCELL_REMARK) + "','" + LD_TECHCELL_FLAG + "','" + LD_STATUS + "','" + SqlText(LD_CONC_REMARK) + "','" + op_log4 + "'," +
                              "'" + LD_EMP_CODE + "','" + LD_RSTYPE + "','" + LD_DATE.ToString("yyyy-MM-dd") + "','" + LD_TRAN_DATE.ToString("yyyy-MM-dd") + "','" + LD_DEFF_DATE.ToString("yyyy-MM-dd") + "','" + LD_RPT_DATE.ToString("yyyy-MM-dd") + "'," +
                              "'" + LD_CDI_DATE.ToString("yyyy-MM-dd") + "','" + LD_LS_DATE.ToString("yyyy-MM-dd") + "','" + LD_AM_DATE.ToString("yyyy-MM-dd") + "','" + LD_DYHOD_DATE.ToString("yyyy-MM-dd") + "','" + LD_TECHCELL_DATE.ToString("yyyy-MM-dd") + "',1,'" + CrDate.ToString("yyyy-MM-dd HH:mm:ss") + "',0 );";
                        DAL_PRILEREN.FireSql_DataSync(Str, ref RS_Check, ref rows_effected, ref err_flag, ref err_desc);
                        if (err_flag != 0) goto err1;

                        // The source query returns no id, so the row just sent is found by line,
                        // employee, date and TRANS_TIME. Any other source row sharing all four
                        // values is flagged as well.
                        Str = " UPDATE  LINE_DEFFECT SET LOCAL_TO_SERVER = 1 WHERE LD_LINE = " + LD_LINE + " AND LD_EMP_CODE = '" + LD_EMP_CODE + "' and LD_DATE = #" + LD_DATE.ToString("yyyy-MM-dd") + "# and TRANS_TIME = #" + TRANS_TIME.ToString("yyyy-MM-dd HH:mm:ss") + "# ";
                        DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);
                        if (err_flag != 0) goto err1;

                        // Moves to the next defect. A failure above skips this and leaves the rest
                        // for the next pass.
                        RS_select.MoveNext();

                    }
                    Application.DoEvents();
                }

                // The network is probed once more through cn.GetIsNetworkAvailable_single with
                // SiteURL before the kiosk's last-update time is written.
                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(SiteURL);

                if (IsNetworkAvailable)
                {

                    // Stamps KIOSK_LOCATION for KL_CODE = Machine_Code with CrDate, which is the
                    // last value set during this pass. If no record was processed at all, it is
                    // whatever value CrDate already held.
                    Str = " UPDATE KIOSK_LOCATION" +
                          " SET" +
                          "" +
                          " LAST_DATA_UPDATE_TIME = '" + CrDate.ToString("yyyy-MM-dd HH:mm:ss") + "'" +
                          "" +
                          " WHERE KL_CODE = " + Machine_Code.ToString();
              
                    // There is no check on this line, but the err1 block directly below still
                    // examines err_flag, so a failure here is handled there.
                    DAL_PRILEREN.FireSql_DataSync(Str, ref RS_UPDATE_TIME, ref rows_effected, ref err_flag, ref err_desc);
                }

                lblSyncTable.Text = "Local To Server Done";

            // err1 is reached both by goto and by falling through after the last section. With
            // err_flag at 0, only the final DoEvents runs.
            err1:
            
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
                        // Code 79 is logged together with the failing statement held in Str, then
                        // the method returns without updating the label or calling DoEvents.
                        cn.WriteLog("-Error In Connection " + err_desc + " : qUERY: " + Str);
                        return;
                    }
                    else
                    {
                        // Any other code is shown on the label and written to the log with the
                        // statement text, then control falls through to DoEvents.
                        lblSyncTable.Text = "Local to server  error " + err_desc;
                        cn.WriteLog("-Error In Connection " + err_desc + " : qUERY: " + Str);
                    }
                }
                // Lets the final label text paint before the method returns.
                Application.DoEvents();
            }
        }



    }

}
