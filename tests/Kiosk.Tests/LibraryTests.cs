/*
 * Tests the Recordset cursor over an in-memory DataTable and the Crypto string encryption helpers.
 * The Recordset tests cover navigation limits, searching, filtering and field conversion. The
 * Crypto tests check that values round-trip and that bad input is rejected.
 */
using System;
using System.Data;
using LORRIVO;
using RALBERO;
using Xunit;

public class RecordsetTests
{
    static Recordset Crew()
    {
        var t = new DataTable();
        t.Columns.Add("EMP_ID", typeof(int));
        t.Columns.Add("NAME", typeof(string));
        t.Columns.Add("DEPOT", typeof(string));
        t.Rows.Add(7, "Asha", "North");
        t.Rows.Add(9, "Ravi", "South");
        t.Rows.Add(12, "Mina", "North");
        return new Recordset(t);
    }

    [Fact]
    public void NavigatesToEofAndBofAndRefusesToGoFurther()
    {
        var rs = Crew();
        Assert.Equal("Asha", (string)rs["NAME"]);
        rs.MoveLast();
        rs.MoveNext();
        Assert.True(rs.EOF);
        // Moving past EOF throws, and so does reading a field there.
        Assert.Throws<Exception>(() => rs.MoveNext());
        Assert.Throws<Exception>(() => rs["NAME"]);
        rs.MoveFirst();
        rs.MovePrevious();
        Assert.True(rs.BOF);
        Assert.Throws<Exception>(() => rs.MovePrevious());
        rs.MoveFirst();
        // Move(5) from the first of three rows goes past the end and leaves the cursor at EOF.
        rs.Move(5);
        Assert.True(rs.EOF);
        Assert.Throws<Exception>(() => rs.AbsolutePosition = 0);
    }

    [Fact]
    public void FindRowMovesTheCursorOrLeavesIt()
    {
        var rs = Crew();
        // The string "9" matches the int 9 in EMP_ID, and the result is the row's 1-based
        // position.
        Assert.Equal(2, rs.FindRow("EMP_ID", "9"));
        Assert.Equal("Ravi", (string)rs[1]);
        // A failed search returns -1 and leaves the cursor on row 2.
        Assert.Equal(-1, rs.FindRow("NAME", "Nobody"));
        Assert.Equal(2, rs.AbsolutePosition);
        Assert.Equal(3, rs.FindRow(new[] { "DEPOT", "NAME" }, new object[] { "North", "Mina" }));
        Assert.Equal(1, rs.FindRow(2, "Asha"));
        // FindSequentialy is type-sensitive: the long 9L finds nothing, while the int 9 finds the
        // row.
        Assert.Null(rs.FindSequentialy("EMP_ID", 9L));
        Assert.NotNull(rs.FindSequentialy("EMP_ID", 9));
    }

    [Fact]
    public void FilterKeepsMatchingRowsAndRefusesAtEof()
    {
        var rs = Crew();
        rs.Filter("DEPOT", "North");
        Assert.Equal(2, rs.RecordCount);
        Assert.Equal("Asha", (string)rs["NAME"]);
        rs.MoveNext();
        Assert.Equal("Mina", (string)rs["NAME"]);
        // Two values for one column name throw.
        Assert.Throws<Exception>(() => rs.Filter(new[] { "DEPOT" }, new object[] { "North", "x" }));
        rs.Filter("DEPOT", "East");
        // When no rows match, BOF and EOF are both true, and any further Filter throws.
        Assert.True(rs.BOF && rs.EOF);
        Assert.Throws<Exception>(() => rs.Filter("DEPOT", "North"));
    }

    [Fact]
    public void RecordFieldsConvertThroughConvert()
    {
        var t = new DataTable();
        t.Columns.Add("V", typeof(string));
        t.Columns.Add("N", typeof(object));
        t.Rows.Add("12", DBNull.Value);
        var rs = new Recordset(t);
        // Fields convert implicitly, so the text "12" becomes both 12 and 12.0.
        int i = rs["V"];
        double d = rs["V"];
        Assert.Equal(12, i);
        Assert.Equal(12.0, d);
        // DBNull gives InvalidCastException, while non-numeric text gives FormatException.
        Assert.Throws<InvalidCastException>(() => { int n = rs["N"]; });
        t.Rows[0]["V"] = "yes";
        Assert.Throws<FormatException>(() => { long n = rs["V"]; });
        // Both + and & join a field's text with a string.
        string joined = rs["V"] + " - " + rs["V"];
        Assert.Equal("yes - yes", joined);
        Assert.Equal("yes&", (string)(rs["V"] & "&"));
    }
}

public class CryptoTests
{
    [Fact]
    public void RijndaelRoundTripsAndAWrongSaltFails()
    {
        string enc = "", dec = "";
        Assert.True(Crypto.EncryptRijndael("select * from users", ref enc, "salt-one"));
        Assert.True(Crypto.DecryptRijndael(enc, ref dec, "salt-one"));
        Assert.Equal("select * from users", dec);
        var wrong = "";
        // A different salt must either fail or produce other text.
        Assert.False(Crypto.DecryptRijndael(enc, ref wrong, "salt-two") && wrong == "select * from users");
        Assert.False(Crypto.DecryptRijndael("not base64!", ref wrong, "salt-one"));
    }

    [Fact]
    public void IosRoundTripsWithAnAesKeyFromTheHash()
    {
        string enc = "", dec = "";
        Assert.True(Crypto.EncryptIOS("kiosk 17", ref enc));
        Assert.NotEqual("kiosk 17", enc);
        Assert.True(Crypto.DecryptIOS(enc, ref dec));
        Assert.Equal("kiosk 17", dec);
        // Asking for 32 gives a 32-character key string.
        Assert.Equal(32, new CryptoIOS().getHashSha256("key", 32).Length);
        Assert.False(Crypto.DecryptIOS("AAAA", ref dec));
    }
}
