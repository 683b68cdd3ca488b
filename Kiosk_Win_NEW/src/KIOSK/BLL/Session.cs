using System;
using System.Linq;
using System.Windows.Forms;
using KIOSK.CS;
using System.Data.SqlClient;
using RALBERO;
using KIOSK.DAL;
using System.Drawing;
using System.Net.Http;
using System.Configuration;
using System.IO;
using SecuGen.FDxSDKPro.Windows;

namespace KIOSK.BLL
{
    /// <summary>
    /// Session state shared by every form in the process. One user's values stay here until Refresh
    /// clears them.
    /// </summary>
    public static class Globals
    {
        /// <summary>
        /// Starts as five single-space entries, but Refresh sets it to null, so it must be
        /// reassigned before indexing after a Refresh.
        /// </summary>
        public static string[] MachineDtl ={ " ", " ", " ", " ", " " };  // storing machine Details
        public static string OFFlineDtl = " ";                          //storing offline details
        public static string MachineIPAddress = " ";                    //storing Machine ip
        public static double BA_Min_Value;                              // Storing promt lag time
        public static short Line_Code = 0;                              //storing current line code
        public static short Location_Type_Code = 0;                     //storing current Location type code
        public static short Location_Code = 0;                          //storing current Location code
        public static String Kiosk_MachineName = "";                    //storing Machine Name
        public static short Kiosk_Line_Code = 0;                        //storing Kiosk Line code
        public static short Kiosk_Location_Type_Code = 0;               //storing Kiosk Location Type Code
        public static short Kiosk_Location_Code = 0;                    //storing Kiosk Location code
        public static short Kiosk_BA_ACK = 0;                           // Setting Kiosk BA acknowledgment
        public static short Kiosk_BIO_ACK = 0;                          // Setting Kiosk biometric acknowledgment
        public static short Kiosk_CHK_DUTY = 0;                         // Setting Kiosk to check Duty timing 
        public static string PDFPath = "";                              // storing PDF path

        // storing DOcumet id
        public static string DocumentID = "";
        // storing logged in employee data acknowledgement
        public static string DU_ACK = "";
        // storing logged in employee data assignment
        public static string DU_ASS = "";
        // storing Show Content  
        public static string ShowContent = "";
        // storing getdocument type
        public static string DocumentType = "";
        // storing getdocument Caution Code
        public static string CauCode = "";
        // storing getdocument Caution Content
        public static string CauContent = "";
        // storing getdocument Caution Date
        public static string CauDate = "";
        // storing getdocument Caution ValidFrom
        public static string CauValidFrom = "";
        // storing getdocument Caution ValidTill
        public static string CauValidTill = "";
        // storing getdocument Caution Location
        public static string CauLocation = "";
        // storing getdocument Caution 
        public static string CauFromLoc = "";
        // storing getdocument Caution 
        public static string CauToLoc = "";
        // storing getdocument Caution type
        public static string CauType = "";
        // storing getdocument SrNo
        public static string SrNo = "";
        // storing getdocument Remarks
        public static string Remarks = "";
        // storing Drive Type Code
        public static string DRIVE_TYPE_CODE = "";
        // storing Drive Applicability
        public static string DRIVE_APPLICABILITY = "";
        // storing Drive Line
        public static string DRIVE_LINE = "";
        // storing Line Def
        public static string LineDef = "";
        // storing RTD TripNo
        public static string RTD_TRIPNO;
        // storing RTD TripType
        public static string RTD_TRIP_TYPE;
        // storing RTD Flag
        public static string RTD_FLAG;
        // storing RTD DutyNo
        public static string RTD_DUTYNO;
        // storing RTD Date
        public static string RTD_DATE;
        // storing UploadFlag
        public static string UploadFlag;
        // storing Replace Image Name
        public static string imgNm;

        // storing SignOff Code
        public static string SignOff_Code { get; set; }
        // storing Sign on Code
        public static string SIGN_ON_CODE { get; set; }

        // storing DutyNo
        public static string DutyNo { get; set; }
        // storing RosterNo
        public static string RT_ROSNO { get; set; }

        // storing Sign On date
        public static string SIGN_ON_DATE { get; set; }

