/*
 * Wraps one ADO.NET connection to an Access file, a SQL Server, an Oracle server or an OLE DB
 * source behind a single object. Its methods report errors through ref byte codes and message
 * strings instead of throwing. A constructor opens the connection once. Afterwards each FireSql,
 * FireProcedure or RunSqlTransaction call revives the connection through ReConnectDataBase, builds
 * a new provider-specific command (and an adapter for reads) in shared fields, runs it, and can
 * append a timing line to a daily debug file. Transactions are tracked by a pending flag and one
 * shared transaction field, so begin, commit and rollback must be called on the same instance.
 */
using System;
using System.Data.Common;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.OracleClient;


namespace sysdll
{
    /// <summary>
    /// All members act on the single connection in dbConnetion and reuse the command, adapter and
    /// transaction fields, so each call replaces whatever the previous call left in them. Every
    /// public method and the open helpers first reset errFlag to 0 and errDesc to empty, so callers
    /// read errFlag after each call: 0 means success, 1 to 3 mean a rejected argument, and 101 and
    /// above mean a caught exception.
    /// </summary>
    public class syscls
    {

        /// <summary>
        /// ACCESS and DSN are both served by the OLE DB provider. ACCESS is accepted only by the
        /// constructor that takes a file path, and ORACLE only by the constructor without one.
        /// </summary>
        public enum connectDatabase { ACCESS, SQLSERVER, ORACLE, DSN };

        /// <summary>
        /// new connectDatabase() yields the enum's zero value, ACCESS. Until an open succeeds, the
        /// command-building code therefore picks the OLE DB classes.
        /// </summary>
        private connectDatabase currentConnection = new connectDatabase();

        /// <summary>
        /// Holds the connection string actually handed to the provider. For file connections it
        /// includes the provider or AttachDbFilename prefix built from the path.
        /// </summary>
        private string connectionString;

        /// <summary>
        /// The one connection that every operation uses. It is assigned before Open is attempted,
        /// so after a failed open it can hold an unopened connection, which ReConnectDataBase tries
        /// to open again on the next call.
        /// </summary>
        private DbConnection dbConnetion;

        /// <summary>
        /// Last adapter built by a DataTable overload. Each such call replaces it, and the
        /// finalizer disposes it.
        /// </summary>
        private DbDataAdapter dbAdapter;

        /// <summary>
        /// Last command built by any execute method. PRILERENBeginTrans attaches its transaction to
        /// whatever command is here at that moment.
        /// </summary>
        private DbCommand dbCommand;

        /// <summary>
        /// Transaction from the most recent PRILERENBeginTrans. It is not cleared after commit or
        /// rollback, so prilerenBeginTransFlag, not this field, tells whether it is still pending.
        /// </summary>
        private DbTransaction currentConnectionTrans;

        /// <summary>
        /// Set by PrilerenStartDebug. AppendDebugRec appends to this path.
        /// </summary>
        private string debugFileName;

        /// <summary>
        /// Set to 1 while a transaction from PRILERENBeginTrans is pending, and back to 0 after
        /// commit or rollback.
        /// </summary>
        private Byte prilerenBeginTransFlag = 0;

        /// <summary>
        /// 1 while logging is on. Every execute method checks it for &gt;= 1 before calling
        /// AppendDebugRec.
        /// </summary>
        private Byte debugFlag = 0;

        /// <summary>
        /// These two fields only receive the result of CloseDBConnection in the finalizer. The
        /// constructors' ref parameters with the same names hide them, so constructor results never
        /// land here.
        /// </summary>
        private byte errorFlag;

        private string errorDesc;



        /*Open connection for SQLSERVER, ORACLE and DSN*/

        public syscls(connectDatabase platform, string connectString, Byte debugFlagValue, ref byte errorFlag, ref string errorDesc)
        {
            // Logging is set up before the connection opens. If PrilerenStartDebug fails, its code
            // is overwritten by the open's result, because OpenDBConnection resets errFlag to 0
            // first.
            if (debugFlagValue >= 1)
            {
                // debugFlagValue only decides whether logging starts. It is not stored; debugFlag
                // is set by PrilerenStartDebug itself.
                PrilerenStartDebug(ref errorFlag, ref errorDesc);
            }

            OpenDBConnection(platform, connectString, ref errorFlag, ref errorDesc); 
        }

        /*Open Access and SQL Server Database File Connection*/

        public syscls(connectDatabase platform, string connectString, string dbPath, Byte debugFlagValue, ref byte errorFlag, ref string errorDesc)
        {
            // Same order as the other constructor, logging before the open. Here the database file
            // path is passed separately to the path overload of OpenDBConnection, which builds the
            // connection string around it.
            if (debugFlagValue >= 1)
            {
                PrilerenStartDebug(ref errorFlag, ref errorDesc);
            }

            OpenDBConnection(platform, connectString, dbPath, ref errorFlag, ref errorDesc); 
        }

        /*Destroy syscls class object*/
        ~syscls()
        {
            // Runs when the garbage collector finalizes the object. The connection is closed
            // first, and the command, adapter and transaction are disposed only if that close
            // reported code 0.
            CloseDBConnection(ref errorFlag, ref errorDesc);

            if (errorFlag == 0)
            {
                if (dbAdapter != null)
                {
                    dbAdapter.Dispose();
                }

                if (dbCommand != null)
                {
                    dbCommand.Dispose();
                }

                if (currentConnectionTrans != null)
                {
                    currentConnectionTrans.Dispose();
                }
            }
        }

        /*Open DataBase Conncection*/

        private void OpenDBConnection(connectDatabase platform, string connectString, ref byte errFlag, ref string errDesc)
        {
            // Opens a server or DSN connection from the string exactly as given. ORACLE uses
            // OracleConnection, SQLSERVER uses SqlConnection and DSN uses OleDbConnection. ACCESS
            // is refused with code 2 because an Access database needs the overload that takes a
            // file path.
            errFlag = 0;
            errDesc = String.Empty;

            try
            {
                // A null connectString throws NullReferenceException on Trim and returns 101. A
                // string of only spaces counts as blank and returns 1, and no connection object is
                // created.
                if (connectString.Trim() == "")
                {
                    errFlag = 1;
                    errDesc = "ConnectionString cannot be blank!";

                    
                }

                else
                {
                    if (platform == connectDatabase.ACCESS)
                    {
                        errFlag = 2;
                        errDesc = "Database file is not provided!";
                        
                    }

                    else
                    {
                        connectionString = connectString;

                        if (platform == connectDatabase.ORACLE)
                        {
                            dbConnetion = new OracleConnection(connectionString);
                            dbConnetion.Open();

                        }
                        else if (platform == connectDatabase.SQLSERVER)
                        {
                            dbConnetion = new SqlConnection(connectionString);
                            dbConnetion.Open();

                        }
                        else if (platform == connectDatabase.DSN)
                        {
                            dbConnetion = new OleDbConnection(connectionString);
                            dbConnetion.Open();
                        }

                        // Reached only if Open did not throw, so currentConnection changes only
                        // after a successful open. A failed open leaves the earlier value in
                        // place.
                        currentConnection = platform;
                    }
                }
            }
            catch (NullReferenceException ex)
            {
                // Error codes: 101 null reference, 111 SQL Server, 121 Oracle, 131 OLE DB, 141 any
                // other DbException, 201 anything else. The provider-specific catches come before
                // DbException because those exception types derive from it.
                errFlag = 101;
                errDesc = ex.Message;
            }
            catch (SqlException ex)
            {
                errFlag = 111;
                errDesc = ex.Message;
            }
            catch (OracleException ex)
            {
                errFlag = 121;
                errDesc = ex.Message;
            }
            catch (OleDbException ex)
            {
                errFlag = 131;
                errDesc = ex.Message;
            }
            catch (DbException ex)
            {
                errFlag = 141;
                errDesc = ex.Message;
            }
            catch (Exception ex)
            {
                errFlag = 201;
                errDesc = ex.Message;
            }

        }


