namespace Kiosk_Win_NEW
{
    partial class SignOffHome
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SignOffHome));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblNetMode = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.EmpPic = new System.Windows.Forms.PictureBox();
            this.lblCodeName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.TxtDate = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.BtnTetra = new System.Windows.Forms.Button();
            this.chkTetra = new System.Windows.Forms.CheckBox();
            this.chkDevia = new System.Windows.Forms.CheckBox();
            this.BtnDeviation = new System.Windows.Forms.Button();
            this.btnSignComp = new System.Windows.Forms.Button();
            this.chkSignoffComp = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.BtnBioM = new System.Windows.Forms.Button();
            this.chkBioM = new System.Windows.Forms.CheckBox();
            this.chkBA = new System.Windows.Forms.CheckBox();
            this.BtnTrain = new System.Windows.Forms.Button();
            this.ChkLine = new System.Windows.Forms.CheckBox();
            this.BtnLineDef = new System.Windows.Forms.Button();
            this.ChkTrain = new System.Windows.Forms.CheckBox();
            this.BtnBA = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pnlTesTr = new System.Windows.Forms.Panel();
            this.rbDipot = new System.Windows.Forms.RadioButton();
            this.rbLine = new System.Windows.Forms.RadioButton();
            this.btnclose = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.grpBxHome = new System.Windows.Forms.GroupBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblEmpOtherDetail = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EmpPic)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel3.SuspendLayout();
            this.pnlTesTr.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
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
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1733, 970);
            this.panel1.TabIndex = 13;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel5.Controls.Add(this.lblEmpOtherDetail);
            this.panel5.Controls.Add(this.lblNetMode);
            this.panel5.Controls.Add(this.button1);
            this.panel5.Controls.Add(this.button3);
            this.panel5.Controls.Add(this.EmpPic);
            this.panel5.Controls.Add(this.lblCodeName);
            this.panel5.Controls.Add(this.label1);
            this.panel5.Controls.Add(this.TxtDate);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(400, 0);
            this.panel5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1333, 153);
            this.panel5.TabIndex = 58;
            // 
            // lblNetMode
            // 
            this.lblNetMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.lblNetMode.ForeColor = System.Drawing.Color.Red;
            this.lblNetMode.Location = new System.Drawing.Point(564, 106);
            this.lblNetMode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNetMode.Name = "lblNetMode";
            this.lblNetMode.Size = new System.Drawing.Size(168, 37);
            this.lblNetMode.TabIndex = 66;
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
            this.button1.Location = new System.Drawing.Point(47, 98);
            this.button1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(192, 38);
            this.button1.TabIndex = 59;
            this.button1.Text = "Logout";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.White;
            this.button3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button3.BackgroundImage")));
            this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.ForeColor = System.Drawing.Color.White;
            this.button3.Location = new System.Drawing.Point(633, 54);
            this.button3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 39);
            this.button3.TabIndex = 63;
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // EmpPic
            // 
            this.EmpPic.BackColor = System.Drawing.Color.White;
            this.EmpPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.EmpPic.Location = new System.Drawing.Point(1175, 31);
            this.EmpPic.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.EmpPic.Name = "EmpPic";
            this.EmpPic.Size = new System.Drawing.Size(112, 87);
            this.EmpPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.EmpPic.TabIndex = 18;
            this.EmpPic.TabStop = false;
            // 
            // lblCodeName
            // 
            this.lblCodeName.AutoSize = true;
            this.lblCodeName.BackColor = System.Drawing.Color.White;
            this.lblCodeName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblCodeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCodeName.ForeColor = System.Drawing.Color.Gray;
            this.lblCodeName.Location = new System.Drawing.Point(745, 62);
            this.lblCodeName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCodeName.MaximumSize = new System.Drawing.Size(560, 0);
            this.lblCodeName.Name = "lblCodeName";
            this.lblCodeName.Size = new System.Drawing.Size(0, 29);
            this.lblCodeName.TabIndex = 17;
            this.lblCodeName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("Verdana", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(79)))), ((int)(((byte)(160)))));
            this.label1.Location = new System.Drawing.Point(32, 46);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(241, 55);
            this.label1.TabIndex = 15;
            this.label1.Text = "Sign OFF";
            // 
            // TxtDate
            // 
            this.TxtDate.AutoSize = true;
            this.TxtDate.BackColor = System.Drawing.Color.White;
            this.TxtDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtDate.ForeColor = System.Drawing.Color.Gray;
            this.TxtDate.Location = new System.Drawing.Point(292, 54);
            this.TxtDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TxtDate.Name = "TxtDate";
            this.TxtDate.Size = new System.Drawing.Size(0, 31);
            this.TxtDate.TabIndex = 16;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(79)))), ((int)(((byte)(160)))));
            this.panel4.Controls.Add(this.BtnTetra);
            this.panel4.Controls.Add(this.chkTetra);
            this.panel4.Controls.Add(this.chkDevia);
            this.panel4.Controls.Add(this.BtnDeviation);
            this.panel4.Controls.Add(this.btnSignComp);
            this.panel4.Controls.Add(this.chkSignoffComp);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.pictureBox1);
            this.panel4.Controls.Add(this.BtnBioM);
            this.panel4.Controls.Add(this.chkBioM);
            this.panel4.Controls.Add(this.chkBA);
            this.panel4.Controls.Add(this.BtnTrain);
            this.panel4.Controls.Add(this.ChkLine);
            this.panel4.Controls.Add(this.BtnLineDef);
            this.panel4.Controls.Add(this.ChkTrain);
            this.panel4.Controls.Add(this.BtnBA);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(400, 970);
            this.panel4.TabIndex = 57;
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
            this.BtnTetra.Location = new System.Drawing.Point(32, 522);
            this.BtnTetra.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.BtnTetra.Name = "BtnTetra";
            this.BtnTetra.Size = new System.Drawing.Size(320, 39);
            this.BtnTetra.TabIndex = 75;
            this.BtnTetra.Text = "Item Submitted by TO";
            this.BtnTetra.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnTetra.UseVisualStyleBackColor = false;
            this.BtnTetra.Click += new System.EventHandler(this.BtnTetra_Click);
            // 
            // chkTetra
            // 
            this.chkTetra.BackColor = System.Drawing.Color.Transparent;
            this.chkTetra.Enabled = false;
            this.chkTetra.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTetra.Location = new System.Drawing.Point(12, 528);
            this.chkTetra.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkTetra.Name = "chkTetra";
            this.chkTetra.Size = new System.Drawing.Size(21, 37);
            this.chkTetra.TabIndex = 74;
            this.chkTetra.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.chkTetra.ThreeState = true;
            this.chkTetra.UseVisualStyleBackColor = true;
            // 
            // chkDevia
            // 
            this.chkDevia.BackColor = System.Drawing.Color.Transparent;
            this.chkDevia.Enabled = false;
            this.chkDevia.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDevia.Location = new System.Drawing.Point(12, 385);
            this.chkDevia.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkDevia.Name = "chkDevia";
            this.chkDevia.Size = new System.Drawing.Size(19, 28);
            this.chkDevia.TabIndex = 65;
            this.chkDevia.UseVisualStyleBackColor = false;
            // 
            // BtnDeviation
            // 
            this.BtnDeviation.AutoSize = true;
            this.BtnDeviation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BtnDeviation.BackColor = System.Drawing.Color.Transparent;
            this.BtnDeviation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BtnDeviation.Cursor = System.Windows.Forms.Cursors.No;
            this.BtnDeviation.FlatAppearance.BorderSize = 0;
            this.BtnDeviation.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.BtnDeviation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnDeviation.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnDeviation.ForeColor = System.Drawing.Color.White;
            this.BtnDeviation.Location = new System.Drawing.Point(32, 373);
            this.BtnDeviation.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.BtnDeviation.Name = "BtnDeviation";
            this.BtnDeviation.Size = new System.Drawing.Size(162, 39);
            this.BtnDeviation.TabIndex = 62;
            this.BtnDeviation.Text = "Duty Trips";
            this.BtnDeviation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnDeviation.UseVisualStyleBackColor = false;
            this.BtnDeviation.Click += new System.EventHandler(this.BtnDeviation_Click);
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
            this.btnSignComp.Location = new System.Drawing.Point(32, 591);
            this.btnSignComp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnSignComp.Name = "btnSignComp";
            this.btnSignComp.Size = new System.Drawing.Size(305, 39);
            this.btnSignComp.TabIndex = 59;
            this.btnSignComp.Text = "Submit Sign OFF Req";
            this.btnSignComp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSignComp.UseVisualStyleBackColor = false;
            this.btnSignComp.Click += new System.EventHandler(this.btnSignComp_Click);
            // 
            // chkSignoffComp
            // 
            this.chkSignoffComp.BackColor = System.Drawing.Color.Transparent;
            this.chkSignoffComp.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkSignoffComp.Enabled = false;
            this.chkSignoffComp.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSignoffComp.Location = new System.Drawing.Point(12, 599);
            this.chkSignoffComp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkSignoffComp.Name = "chkSignoffComp";
            this.chkSignoffComp.Size = new System.Drawing.Size(21, 37);
            this.chkSignoffComp.TabIndex = 58;
            this.chkSignoffComp.UseVisualStyleBackColor = false;
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(3, 150);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(396, 2);
            this.label3.TabIndex = 56;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(47, 36);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(308, 86);
            this.pictureBox1.TabIndex = 55;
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
            this.BtnBioM.Location = new System.Drawing.Point(32, 238);
            this.BtnBioM.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.BtnBioM.Name = "BtnBioM";
            this.BtnBioM.Size = new System.Drawing.Size(250, 39);
            this.BtnBioM.TabIndex = 43;
            this.BtnBioM.Text = "Bio Metric Result";
            this.BtnBioM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnBioM.UseVisualStyleBackColor = false;
            this.BtnBioM.Click += new System.EventHandler(this.BtnBioM_Click);
            // 
            // chkBioM
            // 
            this.chkBioM.BackColor = System.Drawing.Color.Transparent;
            this.chkBioM.Enabled = false;
            this.chkBioM.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBioM.Location = new System.Drawing.Point(12, 250);
            this.chkBioM.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkBioM.Name = "chkBioM";
            this.chkBioM.Size = new System.Drawing.Size(19, 28);
            this.chkBioM.TabIndex = 34;
            this.chkBioM.UseVisualStyleBackColor = false;
            // 
            // chkBA
            // 
            this.chkBA.BackColor = System.Drawing.Color.Transparent;
            this.chkBA.Enabled = false;
            this.chkBA.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBA.Location = new System.Drawing.Point(12, 182);
            this.chkBA.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkBA.Name = "chkBA";
            this.chkBA.Size = new System.Drawing.Size(19, 28);
            this.chkBA.TabIndex = 35;
            this.chkBA.UseVisualStyleBackColor = false;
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
            this.BtnTrain.Location = new System.Drawing.Point(32, 305);
            this.BtnTrain.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.BtnTrain.Name = "BtnTrain";
            this.BtnTrain.Size = new System.Drawing.Size(259, 39);
            this.BtnTrain.TabIndex = 48;
            this.BtnTrain.Text = "Next Duty Details";
            this.BtnTrain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnTrain.UseVisualStyleBackColor = false;
            this.BtnTrain.Click += new System.EventHandler(this.BtnTrain_Click);
            // 
            // ChkLine
            // 
            this.ChkLine.BackColor = System.Drawing.Color.Transparent;
            this.ChkLine.Enabled = false;
            this.ChkLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChkLine.Location = new System.Drawing.Point(12, 459);
            this.ChkLine.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ChkLine.Name = "ChkLine";
            this.ChkLine.Size = new System.Drawing.Size(19, 28);
            this.ChkLine.TabIndex = 37;
            this.ChkLine.UseVisualStyleBackColor = false;
            // 
            // BtnLineDef
            // 
            this.BtnLineDef.AutoSize = true;
            this.BtnLineDef.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BtnLineDef.BackColor = System.Drawing.Color.Transparent;
            this.BtnLineDef.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BtnLineDef.Cursor = System.Windows.Forms.Cursors.No;
            this.BtnLineDef.FlatAppearance.BorderSize = 0;
            this.BtnLineDef.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.BtnLineDef.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnLineDef.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnLineDef.ForeColor = System.Drawing.Color.White;
            this.BtnLineDef.Location = new System.Drawing.Point(32, 447);
            this.BtnLineDef.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.BtnLineDef.Name = "BtnLineDef";
            this.BtnLineDef.Size = new System.Drawing.Size(254, 39);
            this.BtnLineDef.TabIndex = 46;
            this.BtnLineDef.Text = "Line Defect Entry";
            this.BtnLineDef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnLineDef.UseVisualStyleBackColor = false;
            this.BtnLineDef.Click += new System.EventHandler(this.BtnLineDef_Click);
            // 
            // ChkTrain
            // 
            this.ChkTrain.BackColor = System.Drawing.Color.Transparent;
            this.ChkTrain.Enabled = false;
            this.ChkTrain.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChkTrain.Location = new System.Drawing.Point(12, 318);
            this.ChkTrain.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ChkTrain.Name = "ChkTrain";
            this.ChkTrain.Size = new System.Drawing.Size(19, 28);
            this.ChkTrain.TabIndex = 39;
            this.ChkTrain.UseVisualStyleBackColor = false;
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
            this.BtnBA.Location = new System.Drawing.Point(32, 170);
            this.BtnBA.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.BtnBA.Name = "BtnBA";
            this.BtnBA.Size = new System.Drawing.Size(244, 39);
            this.BtnBA.TabIndex = 44;
            this.BtnBA.Text = "B.A. Test Result ";
            this.BtnBA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnBA.UseVisualStyleBackColor = false;
            this.BtnBA.Click += new System.EventHandler(this.BtnBA_Click);
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.pnlTesTr);
            this.panel3.Controls.Add(this.btnclose);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Location = new System.Drawing.Point(424, 161);
            this.panel3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1251, 1093);
            this.panel3.TabIndex = 56;
            // 
            // pnlTesTr
            // 
            this.pnlTesTr.Controls.Add(this.rbDipot);
            this.pnlTesTr.Controls.Add(this.rbLine);
            this.pnlTesTr.Location = new System.Drawing.Point(400, 4);
            this.pnlTesTr.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlTesTr.Name = "pnlTesTr";
            this.pnlTesTr.Size = new System.Drawing.Size(495, 86);
            this.pnlTesTr.TabIndex = 58;
            this.pnlTesTr.Visible = false;
            // 
            // rbDipot
            // 
            this.rbDipot.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbDipot.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(79)))), ((int)(((byte)(160)))));
            this.rbDipot.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbDipot.ForeColor = System.Drawing.Color.White;
            this.rbDipot.Location = new System.Drawing.Point(273, 5);
            this.rbDipot.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rbDipot.Name = "rbDipot";
            this.rbDipot.Size = new System.Drawing.Size(195, 79);
            this.rbDipot.TabIndex = 63;
            this.rbDipot.TabStop = true;
            this.rbDipot.Text = "Depot";
            this.rbDipot.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbDipot.UseVisualStyleBackColor = false;
            this.rbDipot.CheckedChanged += new System.EventHandler(this.rdDipot_CheckedChanged);
            // 
            // rbLine
            // 
            this.rbLine.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(79)))), ((int)(((byte)(160)))));
            this.rbLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbLine.ForeColor = System.Drawing.Color.White;
            this.rbLine.Location = new System.Drawing.Point(27, 5);
            this.rbLine.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rbLine.Name = "rbLine";
            this.rbLine.Size = new System.Drawing.Size(201, 79);
            this.rbLine.TabIndex = 62;
            this.rbLine.TabStop = true;
            this.rbLine.Text = "Line";
            this.rbLine.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbLine.UseVisualStyleBackColor = false;
            this.rbLine.CheckedChanged += new System.EventHandler(this.rbLine_CheckedChanged);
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
            this.btnclose.Location = new System.Drawing.Point(1197, 5);
            this.btnclose.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(49, 39);
            this.btnclose.TabIndex = 57;
            this.btnclose.UseVisualStyleBackColor = false;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.grpBxHome);
            this.panel2.Location = new System.Drawing.Point(16, 47);
            this.panel2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1231, 1042);
            this.panel2.TabIndex = 27;
            // 
            // grpBxHome
            // 
            this.grpBxHome.Font = new System.Drawing.Font("Verdana", 16F, System.Drawing.FontStyle.Bold);
            this.grpBxHome.Location = new System.Drawing.Point(25, 5);
            this.grpBxHome.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grpBxHome.Name = "grpBxHome";
            this.grpBxHome.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grpBxHome.Size = new System.Drawing.Size(1201, 1022);
            this.grpBxHome.TabIndex = 31;
            this.grpBxHome.TabStop = false;
            this.grpBxHome.Text = "Trips details";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblEmpOtherDetail
            // 
            this.lblEmpOtherDetail.AutoSize = true;
            this.lblEmpOtherDetail.BackColor = System.Drawing.Color.White;
            this.lblEmpOtherDetail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblEmpOtherDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmpOtherDetail.ForeColor = System.Drawing.Color.Gray;
            this.lblEmpOtherDetail.Location = new System.Drawing.Point(782, 112);
            this.lblEmpOtherDetail.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEmpOtherDetail.MaximumSize = new System.Drawing.Size(560, 0);
            this.lblEmpOtherDetail.Name = "lblEmpOtherDetail";
            this.lblEmpOtherDetail.Size = new System.Drawing.Size(0, 29);
            this.lblEmpOtherDetail.TabIndex = 67;
            this.lblEmpOtherDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SignOffHome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = false;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1733, 970);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.IsMdiContainer = true;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SignOffHome";
            this.ShowIcon = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.SignOffHome_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EmpPic)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.pnlTesTr.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.CheckBox chkBioM;
        public System.Windows.Forms.CheckBox chkBA;
        public System.Windows.Forms.CheckBox ChkLine;
        public System.Windows.Forms.CheckBox ChkTrain;
        public System.Windows.Forms.Button BtnBioM;
        public System.Windows.Forms.Button BtnBA;
        public System.Windows.Forms.Button BtnLineDef;
        public System.Windows.Forms.Button BtnTrain;
        public System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.PictureBox EmpPic;
        private System.Windows.Forms.Label lblCodeName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label TxtDate;
        public System.Windows.Forms.Button btnSignComp;
        internal System.Windows.Forms.CheckBox chkSignoffComp;
        public System.Windows.Forms.Panel pnlTesTr;
        public System.Windows.Forms.CheckBox chkDevia;
        public System.Windows.Forms.Button BtnDeviation;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button1;
        public System.Windows.Forms.Button BtnTetra;
        internal System.Windows.Forms.CheckBox chkTetra;
        public System.Windows.Forms.Panel panel4;
        public System.Windows.Forms.RadioButton rbDipot;
        public System.Windows.Forms.RadioButton rbLine;
        public System.Windows.Forms.GroupBox grpBxHome;
        public System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.Label lblNetMode;
        private System.Windows.Forms.Label lblEmpOtherDetail;
    }
}
