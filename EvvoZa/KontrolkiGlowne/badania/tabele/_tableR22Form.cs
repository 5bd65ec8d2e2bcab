/*
 * Sets up the R22 protocol-table view. The parameterless constructor hands the designer-made
 * general-conditions and next-test-date controls to the base form, hides the panel's save and
 * cancel buttons and filters to receiving measuring points. The ID constructor then loads the R22
 * protocol table and lays out and localises the controls.
 */
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.DastawcyDanych.Protocol.Table;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    internal partial class tableR22Form : parentTableForm
    {
        public tableR22Form()
        {
            InitializeComponent();
            // The base form reaches these controls only through its own fields, so both are
            // registered here, and owner gives the conditions control a way back to this form.
            kontrolkaWarunkowOgolnych = tableWarunkiOgolne;
            //inicjalizacja control
            kontrolkaDatyKolejnegoBadania = tableNextTextDateControl1;

            //inicjalizacja control
            kontrolkaWarunkowOgolnych.owner = this;

            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;

            // This filter selects receiving points; the R25 form uses circuits instead.
            filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.PunktyOdbiorcze;
        }
        public tableR22Form(long TREk_1_ID) : this()
        {
            // The protocol table is created before the layout and the inherited initialiseControl
            // and ReloadLang steps run.
            this.protocolTable = new EvvoZa.DastawcyDanych.Protocol.Table.ProtocolTableR22(TREk_1_ID);
            PreperateControls();
            initialiseControl();
            ReloadLang();
        }
        private FlowLayoutPanel _flowLayoutPanel = new FlowLayoutPanel();
        /// <summary>
        /// A control belongs to one container at a time, so adding both controls here takes them
        /// out of PanelGorny.Panel, where the designer set fixed positions. The docked
        /// FlowLayoutPanel then places them in order and wraps them to the panel width.
        /// </summary>
        private void PreperateControls()
        {
            _flowLayoutPanel.AutoSize = true;
            _flowLayoutPanel.Height = 100;
            _flowLayoutPanel.Controls.Add(tableWarunkiOgolne);
            _flowLayoutPanel.Controls.Add(tableNextTextDateControl1);
            _flowLayoutPanel.Dock = DockStyle.Fill;
            PanelGorny.Panel.Controls.Add(_flowLayoutPanel);
        }
    }
}
