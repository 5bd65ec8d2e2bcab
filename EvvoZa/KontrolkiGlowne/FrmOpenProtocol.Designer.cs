namespace EvvoZa.KontrolkiGlowne
{
    partial class FrmOpenProtocol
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
            this.locationDecision1 = new GoogleMicrosoftWinFormsUI.Controls.LocationDecision();
            this.SuspendLayout();
            // 
            // locationDecision1
            // 
            this.locationDecision1.AutoSize = true;
            this.locationDecision1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.locationDecision1.Location = new System.Drawing.Point(0, 0);
            this.locationDecision1.Name = "locationDecision1";
            this.locationDecision1.Size = new System.Drawing.Size(707, 98);
            this.locationDecision1.TabIndex = 0;
            this.locationDecision1.LocalFile += new GoogleMicrosoftWinFormsUI.Controls.LocationDecision.EventHandlerLocalFile(this.locationDecision1_LocalFile);
            this.locationDecision1.GoogleDrive += new GoogleMicrosoftWinFormsUI.Controls.LocationDecision.EventHandlerDriveFile(this.locationDecision1_GoogleDrive);
            // 
            // FrmOpenProtocol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(707, 98);
            this.Controls.Add(this.locationDecision1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOpenProtocol";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmOpenProtocol";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private GoogleMicrosoftWinFormsUI.Controls.LocationDecision locationDecision1;
    }
}
