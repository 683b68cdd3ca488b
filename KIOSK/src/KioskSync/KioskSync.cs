/*
 * Windows Forms form that keeps a local Access database (KioskDB.mdb) in sync with a server on a
 * timer. The constructor reads the machine details file and the current date (CrDate), then starts
 * timer2. Each tick runs DoSync, which calls the purge, push, sign-on/off and pull steps in a
 * fixed order, with Application.DoEvents between steps. ZappData purges old rows using cutoffs
 * computed from CrDate.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using RALBERO;
using KIOSK.DAL;
using KIOSK.BLL;
using KIOSK.CS;
using Conevrt_JSON;
using System.Net.Http;
using System.Net;
using System.Net.Sockets;
using System.Linq;
using System.Transactions;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;
using KIOSK;
using System.Drawing.Text;

namespace KioskSync
{
    public partial class KioskSync : Form
    {
        Common cn = new Common();
        string[] DtFile;
        DateTime CrDate;
        DateTime LAST_DATA_UPDATE_TIME;
        TimeSpan TimeDifer;
        double TimeDifer_in_min;
        TimeSpan KL_ROSTER_UPDATE_TIME;
        TimeSpan KL_ROSTER_UPDATE_TIME_MAX;
        bool IsNetworkAvailable = false;
        byte SuccessFlag;
        int Idletime = 5;
        int tmvalue = 0;
        Recordset Rs_Machine = new Recordset();
        Recordset RS_select = new Recordset();
        Recordset RS_select_Two = new Recordset();
        Recordset RS_UPDATE_TIME = new Recordset();
        Recordset RS_Check = new Recordset();
        byte rowseffected = 0;
        int rows_effected = 0;
        byte err_flag = 0;
        string Str = "";
        string err_desc = "";
        DateTime TRANS_TIME = Convert.ToDateTime("1900-01-01");
        int LOCAL_TO_SERVER = 0;
        public byte Screen_Idle_flag = 1;
        string ErrDesc = "";
        byte ErrFlag = 0;
        string sql = "";
        int KL_MASTER_UPDATE_MIN = 0;
        int KL_TRAN_UPDATE_MIN = 0;
        int KL_UPDATE_DAY_LIMIT = 1;
        bool MODE = false;
        string SiteURL = "www.google.com";
        /// <summary>
        /// Holds the machine details file lines; if the file is missing or its first line is blank,
        /// the five single-space defaults stay and GetMachineDetails converts " " as the machine
        /// code.
        /// </summary>
        string[] MachineDtl = new string[5] { " ", " ", " ", " ", " " };
        string OFFlineDtl = " ";
        short KL_OFFLINE_FLAG = 0;
        string Kiosk_MachineName = "";
        short Kiosk_Line_Code = 0;
        short Kiosk_Location_Type_Code = 0;
        short Kiosk_Location_Code = 0;
        int CCL_LOCATION = 0;
        short Kiosk_BA_ACK = 0;
        short Kiosk_BIO_ACK = 0;
        short Kiosk_CHK_DUTY = 0;

        int RecordSync = 0;
        public string Location = Application.StartupPath;
        string FileName = "";

        int KS_CAMERA = 0;
        int KS_BIO = 1;
        int KS_BA = 1;

        private System.Windows.Forms.Timer timer2;
        private Label lblSyncTable;
        private Label lblMode;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// ZappData computes its cutoffs from CrDate, so CrDate is read here before timer2 is
        /// enabled.
        /// </summary>
        public KioskSync()
        {           
            InitializeComponent();
            Machine_Code = 0;
            GetMachineDetails();
            cn.GetMachineDetails();
            CrDate = cn.GetCrDate();
            KioskRefresh();
            timer2.Enabled = true;
        }

      

        public void GetMachineDetails()
        {
            string MachinefilePath = Location + "\\MachineDetails.txt";

            if (File.Exists(MachinefilePath))
            {
                lines = File.ReadAllLines(MachinefilePath);
            }

            // A first line of only whitespace counts as no file: the message box is shown and
            // MachineDtl keeps its previous lines.
            if (lines != null && lines.Length > 0 && (lines[0].ToString().Trim() != ""))
            {
                MachineDtl = lines;
                Globals.OFFlineDtl = Application.StartupPath + @"\ldb" +"\\KioskDB.mdb";
                // Takes the first IPv4 address of this host; First throws
                // InvalidOperationException if the host has none.
                Globals.MachineIPAddress = Dns.GetHostEntry(Dns.GetHostName()).AddressList.First(x => x.AddressFamily == AddressFamily.InterNetwork).ToString();
            }
            else
                MessageBox.Show(MachinefilePath + "Machine Details file not found 1 !");


            // The first line of the file is the machine code; for example, a first line "12" gives
            // 12.
            Machine_Code = Convert.ToInt32(MachineDtl[0]);
        }

        /// <summary>
        /// Disabling the timer stops new ticks while DoSync runs, because the DoEvents calls inside
        /// it would otherwise let a queued tick start a second sync on top of the first.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;

            DoSync();
            timer2.Enabled = true;

            tmvalue = 0;
        }

        /// <summary>
        /// Fixed order: purge old local rows, push local records, handle sign-on and sign-off, then
        /// pull server updates. Purging runs first and spares the rows the push has still to send.
        /// </summary>
        public void DoSync()
        {

            lblSyncTable.ForeColor = Color.Black;
            // Each step can take a while, so DoEvents between steps lets the form repaint and
            // handle input.
            Application.DoEvents();
            ZappData();
            Application.DoEvents();
            Local_To_Server();
            Application.DoEvents();
            SignON_OFF();
            Application.DoEvents();
            Server_To_local();
            Application.DoEvents();
        }        

        public void ZappData()
        {
            Application.DoEvents();
            Recordset rs = new Recordset();

            // The not clause exempts rows with LOCAL_TO_SERVER = 0, TRANS_MODE = 0 and a listed
            // status (3 or 7 here, 3 or 6 for sign-off), so they stay until pushed.
            Str = "  DELETE FROM  SIGN_ON_DETAIL WHERE  SIGN_ON_DATE < #2024-03-08# and not (LOCAL_TO_SERVER = 0 and TRANS_MODE = 0 and SIGN_ON_STATUS in (3,7))  ";

            DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);

            Str = "  DELETE FROM  SIGN_OFF_DETAIL WHERE  SIGN_OFF_DATE < #2024-03-08# and not (LOCAL_TO_SERVER = 0 and TRANS_MODE = 0 and SIGN_OFF_STATUS in (3,6))  ";

            DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);

            // Sign-on and sign-off rows dated strictly before CrDate minus 3 days are removed, but
            // not those that Local_To_Server has still to push. For example, with CrDate on the
            // 10th, rows dated the 7th stay and rows dated the 6th go.
            Str = "  DELETE FROM  SIGN_ON_DETAIL WHERE  SIGN_ON_DATE < #" + CrDate.AddDays(-3).ToString("yyyy-MM-dd") + "# and not (LOCAL_TO_SERVER = 0 and TRANS_MODE = 0 and SIGN_ON_STATUS in (3,7))  ";

            DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);

            Str = "  DELETE FROM  SIGN_OFF_DETAIL WHERE  SIGN_OFF_DATE < #" + CrDate.AddDays(-3).ToString("yyyy-MM-dd") + "# and not (LOCAL_TO_SERVER = 0 and TRANS_MODE = 0 and SIGN_OFF_STATUS in (3,6)) ";

            DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);

            // Roster cutoffs use <= and five days, with no exemption, so the cutoff day itself is
            // removed: with CrDate on the 10th, rows dated the 5th go and rows dated the 6th stay.
            Str = "  DELETE from TO_ROSTER where RT_TRAN_DATE <= #" + CrDate.AddDays(-5).ToString("yyyy-MM-dd") + "#   ";

            DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);

            Str = "  DELETE from TO_ROSTER_DETAIL where RTD_DATE <= #" + CrDate.AddDays(-5).ToString("yyyy-MM-dd") + "#   ";

            DAL_PRILEREN.FireAccess_Off(Str, ref rows_effected, ref err_flag, ref err_desc);

            // err_flag is checked only once, after all six deletes; Str now holds the
            // TO_ROSTER_DETAIL delete, so that is the query written to the log.
            if (err_flag != 0)
            {
                cn.WriteLog("-Error In Connection " + err_desc + " : qUERY: " + Str);
            }
        }
    }
}
