/*
 * Sends SQL text either to a local Access file through OLE DB or to an HTTP API that receives the
 * query encrypted inside a JSON body, and reports results through ref parameters. Local calls open
 * a new OleDbConnection on Globals.OFFlineDtl for each statement. Remote calls go through
 * FireSql_On, FireSql_On_Online or FireSql_DataSync, which encrypt the query, post it through a
 * getDatSet method and read errorflag and errormessage from the reply's current row. Flags are 0
 * for success, 1 for a caught exception, 69 for a network or offline refusal, and 79 for an
 * unusable sync reply. Several paths also set Globals.MODE to false and close forms other than
 * FrmLoginOption.
 */
using RALBERO;
using Conevrt_JSON;
using KIOSK.BLL;
using KIOSK.CS;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using KIOSK;
using LORRIVO;
using Kiosk_Win_NEW;

namespace KIOSK.DAL
{
    public static class DAL_PRILEREN
    {
        /// <summary>
        /// One Common instance shared by the static methods below, used here only for their network
        /// probes.
        /// </summary>
        static Common cn = new Common();
        /// <summary>
        /// Holds the prefix FireSql_DataSync reads from Globals.GetAPIURLSYNC. It is passed by ref
        /// to getDatSet_DataSync, which puts it straight in front of the API name instead of
        /// passing it through GetAPIURL.
        /// </summary>
        static string APITYPE = "";
        /// <summary>
        /// Same parameters as Execute_SQL; every check and result comes from that method.
        /// </summary>
        public static void Execute_SQL_Base(string sql, ref RALBERO.Recordset Rs_Recset, ref byte err_flag, ref string err_desc)
        {

            Execute_SQL(sql, ref Rs_Recset, ref err_flag, ref err_desc);
        }

        /// <summary>
        /// Probes Globals.SiteURL and turns the result into a label: "LAN" when the probe succeeds,
        /// "LOCAL" otherwise. With count fixed at 1 the loop runs once; each pass overwrites
        /// network, so with more passes only the last probe would count.
        /// </summary>
        public static string Connection()
        {
            Boolean network = false;
            int count = 1;
            string connection = "";
            for (int i = 0; i < count; i++)
            {

                network = cn.GetIsNetworkAvailable_single(Globals.SiteURL);
            }

            if (network == true)
            {


                connection = "LAN";
            }
            else
            {


                connection = "LOCAL";
            }


            return connection;

        }
        /// <summary>
        /// Runs a server query only when Globals.MODE already says online. It does no probe of its
        /// own, so it relies on whatever the last probe elsewhere left in MODE. The outputs are
        /// reset first, so a caller sees 0 and empty text unless the offline gate or FireSql_On
        /// sets them.
        /// </summary>
        public static void Execute_SQL(string sql, ref RALBERO.Recordset Rs_Recset, ref byte err_flag, ref string err_desc)
        {
            try
            {
                Boolean network = false;
                err_flag = 0;
                err_desc = "";
                int rowAffected = 0;




                // MODE false returns 69 at once, without contacting the server.
                if (Globals.MODE.Equals(false))
                {

                    Globals.MODE = false;
                    err_flag = 69;
                    err_desc = "Network is not available";
                    return;
                }


                FireSql_On(sql, ref Rs_Recset, ref rowAffected, ref err_flag, ref err_desc);
                // Globals.ErrorFlag is cleared whatever err_flag FireSql_On returned, so it
                // records only that the call got past the offline gate.
                Globals.ErrorFlag = 0;

            }
            catch (Exception ex)
            {


            }

        }

