/*
 * Records a test-in-line trip for the logged-in employee's duty, as two TO_ROSTER_DETAIL rows
 * (start and end point). It can also edit or delete a trip that is already stored. The constructor
 * fills both location lists, reads the sign-off duty number and, when Globals.UploadFlag is "1",
 * loads an existing trip into the fields. On save, the selections feed a chain of validations, id
 * lookups and duplicate checks, then the inserts and a SIGN_OFF_DETAIL flag update. Each query is
 * written twice: Access syntax for the local store when Globals.MODE is false, and server syntax
 * when it is true. On success, Back or Delete, control returns to FrmDeviation inside SignOffHome.
 */
using RALBERO;
using KIOSK.BLL;
using KIOSK.CS;
using KIOSK.DAL;
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using BLL = KIOSK.BLL;
using CS = KIOSK.CS;
using DAL = KIOSK.DAL;

namespace Kiosk_Win_NEW
{
    public partial class FrmTestingLine : Form
    {
        /// <summary>
        /// Kiosk message helper; Show_Hide is used for the validation and status messages that the
        /// user is expected to read.
        /// </summary>
        private MsgBox MsgBox = new MsgBox();
        /// <summary>
        /// Shared helper instance for network checks, the user log, the current date, the sign-off
        /// record, the km lookup and the server read in UpLoadData.
        /// </summary>
        private KIOSK.CS.Common cn = new KIOSK.CS.Common();
        byte Success_flag = 0;
        string SqlQry = "";
        /// <summary>
        /// ErrFlag and ErrDesc are passed by ref into every data-access call, so each call
        /// overwrites them. Each check must run right after the call it guards. Any non-zero
        /// ErrFlag is treated as failure.
        /// </summary>
        byte ErrFlag = 0;
        string ErrDesc = string.Empty;
        int index = 0;
        int rowEffected = 0;
        Recordset Rs_KM = new Recordset();
        /// <summary>
        /// Route distance between the selected start and end locations. It is reset to 0 on every
        /// selection change and set only when both combos hold a real location, so btnSave_Click
        /// can reject a trip whose distance is still 0.
        /// </summary>
        double km = 0;
        /// <summary>
        /// Duty number from the sign-off record, filled by UpLoadData. It stays "0" when that
        /// record holds an empty value, and every TO_ROSTER_DETAIL lookup and insert for this trip
        /// is filtered by it.
        /// </summary>
        string DutyNo;
        /// <summary>
        /// Operator log text produced by make_user_log in the constructor and written into
        /// RTD_OPRLOG of each inserted row.
        /// </summary>
        string operator_log;
        /// <summary>
        /// Starts as the date from GetCrDate and caps both time pickers. btnSave_Click overwrites
        /// it with the date shown in txtDate, so later queries and inserts use that trip date.
        /// </summary>
        DateTime CrDate;
        /// <summary>
        /// Written after every call to GetIsNetworkAvailable_single, but only the result of
        /// GetIsNetworkAvailableByOnlyapi before each insert chooses a branch; the other queries
        /// branch on Globals.MODE.
        /// </summary>
        private Boolean IsNetworkAvailable = false;
        /// <summary>
        /// Sets up both buttons in their idle colours, then fills the combos, hides the on-screen
        /// keyboard, stamps the operator log and date, and finally loads any existing trip.
        /// </summary>
        public FrmTestingLine()
        {
            InitializeComponent();
            this.btnBack.Enabled  = true;
            btnBack.BackColor = Color.LightGray;
            btnSave.Enabled = true;
            btnSave.BackColor = Color.FromArgb(20, 79, 160);
            // The lists must be bound before UpLoadData runs. UpLoadData picks stored locations
            // through SelectedValue, which only matches once a DataSource with LOC_CODE values is
            // in place.
            BindStartLocation();
            BindEndLocation();
            KIOSK.CS.Common.StopOSK();
            cn.make_user_log(out operator_log);
            CrDate = cn.GetCrDate();
            // Both time pickers show only HH:mm. Capping them at CrDate keeps the picked value
            // from going past that date and time.
            txtStrDate.MaxDate = CrDate;
            TxtEndtime.MaxDate = CrDate;
            // After this call btnSave.Text is "Save", "Edit" or "Delete". btnSave_Click uses that
            // text to choose between inserting a new trip and replacing or removing the loaded
            // one.
            UpLoadData();
        }

