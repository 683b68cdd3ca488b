namespace Kiosk_Win_NEW
{
    partial class FrmTesting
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

        private void InitializeComponent()
        {
            this.GrpTstTrain = new System.Windows.Forms.GroupBox();
            this.txtTrainNo = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbLoc = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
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
            this.label7 = new System.Windows.Forms.Label();
            this.lblexitmsg = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.GrpTstTrain.SuspendLayout();
            this.SuspendLayout();
            // 
            // GrpTstTrain
            // 
            this.GrpTstTrain.Controls.Add(this.txtTrainNo);
            this.GrpTstTrain.Controls.Add(this.label11);
            this.GrpTstTrain.Controls.Add(this.label13);
            this.GrpTstTrain.Controls.Add(this.cmbLoc);
            this.GrpTstTrain.Controls.Add(this.label12);
            this.GrpTstTrain.Controls.Add(this.label14);
            this.GrpTstTrain.Controls.Add(this.label10);
            this.GrpTstTrain.Controls.Add(this.label9);
            this.GrpTstTrain.Controls.Add(this.label8);
            this.GrpTstTrain.Controls.Add(this.label2);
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
            this.GrpTstTrain.Location = new System.Drawing.Point(12, 63);
            this.GrpTstTrain.Name = "GrpTstTrain";
            this.GrpTstTrain.Size = new System.Drawing.Size(896, 312);
            this.GrpTstTrain.TabIndex = 11;
            this.GrpTstTrain.TabStop = false;
            // 
            // txtTrainNo
            // 
            this.txtTrainNo.Font = new System.Drawing.Font("Verdana", 16F);
            this.txtTrainNo.Location = new System.Drawing.Point(152, 248);
            this.txtTrainNo.MaxLength = 6;
            this.txtTrainNo.Name = "txtTrainNo";
            this.txtTrainNo.Size = new System.Drawing.Size(296, 33);
            this.txtTrainNo.TabIndex = 92;
            this.txtTrainNo.Click += new System.EventHandler(this.txtTrainNo_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(5, 251);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(25, 25);
            this.label11.TabIndex = 91;
            this.label11.Text = "*";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Verdana", 15F);
            this.label13.Location = new System.Drawing.Point(23, 251);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(119, 25);
            this.label13.TabIndex = 90;
            this.label13.Text = "Train No. :";
            // 
            // cmbLoc
            // 
            this.cmbLoc.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbLoc.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbLoc.DropDownHeight = 400;
            this.cmbLoc.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.cmbLoc.FormattingEnabled = true;
            this.cmbLoc.IntegralHeight = false;
            this.cmbLoc.Location = new System.Drawing.Point(589, 49);
            this.cmbLoc.Name = "cmbLoc";
            this.cmbLoc.Size = new System.Drawing.Size(277, 26);
            this.cmbLoc.TabIndex = 87;
            this.cmbLoc.Click += new System.EventHandler(this.cmbLoc_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(455, 55);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(16, 14);
            this.label12.TabIndex = 86;
            this.label12.Text = "*";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Verdana", 15F);
            this.label14.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label14.Location = new System.Drawing.Point(464, 49);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(119, 25);
            this.label14.TabIndex = 85;
            this.label14.Text = "Location  :";
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(453, 106);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(15, 18);
            this.label10.TabIndex = 57;
            this.label10.Text = "*";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(4, 171);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(16, 21);
            this.label9.TabIndex = 56;
            this.label9.Text = "*";
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(4, 106);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(16, 21);
            this.label8.TabIndex = 55;
            this.label8.Text = "*";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(4, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 21);
            this.label2.TabIndex = 54;
            this.label2.Text = "*";
            // 
            // txtDate
            // 
            this.txtDate.CustomFormat = "dd-MM-yyyy";
            this.txtDate.Enabled = false;
            this.txtDate.Font = new System.Drawing.Font("Verdana", 16F);
            this.txtDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtDate.Location = new System.Drawing.Point(152, 52);
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(296, 33);
            this.txtDate.TabIndex = 53;
            this.txtDate.Enter += new System.EventHandler(this.txtDate_Enter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 15F);
            this.label1.Location = new System.Drawing.Point(16, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(131, 25);
            this.label1.TabIndex = 52;
            this.label1.Text = "Date         :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Verdana", 15F);
            this.label6.Location = new System.Drawing.Point(467, 165);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(116, 25);
            this.label6.TabIndex = 51;
            this.label6.Text = "Remarks :";
            // 
            // txtRem
            // 
            this.txtRem.Font = new System.Drawing.Font("Verdana", 16F);
            this.txtRem.Location = new System.Drawing.Point(589, 165);
            this.txtRem.MaxLength = 100;
            this.txtRem.Multiline = true;
            this.txtRem.Name = "txtRem";
            this.txtRem.Size = new System.Drawing.Size(277, 66);
            this.txtRem.TabIndex = 50;
            this.txtRem.Click += new System.EventHandler(this.cmbLoc_Click);
            // 
            // TxtEndtime
            // 
            this.TxtEndtime.CustomFormat = "HH:mm";
            this.TxtEndtime.Font = new System.Drawing.Font("Verdana", 16F);
            this.TxtEndtime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.TxtEndtime.Location = new System.Drawing.Point(589, 106);
            this.TxtEndtime.Name = "TxtEndtime";
            this.TxtEndtime.ShowUpDown = true;
            this.TxtEndtime.Size = new System.Drawing.Size(277, 33);
            this.TxtEndtime.TabIndex = 49;
            this.TxtEndtime.Enter += new System.EventHandler(this.txtDate_Enter);
            // 
            // txtStrDate
            // 
            this.txtStrDate.CustomFormat = "HH:mm";
            this.txtStrDate.Font = new System.Drawing.Font("Verdana", 16F);
            this.txtStrDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtStrDate.Location = new System.Drawing.Point(152, 106);
            this.txtStrDate.Name = "txtStrDate";
            this.txtStrDate.ShowUpDown = true;
            this.txtStrDate.Size = new System.Drawing.Size(296, 33);
            this.txtStrDate.TabIndex = 48;
            this.txtStrDate.Enter += new System.EventHandler(this.txtDate_Enter);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 15F);
            this.label4.Location = new System.Drawing.Point(465, 106);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(118, 25);
            this.label4.TabIndex = 47;
            this.label4.Text = "End time :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 15F);
            this.label5.Location = new System.Drawing.Point(16, 106);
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
            this.btnTesting.Location = new System.Drawing.Point(726, 248);
            this.btnTesting.Name = "btnTesting";
            this.btnTesting.Size = new System.Drawing.Size(140, 49);
            this.btnTesting.TabIndex = 26;
            this.btnTesting.UseVisualStyleBackColor = false;
            this.btnTesting.Click += new System.EventHandler(this.btnTesting_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 15F);
            this.label3.Location = new System.Drawing.Point(16, 170);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 25);
            this.label3.TabIndex = 21;
            this.label3.Text = "KM's         :";
            // 
            // txtKm
            // 
            this.txtKm.Font = new System.Drawing.Font("Verdana", 16F);
            this.txtKm.Location = new System.Drawing.Point(152, 164);
            this.txtKm.MaxLength = 3;
            this.txtKm.Name = "txtKm";
            this.txtKm.Size = new System.Drawing.Size(296, 33);
            this.txtKm.TabIndex = 20;
            this.txtKm.Click += new System.EventHandler(this.cmbLoc_Click);
            this.txtKm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKm_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(381, 31);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(228, 36);
            this.label7.TabIndex = 62;
            this.label7.Text = "Testing in depot";
            // 
            // lblexitmsg
            // 
            this.lblexitmsg.AutoSize = true;
            this.lblexitmsg.Font = new System.Drawing.Font("Verdana", 15F);
            this.lblexitmsg.ForeColor = System.Drawing.Color.Red;
            this.lblexitmsg.Location = new System.Drawing.Point(83, 394);
            this.lblexitmsg.Name = "lblexitmsg";
            this.lblexitmsg.Size = new System.Drawing.Size(0, 25);
            this.lblexitmsg.TabIndex = 92;
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.LightGray;
            this.btnBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Font = new System.Drawing.Font("Verdana", 16F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnBack.Location = new System.Drawing.Point(12, 12);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(138, 47);
            this.btnBack.TabIndex = 93;
            this.btnBack.Text = "Back";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // FrmTesting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(920, 440);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.lblexitmsg);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.GrpTstTrain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmTesting";
            this.Text = "FrmTesting";
            this.Click += new System.EventHandler(this.btnBack_Click);
            this.GrpTstTrain.ResumeLayout(false);
            this.GrpTstTrain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox GrpTstTrain;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtKm;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtRem;
        private System.Windows.Forms.DateTimePicker TxtEndtime;
        private System.Windows.Forms.DateTimePicker txtStrDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker txtDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnTesting;
        private System.Windows.Forms.ComboBox cmbLoc;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblexitmsg;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.TextBox txtTrainNo;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
    }
}
