/*
 * Shows a document in an embedded browser and records, for the logged-in employee and current
 * document, acknowledgement and assent in the DOCUMENT_ACKNOWLEDGE table. The constructor does one
 * of two things. If both DU_ACK and DU_ASS are "2", it writes a complete row at once through
 * OneTimeAss. Otherwise it calls checkBox1_CheckedChanged, which loads or creates the row and
 * decides which checkboxes show and whether the close button is available. Ticking a checkbox
 * updates the row and closes the form once both boxes are hidden, and every close then increments
 * and stores DA_SHOW_COUNT. Each statement goes to FireAccess_Off when Globals.MODE is false and
 * to Execute_SQL or Update_SQL otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RALBERO;
using KIOSK.CS;
using KIOSK.DAL;
using KIOSK.BLL;
using MessageBox = System.Windows.Forms.MessageBox;

namespace Kiosk_Win_NEW
{
    public partial class FrmCirAck : Form
    {
        /// <summary>
        /// ErrDesc, ErrFlag and rowEffected are filled by reference by every DAL_PRILEREN call.
        /// Each handler checks them right after its own call, so they reflect only the latest call.
        /// </summary>
        private string ErrDesc = "", operator_log;
        private byte ErrFlag = 0;
        private int rowEffected = 0;
        /// <summary>
        /// Set once in the constructor and written as DA_DATE in yyyy-MM-dd form by every insert.
        /// </summary>
        private DateTime CrDate;
        KIOSK.CS.Common cn = new KIOSK.CS.Common();
        /// <summary>
        /// Holds the show count read from the stored row. It stays 0 after a fresh insert or
        /// OneTimeAss, so the close handler then stores 1.
        /// </summary>
        int DA_SHOW_COUNT = 0;
        bool IsNetworkAvailable = false;
        MsgBox MsgBox = new MsgBox();
        public FrmCirAck()
        {
            InitializeComponent();

            
            // Manual placement at (370, 160) is the default. Location type 4 switches to
            // centering, which still applies because the form has not been shown yet.
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Location = new System.Drawing.Point(370, 160);
            this.BringToFront();

            if (KIOSK.BLL.Globals.Kiosk_Location_Type_Code == 4)
            {
                StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            }
            // Navigate to a URL.
            webBrowser1.Navigate(KIOSK.BLL.Globals.PDFPath);

            cn.make_user_log(out operator_log);
            CrDate = DateTime.Now;

            // With both flags "2", no tick is requested and the row is written with both flags at
            // once. Any other combination loads or creates the row and leaves the update to the
            // checkboxes.
            if (KIOSK.BLL.Globals.DU_ACK == "2" && KIOSK.BLL.Globals.DU_ASS == "2")
            {
                OneTimeAss();
            }
            else
                checkBox1_CheckedChanged(null, null);
        }

        /// <summary>
        /// Doubles each single quote so the value fits inside a quoted SQL literal, e.g. a'b
        /// becomes a''b. Convert.ToString turns null into an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Called directly from the constructor with null arguments. It sets checkbox visibility
        /// from DU_ACK and DU_ASS, reads this employee's row for the document, inserts the row if
        /// it is missing, and then lets the stored values override visibility.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
          {
            try
            {
                DA_SHOW_COUNT = 0;
                string Str = "";
                if(KIOSK.BLL.Globals.DU_ACK== "1")
                {
                    chkAck.Visible = true;
                    // Removing the control box while acknowledgement is pending drops the
                    // title-bar close button, so ticking the box is the way out.
                    ControlBox = false;}
                else
                {
                    chkAck.Visible =false ;
                }
                if (KIOSK.BLL.Globals.DU_ASS == "1")
                {
                    chkAss.Visible = true;
                }
                else chkAss.Visible = false;

                Recordset pRs = new Recordset();
                // DocumentID is concatenated unquoted and so is read as a number. Only the
                // employee code is quoted and escaped.
                Str = "  Select DA_ACK, DA_SHOW_COUNT From DOCUMENT_ACKNOWLEDGE where DA_EMPCODE = '" +  SqlText(KIOSK.BLL.Globals.LoggedInEmployee)   + "' and DA_DOCID = " +KIOSK.BLL.Globals.DocumentID ;
                IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                if (KIOSK.BLL.Globals.MODE == false)
                {
                    DAL_PRILEREN.FireAccess_Off(Str, ref pRs, ref ErrFlag, ref ErrDesc);
                }
                else
                {
                    DAL_PRILEREN.Execute_SQL(Str, ref pRs, ref ErrFlag, ref ErrDesc);
                }
                if (ErrFlag != 0)
                {
                    MessageBox.Show(ErrDesc);
                    return;
                }
                // When no row exists, one is inserted. The MODE false branch uses Access-style #
                // date delimiters and also sets LOCAL_TO_SERVER and TRANS_MODE to 0. Neither
                // insert sets DA_SHOW_COUNT or the flags.
                if (pRs.EOF == true)
                {
                    IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                    if (KIOSK.BLL.Globals.MODE == false)
                    {
                        Str = "  insert into DOCUMENT_ACKNOWLEDGE (DA_EMPCODE,DA_DOCID,DA_DATE,OPRLOG,LOCAL_TO_SERVER,TRANS_MODE) Values( '" + SqlText(KIOSK.BLL.Globals.LoggedInEmployee) + "'," + KIOSK.BLL.Globals.DocumentID + ",#" + CrDate.ToString("yyyy-MM-dd") + "#,'" + SqlText(operator_log) + "',0,0) ";
                        DAL_PRILEREN.FireAccess_Off(Str, ref rowEffected, ref ErrFlag, ref ErrDesc);
                    }
                    else
                    {
                        Str = "  insert into DOCUMENT_ACKNOWLEDGE (DA_EMPCODE,DA_DOCID,DA_DATE,OPRLOG) Values( '" + SqlText(KIOSK.BLL.Globals.LoggedInEmployee) + "'," + KIOSK.BLL.Globals.DocumentID + ",'" + CrDate.ToString("yyyy-MM-dd") + "','" + SqlText(operator_log) + "') ";
                        DAL_PRILEREN.Update_SQL(Str, ref rowEffected, ref ErrFlag, ref ErrDesc);
                    }
                         
                    if (ErrFlag != 0)
                    {
                   
                        MsgBox.Show_Hide(ErrDesc);
                        return;
                    }
                }
                // pRs still holds the original query result, so after an insert it is still at EOF
                // and this block is skipped, leaving DA_SHOW_COUNT at 0.
                if (pRs.EOF == false)
                {
                    DA_SHOW_COUNT = (int)pRs["DA_SHOW_COUNT"];
                    // An acknowledgement already stored hides chkAck and restores the close
                    // button.
                    if ((string)pRs["DA_ACK"] == "1")
                    {
                        chkAck.Visible = false;
                        ControlBox = true;

                    }
                        
                    // After more than six shows, assent is forced. A stored count of 7 hides
                    // chkAck, shows chkAss and removes the close button, overriding the earlier
                    // visibility choices; a count of 6 does not.
                    if (DA_SHOW_COUNT > 6)
                    {
                        chkAck.Visible = false;
                        chkAss.Visible = true;
                        ControlBox = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void chkAck_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only a tick acts; unticking does nothing.
                if (chkAck.Checked)
                {
                    string Str = "";
                    // While assent is still requested through chkAss, only DA_ACK is written.
                    // Otherwise DA_ASS is set to DU_ASS as well. Both values go into the SQL
                    // unquoted.
                    if (KIOSK.BLL.Globals.DU_ASS == "1")
                    {
                        Str = "  Update DOCUMENT_ACKNOWLEDGE set " + "DA_ACK = " + KIOSK.BLL.Globals.DU_ACK + " Where DA_EMPCODE = '" + SqlText(KIOSK.BLL.Globals.LoggedInEmployee) + "'   and DA_DOCID =" + KIOSK.BLL.Globals.DocumentID + "  ";
                    }
                    else
                    {
                        Str = "  Update DOCUMENT_ACKNOWLEDGE set " + "DA_ACK = " + KIOSK.BLL.Globals.DU_ACK + ",DA_ASS = " + KIOSK.BLL.Globals.DU_ASS + " Where DA_EMPCODE = '" + SqlText(KIOSK.BLL.Globals.LoggedInEmployee) + "'   and DA_DOCID =" + KIOSK.BLL.Globals.DocumentID + "  ";
                    }
                    IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                    if (KIOSK.BLL.Globals.MODE == false)
                    {
                        DAL_PRILEREN.FireAccess_Off(Str, ref rowEffected, ref ErrFlag, ref ErrDesc);
                    }
                    else
                    {
                        DAL_PRILEREN.Update_SQL(Str, ref rowEffected, ref ErrFlag, ref ErrDesc);
                    }
                    
                    if (ErrFlag != 0)
                    {
                        MsgBox.Show_Hide(ErrDesc);
                        return;
                    }
                    // A positive row count means the update matched the row. The box then turns
                    // green and hides, and DoEvents repaints before the check. The form closes
                    // once chkAss is also hidden, which runs FrmCirAck_FormClosing.
                    if (rowEffected > 0)
                    {
                        chkAck.ForeColor = Color.Green;
                        chkAck.Visible = false;
                        Application.DoEvents();
                        if (chkAck.Visible == false && chkAss.Visible == false)
                        {
                            this.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void chkAss_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkAss.Checked)
                {
                   // Assent writes DA_ASS and DA_ACK together, so it also records acknowledgement.
                   // On success both boxes hide and the form closes.
                   string  Str = "  Update DOCUMENT_ACKNOWLEDGE set " + "DA_ASS = " + KIOSK.BLL.Globals.DU_ASS + " ,  DA_ACK = " + KIOSK.BLL.Globals.DU_ACK + " Where DA_EMPCODE = '" + SqlText(KIOSK.BLL.Globals.LoggedInEmployee) + "'   and DA_DOCID =" + KIOSK.BLL.Globals.DocumentID + "  ";
                    IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
                    if (KIOSK.BLL.Globals.MODE == false)
                    {
                        DAL_PRILEREN.FireAccess_Off(Str, ref rowEffected, ref ErrFlag, ref ErrDesc);
                    }
                    else
                    {
                        DAL_PRILEREN.Update_SQL(Str, ref rowEffected, ref ErrFlag, ref ErrDesc);
                    }
                    if (ErrFlag != 0)
                    {
                        MsgBox.Show_Hide(ErrDesc);
                        return;
                    }
                    if (rowEffected > 0)
                    {
                        chkAck.ForeColor = Color.Green;
                        chkAss.ForeColor = Color.Green;
                        chkAck.Visible = false;
                        chkAss.Visible = false;
                        Application.DoEvents();
                        if (chkAck.Visible == false && chkAss.Visible == false)
                        {
                            this.Close();
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Hides both boxes, allows closing, and inserts a complete row with both flags and
        /// DA_SHOW_COUNT 1, without checking for an existing row. Errors are shown, but the form
        /// stays open.
        /// </summary>
        public void OneTimeAss()
        {
            chkAck.Visible = false;
            chkAss.Visible = false;
            ControlBox = true;
            IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
            if (KIOSK.BLL.Globals.MODE == false)
            {
                string Str = "  insert into DOCUMENT_ACKNOWLEDGE (DA_EMPCODE,DA_DOCID,DA_DATE,DA_ACK,DA_ASS , DA_SHOW_COUNT , OPRLOG,LOCAL_TO_SERVER,TRANS_MODE) Values( '" + SqlText(KIOSK.BLL.Globals.LoggedInEmployee) + "'," + KIOSK.BLL.Globals.DocumentID + ",#" + CrDate.ToString("yyyy-MM-dd") + "#," + KIOSK.BLL.Globals.DU_ACK + "," + KIOSK.BLL.Globals.DU_ASS + ",1,'" + SqlText(operator_log) + "',0,0) ";
                DAL_PRILEREN.FireAccess_Off(Str, ref rowEffected, ref ErrFlag, ref ErrDesc);
                if (ErrFlag != 0)
                {
                    MsgBox.Show_Hide(ErrDesc);
                }
            }
            else
            {
                string Str = "  insert into DOCUMENT_ACKNOWLEDGE (DA_EMPCODE,DA_DOCID,DA_DATE,DA_ACK,DA_ASS , DA_SHOW_COUNT , OPRLOG) Values( '" + SqlText(KIOSK.BLL.Globals.LoggedInEmployee) + "'," + KIOSK.BLL.Globals.DocumentID + ",'" + CrDate.ToString("yyyy-MM-dd") + "'," + KIOSK.BLL.Globals.DU_ACK + "," + KIOSK.BLL.Globals.DU_ASS + ",1,'" + SqlText(operator_log) + "') ";
                DAL_PRILEREN.Update_SQL(Str, ref rowEffected, ref ErrFlag, ref ErrDesc);
                if (ErrFlag != 0)
                {
                    MsgBox.Show_Hide(ErrDesc);
                }

            }


        }

        /// <summary>
        /// Runs on every close, including those started by the checkbox handlers. It adds one to
        /// the count and stores it, e.g. a loaded 3 is written as 4, and a fresh row gets 1. A
        /// failed write is reported but does not cancel the close.
        /// </summary>
        private void FrmCirAck_FormClosing(object sender, FormClosingEventArgs e)
        {
            DA_SHOW_COUNT = DA_SHOW_COUNT + 1;
            // update show count 
            string Str = "  Update DOCUMENT_ACKNOWLEDGE set " + "DA_SHOW_COUNT = " + DA_SHOW_COUNT.ToString() + " Where DA_EMPCODE = '" + SqlText(KIOSK.BLL.Globals.LoggedInEmployee) + "'   and DA_DOCID =" + KIOSK.BLL.Globals.DocumentID + "  ";
            IsNetworkAvailable = cn.GetIsNetworkAvailable_single(KIOSK.BLL.Globals.SiteURL);
            if (KIOSK.BLL.Globals.MODE == false)
            {
                DAL_PRILEREN.FireAccess_Off(Str, ref rowEffected, ref ErrFlag, ref ErrDesc);
            }
            else
            {
                DAL_PRILEREN.Update_SQL(Str, ref rowEffected, ref ErrFlag, ref ErrDesc);
            }
            if (ErrFlag != 0)
            {

                MessageBox.Show(ErrDesc);
            }

        }


    }
}
