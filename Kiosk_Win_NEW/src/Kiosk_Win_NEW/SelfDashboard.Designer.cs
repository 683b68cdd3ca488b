namespace Kiosk_Win_NEW
{
    partial class SelfDashboard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelfDashboard));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnHorAlow = new System.Windows.Forms.Button();
            this.BtnPartialSign = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.flppan = new System.Windows.Forms.FlowLayoutPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panslogun = new System.Windows.Forms.Panel();
            this.lblSlogun = new System.Windows.Forms.Label();
            this.slogun = new System.Windows.Forms.Label();
            this.BtnLeaveReq = new System.Windows.Forms.Button();
            this.BtnSignON_OFF_Details = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblNetMode = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblmsg = new System.Windows.Forms.Label();
            this.BtnPan = new System.Windows.Forms.Panel();
            this.lblBtnName = new System.Windows.Forms.Label();
            this.btnSignOn = new System.Windows.Forms.Button();
            this.btnSignOff = new System.Windows.Forms.Button();
            this.LblDesig = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.TxtDate = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblLS = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblRest = new System.Windows.Forms.Label();
            this.lblPME = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblComp = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.EmpPic = new System.Windows.Forms.PictureBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.lblLocationType = new System.Windows.Forms.Label();
            this.lblLine = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.btnclose = new System.Windows.Forms.Button();
            this.BtnLeave = new System.Windows.Forms.Button();
            this.Btnkms = new System.Windows.Forms.Button();
            this.BtnNextDuty = new System.Windows.Forms.Button();
            this.BtnLineDef = new System.Windows.Forms.Button();
            this.BtnCir = new System.Windows.Forms.Button();
            this.BtnCngPwd = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button1 = new System.Windows.Forms.Button();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.panel2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panslogun.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.BtnPan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EmpPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 20;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
            this.panel2.Controls.Add(this.btnHorAlow);
            this.panel2.Controls.Add(this.BtnPartialSign);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.BtnLeaveReq);
            this.panel2.Controls.Add(this.BtnSignON_OFF_Details);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.BtnLeave);
            this.panel2.Controls.Add(this.Btnkms);
            this.panel2.Controls.Add(this.BtnNextDuty);
            this.panel2.Controls.Add(this.BtnLineDef);
            this.panel2.Controls.Add(this.BtnCir);
            this.panel2.Controls.Add(this.BtnCngPwd);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Controls.Add(this.button1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1733, 1102);
            this.panel2.TabIndex = 43;
            // 
            // btnHorAlow
            // 
            this.btnHorAlow.BackColor = System.Drawing.Color.Transparent;
            this.btnHorAlow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnHorAlow.BackgroundImage")));
            this.btnHorAlow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnHorAlow.FlatAppearance.BorderSize = 0;
            this.btnHorAlow.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnHorAlow.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnHorAlow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHorAlow.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold);
            this.btnHorAlow.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnHorAlow.Location = new System.Drawing.Point(1396, 256);
            this.btnHorAlow.Margin = new System.Windows.Forms.Padding(4);
            this.btnHorAlow.Name = "btnHorAlow";
            this.btnHorAlow.Size = new System.Drawing.Size(320, 126);
            this.btnHorAlow.TabIndex = 81;
            this.btnHorAlow.Text = "  Honorarium\r\n Allowances";
            this.btnHorAlow.UseVisualStyleBackColor = false;
            this.btnHorAlow.Click += new System.EventHandler(this.button4_Click);
            // 
            // BtnPartialSign
            // 
            this.BtnPartialSign.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(79)))), ((int)(((byte)(160)))));
            this.BtnPartialSign.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnPartialSign.ForeColor = System.Drawing.Color.White;
            this.BtnPartialSign.Location = new System.Drawing.Point(581, 923);
            this.BtnPartialSign.Margin = new System.Windows.Forms.Padding(4);
            this.BtnPartialSign.Name = "BtnPartialSign";
            this.BtnPartialSign.Size = new System.Drawing.Size(500, 66);
            this.BtnPartialSign.TabIndex = 80;
            this.BtnPartialSign.Text = "Partial Sign ON / OFF";
            this.BtnPartialSign.UseVisualStyleBackColor = false;
            this.BtnPartialSign.Visible = false;
            this.BtnPartialSign.Click += new System.EventHandler(this.BtnAck_Click);
            // 
            // panel6
            // 
            this.panel6.AutoScroll = true;
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(200)))), ((int)(((byte)(255)))));
            this.panel6.Controls.Add(this.flppan);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(0, 979);
            this.panel6.Margin = new System.Windows.Forms.Padding(4);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1733, 123);
            this.panel6.TabIndex = 62;
            this.panel6.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel6_MouseClick);
            this.panel6.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panel6_MouseDoubleClick);
            // 
            // flppan
            // 
            this.flppan.AutoSize = true;
            this.flppan.Location = new System.Drawing.Point(1611, 27);
            this.flppan.Margin = new System.Windows.Forms.Padding(4);
            this.flppan.Name = "flppan";
            this.flppan.Size = new System.Drawing.Size(504, 92);
            this.flppan.TabIndex = 63;
            this.flppan.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel6_MouseClick);
            this.flppan.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panel6_MouseDoubleClick);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(200)))), ((int)(((byte)(255)))));
            this.panel5.Controls.Add(this.panslogun);
            this.panel5.Location = new System.Drawing.Point(0, 16);
            this.panel5.Margin = new System.Windows.Forms.Padding(4);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1707, 57);
            this.panel5.TabIndex = 61;
            // 
            // panslogun
            // 
            this.panslogun.AutoSize = true;
            this.panslogun.BackColor = System.Drawing.Color.Transparent;
            this.panslogun.Controls.Add(this.lblSlogun);
            this.panslogun.Controls.Add(this.slogun);
            this.panslogun.Location = new System.Drawing.Point(1313, 7);
            this.panslogun.Margin = new System.Windows.Forms.Padding(4);
            this.panslogun.Name = "panslogun";
            this.panslogun.Size = new System.Drawing.Size(1769, 50);
            this.panslogun.TabIndex = 63;
            this.panslogun.MouseLeave += new System.EventHandler(this.lblSlogun_MouseLeave);
            this.panslogun.MouseHover += new System.EventHandler(this.lblSlogun_MouseHover);
            // 
            // lblSlogun
            // 
            this.lblSlogun.AutoSize = true;
            this.lblSlogun.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(200)))), ((int)(((byte)(255)))));
            this.lblSlogun.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSlogun.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(79)))), ((int)(((byte)(160)))));
            this.lblSlogun.Location = new System.Drawing.Point(419, 6);
            this.lblSlogun.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSlogun.Name = "lblSlogun";
            this.lblSlogun.Size = new System.Drawing.Size(1010, 36);
            this.lblSlogun.TabIndex = 60;
            this.lblSlogun.Text = "Caution order show for view to user for caution on time of driving time ";
            this.lblSlogun.MouseLeave += new System.EventHandler(this.lblSlogun_MouseLeave);
            this.lblSlogun.MouseHover += new System.EventHandler(this.lblSlogun_MouseHover);
            // 
            // slogun
            // 
            this.slogun.AutoSize = true;
            this.slogun.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.slogun.ForeColor = System.Drawing.Color.Red;
            this.slogun.Location = new System.Drawing.Point(11, 6);
            this.slogun.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.slogun.Name = "slogun";
            this.slogun.Size = new System.Drawing.Size(392, 36);
            this.slogun.TabIndex = 0;
            this.slogun.Text = "SLOGAN FOR THE DAY : ";
            // 
            // BtnLeaveReq
            // 
            this.BtnLeaveReq.BackColor = System.Drawing.Color.Transparent;
            this.BtnLeaveReq.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnLeaveReq.BackgroundImage")));
            this.BtnLeaveReq.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnLeaveReq.FlatAppearance.BorderSize = 0;
            this.BtnLeaveReq.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BtnLeaveReq.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BtnLeaveReq.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnLeaveReq.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold);
            this.BtnLeaveReq.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.BtnLeaveReq.Location = new System.Drawing.Point(-7, 775);
            this.BtnLeaveReq.Margin = new System.Windows.Forms.Padding(4);
            this.BtnLeaveReq.Name = "BtnLeaveReq";
            this.BtnLeaveReq.Size = new System.Drawing.Size(320, 126);
            this.BtnLeaveReq.TabIndex = 58;
            this.BtnLeaveReq.Text = "Leave\nRequest";
            this.BtnLeaveReq.UseVisualStyleBackColor = false;
            this.BtnLeaveReq.Click += new System.EventHandler(this.BtnLeaveReq_Click);
            // 
            // BtnSignON_OFF_Details
            // 
            this.BtnSignON_OFF_Details.BackColor = System.Drawing.Color.Transparent;
            this.BtnSignON_OFF_Details.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnSignON_OFF_Details.BackgroundImage")));
            this.BtnSignON_OFF_Details.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnSignON_OFF_Details.FlatAppearance.BorderSize = 0;
            this.BtnSignON_OFF_Details.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BtnSignON_OFF_Details.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BtnSignON_OFF_Details.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnSignON_OFF_Details.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold);
            this.BtnSignON_OFF_Details.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.BtnSignON_OFF_Details.Location = new System.Drawing.Point(1400, 672);
            this.BtnSignON_OFF_Details.Margin = new System.Windows.Forms.Padding(4);
            this.BtnSignON_OFF_Details.Name = "BtnSignON_OFF_Details";
            this.BtnSignON_OFF_Details.Size = new System.Drawing.Size(320, 126);
            this.BtnSignON_OFF_Details.TabIndex = 55;
            this.BtnSignON_OFF_Details.Text = "Update\nProfile";
            this.BtnSignON_OFF_Details.UseVisualStyleBackColor = false;
            this.BtnSignON_OFF_Details.Click += new System.EventHandler(this.BtnSignON_OFF_Details_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel4.BackgroundImage")));
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel4.Controls.Add(this.lblNetMode);
            this.panel4.Controls.Add(this.button3);
            this.panel4.Controls.Add(this.panel3);
            this.panel4.Controls.Add(this.btnclose);
            this.panel4.Location = new System.Drawing.Point(328, 214);
            this.panel4.Margin = new System.Windows.Forms.Padding(4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1052, 706);
            this.panel4.TabIndex = 54;
            // 
            // lblNetMode
            // 
            this.lblNetMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.lblNetMode.ForeColor = System.Drawing.Color.Red;
            this.lblNetMode.Location = new System.Drawing.Point(305, 0);
            this.lblNetMode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNetMode.Name = "lblNetMode";
            this.lblNetMode.Size = new System.Drawing.Size(423, 37);
            this.lblNetMode.TabIndex = 64;
            this.lblNetMode.Text = "ONLINE ";
            this.lblNetMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNetMode.Visible = false;
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.Transparent;
            this.button3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button3.BackgroundImage")));
            this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.ForeColor = System.Drawing.Color.White;
            this.button3.Location = new System.Drawing.Point(13, 4);
            this.button3.Margin = new System.Windows.Forms.Padding(4);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 36);
            this.button3.TabIndex = 61;
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Location = new System.Drawing.Point(11, 42);
            this.panel3.Margin = new System.Windows.Forms.Padding(4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1025, 641);
            this.panel3.TabIndex = 52;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.lblmsg);
            this.panel1.Controls.Add(this.BtnPan);
            this.panel1.Controls.Add(this.LblDesig);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.TxtDate);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.lblLS);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.lblRest);
            this.panel1.Controls.Add(this.lblPME);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.lblComp);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblStatus);
            this.panel1.Controls.Add(this.EmpPic);
            this.panel1.Controls.Add(this.lblLocation);
            this.panel1.Controls.Add(this.lblLocationType);
            this.panel1.Controls.Add(this.lblLine);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Location = new System.Drawing.Point(5, 6);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1016, 631);
            this.panel1.TabIndex = 6;
            // 
            // lblmsg
            // 
            this.lblmsg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblmsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblmsg.ForeColor = System.Drawing.Color.Red;
            this.lblmsg.Location = new System.Drawing.Point(89, 516);
            this.lblmsg.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblmsg.MaximumSize = new System.Drawing.Size(533, 369);
            this.lblmsg.Name = "lblmsg";
            this.lblmsg.Size = new System.Drawing.Size(349, 59);
            this.lblmsg.TabIndex = 42;
            this.lblmsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BtnPan
            // 
            this.BtnPan.Controls.Add(this.lblBtnName);
            this.BtnPan.Controls.Add(this.btnSignOn);
            this.BtnPan.Controls.Add(this.btnSignOff);
            this.BtnPan.Location = new System.Drawing.Point(637, 107);
            this.BtnPan.Margin = new System.Windows.Forms.Padding(4);
            this.BtnPan.Name = "BtnPan";
            this.BtnPan.Size = new System.Drawing.Size(360, 347);
            this.BtnPan.TabIndex = 41;
            // 
            // lblBtnName
            // 
            this.lblBtnName.AutoSize = true;
            this.lblBtnName.BackColor = System.Drawing.Color.White;
            this.lblBtnName.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBtnName.ForeColor = System.Drawing.ColorTranslator.FromHtml("#00C000");
            this.lblBtnName.Location = new System.Drawing.Point(99, 245);
            this.lblBtnName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBtnName.Name = "lblBtnName";
            this.lblBtnName.Size = new System.Drawing.Size(65, 36);
            this.lblBtnName.TabIndex = 27;
            this.lblBtnName.Text = "chk";
            this.lblBtnName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSignOn
            // 
            this.btnSignOn.AutoSize = true;
            this.btnSignOn.BackColor = System.Drawing.Color.Transparent;
            this.btnSignOn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSignOn.BackgroundImage")));
            this.btnSignOn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSignOn.FlatAppearance.BorderSize = 0;
            this.btnSignOn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSignOn.Font = new System.Drawing.Font("Verdana", 16F, System.Drawing.FontStyle.Bold);
            this.btnSignOn.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSignOn.Location = new System.Drawing.Point(11, 15);
            this.btnSignOn.Margin = new System.Windows.Forms.Padding(4);
            this.btnSignOn.Name = "btnSignOn";
            this.btnSignOn.Size = new System.Drawing.Size(339, 316);
            this.btnSignOn.TabIndex = 0;
            this.btnSignOn.UseVisualStyleBackColor = false;
            this.btnSignOn.Click += new System.EventHandler(this.btnSignOn_Click);
            // 
            // btnSignOff
            // 
            this.btnSignOff.BackColor = System.Drawing.Color.Transparent;
            this.btnSignOff.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSignOff.BackgroundImage")));
            this.btnSignOff.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSignOff.FlatAppearance.BorderSize = 0;
            this.btnSignOff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSignOff.Font = new System.Drawing.Font("Verdana", 16F, System.Drawing.FontStyle.Bold);
            this.btnSignOff.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSignOff.Location = new System.Drawing.Point(9, 16);
            this.btnSignOff.Margin = new System.Windows.Forms.Padding(4);
            this.btnSignOff.Name = "btnSignOff";
            this.btnSignOff.Size = new System.Drawing.Size(339, 316);
            this.btnSignOff.TabIndex = 1;
            this.btnSignOff.UseVisualStyleBackColor = false;
            this.btnSignOff.Click += new System.EventHandler(this.btnSignOff_Click);
            // 
            // LblDesig
            // 
            this.LblDesig.AutoSize = true;
            this.LblDesig.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblDesig.ForeColor = System.Drawing.Color.Gray;
            this.LblDesig.Location = new System.Drawing.Point(188, 95);
            this.LblDesig.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LblDesig.MaximumSize = new System.Drawing.Size(400, 0);
            this.LblDesig.Name = "LblDesig";
            this.LblDesig.Size = new System.Drawing.Size(140, 25);
            this.LblDesig.TabIndex = 40;
            this.LblDesig.Text = "Not Available";
            this.LblDesig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Gray;
            this.label7.Location = new System.Drawing.Point(16, 223);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.MaximumSize = new System.Drawing.Size(267, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(94, 25);
            this.label7.TabIndex = 39;
            this.label7.Text = "Location";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TxtDate
            // 
            this.TxtDate.BackColor = System.Drawing.Color.White;
            this.TxtDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtDate.Location = new System.Drawing.Point(621, 60);
            this.TxtDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TxtDate.Name = "TxtDate";
            this.TxtDate.Size = new System.Drawing.Size(388, 30);
            this.TxtDate.TabIndex = 29;
            this.TxtDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Gray;
            this.label2.Location = new System.Drawing.Point(16, 430);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.MaximumSize = new System.Drawing.Size(267, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(148, 25);
            this.label2.TabIndex = 38;
            this.label2.Text = "Nominated LS";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLS
            // 
            this.lblLS.AutoSize = true;
            this.lblLS.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLS.ForeColor = System.Drawing.Color.Gray;
            this.lblLS.Location = new System.Drawing.Point(291, 430);
            this.lblLS.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLS.MaximumSize = new System.Drawing.Size(333, 0);
            this.lblLS.Name = "lblLS";
            this.lblLS.Size = new System.Drawing.Size(140, 25);
            this.lblLS.TabIndex = 33;
            this.lblLS.Text = "Not Available";
            this.lblLS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Gray;
            this.label3.Location = new System.Drawing.Point(16, 379);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.MaximumSize = new System.Drawing.Size(267, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(152, 25);
            this.label3.TabIndex = 37;
            this.label3.Text = "Schedule Rest";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRest
            // 
            this.lblRest.AutoSize = true;
            this.lblRest.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRest.ForeColor = System.Drawing.Color.Gray;
            this.lblRest.Location = new System.Drawing.Point(291, 379);
            this.lblRest.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRest.MaximumSize = new System.Drawing.Size(333, 0);
            this.lblRest.Name = "lblRest";
            this.lblRest.Size = new System.Drawing.Size(140, 25);
            this.lblRest.TabIndex = 32;
            this.lblRest.Text = "Not Available";
            this.lblRest.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPME
            // 
            this.lblPME.AutoSize = true;
            this.lblPME.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPME.ForeColor = System.Drawing.Color.Gray;
            this.lblPME.Location = new System.Drawing.Point(291, 326);
            this.lblPME.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPME.MaximumSize = new System.Drawing.Size(333, 0);
            this.lblPME.Name = "lblPME";
            this.lblPME.Size = new System.Drawing.Size(140, 25);
            this.lblPME.TabIndex = 31;
            this.lblPME.Text = "Not Available";
            this.lblPME.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Gray;
            this.label4.Location = new System.Drawing.Point(16, 326);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.MaximumSize = new System.Drawing.Size(267, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(154, 25);
            this.label4.TabIndex = 36;
            this.label4.Text = "PME Due Date";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblComp
            // 
            this.lblComp.AutoSize = true;
            this.lblComp.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComp.ForeColor = System.Drawing.Color.Gray;
            this.lblComp.Location = new System.Drawing.Point(291, 276);
            this.lblComp.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblComp.MaximumSize = new System.Drawing.Size(333, 0);
            this.lblComp.Name = "lblComp";
            this.lblComp.Size = new System.Drawing.Size(140, 25);
            this.lblComp.TabIndex = 30;
            this.lblComp.Text = "Not Available";
            this.lblComp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Gray;
            this.label5.Location = new System.Drawing.Point(16, 274);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.MaximumSize = new System.Drawing.Size(267, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(229, 25);
            this.label5.TabIndex = 35;
            this.label5.Text = "Competency Due Date";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.LightGray;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(613, 5);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(3, 619);
            this.label1.TabIndex = 28;
            // 
            // lblStatus
            // 
            this.lblStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = System.Drawing.Color.Red;
            this.lblStatus.Location = new System.Drawing.Point(644, 158);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStatus.MaximumSize = new System.Drawing.Size(533, 369);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(349, 303);
            this.lblStatus.TabIndex = 25;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EmpPic
            // 
            this.EmpPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.EmpPic.Location = new System.Drawing.Point(21, 18);
            this.EmpPic.Margin = new System.Windows.Forms.Padding(4);
            this.EmpPic.Name = "EmpPic";
            this.EmpPic.Size = new System.Drawing.Size(133, 123);
            this.EmpPic.TabIndex = 23;
            this.EmpPic.TabStop = false;
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocation.ForeColor = System.Drawing.Color.Gray;
            this.lblLocation.Location = new System.Drawing.Point(291, 223);
            this.lblLocation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLocation.MaximumSize = new System.Drawing.Size(333, 0);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(140, 25);
            this.lblLocation.TabIndex = 22;
            this.lblLocation.Text = "Not Available";
            this.lblLocation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLocationType
            // 
            this.lblLocationType.AutoSize = true;
            this.lblLocationType.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocationType.ForeColor = System.Drawing.Color.Gray;
            this.lblLocationType.Location = new System.Drawing.Point(16, 174);
            this.lblLocationType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLocationType.MaximumSize = new System.Drawing.Size(267, 0);
            this.lblLocationType.Name = "lblLocationType";
            this.lblLocationType.Size = new System.Drawing.Size(53, 25);
            this.lblLocationType.TabIndex = 21;
            this.lblLocationType.Text = "Line";
            this.lblLocationType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLine
            // 
            this.lblLine.AutoSize = true;
            this.lblLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLine.ForeColor = System.Drawing.Color.Gray;
            this.lblLine.Location = new System.Drawing.Point(291, 174);
            this.lblLine.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLine.MaximumSize = new System.Drawing.Size(333, 0);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(140, 25);
            this.lblLine.TabIndex = 20;
            this.lblLine.Text = "Not Available";
            this.lblLine.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLine.UseMnemonic = false;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.ForeColor = System.Drawing.Color.Gray;
            this.lblName.Location = new System.Drawing.Point(188, 20);
            this.lblName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblName.MaximumSize = new System.Drawing.Size(400, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(140, 25);
            this.lblName.TabIndex = 19;
            this.lblName.Text = "Not Available";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.btnclose.Location = new System.Drawing.Point(985, 4);
            this.btnclose.Margin = new System.Windows.Forms.Padding(4);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(49, 39);
            this.btnclose.TabIndex = 53;
            this.btnclose.UseVisualStyleBackColor = false;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // BtnLeave
            // 
            this.BtnLeave.BackColor = System.Drawing.Color.Transparent;
            this.BtnLeave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnLeave.BackgroundImage")));
            this.BtnLeave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnLeave.FlatAppearance.BorderSize = 0;
            this.BtnLeave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BtnLeave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BtnLeave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnLeave.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold);
            this.BtnLeave.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.BtnLeave.Location = new System.Drawing.Point(-5, 599);
            this.BtnLeave.Margin = new System.Windows.Forms.Padding(4);
            this.BtnLeave.Name = "BtnLeave";
            this.BtnLeave.Size = new System.Drawing.Size(320, 126);
            this.BtnLeave.TabIndex = 51;
            this.BtnLeave.Text = "Duty\nRequest";
            this.BtnLeave.UseVisualStyleBackColor = false;
            this.BtnLeave.Click += new System.EventHandler(this.BtnLeave_Click);
            // 
            // Btnkms
            // 
            this.Btnkms.BackColor = System.Drawing.Color.Transparent;
            this.Btnkms.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btnkms.BackgroundImage")));
            this.Btnkms.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btnkms.FlatAppearance.BorderSize = 0;
            this.Btnkms.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.Btnkms.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.Btnkms.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btnkms.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold);
            this.Btnkms.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Btnkms.Location = new System.Drawing.Point(1396, 404);
            this.Btnkms.Margin = new System.Windows.Forms.Padding(4);
            this.Btnkms.Name = "Btnkms";
            this.Btnkms.Size = new System.Drawing.Size(320, 126);
            this.Btnkms.TabIndex = 50;
            this.Btnkms.Text = "My\n  Allowances";
            this.Btnkms.UseVisualStyleBackColor = false;
            this.Btnkms.Click += new System.EventHandler(this.Btnkms_Click);
            // 
            // BtnNextDuty
            // 
            this.BtnNextDuty.BackColor = System.Drawing.Color.Transparent;
            this.BtnNextDuty.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnNextDuty.BackgroundImage")));
            this.BtnNextDuty.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnNextDuty.FlatAppearance.BorderSize = 0;
            this.BtnNextDuty.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BtnNextDuty.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BtnNextDuty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnNextDuty.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold);
            this.BtnNextDuty.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.BtnNextDuty.Location = new System.Drawing.Point(-7, 416);
            this.BtnNextDuty.Margin = new System.Windows.Forms.Padding(4);
            this.BtnNextDuty.Name = "BtnNextDuty";
            this.BtnNextDuty.Size = new System.Drawing.Size(320, 126);
            this.BtnNextDuty.TabIndex = 49;
            this.BtnNextDuty.Text = "Duty\r\nDetails";
            this.BtnNextDuty.UseVisualStyleBackColor = false;
            this.BtnNextDuty.Click += new System.EventHandler(this.BtnNextDuty_Click);
            // 
            // BtnLineDef
            // 
            this.BtnLineDef.BackColor = System.Drawing.Color.Transparent;
            this.BtnLineDef.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnLineDef.BackgroundImage")));
            this.BtnLineDef.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnLineDef.FlatAppearance.BorderSize = 0;
            this.BtnLineDef.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BtnLineDef.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BtnLineDef.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnLineDef.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold);
            this.BtnLineDef.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.BtnLineDef.Location = new System.Drawing.Point(1400, 538);
            this.BtnLineDef.Margin = new System.Windows.Forms.Padding(4);
            this.BtnLineDef.Name = "BtnLineDef";
            this.BtnLineDef.Size = new System.Drawing.Size(320, 126);
            this.BtnLineDef.TabIndex = 48;
            this.BtnLineDef.Text = "Line\n    Defect Entry";
            this.BtnLineDef.UseVisualStyleBackColor = false;
            this.BtnLineDef.Click += new System.EventHandler(this.BtnLineDef_Click);
            // 
            // BtnCir
            // 
            this.BtnCir.BackColor = System.Drawing.Color.Transparent;
            this.BtnCir.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnCir.BackgroundImage")));
            this.BtnCir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnCir.FlatAppearance.BorderSize = 0;
            this.BtnCir.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BtnCir.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BtnCir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnCir.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold);
            this.BtnCir.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.BtnCir.Location = new System.Drawing.Point(-5, 241);
            this.BtnCir.Margin = new System.Windows.Forms.Padding(4);
            this.BtnCir.Name = "BtnCir";
            this.BtnCir.Size = new System.Drawing.Size(320, 126);
            this.BtnCir.TabIndex = 47;
            this.BtnCir.Text = "Circulars/\nInstructions   ";
            this.BtnCir.UseVisualStyleBackColor = false;
            this.BtnCir.Click += new System.EventHandler(this.BtnCir_Click);
            // 
            // BtnCngPwd
            // 
            this.BtnCngPwd.BackColor = System.Drawing.Color.Transparent;
            this.BtnCngPwd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnCngPwd.BackgroundImage")));
            this.BtnCngPwd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnCngPwd.FlatAppearance.BorderSize = 0;
            this.BtnCngPwd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BtnCngPwd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BtnCngPwd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnCngPwd.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold);
            this.BtnCngPwd.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.BtnCngPwd.Location = new System.Drawing.Point(1396, 806);
            this.BtnCngPwd.Margin = new System.Windows.Forms.Padding(4);
            this.BtnCngPwd.Name = "BtnCngPwd";
            this.BtnCngPwd.Size = new System.Drawing.Size(320, 126);
            this.BtnCngPwd.TabIndex = 45;
            this.BtnCngPwd.Text = "Change\nPassword";
            this.BtnCngPwd.UseVisualStyleBackColor = false;
            this.BtnCngPwd.Click += new System.EventHandler(this.BtnCngPwd_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(11, 85);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(308, 86);
            this.pictureBox1.TabIndex = 46;
            this.pictureBox1.TabStop = false;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Red;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.Font = new System.Drawing.Font("Verdana", 16F, System.Drawing.FontStyle.Bold);
            this.button1.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.button1.Location = new System.Drawing.Point(1515, 85);
            this.button1.Margin = new System.Windows.Forms.Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(192, 70);
            this.button1.TabIndex = 3;
            this.button1.Text = "Logout";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Enabled = true;
            this.timer3.Interval = 1000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // SelfDashboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1733, 1102);
            this.Controls.Add(this.panel2);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.IsMdiContainer = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "SelfDashboard";
            this.Text = "SelfDashboard";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.SelfDashboard_Load);
            this.panel2.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panslogun.ResumeLayout(false);
            this.panslogun.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.BtnPan.ResumeLayout(false);
            this.BtnPan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EmpPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button btnSignOn;
        private System.Windows.Forms.Button btnSignOff;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.PictureBox EmpPic;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.Label lblLocationType;
        private System.Windows.Forms.Label lblLine;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblBtnName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label TxtDate;
        public System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button BtnLineDef;
        private System.Windows.Forms.Button BtnCir;
        private System.Windows.Forms.Button BtnCngPwd;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button BtnLeave;
        private System.Windows.Forms.Button Btnkms;
        private System.Windows.Forms.Button BtnNextDuty;
        public System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button BtnSignON_OFF_Details;
        private System.Windows.Forms.Button BtnLeaveReq;
        public System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.Label lblComp;
        private System.Windows.Forms.Label lblLS;
        private System.Windows.Forms.Label lblRest;
        private System.Windows.Forms.Label lblPME;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label LblDesig;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Label lblSlogun;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel BtnPan;
        private System.Windows.Forms.Panel panslogun;
        private System.Windows.Forms.Label slogun;
        private System.Windows.Forms.FlowLayoutPanel flppan;

        public System.Windows.Forms.Label lblNetMode;
        private System.Windows.Forms.Button BtnPartialSign;
        private System.Windows.Forms.Label lblmsg;
        private System.Windows.Forms.Button btnHorAlow;
    }
}
