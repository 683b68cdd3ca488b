/*
 * Reads kiosk data for one employee and turns it into recordsets: published documents still to
 * acknowledge, duty rosters, trip stops, sign-off observations and weekly rest days. It builds SQL
 * text and runs it through DAL_PRILEREN or the Common helper. Most methods carry two versions of
 * each query. The offline version uses FORMAT, & concatenation and #date# literals, and the online
 * version uses DATE_FORMAT, LPAD, CONCAT and ROW_NUMBER. The path is picked either from
 * Globals.MODE or from a live network probe through Common. The query methods report failure as
 * Err_Flag = 1 plus a message taken from the static ErrFlag and ErrDesc that the DAL calls fill,
 * and GetDocPartBDetails reads the CrDate that GetDocDetails stores.
 */
using RALBERO;
using KIOSK.BLL;
using KIOSK.CS;
using KIOSK.DAL;
using System;
using System.Data;
using System.Net.Http;
using System.Windows.Forms;

namespace Kiosk_Win_NEW.CS
{
    public class Transaction
    {
        /// <summary>
        /// Written by every method that probes the network, but only GetSelfDocDetails and
        /// GetAllDuty branch on it; the other two-path methods branch on Globals.MODE instead.
        /// </summary>
        private bool IsNetworkAvailable = false;
        /// <summary>
        /// Each method's ref parameter of the same name hides this field, so query results go to
        /// the caller's recordset and not here.
        /// </summary>
        private Recordset Rs_SELECT = new Recordset();
        /// <summary>
        /// Holds the SQL text just built; every method overwrites it before running its query, so
        /// calls running at the same time on one instance would share it.
        /// </summary>
        private string Sql_Str = "";
        private int rowEffected = 0;
        /// <summary>
        /// Static, so one value is shared by all instances; the DAL calls write their error text
        /// here by ref, and the methods copy it to the caller's Err_Desc when ErrFlag is nonzero.
        /// </summary>
        private static string ErrDesc = "";
        private string Err_Desc = "";
        #region "Doc/Dairy Details"
        /// <summary>
        /// Set only by GetDocDetails from cs.GetCrDate(). GetDocPartBDetails compares against its
        /// year and GetRestDay starts DateDummy from it, so before any GetDocDetails call on this
        /// instance it holds DateTime's default value.
        /// </summary>
        private DateTime CrDate;

        /// <summary>
        /// Returns the documents published to this line, location type and location that have
        /// DU_STATUS 0, are published on or before CrDate, and are not yet acknowledged by UserId,
        /// newest publish date first.
        /// </summary>
        public void GetDocDetails(string UserId, string line, string locationtype, string location, string DOC_TYPE_NAME, ref Recordset Rs_SELECT, ref byte Err_Flag, ref string Err_Desc)
        {
            // Refreshes CrDate on every call; the date string compared in both queries below is
            // formatted from it.
            CrDate = cs.GetCrDate();

            // The caller's variable is pointed at a fresh Recordset before either branch, so
            // whatever it held before is not carried into the result.
            Rs_SELECT = new Recordset();

            IsNetworkAvailable = cs.GetIsNetworkAvailable_single(Globals.SiteURL);

            // The branch follows Globals.MODE, not the probe result just taken; false selects the
            // offline query.
            if (Globals.MODE == false)  ///offline
            {
                // RowNum is the count of DOCUMENT_UPLOAD rows with a smaller DU_ID, so it is
                // zero-based and follows DU_ID over the whole table, not the publish-date order:
                // if the table holds only uploads 4, 7 and 9, they get 0, 1 and 2. Dates compare
                // as yyyyMMdd strings, whose fixed-width digits sort in date order. line,
                // locationtype and location are inlined without quotes, so they must be numeric
                // text.
                Sql_Str = "   select (SELECT COUNT(t1.DU_ID)   FROM DOCUMENT_UPLOAD t1   WHERE t1.DU_ID<DOCUMENT_UPLOAD.DU_ID) AS RowNum,    DU_SUB_LINE,DU_DOC_NAME,DU_REM,FORMAT(DU_DATE, 'dd-MM-yyyy') as DU_DAT,FORMAT(DU_IMP_DATE, 'dd-MM-yyyy') as DU_IMP_DAT, DU_UPL_DOCU,DU_ID,DU_ACK,DU_ASS    from(((DOCUMENT_UPLOAD   INNER JOIN DOCUMENTTYPE on DOCUMENT_UPLOAD.DU_DOC_TYPE = DOCUMENTTYPE.DOC_TYPE_CODE)    LEFT JOIN DOCUMENT_PUBLISH on  DOCUMENT_UPLOAD.DU_ID = DOCUMENT_PUBLISH.DP_DOC_UPLOAD_ID    )    LEFT JOIN DOCUMENT_PUBLISH_DTL on DOCUMENT_PUBLISH_DTL.DTL_DP_ID = DOCUMENT_PUBLISH.DP_ID   )    where  DTL_DP_LINE = " + line + " and DTL_DP_LOC_TYPE= " + locationtype + "  and DTL_DP_LOC = " + location + " and DU_STATUS = 0 and  FORMAT( DP_PUB_DATE,'yyyyMMdd' )<= '" + CrDate.ToString("yyyyMMdd") + "'  and DU_ID not in( Select DA_DOCID FROM DOCUMENT_ACKNOWLEDGE where DA_EMPCODE  = '" + FrmLoginOption.SqlText(UserId, false) + "'  and DA_ACK = DU_ACK and DA_ASS = DU_ASS  )  order by DP_PUB_DATE DESC ";
                DAL_PRILEREN.FireAccess_Off(Sql_Str, ref Rs_SELECT, ref ErrFlag, ref ErrDesc);
            }
            else //online
            {
                // Here RowNum comes from ROW_NUMBER over DP_PUB_DATE DESC, so it starts at 1 and
                // matches the display order. An acknowledgement only hides a document while DA_ACK
                // and DA_ASS still equal the upload's DU_ACK and DU_ASS; if either value on the
                // upload changes, the document is listed again.
                Sql_Str = " select ROW_NUMBER() OVER (order by DP_PUB_DATE DESC)  AS RowNum,DU_SUB_LINE,DU_DOC_NAME,DU_REM,DATE_FORMAT( DU_DATE,'%d-%m-%Y' )as DU_DAT,DATE_FORMAT( DU_IMP_DATE,'%d-%m-%Y' )as DU_IMP_DAT, DU_UPL_DOCU,DU_ID,DU_ACK,DU_ASS from DOCUMENT_UPLOAD   INNER JOIN DOCUMENTTYPE on DOC_TYPE_CODE = DU_DOC_TYPE   LEFT JOIN DOCUMENT_PUBLISH on DP_DOC_UPLOAD_ID = DU_ID   LEFT JOIN DOCUMENT_PUBLISH_DTL on DTL_DP_ID = DP_ID   where  DTL_DP_LINE = " + line + " and DTL_DP_LOC_TYPE= " + locationtype + "  and DTL_DP_LOC = " + location + " and DU_STATUS = 0 and  DATE_FORMAT( DP_PUB_DATE,'%Y%m%d' )<= '" + CrDate.ToString("yyyyMMdd") + "' and DU_ID not in( Select DA_DOCID FROM DOCUMENT_ACKNOWLEDGE where DA_EMPCODE  = '" + FrmLoginOption.SqlText(UserId, true) + "'  and DA_ACK = DU_ACK and DA_ASS = DU_ASS  ) order by DP_PUB_DATE DESC ";

                DAL_PRILEREN.Execute_SQL(Sql_Str, ref Rs_SELECT, ref ErrFlag, ref ErrDesc);
            }


            // ErrFlag was just written by the DAL call; it is checked first, so an empty result is
            // reported only when the query itself ran without error.
            if (ErrFlag != 0)
            {
                Err_Flag = 1;
                // The shared static ErrDesc is copied out here so the caller sees the DAL's own
                // message.
                Err_Desc = ErrDesc;
            }
            else if (Rs_SELECT.EOF == true)
            {
                // An empty result is also reported as Err_Flag 1, so the flag alone does not
                // separate "no rows" from a failed query. On success, Err_Flag and Err_Desc keep
                // whatever values the caller passed in.
                Err_Flag = 1;
                Err_Desc = "value does not exists";
            }
        }


