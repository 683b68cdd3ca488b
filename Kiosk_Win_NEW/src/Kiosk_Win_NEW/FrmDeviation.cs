/*
 * Shows the signed-in employee's trips for the current duty, plus older pending or rejected trips,
 * in one grid. It lets the user remove ticked trips, reopen rejected ones for editing, add trips
 * and confirm the list. The constructor calls LoadData, which finds the duty and roster, then
 * calls LoadTrip. LoadTrip fills the shared TripDt table and calls LoadTripPrevious, which appends
 * to the same table and rebinds the grid. DataBindingComplete then colours each row by RTD_FLAG.
 * Every database step builds its SQL in one of two dialects, chosen by Globals.MODE. Navigation
 * clears SignOffHome.panel2 and loads another form into it.
 */
using RALBERO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Kiosk_Win_NEW.CS;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Button;

namespace Kiosk_Win_NEW
{
    public partial class FrmDeviation : Form
    {
        #region "Variable Declartion"
        /// <summary>
        /// Dialog helper used for every status and error message in this form. The Boolean from
        /// ShowDefConfirm decides whether the remove step goes ahead.
        /// </summary>
        MsgBox MsgBox = new MsgBox();
        KIOSK.CS.Common cn = new KIOSK.CS.Common();
        /// <summary>
        /// Passed by ref to UpdateSignOFAcknowldge in ChkYS_CheckedChanged, which receives its
        /// result.
        /// </summary>
        Byte Success_flag = 0;
        string SqlQry = "";
        /// <summary>
        /// rowEffected is shared by the remove steps. It holds the row count of the latest insert,
        /// delete or update, and that count decides whether the delete and the sign-off reset run.
        /// </summary>
        int rowEffected = 0, index = 0;
        /// <summary>
        /// Every database call in this form writes its status here. Nonzero means the latest call
        /// failed. On a read, 9 is reported as "Network is not available - 9" and any other nonzero
        /// value as "- 11".
        /// </summary>
        Byte ErrFlag = 0;
        /// <summary>
        /// RT_ROSNO is the roster number of the current duty. LoadData clears it first and sets it
        /// only when the roster row is found. It is pasted unquoted into the detail queries, so it
        /// must be numeric text.
        /// </summary>
        string ErrDesc = string.Empty, RT_ROSNO;
        /// <summary>
        /// Duty number read from the sign-off record in LoadData. ChkYS_CheckedChanged later uses
        /// it to mark the duty's trips.
        /// </summary>
        string RT_DUTYNO;
        string RT_EMPLOYEE_CODE;
        /// <summary>
        /// button2_Click overwrites CrDate with each selected row's own date. The LoadData call at
        /// the end of a removal resets it to the value from GetCrDate, which ChkYS_CheckedChanged
        /// then uses.
        /// </summary>
        DateTime RT_DATE, CrDate;
        /// <summary>
        /// GetTripDev and GetTripPrevious fill per-location rows. This form reads RTD_TRIP_NO,
        /// RTD_TRAIN_NO, LOC_DISPLAY_NAME, Loc_time and RTD_LOC_CODE from them.
        /// </summary>
        Transaction Tran = new Transaction();
        /// <summary>
        /// Backing table of the grid. LoadTrip replaces it and adds the current-duty rows;
        /// LoadTripPrevious appends the older rows to the same instance.
        /// </summary>
        DataTable TripDt = new DataTable();
        /// <summary>
        /// During LoadTrip these hold the trip and train of the summary row being built. The LINQ
        /// filter compares the detail rows against them.
        /// </summary>
        string userid, RTD_TRIPNO = "", RTD_TRAINNO = "";
        Boolean IsNetworkAvailable = false;
        #endregion

        #region "Load Data with Window"
        /// <summary>
        /// Builds the form and sets the idle look of each button. Handlers turn a button LawnGreen
        /// and disable it while they work. The form is pinned at (306, 265), and the data loads
        /// before the caller shows it.
        /// </summary>
        public FrmDeviation()
        {
            InitializeComponent();

            BtnNext.Enabled = true;
            BtnNext.BackColor = Color.FromArgb(20, 79, 160);

            btnBack.Enabled = true;
            btnBack.BackColor = Color.LightGray;
            
            btnAdd.Enabled = true;
            btnAdd.BackColor = Color.FromArgb(20, 79, 160);

            btnTesting.Enabled = true;
            btnTesting.BackColor = Color.FromArgb(20, 79, 160);

            btntraing.Enabled = true;
            btntraing.BackColor = Color.FromArgb(20, 79, 160);

            btnRemove.Enabled = true;
            btnRemove.BackColor = Color.Red;


            // First read of CrDate. LoadData reads it again, so both start from the same GetCrDate
            // result.
            CrDate = cn.GetCrDate();
            StartPosition = FormStartPosition.Manual;
            Location = new Point(306, 265);
            BringToFront();

            // Hides the window control box. With FormBorderStyle.None from the designer, the user
            // can leave only through the form's own buttons.
            this.ControlBox = false;
            KIOSK.CS.Common.StopOSK();

            // Loading in the constructor means the grid is already bound when the form appears.
            LoadData();
        }

