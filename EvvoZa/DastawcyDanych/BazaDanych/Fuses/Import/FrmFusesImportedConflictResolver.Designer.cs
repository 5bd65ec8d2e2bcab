namespace EvvoZa.DastawcyDanych.BazaDanych.Fuses.Import
{
    partial class FrmFusesImportedConflictResolver
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;
        private ComponentFactory.Krypton.Toolkit.KryptonPalette kryptonPalette1;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnValuePE5;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxDecision;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnValuePE6;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblConflict;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblValue;
        public ComponentFactory.Krypton.Toolkit.KryptonLabel lblConflictCause;
        public ComponentFactory.Krypton.Toolkit.KryptonLabel lblValueName;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.btnValuePE5 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.checkBoxDecision = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.btnValuePE6 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.lblConflictCause = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblConflict = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblValueName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblValue = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.AutoSize = true;
            this.kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.RibbonGalleryBook;
            this.kryptonGroup1.Location = new System.Drawing.Point(0, 0);
            this.kryptonGroup1.Name = "kryptonGroup1";
            // 
            // kryptonGroup1.Panel
            // 
            this.kryptonGroup1.Panel.Controls.Add(this.btnValuePE5);
            this.kryptonGroup1.Panel.Controls.Add(this.checkBoxDecision);
            this.kryptonGroup1.Panel.Controls.Add(this.btnValuePE6);
            this.kryptonGroup1.Panel.Controls.Add(this.lblConflictCause);
            this.kryptonGroup1.Panel.Controls.Add(this.lblConflict);
            this.kryptonGroup1.Panel.Controls.Add(this.lblValueName);
            this.kryptonGroup1.Panel.Controls.Add(this.lblValue);
            this.kryptonGroup1.Size = new System.Drawing.Size(424, 219);
            this.kryptonGroup1.TabIndex = 8;
            // 
            // btnValuePE5
            // 
            this.btnValuePE5.Location = new System.Drawing.Point(32, 136);
            this.btnValuePE5.Name = "btnValuePE5";
            this.btnValuePE5.Size = new System.Drawing.Size(171, 64);
            this.btnValuePE5.TabIndex = 4;
            this.btnValuePE5.Tag = "btnValuePE5";
            this.btnValuePE5.Values.Image = global::EvvoZa.Properties.Resources.databasePe5_32;
            this.btnValuePE5.Values.Text = "btnValuePE5";
            this.btnValuePE5.Click += new System.EventHandler(this.btnValuePE5_Click);
            // 
            // checkBoxDecision
            // 
            this.checkBoxDecision.Location = new System.Drawing.Point(16, 101);
            this.checkBoxDecision.Name = "checkBoxDecision";
            this.checkBoxDecision.Size = new System.Drawing.Size(158, 26);
            this.checkBoxDecision.TabIndex = 6;
            this.checkBoxDecision.Tag = "checkBoxDecision";
            this.checkBoxDecision.Values.Text = "checkBoxDecision";
            this.checkBoxDecision.CheckedChanged += new System.EventHandler(this.checkBoxDecision_CheckedChanged);
            // 
            // btnValuePE6
            // 
            this.btnValuePE6.Location = new System.Drawing.Point(232, 136);
            this.btnValuePE6.Name = "btnValuePE6";
            this.btnValuePE6.Size = new System.Drawing.Size(168, 64);
            this.btnValuePE6.TabIndex = 5;
            this.btnValuePE6.Tag = "btnValuePE6";
            this.btnValuePE6.Values.Image = global::EvvoZa.Properties.Resources.databasePe6_32;
            this.btnValuePE6.Values.Text = "btnValuePE6";
            this.btnValuePE6.Click += new System.EventHandler(this.btnValuePE6_Click);
            // 
            // lblConflictCause
            // 
            this.lblConflictCause.Location = new System.Drawing.Point(8, 69);
            this.lblConflictCause.Name = "lblConflictCause";
            this.lblConflictCause.Size = new System.Drawing.Size(129, 26);
            this.lblConflictCause.TabIndex = 3;
            this.lblConflictCause.Tag = "lblConflictCause";
            this.lblConflictCause.Values.Text = "lblConflictCause";
            // 
            // lblConflict
            // 
            this.lblConflict.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.lblConflict.Location = new System.Drawing.Point(8, 5);
            this.lblConflict.Name = "lblConflict";
            this.lblConflict.Size = new System.Drawing.Size(92, 26);
            this.lblConflict.TabIndex = 0;
            this.lblConflict.Tag = "lblConflict";
            this.lblConflict.Values.Text = "lblConflict";
            // 
            // lblValueName
            // 
            this.lblValueName.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.lblValueName.Location = new System.Drawing.Point(80, 37);
            this.lblValueName.Name = "lblValueName";
            this.lblValueName.Size = new System.Drawing.Size(121, 26);
            this.lblValueName.TabIndex = 2;
            this.lblValueName.Tag = "lblValueName";
            this.lblValueName.Values.Text = "lblValueName";
            // 
            // lblValue
            // 
            this.lblValue.Location = new System.Drawing.Point(8, 37);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(70, 26);
            this.lblValue.TabIndex = 1;
            this.lblValue.Tag = "lblValue";
            this.lblValue.Values.Text = "lblValue";
            // 
            // FrmFusesImportedConflictResolver
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(424, 219);
            this.ControlBox = false;
            this.Controls.Add(this.kryptonGroup1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFusesImportedConflictResolver";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "importFusesProgress";
            this.TransparencyKey = System.Drawing.SystemColors.Control;
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            this.kryptonGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
