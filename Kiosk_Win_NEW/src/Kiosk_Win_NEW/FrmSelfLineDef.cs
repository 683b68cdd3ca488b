/*
 * Records a line defect from a kiosk screen. A chain of combo boxes narrows the choice from line
 * to location type, location, department, RS type and train set. Each list is loaded by a query
 * and topped with a "0" placeholder row, and each selection handler loads only the next list. Most
 * bind methods unhook that handler while swapping the data source so that rebinding does not
 * cascade early. The save button validates the fields, takes a new id (or reuses the shown one
 * when editing) and inserts one row. When the SignOffHome form is open, a successful save or
 * ticking the no-defect box hands its panel on to the sign-off step.
 */
#region NameSpaces
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
#endregion NameSpaces start--
namespace Kiosk_Win_NEW
{
    #region Line Defect
    public partial class FrmSelfLineDef : Form
    {
        #region Class Declarations
        /// <summary>
        /// Filled by make_user_log at the start of each save and written into the oprlog column of
        /// the inserted row.
        /// </summary>
        string operator_log;
        MsgBox MsgBox = new MsgBox();
        KIOSK.CS.Common cn = new KIOSK.CS.Common();
        byte Success_flag = 0;
        /// <summary>
        /// Shared by every query method, and each one overwrites it before running, so its value
        /// only means something right after the assignment.
        /// </summary>
        string SqlQry = "";
        /// <summary>
        /// Every DAL call sets this by reference, and the caller checks it straight afterwards; a
        /// nonzero value means the call failed and ErrDesc holds the message that is shown.
        /// </summary>
        byte ErrFlag = 0;       //declare ErrFlag
        string ErrDesc = string.Empty; //declare ErrDesc 
        bool exists;
        #endregion Class Declarations
        #region FRM Events
        public FrmSelfLineDef()
        {
            InitializeComponent();
            // A Manual start position is needed for the Location below to take effect; otherwise
            // Windows Forms places the form itself.
            StartPosition = FormStartPosition.Manual;
            Location = new Point(306, 265);
            BringToFront();
            // Stops a future day from being picked for the defect date.
            txtdate.MaxDate = DateTime.Now;
            // Only the line list loads up front; the other lists fill in as selections are made
            // further up the chain.
            BindLine();
            // The skip box only has a use inside the sign-off flow, so it is visible only while a
            // form named SignOffHome is open.
            chkLineDefect.Visible = System.Windows.Forms.Application.OpenForms["SignOffHome"] != null;
            KIOSK.CS.Common.StopOSK();
        }
        #endregion FRM Events--- End---
        #region BindLine
        private void BindLine()
        {
            try
            {
                // Detached so that replacing the data source and selecting the placeholder below
                // do not run BindLocationType; it is attached again only after rows have been
                // bound.
                cmbLine.SelectedIndexChanged -= cmbLine_SelectedIndexChanged;
                //fill Line
                DataRow dr;
                RALBERO.Recordset rs = new RALBERO.Recordset();
                cmbLine.DataSource = null;
                cmbLine.Items.Clear();
                DataTable TmpLine = new DataTable();
                SqlQry = " ";
                SqlQry = "  select LINE_CODE , LINE_NAME from LINE where   LINE_STATUS = 0  order by LINE_NAME ";
                KIOSK.DAL.DAL_PRILEREN.FireSql_On_Online(SqlQry, ref rs, ref ErrFlag, ref ErrDesc);
                TmpLine = rs.BaseDataTable;
                if (ErrFlag != 0)
                {
                    MessageBox.Show(ErrDesc);
                    return;
                }
                // EOF right after the query means no rows came back; the save button is then
                // disabled and the label says why.
                if (!(rs.EOF))
                {
                    cmbLine.ValueMember = "LINE_CODE";
                    cmbLine.DisplayMember = "LINE_NAME";
                    // A placeholder row with value "0" is inserted at index 0, and every handler
                    // and save check treats "0" as no selection.
                    dr = TmpLine.NewRow();
                    dr.ItemArray = new object[] { "0", "--Select--" };
                    TmpLine.Rows.InsertAt(dr, 0);
                    cmbLine.DataSource = TmpLine;
                    cmbLine.SelectedValue = 0;
                    lblline.Text = "";
                    btnLineDEf.Enabled = true;
                    cmbLine.SelectedIndexChanged += new EventHandler(cmbLine_SelectedIndexChanged);
                }
                else
                {
                    lblline.Text = "Line not found";
                    btnLineDEf.Enabled = false;
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        #endregion
        #region BindLocationType
        private void BindLocationType()
        {
            try
            {
                // Unhooked for the same reason as in BindLine, so that binding and selecting the
                // placeholder do not call BindLocation.
                cmbTetraLocType.SelectedIndexChanged -= cmbTetraLocType_SelectedIndexChanged;
                //fill Location type
                DataRow dr;
                RALBERO.Recordset rs = new RALBERO.Recordset();
                cmbTetraLocType.DataSource = null;
                cmbTetraLocType.Items.Clear();
                DataTable TmpLocationType = new DataTable();
                SqlQry = " ";
                SqlQry = "  SELECT LOC_TYPE_CODE,LOC_TYPE_NAME FROM LOCATIONTYPE WHERE IFNULL(LOC_TYPE_STATUS,0) = 0  ORDER BY LOC_TYPE_CODE ";
                KIOSK.DAL.DAL_PRILEREN.FireSql_On_Online(SqlQry, ref rs, ref ErrFlag, ref ErrDesc);
                TmpLocationType = rs.BaseDataTable;
                if (ErrFlag != 0)
                {
                    MessageBox.Show(ErrDesc);
                    return;
                }
                if (!(rs.EOF))
                {
                    cmbTetraLocType.ValueMember = "LOC_TYPE_CODE";
                    cmbTetraLocType.DisplayMember = "LOC_TYPE_NAME";
                    dr = TmpLocationType.NewRow();
                    dr.ItemArray = new object[] { "0", "--Select--" };
                    TmpLocationType.Rows.InsertAt(dr, 0);
                    cmbTetraLocType.DataSource = TmpLocationType;
                    cmbTetraLocType.SelectedValue = 0;
                    lblLocType.Text = "";
                    btnLineDEf.Enabled = true;
                    cmbTetraLocType.SelectedIndexChanged += new EventHandler(cmbTetraLocType_SelectedIndexChanged);
                }
                else
                {
                    lblLocType.Text = "Location type not found";
                    btnLineDEf.Enabled = false;
                }
                // Whatever the location-type result, the lists below it are emptied because their
                // contents belonged to the previous line; they refill only through the handlers
                // further down the chain.
                cmbTetraLoc.DataSource = null;
                cmbTetraLoc.Items.Clear();
                cmbDep.DataSource = null;
                cmbDep.Items.Clear();
                cmbRsType.DataSource = null;
                cmbRsType.Items.Clear();
                cmbTrainSet.DataSource = null;
                cmbTrainSet.Items.Clear();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        #endregion
        #region cmbTetraLocType_SelectedIndexChanged
        private void cmbTetraLocType_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindLocation();
        }
        #endregion
        #region BindLocation
        private void BindLocation()
        {
            try
            {
                // Nothing loads unless both line and location type are real selections; with
                // either on the "0" placeholder, the location list keeps whatever it held before.
                if (cmbLine.SelectedValue.ToString() != "0" && cmbTetraLocType.SelectedValue?.ToString() != "0")
                {
                    cmbTetraLoc.SelectedIndexChanged -= cmbTetraLoc_SelectedIndexChanged;

                    //fill Location
                    DataRow dr;
                    RALBERO.Recordset rs = new RALBERO.Recordset();
                    cmbTetraLoc.DataSource = null;
                    cmbTetraLoc.Items.Clear();
                    DataTable TmpTetraLoc = new DataTable();
                    SqlQry = " ";
                    SqlQry = "  select LOC_CODE , LOC_DISPLAY_NAME from LOCATION where LOC_LINECODE = " + cmbLine.SelectedValue + "  and loc_type_code ='" + cmbTetraLocType.SelectedValue + "' and LOC_STATUS = 0  order by LOC_DISPLAY_NAME ";
                    KIOSK.DAL.DAL_PRILEREN.FireSql_On_Online(SqlQry, ref rs, ref ErrFlag, ref ErrDesc);
                    TmpTetraLoc = rs.BaseDataTable;
                    if (ErrFlag != 0)
                    {
                        MessageBox.Show(ErrDesc);
                        return;
                    }
                    if (!(rs.EOF))
                    {
                        cmbTetraLoc.ValueMember = "LOC_CODE";
                        cmbTetraLoc.DisplayMember = "LOC_DISPLAY_NAME";
                        dr = TmpTetraLoc.NewRow();
                        dr.ItemArray = new object[] { "0", "--Select Location" };
                        TmpTetraLoc.Rows.InsertAt(dr, 0);
                        cmbTetraLoc.DataSource = TmpTetraLoc;
                        cmbTetraLoc.SelectedValue = 0;
                        lblLoc.Text = "";
                        btnLineDEf.Enabled = true;
                        cmbTetraLoc.SelectedIndexChanged += new EventHandler(cmbTetraLoc_SelectedIndexChanged);
                    }
                    else
                    {
                        lblLoc.Text = "Location not found";
                        btnLineDEf.Enabled = false;
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        #endregion
        #region cmbTetraLoc_SelectedIndexChanged
        private void cmbTetraLoc_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 while the list is empty or being rebound, and the "0"
            // placeholder also loads nothing, so departments load only for a chosen location.
            if (cmbTetraLoc.SelectedIndex < 0) return;
            else if (cmbTetraLoc.SelectedValue.ToString() != "0") { BindDepartment(); }
        }
        #endregion
        #region cmbLine_SelectedIndexChanged
        private void cmbLine_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any change of line, including a change back to the placeholder, reloads location
            // types and clears every list below them.
            BindLocationType();
        }
        #endregion
        #region cmbDep_SelectedIndexChanged
        private void cmbDep_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same guard as for locations, so RS types load only once a real department is chosen.
            if (cmbDep.SelectedIndex < 0) return;
            else if (cmbDep.SelectedValue.ToString() != "0" ) { BindRS_TYPE(); }
        }
        #endregion
        #region EscapeSql
        /// <summary>
        /// Prepares free text for use between single quotes in the insert by doubling backslashes
        /// and single quotes, so it's a\b becomes it''s a\\b; null and empty strings are returned
        /// unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            if (string.IsNullOrEmpty(value)) return value;
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
        #endregion
        #region btnLineDEf_Click
        private void btnLineDEf_Click(object sender, EventArgs e)
        {
            try
            {
                cn.make_user_log(out operator_log);
                //disable save button
                btnLineDEf.Enabled = false;
                // Green marks a save in progress. Most early returns below restore the enabled
                // state and the blue colour 20,79,160 before leaving.
                btnLineDEf.BackColor = Color.LawnGreen;
                RALBERO.Recordset rs = new RALBERO.Recordset();
                string no = ""; string ftn = ""; string ldId = "";
                // Each required combo is checked twice, first for no selected item and then for
                // the "0" placeholder. Line, location type, location and department must all be
                // chosen.
                if (cmbLine.SelectedItem == null) { MsgBox.Show_Hide("Enter valid line "); return; }else if (cmbLine.SelectedValue.ToString() == "0") { btnLineDEf.Enabled = true; btnLineDEf.BackColor = Color.FromArgb(20, 79, 160); MsgBox.Show_Hide("Please select line ."); return; }
            if (cmbTetraLocType.SelectedItem == null) { btnLineDEf.Enabled = true; btnLineDEf.BackColor = Color.FromArgb(20, 79, 160); MsgBox.Show_Hide("Enter valid location type"); return; }else if (cmbTetraLocType.SelectedValue.ToString() == "0") { btnLineDEf.Enabled = true; btnLineDEf.BackColor = Color.FromArgb(20, 79, 160); MsgBox.Show_Hide("Please select location type ."); return; }
                if (cmbTetraLoc.SelectedItem == null) { btnLineDEf.Enabled = true; btnLineDEf.BackColor = Color.FromArgb(20, 79, 160); MsgBox.Show_Hide("Enter valid location "); return; }else if (cmbTetraLoc.SelectedValue.ToString() == "0") { btnLineDEf.Enabled = true; btnLineDEf.BackColor = Color.FromArgb(20, 79, 160); MsgBox.Show_Hide("Please select location ."); return; }
                if (cmbDep.SelectedItem == null) { btnLineDEf.Enabled = true; btnLineDEf.BackColor = Color.FromArgb(20, 79, 160); MsgBox.Show_Hide("Enter valid department "); return; }else if (cmbDep.SelectedValue.ToString() == "0") { btnLineDEf.Enabled = true; btnLineDEf.BackColor = Color.FromArgb(20, 79, 160); MsgBox.Show_Hide("Please select department ."); return; }
                // Date and time only need non-empty text here; their format is enforced later by
                // ParseExact.
                if (txtdate.Text == "") { btnLineDEf.Enabled = true; btnLineDEf.BackColor = Color.FromArgb(20, 79, 160); txtdate.Focus(); MsgBox.Show_Hide("Please enter  date."); return; }
                if (txtTime.Text == "") { btnLineDEf.Enabled = true; btnLineDEf.BackColor = Color.FromArgb(20, 79, 160); txtTime.Focus(); MsgBox.Show_Hide("Please enter time ."); return; }
                // The description must contain non-blank text, and its untrimmed length may be at
                // most 150 characters; remarks may be empty but share the same 150 limit.
                if (string.IsNullOrEmpty(txtDesc.Text.Trim())) { btnLineDEf.Enabled = true; btnLineDEf.BackColor = Color.FromArgb(20, 79, 160); MsgBox.Show_Hide("Please enter Description"); return; }
                if (txtDesc.Text.Length > 150) { btnLineDEf.Enabled = true; btnLineDEf.BackColor = Color.FromArgb(20, 79, 160); MsgBox.Show_Hide("Description not allowed more then 150 charecter"); return; }
                // RS type and train set are optional: empty combo text stores "0", otherwise the
                // selected code is used.
                if(string.IsNullOrEmpty (cmbRsType.Text )) { ftn = "0"; }else { ftn=cmbRsType.SelectedValue.ToString ();}
                if(string.IsNullOrEmpty (cmbTrainSet.Text  )) { no = "0";} else { no = cmbTrainSet.SelectedValue.ToString ();}
                // The train number is optional but limited to 10 characters; the KeyPress handler
                // already restricts typing to digits.
                if (!string.IsNullOrEmpty(txtTrainNo.Text)) { if (txtTrainNo.Text.Length > 10) { btnLineDEf.Enabled = true; btnLineDEf.BackColor = Color.FromArgb(20, 79, 160); MsgBox.Show_Hide("Train no. not allowed more then 10 charecter"); return; } }
                if (TxtRemark.Text.Length > 150) { btnLineDEf.Enabled = true; btnLineDEf.BackColor = Color.FromArgb(20, 79, 160); MsgBox.Show_Hide("Remarks not allowed more then 150 charecter"); return; }


                SqlQry = " ";
                // The next id is the current maximum plus one, so an empty table gives 1 and a
                // maximum of 41 gives 42. In edit mode this value is replaced by the id shown on
                // screen.
                SqlQry = "SELECT IFNULL(MAX(ld_id),0)+1 AS LB_ID FROM LINE_DEFFECT";
                KIOSK.DAL.DAL_PRILEREN.FireSql_On_Online(SqlQry, ref rs, ref ErrFlag, ref ErrDesc);
                if (ErrFlag != 0) { btnLineDEf.Enabled = true; btnLineDEf.BackColor = Color.FromArgb(20, 79, 160); MessageBox.Show(ErrDesc); return; }
                if (!(rs.EOF)) ldId = (string)rs["LB_ID"];
                int start = 0;
                // Both texts must match the exact patterns dd-MM-yyyy and HH:mm; a mismatch makes
                // ParseExact throw, and the outer catch shows the message.
                DateTime dt = DateTime.ParseExact(txtdate.Text, "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                DateTime dtt = DateTime.ParseExact(txtTime.Text, "HH:mm", System.Globalization.CultureInfo.InvariantCulture);
                // Editing is a delete followed by the same insert that a new entry uses, reusing
                // the id from lbllineid, so the row keeps its id while every column is written
                // again.
                if (btnLineDEf.Text == "Edit"  )
                {
                    SqlQry = " Delete from LINE_DEFFECT where ld_id = " + lbllineid.Text + " ";
                    KIOSK.DAL.DAL_PRILEREN.FireSql_On_Online(SqlQry, ref start, ref ErrFlag, ref ErrDesc);
                    if (ErrFlag > 0) { btnLineDEf.Enabled = true; btnLineDEf.BackColor = Color.FromArgb(20, 79, 160); MessageBox.Show(ErrDesc); return; }
                    ldId = lbllineid.Text;
                }
                // ld_date, ld_tran_date and LD_RPT_DATE all get today's date as yyyy-MM-dd, while
                // ld_deff_date and LD_OBS_TME come from the entered values. The time is stored
                // without a colon, so 14:05 becomes 1405. Status is always 0, and the employee
                // code comes from the logged-in global.
                SqlQry = " INSERT INTO LINE_DEFFECT ( ld_id,ld_line,ld_loca_type,ld_loca ,ld_date,ld_tran_date,ld_dept,LD_RSTYPE,ld_train_set_no,ld_train_no ,ld_deff_date,LD_OBS_TME,ld_deff_desc,ld_rema,LD_RPT_DATE, ld_status,oprlog,LD_EMP_CODE)" +
                      "VALUES" +
                      "  ("
                      + ldId + "," + cmbLine.SelectedValue + "," + cmbTetraLocType.SelectedValue + "," + cmbTetraLoc.SelectedValue + ",'" + DateTime.Now.ToString("yyyy-MM-dd") + "', '" + DateTime.Now.ToString("yyyy-MM-dd") + "','" + cmbDep.SelectedValue + "','" + ftn.ToString () + "', '" + no.ToString () + "','" + EscapeSql(txtTrainNo.Text) + "','" + dt.ToString("yyyy-MM-dd") + "', '" + dtt.ToString("HHmm") + "','" + EscapeSql(txtDesc.Text) + "','" + EscapeSql(TxtRemark.Text) + "','" + DateTime.Now.ToString("yyyy-MM-dd") + "', " + 0 + ",'" + operator_log + "','" + KIOSK.BLL.Globals.LoggedInEmployee + "')";
                KIOSK.DAL.DAL_PRILEREN.FireSql_On_Online(SqlQry, ref start, ref ErrFlag, ref ErrDesc);
                if (ErrFlag != 0) { btnLineDEf.Enabled = true; btnLineDEf.BackColor = Color.FromArgb(20, 79, 160); ErrFlag = 1; MessageBox.Show(ErrDesc); return; }
                // start receives the count from the non-query overload; only a positive count
                // resets the form and moves on.
                if (start > 0)
                {
                    SignOffHome Fr = (SignOffHome)System.Windows.Forms.Application.OpenForms["SignOffHome"];
                  
                        MsgBox.Show_Hide("Line defect saved successfully.");
                    btnLineDEf.Enabled = true;
                    btnLineDEf.BackColor = Color.FromArgb(20, 79, 160);
                    KIOSK.CS.Common.StopOSK();
                    // Line, location type and location stay selected, so a further defect at the
                    // same place needs only the lower fields filled in again.
                    cmbDep.SelectedValue = 0;
                    cmbRsType.SelectedValue = 0;
                    cmbTrainSet.SelectedValue = 0;
                    txtTrainNo.Text = "";
                    txtdate.Text = DateTime.Now.ToString("dd-MM-yyyy");
                    // The limit moves up to the current moment before the time text is reset to
                    // now, so the reset value stays within range.
                    txtTime.MaxDate = DateTime.Now;
                    txtTime.Text = System.DateTime.Now.ToString("HH:mm");
                    txtDesc.Text = ""; TxtRemark.Text = "";
                    // At sign OFF the step hands on to the items handed back.
                    if (Fr != null) StepForm.Hand(Fr.panel2, new FrmTetraSignOff());
                }
                // Also reached when the insert reports a count of 0, so the button is usable again
                // without the form being reset.
                btnLineDEf.Enabled = true;
                btnLineDEf.BackColor = Color.FromArgb(20, 79, 160);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }

        }
        #endregion
        #region chkLineDefect_CheckedChanged
        private void chkLineDefect_CheckedChanged(object sender, EventArgs e)
        {
            // At sign OFF with no defect to report, the step hands on to the items handed back.
            SignOffHome Fr = (SignOffHome)System.Windows.Forms.Application.OpenForms["SignOffHome"];
            // Ticking the box moves on without saving anything, and unticking it does nothing.
            if (chkLineDefect.Checked && Fr != null) StepForm.Hand(Fr.panel2, new FrmTetraSignOff());
        }
        #endregion
        #region txtlineDef_Click
        private void txtlineDef_Click(object sender, EventArgs e)
        {
            // Opens the on-screen keyboard and then returns focus to the form.
            KIOSK.CS.Common.StartOSK(); this.Focus();
        }
        #endregion
        #region BindDepartment
        private void BindDepartment()
        {
            try
            {
                // Unhooked so that binding the list and selecting "0" do not call BindRS_TYPE.
                cmbDep.SelectedIndexChanged -= cmbDep_SelectedIndexChanged;
                RALBERO.Recordset rs = new RALBERO.Recordset();
                DataRow dr;
                cmbDep.DataSource = null;
                cmbDep.Items.Clear();
                DataTable TmpUsr = new DataTable();
                SqlQry = " ";
                    // Unlike the lists above, departments ignore the chosen line and location;
                    // every department with a null or 0 status is listed.
                    SqlQry = "  select DEPT_CODE,DEPT_NAME from DEPARTMENTS WHERE IFNULL(DEPT_STATUS,0) = 0 ORDER BY DEPT_NAME ";

                KIOSK.DAL.DAL_PRILEREN.FireSql_On_Online(SqlQry, ref rs, ref ErrFlag, ref ErrDesc);
                TmpUsr = rs.BaseDataTable;
                if (ErrFlag != 0) { MessageBox.Show(ErrDesc); return; }
                if (!(rs.EOF))
                {
                    cmbDep.ValueMember = "DEPT_CODE";
                    cmbDep.DisplayMember = "DEPT_NAME";
                    cmbDep.DataSource = TmpUsr;
                    dr = TmpUsr.NewRow();
                    dr.ItemArray = new object[] { "0", "--Select--" };
                    TmpUsr.Rows.InsertAt(dr, 0);
                    cmbDep.DataSource = TmpUsr;
                    cmbDep.SelectedValue = "0";
                    cmbDep.SelectedIndexChanged += new EventHandler(cmbDep_SelectedIndexChanged);
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        #endregion
       
        #region BindRS_TYPE
        private void BindRS_TYPE()
        {
            try
            {
                cmbRsType.SelectedIndexChanged -= cmbRsType_SelectedIndexChanged;

                DataRow dr;
                RALBERO.Recordset rs = new RALBERO.Recordset();
                cmbRsType.DataSource = null;
                cmbRsType.Items.Clear();
                // The line filter comes from the global Line_Code, not from cmbLine. When that
                // converts to 0, the condition is left out and RS types linked to any line are
                // listed.
                int Line = KIOSK.DAL.clsUtility.NVLInt(KIOSK.BLL.Globals.Line_Code);
                DataTable dtTripSchCode = new DataTable();
                SqlQry = " ";
                // Both the RS type and its line link must have a null or 0 status to be listed.
                SqlQry = " SELECT RS_TYPE_CODE,RS_TYPE_NAME FROM RSTYPE " +
                    " INNER JOIN RSTYPELINELINKING ON RS_TYPE_CODE = RS_TYP_RSTYPE_CODE " +
                    " WHERE IFNULL(RS_TYPE_STATUS,0)= 0 AND IFNULL(RS_TYP_STATUS,0)= 0";
                if (Line != 0)
                    SqlQry += " AND RS_TYP_LINE_CODE = " + Line;
                SqlQry+= " ORDER BY RS_TYPE_NAME ";
                KIOSK.DAL.DAL_PRILEREN.FireSql_On_Online(SqlQry, ref rs, ref ErrFlag, ref ErrDesc);
                dtTripSchCode = rs.BaseDataTable;
                if (ErrFlag != 0) { MessageBox.Show(ErrDesc); return; }
                if (!(rs.EOF))
                {
                    cmbRsType.ValueMember = "RS_TYPE_CODE";
                    cmbRsType.DisplayMember = "RS_TYPE_NAME";
                    cmbRsType.DataSource = dtTripSchCode;
                    dr = dtTripSchCode.NewRow();
                    dr.ItemArray = new object[] { "0", "--Select--" };
                    dtTripSchCode.Rows.InsertAt(dr, 0);
                    cmbRsType.DataSource = dtTripSchCode;
                    cmbRsType.SelectedValue = "0";
                    cmbRsType.SelectedIndexChanged += new EventHandler(cmbRsType_SelectedIndexChanged);
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void BindTrainSet()
        {
            try
            {
                // Train sets load only for a real RS type; with the placeholder chosen, the list
                // keeps its previous contents.
                if(cmbRsType.SelectedValue.ToString() != "0")
                {
                    DataRow dr;
                    RALBERO.Recordset rs = new RALBERO.Recordset();
                    cmbTrainSet.DataSource = null;
                    cmbTrainSet.Items.Clear();

                    // As in BindRS_TYPE, the line comes from the global Line_Code rather than from
                    // cmbLine.
                    int Line = KIOSK.DAL.clsUtility.NVLInt(KIOSK.BLL.Globals.Line_Code);

                    System.Data.DataTable dtTrainSchCode = new System.Data.DataTable();

                    // Unlike BindRS_TYPE, the line condition is always present, so a global line
                    // code of 0 filters on line code 0. The set number is converted to an integer
                    // in the query before display.
                    string query = "select TRAIN_SET_NO_CODE,Convert( TRAIN_SET_NUMBER, INT)AS TRAIN_SET_NUMBER FROM TRANSETNUMBER INNER JOIN  RSTYPELINELINKING on RS_TYP_RSTYPE_CODE = TRAIN_SET_RSTYPE_CODE  WHERE RS_TYP_LINE_CODE =  " + Line + "  AND TRAIN_SET_RSTYPE_CODE = " + cmbRsType.SelectedValue + "  AND  IFNULL(TRAIN_SET_STATUS,0) = 0  ORDER BY TRAIN_SET_NUMBER";

                    KIOSK.DAL.DAL_PRILEREN.FireSql_On_Online(query, ref rs, ref ErrFlag, ref ErrDesc);
                    dtTrainSchCode = rs.BaseDataTable;
                    if (ErrFlag != 0) { MessageBox.Show(ErrDesc); return; }
                    if (!(rs.EOF))
                    {
                        cmbTrainSet.ValueMember = "TRAIN_SET_NO_CODE";
                        cmbTrainSet.DisplayMember = "TRAIN_SET_NUMBER";
                        dr = dtTrainSchCode.NewRow();
                        dr.ItemArray = new object[] { "0", "--Select--" };
                        dtTrainSchCode.Rows.InsertAt(dr, 0);
                        cmbTrainSet.DataSource = dtTrainSchCode;
                        cmbTrainSet.SelectedValue = "0";
                    }
                }
               
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }


        #endregion
        #region cmbRsType_SelectedIndexChanged
        /// <summary>
        /// Same guard as the other combos, so train sets load only for a real RS type.
        /// </summary>
        private void cmbRsType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbRsType.SelectedIndex < 0) return;
            else if (cmbRsType.SelectedValue.ToString() != "0") { BindTrainSet(); }
        }
        #endregion
        #region txtTrainNo_KeyPress
        private void txtTrainNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled to true drops the keystroke, so only digits and control keys such as
            // Backspace reach the box.
            e.Handled = !char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar);
        }
        #endregion
        #region txtTrainNo_Click
        private void txtTrainNo_Click(object sender, EventArgs e)
        {
            // Uses StartOSKN, the same call the date field's Enter handler makes, rather than
            // StartOSK, and then returns focus to the form.
            KIOSK.CS.Common.StartOSKN(); this.Focus();
        }
        #endregion
        #region cmbTetraLocType_Click
        private void cmbTetraLocType_Click(object sender, EventArgs e)
        {
            // Opens the on-screen keyboard whenever the location type combo is clicked.
            KIOSK.CS.Common.StartOSK();
        }
        #endregion   
        #region txtdate_Enter
        private void txtdate_Enter(object sender, EventArgs e)
        {
            // Entering the date field opens the StartOSKN keyboard, as the train number box does.
            KIOSK.CS.Common.StartOSKN();
        }
        #endregion
    }
    #endregion Line Defect end--
}
