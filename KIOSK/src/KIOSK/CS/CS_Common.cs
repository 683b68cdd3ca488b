/*
 * Provides the kiosk's shared helper operations: loading machine details into Globals, checking
 * connectivity by ping and by an API test call, reading the server's clock, looking up employees
 * and fingerprints, managing sign ON and sign OFF records, and starting or stopping helper
 * programs. Most SQL is built as text with SqlEscape and SqlNumber, then sent through Select or
 * Fire. These go to the server API when Globals.MODE is true and to the kiosk's Access store when
 * it is false. Sign ON and sign OFF codes, dates and statuses are kept in Globals. The update
 * methods rely on them, so ChkSignonPending, ChkSignOffPending, Def_Val_ONSignON or
 * Def_Val_ONSignoff must run first to set the session's record. The static ErrFlag and ErrDesc
 * hold the outcome of the last DAL call made through them, and every instance shares them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using RALBERO;
using Conevrt_JSON;
using KIOSK;
using KIOSK.BLL;
using KIOSK.DAL;
using System.Net.Http;

namespace KIOSK.CS
{
    /// <summary>
    /// Returns null for every code page number and name, which under the EncodingProvider contract
    /// means this provider supplies no encoding, so lookups fall through to other registered
    /// providers or the built-in encodings.
    /// </summary>
    public sealed class CodePagesEncodingProvider : EncodingProvider
    {
        public override Encoding GetEncoding(int codepage)
        {
            return null;
        }

        public override Encoding GetEncoding(string name)
        {
            return null;
        }
    }
    /// <summary>
    /// Mixes static state, shared by all instances (Location, lines, ErrFlag, ErrDesc, _p), with
    /// per-instance state (CrDate, rowEffected, Sql_Str, IsInternetcon, i). Methods that pass ref
    /// ErrFlag or ref ErrDesc therefore overwrite values another instance may later read.
    /// </summary>
    public class Common
    {
        /// <summary>
        /// Evaluated once when the type is first used; the log file, the ldb folder and
        /// MachineDetails.txt are all resolved under this folder.
        /// </summary>
        public static string Location = Application.StartupPath;
        private static byte[] Weight_Char = new byte[17];
        private static string ErrDesc = "";
        public static double GetBA_Min_Value = 0;
        /// <summary>
        /// Starts as two blank entries so lines[0] exists and trims to empty; GetMachineDetails
        /// treats that as "no machine details" when the file is absent.
        /// </summary>
        public static string[] lines = { " ", " " };

        /// <summary>
        /// Nonzero after a DAL call means that call failed; several methods read it right after
        /// passing it by ref.
        /// </summary>
        public static Byte ErrFlag = 0;


        /// <summary>
        /// The keyboard process last started by StartOSK, StartOSKN or StartOSKU; each start
        /// replaces the reference.
        /// </summary>
        private static Process _p = null;

        private static Bitmap ClonnedImage;
        private static Bitmap ClonnedImage_Man;
        private static byte Digitizer_Type;
        private static byte STX;
        private static byte ETX;
        private static byte ACK;
        private static byte Port_No;
        private static SerialPort SerialPort1;
        private static byte Data_Byte;
        private static string weight_name;
        private static string weight_name1;
        private string operator_log;
        private DateTime CrDate;

        [DllImport("user32.dll", EntryPoint = "PostMessage", SetLastError = true)]
        private static extern bool PostMessage(IntPtr hWnd, uint Msg, UIntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", EntryPoint = "FindWindow", CharSet = CharSet.Unicode)]
        private static extern IntPtr FindWindow(string sClassName, string sAppName);

        [DllImport("user32.dll", EntryPoint = "FindWindowEx", CharSet = CharSet.Unicode)]
        private static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

        /// <summary>
        /// Holds the result of the ping-plus-API check made in GetMachineDetails; it does not
        /// change Globals.MODE.
        /// </summary>
        private bool IsNetworkAvailable = false;
        private Recordset Rs_SELECT = new Recordset();
        private string Sql_Str = "";
        /// <summary>
        /// Affected-row buffer shared by Fire, Select and Update_Statement; Fire zeroes it before
        /// each call so a DAL call that never sets it reads as 0 rows.
        /// </summary>
        private int rowEffected = 0;
        private byte row_Effected = 0;
        private string Err_Desc = "";
        public byte SuccessFlag = 0;

        /// <summary>
        /// Loop state for the ping methods, kept on the instance; each method resets both before
        /// its loop.
        /// </summary>
        bool IsInternetcon = false;
        int i = 0;

        /// <summary>
        /// Doubles backslashes, then single quotes, so text fits inside a quoted SQL literal:
        /// O'Neil\A becomes O''Neil\\A. Null is returned unchanged, and concatenation then adds
        /// nothing between the quotes.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? value : value.Replace("\\", "\\\\").Replace("'", "''");
        }

        #region GetMachineDetails

        /// <summary>
        /// Appends one line of the form "Text : At :&lt;local time&gt;" to SyncErrorLogFile.text in
        /// the startup folder. Every exception is swallowed, so a logging failure never reaches the
        /// caller.
        /// </summary>
        public void WriteLog(string Text)
        {
            try
            {
                string logfile = Location + "\\SyncErrorLogFile.text";
                if (!File.Exists(logfile))
                {
                    File.Create(logfile).Dispose();
                }
                File.AppendAllText(logfile, "" + Text + " : " + "At :" + System.DateTime.Now.ToString() + System.Environment.NewLine);
            }
            catch { }
        }
        // The time of the last offline data sync (ldb\OfflTrnUpdTm.txt), read back by SignON_OFF.
        public static void WriteTimeFile(DateTime Time)
        {
            // A no-op when the folder exists; without it WriteAllText would throw on a first run
            // where ldb is missing.
            Directory.CreateDirectory(Location + "\\ldb");
            // Overwrites the file each time, so it holds only the most recent sync time.
            File.WriteAllText(Location + "\\ldb\\OfflTrnUpdTm.txt", Time.ToString("yyyy-MM-dd HH:mm:ss"));
        }
        /// <summary>
        /// Refreshes Globals, probes connectivity, then loads MachineDetails.txt into Globals. It
        /// must run before make_user_log, which reads Globals.MachineDtl[0].
        /// </summary>
        public void GetMachineDetails()
        {
            Globals.Refresh();
            // Uses the sync API test as well as the ping vote. This records availability and
            // copies MODE into MODE_fix, but leaves MODE as it was.
            IsNetworkAvailable = GetIsNetworkAvailable_withapi(Globals.SiteURL);
            // Both branches assign Globals.MODE the value it already holds, so the mode is
            // unchanged here.
            if (Globals.MODE == false)
            {
                Globals.MODE = false;
            }
            else
                Globals.MODE = true;
            string textFilePath = Location + "\\MachineDetails.txt";
            // When the file is missing, lines keeps whatever it held before (the two blanks at
            // start-up), which leads to the message below.
            if (File.Exists(textFilePath))
                lines = File.ReadAllLines(textFilePath);

            if (lines[0].ToString().Trim() != "")
            {
                Globals.MachineDtl = lines;
                Globals.OFFlineDtl = Application.StartupPath + "\\ldb\\" + "KioskDB.mdb";
                // Getting Ip Address of the machine and setting to Global

                Globals.MachineIPAddress = Dns.GetHostEntry(Dns.GetHostName()).AddressList.First(x => x.AddressFamily == AddressFamily.InterNetwork).ToString();

            }
            else
            {
                MessageBox.Show(textFilePath + "Machine Details file not found 1 !");
            }
        }
        #endregion
        #region make_user_log
        /// <summary>
        /// Builds "&lt;yyMMdd HH:mm&gt;_Kiosk_&lt;MachineDtl[0]&gt;_&lt;LoggedInEmployee&gt;" from
        /// the server date, or the local clock when the server gives none. For machine K1 and
        /// employee E5 the tail is "_Kiosk_K1_E5". Trim removes only outer spaces.
        /// </summary>
        public void make_user_log(out string user_log)
        {
            CrDate = new DateTime();
            CrDate = GetCrDate();
            user_log = CrDate.ToString("yyMMdd HH:mm");
            user_log = user_log + "_Kiosk_" + Globals.MachineDtl[0].ToString();
            user_log = user_log + "_" + Globals.LoggedInEmployee;
            user_log = user_log.Trim();

        }

        #endregion
        #region GetIsNetworkAvailable
        /// <summary>
        /// Pings three times, even after an early success. A non-success status or an exception
        /// counts as a failure, and two or more failures give false. Example: success, timeout,
        /// success gives FailedCount 1, so the result is true.
        /// </summary>
        public bool GetIsNetworkAvailable(string URL)
        {

            IsInternetcon = false;
            i = 0;
            int FailedCount = 0;

            while (i < 3)
            {
                try
                {
                    IsInternetcon = new System.Net.NetworkInformation.Ping().Send(URL).Status == IPStatus.Success;
                    if (IsInternetcon == false)
                        FailedCount++;
                }
                catch 
                {
                    FailedCount++;
                }
                i++;
            }

            if (FailedCount >= 2)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Runs the same three-ping vote, then requires the sync API's gettest call to return a 2xx
        /// status. True needs both. Any exception, including an unreachable API, gives false.
        /// </summary>
        public bool GetIsNetworkAvailable_withapi(string URL)
        {
            try
            {



                IsInternetcon = false;
                i = 0;
                int FailedCount = 0;

                while (i < 3)
                {
                    try
                    {
                        IsInternetcon = new System.Net.NetworkInformation.Ping().Send(URL).Status == IPStatus.Success;
                        if (IsInternetcon == false)
                            FailedCount++;
                    }
                    catch
                    {
                        FailedCount++;
                    }
                    i++;
                }

                if (FailedCount >= 2)
                {
                    // MODE_fix is copied from MODE on the ping-failure path and after either HTTP
                    // result, but not when an exception reaches the outer catch.
                    Globals.MODE_fix = Globals.MODE;
                    return false;
                }

                string APITYPE = Globals.GetAPIURLSYNC();
                string APIName = "gettest";
                DataSet dataSet = new DataSet();

                HttpClient client = new HttpClient();

                // Result blocks the calling thread until the response arrives or HttpClient's
                // timeout expires.
                HttpResponseMessage respons = (HttpResponseMessage)client.GetAsync(APITYPE + APIName).Result;

                if (respons.IsSuccessStatusCode)
                {
                    Globals.MODE_fix = Globals.MODE;
                    return true;
                }
                else
                {
                    Globals.MODE_fix = Globals.MODE;
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// A single ping with no vote; an exception such as an unresolvable host is reported as
        /// unavailable.
        /// </summary>
        public bool GetIsNetworkAvailable_single(string URL)
        {
            IsInternetcon = false;
            try
            {
                IsInternetcon = new System.Net.NetworkInformation.Ping().Send(URL).Status == IPStatus.Success;
            }
            catch
            {
                IsInternetcon = false;
            }

            return IsInternetcon;
        }
        #endregion

        #region GetCrDate
        /// <summary>
        /// Asks the LOGIN API's GetDate for the server time and parses the JSON body with
        /// jsonToDataSet. It returns the "response" value of the first row of the first table once
        /// a rootNode table exists. Every other outcome returns the local clock, so callers cannot
        /// tell server time from local time.
        /// </summary>
        public DateTime GetCrDate()
        {
            string CrDate = "";


            try
            {
                {
                    DataSet dataSet = new DataSet();
                    RALBERO.Recordset RsDep = new Recordset();
                    RALBERO.Recordset RsDepnew = new Recordset();

                    string APITYPE = "LOGIN";

                    string APIName = "GetDate";
                    byte[] response;
                    DataSet dataSetnew = new DataSet();
                    string rawResponse = "";

                    Dictionary<string, object> headers = new Dictionary<string, object>();

                    HttpClient client = new HttpClient();
                    HttpResponseMessage respons = (HttpResponseMessage)client.GetAsync(DAL_PRILEREN.GetAPIURL(APITYPE) + "/" + APIName).Result;


                    // On a non-success status rawResponse stays empty and is still parsed. If that
                    // throws, or no rootNode table results, the local clock is returned.
                    if (respons.IsSuccessStatusCode)
                    {
                        response = respons.Content.ReadAsByteArrayAsync().Result;
                        rawResponse = Encoding.UTF8.GetString(response, 0, response.Length);
                    }

                    dataSetnew = CommonFunctionJSON.jsonToDataSet(rawResponse);

                    if (dataSetnew.Tables.Contains("rootNode") == true)
                    {
                        CrDate = dataSetnew.Tables[0].Rows[0]["response"].ToString();
                        // Convert.ToDateTime parses with the current culture, and a value it
                        // cannot parse falls to the catch and the local clock.
                        return Convert.ToDateTime(CrDate);
                    }

                    return DateTime.Now;
                }


            }
            catch
            {
                return DateTime.Now;
            }
        }
        #endregion
        #region SetLineLocation

        /// <summary>
        /// Runs three lookups in order: a users row whose USER_EMP_CODE equals UserId, then that
        /// employee's EMPLOYEEPERSONAL row, then its EMPLOYEE_PROFESSIONAL line and location codes.
        /// The first stage that errors or finds no row sets Err_Flag to 1, stops the chain and
        /// leaves the three codes as the caller passed them.
        /// </summary>
        public static void Get_User_Line_Location_Detail(string UserId, ref Int16 Line_Code, ref Int16 Location_Type_Code,
                            ref Int16 Location_Code, ref string EmployeeCode, ref Byte Err_Flag, ref string Err_Desc)
        {
            Recordset Rs_Get_User_Line_Location_Detail = new Recordset();
            string Sql_Str = "";
            string Emp_Per_Code = "";

            // SetLineLocation passes the static ErrFlag and ErrDesc as Err_Flag and Err_Desc, so
            // the two alias. This reset then also clears ErrFlag before the first query.
            Err_Flag = 0;
            EmployeeCode = "";

            Sql_Str = "Select USER_LOGIN,USER_EMP_CODE from " + "users " +
                      "   where USER_EMP_CODE='" + SqlEscape(UserId) + "'";



            DAL_PRILEREN.Execute_SQL(Sql_Str, ref Rs_Get_User_Line_Location_Detail, ref ErrFlag, ref ErrDesc);
            if (ErrFlag != 0)
            {
                Err_Flag = 1; Err_Desc = ErrDesc;
            }
            else if (Rs_Get_User_Line_Location_Detail.EOF)
            {
                Err_Flag = 1; Err_Desc = "This user does not exists";
            }
            else
            {
                Emp_Per_Code = (string)Rs_Get_User_Line_Location_Detail["USER_EMP_CODE"];
                EmployeeCode = Emp_Per_Code;
                Sql_Str = "Select EMP_PER_CODE from " + "EMPLOYEEPERSONAL " +
                          "where EMP_PER_CODE='" + SqlEscape(Emp_Per_Code) + "'";

                // A fresh Recordset for each query, so a failed query cannot leave the previous
                // stage's row to be read.
                Rs_Get_User_Line_Location_Detail = new Recordset();
                DAL_PRILEREN.Execute_SQL(Sql_Str, ref Rs_Get_User_Line_Location_Detail, ref ErrFlag, ref ErrDesc);
                if (ErrFlag != 0)
                {
                    Err_Flag = 1; Err_Desc = ErrDesc;
                }
                else if (Rs_Get_User_Line_Location_Detail.EOF)
                {
                    Err_Flag = 1; Err_Desc = "This employee does not exists";
                }
                else
                {
                    Sql_Str = "Select EMP_PRO_LINECODE_CODE,EMP_PRO_LOC_TYPECODE,EMP_PRO_LOCCODE from " + "EMPLOYEE_PROFESSIONAL " +
                              "where EMP_PRO_PER_CODE='" + SqlEscape(Emp_Per_Code) + "'";

                    Rs_Get_User_Line_Location_Detail = new Recordset();
                    DAL_PRILEREN.Execute_SQL(Sql_Str, ref Rs_Get_User_Line_Location_Detail, ref ErrFlag, ref ErrDesc);
                    if (ErrFlag != 0)
                    {
                        Err_Flag = 1; Err_Desc = ErrDesc;
                    }
                    else if (Rs_Get_User_Line_Location_Detail.EOF)
                    {
                        Err_Flag = 1; Err_Desc = "This employee does not exists";
                    }
                    else
                    {
                        Line_Code = (Int16)Rs_Get_User_Line_Location_Detail["EMP_PRO_LINECODE_CODE"];
                        Location_Type_Code = (Int16)Rs_Get_User_Line_Location_Detail["EMP_PRO_LOC_TYPECODE"];
                        Location_Code = (Int16)Rs_Get_User_Line_Location_Detail["EMP_PRO_LOCCODE"];
                    }
                }
            }
        }
        /// <summary>
        /// Copies the employee's line, location type and location codes into Globals only when the
        /// lookup succeeds. Successflag is 1 on success and 0 otherwise, and Globals is untouched
        /// on failure.
        /// </summary>
        public void SetLineLocation(string EmpCode, ref Byte Successflag)
        {
            Int16 Line_Code = 0;
            Int16 Location_Type_Code = 0;
            Int16 Location_Code = 0;
            string EmployeeCode = "";



            Get_User_Line_Location_Detail(EmpCode, ref Line_Code, ref Location_Type_Code, ref Location_Code, ref EmployeeCode, ref ErrFlag, ref ErrDesc);
            // ErrFlag is a byte, so the else-if below covers exactly the remaining case, 0.
            if (ErrFlag > 0)
            {
                Successflag = 0;
            }
            else if (ErrFlag == 0)
            {

                Globals.Line_Code = Line_Code;
                Globals.Location_Type_Code = Location_Type_Code;
                Globals.Location_Code = Location_Code;

                Successflag = 1;

            }
        }
        #endregion

        /// <summary>
        /// Reads today's active roster duty (RT_STATUS 1, RT_FLAG 0) from the server. The date
        /// filter uses the database's CURRENT_DATE, not CrDate. On error DutyNo becomes "0". When
        /// no row matches, DutyNo and Globals keep their previous values.
        /// </summary>
        public void GetDutyNo(string EmpCode, ref string DutyNo)
        {
            CrDate = GetCrDate();
            Recordset RS_GetDuty = new Recordset();
            // Turns an HHMM number into "HH:MM": 830 is padded to "0830", LEFT gives "08",
            // RIGHT(830,2) gives "30", and the result is "08:30".
            Sql_Str = "select  RT_DUTYNO,CONCAT( LEFT(LPAD( RT_FROM_START_TM,4,'0'),2) , ':' , RIGHT(RT_FROM_START_TM,2)) as fromtime from TO_ROSTER where RT_EMPLOYEE_CODE = '" + SqlEscape(EmpCode) + "' and RT_TRAN_DATE = DATE_FORMAT(CURRENT_DATE,'%Y-%m-%d') and RT_STATUS = 1 and RT_FLAG = 0 ";
            DAL_PRILEREN.Execute_SQL(Sql_Str, ref RS_GetDuty, ref ErrFlag, ref ErrDesc);

            if (ErrFlag > 0)
            {

                DutyNo = "0";
                Globals.DutyNo = DutyNo;
            }
            else if (!RS_GetDuty.EOF)
            {
                DutyNo = RS_GetDuty["RT_DUTYNO"].ToString();
                Globals.DutyNo = DutyNo;
                Globals.Duty_StartTime = (DateTime)RS_GetDuty["fromtime"];
            }
        }


        /// <summary>
        /// Runs the query through Execute_SQL_Base and reports only through ErrFlag and ErrDesc.
        /// Exceptions are swallowed, leaving Rs and the flags as the DAL left them.
        /// </summary>
        public void GetData(string Sql_Str, ref RALBERO.Recordset RS_DEFULT, ref byte ErrFlag, ref string ErrDesc)
        {
            try
            {
                DAL_PRILEREN.Execute_SQL_Base(Sql_Str, ref RS_DEFULT, ref ErrFlag, ref ErrDesc);

                if (ErrFlag > 0)
                {
                    if (ErrFlag == 9)
                        return;
                }
            }
            catch (Exception) { }

        }

        /// <summary>
        /// Always reads the offline Access store through FireAccess_Off, whatever Globals.MODE is.
        /// </summary>
        public void GetData_access(string Sql_Str, ref RALBERO.Recordset RS_DEFULT, ref byte ErrFlag, ref string ErrDesc)
        {
            DAL_PRILEREN.FireAccess_Off(Sql_Str, ref RS_DEFULT, ref ErrFlag, ref ErrDesc);
        }

        /// <summary>
        /// Same as GetData_access, but goes through FireAccess_Off_kiosk.
        /// </summary>
        public void GetData_access_kiosk(string Sql_Str, ref RALBERO.Recordset RS_DEFULT, ref byte ErrFlag, ref string ErrDesc)
        {
            DAL_PRILEREN.FireAccess_Off_kiosk(Sql_Str, ref RS_DEFULT, ref ErrFlag, ref ErrDesc);
        }

        // Runs an online update statement through the API.
        public void Update_Statement(string Sql_Str, ref byte ErrFlag)
        {
            // The row count lands in the instance's rowEffected and the error text in Err_Desc;
            // only the flag reaches the caller.
            DAL_PRILEREN.FireSql_On(Sql_Str, ref rowEffected, ref ErrFlag, ref Err_Desc);
        }

        // The API half of GetIsNetworkAvailable_withapi: the sync API's gettest answers, no ping.
        public bool GetIsNetworkAvailableByOnlyapi(string URL)
        {
            try
            {
                HttpClient client = new HttpClient();
                HttpResponseMessage respons = client.GetAsync(Globals.GetAPIURLSYNC() + "gettest").Result;
                return respons.IsSuccessStatusCode;
            }
            catch
            {
                return false;
            }
        }

        #region OpenForm
        public void OpenFormChk(string FormName, ref bool IsOpen)
        {
            // OpenForms is indexed by Form.Name, so the check matches the form's Name property,
            // not its caption.
            IsOpen = Application.OpenForms[FormName] != null;
        }

        public void OpenFormClose(string FormName)
        {
            // Closes and disposes only the first open form with that Name.
            Form frm = Application.OpenForms[FormName];
            if (frm != null)
            {
                frm.Close();
                frm.Dispose();
            }
        }
        #endregion

        #region Employee, sign ON and sign OFF records
        // Online the query goes to the server through the API, offline to the kiosk's Access store.
        private void Select(string Sql, ref Recordset Rs, ref byte Err_Flag, ref string Err_Desc)
        {
            // Replaces the caller's Recordset, so rows from an earlier query are never read back
            // by mistake.
            Rs = new Recordset();
            // MODE is read on every call, so a check() between building and running SQL can switch
            // the target.
            if (Globals.MODE) DAL_PRILEREN.FireSql_On(Sql, ref Rs, ref rowEffected, ref Err_Flag, ref Err_Desc);
            else DAL_PRILEREN.FireAccess_Off(Sql, ref Rs, ref Err_Flag, ref Err_Desc);
        }

        private int Fire(string Sql, ref byte Err_Flag)
        {
            rowEffected = 0;
            if (Globals.MODE) DAL_PRILEREN.FireSql_On(Sql, ref rowEffected, ref Err_Flag, ref Err_Desc);
            else DAL_PRILEREN.FireAccess_Off(Sql, ref rowEffected, ref Err_Flag, ref Err_Desc);
            // The count the DAL wrote; callers treat more than 0 rows together with ErrFlag 0 as
            // success.
            return rowEffected;
        }

        public static string SqlDate(DateTime Date)
        {
            // Online (MySQL) a date literal is 'yyyy-MM-dd', and offline (Access) it is
            // #yyyy-MM-dd#. The string must therefore be run in the same mode it was built in.
            return Globals.MODE ? "'" + Date.ToString("yyyy-MM-dd") + "'" : "#" + Date.ToString("yyyy-MM-dd") + "#";
        }

        /// <summary>
        /// Users are joined to their personal, professional and designation rows with inner joins,
        /// so a user missing any of those is not returned. LINE and LOCATION use left joins, so
        /// Line and Location come back empty when unset. Access needs the nested parentheses to
        /// chain several joins. Each caller appends a clause starting with "where", and the
        /// trailing space keeps the text apart.
        /// </summary>
        private const string EmpSql = "select EMP_PER_CODE, EMP_PER_PELTATIA_CODE, USER_ACTIVE, EMP_PRO_LINECODE_CODE, EMP_PRO_LOC_TYPECODE, EMP_PRO_LOCCODE, DESIG_TYPE, DESIG_NAME, " +
            "EMP_PER_FULL_NAME AS NAME, EMP_PER_PHOTO AS PHOTO, EMP_PRO_PME_DUE_DT, EMP_PRO_SCH_REST, EMP_PRO_NOMNT_LS, EMP_COMP_VALIDITY_EXPR_DATE, LINE_NAME AS Line, LOC_NAME AS Location " +
            "from ((((users inner join EMPLOYEEPERSONAL on EMP_PER_CODE = USER_EMP_CODE) inner join EMPLOYEE_PROFESSIONAL on EMP_PRO_PER_CODE = EMP_PER_CODE) " +
            "inner join DESIGNATION on DESIG_CODE = EMP_PRO_DESIGCODE) left join LINE on LINE_CODE = EMP_PRO_LINECODE_CODE) left join LOCATION on LOC_CODE = EMP_PRO_LOCCODE ";

        // The login (employee number) typed at the kiosk, looked up in the offline store.
        public void GetUserDetails(string UserLogin, ref Recordset Rs, ref byte Err_Flag, ref string Err_Desc)
        {
            // Always queries the offline store, whatever Globals.MODE is.
            Rs = new Recordset();
            DAL_PRILEREN.FireAccess_Off(EmpSql + "where USER_LOGIN = '" + SqlEscape(UserLogin) + "'", ref Rs, ref Err_Flag, ref Err_Desc);
        }

        public void GetUserDetails_Online(string UserLogin, ref Recordset Rs, ref byte Err_Flag, ref string Err_Desc)
        {
            Rs = new Recordset();
            // Always queries the server through FireSql_On_Online, whatever Globals.MODE is.
            DAL_PRILEREN.FireSql_On_Online(EmpSql + "where USER_LOGIN = '" + SqlEscape(UserLogin) + "'", ref Rs, ref Err_Flag, ref Err_Desc);
        }

        public void GetEmpDetails(string EmpCode, ref Recordset Rs, ref byte Err_Flag, ref string Err_Desc)
        {
            Select(EmpSql + "where EMP_PER_CODE = '" + SqlEscape(EmpCode) + "'", ref Rs, ref Err_Flag, ref Err_Desc);
        }

        public void GetOtherEmpDetails(string EmpCode, ref Recordset Rs, ref byte Err_Flag, ref string Err_Desc)
        {
            Select("select EMP_PER_FULL_NAME, EMP_PER_PELTATIA_CODE from EMPLOYEEPERSONAL where EMP_PER_CODE = '" + SqlEscape(EmpCode) + "'", ref Rs, ref Err_Flag, ref Err_Desc);
        }

        public void GetGenricDetails(short Code, int TypeCode, ref Recordset Rs, ref byte Err_Flag, ref string Err_Desc)
        {
            // Code and TypeCode are numeric types, so they go into the SQL unquoted and hold only
            // digits and a sign.
            Select("select GEN_TYPE_DTL_CODE, GEN_TYPE_DTL_NAME from GENERIC_TYPE_DTL where GEN_TYPE_DTL_CODE = " + Code + " and GEN_TYPE_CODE = " + TypeCode, ref Rs, ref Err_Flag, ref Err_Desc);
        }

        public void GetLoadSignon_Data(ref Recordset Rs, ref byte Err_Flag, ref string Err_Desc)
        {
            // Loads the logged-in employee's details; GetLoadSignOFF_Data below does the same.
            GetEmpDetails(Globals.LoggedInEmployee, ref Rs, ref Err_Flag, ref Err_Desc);
        }

        public void GetLoadSignOFF_Data(ref Recordset Rs, ref byte Err_Flag, ref string Err_Desc)
        {
            GetEmpDetails(Globals.LoggedInEmployee, ref Rs, ref Err_Flag, ref Err_Desc);
        }

        // The sign OFF record in progress.
        public void GetLoadSignOFF(ref Recordset Rs)
        {
            // SqlNumber turns a code that is not a number into 0. Errors arrive in the static
            // ErrFlag and ErrDesc.
            Select("select * from SIGN_OFF_DETAIL where SIGN_OFF_CODE = " + SqlNumber(Globals.SignOff_Code) + " and SIGN_OFF_EMP_CODE = '" + SqlEscape(Globals.LoggedInEmployee) + "'", ref Rs, ref ErrFlag, ref ErrDesc);
        }

        /// <summary>
        /// Renders a whole number for SQL: "42" gives "42" and " 7" gives "7". Null, "abc" or a
        /// value beyond the long range gives "0".
        /// </summary>
        private static string SqlNumber(string Value)
        {
            long n;
            return long.TryParse(Value, out n) ? n.ToString() : "0";
        }

        /// <summary>
        /// Reads the five finger columns of the current row in a fixed order, first to fifth. A
        /// value that is not binary, or that is bad Base64 when Base64 is true, becomes an empty
        /// array. The list keeps all five slots when any one has data, so a registration with only
        /// the second finger gives five entries with only index 1 non-empty. With no data at all,
        /// or no row, the list is empty.
        /// </summary>
        private static List<byte[]> Fingers(Recordset Rs, bool Base64)
        {
            List<byte[]> list = new List<byte[]>();
            if (Rs.EOF) return list;
            foreach (string col in new[] { "EMP_PER_FIRST_FING", "EMP_PER_SEC_FING", "EMP_PER_THIRED_FING", "EMP_PER_FOURTH_FING", "EMP_PER_FIFTH_FING" })
            {
                object v = Rs[col].value;
                byte[] b = v as byte[] ?? new byte[0];
                if (Base64 && v != null && v != DBNull.Value)
                {
                    try { b = Convert.FromBase64String(v.ToString()); } catch (FormatException) { b = new byte[0]; }
                }
                list.Add(b);
            }
            return list.Any(b => b.Length > 0) ? list : new List<byte[]>();
        }

        // The five registered finger templates of the employee; none when nothing is registered.
        public List<byte[]> GetEmployeeFingerPrints(string EmpCode, ref byte Err_Flag, ref string Err_Desc)
        {
            Recordset Rs = new Recordset();
            DAL_PRILEREN.FireAccess_Off("select EMP_PER_FIRST_FING, EMP_PER_SEC_FING, EMP_PER_THIRED_FING, EMP_PER_FOURTH_FING, EMP_PER_FIFTH_FING from EMPLOYEEPERSONAL where EMP_PER_CODE = '" + SqlEscape(EmpCode) + "'", ref Rs, ref Err_Flag, ref Err_Desc);
            // Null means the query failed, while an empty list means the employee has no
            // templates, so callers can tell the two apart.
            return Err_Flag != 0 ? null : Fingers(Rs, false);
        }

        public List<byte[]> GetEmployeeFingerPrintsInOnline(string EmpCode, ref byte Err_Flag, ref string Err_Desc)
        {
            Recordset Rs = new Recordset();
            // CONVERT(... USING utf8) makes MySQL return each column as text, which Fingers then
            // decodes from Base64.
            DAL_PRILEREN.FireSql_On_Online("select CONVERT(EMP_PER_FIRST_FING USING utf8) as EMP_PER_FIRST_FING, CONVERT(EMP_PER_SEC_FING USING utf8) as EMP_PER_SEC_FING, CONVERT(EMP_PER_THIRED_FING USING utf8) as EMP_PER_THIRED_FING, " +
                "CONVERT(EMP_PER_FOURTH_FING USING utf8) as EMP_PER_FOURTH_FING, CONVERT(EMP_PER_FIFTH_FING USING utf8) as EMP_PER_FIFTH_FING from EMPLOYEEPERSONAL where EMP_PER_CODE = '" + SqlEscape(EmpCode) + "'", ref Rs, ref Err_Flag, ref Err_Desc);
            return Err_Flag != 0 ? null : Fingers(Rs, true);
        }

        // The employee's latest sign ON: its status, time, code and duty. A record still in
        // progress becomes the session's record.
        public void ChkSignonPending(ref int Status, ref DateTime Date, ref long Code, ref string DutyNo)
        {
            Recordset Rs = new Recordset();
            // Sorting by date, then code, both descending, puts the latest sign ON first.
            Select("select SIGN_ON_CODE, SIGN_ON_DATE, SIGN_ON_STATUS, SIGN_ON_DUTY_NO, TRANS_TIME from SIGN_ON_DETAIL where SIGN_ON_EMP_CODE = '" + SqlEscape(Globals.LoggedInEmployee) + "' order by SIGN_ON_DATE desc, SIGN_ON_CODE desc", ref Rs, ref ErrFlag, ref ErrDesc);
            // On error or when there is no record, every ref output keeps the caller's value.
            if (ErrFlag != 0 || Rs.EOF) return;
            Status = Rs["SIGN_ON_STATUS"];
            // The time of the sign ON (its record's TRANS_TIME): sign OFF is open for 12 hours from it.
            Date = string.IsNullOrEmpty(Rs["TRANS_TIME"].ToString()) ? (DateTime)Rs["SIGN_ON_DATE"] : (DateTime)Rs["TRANS_TIME"];
            Code = Rs["SIGN_ON_CODE"];
            DutyNo = Rs["SIGN_ON_DUTY_NO"].ToString();
            // A status below 9 counts as in progress, matching the "< 9" filter in
            // Def_Val_ONSignON. Only then does the record become the session's.
            if (Status < 9) SetSignOn(Code.ToString(), Date, DutyNo, Status);
        }

        public void ChkSignOffPending(ref int Status, ref DateTime Date, ref long SignOnCode, ref long Code)
        {
            Recordset Rs = new Recordset();
            Select("select SIGN_OFF_CODE, SIGN_OFF_ON_CODE, SIGN_OFF_DATE, SIGN_OFF_STATUS, SIGN_OFF_DUTY_NO from SIGN_OFF_DETAIL where SIGN_OFF_EMP_CODE = '" + SqlEscape(Globals.LoggedInEmployee) + "' order by SIGN_OFF_DATE desc, SIGN_OFF_CODE desc", ref Rs, ref ErrFlag, ref ErrDesc);
            if (ErrFlag != 0 || Rs.EOF) return;
            // Mirrors ChkSignonPending, but takes the date straight from SIGN_OFF_DATE.
            Status = Rs["SIGN_OFF_STATUS"];
            Date = Rs["SIGN_OFF_DATE"];
            SignOnCode = Rs["SIGN_OFF_ON_CODE"];
            Code = Rs["SIGN_OFF_CODE"];
            if (Status < 9) SetSignOff(Code.ToString(), Rs["SIGN_OFF_DUTY_NO"].ToString(), Status);
        }

        // A status only moves forward: one reached in this session (the fingerprint at login) stays.
        private static void SetSignOn(string Code, DateTime Date, string DutyNo, int Status)
        {
            Globals.SIGN_ON_CODE = Code;
            Globals.SIGN_ON_DATE = Date.ToString("yyyy-MM-dd");
            Globals.DutyNo = DutyNo;
            // Example: the session already stands at 3 and the stored record at 1, so Max keeps 3.
            Globals.SignON_statusCode = Math.Max(Globals.SignON_statusCode, Status);
        }

        private static void SetSignOff(string Code, string DutyNo, int Status)
        {
            Globals.SignOff_Code = Code;
            Globals.DutyNo = DutyNo;
            Globals.Signoff_statusCode = Math.Max(Globals.Signoff_statusCode, Status);
        }

        /// <summary>
        /// Returns the largest existing code plus 1: a maximum of 41 gives 42. An empty table (null
        /// MAXCODE), a failed query or no row gives 1. Column and Table go into the SQL unescaped;
        /// the callers here pass fixed names.
        /// </summary>
        public long NextCode(string Column, string Table)
        {
            Recordset Rs = new Recordset();
            Select("select max(" + Column + ") as MAXCODE from " + Table, ref Rs, ref ErrFlag, ref ErrDesc);
            return (Rs.EOF || string.IsNullOrEmpty(Rs["MAXCODE"].ToString()) ? 0 : (long)Rs["MAXCODE"]) + 1;
        }

        // Starts today's sign ON record (status 0) unless one is in progress, and makes it the
        // session's record. Offline records wait in the store for the sync (LOCAL_TO_SERVER 0).
        public void Def_Val_ONSignON(string EmpCode, ref byte Success_Flag)
        {
            Success_Flag = 0;
            CrDate = GetCrDate();
            Recordset Rs = new Recordset();
            // Reuses today's unfinished record instead of inserting a second one for the same day.
            Select("select SIGN_ON_CODE, SIGN_ON_STATUS, SIGN_ON_DUTY_NO from SIGN_ON_DETAIL where SIGN_ON_EMP_CODE = '" + SqlEscape(EmpCode) + "' and SIGN_ON_DATE = " + SqlDate(CrDate) + " and SIGN_ON_STATUS < 9", ref Rs, ref ErrFlag, ref ErrDesc);
            if (ErrFlag != 0) return;
            if (!Rs.EOF)
            {
                SetSignOn(Rs["SIGN_ON_CODE"].ToString(), CrDate, Rs["SIGN_ON_DUTY_NO"].ToString(), Rs["SIGN_ON_STATUS"]);
                Success_Flag = 1;
                return;
            }
            // Today's duty from the roster, online or offline (GetDutyNo asks the server alone).
            Select("select RT_DUTYNO from TO_ROSTER where RT_EMPLOYEE_CODE = '" + SqlEscape(EmpCode) + "' and RT_TRAN_DATE = " + SqlDate(CrDate) + " and RT_STATUS = 1 and RT_FLAG = 0", ref Rs, ref ErrFlag, ref ErrDesc);
            // "0" when the roster query fails or finds no duty for today.
            string DutyNo = ErrFlag == 0 && !Rs.EOF ? Rs["RT_DUTYNO"].ToString() : "0";
            long Code = NextCode("SIGN_ON_CODE", "SIGN_ON_DETAIL");
            // 1 online and 0 offline. It is written to SIGN_ON_MODE, LOCAL_TO_SERVER and
            // TRANS_MODE, so offline rows carry LOCAL_TO_SERVER 0.
            int mode = Globals.MODE ? 1 : 0;
            string Sql = "insert into SIGN_ON_DETAIL (SIGN_ON_CODE, SIGN_ON_EMP_CODE, SIGN_ON_DATE, SIGN_ON_STATUS, SIGN_ON_DUTY_NO, SIGN_ON_LINE_NUMBER, SIGN_ON_LOC_TYPE, SIGN_ON_LOCATION, " +
                "SIGN_ON_USER_LOC_TYPE, SIGN_ON_USER_LOCATION, SIGN_ON_MODE, SIGN_ON_KIOSK_CODE, SIGN_ON_KL_LINE, SIGN_ON_KL_LOC_TYPE, SIGN_ON_KL_LOC, LOCAL_TO_SERVER, TRANS_MODE, TRANS_TIME) values (" +
                Code + ", '" + SqlEscape(EmpCode) + "', " + SqlDate(CrDate) + ", 0, '" + SqlEscape(DutyNo) + "', " + Globals.Kiosk_Line_Code + ", " + Globals.Kiosk_Location_Type_Code + ", '" + Globals.Kiosk_Location_Code + "', " +
                Globals.Location_Type_Code + ", '" + Globals.Location_Code + "', " + mode + ", " + Globals.Machine_Code + ", " + Globals.Kiosk_Line_Code + ", " + Globals.Kiosk_Location_Type_Code + ", " + Globals.Kiosk_Location_Code + ", " + mode + ", " + mode + ", '" + CrDate.ToString("yyyy-MM-dd HH:mm:ss") + "')";
            // Success needs at least one inserted row and no error. The new record becomes the
            // session's at status 0, which Max leaves below any higher session status.
            if (Fire(Sql, ref ErrFlag) > 0 && ErrFlag == 0)
            {
                SetSignOn(Code.ToString(), CrDate, DutyNo, 0);
                Success_Flag = 1;
            }
        }

        // Starts the sign OFF record of a completed sign ON, unless one is in progress.
        public void Def_Val_ONSignoff(string EmpCode, long SignOnCode, string DutyNo, ref byte Success_Flag)
        {
            Success_Flag = 0;
            CrDate = GetCrDate();
            Recordset Rs = new Recordset();
            // Matches on the sign ON code, not on the date, so a sign OFF can follow a sign ON
            // made on an earlier day.
            Select("select SIGN_OFF_CODE, SIGN_OFF_STATUS from SIGN_OFF_DETAIL where SIGN_OFF_EMP_CODE = '" + SqlEscape(EmpCode) + "' and SIGN_OFF_ON_CODE = " + SignOnCode + " and SIGN_OFF_STATUS < 9", ref Rs, ref ErrFlag, ref ErrDesc);
            if (ErrFlag != 0) return;
            if (!Rs.EOF)
            {
                // The DutyNo passed by the caller is kept, not read from the stored record.
                SetSignOff(Rs["SIGN_OFF_CODE"].ToString(), DutyNo, Rs["SIGN_OFF_STATUS"]);
                Success_Flag = 1;
                return;
            }
            long Code = NextCode("SIGN_OFF_CODE", "SIGN_OFF_DETAIL");
            int mode = Globals.MODE ? 1 : 0;
            string Sql = "insert into SIGN_OFF_DETAIL (SIGN_OFF_CODE, SIGN_OFF_ON_CODE, SIGN_OFF_EMP_CODE, SIGN_OFF_DATE, SIGN_OFF_STATUS, SIGN_OFF_DUTY_NO, SIGN_OFF_LINE_NO, SIGN_OFF_LOC_TYPE, SIGN_OFF_LOC, " +
                "SIGN_OFF_USER_LOC_TYPE, SIGN_OFF_USER_LOCATION, SIGN_OFF_MODE, SIGN_OFF_KIOSK_CODE, SIGN_OFF_KL_LINE, SIGN_OFF_KL_LOC_TYPE, SIGN_OFF_KL_LOC, LOCAL_TO_SERVER, TRANS_MODE, TRANS_TIME) values (" +
                Code + ", " + SignOnCode + ", '" + SqlEscape(EmpCode) + "', " + SqlDate(CrDate) + ", 0, '" + SqlEscape(DutyNo) + "', " + Globals.Kiosk_Line_Code + ", " + Globals.Kiosk_Location_Type_Code + ", " + Globals.Kiosk_Location_Code + ", " +
                Globals.Location_Type_Code + ", '" + Globals.Location_Code + "', " + mode + ", " + Globals.Machine_Code + ", " + Globals.Kiosk_Line_Code + ", " + Globals.Kiosk_Location_Type_Code + ", " + Globals.Kiosk_Location_Code + ", " + mode + ", " + mode + ", '" + CrDate.ToString("yyyy-MM-dd HH:mm:ss") + "')";
            if (Fire(Sql, ref ErrFlag) > 0 && ErrFlag == 0)
            {
                SetSignOff(Code.ToString(), DutyNo, 0);
                Success_Flag = 1;
            }
        }

        // Sign ON is allowed from the duty's start less the kiosk's margin; sign OFF from its end.
        private void CheckInDuty(string EmpCode, string TimeColumn, short Margin, string Word, ref byte Success_Flag, ref string Msg)
        {
            // Success_Flag stays 0, with Msg explaining, on a query error, when there is no duty
            // today, or when it is too early.
            Success_Flag = 0;
            CrDate = GetCrDate();
            Recordset Rs = new Recordset();
            Select("select RT_DUTYNO, " + TimeColumn + " as DUTYTIME from TO_ROSTER where RT_EMPLOYEE_CODE = '" + SqlEscape(EmpCode) + "' and RT_TRAN_DATE = " + SqlDate(CrDate) + " and RT_STATUS = 1 and RT_FLAG = 0", ref Rs, ref ErrFlag, ref ErrDesc);
            if (ErrFlag != 0) { Msg = ErrDesc; return; }
            if (Rs.EOF) { Msg = "No duty found for today"; return; }
            // Example: a roster time of 830 is padded to "0830", giving 08 hours and 30 minutes.
            // With a margin of 15, DutyTime is 08:15, so at 08:10 Msg reads "Sign ON is allowed
            // from 08:15". There is no upper bound: any later time that day passes.
            string tm = Rs["DUTYTIME"].ToString().PadLeft(4, '0');
            DateTime DutyTime = CrDate.Date.AddHours(Convert.ToInt32(tm.Substring(0, 2))).AddMinutes(Convert.ToInt32(tm.Substring(2, 2))).AddMinutes(-Margin);
            if (CrDate < DutyTime) { Msg = "Sign " + Word + " is allowed from " + DutyTime.ToString("HH:mm"); return; }
            Success_Flag = 1;
        }

        public void CheckSignON_InDuty(string EmpCode, ref byte Success_Flag, ref string Msg)
        {
            CheckInDuty(EmpCode, "RT_FROM_START_TM", Globals.KL_DUTYTIME_MARGIN_IN_MIN, "ON", ref Success_Flag, ref Msg);
        }

        public void CheckSignOFF_InDuty(string EmpCode, ref byte Success_Flag, ref string Msg)
        {
            CheckInDuty(EmpCode, "RT_FROM_END_TM", Globals.KL_DUTYTIME_MARGIN_OUT_MIN, "OFF", ref Success_Flag, ref Msg);
        }

        public void UpdateSignOn_StatusCode(int Status, string EmpCode, ref byte Success_Flag)
        {
            // Updates the record named by Globals.SIGN_ON_CODE, so a sign ON must be loaded or
            // created first. Success means at least one row changed. Globals.SignON_statusCode is
            // not changed here.
            Success_Flag = (byte)(Fire("update SIGN_ON_DETAIL set SIGN_ON_STATUS = " + Status + " where SIGN_ON_CODE = " + SqlNumber(Globals.SIGN_ON_CODE) + " and SIGN_ON_EMP_CODE = '" + SqlEscape(EmpCode) + "'", ref ErrFlag) > 0 && ErrFlag == 0 ? 1 : 0);
        }

        public void UpdateSignof_StatusCode(int Status, string EmpCode, ref byte Success_Flag)
        {
            // Same as UpdateSignOn_StatusCode, for the sign OFF record named by
            // Globals.SignOff_Code; Globals.Signoff_statusCode is not changed.
            Success_Flag = (byte)(Fire("update SIGN_OFF_DETAIL set SIGN_OFF_STATUS = " + Status + " where SIGN_OFF_CODE = " + SqlNumber(Globals.SignOff_Code) + " and SIGN_OFF_EMP_CODE = '" + SqlEscape(EmpCode) + "'", ref ErrFlag) > 0 && ErrFlag == 0 ? 1 : 0);
        }

        // Marks one confirmation column of the sign OFF record as done.
        public void UpdateSignOFAcknowldge(string Column, string EmpCode, ref byte Success_Flag)
        {
            // Column goes into the SQL unescaped, so callers pass the column's name.
            Success_Flag = (byte)(Fire("update SIGN_OFF_DETAIL set " + Column + " = 'Y' where SIGN_OFF_CODE = " + SqlNumber(Globals.SignOff_Code) + " and SIGN_OFF_EMP_CODE = '" + SqlEscape(EmpCode) + "'", ref ErrFlag) > 0 && ErrFlag == 0 ? 1 : 0);
        }

        // The kilometres of the line's route between two locations (0 when none is known).
        public void getKmVIARouteID(short LineCode, int StartLoc, int EndLoc, ref double Km)
        {
            Recordset Rs = new Recordset();
            // Matches the route in either direction, so start and end may be given in either
            // order.
            Select("select ROUTE_KM from ROUTE where ROUTE_LINE = " + LineCode + " and ((ROUTE_START_LOC = " + StartLoc + " and ROUTE_END_LOC = " + EndLoc + ") or (ROUTE_START_LOC = " + EndLoc + " and ROUTE_END_LOC = " + StartLoc + "))", ref Rs, ref ErrFlag, ref ErrDesc);
            Km = ErrFlag != 0 || Rs.EOF ? 0 : (double)Rs["ROUTE_KM"];
        }

        // Checks the network again and sets the kiosk's mode from it.
        public void check()
        {
            // Later Select and Fire calls route by this new value.
            Globals.MODE = GetIsNetworkAvailable_withapi(Globals.SiteURL);
        }
        #endregion

        #region OSK and Sync
        // Starts a program beside the kiosk's exe, as NKeyboard.StartOSK starts VKeyboard.exe.
        private static Process StartExe(string ExeName)
        {
            Process prc = new Process();
            try
            {
                // Shell execute is needed for the "runas" verb, which asks Windows to run the
                // program elevated.
                prc.StartInfo.UseShellExecute = true;
                prc.StartInfo.FileName = Path.Combine(Application.StartupPath, ExeName);
                prc.StartInfo.Verb = "runas";
                prc.Start();
            }
            catch (Exception ex)
            {
                // On failure the message is shown and the Process object is still returned,
                // unstarted.
                MessageBox.Show(ex.Message);
            }
            return prc;
        }

        // Under Mono a program runs as mono-sgen: there its command line names the exe.
        private static Process[] Running(string ProcessName)
        {
            List<Process> found = new List<Process>();
            foreach (Process p in Process.GetProcesses())
            {
                try
                {
                    // Matches the exact process name (no ".exe"). Where /proc exists it also
                    // matches any process whose command line contains "<name>.exe". Processes that
                    // exit or deny access while being read are skipped.
                    if (p.ProcessName == ProcessName || (File.Exists("/proc/" + p.Id + "/cmdline") && File.ReadAllText("/proc/" + p.Id + "/cmdline").Contains(ProcessName + ".exe")))
                        found.Add(p);
                }
                catch { }
            }
            return found.ToArray();
        }

        private static bool StopExe(string ProcessName)
        {
            // True when at least one matching process was killed; kill errors on a single process
            // are ignored.
            bool OK = false;
            foreach (Process p in Running(ProcessName))
            {
                try
                {
                    p.Kill();
                    p.Dispose();
                    OK = true;
                }
                catch { }
            }
            return OK;
        }

        // The full keyboard.
        public static void StartOSK()
        {
            // Stops both keyboards first, so only the one started here stays up.
            StopOSK();
            _p = StartExe("VKeyboard.exe");
        }

        // The numeric keypad.
        public static void StartOSKN()
        {
            StopOSK();
            _p = StartExe("NKeyboard.exe");
        }

        // The full keyboard for the user ID, left running when one is already up.
        public static void StartOSKU()
        {
            // Leaves any running keyboard, full or numeric, in place instead of restarting it.
            if (Running("VKeyboard").Length == 0 && Running("NKeyboard").Length == 0)
                _p = StartExe("VKeyboard.exe");
        }

        public static void StopOSK()
        {
            StopExe("VKeyboard");
            StopExe("NKeyboard");
        }

        public static void StartSync()
        {
            // Starts only when no KioskSync is running; the returned process is not kept.
            if (Running("KioskSync").Length == 0)
                StartExe("KioskSync.exe");
        }

        public static void StopSync()
        {
            StopExe("KioskSync");
        }
        #endregion




    }
}
