/*
 * Shows an R31 protocol table in a parentTableForm and fills its grid from meter readings. The
 * upper panel stacks tableR31WarunkiOgolne, tableNextTextDateControl1 and a toggle switch. The
 * parameterless constructor builds and wires these controls. The id constructor then creates a
 * ProtocolTableR31 for that id, places the controls and starts the inherited initialisation. Three
 * import overrides either append readings at the end, insert them before the current row, or
 * overwrite rows from the current row and append any overflow. Each reads a column-to-meter-field
 * mapping from the database, takes default rows from protocolTable, fills them with converted
 * values, registers unknown fuses and tags each row with meter, bank and cell, then hands the rows
 * to protocolTable and resizes the grid to match.
 */
using EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;
using EvvoZa.KontrolkiGlowne.badania.tabele.TableManager;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Only the upper-panel controls are declared here; dataGridView, protocolTable and the
    /// kontrolka fields are not declared in this class and come from parentTableForm.
    /// </summary>
    internal class TableR31Form : parentTableForm
    {
        private FlowLayoutPanel _flowLayoutPanel = new FlowLayoutPanel();
        /// <summary>
        /// Holds the id passed to the id constructor, the same id used to build the
        /// ProtocolTableR31.
        /// </summary>
        private long _TREk_1_ID;
        /// <summary>
        /// Dispose disposes this only when it is set, and InitializeComponent here does not assign
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private tableR31WarunkiOgolne tableR31WarunkiOgolne;
        private tableNextTextDateControl tableNextTextDateControl1;
        private FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Created in InitializeComponent for TableR31; its LoadData event is wired to
        /// toggleSwitch_LoadData.
        /// </summary>
        private ToggleSwitchBetweenRsRaAndTest toggleSwitchR31;

        /// <summary>
        /// Konstruktor dla pustej kontrolki (projektowanie i tworzenie nowego raportu).
        /// </summary>
        public TableR31Form()
        {
            // InitializeComponent must run first, because the lines below read
            // tableNextTextDateControl1, tableR31WarunkiOgolne and flowLayoutPanel1, which stay
            // null until it creates them.
            this.InitializeComponent();
            // This assigns a static member, so the TableR31 setting is shared by every
            // ToggleSwitchBetweenRsRaAndTest and not only by this form's switch; the id
            // constructor later sets the instance property as well.
            ToggleSwitchBetweenRsRaAndTest.tableAndElements = TableAndElements.TableR31;
            // Stores this form's date control and conditions control in the inherited fields
            // kontrolkaDatyKolejnegoBadania and kontrolkaWarunkowOgolnych.
            kontrolkaDatyKolejnegoBadania = tableNextTextDateControl1;
            kontrolkaWarunkowOgolnych = tableR31WarunkiOgolne;
            // tableR31WarunkiOgolne gets this form as its owner through the inherited field.
            kontrolkaWarunkowOgolnych.owner = this;
            // The upper panel's save and cancel buttons start hidden.
            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;

            // Measurement points for this table are filtered to PunktyOdbiorcze.
            filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.PunktyOdbiorcze;
            //Kolory
            flowLayoutPanel1.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ButtonStandalone, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
        }


        /// <summary>
        /// The parameterless constructor runs first, so all controls exist before the table and
        /// toggle switch are bound.
        /// </summary>
        public TableR31Form(long TREk_1_ID) : this()
        {
            // protocolTable and toggleSwitch are assigned before PreperateControls,
            // initialiseControl and ReloadLang are called.
            protocolTable = new ProtocolTableR31(TREk_1_ID);
            toggleSwitch = toggleSwitchR31;

            PreperateControls();

            toggleSwitchR31.TableAndElements = TableAndElements.TableR31;
            this._TREk_1_ID = TREk_1_ID;
            initialiseControl();
            ReloadLang();
        }

        /// <summary>
        /// Metoda przygotowuje kontrolki do dodania do panelu górnego.
        /// </summary>
        private void PreperateControls()
        {
            // AutoSize lets the panel size itself to its controls, so 100 is only the starting
            // height.
            flowLayoutPanel1.AutoSize = true;
            flowLayoutPanel1.Height = 100;
            flowLayoutPanel1.Controls.Add(tableR31WarunkiOgolne);
            flowLayoutPanel1.Controls.Add(tableNextTextDateControl1);
            flowLayoutPanel1.Controls.Add(toggleSwitchR31);
            // In WinForms, setting Dock clears the Anchor set in InitializeComponent, so the panel
            // now fills its parent.
            flowLayoutPanel1.Dock = DockStyle.Fill;


            // Putting the panel into PanelGorny shows the three controls in flow order; the flow
            // break set in InitializeComponent keeps tableR31WarunkiOgolne on its own line.
            PanelGorny.Panel.Controls.Add(flowLayoutPanel1);
        }

        /// <summary>
        /// Metoda wywoływana w momencie załadowania danych w toggle switch.
        /// </summary>
        void toggleSwitch_LoadData()
        {
            // Because InitializeComponent wires this to toggleSwitchR31.LoadData, every time the
            // switch raises that event the inherited LoadData runs.
            LoadData();
        }

        protected void DataGridView_RowDataBound(object sender, DataGridViewRowEventArgs e)
        {
        }

        /// <summary>
        /// Appends one grid row per meter reading at the end of the table; readings that yield no
        /// mapped value are dropped, and title readings become title rows.
        /// </summary>
        protected override void DodajPomiarZMiernika(Reader5.EventArgDaneZmiernika dane)
        {
            // Each mapping entry pairs a table column (Key) with a semicolon-separated list of
            // meter fields (Value), read for this protocol type and this meter.
            Dictionary<string, string> powiazaniaTable = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");
            // When the mapping is null, powiazaniaTable?.Count > 0 is false, so a meter with no
            // mapping, or an empty batch, leaves the grid untouched.
            if ((powiazaniaTable?.Count > 0) && (dane.dane.Count > 0))
            {
                dataGridView.SuspendLayout();
                this.Cursor = Cursors.WaitCursor;
                // %1% in the localized undo label becomes the number of readings received, counted
                // before any are dropped, so 5 readings give 5 even if only 3 rows are added.
                string undoText = Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString());
                // The generator is expected to return one default row per reading, since
                // kolumny[i] is paired with dane.dane[i] below.
                List<Dictionary<string, object>> kolumny = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count, GetWarunkiOgolne());
                // Walks from the last row to the first, so kolumny.RemoveAt(i) only shifts rows
                // already handled and kolumny[i] stays paired with dane.dane[i].
                for (int i = kolumny.Count - 1; i > -1; i--)
                {
                    bool pomiarZdefiniowany = false;
                    // A reading carrying EvvoZa_TitleRow becomes a title row and gets no mapped
                    // values, row info or fuse work. dane2 is the same dictionary as kolumny[i],
                    // so TAB_RowTyp is set to 2 in place.
                    if (dane.dane[i].ContainsKey("EvvoZa_TitleRow"))
                    {
                        Dictionary<string, object> dane2 = kolumny[i];
                        if (dane2.ContainsKey("TAB_RowTyp")) dane2["TAB_RowTyp"] = 2L;
                        else dane2.Add("TAB_RowTyp", 2L);
                        dane2[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index] = kolumny[i][protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index];
                        // Dictionary.Add throws if the default row already holds the title column,
                        // so the generated rows must not contain it.
                        dane2.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i]["EvvoZa_Text"]);
                        kolumny[i] = dane2;
                        // A title row takes no number, so every later row still in kolumny that
                        // has a number drops by one. With readings [value, title, value, value]
                        // numbered n to n+3, the last two become n+1 and n+2.
                        for (int j = i + 1; j < kolumny.Count; j++)
                        {
                            if (kolumny[j].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnNo))
                            {
                                // The unboxing cast needs the stored number to be a boxed long;
                                // any other numeric type throws InvalidCastException.
                                kolumny[j][protocolTable.SpecyficzneKolumny.ColumnNo] = (long)kolumny[j][protocolTable.SpecyficzneKolumny.ColumnNo] - 1;
                            }
                        }
                    }
                    else
                    {
                        // The column is filled from whichever of its listed meter fields the
                        // reading holds.
                        foreach (KeyValuePair<string, string> pair in powiazaniaTable)
                        {
                            string wartosc = null;
                            string[] szukaneKlucze = pair.Value.Split(';');
                            for (int j = 0; j < szukaneKlucze.Length; j++)
                            {
                                if (dane.dane[i].ContainsKey(szukaneKlucze[j]))
                                {
                                    // For TAB_Symbol every found field is joined in list order:
                                    // Value 'A;B' with A=L1 and B=N gives 'L1; N'. For any other
                                    // column the last found field wins, so with both present B's
                                    // value is used.
                                    if (pair.Key == "TAB_Symbol")//łączenie symbolu nazwy - żeby te wartości mogły być połączone w jeden pomiar
                                    {
                                        if (wartosc == null)
                                        {
                                            wartosc = dane.dane[i][szukaneKlucze[j]];
                                        }
                                        else
                                        {
                                            wartosc += "; " + dane.dane[i][szukaneKlucze[j]];
                                        }
                                    }
                                    else
                                    {
                                        wartosc = dane.dane[i][szukaneKlucze[j]];
                                    }
                                }
                            }
                            // A column whose fields are all missing or empty keeps its default
                            // value and does not count as defining the reading.
                            if (!string.IsNullOrEmpty(wartosc))
                            {
                                // The default is removed so the Add calls below do not throw on a
                                // duplicate key. If a value with a sign later fails to parse,
                                // nothing is added back and the column is absent from the row.
                                if (kolumny[i].ContainsKey(pair.Key)) kolumny[i].Remove(pair.Key);
                                if (kolumny[i].ContainsKey(pair.Key)) kolumny[i].Remove(pair.Key);
                                //Sprawdzenie czy kolumna jest jednostką domyślną
                                if (BraroraUnit.ParseToDefaultUnit(wartosc, out decimal wartoscOut))
                                {
                                    // When the whole text parses, a leading > or < is kept as text
                                    // in front of the converted number, so the cell holds a
                                    // string; without a sign the decimal itself is stored.
                                    if (wartosc.StartsWith(">"))
                                    {
                                        string temp = ">" + wartoscOut.ToString();
                                        kolumny[i].Add(pair.Key, temp);
                                    }
                                    else if (wartosc.StartsWith("<"))
                                    {
                                        string temp = "<" + wartoscOut.ToString();
                                        kolumny[i].Add(pair.Key, temp);
                                    }
                                    else
                                    {
                                        kolumny[i].Add(pair.Key, wartoscOut);
                                    }
                                }
                                else
                                {

                                    // Text that does not parse as a whole is trimmed. If it starts
                                    // with > or <, only the rest is converted; a plain unparsed
                                    // value is stored as the trimmed text.
                                    wartosc = wartosc.Trim();
                                    if (wartosc.StartsWith(">"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out decimal wartoscOut1))
                                        {
                                            wartosc = ">" + wartoscOut1.ToString();
                                            kolumny[i].Add(pair.Key, wartosc);
                                        }
                                    }
                                    else if (wartosc.StartsWith("<"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out decimal wartoscOut2))
                                        {
                                            wartosc = "<" + wartoscOut2.ToString();
                                            kolumny[i].Add(pair.Key, wartosc);
                                        }
                                    }
                                    else
                                    {
                                        kolumny[i].Add(pair.Key, wartosc);
                                    }

                                    //dodawanie do grup fuse
                                    if (protocolTable.grupyFuse.Count > 0)
                                    {
                                        // Fuse registration runs only for values that did not
                                        // parse as numbers and only when the protocol defines fuse
                                        // groups; GetFuseGroupNumber returns -1 for a column
                                        // outside every group.
                                        int g = protocolTable.GetFuseGroupNumber(pair.Key);
                                        if (g != -1)//-1 kolumna nie jest przypisana do bezpiecznika
                                        {
                                            string[] szukaneKluczeDlaGrupyZBezpiecznika = protocolTable.grupyFuse[g].Split(';');
                                            // Filling TAB_FuseType also adds a default localized
                                            // fuse name and TAB_FuseSetup 2; these Add calls throw
                                            // if the row already holds those keys.
                                            if (pair.Key == "TAB_FuseType")
                                            {
                                                kolumny[i].Add("TAB_FuseName", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                kolumny[i].Add("TAB_FuseSetup", 2L);//pomiar


                                            }
                                            // The fuse is looked up by the row's TAB_FuseName and
                                            // this column's value, and is added with
                                            // TAB_FuseProducer when missing. Both keys must
                                            // already be in the row, or the indexer throws
                                            // KeyNotFoundException.
                                            if (!Program.bazaDanych.Bezpieczniki.checkFuseExist(kolumny[i]["TAB_FuseName"].ToString(), kolumny[i][pair.Key].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy))
                                            {
                                                Program.bazaDanych.Bezpieczniki.AddFuseAndCharacteristic(kolumny[i]["TAB_FuseName"].ToString(), kolumny[i]["TAB_FuseProducer"].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy, kolumny[i][pair.Key].ToString());
                                            }

                                        }
                                    }
                                }
                                // Set as soon as any mapped field gave non-empty text, even if
                                // that value was then not stored.
                                pomiarZdefiniowany = true;
                            }
                        }
                        // Row info is the meter name, a colon, the bank and a slash, then the
                        // cell, with a fixed placeholder character for a missing bank or cell.
                        // Meter M, bank 2, cell 5 gives 'M:2/5'; a missing bank gives 'M:', the
                        // placeholder, then '5', with no slash.
                        StringBuilder miernikInfo = new StringBuilder(dane.miernik + ":");
                        if (dane.dane[i].ContainsKey("MIE_Bank")) miernikInfo.Append(dane.dane[i]["MIE_Bank"]).Append('/');
                        else miernikInfo.Append('ׯ');
                        if (dane.dane[i].ContainsKey("MIE_Cell")) miernikInfo.Append(dane.dane[i]["MIE_Cell"]);
                        else miernikInfo.Append('ע');
                        // The builder always holds at least the colon, so this check always
                        // passes.
                        if (miernikInfo.Length > 0)
                        {
                            kolumny[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, miernikInfo.ToString());
                        }
                        // A reading with no mapped value is dropped from kolumny together with the
                        // row info just added; the numbers of the remaining rows are not changed
                        // here.
                        if (!pomiarZdefiniowany)
                        {
                            kolumny.RemoveAt(i);
                        }
                    }
                }
                // When every reading was dropped nothing is written, but layout and cursor are
                // still restored below.
                if (kolumny.Count > 0)
                {
                    // The table receives the rows before ReLoadRow is called. The grid then gets
                    // the same number of empty rows, and the current cell moves to the last row in
                    // the same column.
                    protocolTable.AddDataRowToEnd(kolumny, undoText);
                    protocolTable.ReLoadRow();
                    dataGridView.Rows.Add(kolumny.Count);
                    dataGridView.CurrentCell = dataGridView.Rows[(dataGridView.Rows.Count - 1)].Cells[dataGridView.CurrentCell.ColumnIndex];
                    dataGridView.ClearSelection();
                    dataGridView.CurrentRow.Selected = true;
                }

                dataGridView.ResumeLayout();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Converts readings as DodajPomiarZMiernika does but places the rows before the current
        /// grid row. It differs in how title rows are built, in an extra branch for untrimmed
        /// '&lt;' values and in how the grid rows are inserted.
        /// </summary>
        protected override void WstawPomiarZMiernika(Reader5.EventArgDaneZmiernika dane)
        {
            Dictionary<string, string> powiazaniaTable = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");
            if ((powiazaniaTable?.Count > 0) && (dane.dane.Count > 0))
            {
                dataGridView.SuspendLayout();
                this.Cursor = Cursors.WaitCursor;
                List<Dictionary<string, object>> kolumny;
                // With no current cell or an empty grid there is no row to insert before, so rows
                // are generated for the end instead.
                if ((dataGridView.CurrentCell == null) || (dataGridView.Rows.Count == 0))
                {
                    kolumny = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count, GetWarunkiOgolne());
                }
                else
                {
                    kolumny = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentRow.Index, dane.dane.Count, GetWarunkiOgolne());
                }
                for (int i = kolumny.Count - 1; i > -1; i--)
                {
                    bool pomiarZdefiniowany = false;
                    if (dane.dane[i].ContainsKey("EvvoZa_TitleRow"))
                    {
                        // A title row here starts from the dictionary that
                        // DictionaryForTitleRowOnEnd(null) returns. It takes only the TAB_Index of
                        // the generated row plus the title text, and replaces the generated row.
                        Dictionary<string, object> dane2 = protocolTable.DictionaryForTitleRowOnEnd(null);
                        dane2[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index] = kolumny[i][protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index];
                        dane2.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i]["EvvoZa_Text"]);
                        kolumny[i] = dane2;
                        for (int j = i + 1; j < kolumny.Count; j++)
                        {
                            if (kolumny[j].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnNo))
                            {
                                kolumny[j][protocolTable.SpecyficzneKolumny.ColumnNo] = (long)kolumny[j][protocolTable.SpecyficzneKolumny.ColumnNo] - 1;
                            }
                        }
                    }
                    else
                    {
                        foreach (KeyValuePair<string, string> pair in powiazaniaTable)
                        {
                            string wartosc = null;
                            string[] szukaneKlucze = pair.Value.Split(';');
                            for (int j = 0; j < szukaneKlucze.Length; j++)
                            {
                                if (dane.dane[i].ContainsKey(szukaneKlucze[j]))
                                {
                                    if (pair.Key == "TAB_Symbol")//łączenie symbolu nazwy - żeby te wartości mogły być połączone w jeden pomiar
                                    {
                                        if (wartosc == null)
                                        {
                                            wartosc = dane.dane[i][szukaneKlucze[j]];
                                        }
                                        else
                                        {
                                            wartosc += "; " + dane.dane[i][szukaneKlucze[j]];
                                        }
                                    }
                                    else
                                    {
                                        wartosc = dane.dane[i][szukaneKlucze[j]];
                                    }
                                }
                            }
                            if (!string.IsNullOrEmpty(wartosc))
                            {
                                if (kolumny[i].ContainsKey(pair.Key)) kolumny[i].Remove(pair.Key);
                                if (kolumny[i].ContainsKey(pair.Key)) kolumny[i].Remove(pair.Key);
                                //Sprawdzenie czy kolumna jest jednostką domyślną
                                if (BraroraUnit.ParseToDefaultUnit(wartosc, out decimal wartoscOut))
                                {
                                    if (wartosc.StartsWith(">"))
                                    {
                                        string temp = ">" + wartoscOut.ToString();
                                        kolumny[i].Add(pair.Key, temp);
                                    }
                                    else if (wartosc.StartsWith("<"))
                                    {
                                        string temp = "<" + wartoscOut.ToString();
                                        kolumny[i].Add(pair.Key, temp);
                                    }
                                    else
                                    {
                                        kolumny[i].Add(pair.Key, wartoscOut);
                                    }
                                }
                                else if (wartosc.StartsWith("<"))
                                {
                                    // An untrimmed value starting with '<' that failed whole-value
                                    // parsing lands here. The rest is converted and the sign
                                    // restored when it parses, otherwise the original text is
                                    // stored. This branch skips fuse registration.
                                    if (BraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out decimal wartoscOut1))
                                    {
                                        wartosc = "<" + wartoscOut1.ToString();
                                    }
                                    kolumny[i].Add(pair.Key, wartosc);
                                }
                                else
                                {

                                    // Reached only when the text neither parses nor starts with
                                    // '<', so the '<' check after trimming matters only for text
                                    // with leading whitespace.
                                    wartosc = wartosc.Trim();
                                    if (wartosc.StartsWith(">"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out decimal wartoscOut2))
                                        {
                                            wartosc = ">" + wartoscOut2.ToString();
                                            kolumny[i].Add(pair.Key, wartosc);
                                        }
                                    }
                                    else if (wartosc.StartsWith("<"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out decimal wartoscOut3))
                                        {
                                            wartosc = "<" + wartoscOut3.ToString();
                                            kolumny[i].Add(pair.Key, wartosc);
                                        }
                                    }
                                    else
                                    {
                                        kolumny[i].Add(pair.Key, wartosc);
                                    }
                                    //dodawanie do grup fuse
                                    if (protocolTable.grupyFuse.Count > 0)
                                    {
                                        // As in the append path, fuse registration needs
                                        // TAB_FuseName and TAB_FuseProducer in the row; the name
                                        // is supplied when the column is TAB_FuseType.
                                        int g = protocolTable.GetFuseGroupNumber(pair.Key);
                                        if (g != -1)//-1 kolumna nie jest przypisana do bezpiecznika
                                        {
                                            string[] szukaneKluczeDlaGrupyZBezpiecznika = protocolTable.grupyFuse[g].Split(';');
                                            if (pair.Key == "TAB_FuseType")//typ bezpiecznika
                                            {
                                                kolumny[i].Add("TAB_FuseName", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                kolumny[i].Add("TAB_FuseSetup", 2L);//pomiar


                                            }
                                            if (!Program.bazaDanych.Bezpieczniki.checkFuseExist(kolumny[i]["TAB_FuseName"].ToString(), kolumny[i][pair.Key].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy))
                                            {
                                                Program.bazaDanych.Bezpieczniki.AddFuseAndCharacteristic(kolumny[i]["TAB_FuseName"].ToString(), kolumny[i]["TAB_FuseProducer"].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy, kolumny[i][pair.Key].ToString());
                                            }

                                        }
                                    }
                                }
                                pomiarZdefiniowany = true;
                            }
                        }
                        StringBuilder miernikInfo = new StringBuilder(dane.miernik + ":");
                        if (dane.dane[i].ContainsKey("MIE_Bank")) miernikInfo.Append(dane.dane[i]["MIE_Bank"]).Append('/');
                        else miernikInfo.Append('ׯ');
                        if (dane.dane[i].ContainsKey("MIE_Cell")) miernikInfo.Append(dane.dane[i]["MIE_Cell"]);
                        else miernikInfo.Append('ע');
                        if (miernikInfo.Length > 0)
                        {
                            kolumny[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, miernikInfo.ToString());
                        }
                        if (!pomiarZdefiniowany)
                        {
                            kolumny.RemoveAt(i);
                        }
                    }
                }
                if (kolumny.Count > 0)
                {
                    // The undo label counts every reading received, including any dropped above.
                    protocolTable.InsertDataRow(null, kolumny, Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString()));
                    protocolTable.ReLoadRow();
                    // An empty grid simply gets the rows appended, and the first displayed cell
                    // becomes current.
                    if (dataGridView.Rows.Count == 0)
                    {
                        dataGridView.Rows.Add(kolumny.Count);
                        dataGridView.CurrentCell = dataGridView.FirstDisplayedCell;
                    }
                    else
                    {
                        // Rows.Insert places the new rows at the current index and pushes the
                        // current row down by the count, so subtracting the count selects the
                        // first inserted row. Current row 4 with 3 rows inserted becomes 7, then
                        // 4.
                        dataGridView.Rows.Insert(dataGridView.CurrentRow.Index, kolumny.Count);
                        dataGridView.CurrentCell = dataGridView.Rows[(dataGridView.CurrentRow.Index - kolumny.Count)].Cells[dataGridView.CurrentCell.ColumnIndex];
                    }
                    dataGridView.ClearSelection();
                    dataGridView.CurrentRow.Selected = true;
                }

                dataGridView.ResumeLayout();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Overwrites rows from the current grid row downward with the readings and appends any
        /// that do not fit. Title readings are not handled separately here, and all work runs
        /// inside try, so an exception is logged instead of propagating.
        /// </summary>
        protected override void NadpiszPomiarClick(Reader5.EventArgDaneZmiernika dane)
        {
            try
            {
                Dictionary<string, string> powiazaniaTable = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");
                if ((powiazaniaTable?.Count > 0) && (dane.dane.Count > 0))
                {
                    dataGridView.SuspendLayout();
                    this.Cursor = Cursors.WaitCursor;

                    // Readings that fit between the current row and the grid's end overwrite rows,
                    // and the rest go to new end rows. With 10 rows, current row 8 and 5 readings,
                    // 2 rows are overwritten and 3 appended.
                    int dodajPomiary = dane.dane.Count;
                    int dodajPomiarNaKoniec = 0;
                    if (dataGridView.Rows.Count - dataGridView.CurrentCell.RowIndex < dodajPomiary)
                    {
                        dodajPomiary = (dataGridView.Rows.Count - dataGridView.CurrentCell.RowIndex);
                        dodajPomiarNaKoniec = dane.dane.Count - dodajPomiary;
                    }
                    // Default rows for the overwritten part come from the generator the insert
                    // path uses, positioned at the current row. End rows are generated only when
                    // readings overflow, so pomiaryNaKoniec stays null otherwise.
                    List<Dictionary<string, object>> pomiaryDoKoncaObecnego = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentCell.RowIndex, dodajPomiary, GetWarunkiOgolne());
                    List<Dictionary<string, object>> pomiaryNaKoniec = null;
                    if (dodajPomiarNaKoniec > 0) pomiaryNaKoniec = protocolTable.GenerateDefaultDataToNewRowOnEnd(dodajPomiarNaKoniec, GetWarunkiOgolne());


                    // Reading i fills pomiaryDoKoncaObecnego[i] when i is below that list's count,
                    // and pomiaryNaKoniec[i - count] otherwise; with 2 overwritten and 3 appended,
                    // reading 3 maps to end row 1. Going backward keeps removals from shifting
                    // entries still to be filled.
                    for (int i = dane.dane.Count - 1; i > -1; i--)
                    {
                        bool pomiarZdefiniowany = false;
                        foreach (KeyValuePair<string, string> pair in powiazaniaTable)
                        {
                            string wartosc = null;
                            string[] szukaneKlucze = pair.Value.Split(';');
                            for (int j = 0; j < szukaneKlucze.Length; j++)
                            {
                                if (dane.dane[i].ContainsKey(szukaneKlucze[j]))
                                {
                                    if (pair.Key == "TAB_Symbol")//łączenie symbolu nazwy - żeby te wartości mogły być połączone w jeden pomiar
                                    {
                                        if (wartosc == null)
                                        {
                                            wartosc = dane.dane[i][szukaneKlucze[j]];
                                        }
                                        else
                                        {
                                            wartosc += "; " + dane.dane[i][szukaneKlucze[j]];
                                        }
                                    }
                                    else
                                    {
                                        wartosc = dane.dane[i][szukaneKlucze[j]];
                                    }
                                }
                            }
                            if (!string.IsNullOrEmpty(wartosc))
                            {
                                if (i >= pomiaryDoKoncaObecnego.Count)
                                {
                                    // End rows use the append path's conversion: a value with a
                                    // sign that still fails to parse after trimming is not stored,
                                    // and the column is left without its default.
                                    if (pomiaryNaKoniec[i - pomiaryDoKoncaObecnego.Count].ContainsKey(pair.Key))
                                        pomiaryNaKoniec[i - pomiaryDoKoncaObecnego.Count].Remove(pair.Key);
                                    //Sprawdzenie czy kolumna jest jednostką domyślną
                                    if (BraroraUnit.ParseToDefaultUnit(wartosc, out decimal wartoscOut))
                                    {
                                        if (wartosc.StartsWith(">"))
                                        {
                                            pomiaryNaKoniec[i - pomiaryDoKoncaObecnego.Count].Add(pair.Key, ">" + wartoscOut.ToString());
                                        }
                                        else if (wartosc.StartsWith("<"))
                                        {
                                            pomiaryNaKoniec[i - pomiaryDoKoncaObecnego.Count].Add(pair.Key, "<" + wartoscOut.ToString());
                                        }
                                        else
                                        {
                                            pomiaryNaKoniec[i - pomiaryDoKoncaObecnego.Count].Add(pair.Key, wartoscOut);
                                        }
                                    }
                                    else
                                    {
                                        wartosc = wartosc.Trim();
                                        if (wartosc.StartsWith(">"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out decimal wartoscOut1))
                                            {
                                                wartosc = ">" + wartoscOut1.ToString();
                                                pomiaryNaKoniec[i - pomiaryDoKoncaObecnego.Count].Add(pair.Key, wartosc);
                                            }
                                        }
                                        else if (wartosc.StartsWith("<"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out decimal wartoscOut2))
                                            {
                                                wartosc = "<" + wartoscOut2.ToString();
                                                pomiaryNaKoniec[i - pomiaryDoKoncaObecnego.Count].Add(pair.Key, wartosc);
                                            }
                                        }
                                        else
                                        {
                                            pomiaryNaKoniec[i - pomiaryDoKoncaObecnego.Count].Add(pair.Key, wartosc);
                                        }
                                        //dodawanie do grup fuse
                                        if (protocolTable.grupyFuse.Count > 0)
                                        {
                                            int g = protocolTable.GetFuseGroupNumber(pair.Key);
                                            if (g != -1)//-1 kolumna nie jest przypisana do bezpiecznika
                                            {
                                                string[] szukaneKluczeDlaGrupyZBezpiecznika = protocolTable.grupyFuse[g].Split(';');
                                                int k = i - pomiaryDoKoncaObecnego.Count;
                                                // In this path the fuse column is
                                                // TAB_FuseCharacteristic and the default name goes
                                                // into TAB_Fuse, with no TAB_FuseSetup. A missing
                                                // TAB_Fuse or TAB_FuseProducer throws
                                                // KeyNotFoundException, which the catch below logs.
                                                if (pair.Key == "TAB_FuseCharacteristic")//typ bezpiecznika
                                                {
                                                    pomiaryNaKoniec[k].Add("TAB_Fuse", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                }
                                                if (!Program.bazaDanych.Bezpieczniki.checkFuseExist(pomiaryNaKoniec[k]["TAB_Fuse"].ToString(), pomiaryNaKoniec[k][pair.Key].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy))
                                                {
                                                    Program.bazaDanych.Bezpieczniki.AddFuseAndCharacteristic(pomiaryNaKoniec[k]["TAB_Fuse"].ToString(), pomiaryNaKoniec[k]["TAB_FuseProducer"].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy, pomiaryNaKoniec[k][pair.Key].ToString());
                                                }

                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // An overwritten row loses its default for this column before
                                    // the new value is added.
                                    if (pomiaryDoKoncaObecnego[i].ContainsKey(pair.Key))
                                        pomiaryDoKoncaObecnego[i].Remove(pair.Key);
                                    if (BraroraUnit.ParseToDefaultUnit(wartosc, out decimal wartoscOut))
                                    {
                                        if (wartosc.StartsWith(">"))
                                        {
                                            string temp = ">" + wartoscOut.ToString();
                                            pomiaryDoKoncaObecnego[i].Add(pair.Key, temp);
                                        }
                                        else if (wartosc.StartsWith("<"))
                                        {
                                            string temp = "<" + wartoscOut.ToString();
                                            pomiaryDoKoncaObecnego[i].Add(pair.Key, temp);
                                        }
                                        else
                                        {
                                            pomiaryDoKoncaObecnego[i].Add(pair.Key, wartoscOut);
                                        }

                                    }
                                    else
                                    {
                                        // An overwritten row always gets the trimmed value. If the
                                        // trimmed text parses and starts with > or <, the sign
                                        // goes before the converted number; otherwise the trimmed
                                        // text is kept, even when it parsed.
                                        wartosc = wartosc.Trim();
                                        if (BraroraUnit.ParseToDefaultUnit(wartosc, out decimal wartoscOut1))
                                        {
                                            if (wartosc.StartsWith(">"))
                                            {
                                                wartosc = ">" + wartoscOut1.ToString();
                                            }
                                            else if (wartosc.StartsWith("<"))
                                            {
                                                wartosc = "<" + wartoscOut1.ToString();
                                            }
                                        }
                                        pomiaryDoKoncaObecnego[i].Add(pair.Key, wartosc);
                                        //dodawanie do grup fuse
                                        if (protocolTable.grupyFuse.Count > 0)
                                        {
                                            // Fuse registration for overwritten rows mirrors the
                                            // end-row code above and is keyed on TAB_Fuse.
                                            int g = protocolTable.GetFuseGroupNumber(pair.Key);
                                            if (g != -1)//-1 kolumna nie jest przypisana do bezpiecznika
                                            {
                                                string[] szukaneKluczeDlaGrupyZBezpiecznika = protocolTable.grupyFuse[g].Split(';');
                                                if (pair.Key == "TAB_FuseCharacteristic")//typ bezpiecznika
                                                {
                                                    pomiaryDoKoncaObecnego[i].Add("TAB_Fuse", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                }
                                                if (!Program.bazaDanych.Bezpieczniki.checkFuseExist(pomiaryDoKoncaObecnego[i]["TAB_Fuse"].ToString(), pomiaryDoKoncaObecnego[i][pair.Key].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy))
                                                {
                                                    Program.bazaDanych.Bezpieczniki.AddFuseAndCharacteristic(pomiaryDoKoncaObecnego[i]["TAB_Fuse"].ToString(), pomiaryDoKoncaObecnego[i]["TAB_FuseProducer"].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy, pomiaryDoKoncaObecnego[i][pair.Key].ToString());
                                                }

                                            }
                                        }
                                    }
                                }
                                pomiarZdefiniowany = true;
                            }
                        }
                        StringBuilder miernikInfo = new StringBuilder(dane.miernik + ":");
                        if (dane.dane[i].ContainsKey("MIE_Bank")) miernikInfo.Append(dane.dane[i]["MIE_Bank"]).Append('/');
                        else miernikInfo.Append('ׯ');
                        if (dane.dane[i].ContainsKey("MIE_Cell")) miernikInfo.Append(dane.dane[i]["MIE_Cell"]);
                        else miernikInfo.Append('ע');
                        if (miernikInfo.Length > 0)
                        {
                            // Row info goes to whichever list reading i belongs to, before the
                            // check for undefined readings below.
                            if (i >= pomiaryDoKoncaObecnego.Count) pomiaryNaKoniec[i - pomiaryDoKoncaObecnego.Count].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, miernikInfo.ToString());
                            else pomiaryDoKoncaObecnego[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, miernikInfo.ToString());
                        }
                        // End entries and the last overwrite entry can be removed outright because
                        // nothing after them in their list shifts. With 3 overwrite entries where
                        // readings 1 and 2 define nothing, 2 is removed, then 1 becomes last and
                        // is removed too.
                        if (!pomiarZdefiniowany)
                        {
                            // A reading before other rows to overwrite keeps only its row type,
                            // so its row is left as it was and the later readings keep their rows.
                            if (i >= pomiaryDoKoncaObecnego.Count) pomiaryNaKoniec.RemoveAt(i - pomiaryDoKoncaObecnego.Count);
                            else if (i == pomiaryDoKoncaObecnego.Count - 1) pomiaryDoKoncaObecnego.RemoveAt(i);
                            else pomiaryDoKoncaObecnego[i] = new Dictionary<string, object> { { protocolTable.SpecyficzneKolumny.ColumnNameRowTyp, pomiaryDoKoncaObecnego[i][protocolTable.SpecyficzneKolumny.ColumnNameRowTyp] } };
                        }
                    }
                    // pomiaryNaKoniec?.Count is null when no end rows were generated, so only a
                    // non-empty end list counts here.
                    if ((pomiaryDoKoncaObecnego.Count) > 0 || pomiaryNaKoniec?.Count > 0)
                    {
                        // This list holds only the row-info column name and is passed to
                        // UpdateDataRow with the overwrite rows.
                        List<string> powtarzająceSieWPomiarach = new List<string>();
                        powtarzająceSieWPomiarach.Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo);
                        // The undo step is named once for the import; the appended rows carry it
                        // only when no row was overwritten.
                        string undoText = Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString());
                        // UpdateDataRow is called at the current row even when every overwrite
                        // entry was dropped and only end rows remain.
                        protocolTable.UpdateDataRow(dataGridView.CurrentRow.Index, pomiaryDoKoncaObecnego, false, powtarzająceSieWPomiarach, undoText);
                        if (pomiaryNaKoniec != null) protocolTable.AddDataRowToEnd(pomiaryNaKoniec, pomiaryDoKoncaObecnego.Count > 0 ? null : undoText);
                        // ReLoadRow returns a row count; the grid only grows to match it and never
                        // shrinks here.
                        int count = protocolTable.ReLoadRow();
                        if (count > dataGridView.Rows.Count)
                        {
                            dataGridView.Rows.Add(count - dataGridView.Rows.Count);
                        }
                        // The cursor moves to the row of the last reading, counting all readings
                        // received. Current row 3 with 4 readings moves to row 6 when the grid has
                        // at least 7 rows; otherwise it stays on row 3.
                        if ((dataGridView.CurrentRow.Index + (dane.dane.Count - 1)) < dataGridView.Rows.Count)
                            dataGridView.CurrentCell = dataGridView.Rows[(dataGridView.CurrentRow.Index + dane.dane.Count - 1)].Cells[dataGridView.CurrentCell.ColumnIndex];
                        else dataGridView.CurrentCell = dataGridView.Rows[(dataGridView.CurrentRow.Index)].Cells[dataGridView.CurrentCell.ColumnIndex];
                        dataGridView.ClearSelection();
                        dataGridView.CurrentRow.Selected = true;
                        // Refresh repaints the grid at once, so overwritten cells show their new
                        // values.
                        dataGridView.Refresh();
                    }
                    dataGridView.ResumeLayout();
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the import here and its message is logged with this method's
                // name. The layout and cursor reset calls sit inside the try, so they do not run
                // after an exception.
                Logger.WriteError("ParentTableForm.NadpiszPomiarClick:" + ex.Message, true);
            }
        }


        /// <summary>
        /// Wyczyszczenie zasobów używanych przez komponent.
        /// </summary>
        ///  <param name="disposing">Prawda, jeżeli zarządzanie zasobami powinno zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when called with disposing true and a container exists,
            // while the base call always runs so parentTableForm can release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod wygenerowany przez Projektanta składników

        /// <summary> 
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            tableR31WarunkiOgolne = new tableR31WarunkiOgolne();
            tableNextTextDateControl1 = new tableNextTextDateControl();
            toggleSwitchR31 = new ToggleSwitchBetweenRsRaAndTest(TableAndElements.TableR31);
            flowLayoutPanel1 = new FlowLayoutPanel();
            flowLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // buttonSaveChangePanelGorny
            // 
            buttonSaveChangePanelGorny.Image = EvvoZa.Properties.Resources.save_16;
            // 
            // buttonCancelChangePanelGorny
            // 
            buttonCancelChangePanelGorny.Image = EvvoZa.Properties.Resources.cancel_16;
            // 
            // tableR31WarunkiOgolne
            // 
            tableR31WarunkiOgolne.AutoSize = true;
            tableR31WarunkiOgolne.Location = new Point(3, 3);
            tableR31WarunkiOgolne.Name = "tableR31WarunkiOgolne";
            tableR31WarunkiOgolne.Size = new Size(338, 65);
            tableR31WarunkiOgolne.TabIndex = 0;
            // 
            // tableNextTextDateControl1
            // 
            tableNextTextDateControl1.AutoSize = true;
            tableNextTextDateControl1.Location = new Point(3, 74);
            tableNextTextDateControl1.Name = "tableNextTextDateControl1";
            tableNextTextDateControl1.Size = new Size(396, 29);
            tableNextTextDateControl1.TabIndex = 1;
            // 
            // toggleSwitchR31
            // 
            toggleSwitchR31.LoadData += toggleSwitch_LoadData;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            flowLayoutPanel1.AutoSize = true;
            flowLayoutPanel1.Controls.Add(tableR31WarunkiOgolne);
            flowLayoutPanel1.Controls.Add(tableNextTextDateControl1);
            flowLayoutPanel1.Controls.Add(toggleSwitchR31);
            flowLayoutPanel1.SetFlowBreak(tableR31WarunkiOgolne, true);
            flowLayoutPanel1.Location = new Point(3, 3);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(587, 115);
            flowLayoutPanel1.TabIndex = 3;
            // 
            // TableR31Form
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "tableR31Form";
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
