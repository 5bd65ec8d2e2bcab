using ComponentFactory.Krypton.Toolkit;
using BraroRa.Wydruki;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;
using EvvoZa.Wydruk.OpisObwodow;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Prints circuit labels from the data rows of a table: the symbol and name as the label's
    /// title, then one line for each printed column that holds a value.
    /// </summary>
    internal partial class frmOpisObwodow : KryptonForm
    {
        private readonly ProtocolTableBase protocolTable;
        private readonly List<int> wiersze = new List<int>();

        public frmOpisObwodow()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            this.Text = Program.interfaceLang.ReadString(this.Name, "Title", "Title");
        }

        internal frmOpisObwodow(ProtocolTableBase table) : this()
        {
            protocolTable = table;
            SpecificColumnNameClass sp = protocolTable.SpecyficzneKolumny;
            for (int i = 0; i < protocolTable.RowCount; i++)
            {
                if (protocolTable.GetRowType(i) != ProtocolTableBase.rowType.DataRow)
                    continue;
                wiersze.Add(i);
                dataGridViewObwody.Rows.Add(true, protocolTable.ValueNeed(i, sp.ColumnSymbol)?.ToString(), protocolTable.ValueNeed(i, sp.ColumnTitleText)?.ToString());
            }
            buttonPrint.Enabled = wiersze.Count > 0;
        }

        /// <summary>
        /// The label texts of the checked rows, in table order.
        /// </summary>
        internal List<List<string>> GetObwody()
        {
            SpecificColumnNameClass sp = protocolTable.SpecyficzneKolumny;
            List<ColumnSetup> kolumny = Program.protokol.TableAndProtocolElements.LoadColumnsOptions(protocolTable.TypProtokolu);
            List<string> pominiete = new List<string>() { sp.ColumnSymbol, sp.ColumnTitleText, sp.ColumnOcena, sp.ColumnUwagi };
            List<List<string>> obwody = new List<List<string>>();
            for (int i = 0; i < wiersze.Count; i++)
            {
                if (!(dataGridViewObwody.Rows[i].Cells[columnPrint.Index].Value is bool drukuj) || !drukuj)
                    continue;
                List<string> obwod = new List<string>();
                obwod.Add((dataGridViewObwody.Rows[i].Cells[columnSymbol.Index].Value + " " + dataGridViewObwody.Rows[i].Cells[columnName.Index].Value).Trim());
                foreach (ColumnSetup kolumna in kolumny)
                {
                    if (!kolumna.print || !kolumna.visible || pominiete.Contains(kolumna.columnName))
                        continue;
                    string wartosc = protocolTable.ValueNeed(wiersze[i], kolumna)?.ToString();
                    if (string.IsNullOrEmpty(wartosc))
                        continue;
                    obwod.Add(kolumna.headerText + "\t" + wartosc + " " + kolumna.getUnit);
                }
                obwody.Add(obwod);
            }
            return obwody;
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            PE5ParametryDrukuOpisObwodowClass parametry = new PE5ParametryDrukuOpisObwodowClass();
            parametry.obowdy = GetObwody();
            parametry.startCell = (int)numericStartCell.Value;
            if (parametry.obowdy.Count == 0)
                return;
            using (frmPrintPrewiew podglad = new frmPrintPrewiew(parametry, Program.interfaceLang, Program.kryptonManager))
            {
                podglad.ShowDialog(this);
            }
        }
    }
}