        /// <summary>
        /// Lists yearly documents with the same line and location filters as GetDocDetails, but it
        /// compares publish years instead of full dates. It drops any document this user has
        /// acknowledged with DA_ASS_YR = 1, whatever that document's ACK and ASS values are.
        /// </summary>
        public void GetDocPartBDetails(string UserId, string line, string locationtype, string location, string DOC_TYPE_NAME, ref Recordset Rs_SELECT, ref byte Err_Flag, ref string Err_Desc)
        {
            IsNetworkAvailable = cs.GetIsNetworkAvailable_single(Globals.SiteURL);


            // CrDate is read here but not set, so the year used comes from the last GetDocDetails
            // call on this instance.
            if (Globals.MODE == false)  ///offline
            {
                // The offline query includes documents published in CrDate's year or earlier,
                // because it compares with <= on the four-digit year string.
                Sql_Str = "   select (SELECT COUNT(t1.DU_ID)   FROM DOCUMENT_UPLOAD t1   WHERE t1.DU_ID<DOCUMENT_UPLOAD.DU_ID) AS RowNum,    DU_SUB_LINE,DU_DOC_NAME,DU_REM,FORMAT(DU_DATE, 'dd-MM-yyyy') as DU_DAT,FORMAT(DU_IMP_DATE, 'dd-MM-yyyy') as DU_IMP_DAT, DU_UPL_DOCU,DU_ID,DU_ACK,DU_ASS    from(((DOCUMENT_UPLOAD   INNER JOIN DOCUMENTTYPE on DOCUMENT_UPLOAD.DU_DOC_TYPE = DOCUMENTTYPE.DOC_TYPE_CODE)    LEFT JOIN DOCUMENT_PUBLISH on  DOCUMENT_UPLOAD.DU_ID = DOCUMENT_PUBLISH.DP_DOC_UPLOAD_ID    )    LEFT JOIN DOCUMENT_PUBLISH_DTL on DOCUMENT_PUBLISH_DTL.DTL_DP_ID = DOCUMENT_PUBLISH.DP_ID   )    where  DTL_DP_LINE = " + line + " and DTL_DP_LOC_TYPE= " + locationtype + "  and DTL_DP_LOC = " + location + " and DU_STATUS = 0 and  FORMAT( DP_PUB_DATE,'yyyy' )<= '" + CrDate.ToString("yyyy") + "'  and DU_ID not in( Select DA_DOCID FROM DOCUMENT_ACKNOWLEDGE where DA_EMPCODE  = '" + FrmLoginOption.SqlText(UserId, false) + "'  and  DA_ASS_YR = 1  )  order by DP_PUB_DATE DESC ";
                DAL_PRILEREN.FireAccess_Off(Sql_Str, ref Rs_SELECT, ref ErrFlag, ref ErrDesc);
            }
            else//online
            {
                // The online query uses a strict < on the year, so it leaves out documents
                // published in CrDate's year, which the offline query includes.
                Sql_Str = " select  ROW_NUMBER() OVER (order by DP_PUB_DATE DESC)  AS RowNum,DU_SUB_LINE,DU_DOC_NAME,DU_REM,DATE_FORMAT( DU_DATE,'%d-%m-%Y' )as DU_DAT,DATE_FORMAT( DU_IMP_DATE,'%d-%m-%Y' )as DU_IMP_DAT, DU_UPL_DOCU,DU_ID,DU_ACK,DU_ASS from DOCUMENT_UPLOAD  INNER JOIN DOCUMENTTYPE on DOC_TYPE_CODE = DU_DOC_TYPE   LEFT JOIN DOCUMENT_PUBLISH on DP_DOC_UPLOAD_ID = DU_ID   LEFT JOIN DOCUMENT_PUBLISH_DTL on DTL_DP_ID = DP_ID   where   DTL_DP_LINE = " + line + " and DTL_DP_LOC_TYPE= " + locationtype + "  and DTL_DP_LOC = " + location + " and DU_STATUS = 0 and  DATE_FORMAT( DP_PUB_DATE,'%Y' )< '" + CrDate.ToString("yyyy") + "'  and DU_ID not in( Select DA_DOCID FROM DOCUMENT_ACKNOWLEDGE where DA_EMPCODE  = '" + FrmLoginOption.SqlText(UserId, true) + "'  and  DA_ASS_YR = 1  ) order by DP_PUB_DATE DESC ";

                // Only this branch gives the caller a new recordset; the offline branch fills the
                // one passed in.
                Rs_SELECT = new Recordset();
                DAL_PRILEREN.Execute_SQL(Sql_Str, ref Rs_SELECT, ref ErrFlag, ref ErrDesc);
            }

            if (ErrFlag != 0)
            {
                Err_Flag = 1;
                Err_Desc = ErrDesc;
            }
            else if (Rs_SELECT.EOF == true)
            {
                Err_Flag = 1;
                Err_Desc = "value does not exists";
            }
        }


