/*
 * Gives the cable-test protocol table its form, built on parentTableForm. The parameterless
 * constructor binds the designer controls to the base class's date and general-conditions slots,
 * hides the top panel's save and cancel buttons and sets the cables measuring-point filter. The ID
 * constructor then creates the R09 protocol table and re-hosts the controls in the top panel. The
 * cable editor button adds a titled group of test rows, and a phase-data callback is registered
 * only while the form is logged in as a meter data receiver.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using ComponentFactory.Krypton.Ribbon;
using Reader5;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    internal partial class tableR09Form : parentTableForm
    {
        public tableR09Form() : base() {
            InitializeComponent();

            kontrolkaDatyKolejnegoBadania = tableNextTextDateControl1;
            kontrolkaWarunkowOgolnych = tableR09WarunkiOgolne1;
            // The general-conditions control gets this form as its owner so it can refer back to
            // it.
            kontrolkaWarunkowOgolnych.owner = this;

            this.buttonSaveChangePanelGorny.Visible = false;
            this.buttonCancelChangePanelGorny.Visible = false;
            // Matches the flow panel's background to the Krypton palette's normal client-panel
            // colour.
            flowLayoutPanel1.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);

            filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.Kable;
        }
        
        /// <summary>
        /// Chaining to the parameterless constructor builds the designer controls first, which
        /// PreperateControls needs. The protocol table is assigned before the three setup calls
        /// run.
        /// </summary>
        public tableR09Form(long TREk_1_ID) : this() {
            protocolTable = new EvvoZa.DastawcyDanych.Protocol.Table.ProtocolTableR09(TREk_1_ID);            

            PreperateControls();
            initialiseControl();
            ReloadLang();
        }

        /// <summary>
        /// A WinForms control has only one parent, so these Add calls move the controls out of
        /// flowLayoutPanel1. The general-conditions control now comes before the date control.
        /// </summary>
        void PreperateControls()
        {
            _flowLayoutPanel.AutoSize = true;
            _flowLayoutPanel.Height = 100;            
            _flowLayoutPanel.Controls.Add(buttonKableEditor);
            _flowLayoutPanel.Controls.Add(tableR09WarunkiOgolne1);
            _flowLayoutPanel.Controls.Add(tableNextTextDateControl1);
            _flowLayoutPanel.Dock = DockStyle.Fill;
            PanelGorny.Panel.Controls.Add(_flowLayoutPanel);
        }

        /// <summary>
        /// The title row is added first, with its own undo text where "%1%" becomes the cable's
        /// title name. Then one row per required test is added, each holding the same cable values.
        /// The editor is disposed whether or not it returned OK.
        /// </summary>
        private void buttonKableEditor_Click(object sender, EventArgs e)
        {
            frmKableEdytor k = new frmKableEdytor();
            if (k.ShowDialog(this.FindForm()) == DialogResult.OK)
            {
                dataGridView.SuspendLayout();              
                List<Dictionary<string, object>> daneWierszy = new List<Dictionary<string, object>>();

                /* jednym undo dodaj wszystko */
                Dictionary<string, object> danePierwszegoWiersza;                
                string requestTitleUndo = Program.interfaceLang.ReadString("Undo", "AddCableTest", "AddCableTest").Replace("%1%", k.TitleName);                
                danePierwszegoWiersza = protocolTable.DictionaryForTitleRowOnEnd(null);
                danePierwszegoWiersza.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, k.TitleName);                
                protocolTable.AddDataRowToEnd(danePierwszegoWiersza, requestTitleUndo);
                protocolTable.ReLoadRow();                

                string[] kolejneTytuly = k.wymaganeBadania;
                daneWierszy = protocolTable.GenerateDefaultDataToNewRowOnEnd(kolejneTytuly.Length, null);

                // Indexes kolejneTytuly by the row index, so it relies on one generated row per
                // requested title.
                for (int numIndex = 0; numIndex < daneWierszy.Count; numIndex++)
                {
                    daneWierszy[numIndex].Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, kolejneTytuly[numIndex]);
                    daneWierszy[numIndex].Add("TAB_Izolacja", k.Izolacja);
                    daneWierszy[numIndex].Add("TAB_Ra", k.Ra);
                    daneWierszy[numIndex].Add("TAB_s", k.S);
                    daneWierszy[numIndex].Add("TAB_l", k.L);
                    daneWierszy[numIndex].Add("TAB_t", k.Temp);
                    daneWierszy[numIndex].Add("TAB_K20", k.K20);
                    daneWierszy[numIndex].Add("TAB_Rs", k.Rs);
                }

                protocolTable.AddDataRowToEnd(daneWierszy, (string)null);
                protocolTable.ReLoadRow();
                
                // One extra grid row is added for the title row, e.g. 3 required tests give 4 new
                // grid rows.
                dataGridView.Rows.Add(daneWierszy.Count + 1);

                dataGridView.ResumeLayout();
                dataGridView.UpdateRowHeightInfo(dataGridView.Rows.Count - 1,false);
                dataGridView.Refresh();
            }
            k.Dispose();
        }        

        /// <summary>
        /// Returns the data unchanged, and generateTitleRowe is not read, so all three meter hooks
        /// pass data straight to the base class.
        /// </summary>
        EventArgDaneZmiernika TryConvertData(EventArgDaneZmiernika dane, bool generateTitleRowe)
        {
            return dane;
        }

        protected override void DodajPomiarZMiernika(EventArgDaneZmiernika dane)
        {
            base.DodajPomiarZMiernika(TryConvertData(dane, true));
        }

        protected override void WstawPomiarZMiernika(EventArgDaneZmiernika dane)
        {
            base.WstawPomiarZMiernika(TryConvertData(dane, true));
        }

        protected override void NadpiszPomiarClick(EventArgDaneZmiernika dane)
        {
            base.NadpiszPomiarClick(TryConvertData(dane, false));
        }

        protected override void ZalogujSieJakoOdbiorcaDanych()
        {
            base.ZalogujSieJakoOdbiorcaDanych();

            // Cleared again on logout, so the callback is set only while this form receives data.
            Program.bazaDanych.oknoDanych.funckja_CzyMoznaWyslacDaneFazowe = CzyMoznaWyslacDaneFazowe;
        }

        protected override void WylogujSieJakoOdbiorcaDanych()
        {
            base.WylogujSieJakoOdbiorcaDanych();

            Program.bazaDanych.oknoDanych.funckja_CzyMoznaWyslacDaneFazowe = null;
        }

        /// <summary>
        /// Every call reports -1 for both l1 and l3, with AutoISO set to true.
        /// </summary>
        private void CzyMoznaWyslacDaneFazowe(out int l1, out int l3, out bool AutoISO)
        {
            l1 = -1;
            l3 = -1;            
            AutoISO = true;
        }
    }
}
