namespace Kiosk_Win_NEW
{
    partial class FrmNextDuty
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dutyHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dutyRowStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle viewButtonStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle tripHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle tripRowStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dgdutydetails = new System.Windows.Forms.DataGridView();
            this.View = new System.Windows.Forms.DataGridViewButtonColumn();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.dgtraindetails = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.BtnNext = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdutydetails)).BeginInit();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgtraindetails)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.White;
            this.groupBox2.Controls.Add(this.dgdutydetails);
            this.groupBox2.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold);
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox2.Location = new System.Drawing.Point(9, 64);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(901, 198);
            this.groupBox2.TabIndex = 77;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Next Duty details";
            // 
            // dgdutydetails
            // 
            this.dgdutydetails.AllowUserToAddRows = false;
            this.dgdutydetails.AllowUserToDeleteRows = false;
            this.dgdutydetails.AllowUserToResizeColumns = false;
            this.dgdutydetails.AllowUserToResizeRows = false;
            this.dgdutydetails.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgdutydetails.BackgroundColor = System.Drawing.Color.White;
            this.dgdutydetails.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dutyHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dutyHeaderStyle.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
            dutyHeaderStyle.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold);
            dutyHeaderStyle.ForeColor = System.Drawing.Color.White;
            dutyHeaderStyle.SelectionBackColor = System.Drawing.Color.White;
            dutyHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dutyHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdutydetails.ColumnHeadersDefaultCellStyle = dutyHeaderStyle;
            this.dgdutydetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdutydetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.View});
            this.dgdutydetails.EnableHeadersVisualStyles = false;
            this.dgdutydetails.Location = new System.Drawing.Point(12, 29);
            this.dgdutydetails.Name = "dgdutydetails";
            this.dgdutydetails.ReadOnly = true;
            this.dgdutydetails.RowHeadersVisible = false;
            this.dgdutydetails.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            dutyRowStyle.BackColor = System.Drawing.Color.LightYellow;
            dutyRowStyle.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgdutydetails.RowsDefaultCellStyle = dutyRowStyle;
            this.dgdutydetails.RowTemplate.Height = 40;
            this.dgdutydetails.Size = new System.Drawing.Size(876, 160);
            this.dgdutydetails.TabIndex = 10;
            this.dgdutydetails.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdutydetails_CellContentClick);
            // 
            // View
            // 
            viewButtonStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            viewButtonStyle.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            viewButtonStyle.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            viewButtonStyle.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            viewButtonStyle.SelectionBackColor = System.Drawing.Color.Green;
            viewButtonStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.View.DefaultCellStyle = viewButtonStyle;
            this.View.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.View.HeaderText = "View";
            this.View.Name = "View";
            this.View.ReadOnly = true;
            this.View.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.View.Text = "ViewTrip";
            this.View.ToolTipText = "Click here for view";
            this.View.UseColumnTextForButtonValue = true;
            this.View.Width = 70;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.dgtraindetails);
            this.groupBox12.Font = new System.Drawing.Font("Verdana", 16F, System.Drawing.FontStyle.Bold);
            this.groupBox12.Location = new System.Drawing.Point(7, 265);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(903, 278);
            this.groupBox12.TabIndex = 76;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Trips details";
            // 
            // dgtraindetails
            // 
            this.dgtraindetails.AllowUserToAddRows = false;
            this.dgtraindetails.AllowUserToDeleteRows = false;
            this.dgtraindetails.AllowUserToResizeColumns = false;
            this.dgtraindetails.AllowUserToResizeRows = false;
            this.dgtraindetails.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgtraindetails.BackgroundColor = System.Drawing.Color.White;
            this.dgtraindetails.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            tripHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            tripHeaderStyle.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
            tripHeaderStyle.Font = new System.Drawing.Font("Verdana", 16F, System.Drawing.FontStyle.Bold);
            tripHeaderStyle.ForeColor = System.Drawing.Color.White;
            tripHeaderStyle.SelectionBackColor = System.Drawing.Color.White;
            tripHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            tripHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgtraindetails.ColumnHeadersDefaultCellStyle = tripHeaderStyle;
            this.dgtraindetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgtraindetails.EnableHeadersVisualStyles = false;
            this.dgtraindetails.Location = new System.Drawing.Point(14, 32);
            this.dgtraindetails.Name = "dgtraindetails";
            this.dgtraindetails.ReadOnly = true;
            this.dgtraindetails.RowHeadersVisible = false;
            this.dgtraindetails.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            tripRowStyle.BackColor = System.Drawing.Color.LightYellow;
            tripRowStyle.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgtraindetails.RowsDefaultCellStyle = tripRowStyle;
            this.dgtraindetails.RowTemplate.Height = 40;
            this.dgtraindetails.Size = new System.Drawing.Size(876, 237);
            this.dgtraindetails.TabIndex = 11;
            this.dgtraindetails.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgtraindetails_DataBindingComplete);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(6, 551);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(639, 31);
            this.label1.TabIndex = 78;
            this.label1.Text = "Note :- In case of failure please contact crew control";
            // 
            // BtnNext
            // 
            this.BtnNext.BackColor = System.Drawing.Color.FromArgb(20, 79, 160);
            this.BtnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnNext.Font = new System.Drawing.Font("Verdana", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnNext.ForeColor = System.Drawing.Color.White;
            this.BtnNext.Location = new System.Drawing.Point(332, 588);
            this.BtnNext.Name = "BtnNext";
            this.BtnNext.Size = new System.Drawing.Size(283, 47);
            this.BtnNext.TabIndex = 75;
            this.BtnNext.Text = "Acknowledge";
            this.BtnNext.UseVisualStyleBackColor = false;
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click_1);
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.LightGray;
            this.btnBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Font = new System.Drawing.Font("Verdana", 16F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnBack.Location = new System.Drawing.Point(12, 12);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(138, 47);
            this.btnBack.TabIndex = 79;
            this.btnBack.Text = "Back";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click_1);
            // 
            // FrmNextDuty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = false;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(920, 645);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox12);
            this.Controls.Add(this.BtnNext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmNextDuty";
            this.Text = "FrmNextDuty";
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgdutydetails)).EndInit();
            this.groupBox12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgtraindetails)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button BtnNext;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgdutydetails;
        private System.Windows.Forms.DataGridViewButtonColumn View;
        private System.Windows.Forms.DataGridView dgtraindetails;
        private System.Windows.Forms.Button btnBack;
    }
}