        // storing Duty StartTime
        public static DateTime Duty_StartTime { get; set; }

        // storing Duty EndTime
        public static DateTime Duty_EndTime { get; set; }

        // storing EmpID of LoggedIn user
        public static string ShowEmployeeID { get; set; }

        // storing Location Name from which User has logged in
        public static string KioskLocationName { get; set; }

        // storing LoggedIn Employee's ID
        public static string LoggedInEmployee { get; set; } = "";
        // storing LoggedIn Employee's Deg
        public static int EmpDesignation { get; set; }
        // storing LoggedIn Employee's Image Location
        public static string BlowImageLoc { get; set; }
        // storing Login type
        public static string LoginBy { get; set; } = "";

        // checking Login Status, 1-> failed Signin, 2-> Successful Sign In
        public static int LoginStatus { get; set; }

        // checking data changed in tab 1
        public static int DataChkFlag { get; set; }

        // checking Signon status code i.e success or not
        public static int SignON_statusCode { get; set; }

        // checking Signoff status code i.e success or not
        public static int Signoff_statusCode { get; set; }


        /// <summary>
        /// Null until the first Refresh. Refresh replaces both with new instances, so references
        /// taken earlier still point at the old ones.
        /// </summary>
        public static RALBERO.Recordset Rs_User;
        public static RALBERO.Recordset Rs_EMP;

        // chking Print Button or PDF
        public static int BtnFlg { get; set; }

        public static string Sess_nextdate = "";
        public static string Sess_weekday = "";
        public static string Sess_weekday2 = "";
        public static string Sess_weekday3 = "";
        public static string Sess_weekday4 = "";
        public static string Sess_weekday5 = "";
        public static int Machine_Code = 0;
        public static long SIGN_ON_ID = 0;
        public static long SIGN_OFF_ID = 0;
        public static bool MODE = false;
        public static short ErrorFlag = 0;
        public static short KL_OFFLINE_FLAG = 0;
        public static bool MODE_fix = false;
        public static short PhotoTypeFlag = 0;

        /// <summary>
        /// Refresh leaves these two values and the two URLs below unchanged. The three KL_ fields
        /// in between are set back to 0.
        /// </summary>
        public static short KL_MASTER_UPDATE_MIN = 180;
        public static short KL_TRAN_UPDATE_MIN = 60;

        public static short KL_SIGNOFF_CHEK_INDUTY = 0;
        public static short KL_DUTYTIME_MARGIN_IN_MIN = 0;
        public static short KL_DUTYTIME_MARGIN_OUT_MIN = 0;

        public static string SiteURL = ConfigurationManager.AppSettings["SiteURL"] ?? "www.google.com";
        public static string APIURL = ConfigurationManager.AppSettings["APIURL"] ?? "www.google.com";

        /// <summary>
        /// Shared by Refresh and GetAPIURLSYNC, and holds only the last value set.
        /// </summary>
        static string UrlType = "";

        /// <summary>
        /// A null image gives an empty array, never null, so callers can test Length instead of
        /// null.
        /// </summary>
        public static byte[] ImageToByte(Image img)
        {
            byte[] byteArray = new byte[0];
            if (img != null)
            {
                ImageConverter converter = new ImageConverter();
                byteArray = (byte[])converter.ConvertTo(img, typeof(byte[]));
            }
            return (byteArray);
        }
        /// <summary>
        /// Extension method, so calling it on a null image reaches Save and throws
        /// NullReferenceException. The bytes are copied out before the stream is disposed.
        /// </summary>
        public static byte[] ToByteArray(this Image image, System.Drawing.Imaging.ImageFormat format)
         {
             using (var ms = new MemoryStream())
             {
                 image.Save(ms, format);
                 return ms.ToArray();
             }
         }