        /*Open Access and SQL Server Database File Connection*/
        private void OpenDBConnection(connectDatabase platform, string connectString, string dbPath, ref byte errFlag, ref string errDesc)
        {
            // Builds a connection string around a database file path for ACCESS or SQLSERVER. The
            // checks run in order (blank string 1, blank path 2, ORACLE 3), and only the first
            // failing check is reported.
            errFlag = 0;
            errDesc = String.Empty;

            try
            {
                if (connectString.Trim() == "")
                {
                    errFlag = 1;
                    errDesc = "ConnectionString cannot be blank!";

                    
                }

                else if (dbPath.Trim() == "")
                {
                    errFlag = 2;
                    errDesc = "Database File path cannot be blank!";

                    
                }

                else if (platform == connectDatabase.ORACLE)
                {
                    errFlag = 3;
                    errDesc = "Database cannot be ORACLE!";

                    
                }

                else
                {
                    if (platform == connectDatabase.ACCESS)
                    {
                        // Example: dbPath data\shop.mdb and connectString Persist Security
                        // Info=False give Provider=Microsoft.Jet.Oledb.4.0;Data
                        // Source=data\shop.mdb;Persist Security Info=False. The path is inserted
                        // as given, without quoting.
                        connectionString = "Provider=Microsoft.Jet.Oledb.4.0;Data Source=" + dbPath + ";" + connectString;
                        dbConnetion = new OleDbConnection(connectionString);
                        dbConnetion.Open();

                    }
                    else if (platform == connectDatabase.SQLSERVER)
                    {
                        // The caller's string supplies the server and login settings, and
                        // AttachDbFilename names the file. Example: data\shop.mdf with Data
                        // Source=.;Integrated Security=True gives
                        // AttachDbFilename=data\shop.mdf;Data Source=.;Integrated Security=True.
                        connectionString = "AttachDbFilename=" + dbPath + ";" + connectString;
                        dbConnetion = new SqlConnection(connectionString);
                        dbConnetion.Open();

                    }

                    // As in the other overload, set only after Open has returned.
                    currentConnection = platform;
                }
            }
            catch (NullReferenceException ex)
            {
                errFlag = 101;
                errDesc = ex.Message;
            }
            catch (SqlException ex)
            {
                errFlag = 111;
                errDesc = ex.Message;
            }
            catch (OracleException ex)
            {
                errFlag = 121;
                errDesc = ex.Message;
            }
            catch (OleDbException ex)
            {
                errFlag = 131;
                errDesc = ex.Message;
            }
            catch (DbException ex)
            {
                errFlag = 141;
                errDesc = ex.Message;
            }
            catch (Exception ex)
            {
                errFlag = 201;
                errDesc = ex.Message;
            }
        }




        /*CloseDatabase Connection*/

        public void CloseDBConnection(ref byte errFlag, ref string errDesc)
        {
            // Closes and disposes the connection only when its state is Open. A connection that is
            // Closed or Broken is left as it is, and the call still returns 0. The field keeps its
            // reference after disposal.
            errFlag = 0;
            errDesc = "";

            try
            {
                if (dbConnetion != null)
                {
                    if (dbConnetion.State == ConnectionState.Open)
                    {
                        dbConnetion.Close();
                        dbConnetion.Dispose();
                    }
                }
            }
            catch (NullReferenceException ex)
            {
                errFlag = 101;
                errDesc = ex.Message;
            }
            catch (SqlException ex)
            {
                errFlag = 111;
                errDesc = ex.Message;
            }
            catch (OracleException ex)
            {
                errFlag = 121;
                errDesc = ex.Message;
            }
            catch (OleDbException ex)
            {
                errFlag = 131;
                errDesc = ex.Message;
            }
            catch (DbException ex)
            {
                errFlag = 141;
                errDesc = ex.Message;
            }
            catch (Exception ex)
            {
                errFlag = 201;
                errDesc = ex.Message;
            }

        }

        /// <summary>
        /// Called at the start of every operation. A Broken connection is closed first so that the
        /// Closed check below can reopen it. An Open connection is left untouched, and other states
        /// such as Connecting pass through unchanged. A null dbConnetion, as after a blank
        /// connection string, throws NullReferenceException on State, so every later operation
        /// returns 101.
        /// </summary>
        private void ReConnectDataBase(ref byte errFlag, ref string errDesc)
        {
            errFlag = 0;
            errDesc = "";

            try
            {

                if (dbConnetion.State == ConnectionState.Broken)
                {
                    dbConnetion.Close();
                }

                if (dbConnetion.State == ConnectionState.Closed)
                {
                    dbConnetion.Open();
                }

            }
            catch (NullReferenceException ex)
            {
                errFlag = 101;
                errDesc = ex.Message;
            }
            catch (SqlException ex)
            {
                errFlag = 111;
                errDesc = ex.Message;
            }
            catch (OracleException ex)
            {
                errFlag = 121;
                errDesc = ex.Message;
            }
            catch (OleDbException ex)
            {
                errFlag = 131;
                errDesc = ex.Message;
            }
            catch (DbException ex)
            {
                errFlag = 141;
                errDesc = ex.Message;
            }
            catch (Exception ex)
            {
                errFlag = 201;
                errDesc = ex.Message;
            }
        }

