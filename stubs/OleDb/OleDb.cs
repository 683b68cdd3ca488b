// STAND-IN for the MS Access engine behind System.Data.OleDb (Microsoft.ACE.OLEDB.12.0), which Mono
// does not implement. Compiled into the projects that use OleDb, these classes take precedence over
// the framework's (warning CS0436). A connection opens the local MariaDB database named after the
// .mdb file in "Data Source" (ldb\KioskDB.mdb -> KioskDB) and each command's Access SQL is turned
// into MariaDB SQL first: #date# literals, & concatenation, TOP n, Format, CInt, CStr, CDate, Switch, Date().
// The server is set by the OLEDB_SERVER environment variable (default: local MariaDB, user kiosk).
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using MySql.Data.MySqlClient;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : DbConnection
    {
        internal readonly MySqlConnection Inner = new MySqlConnection();
        private string connectionString = "";

        public OleDbConnection() { }
        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

        /// <summary>
        /// Only Data Source is read in this stub, and only its file name picks the MariaDB
        /// database; Provider and every other key are ignored, unlike System.Data.OleDb, which
        /// needs a Provider and passes the keys on to it.
        /// </summary>
        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value ?? "";
                var source = Regex.Match(connectionString, @"Data Source\s*=\s*'?([^';]*)", RegexOptions.IgnoreCase).Groups[1].Value;
                var name = Path.GetFileNameWithoutExtension(source.Replace('\\', '/'));
                var server = Environment.GetEnvironmentVariable("OLEDB_SERVER") ?? "Server=127.0.0.1;Uid=kiosk;Pwd=kiosk;SslMode=Disabled";
                Inner.ConnectionString = server + ";Database=" + name;
            }
        }

        public override string Database => Inner.Database;
        public override string DataSource => Inner.DataSource;
        public override string ServerVersion => Inner.ServerVersion;
        public override ConnectionState State => Inner.State;
        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);
        public override void Close() => Inner.Close();

        /// <summary>
        /// Unlike System.Data.OleDb, Open here also runs a statement that sets the session so that
        /// || concatenates, which the &amp; rewrite in AccessSql relies on.
        /// </summary>
        public override void Open()
        {
            try
            {
                Inner.Open();
                new MySqlCommand("SET SESSION sql_mode = 'PIPES_AS_CONCAT'", Inner).ExecuteNonQuery();
            }
            catch (MySqlException ex) { throw new OleDbException(ex.Message, ex); }
        }

        public new OleDbCommand CreateCommand() => new OleDbCommand("", this);
        protected override DbCommand CreateDbCommand() => CreateCommand();
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => Inner.BeginTransaction(isolationLevel);
        protected override void Dispose(bool disposing) { if (disposing) Inner.Dispose(); base.Dispose(disposing); }
    }

    public sealed class OleDbCommand : DbCommand
    {
        private readonly MySqlCommand inner = new MySqlCommand();
        private OleDbConnection connection;

        public OleDbCommand() { }
        public OleDbCommand(string cmdText) { CommandText = cmdText; }
        public OleDbCommand(string cmdText, OleDbConnection connection) { CommandText = cmdText; Connection = connection; }

        public override string CommandText { get; set; } = "";
        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new OleDbConnection Connection { get { return connection; } set { connection = value; inner.Connection = value?.Inner; } }
        protected override DbConnection DbConnection { get { return connection; } set { Connection = (OleDbConnection)value; } }
        /// <summary>
        /// Parameters is the MySQL collection in this stub, not the OleDbParameterCollection of
        /// System.Data.OleDb, whose parameters bind by position to ? markers.
        /// </summary>
        public new MySqlParameterCollection Parameters => inner.Parameters;
        protected override DbParameterCollection DbParameterCollection => inner.Parameters;
        protected override DbTransaction DbTransaction { get { return inner.Transaction; } set { inner.Transaction = (MySqlTransaction)value; } }

        public override void Cancel() => inner.Cancel();
        /// <summary>
        /// Prepare does nothing here, unlike System.Data.OleDb, which prepares the command on the
        /// open connection.
        /// </summary>
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() => inner.CreateParameter();

        public override int ExecuteNonQuery() => Run(() => inner.ExecuteNonQuery());
        public override object ExecuteScalar() => Run(() => inner.ExecuteScalar());
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => Run(() => inner.ExecuteReader(behavior));

        private T Run<T>(Func<T> execute)
        {
            inner.CommandType = CommandType;
            // System.Data.OleDb hands the command text to the provider unchanged; this stub
            // rewrites Text commands from Access SQL into MariaDB SQL on every run and leaves
            // other command types as they are.
            inner.CommandText = CommandType == CommandType.Text ? AccessSql.ToMariaDb(CommandText) : CommandText;
            try { return execute(); }
            catch (MySqlException ex) { throw new OleDbException(ex.Message, ex); }
        }
    }

    public sealed class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter() { }
        public OleDbDataAdapter(OleDbCommand selectCommand) { SelectCommand = selectCommand; }
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection) { SelectCommand = new OleDbCommand(selectCommandText, selectConnection); }
        /// <summary>
        /// Only SelectCommand is typed as OleDbCommand in this stub; InsertCommand, UpdateCommand
        /// and DeleteCommand keep the DbCommand type, unlike System.Data.OleDb.
        /// </summary>
        public new OleDbCommand SelectCommand { get { return (OleDbCommand)base.SelectCommand; } set { base.SelectCommand = value; } }
    }

    public sealed class OleDbException : DbException
    {
        /// <summary>
        /// This stub's exception has a public constructor and no Errors collection, unlike
        /// System.Data.OleDb, whose OleDbException carries the provider's error records.
        /// </summary>
        public OleDbException(string message, Exception inner) : base(message, inner) { }
    }

    /// <summary>Rewrites the Access SQL that the kiosk sends into MariaDB SQL (run with PIPES_AS_CONCAT).</summary>
    public static class AccessSql
    {
        public static string ToMariaDb(string sql)
        {
            var text = new StringBuilder();
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'')
                {
                    int end = StringEnd(sql, i);
                    text.Append(sql, i, end - i + 1);
                    i = end;
                }
                else if (c == '#' && sql.IndexOf('#', i + 1) > i)
                {
                    int end = sql.IndexOf('#', i + 1);
                    text.Append('\'').Append(sql.Substring(i + 1, end - i - 1).Trim()).Append('\'');
                    i = end;
                }
                else if (c == '&') text.Append("||");
                else text.Append(c);
            }
            var result = Functions(text.ToString());
            var top = Regex.Match(result, @"^\s*select\s+top\s+(\d+)\s", RegexOptions.IgnoreCase);
            if (top.Success)
                result = "SELECT " + result.Substring(top.Length).TrimEnd().TrimEnd(';') + " LIMIT " + top.Groups[1].Value;
            return result;
        }

        static int StringEnd(string sql, int start)
        {
            for (int i = start + 1; i < sql.Length; i++)
            {
                if (sql[i] != '\'') continue;
                if (i + 1 < sql.Length && sql[i + 1] == '\'') { i++; continue; }
                return i;
            }
            return sql.Length - 1;
        }

        static readonly Regex Call = new Regex(@"\G(?<![\w.])(Format|CInt|CStr|CDate|Switch|Date)\s*\(", RegexOptions.IgnoreCase);

        static string Functions(string sql)
        {
            var text = new StringBuilder();
            int at = 0;
            for (int i = 0; i < sql.Length; i++)
            {
                if (sql[i] == '\'') { i = StringEnd(sql, i); continue; }
                var m = Call.Match(sql, i);
                if (!m.Success || m.Index != i) continue;
                int close = Close(sql, m.Index + m.Length);
                var args = Args(sql.Substring(m.Index + m.Length, close - m.Index - m.Length)).Select(Functions).ToList();
                text.Append(sql, at, i - at).Append(Rewrite(m.Groups[1].Value.ToUpperInvariant(), args));
                at = close + 1;
                i = close;
            }
            return text.Append(sql, at, sql.Length - at).ToString();
        }

        static string Rewrite(string name, List<string> a)
        {
            switch (name)
            {
                case "CINT": return "CAST(" + a[0] + " AS SIGNED)";
                case "CSTR": return "CAST(" + a[0] + " AS CHAR)";
                case "CDATE": return "CAST(" + a[0] + " AS DATETIME)";
                case "DATE": return a[0].Trim() == "" ? "CURDATE()" : "DATE(" + a[0] + ")";
                case "SWITCH":
                    var cases = new StringBuilder("CASE");
                    for (int i = 0; i + 1 < a.Count; i += 2) cases.Append(" WHEN ").Append(a[i]).Append(" THEN ").Append(a[i + 1]);
                    return cases.Append(" END ").ToString();
                default:
                    var format = a[1].Trim().Trim('\'');
                    if (Regex.IsMatch(format, "^0+$")) return "LPAD(" + a[0] + ", " + format.Length + ", '0')";
                    return "DATE_FORMAT(" + a[0] + ", '" + DateFormat(format) + "')";
            }
        }

        /// <summary>VB date format to DATE_FORMAT's: m after an hour is minutes, otherwise month.</summary>
        static string DateFormat(string vb)
        {
            // Access reads a short date text back as the date; MariaDB does so with the ISO form.
            if (vb.Equals("Short Date", StringComparison.OrdinalIgnoreCase)) return "%Y-%m-%d";
            var parts = new StringBuilder();
            bool afterHour = false;
            foreach (Match t in Regex.Matches(vb, @"yyyy|yy|mmmm|mmm|mm|m|dd|d|hh|h|nn|ss|.", RegexOptions.IgnoreCase))
            {
                var token = t.Value.ToLowerInvariant();
                switch (token)
                {
                    case "yyyy": parts.Append("%Y"); break;
                    case "yy": parts.Append("%y"); break;
                    case "mmmm": parts.Append("%M"); break;
                    case "mmm": parts.Append("%b"); break;
                    case "mm": parts.Append(afterHour ? "%i" : "%m"); break;
                    case "m": parts.Append(afterHour ? "%i" : "%c"); break;
                    case "dd": parts.Append("%d"); break;
                    case "d": parts.Append("%e"); break;
                    case "hh": case "h": parts.Append("%H"); afterHour = true; continue;
                    case "nn": parts.Append("%i"); break;
                    case "ss": parts.Append("%s"); break;
                    default: parts.Append(t.Value == "\\" ? "" : t.Value); continue;
                }
                afterHour = false;
            }
            return parts.ToString();
        }

        static int Close(string sql, int from)
        {
            int depth = 1;
            for (int i = from; i < sql.Length; i++)
            {
                if (sql[i] == '\'') i = StringEnd(sql, i);
                else if (sql[i] == '(') depth++;
                else if (sql[i] == ')' && --depth == 0) return i;
            }
            return sql.Length - 1;
        }

        static List<string> Args(string inside)
        {
            var args = new List<string>();
            int depth = 0, start = 0;
            for (int i = 0; i < inside.Length; i++)
            {
                if (inside[i] == '\'') i = StringEnd(inside, i);
                else if (inside[i] == '(') depth++;
                else if (inside[i] == ')') depth--;
                else if (inside[i] == ',' && depth == 0) { args.Add(inside.Substring(start, i - start)); start = i + 1; }
            }
            args.Add(inside.Substring(start));
            return args;
        }
    }
}
