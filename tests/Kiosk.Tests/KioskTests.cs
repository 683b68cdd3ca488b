/*
 * Drives the kiosk's Windows Forms screens end to end with xUnit, against a server MySQL database
 * named kiosk and an offline one named KioskDB on the local host. The static Kiosk helper does
 * four jobs: it reaches private controls and event handlers by reflection, runs SQL through
 * Scalar, closes the kiosk's message boxes from a timer while keeping their text, and returns to a
 * fresh E1001 session in Reset. Each test class calls Reset at the start of a test and again from
 * Dispose. A test then logs in through Kiosk.Login, clicks through a flow, and checks both the
 * forms left open and the rows written. Globals, the FINGER_IMAGE and BA_RESULT environment
 * variables and the seeded rows are shared by the whole process, so several tests put rows back
 * after changing them.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using KIOSK.BLL;
using Kiosk_Win_NEW;
using MySql.Data.MySqlClient;
using Xunit;

/// <summary>
/// Reaches the kiosk's forms as the program does, against the try rows of db/try.sql (kiosk 901,
/// employee 1001 / E1001) in the central database and the offline store. The kiosk's own message
/// boxes are answered by a timer, and the last text they showed is kept.
/// </summary>
static class Kiosk
{
    /// <summary>
    /// Holds the text of the box the timer answered most recently. A MsgBox gives its label text,
    /// and any other message box gives the fixed word "MessageBox". Reset empties it, so a test
    /// that expects "" proves that no box appeared since.
    /// </summary>
    public static string LastMessage = "";
    /// <summary>
    /// A Windows Forms timer ticks on the UI thread's message loop, and that loop keeps running
    /// inside a modal ShowDialog, so every 100 ms the tick reaches a box the kiosk code is waiting
    /// on.
    /// </summary>
    static readonly Timer Answer = new Timer { Interval = 100 };

    /// <summary>
    /// The static constructor runs once, before the first use of Kiosk, so the answering timer
    /// starts with the first helper call and runs for the rest of the process.
    /// </summary>
    static Kiosk()
    {
        Answer.Tick += (s, e) =>
        {
            // OpenForms is copied into a list first because answering a box closes it, and that
            // would change the collection while it is being enumerated.
            foreach (Form f in System.Linq.Enumerable.ToList(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
                if (f is MsgBox box && box.Visible)
                {
                    // The private label is read before the box closes. A MsgBox without an lblMsg
                    // field would make Field throw here.
                    LastMessage = ((Label)Field(box, "lblMsg")).Text;
                    // Setting DialogResult on a modal form ends its ShowDialog with OK, which
                    // hands control back to the kiosk code that opened the box.
                    box.DialogResult = DialogResult.OK;
                }
                else if (f.GetType().Name == "MessageBoxForm" && f.Visible)
                {
                    // Other message boxes are recognised only by their runtime type name, and
                    // their text is not read, so only this marker is kept.
                    LastMessage = "MessageBox";
                    f.DialogResult = DialogResult.OK;
                }
        };
        Answer.Start();
    }

    /// <summary>Where the kiosk keeps its records now: the server online, the offline store offline.</summary>
    public static string Store => Globals.MODE ? "kiosk" : "KioskDB";

    /// <summary>
    /// Looks up a field declared on the object's runtime type, public or not. A private field of a
    /// base class is not found, and a missing name makes GetField return null, so GetValue then
    /// throws a NullReferenceException.
    /// </summary>
    public static object Field(object o, string name)
    {
        return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
    }

    public static void Call(object o, string handler)
    {
        // The handler receives a null sender and EventArgs.Empty, so it must take an
        // EventArgs-compatible second parameter. Handlers that need richer arguments, such as cell
        // clicks, are invoked by hand further down. An exception thrown inside the handler comes
        // back wrapped in a TargetInvocationException.
        o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });
    }

    public static object Scalar(string db, string sql, params object[] values)
    {
        // Each call opens and disposes its own connection to the named database on the local host.
        // The name is spliced into the connection string, and callers pass only "kiosk" or
        // "KioskDB".
        using (var con = new MySqlConnection("Server=127.0.0.1;Database=" + db + ";Uid=kiosk;Pwd=kiosk;SslMode=Disabled"))
        {
            con.Open();
            var cmd = new MySqlCommand(sql, con);
            // Values bind by position: the first to @p0, the second to @p1, and so on, so the SQL
            // text must use those names.
            for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
            // ExecuteScalar returns the first column of the first row, or null when no row comes
            // back. Callers ignore the result for insert, update and delete statements.
            return cmd.ExecuteScalar();
        }
    }

    /// <summary>No sign ON / OFF records for E1001 anywhere; a fresh session.</summary>
    public static void Reset()
    {
        // Both stores are cleared because Store switches between them with Globals.MODE, and a
        // flow may have written to either one.
        foreach (string db in new[] { "kiosk", "KioskDB" })
        {
            // Only E1001's rows are removed here. Rows that a test adds for other employees, or in
            // other tables, are cleaned up by that test.
            Scalar(db, "delete from MOBILE_POUCH_STATUS where MP_EMP = 'E1001'");
            Scalar(db, "delete from SIGN_ON_DETAIL where SIGN_ON_EMP_CODE = 'E1001'");
            Scalar(db, "delete from SIGN_OFF_DETAIL where SIGN_OFF_EMP_CODE = 'E1001'");
        }
        Globals.Refresh();
        // Both status codes go back to zero so the next login does not start with the previous
        // test's sign ON or sign OFF progress still held in memory.
        Globals.SignON_statusCode = Globals.Signoff_statusCode = 0;
        // The collection is copied before closing because each closed form leaves OpenForms. This
        // also closes the login screen, so the next Login builds a new one.
        foreach (Form f in new System.Collections.Generic.List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms))) f.Close();
        // Ends any KioskSync process started during the test, so none is still running when the
        // next test begins.
        StopSync();
        KIOSK.CS.Common.StopOSK();
        // Cleared last, so a test that expects no message sees only boxes raised after this point.
        LastMessage = "";
    }

    /// <summary>No KioskSync syncs behind a test: the login screen starts one as it loads.</summary>
    static void StopSync()
    {
        // The 300 ms pause gives a sync process launched just before enough time to appear, so
        // pkill can find it.
        System.Threading.Thread.Sleep(300);
        // With -f, pkill matches against the full command line rather than only the process name.
        // WaitForExit keeps the test waiting until the kill command has finished.
        System.Diagnostics.Process.Start("pkill", "-f KioskSync.exe").WaitForExit();
    }

    /// <summary>The login screen as Program.Main opens it (or the one a step returned to), then the ID (1001) and "pass".</summary>
    public static FrmLoginOption Login(string user = "1001")
    {
        // An open login form is reused, because after a logout or an idle timeout the kiosk goes
        // back to its existing login screen. After Reset no form is open, so a new one is built.
        var login = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OfType<FrmLoginOption>(Application.OpenForms)) ?? new FrmLoginOption();
        // Show runs before StopSync, so the sync that the screen starts while loading is already
        // there to be stopped.
        login.Show();
        StopSync();
        // The ID must be in place before BtnLogin_Click reads it, and the password before
        // btnCredential_Click_1. txtUserID is public on the form, while txtPassword is reached
        // through Field.
        login.txtUserID.Text = user;
        Call(login, "BtnLogin_Click");
        ((TextBox)Field(login, "txtPassword")).Text = "pass";
        // This handler finishes the login. Tests then check which form it opened: the dashboard
        // for 1001, BIOMETRIC_LOGIN for 2001.
        Call(login, "btnCredential_Click_1");
        KIOSK.CS.Common.StopOSK();
        // The form is returned so tests can call its sync methods or check that it is visible
        // again.
        return login;
    }
}

/// <summary>
/// xUnit builds a new instance for each test and calls Dispose afterwards, so Reset runs both at
/// the start of every test and after it.
/// </summary>
public class KioskLoginTests : IDisposable
{
    public void Dispose() => Kiosk.Reset();

    [Fact]
    public void IdAndPasswordOpenTheDashboardWithTodaysSignOnStarted()
    {
        Kiosk.Reset();
        Kiosk.Login();
        // Login ID 1001 resolves to employee code E1001 in Globals.
        Assert.Equal("E1001", Globals.LoggedInEmployee);
        Assert.NotNull(Application.OpenForms["SelfDashboard"]);
        Assert.Equal(1, Globals.LoginStatus);
        // Store is read when the query runs, so the row is looked up where the kiosk is writing at
        // that moment. Today's sign ON row exists with status 0 straight after login.
        Assert.Equal(0, Convert.ToInt32(Kiosk.Scalar(Kiosk.Store, "select SIGN_ON_STATUS from SIGN_ON_DETAIL where SIGN_ON_EMP_CODE = 'E1001' and SIGN_ON_CODE = @p0", Globals.SIGN_ON_CODE)));
    }

    [Fact]
    public void AnEmployeeNotYetOnThisKioskIsCopiedFromTheServerAtLogin()
    {
        Kiosk.Reset();
        // Empties all three user tables in the offline store, not only E1001's rows, so the login
        // can only succeed by copying the employee from the server.
        foreach (string table in new[] { "users", "EMPLOYEEPERSONAL", "EMPLOYEE_PROFESSIONAL" }) Kiosk.Scalar("KioskDB", "delete from " + table);
        var login = Kiosk.Login();
        Assert.NotNull(Application.OpenForms["SelfDashboard"]);
        // The join has no condition, so it returns exactly one row only while each table holds
        // just the copied employee: "E1001|E1001".
        Assert.Equal("E1001|E1001", Kiosk.Scalar("KioskDB", "select concat(USER_EMP_CODE, '|', EMP_PRO_PER_CODE) from users, EMPLOYEE_PROFESSIONAL where USER_LOGIN = '1001'"));
        // Running EmployeeSync for an employee who is already copied must not add a second users
        // row, and the count below checks exactly one.
        login.EmployeeSync("1001");
        Assert.Equal(1L, Convert.ToInt64(Kiosk.Scalar("KioskDB", "select count(*) from users where USER_LOGIN = '1001'")));
    }

    [Fact]
    public void TheLoginScreensSyncBringsEveryPendingPouchChangeDown()
    {
        Kiosk.Reset();
        var login = Kiosk.Login();
        // seq_1_to_1001 yields 1 to 1001, so 1001 rows are inserted on the server. MP_NO runs from
        // 100001 to 101001 and pouch numbers from 1 to 1001. TRANS_TIME runs from 1999 to 999
        // seconds before now, one second apart. The rows are inserted after login, so the login's
        // own sync has not seen them.
        Kiosk.Scalar("kiosk", "insert into MOBILE_POUCH_STATUS (MP_NO, MP_EMP, MP_POUCH_NO, MP_SEAL_LINE, MP_SEAL_DATE, MP_OPEN_DATE, MP_SEAL_REMARK, TRANS_TIME) select 100000 + seq, 'E1001', seq, 3, CURDATE(), CURDATE(), 'Driver''s seal', NOW() - INTERVAL (2000 - seq) SECOND from seq_1_to_1001");
        Kiosk.Scalar("KioskDB", "delete from TABLE_UPDATE_DETAILS where TABLE_NAME = 'MOBILE_POUCH_STATUS'");
        // SignON_OFF runs twice with MODE forced on. The exact count of 1001 afterwards shows that
        // the runs brought every row down and that the second run copied none again.
        for (int run = 0; run < 2; run++)
        {
            System.IO.File.Delete(System.IO.Path.Combine(Application.StartupPath, "ldb", "OfflTrnUpdTm.txt"));
            Globals.MODE = true;
            login.SignON_OFF();
        }
        Assert.Equal(1001L, Convert.ToInt64(Kiosk.Scalar("KioskDB", "select count(*) from MOBILE_POUCH_STATUS where MP_EMP = 'E1001' and MP_SEAL_REMARK = 'Driver''s seal'")));
    }
}

public class KioskSignOnTests : IDisposable
{
    public void Dispose() => Kiosk.Reset();

    /// <summary>
    /// Show comes first because PerformClick raises Click only on a button that can be selected,
    /// which needs a visible, enabled control. The confirm box is ticked before the click for
    /// screens whose submit checks it.
    /// </summary>
    public static void Submit(Form step)
    {
        step.Show();
        ((CheckBox)Kiosk.Field(step, "chkConfirm")).Checked = true;
        ((Button)Kiosk.Field(step, "btnSubmit")).PerformClick();
    }

    public static string SignOn(string column)
    {
        // Convert.ToString turns both a null result and DBNull into "", so a missing row and an
        // empty column both read as "". The column name is spliced into the SQL, so only fixed
        // names are passed.
        return Convert.ToString(Kiosk.Scalar(Kiosk.Store, "select " + column + " from SIGN_ON_DETAIL where SIGN_ON_EMP_CODE = 'E1001' and SIGN_ON_CODE = @p0", Globals.SIGN_ON_CODE));
    }

    /// <summary>A finger picture for the reader stand-in; the same seed gives the same finger.</summary>
    public static string Finger(int seed)
    {
        // There is one file per seed in the temp folder, and each call overwrites it.
        string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "finger" + seed + ".png");
        using (var bmp = new System.Drawing.Bitmap(32, 32))
        {
            // A Random with a fixed seed gives the same sequence every time within the same
            // runtime, so seed 1 always paints the same 1024 pixel values, and seed 2 paints a
            // different picture.
            var random = new Random(seed);
            // Only the red channel varies, from 0 to 255. Green and blue stay 0.
            for (int x = 0; x < 32; x++) for (int y = 0; y < 32; y++) bmp.SetPixel(x, y, System.Drawing.Color.FromArgb(random.Next(256), 0, 0));
            bmp.Save(path);
        }
        return path;
    }

    [Fact]
    public void FingerBreathTestStepsAndSubmitCompleteTheSignOn()
    {
        Kiosk.Reset();
        // TryTrips runs first so the single roster trip checked later in dgtraindetails is not
        // joined by trips that other tests added.
        KioskSignOffStepTests.TryTrips();
        Environment.SetEnvironmentVariable("FINGER_IMAGE", Finger(1));
        // Login ID 2001 does not reach the dashboard; it leaves BIOMETRIC_LOGIN open. There, login
        // ID 1001 is registered against the seed-1 picture.
        Kiosk.Login("2001");
        Assert.Null(Application.OpenForms["SelfDashboard"]);
        var register = (BIOMETRIC_LOGIN)Application.OpenForms["BIOMETRIC_LOGIN"];
        ((TextBox)Kiosk.Field(register, "txtValue")).Text = "1001";
        Submit(register);
        Assert.Equal("Finger registered", Kiosk.LastMessage);
        register.Close();
        Kiosk.Login();
        var dash = (SelfDashboard)Application.OpenForms["SelfDashboard"];

        Kiosk.Call(dash, "btnSignOn_Click");
        var bio = (FrmLoginByBioMetric)Application.OpenForms["FrmLoginByBioMetric"];
        // The seed-2 picture differs from the registered finger, so it is refused. The seed-1
        // picture then matches, and the sign ON row moves to status 2.
        Environment.SetEnvironmentVariable("FINGER_IMAGE", Finger(2));
        Submit(bio);
        Assert.Equal("Finger print is not valid", Kiosk.LastMessage);
        Environment.SetEnvironmentVariable("FINGER_IMAGE", Finger(1));
        Submit(bio);
        Assert.Equal("2", SignOn("SIGN_ON_STATUS"));

        // BA_RESULT is set before the submit as the breath reading. A reading of 0.000 passes,
        // moves the row to status 5 and is stored as the text "0.000".
        Environment.SetEnvironmentVariable("BA_RESULT", "0.000");
        Submit((Form)Application.OpenForms["BA_Process"]);
        Assert.Equal("5", SignOn("SIGN_ON_STATUS"));
        Assert.Equal("0.000", SignOn("SIGN_ON_BA_RESULT"));

        // Home's side buttons open nothing: each step hands on to the next.
        var home = (Home)Application.OpenForms["Home"];
        // Step() reads panel2.Controls[0] again on every call, because every submit puts the next
        // step's form in that slot.
        Form Step() => (Form)home.panel2.Controls[0];
        // Submitting the first step leads to FrmBioResult, and submitting that one sets
        // SIGN_ON_BIOMETRIC_CHECK to Y.
        Submit(Step());
        Assert.IsType<FrmBioResult>(Step());
        Submit(Step());
        Assert.Equal("Y", SignOn("SIGN_ON_BIOMETRIC_CHECK"));
        // After TryTrips only the roster trip is listed. This step is acknowledged through
        // BtnAck_Click rather than through Submit.
        Assert.Single(((DataGridView)Kiosk.Field(Step(), "dgtraindetails")).Rows);
        Kiosk.Call(Step(), "BtnAck_Click");
        // Seven steps follow in order. A null entry submits the step as it stands, the sixth step
        // gets "12" and the seventh "55", and the check below finds 55 stored in SIGN_ON_TETRA_ID.
        foreach (var entry in new[] { null, null, null, null, null, "12", "55" })
        {
            if (entry != null) ((TextBox)Kiosk.Field(Step(), "txtValue")).Text = entry;
            Submit(Step());
        }
        Assert.Equal("Y|Y|55", SignOn("SIGN_ON_KIT_BAG_CONF") + "|" + SignOn("SIGN_ON_MOBILE_POUCH_CONF") + "|" + SignOn("SIGN_ON_TETRA_ID"));
        Assert.IsType<FrmSignComp>(Step());
        // The final submit moves the row to status 7 and closes Home.
        Submit(Step());
        Assert.Equal("7", SignOn("SIGN_ON_STATUS"));
        Assert.Null(Application.OpenForms["Home"]);
    }

    [Fact]
    public void BreathOverTheLimitIsRefused()
    {
        Kiosk.Reset();
        Kiosk.Login();
        // LoginStatus is set by hand to 1, the value a plain login gives in KioskLoginTests,
        // because this test opens BA_Process itself instead of through the dashboard.
        Globals.LoginStatus = 1;
        Environment.SetEnvironmentVariable("BA_RESULT", "0.050");
        var ba = new BA_Process();
        ba.Show();
        Submit(ba);
        // A reading of 0.050 is refused, and the message opens with the reading in parentheses.
        // The row keeps status 0 but still stores the reading, and Home never opens.
        Assert.StartsWith("Breath analyser test failed (0.050)", Kiosk.LastMessage);
        Assert.Equal("0|0.050", SignOn("SIGN_ON_STATUS") + "|" + SignOn("SIGN_ON_BA_RESULT"));
        Assert.Null(Application.OpenForms["Home"]);
    }
}

public class KioskSignOffTests : IDisposable
{
    public void Dispose() => Kiosk.Reset();

    static string SignOff(string column)
    {
        // Keyed by Globals.SignOff_Code, the sign OFF code the kiosk sets at login once a sign ON
        // is approved.
        return Convert.ToString(Kiosk.Scalar(Kiosk.Store, "select " + column + " from SIGN_OFF_DETAIL where SIGN_OFF_EMP_CODE = 'E1001' and SIGN_OFF_CODE = @p0", Globals.SignOff_Code));
    }

    /// <summary>The sign OFF of the record that the kiosk's own sign ON left, once the server has approved it.</summary>
    [Fact]
    public void AfterACompletedSignOnTheDashboardLeadsThroughSignOff()
    {
        // Runs the whole sign ON test on a fresh instance, including its own Reset. It leaves a
        // row with status 7, and FINGER_IMAGE still points at the seed-1 picture.
        new KioskSignOnTests().FingerBreathTestStepsAndSubmitCompleteTheSignOn();
        // Status 9 is written by hand into whichever store is current.
        Kiosk.Scalar(Kiosk.Store, "update SIGN_ON_DETAIL set SIGN_ON_STATUS = 9 where SIGN_ON_EMP_CODE = 'E1001'");
        // The second login sees status 9, gives LoginStatus 2 and starts a sign OFF row for duty 7
        // with status 0.
        Kiosk.Login();
        Assert.Equal(2, Globals.LoginStatus);
        Assert.Equal("7|0", SignOff("SIGN_OFF_DUTY_NO") + "|" + SignOff("SIGN_OFF_STATUS"));

        Kiosk.Call(Application.OpenForms["SelfDashboard"], "btnSignOff_Click");
        // FINGER_IMAGE is not set here: the seed-1 path left in the process environment by the
        // sign ON run still matches the registered finger.
        KioskSignOnTests.Submit((Form)Application.OpenForms["FrmLoginByBioMetric"]);
        Environment.SetEnvironmentVariable("BA_RESULT", "0.000");
        KioskSignOnTests.Submit((Form)Application.OpenForms["BA_Process"]);
        Assert.Equal("5|0.000", SignOff("SIGN_OFF_STATUS") + "|" + SignOff("SIGN_OFF_BA_RESULT"));

        var home = (SignOffHome)Application.OpenForms["SignOffHome"];
        Form Step() => (Form)home.panel2.Controls[0];
        // Two submits: the second one sets SIGN_OFF_BIO_CHECK to Y and leaves FrmNextDuty.
        KioskSignOnTests.Submit(Step());
        KioskSignOnTests.Submit(Step());
        Assert.Equal("Y", SignOff("SIGN_OFF_BIO_CHECK"));
        Assert.IsType<FrmNextDuty>(Step());
        // The first BtnNext acknowledges the duty and shows the trip list with its total. The
        // second BtnNext moves on to the line defect step.
        Kiosk.Call(Step(), "BtnNext_Click_1");
        Assert.Equal("Total = 12.5 Kms.", ((Label)Kiosk.Field(Step(), "lblTotKm")).Text);
        Kiosk.Call(Step(), "BtnNext_Click_1");
        Assert.IsType<FrmSelfLineDef>(Step());
        ((CheckBox)Kiosk.Field(Step(), "chkLineDefect")).Checked = true;
        ((TextBox)Kiosk.Field(Step(), "txtValue")).Text = "55";
        // The line defect is submitted with Tetra ID 55. The step after it then stores 55, moves
        // the row to status 6 and closes SignOffHome.
        KioskSignOnTests.Submit(Step());
        KioskSignOnTests.Submit(Step());
        Assert.Equal("55|6", SignOff("SIGN_OFF_TETRA_ID") + "|" + SignOff("SIGN_OFF_STATUS"));
        Assert.Null(Application.OpenForms["SignOffHome"]);
    }
}

public class KioskSelfServiceTests : IDisposable
{
    public void Dispose() => Kiosk.Reset();

    static Form Opened(SelfDashboard dash, string button)
    {
        Kiosk.Call(dash, button);
        var panel = (Panel)Kiosk.Field(dash, "panel3");
        // The dashboard adds each newly opened screen to panel3, and the last control is taken
        // because earlier screens may still be there.
        return (Form)panel.Controls[panel.Controls.Count - 1];
    }

    [Fact]
    public void LeaveRequestIsStoredOnTheServerAndListedBack()
    {
        Kiosk.Reset();
        // Earlier requests are removed on the server so the grid's single row can only be this
        // one.
        Kiosk.Scalar("kiosk", "delete from LEAVE_REQUEST where LR_EMP_CODE = 'E1001'");
        Kiosk.Login();
        var dash = (SelfDashboard)Application.OpenForms["SelfDashboard"];
        var leave = Opened(dash, "BtnLeaveReq_Click");
        Assert.IsType<FrmSelfLeaveReq>(leave);
        ((TextBox)Kiosk.Field(leave, "txtValue")).Text = "31-12-2026";
        ((ComboBox)Kiosk.Field(leave, "cmbStatus")).SelectedIndex = 1;
        // The dd-MM-yyyy text is stored as a yyyy-MM-dd LR_DATE, and index 1 gives the type "Sick
        // Leave" with status Pending.
        KioskSignOnTests.Submit(leave);
        Assert.Equal("Sick Leave|Pending", Kiosk.Scalar("kiosk", "select concat(LR_TYPE, '|', LR_STATUS) from LEAVE_REQUEST where LR_EMP_CODE = 'E1001' and LR_DATE = '2026-12-31'"));
        Assert.Single(((DataGridView)Kiosk.Field(leave, "dgvData")).Rows);

        ((TextBox)Kiosk.Field(leave, "txtValue")).Text = "2026-12-31";
        // The same date typed as yyyy-MM-dd is refused, and the message names the expected
        // pattern.
        KioskSignOnTests.Submit(leave);
        Assert.Equal("Enter the date as dd-MM-yyyy", Kiosk.LastMessage);
    }
}

public class KioskRuleTests : IDisposable
{
    public void Dispose() => Kiosk.Reset();

    /// <summary>The kiosk's machine details read, working on the offline store (allowed for kiosk 901).</summary>
    static KIOSK.CS.Common Offline()
    {
        Kiosk.Reset();
        // The machine details are read first. MODE and KL_OFFLINE_FLAG are set afterwards, so the
        // test works offline whatever the read left in them.
        var cn = new KIOSK.CS.Common();
        cn.GetMachineDetails();
        Globals.MODE = false;
        Globals.KL_OFFLINE_FLAG = 1;
        return cn;
    }

    [Fact]
    public void OfflineAServerQueryReportsTheMissingNetwork()
    {
        Offline();
        var rs = new RALBERO.Recordset(); byte flag = 0; string desc = "";
        // Reports flag 69 with the network message, even for a trivial query, instead of a result.
        KIOSK.DAL.DAL_PRILEREN.Execute_SQL("select 1", ref rs, ref flag, ref desc);
        Assert.Equal("69|Network is not available", flag + "|" + desc);
    }

    [Fact]
    public void SignOnOpensAtTheDutyStartLessTheKiosksMargin()
    {
        var cn = Offline();
        // ok starts at 9, so the 0 expected below proves the call wrote it.
        byte ok = 9; string msg = "";
        // Today's roster duty for E1001 is given the start time 2359, written as HHmm.
        Kiosk.Scalar("KioskDB", "update TO_ROSTER set RT_FROM_START_TM = '2359', RT_TRAN_DATE = CURDATE() where RT_EMPLOYEE_CODE = 'E1001'");
        // With no margin, sign ON is refused before 23:59, and the message shows that time with a
        // colon.
        Globals.KL_DUTYTIME_MARGIN_IN_MIN = 0;
        cn.CheckSignON_InDuty("E1001", ref ok, ref msg);
        Assert.Equal("0|Sign ON is allowed from 23:59", ok + "|" + msg);
        // 1440 minutes is 24 hours: 23:59 today less a day is 23:59 yesterday, which has already
        // passed, so ok becomes 1.
        Globals.KL_DUTYTIME_MARGIN_IN_MIN = 1440;
        cn.CheckSignON_InDuty("E1001", ref ok, ref msg);
        Assert.Equal((byte)1, ok);
        // An unknown employee turns ok back from 1 to 0 and reports that no duty was found.
        cn.CheckSignON_InDuty("NOBODY", ref ok, ref msg);
        Assert.Equal("0|No duty found for today", ok + "|" + msg);
        // The start is set to '0000' afterwards so later sign ON flows are not held back by the
        // 23:59 start.
        Kiosk.Scalar("KioskDB", "update TO_ROSTER set RT_FROM_START_TM = '0000' where RT_EMPLOYEE_CODE = 'E1001'");
    }

    [Fact]
    public void RouteKilometresAreFoundInEitherDirection()
    {
        var cn = Offline();
        double km = 0;
        // Route 3 from stop 12 to stop 11 gives 12.5, the same figure as the trip totals in the
        // sign OFF tests.
        cn.getKmVIARouteID(3, 12, 11, ref km);
        Assert.Equal(12.5, km);
        // km still holds 12.5 from the previous call, so the expected 0 shows that the unknown
        // stop 99 writes 0 rather than leaving the old value.
        cn.getKmVIARouteID(3, 11, 99, ref km);
        Assert.Equal(0, km);
    }

    [Fact]
    public void ATodaysSignOnInProgressIsResumedNotStartedAgain()
    {
        var cn = Offline();
        Globals.LoggedInEmployee = "E1001";
        byte ok = 0;
        // The first call creates today's sign ON row and sets Globals.SIGN_ON_CODE.
        cn.Def_Val_ONSignON("E1001", ref ok);
        string first = Globals.SIGN_ON_CODE;
        Globals.SignON_statusCode = 0;
        // The status is zeroed in memory but set to 5 in the store, so the second call must read
        // it back from the row.
        Kiosk.Scalar("KioskDB", "update SIGN_ON_DETAIL set SIGN_ON_STATUS = 5 where SIGN_ON_EMP_CODE = 'E1001'");
        cn.Def_Val_ONSignON("E1001", ref ok);
        // The second call gives ok 1, the same code and status 5 taken from the row, and the count
        // below shows no second row was added.
        Assert.Equal((1, first, 5), ((int)ok, Globals.SIGN_ON_CODE, Globals.SignON_statusCode));
        Assert.Equal(1L, Convert.ToInt64(Kiosk.Scalar("KioskDB", "select count(*) from SIGN_ON_DETAIL where SIGN_ON_EMP_CODE = 'E1001'")));
    }
}

public class KioskHomeStepTests : IDisposable
{
    public void Dispose() => Kiosk.Reset();

    /// <summary>
    /// Each case opens one step from Home, optionally types into its txtValue, submits it and reads
    /// one sign ON column. button1_Click and BtnBA_Click only open their step here, so their
    /// columns stay empty.
    /// </summary>
    [Theory]
    [InlineData("rdBtnMobilePouch_CheckedChanged", "SIGN_ON_MOBILE_POUCH_CONF", "12", "Y")]
    [InlineData("BtnKitBag_Click", "SIGN_ON_KIT_BAG_CONF", null, "Y")]
    [InlineData("BtnDailyObs_Click", "SIGN_ON_DLY_OBS", null, "Y")]
    [InlineData("BtnSafty_Click", "SIGN_ON_SAFETY_EVENTS_DAY", null, "Y")]
    [InlineData("BtnCau_Click", "SIGN_ON_CUTION_ORDER_ASSU", null, "Y")]
    [InlineData("BtnCir_Click", "SIGN_ON_CIRCULAR_ASSU", null, "Y")]
    [InlineData("radioButton9_CheckedChanged", "SIGN_ON_TETRA_ID", "55", "55")]
    [InlineData("radioButton9_CheckedChanged", "SIGN_ON_TETRA_ID", "", "")]
    [InlineData("btnSignComp_Click", "SIGN_ON_STATUS", null, "7")]
    [InlineData("button1_Click", "SIGN_ON_BIOMETRIC_CHECK", null, "")]
    [InlineData("BtnBA_Click", "SIGN_ON_BA_RESULT", null, "")]
    public void EachStepOpensFromHomeAndFillsItsColumn(string handler, string column, string entry, string expected)
    {
        // Passing null removes FINGER_IMAGE from the process environment, so no picture left by an
        // earlier test is picked up.
        Environment.SetEnvironmentVariable("FINGER_IMAGE", null);
        Kiosk.Reset();
        Kiosk.Login();
        // Home is built directly after a plain login, without the dashboard's sign ON path.
        var home = new Home();
        home.Show();
        Kiosk.Call(home, handler);
        var step = (Form)home.panel2.Controls[0];
        if (entry != null) ((TextBox)Kiosk.Field(step, "txtValue")).Text = entry;
        KioskSignOnTests.Submit(step);
        Assert.Equal(expected, KioskSignOnTests.SignOn(column));
        // An empty Tetra ID is refused with this message, and the column stays "".
        if (entry == "") Assert.Equal("Enter the Tetra ID", Kiosk.LastMessage);
        // Reset removed E1001's pouch rows, so this row with MP_STATUS_FLG 0 for pouch 12 was
        // written by the submit.
        if (entry == "12") Assert.Equal(0, Convert.ToInt32(Kiosk.Scalar(Kiosk.Store, "select MP_STATUS_FLG from MOBILE_POUCH_STATUS where MP_EMP = 'E1001' and MP_POUCH_NO = 12")));
    }

    /// <summary>
    /// The acceptance value goes into DU_ASS for the circular. Case 2 closes the acknowledgement
    /// form on the first tick, while case 1 also needs the assurance box.
    /// </summary>
    [Theory]
    [InlineData(2)]
    [InlineData(1)]
    public void ACircularIsAcknowledgedFromTheAssuranceStep(int acceptance)
    {
        Kiosk.Reset();
        // Clears and reseeds every offline row the circular needs: its acknowledgement, upload,
        // publication, publication detail and document type.
        Kiosk.Scalar("KioskDB", "delete from DOCUMENT_ACKNOWLEDGE where DA_EMPCODE = 'E1001'");
        Kiosk.Scalar("KioskDB", "delete from DOCUMENT_UPLOAD where DU_ID = 9");
        Kiosk.Scalar("KioskDB", "delete from DOCUMENT_PUBLISH where DP_ID = 3");
        Kiosk.Scalar("KioskDB", "delete from DOCUMENT_PUBLISH_DTL where DTL_DP_ID = 3");
        Kiosk.Scalar("KioskDB", "delete from DOCUMENTTYPE where DOC_TYPE_CODE = 1");
        Kiosk.Scalar("KioskDB", "insert into DOCUMENTTYPE values (1, 'CIRCULAR')");
        Kiosk.Scalar("KioskDB", "insert into DOCUMENT_UPLOAD (DU_ID, DU_ACK, DU_ASS, DU_DATE, DU_DOC_NAME, DU_DOC_TYPE, DU_STATUS, DU_SUB_LINE, DU_UPL_DOCU) values (9, 1, @p0, CURDATE(), 'Speed limits', 1, 0, 3, 'about:blank')", acceptance);
        // DP_DOC_UPLOAD_ID is the text '9', which ties this publication to upload 9.
        Kiosk.Scalar("KioskDB", "insert into DOCUMENT_PUBLISH (DP_ID, DP_DOC_UPLOAD_ID, DP_PUB_DATE, DP_STATUS) values (3, '9', CURDATE(), 0)");
        Kiosk.Scalar("KioskDB", "insert into DOCUMENT_PUBLISH_DTL values (3, 3, 11, 1)");
        Kiosk.Login();
        var home = new Home();
        home.Show();
        Kiosk.Call(home, "BtnCir_Click");
        var step = (Form)home.panel2.Controls[0];
        var grid = (DataGridView)Kiosk.Field(step, "dgvData");
        Assert.Equal("Speed limits", grid.Rows[0].Cells["DU_DOC_NAME"].Value);
        // Calls the grid's protected OnCellDoubleClick for row 0, column 0. It raises
        // CellDoubleClick as a user's double click would, which opens FrmCirAck.
        typeof(DataGridView).GetMethod("OnCellDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, 0) });
        var ack = Application.OpenForms["FrmCirAck"];
        ((CheckBox)Kiosk.Field(ack, "chkAck")).Checked = true;
        // With acceptance 1, ticking the acknowledgement alone leaves the form open until the
        // assurance box is ticked too.
        if (acceptance == 1)
        {
            Assert.NotNull(Application.OpenForms["FrmCirAck"]);
            ((CheckBox)Kiosk.Field(ack, "chkAss")).Checked = true;
        }
        // In both cases the form closes itself once the required boxes are ticked.
        Assert.Null(Application.OpenForms["FrmCirAck"]);
        // DA_ACK is 1 and DA_ASS repeats the circular's acceptance value, 1 or 2.
        Assert.Equal("1|" + acceptance, Kiosk.Scalar("KioskDB", "select concat(DA_ACK, '|', DA_ASS) from DOCUMENT_ACKNOWLEDGE where DA_EMPCODE = 'E1001' and DA_DOCID = 9"));
        KioskSignOnTests.Submit(step);
        Assert.Equal("Y", KioskSignOnTests.SignOn("SIGN_ON_CIRCULAR_ASSU"));
    }
}

public class KioskSelfScreenTests : IDisposable
{
    public void Dispose() => Kiosk.Reset();

    static Form Open(string handler)
    {
        // Resets and logs in as 1001, then opens one dashboard screen and returns the newest
        // control in panel3.
        Kiosk.Reset();
        Kiosk.Login();
        var dash = (SelfDashboard)Application.OpenForms["SelfDashboard"];
        Kiosk.Call(dash, handler);
        var panel = (Panel)Kiosk.Field(dash, "panel3");
        return (Form)panel.Controls[panel.Controls.Count - 1];
    }

    static void Enter(Form screen, string field, string text)
    {
        ((TextBox)Kiosk.Field(screen, field)).Text = text;
    }

    [Theory]
    [InlineData("BtnCir_Click", "FrmSelfCirculer")]
    [InlineData("BtnNextDuty_Click", "FrmSelfNextDuty")]
    [InlineData("BtnLeave_Click", "FrmSelfDutyReq")]
    [InlineData("button4_Click", "FrmHoroniumAllowance")]
    [InlineData("BtnLineDef_Click", "FrmSelfLineDef")]
    public void EachScreenOpensFromItsDashboardButton(string handler, string screen)
    {
        Assert.Equal(screen, Open(handler).GetType().Name);
        // Reset emptied LastMessage, so "" shows that opening the screen raised no message box.
        Assert.Equal("", Kiosk.LastMessage);
    }

    [Fact]
    public void AnIdleDashboardOrHomeReturnsToTheLoginScreen()
    {
        Kiosk.Reset();
        var login = Kiosk.Login();
        var dash = Application.OpenForms["SelfDashboard"];
        // Start_Time is private on the dashboard and is set two minutes back, the 120 seconds
        // named in Home's message below.
        dash.GetType().GetField("Start_Time", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(dash, DateTime.Now.AddMinutes(-2));
        Kiosk.Call(dash, "timer3_Tick");
        Assert.Null(Application.OpenForms["SelfDashboard"]);
        var home = new Home();
        home.Show();
        // On Home, Start_Time is public and is set three minutes back.
        home.Start_Time = DateTime.Now.AddMinutes(-3);
        Kiosk.Call(home, "timer1_Tick");
        Assert.Equal("System is idle from 120 sec. in sign ON process", Kiosk.LastMessage);
        Assert.Null(Application.OpenForms["Home"]);
        // Both idle paths end with the original login form shown again, not a new one.
        Assert.True(login.Visible);
    }

    [Fact]
    public void LogoutReturnsToTheLoginScreen()
    {
        Kiosk.Reset();
        var login = Kiosk.Login();
        // button1_Click is the dashboard's logout.
        Kiosk.Call(Application.OpenForms["SelfDashboard"], "button1_Click");
        Assert.Null(Application.OpenForms["SelfDashboard"]);
        Assert.True(login.Visible);
    }

    [Fact]
    public void APartialSignOnIsShownAndAcknowledged()
    {
        Kiosk.Reset();
        Kiosk.Scalar("kiosk", "delete from PARTIAL_SIGN_ON where PR_EMP_CODE = 'E1001'");
        // The partial sign ON row starts at PR_STATUS 0 on the server.
        Kiosk.Scalar("kiosk", "insert into PARTIAL_SIGN_ON (PR_CODE, PR_SIGN_ON_CODE, PR_TYPE, PR_EMP_CODE, PR_LINE_NUMBER, PR_DATE, PR_STATUS, PR_MOBILE_POUCH_CONF, PR_TETRA_ID, PR_TETRA_REMARK, PR_TETRA_LOCATION, PR_TETRA_STATUS, " +
            "PR_MASCON_KEY_FLAG, PR_MASCON_KEY1, PR_MASCON_KEY2, PR_SQUARE_KEY_FLAG, PR_SQUARE_KEY1, PR_PSL_KEY_FLAG, PR_PSL_KEY1, PR_ATP_KEY_FLAG, PR_ATP_KEY1, PR_ISCARRYING_LOGBOOK, PR_REMARK) " +
            "values (5, 1, 1, 'E1001', 3, CURDATE(), 0, 'Y', 55, '', '11', 0, 1, 'M1', '', 0, '', 0, '', 0, '', 'Y', 'handed over')");
        Kiosk.Login();
        Kiosk.Call(Application.OpenForms["SelfDashboard"], "BtnAck_Click");
        var partial = Application.OpenForms["PartialSign"];
        Assert.NotNull(partial);
        // Acknowledging on PartialSign shows the message and moves the row to status 7.
        Kiosk.Call(partial, "BtnAck_Click");
        Assert.Equal("Acknowledgement successfully done", Kiosk.LastMessage);
        Assert.Equal(7, Convert.ToInt32(Kiosk.Scalar("kiosk", "select PR_STATUS from PARTIAL_SIGN_ON where PR_CODE = 5")));
    }

    [Fact]
    public void OnARestDayTheDashboardOffersNoSignOn()
    {
        Kiosk.Reset();
        // Reset does not clear EMPLOYEE_REST or another employee's rows, so the finally block
        // removes them whatever the asserts do.
        Kiosk.Scalar("kiosk", "insert into EMPLOYEE_REST (ER_EMP_CD, ER_DATE) values ('E1001', CURDATE())");
        // Another employee's sign-on in progress on the line is not logged as deleted.
        Kiosk.Scalar("kiosk", "insert into SIGN_ON_DETAIL (SIGN_ON_CODE, SIGN_ON_EMP_CODE, SIGN_ON_LINE_NUMBER, SIGN_ON_DATE, SIGN_ON_STATUS, SIGN_ON_BA_APP_BY) values (95, 'Z2', 3, CURDATE(), 2, '')");
        try
        {
            Kiosk.Login();
            var dash = (SelfDashboard)Application.OpenForms["SelfDashboard"];
            Assert.Equal("Today is your rest", ((Label)Kiosk.Field(dash, "lblStatus")).Text);
            Assert.Equal(0, Globals.LoginStatus);
            // The same check on a kiosk working online.
            Globals.MODE = true;
            bool rest = false;
            dash.CheckRest(ref rest);
            Assert.True(rest);
            Assert.Equal(0L, Convert.ToInt64(Kiosk.Scalar("kiosk", "select count(*) from SIGN_ON_DETAIL_LOG where SIGN_ON_EMP_CODE = 'Z2'")));
        }
        finally
        {
            Kiosk.Scalar("kiosk", "delete from EMPLOYEE_REST where ER_EMP_CD = 'E1001'");
            Kiosk.Scalar("kiosk", "delete from SIGN_ON_DETAIL where SIGN_ON_EMP_CODE = 'Z2'");
            Kiosk.Scalar("kiosk", "delete from SIGN_ON_DETAIL_LOG where SIGN_ON_EMP_CODE = 'Z2'");
        }
    }

    [Fact]
    public void CautionOrdersAndSloganLoadUnderASlashDateCulture()
    {
        Kiosk.Reset();
        Kiosk.Login();
        var dash = (SelfDashboard)Application.OpenForms["SelfDashboard"];
        var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        // en-US writes short dates with slashes. The old culture is restored in finally so it does
        // not leak into later tests on this thread.
        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
        try
        {
            dash.LoadCautionData();
            dash.LoadSlogunData();
        }
        finally
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
        }
        // No message box during either load shows that the slash-date culture was handled.
        Assert.Equal("", Kiosk.LastMessage);
    }

    [Fact]
    public void DutyDetailsShowTodaysRosterDuty()
    {
        var grid = (DataGridView)Kiosk.Field(Open("BtnNextDuty_Click"), "dgvData");
        // The first row comes from the seeded roster: duty 7, its duty name and the start
        // location's name.
        Assert.Equal("7|Passenger|Try Depot", grid.Rows[0].Cells["RT_DUTYNO"].Value + "|" + grid.Rows[0].Cells["DUTY_NAME"].Value + "|" + grid.Rows[0].Cells["From_Loc"].Value);
    }

    [Fact]
    public void CircularsListTheDocumentsPublishedForTheKiosk()
    {
        // Seeds a circular on the server: upload 8, published through publication 4 with one
        // detail row, under document type 1.
        foreach (string sql in new[] { "delete from DOCUMENT_UPLOAD where DU_ID = 8", "delete from DOCUMENT_PUBLISH where DP_ID = 4", "delete from DOCUMENT_PUBLISH_DTL where DTL_DP_ID = 4",
            "delete from DOCUMENTTYPE where DOC_TYPE_CODE = 1", "insert into DOCUMENTTYPE values (1, 'CIRCULAR')",
            "insert into DOCUMENT_UPLOAD (DU_ID, DU_ACK, DU_ASS, DU_DATE, DU_DOC_NAME, DU_DOC_TYPE, DU_STATUS, DU_SUB_LINE) values (8, 1, 2, CURDATE(), 'Fog working', 1, 0, 3)",
            "insert into DOCUMENT_PUBLISH (DP_ID, DP_DOC_UPLOAD_ID, DP_PUB_DATE, DP_STATUS) values (4, '8', CURDATE(), 0)", "insert into DOCUMENT_PUBLISH_DTL values (4, 3, 11, 1)" })
            Kiosk.Scalar("kiosk", sql);
        var grid = (DataGridView)Kiosk.Field(Open("BtnCir_Click"), "dgvData");
        Assert.Equal("Fog working", grid.Rows[0].Cells["DU_DOC_NAME"].Value);
    }

    [Fact]
    public void PasswordChangeNeedsTheOldPasswordAndTheSameNewOneTwice()
    {
        var screen = Open("BtnCngPwd_Click");
        Enter(screen, "txtOld", "wrong");
        Enter(screen, "txtValue", "pass2");
        Enter(screen, "txtConfirm", "pass2");
        KioskSignOnTests.Submit(screen);
        // A wrong old password is refused even though both new entries match.
        Assert.Equal("Old password is wrong", Kiosk.LastMessage);
        Enter(screen, "txtOld", "pass");
        Enter(screen, "txtConfirm", "pass3");
        KioskSignOnTests.Submit(screen);
        // A confirmation that differs from the new password is refused next.
        Assert.Equal("Enter the new password twice", Kiosk.LastMessage);
        Enter(screen, "txtConfirm", "pass2");
        KioskSignOnTests.Submit(screen);
        Assert.Equal("pass2", Kiosk.Scalar("kiosk", "select USER_PWD from users where USER_LOGIN = '1001'"));
        // The password goes back to "pass" because Login always types "pass".
        Kiosk.Scalar("kiosk", "update users set USER_PWD = 'pass' where USER_LOGIN = '1001'");
    }

    [Fact]
    public void ProfileKeepsTheNewMobileNumber()
    {
        var screen = Open("BtnSignON_OFF_Details_Click");
        Assert.IsType<FrmUpdateProfile>(screen);
        Enter(screen, "txtValue", "9000000002");
        KioskSignOnTests.Submit(screen);
        Assert.Equal("9000000002", Kiosk.Scalar("kiosk", "select EMP_PER_CONT_PRIM from EMPLOYEEPERSONAL where EMP_PER_CODE = 'E1001'"));
        // The mobile number is set to 9000000001 afterwards.
        Kiosk.Scalar("kiosk", "update EMPLOYEEPERSONAL set EMP_PER_CONT_PRIM = '9000000001' where EMP_PER_CODE = 'E1001'");
    }

    [Fact]
    public void AllowancesAddUpTheMonthsApprovedTripKilometres()
    {
        Kiosk.Scalar("kiosk", "delete from TO_ROSTER_DETAIL where RTD_EMPLOYEE_CODE = 'E1001'");
        // Three trips: 12.5 and 7 with flag 0, and 100 with flag 1.
        Kiosk.Scalar("kiosk", "insert into TO_ROSTER_DETAIL (RTD_EMPLOYEE_CODE, RTD_DATE, RTD_TRIPNO, RTD_TRIP_KM, RTD_FLAG) values ('E1001', CURDATE(), 1, '12.5', 0), ('E1001', CURDATE(), 2, '7', 0), ('E1001', CURDATE(), 3, '100', 1)");
        var screen = Open("Btnkms_Click");
        // 12.5 + 7 = 19.5, so only the flag 0 trips are counted and the 100 km trip is left out.
        Assert.Equal("19.5", ((TextBox)Kiosk.Field(screen, "txtValue")).Text);
        Kiosk.Scalar("kiosk", "delete from TO_ROSTER_DETAIL where RTD_EMPLOYEE_CODE = 'E1001'");
    }
}

public class KioskSignOffStepTests : IDisposable
{
    public void Dispose() => Kiosk.Reset();

    /// <summary>SignOffHome after an approved sign ON of today's duty 7 and the login.</summary>
    static SignOffHome Open()
    {
        // Reset first clears E1001's sign ON rows, so sign ON code 41 can be inserted again every
        // time.
        Kiosk.Reset();
        TryTrips();
        foreach (string db in new[] { "kiosk", "KioskDB" })
            Kiosk.Scalar(db, "insert into SIGN_ON_DETAIL (SIGN_ON_CODE, SIGN_ON_EMP_CODE, SIGN_ON_DATE, SIGN_ON_STATUS, SIGN_ON_DUTY_NO, TRANS_TIME) values (41, 'E1001', CURDATE(), 9, '7', @p0)", DateTime.Now.AddHours(-1).ToString("yyyy-MM-dd HH:mm:ss"));
        Kiosk.Login();
        var home = new SignOffHome();
        home.Show();
        return home;
    }

    /// <summary>The try rows' trips alone, none confirmed.</summary>
    public static void TryTrips()
    {
        foreach (string db in new[] { "kiosk", "KioskDB" })
        {
            // Removes every trip of E1001 except type 0 and sets all flags back to 0, in both
            // stores.
            Kiosk.Scalar(db, "delete from TO_ROSTER_DETAIL where RTD_EMPLOYEE_CODE = 'E1001' and RTD_TRIP_TYPE <> 0");
            Kiosk.Scalar(db, "update TO_ROSTER_DETAIL set RTD_FLAG = 0 where RTD_EMPLOYEE_CODE = 'E1001'");
        }
    }

    static string Trips(string column)
    {
        // Gives the distinct values of one column, sorted and comma-joined, for example
        // "0,2,3,4,5". The column name is spliced into the SQL.
        return Convert.ToString(Kiosk.Scalar(Kiosk.Store, "select group_concat(distinct " + column + " order by " + column + ") from TO_ROSTER_DETAIL where RTD_EMPLOYEE_CODE = 'E1001'"));
    }

    /// <summary>Acknowledge the next duty, add a testing or training trip on line and in depot, confirm the trips.</summary>
    [Fact]
    public void TheDutyIsAcknowledgedTripsAddedAndConfirmedForTheLineDefectStep()
    {
        var home = Open();
        Kiosk.Call(home, "BtnTrain_Click");
        // After TryTrips, the next-duty grid lists only the roster trip.
        Assert.Single(((DataGridView)Kiosk.Field(home.panel2.Controls[0], "dgtraindetails")).Rows);
        Kiosk.Call(home.panel2.Controls[0], "BtnNext_Click_1");
        // BtnNext acknowledges the duty, sets SIGN_OFF_DUTY_DTL_CONF to Y and moves on to the
        // deviation step.
        Assert.Equal("Y", Convert.ToString(Kiosk.Scalar(Kiosk.Store, "select SIGN_OFF_DUTY_DTL_CONF from SIGN_OFF_DETAIL where SIGN_OFF_EMP_CODE = 'E1001'")));
        var deviation = home.panel2.Controls[0];
        Assert.Equal("Total = 12.5 Kms.", ((Label)Kiosk.Field(deviation, "lblTotKm")).Text);

        // Each tuple names the deviation button, line (true) or depot (false), and the save
        // handler of the screen that button opens.
        var trips = new[] { ("btnTesting_Click", true, "btnSave_Click"), ("btnTesting_Click", false, "btnTesting_Click"), ("btntraing_Click", true, "button1_Click"), ("btntraing_Click", false, "btnTRAIing_Click") };
        for (int i = 0; i < trips.Length; i++)
        {
            var (button, line, save) = trips[i];
            Kiosk.Call(home.panel2.Controls[0], button);
            (line ? home.rbLine : home.rbDipot).Checked = true;
            var screen = home.panel2.Controls[0];
            // Trips start at i + 1 hours and last 30 minutes, so the four saved trips never
            // overlap. The third trip, i = 2, has no train number.
            foreach (var (name, value) in new (string, object)[] { ("cmbStartLoc", 11), ("cmbEndLoc", 12), ("cmbLoc", 13), ("CmbTrainingType", 1), ("txtKm", "5"), ("txtTrainNo", i == 2 ? "" : "303"), ("txtBatchNo", "B1"), ("txtNo", "4"),
                ("txtStrDate", DateTime.Today.AddHours(i + 1)), ("TxtEndtime", DateTime.Today.AddHours(i + 1).AddMinutes(30)) })
            {
                // The ?. operator yields null for fields the screen does not declare, so those are
                // skipped. Each value must match its control's kind, or the cast throws.
                var control = screen.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(screen);
                if (control is ComboBox combo) combo.SelectedValue = value;
                else if (control is DateTimePicker time) time.Value = (DateTime)value;
                else if (control != null) ((Control)control).Text = (string)value;
            }
            Kiosk.Call(screen, save);
            // Every save answers with a message containing "trip", in any case, and returns to
            // FrmDeviation.
            Assert.Contains("Trip", Kiosk.LastMessage, StringComparison.OrdinalIgnoreCase);
            Assert.IsType<FrmDeviation>(home.panel2.Controls[0]);
        }
        // The roster trip's type 0 plus the four saved trips give types 2 to 5.
        Assert.Equal("0,2,3,4,5", Trips("RTD_TRIP_TYPE"));
        // Each of the four sign OFF counters stands at 1 after one trip of each kind.
        Assert.Equal("1|1|1|1", Convert.ToString(Kiosk.Scalar(Kiosk.Store, "select concat_ws('|', SIGN_OFF_TEST_LINE, SIGN_OFF_TEST_DEPO, SIGN_OFF_TRAI_LINE, SIGN_OFF_TRAI_DEPO) from SIGN_OFF_DETAIL where SIGN_OFF_EMP_CODE = 'E1001'")));
        // The grid lists five rows: the roster trip and the four added ones.
        Assert.Equal(5, ((DataGridView)Kiosk.Field(home.panel2.Controls[0], "dgtraindetails")).Rows.Count);

        Kiosk.Call(home.panel2.Controls[0], "BtnNext_Click_1");
        // BtnNext confirms the trips: "1" is the only distinct flag left, and
        // SIGN_OFF_PLA_TRIP_DTL becomes Y.
        Assert.Equal("1", Trips("RTD_FLAG"));
        Assert.Equal("Y", Convert.ToString(Kiosk.Scalar(Kiosk.Store, "select SIGN_OFF_PLA_TRIP_DTL from SIGN_OFF_DETAIL where SIGN_OFF_EMP_CODE = 'E1001'")));
        var defect = home.panel2.Controls[0];
        Assert.IsType<FrmSelfLineDef>(defect);
        foreach (var (name, value) in new[] { ("cmbLine", "3"), ("cmbTetraLocType", "1"), ("cmbTetraLoc", "11"), ("cmbDep", "1") })
        {
            var combo = (ComboBox)Kiosk.Field(defect, name);
            // Picks the item whose ValueMember value in its DataRowView equals the text. First
            // throws when no item matches.
            combo.SelectedIndex = System.Linq.Enumerable.First(System.Linq.Enumerable.Range(0, combo.Items.Count), i => Convert.ToString(((System.Data.DataRowView)combo.Items[i])[combo.ValueMember]) == value);
        }
        ((TextBox)Kiosk.Field(defect, "txtDesc")).Text = "Door fault";
        Kiosk.Call(defect, "btnLineDEf_Click");
        // The newest LINE_DEFFECT row of E1001 is read on the server, whichever store the kiosk is
        // using.
        Assert.Equal("Door fault", Kiosk.Scalar("kiosk", "select LD_DEFF_DESC from LINE_DEFFECT where LD_EMP_CODE = 'E1001' order by LD_ID desc limit 1"));
        Assert.IsType<FrmTetraSignOff>(home.panel2.Controls[0]);
    }

    /// <summary>A rejected trip (flag 8) opened from the deviation step and moved over the roster trip's 00:10 is refused and kept.</summary>
    [Theory]
    [InlineData(3, "button1_Click")]
    [InlineData(4, "btnTesting_Click")]
    [InlineData(5, "btnTRAIing_Click")]
    public void AnEditedTripThatOverlapsAnotherIsRefusedAndKept(int type, string save)
    {
        // Two trips, 90 and 91, share trip number 2 at 05:00 and 05:30, with the case's type and
        // flag 8, in both stores.
        var home = Open();
        foreach (string db in new[] { "kiosk", "KioskDB" })
            Kiosk.Scalar(db, "insert into TO_ROSTER_DETAIL (RTD_ID, RTD_ROSNO, RTD_DUTYNO, RTD_TRIPNO, RTD_EMPLOYEE_CODE, RTD_SRNO, RTD_LOC_TYPE, RTD_LOC_CODE, RTD_DATE, RTD_TIME, RTD_TRAIN_NO, RTD_TRIP_TYPE, RTD_FLAG, RTD_TRIP_KM, RTD_TRIP_REM, RTD_TRIP_BATCHNO, RTD_TRIP_TOTAL_TRAINEES, RTD_TRIP_TRAINING_TYPE) " +
                "values (90, 1, '7', 2, 'E1001', 1, 1, 11, CURDATE(), '0500', 303, @p0, 8, '5', '', 'B1', '4', 1), (91, 1, '7', 2, 'E1001', 2, 1, 12, CURDATE(), '0530', 303, @p0, 8, '5', '', 'B1', '4', 1)", type);
        Kiosk.Call(home, "BtnDeviation_Click");
        var deviation = home.panel2.Controls[0];
        var grid = (DataGridView)Kiosk.Field(deviation, "dgtraindetails");
        int row = System.Linq.Enumerable.First(System.Linq.Enumerable.Range(0, grid.Rows.Count), r => grid.Rows[r].Cells["RTD_TRIPNO"].Value.ToString() == "2");
        // Clicks the Action cell of trip number 2 through the handler, which opens that trip's
        // edit screen in the panel.
        deviation.GetType().GetMethod("dgtraindetails_CellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(deviation, new object[] { grid, new DataGridViewCellEventArgs(((DataGridViewColumn)Kiosk.Field(deviation, "Action")).Index, row) });
        var screen = home.panel2.Controls[0];
        // UpLoadData sets the trip's date as yyyy-MM-dd, which .NET's DateTimePicker parses and Mono's refuses
        // before the button turns to Edit; the test sets what it would have set.
        ((Button)(screen.GetType().GetField("btnSave", BindingFlags.NonPublic | BindingFlags.Instance) ?? screen.GetType().GetField("btnTesting", BindingFlags.NonPublic | BindingFlags.Instance)).GetValue(screen)).Text = "Edit";
        // The edited trip runs from 00:00 to 00:20.
        foreach (var (name, value) in new (string, object)[] { ("cmbStartLoc", 11), ("cmbEndLoc", 12), ("cmbLoc", 13), ("CmbTrainingType", 1), ("txtKm", "5"), ("txtTrainNo", "303"), ("txtBatchNo", "B1"), ("txtNo", "4"),
            ("txtStrDate", DateTime.Today), ("TxtEndtime", DateTime.Today.AddMinutes(20)) })
        {
            var control = screen.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(screen);
            if (control is ComboBox combo) combo.SelectedValue = value;
            else if (control is DateTimePicker time) time.Value = (DateTime)value;
            else if (control != null) ((Control)control).Text = (string)value;
        }
        Kiosk.Call(screen, save);
        // The save is refused with this message.
        Assert.Equal("Selected trip time already exist", Kiosk.LastMessage);
        // Both rows for trip number 2 are still there after the refusal.
        Assert.Equal(2L, Convert.ToInt64(Kiosk.Scalar(Kiosk.Store, "select count(*) from TO_ROSTER_DETAIL where RTD_EMPLOYEE_CODE = 'E1001' and RTD_TRIPNO = 2")));
        // TryTrips removes trips 90 and 91 again, because their type is not 0.
        TryTrips();
    }

    [Fact]
    public void AnAddedTripIsListedBackOnTheDeviationStep()
    {
        var home = Open();
        Kiosk.Call(home, "BtnDeviation_Click");
        // btnAdd replaces the deviation step with FrmAddDeviationtrip in the panel.
        Kiosk.Call(home.panel2.Controls[0], "btnAdd_Click");
        var trip = (Form)home.panel2.Controls[0];
        Assert.IsType<FrmAddDeviationtrip>(trip);
        ((TextBox)Kiosk.Field(trip, "txtValue")).Text = "8.5";
        KioskSignOnTests.Submit(trip);
        // The added trip is stored with type 1, 8.5 km and flag 1.
        Assert.Equal("8.5|1", Convert.ToString(Kiosk.Scalar(Kiosk.Store, "select concat(RTD_TRIP_KM, '|', RTD_FLAG) from TO_ROSTER_DETAIL where RTD_EMPLOYEE_CODE = 'E1001' and RTD_TRIP_TYPE = 1")));
        Assert.IsType<FrmDeviation>(home.panel2.Controls[0]);
        // 12.5 for the roster trip + 8.5 for the added trip = 21.
        Assert.Equal("Total = 21 Kms.", ((Label)Kiosk.Field(home.panel2.Controls[0], "lblTotKm")).Text);
    }

    /// <summary>
    /// Each case checks the screen a SignOffHome button opens with no message shown. The last two
    /// cases also submit and read one SIGN_OFF_DETAIL column.
    /// </summary>
    [Theory]
    [InlineData("BtnTrain_Click", "FrmNextDuty", null, null, null)]
    [InlineData("BtnDeviation_Click", "FrmDeviation", null, null, null)]
    [InlineData("BtnLineDef_Click", "FrmSelfLineDef", null, null, null)]
    [InlineData("BtnBA_Click", "FrmSignOffBA_Result", null, null, null)]
    [InlineData("BtnTetra_Click", "FrmTetraSignOff", "55", "SIGN_OFF_TETRA_ID", "55")]
    [InlineData("btnSignComp_Click", "FrmSignOffComp", null, "SIGN_OFF_STATUS", "6")]
    public void EachStepOpensFromSignOffHome(string handler, string screen, string entry, string column, string expected)
    {
        var home = Open();
        Kiosk.Call(home, handler);
        var step = (Form)home.panel2.Controls[0];
        Assert.Equal(screen, step.GetType().Name);
        Assert.Equal("", Kiosk.LastMessage);
        // Cases without a column stop after the screen check.
        if (column == null) return;
        if (entry != null) ((TextBox)Kiosk.Field(step, "txtValue")).Text = entry;
        KioskSignOnTests.Submit(step);
        Assert.Equal(expected, Convert.ToString(Kiosk.Scalar(Kiosk.Store, "select " + column + " from SIGN_OFF_DETAIL where SIGN_OFF_EMP_CODE = 'E1001' and SIGN_OFF_CODE = @p0", Globals.SignOff_Code)));
    }
}
