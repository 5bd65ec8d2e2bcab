namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    partial class tableR19Form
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

        private void InitializeComponent()
        {
            this.tableR19WarunkiOgolne = new EvvoZa.KontrolkiGlowne.badania.tabele.tableR19WarunkiOgolne();
            this.tableNextTextDateControl1 = new EvvoZa.KontrolkiGlowne.badania.tabele.tableNextTextDateControl();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).BeginInit();
            this.PanelGorny.Panel.SuspendLayout();
            this.PanelGorny.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelGorny
            // 
            this.PanelGorny.Panel.Controls.Add(this.tableNextTextDateControl1);
            this.PanelGorny.Panel.Controls.Add(this.tableR19WarunkiOgolne);
            this.PanelGorny.Size = new System.Drawing.Size(587, 140);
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
            // tableR19WarunkiOgolne
            // 
            this.tableR19WarunkiOgolne.AutoSize = true;
            this.tableR19WarunkiOgolne.Location = new System.Drawing.Point(3, 3);
            this.tableR19WarunkiOgolne.Name = "tableR19WarunkiOgolne";
            this.tableR19WarunkiOgolne.Size = new System.Drawing.Size(150, 75);
            this.tableR19WarunkiOgolne.TabIndex = 0;
            this.tableR19WarunkiOgolne.Tag = "tableR19WarunkiOgolne";
            // 
            // tableNextTextDateControl1
            // 
            this.tableNextTextDateControl1.AutoSize = true;
            this.tableNextTextDateControl1.Location = new System.Drawing.Point(152, 5);
            this.tableNextTextDateControl1.Name = "tableNextTextDateControl1";
            this.tableNextTextDateControl1.Size = new System.Drawing.Size(405, 34);
            this.tableNextTextDateControl1.TabIndex = 1;
            // 
            // tableR19Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableR19Form";
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).EndInit();
            this.PanelGorny.Panel.ResumeLayout(false);
            this.PanelGorny.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).EndInit();
            this.PanelGorny.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private EvvoZa.KontrolkiGlowne.badania.tabele.tableR19WarunkiOgolne tableR19WarunkiOgolne;
        private EvvoZa.KontrolkiGlowne.badania.tabele.tableNextTextDateControl tableNextTextDateControl1;
    }
}