        /// <summary>
        /// Lists every active document published to the line and location, newest first, with no
        /// acknowledgement or publish-date filter.
        /// </summary>
        public void GetSelfDocDetails(string UserId, string line, string locationtype, string location, string DOC_TYPE_NAME, ref Recordset Rs_SELECT, ref byte Err_Flag, ref string Err_Desc)
        {
            Rs_SELECT = new Recordset();

            // The path comes from a live probe of Globals.SiteURL through
            // GetIsNetworkAvailableByOnlyapi, so this method switches to the offline query
            // whenever the probe fails, whatever Globals.MODE says.
            IsNetworkAvailable = cs.GetIsNetworkAvailableByOnlyapi(Globals.SiteURL);


            if (IsNetworkAvailable == false)  ///offline
            {
                Sql_Str = "   select (SELECT COUNT(t1.DU_ID)   FROM DOCUMENT_UPLOAD t1   WHERE t1.DU_ID<DOCUMENT_UPLOAD.DU_ID) AS RowNum,    DU_SUB_LINE,DU_DOC_NAME,DU_REM,FORMAT(DU_DATE, 'dd-MM-yyyy') as DU_DAT,FORMAT(DU_IMP_DATE, 'dd-MM-yyyy') as DU_IMP_DAT, DU_UPL_DOCU,DU_ID,DU_ACK,DU_ASS    from(((DOCUMENT_UPLOAD   INNER JOIN DOCUMENTTYPE on DOCUMENT_UPLOAD.DU_DOC_TYPE = DOCUMENTTYPE.DOC_TYPE_CODE)    LEFT JOIN DOCUMENT_PUBLISH on  DOCUMENT_UPLOAD.DU_ID = DOCUMENT_PUBLISH.DP_DOC_UPLOAD_ID    )    LEFT JOIN DOCUMENT_PUBLISH_DTL on DOCUMENT_PUBLISH_DTL.DTL_DP_ID = DOCUMENT_PUBLISH.DP_ID   )    where DTL_DP_LINE = " + line + " and DTL_DP_LOC_TYPE = " + locationtype + "  and DTL_DP_LOC = " + location + " and DU_STATUS = 0  order by DP_PUB_DATE DESC ";
                DAL_PRILEREN.FireAccess_Off(Sql_Str, ref Rs_SELECT, ref ErrFlag, ref ErrDesc);
            }
            else//online
            {
                Sql_Str = " select ROW_NUMBER() OVER (order by DP_PUB_DATE DESC)  AS RowNum,DU_SUB_LINE,DU_DOC_NAME,DU_REM,DATE_FORMAT( DU_DATE,'%d-%m-%Y' )as DU_DAT,DATE_FORMAT( DU_IMP_DATE,'%d-%m-%Y' )as DU_IMP_DAT, DU_UPL_DOCU,DU_ID,DU_ACK,DU_ASS from DOCUMENT_UPLOAD   INNER JOIN DOCUMENTTYPE on DOC_TYPE_CODE = DU_DOC_TYPE   LEFT JOIN DOCUMENT_PUBLISH on DP_DOC_UPLOAD_ID = DU_ID    LEFT JOIN DOCUMENT_PUBLISH_DTL on DTL_DP_ID = DP_ID   where    DTL_DP_LINE = " + line + " and DTL_DP_LOC_TYPE= " + locationtype + "  and DTL_DP_LOC = " + location + " and DU_STATUS = 0  order by DP_PUB_DATE DESC ";

                // Online results come through FireSql_On_Online here rather than Execute_SQL.
                DAL_PRILEREN.FireSql_On_Online(Sql_Str, ref Rs_SELECT, ref ErrFlag, ref ErrDesc);
            }


            if (ErrFlag != 0)
            {
                Err_Flag = 1;
                Err_Desc = ErrDesc;
            }
            else if (Rs_SELECT.EOF == true)
            {
                Err_Flag = 1;
                Err_Desc = "value does not exists";
            }
        }


