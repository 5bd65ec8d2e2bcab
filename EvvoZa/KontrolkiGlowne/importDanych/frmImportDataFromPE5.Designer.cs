namespace EvvoZa.KontrolkiGlowne.importDanych
{
    partial class frmImportDataFromPE5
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
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.labelPath = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxPath = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.buttonBrowse = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.listElements = new System.Windows.Forms.CheckedListBox();
            this.checkBoxResetData = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.buttonImport = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonClose = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.labelPath);
            this.kryptonPanel1.Controls.Add(this.textBoxPath);
            this.kryptonPanel1.Controls.Add(this.buttonBrowse);
            this.kryptonPanel1.Controls.Add(this.listElements);
            this.kryptonPanel1.Controls.Add(this.checkBoxResetData);
            this.kryptonPanel1.Controls.Add(this.progressBar);
            this.kryptonPanel1.Controls.Add(this.buttonImport);
            this.kryptonPanel1.Controls.Add(this.buttonClose);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(464, 341);
            this.kryptonPanel1.TabIndex = 0;
            // 
            // labelPath
            // 
            this.labelPath.Location = new System.Drawing.Point(12, 12);
            this.labelPath.Name = "labelPath";
            this.labelPath.Size = new System.Drawing.Size(440, 20);
            this.labelPath.TabIndex = 0;
            this.labelPath.Values.Text = "Folder z danymi programu Telbetor PE5:";
            // 
            // textBoxPath
            // 
            this.textBoxPath.Location = new System.Drawing.Point(12, 36);
            this.textBoxPath.Name = "textBoxPath";
            this.textBoxPath.ReadOnly = true;
            this.textBoxPath.Size = new System.Drawing.Size(398, 22);
            this.textBoxPath.TabIndex = 1;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Location = new System.Drawing.Point(416, 34);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(36, 26);
            this.buttonBrowse.TabIndex = 2;
            this.buttonBrowse.Values.Text = "...";
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // listElements
            // 
            this.listElements.CheckOnClick = true;
            this.listElements.Location = new System.Drawing.Point(12, 68);
            this.listElements.Name = "listElements";
            this.listElements.Size = new System.Drawing.Size(440, 170);
            this.listElements.TabIndex = 3;
            // 
            // checkBoxResetData
            // 
            this.checkBoxResetData.Location = new System.Drawing.Point(12, 246);
            this.checkBoxResetData.Name = "checkBoxResetData";
            this.checkBoxResetData.Size = new System.Drawing.Size(440, 20);
            this.checkBoxResetData.TabIndex = 4;
            this.checkBoxResetData.Values.Text = "Usuń obecne dane przed importem";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 272);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(440, 16);
            this.progressBar.TabIndex = 5;
            // 
            // buttonImport
            // 
            this.buttonImport.Location = new System.Drawing.Point(270, 300);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(86, 28);
            this.buttonImport.TabIndex = 6;
            this.buttonImport.Values.Text = "Importuj";
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(366, 300);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(86, 28);
            this.buttonClose.TabIndex = 7;
            this.buttonClose.Values.Text = "Zamknij";
            // 
            // frmImportDataFromPE5
            // 
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(464, 341);
            this.Controls.Add(this.kryptonPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImportDataFromPE5";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import danych z programu Telbetor PE5";
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelPath;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxPath;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonBrowse;
        private System.Windows.Forms.CheckedListBox listElements;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxResetData;
        private System.Windows.Forms.ProgressBar progressBar;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonImport;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonClose;
    }
}