        /// <summary>
        /// Starts a transaction on the shared connection. If an earlier one is still pending it is
        /// committed first, so two calls do not nest: the work done under the first call is
        /// committed at the second.
        /// </summary>
        public void PRILERENBeginTrans(ref byte errFlag, ref string errDesc)
        {
            errFlag = 0;
            errDesc = "";

            try
            {

                // A connection failure stops here, before any pending transaction is committed.
                ReConnectDataBase(ref errFlag, ref errDesc);

                if (errFlag > 0)
                {
                    return;
                }

                // Commits the pending transaction before currentConnectionTrans is replaced, since
                // the field can hold only one transaction.
                if (prilerenBeginTransFlag == 1)
                {
                    PRILERENEndTrans(ref errFlag, ref errDesc);
                }

                if (errFlag > 0)
                {
                    return;
                }

                // ReadCommitted means statements inside the transaction see only data that other
                // transactions have committed.
                currentConnectionTrans = dbConnetion.BeginTransaction(IsolationLevel.ReadCommitted);
                // The transaction is attached to whatever dbCommand holds at this moment, if any.
                // Callers that build a new command afterwards must attach it again, as
                // RunSqlTransaction does.
                if (dbCommand != null)
                {
                    dbCommand.Transaction = currentConnectionTrans;
                }

                // Set only after BeginTransaction succeeded. If it throws, the flag keeps its
                // previous value.
                prilerenBeginTransFlag = 1;

            }
            catch (Exception ex)
            {
                // This method has a single catch, so any failure, including a provider exception,
                // is reported as 201.
                errFlag = 201;
                errDesc = ex.Message;
            }
        }

        /// <summary>
        /// Commits the transaction from PRILERENBeginTrans. With nothing pending, or no transaction
        /// object, it returns 0 without action, so a second call does nothing.
        /// </summary>
        public void PRILERENEndTrans(ref byte errFlag, ref string errDesc)
        {

            errFlag = 0;
            errDesc = "";

            try
            {
                if (prilerenBeginTransFlag <= 0)
                {
                    return;
                }

                if (currentConnectionTrans == null)
                {
                    return;
                }

                ReConnectDataBase(ref errFlag, ref errDesc);

                if (errFlag > 0)
                {
                    return;
                }

                currentConnectionTrans.Commit();

                // If Commit throws, this line is skipped and the flag stays 1. The next
                // PRILERENBeginTrans will then try this commit again before it starts a new
                // transaction.
                prilerenBeginTransFlag = 0;
            }
            catch (Exception ex)
            {
                errFlag = 201;
                errDesc = ex.Message;
            }
        }

        /// <summary>
        /// Rolls back the pending transaction. Like PRILERENEndTrans, it returns 0 without action
        /// when nothing is pending.
        /// </summary>
        public void PRILERENRollbackTrans(ref byte errFlag, ref string errDesc)
        {
            errFlag = 0;
            errDesc = "";

            try
            {

                if (prilerenBeginTransFlag <= 0)
                {
                    return;
                }

                if (currentConnectionTrans == null)
                {
                    return;
                }

                ReConnectDataBase(ref errFlag, ref errDesc);

                if (errFlag > 0)
                {
                    return;
                }

                currentConnectionTrans.Rollback();

                prilerenBeginTransFlag = 0;

            }
            catch (Exception ex)
            {
                // A transaction that the server has already ended cannot be rolled back; it is
                // no longer pending either, so a later BeginTrans does not try to commit it.
                prilerenBeginTransFlag = 0;
                errFlag = 201;
                errDesc = ex.Message;
            }
        }

        /// <summary>
        /// Turns logging on and makes sure today's file exists. The folder path is relative, so
        /// Debug_File is created under the process's current working directory.
        /// </summary>
        public void PrilerenStartDebug(ref Byte errFlag, ref string errDesc)
        {
            errFlag = 0;
            errDesc = "";

            try
            {

                string path = "Debug_File";

                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                debugFlag = 1;
                // ddMMM puts the day of month and the abbreviated month name into the file name.
                // All runs on one calendar day therefore share a file, the same name comes back
                // each year, and the month text follows the current culture.
                debugFileName = path + "\\AKSDATA." + System.DateTime.Now.ToString("ddMMM");
                debugFileName = debugFileName + ".TXT";

                if (!File.Exists(debugFileName))
                {
                    // Creating and closing a writer leaves an empty file, which AppendDebugRec
                    // later opens in append mode.
                    StreamWriter sw = new StreamWriter(debugFileName);
                    sw.Close();
                    sw.Dispose();
                }
            }
            catch (NullReferenceException ex)
            {
                // debugFlag was set to 1 before the file work, and each catch resets it to 0.
                // Logging thus stays on only when both folder and file could be prepared, and no
                // execute method then tries to write.
                debugFlag = 0;
                errFlag = 101;
                errDesc = ex.Message;
            }
            catch (AccessViolationException ex)
            {
                debugFlag = 0;
                errFlag = 161;
                errDesc = ex.Message;
            }
            catch (IOException ex)
            {
                debugFlag = 0;
                errFlag = 151;
                errDesc = ex.Message;
            }
            catch (Exception ex)
            {
                debugFlag = 0;
                errFlag = 201;
                errDesc = ex.Message;
            }
        }

        /// <summary>
        /// Writes one line per executed statement or procedure: a speed marker, elapsed whole
        /// seconds, start time, row count, formName and the SQL text, separated by |. It reports
        /// failures through the caller's own errFlag and errDesc, so a logging error replaces the
        /// caller's code 0 even though the statement itself ran.
        /// </summary>
        private void AppendDebugRec(string sqlString, DateTime startTime, int recsRead, string formName, ref byte errFlag, ref string errDesc)
        {
            errFlag = 0;
            errDesc = "";

            try
            {

                string outString;
                // Only the time of day is compared, and the cast truncates to whole seconds.
                // Example: start 10:00:00.0 and now 10:00:07.8 give 7.8, stored as 7. A run that
                // crosses midnight gives a negative value.
                int executeTime = (int)System.DateTime.Now.TimeOfDay.Subtract(startTime.TimeOfDay).TotalSeconds;

                // The true argument opens the file for appending, so each line goes to the end,
                // and the file is created if it is missing.
                StreamWriter sw = new StreamWriter(debugFileName, true);

                string execColor;

                execColor = " ";

                // The marker rises with duration: a space under 2 seconds, a dot for 2 to 4, a
                // plus for 5 to 14, an asterisk for 15 to 59 and a hash for 60 and over. Each
                // later test overrides the earlier one, so the 7 seconds above give a plus.
                if (executeTime >= 2)
                {
                    execColor = ".";
                }

                if (executeTime >= 5)
                {
                    execColor = "+";
                }

                if (executeTime >= 15)
                {
                    execColor = "*";
                }

                if (executeTime >= 60)
                {
                    execColor = "#";
                }

                // Example line: +|   7|10:00:00|    12|frmOrders|UPDATE ... The seconds are
                // right-aligned in 4 characters and the row count in 6, and longer values simply
                // widen the field.
                outString = execColor + "|" + executeTime.ToString().PadLeft(4) + "|" + startTime.ToString("HH:mm:ss") + "|" + recsRead.ToString().PadLeft(6) + "|" + formName + "|" + sqlString;

                sw.WriteLine(outString);
                sw.Close();
                sw.Dispose();

            }
            catch (NullReferenceException ex)
            {
                // Same codes as elsewhere, plus 161 for an access violation and 151 for an I/O
                // error such as a locked or missing folder.
                errFlag = 101;
                errDesc = ex.Message;
            }
            catch (AccessViolationException ex)
            {
                errFlag = 161;
                errDesc = ex.Message;
            }
            catch (IOException ex)
            {
                errFlag = 151;
                errDesc = ex.Message;
            }
            catch (Exception ex)
            {
                errFlag = 201;
                errDesc = ex.Message;
            }
        }