        /// <summary>
        /// Has no offline branch and always runs Execute_SQL. It returns the uploads, with their
        /// type names, whose ids appear in DOCUMENT_PUBLISH for this employee with
        /// DP_EMP_ACK_STATUS and DP_STATUS both 0 and DP_DOC_TYPE equal to 8.
        /// </summary>
        public void GetCau_DocDetails(string UserId, ref Recordset Rs_SELECT, ref byte Err_Flag, ref string Err_Desc)
        {
            Sql_Str = " select DU_DATE,DU_DOC_TYPE,DOC_TYPE_NAME, DU_SUB_LINE,DU_REM,DU_UPL_DOCU from DOCUMENT_UPLOAD  INNER JOIN DOCUMENTTYPE on DOC_TYPE_CODE = DU_DOC_TYPE where DU_ID in(  select DP_DOC_UPLOAD_ID from DOCUMENT_PUBLISH where DP_EMP_CODE = '" + UserId + "' and DP_EMP_ACK_STATUS = 0 and DP_STATUS = 0 and DP_DOC_TYPE = 8 ) ";
            Rs_SELECT = new Recordset();
            DAL_PRILEREN.Execute_SQL(Sql_Str, ref Rs_SELECT, ref ErrFlag, ref ErrDesc);


            if (ErrFlag != 0)
            {
                Err_Flag = 1;
                Err_Desc = ErrDesc;
            }
            else if (Rs_SELECT.EOF == true)
            {
                Err_Flag = 1;
                Err_Desc = "value does not exists";
            }
        }


