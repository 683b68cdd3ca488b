namespace Kiosk_Win_NEW
{
    partial class FrmTraining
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
            this.label7 = new System.Windows.Forms.Label();
            this.GrpTstTrain = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtTrainNo = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbLoc = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.CmbTrainingType = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtNo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBatchNo = new System.Windows.Forms.TextBox();
            this.txtDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtRem = new System.Windows.Forms.TextBox();
            this.TxtEndtime = new System.Windows.Forms.DateTimePicker();
            this.txtStrDate = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnTesting = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtKm = new System.Windows.Forms.TextBox();
            this.lblexitmsg = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.GrpTstTrain.SuspendLayout();
            this.SuspendLayout();
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(345, 29);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(239, 36);
            this.label7.TabIndex = 65;
            this.label7.Text = "Training in depot";
            // 
            // GrpTstTrain
            // 
            this.GrpTstTrain.Controls.Add(this.label19);
            this.GrpTstTrain.Controls.Add(this.txtTrainNo);
            this.GrpTstTrain.Controls.Add(this.label17);
            this.GrpTstTrain.Controls.Add(this.label18);
            this.GrpTstTrain.Controls.Add(this.cmbLoc);
            this.GrpTstTrain.Controls.Add(this.label14);
            this.GrpTstTrain.Controls.Add(this.label16);
            this.GrpTstTrain.Controls.Add(this.label15);
            this.GrpTstTrain.Controls.Add(this.label13);
            this.GrpTstTrain.Controls.Add(this.label12);
            this.GrpTstTrain.Controls.Add(this.label11);
            this.GrpTstTrain.Controls.Add(this.label10);
            this.GrpTstTrain.Controls.Add(this.CmbTrainingType);
            this.GrpTstTrain.Controls.Add(this.label9);
            this.GrpTstTrain.Controls.Add(this.label8);
            this.GrpTstTrain.Controls.Add(this.txtNo);
            this.GrpTstTrain.Controls.Add(this.label2);
            this.GrpTstTrain.Controls.Add(this.txtBatchNo);
            this.GrpTstTrain.Controls.Add(this.txtDate);
            this.GrpTstTrain.Controls.Add(this.label1);
            this.GrpTstTrain.Controls.Add(this.label6);
            this.GrpTstTrain.Controls.Add(this.txtRem);
            this.GrpTstTrain.Controls.Add(this.TxtEndtime);
            this.GrpTstTrain.Controls.Add(this.txtStrDate);
            this.GrpTstTrain.Controls.Add(this.label4);
            this.GrpTstTrain.Controls.Add(this.label5);
            this.GrpTstTrain.Controls.Add(this.btnTesting);
            this.GrpTstTrain.Controls.Add(this.label3);
            this.GrpTstTrain.Controls.Add(this.txtKm);
            this.GrpTstTrain.Font = new System.Drawing.Font("Verdana", 30F);
            this.GrpTstTrain.Location = new System.Drawing.Point(7, 46);
            this.GrpTstTrain.Name = "GrpTstTrain";
            this.GrpTstTrain.Size = new System.Drawing.Size(905, 400);
            this.GrpTstTrain.TabIndex = 64;
            this.GrpTstTrain.TabStop = false;
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.ForeColor = System.Drawing.Color.Red;
            this.label19.Location = new System.Drawing.Point(458, 255);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(19, 25);
            this.label19.TabIndex = 94;
            this.label19.Text = "*";
            // 
            // txtTrainNo
            // 
            this.txtTrainNo.Font = new System.Drawing.Font("Verdana", 16F);
            this.txtTrainNo.Location = new System.Drawing.Point(610, 297);
            this.txtTrainNo.MaxLength = 6;
            this.txtTrainNo.Name = "txtTrainNo";
            this.txtTrainNo.Size = new System.Drawing.Size(290, 33);
            this.txtTrainNo.TabIndex = 93;
            this.txtTrainNo.Click += new System.EventHandler(this.txtTrainNo_Click);
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.Red;
            this.label17.Location = new System.Drawing.Point(457, 300);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(19, 25);
            this.label17.TabIndex = 92;
            this.label17.Text = "*";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Verdana", 15F);
            this.label18.Location = new System.Drawing.Point(473, 300);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(133, 25);
            this.label18.TabIndex = 91;
            this.label18.Text = "Train No.   :";
            // 
            // cmbLoc
            // 
            this.cmbLoc.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbLoc.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbLoc.DropDownHeight = 400;
            this.cmbLoc.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.cmbLoc.FormattingEnabled = true;
            this.cmbLoc.IntegralHeight = false;
            this.cmbLoc.Location = new System.Drawing.Point(153, 172);
            this.cmbLoc.Name = "cmbLoc";
            this.cmbLoc.Size = new System.Drawing.Size(297, 26);
            this.cmbLoc.TabIndex = 90;
            this.cmbLoc.Click += new System.EventHandler(this.cmbLoc_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.label14.ForeColor = System.Drawing.Color.Red;
            this.label14.Location = new System.Drawing.Point(2, 177);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(16, 14);
            this.label14.TabIndex = 89;
            this.label14.Text = "*";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Verdana", 15F);
            this.label16.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label16.Location = new System.Drawing.Point(14, 171);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(133, 25);
            this.label16.TabIndex = 88;
            this.label16.Text = "Location    :";
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.Red;
            this.label15.Location = new System.Drawing.Point(461, 104);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(16, 17);
            this.label15.TabIndex = 66;
            this.label15.Text = "*";
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.Red;
            this.label13.Location = new System.Drawing.Point(2, 210);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(16, 17);
            this.label13.TabIndex = 64;
            this.label13.Text = "*";
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(459, 252);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(10, 17);
            this.label12.TabIndex = 63;
            this.label12.Text = "*";
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(2, 104);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(16, 17);
            this.label11.TabIndex = 62;
            this.label11.Text = "*";
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(2, 59);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(16, 17);
            this.label10.TabIndex = 61;
            this.label10.Text = "*";
            // 
            // CmbTrainingType
            // 
            this.CmbTrainingType.DropDownHeight = 400;
            this.CmbTrainingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbTrainingType.Font = new System.Drawing.Font("Verdana", 16F);
            this.CmbTrainingType.IntegralHeight = false;
            this.CmbTrainingType.Location = new System.Drawing.Point(153, 297);
            this.CmbTrainingType.Name = "CmbTrainingType";
            this.CmbTrainingType.Size = new System.Drawing.Size(297, 33);
            this.CmbTrainingType.TabIndex = 60;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Verdana", 15F);
            this.label9.Location = new System.Drawing.Point(16, 275);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(131, 50);
            this.label9.TabIndex = 59;
            this.label9.Text = "Type of\ntrainings   :";
            this.label9.UseMnemonic = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Verdana", 15F);
            this.label8.Location = new System.Drawing.Point(16, 210);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(131, 50);
            this.label8.TabIndex = 57;
            this.label8.Text = "No. of\ntrainees    :";
            this.label8.UseMnemonic = false;
            // 
            // txtNo
            // 
            this.txtNo.Font = new System.Drawing.Font("Verdana", 16F);
            this.txtNo.Location = new System.Drawing.Point(153, 233);
            this.txtNo.MaxLength = 2;
            this.txtNo.Name = "txtNo";
            this.txtNo.Size = new System.Drawing.Size(297, 33);
            this.txtNo.TabIndex = 56;
            this.txtNo.Click += new System.EventHandler(this.txtNo_Click);
            this.txtNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKm_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 15F);
            this.label2.Location = new System.Drawing.Point(473, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(133, 25);
            this.label2.TabIndex = 55;
            this.label2.Text = "Batch No.  :";
            // 
            // txtBatchNo
            // 
            this.txtBatchNo.Font = new System.Drawing.Font("Verdana", 16F);
            this.txtBatchNo.Location = new System.Drawing.Point(610, 55);
            this.txtBatchNo.MaxLength = 10;
            this.txtBatchNo.Name = "txtBatchNo";
            this.txtBatchNo.Size = new System.Drawing.Size(289, 33);
            this.txtBatchNo.TabIndex = 54;
            this.txtBatchNo.Click += new System.EventHandler(this.cmbLoc_Click);
            // 
            // txtDate
            // 
            this.txtDate.CustomFormat = "dd-MM-yyyy";
            this.txtDate.Enabled = false;
            this.txtDate.Font = new System.Drawing.Font("Verdana", 16F);
            this.txtDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtDate.Location = new System.Drawing.Point(153, 55);
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(297, 33);
            this.txtDate.TabIndex = 53;
            this.txtDate.Enter += new System.EventHandler(this.txtDate_Enter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 15F);
            this.label1.Location = new System.Drawing.Point(16, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(131, 25);
            this.label1.TabIndex = 52;
            this.label1.Text = "Date         :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Verdana", 15F);
            this.label6.Location = new System.Drawing.Point(476, 150);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(130, 25);
            this.label6.TabIndex = 51;
            this.label6.Text = "Remarks   :";
            // 
            // txtRem
            // 
            this.txtRem.Font = new System.Drawing.Font("Verdana", 16F);
            this.txtRem.Location = new System.Drawing.Point(610, 150);
            this.txtRem.MaxLength = 100;
            this.txtRem.Multiline = true;
            this.txtRem.Name = "txtRem";
            this.txtRem.Size = new System.Drawing.Size(289, 81);
            this.txtRem.TabIndex = 50;
            this.txtRem.Click += new System.EventHandler(this.cmbLoc_Click);
            // 
            // TxtEndtime
            // 
            this.TxtEndtime.CustomFormat = "HH:mm";
            this.TxtEndtime.Font = new System.Drawing.Font("Verdana", 16F);
            this.TxtEndtime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.TxtEndtime.Location = new System.Drawing.Point(610, 102);
            this.TxtEndtime.Name = "TxtEndtime";
            this.TxtEndtime.ShowUpDown = true;
            this.TxtEndtime.Size = new System.Drawing.Size(289, 33);
            this.TxtEndtime.TabIndex = 49;
            this.TxtEndtime.Enter += new System.EventHandler(this.txtDate_Enter);
            // 
            // txtStrDate
            // 
            this.txtStrDate.CustomFormat = "HH:mm";
            this.txtStrDate.Font = new System.Drawing.Font("Verdana", 16F);
            this.txtStrDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtStrDate.Location = new System.Drawing.Point(153, 102);
            this.txtStrDate.Name = "txtStrDate";
            this.txtStrDate.ShowUpDown = true;
            this.txtStrDate.Size = new System.Drawing.Size(297, 33);
            this.txtStrDate.TabIndex = 48;
            this.txtStrDate.Enter += new System.EventHandler(this.txtDate_Enter);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 15F);
            this.label4.Location = new System.Drawing.Point(474, 102);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(132, 25);
            this.label4.TabIndex = 47;
            this.label4.Text = "End time   :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 15F);
            this.label5.Location = new System.Drawing.Point(16, 102);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(131, 25);
            this.label5.TabIndex = 46;
            this.label5.Text = "Start time :";
            // 
            // btnTesting
            // 
            this.btnTesting.AutoSize = true;
            this.btnTesting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(79)))), ((int)(((byte)(160)))));
            this.btnTesting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTesting.Font = new System.Drawing.Font("Verdana", 20F, System.Drawing.FontStyle.Bold);
            this.btnTesting.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnTesting.Location = new System.Drawing.Point(760, 339);
            this.btnTesting.Name = "btnTesting";
            this.btnTesting.Size = new System.Drawing.Size(139, 51);
            this.btnTesting.TabIndex = 26;
            this.btnTesting.UseVisualStyleBackColor = false;
            this.btnTesting.Click += new System.EventHandler(this.btnTRAIing_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 15F);
            this.label3.Location = new System.Drawing.Point(476, 252);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 25);
            this.label3.TabIndex = 21;
            this.label3.Text = "KM\'s         :";
            // 
            // txtKm
            // 
            this.txtKm.Font = new System.Drawing.Font("Verdana", 16F);
            this.txtKm.Location = new System.Drawing.Point(610, 252);
            this.txtKm.MaxLength = 3;
            this.txtKm.Name = "txtKm";
            this.txtKm.Size = new System.Drawing.Size(289, 33);
            this.txtKm.TabIndex = 20;
            this.txtKm.Click += new System.EventHandler(this.txtNo_Click);
            this.txtKm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKm_KeyPress);
            // 
            // lblexitmsg
            // 
            this.lblexitmsg.AutoSize = true;
            this.lblexitmsg.Font = new System.Drawing.Font("Verdana", 15F);
            this.lblexitmsg.ForeColor = System.Drawing.Color.Red;
            this.lblexitmsg.Location = new System.Drawing.Point(20, 411);
            this.lblexitmsg.Name = "lblexitmsg";
            this.lblexitmsg.Size = new System.Drawing.Size(0, 25);
            this.lblexitmsg.TabIndex = 91;
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.LightGray;
            this.btnBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Font = new System.Drawing.Font("Verdana", 16F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnBack.Location = new System.Drawing.Point(7, 12);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(138, 47);
            this.btnBack.TabIndex = 92;
            this.btnBack.Text = "Back";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click_1);
            // 
            // FrmTraining
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(920, 451);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.lblexitmsg);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.GrpTstTrain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmTraining";
            this.Text = "FrmTraining";
            this.GrpTstTrain.ResumeLayout(false);
            this.GrpTstTrain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox GrpTstTrain;
        private System.Windows.Forms.DateTimePicker txtDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtRem;
        private System.Windows.Forms.DateTimePicker TxtEndtime;
        private System.Windows.Forms.DateTimePicker txtStrDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnTesting;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtKm;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtBatchNo;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtNo;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox CmbTrainingType;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbLoc;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblexitmsg;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.TextBox txtTrainNo;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
    }
}