        /// <summary>
        /// Only clears debugFlag. debugFileName is kept, and PrilerenStartDebug computes it anew
        /// when logging is turned on again.
        /// </summary>
        public void PrilerenStopDebug(ref byte errFlag, ref string errDesc)
        {
            errFlag = 0;
            errDesc = "";

            try
            {

                debugFlag = 0;
            }
            catch (NullReferenceException ex)
            {
                errFlag = 101;
                errDesc = ex.Message;
            }
            catch (Exception ex)
            {
                errFlag = 201;
                errDesc = ex.Message;
            }

        }




        /// <summary>
        /// Runs one INSERT, UPDATE or DELETE and returns the ExecuteNonQuery count in rowAffected.
        /// The first six characters of the trimmed text, uppercased, choose the path: SELECT gives
        /// code 2, the three write verbs run, and anything else gives code 3. Example: "  update t
        /// set a=1" trims to text whose first six letters uppercase to UPDATE, so it runs.
        /// </summary>
        public void FireSql(string sqlString, ref int rowAffected, ref byte errFlag, ref string errDesc)
        {

            rowAffected = 0;
            errFlag = 0;
            errDesc = "";

            try
            {

                DateTime startTime;

                // A null sqlString throws NullReferenceException here and returns 101. Text that
                // is non-blank but shorter than six characters after trimming makes Substring
                // throw ArgumentOutOfRangeException, which returns 201.
                if (sqlString.Trim() != "")
                {
                    // Only the first six characters are compared, so a statement that begins with
                    // WITH or EXEC lands in the code 3 branch.
                    if (sqlString.Trim().Substring(0, 6).ToUpper() == "SELECT")
                    {
                        errFlag = 2;
                        errDesc = "Please provide a datatable for select statement!";

                        return;
                    }
                    else if (sqlString.Trim().Substring(0, 6).ToUpper() == "INSERT" || sqlString.Trim().Substring(0, 6).ToUpper() == "UPDATE" || sqlString.Trim().Substring(0, 6).ToUpper() == "DELETE")
                    {
                        ReConnectDataBase(ref errFlag, ref errDesc);

                        if (errFlag > 0)
                        {
                            return;
                        }

                        // A new command is built for each call. It does not carry a transaction
                        // started by PRILERENBeginTrans.
                        if (currentConnection == connectDatabase.ACCESS || currentConnection == connectDatabase.DSN)
                        {
                            // The command class is chosen to match the provider of dbConnetion.
                            // OleDbCommand serves both ACCESS and DSN because both are
                            // OleDbConnection objects.
                            dbCommand = new OleDbCommand();

                        }
                        else if (currentConnection == connectDatabase.SQLSERVER)
                        {
                            dbCommand = new SqlCommand();

                        }
                        else if (currentConnection == connectDatabase.ORACLE)
                        {
                            dbCommand = new OracleCommand();

                        }

                        dbCommand.CommandText = sqlString;
                        dbCommand.CommandType = CommandType.Text;
                        dbCommand.Connection = dbConnetion;

                        startTime = System.DateTime.Now;

                        // rowAffected is set before logging, so a caller still gets the count even
                        // if AppendDebugRec then sets an error code.
                        rowAffected = dbCommand.ExecuteNonQuery();

                        if (debugFlag >= 1)
                        {
                            AppendDebugRec(sqlString, startTime, rowAffected, "", ref errFlag, ref errDesc);
                        }


                    }
                    else
                    {
                        errFlag = 3;
                        errDesc = "Procedure should be called from FireProcedure function!";
                        
                        return;
                    }
                }
                else
                {
                    errFlag = 1;
                    errDesc = "Sql Query cannot be blank!";
                    
                    return;
                }
            }
            catch (NullReferenceException ex)
            {
                errFlag = 101;
                errDesc = ex.Message;
            }
            catch (SqlException ex)
            {
                errFlag = 111;
                errDesc = ex.Message;
            }
            catch (OracleException ex)
            {
                errFlag = 121;
                errDesc = ex.Message;
            }
            catch (OleDbException ex)
            {
                errFlag = 131;
                errDesc = ex.Message;
            }
            catch (DbException ex)
            {
                errFlag = 141;
                errDesc = ex.Message;
            }
            catch (Exception ex)
            {
                errFlag = 201;
                errDesc = ex.Message;
            }

        }

        /// <summary>
        /// Same flow as the first FireSql, with the entries of dbParam added to the command in
        /// array order before execution. The parameters are expected to be of the provider's own
        /// class, for example SqlParameter on a SQL Server connection. OLE DB matches parameters by
        /// position, so for ACCESS and DSN the array order must follow the ? markers in the text.
        /// </summary>
        public void FireSql(string sqlString, DbParameter[] dbParam, ref int rowAffected, ref byte errFlag, ref string errDesc)
        {
            rowAffected = 0;
            errFlag = 0;
            errDesc = "";

            try
            {

                DateTime startTime;

                if (sqlString.Trim() != "")
                {
                    if (sqlString.Trim().Substring(0, 6).ToUpper() == "SELECT")
                    {
                        errFlag = 2;
                        errDesc = "Please provide a datatable for select statement!";
                        
                        return;
                    }
                    else if (sqlString.Trim().Substring(0, 6).ToUpper() == "INSERT" || sqlString.Trim().Substring(0, 6).ToUpper() == "UPDATE" || sqlString.Trim().Substring(0, 6).ToUpper() == "DELETE")
                    {
                        ReConnectDataBase(ref errFlag, ref errDesc);

                        if (errFlag > 0)
                        {
                            return;
                        }

                        if (currentConnection == connectDatabase.ACCESS || currentConnection == connectDatabase.DSN)
                        {
                            dbCommand = new OleDbCommand();

                        }
                        else if (currentConnection == connectDatabase.SQLSERVER)
                        {
                            dbCommand = new SqlCommand();

                        }
                        else if (currentConnection == connectDatabase.ORACLE)
                        {
                            dbCommand = new OracleCommand();

                        }

                        dbCommand.CommandText = sqlString;
                        dbCommand.CommandType = CommandType.Text;

                        // A null dbParam throws NullReferenceException on Length and returns 101.
                        // An empty array adds nothing and the statement runs without parameters.
                        for (int parmCntr = 0; parmCntr < dbParam.Length; parmCntr++)
                        {
                            dbCommand.Parameters.Add(dbParam[parmCntr]);
                        }

                        dbCommand.Connection = dbConnetion;

                        startTime = System.DateTime.Now;

                        rowAffected = dbCommand.ExecuteNonQuery();

                        if (debugFlag >= 1)
                        {
                            AppendDebugRec(sqlString, startTime, rowAffected, "", ref errFlag, ref errDesc);
                        }


                    }
                    else
                    {
                        errFlag = 3;
                        errDesc = "Procedure should be called from FireProcedure function!";
                        return;
                    }
                }
                else
                {
                    errFlag = 1;
                    errDesc = "Sql Query cannot be blank!";
                    return;
                }
            }
            catch (NullReferenceException ex)
            {
                errFlag = 101;
                errDesc = ex.Message;
            }
            catch (SqlException ex)
            {
                errFlag = 111;
                errDesc = ex.Message;
            }
            catch (OracleException ex)
            {
                errFlag = 121;
                errDesc = ex.Message;
            }
            catch (OleDbException ex)
            {
                errFlag = 131;
                errDesc = ex.Message;
            }
            catch (DbException ex)
            {
                errFlag = 141;
                errDesc = ex.Message;
            }
            catch (Exception ex)
            {
                errFlag = 201;
                errDesc = ex.Message;
            }
        }

