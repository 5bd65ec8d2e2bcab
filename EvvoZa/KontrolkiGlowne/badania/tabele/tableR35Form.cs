/*
 * Defines the table form for protocol table R35, whose top panel holds only a next-test-date
 * control, with no general-conditions control and with the save and cancel buttons hidden. The
 * parameterless constructor sets these base-class fields. The ID constructor chains to it, so the
 * designer controls exist, then creates ProtocolTableR35 before calling initialiseControl and
 * ReloadLang.
 */
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    #region tableR35Form
    internal class tableR35Form : parentTableForm
    {
        #region private
        private System.ComponentModel.IContainer components = null;
        private tableNextTextDateControl tableNextTextDateControl1;
        private System.Windows.Forms.FlowLayoutPanel _flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
        #endregion

        public tableR35Form() :
          base()
        {
            InitializeComponent();
            // The base class uses this field to find the next-test-date control, and a null
            // general-conditions control means this table has none.
            kontrolkaDatyKolejnegoBadania = tableNextTextDateControl1;
            kontrolkaWarunkowOgolnych = null;
            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;
            // Shows measurement points of every kind.
            filtrPunktowPomiarowych = EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe.enumFiltryPunktowPomirowych.All;
        }


        public tableR35Form(long TREk_1_ID) : this()
        {
            // protocolTable is assigned first, before initialiseControl and ReloadLang run.
            this.protocolTable = new ProtocolTableR35(TREk_1_ID);
            initialiseControl();

            ReloadLang();
         }

        #region Windows Form Designer generated code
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
            this.PanelGorny.Size = new System.Drawing.Size(587, 99);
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
            // tableNextTextDateControl1
            // 
            this.tableNextTextDateControl1.AutoSize = true;
            this.tableNextTextDateControl1.Location = new System.Drawing.Point(3, 3);
            this.tableNextTextDateControl1.Name = "tableNextTextDateControl1";
            this.tableNextTextDateControl1.Size = new System.Drawing.Size(405, 34);
            this.tableNextTextDateControl1.TabIndex = 0;
            // 
            // tableR35Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableR35Form";
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).EndInit();
            this.PanelGorny.Panel.ResumeLayout(false);
            this.PanelGorny.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).EndInit();
            this.PanelGorny.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
    #endregion
}
