namespace Kiosk_Win_NEW
{
    partial class FrmSelfLineDef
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
            this.grpLineDef = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.lblLocType = new System.Windows.Forms.Label();
            this.lblLoc = new System.Windows.Forms.Label();
            this.lblline = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.cmbTetraLoc = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbLine = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.cmbTetraLocType = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.lbllineid = new System.Windows.Forms.Label();
            this.txtTrainNo = new System.Windows.Forms.TextBox();
            this.txtTime = new System.Windows.Forms.DateTimePicker();
            this.txtdate = new System.Windows.Forms.DateTimePicker();
            this.btnLineDEf = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.TxtRemark = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbTrainSet = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbRsType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbDep = new System.Windows.Forms.ComboBox();
            this.lblVal4 = new System.Windows.Forms.Label();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.chkLineDefect = new System.Windows.Forms.CheckBox();
            this.grpLineDef.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpLineDef
            // 
            this.grpLineDef.Controls.Add(this.label18);
            this.grpLineDef.Controls.Add(this.lblLocType);
            this.grpLineDef.Controls.Add(this.lblLoc);
            this.grpLineDef.Controls.Add(this.lblline);
            this.grpLineDef.Controls.Add(this.label16);
            this.grpLineDef.Controls.Add(this.cmbTetraLoc);
            this.grpLineDef.Controls.Add(this.label12);
            this.grpLineDef.Controls.Add(this.label1);
            this.grpLineDef.Controls.Add(this.label3);
            this.grpLineDef.Controls.Add(this.cmbLine);
            this.grpLineDef.Controls.Add(this.label6);
            this.grpLineDef.Controls.Add(this.label17);
            this.grpLineDef.Controls.Add(this.cmbTetraLocType);
            this.grpLineDef.Controls.Add(this.label14);
            this.grpLineDef.Controls.Add(this.lbllineid);
            this.grpLineDef.Controls.Add(this.txtTrainNo);
            this.grpLineDef.Controls.Add(this.txtTime);
            this.grpLineDef.Controls.Add(this.txtdate);
            this.grpLineDef.Controls.Add(this.btnLineDEf);
            this.grpLineDef.Controls.Add(this.label15);
            this.grpLineDef.Controls.Add(this.TxtRemark);
            this.grpLineDef.Controls.Add(this.label13);
            this.grpLineDef.Controls.Add(this.label10);
            this.grpLineDef.Controls.Add(this.label11);
            this.grpLineDef.Controls.Add(this.label8);
            this.grpLineDef.Controls.Add(this.label9);
            this.grpLineDef.Controls.Add(this.label7);
            this.grpLineDef.Controls.Add(this.cmbTrainSet);
            this.grpLineDef.Controls.Add(this.label4);
            this.grpLineDef.Controls.Add(this.cmbRsType);
            this.grpLineDef.Controls.Add(this.label2);
            this.grpLineDef.Controls.Add(this.cmbDep);
            this.grpLineDef.Controls.Add(this.lblVal4);
            this.grpLineDef.Controls.Add(this.txtDesc);
            this.grpLineDef.Controls.Add(this.label5);
            this.grpLineDef.Controls.Add(this.chkLineDefect);
            this.grpLineDef.Font = new System.Drawing.Font("Verdana", 22F, System.Drawing.FontStyle.Bold);
            this.grpLineDef.Location = new System.Drawing.Point(7, 13);
            this.grpLineDef.Name = "grpLineDef";
            this.grpLineDef.Size = new System.Drawing.Size(732, 425);
            this.grpLineDef.TabIndex = 40;
            this.grpLineDef.TabStop = false;
            this.grpLineDef.Text = "Line-defect (If any )";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Location = new System.Drawing.Point(343, 200);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(16, 14);
            this.label18.TabIndex = 98;
            this.label18.Text = "*";
            // 
            // lblLocType
            // 
            this.lblLocType.AutoSize = true;
            this.lblLocType.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocType.ForeColor = System.Drawing.Color.Red;
            this.lblLocType.Location = new System.Drawing.Point(530, 90);
            this.lblLocType.Name = "lblLocType";
            this.lblLocType.Size = new System.Drawing.Size(0, 14);
            this.lblLocType.TabIndex = 97;
            // 
            // lblLoc
            // 
            this.lblLoc.AutoSize = true;
            this.lblLoc.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoc.ForeColor = System.Drawing.Color.Red;
            this.lblLoc.Location = new System.Drawing.Point(154, 136);
            this.lblLoc.Name = "lblLoc";
            this.lblLoc.Size = new System.Drawing.Size(0, 14);
            this.lblLoc.TabIndex = 96;
            // 
            // lblline
            // 
            this.lblline.AutoSize = true;
            this.lblline.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblline.ForeColor = System.Drawing.Color.Red;
            this.lblline.Location = new System.Drawing.Point(154, 90);
            this.lblline.Name = "lblline";
            this.lblline.Size = new System.Drawing.Size(0, 14);
            this.lblline.TabIndex = 95;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.label16.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label16.Location = new System.Drawing.Point(356, 64);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(131, 18);
            this.label16.TabIndex = 94;
            this.label16.Text = "Location Type";
            // 
            // cmbTetraLoc
            // 
            this.cmbTetraLoc.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbTetraLoc.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbTetraLoc.DropDownHeight = 400;
            this.cmbTetraLoc.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.cmbTetraLoc.FormattingEnabled = true;
            this.cmbTetraLoc.IntegralHeight = false;
            this.cmbTetraLoc.Location = new System.Drawing.Point(151, 107);
            this.cmbTetraLoc.Name = "cmbTetraLoc";
            this.cmbTetraLoc.Size = new System.Drawing.Size(180, 26);
            this.cmbTetraLoc.TabIndex = 93;
            this.cmbTetraLoc.SelectedIndexChanged += new System.EventHandler(this.cmbTetraLoc_SelectedIndexChanged);
            this.cmbTetraLoc.Click += new System.EventHandler(this.cmbTetraLocType_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(5, 107);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(16, 14);
            this.label12.TabIndex = 92;
            this.label12.Text = "*";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label1.Location = new System.Drawing.Point(18, 107);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 18);
            this.label1.TabIndex = 91;
            this.label1.Text = "Location";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(343, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 14);
            this.label3.TabIndex = 90;
            this.label3.Text = "*";
            // 
            // cmbLine
            // 
            this.cmbLine.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbLine.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbLine.DropDownHeight = 400;
            this.cmbLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLine.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.cmbLine.FormattingEnabled = true;
            this.cmbLine.IntegralHeight = false;
            this.cmbLine.Location = new System.Drawing.Point(151, 62);
            this.cmbLine.Name = "cmbLine";
            this.cmbLine.Size = new System.Drawing.Size(180, 26);
            this.cmbLine.TabIndex = 89;
            this.cmbLine.SelectedIndexChanged += new System.EventHandler(this.cmbLine_SelectedIndexChanged);
            this.cmbLine.Click += new System.EventHandler(this.cmbTetraLocType_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(5, 62);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(16, 14);
            this.label6.TabIndex = 88;
            this.label6.Text = "*";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.label17.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label17.Location = new System.Drawing.Point(18, 62);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(44, 18);
            this.label17.TabIndex = 87;
            this.label17.Text = "Line";
            // 
            // cmbTetraLocType
            // 
            this.cmbTetraLocType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbTetraLocType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbTetraLocType.DropDownHeight = 400;
            this.cmbTetraLocType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTetraLocType.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Bold);
            this.cmbTetraLocType.FormattingEnabled = true;
            this.cmbTetraLocType.IntegralHeight = false;
            this.cmbTetraLocType.Location = new System.Drawing.Point(529, 64);
            this.cmbTetraLocType.Name = "cmbTetraLocType";
            this.cmbTetraLocType.Size = new System.Drawing.Size(189, 26);
            this.cmbTetraLocType.TabIndex = 86;
            this.cmbTetraLocType.SelectedIndexChanged += new System.EventHandler(this.cmbTetraLocType_SelectedIndexChanged);
            this.cmbTetraLocType.Click += new System.EventHandler(this.cmbTetraLocType_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.label14.Location = new System.Drawing.Point(21, 423);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(0, 14);
            this.label14.TabIndex = 75;
            // 
            // lbllineid
            // 
            this.lbllineid.AutoSize = true;
            this.lbllineid.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.lbllineid.Location = new System.Drawing.Point(16, 350);
            this.lbllineid.Name = "lbllineid";
            this.lbllineid.Size = new System.Drawing.Size(0, 14);
            this.lbllineid.TabIndex = 74;
            // 
            // txtTrainNo
            // 
            this.txtTrainNo.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.txtTrainNo.Location = new System.Drawing.Point(151, 290);
            this.txtTrainNo.MaxLength = 6;
            this.txtTrainNo.Name = "txtTrainNo";
            this.txtTrainNo.Size = new System.Drawing.Size(180, 27);
            this.txtTrainNo.TabIndex = 73;
            this.txtTrainNo.Click += new System.EventHandler(this.txtTrainNo_Click);
            this.txtTrainNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTrainNo_KeyPress);
            // 
            // txtTime
            // 
            this.txtTime.CustomFormat = "HH:mm";
            this.txtTime.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.txtTime.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.txtTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtTime.Location = new System.Drawing.Point(530, 153);
            this.txtTime.Name = "txtTime";
            this.txtTime.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTime.ShowUpDown = true;
            this.txtTime.Size = new System.Drawing.Size(189, 27);
            this.txtTime.TabIndex = 72;
            this.txtTime.Value = new System.DateTime(2023, 5, 3, 18, 10, 0, 0);
            this.txtTime.Enter += new System.EventHandler(this.txtdate_Enter);
            // 
            // txtdate
            // 
            this.txtdate.CustomFormat = "dd-MM-yyyy";
            this.txtdate.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.txtdate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtdate.Location = new System.Drawing.Point(529, 107);
            this.txtdate.Name = "txtdate";
            this.txtdate.Size = new System.Drawing.Size(189, 27);
            this.txtdate.TabIndex = 71;
            this.txtdate.Enter += new System.EventHandler(this.txtdate_Enter);
            // 
            // btnLineDEf
            // 
            this.btnLineDEf.AutoSize = true;
            this.btnLineDEf.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(79)))), ((int)(((byte)(160)))));
            this.btnLineDEf.Font = new System.Drawing.Font("Verdana", 15F, System.Drawing.FontStyle.Bold);
            this.btnLineDEf.ForeColor = System.Drawing.Color.White;
            this.btnLineDEf.Location = new System.Drawing.Point(529, 350);
            this.btnLineDEf.Name = "btnLineDEf";
            this.btnLineDEf.Size = new System.Drawing.Size(190, 55);
            this.btnLineDEf.TabIndex = 27;
            this.btnLineDEf.Text = "Save";
            this.btnLineDEf.UseVisualStyleBackColor = false;
            this.btnLineDEf.Click += new System.EventHandler(this.btnLineDEf_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.label15.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label15.Location = new System.Drawing.Point(356, 277);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(86, 18);
            this.label15.TabIndex = 69;
            this.label15.Text = "Remarks";
            // 
            // TxtRemark
            // 
            this.TxtRemark.Font = new System.Drawing.Font("Verdana", 12F);
            this.TxtRemark.Location = new System.Drawing.Point(530, 277);
            this.TxtRemark.MaxLength = 150;
            this.TxtRemark.Multiline = true;
            this.TxtRemark.Name = "TxtRemark";
            this.TxtRemark.Size = new System.Drawing.Size(189, 50);
            this.TxtRemark.TabIndex = 68;
            this.TxtRemark.Click += new System.EventHandler(this.txtlineDef_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.label13.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label13.Location = new System.Drawing.Point(357, 199);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(106, 18);
            this.label13.TabIndex = 66;
            this.label13.Text = "Description";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(343, 153);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(16, 14);
            this.label10.TabIndex = 65;
            this.label10.Text = "*";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.label11.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label11.Location = new System.Drawing.Point(356, 153);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(163, 18);
            this.label11.TabIndex = 64;
            this.label11.Text = "Observation Time";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(343, 107);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(16, 14);
            this.label8.TabIndex = 63;
            this.label8.Text = "*";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.label9.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label9.Location = new System.Drawing.Point(356, 107);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(162, 18);
            this.label9.TabIndex = 62;
            this.label9.Text = "Observation Date";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.label7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label7.Location = new System.Drawing.Point(18, 290);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(89, 18);
            this.label7.TabIndex = 59;
            this.label7.Text = "Train No.";
            // 
            // cmbTrainSet
            // 
            this.cmbTrainSet.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbTrainSet.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbTrainSet.DropDownHeight = 400;
            this.cmbTrainSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTrainSet.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.cmbTrainSet.FormattingEnabled = true;
            this.cmbTrainSet.IntegralHeight = false;
            this.cmbTrainSet.Location = new System.Drawing.Point(151, 246);
            this.cmbTrainSet.Name = "cmbTrainSet";
            this.cmbTrainSet.Size = new System.Drawing.Size(180, 26);
            this.cmbTrainSet.TabIndex = 58;
            this.cmbTrainSet.Click += new System.EventHandler(this.cmbTetraLocType_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label4.Location = new System.Drawing.Point(18, 246);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(123, 18);
            this.label4.TabIndex = 56;
            this.label4.Text = "Train Set No.";
            // 
            // cmbRsType
            // 
            this.cmbRsType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbRsType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbRsType.DropDownHeight = 400;
            this.cmbRsType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRsType.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.cmbRsType.FormattingEnabled = true;
            this.cmbRsType.IntegralHeight = false;
            this.cmbRsType.Location = new System.Drawing.Point(151, 199);
            this.cmbRsType.Name = "cmbRsType";
            this.cmbRsType.Size = new System.Drawing.Size(180, 26);
            this.cmbRsType.TabIndex = 55;
            this.cmbRsType.SelectedIndexChanged += new System.EventHandler(this.cmbRsType_SelectedIndexChanged);
            this.cmbRsType.Click += new System.EventHandler(this.cmbTetraLocType_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label2.Location = new System.Drawing.Point(18, 199);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 18);
            this.label2.TabIndex = 53;
            this.label2.Text = "RS Type";
            // 
            // cmbDep
            // 
            this.cmbDep.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbDep.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbDep.DropDownHeight = 400;
            this.cmbDep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDep.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.cmbDep.FormattingEnabled = true;
            this.cmbDep.IntegralHeight = false;
            this.cmbDep.Location = new System.Drawing.Point(151, 153);
            this.cmbDep.Name = "cmbDep";
            this.cmbDep.Size = new System.Drawing.Size(180, 26);
            this.cmbDep.TabIndex = 52;
            this.cmbDep.SelectedIndexChanged += new System.EventHandler(this.cmbDep_SelectedIndexChanged);
            this.cmbDep.Click += new System.EventHandler(this.cmbTetraLocType_Click);
            // 
            // lblVal4
            // 
            this.lblVal4.AutoSize = true;
            this.lblVal4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.lblVal4.ForeColor = System.Drawing.Color.Red;
            this.lblVal4.Location = new System.Drawing.Point(5, 153);
            this.lblVal4.Name = "lblVal4";
            this.lblVal4.Size = new System.Drawing.Size(16, 14);
            this.lblVal4.TabIndex = 51;
            this.lblVal4.Text = "*";
            // 
            // txtDesc
            // 
            this.txtDesc.Font = new System.Drawing.Font("Verdana", 12F);
            this.txtDesc.Location = new System.Drawing.Point(530, 199);
            this.txtDesc.MaxLength = 150;
            this.txtDesc.Multiline = true;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(189, 49);
            this.txtDesc.TabIndex = 22;
            this.txtDesc.Click += new System.EventHandler(this.txtlineDef_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.label5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label5.Location = new System.Drawing.Point(18, 153);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(114, 18);
            this.label5.TabIndex = 23;
            this.label5.Text = "Department";
            // 
            // chkLineDefect
            // 
            this.chkLineDefect.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.chkLineDefect.Location = new System.Drawing.Point(151, 365);
            this.chkLineDefect.Name = "chkLineDefect";
            this.chkLineDefect.Size = new System.Drawing.Size(200, 30);
            this.chkLineDefect.TabIndex = 99;
            this.chkLineDefect.Text = "No line defect";
            this.chkLineDefect.Visible = false;
            this.chkLineDefect.CheckedChanged += new System.EventHandler(this.chkLineDefect_CheckedChanged);
            // 
            // FrmSelfLineDef
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(745, 450);
            this.Controls.Add(this.grpLineDef);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmSelfLineDef";
            this.Text = "FrmSelfLineDef";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.grpLineDef.ResumeLayout(false);
            this.grpLineDef.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpLineDef;
        private System.Windows.Forms.Label lbllineid;
        private System.Windows.Forms.TextBox txtTrainNo;
        private System.Windows.Forms.DateTimePicker txtTime;
        private System.Windows.Forms.DateTimePicker txtdate;
        private System.Windows.Forms.Button btnLineDEf;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox TxtRemark;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbTrainSet;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbRsType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbDep;
        private System.Windows.Forms.Label lblVal4;
        private System.Windows.Forms.TextBox txtDesc;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chkLineDefect;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cmbTetraLoc;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbLine;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cmbTetraLocType;
        private System.Windows.Forms.Label lblLocType;
        private System.Windows.Forms.Label lblLoc;
        private System.Windows.Forms.Label lblline;
        private System.Windows.Forms.Label label18;
    }
}
