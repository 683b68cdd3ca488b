using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using KIOSK.BLL;
using KIOSK.DAL;
using RALBERO;
using SecuGen.FDxSDKPro.Windows;

namespace Kiosk_Win_NEW
{
    // One step of the sign ON (Home) or sign OFF (SignOffHome) record, or a self-service screen:
    // a title, the rows the step shows, an optional value and status, a confirmation, and Submit,
    // which writes the step's columns to the record in progress online or to the offline store.
    public partial class StepForm : Form
    {
        protected KIOSK.CS.Common cn = new KIOSK.CS.Common();
        protected MsgBox MsgBox = new MsgBox();
        protected byte ErrFlag = 0;
        protected string ErrDesc = "";
        protected int rowEffected = 0;
        protected bool SignOff = false;

        public StepForm()
        {
            InitializeComponent();
            Name = GetType().Name;
        }

        protected StepForm(string Title, bool SignOff) : this()
        {
            Text = lblTitle.Text = Title;
            this.SignOff = SignOff;
        }

        protected static string Q(string Value)
        {
            return (Value ?? "").Replace("'", "''");
        }

        // The step's SET clause; null leaves the step open, "" completes it with nothing to write.
        protected virtual string Values()
        {
            return "";
        }

        protected void ShowRows(Recordset Rs)
        {
            if (ErrFlag != 0) MsgBox.Show_Hide(ErrDesc);
            else if (Rs.BaseDataSet != null && Rs.BaseDataSet.Tables.Count > 0) dgvData.DataSource = Rs.BaseDataSet.Tables[0];
        }

        // A document row of the grid opened in FrmCirAck for its acknowledgement.
        protected void OpenDocument(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            var Row = dgvData.Rows[e.RowIndex];
            Globals.DocumentID = Row.Cells["DU_ID"].Value.ToString();
            Globals.DU_ACK = Row.Cells["DU_ACK"].Value.ToString();
            Globals.DU_ASS = Row.Cells["DU_ASS"].Value.ToString();
            Globals.PDFPath = Row.Cells["DU_UPL_DOCU"].Value.ToString();
            new FrmCirAck().Show();
        }

        protected void Ask(string Caption, params string[] Statuses)
        {
            lblValue.Text = Caption;
            lblValue.Visible = txtValue.Visible = Caption != null;
            cmbStatus.Items.AddRange(Statuses);
            cmbStatus.Visible = Statuses.Length > 0;
            if (Statuses.Length > 0) cmbStatus.SelectedIndex = 0;
        }

        // Runs a statement online through the API or on the offline store, as the mode says; the
        // self-service screens, opened only while the API answers, always go online.
        protected bool Fire(string Sql, bool Online = false)
        {
            rowEffected = 0;
            cn.GetIsNetworkAvailable_single(Globals.SiteURL);
            if (Online) DAL_PRILEREN.FireSql_On_Online(Sql, ref rowEffected, ref ErrFlag, ref ErrDesc);
            else if (Globals.MODE) DAL_PRILEREN.FireSql_On(Sql, ref rowEffected, ref ErrFlag, ref ErrDesc);
            else DAL_PRILEREN.FireAccess_Off(Sql, ref rowEffected, ref ErrFlag, ref ErrDesc);
            if (ErrFlag != 0) MsgBox.Show_Hide(ErrDesc);
            return ErrFlag == 0;
        }

        // A query on the server when the kiosk is online, else on the offline store.
        protected void Select(string Sql, ref Recordset Rs)
        {
            if (Globals.MODE) cn.GetData(Sql, ref Rs, ref ErrFlag, ref ErrDesc);
            else cn.GetData_access(Sql, ref Rs, ref ErrFlag, ref ErrDesc);
        }

        protected void Online(string Sql, ref Recordset Rs)
        {
            DAL_PRILEREN.FireSql_On_Online(Sql, ref Rs, ref rowEffected, ref ErrFlag, ref ErrDesc);
        }

