/*
 * Copies one employee's records from the online MySQL database into the kiosk's local database,
 * and starts a full sync from a button. EmployeeSync reads the users row for a login, then the
 * EMPLOYEEPERSONAL and EMPLOYEE_PROFESSIONAL rows for that user's employee code, each limited to
 * Globals.Kiosk_Line_Code. It replaces each local row by deleting it and inserting it again, then
 * writes photo and fingerprint bytes with a separate parameterized OleDb UPDATE against
 * Globals.OFFlineDtl. EmployeeFingerSync refreshes only the fingerprint columns. Every step reuses
 * the form's Str, RS_select, RS_Check, TRANS_TIME, rows_effected, err_flag and err_desc, so each
 * query overwrites what the step before it left there.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using RALBERO;
using KIOSK.BLL;
using KIOSK.DAL;

namespace Kiosk_Win_NEW
{
    public partial class FrmLoginOption : Form
    {
        /// <summary>
        /// Syncs one login into the local database in three stages: users, then EMPLOYEEPERSONAL,
        /// then EMPLOYEE_PROFESSIONAL. Each stage runs only after the one before it succeeds,
        /// because the second and third stages are keyed on USER_EMP_CODE, which is read from the
        /// users row. A failure in any query shows err_desc through MsgBox.Show_Hide. Tables that
        /// were already written stay written, and later stages are skipped.
        /// </summary>
        public void EmployeeSync(string EmployeeNo)
        {
            // These locals hold one online users row. They are assigned only inside the found-row
            // branch and are used only there, so no default values are needed.
            string USER_LOGIN, USER_NAME, USER_PWD, USER_ACTIVE, USER_EMAIL, USER_LOGIN_MACHINE, USER_OTP,
                USER_OTP_FLAG, USER_LAST_LOGIN_IP, USER_PHONE, USER_OTPVALIDITY, USER_LOGMOD_FLAG,
                USER_LOGIN_IP, USER_LOGIN_IP_FLAG, USER_TYPE, user_type_value,
                USER_CONNECT_DB, user_con_code, user_pwd_encr, USER_DIV_CODE,
                USER_DIS_CODE, USER_SOC_CODE, USER_FAC_CODE, USER_KEY;
            DateTime USER_LAST_LOGIN, USER_VALID_DATE, USER_EXPIRY_DATE, USER_OTP_DATETIME, USER_OTP_GEN_DATETIME;
            // Starts empty and takes USER_EMP_CODE from the online row. The personal and
            // professional stages run only when this value is non-empty.
            string UserEmpCode = "";
            RS_select = new Recordset();
            // The inner join keeps only users whose USER_EMP_CODE has an EMPLOYEE_PROFESSIONAL
            // row. If the employee has no professional row on this kiosk's line code, the query
            // returns nothing and nothing is synced. If the join yields several rows, only the
            // current one is read.
            Str = " Select  USER_LOGIN,USER_NAME,USER_LAST_LOGIN,USER_VALID_DATE,USER_EXPIRY_DATE,USER_PWD,USER_ACTIVE," +
                    "    USER_EMAIL,USER_LOGIN_MACHINE,USER_OTP,USER_OTP_FLAG,USER_LAST_LOGIN_IP,USER_OTP_DATETIME," +
                    "    USER_PHONE,USER_OTPVALIDITY,USER_OTP_GEN_DATETIME,USER_LOGMOD_FLAG,USER_LOGIN_IP,USER_LOGIN_IP_FLAG," +
                    "    USER_TYPE,user_type_value,USER_CONNECT_DB,user_con_code,user_pwd_encr,USER_DIV_CODE,USER_DIS_CODE," +
                    "    USER_SOC_CODE,USER_FAC_CODE,USER_EMP_CODE,USER_KEY,users.TRANS_TIME FROM  users INNER JOIN EMPLOYEE_PROFESSIONAL on EMP_PRO_PER_CODE =  USER_EMP_CODE    ";
            // Globals.Kiosk_Line_Code is concatenated without quotes, so SQL compares it in the
            // form it has as text. The login goes through MySqlText, so for example O'Neil is sent
            // as O\'Neil inside the quoted literal.
            Str = Str + " WHERE EMP_PRO_LINECODE_CODE = " + Globals.Kiosk_Line_Code + " and USER_LOGIN = '" + MySqlText(EmployeeNo) + "'";

            // This overload fills RS_select with the result rows and sets err_flag and err_desc. A
            // non-zero err_flag is treated as failure everywhere in this file.
            DAL_PRILEREN.FireSql_On_Online(Str, ref RS_select, ref rows_effected, ref err_flag, ref err_desc);


            if (err_flag != 0)
            {
                // On a failed online query the user only sees the message, and no local table is
                // touched.
                MsgBox.Show_Hide(err_desc);
            }


            else
            {
                // EOF here means no matching online user. The method then ends without a message
                // and leaves the local users table as it was.
                if (!RS_select.EOF)
                {

                    // Each column is cast directly to string or DateTime, so every selected online
                    // column must yield that exact type for the copy to go on.
                    USER_LOGIN = (string)RS_select["USER_LOGIN"];
                    USER_NAME = (string)RS_select["USER_NAME"];
                    USER_LAST_LOGIN = (DateTime)RS_select["USER_LAST_LOGIN"];
                    USER_VALID_DATE = (DateTime)RS_select["USER_VALID_DATE"];
                    USER_EXPIRY_DATE = (DateTime)RS_select["USER_EXPIRY_DATE"];
                    USER_PWD = (string)RS_select["USER_PWD"];
                    USER_ACTIVE = (string)RS_select["USER_ACTIVE"];
                    USER_EMAIL = (string)RS_select["USER_EMAIL"];
                    USER_LOGIN_MACHINE = (string)RS_select["USER_LOGIN_MACHINE"];
                    USER_OTP = (string)RS_select["USER_OTP"];
                    USER_OTP_FLAG = (string)RS_select["USER_OTP_FLAG"];
                    USER_LAST_LOGIN_IP = (string)RS_select["USER_LAST_LOGIN_IP"];
                    USER_OTP_DATETIME = (DateTime)RS_select["USER_OTP_DATETIME"];
                    USER_PHONE = (string)RS_select["USER_PHONE"];
                    USER_OTPVALIDITY = (string)RS_select["USER_OTPVALIDITY"];
                    USER_OTP_GEN_DATETIME = (DateTime)RS_select["USER_OTP_GEN_DATETIME"];
                    USER_LOGMOD_FLAG = (string)RS_select["USER_LOGMOD_FLAG"];
                    USER_LOGIN_IP = (string)RS_select["USER_LOGIN_IP"];
                    USER_LOGIN_IP_FLAG = (string)RS_select["USER_LOGIN_IP_FLAG"];
                    USER_TYPE = (string)RS_select["USER_TYPE"];
                    user_type_value = (string)RS_select["user_type_value"];
                    USER_CONNECT_DB = (string)RS_select["USER_CONNECT_DB"];
                    user_con_code = (string)RS_select["user_con_code"];
                    user_pwd_encr = (string)RS_select["user_pwd_encr"];
                    USER_DIV_CODE = (string)RS_select["USER_DIV_CODE"];
                    USER_DIS_CODE = (string)RS_select["USER_DIS_CODE"];
                    USER_SOC_CODE = (string)RS_select["USER_SOC_CODE"];
                    USER_FAC_CODE = (string)RS_select["USER_FAC_CODE"];
                    UserEmpCode = (string)RS_select["USER_EMP_CODE"];
                    USER_KEY = (string)RS_select["USER_KEY"];
                    // TRANS_TIME is a form field, not a local. The personal and professional
                    // stages overwrite it with their own row's value before each of them inserts.
                    TRANS_TIME = (DateTime)RS_select["TRANS_TIME"];


                    RS_Check = new Recordset();
                    // The local lookup keys on the USER_LOGIN value read from the online row.
                    Str = " Select  USER_LOGIN  FROM  users WHERE USER_LOGIN = '" + AccessText(USER_LOGIN) + "' ";
                    // This FireAccess_Off overload returns rows in RS_Check. The overload that
                    // takes rows_effected is used for DELETE and INSERT.
                    DAL_PRILEREN.FireAccess_Off(Str, ref RS_Check, ref err_flag, ref err_desc);
                    // If the local lookup fails, the message is shown and the else branch, with
                    // the delete, the insert and both later stages, is skipped.
                    if (err_flag != 0)
                    {
                        MsgBox.Show_Hide(err_desc);
                    }
                    else
                    {
                        // The delete followed by the insert acts as a replace. It runs only when a
                        // local row already exists, so a first-time sync goes straight to the
                        // insert. The two statements are separate calls, so if the insert fails
                        // after the delete, the login has no local row.
                        if (!RS_Check.EOF)
                        {
                            Str = " DELETE FROM  users WHERE USER_LOGIN = '" + AccessText(USER_LOGIN) + "' ";
                            DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);

                            if (err_flag != 0)
                            {
                                MsgBox.Show_Hide(err_desc);
                                // A failed delete returns before the insert, so the old local row
                                // is kept.
                                return;
                            }
                        }

                        // Dated columns go out as yyyy-MM-dd, so any time of day is dropped: 14:30
                        // on a day is stored as midnight of that day. TRANS_TIME is
                        // written as yyyy-MM-dd HH:mm:ss. LOCAL_TO_SERVER and TRANS_MODE are
                        // written as the fixed value 1.
                        Str = " INSERT INTO users ( USER_LOGIN,USER_NAME,USER_LAST_LOGIN,USER_VALID_DATE,USER_EXPIRY_DATE,USER_PWD,USER_ACTIVE," +
                             "    USER_EMAIL,USER_LOGIN_MACHINE,USER_OTP,USER_OTP_FLAG,USER_LAST_LOGIN_IP,USER_OTP_DATETIME," +
                             "    USER_PHONE,USER_OTPVALIDITY,USER_OTP_GEN_DATETIME,USER_LOGMOD_FLAG,USER_LOGIN_IP,USER_LOGIN_IP_FLAG," +
                             "    USER_TYPE,user_type_value,USER_CONNECT_DB,user_con_code,user_pwd_encr,USER_DIV_CODE,USER_DIS_CODE," +
                             "    USER_SOC_CODE,USER_FAC_CODE,USER_EMP_CODE,USER_KEY,LOCAL_TO_SERVER,TRANS_TIME,TRANS_MODE ) Values " +
                             " (  '" + AccessText(USER_LOGIN) + "','" + AccessText(USER_NAME) + "','" + USER_LAST_LOGIN.ToString("yyyy-MM-dd") + "','" + USER_VALID_DATE.ToString("yyyy-MM-dd") + "','" + USER_EXPIRY_DATE.ToString("yyyy-MM-dd") + "','" + AccessText(USER_PWD) + "','" + AccessText(USER_ACTIVE) + "', " +
                             "'" + AccessText(USER_EMAIL) + "','" + AccessText(USER_LOGIN_MACHINE) + "','" + AccessText(USER_OTP) + "','" + AccessText(USER_OTP_FLAG) + "','" + AccessText(USER_LAST_LOGIN_IP) + "','" + USER_OTP_DATETIME.ToString("yyyy-MM-dd") + "', " +
                             "'" + AccessText(USER_PHONE) + "','" + AccessText(USER_OTPVALIDITY) + "','" + USER_OTP_GEN_DATETIME.ToString("yyyy-MM-dd") + "','" + AccessText(USER_LOGMOD_FLAG) + "','" + AccessText(USER_LOGIN_IP) + "','" + AccessText(USER_LOGIN_IP_FLAG) + "', " +
                             "'" + AccessText(USER_TYPE) + "','" + AccessText(user_type_value) + "','" + AccessText(USER_CONNECT_DB) + "','" + AccessText(user_con_code) + "','" + AccessText(user_pwd_encr) + "','" + AccessText(USER_DIV_CODE) + "','" + AccessText(USER_DIS_CODE) + "', " +
                             "'" + AccessText(USER_SOC_CODE) + "','" + AccessText(USER_FAC_CODE) + "','" + AccessText(UserEmpCode) + "','" + AccessText(USER_KEY) + "',1,'" + TRANS_TIME.ToString("yyyy-MM-dd HH:mm:ss") + "',1 );";

                        // Every text value in this INSERT has gone through AccessText, so a null
                        // online string is stored as an empty string rather than NULL.
                        DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);
                        // A failed users insert shows the message and skips the personal and
                        // professional stages.
                        if (err_flag != 0)
                        {
                            MsgBox.Show_Hide(err_desc);
                        }

                        else
                        {
                            // EmployeeNo is a by-value parameter, so this reassignment changes
                            // only the local copy. From here on it holds the employee code, and
                            // the EMPLOYEEPERSONAL query below filters EMP_PER_CODE by that code
                            // instead of by the login.
                            EmployeeNo = UserEmpCode;
                            // Processes pending window messages between the users stage and the
                            // employee stages, so the form can repaint during this synchronous
                            // work.
                            Application.DoEvents();
                            // A user row with an empty USER_EMP_CODE stops after the users stage.
                            // Neither EMPLOYEEPERSONAL nor EMPLOYEE_PROFESSIONAL is queried.
                            if (!string.IsNullOrEmpty(UserEmpCode))
                            {

                                string nameSync = "EMPLOYEEPERSONAL";
                                RS_Check = new Recordset();
                                // The byte arrays start empty. A column whose text does not pass
                                // IsBase64 is later written as a zero-length value instead of
                                // being left unchanged.
                                byte[] EMP_PER_PHOTO = new byte[0];
                                byte[] EMP_PER_FIRST_FING = new byte[0];
                                byte[] EMP_PER_SEC_FING = new byte[0];
                                byte[] EMP_PER_THIRED_FING = new byte[0];
                                byte[] EMP_PER_FOURTH_FING = new byte[0];
                                byte[] EMP_PER_FIFTH_FING = new byte[0];

                                RS_select = new Recordset();
                                // CONVERT(... USING utf8) returns the photo and fingerprint
                                // columns as text. The code then treats that text as base64 and
                                // decodes it below. The join limits the result to employees with a
                                // professional row on this line code.
                                Str = " Select EMP_PER_CODE,EMP_PER_PELTATIA_CODE,EMP_PER_EMPTYPE,EMP_PER_FIRST_NAME,EMP_PER_MIDDLE_NAME,  EMP_PER_LAST_NAME,EMP_PER_FULL_NAME,EMP_PER_GENDER,EMP_PER_DOB,EMP_PER_MARITAL_STATUS,EMP_PER_EMAIL_OFF,EMP_PER_EMAIL_PER,  EMP_PER_CONT_PRIM,EMP_PER_CONT_SECN,EMP_PER_EMER_CONT_PER,EMP_PER_EMER_MOBILE,EMP_PER_EMER_LANDLINE,EMP_PER_CURR_ADD,EMP_PER_PERM_ADD,  EMP_PER_HOBBIES,EMP_PER_IDENT_MARK,EMP_PER_BLD_GRP,EMP_PER_SPEC_VSN,EMP_PER_NEAR_VISION,EMP_PER_DIST_VISION,EMP_PER_MED_ISS_DESC,  CONVERT(EMP_PER_PHOTO USING utf8) as EMP_PER_PHOTO,CONVERT(EMP_PER_FIRST_FING USING utf8) as EMP_PER_FIRST_FING,  "
                                        + "CONVERT(EMP_PER_SEC_FING USING utf8) as EMP_PER_SEC_FING,  CONVERT(EMP_PER_THIRED_FING USING utf8) as EMP_PER_THIRED_FING,  CONVERT(EMP_PER_FOURTH_FING USING utf8) as EMP_PER_FOURTH_FING,  CONVERT(EMP_PER_FIFTH_FING USING utf8) as EMP_PER_FIFTH_FING ,EMP_PER_LOC_STATUS,  EMPLOYEEPERSONAL.OPRLOG,EMP_PER_TRAINER_TO,EMP_PER_TRAINING_FLAG,EMP_TMP_PROFILE,EMP_ENTRY_BY,EMP_REMARK,EMP_DOC_UPLOAD,EMP_SENT_EMAIL_FLAG,EMPLOYEEPERSONAL.TRANS_TIME FROM  EMPLOYEEPERSONAL INNER JOIN  EMPLOYEE_PROFESSIONAL ON EMP_PER_CODE = EMP_PRO_PER_CODE     ";
                                Str = Str + "  where EMP_PRO_LINECODE_CODE = " + Globals.Kiosk_Line_Code + " and EMP_PER_CODE = '" + MySqlText(EmployeeNo) + "'";
                                DAL_PRILEREN.FireSql_On_Online(Str, ref RS_select, ref rows_effected, ref err_flag, ref err_desc);
                                // A failed personal query returns at once, so the professional
                                // stage is skipped as well.
                                if (err_flag != 0)
                                {
                                    MsgBox.Show_Hide(err_desc);
                                    return;
                                }
                                string EMP_PER_CODE, EMP_PER_PELTATIA_CODE, EMP_PER_EMPTYPE, EMP_PER_FIRST_NAME, EMP_PER_MIDDLE_NAME,
                                        EMP_PER_LAST_NAME, EMP_PER_FULL_NAME, EMP_PER_GENDER, EMP_PER_MARITAL_STATUS, EMP_PER_EMAIL_OFF, EMP_PER_EMAIL_PER,
                                        EMP_PER_CONT_PRIM, EMP_PER_CONT_SECN, EMP_PER_EMER_CONT_PER, EMP_PER_EMER_MOBILE, EMP_PER_EMER_LANDLINE,
                                        EMP_PER_CURR_ADD, EMP_PER_PERM_ADD, EMP_PER_HOBBIES, EMP_PER_IDENT_MARK, EMP_PER_BLD_GRP, EMP_PER_SPEC_VSN,
                                        EMP_PER_NEAR_VISION, EMP_PER_DIST_VISION, EMP_PER_MED_ISS_DESC, EMP_PER_LOC_STATUS,
                                        OPRLOG, EMP_PER_TRAINER_TO, EMP_PER_TRAINING_FLAG, EMP_TMP_PROFILE, EMP_ENTRY_BY, EMP_REMARK,
                                        EMP_DOC_UPLOAD, EMP_SENT_EMAIL_FLAG,
                                        EMP_PER_PHOTO1, EMP_PER_FIRST_FING1, EMP_PER_SEC_FING1, EMP_PER_THIRED_FING1, EMP_PER_FOURTH_FING1, EMP_PER_FIFTH_FING1;
                                // EMP_PER_DOB is the only date read from the personal row. It is
                                // written with only its day in the insert below.
                                DateTime EMP_PER_DOB;

                                // If there is no online personal row, the local EMPLOYEEPERSONAL
                                // row is left alone, but control still falls through to the
                                // professional stage.
                                if (!RS_select.EOF)
                                {

                                    EMP_PER_CODE = (string)RS_select["EMP_PER_CODE"];
                                    EMP_PER_PELTATIA_CODE = (string)RS_select["EMP_PER_PELTATIA_CODE"];
                                    EMP_PER_EMPTYPE = (string)RS_select["EMP_PER_EMPTYPE"];
                                    EMP_PER_FIRST_NAME = (string)RS_select["EMP_PER_FIRST_NAME"];
                                    EMP_PER_MIDDLE_NAME = (string)RS_select["EMP_PER_MIDDLE_NAME"];
                                    EMP_PER_LAST_NAME = (string)RS_select["EMP_PER_LAST_NAME"];
                                    EMP_PER_FULL_NAME = (string)RS_select["EMP_PER_FULL_NAME"];
                                    EMP_PER_GENDER = (string)RS_select["EMP_PER_GENDER"];
                                    EMP_PER_DOB = (DateTime)RS_select["EMP_PER_DOB"];
                                    EMP_PER_MARITAL_STATUS = (string)RS_select["EMP_PER_MARITAL_STATUS"];
                                    EMP_PER_EMAIL_OFF = (string)RS_select["EMP_PER_EMAIL_OFF"];
                                    EMP_PER_EMAIL_PER = (string)RS_select["EMP_PER_EMAIL_PER"];
                                    EMP_PER_CONT_PRIM = (string)RS_select["EMP_PER_CONT_PRIM"];
                                    EMP_PER_CONT_SECN = (string)RS_select["EMP_PER_CONT_SECN"];
                                    EMP_PER_EMER_CONT_PER = (string)RS_select["EMP_PER_EMER_CONT_PER"];
                                    EMP_PER_EMER_MOBILE = (string)RS_select["EMP_PER_EMER_MOBILE"];
                                    EMP_PER_EMER_LANDLINE = (string)RS_select["EMP_PER_EMER_LANDLINE"];
                                    EMP_PER_CURR_ADD = (string)RS_select["EMP_PER_CURR_ADD"];
                                    EMP_PER_PERM_ADD = (string)RS_select["EMP_PER_PERM_ADD"];
                                    EMP_PER_HOBBIES = (string)RS_select["EMP_PER_HOBBIES"];
                                    EMP_PER_IDENT_MARK = (string)RS_select["EMP_PER_IDENT_MARK"];
                                    EMP_PER_BLD_GRP = (string)RS_select["EMP_PER_BLD_GRP"];
                                    EMP_PER_SPEC_VSN = (string)RS_select["EMP_PER_SPEC_VSN"];
                                    EMP_PER_NEAR_VISION = (string)RS_select["EMP_PER_NEAR_VISION"];
                                    EMP_PER_DIST_VISION = (string)RS_select["EMP_PER_DIST_VISION"];
                                    EMP_PER_MED_ISS_DESC = (string)RS_select["EMP_PER_MED_ISS_DESC"];
                                    // Photo and fingerprint values are read into the string
                                    // variables ending in 1. The byte arrays are filled from these
                                    // strings only after the base64 check.
                                    EMP_PER_PHOTO1 = (string)RS_select["EMP_PER_PHOTO"];
                                    EMP_PER_FIRST_FING1 = (string)RS_select["EMP_PER_FIRST_FING"];
                                    EMP_PER_SEC_FING1 = (string)RS_select["EMP_PER_SEC_FING"];
                                    EMP_PER_THIRED_FING1 = (string)RS_select["EMP_PER_THIRED_FING"];
                                    EMP_PER_FOURTH_FING1 = (string)RS_select["EMP_PER_FOURTH_FING"];
                                    EMP_PER_FIFTH_FING1 = (string)RS_select["EMP_PER_FIFTH_FING"];
                                    EMP_PER_LOC_STATUS = (string)RS_select["EMP_PER_LOC_STATUS"];
                                    OPRLOG = (string)RS_select["OPRLOG"];
                                    EMP_PER_TRAINER_TO = (string)RS_select["EMP_PER_TRAINER_TO"];
                                    EMP_PER_TRAINING_FLAG = (string)RS_select["EMP_PER_TRAINING_FLAG"];
                                    EMP_TMP_PROFILE = (string)RS_select["EMP_TMP_PROFILE"];
                                    EMP_ENTRY_BY = (string)RS_select["EMP_ENTRY_BY"];
                                    EMP_REMARK = (string)RS_select["EMP_REMARK"];
                                    EMP_DOC_UPLOAD = (string)RS_select["EMP_DOC_UPLOAD"];
                                    EMP_SENT_EMAIL_FLAG = (string)RS_select["EMP_SENT_EMAIL_FLAG"];
                                    TRANS_TIME = (DateTime)RS_select["TRANS_TIME"];
                                    // The arrays are reset to empty before decoding. Any column
                                    // that fails the check below is therefore written as empty,
                                    // which clears the local photo or finger.
                                    EMP_PER_PHOTO = new byte[0];
                                    EMP_PER_FIRST_FING = new byte[0];
                                    EMP_PER_SEC_FING = new byte[0];
                                    EMP_PER_THIRED_FING = new byte[0];
                                    EMP_PER_FOURTH_FING = new byte[0];
                                    EMP_PER_FIFTH_FING = new byte[0];

                                    // Only text that IsBase64 accepts is decoded.
                                    // Convert.FromBase64String turns every four characters into
                                    // three bytes, so a 400-character value gives 300 bytes, or
                                    // fewer when it ends in padding.
                                    if (IsBase64(EMP_PER_PHOTO1.ToString()))
                                        EMP_PER_PHOTO = Convert.FromBase64String(EMP_PER_PHOTO1.ToString());

                                    if (IsBase64(EMP_PER_FIRST_FING1.ToString()))
                                        EMP_PER_FIRST_FING = Convert.FromBase64String(EMP_PER_FIRST_FING1.ToString());

                                    if (IsBase64(EMP_PER_SEC_FING1.ToString()))
                                        EMP_PER_SEC_FING = Convert.FromBase64String(EMP_PER_SEC_FING1.ToString());

                                    if (IsBase64(EMP_PER_THIRED_FING1.ToString()))
                                        EMP_PER_THIRED_FING = Convert.FromBase64String(EMP_PER_THIRED_FING1.ToString());

                                    if (IsBase64(EMP_PER_FOURTH_FING1.ToString()))
                                        EMP_PER_FOURTH_FING = Convert.FromBase64String(EMP_PER_FOURTH_FING1.ToString());

                                    if (IsBase64(EMP_PER_FIFTH_FING1.ToString()))
                                        EMP_PER_FIFTH_FING = Convert.FromBase64String(EMP_PER_FIFTH_FING1.ToString());

                                    RS_Check = new Recordset();
                                    // The local lookup for this table uses EMP_PER_CODE alone,
                                    // with no line-code filter, unlike the professional stage
                                    // below.
                                    Str = " Select  EMP_PER_CODE  FROM  EMPLOYEEPERSONAL WHERE EMP_PER_CODE = '" + AccessText(EMP_PER_CODE) + "'  ";
                                    DAL_PRILEREN.FireAccess_Off(Str, ref RS_Check, ref err_flag, ref err_desc);
                                    if (err_flag != 0)
                                    {
                                        MsgBox.Show_Hide(err_desc);
                                        return;
                                    }
                                    else
                                    {
                                        // This is the same replace pattern as for users. The
                                        // delete runs only when a local row exists, and a failed
                                        // delete returns before anything else is written.
                                        if (!RS_Check.EOF)
                                        {
                                            Str = " DELETE FROM  EMPLOYEEPERSONAL WHERE EMP_PER_CODE = '" + AccessText(EMP_PER_CODE) + "' ";
                                            DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);
                                            if (err_flag != 0)
                                            {
                                                MsgBox.Show_Hide(err_desc);
                                                return;
                                            }
                                        }

                                        // The binary columns are left out here and filled by the
                                        // UPDATE that follows. EMP_PER_DOB loses its time of day,
                                        // TRANS_TIME keeps seconds, LOCAL_TO_SERVER is 1, and
                                        // TRANS_MODE is written as 0, unlike the 1 used in the
                                        // users and professional inserts.
                                        Str = " INSERT INTO EMPLOYEEPERSONAL ( EMP_PER_CODE,EMP_PER_PELTATIA_CODE,EMP_PER_EMPTYPE,EMP_PER_FIRST_NAME,EMP_PER_MIDDLE_NAME," +
                                                "    EMP_PER_LAST_NAME,EMP_PER_FULL_NAME,EMP_PER_GENDER,EMP_PER_DOB,EMP_PER_MARITAL_STATUS,EMP_PER_EMAIL_OFF,EMP_PER_EMAIL_PER," +
                                                "    EMP_PER_CONT_PRIM,EMP_PER_CONT_SECN,EMP_PER_EMER_CONT_PER,EMP_PER_EMER_MOBILE,EMP_PER_EMER_LANDLINE,EMP_PER_CURR_ADD,EMP_PER_PERM_ADD," +
                                                "    EMP_PER_HOBBIES,EMP_PER_IDENT_MARK,EMP_PER_BLD_GRP,EMP_PER_SPEC_VSN,EMP_PER_NEAR_VISION,EMP_PER_DIST_VISION,EMP_PER_MED_ISS_DESC," +
                                                "    EMP_PER_LOC_STATUS,    OPRLOG,EMP_PER_TRAINER_TO,EMP_PER_TRAINING_FLAG,EMP_TMP_PROFILE,EMP_ENTRY_BY,EMP_REMARK,EMP_DOC_UPLOAD,EMP_SENT_EMAIL_FLAG " +
                                                " ,LOCAL_TO_SERVER,TRANS_TIME,TRANS_MODE) Values " +
                                                " (  '" + AccessText(EMP_PER_CODE) + "' , '" + AccessText(EMP_PER_PELTATIA_CODE) + "' , '" + AccessText(EMP_PER_EMPTYPE) + "' , '" + AccessText(EMP_PER_FIRST_NAME) + "' , '" + AccessText(EMP_PER_MIDDLE_NAME) + "', " +
                                                " '" + AccessText(EMP_PER_LAST_NAME) + "' , '" + AccessText(EMP_PER_FULL_NAME) + "' , '" + AccessText(EMP_PER_GENDER) + "' , '" + EMP_PER_DOB.ToString("yyyy-MM-dd") + "' , '" + AccessText(EMP_PER_MARITAL_STATUS) + "' , '" + AccessText(EMP_PER_EMAIL_OFF) + "' , '" + AccessText(EMP_PER_EMAIL_PER) + "', " +
                                                " '" + AccessText(EMP_PER_CONT_PRIM) + "' , '" + AccessText(EMP_PER_CONT_SECN) + "' , '" + AccessText(EMP_PER_EMER_CONT_PER) + "' , '" + AccessText(EMP_PER_EMER_MOBILE) + "' , '" + AccessText(EMP_PER_EMER_LANDLINE) + "' , '" + AccessText(EMP_PER_CURR_ADD) + "' , '" + AccessText(EMP_PER_PERM_ADD) + "', " +
                                                " '" + AccessText(EMP_PER_HOBBIES) + "' , '" + AccessText(EMP_PER_IDENT_MARK) + "' , '" + AccessText(EMP_PER_BLD_GRP) + "' , '" + AccessText(EMP_PER_SPEC_VSN) + "' , '" + AccessText(EMP_PER_NEAR_VISION) + "' , '" + AccessText(EMP_PER_DIST_VISION) + "' , '" + AccessText(EMP_PER_MED_ISS_DESC) + "', " +
                                                " '" + AccessText(EMP_PER_LOC_STATUS) + "',  '" + AccessText(OPRLOG) + "' , '" + AccessText(EMP_PER_TRAINER_TO) + "' , '" + AccessText(EMP_PER_TRAINING_FLAG) + "' , '" + AccessText(EMP_TMP_PROFILE) + "' , '" + AccessText(EMP_ENTRY_BY) + "' , '" + AccessText(EMP_REMARK) + "' , '" + AccessText(EMP_DOC_UPLOAD) + "' , '" + AccessText(EMP_SENT_EMAIL_FLAG) + "',1,'" + (TRANS_TIME.ToString("yyyy-MM-dd HH:mm:ss")) + "',0 );";

                                        DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);

                                        // A failed insert returns before the binary UPDATE and
                                        // before the professional stage.
                                        if (err_flag != 0)
                                        {
                                            MsgBox.Show_Hide(err_desc);
                                            return;
                                        }


                                        // This connection opens Globals.OFFlineDtl directly
                                        // through the ACE OLEDB 12.0 provider. It does not go
                                        // through FireAccess_Off, which is how the binary values
                                        // can be sent as parameters instead of as text.
                                        OleDbConnection connectionImg = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source='" + Globals.OFFlineDtl + "'");


                                        OleDbCommand cmdImg = connectionImg.CreateCommand();


                                        // This UPDATE must come after the insert, because it finds
                                        // the row by EMP_PER_CODE. Without that row it would match
                                        // nothing and no bytes would be stored.
                                        string query = " UPDATE EMPLOYEEPERSONAL SET";
                                        query += " EMP_PER_PHOTO =  @EMP_PER_PHOTO , ";
                                        query += " EMP_PER_FIRST_FING =  @capture1 , ";
                                        query += " EMP_PER_SEC_FING=  @capture2 , ";
                                        query += " EMP_PER_THIRED_FING=  @capture3 , ";
                                        query += " EMP_PER_FOURTH_FING=  @capture4 , ";
                                        query += " EMP_PER_FIFTH_FING=  @capture5 ";

                                        query += " WHERE EMP_PER_CODE = @EMP_PER_CODE";
                                        cmdImg = new OleDbCommand(query, connectionImg);
                                        // OleDb binds parameters by position, not by name. The
                                        // order of these AddWithValue calls must match the order
                                        // of the placeholders in the query: the photo, the five
                                        // fingers, and then the code. Reordering either list would
                                        // write bytes into the wrong columns.
                                        cmdImg.Parameters.AddWithValue("@EMP_PER_PHOTO", EMP_PER_PHOTO);
                                        cmdImg.Parameters.AddWithValue("@capture1", EMP_PER_FIRST_FING);
                                        cmdImg.Parameters.AddWithValue("@capture2", EMP_PER_SEC_FING);
                                        cmdImg.Parameters.AddWithValue("@capture3", EMP_PER_THIRED_FING);
                                        cmdImg.Parameters.AddWithValue("@capture4", EMP_PER_FOURTH_FING);
                                        cmdImg.Parameters.AddWithValue("@capture5", EMP_PER_FIFTH_FING);
                                        // A null code is sent as DBNull.Value instead of null. A
                                        // WHERE comparison against NULL matches no row, so in that
                                        // case nothing is updated.
                                        cmdImg.Parameters.AddWithValue("@EMP_PER_CODE", (object)EMP_PER_CODE ?? DBNull.Value);
                                        // The connection is opened only for this one statement and
                                        // closed right after. The count of affected rows that
                                        // ExecuteNonQuery returns is not used.
                                        connectionImg.Open();
                                        cmdImg.Connection = connectionImg;
                                        cmdImg.ExecuteNonQuery();
                                        connectionImg.Close();
                                    }

                                }

                                nameSync = "EMPLOYEE_PROFESSIONAL";
                                RS_Check = new Recordset();
                                RS_select = new Recordset();

                                // This query has no join, because EMPLOYEE_PROFESSIONAL already
                                // carries the line code. It is keyed on UserEmpCode directly, so
                                // it does not depend on the earlier reassignment of EmployeeNo.
                                Str = " Select EMP_PRO_PER_CODE,EMP_PRO_CODE,EMP_PRO_LINECODE_CODE,EMP_PRO_LOC_TYPECODE,EMP_PRO_LOCCODE,EMP_PRO_DEPTCODE,EMP_PRO_DESIGCODE,EMP_PRO_DOJ_PELTATIA,EMP_PRO_DOJ_CC,EMP_PRO_SCH_REST,EMP_PRO_NOMNT_LS,EMP_PRO_PME_ISSD_DT,  EMP_PRO_PME_DUE_DT,EMP_PRO_AWARDS,EMP_PRO_PENALTIES,EMP_PRO_TMP_PROFILE,EMP_PRO_PAYSCL_CODE,EMP_PRO_STATUS,EMPLOYEE_PROFESSIONAL.OPRLOG,EMP_PRO_LV_CL_AVLD,EMP_PRO_LV_RH_AVLD,EMP_PRO_TEMP_FLG,EMP_PRO_LOCKER,EMP_PRO_CNT_CR ,EMPLOYEE_PROFESSIONAL.TRANS_TIME  FROM  EMPLOYEE_PROFESSIONAL ";
                                Str = Str + " where EMP_PRO_LINECODE_CODE = " + Globals.Kiosk_Line_Code + " and EMP_PRO_PER_CODE = '" + MySqlText(UserEmpCode) + "'";
                                DAL_PRILEREN.FireSql_On_Online(Str, ref RS_select, ref rows_effected, ref err_flag, ref err_desc);
                                // A failed professional query shows the message and returns. The
                                // users and personal rows already written stay in place.
                                if (err_flag != 0)
                                {
                                    MsgBox.Show_Hide(err_desc);
                                    return;
                                }
                                // OPRLOG is not declared here. It is the variable declared with
                                // the personal fields, and it is overwritten with this row's
                                // value.
                                string EMP_PRO_PER_CODE, EMP_PRO_CODE, EMP_PRO_LINECODE_CODE, EMP_PRO_LOC_TYPECODE, EMP_PRO_LOCCODE, EMP_PRO_DEPTCODE, EMP_PRO_DESIGCODE,
                                        EMP_PRO_SCH_REST, EMP_PRO_NOMNT_LS,
                                        EMP_PRO_AWARDS, EMP_PRO_PENALTIES, EMP_PRO_TMP_PROFILE, EMP_PRO_PAYSCL_CODE, EMP_PRO_STATUS,
                                        EMP_PRO_LV_CL_AVLD, EMP_PRO_LV_RH_AVLD, EMP_PRO_TEMP_FLG, EMP_PRO_LOCKER, EMP_PRO_CNT_CR;
                                DateTime EMP_PRO_DOJ_PELTATIA, EMP_PRO_DOJ_CC, EMP_PRO_PME_ISSD_DT, EMP_PRO_PME_DUE_DT;


                                // With no online professional row, the local EMPLOYEE_PROFESSIONAL
                                // rows are left as they are.
                                if (!RS_select.EOF)
                                {

                                    EMP_PRO_PER_CODE = (string)RS_select["EMP_PRO_PER_CODE"];
                                    EMP_PRO_CODE = (string)RS_select["EMP_PRO_CODE"];
                                    // EMP_PRO_LINECODE_CODE is read as a string here, although the
                                    // WHERE clauses compare it to the line code without quotes.
                                    EMP_PRO_LINECODE_CODE = (string)RS_select["EMP_PRO_LINECODE_CODE"];
                                    EMP_PRO_LOC_TYPECODE = (string)RS_select["EMP_PRO_LOC_TYPECODE"];
                                    EMP_PRO_LOCCODE = (string)RS_select["EMP_PRO_LOCCODE"];
                                    EMP_PRO_DEPTCODE = (string)RS_select["EMP_PRO_DEPTCODE"];
                                    EMP_PRO_DESIGCODE = (string)RS_select["EMP_PRO_DESIGCODE"];
                                    EMP_PRO_DOJ_PELTATIA = (DateTime)RS_select["EMP_PRO_DOJ_PELTATIA"];
                                    EMP_PRO_DOJ_CC = (DateTime)RS_select["EMP_PRO_DOJ_CC"];
                                    EMP_PRO_SCH_REST = (string)RS_select["EMP_PRO_SCH_REST"];
                                    EMP_PRO_NOMNT_LS = (string)RS_select["EMP_PRO_NOMNT_LS"];
                                    EMP_PRO_PME_ISSD_DT = (DateTime)RS_select["EMP_PRO_PME_ISSD_DT"];
                                    EMP_PRO_PME_DUE_DT = (DateTime)RS_select["EMP_PRO_PME_DUE_DT"];
                                    EMP_PRO_AWARDS = (string)RS_select["EMP_PRO_AWARDS"];
                                    EMP_PRO_PENALTIES = (string)RS_select["EMP_PRO_PENALTIES"];
                                    EMP_PRO_TMP_PROFILE = (string)RS_select["EMP_PRO_TMP_PROFILE"];
                                    EMP_PRO_PAYSCL_CODE = (string)RS_select["EMP_PRO_PAYSCL_CODE"];
                                    EMP_PRO_STATUS = (string)RS_select["EMP_PRO_STATUS"];
                                    OPRLOG = (string)RS_select["OPRLOG"];
                                    EMP_PRO_LV_CL_AVLD = (string)RS_select["EMP_PRO_LV_CL_AVLD"];
                                    EMP_PRO_LV_RH_AVLD = (string)RS_select["EMP_PRO_LV_RH_AVLD"];
                                    EMP_PRO_TEMP_FLG = (string)RS_select["EMP_PRO_TEMP_FLG"];
                                    EMP_PRO_LOCKER = (string)RS_select["EMP_PRO_LOCKER"];
                                    EMP_PRO_CNT_CR = (string)RS_select["EMP_PRO_CNT_CR"];
                                    TRANS_TIME = (DateTime)RS_select["TRANS_TIME"];
                                    RS_Check = new Recordset();
                                    // Unlike the EMPLOYEEPERSONAL lookup, both this check and the
                                    // delete below include the line code. A local row for the same
                                    // employee under another line code is neither found nor
                                    // removed.
                                    Str = " Select  EMP_PRO_PER_CODE  FROM  EMPLOYEE_PROFESSIONAL WHERE EMP_PRO_LINECODE_CODE = " + Globals.Kiosk_Line_Code + " and EMP_PRO_PER_CODE = '" + AccessText(EMP_PRO_PER_CODE) + "'  ";
                                    DAL_PRILEREN.FireAccess_Off(Str, ref RS_Check, ref err_flag, ref err_desc);
                                    if (err_flag != 0)
                                    {
                                        MsgBox.Show_Hide(err_desc);
                                        return;
                                    }
                                    else
                                    {
                                        if (!RS_Check.EOF)
                                        {
                                            // Deletes only the row for this line code, so the
                                            // insert below does not duplicate it.
                                            Str = " DELETE FROM  EMPLOYEE_PROFESSIONAL WHERE EMP_PRO_LINECODE_CODE = " + Globals.Kiosk_Line_Code + " and EMP_PRO_PER_CODE = '" + AccessText(EMP_PRO_PER_CODE) + "'   ";
                                            DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);
                                            if (err_flag != 0)
                                            {
                                                MsgBox.Show_Hide(err_desc);
                                                return;
                                            }
                                        }
                                        // As in the users insert, dates lose their time of day and
                                        // TRANS_TIME is written as yyyy-MM-dd HH:mm:ss.
                                        // LOCAL_TO_SERVER and TRANS_MODE are 1, and
                                        // EMP_PRO_LINECODE_CODE is written quoted, as text.
                                        Str = " INSERT INTO EMPLOYEE_PROFESSIONAL (EMP_PRO_PER_CODE,EMP_PRO_CODE,EMP_PRO_LINECODE_CODE,EMP_PRO_LOC_TYPECODE,EMP_PRO_LOCCODE,EMP_PRO_DEPTCODE,EMP_PRO_DESIGCODE,EMP_PRO_DOJ_PELTATIA,EMP_PRO_DOJ_CC,EMP_PRO_SCH_REST,EMP_PRO_NOMNT_LS,EMP_PRO_PME_ISSD_DT,  EMP_PRO_PME_DUE_DT,EMP_PRO_AWARDS,EMP_PRO_PENALTIES,EMP_PRO_TMP_PROFILE,EMP_PRO_PAYSCL_CODE,EMP_PRO_STATUS,OPRLOG,EMP_PRO_LV_CL_AVLD,EMP_PRO_LV_RH_AVLD,EMP_PRO_TEMP_FLG,EMP_PRO_LOCKER,EMP_PRO_CNT_CR  ,LOCAL_TO_SERVER,TRANS_TIME,TRANS_MODE) Values " +
                                            " (  '" + AccessText(EMP_PRO_PER_CODE) + "' , '" + AccessText(EMP_PRO_CODE) + "' , '" + AccessText(EMP_PRO_LINECODE_CODE) + "' , '" + AccessText(EMP_PRO_LOC_TYPECODE) + "' , '" + AccessText(EMP_PRO_LOCCODE) + "' , '" + AccessText(EMP_PRO_DEPTCODE) + "' , '" + AccessText(EMP_PRO_DESIGCODE) + "' , '" + EMP_PRO_DOJ_PELTATIA.ToString("yyyy-MM-dd") + "' , '" + EMP_PRO_DOJ_CC.ToString("yyyy-MM-dd") + "' , '" + AccessText(EMP_PRO_SCH_REST) + "' , '" + AccessText(EMP_PRO_NOMNT_LS) + "' , '" + EMP_PRO_PME_ISSD_DT.ToString("yyyy-MM-dd") + "',  " +
                                            " '" + EMP_PRO_PME_DUE_DT.ToString("yyyy-MM-dd") + "' , '" + AccessText(EMP_PRO_AWARDS) + "' , '" + AccessText(EMP_PRO_PENALTIES) + "' , '" + AccessText(EMP_PRO_TMP_PROFILE) + "' , '" + AccessText(EMP_PRO_PAYSCL_CODE) + "' , '" + AccessText(EMP_PRO_STATUS) + "' , '" + AccessText(OPRLOG) + "' , '" + AccessText(EMP_PRO_LV_CL_AVLD) + "' , '" + AccessText(EMP_PRO_LV_RH_AVLD) + "' , '" + AccessText(EMP_PRO_TEMP_FLG) + "' , '" + AccessText(EMP_PRO_LOCKER) + "' , '" + AccessText(EMP_PRO_CNT_CR) + "',1,'" + TRANS_TIME.ToString("yyyy-MM-dd HH:mm:ss") + "',1 );";

                                        // A failure here leaves the local professional row
                                        // deleted, because the delete above has already run.
                                        DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);

                                        if (err_flag != 0)
                                        {
                                            MsgBox.Show_Hide(err_desc);
                                            return;
                                        }

                                    }
                                }
                                // Lets pending window messages run once the three stages have
                                // finished.
                                Application.DoEvents();

                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Refreshes only the five fingerprint templates of one employee. The employee is found by
        /// EMP_PER_PELTATIA_CODE rather than EMP_PER_CODE, and the photo and every other local
        /// column stay as they are. A null or empty number does nothing and leaves CheckFinger
        /// unchanged.
        /// </summary>
        public void EmployeeFingerSync(string EmployeeNo)
        {

            if (!string.IsNullOrEmpty(EmployeeNo))
            {

                RS_Check = new Recordset();
                byte[] EMP_PER_PHOTO = new byte[0];
                byte[] EMP_PER_FIRST_FING = new byte[0];
                byte[] EMP_PER_SEC_FING = new byte[0];
                byte[] EMP_PER_THIRED_FING = new byte[0];
                byte[] EMP_PER_FOURTH_FING = new byte[0];
                byte[] EMP_PER_FIFTH_FING = new byte[0];

                RS_select = new Recordset();
                // Only the five fingerprint columns are read, as utf8 text. The join keeps the
                // query limited to employees with a professional row on this kiosk's line code.
                Str = " Select CONVERT(EMP_PER_FIRST_FING USING utf8) as EMP_PER_FIRST_FING,  CONVERT(EMP_PER_SEC_FING USING utf8) as EMP_PER_SEC_FING,  CONVERT(EMP_PER_THIRED_FING USING utf8) as EMP_PER_THIRED_FING,  CONVERT(EMP_PER_FOURTH_FING USING utf8) as EMP_PER_FOURTH_FING,  CONVERT(EMP_PER_FIFTH_FING USING utf8) as EMP_PER_FIFTH_FING   FROM  EMPLOYEEPERSONAL INNER JOIN  EMPLOYEE_PROFESSIONAL ON EMP_PER_CODE = EMP_PRO_PER_CODE     ";
                // The key here is EMP_PER_PELTATIA_CODE, escaped with MySqlText, so the caller
                // passes that code rather than a login or EMP_PER_CODE.
                Str = Str + "  where EMP_PRO_LINECODE_CODE = " + Globals.Kiosk_Line_Code + " and EMP_PER_PELTATIA_CODE = '" + MySqlText(EmployeeNo) + "'";
                DAL_PRILEREN.FireSql_On_Online(Str, ref RS_select, ref rows_effected, ref err_flag, ref err_desc);
                // On a failed online query, the message is shown and the method returns before
                // CheckFinger is set.
                if (err_flag != 0)
                {
                    MsgBox.Show_Hide(err_desc);
                    return;
                }

                // If no online row matches, no local column is touched and CheckFinger stays as it
                // was.
                if (!RS_select.EOF)
                {
                    string EMP_PER_FIRST_FING1 = (string)RS_select["EMP_PER_FIRST_FING"];
                    string EMP_PER_SEC_FING1 = (string)RS_select["EMP_PER_SEC_FING"];
                    string EMP_PER_THIRED_FING1 = (string)RS_select["EMP_PER_THIRED_FING"];
                    string EMP_PER_FOURTH_FING1 = (string)RS_select["EMP_PER_FOURTH_FING"];
                    string EMP_PER_FIFTH_FING1 = (string)RS_select["EMP_PER_FIFTH_FING"];

                    EMP_PER_PHOTO = new byte[0];
                    EMP_PER_FIRST_FING = new byte[0];
                    EMP_PER_SEC_FING = new byte[0];
                    EMP_PER_THIRED_FING = new byte[0];
                    EMP_PER_FOURTH_FING = new byte[0];
                    EMP_PER_FIFTH_FING = new byte[0];

                    // The same base64 rule applies as in EmployeeSync. A finger whose text fails
                    // IsBase64 is written as a zero-length value, which clears that finger
                    // locally.
                    if (IsBase64(EMP_PER_FIRST_FING1.ToString()))
                        EMP_PER_FIRST_FING = Convert.FromBase64String(EMP_PER_FIRST_FING1.ToString());

                    if (IsBase64(EMP_PER_SEC_FING1.ToString()))
                        EMP_PER_SEC_FING = Convert.FromBase64String(EMP_PER_SEC_FING1.ToString());

                    if (IsBase64(EMP_PER_THIRED_FING1.ToString()))
                        EMP_PER_THIRED_FING = Convert.FromBase64String(EMP_PER_THIRED_FING1.ToString());

                    if (IsBase64(EMP_PER_FOURTH_FING1.ToString()))
                        EMP_PER_FOURTH_FING = Convert.FromBase64String(EMP_PER_FOURTH_FING1.ToString());

                    if (IsBase64(EMP_PER_FIFTH_FING1.ToString()))
                        EMP_PER_FIFTH_FING = Convert.FromBase64String(EMP_PER_FIFTH_FING1.ToString());


                    OleDbConnection connectionImg = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source='" + Globals.OFFlineDtl + "'");


                    OleDbCommand cmdImg = connectionImg.CreateCommand();


                    // Only the five finger columns are in the SET list, so the photo and every
                    // text column in the local row keep their values.
                    string query = " UPDATE EMPLOYEEPERSONAL SET";



                    query += " EMP_PER_FIRST_FING =  @capture1 , ";
                    query += " EMP_PER_SEC_FING=  @capture2 , ";
                    query += " EMP_PER_THIRED_FING=  @capture3 , ";
                    query += " EMP_PER_FOURTH_FING=  @capture4 , ";
                    query += " EMP_PER_FIFTH_FING=  @capture5 ";

                    // The local row is matched by the same EMP_PER_PELTATIA_CODE used online. The
                    // value is passed as a parameter, so it is not escaped.
                    query += " WHERE EMP_PER_PELTATIA_CODE = @EmployeeNo";
                    cmdImg = new OleDbCommand(query, connectionImg);

                    // OleDb binds by position, so these five fingers and then EmployeeNo must stay
                    // in the same order as the placeholders in the query.
                    cmdImg.Parameters.AddWithValue("@capture1", EMP_PER_FIRST_FING);
                    cmdImg.Parameters.AddWithValue("@capture2", EMP_PER_SEC_FING);
                    cmdImg.Parameters.AddWithValue("@capture3", EMP_PER_THIRED_FING);
                    cmdImg.Parameters.AddWithValue("@capture4", EMP_PER_FOURTH_FING);
                    cmdImg.Parameters.AddWithValue("@capture5", EMP_PER_FIFTH_FING);
                    cmdImg.Parameters.AddWithValue("@EmployeeNo", EmployeeNo);
                    connectionImg.Open();
                    cmdImg.Connection = connectionImg;
                    // The count of affected rows is ignored. CheckFinger becomes 1 once the
                    // command runs, even if no local row had this code.
                    cmdImg.ExecuteNonQuery();
                    connectionImg.Close();
                    CheckFinger = 1;
                }

            }
        }




        /// <summary>
        /// Makes a value fit inside a single-quoted MySQL literal. Null becomes an empty string,
        /// and MySqlHelper.EscapeString backslash-escapes quotes and backslashes, so O'Neil becomes
        /// O\'Neil.
        /// </summary>
        private static string MySqlText(string value)
        {
            return value == null ? "" : MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// Makes a value fit inside a single-quoted literal in the local database by doubling each
        /// single quote, so O'Neil becomes O''Neil. Null becomes an empty string, so the column
        /// gets '' rather than NULL.
        /// </summary>
        private static string AccessText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Starts a full sync only when the employee number box is empty. Otherwise it asks the
        /// user to clear the box first.
        /// </summary>
        private void BtnSync_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtUserID.Text))
            {
                lblSyncTable.Text = "Please wait for Second ";
                // The ID box and both login buttons stay disabled for the whole sync. They are
                // re-enabled on both branches below.
                txtUserID.Enabled = false;
                btnBiometric.Enabled = false;
                BtnLogin.Enabled = false;
                // Common.StopSync is called before the network check, so it runs whether or not
                // the sync then goes ahead.
                KIOSK.CS.Common.StopSync();
                // The reachability check uses Globals.SiteURL. Its result is stored in the
                // IsNetworkAvailable field, which decides between a full sync and the offline
                // message.
                IsNetworkAvailable = cn.GetIsNetworkAvailable_withapi(Globals.SiteURL);
                if (IsNetworkAvailable)
                {
                    // DoSync is called directly from this click handler, so the controls are
                    // re-enabled only after it returns. KioskDetails runs last.
                    DoSync();
                    txtUserID.Enabled = true;
                    btnBiometric.Enabled = true;
                    BtnLogin.Enabled = true;
                    lblSyncTable.Text = "";
                    KioskDetails();
                }
                else
                {
                    // Without a network, the controls are restored at once and DoSync and
                    // KioskDetails are not called.
                    txtUserID.Enabled = true;
                    btnBiometric.Enabled = true;
                    BtnLogin.Enabled = true;
                    lblSyncTable.Text = "";
                    // Lets the form process the cleared label before the offline message replaces
                    // it.
                    Application.DoEvents();
                    lblSyncTable.Text = "Internet not available or syncing is not responding ";
                }
            }
            else
            {
                // The message box is the only result when an employee number is entered. No
                // controls are changed.
                MsgBox.Show_Hide("Remove Employee No. then start sync");
            }
        }

    }
}
