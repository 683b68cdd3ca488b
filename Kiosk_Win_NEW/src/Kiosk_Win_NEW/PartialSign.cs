/*
 * Shows the logged-in employee's pending partial sign-on or sign-off record for the current date
 * and lets them acknowledge it. The constructor first fills the tetra ID, location and status
 * combo boxes, then GetLoadData reads the PARTIAL_SIGN_ON row with status 0 for this employee,
 * kiosk line and date. The row's PR_TYPE picks sign-on wording with induction details or sign-off
 * wording with stabling details; any other type sends the user back to the dashboard. The designer
 * disables every input, so the form only displays stored values. BtnAck_Click then sets that row's
 * status to 7 and returns to the dashboard, reusing the CrDate and PR_CODE captured while loading.
 */
using System;
using System.Data;
using System.Windows.Forms;
using KIOSK.CS;
using KIOSK.BLL;
using KIOSK.DAL;
using RALBERO;

namespace Kiosk_Win_NEW
{
    public partial class PartialSign : Form
    {
        #region "Variable declaration"
        /// <summary>
        /// Holds the text of the most recent query built by the Load and Bind methods; each method
        /// overwrites it before running its query.
        /// </summary>
        private string SelectSQL = "";
        /// <summary>
        /// ErrDesc and ErrFlag are filled by reference on every DAL_PRILEREN call and shared by all
        /// methods, so each value only describes the call just made.
        /// </summary>
        private string ErrDesc = "";
        private byte ErrFlag = 0;
        private Common cn = new Common();
        private MsgBox MsgBox = new MsgBox();
        /// <summary>
        /// Set at the start of GetLoadData and reused by LoadInductionData and BtnAck_Click, so
        /// those must run after GetLoadData has read it.
        /// </summary>
        private DateTime CrDate;
        private int rowEffected = 0;
        /// <summary>
        /// Key of the PARTIAL_SIGN_ON row loaded by GetLoadData; it stays 0 when no pending row is
        /// found, so the acknowledgement update then matches only a row whose code is 0.
        /// </summary>
        int PR_CODE = 0;
        #endregion

        public PartialSign()
        {
            InitializeComponent();
            // The three Bind calls must come before GetLoadData, because GetLoadData selects the
            // stored tetra ID, location and status by SelectedValue, which needs the bound tables
            // and their ValueMember columns.
            BindTetraID();
            BindLocation();
            BindStatus();
            GetLoadData();
        }

        #region "Function and procedure"

