/*
 * Lets the signed-in employee record, edit or delete one training-in-depot trip for the current
 * sign-off. The trip is stored as a start row and an end row in TO_ROSTER_DETAIL, and its details
 * are copied onto SIGN_OFF_DETAIL. The constructor fills the training-type and location combos.
 * UpLoadData then prefills the form, either from a trip named by the Globals RTD_* keys or from
 * the sign-off record, and sets btnTesting's text to Save, Edit or Delete. btnTRAIing_Click reads
 * that text as its mode: Edit and Delete first remove the stored trip, and Save and Edit insert
 * the two rows and mark the sign-off; most queries come in two SQL forms chosen by Globals.MODE.
 * On success, or on Back, the form replaces itself in SignOffHome's panel2 with a new
 * FrmDeviation.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Globalization;

using Conevrt_JSON;
using KIOSK.DAL;
using KIOSK.BLL;

namespace Kiosk_Win_NEW
{
    public partial class FrmTraining : Form
    {
        /// <summary>
        /// Starts as the date from GetCrDate, which caps both pickers in the constructor.
        /// btnTRAIing_Click later overwrites it with the date parsed from txtDate, and every trip
        /// query, insert and sign-off update that follows filters on it as yyyy-MM-dd.
        /// </summary>
        DateTime CrDate = new DateTime();
        /// <summary>
        /// Duty number taken from the sign-off record, with an empty value turned into "0". It is
        /// set only in UpLoadData, so it stays "" when the sign-off recordset is at EOF; every
        /// TO_ROSTER_DETAIL lookup and insert below uses it.
        /// </summary>
        string DutyNo = "";

        #region Variable Declaration
        // Classes
        MsgBox MsgBox = new MsgBox();
        KIOSK.CS.Common cn = new KIOSK.CS.Common();
        byte Success_flag = 0;

        // Used to store sql query
        string SqlQry = "";

        // Used for storing out values
        byte ErrFlag = 0;
        /// <summary>
        /// ErrFlag and ErrDesc are passed by ref to every data call, and this form never resets
        /// them to 0. Each check therefore reads whatever the most recent call left, and a non-zero
        /// ErrFlag is treated as failure throughout.
        /// </summary>
        string ErrDesc = string.Empty;
        /// <summary>
        /// Filled once by make_user_log in the constructor and written into RTD_OPRLOG of every row
        /// this form instance inserts.
        /// </summary>
        string operator_log = "";
        /// <summary>
        /// Passed by ref to the delete, insert and update calls. The save handler treats a value
        /// above zero as success and gates each following step on it, and resets it to 0 before
        /// each attempt.
        /// </summary>
        int index = 0;
        /// <summary>
        /// Set to 1 by UpLoadData when the sign-off record already carries a training-in-depot
        /// trip, which makes btnTRAIing_Click refuse to save; 0 in every other case.
        /// </summary>
        short chkExit = 0;
        /// <summary>
        /// Its value is read only right after the GetIsNetworkAvailableByOnlyapi calls in the save
        /// handler, where it picks between a single local insert and a local plus an online insert.
        /// </summary>
        bool IsNetworkAvailable = false;
        #endregion
        /// <summary>
        /// Sets up a fixed-position form without a control box, then prefills it; the calls below
        /// must keep their order.
        /// </summary>
        public FrmTraining()
        {
            InitializeComponent();

            btnBack.Enabled = true;
            btnBack.BackColor = System.Drawing.Color.LightGray;

            btnTesting.Enabled = true;
            btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);

            // The Manual start position is what lets the Location assigned next take effect.
            StartPosition = FormStartPosition.Manual;
            this.Location = new System.Drawing.Point(306, 265);

            this.BringToFront();

            ControlBox = false;

            // Both combos are bound before UpLoadData, because UpLoadData selects entries through
            // SelectedValue, which can only match once DataSource and ValueMember are set.
            BindTrainingType();
            BindLocation();
            // CrDate must be read before the two MaxDate assignments, which stop either picker
            // from going past that date.
            CrDate = cn.GetCrDate();
            KIOSK.CS.Common.StopOSK();
            txtStrDate.MaxDate = CrDate;
            TxtEndtime.MaxDate = CrDate;
            // operator_log is filled here once and reused by every insert made from this instance.
            cn.make_user_log(out operator_log);

            // Runs last because it may overwrite btnTesting.Text and the selections made by the
            // binds above.
            UpLoadData();
        }
        /// <summary>
        /// Fills cmbLoc with the active locations of Globals.Kiosk_Line_Code that have
        /// loc_type_code 5, sorted by name, behind a placeholder row whose value is "0". If the
        /// query fails, the message is shown and cmbLoc keeps no data source, so SelectedItem stays
        /// null and the save handler stops with "Enter valid location".
        /// </summary>
        private void BindLocation()
        {
            try
            {
                RALBERO.Recordset Rs = new RALBERO.Recordset();
                DataRow Dr;
                // DataSource has to be cleared before Items.Clear, because WinForms refuses to
                // modify Items while a data source is bound.
                cmbLoc.DataSource = null;
                cmbLoc.Items.Clear();
                DataTable Dt = new DataTable();
                string LocSQL = "  select LOC_CODE , LOC_NAME from LOCATION where LOC_LINECODE = " + KIOSK.BLL.Globals.Kiosk_Line_Code.ToString()
                    + "  and loc_type_code = 5 and LOC_STATUS = 0  order by LOC_NAME ";
                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                // Globals.MODE picks the data call: FireAccess_Off when false, Execute_SQL when
                // true. Here the same statement text goes to both calls.
                if (!KIOSK.BLL.Globals.MODE)
                {
                    DAL_PRILEREN.FireAccess_Off(LocSQL, ref Rs, ref ErrFlag, ref ErrDesc);
                }
                else
                {
                    DAL_PRILEREN.Execute_SQL(LocSQL, ref Rs, ref ErrFlag, ref ErrDesc);
                }

                // The table is taken before the error check, but it is only bound when ErrFlag is
                // 0 and the recordset is not at EOF.
                Dt = Rs.BaseDataTable;
                if (ErrFlag != 0)
                {
                    MessageBox.Show(ErrDesc);
                    return;
                }
                if (!Rs.EOF)
                {
                    cmbLoc.ValueMember = "LOC_CODE";
                    cmbLoc.DisplayMember = "LOC_NAME";
                    // The placeholder's two values line up with the two selected columns, LOC_CODE
                    // then LOC_NAME. Its code "0" is the value btnTRAIing_Click rejects as "Please
                    // select location".
                    Dr = Dt.NewRow();
                    Dr.ItemArray = new object[] { "0", "--Select Location" };
                    Dt.Rows.InsertAt(Dr, 0);
                    cmbLoc.DataSource = Dt;
                }


            }
            catch (Exception ex)
            {
                // Any exception is shown only as a message box, and the combo keeps whatever state
                // it had reached.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Fills CmbTrainingType with the active training types, sorted by name, behind a
        /// "--Select--" row of value "0", and selects that row. Errors are handled as in
        /// BindLocation: a message, and an empty combo.
        /// </summary>
        private void BindTrainingType()
        {
            try
            {
                RALBERO.Recordset Rs = new RALBERO.Recordset();
                DataRow Dr;
                CmbTrainingType.Items.Clear();
                DataTable Dt = new DataTable();
                string LocSQL = "  select TRAI_TYPE_CODE,TRAI_TYPE_NAME from TRAININGTYPE where TRAI_TYPE_STATUS = 0 Order by TRAI_TYPE_NAME ";
                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                if (!KIOSK.BLL.Globals.MODE)
                {
                    DAL_PRILEREN.FireAccess_Off(LocSQL, ref Rs, ref ErrFlag, ref ErrDesc);
                }
                else
                {
                    DAL_PRILEREN.Execute_SQL(LocSQL, ref Rs, ref ErrFlag, ref ErrDesc);
                }
                
                Dt = Rs.BaseDataTable;
                if (ErrFlag != 0)
                {
                    MessageBox.Show(ErrDesc);
                    return;
                }
                if (!Rs.EOF)
                {
                    CmbTrainingType.ValueMember = "TRAI_TYPE_CODE";
                    CmbTrainingType.DisplayMember = "TRAI_TYPE_NAME";
                    Dr = Dt.NewRow();
                    // If this row stays selected, its "0" becomes the training type the save
                    // handler writes; nothing rejects it.
                    Dr.ItemArray = new object[] { "0", "--Select--" };
                    Dt.Rows.InsertAt(Dr, 0);
                    CmbTrainingType.DataSource = Dt;
                    // Index 0 is the placeholder row inserted just above.
                    CmbTrainingType.SelectedIndex = 0;

                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Prefills the form and sets btnTesting's mode text. When Globals.UploadFlag is "1" and
        /// the sign-off recordset is not at EOF, it loads the trip named by the Globals RTD_* keys,
        /// switches to Edit or Delete by Globals.RTD_FLAG, and returns. Otherwise it checks the
        /// sign-off record's SIGN_OFF_TRAI_DEPO marker; if a trip is recorded there, it shows that
        /// trip and sets chkExit so a second save is refused.
        /// </summary>
        private void UpLoadData()
        {
            try
            {
                // Save is the default mode; only the trip-loading branch below changes it.
                btnTesting.Text = "Save";
                RALBERO.Recordset Rs = new RALBERO.Recordset();

                cn.GetLoadSignOFF(ref Rs);

                if (!Rs.EOF)
                {
                    DutyNo = (string)Rs["SIGN_OFF_DUTY_NO"];
                    if (string.IsNullOrEmpty(DutyNo)) DutyNo = "0";

                    if (KIOSK.BLL.Globals.UploadFlag == "1")
                    {
                        RALBERO.Recordset SRs = new RALBERO.Recordset();
                        IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                        if (!KIOSK.BLL.Globals.MODE)
                        {
                            // Fetches the trip's rows in RTD_SRNO order, start row first, with
                            // RTD_TIME turned into HH:mm text: 930 is formatted as 0930, split
                            // into 09 and 30, and joined as 09:30. This form uses #...# date
                            // delimiters, FORMAT, and & for concatenation.
                            string STr = " select  RTD_LOC_CODE,RTD_TRIP_KM,RTD_TRIP_REM,RTD_TRIP_BATCHNO,RTD_TRIP_TOTAL_TRAINEES, RTD_TRIP_TRAINING_TYPE,FORMAT( RTD_DATE,'yyyy-MM-dd')as DUTY_DATE ,LEFT(FORMAT( RTD_TIME,'0000')   ,2) & ':' & RIGHT(RTD_TIME,2) as Loc_time from TO_ROSTER_DETAIL   where  RTD_DATE = #" + KIOSK.BLL.Globals.RTD_DATE + "#  and RTD_EMPLOYEE_CODE  = '"
                                + KIOSK.BLL.Globals.LoggedInEmployee + "' and RTD_DUTYNO='" + KIOSK.BLL.Globals.RTD_DUTYNO + "' and   RTD_TRIPNO = '" + KIOSK.BLL.Globals.RTD_TRIPNO + "' and  RTD_FLAG in(8, 9) and RTD_TRIP_TYPE = '"
                                + KIOSK.BLL.Globals.RTD_TRIP_TYPE + "'   order by RTD_DATE,RTD_DUTYNO, RTD_TRIPNO , RTD_SRNO ";
                            KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(STr, ref SRs, ref ErrFlag, ref ErrDesc);
                        }
                        else
                        {                          
                            // Same query in the other form: a quoted date, DATE_FORMAT, and LPAD
                            // to four digits joined with CONCAT, which also turns 930 into 09:30.
                            string STr = " select  RTD_LOC_CODE,RTD_TRIP_KM,RTD_TRIP_REM,RTD_TRIP_BATCHNO,RTD_TRIP_TOTAL_TRAINEES, RTD_TRIP_TRAINING_TYPE,DATE_FORMAT( RTD_DATE,'%Y-%m-%d')as DUTY_DATE ,CONCAT( LEFT(LPAD( RTD_TIME,4,'0')   ,2) , ':' , RIGHT(RTD_TIME,2))as Loc_time from TO_ROSTER_DETAIL   where  RTD_DATE = '" + KIOSK.BLL.Globals.RTD_DATE + "'  and RTD_EMPLOYEE_CODE  = '"
                                + KIOSK.BLL.Globals.LoggedInEmployee + "' and RTD_DUTYNO='" + KIOSK.BLL.Globals.RTD_DUTYNO + "' and   RTD_TRIPNO = '" + KIOSK.BLL.Globals.RTD_TRIPNO + "' and  RTD_FLAG in(8, 9) and RTD_TRIP_TYPE = '"
                                + KIOSK.BLL.Globals.RTD_TRIP_TYPE + "'   order by RTD_DATE,RTD_DUTYNO, RTD_TRIPNO , RTD_SRNO ";
                            cn.GetData(STr, ref SRs, ref ErrFlag, ref ErrDesc);
                        }
                        // ErrFlag 9 and any other non-zero code both show a network message and
                        // abandon the prefill, leaving the form in Save mode.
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

                        if (!SRs.EOF)
                        {
                            // The first row is the start row: its date, location and time fill
                            // txtDate, cmbLoc and the start picker.
                            txtDate.Text = (string)SRs["DUTY_DATE"];
                            cmbLoc.SelectedValue = SRs["RTD_LOC_CODE"];
                            txtStrDate.Text = (string)SRs["Loc_time"];

                            // The second row is the end row that the save handler writes after the
                            // start row. Its location replaces the start row's in cmbLoc, and the
                            // end time, km, remarks, batch, trainee count and training type are
                            // all read from it.
                            SRs.MoveNext();
                            cmbLoc.SelectedValue = SRs["RTD_LOC_CODE"];

                            TxtEndtime.Text = (string)SRs["Loc_time"];
                            txtKm.Text = SRs["RTD_TRIP_KM"].ToString();
                            txtRem.Text = (string)SRs["RTD_TRIP_REM"];
                            txtBatchNo.Text = (string)SRs["RTD_TRIP_BATCHNO"];
                            txtNo.Text = (string)SRs["RTD_TRIP_TOTAL_TRAINEES"];
                            CmbTrainingType.SelectedValue = SRs["RTD_TRIP_TRAINING_TYPE"];
                            // Flag "8" puts the form in Edit mode and "9" in Delete mode; any
                            // other flag keeps Save.
                            if (KIOSK.BLL.Globals.RTD_FLAG == "8")
                            {
                                btnTesting.Text = "Edit";
                            }
                            if (KIOSK.BLL.Globals.RTD_FLAG == "9")
                            {
                                btnTesting.Text = "Delete";
                            }
                            lblexitmsg.Text = "";
                            // chkExit is cleared so the Edit or Delete can go ahead even when the
                            // sign-off record carries a trip.
                            chkExit = 0;
                            return;
                        }
                    }

                }

                // Reached whenever the trip branch did not return. An empty SIGN_OFF_TRAI_DEPO
                // counts as "0", and any other value means a trip is already recorded on the
                // sign-off.
                if ((string.IsNullOrEmpty((string)Rs["SIGN_OFF_TRAI_DEPO"]) ? "0" : Rs["SIGN_OFF_TRAI_DEPO"].ToString()) != "0")
                {
                    chkExit = 1;
                    txtDate.Text = (string)Rs["SIGN_OFF_TRAI_DEPO_DATE"];
                    cmbLoc.SelectedValue = Rs["SIGN_OFF_TRAI_DEPO_LOC"];
                    // Stored times carry seconds: 09:30:00 is parsed exactly and shown as 09:30,
                    // while any other shape throws into the catch below.
                    txtStrDate.Text = DateTime.ParseExact((string)Rs["SIGN_OFF_TRAI_DEPO_STR_TIME"], "HH:mm:ss", CultureInfo.InvariantCulture).ToString("HH:mm");
                    TxtEndtime.Text = DateTime.ParseExact((string)Rs["SIGN_OFF_TRAI_DEPO_END_TIME"], "HH:mm:ss", CultureInfo.InvariantCulture).ToString("HH:mm");
                    txtRem.Text = (string)Rs["SIGN_OFF_TRAI_DEPO_REM"];
                    // The round trip through Int32 drops leading zeros, so a stored 045 is shown
                    // as 45.
                    txtKm.Text = Convert.ToInt32(Rs["SIGN_OFF_TRAI_DEPO_KM"].ToString()).ToString();
                    txtBatchNo.Text = (string)Rs["SIGN_OFF_TRAI_DEPO_BATCHNO"];
                    txtNo.Text = (string)Rs["SIGN_OFF_TRAI_DEPO_NO"];
                    CmbTrainingType.SelectedValue = Rs["SIGN_OFF_TRAI_DEPO_TYPE"].ToString();
                    lblexitmsg.Text = "Training in depot trip already insert. please remove then create new trip";

                }
                else
                {
                    chkExit = 0;
                    lblexitmsg.Text = "";
                }

            }
            catch (Exception ex)
            {
                // A missing column or a failed cast ends here, and btnTesting.Text keeps whatever
                // was set before the failure.
                MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// Saves, edits or deletes the trip depending on btnTesting.Text. btnTesting is disabled
        /// and turned green while the work runs, and every early exit turns it back on and restores
        /// its blue. Save writes a start row and an end row, each with a freshly computed RTD_ID
        /// and RTD_SRNO, then marks the sign-off record. Edit is a delete followed by that same
        /// save.
        /// </summary>
        private void btnTRAIing_Click(object sender, EventArgs e)
        {
            try
            {
                

                btnTesting.Enabled = false;
                btnTesting.BackColor = System.Drawing.Color.LawnGreen;
                // SelectedItem is null when BindLocation bound nothing; the "0" placeholder row is
                // caught separately two checks below.
                if (cmbLoc.SelectedItem == null)
                {
                    btnTesting.Enabled = true;
                    btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                    MsgBox.Show_Hide("Enter valid location ");
                    return;
                }
                // Refuses a second trip while the sign-off record already carries one; deleting
                // that trip resets the marker.
                if (chkExit == 1)
                {
                    btnTesting.Enabled = true;
                    btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                    MsgBox.Show_Hide("Only 1 trip allowed in depot that already inserted. please remove then add new trip");
                    return;
                }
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
                // Leading zeros are dropped before the length test, so 0999 and 999 pass while
                // 1000 fails. Non-digit text makes Convert.ToInt32 throw, which lands in the
                // catch.
                if (Convert.ToInt32(txtKm.Text).ToString().Length > 3)
                {
                    btnTesting.Enabled = true;
                    btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                    MsgBox.Show_Hide("Not more then 999 km");
                    return;
                }
                if (!string.IsNullOrEmpty(txtNo.Text))
                {
                    // The trainee count is optional, but when given it must be at most two
                    // characters, each between '0' and '9'. That explicit range excludes other
                    // characters that char.IsDigit would accept.
                    if (txtNo.Text.Length > 2)
                    {
                        btnTesting.Enabled = true;
                        btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                        MsgBox.Show_Hide("Training no. not greater then 2 digit ");
                        return;
                    }
                    String ValuetoCheck = txtNo.Text;
                    bool IsAllDigits = !ValuetoCheck.Any(ch => ch < '0' || ch > '9');

                    if (IsAllDigits == false)
                    {
                        btnTesting.Enabled = true;
                        btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                        MsgBox.Show_Hide("Please enter only numeric digit ");
                        return;
                    }
                }
                if (!string.IsNullOrEmpty(txtBatchNo.Text))
                {
                    if (txtBatchNo.Text.Length > 10)
                    {
                        btnTesting.Enabled = true;
                        btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                        MsgBox.Show_Hide("Batch no. not greater then 10 digit ");
                        return;
                    }
                }
                // The train number is required and must be ASCII digits only, since it is written
                // unquoted into every INSERT below.
                if (string.IsNullOrEmpty(txtTrainNo.Text) || txtTrainNo.Text.Any(ch => ch < '0' || ch > '9'))
                {
                    btnTesting.Enabled = true;
                    btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                    MsgBox.Show_Hide("Please enter only numeric digit in train no. ");
                    return;
                }
                // index starts at 0 so that a value left from an earlier attempt cannot look like
                // success.
                index = 0;
                double TestKm = 0;
                // txtDate must hold dd-MM-yyyy, or ParseExact throws. EmpDate is written to
                // SIGN_OFF_TRAI_DEPO_DATE, and the same date, parsed again as strdate, later
                // becomes CrDate for the trip rows.
                DateTime EmpDate = DateTime.ParseExact(txtDate.Text, "dd-MM-yyyy", CultureInfo.InvariantCulture);
                // The times are parsed without a date, so both fall on the same day and compare
                // directly.
                DateTime StrTime = DateTime.ParseExact(txtStrDate.Text, "HH:mm", CultureInfo.InvariantCulture);
                DateTime EndTime = DateTime.ParseExact(TxtEndtime.Text, "HH:mm", CultureInfo.InvariantCulture);
                // Equal times pass. An end before the start, such as 23:00 to 01:00, is rejected,
                // so a trip here cannot run past midnight.
                if (StrTime > EndTime)
                {
                    btnTesting.Enabled = true;
                    btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                    MsgBox.Show_Hide("Start time should not greater then end time");
                    return;
                }
                string TestLoc = cmbLoc.SelectedValue.ToString();
                // Single quotes are doubled so the text stays inside its SQL literal: O'Neil
                // becomes O''Neil. TestNo is not escaped because it has already been checked to be
                // digits only.
                string Rem = txtRem.Text.Replace("'", "''");
                TestKm = Convert.ToDouble(txtKm.Text);
                String BatchNo = txtBatchNo.Text.Replace("'", "''");
                String TestNo = txtNo.Text;
                string TestType;
                // TestType is "0" both when no training types were loaded and when the placeholder
                // is selected.
                if (CmbTrainingType.Items.Count > 0) TestType = CmbTrainingType.SelectedValue.ToString(); else TestType = "0";
                DateTime strdate = System.DateTime.ParseExact(txtDate.Text, "dd-MM-yyyy", CultureInfo.InvariantCulture);
                // These locals carry trip values below: LocCode holds the next RTD_ID and TestTime
                // the next RTD_SRNO. StrtTExists and MxTrip hold the start and end times as HHmm,
                // and EndTExists and btnVisb both hold the selected location code.
                string  LocCode = "", LocType = "",TestTime = "",  RTDTRIPNO = "",  MxTrip = "", EndTExists = "", StrtTExists = "", btnVisb = "";

                // Edit and Delete both begin by removing the stored trip. Delete stops after that,
                // while Edit falls through to the save steps below.
                if (btnTesting.Text == "Edit" || btnTesting.Text == "Delete")
                {
                    // CrDate switches from the pickers' cap to the trip's own date, which scopes
                    // the overlap check, the delete and the sign-off reset.
                    CrDate = System.DateTime.ParseExact(txtDate.Text, "dd-MM-yyyy", CultureInfo.InvariantCulture);

                    // The trip number comes from the same Globals key UpLoadData used to load this
                    // trip.
                    RTDTRIPNO = KIOSK.BLL.Globals.RTD_TRIPNO;

                    // An edit is checked against the other trips before the stored trip is
                    // removed, so a rejected edit keeps it.
                    if (btnTesting.Text == "Edit")
                    {
                        RALBERO.Recordset Rs_Chk = new RALBERO.Recordset();
                        if (!KIOSK.BLL.Globals.MODE)
                        {
                            // Looks for other trips of the same duty, employee and date that have
                            // a row time inside the new start–end range. RTD_TRIPNO <> leaves out
                            // the trip being edited, so its own rows do not count.
                            SqlQry = "SELECT RTD_DUTYNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo.Replace("'", "''") + "' and RTD_EMPLOYEE_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee.Replace("'", "''") + "' and RTD_DATE = #" + CrDate.ToString("yyyy-MM-dd") + "#  and RTD_TRIPNO <> " + RTDTRIPNO + " and  RTD_TIME between " + StrTime.ToString("HHmm") + " and  " + EndTime.ToString("HHmm") + " ";
                            KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref Rs_Chk, ref ErrFlag, ref ErrDesc);
                        }
                        else
                        {
                            // This form quotes the HHmm times, so the range compares text. With
                            // four zero-padded digits, text order matches time order, e.g. '0930'
                            // < '1000' < '1145'.
                            SqlQry = "SELECT RTD_DUTYNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo.Replace("'", "''") + "' and RTD_EMPLOYEE_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee.Replace("'", "''") + "' and RTD_DATE = '" + CrDate.ToString("yyyy-MM-dd") + "'  and RTD_TRIPNO <> " + RTDTRIPNO + " and  RTD_TIME between '" + StrTime.ToString("HHmm") + "' and  '" + EndTime.ToString("HHmm") + "' ";
                            KIOSK.DAL.DAL_PRILEREN.Execute_SQL(SqlQry, ref Rs_Chk, ref ErrFlag, ref ErrDesc);
                        }
                        // A failed query and an overlapping row both abort here with nothing
                        // changed.
                        if (ErrFlag != 0 || !Rs_Chk.EOF)
                        {
                            btnTesting.Enabled = true;
                            btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                            MsgBox.Show_Hide(ErrFlag != 0 ? ErrDesc : "Selected trip time already exist");
                            return;
                        }
                    }

                    IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                    if (!KIOSK.BLL.Globals.MODE)
                    {
                        // Removes every row of the trip, start and end alike, since no RTD_SRNO
                        // filter is applied. Trip type and trip number are written unquoted.
                        SqlQry = "  Delete From TO_ROSTER_DETAIL where RTD_EMPLOYEE_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and RTD_DUTYNO = '" + KIOSK.BLL.Globals.RTD_DUTYNO + "' and RTD_TRIP_TYPE = " + KIOSK.BLL.Globals.RTD_TRIP_TYPE + " and RTD_TRIPNO = " + RTDTRIPNO + " and RTD_DATE =   #" + CrDate.ToString("yyyy-MM-dd") + "#";
                        KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref index, ref ErrFlag, ref ErrDesc);
                    }
                    else
                    {
                        SqlQry = "  Delete From TO_ROSTER_DETAIL where RTD_EMPLOYEE_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and RTD_DUTYNO = '" + KIOSK.BLL.Globals.RTD_DUTYNO + "' and RTD_TRIP_TYPE = " + KIOSK.BLL.Globals.RTD_TRIP_TYPE + " and RTD_TRIPNO = " + RTDTRIPNO + " and RTD_DATE =   '" + CrDate.ToString("yyyy-MM-dd") + "'";
                        // In this form the delete goes through Update_SQL rather than Execute_SQL.
                        KIOSK.DAL.DAL_PRILEREN.Update_SQL(SqlQry, ref index, ref ErrFlag, ref ErrDesc);
                    }
                    if (ErrFlag != 0)
                    {
                        btnTesting.Enabled = true;
                        btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                        MsgBox.Show_Hide(ErrDesc);
                        return;
                    }
                    // The sign-off fields are reset only when the delete left index above zero.
                    // The reset passes index again, so the Delete success check below reads the
                    // update's result.
                    if (index > 0)
                    {
                        IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                        if (!KIOSK.BLL.Globals.MODE)
                        {
                            // Puts the training-in-depot fields back to their empty values, with 0
                            // in SIGN_OFF_TRAI_DEPO, so the next UpLoadData leaves chkExit at 0
                            // and a new trip can be saved.
                            SqlQry = "  update SIGN_OFF_DETAIL set SIGN_OFF_TRAI_DEPO = 0, SIGN_OFF_TRAI_DEPO_DATE = #1900-01-01#, SIGN_OFF_TRAI_DEPO_KM= 0 , SIGN_OFF_TRAI_DEPO_LOC= 0 , SIGN_OFF_TRAI_DEPO_STR_TIME= '00:00', SIGN_OFF_TRAI_DEPO_END_TIME= '00:00', SIGN_OFF_TRAI_DEPO_REM= '',SIGN_OFF_TRAI_DEPO_BATCHNO = '', SIGN_OFF_TRAI_DEPO_NO = 0 , SIGN_OFF_TRAI_DEPO_TYPE  = 0  where SIGN_OFF_LINE_NO = " + KIOSK.BLL.Globals.Line_Code.ToString() + " and SIGN_OFF_EMP_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and SIGN_OFF_DATE =   #" + CrDate.ToString("yyyy-MM-dd") + "#";
                            KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref index, ref ErrFlag, ref ErrDesc);
                        }
                        else
                        {
                            SqlQry = "  update SIGN_OFF_DETAIL set SIGN_OFF_TRAI_DEPO = 0, SIGN_OFF_TRAI_DEPO_DATE = '1900-01-01', SIGN_OFF_TRAI_DEPO_KM= 0 , SIGN_OFF_TRAI_DEPO_LOC= 0 , SIGN_OFF_TRAI_DEPO_STR_TIME= '00:00', SIGN_OFF_TRAI_DEPO_END_TIME= '00:00', SIGN_OFF_TRAI_DEPO_REM= '',SIGN_OFF_TRAI_DEPO_BATCHNO = '', SIGN_OFF_TRAI_DEPO_NO = 0 , SIGN_OFF_TRAI_DEPO_TYPE  = 0  where SIGN_OFF_LINE_NO = " + KIOSK.BLL.Globals.Line_Code.ToString() + " and SIGN_OFF_EMP_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and SIGN_OFF_DATE =   '" + CrDate.ToString("yyyy-MM-dd") + "'";
                            KIOSK.DAL.DAL_PRILEREN.Update_SQL(SqlQry, ref index, ref ErrFlag, ref ErrDesc);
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
                    // Delete ends here in every case. Only a positive index leads to the message
                    // and the hand-over; otherwise the form stays open with the button re-enabled
                    // and no message.
                    if (btnTesting.Text == "Delete")
                    {

                        if (index > 0)
                        {

                            MsgBox.Show_Hide(" Trip Deleted ");
                            btnTesting.Enabled = true;
                            btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                            KIOSK.CS.Common.StopOSK();
                            // Needs an open form named SignOffHome, since OpenForms gives null for
                            // a missing name and the next line would then throw into the catch.
                            SignOffHome formtesttrip = (SignOffHome)System.Windows.Forms.Application.OpenForms["SignOffHome"];
                            // Sets the deviation button's colour and checks chkDevia on the host
                            // form before its panel content is swapped.
                            formtesttrip.BtnDeviation.ForeColor = System.Drawing.Color.Orange;
                            formtesttrip.chkDevia.Checked = true;
                            formtesttrip.pnlTesTr.Visible = false;
                            (formtesttrip).panel2.Controls.Clear();

                            // The new FrmDeviation is placed inside panel2, which requires
                            // TopLevel to be false, because WinForms refuses to add a top-level
                            // form to a control's Controls.
                            FrmDeviation childdevia = new FrmDeviation();
                            childdevia.MdiParent = MdiParent;
                            childdevia.Dock = System.Windows.Forms.DockStyle.Fill;
                            childdevia.StartPosition = FormStartPosition.Manual;
                            childdevia.Location = new System.Drawing.Point(306, 265);
                            childdevia.TopLevel = false;
                            childdevia.TopMost = true;
                            childdevia.FormBorderStyle = FormBorderStyle.None;
                            formtesttrip.panel2.Controls.Add(childdevia);
                            childdevia.Show();
                            formtesttrip.Start_Time = System.DateTime.Now;
                            // Close and Dispose release this form, and the return that follows
                            // keeps the save steps from running afterwards.
                            this.Close();
                            this.Dispose();
                            return;
                        }
                        btnTesting.Enabled = true;
                        btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                        return;
                    }
                }

                // Finds the next RTD_ID for the start row. The # branch adds 1 in C#, counting an
                // empty maximum as 0, so 41 gives 42 and an empty table gives 1. The other branch
                // does the same in SQL with IFNULL(...)+1, and both treat EOF as an error.
                RALBERO.Recordset RSRTD = new RALBERO.Recordset();
                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                if (!KIOSK.BLL.Globals.MODE)
                {
                    SqlQry = "SELECT MAX(RTD_ID) AS RTDID FROM TO_ROSTER_DETAIL";
                    KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref RSRTD, ref ErrFlag, ref ErrDesc);
                    if (ErrFlag != 0 || RSRTD.EOF)
                    {
                        btnTesting.Enabled = true;
                        btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                        MsgBox.Show_Hide("Error in max id found");
                        return;
                    }
                    if (!RSRTD.EOF)
                    {
                        LocCode = (Convert.ToInt32((string.IsNullOrEmpty((string)RSRTD["RTDID"]) ? "0" : (string)RSRTD["RTDID"])) + 1).ToString();
                    }
                    else LocCode = "1";
                }
                else
                {
                    SqlQry = "SELECT IFNULL(MAX(RTD_ID),0)+1 AS RTDID FROM TO_ROSTER_DETAIL";
                    KIOSK.DAL.DAL_PRILEREN.Execute_SQL(SqlQry, ref RSRTD, ref ErrFlag, ref ErrDesc);
                    if (ErrFlag != 0 || RSRTD.EOF)
                    {
                        btnTesting.Enabled = true;
                        btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                        MsgBox.Show_Hide("Error in max id found");
                        return;
                    }
                    if (!RSRTD.EOF) LocCode = (string)RSRTD["RTDID"];
                }

                // From here on CrDate holds the trip date from txtDate, for Save as well as Edit.
                RSRTD = new RALBERO.Recordset();
                CrDate = strdate;
                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                if (!KIOSK.BLL.Globals.MODE)
                {
                    // Next trip number among rows of this duty, roster (Globals.RT_ROSNO),
                    // employee and date, as MAX(RTD_TRIPNO)+1. For an Edit this replaces the
                    // stored number, so the re-inserted rows get the number after the highest
                    // remaining trip.
                    SqlQry = "SELECT MAX(RTD_TRIPNO) AS RTDTRIPNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo + "' and RTD_ROSNO =" + KIOSK.BLL.Globals.RT_ROSNO + " and RTD_EMPLOYEE_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and RTD_DATE = #" + CrDate.ToString("yyyy-MM-dd") + "#";
                    KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref RSRTD, ref ErrFlag, ref ErrDesc);
                    if (ErrFlag != 0 || RSRTD.EOF)
                    {
                        btnTesting.Enabled = true;
                        btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                        MsgBox.Show_Hide("Error in max trip found");
                        return;
                    }
                    if (!RSRTD.EOF)
                    {
                        RTDTRIPNO = (Convert.ToInt32((string.IsNullOrEmpty((string)RSRTD["RTDTRIPNO"]) ? "0" : (string)RSRTD["RTDTRIPNO"])) + 1).ToString();
                    }
                    else RTDTRIPNO = "1";               
                }
                else
                {                   
                    SqlQry = "SELECT IFNULL(MAX(RTD_TRIPNO),0)+1 AS RTDTRIPNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo + "' and RTD_ROSNO =" + KIOSK.BLL.Globals.RT_ROSNO + " and RTD_EMPLOYEE_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and RTD_DATE = '" + CrDate.ToString("yyyy-MM-dd") + "'";
                    KIOSK.DAL.DAL_PRILEREN.Execute_SQL(SqlQry, ref RSRTD, ref ErrFlag, ref ErrDesc);
                    if (ErrFlag != 0 || RSRTD.EOF)
                    {
                        btnTesting.Enabled = true;
                        btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                        MsgBox.Show_Hide("Error in max trip found");
                        return;
                    }
                    RTDTRIPNO = RSRTD["RTDTRIPNO"].ToString();
                    
                }

                RSRTD = new RALBERO.Recordset();
                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                if (!KIOSK.BLL.Globals.MODE)
                {
                    // Next serial within that trip number. A trip number with no rows yet has an
                    // empty maximum, so the start row gets serial 1.
                    SqlQry = "SELECT MAX(RTD_SRNO) AS RTDSRNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo + "' and RTD_ROSNO =" + KIOSK.BLL.Globals.RT_ROSNO + " and RTD_EMPLOYEE_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and RTD_DATE = #" + CrDate.ToString("yyyy-MM-dd") + "# and RTD_TRIPNO = " + RTDTRIPNO;
                    KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref RSRTD, ref ErrFlag, ref ErrDesc);
                    if (ErrFlag != 0 || RSRTD.EOF)
                    {
                        btnTesting.Enabled = true;
                        btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                        MsgBox.Show_Hide("Error in max trip found");
                        return;
                    }
                    if (!RSRTD.EOF)
                    {
                        TestTime = (Convert.ToInt32((string.IsNullOrEmpty((string)RSRTD["RTDSRNO"]) ? "0" : (string)RSRTD["RTDSRNO"])) + 1).ToString();
                    }
                    else TestTime = "1";
                }
                else
                {
                    SqlQry = "SELECT IFNULL(MAX(RTD_SRNO),0)+1 AS RTDSRNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo + "' and RTD_ROSNO =" + KIOSK.BLL.Globals.RT_ROSNO + " and RTD_EMPLOYEE_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and RTD_DATE = '" + CrDate.ToString("yyyy-MM-dd") + "' and RTD_TRIPNO = '" + RTDTRIPNO + "'";
                    KIOSK.DAL.DAL_PRILEREN.Execute_SQL(SqlQry, ref RSRTD, ref ErrFlag, ref ErrDesc);
                    if (ErrFlag != 0 || RSRTD.EOF)
                    {
                        btnTesting.Enabled = true;
                        btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                        MsgBox.Show_Hide("Error in max sr no. found");
                        return;
                    }
                    TestTime = RSRTD["RTDSRNO"].ToString();
                }


                // LocType comes from Globals.Location_Type_Code and is written to RTD_LOC_TYPE of
                // both rows.
                LocType = KIOSK.BLL.Globals.Location_Type_Code.ToString();
                StrtTExists = StrTime.ToString("HHmm");
                EndTExists = cmbLoc.SelectedValue.ToString();
                MxTrip = EndTime.ToString("HHmm");
                btnVisb = cmbLoc.SelectedValue.ToString();
                RSRTD = new RALBERO.Recordset();
                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                if (!KIOSK.BLL.Globals.MODE)
                {
                    // Rejects a start row that would match an existing row of this duty, employee
                    // and date at the same location and RTD_TIME. The two forms differ only in how
                    // the date and time are quoted.
                    SqlQry = "SELECT RTD_DUTYNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo + "' and RTD_EMPLOYEE_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and RTD_DATE = #" + CrDate.ToString("yyyy-MM-dd") + "#  and RTD_LOC_CODE = " + EndTExists + " and RTD_TIME = " + StrtTExists + " ";
                    KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref RSRTD, ref ErrFlag, ref ErrDesc);
                }
                else
                {
                    SqlQry = "SELECT RTD_DUTYNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo + "' and RTD_EMPLOYEE_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and RTD_DATE = '" + CrDate.ToString("yyyy-MM-dd") + "'  and RTD_LOC_CODE = " + EndTExists + " and RTD_TIME = '" + StrtTExists + "' ";
                    KIOSK.DAL.DAL_PRILEREN.Execute_SQL(SqlQry, ref RSRTD, ref ErrFlag, ref ErrDesc);
                }
                if (ErrFlag != 0)
                {
                    btnTesting.Enabled = true;
                    btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                    MessageBox.Show(ErrDesc);
                    return;
                }
                if (!RSRTD.EOF)
                {
                    btnTesting.Enabled = true;
                    btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                    MsgBox.Show_Hide("Trip start location and time already exist");
                    return;
                }

                RSRTD = new RALBERO.Recordset();
                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                if (!KIOSK.BLL.Globals.MODE)
                {
                    // The same duplicate test, applied to the end row's location and end time.
                    SqlQry = "SELECT RTD_DUTYNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo + "' and RTD_EMPLOYEE_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and RTD_DATE = #" + CrDate.ToString("yyyy-MM-dd") + "#  and RTD_LOC_CODE = " + btnVisb + " and RTD_TIME = " + MxTrip + " ";
                    KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref RSRTD, ref ErrFlag, ref ErrDesc);
                }
                else
                {
                    SqlQry = "SELECT RTD_DUTYNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo + "' and RTD_EMPLOYEE_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and RTD_DATE = '" + CrDate.ToString("yyyy-MM-dd") + "'  and RTD_LOC_CODE = " + btnVisb + " and RTD_TIME = '" + MxTrip + "' ";
                    KIOSK.DAL.DAL_PRILEREN.Execute_SQL(SqlQry, ref RSRTD, ref ErrFlag, ref ErrDesc);
                }
                if (ErrFlag != 0)
                {
                    btnTesting.Enabled = true;
                    btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                    MessageBox.Show(ErrDesc);
                    return;
                }
                if (!RSRTD.EOF)
                {
                    btnTesting.Enabled = true;
                    btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                    MsgBox.Show_Hide("Trip end location and time already exist");
                    return;
                }

                RSRTD = new RALBERO.Recordset();
                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                if (!KIOSK.BLL.Globals.MODE)
                {
                    // Rejects any row of this duty, employee and date whose RTD_TIME lies between
                    // the start and end times, ends included, whatever its location. With 0930 to
                    // 1145, rows at 0930, 1000 or 1145 all block the save.
                    SqlQry = "SELECT RTD_DUTYNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo + "' and RTD_EMPLOYEE_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and RTD_DATE = #" + CrDate.ToString("yyyy-MM-dd") + "#  and  RTD_TIME between " + StrtTExists + " and  " + MxTrip + " ";
                    KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref RSRTD, ref ErrFlag, ref ErrDesc);
                }
                else
                {
                    SqlQry = "SELECT RTD_DUTYNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo + "' and RTD_EMPLOYEE_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and RTD_DATE = '" + CrDate.ToString("yyyy-MM-dd") + "'  and  RTD_TIME between '" + StrtTExists + "' and  '" + MxTrip + "' ";
                    KIOSK.DAL.DAL_PRILEREN.Execute_SQL(SqlQry, ref RSRTD, ref ErrFlag, ref ErrDesc);
                }
                if (ErrFlag != 0)
                {
                    btnTesting.Enabled = true;
                    btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                    MessageBox.Show(ErrDesc);
                    return;
                }
                if (!RSRTD.EOF)
                {
                    btnTesting.Enabled = true;
                    btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                    MsgBox.Show_Hide("Selected trip time already exist");
                    return;
                }

                // A fresh API check decides how the start row is written. When it reports false,
                // the row goes only through FireAccess_Off with LOCAL_TO_SERVER and TRANS_MODE set
                // to 0. When true, it goes through FireAccess_Off with both set to 1, then through
                // FireSql_On_Online.
                IsNetworkAvailable = cn.GetIsNetworkAvailableByOnlyapi(KIOSK.BLL.Globals.SiteURL);
                if (IsNetworkAvailable == false)
                {
                    // Value order: LocCode is RTD_ID, TestTime is RTD_SRNO, EndTExists is
                    // RTD_LOC_CODE and StrtTExists is RTD_TIME. Trip type 5 and flag 1 are
                    // literals, and this local statement uses # date delimiters whatever
                    // Globals.MODE is.
                    SqlQry = " INSERT INTO TO_ROSTER_DETAIL(RTD_ID,RTD_DUTYNO,RTD_TRIPNO,RTD_EMPLOYEE_CODE,RTD_SRNO,RTD_LOC_TYPE,RTD_LOC_CODE,  RTD_TIME,RTD_TRIP_TYPE,RTD_DATE, RTD_OPRLOG,RTD_FLAG, RTD_TRIP_KM,RTD_TRIP_REM,RTD_TRIP_BATCHNO,RTD_TRIP_TOTAL_TRAINEES,RTD_TRIP_TRAINING_TYPE,RTD_ROSNO,RTD_TRAIN_NO, LOCAL_TO_SERVER,TRANS_MODE) VALUES ('" + LocCode + "','" + DutyNo + "','" + RTDTRIPNO + "','" + KIOSK.BLL.Globals.LoggedInEmployee + "','" + TestTime + "' ,'" + LocType + "'," + EndTExists + ",'" + StrtTExists + "',5,#" + CrDate.ToString("yyyy-MM-dd") + "#,'" + operator_log + "',1,  " + TestKm + ", '" + Rem + "' ,'" + BatchNo + "','" + TestNo + "','" + TestType + "'," + KIOSK.BLL.Globals.RT_ROSNO + "," + txtTrainNo.Text +  ",0,0 )";
                    KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref index, ref ErrFlag, ref ErrDesc);
                }
                else
                {
                    SqlQry = " INSERT INTO TO_ROSTER_DETAIL(RTD_ID,RTD_DUTYNO,RTD_TRIPNO,RTD_EMPLOYEE_CODE,RTD_SRNO,RTD_LOC_TYPE,RTD_LOC_CODE,  RTD_TIME,RTD_TRIP_TYPE,RTD_DATE, RTD_OPRLOG,RTD_FLAG, RTD_TRIP_KM,RTD_TRIP_REM,RTD_TRIP_BATCHNO,RTD_TRIP_TOTAL_TRAINEES,RTD_TRIP_TRAINING_TYPE,RTD_ROSNO,RTD_TRAIN_NO, LOCAL_TO_SERVER,TRANS_MODE) VALUES ('" + LocCode + "','" + DutyNo + "','" + RTDTRIPNO + "','" + KIOSK.BLL.Globals.LoggedInEmployee + "','" + TestTime + "' ,'" + LocType + "'," + EndTExists + ",'" + StrtTExists + "',5,#" + CrDate.ToString("yyyy-MM-dd") + "#,'" + operator_log + "',1,  " + TestKm + ", '" + Rem + "' ,'" + BatchNo + "','" + TestNo + "','" + TestType + "'," + KIOSK.BLL.Globals.RT_ROSNO + "," + txtTrainNo.Text +  ",1,1 )";
                    KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref index, ref ErrFlag, ref ErrDesc);
                    // The online statement quotes the date instead of using # delimiters, and it
                    // doubles backslashes in Rem and BatchNo, so a\b is sent as a\\b.
                    SqlQry = " INSERT INTO TO_ROSTER_DETAIL(RTD_ID,RTD_DUTYNO,RTD_TRIPNO,RTD_EMPLOYEE_CODE,RTD_SRNO,RTD_LOC_TYPE,RTD_LOC_CODE,  RTD_TIME,RTD_TRIP_TYPE,RTD_DATE, RTD_OPRLOG,RTD_FLAG, RTD_TRIP_KM,RTD_TRIP_REM,RTD_TRIP_BATCHNO,RTD_TRIP_TOTAL_TRAINEES,RTD_TRIP_TRAINING_TYPE,RTD_ROSNO,RTD_TRAIN_NO, LOCAL_TO_SERVER,TRANS_MODE) VALUES ('" + LocCode + "','" + DutyNo + "','" + RTDTRIPNO + "','" + KIOSK.BLL.Globals.LoggedInEmployee + "','" + TestTime + "' ,'" + LocType + "'," + EndTExists + ",'" + StrtTExists + "',5,'" + CrDate.ToString("yyyy-MM-dd") + "','" + operator_log + "',1,  " + TestKm + ", '" + Rem.Replace("\\", "\\\\") + "' ,'" + BatchNo.Replace("\\", "\\\\") + "','" + TestNo + "','" + TestType + "'," + KIOSK.BLL.Globals.RT_ROSNO + "," + txtTrainNo.Text +  ",1,1 )";
                    // index and ErrFlag then hold whatever this second call leaves, so the checks
                    // below judge the online write.
                    KIOSK.DAL.DAL_PRILEREN.FireSql_On_Online(SqlQry, ref index, ref ErrFlag, ref ErrDesc);
                }

                if (ErrFlag != 0)
                {
                    btnTesting.Enabled = true;
                    btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                    MsgBox.Show_Hide(ErrDesc);
                    return;
                }

                // The end row is written only when the start row's write left index above zero. It
                // gets its own fresh RTD_ID and the next serial, 2 after a start row with serial
                // 1.
                if (index > 0)
                {
                    IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                    if (!KIOSK.BLL.Globals.MODE)
                    {
                        SqlQry = "SELECT MAX(RTD_ID) AS RTDID FROM TO_ROSTER_DETAIL";
                        KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref RSRTD, ref ErrFlag, ref ErrDesc);
                        if (ErrFlag != 0 || RSRTD.EOF)
                        {
                            btnTesting.Enabled = true;
                            btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                            MsgBox.Show_Hide("Error in max id found");
                            return;
                        }
                        if (!RSRTD.EOF)
                        {
                            LocCode = (Convert.ToInt32((string.IsNullOrEmpty((string)RSRTD["RTDID"]) ? "0" : (string)RSRTD["RTDID"])) + 1).ToString();
                        }
                        else LocCode = "1";
                    }
                    else
                    {
                        SqlQry = "SELECT IFNULL(MAX(RTD_ID),0)+1 AS RTDID FROM TO_ROSTER_DETAIL";
                        KIOSK.DAL.DAL_PRILEREN.Execute_SQL(SqlQry, ref RSRTD, ref ErrFlag, ref ErrDesc);
                        if (ErrFlag != 0 || RSRTD.EOF)
                        {
                            btnTesting.Enabled = true;
                            btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                            MsgBox.Show_Hide("Error in max id found");
                            return;
                        }
                        if (!RSRTD.EOF) LocCode = (string)RSRTD["RTDID"];
                    }


                    RSRTD = new RALBERO.Recordset();
                    IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                    if (!KIOSK.BLL.Globals.MODE)
                    {
                        // Same MAX+1 serial rule within the trip, which now counts the start row
                        // just inserted.
                        SqlQry = "SELECT MAX(RTD_SRNO) AS RTDSRNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo + "' and RTD_EMPLOYEE_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and RTD_DATE = #" + CrDate.ToString("yyyy-MM-dd") + "# and RTD_TRIPNO = " + RTDTRIPNO;
                        KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref RSRTD, ref ErrFlag, ref ErrDesc);
                        if (ErrFlag != 0 || RSRTD.EOF)
                        {
                            btnTesting.Enabled = true;
                            btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                            MsgBox.Show_Hide("Error in max id found");
                            return;
                        }
                        if (!RSRTD.EOF)
                        {
                            TestTime = (Convert.ToInt32((string.IsNullOrEmpty((string)RSRTD["RTDSRNO"]) ? "0" : (string)RSRTD["RTDSRNO"])) + 1).ToString();
                        }
                        else TestTime = "1";
                    }
                    else
                    {
                        SqlQry = "SELECT IFNULL(MAX(RTD_SRNO),0)+1 AS RTDSRNO FROM TO_ROSTER_DETAIL where  RTD_DUTYNO ='" + DutyNo + "' and RTD_EMPLOYEE_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and RTD_DATE = '" + CrDate.ToString("yyyy-MM-dd") + "' and RTD_TRIPNO = '" + RTDTRIPNO + "'";
                        KIOSK.DAL.DAL_PRILEREN.Execute_SQL(SqlQry, ref RSRTD, ref ErrFlag, ref ErrDesc);
                        if (ErrFlag != 0 || RSRTD.EOF)
                        {
                            btnTesting.Enabled = true;
                            btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                            MsgBox.Show_Hide("Error in max id found");
                            return;
                        }
                        TestTime = RSRTD["RTDSRNO"].ToString();
                    }


                    // The API check runs again, so the start and end rows can take different write
                    // paths if its result changes between them.
                    IsNetworkAvailable = cn.GetIsNetworkAvailableByOnlyapi(KIOSK.BLL.Globals.SiteURL);
                    if (IsNetworkAvailable == false)
                    {
                        // The end row uses btnVisb as its location and MxTrip, the end time, as
                        // RTD_TIME; every other value matches the start row.
                        SqlQry = " INSERT INTO TO_ROSTER_DETAIL(RTD_ID,RTD_DUTYNO,RTD_TRIPNO,RTD_EMPLOYEE_CODE,RTD_SRNO,RTD_LOC_TYPE,RTD_LOC_CODE,  RTD_TIME,RTD_TRIP_TYPE,RTD_DATE, RTD_OPRLOG,RTD_FLAG, RTD_TRIP_KM,RTD_TRIP_REM,RTD_TRIP_BATCHNO,RTD_TRIP_TOTAL_TRAINEES,RTD_TRIP_TRAINING_TYPE,RTD_ROSNO,RTD_TRAIN_NO, LOCAL_TO_SERVER,TRANS_MODE) VALUES ('" + LocCode + "','" + DutyNo + "','" + RTDTRIPNO + "','" + KIOSK.BLL.Globals.LoggedInEmployee + "','" + TestTime + "' ,'" + LocType + "'," + btnVisb + ",'" + MxTrip + "',5,#" + CrDate.ToString("yyyy-MM-dd") + "#,'" + operator_log + "',1,  " + TestKm + ", '" + Rem + "','" + BatchNo + "','" + TestNo + "','" + TestType + "'," + KIOSK.BLL.Globals.RT_ROSNO + "," + txtTrainNo.Text +  ",0,0 )";
                        KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref index, ref ErrFlag, ref ErrDesc);

                    }
                    else
                    {


                        SqlQry = " INSERT INTO TO_ROSTER_DETAIL(RTD_ID,RTD_DUTYNO,RTD_TRIPNO,RTD_EMPLOYEE_CODE,RTD_SRNO,RTD_LOC_TYPE,RTD_LOC_CODE,  RTD_TIME,RTD_TRIP_TYPE,RTD_DATE, RTD_OPRLOG,RTD_FLAG, RTD_TRIP_KM,RTD_TRIP_REM,RTD_TRIP_BATCHNO,RTD_TRIP_TOTAL_TRAINEES,RTD_TRIP_TRAINING_TYPE,RTD_ROSNO,RTD_TRAIN_NO, LOCAL_TO_SERVER,TRANS_MODE) VALUES ('" + LocCode + "','" + DutyNo + "','" + RTDTRIPNO + "','" + KIOSK.BLL.Globals.LoggedInEmployee + "','" + TestTime + "' ,'" + LocType + "'," + btnVisb + ",'" + MxTrip + "',5,#" + CrDate.ToString("yyyy-MM-dd") + "#,'" + operator_log + "',1,  " + TestKm + ", '" + Rem + "','" + BatchNo + "','" + TestNo + "','" + TestType + "'," + KIOSK.BLL.Globals.RT_ROSNO + "," + txtTrainNo.Text +  ",1,1 )";
                        KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref index, ref ErrFlag, ref ErrDesc);

                        // As for the start row, the online copy quotes its date instead of using #
                        // delimiters.
                        SqlQry = " INSERT INTO TO_ROSTER_DETAIL(RTD_ID,RTD_DUTYNO,RTD_TRIPNO,RTD_EMPLOYEE_CODE,RTD_SRNO,RTD_LOC_TYPE,RTD_LOC_CODE,  RTD_TIME,RTD_TRIP_TYPE,RTD_DATE, RTD_OPRLOG,RTD_FLAG, RTD_TRIP_KM,RTD_TRIP_REM,RTD_TRIP_BATCHNO,RTD_TRIP_TOTAL_TRAINEES,RTD_TRIP_TRAINING_TYPE,RTD_ROSNO,RTD_TRAIN_NO, LOCAL_TO_SERVER,TRANS_MODE) VALUES ('" + LocCode + "','" + DutyNo + "','" + RTDTRIPNO + "','" + KIOSK.BLL.Globals.LoggedInEmployee + "','" + TestTime + "' ,'" + LocType + "'," + btnVisb + ",'" + MxTrip + "',5,'" + CrDate.ToString("yyyy-MM-dd") + "','" + operator_log + "',1,  " + TestKm + ", '" + Rem + "','" + BatchNo + "','" + TestNo + "','" + TestType + "'," + KIOSK.BLL.Globals.RT_ROSNO + "," + txtTrainNo.Text +  ",1,1 )";
                        KIOSK.DAL.DAL_PRILEREN.FireSql_On_Online(SqlQry, ref index, ref ErrFlag, ref ErrDesc);
                    }



                }

                // Covers the last write made: the end row if it was attempted, otherwise the start
                // row.
                if (ErrFlag != 0)
                {
                    btnTesting.Enabled = true;
                    btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                    MsgBox.Show_Hide(ErrDesc);
                    return;
                }




                // Marks the sign-off record: SIGN_OFF_TRAI_DEPO becomes 1, and the trip's date,
                // km, location, times and details are copied, with empty remarks, batch number or
                // trainee count stored as "0". On a later UpLoadData that does not load a trip,
                // this marker sets chkExit and refuses another trip until this one is deleted.
                if (index > 0)
                {
                    IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                    if (!KIOSK.BLL.Globals.MODE)
                    {
                        // The sign-off row is matched by Globals.Line_Code, the employee and
                        // CrDate, which is now the trip date.
                        SqlQry = "  update SIGN_OFF_DETAIL set SIGN_OFF_TRAI_DEPO = 1, SIGN_OFF_TRAI_DEPO_DATE = #" + EmpDate.ToString("yyyy-MM-dd") + "#, SIGN_OFF_TRAI_DEPO_KM= '" + TestKm.ToString() + "', SIGN_OFF_TRAI_DEPO_LOC= " + TestLoc + ",  SIGN_OFF_TRAI_DEPO_STR_TIME= '" + (StrTime.ToString("HH:mm")) + "', SIGN_OFF_TRAI_DEPO_END_TIME= '" + (EndTime.ToString("HH:mm")) + "', SIGN_OFF_TRAI_DEPO_REM= '" + (string.IsNullOrEmpty(Rem) ? "0" : Rem) + "', SIGN_OFF_TRAI_DEPO_BATCHNO = '" + (string.IsNullOrEmpty(BatchNo) ? "0" : BatchNo) + "', SIGN_OFF_TRAI_DEPO_NO = " + (string.IsNullOrEmpty(TestNo) ? "0" : TestNo) + ", SIGN_OFF_TRAI_DEPO_TYPE = " + TestType + "  where SIGN_OFF_LINE_NO = " + KIOSK.BLL.Globals.Line_Code.ToString() + " and SIGN_OFF_EMP_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and SIGN_OFF_DATE =   #" + CrDate.ToString("yyyy-MM-dd") + "#";
                        KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref index, ref ErrFlag, ref ErrDesc);
                    }
                    else
                    {
                        SqlQry = "  update SIGN_OFF_DETAIL set SIGN_OFF_TRAI_DEPO = 1, SIGN_OFF_TRAI_DEPO_DATE = '" + EmpDate.ToString("yyyy-MM-dd") + "', SIGN_OFF_TRAI_DEPO_KM= '" + TestKm.ToString() + "', SIGN_OFF_TRAI_DEPO_LOC= " + TestLoc + ",  SIGN_OFF_TRAI_DEPO_STR_TIME= '" + (StrTime.ToString("HH:mm")) + "', SIGN_OFF_TRAI_DEPO_END_TIME= '" + (EndTime.ToString("HH:mm")) + "', SIGN_OFF_TRAI_DEPO_REM= '" + (string.IsNullOrEmpty(Rem) ? "0" : Rem) + "', SIGN_OFF_TRAI_DEPO_BATCHNO = '" + (string.IsNullOrEmpty(BatchNo) ? "0" : BatchNo) + "', SIGN_OFF_TRAI_DEPO_NO = " + (string.IsNullOrEmpty(TestNo) ? "0" : TestNo) + ", SIGN_OFF_TRAI_DEPO_TYPE = " + TestType + "  where SIGN_OFF_LINE_NO = " + KIOSK.BLL.Globals.Line_Code.ToString() + " and SIGN_OFF_EMP_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and SIGN_OFF_DATE =   '" + CrDate.ToString("yyyy-MM-dd") + "'";
                        KIOSK.DAL.DAL_PRILEREN.Update_SQL(SqlQry, ref index, ref ErrFlag, ref ErrDesc);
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
                // Success needs the sign-off update to have left index above zero; otherwise the
                // button is only re-enabled below, with no message.
                if (index > 0)
                {
                    btnTesting.Enabled = true;
                    btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
                    MsgBox.Show_Hide(" Trip inserted ");
                    KIOSK.CS.Common.StopOSK();
                    // The same hand-over to FrmDeviation as in the Delete path, including the
                    // deviation button colour and the chkDevia check.
                    SignOffHome formtesttrip = (SignOffHome)System.Windows.Forms.Application.OpenForms["SignOffHome"];
                    formtesttrip.BtnDeviation.ForeColor = System.Drawing.Color.Orange;
                    formtesttrip.chkDevia.Checked = true;
                    formtesttrip.pnlTesTr.Visible = false;
                    (formtesttrip).panel2.Controls.Clear();

                    FrmDeviation childdevia = new FrmDeviation();
                    childdevia.MdiParent = MdiParent;
                    childdevia.Dock = System.Windows.Forms.DockStyle.Fill;
                    childdevia.StartPosition = FormStartPosition.Manual;
                    childdevia.Location = new System.Drawing.Point(306, 265);
                    childdevia.TopLevel = false;
                    childdevia.TopMost = true;
                    childdevia.FormBorderStyle = FormBorderStyle.None;
                    formtesttrip.panel2.Controls.Add(childdevia);
                    childdevia.Show();
                    formtesttrip.Start_Time = System.DateTime.Now;
                    this.Close();
                    this.Dispose();
                }

                btnTesting.Enabled = true;
                btnTesting.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
            }
            catch (Exception ex)
            {
                // Any exception from the steps above, such as a date or number that fails to
                // parse, is shown as a plain message box.
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Swallows every key that is neither a digit nor a control key such as Backspace.
        /// char.IsDigit accepts any Unicode decimal digit, not only '0' to '9'.
        /// </summary>
        private void txtKm_KeyPress(object sender, KeyPressEventArgs e)
        {


            e.Handled = (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar));
        }

        /// <summary>
        /// The trainee-count, date and train-number fields call StartOSKN, and each such handler
        /// then puts focus back on the form.
        /// </summary>
        private void txtNo_Click(object sender, EventArgs e)
        {
            KIOSK.CS.Common.StartOSKN();
            this.Focus();
        }

        /// <summary>
        /// Leaves without saving. It hands panel2 to a new FrmDeviation the same way the success
        /// paths do, but leaves BtnDeviation's colour and chkDevia unchanged.
        /// </summary>
        private void btnBack_Click_1(object sender, EventArgs e)
        {
            // Disabled first, so a second tap during the hand-over does nothing.
            btnBack.Enabled = false;
            btnBack.BackColor = System.Drawing.Color.LawnGreen;


            // Needs SignOffHome to be open, as in the save handler.
            SignOffHome formtesttrip = (SignOffHome)System.Windows.Forms.Application.OpenForms["SignOffHome"];


            formtesttrip.pnlTesTr.Visible = false;
            (formtesttrip).panel2.Controls.Clear();

            formtesttrip.pnlTesTr.Visible = false;
            FrmDeviation childdevia = new FrmDeviation();
            childdevia.MdiParent = MdiParent;
            childdevia.Dock = System.Windows.Forms.DockStyle.Fill;
            childdevia.StartPosition = FormStartPosition.Manual;
            childdevia.Location = new System.Drawing.Point(306, 265);
            childdevia.TopLevel = false;
            childdevia.TopMost = true;
            childdevia.FormBorderStyle = FormBorderStyle.None;
            formtesttrip.panel2.Controls.Add(childdevia);
            childdevia.Show();
            formtesttrip.Start_Time = System.DateTime.Now;

            this.Close();
            this.Dispose();

        }

        private void txtDate_Enter(object sender, EventArgs e)
        {
            KIOSK.CS.Common.StartOSKN();
            this.Focus();
        }
        private void cmbLoc_Click(object sender, EventArgs e)
        {
            // The location combo calls StartOSK, where the text fields call StartOSKN.
            KIOSK.CS.Common.StartOSK();
            this.Focus();
        }

        private void txtTrainNo_Click(object sender, EventArgs e)
        {
            KIOSK.CS.Common.StartOSKN();
            this.Focus();
        }
    }
}
