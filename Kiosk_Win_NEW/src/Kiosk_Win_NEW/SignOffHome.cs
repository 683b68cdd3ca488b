/*
 * Runs the sign-off step of the kiosk. A side bar of buttons loads sub-forms into panel2, and a
 * header shows the employee, the clock and the network state. The constructor calls load (date,
 * idle baseline, side-bar clicks detached) and then LoadData (header and sign-off record).
 * Depending on Globals flags, it then closes the form, records the B.A. time and opens Next Duty,
 * or opens the B.A. result. ErrFlag is shared across these steps, and 69 means the session was
 * already sent back to the login form. A one-second timer refreshes the clock and, unless
 * Enable_Timer_Flag is set, returns to login after 120 idle seconds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using KIOSK.CS;
using KIOSK.BLL;
using RALBERO;
using System.IO;
using System.Drawing;
using KIOSK.DAL;
using Kiosk_Win_NEW.CS;

namespace Kiosk_Win_NEW
{
    public partial class SignOffHome : Form
    {
        MsgBox MsgBox = new MsgBox();

        private int childFormNumber = 0;
        /// <summary>
        /// Baseline for the idle timeout in timer1_Tick. It is set in load and reset whenever a
        /// testing or training form is opened from the Line/Depot buttons.
        /// </summary>
        public System.DateTime Start_Time;
        DateTime End_Time;
        /// <summary>
        /// Read by the Line/Depot handlers: "Tes" opens a testing form, "Tra" opens a training
        /// form, and any other value opens nothing.
        /// </summary>
        public string ChkBtnStatus = "";
        private int sideBarSize = 150;
        int StatusCode = 0;
        string SelectSQL = "";
        string ErrDesc = "";
        /// <summary>
        /// Shared error slot. LoadData and the B.A. time update both write it by ref. The value 69
        /// is set by LoadData when no sign-off record is found, and the constructor then closes
        /// this form.
        /// </summary>
        Byte ErrFlag = 0;
        int RowAffected = 0;

        KIOSK.CS.Common cn = new KIOSK.CS.Common();
        Kiosk_Win_NEW.CS.Transaction Tran = new Kiosk_Win_NEW.CS.Transaction();
        Byte Success_flag = 0;
        /// <summary>
        /// Business date from cn.GetCrDate, set in load. The B.A. time update puts it into its
        /// WHERE clause as yyyy-MM-dd, so load must run before that update.
        /// </summary>
        private System.DateTime CrDate;

        bool IsNetworkAvailable = false;
        double Sec_diff = 0;
        /// <summary>
        /// Idle limit compared with Sec_diff. The check is strictly greater than, so 120.0 seconds
        /// does not trigger and 120.5 does.
        /// </summary>
        double Time_Limit = 120;       //Sec
        /// <summary>
        /// Any nonzero value makes timer1_Tick skip the idle check entirely. The clock still
        /// updates.
        /// </summary>
        public int Enable_Timer_Flag = 0;

        /// <summary>
        /// Folder from which the UserDefault.png fallback photo is loaded under Images.
        /// </summary>
        public static string rootPath = Application.StartupPath;

        #region "FUNCTION"
        public SignOffHome()
        {
            InitializeComponent();
         
            load();
            LoadData();

            // Globals.ErrorFlag is checked before the local ErrFlag. If it is 69, the form closes
            // without touching the B.A. or Bio buttons.
            if (Globals.ErrorFlag == 69)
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
                
                // The BioM button and its check box are turned off when the biometric step is
                // already acknowledged.
                if (Globals.Kiosk_BIO_ACK == 1)
                {
                    chkBioM.Enabled = false;
                    BtnBioM.Enabled = false;
                }
                // When B.A. is already acknowledged, the B.A. time is stamped on the sign-off row
                // and the screen moves on to Next Duty. Otherwise the B.A. result form opens
                // first.
                if (Globals.Kiosk_BA_ACK == 1)
                {
                    chkBA.Enabled = false;
                    BtnBA.Enabled = false;
                    IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                    // Single quotes are doubled so the code can sit inside a SQL string literal,
                    // for example AB'12 becomes AB''12. A null employee becomes an empty string.
                    string empCode = (Globals.LoggedInEmployee ?? "").Replace("'", "''");
                    if (Globals.MODE == false)
                    {
                        // Uses # date delimiters and matches one exact SIGN_OFF_CODE. Line_Code
                        // and SignOff_Code are inserted unquoted, so they must be numeric.
                        String sql_upd = " UPDATE SIGN_OFF_DETAIL SET SIGN_OFF_BATIME = '" + DateTime.Now.ToString("HH:mm:ss") + "' where  SIGN_OFF_EMP_CODE = '" + empCode + "' and SIGN_OFF_LINE_NO = " + Globals.Line_Code + " and SIGN_OFF_DATE =   #" + CrDate.ToString("yyyy-MM-dd") + "#  and SIGN_OFF_CODE = " + Globals.SignOff_Code + "  ";
                        KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(sql_upd, ref RowAffected, ref ErrFlag, ref ErrDesc);

                    }
                    else
                    {
                        // With no sign-off code in the filter, ORDER BY ... LIMIT 1 restricts the
                        // change to one row: the latest date, then the highest SIGN_OFF_CODE.
                        String sql_upd = " UPDATE SIGN_OFF_DETAIL SET SIGN_OFF_BATIME = '" + DateTime.Now.ToString("HH:mm:ss") + "' where  SIGN_OFF_EMP_CODE = '" + empCode + "' and SIGN_OFF_LINE_NO = " + Globals.Line_Code + " and SIGN_OFF_DATE =   '" + CrDate.ToString("yyyy-MM-dd") + "'  Order By SIGN_OFF_DATE DESC ,SIGN_OFF_CODE DESC LIMIT 1  ";
                        cn.Update_Statement(sql_upd, ref ErrFlag);
                    }
                    // Reads ErrFlag after the update. The update receives ErrFlag by ref, so a
                    // value left by LoadData is passed into it.
                    if (ErrFlag != 0)
                    {
                        MessageBox.Show("Unable to update Sign ON details try again");
                        var forms = new List<Form>();
                        // OpenForms is copied first because closing forms while enumerating it
                        // would change the collection under the loop.
                        foreach (Form form in Application.OpenForms) forms.Add(form);
                        foreach (Form frm in forms)
                        {
                            // The login form is kept: its timer2 is re-armed, Screen_Idle_flag is
                            // cleared and it is brought forward. Every other open form is closed
                            // and disposed.
                            if (frm.Name == "FrmLoginOption")
                            {
                                FrmLoginOption objFrmLoginOption = (FrmLoginOption)Application.OpenForms["FrmLoginOption"];
                                objFrmLoginOption.timer2.Enabled = true;
                                objFrmLoginOption.Screen_Idle_flag = 0;
                                frm.Refresh();
                                frm.BringToFront();
                                frm.Show();
                                KIOSK.CS.Common.StartOSKU();
                            }
                            else
                            {
                                frm.Close();
                                frm.Dispose();
                            }
                        }
                    }
                    else
                        BtnTrain_Click(null, null);
                }
                else
                {
                    // Opens the B.A. result panel directly. Its button's click handler was
                    // detached in disableBtn.
                    BtnBA_Click(null, null);
                }
          }
        }

        /// <summary>
        /// Must run before LoadData and before the B.A. update, because it sets CrDate and
        /// Start_Time.
        /// </summary>
        public void load()
        {
        
                pnlTesTr.Visible = false;

                CrDate = new DateTime();
                CrDate = cn.GetCrDate();

            Start_Time = System.DateTime.Now;
            // After this call the side-bar buttons react only to handlers not removed here, so
            // panels open through the direct calls in the constructor.
            disableBtn();
            KIOSK.CS.Common.StopOSK();
        }

        /// <summary>
        /// Each -= builds a delegate with the same target and method as the designer's
        /// subscription, which removes that subscription. Clicks on those buttons then do nothing.
        /// </summary>
        public void disableBtn()
        {
            btnclose.Visible = false;
            this.BtnBA.Click -= new System.EventHandler(this.BtnBA_Click);
            this.BtnBioM.Click -= new System.EventHandler(this.button1_Click);
            this.BtnTrain.Click -= new System.EventHandler(this.BtnTrain_Click);
            this.BtnDeviation.Click -= new System.EventHandler(this.BtnDeviation_Click);
            this.BtnLineDef.Click -= new System.EventHandler(this.BtnLineDef_Click);
            this.BtnTetra.Click -= new System.EventHandler(this.BtnTetra_Click);
            this.btnSignComp.Click -= new System.EventHandler(this.btnSignComp_Click);
        }

        /// <summary>
        /// FromBase64String throws on malformed text, which gives false. Otherwise the length
        /// without spaces must be a multiple of 4, for example "QUJD" has length 4 and gives true.
        /// </summary>
        public bool IsBase64(string str)
        {
            try
            {
                Byte[] decbuff = Convert.FromBase64String(str);
                return (str.Replace(" ", "").Length % 4 == 0);

            }
            catch
            {
                return false;
            }
        }

    
       /// <summary>
       /// Does nothing when ShowEmployeeID is empty. Errors from any step, such as undecodable
       /// photo data, surface in a message box from the catch.
       /// </summary>
       public void LoadData()
       {
            try
            {
                Recordset Rs_EMP;
                Rs_EMP = new Recordset();
                // Works on the employee recordset already loaded into Globals and does not query
                // it again here.
                Rs_EMP = KIOSK.BLL.Globals.Rs_EMP;

            if (!string.IsNullOrEmpty(Globals.ShowEmployeeID))
            {
                string EMP_CODE = KIOSK.BLL.Globals.LoggedInEmployee;
                if (!Rs_EMP.EOF)
                {
                    // Shows the machine IP when the API check succeeds, otherwise the text
                    // OFFLINE. timer1_Tick later clears this text when MODE is true.
                    IsNetworkAvailable = cn.GetIsNetworkAvailable_withapi(KIOSK.BLL.Globals.SiteURL);
                    if (IsNetworkAvailable == true)
                    {
                        lblNetMode.Visible = true;
                        lblNetMode.Text = KIOSK.BLL.Globals.MachineIPAddress.ToString();
                    }
                    else
                    {
                      
                        lblNetMode.Visible = true;
                        lblNetMode.Text = "OFFLINE";
                    }
                    lblCodeName.Text = Rs_EMP["NAME"] + " - " + Globals.ShowEmployeeID;
                    lblEmpOtherDetail.Text = Rs_EMP["DESIG_NAME"] + " - " + Globals.KioskLocationName;
                    // The emptiness test uses the current record, but the bytes are read from row
                    // 0 of the underlying table.
                    if (!string.IsNullOrEmpty(Rs_EMP["PHOTO"].ToString().Trim()))
                    {
                        // With PhotoTypeFlag 1 the photo is decoded as base64 without checking.
                        // Bad data throws into the catch and leaves the default image unset.
                        if (Globals.PhotoTypeFlag == 1)
                        {
                            string base64String = Rs_EMP.BaseDataSet.Tables[0].Rows[0]["PHOTO"].ToString();
                            System.Drawing.Image array;
                            byte[] imageBytes = Convert.FromBase64String(base64String);
                            using (var ms = new MemoryStream(imageBytes))
                            {
                                array = System.Drawing.Image.FromStream(ms, true);
                            }
                            EmpPic.Image = array;
                        }
                        else
                        {
                            string str = Rs_EMP.BaseDataSet.Tables[0].Rows[0]["PHOTO"].ToString();
                            // Other photo types fall back to the default picture when the text
                            // fails IsBase64.
                            if (IsBase64(str.ToString()))
                            {
                                Byte[] decbuff = Convert.FromBase64String(str.ToString());
                                System.Drawing.Image array;
                                using (var ms = new MemoryStream(decbuff))
                                {
                                    array = System.Drawing.Image.FromStream(ms, true);
                                }
                                EmpPic.Image = array;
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

                    

                    // The variable is reused for the sign-off data, so the employee row is no
                    // longer reachable here.
                    Rs_EMP = new Recordset();
                    cn.GetLoadSignOFF_Data(ref Rs_EMP, ref ErrFlag, ref ErrDesc);
                    // A load error shows ErrDesc and returns with ErrFlag nonzero but not 69, so
                    // the constructor carries on.
                    if (ErrFlag != 0)
                    {
                        this.MsgBox.Show(ErrDesc);
                        return;
                    }
                    // No sign-off record: ErrFlag 69 tells the constructor to close this form,
                    // after the return-to-login teardown below.
                    if (Rs_EMP.EOF)
                    {
                        this.MsgBox.Show_Hide("User details not found please try again");
                        ErrFlag = 69;
                        var forms = new List<Form>();
                        foreach (Form form in Application.OpenForms)
                        {
                            forms.Add(form);
                        }
                        foreach (Form frm in forms)
                        {
                            if (frm.Name == "FrmLoginOption")
                            {
                                FrmLoginOption objFrmLoginOption = (FrmLoginOption)Application.OpenForms["FrmLoginOption"];
                                objFrmLoginOption.timer2.Enabled = true;
                                objFrmLoginOption.Screen_Idle_flag = 0;
                                frm.Refresh();
                                frm.BringToFront();
                                frm.Show();
                                KIOSK.CS.Common.StartOSKU();
                            }
                            else
                            {
                                frm.Close();
                                frm.Dispose();
                            }
                        }
                    }
                   

                }
                else
                {
                    // The recordset is at EOF, so no header is filled and ErrFlag is left
                    // unchanged.
                    this.MsgBox.Show_Hide("Invalid Employee!");
                    return;
                }
            }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region "BUTTON BTN"

        /// <summary>
        /// Like each side-bar handler, it clears panel2 and embeds a new form. TopLevel must be
        /// false before a Form can be added as a child control, and Dock Fill makes it fill panel2.
        /// </summary>
        private void BtnTrain_Click(object sender, EventArgs e)
        {
            pnlTesTr.Visible = false;
            btnclose.Visible = false;
            panel2.Controls.Clear();
            FrmNextDuty FrmNextDuty = new FrmNextDuty();
            FrmNextDuty.MdiParent = this.MdiParent;
            FrmNextDuty.Dock = DockStyle.Fill;
            FrmNextDuty.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            FrmNextDuty.Location = new System.Drawing.Point(306, 265);
            FrmNextDuty.TopLevel = false;
            FrmNextDuty.TopMost = true;
            FrmNextDuty.FormBorderStyle = FormBorderStyle.None;
            panel2.Controls.Add(FrmNextDuty);
            FrmNextDuty.Show();

        }
        /// <summary>
        /// This is one of the panels that shows btnclose, so the user can dismiss it and leave
        /// panel2 empty.
        /// </summary>
        private void BtnLineDef_Click(object sender, EventArgs e)
        {
            btnclose.Visible = true;
            pnlTesTr.Visible = false;
            panel2.Controls.Clear();
            FrmSelfLineDef FrmLineDef = new FrmSelfLineDef();
            FrmLineDef.MdiParent = this.MdiParent;
            FrmLineDef.Dock = DockStyle.Fill;
            FrmLineDef.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            FrmLineDef.Location = new System.Drawing.Point(306, 265);
            FrmLineDef.TopLevel = false;
            FrmLineDef.TopMost = true;
            FrmLineDef.FormBorderStyle = FormBorderStyle.None;
            panel2.Controls.Add(FrmLineDef);
            FrmLineDef.Show();
        }
        /// <summary>
        /// Leaves btnclose visibility as it was.
        /// </summary>
        private void BtnBioM_Click(object sender, EventArgs e)
        {
            pnlTesTr.Visible = false;
            panel2.Controls.Clear();
            FrmSignOffBio_result bioMetricResult = new FrmSignOffBio_result();
            bioMetricResult.MdiParent = this.MdiParent;
            bioMetricResult.Dock = DockStyle.Fill;
            bioMetricResult.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            bioMetricResult.Location = new System.Drawing.Point(306, 265);
            bioMetricResult.TopLevel = false;
            bioMetricResult.TopMost = true;
            bioMetricResult.FormBorderStyle = FormBorderStyle.None;
            panel2.Controls.Add(bioMetricResult);
            bioMetricResult.Show();
        }
        private void BtnBA_Click(object sender, EventArgs e)
        {
           
            pnlTesTr.Visible = false;
            btnclose.Visible = false;
            // A white two-pixel border marks the B.A. button as the active step and is not cleared
            // by the other handlers.
            BtnBA.FlatAppearance.BorderSize = 2;
            BtnBA.FlatAppearance.BorderColor = Color.White;
            panel2.Controls.Clear();
            FrmSignOffBA_Result BA_result = new FrmSignOffBA_Result();
            BA_result.MdiParent = this.MdiParent;
            BA_result.Dock = DockStyle.Fill;
            BA_result.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            BA_result.Location = new System.Drawing.Point(306, 265);
            BA_result.TopLevel = false;
            BA_result.TopMost = true;
            BA_result.FormBorderStyle = FormBorderStyle.None;
            panel2.Controls.Add(BA_result);
            BA_result.Show();
        }
        /// <summary>
        /// Launches the on-screen keyboard by calling Common.StartOSK.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            KIOSK.CS.Common.StartOSK();
        }

        /// <summary>
        /// Empties panel2 and hides the Line/Depot choice. No sub-form is shown until another
        /// button or handler loads one.
        /// </summary>
        private void btnclose_Click(object sender, EventArgs e)
        {
            panel2.Controls.Clear();
            btnclose.Visible = false;
            pnlTesTr.Visible = false;
        }

        private void btnSignComp_Click(object sender, EventArgs e)
        {
            pnlTesTr.Visible = false;
            btnclose.Visible = false;
            panel2.Controls.Clear();
            FrmSignOffComp frmSignOffComp = new FrmSignOffComp();
            frmSignOffComp.MdiParent = this.MdiParent;
            frmSignOffComp.Dock = DockStyle.Fill;
            frmSignOffComp.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            frmSignOffComp.Location = new System.Drawing.Point(306, 265);
            frmSignOffComp.TopLevel = false;
            frmSignOffComp.TopMost = true;
            frmSignOffComp.FormBorderStyle = FormBorderStyle.None;
            panel2.Controls.Add(frmSignOffComp);
            frmSignOffComp.Show();
        }

        /// <summary>
        /// CheckedChanged fires both when a button becomes checked and when it is cleared, so only
        /// the checked state opens a form. A missing DutyNo or a DutyNo of "0" shows the message on
        /// any change.
        /// </summary>
        private void rbLine_CheckedChanged(object sender, EventArgs e)
        {
            if (Globals.DutyNo != null && !string.IsNullOrEmpty(Globals.DutyNo) && Globals.DutyNo != "0")
            {
                if (ChkBtnStatus == "Tes" && rbLine.Checked == true)
                {
                    pnlTesTr.Visible = false;
                    panel2.Controls.Clear();
                    // Restarting Start_Time gives the user a fresh 120 seconds on the new form.
                    Start_Time = System.DateTime.Now;
                    FrmTestingLine FrmTestingLine = new FrmTestingLine();
                    FrmTestingLine.MdiParent = this.MdiParent;
                    FrmTestingLine.Dock = DockStyle.Fill;
                    FrmTestingLine.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                    FrmTestingLine.Location = new System.Drawing.Point(306, 265);
                    FrmTestingLine.TopLevel = false;
                    FrmTestingLine.TopMost = true;
                    FrmTestingLine.FormBorderStyle = FormBorderStyle.None;
                    panel2.Controls.Add(FrmTestingLine);
                    FrmTestingLine.Show();
                }
                if (ChkBtnStatus == "Tra" && rbLine.Checked == true)
                {
                    pnlTesTr.Visible = false;
                    panel2.Controls.Clear();
                    Start_Time = System.DateTime.Now;
                    FrmTrainingLine FrmTrainingLine = new FrmTrainingLine();
                    FrmTrainingLine.MdiParent = this.MdiParent;
                    FrmTrainingLine.Dock = DockStyle.Fill;
                    FrmTrainingLine.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                    FrmTrainingLine.Location = new System.Drawing.Point(306, 265);
                    FrmTrainingLine.TopLevel = false;
                    FrmTrainingLine.TopMost = true;
                    FrmTrainingLine.FormBorderStyle = FormBorderStyle.None;
                    panel2.Controls.Add(FrmTrainingLine);
                    FrmTrainingLine.Show();
                }
            }
            else
            {
                this.MsgBox.Show_Hide("Duty is not define, Can not enter trip deviation");

            }
        }

        /// <summary>
        /// Depot counterpart of rbLine_CheckedChanged, with the same DutyNo guard, opening
        /// FrmTesting or FrmTraining instead.
        /// </summary>
        private void rdDipot_CheckedChanged(object sender, EventArgs e)
        {
            
            if (Globals.DutyNo != null && !string.IsNullOrEmpty(Globals.DutyNo) && Globals.DutyNo != "0")
            {
                if (ChkBtnStatus == "Tes" && rbDipot.Checked == true)
                {
                    pnlTesTr.Visible = false;
                    panel2.Controls.Clear();
                    FrmTesting FrmTesting = new FrmTesting();
                    Start_Time = System.DateTime.Now;
                    FrmTesting.MdiParent = this.MdiParent;
                    FrmTesting.Dock = DockStyle.Fill;
                    FrmTesting.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                    FrmTesting.Location = new System.Drawing.Point(306, 265);
                    FrmTesting.TopLevel = false;
                    FrmTesting.TopMost = true;
                    FrmTesting.FormBorderStyle = FormBorderStyle.None;
                    panel2.Controls.Add(FrmTesting);
                    FrmTesting.Show();
                }
                if (ChkBtnStatus == "Tra" && rbDipot.Checked == true)
                {
                    pnlTesTr.Visible = false;
                    panel2.Controls.Clear();
                    FrmTraining FrmTraining = new FrmTraining();
                    Start_Time = System.DateTime.Now;
                    FrmTraining.MdiParent = this.MdiParent;
                    FrmTraining.Dock = DockStyle.Fill;
                    FrmTraining.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                    FrmTraining.Location = new System.Drawing.Point(306, 265);
                    FrmTraining.TopLevel = false;
                    FrmTraining.TopMost = true;
                    FrmTraining.FormBorderStyle = FormBorderStyle.None;
                    panel2.Controls.Add(FrmTraining);
                    FrmTraining.Show();

                }
            }
            else
            {
                this.MsgBox.Show_Hide("Duty is not define, Can not enter trip deviation");

            }



        }
        /// <summary>
        /// Opens the duty-trips form in panel2 and hides btnclose, so this panel is left only by
        /// choosing another step.
        /// </summary>
        private void BtnDeviation_Click(object sender, EventArgs e)
        {
            pnlTesTr.Visible = false;
           
            btnclose.Visible = false;
            panel2.Controls.Clear();
            pnlTesTr.Visible = false;
            FrmDeviation frm = new FrmDeviation();
            frm.MdiParent = this.MdiParent;
            frm.Dock = DockStyle.Fill;
            frm.StartPosition = FormStartPosition.Manual;
            frm.Location = new System.Drawing.Point(306, 265);
            frm.TopLevel = false;
            frm.TopMost = true;
            frm.FormBorderStyle = FormBorderStyle.None;
            panel2.Controls.Add(frm);
            frm.Show();
        }

        /// <summary>
        /// Runs every 1000 ms, because the designer enables the timer at startup. Each MODE branch
        /// writes MODE back unchanged, and only the true branch blanks the network label.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {

            IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
            if (Globals.MODE == false)
            {
                KIOSK.BLL.Globals.MODE = false;
                
            }
            else
            {
                KIOSK.BLL.Globals.MODE = true;
                lblNetMode.Text = "";
                
            }
            // Clock shown in the header, for example 05/03/2024  14:07:09 with two spaces before
            // the time.
            TxtDate.Text = System.DateTime.Now.ToString("dd/MM/yyyy  HH:mm:ss");
            if (Enable_Timer_Flag == 0)
            {
                End_Time = System.DateTime.Now;
                // Example: Start_Time 10:00:00 and a tick at 10:02:01 give 121 seconds, which
                // exceeds 120 and ends the session.
                Sec_diff = End_Time.Subtract(Start_Time).TotalSeconds;
                if (Sec_diff > Time_Limit)
                {
                    // The timer is stopped first, so a later tick cannot start the teardown again
                    // while the message and form closing run.
                    timer1.Enabled = false;
                    this.MsgBox.Show_Hide("System is idle from 120 sec. in sign OFF process");
                    var forms = new List<Form>();
                    foreach (Form form in Application.OpenForms)
                    {
                        forms.Add(form);
                    }
                    foreach (Form frm in forms)
                    {
                        if (frm.Name == "FrmLoginOption")
                        {
                            FrmLoginOption objFrmLoginOption = (FrmLoginOption)Application.OpenForms["FrmLoginOption"];
                            objFrmLoginOption.timer2.Enabled = true;
                            objFrmLoginOption.Screen_Idle_flag = 0;
                            frm.Refresh();
                            frm.BringToFront();
                            frm.Show();
                            KIOSK.CS.Common.StartOSKU();
                        }
                        else
                        {
                            frm.Close();
                            frm.Dispose();
                        }
                    }
                }
            }
        }
            
        /// <summary>
        /// Header keyboard button: calls Common.StartOSK.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            KIOSK.CS.Common.StartOSK();
        }

        /// <summary>
        /// Logout, using the same return-to-login teardown as the idle timeout. The designer keeps
        /// this button hidden.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            try
            {
                var forms = new List<Form>();
                foreach (Form form in Application.OpenForms) forms.Add(form);
                foreach (Form frm in forms)
                {
                    if (frm.Name == "FrmLoginOption")
                    {
                        FrmLoginOption objFrmLoginOption = (FrmLoginOption)Application.OpenForms["FrmLoginOption"];
                        objFrmLoginOption.timer2.Enabled = true;
                        objFrmLoginOption.Screen_Idle_flag = 0;
                        frm.Refresh();
                        frm.BringToFront();
                        frm.Show();
                        KIOSK.CS.Common.StartOSKU();
                    }
                    else
                    {
                        frm.Close();
                        frm.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Unlike the other handlers, it leaves pnlTesTr visibility unchanged.
        /// </summary>
        private void BtnTetra_Click(object sender, EventArgs e)
        {
            btnclose.Visible = false;
            panel2.Controls.Clear();
            FrmTetraSignOff objFrmTetraSignOff = new FrmTetraSignOff();
            objFrmTetraSignOff.MdiParent = this.MdiParent;
            objFrmTetraSignOff.Dock = DockStyle.Fill;
            objFrmTetraSignOff.StartPosition = FormStartPosition.Manual;
            objFrmTetraSignOff.Location = new System.Drawing.Point(306, 265);
            objFrmTetraSignOff.TopLevel = false;
            objFrmTetraSignOff.TopMost = true;
            objFrmTetraSignOff.FormBorderStyle = FormBorderStyle.None;
            panel2.Controls.Add(objFrmTetraSignOff);
            objFrmTetraSignOff.Show();
        }

        private void SignOffHome_Load(object sender, EventArgs e)
        {
            // For location type 4, the form is resized halfway between its own size and the
            // working area, then centred. Example: a 1733-wide form on a 1920-wide area gives w =
            // 1826 and x = left + 47.
            if (Globals.Kiosk_Location_Type_Code == 4)
            {
                StartPosition = FormStartPosition.Manual;
                var screen = Screen.FromPoint(Cursor.Position).WorkingArea;
                int w = this.Width >= screen.Width ? screen.Width : (screen.Width + this.Width) / 2;
                int h = this.Height >= screen.Height ? screen.Height : (screen.Height + this.Height) / 2;
                this.Location = new System.Drawing.Point(screen.Left + (screen.Width - w) / 2, screen.Top + (screen.Height - h) / 2);
                this.Size = new Size(w, h);
                KIOSK.CS.Common.StopOSK();
            }
        }
        #endregion
    }
}