        protected bool Save(string SetClause)
        {
            if (SignOff)
                return Fire("update SIGN_OFF_DETAIL set " + SetClause + " where SIGN_OFF_CODE = " + Convert.ToInt64("0" + Globals.SignOff_Code) + " and SIGN_OFF_EMP_CODE = '" + Q(Globals.LoggedInEmployee) + "'");
            return Fire("update SIGN_ON_DETAIL set " + SetClause + " where SIGN_ON_CODE = " + Convert.ToInt64("0" + Globals.SIGN_ON_CODE) + " and SIGN_ON_EMP_CODE = '" + Q(Globals.LoggedInEmployee) + "'");
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            if (chkConfirm.Visible && !chkConfirm.Checked)
            {
                MsgBox.Show_Hide("Please confirm first");
                return;
            }
            string SetClause = Values();
            if (SetClause == null) return;
            if (SetClause != "" && !Save(SetClause)) return;
            btnSubmit.BackColor = Color.LawnGreen;
            Done();
        }

        // The step that follows on the host screen, whose side buttons open nothing once it loads.
        protected virtual Form NextStep()
        {
            return null;
        }

        // Hands the host screen's panel on to the next step (or closes a screen of its own).
        protected virtual void Done()
        {
            Control Host = Parent;
            if (Parent != null) Parent.Controls.Remove(this);
            Close();
            Form Next = Host == null ? null : NextStep();
            if (Next != null) Hand(Host, Next);
        }

        // Shows a step inside a host screen's panel, as the host's own step buttons do.
        public static void Hand(Control Panel, Form Step)
        {
            Panel.Controls.Clear();
            Step.TopLevel = false;
            Step.Dock = DockStyle.Fill;
            Step.FormBorderStyle = FormBorderStyle.None;
            Panel.Controls.Add(Step);
            Step.Show();
        }

        // Reads the finger on the reader and matches it against the employee's registered
        // templates (the offline store first, then the server). Null when there is no reader.
        protected bool? FingerMatches(string EmpCode)
        {
            SGFingerPrintManager FPM = new SGFingerPrintManager();
            FPM.EnumerateDevice();
            if (FPM.NumberOfDevice == 0 || FPM.Init(SGFPMDeviceName.DEV_AUTO) != 0 || FPM.OpenDevice((int)SGFPMPortAddr.USB_AUTO_DETECT) != 0)
            {
                MsgBox.Show_Hide("Bio-metric device is not ready please try again");
                return null;
            }
            SGFPMDeviceInfoParam Info = new SGFPMDeviceInfoParam();
            FPM.GetDeviceInfo(Info);
            byte[] Image = new byte[Info.ImageWidth * Info.ImageHeight];
            byte[] Template = new byte[400];
            if (FPM.GetImage(Image) != 0 || FPM.CreateTemplate(null, Image, Template) != 0)
            {
                MsgBox.Show_Hide("Please put your finger on scanner");
                return null;
            }
            var Fingers = cn.GetEmployeeFingerPrints(EmpCode, ref ErrFlag, ref ErrDesc);
            if ((Fingers == null || Fingers.Count == 0) && cn.GetIsNetworkAvailable_withapi(Globals.SiteURL))
                Fingers = cn.GetEmployeeFingerPrintsInOnline(EmpCode, ref ErrFlag, ref ErrDesc);
            bool Matched = false;
            foreach (byte[] Finger in Fingers ?? new System.Collections.Generic.List<byte[]>())
            {
                bool One = false;
                if (FPM.MatchTemplate(Finger, Template, SGFPMSecurityLevel.BELOW_NORMAL, ref One) == 0 && One) Matched = true;
            }
            return Matched;
        }

        // The session ends: back to the login screen.
        protected void BackToLogin(string Message)
        {
            MsgBox.Show_Hide(Message);
            foreach (Form frm in new System.Collections.Generic.List<Form>(Application.OpenForms.Cast<Form>()))
            {
                if (frm is FrmLoginOption login)
                {
                    login.timer2.Enabled = true;
                    login.Screen_Idle_flag = 0;
                    login.Show();
                    login.BringToFront();
                }
                else if (!(frm is MsgBox) && frm != this) frm.Close();
            }
            Close();
            KIOSK.CS.Common.StartOSKU();
        }
    }
}
