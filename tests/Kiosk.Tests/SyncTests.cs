/*
 * Tests drive KioskSync's sync steps one by one against two databases: rows are seeded with
 * Kiosk.Scalar into KioskDB or kiosk, a single step is called, and the outcome is read back with
 * Count. Every test starts with Sync(), which resets the fixture and builds a fresh KioskSync, and
 * Dispose resets again after each test. The last test stops the API process, checks DoSync's label
 * text, and restarts the API before returning.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// KioskSync's DoSync, one step at a time, between the offline store (KioskDB) and the central
/// database (kiosk) behind the API stand-in; kiosk 901 on line 3, employee E1001.
/// </summary>
public class KioskSyncTests : IDisposable
{
    /// <summary>
    /// xUnit calls Dispose after every test, so rows a test leaves behind do not reach the next
    /// one.
    /// </summary>
    public void Dispose() => Kiosk.Reset();

    static global::KioskSync.KioskSync Sync()
    {
        Kiosk.Reset();
        var sync = new global::KioskSync.KioskSync();
        ((Timer)Kiosk.Field(sync, "timer2")).Enabled = false;
        return sync;
    }

    static long Count(string db, string sql, params object[] values)
    {
        // The scalar is converted to long, so Assert.Equal with integer literals compares as long
        // whatever numeric type the query returns.
        return Convert.ToInt64(Kiosk.Scalar(db, sql, values));
    }

    static string Label(global::KioskSync.KioskSync sync)
    {
        return ((Label)Kiosk.Field(sync, "lblSyncTable")).Text;
    }

    [Fact]
    public void ZappDataPurgesSignOnsOlderThanThreeDaysAndRostersOfFiveDays()
    {
        var sync = Sync();
        // Clearing Z1's rosters first makes the roster sum count only the rows inserted below.
        Kiosk.Scalar("KioskDB", "delete from TO_ROSTER where RT_EMPLOYEE_CODE = 'Z1'");
        // Each pass inserts a sent sign-on and a Z1 roster, both numbered 3, 4 or 5 and dated that
        // many days back.
        for (int days = 3; days <= 5; days++)
        {
            Kiosk.Scalar("KioskDB", "insert into SIGN_ON_DETAIL (SIGN_ON_CODE, SIGN_ON_EMP_CODE, SIGN_ON_DATE, LOCAL_TO_SERVER, TRANS_MODE) values (@p0, 'E1001', CURDATE() - INTERVAL @p0 DAY, 1, 0)", days);
            Kiosk.Scalar("KioskDB", "insert into TO_ROSTER (RT_EMPLOYEE_CODE, RT_ROSNO, RT_TRAN_DATE) values ('Z1', @p0, CURDATE() - INTERVAL @p0 DAY)", days);
        }
        // Completed offline and not yet pushed: kept until Local_To_Server has sent them.
        Kiosk.Scalar("KioskDB", "insert into SIGN_ON_DETAIL (SIGN_ON_CODE, SIGN_ON_EMP_CODE, SIGN_ON_DATE, SIGN_ON_STATUS, LOCAL_TO_SERVER, TRANS_MODE) values (10, 'E1001', CURDATE() - INTERVAL 5 DAY, 7, 0, 0)");
        Kiosk.Scalar("KioskDB", "insert into SIGN_OFF_DETAIL (SIGN_OFF_CODE, SIGN_OFF_EMP_CODE, SIGN_OFF_DATE, SIGN_OFF_STATUS, LOCAL_TO_SERVER, TRANS_MODE) values (11, 'E1001', CURDATE() - INTERVAL 5 DAY, 6, 0, 0)");
        sync.ZappData();
        // A sum of 3 means only the three-day sign-on remains: codes 4 and 5 are gone.
        Assert.Equal(3, Count("KioskDB", "select sum(SIGN_ON_CODE) from SIGN_ON_DETAIL where SIGN_ON_EMP_CODE = 'E1001' and SIGN_ON_CODE < 10"));
        // Both unsent rows must survive although they are five days old, giving a count of 2.
        Assert.Equal(2, Count("KioskDB", "select (select count(*) from SIGN_ON_DETAIL where SIGN_ON_CODE = 10) + (select count(*) from SIGN_OFF_DETAIL where SIGN_OFF_CODE = 11)"));
        // A sum of 7 is 3 + 4: only the five-day roster is purged.
        Assert.Equal(7, Count("KioskDB", "select sum(RT_ROSNO) from TO_ROSTER where RT_EMPLOYEE_CODE = 'Z1'"));
    }

    [Fact]
    public void LocalToServerPushesTheOfflineRequestsAndMarksThemSent()
    {
        var sync = Sync();
        Kiosk.Scalar("KioskDB", "insert into SIGN_ON_DETAIL (SIGN_ON_CODE, SIGN_ON_EMP_CODE, SIGN_ON_DATE, SIGN_ON_STATUS, SIGN_ON_LINE_NUMBER, SIGN_ON_DUTY_NO, SIGN_ON_KL_LINE, SIGN_ON_KIOSK_CODE, LOCAL_TO_SERVER, TRANS_MODE, TRANS_TIME) values (81, 'E1001', CURDATE(), 7, 3, '7', 3, 901, 0, 0, NOW())");
        Kiosk.Scalar("KioskDB", "insert into SIGN_ON_DETAIL (SIGN_ON_CODE, SIGN_ON_EMP_CODE, SIGN_ON_DATE, SIGN_ON_STATUS, SIGN_ON_KL_LINE, SIGN_ON_KIOSK_CODE, LOCAL_TO_SERVER, TRANS_MODE) values (83, 'E1001', CURDATE(), 2, 3, 901, 0, 0)");
        Kiosk.Scalar("KioskDB", "insert into SIGN_OFF_DETAIL (SIGN_OFF_CODE, SIGN_OFF_ON_CODE, SIGN_OFF_EMP_CODE, SIGN_OFF_DATE, SIGN_OFF_STATUS, SIGN_OFF_LINE_NO, SIGN_OFF_DUTY_NO, SIGN_OFF_KL_LINE, SIGN_OFF_KIOSK_CODE, LOCAL_TO_SERVER, TRANS_MODE, TRANS_TIME) values (82, 81, 'E1001', CURDATE(), 6, 3, '7', 3, 901, 0, 0, NOW())");
        // Sign-on 81 (status 7, with line and duty), sign-on 83 (status 2, no line number) and
        // sign-off 82, which points at 81, are all unsent.
        sync.Local_To_Server();
        Assert.Equal(7, Count("kiosk", "select SIGN_ON_STATUS from SIGN_ON_DETAIL where SIGN_ON_EMP_CODE = 'E1001' and SIGN_ON_CODE = 81"));
        // Sign-on 83 must not reach the server.
        Assert.Equal(0, Count("kiosk", "select count(*) from SIGN_ON_DETAIL where SIGN_ON_EMP_CODE = 'E1001' and SIGN_ON_CODE = 83"));
        Assert.Equal(6, Count("kiosk", "select SIGN_OFF_STATUS from SIGN_OFF_DETAIL where SIGN_OFF_EMP_CODE = 'E1001' and SIGN_OFF_CODE = 82"));
        // After the push, row 81 is flagged as sent locally.
        Assert.Equal(1, Count("KioskDB", "select LOCAL_TO_SERVER from SIGN_ON_DETAIL where SIGN_ON_CODE = 81"));
    }

    [Fact]
    public void SignOnOffBringsTheServersRecordsOfTheLineDown()
    {
        var sync = Sync();
        // The ldb file OfflTrnUpdTm.txt is removed first, so the pull does not depend on a file
        // left by an earlier run.
        System.IO.File.Delete(System.IO.Path.Combine(Application.StartupPath, "ldb", "OfflTrnUpdTm.txt"));
        Kiosk.Scalar("kiosk", "insert into SIGN_ON_DETAIL (SIGN_ON_CODE, SIGN_ON_EMP_CODE, SIGN_ON_DATE, SIGN_ON_STATUS, SIGN_ON_LINE_NUMBER, SIGN_ON_KL_LINE, SIGN_ON_KIOSK_CODE, TRANS_TIME) values (91, 'E1001', CURDATE(), 9, 3, 3, 902, NOW())");
        sync.SignON_OFF();
        Assert.Equal(9, Count("KioskDB", "select SIGN_ON_STATUS from SIGN_ON_DETAIL where SIGN_ON_EMP_CODE = 'E1001' and SIGN_ON_CODE = 91"));
    }

    [Fact]
    public void ServerToLocalCopiesMasterDataAndNothingRunsWithoutTheApi()
    {
        var sync = Sync();
        Kiosk.Scalar("kiosk", "update LINE set LINE_NAME = 'Line 3 (server)' where LINE_CODE = 3");
        // Kiosk 901's TABLE_UPDATE_DETAILS rows are removed on the server before the copy.
        Kiosk.Scalar("kiosk", "delete from TABLE_UPDATE_DETAILS where KIOSK_CODE = 901");
        sync.Server_To_local();
        Assert.Equal("Line 3 (server)", Kiosk.Scalar("KioskDB", "select LINE_NAME from LINE where LINE_CODE = 3"));
        Assert.Equal(1, Count("KioskDB", "select count(*) from KIOSK_LOCATION where KL_CODE = 901"));
        // The server's line name is put back so later tests see the usual value.
        Kiosk.Scalar("kiosk", "update LINE set LINE_NAME = 'Line 3' where LINE_CODE = 3");

        // With the API process killed, DoSync is expected only to set the status label.
        Process.Start("pkill", "-f KioskApi.exe").WaitForExit();
        try
        {
            sync.DoSync();
            Assert.Equal("Internet Not available syncing is not running ", Label(sync));
        }
        finally
        {
            // The finally block always relaunches the API in the background under mono and waits
            // three seconds for it to start.
            Process.Start(new ProcessStartInfo("sh", "-c 'mono KioskApi.exe > /tmp/kioskapi.log 2>&1 &'") { WorkingDirectory = Application.StartupPath, UseShellExecute = false });
            System.Threading.Thread.Sleep(3000);
        }
    }
}
