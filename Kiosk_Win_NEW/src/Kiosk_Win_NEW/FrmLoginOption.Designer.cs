namespace Kiosk_Win_NEW
{
    partial class FrmLoginOption
    {
        // The fields are declared in FrmLoginOption.cs.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblNetMode = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtUserID = new System.Windows.Forms.TextBox();
            this.panLoginBtn = new System.Windows.Forms.Panel();
            this.BtnLogin = new System.Windows.Forms.Button();
            this.lblPasTxt = new System.Windows.Forms.Label();
            this.lblOR = new System.Windows.Forms.Label();
            this.panBioBtn = new System.Windows.Forms.Panel();
            this.btnBiometric = new System.Windows.Forms.Button();
            this.LblPasBio = new System.Windows.Forms.Label();
            this.panlogin = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.chkpwd = new System.Windows.Forms.CheckBox();
            this.btnCredential = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.lblMsg = new System.Windows.Forms.Label();
            this.picBox1 = new System.Windows.Forms.PictureBox();
            this.BtnTry_Again = new System.Windows.Forms.Button();
            this.BtnBAReq = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblip = new System.Windows.Forms.Label();
            this.LblLastsinking = new System.Windows.Forms.Label();
            this.lblSyncTable = new System.Windows.Forms.Label();
            this.BtnSync = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(20, 20);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(120, 80);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.Controls.Add(this.pictureBox1);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(160, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(700, 50);
            this.label1.Text = "Crew Sign ON / Sign OFF Kiosk";
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.Controls.Add(this.label1);
            // 
            // panel5
            // 
            this.panel5.Location = new System.Drawing.Point(880, 20);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(120, 40);
            this.Controls.Add(this.panel5);
            // 
            // lblNetMode
            // 
            this.lblNetMode.Location = new System.Drawing.Point(0, 0);
            this.lblNetMode.Name = "lblNetMode";
            this.lblNetMode.Size = new System.Drawing.Size(120, 40);
            this.lblNetMode.Text = "";
            this.lblNetMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.panel5.Controls.Add(this.lblNetMode);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(40, 120);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(940, 470);
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panel1);
            // 
            // txtUserID
            // 
            this.txtUserID.Location = new System.Drawing.Point(60, 30);
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.Size = new System.Drawing.Size(360, 40);
            this.txtUserID.Text = "";
            this.txtUserID.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F);
            this.panel1.Controls.Add(this.txtUserID);
            // 
            // panLoginBtn
            // 
            this.panLoginBtn.Location = new System.Drawing.Point(60, 90);
            this.panLoginBtn.Name = "panLoginBtn";
            this.panLoginBtn.Size = new System.Drawing.Size(170, 70);
            this.panLoginBtn.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.panLoginBtn);
            // 
            // BtnLogin
            // 
            this.BtnLogin.Location = new System.Drawing.Point(5, 5);
            this.BtnLogin.Name = "BtnLogin";
            this.BtnLogin.Size = new System.Drawing.Size(160, 45);
            this.BtnLogin.Text = "Login";
            this.BtnLogin.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.panLoginBtn.Controls.Add(this.BtnLogin);
            // 
            // lblPasTxt
            // 
            this.lblPasTxt.Location = new System.Drawing.Point(5, 50);
            this.lblPasTxt.Name = "lblPasTxt";
            this.lblPasTxt.Size = new System.Drawing.Size(160, 18);
            this.lblPasTxt.Text = "ID and Password";
            this.lblPasTxt.ForeColor = System.Drawing.Color.Gray;
            this.panLoginBtn.Controls.Add(this.lblPasTxt);
            // 
            // lblOR
            // 
            this.lblOR.Location = new System.Drawing.Point(240, 110);
            this.lblOR.Name = "lblOR";
            this.lblOR.Size = new System.Drawing.Size(40, 30);
            this.lblOR.Text = "OR";
            this.lblOR.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.panel1.Controls.Add(this.lblOR);
            // 
            // panBioBtn
            // 
            this.panBioBtn.Location = new System.Drawing.Point(290, 90);
            this.panBioBtn.Name = "panBioBtn";
            this.panBioBtn.Size = new System.Drawing.Size(170, 70);
            this.panBioBtn.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.panBioBtn);
            // 
            // btnBiometric
            // 
            this.btnBiometric.Location = new System.Drawing.Point(5, 5);
            this.btnBiometric.Name = "btnBiometric";
            this.btnBiometric.Size = new System.Drawing.Size(160, 45);
            this.btnBiometric.Text = "Finger Print";
            this.btnBiometric.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.panBioBtn.Controls.Add(this.btnBiometric);
            // 
            // LblPasBio
            // 
            this.LblPasBio.Location = new System.Drawing.Point(5, 50);
            this.LblPasBio.Name = "LblPasBio";
            this.LblPasBio.Size = new System.Drawing.Size(160, 18);
            this.LblPasBio.Text = "Bio-metric";
            this.LblPasBio.ForeColor = System.Drawing.Color.Gray;
            this.panBioBtn.Controls.Add(this.LblPasBio);
            // 
            // panlogin
            // 
            this.panlogin.Location = new System.Drawing.Point(500, 20);
            this.panlogin.Name = "panlogin";
            this.panlogin.Size = new System.Drawing.Size(420, 200);
            this.panlogin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.panlogin);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 30);
            this.label3.Text = "Password";
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.panlogin.Controls.Add(this.label3);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(10, 45);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(390, 40);
            this.txtPassword.Text = "";
            this.txtPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F);
            this.txtPassword.PasswordChar = '•';
            this.panlogin.Controls.Add(this.txtPassword);
            // 
            // chkpwd
            // 
            this.chkpwd.Location = new System.Drawing.Point(10, 95);
            this.chkpwd.Name = "chkpwd";
            this.chkpwd.Size = new System.Drawing.Size(200, 30);
            this.chkpwd.Text = "Show password";
            this.panlogin.Controls.Add(this.chkpwd);
            // 
            // btnCredential
            // 
            this.btnCredential.Location = new System.Drawing.Point(10, 135);
            this.btnCredential.Name = "btnCredential";
            this.btnCredential.Size = new System.Drawing.Size(190, 50);
            this.btnCredential.Text = "Submit";
            this.btnCredential.BackColor = System.Drawing.Color.Green;
            this.btnCredential.ForeColor = System.Drawing.Color.White;
            this.btnCredential.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.panlogin.Controls.Add(this.btnCredential);
            // 
            // btnclose
            // 
            this.btnclose.Location = new System.Drawing.Point(210, 135);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(190, 50);
            this.btnclose.Text = "Close";
            this.btnclose.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.panlogin.Controls.Add(this.btnclose);
            // 
            // lblMsg
            // 
            this.lblMsg.Location = new System.Drawing.Point(60, 240);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(600, 40);
            this.lblMsg.Text = "";
            this.lblMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.panel1.Controls.Add(this.lblMsg);
            // 
            // picBox1
            // 
            this.picBox1.Location = new System.Drawing.Point(60, 290);
            this.picBox1.Name = "picBox1";
            this.picBox1.Size = new System.Drawing.Size(200, 160);
            this.picBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.panel1.Controls.Add(this.picBox1);
            // 
            // BtnTry_Again
            // 
            this.BtnTry_Again.Location = new System.Drawing.Point(300, 300);
            this.BtnTry_Again.Name = "BtnTry_Again";
            this.BtnTry_Again.Size = new System.Drawing.Size(180, 50);
            this.BtnTry_Again.Text = "Try Again";
            this.BtnTry_Again.Visible = false;
            this.panel1.Controls.Add(this.BtnTry_Again);
            // 
            // BtnBAReq
            // 
            this.BtnBAReq.Location = new System.Drawing.Point(500, 300);
            this.BtnBAReq.Name = "BtnBAReq";
            this.BtnBAReq.Size = new System.Drawing.Size(220, 50);
            this.BtnBAReq.Text = "Bypass Request";
            this.BtnBAReq.Visible = false;
            this.panel1.Controls.Add(this.BtnBAReq);
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(0, 620);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1024, 100);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Controls.Add(this.panel2);
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(10, 10);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(300, 25);
            this.lblVersion.Text = "";
            this.panel2.Controls.Add(this.lblVersion);
            // 
            // lblip
            // 
            this.lblip.Location = new System.Drawing.Point(10, 40);
            this.lblip.Name = "lblip";
            this.lblip.Size = new System.Drawing.Size(300, 25);
            this.lblip.Text = "";
            this.panel2.Controls.Add(this.lblip);
            // 
            // LblLastsinking
            // 
            this.LblLastsinking.Location = new System.Drawing.Point(320, 10);
            this.LblLastsinking.Name = "LblLastsinking";
            this.LblLastsinking.Size = new System.Drawing.Size(400, 25);
            this.LblLastsinking.Text = "";
            this.panel2.Controls.Add(this.LblLastsinking);
            // 
            // lblSyncTable
            // 
            this.lblSyncTable.Location = new System.Drawing.Point(320, 40);
            this.lblSyncTable.Name = "lblSyncTable";
            this.lblSyncTable.Size = new System.Drawing.Size(500, 25);
            this.lblSyncTable.Text = "";
            this.panel2.Controls.Add(this.lblSyncTable);
            // 
            // BtnSync
            // 
            this.BtnSync.Location = new System.Drawing.Point(880, 10);
            this.BtnSync.Name = "BtnSync";
            this.BtnSync.Size = new System.Drawing.Size(120, 50);
            this.BtnSync.Text = "Sync";
            this.panel2.Controls.Add(this.BtnSync);
            this.BtnLogin.Click += new System.EventHandler(this.BtnLogin_Click);
            this.BtnLogin.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtnLogin_MouseClick);
            this.btnBiometric.Click += new System.EventHandler(this.btnBiometric_Click);
            this.btnBiometric.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnBiometric_MouseClick);
            this.btnCredential.Click += new System.EventHandler(this.btnCredential_Click_1);
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            this.txtUserID.TextChanged += new System.EventHandler(this.txtUserID_TextChanged);
            this.txtUserID.Click += new System.EventHandler(this.txtUserID_Click);
            this.txtUserID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUserID_KeyPress);
            this.txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
            this.txtPassword.Click += new System.EventHandler(this.txtPassword_Click);
            this.chkpwd.CheckedChanged += new System.EventHandler(this.chkpwd_CheckedChanged);
            this.BtnTry_Again.Click += new System.EventHandler(this.BtnTry_Again_Click);
            this.BtnBAReq.Click += new System.EventHandler(this.BtnBAReq_Click);
            this.BtnSync.Click += new System.EventHandler(this.BtnSync_Click);
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            this.timer1.Interval = 1000;
            this.timer2.Interval = 1000;
            // 
            // FrmLoginOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1024, 720);
            this.KeyPreview = true;
            this.Name = "FrmLoginOption";
            this.Text = "Kiosk Login";
            this.Load += new System.EventHandler(this.FrmLoginOption_Load);
            this.Shown += new System.EventHandler(this.FrmLoginOption_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmLoginOption_KeyDown);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
