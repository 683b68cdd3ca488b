/*
 * Self-service dashboard form shown to a kiosk employee after login. It decides from the
 * employee's sign-on and sign-off records whether the employee may sign on, sign off or neither,
 * shows the profile, scrolls the caution orders in force and the day's slogan, and hosts
 * self-service sub-forms inside panel3. The constructor sets CrDate first, and ChkUserStatus (run
 * through load) then sets Globals.LoginStatus and the visible button; the Sign ON and Sign OFF
 * click handlers proceed only when LoginStatus is 1 or 2 and route to the next form by the status
 * codes in Globals. Data access is split on Globals.MODE between Access-style SQL with # date
 * literals and MySQL-style SQL with quoted dates and CONCAT. Three timers share the form: timer1
 * scrolls the caution panel, timer2 scrolls the slogan, and timer3 updates the clock and, after 60
 * idle seconds counted from Start_Time, closes every open form except FrmLoginOption, as logout
 * does.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;

namespace Kiosk_Win_NEW
{
    public partial class SelfDashboard : Form
    {
        /// <summary>
        /// Reassigned by almost every network probe in the form. Only ChkUserStatus, CheckRest and
        /// the pouch check in btnSignOff_Click branch on its value; the other query sites branch on
        /// Globals.MODE instead.
        /// </summary>
        bool IsNetworkAvailable = false;
        /// <summary>
        /// Popup helper used for every error and status message on this form; both Show_Hide and
        /// Show are called through it.
        /// </summary>
        MsgBox MsgBox = new MsgBox();
        int StatusCode = 0;
        /// <summary>
        /// Scratch text reused by nearly every query in the form; each method assigns it just
        /// before the call, so its content means something only right after that assignment.
        /// </summary>
        string SelectSQL = "";
        string ErrDesc = "";
        /// <summary>
        /// Error byte filled by reference by the data-access calls. Nonzero means the call failed
        /// and ErrDesc holds the text. Because the field is shared, a later call overwrites an
        /// earlier failure, so each check must follow its own call directly.
        /// </summary>
        byte ErrFlag = 0;
        int RowAffected = 0;
        /// <summary>
        /// Current date-time from GetCrDate, taken once in the constructor. Every date filter
        /// (sign-on, sign-off, rest, caution, slogan, partial sign) uses this value rather than
        /// DateTime.Now, so a dashboard left open past midnight keeps filtering on the day it was
        /// opened.
        /// </summary>
        DateTime CrDate;
        KIOSK.CS.Common cn = new KIOSK.CS.Common();
        byte Success_flag = 0;
        string msg = "";
        /// <summary>
        /// Holds the MOBILE_POUCH_STATUS result in btnSignOff_Click; it is replaced with a fresh
        /// Recordset before each query.
        /// </summary>
        RALBERO.Recordset rs_select1 = new RALBERO.Recordset();
        /// <summary>
        /// Shared by the two Access-style existence checks in ChkUserStatus, one for a pending
        /// sign-on row and one for a pending sign-off row.
        /// </summary>
        RALBERO.Recordset rs_Def = new RALBERO.Recordset();
        /// <summary>
        /// Current left x of flppan while timer1 scrolls it, plus its fixed top in ypos; both are
        /// primed at the end of LoadCautionData.
        /// </summary>
        int xpos = 0;
        int ypos = 0;
        /// <summary>
        /// Current left x and fixed top of panslogun for timer2; taken from the panel's designer
        /// position in LoadSlogunData.
        /// </summary>
        int Sxpos = 0;
        int Sypos = 0;
        /// <summary>
        /// Negative width of flppan, set in LoadCautionData. When xpos reaches this value the
        /// panel's right edge has passed x = 0, so timer1 restarts it from the right.
        /// </summary>
        int XBackM = 0;
        short Line_Code = 0;
        short Location_Type_Code = 0;
        short Location_Code = 0;
        string EmployeeCode = "";
        /// <summary>
        /// Duty number filled by ChkSignonPending and passed on to Def_Val_ONSignoff when a
        /// sign-off is offered.
        /// </summary>
        string DutyNo = "0";
        string DutyNo_off = "0";
        /// <summary>
        /// Code of the employee's latest sign-on from ChkSignonPending; 0 means no record.
        /// btnSignOff_Click also uses it to match SIGN_OFF_ON_CODE, so ChkUserStatus must have run
        /// before that click.
        /// </summary>
        long SIGN_ON_Code = 0;
        /// <summary>
        /// Sign-on code that the latest sign-off record points to. ChkUserStatus compares it with
        /// SIGN_ON_Code to tell whether that sign-off belongs to the current sign-on.
        /// </summary>
        long SIGN_OFF_ON_Code = 0;
        /// <summary>
        /// Key of the sign-off row itself, used when ChkUserStatus moves an unfinished sign-off to
        /// today's date.
        /// </summary>
        long SIGN_OFF_CODE = 0;
        long SIGN_ON_Code_off = 0;
        long SIGN_OFF_ON_Code_off = 0;
        long SIGN_OFF_CODE_off = 0;
        /// <summary>
        /// Row count filled by update calls. In the offline sign-on roll-forward, a value above
        /// zero is what allows Sign ON.
        /// </summary>
        int rowEffected = 0;
        /// <summary>
        /// Second error byte, separate from ErrFlag. Some calls write this one, so a check must
        /// read the same byte the preceding call wrote.
        /// </summary>
        byte ErrFlags = 0;
        /// <summary>
        /// Filled by OpenFormChk. The navigation handlers create the target form only when it comes
        /// back false, and close this dashboard either way.
        /// </summary>
        bool chkform = false;
        /// <summary>
        /// Reference point for the idle timeout in timer3_Tick. It is reset only in the
        /// constructor, load, button1_Click and btnclose_Click.
        /// </summary>
        DateTime Start_Time = DateTime.Now;
        DateTime End_Time;
        double Sec_diff = 0;
        /// <summary>
        /// Seconds of inactivity before timer3 ends the session. The idle message hard-codes the
        /// same 60.
        /// </summary>
        double Time_Limit = 60;
        RALBERO.Recordset rs_ParDS = new RALBERO.Recordset();
        /// <summary>
        /// Application start-up folder; the fallback picture path Images/UserDefault.png is built
        /// from it.
        /// </summary>
        public static string rootPath = Application.StartupPath;

        /// <summary>
        /// Order matters here: CrDate must be set before load(), because ChkUserStatus and all
        /// three loaders build their date filters from it. The loaders catch their own exceptions,
        /// so this catch mainly receives failures from InitializeComponent, GetCrDate or the timer
        /// calls, and the form then stays open in whatever state it reached.
        /// </summary>
        public SelfDashboard()
        {
            try
            {

                InitializeComponent();
                CrDate = cn.GetCrDate();
                // Removes the title-bar buttons, so the user can leave only through the form's own
                // buttons or the idle timeout.
                ControlBox = false;
                load();
                LoadData();
                LoadCautionData(); 
                LoadSlogunData();
                // btnclose is hidden until a sub-form is embedded in panel3; btnclose_Click hides
                // it again.
                btnclose.Visible = false;
                // load() has already started these timers and reset Start_Time; repeating the
                // steps here restarts the idle count after the three loaders, which may have spent
                // time on the network.
                timer1.Start();
                timer2.Start();
                timer3.Enabled = true;
                Start_Time = DateTime.Now;
                TxtDate.Text = DateTime.Now.ToString("dd/MM/yyyy  HH:mm:ss");
                // Processes pending window messages so the labels filled above are painted while
                // the constructor is still running.
                Application.DoEvents();
                KIOSK.CS.Common.StopOSK();
            }
            catch (Exception ex)
            {
                MsgBox.Show_Hide(ex.Message);
            }
        }
        /// <summary>
        /// Shows BtnPartialSign only when PARTIAL_SIGN_ON has a row with PR_STATUS 0 for the
        /// logged-in employee, on the kiosk line, dated CrDate. ChkUserStatus calls it only when
        /// the API network probe succeeds, and BtnAck_Click then leads to the PartialSign form.
        /// </summary>
        public void ChkPartialSIGN(DateTime SIGN_ON_DATE)
        {
            // Hidden first, so a failed query or an empty result leaves the button hidden.
            BtnPartialSign.Visible = false;
            SelectSQL = "select PR_CODE from PARTIAL_SIGN_ON where PR_EMP_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' AND  PR_LINE_NUMBER = " + KIOSK.BLL.Globals.Kiosk_Line_Code + " and PR_DATE = '" + CrDate.ToString("yyyy-MM-dd") + "' and PR_STATUS = 0 ";
            // Always sent through FireSql_On_Online, whatever Globals.MODE holds; rowEffected is
            // overwritten here as well.
            KIOSK.DAL.DAL_PRILEREN.FireSql_On_Online(SelectSQL, ref rs_ParDS, ref rowEffected, ref ErrFlag, ref ErrDesc);
            if (ErrFlag != 0)
            {
                // Uses MsgBox.Show rather than Show_Hide, and the button stays hidden.
                MsgBox.Show(ErrDesc);
            }
            else
            {
                if (!rs_ParDS.EOF)
                {
                   BtnPartialSign.Visible = true;
                }
            }
        }
        /// <summary>
        /// Runs the status decision, then starts the three timers and stamps the idle start. The
        /// constructor calls it before LoadData and the two tickers are filled, so the Sign ON /
        /// Sign OFF buttons are decided first.
        /// </summary>
        public void load()
        {


            // Sets Globals.LoginStatus, lblStatus and which of btnSignOn, btnSignOff and BtnPan
            // are visible.
            ChkUserStatus();
            timer1.Start();
            timer2.Start();
            timer3.Enabled = true;
            Start_Time = DateTime.Now;
            TxtDate.Text = DateTime.Now.ToString("dd/MM/yyyy  HH:mm:ss");
            KIOSK.CS.Common.StopOSK();
        }
        /// <summary>
        /// Builds one pair of labels in flppan for each caution order on the employee's line that
        /// is in force at CrDate, then primes the timer1 scroll. When no order applies, it hides
        /// panel6 and stops timer1. Validity is stored as a date plus an HHMM number, and both SQL
        /// dialects join these into display text and use the same join for the range test.
        /// </summary>
        public void LoadCautionData()
        {
            try
            {
                RALBERO.Recordset rs_cau = new RALBERO.Recordset();
                DateTime Frmdate = DateTime.ParseExact(CrDate.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture), "dd-MM-yyyy", CultureInfo.InvariantCulture);
                DateTime Todate = DateTime.ParseExact(CrDate.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture), "dd-MM-yyyy", CultureInfo.InvariantCulture);
                DateTime dt = Todate;
                dt = Todate;

                // Nothing is loaded without ShowEmployeeID; the employee is then reported invalid
                // and the designer state of panel6 remains.
                if (!string.IsNullOrEmpty(KIOSK.BLL.Globals.ShowEmployeeID) && !string.IsNullOrEmpty(KIOSK.BLL.Globals.Line_Code.ToString()))
                {

                    IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                    if (!KIOSK.BLL.Globals.MODE)
                    {
                        // Access-style query. Format(time,'0000') left-pads the HHMM number, so a
                        // stored 930 becomes '0930'; LEFT of that gives '09' and RIGHT(930,2)
                        // gives '30', which displays as '09:30'. Wrapping the joined text in CDATE
                        // makes the BETWEEN test compare date-times against CrDate.
                        SelectSQL = " SELECT   CAU_REASON,   FORMAT(CAU_VALID_FROM_DATE,'dd-MM-yyyy') & ' ' &  LEFT(Format( CAU_VALID_FROM_TIME,'0000'),2) & ':' & RIGHT(CAU_VALID_FROM_TIME,2)   as CAU_VALID_FROM   , FORMAT(CAU_VALID_TO_DATE,'dd-MM-yyyy') & ' ' &   LEFT(Format( CAU_VALID_TILL_TIME,'0000'),2) & ':' & RIGHT(CAU_VALID_TILL_TIME,2) as CAU_VALID_TILL ,CAU_ISSUE_LOC,CAU_FROM_LOC,CAU_TO_LOC  FROM  CAUTION_ORDER    WHERE CAU_LINE = " + KIOSK.BLL.Globals.Line_Code + " AND CDATE(#" + CrDate.ToString("yyyy-MM-dd HH:mm:ss") + "#)  between    CDATE(CAU_VALID_FROM_DATE &' '&  LEFT(Format( CAU_VALID_FROM_TIME,'0000'),2) &':'& RIGHT(CAU_VALID_FROM_TIME,2)) and  CDATE(CAU_VALID_TO_DATE &' '& LEFT(Format( CAU_VALID_TILL_TIME,'0000'),2) & ':' & RIGHT(CAU_VALID_TILL_TIME,2))   ";
                        KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SelectSQL, ref rs_cau, ref ErrFlag, ref ErrDesc);
                    }
                    else
                    {

                        // MySQL-style equivalent. LPAD(time,4,'0') does the padding, DATE_FORMAT
                        // renders the date as day-month-year for display, and the range test
                        // compares CrDate, written year-first with seconds, against the CONCAT of
                        // the stored date and the padded time.
                        SelectSQL = "SELECT   CAU_REASON, CONCAT( DATE_FORMAT(CAU_VALID_FROM_DATE,'%d-%m-%Y') ,' ' , CONCAT( LEFT(LPAD( CAU_VALID_FROM_TIME,4,'0'),2) , ':' , RIGHT(CAU_VALID_FROM_TIME,2)) )  as CAU_VALID_FROM  ,  CONCAT( DATE_FORMAT(CAU_VALID_TO_DATE,'%d-%m-%Y') ,' ' , CONCAT( LEFT(LPAD( CAU_VALID_TILL_TIME,4,'0'),2) , ':' , RIGHT(CAU_VALID_TILL_TIME,2)) ) as CAU_VALID_TILL,CAU_ISSUE_LOC,CAU_FROM_LOC,CAU_TO_LOC  FROM  CAUTION_ORDER WHERE CAU_LINE = " + KIOSK.BLL.Globals.Line_Code + " AND '" + CrDate.ToString("yyyy-MM-dd HH:mm:ss") + "'    between   CONCAT( CAU_VALID_FROM_DATE ,' ' , CONCAT( LEFT(LPAD( CAU_VALID_FROM_TIME,4,'0'),2) , ':' , RIGHT(CAU_VALID_FROM_TIME,2)) ) and CONCAT( CAU_VALID_TO_DATE ,' ' , CONCAT( LEFT(LPAD( CAU_VALID_TILL_TIME,4,'0'),2) , ':' , RIGHT(CAU_VALID_TILL_TIME,2)) )  ";
                        KIOSK.DAL.DAL_PRILEREN.Execute_SQL(SelectSQL, ref rs_cau, ref ErrFlag, ref ErrDesc);
                    }
                    // A query error shows the message and returns before any label is added or any
                    // timer is touched.
                    if (ErrFlag != 0)
                    {
                        MsgBox.Show_Hide(ErrDesc);
                        return;
                    }
                    if (!rs_cau.EOF)
                    {
                        // Numbers the orders from 1 in the order the rows arrive; the counter is
                        // used only for the heading text.
                        int Cntr = 1;
                        panel6.Visible = true;
                        while (!rs_cau.EOF)
                        {
                            Label lbl = new Label();
                            Label lbl2 = new Label();
                            // Only the first heading has no indent. Later headings get leading
                            // spaces and an asterisk, so the third row reads '       * Caution
                            // order 3 - ' and the orders look like a running list as they scroll.
                            if (Cntr == 1)
                            {
                                lbl.Text = "Caution order " + Cntr + " - ";
                                lbl2.Text = "Valid from - " + rs_cau["CAU_VALID_FROM"].ToString() + " hrs , Valid till - " + rs_cau["CAU_VALID_TILL"].ToString() + " hrs , Location from / Mast no. - " + rs_cau["CAU_FROM_LOC"].ToString() + ", Location to / Mast No. - " + rs_cau["CAU_TO_LOC"].ToString() + ", Caution order will be issued at - " + rs_cau["CAU_ISSUE_LOC"].ToString() + ", Reason - " + rs_cau["CAU_REASON"].ToString();
                            }
                            else
                            {
                                lbl.Text = "       * Caution order " + Cntr + " - ";
                                lbl2.Text = "Valid from - " + rs_cau["CAU_VALID_FROM"].ToString() + " hrs , Valid till - " + rs_cau["CAU_VALID_TILL"].ToString() + " hrs , Location from / Mast no. - " + rs_cau["CAU_FROM_LOC"].ToString() + ", Location to / Mast No. - " + rs_cau["CAU_TO_LOC"].ToString() + ", Caution order will be issued at - " + rs_cau["CAU_ISSUE_LOC"].ToString() + ", Reason - " + rs_cau["CAU_REASON"].ToString();

                            }
                            // AutoSize lets each label grow to fit its 30-point text. This keeps
                            // long detail lines on one row in the flow panel whose width later
                            // sets XBackM.
                            lbl.AutoSize = true;
                            lbl.Font = new Font("Verdana", 30, FontStyle.Bold);
                            lbl.ForeColor = Color.Red;
                            lbl2.AutoSize = true;
                            lbl2.Font = new Font("Verdana", 30, FontStyle.Bold);
                            lbl2.ForeColor = Color.Green;
                            // Only the red heading labels get the pause handlers: a click stops
                            // timer1 and a double click starts it again. The green detail labels
                            // have none.
                            lbl.MouseClick += new MouseEventHandler(panel6_MouseClick);
                            lbl.MouseDoubleClick += new MouseEventHandler(panel6_MouseDoubleClick);
                            flppan.Controls.Add(lbl);
                            flppan.Controls.Add(lbl2);
                            rs_cau.MoveNext();
                            Cntr += 1;
                        }
                        // Example: if flppan ends up 3000 px wide, XBackM is -3000. From xpos
                        // 1216, moving 2 px per tick, the wrap window of -3010 to -3000 is reached
                        // after (1216 + 3000) / 2 = 2108 ticks.
                        XBackM = 0 - flppan.Width;
                        // 1216 is also the restart x that timer1_Tick uses, so the first pass and
                        // every later pass start from the same point.
                        xpos = 1216;
                        ypos = flppan.Location.Y;
                    }
                    else
                    {
                        // With no orders in force, the panel is hidden and timer1 is disabled, so
                        // nothing moves off-screen.
                        panel6.Visible = false;
                        timer1.Enabled = false;
                        Application.DoEvents();
                    }
                }
                else
                {

                    MsgBox.Show_Hide("Invalid employee!");
                    return;
                }
            }
            catch (Exception ex)
            {
                MsgBox.Show_Hide(ex.Message);
            }
        }
        /// <summary>
        /// Shows the slogan whose SLOG_STATUS is 0 and whose SLOG_DISP_DAY equals CrDate's day of
        /// month, or hides panel5 and stops timer2 when there is none. It then records panslogun's
        /// position as the starting point for timer2.
        /// </summary>
        public void LoadSlogunData()
        {
            try
            {
                // Cleared first, so no stale slogan text remains when the query fails or finds
                // nothing.
                lblSlogun.Text = "";
                RALBERO.Recordset rs_Pen = new RALBERO.Recordset();
                DateTime Frmdate = DateTime.ParseExact(CrDate.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture), "dd-MM-yyyy", CultureInfo.InvariantCulture);
                DateTime Todate = DateTime.ParseExact(CrDate.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture), "dd-MM-yyyy", CultureInfo.InvariantCulture);
                DateTime dt = Todate;
                dt = Todate;
                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                if (!KIOSK.BLL.Globals.MODE)
                {
                    // The Access-style form compares the day unquoted: on the 5th, CrDate gives
                    // '05', which the SQL reads as the number 5. The MySQL-style form below quotes
                    // the same text as '05'.
                    SelectSQL = "SELECT SLOG_TEXT from SLOGAN where SLOG_STATUS = 0 and  SLOG_DISP_DAY =   " + CrDate.ToString("dd") + "";
                    KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SelectSQL, ref rs_Pen, ref ErrFlag, ref ErrDesc);
                }
                else
                {
                    SelectSQL = "SELECT SLOG_TEXT from SLOGAN where SLOG_STATUS = 0 and  SLOG_DISP_DAY =   '" + CrDate.ToString("dd") + "'";
                    KIOSK.DAL.DAL_PRILEREN.Execute_SQL(SelectSQL, ref rs_Pen, ref ErrFlag, ref ErrDesc);
                }

                if (ErrFlag != 0)
                {
                    MsgBox.Show_Hide(ErrDesc);
                    return;
                }
                // Only the first returned row is shown, trimmed of surrounding spaces.
                if (!rs_Pen.EOF)
                {

                    panel5.Visible = true;
                    slogun.Text = "SLOGAN FOR THE DAY : ";
                    lblSlogun.Text = rs_Pen["SLOG_TEXT"].ToString().Trim();
                }
                else
                {
                    // No slogan for the day: the panel is hidden and timer2 is disabled.
                    panel5.Visible = false;
                    timer2.Enabled = false;
                    Application.DoEvents();
                }
                // Recorded whether or not a slogan was found, so timer2_Tick always has a starting
                // x and a fixed y.
                Sxpos = panslogun.Location.X;
                Sypos = panslogun.Location.Y;


            }
            catch (Exception ex)
            {
                MsgBox.Show_Hide(ex.Message);
            }
        }
        /// <summary>
        /// Decides what the logged-in employee may do now. It sets Globals.LoginStatus to 1 with
        /// the Sign ON button, to 2 with the Sign OFF button, or to 0 with BtnPan hidden and the
        /// reason in lblStatus. It reads the latest sign-on through ChkSignonPending and the latest
        /// sign-off through ChkSignOffPending, then branches three ways: no sign-on record, a
        /// sign-on at status 7 or lower, and all other cases, where the sign-off record is matched
        /// against the sign-on. Before Sign ON is offered, most paths run CheckRest, the duty check
        /// when Kiosk_CHK_DUTY is 1, and Def_Val_ONSignON, whose flag must be above zero.
        /// </summary>
        public void ChkUserStatus()
        {
            try
            {
                // Reset on every run before any branch is taken.
                KIOSK.BLL.Globals.DataChkFlag = 0;
                // Visible by default; every blocking outcome below hides it again.
                BtnPan.Visible = true;
                DateTime SYSDATETime = CrDate;
                int Sign_On_STatus = 0;
                int Sign_Off_STatus = 0;
                // A placeholder default date meaning 'no record'. The two pending-record calls
                // overwrite it when a record exists, and the branch tests compare against this
                // same value.
                DateTime Sign_On_Date = Convert.ToDateTime("1900-01-01");
                DateTime SIGN_ON_DATE_OFF = Convert.ToDateTime("1900-01-01");
                DateTime SIGN_OFF_ON_DATE = Convert.ToDateTime("1900-01-01");
                DateTime SIGN_OFF_DATE = Convert.ToDateTime("1900-01-01");
                DateTime dt = Convert.ToDateTime("1900-01-01");
                int Sign_On_STatus_off = 0;
                int Sign_Off_STatus_off = 0;
                DateTime Sign_On_Date_off = Convert.ToDateTime("1900-01-01");
                DateTime SIGN_ON_DATE_OFF_off = Convert.ToDateTime("1900-01-01");
                DateTime SIGN_OFF_ON_DATE_off = Convert.ToDateTime("1900-01-01");
                DateTime SIGN_OFF_DATE_off = Convert.ToDateTime("1900-01-01");
                SIGN_OFF_CODE = 0;
                SIGN_OFF_ON_Code = 0;
                // Uses the API-based probe. Offline, the label shows OFFLINE and the partial-sign
                // check is skipped; online, it shows the machine IP and runs ChkPartialSIGN.
                IsNetworkAvailable = cn.GetIsNetworkAvailable_withapi(KIOSK.BLL.Globals.SiteURL);
                if (!IsNetworkAvailable)
                {

                    lblNetMode.Visible = true;
                    lblNetMode.Text = "OFFLINE";
                }
                else
                {
                    lblNetMode.Text = KIOSK.BLL.Globals.MachineIPAddress;
                    lblNetMode.Visible = true;
                   ChkPartialSIGN(CrDate);
                }

                // Fills the sign-on status, date, code and duty number by reference. With no
                // record, the defaults set above stay in place, and that is exactly what the first
                // branch tests for.
                cn.ChkSignonPending(ref Sign_On_STatus, ref Sign_On_Date, ref SIGN_ON_Code, ref DutyNo);
                // Fills the sign-off status and date, the sign-on code the sign-off belongs to,
                // and the sign-off row's own code.
                cn.ChkSignOffPending(ref Sign_Off_STatus, ref SIGN_OFF_DATE, ref SIGN_OFF_ON_Code, ref SIGN_OFF_CODE);

                // The 12-hour cutoff is taken before the time of day is stripped. A sign-on at
                // 08:30 allows a kiosk sign-off until 20:30 on that day; later, the sign-off paths
                // ask for a manual sign OFF instead.
                SIGN_ON_DATE_OFF = Sign_On_Date.AddHours(12);
                dt = Sign_On_Date;
                // Keeps the untruncated sign-off date; only the first-sign-off test reads it, to
                // detect the placeholder.
                SIGN_OFF_ON_DATE = SIGN_OFF_DATE;
                // The round trip through 'yyyy-MM-dd' text drops the time of day, so the later
                // comparisons match on the calendar day only; a sign-on at 08:30 becomes midnight
                // of the same day.
                Sign_On_Date = Convert.ToDateTime(Sign_On_Date.ToString("yyyy-MM-dd"));
                SIGN_OFF_DATE = Convert.ToDateTime(SIGN_OFF_DATE.ToString("yyyy-MM-dd"));

                // first signon
                if (Sign_On_Date == Convert.ToDateTime("1900-01-01") && SIGN_ON_Code == 0 && Sign_On_STatus == 0) // first time login
                {
                    // No sign-on record at all (placeholder date, code 0, status 0): treated as
                    // the employee's first sign-on.
                    bool Flage = false;
                    // CheckRest sets Flage when EMPLOYEE_REST has a row for CrDate, and in that
                    // case it also deletes today's unfinished sign-on rows.
                    CheckRest(ref Flage);
                    if (Flage)
                    {
                        lblmsg.Visible = true;
                        lblStatus.Text = "Today is your rest";
                    KIOSK.BLL.Globals.LoginStatus = 0;
                    BtnPan.Visible = false;
                    lblBtnName.Text = "";
                    btnSignOn.Visible = false;
                    btnSignOff.Visible = false;
                        return;
                    }
                    // The duty check runs only when Kiosk_CHK_DUTY is 1. A zero flag blocks
                    // sign-on and shows the text returned in msg.
                    if (KIOSK.BLL.Globals.Kiosk_CHK_DUTY == 1)
                    {
                        cn.CheckSignON_InDuty(KIOSK.BLL.Globals.LoggedInEmployee, ref Success_flag, ref msg);
                        if (Success_flag == 0)
                        {
                            lblStatus.Text = msg;
                    KIOSK.BLL.Globals.LoginStatus = 0;
                    BtnPan.Visible = false;
                    lblBtnName.Text = "";
                    btnSignOn.Visible = false;
                    btnSignOff.Visible = false;
                            return;
                        }
                    }
                    // Sign ON is offered only when Def_Val_ONSignON returns a flag above zero. On
                    // zero, only lblStatus changes; LoginStatus and the buttons keep their earlier
                    // values.
                    cn.Def_Val_ONSignON(KIOSK.BLL.Globals.LoggedInEmployee, ref Success_flag);
                    if (Success_flag > 0)
                    {
                        KIOSK.BLL.Globals.LoginStatus = 1;
                        lblBtnName.Text = "Sign ON";
                        btnSignOn.Visible = true;
                        btnSignOff.Visible = false;
                    }
                    else
                    {
                        lblStatus.Text = "Please logout and try again";
                    }
                    return;
                }
                
                // signon pending
                else if (Sign_On_Date != Convert.ToDateTime("1900-01-01") && SIGN_ON_Code != 0 && Sign_On_STatus <= 7)
                {
                    // A sign-on record exists with status 7 or lower, so it is not complete.
                    // Status 7 blocks with the not-approved message for that sign-on day.
                    if (Sign_On_STatus == 7)
                    {
                        KIOSK.BLL.Globals.LoginStatus = 0;
                        lblStatus.Text = "Sign ON completion request is not approved for " + Sign_On_Date.ToString("dd-MM-yyyy");
                        BtnPan.Visible = false;
                        lblBtnName.Text = "";
                        btnSignOn.Visible = false;
                        btnSignOff.Visible = false;
                        return;
                    }
                    else if (Sign_On_STatus == 3 && Sign_On_Date == SYSDATETime.Date)
                    {
                        // Status 3 on today's date: the pending breath-analysing bypass message is
                        // shown and all buttons are hidden.
                        KIOSK.BLL.Globals.LoginStatus = 0;
                        lblStatus.Text = "your sign ON breath analysing bypass process request already pending  ";
                        BtnPan.Visible = false;
                        lblBtnName.Text = "";
                        btnSignOn.Visible = false;
                        btnSignOff.Visible = false;
                        return;
                    }
                    else if (Sign_On_STatus == 3 && SIGN_ON_DATE_OFF != SYSDATETime)
                    {
                        // Status 3 from an earlier day. SIGN_ON_DATE_OFF keeps a time of day while
                        // SYSDATETime is CrDate, so the two are equal only when CrDate is exactly
                        // twelve hours after the sign-on. Such a record therefore normally leads
                        // to the same fresh sign-on checks as a first login.
                        bool Flage = false;
                        CheckRest(ref Flage);
                        if (Flage)
                        {
                            lblmsg.Visible = true;
                            lblStatus.Text = "Today is your rest";
                    KIOSK.BLL.Globals.LoginStatus = 0;
                    BtnPan.Visible = false;
                    lblBtnName.Text = "";
                    btnSignOn.Visible = false;
                    btnSignOff.Visible = false;
                            return;
                        }
                        if (KIOSK.BLL.Globals.Kiosk_CHK_DUTY == 1)
                        {
                            cn.CheckSignON_InDuty(KIOSK.BLL.Globals.LoggedInEmployee, ref Success_flag, ref msg);
                            if (Success_flag == 0)
                            {
                                lblStatus.Text = msg;
                        KIOSK.BLL.Globals.LoginStatus = 0;
                        BtnPan.Visible = false;
                        lblBtnName.Text = "";
                        btnSignOn.Visible = false;
                        btnSignOff.Visible = false;
                                return;
                            }
                        }
                        cn.Def_Val_ONSignON(KIOSK.BLL.Globals.LoggedInEmployee, ref Success_flag);
                        if (Success_flag > 0)
                        {
                            KIOSK.BLL.Globals.LoginStatus = 1;
                            lblBtnName.Text = "Sign ON";
                            btnSignOn.Visible = true;
                            btnSignOff.Visible = false;
                        }
                        else
                        {
                            lblStatus.Text = "Please logout and try again";
                        }
                        return;
                    }
                    // Any other pending status. With MODE false, the pending row's date is moved
                    // forward to today. Otherwise the row is copied to the log and deleted, and a
                    // surviving approved-style row is looked for.
                    IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                    if (!KIOSK.BLL.Globals.MODE)
                    {
                        // Access-style lookup of the pending row. Statuses 3, 7 and 9 are
                        // excluded, so blocked or completed rows are never touched by the update
                        // that follows.
                        SelectSQL = "  select SIGN_ON_CODE FROM SIGN_ON_DETAIL  where SIGN_ON_CODE = " + SIGN_ON_Code + " and  SIGN_ON_EMP_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and  SIGN_ON_LINE_NUMBER = " + KIOSK.BLL.Globals.Kiosk_Line_Code + " and SIGN_ON_STATUS not in(3,7,9)     ";
                        KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SelectSQL, ref rs_Def, ref ErrFlag, ref ErrDesc);
                        if (ErrFlag != 0)
                        {
                    KIOSK.BLL.Globals.LoginStatus = 0;
                            lblStatus.Text = "Please logout and try again";
                    BtnPan.Visible = false;
                    lblBtnName.Text = "";
                    btnSignOn.Visible = false;
                    btnSignOff.Visible = false;
                            return;
                        }
                        // If the row is still there, it is reused by changing its date; if not,
                        // the employee goes through the fresh sign-on checks.
                        if (!rs_Def.EOF)
                        {
                            // Sets SIGN_ON_DATE to today on the same row, also matching the old
                            // date. A sign-on left pending yesterday is thus carried into today,
                            // and rowEffected decides the outcome below.
                            SelectSQL = "  update SIGN_ON_DETAIL set SIGN_ON_DATE = #" + SYSDATETime.ToString("yyyy-MM-dd") + "# where SIGN_ON_CODE = " + SIGN_ON_Code + " and  SIGN_ON_EMP_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and  SIGN_ON_LINE_NUMBER = " + KIOSK.BLL.Globals.Kiosk_Line_Code + " AND  SIGN_ON_DATE =   #" + Sign_On_Date.ToString("yyyy-MM-dd") + "#  and SIGN_ON_STATUS not in(3,7,9)     ";
                            KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SelectSQL, ref rowEffected, ref ErrFlag, ref ErrDesc);
                        }
                        else
                        {
                            // No pending row found locally: rest check first, then
                            // Def_Val_ONSignON decides whether Sign ON is offered.
                            bool Flage = false;
                            CheckRest(ref Flage);
                            if (Flage)
                            {
                                lblmsg.Visible= true;
                                lblStatus.Text = "Today is your rest";
                        KIOSK.BLL.Globals.LoginStatus = 0;
                        BtnPan.Visible = false;
                        lblBtnName.Text = "";
                        btnSignOn.Visible = false;
                        btnSignOff.Visible = false;
                                return;
                            }
                            cn.Def_Val_ONSignON(KIOSK.BLL.Globals.LoggedInEmployee, ref Success_flag);
                            if (Success_flag > 0)
                            {
                                KIOSK.BLL.Globals.LoginStatus = 1;
                                lblBtnName.Text = "Sign ON";
                                btnSignOn.Visible = true;
                                btnSignOff.Visible = false;
                            }
                            else
                            {
                                lblStatus.Text = "Please logout and try again";
                            }
                            return;
                        }
                        // Catches an error from the date update above.
                        if (ErrFlag != 0)
                        {
                            KIOSK.BLL.Globals.LoginStatus = 0;
                            lblStatus.Text = "Please logout and try again";
                            BtnPan.Visible = false;
                            lblBtnName.Text = "";
                            btnSignOn.Visible = false;
                            btnSignOff.Visible = false;
                            return;
                        }
                        // The update touched at least one row, so Sign ON is offered; zero rows
                        // leave only the logout message.
                        if (rowEffected > 0)
                        {
                            KIOSK.BLL.Globals.LoginStatus = 1;
                            lblBtnName.Text = "Sign ON";
                            btnSignOn.Visible = true;
                            btnSignOff.Visible = false;
                        }
                        else
                        {
                            lblStatus.Text = "Please logout and try again";
                        }
                    }
                    else
                    {
                        // Copies the pending row into SIGN_ON_DETAIL_LOG with OPRLOG_LOG set to
                        // CrDate, the machine code and a 'Selfdashboard Delete' tag. The delete
                        // below then removes the row. Both statements match only rows whose
                        // SIGN_ON_BA_APP_BY is empty, so rows with that column filled are kept.
                        SelectSQL = "  INSERT INTO SIGN_ON_DETAIL_LOG (SIGN_ON_CODE ,  SIGN_ON_EMP_CODE ,  SIGN_ON_MODE,  SIGN_ON_DUTY_NO ,  SIGN_ON_BA_RESULT ,  SIGN_ON_DATE , SIGN_ON_STATUS ,  OPRLOG ,  SIGN_ON_BAIMG_PATH,  SIGN_ON_BATIME ,  SIGN_ON_KIOSK_CODE,  SIGN_ON_KL_LINE, SIGN_ON_KL_LOC_TYPE ,  SIGN_ON_KL_LOC ,  LOCAL_TO_SERVER ,  TRANS_MODE ,  TRANS_TIME ,  OPRLOG_LOG )  select SIGN_ON_CODE ,  SIGN_ON_EMP_CODE ,  SIGN_ON_MODE,  SIGN_ON_DUTY_NO ,  SIGN_ON_BA_RESULT ,  SIGN_ON_DATE , SIGN_ON_STATUS ,  OPRLOG ,  SIGN_ON_BAIMG_PATH,  SIGN_ON_BATIME ,  SIGN_ON_KIOSK_CODE,  SIGN_ON_KL_LINE, SIGN_ON_KL_LOC_TYPE ,  SIGN_ON_KL_LOC ,  LOCAL_TO_SERVER ,  TRANS_MODE ,  TRANS_TIME , '" + CrDate.ToString("yyyy-MM-dd HH:mm:ss") + ", " + KIOSK.BLL.Globals.Machine_Code + ", Selfdashboard Delete'  From SIGN_ON_DETAIL  where SIGN_ON_CODE = " + SIGN_ON_Code + "    and  SIGN_ON_LINE_NUMBER = " + KIOSK.BLL.Globals.Kiosk_Line_Code + " AND  SIGN_ON_DATE =   '" + Sign_On_Date.ToString("yyyy-MM-dd") + "'  and SIGN_ON_STATUS not in(3,7,9) and SIGN_ON_BA_APP_BY = ''   ";
                        KIOSK.DAL.DAL_PRILEREN.Update_SQL(SelectSQL, ref rowEffected, ref ErrFlag, ref ErrDesc);
                        if (ErrFlag != 0)
                        {
                    KIOSK.BLL.Globals.LoginStatus = 0;
                            lblStatus.Text = "Please logout and try again";
                    BtnPan.Visible = false;
                    lblBtnName.Text = "";
                    btnSignOn.Visible = false;
                    btnSignOff.Visible = false;
                            return;
                        }
                        // Runs only after the log copy succeeded, so the deleted row is preserved
                        // in the log table first.
                        SelectSQL = "  Delete FROM SIGN_ON_DETAIL where SIGN_ON_CODE = " + SIGN_ON_Code + " and  SIGN_ON_EMP_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and  SIGN_ON_LINE_NUMBER = " + KIOSK.BLL.Globals.Kiosk_Line_Code + " AND  SIGN_ON_DATE =   '" + Sign_On_Date.ToString("yyyy-MM-dd") + "'  and SIGN_ON_STATUS not in(3,7,9) and SIGN_ON_BA_APP_BY = ''  ";
                        KIOSK.DAL.DAL_PRILEREN.Update_SQL(SelectSQL, ref rowEffected, ref ErrFlag, ref ErrDesc);
                        if (ErrFlag != 0)
                        {
                    KIOSK.BLL.Globals.LoginStatus = 0;
                            lblStatus.Text = "Please logout and try again";
                    BtnPan.Visible = false;
                    lblBtnName.Text = "";
                    btnSignOn.Visible = false;
                    btnSignOff.Visible = false;
                            return;
                        }
                        // After the delete, a remaining row in status 4 or 6 with
                        // SIGN_ON_BA_APP_BY filled lets the employee go straight to Sign ON,
                        // skipping the rest, duty and Def_Val_ONSignON checks.
                        RALBERO.Recordset rs_Def1 = new RALBERO.Recordset();
                        SelectSQL = "";
                        IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                        if (!KIOSK.BLL.Globals.MODE)
                        {
                            // The Access-style variant filters on Globals.Line_Code and
                            // Globals.SIGN_ON_CODE and passes the DateTime to the # literal
                            // unformatted; the MySQL-style variant uses the locally read code and
                            // a 'yyyy-MM-dd' date.
                            SelectSQL = "select  SIGN_ON_CODE from SIGN_ON_DETAIL where  SIGN_ON_EMP_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' AND SIGN_ON_LINE_NUMBER = " + KIOSK.BLL.Globals.Line_Code + " and SIGN_ON_CODE = " + KIOSK.BLL.Globals.SIGN_ON_CODE + " and SIGN_ON_DATE = #" + Sign_On_Date + "#   and SIGN_ON_STATUS in(4,6) and  SIGN_ON_BA_APP_BY != ''  ";
                                cn.GetData_access(SelectSQL, ref rs_Def1, ref ErrFlag, ref ErrDesc);
                        }
                        else
                        {
                            SelectSQL = "select SIGN_ON_CODE  FROM SIGN_ON_DETAIL where SIGN_ON_CODE = " + SIGN_ON_Code + " and  SIGN_ON_EMP_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and  SIGN_ON_LINE_NUMBER = " + KIOSK.BLL.Globals.Kiosk_Line_Code + " AND  SIGN_ON_DATE =   '" + Sign_On_Date.ToString("yyyy-MM-dd") + "' and SIGN_ON_STATUS in(4,6) and  SIGN_ON_BA_APP_BY != '' ";
                                KIOSK.DAL.DAL_PRILEREN.Execute_SQL_Base(SelectSQL, ref rs_Def1, ref ErrFlag, ref ErrDesc);
                        }
                        if (ErrFlag != 0)
                        {
                    KIOSK.BLL.Globals.LoginStatus = 0;
                            lblStatus.Text = "Please logout and try again";
                    BtnPan.Visible = false;
                    lblBtnName.Text = "";
                    btnSignOn.Visible = false;
                    btnSignOff.Visible = false;
                            return;
                        }
                        if (!rs_Def1.EOF)
                    {
                        KIOSK.BLL.Globals.LoginStatus = 1;
                        lblBtnName.Text = "Sign ON";
                        btnSignOn.Visible = true;
                        btnSignOff.Visible = false;
                    }
                    else
                        {
                            // No such row remains: the usual fresh sign-on sequence of rest,
                            // optional duty check and Def_Val_ONSignON follows.
                            bool Flage = false;
                            CheckRest(ref Flage);
                            if (Flage)
                            {
                                lblmsg.Visible = true;
                                lblStatus.Text = "Today is your rest";
                            KIOSK.BLL.Globals.LoginStatus = 0;
                            BtnPan.Visible = false;
                            lblBtnName.Text = "";
                            btnSignOn.Visible = false;
                            btnSignOff.Visible = false;
                                return;
                            }
                            if (KIOSK.BLL.Globals.Kiosk_CHK_DUTY == 1)
                            {
                                cn.CheckSignON_InDuty(KIOSK.BLL.Globals.LoggedInEmployee, ref Success_flag, ref msg);
                                if (Success_flag == 0)
                                {
                                    lblStatus.Text = msg;
                                KIOSK.BLL.Globals.LoginStatus = 0;
                                BtnPan.Visible = false;
                                lblBtnName.Text = "";
                                btnSignOn.Visible = false;
                                btnSignOff.Visible = false;
                                    return;
                                }
                            }
                        cn.Def_Val_ONSignON(KIOSK.BLL.Globals.LoggedInEmployee, ref Success_flag);
                            if (Success_flag > 0)
                            {
                                KIOSK.BLL.Globals.LoginStatus = 1;
                                lblBtnName.Text = "Sign ON";
                                btnSignOn.Visible = true;
                                btnSignOff.Visible = false;
                            }
                            else
                            {
                                lblStatus.Text = "Please logout and try again";
                            }
                            return;
                        }
                    }
                }
                
                // no signon and signoff pending
                else
                {
                    // first signoff
                    if (Sign_On_STatus == 9 && SIGN_OFF_ON_DATE == Convert.ToDateTime("1900-01-01") && Sign_Off_STatus == 0 && SIGN_OFF_ON_Code == 0 && SIGN_ON_Code != 0)
                    {
                        // First sign-off: the sign-on is complete (status 9) and no sign-off
                        // record exists. Past the 12-hour cutoff, for example signing on at 08:30
                        // and returning after 20:30, the kiosk refuses and asks for a manual sign
                        // OFF for that sign-on date.
                        if (SIGN_ON_DATE_OFF < SYSDATETime) // 12 hrs passed then no signoff
                        {
                            KIOSK.BLL.Globals.LoginStatus = 0;
                            btnSignOn.Visible = false;
                            btnSignOff.Visible = false;
                            lblBtnName.Text = "";
                            lblStatus.Text = "Please do manual sign OFF for sign ON date " + Sign_On_Date.ToString("dd-MM-yyyy")+" ";
                            BtnPan.Visible = false;
                            return;
                        }
                        // The sign-off duty check has its own switch, KL_SIGNOFF_CHEK_INDUTY,
                        // separate from the Kiosk_CHK_DUTY switch used for sign-on.
                        if (KIOSK.BLL.Globals.KL_SIGNOFF_CHEK_INDUTY == 1)
                        {
                            cn.CheckSignOFF_InDuty(KIOSK.BLL.Globals.LoggedInEmployee, ref Success_flag, ref msg);
                            if (Success_flag == 0)
                            {
                                lblStatus.Text = msg;
                                KIOSK.BLL.Globals.LoginStatus = 0;
                    BtnPan.Visible = false;
                    lblBtnName.Text = "";
                    btnSignOn.Visible = false;
                    btnSignOff.Visible = false;
                                return;
                            }
                        }
                        // Receives the sign-on code and duty number read by ChkSignonPending. A
                        // flag above zero sets LoginStatus 2 and shows only the Sign OFF button.
                        cn.Def_Val_ONSignoff(KIOSK.BLL.Globals.LoggedInEmployee, SIGN_ON_Code, DutyNo, ref Success_flag);
                        if (Success_flag > 0)
                        {
                    KIOSK.BLL.Globals.LoginStatus = 2;
                    btnSignOn.Visible = false;
                    btnSignOff.Visible = true;
                    lblBtnName.Text = "Sign OFF";
                        }
                        else
                        {
                            lblStatus.Text = "Please logout and try again";
                        }
                        return;
                    }
                    else if (SIGN_ON_Code == SIGN_OFF_ON_Code && Sign_On_STatus == 9 && Sign_Off_STatus == 9)
                    {
                        // The sign-off for this sign-on is already complete (both at status 9). On
                        // the sign-on's own calendar day nothing more is allowed; on a later day
                        // the employee may start a new sign-on.
                        if (Sign_On_Date.ToString("yyyy-MM-dd") == SYSDATETime.ToString("yyyy-MM-dd"))
                        {
                        KIOSK.BLL.Globals.LoginStatus = 0;
                        lblBtnName.Text = "";
                        btnSignOn.Visible = false;
                        btnSignOff.Visible = false;
                        lblStatus.Text = "Sign ON / OFF is completed";
                        BtnPan.Visible = false;
                        return;
                        }
                                // New-day path: rest, optional duty check, then Def_Val_ONSignON,
                                // exactly as for a first login.
                                bool Flage = false;
                                CheckRest(ref Flage);
                                if (Flage)
                                {
                                    lblmsg.Visible = true;
                                    lblStatus.Text = "Today is your rest";
                                KIOSK.BLL.Globals.LoginStatus = 0;
                                BtnPan.Visible = false;
                                lblBtnName.Text = "";
                                btnSignOn.Visible = false;
                                btnSignOff.Visible = false;
                                    return;
                                }
                                if (KIOSK.BLL.Globals.Kiosk_CHK_DUTY == 1)
                                {
                                    cn.CheckSignON_InDuty(KIOSK.BLL.Globals.LoggedInEmployee, ref Success_flag, ref msg);
                                    if (Success_flag == 0)
                                    {
                                        lblStatus.Text = msg;
                                    KIOSK.BLL.Globals.LoginStatus = 0;
                                    BtnPan.Visible = false;
                                    lblBtnName.Text = "";
                                    btnSignOn.Visible = false;
                                    btnSignOff.Visible = false;
                                        return;
                                    }
                                }
                        cn.Def_Val_ONSignON(KIOSK.BLL.Globals.LoggedInEmployee, ref Success_flag);
                                if (Success_flag > 0)
                                {
                                    KIOSK.BLL.Globals.LoginStatus = 1;
                                    lblBtnName.Text = "Sign ON";
                                    btnSignOn.Visible = true;
                                    btnSignOff.Visible = false;
                                }
                                else
                                {
                                // Here a zero flag also hides the buttons and sets LoginStatus 0,
                                // unlike the first-login branch, which changes only the status
                                // text.
                                KIOSK.BLL.Globals.LoginStatus = 0;
                                lblStatus.Text = "Please logout and try again";
                                BtnPan.Visible = false;
                                lblBtnName.Text = "";
                                btnSignOn.Visible = false;
                                btnSignOff.Visible = false;
                            }
                        return;
                    }
                    else if (SIGN_ON_Code == SIGN_OFF_ON_Code && SIGN_OFF_DATE != Convert.ToDateTime("1900-01-01") && Sign_On_STatus == 9 && Sign_Off_STatus <= 9)
                    {
                        // A sign-off exists for this sign-on but is not finished. Sign-off status
                        // 3 blocks with the pending bypass message.
                        if (Sign_Off_STatus == 3)
                        {
                            KIOSK.BLL.Globals.LoginStatus = 0;
                            lblStatus.Text = "your sign OFF breath analysing bypass process request already pending  ";
                            BtnPan.Visible = false;
                            lblBtnName.Text = "";
                            btnSignOn.Visible = false;
                            btnSignOff.Visible = false;
                            return;
                        }
                        // Sign-off statuses below 6 may continue. After the 12-hour check, a
                        // sign-off row dated on an earlier day is moved to today before Sign OFF
                        // is offered.
                        if (Sign_Off_STatus < 6)
                        {
                            if (SIGN_ON_DATE_OFF < SYSDATETime) // 12 hrs passed then no signoff
                            {
                                KIOSK.BLL.Globals.LoginStatus = 0;
                                lblBtnName.Text = "";
                                btnSignOn.Visible = false;
                                btnSignOff.Visible = false;
                                lblStatus.Text = "Please do manual sign OFF for sign ON date " + Sign_On_Date.ToString("dd-MM-yyyy") + " ";
                                BtnPan.Visible = false;
                                return;
                            }
                            // Dates are compared as 'yyyy-MM-dd' text. When they are equal the
                            // roll-forward is skipped and the code goes straight to offering Sign
                            // OFF after this block.
                            if (SYSDATETime.ToString("yyyy-MM-dd") != SIGN_OFF_DATE.ToString("yyyy-MM-dd"))
                            {
                                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                                if (!KIOSK.BLL.Globals.MODE)
                                {
                                    // Access-style lookup of the unfinished sign-off row,
                                    // excluding statuses 3, 6 and 9 and matching the sign-on code
                                    // it belongs to.
                                    SelectSQL = "  select SIGN_OFF_CODE FROM SIGN_OFF_DETAIL  where SIGN_OFF_CODE = " + SIGN_OFF_CODE + " and  SIGN_OFF_EMP_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and  SIGN_OFF_LINE_NO = " + KIOSK.BLL.Globals.Kiosk_Line_Code + " and SIGN_OFF_STATUS not in(3,6,9)  and SIGN_OFF_ON_CODE = " + SIGN_OFF_ON_Code + "   ";
                                    KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SelectSQL, ref rs_Def, ref ErrFlag, ref ErrDesc);
                                    if (ErrFlag != 0)
                                    {
                                        KIOSK.BLL.Globals.LoginStatus = 0;
                                        lblStatus.Text = "Please logout and try again";
                                        BtnPan.Visible = false;
                                        lblBtnName.Text = "";
                                        btnSignOn.Visible = false;
                                        btnSignOff.Visible = false;
                                        return;
                                    }
                                    // If the row is found, its date is moved to today; if not, the
                                    // duty check alone decides.
                                    if (!rs_Def.EOF)
                                    {
                                        // Moves SIGN_OFF_DATE to today on that row, also matching
                                        // the old date and SIGN_OFF_ON_CODE, so no second sign-off
                                        // row is created.
                                        SelectSQL = "  update SIGN_OFF_DETAIL set SIGN_OFF_DATE = #" + SYSDATETime.ToString("yyyy-MM-dd") + "# where SIGN_OFF_CODE = " + SIGN_OFF_CODE + " and  SIGN_OFF_EMP_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and  SIGN_OFF_LINE_NO = " + KIOSK.BLL.Globals.Kiosk_Line_Code + " AND  SIGN_OFF_DATE =   #" + SIGN_OFF_DATE.ToString("yyyy-MM-dd") + "# and SIGN_OFF_ON_CODE = " + SIGN_OFF_ON_Code + " and SIGN_OFF_STATUS NOT IN(3, 6,9)    ";
                                        KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SelectSQL, ref rowEffected, ref ErrFlag, ref ErrDesc);
                                    }
                                    else
                                    {
                                        // When the row is missing, CheckSignOFF_InDuty runs
                                        // whatever KL_SIGNOFF_CHEK_INDUTY holds, and its flag
                                        // alone decides whether Sign OFF is offered.
                                        cn.CheckSignOFF_InDuty(KIOSK.BLL.Globals.LoggedInEmployee, ref Success_flag, ref msg);
                                        if (Success_flag > 0)
                                        {
                                            KIOSK.BLL.Globals.LoginStatus = 2;
                                            btnSignOn.Visible = false;
                                            btnSignOff.Visible = true;
                                            lblBtnName.Text = "Sign OFF";
                                        }
                                        else
                                        {
                                            lblStatus.Text = "Please logout and try again";
                                        }
                                        return;
                                    }
                                }
                                else
                                {
                                    // MySQL-style path: first copies the sign-off row into
                                    // SIGN_OFF_DETAIL_LOG tagged 'Selfdashboard Data delete'. The
                                    // statement after it then changes the row's date to today
                                    // instead of deleting it.
                                    SelectSQL = "  INSERT INTO SIGN_OFF_DETAIL_LOG (SIGN_OFF_CODE ,  SIGN_OFF_EMP_CODE ,  SIGN_OFF_MODE ,  SIGN_OFF_DUTY_NO ,  SIGN_OFF_BA_RESULT ,   SIGN_OFF_DATE ,  SIGN_OFF_STATUS ,  OPRLOG ,  SIGN_OFF_BAIMG_PATH,  SIGN_OFF_BATIME ,  SIGN_OFF_ON_CODE ,   SIGN_OFF_MACINE_ID ,  SIGN_OFF_KIOSK_CODE ,  LOCAL_TO_SERVER ,  TRANS_MODE,  TRANS_TIME ,  OPRLOG_LOG )    select SIGN_OFF_CODE, SIGN_OFF_EMP_CODE, SIGN_OFF_MODE, SIGN_OFF_DUTY_NO, SIGN_OFF_BA_RESULT,   SIGN_OFF_DATE, SIGN_OFF_STATUS, OPRLOG, SIGN_OFF_BAIMG_PATH, SIGN_OFF_BATIME, SIGN_OFF_ON_CODE,   SIGN_OFF_MACINE_ID, SIGN_OFF_KIOSK_CODE, LOCAL_TO_SERVER, TRANS_MODE, TRANS_TIME, '" + CrDate.ToString("yyyy-MM-dd HH:mm:ss") + ", " + KIOSK.BLL.Globals.Machine_Code + ", Selfdashboard Data delete'    FROM  SIGN_OFF_DETAIL  WHERE SIGN_OFF_CODE = " + SIGN_OFF_CODE + " and  SIGN_OFF_EMP_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and  SIGN_OFF_LINE_NO = " + KIOSK.BLL.Globals.Kiosk_Line_Code + " AND  SIGN_OFF_DATE =   '" + SIGN_OFF_DATE.ToString("yyyy-MM-dd") + "' and SIGN_OFF_ON_CODE = " + SIGN_OFF_ON_Code + " and SIGN_OFF_STATUS NOT IN(3, 6,9)    ";
                                    KIOSK.DAL.DAL_PRILEREN.Update_SQL(SelectSQL, ref rowEffected, ref ErrFlag, ref ErrDesc);
                                    if (ErrFlag != 0)
                                    {
                                        KIOSK.BLL.Globals.LoginStatus = 0;
                                        lblStatus.Text = "Please logout and try again";
                                        BtnPan.Visible = false;
                                        lblBtnName.Text = "";
                                        btnSignOn.Visible = false;
                                        btnSignOff.Visible = false;
                                        return;
                                    }
                                    // Runs only after the log copy succeeded, so the old date is
                                    // kept in the log.
                                    SelectSQL = "  update SIGN_OFF_DETAIL set SIGN_OFF_DATE = '" + SYSDATETime.ToString("yyyy-MM-dd") + "' where SIGN_OFF_CODE = " + SIGN_OFF_CODE + " and  SIGN_OFF_EMP_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and  SIGN_OFF_LINE_NO = " + KIOSK.BLL.Globals.Kiosk_Line_Code + " AND  SIGN_OFF_DATE =   '" + SIGN_OFF_DATE.ToString("yyyy-MM-dd") + "' and SIGN_OFF_ON_CODE = " + SIGN_OFF_ON_Code + " and SIGN_OFF_STATUS NOT IN(3, 6,9)    ";
                                    KIOSK.DAL.DAL_PRILEREN.Update_SQL(SelectSQL, ref rowEffected, ref ErrFlag, ref ErrDesc);
                                }
                                // Catches an error from whichever date update ran last in this
                                // block.
                                if (ErrFlag != 0)
                                {
                                    KIOSK.BLL.Globals.LoginStatus = 0;
                                    lblStatus.Text = "Please logout and try again";
                                    BtnPan.Visible = false;
                                    lblBtnName.Text = "";
                                    btnSignOn.Visible = false;
                                    btnSignOff.Visible = false;
                                    return;
                                }
                            }
                            // Reached when the sign-off is already dated today or its date was
                            // moved successfully.
                            KIOSK.BLL.Globals.LoginStatus = 2;
                            btnSignOn.Visible = false;
                            btnSignOff.Visible = true;
                            lblBtnName.Text = "Sign OFF";
                            return;
                        }
                        // Sign-off status 6: the approval-pending message is shown with the
                        // sign-off date.
                        if (Sign_Off_STatus == 6)
                        {
                            KIOSK.BLL.Globals.LoginStatus = 0;
                            lblStatus.Text = "Sign OFF approval is pending for " + SIGN_OFF_DATE.ToString("dd-MM-yyyy");
                            BtnPan.Visible = false;
                            lblBtnName.Text = "";
                            btnSignOn.Visible = false;
                            btnSignOff.Visible = false;
                            return;
                        }
                        if (Sign_Off_STatus == 9)
                        {
                            if (Sign_On_Date.ToString("yyyy-MM-dd") == SYSDATETime.ToString("yyyy-MM-dd"))
                            {
                                KIOSK.BLL.Globals.LoginStatus = 0;
                                lblBtnName.Text = "";
                                btnSignOn.Visible = false;
                                btnSignOff.Visible = false;
                                lblStatus.Text = "Sign ON / OFF is completed";
                                BtnPan.Visible = false;
                                return;
                            }
                            bool Flage = false;
                            CheckRest(ref Flage);
                            if (Flage)
                            {
                                lblmsg.Visible = true;
                                lblStatus.Text = "Today is your rest";
                                KIOSK.BLL.Globals.LoginStatus = 0;
                                BtnPan.Visible = false;
                                lblBtnName.Text = "";
                                btnSignOn.Visible = false;
                                btnSignOff.Visible = false;
                                return;
                            }
                            if (KIOSK.BLL.Globals.Kiosk_CHK_DUTY == 1)
                            {
                                cn.CheckSignON_InDuty(KIOSK.BLL.Globals.LoggedInEmployee, ref Success_flag, ref msg);
                                if (Success_flag == 0)
                                {
                                    lblStatus.Text = msg;
                                    KIOSK.BLL.Globals.LoginStatus = 0;
                                    BtnPan.Visible = false;
                                    lblBtnName.Text = "";
                                    btnSignOn.Visible = false;
                                    btnSignOff.Visible = false;
                                    return;
                                }
                            }
                            cn.Def_Val_ONSignON(KIOSK.BLL.Globals.LoggedInEmployee, ref Success_flag);
                            if (Success_flag > 0)
                            {
                                KIOSK.BLL.Globals.LoginStatus = 1;
                                lblBtnName.Text = "Sign ON";
                                btnSignOn.Visible = true;
                                btnSignOff.Visible = false;
                            }
                            else
                            {
                                KIOSK.BLL.Globals.LoginStatus = 0;
                                lblStatus.Text = "Please logout and try again";
                                BtnPan.Visible = false;
                                lblBtnName.Text = "";
                                btnSignOn.Visible = false;
                                btnSignOff.Visible = false;
                            }
                            return;
                        }
                    }

                    else if (SIGN_ON_Code != SIGN_OFF_ON_Code && Sign_On_Date >= SIGN_OFF_DATE && Sign_On_STatus <= 9 && Sign_Off_STatus == 9)
                    {
                        // The latest sign-off belongs to an older sign-on, and the current sign-on
                        // is dated on or after it, so the current sign-on decides. Sign-on status
                        // 3 and status 7 block with their messages.
                        if (Sign_On_STatus == 3)
                        {
                    KIOSK.BLL.Globals.LoginStatus = 0;
                            lblStatus.Text = "your sign ON breath analysing bypass process request already pending  ";
                    BtnPan.Visible = false;
                    lblBtnName.Text = "";
                    btnSignOn.Visible = false;
                    btnSignOff.Visible = false;
                            return;
                        }
                        else if (Sign_On_STatus == 7)
                        {
                            KIOSK.BLL.Globals.LoginStatus = 0;
                            lblStatus.Text = "Sign ON completion request is not approved for " + Sign_On_Date.ToString("dd-MM-yyyy");
                    BtnPan.Visible = false;
                    lblBtnName.Text = "";
                    btnSignOn.Visible = false;
                    btnSignOff.Visible = false;
                            return;
                        }
                        else if (Sign_On_STatus == 9)
                        {
                            // The current sign-on is complete (status 9), so this is its first
                            // sign-off: the same 12-hour cutoff applies, then the optional duty
                            // check, then Def_Val_ONSignoff.
                            if (SIGN_ON_DATE_OFF < SYSDATETime) // 12 hrs passed then no signoff
                            {
                                KIOSK.BLL.Globals.LoginStatus = 0;
                                lblBtnName.Text = "";
                                btnSignOn.Visible = false;
                                btnSignOff.Visible = false;
                            lblStatus.Text = "Please do manual sign OFF for sign ON date " + Sign_On_Date.ToString("dd-MM-yyyy")+" ";
                            BtnPan.Visible = false;
                            return;
                            }
                            // Uses the sign-off switch KL_SIGNOFF_CHEK_INDUTY, as in the
                            // first-sign-off branch.
                            if (KIOSK.BLL.Globals.KL_SIGNOFF_CHEK_INDUTY == 1)
                            {
                                cn.CheckSignOFF_InDuty(KIOSK.BLL.Globals.LoggedInEmployee, ref Success_flag, ref msg);
                                if (Success_flag == 0)
                                {
                                    lblStatus.Text = msg;
                                    KIOSK.BLL.Globals.LoginStatus = 0;
                                    BtnPan.Visible = false;
                                    lblBtnName.Text = "";
                                    btnSignOn.Visible = false;
                                    btnSignOff.Visible = false;
                                    return;
                                }
                            }
                            // On a zero flag, this branch clears the buttons and sets LoginStatus
                            // 0 rather than only changing the text.
                            cn.Def_Val_ONSignoff(KIOSK.BLL.Globals.LoggedInEmployee, SIGN_ON_Code, DutyNo, ref Success_flag);
                            if (Success_flag > 0)
                            {
                                KIOSK.BLL.Globals.LoginStatus = 2;
                                btnSignOn.Visible = false;
                                btnSignOff.Visible = true;
                                lblBtnName.Text = "Sign OFF";
                            }
                            else
                            {
                                KIOSK.BLL.Globals.LoginStatus = 0;
                                lblStatus.Text = "Please logout and try again";
                                BtnPan.Visible = false;
                                lblBtnName.Text = "";
                                btnSignOn.Visible = false;
                                btnSignOff.Visible = false;
                            }
                            return;
                        }
                        else
                        {
                            // Any other sign-on status. On a later calendar day, the rest, duty
                            // and Def_Val_ONSignON checks run first; on the sign-on's own day,
                            // Sign ON is offered without them.
                            if (Sign_On_Date.ToString("yyyy-MM-dd") != SYSDATETime.ToString("yyyy-MM-dd"))
                            {
                                bool Flage = false;
                                CheckRest(ref Flage);
                                if (Flage)
                                {
                                    lblmsg.Visible = true;
                                    lblStatus.Text = "Today is your rest";
                                    KIOSK.BLL.Globals.LoginStatus = 0;
                                    BtnPan.Visible = false;
                                    lblBtnName.Text = "";
                                    btnSignOn.Visible = false;
                                    btnSignOff.Visible = false;
                                    return;
                                }
                                if (KIOSK.BLL.Globals.Kiosk_CHK_DUTY == 1)
                                {
                                    cn.CheckSignON_InDuty(KIOSK.BLL.Globals.LoggedInEmployee, ref Success_flag, ref msg);
                                    if (Success_flag == 0)
                                    {
                                        lblStatus.Text = msg;
                                        KIOSK.BLL.Globals.LoginStatus = 0;
                                        BtnPan.Visible = false;
                                        lblBtnName.Text = "";
                                        btnSignOn.Visible = false;
                                        btnSignOff.Visible = false;
                                        return;
                                    }
                                }
                            cn.Def_Val_ONSignON(KIOSK.BLL.Globals.LoggedInEmployee, ref Success_flag);
                            if (Success_flag == 0)
                            {
                                KIOSK.BLL.Globals.LoginStatus = 0;
                                lblStatus.Text = "Please logout and try again";
                            BtnPan.Visible = false;
                            lblBtnName.Text = "";
                            btnSignOn.Visible = false;
                            btnSignOff.Visible = false;
                                return;
                            }
                            }
                            // Reached both by the same-day path and after the checks above pass.
                            KIOSK.BLL.Globals.LoginStatus = 1;
                            lblBtnName.Text = "Sign ON";
                            btnSignOn.Visible = true;
                            btnSignOff.Visible = false;
                            return;
                        }
                    }
                    else
                    {
                        // Every combination not matched above is reported as complete, with all
                        // buttons hidden.
                        KIOSK.BLL.Globals.LoginStatus = 0;
                        lblBtnName.Text = "";
                        btnSignOn.Visible = false;
                        btnSignOff.Visible = false;
                        lblStatus.Text = "Sign ON / OFF is completed";
                        BtnPan.Visible = false;
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception leaves the labels and buttons as far as they had been set.
                MsgBox.Show_Hide(ex.Message);
            }
        }
        /// <summary>
        /// Sets Status to true when EMPLOYEE_REST has a row for the logged-in employee on CrDate,
        /// and in that case removes the employee's unfinished sign-on rows for CrDate on the kiosk
        /// line. Status is assigned only when the API network probe succeeds; offline, the caller's
        /// value comes back unchanged. Every caller in this form passes false.
        /// </summary>
        public void CheckRest(ref bool Status)
        {
            IsNetworkAvailable = cn.GetIsNetworkAvailable_withapi(KIOSK.BLL.Globals.SiteURL);
            if (IsNetworkAvailable)
            {
                Status = false;
                RALBERO.Recordset rs_info = new RALBERO.Recordset();
                SelectSQL = "select ER_EMP_CD from EMPLOYEE_REST where  ER_DATE = '" + CrDate.ToString("yyyy-MM-dd") + "' and ER_EMP_CD = '" + KIOSK.BLL.Globals.LoggedInEmployee + "'  ";
                // The rest lookup always goes through FireSql_On_Online, whatever Globals.MODE
                // holds.
                KIOSK.DAL.DAL_PRILEREN.FireSql_On_Online(SelectSQL, ref rs_info, ref rowEffected, ref ErrFlag, ref ErrDesc);
                if (ErrFlag != 0)
                {
                    // On a lookup error the message is shown and Status stays false, so the caller
                    // continues as if it were a working day.
                    MsgBox.Show(ErrDesc);
                }
                else
                {
                    // A matching row means today is a rest day for this employee.
                    if (!rs_info.EOF)
                    {

                        IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                        if (!KIOSK.BLL.Globals.MODE)
                        {
                            // Access-style: a direct delete of today's rows, keeping statuses 3, 7
                            // and 9; its error byte goes to ErrFlags.
                            SelectSQL = " Delete From SIGN_ON_DETAIL   where SIGN_ON_LINE_NUMBER = " + KIOSK.BLL.Globals.Kiosk_Line_Code + " AND SIGN_ON_EMP_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' AND SIGN_ON_DATE =   #" + CrDate.ToString("yyyy-MM-dd") + "#  AND SIGN_ON_STATUS not in(3,7,9)   ";
                            KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SelectSQL, ref rowEffected, ref ErrFlags, ref ErrDesc);
                        }
                        else
                        {
                            // Otherwise the rows are first copied into SIGN_ON_DETAIL_LOG tagged
                            // 'SignComp Delete', and the delete follows.
                            SelectSQL = "  INSERT INTO SIGN_ON_DETAIL_LOG (SIGN_ON_CODE ,  SIGN_ON_EMP_CODE ,  SIGN_ON_MODE,  SIGN_ON_DUTY_NO ,  SIGN_ON_BA_RESULT ,  SIGN_ON_DATE , SIGN_ON_STATUS ,  OPRLOG ,  SIGN_ON_BAIMG_PATH,  SIGN_ON_BATIME ,  SIGN_ON_KIOSK_CODE,  SIGN_ON_KL_LINE, SIGN_ON_KL_LOC_TYPE ,  SIGN_ON_KL_LOC ,  LOCAL_TO_SERVER ,  TRANS_MODE ,  TRANS_TIME ,  OPRLOG_LOG )  select SIGN_ON_CODE ,  SIGN_ON_EMP_CODE ,  SIGN_ON_MODE,  SIGN_ON_DUTY_NO ,  SIGN_ON_BA_RESULT ,  SIGN_ON_DATE , SIGN_ON_STATUS ,  OPRLOG ,  SIGN_ON_BAIMG_PATH,  SIGN_ON_BATIME ,  SIGN_ON_KIOSK_CODE,  SIGN_ON_KL_LINE, SIGN_ON_KL_LOC_TYPE ,  SIGN_ON_KL_LOC ,  LOCAL_TO_SERVER ,  TRANS_MODE ,  TRANS_TIME , '" + CrDate.ToString("yyyy-MM-dd HH:mm:ss") + ", " + KIOSK.BLL.Globals.Machine_Code + ", SignComp Delete '  From SIGN_ON_DETAIL  WHERE SIGN_ON_LINE_NUMBER = " + KIOSK.BLL.Globals.Kiosk_Line_Code + " AND SIGN_ON_EMP_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' AND SIGN_ON_DATE = '" + CrDate.ToString("yyyy-MM-dd") + "' AND    SIGN_ON_STATUS not in(3,7,9) and SIGN_ON_BA_APP_BY = ''  ";
                            KIOSK.DAL.DAL_PRILEREN.FireSql_On_Online(SelectSQL, ref rowEffected, ref ErrFlag, ref ErrDesc);
                            SelectSQL = " Delete From SIGN_ON_DETAIL   where SIGN_ON_LINE_NUMBER = " + KIOSK.BLL.Globals.Kiosk_Line_Code + " AND SIGN_ON_EMP_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' AND SIGN_ON_DATE =   '" + CrDate.ToString("yyyy-MM-dd") + "'  AND SIGN_ON_STATUS not in(3,7,9)    ";
                            KIOSK.DAL.DAL_PRILEREN.Update_SQL(SelectSQL, ref rowEffected, ref ErrFlags, ref ErrDesc);
                        }
                        // Set once a rest row exists, after the delete steps have run.
                        Status = true;

                    }
                }
            }
        }
        /// <summary>
        /// Starts the sign-on workflow. It requires LoginStatus 1 from ChkUserStatus, checks the
        /// rest day again, then opens the next form according to Globals.SignON_statusCode and the
        /// kiosk switches Kiosk_BIO_ACK and Kiosk_BA_ACK, closing this dashboard. Codes 1, 3 and 7
        /// only show a pending message; 2 and 4 open BA_Process; 5 and 6 open Home; 0 or below
        /// takes the new-user route.
        /// </summary>
        private void btnSignOn_Click(object sender, EventArgs e)
        {
            try
            {
                // A LoginStatus other than 1 means the dashboard state no longer matches, so the
                // message is shown and the full logout in button1_Click runs.
                if (KIOSK.BLL.Globals.LoginStatus != 1)
                {
                    MsgBox.Show_Hide("Please login again user status not found ");
                    button1_Click(null, null);
                    return;
                }
                btnSignOn.Enabled = false; // wait until till proccess is complte to avoide multiple click on button form open//
                // A green BtnPan is the busy signal; the message and navigation exits below set it
                // back to white.
                BtnPan.BackColor = System.Drawing.ColorTranslator.FromHtml("Green");
                bool Flage = false;
                CheckRest(ref Flage);
                // A rest day found at click time blocks the sign-on and restores the button and
                // colour before the message.
                if (Flage)
                {
                    lblmsg.Visible = true;
                    lblmsg.Text = "Today is your rest";
                    btnSignOn.Enabled = true;
                    BtnPan.BackColor = System.Drawing.ColorTranslator.FromHtml("White");
                    cn.check();
                    MsgBox.Show_Hide("Today is your rest");
                    return;
                }
                // With Kiosk_BIO_ACK at 1, the biometric stage counts as done by forcing status
                // code 2, and the SIGN_ON_STATUS update in the else branch does not run.
                if (KIOSK.BLL.Globals.Kiosk_BIO_ACK == 1) 
                {
                    KIOSK.BLL.Globals.SignON_statusCode = 2;
                }
                else
                {
                        if (KIOSK.BLL.Globals.SignON_statusCode == 2) // Biometric Done
                        {
                            IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                            if (!KIOSK.BLL.Globals.MODE)
                            {
                                // Marks today's sign-on row for Globals.SIGN_ON_CODE with
                                // SIGN_ON_STATUS 2.
                                string sql1 = " UPDATE SIGN_ON_DETAIL SET  SIGN_ON_STATUS = 2 ";
                                sql1 = sql1 + " where SIGN_ON_EMP_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' AND  SIGN_ON_LINE_NUMBER = " + KIOSK.BLL.Globals.Kiosk_Line_Code + " and SIGN_ON_DATE =   #" + CrDate.ToString("yyyy-MM-dd") + "# and SIGN_ON_CODE = " + KIOSK.BLL.Globals.SIGN_ON_CODE + "   ";
                                KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(sql1, ref rowEffected, ref ErrFlags, ref ErrDesc);
                            }
                            else
                            {
                                string sql1 = " UPDATE SIGN_ON_DETAIL SET  SIGN_ON_STATUS = 2 ";
                                // The MySQL-style form adds ORDER BY ... LIMIT 1, which MySQL
                                // allows on a single-table UPDATE, so at most one row changes.
                                sql1 = sql1 + " where SIGN_ON_EMP_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' AND  SIGN_ON_LINE_NUMBER = " + KIOSK.BLL.Globals.Kiosk_Line_Code + " and SIGN_ON_DATE =   '" + CrDate.ToString("yyyy-MM-dd") + "' and  SIGN_ON_CODE = " + KIOSK.BLL.Globals.SIGN_ON_CODE + "  Order By SIGN_ON_DATE DESC ,SIGN_ON_CODE DESC LIMIT 1 ";
                                KIOSK.DAL.DAL_PRILEREN.Update_SQL(sql1, ref rowEffected, ref ErrFlags, ref ErrDesc);

                            }
                            // An update error shows the message and ends the click before any
                            // routing.
                            if (ErrFlags != 0)
                            {
                                MsgBox.Show_Hide(ErrDesc);
                                return;
                            }

                        }
                }

                
                    if (KIOSK.BLL.Globals.SignON_statusCode > 0) // user exist come value show in localvariable.signon_statuscode
                    {
                        if (KIOSK.BLL.Globals.SignON_statusCode == 1) // biometric page validation
                        {
                            btnSignOn.Enabled = true;
                            BtnPan.BackColor = System.Drawing.ColorTranslator.FromHtml("White");
                            MsgBox.Show_Hide("Your bio-metric bypass process request already pending ");
                            return;
                        }
                        if (KIOSK.BLL.Globals.Kiosk_BA_ACK == 1) // bypass flage for 3 layer
                        {
                            // Because this runs after the code-1 check, with Kiosk_BA_ACK at 1
                            // every other positive code becomes 6 and opens Home. For example,
                            // code 2 (BA_Process) and code 7 (pending message) both end at Home.
                            KIOSK.BLL.Globals.SignON_statusCode = 6;
                        }
                       if (KIOSK.BLL.Globals.SignON_statusCode == 2) // BA page if BA layer not for kiosk available
                       {
                        btnSignOn.Enabled = true;
                        BtnPan.BackColor = System.Drawing.ColorTranslator.FromHtml("White");
                    // A new BA_Process is created only when OpenFormChk leaves chkform false;
                    // either way, this dashboard closes with its idle timer stopped.
                    cn.OpenFormChk("BA_Process", ref chkform);
                    if (!chkform)
                    {
                        BA_Process bA_Process = new BA_Process();
                        bA_Process.MdiParent = this.MdiParent;
                        // If Globals.ErrorFlag is 69 after the next form has been constructed,
                        // this dashboard closes without showing that form; the Home and
                        // SignOffHome routes below do the same.
                        if (KIOSK.BLL.Globals.ErrorFlag == 69)
                        {
                            this.Close();
                            this.Dispose();
                            return;
                        }
                        bA_Process.Show();
                        bA_Process.Refresh();
                    }
                    timer3.Enabled = false; // to stop activity
                    this.Close();
                    this.Dispose();
                        }
                     else if (KIOSK.BLL.Globals.SignON_statusCode == 3)
                        {
                            // Code 3: pending bypass message, and the dashboard stays open.
                            btnSignOn.Enabled = true;
                             BtnPan.BackColor = System.Drawing.ColorTranslator.FromHtml("White");
                            MsgBox.Show_Hide("Your breath analyzing bypass process request already pending ");
                            return;
                        }
                      else if (KIOSK.BLL.Globals.SignON_statusCode == 4)
                        {
                        // Code 4 routes like code 2, without the extra Refresh call.
                        btnSignOn.Enabled = true;
                        BtnPan.BackColor = System.Drawing.ColorTranslator.FromHtml("White");
                        cn.OpenFormChk("BA_Process", ref chkform);
                        if (!chkform)
                        {
                            BA_Process bA_Process = new BA_Process();
                            bA_Process.MdiParent = this.MdiParent;
                            if (KIOSK.BLL.Globals.ErrorFlag == 69)
                            {
                                this.Close();
                                this.Dispose();
                                return;
                            }
                            bA_Process.Show();
                        }
                        timer3.Enabled = false; // to stop activity
                        this.Close();
                        this.Dispose();
                    }
                      else if (KIOSK.BLL.Globals.SignON_statusCode == 5)
                        {
                        // Code 5 opens Home, using the same single-instance check and ErrorFlag
                        // guard.
                        btnSignOn.Enabled = true;
                        BtnPan.BackColor = System.Drawing.ColorTranslator.FromHtml("White");
                        cn.OpenFormChk("Home", ref chkform);
                        if (!chkform)
                        {
                            Home home = new Home();
                            home.MdiParent = this.MdiParent;
                            if (KIOSK.BLL.Globals.ErrorFlag == 69)
                            {
                                this.Close();
                                this.Dispose();
                                return;
                            }
                            home.Show();
                        }
                        timer3.Enabled = false; // to stop activity
                        this.Close();
                        this.Dispose();
                    }
                    else if (KIOSK.BLL.Globals.SignON_statusCode == 6)
                        {
                        // Code 6, including every code forced to 6 by Kiosk_BA_ACK, also opens
                        // Home.
                        btnSignOn.Enabled = true;
                        BtnPan.BackColor = System.Drawing.ColorTranslator.FromHtml("White");
                        cn.OpenFormChk("Home", ref chkform);
                        if (!chkform)
                        {
                            Home home = new Home();
                            home.MdiParent = this.MdiParent;
                            if (KIOSK.BLL.Globals.ErrorFlag == 69)
                            {
                                this.Close();
                                this.Dispose();
                                return;
                            }
                            home.Show();
                        }
                        timer3.Enabled = false; // to stop activity
                        this.Close();
                        this.Dispose();
                    }
                        else if (KIOSK.BLL.Globals.SignON_statusCode == 7)
                        {
                        // Code 7: the approval-pending message, and the dashboard stays open.
                        btnSignOn.Enabled = true;
                        BtnPan.BackColor = System.Drawing.ColorTranslator.FromHtml("White");
                            MsgBox.Show_Hide("Sign ON request is pending. Please contact to concern staff for approval !");
                            return;
                        }
                    }
                    else // new user come in login process
                    {
                        // No status code yet. A credentials login on a kiosk where Kiosk_BIO_ACK
                        // is 0 must first pass FrmLoginByBioMetric.
                        if (KIOSK.BLL.Globals.LoginBy == "CREDENTIALS" && KIOSK.BLL.Globals.Kiosk_BIO_ACK == 0
                            )
                        {
                            btnSignOn.Enabled = true;
                            BtnPan.BackColor = System.Drawing.ColorTranslator.FromHtml("White");
                    cn.OpenFormChk("FrmLoginByBioMetric", ref chkform);
                    if (!chkform)
                    {
                        FrmLoginByBioMetric frmLoginByBioMetric = new FrmLoginByBioMetric();
                        frmLoginByBioMetric.MdiParent = this.MdiParent;
                        frmLoginByBioMetric.Show();
                    }
                    timer3.Enabled = false; // to stop activity
                    this.Close();
                    this.Dispose();

                }
                else
                {
                    
                            // Otherwise Kiosk_BA_ACK decides: 0 sends the user to BA_Process, any
                            // other value goes straight to Home.
                            if (KIOSK.BLL.Globals.Kiosk_BA_ACK == 0 )
                            {
                                btnSignOn.Enabled = true;
                                BtnPan.BackColor = System.Drawing.ColorTranslator.FromHtml("White");
                        cn.OpenFormChk("BA_Process", ref chkform);
                        if (!chkform)
                        {
                            BA_Process BA_Process = new BA_Process();
                            BA_Process.MdiParent = this.MdiParent;
                            BA_Process.Show();
                        }
                        timer3.Enabled = false; // to stop activity
                        this.Close();
                        this.Dispose();
                            }
                            else
                            {
                                btnSignOn.Enabled = true;
                                BtnPan.BackColor = System.Drawing.ColorTranslator.FromHtml("White");
                        cn.OpenFormChk("Home", ref chkform);
                        if (!chkform)
                        {
                            Home home = new Home();
                            home.MdiParent = this.MdiParent;
                            if (KIOSK.BLL.Globals.ErrorFlag == 69)
                            {
                                this.Close();
                                this.Dispose();
                                return;
                            }
                            home.Show();
                        }
                        timer3.Enabled = false; // to stop activity
                        this.Close();
                        this.Dispose();
                            }

                        }
                    
                
                    }
                // Reached when no branch returned early; the button and colour are restored for
                // another attempt.
                btnSignOn.Enabled = true;
                BtnPan.BackColor = System.Drawing.ColorTranslator.FromHtml("White");
            }
            catch (Exception ex)
            {
                MsgBox.Show_Hide(ex.Message);
            }
        }
        /// <summary>
        /// Sign-off counterpart of the sign-on workflow. It requires LoginStatus 2 and handles the
        /// biometric status. When a status code is set, it refuses while MOBILE_POUCH_STATUS holds
        /// flag 0 for the employee on the kiosk line, then routes on Globals.Signoff_statusCode: 1,
        /// 3 and 6 show pending messages, 2 and 4 open BA_Process, 5 opens SignOffHome. Without a
        /// code it follows the same new-user route as sign-on.
        /// </summary>
        private void btnSignOff_Click(object sender, EventArgs e)
        {
            try
            {

                // A LoginStatus other than 2 gives the same message and forced logout as on the
                // sign-on side.
                if (KIOSK.BLL.Globals.LoginStatus != 2)
                {
                    MsgBox.Show_Hide("Please login again user status not found ");
                    button1_Click(null, null);
                    return;
                }
                btnSignOff.Enabled = false;
                BtnPan.BackColor = System.Drawing.ColorTranslator.FromHtml("Green");
                // Lets the disabled button and the green panel paint before the network calls
                // below.
                Application.DoEvents();
                if (KIOSK.BLL.Globals.Kiosk_BIO_ACK == 1)
                {
                    // With Kiosk_BIO_ACK at 1, code 2 is forced and the SIGN_OFF_STATUS update in
                    // the else branch is skipped.
                    KIOSK.BLL.Globals.Signoff_statusCode = 2;
                }
                else
                {
                    // On this branch the button and colour are restored at once, before the update
                    // and routing.
                    btnSignOff.Enabled = true;
                    BtnPan.BackColor = System.Drawing.ColorTranslator.FromHtml("White");
                    if (KIOSK.BLL.Globals.Signoff_statusCode == 2) // Biometric Done
                    {
                        IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                        if (!KIOSK.BLL.Globals.MODE)
                        {
                            // Marks today's sign-off row with status 2, matched through
                            // SIGN_OFF_ON_CODE against the SIGN_ON_Code field that ChkUserStatus
                            // loaded.
                            string sql1 = " UPDATE SIGN_OFF_DETAIL SET  SIGN_OFF_STATUS = 2 ";
                            sql1 = sql1 + " where SIGN_OFF_EMP_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and  SIGN_OFF_LINE_NO = " + KIOSK.BLL.Globals.Kiosk_Line_Code + "  and SIGN_OFF_DATE =   #" + CrDate.ToString("yyyy-MM-dd") + "# and SIGN_OFF_ON_CODE = " + SIGN_ON_Code + "";
                            KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(sql1, ref rowEffected, ref ErrFlags, ref ErrDesc);

                        }
                        else
                        {
                            string sql1 = " UPDATE SIGN_OFF_DETAIL SET  SIGN_OFF_STATUS = 2 ";
                            sql1 = sql1 + " where SIGN_OFF_EMP_CODE = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and  SIGN_OFF_LINE_NO = " + KIOSK.BLL.Globals.Kiosk_Line_Code + "  and SIGN_OFF_DATE =   '" + CrDate.ToString("yyyy-MM-dd") + "' and SIGN_OFF_ON_CODE = " + SIGN_ON_Code + "";
                            KIOSK.DAL.DAL_PRILEREN.Update_SQL(sql1, ref rowEffected, ref ErrFlags, ref ErrDesc);

                        }
                        if (ErrFlags != 0)
                        {
                            MsgBox.Show_Hide(ErrDesc);
                            return;
                        }

                    }
                    }

                    if (KIOSK.BLL.Globals.Signoff_statusCode > 0) // user exist come value show in localvariable.signoff_statuscode
                    {
                        //checking pouch status

                        rs_select1 = new RALBERO.Recordset();
                        // The pouch query is built once and sent either to the offline store or
                        // online. The choice follows the API network probe, not Globals.MODE.
                        SelectSQL = " select MP_STATUS_FLG from MOBILE_POUCH_STATUS where MP_EMP  = '" + KIOSK.BLL.Globals.LoggedInEmployee + "' and MP_SEAL_LINE = " + KIOSK.BLL.Globals.Kiosk_Line_Code;
                        IsNetworkAvailable = cn.GetIsNetworkAvailable_withapi(KIOSK.BLL.Globals.SiteURL);
                        if (!IsNetworkAvailable)
                        {
                            KIOSK.DAL.DAL_PRILEREN.FireAccess_Off(SelectSQL, ref rs_select1, ref ErrFlags, ref ErrDesc);
                        }
                        else
                        {
                            KIOSK.DAL.DAL_PRILEREN.FireSql_On_Online(SelectSQL, ref rs_select1, ref ErrFlag, ref ErrDesc);
                        }
                        // A nonzero ErrFlag stops the click: the value 9 and any other value give
                        // two differently numbered network messages.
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
                        if (!rs_select1.EOF)
                        {
                            // Flag 0 blocks the sign-off with the sealed-pouch message; no row, or
                            // any other flag, lets it continue.
                            if ((int)rs_select1["MP_STATUS_FLG"] == 0)
                            {
                                btnSignOff.Enabled = true;
                                BtnPan.BackColor = System.Drawing.ColorTranslator.FromHtml("White");
                                MsgBox.Show_Hide("Mobile pouch is sealed please contact to concern staff");
                                return;
                            }
                        }


                        // Code 1 is checked after the pouch test, so a sealed pouch is reported
                        // first.
                        if (KIOSK.BLL.Globals.Signoff_statusCode == 1) // biometric page validation
                        {
                            btnSignOff.Enabled = true;
                            BtnPan.BackColor = System.Drawing.ColorTranslator.FromHtml("White");
                            MsgBox.Show_Hide("Your bio-metric bypass process request already pending ");
                            return;
                        } 
                        if(KIOSK.BLL.Globals.Kiosk_BA_ACK == 1)
                            {
                            // With Kiosk_BA_ACK at 1, every remaining code becomes 5, so code 2 or
                            // code 6 alike opens SignOffHome and the BA stage is skipped.
                            KIOSK.BLL.Globals.Signoff_statusCode = 5;
                        }
                    if (KIOSK.BLL.Globals.Signoff_statusCode == 2) // BA page if BA layer not for kiosk available
                    {
                        btnSignOff.Enabled = true;
                        BtnPan.BackColor = System.Drawing.ColorTranslator.FromHtml("White");
                        // Codes 2 and 4 both open BA_Process if it is not already open, then close
                        // this dashboard.
                        cn.OpenFormChk("BA_Process", ref chkform);
                        if (!chkform)
                        {
                            BA_Process BA_Process = new BA_Process();
                            BA_Process.MdiParent = this.MdiParent;
                            BA_Process.Show();
                        }
                        timer3.Enabled = false; // to stop activity
                        this.Close();
                        this.Dispose();
                    }
                    else if (KIOSK.BLL.Globals.Signoff_statusCode == 3)
                        {
                            // Code 3: pending bypass message, and the dashboard stays open.
                            btnSignOff.Enabled = true;
                            BtnPan.BackColor = System.Drawing.ColorTranslator.FromHtml("White");
                            MsgBox.Show_Hide("Your breath analysing bypass process request already pending ");
                            return;
                        }
                    else if (KIOSK.BLL.Globals.Signoff_statusCode == 4)
                    {
                        btnSignOff.Enabled = true;
                        BtnPan.BackColor = System.Drawing.ColorTranslator.FromHtml("White");
                        cn.OpenFormChk("BA_Process", ref chkform);
                        if (!chkform)
                        {
                            BA_Process BA_Process = new BA_Process();
                            BA_Process.MdiParent = this.MdiParent;
                            BA_Process.Show();
                        }
                        timer3.Enabled = false; // to stop activity
                        this.Close();
                        this.Dispose();
                    }
                    else if (KIOSK.BLL.Globals.Signoff_statusCode == 5)
                    {
                        // Code 5 opens SignOffHome, with the same ErrorFlag 69 guard as the Home
                        // route.
                        btnSignOff.Enabled = true;
                        BtnPan.BackColor = System.Drawing.ColorTranslator.FromHtml("White");
                        cn.OpenFormChk("SignOffHome", ref chkform);
                        if (!chkform)
                        {
                            SignOffHome signOffHome = new SignOffHome();
                            signOffHome.MdiParent = this.MdiParent;
                            if (KIOSK.BLL.Globals.ErrorFlag == 69)
                            {
                                this.Close();
                                this.Dispose();
                                return;
                            }
                            signOffHome.Show();
                        }
                        timer3.Enabled = false; // to stop activity
                        this.Close();
                        this.Dispose();

                    }
                    else if (KIOSK.BLL.Globals.Signoff_statusCode == 6)
                        {
                            // Code 6: the completion-pending message, and the dashboard stays
                            // open.
                            btnSignOff.Enabled = true;
                            BtnPan.BackColor = System.Drawing.ColorTranslator.FromHtml("White");
                            MsgBox.Show_Hide("Sign OFF completion request is pending. Please contact to admin for approval !");
                            return;
                        }
                    }
                    else
                    {
                        // No status code: a credentials login on a kiosk without the biometric
                        // switch goes to FrmLoginByBioMetric first.
                        if (KIOSK.BLL.Globals.LoginBy == "CREDENTIALS" && KIOSK.BLL.Globals.Kiosk_BIO_ACK == 0)
                        {
                            btnSignOff.Enabled = true;
                        BtnPan.BackColor = System.Drawing.ColorTranslator.FromHtml("White");
                            cn.OpenFormChk("FrmLoginByBioMetric", ref chkform);
                            if (!chkform)
                            {
                                FrmLoginByBioMetric frmLoginByBioMetric = new FrmLoginByBioMetric();
                                frmLoginByBioMetric.MdiParent = this.MdiParent;
                                frmLoginByBioMetric.Show();
                            }
                            timer3.Enabled = false; // to stop activity
                            this.Close();
                            this.Dispose();
                        }
                        else
                        {
                    
                            // Otherwise Kiosk_BA_ACK chooses between BA_Process (0) and
                            // SignOffHome (any other value).
                            if (KIOSK.BLL.Globals.Kiosk_BA_ACK == 0)
                            {
                                btnSignOff.Enabled = true;
                                BtnPan.BackColor = System.Drawing.ColorTranslator.FromHtml("White");
                                cn.OpenFormChk("BA_Process", ref chkform);
                                if (!chkform)
                                {
                                    BA_Process BA_Process = new BA_Process();
                                    BA_Process.MdiParent = this.MdiParent;
                                    BA_Process.Show();
                                }
                                timer3.Enabled = false; // to stop activity
                                this.Close();
                                this.Dispose();
                            }
                            else
                            {
                                btnSignOff.Enabled = true;
                         BtnPan.BackColor = System.Drawing.ColorTranslator.FromHtml("White");
                            cn.OpenFormChk("SignOffHome", ref chkform);
                            if (!chkform)
                            {
                                SignOffHome SignOffHome = new SignOffHome();
                                SignOffHome.MdiParent = this.MdiParent;
                                if (KIOSK.BLL.Globals.ErrorFlag == 69)
                                {
                                    this.Close();
                                    this.Dispose();
                                    return;
                                }
                                SignOffHome.Show();
                            }
                            timer3.Enabled = false; // to stop activity
                            this.Close();
                            this.Dispose();
                        }
                        }
                    }
                // Fallthrough restore of the button and colour when no branch returned.
                btnSignOff.Enabled = true;
                BtnPan.BackColor = System.Drawing.ColorTranslator.FromHtml("White");
            }
            catch (Exception ex)
            {
                MsgBox.Show_Hide(ex.Message);
            }
            }



        /// <summary>
        /// Application.Exit ends the whole kiosk application, not just this form.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                Application.Exit();

            }
            catch (Exception ex)
            {
                MsgBox.Show_Hide(ex.Message);
            }
        }
        /// <summary>
        /// Fills the profile panel for the logged-in employee: name and designation from
        /// Globals.Rs_EMP; line and location from GetEmpDetails; then competency expiry, PME due
        /// date, scheduled rest, the LS person and the photo. Each optional item is filled only
        /// when its source value is not blank, so a blank source leaves that label as designed. Any
        /// lookup error shows its message and stops, leaving the later labels unfilled.
        /// </summary>
        public void LoadData()
        {
            try
            {
                RALBERO.Recordset rs_Data = new RALBERO.Recordset();
                RALBERO.Recordset rs_Data1 = new RALBERO.Recordset();

                // The guard tests ShowEmployeeID, while the details are fetched with
                // LoggedInEmployee.
                if (!string.IsNullOrEmpty(KIOSK.BLL.Globals.ShowEmployeeID))
                {
                    string EmpCode = KIOSK.BLL.Globals.LoggedInEmployee;
                    cn.GetEmpDetails(EmpCode, ref rs_Data, ref ErrFlag, ref ErrDesc);
                    if (ErrFlag != 0)
                    {
                        MsgBox.Show_Hide(ErrDesc);
                        return;
                    }
                    else
                    {
                        // An empty result leaves every label as designed, with no message.
                        if (!rs_Data.EOF)
                        {
                            // The name comes from the cached Rs_EMP row and is followed by
                            // ShowEmployeeID, not by the code used for the lookup.
                            lblName.Text = ": " + KIOSK.BLL.Globals.Rs_EMP["NAME"].ToString() + " - " + KIOSK.BLL.Globals.ShowEmployeeID + " ";
                            lblLine.Text = ": " + rs_Data["Line"].ToString();
                            LblDesig.Text = ": " + KIOSK.BLL.Globals.Rs_EMP["DESIG_NAME"].ToString();
                            lblLocation.Text = ": " + rs_Data["Location"].ToString();
                            // The location name is also stored in Globals.KioskLocationName.
                            KIOSK.BLL.Globals.KioskLocationName = rs_Data["Location"].ToString();
                            if (!string.IsNullOrEmpty(rs_Data["EMP_COMP_VALIDITY_EXPR_DATE"].ToString().Trim()))
                            {
                                // The stored text is parsed with Convert.ToDateTime, which uses
                                // the current culture, and shown as day-month-year.
                                lblComp.Text = ": " + Convert.ToDateTime(rs_Data["EMP_COMP_VALIDITY_EXPR_DATE"].ToString()).ToString("dd-MM-yyyy");
                            }
                            if (!string.IsNullOrEmpty(KIOSK.BLL.Globals.Rs_EMP["EMP_PRO_PME_DUE_DT"].ToString().Trim()))
                            {
                                lblPME.Text = ": " + Convert.ToDateTime(KIOSK.BLL.Globals.Rs_EMP["EMP_PRO_PME_DUE_DT"].ToString()).ToString("dd-MM-yyyy");
                            }
                            if (!string.IsNullOrEmpty(KIOSK.BLL.Globals.Rs_EMP["EMP_PRO_SCH_REST"].ToString().Trim()))
                            {
                                rs_Data1 = new RALBERO.Recordset();
                                // The scheduled-rest id is cast to short and looked up through
                                // GetGenricDetails with the type value 7; the first row's
                                // GEN_TYPE_DTL_NAME is shown.
                                cn.GetGenricDetails((short)KIOSK.BLL.Globals.Rs_EMP["EMP_PRO_SCH_REST"], 7, ref rs_Data1, ref ErrFlag, ref ErrDesc);
                                if (ErrFlag != 0)
                                {
                                    MsgBox.Show_Hide(ErrDesc);
                                    return;
                                }
                                if (!rs_Data1.EOF)
                                {
                                    lblRest.Text = ": " + rs_Data1["GEN_TYPE_DTL_NAME"].ToString();
                                }
                            }
                            if (!string.IsNullOrEmpty(KIOSK.BLL.Globals.Rs_EMP["EMP_PRO_NOMNT_LS"].ToString().Trim()))
                            {
                                rs_Data1 = new RALBERO.Recordset();
                                // The LS label shows the returned full name followed by
                                // EMP_PER_PELTATIA_CODE.
                                cn.GetOtherEmpDetails(KIOSK.BLL.Globals.Rs_EMP["EMP_PRO_NOMNT_LS"].ToString(), ref rs_Data1, ref ErrFlag, ref ErrDesc);
                                if (ErrFlag != 0)
                                {
                                    MsgBox.Show_Hide(ErrDesc);
                                    return;
                                }
                                else
                                {
                                    if (!rs_Data1.EOF)
                                    {
                                        lblLS.Text = ": " + rs_Data1["EMP_PER_FULL_NAME"].ToString() + " - " + rs_Data1["EMP_PER_PELTATIA_CODE"].ToString();
                                    }
                                }

                            }
                            // Whether a photo exists is decided by Rs_EMP's PHOTO column, even
                            // when the picture itself is then read from rs_Data.
                            if (!string.IsNullOrEmpty(KIOSK.BLL.Globals.Rs_EMP["PHOTO"].ToString().Trim()))
                            {
                                // With PhotoTypeFlag 1, the photo is read from the first row of
                                // rs_Data and decoded as base64 without checking first; an invalid
                                // string throws and the outer catch shows the message.
                                if (KIOSK.BLL.Globals.PhotoTypeFlag == 1)
                                {
                                    string base64String = rs_Data.BaseDataSet.Tables[0].Rows[0]["PHOTO"].ToString();

                                    Image imageFromBase64;
                                    byte[] bytes = Convert.FromBase64String(base64String);
                                    // The image is built from a MemoryStream over the decoded
                                    // bytes.
                                    using (var ms = new MemoryStream(bytes))
                                    {
                                        imageFromBase64 = Image.FromStream(ms, useEmbeddedColorManagement: true); // This will be the converted image from base64
                                    }
                                    this.EmpPic.Image = imageFromBase64;
                                }
                                else
                                {
                                    // Otherwise the Rs_EMP photo is checked with IsBase64 first,
                                    // and any value that fails the check falls back to
                                    // UserDefault.png.
                                    string imageData = KIOSK.BLL.Globals.Rs_EMP.BaseDataSet.Tables[0].Rows[0]["PHOTO"].ToString();
                                    if (IsBase64(imageData.ToString()))
                                    {
                                        // in single request the image is string 
                                        byte[] bytes = Convert.FromBase64String(imageData.ToString());
                                        Image imageFromBase64;
                                        using (var ms = new MemoryStream(bytes))
                                        {
                                            imageFromBase64 = Image.FromStream(ms, useEmbeddedColorManagement: true); // This will be the converted image from base64
                                        }
                                        this.EmpPic.Image = imageFromBase64;
                                    }
                                    else
                                    {
                                        // The fallback path is built from the start-up folder, so
                                        // the Images folder must sit beside the executable.
                                        this.EmpPic.Image = Image.FromFile(rootPath + "//Images//UserDefault.png");
                                    }
                                }
                            }
                            else
                            {
                                this.EmpPic.Image = Image.FromFile(rootPath + "//Images//UserDefault.png");
                            }
                        }
                    }

                }
                else
                {
                    MsgBox.Show_Hide("Invalid Employee!");
                    return;
                }
            }
            catch (Exception ex)
            {
                MsgBox.Show_Hide(ex.Message);
            }
        }
        /// <summary>
        /// Returns true only when Convert.FromBase64String accepts the string and the string's
        /// length without spaces is a multiple of 4. Any exception, including the one thrown for a
        /// null argument, returns false. The decoded bytes are discarded; LoadData decodes the
        /// string again itself.
        /// </summary>
        public bool IsBase64(string str)
        {
            try
            {
                var byteArray = Convert.FromBase64String(str);
                // FromBase64String skips whitespace, so spaces are removed before the length is
                // counted; for example, 12 non-space characters pass this test.
                return str.Replace(" ", "").Length % 4 == 0;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Goes back to an open KIOSK_LOGIN form, hiding this one. If no such form is open, a new
        /// FrmLoginOption is shown and this dashboard stays visible and running.
        /// </summary>
        private void btnback_Click(object sender, EventArgs e)
        {
            try
            {
                // This local hides the chkform field; it is true only when KIOSK_LOGIN was found.
                bool chkform = false;
                foreach (Form oForm in Application.OpenForms)
                {
                    if (oForm.Name == "KIOSK_LOGIN")
                    {
                        chkform = true;
                        this.Hide();
                        oForm.Show();
                        break;
                    }
                }
                if (!chkform)
                {
                    FrmLoginOption login = new FrmLoginOption();
                    login.Show();
                }

            }
            catch (Exception ex)
            {
                MsgBox.Show_Hide(ex.Message);
            }
        }
        /// <summary>
        /// Logout. It stops the idle timer, re-enables both buttons, closes and disposes every open
        /// form except FrmLoginOption, re-arms that form and brings it forward, then forces a
        /// garbage collection and closes this form. The sign-on and sign-off clicks also call it
        /// when LoginStatus does not match.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Start_Time is reset first, so the idle count does not trip while the forms are
                // closing.
                Start_Time = DateTime.Now;
                timer3.Enabled = false; // to stop activity
                timer3.Stop();
                btnSignOff.Enabled = true;
                btnSignOn.Enabled = true;
                BtnPan.BackColor = System.Drawing.ColorTranslator.FromHtml("White");
                List<Form> openForms = new List<Form>();

                // The open forms are copied to a list first, because closing a form removes it
                // from Application.OpenForms and would break a loop running over that collection
                // directly.
                foreach (Form f in Application.OpenForms)
                    openForms.Add(f);

                foreach (Form f in openForms)
                {
                    if (f.Name == "FrmLoginOption")
                    {
                         // The form is fetched again by name to reach FrmLoginOption's own
                         // members: its timer2 is enabled and Screen_Idle_flag is set to 0.
                         FrmLoginOption login = (FrmLoginOption)Application.OpenForms["FrmLoginOption"];
                        login.timer2.Enabled = true;
                        login.Screen_Idle_flag = 0;
                        f.Refresh();
                        f.BringToFront();
                        f.Show();
                        KIOSK.CS.Common.StartOSKU();
                    }
                    else
                    {
                        // Every other form, including this dashboard, is closed and disposed here.
                        f.Close();
                        f.Dispose();
                    }

                }
                // Forces a collection and waits for finalizers after the mass close, before this
                // form's own Close.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                this.Close();
                this.Dispose();

            }
            catch (Exception ex)
            {
                // Uses MessageBox directly rather than the MsgBox helper.
                MessageBox.Show(ex.Message);
                return;
            }
        }
        /// <summary>
        /// Resizes and centres the form only on kiosks whose Kiosk_Location_Type_Code is 4; other
        /// kiosks keep the designer placement.
        /// </summary>
        private void SelfDashboard_Load(object sender, EventArgs e)
        {
            // The monitor is the one under the mouse cursor, and its working area excludes the
            // taskbar.
            if (KIOSK.BLL.Globals.Kiosk_Location_Type_Code == 4)
            {
                this.StartPosition = FormStartPosition.Manual;
                Rectangle currentMonitorBounds = Screen.FromPoint(Cursor.Position).WorkingArea;
                // Each side becomes halfway between the form and the working area, capped at the
                // area. Example: an area 1920 by 1040 and a form 1280 by 720 give a new size of
                // 1600 by 880.
                int newFormWidth = this.Width >= currentMonitorBounds.Width ? currentMonitorBounds.Width : (currentMonitorBounds.Width + this.Width) / 2;
                int newFormHeight = this.Height >= currentMonitorBounds.Height ? currentMonitorBounds.Height : (currentMonitorBounds.Height + this.Height) / 2;
                // Centres the resized form. In the example, the offsets are (1920 - 1600) / 2 =
                // 160 and (1040 - 880) / 2 = 80, added to the area's left and top.
                this.Location = new Point(currentMonitorBounds.Left + (currentMonitorBounds.Width - newFormWidth) / 2, currentMonitorBounds.Top + (currentMonitorBounds.Height - newFormHeight) / 2);
                this.Size = new Size(newFormWidth, newFormHeight);

                KIOSK.CS.Common.StopOSK();
            }
        }
        /// <summary>
        /// Embeds FrmCngPwd in panel3 in place of panel1. It stops the idle timer while the
        /// sub-form is open, shows btnclose, and proceeds only when GetIsNetworkAvailableByOnlyapi
        /// succeeds. Offline it shows a message and leaves panel3 empty until btnclose is pressed,
        /// with the idle timer still stopped.
        /// </summary>
        private void BtnCngPwd_Click(object sender, EventArgs e)
        {
            timer3.Enabled = false; // to stop activity
            btnclose.Visible = true;
            panel1.Visible = false;
            // Clear also detaches panel1 from panel3; btnclose_Click adds it back.
            panel3.Controls.Clear();
            bool flag = false;
            // Only the API-only probe is used here, so an offline-capable Globals.MODE does not
            // open these options.
            flag = cn.GetIsNetworkAvailableByOnlyapi(KIOSK.BLL.Globals.SiteURL);
            if (!flag)
            {
                MsgBox.Show_Hide("This option avaiable for online mode only");
            }
            else
            {
                FrmCngPwd frmCngPwd = new FrmCngPwd();
                frmCngPwd.MdiParent = this.MdiParent;
                frmCngPwd.Dock = DockStyle.Fill;
                frmCngPwd.StartPosition = FormStartPosition.Manual;
                // TopLevel must be false before a Form can be added to another control's Controls
                // collection; WinForms rejects a top-level form there.
                frmCngPwd.TopLevel = false;
                // FormBorderStyle None and DockStyle Fill make the sub-form fill panel3 without
                // its own frame.
                frmCngPwd.TopMost = true;
                frmCngPwd.FormBorderStyle = FormBorderStyle.None;
                panel3.Controls.Add(frmCngPwd);
            frmCngPwd.Show();
        }
        }
        /// <summary>
        /// Same embedding pattern for FrmSelfCirculer: timer3 stopped, online only, form hosted
        /// inside panel3.
        /// </summary>
        private void BtnCir_Click(object sender, EventArgs e)
        {
            timer3.Enabled = false; // to stop activity
            btnclose.Visible = true;
            panel1.Visible = false;
            panel3.Controls.Clear();
            bool flag = false;
            flag = cn.GetIsNetworkAvailableByOnlyapi(KIOSK.BLL.Globals.SiteURL);
            if (!flag)
            {
                MsgBox.Show_Hide("This option avaiable for online mode only");
            }
            else
            {
                FrmSelfCirculer frmSelfCirculer = new FrmSelfCirculer();
                frmSelfCirculer.MdiParent = this.MdiParent;
                frmSelfCirculer.Dock = DockStyle.Fill;
                frmSelfCirculer.StartPosition = FormStartPosition.Manual;
                frmSelfCirculer.TopLevel = false;
                frmSelfCirculer.TopMost = true;
                frmSelfCirculer.FormBorderStyle = FormBorderStyle.None;
                panel3.Controls.Add(frmSelfCirculer);
            frmSelfCirculer.Show();
        }
        }
        /// <summary>
        /// Same embedding pattern for FrmSelfLineDef.
        /// </summary>
        private void BtnLineDef_Click(object sender, EventArgs e)
        {
            timer3.Enabled = false; // to stop activity
            btnclose.Visible = true;
            panel1.Visible = false;
            panel3.Controls.Clear();
            bool flag = false;
            flag = cn.GetIsNetworkAvailableByOnlyapi(KIOSK.BLL.Globals.SiteURL);
            if (!flag)
            {
                MsgBox.Show_Hide("This option avaiable for online mode only");
            }
            else
            {
                FrmSelfLineDef frmSelfLineDef = new FrmSelfLineDef();
                frmSelfLineDef.MdiParent = this.MdiParent;
                frmSelfLineDef.Dock = DockStyle.Fill;
                frmSelfLineDef.StartPosition = FormStartPosition.Manual;
                frmSelfLineDef.TopLevel = false;
                frmSelfLineDef.TopMost = true;
                frmSelfLineDef.FormBorderStyle = FormBorderStyle.None;
                panel3.Controls.Add(frmSelfLineDef);
            frmSelfLineDef.Show();
        }
        }
        /// <summary>
        /// Same embedding pattern for FrmSelfNextDuty.
        /// </summary>
        private void BtnNextDuty_Click(object sender, EventArgs e)
        {
            timer3.Enabled = false; // to stop activity
            btnclose.Visible = true;
            panel1.Visible = false;
            panel3.Controls.Clear();
            bool flag = false;
            flag = cn.GetIsNetworkAvailableByOnlyapi(KIOSK.BLL.Globals.SiteURL);
            if (!flag)
            {
                MsgBox.Show_Hide("This option avaiable for online mode only");
            }
            else
            {
                FrmSelfNextDuty frmSelfNextDuty = new FrmSelfNextDuty();
                frmSelfNextDuty.MdiParent = this.MdiParent;
                frmSelfNextDuty.Dock = DockStyle.Fill;
                frmSelfNextDuty.StartPosition = FormStartPosition.Manual;
                frmSelfNextDuty.TopLevel = false;
                frmSelfNextDuty.TopMost = true;
                frmSelfNextDuty.FormBorderStyle = FormBorderStyle.None;
                panel3.Controls.Add(frmSelfNextDuty);
            frmSelfNextDuty.Show();
        }
        }
        /// <summary>
        /// Same embedding pattern for FrmSelfKmsDetails, except that timer3 is not stopped here, so
        /// the 60-second idle timeout still applies while this sub-form is shown.
        /// </summary>
        private void Btnkms_Click(object sender, EventArgs e)
        {
            btnclose.Visible = true;
            panel1.Visible = false;
            panel3.Controls.Clear();
            bool flag = false;
            flag = cn.GetIsNetworkAvailableByOnlyapi(KIOSK.BLL.Globals.SiteURL);
            if (!flag)
            {
                MsgBox.Show_Hide("This option avaiable for online mode only");
            }
            else
            {
                FrmSelfKmsDetails frmSelfKmsDetails = new FrmSelfKmsDetails();
                frmSelfKmsDetails.MdiParent = this.MdiParent;
                frmSelfKmsDetails.Dock = DockStyle.Fill;
                frmSelfKmsDetails.StartPosition = FormStartPosition.Manual;
                frmSelfKmsDetails.TopLevel = false;
                frmSelfKmsDetails.TopMost = true;
                frmSelfKmsDetails.FormBorderStyle = FormBorderStyle.None;
                panel3.Controls.Add(frmSelfKmsDetails);
            frmSelfKmsDetails.Show();
        }
        }
        /// <summary>
        /// Same embedding pattern for FrmSelfDutyReq.
        /// </summary>
        private void BtnLeave_Click(object sender, EventArgs e)
        {
            timer3.Enabled = false; // to stop activity
            btnclose.Visible = true;
            panel1.Visible = false;
            panel3.Controls.Clear();
            bool flag = false;
            flag = cn.GetIsNetworkAvailableByOnlyapi(KIOSK.BLL.Globals.SiteURL);
            if (!flag)
            {
                MsgBox.Show_Hide("This option avaiable for online mode only");
            }
            else
            {
                FrmSelfDutyReq leaverequest = new FrmSelfDutyReq();
                leaverequest.MdiParent = this.MdiParent;
                leaverequest.Dock = DockStyle.Fill;
                leaverequest.StartPosition = FormStartPosition.Manual;
                leaverequest.TopLevel = false;
                leaverequest.TopMost = true;
                leaverequest.FormBorderStyle = FormBorderStyle.None;
                panel3.Controls.Add(leaverequest);
            leaverequest.Show();
        }
        }
        /// <summary>
        /// Returns from an embedded sub-form to the dashboard. It re-enables both sign buttons and
        /// restarts the idle timer with a fresh Start_Time, so time spent in the sub-form does not
        /// count toward the 60 seconds.
        /// </summary>
        private void btnclose_Click(object sender, EventArgs e)
        {
            btnSignOff.Enabled = true;
            btnSignOn.Enabled = true;
            BtnPan.BackColor = System.Drawing.ColorTranslator.FromHtml("White");
            Start_Time = DateTime.Now;
            timer3.Enabled = true;
            panel3.Controls.Clear();
            // panel1 must be re-added because the Clear calls in the option handlers removed it
            // from panel3 along with the sub-form.
            panel3.Controls.Add(panel1);
            panel1.Visible = true;
            btnclose.Visible = false;
            KIOSK.CS.Common.StopOSK();
        }
        /// <summary>
        /// Same embedding pattern, hosting FrmUpdateProfile.
        /// </summary>
        private void BtnSignON_OFF_Details_Click(object sender, EventArgs e)
        {
            timer3.Enabled = false; // to stop activity
            btnclose.Visible = true;
            panel1.Visible = false;
            panel3.Controls.Clear();
            bool flag = false;
            flag = cn.GetIsNetworkAvailableByOnlyapi(KIOSK.BLL.Globals.SiteURL);
            if (!flag)
            {
                MsgBox.Show_Hide("This option avaiable for online mode only");
            }
            else
            {
                FrmUpdateProfile frmUpdateProfile = new FrmUpdateProfile();
                frmUpdateProfile.MdiParent = this.MdiParent;
                frmUpdateProfile.Dock = DockStyle.Fill;
                frmUpdateProfile.StartPosition = FormStartPosition.Manual;
                frmUpdateProfile.TopLevel = false;
                frmUpdateProfile.TopMost = true;
                frmUpdateProfile.FormBorderStyle = FormBorderStyle.None;
                panel3.Controls.Add(frmUpdateProfile);
            frmUpdateProfile.Show();
        }
        }
        /// <summary>
        /// Same embedding pattern, hosting FrmSelfLeaveReq.
        /// </summary>
        private void BtnLeaveReq_Click(object sender, EventArgs e)
        {
            timer3.Enabled = false; // to stop activity
            btnclose.Visible = true;
            panel1.Visible = false;
            panel3.Controls.Clear();
            bool flag = false;
            flag = cn.GetIsNetworkAvailableByOnlyapi(KIOSK.BLL.Globals.SiteURL);
            if (!flag)
            {
                MsgBox.Show_Hide("This option avaiable for online mode only");
            }
            else
            {
                FrmSelfLeaveReq leaverequest = new FrmSelfLeaveReq();
                leaverequest.MdiParent = this.MdiParent;
                leaverequest.Dock = DockStyle.Fill;
                leaverequest.StartPosition = FormStartPosition.Manual;
                leaverequest.TopLevel = false;
                leaverequest.TopMost = true;
                leaverequest.FormBorderStyle = FormBorderStyle.None;
                panel3.Controls.Add(leaverequest);
            leaverequest.Show();
        }
        }
        /// <summary>
        /// Hovering over the slogan pauses its scroll so it can be read; leaving restarts it.
        /// </summary>
        private void lblSlogun_MouseHover(object sender, EventArgs e)
        {
            timer2.Stop();
        }
        private void lblSlogun_MouseLeave(object sender, EventArgs e)
        {
            timer2.Start();
        }
        /// <summary>
        /// Calls KIOSK.CS.Common.StartOSK, the counterpart of the StopOSK calls made on open and on
        /// return from a sub-form.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            KIOSK.CS.Common.StartOSK();

        }
        /// <summary>
        /// Same embedding pattern, hosting FrmHoroniumAllowance.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            timer3.Enabled = false; // to stop activity
            btnclose.Visible = true;
            panel1.Visible = false;
            panel3.Controls.Clear();
            bool flag = false;
            flag = cn.GetIsNetworkAvailableByOnlyapi(KIOSK.BLL.Globals.SiteURL);
            if (!flag)
            {
                MsgBox.Show_Hide("This option avaiable for online mode only");
            }
            else
            {
                FrmHoroniumAllowance frmself = new FrmHoroniumAllowance();
                frmself.MdiParent = this.MdiParent;
                frmself.Dock = DockStyle.Fill;
                frmself.StartPosition = FormStartPosition.Manual;
                frmself.TopLevel = false;
                frmself.TopMost = true;
                frmself.FormBorderStyle = FormBorderStyle.None;
                panel3.Controls.Add(frmself);
            frmself.Show();
        }
        }
        /// <summary>
        /// Clock and idle watchdog. Each tick refreshes TxtDate; once more than Time_Limit seconds
        /// have passed since Start_Time, the timer disables itself, shows the idle message and runs
        /// the same close-all-but-FrmLoginOption sweep as button1_Click. Taps on the dashboard do
        /// not reset Start_Time, so only returning from a sub-form, logging out or reopening
        /// extends the limit.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
            if (!KIOSK.BLL.Globals.MODE)
            {
                KIOSK.BLL.Globals.MODE = false;
            }
            else
            {
                KIOSK.BLL.Globals.MODE = true;
                // When Globals.MODE is true, the network label is cleared on every tick.
                lblNetMode.Text = "";
            }
            TxtDate.Text = DateTime.Now.ToString("dd/MM/yyyy  HH:mm:ss");
            End_Time = DateTime.Now;
            // Example: with Start_Time at 10:00:00, a tick at 10:01:00.5 gives 60.5 seconds, which
            // exceeds the limit; exactly 60.0 does not.
            Sec_diff = End_Time.Subtract(Start_Time).TotalSeconds;
            if (Sec_diff > Time_Limit)
            {
                // Disabled before the message, so no further tick can start the sweep a second
                // time.
                timer3.Enabled = false; // to stop activity
                MsgBox.Show_Hide("System is idle from 60 sec. in self dashborad process");
                List<Form> openForms = new List<Form>();

                foreach (Form f in Application.OpenForms)
                {
                    openForms.Add(f);
                }
                // Iterates a snapshot, for the same reason as in button1_Click: closing forms
                // changes Application.OpenForms.
                foreach (Form f in openForms)
                {
                    if (f.Name == "FrmLoginOption")
                    {
                        FrmLoginOption login = (FrmLoginOption)Application.OpenForms["FrmLoginOption"];
                            login.timer2.Enabled = true;
                            login.Screen_Idle_flag = 0;
                            f.Refresh();
                            f.BringToFront();
                            f.Show();
                            KIOSK.CS.Common.StartOSKU();
                    }
                    else
                    {
                        f.Close();
                    f.Dispose();
                    }
                    
                }
                // This dashboard is closed last, after the sweep has already closed and disposed
                // the other forms.
                this.Close();
            }
        }
        /// <summary>
        /// Opens the partial sign-on form; the button is visible only when ChkPartialSIGN found an
        /// open PARTIAL_SIGN_ON row. Online only: any PartialSign already open is closed through
        /// OpenFormClose, a new one is shown and this dashboard closes. Offline, the idle timer
        /// stays stopped after the message.
        /// </summary>
        private void BtnAck_Click(object sender, EventArgs e)
        {
            timer3.Enabled = false; // to stop activity
            bool flag = false;
            flag = cn.GetIsNetworkAvailableByOnlyapi(KIOSK.BLL.Globals.SiteURL);
            if (!flag)
            {
                MsgBox.Show_Hide("This option avaiable for online mode only");
            }
            else
            {
                Application.DoEvents();
                // Closing an existing PartialSign first keeps a single instance in the MDI parent.
                cn.OpenFormClose("PartialSign");
                PartialSign f2 = new PartialSign();
                                f2.MdiParent = this.MdiParent;
                                f2.Show();
                                this.Close();
                                this.Dispose();

                            }
            
        }
        /// <summary>
        /// A click on panel6 or on any red caution heading pauses the caution scroll.
        /// </summary>
        private void panel6_MouseClick(object sender, MouseEventArgs e)
        {
            timer1.Stop();
        }
        /// <summary>
        /// A double click first raises MouseClick, which stops the timer, and then this handler
        /// starts it again, so the scroll ends up running.
        /// </summary>
        private void panel6_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            timer1.Start();
        }
        /// <summary>
        /// Moves the slogan panel 2 px left on each tick and restarts it at x = 1216 once Sxpos
        /// falls between 0 and 10. Example: starting at 20, the panel is drawn at 20, 18, 16, 14
        /// and 12; the next tick sees 10 inside the range and draws at 1216 instead.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            // The range is 11 values wide, so stepping by 2 cannot skip past it, whether the
            // starting x is odd or even.
            if (Sxpos >= 0 && Sxpos <= 10)
            {
                Sxpos = 1216;

            }
            if (this.Width == Sxpos)
            {
                panslogun.Location = new Point(1216, (Sypos));
                Sxpos = 1216;
            }
            else
            {
                panslogun.Location = new Point(Sxpos, (Sypos));
                Sxpos = Sxpos - 2;
            }
        }
        /// <summary>
        /// Scrolls the caution panel 2 px left on each tick and restarts it at x = 1216 once xpos
        /// falls between XBackM - 10 and XBackM, that is, once the whole panel has left the screen
        /// on the left.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // xpos starts at 1216 and always steps by 2, so it stays even, and the 11-value window
            // always contains an even value it will land on; with XBackM at -3000, the wrap
            // happens at -3000 itself.
            if (xpos >= XBackM - 10 && xpos <= XBackM)
            {
                xpos = 1216;

            }
            if (this.Width == xpos)
            {
                flppan.Location = new Point(1216, (ypos));
                xpos = 1216;
            }
            else
            {
                flppan.Location = new Point(xpos, (ypos));
                xpos = xpos - 2;
            }
        }



    }

}
