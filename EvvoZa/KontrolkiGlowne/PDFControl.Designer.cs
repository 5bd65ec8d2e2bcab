namespace EvvoZa.KontrolkiGlowne
{
    partial class PDFControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblPdfFileName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(143, 83);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lblPdfFileName
            // 
            this.lblPdfFileName.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblPdfFileName.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ToolTip;
            this.lblPdfFileName.Location = new System.Drawing.Point(0, 83);
            this.lblPdfFileName.Name = "lblPdfFileName";
            this.lblPdfFileName.Size = new System.Drawing.Size(143, 22);
            this.lblPdfFileName.TabIndex = 1;
            this.lblPdfFileName.Tag = "lblPdfFileName";
            this.lblPdfFileName.Values.Text = "lblPdfFileName";
            // 
            // PDFControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblPdfFileName);
            this.Name = "PDFControl";
            this.Size = new System.Drawing.Size(143, 105);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblPdfFileName;
    }
}
