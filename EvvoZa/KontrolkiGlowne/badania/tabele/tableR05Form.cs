/*
 * Sets up the R05 table form. tableR05WarunkiOgolne1 and tableNextTextDateControl1 are handed to
 * the base-class fields and placed in a flow panel docked in PanelGorny. The base form is then
 * initialised against a ProtocolTableR05 built from TREk_1_ID. The parameterless constructor only
 * wires the controls; the ID constructor chains to it and runs the remaining steps in a fixed
 * order.
 */
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    internal partial class tableR05Form : parentTableForm
    {
        public tableR05Form()
        {
            InitializeComponent();
            this.kontrolkaDatyKolejnegoBadania = tableNextTextDateControl1;
            this.kontrolkaWarunkowOgolnych = tableR05WarunkiOgolne1;
            // Gives the child control a back-reference to this form through owner.
            this.kontrolkaWarunkowOgolnych.owner = this;
            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;
            filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.Obwody;
        }

        public tableR05Form(long TREk_1_ID): this()
        {
            // Order matters here: the protocol is assigned first, then the layout is built, then
            // initialiseControl and ReloadLang run.
            protocolTable = new ProtocolTableR05(TREk_1_ID);
            PreperateControls();
            this.initialiseControl();
            this.ReloadLang();
        }

        /// <summary>
        /// The designer code never adds the two child controls to the form's Controls. So until
        /// PreperateControls fills this panel, they sit in no visible container.
        /// </summary>
        System.Windows.Forms.FlowLayoutPanel _flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
        private void PreperateControls()
        {
            _flowLayoutPanel.AutoSize = true;
            _flowLayoutPanel.Height = 100;
            _flowLayoutPanel.Controls.Add(this.tableR05WarunkiOgolne1);
            _flowLayoutPanel.Controls.Add(this.tableNextTextDateControl1);
            _flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            PanelGorny.Panel.Controls.Add(_flowLayoutPanel);
        }
    }
}
