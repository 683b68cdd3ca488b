/*
 * Drives the kiosk login screen, where operators sign in either by fingerprint or by user id and
 * password. Fingerprints are matched with the SecuGen SDK against templates loaded for the
 * employee. Passwords are checked against the local database first and the online MySQL database
 * second. Both routes share one designation rule: above 4 is refused, 2 to 4 opens
 * BIOMETRIC_LOGIN, and 1 or below opens SelfDashboard, with this form hidden in the last two
 * cases. ChkEmployeeDetails fills employees, which BM_Process then matches against the m_VrfMin
 * buffer that getImageForVerification fills in place. KioskDetails loads this machine's
 * KIOSK_LOCATION row offline or online and sets the Globals that decide which login buttons show;
 * SqlText and SqlLikeText escape values spliced into query strings.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using KIOSK.BLL;
using KIOSK.DAL;
using KIOSK.CS;
using RALBERO;
using Kiosk_Win_NEW.CS;
using SecuGen.FDxSDKPro.Windows;


namespace Kiosk_Win_NEW
{
    public partial class FrmLoginOption : Form
    {
        /// <summary>
        /// Escapes a value for splicing inside a single-quoted SQL literal by doubling each single
        /// quote. With mySql true it also doubles backslashes, because MySQL treats backslash as an
        /// escape inside strings while the Access path does not. Null gives an empty string.
        /// Example: O'Brien becomes O''Brien; with mySql true, a\b becomes a\\b.
        /// </summary>
        internal static string SqlText(string value, bool mySql)
        {
            if (value == null) return "";
            if (mySql) value = value.Replace("\\", "\\\\");
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Prepares a value for the right side of a MySQL LIKE so that %, _ and backslash match
        /// literally rather than as wildcards or escapes. Each one is prefixed with a backslash,
        /// then SqlText doubles every backslash for the string literal. Example: a_b becomes a\_b,
        /// then a\\_b in the SQL text; MySQL reads the literal as a\_b, and LIKE treats \_ as a
        /// plain underscore.
        /// </summary>
        private static string SqlLikeText(string value)
        {
            if (value == null) return "";
            return SqlText(value.Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_"), true);
        }

        /// <summary>
        /// Matches the fingerprint on the reader against the five templates in employees and, on a
        /// match, routes the user by Globals.EmpDesignation. Needs a non-empty txtUserID and at
        /// least five entries in employees; an index past the end throws, and the catch below
        /// reports it.
        /// </summary>
        public void BM_Process()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtUserID.Text))
                {
                    // Lets pending paint and input messages run so the form redraws before the
                    // capture call blocks.
                    Application.DoEvents();
                    // getImageForVerification clears and refills this same array and returns it.
                    // The assignment keeps the field on the new template, and a failed capture
                    // leaves it cleared rather than refilled.
                    m_VrfMin = getImageForVerification();

                    int matched;
                    int matched1;
                    int matched2;
                    int matched3;
                    int matched4;
                    Boolean bMatched = false;
                    Boolean bMatched1 = false;
                    Boolean bMatched2 = false;
                    Boolean bMatched3 = false;
                    Boolean bMatched4 = false;
                    // This one security level is used for all five comparisons below.
                    SGFPMSecurityLevel sl = SGFPMSecurityLevel.BELOW_NORMAL;

                    // Each call returns an SDK error code and sets its own flag true only when the
                    // capture matches that template. The results are combined below, so a match
                    // against any one stored finger is enough.
                    matched = m_FPM.MatchTemplate(employees[0], this.m_VrfMin, sl, ref bMatched);
                    matched1 = m_FPM.MatchTemplate(employees[1], this.m_VrfMin, sl, ref bMatched1);
                    matched2 = m_FPM.MatchTemplate(employees[2], this.m_VrfMin, sl, ref bMatched2);
                    matched3 = m_FPM.MatchTemplate(employees[3], this.m_VrfMin, sl, ref bMatched3);
                    matched4 = m_FPM.MatchTemplate(employees[4], this.m_VrfMin, sl, ref bMatched4);


                    // An error code of 0 is taken as a completed comparison. If at least one call
                    // completed, the flags decide between accepted and rejected; otherwise the
                    // error codes are reported instead.
                    if (matched == 0 || matched1 == 0 || matched2 == 0 || matched3 == 0 || matched4 == 0)
                    {
                        // Any single true flag accepts the scan. For example, a match on
                        // employees[3] alone is enough even if the other four flags stay false.
                        if (bMatched || bMatched1 || bMatched2 || bMatched3 || bMatched4)
                        {
                            timer1.Enabled = false;
                            Application.DoEvents();
                            btnBiometric.Enabled = true;
                            panBioBtn.BackColor = Color.White;
                            lblMsg.Text = "Process done finger print is valid";
                            lblMsg.ForeColor = Color.Green;
                            picBox1.Visible = true;
                  

                            String designation = "";
                            // Routing by designation: above 4 is refused and the form stays up, 2
                            // to 4 goes to BIOMETRIC_LOGIN, and 1 or below goes to SelfDashboard.
                            // Example: designation 3 fails the first test and passes the second,
                            // so BIOMETRIC_LOGIN opens.
                            if (Globals.EmpDesignation > 4)
                            {
                                btnBiometric.Enabled = true;
                                panBioBtn.BackColor = Color.White;
                                MsgBox.Show("You are not authorized for login");
                                return;
                            }
                            else if (Globals.EmpDesignation > 1)
                            {
                                picBox1.Visible = true;
                                lblMsg.Text = "Please wait...";

                                picBox1.Image = System.Drawing.Image.FromFile(rootPath + "//Images//loader.gif");

                                Application.DoEvents();
                                panlogin.Visible = false;
                                txtUserID.Text = "";
                                txtUserID.Focus();
                                btnBiometric.Enabled = true;
                                panBioBtn.BackColor = Color.White;
                                // chkform comes back from OpenFormChk, and a new BIOMETRIC_LOGIN
                                // child is created only when it is false. Either way this form is
                                // then hidden, not closed.
                                cn.OpenFormChk("BIOMETRIC_LOGIN", ref chkform);
                                if (!chkform)
                                {
                                    BIOMETRIC_LOGIN bl = new BIOMETRIC_LOGIN();
                                    bl.MdiParent = this.MdiParent;
                                    bl.Show();
                                }
                                this.Hide();
                                lblMsg.Text = "";
                                picBox1.Visible = false;
                            }
                            else
                            {
                                picBox1.Visible = true;
                                lblMsg.Text = "Please wait...";

                                picBox1.Image = System.Drawing.Image.FromFile(rootPath + "//Images//loader.gif");
                                Application.DoEvents();
                                txtUserID.Text = "";
                                txtUserID.Focus();
                                // Only this branch of the biometric path sets both status codes to
                                // 2, and it does so before SelfDashboard opens.
                                Globals.SignON_statusCode = 2;
                                Globals.Signoff_statusCode = 2;
                                panlogin.Visible = false;
                                btnBiometric.Enabled = true;
                                panBioBtn.BackColor = Color.White;
                                // Same OpenFormChk check as above, applied to SelfDashboard.
                                cn.OpenFormChk("SelfDashboard", ref chkform);
                                if (!chkform)
                                {
                                    SelfDashboard sb = new SelfDashboard();
                                    sb.MdiParent = this.MdiParent;
                                    sb.Show();
                                }
                                this.Hide();
                                lblMsg.Text = "";
                                picBox1.Visible = false;
                            }
                            Application.DoEvents();

                        }
                        else
                        {


                            // No template matched, so the timer is stopped while the code decides
                            // whether to refresh the stored prints from the server.
                            timer1.Enabled = false;
                            IsNetworkAvailable = cn.GetIsNetworkAvailable_withapi(Globals.SiteURL);

                            if (IsNetworkAvailable)
                            {

                                // When the network answers and CheckFinger is 0, the employee's
                                // prints are synced for the typed id and btnBiometric_Click runs
                                // again. Otherwise the failure image and message are shown and
                                // timer1 restarts. CheckFinger is read here but not changed by
                                // this method.
                                if (CheckFinger == 0)
                                {
                                    EmployeeFingerSync(txtUserID.Text);
                                    this.btnBiometric_Click(null, null);
                                }
                                else
                                {
                                    timer1.Enabled = true;
                                    lblMsg.Text = "Finger print is invalid";
                                    picBox1.Visible = true;
                                    picBox1.Image = System.Drawing.Image.FromFile(rootPath + "//Images//Failed.png");
                                    btnBiometric.Enabled = true;
                                    panBioBtn.BackColor = Color.White;
                                    lblMsg.ForeColor = Color.Red;
                                    lblMsg.Visible = true;

                                    btnBiometric.Enabled = true;
                                    panBioBtn.BackColor = Color.White;
                                    picBox1.Visible = false;

                                }
                            }

                            else
                            {
                                timer1.Enabled = true;
                                lblMsg.Text = "Finger print is invalid";
                                picBox1.Visible = true;
                                picBox1.Image = System.Drawing.Image.FromFile(rootPath + "//Images//Failed.png");
                                btnBiometric.Enabled = true;
                                panBioBtn.BackColor = Color.White;
                                lblMsg.ForeColor = Color.Red;
                                lblMsg.Visible = true;

                                btnBiometric.Enabled = true;
                                panBioBtn.BackColor = Color.White;
                                picBox1.Visible = false;
                            }
                        }

                        txtUserID.Focus();

                    }
                    else
                    {
                        // Reached when no call returned 0. DisplayError shows the first positive
                        // code in the order employees[0] to employees[4]; if every code is
                        // negative, nothing is reported.
                        if (matched > 0)
                            DisplayError("MatchTemplate()", matched);
                        else if (matched1 > 0)
                            DisplayError("MatchTemplate()", matched1);
                        else if (matched2 > 0)
                            DisplayError("MatchTemplate()", matched2);
                        else if (matched3 > 0)
                            DisplayError("MatchTemplate()", matched3);
                        else if (matched4 > 0)
                            DisplayError("MatchTemplate()", matched4);
                    }
                }
                else
                {                   
                    // Without an employee id no scan is attempted: the controls are reset and the
                    // user is asked for the id.
                    btnBiometric.Enabled = true;
                    panBioBtn.BackColor = Color.White;
                    timer1.Enabled = false;
                    txtUserID.Focus();
                    MsgBox.Show("First enter your employee id! ");
                    return;
                }
                txtUserID.Focus();
            }
            catch (Exception ex)
            {
                picBox1.Visible = false;
                MsgBox.Show_Hide("Error in BM_Process " + ex.ToString());
                return;
            }

            finally
            {
                // Runs on every exit, including the returns above and the paths that hide this
                // form, so picBox1 is never left visible once the method ends.
                picBox1.Visible = false;
            }

        }
        /// <summary>
        /// Loads fingerprint templates into employees for Globals.LoggedInEmployee, first from the
        /// local store and then from the online source if none were found and the network answers.
        /// It reports 1 or 0 through Success_flag. txtUserID.Text gates the call, is passed to
        /// EmployeeSync and is cleared on failure, but the lookup key is the global. Any exception
        /// is swallowed, leaving Success_flag as the caller passed it.
        /// </summary>
        public void ChkEmployeeDetails(ref byte Success_flag)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtUserID.Text))
                {
                    employees = cn.GetEmployeeFingerPrints(Globals.LoggedInEmployee, ref ErrFlag, ref ErrDesc);
                    // A nonzero ErrFlag from the local lookup stops here without trying the online
                    // source.
                    if (ErrFlag != 0)
                    {
                        Success_flag = 0;
                        MsgBox.Show_Hide(ErrDesc);
                        return;
                    }

                    // Null and empty results are treated alike: both fall back to the online
                    // lookup when the network answers.
                    if (employees == null || employees.Count == 0)
                    {
                        IsNetworkAvailable = cn.GetIsNetworkAvailable_withapi(Globals.SiteURL);
                        if (IsNetworkAvailable)
                        {
                            employees = cn.GetEmployeeFingerPrintsInOnline(Globals.LoggedInEmployee, ref ErrFlag, ref ErrDesc);
                            if (ErrFlag != 0)
                            {
                                Success_flag = 0;
                                MsgBox.Show_Hide(ErrDesc);
                                return;
                            }

                            if (employees == null || employees.Count == 0)
                            {
                                Success_flag = 0;
                                MsgBox.Show_Hide("Employee finger print not register or wrong employee code");
                                txtUserID.Text = "";
                                return;
                            }
                            else
                            {
                                Success_flag = 1;
                                // Online prints were found, so EmployeeSync runs with the typed id
                                // after Success_flag is already 1.
                                EmployeeSync(txtUserID.Text);
                            }
                        }
                        else
                        {
                            Success_flag = 0;
                            MsgBox.Show_Hide("Employee finger print not register or wrong employee code");
                            txtUserID.Text = "";
                            return;
                        }
                    }
                    // Reached both when the local lookup found prints and after a successful
                    // online fallback.
                    Success_flag = 1;
                }
                else
                {
                    Success_flag = 0;
                    MsgBox.Show_Hide("Enter employee id");
                    return;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Repaints, clears the captured image and hides the retry and bypass buttons. It then
        /// sleeps two seconds on the UI thread, during which the form processes no input.
        /// </summary>
        private void BtnTry_Again_Click(object sender, EventArgs e)
        {
            try
            {
                this.Refresh();
                this.Invalidate();
                picBox1.Image = null;
                BtnTry_Again.Visible = false;
                BtnBAReq.Visible = false;
                System.Threading.Thread.Sleep(2000);
            }
            catch (Exception ex)
            {
                MsgBox.Show_Hide(ex.Message);
            }
        }
        /// <summary>
        /// After confirmation, sends a biometric bypass request for Globals.LoggedInEmployee, then
        /// replaces this form with a fresh FrmLoginOption under the same MDI parent. LoginStatus 1
        /// sets the sign-on status code to 1, and LoginStatus 2 sets the sign-off status code. With
        /// any other value neither update runs before the message is shown.
        /// </summary>
        private void BtnBAReq_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(Globals.LoggedInEmployee))
            {
                bool bytResult = MsgBox.ShowDefConfirm("Do you want to bio-metric process bypass?", true);
                if (bytResult == true)
                {
                    if (Globals.LoginStatus == 1)
                    {
                        cn.UpdateSignOn_StatusCode(1, Globals.LoggedInEmployee, ref Success_flag);
                    }
                    if (Globals.LoginStatus == 2)
                    {
                        cn.UpdateSignof_StatusCode(1, Globals.LoggedInEmployee, ref Success_flag);
                    }
                    MsgBox.Show_Hide("Bypass process request send !");
                    this.Close();
                    this.Dispose();
                    FrmLoginOption Kl = new FrmLoginOption();
                    Kl.MdiParent = this.MdiParent;
                    Kl.Show();
                }
            }
            else
            {
                // With no logged-in employee the form is reset the same way, without asking for
                // confirmation.
                MsgBox.Show_Hide("Data is wrong please login again");
                this.Close();
                this.Dispose();
                FrmLoginOption Kl = new FrmLoginOption();
                Kl.MdiParent = this.MdiParent;
                Kl.Show();
            }
        }
        /// <summary>
        /// Captures one image from the reader, draws it into picBox1 and builds a verification
        /// template into m_VrfMin, which is also the return value. The raw buffer holds one byte
        /// per pixel, so a 300 by 400 image needs 120,000 bytes. The template array is cleared and
        /// written in place, never replaced.
        /// </summary>
        public byte[] getImageForVerification()
        {
            Cursor.Current = Cursors.WaitCursor;

            int result = 0;
            byte[] buffer = new byte[m_ImageWidth * m_ImageHeight];
            int qualityImg = 0;
            // Clearing first means that if GetImage fails, the returned array is all zeros rather
            // than the previous scan's template.
            if (m_VrfMin != null) Array.Clear(m_VrfMin, 0, m_VrfMin.Length);

            result = m_FPM.GetImage(buffer);

            m_FPM.GetImageQuality(m_ImageWidth, m_ImageHeight, buffer, ref qualityImg);
            if (result == (int)SGFPMError.ERROR_NONE)
            {
                DrawImage(buffer, picBox1);
                // Template creation runs only after a clean capture. Each failing step is reported
                // through DisplayError with the name of the SDK call.
                result = m_FPM.CreateTemplate(null, buffer, m_VrfMin);
                if (result == (int)SGFPMError.ERROR_NONE)
                {
                    lblMsg.Text = "Image Captured..";
                }
                else
                {
                    DisplayError("CreateTemplate()", result);
                }
            }
            else
                DisplayError("GetImage()", result);

            Cursor.Current = Cursors.Default;
            return m_VrfMin;
        }
        /// <summary>
        /// Asks the SDK to enumerate the attached readers, then sizes m_DevList to NumberOfDevice
        /// and fills one SGFPMDeviceList per reader through GetEnumDeviceInfo. With no readers the
        /// array is empty.
        /// </summary>
        private void Enumerate()
        {
            int result;
            string strEnumInfo = "";

            result = m_FPM.EnumerateDevice();
            m_DevList = new SGFPMDeviceList[m_FPM.NumberOfDevice];
            for (int i = 0; i < m_FPM.NumberOfDevice; i++)
            {
                m_DevList[i] = new SGFPMDeviceList();
                m_FPM.GetEnumDeviceInfo(i, m_DevList[i]);
                strEnumInfo = m_DevList[i].DevName.ToString() + " : " + m_DevList[i].DevID.ToString();               
            }
        }

        /// <summary>
        /// Hides this form and always creates a new BIOMETRIC_LOGIN child, without the OpenFormChk
        /// check used on the login paths.
        /// </summary>
        private void BtnRegister_Click(object sender, EventArgs e)
        {
            this.Hide();
            BIOMETRIC_LOGIN bl = new BIOMETRIC_LOGIN();
            bl.MdiParent = this.MdiParent;
            bl.Show(); 
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Password login. The button is disabled and turned red while checks run, then set back to
        /// green on each outcome path. The local check runs first, and only when it returns false
        /// and the network answers is the online check tried. An online success also runs
        /// EmployeeSync before the same designation routing as the biometric path. An exception
        /// leaves the button disabled and red.
        /// </summary>
        private void btnCredential_Click_1(object sender, EventArgs e)
        {
            try 
            {
                btnCredential.Enabled = false;
                btnCredential.BackColor = Color.Red;
                bool chkUser = false;
                // Any false result, including ones that already showed a message such as an
                // inactive user, falls through to the online attempt below.
                chkUser = ValidateUser(sender); // for Offline....

                try
                {
                    if (chkUser)
                    {
                        Application.DoEvents();
                        panlogin.Visible = false;
                        Application.DoEvents();
                        // This return also skips the chkpwd reset and focus at the end of the
                        // block.
                        if (Globals.EmpDesignation > 4)
                        {
                            btnCredential.Enabled = true;
                            btnCredential.BackColor = Color.Green;
                            MsgBox.Show_Hide("You are not authorized for login");
                            Application.DoEvents();
                            return;
                        }
                        else if (Globals.EmpDesignation > 1)
                        {
                            txtUserID.Text = "";
                            txtUserID.Focus();
                            chkpwd.Checked = false;
                            Application.DoEvents();
                            btnCredential.Enabled = true;
                            btnCredential.BackColor = Color.Green;
                            cn.OpenFormChk("BIOMETRIC_LOGIN", ref chkform);
                            if (!chkform)
                            {
                                BIOMETRIC_LOGIN bl = new BIOMETRIC_LOGIN();
                                bl.MdiParent = this.MdiParent;
                                bl.Show();
                            }
                            this.Hide();
                        }
                        else
                        {
                            txtUserID.Text = "";
                            txtUserID.Focus();
                            chkpwd.Checked = false;                           
                            Application.DoEvents();
                            btnCredential.Enabled = true;
                            btnCredential.BackColor = Color.Green;
                            // SelfDashboard is handed to OpenFormClose and then a new instance is
                            // always created, unlike the reuse check the biometric path applies.
                            cn.OpenFormClose("SelfDashboard");
                            SelfDashboard sb = new SelfDashboard();
                            sb.MdiParent = this.MdiParent;
                            sb.Show();
                            this.Hide();
                        }
                    }

                    else
                    {
                        IsNetworkAvailable = cn.GetIsNetworkAvailable_withapi(Globals.SiteURL);
                        if (IsNetworkAvailable)
                        {
                            // Uses the same query as the MySQL branch of ValidateUser, but always
                            // sends it to the online database.
                            chkUser = ValidateUserInOnline(sender); // for online....

                            if (chkUser)
                            {
                                EmployeeSync(txtUserID.Text);
                                Application.DoEvents();
                                panlogin.Visible = false;
                                Application.DoEvents();
                                if (Globals.EmpDesignation > 4)
                                {
                                    btnCredential.Enabled = true;
                                    btnCredential.BackColor = Color.Green;
                                    MsgBox.Show_Hide("You are not authorized for login");
                                    Application.DoEvents();
                                    return;
                                }
                                else if (Globals.EmpDesignation > 1)
                                {
                                    txtUserID.Text = "";
                                    txtUserID.Focus();
                                    chkpwd.Checked = false;
                                    Application.DoEvents();
                                    btnCredential.Enabled = true;
                                    btnCredential.BackColor = Color.Green;
                                    cn.OpenFormChk("BIOMETRIC_LOGIN", ref chkform);
                                    if (!chkform)
                                    {
                                        BIOMETRIC_LOGIN bl = new BIOMETRIC_LOGIN();
                                        bl.MdiParent = this.MdiParent;
                                        bl.Show();
                                    }
                                    this.Hide();
                                }
                                else
                                {
                                    txtUserID.Text = "";
                                    txtUserID.Focus();
                                    chkpwd.Checked = false;
                                    Application.DoEvents();
                                    btnCredential.Enabled = true;
                                    btnCredential.BackColor = Color.Green;
                                    cn.OpenFormClose("SelfDashboard");
                                    SelfDashboard sb = new SelfDashboard();
                                    sb.MdiParent = this.MdiParent;
                                    sb.Show();
                                    this.Hide();
                                }
                            }
                            else
                            {
                                txtUserID.Focus();
                                btnCredential.Enabled = true;
                                btnCredential.BackColor = Color.Green;
                                MsgBox.Show_Hide("Invalid credentials or user not exist!");
                                Application.DoEvents();
                            }
                        }
                        else
                        {
                            txtUserID.Focus();
                            btnCredential.Enabled = true;
                            btnCredential.BackColor = Color.Green;
                            MsgBox.Show_Hide("Invalid credentials or user not exist!");
                            Application.DoEvents();
                        }
                    }
                    // Reached after every path except the two designation-above-4 returns; it
                    // unchecks chkpwd and refocuses the id box.
                    chkpwd.Checked = false;
                    txtUserID.Focus();
                }
                catch (Exception ex)
                {
                    MsgBox.Show_Hide(ex.Message);
                }
            }
            catch(Exception ex)
            {
                MsgBox.Show_Hide(ex.Message);
            }
        }

        /// <summary>
        /// Checks txtUserID and txtPassword against the users table chosen by Globals.MODE. False
        /// queries the Access store with #date# literals and plain equality on USER_PWD. True
        /// queries MySQL with LIKE BINARY, so the password comparison is byte-wise and
        /// case-sensitive. The row must also have user_valid_date on or before today and
        /// user_expiry_date on or after today, both as yyyy-MM-dd. Returns true only for a row
        /// whose USER_ACTIVE is "0"; no row at all returns false without a message.
        /// </summary>
        public bool ValidateUser(object sender)
        {
            bool _Result = false;
            try
            {
                Recordset rs = new Recordset();
                string userid = txtUserID.Text;
                string tmppassword = txtPassword.Text;
                string password = tmppassword;
                string sql = "";
                rs = new Recordset();
                // IsNetworkAvailable is refreshed here, but the query choice below depends on
                // Globals.MODE, not on this result.
                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(Globals.SiteURL);
                if (Globals.MODE == false)
                {
                    // SqlText gets mySql false because Access does not treat backslash as an
                    // escape, so only quotes are doubled.
                    sql = "select USER_ACTIVE,user_valid_date,user_expiry_date from users where user_login = '" + SqlText(userid, false) + "' and USER_PWD = '" + SqlText(password, false) + "' and user_valid_date <= #"+ System.DateTime.Now.ToString("yyyy-MM-dd") + "# and user_expiry_date >= #" + System.DateTime.Now.ToString("yyyy-MM-dd") + "#";
                    cn.GetData_access(sql, ref rs, ref ErrFlag, ref ErrDesc);
                }
                else
                {                    
                    // The password goes through SqlLikeText because it sits on the right of LIKE,
                    // where an unescaped % or _ would act as a wildcard.
                    sql = "select USER_ACTIVE,user_valid_date,user_expiry_date from users where user_login = '" + SqlText(userid, true) + "' and USER_PWD like binary '" + SqlLikeText(password) + "' and user_valid_date <= '" + System.DateTime.Now.ToString("yyyy-MM-dd") + "' and user_expiry_date >= '" + System.DateTime.Now.ToString("yyyy-MM-dd") + "'";
                    DAL_PRILEREN.Execute_SQL_Base(sql, ref rs, ref ErrFlag, ref ErrDesc);

                }
                ConType = Program.Nmode;               
                // Only a positive ErrFlag counts as an error here.
                if (ErrFlag > 0)
                {
                    MsgBox.Show_Hide(ErrDesc);
                    return _Result;
                }
                // A null BaseDataSet is taken as a wrong password: the password box is cleared and
                // focused, and false is returned.
                if (rs.BaseDataSet == null)
                {
                    MsgBox.Show_Hide(" Password are incorrect ! try again");
                    txtPassword.Text = "";
                    txtPassword.Focus();
                    _Result = false;
                    return _Result;
                }

                if (rs.EOF == false && rs.RecordCount > 0)
                {
                    // USER_ACTIVE "0" means active; any other value, such as "1", is reported as
                    // inactive.
                    if (rs["USER_ACTIVE"].ToString() == "0")
                    {
                        _Result = true;
                        return _Result;
                    }
                    else
                    {
                        MsgBox.Show_Hide("User is Inactive");
                        _Result = false;
                        return _Result;
                    }
                }
            }
            catch (Exception ex)
            {
                MsgBox.Show_Hide(ex.Message);
            }
            return _Result;
        }
        /// <summary>
        /// Runs the same query and checks as the MySQL branch of ValidateUser, but always through
        /// FireSql_On_Online regardless of Globals.MODE. btnCredential_Click_1 calls it only after
        /// the local check fails and the network answers.
        /// </summary>
        public bool ValidateUserInOnline(object sender)
        {
            bool _Result = false;
            try
            {
                Recordset rs = new Recordset();
                string userid = txtUserID.Text;
                string tmppassword = txtPassword.Text;
                string password = tmppassword;
                string sql = "";
                rs = new Recordset();

                sql = "select USER_ACTIVE,user_valid_date,user_expiry_date from users where user_login = '" + SqlText(userid, true) + "' and USER_PWD like binary '" + SqlLikeText(password) + "' and user_valid_date <= '" + System.DateTime.Now.ToString("yyyy-MM-dd") + "' and user_expiry_date >= '" + System.DateTime.Now.ToString("yyyy-MM-dd") + "'";
                DAL_PRILEREN.FireSql_On_Online(sql, ref rs, ref ErrFlag, ref ErrDesc);

                ConType = Program.Nmode;

                if (ErrFlag > 0)
                {
                    MsgBox.Show_Hide(ErrDesc);
                    return _Result;
                }
                if (rs.BaseDataSet == null)
                {
                    MsgBox.Show_Hide(" Password are incorrect ! try again");
                    txtPassword.Text = "";
                    txtPassword.Focus();
                    _Result = false;
                    return _Result;
                }

                if (rs.EOF == false && rs.RecordCount > 0)
                {
                    if (rs["USER_ACTIVE"].ToString() == "0")
                    {
                        _Result = true;
                        return _Result;
                    }
                    else
                    {
                        MsgBox.Show_Hide("User is Inavtive");
                        _Result = false;
                        return _Result;
                    }
                }
            }
            catch (Exception ex)
            {
                MsgBox.Show_Hide(ex.Message);
            }
            return _Result;
        }
        /// <summary>
        /// Loads this kiosk's configuration. It reads the machine code from Globals.MachineDtl and
        /// fetches the KIOSK_LOCATION row with KL_STATUS 0, from the local store when offline or
        /// the online database otherwise. It copies the columns into the Globals that drive the
        /// login buttons, window style and sync intervals, then calls StartSync. An error, a
        /// missing row or a zero KL_OFFLINE_FLAG returns before that.
        /// </summary>
        public void KioskDetails()
        {
            CrDate = new DateTime();
            CrDate = cn.GetCrDate();
            Machinecode = 0;
            cn.GetMachineDetails();
            lblip.Text = Globals.MachineIPAddress;
            // These four checks only warn; execution continues, and index 0 is converted to the
            // machine code below regardless.
            if (string.IsNullOrEmpty(Globals.MachineDtl[0].ToString()))
            {
                MsgBox.Show_Hide("Configure is not proper please contact to admin");
            }
            if (string.IsNullOrEmpty(Globals.MachineDtl[2].ToString()))
            {
                MsgBox.Show_Hide("Configure is not proper please contact to admin");
            }
            if (string.IsNullOrEmpty(Globals.MachineDtl[3].ToString()))
            {
                MsgBox.Show_Hide("Configure is not proper please contact to admin");
            }
            if (string.IsNullOrEmpty(Globals.MachineDtl[4].ToString()))
            {
                MsgBox.Show_Hide("Configure is not proper please contact to admin");
            }
            Machinecode = Convert.ToInt32(Globals.MachineDtl[0]);
            Globals.Machine_Code = Machinecode;
            IsNetworkAvailable = cn.GetIsNetworkAvailable_withapi(Globals.SiteURL);

            if (IsNetworkAvailable == false)
            {


                // tmvalue is reset to 0 when the network state differs from Globals.MODE, that is,
                // when online or offline status no longer matches the stored mode.
                if (IsNetworkAvailable != Globals.MODE)
                {
                    tmvalue = 0;
                }

                panel5.Visible = true;
                lblNetMode.Text = "OFFLINE";
                lblNetMode.ForeColor = System.Drawing.Color.Red;
                lblip.Visible = false;
                Globals.MODE = false;
                // The offline Access query reads fewer columns than the online one: it has no
                // update intervals, last sync time or KL_IP. Access CInt stands in for the CONVERT
                // used online.
                sql = "select KL_RUN_VERSION,KL_LET_VERSION, KL_NAME,KL_LINE,KL_LOC_TYPE,KL_LOC,KL_BA_ACK,KL_BIO_ACK,CInt(KL_BA_ACK)AS BA_ACK,CInt(KL_BIO_ACK)AS BIO_ACK," +
                    "KL_CHK_DUTY,KL_OFFLINE_FLAG,KL_SIGNOFF_CHEK_INDUTY,KL_DUTYTIME_MARGIN_IN_MIN from KIOSK_LOCATION where KL_CODE = " + Machinecode.ToString() + "   and KL_STATUS = 0 ";
                cn.GetData_access_kiosk(sql, ref Rs_Machine, ref ErrFlag, ref ErrDesc);
                Application.DoEvents();

            }
            else
            {
                if (IsNetworkAvailable != Globals.MODE)
                {
                    tmvalue = 0;
                }
                panel5.Visible = false;
                lblNetMode.Text = "";
                lblip.Visible = true;
                sql = "select KL_RUN_VERSION,KL_LET_VERSION,KL_ACCESS_VERSION, KL_NAME,KL_LINE,KL_LOC_TYPE,KL_LOC,KL_BA_ACK,KL_BIO_ACK,CONVERT(KL_BA_ACK,INT)AS BA_ACK,CONVERT(KL_BIO_ACK,INT)AS BIO_ACK," +
                "KL_CHK_DUTY,KL_OFFLINE_FLAG,KL_MASTER_UPDATE_MIN,KL_TRAN_UPDATE_MIN,DATE_FORMAT( LAST_DATA_UPDATE_TIME ,'%d-%m-%Y %H:%i:%s'  ) as LAST_DATA_UPDATE_TIME,KL_SIGNOFF_CHEK_INDUTY,KL_DUTYTIME_MARGIN_IN_MIN,KL_SYNC_VERSION,KL_IP from KIOSK_LOCATION where KL_CODE = " + Machinecode.ToString() + "   and KL_STATUS = 0 ";
                DAL_PRILEREN.FireSql_On_Online(sql, ref Rs_Machine, ref rows_effected, ref ErrFlag, ref ErrDesc);
                if (ErrFlag != 0)
                {
                    MsgBox.Show_Hide(ErrDesc);
                    return;
                }
                if (!Rs_Machine.EOF)
                {
                    // When the online row has a blank KL_IP and this machine has an address, that
                    // address is written back to the row. A failure there is shown but does not
                    // stop the load.
                    if (String.IsNullOrEmpty((Rs_Machine["KL_IP"]).ToString().Trim()) && !String.IsNullOrEmpty(Globals.MachineIPAddress))
                    {
                        string Kl_ip = "  update KIOSK_LOCATION set KL_IP = '" + SqlText(Globals.MachineIPAddress.ToString(), true) + "' where KL_CODE = '" + Machinecode.ToString() + "' ";
                        DAL_PRILEREN.FireSql_On_Online(Kl_ip, ref rowEffected, ref ErrFlag, ref ErrDesc);
                        if (ErrFlag != 0)
                        {
                            MessageBox.Show(ErrDesc);                                
                        }
                    }
                }
            }
            
            // Checks the offline query's error; the online path already returned on its own error.
            if (ErrFlag != 0)
            {
                MsgBox.Show_Hide(ErrDesc);
                return;
            }
            Application.DoEvents();
            if (Rs_Machine.EOF)
            {
                MsgBox.Show_Hide("Machine details not found 2");
                return;
            }
            else
            {
                // Globals.MODE is set false whenever the row is found, on both paths. ValidateUser
                // reads it to pick the Access query, and the comparison with IsNetworkAvailable
                // above uses it on the next call.
                Globals.MODE = false;
                // These unboxing casts require the value to be exactly Int16 (Int32 for BIO_ACK
                // and BA_ACK below). Any other stored type throws InvalidCastException, which this
                // method does not catch.
                Globals.Kiosk_Line_Code = (Int16)Rs_Machine["KL_LINE"];
                Globals.Kiosk_Location_Type_Code = (Int16)Rs_Machine["KL_LOC_TYPE"];
                Kiosk_Version = Rs_Machine;
                // Kiosk_Version is assigned the same Rs_Machine; VersionDetails runs only when the
                // network is up.
                if (IsNetworkAvailable == true)
                { VersionDetails(); }

                this.FormBorderStyle = FormBorderStyle.None;
                // Location type 4 gets a bordered, fixed-size window; all other types stay
                // borderless.
                if (Globals.Kiosk_Location_Type_Code == 4)
                {
                    this.ControlBox = true; 
                    this.FormBorderStyle = FormBorderStyle.FixedSingle;
                    //set the start location of window
                    this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;

                    //get the size of the screen where mouse curser stayed
                    var workingRectangle = Screen.FromPoint(Cursor.Position).WorkingArea;

                    //change the size and location
                    int width = this.Width >= workingRectangle.Width ? workingRectangle.Width : (workingRectangle.Width + this.Width) / 2;
                    // Each dimension is the midpoint between the form's size and the working area,
                    // capped at the working area, and the window is centered there. Example: with
                    // a 1920 by 1040 area and an 800 by 600 form, the size is 1360 by 820, placed
                    // at left + 280 and top + 110.
                    int height = this.Height >= workingRectangle.Height ? workingRectangle.Height : (workingRectangle.Height + this.Height) / 2;

                    this.Location = new Point(workingRectangle.Left + (workingRectangle.Width - width) / 2, workingRectangle.Top + (workingRectangle.Height - height) / 2);
                    this.Size = new Size(width, height);
                     
                    KIOSK.CS.Common.StopOSK();
                }

                btnBiometric.Enabled = true;
                BtnLogin.Enabled = true;


                Globals.KL_OFFLINE_FLAG = (Int16)Rs_Machine["KL_OFFLINE_FLAG"];
                // KL_OFFLINE_FLAG 0 disables both login buttons and returns whether or not the
                // network is up, so StartSync does not run.
                if (Globals.KL_OFFLINE_FLAG == 0)
                {
                    MsgBox.Show("This Machine not Allowed for offline");
                    btnBiometric.Enabled = false;
                    BtnLogin.Enabled = false;
                    return;
                }
                // The update intervals and last sync time are read only from the online row;
                // offline, these Globals keep whatever values they already had.
                if (Globals.KL_OFFLINE_FLAG == 1 && IsNetworkAvailable == true)
                {
                    WriteTimeFile(CrDate);
                    Globals.KL_MASTER_UPDATE_MIN = (Int16)Rs_Machine["KL_MASTER_UPDATE_MIN"];
                    Globals.KL_TRAN_UPDATE_MIN = (Int16)Rs_Machine["KL_TRAN_UPDATE_MIN"];
                    LblLastsinking.Text = "Last Data Sync on: " + Rs_Machine["LAST_DATA_UPDATE_TIME"].ToString();
                }
                // A zero interval falls back to 180 for master data and 60 for transactions, so an
                // offline start with unset values still gets intervals.
                if (Globals.KL_MASTER_UPDATE_MIN == 0)
                    Globals.KL_MASTER_UPDATE_MIN = 180;

                if (Globals.KL_TRAN_UPDATE_MIN == 0)
                    Globals.KL_TRAN_UPDATE_MIN = 60;

                Globals.Kiosk_Location_Code = (Int16)Rs_Machine["KL_LOC"];
                Globals.Kiosk_MachineName = (string)Rs_Machine["KL_NAME"];
                Globals.Kiosk_BIO_ACK = 0;
                Globals.Kiosk_BA_ACK = 0;
                Globals.KL_DUTYTIME_MARGIN_IN_MIN = (Int16)Rs_Machine["KL_DUTYTIME_MARGIN_IN_MIN"];
                Globals.KL_SIGNOFF_CHEK_INDUTY = (Int16)Rs_Machine["KL_SIGNOFF_CHEK_INDUTY"];

                // The stored ACK values are inverted into the Globals. Example: BIO_ACK 0 sets
                // Kiosk_BIO_ACK to 1, which hides the biometric button, its label and the OR
                // label, leaving password login only.
                if ((Int32)Rs_Machine["BIO_ACK"] == 0) Globals.Kiosk_BIO_ACK = 1;
                if ((Int32)Rs_Machine["BA_ACK"] == 0) Globals.Kiosk_BA_ACK = 1;

                Globals.Kiosk_CHK_DUTY = (Int16)Rs_Machine["KL_CHK_DUTY"];

                lblVersion.Text = "Ver : " + Rs_Machine["KL_RUN_VERSION"].ToString();

                if (Globals.Kiosk_BIO_ACK == 1)
                {
                    btnBiometric.Visible = false;
                    LblPasBio.Visible = false;
                    lblOR.Visible = false;
                }
                else
                { 
                    btnBiometric.Visible = true;
                    LblPasBio.Visible = true;
                    lblOR.Visible = true;
                }

                // Reached only after a machine row was found and KL_OFFLINE_FLAG is nonzero.
                KIOSK.CS.Common.StartSync();

                Application.DoEvents();
            }
        }
    }
}