        /// <summary>
        /// Unlike Execute_SQL, this probes the network first and refuses unless the probe agrees
        /// with Globals.MODE. A mismatch in either direction ends in the offline switch: MODE is
        /// set to false, the UI goes back to FrmLoginOption, and err_flag 69 comes back with a
        /// message asking the user to repeat the step.
        /// </summary>
        public static void Execute_SQL_WithoutS_checkInternet(string sql, ref RALBERO.Recordset Rs_Recset, ref byte err_flag, ref string err_desc)
        {
            try
            {
                Boolean network = false;
                err_flag = 0;
                err_desc = "";
                int rowAffected = 0;


                // Uses the _single probe on Globals.SiteURL, the same probe Connection uses.
                network = cn.GetIsNetworkAvailable_single(Globals.SiteURL);






                if (!network.Equals(Globals.MODE))
                {

                    Globals.MODE = false;

                    MsgBox msgBox = new MsgBox();
                    List<Form> frmToBeClose = new List<Form>();
                    // Open forms are copied to a list before any is closed, because closing a form
                    // removes it from Application.OpenForms, and changing that collection during
                    // enumeration throws.
                    foreach (Form frmStore in Application.OpenForms) frmToBeClose.Add(frmStore);
                    foreach (Form frmStore in frmToBeClose)
                    {

                        if (frmStore.Name != "FrmLoginOption")
                        {
                            frmStore.Close();
                            frmStore.Dispose();
                        }
                    }
                    // A second pass over whatever survived the first. FrmLoginOption gets timer2
                    // re-enabled and Screen_Idle_flag cleared, is brought forward, and
                    // Common.StartOSKU is called; any other form still open is closed again. If
                    // FrmLoginOption is not open, no form is left showing.
                    frmToBeClose = new List<Form>();
                    foreach (Form frmStore in Application.OpenForms) frmToBeClose.Add(frmStore);
                    foreach (Form frmStore in frmToBeClose)
                    {
                        if (frmStore.Name == "FrmLoginOption")
                        {
                            // Same object as frmStore, fetched by name to reach its FrmLoginOption
                            // members.
                            FrmLoginOption f1 = (Kiosk_Win_NEW.FrmLoginOption)Application.OpenForms["FrmLoginOption"];
                            f1.timer2.Enabled = true;
                            f1.Screen_Idle_flag = 0;
                            frmStore.BringToFront();
                            frmStore.Show();
                            frmStore.Refresh();
                            Common.StartOSKU();
                        }
                        else
                        {
                            frmStore.Close();
                            frmStore.Dispose();
                        }
                    }
                    // Forces a full collection and waits for finalizers, so the forms just
                    // disposed are reclaimed before the method returns.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    err_flag = 69;
                    Globals.ErrorFlag = 69;
                    err_desc = "Network is not available. system will be change in offline mode please do your process again";

                    return;
                }
                FireSql_On(sql, ref Rs_Recset, ref rowAffected, ref err_flag, ref err_desc);
                Globals.ErrorFlag = 0;

            }
            catch (Exception ex)
            {


            }

        }
        /// <summary>
        /// Runs a non-query against the local Access file. It needs Globals.KL_OFFLINE_FLAG to be
        /// non-zero and a fresh GetIsNetworkAvailable probe equal to Globals.MODE. With MODE true
        /// the statement therefore runs only while the network is up, and with MODE false only
        /// while it is down.
        /// </summary>
        public static void FireAccess(string Sql, ref Int32 RowEffect, ref Byte Err_Flag, ref String Err_Desc)
        {

            if (Globals.KL_OFFLINE_FLAG == 0)
            {
                // The refusal sets Err_Flag and Err_Desc but leaves RowEffect as the caller passed
                // it.
                Err_Flag = 69;
                Err_Desc = "Network not avaiable 21";
                return;
            }

            // A new connection for each call, so nothing is held open between statements; the file
            // path from Globals.OFFlineDtl sits in single quotes inside the connection string.
            OleDbConnection con = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source='" + Globals.OFFlineDtl + "'");
            try
            {
                bool network = false;




                network = cn.GetIsNetworkAvailable(Globals.SiteURL);



                
                // On a mismatch the method switches to offline mode and resets the UI as
                // Execute_SQL_WithoutS_checkInternet does, but in a single pass, closing forms
                // without disposing them.
                if (!network.Equals(Globals.MODE))
                {

                    Globals.MODE = false;

                    MsgBox msgBox = new MsgBox();


                    // If resetting the forms throws, the message is shown and the method returns
                    // without setting Err_Flag. Err_Flag is not reset on entry, so it keeps the
                    // caller's value.
                    try
                    {
                        List<Form> frmToBeClose = new List<Form>();
                        foreach (Form frmStore in Application.OpenForms) frmToBeClose.Add(frmStore);

                        foreach (Form frmStore in frmToBeClose)
                        {

                            if (frmStore.Name == "FrmLoginOption")
                            {
                                FrmLoginOption f1 = (Kiosk_Win_NEW.FrmLoginOption)Application.OpenForms["FrmLoginOption"];
                                f1.timer2.Enabled = true;
                                f1.Screen_Idle_flag = 0;
                                frmStore.BringToFront();
                                frmStore.Show();
                                Common.StartOSKU();
                            }
                            else
                            {
                                frmStore.Close();
                            }

                        }
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        Err_Flag = 69;
                        Err_Desc = "Network not available. system will be change in offline mode please do your process again";

                        return;
                    }
                    catch (Exception ee)
                    {
                        msgBox.Show_Hide(ee.Message);
                    }

                    return;

                }


                DataSet ds = new DataSet();

                OleDbCommand myCommand;
                myCommand = con.CreateCommand();
                con.Open();
                myCommand.CommandText = Sql;

                myCommand.ExecuteNonQuery();

                con.Close();



                // RowEffect is 1 for any run that completes and 0 for a failure; it does not carry
                // the count that ExecuteNonQuery returns.
                RowEffect = 1;
                Err_Flag = 0;
                Err_Desc = "";






            }

            catch (Exception ex)
            {
                // Close is valid whether or not Open was reached. MessageBox.Show is modal, so the
                // calling thread waits for the user before the method returns.
                con.Close();
                RowEffect = 0;
                Err_Flag = 1;
                Err_Desc = ex.Message;
                MessageBox.Show(Err_Desc);
            }
        }

        /// <summary>
        /// Reading counterpart of the FireAccess above. It has the same KL_OFFLINE_FLAG gate and
        /// the same check that the network agrees with MODE, but it fills the SELECT result into a
        /// DataSet and hands it to RsGet.BaseDataSet.
        /// </summary>
        public static void FireAccess(string Sql, ref RALBERO.Recordset RsGet, ref Byte Err_Flag, ref String Err_Desc)
        {
            if (Globals.KL_OFFLINE_FLAG == 0)
            {
                Err_Flag = 69;
                Err_Desc = "Network not avaiable 21";
                return;
            }

            OleDbConnection con = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source='" + Globals.OFFlineDtl + "'");
            try
            {
                bool network = false;


               


                network = cn.GetIsNetworkAvailable(Globals.SiteURL);


               


                if (!network.Equals(Globals.MODE))
                {

                    Globals.MODE = false;

                    MsgBox msgBox = new MsgBox();


                    try
                    {
                        List<Form> frmToBeClose = new List<Form>();
                        foreach (Form frmStore in Application.OpenForms) frmToBeClose.Add(frmStore);

                        foreach (Form frmStore in frmToBeClose)
                        {

                            if (frmStore.Name == "FrmLoginOption")
                            {
                                FrmLoginOption f1 = (Kiosk_Win_NEW.FrmLoginOption)Application.OpenForms["FrmLoginOption"];
                                f1.timer2.Enabled = true;
                                f1.Screen_Idle_flag = 0;
                                frmStore.BringToFront();
                                frmStore.Show();
                                Common.StartOSKU();
                            }
                            else
                            {
                                frmStore.Close();
                            }

                        }
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        Err_Flag = 69;
                        Err_Desc = "Network not available. system will be change in offline mode please do your process again";
                        
                       return;
                    }
                    catch (Exception ee)
                    {
                        msgBox.Show_Hide(ee.Message);
                    }

                    return;

                }


                DataSet ds = new DataSet();

                OleDbCommand myCommand;
                myCommand = con.CreateCommand();
                con.Open();
                myCommand.CommandText = Sql;

                // The adapter reuses the connection already opened above. Fill leaves an open
                // connection open, so the explicit Close after it is what releases the file.
                using (OleDbDataAdapter da = new OleDbDataAdapter(Sql, con))
                {
                    da.Fill(ds);
                    con.Close();
                    // ds is never null here, so the condition holds whenever Tables[0] exists, and
                    // a result with no rows still replaces RsGet's data. A statement that returns
                    // no table makes Tables[0] throw, which the catch reports as flag 1.
                    if (ds.Tables[0].Rows.Count > 0 || ds != null)
                    {
                        RsGet.BaseDataSet = ds;
                        Err_Flag = 0;
                        Err_Desc = "";


                    }
                }

            }
            catch (Exception ex)
            {
                con.Close();
                Err_Flag = 1;
                Err_Desc = ex.Message;
                MessageBox.Show(Err_Desc);
            }
        }


