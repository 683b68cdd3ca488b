/*
 * Adds a TABLE_UPDATE_DETAILS row for this kiosk and a given table name through the data-sync SQL
 * call.
 */
using System;
using System.Windows.Forms;
using RALBERO;
using System.Net.Http;
using Conevrt_JSON;
namespace KioskSync
{
    public partial class KioskSync : Form
    {
        //Code for  Inserting into TABLE_UPDATE_DETAILS table 
        public void  InsertTableUpdate(string TableName, ref byte err_flag, ref string err_desc)
        {
            // Single quotes in TableName are doubled so the name stays inside its SQL literal, and
            // null becomes an empty name; the last-update date is always 1900-01-01.
            Str = " INSERT INTO TABLE_UPDATE_DETAILS( KIOSK_CODE,TABLE_NAME,TABLE_LAST_UPDATE_DATE ) VALUES ("+ Machine_Code + " ,'"+(TableName ?? "").Replace("'", "''")+"','1900-01-01 00:00:00');";
            // err_flag and err_desc go by ref, so the caller reads this call's outcome.
            KIOSK.DAL.DAL_PRILEREN.FireSql_DataSync(Str, ref rows_effected, ref err_flag, ref err_desc);
        }
    }
}
