namespace EvvoZa.KontrolkiGlowne
{
    partial class frmCreateNewFileProtocol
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
            this.createNewFileProtocol1 = new GoogleMicrosoftWinFormsUI.GMWFU.Controls.CreateNewFileProtocol();
            this.SuspendLayout();
            // 
            // createNewFileProtocol1
            // 
            this.createNewFileProtocol1.AutoSize = true;
            this.createNewFileProtocol1.BackColor = System.Drawing.Color.Transparent;
            this.createNewFileProtocol1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.createNewFileProtocol1.FileLocationType = GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum.FileLocationType.Local;
            this.createNewFileProtocol1.FileOperation = default(GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum.FileOperation);
            this.createNewFileProtocol1.Location = new System.Drawing.Point(0, 0);
            this.createNewFileProtocol1.Name = "createNewFileProtocol1";
            this.createNewFileProtocol1.Padding = new System.Windows.Forms.Padding(5);
            this.createNewFileProtocol1.Size = new System.Drawing.Size(453, 169);
            this.createNewFileProtocol1.TabIndex = 1;
            this.createNewFileProtocol1.GetApplicationName += new GoogleMicrosoftWinFormsUI.GMWFU.Controls.CreateNewFileProtocol.EventHandlerFileElement(this.createNewFileProtocol1_GetApplicationName);
            this.createNewFileProtocol1.GetFileName += new GoogleMicrosoftWinFormsUI.GMWFU.Controls.CreateNewFileProtocol.EventHandlerFileElement(this.createNewFileProtocol1_GetFileName);
            this.createNewFileProtocol1.CreateFileOnTemp += new GoogleMicrosoftWinFormsUI.GMWFU.Controls.CreateNewFileProtocol.EventHandler(this.createNewFileProtocol1_CreateFileOnTemp);
            this.createNewFileProtocol1.AddFileToRecentFileList += new GoogleMicrosoftWinFormsUI.GMWFU.Controls.CreateNewFileProtocol.EventHandlerRecentList(this.createNewFileProtocol1_AddFileToRecentFileList);
            this.createNewFileProtocol1.CheckFileExist += new GoogleMicrosoftWinFormsUI.GMWFU.Controls.CreateNewFileProtocol.EventHandlerCheckFile(this.createNewFileProtocol1_CheckFileExist_1);
            // 
            // frmCreateNewFileProtocol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(453, 169);
            this.Controls.Add(this.createNewFileProtocol1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlAlternate;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCreateNewFileProtocol";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmCreateNewFileProtocol";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private GoogleMicrosoftWinFormsUI.GMWFU.Controls.CreateNewFileProtocol createNewFileProtocol1;
    }
}
