/*
 * Shows a 2016-format protocol table for one record ID, with a descriptive upper panel above the
 * grid. The ID constructor builds the ProtocolTable2016, initialises the control, filters
 * measuring points to Obwody, loads language texts and then fills the upper panel. The panel
 * reports edits through an event into an inherited flag that decides whether SavePanelGorny writes
 * anything.
 */
using BraroRa;
using EvvoZa.DastawcyDanych.BazaDanych;
using EvvoZa.DastawcyDanych.Protocol.Table;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    partial class table2016Form : parentTableForm
    {
        table2016PanelGorny panelOpisowy;

        /// <summary>
        /// Only builds the designer layout; no table or upper panel is created, so panelOpisowy
        /// stays null when this constructor is used alone.
        /// </summary>
        public table2016Form()
        {
            InitializeComponent();
        }

        public table2016Form(long TREk_1_ID)
            : this()
        {
            // Setup runs only outside design mode; protocolTable is set first because
            // LoadPanelGorny2016 reads its TREk_1_ID.
            if (!this.DesignMode) {
                protocolTable = new ProtocolTable2016(TREk_1_ID);
                this.initialiseControl();
                this.filtrPunktowPomiarowych = DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe.enumFiltryPunktowPomirowych.Obwody;
                ReloadLang();
                LoadPanelGorny2016();
                Program.mainForm.ShowHideBtnPrintTable(true);

            }
        }

        private void LoadPanelGorny2016()
        {
            panelOpisowy = new table2016PanelGorny();
            this.PanelGorny.Panel.Controls.Add(panelOpisowy);
            panelOpisowy.Dock = DockStyle.Fill;
            panelOpisowy.LoadData(protocolTable.TREk_1_ID);
            panelOpisowy.OnModifyChange += new table2016PanelGorny.EventOnModify(PanelOpisowy_OnModifyChange);
            // Cleared after loading and subscribing, so a freshly loaded panel counts as
            // unmodified until it raises OnModifyChange.
            panelGornyIsModified = false;
        }

        private void PanelOpisowy_OnModifyChange(bool isModify)
        {
            panelGornyIsModified = isModify;
        }

        protected override void SavePanelGorny()
        {
            if (panelGornyIsModified) {
                panelOpisowy.SaveData();
            }
        }

        protected override void LoadPanelGorny()
        {
            panelOpisowy.LoadData(protocolTable.TREk_1_ID);
        }

        protected override void SetStylDataGridView()
        {
            // Header height is four times the pixel height of 4 units, scaled by zoom; e.g. a
            // conversion result of 15 px at zoom 1.0 gives a 60 px header.
            dataGridView.ColumnHeadersHeight = Convert.ToInt32(4 * BraroRaTools.ConvertToPixelY(4) * zoom);
            // Base font sizes are reset to the unzoomed value on each call, so the zoom
            // multiplication below never compounds across calls.
            ustawieniaStylu.CzcionkaNaglowka = new Font(ustawieniaStylu.CzcionkaNaglowka.FontFamily, (float)BraroRaTools.ConvertToPixelY(1.5), FontStyle.Regular);
            ustawieniaStylu.CzcionkaPomiarow = new Font(ustawieniaStylu.CzcionkaPomiarow.FontFamily, (float)BraroRaTools.ConvertToPixelY(1.5), FontStyle.Regular);
            dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridView.ColumnHeadersDefaultCellStyle.Font = new Font(ustawieniaStylu.CzcionkaNaglowka.Name, ustawieniaStylu.CzcionkaNaglowka.Size * zoom, ustawieniaStylu.CzcionkaNaglowka.Style);
            dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = ustawieniaStylu.KolorNaglowkaText;
            dataGridView.ColumnHeadersDefaultCellStyle.BackColor = ustawieniaStylu.KolorNagowkaTlo;

            dataGridView.DefaultCellStyle.Font = new Font(ustawieniaStylu.CzcionkaPomiarow.Name, ustawieniaStylu.CzcionkaPomiarow.Size * zoom, ustawieniaStylu.CzcionkaPomiarow.Style);
            dataGridView.DefaultCellStyle.ForeColor = ustawieniaStylu.KolorPomiarowTextOK;
            dataGridView.DefaultCellStyle.BackColor = ustawieniaStylu.KolorPomiarowTloOK;

            // Selection swaps the OK text and background colours, so selected cells are drawn
            // inverted.
            dataGridView.DefaultCellStyle.SelectionForeColor = ustawieniaStylu.KolorPomiarowTloOK;
            dataGridView.DefaultCellStyle.SelectionBackColor = ustawieniaStylu.KolorPomiarowTextOK;
            dataGridView.Refresh();
        }

        protected override void SetPoprawkiNaStyl()
        {
        }

        internal override void Uwagi()
        {
            if (dataGridView.CurrentCell != null) {
                int rowNumber = dataGridView.CurrentCell.RowIndex;
                long UWag_ID;
                string Uwagi;
                // Reads the current row's remark and opens the edit dialog; only when the dialog
                // returns true is the edited text written back and the grid repainted. Without a
                // current cell nothing happens.
                protocolTable.GetWorningFromRow(rowNumber, out UWag_ID, out Uwagi);
                if (EvvoZa.KontrolkiGlowne.badania.frmWorning.EditWorning(this.FindForm(), ref UWag_ID, ref Uwagi, false)) {
                    protocolTable.SetWorningToRow(rowNumber, Uwagi);
                    dataGridView.Refresh();
                }

            }
        }
    }
}