        /// <summary>
        /// Load All Data from TO_ROSTER
        /// </summary>
        public void LoadData()
        {
            // Resolves the duty in a chain: sign-off record to duty number, then duty to roster
            // row and end time. It writes the end time back to SIGN_OFF_DETAIL and then loads the
            // trips. Each failure shows a message and returns, leaving the grid as it was. Any
            // exception is caught and its message shown.
            try
            {
                // Cleared so a reload that finds no roster row, as after a removal, keeps no
                // roster number from an earlier load.
                RT_ROSNO = "";

                CrDate = cn.GetCrDate();
                Recordset RsTR = new Recordset();
                Recordset Rs2 = new Recordset();
                // An empty LoggedInEmployee skips every query and only shows "Invalid Employee!".
                if (!string.IsNullOrEmpty(KIOSK.BLL.Globals.LoggedInEmployee))
                {
                    // Get Duty No from Sign Off Detail
                    cn.GetLoadSignOFF(ref RsTR);
                    // With no sign-off row nothing is loaded and no message is shown.
                    if (!RsTR.EOF)
                    {
                        RT_DUTYNO =RsTR["SIGN_OFF_DUTY_NO"].ToString() ;

                        IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                        // Both branches read the same roster row. The false branch uses #...# date
                        // literals and Format. The true branch uses quoted dates, LPAD and CONCAT.
                        // The status and flag filters RT_STATUS = 1 and RT_FLAG = 0 are the same
                        // in both.
                        if (KIOSK.BLL.Globals.MODE == false)
                        {
                            // Get roster Details from SIGN OFF  Details
                            string SqlQry = " select RT_ROSNO, RT_FROM_END_TM, LEFT(Format( RT_FROM_END_TM,'0000'),2) & ':' & RIGHT(RT_FROM_END_TM,2) as Enttime from TO_ROSTER where RT_EMPLOYEE_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and RT_DUTYNO = '" + RT_DUTYNO + "' and RT_TRAN_DATE = #" + CrDate.ToString("yyyy-MM-dd") + "#  and RT_STATUS = 1 and RT_FLAG = 0 ";
                            KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref Rs2, ref ErrFlag, ref ErrDesc);
                        }
                        else
                        {
                            // Enttime turns the numeric end time into "HH:mm" text. For 930, LPAD
                            // gives "0930", LEFT 2 gives "09" and RIGHT 2 gives "30", so the
                            // result is "09:30".
                            string SqlQry = " select RT_ROSNO, RT_FROM_END_TM,CONCAT( LEFT(LPAD( RT_FROM_END_TM,4,'0'),2) , ':' , RIGHT(RT_FROM_END_TM,2)) as Enttime from TO_ROSTER where RT_EMPLOYEE_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and RT_DUTYNO = '" + RT_DUTYNO + "' and RT_TRAN_DATE = '" + CrDate.ToString("yyyy-MM-dd") + "'  and RT_STATUS = 1 and RT_FLAG = 0 ";
                            cn.GetData(SqlQry, ref Rs2, ref ErrFlag, ref ErrDesc);
                        }
                        // Any read failure is shown as "Duty not found", whatever the code.
                        if (ErrFlag != 0)
                        {
                            MsgBox.Show_Hide("Duty not found");
                            return;
                        }
                        // If no roster row matches the duty and date, the trip grid is not loaded.
                        if (!Rs2.EOF)
                        {
                            // Duty_EndTime is taken from Enttime. Its HH:mm:ss text becomes the
                            // schedule off time written just below.
                            KIOSK.BLL.Globals.Duty_EndTime = (DateTime)Rs2["Enttime"];

                            IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                            if (KIOSK.BLL.Globals.MODE == false)
                            {
                                // The false branch picks the sign-off row by Globals.SignOff_Code.
                                string SqlQry = " UPDATE SIGN_OFF_DETAIL SET SIGN_OFF_SCHEDULE_OFF_TIME = '" + KIOSK.BLL.Globals.Duty_EndTime.ToString("HH:mm:ss") + "' where  SIGN_OFF_EMP_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and SIGN_OFF_LINE_NO = " + KIOSK.BLL.Globals.Line_Code.ToString() + " and SIGN_OFF_DATE =   #" + CrDate.ToString("yyyy-MM-dd") + "#  and SIGN_OFF_CODE = " + KIOSK.BLL.Globals.SignOff_Code + "  ";
                                KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref rowEffected, ref ErrFlag, ref ErrDesc);
                            }
                            else
                            {
                                // The true branch has no SignOff_Code filter. Instead ORDER BY
                                // SIGN_OFF_DATE DESC, SIGN_OFF_CODE DESC LIMIT 1 updates only the
                                // highest-coded sign-off row for the employee, line and date.
                                string SqlQry = " UPDATE SIGN_OFF_DETAIL SET SIGN_OFF_SCHEDULE_OFF_TIME = '" + KIOSK.BLL.Globals.Duty_EndTime.ToString("HH:mm:ss") + "' where  SIGN_OFF_EMP_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and SIGN_OFF_LINE_NO = " + KIOSK.BLL.Globals.Line_Code.ToString() + " and SIGN_OFF_DATE =   '" + CrDate.ToString("yyyy-MM-dd") + "'  Order By SIGN_OFF_DATE DESC ,SIGN_OFF_CODE DESC LIMIT 1  ";
                                cn.Update_Statement(SqlQry, ref ErrFlag);
                            }
                            // A failed write stops the load, so the trips are not shown when the
                            // schedule time could not be stored.
                            if (ErrFlag != 0)
                            {
                                MsgBox.Show_Hide("Sign OFF Schedule time not update");
                                return;
                            }
                            // RT_ROSNO is also copied to Globals, because ChkYS_CheckedChanged
                            // reads the global copy when it flags the trips.
                            RT_ROSNO = Rs2["RT_ROSNO"].ToString();
                            KIOSK.BLL.Globals.RT_ROSNO = RT_ROSNO;
                            // RT_DATE is the date passed to LoadTrip. It equals CrDate at this
                            // point.
                            RT_DATE = CrDate;
                            // Get Trip Details 
                            LoadTrip(KIOSK.BLL.Globals.LoggedInEmployee, RT_DUTYNO, RT_DATE, RT_ROSNO);
                        }
                    }
                }
                else MessageBox.Show("Invalid Employee!");                                              
            }
            catch (Exception EX)
            {
                MessageBox.Show(EX.Message);
            }
        }
        #endregion

        #region "Load Trip Details From TO_ROSTER"
        /// <summary>
        /// Load Trip Details
        /// </summary>
        public void LoadTrip(string EmployeeID, string Dutyno, DateTime date, string RT_ROSNO)
        {
            // Builds one grid row per trip. A summary query gives one row per trip group with its
            // status text, distance and remark. GetTripDev gives the location rows. For each
            // summary row, the location rows of that trip and train are filtered out; the first
            // gives the start and the last gives the end. LoadTripPrevious then appends older
            // trips. The Action column is shown only if some row is rejected.
            try
            {
                int cnt = 0;
                double Km = 0;
                DataRow dr = null;

                // A new table each call stops a reload from adding the same columns twice.
                // Columns.Add with an existing name would throw.
                TripDt = new DataTable();

                Recordset Rs = new Recordset();
                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                //Get Trip Details
                if (KIOSK.BLL.Globals.MODE == false)
                {
                    // Flag 2 is left out. Status maps 0 to Approve, 1 to Pending, and 8 and 9 to
                    // Rejected. This branch wraps the grouping in a subquery so it can sort trips
                    // by their latest RTD_TIME.
                    string SqlQry = " select   RTD_DAT,RTD_DUTYNO, RTD_TRIPNO ,RTD_TRAIN_NO, RTD_TRIP_TYPE, RowCnt , RTD_FLAG,Status, RTD_TRIP_KM, RTD_TRIP_REM  from  ( select  FORMAT( RTD_DATE,'dd-MM-yyyy')as RTD_DAT,RTD_DUTYNO, RTD_TRIPNO ,RTD_TRAIN_NO, RTD_TRIP_TYPE, count(RTD_SRNO) as RowCnt ,MAX(RTD_TIME ) as RTDTIME , RTD_FLAG, Switch( RTD_FLAG = 0 ,  'Approve' , RTD_FLAG = 1 , 'Pending', RTD_FLAG = 8, 'Rejected',  RTD_FLAG = 9, 'Rejected'  )as  Status,  RTD_TRIP_KM, RTD_TRIP_REM  from TO_ROSTER_DETAIL where RTD_EMPLOYEE_CODE  = '" + EmployeeID + "' and RTD_DUTYNO='" + Dutyno + "' and RTD_DATE = #" + date.ToString("yyyy-MM-dd") + "# and RTD_ROSNO = " + RT_ROSNO + " and RTD_FLAG <> 2  group by RTD_DATE,RTD_DUTYNO,RTD_TRIPNO,RTD_TRAIN_NO, RTD_TRIP_TYPE, RTD_FLAG,RTD_TRIP_KM, RTD_TRIP_REM )as tb ORDER BY  RTDTIME ";

                    KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref Rs, ref ErrFlag, ref ErrDesc);
                }
                else
                {
                    // Same grouping with CASE instead of Switch, sorted by trip number, trip type
                    // and RTD_TIME.
                    string SqlQry = "select  DATE_FORMAT( RTD_DATE,'%d-%m-%Y')as RTD_DAT,RTD_DUTYNO, RTD_TRIPNO ,RTD_TRAIN_NO, RTD_TRIP_TYPE, count(RTD_SRNO) as RowCnt ,RTD_FLAG,(select case when RTD_FLAG = 0 then 'Approve' when RTD_FLAG = 1 then 'Pending'  when RTD_FLAG in(8, 9) then 'Rejected'  END)as Status,RTD_TRIP_KM, RTD_TRIP_REM  from TO_ROSTER_DETAIL  where RTD_EMPLOYEE_CODE  = '" + EmployeeID + "' and RTD_DUTYNO='" + Dutyno + "' and RTD_DATE = '" + date.ToString("yyyy-MM-dd") + "' and RTD_ROSNO = " + RT_ROSNO + " and RTD_FLAG != 2   group by RTD_DATE,RTD_DUTYNO,RTD_TRIPNO,RTD_TRAIN_NO, RTD_TRIP_TYPE, RTD_FLAG,RTD_TRIP_KM, RTD_TRIP_REM order by  RTD_TRIPNO , RTD_TRIP_TYPE,  RTD_TIME";

                    cn.GetData(SqlQry, ref Rs, ref ErrFlag, ref ErrDesc);
                }
                // Both codes stop the load before the grid is rebound, so the grid keeps its
                // earlier contents.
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
                Recordset rs = new Recordset();
                if (!string.IsNullOrEmpty(EmployeeID))
                {
                    // Location rows for the whole duty. If none come back, no columns are added
                    // here, and LoadTripPrevious adds its own column set.
                    Tran.GetTripDev(EmployeeID, Dutyno, date, RT_ROSNO, ref rs, ref ErrFlag, ref ErrDesc);
                    if (!rs.EOF)
                    {
                        // The order of these adds is the order of the bound columns. They come
                        // after the designer's ClmSelect and Action columns, so Action stays at
                        // cell index 1.
                        TripDt.Columns.Add("Sr_No", typeof(string));
                        TripDt.Columns.Add("RTD_DATE", typeof(string));
                        TripDt.Columns.Add("RTD_TRAINNO", typeof(string));
                        TripDt.Columns.Add("RTD_TRIPNO", typeof(string));

                        TripDt.Columns.Add("RTD_TRIPTYPE", typeof(string));
                        TripDt.Columns.Add("Start_Location", typeof(string));
                        TripDt.Columns.Add("Start_Time", typeof(string));
                        TripDt.Columns.Add("End_Location", typeof(string));
                        TripDt.Columns.Add("End_Time", typeof(string));
                        TripDt.Columns.Add("RTD_TRIP_TYPE", typeof(string));
                        TripDt.Columns.Add("RTD_FLAG", typeof(string));
                        // KMs is typed double so that Compute("Sum(KMs)") can add it.
                        TripDt.Columns.Add("KMs", typeof(double));
                        TripDt.Columns.Add("Remarks", typeof(string));

                        TripDt.Columns.Add("Status", typeof(string));
                        TripDt.Columns.Add("RTD_DUTYNO", typeof(string));

                        cnt = 0;
                        // cnt numbers the rows 1, 2, 3 in summary order, giving the Sr_No column.
                        while (!Rs.EOF)
                        {
                            cnt++;
                            //Trip No,Train No, Trip Type, Start Location, Start Time, End Loaction, End Time  
                            RTD_TRIPNO = Rs["RTD_TRIPNO"].ToString();
                            RTD_TRAINNO = Rs["RTD_TRAIN_NO"].ToString();

                            // Clone copies only the schema. ImportRow then adds the location rows
                            // of this trip and train in their detail order. At least one row must
                            // match: Rows[0] on an empty copy throws, and the catch shows the
                            // message before the grid is rebound.
                            DataTable CopyTable = rs.BaseDataTable.Clone();
                            (from row in rs.BaseDataTable.AsEnumerable()
                             where row.Field<string>("RTD_TRIP_NO") == RTD_TRIPNO && row.Field<string>("RTD_TRAIN_NO") == RTD_TRAINNO
                             select row).ToList().ForEach(row => CopyTable.ImportRow(row));

                            dr = TripDt.NewRow();
                            dr["Sr_No"] = cnt.ToString();
                            dr["RTD_TRIPNO"] = RTD_TRIPNO.ToString();
                            dr["RTD_TRAINNO"] = RTD_TRAINNO.ToString();
                            // The trip-type code becomes a label from 0 (Planned) to 5 (Depot
                            // Training). Any other code leaves the cell empty. The (int) cast
                            // needs the field to be an integer.
                            if (((int)Rs["RTD_TRIP_TYPE"] == 0)) dr["RTD_TRIPTYPE"] = ("Planned");
                            if (((int)Rs["RTD_TRIP_TYPE"] == 1)) dr["RTD_TRIPTYPE"] = ("Additional");
                            if (((int)Rs["RTD_TRIP_TYPE"] == 2)) dr["RTD_TRIPTYPE"] = ("Line Testing");
                            if (((int)Rs["RTD_TRIP_TYPE"] == 3)) dr["RTD_TRIPTYPE"] = ("Line Training");
                            if (((int)Rs["RTD_TRIP_TYPE"] == 4)) dr["RTD_TRIPTYPE"] = ("Depot Testing");
                            if (((int)Rs["RTD_TRIP_TYPE"] == 5)) dr["RTD_TRIPTYPE"] = ("Depot Training");
                            dr["Start_Location"] = CopyTable.Rows[0]["LOC_DISPLAY_NAME"].ToString();
                            dr["Start_Time"] = CopyTable.Rows[0]["Loc_time"].ToString();
                            dr["End_Location"] = CopyTable.Rows[CopyTable.Rows.Count - 1]["LOC_DISPLAY_NAME"].ToString();
                            dr["End_Time"] = CopyTable.Rows[CopyTable.Rows.Count - 1]["Loc_time"].ToString();
                            dr["RTD_DATE"] = Rs["RTD_DAT"].ToString();
                            dr["RTD_DUTYNO"] = Rs["RTD_DUTYNO"].ToString();
                            dr["RTD_TRIP_TYPE"] = Rs["RTD_TRIP_TYPE"].ToString();
                            dr["Status"] = Rs["Status"].ToString();
                            dr["RTD_FLAG"] = Rs["RTD_FLAG"].ToString(); 
                            dr["KMs"] = Convert.ToDouble(Rs["RTD_TRIP_KM"].ToString());
                            // For planned trips only, the distance is looked up by line and by the
                            // first and last location codes. A result above zero replaces the
                            // stored value. For example, a stored 0 and a route value of 14.2 show
                            // as 14.2.
                            if (((int)Rs["RTD_TRIP_TYPE"] == 0))
                            {
                                cn.getKmVIARouteID(KIOSK.BLL.Globals.Line_Code, Convert.ToInt32(CopyTable.Rows[0]["RTD_LOC_CODE"].ToString()),
                                                                Convert.ToInt32(CopyTable.Rows[CopyTable.Rows.Count-1]["RTD_LOC_CODE"].ToString()),ref Km);
                                if (Km > 0) dr["KMs"] = Km;
                            }
                            dr["Remarks"] = Rs["RTD_TRIP_REM"].ToString();

                            TripDt.Rows.Add(dr);
                            TripDt.AcceptChanges();
                            Rs.MoveNext();
                        }
                        // Binding raises DataBindingComplete, which colours the rows and swaps the
                        // Action cells.
                        dgtraindetails.DataSource = TripDt;
                        dgtraindetails.Columns["Sr_No"].HeaderText = "Sr.No.";
                        dgtraindetails.Columns["RTD_TRAINNO"].HeaderText = "Train No.";
                        dgtraindetails.Columns["RTD_TRIPNO"].HeaderText = "Trip No.";
                        dgtraindetails.Columns["RTD_DATE"].HeaderText = "Date";
                        dgtraindetails.Columns["RTD_TRIPTYPE"].HeaderText = "Trip Type";
                        dgtraindetails.Columns["Start_Location"].HeaderText = "Start Location";
                        dgtraindetails.Columns["Start_Time"].HeaderText = "Start Time";
                        dgtraindetails.Columns["End_Location"].HeaderText = "End Location";
                        dgtraindetails.Columns["End_Time"].HeaderText = "End Time";
                        // These columns are hidden but still bound. The remove, edit and paint
                        // handlers read their cell values.
                        dgtraindetails.Columns["RTD_FLAG"].Visible = false;
                        dgtraindetails.Columns["RTD_DUTYNO"].Visible = false;
                        dgtraindetails.Columns["RTD_TRIP_TYPE"].Visible = false;
                        dgtraindetails.Columns["RTD_TRIPNO"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        // Sums the KMs column. Rows of 12.5 and 7 display as "Total = 19.5 Kms.".
                        // LoadTripPrevious recomputes this after appending its rows.
                        lblTotKm.Text = "Total = " + TripDt.Compute("Sum(KMs)", "").ToString() + " Kms.";
                    }
                    // Runs whether or not the current duty had details, so older pending and
                    // rejected trips always get appended.
                    LoadTripPrevious(EmployeeID, date);
                    // Action starts hidden. It is shown if any row carries flag 8 or 9, and then
                    // moved to display position 14 with an empty header.
                    dgtraindetails.Columns["Action"].Visible = false;
                    foreach (DataGridViewRow row in dgtraindetails.Rows)
                    {
                        if (row.Cells["RTD_FLAG"].Value.ToString() == "8" || row.Cells["RTD_FLAG"].Value.ToString() == "9")
                        {
                            dgtraindetails.Columns["Action"].DisplayIndex = 14;
                            dgtraindetails.Columns["Action"].HeaderText = "";
                            dgtraindetails.Columns["Action"].Visible = true;
                        }
                    }
                }
                else MessageBox.Show("Invalid Employee!");
            }
            catch (Exception EX)
            {
                MessageBox.Show(EX.Message);
            }
        }


        /// <summary>
        /// Load Trip Details Previous rejected.
        /// </summary>
        public void LoadTripPrevious(string EmployeeID,  DateTime date)
        {
            // Appends trips dated before the given date with flag 1, 8 or 9, across all duties, so
            // earlier pending or rejected trips stay visible. For each summary row,
            // GetTripPrevious is called with that row's duty, date and trip to get the start and
            // end locations. The grid is rebound afterwards, or cleared if the table is still
            // empty.
            try
            {
                string Dutyno= "0";
                DataRow dr = null;

                int mx = 0;
                Recordset Rs = new Recordset();
                // This local hides the field of the same name, so LoadTrip's trip and train values
                // are left alone.
                string RTD_TRIPNO = "0";
                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                //Get Trip Details
                if (KIOSK.BLL.Globals.MODE == false)
                {
                    // No duty or roster filter here. Only the employee, the flags 1, 8 and 9, and
                    // a date before the given one limit the rows.
                    string SqlQry = " select   RTD_DAT,RTD_DUTYNO, RTD_TRIPNO ,RTD_TRAIN_NO, RTD_TRIP_TYPE, RowCnt , RTD_FLAG,Status, RTD_TRIP_KM, RTD_TRIP_REM  from  ( select  FORMAT( RTD_DATE,'dd-MM-yyyy')as RTD_DAT,RTD_DUTYNO, RTD_TRIPNO ,RTD_TRAIN_NO, RTD_TRIP_TYPE, count(RTD_SRNO) as RowCnt ,MAX(RTD_TIME ) as RTDTIME , RTD_FLAG, Switch( RTD_FLAG = 0 ,  'Approve' , RTD_FLAG = 1 , 'Pending', RTD_FLAG = 8, 'Rejected',  RTD_FLAG = 9, 'Rejected'  )as  Status,  RTD_TRIP_KM, RTD_TRIP_REM  from TO_ROSTER_DETAIL where RTD_EMPLOYEE_CODE  = '" + EmployeeID + "'  and RTD_FLAG in(1,8, 9) and RTD_DATE < #" + date.ToString("yyyy-MM-dd") + "#  group by RTD_DATE,RTD_DUTYNO,RTD_TRIPNO,RTD_TRAIN_NO, RTD_TRIP_TYPE, RTD_FLAG,RTD_TRIP_KM, RTD_TRIP_REM )as tb ORDER BY  RTDTIME ";

                    KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref Rs, ref ErrFlag, ref ErrDesc);
                }
                else
                {
                    // This dialect neither selects nor groups RTD_TRAIN_NO, so trips are told
                    // apart by date, duty, trip number, type, flag, distance and remark.
                    string SqlQry = "select  DATE_FORMAT( RTD_DATE,'%d-%m-%Y')as RTD_DAT,RTD_DUTYNO, RTD_TRIPNO , RTD_TRIP_TYPE, count(RTD_SRNO) as RowCnt ,RTD_FLAG,(select case when RTD_FLAG = 0 then 'Approve' when RTD_FLAG = 1 then 'Pending' when RTD_FLAG in(8, 9) then 'Rejected'  END)as Status,RTD_TRIP_KM, RTD_TRIP_REM  from TO_ROSTER_DETAIL  where RTD_EMPLOYEE_CODE  = '" + EmployeeID + "'  and RTD_FLAG in(1,8, 9) and RTD_DATE < '" + date.ToString("yyyy-MM-dd") + "'    group by RTD_DATE,RTD_DUTYNO,RTD_TRIPNO,RTD_TRIP_TYPE, RTD_FLAG,RTD_TRIP_KM, RTD_TRIP_REM order by RTD_DATE,RTD_DUTYNO, RTD_TRIPNO , RTD_TRIP_TYPE, RTD_SRNO";

                    cn.GetData(SqlQry, ref Rs, ref ErrFlag, ref ErrDesc);
                }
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
                Recordset rs = new Recordset();
                //Get Trip Details
                if (!string.IsNullOrEmpty(EmployeeID))
                {
                    if (!Rs.EOF)
                    {
                        mx = Convert.ToInt32((from row in Rs.BaseDataTable.AsEnumerable() select row["RowCnt"]).Max());
                        // When LoadTrip supplied rows, their columns are reused. With no rows,
                        // this column set is added. It has no Sr_No or RTD_TRAINNO, so the later
                        // header code touches only columns present in both sets.
                        if (TripDt.Rows.Count == 0)
                        { 
                            TripDt.Columns.Add("RTD_DATE", typeof(string));                        
                            TripDt.Columns.Add("RTD_TRIPNO", typeof(string));                         
                            TripDt.Columns.Add("RTD_TRIPTYPE", typeof(string));
                            TripDt.Columns.Add("Start_Location", typeof(string));
                            TripDt.Columns.Add("Start_Time", typeof(string));
                            TripDt.Columns.Add("End_Location", typeof(string));
                            TripDt.Columns.Add("End_Time", typeof(string));
                            TripDt.Columns.Add("RTD_TRIP_TYPE", typeof(string));
                            TripDt.Columns.Add("RTD_FLAG", typeof(string));
                            TripDt.Columns.Add("KMs", typeof(double));
                            TripDt.Columns.Add("Remarks", typeof(string));                         
                            TripDt.Columns.Add("Status", typeof(string));
                            TripDt.Columns.Add("RTD_DUTYNO", typeof(string));
                        }
                        while (!Rs.EOF)
                        {
                            
                            RTD_TRIPNO = Rs["RTD_TRIPNO"].ToString();
                            Dutyno = Rs["RTD_DUTYNO"].ToString();
                            // The date parameter is reused as each row's own date. It is parsed
                            // back from the dd-MM-yyyy text that the query produced.
                            date = DateTime.ParseExact(Rs["RTD_DAT"].ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);
                            Tran.GetTripPrevious(EmployeeID, Dutyno, date, RTD_TRIPNO, ref rs, ref ErrFlag, ref ErrDesc);
                            // A summary row with no location rows is skipped and adds no grid row.
                            if (!rs.EOF)
                            {
                                // Matches on trip number alone. The call above is already limited
                                // to one duty and date.
                                DataTable CopyTable = rs.BaseDataTable.Clone();
                                (from row in rs.BaseDataTable.AsEnumerable()
                                 where row.Field<string>("RTD_TRIP_NO") == RTD_TRIPNO
                                 select row).ToList().ForEach(row => CopyTable.ImportRow(row));
                                 
                                dr = TripDt.NewRow();
                                dr["RTD_TRIPNO"] = RTD_TRIPNO.ToString();
                              
                                if (((int)Rs["RTD_TRIP_TYPE"] == 0)) dr["RTD_TRIPTYPE"] = ("Planned");
                                if (((int)Rs["RTD_TRIP_TYPE"] == 1)) dr["RTD_TRIPTYPE"] = ("Additional");
                                if (((int)Rs["RTD_TRIP_TYPE"] == 2)) dr["RTD_TRIPTYPE"] = ("Line Testing");
                                if (((int)Rs["RTD_TRIP_TYPE"] == 3)) dr["RTD_TRIPTYPE"] = ("Line Training");
                                if (((int)Rs["RTD_TRIP_TYPE"] == 4)) dr["RTD_TRIPTYPE"] = ("Depot Testing");
                                if (((int)Rs["RTD_TRIP_TYPE"] == 5)) dr["RTD_TRIPTYPE"] = ("Depot Training");
                                dr["Start_Location"] = CopyTable.Rows[0]["LOC_DISPLAY_NAME"].ToString();                            
                                dr["Start_Time"] = CopyTable.Rows[0]["Loc_time"].ToString();
                                dr["End_Location"] = CopyTable.Rows[CopyTable.Rows.Count - 1]["LOC_DISPLAY_NAME"].ToString();                         
                                dr["End_Time"] = CopyTable.Rows[CopyTable.Rows.Count - 1]["Loc_time"].ToString();
                                dr["RTD_DATE"] = Rs["RTD_DAT"].ToString();
                                dr["RTD_DUTYNO"] = Rs["RTD_DUTYNO"].ToString();
                                dr["RTD_TRIP_TYPE"] = Rs["RTD_TRIP_TYPE"].ToString();
                                dr["Status"] = Rs["Status"].ToString();
                                dr["RTD_FLAG"] = Rs["RTD_FLAG"].ToString();
                                // Older trips keep their stored distance. The route lookup used in
                                // LoadTrip is not applied here.
                                dr["KMs"] = Convert.ToDouble(Rs["RTD_TRIP_KM"].ToString());
                                dr["Remarks"] = Rs["RTD_TRIP_REM"].ToString();

                                TripDt.Rows.Add(dr);
                                TripDt.AcceptChanges();
                            }
                            Rs.MoveNext();
                        }
                        // Rebinding shows the combined rows and runs DataBindingComplete again
                        // over all of them.
                        dgtraindetails.DataSource = TripDt;
                        dgtraindetails.Columns["RTD_TRIPNO"].HeaderText = "Trip No.";
                        dgtraindetails.Columns["RTD_TRIPTYPE"].HeaderText = "Trip Type";                     
                        dgtraindetails.Columns["RTD_FLAG"].Visible = false;
                        dgtraindetails.Columns["RTD_DATE"].HeaderText = "Date";                   
                        dgtraindetails.Columns["RTD_DUTYNO"].Visible = false;
                        dgtraindetails.Columns["RTD_TRIP_TYPE"].Visible = false;
                        dgtraindetails.Columns["RTD_TRIPNO"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        lblTotKm.Text = "Total = " + TripDt.Compute("Sum(KMs)", "").ToString() + " Kms.";                    
                    }
                    // If neither load added a row, the grid is unbound and the total reads "Total
                    // = 0 Kms.".
                    if (TripDt.Rows.Count == 0)
                    {
                        dgtraindetails.DataSource = null;
                        lblTotKm.Text = "Total = " + 0 + " Kms.";
                    }
                }
                else MessageBox.Show("Invalid Employee!");
            }
            catch (Exception EX)
            {
                MessageBox.Show(EX.Message);
            }
        }
        #endregion

        #region "Button Actions"
        /// <summary>
        /// Remove Deviation Trip from List
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // Removes every ticked trip. For each one it copies the trip's TO_ROSTER_DETAIL rows
            // to TO_ROSTER_DETAIL_LOG, deletes them only if the copy wrote rows without error, and
            // for testing and training types clears the matching SIGN_OFF_DETAIL fields. It then
            // calls LoadData to reload. The button stays disabled until the end or until an error
            // path turns it back on.
            btnRemove.Enabled = false;
            btnRemove.BackColor = Color.LawnGreen;

            // First pass only counts ticked rows. Convert.ToBoolean turns an unset (null) cell
            // into false, so rows never ticked are not counted.
            bool chkDel = false;
            int k = 0;
            foreach (DataGridViewRow row in dgtraindetails.Rows)
            {
                chkDel = Convert.ToBoolean(row.Cells["ClmSelect"].Value);
                if (chkDel)
                {
                    k++;
                }
            }
            if (k == 0)
            {
                btnRemove.Enabled = true;
                btnRemove.BackColor = Color.Red;
                MsgBox.Show_Hide("Please select at least one record to remove");
                return;
            }

            string SqlQry = "";
            chkDel = false;          

            string Dutyno = "0";
            string TripNo = "0";
            Int16 Trip_Type = 0;

            // One confirmation covers all ticked rows. A "no" leaves the button disabled and skips
            // the reload.
            Boolean bConfirm = MsgBox.ShowDefConfirm("Do you want to remove this record ?",true);
            if (bConfirm == true)
            {
                foreach (DataGridViewRow row in dgtraindetails.Rows)
                {
                    chkDel = Convert.ToBoolean(row.Cells["ClmSelect"].Value);
                    if (chkDel)
                    {
                        // The hidden columns give the duty, date, trip number and type code of
                        // each ticked row.
                        Dutyno = row.Cells["RTD_DUTYNO"].Value.ToString();
                        // CrDate takes the row's own date, so older trips are logged and deleted
                        // under their own date. It also feeds the sign-off resets below.
                        CrDate = DateTime.ParseExact(row.Cells["RTD_DATE"].Value.ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);
                        TripNo =  row.Cells["RTD_TRIPNO"].Value.ToString();
                        Trip_Type =Convert.ToInt16(row.Cells["RTD_TRIP_TYPE"].Value.ToString());
                        Recordset Rs = new Recordset();

                        // Codes 1 to 5 take this branch, which also resets SIGN_OFF_DETAIL fields
                        // by type. Code 0 (planned) only copies and deletes.
                        if (Trip_Type >= 1)
                        {
                            //Copy(Roster_details) to log
                            IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                            if (KIOSK.BLL.Globals.MODE == false)
                            {
                                // The select also filters on the current RT_ROSNO. A ticked row
                                // whose roster number differs therefore returns no detail,
                                // rowEffected stays 0 and nothing is deleted. The false dialect
                                // quotes the duty number and the true dialect does not.
                                SqlQry = " select RTD_ID, RTD_ROSNO, RTD_DUTYNO, RTD_TRIPNO, RTD_EMPLOYEE_CODE, RTD_SRNO, RTD_LOC_TYPE, RTD_LOC_CODE, RTD_DATE,  RTD_TIME ,RTD_REV_LOCTYPE ,RTD_REV_CODE,RTD_TRAIN_NO ,RTD_BREAK_LOCTYPE ,RTD_BREAK_LOC ,RTD_BREAK_TM ,RTD_BREAK_CON_MARK , RTD_BREAK_CON_TIME , RTD_OPRLOG ,RTD_TRIP_TYPE ,RTD_FLAG , RTD_TRIP_KM ,RTD_TRIP_REM ,RTD_TRIP_BATCHNO ,RTD_TRIP_TOTAL_TRAINEES , RTD_TRIP_TRAINING_TYPE ,RTD_ISDEL ,RTD_TRAIN_STRT_FLAG ,RTD_TRAIN_END_FLAG ,RTD_SMS_FLAG ,RTD_EMAIL_FLAG  From  TO_ROSTER_DETAIL where RTD_EMPLOYEE_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and RTD_DUTYNO = '" + Dutyno + "' and RTD_TRIPNO = " + TripNo + " and RTD_DATE = #" + CrDate.ToString("yyyy-MM-dd") + "#  and RTD_ROSNO = " + RT_ROSNO + "   ";
                                KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref Rs, ref ErrFlag, ref ErrDesc);
                            }
                            else
                            {
                                SqlQry = " select RTD_ID, RTD_ROSNO, RTD_DUTYNO, RTD_TRIPNO, RTD_EMPLOYEE_CODE, RTD_SRNO, RTD_LOC_TYPE, RTD_LOC_CODE, RTD_DATE,  RTD_TIME ,RTD_REV_LOCTYPE ,RTD_REV_CODE,RTD_TRAIN_NO ,RTD_BREAK_LOCTYPE ,RTD_BREAK_LOC ,RTD_BREAK_TM ,RTD_BREAK_CON_MARK , RTD_BREAK_CON_TIME , RTD_OPRLOG ,RTD_TRIP_TYPE ,RTD_FLAG , RTD_TRIP_KM ,RTD_TRIP_REM ,RTD_TRIP_BATCHNO ,RTD_TRIP_TOTAL_TRAINEES , RTD_TRIP_TRAINING_TYPE ,RTD_ISDEL ,RTD_TRAIN_STRT_FLAG ,RTD_TRAIN_END_FLAG ,RTD_SMS_FLAG ,RTD_EMAIL_FLAG  From  TO_ROSTER_DETAIL where RTD_EMPLOYEE_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and RTD_DUTYNO = " + Dutyno + " and RTD_TRIPNO = " + TripNo + " and RTD_DATE = '" + CrDate.ToString("yyyy-MM-dd") + "'  and RTD_ROSNO = " + RT_ROSNO + "   ";

                                cn.GetData(SqlQry, ref Rs, ref ErrFlag, ref ErrDesc);
                            }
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

                            // Reset so that the delete below runs only when at least one log
                            // insert in this pass reported rows.
                            rowEffected = 0;
                            while (!Rs.EOF)
                            {
                                string RTD_ID = (string)Rs["RTD_ID"];
                                string RTD_ROSNO = (string)Rs["RTD_ROSNO"];
                                string RTD_DUTYNO = (string)Rs["RTD_DUTYNO"];
                                string RTD_TRIPNO = (string)Rs["RTD_TRIPNO"];
                                string RTD_EMPLOYEE_CODE = (string)Rs["RTD_EMPLOYEE_CODE"];
                                string RTD_SRNO = (string)Rs["RTD_SRNO"];
                                string RTD_LOC_TYPE = (string)Rs["RTD_LOC_TYPE"];
                                string RTD_LOC_CODE = (string)Rs["RTD_LOC_CODE"];                               
                                string RTD_TIME = (string)Rs["RTD_TIME"]; 
                                // Empty optional values become "0" before they go into the
                                // false-dialect insert. For example, an empty RTD_BREAK_TM is
                                // stored as '0'. The true-dialect insert reads the raw values
                                // again and does not apply this substitution.
                                string RTD_REV_LOCTYPE = string.IsNullOrEmpty((string)Rs["RTD_REV_LOCTYPE"]) ? "0" : (string)Rs["RTD_REV_LOCTYPE"]; 
                                string RTD_REV_CODE = string.IsNullOrEmpty((string)Rs["RTD_REV_CODE"]) ? "0" : (string)Rs["RTD_REV_CODE"]; 
                                string RTD_TRAIN_NO = (string)Rs["RTD_TRAIN_NO"];
                                string RTD_BREAK_LOCTYPE = string.IsNullOrEmpty((string)Rs["RTD_BREAK_LOCTYPE"]) ? "0" : (string)Rs["RTD_BREAK_LOCTYPE"]; 
                                string RTD_BREAK_LOC = string.IsNullOrEmpty((string)Rs["RTD_BREAK_LOC"]) ? "0" : (string)Rs["RTD_BREAK_LOC"]; 
                                string RTD_BREAK_TM = string.IsNullOrEmpty((string)Rs["RTD_BREAK_TM"]) ? "0" : (string)Rs["RTD_BREAK_TM"];
                                string RTD_BREAK_CON_MARK = string.IsNullOrEmpty((string)Rs["RTD_BREAK_CON_MARK"]) ? "0" : (string)Rs["RTD_BREAK_CON_MARK"];
                                string RTD_BREAK_CON_TIME = string.IsNullOrEmpty((string)Rs["RTD_BREAK_CON_TIME"]) ? "0" : (string)Rs["RTD_BREAK_CON_TIME"];
                                string RTD_OPRLOG = (string)Rs["RTD_OPRLOG"];
                                string RTD_TRIP_TYPE = string.IsNullOrEmpty((string)Rs["RTD_TRIP_TYPE"]) ? "0" : (string)Rs["RTD_TRIP_TYPE"];
                                string RTD_FLAG = string.IsNullOrEmpty((string)Rs["RTD_FLAG"]) ? "0" : (string)Rs["RTD_FLAG"];
                                string RTD_TRIP_KM = string.IsNullOrEmpty((string)Rs["RTD_TRIP_KM"]) ? "0" : (string)Rs["RTD_TRIP_KM"];
                                // Single quotes are doubled so the remark stays one SQL literal.
                                // For example, it's becomes it''s.
                                string RTD_TRIP_REM = ((string)Rs["RTD_TRIP_REM"]).Replace("'", "''");
                                string RTD_TRIP_BATCHNO = string.IsNullOrEmpty((string)Rs["RTD_TRIP_BATCHNO"]) ? "0" : (string)Rs["RTD_TRIP_BATCHNO"];
                                string RTD_TRIP_TOTAL_TRAINEES = string.IsNullOrEmpty((string)Rs["RTD_TRIP_TOTAL_TRAINEES"]) ? "0" : (string)Rs["RTD_TRIP_TOTAL_TRAINEES"];
                                string RTD_TRIP_TRAINING_TYPE = string.IsNullOrEmpty((string)Rs["RTD_TRIP_TRAINING_TYPE"]) ? "0" : (string)Rs["RTD_TRIP_TRAINING_TYPE"];
                                string RTD_ISDEL = string.IsNullOrEmpty((string)Rs["RTD_ISDEL"]) ? "0" : (string)Rs["RTD_ISDEL"];
                                string RTD_TRAIN_STRT_FLAG = string.IsNullOrEmpty((string)Rs["RTD_TRAIN_STRT_FLAG"]) ? "0" : (string)Rs["RTD_TRAIN_STRT_FLAG"];
                                string RTD_TRAIN_END_FLAG = string.IsNullOrEmpty((string)Rs["RTD_TRAIN_END_FLAG"]) ? "0" : (string)Rs["RTD_TRAIN_END_FLAG"];
                                string RTD_SMS_FLAG = string.IsNullOrEmpty((string)Rs["RTD_SMS_FLAG"]) ? "0" : (string)Rs["RTD_SMS_FLAG"];
                                string RTD_EMAIL_FLAG = string.IsNullOrEmpty((string)Rs["RTD_EMAIL_FLAG"]) ? "0" : (string)Rs["RTD_EMAIL_FLAG"];
                                string Log_UserID = KIOSK.BLL.Globals.LoggedInEmployee;
                                // The false dialect formats the DateTime value as #yyyy-MM-dd#.
                                // The true dialect inserts the field's text as it stands.
                                DateTime RTD_DATE = (DateTime)Rs["RTD_DATE"];
                                DateTime Log_CrDate = CrDate;

                                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                                if (KIOSK.BLL.Globals.MODE == false)
                                {
                                    // RTD_DEL_DATE gets Log_CrDate. That is CrDate, which now
                                    // holds the trip's own date. The true dialect uses NOW()
                                    // instead.
                                    SqlQry = " INSERT INTO TO_ROSTER_DETAIL_LOG (RTD_ID, RTD_ROSNO, RTD_DUTYNO, RTD_TRIPNO, RTD_EMPLOYEE_CODE, RTD_SRNO, RTD_LOC_TYPE, RTD_LOC_CODE, RTD_DATE, RTD_TIME, RTD_REV_LOCTYPE, RTD_REV_CODE, RTD_TRAIN_NO, RTD_BREAK_LOCTYPE, RTD_BREAK_LOC, RTD_BREAK_TM, RTD_BREAK_CON_MARK,  RTD_BREAK_CON_TIME, RTD_OPRLOG, RTD_TRIP_TYPE, RTD_FLAG, RTD_TRIP_KM, RTD_TRIP_REM, RTD_TRIP_BATCHNO, RTD_TRIP_TOTAL_TRAINEES,  RTD_TRIP_TRAINING_TYPE, RTD_ISDEL, RTD_TRAIN_STRT_FLAG, RTD_TRAIN_END_FLAG, RTD_SMS_FLAG, RTD_EMAIL_FLAG, RTD_DEL_BY, RTD_DEL_DATE)  Values ( " + RTD_ID + " ," + RTD_ROSNO + " ,'" + RTD_DUTYNO + "' ," + RTD_TRIPNO + " ,'" + RTD_EMPLOYEE_CODE + "' ," + RTD_SRNO + " ,'" + RTD_LOC_TYPE + "' ,'" + RTD_LOC_CODE + "',  #" + RTD_DATE.ToString("yyyy-MM-dd") + "# ,'" + RTD_TIME + "' ,'" + RTD_REV_LOCTYPE + "' ,'" + RTD_REV_CODE + "' ,'" + RTD_TRAIN_NO + "' ,'" + RTD_BREAK_LOCTYPE + "' ,'" + RTD_BREAK_LOC + "' ,'" + RTD_BREAK_TM + "' ,'" + RTD_BREAK_CON_MARK + "',  '" + RTD_BREAK_CON_TIME + "' ,'" + RTD_OPRLOG + "' ,'" + RTD_TRIP_TYPE + "' ,'" + RTD_FLAG + "' ,'" + RTD_TRIP_KM + "' ,'" + RTD_TRIP_REM + "' ,'" + RTD_TRIP_BATCHNO + "' ,'" + RTD_TRIP_TOTAL_TRAINEES + "',  '" + RTD_TRIP_TRAINING_TYPE + "' ,'" + RTD_ISDEL + "' ,'" + RTD_TRAIN_STRT_FLAG + "' ,'" + RTD_TRAIN_END_FLAG + "' ,'" + RTD_SMS_FLAG + "' ,'" + RTD_EMAIL_FLAG + "' ,'" + Log_UserID + "' ,#" + Log_CrDate.ToString("yyyy-MM-dd") + "# ) ";

                                    KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref rowEffected, ref ErrFlag, ref ErrDesc);
                                    if (ErrFlag != 0)
                                    {
                                        MsgBox.Show_Hide(ErrDesc);
                                        // Leaving the loop with ErrFlag set skips the delete for
                                        // this trip, so its details stay in TO_ROSTER_DETAIL.
                                        break;
                                    }
                                }
                                else
                                {
                                    SqlQry = " INSERT INTO TO_ROSTER_DETAIL_LOG (RTD_ID ,RTD_ROSNO ,RTD_DUTYNO ,RTD_TRIPNO ,RTD_EMPLOYEE_CODE ,RTD_SRNO ,RTD_LOC_TYPE ,RTD_LOC_CODE , RTD_DATE ,  RTD_TIME ,RTD_REV_LOCTYPE ,RTD_REV_CODE,RTD_TRAIN_NO ,RTD_BREAK_LOCTYPE ,RTD_BREAK_LOC ,RTD_BREAK_TM ,RTD_BREAK_CON_MARK , RTD_BREAK_CON_TIME , RTD_OPRLOG ,RTD_TRIP_TYPE ,RTD_FLAG , RTD_TRIP_KM ,RTD_TRIP_REM ,RTD_TRIP_BATCHNO ,RTD_TRIP_TOTAL_TRAINEES , RTD_TRIP_TRAINING_TYPE ,RTD_ISDEL ,RTD_TRAIN_STRT_FLAG ,RTD_TRAIN_END_FLAG ,RTD_SMS_FLAG ,RTD_EMAIL_FLAG ,RTD_DEL_BY, RTD_DEL_DATE) Values (  '" + (string)Rs["RTD_ID"] + "' , '" + (string)Rs["RTD_ROSNO"] + "' , '" + (string)Rs["RTD_DUTYNO"] + "' , '" + (string)Rs["RTD_TRIPNO"] + "' , '" + (string)Rs["RTD_EMPLOYEE_CODE"] + "' , '" + (string)Rs["RTD_SRNO"] + "' , '" + (string)Rs["RTD_LOC_TYPE"] + "' , '" + (string)Rs["RTD_LOC_CODE"] + "' , '" + (string)Rs["RTD_DATE"] + "' , '" + (string)Rs["RTD_TIME"] + "' , '" + (string)Rs["RTD_REV_LOCTYPE"] + "' , '" + (string)Rs["RTD_REV_CODE"] + "' , '" + (string)Rs["RTD_TRAIN_NO"] + "' , '" + (string)Rs["RTD_BREAK_LOCTYPE"] + "' , '" + (string)Rs["RTD_BREAK_LOC"] + "' , '" + (string)Rs["RTD_BREAK_TM"] + "' , '" + (string)Rs["RTD_BREAK_CON_MARK"] + "' , '" + (string)Rs["RTD_BREAK_CON_TIME"] + "' , '" + (string)Rs["RTD_OPRLOG"] + "' , '" + (string)Rs["RTD_TRIP_TYPE"] + "' , '" + (string)Rs["RTD_FLAG"] + "' , '" + (string)Rs["RTD_TRIP_KM"] + "' , '" + RTD_TRIP_REM + "' , '" + (string)Rs["RTD_TRIP_BATCHNO"] + "' , '" + (string)Rs["RTD_TRIP_TOTAL_TRAINEES"] + "' , '" + (string)Rs["RTD_TRIP_TRAINING_TYPE"] + "' , '" + (string)Rs["RTD_ISDEL"] + "' , '" + (string)Rs["RTD_TRAIN_STRT_FLAG"] + "' , '" + (string)Rs["RTD_TRAIN_END_FLAG"] + "' , '" + (string)Rs["RTD_SMS_FLAG"] + "' , '" + (string)Rs["RTD_EMAIL_FLAG"] + "' , '" + KIOSK.BLL.Globals.LoggedInEmployee + "', NOW() ) ";
                                    KIOSK.DAL.DAL_PRILEREN.Update_SQL(SqlQry, ref rowEffected, ref ErrFlag, ref ErrDesc);
                                    if (ErrFlag != 0)
                                    {
                                        MsgBox.Show_Hide(ErrDesc);
                                        break;
                                    }
                                }
                                Rs.MoveNext();
                            }

                            //Remove trip from TO_ROSTER
                            if (rowEffected > 0 && ErrFlag == 0)
                            {
                                // The delete matches employee, duty, trip number and date but not
                                // RTD_ROSNO, so it removes every detail row of that trip on that
                                // date.
                                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                                if (KIOSK.BLL.Globals.MODE == false)
                                {
                                    SqlQry = "  Delete From TO_ROSTER_DETAIL where RTD_EMPLOYEE_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and RTD_DUTYNO = '" + Dutyno + "' and RTD_TRIPNO = " + TripNo + " and RTD_DATE =   #" + CrDate.ToString("yyyy-MM-dd") + "#";
                                    KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref rowEffected, ref ErrFlag, ref ErrDesc);
                                }
                                else
                                {
                                    SqlQry = "  Delete From TO_ROSTER_DETAIL where RTD_EMPLOYEE_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and RTD_DUTYNO = " + Dutyno + " and RTD_TRIPNO = " + TripNo + " and RTD_DATE =   '" + CrDate.ToString("yyyy-MM-dd") + "'";
                                    KIOSK.DAL.DAL_PRILEREN.Update_SQL(SqlQry, ref rowEffected, ref ErrFlag, ref ErrDesc);
                                }
                                // A failed delete ends the whole foreach, so later ticked rows are
                                // not processed. LoadData still runs afterwards.
                                if (ErrFlag != 0)
                                {
                                    btnRemove.Enabled = true;
                                    btnRemove.BackColor = Color.Red;
                                    MsgBox.Show_Hide(ErrDesc);
                                    break;
                                }                                   

                            }

                            // rowEffected now holds the delete's row count. The testing reset runs
                            // only if the delete removed rows.
                            if (Trip_Type == 2)
                            {
                                if (rowEffected > 0)
                                {
                                    IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                                    if (KIOSK.BLL.Globals.MODE == false)
                                    {
                                        // Clears SIGN_OFF_TEST_LINE on every sign-off row of this
                                        // line and employee on the trip's date.
                                        SqlQry = "  update SIGN_OFF_DETAIL set SIGN_OFF_TEST_LINE = 0   where SIGN_OFF_LINE_NO = " + KIOSK.BLL.Globals.Line_Code.ToString() + "" +
                                                        " and SIGN_OFF_EMP_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and SIGN_OFF_DATE =   #" + CrDate.ToString("yyyy-MM-dd") + "#";
                                        KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref rowEffected, ref ErrFlag, ref ErrDesc);
                                    }
                                    else
                                    {
                                        SqlQry = "  update SIGN_OFF_DETAIL set SIGN_OFF_TEST_LINE = 0   where SIGN_OFF_LINE_NO = " + KIOSK.BLL.Globals.Line_Code.ToString() + "" +
                                                        " and SIGN_OFF_EMP_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and SIGN_OFF_DATE =   '" + CrDate.ToString("yyyy-MM-dd") + "'";
                                        KIOSK.DAL.DAL_PRILEREN.Update_SQL(SqlQry, ref rowEffected, ref ErrFlag, ref ErrDesc);
                                    }
                                    if (ErrFlag != 0)
                                    {
                                        btnRemove.Enabled = true;
                                        btnRemove.BackColor = Color.Red;
                                        // Returns before LoadData, so the grid keeps showing the
                                        // trips already removed in this pass until the next load.
                                        ErrFlag = 1;
                                        MsgBox.Show_Hide(ErrDesc);
                                        return;
                                    }
                                //Remove previous trip in SIGN_OFF_DETAIL if added for testing in Line
                                }
                            }
                            else if (Trip_Type == 3)
                            {
                                //Remove trip in SIGN_OFF_DETAIL if added for training in Line
                                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                                if (KIOSK.BLL.Globals.MODE == false)
                                {
                                    SqlQry = "  update SIGN_OFF_DETAIL set SIGN_OFF_TRAI_LINE = 0   where SIGN_OFF_LINE_NO = " + KIOSK.BLL.Globals.Line_Code.ToString() + "" +
                                                    " and SIGN_OFF_EMP_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and SIGN_OFF_DATE =   #" + CrDate.ToString("yyyy-MM-dd") + "#";
                                    KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref rowEffected, ref ErrFlag, ref ErrDesc);
                                }
                                else
                                {
                                    SqlQry = "  update SIGN_OFF_DETAIL set SIGN_OFF_TRAI_LINE = 0   where SIGN_OFF_LINE_NO = " + KIOSK.BLL.Globals.Line_Code.ToString() + "" +
                                                    " and SIGN_OFF_EMP_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and SIGN_OFF_DATE =   '" + CrDate.ToString("yyyy-MM-dd") + "'";
                                    KIOSK.DAL.DAL_PRILEREN.Update_SQL(SqlQry, ref rowEffected, ref ErrFlag, ref ErrDesc);
                                }
                                if (ErrFlag != 0)
                                {
                                    btnRemove.Enabled = true;
                                    btnRemove.BackColor = Color.Red;
                                    ErrFlag = 1;
                                    MsgBox.Show_Hide(ErrDesc);
                                    return;
                                }
                                  
                            }
                            else if (Trip_Type == 4)
                            {
                                if (rowEffected > 0)
                                {
                                    IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                                    if (KIOSK.BLL.Globals.MODE == false)
                                    {
                                        // Puts the depot-testing fields back to neutral values:
                                        // flag 0, a placeholder date, 0 km, location 0, times
                                        // '00:00' and an empty remark.
                                        SqlQry = "  update SIGN_OFF_DETAIL set SIGN_OFF_TEST_DEPO = 0,  SIGN_OFF_TEST_DEPO_DATE = #1900-01-01# , SIGN_OFF_TEST_DEPO_KM= 0, SIGN_OFF_TEST_DEPO_LOC= 0, SIGN_OFF_TEST_DEPO_STR_TIME= '00:00', SIGN_OFF_TEST_DEPO_END_TIME= '00:00', SIGN_OFF_TEST_DEPO_REM= ''  where SIGN_OFF_LINE_NO = " + KIOSK.BLL.Globals.Line_Code.ToString() + "" +
                                                     " and SIGN_OFF_EMP_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and SIGN_OFF_DATE =   #" + CrDate.ToString("yyyy-MM-dd") + "#";
                                        KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref rowEffected, ref ErrFlag, ref ErrDesc);
                                    }
                                    else
                                    {
                                        SqlQry = "  update SIGN_OFF_DETAIL set SIGN_OFF_TEST_DEPO = 0,  SIGN_OFF_TEST_DEPO_DATE = '1900-01-01', SIGN_OFF_TEST_DEPO_KM= 0, SIGN_OFF_TEST_DEPO_LOC= 0, SIGN_OFF_TEST_DEPO_STR_TIME= '00:00', SIGN_OFF_TEST_DEPO_END_TIME= '00:00', SIGN_OFF_TEST_DEPO_REM= ''  where SIGN_OFF_LINE_NO = " + KIOSK.BLL.Globals.Line_Code.ToString() + "" +
                                                     " and SIGN_OFF_EMP_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and SIGN_OFF_DATE =   '" + CrDate.ToString("yyyy-MM-dd") + "'";
                                        KIOSK.DAL.DAL_PRILEREN.Update_SQL(SqlQry, ref rowEffected, ref ErrFlag, ref ErrDesc);
                                    }
                                    if (ErrFlag != 0)
                                    {
                                        btnRemove.Enabled = true;
                                        btnRemove.BackColor = Color.Red;
                                        ErrFlag = 1;
                                        MsgBox.Show_Hide(ErrDesc);
                                        return;
                                    }
                                    //Remove previous trip in SIGN_OFF_DETAIL if added for testing in Depot  
                                }
                            }
                            else if (Trip_Type == 5)
                            {
                                if (rowEffected > 0)
                                {
                                    IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                                    if (KIOSK.BLL.Globals.MODE == false)
                                    {
                                        // Same neutral reset for depot training. It also clears
                                        // the batch number, trainee count and training type.
                                        SqlQry = "  update SIGN_OFF_DETAIL set SIGN_OFF_TRAI_DEPO = 0, SIGN_OFF_TRAI_DEPO_DATE = #1900-01-01#, SIGN_OFF_TRAI_DEPO_KM= 0 , SIGN_OFF_TRAI_DEPO_LOC= 0 , SIGN_OFF_TRAI_DEPO_STR_TIME= '00:00', SIGN_OFF_TRAI_DEPO_END_TIME= '00:00', SIGN_OFF_TRAI_DEPO_REM= '',SIGN_OFF_TRAI_DEPO_BATCHNO = '', SIGN_OFF_TRAI_DEPO_NO = 0 , SIGN_OFF_TRAI_DEPO_TYPE  = 0  where SIGN_OFF_LINE_NO = " + KIOSK.BLL.Globals.Line_Code.ToString() + "" +
                                                     " and SIGN_OFF_EMP_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and SIGN_OFF_DATE =   #" + CrDate.ToString("yyyy-MM-dd") + "#";
                                        KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref rowEffected, ref ErrFlag, ref ErrDesc);
                                    }
                                    else
                                    {
                                        SqlQry = "  update SIGN_OFF_DETAIL set SIGN_OFF_TRAI_DEPO = 0, SIGN_OFF_TRAI_DEPO_DATE = '1900-01-01', SIGN_OFF_TRAI_DEPO_KM= 0 , SIGN_OFF_TRAI_DEPO_LOC= 0 , SIGN_OFF_TRAI_DEPO_STR_TIME= '00:00', SIGN_OFF_TRAI_DEPO_END_TIME= '00:00', SIGN_OFF_TRAI_DEPO_REM= '',SIGN_OFF_TRAI_DEPO_BATCHNO = '', SIGN_OFF_TRAI_DEPO_NO = 0 , SIGN_OFF_TRAI_DEPO_TYPE  = 0  where SIGN_OFF_LINE_NO = " + KIOSK.BLL.Globals.Line_Code.ToString() + "" +
                                                     " and SIGN_OFF_EMP_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and SIGN_OFF_DATE =   '" + CrDate.ToString("yyyy-MM-dd") + "'";
                                        KIOSK.DAL.DAL_PRILEREN.Update_SQL(SqlQry, ref rowEffected, ref ErrFlag, ref ErrDesc);
                                    }
                                    if (ErrFlag != 0)
                                    {
                                        btnRemove.Enabled = true;
                                        btnRemove.BackColor = Color.Red;
                                        ErrFlag = 1;
                                        MsgBox.Show_Hide(ErrDesc);
                                        return;
                                    }
                                    //Remove previous trip in SIGN_OFF_DETAIL if added for training in Depot 
                                }
                            }                           
                        }
                        else
                        {
                            // Planned trips take the same copy-then-delete path with no sign-off
                            // reset. Each value is inserted as read, except the remark, whose
                            // quotes are doubled.
                            IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                            if (KIOSK.BLL.Globals.MODE == false)
                            {
                                //Copy(Roster_details) to log
                                SqlQry = " select RTD_ID, RTD_ROSNO, RTD_DUTYNO, RTD_TRIPNO, RTD_EMPLOYEE_CODE, RTD_SRNO, RTD_LOC_TYPE, RTD_LOC_CODE, RTD_DATE,  RTD_TIME ,RTD_REV_LOCTYPE ,RTD_REV_CODE,RTD_TRAIN_NO ,RTD_BREAK_LOCTYPE ,RTD_BREAK_LOC ,RTD_BREAK_TM ,RTD_BREAK_CON_MARK , RTD_BREAK_CON_TIME , RTD_OPRLOG ,RTD_TRIP_TYPE ,RTD_FLAG , RTD_TRIP_KM ,RTD_TRIP_REM ,RTD_TRIP_BATCHNO ,RTD_TRIP_TOTAL_TRAINEES , RTD_TRIP_TRAINING_TYPE ,RTD_ISDEL ,RTD_TRAIN_STRT_FLAG ,RTD_TRAIN_END_FLAG ,RTD_SMS_FLAG ,RTD_EMAIL_FLAG  From  TO_ROSTER_DETAIL where RTD_EMPLOYEE_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and RTD_DUTYNO = '" + Dutyno + "' and RTD_TRIPNO = " + TripNo + " and RTD_DATE = #" + CrDate.ToString("yyyy-MM-dd") + "#  and RTD_ROSNO = " + RT_ROSNO + "   ";
                                KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref Rs, ref ErrFlag, ref ErrDesc);
                            }
                            else
                            {
                    
                                SqlQry = " select RTD_ID, RTD_ROSNO, RTD_DUTYNO, RTD_TRIPNO, RTD_EMPLOYEE_CODE, RTD_SRNO, RTD_LOC_TYPE, RTD_LOC_CODE, RTD_DATE,  RTD_TIME ,RTD_REV_LOCTYPE ,RTD_REV_CODE,RTD_TRAIN_NO ,RTD_BREAK_LOCTYPE ,RTD_BREAK_LOC ,RTD_BREAK_TM ,RTD_BREAK_CON_MARK , RTD_BREAK_CON_TIME , RTD_OPRLOG ,RTD_TRIP_TYPE ,RTD_FLAG , RTD_TRIP_KM ,RTD_TRIP_REM ,RTD_TRIP_BATCHNO ,RTD_TRIP_TOTAL_TRAINEES , RTD_TRIP_TRAINING_TYPE ,RTD_ISDEL ,RTD_TRAIN_STRT_FLAG ,RTD_TRAIN_END_FLAG ,RTD_SMS_FLAG ,RTD_EMAIL_FLAG  From  TO_ROSTER_DETAIL where RTD_EMPLOYEE_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and RTD_DUTYNO = " + Dutyno + " and RTD_TRIPNO = " + TripNo + " and RTD_DATE = '" + CrDate.ToString("yyyy-MM-dd") + "'  and RTD_ROSNO = " + RT_ROSNO + "   ";
                                cn.GetData(SqlQry, ref Rs, ref ErrFlag, ref ErrDesc);
                            }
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

                            // Reset so the delete below depends only on the inserts of this trip.
                            rowEffected = 0;
                            while (!Rs.EOF)
                            {
                                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                                if (KIOSK.BLL.Globals.MODE == false)
                                {
                                    SqlQry = " INSERT INTO TO_ROSTER_DETAIL_LOG (RTD_ID ,RTD_ROSNO ,RTD_DUTYNO ,RTD_TRIPNO ,RTD_EMPLOYEE_CODE ,RTD_SRNO ,RTD_LOC_TYPE ,RTD_LOC_CODE , RTD_DATE ,  RTD_TIME ,RTD_REV_LOCTYPE ,RTD_REV_CODE,RTD_TRAIN_NO ,RTD_BREAK_LOCTYPE ,RTD_BREAK_LOC ,RTD_BREAK_TM ,RTD_BREAK_CON_MARK , RTD_BREAK_CON_TIME , RTD_OPRLOG ,RTD_TRIP_TYPE ,RTD_FLAG , RTD_TRIP_KM ,RTD_TRIP_REM ,RTD_TRIP_BATCHNO ,RTD_TRIP_TOTAL_TRAINEES , RTD_TRIP_TRAINING_TYPE ,RTD_ISDEL ,RTD_TRAIN_STRT_FLAG ,RTD_TRAIN_END_FLAG ,RTD_SMS_FLAG ,RTD_EMAIL_FLAG ,RTD_DEL_BY, RTD_DEL_DATE) Values (  '" + (string)Rs["RTD_ID"] + "' , '" + (string)Rs["RTD_ROSNO"] + "' , '" + (string)Rs["RTD_DUTYNO"] + "' , '" + (string)Rs["RTD_TRIPNO"] + "' , '" + (string)Rs["RTD_EMPLOYEE_CODE"] + "' , '" + (string)Rs["RTD_SRNO"] + "' , '" + (string)Rs["RTD_LOC_TYPE"] + "' , '" + (string)Rs["RTD_LOC_CODE"] + "' , #" + (string)Rs["RTD_DATE"] + "# , '" + (string)Rs["RTD_TIME"] + "' , '" + (string)Rs["RTD_REV_LOCTYPE"] + "' , '" + (string)Rs["RTD_REV_CODE"] + "' , '" + (string)Rs["RTD_TRAIN_NO"] + "' , '" + (string)Rs["RTD_BREAK_LOCTYPE"] + "' , '" + (string)Rs["RTD_BREAK_LOC"] + "' , '" + (string)Rs["RTD_BREAK_TM"] + "' , '" + (string)Rs["RTD_BREAK_CON_MARK"] + "' , '" + (string)Rs["RTD_BREAK_CON_TIME"] + "' , '" + (string)Rs["RTD_OPRLOG"] + "' , '" + (string)Rs["RTD_TRIP_TYPE"] + "' , '" + (string)Rs["RTD_FLAG"] + "' , '" + (string)Rs["RTD_TRIP_KM"] + "' , '" + ((string)Rs["RTD_TRIP_REM"]).Replace("'", "''") + "' , '" + (string)Rs["RTD_TRIP_BATCHNO"] + "' , '" + (string)Rs["RTD_TRIP_TOTAL_TRAINEES"] + "' , '" + (string)Rs["RTD_TRIP_TRAINING_TYPE"] + "' , '" + (string)Rs["RTD_ISDEL"] + "' , '" + (string)Rs["RTD_TRAIN_STRT_FLAG"] + "' , '" + (string)Rs["RTD_TRAIN_END_FLAG"] + "' , '" + (string)Rs["RTD_SMS_FLAG"] + "' , '" + (string)Rs["RTD_EMAIL_FLAG"] + "' , '" + KIOSK.BLL.Globals.LoggedInEmployee + "', #" + CrDate.ToString("yyyy-MM-dd") + "# ) ";
                                    KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref rowEffected, ref ErrFlag, ref ErrDesc);
                                    if (ErrFlag != 0)
                                    {
                                        MsgBox.Show_Hide(ErrDesc);
                                        break;
                                    }
                                }
                                else
                                {
                                    SqlQry = " INSERT INTO TO_ROSTER_DETAIL_LOG (RTD_ID ,RTD_ROSNO ,RTD_DUTYNO ,RTD_TRIPNO ,RTD_EMPLOYEE_CODE ,RTD_SRNO ,RTD_LOC_TYPE ,RTD_LOC_CODE , RTD_DATE ,  RTD_TIME ,RTD_REV_LOCTYPE ,RTD_REV_CODE,RTD_TRAIN_NO ,RTD_BREAK_LOCTYPE ,RTD_BREAK_LOC ,RTD_BREAK_TM ,RTD_BREAK_CON_MARK , RTD_BREAK_CON_TIME , RTD_OPRLOG ,RTD_TRIP_TYPE ,RTD_FLAG , RTD_TRIP_KM ,RTD_TRIP_REM ,RTD_TRIP_BATCHNO ,RTD_TRIP_TOTAL_TRAINEES , RTD_TRIP_TRAINING_TYPE ,RTD_ISDEL ,RTD_TRAIN_STRT_FLAG ,RTD_TRAIN_END_FLAG ,RTD_SMS_FLAG ,RTD_EMAIL_FLAG ,RTD_DEL_BY, RTD_DEL_DATE) Values (  '" + (string)Rs["RTD_ID"] + "' , '" + (string)Rs["RTD_ROSNO"] + "' , '" + (string)Rs["RTD_DUTYNO"] + "' , '" + (string)Rs["RTD_TRIPNO"] + "' , '" + (string)Rs["RTD_EMPLOYEE_CODE"] + "' , '" + (string)Rs["RTD_SRNO"] + "' , '" + (string)Rs["RTD_LOC_TYPE"] + "' , '" + (string)Rs["RTD_LOC_CODE"] + "' , '" + (string)Rs["RTD_DATE"] + "' , '" + (string)Rs["RTD_TIME"] + "' , '" + (string)Rs["RTD_REV_LOCTYPE"] + "' , '" + (string)Rs["RTD_REV_CODE"] + "' , '" + (string)Rs["RTD_TRAIN_NO"] + "' , '" + (string)Rs["RTD_BREAK_LOCTYPE"] + "' , '" + (string)Rs["RTD_BREAK_LOC"] + "' , '" + (string)Rs["RTD_BREAK_TM"] + "' , '" + (string)Rs["RTD_BREAK_CON_MARK"] + "' , '" + (string)Rs["RTD_BREAK_CON_TIME"] + "' , '" + (string)Rs["RTD_OPRLOG"] + "' , '" + (string)Rs["RTD_TRIP_TYPE"] + "' , '" + (string)Rs["RTD_FLAG"] + "' , '" + (string)Rs["RTD_TRIP_KM"] + "' , '" + ((string)Rs["RTD_TRIP_REM"]).Replace("'", "''") + "' , '" + (string)Rs["RTD_TRIP_BATCHNO"] + "' , '" + (string)Rs["RTD_TRIP_TOTAL_TRAINEES"] + "' , '" + (string)Rs["RTD_TRIP_TRAINING_TYPE"] + "' , '" + (string)Rs["RTD_ISDEL"] + "' , '" + (string)Rs["RTD_TRAIN_STRT_FLAG"] + "' , '" + (string)Rs["RTD_TRAIN_END_FLAG"] + "' , '" + (string)Rs["RTD_SMS_FLAG"] + "' , '" + (string)Rs["RTD_EMAIL_FLAG"] + "' , '" + KIOSK.BLL.Globals.LoggedInEmployee + "', NOW() ) ";
                                    KIOSK.DAL.DAL_PRILEREN.Update_SQL(SqlQry, ref rowEffected, ref ErrFlag, ref ErrDesc);
                                    if (ErrFlag != 0)
                                    {
                                        MsgBox.Show_Hide(ErrDesc);
                                        break;
                                    }
                                }
                                Rs.MoveNext();
                            }

                            // The delete again requires at least one log insert reported and no
                            // error, so a trip is never deleted without its copy attempt having
                            // written rows.
                            if (rowEffected > 0 && ErrFlag == 0)
                            {
                                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                                if (KIOSK.BLL.Globals.MODE == false)
                                {
                                    SqlQry = "  Delete From TO_ROSTER_DETAIL where RTD_EMPLOYEE_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and RTD_DUTYNO = '" + Dutyno + "' and RTD_TRIPNO = " + TripNo + " and RTD_DATE =   #" + CrDate.ToString("yyyy-MM-dd") + "#";
                                    KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref rowEffected, ref ErrFlag, ref ErrDesc);
                                }
                                else
                                {
                                    SqlQry = "  Delete From TO_ROSTER_DETAIL where RTD_EMPLOYEE_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and RTD_DUTYNO = " + Dutyno + " and RTD_TRIPNO = " + TripNo + " and RTD_DATE =   '" + CrDate.ToString("yyyy-MM-dd") + "'";
                                    KIOSK.DAL.DAL_PRILEREN.Update_SQL(SqlQry, ref rowEffected, ref ErrFlag, ref ErrDesc);
                                }
                                if (ErrFlag != 0)
                                {
                                    btnRemove.Enabled = true;
                                    btnRemove.BackColor = Color.Red;
                                    MessageBox.Show(ErrDesc);
                                    break;
                                }
                            }
                        }
                       
                    }
                }
                // Rebuilds the grid from the database and resets CrDate, so the removed trips drop
                // out and the total is recomputed.
                LoadData();
                btnRemove.Enabled = true;
                btnRemove.BackColor = Color.Red;
            }
        }

        private void btnAdd_MouseHover(object sender, EventArgs e)
        {
            // Each hover creates a new ToolTip and attaches the "Add" text to the button.
            ToolTip toolTip1 = new ToolTip();
            toolTip1.SetToolTip(btnAdd, "Add");

        }

        private void btnRemove_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip1 = new ToolTip();
            toolTip1.SetToolTip(btnRemove, "Remove");
        }
        #endregion


        #region OnPaint/Buttons Color Change
        /// <summary>
        /// Onpaint . Already added Approve Reject button
        /// </summary>
        private void dgtraindetails_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Style for the Edit and Delete button cells of rejected rows.
            DataGridViewCellStyle StyRej = new DataGridViewCellStyle();
            StyRej.Alignment = DataGridViewContentAlignment.MiddleLeft;          
            StyRej.BackColor = Color.Red;
            StyRej.Font = new Font("Verdana", 16F);
            StyRej.ForeColor = Color.White;
            StyRej.SelectionBackColor = Color.Blue;
            StyRej.SelectionForeColor = Color.White;
            StyRej.WrapMode = DataGridViewTriState.True;

            // Colours each row by RTD_FLAG: 0 light green, 1 light yellow, 8 and 9 red. Cell index
            // 1 is the Action column. For flags 0 and 1 it is replaced by a text cell, so those
            // rows show no button.
            foreach (DataGridViewRow row in dgtraindetails.Rows)
            {
                if (row.Cells["RTD_FLAG"].Value.ToString() == "0")
                {
                    row.DefaultCellStyle.BackColor = Color.LightGreen;
                    row.Cells[1] = new DataGridViewTextBoxCell();
                }
                if (row.Cells["RTD_FLAG"].Value.ToString() == "1")
                {
                    row.DefaultCellStyle.BackColor = Color.LightYellow;
                    row.Cells[1] = new DataGridViewTextBoxCell();
                }
                if (row.Cells["RTD_FLAG"].Value.ToString() == "8" || row.Cells["RTD_FLAG"].Value.ToString() == "9")
                {
                    row.DefaultCellStyle.BackColor = Color.Red;
                    DataGridViewButtonCell btn = new DataGridViewButtonCell();


                    // Flag 8 labels the button "Edit" and flag 9 "Delete". CellContentClick opens
                    // the edit form by trip type for either label.
                    if (row.Cells["RTD_FLAG"].Value.ToString() == "8") btn.Value = "Edit";
                    if (row.Cells["RTD_FLAG"].Value.ToString() == "9") btn.Value = "Delete";
                    btn.Style = StyRej;
                    row.Cells[1] = btn;
                    row.Cells[1].Style = StyRej;
                }
                // Mono inserts on Cells[1] = cell instead of replacing; its old cell then stands one column on.
                if (row.Cells.Count > dgtraindetails.Columns.Count) row.Cells.RemoveAt(2);
            }
        }

        /// <summary>
        /// Draws the Select check boxes by hand. Header cells have RowIndex -1 and are skipped. For
        /// the 85-wide column and 40-high rows, the box is drawn at 83 by 38, inset one pixel on
        /// each side.
        /// </summary>
        private void dgtraindetails_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                DataGridView dgv = (DataGridView) sender;    
                if (dgv.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
                {
                    e.PaintBackground(e.CellBounds, true);

                    ControlPaint.DrawCheckBox(e.Graphics, e.CellBounds.X + 1, e.CellBounds.Y + 1, e.CellBounds.Width - 2, e.CellBounds.Height - 2, (bool)e.FormattedValue ? ButtonState.Checked : ButtonState.Normal);

                    // Handled stops the grid from painting its own check box over the drawn one.
                    e.Handled = true;
                }
            }
        }
        #endregion

        #region "Testing and Training"
        /// <summary>
        /// Needs a non-empty duty number. It shows the testing/training panel on SignOffHome,
        /// clears panel2 and both location radio buttons, and sets ChkBtnStatus to "Tes". The form
        /// is looked up by name in OpenForms, so SignOffHome must be open.
        /// </summary>
        private void btnTesting_Click(object sender, EventArgs e)
        {
            IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);

            if (!string.IsNullOrEmpty(KIOSK.BLL.Globals.DutyNo.ToString().Trim()))
            {
                btnTesting.Enabled = false;
                btnTesting.BackColor = Color.LawnGreen;
                SignOffHome frm = (SignOffHome)Application.OpenForms["SignOffHome"];                
                frm.pnlTesTr.Visible = true;
                frm.panel2.Controls.Clear();
                frm.grpBxHome.Visible = false;
                frm.rbLine.Checked = false;
                frm.rbDipot.Checked = false;
                frm.ChkBtnStatus = "Tes";
            }
            else
            {
                MsgBox.Show_Hide("Duty is not available");
            }
        }

        /// <summary>
        /// Same as btnTesting_Click, but sets ChkBtnStatus to "Tra". This form is not closed here
        /// either.
        /// </summary>
        private void btntraing_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(KIOSK.BLL.Globals.DutyNo.ToString().Trim()))
            {
                btntraing.Enabled = false;
                btntraing.BackColor = Color.LawnGreen;
                SignOffHome frm = (SignOffHome)Application.OpenForms["SignOffHome"];
                frm.pnlTesTr.Visible = true;
                frm.panel2.Controls.Clear();
                frm.grpBxHome.Visible = false;
                frm.rbLine.Checked = false;
                frm.rbDipot.Checked = false;
                frm.ChkBtnStatus = "Tra";
            }
            else
            {               
                MsgBox.Show_Hide("Duty is not available");
            }
        }
        #endregion

        #region "Button Click Common"
      

        /// <summary>
        /// Update Confirm Deviation Trip. Go To Next Page. Checker have to approve the trip.
        /// </summary>
        private void BtnNext_Click_1(object sender, EventArgs e)
        {
            // Confirms the list by flagging the duty's trips, then marks the deviation step done
            // on SignOffHome, loads FrmSelfLineDef into panel2 and closes this form.
            BtnNext.Enabled = false;
            BtnNext.BackColor = Color.LawnGreen;

            // Called directly with null arguments. Its update failure only shows a message and
            // does not stop the steps below.
            ChkYS_CheckedChanged(null, null);

            // Globals.ErrorFlag 69 halts the handler here, and also after the acknowledge call in
            // ChkYS_CheckedChanged.
            if (KIOSK.BLL.Globals.ErrorFlag == 69) return;
            KIOSK.CS.Common.StopOSK();

            SignOffHome frm = (SignOffHome)Application.OpenForms["SignOffHome"];
            frm.BtnDeviation.FlatAppearance.BorderSize = 0;
            frm.chkDevia.Checked = true;
            frm.BtnDeviation.ForeColor = Color.Orange;
            frm.pnlTesTr.Visible = false;
            frm.panel2.Controls.Clear();
            frm.pnlTesTr.Visible = false;
            // Start_Time and Enable_Timer_Flag on SignOffHome are reset as the next page is
            // loaded.
            frm.Start_Time = DateTime.Now;
            frm.Enable_Timer_Flag = 0;  


            frm.BtnLineDef.FlatAppearance.BorderColor = Color.White;
            frm.BtnLineDef.FlatAppearance.BorderSize = 2;
            FrmSelfLineDef objFrm = new FrmSelfLineDef();
            objFrm.MdiParent = this.MdiParent;
            objFrm.Dock = DockStyle.Fill;
            objFrm.StartPosition = FormStartPosition.Manual;
            objFrm.Location = new Point(306, 265);
            objFrm.TopLevel = false;
            objFrm.TopMost = true;
            objFrm.FormBorderStyle = FormBorderStyle.None;
            frm.panel2.Controls.Add(objFrm);
            objFrm.Show();

            // The form is closed and disposed after the next form is in the panel.
            this.Close();
            base.Dispose();
        }

        private void btnBack_Click_1(object sender, EventArgs e)
        {
            // Goes back to FrmNextDuty in SignOffHome.panel2, moves the border highlight from
            // BtnDeviation to BtnTrain, and closes this form without writing anything.
            btnBack.Enabled = false;
            btnBack.BackColor = Color.LawnGreen;
            if (KIOSK.BLL.Globals.ErrorFlag == 69) return;
            SignOffHome frm = (SignOffHome)Application.OpenForms["SignOffHome"];
            frm.BtnDeviation.FlatAppearance.BorderSize = 0;
            frm.BtnTrain.FlatAppearance.BorderColor = Color.White;
            frm.BtnTrain.FlatAppearance.BorderSize = 2;

            frm.pnlTesTr.Visible = false;
            frm.panel2.Controls.Clear();
            frm.pnlTesTr.Visible = false;

            FrmNextDuty objFrm = new FrmNextDuty();
            objFrm.MdiParent = this.MdiParent;
            objFrm.Dock = DockStyle.Fill;
            objFrm.StartPosition = FormStartPosition.Manual;
            objFrm.Location = new Point(306, 265);
            objFrm.TopLevel = false;
            objFrm.TopMost = true;
            objFrm.FormBorderStyle = FormBorderStyle.None;
            frm.panel2.Controls.Add(objFrm);
            objFrm.Show();
            frm.Start_Time = DateTime.Now;
            this.Close();
            base.Dispose();
        }

        /// <summary>
        /// Checker Need to Verify Trips By YES/NO Check
        /// </summary>
        private void ChkYS_CheckedChanged(object sender, EventArgs e)
        {           
            // Local instance that hides the field of the same name. It first records the
            // acknowledgement for "SIGN_OFF_PLA_TRIP_DTL", then sets RTD_FLAG to 1 on all detail
            // rows of CrDate, RT_DUTYNO and Globals.RT_ROSNO.
            KIOSK.CS.Common cn = new KIOSK.CS.Common();
            cn.UpdateSignOFAcknowldge("SIGN_OFF_PLA_TRIP_DTL",KIOSK.BLL.Globals.LoggedInEmployee,ref Success_flag);
            if (KIOSK.BLL.Globals.ErrorFlag == 69) return;
            if (!string.IsNullOrEmpty(KIOSK.BLL.Globals.DutyNo.ToString().Trim()))
            {
                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                if (KIOSK.BLL.Globals.MODE == false)
                {
                    // The update has no flag condition, so approved (0) and rejected (8, 9) rows
                    // of the duty also become pending (1).
                    string SqlQry = "UPDATE TO_ROSTER_DETAIL SET RTD_FLAG = 1 WHERE RTD_DATE = #" + CrDate.ToString("yyyy-MM-dd") + "# AND RTD_EMPLOYEE_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' AND RTD_DUTYNO = '" + RT_DUTYNO + "' and RTD_ROSNO = " + KIOSK.BLL.Globals.RT_ROSNO + " ";
                    KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SqlQry, ref rowEffected, ref ErrFlag, ref ErrDesc);
                }
                else
                {
                    string  SqlQry = "UPDATE TO_ROSTER_DETAIL SET RTD_FLAG = 1 WHERE RTD_DATE = '" + CrDate.ToString("yyyy-MM-dd") + "' AND RTD_EMPLOYEE_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' AND RTD_DUTYNO = '" + RT_DUTYNO + "' and RTD_ROSNO = " + KIOSK.BLL.Globals.RT_ROSNO + " ";
                    KIOSK.DAL.DAL_PRILEREN.Update_SQL(SqlQry, ref rowEffected, ref ErrFlag, ref ErrDesc);
                }
                // Only a message is shown. The caller continues either way.
                if (ErrFlag != 0)
                {
                  MsgBox.Show_Hide("Deviation details not confirm");
                }
            }
        }

         
        #endregion

        #region "Additional And update Trip"

        /// <summary>
        /// Runs only for clicks on the Action column with a valid row index. It copies the row's
        /// date (changed from dd-MM-yyyy to yyyy-MM-dd), duty, trip, type and flag into Globals,
        /// sets UploadFlag to "1", and loads the editor for the trip type into SignOffHome.panel2.
        /// Type 0 opens nothing, and this form is not closed here.
        /// </summary>
        private void dgtraindetails_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == this.Action.Index)
            {
                int k = e.RowIndex;
                if (k >= 0)
                {
                    DataGridViewRow row = dgtraindetails.Rows[e.RowIndex];
                    KIOSK.BLL.Globals.RTD_DATE = DateTime.ParseExact(row.Cells["RTD_DATE"].Value.ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture).ToString("yyyy-MM-dd");
                    KIOSK.BLL.Globals.RTD_DUTYNO = row.Cells["RTD_DUTYNO"].Value.ToString();
                    KIOSK.BLL.Globals.RTD_TRIPNO = row.Cells["RTD_TRIPNO"].Value.ToString();
                    KIOSK.BLL.Globals.RTD_TRIP_TYPE = row.Cells["RTD_TRIP_TYPE"].Value.ToString();
                    KIOSK.BLL.Globals.RTD_FLAG = row.Cells["RTD_FLAG"].Value.ToString();
                    KIOSK.BLL.Globals.UploadFlag = "1";
                    // Codes 1 to 5 each open their own form: additional, line testing, line
                    // training, depot testing and depot training.
                    if (KIOSK.BLL.Globals.RTD_TRIP_TYPE == "1") //Additional Trip
                    {
                        SignOffHome frmGlbl = (SignOffHome)Application.OpenForms["SignOffHome"];
                        frmGlbl.panel2.Controls.Clear();
                        FrmAddDeviationtrip objFrm = new FrmAddDeviationtrip();
                        objFrm.MdiParent = this.MdiParent;
                        objFrm.Dock = DockStyle.Fill;
                        objFrm.StartPosition = FormStartPosition.Manual;
                        objFrm.Location = new Point(306, 265);
                        objFrm.TopLevel = false;
                        objFrm.TopMost = true;
                        objFrm.FormBorderStyle = FormBorderStyle.None;
                        frmGlbl.panel2.Controls.Add(objFrm);
                        objFrm.Show();                        
                    }
                    if (KIOSK.BLL.Globals.RTD_TRIP_TYPE == "2")//Line Testing
                    {
                        SignOffHome frmGlbl = (SignOffHome)Application.OpenForms["SignOffHome"];
                        frmGlbl.panel2.Controls.Clear();
                        FrmTestingLine objFrm = new FrmTestingLine();
                        objFrm.MdiParent = this.MdiParent;
                        objFrm.Dock = DockStyle.Fill;
                        objFrm.StartPosition = FormStartPosition.Manual;
                        objFrm.Location = new Point(306, 265);
                        objFrm.TopLevel = false;
                        objFrm.TopMost = true;
                        objFrm.FormBorderStyle = FormBorderStyle.None;
                        frmGlbl.panel2.Controls.Add(objFrm);
                        objFrm.Show();                     
                    }
                    if (KIOSK.BLL.Globals.RTD_TRIP_TYPE == "3") //Line Training
                    {
                        SignOffHome frmGlbl = (SignOffHome)Application.OpenForms["SignOffHome"];
                        frmGlbl.panel2.Controls.Clear();
                        FrmTrainingLine objFrm = new FrmTrainingLine();
                        objFrm.MdiParent = this.MdiParent;
                        objFrm.Dock = DockStyle.Fill;
                        objFrm.StartPosition = FormStartPosition.Manual;
                        objFrm.Location = new Point(306, 265);
                        objFrm.TopLevel = false;
                        objFrm.TopMost = true;
                        objFrm.FormBorderStyle = FormBorderStyle.None;
                        frmGlbl.panel2.Controls.Add(objFrm);
                        objFrm.Show();                        
                    }
                    if (KIOSK.BLL.Globals.RTD_TRIP_TYPE == "4")// Depot Testing
                    {
                        SignOffHome frmGlbl = (SignOffHome)Application.OpenForms["SignOffHome"];
                        frmGlbl.panel2.Controls.Clear();
                        FrmTesting objFrm = new FrmTesting();
                        objFrm.MdiParent = this.MdiParent;
                        objFrm.Dock = DockStyle.Fill;
                        objFrm.StartPosition = FormStartPosition.Manual;
                        objFrm.Location = new Point(306, 265);
                        objFrm.TopLevel = false;
                        objFrm.TopMost = true;
                        objFrm.FormBorderStyle = FormBorderStyle.None;
                        frmGlbl.panel2.Controls.Add(objFrm);
                        objFrm.Show();                        
                    }
                    if (KIOSK.BLL.Globals.RTD_TRIP_TYPE == "5") //Depot Training
                    {
                        SignOffHome frmGlbl = (SignOffHome)Application.OpenForms["SignOffHome"];
                        frmGlbl.panel2.Controls.Clear();
                        FrmTraining objFrm = new FrmTraining();
                        objFrm.MdiParent = this.MdiParent;
                        objFrm.Dock = DockStyle.Fill;
                        objFrm.StartPosition = FormStartPosition.Manual;
                        objFrm.Location = new Point(306, 265);
                        objFrm.TopLevel = false;
                        objFrm.TopMost = true;
                        objFrm.FormBorderStyle = FormBorderStyle.None;
                        frmGlbl.panel2.Controls.Add(objFrm);
                        objFrm.Show();                        
                    }
                }
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Unlike the testing and training buttons, this one also rejects a duty number of "0".
            if (!string.IsNullOrEmpty(KIOSK.BLL.Globals.DutyNo.ToString().Trim()) && KIOSK.BLL.Globals.DutyNo != "0")
            {
                //Additional Trip
                btnAdd.Enabled = false;
                btnAdd.BackColor = Color.LawnGreen;

                SignOffHome frmGlbl = (SignOffHome)Application.OpenForms["SignOffHome"];
                frmGlbl.panel2.Controls.Clear();
                // Start_Time on SignOffHome is reset before FrmAddDeviationtrip is loaded into
                // panel2. This form is then closed and disposed.
                frmGlbl.Start_Time = DateTime.Now;
                FrmAddDeviationtrip objFrm = new FrmAddDeviationtrip();
                objFrm.MdiParent = this.MdiParent;
                objFrm.Dock = DockStyle.Fill;
                objFrm.StartPosition = FormStartPosition.Manual;
                objFrm.Location = new Point(306, 265);
                objFrm.TopLevel = false;
                objFrm.TopMost = true;
                objFrm.FormBorderStyle = FormBorderStyle.None;
                frmGlbl.panel2.Controls.Add(objFrm);
                objFrm.Show();

                this.Close();
                base.Dispose();
            }
            else
            {
                MsgBox.Show_Hide("Duty is not define, Can not enter trip deviation");
            }
        }
        #endregion
    }
}
