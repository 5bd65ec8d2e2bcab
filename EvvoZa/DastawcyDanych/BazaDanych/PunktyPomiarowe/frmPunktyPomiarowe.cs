using ComponentFactory.Krypton.Toolkit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe;

namespace EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe
{
    /// <summary>
    /// The measurement points window: single points and groups of points, filtered by the kind
    /// of table. It picks a point or a group for table rows (SelectPunkt), or edits the database.
    /// </summary>
    internal partial class frmPunktyPomiarowe : KryptonForm
    {
        /// <summary>
        /// Shows on the table how many rows the current choice would fill.
        /// </summary>
        internal delegate void DelegatAnimacji(int ilosc, bool onlyEmpty);

        private DelegatAnimacji funkcjaAnimacji;
        private enumFiltryPunktowPomirowych filtr = enumFiltryPunktowPomirowych.All;
        private bool trybWyboru;

        /// <summary>1: a single point was chosen, 2: a group.</summary>
        internal int CurrentMetodSelect { get; private set; }
        internal string CurrentPunktName { get; private set; }
        internal int CurrentCount { get { return (int)numericCount.Value; } }
        internal int CurrentNumericStart { get { return checkBoxNumeric.Checked ? (int)numericStart.Value : -1; } }
        internal bool CurrentAddAsNewRow { get { return checkBoxNewRow.Checked; } }
        internal bool CurrentFillOnlyEmptyCell { get { return checkBoxOnlyEmpty.Checked; } }
        internal bool CurrentCreateStardardRow { get { return checkBoxStandardRow.Checked; } }
        internal string CurrentGroupName { get; private set; }
        internal List<string> CurrentGroupElements { get; private set; }

        public frmPunktyPomiarowe()
        {
            InitializeComponent();
            Program.interfaceLang?.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            // The grids make their columns when they bind (under Mono only once shown), so they are hidden then.
            gridPunkty.DataBindingComplete += (s, e) => UkryjKolumny(gridPunkty, "PUN_Name");
            gridGrupy.DataBindingComplete += (s, e) => UkryjKolumny(gridGrupy, "GRU_Name");
            gridElementy.DataBindingComplete += (s, e) => UkryjKolumny(gridElementy, "GRM_Name");
            // Opened beside a table cell, the window stays on the screen.
            Shown += (s, e) => Program.FixDisplay(this);
        }

        /// <summary>
        /// Shows the window to pick a point or a group; false when cancelled.
        /// </summary>
        internal bool SelectPunkt(enumFiltryPunktowPomirowych filtr, string defaultText, DelegatAnimacji _funkcjaAnimacji, Rectangle cellRectangle, bool extendMode)
        {
            this.filtr = filtr;
            funkcjaAnimacji = _funkcjaAnimacji;
            trybWyboru = true;
            panelWybor.Visible = true;
            textBoxFiltr.Text = extendMode ? "" : defaultText;
            if (!cellRectangle.IsEmpty)
            {
                StartPosition = FormStartPosition.Manual;
                Location = new Point(cellRectangle.Left, cellRectangle.Bottom);
            }
            LoadData();
            bool wynik = ShowDialog(Program.mainForm) == DialogResult.OK;
            funkcjaAnimacji = null;
            return wynik;
        }

        /// <summary>
        /// Shows the whole database for editing.
        /// </summary>
        internal void SetWindowToEditDataBase()
        {
            filtr = enumFiltryPunktowPomirowych.All;
            trybWyboru = false;
            panelWybor.Visible = false;
            textBoxFiltr.Text = "";
            StartPosition = FormStartPosition.CenterParent;
            LoadData();
            ShowDialog(Program.mainForm);
        }

        /// <summary>
        /// Grids are edited through the database at once, so nothing waits to be written.
        /// </summary>
        internal void SaveData()
        {
            gridPunkty.EndEdit();
            gridGrupy.EndEdit();
        }

        private classPunktyPomiarowe Baza { get { return Program.bazaDanych.PunktyPomiarowe; } }

        private void LoadData()
        {
            gridPunkty.DataSource = Baza.PunktyPomiarowe_DajPunkty(filtr, trybWyboru, textBoxFiltr.Text.Length > 0 ? textBoxFiltr.Text : null);
            gridGrupy.DataSource = Baza.PunktyPomiarowe_DajGrupyPomiarowe(filtr, trybWyboru);
            gridGrupy_SelectionChanged(null, null);
        }

