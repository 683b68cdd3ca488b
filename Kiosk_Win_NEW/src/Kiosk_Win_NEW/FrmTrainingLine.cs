/*
 * Records an in-line training trip for the signed-in employee as two TO_ROSTER_DETAIL rows, one
 * for the start location and time and one for the end, and lets a stored trip be edited or
 * deleted. The constructor fills the three combo boxes, then UpLoadData reads the sign-off duty
 * number and, for a stored trip, loads its two rows and turns the save button into Edit or Delete.
 * The location handlers keep the km field in step with the chosen pair, and button1_Click refuses
 * to save while it is 0. Lookups go through FireAccess_Off or Execute_SQL depending on
 * BLL.Globals.MODE, while the insert branch is chosen by a separate network check. A successful
 * save or delete, and the Back button, hand control to SignOffHome by placing a new FrmDeviation
 * in its panel2 and closing this form.
 */
using RALBERO;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BLL = KIOSK.BLL;
using DAL = KIOSK.DAL;

namespace Kiosk_Win_NEW
{
    public partial class FrmTrainingLine : Form
    {
        /// <summary>
        /// Duty number taken from the sign-off row in UpLoadData, with an empty value replaced by
        /// "0"; it filters the trip-number, serial and clash queries in button1_Click and is
        /// written into RTD_DUTYNO. It stays null if no sign-off row was found.
        /// </summary>
        string DutyNo;
        /// <summary>
        /// Filled once in the constructor through an out parameter and written unchanged into
        /// RTD_OPRLOG of both inserted rows.
        /// </summary>
        string operator_log;
        /// <summary>
        /// Starts as the value fetched in the constructor and caps both time pickers; button1_Click
        /// overwrites it with the date shown in txtDate, so the later queries and inserts use the
        /// trip date rather than the startup value.
        /// </summary>
        DateTime CrDate;

        public FrmTrainingLine()
        {
            InitializeComponent();
            // Both buttons start enabled in their idle colours; the same blue for btnSave is
            // restored on every exit from button1_Click.
            btnBack.Enabled = true;
            btnBack.BackColor = System.Drawing.Color.LightGray;

            btnSave.Enabled = true;
            btnSave.BackColor = Color.FromArgb(20, 79, 160);

            // The combos are bound before UpLoadData runs, because UpLoadData selects stored
            // location and training-type codes through SelectedValue, which only finds a row once
            // each DataSource is set.
            BindTrainingType();
            BindStartLocation();
            BindEndLocation();
            // The on-screen keyboard is stopped when the form opens; the click and enter handlers
            // at the end of the class start it again for individual fields.
            KIOSK.CS.Common.StopOSK();
            cn.make_user_log(out operator_log);

            CrDate = cn.GetCrDate();

            // Neither time picker may hold a Value later than CrDate, date part included, even
            // though both display only HH:mm.
            txtStrDate.MaxDate = CrDate;
            TxtEndtime.MaxDate = CrDate;

            // Runs last, after the combos and the operator log are ready, so a stored trip can
            // overwrite the default selections and change the button text.
            UpLoadData();
        }

