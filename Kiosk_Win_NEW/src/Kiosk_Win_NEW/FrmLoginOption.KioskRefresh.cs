/*
 * Login screen logic for the kiosk form. KioskRefresh checks the network, then loads this
 * machine's KIOSK_LOCATION row from the server or, when offline, from the local store, and copies
 * its settings into KIOSK.BLL.Globals. BtnLogin_Click relies on those globals, especially
 * Kiosk_Line_Code, when it validates an employee code. On success it stores the employee in
 * Globals and opens the password panel. Timer, keyboard and click handlers reset shared fields
 * such as tmvalue, Screen_Idle_flag and CheckFinger, and switch between on-screen keyboard
 * variants. The remaining helpers draw fingerprint images, format device error codes, launch
 * KioskSoft, run the sync pair and test Base64 text.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Conevrt_JSON;



namespace Kiosk_Win_NEW
{
	public partial class FrmLoginOption : Form
    {
        /// <summary>
        /// Reloads machine settings; it must run before a credential login, because the
        /// line-authorisation check in BtnLogin_Click compares against the Kiosk_Line_Code set
        /// here.
        /// </summary>
        public void KioskRefresh()
        {
            // The API-based reachability result decides both the data source and the Globals.MODE
            // flag for the rest of the method.
            IsNetworkAvailable = cn.GetIsNetworkAvailable_withapi(KIOSK.BLL.Globals.SiteURL);

            if (IsNetworkAvailable == false)
            {
                // tmvalue is zeroed only when the online/offline state differs from the stored
                // MODE, so a change of mode restarts it while a steady state does not.
                if (IsNetworkAvailable != KIOSK.BLL.Globals.MODE) { tmvalue = 0; }
                panel5.Visible = true;
                lblNetMode.Text = "OFFLINE";
                lblNetMode.ForeColor = Color.Red;
                KIOSK.BLL.Globals.MODE = false;
                // The offline query uses CInt and goes through GetData_access_kiosk; it omits
                // KL_ACCESS_VERSION and the two *_UPDATE_MIN columns that the online query
                // returns.
                sql = "select KL_RUN_VERSION,KL_LET_VERSION, KL_NAME,KL_LINE,KL_LOC_TYPE,KL_LOC,KL_BA_ACK,KL_BIO_ACK,CInt(KL_BA_ACK)AS BA_ACK,CInt(KL_BIO_ACK)AS BIO_ACK,KL_CHK_DUTY,KL_OFFLINE_FLAG from KIOSK_LOCATION where KL_CODE = " + KIOSK.BLL.Globals.Machine_Code.ToString() + "   and KL_STATUS = 0 ";
                cn.GetData_access_kiosk(sql, ref Rs_Machine, ref ErrFlag, ref ErrDesc);
                // Pumps pending UI messages so the OFFLINE banner paints before processing
                // continues.
                System.Windows.Forms.Application.DoEvents();
            }
            else
            {
                if (IsNetworkAvailable != KIOSK.BLL.Globals.MODE) { tmvalue = 0; }
                panel5.Visible = false;
                lblNetMode.Text = "";
                KIOSK.BLL.Globals.MODE = true;
                // The server query uses CONVERT rather than CInt and also returns the
                // update-interval columns that are read further down.
                sql = "select KL_RUN_VERSION,KL_LET_VERSION,KL_ACCESS_VERSION, KL_NAME,KL_LINE,KL_LOC_TYPE,KL_LOC,KL_BA_ACK,KL_BIO_ACK,CONVERT(KL_BA_ACK,INT)AS BA_ACK,CONVERT(KL_BIO_ACK,INT)AS BIO_ACK,KL_CHK_DUTY,KL_OFFLINE_FLAG,KL_MASTER_UPDATE_MIN,KL_TRAN_UPDATE_MIN from KIOSK_LOCATION where KL_CODE = " + KIOSK.BLL.Globals.Machine_Code.ToString() + "   and KL_STATUS = 0 ";
                cn.GetData(sql, ref Rs_Machine, ref ErrFlag, ref ErrDesc);
            }

            // A nonzero ErrFlag means the query failed; code 9 gets its own message suffix, and
            // every other code reports "- 11".
            if (ErrFlag != 0)
            {
                if (ErrFlag == 9)
                {
                    this.MsgBox.Show_Hide("Network is not available - 9");
                }
                else
                    this.MsgBox.Show_Hide("Network is not available - 11");
            }
            else
            {
                System.Windows.Forms.Application.DoEvents();
                // EOF right after the query means no active (KL_STATUS = 0) row exists for this
                // Machine_Code.
                if (Rs_Machine.EOF)
                {
                    this.MsgBox.Show_Hide("Machine details not found 2");
                }
                else
                {
                    KIOSK.BLL.Globals.Kiosk_Line_Code = Convert.ToInt16(Rs_Machine["KL_LINE"].value);
                    KIOSK.BLL.Globals.Kiosk_Location_Type_Code = Convert.ToInt16(Rs_Machine["KL_LOC_TYPE"].value);
                    // Kiosk_Version keeps a reference to the same machine recordset for later
                    // version checks.
                    Kiosk_Version = Rs_Machine;
                    // The default is a borderless full-screen kiosk; only location type 4 switches
                    // back to a normal bordered window below.
                    this.FormBorderStyle = FormBorderStyle.None;
                    // For type 4, KL_OFFLINE_FLAG is not reloaded from the row. The current global
                    // value is tested, so a value of 1 stops the refresh here.
                    if (KIOSK.BLL.Globals.Kiosk_Location_Type_Code == 4)
                    {
                        if (KIOSK.BLL.Globals.KL_OFFLINE_FLAG == 1)
                        {
                            this.MsgBox.Show_Hide("this System not allow for offline");
                            return;
                        }
                        // Type 4 re-checks connectivity with GetIsNetworkAvailable and refuses to
                        // continue without a network.
                        IsNetworkAvailable = cn.GetIsNetworkAvailable(KIOSK.BLL.Globals.SiteURL);
                        if (!IsNetworkAvailable)
                        {
                            this.MsgBox.Show_Hide("Network not avaiable and this System not allow for offline");
                            return;
                        }
                        this.ControlBox = true;
                        this.FormBorderStyle = FormBorderStyle.FixedSingle;
                        this.StartPosition = FormStartPosition.Manual;

                        System.Drawing.Rectangle workingArea = Screen.FromPoint(Cursor.Position).WorkingArea;

                        // The window takes the midpoint between its current size and the working
                        // area, or the whole area if it is already larger. Example: area 1920 wide
                        // and form 1000 gives (1920+1000)/2 = 1460 wide, placed at Left + 230.
                        int width = this.Width >= workingArea.Width ? workingArea.Width : (workingArea.Width + this.Width) / 2;
                        int height = this.Height >= workingArea.Height ? workingArea.Height : (workingArea.Height + this.Height) / 2;
                        this.Location = new Point(workingArea.Left + (workingArea.Width - width) / 2, workingArea.Top + (workingArea.Height - height) / 2);
                        this.Size = new Size(width, height);
                        // The windowed type-4 layout runs without the on-screen keyboard.
                        KIOSK.CS.Common.StopOSK();
                    }
                    else
                    {
                        KIOSK.BLL.Globals.KL_OFFLINE_FLAG = Convert.ToInt16(Rs_Machine["KL_OFFLINE_FLAG"].value);
                    }
                    // The interval columns exist only in the online query. This guard reads them
                    // only when the network check passed and the online query therefore ran.
                    if (KIOSK.BLL.Globals.KL_OFFLINE_FLAG == 1 && IsNetworkAvailable)
                    {
                        KIOSK.BLL.Globals.KL_MASTER_UPDATE_MIN = Convert.ToInt16(Rs_Machine["KL_MASTER_UPDATE_MIN"].value);
                        KIOSK.BLL.Globals.KL_TRAN_UPDATE_MIN = Convert.ToInt16(Rs_Machine["KL_TRAN_UPDATE_MIN"].value);
                    }
                    // A zero interval falls back to defaults: 180 for master updates and 60 for
                    // transactions.
                    if (KIOSK.BLL.Globals.KL_MASTER_UPDATE_MIN == 0) KIOSK.BLL.Globals.KL_MASTER_UPDATE_MIN = 180;
                    if (KIOSK.BLL.Globals.KL_TRAN_UPDATE_MIN == 0) KIOSK.BLL.Globals.KL_TRAN_UPDATE_MIN = 60;

                    KIOSK.BLL.Globals.Kiosk_Location_Code = Convert.ToInt16(Rs_Machine["KL_LOC"].value);
                    KIOSK.BLL.Globals.Kiosk_MachineName = (string)Rs_Machine["KL_NAME"];
                    KIOSK.BLL.Globals.Kiosk_BIO_ACK = 0;
                    KIOSK.BLL.Globals.Kiosk_BA_ACK = 0;

                    // The mapping is inverted: a column value of 0 sets the global to 1, and any
                    // other value leaves it at 0.
                    if ((int)Rs_Machine["BIO_ACK"] == 0) KIOSK.BLL.Globals.Kiosk_BIO_ACK = 1;
                    if ((int)Rs_Machine["BA_ACK"] == 0) KIOSK.BLL.Globals.Kiosk_BA_ACK = 1;
                    KIOSK.BLL.Globals.Kiosk_CHK_DUTY = Convert.ToInt16(Rs_Machine["KL_CHK_DUTY"].value);

                    // Kiosk_BIO_ACK = 1, which comes from BIO_ACK = 0, hides the biometric button,
                    // its label and the "OR" separator, so only credential login remains.
                    if (KIOSK.BLL.Globals.Kiosk_BIO_ACK == 1)
                    {
                        btnBiometric.Visible = false;
                        LblPasBio.Visible = false;
                        lblOR.Visible = false;
                    }
                    else {
                        btnBiometric.Visible = true;
                        LblPasBio.Visible = true;
                        lblOR.Visible = true;
                    }
                }
            }
        }
        /// <summary>
        /// Starts KioskSoft.exe from the startup folder with the "runas" verb, which asks for
        /// elevation through the shell, but only when no process by that name is running. The
        /// returned Process is unstarted if one already runs or if Start threw.
        /// </summary>
        public static Process RunApp()
        {
            Process myprocess = new Process();
            Process[] processes = Process.GetProcessesByName("KioskSoft");

            // if not, then start a new instance
            if (processes.Length == 0)
            {
                try
                {
                    myprocess.StartInfo.UseShellExecute = true;
                    myprocess.StartInfo.WorkingDirectory = "c:\\";
                    myprocess.StartInfo.FileName = Application.StartupPath + @"\KioskSoft.exe";
                    myprocess.StartInfo.Verb = "runas";
                    myprocess.Start();
                }
                catch (Exception ee)
                {
                    MessageBox.Show(ee.Message);

                }
            }

            return myprocess;
        }
        /// <summary>
        /// Two-step credential login. The employee code is looked up locally first, then on the
        /// server if the local lookup finds nothing and the network is up; a server hit is synced
        /// locally. Next, the code, active flag and line are checked. On success the employee data
        /// goes into Globals and the password panel opens.
        /// </summary>
        private void BtnLogin_Click(object sender, EventArgs e)
        {
            // Disabling the button and pumping events below prevents a second click from starting
            // another lookup while this one runs.
            BtnLogin.Enabled = false;
            this.panLoginBtn.BackColor = Color.Green;
            this.BtnLogin.BackColor = Color.Green;
            this.lblPasTxt.ForeColor = Color.Green;
            this.btnBiometric.BackColor = Color.White;
            this.LblPasBio.ForeColor = Color.Gray;
            this.chkpwd.Checked = false;
            System.Windows.Forms.Application.DoEvents();
            if (string.IsNullOrEmpty(this.txtUserID.Text.Trim()))
            {
                BtnLogin.Enabled = true;
                this.panLoginBtn.BackColor = Color.White;
                this.MsgBox.Show_Hide("Enter employee code");
                this.txtUserID.Focus();
                return;
            }
            else
            {
                string LoggedInEmployee = "";
                this.cn.GetUserDetails(this.txtUserID.Text.Trim(), ref this.Rs_UserActive, ref this.ErrFlag, ref this.ErrDesc);
                if (this.ErrFlag != 0)
                {
                    this.MsgBox.Show_Hide(ErrDesc);
                    return;
                }
                else
                {
                    if (Rs_UserActive.EOF)
                    {

                        // A local miss is only retried online. With no network, the code is
                        // reported as "User not found".
                        IsNetworkAvailable = cn.GetIsNetworkAvailable_withapi(KIOSK.BLL.Globals.SiteURL);
                        if (IsNetworkAvailable == true)
                        {
                            this.cn.GetUserDetails_Online(this.txtUserID.Text.Trim(), ref this.Rs_UserActive, ref this.ErrFlag, ref this.ErrDesc);
                            if (this.ErrFlag != 0)
                            {
                                this.MsgBox.Show_Hide(ErrDesc);
                                return;
                            }
                            if (Rs_UserActive.EOF)
                            {
                                BtnLogin.Enabled = true;
                                this.panLoginBtn.BackColor = Color.White;
                                this.MsgBox.Show_Hide("User not found");
                                return;
                            }
                            // A server hit is pulled into the local store through EmployeeSync, so
                            // later lookups can succeed offline.
                            this.EmployeeSync(this.txtUserID.Text.Trim());
                        }
                        else
                        {
                            BtnLogin.Enabled = true;
                            this.panLoginBtn.BackColor = Color.White;
                            this.MsgBox.Show_Hide("User not found");
                            return;
                        }

                    }
                    // At this point Rs_UserActive holds either the local row or the row returned
                    // by the online lookup.
                    if (Rs_UserActive.EOF == false)
                    {
                        if (string.IsNullOrEmpty(Rs_UserActive["EMP_PER_CODE"].ToString()))
                        {
                            this.MsgBox.Show_Hide("Employee code wrong or not exist");
                            BtnLogin.Enabled = true;
                            this.panLoginBtn.BackColor = Color.White;
                            return;
                        }
                        // Only USER_ACTIVE = 0 counts as active; any other value blocks the login.
                        if (Convert.ToInt32(Rs_UserActive["USER_ACTIVE"].value) != 0)
                        {
                            this.MsgBox.Show_Hide("User is inavtive");
                            BtnLogin.Enabled = true;
                            this.panLoginBtn.BackColor = Color.White;
                            return;
                        }
                        // The employee's line must equal the kiosk's line code loaded in
                        // KioskRefresh.
                        if (Convert.ToInt32(Rs_UserActive["EMP_PRO_LINECODE_CODE"].value) != KIOSK.BLL.Globals.Kiosk_Line_Code)
                        {
                            this.MsgBox.Show_Hide("User is not authorized for this line ");
                            BtnLogin.Enabled = true;
                            this.panLoginBtn.BackColor = Color.White;
                            return;
                        }
                        KIOSK.BLL.Globals.Rs_EMP = new RALBERO.Recordset();
                        KIOSK.BLL.Globals.Rs_EMP = Rs_UserActive;
                        LoggedInEmployee = (string)Rs_UserActive["EMP_PER_CODE"];
                        DeginationCode = (int)Rs_UserActive["DESIG_TYPE"];

                        // Line_Code is taken from the kiosk, which equals the employee's line
                        // because of the check just above.
                        KIOSK.BLL.Globals.Line_Code = KIOSK.BLL.Globals.Kiosk_Line_Code;
                        KIOSK.BLL.Globals.Location_Type_Code = Convert.ToInt16(Rs_UserActive["EMP_PRO_LOC_TYPECODE"].value);
                        KIOSK.BLL.Globals.Location_Code = Convert.ToInt16(Rs_UserActive["EMP_PRO_LOCCODE"].value);
                    }
                    // LoginStatus 0 with LoginBy "CREDENTIALS" marks a credential login whose
                    // password step is still pending.
                    KIOSK.BLL.Globals.LoginBy = "CREDENTIALS";
                    KIOSK.BLL.Globals.LoginStatus = 0;
                    KIOSK.BLL.Globals.LoggedInEmployee = LoggedInEmployee;
                    KIOSK.BLL.Globals.ShowEmployeeID = this.txtUserID.Text.Trim();
                    KIOSK.BLL.Globals.EmpDesignation = DeginationCode;
                    this.panlogin.Visible = true;
                    this.lblOR.Visible = false;
                    this.lblMsg.Text = "";
                    this.picBox1.Visible = false;
                    this.picBox1.Image = null;
                    // Stopping timer1 halts BM_Process polling while the password panel is open.
                    timer1.Enabled = false;

                    this.txtPassword.Text = "";
                    this.txtPassword.Focus();
                    KIOSK.CS.Common.StartOSK();
                    BtnLogin.Enabled = true;
                    this.panLoginBtn.BackColor = Color.White;
                    // Type-4 kiosks start the keyboard only to close it at once, matching the
                    // windowed layout in KioskRefresh.
                    if (KIOSK.BLL.Globals.Kiosk_Location_Type_Code == 4)
                        KIOSK.CS.Common.StopOSK();
                }
            }
        }
        /// <summary>
        /// Closes the password panel and re-enables the credential button, returning to the
        /// employee-code step; the typed password is cleared.
        /// </summary>
        private void btnclose_Click(object sender, EventArgs e)
        {
            this.btnCredential.Enabled = true;
            this.btnCredential.BackColor = Color.Green;
            this.panlogin.Visible = false;
            this.txtPassword.Text = "";
            this.lblOR.Visible = true;
        }

        /// <summary>
        /// The employee-code box uses the StartOSKN keyboard variant, while the password box uses
        /// StartOSK.
        /// </summary>
        private void txtUserID_TextChanged(object sender, EventArgs e)
        {
            KIOSK.CS.Common.StartOSKN();

        }

        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            KIOSK.CS.Common.StartOSK();
        }
        /// <summary>
        /// Each tick lets queued UI events run before the biometric step BM_Process, keeping the
        /// form responsive between polls.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            
            System.Windows.Forms.Application.DoEvents();
            BM_Process();
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
        }
        #region "Bio metric code"
        /// <summary>
        /// Renders an 8-bit grayscale buffer stored row by row, where each byte sets R, G and B
        /// alike. Example: with width 260, the pixel at column 5, row 2 reads byte 2*260+5 = 525.
        /// </summary>
        private void DrawImage(byte[] imgData, PictureBox picBox)
        {
            // Dimensions come from m_ImageWidth and m_ImageHeight, so imgData must hold at least
            // width × height bytes.
            Bitmap bmp = new Bitmap(m_ImageWidth, m_ImageHeight);
            picBox.Image = (Image)bmp;


            for (int y = 0; y < bmp.Width; y++)
            {
                for (int x = 0; x < bmp.Height; x++)
                {
                    int Value = (int)imgData[x * m_ImageWidth + y];
                    bmp.SetPixel(y, x, Color.FromArgb(Value, Value, Value));
                }
            }
            picBox.Refresh();
        }
        /// <summary>
        /// Maps fingerprint device and matcher error codes to text and builds "funcName Error #
        /// code :text". Example: ("Capture", 54) gives "Capture Error # 54 :Time out". A code not
        /// listed leaves the text after the colon empty.
        /// </summary>
        private void DisplayError(string funcName, int iError)
        {
            string strPrompt = "";
            switch (iError)
            {
                case 0:
                    strPrompt = "Error none";
                    break;
                case 1:
                    strPrompt = "Can not create object";
                    break;
                case 2:
                    strPrompt = "Function Failed";
                    break;
                case 3:
                    strPrompt = "Invalid Parameter";
                    break;
                case 4:
                    strPrompt = "Not used function";
                    break;
                case 5:
                    strPrompt = "Can not create object";
                    break;
                case 6:
                    strPrompt = "Can not load device driver";
                    break;
                case 7:
                    strPrompt = "Can not load sgfpamx.dll";
                    break;
                case 51:
                    strPrompt = "Can not load driver kernel file";
                    break;
                case 52:
                    strPrompt = "Failed to initialize the device";
                    break;
                case 53:
                    strPrompt = "Data transmission is not good";
                    break;
                case 54:
                    strPrompt = "Time out";
                    break;
                case 55:
                    strPrompt = "Device not found";
                    break;
                case 56:
                    strPrompt = "Can not load driver file";
                    break;
                case 57:
                    strPrompt = "Wrong Image";
                    break;
                case 58:
                    strPrompt = "Lack of USB Bandwith";
                    break;
                case 59:
                    strPrompt = "Device is already opened";
                    break;
                case 60:
                    strPrompt = "Device serial number error";
                    break;
                case 61:
                    strPrompt = "Unsupported device";
                    break;

                case 101:
                    strPrompt = "The number of minutiae is too small";
                    break;
                case 102:
                    strPrompt = "Template is invalid";
                    break;
                case 103:
                    strPrompt = "1st template is invalid";
                    break;
                case 104:
                    strPrompt = "2nd template is invalid";
                    break;
                case 105:
                    strPrompt = "Minutiae extraction failed";
                    break;
                case 106:
                    strPrompt = "Matching failed";
                    break;
            }

            strPrompt = funcName + " Error # " + iError.ToString() + " :" + strPrompt;
        }
        #endregion
        /// <summary>
        /// Resets the form to the employee-code step, marks the screen as not yet touched
        /// (Screen_Idle_flag = 0) and loads kiosk details.
        /// </summary>
        private void FrmLoginOption_Load(object sender, EventArgs e)
        {
            CenterToScreen();
            this.lblMsg.Text = "";
            this.picBox1.Visible = false;
            this.panlogin.Visible = false;

            this.txtUserID.Text = "";
            this.txtUserID.Focus();
            Screen_Idle_flag = 0;
            KioskDetails();
            System.Windows.Forms.Application.DoEvents();
        }
        /// <summary>
        /// Each tap on the employee-code box reloads kiosk details, re-enables both login buttons
        /// and clears CheckFinger before opening the StartOSKU keyboard.
        /// </summary>
        private void txtUserID_Click(object sender, EventArgs e)
        {
            KioskDetails();
            BtnLogin.Enabled = true;
            this.panLoginBtn.BackColor = Color.White;
            btnBiometric.Enabled = true;
            this.panBioBtn.BackColor = Color.White;
            this.btnCredential.Enabled = true;
            this.btnCredential.BackColor = Color.Green;
            KIOSK.CS.Common.StartOSKU();
            CheckFinger = 0;
        }
        private void txtPassword_Click(object sender, EventArgs e)
        {
            KIOSK.CS.Common.StartOSK();
        }
        private void BtnLogin_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }
        private void btnBiometric_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        /// <summary>
        /// Typing counts as activity: tmvalue returns to 0, the same reset KioskRefresh makes on a
        /// mode change, and the idle flag is set.
        /// </summary>
        private void txtUserID_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckFinger = 0;
            tmvalue = 0;
            Screen_Idle_flag = 1;
        }

        /// <summary>
        /// Repeats the visual reset from Load once the form is actually displayed, so focus lands
        /// in the employee-code box; unlike Load, it does not reload kiosk details.
        /// </summary>
        private void FrmLoginOption_Shown(object sender, EventArgs e)
        {
            this.lblMsg.Text = "";
            this.picBox1.Visible = false;
            this.panlogin.Visible = false;
            this.txtUserID.Text = "";
            this.txtUserID.Focus();
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Any key on the form resets tmvalue and flags activity, just as typing in the
        /// employee-code box does.
        /// </summary>
        private void FrmLoginOption_KeyDown(object sender, KeyEventArgs e)
        {
            tmvalue = 0;
            Screen_Idle_flag = 1;
        }

        private void chkpwd_CheckedChanged(object sender, EventArgs e)
        {
            if (chkpwd.Checked == true)
            {
                // A PasswordChar of '\0' turns off masking, so the password shows as plain text.
                txtPassword.PasswordChar = '\0';
            }
            else
            {
                txtPassword.PasswordChar = Convert.ToChar("•");
            }
        }

        /// <summary>
        /// Pushes local data to the server first, then processes sign-on/sign-off, in that order.
        /// </summary>
        public void DoSync()
        {
            Local_To_Server();
            SignON_OFF();
        }

        /// <summary>
        /// FromBase64String throws on malformed input, including null, which returns false.
        /// Decodable text must also have a space-free length divisible by 4. Example: "QU JD"
        /// decodes, and its stripped length is 4, so it returns true.
        /// </summary>
        public bool IsBase64(string str)
        {
            try
            {
                byte[] data = Convert.FromBase64String(str);
                return (str.Replace(" ", "").Length % 4 == 0);
            }
            catch
            {
                return false;
            }
        }
    }
}
