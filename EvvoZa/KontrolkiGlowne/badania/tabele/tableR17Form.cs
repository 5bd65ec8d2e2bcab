/*
 * Builds the R17 measurement table form on top of parentTableForm, with a general-conditions
 * control and a next-test date control in its upper panel. The parameterless constructor creates
 * both controls, hands them to the base-class fields and hides the upper panel's save and cancel
 * buttons. The ID constructor then creates the ProtocolTableR17 for that ID, moves the two
 * controls into a flow layout, and runs the base initialisation and the language reload.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using EvvoZa.KontrolkiGlowne.badania.tabele;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using EvvoZa.Properties;

using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;

using static EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe;




namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    internal  class tableR17Form : parentTableForm
    {
        private System.Windows.Forms.FlowLayoutPanel _flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
        private System.ComponentModel.IContainer components = null;


        private tableR17WarunkiOgolne tableWarunkiOgolne1;
        private tableNextTextDateControl tableNextTextDateControl1;
 
        public tableR17Form()
        {
            InitializeComponent();


            // These are assigned after InitializeComponent because that call is what creates the
            // two controls; assigned earlier, both fields would be null.
            this.kontrolkaDatyKolejnegoBadania = this.tableNextTextDateControl1;
            this.kontrolkaWarunkowOgolnych = this.tableWarunkiOgolne1;
            this.kontrolkaWarunkowOgolnych.owner = this;
            this.buttonSaveChangePanelGorny.Visible = false;
            this.buttonCancelChangePanelGorny.Visible = false;
            // punkty odbiorcze sa uwzględniane
            this.filtrPunktowPomiarowych = enumFiltryPunktowPomirowych.PunktyOdbiorcze;
            
        }

        public tableR17Form(long TREk_1_ID)
            : this()
        {
            // The protocol table is created before PreperateControls, initialiseControl and
            // ReloadLang run, so it already exists when each of them runs.
            this.protocolTable = new ProtocolTableR17(TREk_1_ID);
            PreperateControls();
            this.initialiseControl();
            ReloadLang();

            
        }

       
        /// <summary>
        /// Adding the two controls to the flow panel takes them out of PanelGorny.Panel, where
        /// InitializeComponent placed them at fixed points, so they stack in flow order instead.
        /// </summary>
        private void PreperateControls()
        {
            _flowLayoutPanel.AutoSize = true;

            _flowLayoutPanel.Height = 100;

            // Dodanie FlowLayoutPanel do PanelGorny
            _flowLayoutPanel.Controls.Add(this.tableWarunkiOgolne1);
            _flowLayoutPanel.Controls.Add(this.tableNextTextDateControl1);
            // Docking fills the upper panel, so the height set above is only a starting value.
            _flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelGorny.Panel.Controls.Add(_flowLayoutPanel);


        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableWarunkiOgolne1 = new tableR17WarunkiOgolne();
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
            this.PanelGorny.Panel.Controls.Add(this.tableWarunkiOgolne1);
            this.PanelGorny.Size = new System.Drawing.Size(587, 180);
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
            // tableWarunkiOgolne1
            // 
            this.tableWarunkiOgolne1.AutoSize = true;
            this.tableWarunkiOgolne1.Location = new System.Drawing.Point(3, 3);
            this.tableWarunkiOgolne1.Name = "tableWarunkiOgolne1";
            this.tableWarunkiOgolne1.Size = new System.Drawing.Size(432, 75);
            this.tableWarunkiOgolne1.TabIndex = 0;
            // 
            // tableNextTextDateControl1
            // 
            this.tableNextTextDateControl1.AutoSize = true;
            this.tableNextTextDateControl1.Location = new System.Drawing.Point(2, 84);
            this.tableNextTextDateControl1.Name = "tableNextTextDateControl1";
            this.tableNextTextDateControl1.Size = new System.Drawing.Size(405, 34);
            this.tableNextTextDateControl1.TabIndex = 1;
            // 
            // tableR17Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableR17Form";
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
