/*
 * Shows an R30 protocol table in a grid and brings meter readings into it in three ways: appended
 * at the end, inserted before the current row, or written over the rows from the current row down.
 * Each import path reads a column mapping for the protocol type and meter, and takes default row
 * dictionaries from the protocol table. It copies the mapped reading fields into those rows and
 * drops readings that filled nothing. It then writes the rows through the protocol table, reloads,
 * grows the grid and moves the current cell. All three paths use the protocol table the ID
 * constructor creates. A map button, enabled while the grid has rows, sends the selected rows to a
 * map window.
 */
using ComponentFactory.Krypton.Toolkit;
using BraroRa.Controls;
using Reader5;
using EvvoZa.DastawcyDanych.BazaDanych;
using EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using EvvoZa.DastawcyDanych.Protocol.Table;
using EvvoZa.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;


namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Form for the R30 table. It hands its general-conditions and next-date controls to the base
    /// form and overrides the base's three meter-import hooks with versions that map reading fields
    /// to table columns.
    /// </summary>
    class tableR30Form : parentTableForm
    {
        /// <summary>
        /// Record ID given to the constructor; only Button_Maps_Click reads it, to open the map
        /// window for the same record.
        /// </summary>
        private long _TREk_1_ID;
        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// General-conditions control; the constructor registers it with the base as
        /// kontrolkaWarunkowOgolnych and makes this form its owner, and PreperateControls puts it
        /// first in the flow panel.
        /// </summary>
        private tableR30WarunkiOgolne tableR30WarunkiOgolne;
        /// <summary>
        /// Next-date control; registered with the base as kontrolkaDatyKolejnegoBadania and placed
        /// after the flow break by PreperateControls.
        /// </summary>
        private tableNextTextDateControl tableNextTextDateControl1;
        /// <summary>
        /// Map button; its Enabled state follows the row count, set in the constructor and
        /// refreshed by OnRowNumberChanged.
        /// </summary>
        private KryptonButton Button_Maps;

        //Inicjalizator
        FlowLayoutPanel _flowLayoutPanel = new FlowLayoutPanel();
        /// <summary>
        /// InitializeComponent has to run before the next lines, because they read the controls it
        /// creates and hand them to the base.
        /// </summary>
        public tableR30Form()
        {
            InitializeComponent();
            // The base sees these controls only through these two fields, so the assignments must
            // stay after InitializeComponent.
            kontrolkaDatyKolejnegoBadania = tableNextTextDateControl1;
            kontrolkaWarunkowOgolnych = tableR30WarunkiOgolne;
            kontrolkaWarunkowOgolnych.owner = this;
            // The top panel's save and cancel buttons are hidden on this form.
            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;
            // Sets the measurement-point filter to the Uziemienia value.
            filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.Uziemienia;
        }
        /// <summary>
        /// Chains to the parameterless constructor, so the controls exist before the protocol table
        /// is created and before PreperateControls moves them into the flow panel.
        /// </summary>
        public tableR30Form(long TREk_1_ID) : this()
        {
            //Ustawiam wewnętrzne zmienne
            protocolTable = new ProtocolTableR30(TREk_1_ID);

            //Przygotowuję kontrolki
            PreperateControls();

            // Stored after the controls are placed; nothing earlier in this constructor reads it.
            _TREk_1_ID = TREk_1_ID;

            // Called only after protocolTable is set and the controls are in the flow panel.
            initialiseControl();

            //Ustawiam języki
            ReloadLang();

            // Sets the button's initial state from the row count; for example, an empty table
            // leaves it disabled until a row is added.
            Button_Maps.Enabled = (RowCount != 0);
            // Subscribed after initialisation, so from here on each later add or remove re-checks
            // the map button; sender and arguments are ignored.
            dataGridView.RowsAdded += (s, a) => { this.OnRowNumberChanged(); };
            dataGridView.RowsRemoved += (s, a) => { this.OnRowNumberChanged(); };
        }

        /// <summary>
        /// Shared handler for both row events; removing the last row brings RowCount to 0 and
        /// disables the button, and adding one enables it again.
        /// </summary>
        private void OnRowNumberChanged()
        {
            Button_Maps.Enabled = (RowCount != 0);
        }

        /// <summary>
        /// Moves the three controls into one flow panel that fills the top panel; the order of the
        /// Add calls sets their order in the flow.
        /// </summary>
        private void PreperateControls()
        {
            // With AutoSize on, the fixed height below only applies until the panel sizes itself.
            _flowLayoutPanel.AutoSize = true;
            _flowLayoutPanel.Height = 100;
            _flowLayoutPanel.Controls.Add(tableR30WarunkiOgolne);
            // The flow break after the conditions control puts the date control and the map button
            // on the following line.
            _flowLayoutPanel.SetFlowBreak(tableR30WarunkiOgolne, true);
            _flowLayoutPanel.Controls.Add(tableNextTextDateControl1);
            // The chained assignment gives both controls the same bottom docking.
            tableNextTextDateControl1.Dock = Button_Maps.Dock = DockStyle.Bottom;
            _flowLayoutPanel.Controls.Add(Button_Maps);
            _flowLayoutPanel.Dock = DockStyle.Fill;
            //Dodaję do panela
            PanelGorny.Panel.Controls.Add(_flowLayoutPanel);
        }

        //Event dla otrzymania danych z miernika
        protected override void DodajPomiarZMiernika(EventArgDaneZmiernika dane)
        {
            // Mapping for this protocol type and meter under "importFrom": each key is a table
            // column and each value is a ';'-separated list of reading field names. A null or
            // empty mapping ends the import with nothing changed.
            Dictionary<string, string> Dict = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");
            if (Dict?.Count > 0)
            {
                // With no readings nothing is touched, not even the layout or the cursor.
                if (dane.dane.Count > 0)
                {
                    // Layout is suspended and the wait cursor shown for the whole import; both are
                    // restored at the end of this block.
                    dataGridView.SuspendLayout();
                    this.Cursor = Cursors.WaitCursor;

                    //Tworze tekst do base aplications log
                    string textlogowania = Program.interfaceLang.ReadString("Undo", "AddDataFormMeter",
                        "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString());
                    //Dodaję dane do bazy
                    List<Dictionary<string, object>> daneProceduryDoDodania = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count, this.GetWarunkiOgolne());
                    // Index i addresses both the default rows and the readings, which start with
                    // equal counts. Running from last to first means RemoveAt(i) only shifts
                    // entries already handled: with readings 0..2 and reading 1 empty, row 1 is
                    // removed after row 2 is done and row 0 stays at index 0.
                    for (int i = daneProceduryDoDodania.Count - 1; i > -1; i--)
                    {
                        // Becomes true once any mapped column of this row gets a value from the
                        // reading; it decides whether the row is kept or dropped.
                        bool rowInsert = false;
                        //Szukam czy rząd jest legacy title row czy to pomiar
                        if (dane.dane[i].ContainsKey("EvvoZa_TitleRow"))
                        {
                            // The generated default row is turned into a title row in place rather
                            // than replaced, so its other default values stay.
                            var dicc = daneProceduryDoDodania[i];
                            //Dodaję dictionary aby dodać wartość rzędu wiersza
                            if (dicc.ContainsKey("TAB_RowTyp"))
                            {
                                // This branch stores row type 2 for a title row, overwriting or
                                // adding the key depending on whether the default row had it.
                                dicc["TAB_RowTyp"] = 2L;
                            }
                            else
                            {
                                dicc.Add("TAB_RowTyp", 2L);
                            }

                            //Przepisuję indeks
                            dicc[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index] = daneProceduryDoDodania[i][protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index];
                            // The title text comes from the reading's EvvoZa_Text field.
                            dicc.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i]["EvvoZa_Text"]);
                            daneProceduryDoDodania[i] = dicc;
                            //Zmniejszam "numer lp"
                            for (int j = i + 1; j < daneProceduryDoDodania.Count; j++)
                            {
                                // Rows after the title row get their ColumnNo lowered by one. With
                                // numbers 5, 6, 7 and index 1 a title row, the last row becomes 6.
                                // Rows already dropped are out of the list and not touched. The
                                // cast needs the stored value to be a boxed long.
                                if (daneProceduryDoDodania[j].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnNo))
                                {
                                    daneProceduryDoDodania[j][protocolTable.SpecyficzneKolumny.ColumnNo] = (long)daneProceduryDoDodania[j][protocolTable.SpecyficzneKolumny.ColumnNo] - 1;
                                }
                            }
                            // Title rows skip the mapping and the row info, and are never dropped.
                            continue;
                        }

                        // Each mapping entry fills at most one column of this row.
                        foreach (var item in Dict)
                        {
                            string os = null;
                            // Field names are tried in order. For TAB_Symbol every present field
                            // is joined with "; ", and for other columns the last present field
                            // wins. With a value "A;B" and both fields present, the symbol becomes
                            // "a; b" and any other column gets "b".
                            var tabsIn = item.Value.Split(';');
                            for (int j = 0; j < tabsIn.Length; j++)
                            {
                                if (dane.dane[i].ContainsKey(tabsIn[j]))
                                {
                                    if (item.Key == "TAB_Symbol")
                                    {
                                        if (os == null)
                                        {
                                            os = dane.dane[i][tabsIn[j]];
                                        }
                                        else
                                        {
                                            os = os + "; " + dane.dane[i][tabsIn[j]];
                                        }
                                    }
                                    else
                                    {
                                        os = dane.dane[i][tabsIn[j]];
                                    }
                                }
                            }

                            // When no listed field is present, or the value is empty, the column
                            // keeps its default.
                            if (!string.IsNullOrEmpty(os))
                            {
                                //Odczytuję dane w wyeksportowanych danych porównawczych w celu wstawienia danych do base
                                if (daneProceduryDoDodania[i].ContainsKey(item.Key))
                                {
                                    // The default value is removed first so the Add calls below
                                    // don't find the key already there.
                                    daneProceduryDoDodania[i].Remove(item.Key);
                                }
                                decimal wartosc;
                                // When the whole text parses, a leading '>' or '<' is kept by
                                // storing the prefix followed by the parsed decimal as text;
                                // otherwise the decimal itself is stored.
                                if (BraroraUnit.ParseToDefaultUnit(os, out wartosc))
                                {
                                    if (os.StartsWith(">"))
                                    {
                                        os = ">" + wartosc.ToString();
                                        daneProceduryDoDodania[i].Add(item.Key, os);
                                    }
                                    else if (os.StartsWith("<"))
                                    {
                                        os = "<" + wartosc.ToString();
                                        daneProceduryDoDodania[i].Add(item.Key, os);
                                    }
                                    else
                                    {
                                        daneProceduryDoDodania[i].Add(item.Key, wartosc);
                                    }
                                }
                                else
                                {
                                    // When the whole text doesn't parse, it is trimmed, and a
                                    // leading '>' or '<' is parsed without its sign. On success
                                    // the text becomes the sign plus the decimal; on failure the
                                    // trimmed text is stored as it is.
                                    os = os.Trim();
                                    if (os.StartsWith(">"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(os.Substring(1), out wartosc))
                                        {
                                            os = ">" + wartosc.ToString();
                                        }
                                    }
                                    else if (os.StartsWith("<") && BraroraUnit.ParseToDefaultUnit(os.Substring(1), out wartosc))
                                    {
                                        os = "<" + wartosc.ToString();
                                    }
                                    //Dodaję oryginalny tekst
                                    daneProceduryDoDodania[i].Add(item.Key, os);
                                    //Rejestruję bezpiecznik, jeżeli kolumna należy do grupy bezpieczników
                                    if (protocolTable.grupyFuse.Count > 0)
                                    {
                                        // Fuses are registered only on this text path, and only
                                        // for columns in a fuse group; -1 means the column belongs
                                        // to none.
                                        int numerGrupy = protocolTable.GetFuseGroupNumber(item.Key);
                                        if (numerGrupy != -1)
                                        {
                                            // For TAB_FuseType the row also gets the default fuse
                                            // name from the language file (falling back to "Fuse")
                                            // and TAB_FuseSetup set to 2.
                                            if (item.Key == "TAB_FuseType")
                                            {
                                                daneProceduryDoDodania[i].Add("TAB_FuseName", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                daneProceduryDoDodania[i].Add("TAB_FuseSetup", 2L);
                                            }
                                            // The lookups need TAB_FuseName and TAB_FuseProducer
                                            // in the row dictionary. A fuse whose characteristic
                                            // is the column text is added only when checkFuseExist
                                            // finds no fuse with that name and value.
                                            if (!Program.bazaDanych.Bezpieczniki.checkFuseExist(daneProceduryDoDodania[i]["TAB_FuseName"].ToString(), daneProceduryDoDodania[i][item.Key].ToString(), FuseType.Przetezeniowy))
                                            {
                                                Program.bazaDanych.Bezpieczniki.AddFuseAndCharacteristic(daneProceduryDoDodania[i]["TAB_FuseName"].ToString(), daneProceduryDoDodania[i]["TAB_FuseProducer"].ToString(), FuseType.Przetezeniowy, daneProceduryDoDodania[i][item.Key].ToString());
                                            }
                                        }
                                    }
                                }
                                // A single filled column is enough to keep the row.
                                rowInsert = true;
                            }
                        }

                        //Jeżeli dodaliśmy dane zgodnie z konfiguracją, to dodaję dane które samilibyśmy dodawali
                        if (rowInsert)
                        {
                            //Wstawiam miernik/bank/komórka do pomiaru
                            StringBuilder sb = new StringBuilder($"{dane.miernik}:");
                            // Row info is the meter, a colon, then the bank with '/' or a
                            // placeholder character, then the cell or another placeholder. For
                            // meter M, bank 2 and cell 7 it reads "M:2/7".
                            if (dane.dane[i].ContainsKey("MIE_Bank"))
                            {
                                sb.Append(dane.dane[i]["MIE_Bank"]).Append('/');
                            }
                            else
                            {
                                sb.Append('ׯ');
                            }
                            if (dane.dane[i].ContainsKey("MIE_Cell"))
                            {
                                sb.Append(dane.dane[i]["MIE_Cell"]);
                            }
                            else
                            {
                                sb.Append('ע');
                            }
                            if (sb.Length > 0)
                            {
                                daneProceduryDoDodania[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, sb.ToString());
                            }
                            // Kept rows skip the RemoveAt below.
                            continue;
                        }
                        // A reading that filled no column is dropped together with its default
                        // row.
                        daneProceduryDoDodania.RemoveAt(i);
                    }
                    //Wstawiam dane
                    if (daneProceduryDoDodania.Count > 0)
                    {
                        //Dodaję dane do base
                        protocolTable.AddDataRowToEnd(daneProceduryDoDodania, textlogowania);

                        //Przeładowuję nowe wiersze, klient dostaje je z bazy danych
                        int newRerowCount = protocolTable.ReLoadRow();
                        // The grid gets one new row per row written; the values themselves are not
                        // set on these rows here.
                        dataGridView.Rows.Add(daneProceduryDoDodania.Count);
                        // Puts the cursor on the last new row and keeps the current column, or
                        // takes the first visible one when there is no current cell.
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[dataGridView.CurrentCell?.ColumnIndex ?? dataGridView.Columns.GetFirstColumn(DataGridViewElementStates.Visible).Index];

                        // Clearing first leaves the new current row as the only selected one.
                        dataGridView.ClearSelection();
                        dataGridView.CurrentRow.Selected = true;
                    }

                    // Layout resumes only after the grid rows and current cell are set.
                    dataGridView.ResumeLayout();

                    // The cursor is restored only on this normal path through the block.
                    this.Cursor = Cursors.Default;
                }
            }
        }

        //Wstawia dane odczytane z miernika
        protected override void WstawPomiarZMiernika(EventArgDaneZmiernika dane)
        {
            // Same mapping lookup and early exits as the append path.
            Dictionary<string, string> Dict = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");
            if (Dict?.Count > 0)
            {
                if (dane.dane.Count > 0)
                {
                    dataGridView.SuspendLayout();
                    this.Cursor = Cursors.WaitCursor;

                    List<Dictionary<string, object>> daneProceduryDoDodania;
                    // Without a current cell or any rows, the readings are appended as in the
                    // append path. Otherwise default rows are generated for insertion before the
                    // current row.
                    if (dataGridView.CurrentCell == null || dataGridView.Rows.Count == 0)
                    {
                        daneProceduryDoDodania = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count, this.GetWarunkiOgolne());
                    }
                    else
                    {
                        daneProceduryDoDodania = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentRow.Index, dane.dane.Count, this.GetWarunkiOgolne());
                    }

                    // Backward loop for the same reason as in the append path: RemoveAt(i) only
                    // shifts entries already handled.
                    for (int i = daneProceduryDoDodania.Count - 1; i > -1; i--)
                    {
                        bool rowInsert = false;
                        //Szukam czy rząd jest legacy title row czy to pomiar
                        if (dane.dane[i].ContainsKey("EvvoZa_TitleRow"))
                        {
                            // Unlike the append path, the title row here is a fresh dictionary
                            // from DictionaryForTitleRowOnEnd(null) that replaces the default row.
                            // Only the index is copied over, so the title keeps its position.
                            var wierszTytulowy = protocolTable.DictionaryForTitleRowOnEnd(null);
                            wierszTytulowy[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index] = daneProceduryDoDodania[i][protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index];
                            wierszTytulowy.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i]["EvvoZa_Text"]);
                            daneProceduryDoDodania[i] = wierszTytulowy;
                            //Zmniejszam "numer lp"
                            for (int j = i + 1; j < daneProceduryDoDodania.Count; j++)
                            {
                                if (daneProceduryDoDodania[j].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnNo))
                                {
                                    // Same ColumnNo decrement as in the append path, so numbering
                                    // skips the title row; the value must be a boxed long.
                                    daneProceduryDoDodania[j][protocolTable.SpecyficzneKolumny.ColumnNo] = (long)daneProceduryDoDodania[j][protocolTable.SpecyficzneKolumny.ColumnNo] - 1;
                                }
                            }
                            continue;
                        }

                        foreach (var item in Dict)
                        {
                            string os = null;
                            // Field lookup works as in the append path: symbol fields are joined,
                            // and for other columns the last present field wins.
                            var tabsIn = item.Value.Split(';');
                            for (int j = 0; j < tabsIn.Length; j++)
                            {
                                if (dane.dane[i].ContainsKey(tabsIn[j]))
                                {
                                    if (item.Key == "TAB_Symbol")
                                    {
                                        if (os == null)
                                        {
                                            os = dane.dane[i][tabsIn[j]];
                                        }
                                        else
                                        {
                                            os = os + "; " + dane.dane[i][tabsIn[j]];
                                        }
                                    }
                                    else
                                    {
                                        os = dane.dane[i][tabsIn[j]];
                                    }
                                }
                            }
                            // Empty or missing values leave the default in place.
                            if (!string.IsNullOrEmpty(os))
                            {
                                //Odczytuję dane w wyeksportowanych danych porównawczych w celu wstawienia danych do base
                                if (daneProceduryDoDodania[i].ContainsKey(item.Key))
                                {
                                    daneProceduryDoDodania[i].Remove(item.Key);
                                }
                                decimal wartosc;
                                if (BraroraUnit.ParseToDefaultUnit(os, out wartosc))
                                {
                                    // As in the append path, a '>' or '<' prefix is kept and the
                                    // value is stored as text.
                                    if (os.StartsWith(">"))
                                    {
                                        string tekstWartosci = ">" + wartosc.ToString();
                                        daneProceduryDoDodania[i].Add(item.Key, tekstWartosci);
                                    }
                                    else if (os.StartsWith("<"))
                                    {
                                        string tekstWartosci = "<" + wartosc.ToString();
                                        daneProceduryDoDodania[i].Add(item.Key, tekstWartosci);
                                    }
                                    else
                                    {
                                        daneProceduryDoDodania[i].Add(item.Key, wartosc);
                                    }
                                }
                                else
                                {
                                    // Text path: the trimmed text is kept, normalised to sign plus
                                    // decimal when the part after '>' or '<' parses.
                                    os = os.Trim();
                                    if (os.StartsWith(">"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(os.Substring(1), out wartosc))
                                        {
                                            os = ">" + wartosc.ToString();
                                        }
                                    }
                                    else if (os.StartsWith("<") && BraroraUnit.ParseToDefaultUnit(os.Substring(1), out wartosc))
                                    {
                                        os = "<" + wartosc.ToString();
                                    }
                                    //Dodaję oryginalny tekst
                                    daneProceduryDoDodania[i].Add(item.Key, os);
                                    //Rejestruję bezpiecznik, jeżeli kolumna należy do grupy bezpieczników
                                    if (protocolTable.grupyFuse.Count > 0)
                                    {
                                        // Fuse registration only for columns in a fuse group (-1
                                        // means none).
                                        int numerGrupy = protocolTable.GetFuseGroupNumber(item.Key);
                                        if (numerGrupy != -1)
                                        {
                                            if (item.Key == "TAB_FuseType")
                                            {
                                                // TAB_FuseType rows get the default fuse name and
                                                // TAB_FuseSetup 2.
                                                daneProceduryDoDodania[i].Add("TAB_FuseName", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                daneProceduryDoDodania[i].Add("TAB_FuseSetup", 2L);
                                            }
                                            // Needs TAB_FuseName and TAB_FuseProducer in the row;
                                            // the fuse is added only when checkFuseExist reports
                                            // none.
                                            if (!Program.bazaDanych.Bezpieczniki.checkFuseExist(daneProceduryDoDodania[i]["TAB_FuseName"].ToString(), daneProceduryDoDodania[i][item.Key].ToString(), FuseType.Przetezeniowy))
                                            {
                                                Program.bazaDanych.Bezpieczniki.AddFuseAndCharacteristic(daneProceduryDoDodania[i]["TAB_FuseName"].ToString(), daneProceduryDoDodania[i]["TAB_FuseProducer"].ToString(), FuseType.Przetezeniowy, daneProceduryDoDodania[i][item.Key].ToString());
                                            }
                                        }
                                    }
                                }
                                rowInsert = true;
                            }
                        }

                        //Jeżeli dodaliśmy dane zgodnie z konfiguracją, to dodaję dane które samilibyśmy dodawali
                        if (rowInsert)
                        {
                            //Wstawiam miernik/bank/komórka do pomiaru
                            StringBuilder sb = new StringBuilder($"{dane.miernik}:");
                            // Row info built as meter, colon, bank or placeholder, then cell or
                            // placeholder.
                            if (dane.dane[i].ContainsKey("MIE_Bank"))
                            {
                                sb.Append(dane.dane[i]["MIE_Bank"]).Append('/');
                            }
                            else
                            {
                                sb.Append('ׯ');
                            }
                            if (dane.dane[i].ContainsKey("MIE_Cell"))
                            {
                                sb.Append(dane.dane[i]["MIE_Cell"]);
                            }
                            else
                            {
                                sb.Append('ע');
                            }
                            if (sb.Length > 0)
                            {
                                daneProceduryDoDodania[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, sb.ToString());
                            }

                            continue;
                        }

                        // Readings that filled no column are dropped before anything is written.
                        daneProceduryDoDodania.RemoveAt(i);
                    }

                    if (daneProceduryDoDodania.Count > 0)
                    {
                        // The undo text counts every reading, including dropped and title rows:
                        // with 5 readings and 2 dropped, "%1%" still becomes 5.
                        protocolTable.InsertDataRow(null, daneProceduryDoDodania, Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString()));

                        //Przeładowuję nowe wiersze, klient dostaje je z bazy danych
                        int newRerowCount = protocolTable.ReLoadRow();

                        // Same test as when the rows were generated, so the grid grows at the
                        // place where the data was written.
                        if (dataGridView.Rows.Count == 0 || dataGridView.CurrentCell == null)
                        {
                            dataGridView.Rows.Add(daneProceduryDoDodania.Count);
                            // Appended rows: the current cell goes to the first displayed cell.
                            dataGridView.CurrentCell = dataGridView.FirstDisplayedCell;
                        }
                        else
                        {
                            // Inserting at the current row pushes that row down by the inserted
                            // count. With the current row at 4 and 3 rows inserted it ends at 7,
                            // and 7 - 3 = 4 lands on the first new row.
                            dataGridView.Rows.Insert(dataGridView.CurrentRow.Index, daneProceduryDoDodania.Count);
                            dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index - daneProceduryDoDodania.Count].Cells[dataGridView.CurrentCell.ColumnIndex];
                        }


                        // Only the row under the new current cell stays selected.
                        dataGridView.ClearSelection();
                        dataGridView.CurrentRow.Selected = true;
                    }

                    // Layout and cursor are restored only on this normal path.
                    dataGridView.ResumeLayout();

                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Writes readings over the rows from the current row down and appends the ones past the
        /// last row. The whole body is inside try, so a failure is logged rather than thrown.
        /// </summary>
        protected override void NadpiszPomiarClick(EventArgDaneZmiernika dane)
        {
            try
            {
                // Same mapping lookup and early exits as the other import paths.
                Dictionary<string, string> Dict = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");
                if (Dict?.Count > 0)
                {
                    if (dane.dane.Count > 0)
                    {
                        dataGridView.SuspendLayout();
                        this.Cursor = Cursors.WaitCursor;

                        //Definiuję, ile będziemy dodawać rzędu przed obecnym rzędem
                        int beforeRowAddCount = dane.dane.Count;
                        // Readings that don't fit below the current row are appended instead. With
                        // 10 rows, the current row at 7 and 5 readings, 3 overwrite rows 7 to 9
                        // and 2 are appended. This needs a current cell.
                        int keyedRowAddCount = 0;
                        if (dataGridView.Rows.Count - dataGridView.CurrentCell.RowIndex < beforeRowAddCount)
                        {
                            beforeRowAddCount = dataGridView.Rows.Count - dataGridView.CurrentCell.RowIndex;
                            keyedRowAddCount = dane.dane.Count - beforeRowAddCount;
                        }

                        // Default dictionaries for the rows to overwrite come from
                        // GenerateDefaultDataToNewDataRowBefore at the current row index.
                        List<Dictionary<string, object>> daneProceduryDoDodaniaBeforeRow = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentCell.RowIndex, beforeRowAddCount, this.GetWarunkiOgolne());
                        List<Dictionary<string, object>> daneProceduryDoDodaniaNewRow = null;
                        // The list of appended rows stays null when all readings fit.
                        if (keyedRowAddCount > 0)
                        {
                            daneProceduryDoDodaniaNewRow = protocolTable.GenerateDefaultDataToNewRowOnEnd(keyedRowAddCount, this.GetWarunkiOgolne());
                        }

                        // Loops over the readings. Reading i maps to the overwrite list when i is
                        // below its count, and otherwise to index i minus that count in the
                        // appended list. Title rows get no special handling here.
                        for (int i = dane.dane.Count - 1; i > -1; i--)
                        {
                            bool rowInsert = false;
                            foreach (var item in Dict)
                            {
                                string os = null;
                                var tabsIn = item.Value.Split(';');
                                for (int j = 0; j < tabsIn.Length; j++)
                                {
                                    if (dane.dane[i].ContainsKey(tabsIn[j]))
                                    {
                                        if (item.Key == "TAB_Symbol")
                                        {
                                            if (os == null)
                                            {
                                                os = dane.dane[i][tabsIn[j]];
                                            }
                                            else
                                            {
                                                os = os + "; " + dane.dane[i][tabsIn[j]];
                                            }
                                        }
                                        else
                                        {
                                            os = dane.dane[i][tabsIn[j]];
                                        }
                                    }
                                }
                                if (!string.IsNullOrEmpty(os))
                                {
                                    decimal wartosc;
                                    // Readings past the rows to overwrite go into the appended
                                    // list.
                                    if (i >= daneProceduryDoDodaniaBeforeRow.Count)
                                    {
                                        //Odczytuję dane w wyeksportowanych danych porównawczych w celu wstawienia danych do base
                                        if (daneProceduryDoDodaniaNewRow[i - daneProceduryDoDodaniaBeforeRow.Count].ContainsKey(item.Key))
                                        {
                                            daneProceduryDoDodaniaNewRow[i - daneProceduryDoDodaniaBeforeRow.Count].Remove(item.Key);

                                        }
                                        // On this path a parsed value is stored as a decimal even
                                        // when prefixed; the '>'/'<' handling runs only when the
                                        // whole text fails to parse.
                                        if (BraroraUnit.ParseToDefaultUnit(os, out wartosc))
                                        {
                                            daneProceduryDoDodaniaNewRow[i - daneProceduryDoDodaniaBeforeRow.Count].Add(item.Key, wartosc);
                                        }
                                        else
                                        {
                                            os = os.Trim();
                                            if (os.StartsWith(">"))
                                            {
                                                if (BraroraUnit.ParseToDefaultUnit(os.Substring(1), out wartosc))
                                                {
                                                    os = ">" + wartosc.ToString();
                                                }
                                            }
                                            else if (os.StartsWith("<") && BraroraUnit.ParseToDefaultUnit(os.Substring(1), out wartosc))
                                            {
                                                os = "<" + wartosc.ToString();
                                            }
                                            daneProceduryDoDodaniaNewRow[i - daneProceduryDoDodaniaBeforeRow.Count].Add(item.Key, os); //Dodaję oryginalny tekst
                                            if (protocolTable.grupyFuse.Count > 0)
                                            {
                                                int numerGrupy = protocolTable.GetFuseGroupNumber(item.Key);
                                                if (numerGrupy != -1)
                                                {
                                                    // This path uses TAB_FuseCharacteristic and
                                                    // TAB_Fuse, not the TAB_FuseType and TAB_FuseName
                                                    // keys of the other paths.
                                                    if (item.Key == "TAB_FuseCharacteristic")
                                                    {
                                                        daneProceduryDoDodaniaNewRow[i - daneProceduryDoDodaniaBeforeRow.Count].Add("TAB_Fuse", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                    }
                                                    // Needs TAB_Fuse and TAB_FuseProducer in the row;
                                                    // the fuse is added only when checkFuseExist reports
                                                    // none.
                                                    if (!Program.bazaDanych.Bezpieczniki.checkFuseExist(daneProceduryDoDodaniaNewRow[i - daneProceduryDoDodaniaBeforeRow.Count]["TAB_Fuse"].ToString(), daneProceduryDoDodaniaNewRow[i - daneProceduryDoDodaniaBeforeRow.Count][item.Key].ToString(), FuseType.Przetezeniowy))
                                                    {
                                                        string charakterystyka = daneProceduryDoDodaniaNewRow[i - daneProceduryDoDodaniaBeforeRow.Count][item.Key].ToString();
                                                        Program.bazaDanych.Bezpieczniki.AddFuseAndCharacteristic(daneProceduryDoDodaniaNewRow[i - daneProceduryDoDodaniaBeforeRow.Count]["TAB_Fuse"].ToString(), daneProceduryDoDodaniaNewRow[i - daneProceduryDoDodaniaBeforeRow.Count]["TAB_FuseProducer"].ToString(), FuseType.Przetezeniowy, charakterystyka);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        //Odczytuję dane w wyeksportowanych danych porównawczych w celu wstawienia danych do base
                                        if (daneProceduryDoDodaniaBeforeRow[i].ContainsKey(item.Key))
                                        {
                                            daneProceduryDoDodaniaBeforeRow[i].Remove(item.Key);
                                        }
                                        // Same parse-or-text handling as above, applied to the
                                        // overwrite row.
                                        if (BraroraUnit.ParseToDefaultUnit(os, out wartosc))
                                        {
                                            daneProceduryDoDodaniaBeforeRow[i].Add(item.Key, wartosc);
                                        }
                                        else
                                        {
                                            os = os.Trim();
                                            if (os.StartsWith(">"))
                                            {
                                                if (BraroraUnit.ParseToDefaultUnit(os.Substring(1), out wartosc))
                                                {
                                                    os = ">" + wartosc.ToString();
                                                }
                                            }
                                            else if (os.StartsWith("<") && BraroraUnit.ParseToDefaultUnit(os.Substring(1), out wartosc))
                                            {
                                                os = "<" + wartosc.ToString();
                                            }
                                            daneProceduryDoDodaniaBeforeRow[i].Add(item.Key, os); //Dodaję oryginalny tekst
                                            if (protocolTable.grupyFuse.Count > 0)
                                            {
                                                int numerGrupy = protocolTable.GetFuseGroupNumber(item.Key);
                                                if (numerGrupy != -1)
                                                {
                                                    // Same fuse keys as the appended branch.
                                                    if (item.Key == "TAB_FuseCharacteristic")
                                                    {
                                                        daneProceduryDoDodaniaBeforeRow[i].Add("TAB_Fuse", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                    }
                                                    if (!Program.bazaDanych.Bezpieczniki.checkFuseExist(daneProceduryDoDodaniaBeforeRow[i]["TAB_Fuse"].ToString(), daneProceduryDoDodaniaBeforeRow[i][item.Key].ToString(), FuseType.Przetezeniowy))
                                                    {
                                                        Program.bazaDanych.Bezpieczniki.AddFuseAndCharacteristic(daneProceduryDoDodaniaBeforeRow[i]["TAB_Fuse"].ToString(), daneProceduryDoDodaniaBeforeRow[i]["TAB_FuseProducer"].ToString(), FuseType.Przetezeniowy, daneProceduryDoDodaniaBeforeRow[i][item.Key].ToString());
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // One filled column keeps the reading.
                                    rowInsert = true;
                                }
                            }

                            //Jeżeli dodaliśmy dane zgodnie z konfiguracją, to dodaję dane które samilibyśmy dodawali
                            if (rowInsert)
                            {
                                //Wstawiam miernik/bank/komórka do pomiaru
                                StringBuilder sb = new StringBuilder($"{dane.miernik}:");
                                // Row info built as in the other paths.
                                if (dane.dane[i].ContainsKey("MIE_Bank"))
                                {
                                    sb.Append(dane.dane[i]["MIE_Bank"]).Append('/');
                                }
                                else
                                {
                                    sb.Append('ׯ');
                                }
                                if (dane.dane[i].ContainsKey("MIE_Cell"))
                                {
                                    sb.Append(dane.dane[i]["MIE_Cell"]);
                                }
                                else
                                {
                                    sb.Append('ע');
                                }
                                if (sb.Length > 0)
                                {
                                    // Row info goes to whichever list holds reading i.
                                    if (i >= daneProceduryDoDodaniaBeforeRow.Count)
                                    {
                                        daneProceduryDoDodaniaNewRow[i - daneProceduryDoDodaniaBeforeRow.Count].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, sb.ToString());
                                    }
                                    else
                                    {
                                        daneProceduryDoDodaniaBeforeRow[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, sb.ToString());
                                    }
                                }

                                continue;
                            }

                            // A reading before other rows to overwrite keeps only its row type,
                            // so its row is left as it was and the later readings keep their rows.
                            if (i >= daneProceduryDoDodaniaBeforeRow.Count)
                            {
                                // Empty appended readings are dropped; the loop runs backwards, so
                                // later indices are already handled.
                                daneProceduryDoDodaniaNewRow.RemoveAt(i - daneProceduryDoDodaniaBeforeRow.Count);
                            }
                            else if (i == daneProceduryDoDodaniaBeforeRow.Count - 1)
                            {
                                // An empty last overwrite entry is dropped, which shrinks the
                                // count, so a run of empty readings at the end is dropped one by
                                // one. With 4 entries and readings 2 and 3 empty, 3 is removed,
                                // then 2 equals the new count minus 1 and is removed too.
                                daneProceduryDoDodaniaBeforeRow.RemoveAt(i);
                            }
                            else
                            {
                                // Needs the default dictionary to hold the row-type column.
                                daneProceduryDoDodaniaBeforeRow[i] = new Dictionary<string, object> { { protocolTable.SpecyficzneKolumny.ColumnNameRowTyp, daneProceduryDoDodaniaBeforeRow[i][protocolTable.SpecyficzneKolumny.ColumnNameRowTyp] } };
                            }
                        }

                        // Nothing is written when every reading was dropped.
                        if (daneProceduryDoDodaniaBeforeRow.Count > 0 || daneProceduryDoDodaniaNewRow?.Count > 0)
                        {
                            // The only column name passed with the update is the row-info column.
                            List<string> columnsInfo = new List<string>();
                            columnsInfo.Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo);
                            string undoText = Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString());
                            // The update starts at the current row; its undo text counts all
                            // readings.
                            protocolTable.UpdateDataRow(dataGridView.CurrentRow.Index, daneProceduryDoDodaniaBeforeRow, false, columnsInfo, undoText);
                            if (daneProceduryDoDodaniaNewRow != null)
                            {
                                // The append gets the undo text only when the overwrite list is
                                // empty, and null otherwise.
                                protocolTable.AddDataRowToEnd(daneProceduryDoDodaniaNewRow, daneProceduryDoDodaniaBeforeRow.Count > 0 ? null : undoText);
                            }
                            // The grid is only grown, never shrunk: 10 rows plus 2 appended
                            // reloads 12, so 2 grid rows are added.
                            int newRerowCount = protocolTable.ReLoadRow();
                            if (newRerowCount > dataGridView.Rows.Count)
                            {
                                dataGridView.Rows.Add(newRerowCount - dataGridView.Rows.Count);
                            }
                            // The current cell moves to the row of the last reading: with the
                            // current row at 7 and 5 readings, it goes to 11 when that index is
                            // below the grid's row count.
                            if (dataGridView.CurrentRow.Index + dane.dane.Count - 1 < dataGridView.Rows.Count)
                            {
                                dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index + dane.dane.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                            }
                            else
                            {
                                //Znaczy to że baza w/w miernika jest progtamowana błędnie
                                dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[dataGridView.CurrentCell.ColumnIndex];
                            }

                            // Only the new current row stays selected.
                            dataGridView.ClearSelection();
                            dataGridView.CurrentRow.Selected = true;

                            // Forces an immediate repaint of the grid.
                            dataGridView.Refresh();
                        }

                        // Layout and cursor are restored only on the path that reaches here.
                        dataGridView.ResumeLayout();

                        this.Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the exception message under this method's name and shows it as an error.
                Logger.WriteError("ParentTableForm.NadpiszPomiarClick:" + ex.Message, true);
            }
        }

        /// <summary>
        /// Sends the selected rows to the map window; the button is enabled only when the grid has
        /// rows.
        /// </summary>
        private void Button_Maps_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            List<GPS> gps = new List<GPS>();
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                // Only selected rows are sent; with none selected, an empty list is passed.
                if (dataGridView.Rows[i].Selected)
                {
                    GPS gPS1 = new GPS();
                    // The marker name comes from TAB_1 and the GPS text from TAB_Symbol, the
                    // column that the meter imports fill by joining fields.
                    gPS1.MarkerName = dataGridView["TAB_1", i].Value.ToString();
                    gPS1.DataGPS = dataGridView["TAB_Symbol", i].Value.ToString();
                    gps.Add(gPS1);
                }
            }

            // The window opens for the stored record ID and is shown modally only when it reports
            // no load error; the cursor is reset either way.
            frmMaps frmMaps1 = new frmMaps(gps, _TREk_1_ID);
            if (!frmMaps1.LoadMapsError)
            {
                frmMaps1.ShowDialog();
            }
            this.Cursor = Cursors.Default;
        }
        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzany zasób powinien zostać zlikwidowany; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true, before the base dispose
            // runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableR30WarunkiOgolne = new EvvoZa.KontrolkiGlowne.badania.tabele.tableR30WarunkiOgolne();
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
            // tableR30WarunkiOgolne
            // 
            this.tableR30WarunkiOgolne.AutoSize = true;
            this.tableR30WarunkiOgolne.Location = new System.Drawing.Point(3, 3);
            this.tableR30WarunkiOgolne.Name = "tableR30WarunkiOgolne";
            this.tableR30WarunkiOgolne.Size = new System.Drawing.Size(464, 75);
            this.tableR30WarunkiOgolne.TabIndex = 0;
            this.tableR30WarunkiOgolne.Tag = "tableR30WarunkiOgolne";
            // 
            // tableNextTextDateControl1
            // 
            this.tableNextTextDateControl1.AutoSize = true;
            this.tableNextTextDateControl1.Location = new System.Drawing.Point(3, 84);
            this.tableNextTextDateControl1.Name = "tableNextTextDateControl1";
            this.tableNextTextDateControl1.Size = new System.Drawing.Size(405, 34);
            this.tableNextTextDateControl1.TabIndex = 1;
            // 
            // Button_Maps
            // 
            this.Button_Maps.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Button_Maps.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.Button_Maps.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.Button_Maps.AutoSize = true;
            this.Button_Maps.Location = new System.Drawing.Point(467, 3612);
            this.Button_Maps.Name = "Button_Maps";
            this.Button_Maps.Size = new System.Drawing.Size(38, 38);
            this.Button_Maps.TabIndex = 3;
            this.Button_Maps.Values.Image = global::EvvoZa.Properties.Resources.maps_32;
            this.Button_Maps.Values.Text = "";
            this.Button_Maps.Click += new System.EventHandler(this.Button_Maps_Click);
            // 
            // tableR30Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableR30Form";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
