/*
 * Shows the logged-in employee's duties for the month starting at the date from cn.GetCrDate, and
 * the trips of one chosen duty, then hands over to the next screen inside the open SignOffHome
 * form. The constructor sets the date window and calls LoadDuty, which fills the duty grid and
 * calls LoadTrip straight away only when exactly one duty comes back; otherwise the View button in
 * each duty row calls LoadTrip for that row. LoadTrip gets one grouped row per trip, reads every
 * location row of the duty, and builds one summary row per trip from the first and last location.
 * Acknowledge records the acknowledgement and swaps FrmDeviation into SignOffHome's panel2, while
 * Back swaps in FrmSignOffBio_result.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using KIOSK.DAL;
using RALBERO;
using Kiosk_Win_NEW.CS;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using System.Net.NetworkInformation;
using Conevrt_JSON;
using System.Net.Mail;

namespace Kiosk_Win_NEW
{
    public partial class FrmNextDuty : Form
    {
        /// <summary>
        /// Named like its type, so inside this class MsgBox refers to this instance.
        /// </summary>
        MsgBox MsgBox = new MsgBox();
        private int childFormNumber = 0;
        private int sideBarSize = 150;

        private int StatusCode = 0;
        string SelectSQL = "";
        string ErrDesc = "";
        byte ErrFlag = 0;
        int RowAffected = 0;

        KIOSK.CS.Common cn = new KIOSK.CS.Common();
        byte Success_flag = 0;
        DateTime CrDate;
        Transaction Tran = new Transaction();
        /// <summary>
        /// The initial values are replaced in the constructor by the date from cn.GetCrDate and one
        /// month after it.
        /// </summary>
        DateTime CurrentDate = System.DateTime.Now;
        DateTime ToDate = System.DateTime.Now.AddMonths(1);

        string tripNo = "0";
        string Prev_tripNo = "0";
        /// <summary>
        /// Set for each trip in the LoadTrip loop and read by the row filter lambda there, so they
        /// always hold the trip being summarised.
        /// </summary>
        string RTD_TRIPNO = "";
        string RTD_TRAINNO = "";
        /// <summary>
        /// Identify the duty whose trips are shown; set either by the single-duty case in LoadDuty
        /// or by a View click in the duty grid.
        /// </summary>
        string RT_DUTYNO;
        string RT_EMPLOYEE_CODE;
        string RT_ROSNO;
        DateTime RT_DATE;
        bool IsNetworkAvailable = false;
        public FrmNextDuty()
        {
            InitializeComponent();
            BtnNext.Enabled = true;
            BtnNext.BackColor = Color.FromArgb(20, 79, 160);
            btnBack.Enabled = true;
            btnBack.BackColor = Color.LightGray;
            // The window runs from cn.GetCrDate to one month later, so GetAllDuty is queried with
            // that date rather than the local clock.
            CrDate = cn.GetCrDate();
            CurrentDate = CrDate;
            ToDate = CrDate.AddMonths(1);

            StartPosition = FormStartPosition.Manual;
            Location = new Point(306, 265);
            this.BringToFront();
            // Runs before the form is shown, so the grids are already filled, or an error message
            // already raised, when the caller displays the form.
            LoadDuty();

            // When Kiosk_BIO_ACK is 1, Back stays disabled, so Acknowledge is the only way off
            // this screen.
            if (KIOSK.BLL.Globals.Kiosk_BIO_ACK == 1)
            {
                btnBack.Enabled = false;
            }
            else
            {
                btnBack.Enabled = true;
            }

            KIOSK.CS.Common.StopOSK();

            // For location type 4, Acknowledge moves to the top row, level with Back at y = 12.
            if (KIOSK.BLL.Globals.Kiosk_Location_Type_Code == 4)
            {
                BtnNext.Location = new Point(550, 12);
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example
        /// ab'c becomes ab''c. A null stays null, and string concatenation then inserts nothing.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public void LoadDuty()
        {
            try
            {
                Recordset rsLDLD = new Recordset();
                string SQL_Allowed__old_depot_Locations = "", SQL_Working_Depot_Locations = "", SQL_Location_Codes = "";
                string Line_Code, Location_Type_Code, Location_Code;
                Line_Code = Location_Type_Code = Location_Code = "";
                SQL_Location_Codes = SQL_Allowed__old_depot_Locations = SQL_Working_Depot_Locations = "";
                Line_Code = KIOSK.BLL.Globals.Line_Code.ToString();
                Location_Type_Code = KIOSK.BLL.Globals.Location_Type_Code.ToString();
                Location_Code = KIOSK.BLL.Globals.Location_Code.ToString();
              
                // An empty logged-in employee shows a message and leaves both grids unbound.
                if (!string.IsNullOrEmpty(KIOSK.BLL.Globals.LoggedInEmployee))
                {

                        string Emp_id = KIOSK.BLL.Globals.LoggedInEmployee;
                        Tran.GetAllDuty(Emp_id, CurrentDate, ToDate, ref rsLDLD, ref ErrFlag, ref ErrDesc);
                        // EOF is false only when at least one duty row came back.
                        if (!rsLDLD.EOF)
                        {
                            dgdutydetails.DataSource = rsLDLD.BaseDataTable;
                            // Hidden columns stay in the grid, so the View click handler can still
                            // read RT_EMPLOYEE_CODE, RT_ROSNO and the other values from the cells.
                            dgdutydetails.Columns["RT_DUTY_TYPE"].Visible = false;
                            dgdutydetails.Columns["RT_EMPLOYEE_CODE"].Visible = false;
                            dgdutydetails.Columns["RT_START_PLACE_CODE"].Visible = false;
                            dgdutydetails.Columns["RT_END_PLACE_CODE"].Visible = false;

                            dgdutydetails.Columns["RT_START_PLACE_CODE"].Visible = false;
                            dgdutydetails.Columns["RT_FROM_START_TM"].Visible = false;
                            dgdutydetails.Columns["RT_FROM_END_TM"].Visible = false;
                            dgdutydetails.Columns["RT_ROSNO"].Visible = false;

                            dgdutydetails.Columns["RT_DATE"].HeaderText = "DATE";
                            dgdutydetails.Columns["DUTY_NAME"].HeaderText = "Duty";
                            dgdutydetails.Columns["RT_DUTYNO"].HeaderText = "Duty No.";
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

                        // With exactly one duty its trips load at once; with zero or several
                        // duties the trip grid stays empty until a View button is clicked.
                        if(rsLDLD.RecordCount == 1)
                        {
                            RT_DUTYNO = rsLDLD["RT_DUTYNO"].ToString();
                            RT_ROSNO = rsLDLD["RT_ROSNO"].ToString();
                            RT_EMPLOYEE_CODE = rsLDLD["RT_EMPLOYEE_CODE"].ToString();
                            // RT_DATE must be text in dd-MM-yyyy form; any other form throws, and
                            // the catch below reports it.
                            RT_DATE = DateTime.ParseExact(rsLDLD["RT_DATE"].ToString(), "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                            LoadTrip(RT_EMPLOYEE_CODE, RT_DUTYNO, RT_DATE, RT_ROSNO);
                    }

                }
                else
                {
                    MessageBox.Show("Invalid Employee!");
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing column name or a date that does not parse, ends
                // up here as a message box.
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// method to load trip details
        /// </summary>
        /// <param name="EmployeeID"> emp code</param>
        /// <param name="Dutyno">duty no</param>
        /// <param name="date">date</param>
        public void LoadTrip(string EmployeeID, string Dutyno, DateTime date, string RT_ROSNO)
        {
            try
            {
                int Row_Count = 0;
                DataRow dr = null;
                DataTable ResultTable = new DataTable();
                int Roscnt = 0;
                int MaxRows = 0;
                DataTable temp = new DataTable();
                Recordset rs44 = new Recordset();
                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                // Both branches return one row per trip (trip number, train number, trip type)
                // with RowCnt, the number of its detail rows, sorted by the trip's latest
                // RTD_TIME. With MODE false the query uses #date# literals and an outer select
                // over a derived table, because its ORDER BY uses the RTDTIME alias, and runs
                // through FireAccess_Off; with MODE true it orders by MAX(RTD_TIME) directly and
                // runs through cn.GetData.
                if (!KIOSK.BLL.Globals.MODE)
                {

                    string SQL_rs44 = " select RTD_TRIPNO, RTD_TRAIN_NO, RTD_TRIP_TYPE, RowCnt " +
                        " from" +
                        "    (" +
                        "    select   RTD_TRIPNO, RTD_TRAIN_NO, RTD_TRIP_TYPE, count(RTD_SRNO) as RowCnt, MAX(RTD_TIME) as RTDTIME  from TO_ROSTER_DETAIL " +
                        " where RTD_EMPLOYEE_CODE  = '" + SqlEscape(EmployeeID) + "' and RTD_DUTYNO='" + SqlEscape(Dutyno) + "' and RTD_DATE = #" + date.ToString("yyyy-MM-dd") + "#  " +
                        " and RTD_ROSNO = " + RT_ROSNO + " " +
                        " and RTD_FLAG = 0  " +
                        " group by RTD_TRIPNO, RTD_TRAIN_NO, RTD_TRIP_TYPE" +
                        " ) as ta" +
                        " order by RTDTIME " +
                         " ";



                    KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SQL_rs44, ref rs44, ref ErrFlag, ref ErrDesc);
                }
                else
                {
                    string SQL_rs44 = @"select   RTD_TRIPNO ,RTD_TRAIN_NO, RTD_TRIP_TYPE, count(RTD_SRNO) as RowCnt  from TO_ROSTER_DETAIL 
                                        where RTD_EMPLOYEE_CODE  = '" + SqlEscape(EmployeeID) + "' and RTD_DUTYNO='" + SqlEscape(Dutyno) + "' and RTD_DATE = '" + date.ToString("yyyy-MM-dd") + @"'  
                                        and RTD_ROSNO = " + RT_ROSNO + @"
                                        and RTD_FLAG = 0
                                        group by RTD_TRIPNO,RTD_TRAIN_NO, RTD_TRIP_TYPE 
                                        order by  MAX(RTD_TIME) ";
                    cn.GetData(SQL_rs44, ref rs44, ref ErrFlag, ref ErrDesc);
                }
                // ErrFlag 9 and every other nonzero flag show different message codes; both return
                // before either grid is touched, so the trips shown earlier stay on screen.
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
                    // Gets the location rows of the duty, read below through the RTD_TRIP_NO,
                    // RTD_TRAIN_NO, LOC_DISPLAY_NAME and Loc_time columns; note RTD_TRIP_NO here
                    // against RTD_TRIPNO in rs44.
                    Tran.GetTrip(EmployeeID, Dutyno, date, RT_ROSNO, ref rs, ref ErrFlag, ref ErrDesc);
                    if (!rs.EOF)
                    {
                        MaxRows = Convert.ToInt32(rs44.BaseDataTable.AsEnumerable().Max(row => row["RowCnt"]));
                        temp.Columns.Add("Sr_No", typeof(string));
                        temp.Columns.Add("RTD_TRAINNO", typeof(string));
                        temp.Columns.Add("RTD_TRIPNO", typeof(string));
                        temp.Columns.Add("RTD_TRIPTYPE", typeof(string));
                        temp.Columns.Add("Start_Location", typeof(string));
                        temp.Columns.Add("Start_Time", typeof(string));
                        temp.Columns.Add("End_Location", typeof(string));
                        temp.Columns.Add("End_Time", typeof(string));

                        Row_Count = 0;
                        while (!rs44.EOF)
                        {
                            // Gives a 1-based serial number in the order of the grouped query,
                            // which is by each trip's latest time.
                            Row_Count += 1;

                            RTD_TRIPNO = rs44["RTD_TRIPNO"].ToString();
                            RTD_TRAINNO = rs44["RTD_TRAIN_NO"].ToString();

                            // Clone copies only the schema; the matching rows are then imported,
                            // keeping their order in rs, so the copy holds just this trip's
                            // locations.
                            DataTable CopyTable = rs.BaseDataTable.Clone();
                            rs.BaseDataTable.AsEnumerable().Where(row => row.Field<string>("RTD_TRIP_NO") == RTD_TRIPNO && row.Field<string>("RTD_TRAIN_NO") == RTD_TRAINNO).ToList().ForEach(row => CopyTable.ImportRow(row));

                            dr = temp.NewRow();
                                int location = 1;
                                dr["Sr_No"] = Row_Count.ToString();

                                dr["RTD_TRIPNO"] = RTD_TRIPNO.ToString();
                                dr["RTD_TRAINNO"] = RTD_TRAINNO.ToString();
                                // The unboxing cast needs a boxed int; a value of any other type
                                // throws. A type outside 0 to 3 leaves the Trip Type cell empty.
                                if ((int)(rs44["RTD_TRIP_TYPE"]) == 0) dr["RTD_TRIPTYPE"] = "Planned Trip";
                                if ((int)(rs44["RTD_TRIP_TYPE"]) == 1) dr["RTD_TRIPTYPE"] = "Deviations Trip";
                                if ((int)(rs44["RTD_TRIP_TYPE"]) == 2) dr["RTD_TRIPTYPE"] = "Testing Trip";
                                if ((int)(rs44["RTD_TRIP_TYPE"]) == 3) dr["RTD_TRIPTYPE"] = "Training Trip";

                                // Start comes from the first imported row and End from the last,
                                // so this depends on GetTrip returning each trip's rows in time
                                // order. For example, rows A at 10:00, B at 10:20 and C at 10:45
                                // give start A 10:00 and end C 10:45. A trip with no matching rows
                                // throws on Rows[0], and the catch reports it.
                                dr["Start_Location"] = CopyTable.Rows[0]["LOC_DISPLAY_NAME"].ToString();
                                dr["Start_Time"] = CopyTable.Rows[0]["Loc_time"].ToString();
                                dr["End_Location"] = CopyTable.Rows[CopyTable.Rows.Count-1]["LOC_DISPLAY_NAME"].ToString();
                                dr["End_Time"] = CopyTable.Rows[CopyTable.Rows.Count - 1]["Loc_time"].ToString();
                            temp.Rows.Add(dr);
                            temp.AcceptChanges();

                            rs44.MoveNext();
                        }

                        // Binding raises DataBindingComplete, which applies the bold font to the
                        // trip number cells.
                        dgtraindetails.DataSource = temp;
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
                        // No location rows for the duty clears the trip grid.
                        dgtraindetails.DataSource = null; 
                    }
                }
                else
                {
                    MessageBox.Show("Invalid Employee!");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        private void BtnNext_Click_1(object sender, EventArgs e)
        {
            // Disables and recolours the button, then DoEvents repaints it, so the press shows
            // before the slower work below.
            BtnNext.Enabled = false;
            BtnNext.BackColor = Color.LawnGreen;
            Application.DoEvents();
            // Found by form name; the code below needs a SignOffHome form to be open, because it
            // uses the result without checking it.
            SignOffHome home = (SignOffHome)Application.OpenForms["SignOffHome"];

            // Restyles SignOffHome's step buttons so the Deviation step looks current, and empties
            // panel2 before the next screen is added.
            home.BtnTrain.FlatAppearance.BorderSize = 0;
            home.BtnDeviation.FlatAppearance.BorderColor = System.Drawing.Color.White;
            home.BtnDeviation.FlatAppearance.BorderSize = 2;

            home.pnlTesTr.Visible = false;
            home.ChkTrain.Checked = true;
            home.BtnTrain.ForeColor = Color.Orange;
            home.panel2.Controls.Clear();
            home.pnlTesTr.Visible = false;
            home.Start_Time = System.DateTime.Now;
            home.Enable_Timer_Flag = 1;

            // Records that the logged-in employee acknowledged the duty details under the
            // SIGN_OFF_DUTY_DTL_CONF key.
            cn.UpdateSignOFAcknowldge("SIGN_OFF_DUTY_DTL_CONF", KIOSK.BLL.Globals.LoggedInEmployee, ref Success_flag);


            // This form is closed and disposed before FrmDeviation is built; the next form takes
            // its MdiParent from this one.
            this.Close();
            this.Dispose();
            FrmDeviation frmdev = new FrmDeviation();
            frmdev.MdiParent = this.MdiParent;
            frmdev.Dock = DockStyle.Fill;
            frmdev.StartPosition = FormStartPosition.Manual;
            frmdev.Location = new Point(306, 265);
            // A Form must have TopLevel set to false before it can be added as a child control of
            // a panel.
            frmdev.TopLevel = false;
            frmdev.TopMost = true;
            frmdev.FormBorderStyle = FormBorderStyle.None;

            home.panel2.Controls.Add(frmdev);
            
            frmdev.Show();
            
        }

        /// <summary>
        /// Only clicks on the View button column act; a RowIndex below zero means the header and is
        /// ignored.
        /// </summary>
        private void dgdutydetails_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            if (e.ColumnIndex == View.Index)
            {
                int rownum = e.RowIndex;
                if (rownum < 0)
                    return;

                DataGridViewRow r = dgdutydetails.Rows[e.RowIndex];
                RT_DUTYNO = r.Cells["RT_DUTYNO"].Value.ToString();
                RT_EMPLOYEE_CODE = r.Cells["RT_EMPLOYEE_CODE"].Value.ToString();
                RT_ROSNO = r.Cells["RT_ROSNO"].Value.ToString();
                // Reads the hidden cells of the clicked row and parses the date in the same
                // dd-MM-yyyy form that LoadDuty uses.
                RT_DATE = DateTime.ParseExact(r.Cells["RT_DATE"].Value.ToString(), "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                LoadTrip(RT_EMPLOYEE_CODE, RT_DUTYNO, RT_DATE, RT_ROSNO);
            }
        }




        /// <summary>
        /// Unlike Acknowledge, nothing is recorded here: SignOffHome's biometric step is marked
        /// current, FrmSignOffBio_result replaces the panel content, and this form is closed only
        /// after the new one is shown.
        /// </summary>
        private void btnBack_Click_1(object sender, EventArgs e)
        {
            btnBack.Enabled = false;
            btnBack.BackColor = Color.LawnGreen;
            SignOffHome home = (SignOffHome)Application.OpenForms["SignOffHome"];

            home.BtnTrain.FlatAppearance.BorderSize = 0;
            home.BtnBioM.FlatAppearance.BorderColor = System.Drawing.Color.White;
            home.BtnBioM.FlatAppearance.BorderSize = 2;

            home.panel2.Controls.Clear();
            FrmSignOffBio_result frmsignbio = new FrmSignOffBio_result();
            frmsignbio.MdiParent = this.MdiParent;
            frmsignbio.Dock = DockStyle.Fill;
            frmsignbio.StartPosition = FormStartPosition.Manual;
            frmsignbio.Location = new Point(306, 265);
            frmsignbio.TopLevel = false;
            frmsignbio.TopMost = true;
            frmsignbio.FormBorderStyle = FormBorderStyle.None;

            home.panel2.Controls.Add(frmsignbio);
            frmsignbio.Show();
            home.Start_Time = System.DateTime.Now;

            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Runs after each binding of the trip grid and sets a bold 14-point font on the trip
        /// number cell of every row.
        /// </summary>
        private void dgtraindetails_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow row in dgtraindetails.Rows)
            {
                    row.Cells["RTD_TRIPNO"].Style.Font = new Font("Verdana", 14, FontStyle.Bold);
            }
        }
    }
}