        /// <summary>
        /// Same as the first FireSql except that formName is written into the debug line, so logged
        /// statements can be told apart by that field.
        /// </summary>
        public void FireSql(string sqlString, ref int rowAffected, string formName, ref byte errFlag, ref string errDesc)
        {

            rowAffected = 0;
            errFlag = 0;
            errDesc = "";

            try
            {

                DateTime startTime;

                if (sqlString.Trim() != "")
                {
                    if (sqlString.Trim().Substring(0, 6).ToUpper() == "SELECT")
                    {
                        errFlag = 2;
                        errDesc = "Please provide a datatable for select statement!";
                        
                        return;
                    }
                    else if (sqlString.Trim().Substring(0, 6).ToUpper() == "INSERT" || sqlString.Trim().Substring(0, 6).ToUpper() == "UPDATE" || sqlString.Trim().Substring(0, 6).ToUpper() == "DELETE")
                    {
                        ReConnectDataBase(ref errFlag, ref errDesc);

                        if (errFlag > 0)
                        {
                            return;
                        }

                        if (currentConnection == connectDatabase.ACCESS || currentConnection == connectDatabase.DSN)
                        {
                            dbCommand = new OleDbCommand();

                        }
                        else if (currentConnection == connectDatabase.SQLSERVER)
                        {


                            dbCommand = new SqlCommand();

                        }
                        else if (currentConnection == connectDatabase.ORACLE)
                        {
                            dbCommand = new OracleCommand();

                        }

                        dbCommand.CommandText = sqlString;
                        dbCommand.CommandType = CommandType.Text;
                        dbCommand.Connection = dbConnetion;

                        startTime = System.DateTime.Now;

                        rowAffected = dbCommand.ExecuteNonQuery();

                        if (debugFlag >= 1)
                        {
                            AppendDebugRec(sqlString, startTime, rowAffected, formName, ref errFlag, ref errDesc);
                        }


                    }
                    else
                    {
                        errFlag = 3;
                        errDesc = "Procedure should be called from FireProcedure function!";
                        
                        return;
                    }
                }
                else
                {
                    errFlag = 1;
                    errDesc = "Sql Query cannot be blank!";
                    
                    return;
                }
            }
            catch (NullReferenceException ex)
            {
                errFlag = 101;
                errDesc = ex.Message;
            }
            catch (SqlException ex)
            {
                errFlag = 111;
                errDesc = ex.Message;
            }
            catch (OracleException ex)
            {
                errFlag = 121;
                errDesc = ex.Message;
            }
            catch (OleDbException ex)
            {
                errFlag = 131;
                errDesc = ex.Message;
            }
            catch (DbException ex)
            {
                errFlag = 141;
                errDesc = ex.Message;
            }
            catch (Exception ex)
            {
                errFlag = 201;
                errDesc = ex.Message;
            }

        }

        /// <summary>
        /// Reads rows. Only text whose first six characters are SELECT is accepted, and anything
        /// else returns code 2. The adapter's Fill adds the result rows to defTable, a table the
        /// caller supplies and keeps.
        /// </summary>
        public void FireSql(string sqlString, DataTable defTable, ref int rowAffected, ref byte errFlag, ref string errDesc)
        {

            rowAffected = 0;
            errFlag = 0;
            errDesc = "";

            try
            {

                DateTime startTime;

                if (sqlString.Trim() != "")
                {
                    if (sqlString.Trim().Substring(0, 6).ToUpper() == "SELECT")
                    {
                        ReConnectDataBase(ref errFlag, ref errDesc);

                        if (errFlag > 0)
                        {
                            return;
                        }

                        if (currentConnection == connectDatabase.ACCESS || currentConnection == connectDatabase.DSN)
                        {
                            dbCommand = new OleDbCommand();
                            dbAdapter = new OleDbDataAdapter();
                        }
                        else if (currentConnection == connectDatabase.SQLSERVER)
                        {
                            dbCommand = new SqlCommand();
                            dbAdapter = new SqlDataAdapter();
                        }
                        else if (currentConnection == connectDatabase.ORACLE)
                        {
                            dbCommand = new OracleCommand();
                            dbAdapter = new OracleDataAdapter();
                        }

                        dbCommand.CommandText = sqlString;
                        dbCommand.CommandType = CommandType.Text;
                        dbCommand.Connection = dbConnetion;

                        // The command becomes the adapter's SelectCommand. Fill leaves the
                        // connection open because ReConnectDataBase opened it beforehand.
                        dbAdapter.SelectCommand = dbCommand;

                        startTime = System.DateTime.Now;

                        // Fill adds to whatever defTable already holds, and on a table with a
                        // primary key it merges matching rows. The count below is the table's
                        // total after filling, so a table with 3 rows that receives 5 new ones
                        // reports 8. Pass an empty table to get the query's own row count.
                        dbAdapter.Fill(defTable);

                        rowAffected = defTable.Rows.Count;

                        if (debugFlag >= 1)
                        {
                            AppendDebugRec(sqlString, startTime, rowAffected, "", ref errFlag, ref errDesc);
                        }

                        
                    }
                    else
                    {
                        errFlag = 2;
                        errDesc = "Only select statement will fire from this function!";
                        
                        return;
                    }
                }
                else
                {
                    errFlag = 1;
                    errDesc = "Sql Query cannot be blank!";
                    
                    return;
                }
            }
            catch (NullReferenceException ex)
            {
                errFlag = 101;
                errDesc = ex.Message;
            }
            catch (SqlException ex)
            {
                errFlag = 111;
                errDesc = ex.Message;
            }
            catch (OracleException ex)
            {
                errFlag = 121;
                errDesc = ex.Message;
            }
            catch (OleDbException ex)
            {
                errFlag = 131;
                errDesc = ex.Message;
            }
            catch (DbException ex)
            {
                errFlag = 141;
                errDesc = ex.Message;
            }
            catch (Exception ex)
            {
                errFlag = 201;
                errDesc = ex.Message;
            }

        }