        private static void UkryjKolumny(DataGridView grid, string widoczna)
        {
            foreach (DataGridViewColumn column in grid.Columns)
            {
                column.Visible = column.Name == widoczna || column.Name == "GRM_Name";
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }

        private static long? Id(DataGridView grid, string column)
        {
            if (grid.CurrentRow == null || grid.CurrentRow.IsNewRow || !grid.Columns.Contains(column)) return null;
            return Convert.ToInt64(grid.CurrentRow.Cells[column].Value);
        }

        private static string Nazwa(DataGridView grid, string column)
        {
            if (grid.CurrentRow == null || grid.CurrentRow.IsNewRow || !grid.Columns.Contains(column)) return null;
            return grid.CurrentRow.Cells[column].Value?.ToString();
        }

        private void gridGrupy_SelectionChanged(object sender, EventArgs e)
        {
            long? id = Id(gridGrupy, "GRUk_1_ID");
            gridElementy.DataSource = id.HasValue ? Baza.PunktyPomiarowe_DajElementyGrupy(id.Value) : null;
        }

        private void textBoxFiltr_TextChanged(object sender, EventArgs e)
        {
            gridPunkty.DataSource = Baza.PunktyPomiarowe_DajPunkty(filtr, trybWyboru, textBoxFiltr.Text.Length > 0 ? textBoxFiltr.Text : null);
        }

        private void wybor_Changed(object sender, EventArgs e)
        {
            funkcjaAnimacji?.Invoke(CurrentCount, CurrentFillOnlyEmptyCell);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (!trybWyboru)
            {
                Close();
                return;
            }
            if (navigator.SelectedPage == pageGrupy)
            {
                long? id = Id(gridGrupy, "GRUk_1_ID");
                if (!id.HasValue) return;
                CurrentMetodSelect = 2;
                CurrentGroupName = Nazwa(gridGrupy, "GRU_Name");
                CurrentGroupElements = new List<string>();
                foreach (DataRow row in Baza.PunktyPomiarowe_DajElementyGrupy(id.Value).Rows)
                    CurrentGroupElements.Add(row["GRM_Name"].ToString());
            }
            else
            {
                CurrentMetodSelect = 1;
                CurrentPunktName = Nazwa(gridPunkty, "PUN_Name") ?? textBoxFiltr.Text;
                if (string.IsNullOrEmpty(CurrentPunktName)) return;
            }
            DialogResult = DialogResult.OK;
        }

        private string PytajONazwe(string nazwa)
        {
            using (KryptonForm frm = new KryptonForm { Text = Text, ClientSize = new Size(320, 80), StartPosition = FormStartPosition.CenterParent, FormBorderStyle = FormBorderStyle.FixedDialog })
            {
                KryptonTextBox text = new KryptonTextBox { Text = nazwa, Location = new Point(10, 10), Size = new Size(300, 23) };
                KryptonButton ok = new KryptonButton { DialogResult = DialogResult.OK, Location = new Point(205, 42), Size = new Size(105, 30) };
                ok.Values.Text = "OK";
                frm.Controls.AddRange(new Control[] { text, ok });
                frm.AcceptButton = ok;
                return frm.ShowDialog(this) == DialogResult.OK && text.Text.Trim().Length > 0 ? text.Text.Trim() : null;
            }
        }

        private void buttonDodaj_Click(object sender, EventArgs e)
        {
            string nazwa = PytajONazwe("");
            if (nazwa == null) return;
            if (navigator.SelectedPage == pageGrupy)
            {
                if (sender == buttonDodajElement)
                {
                    long? id = Id(gridGrupy, "GRUk_1_ID");
                    if (id.HasValue) Baza.PunktyPomiarowe_DodajElementDoGrupy(id.Value, nazwa);
                }
                else
                {
                    Baza.PunktyPomiarowe_DodajGrupe(filtr, nazwa, false);
                }
            }
            else
            {
                Baza.PunktyPomiarowe_DodajPunkt(filtr, nazwa);
            }
            LoadData();
        }

        private void buttonEdytuj_Click(object sender, EventArgs e)
        {
            if (navigator.SelectedPage == pageGrupy)
            {
                long? id = Id(gridGrupy, "GRUk_1_ID");
                string nazwa = id.HasValue ? PytajONazwe(Nazwa(gridGrupy, "GRU_Name")) : null;
                if (nazwa != null)
                    Baza.PunktyPomiarowe_EdytujNameGrup(id.Value, nazwa, Convert.ToInt64(gridGrupy.CurrentRow.Cells["GRU_ShowTitle"].Value) == 1);
            }
            else
            {
                long? id = Id(gridPunkty, "PUNk_1_ID");
                string nazwa = id.HasValue ? PytajONazwe(Nazwa(gridPunkty, "PUN_Name")) : null;
                if (nazwa != null)
                    Baza.PunktyPomiarowe_EditPunkt(id.Value, nazwa);
            }
            LoadData();
        }

        private void buttonUsun_Click(object sender, EventArgs e)
        {
            if (navigator.SelectedPage == pageGrupy)
            {
                long? grupa = Id(gridGrupy, "GRUk_1_ID");
                long? element = Id(gridElementy, "GRMk_1_ID");
                if (sender == buttonUsunElement && grupa.HasValue && element.HasValue)
                    Baza.PunktyPomiarowe_UsunElementZGrupy(grupa.Value, element.Value);
                else if (sender != buttonUsunElement && grupa.HasValue)
                    Baza.PunktyPomiarowe_UsunGrupe(grupa.Value);
            }
            else
            {
                long? id = Id(gridPunkty, "PUNk_1_ID");
                if (id.HasValue) Baza.PunktyPomiarowe_UsunPunkt(id.Value);
            }
            LoadData();
        }
    }
}
