namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    partial class tableR09Form
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// jej zawartość w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tableR09Form));
            this.buttonKableEditor = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tableNextTextDateControl1 = new EvvoZa.KontrolkiGlowne.badania.tabele.tableNextTextDateControl();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableR09WarunkiOgolne1 = new EvvoZa.KontrolkiGlowne.badania.tabele.tableR09WarunkiOgolne();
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
            // buttonKableEditor
            // 
            this.buttonKableEditor.AutoSize = true;
            this.buttonKableEditor.Location = new System.Drawing.Point(3, 3);
            this.buttonKableEditor.Name = "buttonKableEditor";
            this.buttonKableEditor.Size = new System.Drawing.Size(169, 54);
            this.buttonKableEditor.TabIndex = 0;
            this.buttonKableEditor.Tag = "buttonKableEditor";
            this.buttonKableEditor.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonKableEditor.Values.Image")));
            this.buttonKableEditor.Values.Text = "buttonKableEditor";
            this.buttonKableEditor.Click += new System.EventHandler(this.buttonKableEditor_Click);
            // 
            // tableNextTextDateControl1
            // 
            this.tableNextTextDateControl1.AutoSize = true;
            this.tableNextTextDateControl1.Location = new System.Drawing.Point(178, 3);
            this.tableNextTextDateControl1.Name = "tableNextTextDateControl1";
            this.tableNextTextDateControl1.Size = new System.Drawing.Size(450, 45);
            this.tableNextTextDateControl1.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.buttonKableEditor);
            this.flowLayoutPanel1.Controls.Add(this.tableNextTextDateControl1);
            this.flowLayoutPanel1.Controls.Add(this.tableR09WarunkiOgolne1);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(747, 77);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // tableR09WarunkiOgolne1
            // 
            this.tableR09WarunkiOgolne1.AutoSize = true;
            this.tableR09WarunkiOgolne1.Location = new System.Drawing.Point(3, 63);
            this.tableR09WarunkiOgolne1.Name = "tableR09WarunkiOgolne1";
            this.tableR09WarunkiOgolne1.Size = new System.Drawing.Size(522, 71);
            this.tableR09WarunkiOgolne1.TabIndex = 2;
            // 
            // tableR09Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableR09Form";
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel _flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonKableEditor;
        private tableNextTextDateControl tableNextTextDateControl1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private tableR09WarunkiOgolne tableR09WarunkiOgolne1;
    }
}
