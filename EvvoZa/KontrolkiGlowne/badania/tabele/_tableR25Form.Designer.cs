namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    partial class tableR25Form
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private tableR25WarunkiOgolne tableR25WarunkiOgolne;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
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
            this.tableR25WarunkiOgolne = new tableR25WarunkiOgolne();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableNextTextDateControl1 = new tableNextTextDateControl();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonSaveChangePanelGorny
            // 
            this.buttonSaveChangePanelGorny.Image = global::EvvoZa.Properties.Resources.save_16;
            // 
            // buttonCancelChangePanelGorny
            // 
            this.buttonCancelChangePanelGorny.Image = global::EvvoZa.Properties.Resources.cancel_16;
            // 
            // tableR25WarunkiOgolne
            // 
            this.tableR25WarunkiOgolne.AutoSize = true;
            this.tableR25WarunkiOgolne.Location = new System.Drawing.Point(3, 3);
            this.tableR25WarunkiOgolne.Name = "tableR25WarunkiOgolne";
            this.tableR25WarunkiOgolne.Size = new System.Drawing.Size(254, 77);
            this.tableR25WarunkiOgolne.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.tableR25WarunkiOgolne);
            this.flowLayoutPanel1.Controls.Add(this.tableNextTextDateControl1);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(716, 134);
            this.flowLayoutPanel1.TabIndex = 4;
            this.flowLayoutPanel1.SizeChanged += new System.EventHandler(this.flowLayoutPanel1_SizeChanged);
            // 
            // tableNextTextDateControl1
            // 
            this.tableNextTextDateControl1.AutoSize = true;
            this.tableNextTextDateControl1.Location = new System.Drawing.Point(263, 3);
            this.tableNextTextDateControl1.Name = "tableNextTextDateControl1";
            this.tableNextTextDateControl1.Size = new System.Drawing.Size(450, 45);
            this.tableNextTextDateControl1.TabIndex = 5;
            // 
            // tableR25Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableR25Form";
            this.Size = new System.Drawing.Size(687, 579);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
