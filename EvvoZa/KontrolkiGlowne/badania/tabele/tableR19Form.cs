/*
 * Sets up the form for table R19: it puts the R19 general-conditions control and the next-date
 * control into the base form's slots. The id constructor then attaches a ProtocolTableR19 and runs
 * the base form's initialisation and language reload.
 */
using System.Windows.Forms;
using EvvoZa.DastawcyDanych.BazaDanych;
using EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    partial class tableR19Form : parentTableForm
    {

        public tableR19Form() : base()
        {
            InitializeComponent();

            this.kontrolkaDatyKolejnegoBadania = this.tableNextTextDateControl1;
            
            this.kontrolkaWarunkowOgolnych = this.tableR19WarunkiOgolne;
            // The conditions control gets this form as owner so that it can reach back to the
            // form.
            this.kontrolkaWarunkowOgolnych.owner = this;

            this.buttonSaveChangePanelGorny.Visible = false;
            this.buttonCancelChangePanelGorny.Visible = false;

            filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.PunktyOdbiorcze;
        }
        /// <summary>
        /// Chaining to this() first means the designer controls and the base fields exist before
        /// the protocol table is attached and initialiseControl runs.
        /// </summary>
        public tableR19Form(long TREk_1_ID) : this()
        {
            this.protocolTable = new ProtocolTableR19(TREk_1_ID);
            this.initialiseControl();
            this.ReloadLang();
        }
    }
}