        /// <summary>
        /// Fills cmbStartLoc with the active locations of the kiosk's line plus a "--Select
        /// Location--" row with code "0" at the top, and preselects BLL.Globals.Location_Code. With
        /// no rows the combo stays empty, so SelectedItem is null and button1_Click reports an
        /// invalid start location.
        /// </summary>
        private void BindStartLocation()
        {
            try
            {
                DataRow toInsert;
                Recordset RsLoadLocation = new Recordset();
                cmbStartLoc.Items.Clear();
                DataTable dtLoadLocation = new DataTable();
                // Sorted by LOC_DISPLAY_NAME while the combo shows LOC_NAME; the line code is
                // concatenated in as a bare number.
                string fi_Command = "  select LOC_CODE , LOC_NAME from LOCATION where LOC_LINECODE = " + BLL.Globals.Kiosk_Line_Code.ToString() + "  and LOC_STATUS = 0  order by LOC_DISPLAY_NAME ";


                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(BLL.Globals.SiteURL);
                // MODE only picks which data-access call runs the query; the text is shared
                // because it uses no date literals or dialect functions.
                if (!BLL.Globals.MODE)
                {
                    DAL.DAL_PRILEREN.FireAccess_Off(fi_Command, ref RsLoadLocation, ref ErrFlag, ref ErrDesc);
                }
                else
                {
                    DAL.DAL_PRILEREN.Execute_SQL(fi_Command, ref RsLoadLocation, ref ErrFlag, ref ErrDesc);
                }

                // On a query error the combo is left empty and unbound, and the method ends after
                // showing ErrDesc.
                if (ErrFlag != 0)
                {
                    MessageBox.Show(ErrDesc);
                    return;
                }
                if (!(RsLoadLocation.EOF))
                {
                    dtLoadLocation = RsLoadLocation.BaseDataTable;
                    // The handler is detached while the data source and default selection are set,
                    // so binding does not run a km lookup on intermediate selections; it is
                    // attached again once the default is chosen.
                    cmbStartLoc.SelectedIndexChanged -= new System.EventHandler(cmbStartLoc_SelectedIndexChanged);
                    cmbStartLoc.ValueMember = "LOC_CODE";
                    cmbStartLoc.DisplayMember = "LOC_NAME";
                    toInsert = dtLoadLocation.NewRow();
                    // Code "0" marks the placeholder; both location handlers return early while
                    // either combo holds it, leaving km at 0.
                    toInsert.ItemArray = new object[] { "0", "--Select Location--" };
                    dtLoadLocation.Rows.InsertAt(toInsert, 0);
                    cmbStartLoc.DataSource = dtLoadLocation;
                    // Defaults the start point to the kiosk's own location code.
                    cmbStartLoc.SelectedValue = BLL.Globals.Location_Code;
                    cmbStartLoc.SelectedIndexChanged += new System.EventHandler(cmbStartLoc_SelectedIndexChanged);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Builds cmbEndLoc from the same query and placeholder as BindStartLocation, detaching
        /// cmbEndLoc_SelectedIndexChanged during binding in the same way.
        /// </summary>
        private void BindEndLocation()
        {
            try
            {
                DataRow toInsert;
                Recordset RsLoadLocation = new Recordset();
                cmbEndLoc.Items.Clear();
                DataTable dtLoadLocation = new DataTable();
                RsLoadLocation = new Recordset();
                string fi_Command = "  select LOC_CODE , LOC_NAME from LOCATION where LOC_LINECODE = " + BLL.Globals.Kiosk_Line_Code.ToString() + " and LOC_STATUS = 0  order by LOC_DISPLAY_NAME ";
                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(BLL.Globals.SiteURL);
                if (!BLL.Globals.MODE)
                {
                    DAL.DAL_PRILEREN.FireAccess_Off(fi_Command, ref RsLoadLocation, ref ErrFlag, ref ErrDesc);
                }
                else
                {
                    DAL.DAL_PRILEREN.Execute_SQL(fi_Command, ref RsLoadLocation, ref ErrFlag, ref ErrDesc);
                }

                if (ErrFlag != 0)
                {
                    MessageBox.Show(ErrDesc);
                    return;
                }
                if (!(RsLoadLocation.EOF))
                {
                    // BaseDataTable is bound directly, so the placeholder row goes into that same
                    // table and appears as the first item.
                    dtLoadLocation = RsLoadLocation.BaseDataTable;
                    cmbEndLoc.SelectedIndexChanged -= new System.EventHandler(cmbEndLoc_SelectedIndexChanged);
                    cmbEndLoc.ValueMember = "LOC_CODE";
                    cmbEndLoc.DisplayMember = "LOC_NAME";
                    cmbEndLoc.DataSource = dtLoadLocation;
                    toInsert = dtLoadLocation.NewRow();
                    toInsert.ItemArray = new object[] { "0", "--Select Location--" };
                    dtLoadLocation.Rows.InsertAt(toInsert, 0);
                    cmbEndLoc.DataSource = dtLoadLocation;
                    // Both combos default to Location_Code with their handlers detached, so km
                    // stays 0 and a save is refused until the user moves at least one combo to a
                    // different location.
                    cmbEndLoc.SelectedValue = BLL.Globals.Location_Code;
                    // Once attached again, any later SelectedValue change, including the one
                    // UpLoadData makes for a stored trip, runs the km lookup.
                    cmbEndLoc.SelectedIndexChanged += new System.EventHandler(cmbEndLoc_SelectedIndexChanged);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Validates the form, then saves a new trip, replaces a stored one (Edit) or deletes it
        /// (Delete), chosen by the button text that UpLoadData set. A save writes two rows with one
        /// new trip number, serial 1 for the start stop and serial 2 for the end stop, then sets
        /// SIGN_OFF_TRAI_LINE to 1 and moves to the deviation screen.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Disabled and turned green as a busy marker while the click is handled; each
                // return below, and the catch block, re-enables it and restores the blue, so a new
                // exit path must do the same or the button stays locked.
                btnSave.Enabled = false;
                btnSave.BackColor = Color.LawnGreen;
                // SelectedItem is null when the combo was left empty by its load or its typed text
                // matches no item; the placeholder row still counts as a selection here and is
                // stopped by the km check below.
                if (cmbStartLoc.SelectedItem == null)
                {
                    btnSave.Enabled = true;
                    btnSave.BackColor = Color.FromArgb(20, 79, 160);
                    MsgBox.Show_Hide("Enter valid start location ");
                    return;
                }
                if (cmbEndLoc.SelectedItem == null)
                {
                    btnSave.Enabled = true;
                    btnSave.BackColor = Color.FromArgb(20, 79, 160);
                    MsgBox.Show_Hide("Enter valid end location ");
                    return;
                }

                // km is set only by the location handlers, which reset it to 0 on every change and
                // fill it only when both combos hold real codes; 0 therefore covers placeholders,
                // unchanged defaults and pairs for which the lookup left it at 0.
                if (km == 0)
                {
                    btnSave.Enabled = true;
                    btnSave.BackColor = Color.FromArgb(20, 79, 160);
                    MsgBox.Show_Hide("running Km is 0 trip not allowed");
                    return;
                }


                if (!string.IsNullOrEmpty(txtNo.Text))
                {
                    // The designer sets MaxLength to 2, but that limits only typing; text set in
                    // code, as UpLoadData does, is not limited, so the length is checked again.
                    if (txtNo.Text.Length > 2)
                    {
                        btnSave.Enabled = true;
                        btnSave.BackColor = Color.FromArgb(20, 79, 160);
                        MsgBox.Show_Hide("Training no. not greater then 2 digit ");
                        return;
                    }

                    string noval = txtNo.Text;
                    // All returns true only when every character is an ASCII digit, so "12" passes
                    // while "1a", "-1" or " 5" fail; the empty case never gets here because of the
                    // IsNullOrEmpty guard.
                    bool hasspc = noval.All(ch => ch >= '0' && ch <= '9');

                    if (!(hasspc))
                    {
                        btnSave.Enabled = true;
                        btnSave.BackColor = Color.FromArgb(20, 79, 160);
                        MsgBox.Show_Hide("Please enter only numeric digit ");
                        return;

                    }
                }
                // The batch number has no character rule, only the 10-character cap that matches
                // the designer's MaxLength.
                if (!string.IsNullOrEmpty(txtBatchNo.Text))
                {
                    if (txtBatchNo.Text.Length > 10)
                    {
                        btnSave.Enabled = true;
                        btnSave.BackColor = Color.FromArgb(20, 79, 160);
                        MsgBox.Show_Hide("Batch no. not greater then 10 digit ");
                        return;
                    }
                }
                // The train number is optional; when given it must be all digits because it is
                // written into the INSERT statements without quotes.
                if (!string.IsNullOrEmpty(txtTrainNo.Text) && !txtTrainNo.Text.All(ch => ch >= '0' && ch <= '9'))
                {
                    btnSave.Enabled = true;
                    btnSave.BackColor = Color.FromArgb(20, 79, 160);
                    MsgBox.Show_Hide("Please enter only numeric digit ");
                    return;
                }


                int toIinsert;
                Recordset Rs_Trip1 = new Recordset();
                string RtdAutoNo;
                string RtdTripNo;
                string RtdSrno;
                string RtdLocType;
                string RtdLocCode;
                string RtdTime;

                string txtrem;
                string ddlTType;
                string BatchNo;
                string Trainee_Count;
                double tot_km;
                // toIinsert receives the count from each write call and decides whether the next
                // write runs.
                toIinsert = 0;
                tot_km = 0;

                DateTime CrDate1;
                // txtDate shows dd-MM-yyyy, so the same pattern reads the trip date back;
                // ParseExact throws FormatException on any other text, which the catch block shows
                // as a message.
                CrDate1 = DateTime.ParseExact(txtDate.Text, "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                // Single quotes are doubled for the statements with # date literals; the
                // FireSql_On_Online statement uses the MySqlHelper-escaped copies made below
                // instead.
                txtrem = txtRem.Text.Replace("'", "''");

                tot_km = Convert.ToDouble(km);
                BatchNo = txtBatchNo.Text.Replace("'", "''");
                Trainee_Count = txtNo.Text;

                // Escaped separately because only the FireSql_On_Online insert uses these two
                // values.
                string remOnline = MySqlHelper.EscapeString(txtRem.Text);
                string batchNoOnline = MySqlHelper.EscapeString(txtBatchNo.Text);

                // With the "--Select--" row chosen this yields "0", the same value stored when the
                // training-type query returned no rows.
                if (CmbTrainingType.Items.Count > 0)
                    ddlTType = CmbTrainingType.SelectedValue.ToString();
                else
                    ddlTType = "0";


                // Compares the two location codes as text, so "15" against "15" is refused before
                // any database work.
                if (cmbStartLoc.SelectedValue.ToString() == cmbEndLoc.SelectedValue.ToString())
                {
                    btnSave.Enabled = true;
                    btnSave.BackColor = Color.FromArgb(20, 79, 160);
                    MsgBox.Show_Hide("Same location not allowed");
                    return;
                }

                // The pickers display HH:mm, so equal text means the same minute even if the
                // seconds differ.
                if (txtStrDate.Text.Trim() == TxtEndtime.Text.Trim())
                {
                    btnSave.Enabled = true;
                    btnSave.BackColor = Color.FromArgb(20, 79, 160);
                    MsgBox.Show_Hide("Same time not allowed");
                    return;
                }

                string RtdReDtno = "", RtdReDutyNo = "", fi_Command = "";
                RtdAutoNo = RtdTripNo = RtdSrno = RtdTime = RtdLocCode = RtdLocType = "";

                RtdReDtno = cmbStartLoc.SelectedValue.ToString();
                RtdReDutyNo = cmbEndLoc.SelectedValue.ToString();
                // Parsing HH:mm gives today's date with that time, so the comparison below is by
                // time of day only: 09:30 to 11:00 passes, while 23:00 to 01:00 is refused, so a
                // trip cannot cross midnight.
                DateTime strDt1 = DateTime.ParseExact(txtStrDate.Text, "HH:mm", System.Globalization.CultureInfo.InvariantCulture);
                DateTime endDt1 = DateTime.ParseExact(TxtEndtime.Text, "HH:mm", System.Globalization.CultureInfo.InvariantCulture);

                if (strDt1 > endDt1)
                {
                    btnSave.Enabled = true;
                    btnSave.BackColor = Color.FromArgb(20, 79, 160);
                    MsgBox.Show_Hide("Start time should not greater then end time");
                    return;
                }
                else // update existing trip with new one
                {
                    // Button text is set by UpLoadData from RTD_FLAG. "Delete" removes the stored
                    // trip and stops. "Edit" first checks the new times against the other trips,
                    // then removes it and falls through to the normal insert, so the edited trip
                    // is saved as a new trip number.
                    if (btnSave.Text == "Edit" || btnSave.Text == "Delete")
                    {
                        // CrDate is reset from txtDate, so the clash check, the delete and the
                        // later insert all use the date loaded from the stored trip.
                        CrDate = DateTime.ParseExact(txtDate.Text, "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                        RtdTripNo = BLL.Globals.RTD_TRIPNO;

                        if (btnSave.Text == "Edit")
                        {
                            Recordset Rs_Chk = new Recordset();
                            if (!BLL.Globals.MODE)
                            {
                                // Looks for any other trip of this duty, roster, employee and date
                                // with a stop whose RTD_TIME lies between the new start and end; a
                                // new 0930-1100 clashes with another trip's 1000 stop, while
                                // RTD_TRIPNO <> skips the trip being edited.
                                fi_Command = "SELECT RTD_DUTYNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo.Replace("'", "''") + "' and RTD_ROSNO =" + BLL.Globals.RT_ROSNO + "  and RTD_EMPLOYEE_CODE = '" + BLL.Globals.LoggedInEmployee.Replace("'", "''") + "' and RTD_DATE = #" + CrDate.ToString("yyyy-MM-dd") + "#  and RTD_TRIPNO <> " + RtdTripNo + " and  RTD_TIME between " + strDt1.ToString("HHmm") + " and  " + endDt1.ToString("HHmm") + " ";
                                DAL.DAL_PRILEREN.FireAccess_Off(fi_Command, ref Rs_Chk, ref ErrFlag, ref ErrDesc);
                            }
                            else
                            {
                                // Same check in the quoted-date form, with the text values passed
                                // through MySqlHelper.EscapeString and the HHmm times compared as
                                // quoted strings.
                                fi_Command = "SELECT RTD_DUTYNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + MySqlHelper.EscapeString(DutyNo) + "' and RTD_ROSNO =" + BLL.Globals.RT_ROSNO + "  and RTD_EMPLOYEE_CODE = '" + MySqlHelper.EscapeString(BLL.Globals.LoggedInEmployee) + "' and RTD_DATE = '" + CrDate.ToString("yyyy-MM-dd") + "'  and RTD_TRIPNO <> " + RtdTripNo + " and  RTD_TIME between '" + strDt1.ToString("HHmm") + "' and  '" + endDt1.ToString("HHmm") + "' ";
                                DAL.DAL_PRILEREN.Execute_SQL(fi_Command, ref Rs_Chk, ref ErrFlag, ref ErrDesc);
                            }
                            // A query error and a clash share one exit; the message shows ErrDesc
                            // for the error and a clash notice otherwise.
                            if (ErrFlag != 0 || !(Rs_Chk.EOF))
                            {
                                btnSave.Enabled = true;
                                btnSave.BackColor = Color.FromArgb(20, 79, 160);
                                MsgBox.Show_Hide(ErrFlag != 0 ? ErrDesc : "Selected trip time already exist");
                                return;
                            }
                        }

                        IsNetworkAvailable = cn.GetIsNetworkAvailable_single(BLL.Globals.SiteURL);
                        if (!BLL.Globals.MODE)
                        {
                            // The two rows button1_Click writes for a trip share employee, duty,
                            // trip type, trip number and date, so this one statement removes both
                            // the start and the end row.
                            SqlQry = "  Delete From TO_ROSTER_DETAIL where RTD_EMPLOYEE_CODE = '" + BLL.Globals.LoggedInEmployee + "' and RTD_DUTYNO = '" + BLL.Globals.RTD_DUTYNO + "' and RTD_TRIP_TYPE = " + BLL.Globals.RTD_TRIP_TYPE + " and RTD_TRIPNO = " + RtdTripNo + " and RTD_DATE =   #" + CrDate.ToString("yyyy-MM-dd") + "#";
                            DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref toIinsert, ref ErrFlag, ref ErrDesc);

                        }
                        else
                        {
                            SqlQry = "  Delete From TO_ROSTER_DETAIL where RTD_EMPLOYEE_CODE = '" + BLL.Globals.LoggedInEmployee + "' and RTD_DUTYNO = '" + BLL.Globals.RTD_DUTYNO + "' and RTD_TRIP_TYPE = " + BLL.Globals.RTD_TRIP_TYPE + " and RTD_TRIPNO = " + RtdTripNo + " and RTD_DATE =   '" + CrDate.ToString("yyyy-MM-dd") + "'";
                            DAL.DAL_PRILEREN.Update_SQL(SqlQry, ref toIinsert, ref ErrFlag, ref ErrDesc);
                        }
                        if (ErrFlag != 0)
                        {
                            btnSave.Enabled = true;
                            btnSave.BackColor = Color.FromArgb(20, 79, 160);
                            MsgBox.Show_Hide(ErrDesc);
                            return;
                        }

                        // The sign-off flag is cleared only when the delete touched at least one
                        // row; toIinsert is then reused to hold the count from the flag update.
                        if (toIinsert > 0)
                        {
                            IsNetworkAvailable = cn.GetIsNetworkAvailable_single(BLL.Globals.SiteURL);

                            if (!BLL.Globals.MODE)
                            {
                                // Setting SIGN_OFF_TRAI_LINE back to 0 undoes the 1 written after
                                // a save, for this line, employee and date.
                                SqlQry = "  update SIGN_OFF_DETAIL set SIGN_OFF_TRAI_LINE = 0   where SIGN_OFF_LINE_NO = " + BLL.Globals.Line_Code.ToString() + " and SIGN_OFF_EMP_CODE = '" + BLL.Globals.LoggedInEmployee + "' and SIGN_OFF_DATE =   #" + CrDate.ToString("yyyy-MM-dd") + "#";
                                DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref toIinsert, ref ErrFlag, ref ErrDesc);
                            }
                            else
                            {
                                SqlQry = "  update SIGN_OFF_DETAIL set SIGN_OFF_TRAI_LINE = 0   where SIGN_OFF_LINE_NO = " + BLL.Globals.Line_Code.ToString() + " and SIGN_OFF_EMP_CODE = '" + BLL.Globals.LoggedInEmployee + "' and SIGN_OFF_DATE =   '" + CrDate.ToString("yyyy-MM-dd") + "'";
                                DAL.DAL_PRILEREN.Update_SQL(SqlQry, ref toIinsert, ref ErrFlag, ref ErrDesc);
                            }

                            if (ErrFlag != 0)
                            {
                                ErrFlag = 1;
                                MsgBox.Show_Hide(ErrDesc);
                                btnSave.Enabled = true;
                                btnSave.BackColor = Color.FromArgb(20, 79, 160);
                                return;
                            }


                            // For Delete, success also needs the flag update to report rows,
                            // because toIinsert now holds that count; the user is then sent to the
                            // deviation screen as after a save.
                            if (btnSave.Text == "Delete")
                            {
                                if (toIinsert > 0)
                                {
                                    MsgBox.Show_Hide(" Trip Deleted ");
                                    btnSave.Enabled = true;
                                    btnSave.BackColor = Color.FromArgb(20, 79, 160);

                                    KIOSK.CS.Common.StopOSK();


                                    // Needs a form named SignOffHome to be open; its panel2 is
                                    // emptied and given a fresh FrmDeviation, with the deviation
                                    // button turned orange and chkDevia checked.
                                    SignOffHome _fm3main2 = (SignOffHome)Application.OpenForms[name: "SignOffHome"];
                                    _fm3main2.BtnDeviation.ForeColor = System.Drawing.Color.Orange;
                                    _fm3main2.chkDevia.Checked = true;
                                    _fm3main2.pnlTesTr.Visible = false;
                                    _fm3main2.panel2.Controls.Clear();

                                    FrmDeviation frmConv = new FrmDeviation();
                                    frmConv.MdiParent = this.MdiParent;
                                    frmConv.Dock = DockStyle.Fill;
                                    frmConv.StartPosition = FormStartPosition.Manual;
                                    frmConv.Location = new System.Drawing.Point((306), (265));
                                    frmConv.TopLevel = false;
                                    frmConv.TopMost = true;
                                    frmConv.FormBorderStyle = FormBorderStyle.None;

                                    _fm3main2.panel2.Controls.Add(frmConv);
                                    frmConv.Show();
                                    _fm3main2.Start_Time = System.DateTime.Now;

                                    // The return keeps the insert code below from running after
                                    // this form has been closed and disposed.
                                    this.Close();
                                    this.Dispose();
                                    return;
                                }
                            }
                        }
                        // Reached by Delete when nothing was removed or the flag update reported
                        // no rows: the button is restored and nothing else happens. Edit falls
                        // through to the insert below.
                        if (btnSave.Text == "Delete")
                        {
                            btnSave.Enabled = true;
                            btnSave.BackColor = Color.FromArgb(20, 79, 160);
                            return;
                        }
                    }
                }

                Recordset Rs_MaxId_Trip = new Recordset();
                if (cmbStartLoc.SelectedValue == cmbEndLoc.SelectedValue)
                {
                    btnSave.Enabled = true;
                    btnSave.BackColor = Color.FromArgb(20, 79, 160);
                    MsgBox.Show_Hide("Same location not allowed");
                    return;
                }

                CrDate1 = DateTime.ParseExact(txtDate.Text, "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                RtdReDtno = cmbStartLoc.SelectedValue.ToString();
                RtdReDutyNo = cmbEndLoc.SelectedValue.ToString();

                DateTime strDt = DateTime.ParseExact(txtStrDate.Text, "HH:mm", System.Globalization.CultureInfo.InvariantCulture);
                DateTime endDt = DateTime.ParseExact(TxtEndtime.Text, "HH:mm", System.Globalization.CultureInfo.InvariantCulture);

                if (strDt > endDt)
                {
                    btnSave.Enabled = true;
                    btnSave.BackColor = Color.FromArgb(20, 79, 160);
                    MsgBox.Show_Hide("Start time should not greater then end time");
                    return;
                }

                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(BLL.Globals.SiteURL);
                if (!BLL.Globals.MODE)
                {
                    // This branch reads the raw maximum RTD_ID and adds 1 in code, treating an
                    // empty result as 0: a maximum of 41 gives "42" and an empty table gives "1".
                    fi_Command = "SELECT MAX(RTD_ID) AS RTDID FROM TO_ROSTER_DETAIL";
                    DAL.DAL_PRILEREN.FireAccess_Off(fi_Command, ref Rs_MaxId_Trip, ref ErrFlag, ref ErrDesc);
                    if (ErrFlag != 0 || (Rs_MaxId_Trip.EOF))
                    {
                        btnSave.Enabled = true;
                        btnSave.BackColor = Color.FromArgb(20, 79, 160);
                        MsgBox.Show_Hide("Error in max id found");
                        return;
                    }
                    if (!(Rs_MaxId_Trip.EOF))
                    {
                        RtdAutoNo = (Convert.ToInt32(string.IsNullOrEmpty((string)Rs_MaxId_Trip["RTDID"]) ? "0" : (string)Rs_MaxId_Trip["RTDID"]) + 1).ToString();
                    }
                    else
                        RtdAutoNo = "1";
                }
                else
                {
                    // Here the +1 and the empty-table default are done in SQL through IFNULL, so
                    // the value is used as returned.
                    fi_Command = "SELECT IFNULL(MAX(RTD_ID),0)+1 AS RTDID FROM TO_ROSTER_DETAIL";
                    DAL.DAL_PRILEREN.Execute_SQL(fi_Command, ref Rs_MaxId_Trip, ref ErrFlag, ref ErrDesc);

                    if (ErrFlag != 0 || (Rs_MaxId_Trip.EOF))
                    {
                        btnSave.Enabled = true;
                        btnSave.BackColor = Color.FromArgb(20, 79, 160);
                        MsgBox.Show_Hide("Error in max id found");
                        return;
                    }
                    if (!(Rs_MaxId_Trip.EOF))
                        RtdAutoNo = (string)Rs_MaxId_Trip["RTDID"];
                }

                // A fresh Recordset for each lookup, so the next query starts from an empty
                // recordset.
                Rs_MaxId_Trip = new Recordset();

                // From here on CrDate holds the trip date from txtDate, and every lookup and
                // insert below uses it.
                CrDate = CrDate1;

                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(BLL.Globals.SiteURL);
                if (!BLL.Globals.MODE)
                {
                    // The next trip number is the highest trip of this duty, roster, employee and
                    // date plus 1: with trips 1 and 2 stored the new one is 3. After an Edit has
                    // removed trip 3 of 1 to 3, the result is 3 again, while editing trip 1 gives
                    // 4.
                    fi_Command = "SELECT MAX(RTD_TRIPNO) AS RTDTRIPNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo + "' and RTD_ROSNO =" + BLL.Globals.RT_ROSNO + " and RTD_EMPLOYEE_CODE = '" + BLL.Globals.LoggedInEmployee + "' and RTD_DATE = #" + CrDate.ToString("yyyy-MM-dd") + "#";
                    DAL.DAL_PRILEREN.FireAccess_Off(fi_Command, ref Rs_MaxId_Trip, ref ErrFlag, ref ErrDesc);
                    if (ErrFlag != 0 || (Rs_MaxId_Trip.EOF))
                    {
                        btnSave.Enabled = true;
                        btnSave.BackColor = Color.FromArgb(20, 79, 160);
                        MsgBox.Show_Hide("Error in max trip found");
                        return;
                    }
                    if (!(Rs_MaxId_Trip.EOF))
                    {
                        RtdTripNo = (Convert.ToInt32(string.IsNullOrEmpty((string)Rs_MaxId_Trip["RTDTRIPNO"]) ? "0" : (string)Rs_MaxId_Trip["RTDTRIPNO"]) + 1).ToString();
                    }
                    else
                        RtdTripNo = "1";
                }
                else
                {
                    fi_Command = "SELECT IFNULL(MAX(RTD_TRIPNO),0)+1 AS RTDTRIPNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo + "' and RTD_ROSNO =" + BLL.Globals.RT_ROSNO + " and RTD_EMPLOYEE_CODE = '" + BLL.Globals.LoggedInEmployee + "' and RTD_DATE = '" + CrDate.ToString("yyyy-MM-dd") + "'";
                    DAL.DAL_PRILEREN.Execute_SQL(fi_Command, ref Rs_MaxId_Trip, ref ErrFlag, ref ErrDesc);
                    if (ErrFlag != 0 || (Rs_MaxId_Trip.EOF))
                    {
                        btnSave.Enabled = true;
                        btnSave.BackColor = Color.FromArgb(20, 79, 160);
                        MsgBox.Show_Hide("Error in max trip found");
                        return;

                    }
                    RtdTripNo = Rs_MaxId_Trip["RTDTRIPNO"].ToString();
                }



                Rs_MaxId_Trip = new Recordset();

                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(BLL.Globals.SiteURL);
                if (!BLL.Globals.MODE)
                {
                    // Serial within the new trip; as no rows carry that trip number yet, the empty
                    // MAX becomes 0 and the start stop gets serial 1.
                    fi_Command = "SELECT MAX(RTD_SRNO) AS RTDSRNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo + "' and RTD_ROSNO =" + BLL.Globals.RT_ROSNO + " and RTD_EMPLOYEE_CODE = '" + BLL.Globals.LoggedInEmployee + "' and RTD_DATE = #" + CrDate.ToString("yyyy-MM-dd") + "# and RTD_TRIPNO = " + RtdTripNo;
                    DAL.DAL_PRILEREN.FireAccess_Off(fi_Command, ref Rs_MaxId_Trip, ref ErrFlag, ref ErrDesc);
                    if (ErrFlag != 0 || (Rs_MaxId_Trip.EOF))
                    {
                        btnSave.Enabled = true;
                        btnSave.BackColor = Color.FromArgb(20, 79, 160);
                        MsgBox.Show_Hide("Error in max trip found");
                        return;
                    }
                    if (!(Rs_MaxId_Trip.EOF))
                    {
                        RtdSrno = (Convert.ToInt32(string.IsNullOrEmpty((string)Rs_MaxId_Trip["RTDSRNO"]) ? "0" : (string)Rs_MaxId_Trip["RTDSRNO"]) + 1).ToString();
                    }
                    else
                        RtdSrno = "1";
                }
                else
                {
                    // Here RTD_TRIPNO is compared as a quoted string, unlike the unquoted number
                    // in the other branch.
                    fi_Command = "SELECT IFNULL(MAX(RTD_SRNO),0)+1 AS RTDSRNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo + "' and RTD_ROSNO =" + BLL.Globals.RT_ROSNO + " and RTD_EMPLOYEE_CODE = '" + BLL.Globals.LoggedInEmployee + "' and RTD_DATE = '" + CrDate.ToString("yyyy-MM-dd") + "' and RTD_TRIPNO = '" + RtdTripNo + "'";
                    DAL.DAL_PRILEREN.Execute_SQL(fi_Command, ref Rs_MaxId_Trip, ref ErrFlag, ref ErrDesc);
                    if (ErrFlag != 0 || (Rs_MaxId_Trip.EOF))
                    {
                        btnSave.Enabled = true;
                        btnSave.BackColor = Color.FromArgb(20, 79, 160);
                        MsgBox.Show_Hide("Error in max sr no. found");
                        return;
                    }
                    RtdSrno = Rs_MaxId_Trip["RTDSRNO"].ToString();
                }

                // The start row takes the start location and its time as HHmm, so 09:30 becomes
                // "0930"; the location type comes from the kiosk globals for both rows.
                RtdLocType = BLL.Globals.Location_Type_Code.ToString();
                RtdTime = strDt.ToString("HHmm");
                RtdLocCode = cmbStartLoc.SelectedValue.ToString();

                // RtdReDtno and RtdReDutyNo are reused to hold the end time as HHmm and the end
                // location code for the clash checks and the second row.
                RtdReDtno = endDt.ToString("HHmm");
                RtdReDutyNo = cmbEndLoc.SelectedValue.ToString();

                Rs_Trip1 = new Recordset();

                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(BLL.Globals.SiteURL);
                if (!BLL.Globals.MODE)
                {
                    // Refuses the save if this duty and date already have a stop at the same start
                    // location and start time.
                    fi_Command = "SELECT RTD_DUTYNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo + "' and RTD_ROSNO =" + BLL.Globals.RT_ROSNO + "  and RTD_EMPLOYEE_CODE = '" + BLL.Globals.LoggedInEmployee + "' and RTD_DATE = #" + CrDate.ToString("yyyy-MM-dd") + "#  and RTD_LOC_CODE = " + RtdLocCode + " and RTD_TIME = " + RtdTime + " ";
                    DAL.DAL_PRILEREN.FireAccess_Off(fi_Command, ref Rs_Trip1, ref ErrFlag, ref ErrDesc);
                }
                else
                {
                    fi_Command = "SELECT RTD_DUTYNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo + "' and RTD_ROSNO =" + BLL.Globals.RT_ROSNO + "  and RTD_EMPLOYEE_CODE = '" + BLL.Globals.LoggedInEmployee + "' and RTD_DATE = '" + CrDate.ToString("yyyy-MM-dd") + "'  and RTD_LOC_CODE = " + RtdLocCode + " and RTD_TIME = '" + RtdTime + "' ";
                    DAL.DAL_PRILEREN.Execute_SQL(fi_Command, ref Rs_Trip1, ref ErrFlag, ref ErrDesc);
                }
                if (ErrFlag != 0)
                {
                    btnSave.Enabled = true;
                    btnSave.BackColor = Color.FromArgb(20, 79, 160);
                    MessageBox.Show(ErrDesc);
                    return;
                }
                if (!(Rs_Trip1.EOF))
                {
                    btnSave.Enabled = true;
                    btnSave.BackColor = Color.FromArgb(20, 79, 160);
                    MsgBox.Show_Hide("Trip start location and time already exist");
                    return;
                }

                Rs_Trip1 = new Recordset();

                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(BLL.Globals.SiteURL);
                if (!BLL.Globals.MODE)
                {
                    // Same test for the end location and end time.
                    fi_Command = "SELECT RTD_DUTYNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo + "' and RTD_ROSNO =" + BLL.Globals.RT_ROSNO + "  and RTD_EMPLOYEE_CODE = '" + BLL.Globals.LoggedInEmployee + "' and RTD_DATE = #" + CrDate.ToString("yyyy-MM-dd") + "#  and RTD_LOC_CODE = " + RtdReDutyNo + " and RTD_TIME = " + RtdReDtno + " ";
                    DAL.DAL_PRILEREN.FireAccess_Off(fi_Command, ref Rs_Trip1, ref ErrFlag, ref ErrDesc);
                }
                else
                {
                    fi_Command = "SELECT RTD_DUTYNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo + "' and RTD_ROSNO =" + BLL.Globals.RT_ROSNO + "  and RTD_EMPLOYEE_CODE = '" + BLL.Globals.LoggedInEmployee + "' and RTD_DATE = '" + CrDate.ToString("yyyy-MM-dd") + "'  and RTD_LOC_CODE = " + RtdReDutyNo + " and RTD_TIME = '" + RtdReDtno + "' ";
                    DAL.DAL_PRILEREN.Execute_SQL(fi_Command, ref Rs_Trip1, ref ErrFlag, ref ErrDesc);
                }
                if (ErrFlag != 0)
                {
                    btnSave.Enabled = true;
                    btnSave.BackColor = Color.FromArgb(20, 79, 160);
                    MessageBox.Show(ErrDesc);
                    return;
                }
                if (!(Rs_Trip1.EOF))
                {
                    btnSave.Enabled = true;
                    btnSave.BackColor = Color.FromArgb(20, 79, 160);
                    MsgBox.Show_Hide("Trip end location and time already exist");
                    return;
                }

                Rs_Trip1 = new Recordset();

                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(BLL.Globals.SiteURL);
                if (!BLL.Globals.MODE)
                {
                    // Refuses any stored stop of this duty and date whose RTD_TIME falls within
                    // the new trip, ends included, so a 1100 stop clashes with a new 0930-1100
                    // trip. After an Edit the stored trip is already gone, so it does not clash
                    // with itself.
                    fi_Command = "SELECT RTD_DUTYNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo + "' and RTD_ROSNO =" + BLL.Globals.RT_ROSNO + "  and RTD_EMPLOYEE_CODE = '" + BLL.Globals.LoggedInEmployee + "' and RTD_DATE = #" + CrDate.ToString("yyyy-MM-dd") + "#  and  RTD_TIME between " + RtdTime + " and  " + RtdReDtno + " ";
                    DAL.DAL_PRILEREN.FireAccess_Off(fi_Command, ref Rs_Trip1, ref ErrFlag, ref ErrDesc);
                }
                else
                {
                    fi_Command = "SELECT RTD_DUTYNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo + "' and RTD_ROSNO =" + BLL.Globals.RT_ROSNO + "  and RTD_EMPLOYEE_CODE = '" + BLL.Globals.LoggedInEmployee + "' and RTD_DATE = '" + CrDate.ToString("yyyy-MM-dd") + "'  and  RTD_TIME between '" + RtdTime + "' and  '" + RtdReDtno + "' ";
                    DAL.DAL_PRILEREN.Execute_SQL(fi_Command, ref Rs_Trip1, ref ErrFlag, ref ErrDesc);
                }
                if (ErrFlag != 0)
                {
                    btnSave.Enabled = true;
                    btnSave.BackColor = Color.FromArgb(20, 79, 160);
                    MessageBox.Show(ErrDesc);
                    return;
                }

                if (!(Rs_Trip1.EOF))
                {
                    btnSave.Enabled = true;
                    btnSave.BackColor = Color.FromArgb(20, 79, 160);
                    MsgBox.Show_Hide("Selected trip time already exist");
                    return;
                }
                // The insert branch is chosen by this network check and not by MODE, so the
                // lookups above and the writes below follow separate switches.
                IsNetworkAvailable = cn.GetIsNetworkAvailableByOnlyapi(BLL.Globals.SiteURL);
                if (!IsNetworkAvailable)
                {
                    // Without network the start row is written once through FireAccess_Off with
                    // LOCAL_TO_SERVER and TRANS_MODE set to 0. Trip type 3 and RTD_FLAG 1 are
                    // fixed on every row this form writes, and an empty train number becomes an
                    // empty string literal.
                    SqlQry = " INSERT INTO TO_ROSTER_DETAIL(RTD_ID,RTD_DUTYNO,RTD_TRIPNO,RTD_EMPLOYEE_CODE,RTD_SRNO,RTD_LOC_TYPE,RTD_LOC_CODE,  RTD_TIME,RTD_TRIP_TYPE,RTD_DATE, RTD_OPRLOG,RTD_FLAG, RTD_TRIP_KM,RTD_TRIP_REM,RTD_TRIP_BATCHNO,RTD_TRIP_TOTAL_TRAINEES,RTD_TRIP_TRAINING_TYPE,RTD_ROSNO,RTD_TRAIN_NO, LOCAL_TO_SERVER,TRANS_MODE) VALUES ('" + RtdAutoNo + "','" + DutyNo + "','" + RtdTripNo + "','" + BLL.Globals.LoggedInEmployee + "','" + RtdSrno + "' ,'" + RtdLocType + "'," + RtdLocCode + ",'" + RtdTime + "',3,#" + CrDate.ToString("yyyy-MM-dd") + "#,'" + operator_log + "',1,  " + km.ToString() + ", '" + txtrem + "','" + BatchNo + "','" + Trainee_Count + "','" + ddlTType + "'," + BLL.Globals.RT_ROSNO + "," + (string.IsNullOrEmpty(txtTrainNo.Text) ? "''" : txtTrainNo.Text) + " ,0,0 )";

                    DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref toIinsert, ref ErrFlag, ref ErrDesc);
                }
                else
                {
                    // With network the same row goes through FireAccess_Off with both trailing
                    // columns set to 1, then again through FireSql_On_Online with a quoted date
                    // and the MySqlHelper-escaped text.
                    SqlQry = " INSERT INTO TO_ROSTER_DETAIL(RTD_ID,RTD_DUTYNO,RTD_TRIPNO,RTD_EMPLOYEE_CODE,RTD_SRNO,RTD_LOC_TYPE,RTD_LOC_CODE,  RTD_TIME,RTD_TRIP_TYPE,RTD_DATE, RTD_OPRLOG,RTD_FLAG, RTD_TRIP_KM,RTD_TRIP_REM,RTD_TRIP_BATCHNO,RTD_TRIP_TOTAL_TRAINEES,RTD_TRIP_TRAINING_TYPE,RTD_ROSNO,RTD_TRAIN_NO, LOCAL_TO_SERVER,TRANS_MODE) VALUES ('" + RtdAutoNo + "','" + DutyNo + "','" + RtdTripNo + "','" + BLL.Globals.LoggedInEmployee + "','" + RtdSrno + "' ,'" + RtdLocType + "'," + RtdLocCode + ",'" + RtdTime + "',3,#" + CrDate.ToString("yyyy-MM-dd") + "#,'" + operator_log + "',1,  " + km.ToString() + ", '" + txtrem + "','" + BatchNo + "','" + Trainee_Count + "','" + ddlTType + "'," + BLL.Globals.RT_ROSNO + "," + (string.IsNullOrEmpty(txtTrainNo.Text) ? "''" : txtTrainNo.Text) + ",1,1  )";

                    DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref toIinsert, ref ErrFlag, ref ErrDesc);

                    SqlQry = " INSERT INTO TO_ROSTER_DETAIL(RTD_ID,RTD_DUTYNO,RTD_TRIPNO,RTD_EMPLOYEE_CODE,RTD_SRNO,RTD_LOC_TYPE,RTD_LOC_CODE,  RTD_TIME,RTD_TRIP_TYPE,RTD_DATE, RTD_OPRLOG,RTD_FLAG, RTD_TRIP_KM,RTD_TRIP_REM,RTD_TRIP_BATCHNO,RTD_TRIP_TOTAL_TRAINEES,RTD_TRIP_TRAINING_TYPE,RTD_ROSNO,RTD_TRAIN_NO, LOCAL_TO_SERVER,TRANS_MODE) VALUES ('" + RtdAutoNo + "','" + DutyNo + "','" + RtdTripNo + "','" + BLL.Globals.LoggedInEmployee + "','" + RtdSrno + "' ,'" + RtdLocType + "'," + RtdLocCode + ",'" + RtdTime + "',3,'" + CrDate.ToString("yyyy-MM-dd") + "','" + operator_log + "',1,  " + km.ToString() + ", '" + remOnline + "','" + batchNoOnline + "','" + Trainee_Count + "','" + ddlTType + "'," + BLL.Globals.RT_ROSNO + "," + (string.IsNullOrEmpty(txtTrainNo.Text) ? "''" : txtTrainNo.Text) + ",1,1  )";

                    // ErrFlag and toIinsert are passed by ref to both calls, so the checks below
                    // see what the FireSql_On_Online call left.
                    DAL.DAL_PRILEREN.FireSql_On_Online(SqlQry, ref toIinsert, ref ErrFlag, ref ErrDesc);
                }

                // An error from the start insert stops the save before the end row is written.
                if (ErrFlag != 0)
                {
                    btnSave.Enabled = true;
                    btnSave.BackColor = Color.FromArgb(20, 79, 160);
                    MsgBox.Show_Hide(ErrDesc);
                    return;
                }

                // The end row is written only when the start insert reported rows; otherwise
                // control drops to the end of the method with no message.
                if (toIinsert > 0)
                {
                    IsNetworkAvailable = cn.GetIsNetworkAvailable_single(BLL.Globals.SiteURL);
                    if (!BLL.Globals.MODE)
                    {
                        // A new RTD_ID is fetched because the start row took the previous one: if
                        // the start row got 42, the end row gets 43.
                        fi_Command = "SELECT MAX(RTD_ID) AS RTDID FROM TO_ROSTER_DETAIL";
                        DAL.DAL_PRILEREN.FireAccess_Off(fi_Command, ref Rs_MaxId_Trip, ref ErrFlag, ref ErrDesc);
                        if (ErrFlag != 0 || (Rs_MaxId_Trip.EOF))
                        {
                            btnSave.Enabled = true;
                            btnSave.BackColor = Color.FromArgb(20, 79, 160);
                            MsgBox.Show_Hide("Error in max id found");
                            return;
                        }
                        if (!(Rs_MaxId_Trip.EOF))
                        {
                            RtdAutoNo = (Convert.ToInt32(string.IsNullOrEmpty((string)Rs_MaxId_Trip["RTDID"]) ? "0" : (string)Rs_MaxId_Trip["RTDID"]) + 1).ToString();
                        }
                        else
                            RtdAutoNo = "1";
                    }
                    else
                    {
                        fi_Command = "SELECT IFNULL(MAX(RTD_ID),0)+1 AS RTDID FROM TO_ROSTER_DETAIL";
                        DAL.DAL_PRILEREN.Execute_SQL(fi_Command, ref Rs_MaxId_Trip, ref ErrFlag, ref ErrDesc);
                        if (ErrFlag != 0 || (Rs_MaxId_Trip.EOF))
                        {
                            btnSave.Enabled = true;
                            btnSave.BackColor = Color.FromArgb(20, 79, 160);
                            MsgBox.Show_Hide("Error in max id found");
                            return;
                        }
                        if (!(Rs_MaxId_Trip.EOF))
                            RtdAutoNo = (string)Rs_MaxId_Trip["RTDID"];
                    }

                    Rs_MaxId_Trip = new Recordset();

                    IsNetworkAvailable = cn.GetIsNetworkAvailable_single(BLL.Globals.SiteURL);
                    if (!BLL.Globals.MODE)
                    {
                        // Serial again within the same trip, now that the start row exists, so the
                        // end stop gets serial 2.
                        fi_Command = "SELECT MAX(RTD_SRNO) AS RTDSRNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo + "' and RTD_EMPLOYEE_CODE = '" + BLL.Globals.LoggedInEmployee + "' and RTD_DATE = #" + CrDate.ToString("yyyy-MM-dd") + "# and RTD_TRIPNO = " + RtdTripNo;
                        DAL.DAL_PRILEREN.FireAccess_Off(fi_Command, ref Rs_MaxId_Trip, ref ErrFlag, ref ErrDesc);
                        if (ErrFlag != 0 || (Rs_MaxId_Trip.EOF))
                        {
                            btnSave.Enabled = true;
                            btnSave.BackColor = Color.FromArgb(20, 79, 160);
                            MsgBox.Show_Hide("Error in max id found");
                            return;
                        }
                        if (!(Rs_MaxId_Trip.EOF))
                        {
                            RtdSrno = (Convert.ToInt32(string.IsNullOrEmpty((string)Rs_MaxId_Trip["RTDSRNO"]) ? "0" : (string)Rs_MaxId_Trip["RTDSRNO"]) + 1).ToString();
                        }
                        else
                            RtdSrno = "1";
                    }
                    else
                    {
                        fi_Command = "SELECT IFNULL(MAX(RTD_SRNO),0)+1 AS RTDSRNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo + "' and RTD_EMPLOYEE_CODE = '" + BLL.Globals.LoggedInEmployee + "' and RTD_DATE = '" + CrDate.ToString("yyyy-MM-dd") + "' and RTD_TRIPNO = '" + RtdTripNo + "'";
                        DAL.DAL_PRILEREN.Execute_SQL(fi_Command, ref Rs_MaxId_Trip, ref ErrFlag, ref ErrDesc);
                        if (ErrFlag != 0 || (Rs_MaxId_Trip.EOF))
                        {
                            btnSave.Enabled = true;
                            btnSave.BackColor = Color.FromArgb(20, 79, 160);
                            MsgBox.Show_Hide("Error in max id found");
                            return;
                        }
                        RtdSrno = Rs_MaxId_Trip["RTDSRNO"].ToString();
                    }

                    IsNetworkAvailable = cn.GetIsNetworkAvailableByOnlyapi(BLL.Globals.SiteURL);
                    if (!IsNetworkAvailable)
                    {
                        // The end row repeats the start row's values except RTD_ID, serial,
                        // location code and time, which are the end location and end time; km,
                        // remarks, batch, trainee count and training type are stored on both rows.
                        SqlQry = " INSERT INTO TO_ROSTER_DETAIL(RTD_ID,RTD_DUTYNO,RTD_TRIPNO,RTD_EMPLOYEE_CODE,RTD_SRNO,RTD_LOC_TYPE,RTD_LOC_CODE,  RTD_TIME,RTD_TRIP_TYPE,RTD_DATE, RTD_OPRLOG,RTD_FLAG, RTD_TRIP_KM,RTD_TRIP_REM,RTD_TRIP_BATCHNO,RTD_TRIP_TOTAL_TRAINEES,RTD_TRIP_TRAINING_TYPE,RTD_ROSNO,RTD_TRAIN_NO, LOCAL_TO_SERVER,TRANS_MODE) VALUES ('" + RtdAutoNo + "','" + DutyNo + "','" + RtdTripNo + "','" + BLL.Globals.LoggedInEmployee + "','" + RtdSrno + "' ,'" + RtdLocType + "'," + RtdReDutyNo + ",'" + RtdReDtno + "',3,#" + CrDate.ToString("yyyy-MM-dd") + "#,'" + operator_log + "',1,  " + km.ToString() + ", '" + txtrem + "','" + BatchNo + "','" + Trainee_Count + "','" + ddlTType + "'," + BLL.Globals.RT_ROSNO + "," + (string.IsNullOrEmpty(txtTrainNo.Text) ? "''" : txtTrainNo.Text) + ",0,0 )";

                        DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref toIinsert, ref ErrFlag, ref ErrDesc);
                    }
                    else
                    {
                        SqlQry = " INSERT INTO TO_ROSTER_DETAIL(RTD_ID,RTD_DUTYNO,RTD_TRIPNO,RTD_EMPLOYEE_CODE,RTD_SRNO,RTD_LOC_TYPE,RTD_LOC_CODE,  RTD_TIME,RTD_TRIP_TYPE,RTD_DATE, RTD_OPRLOG,RTD_FLAG, RTD_TRIP_KM,RTD_TRIP_REM,RTD_TRIP_BATCHNO,RTD_TRIP_TOTAL_TRAINEES,RTD_TRIP_TRAINING_TYPE,RTD_ROSNO,RTD_TRAIN_NO, LOCAL_TO_SERVER,TRANS_MODE) VALUES ('" + RtdAutoNo + "','" + DutyNo + "','" + RtdTripNo + "','" + BLL.Globals.LoggedInEmployee + "','" + RtdSrno + "' ,'" + RtdLocType + "'," + RtdReDutyNo + ",'" + RtdReDtno + "',3,#" + CrDate.ToString("yyyy-MM-dd") + "#,'" + operator_log + "',1,  " + km.ToString() + ", '" + txtrem + "','" + BatchNo + "','" + Trainee_Count + "','" + ddlTType + "'," + BLL.Globals.RT_ROSNO + "," + (string.IsNullOrEmpty(txtTrainNo.Text) ? "''" : txtTrainNo.Text) + ",1,1 )";

                        DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref toIinsert, ref ErrFlag, ref ErrDesc);

                        SqlQry = " INSERT INTO TO_ROSTER_DETAIL(RTD_ID,RTD_DUTYNO,RTD_TRIPNO,RTD_EMPLOYEE_CODE,RTD_SRNO,RTD_LOC_TYPE,RTD_LOC_CODE,  RTD_TIME,RTD_TRIP_TYPE,RTD_DATE, RTD_OPRLOG,RTD_FLAG, RTD_TRIP_KM,RTD_TRIP_REM,RTD_TRIP_BATCHNO,RTD_TRIP_TOTAL_TRAINEES,RTD_TRIP_TRAINING_TYPE,RTD_ROSNO,RTD_TRAIN_NO, LOCAL_TO_SERVER,TRANS_MODE) VALUES ('" + RtdAutoNo + "','" + DutyNo + "','" + RtdTripNo + "','" + BLL.Globals.LoggedInEmployee + "','" + RtdSrno + "' ,'" + RtdLocType + "'," + RtdReDutyNo + ",'" + RtdReDtno + "',3,'" + CrDate.ToString("yyyy-MM-dd") + "','" + operator_log + "',1,  " + km.ToString() + ", '" + remOnline + "','" + batchNoOnline + "','" + Trainee_Count + "','" + ddlTType + "'," + BLL.Globals.RT_ROSNO + "," + (string.IsNullOrEmpty(txtTrainNo.Text) ? "''" : txtTrainNo.Text) + " ,1,1)";

                        DAL.DAL_PRILEREN.FireSql_On_Online(SqlQry, ref toIinsert, ref ErrFlag, ref ErrDesc);
                    }
                }

                if (ErrFlag != 0)
                {
                    btnSave.Enabled = true;
                    btnSave.BackColor = Color.FromArgb(20, 79, 160);
                    MsgBox.Show_Hide(ErrDesc);
                    return;
                }


                // Marks the sign-off record as having an in-line training trip once the end row is
                // in; deleting the trip sets the same field back to 0.
                if (toIinsert > 0)
                {
                    IsNetworkAvailable = cn.GetIsNetworkAvailable_single(BLL.Globals.SiteURL);
                    if (!BLL.Globals.MODE)
                    {
                        SqlQry = "  update SIGN_OFF_DETAIL set SIGN_OFF_TRAI_LINE = 1   where SIGN_OFF_LINE_NO = " + BLL.Globals.Line_Code.ToString() + " and SIGN_OFF_EMP_CODE = '" + BLL.Globals.LoggedInEmployee + "' and SIGN_OFF_DATE =   #" + CrDate.ToString("yyyy-MM-dd") + "#";
                        DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref toIinsert, ref ErrFlag, ref ErrDesc);
                    }
                    else
                    {
                        SqlQry = "  update SIGN_OFF_DETAIL set SIGN_OFF_TRAI_LINE = 1   where SIGN_OFF_LINE_NO = " + BLL.Globals.Line_Code.ToString() + " and SIGN_OFF_EMP_CODE = '" + BLL.Globals.LoggedInEmployee + "' and SIGN_OFF_DATE =   '" + CrDate.ToString("yyyy-MM-dd") + "'";
                        DAL.DAL_PRILEREN.Update_SQL(SqlQry, ref toIinsert, ref ErrFlag, ref ErrDesc);
                    }

                    if (ErrFlag != 0)
                    {
                        ErrFlag = 1;
                        btnSave.Enabled = true;
                        btnSave.BackColor = Color.FromArgb(20, 79, 160);
                        MsgBox.Show_Hide(ErrDesc);
                        return;
                    }

                    // On success the keyboard is stopped and the deviation screen replaces this
                    // form, in the same steps as the Delete branch.
                    btnSave.Enabled = true;
                    btnSave.BackColor = Color.FromArgb(20, 79, 160);
                    MsgBox.Show_Hide(" Trip inserted ");
                    KIOSK.CS.Common.StopOSK();


                    SignOffHome _fm3main = (SignOffHome)Application.OpenForms[name: "SignOffHome"];
                    _fm3main.BtnDeviation.ForeColor = System.Drawing.Color.Orange;
                    _fm3main.chkDevia.Checked = true;
                    _fm3main.pnlTesTr.Visible = false;
                    _fm3main.panel2.Controls.Clear();

                    FrmDeviation frmConv = new FrmDeviation();
                    frmConv.MdiParent = this.MdiParent;
                    frmConv.Dock = DockStyle.Fill;
                    frmConv.StartPosition = FormStartPosition.Manual;
                    frmConv.Location = new System.Drawing.Point((306), (265));
                    frmConv.TopLevel = false;
                    frmConv.TopMost = true;
                    frmConv.FormBorderStyle = FormBorderStyle.None;

                    _fm3main.panel2.Controls.Add(frmConv);
                    frmConv.Show();
                    _fm3main.Start_Time = System.DateTime.Now;

                    this.Close();
                    this.Dispose();
                }

                // Reached after the screen swap, or when an insert or the flag update reported no
                // rows without an error; either way the button is simply restored.
                btnSave.Enabled = true;
                btnSave.BackColor = Color.FromArgb(20, 79, 160);
            }
            catch (System.Exception ex)
            {
                // Any exception, including a failed parse of the date or times and a missing
                // SignOffHome form, ends here with the button restored and the message shown.
                btnSave.Enabled = true;
                btnSave.BackColor = Color.FromArgb(20, 79, 160);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fills CmbTrainingType with active training types ordered by name, plus a "--Select--"
        /// row with code "0" selected first. On an error or an empty result the combo stays empty
        /// and button1_Click stores "0" as the type.
        /// </summary>
        private void BindTrainingType()
        {
            try
            {
                DataRow toInsert;
                Recordset RsLoadLocation = new Recordset();
                CmbTrainingType.Items.Clear();
                DataTable dtLoadLocation = new DataTable();
                string fi_Command = "  select TRAI_TYPE_CODE,TRAI_TYPE_NAME from TRAININGTYPE where TRAI_TYPE_STATUS = 0 Order by TRAI_TYPE_NAME ";

                if (!BLL.Globals.MODE)
                {
                    DAL.DAL_PRILEREN.FireAccess_Off(fi_Command, ref RsLoadLocation, ref ErrFlag, ref ErrDesc);
                   
                }
                else
                {
                    DAL.DAL_PRILEREN.Execute_SQL(fi_Command, ref RsLoadLocation, ref ErrFlag, ref ErrDesc);
                }
                // The table is taken before the error check but bound only when the recordset has
                // rows.
                dtLoadLocation = RsLoadLocation.BaseDataTable;
                if (ErrFlag != 0)
                {
                    btnSave.Enabled = true;
                    btnSave.BackColor = Color.FromArgb(20, 79, 160);
                    MessageBox.Show(ErrDesc);
                    return;
                }
                if (!(RsLoadLocation.EOF))
                {

                    // ValueMember and DisplayMember are set before DataSource, so the binding uses
                    // the code and name columns as soon as it is made.
                    CmbTrainingType.ValueMember = "TRAI_TYPE_CODE";
                    CmbTrainingType.DisplayMember = "TRAI_TYPE_NAME";
                    toInsert = dtLoadLocation.NewRow();
                    toInsert.ItemArray = new object[] { "0", "--Select--" };
                    dtLoadLocation.Rows.InsertAt(toInsert, 0);
                    CmbTrainingType.DataSource = dtLoadLocation;
                    // Index 0 is the placeholder, so no training type is chosen by default and an
                    // untouched combo saves "0".
                    CmbTrainingType.SelectedIndex = 0;
                }



            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Resets the button to Save, takes the duty number from the sign-off row and, when
        /// BLL.Globals.UploadFlag is "1", loads the trip named by the RTD_* globals into the
        /// controls. Only rows with RTD_FLAG 8 or 9 are read, ordered by serial, so the first row
        /// is the start stop and the next the end stop.
        /// </summary>
        private void UpLoadData()
        {
            try
            {
                btnSave.Text = "Save";
                Recordset Rs_SignOff = new Recordset();
                cn.GetLoadSignOFF(ref Rs_SignOff);
                if (!(Rs_SignOff.EOF))
                {

                    DutyNo = (string)Rs_SignOff["SIGN_OFF_DUTY_NO"];
                    // An empty duty number becomes "0", so the queries in button1_Click compare
                    // against "0" rather than an empty string.
                    if (string.IsNullOrEmpty(DutyNo))
                        DutyNo = "0";

                    // When UploadFlag is anything but "1", the form keeps its default selections
                    // and the Save text.
                    if (BLL.Globals.UploadFlag == "1")
                    {
                        Recordset Rs1 = new Recordset();
                        string fi_Command;
                        IsNetworkAvailable = cn.GetIsNetworkAvailable_single(BLL.Globals.SiteURL);
                        if (!BLL.Globals.MODE)
                        {
                            // Loc_time rebuilds HH:mm from the stored number: RTD_TIME 930 is
                            // padded to "0930", then split into "09" and "30" to give "09:30";
                            // DUTY_DATE comes back as year-month-day text.
                            fi_Command = " select    RTD_LOC_CODE,RTD_TRIP_KM,RTD_TRIP_REM,RTD_TRIP_BATCHNO,RTD_TRIP_TOTAL_TRAINEES, RTD_TRIP_TRAINING_TYPE,FORMAT( RTD_DATE,'yyyy-mm-dd')as DUTY_DATE ,LEFT(RIGHT('000' & RTD_TIME,4),2) & ':' & RIGHT(RTD_TIME,2) as Loc_time from TO_ROSTER_DETAIL   where  RTD_DATE = #" + BLL.Globals.RTD_DATE + "#  and RTD_EMPLOYEE_CODE  = '" + BLL.Globals.LoggedInEmployee + "' and RTD_DUTYNO='" + BLL.Globals.RTD_DUTYNO + "' and   RTD_TRIPNO = '" + BLL.Globals.RTD_TRIPNO + "' and RTD_FLAG in(8, 9) and RTD_TRIP_TYPE = '" + BLL.Globals.RTD_TRIP_TYPE + "'   order by RTD_DATE,RTD_DUTYNO, RTD_TRIPNO , RTD_SRNO ";
                            DAL.DAL_PRILEREN.FireAccess_Off(fi_Command, ref Rs1, ref ErrFlag, ref ErrDesc);
                        }
                        else
                        {
                            // The same fields built with DATE_FORMAT, LPAD and CONCAT, and read
                            // through GetData instead of the DAL call.
                            fi_Command = " select    RTD_LOC_CODE,RTD_TRIP_KM,RTD_TRIP_REM,RTD_TRIP_BATCHNO,RTD_TRIP_TOTAL_TRAINEES, RTD_TRIP_TRAINING_TYPE,DATE_FORMAT( RTD_DATE,'%Y-%m-%d')as DUTY_DATE ,CONCAT( LEFT(LPAD( RTD_TIME,4,'0')   ,2) , ':' , RIGHT(RTD_TIME,2))as Loc_time from TO_ROSTER_DETAIL   where  RTD_DATE = '" + BLL.Globals.RTD_DATE + "'  and RTD_EMPLOYEE_CODE  = '" + BLL.Globals.LoggedInEmployee + "' and RTD_DUTYNO='" + BLL.Globals.RTD_DUTYNO + "' and   RTD_TRIPNO = '" + BLL.Globals.RTD_TRIPNO + "' and RTD_FLAG in(8, 9) and RTD_TRIP_TYPE = '" + BLL.Globals.RTD_TRIP_TYPE + "'   order by RTD_DATE,RTD_DUTYNO, RTD_TRIPNO , RTD_SRNO ";
                            cn.GetData(fi_Command, ref Rs1, ref ErrFlag, ref ErrDesc);
                        }

                        if (ErrFlag != 0)
                        {
                            // ErrFlag 9 and any other error get different message codes; in both
                            // cases the form keeps its defaults and the Save text.
                            if (ErrFlag == 9)
                            {
                                MsgBox.Show_Hide("Network is not available - 9");
                                return;
                            }
                            else
                            {
                                MsgBox.Show_Hide("Network is not available - 11");
                                return;
                            }
                        }
                        // No rows means no stored trip with flag 8 or 9 matched, and the form
                        // stays in Save mode.
                        if (!(Rs1.EOF))
                        {
                            txtDate.Text = (string)Rs1["DUTY_DATE"];
                            // Setting SelectedValue runs the attached
                            // cmbStartLoc_SelectedIndexChanged; when the end location is set a few
                            // lines below, cmbEndLoc_SelectedIndexChanged recomputes km for the
                            // loaded pair, which a save needs to be non-zero.
                            cmbStartLoc.SelectedValue = Rs1["RTD_LOC_CODE"];
                            txtStrDate.Text = (string)Rs1["Loc_time"];
                            // MoveNext expects a second row to exist for the end stop.
                            Rs1.MoveNext();

                            cmbEndLoc.SelectedValue = Rs1["RTD_LOC_CODE"];
                            TxtEndtime.Text = (string)Rs1["Loc_time"];
                            // The label shows the stored RTD_TRIP_KM, replacing the text the
                            // handler just wrote; km itself keeps the recomputed value, and that
                            // is what gets saved.
                            lblKm.Text = "Total = " + Rs1["RTD_TRIP_KM"].ToString() + " Kms.";
                            txtRem.Text = (string)Rs1["RTD_TRIP_REM"];

                            txtBatchNo.Text = (string)Rs1["RTD_TRIP_BATCHNO"];
                            txtNo.Text = (string)Rs1["RTD_TRIP_TOTAL_TRAINEES"];
                            CmbTrainingType.SelectedValue = Rs1["RTD_TRIP_TRAINING_TYPE"];

                            // Flag 8 offers Edit and flag 9 offers Delete; the query returns only
                            // rows with one of these two flags.
                            if (BLL.Globals.RTD_FLAG == "8")
                            {
                                btnSave.Text = "Edit";
                            }
                            if (BLL.Globals.RTD_FLAG == "9")
                            {
                                btnSave.Text = "Delete";
                            }
                        }
                    }


                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shared by the start-location combo and the batch-number box; both open the keyboard
        /// through StartOSK.
        /// </summary>
        private void cmbStartLoc_Click(object sender, EventArgs e)
        {
            KIOSK.CS.Common.StartOSK();
        }

        /// <summary>
        /// Runs on end-location changes. km is cleared first, so a skipped or failed lookup never
        /// keeps the distance of the previous pair.
        /// </summary>
        private void cmbEndLoc_SelectedIndexChanged(object sender, EventArgs e)
        {

            km = 0;
            // The placeholder row's value is "0", so while either combo holds it the handler
            // returns with km at 0 and a save is refused.
            if (cmbStartLoc.SelectedValue.ToString() == "0" || cmbStartLoc.Text == "")
            {
                return;
            }
            else if (cmbEndLoc.SelectedValue.ToString() == "0" || cmbEndLoc.Text == "")
            {
                return;
            }

            // The line code and both location codes go in, and km is filled by reference; lblKm
            // then shows the result, 0 included.
            cn.getKmVIARouteID(BLL.Globals.Line_Code, Convert.ToInt32(cmbStartLoc.SelectedValue), Convert.ToInt32(cmbEndLoc.SelectedValue), ref km);
            if (km > 0)
            {
                lblKm.Text = "Total = " + km.ToString() + " Kms.";
            }
            else
            {
                lblKm.Text = "Total = " + km.ToString() + " Kms.";
            }


        }

        /// <summary>
        /// Also wired to the end combo's Click in the designer, so tapping that combo recomputes km
        /// as well. Unlike the end handler, lblKm is rewritten only when km is above 0, so a zero
        /// result leaves the old total on screen while km itself is 0.
        /// </summary>
        private void cmbStartLoc_SelectedIndexChanged(object sender, EventArgs e)
        {
            km = 0;
            if (cmbStartLoc.SelectedValue.ToString() == "0" || cmbStartLoc.Text == "")
            {
                return;
            }
            else if (cmbEndLoc.SelectedValue.ToString() == "0" || cmbEndLoc.Text == "")
            {
                return;
            }

            cn.getKmVIARouteID(BLL.Globals.Line_Code, Convert.ToInt32(cmbStartLoc.SelectedValue), Convert.ToInt32(cmbEndLoc.SelectedValue), ref km);

            if (km > 0)
            {
                lblKm.Text = "Total = " + km.ToString() + " Kms.";
            }
            

        }

        /// <summary>
        /// Returns to the deviation screen without saving: panel2 of SignOffHome gets a fresh
        /// FrmDeviation but, unlike after a save or delete, the deviation button colour and
        /// chkDevia are left as they are.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            // Marks the button as used; it is not re-enabled because the form closes at the end of
            // this handler.
            btnBack.Enabled = false;
            btnBack.BackColor = Color.LawnGreen;

            SignOffHome _fm3main1 = (SignOffHome)Application.OpenForms[name: "SignOffHome"];
            _fm3main1.pnlTesTr.Visible = false;
            _fm3main1.panel2.Controls.Clear();

            _fm3main1.pnlTesTr.Visible = false;
            FrmDeviation frmConv = new FrmDeviation();
            frmConv.MdiParent = this.MdiParent;
            frmConv.Dock = DockStyle.Fill;
            frmConv.StartPosition = FormStartPosition.Manual;
            frmConv.Location = new System.Drawing.Point((306), (265));
            frmConv.TopLevel = false;
            frmConv.TopMost = true;
            frmConv.FormBorderStyle = FormBorderStyle.None;

            _fm3main1.panel2.Controls.Add(frmConv);
            frmConv.Show();

            // Start_Time on SignOffHome is set to the current time after the new screen is shown,
            // as in both swap branches of button1_Click.
            _fm3main1.Start_Time = System.DateTime.Now;
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Shared by the trainee-count box and the three date and time pickers; it uses StartOSKN,
        /// while the remarks and location fields use StartOSK.
        /// </summary>
        private void txtDate_Enter(object sender, EventArgs e)
        {
            KIOSK.CS.Common.StartOSKN();
        }

        /// <summary>
        /// Opens the keyboard with StartOSKN, then moves focus to the form itself.
        /// </summary>
        private void txtTrainNo_Click(object sender, EventArgs e)
        {
            KIOSK.CS.Common.StartOSKN();
            this.Focus();
        }

        /// <summary>
        /// Same steps as txtTrainNo_Click, but with StartOSK.
        /// </summary>
        private void txtRem_Click(object sender, EventArgs e)
        {
            KIOSK.CS.Common.StartOSK();
            this.Focus();
        }
    }
}
