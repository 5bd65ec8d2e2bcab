/*
 * Shows and edits the R26 protocol table for the record given by TREk_1_ID, and adds a next-date
 * control and a map button to the upper panel. Meter readings come in through three overrides. One
 * appends them at the end, one inserts them before the current row, and one overwrites rows from
 * the current row onward. Each maps meter fields to table columns through a link table read from
 * the database, converts values to a default unit, may register unknown fuses and builds a row
 * info text. The changes go to protocolTable first; then ReLoadRow runs and grid rows are added so
 * the grid matches. The map button opens a map dialog for the selected rows and is enabled only
 * while RowCount is not zero.
 */
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.BazaDanych;
using EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Badania R
    /// </summary>
    class tableR26Form : parentTableForm
    {
        /// <summary>
        /// Designer container, disposed in Dispose; InitializeComponent never assigns it here, so
        /// it can stay null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Button that opens the map; it is created in InitializeComponent and moved into
        /// _flowLayoutPanel by PreperateControls.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonButton Button_Maps;

        /// <summary>
        /// Next-date control, handed to the base class as kontrolkaDatyKolejnegoBadania in the
        /// constructor.
        /// </summary>
        private tableNextTextDateControl tableNextTextDateControl1;
        /// <summary>
        /// Panel created with the form; PreperateControls fills it with the date control and the
        /// map button and docks it in PanelGorny.
        /// </summary>
        private FlowLayoutPanel _flowLayoutPanel = new FlowLayoutPanel();
        /// <summary>
        /// Record ID kept so Button_Maps_Click can pass it to frmMaps; it is set only by the
        /// constructor that takes an ID.
        /// </summary>
        private Int64 _TREk_1_ID;

        /// <summary>
        /// The base setup every instance needs. The ID constructor chains here first, so the
        /// designer controls exist before it uses them.
        /// </summary>
        public tableR26Form()
        {
            InitializeComponent();

            // Gives the base form this form's own date control, so base logic for the next test
            // date works on it.
            kontrolkaDatyKolejnegoBadania = tableNextTextDateControl1;
            // The save and cancel buttons of the upper panel are hidden for this table.
            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;

            // Sets the measuring-point filter used by the base form to the Uziemienia filter.
            filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.Uziemienia;
        }

        /// <summary>
        /// Builds the form for one record. The order matters: protocolTable must exist before
        /// RowCount is read. PreperateControls runs before initialiseControl and ReloadLang.
        /// </summary>
        public tableR26Form(Int64 TREk_1_ID)
            : this()
        {
            protocolTable = new ProtocolTableR26(TREk_1_ID);

            PreperateControls();
            _TREk_1_ID = TREk_1_ID;
            initialiseControl();
            ReloadLang();
            // RowCount is read once here; after that the two grid event handlers keep the button
            // state current.
            Button_Maps.Enabled = (RowCount != 0); //Jeżli w bazie istnieją wiersze danych to aktywujemy guzik pokaż na mapg

            // Lambdas drop the event arguments, since OnRowNumberChanged only needs the current
            // RowCount.
            dataGridView.RowsAdded += (s, a) => OnRowNumberChanged(); //Jeżeli ilość wierszy danych ulegnie zmianie zmaieniamy wybrany stan
            dataGridView.RowsRemoved += (s, a) => OnRowNumberChanged();
        }

        /// <summary>
        /// Metoda obsługi zdarzenia jeżeli hilość wyersz danych ulegnei zmianie
        /// </summary>
        private void OnRowNumberChanged()
        {
            // Enables the map button when at least one row exists and disables it at zero.
            Button_Maps.Enabled = (RowCount != 0);
        }

        /// <summary>
        /// Moves controls made by InitializeComponent into the flow panel, so it must run after
        /// InitializeComponent.
        /// </summary>
        private void PreperateControls()
        {
            _flowLayoutPanel.AutoSize = true;
            _flowLayoutPanel.Height = 80;
            // Adding a control here takes it out of whatever parent it had, so the designer
            // Location values no longer place it.
            _flowLayoutPanel.Controls.Add(tableNextTextDateControl1);
            _flowLayoutPanel.Controls.Add(this.Button_Maps);
            _flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;

            // The flow panel docks with Fill inside PanelGorny, so both controls sit in the upper
            // panel.
            this.PanelGorny.Panel.Controls.Add(this._flowLayoutPanel);
        }

        /// <summary>
        /// Appends meter readings as new rows at the end of the table. One default row is generated
        /// per reading, filled from the linked meter fields, and dropped if nothing was filled.
        /// Then all rows are added with one undo entry.
        /// </summary>
        protected override void DodajPomiarZMiernika(Reader5.EventArgDaneZmiernika dane)
        {
            // The link table maps table column keys to semicolon-separated meter field names, for
            // this protocol type and meter, under importFrom. If it is null or empty, or no
            // readings came in, the method does nothing.
            var linkTable = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");
            
            if (linkTable?.Count > 0 && dane.dane.Count > 0)
            {
                // Layout is suspended and the wait cursor shown until the end of the if block,
                // where both are restored.
                dataGridView.SuspendLayout();
                Cursor = Cursors.WaitCursor;

                // The %1% placeholder in the undo text is replaced by the reading count; with 4
                // readings it becomes 4.
                string undoText = Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString());

                // One default row is generated per reading, so index i addresses both dane.dane[i]
                // and listaDanychTabeli[i].
                List<Dictionary<string, Object>> listaDanychTabeli = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count, GetWarunkiOgolne());

                // The loop runs backwards so RemoveAt(i) only shifts entries already handled, and
                // the readings and rows stay paired by index.
                for (int i = listaDanychTabeli.Count - 1; i > -1; i--)
                {
                    bool setClear = false;

                    if (dane.dane[i].ContainsKey("EvvoZa_TitleRow"))
                    {
                        // A reading flagged EvvoZa_TitleRow becomes a title row: the generated
                        // default row is set to row type 2 and given the text from EvvoZa_Text.
                        var newDictionary = listaDanychTabeli[i];

                        if (newDictionary.ContainsKey("TAB_RowTyp"))
                        {
                            newDictionary["TAB_RowTyp"] = 2L;
                        }
                        else
                            newDictionary.Add("TAB_RowTyp", 2L);

                        newDictionary[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index] = listaDanychTabeli[i][protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index];

                        // The title text comes from the reading's EvvoZa_Text entry.
                        // Dictionary.Add throws if the generated row already holds the title
                        // column.
                        newDictionary.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i]["EvvoZa_Text"]);

                        listaDanychTabeli[i] = newDictionary;

                        // A title row takes no number, so each later row that has the number
                        // column drops by one. With rows numbered 5, 6, 7 and a title at the first
                        // of them, the rows after it become 5 and 6.
                        for (int ii = i + 1; ii < listaDanychTabeli.Count; ii++)
                        {
                            if (listaDanychTabeli[ii].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnNo))
                            {
                                listaDanychTabeli[ii][protocolTable.SpecyficzneKolumny.ColumnNo] = (long)listaDanychTabeli[ii][protocolTable.SpecyficzneKolumny.ColumnNo] - 1L;
                            }
                        }
                    }
                    else
                    {
                        // Each link entry fills one table column from the first matching meter
                        // fields of this reading.
                        foreach (var linkRow in linkTable)
                        {
                            string measureValue = null;
                            string[] linkMeterColumns = linkRow.Value.Split(';');

                            // For TAB_Symbol all present meter fields are joined with "; ". For
                            // any other column, the last present field wins. With fields A;B both
                            // present, TAB_Symbol gets "a; b" and other columns get b.
                            for (int ii = 0; ii < linkMeterColumns.Length; ii++)
                            {
                                if (dane.dane[i].ContainsKey(linkMeterColumns[ii]))
                                {
                                    if (linkRow.Key == "TAB_Symbol")
                                    {
                                        if (measureValue == null)
                                            measureValue = dane.dane[i][linkMeterColumns[ii]];
                                        else
                                            measureValue += "; " + dane.dane[i][linkMeterColumns[ii]];
                                    }
                                    else
                                        measureValue = dane.dane[i][linkMeterColumns[ii]];
                                }
                            }

                            // Only a non-empty value changes the row. The generated default for
                            // that column is removed first, so Add below does not throw.
                            if (!string.IsNullOrEmpty(measureValue))
                            {
                                if (listaDanychTabeli[i].ContainsKey(linkRow.Key))
                                    listaDanychTabeli[i].Remove(linkRow.Key);

                                // If the whole text parses to a default-unit decimal, a leading >
                                // or < is kept by storing the prefix plus the number as text.
                                // Otherwise the decimal itself is stored.
                                if (BraroraUnit.ParseToDefaultUnit(measureValue, out decimal calculatedValue))
                                {
                                    if(measureValue.StartsWith(">"))
                                    {
                                        measureValue = ">" + calculatedValue.ToString();
                                        listaDanychTabeli[i].Add(linkRow.Key, measureValue);
                                    }
                                    else if(measureValue.StartsWith("<"))
                                    {
                                        measureValue = "<" + calculatedValue.ToString();
                                        listaDanychTabeli[i].Add(linkRow.Key, measureValue);
                                    }
                                        else 
                                           listaDanychTabeli[i].Add(linkRow.Key, calculatedValue);
                                }
                                else
                                {
                                    // If parsing failed, the text is trimmed and the part after a
                                    // > or < prefix is parsed again. If that parses, the prefix is
                                    // put before the converted number; if not, the raw text is
                                    // stored.
                                    measureValue = measureValue.Trim();

                                    if (measureValue.StartsWith(">"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(measureValue.Substring(1), out calculatedValue))
                                        {
                                            measureValue = ">" + (calculatedValue).ToString();
                                        }
                                    }
                                    else if (measureValue.StartsWith("<"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(measureValue.Substring(1), out calculatedValue))
                                        {
                                            measureValue = "<" + (calculatedValue).ToString();
                                        }
                                    }

                                    listaDanychTabeli[i].Add(linkRow.Key, measureValue);

                                    // Only columns that belong to a fuse group reach the fuse
                                    // registry. GetFuseGroupNumber gives -1 for columns outside
                                    // every group.
                                    if (protocolTable.grupyFuse.Count > 0)
                                    {
                                        int grupaBezpiecznika = protocolTable.GetFuseGroupNumber(linkRow.Key);
                                        if (grupaBezpiecznika != -1)
                                        {
                                            var FuseGroupColumns = protocolTable.grupyFuse[grupaBezpiecznika].Split(';');

                                            // For TAB_FuseType the row also gets a default fuse
                                            // name from the language file and setup value 2. Add
                                            // throws if the row already has these keys.
                                            if (linkRow.Key == "TAB_FuseType")
                                            {
                                                //Jeżeli wczytujemy dane z telbetor svd to mogę nie być danych dla pól
                                                listaDanychTabeli[i].Add("TAB_FuseName", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                listaDanychTabeli[i].Add("TAB_FuseSetup", 2L);
                                            }

                                            // The fuse is looked up by name and this column's
                                            // value as an overcurrent fuse. When it is not found,
                                            // it is added with the row's producer, so
                                            // TAB_FuseProducer must be in the row.
                                            if (Program.bazaDanych.Bezpieczniki.checkFuseExist(listaDanychTabeli[i]["TAB_FuseName"].ToString(), listaDanychTabeli[i][linkRow.Key].ToString(), FuseType.Przetezeniowy) == false)
                                            {
                                                Program.bazaDanych.Bezpieczniki.AddFuseAndCharacteristic(listaDanychTabeli[i]["TAB_FuseName"].ToString(), listaDanychTabeli[i]["TAB_FuseProducer"].ToString(),
                                                                                                            FuseType.Przetezeniowy,
                                                                                                            listaDanychTabeli[i][linkRow.Key].ToString());
                                            }
                                        }
                                    }
                                }
                                // Marks the row as filled; a row where no linked column got a
                                // value is removed below.
                                setClear = true;
                            }
                        }

                        // Row info has the form meter:bank/cell. Meter M1, bank 3 and cell 12 give
                        // M1:3/12. A missing bank or cell is replaced by a fixed marker character.
                        StringBuilder sb = new StringBuilder(dane.miernik + ":");

                        if (dane.dane[i].ContainsKey("MIE_Bank"))
                            sb.Append(dane.dane[i]["MIE_Bank"]).Append('/');
                        else
                            sb.Append("ׯ");

                        if (dane.dane[i].ContainsKey("MIE_Cell"))
                            sb.Append(dane.dane[i]["MIE_Cell"]);
                        else
                            sb.Append("ע");

                        if (sb.Length > 0)
                            listaDanychTabeli[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, sb.ToString());

                        // The row info is added before this check, but an unfilled row is removed
                        // anyway, so only readings with at least one linked value become rows.
                        if (setClear == false)
                        {
                            listaDanychTabeli.RemoveAt(i);
                            continue;
                        }
                    }
                }

                // When every reading was dropped, the table and grid are not touched and no undo
                // entry is made.
                if (listaDanychTabeli.Count > 0)
                {
                    protocolTable.AddDataRowToEnd(listaDanychTabeli, undoText);
                    // The table is reloaded before grid rows are added, so the new grid rows find
                    // the stored data.
                    protocolTable.ReLoadRow();

                    dataGridView.Rows.Add(listaDanychTabeli.Count);
                    // Focus moves to the last row. It keeps the current column, or uses the first
                    // visible column when there is no current cell.
                    dataGridView.CurrentCell = dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[dataGridView.CurrentCell?.ColumnIndex ?? dataGridView.Columns.GetFirstColumn(DataGridViewElementStates.Visible).Index];
                    dataGridView.ClearSelection();
                    // Only the row just focused stays selected after the import.
                    dataGridView.CurrentRow.Selected = true;
                }

                dataGridView.ResumeLayout();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Inserts meter readings before the current row, or appends them when there is no current
        /// cell or no row. Readings are mapped to columns as in DodajPomiarZMiernika.
        /// </summary>
        protected override void WstawPomiarZMiernika(Reader5.EventArgDaneZmiernika dane)
        {
            var linkTable = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");

            if (linkTable?.Count > 0 && dane.dane.Count > 0)
            {
                dataGridView.SuspendLayout();
                Cursor = Cursors.WaitCursor;

                List<Dictionary<string, Object>> listaDanychTabeli;

                // With no current cell or no rows, insertion has no position, so the rows are
                // generated for the end instead.
                if (dataGridView.CurrentCell == null || dataGridView.Rows.Count == 0)
                {
                    listaDanychTabeli = protocolTable.GenerateDefaultDataToNewRowOnEnd((int)dane.dane.Count, GetWarunkiOgolne());
                }
                else
                    listaDanychTabeli = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentRow.Index, (int)dane.dane.Count, GetWarunkiOgolne());
               
                for (int i = listaDanychTabeli.Count - 1; i > -1; i--)
                {
                    bool setClear = false;

                    if(dane.dane[i].ContainsKey("EvvoZa_TitleRow"))
                    {
                        // Title rows here start from a fresh title dictionary, not the generated
                        // row. Only the index is copied so the title keeps its place among the
                        // inserted rows.
                        var newDictionary = protocolTable.DictionaryForTitleRowOnEnd(null);
                        newDictionary[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index] = listaDanychTabeli[i][protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index];
                        
                        newDictionary.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i]["EvvoZa_Text"]);

                        listaDanychTabeli[i] = newDictionary;

                        // Later rows lose one from their number, since the title row takes none.
                        for(int ii = i+1; ii < listaDanychTabeli.Count; ii++)
                        {
                            if(listaDanychTabeli[ii].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnNo))
                            {
                                listaDanychTabeli[ii][protocolTable.SpecyficzneKolumny.ColumnNo] = (long)listaDanychTabeli[ii][protocolTable.SpecyficzneKolumny.ColumnNo] - 1L;
                            }
                        }
                    }
                    else
                    {
                        foreach (var linkRow in linkTable)
                        {
                            string measureValue = null;
                            string[] linkMeterColumns = linkRow.Value.Split(';');

                            for (int ii = 0; ii < linkMeterColumns.Length; ii++)
                            {
                                if (dane.dane[i].ContainsKey(linkMeterColumns[ii]))
                                {
                                    if (linkRow.Key == "TAB_Symbol")
                                    {
                                        if (measureValue == null)
                                            measureValue = dane.dane[i][linkMeterColumns[ii]];
                                        else
                                            measureValue += "; " + dane.dane[i][linkMeterColumns[ii]];
                                    }
                                    else
                                        measureValue = dane.dane[i][linkMeterColumns[ii]];
                                }
                            }

                            if (!string.IsNullOrEmpty(measureValue))
                            {
                                if (listaDanychTabeli[i].ContainsKey(linkRow.Key))
                                    listaDanychTabeli[i].Remove(linkRow.Key);

                                // A value that parses directly is stored as a decimal here, with
                                // no > or < prefix added back.
                                if (BraroraUnit.ParseToDefaultUnit(measureValue, out decimal calculatedValue))
                                {
                                    listaDanychTabeli[i].Add(linkRow.Key, calculatedValue);
                                }
                                else
                                {
                                    // For text that does not parse, a > or < prefix is kept and
                                    // the rest converted when possible; otherwise the trimmed text
                                    // is stored.
                                    measureValue = measureValue.Trim();

                                    if (measureValue.StartsWith(">"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(measureValue.Substring(1), out calculatedValue))
                                        {
                                            measureValue = ">" + (calculatedValue).ToString();
                                        }
                                    }
                                    else if (measureValue.StartsWith("<"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(measureValue.Substring(1), out calculatedValue))
                                        {
                                            measureValue = "<" + (calculatedValue).ToString();
                                        }

                                    }
                                    listaDanychTabeli[i].Add(linkRow.Key, measureValue);

                                    if (protocolTable.grupyFuse.Count > 0)
                                    {
                                        // As in appending, only fuse-group columns register the
                                        // fuse; TAB_FuseType adds the default name and setup 2
                                        // first.
                                        int grupaBezpiecznika = protocolTable.GetFuseGroupNumber(linkRow.Key);
                                        if (grupaBezpiecznika != -1)
                                        {
                                            var FuseGroupColumns = protocolTable.grupyFuse[grupaBezpiecznika].Split(';');

                                            if (linkRow.Key == "TAB_FuseType")
                                            {
                                                //Jeżeli wczytujemy dane z telbetor svd to mogę nie być danych dla pól
                                                listaDanychTabeli[i].Add("TAB_FuseName", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                listaDanychTabeli[i].Add("TAB_FuseSetup", 2L);
                                            }

                                            if (Program.bazaDanych.Bezpieczniki.checkFuseExist(listaDanychTabeli[i]["TAB_FuseName"].ToString(), listaDanychTabeli[i][linkRow.Key].ToString(), FuseType.Przetezeniowy) == false)
                                            {
                                                Program.bazaDanych.Bezpieczniki.AddFuseAndCharacteristic(listaDanychTabeli[i]["TAB_FuseName"].ToString(), listaDanychTabeli[i]["TAB_FuseProducer"].ToString(),
                                                                                                            FuseType.Przetezeniowy,
                                                                                                            listaDanychTabeli[i][linkRow.Key].ToString());
                                            }
                                        }
                                    }
                                }
                                setClear = true;
                            }
                        }

                        StringBuilder sb = new StringBuilder(dane.miernik + ":");

                        if (dane.dane[i].ContainsKey("MIE_Bank"))
                            sb.Append(dane.dane[i]["MIE_Bank"]).Append('/');
                        else
                            sb.Append("ׯ");

                        if (dane.dane[i].ContainsKey("MIE_Cell"))
                            sb.Append(dane.dane[i]["MIE_Cell"]);
                        else
                            sb.Append("ע");

                        if (sb.Length > 0)
                            listaDanychTabeli[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, sb.ToString());

                        // A reading with no linked value gives no row.
                        if (setClear == false)
                        {
                            listaDanychTabeli.RemoveAt(i);
                            continue;
                        }
                    }
                }

                if (listaDanychTabeli.Count != 0)
                {
                    // All rows go in with one undo entry whose text names the reading count.
                    protocolTable.InsertDataRow(null, listaDanychTabeli, Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString()));
                    protocolTable.ReLoadRow();

                    // This repeats the choice made when the rows were generated: the end of the
                    // grid, or before the current row.
                    if (dataGridView.Rows.Count == 0 || dataGridView.CurrentCell == null)
                    {
                        dataGridView.Rows.Add(listaDanychTabeli.Count);
                        // After appending to an empty grid or one with no current cell, focus goes
                        // to the first displayed cell.
                        dataGridView.CurrentCell = dataGridView.FirstDisplayedCell;
                    }
                    else
                    {
                        // Inserting at the current index pushes the current row down by the
                        // inserted count.
                        dataGridView.Rows.Insert(dataGridView.CurrentRow.Index, listaDanychTabeli.Count);
                        // Subtracting the count moves focus back to the first inserted row. With
                        // current row 4 and 3 rows inserted, the old row is now at 7 and focus
                        // goes to row 4.
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index - listaDanychTabeli.Count].Cells[dataGridView.CurrentCell.ColumnIndex];
                    }

                    dataGridView.ClearSelection();
                    dataGridView.CurrentRow.Selected = true;
                }

                dataGridView.ResumeLayout();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Overwrites rows with meter readings, starting at the current cell's row. Readings past
        /// the end of the grid become new rows at the end. Any exception is logged, not thrown.
        /// </summary>
        protected override void NadpiszPomiarClick(Reader5.EventArgDaneZmiernika dane)
        {
            try
            {
                var linkTable = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");

                if (linkTable?.Count > 0 && dane.dane.Count > 0)
                {
                    dataGridView.SuspendLayout();
                    Cursor = Cursors.WaitCursor;

                    // wyborZmianOd is how many existing rows get overwritten; pozostajeLiczba is
                    // how many readings are left over to append.
                    int wyborZmianOd = dane.dane.Count;
                    int pozostajeLiczba = 0;

                    // Example: 10 rows, current row 7 and 5 readings. 10 - 7 = 3 is less than 5,
                    // so 3 rows are overwritten and 2 appended.
                    if (dataGridView.Rows.Count - dataGridView.CurrentCell.RowIndex < wyborZmianOd) //Blokujemy zmiany o ile nie mieszczą się w tabeli
                    {
                        wyborZmianOd = dataGridView.Rows.Count - dataGridView.CurrentCell.RowIndex;
                        pozostajeLiczba = (dane.dane.Count - wyborZmianOd);
                    }

                    // The overwrite rows are generated at the current row's position. The overflow
                    // list stays null when everything fits.
                    List<Dictionary<string, Object>> listaDanychTabeli = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentCell.RowIndex, wyborZmianOd, GetWarunkiOgolne());
                    List<Dictionary<string, Object>> listaDanychTabeli1 = null;

                    if (pozostajeLiczba > 0)
                        listaDanychTabeli1 = protocolTable.GenerateDefaultDataToNewRowOnEnd(pozostajeLiczba, GetWarunkiOgolne());

                    // The loop runs over the readings, not the generated rows, so ii can point
                    // past the overwrite list into the overflow list.
                    for (int ii = dane.dane.Count - 1; ii > -1; ii--)
                    {
                        bool setClear = false;
                        foreach (var linkRow in linkTable)
                        {
                            string measureValue = null;
                            string[] linkMeterColumns = linkRow.Value.Split(';');

                            for (int i = 0; i < linkMeterColumns.Length; i++)
                            {
                                if (dane.dane[ii].ContainsKey(linkMeterColumns[i]))
                                {
                                    if (linkRow.Key == "TAB_Symbol")
                                    {
                                        if (measureValue == null)
                                            measureValue = dane.dane[ii][linkMeterColumns[i]];
                                        else
                                            measureValue += "; " + dane.dane[ii][linkMeterColumns[i]];
                                    }
                                    else
                                        measureValue = dane.dane[ii][linkMeterColumns[i]];
                                }
                            }

                            if (!string.IsNullOrEmpty(measureValue))
                            {
                                // A reading at ii at or beyond the overwrite count maps to
                                // overflow entry ii - count. With 3 overwrite rows, reading 4 goes
                                // to overflow entry 1.
                                if (ii >= listaDanychTabeli.Count)
                                { //Jeżeli zmiany mają dotyczyć listaDanychTabeli1 Zamiast listy danychTabeli
                                    if (listaDanychTabeli1[ii - listaDanychTabeli.Count].ContainsKey(linkRow.Key))
                                        listaDanychTabeli1[ii - listaDanychTabeli.Count].Remove(linkRow.Key);

                                    //Konwersja jednostek na podstawową
                                    if (BraroraUnit.ParseToDefaultUnit(measureValue, out decimal calculatedValue))
                                    {
                                        listaDanychTabeli1[ii - listaDanychTabeli.Count].Add(linkRow.Key, calculatedValue);
                                    }
                                    else
                                    {
                                        measureValue = measureValue.Trim();

                                        if (measureValue.StartsWith(">"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(measureValue.Substring(1), out calculatedValue))
                                            {
                                                measureValue = ">" + (calculatedValue).ToString();
                                            }
                                        }
                                        else if (measureValue.StartsWith("<"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(measureValue.Substring(1), out calculatedValue))
                                            {
                                                measureValue = "<" + (calculatedValue).ToString();
                                            }
                                        }

                                        listaDanychTabeli1[ii - listaDanychTabeli.Count].Add(linkRow.Key, measureValue);

                                        if (protocolTable.grupyFuse.Count > 0)
                                        {
                                            int grupaBezpiecznika = protocolTable.GetFuseGroupNumber(linkRow.Key);
                                            if (grupaBezpiecznika != -1)
                                            {
                                                var FuseGroupColumns = protocolTable.grupyFuse[grupaBezpiecznika].Split(';');

                                                // When overwriting, the default fuse name is added
                                                // under TAB_Fuse, and only for the
                                                // TAB_FuseCharacteristic column.
                                                if (linkRow.Key == "TAB_FuseCharacteristic")
                                                {
                                                    //Jeżeli wczytujemy dane z telbetor svd to mogą nie być danych dla pól
                                                    listaDanychTabeli1[ii - listaDanychTabeli.Count].Add("TAB_Fuse", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse")); //Jeżeli brak danych w Tao_Fuse to latepiej domyślna 
                                                }

                                                // The fuse is checked by its TAB_Fuse name and this
                                                // column's value. When not found it is added, which
                                                // needs TAB_FuseProducer in the row.
                                                if (Program.bazaDanych.Bezpieczniki.checkFuseExist(listaDanychTabeli1[ii - listaDanychTabeli.Count]["TAB_Fuse"].ToString(), listaDanychTabeli1[ii - listaDanychTabeli.Count][linkRow.Key].ToString(), FuseType.Przetezeniowy) == false)
                                                {
                                                    var String1 = listaDanychTabeli1[ii - listaDanychTabeli.Count][linkRow.Key].ToString();
                                                    Program.bazaDanych.Bezpieczniki.AddFuseAndCharacteristic(listaDanychTabeli1[ii - listaDanychTabeli.Count]["TAB_Fuse"].ToString(), listaDanychTabeli1[ii - listaDanychTabeli.Count]["TAB_FuseProducer"].ToString(),
                                                                                                                FuseType.Przetezeniowy,
                                                                                                                String1);
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Readings inside the grid fill the overwrite row with the
                                    // same index.
                                    if (listaDanychTabeli[ii].ContainsKey(linkRow.Key))
                                        listaDanychTabeli[ii].Remove(linkRow.Key);

                                    //Konwersja jednostek na podstawową
                                    if (BraroraUnit.ParseToDefaultUnit(measureValue, out decimal calculatedValue))
                                    {
                                        listaDanychTabeli[ii].Add(linkRow.Key, calculatedValue);
                                    }
                                    else
                                    {
                                        measureValue = measureValue.Trim();

                                        if (measureValue.StartsWith(">"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(measureValue.Substring(1), out calculatedValue))
                                            {
                                                measureValue = ">" + (calculatedValue).ToString();
                                            }
                                        }
                                        else if (measureValue.StartsWith("<"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(measureValue.Substring(1), out calculatedValue))
                                            {
                                                measureValue = "<" + (calculatedValue).ToString();
                                            }
                                        }

                                        listaDanychTabeli[ii].Add(linkRow.Key, measureValue);

                                        if (protocolTable.grupyFuse.Count > 0)
                                        {
                                            int grupaBezpiecznika = protocolTable.GetFuseGroupNumber(linkRow.Key);
                                            if (grupaBezpiecznika != -1)
                                            {
                                                var FuseGroupColumns = protocolTable.grupyFuse[grupaBezpiecznika].Split(';');

                                                if (linkRow.Key == "TAB_FuseCharacteristic")
                                                {
                                                    //Jeżeli wczytujemy dane z telbetor svd to mogą nie być danych dla pól
                                                    listaDanychTabeli[ii].Add("TAB_Fuse", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                }

                                                // Same fuse lookup and registration as for the
                                                // overflow rows above.
                                                if (Program.bazaDanych.Bezpieczniki.checkFuseExist(listaDanychTabeli[ii]["TAB_Fuse"].ToString(), listaDanychTabeli[ii][linkRow.Key].ToString(), FuseType.Przetezeniowy) == false)
                                                {
                                                    Program.bazaDanych.Bezpieczniki.AddFuseAndCharacteristic(listaDanychTabeli[ii]["TAB_Fuse"].ToString(), listaDanychTabeli[ii]["TAB_FuseProducer"].ToString(),
                                                                                                                FuseType.Przetezeniowy,
                                                                                                                listaDanychTabeli[ii][linkRow.Key].ToString());
                                                }
                                            }
                                        }
                                    }
                                }
                                setClear = true;
                            }
                        }

                        // Row info uses the same meter:bank/cell form as the other imports.
                        StringBuilder sb = new StringBuilder(dane.miernik + ":");

                        if (dane.dane[ii].ContainsKey("MIE_Bank"))
                            sb.Append(dane.dane[ii]["MIE_Bank"]).Append('/');
                        else
                            sb.Append("ׯ");

                        if (dane.dane[ii].ContainsKey("MIE_Cell"))
                            sb.Append(dane.dane[ii]["MIE_Cell"]);
                        else
                            sb.Append("ע");

                        // The row info goes to whichever list holds this reading's row.
                        var wierszDanych = ii >= listaDanychTabeli.Count ? listaDanychTabeli1[ii - listaDanychTabeli.Count] : listaDanychTabeli[ii];

                        if (sb.Length > 0)
                            wierszDanych.Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, sb.ToString());

                        if (setClear == false)
                        {
                            // A reading before other rows to overwrite keeps only its row type,
                            // so its row is left as it was and the later readings keep their rows.
                            if (ii >= listaDanychTabeli.Count)
                                listaDanychTabeli1.RemoveAt(ii - listaDanychTabeli.Count);
                            else if (ii == listaDanychTabeli.Count - 1)
                                listaDanychTabeli.RemoveAt(ii);
                            else
                                listaDanychTabeli[ii] = new Dictionary<string, object> { { protocolTable.SpecyficzneKolumny.ColumnNameRowTyp, listaDanychTabeli[ii][protocolTable.SpecyficzneKolumny.ColumnNameRowTyp] } };
                            continue;
                        }
                    }

                    if (listaDanychTabeli.Count != 0 || listaDanychTabeli1?.Count > 0)
                    {
                        // The import gets one undo entry; the appended overflow carries its text
                        // only when no row was overwritten.
                        List<string> columns = new List<string>();
                        // ColumnRowInfo is the only column in the list given to UpdateDataRow.
                        columns.Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo);
                        string undoText = Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString());
                        // Overwriting starts at the current grid row and takes the overwrite list
                        // in order.
                        protocolTable.UpdateDataRow(dataGridView.CurrentRow.Index, listaDanychTabeli, false, columns, undoText);

                        if (listaDanychTabeli1 != null)
                        {
                            protocolTable.AddDataRowToEnd(listaDanychTabeli1, listaDanychTabeli.Count > 0 ? null : undoText);
                        }

                        // ReLoadRow returns the table's row count; the grid only grows when the
                        // table now has more rows.
                        int rows = protocolTable.ReLoadRow();

                        if (rows > dataGridView.Rows.Count)
                            dataGridView.Rows.Add(rows - dataGridView.Rows.Count);

                        // Focus goes to the row of the last reading when it lies inside the grid.
                        // With current row 7 and 3 readings that is row 9 in a 10-row grid.
                        // Otherwise focus stays on the current row.
                        if ((dataGridView.CurrentRow.Index + dane.dane.Count - 1) < dataGridView.Rows.Count)
                            dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index + dane.dane.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                        else
                            dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[dataGridView.CurrentCell.ColumnIndex];

                        dataGridView.ClearSelection();
                        dataGridView.CurrentRow.Selected = true;
                        // The grid is redrawn after the overwrite, since changed rows may not have
                        // been added or removed.
                        dataGridView.Refresh();
                    }

                    dataGridView.ResumeLayout();
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ee)
            {
                // Logs the message with the method label; the cursor and layout are not reset on
                // this path.
                Logger.WriteError("ParentTableForm.NadpiszPomiarClick:" + ee.Message, true);
            }

        }

        /// <summary>
        /// Builds one map marker per selected grid row, taking the name from TAB_1 and the position
        /// text from TAB_Symbol. Rows missing either value are skipped.
        /// </summary>
        private void Button_Maps_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            List<GPS> GPSlist = new List<GPS>();

            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                if (dataGridView.Rows[i].Selected)
                {
                    GPS gPSdana = new GPS();
                    gPSdana.MarkerName = dataGridView["TAB_1", i].Value?.ToString();
                    gPSdana.DataGPS = dataGridView["TAB_Symbol", i].Value?.ToString();

                    if((!string.IsNullOrEmpty(gPSdana.MarkerName))&& (!string.IsNullOrEmpty(gPSdana.DataGPS)))
                        GPSlist.Add(gPSdana);
                }
            }

            // The dialog opens even if no marker was collected, but only when frmMaps reports no
            // map loading error.
            frmMaps mapswindow = new frmMaps(GPSlist, _TREk_1_ID);
            if (mapswindow.LoadMapsError == false)
                mapswindow.ShowDialog();

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Disposes the designer container when disposing, then lets the base form release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the date control and the map button, sets the save and cancel icons and wires
        /// the map button click. Constructors call it before they use these controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableNextTextDateControl1 = new tableNextTextDateControl();
            this.Button_Maps = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            // 
            // buttonSaveChangePanelGorny
            // 
            this.buttonSaveChangePanelGorny.Image = global::EvvoZa.Properties.Resources.save_16;
            // 
            // buttonCancelChangePanelGorny
            // 
            this.buttonCancelChangePanelGorny.Image = global::EvvoZa.Properties.Resources.cancel_16;
            // 
            // tableNextTextDateControl1
            // 
            this.tableNextTextDateControl1.AutoSize = true;
            this.tableNextTextDateControl1.Location = new System.Drawing.Point(3, 84);
            this.tableNextTextDateControl1.Name = "tableNextTextDateControl1";
            this.tableNextTextDateControl1.Size = new System.Drawing.Size(405, 34);
            this.tableNextTextDateControl1.TabIndex = 1;
            this.Button_Maps.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Button_Maps.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.Button_Maps.AutoSize = true;
            this.Button_Maps.Location = new System.Drawing.Point(467, 3612);
            this.Button_Maps.Name = "Button_Maps";
            this.Button_Maps.Size = new System.Drawing.Size(38, 38);
            this.Button_Maps.TabIndex = 3;
            this.Button_Maps.Values.Image = Properties.Resources.maps_32;
            this.Button_Maps.Values.Text = "";
            this.Button_Maps.Click += new System.EventHandler(this.Button_Maps_Click);
            // 
            // tableR26Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableR26Form";
            this.ResumeLayout(false);

        }
    }
}