        public void GetLoadData()
        {
            try
            {
                // The current date used here drives both the lookup below and the date and time
                // later written by the acknowledgement.
                CrDate = cn.GetCrDate();
                // Resets every key checkbox and hides every key text box, so only the keys flagged
                // "1" in the loaded row end up shown.
                chkatp.Checked = false;
                chkmas.Checked = false;
                chkpsl.Checked = false;
                chksq.Checked = false;

                txtma1.Visible = false;
                txtma2.Visible = false;
                txtsq1.Visible = false;
                txtpsl1.Visible = false;
                txtatp1.Visible = false;

                RALBERO.Recordset RecordSet = new RALBERO.Recordset();
                // Selects today's pending row (PR_STATUS = 0) for the logged-in employee on this
                // kiosk's line; only the first returned row is read below.
                string strsql = "select  PR_CODE ,PR_SIGN_ON_CODE,PR_TYPE, PR_MOBILE_POUCH_CONF,PR_TETRA_ID,PR_TETRA_REMARK,PR_TETRA_LOCATION,PR_TETRA_STATUS, " +
                                 " PR_Mascon_key_FLAG,PR_Mascon_key1,PR_Mascon_key2,PR_Square_key_FLAG,PR_Square_key1,PR_PSL_key_FLAG,PR_PSL_key1,PR_ATP_key_FLAG,PR_ATP_key1," +
                                 "PR_ISCARRYING_LOGBOOK,PR_REMARK   from PARTIAL_SIGN_ON where  PR_EMP_CODE = '" + Globals.LoggedInEmployee + "' AND PR_LINE_NUMBER = " + Globals.Kiosk_Line_Code.ToString() + "  and PR_DATE =   '" + CrDate.ToString("yyyy-MM-dd") + "' and PR_STATUS = 0 ";
                DAL_PRILEREN.FireSql_On_Online(strsql, ref RecordSet, ref ErrFlag, ref ErrDesc);
                if (ErrFlag > 0)
                {
                    MsgBox.Show_Hide(ErrDesc);
                    return;
                }
                // When no row matches, nothing else on the form changes and PR_CODE keeps its
                // previous value.
                if (RecordSet.EOF == false)
                {
                   lblRemarks.Text = RecordSet["PR_REMARK"];
                    PR_CODE = RecordSet["PR_CODE"];

                    // Type "1" is a sign-on: the item group says issued, the mobile declaration
                    // group is shown and the train panel is filled from induction details.
                    if (RecordSet["PR_TYPE"] == "1")
                    {
                        groupBox1.Text = "Item Issued to TO";
                        groupBox9.Text = "Hand portable(tetra)issued";

                        lblTrainSet.Text = "Train induction details";
                        lblStabinduLoc.Text = "Inducation location";
                        lblFitnes.Text = "Fitness up to";
                        lblformName.Text = "Partial Sign ON";
                        groupBox7.Visible = true;
                        LoadInductionData();
                    }
                    else if (RecordSet["PR_TYPE"] == "2")
                    {
                        groupBox1.Text = "Item Submited to TO";
                        groupBox9.Text = "Hand portable(tetra)submited";

                        lblTrainSet.Text = "Train stabling details";
                        lblStabinduLoc.Text = "Stabling location";
                        lblFitnes.Text = "Stabling time";
                        lblformName.Text = "Partial Sign OFF";
                        groupBox7.Visible = false;
                        LoadStablingData();
                    }
                    else
                    {
                        // During construction the form has no parent yet, so the return to the
                        // dashboard waits until the form is shown.
                        if (!this.IsHandleCreated)
                        {
                            // The whole of GetLoadData runs again, query included, once the form
                            // is shown; by then the handle exists, so an unknown type reaches the
                            // message and dashboard return below.
                            this.Shown += (s, e) => GetLoadData();
                            return;
                        }
                        MsgBox.Show("Data not found try again");
                        // Any dashboard already open is passed to OpenFormClose before a fresh one
                        // is created under the same MDI parent; this form is then hidden and
                        // disposed.
                        cn.OpenFormClose("SelfDashboard");
                        SelfDashboard objSelfDashboard = new SelfDashboard();
                        objSelfDashboard.MdiParent = this.MdiParent;
                        objSelfDashboard.Show();
                        this.Hide();
                        this.Dispose();
                        return;
                    }
                    
                    if (RecordSet["PR_ISCARRYING_LOGBOOK"] == "1")
                    {
                        lblCarrylogbook.Text = "YES";
                    }
                    else
                    {
                        lblCarrylogbook.Text = "";
                    }
                    // Only the values "1" and "2" set a declaration text; any other value leaves
                    // lblMobile with the empty text given by the designer.
                    if (RecordSet["PR_MOBILE_POUCH_CONF"] == "1")
                    {
                        lblMobile.Text = "Not carrying mobile phone or other electronic devices";
                    }
                     if (RecordSet["PR_MOBILE_POUCH_CONF"] == "2")
                    {
                        lblMobile.Text = "Carrying mobile phone or other electronic devices in the sealed mobile pouch in switch off condition";
                    }
                    txtTetraremark.Text = RecordSet["PR_TETRA_REMARK"];
                    // SelectedValue is matched against the ValueMember column of each bound table,
                    // so the stored tetra ID, location code and status value ("0" or "1") pick the
                    // matching rows.
                    cmbTetraID.SelectedValue = RecordSet["PR_TETRA_ID"].ToString();
                    cmbTetraLoc.SelectedValue = RecordSet["PR_TETRA_LOCATION"].ToString();
                    cmbTetrastatus.SelectedValue = RecordSet["PR_TETRA_STATUS"].ToString();
                    // Each key flag of "1" ticks the disabled checkbox and reveals its text box
                    // with the stored key; the Mascon key alone has two key values.
                    if (RecordSet["PR_Mascon_key_FLAG"] == "1")
                    {
                        chkmas.Checked = true;
                        txtma1.Visible = true;
                        txtma2.Visible = true;
                        txtma1.Text = RecordSet["PR_Mascon_key1"];
                        txtma2.Text = RecordSet["PR_Mascon_key2"];
                    }
                    if (RecordSet["PR_Square_key_FLAG"] == "1")
                    {
                        chksq.Checked = true;
                        txtsq1.Visible = true;
                        txtsq1.Text = RecordSet["PR_Square_key1"];
                    }
                    if (RecordSet["PR_PSL_key_FLAG"] == "1")
                    {
                        chkpsl.Checked = true;
                        txtpsl1.Visible = true;
                        txtpsl1.Text = RecordSet["PR_PSL_key1"];
                    }
                     if (RecordSet["PR_ATP_key_FLAG"] == "1")
                    {
                        chkatp.Checked = true;
                        txtatp1.Visible = true;
                        txtatp1.Text = RecordSet["PR_ATP_key1"];
                    }

                }
            }
            catch (Exception ex)
            {
                MsgBox.Show_Hide(ex.Message);
            }
        }

