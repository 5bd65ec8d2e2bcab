namespace EvvoZa.DastawcyDanych.Export
{
    partial class frmSelectMeterToExport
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
            this.labelInfo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.radioMPI2ndGroup = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.radioMPI530 = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.checkSetMeter = new ComponentFactory.Krypton.Toolkit.KryptonCheckSet();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkSetMeter)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.labelInfo);
            this.kryptonPanel1.Controls.Add(this.radioMPI2ndGroup);
            this.kryptonPanel1.Controls.Add(this.radioMPI530);
            this.kryptonPanel1.Controls.Add(this.buttonOK);
            this.kryptonPanel1.Controls.Add(this.buttonCancel);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(364, 151);
            this.kryptonPanel1.TabIndex = 0;
            // 
            // labelInfo
            // 
            this.labelInfo.Location = new System.Drawing.Point(12, 12);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(340, 20);
            this.labelInfo.TabIndex = 0;
            this.labelInfo.Values.Text = "Wyślij strukturę do miernika:";
            // 
            // radioMPI2ndGroup
            // 
            this.radioMPI2ndGroup.Location = new System.Drawing.Point(24, 42);
            this.radioMPI2ndGroup.Name = "radioMPI2ndGroup";
            this.radioMPI2ndGroup.Size = new System.Drawing.Size(320, 20);
            this.radioMPI2ndGroup.TabIndex = 1;
            this.radioMPI2ndGroup.Values.Text = "MPI-540, MPI-540-PV, MPI-536";
            // 
            // radioMPI530
            // 
            this.radioMPI530.Location = new System.Drawing.Point(24, 70);
            this.radioMPI530.Name = "radioMPI530";
            this.radioMPI530.Size = new System.Drawing.Size(320, 20);
            this.radioMPI530.TabIndex = 2;
            this.radioMPI530.Values.Text = "MPI-530";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(170, 110);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(86, 28);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Values.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(266, 110);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(86, 28);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Values.Text = "Anuluj";
            // 
            // checkSetMeter
            // 
            this.checkSetMeter.CheckButtons.Add(this.radioMPI2ndGroup);
            this.checkSetMeter.CheckButtons.Add(this.radioMPI530);
            this.checkSetMeter.CheckedButton = this.radioMPI2ndGroup;
            // 
            // frmSelectMeterToExport
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(364, 151);
            this.Controls.Add(this.kryptonPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectMeterToExport";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MPI";
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkSetMeter)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelInfo;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton radioMPI2ndGroup;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton radioMPI530;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckSet checkSetMeter;
    }
}
