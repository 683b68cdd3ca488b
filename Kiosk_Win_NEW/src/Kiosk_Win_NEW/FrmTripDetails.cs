/*
 * Shows the logged-in employee's current duty and, when there is exactly one, that duty's planned
 * trips, then hands control back to the Home form. The constructor sets the lookup date from
 * Common and calls LoadDuty. LoadDuty fills the duty grid and, for a single duty row, stores its
 * keys in the RT_ fields and calls LoadTrip. LoadTrip builds one summary row per trip from two
 * result sets: a grouped list of trips and a list of per-location rows. Back and Acknowledge both
 * set the Home form's button styling, clear its panel2 and host the next form there.
 */
using KIOSK.BLL;
using KIOSK.CS;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Kiosk_Win_NEW.CS;
using KIOSK.DAL;

namespace Kiosk_Win_NEW
{
    public partial class FrmTripDetails : Form
    {
        #region "Global Variable Declaration "
        /// <summary>
        /// Kiosk message box used in this class for network error messages; it hides the MsgBox
        /// type name inside this class.
        /// </summary>
        MsgBox MsgBox = new MsgBox();
        /// <summary>
        /// Error text and code are filled by reference by every data call in this class, so later
        /// calls can see a value left by an earlier one.
        /// </summary>
        private string ErrDesc = "";
        private byte ErrFlag = 0;
        private Common cn = new Common();
        private Transaction Tran = new Transaction();
        /// <summary>
        /// CurrentDate starts as the clock time but is replaced by CrDate in the constructor before
        /// LoadDuty runs, so duty lookup uses Common's date rather than DateTime.Now.
        /// </summary>
        private DateTime CrDate;
        private DateTime CurrentDate = DateTime.Now;
        /// <summary>
        /// Overwritten with the duty's "fromtime" only when exactly one duty row is found.
        /// </summary>
        private DateTime StartTime = DateTime.Now;
        /// <summary>
        /// Keys of the single current duty, set in LoadDuty and passed on to LoadTrip.
        /// </summary>
        private string RT_DUTYNO;
        private string RT_EMPLOYEE_CODE;
        private string RT_ROSNO;
        private DateTime RT_DATE;
        /// <summary>
        /// Keys of the trip group being processed; LoadTrip resets them and the row filter lambda
        /// reads them on each loop pass.
        /// </summary>
        private string RTD_TRIPNO = ""; 
        private string RTD_TRAINNO = "";
        private bool IsNetworkAvailable = false;      
        #endregion

