namespace Kiosk_Win_NEW
{
    partial class FrmCirAck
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCirAck));
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkAss = new System.Windows.Forms.CheckBox();
            this.chkAck = new System.Windows.Forms.CheckBox();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkAss);
            this.panel1.Controls.Add(this.chkAck);
            this.panel1.Location = new System.Drawing.Point(0, 583);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(858, 190);
            this.panel1.TabIndex = 5;
            // 
            // chkAss
            // 
            this.chkAss.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkAss.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAss.ForeColor = System.Drawing.Color.Red;
            this.chkAss.Location = new System.Drawing.Point(11, 111);
            this.chkAss.Name = "chkAss";
            this.chkAss.Size = new System.Drawing.Size(844, 72);
            this.chkAss.TabIndex = 6;
            this.chkAss.Text = resources.GetString("chkAss.Text");
            this.chkAss.UseMnemonic = false;
            this.chkAss.UseVisualStyleBackColor = true;
            this.chkAss.CheckedChanged += new System.EventHandler(this.chkAss_CheckedChanged);
            // 
            // chkAck
            // 
            this.chkAck.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkAck.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAck.ForeColor = System.Drawing.Color.Red;
            this.chkAck.Location = new System.Drawing.Point(11, 5);
            this.chkAck.Name = "chkAck";
            this.chkAck.Size = new System.Drawing.Size(844, 64);
            this.chkAck.TabIndex = 4;
            this.chkAck.Text = resources.GetString("chkAck.Text");
            this.chkAck.UseMnemonic = false;
            this.chkAck.UseVisualStyleBackColor = true;
            this.chkAck.CheckedChanged += new System.EventHandler(this.chkAck_CheckedChanged);
            // 
            // webBrowser1
            // 
            this.webBrowser1.AllowNavigation = false;
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Top;
            this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(858, 576);
            this.webBrowser1.TabIndex = 6;
            // 
            // FrmCirAck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.ClientSize = new System.Drawing.Size(858, 774);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCirAck";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCirAck_FormClosing);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chkAck;
        private System.Windows.Forms.CheckBox chkAss;
        private System.Windows.Forms.WebBrowser webBrowser1;
    }
}
