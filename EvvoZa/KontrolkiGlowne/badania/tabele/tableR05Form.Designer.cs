namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    partial class tableR05Form
    {
        private System.ComponentModel.IContainer components = null;
        private tableR05WarunkiOgolne tableR05WarunkiOgolne1;
        private tableNextTextDateControl tableNextTextDateControl1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableR05WarunkiOgolne1 = new EvvoZa.KontrolkiGlowne.badania.tabele.tableR05WarunkiOgolne();
            this.tableNextTextDateControl1 = new EvvoZa.KontrolkiGlowne.badania.tabele.tableNextTextDateControl();
            this.SuspendLayout();
            // 
            // PanelGorny
            // 
            ((ComponentFactory.Krypton.Toolkit.ButtonSpec)(this.buttonSaveChangePanelGorny)).Image = global::EvvoZa.Properties.Resources.save_16;
            ((ComponentFactory.Krypton.Toolkit.ButtonSpec)(this.buttonCancelChangePanelGorny)).Image = global::EvvoZa.Properties.Resources.cancel_16;
            // 
            // tableR05WarunkiOgolne1
            // 
            this.tableR05WarunkiOgolne1.AutoSize = true;
            this.tableR05WarunkiOgolne1.Location = new System.Drawing.Point(3, 3);
            this.tableR05WarunkiOgolne1.Name = "tableR05WarunkiOgolne1";
            this.tableR05WarunkiOgolne1.Size = new System.Drawing.Size(241, 77);
            this.tableR05WarunkiOgolne1.TabIndex = 0;
            // 
            // tableNextTextDateControl1
            // 
            this.tableNextTextDateControl1.AutoSize = true;
            this.tableNextTextDateControl1.Location = new System.Drawing.Point(3, 84);
            this.tableNextTextDateControl1.Name = "tableNextTextDateControl1";
            this.tableNextTextDateControl1.Size = new System.Drawing.Size(434, 45);
            this.tableNextTextDateControl1.TabIndex = 1;
            // 
            // tableR05Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableR05Form";
            this.ResumeLayout(false);

        }
    }
}
