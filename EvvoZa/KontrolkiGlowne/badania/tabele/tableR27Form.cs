/*
 * Shows an R27 protocol table and turns meter readings into table rows. Each reading is a
 * dictionary of strings. An "importFrom" map, read for this protocol type and meter, links table
 * columns to reading keys. Three overrides use it to build rows: one appends them, one inserts
 * them before the current row, and one overwrites rows from the current row on, appending any
 * readings left over. Each walks the readings backwards, converts values to default units, may
 * register fuses, tags rows with the meter position and drops readings with no data. Each then
 * hands the rows to protocolTable with an undo label and syncs the grid. The maps button sends
 * selected rows to a maps dialog.
 */
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.BazaDanych;
using EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using EvvoZa.DastawcyDanych.Protocol.Table;
using EvvoZa.DastawcyDanych.Protocol.Table.OtherInformation;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Table form for the R27 protocol. It adds a maps button to the top panel, and its
    /// meter-import overrides set up title rows and fuse records.
    /// </summary>
    class tableR27Form : parentTableForm
    {
        /// <summary>
        /// Protocol table ID given to the parameterised constructor and passed on to frmMaps; it
        /// stays 0 when only the parameterless constructor runs.
        /// </summary>
        long _TREk_1_ID;


        /// <summary>
        /// Builds the designer controls and points the inherited fields at this form's next-date
        /// and general-conditions controls. It also hides the top panel's save and cancel buttons
        /// and limits measurement points to receiving points.
        /// </summary>
        public tableR27Form()
        {
            InitializeComponent();
            // The inherited next-date field refers to the designer-created control from here on.
            kontrolkaDatyKolejnegoBadania = tableNextTextDateControl1;

            this.kontrolkaWarunkowOgolnych = this.tableR27GeneralConditions;
            // The general-conditions control is given this form as its owner.
            this.kontrolkaWarunkowOgolnych.owner = this;

            (buttonSaveChangePanelGorny as ButtonSpecAny).Visible = false;
            (buttonCancelChangePanelGorny as ButtonSpecAny).Visible = false;
            // The filter picks receiving measurement points for this table.
            this.filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.PunktyOdbiorcze;

            // The panel behind the top controls takes the palette's disabled control-client back
            // colour.
            flowLayoutPanel1.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Disabled);

        }

        /// <summary>
        /// Chains to the parameterless constructor so the controls exist before the protocol table
        /// for this ID is built and the layout is set up.
        /// </summary>
        public tableR27Form(long TREk_1_ID) : this()
        {

            // The protocol table is created before PreperateControls, initialiseControl and
            // ReloadLang run.
            this.protocolTable = new ProtocolTableR27(TREk_1_ID);

            PreperateControls();

            // Kept for Button_Maps_Click, which passes it to frmMaps.
            _TREk_1_ID = TREk_1_ID;

            initialiseControl();
            ReloadLang();
            // Sets the maps button's starting state from the row count; the row events below only
            // track later changes.
            Button_Maps.Enabled = this.RowCount == 0 ? false : true;

            // Adding or removing grid rows re-evaluates the maps button, so it is enabled only
            // while the table has rows.
            this.dataGridView.RowsAdded += (s, a) =>
            {
                OnRowNumberChanged();
            };
            this.dataGridView.RowsRemoved += (s, a) =>
            {
                OnRowNumberChanged();
            };
        }

        /// <summary>
        /// Enables the maps button when RowCount is above zero and disables it at zero.
        /// </summary>
        void OnRowNumberChanged()
        {
            Button_Maps.Enabled = this.RowCount == 0 ? false : true;
        }

        /// <summary>
        /// Places the top controls in flowLayoutPanel1 and docks that panel into PanelGorny.
        /// InitializeComponent fills the panel but never adds it to the form, so the panel is shown
        /// only after this runs.
        /// </summary>
        void PreperateControls()
        {
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Height = 100;
            this.flowLayoutPanel1.Controls.Add(tableNextTextDateControl1);
            this.flowLayoutPanel1.Controls.Add(this.tableR27GeneralConditions);
            // The flow break after the next-date control makes the control that follows it in the
            // panel start a new line.
            this.flowLayoutPanel1.SetFlowBreak(this.tableNextTextDateControl1, true);
            this.flowLayoutPanel1.Controls.Add(Button_Maps);
            flowLayoutPanel1.Dock = DockStyle.Fill;
            // The panel fills the inherited top panel.
            this.PanelGorny.Panel.Controls.Add(flowLayoutPanel1);            
        }

        /// <summary>
        /// Appends meter readings as new rows at the end of the table. Reading j fills default row
        /// j, and a reading with no mapped value adds no row.
        /// </summary>
        protected override void DodajPomiarZMiernika(Reader5.EventArgDaneZmiernika dane)
        {
            // Maps each target column to a semicolon-separated list of reading keys. When the map
            // is null or empty, or there are no readings, nothing happens.
            Dictionary<string, string> importowaneKolumny = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(this.protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");

            if (importowaneKolumny?.Count > 0 && dane.dane.Count > 0)
            {
                // Layout is suspended and the wait cursor shown only inside this branch, and both
                // are restored at its end.
                dataGridView.SuspendLayout();
                this.Cursor = Cursors.WaitCursor;

                // The undo label's %1% placeholder becomes the number of readings, so 4 readings
                // put "4" in the label.
                String opisCofnij = Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString());

                // One default row per reading, built with the current general conditions, so
                // undoData and dane.dane share indices at the start.
                List<Dictionary<String, object>> undoData = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count, GetWarunkiOgolne());

                // Runs backwards so that RemoveAt(j) for an empty reading only shifts rows already
                // handled, keeping undoData[j] paired with dane.dane[j] for every j still to come.
                for (int j = undoData.Count - 1; j > -1; j--)
                {
                    bool czyDaneOk = false;
                    // A reading carrying "EvvoZa_TitleRow" becomes a title row showing its
                    // "EvvoZa_Text", rather than a measurement.
                    if (dane.dane[j].ContainsKey("EvvoZa_TitleRow"))
                    {

                        // v is the default row itself, so the changes below alter undoData[j] in
                        // place.
                        Dictionary<string, object> v = undoData[j];
                        if (v.ContainsKey("TAB_RowTyp"))
                        {
                            v["TAB_RowTyp"] = (long)Program.Enumy.Protokol.Wiersze.Tytulowy;
                        }
                        else
                        {
                            v.Add("TAB_RowTyp", (long)Program.Enumy.Protokol.Wiersze.Tytulowy);
                        }
                        v[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index] = undoData[j][protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index];

                        v.Add(this.protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[j]["EvvoZa_Text"]);
                        undoData[j] = v;

                        // A title row takes no sequence number, so each later row with ColumnNo
                        // drops by one. If the rows after it were numbered 6 and 7, they become 5
                        // and 6. Title rows skip the meter tagging and removal below.
                        for (int l = j + 1; l < undoData.Count; l++)
                        {
                            if (undoData[l].ContainsKey(this.protocolTable.SpecyficzneKolumny.ColumnNo))
                            {
                                undoData[l][this.protocolTable.SpecyficzneKolumny.ColumnNo] = (long)undoData[l][this.protocolTable.SpecyficzneKolumny.ColumnNo] - 1;
                            }
                        }
                    }
                    else
                    {

                        // Each mapped target column is filled from the reading keys listed for it.
                        foreach (var variable in importowaneKolumny)
                        {
                            string daneImportu = null;
                            string[] mieryImportu = variable.Value.Split(';');

                            // For TAB_Symbol every listed key present in the reading is joined in
                            // list order with "; ", so keys "A;B" holding "x" and "y" give "x; y".
                            // For any other column the last present key wins.
                            for (int i = 0; i < mieryImportu.Length; i++)
                            {
                                if (dane.dane[j].ContainsKey(mieryImportu[i]))
                                {
                                    if (variable.Key == "TAB_Symbol")
                                    {
                                        if (daneImportu == null)
                                        {
                                            daneImportu = dane.dane[j][mieryImportu[i]];
                                        }
                                        else
                                        {
                                            daneImportu = daneImportu + "; " + dane.dane[j][mieryImportu[i]];
                                        }
                                    }
                                    else
                                    {
                                        daneImportu = dane.dane[j][mieryImportu[i]];
                                    }
                                }
                            }

                            // A missing or empty value leaves the column at its default and does
                            // not count as data for this reading.
                            if (!String.IsNullOrEmpty(daneImportu))
                            {
                                // The default value is removed so the Add calls below do not meet
                                // an existing key.
                                if (undoData[j].ContainsKey(variable.Key))
                                {
                                    undoData[j].Remove(variable.Key);
                                }
                                decimal tempvalue;

                                // When the whole text converts, a leading ">" or "<" is put back
                                // in front of the converted number and the value is stored as a
                                // string. Otherwise the decimal itself is stored.
                                if (BraroraUnit.ParseToDefaultUnit(daneImportu, out tempvalue))
                                {
                                    if (daneImportu.StartsWith(">"))
                                    {
                                        daneImportu = ">" + tempvalue.ToString();
                                        undoData[j].Add(variable.Key, daneImportu);
                                    }
                                    else if (daneImportu.StartsWith("<"))
                                    {
                                        daneImportu = "<" + tempvalue.ToString();
                                        undoData[j].Add(variable.Key, daneImportu);
                                    }
                                    else
                                    {
                                        undoData[j].Add(variable.Key, tempvalue);
                                    }
                                }
                                else
                                {
                                    // When the whole text does not convert, it is trimmed and any
                                    // ">" or "<" prefix is split off. The rest is converted and
                                    // re-prefixed if that succeeds, and the text is stored as a
                                    // string either way.
                                    daneImportu = daneImportu.Trim();
                                    if (daneImportu.StartsWith(">"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(daneImportu.Substring(1), out tempvalue))
                                        {
                                            daneImportu = ">" + tempvalue.ToString();
                                        }
                                    }
                                    else if (daneImportu.StartsWith("<"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(daneImportu.Substring(1), out tempvalue))
                                        {
                                            daneImportu = "<" + tempvalue.ToString();
                                        }
                                    }

                                    undoData[j].Add(variable.Key, daneImportu);

                                    // Fuse handling runs only for values stored as text.
                                    // GetFuseGroupNumber returns -1 for a column outside every
                                    // fuse group.
                                    if (this.protocolTable.grupyFuse.Count > 0)
                                    {
                                        int valuestart = this.protocolTable.GetFuseGroupNumber(variable.Key);
                                        if (valuestart != -1)
                                        {
                                            string[] kolumny = this.protocolTable.grupyFuse[valuestart].Split(';');

                                            // A TAB_FuseType value gets the default fuse name from
                                            // the language file and the individual integration
                                            // setup.
                                            if (variable.Key == "TAB_FuseType")
                                            {
                                                undoData[j].Add("TAB_FuseName", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                undoData[j].Add("TAB_FuseSetup", (long)Program.BazaDanychSQLite.FuseSqlConfig.Integration.Individual);
                                            }
                                            // When no overload fuse with this row's TAB_FuseName
                                            // and this column's value is in the database, one is
                                            // added along with its characteristic and
                                            // TAB_FuseProducer. This write happens while rows are
                                            // still being built.
                                            if (!Program.bazaDanych.Bezpieczniki.checkFuseExist(undoData[j]["TAB_FuseName"].ToString(), undoData[j][variable.Key].ToString(), FuseType.Przetezeniowy))
                                            {
                                                Program.bazaDanych.Bezpieczniki.AddFuseAndCharacteristic(undoData[j]["TAB_FuseName"].ToString(), undoData[j]["TAB_FuseProducer"].ToString(), FuseType.Przetezeniowy, undoData[j][variable.Key].ToString());
                                            }

                                        }
                                    }
                                }
                                // Any column with a non-empty value is enough to keep the
                                // reading's row.
                                czyDaneOk = true;
                            }
                        }

                        // The row info takes the form "meter:bank/cell", so meter "M1", bank "2"
                        // and cell "7" give "M1:2/7". A missing bank or cell falls back to the
                        // _Values defaults, and the slash is added only after a real bank.
                        StringBuilder opisMiernika = new StringBuilder(dane.miernik + ":");
                        if (dane.dane[j].ContainsKey("MIE_Bank"))
                        {
                            opisMiernika.Append(dane.dane[j]["MIE_Bank"]).Append('/');
                        }
                        else
                        {
                            opisMiernika.Append(_Values.Default_MieBank);
                        }
                        if (dane.dane[j].ContainsKey("MIE_Cell"))
                        {
                            opisMiernika.Append(dane.dane[j]["MIE_Cell"]);
                        }
                        else
                        {
                            opisMiernika.Append(_Values.Default_MieCell_Empty);
                        }
                        if (opisMiernika.Length > 0)
                        {
                            undoData[j].Add(this.protocolTable.SpecyficzneKolumny.ColumnRowInfo, opisMiernika.ToString());
                        }

                        // A reading that filled no mapped column adds no row.
                        if (!czyDaneOk)
                        {
                            undoData.RemoveAt(j);
                        }

                    }


                }


                // Title rows and readings with data reach the table together in one call with one
                // undo label.
                if (undoData.Count > 0)
                {
                    this.protocolTable.AddDataRowToEnd(undoData, opisCofnij);
                    // After the reload the grid gets one new row per added row; the new rows' cell
                    // values are not set in this method.
                    this.protocolTable.ReLoadRow();

                    dataGridView.Rows.Add(undoData.Count);
                    // The last row becomes current, keeping the current column or using the first
                    // visible column when no cell was current.
                    dataGridView.CurrentCell = dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[dataGridView.CurrentCell?.ColumnIndex ?? dataGridView.Columns.GetFirstColumn(DataGridViewElementStates.Visible).Index];
                    dataGridView.ClearSelection();
                    dataGridView.CurrentRow.Selected = true;
                }
                dataGridView.ResumeLayout();
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Inserts meter readings as new rows before the current row, or appends them when the grid
        /// is empty or has no current cell. Apart from that, rows are built as in
        /// DodajPomiarZMiernika.
        /// </summary>
        protected override void WstawPomiarZMiernika(Reader5.EventArgDaneZmiernika dane)
        {

            // Same import map and guard as DodajPomiarZMiernika.
            Dictionary<string, string> importowaneKolumny = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(this.protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");

            if (importowaneKolumny?.Count > 0 && dane.dane.Count > 0)
            {
                dataGridView.SuspendLayout();
                this.Cursor = Cursors.WaitCursor;

                List<Dictionary<String, object>> undoData;
                // Both checks are needed because a grid with rows can still have no current cell.
                if (dataGridView.CurrentCell == null || dataGridView.Rows.Count == 0)
                {
                    undoData = this.protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count, this.GetWarunkiOgolne());
                }
                else
                {
                    // Default rows are generated for the position of the current row, so row
                    // numbering fits the place of the insert.
                    undoData = this.protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentRow.Index, dane.dane.Count, GetWarunkiOgolne());
                }

                // Backwards for the same reason as in DodajPomiarZMiernika: removals and
                // renumbering only touch rows already handled.
                for (int j = undoData.Count - 1; j > -1; j--)
                {
                    bool czyDaneOk = false;
                    if (dane.dane[j].ContainsKey("EvvoZa_TitleRow"))
                    {

                        // The default row is replaced by a new title-row dictionary, and only
                        // TAB_Index is carried over from it. The append path instead edits the
                        // default row in place.
                        Dictionary<string, object> v = this.protocolTable.DictionaryForTitleRowOnEnd(null);
                        v[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index] = undoData[j][protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index];
                        v.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[j]["EvvoZa_Text"]);
                        undoData[j] = v;

                        // Later rows move down one number so the title row takes none.
                        for (int i = j + 1; i < undoData.Count; i++)
                        {
                            if (undoData[i].ContainsKey(this.protocolTable.SpecyficzneKolumny.ColumnNo))
                            {
                                undoData[i][this.protocolTable.SpecyficzneKolumny.ColumnNo] = (long)undoData[i][this.protocolTable.SpecyficzneKolumny.ColumnNo] - 1;
                            }
                        }
                    }
                    else
                    {

                        // Same column filling as in DodajPomiarZMiernika: TAB_Symbol values are
                        // joined with "; ", and for other columns the last present key wins.
                        foreach (var variable in importowaneKolumny)
                        {
                            string daneImportu = null;
                            string[] mieryImportu = variable.Value.Split(';');

                            for (int i = 0; i < mieryImportu.Length; i++)
                            {
                                if (dane.dane[j].ContainsKey(mieryImportu[i]))
                                {
                                    if (variable.Key == "TAB_Symbol")
                                    {
                                        if (daneImportu == null)
                                        {
                                            daneImportu = dane.dane[j][mieryImportu[i]];
                                        }
                                        else
                                        {
                                            daneImportu = daneImportu + "; " + dane.dane[j][mieryImportu[i]];
                                        }
                                    }
                                    else
                                    {
                                        daneImportu = dane.dane[j][mieryImportu[i]];
                                    }
                                }

                            }
                            if (!String.IsNullOrEmpty(daneImportu))
                            {
                                if (undoData[j].ContainsKey(variable.Key))
                                {
                                    undoData[j].Remove(variable.Key);
                                }

                                decimal tempvalue;

                                // Converted values keep a ">" or "<" prefix as text; plain numbers
                                // are stored as decimals.
                                if (BraroraUnit.ParseToDefaultUnit(daneImportu, out tempvalue))
                                {
                                    if (daneImportu.StartsWith(">"))
                                    {
                                        daneImportu = ">" + tempvalue.ToString();
                                        undoData[j].Add(variable.Key, daneImportu);
                                    }
                                    else if (daneImportu.StartsWith("<"))
                                    {
                                        daneImportu = "<" + tempvalue.ToString();
                                        undoData[j].Add(variable.Key, daneImportu);
                                    }
                                    else
                                    {
                                        undoData[j].Add(variable.Key, tempvalue);
                                    }
                                }
                                else
                                {
                                    // Text that does not convert whole is trimmed, its prefix
                                    // split off and the rest converted where possible.
                                    daneImportu = daneImportu.Trim();
                                    if (daneImportu.StartsWith(">"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(daneImportu.Substring(1), out tempvalue))
                                        {
                                            daneImportu = ">" + tempvalue.ToString();
                                        }
                                    }
                                    else if (daneImportu.StartsWith("<"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(daneImportu.Substring(1), out tempvalue))
                                        {
                                            daneImportu = "<" + tempvalue.ToString();
                                        }
                                    }

                                    undoData[j].Add(variable.Key, daneImportu);

                                    // For fuse-group columns stored as text, a TAB_FuseType value
                                    // gets the default name and setup, and missing fuses are added
                                    // to the database.
                                    if (this.protocolTable.grupyFuse.Count > 0)
                                    {
                                        int valuestart = this.protocolTable.GetFuseGroupNumber(variable.Key);
                                        if (valuestart != -1)
                                        {
                                            string[] kolumny = this.protocolTable.grupyFuse[valuestart].Split(';');

                                            if (variable.Key == "TAB_FuseType")
                                            {
                                                undoData[j].Add("TAB_FuseName", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                undoData[j].Add("TAB_FuseSetup", (long)Program.BazaDanychSQLite.FuseSqlConfig.Integration.Individual);
                                            }
                                            if (!Program.bazaDanych.Bezpieczniki.checkFuseExist(undoData[j]["TAB_FuseName"].ToString(), undoData[j][variable.Key].ToString(), FuseType.Przetezeniowy))
                                            {
                                                Program.bazaDanych.Bezpieczniki.AddFuseAndCharacteristic(undoData[j]["TAB_FuseName"].ToString(), undoData[j]["TAB_FuseProducer"].ToString(), FuseType.Przetezeniowy, undoData[j][variable.Key].ToString());
                                            }

                                        }
                                    }
                                }                             

                                // Marks the reading as carrying data, so its row is kept.
                                czyDaneOk = true;
                            }
                        }

                        // Row info "meter:bank/cell" with the _Values defaults for missing parts.
                        StringBuilder opisMiernika = new StringBuilder(dane.miernik + ":");
                        if (dane.dane[j].ContainsKey("MIE_Bank"))
                        {
                            opisMiernika.Append(dane.dane[j]["MIE_Bank"]).Append('/');
                        }
                        else
                        {
                            opisMiernika.Append(_Values.Default_MieBank);
                        }
                        if (dane.dane[j].ContainsKey("MIE_Cell"))
                        {
                            opisMiernika.Append(dane.dane[j]["MIE_Cell"]);
                        }
                        else
                        {
                            opisMiernika.Append(_Values.Default_MieCell_Empty);
                        }
                        if (opisMiernika.Length > 0)
                        {
                            undoData[j].Add(this.protocolTable.SpecyficzneKolumny.ColumnRowInfo, opisMiernika.ToString());
                        }

                        // Readings with no mapped value are dropped from the insert.
                        if (!czyDaneOk)
                        {
                            undoData.RemoveAt(j);
                        }
                    }


                }

                if (undoData.Count > 0)
                {
                    // The undo label counts all readings, including dropped ones, since it uses
                    // dane.dane.Count.
                    this.protocolTable.InsertDataRow(null, undoData, Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString()));
                    this.protocolTable.ReLoadRow();

                    // An empty grid, or one with no current cell, has no current row to insert
                    // before, so the rows are added and the first displayed cell becomes current.
                    if (dataGridView.Rows.Count == 0 || dataGridView.CurrentCell == null)
                    {
                        // No row to insert before, so the rows go to the end.
                        dataGridView.Rows.Add(undoData.Count);
                        dataGridView.CurrentCell = dataGridView.FirstDisplayedCell;
                    }
                    else
                    {
                        // After the insert the old current row sits undoData.Count rows lower, so
                        // subtracting that count selects the first inserted row. With row 3
                        // current and 2 rows inserted, the new rows are 3 and 4, the old row moves
                        // to 5, and row 3 becomes current.
                        dataGridView.Rows.Insert(dataGridView.CurrentRow.Index, undoData.Count);
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index - undoData.Count].Cells[dataGridView.CurrentCell.ColumnIndex];
                    }
                    dataGridView.ClearSelection();
                    dataGridView.CurrentRow.Selected = true;
                }
                dataGridView.ResumeLayout();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Overwrites rows from the current cell's row downward with meter readings, and appends
        /// rows for any readings past the last grid row. Title-row markers are not handled here.
        /// Any exception is logged with its message.
        /// </summary>
        protected override void NadpiszPomiarClick(Reader5.EventArgDaneZmiernika dane)
        {
            try
            {
                // Same import map and guard as the other two import methods.
                Dictionary<string, string> importowaneKolumny = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(this.protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");

                if (importowaneKolumny?.Count > 0 && dane.dane.Count > 0)
                {
                    dataGridView.SuspendLayout();
                    this.Cursor = Cursors.WaitCursor;

                    // importCount is how many readings overwrite existing rows, and addCount how
                    // many are appended. With 10 rows, current row 7 and 5 readings, 10 - 7 = 3,
                    // so readings 0-2 overwrite rows 7-9 and readings 3-4 are appended.
                    int importCount = dane.dane.Count;
                    int addCount = 0;
                    //Ile pomiarów pozostało do nadpisania
                    if (dataGridView.Rows.Count - dataGridView.CurrentCell.RowIndex < importCount)
                    {
                        importCount = dataGridView.Rows.Count - dataGridView.CurrentCell.RowIndex;
                        addCount = dane.dane.Count - importCount;
                    }

                    // undoData holds the rows to overwrite; undoOnEndData exists only when some
                    // readings spill past the end.
                    List<Dictionary<String, object>> undoData = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentCell.RowIndex, importCount, GetWarunkiOgolne());
                    List<Dictionary<String, object>> undoOnEndData = null;
                    if (addCount > 0)
                    {
                        undoOnEndData = protocolTable.GenerateDefaultDataToNewRowOnEnd(addCount, GetWarunkiOgolne());
                    }

                    // Reading j maps to undoData[j] when j is below undoData.Count, and to
                    // undoOnEndData[j - undoData.Count] otherwise. Going backwards means removals
                    // in either list only shift entries already handled.
                    for (int j = dane.dane.Count - 1; j > -1; j--)
                    {
                        bool czyDaneOk = false;

                        // Column values are gathered as in the other import methods.
                        foreach (var variable in importowaneKolumny)
                        {
                            string daneImportu = null;
                            string[] mieryImportu = variable.Value.Split(';');

                            for (int i = 0; i < mieryImportu.Length; i++)
                            {
                                if (dane.dane[j].ContainsKey(mieryImportu[i]))
                                {
                                    if (variable.Key == "TAB_Symbol")
                                    {
                                        if (daneImportu == null)
                                        {
                                            daneImportu = dane.dane[j][mieryImportu[i]];
                                        }
                                        else
                                        {
                                            daneImportu = daneImportu + "; " + dane.dane[j][mieryImportu[i]];
                                        }
                                    }
                                    else
                                    {
                                        daneImportu = dane.dane[j][mieryImportu[i]];
                                    }
                                }

                            }

                            if (!String.IsNullOrEmpty(daneImportu))
                            {
                                decimal tempvalue;

                                // Readings past the overwrite range fill the appended rows.
                                if (j >= undoData.Count)
                                {
                                    if (undoOnEndData[j - undoData.Count].ContainsKey(variable.Key))
                                    {
                                        undoOnEndData[j - undoData.Count].Remove(variable.Key);
                                    }

                                    // In this path a value that parses as a plain number is stored
                                    // as the converted decimal.
                                    if (BraroraUnit.ParseToDefaultUnit(daneImportu, out tempvalue))
                                    {
                                        if (daneImportu.StartsWith(">"))
                                        {
                                            daneImportu = ">" + tempvalue.ToString();
                                            undoOnEndData[j - undoData.Count].Add(variable.Key, daneImportu);
                                        }
                                        else if (daneImportu.StartsWith("<"))
                                        {
                                            daneImportu = "<" + tempvalue.ToString();
                                            undoOnEndData[j - undoData.Count].Add(variable.Key, daneImportu);
                                        }
                                        else
                                        {
                                            undoOnEndData[j - undoData.Count].Add(variable.Key, tempvalue);
                                        }

                                    }
                                    else
                                    {
                                        // Trimmed text is stored with any ">" or "<" prefix
                                        // re-applied to a converted number.
                                        daneImportu = daneImportu.Trim();

                                        if (daneImportu.StartsWith(">"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(daneImportu.Substring(1), out tempvalue))
                                            {
                                                daneImportu = ">" + tempvalue.ToString();
                                            }
                                        }
                                        else if (daneImportu.StartsWith("<"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(daneImportu.Substring(1), out tempvalue))
                                            {
                                                daneImportu = "<" + tempvalue.ToString();
                                            }
                                        }

                                        undoOnEndData[j - undoData.Count].Add(variable.Key, daneImportu);

                                        // In this method TAB_FuseCharacteristic triggers the
                                        // default name, which goes into TAB_Fuse. The fuse check
                                        // and insert then use TAB_Fuse and TAB_FuseProducer.
                                        if (this.protocolTable.grupyFuse.Count > 0)
                                        {
                                            int valuestart = this.protocolTable.GetFuseGroupNumber(variable.Key);
                                            if (valuestart != -1)
                                            {
                                                string[] kolumny = this.protocolTable.grupyFuse[valuestart].Split(';');

                                                if (variable.Key == "TAB_FuseCharacteristic")
                                                {
                                                    undoOnEndData[j - undoData.Count].Add("TAB_Fuse", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                }
                                                if (!Program.bazaDanych.Bezpieczniki.checkFuseExist(undoOnEndData[j - undoData.Count]["TAB_Fuse"].ToString(), undoOnEndData[j - undoData.Count][variable.Key].ToString(), FuseType.Przetezeniowy))
                                                {
                                                    Program.bazaDanych.Bezpieczniki.AddFuseAndCharacteristic(undoOnEndData[j - undoData.Count]["TAB_Fuse"].ToString(), undoOnEndData[j - undoData.Count]["TAB_FuseProducer"].ToString(), FuseType.Przetezeniowy, undoOnEndData[j - undoData.Count][variable.Key].ToString());
                                                }

                                            }
                                        }
                                    }

                                }
                                else
                                {
                                    // The overwrite rows use the same conversion and fuse steps as
                                    // the appended rows above.
                                    if (undoData[j].ContainsKey(variable.Key))
                                    {
                                        undoData[j].Remove(variable.Key);
                                    }

                                    if (BraroraUnit.ParseToDefaultUnit(daneImportu, out tempvalue))
                                    {
                                        if (daneImportu.StartsWith(">"))
                                        {
                                            daneImportu = ">" + tempvalue.ToString();
                                            undoData[j].Add(variable.Key, daneImportu);
                                        }
                                        else if (daneImportu.StartsWith("<"))
                                        {
                                            daneImportu = "<" + tempvalue.ToString();
                                            undoData[j].Add(variable.Key, daneImportu);
                                        }
                                        else
                                        {
                                            undoData[j].Add(variable.Key, tempvalue);
                                        }

                                    }
                                    else
                                    {
                                        daneImportu = daneImportu.Trim();

                                        if (daneImportu.StartsWith(">"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(daneImportu.Substring(1), out tempvalue))
                                            {
                                                daneImportu = ">" + tempvalue.ToString();
                                            }
                                        }
                                        else if (daneImportu.StartsWith("<"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(daneImportu.Substring(1), out tempvalue))
                                            {
                                                daneImportu = "<" + tempvalue.ToString();
                                            }
                                        }

                                        undoData[j].Add(variable.Key, daneImportu);

                                        if (this.protocolTable.grupyFuse.Count > 0)
                                        {
                                            int valuestart = this.protocolTable.GetFuseGroupNumber(variable.Key);
                                            if (valuestart != -1)
                                            {
                                                string[] kolumny = this.protocolTable.grupyFuse[valuestart].Split(';');

                                                if (variable.Key == "TAB_FuseCharacteristic")
                                                {
                                                    undoData[j].Add("TAB_Fuse", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                }
                                                if (!Program.bazaDanych.Bezpieczniki.checkFuseExist(undoData[j]["TAB_Fuse"].ToString(), undoData[j][variable.Key].ToString(), FuseType.Przetezeniowy))
                                                {
                                                    Program.bazaDanych.Bezpieczniki.AddFuseAndCharacteristic(undoData[j]["TAB_Fuse"].ToString(), undoData[j]["TAB_FuseProducer"].ToString(), FuseType.Przetezeniowy, undoData[j][variable.Key].ToString());
                                                }

                                            }
                                        }
                                    }
                                }

                                // Any non-empty mapped value keeps the reading.
                                czyDaneOk = true;
                            }
                        }


                        // Row info "meter:bank/cell", written into whichever list holds this
                        // reading's row.
                        StringBuilder opisMiernika = new StringBuilder(dane.miernik + ":");
                        if (dane.dane[j].ContainsKey("MIE_Bank"))
                        {
                            opisMiernika.Append(dane.dane[j]["MIE_Bank"]).Append('/');
                        }
                        else
                        {
                            opisMiernika.Append(_Values.Default_MieBank);
                        }

                        if (dane.dane[j].ContainsKey("MIE_Cell"))
                        {
                            opisMiernika.Append(dane.dane[j]["MIE_Cell"]);
                        }
                        else
                        {
                            opisMiernika.Append(_Values.Default_MieCell_Empty);
                        }
                        if (opisMiernika.Length > 0)
                        {
                            // Chooses the appended list or the overwrite list, using the same
                            // index split as the values above.
                            if (j >= undoData.Count)
                            {
                                undoOnEndData[j - undoData.Count].Add(this.protocolTable.SpecyficzneKolumny.ColumnRowInfo, opisMiernika.ToString());
                            }
                            else
                            {
                                undoData[j].Add(this.protocolTable.SpecyficzneKolumny.ColumnRowInfo, opisMiernika.ToString());
                            }
                        }


                        if (!czyDaneOk)
                        {
                            // A reading before other rows to overwrite keeps only its row type,
                            // so its row is left as it was and the later readings keep their rows.
                            if (j >= undoData.Count)
                            {
                                // An appended reading without data adds no row.
                                undoOnEndData.RemoveAt(j - undoData.Count);
                            }
                            else if (j == undoData.Count - 1)
                            {
                                // The overwrite range shrinks from its end. Because the loop runs
                                // backwards, trailing empty readings are trimmed one after
                                // another.
                                undoData.RemoveAt(j);
                            }
                            else
                            {
                                undoData[j] = new Dictionary<String, object> { { this.protocolTable.SpecyficzneKolumny.ColumnNameRowTyp, undoData[j][this.protocolTable.SpecyficzneKolumny.ColumnNameRowTyp] } };
                            }
                        }
                    }

                    // undoOnEndData is null when nothing spills over, hence the null-conditional
                    // check.
                    if (undoData.Count > 0 || undoOnEndData?.Count > 0)
                    {
                        // ColumnRowInfo is the only column passed as excluded to UpdateDataRow.
                        List<String> excludeColumn = new List<string>();
                        excludeColumn.Add(this.protocolTable.SpecyficzneKolumny.ColumnRowInfo);
                        string undoText = Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString());
                        // The overwrite starts at the current row's index.
                        protocolTable.UpdateDataRow(dataGridView.CurrentRow.Index, undoData, false, excludeColumn, undoText);

                        if (undoOnEndData != null)
                        {
                            // Appended rows get the undo label only when no row was overwritten.
                            protocolTable.AddDataRowToEnd(undoOnEndData, undoData.Count > 0 ? null : undoText);
                        }
                        // ReLoadRow returns the table's row count, and the grid gains rows only
                        // when the table has more than it shows.
                        int count = this.protocolTable.ReLoadRow();
                        if (count > dataGridView.Rows.Count)
                        {
                            dataGridView.Rows.Add(count - dataGridView.Rows.Count);
                        }
                        // Moves to the row of the last reading when it exists. With current row 7
                        // and 5 readings on a grid grown to 12 rows, 7 + 5 - 1 = 11 is below 12,
                        // so row 11 becomes current; otherwise the current row stays.
                        if (dataGridView.CurrentRow.Index + dane.dane.Count - 1 < dataGridView.Rows.Count)
                        {
                            dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index + dane.dane.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                        }
                        else
                        {
                            dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[dataGridView.CurrentCell.ColumnIndex];
                        }
                        dataGridView.ClearSelection();
                        dataGridView.CurrentRow.Selected = true;
                        // Repaints the grid so the overwritten rows show their reloaded values.
                        dataGridView.Refresh();
                    }
                    dataGridView.ResumeLayout();
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged; the cursor and layout are not reset in this path.
                Logger.WriteError("ParentTableForm.NadpiszPomiarClick:" + ex.Message, true);
            }
        }


        /// <summary>
        /// Builds one GPS entry from each selected grid row, in row order, and opens the maps
        /// dialog for this table's ID. Empty cells give null values.
        /// </summary>
        void Button_Maps_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            List<GPS> gps = new List<GPS>();
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                if (dataGridView.Rows[i].Selected)
                {
                    GPS temp = new GPS();
                    // TAB_1 names the marker and TAB_Symbol supplies the GPS data; imported
                    // TAB_Symbol values may be several joined with "; ".
                    temp.MarkerName = dataGridView["TAB_1", i].Value?.ToString();
                    temp.DataGPS = dataGridView["TAB_Symbol", i].Value?.ToString();
                    gps.Add(temp);
                }
            }

            frmMaps frm = new frmMaps(gps, _TREk_1_ID);
            // The dialog is shown modally only when it loaded its maps without error; the cursor
            // is restored in both cases.
            if (!frm.LoadMapsError)
            {
                frm.ShowDialog();
            }
            this.Cursor = Cursors.Default;
        }


        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, if it exists, before the base form is
            // disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components = null;

        #region kodKontrolek
        /// <summary>
        /// Designer-created controls. PreperateControls lays them out in the top panel.
        /// </summary>
        private tableR27GeneralConditions tableR27GeneralConditions;
        private tableNextTextDateControl tableNextTextDateControl1;
        private FlowLayoutPanel flowLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton Button_Maps;

        /// <summary>
        /// Creates the top controls, sets the inherited save and cancel button images, wires the
        /// maps button click and fills flowLayoutPanel1. It does not add that panel to the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableR27GeneralConditions = new global::EvvoZa.KontrolkiGlowne.badania.tabele.tableR27GeneralConditions();
            this.tableNextTextDateControl1 = new global::EvvoZa.KontrolkiGlowne.badania.tabele.tableNextTextDateControl();
            this.Button_Maps = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel1.SuspendLayout();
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
            // tableR27GeneralConditions
            // 
            this.tableR27GeneralConditions.AutoSize = true;
            this.tableR27GeneralConditions.Location = new System.Drawing.Point(3, 3);
            this.tableR27GeneralConditions.Name = "tableR27GeneralConditions";
            this.tableR27GeneralConditions.Size = new System.Drawing.Size(338, 65);
            this.tableR27GeneralConditions.TabIndex = 0;
            // 
            // tableNextTextDateControl1
            // 
            this.tableNextTextDateControl1.AutoSize = true;
            this.tableNextTextDateControl1.Location = new System.Drawing.Point(3, 74);
            this.tableNextTextDateControl1.Name = "tableNextTextDateControl1";
            this.tableNextTextDateControl1.Size = new System.Drawing.Size(396, 29);
            this.tableNextTextDateControl1.TabIndex = 1;
            // 
            // Button_Maps
            // 
            this.Button_Maps.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Button_Maps.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.Button_Maps.AutoSize = true;
            this.Button_Maps.Location = new System.Drawing.Point(405, 74);
            this.Button_Maps.Name = "Button_Maps";
            this.Button_Maps.Size = new System.Drawing.Size(38, 38);
            this.Button_Maps.TabIndex = 2;
            this.Button_Maps.Values.Image = global::EvvoZa.Properties.Resources.maps_32;
            this.Button_Maps.Values.Text = "";
            this.Button_Maps.Click += new System.EventHandler(Button_Maps_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.tableR27GeneralConditions);
            this.flowLayoutPanel1.Controls.Add(this.tableNextTextDateControl1);
            this.flowLayoutPanel1.Controls.Add(Button_Maps);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(587, 115);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // tableR27Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableR27Form";
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
