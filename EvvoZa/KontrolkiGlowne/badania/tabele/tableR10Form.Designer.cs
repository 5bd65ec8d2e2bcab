namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    partial class tableR10Form
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private tableR10WarunkiOgolne tableR10WarunkiOgolne;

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
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableR10WarunkiOgolne = new EvvoZa.KontrolkiGlowne.badania.tabele.tableR10WarunkiOgolne();
            this.tableNextTextDateControl1 = new EvvoZa.KontrolkiGlowne.badania.tabele.tableNextTextDateControl();
            this.Button_Maps = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            // 
            // buttonSaveChangePanelGorny
            // 
            ((ComponentFactory.Krypton.Toolkit.ButtonSpec)(this.buttonSaveChangePanelGorny)).Image = global::EvvoZa.Properties.Resources.save_16;
            // 
            // buttonCancelChangePanelGorny
            // 
            ((ComponentFactory.Krypton.Toolkit.ButtonSpec)(this.buttonCancelChangePanelGorny)).Image = global::EvvoZa.Properties.Resources.cancel_16;
            // 
            // tableR10WarunkiOgolne
            // 
            this.tableR10WarunkiOgolne.AutoSize = true;
            this.tableR10WarunkiOgolne.Location = new System.Drawing.Point(3, 3);
            this.tableR10WarunkiOgolne.Name = "tableR10WarunkiOgolne";
            this.tableR10WarunkiOgolne.Size = new System.Drawing.Size(464, 75);
            this.tableR10WarunkiOgolne.TabIndex = 0;
            this.tableR10WarunkiOgolne.Tag = "tableR10WarunkiOgolne";
            // 
            // tableNextTextDateControl1
            // 
            this.tableNextTextDateControl1.AutoSize = true;
            this.tableNextTextDateControl1.Location = new System.Drawing.Point(3, 84);
            this.tableNextTextDateControl1.Name = "tableNextTextDateControl1";
            this.tableNextTextDateControl1.Size = new System.Drawing.Size(405, 34);
            this.tableNextTextDateControl1.TabIndex = 1;
            // 
            // Button_Maps
            // 
            this.Button_Maps.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Button_Maps.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.Button_Maps.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.Button_Maps.AutoSize = true;
            this.Button_Maps.Location = new System.Drawing.Point(467, 3612);
            this.Button_Maps.Name = "Button_Maps";
            this.Button_Maps.Size = new System.Drawing.Size(38, 38);
            this.Button_Maps.TabIndex = 3;
            this.Button_Maps.Values.Image = global::EvvoZa.Properties.Resources.maps_32;
            this.Button_Maps.Values.Text = "";
            this.Button_Maps.Click += new System.EventHandler(this.Button_Maps_Click);
            // 
            // tableR10Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableR10Form";
            this.ResumeLayout(false);

        }

        #endregion

        private tableNextTextDateControl tableNextTextDateControl1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton Button_Maps;
    }
}
