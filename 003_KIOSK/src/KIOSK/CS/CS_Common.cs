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
    public class Common
    {
        public static string Location = Application.StartupPath;
        private static byte[] Weight_Char = new byte[17];
        private static string ErrDesc = "";
        public static double GetBA_Min_Value = 0;
        public static string[] lines = { " ", " " };

        public static Byte ErrFlag = 0;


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

        private bool IsNetworkAvailable = false;
        private Recordset Rs_SELECT = new Recordset();
        private string Sql_Str = "";
        private int rowEffected = 0;
        private byte row_Effected = 0;
        private string Err_Desc = "";
        public byte SuccessFlag = 0;

        bool IsInternetcon = false;
        int i = 0;

        private static string SqlEscape(string value)
        {
            return value == null ? value : value.Replace("\\", "\\\\").Replace("'", "''");
        }

        #region GetMachineDetails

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
        public void GetMachineDetails()
        {
            Globals.Refresh();
            IsNetworkAvailable = GetIsNetworkAvailable_withapi(Globals.SiteURL);
            if (Globals.MODE == false)
            {
                Globals.MODE = false;
            }
            else
                Globals.MODE = true;
            string textFilePath = Location + "\\MachineDetails.txt";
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
                    Globals.MODE_fix = Globals.MODE;
                    return false;
                }

                string APITYPE = Globals.GetAPIURLSYNC();
                string APIName = "gettest";
                DataSet dataSet = new DataSet();

                HttpClient client = new HttpClient();

                HttpResponseMessage respons = (HttpResponseMessage)client.GetAsync(APITYPE + "/" + APIName).Result;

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


                    if (respons.IsSuccessStatusCode)
                    {
                        response = respons.Content.ReadAsByteArrayAsync().Result;
                        rawResponse = Encoding.UTF8.GetString(response, 0, response.Length);
                    }

                    dataSetnew = CommonFunctionJSON.jsonToDataSet(rawResponse);

                    if (dataSetnew.Tables.Contains("rootNode") == true)
                    {
                        CrDate = dataSetnew.Tables[0].Rows[0]["response"].ToString();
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

        public static void Get_User_Line_Location_Detail(string UserId, ref Int16 Line_Code, ref Int16 Location_Type_Code,
                            ref Int16 Location_Code, ref string EmployeeCode, ref Byte Err_Flag, ref string Err_Desc)
        {
            Recordset Rs_Get_User_Line_Location_Detail = new Recordset();
            string Sql_Str = "";
            string Emp_Per_Code = "";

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
        public void SetLineLocation(string EmpCode, ref Byte Successflag)
        {
            Int16 Line_Code = 0;
            Int16 Location_Type_Code = 0;
            Int16 Location_Code = 0;
            string EmployeeCode = "";



            Get_User_Line_Location_Detail(EmpCode, ref Line_Code, ref Location_Type_Code, ref Location_Code, ref EmployeeCode, ref ErrFlag, ref ErrDesc);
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

        public void GetDutyNo(string EmpCode, ref string DutyNo)
        {
            CrDate = GetCrDate();
            Recordset RS_GetDuty = new Recordset();
            Sql_Str = "select  RT_DUTYNO,CONCAT( LEFT(LPAD( RT_FROM_START_TM,4,'0'),2) , ':' , RIGHT(RT_FROM_START_TM,2)) as fromtime from TO_ROSTER where RT_EMPLOYEE_CODE = '" + SqlEscape(EmpCode) + "' and RT_TRAN_DATE = DATE_FORMAT(CURRENT_DATE,'%Y-%m-%d') and RT_STATUS = 1 and RT_FLAG = 0 ";
            DAL_PRILEREN.Execute_SQL(Sql_Str, ref RS_GetDuty, ref ErrFlag, ref ErrDesc);

            if (ErrFlag > 0)
            {

                DutyNo = "0";
                Globals.DutyNo = DutyNo;
            }
            else if (!RS_GetDuty.EOF)
            {
                DutyNo = ((object)RS_GetDuty["RT_DUTYNO"]).ToString();
                Globals.DutyNo = DutyNo;
                Globals.Duty_StartTime = (DateTime)RS_GetDuty["fromtime"];
            }
        }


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

        public void GetData_access(string Sql_Str, ref RALBERO.Recordset RS_DEFULT, ref byte ErrFlag, ref string ErrDesc)
        {
            DAL_PRILEREN.FireAccess_Off(Sql_Str, ref RS_DEFULT, ref ErrFlag, ref ErrDesc);
        }

        public void GetData_access_kiosk(string Sql_Str, ref RALBERO.Recordset RS_DEFULT, ref byte ErrFlag, ref string ErrDesc)
        {
            DAL_PRILEREN.FireAccess_Off_kiosk(Sql_Str, ref RS_DEFULT, ref ErrFlag, ref ErrDesc);
        }

        // Runs an online update statement through the API.
        public void Update_Statement(string Sql_Str, ref byte ErrFlag)
        {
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
            IsOpen = Application.OpenForms[FormName] != null;
        }

        public void OpenFormClose(string FormName)
        {
            Form frm = Application.OpenForms[FormName];
            if (frm != null)
            {
                frm.Close();
                frm.Dispose();
            }
        }
        #endregion

        #region OSK and Sync
        // Starts a program beside the kiosk's exe, as NKeyboard.StartOSK starts VKeyboard.exe.
        private static Process StartExe(string ExeName)
        {
            Process prc = new Process();
            try
            {
                prc.StartInfo.UseShellExecute = true;
                prc.StartInfo.FileName = Application.StartupPath + "\\" + ExeName;
                prc.StartInfo.Verb = "runas";
                prc.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return prc;
        }

        private static bool StopExe(string ProcessName)
        {
            bool OK = false;
            foreach (Process p in Process.GetProcessesByName(ProcessName))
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
            if (Process.GetProcessesByName("VKeyboard").Length == 0 && Process.GetProcessesByName("NKeyboard").Length == 0)
                _p = StartExe("VKeyboard.exe");
        }

        public static void StopOSK()
        {
            StopExe("VKeyboard");
            StopExe("NKeyboard");
        }

        public static void StartSync()
        {
            if (Process.GetProcessesByName("KioskSync").Length == 0)
                StartExe("KioskSync.exe");
        }

        public static void StopSync()
        {
            StopExe("KioskSync");
        }
        #endregion




    }
}
