/*
 * Hosts table R03 inside the shared parentTableForm frame. The parameterless constructor builds
 * the designer layout and hands the base class its next-date control and its general-conditions
 * editor. The constructor taking an id chains to it, creates the R03 protocol table and then runs
 * the base initialisation and language reload. Measurement points are limited to receiving points,
 * and the top panel's save and cancel buttons stay hidden.
 */
using EvvoZa.DastawcyDanych.BazaDanych;
using EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using EvvoZa.DastawcyDanych.Protocol.Table;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Klasa służąca za framehold dla  tabeli R03
    /// </summary>
    partial class tableR03Form : parentTableForm
    {

        /// <summary>
        /// Klasa służąca za framehold dla tabeli R03
        /// </summary>
        public tableR03Form()
        {
            InitializeComponent();
            kontrolkaDatyKolejnegoBadania = tableNextTextDateControl1;
            kontrolkaWarunkowOgolnych = tableR03WarunkiOgolne;
            // The conditions editor gets a back reference to this form through owner.
            kontrolkaWarunkowOgolnych.owner = this;

            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;

            filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.PunktyOdbiorcze;

            flowLayoutPanel1.Dock = DockStyle.Fill;

            // The flow panel and eb both take the client back colour of the current Krypton global
            // palette in its normal state.
            eb.BackColor = flowLayoutPanel1.BackColor = ComponentFactory.Krypton.Toolkit.KryptonManager.CurrentGlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);


        }

        public tableR03Form(long TREk_1_ID)
            : this()
        {
            // this() has already wired both controls, and protocolTable is assigned here, so
            // initialiseControl and ReloadLang run only after the controls and the table are in
            // place.
            protocolTable = new ProtocolTableR03(TREk_1_ID);
            initialiseControl();
            ReloadLang();
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion
    }
}