        /// <summary>
        /// Clears the signed-in user's state between sessions. Not every value returns to its
        /// initializer: MachineDtl becomes null, OFFlineDtl becomes "" instead of " ", and RT_ROSNO
        /// becomes "0". Fields with no initializer, such as the RTD_ values, UploadFlag, imgNm and
        /// most string properties, stay null until this first runs.
        /// </summary>
        public static void Refresh()
        {
            UrlType = "";

            SignOff_Code = ""; SIGN_ON_CODE = ""; DutyNo = "";

            ShowEmployeeID = ""; LoggedInEmployee = ""; EmpDesignation = 0;
            MachineDtl = null; BlowImageLoc = ""; LoginBy = "";
            LoginStatus = 0; KioskLocationName = "";
            SignON_statusCode = 0; Signoff_statusCode = 0;
            BA_Min_Value = 0; Line_Code = 0; Location_Type_Code = 0;
            Location_Code = 0; Kiosk_Line_Code = 0;
            Kiosk_Location_Type_Code = 0; Kiosk_Location_Code = 0;
            Kiosk_MachineName = ""; Kiosk_BA_ACK = 0;
            Kiosk_BIO_ACK = 0; Kiosk_CHK_DUTY = 0; PDFPath = ""; DocumentID = "";
            DU_ACK = ""; DU_ASS = ""; ShowContent = ""; CauCode = "";
            CauContent = ""; CauDate = ""; CauValidFrom = ""; CauValidTill = "";
            CauLocation = ""; CauFromLoc = ""; CauToLoc = ""; LineDef = "";
            DocumentType = ""; CauType = ""; SrNo = ""; MachineIPAddress = " ";
            DRIVE_TYPE_CODE = ""; DRIVE_APPLICABILITY = ""; DRIVE_LINE = "";
            Remarks = ""; RTD_TRIPNO = ""; RTD_TRIP_TYPE = ""; RTD_FLAG = "";
            RTD_DUTYNO = ""; RTD_DATE = ""; UploadFlag = ""; imgNm = "";
            DataChkFlag = 0; Rs_User = new RALBERO.Recordset();
            Rs_EMP = new RALBERO.Recordset();
            BtnFlg = 0;

            SIGN_ON_DATE = "";
            // A time-only string parses to the current date at midnight, so both times hold 00:00
            // of the day Refresh ran, not DateTime.MinValue.
            Duty_StartTime = Convert.ToDateTime("00:00:00");
            Duty_EndTime = Convert.ToDateTime("00:00:00");
            RT_ROSNO = "0";
            Sess_nextdate = "";
            Sess_weekday = "";
            Sess_weekday2 = "";
            Sess_weekday3 = "";
            Sess_weekday4 = "";
            Sess_weekday5 = "";
            Machine_Code = 0;
            SIGN_ON_ID = 0;
            SIGN_OFF_ID = 0;
            MODE = false;
            OFFlineDtl = "";
            ErrorFlag = 0;
            KL_OFFLINE_FLAG = 0;
            MODE_fix = false;
            PhotoTypeFlag = 0;
            KL_DUTYTIME_MARGIN_IN_MIN = 0;
            KL_DUTYTIME_MARGIN_OUT_MIN = 0;

            KL_SIGNOFF_CHEK_INDUTY = 0;
        }

        // Get sync API URL
        public static string GetAPIURLSYNC()
        {
            UrlType = "";

            try
            {
                // The prefix ends in an underscore, so callers append the endpoint name directly.
                UrlType = ConfigurationManager.AppSettings["APIURLSYNC"] ?? "http://cms-kioskapi_sync.example/api/SWS_Sync_";

                return UrlType;
            }
            catch (Exception)
            {
                return null;
            }
        }

    }

    // ShowDialog For Circular button
    public static class Prompt
    {
        /// <summary>
        /// Returns "CIRCULAR" when OK is chosen, by click or Enter, and an empty string when the
        /// window is closed any other way, such as its close box.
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
            // The button spans 350 to 450 pixels from the left, inside the 500-wide window. Its
            // DialogResult is what makes ShowDialog return OK.
            Button OkButton = new Button() { Text = "Ok", Left = 350, Width = 100, Top = 70, DialogResult = DialogResult.OK };
            OkButton.Click += (sender, e) => { prompt.Close(); };
            Label textLabel = new Label() { Left = 50, Top = 20, Width = 400, Text = text };
            prompt.Controls.Add(textLabel);
            prompt.Controls.Add(OkButton);
            // Pressing Enter activates OK.
            prompt.AcceptButton = OkButton;
            return prompt.ShowDialog() == DialogResult.OK ? "CIRCULAR" : "";
        }
    }

}
