/*
 * Sets up a table form whose save and cancel buttons in the top panel are hidden and whose
 * measurement-point filter is fixed to receiving points. The ID constructor first runs the
 * parameterless one, then creates the protocol table, moves the date control into a flow panel
 * inside the top panel, and only then initialises controls and reloads language.
 */
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using EvvoZa.DastawcyDanych.Protocol.Table;
using static EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    internal partial class tableR28Form : parentTableForm
    {
        public tableR28Form()
        {
            InitializeComponent();
            // Hands the designer-created date control to the inherited field.
            this.kontrolkaDatyKolejnegoBadania = this.tableNextTextDateControl1;

            this.buttonSaveChangePanelGorny.Visible = false;
            this.buttonCancelChangePanelGorny.Visible = false;
            /// <summary>
            /// Dla tego formularza, zagadnienie nas przybliża punkty odbiorcze
            /// </summary>
            this.filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.PunktyOdbiorcze;

            
        }
        private FlowLayoutPanel _flowLayoutPanel=new FlowLayoutPanel();
        #region SectionBelow: tableR28Form(long TREk_1_ID)
        public tableR28Form(long TREk_1_ID) :this()
        {
            ///PROTOKOL (PR)
            this.protocolTable = new ProtocolTableR28(TREk_1_ID);
            // Runs after InitializeComponent, so tableNextTextDateControl1 already exists.
            PrepareControls();
            this.initialiseControl();
            
            this.ReloadLang();
        }
        public void PrepareControls()
        {
            _flowLayoutPanel.AutoSize = true;
            _flowLayoutPanel.Height = 50;
            // Adding the control here takes it out of the form it was placed on by the designer.
            _flowLayoutPanel.Controls.Add(tableNextTextDateControl1);
            _flowLayoutPanel.Dock = DockStyle.Fill;
            PanelGorny.Panel.Controls.Add(_flowLayoutPanel);

        }
        #endregion

    }
}
