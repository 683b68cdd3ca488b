/*
 * Tests that JSON replies become DataSets whose tables follow the reply's top-level keys, and that
 * a Recordset built from one exposes rootNode fields as typed values. The sysdll ACCESS test runs
 * SQL, transactions and table fills against KioskDB, with each result reported through ref flag
 * and description arguments. Its steps run in order on one open connection, and each step depends
 * on the rows left by the ones before it.
 */
using System.Data;
using Conevrt_JSON;
using sysdll;
using Xunit;

public class JsonToDataSetTests
{
    [Fact]
    public void ReplyWithRowsGivesRootNodeThenResponse()
    {
        // Here rootNode is an array, and response is an array of two objects; the JSON null in the
        // second KL_NAME must come back as DBNull.
        var ds = CommonFunctionJSON.jsonToDataSet(
            "{\"rootNode\":[{\"errorflag\":\"0\",\"errormessage\":\"\"}],\"response\":[{\"KL_CODE\":\"17\",\"KL_NAME\":\"Depot A\"},{\"KL_CODE\":\"18\",\"KL_NAME\":null}]}");
        Assert.Equal("rootNode", ds.Tables[0].TableName);
        Assert.Equal("response", ds.Tables[1].TableName);
        Assert.Equal(2, ds.Tables[1].Rows.Count);
        Assert.Equal("Depot A", ds.Tables[1].Rows[0]["KL_NAME"]);
        Assert.Equal(System.DBNull.Value, ds.Tables[1].Rows[1]["KL_NAME"]);
        var rs = new RALBERO.Recordset(ds);
        // The unboxing cast needs an exact byte, so the indexer has to turn the JSON string "0"
        // into a byte.
        Assert.Equal(0, (byte)rs["errorflag"]);
    }

    [Fact]
    public void ErrorFlagAndDateReplyComeThroughRootNode()
    {
        // Here rootNode is a single object that holds response itself, so one table results.
        var ds = CommonFunctionJSON.jsonToDataSet("{\"rootNode\":{\"errorflag\":1,\"errormessage\":\"Table 'kiosk.X' doesn't exist\",\"response\":\"2026-12-13 09:30:00\"}}");
        Assert.Single(ds.Tables);
        var rs = new RALBERO.Recordset(ds);
        Assert.Equal(1, (byte)rs["errorflag"]);
        Assert.Equal("Table 'kiosk.X' doesn't exist", (string)rs["errormessage"]);
        // The unboxing cast only passes if the date string was stored as a DateTime.
        Assert.Equal(new System.DateTime(2026, 12, 13, 9, 30, 0), (System.DateTime)rs["response"]);
    }

    [Fact]
    public void EmptyOrBrokenReplyGivesNoTables()
    {
        // Empty, non-JSON and null input must each give an empty DataSet rather than throw.
        Assert.Empty(CommonFunctionJSON.jsonToDataSet("").Tables);
        Assert.Empty(CommonFunctionJSON.jsonToDataSet("<html>502</html>").Tables);
        Assert.Empty(CommonFunctionJSON.jsonToDataSet(null).Tables);
    }
}

/// <summary>sysdll on its ACCESS platform, which runs on the offline store (KioskDB).</summary>
public class SysdllAccessTests
{
    [Fact]
    public void OpensFiresSqlAndRollsBackATransaction()
    {
        byte flag = 0; string desc = ""; int rows = 0;
        // Every call reuses these ref variables, so each assertion reads the most recent call's
        // outcome.
        var db = new syscls(syscls.connectDatabase.ACCESS, "Persist Security Info=False", @"C:\Kiosk\ldb\KioskDB.mdb", 0, ref flag, ref desc);
        Assert.Equal(0, flag);
        // Clearing the SYSDLL_ rows first keeps the later single-row check independent of earlier
        // runs.
        db.FireSql("DELETE FROM TABLE_UPDATE_DETAILS WHERE TABLE_NAME LIKE 'SYSDLL_%'", ref rows, ref flag, ref desc);
        db.FireSql("INSERT INTO TABLE_UPDATE_DETAILS (TABLE_NAME, TABLE_LAST_UPDATE_DATE) VALUES ('SYSDLL_' & 'KEPT', #2026-12-01 10:00:00#)", ref rows, ref flag, ref desc);
        Assert.Equal((0, 1), (flag, rows));
        db.PRILERENBeginTrans(ref flag, ref desc);
        db.FireSql("INSERT INTO TABLE_UPDATE_DETAILS (TABLE_NAME) VALUES ('SYSDLL_UNDONE')", ref rows, ref flag, ref desc);
        // The rollback removes SYSDLL_UNDONE, leaving only KEPT for the select below.
        db.PRILERENRollbackTrans(ref flag, ref desc);
        Assert.Equal(0, flag);

        // A transaction that the server has already ended (as after a deadlock) does not block the next one.
        db.PRILERENBeginTrans(ref flag, ref desc);
        ((System.Data.Common.DbTransaction)typeof(syscls).GetField("currentConnectionTrans", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(db)).Rollback();
        // The transaction was rolled back directly through the private field, so this rollback
        // finds it ended and is expected to report 201.
        db.PRILERENRollbackTrans(ref flag, ref desc);
        Assert.Equal(201, flag);
        db.PRILERENBeginTrans(ref flag, ref desc);
        Assert.Equal(0, flag);
        db.PRILERENRollbackTrans(ref flag, ref desc);

        var table = new DataTable();
        db.FireSql("SELECT TABLE_NAME, Format(TABLE_LAST_UPDATE_DATE, 'dd-MM-yyyy') AS D FROM TABLE_UPDATE_DETAILS WHERE TABLE_NAME LIKE 'SYSDLL_%'", table, ref rows, ref flag, ref desc);
        Assert.Equal(0, flag);
        Assert.Single(table.Rows);
        // KEPT's date of 1 December 2026 formats as 01-12-2026.
        Assert.Equal("01-12-2026", table.Rows[0]["D"]);

        db.FireSql("SELECT * FROM TABLE_UPDATE_DETAILS", ref rows, ref flag, ref desc);
        // A SELECT sent through the overload without a DataTable is expected to give flag 2.
        Assert.Equal(2, flag);
        db.FireSql("UPDATE NO_SUCH_TABLE SET X = 1", ref rows, ref flag, ref desc);
        Assert.Equal(131, flag);
    }
}
