/*
 * Wraps database and web-API access for the kiosk behind one class, and most of its methods report
 * failures through ref errFlag/errDesc pairs, where 0 means success. The constructors open a
 * MariaDB connection through OpenDBConnection. FireSql_Off, FireSqlN and the PRILEREN transaction
 * methods then share that connection as mariadb_conn; ReConnectDataBase reopens it before each
 * FireSqlN, and CloseDBConnection tears it down. FireSql_On instead wraps the SQL in a JSON body
 * and posts it through getDatSet to a base address that GetAPIURL reads from a text file, then
 * unpacks the returned status and rows. Two separate debug logs exist: FireSql_Off writes through
 * debug_flag/debug_file_name, and FireSqlN writes through debugFlag/debugFileName, which
 * PrilerenStartDebug sets up.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using RALBERO;
using Conevrt_JSON;
using MySql.Data.MySqlClient;

namespace KIOSK.DAL
{
    /// <summary>
    /// Each query call overwrites the shared command, adapter and startTime fields, so two calls
    /// running on one instance at the same time can affect each other's state.
    /// </summary>
    public class syscls
    {
        // The database platform used
        public enum connectDatabase
        {
            /// <summary>
            /// OpenDBConnection accepts only ORACLE_CLIENT and MariaDB and gives errFlag 11 for
            /// every other value; ConvertQueryAccToDB compares against these values in their int
            /// form.
            /// </summary>
            ACCESS,
            SQLSERVER,
            ORACLE_CLIENT,//using oracle client
            DSN,
            ODBC,
            ORACLE_MICROSOFT,//using om (microsoft) provider
            MySQL_DOTNET_655,
            MariaDB,
        }
        
        #region Variable/Field Declaration
        int Online_Lan_flag = 1;
        private connectDatabase currentConnection;
        string connectionString;
        System.Data.Common.DbConnection dbConnetion;
        System.Data.Common.DbDataAdapter dbAdapter;
        System.Data.Common.DbCommand dbCommand;
        System.Data.Common.DbTransaction currentConnectionTrans;
        /// <summary>
        /// debugFileName and debugFlag are set by PrilerenStartDebug and read by FireSqlN and the
        /// error-reporting AppendDebugRec overload; they are separate from debug_file_name and
        /// debug_flag below.
        /// </summary>
        private string debugFileName;
        byte debugFlag, errorFlag;
        string errorDesc;
        /// <summary>
        /// Set by OpenDBConnection only after a successful open, and forced to MariaDB by
        /// FireSql_Off; every close, reconnect, transaction and query branch keys on it.
        /// </summary>
        connectDatabase current_db_platform;
        /// <summary>
        /// The live MariaDB connection: null before a successful MariaDB open and after
        /// CloseDBConnection, and in the null case ReConnectDataBase returns errFlag 19.
        /// </summary>
        MySqlConnection mariadb_conn;
        MySqlDataAdapter mariadb_adapter;
        /// <summary>
        /// FireSql_Off replaces mariadb_command and mariadb_adapter on every call;
        /// PRILERENBeginTrans attaches its transaction to whichever command is current, and the
        /// finalizer disposes the last ones.
        /// </summary>
        MySqlCommand mariadb_command;
        MySqlTransaction mariadb_current_transaction;

        /// <summary>
        /// debug_flag comes from the constructor and gates FireSql_Off's logging; PrilerenStopDebug
        /// and a failed write in the four-argument AppendDebugRec clear it.
        /// </summary>
        string user_err_desc, debug_file_name;
        /// <summary>
        /// prilerenBeginTransFlag is 1 while a transaction started by PRILERENBeginTrans is open;
        /// the End and Rollback methods do nothing unless it is above 0.
        /// </summary>
        byte prilerenBeginTransFlag, user_err_flag, debug_flag;
        /// <summary>
        /// Stamped by FireSql_Off just before execution so the debug line can report elapsed
        /// seconds.
        /// </summary>
        DateTime startTime;
        #endregion

        #region Constructors & Destructors
        /// <summary>
        /// The ref parameters user_err_flag and user_err_desc shadow the fields of the same names,
        /// so the open result goes back to the caller and the fields stay untouched; a returned
        /// flag of 0 means the open succeeded.
        /// </summary>
        public syscls(connectDatabase db_platform, string connectString, byte user_debug_flag, ref byte user_err_flag, ref string user_err_desc)
        {
            debug_flag = user_debug_flag;
            OpenDBConnection(db_platform, connectString, ref user_err_flag, ref user_err_desc);
        }
        public syscls(connectDatabase db_platform, string connectString, string dbPath, byte user_debug_flag, ref byte user_err_flag, ref string user_err_desc)
        {
            debug_flag = user_debug_flag;
            OpenDBConnection(db_platform, connectString, dbPath, ref user_err_flag, ref user_err_desc);
        }
        /// <summary>
        /// Runs on the finalizer thread at a time the garbage collector picks. It closes only
        /// dbConnetion via CloseDBConnectionn and disposes the last MariaDB command and adapter;
        /// mariadb_conn is closed only through CloseDBConnection.
        /// </summary>
        ~syscls()
        {
            CloseDBConnectionn(ref user_err_flag, ref user_err_desc);

            if (mariadb_command != null)
            {
                mariadb_command.Dispose();
            }
            if (mariadb_adapter != null)
            {
                mariadb_adapter.Dispose();
            }
        }
        #endregion

        #region Functions for DB Open or Close
        private void OpenDBConnection(connectDatabase db_platform, string connectString, ref byte errFlag, ref string errDesc)
        {
            OpenDBConnection(db_platform, connectString, "", ref errFlag, ref errDesc);
        }
        /// <summary>
        /// Normalises the connection string and, for MariaDB, opens mariadb_conn. Codes: 1 for a
        /// blank string, 11 for an unsupported platform, 101 for any exception, 0 for success.
        /// </summary>
        private void OpenDBConnection(connectDatabase db_platform, string connectString, string dbPath, ref byte errFlag, ref string errDesc)
        {
            try
            {

                // A null connectString throws here and is reported as errFlag 101 by the catch.
                if (connectString.Trim() == "")
                {
                    errFlag = 1;
                    errDesc = "Connection String cannot be blank!";
                    return;
                }

                string tmpStr;
                // Appends a terminating ';' if absent so the timeout can be added as its own pair,
                // e.g. Server=h;Database=d becomes Server=h;Database=d;Connection Timeout=120;.
                tmpStr = connectString.Trim();
                if (tmpStr.Substring(tmpStr.Length - 1, 1) != ";")
                    tmpStr = tmpStr + ";";
                errFlag = 0;
                errDesc = "";
                // ORACLE_CLIENT only gets the timeout appended: no connection object is created,
                // yet current_db_platform is still set to it below.
                if (db_platform == connectDatabase.ORACLE_CLIENT)
                {
                    tmpStr = tmpStr + "Connection Timeout=120;";
                }
                else if (db_platform == connectDatabase.MariaDB)
                {
                    tmpStr = tmpStr + "Connection Timeout=120;";
                    // A freshly constructed MySqlConnection is Closed, so the close and wait steps
                    // below do not fire for it and control reaches Open, which throws if the
                    // server cannot be reached or rejects the login.
                    mariadb_conn = new MySqlConnection(tmpStr);
                    if (mariadb_conn.State == ConnectionState.Open)
                    {
                        mariadb_conn.Close();
                    }
                    while (mariadb_conn.State == ConnectionState.Connecting)
                    {
                        System.Threading.Thread.Sleep(2000);

                    }
                    if (mariadb_conn.State != ConnectionState.Open)
                    {
                        mariadb_conn.Close();
                    }
                    while (mariadb_conn.State == ConnectionState.Connecting)
                    {
                        System.Threading.Thread.Sleep(2000);

                    }

                    if (mariadb_conn.State == ConnectionState.Closed)
                    {
                        mariadb_conn.Open();
                    }
                }
                else
                {
                    errFlag = 11;
                    errDesc = "Unexpected Database Platform!";
                    return;
                }

                // Recorded only on success, so a failed open leaves the platform as it was.
                current_db_platform = db_platform;

                return;
            }
            catch (Exception e)
            {
                // The exception message is discarded, so callers see only this fixed text.
                errFlag = 101;
                errDesc = "Unexpected Database Open Error";
                return;
            }

            finally
            {

            }
        }
        /// <summary>
        /// Closes and disposes mariadb_conn and sets it to null. Later ReConnectDataBase calls then
        /// report errFlag 19 instead of reopening, and since OpenDBConnection is private and called
        /// only from the constructors, reconnecting needs a new instance.
        /// </summary>
        public void CloseDBConnection(ref byte errFlag, ref string errDesc)
        {

            try
            {
                errFlag = 0;
                errDesc = "";

                if (current_db_platform == connectDatabase.MariaDB)
                {
                    if (mariadb_conn != null)
                    {
                        if (mariadb_conn.State != ConnectionState.Closed)
                            mariadb_conn.Close();

                        mariadb_conn.Dispose();
                        mariadb_conn = null;
                    }
                    return;
                }
                return;
            }
            catch (Exception e)
            {
                errFlag = 201;
                errDesc = e.Message;
                return;
            }
            finally
            {
            }

        }
        /// <summary>
        /// Acts on dbConnetion only, and only when it is Open.
        /// </summary>
        public void CloseDBConnectionn(ref byte errFlag, ref string errDesc)
        {
            errFlag = 0;
            errDesc = "";
            try
            {

                if (dbConnetion != null && dbConnetion.State == System.Data.ConnectionState.Open)
                {
                    dbConnetion.Close();
                    dbConnetion.Dispose();
                }


            }
            catch (NullReferenceException nullEx)
            {
                // MySqlException is caught before DbException because it derives from it, and a
                // base-class catch placed first would not compile. Codes: 101 null reference, 111
                // MySQL, 141 other provider errors, 201 anything else.
                errFlag = 101;
                errDesc = nullEx.Message;
            }
            catch (MySqlException myEx)
            {
                errFlag = 111;
                errDesc = myEx.Message;
            }
            catch (System.Data.Common.DbException dbEx)
            {
                errFlag = 141;
                errDesc = dbEx.Message;
            }
            catch (Exception e)
            {
                errFlag = 201;
                errDesc = e.Message;
            }
            finally
            {

            }


        }
        /// <summary>
        /// An Open connection returns at once, a Broken one is closed then reopened, and a Closed
        /// one is reopened; any other state, such as Connecting, falls through with errFlag 0.
        /// Codes: 19 when the connection is null, 99 plus the exception text when reopening fails.
        /// </summary>
        private void ReConnectDataBase(ref byte errFlag, ref string errDesc)
        {
            try
            {
                errFlag = 0;
                errDesc = "";
                if (current_db_platform == connectDatabase.MariaDB)
                {
                    if (mariadb_conn != null)
                    {
                        if (mariadb_conn.State == ConnectionState.Open)
                        {
                            return;
                        }
                        else
                        {
                            if (mariadb_conn.State == ConnectionState.Broken)
                                mariadb_conn.Close();

                            if (mariadb_conn.State == ConnectionState.Closed)
                                mariadb_conn.Open();
                        }
                    }
                    else
                    {
                        errFlag = 19;
                        errDesc = "Reconnect Unsuccessful!";
                        return;
                    }
                }
                else if (current_db_platform == connectDatabase.ORACLE_CLIENT)
                {
                }
                return;
            }
            catch (Exception eR)
            {
                errFlag = 99;
                errDesc = "Reconnect Unsuccessful!" + eR.Message;
                return;
            }
        }
        #endregion

        #region Functions for Transaction
        /// <summary>
        /// Commits any transaction this instance already has open, then starts a ReadCommitted one
        /// on mariadb_conn, so a second Begin ends the first rather than nesting. Nothing here
        /// catches, so a null mariadb_conn throws to the caller. The flag is set to 1 even on
        /// platforms where no transaction object is created.
        /// </summary>
        public void PRILERENBeginTrans()
        {
            byte errFlag = 0;
            string errDesc = "";
            //If transacction is already in progress permit another transaction
            if (prilerenBeginTransFlag == 1) PRILERENEndTrans();


            if (current_db_platform == connectDatabase.MariaDB)
            {
                mariadb_current_transaction = null;
                mariadb_current_transaction = mariadb_conn.BeginTransaction(IsolationLevel.ReadCommitted);
                // Only the command existing at this moment gets the transaction assigned here.
                if (mariadb_command != null)
                    mariadb_command.Transaction = mariadb_current_transaction;
            }
            prilerenBeginTransFlag = 1;
        }
        /// <summary>
        /// Commit is not wrapped in a try, so a failure propagates to the caller and the flag stays
        /// 1.
        /// </summary>
        public void PRILERENEndTrans()
        {

            if (prilerenBeginTransFlag <= 0) return;


            if (current_db_platform == connectDatabase.MariaDB)
                mariadb_current_transaction.Commit();

            prilerenBeginTransFlag = 0;
        }
        /// <summary>
        /// Rolls back instead of committing, under the same flag rule as PRILERENEndTrans.
        /// </summary>
        public void PRILERENRollbackTrans()
        {
            if (prilerenBeginTransFlag <= 0) return;


            if (current_db_platform == connectDatabase.MariaDB)
                mariadb_current_transaction.Rollback();

            prilerenBeginTransFlag = 0;
        }
        #endregion

        #region Functions for Debug
        /// <summary>
        /// Creates Debug_File under the process's current directory and an empty log file named
        /// AKSDATA plus ddMMM plus .TXT. ddMMM is the two-digit day followed by the current
        /// culture's month abbreviation, so there is one file per day name, and the same day in a
        /// later year reuses it.
        /// </summary>
        public void PrilerenStartDebug(ref byte errFlag, ref string errDesc)
        {
            errFlag = 0;
            errDesc = "";
            try
            {
                string debugFolder = "Debug_File";
                if (!System.IO.Directory.Exists(debugFolder))
                {
                    System.IO.Directory.CreateDirectory(debugFolder);
                }
                debugFlag = 1;
                debugFileName = debugFolder + "\\AKSDATA." + System.DateTime.Now.ToString("ddMMM");
                debugFileName += ".TXT";
                if (!System.IO.File.Exists(debugFileName))
                {
                    System.IO.StreamWriter newFile = new System.IO.StreamWriter(debugFileName);
                    newFile.Close();
                    newFile.Dispose();
                }
            }
            catch (NullReferenceException nullEx)
            {
                // Every failure turns debugFlag off so FireSqlN stops logging; codes 101, 161, 151
                // and 201 match null-reference, access-violation, I/O and other exceptions.
                debugFlag = 0;
                errFlag = 101;
                errDesc = nullEx.Message;
            }
            catch (AccessViolationException accessEx)
            {
                debugFlag = 0;
                errFlag = 161;
                errDesc = accessEx.Message;
            }
            catch (System.IO.IOException ioEx)
            {
                debugFlag = 0;
                errFlag = 151;
                errDesc = ioEx.Message;
            }
            catch (Exception e)
            {
                debugFlag = 0;
                errFlag = 201;
                errDesc = e.Message;
            }
        }
        /// <summary>
        /// Writes to debug_file_name, and any failure clears debug_flag so later FireSql_Off calls
        /// stop logging.
        /// </summary>
        private void AppendDebugRec(string sqlString, DateTime startTime, int recsRead, string formName)
        {
            try
            {
                // Elapsed seconds come from a TimeOfDay difference, so a query that crosses
                // midnight gives a negative count; the cast truncates, e.g. 7.9 s becomes 7.
                int seconds = (int)(System.DateTime.Now.TimeOfDay - startTime.TimeOfDay).TotalSeconds;
                System.IO.StreamWriter writer = new System.IO.StreamWriter(debug_file_name, true);
                string marker = " ";
                // Markers escalate with duration: under 2 s blank, 2–4 '.', 5–14 '+', 15–59 '*',
                // 60 or more '#'. E.g. 7 s and 12 rows give +|   7|HH:mm:ss|    12|form|sql.
                if (seconds >= 2) marker = ".";
                if (seconds >= 5) marker = "+";
                if (seconds >= 15) marker = "*";
                if (seconds >= 60) marker = "#";
                string line = marker + "|" + seconds.ToString().PadLeft(4) + "|" + startTime.ToString("HH:mm:ss") + "|" + recsRead.ToString().PadLeft(6) + "|" + formName + "|" + sqlString;
                writer.WriteLine(line);
                writer.Close();
                writer.Dispose();
            }
            catch (Exception)
            {
                debug_flag = 0;
            }
        }
        /// <summary>
        /// Same line format as the overload above, but it writes to debugFileName and reports
        /// failures through errFlag/errDesc without touching either debug flag.
        /// </summary>
        private void AppendDebugRec(string sqlString, DateTime startTime, int recsRead, string formName, ref byte errFlag, ref string errDesc)
        {
            errFlag = 0;
            errDesc = "";
            try
            {
                int seconds = (int)(System.DateTime.Now.TimeOfDay - startTime.TimeOfDay).TotalSeconds;
                System.IO.StreamWriter writer = new System.IO.StreamWriter(debugFileName, true);
                string marker = " ";
                if (seconds >= 2) marker = ".";
                if (seconds >= 5) marker = "+";
                if (seconds >= 15) marker = "*";
                if (seconds >= 60) marker = "#";
                string line = marker + "|" + seconds.ToString().PadLeft(4) + "|" + startTime.ToString("HH:mm:ss") + "|" + recsRead.ToString().PadLeft(6) + "|" + formName + "|" + sqlString;
                writer.WriteLine(line);
                writer.Close();
                writer.Dispose();
            }
            catch (NullReferenceException nullEx)
            {
                errFlag = 101;
                errDesc = nullEx.Message;
            }
            catch (AccessViolationException accessEx)
            {
                errFlag = 161;
                errDesc = accessEx.Message;
            }
            catch (System.IO.IOException ioEx)
            {
                errFlag = 151;
                errDesc = ioEx.Message;
            }
            catch (Exception e)
            {
                errFlag = 201;
                errDesc = e.Message;
            }
        }
        /// <summary>
        /// Clears debug_flag only; FireSqlN's logging through debugFlag stays on.
        /// </summary>
        public void PrilerenStopDebug()
        {
            debug_flag = 0;
        }
        #endregion

        #region SQL Query Fire - ON LINE
        /// <summary>
        /// To Fire DML Querry & Return the Value
        /// </summary>
        /// <param name="sqlstr"></param>
        /// <param name="Recset"></param>
        /// <param name="rowAffected"></param>
        /// <param name="Err_Flag"></param>
        /// <param name="Err_Desc"></param>
        public void FireSql_On(string sqlstr, ref Recordset Recset, ref int rowAffected, ref byte Err_Flag, [Optional] [DefaultParameterValue("")] ref string Err_Desc)
        {
            // Runs the SQL remotely: the statement goes as JSON to the GetWeighmentData API, and
            // the reply is read as a status table first plus, when rows exist, a table named
            // response.
            string errDesc = "";
            string result = "";
            try
            {


                #region LIVE CODE
                DataSet datSet = new DataSet();
                DataSet datSet1 = new DataSet();
                // Backslashes are escaped before quotes so the backslashes added for quotes are
                // not doubled: a"b\c becomes {"Query":"a\"b\\c"}, while the reverse order would
                // give a\\"b\\c and end the JSON string early.
                result = "{\"" + "Query" + "\":\"" + sqlstr.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"}";//json
                Recordset Recset1 = new Recordset();
                // errDesc is empty here, so getDatSet takes its base address from API_PATH.txt
                // rather than API_LOGIN.txt.
                getDatSet(result, "GetWeighmentData", ref Recset1, ref errDesc);
                if (Recset1.BaseDataSet.Tables[0].Rows.Count > 0 || Recset1.EOF)
                {
                    // Reads errorflag and errormessage from the returned status data through
                    // Recordset's indexer.
                    Err_Flag = (byte)Recset1["errorflag"];
                    Err_Desc = (string)Recset1["errormessage"];
                    if (Err_Flag == 0)
                    {
                        // Rows are copied only when the reply contains a table named response.
                        // They are merged into the caller's BaseDataTable, and a new DataSet
                        // holding Tables[1] becomes the caller's BaseDataSet.
                        if (Recset1.BaseDataSet.Tables.Contains("response"))
                        {
                            datSet1.Merge(Recset1.BaseDataSet.Tables[1]);
                            Recset.BaseDataTable.Merge(Recset1.BaseDataSet.Tables[1]);
                            Recset.BaseDataSet = datSet1;
                        }
                        // rowAffected counts the rows of the first (status) table, not of the
                        // response table.
                        rowAffected = Convert.ToInt32(Recset1.BaseDataSet.Tables[0].Rows.Count);
                    }
                    // A status of 2 is handed back as 0 with its message kept in Err_Desc, but it
                    // has already skipped the row copy and the rowAffected update above.
                    if (Err_Flag == 2)
                        Err_Flag = 0;
                }

                #endregion
            }
            catch (Exception e)
            {
                // Any failure, such as a missing table or a failed cast, is reported as Err_Flag 1
                // with the exception text.
                Err_Flag = 1;
                Err_Desc = e.Message;
            }
        }
        /// <summary>
        /// Posts JSONData as UTF-8 application/json to the base address plus "/" plus APIName,
        /// blocking on .Result, and replaces RsGet.BaseDataSet with the parsed reply. An API_TYPE
        /// of LOGIN selects the login base address; any other value selects the general one.
        /// </summary>
        public void getDatSet(string JSONData, string APIName, ref Recordset RsGet, [Optional] [DefaultParameterValue("")] ref string API_TYPE)
        {
            byte[] resultContent = null;
            DataSet dt = new DataSet();
            string output = "";
            try
            {

                Dictionary<string, object> dict = new Dictionary<string, object>();
                HttpClient client = new HttpClient();
                var content = new StringContent(JSONData, Encoding.UTF8, "application/json");
                var result = client.PostAsync(GetAPIURL(API_TYPE) + "/" + APIName, content).Result;
                // On a non-success status the body is not read, and output stays empty but is
                // still parsed below.
                if (result.IsSuccessStatusCode)
                {
                    // by calling .Result you are synchronously reading the result
                    resultContent = result.Content.ReadAsByteArrayAsync().Result;
                    output = Encoding.UTF8.GetString(resultContent, 0, resultContent.Length);


                }

                dt = CommonFunctionJSON.jsonToDataSet(output);


                // Reached only when posting and parsing succeed; any exception skips this
                // assignment and is absorbed by the catch, leaving RsGet unchanged and giving the
                // caller no error signal.
                RsGet.BaseDataSet = dt;

            }
            catch (System.Exception)
            {


            }
        }
        /// <summary>
        /// Returns the whole text of API_LOGIN.txt or API_PATH.txt in the application base
        /// directory without trimming, so any trailing newline in the file becomes part of the URL.
        /// On failure it shows a message box and returns null, which the caller's concatenation
        /// leaves as just "/" plus APIName.
        /// </summary>
        public string GetAPIURL(string UrlType)
        {
            try
            {

                if (UrlType == "LOGIN")
                {
                    return System.IO.File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "\\API_LOGIN.txt").ToString();
                }
                else
                {
                    return System.IO.File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "\\API_PATH.txt").ToString();
                }
            }
            catch (Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show("Failed to get local conn string");
                return null;
            }
        }
        #endregion

        #region SQL Query Fire - OFF LINE
        /// <summary>
        /// To Fire DML Querry & Return the Value
        /// </summary>
        /// <param name="sqlString"></param>
        /// <param name="Rs_Recset"></param>
        /// <param name="rowAffected"></param>
        /// <param name="errFlag"></param>
        /// <param name="errDesc"></param>
        public void FireSql_Off(string sqlString, ref Recordset Rs_Recset, ref int rowAffected, ref byte errFlag, ref string errDesc)
        {

            // Forces MariaDB however the instance was opened, so ConvertQueryAccToDB below returns
            // the query unchanged and only the MariaDB branch runs.
            current_db_platform = connectDatabase.MariaDB;
            try
            {
                // A null sqlString passes through unchanged, then throws at Trim and ends as
                // errFlag 201.
                sqlString = ConvertQueryAccToDB(sqlString, clsUtility.NVLInt(current_db_platform));
                int Default_Timeout = 120;
                byte sqlType;//0 - Select, 1 - Update 2 - Insert 3 - Delete 9 - error
                DataSet dataSetTmp = new DataSet();

                // The caller's Recordset is replaced at once, so on any early return it receives
                // an empty one.
                Rs_Recset = new Recordset();
                rowAffected = 0;
                errFlag = 0;
                errDesc = "";

                if (sqlString.Trim() == "")
                {
                    errFlag = 1;
                    errDesc = "Sql Query cannot be blank!";
                    return;
                }

                sqlType = 9;
                // Classification uses the first six characters after trimming. Queries starting
                // WITH A (e.g. WITH A AS (...)) and SELECT count as reads; UPDATE, INSERT and
                // DELETE count as writes. A trimmed query shorter than six characters throws in
                // Substring and ends with errFlag 201.
                if (sqlString.Trim().Substring(0, 6).ToUpper() == "WITH A") sqlType = 0;
                if (sqlString.Trim().Substring(0, 6).ToUpper() == "SELECT") sqlType = 0;
                if (sqlString.Trim().Substring(0, 6).ToUpper() == "UPDATE") sqlType = 1;
                if (sqlString.Trim().Substring(0, 6).ToUpper() == "INSERT") sqlType = 2;
                if (sqlString.Trim().Substring(0, 6).ToUpper() == "DELETE") sqlType = 3;
                if (sqlType == 9)
                {
                    errFlag = 2;
                    errDesc = "Invalid SQL Keyword.";
                    return;
                }

                // Rejects statements that use a listed keyword after their first six characters
                // and outside quoted literals; a plain UPDATE or DELETE statement still passes
                // because its own leading keyword is skipped.
                if (eliminate_danger(sqlString) != 0)
                {
                    errFlag = 127;
                    errDesc = "UPDATE / DELETE / ALTER / DROP / TRUNCATE / MODIFY within SQL.";
                    return;
                }

                if (current_db_platform == connectDatabase.MariaDB)
                {

                    // A fresh command and adapter are built on each call and bound to the shared
                    // connection; unlike FireSqlN, no reconnect is attempted, so a null
                    // mariadb_conn throws and gives errFlag 201.
                    mariadb_command = new MySqlCommand();
                    mariadb_adapter = new MySqlDataAdapter();
                    mariadb_command.CommandText = sqlString;
                    mariadb_command.CommandType = CommandType.Text;
                    mariadb_command.Connection = mariadb_conn;

                    startTime = System.DateTime.Now;
                    if (sqlType == 0)
                    {
                        Encoding enc = Encoding.GetEncoding(1252);
                        mariadb_adapter.SelectCommand = mariadb_command;
                        mariadb_adapter.SelectCommand.CommandTimeout = Default_Timeout;
                        // Fill runs the statement and loads each returned result set as a table in
                        // dataSetTmp.
                        mariadb_adapter.Fill(dataSetTmp);
                    }

                    if (sqlType != 0)
                    {
                        mariadb_command.CommandTimeout = Default_Timeout;
                        // For writes, rowAffected is the count returned by ExecuteNonQuery; for
                        // reads it is replaced below by the Recordset's RecordCount.
                        rowAffected = mariadb_command.ExecuteNonQuery();
                    }
                }
                if (sqlType == 0)
                {
                    Rs_Recset.BaseDataSet = dataSetTmp;
                    rowAffected = Convert.ToInt32(Rs_Recset.RecordCount);
                }
                // Logs with an empty form name, using debug_flag and the four-argument
                // AppendDebugRec.
                if (debug_flag >= 1)
                    AppendDebugRec(sqlString, startTime, rowAffected, "");

                return;

            }
            catch (Exception e)
            {
                errFlag = 201;
                errDesc = e.Message;
                return;
            }
            finally
            {
            }

        }
        /// <summary>
        /// To Fire Select Querry & Return the Value
        /// </summary>
        /// <param name="sqlString"></param>
        /// <param name="defTable"></param>
        /// <param name="rowAffected"></param>
        /// <param name="errFlag"></param>
        /// <param name="errDesc"></param>
        public void FireSqlN(string sqlString, DataTable defTable, ref int rowAffected, ref byte errFlag, ref string errDesc)
        {
            // Fills the caller's DataTable. Fill adds rows to any already present, and
            // rowAffected, read from defTable.Rows.Count, includes those earlier rows too. The
            // only check is the SELECT prefix; eliminate_danger is not applied here.
            rowAffected = 0;
            errFlag = 0;
            errDesc = "";
            try
            {
                if (sqlString.Trim() != "")
                {
                    if (sqlString.Trim().Substring(0, 6).ToUpper() == "SELECT")
                    {
                        // Reopens a closed or broken connection first; a nonzero code from it
                        // skips the query and is returned unchanged.
                        ReConnectDataBase(ref errFlag, ref errDesc);
                        if (errFlag <= 0)
                        {

                            dbCommand = new MySqlCommand();
                            dbAdapter = new MySqlDataAdapter();
                            dbCommand.CommandText = sqlString;
                            dbCommand.CommandType = CommandType.Text;
                            dbCommand.Connection = mariadb_conn;
                            dbAdapter.SelectCommand = dbCommand;
                            DateTime startTime = System.DateTime.Now;
                            dbAdapter.Fill(defTable);
                            rowAffected = defTable.Rows.Count;
                            if (debugFlag >= 1)
                            {
                                // A failed log write overwrites errFlag and errDesc, so a query
                                // that succeeded can still come back with a nonzero errFlag.
                                AppendDebugRec(sqlString, startTime, rowAffected, "", ref errFlag, ref errDesc);
                            }
                        }
                    }
                    else
                    {
                        errFlag = 2;
                        errDesc = "Only select statement will fire from this function!";
                    }
                }
                else
                {
                    errFlag = 1;
                    errDesc = "Sql Query cannot be blank!";
                }
            }
            catch (NullReferenceException nullEx)
            {
                errFlag = 101;
                errDesc = nullEx.Message;
            }
            catch (MySqlException myEx)
            {
                errFlag = 111;
                errDesc = myEx.Message;
            }
            catch (System.Data.Common.DbException dbEx)
            {
                errFlag = 141;
                errDesc = dbEx.Message;
            }
            catch (Exception e)
            {
                errFlag = 201;
                errDesc = e.Message;
            }
            finally
            {

            }
        }
        /// <summary>
        /// Same as the overload above, except that formName is written into the debug line.
        /// </summary>
        public void FireSqlN(string sqlString, DataTable defTable, ref int rowAffected, string formName, ref byte errFlag, ref string errDesc)
        {
            rowAffected = 0;
            errFlag = 0;
            errDesc = "";
            try
            {
                if (sqlString.Trim() != "")
                {
                    if (sqlString.Trim().Substring(0, 6).ToUpper() == "SELECT")
                    {
                        ReConnectDataBase(ref errFlag, ref errDesc);
                        if (errFlag <= 0)
                        {

                            dbCommand = new MySqlCommand();
                            dbAdapter = new MySqlDataAdapter();
                            dbCommand.CommandText = sqlString;
                            dbCommand.CommandType = CommandType.Text;
                            dbCommand.Connection = mariadb_conn;
                            dbAdapter.SelectCommand = dbCommand;
                            DateTime startTime = System.DateTime.Now;
                            dbAdapter.Fill(defTable);
                            rowAffected = defTable.Rows.Count;
                            if (debugFlag >= 1)
                            {
                                AppendDebugRec(sqlString, startTime, rowAffected, formName, ref errFlag, ref errDesc);
                            }
                        }
                    }
                    else
                    {
                        errFlag = 2;
                        errDesc = "Only select statement will fire from this function!";
                    }
                }
                else
                {
                    errFlag = 1;
                    errDesc = "Sql Query cannot be blank!";
                }
            }
            catch (NullReferenceException nullEx)
            {
                errFlag = 101;
                errDesc = nullEx.Message;
            }
            catch (MySqlException myEx)
            {
                errFlag = 111;
                errDesc = myEx.Message;
            }
            catch (System.Data.Common.DbException dbEx)
            {
                errFlag = 141;
                errDesc = dbEx.Message;
            }
            catch (Exception e)
            {
                errFlag = 201;
                errDesc = e.Message;
            }
            finally
            {

            }
        }
        /// <summary>
        /// For DML Querry Manuplation
        /// </summary>
        /// <param name="sqlString"></param>
        /// <param name="rowAffected"></param>
        /// <param name="errFlag"></param>
        /// <param name="errDesc"></param>
        public void FireSql_Off(string sqlString, ref int rowAffected, ref byte errFlag, ref string errDesc)
        {
            // Runs FireSql_Off and discards the returned Recordset, keeping only the row count and
            // the error result.
            Recordset Rs_Recset = new Recordset();

            rowAffected = 0;
            errFlag = 0;
            errDesc = "";
            FireSql_Off(sqlString, ref Rs_Recset, ref rowAffected, ref errFlag, ref errDesc);
        }
        /// <summary>
        /// To Fire Querry & Return the Value
        /// </summary>
        public void FireSql_On(string sqlString, ref int rowAffected, ref byte errFlag, ref string errDesc)
        {
            // Does the same for FireSql_On: the merged rows are dropped and only rowAffected and
            // the status come back.
            Recordset Rs_Recset = new Recordset();
            rowAffected = 0;
            errFlag = 0;
            errDesc = "";
            FireSql_On(sqlString, ref Rs_Recset, ref rowAffected, ref errFlag, ref errDesc);

        }
        #endregion

        #region common functions
        /// <summary>
        /// Returns 1 for a rejected statement and 0 otherwise. It skips the first six characters,
        /// repeatedly cuts out the first quoted span together with its quotes, then searches what
        /// remains for six keywords. E.g. UPDATE T SET A='DROP' becomes T SET A='DROP', then T SET
        /// A=, which contains none of them, so the result is 0.
        /// </summary>
        private byte eliminate_danger(string SqlString)
        {

            string temp, tmpStr1, tmpStr2;
            byte repeatloop;
            int n;
            int frompos;
            char quote = '\'';

            n = 0;
            temp = SqlString.Trim().ToUpper();
            // Substring(6) needs at least six characters, a length FireSql_Off's prefix check has
            // already required before calling.
            temp = temp.Substring(6).Trim();
            while (true)
            {
                repeatloop = 0;
                int wholelength;
                wholelength = temp.Length;
                if (wholelength <= 0) return 0;
                tmpStr1 = "";
                tmpStr2 = "";
                for (frompos = 0; frompos < wholelength; frompos++)
                {
                    if (temp.Substring(frompos, 1) != quote.ToString()) continue;
                    repeatloop = 1;
                    if (frompos > 0) tmpStr1 = temp.Substring(0, frompos);
                    for (n = frompos + 1; n < wholelength; n++)
                    {
                        if (temp.Substring(n, 1) == quote.ToString())
                        {
                            repeatloop = 2;
                            // tmpStr1 and tmpStr2 are reset on every pass, so the text before and
                            // after the first quoted span is rejoined without it; tmpStr2 stays
                            // empty when the closing quote is the last character.
                            if (n < (wholelength - 1)) tmpStr2 = temp.Substring(n + 1);
                            break;
                        }
                    }
                    break;
                }
                if (repeatloop == 0)
                {
                    break;
                }
                // An opening quote with no closing one counts as a rejection.
                if (repeatloop == 1) return 1;

                temp = tmpStr1 + tmpStr2;
            }


            // Matching is by substring, so identifiers such as UPDATED_AT or DROPZONE also cause a
            // rejection.
            if (temp.Contains("DELETE") || temp.Contains("UPDATE") || temp.Contains("ALTER") || temp.Contains("DROP") || temp.Contains("TRUNCATE") || temp.Contains("MODIFY"))
            {
                return 1;
            }
            return 0;
        }
        /// <summary>
        /// Rewrites MySQL-style SQL for Oracle only when DBType equals ORACLE_CLIENT's int value;
        /// for any other value the query comes back as given. Any exception, such as an unparsable
        /// date in ChangeDateForOracle, makes it return an empty string.
        /// </summary>
        private string ConvertQueryAccToDB(string Query, int DBType)
        {
            string _convertQueryAccToDB = string.Empty;
            try
            {

                if (DBType == (int)connectDatabase.ORACLE_CLIENT)
                {
                    Query = Query.Replace("NOW()", "SYSDATE");
                    Query = Query.Replace("now()", "SYSDATE");
                    // Function names are swapped case-insensitively as plain substrings, so text
                    // such as substring_index also changes, to substr_index.
                    Query = Regex.Replace(Query, "ifnull", "nvl", RegexOptions.IgnoreCase);
                    Query = Regex.Replace(Query, "substring", "substr", RegexOptions.IgnoreCase);
                    Query = Regex.Replace(Query, "CEILING", "CEIL", RegexOptions.IgnoreCase);
                    Query = Regex.Replace(Query, "DATE_FORMAT", "TO_CHAR", RegexOptions.IgnoreCase);
                    // MySQL DATE_FORMAT codes are mapped to Oracle TO_CHAR codes; %Y and %y both
                    // become yyyy, and every pair of adjacent quotes becomes quote, space, quote.
                    Query = Query.Replace("%d", "dd");
                    Query = Query.Replace("%m", "MM");
                    Query = Query.Replace("%Y", "yyyy");
                    Query = Query.Replace("%y", "yyyy");
                    Query = Query.Replace("%c", "MM");
                    Query = Query.Replace("%b", "Mon");
                    Query = Query.Replace("''", "' '");
                    Query = ChangeDateForOracle(Query);
                }

            }
            catch (Exception Ex)
            {
                Query = string.Empty;
            }
            _convertQueryAccToDB = Query;
            return _convertQueryAccToDB;
        }

        /// <summary>
        /// Replaces each yyyy-MM-dd shaped digit group with the same day written as dd-MMM-yyyy,
        /// using DateTime.Parse and the current culture's month abbreviation. Each pass replaces
        /// every copy of the first match, and the loop stops once the pattern no longer matches. A
        /// group that is not a real date makes Parse throw to the caller.
        /// </summary>
        public static string ChangeDateForOracle(string MariadbSql)
        {
            string result = MariadbSql;

            while (true)
            {
                Regex regex = new Regex(@"\d{4}-\d{2}-\d{2}");
                Match match = regex.Match(result);
                string dateMatch = match.ToString();

                if (!string.IsNullOrEmpty(match.ToString()))
                {
                    DateTime dateConvert = DateTime.Parse(dateMatch);
                    string result1 = dateConvert.ToString("dd-MMM-yyyy");
                    result = result.Replace(dateMatch, result1);
                    match = regex.Match(result);

                    if (!string.IsNullOrEmpty(match.ToString()))
                        continue;
                    else
                        break;
                }
                else
                    break;

            }
            return result;
        }


        #endregion
    }
}
