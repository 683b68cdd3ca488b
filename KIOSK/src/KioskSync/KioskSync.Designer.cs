namespace KioskSync
{
    partial class KioskSync
    {
        // The fields are declared in KioskSync.cs.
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
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.lblSyncTable = new System.Windows.Forms.Label();
            this.lblMode = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // timer2
            // 
            this.timer2.Interval = 60000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // lblSyncTable
            // 
            this.lblSyncTable.Location = new System.Drawing.Point(12, 40);
            this.lblSyncTable.Name = "lblSyncTable";
            this.lblSyncTable.Size = new System.Drawing.Size(460, 40);
            // 
            // lblMode
            // 
            this.lblMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lblMode.Location = new System.Drawing.Point(12, 9);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(200, 25);
            // 
            // KioskSync
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 90);
            this.Controls.Add(this.lblSyncTable);
            this.Controls.Add(this.lblMode);
            this.Name = "KioskSync";
            this.ShowInTaskbar = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Text = "Kiosk Sync";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
