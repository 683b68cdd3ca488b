namespace Kiosk_Win_NEW
{
    partial class Home
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Home));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnclose = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblNetMode = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.EmpPic = new System.Windows.Forms.PictureBox();
            this.lblCodeName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.TxtDate = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.BtnTrain = new System.Windows.Forms.Button();
            this.chkTrain = new System.Windows.Forms.CheckBox();
            this.btnSignComp = new System.Windows.Forms.Button();
            this.chkSignComp = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.BtnBioM = new System.Windows.Forms.Button();
            this.chkBioM = new System.Windows.Forms.CheckBox();
            this.chkBA = new System.Windows.Forms.CheckBox();
            this.chkCir = new System.Windows.Forms.CheckBox();
            this.chkCau = new System.Windows.Forms.CheckBox();
            this.chkSaftyEvnt = new System.Windows.Forms.CheckBox();
            this.chkDaily = new System.Windows.Forms.CheckBox();
            this.BtnTetra = new System.Windows.Forms.Button();
            this.chkKitBag = new System.Windows.Forms.CheckBox();
            this.BtnMobPou = new System.Windows.Forms.Button();
            this.chkMobiePou = new System.Windows.Forms.CheckBox();
            this.BtnKitBag = new System.Windows.Forms.Button();
            this.chkTetra = new System.Windows.Forms.CheckBox();
            this.BtnDailyObs = new System.Windows.Forms.Button();
            this.BtnSafty = new System.Windows.Forms.Button();
            this.BtnCau = new System.Windows.Forms.Button();
            this.BtnCir = new System.Windows.Forms.Button();
            this.BtnBA = new System.Windows.Forms.Button();
            this.lblEmpOtherDetail = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EmpPic)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1733, 970);
            this.panel1.TabIndex = 12;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Transparent;
            this.panel5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel5.BackgroundImage")));
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel5.Controls.Add(this.btnclose);
            this.panel5.Controls.Add(this.panel2);
            this.panel5.Location = new System.Drawing.Point(403, 155);
            this.panel5.Margin = new System.Windows.Forms.Padding(4);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1277, 971);
            this.panel5.TabIndex = 57;
            // 
            // btnclose
            // 
            this.btnclose.AutoSize = true;
            this.btnclose.BackColor = System.Drawing.Color.Transparent;
            this.btnclose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnclose.BackgroundImage")));
            this.btnclose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnclose.FlatAppearance.BorderSize = 0;
            this.btnclose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnclose.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Bold);
            this.btnclose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnclose.Location = new System.Drawing.Point(1192, 6);
            this.btnclose.Margin = new System.Windows.Forms.Padding(4);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(49, 39);
            this.btnclose.TabIndex = 54;
            this.btnclose.UseVisualStyleBackColor = false;
            this.btnclose.Visible = false;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Location = new System.Drawing.Point(19, 50);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1227, 910);
            this.panel2.TabIndex = 27;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.lblEmpOtherDetail);
            this.panel4.Controls.Add(this.lblNetMode);
            this.panel4.Controls.Add(this.button1);
            this.panel4.Controls.Add(this.button3);
            this.panel4.Controls.Add(this.EmpPic);
            this.panel4.Controls.Add(this.lblCodeName);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.TxtDate);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(400, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1333, 153);
            this.panel4.TabIndex = 56;
            this.panel4.Paint += new System.Windows.Forms.PaintEventHandler(this.panel4_Paint);
            // 
            // lblNetMode
            // 
            this.lblNetMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.lblNetMode.ForeColor = System.Drawing.Color.Red;
            this.lblNetMode.Location = new System.Drawing.Point(523, 106);
            this.lblNetMode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNetMode.Name = "lblNetMode";
            this.lblNetMode.Size = new System.Drawing.Size(214, 37);
            this.lblNetMode.TabIndex = 65;
            this.lblNetMode.Text = "ONLINE ";
            this.lblNetMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNetMode.Visible = false;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Red;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.button1.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.button1.Location = new System.Drawing.Point(32, 98);
            this.button1.Margin = new System.Windows.Forms.Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(192, 38);
            this.button1.TabIndex = 58;
            this.button1.Text = "Logout";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click_3);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.White;
            this.button3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button3.BackgroundImage")));
            this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.ForeColor = System.Drawing.Color.White;
            this.button3.Location = new System.Drawing.Point(612, 47);
            this.button3.Margin = new System.Windows.Forms.Padding(4);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 39);
            this.button3.TabIndex = 62;
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // EmpPic
            // 
            this.EmpPic.BackColor = System.Drawing.Color.White;
            this.EmpPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.EmpPic.Location = new System.Drawing.Point(1165, 32);
            this.EmpPic.Margin = new System.Windows.Forms.Padding(4);
            this.EmpPic.Name = "EmpPic";
            this.EmpPic.Size = new System.Drawing.Size(112, 87);
            this.EmpPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.EmpPic.TabIndex = 14;
            this.EmpPic.TabStop = false;
            // 
            // lblCodeName
            // 
            this.lblCodeName.AutoSize = true;
            this.lblCodeName.BackColor = System.Drawing.Color.White;
            this.lblCodeName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblCodeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCodeName.ForeColor = System.Drawing.Color.Gray;
            this.lblCodeName.Location = new System.Drawing.Point(717, 57);
            this.lblCodeName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCodeName.MaximumSize = new System.Drawing.Size(560, 0);
            this.lblCodeName.Name = "lblCodeName";
            this.lblCodeName.Size = new System.Drawing.Size(0, 29);
            this.lblCodeName.TabIndex = 13;
            this.lblCodeName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("Verdana", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(79)))), ((int)(((byte)(160)))));
            this.label1.Location = new System.Drawing.Point(23, 47);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(215, 55);
            this.label1.TabIndex = 11;
            this.label1.Text = "Sign ON";
            // 
            // TxtDate
            // 
            this.TxtDate.AutoSize = true;
            this.TxtDate.BackColor = System.Drawing.Color.White;
            this.TxtDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtDate.ForeColor = System.Drawing.Color.Gray;
            this.TxtDate.Location = new System.Drawing.Point(246, 61);
            this.TxtDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TxtDate.Name = "TxtDate";
            this.TxtDate.Size = new System.Drawing.Size(0, 31);
            this.TxtDate.TabIndex = 12;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(79)))), ((int)(((byte)(160)))));
            this.panel3.Controls.Add(this.BtnTrain);
            this.panel3.Controls.Add(this.chkTrain);
            this.panel3.Controls.Add(this.btnSignComp);
            this.panel3.Controls.Add(this.chkSignComp);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.pictureBox1);
            this.panel3.Controls.Add(this.BtnBioM);
            this.panel3.Controls.Add(this.chkBioM);
            this.panel3.Controls.Add(this.chkBA);
            this.panel3.Controls.Add(this.chkCir);
            this.panel3.Controls.Add(this.chkCau);
            this.panel3.Controls.Add(this.chkSaftyEvnt);
            this.panel3.Controls.Add(this.chkDaily);
            this.panel3.Controls.Add(this.BtnTetra);
            this.panel3.Controls.Add(this.chkKitBag);
            this.panel3.Controls.Add(this.BtnMobPou);
            this.panel3.Controls.Add(this.chkMobiePou);
            this.panel3.Controls.Add(this.BtnKitBag);
            this.panel3.Controls.Add(this.chkTetra);
            this.panel3.Controls.Add(this.BtnDailyObs);
            this.panel3.Controls.Add(this.BtnSafty);
            this.panel3.Controls.Add(this.BtnCau);
            this.panel3.Controls.Add(this.BtnCir);
            this.panel3.Controls.Add(this.BtnBA);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.ForeColor = System.Drawing.Color.Black;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(400, 970);
            this.panel3.TabIndex = 55;
            // 
            // BtnTrain
            // 
            this.BtnTrain.AutoSize = true;
            this.BtnTrain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BtnTrain.BackColor = System.Drawing.Color.Transparent;
            this.BtnTrain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BtnTrain.Cursor = System.Windows.Forms.Cursors.No;
            this.BtnTrain.FlatAppearance.BorderSize = 0;
            this.BtnTrain.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.BtnTrain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnTrain.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnTrain.ForeColor = System.Drawing.Color.White;
            this.BtnTrain.Location = new System.Drawing.Point(40, 288);
            this.BtnTrain.Margin = new System.Windows.Forms.Padding(4);
            this.BtnTrain.Name = "BtnTrain";
            this.BtnTrain.Size = new System.Drawing.Size(318, 39);
            this.BtnTrain.TabIndex = 52;
            this.BtnTrain.Text = "Scheduled Duty/Trips";
            this.BtnTrain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnTrain.UseMnemonic = false;
            this.BtnTrain.UseVisualStyleBackColor = false;
            this.BtnTrain.Click += new System.EventHandler(this.rdBtnTrain_CheckedChanged);
            // 
            // chkTrain
            // 
            this.chkTrain.BackColor = System.Drawing.Color.Transparent;
            this.chkTrain.Enabled = false;
            this.chkTrain.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTrain.Location = new System.Drawing.Point(19, 295);
            this.chkTrain.Margin = new System.Windows.Forms.Padding(4);
            this.chkTrain.Name = "chkTrain";
            this.chkTrain.Size = new System.Drawing.Size(21, 37);
            this.chkTrain.TabIndex = 40;
            this.chkTrain.UseVisualStyleBackColor = false;
            // 
            // btnSignComp
            // 
            this.btnSignComp.AutoSize = true;
            this.btnSignComp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSignComp.BackColor = System.Drawing.Color.Transparent;
            this.btnSignComp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSignComp.Cursor = System.Windows.Forms.Cursors.No;
            this.btnSignComp.FlatAppearance.BorderSize = 0;
            this.btnSignComp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.btnSignComp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSignComp.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSignComp.ForeColor = System.Drawing.Color.White;
            this.btnSignComp.Location = new System.Drawing.Point(40, 841);
            this.btnSignComp.Margin = new System.Windows.Forms.Padding(4);
            this.btnSignComp.Name = "btnSignComp";
            this.btnSignComp.Size = new System.Drawing.Size(293, 39);
            this.btnSignComp.TabIndex = 57;
            this.btnSignComp.Text = "Submit Sign ON Req";
            this.btnSignComp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSignComp.UseVisualStyleBackColor = false;
            this.btnSignComp.Click += new System.EventHandler(this.btnSignComp_Click);
            // 
            // chkSignComp
            // 
            this.chkSignComp.BackColor = System.Drawing.Color.Transparent;
            this.chkSignComp.Enabled = false;
            this.chkSignComp.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSignComp.Location = new System.Drawing.Point(19, 849);
            this.chkSignComp.Margin = new System.Windows.Forms.Padding(4);
            this.chkSignComp.Name = "chkSignComp";
            this.chkSignComp.Size = new System.Drawing.Size(21, 37);
            this.chkSignComp.TabIndex = 56;
            this.chkSignComp.UseVisualStyleBackColor = false;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(3, 150);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(396, 2);
            this.label2.TabIndex = 55;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(47, 36);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(308, 86);
            this.pictureBox1.TabIndex = 54;
            this.pictureBox1.TabStop = false;
            // 
            // BtnBioM
            // 
            this.BtnBioM.AutoSize = true;
            this.BtnBioM.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BtnBioM.BackColor = System.Drawing.Color.Transparent;
            this.BtnBioM.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BtnBioM.Cursor = System.Windows.Forms.Cursors.No;
            this.BtnBioM.FlatAppearance.BorderSize = 0;
            this.BtnBioM.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.BtnBioM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnBioM.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnBioM.ForeColor = System.Drawing.Color.White;
            this.BtnBioM.Location = new System.Drawing.Point(40, 220);
            this.BtnBioM.Margin = new System.Windows.Forms.Padding(4);
            this.BtnBioM.Name = "BtnBioM";
            this.BtnBioM.Size = new System.Drawing.Size(250, 39);
            this.BtnBioM.TabIndex = 42;
            this.BtnBioM.Text = "Bio Metric Result";
            this.BtnBioM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnBioM.UseVisualStyleBackColor = false;
            this.BtnBioM.Click += new System.EventHandler(this.button1_Click);
            // 
            // chkBioM
            // 
            this.chkBioM.BackColor = System.Drawing.Color.Transparent;
            this.chkBioM.Enabled = false;
            this.chkBioM.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBioM.Location = new System.Drawing.Point(19, 225);
            this.chkBioM.Margin = new System.Windows.Forms.Padding(4);
            this.chkBioM.Name = "chkBioM";
            this.chkBioM.Size = new System.Drawing.Size(21, 37);
            this.chkBioM.TabIndex = 30;
            this.chkBioM.UseVisualStyleBackColor = false;
            // 
            // chkBA
            // 
            this.chkBA.BackColor = System.Drawing.Color.Transparent;
            this.chkBA.Enabled = false;
            this.chkBA.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBA.Location = new System.Drawing.Point(19, 167);
            this.chkBA.Margin = new System.Windows.Forms.Padding(4);
            this.chkBA.Name = "chkBA";
            this.chkBA.Size = new System.Drawing.Size(21, 37);
            this.chkBA.TabIndex = 31;
            this.chkBA.UseVisualStyleBackColor = false;
            // 
            // chkCir
            // 
            this.chkCir.BackColor = System.Drawing.Color.Transparent;
            this.chkCir.Enabled = false;
            this.chkCir.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCir.Location = new System.Drawing.Point(19, 364);
            this.chkCir.Margin = new System.Windows.Forms.Padding(4);
            this.chkCir.Name = "chkCir";
            this.chkCir.Size = new System.Drawing.Size(21, 37);
            this.chkCir.TabIndex = 32;
            this.chkCir.UseVisualStyleBackColor = false;
            // 
            // chkCau
            // 
            this.chkCau.BackColor = System.Drawing.Color.Transparent;
            this.chkCau.Enabled = false;
            this.chkCau.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCau.Location = new System.Drawing.Point(19, 433);
            this.chkCau.Margin = new System.Windows.Forms.Padding(4);
            this.chkCau.Name = "chkCau";
            this.chkCau.Size = new System.Drawing.Size(21, 37);
            this.chkCau.TabIndex = 33;
            this.chkCau.UseVisualStyleBackColor = false;
            // 
            // chkSaftyEvnt
            // 
            this.chkSaftyEvnt.BackColor = System.Drawing.Color.Transparent;
            this.chkSaftyEvnt.Enabled = false;
            this.chkSaftyEvnt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSaftyEvnt.Location = new System.Drawing.Point(19, 505);
            this.chkSaftyEvnt.Margin = new System.Windows.Forms.Padding(4);
            this.chkSaftyEvnt.Name = "chkSaftyEvnt";
            this.chkSaftyEvnt.Size = new System.Drawing.Size(21, 37);
            this.chkSaftyEvnt.TabIndex = 34;
            this.chkSaftyEvnt.UseVisualStyleBackColor = false;
            // 
            // chkDaily
            // 
            this.chkDaily.BackColor = System.Drawing.Color.Transparent;
            this.chkDaily.Enabled = false;
            this.chkDaily.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDaily.Location = new System.Drawing.Point(19, 574);
            this.chkDaily.Margin = new System.Windows.Forms.Padding(4);
            this.chkDaily.Name = "chkDaily";
            this.chkDaily.Size = new System.Drawing.Size(21, 37);
            this.chkDaily.TabIndex = 35;
            this.chkDaily.UseVisualStyleBackColor = false;
            // 
            // BtnTetra
            // 
            this.BtnTetra.AutoSize = true;
            this.BtnTetra.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BtnTetra.BackColor = System.Drawing.Color.Transparent;
            this.BtnTetra.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BtnTetra.Cursor = System.Windows.Forms.Cursors.No;
            this.BtnTetra.FlatAppearance.BorderSize = 0;
            this.BtnTetra.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.BtnTetra.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnTetra.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnTetra.ForeColor = System.Drawing.Color.White;
            this.BtnTetra.Location = new System.Drawing.Point(40, 775);
            this.BtnTetra.Margin = new System.Windows.Forms.Padding(4);
            this.BtnTetra.Name = "BtnTetra";
            this.BtnTetra.Size = new System.Drawing.Size(266, 39);
            this.BtnTetra.TabIndex = 50;
            this.BtnTetra.Text = "Item Issued to TO";
            this.BtnTetra.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnTetra.UseVisualStyleBackColor = false;
            this.BtnTetra.Click += new System.EventHandler(this.radioButton9_CheckedChanged);
            // 
            // chkKitBag
            // 
            this.chkKitBag.BackColor = System.Drawing.Color.Transparent;
            this.chkKitBag.Enabled = false;
            this.chkKitBag.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkKitBag.Location = new System.Drawing.Point(19, 642);
            this.chkKitBag.Margin = new System.Windows.Forms.Padding(4);
            this.chkKitBag.Name = "chkKitBag";
            this.chkKitBag.Size = new System.Drawing.Size(21, 37);
            this.chkKitBag.TabIndex = 36;
            this.chkKitBag.UseVisualStyleBackColor = false;
            // 
            // BtnMobPou
            // 
            this.BtnMobPou.AutoSize = true;
            this.BtnMobPou.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BtnMobPou.BackColor = System.Drawing.Color.Transparent;
            this.BtnMobPou.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BtnMobPou.Cursor = System.Windows.Forms.Cursors.No;
            this.BtnMobPou.FlatAppearance.BorderSize = 0;
            this.BtnMobPou.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.BtnMobPou.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnMobPou.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnMobPou.ForeColor = System.Drawing.Color.White;
            this.BtnMobPou.Location = new System.Drawing.Point(40, 708);
            this.BtnMobPou.Margin = new System.Windows.Forms.Padding(4);
            this.BtnMobPou.Name = "BtnMobPou";
            this.BtnMobPou.Size = new System.Drawing.Size(273, 39);
            this.BtnMobPou.TabIndex = 49;
            this.BtnMobPou.Text = "Mobile Declaration";
            this.BtnMobPou.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnMobPou.UseVisualStyleBackColor = false;
            this.BtnMobPou.Click += new System.EventHandler(this.rdBtnMobilePouch_CheckedChanged);
            // 
            // chkMobiePou
            // 
            this.chkMobiePou.BackColor = System.Drawing.Color.Transparent;
            this.chkMobiePou.Enabled = false;
            this.chkMobiePou.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMobiePou.Location = new System.Drawing.Point(19, 713);
            this.chkMobiePou.Margin = new System.Windows.Forms.Padding(4);
            this.chkMobiePou.Name = "chkMobiePou";
            this.chkMobiePou.Size = new System.Drawing.Size(21, 37);
            this.chkMobiePou.TabIndex = 37;
            this.chkMobiePou.UseVisualStyleBackColor = false;
            // 
            // BtnKitBag
            // 
            this.BtnKitBag.AutoSize = true;
            this.BtnKitBag.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BtnKitBag.BackColor = System.Drawing.Color.Transparent;
            this.BtnKitBag.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BtnKitBag.Cursor = System.Windows.Forms.Cursors.No;
            this.BtnKitBag.FlatAppearance.BorderSize = 0;
            this.BtnKitBag.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.BtnKitBag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnKitBag.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnKitBag.ForeColor = System.Drawing.Color.White;
            this.BtnKitBag.Location = new System.Drawing.Point(40, 636);
            this.BtnKitBag.Margin = new System.Windows.Forms.Padding(4);
            this.BtnKitBag.Name = "BtnKitBag";
            this.BtnKitBag.Size = new System.Drawing.Size(301, 39);
            this.BtnKitBag.TabIndex = 48;
            this.BtnKitBag.Text = "Kit Bag Confirmation";
            this.BtnKitBag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnKitBag.UseVisualStyleBackColor = false;
            this.BtnKitBag.Click += new System.EventHandler(this.BtnKitBag_Click);
            // 
            // chkTetra
            // 
            this.chkTetra.BackColor = System.Drawing.Color.Transparent;
            this.chkTetra.Enabled = false;
            this.chkTetra.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTetra.Location = new System.Drawing.Point(19, 782);
            this.chkTetra.Margin = new System.Windows.Forms.Padding(4);
            this.chkTetra.Name = "chkTetra";
            this.chkTetra.Size = new System.Drawing.Size(21, 37);
            this.chkTetra.TabIndex = 38;
            this.chkTetra.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.chkTetra.ThreeState = true;
            this.chkTetra.UseVisualStyleBackColor = true;
            // 
            // BtnDailyObs
            // 
            this.BtnDailyObs.AutoSize = true;
            this.BtnDailyObs.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BtnDailyObs.BackColor = System.Drawing.Color.Transparent;
            this.BtnDailyObs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BtnDailyObs.Cursor = System.Windows.Forms.Cursors.No;
            this.BtnDailyObs.FlatAppearance.BorderSize = 0;
            this.BtnDailyObs.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.BtnDailyObs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnDailyObs.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnDailyObs.ForeColor = System.Drawing.Color.White;
            this.BtnDailyObs.Location = new System.Drawing.Point(40, 565);
            this.BtnDailyObs.Margin = new System.Windows.Forms.Padding(4);
            this.BtnDailyObs.Name = "BtnDailyObs";
            this.BtnDailyObs.Size = new System.Drawing.Size(225, 39);
            this.BtnDailyObs.TabIndex = 47;
            this.BtnDailyObs.Text = "Important Info";
            this.BtnDailyObs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnDailyObs.UseVisualStyleBackColor = false;
            this.BtnDailyObs.Click += new System.EventHandler(this.BtnDailyObs_Click);
            // 
            // BtnSafty
            // 
            this.BtnSafty.AutoSize = true;
            this.BtnSafty.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BtnSafty.BackColor = System.Drawing.Color.Transparent;
            this.BtnSafty.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BtnSafty.Cursor = System.Windows.Forms.Cursors.No;
            this.BtnSafty.FlatAppearance.BorderSize = 0;
            this.BtnSafty.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.BtnSafty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnSafty.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnSafty.ForeColor = System.Drawing.Color.White;
            this.BtnSafty.Location = new System.Drawing.Point(40, 500);
            this.BtnSafty.Margin = new System.Windows.Forms.Padding(4);
            this.BtnSafty.Name = "BtnSafty";
            this.BtnSafty.Size = new System.Drawing.Size(302, 39);
            this.BtnSafty.TabIndex = 46;
            this.BtnSafty.Text = "Safety/Special Drive";
            this.BtnSafty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnSafty.UseVisualStyleBackColor = false;
            this.BtnSafty.Click += new System.EventHandler(this.BtnSafty_Click);
            // 
            // BtnCau
            // 
            this.BtnCau.AutoSize = true;
            this.BtnCau.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BtnCau.BackColor = System.Drawing.Color.Transparent;
            this.BtnCau.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BtnCau.Cursor = System.Windows.Forms.Cursors.No;
            this.BtnCau.FlatAppearance.BorderSize = 0;
            this.BtnCau.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.BtnCau.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnCau.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnCau.ForeColor = System.Drawing.Color.White;
            this.BtnCau.Location = new System.Drawing.Point(40, 428);
            this.BtnCau.Margin = new System.Windows.Forms.Padding(4);
            this.BtnCau.Name = "BtnCau";
            this.BtnCau.Size = new System.Drawing.Size(274, 39);
            this.BtnCau.TabIndex = 45;
            this.BtnCau.Text = "Caution Order Info";
            this.BtnCau.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnCau.UseVisualStyleBackColor = false;
            this.BtnCau.Click += new System.EventHandler(this.BtnCau_Click);
            // 
            // BtnCir
            // 
            this.BtnCir.AutoSize = true;
            this.BtnCir.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BtnCir.BackColor = System.Drawing.Color.Transparent;
            this.BtnCir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BtnCir.Cursor = System.Windows.Forms.Cursors.No;
            this.BtnCir.FlatAppearance.BorderSize = 0;
            this.BtnCir.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.BtnCir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnCir.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnCir.ForeColor = System.Drawing.Color.White;
            this.BtnCir.Location = new System.Drawing.Point(40, 359);
            this.BtnCir.Margin = new System.Windows.Forms.Padding(4);
            this.BtnCir.Name = "BtnCir";
            this.BtnCir.Size = new System.Drawing.Size(328, 39);
            this.BtnCir.TabIndex = 44;
            this.BtnCir.Text = "Document's Assurance";
            this.BtnCir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnCir.UseVisualStyleBackColor = false;
            this.BtnCir.Click += new System.EventHandler(this.BtnCir_Click);
            // 
            // BtnBA
            // 
            this.BtnBA.AutoSize = true;
            this.BtnBA.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BtnBA.BackColor = System.Drawing.Color.Transparent;
            this.BtnBA.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BtnBA.Cursor = System.Windows.Forms.Cursors.No;
            this.BtnBA.FlatAppearance.BorderSize = 0;
            this.BtnBA.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.BtnBA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnBA.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnBA.ForeColor = System.Drawing.Color.White;
            this.BtnBA.Location = new System.Drawing.Point(40, 161);
            this.BtnBA.Margin = new System.Windows.Forms.Padding(4);
            this.BtnBA.Name = "BtnBA";
            this.BtnBA.Size = new System.Drawing.Size(244, 39);
            this.BtnBA.TabIndex = 43;
            this.BtnBA.Text = "B.A. Test Result ";
            this.BtnBA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnBA.UseVisualStyleBackColor = true;
            this.BtnBA.Click += new System.EventHandler(this.BtnBA_Click);
            // 
            // lblEmpOtherDetail
            // 
            this.lblEmpOtherDetail.AutoSize = true;
            this.lblEmpOtherDetail.BackColor = System.Drawing.Color.White;
            this.lblEmpOtherDetail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblEmpOtherDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmpOtherDetail.ForeColor = System.Drawing.Color.Gray;
            this.lblEmpOtherDetail.Location = new System.Drawing.Point(784, 107);
            this.lblEmpOtherDetail.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEmpOtherDetail.MaximumSize = new System.Drawing.Size(560, 0);
            this.lblEmpOtherDetail.Name = "lblEmpOtherDetail";
            this.lblEmpOtherDetail.Size = new System.Drawing.Size(0, 29);
            this.lblEmpOtherDetail.TabIndex = 66;
            this.lblEmpOtherDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Home
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = false;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1733, 970);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.IsMdiContainer = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Home";
            this.ShowIcon = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Home_Load);
            this.panel1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EmpPic)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label TxtDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblCodeName;
        private System.Windows.Forms.PictureBox EmpPic;
        internal System.Windows.Forms.CheckBox chkTrain;
        internal System.Windows.Forms.CheckBox chkTetra;
        internal System.Windows.Forms.CheckBox chkMobiePou;
        internal System.Windows.Forms.CheckBox chkDaily;
        internal System.Windows.Forms.CheckBox chkSaftyEvnt;
        internal System.Windows.Forms.CheckBox chkCau;
        internal System.Windows.Forms.CheckBox chkCir;
        internal System.Windows.Forms.CheckBox chkBA;
        internal System.Windows.Forms.CheckBox chkBioM;
        internal System.Windows.Forms.CheckBox chkKitBag;
        public System.Windows.Forms.Button BtnBioM;
        public System.Windows.Forms.Button BtnTrain;
        public System.Windows.Forms.Button BtnTetra;
        public System.Windows.Forms.Button BtnMobPou;
        public System.Windows.Forms.Button BtnDailyObs;
        public System.Windows.Forms.Button BtnSafty;
        public System.Windows.Forms.Button BtnCau;
        public System.Windows.Forms.Button BtnCir;
        public System.Windows.Forms.Button BtnBA;
        public System.Windows.Forms.Button BtnKitBag;
        public System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Panel panel3;
        public System.Windows.Forms.Button btnSignComp;
        internal System.Windows.Forms.CheckBox chkSignComp;
        public System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button1;
        public System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.Label lblNetMode;
        private System.Windows.Forms.Label lblEmpOtherDetail;
    }
}
