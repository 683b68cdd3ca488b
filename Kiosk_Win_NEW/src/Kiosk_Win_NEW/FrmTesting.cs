/*
 * Records one testing-in-depot trip on the logged-in employee's sign-off, and edits or deletes a
 * trip loaded from the roster. The constructor binds the location list first, then UpLoadData
 * fills the fields either from a roster trip (when Globals.UploadFlag is "1") or from the
 * test-depot columns already stored on the sign-off record. btnTesting_Click validates the input
 * and, for Edit or Delete, first removes the stored trip. It then writes two TO_ROSTER_DETAIL rows
 * at the same location, one for the start time and one for the end time, and marks SIGN_OFF_DETAIL
 * with the trip's date, kilometres, location, times and remark. For lookups, deletes and updates,
 * Globals.MODE picks between Access-style SQL through FireAccess_Off and MySQL SQL through
 * Execute_SQL or Update_SQL, while the inserts branch on a network check instead.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using KIOSK.CS;
using System.Net.NetworkInformation;
using KIOSK.DAL;
using KIOSK.BLL;
using MySql.Data.MySqlClient;



namespace Kiosk_Win_NEW
{
    public partial class FrmTesting : Form
    {
        /// <summary>
        /// The field has the same name as its type, so MsgBox.Show_Hide below calls the instance
        /// method on this object; MessageBox.Show is the WinForms dialog used for exceptions and
        /// some query errors.
        /// </summary>
        MsgBox MsgBox = new MsgBox();
        Common cn = new KIOSK.CS.Common();
        byte Success_flag = 0;
        /// <summary>
        /// Holds the insert statements and the sign-off updates; the local SQLStr in
        /// btnTesting_Click holds the lookups and the trip delete.
        /// </summary>
        string SqlQry = "";
        /// <summary>
        /// ErrFlag and ErrDesc are passed by ref to each DAL_PRILEREN and GetData call and tested
        /// right after it; the code treats any nonzero flag as failure and shows ErrDesc or a fixed
        /// message.
        /// </summary>
        byte ErrFlag = 0;
        string ErrDesc = string.Empty;
        /// <summary>
        /// Set in the constructor and used as the pickers' upper limit; btnTesting_Click later
        /// overwrites it with the trip date from txtDate, and the date filters there use it.
        /// </summary>
        DateTime CrDate;
        /// <summary>
        /// Duty number read from the sign-off record in UpLoadData, with empty turned into "0"; it
        /// scopes the trip-number, serial-number and overlap queries and is written into each
        /// inserted row.
        /// </summary>
        string DutyNo;  
        int index = 0;
        /// <summary>
        /// Set to 1 when the sign-off record already carries a test-depot trip, and
        /// btnTesting_Click refuses to save while it is 1; UpLoadData sets it to 0 when a roster
        /// trip is loaded or no test-depot trip is stored.
        /// </summary>
        short chkExit = 0;
        /// <summary>
        /// Filled once by make_user_log in the constructor and written as RTD_OPRLOG on every
        /// inserted roster row.
        /// </summary>
        string operator_log;
        /// <summary>
        /// Reassigned before most data calls; the value that decides a branch is the one from
        /// GetIsNetworkAvailableByOnlyapi taken just before each insert.
        /// </summary>
        bool IsNetworkAvailable = false;
        /// <summary>
        /// Order matters here: BindLocation runs before UpLoadData because UpLoadData sets
        /// cmbLoc.SelectedValue, which only selects an item once the location table is bound as the
        /// data source.
        /// </summary>
        public FrmTesting()
        {
            InitializeComponent();
            btnBack.Enabled = true;
            btnBack.BackColor = System.Drawing.Color.LightGray;

            btnTesting.Enabled = true;
            // This blue is the button's idle color; btnTesting_Click turns it LawnGreen and
            // disabled while working and restores this color on most exits.
            btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);

            // A manual start position lets the fixed Location below take effect instead of
            // WinForms choosing the position.
            StartPosition = FormStartPosition.Manual;
            this.Location = new System.Drawing.Point(306, 265);
            this.BringToFront();

            Common.StopOSK();
            // Without a control box the title bar has no close button, so the form is left through
            // btnBack or a completed save.
            ControlBox = false;
            BindLocation();
            // The date returned by GetCrDate caps both DateTimePickers, so neither can be set past
            // it.
            CrDate = cn.GetCrDate();
            txtStrDate.MaxDate = CrDate;
            TxtEndtime.MaxDate = CrDate;
            // Must run before any save, since operator_log has no other source in this form.
            cn.make_user_log(out operator_log);
            UpLoadData();

        }

        /// <summary>
        /// Loads the locations of the kiosk's line with loc_type_code 5 and LOC_STATUS 0, sorted by
        /// name, into cmbLoc, with a "--Select Location" entry at index 0 whose value is "0";
        /// btnTesting_Click treats that value as no choice.
        /// </summary>
        private void BindLocation()
        {
            try
            {
                DataRow dr;
                RALBERO.Recordset RS = new RALBERO.Recordset();
                // The old binding is removed before Items.Clear, because WinForms throws when
                // Items is changed while a DataSource is set.
                cmbLoc.DataSource = null;
                cmbLoc.Items.Clear();
                DataTable dt = new DataTable();
                // LOC_LINECODE is compared as a number, so the line code is appended without
                // quotes.
                string sqlSTR = "  select LOC_CODE , LOC_NAME from LOCATION where LOC_LINECODE = " + Globals.Kiosk_Line_Code.ToString() + "  and loc_type_code = 5 and LOC_STATUS = 0  order by LOC_NAME ";
                
                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(Globals.SiteURL);
                // The query text uses only plain SQL, so the same string works for both the
                // FireAccess_Off and the Execute_SQL branch.
                if (Globals.MODE == false)
                {
                    DAL_PRILEREN.FireAccess_Off(sqlSTR, ref RS, ref ErrFlag, ref ErrDesc);
                }
                else
                {
                    DAL_PRILEREN.Execute_SQL(sqlSTR, ref RS, ref ErrFlag, ref ErrDesc);
                }



                // The table is taken before ErrFlag is tested; on error the method returns without
                // binding, leaving the combo empty.
                dt = RS.BaseDataTable;
                if (ErrFlag != 0)
                {
                    MessageBox.Show(ErrDesc);
                    return;
                }
                // When no location matches, nothing is bound, cmbLoc.SelectedItem stays null, and
                // a save is then stopped with "Enter valid location".
                if (!RS.EOF)
                {
                    // ValueMember and DisplayMember are set before DataSource so the binding uses
                    // LOC_CODE and LOC_NAME from the start.
                    cmbLoc.ValueMember = "LOC_CODE";
                    cmbLoc.DisplayMember = "LOC_NAME";
                    // The placeholder row is made from the query's own table so it has the same
                    // two columns; inserted at 0, it comes first, e.g. "--Select Location" above
                    // the sorted names with value "0".
                    dr = dt.NewRow();
                    dr.ItemArray = new object[] { "0", "--Select Location" };
                    dt.Rows.InsertAt(dr, 0);
                    cmbLoc.DataSource = dt;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Fills the form from stored data and sets the button's mode. With Globals.UploadFlag "1"
        /// it looks up the roster trip named by the RTD_* globals and, if found, shows it and
        /// switches the button to Edit or Delete. Otherwise it falls back to the sign-off record's
        /// test-depot columns.
        /// </summary>
        private void UpLoadData()
        {
            try
            {
                // Save is the default mode; only a loaded roster trip changes it, and
                // btnTesting_Click branches on this text.
                btnTesting.Text = "Save";
                RALBERO.Recordset rsLoopOvt = new RALBERO.Recordset();
                // GetLoadSignOFF fills the recordset passed by ref; SIGN_OFF_DUTY_NO and the
                // SIGN_OFF_TEST_DEPO_* columns are read from it below.
                cn.GetLoadSignOFF(ref rsLoopOvt);
                if (!rsLoopOvt.EOF)
                {
                    // The cast requires the column to come back as a string; an empty duty number
                    // becomes "0" so the later queries still get a value.
                    DutyNo = (string) rsLoopOvt["SIGN_OFF_DUTY_NO"];
                    if (string.IsNullOrEmpty(DutyNo)) DutyNo = "0";
                    if (Globals.UploadFlag == "1")
                    {
                        RALBERO.Recordset RS = new RALBERO.Recordset();

                        IsNetworkAvailable = cn.GetIsNetworkAvailable_single(Globals.SiteURL);
                        if (Globals.MODE == false)
                        {
                            // Access form: FORMAT pads RTD_TIME to four digits and & joins its
                            // first two and last two characters, so a stored 930 reads "0930" and
                            // becomes "09:30"; the date literal is wrapped in #.
                            string sqlSTR = " select  RTD_LOC_CODE,RTD_TRIP_KM,RTD_TRIP_REM,FORMAT( RTD_DATE,'yyyy-MM-dd')as DUTY_DATE ," +
                              "  LEFT(FORMAT( RTD_TIME,'0000')   ,2) & ':' & RIGHT(RTD_TIME,2) as Loc_time from TO_ROSTER_DETAIL   " +
                              " where  RTD_DATE = #" + Globals.RTD_DATE + "#" +
                              "  and RTD_EMPLOYEE_CODE  = '" + Globals.LoggedInEmployee + "' and RTD_DUTYNO='" + Globals.RTD_DUTYNO + "' and   " +
                              " RTD_TRIPNO = '" + Globals.RTD_TRIPNO + "' and RTD_FLAG in(8, 9) and RTD_TRIP_TYPE = '" + Globals.RTD_TRIP_TYPE + "' " +
                              "  order by RTD_DATE,RTD_DUTYNO, RTD_TRIPNO , RTD_SRNO ";
                            DAL_PRILEREN.FireAccess_Off(sqlSTR, ref RS, ref ErrFlag, ref ErrDesc);
                        }
                        else
                        {
                            // MySQL form of the same query: LPAD to four characters does the
                            // padding and CONCAT does the joining, giving the same "HH:mm" text
                            // and a yyyy-MM-dd DUTY_DATE. Ordering by RTD_SRNO puts the trip's
                            // rows in sequence, which the reads below rely on.
                            string sqlSTR = " select  RTD_LOC_CODE,RTD_TRIP_KM,RTD_TRIP_REM,DATE_FORMAT( RTD_DATE,'%Y-%m-%d')as DUTY_DATE ," +
                                    " CONCAT( LEFT(LPAD( RTD_TIME,4,'0')   ,2) , ':' , RIGHT(RTD_TIME,2))as Loc_time from TO_ROSTER_DETAIL   " +
                                    " where  RTD_DATE = '" + Globals.RTD_DATE + "' " +
                                    "  and RTD_EMPLOYEE_CODE  = '" + Globals.LoggedInEmployee + "' and RTD_DUTYNO='" + Globals.RTD_DUTYNO + "' and   " +
                                    " RTD_TRIPNO = '" + Globals.RTD_TRIPNO + "' and RTD_FLAG in(8, 9) and RTD_TRIP_TYPE = '" + Globals.RTD_TRIP_TYPE + "' " +
                                    "  order by RTD_DATE,RTD_DUTYNO, RTD_TRIPNO , RTD_SRNO ";
                            // This branch reads through GetData rather than Execute_SQL.
                            cn.GetData(sqlSTR, ref RS, ref ErrFlag, ref ErrDesc);
                        }


                        // ErrFlag 9 and any other nonzero value give different messages; both stop
                        // loading, keep Save mode and skip the sign-off fallback below.
                        if (ErrFlag != 0)
                        {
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
                        // Reads two rows in order: the first gives the date, location and start
                        // time; after MoveNext the second gives the end time, kilometres and
                        // remark. Rows at 0930 and 1045 show as 09:30 and 10:45. The location is
                        // set from both rows, so the second row's code is the one left selected.
                        if (!RS.EOF)
                        {
                            txtDate.Text = (string) RS["DUTY_DATE"];
                            cmbLoc.SelectedValue =  RS["RTD_LOC_CODE"];
                            txtStrDate.Text = (string) RS["Loc_time"];
                            RS.MoveNext();
                            cmbLoc.SelectedValue =  RS["RTD_LOC_CODE"];
                            TxtEndtime.Text =(string) RS["Loc_time"];
                            txtKm.Text = RS["RTD_TRIP_KM"].ToString();
                            txtRem.Text =(string) RS["RTD_TRIP_REM"];

                            // RTD_FLAG picks the button mode; any value other than "8" or "9"
                            // keeps Save.
                            if (Globals.RTD_FLAG  == "8")
                            {
                                btnTesting.Text = "Edit";
                            }
                            if (Globals.RTD_FLAG == "9")
                            {
                                btnTesting.Text = "Delete";
                            }
                            // A loaded roster trip clears the existing-trip block and returns
                            // before the sign-off columns are read.
                            lblexitmsg.Text = "";
                            chkExit = 0;
                            return;
                        }
                    }
                }
                // A null or empty SIGN_OFF_TEST_DEPO counts as "0"; any other value means a
                // test-depot trip is already stored on the sign-off record.
                if ((string.IsNullOrEmpty((string) rsLoopOvt["SIGN_OFF_TEST_DEPO"]) ? "0" : rsLoopOvt["SIGN_OFF_TEST_DEPO"].ToString())
                    != "0")
                {
                    chkExit = 1;
                    txtDate.Text = (string) rsLoopOvt["SIGN_OFF_TEST_DEPO_DATE"];
                    cmbLoc.SelectedValue = rsLoopOvt["SIGN_OFF_TEST_DEPO_LOC"].ToString();
                    // Stored times are expected as HH:mm:ss and are cut to HH:mm for the pickers,
                    // so "14:05:00" shows as "14:05"; any other form makes ParseExact throw, and
                    // the catch shows the message.
                    txtStrDate.Text = DateTime.ParseExact((string) rsLoopOvt["SIGN_OFF_TEST_DEPO_STR_TIME"],
                      "HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture).ToString("HH:mm");
                    TxtEndtime.Text = DateTime.ParseExact((string) rsLoopOvt["SIGN_OFF_TEST_DEPO_END_TIME"],
                      "HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture).ToString("HH:mm");
                    txtRem.Text = (string) rsLoopOvt["SIGN_OFF_TEST_DEPO_REM"];
                    // The round trip through int drops leading zeros, so "045" shows as "45".
                    txtKm.Text = Convert.ToInt32(rsLoopOvt["SIGN_OFF_TEST_DEPO_KM"].ToString()).ToString();
                    // The stored trip is shown, but chkExit stays 1, so it must be removed before
                    // a new one can be saved.
                    lblexitmsg.Text = "Testing in depot trip already insert. please remove then create new trip";
                }
                else
                {
                    chkExit = 0;
                    lblexitmsg.Text = "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Runs the whole save: validation, then removal of the stored trip for Edit or Delete,
        /// then ID and number allocation, duplicate and overlap checks, two roster inserts and the
        /// sign-off update. Each step checks ErrFlag and returns when it is set, so a failure after
        /// the first insert leaves that row in the table.
        /// </summary>
        private void btnTesting_Click(object sender, EventArgs e)
        {
            try
            {
                // Disabled and LawnGreen while running so it can't be pressed twice; most exits
                // below restore the enabled blue state.
                btnTesting.Enabled = false;
                btnTesting.BackColor = System.Drawing.Color.LawnGreen;
                // SelectedItem is null when BindLocation bound no list.
                if (cmbLoc.SelectedItem == null)
                {

                    MsgBox.Show_Hide("Enter valid  location ");
                    return;
                }
                // A stored test-depot trip blocks the save before any other field is looked at.
                if (chkExit == 1)
                {
                    btnTesting.Enabled = true;
                    btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                    MsgBox.Show_Hide("Only 1 trip allowed in depot that already inserted. please remove then add new trip");
                    return;
                }
                // Value "0" is the placeholder row added in BindLocation.
                if (cmbLoc.SelectedValue.ToString() == "0")
                {
                    btnTesting.Enabled = true;
                    btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                    MsgBox.Show_Hide("Please select location");
                    return;
                }
                if (string.IsNullOrEmpty(txtKm.Text.Trim()))
                {
                    btnTesting.Enabled = true;
                    btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                    MsgBox.Show_Hide("Please enter kilometer");
                    return;
                }
                // The length of the int's text caps the figure at three digits: "999" passes and
                // "1000" fails, while leading zeros are ignored, so "0050" counts as 50.
                if (Convert.ToInt32(txtKm.Text).ToString().Length > 3)
                {
                    btnTesting.Enabled = true;
                    btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                    MsgBox.Show_Hide("Not more then 999 km");
                    return;
                }
                string number = txtKm.Text;
                // True only when every character is 0 to 9; an empty string would also give true,
                // but the empty check above has already excluded it.
                bool result = !number.Any(ch => ch < '0' || ch > '9');
                if (result == false)
                {
                    btnTesting.Enabled = true;
                    btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                    MsgBox.Show_Hide("Please enter only numeric digit ");
                    return;
                }
                string trainNoText = txtTrainNo.Text.Trim();
                // The train number must be non-empty and all digits after trimming because it is
                // written into the insert without quotes.
                if (string.IsNullOrEmpty(trainNoText) || trainNoText.Any(ch => ch < '0' || ch > '9'))
                {
                    btnTesting.Enabled = true;
                    btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                    MsgBox.Show_Hide("Please enter valid train no");
                    return;
                }

                int DeptExist = 0;
                string EntryRem;
                string TrainNo;
                double Tkm = 0;

                // txtDate must be in dd-MM-yyyy form and both pickers' text in HH:mm, or
                // ParseExact throws into the catch. Times parsed this way all carry today's date,
                // so comparing them compares time of day only.
                DateTime TrDate = DateTime.ParseExact(txtDate.Text, "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture); 
                DateTime StrDepTime = DateTime.ParseExact(txtStrDate.Text, "HH:mm", System.Globalization.CultureInfo.InvariantCulture);
                DateTime EndDepTime = DateTime.ParseExact(TxtEndtime.Text, "HH:mm", System.Globalization.CultureInfo.InvariantCulture);

                // TrainNo holds the selected location code, not the txtTrainNo text; it is written
                // to SIGN_OFF_TEST_DEPO_LOC.
                TrainNo = cmbLoc.SelectedValue.ToString();
                // Two escaped copies of the remark: EntryRem doubles single quotes for the
                // Access-style statements, and EntryRemMySql uses MySqlHelper.EscapeString for the
                // MySQL ones, so "driver's" becomes "driver''s" or "driver\'s".
                EntryRem = txtRem.Text.Replace("'", "''");
                string EntryRemMySql = MySqlHelper.EscapeString(txtRem.Text);
                // The kilometre text is known to be digits only, so this is a whole number and
                // Tkm.ToString() writes it without decimals.
                Tkm = Convert.ToDouble(txtKm.Text);
                // Equal text is caught before the ordering test, e.g. start and end both "09:30";
                // start "10:00" with end "09:00" is caught by the next test.
                if (txtStrDate.Text.Trim() == TxtEndtime.Text.Trim())
                {
                    btnTesting.Enabled = true;
                    btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                    MsgBox.Show_Hide("Same time not allowed");
                    return;
                }
                if (StrDepTime > EndDepTime)
                {
                    btnTesting.Enabled = true;
                    btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                    MsgBox.Show_Hide("Start time should not greater then end time");
                    return;
                }



                // These are filled by the MAX queries below; for Edit or Delete, RTdTripNo first
                // takes the loaded trip's number.
                string RtdID = "", RTdTripNo = "", RtdSrNo = "";
                // TripDate is kept apart from CrDate so that CrDate can be set back to it before
                // the insert queries.
                DateTime TripDate = DateTime.ParseExact(txtDate.Text, "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                string SQLStr = "";
                string LocType = "";
                string LocStartTime = "";
                string LocStartCode = "";
                string LocEndTime = "";
                string LocEndCode = "";

                // Edit and Delete both remove the stored trip's rows first; Edit then continues
                // into the insert path and writes the trip again with the new values, under a trip
                // number recomputed from MAX(RTD_TRIPNO).
                if (btnTesting.Text == "Edit" || btnTesting.Text == "Delete")
                {
                    // CrDate becomes the loaded trip's date; the delete and the sign-off reset
                    // below filter on it.
                    CrDate = DateTime.ParseExact(txtDate.Text, "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture); 

                    RTdTripNo = Globals.RTD_TRIPNO;
                    // An edit is checked against the other trips before the stored trip is
                    // removed, so a rejected edit keeps it.
                    if (btnTesting.Text == "Edit")
                    {
                        // RTD_TRIPNO <> leaves the trip itself out, and any other row of this
                        // duty, employee and date whose RTD_TIME lies in the new range matches,
                        // e.g. 0930 to 1045 is rejected when another trip has a row at 1000.
                        RALBERO.Recordset Rs_Chk = new RALBERO.Recordset();
                        if (Globals.MODE == false)
                        {
                            // The Access form doubles single quotes in the duty number and
                            // employee code; the MySQL form below escapes them with MySqlHelper.
                            SQLStr = "SELECT RTD_DUTYNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo.Replace("'", "''") + "' and RTD_EMPLOYEE_CODE = '" + Globals.LoggedInEmployee.Replace("'", "''") + "' and RTD_DATE = #" + CrDate.ToString("yyyy-MM-dd") + "#  and RTD_TRIPNO <> " + RTdTripNo + " and  RTD_TIME between " + StrDepTime.ToString("HHmm") + " and  " + EndDepTime.ToString("HHmm") + " ";
                            DAL_PRILEREN.FireAccess_Off(SQLStr, ref Rs_Chk, ref ErrFlag, ref ErrDesc);
                        }
                        else
                        {
                            SQLStr = "SELECT RTD_DUTYNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + MySqlHelper.EscapeString(DutyNo) + "' and RTD_EMPLOYEE_CODE = '" + MySqlHelper.EscapeString(Globals.LoggedInEmployee) + "' and RTD_DATE = '" + CrDate.ToString("yyyy-MM-dd") + "'  and RTD_TRIPNO <> " + RTdTripNo + " and  RTD_TIME between '" + StrDepTime.ToString("HHmm") + "' and  '" + EndDepTime.ToString("HHmm") + "' ";
                            DAL_PRILEREN.Execute_SQL(SQLStr, ref Rs_Chk, ref ErrFlag, ref ErrDesc);
                        }
                        // Either a query error or any matching row stops the edit, showing ErrDesc
                        // or the overlap message.
                        if (ErrFlag != 0 || !Rs_Chk.EOF)
                        {
                            btnTesting.Enabled = true;
                            btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                            MsgBox.Show_Hide(ErrFlag != 0 ? ErrDesc : "Selected trip time already exist");
                            return;
                        }
                    }
                    IsNetworkAvailable = cn.GetIsNetworkAvailable_single(Globals.SiteURL);
                    if (Globals.MODE == false)
                    {
                        // Deletes every row of the loaded trip; DeptExist is set by the call and
                        // tested for > 0 below.
                        SQLStr = "  Delete From TO_ROSTER_DETAIL where RTD_EMPLOYEE_CODE = '" + Globals.LoggedInEmployee + "'"
                            + " and RTD_DUTYNO = '" + Globals.RTD_DUTYNO + "' and RTD_TRIP_TYPE = " + Globals.RTD_TRIP_TYPE + " and RTD_TRIPNO = " + RTdTripNo + " "
                            + " and RTD_DATE =   #" + CrDate.ToString("yyyy-MM-dd") + "#";
                        DAL_PRILEREN.FireAccess_Off(SQLStr, ref DeptExist, ref ErrFlag, ref ErrDesc);
                    }
                    else
                    {
                        SQLStr = "  Delete From TO_ROSTER_DETAIL where RTD_EMPLOYEE_CODE = '" + Globals.LoggedInEmployee + "'" +
                            " and RTD_DUTYNO = '" + Globals.RTD_DUTYNO + "' and RTD_TRIP_TYPE = " + Globals.RTD_TRIP_TYPE + " and RTD_TRIPNO = " + RTdTripNo + " " +
                            " and RTD_DATE =   '" + CrDate.ToString("yyyy-MM-dd") + "'";
                        DAL_PRILEREN.Update_SQL(SQLStr, ref DeptExist, ref ErrFlag, ref ErrDesc);
                    }

                    if (ErrFlag != 0)
                    {
                        btnTesting.Enabled = true;
                        btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                        MsgBox.Show_Hide(ErrDesc);
                        return;
                    }
                    // The sign-off record's test-depot data is reset only when rows were deleted:
                    // flag 0, date 1900-01-01, zero kilometres and location, '00:00' times and an
                    // empty remark. The update reuses DeptExist, so from here on it holds the
                    // result of the sign-off update.
                    if (DeptExist > 0)
                    {
                        IsNetworkAvailable = cn.GetIsNetworkAvailable_single(Globals.SiteURL);
                        if (Globals.MODE == false)
                        {
                            SqlQry = "  update SIGN_OFF_DETAIL set SIGN_OFF_TEST_DEPO = 0,  SIGN_OFF_TEST_DEPO_DATE = #1900-01-01#," +
                                     " SIGN_OFF_TEST_DEPO_KM= 0, SIGN_OFF_TEST_DEPO_LOC= 0, SIGN_OFF_TEST_DEPO_STR_TIME= '00:00', SIGN_OFF_TEST_DEPO_END_TIME= '00:00', SIGN_OFF_TEST_DEPO_REM= ''  " +
                                     " where SIGN_OFF_LINE_NO = " + Globals.Line_Code.ToString() + " and SIGN_OFF_EMP_CODE = '" + Globals.LoggedInEmployee + "' " +
                                     " and SIGN_OFF_DATE =   #" + CrDate.ToString("yyyy-MM-dd") + "#";
                            DAL_PRILEREN.FireAccess_Off(SqlQry, ref DeptExist, ref ErrFlag, ref ErrDesc);
                        }
                        else
                        {
                            SqlQry = "  update SIGN_OFF_DETAIL set SIGN_OFF_TEST_DEPO = 0,  SIGN_OFF_TEST_DEPO_DATE = '1900-01-01'," +
                                     " SIGN_OFF_TEST_DEPO_KM= 0, SIGN_OFF_TEST_DEPO_LOC= 0, SIGN_OFF_TEST_DEPO_STR_TIME= '00:00', SIGN_OFF_TEST_DEPO_END_TIME= '00:00', SIGN_OFF_TEST_DEPO_REM= ''  " +
                                     " where SIGN_OFF_LINE_NO = " + Globals.Line_Code.ToString() + " and SIGN_OFF_EMP_CODE = '" + Globals.LoggedInEmployee + "' " +
                                     " and SIGN_OFF_DATE =   '" + CrDate.ToString("yyyy-MM-dd") + "'";
                            DAL_PRILEREN.Update_SQL(SqlQry, ref DeptExist, ref ErrFlag, ref ErrDesc);
                        }

                      
                        if (ErrFlag != 0)
                        {
                            btnTesting.Enabled = true;
                            btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                            ErrFlag = 1;
                            MsgBox.Show_Hide(ErrDesc);
                            return;
                        }
                     
                       
                    }
                    // For Delete, the work ends here when DeptExist, now set by the sign-off
                    // update, is above 0; otherwise execution continues into the insert path
                    // below.
                    if (btnTesting.Text == "Delete")
                    {
                        if (DeptExist > 0)
                        {
                            MsgBox.Show_Hide(" Trip Deleted ");
                            btnTesting.Enabled = true;
                            btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                            Common.StopOSK();
                            // Application.OpenForms is indexed by form name and yields null when
                            // no such form is open, so this step expects SignOffHome to be open;
                            // the cast gives access to its public controls.
                            SignOffHome ObjSignOffHome = (SignOffHome)Application.OpenForms["SignOffHome"];
                            ObjSignOffHome.BtnDeviation.ForeColor = Color.Orange;

                            ObjSignOffHome.chkDevia.Checked = true;
                            ObjSignOffHome.pnlTesTr.Visible = false;
                            // panel2 is emptied before the new page is added so only FrmDeviation
                            // shows there.
                            ObjSignOffHome.panel2.Controls.Clear();
                            FrmDeviation frm = new FrmDeviation();

                            frm.MdiParent = this.MdiParent;
                            frm.Dock = DockStyle.Fill;
                            frm.StartPosition = FormStartPosition.Manual;
                            frm.Location = new System.Drawing.Point(306, 265);

                            // TopLevel must be false before a Form can be added to another
                            // control's Controls collection; WinForms throws otherwise.
                            frm.TopLevel = false;
                            frm.TopMost = true;
                            frm.FormBorderStyle = FormBorderStyle.None;
                            ObjSignOffHome.panel2.Controls.Add(frm);
                            frm.Show();
                            // Start_Time on SignOffHome is set to now when the new page is shown.
                            ObjSignOffHome.Start_Time = System.DateTime.Now;
                            // Close and Dispose end this form, and the return skips the insert
                            // path.
                            Close();
                            Dispose();
                            return;
                        }
                    }

                }
                // From here the trip is written, for Save and for an Edit whose old rows have been
                // handled above.
                RALBERO.Recordset rs = new RALBERO.Recordset();


                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(Globals.SiteURL);
                if (Globals.MODE == false)
                {
                    // The Access form reads the raw MAX and adds 1 in code, treating an empty
                    // result as 0; the MySQL form does IFNULL(...)+1 in SQL. Either way a highest
                    // RTD_ID of 41 gives 42, and an empty table gives 1.
                    SQLStr = "SELECT MAX(RTD_ID) AS RTDID FROM TO_ROSTER_DETAIL";
                    DAL_PRILEREN.FireAccess_Off(SQLStr, ref rs, ref ErrFlag, ref ErrDesc);
                    // A failed query or an empty recordset stops the save before any row is
                    // written.
                    if (ErrFlag != 0 || rs.EOF)
                    {
                        btnTesting.Enabled = true;
                        btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                        MsgBox.Show_Hide("Error in max id found");
                        return;
                    }
                    if (!rs.EOF)
                    {
                        RtdID = (Convert.ToInt32(string.IsNullOrEmpty((string)rs["RTDID"]) ? "0" : (string)rs["RTDID"]) + 1).ToString();
                    }
                    else
                        RtdID = "1";
                }
                else
                {
                    SQLStr = "SELECT IFNULL(MAX(RTD_ID),0)+1 AS RTDID FROM TO_ROSTER_DETAIL";
                    DAL_PRILEREN.Execute_SQL(SQLStr, ref rs, ref ErrFlag, ref ErrDesc);
                    if (ErrFlag != 0 || rs.EOF)
                    {
                        btnTesting.Enabled = true;
                        btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                        MsgBox.Show_Hide("Error in max id found");
                        return;
                    }
                    if (!rs.EOF)
                        RtdID = (string)rs["RTDID"];
                }







                rs = new RALBERO.Recordset();
                // CrDate is set to the trip date so every query and insert below uses the date
                // from txtDate.
                CrDate = TripDate;

                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(Globals.SiteURL);
                if (Globals.MODE == false)
                {
                    // Next trip number for this duty, roster number, employee and date, again MAX
                    // plus 1; a day holding trips 1 and 2 yields 3.
                    SQLStr = "SELECT MAX(RTD_TRIPNO) AS RTDTRIPNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo + "' and RTD_ROSNO =" + Globals.RT_ROSNO + " and RTD_EMPLOYEE_CODE = '" + Globals.LoggedInEmployee + "' and RTD_DATE = #" + CrDate.ToString("yyyy-MM-dd") + "#";
                    DAL_PRILEREN.FireAccess_Off(SQLStr, ref rs, ref ErrFlag, ref ErrDesc);
                    if (ErrFlag != 0 || rs.EOF)
                    {
                        btnTesting.Enabled = true;
                        btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                        MsgBox.Show_Hide("Error in max trip found");
                        return;
                    }
                    if (!rs.EOF)
                    {
                        RTdTripNo = (Convert.ToInt32(string.IsNullOrEmpty((string)rs["RTDTRIPNO"]) ? "0" : (string)rs["RTDTRIPNO"]) + 1).ToString();
                    }
                    else
                        RTdTripNo = "1";
                }
                else
                {
                    SQLStr = "SELECT IFNULL(MAX(RTD_TRIPNO),0)+1 AS RTDTRIPNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo + "' and RTD_ROSNO =" + Globals.RT_ROSNO + " and RTD_EMPLOYEE_CODE = '" + Globals.LoggedInEmployee + "' and RTD_DATE = '" + CrDate.ToString("yyyy-MM-dd") + "'";
                    DAL_PRILEREN.Execute_SQL(SQLStr, ref rs, ref ErrFlag, ref ErrDesc);
                    if ((ErrFlag != 0) || (rs.EOF))
                    {
                        btnTesting.Enabled = true;
                        btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                        MsgBox.Show_Hide("Error in max trip found");
                        return;
                    }
                    RTdTripNo = rs["RTDTRIPNO"].ToString();


                }




                rs = new RALBERO.Recordset();

                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(Globals.SiteURL);
                if (Globals.MODE == false)
                {
                    // Serial number within the new trip; the trip number was just derived as one
                    // above the highest under the same filters, so no row carries it yet and this
                    // gives 1.
                    SQLStr = "SELECT MAX(RTD_SRNO) AS RTDSRNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo + "' and RTD_ROSNO =" + Globals.RT_ROSNO + " and RTD_EMPLOYEE_CODE = '" + Globals.LoggedInEmployee + "' and RTD_DATE = #" + CrDate.ToString("yyyy-MM-dd") + "# and RTD_TRIPNO = " + RTdTripNo;
                    DAL_PRILEREN.FireAccess_Off(SQLStr, ref rs, ref ErrFlag, ref ErrDesc);
                    if (ErrFlag != 0 || rs.EOF)
                    {
                        btnTesting.Enabled = true;
                        btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                        MsgBox.Show_Hide("Error in max trip found");
                        return;
                    }

                    if (!rs.EOF)
                    {
                        RtdSrNo = (Convert.ToInt32(string.IsNullOrEmpty((string)rs["RTDSRNO"]) ? "0" : (string)rs["RTDSRNO"]) + 1).ToString();
                    }
                    else
                        RtdSrNo = "1";
                }
                else
                {
                    SQLStr = "SELECT IFNULL(MAX(RTD_SRNO),0)+1 AS RTDSRNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo + "' and RTD_ROSNO =" + Globals.RT_ROSNO + " and RTD_EMPLOYEE_CODE = '" + Globals.LoggedInEmployee + "' and RTD_DATE = '" + CrDate.ToString("yyyy-MM-dd") + "' and RTD_TRIPNO = '" + RTdTripNo + "'";
                    DAL_PRILEREN.Execute_SQL(SQLStr, ref rs, ref ErrFlag, ref ErrDesc);
                    if ((ErrFlag != 0) || (rs.EOF))
                    {
                        btnTesting.Enabled = true;
                        btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                        MsgBox.Show_Hide("Error in max sr no. found");
                        return;
                    }
                    RtdSrNo = rs["RTDSRNO"].ToString();
                }




                // Start and end rows share the selected location and differ only in time; HHmm
                // formatting turns 09:30 into "0930", the form the RTD_TIME filters and inserts
                // use.
                LocType = Globals.Location_Type_Code.ToString();
                LocStartTime = StrDepTime.ToString("HHmm");
                LocStartCode = cmbLoc.SelectedValue.ToString();
                LocEndTime = EndDepTime.ToString("HHmm");
                LocEndCode = cmbLoc.SelectedValue.ToString();
               



                rs = new RALBERO.Recordset();

                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(Globals.SiteURL);
                if (Globals.MODE == false)
                {
                    // Rejects the save when a row of this duty, roster number, employee and date
                    // already has the same location and start time.
                    SQLStr = "SELECT RTD_DUTYNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo + "' and RTD_ROSNO =" + Globals.RT_ROSNO + "  and RTD_EMPLOYEE_CODE = '" + Globals.LoggedInEmployee + "' and RTD_DATE = #" + CrDate.ToString("yyyy-MM-dd") + "#  and RTD_LOC_CODE = " + LocStartCode + " and RTD_TIME = " + LocStartTime + " ";
                    DAL_PRILEREN.FireAccess_Off(SQLStr, ref rs, ref ErrFlag, ref ErrDesc);
                }
                else
                {
                    SQLStr = "SELECT RTD_DUTYNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo + "' and RTD_ROSNO =" + Globals.RT_ROSNO + "  and RTD_EMPLOYEE_CODE = '" + Globals.LoggedInEmployee + "' and RTD_DATE = '" + CrDate.ToString("yyyy-MM-dd") + "'  and RTD_LOC_CODE = " + LocStartCode + " and RTD_TIME = '" + LocStartTime + "' ";
                    DAL_PRILEREN.Execute_SQL(SQLStr, ref rs, ref ErrFlag, ref ErrDesc);
                }


                // Query errors in these checks go to the WinForms MessageBox, not to MsgBox.
                if (ErrFlag != 0)
                {
                    btnTesting.Enabled = true;
                    btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                    MessageBox.Show(ErrDesc);
                    return;
                }

                if (!rs.EOF)
                {
                    btnTesting.Enabled = true;
                    btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                    MsgBox.Show_Hide("Trip start location and time already exist");
                    return;
                }



                rs = new RALBERO.Recordset();

                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(Globals.SiteURL);
                if (Globals.MODE == false)
                {
                    // The same test for the end time at the same location.
                    SQLStr = "SELECT RTD_DUTYNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo + "' and RTD_ROSNO =" + Globals.RT_ROSNO + "  and RTD_EMPLOYEE_CODE = '" + Globals.LoggedInEmployee + "' and RTD_DATE = #" + CrDate.ToString("yyyy-MM-dd") + "#  and RTD_LOC_CODE = " + LocEndCode + " and RTD_TIME = " + LocEndTime + " ";
                    DAL_PRILEREN.FireAccess_Off(SQLStr, ref rs, ref ErrFlag, ref ErrDesc);
                }
                else
                {
                    SQLStr = "SELECT RTD_DUTYNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo + "' and RTD_ROSNO =" + Globals.RT_ROSNO + "  and RTD_EMPLOYEE_CODE = '" + Globals.LoggedInEmployee + "' and RTD_DATE = '" + CrDate.ToString("yyyy-MM-dd") + "'  and RTD_LOC_CODE = " + LocEndCode + " and RTD_TIME = '" + LocEndTime + "' ";
                    DAL_PRILEREN.Execute_SQL(SQLStr, ref rs, ref ErrFlag, ref ErrDesc);
                }

                if (ErrFlag != 0)
                {
                    btnTesting.Enabled = true;
                    btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                    MessageBox.Show(ErrDesc);
                    return;
                }


                if (!rs.EOF)
                {
                    btnTesting.Enabled = true;
                    btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                    MsgBox.Show_Hide("Trip end location and time already exist");
                    return;
                } 
                rs = new RALBERO.Recordset();

                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(Globals.SiteURL);
                if (Globals.MODE == false)
                {
                    // Overlap test over the whole new range without the roster-number filter: any
                    // row of this duty, employee and date with RTD_TIME from start to end
                    // inclusive blocks the save. The MySQL form compares quoted four-digit
                    // strings, which sort like the times because both are zero-padded. For Edit,
                    // the stored trip's rows were deleted above and cannot match.
                    SQLStr = "SELECT RTD_DUTYNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo + "' and RTD_EMPLOYEE_CODE = '" + Globals.LoggedInEmployee + "' and RTD_DATE = #" + CrDate.ToString("yyyy-MM-dd") + "#  and  RTD_TIME between " + LocStartTime + " and  " + LocEndTime + " ";
                    DAL_PRILEREN.FireAccess_Off(SQLStr, ref rs, ref ErrFlag, ref ErrDesc);
                }
                else
                {
                    SQLStr = "SELECT RTD_DUTYNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo + "' and RTD_EMPLOYEE_CODE = '" + Globals.LoggedInEmployee + "' and RTD_DATE = '" + CrDate.ToString("yyyy-MM-dd") + "'  and  RTD_TIME between '" + LocStartTime + "' and  '" + LocEndTime + "' ";
                    DAL_PRILEREN.Execute_SQL(SQLStr, ref rs, ref ErrFlag, ref ErrDesc);
                }


                if (ErrFlag != 0)
                {
                    btnTesting.Enabled = true;
                    btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                    MessageBox.Show(ErrDesc);
                    return;
                }


                if (!rs.EOF)
                {
                    btnTesting.Enabled = true;
                    btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                    MsgBox.Show_Hide("Selected trip time already exist");
                    return;
                }

                // This result, not MODE, picks the insert branch: false writes the row only
                // through FireAccess_Off with 0,0 in the last two columns; true writes it through
                // FireAccess_Off with 1,1 and then again through FireSql_On_Online.
                IsNetworkAvailable = cn.GetIsNetworkAvailableByOnlyapi(Globals.SiteURL);
                if(IsNetworkAvailable == false)
                {
                    SqlQry = " INSERT INTO TO_ROSTER_DETAIL(RTD_ID,RTD_DUTYNO,RTD_TRIPNO,RTD_EMPLOYEE_CODE,RTD_SRNO,RTD_LOC_TYPE,RTD_LOC_CODE," +
                                " RTD_TIME,RTD_TRIP_TYPE,RTD_DATE, RTD_OPRLOG,RTD_FLAG, RTD_TRIP_KM,RTD_TRIP_REM,RTD_ROSNO,RTD_TRAIN_NO, LOCAL_TO_SERVER,TRANS_MODE) " +
                                " VALUES ('" + RtdID + "','" + DutyNo + "','" + RTdTripNo + "','" + Globals.LoggedInEmployee + "','" + RtdSrNo +
                                "' ,'" + LocType + "'," + LocStartCode + ",'" + LocStartTime + "',4,#" + CrDate.ToString("yyyy-MM-dd") + "#,'" + operator_log + "',1," +
                                "  " + Tkm.ToString() + ", '" + EntryRem + "' ," + Globals.RT_ROSNO + "," + txtTrainNo.Text + ",0,0)";

                    DAL_PRILEREN.FireAccess_Off(SqlQry, ref DeptExist, ref ErrFlag, ref ErrDesc);
                }
                else
                {
                    SqlQry = " INSERT INTO TO_ROSTER_DETAIL(RTD_ID,RTD_DUTYNO,RTD_TRIPNO,RTD_EMPLOYEE_CODE,RTD_SRNO,RTD_LOC_TYPE,RTD_LOC_CODE," +
                                    " RTD_TIME,RTD_TRIP_TYPE,RTD_DATE, RTD_OPRLOG,RTD_FLAG, RTD_TRIP_KM,RTD_TRIP_REM,RTD_ROSNO,RTD_TRAIN_NO, LOCAL_TO_SERVER,TRANS_MODE) " +
                                    " VALUES ('" + RtdID + "','" + DutyNo + "','" + RTdTripNo + "','" + Globals.LoggedInEmployee + "','" + RtdSrNo +
                                    "' ,'" + LocType + "'," + LocStartCode + ",'" + LocStartTime + "',4,#" + CrDate.ToString("yyyy-MM-dd") + "#,'" + operator_log + "',1," +
                                    "  " + Tkm.ToString() + ", '" + EntryRem + "' ," + Globals.RT_ROSNO + "," + txtTrainNo.Text + ",1,1)";

                    // Both calls write the same row: the first keeps the # date and the
                    // doubled-quote remark, the second uses a quoted date and the MySQL-escaped
                    // remark. ErrFlag and DeptExist from the second call replace those from the
                    // first, so the checks below see the online result.
                    DAL_PRILEREN.FireAccess_Off(SqlQry, ref DeptExist, ref ErrFlag, ref ErrDesc);

                    SqlQry = " INSERT INTO TO_ROSTER_DETAIL(RTD_ID,RTD_DUTYNO,RTD_TRIPNO,RTD_EMPLOYEE_CODE,RTD_SRNO,RTD_LOC_TYPE,RTD_LOC_CODE," +
                                    " RTD_TIME,RTD_TRIP_TYPE,RTD_DATE, RTD_OPRLOG,RTD_FLAG, RTD_TRIP_KM,RTD_TRIP_REM,RTD_ROSNO,RTD_TRAIN_NO, LOCAL_TO_SERVER,TRANS_MODE) " +
                                    " VALUES ('" + RtdID + "','" + DutyNo + "','" + RTdTripNo + "','" + Globals.LoggedInEmployee + "','" + RtdSrNo +
                                    "' ,'" + LocType + "'," + LocStartCode + ",'" + LocStartTime + "',4,'" + CrDate.ToString("yyyy-MM-dd") + "','" + operator_log + "',1," +
                                    "  " + Tkm.ToString() + ", '" + EntryRemMySql + "' ," + Globals.RT_ROSNO + "," + txtTrainNo.Text + ",1,1)";

                    DAL_PRILEREN.FireSql_On_Online(SqlQry, ref DeptExist, ref ErrFlag, ref ErrDesc);
                }


                
                if (ErrFlag != 0)
                {
                    MsgBox.Show_Hide(ErrDesc);
                    return;
                }

                // A positive DeptExist leads to the end row, which gets a fresh RTD_ID and the
                // next serial number, 2 when the start row took 1.
                if (DeptExist > 0)
                {

                    IsNetworkAvailable = cn.GetIsNetworkAvailable_single(Globals.SiteURL);
                    if (Globals.MODE == false)
                    {
                        SQLStr = "SELECT MAX(RTD_ID) AS RTDID FROM TO_ROSTER_DETAIL";
                        DAL_PRILEREN.FireAccess_Off(SQLStr, ref rs, ref ErrFlag, ref ErrDesc);
                        if (ErrFlag != 0 || rs.EOF)
                        {
                            btnTesting.Enabled = true;
                            btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                            MsgBox.Show_Hide("Error in max id found");
                            return;
                        }
                        if (!rs.EOF)
                        {
                            RtdID = (Convert.ToInt32(string.IsNullOrEmpty((string)rs["RTDID"]) ? "0" : (string)rs["RTDID"]) + 1).ToString();
                        }
                        else
                            RtdID = "1";
                    }
                    else
                    {
                        SQLStr = "SELECT IFNULL(MAX(RTD_ID),0)+1 AS RTDID FROM TO_ROSTER_DETAIL";
                        DAL_PRILEREN.Execute_SQL(SQLStr, ref rs, ref ErrFlag, ref ErrDesc);
                        if (ErrFlag != 0 || rs.EOF)
                        {
                            btnTesting.Enabled = true;
                            btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                            MsgBox.Show_Hide("Error in max id found");
                            return;
                        }
                        if (!rs.EOF)
                            RtdID = (string)rs["RTDID"];
                    }







                    rs = new RALBERO.Recordset();

                    IsNetworkAvailable = cn.GetIsNetworkAvailable_single(Globals.SiteURL);
                    if (Globals.MODE == false)
                    {
                        // MAX is taken again now that the start row exists, so the end row's
                        // serial follows it.
                        SQLStr = "SELECT MAX(RTD_SRNO) AS RTDSRNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo + "' and RTD_EMPLOYEE_CODE = '" + Globals.LoggedInEmployee + "' and RTD_DATE = #" + CrDate.ToString("yyyy-MM-dd") + "# and RTD_TRIPNO = " + RTdTripNo;
                        DAL_PRILEREN.FireAccess_Off(SQLStr, ref rs, ref ErrFlag, ref ErrDesc);
                        if (ErrFlag != 0 || rs.EOF)
                        {
                            btnTesting.Enabled = true;
                            btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                            MsgBox.Show_Hide("Error in max id found");
                            return;
                        }
                        if (!rs.EOF)
                        {
                            RtdSrNo = (Convert.ToInt32(string.IsNullOrEmpty((string)rs["RTDSRNO"]) ? "0" : (string)rs["RTDSRNO"]) + 1).ToString();
                        }
                        else
                            RtdSrNo = "1";
                    }
                    else
                    {
                        SQLStr = "SELECT IFNULL(MAX(RTD_SRNO),0)+1 AS RTDSRNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo + "' and RTD_EMPLOYEE_CODE = '" + Globals.LoggedInEmployee + "' and RTD_DATE = '" + CrDate.ToString("yyyy-MM-dd") + "' and RTD_TRIPNO = '" + RTdTripNo + "'";
                        DAL_PRILEREN.Execute_SQL(SQLStr, ref rs, ref ErrFlag, ref ErrDesc);
                        if (ErrFlag != 0 || rs.EOF)
                        {
                            btnTesting.Enabled = true;
                            btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                            MsgBox.Show_Hide("Error in max id found");
                            return;
                        }
                        RtdSrNo = rs["RTDSRNO"].ToString();
                    }

                    // Availability is tested again, so the end row can take a different branch
                    // from the start row.
                    IsNetworkAvailable = cn.GetIsNetworkAvailableByOnlyapi(Globals.SiteURL);
                    if (IsNetworkAvailable == false)
                    {
                        SqlQry = " INSERT INTO TO_ROSTER_DETAIL(RTD_ID,RTD_DUTYNO,RTD_TRIPNO,RTD_EMPLOYEE_CODE,RTD_SRNO,RTD_LOC_TYPE,RTD_LOC_CODE," +
                               " RTD_TIME,RTD_TRIP_TYPE,RTD_DATE, RTD_OPRLOG,RTD_FLAG, RTD_TRIP_KM,RTD_TRIP_REM,RTD_ROSNO,RTD_TRAIN_NO, LOCAL_TO_SERVER,TRANS_MODE) " +
                               " VALUES ('" + RtdID + "','" + DutyNo + "','" + RTdTripNo + "','" + Globals.LoggedInEmployee + "','" + RtdSrNo +
                               "' ,'" + LocType + "'," + LocEndCode + ",'" + LocEndTime + "',4,#" + CrDate.ToString("yyyy-MM-dd") + "#,'" + operator_log + "',1," +
                               "  " + Tkm.ToString() + ", '" + EntryRem + "'," + Globals.RT_ROSNO + "," + txtTrainNo.Text + ",0,0 )";
                        DAL_PRILEREN.FireAccess_Off(SqlQry, ref DeptExist, ref ErrFlag, ref ErrDesc);
                    }
                    else
                    {
                        SqlQry = " INSERT INTO TO_ROSTER_DETAIL(RTD_ID,RTD_DUTYNO,RTD_TRIPNO,RTD_EMPLOYEE_CODE,RTD_SRNO,RTD_LOC_TYPE,RTD_LOC_CODE," +
                               " RTD_TIME,RTD_TRIP_TYPE,RTD_DATE, RTD_OPRLOG,RTD_FLAG, RTD_TRIP_KM,RTD_TRIP_REM,RTD_ROSNO,RTD_TRAIN_NO, LOCAL_TO_SERVER,TRANS_MODE) " +
                               " VALUES ('" + RtdID + "','" + DutyNo + "','" + RTdTripNo + "','" + Globals.LoggedInEmployee + "','" + RtdSrNo +
                               "' ,'" + LocType + "'," + LocEndCode + ",'" + LocEndTime + "',4,#" + CrDate.ToString("yyyy-MM-dd") + "#,'" + operator_log + "',1," +
                               "  " + Tkm.ToString() + ", '" + EntryRem + "'," + Globals.RT_ROSNO + "," + txtTrainNo.Text + ",1,1 )";
                        DAL_PRILEREN.FireAccess_Off(SqlQry, ref DeptExist, ref ErrFlag, ref ErrDesc);

                        SqlQry = " INSERT INTO TO_ROSTER_DETAIL(RTD_ID,RTD_DUTYNO,RTD_TRIPNO,RTD_EMPLOYEE_CODE,RTD_SRNO,RTD_LOC_TYPE,RTD_LOC_CODE," +
                           " RTD_TIME,RTD_TRIP_TYPE,RTD_DATE, RTD_OPRLOG,RTD_FLAG, RTD_TRIP_KM,RTD_TRIP_REM,RTD_ROSNO,RTD_TRAIN_NO, LOCAL_TO_SERVER,TRANS_MODE) " +
                           " VALUES ('" + RtdID + "','" + DutyNo + "','" + RTdTripNo + "','" + Globals.LoggedInEmployee + "','" + RtdSrNo +
                           "' ,'" + LocType + "'," + LocEndCode + ",'" + LocEndTime + "',4,'" + CrDate.ToString("yyyy-MM-dd") + "','" + operator_log + "',1," +
                           "  " + Tkm.ToString() + ", '" + EntryRemMySql + "'," + Globals.RT_ROSNO + "," + txtTrainNo.Text + ",1,1 )";
                        DAL_PRILEREN.FireSql_On_Online(SqlQry, ref DeptExist, ref ErrFlag, ref ErrDesc);
                    }
                  
                    if (ErrFlag != 0)
                    {
                        btnTesting.Enabled = true;
                        btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                        MsgBox.Show_Hide(ErrDesc);
                        return;
                    }

                    // After both rows, the sign-off record is marked: flag 1, trip date,
                    // kilometres, location code, HH:mm times and remark, matched by line code,
                    // employee and CrDate. UpLoadData reads these same columns and blocks a second
                    // trip while the flag is set.
                    if (DeptExist > 0)
                    {

                        IsNetworkAvailable = cn.GetIsNetworkAvailable_single(Globals.SiteURL);
                       
                        if (Globals.MODE == false)
                        {
                            // The date written is TrDate while the record is matched on CrDate;
                            // both come from txtDate at this point.
                            SqlQry = "  update SIGN_OFF_DETAIL set SIGN_OFF_TEST_DEPO = 1, SIGN_OFF_TEST_DEPO_DATE = #" + TrDate.ToString("yyyy-MM-dd") + "#," +
                                   " SIGN_OFF_TEST_DEPO_KM= " + Tkm.ToString() + ", SIGN_OFF_TEST_DEPO_LOC= " + TrainNo + ", SIGN_OFF_TEST_DEPO_STR_TIME= '" + StrDepTime.ToString("HH:mm") + "', SIGN_OFF_TEST_DEPO_END_TIME= '" + EndDepTime.ToString("HH:mm") + "', SIGN_OFF_TEST_DEPO_REM= '" + EntryRem + "'  " +
                                   " where SIGN_OFF_LINE_NO = " + Globals.Line_Code.ToString() + " and SIGN_OFF_EMP_CODE = '" + Globals.LoggedInEmployee + "' " +
                                   " and SIGN_OFF_DATE =   #" + CrDate.ToString("yyyy-MM-dd") + "#";
                            DAL_PRILEREN.FireAccess_Off(SqlQry, ref DeptExist, ref ErrFlag, ref ErrDesc);
                        }
                        else
                        {
                            SqlQry = "  update SIGN_OFF_DETAIL set SIGN_OFF_TEST_DEPO = 1, SIGN_OFF_TEST_DEPO_DATE = '" + TrDate.ToString("yyyy-MM-dd") + "'," +
                                   " SIGN_OFF_TEST_DEPO_KM= " + Tkm.ToString() + ", SIGN_OFF_TEST_DEPO_LOC= " + TrainNo + ", SIGN_OFF_TEST_DEPO_STR_TIME= '" + StrDepTime.ToString("HH:mm") + "', SIGN_OFF_TEST_DEPO_END_TIME= '" + EndDepTime.ToString("HH:mm") + "', SIGN_OFF_TEST_DEPO_REM= '" + EntryRemMySql + "'  " +
                                   " where SIGN_OFF_LINE_NO = " + Globals.Line_Code.ToString() + " and SIGN_OFF_EMP_CODE = '" + Globals.LoggedInEmployee + "' " +
                                   " and SIGN_OFF_DATE =   '" + CrDate.ToString("yyyy-MM-dd") + "'";
                            DAL_PRILEREN.Update_SQL(SqlQry, ref DeptExist, ref ErrFlag, ref ErrDesc);
                        }

                       
                        if (ErrFlag != 0)
                        {
                            btnTesting.Enabled = true;
                            btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                            ErrFlag = 1;
                            MsgBox.Show_Hide(ErrDesc);
                            return;
                        }
                        // Only a positive result from the sign-off update leads to the success
                        // message and the hand-off to FrmDeviation; with 0 the form stays open.
                        if (DeptExist > 0)
                        {
                            MsgBox.Show_Hide(" Trip Inserted ");
                            btnTesting.Enabled = true;
                            btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                            Common.StopOSK();
                            // The same hand-off to SignOffHome's panel2 as after a Delete.
                            SignOffHome Obj = (SignOffHome)Application.OpenForms["SignOffHome"];
                              Obj.BtnDeviation.ForeColor = Color.Orange;
                              Obj.chkDevia.Checked = true;
                              Obj.pnlTesTr.Visible = false;
                              Obj.panel2.Controls.Clear();
                              FrmDeviation frm = new FrmDeviation();


                            frm.MdiParent = this.MdiParent;
                            frm.Dock = DockStyle.Fill;
                            frm.StartPosition = FormStartPosition.Manual;
                            frm.Location = new System.Drawing.Point(306, 265);

                            frm.TopLevel = false;
                            frm.TopMost = true;
                            frm.FormBorderStyle = FormBorderStyle.None;
                            Obj.panel2.Controls.Add(frm);
                            frm.Show();
                            Obj.Start_Time = System.DateTime.Now;
                            Close();
                            Dispose();
                        }
                    }
                }

                // Reached when a write reported no rows without an error, and also after the
                // insert success path, which does not return.
                btnTesting.Enabled = true;
                btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);

            }
            catch (Exception ex)
            {
                // Any exception, including a FormatException from ParseExact or Convert, is shown
                // here as its message.
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Returns to FrmDeviation without saving: the same panel swap and Start_Time reset as the
        /// save paths, but BtnDeviation, chkDevia and pnlTesTr are left untouched.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            // Disabled and green at once, blocking a second click while the swap runs.
            btnBack.Enabled = false;
            btnBack.BackColor = System.Drawing.Color.LawnGreen;
            SignOffHome Obj = (SignOffHome)Application.OpenForms["SignOffHome"];
           
 

            Obj.panel2.Controls.Clear();
            FrmDeviation frm = new FrmDeviation();

            frm.MdiParent = this.MdiParent;
            frm.Dock = DockStyle.Fill;
            frm.StartPosition = FormStartPosition.Manual;
            frm.Location = new System.Drawing.Point(306, 265);
            frm.TopLevel = false;
            frm.TopMost = true;
            frm.FormBorderStyle = FormBorderStyle.None;
            Obj.panel2.Controls.Add(frm);
            frm.Show();
            Obj.Start_Time = System.DateTime.Now;
            Close();
            Dispose();
        }

        private void txtKm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled drops the key, so only digits and control keys such as Backspace
            // reach the box; pasted text is not filtered here, and btnTesting_Click checks the
            // digits again.
            e.Handled = (!(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar)));
        }

        private void txtDate_Enter(object sender, EventArgs e)
        {
            // Calls Common.StartOSKN, then moves focus to the form itself, away from the date
            // field.
            Common.StartOSKN();
            this.Focus();
        }

        private void cmbLoc_Click(object sender, EventArgs e)
        {
            // The location combo uses StartOSK, while the date and train number fields use
            // StartOSKN.
            Common.StartOSK();
            this.Focus();
        }

        private void txtTrainNo_Click(object sender, EventArgs e)
        {
            // Calls Common.StartOSKN, then moves focus back to the form.
            Common.StartOSKN();
            this.Focus();
        }
    }
}
