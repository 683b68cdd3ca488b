/*
 * Runs the kiosk sign-on screen. The constructor takes the logged-in employee from BLL.Globals,
 * fills the header with name, designation, photo and network state, and then picks the first step
 * to open. Each step is a borderless form placed inside panel2 and replaces whatever panel2 held
 * before. When the BA acknowledgement flag is set, the BA time is written to SIGN_ON_DETAIL
 * through either the offline or the online data path. A one-second timer updates the clock and
 * sends the user back to FrmLoginOption after 120 idle seconds, which is the same exit that the
 * error paths use.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using KIOSK.CS;
using RALBERO;
using System.Data.OleDb;
using KIOSK.DAL;
using BLL = KIOSK.BLL;
using CS = KIOSK.CS;

namespace Kiosk_Win_NEW
{
    public partial class Home : Form
    {
        /// <summary>
        /// Base folder for the fallback photo Images/UserDefault.png, which LoadData loads when an
        /// employee has no usable photo.
        /// </summary>
        public static string rootPath = Application.StartupPath;

        MsgBox MsgBox = new MsgBox();

        /// <summary>
        /// The order of calls matters. load() must come first because it sets CrDate, which the BA
        /// update below uses, and it also starts the idle clock. LoadData() then sets ErrFlag, and
        /// the constructor checks ErrFlag before doing anything else.
        /// </summary>
        public Home()
        {
           
            InitializeComponent();
            load();
            LoadData();
            if(BLL.Globals.ErrorFlag==69)
            {
                this.Close();
              
            }
            else if (ErrFlag == 69)
            {
                // LoadData has already sent the user back to the login form, and the caller still
                // shows this form, so it closes as soon as it is shown.
                this.Shown += (s, e) => this.Close();
            }
            else
            {
                // When the biometric acknowledgement equals 1, the biometric step and its tick box
                // are disabled.
                if (BLL.Globals.Kiosk_BIO_ACK == 1)
                {
                    chkBioM.Enabled = false;
                    BtnBioM.Enabled = false;

                }
                // When the BA acknowledgement equals 1, the trip-details form opens first. The
                // only difference SignON_statusCode makes is whether the BA button and tick box
                // are enabled: a value of 5 enables them and any other value disables them. The
                // handler is called directly with null arguments, which works because it never
                // reads sender or e.
                if (BLL.Globals.Kiosk_BA_ACK == 1)
                {
                    if(BLL.Globals.SignON_statusCode ==  5)
                    {
                        chkBA.Enabled = true;
                        BtnBA.Enabled = true;
                        rdBtnTrain_CheckedChanged(null, null);
                    }
                    else
                    {
                        chkBA.Enabled = false;
                        BtnBA.Enabled = false;
                        rdBtnTrain_CheckedChanged(null, null);
                    }                  
                  
                    // The BA time is taken from CrDate, which load() fetched through cn.GetCrDate,
                    // and not from the local clock.
                    Batime = CrDate.ToString("HH:mm:ss");
                    IsNetworkAvailable =cn.GetIsNetworkAvailable_single(BLL.Globals.SiteURL);
                    if (BLL.Globals.MODE == false)
                    {
                        // The offline path wraps the date in #yyyy-MM-dd# delimiters and matches
                        // one sign-on by SIGN_ON_CODE. Single quotes in the employee code are
                        // doubled so that they stay inside the string literal.
                        string strStatement = " UPDATE SIGN_ON_DETAIL SET SIGN_ON_BATIME = '" + Batime + "' where  SIGN_ON_EMP_CODE = '" + (BLL.Globals.LoggedInEmployee ?? "").Replace("'", "''") + "' and SIGN_ON_LINE_NUMBER = " + BLL.Globals.Line_Code.ToString() + " and SIGN_ON_DATE =   #" + CrDate.ToString("yyyy-MM-dd") + "#  and SIGN_ON_CODE = " + BLL.Globals.SIGN_ON_CODE + "  ";
                        DAL_PRILEREN.FireAccess_Off(strStatement, ref RowAffected, ref ErrFlag, ref ErrDesc);
                    }
                    else
                    {
                        // The online path has no SIGN_ON_CODE filter. Instead, ORDER BY
                        // SIGN_ON_DATE DESC, SIGN_ON_CODE DESC with LIMIT 1 restricts the update
                        // to the newest sign-on row for that employee, line and date.
                        string strStatement = " UPDATE SIGN_ON_DETAIL SET SIGN_ON_BATIME = '" + Batime + "' where  SIGN_ON_EMP_CODE = '" + (BLL.Globals.LoggedInEmployee ?? "").Replace("'", "''") + "' and SIGN_ON_LINE_NUMBER = " + BLL.Globals.Line_Code.ToString() + " and SIGN_ON_DATE =   '" + CrDate.ToString("yyyy-MM-dd") + "'  Order By SIGN_ON_DATE DESC ,SIGN_ON_CODE DESC LIMIT 1  ";
                        cn.Update_Statement(strStatement, ref ErrFlag);
                    }


                    // If either update path fails, the form returns to the login screen. The same
                    // return appears in LoadData and timer1_Tick, and this copy also calls
                    // Common.StartOSKU.
                    if (ErrFlag != 0)
                    {
                        MsgBox.Show_Hide("Unable to update Sign ON details try again");

                        // Application.OpenForms is copied into a list first because closing a form
                        // removes it from that collection. Closing forms while enumerating
                        // OpenForms itself would change the collection during the loop.
                        List<Form> openForms = new List<Form>();
                        foreach (Form f in Application.OpenForms)
                            openForms.Add(f);

                        foreach (Form f in openForms)
                        {
                            // Only FrmLoginOption is kept. Its timer2 is re-enabled and
                            // Screen_Idle_flag is set to 0 before the form is brought forward.
                            // Every other open form is closed and disposed.
                            if (f.Name == "FrmLoginOption")
                            {

                                FrmLoginOption frm;
                                frm = (FrmLoginOption)Application.OpenForms["FrmLoginOption"];
                                frm.timer2.Enabled = true;
                                frm.Screen_Idle_flag = 0;
                                f.BringToFront();
                                f.Show();
                                Common.StartOSKU();
                            }
                            else
                            {
                                f.Close();
                                f.Dispose();
                            }

                        }
                    }
                    else
                    {

                    }
                }
                else
                {
                  
                    // When the BA acknowledgement is not 1, the BA result form opens first. The
                    // handler is called directly because disableBtn has removed the Click wiring.
                    BtnBA_Click(null, null);

                }
            }  
           
        }
        #region  Declaration
        private int childFormNumber = 0;
        int sideBarSize = 150;
        int StatusCode = 0;
        string SelectSQL = "";
        string ErrDesc = "";
        /// <summary>
        /// This is the shared status byte passed by ref to the data calls. Zero means success.
        /// LoadData sets it to 69 when the sign-on record is missing, and the constructor then
        /// closes the form once it is shown.
        /// </summary>
        Byte ErrFlag = 0;
        int RowAffected = 0;
        KIOSK.CS.Common cn = new KIOSK.CS.Common();
        Byte Success_flag = 0;
        private DateTime CrDate;
        bool IsNetworkAvailable = false;
        public DateTime Start_Time;
        DateTime End_Time;
        double Sec_diff = 0;
        /// <summary>
        /// The idle limit in seconds, compared in timer1_Tick with the time elapsed since
        /// Start_Time.
        /// </summary>
        double Time_Limit = 120;
        /// <summary>
        /// Any nonzero value stops timer1_Tick from running the idle check. The clock label keeps
        /// updating either way.
        /// </summary>
        public int Enable_Timer_Flag = 0;

        string Batime = "";

        #endregion

        /// <summary>
        /// Prepares the form before LoadData runs. It fetches CrDate, starts the idle clock, and
        /// shows the current time at once instead of waiting for the first tick. It also styles the
        /// step buttons and calls disableBtn, which removes their click wiring.
        /// </summary>
        public void load()
        {
            CrDate = new DateTime();
            CrDate = cn.GetCrDate();
            Start_Time = System.DateTime.Now;
            TxtDate.Text = System.DateTime.Now.ToString("dd/MM/yyyy  HH:mm:ss");
            SetButton();
            disableBtn();
            Common.StopOSK();

        }
        /// <summary>
        /// Gives the ten step buttons a flat, borderless look. btnSignComp is not included.
        /// BtnBA_Click later gives BtnBA a 2-pixel white border.
        /// </summary>
        public void SetButton()
        {
            BtnBioM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            BtnBioM.FlatAppearance.BorderSize = 0;

            BtnBA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            BtnBA.FlatAppearance.BorderSize = 0;

            BtnCir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            BtnCir.FlatAppearance.BorderSize = 0;

            BtnCau.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            BtnCau.FlatAppearance.BorderSize = 0;

            BtnSafty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            BtnSafty.FlatAppearance.BorderSize = 0;

            BtnDailyObs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            BtnDailyObs.FlatAppearance.BorderSize = 0;

            BtnKitBag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            BtnKitBag.FlatAppearance.BorderSize = 0;

            BtnMobPou.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            BtnMobPou.FlatAppearance.BorderSize = 0;

            BtnTetra.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            BtnTetra.FlatAppearance.BorderSize = 0;

            BtnTrain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            BtnTrain.FlatAppearance.BorderSize = 0;
        }
        /// <summary>
        /// Returns false when Convert.FromBase64String throws on the input. Otherwise it also
        /// requires the length without spaces to be a multiple of 4. For example, "QUJD" has length
        /// 4, so the result is true.
        /// </summary>
        public bool IsBase64(string str)
        {
            try
            {
                Byte[] binaryData = Convert.FromBase64String(str);
                return ((str.Replace(" ", "").Length % 4) == 0);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Fills the header from BLL.Globals.Rs_EMP and then reloads the sign-on data. It does
        /// nothing when ShowEmployeeID is empty. Any exception is caught and its message is shown
        /// in a message box.
        /// </summary>
        public void LoadData()
        {
            

            try
            {
                RALBERO.Recordset RsEMP = new RALBERO.Recordset();

                RsEMP = BLL.Globals.Rs_EMP;

                if (!string.IsNullOrEmpty(BLL.Globals.ShowEmployeeID))
                {
                    string EMPCD = BLL.Globals.LoggedInEmployee;
                    if (!RsEMP.EOF)
                    {
                        // lblNetMode shows the machine IP address when the API check succeeds, and
                        // OFFLINE otherwise.
                        IsNetworkAvailable = cn.GetIsNetworkAvailable_withapi(BLL.Globals.SiteURL);
                        if (IsNetworkAvailable == true)
                        {
                            lblNetMode.Visible = true;
                            lblNetMode.Text = BLL.Globals.MachineIPAddress.ToString();
                        }
                        else
                        {
                            lblNetMode.Visible = true;
                            lblNetMode.Text = "OFFLINE";
                        }

                        // Example: NAME "A B" with ShowEmployeeID "123" gives "A B - 123".
                        lblCodeName.Text = RsEMP["NAME"].ToString() + " - " + BLL.Globals.ShowEmployeeID;
                        lblEmpOtherDetail.Text = RsEMP["DESIG_NAME"].ToString() + " - " + BLL.Globals.KioskLocationName;

                        if (!string.IsNullOrEmpty(RsEMP["PHOTO"].ToString().Trim()))
                        {

                            // When PhotoTypeFlag is 1, PHOTO is decoded as Base64 without any
                            // check. For other values, PHOTO is first tested with IsBase64, and
                            // the default image file is used if the test fails. Both branches read
                            // the first row of the recordset's first table, not the current
                            // record.
                            if (BLL.Globals.PhotoTypeFlag == 1)
                            {
                                string imgb64 = RsEMP.BaseDataSet.Tables[0].Rows[0]["PHOTO"].ToString();
                                byte[] bytes = Convert.FromBase64String(imgb64);
                                Image image;
                                using (MemoryStream ms = new MemoryStream(bytes))
                                {
                                    image = Image.FromStream(ms, true);
                                }
                                EmpPic.Image = image;
                           
                        }
                            else
                            {
                                var source = RsEMP.BaseDataSet.Tables[0].Rows[0]["PHOTO"].ToString();

                                if(IsBase64(source.ToString()))
                                {
                                    Byte[] b;
                                    b = Convert.FromBase64String(source.ToString());

                                    Image image;
                                    using (MemoryStream ms = new MemoryStream(b))
                                    {
                                        image = Image.FromStream(ms, true);
                                    }
                                    EmpPic.Image = image;
                                }
                                else
                                {
                                    EmpPic.Image = System.Drawing.Image.FromFile(rootPath + "//Images//UserDefault.png");
                                }
                             
                            }
                                
                        

                           
                        }
                        else
                        {
                            EmpPic.Image = System.Drawing.Image.FromFile(rootPath + "//Images//UserDefault.png");
                        }
                        // The recordset variable is reused for the sign-on data. Its error result
                        // decides whether the screen stays open.
                        RsEMP = new RALBERO.Recordset();
                        cn.GetLoadSignon_Data(ref RsEMP, ref ErrFlag, ref ErrDesc);
                        if (ErrFlag != 0)
                        {
                            // An ErrFlag of 69 from GetLoadSignon_Data sends the user back to
                            // FrmLoginOption, closing the other forms, without a message. Any
                            // other nonzero value shows ErrDesc and leaves the form as it is.
                            if (ErrFlag == 69)
                            {
                                List<Form> openForms = new List<Form>();

                                foreach (Form f in Application.OpenForms)
                                    openForms.Add(f);

                                foreach (Form f in openForms)
                                {
                                    if (f.Name == "FrmLoginOption")
                                    {
                                       
                                            FrmLoginOption frm;
                                            frm = (FrmLoginOption)Application.OpenForms["FrmLoginOption"];
                                            frm.timer2.Enabled = true;
                                            frm.Screen_Idle_flag = 0;

                                            f.BringToFront();
                                            f.Show();
                                    }
                                    else
                                    {
                                        f.Close();
                                    }

                                }
                                return;
                            }
                            MsgBox.Show(ErrDesc);
                            return;
                        }
                        // When the sign-on data is empty, ErrFlag is set to 69 so that the
                        // constructor skips its BA logic and closes this form once it is shown.
                        if (RsEMP.EOF)
                        {
                           
                            MsgBox.Show_Hide("User details not found please try again");
                            ErrFlag = 69;

                            List<Form> openForms = new List<Form>();

                            foreach (Form f in Application.OpenForms)
                                openForms.Add(f);

                            foreach (Form f in openForms)
                            {
                                if (f.Name == "FrmLoginOption")
                                {

                                    FrmLoginOption frm;
                                    frm = (FrmLoginOption)Application.OpenForms["FrmLoginOption"];
                                    frm.timer2.Enabled = true;
                                    frm.Screen_Idle_flag = 0;

                                    f.BringToFront();
                                    f.Show();
                                }
                                else
                                {
                                    f.Close();
                                }

                            }
                        }



                    }
                    else
                    {
                       
                        MessageBox.Show("Invalid Employee!");
                        return;
                        
                    }

                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
   

        /// <summary>
        /// Runs only when Kiosk_Location_Type_Code equals 4. It centres the form in the working
        /// area of the screen under the cursor. Each side is set to halfway between the form size
        /// and the area size, or to the area size if the form is already as large. Example: for a
        /// 1920×1040 area and a 1733×970 form, w = 1826 and h = 1005, which places the form at (47,
        /// 17).
        /// </summary>
        private void Home_Load(object sender, EventArgs e)
        {

            if (BLL.Globals.Kiosk_Location_Type_Code == 4)
            {
                StartPosition = FormStartPosition.Manual;
                Rectangle r = Screen.FromPoint(Cursor.Position).WorkingArea;
                int w = (this.Width >= r.Width) ? r.Width : (r.Width + this.Width) / 2;
                int h = (this.Height >= r.Height) ? r.Height : (r.Height + this.Height) / 2; ;
                this.Location = new Point(r.Left + (r.Width - w) / 2, r.Top + (r.Height - h) / 2);
                this.Size = new System.Drawing.Size(w, h);
                Common.StopOSK();
            }
        }

        

        /// <summary>
        /// This handler and the other step handlers below share one pattern. Each clears panel2 and
        /// creates a new step form. It sets TopLevel to false so that the form can be added as a
        /// child control, makes it borderless and fills the panel with it. Dock Fill takes
        /// precedence over the Location that is also set.
        /// </summary>
        private void radioButton9_CheckedChanged(object sender, EventArgs e)
        {
            btnclose.Visible = false;
            panel2.Controls.Clear();
            FrmTetra frm = new FrmTetra();
            frm.MdiParent = this.MdiParent;
            frm.Dock = DockStyle.Fill;
            frm.StartPosition = FormStartPosition.Manual;
            frm.Location = new Point(306, 265);
            frm.TopLevel = false;
            frm.TopMost = true;
            frm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;

            panel2.Controls.Add(frm);
            frm.Show();
        }

        /// <summary>
        /// Shows the mobile declaration step in panel2. This handler does not reset Start_Time, so
        /// the idle clock keeps running.
        /// </summary>
        private void rdBtnMobilePouch_CheckedChanged(object sender, EventArgs e)
        {
            btnclose.Visible = false;
            panel2.Controls.Clear();
            FrmMobilePouch frm = new FrmMobilePouch();
            frm.MdiParent = this.MdiParent;
            frm.Dock = DockStyle.Fill;
            frm.StartPosition = FormStartPosition.Manual;
            frm.Location = new Point(306, 265);
            frm.TopLevel = false;
            frm.TopMost = true;
            frm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;

            panel2.Controls.Add(frm);
            frm.Show();
        }

        /// <summary>
        /// Resets Start_Time, so the 120-second idle window starts again when this step opens. The
        /// constructor also calls this handler to show the trip step.
        /// </summary>
        private void rdBtnTrain_CheckedChanged(object sender, EventArgs e)
        {
            Start_Time = System.DateTime.Now;
            btnclose.Visible = false;
            panel2.Controls.Clear();
            FrmTripDetails frm = new FrmTripDetails();
            frm.MdiParent = this.MdiParent;
            frm.Dock = DockStyle.Fill;
            frm.StartPosition = FormStartPosition.Manual;
            frm.Location = new Point(306, 265);
            frm.TopLevel = false;
            frm.TopMost = true;
            frm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;

            panel2.Controls.Add(frm);
            frm.Show();
        }

        /// <summary>
        /// Wired to BtnBioM. It resets the idle clock and shows the biometric result step.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Start_Time = System.DateTime.Now;
            btnclose.Visible = false;

            panel2.Controls.Clear();
            FrmBioResult frm = new FrmBioResult();
            frm.MdiParent = this.MdiParent;
            frm.Dock = DockStyle.Fill;
            frm.StartPosition = FormStartPosition.Manual;
            frm.Location = new Point(306, 265);

            frm.TopLevel = false;
            frm.TopMost = true;
            frm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;

            panel2.Controls.Add(frm);
            frm.Show();

        }

        /// <summary>
        /// Shows the kit bag step without resetting the idle clock.
        /// </summary>
        private void BtnKitBag_Click(object sender, EventArgs e)
        {

            btnclose.Visible = false;
            panel2.Controls.Clear();
            FrmKitBag frm = new FrmKitBag();
            frm.MdiParent = this.MdiParent;
            frm.Dock = DockStyle.Fill;
            frm.StartPosition = FormStartPosition.Manual;
            frm.Location = new Point(306, 265);

            frm.TopLevel = false;
            frm.TopMost = true;
            frm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;

            panel2.Controls.Add(frm);
            frm.Show();
        }

        /// <summary>
        /// Shows the step opened by BtnDailyObs without resetting the idle clock.
        /// </summary>
        private void BtnDailyObs_Click(object sender, EventArgs e)
        {
            btnclose.Visible = false;
            panel2.Controls.Clear();
            FrmDailyObserv_popup frm = new FrmDailyObserv_popup();
            frm.MdiParent = this.MdiParent;
            frm.Dock = DockStyle.Fill;
            frm.StartPosition = FormStartPosition.Manual;
            frm.Location = new Point(306, 265);

            frm.TopLevel = false;
            frm.TopMost = true;
            frm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;

            panel2.Controls.Add(frm);
            frm.Show();
        }

        /// <summary>
        /// Shows the safety step without resetting the idle clock.
        /// </summary>
        private void BtnSafty_Click(object sender, EventArgs e)
        {
            btnclose.Visible = false;
            panel2.Controls.Clear();
            Frm_Safty_event frm = new Frm_Safty_event();
            frm.MdiParent = this.MdiParent;
            frm.Dock = DockStyle.Fill;
            frm.StartPosition = FormStartPosition.Manual;
            frm.Location = new Point(306, 265);

            frm.TopLevel = false;
            frm.TopMost = true;
            frm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;

            panel2.Controls.Add(frm);
            frm.Show();
        }
        

        /// <summary>
        /// Shows the caution order step without resetting the idle clock.
        /// </summary>
        private void BtnCau_Click(object sender, EventArgs e)
        {
            btnclose.Visible = false;
            panel2.Controls.Clear();
            FrmCau_order_pop_pup frm = new FrmCau_order_pop_pup();
            frm.MdiParent = this.MdiParent;
            frm.Dock = DockStyle.Fill;
            frm.StartPosition = FormStartPosition.Manual;
            frm.Location = new Point(306, 265);

            frm.TopLevel = false;
            frm.TopMost = true;
            frm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;

            panel2.Controls.Add(frm);
            frm.Show();
        }

        /// <summary>
        /// Resets the idle clock and shows the document assurance step.
        /// </summary>
        private void BtnCir_Click(object sender, EventArgs e)
        {
            Start_Time = System.DateTime.Now;
            btnclose.Visible = false;
            panel2.Controls.Clear();
            FrmCir_PopUp frm = new FrmCir_PopUp();
            frm.MdiParent = this.MdiParent;
            frm.Dock = DockStyle.Fill;
            frm.StartPosition = FormStartPosition.Manual;
            frm.Location = new Point(306, 265);

            frm.TopLevel = false;
            frm.TopMost = true;
            frm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;

            panel2.Controls.Add(frm);
            frm.Show();

        }

        /// <summary>
        /// Resets the idle clock and marks BtnBA with a 2-pixel white border, so it stands out from
        /// the other borderless buttons set up by SetButton. The constructor calls this handler
        /// directly when the BA acknowledgement is not 1.
        /// </summary>
        private void BtnBA_Click(object sender, EventArgs e)
        {
            Start_Time = System.DateTime.Now;
            btnclose.Visible = false;
            panel2.Controls.Clear();
            BtnBA.FlatAppearance.BorderSize = 2;
            BtnBA.FlatAppearance.BorderColor = Color.White;
            FrmSignON_BAResult frm = new FrmSignON_BAResult();
            frm.MdiParent = this.MdiParent;
            frm.Dock = DockStyle.Fill;
            frm.StartPosition = FormStartPosition.Manual;
            frm.Location = new Point(306, 265);

            frm.TopLevel = false;
            frm.TopMost = true;
            frm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;

            panel2.Controls.Add(frm);
            frm.Show();
        }

        /// <summary>
        /// Empties panel2 and hides the close button again.
        /// </summary>
        private void btnclose_Click(object sender, EventArgs e)
        {
            panel2.Controls.Clear();
            btnclose.Visible = false;
        }

        /// <summary>
        /// Shows the sign-on submission step without resetting the idle clock.
        /// </summary>
        private void btnSignComp_Click(object sender, EventArgs e)
        {
            btnclose.Visible = false;
            panel2.Controls.Clear();
            FrmSignComp frm = new FrmSignComp();
            frm.MdiParent = this.MdiParent;
            frm.Dock = DockStyle.Fill;
            frm.StartPosition = FormStartPosition.Manual;
            frm.Location = new Point(306, 265);

            frm.TopLevel = false;
            frm.TopMost = true;
            frm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;

            panel2.Controls.Add(frm);
            frm.Show();
        }

        /// <summary>
        /// Runs every 1000 ms. It updates the clock label and, while Enable_Timer_Flag is 0,
        /// measures the seconds since Start_Time. Example: a Start_Time of 10:00:00 and a tick at
        /// 10:02:01 gives 121 &gt; 120. The timer then stops so that the timeout fires only once, a
        /// message is shown, and the screen returns to FrmLoginOption.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            TxtDate.Text = System.DateTime.Now.ToString("dd/MM/yyyy  HH:mm:ss");
            if (Enable_Timer_Flag == 0)
            {
                End_Time = System.DateTime.Now;
                Sec_diff = End_Time.Subtract(Start_Time).TotalSeconds;

                if (Sec_diff > Time_Limit)
                {
                    timer1.Enabled = false;
                    MsgBox.Show_Hide("System is idle from 120 sec. in sign ON process");

                    List<Form> openForms = new List<Form>();
                    foreach (Form f in Application.OpenForms)
                    {
                        openForms.Add(f);
                    }
                    foreach (Form f in openForms)
                    {
                        if (f.Name == "FrmLoginOption")
                        {

                            FrmLoginOption frm;
                            frm = (FrmLoginOption)Application.OpenForms["FrmLoginOption"];
                            frm.timer2.Enabled = true;
                            frm.Screen_Idle_flag = 0;
                            f.BringToFront();
                            f.Show();
                            Common.StartOSKU();
                        }
                        else
                        {

                            f.Close();
                            f.Dispose();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wired to the hidden Logout button. It calls cn.OpenFormClose for "FrmLoginOption", opens
        /// a new login form under the same MDI parent, and then closes and disposes this form.
        /// </summary>
        private void button1_Click_3(object sender, EventArgs e)
        {
            try
            {
                cn.OpenFormClose("FrmLoginOption");
                FrmLoginOption Calform = new FrmLoginOption();
                Calform.MdiParent = this.MdiParent;

                Calform.Show();
                this.Close();
                Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Calls Common.StartOSK. load() calls StopOSK when the form is built.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            Common.StartOSK();
        }


        /// <summary>
        /// Detaches the designer's Click handlers from all eleven step buttons. In this file
        /// nothing attaches them again, so a click on these buttons runs no handler, which matches
        /// the No cursor the designer gives them. Steps open only through the direct handler calls
        /// in the constructor.
        /// </summary>
        public void disableBtn()
        {
            this.btnclose.Visible = false;
            BtnBA.Click -= new EventHandler(BtnBA_Click);

            BtnBioM.Click -= new EventHandler(button1_Click);

            BtnTrain.Click -= new EventHandler(rdBtnTrain_CheckedChanged);

            BtnCir.Click -= new EventHandler(BtnCir_Click);

            BtnCau.Click -= new EventHandler(BtnCau_Click);

            BtnSafty.Click -= new EventHandler(BtnSafty_Click);

            BtnDailyObs.Click -= new EventHandler(BtnDailyObs_Click);

            BtnKitBag.Click -= new EventHandler(BtnKitBag_Click);

            BtnMobPou.Click -= new EventHandler(rdBtnMobilePouch_CheckedChanged);

            BtnTetra.Click -= new EventHandler(radioButton9_CheckedChanged);

            btnSignComp.Click -= new EventHandler(btnSignComp_Click);



        }
        private void panel4_Paint(object sender, PaintEventArgs e)
        {

        }

    }
   

}
