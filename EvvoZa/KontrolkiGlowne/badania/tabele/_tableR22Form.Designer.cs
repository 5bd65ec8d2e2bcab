namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    partial class tableR22Form
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private tableR22WarunkiOgolne tableWarunkiOgolne;
        private tableNextTextDateControl tableNextTextDateControl1;


        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; w przeciwnym wypadku fałsz.</param>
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
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableWarunkiOgolne = new tableR22WarunkiOgolne();
            this.tableNextTextDateControl1 = new tableNextTextDateControl();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).BeginInit();
            this.PanelGorny.Panel.SuspendLayout();
            this.PanelGorny.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelGorny
            // 
            this.PanelGorny.Panel.Controls.Add(this.tableNextTextDateControl1);
            this.PanelGorny.Panel.Controls.Add(this.tableWarunkiOgolne);
            this.PanelGorny.Size = new System.Drawing.Size(715, 180);
            this.PanelGorny.ValuesPrimary.Heading = "HeaderGroup";
            this.PanelGorny.ValuesPrimary.Image = global::EvvoZa.Properties.Resources.circleInfo_16;
            this.PanelGorny.ValuesSecondary.Heading = "";
            // 
            // buttonSaveChangePanelGorny
            // 
            this.buttonSaveChangePanelGorny.Image = global::EvvoZa.Properties.Resources.save_16;
            // 
            // buttonCancelChangePanelGorny
            // 
            this.buttonCancelChangePanelGorny.Image = global::EvvoZa.Properties.Resources.cancel_16;
            // 
            // tableWarunkiOgolne
            // 
            this.tableWarunkiOgolne.AutoSize = true;
            this.tableWarunkiOgolne.Location = new System.Drawing.Point(3, 3);
            this.tableWarunkiOgolne.Name = "tableWarunkiOgolne";
            this.tableWarunkiOgolne.Size = new System.Drawing.Size(613, 75);
            this.tableWarunkiOgolne.TabIndex = 0;
            // 
            // tableNextTextDateControl1
            // 
            this.tableNextTextDateControl1.AutoSize = true;
            this.tableNextTextDateControl1.BackColor = System.Drawing.SystemColors.Control;
            this.tableNextTextDateControl1.Location = new System.Drawing.Point(3, 84);
            this.tableNextTextDateControl1.Name = "tableNextTextDateControl1";
            this.tableNextTextDateControl1.Size = new System.Drawing.Size(405, 34);
            this.tableNextTextDateControl1.TabIndex = 1;
            // 
            // tableR22Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableR22Form";
            this.Size = new System.Drawing.Size(723, 579);
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).EndInit();
            this.PanelGorny.Panel.ResumeLayout(false);
            this.PanelGorny.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).EndInit();
            this.PanelGorny.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