        /// <summary>
        /// Fills cmbStartLoc with the active locations (LOC_STATUS = 0) of the kiosk's line, sorted
        /// by display name. A "--Select Location--" row with value "0" goes first, and the kiosk's
        /// own location is preselected. On a query error it shows ErrDesc and leaves the combo
        /// empty.
        /// </summary>
        private void BindStartLocation()
        {
            try
            {
                Recordset Rs_State1;
                DataRow row;
                Rs_State1 = new Recordset();
                cmbStartLoc.Items.Clear();
                DataTable dt = new DataTable();
                string SQL;
                // Kiosk_Line_Code is concatenated unquoted, so the line code is used here as a
                // number.
                SQL = "  select LOC_CODE , LOC_NAME from LOCATION where LOC_LINECODE = " + BLL.Globals.Kiosk_Line_Code + "  and LOC_STATUS = 0  order by LOC_DISPLAY_NAME ";
                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(BLL.Globals.SiteURL);
                // MODE false means the local Access store through FireAccess_Off; MODE true means
                // the server through Execute_SQL. Both return their rows in the same Recordset
                // form.
                if (!BLL.Globals.MODE)
                {
                    // "_________________ Offline  ___________________ "
                    DAL.DAL_PRILEREN.FireAccess_Off(SQL, ref Rs_State1, ref ErrFlag, ref ErrDesc);
                }
                else
                {
                    // " _____________________Online_________________ "
                    DAL.DAL_PRILEREN.Execute_SQL(SQL, ref Rs_State1, ref ErrFlag, ref ErrDesc);
                }

                if (ErrFlag != 0)
                {
                    MessageBox.Show(ErrDesc);
                    return;
                }

                // With no rows the combo stays unbound and has no selected item. btnSave_Click
                // then stops at its null-selection check.
                if (!(Rs_State1.EOF))
                {
                    dt = Rs_State1.BaseDataTable;
                    // Detached while the data source and default selection are set, so binding
                    // does not run a km lookup half-way through; it is attached again at the end.
                    cmbStartLoc.SelectedIndexChanged -= new EventHandler(this.cmbStartLoc_SelectedIndexChanged);
                    cmbStartLoc.ValueMember = "LOC_CODE";
                    cmbStartLoc.DisplayMember = "LOC_NAME";
                    row = dt.NewRow();
                    // The placeholder's value "0" is what the selection handlers test to skip the
                    // km lookup. The same-location check also rejects two placeholders, because
                    // "0" equals "0".
                    row.ItemArray = new object[] { "0", "--Select Location--" };
                    dt.Rows.InsertAt(row, 0);
                    cmbStartLoc.DataSource = dt;
                    // If Globals.Location_Code matches no LOC_CODE, the selection stays on
                    // whatever binding chose, usually the placeholder at index 0.
                    cmbStartLoc.SelectedValue = Globals.Location_Code;
                    cmbStartLoc.SelectedIndexChanged += new EventHandler(this.cmbStartLoc_SelectedIndexChanged);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fills cmbEndLoc the same way as BindStartLocation, from the same query, so both lists
        /// hold the same locations and both start on the kiosk's own location. The user must
        /// therefore change one of them before a save can pass the same-location check.
        /// </summary>
        private void BindEndLocation()
        {
            try
            {
                Recordset Rs_State1;
                DataRow row;
                Rs_State1 = new Recordset();
                cmbEndLoc.Items.Clear();
                DataTable dt = new DataTable();
                string SQL;
                SQL = "  select LOC_CODE , LOC_NAME from LOCATION where LOC_LINECODE = " + BLL.Globals.Kiosk_Line_Code + "  and LOC_STATUS = 0  order by LOC_DISPLAY_NAME ";
                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(BLL.Globals.SiteURL);
                if (!BLL.Globals.MODE)
                {
                    // "_________________ Offline  ___________________ "
                    DAL.DAL_PRILEREN.FireAccess_Off(SQL, ref Rs_State1, ref ErrFlag, ref ErrDesc);
                }
                else
                {
                    // " _____________________Online_________________ "
                    DAL.DAL_PRILEREN.Execute_SQL(SQL, ref Rs_State1, ref ErrFlag, ref ErrDesc);
                }

                if (ErrFlag != 0)
                {
                    MessageBox.Show(ErrDesc);
                    return;
                }

                if (!(Rs_State1.EOF))
                {
                    dt = Rs_State1.BaseDataTable;
                    // Same pattern as for the start list: no km lookup fires while the list is
                    // rebound and the default location is selected.
                    cmbEndLoc.SelectedIndexChanged -= new EventHandler(cmbEndLoc_SelectedIndexChanged);
                    cmbEndLoc.ValueMember = "LOC_CODE";
                    cmbEndLoc.DisplayMember = "LOC_NAME";
                    cmbEndLoc.DataSource = dt;
                    row = dt.NewRow();
                    row.ItemArray = new object[] { "0", "--Select Location--" };
                    dt.Rows.InsertAt(row, 0);
                    // The table is assigned again after the placeholder is inserted, so the bound
                    // list holds the "0" row at index 0.
                    cmbEndLoc.DataSource = dt;
                    cmbEndLoc.SelectedValue = Globals.Location_Code;
                    cmbEndLoc.SelectedIndexChanged += new EventHandler(cmbEndLoc_SelectedIndexChanged);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Handles Save, Edit and Delete, depending on btnSave.Text. The button is locked while the
        /// handler runs, and every early exit restores it to enabled and blue. Edit and Delete
        /// first remove the loaded trip's rows and clear the sign-off test-line flag. Delete then
        /// returns to the deviation screen; Edit goes on to the insert path. Inserting a trip
        /// writes a start row and an end row with fresh ids, then sets SIGN_OFF_TEST_LINE to 1 and
        /// switches to FrmDeviation.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The lock and green colour stop a second tap while the database calls run. Any new
            // early return must restore Enabled and the blue colour, as the others do.
            btnSave.Enabled = false;
            btnSave.BackColor = Color.LawnGreen;

            DateTime date = CrDate;

            int result = 0;
            try
            {
                // A null SelectedItem happens when the location list could not be bound or has no
                // rows.
                if (cmbStartLoc.SelectedItem == null)
                {
                    btnSave.Enabled = true;
                    btnSave.BackColor = Color.FromArgb(20, 79, 160);
                    this.MsgBox.Show_Hide("Enter valid start location " + "");
                    return;
                }
                if (cmbEndLoc.SelectedItem == null)
                {
                    btnSave.Enabled = true;
                    btnSave.BackColor = Color.FromArgb(20, 79, 160);
                    this.MsgBox.Show_Hide("Enter valid end location " + "");
                    return;
                }
                // Values are compared as strings, so start and end both on the placeholder ("0")
                // are also rejected here.
                if (cmbStartLoc.SelectedValue.ToString() == cmbEndLoc.SelectedValue.ToString())
                {
                    btnSave.Enabled = true;
                    btnSave.BackColor = Color.FromArgb(20, 79, 160);
                    this.MsgBox.Show_Hide("Same location not allowed" + "");
                    return;
                }
                // The pickers' texts are in "HH:mm" form, so "07:05" against "07:05" stops the
                // save before any parsing.
                if (txtStrDate.Text.Trim() == TxtEndtime.Text.Trim())
                {
                    btnSave.Enabled = true;
                    btnSave.BackColor = Color.FromArgb(20, 79, 160);
                    this.MsgBox.Show_Hide("Same time not allowed" + "");
                    return;
                }
                // km is 0 unless a selection handler found a positive distance for the current
                // pair. A pair with no route therefore cannot be saved.
                if (km == 0)
                {
                    btnSave.Enabled = true;
                    btnSave.BackColor = Color.FromArgb(20, 79, 160);
                    this.MsgBox.Show_Hide("running Km is 0 trip not allowed" + "");
                    return;
                }
                // All() returns true for an empty string, so a blank train number passes and is
                // later written as ''. Any letter or symbol, as in "12A45", is rejected. MaxLength
                // limits the entry to 6 characters.
                if (!txtTrainNo.Text.All(char.IsDigit))
                {
                    btnSave.Enabled = true;
                    btnSave.BackColor = Color.FromArgb(20, 79, 160);
                    this.MsgBox.Show_Hide("Enter valid train no.");
                    return;
                }

                String Startloc = cmbStartLoc.SelectedValue.ToString();
                String Endloc = cmbEndLoc.SelectedValue.ToString();
                // ParseExact puts each time on today's date, so the comparison below looks at the
                // time of day only. A trip from 23:30 to 00:15 is rejected as start after end.
                DateTime StartTime = DateTime.ParseExact(txtStrDate.Text.ToString(), "HH:mm", CultureInfo.InvariantCulture);
                DateTime EndTime = DateTime.ParseExact(TxtEndtime.Text.ToString(), "HH:mm", CultureInfo.InvariantCulture);
                if (StartTime > EndTime)
                {
                    btnSave.Enabled = true;
                    btnSave.BackColor = Color.FromArgb(20, 79, 160);
                    this.MsgBox.Show_Hide("Start time should not greater then end time" + "");
                    return;
                }

                string rtdid = "";
                string trip_no;
                string srno;
                string location_Type;
                string starttime;
                string startlocation;
                string endtime;
                string endlocation;
                string max_sql = "";

                // Edit and Delete come from UpLoadData, which takes them from Globals.RTD_FLAG 8
                // or 9. Globals.RTD_TRIPNO names the trip to replace or remove.
                if (btnSave.Text == "Edit" || btnSave.Text == "Delete")
                {
                    // The loaded trip's date from txtDate replaces CrDate, so the delete and flag
                    // update hit that day's rows rather than the current date.
                    CrDate = DateTime.ParseExact(txtDate.Text.ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);
                    trip_no = Globals.RTD_TRIPNO.ToString();
                    if (btnSave.Text == "Edit")
                    {
                        Recordset Rs_Chk = new Recordset();
                        // For Edit only: looks for any other trip (RTD_TRIPNO differs) of this
                        // duty, roster, employee and date with a time inside the new window.
                        // Example: another trip at 0710 blocks an edit to 07:00-07:30. Offline
                        // wraps the date in # for Access and compares times as numbers; online
                        // quotes both.
                        if (!BLL.Globals.MODE)
                        {
                            // "_________________ Offline  ___________________ "
                            max_sql = "SELECT RTD_DUTYNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + this.DutyNo + "' and RTD_ROSNO =" + Globals.RT_ROSNO +
                                    "  and RTD_EMPLOYEE_CODE = '" + Globals.LoggedInEmployee + "' and RTD_DATE = #" + CrDate.ToString("yyyy-MM-dd") + "#" +
                                  "  and RTD_TRIPNO <> " + trip_no + " and  RTD_TIME between " + StartTime.ToString("HHmm") + " and  " + EndTime.ToString("HHmm") + " ";
                            DAL.DAL_PRILEREN.FireAccess_Off(max_sql, ref Rs_Chk, ref ErrFlag, ref ErrDesc);
                        }
                        else
                        {
                            //  " _____________________Online_________________ "
                            max_sql = "SELECT RTD_DUTYNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + this.DutyNo + "' and RTD_ROSNO =" + Globals.RT_ROSNO +
                                     "  and RTD_EMPLOYEE_CODE = '" + Globals.LoggedInEmployee + "' and RTD_DATE = '" + CrDate.ToString("yyyy-MM-dd") + "'" +
                                   "  and RTD_TRIPNO <> " + trip_no + " and  RTD_TIME between '" + StartTime.ToString("HHmm") + "' and  '" + EndTime.ToString("HHmm") + "' ";
                            DAL.DAL_PRILEREN.Execute_SQL(max_sql, ref Rs_Chk, ref ErrFlag, ref ErrDesc);
                        }
                        // A query error and a clash both stop the save. The message shows ErrDesc
                        // for an error, otherwise the clash text.
                        if (ErrFlag != 0 || !(Rs_Chk.EOF))
                        {
                            btnSave.Enabled = true;
                            btnSave.BackColor = Color.FromArgb(20, 79, 160);
                            this.MsgBox.Show_Hide(ErrFlag != 0 ? ErrDesc : "Selected trip time already exist");
                            return;
                        }
                    }
                    // Removes every row of the loaded trip, selected by employee,
                    // Globals.RTD_DUTYNO, trip type, trip number and date. Edit then re-creates
                    // the trip through the insert path below.
                    IsNetworkAvailable = cn.GetIsNetworkAvailable_single(BLL.Globals.SiteURL);
                    if (!BLL.Globals.MODE)
                    {
                        // "_________________ Offline  ___________________ "
                        SqlQry = "  Delete From TO_ROSTER_DETAIL where RTD_EMPLOYEE_CODE = '" + Globals.LoggedInEmployee + "' and RTD_DUTYNO = '" + Globals.RTD_DUTYNO + "' " +
                                "and RTD_TRIP_TYPE = " + Globals.RTD_TRIP_TYPE + " " +
                                  "and RTD_TRIPNO = " + trip_no + " and RTD_DATE =   #" + CrDate.ToString("yyyy-MM-dd") + "#";

                        DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref result, ref ErrFlag, ref ErrDesc);




                    }
                    else
                    {
                        // " _____________________Online_________________ "
                        SqlQry = "  Delete From TO_ROSTER_DETAIL where RTD_EMPLOYEE_CODE = '" + Globals.LoggedInEmployee + "' and RTD_DUTYNO = '" + Globals.RTD_DUTYNO + "' " +
                                 "and RTD_TRIP_TYPE = " + Globals.RTD_TRIP_TYPE + " " +
                                 "and RTD_TRIPNO = " + trip_no + " and RTD_DATE =   '" + CrDate.ToString("yyyy-MM-dd") + "'";
                        DAL.DAL_PRILEREN.Update_SQL(SqlQry, ref result, ref ErrFlag, ref ErrDesc);

                    }
                    if (ErrFlag != 0)
                    {
                        btnSave.Enabled = true;
                        btnSave.BackColor = Color.FromArgb(20, 79, 160);
                        this.MsgBox.Show_Hide(ErrDesc);
                        return;
                    }
                    // result holds the rows deleted. Only when at least one went is the day's
                    // SIGN_OFF_TEST_LINE set back to 0; for Edit the insert path sets it to 1
                    // again.
                    if (result > 0)
                    {
                        IsNetworkAvailable = cn.GetIsNetworkAvailable_single(BLL.Globals.SiteURL);
                        if (!BLL.Globals.MODE)
                        {
                            // "_________________ Offline  ___________________ "
                            SqlQry = "  update SIGN_OFF_DETAIL set SIGN_OFF_TEST_LINE = 0   where SIGN_OFF_LINE_NO = " + BLL.Globals.Line_Code + " and SIGN_OFF_EMP_CODE = '" + Globals.LoggedInEmployee + "' and SIGN_OFF_DATE =   #" + CrDate.ToString("yyyy-MM-dd") + "#";
                            DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref result, ref ErrFlag, ref ErrDesc);
                        }
                        else
                        {
                            // " _____________________Online_________________ "
                            SqlQry = "  update SIGN_OFF_DETAIL set SIGN_OFF_TEST_LINE = 0   where SIGN_OFF_LINE_NO = " + BLL.Globals.Line_Code + " and SIGN_OFF_EMP_CODE = '" + Globals.LoggedInEmployee + "' and SIGN_OFF_DATE =   '" + CrDate.ToString("yyyy-MM-dd") + "'";
                            DAL.DAL_PRILEREN.Update_SQL(SqlQry, ref result, ref ErrFlag, ref ErrDesc);
                        }
                        if (ErrFlag != 0)
                        {
                            btnSave.Enabled = true;
                            btnSave.BackColor = Color.FromArgb(20, 79, 160);
                            ErrFlag = 1;
                            this.MsgBox.Show_Hide(ErrDesc);
                            return;
                        }
                    }

                    // Delete ends here. If nothing was deleted the button is simply restored and
                    // the form stays open.
                    if (btnSave.Text == "Delete")
                    {
                        if (result > 0)
                        {
                            this.MsgBox.Show_Hide(" Trip Deleted " + "");
                            btnSave.Enabled = true;
                            btnSave.BackColor = Color.FromArgb(20, 79, 160);
                            KIOSK.CS.Common.StopOSK();
                            
                            // Relies on SignOffHome being open under that name. The deviation
                            // button turns orange, its checkbox is ticked, the test-in-line panel
                            // is hidden and Start_Time is reset before the host panel is cleared.
                            SignOffHome frm1 = (SignOffHome)Application.OpenForms["SignOffHome"];
                            frm1.BtnDeviation.ForeColor = Color.Orange;
                            frm1.chkDevia.Checked = true;
                            frm1.pnlTesTr.Visible = false;

                            frm1.Start_Time = DateTime.Now;
                            frm1.panel2.Controls.Clear();

                            // FrmDeviation is hosted as a child control, so TopLevel must be false
                            // before it can be added to panel2. Dock Fill makes the Location value
                            // have no visible effect.
                            Form frm2 = new FrmDeviation();
                            frm2.MdiParent = this.MdiParent;
                            frm2.Dock = DockStyle.Fill;
                            frm2.StartPosition = FormStartPosition.Manual;
                            frm2.Location = new System.Drawing.Point(306, 265);
                            frm2.TopLevel = false;
                            frm2.TopMost = true;
                            frm2.FormBorderStyle = FormBorderStyle.None;
                            frm1.panel2.Controls.Add(frm2);
                            frm2.Show();
                            // Close and then Dispose release this form after control has moved to
                            // the new FrmDeviation.
                            this.Close();
                            this.Dispose();
                            return;
                        }
                        // Reached when the delete matched no rows; the form stays open with its
                        // values.
                        btnSave.Enabled = true;
                        btnSave.BackColor = Color.FromArgb(20, 79, 160);
                        return;
                    }
                }

                // Insert path for both Save and Edit. The start and end times are parsed again
                // from the pickers, and new ids are fetched. The duplicate and overlap checks run
                // before any row is written.
                try
                {
                    Recordset Rs_Trip = new Recordset();

                    // SelectedValue is typed object, so == here compares the two object references
                    // rather than their string values.
                    if (cmbStartLoc.SelectedValue == cmbEndLoc.SelectedValue)
                    {
                        btnSave.Enabled = true;
                        btnSave.BackColor = Color.FromArgb(20, 79, 160);
                        this.MsgBox.Show_Hide("Same location not allowed" + "");
                        return;
                    }

                    DateTime tripDate;
                    String StartLocCode, EndLocCode;


                    // The date shown in txtDate becomes the trip date for every lookup and insert
                    // below.
                    tripDate = DateTime.ParseExact(txtDate.Text.ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);
                    StartLocCode = cmbStartLoc.SelectedValue.ToString();
                    EndLocCode = cmbEndLoc.SelectedValue.ToString();
                    DateTime StartTime1 = DateTime.ParseExact(txtStrDate.Text.ToString(), "HH:mm", CultureInfo.InvariantCulture);
                    DateTime EndTime1 = DateTime.ParseExact(TxtEndtime.Text.ToString(), "HH:mm", CultureInfo.InvariantCulture);
                    date = DateTime.ParseExact(txtDate.Text.ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);

                    if (StartTime1 > EndTime1)
                    {
                        btnSave.Enabled = true;
                        btnSave.BackColor = Color.FromArgb(20, 79, 160);
                        this.MsgBox.Show_Hide("Start time should not greater then end time" + "");
                        return;
                    }


                    // New RTD_ID is the largest id in the whole table plus one. Locally the +1
                    // happens in C#; on the server the query adds it and returns 1 when the table
                    // is empty.
                    IsNetworkAvailable = cn.GetIsNetworkAvailable_single(BLL.Globals.SiteURL);
                    if (!BLL.Globals.MODE)
                    {
                        // "_________________ Offline  ___________________ "
                        max_sql = "SELECT MAX(RTD_ID) AS RTDID FROM TO_ROSTER_DETAIL";
                        DAL.DAL_PRILEREN.FireAccess_Off(max_sql, ref Rs_Trip, ref ErrFlag, ref ErrDesc);

                        if (ErrFlag != 0 || Rs_Trip.EOF)
                        {
                            btnSave.Enabled = true;
                            btnSave.BackColor = Color.FromArgb(20, 79, 160);
                            this.MsgBox.Show_Hide("Error in max id found");
                            return;
                        }
                        if (!(Rs_Trip.EOF))
                        {
                            // Example: MAX returns "41", so rtdid becomes "42". An empty string
                            // counts as "0", giving "1". The cast assumes the Recordset returns
                            // the value as a string.
                            rtdid = (Convert.ToInt32(string.IsNullOrEmpty((string)Rs_Trip["RTDID"]) ? "0" : (string)Rs_Trip["RTDID"]) + 1).ToString();
                        }
                        else
                            rtdid = "1";


                    }
                    else
                    {
                        // " _____________________Online_________________ "
                        max_sql = "SELECT IFNULL(MAX(RTD_ID),0)+1 AS RTDID FROM TO_ROSTER_DETAIL";
                        DAL.DAL_PRILEREN.Execute_SQL(max_sql, ref Rs_Trip, ref ErrFlag, ref ErrDesc);

                        if (ErrFlag != 0 || Rs_Trip.EOF)
                        {
                            btnSave.Enabled = true;
                            btnSave.BackColor = Color.FromArgb(20, 79, 160);
                            this.MsgBox.Show_Hide("Error in max id found");
                            return;
                        }
                        if (!(Rs_Trip.EOF))
                            rtdid = (string)Rs_Trip["RTDID"];

                    }


                    Rs_Trip = new Recordset();
                    // From here CrDate holds the trip date, and every later query, and the dates
                    // in the inserts, use it.
                    CrDate = tripDate;


                    IsNetworkAvailable = cn.GetIsNetworkAvailable_single(BLL.Globals.SiteURL);
                    // Next trip number is the highest RTD_TRIPNO for this duty, roster, employee
                    // and date plus one. The first trip of a day gets 1. Under Edit this replaces
                    // Globals.RTD_TRIPNO, since the old rows are already gone.
                    if (!BLL.Globals.MODE)
                    {
                        // "_________________ Offline  ___________________ "
                        max_sql = "SELECT MAX(RTD_TRIPNO) AS RTDTRIPNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + this.DutyNo + "' and RTD_ROSNO =" + Globals.RT_ROSNO + " " +
                    "and RTD_EMPLOYEE_CODE = '" + Globals.LoggedInEmployee + "' and RTD_DATE = #" + CrDate.ToString("yyyy-MM-dd") + "#";

                        DAL.DAL_PRILEREN.FireAccess_Off(max_sql, ref Rs_Trip, ref ErrFlag, ref ErrDesc);

                        if (ErrFlag != 0 || Rs_Trip.EOF)
                        {
                            btnSave.Enabled = true;
                            btnSave.BackColor = Color.FromArgb(20, 79, 160);
                            this.MsgBox.Show_Hide("Error in max trip found");
                            return;
                        }

                        if (!(Rs_Trip.EOF))
                        {
                            // Example: existing trips 1 and 2 give MAX "2", so the new trip_no is
                            // "3".
                            trip_no = (Convert.ToInt32(string.IsNullOrEmpty((string)Rs_Trip["RTDTRIPNO"]) ? "0" : (string)Rs_Trip["RTDTRIPNO"]) + 1).ToString();
                        }
                        else
                            trip_no = "1";
                    }
                    else
                    {
                        // " _____________________Online_________________ "
                        max_sql = "SELECT IFNULL(MAX(RTD_TRIPNO),0)+1 AS RTDTRIPNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + this.DutyNo + "' and RTD_ROSNO =" + Globals.RT_ROSNO + " " +
                   "and RTD_EMPLOYEE_CODE = '" + Globals.LoggedInEmployee + "' and RTD_DATE = '" + CrDate.ToString("yyyy-MM-dd") + "'";
                        DAL.DAL_PRILEREN.Execute_SQL(max_sql, ref Rs_Trip, ref ErrFlag, ref ErrDesc);

                        if (ErrFlag != 0 || Rs_Trip.EOF)
                        {
                            btnSave.Enabled = true;
                            btnSave.BackColor = Color.FromArgb(20, 79, 160);
                            this.MsgBox.Show_Hide("Error in max trip found");
                            return;
                        }
                        else
                            trip_no = Rs_Trip["RTDTRIPNO"].ToString();

                    }

                    Rs_Trip = new Recordset();

                    IsNetworkAvailable = cn.GetIsNetworkAvailable_single(BLL.Globals.SiteURL);
                    // Serial number of the start row within the new trip. A brand-new trip has no
                    // rows yet, so this normally comes out as "1".
                    if (!BLL.Globals.MODE)
                    {
                        // "_________________ Offline  ___________________ "
                        max_sql = "SELECT MAX(RTD_SRNO) AS RTDSRNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + this.DutyNo + "' and RTD_ROSNO =" + Globals.RT_ROSNO + " " +
                   "and RTD_EMPLOYEE_CODE = '" + Globals.LoggedInEmployee + "' and RTD_DATE = #" + CrDate.ToString("yyyy-MM-dd") + "# and RTD_TRIPNO = " + trip_no + "";
                        DAL.DAL_PRILEREN.FireAccess_Off(max_sql, ref Rs_Trip, ref ErrFlag, ref ErrDesc);

                        if (ErrFlag != 0 || Rs_Trip.EOF)
                        {
                            btnSave.Enabled = true;
                            btnSave.BackColor = Color.FromArgb(20, 79, 160);
                            this.MsgBox.Show_Hide("Error in max trip found");
                            return;
                        }

                        if (!(Rs_Trip.EOF))
                        {
                            srno = (Convert.ToInt32(string.IsNullOrEmpty((string)Rs_Trip["RTDSRNO"]) ? "0" : (string)Rs_Trip["RTDSRNO"]) + 1).ToString();
                        }
                        else
                            srno = "1";
                    }
                    else
                    {
                        // " _____________________Online_________________ "
                        max_sql = "SELECT IFNULL(MAX(RTD_SRNO),0)+1 AS RTDSRNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + this.DutyNo + "' and RTD_ROSNO =" + Globals.RT_ROSNO + " " +
                   "and RTD_EMPLOYEE_CODE = '" + Globals.LoggedInEmployee + "' and RTD_DATE = '" + CrDate.ToString("yyyy-MM-dd") + "' and RTD_TRIPNO = '" + trip_no + "'";
                        DAL.DAL_PRILEREN.Execute_SQL(max_sql, ref Rs_Trip, ref ErrFlag, ref ErrDesc);

                        if (ErrFlag != 0 || Rs_Trip.EOF)
                        {
                            btnSave.Enabled = true;
                            btnSave.BackColor = Color.FromArgb(20, 79, 160);
                            this.MsgBox.Show_Hide("Error in max sr no. found");
                            return;
                        }
                        else
                            srno = Rs_Trip["RTDSRNO"].ToString();
                    }

                    // Both rows of the trip are written with the kiosk's location type code.
                    location_Type = Globals.Location_Type_Code.ToString();

                    // Times are stored as four-digit HHmm text. A start of 07:05 is written as
                    // "0705", and the between-checks and inserts use that form.
                    starttime = StartTime.ToString("HHmm");
                    startlocation = cmbStartLoc.SelectedValue.ToString();
                    endtime = EndTime.ToString("HHmm");
                    endlocation = cmbEndLoc.SelectedValue.ToString();


                    Rs_Trip = new Recordset();

                    IsNetworkAvailable = cn.GetIsNetworkAvailable_single(BLL.Globals.SiteURL);
                    // Rejects the trip if this duty, roster, employee and date already has a row
                    // at the same start location and start time.
                    if (!BLL.Globals.MODE)
                    {
                        // "_________________ Offline  ___________________ "
                        max_sql = "SELECT RTD_DUTYNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + this.DutyNo + "' and RTD_ROSNO =" + Globals.RT_ROSNO +
                                 "  and RTD_EMPLOYEE_CODE = '" + Globals.LoggedInEmployee + "' and RTD_DATE = #" + CrDate.ToString("yyyy-MM-dd") + "#" +
                               "  and RTD_LOC_CODE = " + startlocation + " and RTD_TIME = " + starttime + " ";
                        DAL.DAL_PRILEREN.FireAccess_Off(max_sql, ref Rs_Trip, ref ErrFlag, ref ErrDesc);
                    }
                    else
                    {
                        //  " _____________________Online_________________ "
                        max_sql = "SELECT RTD_DUTYNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + this.DutyNo + "' and RTD_ROSNO =" + Globals.RT_ROSNO +
                                 "  and RTD_EMPLOYEE_CODE = '" + Globals.LoggedInEmployee + "' and RTD_DATE = '" + CrDate.ToString("yyyy-MM-dd") + "'" +
                               "  and RTD_LOC_CODE = " + startlocation + " and RTD_TIME = '" + starttime + "' ";
                        DAL.DAL_PRILEREN.Execute_SQL(max_sql, ref Rs_Trip, ref ErrFlag, ref ErrDesc);
                    }
                    if (ErrFlag != 0)
                    {
                        btnSave.Enabled = true;
                        btnSave.BackColor = Color.FromArgb(20, 79, 160);
                        MessageBox.Show(ErrDesc);
                        return;
                    }
                    if (!(Rs_Trip.EOF))
                    {
                        btnSave.Enabled = true;
                        btnSave.BackColor = Color.FromArgb(20, 79, 160);
                        this.MsgBox.Show_Hide("Trip start location and time already exist" + "");
                        return;
                    }

                    Rs_Trip = new Recordset();

                    IsNetworkAvailable = cn.GetIsNetworkAvailable_single(BLL.Globals.SiteURL);
                    // Same check for the end location at the end time. Together with the one above
                    // it keeps either end point from matching an existing row exactly.
                    if (!BLL.Globals.MODE)
                    {
                        // "_________________ Offline  ___________________ "
                        max_sql = "SELECT RTD_DUTYNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + this.DutyNo + "' and RTD_ROSNO =" + Globals.RT_ROSNO +
                                "  and RTD_EMPLOYEE_CODE = '" + Globals.LoggedInEmployee + "' and RTD_DATE = #" + CrDate.ToString("yyyy-MM-dd") + "#" +
                              "  and RTD_LOC_CODE = " + endlocation + " and RTD_TIME = " + endtime + " ";
                        DAL.DAL_PRILEREN.FireAccess_Off(max_sql, ref Rs_Trip, ref ErrFlag, ref ErrDesc);
                    }
                    else
                    {
                        //  " _____________________Online_________________ "
                        max_sql = "SELECT RTD_DUTYNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + this.DutyNo + "' and RTD_ROSNO =" + Globals.RT_ROSNO +
                                 "  and RTD_EMPLOYEE_CODE = '" + Globals.LoggedInEmployee + "' and RTD_DATE = '" + CrDate.ToString("yyyy-MM-dd") + "'" +
                               "  and RTD_LOC_CODE = " + endlocation + " and RTD_TIME = '" + endtime + "' ";
                        DAL.DAL_PRILEREN.Execute_SQL(max_sql, ref Rs_Trip, ref ErrFlag, ref ErrDesc);
                    }
                    if (ErrFlag != 0)
                    {
                        btnSave.Enabled = true;
                        btnSave.BackColor = Color.FromArgb(20, 79, 160);
                        MessageBox.Show(ErrDesc);
                        return;
                    }
                    if (!(Rs_Trip.EOF))
                    {
                        btnSave.Enabled = true;
                        btnSave.BackColor = Color.FromArgb(20, 79, 160);
                        this.MsgBox.Show_Hide("Trip end location and time already exist" + "");
                        return;
                    }

                    Rs_Trip = new Recordset();

                    IsNetworkAvailable = cn.GetIsNetworkAvailable_single(BLL.Globals.SiteURL);
                    // Rejects the trip if any existing row of this duty, roster, employee and date
                    // has a time inside the new window, ends included. Example: a stored row at
                    // 0710 blocks 0700-0730. A stored row at 0730 also blocks it, because the
                    // upper bound is included.
                    if (!BLL.Globals.MODE)
                    {
                        // "_________________ Offline  ___________________ "
                        max_sql = "SELECT RTD_DUTYNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + this.DutyNo + "' and RTD_ROSNO =" + Globals.RT_ROSNO +
                                "  and RTD_EMPLOYEE_CODE = '" + Globals.LoggedInEmployee + "' and RTD_DATE = #" + CrDate.ToString("yyyy-MM-dd") + "#" +
                              "  and  RTD_TIME between " + starttime + " and  " + endtime + " ";
                        DAL.DAL_PRILEREN.FireAccess_Off(max_sql, ref Rs_Trip, ref ErrFlag, ref ErrDesc);
                    }
                    else
                    {
                        //  " _____________________Online_________________ "
                        max_sql = "SELECT RTD_DUTYNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + this.DutyNo + "' and RTD_ROSNO =" + Globals.RT_ROSNO +
                                 "  and RTD_EMPLOYEE_CODE = '" + Globals.LoggedInEmployee + "' and RTD_DATE = '" + CrDate.ToString("yyyy-MM-dd") + "'" +
                               "  and  RTD_TIME between '" + starttime + "' and  '" + endtime + "' ";
                        DAL.DAL_PRILEREN.Execute_SQL(max_sql, ref Rs_Trip, ref ErrFlag, ref ErrDesc);
                    }
                    if (ErrFlag != 0)
                    {
                        btnSave.Enabled = true;
                        btnSave.BackColor = Color.FromArgb(20, 79, 160);
                        MessageBox.Show(ErrDesc);
                        return;
                    }
                    if (!(Rs_Trip.EOF))
                    {
                        btnSave.Enabled = true;
                        btnSave.BackColor = Color.FromArgb(20, 79, 160);
                        this.MsgBox.Show_Hide("Selected trip time already exist" + "");
                        return;
                    }

                    // Single quotes are doubled so the remarks stay inside their SQL string
                    // literal. The server copy also doubles backslashes, so a backslash in the
                    // text is kept as a literal character there.
                    string remarksLocal = txtRem.Text.Replace("'", "''");
                    string remarksServer = txtRem.Text.Replace("\\", "\\\\").Replace("'", "''");

                    // Unlike the earlier queries, the insert target depends on a live reachability
                    // check rather than Globals.MODE.
                    IsNetworkAvailable = cn.GetIsNetworkAvailableByOnlyapi(BLL.Globals.SiteURL);
                    // Server unreachable: the start row goes only to the local store with
                    // LOCAL_TO_SERVER and TRANS_MODE set to 0. RTD_TRIP_TYPE is 2 and RTD_FLAG is
                    // 1 in every insert here. The train number is written unquoted, or as '' when
                    // blank.
                    if (!IsNetworkAvailable)
                    {
                        // "First Trip server cannot connect___ "
                        SqlQry = " INSERT INTO TO_ROSTER_DETAIL(RTD_ID,RTD_DUTYNO,RTD_TRIPNO,RTD_EMPLOYEE_CODE,RTD_SRNO,RTD_LOC_TYPE,RTD_LOC_CODE,  RTD_TIME,RTD_TRIP_TYPE,RTD_DATE, RTD_OPRLOG,RTD_FLAG,RTD_TRIP_KM,RTD_ROSNO,RTD_TRAIN_NO,RTD_TRIP_REM,LOCAL_TO_SERVER,TRANS_MODE) VALUES "
                        + "('" + rtdid + "','" + this.DutyNo + "','" + trip_no + "','" + Globals.LoggedInEmployee + "','" + srno + "' ,'" + location_Type + "'," + startlocation + ",'" + starttime + "',2,#" + CrDate.ToString("yyyy-MM-dd") + "#,'" + operator_log + "',1," + km.ToString() + "," + Globals.RT_ROSNO + "," + (string.IsNullOrEmpty(txtTrainNo.Text) ? "''" : txtTrainNo.Text) + ",'" + remarksLocal + "',0,0 )";



                        DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref result, ref ErrFlag, ref ErrDesc);
                    }
                    else
                    {
                        // " _____________________Online_________________ "
                        SqlQry = " INSERT INTO TO_ROSTER_DETAIL(RTD_ID,RTD_DUTYNO,RTD_TRIPNO,RTD_EMPLOYEE_CODE,RTD_SRNO,RTD_LOC_TYPE,RTD_LOC_CODE,  RTD_TIME,RTD_TRIP_TYPE,RTD_DATE, RTD_OPRLOG,RTD_FLAG,RTD_TRIP_KM,RTD_ROSNO,RTD_TRAIN_NO,RTD_TRIP_REM,LOCAL_TO_SERVER,TRANS_MODE) VALUES "
                        + "('" + rtdid + "','" + this.DutyNo + "','" + trip_no + "','" + Globals.LoggedInEmployee + "','" + srno + "' ,'" + location_Type + "'," + startlocation + ",'" + starttime + "',2,#" + CrDate.ToString("yyyy-MM-dd") + "#,'" + operator_log + "',1," + km.ToString() + "," + Globals.RT_ROSNO + "," + (string.IsNullOrEmpty(txtTrainNo.Text) ? "''" : txtTrainNo.Text) + ",'" + remarksLocal + "',1,1 )";

                        // Server reachable: the row is written locally with both flags set to 1,
                        // then the same row goes to the server with a quoted date and
                        // remarksServer. ErrFlag and result checked below reflect only the server
                        // call.
                        DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref result, ref ErrFlag, ref ErrDesc);


                        SqlQry = " INSERT INTO TO_ROSTER_DETAIL(RTD_ID,RTD_DUTYNO,RTD_TRIPNO,RTD_EMPLOYEE_CODE,RTD_SRNO,RTD_LOC_TYPE,RTD_LOC_CODE,  RTD_TIME,RTD_TRIP_TYPE,RTD_DATE, RTD_OPRLOG,RTD_FLAG,RTD_TRIP_KM,RTD_ROSNO,RTD_TRAIN_NO,RTD_TRIP_REM,LOCAL_TO_SERVER,TRANS_MODE) VALUES "
                        + "('" + rtdid + "','" + this.DutyNo + "','" + trip_no + "','" + Globals.LoggedInEmployee + "','" + srno + "' ,'" + location_Type + "'," + startlocation + ",'" + starttime + "',2,'" + CrDate.ToString("yyyy-MM-dd") + "','" + operator_log + "',1," + km.ToString() + "," + Globals.RT_ROSNO + "," + (string.IsNullOrEmpty(txtTrainNo.Text) ? "''" : txtTrainNo.Text) + ",'" + remarksServer + "',1,1)";

                        DAL.DAL_PRILEREN.FireSql_On_Online(SqlQry, ref result, ref ErrFlag, ref ErrDesc);
                    }
                    if (ErrFlag != 0)
                    {
                        btnSave.Enabled = true;
                        btnSave.BackColor = Color.FromArgb(20, 79, 160);
                        this.MsgBox.Show_Hide(ErrDesc);
                        return;
                    }
                    // The end row is written only when the start insert reported affected rows. If
                    // result is 0 without an error, nothing more is inserted and the sign-off flag
                    // is left alone.
                    if (result > 0)
                    {
                        IsNetworkAvailable = cn.GetIsNetworkAvailable_single(BLL.Globals.SiteURL);
                        if (!BLL.Globals.MODE)
                        {
                            // A fresh RTD_ID is fetched the same way as before. The start row now
                            // holds the previous maximum, so the end row gets the next number, for
                            // example 42 after 41.
                            max_sql = "SELECT MAX(RTD_ID) AS RTDID FROM TO_ROSTER_DETAIL";
                            DAL.DAL_PRILEREN.FireAccess_Off(max_sql, ref Rs_Trip, ref ErrFlag, ref ErrDesc);

                            if (ErrFlag != 0 || Rs_Trip.EOF)
                            {
                                btnSave.Enabled = true;
                                btnSave.BackColor = Color.FromArgb(20, 79, 160);
                                this.MsgBox.Show_Hide("Error in max id found");
                                return;
                            }
                            if (!(Rs_Trip.EOF))
                            {
                                rtdid = (Convert.ToInt32(string.IsNullOrEmpty((string)Rs_Trip["RTDID"]) ? "0" : (string)Rs_Trip["RTDID"]) + 1).ToString();
                            }
                            else
                                rtdid = "1";
                        }
                        else
                        {
                            max_sql = "SELECT IFNULL(MAX(RTD_ID),0)+1 AS RTDID FROM TO_ROSTER_DETAIL";
                            DAL.DAL_PRILEREN.Execute_SQL(max_sql, ref Rs_Trip, ref ErrFlag, ref ErrDesc);

                            if (ErrFlag != 0 || Rs_Trip.EOF)
                            {
                                btnSave.Enabled = true;
                                btnSave.BackColor = Color.FromArgb(20, 79, 160);
                                this.MsgBox.Show_Hide("Error in max id found");
                                return;
                            }
                            if (!(Rs_Trip.EOF))
                                rtdid = (string)Rs_Trip["RTDID"];
                        }


                        Rs_Trip = new Recordset();

                        IsNetworkAvailable = cn.GetIsNetworkAvailable_single(BLL.Globals.SiteURL);
                        if (!BLL.Globals.MODE)
                        {
                            // Next serial within this trip: the start row holds 1, so the end row
                            // normally gets 2. This lookup does not filter on roster number,
                            // unlike the earlier ones.
                            max_sql = "SELECT MAX(RTD_SRNO) AS RTDSRNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + this.DutyNo + "' " +
                      "and RTD_EMPLOYEE_CODE = '" + Globals.LoggedInEmployee + "' and RTD_DATE = #" + CrDate.ToString("yyyy-MM-dd") + "# and RTD_TRIPNO = " + trip_no + "";
                            DAL.DAL_PRILEREN.FireAccess_Off(max_sql, ref Rs_Trip, ref ErrFlag, ref ErrDesc);

                            if (ErrFlag != 0 || Rs_Trip.EOF)
                            {
                                btnSave.Enabled = true;
                                btnSave.BackColor = Color.FromArgb(20, 79, 160);
                                this.MsgBox.Show_Hide("Error in max id found");
                                return;
                            }
                            if (!(Rs_Trip.EOF))
                            {
                                srno = (Convert.ToInt32(string.IsNullOrEmpty((string)Rs_Trip["RTDSRNO"]) ? "0" : (string)Rs_Trip["RTDSRNO"]) + 1).ToString();
                            }
                            else
                                srno = "1";

                        }
                        else
                        {
                            max_sql = "SELECT IFNULL(MAX(RTD_SRNO),0)+1 AS RTDSRNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + this.DutyNo + "' " +
                       "and RTD_EMPLOYEE_CODE = '" + Globals.LoggedInEmployee + "' and RTD_DATE = '" + CrDate.ToString("yyyy-MM-dd") + "' and RTD_TRIPNO = '" + trip_no + "'";
                            DAL.DAL_PRILEREN.Execute_SQL(max_sql, ref Rs_Trip, ref ErrFlag, ref ErrDesc);

                            if (ErrFlag != 0 || Rs_Trip.EOF)
                            {
                                btnSave.Enabled = true;
                                btnSave.BackColor = Color.FromArgb(20, 79, 160);
                                this.MsgBox.Show_Hide("Error in max id found");
                                return;
                            }
                            else
                                srno = Rs_Trip["RTDSRNO"].ToString();

                        }

                        // Reachability is checked again, so the end row can take the local-only
                        // branch even if the start row went to the server, and the reverse.
                        IsNetworkAvailable = cn.GetIsNetworkAvailableByOnlyapi(BLL.Globals.SiteURL);
                        if (!IsNetworkAvailable)
                        {
                            // "Second Trip server cannot connect___ "
                            SqlQry = " INSERT INTO TO_ROSTER_DETAIL(RTD_ID,RTD_DUTYNO,RTD_TRIPNO,RTD_EMPLOYEE_CODE,RTD_SRNO,RTD_LOC_TYPE,RTD_LOC_CODE,  RTD_TIME,RTD_TRIP_TYPE,RTD_DATE, RTD_OPRLOG,RTD_FLAG,RTD_TRIP_KM,RTD_ROSNO,RTD_TRAIN_NO,RTD_TRIP_REM, LOCAL_TO_SERVER,TRANS_MODE) VALUES "
                        + "('" + rtdid + "','" + this.DutyNo + "','" + trip_no + "','" + Globals.LoggedInEmployee + "','" + srno + "' ,'" + location_Type + "'," + endlocation + ",'" + endtime + "',2,#" + CrDate.ToString("yyyy-MM-dd") + "#,'" + operator_log + "',1," + km.ToString() + "," + Globals.RT_ROSNO + "," + (string.IsNullOrEmpty(txtTrainNo.Text) ? "''" : txtTrainNo.Text) + ",'" + remarksLocal + "',0,0 )";

                            DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref result, ref ErrFlag, ref ErrDesc);
                        }
                        else
                        {
                            // " _____________________Online_________________ "
                            SqlQry = " INSERT INTO TO_ROSTER_DETAIL(RTD_ID,RTD_DUTYNO,RTD_TRIPNO,RTD_EMPLOYEE_CODE,RTD_SRNO,RTD_LOC_TYPE,RTD_LOC_CODE,  RTD_TIME,RTD_TRIP_TYPE,RTD_DATE, RTD_OPRLOG,RTD_FLAG,RTD_TRIP_KM,RTD_ROSNO,RTD_TRAIN_NO,RTD_TRIP_REM, LOCAL_TO_SERVER,TRANS_MODE) VALUES "
                        + "('" + rtdid + "','" + this.DutyNo + "','" + trip_no + "','" + Globals.LoggedInEmployee + "','" + srno + "' ,'" + location_Type + "'," + endlocation + ",'" + endtime + "',2,#" + CrDate.ToString("yyyy-MM-dd") + "#,'" + operator_log + "',1," + km.ToString() + "," + Globals.RT_ROSNO + "," + (string.IsNullOrEmpty(txtTrainNo.Text) ? "''" : txtTrainNo.Text) + ",'" + remarksLocal + "',1,1 )";

                            DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref result, ref ErrFlag, ref ErrDesc);

                            SqlQry = " INSERT INTO TO_ROSTER_DETAIL(RTD_ID,RTD_DUTYNO,RTD_TRIPNO,RTD_EMPLOYEE_CODE,RTD_SRNO,RTD_LOC_TYPE,RTD_LOC_CODE,  RTD_TIME,RTD_TRIP_TYPE,RTD_DATE, RTD_OPRLOG,RTD_FLAG,RTD_TRIP_KM,RTD_ROSNO,RTD_TRAIN_NO,RTD_TRIP_REM, LOCAL_TO_SERVER,TRANS_MODE) VALUES "
                        + "('" + rtdid + "','" + this.DutyNo + "','" + trip_no + "','" + Globals.LoggedInEmployee + "','" + srno + "' ,'" + location_Type + "'," + endlocation + ",'" + endtime + "',2,'" + CrDate.ToString("yyyy-MM-dd") + "','" + operator_log + "',1," + km.ToString() + "," + Globals.RT_ROSNO + "," + (string.IsNullOrEmpty(txtTrainNo.Text) ? "''" : txtTrainNo.Text) + ",'" + remarksServer + "',1,1 )";

                            DAL.DAL_PRILEREN.FireSql_On_Online(SqlQry, ref result, ref ErrFlag, ref ErrDesc);
                        }

                    }
                    if (ErrFlag != 0)
                    {
                        btnSave.Enabled = true;
                        btnSave.BackColor = Color.FromArgb(20, 79, 160);
                        this.MsgBox.Show_Hide(ErrDesc);
                        return;
                    }
                    // After the end row is written, the day's SIGN_OFF_DETAIL row for this line
                    // and employee gets SIGN_OFF_TEST_LINE = 1. The Edit and Delete path clears
                    // the same flag.
                    if (result > 0)
                    {
                        IsNetworkAvailable = cn.GetIsNetworkAvailable_single(BLL.Globals.SiteURL);
                        if (!BLL.Globals.MODE)
                        {
                            // "_________________ Offline  ___________________ "
                            SqlQry = "  update SIGN_OFF_DETAIL set SIGN_OFF_TEST_LINE = 1   where SIGN_OFF_LINE_NO = " + BLL.Globals.Line_Code + " and SIGN_OFF_EMP_CODE = '" + Globals.LoggedInEmployee + "' and SIGN_OFF_DATE =   #" + CrDate.ToString("yyyy-MM-dd") + "#";
                            DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref result, ref ErrFlag, ref ErrDesc);
                        }
                        else
                        {
                            // " _____________________Online_________________ "
                            SqlQry = "  update SIGN_OFF_DETAIL set SIGN_OFF_TEST_LINE = 1   where SIGN_OFF_LINE_NO = " + BLL.Globals.Line_Code + " and SIGN_OFF_EMP_CODE = '" + Globals.LoggedInEmployee + "' and SIGN_OFF_DATE =   '" + CrDate.ToString("yyyy-MM-dd") + "'";
                            DAL.DAL_PRILEREN.Update_SQL(SqlQry, ref result, ref ErrFlag, ref ErrDesc);
                        }
                        if (ErrFlag != 0)
                        {
                            btnSave.Enabled = true;
                            btnSave.BackColor = Color.FromArgb(20, 79, 160);
                            ErrFlag = 1;
                            this.MsgBox.Show_Hide(ErrDesc);
                            return;
                        }

                        // The success message shows only when the flag update touched a row. The
                        // switch to FrmDeviation below happens either way once the end row is in.
                        if (result > 0)
                        {
                            btnSave.Enabled = true;
                            btnSave.BackColor = Color.FromArgb(20, 79, 160);
                            this.MsgBox.Show_Hide(" Trip Inserted " + "");
                            KIOSK.CS.Common.StopOSK();
                        }


                        // Same hand-back as after Delete. SignOffHome must be open, the deviation
                        // button and checkbox are marked, and this form is closed and disposed.
                        SignOffHome frm1 = (SignOffHome)Application.OpenForms["SignOffHome"];
                        frm1.BtnDeviation.ForeColor = Color.Orange;
                        frm1.chkDevia.Checked = true;
                        frm1.pnlTesTr.Visible = false;

                        frm1.Start_Time = DateTime.Now;
                        frm1.panel2.Controls.Clear();

                        Form frm2 = new FrmDeviation();
                        frm2.MdiParent = this.MdiParent;
                        frm2.Dock = DockStyle.Fill;
                        frm2.StartPosition = FormStartPosition.Manual;
                        frm2.Location = new System.Drawing.Point(306, 265);
                        frm2.TopLevel = false;
                        frm2.TopMost = true;
                        frm2.FormBorderStyle = FormBorderStyle.None;
                        frm1.panel2.Controls.Add(frm2);
                        frm2.Show();
                        this.Close();
                        this.Dispose();
                    }


                }
                catch (Exception ex)
                {
                    // Errors thrown inside the insert path are shown here. The lines after the
                    // catch then re-enable Save so the user can try again.
                    MessageBox.Show(ex.Message);
                }
                // Also reached when an insert returned 0 rows without an error, which leaves the
                // form open and Save usable.
                btnSave.Enabled = true;
                btnSave.BackColor = Color.FromArgb(20, 79, 160);
            }
            catch (Exception ex)
            {
                // Catches errors from the validation and Edit or Delete stage, for example a
                // SelectedValue that is null.
                btnSave.Enabled = true;
                btnSave.BackColor = Color.FromArgb(20, 79, 160);
                MessageBox.Show(ex.Message);
            }
        }



     

        /// <summary>
        /// Sets the button to "Save", reads the sign-off record for DutyNo and, when
        /// Globals.UploadFlag is "1", loads the stored trip named by the Globals fields. The first
        /// row fills the date, start location and start time; the next row fills the end location
        /// and end time. RTD_FLAG "8" or "9" then turns the button into Edit or Delete.
        /// </summary>
        private void UpLoadData()
        {
            try
            {
                btnSave.Text = "Save";
                Recordset Rs;
                Rs = new Recordset();
                cn.GetLoadSignOFF(ref Rs);
                if (!(Rs.EOF))
                {
                    // The cast assumes the sign-off value comes back as a string. An empty duty
                    // number is kept as "0", so later filters still have a value.
                    this.DutyNo = (string)Rs["SIGN_OFF_DUTY_NO"];
                    if (string.IsNullOrEmpty(this.DutyNo))
                        this.DutyNo = "0";

                    if (Globals.UploadFlag == "1")
                    {
                        Recordset rstData = new Recordset();

                        IsNetworkAvailable = cn.GetIsNetworkAvailable_single(BLL.Globals.SiteURL);
                        // Reads the trip's rows flagged 8 or 9 in serial order and builds a
                        // display time from the stored HHmm number. Example: 705 is padded to
                        // "0705" and shown as "07:05". The local query filters on roster number;
                        // the server query does not, and it reads through cn.GetData instead of
                        // the DAL.
                        if (!BLL.Globals.MODE)
                        {
                            // "_________________ Offline  ___________________ "
                            SqlQry = " select  RTD_LOC_CODE,FORMAT( RTD_DATE,'dd-MM-yyyy')as DUTY_DATE , LEFT(Format( RTD_TIME,'0000'),2) & ':' & RIGHT(RTD_TIME,2)as Loc_time from TO_ROSTER_DETAIL   "
                                + "where  RTD_DATE = #" + Globals.RTD_DATE + "#  and RTD_EMPLOYEE_CODE  = '" + Globals.LoggedInEmployee + "' and RTD_DUTYNO='" + Globals.RTD_DUTYNO + "' and RTD_ROSNO = " + Globals.RT_ROSNO + " and   RTD_TRIPNO = '" + Globals.RTD_TRIPNO + "' and RTD_FLAG in(8, 9) and RTD_TRIP_TYPE = '" + Globals.RTD_TRIP_TYPE + "'   order by RTD_DATE,RTD_DUTYNO, RTD_TRIPNO , RTD_SRNO ";

                            DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref rstData, ref ErrFlag, ref ErrDesc);
                        }
                        else
                        {
                            // " _____________________Online_________________ "
                            SqlQry = " select  RTD_LOC_CODE,DATE_FORMAT( RTD_DATE,'%Y-%m-%d')as DUTY_DATE ,CONCAT( LEFT(LPAD( RTD_TIME,4,'0')   ,2) , ':' , RIGHT(RTD_TIME,2))as Loc_time from TO_ROSTER_DETAIL   "
                               + "where  RTD_DATE = '" + Globals.RTD_DATE + "'  and RTD_EMPLOYEE_CODE  = '" + Globals.LoggedInEmployee + "' and RTD_DUTYNO='" + Globals.RTD_DUTYNO + "' and   RTD_TRIPNO = '" + Globals.RTD_TRIPNO + "' and RTD_FLAG in(8, 9) and RTD_TRIP_TYPE = '" + Globals.RTD_TRIP_TYPE + "'   order by RTD_DATE,RTD_DUTYNO, RTD_TRIPNO , RTD_SRNO ";

                            cn.GetData(SqlQry, ref rstData, ref ErrFlag, ref ErrDesc);
                        }
                        if (ErrFlag != 0)
                        {
                            // Flag 9 and any other non-zero flag both report a network failure,
                            // told apart only by the " - 9" or " - 11" suffix. The fields then
                            // keep their defaults and the button stays "Save".
                            if (ErrFlag == 9)
                            {
                                this.MsgBox.Show_Hide("Network is not available" + " - 9");
                                return;
                            }
                            else
                            {
                                this.MsgBox.Show_Hide("Network is not available" + " - 11");
                                return;
                            }
                        }
                        if (!rstData.EOF)
                        {
                            txtDate.Text = (string)rstData["DUTY_DATE"];

                            // Setting SelectedValue raises the selection-changed handlers, so once
                            // both locations are set km is looked up for the loaded pair and shown
                            // in lblKm.
                            cmbStartLoc.SelectedValue = rstData["RTD_LOC_CODE"];
                            txtStrDate.Text = (string)rstData["Loc_time"];
                            // The second row is taken as the end point, so a trip needs at least
                            // two rows in serial order: start first, end second.
                            rstData.MoveNext();
                            cmbEndLoc.SelectedValue = rstData["RTD_LOC_CODE"];
                            TxtEndtime.Text = (string)rstData["Loc_time"];
                            // Any flag other than "8" or "9" leaves the button as "Save", and a
                            // save then inserts a new trip beside the loaded one.
                            if (Globals.RTD_FLAG == "8")
                            {
                                btnSave.Text = "Edit";
                            }
                            if (Globals.RTD_FLAG == "9")
                            {
                                btnSave.Text = "Delete";
                            }

                        }

                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shared Click handler for both location combos. It shows the keyboard started by
        /// Common.StartOSK so the user can type into the autocomplete.
        /// </summary>
        private void cmbStartLoc_Click(object sender, EventArgs e)
        {
            KIOSK.CS.Common.StartOSK();
        }

        /// <summary>
        /// Recomputes km when the end location changes. It returns with km at 0 while either combo
        /// is on the "0" placeholder or has empty text. Otherwise getKmVIARouteID fills km through
        /// its ref argument for the line and the two location codes, and the total is shown
        /// whatever its value.
        /// </summary>
        private void cmbEndLoc_SelectedIndexChanged(object sender, EventArgs e)
        {
            km = 0;
            if (cmbStartLoc.SelectedValue.ToString() == "0" || cmbStartLoc.Text == "")
            {

                return;
            }
            if (cmbEndLoc.SelectedValue.ToString() == "0" || cmbEndLoc.Text == "")
            {
                return;
            }
            // Convert.ToInt32 turns the LOC_CODE values into numbers for the route lookup. A code
            // of "12" becomes 12.
            cn.getKmVIARouteID(BLL.Globals.Line_Code, Convert.ToInt32(cmbStartLoc.SelectedValue), Convert.ToInt32(cmbEndLoc.SelectedValue), ref km);
            if (km > 0)
            {
                this.lblKm.Text = "Total = " + km.ToString() + " Kms.";
            }
            else
            {
                this.lblKm.Text = "Total = " + km.ToString() + " Kms.";
            }

        }

        /// <summary>
        /// Same lookup as for the end list, run when the start location changes. Here lblKm is
        /// written only when km is positive, so after a change to a pair with no route the label
        /// keeps the previous total while km is 0.
        /// </summary>
        private void cmbStartLoc_SelectedIndexChanged(object sender, EventArgs e)
        {
            km = 0;
            if (cmbStartLoc.SelectedValue.ToString() == "0" || cmbStartLoc.Text == "")
            {
                return;
            }
            if (cmbEndLoc.SelectedValue.ToString() == "0" || cmbEndLoc.Text == "")
            {
                return;
            }
            cn.getKmVIARouteID(BLL.Globals.Line_Code, Convert.ToInt32(cmbStartLoc.SelectedValue), Convert.ToInt32(cmbEndLoc.SelectedValue), ref km);
            if (km > 0)
            {
                this.lblKm.Text = "Total = " + km.ToString() + " Kms.";
            }

        }

        /// <summary>
        /// Leaves without saving. The button is locked and turned green, and SignOffHome's
        /// test-in-line panel is hidden. The host panel is cleared and a new FrmDeviation is hosted
        /// in it as after a save, but the deviation button and checkbox are not changed.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            this.btnBack.Enabled = false;
            btnBack.BackColor = Color.LawnGreen;
            SignOffHome frm1 = (SignOffHome)Application.OpenForms["SignOffHome"];
            frm1.pnlTesTr.Visible = false;
            frm1.panel2.Controls.Clear();
            frm1.pnlTesTr.Visible = false;
            frm1.Start_Time = DateTime.Now;

            Form frm2 = new FrmDeviation();
            frm2.MdiParent = this.MdiParent;
            frm2.Dock = DockStyle.Fill;
            frm2.StartPosition = FormStartPosition.Manual;
            frm2.Location = new System.Drawing.Point(306, 265);
            frm2.TopLevel = false;

            frm2.TopMost = true;
            frm2.FormBorderStyle = FormBorderStyle.None;
            frm1.panel2.Controls.Add(frm2);
            frm2.Show();
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Shared Enter handler for both time pickers. It calls Common.StartOSKN when a picker gets
        /// focus.
        /// </summary>
        private void txtStrDate_Enter(object sender, EventArgs e)
        {
           
            KIOSK.CS.Common.StartOSKN();
        }

        /// <summary>
        /// Calls Common.StartOSKN for the train number box, then moves focus to the form.
        /// </summary>
        private void txtTrainNo_Click(object sender, EventArgs e)
        {
            KIOSK.CS.Common.StartOSKN(); this.Focus();
        }

        /// <summary>
        /// Calls Common.StartOSK for the multiline remarks box, then moves focus to the form, the
        /// same pattern used for the train number.
        /// </summary>
        private void txtRem_Click(object sender, EventArgs e)
        {
            KIOSK.CS.Common.StartOSK(); this.Focus();
        }
    }
}
