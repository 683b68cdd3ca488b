/*
 * Sends SQL text from the kiosk either to a remote web API or to a local Access database file.
 * Online paths encrypt the SQL, put it in a JSON body of the form {"Query": ...}, POST it through
 * getDatSet or getDatSet_DataSync, turn the JSON reply into a DataSet and copy its "response"
 * table into the caller's Recordset, reporting status through ref error flag and description
 * parameters. Offline paths run the SQL through OLE DB against the file named by
 * Globals.OFFlineDtl. Network checks, retries with one-second pauses that pump the Windows Forms
 * message loop, and writes to Globals.MODE and Globals.ErrorFlag are shared across the methods, as
 * are the static fields below.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using RALBERO;
using Conevrt_JSON;
using KIOSK.BLL;
using KIOSK.CS;
using LORRIVO;

namespace KIOSK.DAL
{
    public static class DAL_PRILEREN
    {
        /// <summary>
        /// Scratch Recordset for FireSql_DataSync, replaced with a fresh instance on each loop
        /// pass, so it holds only the most recent reply.
        /// </summary>
        private static Recordset rsnew = new Recordset();
        /// <summary>
        /// Helper whose network-availability checks gate every online call in this class.
        /// </summary>
        private static Common cn = new Common();
        /// <summary>
        /// Base address for the data-sync API; FireSql_DataSync overwrites it from
        /// Globals.GetAPIURLSYNC() before each request, so this initial value only matters until
        /// that first call.
        /// </summary>
        private static string APITYPE = "http://kioskapi-sync.example/api/SWS_Sync_";


        /// <summary>
        /// This function will execture the SQL queries and give the Recordset object
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="Rs_Recset"></param>
        /// <param name="err_flag"></param>
        /// <param name="err_desc"></param>

        public static void Execute_SQL_Base (string sql, ref Recordset Rs_Recset, ref byte err_flag, ref string err_desc)
        {
            // Pass-through only; all behaviour, including the early return when offline, lives in
            // Execute_SQL.
            Execute_SQL(sql, ref Rs_Recset, ref err_flag, ref err_desc);


        }

        /// <summary>
        /// Resets the error outputs, then runs the SQL online through FireSql_On. If the site URL
        /// is unreachable, it sets Globals.MODE to false and returns with err_flag 0 and Rs_Recset
        /// untouched, so a zero flag alone does not show that the query ran; Globals.MODE tells the
        /// two cases apart. Any exception is caught here and leaves the flags as they stood.
        /// </summary>
        public static void Execute_SQL (string sql, ref Recordset Rs_Recset, ref byte err_flag, ref string err_desc)
        {
            try
            {
                bool show = false;
                {
                    // Cleared before the network check so both exit paths leave the outputs reset.
                    err_flag = 0;
                    err_desc = "";

                    int i = 0;
                    show = cn.GetIsNetworkAvailable(Globals.SiteURL);
                    if (show == false )
                    {
                        Globals.MODE = false;
                        return;
                    }
                 

                    FireSql_On(sql, ref Rs_Recset, ref i, ref err_flag, ref err_desc);
                    // Cleared after the online call whatever err_flag FireSql_On reported.
                    Globals.ErrorFlag = 0;

                }
            }
            catch (Exception)
            {
            }

        }
        #region connection
        /// <summary>
        /// Returns "LAN" when the site URL answers the availability check and "LOCAL" otherwise.
        /// With intMaxWaitingTimeInSeconds set to 1 the loop body runs once; a larger value repeats
        /// the check with no pause between tries, and only the last result counts.
        /// </summary>
        public static string Connection ()
        {
            bool NetworkConnet = false;
            int intMaxWaitingTimeInSeconds = 1;
            string Source_Connection = "";
            for (int waitingTime = 0; waitingTime < intMaxWaitingTimeInSeconds; waitingTime++)
            {
                NetworkConnet = cn.GetIsNetworkAvailable_single(Globals.SiteURL);
            }
            if (NetworkConnet == true)
            {
                Source_Connection = "LAN";
            }
            else
            {
                Source_Connection = "LOCAL";
            }
            return Source_Connection;
        }
        #endregion
        #region FireAccess OFFLINE
        /// <summary>
        /// Runs a non-query statement against the offline Access file through the ACE OLE DB
        /// provider, opening and closing a new connection per call. On success RowEffect is 1
        /// whatever number ExecuteNonQuery reports; on any failure RowEffect is 0, Err_Flag 1 and
        /// Err_Desc holds the exception message.
        /// </summary>
        public static void FireAccess_Off (string Sql, ref int RowEffect, ref byte Err_Flag, ref string Err_Desc)
        {
            OleDbConnection sqlconnection;
            sqlconnection = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source='" + Globals.OFFlineDtl + "'");

            try
            {
                OleDbCommand cmd;
                cmd = sqlconnection.CreateCommand();
                sqlconnection.Open();
                cmd.CommandText = Sql;
                cmd.ExecuteNonQuery();
                sqlconnection.Close();
                RowEffect = 1;
                Err_Flag = 0;
                Err_Desc = "";
            }
            catch (Exception ex)
            {
                // Close does nothing on a connection that never opened, so the catch can call it
                // in every case.
                sqlconnection.Close();
                RowEffect = 0;
                Err_Flag = 1;
                Err_Desc = ex.Message;
            }
        }
        /// <summary>
        /// Query overload: fills a DataSet through an adapter on the offline file and hands it to
        /// RsGet.BaseDataSet. On failure RsGet keeps its previous contents and Err_Flag is 1 with
        /// the exception message.
        /// </summary>
        public static void FireAccess_Off (string Sql, ref Recordset RsGet, ref byte Err_Flag, ref string Err_Desc)
        {
            OleDbConnection sqlconnection;
            sqlconnection = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source='" + Globals.OFFlineDtl + "'");

            try
            {
                OleDbCommand cmd;
                DataSet DataReport = new DataSet();
                cmd = sqlconnection.CreateCommand();
                sqlconnection.Open();
                cmd.CommandText = Sql;
                using (OleDbDataAdapter sda = new OleDbDataAdapter(Sql, sqlconnection))
                {
                    sda.Fill(DataReport);
                    // The filled DataSet is a disconnected copy, so the connection can close
                    // before its tables are read.
                    sqlconnection.Close();
                    if (DataReport.Tables[0].Rows.Count > 0 || DataReport != null)
                    {
                        RsGet.BaseDataSet = DataReport;
                        Err_Flag = 0;
                        Err_Desc = "";
                    }

                }

            }
            catch (Exception ex)
            {
                sqlconnection.Close();
                Err_Flag = 1;
                Err_Desc = ex.Message;
            }
        }
        #endregion


        #region FireSql_DataSync
        /// <summary>
        /// Sends SQL to the sync API and copies the reply's "response" table into Recset. Err_Flag
        /// ends as the reply's errorflag (2 is turned into 0), 79 when the reply has no usable row,
        /// 69 with "Network is not available" when the site is unreachable, or 1 after the fourth
        /// exception. rowAffected is the row count of the reply's first table, not of the response
        /// table.
        /// </summary>
        public static void FireSql_DataSync(string sqlstr, ref Recordset Recset, ref int rowAffected,
                                    ref byte Err_Flag, [Optional, DefaultParameterValue("")] ref string Err_Desc)
        {
            int FailedCount = 0;

            // The loop only repeats through the continue in the catch; every other path reaches
            // the break, giving at most four attempts with one-second waits between them.
            while (true)
            {
                rsnew = new Recordset();
                APITYPE = Globals.GetAPIURLSYNC();

                string appsetting = "";
                string EncryptedVal = "";

                try
                {
                    bool Networkconnec = cn.GetIsNetworkAvailable_single(Globals.SiteURL);
                    if (Networkconnec == true)
                    {
                        Recset = new Recordset();
                        DataSet dataSetnew = new DataSet();
                        DataSet dataSet1 = new DataSet();
                        // Only the encrypted value, never the plain SQL, is placed in the Query
                        // field of the JSON body.
                        Crypto.EncryptRijndael(sqlstr, ref EncryptedVal, "ENCRYPTION_KEY_PLACEHOLDER");
                        appsetting = "{\"Query\":\"" + EncryptedVal + "\"}";
                        rsnew = new Recordset();
                        // APITYPE is used directly as the base URL inside getDatSet_DataSync.
                        getDatSet_DataSync(appsetting, "GetWeighmentData", ref rsnew, ref APITYPE);

                        // A reply Recordset at EOF gives Err_Flag 79 with Err_Desc left as it was.
                        if (!rsnew.EOF)
                        {


                            if (rsnew.BaseDataSet.Tables.Count > 0 || rsnew.BaseDataSet != null || rsnew.BaseDataSet.Tables[0].Rows.Count > 0)
                            {

                                if (!rsnew.EOF)
                                {
                                    // The casts need errorflag to come back as a byte and
                                    // errormessage as a string in the converted DataSet; any other
                                    // type throws InvalidCastException, which takes the catch and
                                    // its retry path.
                                    Err_Flag = (byte)rsnew["errorflag"];
                                    Err_Desc = (string)rsnew["errormessage"];

                                    if (Err_Flag == 0)
                                    {
                                        // The response table is taken at index 1, after the status
                                        // table at index 0; its rows go into both dataSet1 and
                                        // Recset's base table before dataSet1 becomes Recset's
                                        // DataSet.
                                        if (rsnew.BaseDataSet.Tables.Contains("response") == true)
                                        {
                                            dataSet1.Merge(rsnew.BaseDataSet.Tables[1]);
                                            Recset.BaseDataTable.Merge(rsnew.BaseDataSet.Tables[1]);

                                            Recset.BaseDataSet = dataSet1;
                                        }

                                        rowAffected = Convert.ToInt32(rsnew.BaseDataSet.Tables[0].Rows.Count);

                                    }
                                    // Server flag 2 is reported to the caller as success, but the
                                    // copy above only runs for flag 0. Example: reply errorflag 2
                                    // gives Err_Flag 0, an empty Recset and rowAffected unchanged.
                                    if (Err_Flag == 2)
                                        Err_Flag = 0;
                                }
                                else
                                {
                                    Err_Flag = 79;
                                }
                            }
                            else
                            {
                                Err_Flag = 79;
                            }
                        }
                        else
                        {
                            Err_Flag = 79;
                        }
                    }
                    else
                    {
                        Err_Flag = 69;
                        Err_Desc = "Network is not available";
                    }
                }
                catch (Exception ex)
                {
                    // The first three exceptions each wait one second, call DoEvents so the window
                    // keeps handling messages, and retry; the fourth reports Err_Flag 1 with the
                    // exception message.
                    FailedCount++;
                    if (FailedCount <= 3)
                    {
                        Thread.Sleep(1000);
                        Application.DoEvents();
                        continue;
                    }

                    Err_Flag = 1;
                    Err_Desc = ex.Message;
                }
                break;
            }

        }


        #endregion
        #region FireSql_DataSync_withoutrecordset
        /// <summary>
        /// Overload for callers that need no rows: resets the outputs and drops the Recordset after
        /// the call.
        /// </summary>
        public static void FireSql_DataSync(string sqlString, ref int rowAffected, ref byte errFlag, ref string errDesc)
        {
            Recordset Recset = new Recordset();
            rowAffected = 0;
            errFlag = 0;
            errDesc = "";

            FireSql_DataSync(sqlString, ref Recset, ref rowAffected, ref errFlag, ref errDesc);
        }
        #endregion FireSql_DataSync_withoutrecordset

        #region Fireson
        /// <summary>
        /// Online query path through getDatSet; JEJ stays empty, so GetAPIURL reads API_PATH.txt.
        /// When the site is unreachable it sets Globals.MODE to false and returns without touching
        /// Err_Flag. A reply is accepted only if it holds a "rootNode" table. FailedCount is shared
        /// by malformed replies and exceptions, so they add up to four attempts in all. Example:
        /// two replies without rootNode, then two exceptions, bring FailedCount to 4 on the second
        /// exception and end with Err_Flag 1.
        /// </summary>
        public static void FireSql_On(string sqlstr, ref Recordset Recset, ref int rowAffected,
                                    ref byte Err_Flag, [Optional, DefaultParameterValue("")] ref string Err_Desc)
        {
            string JEJ = "";
            string appsetting = "";
            string EncryptedVal = "";
            int FailedCount = 0;

            while (true)
            {
                try
                {
                    bool networkstatus = false;
                    networkstatus = cn.GetIsNetworkAvailable(Globals.SiteURL);

                    if (networkstatus == false)
                    {
                        Globals.MODE = false;

                        return;
                    }

                    Recset = new Recordset();
                    DataSet dataSetnew = new DataSet();
                    DataSet dataSet1 = new DataSet();
                    Crypto.EncryptRijndael(sqlstr, ref EncryptedVal, "ENCRYPTION_KEY_PLACEHOLDER");
                    appsetting = "{\"Query\":\"" + EncryptedVal + "\"}";

                    // The inner loop retries a malformed reply at once, with no pause and no
                    // re-encryption; each pass builds a fresh Rsnew.
                    while (true)
                    {
                        Recordset Rsnew = new Recordset();

                        getDatSet(appsetting, "GetWeighmentData", ref Rsnew, ref JEJ);

                        // A reply at EOF ends the loop with Err_Flag and Recset left as they were.
                        if (!Rsnew.EOF)
                        {

                            if (Rsnew.BaseDataSet.Tables.Count > 0 && Rsnew.BaseDataSet != null && Rsnew.BaseDataSet.Tables.Contains("rootNode") == true)
                            {
                                if (!Rsnew.EOF)
                                {
                                    Err_Flag = (byte)Rsnew["errorflag"];
                                    Err_Desc = (string)Rsnew["errormessage"];

                                    if (Err_Flag == 0)
                                    {
                                        if (Rsnew.BaseDataSet.Tables.Contains("response") == true)
                                        {
                                            dataSet1.Merge(Rsnew.BaseDataSet.Tables[1]);
                                            Recset.BaseDataTable.Merge(Rsnew.BaseDataSet.Tables[1]);

                                            Recset.BaseDataSet = dataSet1;
                                        }

                                        rowAffected = Convert.ToInt32(Rsnew.BaseDataSet.Tables[0].Rows.Count);

                                    }
                                    if (Err_Flag == 2)
                                        Err_Flag = 0;


                                }
                                else
                                {
                                    Err_Flag = 69;
                                    Err_Desc = "Network is not available - 3";
                                }

                            }
                            else
                            {
                                // After the third immediate retry a fourth malformed reply sets 69
                                // with the "- 4" message.
                                FailedCount++;
                                if (FailedCount <= 3)
                                    continue;
                                Err_Flag = 69;
                                Err_Desc = "Network is not available - 4";
                            }


                        }
                        break;
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions thrown in the inner loop land here too; the retry re-encrypts the
                    // SQL and rebuilds Recset.
                    FailedCount++;
                    if (FailedCount <= 3)
                    {
                        Thread.Sleep(1000);
                        Application.DoEvents();
                        continue;
                    }

                    Err_Flag = 1;
                    Err_Desc = ex.Message;
                }
                break;
            }
        }

        #endregion



        #region getDataSet
        /// <summary>
        /// POSTs JSONData to GetAPIURL(API_TYPE) + "/" + APIName and converts the reply body with
        /// CommonFunctionJSON.jsonToDataSet. A failed first check (against the API) sets
        /// Globals.MODE false and leaves RsGet untouched. A failed second check sets
        /// Globals.ErrorFlag 69 after RsGet has already been replaced with an empty Recordset.
        /// Non-success status codes are retried three times at once, and the fourth sets
        /// Globals.MODE false; exceptions share the same counter but wait one second before
        /// retrying.
        /// </summary>
        public static void getDatSet(String JSONData, String APIName, ref Recordset RsGet, [Optional, DefaultParameterValue("")] ref string API_TYPE)
        {
            int FailedCount = 0;
            while (true)
            {
                try
                {

                    bool AppAvailable = cn.GetIsNetworkAvailable_withapi(Globals.APIURL);

                    if (AppAvailable == false)
                    {
                        Globals.MODE = false;

                        break;
                    }

                    byte[] response;
                    DataSet dataSet = new DataSet();
                    RsGet = new Recordset();

                    String rawResponse = "";

                    Dictionary<String, Object> headers = new Dictionary<string, object>();

                    HttpClient client = new HttpClient();
                    HttpContent contentPost = new StringContent(JSONData, Encoding.UTF8, "application/json");

                    bool show = cn.GetIsNetworkAvailable(Globals.APIURL);
                    if (show == false)
                    {
                        Globals.ErrorFlag = 69;

                        break;
                    }

                    // Result blocks the calling thread until the reply arrives. GetAPIURL is read
                    // again on each attempt; if it returns null the address becomes relative,
                    // PostAsync throws, and the exception retry path follows.
                    HttpResponseMessage respons = client.PostAsync(GetAPIURL(API_TYPE) + "/" + APIName, contentPost).Result;


                    if (respons.IsSuccessStatusCode)
                    {
                        response = respons.Content.ReadAsByteArrayAsync().Result;
                        rawResponse = Encoding.UTF8.GetString(response, 0, response.Length);
                    }
                    else
                    {
                        FailedCount++;
                        if (FailedCount <= 3)
                            continue;
                        Globals.MODE = false;
                        break;
                    }



                    dataSet = CommonFunctionJSON.jsonToDataSet(rawResponse);

                    // Only a reply that yields at least one table fills RsGet; otherwise callers
                    // see the empty Recordset made above.
                    if (dataSet.Tables.Count > 0)
                        RsGet.BaseDataSet = dataSet;
                }
                catch (Exception)
                {
                    FailedCount++;
                    if (FailedCount <= 3)
                    {
                        Thread.Sleep(1000);
                        Application.DoEvents();
                        continue;
                    }
                    Globals.MODE = false;
                }
                break;
            }
        }



        #endregion



        #region FireSql_On_withoutrecordset
        /// <summary>
        /// Overload for callers that need no rows: resets the outputs and drops the Recordset after
        /// the call.
        /// </summary>
        public static void FireSql_On(string sqlString, ref int rowAffected, ref byte errFlag, ref string errDesc)
        {
            Recordset Recset = new Recordset();
            rowAffected = 0;
            errFlag = 0;
            errDesc = "";

            FireSql_On(sqlString, ref Recset, ref rowAffected, ref errFlag, ref errDesc);
        }

        /// <summary>
        /// Sync variant of getDatSet. It checks only the site URL and posts to API_TYPE as the base
        /// address without GetAPIURL. Non-success status codes get up to five immediate retries,
        /// six requests in all, then it stops without touching Globals.MODE. When the site is
        /// unreachable the loop ends with RsGet unchanged. Exceptions share the counter and retry
        /// after one second; once it exceeds three, the method returns without setting any flag or
        /// global.
        /// </summary>
        public static void getDatSet_DataSync(String JSONData, String APIName, ref Recordset RsGet, [Optional, DefaultParameterValue("")] ref string API_TYPE)
        {
            int FailedCount = 0;
            while (true)
            {
                try
                {

                    bool show = cn.GetIsNetworkAvailable(Globals.SiteURL);

                    if (show == true)
                    {
                        byte[] response;
                        DataSet dataSet = new DataSet();
                        RsGet = new Recordset();

                        String rawResponse = "";

                        Dictionary<String, Object> headers = new Dictionary<string, object>();

                        HttpClient client = new HttpClient();
                        HttpContent contentPost = new StringContent(JSONData, Encoding.UTF8, "application/json");

                        HttpResponseMessage respons = client.PostAsync(API_TYPE + "/" + APIName, contentPost).Result;


                        if (respons.IsSuccessStatusCode)
                        {
                            response = respons.Content.ReadAsByteArrayAsync().Result;
                            rawResponse = Encoding.UTF8.GetString(response, 0, response.Length);
                        }
                        else
                        {
                            FailedCount++;
                            if (FailedCount <= 5)
                                continue;
                            break;
                        }

                        dataSet = CommonFunctionJSON.jsonToDataSet(rawResponse);

                        // When the reply converts, RsGet takes the DataSet; callers judge success
                        // through EOF and the errorflag column.
                        if (dataSet.Tables.Count > 0 || dataSet != null || dataSet.Tables[0].Rows.Count > 0)
                            RsGet.BaseDataSet = dataSet;
                    }



                }
                catch (Exception ex)
                {
                    FailedCount++;
                    if (FailedCount <= 3)
                    {
                        Thread.Sleep(1000);
                        Application.DoEvents();
                        continue;
                    }

                    string A = Convert.ToString(ex.InnerException);
                }
                break;
            }
        }

        #endregion FireSql_On_withoutrecordset

        /// <summary>
        /// Returns the full text of API_LOGIN.txt in the application base directory when UrlType is
        /// "LOGIN", and of API_PATH.txt for any other value, including the empty string FireSql_On
        /// passes. The text is returned as read, so a trailing newline in the file becomes part of
        /// the URL. On a read failure it shows a message box and returns null.
        /// </summary>
        public static string GetAPIURL(string UrlType)
        {
            try
            {
                if (UrlType == "LOGIN")
                    return File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "\\" + "API_LOGIN.txt").ToString();
                else
                    return File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "\\" + "API_PATH.txt").ToString();
            }
            catch (Exception)
            {
                MessageBox.Show("Failed to get local conn string");
                return null;
            }
        }
    }
}