        /// <summary>
        /// Same as the previous overload, with formName passed on to the debug line.
        /// </summary>
        public void FireSql(string sqlString, DataTable defTable, ref int rowAffected, string formName, ref byte errFlag, ref string errDesc)
        {

            rowAffected = 0;
            errFlag = 0;
            errDesc = "";

            try
            {

                DateTime startTime;

                if (sqlString.Trim() != "")
                {
                    if (sqlString.Trim().Substring(0, 6).ToUpper() == "SELECT")
                    {
                        ReConnectDataBase(ref errFlag, ref errDesc);

                        if (errFlag > 0)
                        {
                            return;
                        }

                        if (currentConnection == connectDatabase.ACCESS || currentConnection == connectDatabase.DSN)
                        {
                            dbCommand = new OleDbCommand();
                            dbAdapter = new OleDbDataAdapter();
                        }
                        else if (currentConnection == connectDatabase.SQLSERVER)
                        {
                            dbCommand = new SqlCommand();
                            dbAdapter = new SqlDataAdapter();
                        }
                        else if (currentConnection == connectDatabase.ORACLE)
                        {
                            dbCommand = new OracleCommand();
                            dbAdapter = new OracleDataAdapter();
                        }

                        dbCommand.CommandText = sqlString;
                        dbCommand.CommandType = CommandType.Text;
                        dbCommand.Connection = dbConnetion;

                        dbAdapter.SelectCommand = dbCommand;

                        startTime = System.DateTime.Now;

                        dbAdapter.Fill(defTable);

                        rowAffected = defTable.Rows.Count;

                        if (debugFlag >= 1)
                        {
                            AppendDebugRec(sqlString, startTime, rowAffected, formName, ref errFlag, ref errDesc);
                        }

                        
                    }
                    else
                    {
                        errFlag = 2;
                        errDesc = "Only select statement will fire from this function!";
                        
                        return;
                    }
                }
                else
                {
                    errFlag = 1;
                    errDesc = "Sql Query cannot be blank!";
                    
                    return;
                }
            }
            catch (NullReferenceException ex)
            {
                errFlag = 101;
                errDesc = ex.Message;
            }
            catch (SqlException ex)
            {
                errFlag = 111;
                errDesc = ex.Message;
            }
            catch (OracleException ex)
            {
                errFlag = 121;
                errDesc = ex.Message;
            }
            catch (OleDbException ex)
            {
                errFlag = 131;
                errDesc = ex.Message;
            }
            catch (DbException ex)
            {
                errFlag = 141;
                errDesc = ex.Message;
            }
            catch (Exception ex)
            {
                errFlag = 201;
                errDesc = ex.Message;
            }
        }






        /// <summary>
        /// Runs the statements in psql, in array order, inside one transaction. It revives the
        /// connection, builds a fresh command, starts the transaction through PRILERENBeginTrans,
        /// executes each non-blank entry with ExecuteNonQuery, then commits through
        /// PRILERENEndTrans. Entries get no first-word test as in FireSql, so any text the provider
        /// accepts is executed.
        /// </summary>
        public void RunSqlTransaction(String[] psql, ref byte errFlag, ref string errDesc)
        {
            errFlag = 0;
            errDesc = "";

            try
            {
                ReConnectDataBase(ref errFlag, ref errDesc);

                if (errFlag > 0)
                {
                    return;
                }

                // The command is created before the transaction begins, so PRILERENBeginTrans
                // attaches the transaction to this command.
                if (currentConnection == connectDatabase.ACCESS || currentConnection == connectDatabase.DSN)
                {
                    dbCommand = new OleDbCommand();

                }
                else if (currentConnection == connectDatabase.SQLSERVER)
                {
                    dbCommand = new SqlCommand();

                }
                else if (currentConnection == connectDatabase.ORACLE)
                {
                    dbCommand = new OracleCommand();

                }

                // If an earlier transaction is still pending, PRILERENBeginTrans commits it here,
                // before this batch starts.
                PRILERENBeginTrans(ref errFlag, ref errDesc);

                if (errFlag > 0)
                {
                    return;
                }

                DateTime startTime;

                int rowAffected = 0;

                for (int cntr = 0; cntr < psql.Length; cntr++)
                {
                    // Blank and whitespace-only entries are skipped. A null entry throws
                    // NullReferenceException, which rolls back and returns 101. An empty array
                    // commits an empty transaction and returns 0.
                    if (psql[cntr].Trim() != "")
                    {
                        dbCommand.CommandText = psql[cntr];
                        dbCommand.CommandType = CommandType.Text;
                        dbCommand.Connection = dbConnetion;

                        // Sets the transaction again for every statement, so while the flag is 1
                        // and a transaction object exists, each statement joins the batch's
                        // transaction.
                        if (prilerenBeginTransFlag == 1 && currentConnectionTrans != null)
                        {
                            dbCommand.Transaction = currentConnectionTrans;
                        }

                        startTime = System.DateTime.Now;

                        // The count serves only the debug line. If logging fails, errFlag is set
                        // but the loop goes on, and PRILERENEndTrans resets the code to 0 when the
                        // commit succeeds.
                        rowAffected = dbCommand.ExecuteNonQuery();

                        if (debugFlag >= 1)
                        {
                            AppendDebugRec(psql[cntr], startTime, rowAffected, "", ref errFlag, ref errDesc);
                        }
                    }
                }

                // A failed commit is caught inside PRILERENEndTrans and returned as 201; no
                // rollback follows it here.
                PRILERENEndTrans(ref errFlag, ref errDesc);

            }
            catch (NullReferenceException ex)
            {
                // The rollback runs first, then its own code and text are overwritten. The caller
                // therefore sees the error of the statement that failed, not the result of the
                // rollback. Example: a SqlException from the third statement undoes the first two
                // and returns 111.
                PRILERENRollbackTrans(ref errFlag, ref errDesc);
                errFlag = 101;
                errDesc = ex.Message;
            }
            catch (SqlException ex)
            {
                PRILERENRollbackTrans(ref errFlag, ref errDesc);
                errFlag = 111;
                errDesc = ex.Message;
            }
            catch (OracleException ex)
            {
                PRILERENRollbackTrans(ref errFlag, ref errDesc);
                errFlag = 121;
                errDesc = ex.Message;
            }
            catch (OleDbException ex)
            {
                PRILERENRollbackTrans(ref errFlag, ref errDesc);
                errFlag = 131;
                errDesc = ex.Message;
            }
            catch (DbException ex)
            {
                PRILERENRollbackTrans(ref errFlag, ref errDesc);
                errFlag = 141;
                errDesc = ex.Message;
            }
            catch (Exception ex)
            {
                PRILERENRollbackTrans(ref errFlag, ref errDesc);
                errFlag = 201;
                errDesc = ex.Message;
            }
        }