        /// <summary>
        /// Fills the train panel for a sign-on from TRAIN_INDUCTION_DETAILS joined to
        /// TRANSETNUMBER, matched on CrDate, duty number and employee.
        /// </summary>
        public void LoadInductionData()
        {
            try
            {
                // An empty or null Globals.DutyNo is replaced by "0", so the query below always
                // has a duty value.
                String DUTYNO = "0";
                if (!string.IsNullOrEmpty(Globals.DutyNo)) 
                    DUTYNO = Globals.DutyNo;

                RALBERO.Recordset RECORDSET = new RALBERO.Recordset();
                // DATE_FORMAT with '%d-%m-%Y' returns the fitness date as text, for example a date
                // of the 5th of March 2024 becomes 05-03-2024.
                SelectSQL = "  SELECT TID_TRAIN_NO,  TRAIN_SET_NUMBER, DATE_FORMAT(TID_FITNESS, '%d-%m-%Y')as TSD_FIT, TID_STEB_LOC" +
                            " FROM TRAIN_INDUCTION_DETAILS    INNER JOIN TRANSETNUMBER ON TRAIN_SET_NO_CODE = TID_SET_NO    WHERE TID_DATE = '" + CrDate.ToString("yyyy-MM-dd") + "' AND TID_DUTYNO = '" + DUTYNO + "' AND TID_EMPLOYEE_CODE = '" + Globals.LoggedInEmployee.ToString() + "'";
                DAL_PRILEREN.FireSql_On_Online(SelectSQL, ref RECORDSET, ref ErrFlag, ref ErrDesc);
                if (ErrFlag > 0)
                {
                    // Error code 9 and every other error code get separate messages ending in 9 or
                    // 11; the labels keep their earlier text when this returns.
                    if(ErrFlag == 9)
                        MsgBox.Show_Hide("Network is not available - 9");
                    else
                        MsgBox.Show_Hide("Network is not available - 11");
                    return;
                }

                if (RECORDSET.EOF == false)
                {
                    // Each value is shown after a ": " prefix to line up with its caption label; a
                    // missing row puts ": NA" in all four labels.
                    lblTSDTrainNo.Text=  ": " + RECORDSET["TID_TRAIN_NO"].ToString();
                    lblTSDTrainSetNo.Text = ": " + RECORDSET["TRAIN_SET_NUMBER"].ToString();
                    lblTSDFitDate.Text = ": " + RECORDSET["TSD_FIT"].ToString();
                    lblStabLoc.Text = ": " + RECORDSET["TID_STEB_LOC"].ToString();
                }
                else
                {
                    lblTSDTrainNo.Text = ": NA";
                    lblTSDTrainSetNo.Text = ": NA";
                    lblTSDFitDate.Text = ": NA";
                    lblStabLoc.Text = ": NA";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fills the same four labels for a sign-off from TRAIN_STABLING_DETAILS, matched on the
        /// stored sign-on date rather than CrDate, along with the duty number and employee.
        /// </summary>
        public void LoadStablingData()
        {
            try
            {
                String DUTYNO = "0";
                // The trimmed value decides the test, so a duty number of only spaces becomes "0";
                // otherwise the untrimmed value is used. A null Globals.DutyNo throws here and
                // ends in the catch below.
                if (!string.IsNullOrEmpty(Globals.DutyNo.Trim())) 
                    DUTYNO = Globals.DutyNo;

                // With no stored sign-on date, the placeholder "1900-01-01" is used as the match
                // date in the query below.
                string signdate = "1900-01-01";
                if (!string.IsNullOrEmpty(Globals.SIGN_ON_DATE))
                    signdate = Globals.SIGN_ON_DATE;

                RALBERO.Recordset RECORDSET = new RALBERO.Recordset();

                SelectSQL = " SELECT  TSD_TRAIN_NO,  TRAIN_SET_NUMBER, TSD_STEB_LOC, TSD_STAB_TM FROM TRAIN_STABLING_DETAILS " +
                                    "   INNER JOIN TRANSETNUMBER on TRAIN_SET_NO_CODE = TSD_SET_NO    WHERE TSD_DATE = '" + signdate + "'  AND TSD_DUTYNO = '" + DUTYNO + "' AND TSD_EMPLOYEE_CODE = '" + Globals.LoggedInEmployee + "'";
                DAL_PRILEREN.FireSql_On_Online(SelectSQL, ref RECORDSET, ref ErrFlag, ref ErrDesc);
                if (ErrFlag > 0)
                {
                    if (ErrFlag == 9)
                        MsgBox.Show_Hide("Network is not available - 9");
                    else
                        MsgBox.Show_Hide("Network is not available - 11");
                    return;
                }

                if (RECORDSET.EOF == false)
                {
                    lblTSDTrainNo.Text = ": " + RECORDSET["TSD_TRAIN_NO"].ToString();
                    lblTSDTrainSetNo.Text = ": " + RECORDSET["TRAIN_SET_NUMBER"].ToString();
                    // The label placed for the fitness date shows the stabling time here, matching
                    // the "Stabling time" caption set in GetLoadData.
                    lblTSDFitDate.Text = ": " + RECORDSET["TSD_STAB_TM"].ToString();
                    lblStabLoc.Text = ": " + RECORDSET["TSD_STEB_LOC"].ToString();
                }
                else
                {
                    lblTSDTrainNo.Text = ": NA";
                    lblTSDTrainSetNo.Text = ": NA";
                    lblTSDFitDate.Text = ": NA";
                    lblStabLoc.Text = ": NA";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Loads available hand portable (tetra) sets for this kiosk's line into cmbTetraID, where
        /// the ID is both the value and the display text.
        /// </summary>
        private void BindTetraID()
        {
            
            try
            {
                cmbTetraID.Items.Clear();
                RALBERO.Recordset RecordSet = new Recordset();
                DataTable tmpTable =new DataTable();
                SelectSQL = "  select ASSET_IT_TETRAID,ASSET_IT_TETRAID as TETRA_Dec" +
                            "  from ASSETITEM where ASSET_IT_TYPECODE = 2  and ASSET_IT_LINECODE = " + Globals.Kiosk_Line_Code.ToString() + "  and ASSET_IT_STATUS = 0 order by TETRA_Dec ";

                DAL_PRILEREN.FireSql_On_Online(SelectSQL, ref RecordSet, ref ErrFlag, ref ErrDesc);
                tmpTable = RecordSet.BaseDataTable;
                if (ErrFlag > 0)
                {
                    MsgBox.Show_Hide(ErrDesc);
                    return;
                }

                if (RecordSet.EOF == false)
                {
                    cmbTetraID.ValueMember = "ASSET_IT_TETRAID";
                    cmbTetraID.DisplayMember = "TETRA_Dec";
                    DataRow _row;

                    _row = tmpTable.NewRow();
                    // The placeholder row's two values follow the table's column order, value "0"
                    // then the display text, and InsertAt puts it first so SelectedIndex 0 selects
                    // it.
                    _row.ItemArray = new object[] {
	        					"0",
	        					"--Select Tetra"
	        				};
                    tmpTable.Rows.InsertAt(_row, 0);
                    cmbTetraID.DataSource = tmpTable;
                    cmbTetraID.SelectedIndex = 0;
                }
                else
                {
                    // With no matching assets the combo stays unbound and only this red message
                    // label explains why.
                    lbltetraval.Text = "Tetra not available";
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads active locations into cmbTetraLoc using Globals.Line_Code, with a "--Select
        /// Location" row of value "0" inserted first, then preselects the kiosk's own location;
        /// GetLoadData later replaces it with the stored location.
        /// </summary>
        private void BindLocation()
        {
            try
            {
                cmbTetraLoc.Items.Clear();
                RALBERO.Recordset RecordSet = new Recordset();
                DataTable tmpTable = new DataTable();
                SelectSQL = "  select LOC_CODE , LOC_NAME from LOCATION where LOC_LINECODE = " + Globals.Line_Code.ToString() + " and LOC_STATUS = 0  order by LOC_NAME ";
                DAL_PRILEREN.FireSql_On_Online(SelectSQL, ref RecordSet, ref ErrFlag, ref ErrDesc);
                tmpTable = RecordSet.BaseDataTable;
                if (ErrFlag > 0)
                {
                    MsgBox.Show_Hide(ErrDesc);
                    return;
                }

                if (RecordSet.EOF == false)
                {
                    cmbTetraLoc.ValueMember = "LOC_CODE";
                    cmbTetraLoc.DisplayMember = "LOC_NAME";
                    DataRow _row;

                    _row = tmpTable.NewRow();
                    _row.ItemArray = new object[] {
	        					"0",
	        					"--Select Location"
	        				};
                    tmpTable.Rows.InsertAt(_row, 0);
                    cmbTetraLoc.DataSource = tmpTable;
                    cmbTetraLoc.SelectedValue = Globals.Kiosk_Location_Code;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Builds the status list in memory rather than from the database: value "0" shows "OK" and
        /// value "1" shows "Conditional OK"; binding it as DataSource replaces the designer's item
        /// list.
        /// </summary>
        private void BindStatus()
        {
            try
            {
                RALBERO.Recordset RecordSet = new Recordset();
                RecordSet.BaseDataTable.Columns.Add("Value", typeof(String));
                RecordSet.BaseDataTable.Columns.Add("Text", typeof(String));

                RecordSet.BaseDataTable.Rows.Add(new object[] { "0", "OK" });
                RecordSet.BaseDataTable.Rows.Add(new object[] { "1", "Conditional OK" });
              

                if (RecordSet.RecordCount > 0)
                {
                    cmbTetrastatus.ValueMember = "Value";
                    cmbTetrastatus.DisplayMember = "Text";
                    cmbTetrastatus.DataSource = RecordSet.BaseDataTable;
                    cmbTetrastatus.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region "Button click Event"

        /// <summary>
        /// Marks the pending row as acknowledged by setting PR_STATUS to 7 with CrDate as the
        /// acknowledgement time.
        /// </summary>
        private void BtnAck_Click(object sender, EventArgs e)
        {
            // The PR_STATUS = 0 condition means a row already set to 7 matches nothing, so
            // repeating the update changes no rows.
            string UPDATESQL = "  update PARTIAL_SIGN_ON set PR_STATUS = 7 , PR_ACK_DATETIME = '" + CrDate.ToString("yyyy-MM-dd HH:mm:ss") + "' where" +
                               "   PR_LINE_NUMBER = " + Globals.Kiosk_Line_Code.ToString() + " AND  PR_EMP_CODE = '" + Globals.LoggedInEmployee + "' and PR_DATE =   '" + CrDate.ToString("yyyy-MM-dd") + "' and PR_CODE = " + PR_CODE.ToString() + " AND PR_STATUS = 0 ";
            DAL_PRILEREN.FireSql_On_Online(UPDATESQL, ref rowEffected, ref ErrFlag, ref ErrDesc);

            // Only a positive count of changed rows confirms and returns to the dashboard;
            // otherwise the form stays open with no message.
            if (rowEffected > 0)
            {
                MsgBox.Show_Hide("Acknowledgement successfully done");
                cn.OpenFormClose("SelfDashboard");
                SelfDashboard objSelfDashboard = new SelfDashboard();
                objSelfDashboard.MdiParent = this.MdiParent;
                objSelfDashboard.Show();
                this.Hide();
                this.Dispose();
            }
        }

        #endregion

        #region "Dispose code"
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when called from Dispose() rather than a finalizer, and
            // only if the designer created it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
