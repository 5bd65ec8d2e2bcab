/*
 * Follows the same pattern as the R13 form but is bound to ProtocolTableR14. A
 * tableR14WarunkiOgolne and a tableNextTextDateControl go into the top panel, and the base-class
 * save and cancel buttons are hidden. The designer sizes here are at an 8x16 font scale.
 */
using EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using EvvoZa.DastawcyDanych.Protocol.Table;
using System;
namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    class tableR14Form : parentTableForm
    {
        private System.ComponentModel.IContainer components;
        private tableR14WarunkiOgolne tableR14WarunkiOgolne1;
        private tableNextTextDateControl tableNextTextDateControl1;

        public tableR14Form()
        {
            // The base-class fields are assigned after InitializeComponent creates the controls;
            // the owner link lets the WarunkiOgolne control reach this form.
            InitializeComponent();
            this.kontrolkaDatyKolejnegoBadania = tableNextTextDateControl1;
            this.kontrolkaWarunkowOgolnych = tableR14WarunkiOgolne1;
            this.kontrolkaWarunkowOgolnych.owner = this;
            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;
            this.filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.All;

        }
        public tableR14Form(Int64 TREk_1_ID)
            : this()
        {
            this.protocolTable = new ProtocolTableR14( TREk_1_ID );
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
        /// <summary>
        /// Layout stays suspended while the controls are added and sized, and resumes only at the
        /// end so nothing is laid out half-configured.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableR14WarunkiOgolne1 = new tableR14WarunkiOgolne();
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
            this.PanelGorny.Panel.Controls.Add(this.tableR14WarunkiOgolne1);
            this.PanelGorny.Size = new System.Drawing.Size(587, 140);
            this.PanelGorny.ValuesPrimary.Heading = "HeaderGroup";
            this.PanelGorny.ValuesPrimary.Image = global::EvvoZa.Properties.Resources.circleInfo_16;
            this.PanelGorny.ValuesSecondary.Heading = "";
            this.buttonSaveChangePanelGorny.Image = global::EvvoZa.Properties.Resources.save_16;
            this.buttonCancelChangePanelGorny.Image = global::EvvoZa.Properties.Resources.cancel_16;
            // 
            // tableR14WarunkiOgolne1
            // 
            this.tableR14WarunkiOgolne1.AutoSize = true;
            this.tableR14WarunkiOgolne1.Location = new System.Drawing.Point(4, 4);
            this.tableR14WarunkiOgolne1.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.tableR14WarunkiOgolne1.Name = "tableR14WarunkiOgolne1";
            this.tableR14WarunkiOgolne1.Size = new System.Drawing.Size(289, 114);
            this.tableR14WarunkiOgolne1.TabIndex = 0;
            // 
            // tableNextTextDateControl1
            // 
            this.tableNextTextDateControl1.AutoSize = true;
            this.tableNextTextDateControl1.Location = new System.Drawing.Point(305, 5);
            this.tableNextTextDateControl1.Margin = new System.Windows.Forms.Padding(5);
            this.tableNextTextDateControl1.Name = "tableNextTextDateControl1";
            this.tableNextTextDateControl1.Size = new System.Drawing.Size(677, 46);
            this.tableNextTextDateControl1.TabIndex = 1;
            // 
            // tableR14Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableR14Form";
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).EndInit();
            this.PanelGorny.Panel.ResumeLayout(false);
            this.PanelGorny.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).EndInit();
            this.PanelGorny.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
