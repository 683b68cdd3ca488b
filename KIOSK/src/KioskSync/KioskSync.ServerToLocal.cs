/*
 * Copies the kiosk's master tables from the server database into its offline store. KioskRefresh
 * runs first: it sets MODE, shows it, and reads this kiosk's KIOSK_LOCATION row into the kiosk
 * fields and Globals. Server_To_local then works only online. It walks MasterTables in order and,
 * for each table that is due, reads every server row, empties the local table and inserts the rows
 * again one by one. It then stamps the table's TABLE_UPDATE_DETAILS row on the server. All steps
 * share err_flag, err_desc and Str, and the first error stops the whole loop.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using KIOSK.BLL;
using KIOSK.DAL;
using RALBERO;

namespace KioskSync
{
    public partial class KioskSync : Form
    {
        /// <summary>
        /// Starts at 0. Every query below matches KL_CODE or KIOSK_CODE against whatever value it
        /// holds when the query runs.
        /// </summary>
        int Machine_Code = 0;
        string[] lines;
        string appPath = Application.StartupPath;

        // The master tables the kiosk reads offline, copied down from the server at most every
        // KL_MASTER_UPDATE_MIN minutes; TABLE_UPDATE_DETAILS on the server keeps each table's
        // last copy for this kiosk.
        static readonly string[] MasterTables = { "KIOSK_LOCATION", "CONTROLE", "LINE", "LOCATION", "LOCATIONTYPE", "DESIGNATION", "GENERIC_TYPE_DTL", "DUTY_TYPE", "ROUTE", "TO_ROSTER", "users", "EMPLOYEE_PROFESSIONAL" };

        string GetAPIURL(string UrlType)
        {
            return DAL_PRILEREN.GetAPIURL(UrlType);
        }

        void WriteTimeFile(DateTime Time)
        {
            KIOSK.CS.Common.WriteTimeFile(Time);
        }

        void WriteTrnTime(DateTime Time)
        {
            KIOSK.CS.Common.WriteTimeFile(Time);
        }

        // The mode (the sync API answers or not) and this kiosk's row: from the server when
        // online, else from the offline store.
        public void KioskRefresh()
        {
            MODE = cn.GetIsNetworkAvailable_withapi(Globals.SiteURL);
            Globals.MODE = MODE;
            lblMode.Text = MODE ? "ONLINE" : "OFFLINE";
            lblMode.ForeColor = MODE ? Color.Green : Color.Red;
            // Only an active row is read (KL_STATUS = 0).
            sql = "select KL_NAME, KL_LINE, KL_LOC_TYPE, KL_LOC, KL_OFFLINE_FLAG, KL_MASTER_UPDATE_MIN, KL_TRAN_UPDATE_MIN from KIOSK_LOCATION where KL_CODE = " + Machine_Code + " and KL_STATUS = 0";
            Rs_Machine = new Recordset();
            // Online the row comes from the server; offline it comes from the local Access store,
            // so an offline kiosk uses the copy made by its last sync.
            if (MODE) DAL_PRILEREN.FireSql_DataSync(sql, ref Rs_Machine, ref rows_effected, ref ErrFlag, ref ErrDesc);
            else DAL_PRILEREN.FireAccess_Off(sql, ref Rs_Machine, ref ErrFlag, ref ErrDesc);
            // With an error or no row, the kiosk fields keep their earlier values. MODE and the
            // label have already been updated by then.
            if (ErrFlag != 0 || Rs_Machine.EOF) return;
            Kiosk_MachineName = Rs_Machine["KL_NAME"].ToString();
            // The chained assignment keeps the form's field and Globals equal.
            Kiosk_Line_Code = Globals.Kiosk_Line_Code = Rs_Machine["KL_LINE"];
            Kiosk_Location_Type_Code = Globals.Kiosk_Location_Type_Code = Rs_Machine["KL_LOC_TYPE"];
            Kiosk_Location_Code = Globals.Kiosk_Location_Code = Rs_Machine["KL_LOC"];
            KL_OFFLINE_FLAG = Globals.KL_OFFLINE_FLAG = Rs_Machine["KL_OFFLINE_FLAG"];
            KL_MASTER_UPDATE_MIN = Rs_Machine["KL_MASTER_UPDATE_MIN"];
            KL_TRAN_UPDATE_MIN = Rs_Machine["KL_TRAN_UPDATE_MIN"];
            Globals.Machine_Code = Machine_Code;
        }

        /// <summary>
        /// Needs KioskRefresh first, both for MODE and for KL_MASTER_UPDATE_MIN, which decides
        /// which tables are due.
        /// </summary>
        public void Server_To_local()
        {
            KioskRefresh();
            if (!MODE)
            {
                lblSyncTable.Text = "Internet Not available syncing is not running ";
                return;
            }
            // CrDate is taken once, so every table compares against the same instant and is
            // stamped with it.
            CrDate = cn.GetCrDate();
            foreach (string TableName in MasterTables)
            {
                lblSyncTable.Text = "Server To local " + TableName;
                // Lets the label repaint while the loop blocks the UI thread.
                Application.DoEvents();
                Recordset Rs = new Recordset();
                DAL_PRILEREN.FireSql_DataSync("select TABLE_LAST_UPDATE_DATE from TABLE_UPDATE_DETAILS where KIOSK_CODE = " + Machine_Code + " and TABLE_NAME = '" + TableName + "'", ref Rs, ref rows_effected, ref err_flag, ref err_desc);
                if (err_flag != 0) break;
                // With no tracking row, InsertTableUpdate is called and the table is copied.
                // Otherwise the copy is skipped while less time has passed than the interval: with
                // KL_MASTER_UPDATE_MIN 60 and a last copy 45 minutes before CrDate, 45 < 60 skips
                // the table, while at 60 minutes it is copied.
                if (Rs.EOF) InsertTableUpdate(TableName, ref err_flag, ref err_desc);
                else if ((CrDate - (DateTime)Rs["TABLE_LAST_UPDATE_DATE"]).TotalMinutes < KL_MASTER_UPDATE_MIN) continue;
                Rs = new Recordset();
                DAL_PRILEREN.FireSql_DataSync("select * from " + TableName, ref Rs, ref rows_effected, ref err_flag, ref err_desc);
                if (err_flag != 0) break;
                // The local table is emptied before any insert. If an insert then fails, the table
                // stays partly filled and the stamp is not written, so the next run finds the
                // table due again.
                DAL_PRILEREN.FireAccess_Off("delete from " + TableName, ref rows_effected, ref err_flag, ref err_desc);
                if (err_flag != 0) break;
                // With no result set, no rows are inserted, but the table is still stamped.
                DataTable Table = Rs.BaseDataSet != null && Rs.BaseDataSet.Tables.Count > 0 ? Rs.BaseDataSet.Tables[0] : new DataTable();
                foreach (DataRow Row in Table.Rows)
                {
                    // Column names are taken from the server result, so the local table needs the
                    // same names. Every value goes in as quoted text with single quotes doubled,
                    // so O'Neil becomes 'O''Neil'. Null, DBNull and empty text all become NULL.
                    Str = "insert into " + TableName + " (" + string.Join(", ", Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)) + ") values (" +
                          string.Join(", ", Row.ItemArray.Select(v => v == DBNull.Value || v == null || v.ToString() == "" ? "NULL" : "'" + v.ToString().Replace("'", "''") + "'")) + ")";
                    DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);
                    // This leaves only the row loop; the check after it stops the table loop.
                    if (err_flag != 0) break;
                }
                if (err_flag != 0) break;
                // The stamp uses the same CrDate that decided whether the table was due.
                DAL_PRILEREN.FireSql_DataSync("update TABLE_UPDATE_DETAILS set TABLE_LAST_UPDATE_DATE = '" + CrDate.ToString("yyyy-MM-dd HH:mm:ss") + "' where KIOSK_CODE = " + Machine_Code + " and TABLE_NAME = '" + TableName + "'", ref rows_effected, ref err_flag, ref err_desc);
            }
            // Checks whichever call ran last, so an error from the final table's stamp update is
            // reported as well.
            if (err_flag != 0)
            {
                // Str holds the last insert built, which may belong to an earlier table than the
                // failing call.
                cn.WriteLog("-Error In Connection " + err_desc + " : qUERY: " + Str);
                lblSyncTable.Text = "Server To local error " + err_desc;
            }
            else lblSyncTable.Text = "Server To local Done ";
        }
    }
}
