/*
 * Shows a protocol table whose top panel holds only the next-test date control; the parameterless
 * constructor builds the layout and the id constructor chains to it before attaching the protocol
 * table.
 */
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.BazaDanych;
using EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using EvvoZa.DastawcyDanych.Protocol.Table;
using System;
using System.CodeDom;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Badania Wykrywania pożaru
    /// </summary>
    class tableR44Form : parentTableForm
    {
        private System.ComponentModel.IContainer components;

        private tableNextTextDateControl tableNextTextDateControl1;
        public tableR44Form()
        {
            InitializeComponent();
            // This table is built without the general-conditions control, so the reference is
            // cleared after InitializeComponent.
            kontrolkaWarunkowOgolnych = null;

            // Hands the date control, already placed in PanelGorny by InitializeComponent, to the
            // base form's next-test-date field.
            kontrolkaDatyKolejnegoBadania = tableNextTextDateControl1;
            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;

            // Measurement points are filtered by PunktyOdbiorcze.
            filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.PunktyOdbiorcze;
        }

        /// <summary>
        /// Chaining to the parameterless constructor means the layout, hidden buttons and point
        /// filter are all set before the table exists.
        /// </summary>
        public tableR44Form(Int64 TREk_1_ID)
            : this()
        {
            // The protocol table is created before initialiseControl and ReloadLang run.
            protocolTable = new ProtocolTableR44(TREk_1_ID);

            initialiseControl();
            ReloadLang();
        }

        /// <summary>
        /// Adds nothing to the base close behaviour.
        /// </summary>
        public override void Zamknij()
        {
            base.Zamknij();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod wygenerowany przez Projektanta składników

        /// <summary>
        /// Puts the date control straight into PanelGorny and lays out eb as a three-column,
        /// one-row panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableNextTextDateControl1 = new tableNextTextDateControl();
            this.eb = new System.Windows.Forms.TableLayoutPanel();
            this.eb.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelGorny
            // 
            this.PanelGorny.Panel.Controls.Add(tableNextTextDateControl1);
            this.PanelGorny.Size = new System.Drawing.Size(587, 99);
            this.PanelGorny.ValuesPrimary.Heading = "HeaderGroup";
            this.PanelGorny.ValuesPrimary.Image = Properties.Resources.circleInfo_16;
            this.PanelGorny.ValuesSecondary.Heading = "";
            // 
            // tableNextTextDateControl1
            // 
            this.tableNextTextDateControl1.AutoSize = true;
            this.tableNextTextDateControl1.BackColor = System.Drawing.SystemColors.Control;
            this.tableNextTextDateControl1.Location = new System.Drawing.Point(3, 86);
            this.tableNextTextDateControl1.Name = "tableNextTextDateControl1";
            this.tableNextTextDateControl1.Size = new System.Drawing.Size(450, 45);
            this.tableNextTextDateControl1.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.eb.AutoSize = true;
            this.eb.ColumnCount = 3;
            this.eb.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.eb.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.eb.Location = new System.Drawing.Point(3, 3);
            this.eb.Name = "tableLayoutPanel2";
            this.eb.RowCount = 1;
            this.eb.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.eb.Size = new System.Drawing.Size(124, 26);
            this.eb.TabIndex = 0;
            // 
            // tableR01Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableR01Form";
            this.Size = new System.Drawing.Size(723, 579);
            this.eb.ResumeLayout(false);
            this.eb.PerformLayout();
            this.ResumeLayout(false);
        }



        #endregion
    }
}
