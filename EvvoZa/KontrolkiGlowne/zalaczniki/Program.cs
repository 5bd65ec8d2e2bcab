/*
 * Edits one protocol attachment as three tabbed grids, plus an overall evaluation combo box and a
 * free-text description. The constructor fills the control through LoadData and then binds each
 * grid through LoadDataPage. Grid column layouts come from Program.bazaDanych; table contents and
 * a small key/value dictionary (check boxes, evaluation, description) come from
 * Program.protokol.Zalaczniki, and SaveData writes them back there. A hidden check box on each
 * page decides whether that page's table is kept or dropped on save. LoadDefaultData seeds empty
 * tables from '|'-separated lines that buttonSaveAsDefault_Click stores in
 * Program.bazaDanych.slowniki. The isLoad flag is raised around programmatic changes so the change
 * handlers skip them, and isModified is set by edits and cleared after a load or save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BraroRa.Controls;
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.Pomocnicze;

namespace EvvoZa.KontrolkiGlowne.zalaczniki {
    internal class ControlZalacznik1:ControlZalacznik {
        /// <summary>
        /// Re-entrancy guard: true while LoadData or a check box handler is changing controls, so
        /// CheckedChanged, SelectedValueChanged and TextChanged handlers return early instead of
        /// reacting to those programmatic changes.
        /// </summary>
        private bool isLoad = false;
        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTitle;
        /// <summary>
        /// The button handlers act on whichever page is selected here, finding that page's grid and
        /// check box by scanning its Controls.
        /// </summary>
        private ComponentFactory.Krypton.Navigator.KryptonNavigator kryptonNavigator1;
        private ComponentFactory.Krypton.Navigator.KryptonPage page1;
        private ComponentFactory.Krypton.Navigator.KryptonPage page2;
        private ComponentFactory.Krypton.Navigator.KryptonPage page3;
        /// <summary>
        /// checkBox1..checkBox3 are hidden in InitializeComponent; their Checked state decides
        /// whether SaveData stores the page's table or passes null, and LoadDataPageAll uses it to
        /// enable or unbind the grid.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDelete;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonEdit;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonAdd;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBox2;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBox3;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridView1;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridView2;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridView3;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelMainEvaluate;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxEvaluate;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelDescriptions;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxDescription;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelLegend;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonRestoreDefault;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonSaveAsDefault;
        // konstruktor
        public ControlZalacznik1(int TRE_ID) {
            // The tree id is stored before any loading, because LoadData and the page loaders pass
            // GetTreeID to every read of stored attachment data.
            _treeID = TRE_ID;
            InitializeComponent();

            // Paints the layout table with the same PanelAlternate palette colour that the
            // navigator panel and grids use, so the whole form shares one background.
            tableLayoutPanel1.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Normal);

            // The attachment type must be set before _label is derived from it and before
            // LoadData, since every load and save call is keyed on TypZalacznika.
            _TypZalacznika = DastawcyDanych.Protocol.ZalcznikiType.Ogledziny;
            _label = DastawcyDanych.Protocol.ProtocolZalaczniki.ZalacznikLabel(_TypZalacznika);
            // wczytaj jezyk
            ReloadLang();
            this.Location = new System.Drawing.Point(5, 5);
            // wczytaj dane
            LoadData();
            // ostatni element ===============
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // Header height is auto-sized only after LoadData has created the columns.
            dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView3.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // These calls rebind each grid unconditionally after LoadData. As a result, all three
            // grids end up enabled and bound whatever the check boxes say, and any table that is
            // still empty is seeded from the stored defaults.
            LoadDataPage(dataGridView1, "ZALACZNIK_1_A", "Table_A", 1);
            LoadDataPage(dataGridView2, "ZALACZNIK_1_B", "Table_B", 2);
            LoadDataPage(dataGridView3, "ZALACZNIK_1_C", "Table_C", 3);
        }
        /// <summary>
        /// Applies translated texts to panel1's direct children, keyed by this control's Name.
        /// </summary>
        internal override void ReloadLang() {
            // do not run recurise - it reinitilzie Labels and buttons
            Program.interfaceLang.WczytajAutoDlaKontenera(panel1.Controls, false, this.Name);
        }

        // wczytaj dane
        public override void LoadData() {
            // isLoad is raised first so that setting Checked, SelectedValue and Text below does
            // not trigger the change handlers, which would delete tables or mark the control
            // modified.
            isLoad = true;
            this.Cursor = Cursors.WaitCursor;
            // wczytaj dane zalacznika
            Dictionary<string, string> Dict = Program.protokol.Zalaczniki.LoadAttachmentDictionary(this.TypZalacznika, this.GetTreeID);
            // uzupelnij parametry checkBox

            if (Dict.ContainsKey("CheckBox1.Checked")) checkBox1.Checked = (Dict["CheckBox1.Checked"] == bool.TrueString);

            // Boolean.ToString writes "True" or "False" in SaveData, so comparing with
            // bool.TrueString restores the flag; a missing key leaves the designer default
            // (unchecked).
            if (Dict.ContainsKey("CheckBox2.Checked")) checkBox2.Checked = (Dict["CheckBox2.Checked"] == bool.TrueString);

            if (Dict.ContainsKey("CheckBox3.Checked")) checkBox3.Checked = (Dict["CheckBox3.Checked"] == bool.TrueString);

            // wczytaj z bazy danych dla kolumn
            LoadDataPageAll(dataGridView1, "ZALACZNIK_1_A", "Table_A", 1);
            // Runs after the check boxes are restored, because LoadDataPageAll binds a grid only
            // when its check box is checked and otherwise unbinds and disables it.
            LoadDataPageAll(dataGridView2, "ZALACZNIK_1_B", "Table_B", 2);
            LoadDataPageAll(dataGridView3, "ZALACZNIK_1_C", "Table_C", 3);
            // wczytano dane ze slownikow

            comboBoxEvaluate.DataSource = Program.bazaDanych.LoadFunctionDataToComboBoxColumn(this.Name, "MainOverride");
            // The data source is a key/value list: Key is what gets stored, and Value is what is
            // shown.
            comboBoxEvaluate.ValueMember = "Key";
            comboBoxEvaluate.DisplayMember = "Value";
            // Without a saved value the second item (index 1) is selected, so the function data is
            // expected to return at least two entries.
            if (Dict.ContainsKey("MainEvaluate.Value")) comboBoxEvaluate.SelectedValue = Dict["MainEvaluate.Value"]; else comboBoxEvaluate.SelectedIndex = 1;
            // The key is spelled "Descritpion.Value" in both LoadData and SaveData; both must
            // match, or saved descriptions stop reloading.
            if (Dict.ContainsKey("Descritpion.Value")) textBoxDescription.Text = Dict["Descritpion.Value"];
            // wczytane
            isModified = false;
            // isModified is cleared before isLoad is dropped, so the freshly loaded state counts
            // as unchanged.
            isLoad = false;
            this.Cursor = Cursors.Default;
        }
        // konfiguruj kolumny tekstowe
        private void KonfiguracjaKolumnTextBox(KryptonDataGridView dgv) {
            // Only text box columns get the 255-character input limit; combo and other column
            // types are left as configured.
            for (int i = 0; i < dgv.Columns.Count; i++) {
                if (dgv.Columns[i] is KryptonDataGridViewTextBoxColumn) ((KryptonDataGridViewTextBoxColumn)dgv.Columns[i]).MaxInputLength = 255;
            }
        }

        /// <summary>
        /// Binds a page unconditionally: it enables the grid and loads its stored table whatever
        /// the check box says. Columns are created only on the first call (Columns.Count == 0), so
        /// later calls just rebind the DataTable. The grid is passed by ref to WczytajKolumny.
        /// </summary>
        private void LoadDataPage(KryptonDataGridView dataGridView, string tableColumnName, string tableContentName, int number) {
            if (dataGridView.Columns.Count == 0) {
                // informacje o kolumach dla dataGridView
                Program.bazaDanych.WczytajKolumny(ref dataGridView, tableColumnName, this.Name);
                // konfigurowac kolumny z combo
                this.ConfigureColumnInComoBox(dataGridView);
                // konfigurowac kolumny tekstowe układ dga
                KonfiguracjaKolumnTextBox(dataGridView);
            }
            // Re-enabling here matters after an unchecked page was disabled by LoadDataPageAll.
            dataGridView.Enabled = true;
            // wczytaj dane do kolumn
            dataGridView.DataSource = Program.protokol.Zalaczniki.LoadAttachmentDataTable(this.TypZalacznika, this.GetTreeID, tableContentName);

            // AutoSizeRowMode = AllCells bez tego nie wziecie wysokosci wiersza gdy spotka sie z wierszami LoadDefaultData
            dataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            // Seeds the table from defaults only if it came back empty; see LoadDefaultData.
            LoadDefaultData(number); // wczytanie danych - jezeli puste
        }

        /// <summary>
        /// Same as LoadDataPage, but honours the page's check box: checked binds and seeds the
        /// table, unchecked unbinds and disables the grid.
        /// </summary>
        private void LoadDataPageAll(KryptonDataGridView dataGridView, string tableColumnName, string tableContentName, int number) {
            if (dataGridView.Columns.Count == 0) {
                Program.bazaDanych.WczytajKolumny(ref dataGridView, tableColumnName, this.Name);
                this.ConfigureColumnInComoBox(dataGridView);
                KonfiguracjaKolumnTextBox(dataGridView);
            }
            // number selects the check box: 1 gives checkBox1, 2 gives checkBox2, and any other
            // value gives checkBox3.
            if ((number == 1 ? checkBox1 : (number == 2 ? checkBox2 : checkBox3)).Checked) {
                dataGridView.Enabled = true;
                // wczytaj dane do tablicy
                dataGridView.DataSource = Program.protokol.Zalaczniki.LoadAttachmentDataTable(this.TypZalacznika, this.GetTreeID, tableContentName);

                // AutoSizeRowMode = AllCells bez tego nie wezmie wysokosci wiersza gdy spotka sie z wierszami wczytanymi w LoadDefaultData
                dataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
                LoadDefaultData(number); // wczytanie danych - jezeli puste
            } else {
                // With DataSource null the grid has zero rows, which LoadDefaultData later treats
                // as empty.
                dataGridView.DataSource = null;
                dataGridView.Enabled = false;
            }
        }


        /// <summary>
        /// Fills empty tables from default lines stored under
        /// "ControlZalacznik1.DefaultSetting.DataTableN", one row per line with fields separated by
        /// '|'. number 1, 2 or 3 picks one table, and 0 or below processes all three. A table
        /// counts as empty when the grid has at most one row, i.e. only the new-row placeholder, or
        /// no rows when unbound.
        /// </summary>
        internal override void LoadDefaultData(int number) {
            // Example: LoadDefaultData(0) from buttonRestoreDefault_Click enters all three blocks;
            // LoadDefaultData(2) enters only the second.
            if (number == 1 || number <= 0) {
                if (dataGridView1.Rows.Count <= 1) {
                    // If the default dictionary has no lines, the check box and binding are left
                    // untouched and the loop below does nothing.
                    String[] linie = Program.bazaDanych.slowniki.DajSlownik("ControlZalacznik1.DefaultSetting.DataTable1", true);
                    if (linie.Length > 0) {
                        // The handler is detached while Checked is forced to true; otherwise
                        // checkBox1_CheckedChanged would run, delete the stored table and reload
                        // the page in the middle of seeding.
                        checkBox1.CheckedChanged -= this.checkBox1_CheckedChanged;
                        checkBox1.Checked = true;
                        checkBox1.CheckedChanged += this.checkBox1_CheckedChanged;
                        dataGridView1.Enabled = true;
                        // The grid is rebound only when it was unbound, as after
                        // buttonRestoreDefault_Click, so the rows below have a DataTable to go
                        // into.
                        if (dataGridView1.DataSource == null) dataGridView1.DataSource = Program.protokol.Zalaczniki.LoadAttachmentDataTable(this.TypZalacznika, this.GetTreeID, "Table_A");
                    }
                    // Adding to the DataTable makes the grid show the new row just above the
                    // new-row placeholder, hence index Rows.Count - 2. Example: an empty grid has
                    // 1 row (the placeholder); after the add it has 2, and the new row is index 0.
                    for (int i = 0; i < linie.Length; i++) {
                        String[] polaWartosc = linie[i].Split('|'); // wartosci tabeli oddzielone znakami |
                        ((DataTable)(dataGridView1.DataSource)).Rows.Add(((DataTable)(dataGridView1.DataSource)).NewRow());
                        // The current cell is moved only if the first cell is visible, since a
                        // hidden cell cannot become current.
                        if (dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[0].Visible) dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[0];
                        dataGridView1.BeginEdit(false);
                        // Fields map by position and missing ones stay empty. Example: the line
                        // "X|Y" sets A_Name = X and A_Value = Y and leaves A_Description blank;
                        // fields beyond the third are ignored. These cell writes raise
                        // CellValueChanged, so seeding also sets isModified.
                        if (polaWartosc.Length > 0) dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells["A_Name"].Value = polaWartosc[0];
                        if (polaWartosc.Length > 1) dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells["A_Value"].Value = polaWartosc[1];
                        if (polaWartosc.Length > 2) dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells["A_Description"].Value = polaWartosc[2];

                        // Commit errors are swallowed so one bad default line does not stop the
                        // remaining lines from loading.
                        try {
                            dataGridView1.EndEdit(DataGridViewDataErrorContexts.Commit);
                        }
                        catch (Exception ex) {
                        }
                        dataGridView1.Update();
                    }
                }
            }
            if (number == 2 || number <= 0) {
                // Same procedure for the second table with four fields (B_Name, B_Dobor, B_Montaz,
                // B_Description); here Update runs once after the loop.
                if (dataGridView2.Rows.Count <= 1) {
                    String[] linie = Program.bazaDanych.slowniki.DajSlownik("ControlZalacznik1.DefaultSetting.DataTable2", true);
                    if (linie.Length > 0) {
                        checkBox2.CheckedChanged -= this.checkBox2_CheckedChanged;
                        checkBox2.Checked = true;
                        checkBox2.CheckedChanged += this.checkBox2_CheckedChanged;
                        dataGridView2.Enabled = true;
                        if (dataGridView2.DataSource == null) dataGridView2.DataSource = Program.protokol.Zalaczniki.LoadAttachmentDataTable(this.TypZalacznika, this.GetTreeID, "Table_B");
                    }
                    for (int i = 0; i < linie.Length; i++) {
                        String[] polaWartosc = linie[i].Split('|'); // wartosci tabeli oddzielone znakami |
                        ((DataTable)(dataGridView2.DataSource)).Rows.Add(((DataTable)(dataGridView2.DataSource)).NewRow());
                        if (dataGridView2.Rows[dataGridView2.Rows.Count - 2].Cells[0].Visible) dataGridView2.CurrentCell = dataGridView2.Rows[dataGridView2.Rows.Count - 2].Cells[0];
                        dataGridView2.BeginEdit(true);
                        if (polaWartosc.Length > 0) dataGridView2.Rows[dataGridView2.Rows.Count - 2].Cells["B_Name"].Value = polaWartosc[0];
                        if (polaWartosc.Length > 1) dataGridView2.Rows[dataGridView2.Rows.Count - 2].Cells["B_Dobor"].Value = polaWartosc[1];
                        if (polaWartosc.Length > 2) dataGridView2.Rows[dataGridView2.Rows.Count - 2].Cells["B_Montaz"].Value = polaWartosc[2];
                        if (polaWartosc.Length > 3) dataGridView2.Rows[dataGridView2.Rows.Count - 2].Cells["B_Description"].Value = polaWartosc[3];

                        try {
                            dataGridView2.EndEdit(DataGridViewDataErrorContexts.Commit);
                        }
                        catch (Exception ex) {
                        }
                    }
                    dataGridView2.Update();
                }
            }
            if (number == 3 || number <= 0) {
                // Same procedure for the third table with five fields, C_Name through
                // C_Description in split order.
                if (dataGridView3.Rows.Count <= 1) {
                    String[] linie = Program.bazaDanych.slowniki.DajSlownik("ControlZalacznik1.DefaultSetting.DataTable3", true);
                    if (linie.Length > 0) {
                        checkBox3.CheckedChanged -= this.checkBox3_CheckedChanged;
                        checkBox3.Checked = true;
                        checkBox3.CheckedChanged += this.checkBox3_CheckedChanged;
                        dataGridView3.Enabled = true;
                        if (dataGridView3.DataSource == null) dataGridView3.DataSource = Program.protokol.Zalaczniki.LoadAttachmentDataTable(this.TypZalacznika, this.GetTreeID, "Table_C");
                    }
                    for (int i = 0; i < linie.Length; i++) {
                        String[] polaWartosc = linie[i].Split('|'); // wartosci tabeli oddzielone znakami | 
                        ((DataTable)(dataGridView3.DataSource)).Rows.Add(((DataTable)(dataGridView3.DataSource)).NewRow());
                        if (dataGridView3.Rows[dataGridView3.Rows.Count - 2].Cells[0].Visible) dataGridView3.CurrentCell = dataGridView3.Rows[dataGridView3.Rows.Count - 2].Cells[0];
                        dataGridView3.BeginEdit(true);
                        if (polaWartosc.Length > 0) dataGridView3.Rows[dataGridView3.Rows.Count - 2].Cells["C_Name"].Value = polaWartosc[0];
                        if (polaWartosc.Length > 1) dataGridView3.Rows[dataGridView3.Rows.Count - 2].Cells["C_Obecnosc"].Value = polaWartosc[1];
                        if (polaWartosc.Length > 2) dataGridView3.Rows[dataGridView3.Rows.Count - 2].Cells["C_Umiejscowienie"].Value = polaWartosc[2];
                        if (polaWartosc.Length > 3) dataGridView3.Rows[dataGridView3.Rows.Count - 2].Cells["C_Sformulowanie"].Value = polaWartosc[3];
                        if (polaWartosc.Length > 4) dataGridView3.Rows[dataGridView3.Rows.Count - 2].Cells["C_Description"].Value = polaWartosc[4];

                        try {
                            dataGridView3.EndEdit(DataGridViewDataErrorContexts.Commit);
                        }
                        catch (Exception ex) {
                        }
                    }
                    dataGridView3.Update();
                }
            }
        }

        // pola edycyjne - zmiana wartosci
        private void edit_ValueChange(object sender, EventArgs e) {
            // Only text boxes and check boxes count: the Tag is set to true as a local-change
            // marker, and the control is flagged modified.
            if (sender is KryptonTextBox || sender is KryptonCheckBox) {
                ((Control)sender).Tag = true; // zaznac ze lokalnie zmienione onkolejory js beda aktualizowanew dataGridView
                isModified = true;
            }
        }

        // dictionary Data save in protokol outside this clas and tables in DataBase
        public override void SaveData(bool AutoCreateUndo) {
            // The undo point is recorded before anything is written, labelled with the localized
            // "EditAttachment" text followed by this attachment's label.
            if (AutoCreateUndo) {
                string undoLabel = Program.interfaceLang.ReadString("Undo", "EditAttachment", "EditAttachment") + _label;
                Program.protokol.UNDOSetNewPoint(undoLabel);
            }
            DataTable dataTable;
            dataTable = null;
            // A null table is passed for an unchecked page, so the stored data for that table is
            // removed rather than updated.
            if (checkBox1.Checked) dataTable = (DataTable)dataGridView1.DataSource; // (checkBox1.Checked == false) null -> asprowadza do usuwania danych tabelarycznych
            Program.protokol.Zalaczniki.SaveAttachmentDataTable(this.TypZalacznika, this.GetTreeID, "Table_A", dataTable);
            dataTable = null;
            if (checkBox2.Checked) dataTable = (DataTable)dataGridView2.DataSource;
            Program.protokol.Zalaczniki.SaveAttachmentDataTable(this.TypZalacznika, this.GetTreeID, "Table_B", dataTable);
            dataTable = null;
            if (checkBox3.Checked) dataTable = (DataTable)dataGridView3.DataSource;
            Program.protokol.Zalaczniki.SaveAttachmentDataTable(this.TypZalacznika, this.GetTreeID, "Table_C", dataTable);

            // zapisac ogolne informacje typu checkbox
            Dictionary<String, string> Slownik = new Dictionary<string, string>();
            // The keys written here are the ones LoadData looks up, so renaming one on either side
            // loses that value on reload.
            Slownik.Add("CheckBox1.Checked", checkBox1.Checked.ToString());
            Slownik.Add("CheckBox2.Checked", checkBox2.Checked.ToString());
            Slownik.Add("CheckBox3.Checked", checkBox3.Checked.ToString());
            // Expects the combo box to have a selected value; LoadData always selects one, either
            // the saved key or index 1.
            Slownik.Add("MainEvaluate.Value", comboBoxEvaluate.SelectedValue.ToString());
            Slownik.Add("Descritpion.Value", textBoxDescription.Text);

            Program.protokol.Zalaczniki.SaveAttachmentDictionary(this.TypZalacznika, this.GetTreeID, Slownik);

            // isModified is reset only after both the tables and the dictionary have been handed
            // to Program.protokol.
            isModified = false;
        }
        /// <summary>
        /// Asks a localized Yes/No question, titled with the selected page's caption with line
        /// breaks turned into spaces; it returns true only for Yes.
        /// </summary>
        private bool ConfirmUncheckCheckBox() {
            return MyKryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString(this.Name, "ConfirmUncheckcheckBox", "ConfirmUncheckcheckBox"),
                    this.kryptonNavigator1.SelectedPage.Text.Replace('\n', ' '),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
        /// <summary>
        /// isLoad is raised for the whole handler, so forcing Checked back to true below re-enters
        /// this handler and returns at once.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e) {
            if (isLoad == true) return;
            isLoad = true;
            if (checkBox1.Checked == false) {
                // Page 1 asks for confirmation only when the grid holds data rows beyond the
                // new-row placeholder; an empty table is dropped without asking.
                if (dataGridView1.Rows.Count > 1 && !ConfirmUncheckCheckBox()) {
                    checkBox1.Checked = true;
                    isLoad = false;
                    return;
                }
                // The stored table is deleted at once on uncheck, not at the next SaveData.
                Program.protokol.Zalaczniki.DeleteAttachment(this.TypZalacznika, this.GetTreeID, "Table_A");
            }
            // Page 1 reloads through LoadDataPage, which binds and enables the grid even when
            // unchecked; if defaults exist, LoadDefaultData checks the box again.
            LoadDataPage(dataGridView1, "ZALACZNIK_1_A", "Table_A", 1);
            isModified = true;
            isLoad = false;
        }
        private void checkBox2_CheckedChanged(object sender, EventArgs e) {
            if (isLoad == true) return;
            isLoad = true;
            if (checkBox2.Checked == false) {
                // Unlike page 1, pages 2 and 3 always ask before unchecking, whatever the row
                // count.
                if (!ConfirmUncheckCheckBox()) {
                    checkBox2.Checked = true;
                    isLoad = false;
                    return;
                }
                Program.protokol.Zalaczniki.DeleteAttachment(this.TypZalacznika, this.GetTreeID, "Table_B");
            }
            // LoadDataPageAll follows the new check state: unchecked leaves the grid unbound and
            // disabled, and checked reloads the (possibly empty) table and seeds defaults.
            LoadDataPageAll(dataGridView2, "ZALACZNIK_1_B", "Table_B", 2);
            isModified = true;
            isLoad = false;
        }
        private void checkBox3_CheckedChanged(object sender, EventArgs e) {
            if (isLoad == true) return;
            isLoad = true;
            if (checkBox3.Checked == false) {
                if (!ConfirmUncheckCheckBox()) {
                    checkBox3.Checked = true;
                    isLoad = false;
                    return;
                }
                Program.protokol.Zalaczniki.DeleteAttachment(this.TypZalacznika, this.GetTreeID, "Table_C");
            }
            LoadDataPageAll(dataGridView3, "ZALACZNIK_1_C", "Table_C", 3);
            isModified = true;
            isLoad = false;
        }
        private void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            // Shared by all three grids. Text longer than 256 characters is cut to its first 256;
            // the handler is detached during the write-back so the new value does not re-enter
            // here. Every change, including programmatic writes, sets isModified.
            if (sender is KryptonDataGridView) {
                if (((KryptonDataGridView)sender).Columns[e.ColumnIndex] is KryptonDataGridViewTextBoxColumn) {
                    string val = ((KryptonDataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    if (val.Length > 256) {
                        val = val.Substring(0, 256);
                        // prevent recursive 
                        ((KryptonDataGridView)sender).CellValueChanged -= this.dataGridView_CellValueChanged;
                        ((KryptonDataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].Value = val;
                        ((KryptonDataGridView)sender).CellValueChanged += this.dataGridView_CellValueChanged;
                    }
                }
            }
            isModified = true;
        }

        private void buttonAdd_Click(object sender, EventArgs e) {
            // Checks the first check box on the selected page whose name starts with "checkBox";
            // if it was unchecked, its CheckedChanged handler loads the page before editing
            // starts.
            for (int i = 0; i < this.kryptonNavigator1.SelectedPage.Controls.Count; i++) {
                if ((this.kryptonNavigator1.SelectedPage.Controls[i] is KryptonCheckBox) && (this.kryptonNavigator1.SelectedPage.Controls[i].Name.StartsWith("checkBox"))) {
                    ((KryptonCheckBox)this.kryptonNavigator1.SelectedPage.Controls[i]).Checked = true;
                    break;
                }
            }

            for (int i = 0; i < this.kryptonNavigator1.SelectedPage.Controls.Count; i++) {
                // Puts the cursor in the third column of the last row, the new-row placeholder,
                // and opens the editor there; the grid therefore needs at least three columns.
                if (this.kryptonNavigator1.SelectedPage.Controls[i] is KryptonDataGridView) {
                    ((KryptonDataGridView)this.kryptonNavigator1.SelectedPage.Controls[i]).CurrentCell = ((KryptonDataGridView)this.kryptonNavigator1.SelectedPage.Controls[i]).Rows[((KryptonDataGridView)this.kryptonNavigator1.SelectedPage.Controls[i]).Rows.Count - 1].Cells[2];
                    ((KryptonDataGridView)this.kryptonNavigator1.SelectedPage.Controls[i]).BeginEdit(true);
                    break;
                }
            }
        }

        private void buttonEdit_Click(object sender, EventArgs e) {
            for (int i = 0; i < this.kryptonNavigator1.SelectedPage.Controls.Count; i++) {
                if (this.kryptonNavigator1.SelectedPage.Controls[i] is KryptonDataGridView) {
                    // When nothing is selected and the grid shows only the placeholder row, the
                    // cursor is moved to its third column so there is a cell to edit.
                    if (((KryptonDataGridView)this.kryptonNavigator1.SelectedPage.Controls[i]).CurrentCell == null && ((KryptonDataGridView)this.kryptonNavigator1.SelectedPage.Controls[i]).Rows.Count == 1) {
                        ((KryptonDataGridView)this.kryptonNavigator1.SelectedPage.Controls[i]).CurrentCell = ((KryptonDataGridView)this.kryptonNavigator1.SelectedPage.Controls[i]).Rows[((KryptonDataGridView)this.kryptonNavigator1.SelectedPage.Controls[i]).Rows.Count - 1].Cells[2];
                    }
                    if (((KryptonDataGridView)this.kryptonNavigator1.SelectedPage.Controls[i]).CurrentCell != null) ((KryptonDataGridView)this.kryptonNavigator1.SelectedPage.Controls[i]).BeginEdit(true);
                    break;
                }
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e) {
            for (int i = 0; i < this.kryptonNavigator1.SelectedPage.Controls.Count; i++) {
                if (this.kryptonNavigator1.SelectedPage.Controls[i] is KryptonDataGridView) {
                    // Collects each distinct row index of the selected cells, skipping the last
                    // row (the new-row placeholder), which has no DataRow behind it.
                    List<int> listaDoUsuniecia = new List<int>();
                    for (int j = 0; j < ((KryptonDataGridView)this.kryptonNavigator1.SelectedPage.Controls[i]).SelectedCells.Count; j++) {
                        if (!listaDoUsuniecia.Contains(((KryptonDataGridView)this.kryptonNavigator1.SelectedPage.Controls[i]).SelectedCells[j].RowIndex) &&
                            ((KryptonDataGridView)this.kryptonNavigator1.SelectedPage.Controls[i]).SelectedCells[j].RowIndex < ((KryptonDataGridView)this.kryptonNavigator1.SelectedPage.Controls[i]).Rows.Count - 1) listaDoUsuniecia.Add(((KryptonDataGridView)this.kryptonNavigator1.SelectedPage.Controls[i]).SelectedCells[j].RowIndex);
                    }
                    // Rows are removed from the highest index down so earlier removals do not
                    // shift the indices still to be removed. Example: selected rows 3, 1 and 3
                    // give the list [1, 3]; row 3 is removed first, then row 1. Grid row indices
                    // are used as DataTable row indices, so grid rows must follow table order.
                    listaDoUsuniecia.Sort();
                    for (int j = listaDoUsuniecia.Count - 1; j > -1; j--) {
                        ((DataTable)((KryptonDataGridView)this.kryptonNavigator1.SelectedPage.Controls[i]).DataSource).Rows.RemoveAt(listaDoUsuniecia[j]);
                    }
                    isModified = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Shared by all three grids. It custom-draws every column whose name has "_Lp" starting at
        /// index 1 (e.g. "A_Lp") and leaves all other cells to default painting.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            if (sender is KryptonDataGridView) {
                // Row header cells have ColumnIndex -1 and are left alone.
                if (e.ColumnIndex < 0) return;
                if (((KryptonDataGridView)sender).Columns[e.ColumnIndex].Name.IndexOf("_Lp") == 1) {
                    StringFormat sf = new StringFormat();
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    sf.Trimming = StringTrimming.None;
                    sf.FormatFlags = StringFormatFlags.NoWrap; // nie zawijaj w komorce

                    // The background, borders and selection are painted normally, but the cell's
                    // own content is left out so the text below replaces it.
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
                    e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                    // The shown text comes from BraroRaTools.ToRomaValueString on the 1-based row
                    // number (row index 0 gives 1), centred without wrapping. The stored cell
                    // value is not used.
                    e.Graphics.DrawString(BraroRaTools.ToRomaValueString(e.RowIndex + 1), ((KryptonDataGridView)sender).DefaultCellStyle.Font, new SolidBrush(((KryptonDataGridView)sender).DefaultCellStyle.ForeColor), e.CellBounds, sf);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Changes made while LoadData fills the combo box are ignored; only later selections mark
        /// the control modified.
        /// </summary>
        private void comboBoxEvaluate_SelectedValueChanged(object sender, EventArgs e) {
            if (isLoad == true) return;
            isModified = true;
        }

        private void textBoxDescription_TextChanged(object sender, EventArgs e) {
            if (isLoad == true) return;
            isModified = true;
        }

        /// <summary>
        /// Attached to all three grids; handling DataError at all keeps DataGridView from showing
        /// its default error dialog for bad cell values.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e) {
            e.Cancel = true;
        }

        private void buttonRestoreDefault_Click(object sender, EventArgs e) {
            // Unbinding first drops each grid to zero rows, so LoadDefaultData below treats every
            // table as empty and rebinds it itself.
            dataGridView1.DataSource = null;
            dataGridView2.DataSource = null;
            dataGridView3.DataSource = null;
            // The stored tables are deleted right away, so the DataTables fetched again by
            // LoadDefaultData start empty before the defaults are added.
            Program.protokol.Zalaczniki.DeleteAttachment(this.TypZalacznika, this.GetTreeID, "Table_A");
            Program.protokol.Zalaczniki.DeleteAttachment(this.TypZalacznika, this.GetTreeID, "Table_B");
            Program.protokol.Zalaczniki.DeleteAttachment(this.TypZalacznika, this.GetTreeID, "Table_C");
            // Only tables that have default lines are rebound and refilled; a table without
            // defaults stays unbound, and its check box keeps its current state.
            LoadDefaultData(0);
        }

        private void buttonSaveAsDefault_Click(object sender, EventArgs e) {
            // Each default list is cleared first and then rebuilt, so an unchecked or empty page
            // leaves no defaults behind for that table.
            Program.bazaDanych.slowniki.UsunSlownik("ControlZalacznik1.DefaultSetting.DataTable1");
            // One default line is written per DataRow, with fields in the same order
            // LoadDefaultData splits them. Example: A_Name "x", an empty A_Value (DBNull prints as
            // "") and A_Description "z" give the line "x||z".
            if (checkBox1.Checked && ((DataTable)dataGridView1.DataSource).Rows.Count > 0) {
                for (int i = 0; i < ((DataTable)dataGridView1.DataSource).Rows.Count; i++) {
                    String wartosc = "";
                    DataRow row = ((DataTable)dataGridView1.DataSource).Rows[i];
                    if (row["A_Name"] != null) wartosc += row["A_Name"].ToString();
                    wartosc += '|';
                    if (row["A_Value"] != null) wartosc += row["A_Value"].ToString();
                    wartosc += '|';
                    if (row["A_Description"] != null) wartosc += row["A_Description"].ToString();
                    Program.bazaDanych.slowniki.DodajDoSlownika("ControlZalacznik1.DefaultSetting.DataTable1", wartosc);
                }
            }
            Program.bazaDanych.slowniki.UsunSlownik("ControlZalacznik1.DefaultSetting.DataTable2");
            // Second table: four fields joined in the order B_Name, B_Dobor, B_Montaz,
            // B_Description.
            if (checkBox2.Checked && ((DataTable)dataGridView2.DataSource).Rows.Count > 0) {
                for (int i = 0; i < ((DataTable)dataGridView2.DataSource).Rows.Count; i++) {
                    String wartosc = "";
                    DataRow row = ((DataTable)dataGridView2.DataSource).Rows[i];
                    if (row["B_Name"] != null) wartosc += row["B_Name"].ToString();
                    wartosc += '|';
                    if (row["B_Dobor"] != null) wartosc += row["B_Dobor"].ToString();
                    wartosc += '|';
                    if (row["B_Montaz"] != null) wartosc += row["B_Montaz"].ToString();
                    wartosc += '|';
                    if (row["B_Description"] != null) wartosc += row["B_Description"].ToString();
                    Program.bazaDanych.slowniki.DodajDoSlownika("ControlZalacznik1.DefaultSetting.DataTable2", wartosc);
                }
            }
            Program.bazaDanych.slowniki.UsunSlownik("ControlZalacznik1.DefaultSetting.DataTable3");
            // Third table: five fields joined in the order C_Name, C_Obecnosc, C_Umiejscowienie,
            // C_Sformulowanie, C_Description.
            if (checkBox3.Checked && ((DataTable)dataGridView3.DataSource).Rows.Count > 0) {
                for (int i = 0; i < ((DataTable)dataGridView3.DataSource).Rows.Count; i++) {
                    String wartosc = "";
                    DataRow row = ((DataTable)dataGridView3.DataSource).Rows[i];
                    if (row["C_Name"] != null) wartosc += row["C_Name"].ToString();
                    wartosc += '|';
                    if (row["C_Obecnosc"] != null) wartosc += row["C_Obecnosc"].ToString();
                    wartosc += '|';
                    if (row["C_Umiejscowienie"] != null) wartosc += row["C_Umiejscowienie"].ToString();
                    wartosc += '|';
                    if (row["C_Sformulowanie"] != null) wartosc += row["C_Sformulowanie"].ToString();
                    wartosc += '|';
                    if (row["C_Description"] != null) wartosc += row["C_Description"].ToString();
                    Program.bazaDanych.slowniki.DodajDoSlownika("ControlZalacznik1.DefaultSetting.DataTable3", wartosc);
                }
            }
        }

        /// <summary>
        /// Limits typing in a text cell editor to 256 characters, matching the truncation length in
        /// dataGridView_CellValueChanged.
        /// </summary>
        private void dataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) {
            if (e.Control is KryptonDataGridViewTextBoxEditingControl) {
                ((KryptonDataGridViewTextBoxEditingControl)e.Control).MaxLength = 256;
            }
        }

        /// <summary>
        /// Disposes the components container when it exists, then lets the base class dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: an 8-row, 5-column table in a scrolling panel. The rows hold, in
        /// order, the title, the button row (add, edit and delete in columns 0 to 2, restore and
        /// save-default in columns 3 and 4), the three-page navigator, the legend, a separator, the
        /// evaluation label and combo, the description label, and the description box (capped at
        /// 8000 characters). Each page holds a grid and a hidden check box, and all three grids
        /// share the same CellPainting, CellValueChanged, DataError and EditingControlShowing
        /// handlers.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonAdd = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonEdit = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonDelete = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonBorderEdge1 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonNavigator1 = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.page1 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.dataGridView1 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.checkBox1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.page2 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.dataGridView2 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.checkBox2 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.page3 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.dataGridView3 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.checkBox3 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.labelTitle = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelMainEvaluate = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxEvaluate = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.labelDescriptions = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxDescription = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelLegend = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.buttonRestoreDefault = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonSaveAsDefault = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).BeginInit();
            this.kryptonNavigator1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.page1)).BeginInit();
            this.page1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.page2)).BeginInit();
            this.page2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.page3)).BeginInit();
            this.page3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEvaluate)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoSize = false;
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(5, 5);
            this.panel1.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 36;
            this.panel1.Size = new System.Drawing.Size(1055, 645);
            this.AutoScroll = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.buttonAdd, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonEdit, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonDelete, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.kryptonBorderEdge1, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.kryptonNavigator1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelMainEvaluate, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxEvaluate, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelDescriptions, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.textBoxDescription, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.labelLegend, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.buttonRestoreDefault, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonSaveAsDefault, 4, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(750, 734);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // buttonAdd
            // 
            this.buttonAdd.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonAdd.AutoSize = true;
            this.buttonAdd.Location = new System.Drawing.Point(17, 35);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(103, 38);
            this.buttonAdd.TabIndex = 0;
            this.buttonAdd.Values.Image = global::EvvoZa.Properties.Resources.add_32;
            this.buttonAdd.Values.Text = "buttonAdd";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonEdit.AutoSize = true;
            this.buttonEdit.Location = new System.Drawing.Point(126, 35);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(101, 38);
            this.buttonEdit.TabIndex = 1;
            this.buttonEdit.Values.Image = global::EvvoZa.Properties.Resources.edit_32;
            this.buttonEdit.Values.Text = "buttonEdit";
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonDelete.AutoSize = true;
            this.buttonDelete.Location = new System.Drawing.Point(233, 35);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(116, 38);
            this.buttonDelete.TabIndex = 2;
            this.buttonDelete.Values.Image = global::EvvoZa.Properties.Resources.delete_32;
            this.buttonDelete.Values.Text = "buttonDelete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // kryptonBorderEdge1
            // 
            this.kryptonBorderEdge1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.kryptonBorderEdge1, 5);
            this.kryptonBorderEdge1.Location = new System.Drawing.Point(3, 440);
            this.kryptonBorderEdge1.Margin = new System.Windows.Forms.Padding(3, 3, 150, 3);
            this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            this.kryptonBorderEdge1.Size = new System.Drawing.Size(597, 1);
            this.kryptonBorderEdge1.Text = "kryptonBorderEdge1";
            // 
            // kryptonNavigator1
            // 
            this.kryptonNavigator1.AllowPageDrag = true;
            this.kryptonNavigator1.AllowPageReorder = false;
            this.kryptonNavigator1.Bar.TabStyle = ComponentFactory.Krypton.Toolkit.TabStyle.StandardProfile;
            this.kryptonNavigator1.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            this.kryptonNavigator1.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.tableLayoutPanel1.SetColumnSpan(this.kryptonNavigator1, 5);
            this.kryptonNavigator1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonNavigator1.Location = new System.Drawing.Point(3, 79);
            this.kryptonNavigator1.Name = "kryptonNavigator1";
            this.kryptonNavigator1.NavigatorMode = ComponentFactory.Krypton.Navigator.NavigatorMode.BarCheckButtonGroupInside;
            this.kryptonNavigator1.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.page1,
            this.page2,
            this.page3});
            this.kryptonNavigator1.Panel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.kryptonNavigator1.SelectedIndex = 0;
            this.kryptonNavigator1.Size = new System.Drawing.Size(744, 329);
            this.kryptonNavigator1.TabIndex = 1;
            this.kryptonNavigator1.Text = "kryptonNavigator1";
            this.kryptonNavigator1.ToolTips.AllowButtonSpecToolTips = true;
            this.kryptonNavigator1.ToolTips.AllowPageToolTips = true;
            this.kryptonNavigator1.ToolTips.MapExtraText = ComponentFactory.Krypton.Navigator.MapKryptonPageText.None;
            this.kryptonNavigator1.ToolTips.MapImage = ComponentFactory.Krypton.Navigator.MapKryptonPageImage.None;
            this.kryptonNavigator1.ToolTips.MapText = ComponentFactory.Krypton.Navigator.MapKryptonPageText.Text;
            // 
            // page1
            // 
            this.page1.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.page1.Controls.Add(this.dataGridView1);
            this.page1.Controls.Add(this.checkBox1);
            this.page1.Flags = 65534;
            this.page1.LastVisibleSet = true;
            this.page1.MinimumSize = new System.Drawing.Size(50, 50);
            this.page1.Name = "page1";
            this.page1.Padding = new System.Windows.Forms.Padding(5);
            this.page1.Size = new System.Drawing.Size(742, 297);
            this.page1.Text = "page1";
            this.page1.ToolTipTitle = "Page ToolTip";
            this.page1.UniqueName = "E1D9E8DFCF2D444000AAE69909679E03";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
            this.dataGridView1.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.dataGridView1.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridView1.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridView1.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridView1.Location = new System.Drawing.Point(5, 25);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 4;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.Size = new System.Drawing.Size(732, 267);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellValueChanged);
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView_EditingControlShowing);
            // 
            // checkBox1
            // 
            this.checkBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox1.Location = new System.Drawing.Point(5, 5);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(732, 20);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Values.Text = "checkBox1";
            this.checkBox1.Visible = false;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // page2
            // 
            this.page2.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.page2.Controls.Add(this.dataGridView2);
            this.page2.Controls.Add(this.checkBox2);
            this.page2.Flags = 65534;
            this.page2.LastVisibleSet = true;
            this.page2.MinimumSize = new System.Drawing.Size(50, 50);
            this.page2.Name = "page2";
            this.page2.Padding = new System.Windows.Forms.Padding(5);
            this.page2.Size = new System.Drawing.Size(685, 219);
            this.page2.Text = "page2";
            this.page2.ToolTipTitle = "Page ToolTip";
            this.page2.UniqueName = "3D102730EF724D30B69DFDB642FBAC9C";
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView2.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView2.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
            this.dataGridView2.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.dataGridView2.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridView2.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridView2.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridView2.Location = new System.Drawing.Point(5, 25);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersWidth = 4;
            this.dataGridView2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView2.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView2.Size = new System.Drawing.Size(675, 189);
            this.dataGridView2.TabIndex = 2;
            this.dataGridView2.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView2.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellValueChanged);
            this.dataGridView2.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            this.dataGridView2.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView_EditingControlShowing);
            // 
            // checkBox2
            // 
            this.checkBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox2.Location = new System.Drawing.Point(5, 5);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(675, 20);
            this.checkBox2.TabIndex = 1;
            this.checkBox2.Values.Text = "checkBox2";
            this.checkBox2.Visible = false;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // page3
            // 
            this.page3.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.page3.Controls.Add(this.dataGridView3);
            this.page3.Controls.Add(this.checkBox3);
            this.page3.Flags = 65534;
            this.page3.LastVisibleSet = true;
            this.page3.MinimumSize = new System.Drawing.Size(50, 50);
            this.page3.Name = "page3";
            this.page3.Padding = new System.Windows.Forms.Padding(5);
            this.page3.Size = new System.Drawing.Size(742, 275);
            this.page3.Text = "page3";
            this.page3.ToolTipTitle = "Page ToolTip";
            this.page3.UniqueName = "D8057BCC78624DD5F799A494354A1196";
            // 
            // dataGridView3
            // 
            this.dataGridView3.AllowUserToDeleteRows = false;
            this.dataGridView3.AllowUserToResizeRows = false;
            this.dataGridView3.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView3.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView3.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
            this.dataGridView3.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.dataGridView3.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridView3.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridView3.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridView3.Location = new System.Drawing.Point(5, 25);
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.RowHeadersWidth = 4;
            this.dataGridView3.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView3.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView3.Size = new System.Drawing.Size(732, 245);
            this.dataGridView3.TabIndex = 2;
            this.dataGridView3.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView3.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellValueChanged);
            this.dataGridView3.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            this.dataGridView3.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView_EditingControlShowing);
            // 
            // checkBox3
            // 
            this.checkBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox3.Location = new System.Drawing.Point(5, 5);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(732, 20);
            this.checkBox3.TabIndex = 1;
            this.checkBox3.Values.Text = "checkBox3";
            this.checkBox3.Visible = false;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            // 
            // labelTitle
            // 
            this.labelTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel1.SetColumnSpan(this.labelTitle, 5);
            this.labelTitle.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.GroupBoxCaption;
            this.labelTitle.Location = new System.Drawing.Point(3, 3);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(66, 26);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Values.Text = "labelTitle";
            // 
            // labelMainEvaluate
            // 
            this.labelMainEvaluate.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.labelMainEvaluate.Location = new System.Drawing.Point(3, 447);
            this.labelMainEvaluate.Name = "labelMainEvaluate";
            this.labelMainEvaluate.Size = new System.Drawing.Size(117, 20);
            this.labelMainEvaluate.TabIndex = 4;
            this.labelMainEvaluate.Tag = "labelMainEvaluate";
            this.labelMainEvaluate.Values.Text = "labelMainEvaluate";
            // 
            // comboBoxEvaluate
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.comboBoxEvaluate, 3);
            this.comboBoxEvaluate.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.comboBoxEvaluate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEvaluate.DropDownWidth = 176;
            this.comboBoxEvaluate.Location = new System.Drawing.Point(126, 447);
            this.comboBoxEvaluate.Name = "comboBoxEvaluate";
            this.comboBoxEvaluate.Size = new System.Drawing.Size(171, 21);
            this.comboBoxEvaluate.TabIndex = 5;
            this.comboBoxEvaluate.SelectedValueChanged += new System.EventHandler(this.comboBoxEvaluate_SelectedValueChanged);
            // 
            // labelDescriptions
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.labelDescriptions, 5);
            this.labelDescriptions.Location = new System.Drawing.Point(3, 474);
            this.labelDescriptions.Name = "labelDescriptions";
            this.labelDescriptions.Size = new System.Drawing.Size(104, 20);
            this.labelDescriptions.TabIndex = 6;
            this.labelDescriptions.Tag = "labelDescriptions";
            this.labelDescriptions.Values.Text = "labelDescriptions";
            // 
            // textBoxDescription
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxDescription, 5);
            this.textBoxDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxDescription.Location = new System.Drawing.Point(3, 500);
            this.textBoxDescription.MaxLength = 8000;
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxDescription.Size = new System.Drawing.Size(744, 231);
            this.textBoxDescription.TabIndex = 7;
            this.textBoxDescription.TextChanged += new System.EventHandler(this.textBoxDescription_TextChanged);
            // 
            // labelLegend
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.labelLegend, 5);
            this.labelLegend.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.labelLegend.Location = new System.Drawing.Point(3, 414);
            this.labelLegend.Name = "labelLegend";
            this.labelLegend.Size = new System.Drawing.Size(86, 20);
            this.labelLegend.TabIndex = 8;
            this.labelLegend.Values.Text = "kryptonLabel1";
            // 
            // buttonRestoreDefault
            // 
            this.buttonRestoreDefault.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonRestoreDefault.AutoSize = true;
            this.buttonRestoreDefault.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.buttonRestoreDefault.Location = new System.Drawing.Point(697, 43);
            this.buttonRestoreDefault.Name = "buttonRestoreDefault";
            this.buttonRestoreDefault.Size = new System.Drawing.Size(22, 22);
            this.buttonRestoreDefault.TabIndex = 9;
            this.buttonRestoreDefault.Tag = "buttonRestoreDefault";
            this.buttonRestoreDefault.Values.Image = global::EvvoZa.Properties.Resources.default_restore_16;
            this.buttonRestoreDefault.Values.Text = "";
            this.buttonRestoreDefault.Click += new System.EventHandler(this.buttonRestoreDefault_Click);
            // 
            // buttonSaveAsDefault
            // 
            this.buttonSaveAsDefault.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonSaveAsDefault.AutoSize = true;
            this.buttonSaveAsDefault.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.buttonSaveAsDefault.Location = new System.Drawing.Point(725, 43);
            this.buttonSaveAsDefault.Name = "buttonSaveAsDefault";
            this.buttonSaveAsDefault.Size = new System.Drawing.Size(22, 22);
            this.buttonSaveAsDefault.TabIndex = 10;
            this.buttonSaveAsDefault.Tag = "buttonSaveAsDefault";
            this.buttonSaveAsDefault.Values.Image = global::EvvoZa.Properties.Resources.default_save_16;
            this.buttonSaveAsDefault.Values.Text = "";
            this.buttonSaveAsDefault.Click += new System.EventHandler(this.buttonSaveAsDefault_Click);
            // 
            // ControlZalacznik1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.Controls.Add(this.panel1);
            this.Name = "ControlZalacznik1";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(772, 756);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).EndInit();
            this.kryptonNavigator1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.page1)).EndInit();
            this.page1.ResumeLayout(false);
            this.page1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.page2)).EndInit();
            this.page2.ResumeLayout(false);
            this.page2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.page3)).EndInit();
            this.page3.ResumeLayout(false);
            this.page3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEvaluate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
