namespace EvvoZa.KontrolkiGlowne.FirstStart
{
    partial class frmFirstStart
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
            this.labelWelcome = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelInfo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.checkBoxImportFromPE5 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.labelWelcome);
            this.kryptonPanel1.Controls.Add(this.labelInfo);
            this.kryptonPanel1.Controls.Add(this.checkBoxImportFromPE5);
            this.kryptonPanel1.Controls.Add(this.buttonOK);
            this.kryptonPanel1.Controls.Add(this.buttonCancel);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(484, 231);
            this.kryptonPanel1.TabIndex = 0;
            // 
            // labelWelcome
            // 
            this.labelWelcome.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitlePanel;
            this.labelWelcome.Location = new System.Drawing.Point(12, 12);
            this.labelWelcome.Name = "labelWelcome";
            this.labelWelcome.Size = new System.Drawing.Size(460, 30);
            this.labelWelcome.TabIndex = 0;
            this.labelWelcome.Tag = "labelWelcome";
            this.labelWelcome.Values.Text = "labelWelcome";
            // 
            // labelInfo
            // 
            this.labelInfo.Location = new System.Drawing.Point(12, 52);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(460, 90);
            this.labelInfo.TabIndex = 1;
            this.labelInfo.Tag = "labelInfo";
            this.labelInfo.Values.Text = "labelInfo";
            // 
            // checkBoxImportFromPE5
            // 
            this.checkBoxImportFromPE5.Location = new System.Drawing.Point(12, 152);
            this.checkBoxImportFromPE5.Name = "checkBoxImportFromPE5";
            this.checkBoxImportFromPE5.Size = new System.Drawing.Size(460, 20);
            this.checkBoxImportFromPE5.TabIndex = 2;
            this.checkBoxImportFromPE5.Tag = "checkBoxImportFromPE5";
            this.checkBoxImportFromPE5.Values.Text = "checkBoxImportFromPE5";
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(256, 192);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(105, 27);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Tag = "buttonOK";
            this.buttonOK.Values.Text = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(367, 192);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(105, 27);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Tag = "buttonCancel";
            this.buttonCancel.Values.Text = "buttonCancel";
            // 
            // frmFirstStart
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(484, 231);
            this.Controls.Add(this.kryptonPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFirstStart";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmFirstStart";
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelWelcome;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelInfo;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxImportFromPE5;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
    }
}