        /// <summary>
        /// A non-query on the local Access file, gated only by KL_OFFLINE_FLAG. There is no network
        /// probe and no MODE check, so it runs the same way whether the machine is online or
        /// offline; KioskSync.ZappData sends its purge deletes through this overload.
        /// </summary>
        public static void FireAccess_Off(string Sql, ref Int32 RowEffect, ref Byte Err_Flag, ref String Err_Desc)
        {

            if (Globals.KL_OFFLINE_FLAG == 0)
            {
                // As in FireAccess, a refused statement leaves RowEffect untouched.
                Err_Flag = 69;
                Err_Desc = "This Machine not Allowed for offline";
                return;
            }

            OleDbConnection con = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source='" + Globals.OFFlineDtl + "'");

            try
            {
                OleDbCommand myCommand;
                myCommand = con.CreateCommand();
                con.Open();
                myCommand.CommandText = Sql;

                myCommand.ExecuteNonQuery();

                con.Close();



                RowEffect = 1;
                Err_Flag = 0;
                Err_Desc = "";






            }
            catch (Exception ex)
            {
                con.Close();
                RowEffect = 0;
                Err_Flag = 1;
                Err_Desc = ex.Message;
                MessageBox.Show(Err_Desc);
            }
        }

        /// <summary>
        /// Reads from the local Access file with no gate at all, not even KL_OFFLINE_FLAG. Apart
        /// from its name, it matches the recordset overload of FireAccess_Off.
        /// </summary>
        public static void FireAccess_Off_kiosk(string Sql, ref RALBERO.Recordset RsGet, ref Byte Err_Flag, ref String Err_Desc)
        {


            OleDbConnection con = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source='" + Globals.OFFlineDtl + "'");



            try
            {

                OleDbCommand myCommand;

                DataSet ds = new DataSet();

                myCommand = con.CreateCommand();
                con.Open();
                myCommand.CommandText = Sql;

                using (OleDbDataAdapter da = new OleDbDataAdapter(Sql, con))
                {
                    da.Fill(ds);
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0 || ds != null)
                    {
                        RsGet.BaseDataSet = ds;
                        Err_Flag = 0;
                        Err_Desc = "";


                    }
                }

            }
            catch (Exception ex)
            {
                con.Close();
                Err_Flag = 1;
                Err_Desc = ex.Message;
                MessageBox.Show(Err_Desc);
            }
        }