        public FrmTripDetails()
        {
            // Controls must exist before the lines below restyle the buttons and LoadDuty binds
            // the grids.
            InitializeComponent();
            BtnAck.Enabled = true;
            BtnAck.BackColor = Color.FromArgb(20, 79, 160);
            btnBack.Enabled = true;
            btnBack.BackColor = Color.LightGray;
            CrDate = cn.GetCrDate();
            CurrentDate = CrDate;
            StartPosition = FormStartPosition.Manual;
            this.BringToFront();
            // Both grids are filled during construction, before the form is shown; load errors
            // appear as message boxes at that point.
            LoadDuty();
            // When Globals.Kiosk_BIO_ACK is 1, Back is disabled, so Acknowledge is the only way on
            // from this screen.
            if (Globals.Kiosk_BIO_ACK == 1)
            {
                btnBack.Enabled = false;
            }
            else
            {
                btnBack.Enabled = true;
            }
            Common.StopOSK();
            // COSTUM KIOSK
            if (Globals.Kiosk_Location_Type_Code == 4)
            {
                // For location type 4, Acknowledge moves into the top row beside Back at (10, 12);
                // DoEvents processes pending window messages so the move is applied right away.
                this.BtnAck.Location = new System.Drawing.Point(550, 12);
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil; null gives an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        #region Duty_Details
        /// <summary>
        /// For Loading Duty
        /// </summary>
        public void LoadDuty()
        {

            // Any exception, including a grid column name that is not in the result, is caught and
            // shown as a message box.
            try
            {
                RALBERO.Recordset Rs = new RALBERO.Recordset();

                if (!string.IsNullOrEmpty(Globals.LoggedInEmployee))
                {
                    string EmpCode = Globals.LoggedInEmployee;

                    Tran.GetCurrentDuty(EmpCode, CurrentDate, ref Rs, ref ErrFlag, ref ErrDesc);

                    if (!Rs.EOF)
                    {
                        // The grid builds its columns from the DataTable, so every name used below
                        // must be a column in GetCurrentDuty's result; a missing name returns null
                        // and the property access throws.
                        dgdutydetails.DataSource = Rs.BaseDataTable;
                        dgdutydetails.Columns["RT_DUTY_TYPE"].Visible = false;
                        dgdutydetails.Columns["RT_DATE"].Visible = false;
                        dgdutydetails.Columns["RT_EMPLOYEE_CODE"].Visible = false;
                        dgdutydetails.Columns["RT_START_PLACE_CODE"].Visible = false;
                        dgdutydetails.Columns["RT_END_PLACE_CODE"].Visible = false;
                        dgdutydetails.Columns["RT_START_PLACE_CODE"].Visible = false;
                        dgdutydetails.Columns["RT_FROM_START_TM"].Visible = false;
                        dgdutydetails.Columns["RT_FROM_END_TM"].Visible = false;
                        dgdutydetails.Columns["RT_ROSNO"].Visible = false;
                        dgdutydetails.Columns["From_Loc"].HeaderText = "Sign ON Location";
                        dgdutydetails.Columns["End_Loc"].HeaderText = "Sign OFF Location";
                        dgdutydetails.Columns["DUTY_NAME"].HeaderText = "Duty";
                        dgdutydetails.Columns["RT_DUTYNO"].HeaderText = "Duty No.";
                        dgdutydetails.Columns["fromtime"].HeaderText = "Sign ON Time";
                        dgdutydetails.Columns["Enttime"].HeaderText = "Sign OFF Time";
                    }
                    else
                    {
                        dgdutydetails.DataSource = null;
                    }

                    // Trips are loaded and Globals.DutyNo is set only for exactly one duty row;
                    // with zero or several rows the trip grid and the globals are left unchanged.
                    if (Rs.RecordCount == 1)
                    {
                        StartTime = (DateTime)Rs["fromtime"];
                        Globals.Duty_StartTime = StartTime;
                        RT_DUTYNO = Rs["RT_DUTYNO"].ToString();
                        RT_EMPLOYEE_CODE = Rs["RT_EMPLOYEE_CODE"].ToString();
                        RT_ROSNO = Rs["RT_ROSNO"].ToString();
                        // RT_DATE must be text in day-month-year order with two-digit day and
                        // month and a four-digit year; any other form throws FormatException and
                        // reaches the catch below.
                        RT_DATE = DateTime.ParseExact(Rs["RT_DATE"].ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);
                        LoadTrip(RT_EMPLOYEE_CODE, RT_DUTYNO, RT_DATE, RT_ROSNO);

                        // An empty duty number is stored globally as "0".
                        if (string.IsNullOrEmpty(RT_DUTYNO))
                            Globals.DutyNo = "0";
                        else
                            Globals.DutyNo = RT_DUTYNO;
                    }
                }
                else
                {
                    MessageBox.Show("Invalid Employee!");
                }

            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
        }
        #endregion
        #region Trip_Details
        /// <summary>
        /// For Loading Trip
        /// </summary>
        /// <param name="EmployeeID"></param>
        /// <param name="Dutyno"></param>
        /// <param name="date"></param>
        /// <param name="RT_ROSNO"></param>
        public void LoadTrip(string EmployeeID, string Dutyno, DateTime date, string RT_ROSNO)
        {
            try
            {
                int i = 0;
                // Cleared so no key from an earlier call carries into this load.
                RTD_TRIPNO = "";
                RTD_TRAINNO = "";
                DataRow R;
                DataTable dt = new DataTable();
                int MaxTrip = 0;
                //Offline
                RALBERO.Recordset rs = new RALBERO.Recordset();
                // The result is stored, but the query source below is chosen by Globals.MODE.
                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(Globals.SiteURL);

                // When MODE is false the grouped query goes to the offline Access store, which
                // takes dates as #yyyy-MM-dd#; it wraps the grouping in a subquery so
                // MAX(RTD_TIME) can be sorted by its alias. The online query sorts by
                // MAX(RTD_TIME) directly. Both return one row per trip and train with its stop
                // count, planned trips (type 0) with RTD_FLAG 0 only.
                if (!Globals.MODE)
                {
                    string SQLStr = " select RTD_TRIPNO, RTD_TRAIN_NO, RTD_TRIP_TYPE, RowCnt  " +
                                  "from(" +
                                  "    select   RTD_TRIPNO, RTD_TRAIN_NO, RTD_TRIP_TYPE, count(RTD_SRNO) as RowCnt" +
                                  ", MAX(RTD_TIME) as RTDTIME" +
                                  "    from TO_ROSTER_DETAIL " +
                                  " where RTD_EMPLOYEE_CODE  = '" + SqlText(EmployeeID) + "' and RTD_DUTYNO='" + SqlText(Dutyno) + "' and RTD_DATE = #" + date.ToString("yyyy-MM-dd") + "#" +
                                  "   and RTD_ROSNO = " + RT_ROSNO + " and RTD_TRIP_TYPE = 0 and RTD_FLAG = 0" +
                                  "   group by RTD_TRIPNO, RTD_TRAIN_NO, RTD_TRIP_TYPE" +
                                  " ) as ta " +
                                  "   order by RTDTIME  ";

                    DAL_PRILEREN.FireAccess_Off(SQLStr, ref rs, ref ErrFlag, ref ErrDesc);
                }
                else
                {
                    string SQLStr = "select   RTD_TRIPNO ,RTD_TRAIN_NO, RTD_TRIP_TYPE, count(RTD_SRNO) as RowCnt   " +
                               "from TO_ROSTER_DETAIL  " +
                               "where RTD_EMPLOYEE_CODE  = '" + SqlText(EmployeeID) + "' and RTD_DUTYNO='" + SqlText(Dutyno) + "' and RTD_DATE = '" + date.ToString("yyyy-MM-dd") + "' " +
                               "  and RTD_ROSNO = " + RT_ROSNO + " and RTD_TRIP_TYPE = 0 and RTD_FLAG = 0 group by RTD_TRIPNO,RTD_TRAIN_NO,RTD_TRIP_TYPE order by  MAX(RTD_TIME)";

                    cn.GetData(SQLStr, ref rs, ref ErrFlag, ref ErrDesc);
                }

                // Code 9 and every other nonzero code show different messages; both return before
                // the trip grid is touched.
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

                RALBERO.Recordset Rs;
                Rs = new RALBERO.Recordset();
                if (!string.IsNullOrEmpty(EmployeeID))
                {
                    // GetTrip returns the per-location rows of the whole duty; the loop below
                    // picks the rows for each trip group.
                    Tran.GetTrip(EmployeeID, Dutyno, date, RT_ROSNO, ref Rs, ref ErrFlag, ref ErrDesc);
                    if (!Rs.EOF)
                    {
                        MaxTrip = Convert.ToInt32(rs.BaseDataTable.AsEnumerable().Max(row => row["RowCnt"]));

                        // All summary columns are strings, so times are shown as their ToString
                        // text.
                        dt.Columns.Add("Sr_No", typeof(string));
                        dt.Columns.Add("RTD_TRAINNO", typeof(string));
                        dt.Columns.Add("RTD_TRIPNO", typeof(string));
                        dt.Columns.Add("RTD_TRIPTYPE", typeof(string));
                        dt.Columns.Add("Start_Location", typeof(string));
                        dt.Columns.Add("Start_Time", typeof(string));
                        dt.Columns.Add("End_Location", typeof(string));
                        dt.Columns.Add("End_Time", typeof(string));
                        i = 0;
                        // One summary row per grouped trip, in the query's time order, numbered
                        // from 1.
                        while (!rs.EOF)
                        {
                            i++;
                            RTD_TRIPNO = rs["RTD_TRIPNO"].ToString();
                            RTD_TRAINNO = rs["RTD_TRAIN_NO"].ToString();

                            // Clone copies only the schema. The filter matches on RTD_TRIP_NO and
                            // RTD_TRAIN_NO in GetTrip's result, and Field<string> throws if either
                            // column is not string-typed.
                            DataTable CopyTable = Rs.BaseDataTable.Clone();
                            Rs.BaseDataTable.AsEnumerable().Where(row => row.Field<string>("RTD_TRIP_NO") == RTD_TRIPNO && row.Field<string>("RTD_TRAIN_NO") == RTD_TRAINNO).ToList().ForEach(row => CopyTable.ImportRow(row));

                            R = dt.NewRow();
                            R["Sr_No"] = i.ToString();
                            R["RTD_TRIPNO"] =RTD_TRIPNO.ToString();
                            R["RTD_TRAINNO"] = RTD_TRAINNO.ToString();
                            // The cast needs RTD_TRIP_TYPE to be boxed as int; a value outside 0
                            // to 3 leaves the cell empty.
                            if (((int)rs["RTD_TRIP_TYPE"] == 0)) R["RTD_TRIPTYPE"] = "Planned Trip";
                            if (((int)rs["RTD_TRIP_TYPE"] == 1)) R["RTD_TRIPTYPE"] = "Deviations Trip";
                            if (((int)rs["RTD_TRIP_TYPE"] == 2)) R["RTD_TRIPTYPE"] = "Testing Trip";
                            if (((int)rs["RTD_TRIP_TYPE"] == 3)) R["RTD_TRIPTYPE"] = "Training Trip";
                            // Start comes from the first matching row and end from the last: for
                            // rows A, B, C the trip runs from A to C. No matching row makes
                            // Rows[0] throw, and the catch then skips binding the grid.
                            R["Start_Location"] = CopyTable.Rows[0]["LOC_DISPLAY_NAME"].ToString();
                            R["Start_Time"] = CopyTable.Rows[0]["Loc_time"].ToString();
                            R["End_Location"] = CopyTable.Rows[CopyTable.Rows.Count-1]["LOC_DISPLAY_NAME"].ToString();
                            R["End_Time"] = CopyTable.Rows[CopyTable.Rows.Count-1]["Loc_time"].ToString();
                            dt.Rows.Add(R);
                            // Marks the added row as unchanged in the table.
                            dt.AcceptChanges();
                            rs.MoveNext();
                        }
                        
                        // The grid is bound only after all rows are built, so an exception in the
                        // loop leaves the previous grid contents in place.
                        dgtraindetails.DataSource = dt;
                        dgtraindetails.Columns["Sr_No"].HeaderText = "Sr.No.";
                        dgtraindetails.Columns["RTD_TRAINNO"].HeaderText = "Train No.";
                        dgtraindetails.Columns["RTD_TRIPNO"].HeaderText = "Trip No.";
                        dgtraindetails.Columns["RTD_TRIPTYPE"].HeaderText = "Trip Type";
                        dgtraindetails.Columns["Start_Location"].HeaderText = "Start Location";
                        dgtraindetails.Columns["Start_Time"].HeaderText = "Start Time";
                        dgtraindetails.Columns["End_Location"].HeaderText = "End Location";
                        dgtraindetails.Columns["End_Time"].HeaderText = "End Time";
                        dgtraindetails.Columns["RTD_TRIPNO"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    }
                    else
                    {
                        dgtraindetails.DataSource = null;
                    }
                }
                else
                {
                    // An empty employee code shows an error and loads nothing.
                    MessageBox.Show("Invalid Employee!");
                    return;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Application.OpenForms["Home"] is cast directly, so Home must be open. Clearing panel2
        /// removes this form from the panel before the next form is added.
        /// </summary>
        private void btnBack_Click_1(object sender, EventArgs e)
        {
            //For Back Button UI UPdation
            btnBack.Enabled = false;
            btnBack.BackColor = Color.LawnGreen;
            Home FrmH = (Home)Application.OpenForms["Home"];
            FrmH.chkTrain.Checked = true;
            FrmH.BtnTrain.ForeColor = Color.Orange;
            FrmH.BtnTrain.FlatAppearance.BorderSize = 0;
            FrmH.BtnBioM.FlatAppearance.BorderSize = 2;
            FrmH.BtnBioM.FlatAppearance.BorderColor = (Color.White);
            FrmH.panel2.Controls.Clear();

            bool NWconnection = false;
            NWconnection = cn.GetIsNetworkAvailable_single(Globals.SiteURL);

            // True only when the check finds no network while Globals.MODE is true; in every other
            // case FrmBioResult is shown in Home's panel.
            if (NWconnection != Globals.MODE && NWconnection == false)
            {
                if (Globals.MODE == true)
                {
                    MsgBox MsgBox = new MsgBox();
                    MsgBox.Show_Hide("Network not available. system will be change in offline mode please do your process again");
                    try
                    {
                        // Open forms are copied to a list first, because closing a form while
                        // enumerating Application.OpenForms changes that collection during the
                        // loop.
                        var AllOpenForms = new List<Form>();

                        foreach (Form frm in Application.OpenForms)
                            AllOpenForms.Add(frm);

                        foreach (var frm in AllOpenForms)
                        {
                            if (frm.Name == "FrmLoginOption")
                            {
                                // The login option form stays open and is reactivated with timer2
                                // running and its idle flag at 0; every other open form is closed.
                                FrmLoginOption FLogin = (FrmLoginOption)Application.OpenForms["FrmLoginOption"];
                                FLogin.timer2.Enabled = true;
                                FLogin.Screen_Idle_flag = 0;
                                frm.Refresh();
                                frm.BringToFront();
                                frm.Show();
                                Common.StartOSKU();
                            }
                            else
                            {
                                frm.Close();
                            }
                        }
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        this.Close();
                        this.Dispose();


                    }
                    catch (Exception ex)
                    {
                        MsgBox.Show_Hide(ex.Message);
                        return;
                    }
                }
                else
                {
                    // FrmBioResult is hosted as a non-top-level child filling Home.panel2, and
                    // Home's Start_Time is reset to now.
                    FrmBioResult FrmBio = new FrmBioResult();
                    FrmBio.MdiParent = this.MdiParent;
                    FrmBio.Dock = DockStyle.Fill;
                    FrmBio.StartPosition = FormStartPosition.Manual;
                    FrmH.panel2.Controls.Clear();
                    FrmBio.TopLevel = false;
                    FrmBio.TopMost = true;
                    FrmBio.FormBorderStyle = FormBorderStyle.None;
                    FrmH.panel2.Controls.Add(FrmBio);
                    FrmBio.Show();
                    FrmH.Start_Time = DateTime.Now;
                    this.Close();
                    this.Dispose();
                }
            }
            else
            {
                // Same hosting as the offline branch: FrmBioResult fills Home.panel2 and this form
                // closes.
                FrmBioResult FrmBio = new FrmBioResult();
                FrmBio.MdiParent = this.MdiParent;
                FrmBio.Dock = DockStyle.Fill;
                FrmBio.StartPosition = FormStartPosition.Manual;
                FrmH.panel2.Controls.Clear();
                FrmBio.TopLevel = false;
                FrmBio.TopMost = true;
                FrmBio.FormBorderStyle = FormBorderStyle.None;
                FrmH.panel2.Controls.Add(FrmBio);
                FrmBio.Show();
                FrmH.Start_Time = DateTime.Now;
                this.Close();
                this.Dispose();
            }           
        }
        /// <summary>
        /// Sets Globals.BtnFlg to 1, styles Home's buttons, clears its panel, sets
        /// Enable_Timer_Flag to 1 and then hosts FrmCir_PopUp in the panel.
        /// </summary>
        private void BtnAck_Click(object sender, EventArgs e)
        {
            //for Acknowledge purpose (when biometric not validate)
            Globals.BtnFlg = 1;
            BtnAck.Enabled = false;
            BtnAck.BackColor = Color.LawnGreen;
            Home FrmH = (Home)Application.OpenForms["Home"];
            FrmH.chkTrain.Checked = true;
            FrmH.BtnTrain.ForeColor = Color.Orange;
            FrmH.BtnTrain.FlatAppearance.BorderSize = 0;
            FrmH.BtnCir.FlatAppearance.BorderSize = 2;
            FrmH.BtnCir.FlatAppearance.BorderColor = (Color.White);
            //All Enable Timer
            FrmH.panel2.Controls.Clear(); 
            FrmH.Start_Time = DateTime.Now;
            FrmH.Enable_Timer_Flag = 1;
            FrmCir_PopUp FrmBS = new FrmCir_PopUp();
            // The check runs after the popup is constructed; when Globals.ErrorFlag is 69 the
            // method returns with Home's panel left empty and the popup never shown.
            if(Globals.ErrorFlag==69) return;
            FrmBS.MdiParent = this.MdiParent;
            FrmBS.Dock = DockStyle.Fill;
            FrmBS.StartPosition = FormStartPosition.Manual;
            // Dock is Fill, so the docked bounds take the place of this Location once the popup is
            // laid out inside the panel.
            FrmBS.Location = new System.Drawing.Point(306, 265);
            FrmBS.TopLevel = false;
            FrmBS.TopMost = true;
            FrmBS.FormBorderStyle = FormBorderStyle.None;
            FrmH.panel2.Controls.Add(FrmBS);
            FrmBS.Show();
            FrmH.Start_Time = DateTime.Now;
        }

    }
}
