/*
 * Builds the R24 protocol form, putting the general-conditions panel and the next-test-date
 * control side by side in a flow panel inside the base form's top panel. The parameterless
 * constructor hands both controls to the base class fields and hides the top panel's save and
 * cancel buttons; the constructor that takes an ID then loads the protocol table, adds the
 * controls, initialises them and applies the language, in that order.
 */
using ComponentFactory.Krypton.Toolkit;
using GMap.NET;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace EvvoZa.KontrolkiGlowne.badania.tabele {
    /// <summary>
    /// formularz R24
    /// </summary>
    internal class tableR24Form : parentTableForm {
        private System.ComponentModel.IContainer components;
        private FlowLayoutPanel _flowLayoutPanel = new FlowLayoutPanel();
        private tableNextTextDateControl _tableNextTextDateControl = new tableNextTextDateControl();
        private tableR24GeneralConditions _tableR24GeneralConditions = new tableR24GeneralConditions();

        public tableR24Form() {
            InitializeComponent();
            kontrolkaDatyKolejnegoBadania = _tableNextTextDateControl;
            kontrolkaWarunkowOgolnych = _tableR24GeneralConditions;
            // The general-conditions control reads its owner's data grid when saving user
            // constants, so the owner must be set here.
            kontrolkaWarunkowOgolnych.owner = this;
            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;

            // Takes the background from the global Krypton palette so the flow panel matches the
            // alternate control style.
            _flowLayoutPanel.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlAlternate, PaletteState.Normal);
        }

        public tableR24Form(long TREk_1_ID) : this() {
            // The protocol table is created before the controls are prepared and initialised, as
            // the later steps may read it.
            protocolTable = new ProtocolTableR24(TREk_1_ID);
            PreperateControls();
            initialiseControl();
            ReloadLang();
        }

        #region prywatne funckje



        /// <summary>
        /// Przygotowanie kontrolek tak aby wszystkie znajdowały się w jednym FlowLayoutPanel.
        /// </summary>
        private void PreperateControls() {
            // Controls are added in flow order, so the general conditions appear before the
            // next-test-date control.
            _flowLayoutPanel.AutoSize = true;
            _flowLayoutPanel.Height = 100;
            _flowLayoutPanel.Controls.Add(_tableR24GeneralConditions);
            _flowLayoutPanel.Controls.Add(_tableNextTextDateControl);
            _flowLayoutPanel.Dock = DockStyle.Fill;
            PanelGorny.Panel.Controls.Add(_flowLayoutPanel);
        }




        #endregion

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // tableR24Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoSize = true;
            this.Name = "tableR24Form";
            this.ResumeLayout(false);
        }
    }
}
