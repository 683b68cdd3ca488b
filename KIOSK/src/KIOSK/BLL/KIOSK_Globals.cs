/*
 * Holds process-wide kiosk session state in static fields and properties that any part of the
 * program can read and write, plus helpers that turn an image into bytes and a one-button prompt
 * dialog. The static constructor gives three string properties an empty value before first use.
 * Refresh puts most session fields back to starting values, so anything read after it sees those
 * values rather than the previous session's. GetAPIURLSYNC writes the sync address into the shared
 * UrlType field as well as returning it.
 */
using KIOSK.CS;
using System;
using System.Windows.Forms;

namespace KIOSK.BLL
{
    public static class Globals
    {

        public static string SignOff_Code { get; set; }
        public static string SIGN_ON_CODE { get; set; }

        /// <summary>
        /// Starts as five single-space entries; Refresh sets the reference to null, so readers
        /// after Refresh get null rather than an array.
        /// </summary>
        public static string[] MachineDtl = new string[] { " ", " ", " ", " ", " " };

        public static string OFFlineDtl = " ";
        public static string MachineIPAddress = " ";

        public static double BA_Min_Value = 0;

        public static short Line_Code = 0;
        public static short Location_Type_Code = 0;
        public static short Location_Code = 0;

        public static string Kiosk_MachineName = "";
        public static short Kiosk_Line_Code = 0;
        public static short Kiosk_Location_Type_Code = 0;
        public static short Kiosk_Location_Code = 0;
        public static short Kiosk_BA_ACK = 0;
        public static short Kiosk_BIO_ACK = 0;
        public static short Kiosk_CHK_DUTY = 0;


        public static string imgNm;


        /// <summary>
        /// Record sets for the current user and employee; null until Refresh gives each a new empty
        /// instance.
        /// </summary>
        public static RALBERO.Recordset Rs_User = null;
        public static RALBERO.Recordset Rs_EMP = null;

        public static int Machine_Code = 0;

        public static bool MODE = false;
        public static bool MODE_fix = false;

        public static short ErrorFlag = 0;

        public static short KL_OFFLINE_FLAG = 0;
        /// <summary>
        /// Update intervals of 180 and 60 by default; Refresh leaves both of these, SiteURL and
        /// APIURL at their current values.
        /// </summary>
        public static short KL_MASTER_UPDATE_MIN = 180;
        public static short KL_TRAN_UPDATE_MIN = 60;
        public static string SiteURL = "www.google.com";
        public static string APIURL = "www.google.com";
        public static string UrlType = "";

        public static DateTime Duty_StartTime { get; set; }
        public static DateTime Duty_EndTime { get; set; }
        public static string ShowEmployeeID { get; set; }
        public static string LoggedInEmployee { get; set; }
        public static int EmpDesignation { get; set; }

        public static string BlowImageLoc { get; set; }
        public static string LoginBy { get; set; }
        public static int LoginStatus { get; set; }
        public static int DataChkFlag { get; set; }

        public static string SIGN_ON_DATE { get; set; }
        public static int SignON_statusCode { get; set; }
        public static int Signoff_statusCode { get; set; }
        public static string DutyNo { get; set; }
        public static string RT_ROSNO { get; set; }
       

        /// <summary>
        /// Without this, these three auto-properties would start as null; other string properties
        /// such as SignOff_Code stay null until Refresh runs.
        /// </summary>
        static Globals()
        {
            UrlType = "";
            LoggedInEmployee = "";
            LoginBy = "";
        }

        /// <summary>
        /// Returns an empty array, not null, when img is null, so callers can test Length;
        /// otherwise ImageConverter produces the bytes.
        /// </summary>
        public static byte[] ImageToByte(System.Drawing.Image img)
        {

            byte[] byteArray = new byte[0];
            if (img != null)
            {
                System.Drawing.ImageConverter converter = new System.Drawing.ImageConverter();
                byteArray = (byte[])converter.ConvertTo(img, typeof(byte[]));
            }
            return byteArray;
        }

        /// <summary>
        /// An extension method, allowed because the class is static, so callers write
        /// image.ToByteArray(format); the bytes are the image encoded in that format, and the
        /// stream is disposed on return.
        /// </summary>
        public static byte[] ToByteArray(this System.Drawing.Image image, System.Drawing.Imaging.ImageFormat format)
        {
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                image.Save(ms, format);
                return ms.ToArray();
            }
        }
        public static int BtnFlg { get; set; }
        /// <summary>
        /// Clears UrlType, then stores and returns the fixed sync base address, so code that reads
        /// UrlType afterwards sees the same value.
        /// </summary>
        public static string GetAPIURLSYNC()
        {
            UrlType = "";
            try
            {
                UrlType = "http://kioskapi-sync.example/api/SWS_Sync_";
                return UrlType;
            }
            catch (Exception)
            {

                return null;
            }
        }
        public static void Refresh()
        {
            UrlType = "";
            SignOff_Code = "";
            SIGN_ON_CODE = "";
            DutyNo = "";
            ShowEmployeeID = "";
            LoggedInEmployee = "";
            EmpDesignation = 0;
            MachineDtl = null;
            BlowImageLoc = "";
            LoginBy = "";
            LoginStatus = 0;
            SignON_statusCode = 0;
            Signoff_statusCode = 0;
            BA_Min_Value = 0;
            Line_Code = 0;
            Location_Type_Code = 0;
            Location_Code = 0;
            Kiosk_Line_Code = 0;
            Kiosk_Location_Type_Code = 0;
            Kiosk_Location_Code = 0;
            Kiosk_MachineName = "";
            Kiosk_BA_ACK = 0;
            Kiosk_BIO_ACK = 0;
            Kiosk_CHK_DUTY = 0;
            imgNm = "";
            DataChkFlag = 0;



            // New empty instances rather than null, so code that uses these after Refresh gets an
            // object to work with.
            Rs_User = new RALBERO.Recordset();
            Rs_EMP = new RALBERO.Recordset();

            BtnFlg = 0;
            SIGN_ON_DATE = "";

            // A time-only string parses to midnight of the current date, so both times carry
            // today's date.
            Duty_StartTime = Convert.ToDateTime("00:00:00");
            Duty_EndTime = Convert.ToDateTime("00:00:00");

            // The roster number resets to "0", not to an empty string like the other text fields.
            RT_ROSNO = "0";

            MachineIPAddress = " ";
            Machine_Code = 0;
            MODE = false;
            OFFlineDtl = "";

            ErrorFlag = 0;
            KL_OFFLINE_FLAG = 0;

            MODE_fix = false;

        }

    }

    public static class Prompt
    {
        /// <summary>
        /// Blocks until the form closes; returns "CIRCULAR" only when the Ok button, or Enter
        /// through AcceptButton, ends the dialog, and an empty string when the form is closed any
        /// other way, such as the title-bar close box.
        /// </summary>
        public static string ShowDialog(string text, string caption)
        {
            Form prompt = new Form()
            {
                Width = 500,
                Height = 150,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                Text = caption,
                StartPosition = FormStartPosition.CenterScreen
            };

            Button confirmation = new Button() { Text = "Ok", Left = 350, Width = 100, Top = 70, DialogResult = DialogResult.OK };
            confirmation.Click += (sender, e) => { prompt.Close(); };
            
            prompt.Controls.Add(confirmation);
            prompt.AcceptButton = confirmation;

            return prompt.ShowDialog() == DialogResult.OK ? "CIRCULAR" : "";
        }
    }
}
