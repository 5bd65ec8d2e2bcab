using BraroRa;
using EvvoZa.DastawcyDanych.Protocol.Table;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Table view for one H protocol. H has the numbered-column layout of the 2016 table, without
    /// its description panel, general conditions or next-inspection date.
    /// </summary>
    partial class tableHForm : parentTableForm
    {
        public tableHForm()
        {
            InitializeComponent();
            // The top panel holds nothing to save, so its save and cancel buttons are hidden.
            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;
        }

        public tableHForm(long TREk_1_ID)
            : this()
        {
            if (!this.DesignMode)
            {
                protocolTable = new ProtocolTableH(TREk_1_ID);
                this.initialiseControl();
                this.filtrPunktowPomiarowych = DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe.enumFiltryPunktowPomirowych.Obwody;
                ReloadLang();
            }
        }

        protected override void SetStylDataGridView()
        {
            // As in table2016Form: a tall header for the long captions, fonts rebuilt from fixed
            // base sizes times zoom so repeated calls do not compound.
            dataGridView.ColumnHeadersHeight = Convert.ToInt32(4 * BraroRaTools.ConvertToPixelY(4) * zoom);
            ustawieniaStylu.CzcionkaNaglowka = new Font(ustawieniaStylu.CzcionkaNaglowka.FontFamily, BraroRaTools.ConvertToPixelY(1.5), FontStyle.Regular);
            ustawieniaStylu.CzcionkaPomiarow = new Font(ustawieniaStylu.CzcionkaPomiarow.FontFamily, BraroRaTools.ConvertToPixelY(1.5), FontStyle.Regular);
            dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridView.ColumnHeadersDefaultCellStyle.Font = new Font(ustawieniaStylu.CzcionkaNaglowka.Name, ustawieniaStylu.CzcionkaNaglowka.Size * zoom, ustawieniaStylu.CzcionkaNaglowka.Style);
            dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = ustawieniaStylu.KolorNaglowkaText;
            dataGridView.ColumnHeadersDefaultCellStyle.BackColor = ustawieniaStylu.KolorNagowkaTlo;

            dataGridView.DefaultCellStyle.Font = new Font(ustawieniaStylu.CzcionkaPomiarow.Name, ustawieniaStylu.CzcionkaPomiarow.Size * zoom, ustawieniaStylu.CzcionkaPomiarow.Style);
            dataGridView.DefaultCellStyle.ForeColor = ustawieniaStylu.KolorPomiarowTextOK;
            dataGridView.DefaultCellStyle.BackColor = ustawieniaStylu.KolorPomiarowTloOK;
            dataGridView.DefaultCellStyle.SelectionForeColor = ustawieniaStylu.KolorPomiarowTloOK;
            dataGridView.DefaultCellStyle.SelectionBackColor = ustawieniaStylu.KolorPomiarowTextOK;
            dataGridView.Refresh();
        }

        protected override void SetPoprawkiNaStyl()
        {
        }
    }
}