        /// <summary>
        /// Unlike the row-count overload of FireAccess_Off, this one skips the KL_OFFLINE_FLAG
        /// check. Reads therefore work on machines where writes through FireAccess_Off are refused.
        /// </summary>
        public static void FireAccess_Off(string Sql, ref RALBERO.Recordset RsGet, ref Byte Err_Flag, ref String Err_Desc)
        {


            OleDbConnection con = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source='" + Globals.OFFlineDtl + "'");



            try
            {

                OleDbCommand myCommand;

                DataSet ds = new DataSet();

                myCommand = con.CreateCommand();
                con.Open();
                myCommand.CommandText = Sql;

                using (OleDbDataAdapter da = new OleDbDataAdapter(Sql, con))
                {
                    da.Fill(ds);
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0 || ds != null)
                    {
                        RsGet.BaseDataSet = ds;
                        Err_Flag = 0;
                        Err_Desc = "";


                    }
                }

            }
            catch (Exception ex)
            {
                con.Close();
                Err_Flag = 1;
                Err_Desc = ex.Message;
                MessageBox.Show(Err_Desc);
            }
        }

        /// <summary>
        /// Sends a query to the sync address rather than the main API. The prefix comes from
        /// Globals.GetAPIURLSYNC, reachability is checked once with GetIsNetworkAvailable_withapi,
        /// and the post goes through getDatSet_DataSync. There is no retry loop and no MODE check
        /// here; any retries happen inside getDatSet_DataSync.
        /// </summary>
        public static void FireSql_DataSync(string sqlstr, ref RALBERO.Recordset Recset, ref int rowAffected, ref byte Err_Flag, [Optional][DefaultParameterValue("")] ref string Err_Desc)
        {
            APITYPE = Globals.GetAPIURLSYNC();


            var strJSON1 = "";

            try
            {
                bool network = false;

                network = cn.GetIsNetworkAvailable_withapi(Globals.SiteURL);

                if(network)
                {
                    // Recset is replaced with a new object, so whatever the caller passed in is
                    // dropped even when the call later fails.
                    Recset = new RALBERO.Recordset();
                    DataSet dsNew = new DataSet();
                    DataSet ds = new DataSet();

                    string encrypt = "";


                    // Only the encrypted form of the query leaves the machine, as the Query member
                    // of a JSON object.
                    LORRIVO.Crypto.EncryptRijndael(sqlstr, ref encrypt, "ENCRYPTION_KEY_PLACEHOLDER");

                    strJSON1 = "{\"Query\":\"" + encrypt + "\"}";

                    RALBERO.Recordset RsGetnew = new RALBERO.Recordset();
                     // Unlike getDatSet, this receives APITYPE as the whole address prefix.
                     getDatSet_DataSync (strJSON1, "GetWeighmentData", ref RsGetnew, ref APITYPE);

                    if (RsGetnew.BaseDataSet.Tables.Count > 0 || RsGetnew.BaseDataSet != null || RsGetnew.BaseDataSet.Tables[0].Rows.Count > 0)
                    {


                        if (!RsGetnew.EOF)
                        {

                            // These are unboxing casts: errorflag must be stored as a byte and
                            // errormessage as a string in the parsed table. Any other stored type
                            // throws InvalidCastException, which the catch below reports as flag
                            // 1.
                            Err_Flag = (byte)RsGetnew["errorflag"];
                            Err_Desc = (string)RsGetnew["errormessage"];

                            if (Err_Flag == 0)
                            {
                                // When the reply holds a table named response, Tables[1] is taken
                                // as the result data and copied into the recordset.
                                if (RsGetnew.BaseDataSet.Tables.Contains("response"))
                                {
                                    dsNew.Merge(RsGetnew.BaseDataSet.Tables[1]); //successTag
                                    Recset.BaseDataTable.Merge(RsGetnew.BaseDataSet.Tables[1]);
                                    Recset.BaseDataSet = dsNew;


                                }
                                // rowAffected counts the rows of Tables[0], not the rows of the
                                // Tables[1] data merged above; a reply whose first table has one
                                // row gives 1.
                                rowAffected = Convert.ToInt32(RsGetnew.BaseDataSet.Tables[0].Rows.Count);
                            }

                            // Server flag 2 becomes success only after the data step, which runs
                            // for 0 alone, so a flag-2 reply reports success with no rows merged.
                            if (Err_Flag == 2)
                                Err_Flag = 0;

                        }
                        else
                            Err_Flag = 79;

                    }
                    else Err_Flag = 79;
                }
                else
                {
                    // This branch is reached only when the GetIsNetworkAvailable_withapi probe
                    // above fails.
                    Err_Flag = 69;
                    Err_Desc = "Network is not available";
                }




            }
            catch (Exception ex)
            {
              
                Err_Flag = 1;
                Err_Desc = ex.Message;
            }
        }

        /// <summary>
        /// Resets the outputs to 0 and empty text and supplies a throwaway recordset, for callers
        /// that need only the flags and the count.
        /// </summary>
        public static void FireSql_DataSync(string sqlString, ref int rowAffected, ref byte errFlag, ref string errDesc)
        {
            RALBERO.Recordset dirRs = new RALBERO.Recordset();
            rowAffected = 0;
            errFlag = 0;
            errDesc = "";
            FireSql_DataSync(sqlString, ref dirRs, ref rowAffected, ref errFlag, ref errDesc);

        }//FireSql_DataSync

        /// <summary>
        /// Main path for server queries. Each pass encrypts the SQL, posts it through getDatSet and
        /// expects a reply with a rootNode table whose current row holds errorflag and
        /// errormessage. A reply without rootNode is retried at once, and the fourth such reply
        /// ends with 69. An exception carrying the FormatException message is retried after 100 ms;
        /// any other ends with 1. Both retry causes share one counter, so at most four passes run.
        /// </summary>
        public static void FireSql_On(string sqlstr, ref RALBERO.Recordset Recset, ref int rowAffected, ref byte Err_Flag, [Optional][DefaultParameterValue("")] ref string Err_Desc)
        {
            var API_TYPE = "";
            var strJSON1 = "";
            var encrypt = "";
            int count = 0;

            // The loop ends only through break; every outcome reaches one, and only the retry
            // branches continue.
            while (33 > 32)
            {
                try
                {
                    // MODE is checked on every pass, so once getDatSet has switched to offline
                    // mode the next pass stops. The flags then keep whatever the previous pass or
                    // the caller left.
                    if (Globals.MODE.Equals(false))
                    {
                        Globals.MODE = false;

                        break;
                    }

                    Recset = new RALBERO.Recordset();
                    DataSet dsNew = new DataSet();
                    DataSet ds = new DataSet();

                    LORRIVO.Crypto.EncryptRijndael(sqlstr, ref encrypt, "ENCRYPTION_KEY_PLACEHOLDER");



                    strJSON1 = "{\"Query\":\"" + encrypt + "\"}";

                    RALBERO.Recordset RsGetnew = new RALBERO.Recordset();
                    // API_TYPE stays as initialised, so getDatSet takes its address from
                    // API_PATH.txt through GetAPIURL.
                    getDatSet(strJSON1, "GetWeighmentData", ref RsGetnew, ref API_TYPE);

                    // rootNode marks a reply of the expected shape; without it the pass counts as
                    // a failed attempt.
                    if (RsGetnew.BaseDataSet.Tables.Count > 0 && RsGetnew.BaseDataSet != null && RsGetnew.BaseDataSet.Tables.Contains("rootNode"))
                    {
                        if (!RsGetnew.EOF)
                        {

                            Err_Flag = (byte)RsGetnew["errorflag"];
                            Err_Desc = (string)RsGetnew["errormessage"];

                            if (Err_Flag == 0)
                            {
                                if (RsGetnew.BaseDataSet.Tables.Contains("response"))
                                {
                                    dsNew.Merge(RsGetnew.BaseDataSet.Tables[1]); //successTag
                                    Recset.BaseDataTable.Merge(RsGetnew.BaseDataSet.Tables[1]);
                                    Recset.BaseDataSet = dsNew;


                                }
                                rowAffected = Convert.ToInt32(RsGetnew.BaseDataSet.Tables[0].Rows.Count);
                            }

                            if (Err_Flag == 2)
                                Err_Flag = 0;

                        }
                        else
                        {
                            // rootNode is present but there is no current row; this is reported as
                            // 69 with the "- 3" text and is not retried.
                            Err_Flag = 69;
                            Err_Desc = "Network is not available - 3";
                        }
                    }
                    else
                    {
                        count++;
                        if (count <= 3)
                        {
                            continue;
                        }
                        Err_Flag = 69;
                        Err_Desc = "Network is not available - 4";
                    }
                }
                catch (Exception ex)
                {
                    // Only this exact message, compared without regard to case, earns a retry,
                    // after a 100 ms pause with window messages pumped in the meantime.
                    if (ex.Message.ToString().ToLower() == "Input string was not in a correct format.".ToLower())
                    {
                        count++;
                        if (count <= 3)
                        {
                            Thread.Sleep(100);
                            Application.DoEvents();
                            continue;
                        }
                    }

                    Err_Flag = 1;
                    Err_Desc = ex.Message;
                }
                break;
            }
        }

        /// <summary>
        /// Same retry scheme and reply handling as FireSql_On, but with no MODE gate, and the post
        /// goes through getDatSetOnlyForOnline, which shows no messages and closes no forms. It
        /// runs even while Globals.MODE is false.
        /// </summary>
        public static void FireSql_On_Online(string sqlstr, ref RALBERO.Recordset Recset, ref int rowAffected, ref byte Err_Flag, [Optional][DefaultParameterValue("")] ref string Err_Desc)
        {
            var API_TYPE = "";
            var strJSON1 = "";
            var encrypt = "";
            int count = 0;

            while (33 > 32)
            {
                try
                {
                    Recset = new RALBERO.Recordset();
                    DataSet dsNew = new DataSet();
                    DataSet ds = new DataSet();

                    LORRIVO.Crypto.EncryptRijndael(sqlstr, ref encrypt, "ENCRYPTION_KEY_PLACEHOLDER");



                    strJSON1 = "{\"Query\":\"" + encrypt + "\"}";

                    RALBERO.Recordset RsGetnew = new RALBERO.Recordset();
                    getDatSetOnlyForOnline(strJSON1, "GetWeighmentData", ref RsGetnew, ref API_TYPE);

               

                    if (RsGetnew.BaseDataSet.Tables.Count > 0 && RsGetnew.BaseDataSet != null && RsGetnew.BaseDataSet.Tables.Contains("rootNode"))
                    {
                        if (!RsGetnew.EOF)
                        {

                            Err_Flag = (byte)RsGetnew["errorflag"];
                            Err_Desc = (string)RsGetnew["errormessage"];

                            if (Err_Flag == 0)
                            {
                                if (RsGetnew.BaseDataSet.Tables.Contains("response"))
                                {
                                    dsNew.Merge(RsGetnew.BaseDataSet.Tables[1]); //successTag
                                    Recset.BaseDataTable.Merge(RsGetnew.BaseDataSet.Tables[1]);
                                    Recset.BaseDataSet = dsNew;


                                }
                                rowAffected = Convert.ToInt32(RsGetnew.BaseDataSet.Tables[0].Rows.Count);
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
                        count++;
                        if (count <= 3)
                        {
                            continue;
                        }
                        Err_Flag = 69;
                        Err_Desc = "Network is not available - 4";
                    }
                }
                catch (Exception ex)
                {
                    if (ex.Message.ToString().ToLower() == "Input string was not in a correct format.".ToLower())
                    {
                        count++;
                        if (count <= 3)
                        {
                            Thread.Sleep(100);
                            Application.DoEvents();
                            continue;
                        }
                    }

                    Err_Flag = 1;
                    Err_Desc = ex.Message;
                }
                break;
            }
        }

        /// <summary>
        /// Overload without rowAffected: same flow, returning only the data and the flags.
        /// </summary>
        public static void FireSql_On_Online(string sqlstr, ref RALBERO.Recordset Recset, ref byte Err_Flag, [Optional][DefaultParameterValue("")] ref string Err_Desc)
        {
            var API_TYPE = "";
            var strJSON1 = "";
            var encrypt = "";
            int count = 0;

            while (33 > 32)
            {
                try
                {
                    Recset = new RALBERO.Recordset();
                    DataSet dsNew = new DataSet();
                    DataSet ds = new DataSet();

                    LORRIVO.Crypto.EncryptRijndael(sqlstr, ref encrypt, "ENCRYPTION_KEY_PLACEHOLDER");


                    strJSON1 = "{\"Query\":\"" + encrypt + "\"}";

                    RALBERO.Recordset RsGetnew = new RALBERO.Recordset();
                    getDatSetOnlyForOnline(strJSON1, "GetWeighmentData", ref RsGetnew, ref API_TYPE);

                    if (RsGetnew.BaseDataSet.Tables.Count > 0 && RsGetnew.BaseDataSet != null && RsGetnew.BaseDataSet.Tables.Contains("rootNode"))
                    {
                        if (!RsGetnew.EOF)
                        {

                            Err_Flag = (byte)RsGetnew["errorflag"];
                            Err_Desc = (string)RsGetnew["errormessage"];

                            if (Err_Flag == 0)
                            {
                                if (RsGetnew.BaseDataSet.Tables.Contains("response"))
                                {
                                    dsNew.Merge(RsGetnew.BaseDataSet.Tables[1]); //successTag
                                    Recset.BaseDataTable.Merge(RsGetnew.BaseDataSet.Tables[1]);
                                    Recset.BaseDataSet = dsNew;


                                }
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
                        count++;
                        if (count <= 3)
                        {
                            continue;
                        }
                        Err_Flag = 69;
                        Err_Desc = "Network is not available - 4";
                    }
                }
                catch (Exception ex)
                {
                    if (ex.Message.ToString().ToLower() == "Input string was not in a correct format.".ToLower())
                    {
                        count++;
                        if (count <= 3)
                        {
                            Thread.Sleep(100);
                            Application.DoEvents();
                            continue;
                        }
                    }

                    Err_Flag = 1;
                    Err_Desc = ex.Message;
                }
                break;
            }
        }

        /// <summary>
        /// Overload for statements whose data is not wanted: only the flags and the first table's
        /// row count come back.
        /// </summary>
        public static void FireSql_On_Online(string sqlstr, ref int rowAffected, ref byte Err_Flag, [Optional][DefaultParameterValue("")] ref string Err_Desc)
        {
            var API_TYPE = "";
            var strJSON1 = "";
            var encrypt = "";
            int count = 0;

            while (33 > 32)
            {
                try
                {
                    LORRIVO.Crypto.EncryptRijndael(sqlstr, ref encrypt, "ENCRYPTION_KEY_PLACEHOLDER");


                    strJSON1 = "{\"Query\":\"" + encrypt + "\"}";


                    RALBERO.Recordset RsGetnew = new RALBERO.Recordset();
                    // getDatSetOnlyForOnline can set Globals.MODE to false and return before
                    // assigning RsGet, in which case RsGetnew stays the Recordset created just
                    // above.
                    getDatSetOnlyForOnline(strJSON1, "GetWeighmentData", ref RsGetnew, ref API_TYPE);

                    if (RsGetnew.BaseDataSet.Tables.Count > 0 && RsGetnew.BaseDataSet != null && RsGetnew.BaseDataSet.Tables.Contains("rootNode"))
                    {
                        if (!RsGetnew.EOF)
                        {

                            Err_Flag = (byte)RsGetnew["errorflag"];
                            Err_Desc = (string)RsGetnew["errormessage"];

                            if (Err_Flag == 0)
                            {
                                rowAffected = Convert.ToInt32(RsGetnew.BaseDataSet.Tables[0].Rows.Count);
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
                        count++;
                        if (count <= 3)
                        {
                            continue;
                        }
                        Err_Flag = 69;
                        Err_Desc = "Network is not available - 4";
                    }
                }
                catch (Exception ex)
                {
                    if (ex.Message.ToString().ToLower() == "Input string was not in a correct format.".ToLower())
                    {
                        count++;
                        if (count <= 3)
                        {
                            Thread.Sleep(100);
                            Application.DoEvents();
                            continue;
                        }
                    }

                    Err_Flag = 1;
                    Err_Desc = ex.Message;
                }
                break;
            }
        }


        /// <summary>
        /// Resets the outputs to 0 and empty text and supplies a throwaway recordset; Update_SQL
        /// runs its statements through this overload.
        /// </summary>
        public static void FireSql_On(string sqlString, ref int rowAffected, ref byte errFlag, ref string errDesc)
        {
            RALBERO.Recordset dirRs = new RALBERO.Recordset();
            rowAffected = 0;
            errFlag = 0;
            errDesc = "";
            FireSql_On(sqlString, ref dirRs, ref rowAffected, ref errFlag, ref errDesc);

        }//FireSql_On

        /// <summary>
        /// Posts JSON to the main API and parses the reply into RsGet. Reachability is probed twice
        /// per pass. A failed first probe switches to offline mode: MODE false, an offline message,
        /// forms reset to FrmLoginOption and ErrorFlag 69. A failed second probe, just before the
        /// post, only sets ErrorFlag 69. Bad HTTP statuses and exceptions share one counter, and
        /// the fourth failure also switches to offline mode.
        /// </summary>
        public static void getDatSet(string JSONData, string APIName, ref RALBERO.Recordset RsGet, [Optional][DefaultParameterValue("")] ref string API_TYPE)
        {

            MsgBox msgBox = new MsgBox();
            int count = 0;

            while (33 > 32)
            {
                try
                {
                    bool network = false;


                    network = cn.GetIsNetworkAvailable_withapi(Globals.APIURL);



                    if (!network)
                    {

                        KIOSK.BLL.Globals.MODE = false;

                        // Inside this branch network is false, so the offline message is the one
                        // shown.
                        if (network == true)
                        {
                            msgBox.Show_Hide("Network is available. system will be change in online mode please do your process again");
                        }
                        else
                        {
                            msgBox.Show_Hide("Network is not available. system will be change in offline mode please do your process again");

                        }

                        List<Form> frmToBeClose = new List<Form>();
                        foreach (Form frmStore in Application.OpenForms) frmToBeClose.Add(frmStore);
                        foreach (Form frmStore in frmToBeClose)
                        {

                            if (frmStore.Name != "FrmLoginOption")
                            {
                                frmStore.Close();
                                frmStore.Dispose();
                            }
                        }
                        frmToBeClose = new List<Form>();
                        foreach (Form frmStore in Application.OpenForms) frmToBeClose.Add(frmStore);
                        foreach (Form frmStore in frmToBeClose)
                        {
                            if (frmStore.Name == "FrmLoginOption")
                            {
                                FrmLoginOption f1 = (Kiosk_Win_NEW.FrmLoginOption)Application.OpenForms["FrmLoginOption"];
                                f1.timer2.Enabled = true;
                                f1.Screen_Idle_flag = 0;
                                frmStore.BringToFront();
                                frmStore.Show();
                                frmStore.Refresh();
                                Common.StartOSKU();
                            }
                            else
                            {
                                frmStore.Close();
                                frmStore.Dispose();
                            }
                        }
                        GC.Collect();
                        GC.WaitForPendingFinalizers();

                        Globals.ErrorFlag = 69;

                        break;
                    }

                    byte[] response_Byte = null;
                    DataSet ds = new DataSet();
                    // RsGet is replaced only after the first probe has passed; on the early exits
                    // the caller's recordset stays as it was.
                    RsGet = new RALBERO.Recordset();

                    string response = "";

                    Dictionary<string, object> postParameters = new Dictionary<string, object>();



                    HttpClient client = new HttpClient();

                    HttpContent content = new StringContent(JSONData, Encoding.UTF8, "application/json");

                   
                            // This second probe uses GetIsNetworkAvailable rather than the
                            // _withapi variant, and on failure it leaves MODE and the forms alone.
                            network = cn.GetIsNetworkAvailable(Globals.APIURL);
                            if (!network)
                            {
                                Globals.ErrorFlag = 69;
                                break;
                            }



                            // The address is the text GetAPIURL returns, then "/", then APIName.
                            // Result blocks the calling thread until the server answers.
                            HttpResponseMessage respo = client.PostAsync(GetAPIURL(API_TYPE) + "/" + APIName, content).Result;

                    if (respo.IsSuccessStatusCode)
                    {
                        response_Byte = respo.Content.ReadAsByteArrayAsync().Result;
                        response = Encoding.UTF8.GetString(response_Byte, 0, response_Byte.Length);

                    }
                    else
                    {
                        // A bad status is retried at once, with no pause, and the fourth one
                        // switches to offline mode.
                        count++;

                        if (count > 3)
                        {
                            msgBox.Show_Hide("Network is not available. system will be change in offline mode please do your process again");
                            Globals.MODE = false;
                            List<Form> frmToBeClose = new List<Form>();
                            foreach (Form frmStore in Application.OpenForms)
                            {
                                frmToBeClose.Add(frmStore);
                            }
                            // This teardown makes a single pass and closes forms without disposing
                            // them, unlike the teardown after a failed probe above.
                            foreach (Form frmStore in frmToBeClose)
                            {
                                if (frmStore.Name == "FrmLoginOption")
                                {
                                    FrmLoginOption f1 = (Kiosk_Win_NEW.FrmLoginOption)Application.OpenForms["FrmLoginOption"];
                                    f1.timer2.Enabled = true;
                                    f1.Screen_Idle_flag = 0;
                                    frmStore.BringToFront();
                                    frmStore.Show();
                                    Common.StartOSKU();

                                }
                                else
                                {
                                    frmStore.Close();
                                }
                            }

                            Globals.ErrorFlag = 69;
                            break;
                        }
                        continue;
                    }


                    // RsGet gets the parsed DataSet only when it has at least one table; otherwise
                    // it keeps the new recordset created for this pass.
                    ds = CommonFunctionJSON.jsonToDataSet(response);

                    if (ds.Tables.Count > 0) RsGet.BaseDataSet = ds;
                }
                catch (Exception ex)
                {
                    // Exceptions count toward the same limit as bad statuses and are also retried
                    // without a pause.
                    count++;

                    if (count > 3)
                    {
                        msgBox.Show_Hide("Network is not available. system will be change in offline mode please do your process again");
                        Globals.MODE = false;

                        List<Form> frmToBeClose = new List<Form>();
                        foreach (Form frmStore in Application.OpenForms)
                        {
                            frmToBeClose.Add(frmStore);
                        }
                        foreach (Form frmStore in frmToBeClose)
                        {
                            if (frmStore.Name == "FrmLoginOption")
                            {
                                FrmLoginOption f1 = (Kiosk_Win_NEW.FrmLoginOption)Application.OpenForms["FrmLoginOption"];
                                f1.timer2.Enabled = true;
                                f1.Screen_Idle_flag = 0;
                                frmStore.BringToFront();
                                frmStore.Show();
                                Common.StartOSKU();

                            }
                            else
                            {
                                frmStore.Close();
                            }
                        }
                        Globals.ErrorFlag = 69;
                        break;
                    }
                    continue;
                }
                break;
            }

        }
        /// <summary>
        /// Quiet variant of getDatSet used by the FireSql_On_Online methods: one
        /// GetIsNetworkAvailableByOnlyapi probe per pass, no message boxes and no form handling. A
        /// failed probe sets MODE to false and returns. Four failures, bad statuses and exceptions
        /// counted together, set MODE to false and stop. Exceptions are retried after 100 ms; bad
        /// statuses are retried at once.
        /// </summary>
        public static void getDatSetOnlyForOnline(string JSONData, string APIName, ref RALBERO.Recordset RsGet, [Optional][DefaultParameterValue("")] ref string API_TYPE)
        {

            int count = 0;

            while (33 > 32)
            {
                try
                {
                    bool network = false;


                   
                    network = cn.GetIsNetworkAvailableByOnlyapi(Globals.APIURL);



                    if (!network)
                    {

                        KIOSK.BLL.Globals.MODE = false;
                        return;
                    }

                    byte[] response_Byte = null;
                    DataSet ds = new DataSet();
                    RsGet = new RALBERO.Recordset();

                    string response = "";

                    Dictionary<string, object> postParameters = new Dictionary<string, object>();



                    HttpClient client = new HttpClient();

                    HttpContent content = new StringContent(JSONData, Encoding.UTF8, "application/json");






                    HttpResponseMessage respo = client.PostAsync(GetAPIURL(API_TYPE) + "/" + APIName, content).Result;

                    if (respo.IsSuccessStatusCode)
                    {
                        response_Byte = respo.Content.ReadAsByteArrayAsync().Result;
                        response = Encoding.UTF8.GetString(response_Byte, 0, response_Byte.Length);

                    }
                    else
                    {
                        count++;

                        if (count > 3)
                        {
                            Globals.MODE = false;
                          
                            break;
                        }
                        continue;
                    }


                    ds = CommonFunctionJSON.jsonToDataSet(response);

                    if (ds.Tables.Count > 0) RsGet.BaseDataSet = ds;
                }
                catch (Exception ex)
                {
                    count++;

                    if (count > 3)
                    {
                        
                        Globals.MODE = false;

                       

                        break;
                    }
                     Thread.Sleep(100);
                    // DoEvents keeps the window responsive during the wait, but it also lets
                    // queued events such as timer ticks run before this call returns.
                    Application.DoEvents();
                    continue;
                }
                break;
            }

        }

        /// <summary>
        /// Post used by FireSql_DataSync. API_TYPE is used as the address prefix as it stands, so a
        /// caller must pass the full prefix rather than a GetAPIURL key. A failed
        /// GetIsNetworkAvailable probe on Globals.SiteURL ends the call silently, with RsGet
        /// untouched and no flag set.
        /// </summary>
        public static void getDatSet_DataSync(string JSONData, string APIName, ref RALBERO.Recordset RsGet, [Optional][DefaultParameterValue("")] ref string API_TYPE)
        {

            MsgBox msgBox = new MsgBox();

            bool network = false;

            int count = 0;

            while (33 > 32)
            {
                try
                {
                    network = cn.GetIsNetworkAvailable(Globals.SiteURL);

                    if (network)
                    {
                        byte[] response_Byte = null;
                        DataSet ds = new DataSet();
                        RsGet = new RALBERO.Recordset();

                        string response = "";

                        Dictionary<string, object> postParameters = new Dictionary<string, object>();



                        HttpClient client = new HttpClient();

                        HttpContent content = new StringContent(JSONData, Encoding.UTF8, "application/json");







                        // No GetAPIURL lookup here; the prefix is exactly what the caller
                        // supplied.
                        HttpResponseMessage respo = client.PostAsync(API_TYPE + "/" + APIName, content).Result;

                        if (respo.IsSuccessStatusCode)
                        {
                            response_Byte = respo.Content.ReadAsByteArrayAsync().Result;
                            response = Encoding.UTF8.GetString(response_Byte, 0, response_Byte.Length);

                        }
                        else
                        {
                            count++;

                            // Bad statuses get more attempts here than elsewhere: count must pass
                            // 5, so there are six posts in all, each retried at once.
                            if (count > 5)
                            {
                                break;
                            }
                            continue;
                        }



                        ds = CommonFunctionJSON.jsonToDataSet(response);

                        if (!(ds.Tables.Count <= 0 && ds == null) || ds.Tables[0].Rows.Count > 0) RsGet.BaseDataSet = ds;
                    }
                }
                catch (Exception ex)
                {
                    count++;

                    // Exceptions share that counter but stop once it passes 3, with a one-second
                    // pause between attempts, so a mix of bad statuses and exceptions ends at
                    // whichever limit the count reaches first.
                    if (count > 3)
                    {
                        string ing = ex.InnerException.ToString();
                        break;
                    }
                    Thread.Sleep(1000);
                    Application.DoEvents();
                    continue;
                }
                break;
            }

        }


        /// <summary>
        /// Post used for image uploads. It probes Globals.SiteURL and then Globals.APIURL, both
        /// with GetIsNetworkAvailableByOnlyapi. A failed SiteURL probe ends the call silently,
        /// while a failed APIURL probe shows a message first. Four bad statuses show a message and
        /// close every form but FrmLoginOption, yet leave Globals.MODE unchanged.
        /// </summary>
        public static void getDatSetForImageUpload(string JSONData, string APIName, ref RALBERO.Recordset RsGet, [Optional][DefaultParameterValue("")] ref string API_TYPE)
        {


            MsgBox msgBox = new MsgBox();

            bool network = false;

            int count = 0;

            while (33 > 32)
            {
                try
                {
                    network = cn.GetIsNetworkAvailableByOnlyapi(Globals.SiteURL);

                    if (network)
                    {
                        byte[] response_Byte = null;
                        DataSet ds = new DataSet();
                        RsGet = new RALBERO.Recordset();

                        string response = "";

                        Dictionary<string, object> postParameters = new Dictionary<string, object>();



                        HttpClient client = new HttpClient();

                        HttpContent content = new StringContent(JSONData, Encoding.UTF8, "application/json");



                        network = cn.GetIsNetworkAvailableByOnlyapi(Globals.APIURL);


                        if (!network)
                        {
                            msgBox.Show_Hide("Network is not available - 2");
                            break;
                        }



                        // Same address rule as getDatSet: GetAPIURL text, then "/", then APIName.
                        HttpResponseMessage respo = client.PostAsync(GetAPIURL(API_TYPE) + "/" + APIName, content).Result;

                        if (respo.IsSuccessStatusCode)
                        {
                            response_Byte = respo.Content.ReadAsByteArrayAsync().Result;
                            response = Encoding.UTF8.GetString(response_Byte, 0, response_Byte.Length);

                        }
                        else
                        {
                            count++;

                            if (count > 3)
                            {
                                msgBox.Show_Hide("Network is not available - 1");
                                List<Form> frmToBeClose = new List<Form>();
                                foreach (Form frmStore in Application.OpenForms)
                                {
                                    frmToBeClose.Add(frmStore);
                                }
                                foreach (Form frmStore in frmToBeClose)
                                {
                                    if (frmStore.Name == "FrmLoginOption")
                                    {
                                        FrmLoginOption f1 = (Kiosk_Win_NEW.FrmLoginOption)Application.OpenForms["FrmLoginOption"];
                                        f1.timer2.Enabled = true;
                                        f1.Screen_Idle_flag = 0;
                                        frmStore.BringToFront();
                                        frmStore.Show();
                                        Common.StartOSKU();

                                    }
                                    else
                                    {
                                        frmStore.Close();
                                    }
                                }
                                break;
                            }
                            continue;
                        }



                        ds = CommonFunctionJSON.jsonToDataSet(response);

                        if (ds.Tables.Count > 0) RsGet.BaseDataSet = ds;
                    }
                }
                catch (Exception ex)
                {
                    {
                        // Only the FormatException message is retried, up to three more times
                        // after 100 ms each; any other exception, or a fourth such one, shows a
                        // message and ends the call.
                        if (ex.Message.ToString().ToLower() == "Input string was not in a correct format.".ToLower())
                        {
                            count++;
                            if (count <= 3)
                            {
                                Thread.Sleep(100);
                                Application.DoEvents();
                                continue;
                            }

                        }
                        msgBox.Show_Hide("Network is not available - 2");
                        break;

                    }
                }
                break;

            }
        }

        /// <summary>
        /// Maps a key to a base address kept in a text file beside the executable: "LOGIN" reads
        /// API_LOGIN.txt, and any other value reads API_PATH.txt. The file is read on every call,
        /// and its text is returned untrimmed.
        /// </summary>
        public static string GetAPIURL(string UrlType)
        {
            try
            {

                if (UrlType == "LOGIN")
                {
                    return File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "\\API_LOGIN.txt").ToString();
                }
                else
                {
                    return File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "\\API_PATH.txt").ToString();
                }

            }
            catch (Exception ex)
            {
                // On a read failure it shows a message and returns null. In C#, concatenating null
                // with "/" + APIName gives just that suffix, so the post has no host and fails
                // inside the caller's retry loop.
                MessageBox.Show("Failed to get local conn string");
                return null;
            }
        }

        /// <summary>
        /// Runs a server statement after checking that a GetIsNetworkAvailable probe agrees with
        /// Globals.MODE. On disagreement it sets MODE to the probe's result, which makes it the
        /// only method here that can set MODE to true. It then resets the forms to FrmLoginOption
        /// and returns 69 with a message that matches the new mode.
        /// </summary>
        public static void Update_SQL(string sql, ref int rows_effected, ref byte err_flag, ref string err_desc)
        {
            try
            {

                err_flag = 0;
                err_desc = "";
                rows_effected = 0;
                Boolean network = false;



                network = cn.GetIsNetworkAvailable(Globals.APIURL);

                if (!network.Equals(Globals.MODE))
                {

                    Globals.MODE = network;

                    MsgBox msgBox = new MsgBox();


                    List<Form> frmToBeClose = new List<Form>();
                    foreach (Form frmStore in Application.OpenForms) frmToBeClose.Add(frmStore);
                    foreach (Form frmStore in frmToBeClose)
                    {

                        if (frmStore.Name != "FrmLoginOption")
                        {
                            frmStore.Close();
                            frmStore.Dispose();
                        }
                    }
                    frmToBeClose = new List<Form>();
                    foreach (Form frmStore in Application.OpenForms) frmToBeClose.Add(frmStore);
                    foreach (Form frmStore in frmToBeClose)
                    {
                        if (frmStore.Name == "FrmLoginOption")
                        {
                            FrmLoginOption f1 = (Kiosk_Win_NEW.FrmLoginOption)Application.OpenForms["FrmLoginOption"];
                            f1.timer2.Enabled = true;
                            f1.Screen_Idle_flag = 0;
                            frmStore.BringToFront();
                            frmStore.Show();
                            frmStore.Refresh();
                            Common.StartOSKU();
                        }
                        else
                        {
                            frmStore.Close();
                            frmStore.Dispose();
                        }
                    }
                    GC.Collect();
                    GC.WaitForPendingFinalizers();




                    err_flag = 69;
                    Globals.ErrorFlag = 69;
                    if (network == true)
                    {
                        err_desc = "Network is available. system will be change in online mode please do your process again";
                    }
                    if (network != true)
                    {
                        err_desc = "Network is not available. system will be change in offline mode please do your process again";

                    }



                    return;
                }

                // Goes through the FireSql_On wrapper, so the outputs are reset before the call
                // and no data comes back.
                FireSql_On(sql, ref rows_effected, ref err_flag, ref err_desc);

                // A server errorflag of 9 keeps its flag but gets this description.
                if (err_flag == 9) err_desc = "Network is not available 15";

            }
            catch (Exception ex)
            {
                // Any exception ends up in a modal message box, and the outputs keep whatever was
                // set before it was thrown.
                MessageBox.Show(ex.Message);
            }
        }

        private static syscls Get_Base_Connection()
        {
            try
            {
                syscls cls_tmp = null;
                byte err_flag = 0;
                string err_desc = "";



                string Connstring = ConfigurationManager.ConnectionStrings["PELTATIAConnStringLAN"].ConnectionString;
                cls_tmp = new syscls(syscls.connectDatabase.MariaDB, Connstring, 0, ref err_flag, ref err_desc);
                return cls_tmp;
            }
            catch (Exception ex)
            {
                return null;
            }
        }//Get_Base_Connection
        private static syscls Get_local_Connection()
        {
            try
            {
                syscls cls_tmp = null;
                byte err_flag = 0;
                string err_desc = "";



                string Connstring = ConfigurationManager.ConnectionStrings["PELTATIAConnStringLocal"].ConnectionString;
                cls_tmp = new syscls(syscls.connectDatabase.MariaDB, Connstring, 0, ref err_flag, ref err_desc);
                return cls_tmp;
            }
            catch (Exception ex)
            {
                return null;
            }
        }//Get_local_Connection
    }


}
