namespace Kiosk_Win_NEW
{
    partial class FrmTrainingLine
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private double km = 0;
        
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtTrainNo = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.CmbTrainingType = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtNo = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtBatchNo = new System.Windows.Forms.TextBox();
            this.txtDate = new System.Windows.Forms.DateTimePicker();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txtRem = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbEndLoc = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.cmbStartLoc = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.TxtEndtime = new System.Windows.Forms.DateTimePicker();
            this.txtStrDate = new System.Windows.Forms.DateTimePicker();
            this.lblKm = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtTrainNo);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.CmbTrainingType);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.txtNo);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.txtBatchNo);
            this.groupBox1.Controls.Add(this.txtDate);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.txtRem);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cmbEndLoc);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.btnSave);
            this.groupBox1.Controls.Add(this.cmbStartLoc);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.TxtEndtime);
            this.groupBox1.Controls.Add(this.txtStrDate);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(11, 68);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(897, 406);
            this.groupBox1.TabIndex = 61;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Training in line";
            // 
            // txtTrainNo
            // 
            this.txtTrainNo.Font = new System.Drawing.Font("Verdana", 16F);
            this.txtTrainNo.Location = new System.Drawing.Point(166, 336);
            this.txtTrainNo.MaxLength = 6;
            this.txtTrainNo.Name = "txtTrainNo";
            this.txtTrainNo.Size = new System.Drawing.Size(279, 33);
            this.txtTrainNo.TabIndex = 89;
            this.txtTrainNo.Click += new System.EventHandler(this.txtTrainNo_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(19, 339);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(25, 25);
            this.label12.TabIndex = 88;
            this.label12.Text = "*";
            this.label12.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Verdana", 15F);
            this.label13.Location = new System.Drawing.Point(37, 339);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(103, 25);
            this.label13.TabIndex = 87;
            this.label13.Text = "Train No.";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(2, 92);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(21, 26);
            this.label10.TabIndex = 84;
            this.label10.Text = "*";
            // 
            // CmbTrainingType
            // 
            this.CmbTrainingType.DropDownHeight = 400;
            this.CmbTrainingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbTrainingType.Font = new System.Drawing.Font("Verdana", 16F);
            this.CmbTrainingType.IntegralHeight = false;
            this.CmbTrainingType.Location = new System.Drawing.Point(167, 269);
            this.CmbTrainingType.Name = "CmbTrainingType";
            this.CmbTrainingType.Size = new System.Drawing.Size(280, 33);
            this.CmbTrainingType.TabIndex = 83;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Verdana", 15F);
            this.label9.Location = new System.Drawing.Point(19, 269);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(101, 50);
            this.label9.TabIndex = 82;
            this.label9.Text = "Type of\ntrainings";
            this.label9.UseMnemonic = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Verdana", 15F);
            this.label17.Location = new System.Drawing.Point(19, 211);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(94, 50);
            this.label17.TabIndex = 81;
            this.label17.Text = "No. of\ntrainees";
            this.label17.UseMnemonic = false;
            // 
            // txtNo
            // 
            this.txtNo.Font = new System.Drawing.Font("Verdana", 16F);
            this.txtNo.Location = new System.Drawing.Point(167, 211);
            this.txtNo.MaxLength = 2;
            this.txtNo.Name = "txtNo";
            this.txtNo.Size = new System.Drawing.Size(280, 33);
            this.txtNo.TabIndex = 80;
            this.txtNo.Click += new System.EventHandler(this.txtDate_Enter);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Verdana", 15F);
            this.label18.Location = new System.Drawing.Point(463, 93);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(110, 25);
            this.label18.TabIndex = 79;
            this.label18.Text = "Batch No.";
            // 
            // txtBatchNo
            // 
            this.txtBatchNo.Font = new System.Drawing.Font("Verdana", 16F);
            this.txtBatchNo.Location = new System.Drawing.Point(605, 93);
            this.txtBatchNo.MaxLength = 10;
            this.txtBatchNo.Name = "txtBatchNo";
            this.txtBatchNo.Size = new System.Drawing.Size(284, 33);
            this.txtBatchNo.TabIndex = 78;
            this.txtBatchNo.Click += new System.EventHandler(this.cmbStartLoc_Click);
            // 
            // txtDate
            // 
            this.txtDate.CustomFormat = "dd-MM-yyyy";
            this.txtDate.Enabled = false;
            this.txtDate.Font = new System.Drawing.Font("Verdana", 16F);
            this.txtDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtDate.Location = new System.Drawing.Point(166, 93);
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(280, 33);
            this.txtDate.TabIndex = 77;
            this.txtDate.Enter += new System.EventHandler(this.txtDate_Enter);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Verdana", 15F);
            this.label19.Location = new System.Drawing.Point(18, 93);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(75, 25);
            this.label19.TabIndex = 76;
            this.label19.Text = "Date :";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Verdana", 15F);
            this.label20.Location = new System.Drawing.Point(464, 211);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(100, 25);
            this.label20.TabIndex = 75;
            this.label20.Text = "Remarks";
            // 
            // txtRem
            // 
            this.txtRem.Font = new System.Drawing.Font("Verdana", 16F);
            this.txtRem.Location = new System.Drawing.Point(605, 211);
            this.txtRem.MaxLength = 100;
            this.txtRem.Multiline = true;
            this.txtRem.Name = "txtRem";
            this.txtRem.Size = new System.Drawing.Size(285, 81);
            this.txtRem.TabIndex = 74;
            this.txtRem.Click += new System.EventHandler(this.txtRem_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(448, 155);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(21, 26);
            this.label8.TabIndex = 62;
            this.label8.Text = "*";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(449, 37);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(21, 26);
            this.label7.TabIndex = 61;
            this.label7.Text = "*";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(2, 149);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(21, 26);
            this.label6.TabIndex = 60;
            this.label6.Text = "*";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(3, 41);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(21, 26);
            this.label5.TabIndex = 59;
            this.label5.Text = "*";
            // 
            // cmbEndLoc
            // 
            this.cmbEndLoc.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbEndLoc.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbEndLoc.DropDownHeight = 400;
            this.cmbEndLoc.Font = new System.Drawing.Font("Verdana", 16F);
            this.cmbEndLoc.IntegralHeight = false;
            this.cmbEndLoc.Location = new System.Drawing.Point(605, 37);
            this.cmbEndLoc.Name = "cmbEndLoc";
            this.cmbEndLoc.Size = new System.Drawing.Size(284, 33);
            this.cmbEndLoc.TabIndex = 58;
            this.cmbEndLoc.SelectedIndexChanged += new System.EventHandler(this.cmbEndLoc_SelectedIndexChanged);
            this.cmbEndLoc.Click += new System.EventHandler(this.cmbStartLoc_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 15F);
            this.label4.Location = new System.Drawing.Point(468, 37);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(136, 25);
            this.label4.TabIndex = 57;
            this.label4.Text = "End location";
           
           
            // 
            // btnSave
            // 
            this.btnSave.AutoSize = true;
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(79)))), ((int)(((byte)(160)))));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 20F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSave.Location = new System.Drawing.Point(750, 336);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(139, 50);
            this.btnSave.TabIndex = 46;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.button1_Click);
            // 
            // cmbStartLoc
            // 
            this.cmbStartLoc.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbStartLoc.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbStartLoc.DropDownHeight = 400;
            this.cmbStartLoc.Font = new System.Drawing.Font("Verdana", 16F);
            this.cmbStartLoc.IntegralHeight = false;
            this.cmbStartLoc.Location = new System.Drawing.Point(167, 37);
            this.cmbStartLoc.Name = "cmbStartLoc";
            this.cmbStartLoc.Size = new System.Drawing.Size(280, 33);
            this.cmbStartLoc.TabIndex = 56;
            this.cmbStartLoc.SelectedIndexChanged += new System.EventHandler(this.cmbStartLoc_SelectedIndexChanged);
            this.cmbStartLoc.Click += new System.EventHandler(this.cmbStartLoc_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 15F);
            this.label2.Location = new System.Drawing.Point(18, 152);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 25);
            this.label2.TabIndex = 51;
            this.label2.Text = "Start time";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 15F);
            this.label3.Location = new System.Drawing.Point(19, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(149, 25);
            this.label3.TabIndex = 55;
            this.label3.Text = "Start location";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 15F);
            this.label1.Location = new System.Drawing.Point(463, 150);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 25);
            this.label1.TabIndex = 52;
            this.label1.Text = "End time";
            // 
            // TxtEndtime
            // 
            this.TxtEndtime.CustomFormat = "HH:mm";
            this.TxtEndtime.Font = new System.Drawing.Font("Verdana", 16F);
            this.TxtEndtime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.TxtEndtime.Location = new System.Drawing.Point(605, 150);
            this.TxtEndtime.Name = "TxtEndtime";
            this.TxtEndtime.ShowUpDown = true;
            this.TxtEndtime.Size = new System.Drawing.Size(284, 33);
            this.TxtEndtime.TabIndex = 54;
            this.TxtEndtime.Enter += new System.EventHandler(this.txtDate_Enter);
            // 
            // txtStrDate
            // 
            this.txtStrDate.CustomFormat = "HH:mm";
            this.txtStrDate.Font = new System.Drawing.Font("Verdana", 16F);
            this.txtStrDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtStrDate.Location = new System.Drawing.Point(166, 152);
            this.txtStrDate.Name = "txtStrDate";
            this.txtStrDate.ShowUpDown = true;
            this.txtStrDate.Size = new System.Drawing.Size(280, 33);
            this.txtStrDate.TabIndex = 53;
            this.txtStrDate.Enter += new System.EventHandler(this.txtDate_Enter);
            // 
            // lblKm
            // 
            this.lblKm.AutoSize = true;
            this.lblKm.Font = new System.Drawing.Font("Verdana", 15F);
            this.lblKm.ForeColor = System.Drawing.Color.Red;
            this.lblKm.Location = new System.Drawing.Point(434, 34);
            this.lblKm.Name = "lblKm";
            this.lblKm.Size = new System.Drawing.Size(0, 25);
            this.lblKm.TabIndex = 85;
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.LightGray;
            this.btnBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Font = new System.Drawing.Font("Verdana", 16F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnBack.Location = new System.Drawing.Point(11, 12);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(138, 47);
            this.btnBack.TabIndex = 86;
            this.btnBack.Text = "Back";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // FrmTrainingLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(920, 479);
            this.Controls.Add(this.lblKm);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmTrainingLine";
            this.Text = " ";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cmbEndLoc;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ComboBox cmbStartLoc;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker TxtEndtime;
        private System.Windows.Forms.DateTimePicker txtStrDate;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox CmbTrainingType;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtNo;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtBatchNo;
        private System.Windows.Forms.DateTimePicker txtDate;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtRem;
        private System.Windows.Forms.Label lblKm;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.TextBox txtTrainNo;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;

        private MsgBox MsgBox = new MsgBox();
        private KIOSK.CS.Common cn = new KIOSK.CS.Common();
        private byte Success_flag = 0;
        private string SqlQry = "";
        byte ErrFlag = 0;
        string ErrDesc = string.Empty;
        int index = 0;
        int rowEffected = 0;
        private RALBERO.Recordset Rs_KM = new RALBERO.Recordset();
        private bool IsNetworkAvailable = false;
    }
}
