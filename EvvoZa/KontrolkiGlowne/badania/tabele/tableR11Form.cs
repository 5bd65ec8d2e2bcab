/*
 * Shows the R11 protocol table limited to machine-and-device measuring points, and paints in
 * silver the cells that a row's class excludes from measurement.
 */
using EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using EvvoZa.DastawcyDanych.Protocol.Table;
using EvvoZa.KontrolkiGlowne;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{

    internal partial class tableR11Form : parentTableForm
    {
        /// <summary>
        /// Each inner array lists the column property names excluded for one class: class 1 uses
        /// index 0, class 2 index 1, class 3 index 2.
        /// </summary>
        static string[][] polaWykluczone = { new string[] { "TAB_Rsw", "TAB_Raw", "TAB_Rsd", "TAB_Rad" },
                                             new string[] { "TAB_Rspe", "TAB_Rape" },
                                             new string[] { "TAB_Rsw", "TAB_Raw", "TAB_Rsd", "TAB_Rad", "TAB_Rspe", "TAB_Rape" } };

        public tableR11Form()
        {
            InitializeComponent();

            base.kontrolkaDatyKolejnegoBadania = tableNextTextDateControl1;

            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;

            base.filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.MaszynyIUrzadzenia;
        }
        
        /// <summary>
        /// Chains to the parameterless constructor, so the designer controls and the filter exist
        /// before the table is built and the base form is initialised.
        /// </summary>
        public tableR11Form(long TREk_1_ID) : this()
        {
            base.protocolTable = new ProtocolTableR11(TREk_1_ID);

            base.initialiseControl();
            base.ReloadLang();
        }

        
        //wymalowanie komorek wykluczonych z pomiaru
        protected override Color GetCellColorBack(DataGridViewCellPaintingEventArgs e)
        {
            int klasa;
            // Only classes 1 to 3 are mapped; a non-numeric value, zero, a negative or 4 keeps the
            // normal colour.
            if(int.TryParse(base.dataGridView.Rows[e.RowIndex].Cells["TAB_Class"].Value.ToString(), out klasa) && klasa > 0 && klasa <= polaWykluczone.Length)
            {
                // For class 2, only TAB_Rspe and TAB_Rape turn silver.
                if (Array.IndexOf(polaWykluczone[klasa - 1], base.dataGridView.Columns[e.ColumnIndex].DataPropertyName)>-1)
                {
                    return Color.Silver;
                }
            }

            return e.CellStyle.BackColor;
        }
    }
}
