/*
 * Places a tableR13WarunkiOgolne and a tableNextTextDateControl in the top panel of the
 * parentTableForm base and hands both to base-class fields. The ID constructor then attaches a
 * ProtocolTableR13 and calls initialiseControl and ReloadLang.
 */
using EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using EvvoZa.DastawcyDanych.Protocol.Table;
using System;
namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    class tableR13Form : parentTableForm
    {
        private System.ComponentModel.IContainer components;
        private tableR13WarunkiOgolne tableR13WarunkiOgolne1;
        private tableNextTextDateControl tableNextTextDateControl1;

        public tableR13Form()
        {
            // This must run first because the two child controls are created inside it and are
            // null until then.
            InitializeComponent();
            this.kontrolkaDatyKolejnegoBadania = tableNextTextDateControl1;
            this.kontrolkaWarunkowOgolnych = tableR13WarunkiOgolne1;
            this.kontrolkaWarunkowOgolnych.owner = this;
            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;
            this.filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.All;

        }
        public tableR13Form(Int64 TREk_1_ID)
            : this()
        {
            // The chained this() has already wired the child controls, so protocolTable is set on
            // a fully built form before initialiseControl runs.
            this.protocolTable = new ProtocolTableR13( TREk_1_ID );
            this.initialiseControl();
            this.ReloadLang();
        }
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
            this.tableR13WarunkiOgolne1 = new tableR13WarunkiOgolne();
            this.tableNextTextDateControl1 = new tableNextTextDateControl();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).BeginInit();
            this.PanelGorny.Panel.SuspendLayout();
            this.PanelGorny.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelGorny.Panel
            // 
            this.PanelGorny.Panel.Controls.Add(this.tableNextTextDateControl1);
            this.PanelGorny.Panel.Controls.Add(this.tableR13WarunkiOgolne1);
            this.PanelGorny.Size = new System.Drawing.Size(587, 140);
            this.PanelGorny.ValuesPrimary.Heading = "HeaderGroup";
            this.PanelGorny.ValuesPrimary.Image = global::EvvoZa.Properties.Resources.circleInfo_16;
            this.PanelGorny.ValuesSecondary.Heading = "";
            this.buttonSaveChangePanelGorny.Image = global::EvvoZa.Properties.Resources.save_16;
            this.buttonCancelChangePanelGorny.Image = global::EvvoZa.Properties.Resources.cancel_16;
            // 
            // tableR13WarunkiOgolne1
            // 
            this.tableR13WarunkiOgolne1.AutoSize = true;
            this.tableR13WarunkiOgolne1.Location = new System.Drawing.Point(3, 3);
            this.tableR13WarunkiOgolne1.Name = "tableR13WarunkiOgolne1";
            this.tableR13WarunkiOgolne1.Size = new System.Drawing.Size(160, 77);
            this.tableR13WarunkiOgolne1.TabIndex = 0;
            // 
            // tableNextTextDateControl1
            // 
            this.tableNextTextDateControl1.AutoSize = true;
            this.tableNextTextDateControl1.Location = new System.Drawing.Point(200, 8);
            this.tableNextTextDateControl1.Name = "tableNextTextDateControl1";
            this.tableNextTextDateControl1.Size = new System.Drawing.Size(450, 45);
            this.tableNextTextDateControl1.TabIndex = 1;
            // 
            // tableR13Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableR13Form";
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).EndInit();
            this.PanelGorny.Panel.ResumeLayout(false);
            this.PanelGorny.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).EndInit();
            this.PanelGorny.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
