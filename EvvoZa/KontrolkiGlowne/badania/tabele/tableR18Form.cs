using EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using EvvoZa.DastawcyDanych.Protocol.Table;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Table view for one R18 protocol (insulation resistance of circuits): the general
    /// conditions panel (Ra, Uiso) and the next-inspection date in the top panel.
    /// </summary>
    partial class tableR18Form : parentTableForm
    {
        public tableR18Form()
        {
            InitializeComponent();
            // The base form works through these two fields, and the panel reaches the form
            // through owner.
            this.kontrolkaDatyKolejnegoBadania = this.tableNextTextDateControl1;
            this.kontrolkaWarunkowOgolnych = this.tableR18WarunkiOgolne;
            this.kontrolkaWarunkowOgolnych.owner = this;

            this.buttonSaveChangePanelGorny.Visible = false;
            this.buttonCancelChangePanelGorny.Visible = false;

            filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.Obwody;
        }

        public tableR18Form(long TREk_1_ID) : this()
        {
            this.protocolTable = new ProtocolTableR18(TREk_1_ID);
            this.initialiseControl();
            this.ReloadLang();
        }
    }
}
