using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych;
using static EvvoZa.DastawcyDanych.ClassDaneZTelbetorSchematic;

namespace EvvoZa.KontrolkiGlowne.importDanych
{
    /// <summary>
    /// Shows the elements of a schematic file (symbol, point, value) and sends the chosen ones to
    /// the open table: added at its end, inserted, written over its rows, or only the chosen
    /// cells copied. The value goes to the table column chosen in the list.
    /// </summary>
    internal partial class frmImportFromSchematic : KryptonForm
    {
        internal delegate bool CzyMoznaWyslacDaneDelegat();
        internal delegate void OnDodajPomiarEventHendler(EventArgDaneZSS dane);
        internal delegate void OnCellCopyEventDelegate(EventArgDaneZSS dane);

        internal event CzyMoznaWyslacDaneDelegat CzyMoznaWyslacDane;
        internal event OnDodajPomiarEventHendler DodajPomiarClick;
        internal event OnDodajPomiarEventHendler WstawPomiarClick;
        internal event OnDodajPomiarEventHendler NadpiszPomiarClick;
        internal event OnCellCopyEventDelegate CellCopyClick;

        public frmImportFromSchematic()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            UstawAktywnosciPrzyciskow();
        }

        /// <summary>
        /// The open table's columns a value can go to: rows with the column name in "Key" and its
        /// header in "Value". Null empties the list.
        /// </summary>
        internal void SetKolumnyDoceloweDlaValue(DataTable kolumny)
        {
            comboBoxKolumna.DataSource = null;
            if (kolumny != null)
            {
                comboBoxKolumna.DisplayMember = "Value";
                comboBoxKolumna.ValueMember = "Key";
                comboBoxKolumna.DataSource = kolumny;
            }
            UstawAktywnosciPrzyciskow();
        }

        /// <summary>
        /// The send buttons work when elements are chosen and the open table takes data.
        /// </summary>
        internal void UstawAktywnosciPrzyciskow()
        {
            bool mozna = dataGridView.SelectedCells.Count > 0 && (CzyMoznaWyslacDane?.Invoke() ?? false);
            buttonDodaj.Enabled = mozna;
            buttonWstaw.Enabled = mozna;
            buttonNadpisz.Enabled = mozna;
            buttonKopiuj.Enabled = mozna;
        }

        /// <summary>
        /// Shows the elements of the file; nothing changes when it cannot be read.
        /// </summary>
        internal void LoadFile(string file)
        {
            DataTable elementy = Program.bazaDanych.oknoDanychSS.LoadFile(file);
            if (elementy == null)
            {
                return;
            }
            dataGridView.DataSource = elementy;
            Text = System.IO.Path.GetFileName(file);
            UstawAktywnosciPrzyciskow();
        }

        /// <summary>
        /// The rows of the chosen cells, in order; with onlyCells only the chosen cells' parts.
        /// Columns named after a part (Symbol, Punkt, Value) give that part.
        /// </summary>
        internal EventArgDaneZSS WybraneDane(bool onlyCells)
        {
            var dane = new EventArgDaneZSS();
            dane.valueToColumn = comboBoxKolumna.SelectedValue as string;
            var cells = dataGridView.SelectedCells.Cast<DataGridViewCell>().ToList();
            foreach (int row in cells.Select(c => c.RowIndex).Distinct().OrderBy(r => r))
            {
                var wiersz = new Dictionary<EventArgDaneZSS.EnumValueType, string>();
                foreach (DataGridViewColumn column in dataGridView.Columns)
                {
                    if (onlyCells && !cells.Any(c => c.RowIndex == row && c.ColumnIndex == column.Index))
                        continue;
                    if (Enum.TryParse(column.DataPropertyName, out EventArgDaneZSS.EnumValueType typ))
                    {
                        string wartosc = dataGridView[column.Index, row].Value?.ToString();
                        if (!string.IsNullOrEmpty(wartosc))
                            wiersz[typ] = wartosc;
                    }
                }
                dane.dane.Add(wiersz);
            }
            return dane;
        }

        private void buttonOtworz_Click(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog())
            {
                dlg.Filter = "Schematic (*.edd;*.ss2)|*.edd;*.ss2|*.*|*.*";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    LoadFile(dlg.FileName);
                }
            }
        }

        private void buttonDodaj_Click(object sender, EventArgs e)
        {
            DodajPomiarClick?.Invoke(WybraneDane(false));
        }

        private void buttonWstaw_Click(object sender, EventArgs e)
        {
            WstawPomiarClick?.Invoke(WybraneDane(false));
        }

        private void buttonNadpisz_Click(object sender, EventArgs e)
        {
            NadpiszPomiarClick?.Invoke(WybraneDane(false));
        }

        private void buttonKopiuj_Click(object sender, EventArgs e)
        {
            CellCopyClick?.Invoke(WybraneDane(true));
        }

        private void dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            UstawAktywnosciPrzyciskow();
        }
    }
}
