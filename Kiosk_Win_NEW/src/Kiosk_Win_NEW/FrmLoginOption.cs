/*
 * Runs the kiosk login screen and keeps the kiosk's own programs up to date. The constructor ends
 * a second copy of the program, checks the API to pick online or offline mode, and loads kiosk
 * details. VersionDetails reads the machine code from MachineDetails.txt and compares the server's
 * CONTROLE versions with the kiosk's Kiosk_Version row. On a mismatch it calls load (main exe via
 * CompareExE), MakeAccess (local Access database via GetAccess) or Syncload (sync exe and config
 * via SyncExE). Those three fetchers POST JSON to the URL in API_PATH.txt and decode base64 file
 * text, with lines[5] as the base location, so lines must be loaded first. The biometric button
 * validates the employee, sets the global login state and opens the fingerprint device.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RALBERO;
using MySql.Data.MySqlClient;
using System.Diagnostics;
using SecuGen.FDxSDKPro.Windows;
using System.Reflection;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Conevrt_JSON;
using System.Net.Http;
using System.Data;
using System.Drawing;


namespace Kiosk_Win_NEW
{
    public partial class FrmLoginOption : Form
    {
        private string[] DtFile;
        /// <summary>
        /// Native user32 call used by BringProcessToFront to raise another process's main window.
        /// </summary>
        [DllImport("user32.dll")]
        static extern bool SetForegroundWindow(IntPtr hWnd);
        RALBERO.Recordset RS_select = new Recordset();
        RALBERO.Recordset RS_UPDATE_TIME = new Recordset();
        byte rowseffected = 0;
        RALBERO.Recordset RS_Check = new Recordset();
        int rows_effected = 0;
        int CheckFinger = 0;
        byte err_flag = 0;
        string Str = "", err_desc = "";
        KIOSK.CS.Common cn = new KIOSK.CS.Common();
        DateTime CrDate;
        DateTime TRANS_TIME = Convert.ToDateTime("1900-01-01");
        DateTime LAST_DATA_UPDATE_TIME;
        TimeSpan TimeDifer;
        double TimeDifer_in_min;
        int LOCAL_TO_SERVER = 0;
        public byte Screen_Idle_flag = 1;
        string FileName = "";
        MsgBox MsgBox = new MsgBox();
        string ErrDesc = "";
        byte ErrFlag = 0;
        string sql = "";
        int DeginationCode = 0;
        int RowsEffected = 0;
        /// <summary>
        /// Image width and height are filled by GetBtn_Click from the opened device's info, and
        /// only when that call returns 0.
        /// </summary>
        private int m_ImageWidth;
        private int m_ImageHeight;
        /// <summary>
        /// OpenDevice reads entry 0 of this list to choose which device to open.
        /// </summary>
        private SGFPMDeviceList[] m_DevList;
        /// <summary>
        /// Replaced with a new SGFingerPrintManager on each biometric button click, so device state
        /// does not carry over between attempts.
        /// </summary>
        private SGFingerPrintManager m_FPM = null;
        private bool m_LedOn = false;
        private Byte[] m_RegMin1;
        private Byte[] m_RegMin2;
        private Byte[] m_VrfMin;
        private List<byte[]> employees;
        byte Success_flag = 0;
        int STATUS_Code = 0, StatusCode = 0;
        RALBERO.Recordset Rs_UserActive = new Recordset();
        RALBERO.Recordset Rs_Machine = new Recordset();
        RALBERO.Recordset Rs_Version = new Recordset();
        RALBERO.Recordset Kiosk_Version = new Recordset();
        string CN_KIOSK_VERSION;
        bool IsNetworkAvailable = false;
        /// <summary>
        /// appPath starts as the startup folder, but load reassigns it to the downloaded exe's
        /// path, and MakeAccess builds its paths from whatever appPath holds when it runs.
        /// </summary>
        string appPath = Application.StartupPath, rootPath = Application.StartupPath, ConType = "";
        /// <summary>
        /// Holds the lines of MachineDetails.txt: lines[0] must parse as the integer machine code,
        /// and lines[5] is the base location that the download paths are appended to.
        /// </summary>
        string[] lines;
        public FrmLoginOption()
        {
            try
            {
                // Runs before InitializeComponent so a duplicate process is ended before it builds
                // any window.
                CheckKiosk();
                InitializeComponent();
                IsNetworkAvailable = false;
                // The API reachability result decides Globals.MODE; when it is false the red
                // OFFLINE label and panel5 are shown, otherwise both are cleared.
                IsNetworkAvailable = cn.GetIsNetworkAvailable_withapi(KIOSK.BLL.Globals.SiteURL);
                if (!IsNetworkAvailable)
                {
                    KIOSK.BLL.Globals.MODE = false;
                    lblNetMode.Text = "OFFLINE";
                    lblNetMode.ForeColor = Color.Red;
                    panel5.Visible = true;
                }
                else
                {
                    KIOSK.BLL.Globals.MODE = true;
                    lblNetMode.Text = "";
                    panel5.Visible = false;
                }
                // Hides the title-bar buttons so the window cannot be closed from there.
                ControlBox = false;
                KioskDetails();
                txtUserID.Text = "";
                txtUserID.Focus();
                KIOSK.CS.Common.StartOSKU();
            }
            catch (Exception ex)
            {
                // Any constructor failure is shown with a leading "1", and the form continues with
                // whatever state was set up before the exception.
                MessageBox.Show("1" + ex.Message);
            }
        }
        bool chkform = false;
        int Machinecode = 0;
        string RuuningVersion = "";
        int Idletime = 30;
        int tmvalue = 0;
        /// <summary>
        /// Shared by load and Syncload: the value is sent to the server as "0" and then reused to
        /// hold the byte length of each file just written.
        /// </summary>
        long Runing_File_Size = 0;
        string Currentversion = "";
        string Latest_EXE_Location = "";
        string Replace_EXE_Location = "";
        string ExeString = "";
        string ReplaceExeString = "";
        string Runing_Date = "1900-01-01";
        DateTime Runing_File_Date;
        string Running_EXE_Location = "";
        int rowEffected = 0;
        string GetResetResponse = "";
        /// <summary>
        /// Checks the server versions against the kiosk's Kiosk_Version row and starts whichever
        /// downloads are out of date. Kiosk_Version must already hold KL_RUN_VERSION,
        /// KL_OFFLINE_FLAG, KL_ACCESS_VERSION and KL_SYNC_VERSION.
        /// </summary>
        public void VersionDetails()
        {
            Currentversion = "";
            Rs_Version = new Recordset();
            string line = appPath + "\\MachineDetails.txt";
            if (File.Exists(line))
            {
                lines = System.IO.File.ReadAllLines(line);
            }
            else MessageBox.Show(line + "Compare Details file not found 2 !");
            // Convert.ToInt32 throws a FormatException if the first line of the file is not a
            // whole number.
            Machinecode = Convert.ToInt32(lines[0]);
            string sql = " select  CN_KIOSK_VERSION,CN_ACDB_VERSION,CN_SYNC_VERSION from CONTROLE ";
            // Only the first CONTROLE row is read; a nonzero ErrFlag shows ErrDesc and skips every
            // version check.
            KIOSK.DAL.DAL_PRILEREN.FireSql_On_Online(sql, ref Rs_Version, ref rowEffected, ref ErrFlag, ref ErrDesc);
            if (ErrFlag != 0)
            {
                MessageBox.Show(ErrDesc);
            }
            else if (!Rs_Version.EOF)
            {
                Currentversion = Rs_Version["CN_KIOSK_VERSION"].ToString();

                // A different main version stops sync, shows an Updateform, downloads the new exe
                // and KioskSoft.exe through load, and then calls RunApp.
                if (Currentversion != (string)Kiosk_Version["KL_RUN_VERSION"])
                {
                    KIOSK.CS.Common.StopSync();
                    Updateform fm = new Updateform();
                    fm.Show();
                    load(null, null);
                    RunApp();
                }
                // The Access database is compared only when the kiosk's offline flag is 1. The
                // cast requires the column to hold a boxed int.
                if ((int)Kiosk_Version["KL_OFFLINE_FLAG"] == 1)
                {
                    KIOSK.BLL.Globals.KL_OFFLINE_FLAG = 1;
                    if (Rs_Version["CN_ACDB_VERSION"].ToString() != Kiosk_Version["KL_ACCESS_VERSION"].ToString())
                    {
                        bool Status = false;
                        MakeAccess(null, null,ref Status);
                        // KL_ACCESS_VERSION is written only when MakeAccess reports that a new
                        // database file was written, so a failed download leaves the old version
                        // recorded and it is tried again next time.
                        if (Status)
                        {
                            // Single quotes are doubled so the version fits inside the SQL
                            // literal: 2'1 becomes 2''1. A null version is written as an empty
                            // string.
                            sql = "  update KIOSK_LOCATION set KL_ACCESS_VERSION = '" + ((string)Rs_Version["CN_ACDB_VERSION"] ?? "").Replace("'", "''") + "' where KL_CODE = '" + Machinecode.ToString() + "' ";
                            KIOSK.DAL.DAL_PRILEREN.FireSql_On_Online(sql, ref rowEffected, ref ErrFlag, ref ErrDesc);
                            if (ErrFlag != 0)
                            {
                                MessageBox.Show(ErrDesc);
                            }
                        }
                    }
                }
                // A differing sync version stops sync before Syncload overwrites KioskSync.exe and
                // its config.
                if (Rs_Version["CN_SYNC_VERSION"].ToString() != (string)Kiosk_Version["KL_SYNC_VERSION"])
                {
                    KIOSK.CS.Common.StopSync();
                    Syncload(null, null, Rs_Version["CN_SYNC_VERSION"].ToString());
                }
            }
        }
        #region load
        /// <summary>
        /// Downloads the latest main exe into DownloadExe and KioskSoft.exe into the startup
        /// folder. The request repeats until both written files have a nonzero length, and the
        /// method returns without writing if either base64 string comes back empty.
        /// </summary>
        public void load(object sender, EventArgs e)
        {
            string path = "";
            string path2 = "";
            if (!Directory.Exists(appPath + "\\DownloadExe"))
            {
                Directory.CreateDirectory(appPath + "\\DownloadExe");
            }
            path = appPath;
            // From here on appPath holds the download file path rather than the folder.
            appPath = appPath +"\\DownloadExe\\Kiosk_Win_NEW.exe";
            path2 = appPath + "\\DownloadExe\\KioskDB.mdb";
            Latest_EXE_Location = lines[5] + "Latest_Kiosk_Exe/Kiosk_Win_NEW.exe";
            // These values are sent as the "running" date and size, so the server always receives
            // 1900-01-01 and 0.
            Runing_Date = "1900-01-01";
            Runing_File_Size = 0;

            while (true)
            {
                ExeString = "";
                ReplaceExeString = "";
                CompareExE(Runing_Date.ToString(), Runing_File_Size.ToString(), Latest_EXE_Location, ref ExeString,
                    ref ReplaceExeString, ref ErrFlag, ref ErrDesc);
                // CompareExE leaves both strings empty on any error or missing response table,
                // which ends load without touching any file.
                if (string.IsNullOrEmpty(ExeString) || string.IsNullOrEmpty(ReplaceExeString))
                    return;

                byte[] data;
                // Convert.FromBase64String throws a FormatException if the server text is not
                // valid base64.
                data = Convert.FromBase64String(ExeString);
                File.WriteAllBytes(appPath, data);

                byte[] data1;
                data1 = Convert.FromBase64String(ReplaceExeString);
                // KioskSoft.exe goes straight into the startup folder, overwriting any existing
                // copy, while the main exe stays in DownloadExe.
                File.WriteAllBytes(path+"\\KioskSoft.exe", data1);

                if (System.IO.File.Exists(appPath))
                {
                    FileInfo file = new FileInfo(appPath);
                    Runing_File_Size = file.Length;
                    if (Runing_File_Size > 0)
                    {
                        FileInfo file1 = new FileInfo(path + "\\KioskSoft.exe");
                        Runing_File_Size = file1.Length;
                        
                        // The loop exits only when both files exist with a nonzero length.
                        // Runing_File_Size is left holding KioskSoft.exe's length.
                        if (Runing_File_Size > 0)
                            break;
                    }
                }
            }
        }
        #endregion
        #region Syncload
        /// <summary>
        /// Downloads KioskSync.exe and its config into DownloadExe, swaps them into the startup
        /// folder with timestamped backups of the old files, and then records CN_SYNC_VERSION for
        /// this machine in KIOSK_LOCATION.
        /// </summary>
        public void Syncload(object sender, EventArgs e,string CN_SYNC_VERSION)
        {
            string path = Application.StartupPath;
            string path1 = "";
            string path2 = "";
            string path3 = "";
            string ExeString1 = "";
            string ExeString2 = "";
            string lastdb = "";
            if (!Directory.Exists(path + "\\DownloadExe"))
            {
                Directory.CreateDirectory(path + "\\DownloadExe");
            }
            path1 = path;
            path = path1 + "\\DownloadExe\\KioskSync.exe";
            path3 = path1 + "\\DownloadExe\\KioskSync.exe.config";
            path2 = lines[5] + "Latest_Kiosk_Exe/KioskSync.exe";
            lastdb = lines[5] + "Latest_Kiosk_Exe/KioskSync.exe.config";
            Runing_Date = "1900-01-01";
            Runing_File_Size = 0;

            // ExeString1 and ExeString2 are not cleared between passes, so a repeated pass keeps
            // the previous text if a later call leaves a string unchanged.
            while (true)
            {
                SyncExE(path2, ref ExeString1, ref ErrFlag, ref ErrDesc);

                SyncExE(lastdb, ref ExeString2, ref ErrFlag, ref ErrDesc);
                // If either download came back empty the method returns before any swap or version
                // update, so the recorded sync version stays old.
                if (string.IsNullOrEmpty(ExeString1) || string.IsNullOrEmpty(ExeString2))
                    return;

                byte[] data;
                data = Convert.FromBase64String(ExeString1);

                File.WriteAllBytes(path, data);

                byte[] data1;
                data1 = Convert.FromBase64String(ExeString2);
                File.WriteAllBytes(path3, data1);

                if (System.IO.File.Exists(path))
                {
                    FileInfo file = new FileInfo(path);
                    Runing_File_Size = file.Length;
                    if (Runing_File_Size > 0)
                    {
                        FileInfo file1 = new FileInfo(path3);
                        Runing_File_Size = file1.Length;

                        if (Runing_File_Size > 0)
                            break;
                    }
                }
            }

            if (File.Exists(path1 + "/" + "KioskSync.exe"))
            {
                // File.Replace moves the downloaded exe over the existing one and keeps the old
                // file in DownloadExe as KioskSync_ddMMyyyy_HHmmss.exe, with the current time in
                // that pattern.
                File.Replace(path, path1 + "/" + "KioskSync.exe", path1 + "\\DownloadExe\\KioskSync" + "_" + System.DateTime.Now.ToString("ddMMyyyy_HHmmss") + ".exe");
            }
            else
                File.Move(path, path1 + "/" + "KioskSync.exe");

            if (File.Exists(path1 + "/" + "KioskSync.exe.config"))
            {
                // The config backup keeps its full name and gets _ddMMyyyy_HHmmss.config appended.
                File.Replace(path3, path1 + "/" + "KioskSync.exe.config", path1 + "\\DownloadExe\\KioskSync.exe.config" + "_" + System.DateTime.Now.ToString("ddMMyyyy_HHmmss") + ".config");

            }
            else
                File.Move(path3, path1 + "/" + "KioskSync.exe.config");

            // The version is saved only after both files are in place. ErrFlag from this update is
            // not checked here.
            string sql = "  update KIOSK_LOCATION set KL_SYNC_VERSION = '" + (CN_SYNC_VERSION ?? "").Replace("'", "''") + "' where KL_CODE = '" + Machinecode.ToString() + "' ";
            KIOSK.DAL.DAL_PRILEREN.FireSql_On_Online(sql, ref rowEffected, ref ErrFlag, ref ErrDesc);
        }
        #endregion
        /// <summary>
        /// Replaces ldb\KioskDB.mdb under appPath with the server copy. Status turns true only
        /// after new bytes are written, and VersionDetails relies on that before updating
        /// KL_ACCESS_VERSION.
        /// </summary>
        public void MakeAccess(object sender, EventArgs e,ref bool Status)
        {
            Status = false;
            string path = "";
            string AccessFileString = "";
            string path1 = "";
            if (!Directory.Exists(appPath + "\\ldb"))
            {
                Directory.CreateDirectory(appPath + "\\ldb");
            }
            path = appPath;
            path1 = appPath + "\\ldb\\KioskDB.mdb";
            // path is overwritten with the server-side location passed to GetAccess; its earlier
            // value is not used.
            path = lines[5] + "Latest_Kiosk_Exe/KioskDB.mdb";
            FileInfo Currentdb = new FileInfo(path1);
            if (Currentdb.Exists)
            {
                // The current database is renamed with CrDate in yyMMddHHmmss form, so the
                // download below never overwrites it.
                Currentdb.MoveTo(appPath + "\\ldb\\KioskDB_" + CrDate.ToString("yyMMddHHmmss") + ".mdb");
            }
            // Once the move succeeds the file is absent, so the download always runs when the file
            // existed before.
            if (!File.Exists(path1))
            {
                GetAccess(path, ref AccessFileString, ref ErrFlag, ref ErrDesc);
                // An error flag or an empty response returns with Status still false and no file
                // written.
                if (ErrFlag != 0 || string.IsNullOrEmpty(AccessFileString))
                    return;
                byte[] data;
                data = Convert.FromBase64String(AccessFileString);
                File.WriteAllBytes(path1, data);
                 Status = true;
            }
        }
        /// <summary>
        /// Validates the typed employee code and sets the global login fields for a biometric
        /// login, then opens the fingerprint scanner. The button is disabled while this runs and
        /// re-enabled on every exit path, including exceptions.
        /// </summary>
        private void btnBiometric_Click(object sender, EventArgs e)
        {
            try
            {
                string str="";
                btnBiometric.Enabled = false;
                panBioBtn.BackColor = Color.Green;
                LblPasBio.ForeColor = Color.Green;
                lblPasTxt.ForeColor = Color.Gray;
                BtnLogin.BackColor = Color.White;
                // DoEvents repaints the button colours before the blocking lookups and device
                // calls below.
                Application.DoEvents();
                KIOSK.CS.Common.StopOSK();
                if (string.IsNullOrEmpty(txtUserID.Text.Trim()))
                {
                    btnBiometric.Enabled = true;
                    panBioBtn.BackColor = Color.White;
                    MsgBox.Show_Hide("Enter employee code");
                    txtUserID.Focus();
                    return;
                }
                str = "";
                DeginationCode = 0;
                // The local lookup runs first; the online lookup is tried only when nothing is
                // found locally.
                cn.GetUserDetails(txtUserID.Text.Trim(), ref Rs_UserActive, ref ErrFlag, ref ErrDesc);
                if (ErrFlag != 0)
                {
                    btnBiometric.Enabled = true;
                    panBioBtn.BackColor = Color.White;
                    MsgBox.Show_Hide(ErrDesc);
                    return;
                }
                // When the user is missing locally, the network must be reachable. After the
                // online check finds the user, EmployeeSync runs and the local lookup is repeated,
                // so the checks below use the local result.
                if (Rs_UserActive.EOF)
                {
                    IsNetworkAvailable = cn.GetIsNetworkAvailable_withapi(KIOSK.BLL.Globals.SiteURL);
                    if (IsNetworkAvailable)
                    {
                        cn.GetUserDetails_Online(txtUserID.Text.Trim(), ref Rs_UserActive, ref ErrFlag, ref ErrDesc);
                        if (ErrFlag != 0)
                        {
                            btnBiometric.Enabled = true;
                            panBioBtn.BackColor = Color.White;
                            MsgBox.Show_Hide(ErrDesc);
                            return;
                        }
                        if (Rs_UserActive.EOF)
                        {
                            btnBiometric.Enabled = true;
                            panBioBtn.BackColor = Color.White;
                            MsgBox.Show_Hide("User not found");
                            txtUserID.Focus();
                            return;
                        }
                        EmployeeSync(txtUserID.Text.Trim());
                        // A fresh recordset is used so the re-query does not read the online rows.
                        Rs_UserActive = new RALBERO.Recordset();
                        cn.GetUserDetails(txtUserID.Text.Trim(), ref Rs_UserActive, ref ErrFlag, ref ErrDesc);
                        if (ErrFlag != 0)
                        {
                            btnBiometric.Enabled = true;
                            panBioBtn.BackColor = Color.White;
                            MsgBox.Show_Hide(ErrDesc);
                            return;
                        }
                    }
                    else
                    {
                        btnBiometric.Enabled = true;
                        panBioBtn.BackColor = Color.White;
                        MsgBox.Show_Hide("Network not found");
                        txtUserID.Focus();
                        return;
                    }
                }
                // The checks run in this order: personal code present, USER_ACTIVE equal to 0 (any
                // other value is rejected), and production line matching this kiosk's line.
                if (!Rs_UserActive.EOF)
                {
                    if (string.IsNullOrEmpty(Rs_UserActive["EMP_PER_CODE"].ToString()))
                    {
                        btnBiometric.Enabled = true;
                        panBioBtn.BackColor = Color.White;
                        MsgBox.Show_Hide("Employee code wrong or not exist");
                        txtUserID.Focus();
                        return;
                    }
                    if ((int)Rs_UserActive["USER_ACTIVE"] != 0)
                    {
                        btnBiometric.Enabled = true;
                        panBioBtn.BackColor = Color.White;
                        MsgBox.Show_Hide("User is inavtive");
                        txtUserID.Focus();
                        return;
                    }
                    if ((int)Rs_UserActive["EMP_PRO_LINECODE_CODE"] != KIOSK.BLL.Globals.Kiosk_Line_Code)
                    {
                        btnBiometric.Enabled = true;
                        panBioBtn.BackColor = Color.White;
                        MsgBox.Show_Hide("User is not authorized for this line ");
                        txtUserID.Focus();
                        return;
                    }
                    KIOSK.BLL.Globals.Rs_EMP = new Recordset();
                    // Globals.Rs_EMP refers to the same recordset object as Rs_UserActive, not a
                    // separate copy.
                    KIOSK.BLL.Globals.Rs_EMP = Rs_UserActive;
                    str = (string)Rs_UserActive["EMP_PER_CODE"];
                    DeginationCode = (int)Rs_UserActive["DESIG_TYPE"];
                    KIOSK.BLL.Globals.Line_Code = KIOSK.BLL.Globals.Kiosk_Line_Code;
                    // The location columns are cast to short, so they must hold Int16 values or an
                    // InvalidCastException is shown through the catch block.
                    KIOSK.BLL.Globals.Location_Type_Code = (short)Rs_UserActive["EMP_PRO_LOC_TYPECODE"];
                    KIOSK.BLL.Globals.Location_Code = (short)Rs_UserActive["EMP_PRO_LOCCODE"];
                }
                // Login globals are set before the scanner is found, so they stay set even if the
                // device check below fails.
                KIOSK.BLL.Globals.LoginBy = "Bio";
                KIOSK.BLL.Globals.LoginStatus = 0;
                KIOSK.BLL.Globals.EmpDesignation = DeginationCode;
                KIOSK.BLL.Globals.LoggedInEmployee = str;  
                KIOSK.BLL.Globals.ShowEmployeeID = txtUserID.Text.Trim();
                panlogin.Visible = false;
                lblOR.Visible = false;
                BtnBAReq.Visible = false;
                BtnTry_Again.Visible = false;

                m_LedOn = false;
                // Each attempt gets fresh 400-byte buffers for the two registration templates and
                // the verification template.
                m_RegMin1 = new Byte[400];
                m_RegMin2 = new Byte[400];
                m_VrfMin = new Byte[400];
                m_FPM = new SGFingerPrintManager();
                Enumerate();
                // With no device counted after Enumerate, the login stops here and the user can
                // press the button again.
                if (m_FPM.NumberOfDevice == 0)
                {
                    btnBiometric.Enabled = true;
                    panBioBtn.BackColor = Color.White;
                    MsgBox.Show_Hide("Bio-metric device is not ready please try again");
                    txtUserID.Focus();
                    return;
                }
                OpenDevice();
                ChkEmployeeDetails(ref Success_flag);
                // timer1 starts only when ChkEmployeeDetails sets Success_flag above zero.
                if (Success_flag > 0)
                {
                    lblMsg.Text = "Please put your finger on scanner";
                    timer1.Enabled = true;
                }
                btnBiometric.Enabled = true;
                panBioBtn.BackColor = Color.White;
                txtUserID.Focus();
            }
            catch (Exception ex)
            {
                btnBiometric.Enabled = true;
                panBioBtn.BackColor = Color.White;
                MsgBox.Show_Hide(ex.Message);
                return;
            }
        }
        #region OpenDevice
        /// <summary>
        /// Picks the device to open and passes it to OpenDeviceBIO. With idx 2 and ix 0 the test 0
        /// == 1 is false, so the first listed device m_DevList[0] is used rather than DEV_AUTO with
        /// USB auto-detect.
        /// </summary>
        private void OpenDevice()
        {
            if (m_FPM.NumberOfDevice == 0)
            {
                MsgBox.Show_Hide("Bio-metric device is not ready please try again");
                return;
            }

            SGFPMDeviceName device_name;
            int device_id;

            int idx = 2;
            int ix = 0;
            if (ix == idx - 1)
            {
                device_name = SGFPMDeviceName.DEV_AUTO;
                device_id = (int)SGFPMPortAddr.USB_AUTO_DETECT;
            }
            else
            {
                device_name = m_DevList[ix].DevName;
                device_id = m_DevList[ix].DevID;
            }
            int result = OpenDeviceBIO(device_name, device_id);
        }
        #endregion
        /// <summary>
        /// Only OpenDevice's result is tested. 0 means the device opened, and its image size is
        /// then read through GetBtn_Click; any other code goes to DisplayError.
        /// </summary>
        private int OpenDeviceBIO(SGFPMDeviceName device_name, int device_id)
        {
            int result = m_FPM.Init(device_name);
            result = m_FPM.OpenDevice(device_id);
            if (result == 0)
            {
                GetBtn_Click(null, null);
            }
            else
                DisplayError("OpenDevice()", result);
            return result;
        }
        /// <summary>
        /// Stores the scanner's image width and height only when GetDeviceInfo returns 0; otherwise
        /// the previous values stay in place.
        /// </summary>
        private void GetBtn_Click(object sender, EventArgs e)
        {
            SGFPMDeviceInfoParam pInfo = new SGFPMDeviceInfoParam();
            int result = m_FPM.GetDeviceInfo(pInfo);
            if (result == 0)
            {
                m_ImageWidth = pInfo.ImageWidth;
                m_ImageHeight = pInfo.ImageHeight;
            }
        }
        /// <summary>
        /// "LOGIN" reads API_LOGIN.txt and any other value reads API_PATH.txt, so the fetchers
        /// below, which pass an empty URL_LINK, use API_PATH.txt. A read failure shows a message
        /// and returns null.
        /// </summary>
        public static string GetAPIURL(string UrlType)
        {
            try
            {
                if (UrlType == "LOGIN")
                {
                    return File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "\\" + "API_LOGIN.txt").ToString();
                }
                else
                    return File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "\\" + "API_PATH.txt").ToString();
            }
            catch (Exception)
            {
                MessageBox.Show("Failed to get local conn string");
                return null;
            }
        }
        /// <summary>
        /// Both helpers forward to the same Common.WriteTimeFile, so they write the same file.
        /// </summary>
        void WriteTimeFile(DateTime Time) { KIOSK.CS.Common.WriteTimeFile(Time); }
        void WriteTrnTime(DateTime Time) { KIOSK.CS.Common.WriteTimeFile(Time); }
        // Sends a base64 image to the server under the given name (the API's GetImage).
        public void UploadImage(string file, string LocationName, ref byte Err_Flag, ref string Err_Desc)
        {
            // Err_Flag 9 with "Network is not available - 3" is set after the call and stays only
            // when the result has no rows.
            Recordset RsResult = new Recordset();
            string API_TYPE = "";
            KIOSK.DAL.DAL_PRILEREN.getDatSetForImageUpload("{\"ImageStr\":\"" + file + "\",\"Name\":\"" + LocationName + "\"}", "GetImage", ref RsResult, ref API_TYPE);
            Err_Flag = 9;
            Err_Desc = "Network is not available - 3";
            if (!RsResult.EOF)
            {
                Err_Flag = (byte)RsResult["errorflag"];
                Err_Desc = (string)RsResult["errormessage"];
            }
        }
        #region CompareExE
        /// <summary>
        /// POSTs the running date, size and latest exe location to CompareEXE. On success it
        /// returns the main exe and KioskSoft.exe as base64 text through the two ref strings. On
        /// any failure those strings are left as they were, and callers treat empty strings as "no
        /// update".
        /// </summary>
        public void CompareExE(string Runing_FileDate, string Runing_FileSize, string Location, ref string Kioskexe,
            ref string KioskSoftEXE, ref byte Err_Flag, [Optional][DefaultParameterValue("")] ref string Err_Desc)
        {
            string Method = "CompareEXE";
            string URL_LINK = "";
            string data_send = "";
            Recordset RsResult = new Recordset();
            data_send = "{\"RunningDate\":\"" + Runing_FileDate + "\"," +
                    "\"Running_Size\":\"" + Runing_FileSize + "\"," +
                    "\"LatestExe_Loc\":\"" + Location + "\"" +
                    "}";


            try
            {
                bool netWork = false;
                int Err_count = 0;
                while (true)
                {
                    // A failed network check only shows a message; the POST below is still
                    // attempted.
                    netWork = cn.GetIsNetworkAvailableByOnlyapi(KIOSK.BLL.Globals.SiteURL);
                    if (!netWork)
                    {
                        MsgBox.Show_Continue("Network not available");
                    }
                    byte[] DatumSend = null;
                    DataSet ds = new DataSet();
                    string jsonString = "";
                    Dictionary<string, object> idtoken = new Dictionary<string, object>();
                    System.Net.Http.HttpClient client = new System.Net.Http.HttpClient();
                    HttpContent content = new StringContent(data_send, System.Text.Encoding.UTF8, "application/json");

                    System.Net.Http.HttpResponseMessage message1 = client.PostAsync(GetAPIURL(URL_LINK) + "/" + Method, content).Result;

                    // Each non-success status adds one to Err_count and retries. Failures 1 to 3
                    // continue, and the 4th shows "Network is not available - 1" and returns with
                    // the out values unchanged.
                    if (message1.IsSuccessStatusCode)
                    {
                        DatumSend = message1.Content.ReadAsByteArrayAsync().Result;
                        jsonString = System.Text.Encoding.UTF8.GetString(DatumSend, 0, DatumSend.Length);
                    }
                    else
                    {
                        Err_count = Err_count + 1;
                        if (Err_count > 3)
                        {
                            MsgBox.Show_Hide("Network is not available - 1");
                            return;
                        }
                        else
                            continue;
                        
                    }
                    // A success response ends the loop whatever it contains. If the JSON yields no
                    // tables RsResult stays empty, and the code after the loop sets Err_Flag to 9.
                    ds = CommonFunctionJSON.jsonToDataSet(jsonString);
                    if (ds.Tables.Count > 0)
                        RsResult.BaseDataSet = ds;

                    break;
                }

                if (!RsResult.EOF)
                {
                    Err_Flag = (byte)RsResult["errorflag"];
                    Err_Desc = (string)RsResult["errormessage"];
                    if (Err_Flag == 0)
                    {
                        // The exe texts are read only when a table named "response" exists.
                        // Tables[1] is then expected to have at least two rows: row 0 for the main
                        // exe and row 1 for KioskSoft.exe.
                        if (RsResult.BaseDataSet.Tables.Contains("response") == true)
                        {
                            Kioskexe = RsResult.BaseDataSet.Tables[1].Rows[0]["response_text"].ToString();
                            KioskSoftEXE = RsResult.BaseDataSet.Tables[1].Rows[1]["response_text"].ToString();
                        }

                    }
                    RsResult = null;
                    return;
                }
                Err_Flag = 9;
                Err_Desc = "Network is not available - 3";
            }
            catch (Exception ex)
            {
                // Any exception, including a failed POST or a missing column, is reported here and
                // leaves the ref values unchanged.
                MsgBox.Show_Hide("Network is not available - 2");
                return;
            }
        }
        #endregion
        #region SyncEXE
        /// <summary>
        /// Same request and retry pattern as CompareExE, sent to SyncEXE with one location. The
        /// base64 file text is read from the "response" column of the first result row when
        /// errorflag is 0.
        /// </summary>
        public void SyncExE(string Location, ref string KioskSyncEXE, ref byte Err_Flag, [Optional][DefaultParameterValue("")] ref string Err_Desc)
        {
            string Method = "SyncEXE";
            string URL_LINK = "";
            string data_send = "";
            Recordset RsResult = new Recordset();
            data_send = "{\"SyncExe_Loc\":\"" + Location + "\"" +
                    "}";


            try
            {
                bool netWork = false;
                int Err_count = 0;
                while (true)
                {
                    netWork = cn.GetIsNetworkAvailableByOnlyapi(KIOSK.BLL.Globals.SiteURL);
                    if (!netWork)
                    {
                        MsgBox.Show_Continue("Network not available");
                    }
                    byte[] DatumSend = null;
                    DataSet ds = new DataSet();
                    string jsonString = "";
                    Dictionary<string, object> idtoken = new Dictionary<string, object>();
                    System.Net.Http.HttpClient client = new System.Net.Http.HttpClient();
                    HttpContent content = new StringContent(data_send, System.Text.Encoding.UTF8, "application/json");

                    System.Net.Http.HttpResponseMessage message1 = client.PostAsync(GetAPIURL(URL_LINK) + "/" + Method, content).Result;

                    if (message1.IsSuccessStatusCode)
                    {
                        DatumSend = message1.Content.ReadAsByteArrayAsync().Result;
                        jsonString = System.Text.Encoding.UTF8.GetString(DatumSend, 0, DatumSend.Length);
                    }
                    else
                    {
                        Err_count = Err_count + 1;
                        if (Err_count > 3)
                        {
                            MsgBox.Show_Hide("Network is not available - 1");
                            return;
                        }
                        else
                            continue;

                    }
                    ds = CommonFunctionJSON.jsonToDataSet(jsonString);
                    if (ds.Tables.Count > 0)
                        RsResult.BaseDataSet = ds;

                    break;
                }

                if (!RsResult.EOF)
                {
                    Err_Flag = (byte)RsResult["errorflag"];
                    Err_Desc = (string)RsResult["errormessage"];
                    if (Err_Flag == 0)
                    {
                        KioskSyncEXE = RsResult["response"].ToString();
                    }
                    RsResult = null;
                    return;
                }
                Err_Flag = 9;
                Err_Desc = "Network is not available - 3";
            }
            catch (Exception ex)
            {
                MsgBox.Show_Hide("Network is not available - 2");
                return;
            }
        }
        #endregion
        #region Get Access
        /// <summary>
        /// Same request and retry pattern, sent to LocalDB. The database's base64 text is taken
        /// from Tables[0] row 0 "response", but only when a table named "rootNode" exists.
        /// </summary>
        public void GetAccess(string Location, ref string AccessFileString, ref byte Err_Flag, [Optional][DefaultParameterValue("")] ref string Err_Desc)
        {
            string Method = "LocalDB";
            string URL_LINK = "";
            string data_send = "";
            Recordset RsResult = new Recordset();
            data_send = "{\"AccessLoc\":\"" + Location + "\"" +
                    "}";


            try
            {
                bool netWork = false;
                int Err_count = 0;
                while (true)
                {
                    netWork = cn.GetIsNetworkAvailableByOnlyapi(KIOSK.BLL.Globals.SiteURL);
                    if (!netWork)
                    {
                        MsgBox.Show_Continue("Network not available");
                    }
                    byte[] DatumSend = null;
                    DataSet ds = new DataSet();
                    string jsonString = "";
                    Dictionary<string, object> idtoken = new Dictionary<string, object>();
                    System.Net.Http.HttpClient client = new System.Net.Http.HttpClient();
                    HttpContent content = new StringContent(data_send, System.Text.Encoding.UTF8, "application/json");

                    System.Net.Http.HttpResponseMessage message1 = client.PostAsync(GetAPIURL(URL_LINK) + "/" + Method, content).Result;

                    if (message1.IsSuccessStatusCode)
                    {
                        DatumSend = message1.Content.ReadAsByteArrayAsync().Result;
                        jsonString = System.Text.Encoding.UTF8.GetString(DatumSend, 0, DatumSend.Length);
                    }
                    else
                    {
                        Err_count = Err_count + 1;
                        if (Err_count > 3)
                        {
                            MsgBox.Show_Hide("Network is not available - 1");
                            return;
                        }
                        else
                            continue;

                    }
                    ds = CommonFunctionJSON.jsonToDataSet(jsonString);
                    if (ds.Tables.Count > 0)
                        RsResult.BaseDataSet = ds;

                    break;
                }

                if (!RsResult.EOF)
                {
                    Err_Flag = (byte)RsResult["errorflag"];
                    Err_Desc = (string)RsResult["errormessage"];
                    if (Err_Flag == 0)
                    {
                        if (RsResult.BaseDataSet.Tables.Contains("rootNode") == true)
                        {

                            AccessFileString = RsResult.BaseDataSet.Tables[0].Rows[0]["response"].ToString();

                        }

                    }
                    RsResult = null;
                    return;
                }
                Err_Flag = 9;
                Err_Desc = "Network is not available - 3";
            }
            catch (Exception ex)
            {
                MsgBox.Show_Hide("Network is not available - 2");
                return;
            }
        }
        #endregion
        #region Run_Kiosk_Win_NEW
        /// <summary>
        /// Starts the given file with the "runas" verb, which asks the shell for elevation, only
        /// when no process named Kiosk_Win_NEW is running. The Process object is returned whether
        /// or not it was started, and a start failure such as a declined elevation is shown in a
        /// message box.
        /// </summary>
        public static System.Diagnostics.Process Run_Kiosk_Win_NEW(string File_Loc)
        {

            Process Run_Program = new Process();
            Process[] precesscount = Process.GetProcessesByName("Kiosk_Win_NEW");
            if (precesscount.Length == 0)
            {
                try
                {
                    Run_Program.StartInfo.UseShellExecute = true;
                    Run_Program.StartInfo.WorkingDirectory = "c:\\";

                    Run_Program.StartInfo.FileName = File_Loc;
                    Run_Program.StartInfo.Verb = "runas";
                    Run_Program.Start();
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message);
                }
            }
            return Run_Program;
        }
        #endregion
        #region Stop_Kiosk_Win_NEW
        /// <summary>
        /// Kills every process named Kiosk_Win_NEW. It returns true if at least one was killed or
        /// an exception occurred, and false when none was found.
        /// </summary>
        public static bool Stop_Kiosk_Win_NEW()
        {
            bool finished = false;
            try
            {
                Process[] proceses = Process.GetProcessesByName("Kiosk_Win_NEW");

                foreach (Process temp in proceses)
                {
                    temp.Kill();
                    temp.Dispose();
                    finished = true;
                }
            }
            catch (Exception exc)
            {
                finished = true;
                MessageBox.Show(exc.Message);
            }
            return finished;
        }
        #endregion
        #region StopKioskSoft
        /// <summary>
        /// Same as Stop_Kiosk_Win_NEW, applied to processes named KioskSoft.
        /// </summary>
        public static bool StopKioskSoft()
        {
            bool finished = false;
            try
            {
                Process[] proceses = Process.GetProcessesByName("KioskSoft");

                foreach (Process temp in proceses)
                {
                    temp.Kill();
                    temp.Dispose();
                    finished = true;
                }
            }
            catch (Exception exc)
            {
                finished = true;
                MessageBox.Show(exc.Message);
            }
            return finished;
        }
        #endregion
        /// <summary>
        /// Counts running processes named after this entry assembly's file. With two copies running
        /// the count is 2, so the copy making this check kills itself.
        /// </summary>
        public void CheckKiosk()
        {
            string strProcessName =
            System.IO.Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location);
            if (Process.GetProcessesByName(strProcessName).Count() > 1)
                Process.GetCurrentProcess().Kill();
        }
        /// <summary>
        /// If the process has no main window its handle is zero and no window is raised.
        /// </summary>
        public static void BringProcessToFront(Process Proc)
        {
            IntPtr handle = Proc.MainWindowHandle;
            SetForegroundWindow(handle);
        }
        int KL_MASTER_UPDATE_MIN = 0;
        int KL_TRAN_UPDATE_MIN = 0;
        int checkKioskMode = 0;
        int KL_UPDATE_DAY_LIMIT = 1;
        int RecordSync = 0;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblOR;
        private System.Windows.Forms.Panel panlogin;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Button btnBiometric;
        private System.Windows.Forms.Button BtnTry_Again;
        private System.Windows.Forms.Button BtnBAReq;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button BtnLogin;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox picBox1;
        private System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.Button btnCredential;
        public System.Windows.Forms.TextBox txtUserID;
        private System.Windows.Forms.Panel panLoginBtn;
        private System.Windows.Forms.Panel panBioBtn;
        private System.Windows.Forms.Label lblPasTxt;
        private System.Windows.Forms.Label LblPasBio;
        private System.Windows.Forms.CheckBox chkpwd;
        /// <summary>
        /// Shown together with the red OFFLINE label when the constructor's network check fails.
        /// </summary>
        private System.Windows.Forms.Panel panel5;
        public System.Windows.Forms.Label lblNetMode;
        public System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Label LblLastsinking;
        private System.Windows.Forms.Label lblVersion;
        public System.Windows.Forms.Button BtnSync;
        private System.Windows.Forms.Label lblSyncTable;
        private System.Windows.Forms.Label lblip;
    }
}
