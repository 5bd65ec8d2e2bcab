/*
 * Shows one protocol table as a grid of measurement rows, with a general-conditions control, a
 * next-date control and a map button stacked above it, and brings meter readings into that table
 * in three ways: appended at the end, inserted before the current row, or written over rows from
 * the current row down. Each import path converts ESONEL data first, reads the column mapping
 * stored for the protocol type and meter under "importFrom", and builds one row dictionary per
 * meter point. Values are turned into decimals in the default unit where they parse, and fuses are
 * registered in the fuse database. The finished rows go to protocolTable with an undo text, and
 * the grid is then resized and its current cell moved. The map button is enabled only while the
 * grid has rows, and it sends the selected rows and the stored table ID to a map window.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    partial class tableR10Form : parentTableForm
    {
        /// <summary>
        /// Protocol table ID, set only by the parameterized constructor (it stays 0 after the
        /// parameterless one) and passed to frmMaps when the map button is clicked.
        /// </summary>
        long _TREk_1_ID;
        /// <summary>
        /// Wires the designer controls into the inherited fields and hides the top save and cancel
        /// buttons; it does not create protocolTable, so it is only a first stage of the
        /// constructor below.
        /// </summary>
        public tableR10Form()
        {
            InitializeComponent();
            // The inherited fields are pointed at the designer-created instances, so the objects
            // that PreperateControls later moves into the flow panel are the same ones the base
            // class fields hold.
            kontrolkaDatyKolejnegoBadania = tableNextTextDateControl1;
            kontrolkaWarunkowOgolnych = tableR10WarunkiOgolne;
            // Gives the general-conditions control a back-reference to this form.
            kontrolkaWarunkowOgolnych.owner = this;
            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;
            // Sets the inherited measuring-point filter to the Uziemienia value of
            // enumFiltryPunktowPomirowych.
            filtrPunktowPomiarowych = EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe.enumFiltryPunktowPomirowych.Uziemienia;
        }
        /// <summary>
        /// Chains to the parameterless constructor so InitializeComponent and the control wiring
        /// run first; protocolTable is then created before PreperateControls, initialiseControl and
        /// ReloadLang, which come after it in this order.
        /// </summary>
        public tableR10Form(long TREk_1_ID) :this ()
        {
            protocolTable = new DastawcyDanych.Protocol.Table.ProtocolTableR10(TREk_1_ID);
            
            PreperateControls();
            _TREk_1_ID = TREk_1_ID;
            initialiseControl();
            ReloadLang();
            // Sets the button state once, before the row events are hooked, so rows loaded during
            // initialiseControl are counted here rather than through the handlers.
            Button_Maps.Enabled = RowCount != 0;
            // Both grid events route to one handler, so every later add or remove (including the
            // Rows.Add and Rows.Insert calls in the import methods) re-evaluates the map button.
            dataGridView.RowsAdded += (s,a)=> OnRowNumberChanged();
            dataGridView.RowsRemoved += (s,a)=> OnRowNumberChanged();
        }

        /// <summary>
        /// Enables the map button whenever RowCount is non-zero; for example, removing the last
        /// remaining row leaves RowCount at 0 and disables it.
        /// </summary>
        private void OnRowNumberChanged()
        {
            Button_Maps.Enabled = RowCount != 0;
        }

        /// <summary>
        /// Created with the form and filled once by PreperateControls; it becomes the container for
        /// all three controls in the top panel.
        /// </summary>
        FlowLayoutPanel _flowLayoutPanel = new FlowLayoutPanel();
        /// <summary>
        /// Moves the conditions control, the date control and the map button into the flow panel
        /// and places that panel inside PanelGorny, replacing the coordinates the designer gave
        /// them with flow layout.
        /// </summary>
        private void PreperateControls()
        {
            #region przygotowanie kontrolki z kontrolkami dolnymi
            _flowLayoutPanel.AutoSize = true;
            _flowLayoutPanel.Height = 100;
            _flowLayoutPanel.Controls.Add(tableR10WarunkiOgolne);
            // The flow break after the conditions control makes the date control and the map
            // button start a new line below it.
            _flowLayoutPanel.SetFlowBreak(tableR10WarunkiOgolne, true);
            _flowLayoutPanel.Controls.Add(tableNextTextDateControl1);
            
            // The chained assignment gives both controls the same Bottom dock value.
            Button_Maps.Dock = tableNextTextDateControl1.Dock = DockStyle.Bottom;

            _flowLayoutPanel.Controls.Add(Button_Maps);
            // Fill makes the flow panel take all the space of the top panel's inner panel it is
            // added to below.
            _flowLayoutPanel.Dock = DockStyle.Fill;

            PanelGorny.Panel.Controls.Add(_flowLayoutPanel);
            #endregion
        }

        /// <summary>
        /// Appends meter points to the end of the table: one default row per point is generated,
        /// each is filled as a title row or from the column mapping, rows that received no mapped
        /// value are dropped, and the rest are written with one undo entry and shown as new grid
        /// rows.
        /// </summary>
        protected override void DodajPomiarZMiernika(Reader5.EventArgDaneZmiernika dane)
        {
            
            // ESONEL readings are converted to the other meter layout for this protocol type
            // before the mapping lookup, so the rest of the method reads one key layout.
            if (dane?.miernik == "ESONEL")
            {
                dane.dane =TransformEsonelToOldFormat(dane.dane,protocolTable.TypProtokolu);//transform Esonel
            }
            // grupy importu
            var powiazaniaKolumn = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");
            // With no mapping for this protocol type and meter, or with no points, the method does
            // nothing: no cursor change, no rows, no undo entry; a null mapping makes the
            // comparison false.
            if (powiazaniaKolumn?.Count > 0 && dane.dane.Count > 0)
            {
                // Paired with ResumeLayout and the cursor reset at the end of this block.
                dataGridView.SuspendLayout(); //wylaczamy grafike
                this.Cursor = Cursors.WaitCursor;
                // The undo text counts every point received, including ones dropped later; with 7
                // points the "%1%" placeholder in the localized text becomes "7".
                String undoText = Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString());
                // The generated rows already carry defaults and the general conditions; mapped
                // values below replace the defaults column by column.
                List<Dictionary<string, object>> newRows = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count, GetWarunkiOgolne());
                StringBuilder SB_startInfo;
               
                    // The loop runs from the last row to the first so that RemoveAt(e) on a row
                    // with no imported values does not shift the indices of rows still to be
                    // visited; newRows and dane.dane share indices only because newRows was
                    // generated with dane.dane.Count rows.
                    for (int e = newRows.Count - 1; e > -1; e--) //notuj dane.dane to punkty pomiarowe z miernika
                    {
                        // Becomes true once any mapped column received a non-empty value; if it
                        // stays false the row is removed at the end of this iteration.
                        bool paramDodany = false;
                        // A point carrying the EvvoZa_TitleRow key becomes a section title and
                        // takes its title from EvvoZa_Text instead of using the column mapping.
                        if (dane.dane[e].ContainsKey("EvvoZa_TitleRow"))
                        {
                            // tvSet refers to the same dictionary as newRows[e], so the changes
                            // below act on the generated row itself, keeping its other default
                            // values.
                            var tvSet = newRows[e];
                            // The row type is set to titulRow whether or not the generated row
                            // already held a row type, stored as long.
                            if (tvSet.ContainsKey("TAB_RowTyp"))
                            {
                                tvSet["TAB_RowTyp"] = (long)DastawcyDanych.Protocol.Table.ProtocolTable.RowTyp.titulRow;
                            }
                            else
                            {
                                tvSet.Add("TAB_RowTyp", (long)DastawcyDanych.Protocol.Table.ProtocolTable.RowTyp.titulRow);
                            }
                            tvSet[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index] = newRows[e][protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index];
                            // Dictionary.Add throws on an existing key, so this requires that the
                            // generated row has no title text column yet.
                            tvSet.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[e]["EvvoZa_Text"]);
                            newRows[e] = tvSet;
                            //reset licznika
                            for (int i = e + 1; i < newRows.Count; i++)
                            {
                                // A title row takes no running number, so every row after it that
                                // is still in the list is renumbered one lower; those rows were
                                // already processed because the loop runs backwards. If the rows
                                // after it held numbers 4 and 5, they become 3 and 4. The cast
                                // requires ColumnNo to hold a boxed long.
                                if (newRows[i].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnNo))
                                {
                                    newRows[i][protocolTable.SpecyficzneKolumny.ColumnNo] = (long)newRows[i][protocolTable.SpecyficzneKolumny.ColumnNo] - 1;
                                }
                            }
                        }
                        else
                        {
                            // Each powiazaniaKolumn entry maps a table column (Key) to one or more meter
                            // fields (Value, split on ';'); for TAB_Symbol all present fields are
                            // joined with "; ", for any other column the last present field wins.
                            foreach (KeyValuePair<String, String> keyValue in powiazaniaKolumn)
                            {
                                String keyValue2;
                                 keyValue2 = null;
                                    // A mapping value can name several meter fields; "U;I" gives
                                    // two keys to look up in the point.
                                    var kluczeMiernika = keyValue.Value.Split(';');
                                    for (int y = 0; y < kluczeMiernika.Length; y++)
                                    {
                                        // Fields missing from the point are skipped; if none is
                                        // present keyValue2 stays null and this column keeps its
                                        // default value.
                                        if (dane.dane[e].ContainsKey(kluczeMiernika[y]))
                                        {
                                            // With fields "A" and "B" both present, TAB_Symbol
                                            // gets "A; B", while any other column ends with "B".
                                            if (keyValue.Key == "TAB_Symbol")
                                            {
                                                if (keyValue2 == null)
                                                    keyValue2 = dane.dane[e][kluczeMiernika[y]];
                                                else
                                                    keyValue2 = keyValue2 + "; " + dane.dane[e][kluczeMiernika[y]];
                                            }
                                            else
                                                keyValue2 = dane.dane[e][kluczeMiernika[y]];
                                        }
                                    }
                                // Empty text is treated like a missing field: the default value
                                // stays and the column does not count towards paramDodany.
                                if (!String.IsNullOrEmpty(keyValue2))
                                {
                                    //wyliczamy skroty//parsujemy do jednostek systemowych
                                    //odszukujemy bezpiecznik z katalogu o podanym przetezeniu

                                    //przypisujemy bezpieczniki do pomiarow jest w funkcji UaktualnijDaneWiers//
                                    if (newRows[e].ContainsKey(keyValue.Key))
                                    {
                                        // The default generated for this column is removed first
                                        // so the Add calls below replace it instead of throwing on
                                        // a duplicate key.
                                        newRows[e].Remove(keyValue.Key);
                                    }

                                    // When the whole text parses, the column stores the decimal in
                                    // the default unit rather than the text, and this value takes
                                    // no part in fuse registration.
                                    if (BraroraUnit.ParseToDefaultUnit(keyValue2, out decimal wartoscLiczbowa))
                                    {
                                        if (keyValue2.StartsWith(">"))
                                            keyValue2 = ">" + wartoscLiczbowa.ToString();
                                        else if (keyValue2.StartsWith("<"))
                                            keyValue2 = "<" + wartoscLiczbowa.ToString();
                                        newRows[e].Add(keyValue.Key, wartoscLiczbowa);
                                    }
                                    else
                                    {
                                        // Text that does not parse as a whole is stored as a
                                        // trimmed string; a leading '>' or '<' is kept and the
                                        // rest normalized when it parses, so ">5" becomes ">" plus
                                        // the parsed decimal written with the current culture.
                                        keyValue2 = keyValue2.Trim();
                                        if (keyValue2.StartsWith(">"))
                                        {
                                            var wart = keyValue2.Substring(1);
                                            if (BraroraUnit.ParseToDefaultUnit(wart, out decimal parsedDecimal))
                                                keyValue2 = ">" + parsedDecimal.ToString();
                                        }
                                        else if (keyValue2.StartsWith("<"))
                                        {
                                            var wart = keyValue2.Substring(1);
                                            if (BraroraUnit.ParseToDefaultUnit(wart, out decimal parsedDecimal))
                                                keyValue2 = "<" + parsedDecimal.ToString();
                                        }

                                        // The column now holds a string, so readers of this column
                                        // can meet either a decimal or a string for the same key.
                                        newRows[e].Add(keyValue.Key, keyValue2);
                                        //Add z bazy bezpiecznikow któe wyciagam z importu o ile istnieje.
                                        if (protocolTable.grupyFuse.Count > 0)
                                        {
                                            // Only columns that belong to one of the protocol's
                                            // fuse groups take part; GetFuseGroupNumber returns -1
                                            // for the rest.
                                            int numeruGrupy = protocolTable.GetFuseGroupNumber(keyValue.Key);
                                            if (numeruGrupy != -1)
                                            {
                                                var uchwytyGrup = protocolTable.grupyFuse[numeruGrupy].Split(';');
                                                if (keyValue.Key == "TAB_FuseType")
                                                {
                                                    // For the fuse-type column the row gets a localized
                                                    // default fuse name and the Individual setup; Add
                                                    // throws if the row already has either key.
                                                    newRows[e].Add("TAB_FuseName", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                    newRows[e].Add("TAB_FuseSetup", (long)Program.BazaDanychSQLite.FuseSqlConfig.Integration.Individual);
                                                }
                                                // A fuse is added to the database only when none
                                                // with this name and value exists; the row must hold
                                                // TAB_FuseName and TAB_FuseProducer, as the indexer
                                                // throws KeyNotFoundException otherwise.
                                                if (!Program.bazaDanych.Bezpieczniki.checkFuseExist(newRows[e]["TAB_FuseName"].ToString(), newRows[e][keyValue.Key].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy))
                                                    Program.bazaDanych.Bezpieczniki.AddFuseAndCharacteristic(newRows[e]["TAB_FuseName"].ToString(), newRows[e]["TAB_FuseProducer"].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy, newRows[e][keyValue.Key].ToString());
                                            }
                                        }

                                    }
                                    // Set for any non-empty value, whether it was stored as a
                                    // decimal or as text.
                                    paramDodany = true;
                                }
                            }
                            //dodajemy dane pomiarowe
                            SB_startInfo = new StringBuilder(dane.miernik + ":");

                            if (dane.dane[e].ContainsKey("MIE_Bank"))
                                SB_startInfo.Append(dane.dane[e]["MIE_Bank"] + "/");
                            else
                                SB_startInfo.Append("ׯ");
                            if (dane.dane[e].ContainsKey("MIE_Cell"))
                                SB_startInfo.Append(dane.dane[e]["MIE_Cell"]);
                            else
                                SB_startInfo.Append("ע");
                            if (SB_startInfo.Length > 0)
                            {
                                // Added with Add, so the generated row must not already hold the
                                // row-info column; a row removed just below discards it.
                                newRows[e].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, SB_startInfo.ToString());
                            }
                            // Title rows never reach this check, so only measurement rows without
                            // any mapped value are dropped.
                            if (paramDodany == false)
                                newRows.RemoveAt(e);
                        }

                    }

                // If every point was dropped, nothing is written and no undo entry is created.
                if (newRows.Count > 0)
                {
                    // The rows are stored and reloaded in protocolTable before the grid gets the
                    // same number of new empty rows, and that Rows.Add fires RowsAdded, which
                    // enables the map button.
                    protocolTable.AddDataRowToEnd(newRows, undoText);
                    protocolTable.ReLoadRow();
                    dataGridView.Rows.Add(newRows.Count);
                    // Moves the current cell to the new last row while keeping the column; this
                    // reads the current cell's column index, so a current cell must exist.
                    dataGridView.CurrentCell = dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];//ustawiamy element !
                    dataGridView.ClearSelection();
                    // Leaves exactly one selected row, and that selection is what
                    // Button_Maps_Click reads.
                    dataGridView.CurrentRow.Selected = true;
                }
                
                // Restores layout and the normal cursor after the import, whether or not any rows
                // were added.
                dataGridView.ResumeLayout();//wyczyszczenie grafiki
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Inserts meter points before the current grid row, or appends them when the grid is empty
        /// or has no current cell; otherwise it builds and filters rows as DodajPomiarZMiernika
        /// does.
        /// </summary>
        protected override void WstawPomiarZMiernika(Reader5.EventArgDaneZmiernika dane)
        {
            if (dane?.miernik == "ESONEL")
            {
                dane.dane = TransformEsonelToOldFormat(dane.dane, protocolTable.TypProtokolu);//transform Esonel
            }
            // grupy importu
            var powiazaniaKolumn = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");
            if (powiazaniaKolumn?.Count > 0 && dane.dane.Count > 0)
            {
                dataGridView.SuspendLayout(); //wylaczamy grafike
                    this.Cursor = Cursors.WaitCursor;

                List<Dictionary<string, object>> newRows;
                // Generation position follows the grid: with no current cell or no rows the rows
                // are generated for the end, otherwise for the index of the current row.
                if (dataGridView.CurrentCell == null || dataGridView.Rows.Count == 0)
                    newRows = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count ,GetWarunkiOgolne());
                else
                    newRows = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentRow.Index,dane.dane.Count, GetWarunkiOgolne());

                StringBuilder SB_startInfo;
               
                    for (int e = newRows.Count - 1; e > -1; e--) //notuj dane.dane to punkty pomiarowe z miernika
                    {
                        bool paramDodany = false;
                        if (dane.dane[e].ContainsKey("EvvoZa_TitleRow"))
                        {
                            // Unlike the append path, the title row here is a new dictionary from
                            // DictionaryForTitleRowOnEnd, and only the index column is copied from
                            // the generated row, so the generated row's other defaults are
                            // discarded.
                            var tvSet = protocolTable.DictionaryForTitleRowOnEnd(null);
                            tvSet[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index] = newRows[e][protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index];
                            tvSet.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[e]["EvvoZa_Text"]);
                            newRows[e] = tvSet;
                            //reset licznika
                            for (int i = e + 1; i < newRows.Count; i++)
                            {
                                if (newRows[i].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnNo))
                                {
                                    // Same renumbering as in the append path: rows after a title
                                    // row drop one number each.
                                    newRows[i][protocolTable.SpecyficzneKolumny.ColumnNo] = (long)newRows[i][protocolTable.SpecyficzneKolumny.ColumnNo] - 1;
                                }
                            }
                        }
                        
                        else
                        {
                            // Fields are looked up and joined exactly as in DodajPomiarZMiernika.
                            foreach (KeyValuePair<String, String> keyValue in powiazaniaKolumn)
                            {
                                String keyValue2 = null;
                                    var kluczeMiernika = keyValue.Value.Split(';');
                                    for (int y = 0; y < kluczeMiernika.Length; y++)
                                    {
                                        if (dane.dane[e].ContainsKey(kluczeMiernika[y]))
                                        {
                                            if (keyValue.Key == "TAB_Symbol")
                                            {
                                                if (keyValue2 == null)
                                                    keyValue2 = dane.dane[e][kluczeMiernika[y]];
                                                else
                                                    keyValue2 = keyValue2 + "; " + dane.dane[e][kluczeMiernika[y]];
                                            }
                                            else
                                                keyValue2 = dane.dane[e][kluczeMiernika[y]];
                                        }
                                    }
                                
                                if (!String.IsNullOrEmpty(keyValue2))
                                {
                                    //wyliczamy skroty
                                    //parsujemy do jednostek systemowych

                                    //parsujemy do jednostek systemowych
                                    //odszukujemy bezpiecznik z katalogu o podanym przetezeniu
                                    //przypisujemy bezpieczniki do pomiarow jest w funkcji UaktualnijDaneWiers//
                                    if (newRows[e].ContainsKey(keyValue.Key))
                                    {
                                        // The generated default is removed so Add can store the
                                        // imported value.
                                        newRows[e].Remove(keyValue.Key);
                                    }

                                    if (BraroraUnit.ParseToDefaultUnit(keyValue2, out decimal wartoscLiczbowa))
                                    {
                                        // A value that parses is stored as a decimal and skips
                                        // fuse registration.
                                        newRows[e].Add(keyValue.Key, wartoscLiczbowa);
                                    }
                                    else
                                    {
                                        // Non-numeric text keeps a normalized '>' or '<' prefix
                                        // and is stored as a string, as in the append path.
                                        keyValue2 = keyValue2.Trim();
                                        if (keyValue2.StartsWith(">"))
                                        {
                                            var wart = keyValue2.Substring(1);
                                            if (BraroraUnit.ParseToDefaultUnit(wart, out decimal wartoscLiczbowa2))
                                                keyValue2 = ">" + wartoscLiczbowa2.ToString();
                                        }
                                        else if (keyValue2.StartsWith("<"))
                                        {
                                            var wart = keyValue2.Substring(1);
                                            if (BraroraUnit.ParseToDefaultUnit(wart, out decimal wartoscLiczbowa2))
                                                keyValue2 = "<" + wartoscLiczbowa2.ToString();
                                        }

                                        newRows[e].Add(keyValue.Key, keyValue2);
                                        //Add z bazy bezpiecznikow któe wyciagam z importu o ile istnieje.
                                        if (protocolTable.grupyFuse.Count > 0)
                                        {
                                            int numeruGrupy = protocolTable.GetFuseGroupNumber(keyValue.Key);
                                            if (numeruGrupy != -1)
                                            {
                                                var uchwytyGrup = protocolTable.grupyFuse[numeruGrupy].Split(';');
                                                if (keyValue.Key == "TAB_FuseType")
                                                {
                                                    // Same fuse columns as the append path: TAB_FuseType
                                                    // triggers the default name and Individual setup,
                                                    // which must not already be in the row.
                                                    newRows[e].Add("TAB_FuseName", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                    newRows[e].Add("TAB_FuseSetup", (long)Program.BazaDanychSQLite.FuseSqlConfig.Integration.Individual);
                                                }
                                                // Requires TAB_FuseName and TAB_FuseProducer in the
                                                // row; the fuse is added only if no fuse with this
                                                // name and value exists yet.
                                                if (!Program.bazaDanych.Bezpieczniki.checkFuseExist(newRows[e]["TAB_FuseName"].ToString(), newRows[e][keyValue.Key].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy))
                                                    Program.bazaDanych.Bezpieczniki.AddFuseAndCharacteristic(newRows[e]["TAB_FuseName"].ToString(), newRows[e]["TAB_FuseProducer"].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy, newRows[e][keyValue.Key].ToString());
                                            }
                                        }
                                    }

                                    // Any non-empty mapped value keeps the row.
                                    paramDodany = true;
                                }
                            }
                            //dodajemy dane pomiarowe
                            SB_startInfo = new StringBuilder(dane.miernik + ":");

                            if (dane.dane[e].ContainsKey("MIE_Bank"))
                                SB_startInfo.Append(dane.dane[e]["MIE_Bank"] + "/");
                            else
                                SB_startInfo.Append("ׯ");
                            if (dane.dane[e].ContainsKey("MIE_Cell"))
                                SB_startInfo.Append(dane.dane[e]["MIE_Cell"]);
                            else
                                SB_startInfo.Append("ע");
                            if (SB_startInfo.Length > 0)
                            {
                                newRows[e].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, SB_startInfo.ToString());
                            }
                            // Measurement points without any mapped value are removed, which can
                            // leave fewer rows to insert than points received.
                            if (paramDodany == false)
                                newRows.RemoveAt(e);
                        }
                    }
                // When all points were dropped the grid and table stay unchanged.
                if (newRows.Count > 0)
                {
                    // After inserting N rows before the current one, the current row index moves
                    // down by N, so subtracting newRows.Count points back at the first inserted
                    // row; with the cursor on row 5 and 3 rows inserted, the current index becomes
                    // 8 and the cell goes to row 5.
                    protocolTable.InsertDataRow(null, newRows, Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%",dane.dane.Count.ToString()));
                    // The reloaded table already holds the new rows before the grid is given
                    // matching empty rows below.
                    protocolTable.ReLoadRow();
                    // An empty grid has no current row to insert before, so rows are appended and
                    // the first displayed cell becomes current.
                    if (dataGridView.Rows.Count == 0)
                    {
                        dataGridView.Rows.Add(newRows.Count);
                        dataGridView.CurrentCell = dataGridView.FirstDisplayedCell;//ustawiamy element !
                    }
                    else
                    {
                        // Inserting at the current row's index pushes that row down by
                        // newRows.Count, which the next line corrects for.
                        dataGridView.Rows.Insert(dataGridView.CurrentRow.Index, newRows.Count);
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index - newRows.Count].Cells[dataGridView.CurrentCell.ColumnIndex];//ustawiamy element !
                    }
                    dataGridView.ClearSelection();
                    // The selection is reduced to the new current row, the first inserted one when
                    // rows were inserted before an existing row.
                    dataGridView.CurrentRow.Selected = true;
                }
               
                dataGridView.ResumeLayout();//wyczyszczenie grafiki
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Writes meter points over grid rows from the current row downwards; points that do not
        /// fit before the end of the grid are appended as new rows. Any exception is caught and
        /// logged with its message.
        /// </summary>
        protected override void NadpiszPomiarClick(Reader5.EventArgDaneZmiernika dane)
        {
            try
            {
                // ESONEL readings are converted first, as in the other two import paths.
                if (dane?.miernik == "ESONEL")
                {
                    dane.dane = TransformEsonelToOldFormat(dane.dane, protocolTable.TypProtokolu);//transform Esonel
                }
                // grupy importu
                var powiazaniaKolumn = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");
                // Nothing happens without a mapping or without points.
                if (powiazaniaKolumn?.Count > 0 && dane.dane.Count > 0)
                {
                    dataGridView.SuspendLayout(); //wylaczamy grafike
                    this.Cursor = Cursors.WaitCursor;

                    //sprawdzam czy nie bedziemy dopisywac do konićca
                    var count = dane.dane.Count;
                    // Number of points that do not fit over existing rows and must be appended; 0
                    // when all fit.
                    int liczbaKoniecznych = 0;
                    // Splits the points between overwriting and appending: with 10 rows, current
                    // row 7 and 5 points, only 10 - 7 = 3 rows fit, so count becomes 3 and
                    // liczbaKoniecznych becomes 2.
                    if (dataGridView.Rows.Count - dataGridView.CurrentCell.RowIndex < count)
                    {
                        count = dataGridView.Rows.Count - dataGridView.CurrentCell.RowIndex;
                        liczbaKoniecznych = dane.dane.Count - count;
                    }

                    // transformData holds the rows to overwrite and transformDataToEnd the rows to append; a point
                    // with index e goes to transformData[e] when e < transformData.Count, otherwise to
                    // transformDataToEnd[e - transformData.Count].
                    List<Dictionary<string, object>> transformData = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentCell.RowIndex, count, GetWarunkiOgolne());
                    //tabela nowych pomiarów na końcu
                    List<Dictionary<string, object>> transformDataToEnd = null;
                    // The append list stays null when every point fits over existing rows.
                    if (liczbaKoniecznych > 0)
                    {
                        transformDataToEnd = protocolTable.GenerateDefaultDataToNewRowOnEnd(liczbaKoniecznych, GetWarunkiOgolne());
                    }

                    StringBuilder SB_startInfo;
                    // Runs over all points in descending order, so every appended point is handled
                    // before any overwrite row can be removed; this keeps transformData.Count, and
                    // with it the split between the two lists, unchanged while appended points are
                    // indexed.
                    for (int e = dane.dane.Count - 1; e > -1; e--)
                    {

                        // True once any mapped column got a value for this point; decides how the
                        // point's row is handled at the end.
                        bool paramDodany = false;
                        foreach (KeyValuePair<String, String> keyValue in powiazaniaKolumn)
                        {
                            String keyValue2 = null;
                                var kluczeMiernika = keyValue.Value.Split(';');
                                for (int y = 0; y < kluczeMiernika.Length; y++)
                                {
                                    // Fields are looked up and joined per column exactly as in the
                                    // other import paths.
                                    if (dane.dane[e].ContainsKey(kluczeMiernika[y]))
                                    {
                                        if (keyValue.Key == "TAB_Symbol")
                                        {
                                            if (keyValue2 == null)
                                                keyValue2 = dane.dane[e][kluczeMiernika[y]];
                                            else
                                                keyValue2 = keyValue2 + "; " + dane.dane[e][kluczeMiernika[y]];
                                        }
                                        else
                                            keyValue2 = dane.dane[e][kluczeMiernika[y]];
                                    }
                                }
                           
                                if (!String.IsNullOrEmpty(keyValue2))
                            {
                                //wyliczamy skroty
                                //parsujemy do jednostek systemowych
                                //odszukujemy bezpiecznik z katalogu o podanym przetezeniu
                                //przypisujemy bezpieczniki do pomiarow jest w funkcji UaktualnijDaneWiers//
                                if (e >= transformData.Count)//dopisujemy na końcu
                                {
                                    // The generated default for this column is removed so Add can
                                    // store the imported value.
                                    if (transformDataToEnd[e - transformData.Count].ContainsKey(keyValue.Key))
                                    {
                                        transformDataToEnd[e - transformData.Count].Remove(keyValue.Key);
                                    }
                                    // A value that parses is stored as a decimal in the default
                                    // unit and skips fuse handling.
                                    if (BraroraUnit.ParseToDefaultUnit(keyValue2, out decimal wartoscLiczbowa))
                                    {
                                        transformDataToEnd[e - transformData.Count].Add(keyValue.Key, wartoscLiczbowa);
                                    }
                                    else
                                    {
                                        keyValue2 = keyValue2.Trim();
                                        if (keyValue2.StartsWith(">"))
                                        {
                                            var wart = keyValue2.Substring(1);
                                            if (BraroraUnit.ParseToDefaultUnit(wart, out decimal wartoscLiczbowa2))
                                                keyValue2 = ">" + wartoscLiczbowa2.ToString();
                                        }
                                        else if (keyValue2.StartsWith("<"))
                                        {
                                            var wart = keyValue2.Substring(1);
                                            if (BraroraUnit.ParseToDefaultUnit(wart, out decimal wartoscLiczbowa2))
                                                keyValue2 = "<" + wartoscLiczbowa2.ToString();
                                        }

                                        transformDataToEnd[e - transformData.Count].Add(keyValue.Key, keyValue2);
                                        //Add z bazy bezpiecznikow któe wyciagam z importu o ile istnieje.
                                        if (protocolTable.grupyFuse.Count > 0)
                                        {
                                            int numeruGrupy = protocolTable.GetFuseGroupNumber(keyValue.Key);
                                            if (numeruGrupy != -1)
                                            {
                                                var uchwytyGrup = protocolTable.grupyFuse[numeruGrupy].Split(';');
                                                // This path uses TAB_FuseCharacteristic as the
                                                // trigger and TAB_Fuse as the fuse name column, not
                                                // TAB_FuseType and TAB_FuseName as the other two
                                                // paths do; Add throws if TAB_Fuse is already in the
                                                // row.
                                                if (keyValue.Key == "TAB_FuseCharacteristic")
                                                {
                                                    transformDataToEnd[e - transformData.Count].Add("TAB_Fuse", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                }
                                                // The row must hold TAB_Fuse and TAB_FuseProducer;
                                                // the fuse is added only when no fuse with this name
                                                // and value exists.
                                                if (!Program.bazaDanych.Bezpieczniki.checkFuseExist(transformDataToEnd[e - transformData.Count]["TAB_Fuse"].ToString(), transformDataToEnd[e - transformData.Count][keyValue.Key].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy))
                                                {
                                                    // Reads the stored column value as text to pass as
                                                    // the fuse value.
                                                    var keyValue3 = transformDataToEnd[e - transformData.Count][keyValue.Key].ToString();
                                                    Program.bazaDanych.Bezpieczniki.AddFuseAndCharacteristic(transformDataToEnd[e - transformData.Count]["TAB_Fuse"].ToString(), transformDataToEnd[e - transformData.Count]["TAB_FuseProducer"].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy, keyValue3);
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (transformData[e].ContainsKey(keyValue.Key))
                                    {
                                        transformData[e].Remove(keyValue.Key);
                                    }

                                    // Overwrite rows use the same conversion rules as appended
                                    // ones.
                                    if (BraroraUnit.ParseToDefaultUnit(keyValue2, out decimal wartoscLiczbowa))
                                    {
                                        transformData[e].Add(keyValue.Key, wartoscLiczbowa);
                                    }
                                    else
                                    {
                                        keyValue2 = keyValue2.Trim();
                                        if (keyValue2.StartsWith(">"))
                                        {
                                            var wart = keyValue2.Substring(1);
                                            if (BraroraUnit.ParseToDefaultUnit(wart, out decimal wartoscLiczbowa2))
                                                keyValue2 = ">" + wartoscLiczbowa2.ToString();
                                        }
                                        else if (keyValue2.StartsWith("<"))
                                        {
                                            var wart = keyValue2.Substring(1);
                                            if (BraroraUnit.ParseToDefaultUnit(wart, out decimal wartoscLiczbowa2))
                                                keyValue2 = "<" + wartoscLiczbowa2.ToString();
                                        }

                                        transformData[e].Add(keyValue.Key, keyValue2);
                                        //Add z bazy bezpiecznikow któe wyciagam z importu o ile istnieje.
                                        if (protocolTable.grupyFuse.Count > 0)
                                        {
                                            int numeruGrupy = protocolTable.GetFuseGroupNumber(keyValue.Key);
                                            if (numeruGrupy != -1)
                                            {
                                                // Same fuse handling as for appended rows, with
                                                // TAB_FuseCharacteristic adding the default name
                                                // under TAB_Fuse.
                                                var uchwytyGrup = protocolTable.grupyFuse[numeruGrupy].Split(';'); if (keyValue.Key == "TAB_FuseCharacteristic")
                                                {
                                                    transformData[e].Add("TAB_Fuse", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                }
                                                // Needs TAB_Fuse and TAB_FuseProducer in the
                                                // overwrite row; a fuse is added only when none with
                                                // this name and value exists.
                                                if (!Program.bazaDanych.Bezpieczniki.checkFuseExist(transformData[e]["TAB_Fuse"].ToString(), transformData[e][keyValue.Key].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy))
                                                    Program.bazaDanych.Bezpieczniki.AddFuseAndCharacteristic(transformData[e]["TAB_Fuse"].ToString(), transformData[e]["TAB_FuseProducer"].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy, transformData[e][keyValue.Key].ToString());
                                            }
                                        }
                                    }
                                }
                                // Counts for both lists alike.
                                paramDodany = true;
                            }
                        }
                        //dodajemy dane pomiarowe
                        SB_startInfo = new StringBuilder(dane.miernik + ":");

                        if (dane.dane[e].ContainsKey("MIE_Bank"))
                            SB_startInfo.Append(dane.dane[e]["MIE_Bank"] + "/");
                        else
                            SB_startInfo.Append("ׯ");
                        if (dane.dane[e].ContainsKey("MIE_Cell"))
                            SB_startInfo.Append(dane.dane[e]["MIE_Cell"]);
                        else
                            SB_startInfo.Append("ע");
                        if (SB_startInfo.Length > 0)
                        {
                            (e >= transformData.Count ? transformDataToEnd[e - transformData.Count] : transformData[e]).Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, SB_startInfo.ToString());
                        }
                        // For example, with 3 overwrite rows, an unmapped point 2 shrinks
                        // transformData to 2; an unmapped point 1 with point 2 kept is reduced to
                        // its row type; an unmapped appended point is removed from the append
                        // list.
                        if (paramDodany == false)
                        {
                            // A point before other rows to overwrite keeps only its row type, so
                            // its row is left as it was and the later points keep their rows.
                            if (e >= transformData.Count)
                                transformDataToEnd.RemoveAt(e - transformData.Count);
                            else if (e == transformData.Count - 1)
                                transformData.RemoveAt(e);
                            else
                                transformData[e] = new Dictionary<string, object> { { protocolTable.SpecyficzneKolumny.ColumnNameRowTyp, transformData[e][protocolTable.SpecyficzneKolumny.ColumnNameRowTyp] } };
                        }
                    }


                    // Writes only when at least one list still has rows; an empty append list
                    // counts as nothing to write.
                    if (transformData.Count > 0 || transformDataToEnd?.Count > 0)
                    {
                        var listaOmijanychKolumn = new List<string>();
                        // The row-info column is the only entry in listaOmijanychKolumn passed to
                        // UpdateDataRow.
                        listaOmijanychKolumn.Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo);//ptywanie danych z miernika
                        // The undo text counts every point received, including ones dropped above.
                        string undoText = Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString());
                        // Overwrites rows starting at the current row index; the undo text goes
                        // either here or to the append call when no overwrite rows remain.
                        protocolTable.UpdateDataRow(dataGridView.CurrentRow.Index, transformData, false, listaOmijanychKolumn ,undoText);
                        if (transformDataToEnd != null)
                            protocolTable.AddDataRowToEnd(transformDataToEnd, transformData.Count > 0 ? null : undoText);

                        // ReLoadRow returns the table's row count; the grid only grows to match,
                        // so with 10 grid rows and 12 table rows it gets 2 new ones.
                        int noweWierszeOdHidenInternalData = protocolTable.ReLoadRow();
                        if (noweWierszeOdHidenInternalData > dataGridView.Rows.Count)
                        {
                            dataGridView.Rows.Add(noweWierszeOdHidenInternalData - dataGridView.Rows.Count);
                        }
                        // Moves to the row of the last point when it exists: with 12 rows, current
                        // row 7 and 5 points, row 11 becomes current; otherwise the current row
                        // stays.
                        if (dataGridView.CurrentRow.Index + dane.dane.Count - 1 < dataGridView.Rows.Count)
                            dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index + dane.dane.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                        else
                            dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[dataGridView.CurrentCell.ColumnIndex];

                        dataGridView.ClearSelection();
                        // Leaves one selected row, which is what the map button reads.
                        dataGridView.CurrentRow.Selected = true;
                        // Forces a repaint, which is the only grid update for rows written over in
                        // place rather than added.
                        dataGridView.Refresh();
                    }


                    // Restores layout and cursor on normal completion of the import.
                    dataGridView.ResumeLayout();//wyczyszczenie grafiki
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception cx) { Logger.WriteError("ParentTableForm.NadpiszPomiarClick:"+cx.Message, true); }
        }
        
        /// <summary>
        /// Builds one marker per selected row, named from TAB_1 and taking its location text from
        /// TAB_Symbol; a null cell value gives an empty string.
        /// </summary>
        private void Button_Maps_Click(object sender, EventArgs e)
        {
            // The wait cursor covers collecting rows and creating the map window, and stays until
            // the dialog closes.
            this.Cursor = Cursors.WaitCursor;

            // Markers are collected in grid order from top to bottom.
            List<GPS> gpsList = new List<GPS>();
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                // Only selected rows give markers; after any import only the current row is
                // selected.
                if (dataGridView.Rows[i].Selected)
                {
                    GPS gps = new GPS();
                    gps.MarkerName = Convert.ToString(dataGridView["TAB_1", i].Value);
                    // TAB_Symbol can hold several meter fields joined with "; " by the import
                    // paths, and that whole text is passed as the location.
                    gps.DataGPS = Convert.ToString(this.dataGridView["TAB_Symbol", i].Value);
                    gpsList.Add(gps);
                }
            }

            //tworzę okno
            var frmMaps = new frmMaps(gpsList, _TREk_1_ID);

            //Wyświetlam tylko gdy jest wszystko poprawnie
            if (!frmMaps.LoadMapsError)
                frmMaps.ShowDialog();
            

            // ShowDialog blocks until the map window closes, so the cursor is reset only after
            // that, or right away when the window reported a load error.
            this.Cursor = Cursors.Default;
        }
    }
}
