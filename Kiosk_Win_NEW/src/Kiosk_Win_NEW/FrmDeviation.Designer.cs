namespace Kiosk_Win_NEW
{
    partial class FrmDeviation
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grpDeviations = new System.Windows.Forms.GroupBox();
            this.lblTotKm = new System.Windows.Forms.Label();
            this.btntraing = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.dgtraindetails = new System.Windows.Forms.DataGridView();
            this.ClmSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Action = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btnTesting = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.BtnNext = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.grpDeviations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgtraindetails)).BeginInit();
            this.SuspendLayout();
            // 
            // grpDeviations
            // 
            this.grpDeviations.AutoSize = true;
            this.grpDeviations.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpDeviations.Controls.Add(this.lblTotKm);
            this.grpDeviations.Controls.Add(this.btntraing);
            this.grpDeviations.Controls.Add(this.btnRemove);
            this.grpDeviations.Controls.Add(this.dgtraindetails);
            this.grpDeviations.Controls.Add(this.btnTesting);
            this.grpDeviations.Controls.Add(this.btnAdd);
            this.grpDeviations.Font = new System.Drawing.Font("Verdana", 16F);
            this.grpDeviations.Location = new System.Drawing.Point(10, 63);
            this.grpDeviations.Name = "grpDeviations";
            this.grpDeviations.Size = new System.Drawing.Size(880, 506);
            this.grpDeviations.TabIndex = 35;
            this.grpDeviations.TabStop = false;
            this.grpDeviations.Text = "Duty Trips";
            // 
            // lblTotKm
            // 
            this.lblTotKm.AutoSize = true;
            this.lblTotKm.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.lblTotKm.ForeColor = System.Drawing.Color.Red;
            this.lblTotKm.Location = new System.Drawing.Point(713, 25);
            this.lblTotKm.Name = "lblTotKm";
            this.lblTotKm.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTotKm.Size = new System.Drawing.Size(0, 18);
            this.lblTotKm.TabIndex = 70;
            this.lblTotKm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btntraing
            // 
            this.btntraing.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(79)))), ((int)(((byte)(160)))));
            this.btntraing.FlatAppearance.BorderSize = 0;
            this.btntraing.Font = new System.Drawing.Font("Verdana", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btntraing.ForeColor = System.Drawing.Color.White;
            this.btntraing.Location = new System.Drawing.Point(360, 394);
            this.btntraing.Name = "btntraing";
            this.btntraing.Size = new System.Drawing.Size(167, 80);
            this.btntraing.TabIndex = 50;
            this.btntraing.Text = "Training Trips";
            this.btntraing.UseMnemonic = false;
            this.btntraing.UseVisualStyleBackColor = false;
            this.btntraing.Click += new System.EventHandler(this.btntraing_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.BackColor = System.Drawing.Color.Red;
            this.btnRemove.FlatAppearance.BorderSize = 0;
            this.btnRemove.Font = new System.Drawing.Font("Verdana", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemove.ForeColor = System.Drawing.Color.White;
            this.btnRemove.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRemove.Location = new System.Drawing.Point(726, 393);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(148, 60);
            this.btnRemove.TabIndex = 48;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = false;
            this.btnRemove.Click += new System.EventHandler(this.button2_Click);
            this.btnRemove.MouseHover += new System.EventHandler(this.btnRemove_MouseHover);
            // 
            // dgtraindetails
            // 
            this.dgtraindetails.AllowUserToAddRows = false;
            this.dgtraindetails.AllowUserToResizeColumns = false;
            this.dgtraindetails.AllowUserToResizeRows = false;
            this.dgtraindetails.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgtraindetails.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(79)))), ((int)(((byte)(160)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 16F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgtraindetails.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgtraindetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgtraindetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClmSelect,
            this.Action});
            this.dgtraindetails.EnableHeadersVisualStyles = false;
            this.dgtraindetails.Location = new System.Drawing.Point(14, 35);
            this.dgtraindetails.Name = "dgtraindetails";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 16F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgtraindetails.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgtraindetails.RowHeadersVisible = false;
            this.dgtraindetails.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dgtraindetails.RowTemplate.Height = 40;
            this.dgtraindetails.Size = new System.Drawing.Size(860, 355);
            this.dgtraindetails.TabIndex = 46;
            this.dgtraindetails.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgtraindetails_CellContentClick);
            this.dgtraindetails.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgtraindetails_CellPainting);
            this.dgtraindetails.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgtraindetails_DataBindingComplete);
            // 
            // ClmSelect
            // 
            this.ClmSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat; // Mono refuses Popup on a grid check box cell
            this.ClmSelect.HeaderText = "Select";
            this.ClmSelect.Name = "ClmSelect";
            this.ClmSelect.Width = 85;
            // 
            // Action
            // 
            this.Action.HeaderText = "Action";
            this.Action.Name = "Action";
            this.Action.Text = "Edit";
            this.Action.ToolTipText = "Edit";
            this.Action.UseColumnTextForButtonValue = true;
            this.Action.Width = 86;
            // 
            // btnTesting
            // 
            this.btnTesting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(79)))), ((int)(((byte)(160)))));
            this.btnTesting.FlatAppearance.BorderSize = 0;
            this.btnTesting.Font = new System.Drawing.Font("Verdana", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTesting.ForeColor = System.Drawing.Color.White;
            this.btnTesting.Location = new System.Drawing.Point(187, 394);
            this.btnTesting.Name = "btnTesting";
            this.btnTesting.Size = new System.Drawing.Size(167, 80);
            this.btnTesting.TabIndex = 49;
            this.btnTesting.Text = "Testing  Trips";
            this.btnTesting.UseMnemonic = false;
            this.btnTesting.UseVisualStyleBackColor = false;
            this.btnTesting.Click += new System.EventHandler(this.btnTesting_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(79)))), ((int)(((byte)(160)))));
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.ForeColor = System.Drawing.Color.White;
            this.btnAdd.Location = new System.Drawing.Point(14, 394);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(167, 80);
            this.btnAdd.TabIndex = 47;
            this.btnAdd.Text = "Additional Trips";
            this.btnAdd.UseMnemonic = false;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnAdd.MouseHover += new System.EventHandler(this.btnAdd_MouseHover);
            // 
            // BtnNext
            // 
            this.BtnNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(79)))), ((int)(((byte)(160)))));
            this.BtnNext.FlatAppearance.BorderSize = 0;
            this.BtnNext.Font = new System.Drawing.Font("Verdana", 15F, System.Drawing.FontStyle.Bold);
            this.BtnNext.ForeColor = System.Drawing.Color.White;
            this.BtnNext.Location = new System.Drawing.Point(662, 13);
            this.BtnNext.Name = "BtnNext";
            this.BtnNext.Size = new System.Drawing.Size(222, 47);
            this.BtnNext.TabIndex = 80;
            this.BtnNext.Text = "Confirm Trips";
            this.BtnNext.UseVisualStyleBackColor = false;
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click_1);
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.LightGray;
            this.btnBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Font = new System.Drawing.Font("Verdana", 16F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnBack.Location = new System.Drawing.Point(10, 13);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(138, 47);
            this.btnBack.TabIndex = 81;
            this.btnBack.Text = "Back";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click_1);
            // 
            // FrmDeviation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(910, 571);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.BtnNext);
            this.Controls.Add(this.grpDeviations);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmDeviation";
            this.Text = "FrmDeviation";
            this.grpDeviations.ResumeLayout(false);
            this.grpDeviations.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgtraindetails)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpDeviations;
        private System.Windows.Forms.DataGridView dgtraindetails;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button BtnNext;
        private System.Windows.Forms.Button btntraing;
        private System.Windows.Forms.Button btnTesting;
        private System.Windows.Forms.Label lblTotKm;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ClmSelect;
        private System.Windows.Forms.DataGridViewButtonColumn Action;
        private System.Windows.Forms.Button btnBack;
    }
}
