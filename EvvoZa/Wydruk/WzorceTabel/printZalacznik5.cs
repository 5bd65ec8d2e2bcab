/*
 * Loads the annex table of one element once, describes its four printed columns and prints the
 * rows in pieces. Each Print call goes on from the row after the last one printed, so the caller
 * calls it once a page until it returns true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BraroRa.Wydruki;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;

namespace EvvoZa.Wydruk
{
    /// <summary>
    /// Prints annex 5 (table ZalacznikE of the element: name, description, rating, remarks) as a
    /// table that runs on over pages; Print returns true once the last row is printed. The rating
    /// is printed as its text from the control's rating list.
    /// </summary>
    class printZalacznik5 : IDisposable
    {
        DataTable tabela;
        List<DataGridViewColumn> kolumny = new List<DataGridViewColumn>();
        Dictionary<string, string[]> ocenaText;
        /// <summary>
        /// Index of the first row still to print; it starts at 0 and moves past the last row each
        /// page printed.
        /// </summary>
        int startRow;

        internal printZalacznik5(long idElement)
        {
            tabela = new ProtocolTableE(idElement).ReLoadRowDataSource();
            SpecificColumnNameClass specyficzne = new SpecificColumnNameClass(TableAndElements.ZalacznikE);
            DodajKolumne("TAB_Name", 30);
            DodajKolumne("TAB_Description", 60);
            DodajKolumne(specyficzne.ColumnOcena, 15);
            DodajKolumne(specyficzne.ColumnUwagi, 25);
            // Holds one entry, keyed by the rating column, with the rating texts split on ';';
            // PrintStaticTable2 gets it with the columns.
            ocenaText = new Dictionary<string, string[]> { { specyficzne.ColumnOcena, Program.interfaceLang.ReadStringFromValue("ControlZalacznik5", specyficzne.ColumnOcena, "ComboBox", "").Split(';') } };
        }

        void DodajKolumne(string nazwa, int waga)
        {
            DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
            c.Name = nazwa;
            c.DataPropertyName = nazwa;
            c.HeaderText = Program.interfaceLang.ReadString("ControlZalacznik5", nazwa, nazwa);
            // The weight is kept as MinimumWidth; the four columns pass 30, 60, 15 and 25.
            c.MinimumWidth = waga;
            kolumny.Add(c);
        }

        internal bool Print()
        {
            // A missing or empty table counts as printed, so the caller's page loop still ends.
            if (tabela == null || tabela.Rows.Count == 0) return true;
            int ostatni;
            PrintInstruction.CursorY = PrintInstruction.PrintStaticTable2(kolumny, tabela, ocenaText, PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, -1f, startRow, out ostatni);
            // Example: with 40 rows, the first call prints rows 0 to 17, so ostatni is 17 and
            // startRow becomes 18 with false; the next call prints 18 to 39 and returns true.
            if (ostatni < tabela.Rows.Count - 1)
            {
                startRow = ostatni + 1;
                return false;
            }
            return true;
        }

        public void Dispose()
        {
            tabela?.Dispose();
            tabela = null;
            kolumny.Clear();
        }
    }
}
