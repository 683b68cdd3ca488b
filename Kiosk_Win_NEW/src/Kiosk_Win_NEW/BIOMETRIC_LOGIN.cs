/*
 * Each Submit reads one finger from the first SecuGen device and builds a 400-byte template. It
 * stores the template in the chosen finger column for the typed employee number: as base64 text
 * through Fire on the server, then as raw bytes through a parameterised OleDb update on the
 * offline Access file. Every path returns null. After a registration the confirm box is cleared
 * for the next finger.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using KIOSK.BLL;
using RALBERO;

namespace Kiosk_Win_NEW
{
    // The staff screen reached from the login (designations 2 to 4): registers an employee's
    // fingers with the reader, on the server (base64 text) and in the offline store (bytes).
    public class BIOMETRIC_LOGIN : StepForm
    {
        /// <summary>
        /// Indexed by cmbStatus.SelectedIndex, so index 0 is the first finger. The order must match
        /// the finger names passed to Ask.
        /// </summary>
        static readonly string[] Columns = { "EMP_PER_FIRST_FING", "EMP_PER_SEC_FING", "EMP_PER_THIRED_FING", "EMP_PER_FOURTH_FING", "EMP_PER_FIFTH_FING" };

        public BIOMETRIC_LOGIN() : base("Finger Print Registration", false)
        {
            Ask("Employee No.", "First finger", "Second finger", "Third finger", "Fourth finger", "Fifth finger");
            chkConfirm.Text = "Finger on the scanner";
            FormClosed += (s, e) => BackToLogin("Logged out");
        }

        protected override string Values()
        {
            SecuGen.FDxSDKPro.Windows.SGFingerPrintManager FPM = new SecuGen.FDxSDKPro.Windows.SGFingerPrintManager();
            FPM.EnumerateDevice();
            SecuGen.FDxSDKPro.Windows.SGFPMDeviceInfoParam Info = new SecuGen.FDxSDKPro.Windows.SGFPMDeviceInfoParam();
            FPM.GetDeviceInfo(Info);
            // The image buffer holds one byte per pixel of the device's image size; the template
            // buffer is a fixed 400 bytes.
            byte[] Image = new byte[Info.ImageWidth * Info.ImageHeight], Template = new byte[400];
            // With no device, the image is never read. Any non-zero code from GetImage or
            // CreateTemplate counts as failure.
            if (FPM.NumberOfDevice == 0 || FPM.GetImage(Image) != 0 || FPM.CreateTemplate(null, Image, Template) != 0)
            {
                MsgBox.Show_Hide("Bio-metric device is not ready please try again");
                return null;
            }
            string Column = Columns[cmbStatus.SelectedIndex], EmpNo = txtValue.Text.Trim();
            // If the server update fails, the offline store is left unchanged.
            if (!Fire("update EMPLOYEEPERSONAL set " + Column + " = '" + Convert.ToBase64String(Template) + "' where EMP_PER_PELTATIA_CODE = '" + Q(EmpNo) + "'", true)) return null;
            using (var Con = new System.Data.OleDb.OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source='" + Globals.OFFlineDtl + "'"))
            {
                var Cmd = new System.Data.OleDb.OleDbCommand("update EMPLOYEEPERSONAL set " + Column + " = @finger where EMP_PER_PELTATIA_CODE = @emp", Con);
                // OleDb parameters are matched by position, so they must be added in the order of
                // their placeholders.
                Cmd.Parameters.AddWithValue("@finger", Template);
                Cmd.Parameters.AddWithValue("@emp", EmpNo);
                Con.Open();
                Cmd.ExecuteNonQuery();
            }
            // The message depends on rowEffected; the offline update's own count is not used.
            MsgBox.Show_Hide(rowEffected > 0 ? "Finger registered" : "Employee not found");
            chkConfirm.Checked = false;
            return null;
        }
    }
}