        /// <summary>
        /// Same as the first RunSqlTransaction, with formName written into each debug line.
        /// </summary>
        public void RunSqlTransaction(String[] psql, string formName, ref byte errFlag, ref string errDesc)
        {
            errFlag = 0;
            errDesc = "";

            try
            {
                ReConnectDataBase(ref errFlag, ref errDesc);

                if (errFlag > 0)
                {
                    return;
                }

                if (currentConnection == connectDatabase.ACCESS || currentConnection == connectDatabase.DSN)
                {
                    dbCommand = new OleDbCommand();

                }
                else if (currentConnection == connectDatabase.SQLSERVER)
                {
                    dbCommand = new SqlCommand();

                }
                else if (currentConnection == connectDatabase.ORACLE)
                {
                    dbCommand = new OracleCommand();

                }

                PRILERENBeginTrans(ref errFlag, ref errDesc);

                if (errFlag > 0)
                {
                    return;
                }

                DateTime startTime;

                int rowAffected = 0;

                for (int cntr = 0; cntr < psql.Length; cntr++)
                {
                    if (psql[cntr].Trim() != "")
                    {
                        dbCommand.CommandText = psql[cntr];
                        dbCommand.CommandType = CommandType.Text;
                        dbCommand.Connection = dbConnetion;

                        if (prilerenBeginTransFlag == 1 && currentConnectionTrans != null)
                        {
                            dbCommand.Transaction = currentConnectionTrans;
                        }

                        startTime = System.DateTime.Now;

                        rowAffected = dbCommand.ExecuteNonQuery();

                        if (debugFlag >= 1)
                        {
                            AppendDebugRec(psql[cntr], startTime, rowAffected, formName, ref errFlag, ref errDesc);
                        }
                    }
                }

                PRILERENEndTrans(ref errFlag, ref errDesc);

            }
            catch (NullReferenceException ex)
            {
                PRILERENRollbackTrans(ref errFlag, ref errDesc);
                errFlag = 101;
                errDesc = ex.Message;
            }
            catch (SqlException ex)
            {
                PRILERENRollbackTrans(ref errFlag, ref errDesc);
                errFlag = 111;
                errDesc = ex.Message;
            }
            catch (OracleException ex)
            {
                PRILERENRollbackTrans(ref errFlag, ref errDesc);
                errFlag = 121;
                errDesc = ex.Message;
            }
            catch (OleDbException ex)
            {
                PRILERENRollbackTrans(ref errFlag, ref errDesc);
                errFlag = 131;
                errDesc = ex.Message;
            }
            catch (DbException ex)
            {
                PRILERENRollbackTrans(ref errFlag, ref errDesc);
                errFlag = 141;
                errDesc = ex.Message;
            }
            catch (Exception ex)
            {
                PRILERENRollbackTrans(ref errFlag, ref errDesc);
                errFlag = 201;
                errDesc = ex.Message;
            }
        }

        /// <summary>
        /// Calls a stored procedure by name and returns the ExecuteNonQuery count. Providers report
        /// -1 when the procedure returns no insert, update or delete count. The caller's parameter
        /// objects themselves go into the command, so output and return-value parameters in dbParam
        /// hold their values after the call. dbParam cannot be null; pass an empty array for a
        /// procedure without parameters.
        /// </summary>
        public void FireProcedure(string procedureName, DbParameter[] dbParam, ref int rowAffected, ref byte errFlag, ref string errDesc)
        {
            rowAffected = 0;
            errFlag = 0;
            errDesc = "";

            try
            {

                DateTime startTime;

                // Only blankness of the name is checked, with no first-word test as in FireSql. A
                // null name gives 101.
                if (procedureName.Trim() != "")
                {
                    ReConnectDataBase(ref errFlag, ref errDesc);

                    if (errFlag > 0)
                    {
                        return;
                    }

                    if (currentConnection == connectDatabase.ACCESS || currentConnection == connectDatabase.DSN)
                    {

                        dbCommand = new OleDbCommand();

                    }
                    else if (currentConnection == connectDatabase.SQLSERVER)
                    {


                        dbCommand = new SqlCommand();
                    }
                    else if (currentConnection == connectDatabase.ORACLE)
                    {

                        dbCommand = new OracleCommand();

                    }

                    dbCommand.CommandText = procedureName;
                    dbCommand.CommandType = CommandType.StoredProcedure;

                    for (int parmCntr = 0; parmCntr < dbParam.Length; parmCntr++)
                    {
                        dbCommand.Parameters.Add(dbParam[parmCntr]);
                    }

                    dbCommand.Connection = dbConnetion;

                    startTime = System.DateTime.Now;

                    rowAffected = dbCommand.ExecuteNonQuery();

                    if (debugFlag >= 1)
                    {
                        AppendDebugRec(procedureName, startTime, rowAffected, "", ref errFlag, ref errDesc);
                    }
                }
                else
                {
                    errFlag = 1;
                    errDesc = "Procedure name cannot be blank!";
                    return;
                }


            }
            catch (NullReferenceException ex)
            {
                errFlag = 101;
                errDesc = ex.Message;
            }
            catch (SqlException ex)
            {
                errFlag = 111;
                errDesc = ex.Message;
            }
            catch (OracleException ex)
            {
                errFlag = 121;
                errDesc = ex.Message;
            }
            catch (OleDbException ex)
            {
                errFlag = 131;
                errDesc = ex.Message;
            }
            catch (DbException ex)
            {
                errFlag = 141;
                errDesc = ex.Message;
            }
            catch (Exception ex)
            {
                errFlag = 201;
                errDesc = ex.Message;
            }

        }

