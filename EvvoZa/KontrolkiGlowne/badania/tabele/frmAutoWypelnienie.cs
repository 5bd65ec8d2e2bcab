/*
 * Collects the settings for automatically filling the selected cells of a table grid and hands
 * them back as a Konfiguracja. GetAutoWypelnienie groups the visible selected cells by row and
 * builds the dialog. It adds one list per selected combo-box column and shows the dialog modally.
 * On OK, FillConfig copies the controls into the config. The listy map and the chosen fuse are the
 * state shared between the setup, the event handlers and FillConfig. The chosen fuse is also
 * written back to parentTableForm.lastFuse, so the next dialog opens with it.
 */
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.BazaDanych;
using EvvoZa.DastawcyDanych.Protocol;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Sets up the automatic filling of the selected cells of a table: which cells, and what goes
    /// into text, value, measuring-point, list and fuse columns.
    /// </summary>
    public partial class frmAutoWypelnienie : KryptonForm
    {
        /// <summary>
        /// The choices made in the dialog, as parentTableForm.AutoFill reads them.
        /// </summary>
        internal class Konfiguracja
        {
            /// <summary>Row index and the column indexes of the cells to fill in that row.</summary>
            internal Dictionary<int, List<int>> listaNavigacji = new Dictionary<int, List<int>>();
            /// <summary>0 the selected cells, 1 the first chosen column downward, 2 that column in every row.</summary>
            internal int OptionsColumnFill;
            /// <summary>1 only empty cells, 2 only cells holding a value, 0 every cell.</summary>
            internal int OptionsCellFill;
            /// <summary>1 counts on in every text cell, 2 numbers the rows.</summary>
            internal int OptionsNumericMetod;
            internal bool useFillText;
            internal string FillText_Tekst;
            internal string FillText_Tekst2;
            internal bool FillText_UseNumering;
            internal decimal FillText_StartNumber;
            internal bool useFillPunktyPomiarowe;
            internal string FillPunktyPomiarowe_Text;
            internal bool FillPunktyPomiarowe_Numering;
            internal decimal FillPunktyPomiarowe_StartNumber;
            internal bool useFillValue;
            internal decimal FillValue_Value;
            internal bool Fillvalue_UseDelta;
            internal decimal FillValue_Delta;
            internal string FillValue_Unit;
            internal bool useFillFromList;
            /// <summary>
            /// Keyed by grid column name; the value is that column's selected list item, which is
            /// null when its list has no items.
            /// </summary>
            internal Dictionary<string, object> FillFromList_ItemsValue = new Dictionary<string, object>();
            internal bool useFillFuse;
            internal Fuse selectFuse;
        }

        /// <summary>
        /// One combo per combo-box column name, so a column selected in several rows gets one list;
        /// its count is also the next free row of tableLayoutPanelListy.
        /// </summary>
        private readonly Dictionary<string, KryptonComboBox> listy = new Dictionary<string, KryptonComboBox>();
        /// <summary>
        /// May be null; it is seeded from parentTableForm.lastFuse before the dialog is shown.
        /// </summary>
        private Fuse wybranyBezpiecznik;

        public frmAutoWypelnienie()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            this.Text = Program.interfaceLang.ReadString(this.Name, "Title", "Title");
            // The order of these items matters, because FillConfig turns each SelectedIndex
            // straight into an option number.
            foreach (string opcja in new string[] { "cellsAll", "cellsOnlyEmpty", "cellsOnlyFilled" })
                comboBoxCells.Items.Add(Program.interfaceLang.ReadString(this.Name, opcja, opcja));
            foreach (string opcja in new string[] { "columnsSelected", "columnsDown", "columnsAllRows" })
                comboBoxColumns.Items.Add(Program.interfaceLang.ReadString(this.Name, opcja, opcja));
            foreach (string opcja in new string[] { "numberEachCell", "numberEachRow" })
                comboBoxNumerMetod.Items.Add(Program.interfaceLang.ReadString(this.Name, opcja, opcja));
            // Index 1 is cellsOnlyEmpty, so by default only empty cells are filled.
            comboBoxCells.SelectedIndex = 1;
            comboBoxColumns.SelectedIndex = 0;
            comboBoxNumerMetod.SelectedIndex = 0;
            // Index 0 becomes the unit "%" in FillConfig, and index 1 becomes an empty unit.
            comboBoxUnit.Items.Add("%");
            comboBoxUnit.Items.Add(Program.interfaceLang.ReadString(this.Name, "unitAbsolute", "+/-"));
            comboBoxUnit.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns the filling set up for the selected cells of the table, or null when the user
        /// cancels or nothing is selected.
        /// </summary>
        internal static Konfiguracja GetAutoWypelnienie(parentTableForm tabela)
        {
            Konfiguracja config = new Konfiguracja();
            DataGridView dgv = tabela.dataGridView;
            foreach (DataGridViewCell cell in dgv.SelectedCells)
            {
                // Skips cells in hidden columns and cells with a negative row index, so those
                // never take part in filling.
                if (!cell.OwningColumn.Visible || cell.RowIndex < 0)
                    continue;
                // A cell is listed once, even if it shows up in the selection more than once.
                if (!config.listaNavigacji.ContainsKey(cell.RowIndex))
                    config.listaNavigacji.Add(cell.RowIndex, new List<int>());
                if (!config.listaNavigacji[cell.RowIndex].Contains(cell.ColumnIndex))
                    config.listaNavigacji[cell.RowIndex].Add(cell.ColumnIndex);
            }
            // With nothing usable selected, no dialog is shown.
            if (config.listaNavigacji.Count == 0)
                return null;

            using (frmAutoWypelnienie frm = new frmAutoWypelnienie())
            {
                // The fuse must be set before SetFuseText, and the lists built before ShowDialog,
                // so the dialog opens with both ready.
                frm.wybranyBezpiecznik = parentTableForm.lastFuse;
                frm.SetFuseText();
                frm.LoadListColumns(dgv, config.listaNavigacji);
                // Cancel or closing the dialog throws away the config built so far.
                if (frm.ShowDialog(tabela.FindForm()) != DialogResult.OK)
                    return null;
                // The controls are read here, while the form is still alive, before the using
                // block disposes it.
                frm.FillConfig(config);
            }
            // The rows are filled top down.
            SortedDictionary<int, List<int>> posortowane = new SortedDictionary<int, List<int>>(config.listaNavigacji);
            // The entries are copied in ascending row order, so rows selected as 7, 2, 5 are added
            // as 2, 5, 7.
            config.listaNavigacji = new Dictionary<int, List<int>>(posortowane);
            return config;
        }

        /// <summary>
        /// A list of choices for every selected list column, from the items the column offers.
        /// </summary>
        private void LoadListColumns(DataGridView dgv, Dictionary<int, List<int>> listaNavigacji)
        {
            foreach (var wiersz in listaNavigacji)
            {
                foreach (int kolumna in wiersz.Value)
                {
                    // Columns that are not combo-box columns get no list.
                    DataGridViewComboBoxColumn col = dgv.Columns[kolumna] as DataGridViewComboBoxColumn;
                    if (col == null || listy.ContainsKey(col.Name))
                        continue;
                    KryptonComboBox combo = new KryptonComboBox();
                    combo.DropDownStyle = ComboBoxStyle.DropDownList;
                    combo.Dock = DockStyle.Fill;
                    // With a DataTable source, each row gives its ValueMember field, or its first
                    // field when ValueMember is empty. Otherwise the column's own Items are
                    // copied.
                    if (col.DataSource is DataTable dane)
                    {
                        foreach (DataRow row in dane.Rows)
                        {
                            combo.Items.Add(string.IsNullOrEmpty(col.ValueMember) ? row[0] : row[col.ValueMember]);
                        }
                    }
                    else
                    {
                        foreach (object item in col.Items)
                            combo.Items.Add(item);
                    }
                    // Picking the first item means SelectedItem is never null for a list that has
                    // items.
                    if (combo.Items.Count > 0)
                        combo.SelectedIndex = 0;
                    KryptonLabel label = new KryptonLabel();
                    label.Text = col.HeaderText;
                    // Before Add, listy.Count is the index of this list, so the third list goes
                    // into row 2 and RowCount becomes 3.
                    tableLayoutPanelListy.RowCount = listy.Count + 1;
                    tableLayoutPanelListy.Controls.Add(label, 0, listy.Count);
                    tableLayoutPanelListy.Controls.Add(combo, 1, listy.Count);
                    listy.Add(col.Name, combo);
                }
            }
            // The list option can only be switched on when at least one combo-box column was
            // selected.
            checkBoxUseList.Enabled = listy.Count > 0;
        }

        private void FillConfig(Konfiguracja config)
        {
            // The list positions are the option numbers.
            config.OptionsCellFill = comboBoxCells.SelectedIndex;
            config.OptionsColumnFill = comboBoxColumns.SelectedIndex;
            // Adding 1 turns numberEachCell into 1 and numberEachRow into 2, matching the meaning
            // of OptionsNumericMetod.
            config.OptionsNumericMetod = comboBoxNumerMetod.SelectedIndex + 1;

            config.useFillText = checkBoxUseText.Checked;
            config.FillText_Tekst = textBoxText.Text;
            config.FillText_Tekst2 = textBoxText2.Text;
            config.FillText_UseNumering = checkBoxTextNumber.Checked;
            config.FillText_StartNumber = numericTextStart.Value;

            config.useFillPunktyPomiarowe = checkBoxUsePunkt.Checked;
            config.FillPunktyPomiarowe_Text = textBoxPunkt.Text;
            config.FillPunktyPomiarowe_Numering = checkBoxPunktNumber.Checked;
            config.FillPunktyPomiarowe_StartNumber = numericPunktStart.Value;

            // A text that does not parse leaves the field at 0. Parsing uses the current culture.
            decimal.TryParse(textBoxValue.Text, out config.FillValue_Value);
            decimal.TryParse(textBoxDelta.Text, out config.FillValue_Delta);
            config.useFillValue = checkBoxUseValue.Checked;
            config.Fillvalue_UseDelta = checkBoxDelta.Checked;
            config.FillValue_Unit = comboBoxUnit.SelectedIndex == 0 ? "%" : "";

            config.useFillFromList = checkBoxUseList.Checked;
            foreach (var lista in listy)
                config.FillFromList_ItemsValue.Add(lista.Key, lista.Value.SelectedItem);

            // Checking the box has no effect while no fuse is chosen.
            config.useFillFuse = checkBoxUseFuse.Checked && wybranyBezpiecznik != null;
            config.selectFuse = wybranyBezpiecznik;
        }

        private void SetFuseText()
        {
            // A dash is shown when no fuse is chosen, and the fuse option stays disabled until one
            // is.
            labelFuse.Text = wybranyBezpiecznik == null ? "-" : wybranyBezpiecznik.Name;
            checkBoxUseFuse.Enabled = wybranyBezpiecznik != null;
        }

        private void buttonFuse_Click(object sender, EventArgs e)
        {
            Rectangle miejsce = buttonFuse.RectangleToScreen(buttonFuse.ClientRectangle);
            // The picker is given the current fuse and the button's screen rectangle. A null
            // result leaves the current choice unchanged.
            Fuse fuse = Program.bazaDanych.Bezpieczniki.Fuse_SelectFuse(wybranyBezpiecznik, miejsce, true, true);
            if (fuse != null)
            {
                wybranyBezpiecznik = fuse;
                // Stored on parentTableForm so that the next auto-fill dialog starts with this
                // fuse.
                parentTableForm.lastFuse = fuse;
                SetFuseText();
                // Choosing a fuse also switches fuse filling on.
                checkBoxUseFuse.Checked = true;
            }
        }

        private void textBoxValue_TextChanged(object sender, EventArgs e)
        {
            // OK stays enabled while value filling is off. Otherwise the value must parse, and so
            // must the delta if it is used. For example, the value "abc" with value filling on
            // disables OK.
            buttonOK.Enabled = !checkBoxUseValue.Checked || (decimal.TryParse(textBoxValue.Text, out _) && (!checkBoxDelta.Checked || decimal.TryParse(textBoxDelta.Text, out _)));
        }
    }
}
