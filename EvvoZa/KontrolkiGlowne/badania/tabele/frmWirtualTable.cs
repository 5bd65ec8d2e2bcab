using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.Protocol.Table;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Shows one pattern row of the table, laid out like the table's grid, for the values that
    /// the new rows are to start with. The table computes its fields in the pattern row as the
    /// user types.
    /// </summary>
    internal partial class frmWirtualTable : KryptonForm
    {
        public frmWirtualTable()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
        }

        internal frmWirtualTable(DataGridView wzorzec, int count, Dictionary<string, object> pierwszyWiersz, ProtocolTableBase protocolTable) : this()
        {
            this.Text = Program.interfaceLang.ReadString(this.Name, "Title", "Title").Replace("%1%", count.ToString());
            tableWirtual1.setWzorzec(wzorzec, pierwszyWiersz, protocolTable);
        }

        /// <summary>
        /// The values of the pattern row, by column name.
        /// </summary>
        internal Dictionary<string, object> Wynik
        {
            get { return tableWirtual1.PierwszyWiersz; }
        }
    }
}
