/*
 * Sets up the R25 protocol-table view. It wires the R25 conditions control and the next-test-date
 * control to the base form, filters to circuits and hides the panel's save and cancel buttons. The
 * ID constructor loads the R25 protocol table and lays out and localises the controls. It also
 * opens the circuit-description dialog and sizes a flow panel to its contents.
 */
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.DastawcyDanych.Protocol.Table;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    internal partial class tableR25Form : parentTableForm
    {
        public tableR25Form()
        {
            InitializeComponent();
            //inicjalizacja control
            kontrolkaDatyKolejnegoBadania = tableNextTextDateControl1;

            //kontrolka warunków ogólnych
            kontrolkaWarunkowOgolnych = tableR25WarunkiOgolne;
            // owner lets the conditions control read this form's dataGridView columns when it
            // saves user values.
            kontrolkaWarunkowOgolnych.owner = this;

            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;

            // The panel takes the back colour of the Krypton global palette's main form in its
            // normal state, so it blends with the form.
            flowLayoutPanel1.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.FormMain, PaletteState.Normal);

            filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.Obwody;
        }
        public tableR25Form(long TREk_1_ID) : this()
        {
            // The protocol table exists before the inherited initialiseControl and ReloadLang run.
            this.protocolTable = new EvvoZa.DastawcyDanych.Protocol.Table.ProtocolTableR25(TREk_1_ID);
            PreperateControls();
            initialiseControl();
            ReloadLang();
        }
        private void buttonPrintObwodyEtykiety_Click(object sender, EventArgs e)
        {
            // The dialog gets the current protocol table and is shown modally over the parent
            // form. Dispose is called once it closes, because a form shown with ShowDialog is not
            // disposed when closed.
            frmOpisObwodow opisObwodow = new frmOpisObwodow(protocolTable);
            opisObwodow.ShowDialog(FindForm());
            opisObwodow.Dispose();
        }
        private FlowLayoutPanel _flowLayoutPanel = new FlowLayoutPanel();
        /// <summary>
        /// Adding the controls here moves them out of their designer container into a panel docked
        /// in PanelGorny.Panel, where they flow left to right and wrap.
        /// </summary>
        private void PreperateControls()
        {
            _flowLayoutPanel.AutoSize = true;
            _flowLayoutPanel.Height = 100;
            _flowLayoutPanel.Controls.Add(tableR25WarunkiOgolne);
            _flowLayoutPanel.Controls.Add(tableNextTextDateControl1);
            _flowLayoutPanel.Dock = DockStyle.Fill;
            PanelGorny.Panel.Controls.Add(_flowLayoutPanel);
        }

        private void flowLayoutPanel1_SizeChanged(object sender, EventArgs e)
        {
            // Passing a height of 0 leaves the height unconstrained, so the panel keeps its width
            // and grows or shrinks to the height its wrapped children need.
            Size z = flowLayoutPanel1.GetPreferredSize(new Size(flowLayoutPanel1.Size.Width, 0));
            flowLayoutPanel1.Size = z;
        }
    }
}