        #endregion
        /// <summary>
        /// Failures are shown in a MessageBox and the method returns without setting Err_Flag or
        /// Err_Desc, so callers get no error through the ref parameters.
        /// </summary>
        public void GetLoadObservation(string line, string locationtype, string location, ref Recordset RS_DEFULT, ref byte Err_Flag, ref string Err_Desc)
        {
            try
            {
                Recordset Rs_Doc_Type = new Recordset();
                // Rows whose SIGN_OFF_OBSERV_DESC is exactly a single space are left out.
                Sql_Str = "select SIGN_OFF_OBSERV_DESC as Observation_details,SIGN_OFF_DATE as Observation_Date from SIGN_OFF_DETAIL where  SIGN_OFF_LINE_NO = " + line + "   and SIGN_OFF_LOC = " + location + " and  SIGN_OFF_OBSERV_DESC != ' '  ";

                // The query fills a local recordset; its data reaches RS_DEFULT only through the
                // data set assignment below.
                DAL_PRILEREN.Execute_SQL_Base(Sql_Str, ref Rs_Doc_Type, ref ErrFlag, ref ErrDesc);
                if (ErrFlag > 0)
                {
                    MessageBox.Show(ErrDesc);
                    return;
                }
                // When no rows come back, RS_DEFULT keeps whatever it held.
                if (Rs_Doc_Type.EOF == false)
                {
                    {
                        var withBlock = RS_DEFULT;
                        // RS_DEFULT, reached through the local alias withBlock, takes the fetched
                        // recordset's BaseDataSet.
                        withBlock.BaseDataSet = Rs_Doc_Type.BaseDataSet;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the DAL call, is shown as a message box and
                // goes no further.
                MessageBox.Show(ex.Message);
            }
        }


        #region "Apply Leave"
        /// <summary>
        /// Builds one row holding up to five dd-MM-yyyy dates on which the logged-in employee's
        /// weekly rest day falls, from Leave_Date to Leave_Date plus 31 days. Failures are shown as
        /// message boxes, and Err_Flag is not set.
        /// </summary>
        public void GetRestDay(DateTime Leave_Date, ref Recordset Rs_SELECT, ref byte Err_Flag, ref string Err_Desc)
        {
            Recordset Rs_Week = new Recordset();

            // The columns are added to the caller's table on every call. DataTable.Columns.Add
            // throws DuplicateNameException for a name that already exists, so the recordset
            // passed in must not have these columns yet.
            Rs_SELECT.BaseDataTable.Columns.Add("Weekly_Of_Date", typeof(string));
            Rs_SELECT.BaseDataTable.Columns.Add("Weekly_Of_Date_2", typeof(string));
            Rs_SELECT.BaseDataTable.Columns.Add("Weekly_Of_Date_3", typeof(string));
            Rs_SELECT.BaseDataTable.Columns.Add("Weekly_Of_Date_4", typeof(string));
            Rs_SELECT.BaseDataTable.Columns.Add("Weekly_Of_Date_5", typeof(string));
            string DaysName = "";

            DateTime Newdate = Leave_Date;
            // The loop below includes both ends, so it checks 32 days: four full weeks plus four
            // more days. That gives each weekday four or five matches.
            DateTime Newdate_last = Leave_Date.AddDays(31);

            short Rst_Day = 0;

            // The employee comes from Globals.LoggedInEmployee, not from a parameter.
            Sql_Str = " select EMP_PRO_SCH_REST from EMPLOYEE_PROFESSIONAL where EMP_PRO_PER_CODE = '" + Globals.LoggedInEmployee + "'";

            // GetData writes its error text straight into the caller's Err_Desc, while its status
            // goes to the shared static ErrFlag.
            cs.GetData(Sql_Str, ref Rs_Week, ref ErrFlag, ref Err_Desc);

            if (ErrFlag != 0)
            {
                // Flag 9 and any other nonzero flag show different message texts; in both cases no
                // row is added.
                if (ErrFlag == 9)
                {
                    MessageBox.Show("Network is not available - 9");
                }
                else
                    MessageBox.Show("Network is not available - 11");
            }
            else if (Rs_Week.EOF)
            {
                MessageBox.Show("RestDay not found");
            }
            else
            {
                // The rest-day code read here is cast to short and becomes the key for the
                // day-name lookup below.
                Rst_Day = (short)Rs_Week["EMP_PRO_SCH_REST"];

                // The start value from CrDate is replaced by the matched date before it is ever
                // written to a column.
                DateTime DateDummy = CrDate;


                Rs_Week = new Recordset();


                // Looks up the rest-day code, with 7 as the second argument. The returned
                // GEN_TYPE_DTL_NAME is then matched against upper-cased weekday names.
                cs.GetGenricDetails(Rst_Day, 7, ref Rs_Week, ref ErrFlag, ref ErrDesc);
                if (ErrFlag != 0)
                {
                    MessageBox.Show(ErrDesc);
                }
                else
                {
                    int i = 0;
                    // A single row collects every match; it is created before the loop and added
                    // once after it.
                    DataRow NewRow = Rs_SELECT.BaseDataTable.NewRow();
                    // Example: if Leave_Date is a Monday and the rest day is Monday, offsets 0, 7,
                    // 14, 21 and 28 match and fill all five columns. A Saturday rest day matches
                    // only offsets 5, 12, 19 and 26, so Weekly_Of_Date_5 stays empty.
                    while ((Newdate <= Newdate_last))
                    {
                        // DayOfWeek.ToString() gives the enum's English name, such as Monday,
                        // whatever the culture; here it becomes MONDAY to match the upper-cased
                        // lookup value.
                        DaysName = Newdate.DayOfWeek.ToString().ToUpper();

                        if (Rs_Week["GEN_TYPE_DTL_NAME"].ToString().ToUpper() == DaysName)
                        {
                            DateDummy = Newdate;

                            // i counts matches so far and picks the next empty column; the 32-day
                            // window holds at most five matches, one for each column.
                            if (i == 0)
                                NewRow["Weekly_Of_Date"] = DateDummy.ToString("dd-MM-yyyy");
                            if (i == 1)
                                NewRow["Weekly_Of_Date_2"] = DateDummy.ToString("dd-MM-yyyy");
                            if (i == 2)
                                NewRow["Weekly_Of_Date_3"] = DateDummy.ToString("dd-MM-yyyy");
                            if (i == 3)
                                NewRow["Weekly_Of_Date_4"] = DateDummy.ToString("dd-MM-yyyy");
                            if (i == 4)
                                NewRow["Weekly_Of_Date_5"] = DateDummy.ToString("dd-MM-yyyy");
                            // The count only advances on a match, so the columns fill in date
                            // order.
                            i = i + 1;
                        }

                        Newdate = Newdate.AddDays(1);
                    }
                    // The row is added even when no day matched, and then all five columns hold
                    // DBNull.
                    Rs_SELECT.BaseDataTable.Rows.Add(NewRow);
                }
            }
        }
        #endregion
        #region Get Last 30 Days Duty
        public byte SuccessFlag = 0;
        #endregion
        #region get today duty CurrentDuty
        //get today duty 




        public void GetCurrentDuty(string UserId, DateTime Date, ref Recordset Rs_SELECT, ref byte Err_Flag, ref string Err_Desc)
        {
            // Returns today's roster rows with RT_STATUS 1 and RT_FLAG 0 for UserId, with duty
            // name, start and end location names, and times as HH:MM. Today comes from the
            // database clock: Date() offline and CURRENT_DATE online.
            IsNetworkAvailable = cs.GetIsNetworkAvailable_single(Globals.SiteURL);


            // Globals.MODE picks the path; false runs the offline query.
            if (Globals.MODE == false)//offline
            {
                // LOCATION is joined twice, the second time as endLOCATION, to name both the start
                // and end places. The INNER JOINs drop roster rows whose duty type or either
                // location has no match. A time stored as 930 is padded to 0930; LEFT takes 09,
                // RIGHT of 930 takes 30, and fromtime becomes 09:30.
                Sql_Str = " select RT_EMPLOYEE_CODE,RT_ROSNO, RT_DUTY_TYPE,DUTY_NAME,RT_DUTYNO,FORMAT( RT_TRAN_DATE ,'dd-MM-yyyy')as RT_DATE,\r\n              RT_START_PLACE_CODE,LOCATION.LOC_NAME as From_Loc ,RT_FROM_START_TM,\r\n              LEFT(Format( RT_FROM_START_TM,'0000'),2)  & ':' &  RIGHT(RT_FROM_START_TM,2) as fromtime,\r\n              RT_END_PLACE_CODE,endLOCATION.LOC_NAME as End_Loc ,RT_FROM_END_TM,\r\n              LEFT(Format( RT_FROM_END_TM,'0000'),2)  & ':' &  RIGHT(RT_FROM_END_TM,2) as Enttime\r\n              from ((( TO_ROSTER  INNER JOIN DUTY_TYPE on TO_ROSTER.RT_DUTY_TYPE  =  DUTY_TYPE.DUTY_ID )\r\n              INNER JOIN LOCATION on  TO_ROSTER.RT_START_PLACE_CODE =  LOCATION.LOC_CODE  )\r\n              INNER JOIN LOCATION as endLOCATION on  TO_ROSTER.RT_END_PLACE_CODE = endLOCATION.LOC_CODE  )\r\n              where RT_EMPLOYEE_CODE = '" + UserId + "' and RT_TRAN_DATE =  Format(  Date() ,'Short Date' ) and RT_STATUS = 1 and RT_FLAG = 0 ";

                DAL_PRILEREN.FireAccess_Off(Sql_Str, ref Rs_SELECT, ref ErrFlag, ref ErrDesc);

            }
            else
            {
                // Returns the same columns as the offline query. LPAD and CONCAT do the padding
                // and joining, and RT_TRAN_DATE is compared with CURRENT_DATE rendered as
                // yyyy-MM-dd.
                Sql_Str = " select RT_EMPLOYEE_CODE,RT_ROSNO, RT_DUTY_TYPE,DUTY_NAME,RT_DUTYNO,DATE_FORMAT( RT_TRAN_DATE ,'%d-%m-%Y')as RT_DATE,\r\n              RT_START_PLACE_CODE,LOCATION.LOC_NAME as From_Loc ,RT_FROM_START_TM,\r\n              CONCAT( LEFT(LPAD( RT_FROM_START_TM,4,'0'),2) , ':' , RIGHT(RT_FROM_START_TM,2)) as fromtime,\r\n              RT_END_PLACE_CODE,endLOCATION.LOC_NAME as End_Loc ,RT_FROM_END_TM,\r\n              CONCAT( LEFT(LPAD( RT_FROM_END_TM,4,'0'),2) , ':' , RIGHT(RT_FROM_END_TM,2)) as Enttime\r\n              from  TO_ROSTER\r\n              INNER JOIN DUTY_TYPE on DUTY_ID = RT_DUTY_TYPE\r\n              INNER JOIN LOCATION on  LOCATION.LOC_CODE = RT_START_PLACE_CODE\r\n              INNER JOIN LOCATION as endLOCATION on endLOCATION.LOC_CODE = RT_END_PLACE_CODE\r\n              where RT_EMPLOYEE_CODE = '" + UserId + "' and RT_TRAN_DATE = DATE_FORMAT(CURRENT_DATE,'%Y-%m-%d') and RT_STATUS = 1 and RT_FLAG = 0 ";

                DAL_PRILEREN.Execute_SQL(Sql_Str, ref Rs_SELECT, ref ErrFlag, ref ErrDesc);
            }

            if (ErrFlag != 0)
            {
                Err_Flag = 1;
                // The static ErrDesc from the DAL call becomes the caller's message.
                Err_Desc = ErrDesc;
            }
            else if (Rs_SELECT.EOF == true)
            {
                Err_Flag = 1;
                // An empty day is reported the same way as a failed query, through Err_Flag 1.
                Err_Desc = "value does not exists";
            }
        }
        #endregion
        #region get Weekly CurrentWeek / Monthly Duty



        /// <summary>
        /// Returns roster rows for UserId with RT_TRAN_DATE from FromDate to ToDate, both ends
        /// included. The columns match GetCurrentDuty, with the formatted date first. The path
        /// comes from a live network probe, as in GetSelfDocDetails.
        /// </summary>
        public void GetAllDuty(string UserId, DateTime FromDate, DateTime ToDate, ref Recordset Rs_SELECT, ref byte Err_Flag, ref string Err_Desc)
        {
            IsNetworkAvailable = cs.GetIsNetworkAvailableByOnlyapi(Globals.SiteURL);


            if (IsNetworkAvailable == false) //offline
            {
                // The bounds are #yyyy-MM-dd# literals, so only the date part of FromDate and
                // ToDate is used and any time of day on them has no effect.
                Sql_Str = " select FORMAT( RT_TRAN_DATE ,'dd-MM-yyyy')as RT_DATE,RT_ROSNO,  RT_EMPLOYEE_CODE, RT_DUTY_TYPE,DUTY_NAME,RT_DUTYNO,\r\n              RT_START_PLACE_CODE,LOCATION.LOC_NAME as From_Loc ,RT_FROM_START_TM,\r\n              LEFT(Format( RT_FROM_START_TM,'0000'),2)  & ':' &  RIGHT(RT_FROM_START_TM,2) as fromtime,\r\n              RT_END_PLACE_CODE,endLOCATION.LOC_NAME as End_Loc ,RT_FROM_END_TM,\r\n              LEFT(Format( RT_FROM_END_TM,'0000'),2)  & ':' &  RIGHT(RT_FROM_END_TM,2) as Enttime\r\n              from ((( TO_ROSTER  INNER JOIN DUTY_TYPE on TO_ROSTER.RT_DUTY_TYPE  =  DUTY_TYPE.DUTY_ID )\r\n              INNER JOIN LOCATION on  TO_ROSTER.RT_START_PLACE_CODE =  LOCATION.LOC_CODE  )\r\n              INNER JOIN LOCATION as endLOCATION on  TO_ROSTER.RT_END_PLACE_CODE = endLOCATION.LOC_CODE  )\r\n              where RT_EMPLOYEE_CODE = '" + UserId + "' and  RT_TRAN_DATE >= #" + FromDate.ToString("yyyy-MM-dd") + "# and  RT_TRAN_DATE <= #" + ToDate.ToString("yyyy-MM-dd") + "#  and RT_STATUS = 1 and  RT_FLAG = 0 ";
                DAL_PRILEREN.FireAccess_Off(Sql_Str, ref Rs_SELECT, ref ErrFlag, ref ErrDesc);
            }
            else//online
            {
                // Here the bounds are quoted yyyy-MM-dd strings compared with RT_TRAN_DATE.
                Sql_Str = " select DATE_FORMAT( RT_TRAN_DATE ,'%d-%m-%Y')as RT_DATE,RT_ROSNO,  RT_EMPLOYEE_CODE, RT_DUTY_TYPE,DUTY_NAME,RT_DUTYNO,\r\n              RT_START_PLACE_CODE,LOCATION.LOC_NAME as From_Loc ,RT_FROM_START_TM,\r\n              CONCAT( LEFT(LPAD( RT_FROM_START_TM,4,'0'),2) , ':' , RIGHT(RT_FROM_START_TM,2)) as fromtime,\r\n              RT_END_PLACE_CODE,endLOCATION.LOC_NAME as End_Loc ,RT_FROM_END_TM,\r\n              CONCAT( LEFT(LPAD( RT_FROM_END_TM,4,'0'),2) , ':' , RIGHT(RT_FROM_END_TM,2)) as Enttime\r\n              from  TO_ROSTER\r\n              INNER JOIN DUTY_TYPE on DUTY_ID = RT_DUTY_TYPE\r\n              INNER JOIN LOCATION on  LOCATION.LOC_CODE = RT_START_PLACE_CODE\r\n              INNER JOIN LOCATION as endLOCATION on endLOCATION.LOC_CODE = RT_END_PLACE_CODE\r\n              where RT_EMPLOYEE_CODE = '" + UserId + "' and  RT_TRAN_DATE >= '" + FromDate.ToString("yyyy-MM-dd") + "' and  RT_TRAN_DATE <= '" + ToDate.ToString("yyyy-MM-dd") + "'  and RT_STATUS = 1 and  RT_FLAG = 0 ";

                // Online results come through FireSql_On_Online, as in GetSelfDocDetails.
                DAL_PRILEREN.FireSql_On_Online(Sql_Str, ref Rs_SELECT, ref ErrFlag, ref ErrDesc);
            }

            if (ErrFlag != 0)
            {
                Err_Flag = 1;
                Err_Desc = ErrDesc;
            }
            else if (Rs_SELECT.EOF == true)
            {
                Err_Flag = 1;
                Err_Desc = "value does not exists";
            }
        }
        #endregion

        #region Get Today Upload Roster - GetTrip -get trip details line by line
        /// <summary>
        /// Lists the stops of one duty on one date, one row per stop: trip number as text, train,
        /// location name and HH:MM time, ordered by trip, train and serial number. Rows with a
        /// nonzero RTD_FLAG are left out.
        /// </summary>
        public void GetTrip(string UserId, string DutyNo, DateTime Dutydate, string RTD_ROSNO, ref Recordset Rs_SELECT, ref byte Err_Flag, ref string Err_Desc)
        {
            IsNetworkAvailable = cs.GetIsNetworkAvailable_single(Globals.SiteURL);


            // Globals.MODE picks the path, not the probe result.
            if (Globals.MODE == false)//offline
            {
                // UserId and DutyNo pass through FrmLoginOption.SqlText with false and go in
                // quoted. RTD_ROSNO goes in unquoted, so it must be numeric text. Cstr returns the
                // trip number as text under the name RTD_TRIP_NO.
                Sql_Str = " select  Cstr(RTD_TRIPNO)as RTD_TRIP_NO,RTD_TRAIN_NO,LOC_NAME as LOC_DISPLAY_NAME , \r\n                LEFT(FORMAT( RTD_TIME,'0000') ,2) & ':' & RIGHT(RTD_TIME,2)as Loc_time\r\n                from ( TO_ROSTER_DETAIL INNER join LOCATION on  TO_ROSTER_DETAIL.RTD_LOC_CODE = LOCATION.LOC_CODE )\r\n                where RTD_EMPLOYEE_CODE  = '" + FrmLoginOption.SqlText(UserId, false) + "' and RTD_DUTYNO= '" + FrmLoginOption.SqlText(DutyNo, false) + "' and RTD_ROSNO = " + RTD_ROSNO + "   and  RTD_DATE = #" + Dutydate.ToString("yyyy-MM-dd") + "# and RTD_FLAG = 0   order by RTD_TRIPNO,RTD_TRAIN_NO ,RTD_SRNO ";

                DAL_PRILEREN.FireAccess_Off(Sql_Str, ref Rs_SELECT, ref ErrFlag, ref ErrDesc);
            }
            else//online
            {
                // Same result shape as offline; SqlText gets true on this path, and CONVERT turns
                // the trip number into text.
                Sql_Str = " select  CONVERT(RTD_TRIPNO,varchar(10))as RTD_TRIP_NO,RTD_TRAIN_NO,LOC_NAME as LOC_DISPLAY_NAME , \r\n                CONCAT( LEFT(LPAD( RTD_TIME,4,'0')   ,2) , ':' , RIGHT(RTD_TIME,2))as Loc_time\r\n                from TO_ROSTER_DETAIL\r\n                INNER join LOCATION on LOC_CODE = RTD_LOC_CODE\r\n                where RTD_EMPLOYEE_CODE  = '" + FrmLoginOption.SqlText(UserId, true) + "' and RTD_DUTYNO= '" + FrmLoginOption.SqlText(DutyNo, true) + "' and RTD_ROSNO = " + RTD_ROSNO + "   and  RTD_DATE = '" + Dutydate.ToString("yyyy-MM-dd") + "' and RTD_FLAG = 0   order by RTD_TRIPNO,RTD_TRAIN_NO ,RTD_SRNO "
                    ;
                DAL_PRILEREN.Execute_SQL(Sql_Str, ref Rs_SELECT, ref ErrFlag, ref ErrDesc);
            }

            if (ErrFlag != 0)
            {
                Err_Flag = 1;
                Err_Desc = ErrDesc;
            }
            else if (Rs_SELECT.EOF == true)
            {
                Err_Flag = 1;
                // No stops for the duty is reported as Err_Flag 1 with the fixed message.
                Err_Desc = "value does not exists";
            }
        }
        #endregion

        #region get loco details - GetTripDeviation      previous code
        /// <summary>
        /// Same as GetTrip but adds RTD_LOC_CODE and drops the RTD_FLAG filter, so flagged stops
        /// are included.
        /// </summary>
        public void GetTripDev(string UserId, string DutyNo, DateTime Dutydate, string RTD_ROSNO, ref Recordset Rs_SELECT, ref byte Err_Flag, ref string Err_Desc)
        {
            IsNetworkAvailable = cs.GetIsNetworkAvailable_single(Globals.SiteURL);


            if (Globals.MODE == false)//offline
            {
                // RTD_LOC_CODE is returned next to the name so callers can work with the location
                // code itself.
                Sql_Str = " select  Cstr(RTD_TRIPNO)as RTD_TRIP_NO,RTD_TRAIN_NO,RTD_LOC_CODE,LOC_NAME as LOC_DISPLAY_NAME , \r\n                LEFT(FORMAT( RTD_TIME,'0000') ,2) & ':' & RIGHT(RTD_TIME,2)as Loc_time\r\n                from ( TO_ROSTER_DETAIL INNER join LOCATION on  TO_ROSTER_DETAIL.RTD_LOC_CODE = LOCATION.LOC_CODE )\r\n                where RTD_EMPLOYEE_CODE  = '" + FrmLoginOption.SqlText(UserId, false) + "' and RTD_DUTYNO= '" + FrmLoginOption.SqlText(DutyNo, false) + "' and RTD_ROSNO = " + RTD_ROSNO + "   and  RTD_DATE = #" + Dutydate.ToString("yyyy-MM-dd") + "#   order by RTD_TRIPNO,RTD_TRAIN_NO ,RTD_SRNO ";

                DAL_PRILEREN.FireAccess_Off(Sql_Str, ref Rs_SELECT, ref ErrFlag, ref ErrDesc);
            }
            else//online
            {
                Sql_Str = " select  CONVERT(RTD_TRIPNO,varchar(10))as RTD_TRIP_NO,RTD_TRAIN_NO,RTD_LOC_CODE,LOC_NAME as LOC_DISPLAY_NAME , \r\n                CONCAT( LEFT(LPAD( RTD_TIME,4,'0')   ,2) , ':' , RIGHT(RTD_TIME,2))as Loc_time\r\n                from TO_ROSTER_DETAIL\r\n                INNER join LOCATION on LOC_CODE = RTD_LOC_CODE\r\n                where RTD_EMPLOYEE_CODE  = '" + FrmLoginOption.SqlText(UserId, true) + "' and RTD_DUTYNO= '" + FrmLoginOption.SqlText(DutyNo, true) + "'and RTD_ROSNO = " + RTD_ROSNO + "  and  RTD_DATE = '" + Dutydate.ToString("yyyy-MM-dd") + "'   order by RTD_TRIPNO ,RTD_TRAIN_NO,RTD_SRNO ";

                // Uses Execute_SQL like GetTrip, not the FireSql_On_Online call used by the
                // probe-driven methods.
                DAL_PRILEREN.Execute_SQL(Sql_Str, ref Rs_SELECT, ref ErrFlag, ref ErrDesc);
            }



            // Same status handling as the other queries: a DAL error comes first, then an empty
            // result.
            if (ErrFlag != 0)
            {
                Err_Flag = 1;
                Err_Desc = ErrDesc;
            }
            else if (Rs_SELECT.EOF == true)
            {
                Err_Flag = 1;
                Err_Desc = "value does not exists";
            }
        }
        #endregion

        #region get trip details of previous 2 trips - GetTripPrevious  except OL
        /// <summary>
        /// Selects one trip by RTD_TRIPNO rather than by roster number, and returns date, duty,
        /// location display name, HH:MM time and RTD_TRIP_REM for each stop.
        /// </summary>
        public void GetTripPrevious(string UserId, string DutyNo, DateTime Dutydate, string RTD_TRIPNO, ref Recordset Rs_SELECT, ref byte Err_Flag, ref string Err_Desc)
        {
            IsNetworkAvailable = cs.GetIsNetworkAvailable_single(Globals.SiteURL);


            if (Globals.MODE == false)//offline
            {
                // RTD_TRIPNO goes in unquoted, so it must be numeric text. LOC_DISPLAY_NAME is
                // read from LOCATION directly rather than aliased from LOC_NAME.
                Sql_Str = " select RTD_DATE, RTD_DUTYNO, Cstr(RTD_TRIPNO)as RTD_TRIP_NO,RTD_TRAIN_NO, LOC_DISPLAY_NAME , \r\n                LEFT(FORMAT( RTD_TIME,'0000') ,2) & ':' & RIGHT(RTD_TIME,2)as Loc_time,RTD_TRIP_REM\r\n                from ( TO_ROSTER_DETAIL INNER join LOCATION on  TO_ROSTER_DETAIL.RTD_LOC_CODE = LOCATION.LOC_CODE )\r\n                where RTD_EMPLOYEE_CODE  = '" + UserId + "' and RTD_DUTYNO= '" + DutyNo + "' and RTD_TRIPNO = " + RTD_TRIPNO + "  and  RTD_DATE = #" + Dutydate.ToString("yyyy-MM-dd") + "#   order by RTD_DATE, RTD_DUTYNO, RTD_TRIPNO ,RTD_SRNO ";
                DAL_PRILEREN.FireAccess_Off(Sql_Str, ref Rs_SELECT, ref ErrFlag, ref ErrDesc);
            }
            else//online
            {
                // The online alias is RTD_TRIPNO while the offline alias is RTD_TRIP_NO, so a
                // caller reading the trip column by name meets a different name on each path.
                Sql_Str = " select RTD_DATE, RTD_DUTYNO, CONVERT(RTD_TRIPNO,varchar(10))as RTD_TRIPNO,RTD_TRAIN_NO, LOC_DISPLAY_NAME , \r\n              CONCAT( LEFT(LPAD( RTD_TIME,4,'0')   ,2) , ':' , RIGHT(RTD_TIME,2))as Loc_time,RTD_TRIP_REM\r\n              from TO_ROSTER_DETAIL\r\n              INNER join LOCATION on LOC_CODE = RTD_LOC_CODE\r\n              where RTD_EMPLOYEE_CODE  = '" + UserId + "' and RTD_DUTYNO= '" + DutyNo + "' and RTD_TRIPNO = " + RTD_TRIPNO + "  and  RTD_DATE = '" + Dutydate.ToString("yyyy-MM-dd") + "'   order by RTD_DATE, RTD_DUTYNO, RTD_TRIPNO ,RTD_SRNO ";


                DAL_PRILEREN.Execute_SQL(Sql_Str, ref Rs_SELECT, ref ErrFlag, ref ErrDesc);
            }

            if (ErrFlag != 0)
            {
                Err_Flag = 1;
                Err_Desc = ErrDesc;
            }
            else if (Rs_SELECT.EOF == true)
            {
                Err_Flag = 1;
                // An empty trip sets Err_Flag 1 and the fixed message, like every query method
                // here.
                Err_Desc = "value does not exists";
            }
        }
        #endregion
        /// <summary>
        /// Supplies CrDate, both network probes, GetData and GetGenricDetails. Field initializers
        /// run before any method, so it is ready on the first call.
        /// </summary>
        private Common cs = new Common();
        public static string[] lines = new string[] { " ", " " };
        public static double GetBA_Min_Value = 0;
        /// <summary>
        /// Static byte shared by all instances: each DAL or Common call writes it by ref and the
        /// method reads it right after, so calls that overlap on different instances can see each
        /// other's status.
        /// </summary>
        public static byte ErrFlag = 0;
    }
}