        /// <summary>
        /// Same as the first FireProcedure, with formName written into the debug line.
        /// </summary>
        public void FireProcedure(string procedureName, DbParameter[] dbParam, ref int rowAffected, string formName, ref byte errFlag, ref string errDesc)
        {
            rowAffected = 0;
            errFlag = 0;
            errDesc = "";

            try
            {

                DateTime startTime;

                if (procedureName.Trim() != "")
                {
                    ReConnectDataBase(ref errFlag, ref errDesc);

                    if (errFlag > 0)
                    {
                        return;
                    }

                    if (currentConnection == connectDatabase.ACCESS || currentConnection == connectDatabase.DSN)
                    {

                        dbCommand = new OleDbCommand();

                    }
                    else if (currentConnection == connectDatabase.SQLSERVER)
                    {


                        dbCommand = new SqlCommand();
                    }
                    else if (currentConnection == connectDatabase.ORACLE)
                    {

                        dbCommand = new OracleCommand();

                    }

                    dbCommand.CommandText = procedureName;
                    dbCommand.CommandType = CommandType.StoredProcedure;

                    for (int parmCntr = 0; parmCntr < dbParam.Length; parmCntr++)
                    {
                        dbCommand.Parameters.Add(dbParam[parmCntr]);
                    }

                    dbCommand.Connection = dbConnetion;

                    startTime = System.DateTime.Now;

                    rowAffected = dbCommand.ExecuteNonQuery();

                    if (debugFlag >= 1)
                    {
                        AppendDebugRec(procedureName, startTime, rowAffected, formName, ref errFlag, ref errDesc);
                    }

                }
                else
                {
                    errFlag = 1;
                    errDesc = "Procedure name cannot be blank!";
                    return;
                }
            }
            catch (NullReferenceException ex)
            {
                errFlag = 101;
                errDesc = ex.Message;
            }
            catch (SqlException ex)
            {
                errFlag = 111;
                errDesc = ex.Message;
            }
            catch (OracleException ex)
            {
                errFlag = 121;
                errDesc = ex.Message;
            }
            catch (OleDbException ex)
            {
                errFlag = 131;
                errDesc = ex.Message;
            }
            catch (DbException ex)
            {
                errFlag = 141;
                errDesc = ex.Message;
            }
            catch (Exception ex)
            {
                errFlag = 201;
                errDesc = ex.Message;
            }

        }

        /// <summary>
        /// Calls a stored procedure as a query. The command becomes the adapter's SelectCommand,
        /// and Fill adds the procedure's result rows to defTable.
        /// </summary>
        public void FireProcedure(string procedureName, DbParameter[] dbParam, DataTable defTable, ref int rowAffected, ref byte errFlag, ref string errDesc)
        {
            rowAffected = 0;
            errFlag = 0;
            errDesc = "";

            try
            {

                DateTime startTime;

                if (procedureName.Trim() != "")
                {
                    ReConnectDataBase(ref errFlag, ref errDesc);

                    if (errFlag > 0)
                    {
                        return;
                    }

                    if (currentConnection == connectDatabase.ACCESS || currentConnection == connectDatabase.DSN)
                    {
                        dbCommand = new OleDbCommand();
                        dbAdapter = new OleDbDataAdapter();
                    }
                    else if (currentConnection == connectDatabase.SQLSERVER)
                    {
                        dbCommand = new SqlCommand();
                        dbAdapter = new SqlDataAdapter();
                    }
                    else if (currentConnection == connectDatabase.ORACLE)
                    {
                        dbCommand = new OracleCommand();
                        dbAdapter = new OracleDataAdapter();
                    }

                    dbCommand.CommandText = procedureName;
                    dbCommand.CommandType = CommandType.StoredProcedure;

                    for (int parmCntr = 0; parmCntr < dbParam.Length; parmCntr++)
                    {
                        dbCommand.Parameters.Add(dbParam[parmCntr]);
                    }

                    dbCommand.Connection = dbConnetion;

                    dbAdapter.SelectCommand = dbCommand;

                    startTime = System.DateTime.Now;

                    dbAdapter.Fill(defTable);

                    // Counted after Fill, so it includes any rows defTable already held before the
                    // call, as in the DataTable form of FireSql.
                    rowAffected = defTable.Rows.Count;

                    if (debugFlag >= 1)
                    {
                        AppendDebugRec(procedureName, startTime, rowAffected, "", ref errFlag, ref errDesc);
                    }
                }
                else
                {
                    errFlag = 1;
                    errDesc = "Procedure name cannot be blank!";
                    return;
                }
            }
            catch (NullReferenceException ex)
            {
                errFlag = 101;
                errDesc = ex.Message;
            }
            catch (SqlException ex)
            {
                errFlag = 111;
                errDesc = ex.Message;
            }
            catch (OracleException ex)
            {
                errFlag = 121;
                errDesc = ex.Message;
            }
            catch (OleDbException ex)
            {
                errFlag = 131;
                errDesc = ex.Message;
            }
            catch (DbException ex)
            {
                errFlag = 141;
                errDesc = ex.Message;
            }
            catch (Exception ex)
            {
                errFlag = 201;
                errDesc = ex.Message;
            }

        }

        /// <summary>
        /// Same as the previous FireProcedure, with formName written into the debug line.
        /// </summary>
        public void FireProcedure(string procedureName, DbParameter[] dbParam, DataTable defTable, ref int rowAffected, string formName, ref byte errFlag, ref string errDesc)
        {
            rowAffected = 0;
            errFlag = 0;
            errDesc = "";

            try
            {

                DateTime startTime;

                if (procedureName.Trim() != "")
                {
                    ReConnectDataBase(ref errFlag, ref errDesc);

                    if (errFlag > 0)
                    {
                        return;
                    }

                    if (currentConnection == connectDatabase.ACCESS || currentConnection == connectDatabase.DSN)
                    {
                        dbCommand = new OleDbCommand();
                        dbAdapter = new OleDbDataAdapter();
                    }
                    else if (currentConnection == connectDatabase.SQLSERVER)
                    {
                        dbCommand = new SqlCommand();
                        dbAdapter = new SqlDataAdapter();
                    }
                    else if (currentConnection == connectDatabase.ORACLE)
                    {
                        dbCommand = new OracleCommand();
                        dbAdapter = new OracleDataAdapter();
                    }

                    dbCommand.CommandText = procedureName;
                    dbCommand.CommandType = CommandType.StoredProcedure;

                    for (int parmCntr = 0; parmCntr < dbParam.Length; parmCntr++)
                    {
                        dbCommand.Parameters.Add(dbParam[parmCntr]);
                    }

                    dbCommand.Connection = dbConnetion;

                    dbAdapter.SelectCommand = dbCommand;

                    startTime = System.DateTime.Now;

                    dbAdapter.Fill(defTable);

                    rowAffected = defTable.Rows.Count;

                    if (debugFlag >= 1)
                    {
                        AppendDebugRec(procedureName, startTime, rowAffected, formName, ref errFlag, ref errDesc);
                    }
                }
                else
                {
                    errFlag = 1;
                    errDesc = "Procedure name cannot be blank!";
                    return;
                }
            }
            catch (NullReferenceException ex)
            {
                errFlag = 101;
                errDesc = ex.Message;
            }
            catch (SqlException ex)
            {
                errFlag = 111;
                errDesc = ex.Message;
            }
            catch (OracleException ex)
            {
                errFlag = 121;
                errDesc = ex.Message;
            }
            catch (OleDbException ex)
            {
                errFlag = 131;
                errDesc = ex.Message;
            }
            catch (DbException ex)
            {
                errFlag = 141;
                errDesc = ex.Message;
            }
            catch (Exception ex)
            {
                errFlag = 201;
                errDesc = ex.Message;
            }

        }
    }

    }
