/*
 * Handles the table editor's bulk edits: pasting clipboard data, duplicating selected rows,
 * auto-filling cells from a dialog's settings, renumbering symbols and editing row warnings, plus
 * zoom and search debouncing. Each edit changes the data through protocolTable and then adjusts
 * only the grid's row count and current cell, with ReLoadRow called after table inserts and before
 * the grid grows. Most edit methods pass a localized undo label to their first protocolTable write
 * and null to every later write of the same command. The opuzniacz timer is shared by the zoom
 * refresh and EditStartZOpuznieniem, so it is stopped and both handlers are detached through
 * odepnijWszystkoZOpuzniacza before each reuse.
 */
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;
using EvvoZa.Pomocnicze;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    internal partial class parentTableForm : childUserControl
    {
        /// <summary>
        /// Writes parsed clipboard text (one inner array per line, one string per cell) into the
        /// table, starting at the current cell. With pastAsNewRow, pastOnEnd or no current cell,
        /// every line becomes a new row built from the table's default data. Otherwise existing
        /// rows are updated from the current one down, and once the lines run past the last row the
        /// rest are appended. Any exception is logged and ends the paste, and writes already made
        /// stay in place.
        /// </summary>
        private void PastFromText(string[][] dane, bool pastAsNewRow, bool pastOnEnd, bool pastIfEmpty)
        {
            try
            {
                // Only the first protocolTable write receives this label; it is set to null right
                // after that write.
                string undoText = Program.interfaceLang.ReadString("Undo", "PastFromClipboard", "PastFromClipboard");
                // Insert mode. The operators are the non-short-circuit |, so CurrentCell is
                // compared with null even when a flag is already true.
                if (pastAsNewRow | pastOnEnd | dataGridView.CurrentCell == null) //jeden ALT+V
                {
                    // An empty grid or a missing current cell leaves no row to insert before, so
                    // the lines are appended at the end.
                    if ((dataGridView.Rows.Count == 0) || (dataGridView.CurrentCell == null))
                    {
                        pastAsNewRow = true;
                        pastOnEnd = true;
                    }
                    // One default dictionary per pasted line, prefilled by protocolTable for the
                    // insert position; pasted values replace its entries column by column.
                    List<Dictionary<string, object>> noweParaDane;
                    if (pastOnEnd == true)
                        noweParaDane = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.Length, GetWarunkiOgolne());
                    else
                        noweParaDane = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentCell.RowIndex, dane.Length, GetWarunkiOgolne());

                    //dostosuj dane do kolumny
                    for (int addRow = 0; addRow < noweParaDane.Count; addRow++)
                    {
                        // Each pasted line starts again at the current cell's column. Without a
                        // current cell, the loop below moves it to the first visible, editable
                        // column.
                        int kol = dataGridView.CurrentCell != null ? dataGridView.CurrentCell.ColumnIndex : 0;
                        if (dataGridView.CurrentCell == null)
                            while ((kol < dataGridView.Columns.Count) && ((dataGridView.Columns[kol].Visible == false) | (((ColumnSetup)dataGridView.Columns[kol].Tag).canEdit == false)))
                                kol++;
                        // Maps the line's cells left to right onto successive visible, editable
                        // columns; hidden and read-only columns are skipped and do not consume a
                        // value. Cells beyond the last such column are dropped by the break.
                        for (int wartosc = 0; wartosc < dane[addRow].Length; wartosc++)
                        {
                            // Removing first lets the pasted value replace a default supplied by
                            // protocolTable, because Add rejects a duplicate key.
                            if (noweParaDane[addRow].ContainsKey(dataGridView.Columns[kol].DataPropertyName))
                                noweParaDane[addRow].Remove(dataGridView.Columns[kol].DataPropertyName);
                            ColumnSetup cl = (ColumnSetup)dataGridView.Columns[kol].Tag;
                            //konwersja jednostki lub usunięcie jednostki
                            if ((cl.typ == ColumnSetup.EnumTypKolumny.Value) | (cl.typ == ColumnSetup.EnumTypKolumny.OnlyValue))
                            {
                                EnumUnit u;
                                EnumPrefix p;
                                decimal d;
                                // Text with a unit is rescaled from its parsed prefix to
                                // EnumPrefix.NaN, and a bare number is taken to be in the column's
                                // own prefix. Text that parses as neither is stored unchanged. The
                                // converted string overwrites the caller's array element.
                                if (BraroraUnit.TryParse(dane[addRow][wartosc], out d, out u, out p))
                                {   //tekst ma jednostkę
                                    dane[addRow][wartosc] = BraroraUnit.ConvertFromTo(d, p, EnumPrefix.NaN).ToString();
                                }
                                else
                                if (decimal.TryParse(dane[addRow][wartosc], out d))
                                {   //tekst nie ma jednostki
                                    dane[addRow][wartosc] = BraroraUnit.ConvertFromTo(d, cl.prefix, EnumPrefix.NaN).ToString();
                                }
                            }
                            noweParaDane[addRow].Add(dataGridView.Columns[kol].DataPropertyName, dane[addRow][wartosc]);
                            kol++;
                            // Skips hidden or non-editable columns. Each column is read through
                            // its Tag as ColumnSetup, so every column must carry one or the cast
                            // throws.
                            while ((kol < dataGridView.Columns.Count) && ((dataGridView.Columns[kol].Visible == false) | (((ColumnSetup)dataGridView.Columns[kol].Tag).canEdit == false)))
                                kol++;
                            if (kol >= dataGridView.Columns.Count)
                                break;
                        }
                    }

                    //wstaw nowy wpis do bazy
                    if (pastOnEnd == true)
                        protocolTable.AddDataRowToEnd(noweParaDane, undoText);
                    else
                        protocolTable.InsertDataRow(null, noweParaDane, undoText);
                    // Reloads protocolTable's row list after the insert, before the grid is given
                    // the new rows.
                    protocolTable.ReLoadRow();
                    undoText = null;
                    //dodaj wierszw do widoku danych
                    if (dataGridView.CurrentRow != null)
                    {
                        // Only the grid's row count changes here; no cell values are set. The
                        // current cell then moves one row down, and the selection is reset to that
                        // row or that cell depending on the selection mode. With no current row,
                        // the rows are appended instead.
                        dataGridView.Rows.Insert(dataGridView.CurrentRow.Index + 1, dane.Length);
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index + 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                        bool cc = dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect;
                        dataGridView.ClearSelection();
                        if (cc)
                            dataGridView.CurrentRow.Selected = true;
                        else
                            dataGridView.CurrentCell.Selected = true;
                    }
                    else
                        dataGridView.Rows.Add(dane.Length);
                }
                else
                {
                    // Overwrite mode: lines go into consecutive rows, starting at the current row.
                    int numerWiersza = dataGridView.CurrentCell.RowIndex;
                    // The paste is refused when the current row is a title row; rows reached later
                    // in the loop are not checked here.
                    if (protocolTable.GetRowType(numerWiersza) == ProtocolTableBase.rowType.TitleRow)
                    {
                        MyKryptonMessageBox.Show(this.FindForm(), Program.interfaceLang.ReadString("parentTableForm", "cantPastInTitleRow", "cantPastInTitleRow"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    for (int addRow = 0; addRow < dane.Length; addRow++)
                    {
                        // For updates this stays empty, so only pasted columns change. Once rows
                        // have run out, it is replaced by one default end-row dictionary.
                        Dictionary<string, object> noweParaDane = new Dictionary<string, object>();
                        // wygeneruj wzorcowe dane hostosowane do danego projektu wejsciowego jeżeli ALT+V na ostatnim wierszu
                        if (pastAsNewRow && pastOnEnd)
                            noweParaDane = protocolTable.GenerateDefaultDataToNewRowOnEnd(1, GetWarunkiOgolne())[0];
                        //dostosuj dane pobrane  tablicy schowka do wstawienia do kolumny przez osclOnee
                        int kol = dataGridView.CurrentCell.ColumnIndex;
                        // Uses the same column walk as insert mode. A start column that is not
                        // editable stores nothing but still consumes the line's first cell.
                        for (int wartosc = 0; wartosc < dane[addRow].Length; wartosc++)
                        {
                            ColumnSetup coll = (ColumnSetup)dataGridView.Columns[kol].Tag;
                            if (coll.canEdit)
                            {
                                //obróbka jednostek
                                if ((coll.typ == ColumnSetup.EnumTypKolumny.Value) | (coll.typ == ColumnSetup.EnumTypKolumny.OnlyValue))
                                {
                                    EnumUnit u;
                                    EnumPrefix p;
                                    decimal d;
                                    if (BraroraUnit.TryParse(dane[addRow][wartosc], out d, out u, out p))
                                    {   //tekst ma jednostkę
                                        dane[addRow][wartosc] = BraroraUnit.ConvertFromTo(d, p, EnumPrefix.NaN).ToString();
                                    }
                                    else
                                    if (decimal.TryParse(dane[addRow][wartosc], out d))
                                    {   //tekst nie ma jednostki
                                        dane[addRow][wartosc] = BraroraUnit.ConvertFromTo(d, coll.prefix, EnumPrefix.NaN).ToString();
                                    }
                                }
                                noweParaDane.Add(dataGridView.Columns[kol].DataPropertyName, dane[addRow][wartosc]);
                            }
                            kol++;
                            while ((kol < dataGridView.Columns.Count) && ((dataGridView.Columns[kol].Visible == false) | (((ColumnSetup)dataGridView.Columns[kol].Tag).canEdit == false)))
                                kol++;
                            if (kol >= dataGridView.Columns.Count)
                                break;
                        }

                        //dodaj lub popraw dane wiersza w bazie
                        if (pastOnEnd && pastOnEnd)//nowy wiersz na koniec programu
                        {
                            // pastOnEnd starts false in this branch and turns true once
                            // numerWiersza passes the last table row, so every line after that is
                            // appended.
                            protocolTable.AddDataRowToEnd(noweParaDane, undoText);
                            // ReLoadRow's return is used as the new table row count, and the grid
                            // grows by the difference.
                            int nowaWartoscWierszy = protocolTable.ReLoadRow();
                            if (nowaWartoscWierszy != dataGridView.Rows.Count)
                                dataGridView.Rows.Add(nowaWartoscWierszy - dataGridView.Rows.Count);
                        }
                        else
                        {
                            // Updates an existing row with only the pasted columns; pastIfEmpty is
                            // passed through to UpdateDataRow.
                            protocolTable.UpdateDataRow(numerWiersza, noweParaDane, pastIfEmpty, null, undoText);
                        }
                        numerWiersza++;
                        undoText = null;
                        // Example: 3 lines pasted at row 8 of a 10-row table update rows 8 and 9.
                        // numerWiersza then reaches 10, so the third line is appended as a new end
                        // row.
                        if (numerWiersza >= protocolTable.RowCount)
                        {
                            pastAsNewRow = true;
                            pastOnEnd = true;
                        }
                    }
                    // Afterwards the current cell moves one row down, clamped to the last grid
                    // row.
                    numerWiersza = dataGridView.CurrentRow.Index + 1;
                    if (numerWiersza >= dataGridView.Rows.Count)
                        numerWiersza = dataGridView.Rows.Count - 1;
                    dataGridView.CurrentCell = dataGridView.Rows[numerWiersza].Cells[dataGridView.CurrentCell.ColumnIndex];
                    bool cc = dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect;
                    dataGridView.ClearSelection();
                    if (cc)
                        dataGridView.CurrentRow.Selected = true;
                    else
                        dataGridView.CurrentCell.Selected = true;
                    dataGridView.Refresh();
                }
            }
            catch (Exception e)
            {
                // Errors are logged and not rethrown, so Past still goes on to restore the layout
                // and the cursor.
                Logger.WriteError("PastFromText:\n" + e.Message, true);
            }
        }

        /// <summary>
        /// Pastes from the clipboard according to numberOfAction; only 1, 2 and 3 do anything.
        /// Formats are tried in order: the full-row format, the cell format, then plain Unicode
        /// text. Any other content shows an error message. The flags each action maps to differ
        /// between the full-row format and the other two.
        /// </summary>
        internal void Past(int numberOfAction)
        {
            // The wait cursor and suspended layout cover the whole paste and are restored at the
            // end.
            Cursor = Cursors.WaitCursor;
            dataGridView.SuspendLayout();
            // A missing clipboard object is replaced by an empty DataObject, whose empty format
            // list leads to the unknown-type message.
            IDataObject myDataObject = Clipboard.GetDataObject() ?? new DataObject();
            string[] formats = myDataObject.GetFormats();
            // The user setting mainForm_PastOnlyIfEmpty, read with false as its default, becomes
            // the fill-only-empty flag on every paste path.
            bool pastFillIfEmpty = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.mainForm_PastOnlyIfEmpty, false);
            if (System.Array.IndexOf(formats, "EvvoZa.protocolData.FullRowSelect") > -1)
            {
                ClibboardData rz = (ClibboardData)myDataObject.GetData("EvvoZa.protocolData.FullRowSelect");
                // Data whose stored selection mode does not match its format name is ignored, with
                // no message.
                if (rz.sposobZaznaczenia == DataGridViewSelectionMode.FullRowSelect)
                {
                    // Full-row data: action 1 passes (true, false), action 2 passes (true, true)
                    // and action 3 passes (false, false) to PastFromEvvoZa.
                    switch (numberOfAction)
                    {
                        case 1:
                            PastFromEvvoZa(rz, true, false, pastFillIfEmpty);
                            break;

                        case 2:
                            PastFromEvvoZa(rz, true, true, pastFillIfEmpty);
                            break;

                        case 3:
                            PastFromEvvoZa(rz, false, false, pastFillIfEmpty);
                            break;
                    }
                }
            }
            else
            {
                if (System.Array.IndexOf(formats, "EvvoZa.protocolData.CellSelect") > -1)
                {
                    ClibboardData rz = (ClibboardData)myDataObject.GetData("EvvoZa.protocolData.CellSelect");
                    if (rz.sposobZaznaczenia == DataGridViewSelectionMode.CellSelect)
                    {
                        // Cell data: action 1 passes (false, false), action 2 passes (true, false)
                        // and action 3 passes (true, true). Plain text below uses the same
                        // mapping.
                        if (numberOfAction == 1)
                        {
                            PastFromEvvoZa(rz, false, false, pastFillIfEmpty);
                        }
                        else if (numberOfAction == 2)
                        {
                            PastFromEvvoZa(rz, true, false, pastFillIfEmpty);
                        }
                        else if (numberOfAction == 3)
                        {
                            PastFromEvvoZa(rz, true, true, pastFillIfEmpty);
                        }
                    }
                }
                else if (System.Array.IndexOf(formats, "UnicodeText") > -1)
                {
                    // CRLF becomes CR, doubled quotes collapse to one, and the text is split on CR
                    // with empty lines dropped. Text that uses only LF line breaks therefore stays
                    // a single line.
                    string[] linie = ((string)myDataObject.GetData("UnicodeText")).Replace("\r\n", "\r").Replace("\"\"", "\"").Split(new char[] { '\r' }, StringSplitOptions.RemoveEmptyEntries);
                    string[][] dane = new string[linie.Length][];
                    for (int f = 0; f < linie.Length; f++) //rozdzielenie danych
                    {
                        // Cells are split on tab, and quotes at either end of each cell are
                        // trimmed. Example: "a"<TAB>b, a line break, then 1<TAB>2 gives the rows
                        // {a, b} and {1, 2}.
                        dane[f] = linie[f].Split('\t');
                        for (int ff = 0; ff < dane[f].Length; ff++)
                        {
                            dane[f][ff] = dane[f][ff].Trim(new char[] { '\"' });
                        }
                    }
                    if (numberOfAction == 1)
                    {
                        PastFromText(dane, false, false, pastFillIfEmpty);
                    }
                    else if (numberOfAction == 2)
                    {
                        PastFromText(dane, true, false, pastFillIfEmpty);
                    }
                    else if (numberOfAction == 3)
                    {
                        PastFromText(dane, true, true, pastFillIfEmpty);
                    }
                }
                else
                    MyKryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString("Other", "dataInclipboardIsUnknownType", "dataInclipboardIsUnknownType"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            dataGridView.ResumeLayout();
            Cursor = Cursors.Default;
        }

        /// <param name="ilosc">ilosc powilarzania pomiarów</param>
        internal void DoubleRow(int ilosc, bool addOnEnd, bool addAsNewRow, bool fillOnlyEmpty)
        {
            // Duplicates the selected rows ilosc times. With addAsNewRow or addOnEnd, the copies
            // become new rows after the selection or at the end. Otherwise the selected rows'
            // values are written over the rows that follow the selection, with fillOnlyEmpty
            // passed to UpdateDataRow. The wait cursor is set before the selection check, so the
            // empty-selection return resets it.
            Cursor = Cursors.WaitCursor;
            if (dataGridView.SelectedCells.Count == 0)
            {
                Cursor = Cursors.Default;
                return;
            }
            dataGridView.SuspendLayout();

            var undoText = Program.interfaceLang.ReadString("Undo", "DoubleRow", "DoubleRow");
            // Collects source rows as distinct grid indexes; several selected cells in one row
            // count once.
            var wierszeZ = new List<int>();
            try
            {
                //wyszukanie wierszy do powielenia
                if (dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                {
                    for (int f = 0; f < dataGridView.SelectedRows.Count; f++)
                        wierszeZ.Add(dataGridView.SelectedRows[f].Index);
                }
                else
                {
                    for (int f = 0; f < dataGridView.SelectedCells.Count; f++)
                    {
                        if (wierszeZ.Contains(dataGridView.SelectedCells[f].RowIndex) == false)
                            wierszeZ.Add(dataGridView.SelectedCells[f].RowIndex);
                    }
                }
                // When no row could be taken from the selection, the current row becomes the only
                // source.
                if (wierszeZ.Count == 0)
                {
                    if (dataGridView.CurrentRow != null)
                        wierszeZ.Add(dataGridView.CurrentRow.Index);
                    else
                        return;  //jeżeli bieżącego wiersza też nie ma to kończymy działanie
                }
                // Sorting makes blocks run top to bottom and puts the highest selected index last.
                wierszeZ.Sort();
                // If the last grid row is selected, no row follows it to insert before, so the
                // copies are appended instead.
                if (wierszeZ.Contains(dataGridView.Rows.Count - 1) == true)
                    addOnEnd = true;
                //powielanie danych
                if (addAsNewRow | addOnEnd)
                {
                    // One pass per requested copy. insertEnd restarts after the last selected row
                    // on each pass, so later copies are inserted ahead of earlier ones. Every pass
                    // copies the same source rows, so the result is ilosc identical blocks.
                    for (int f = 1; f <= ilosc; f++)
                    {
                        // idDod indexes wierszeZ at the first source row of the current block;
                        // razem counts the data rows collected for that block.
                        int idDod = 0;
                        int razem = 0;
                        int insertEnd = wierszeZ[wierszeZ.Count - 1] + 1;
                        for (int pozycja = 0; pozycja < wierszeZ.Count; pozycja++)
                        {
                            // Row type from the table: the branches below treat 1 as a data row
                            // and 2 as a title row.
                            long rt = (long)protocolTable.ValueNeed(wierszeZ[pozycja], protocolTable.SpecyficzneKolumny.ColumnNameRowTyp);
                            if (rt == 1)//znajdź wszystkie wierszew które są DataRow a następnie dodaj je kmendami insert lub add
                                razem++;
                            // A block is flushed at each title row and at the last selected row.
                            // Example: selected rows 3, 4, 5 (title) and 6 give a block copying
                            // rows 3 and 4, a copied title from row 5, then a block copying row 6.
                            if ((rt == 2) | (pozycja == wierszeZ.Count - 1))//napotkano wiersz tytułowy
                            {
                                if (razem > 0)
                                {
                                    List<Dictionary<string, object>> noweParaDane;
                                    if (addOnEnd == true)
                                        noweParaDane = protocolTable.GenerateDefaultDataToNewRowOnEnd(razem, new Dictionary<string, object>());
                                    else
                                        noweParaDane = protocolTable.GenerateDefaultDataToNewDataRowBefore(insertEnd, razem);
                                    for (int w = 0; w < razem; w++)
                                    {
                                        // Copies each grid column that the default dictionary does
                                        // not already contain, keyed by DataPropertyName; DBNull
                                        // cells are left out.
                                        for (int kol = 0; kol < dataGridView.Columns.Count; kol++)
                                        {
                                            if (!noweParaDane[w].ContainsKey(dataGridView.Columns[kol].Name))
                                            {
                                                object obiekt = dataGridView.Rows[wierszeZ[idDod + w]].Cells[kol].Value;
                                                if (!(obiekt is DBNull))
                                                    noweParaDane[w].Add(dataGridView.Columns[kol].DataPropertyName, obiekt);
                                            }
                                            //specjalnie dla obwodów do powielania z obwodami
                                            if (noweParaDane[w].ContainsKey("TAB_ObwodTyp"))
                                                noweParaDane[w].Remove("TAB_ObwodTyp");
                                            // TAB_ObwodTyp is replaced on every column pass, so it
                                            // always ends as column 14 of the source row and
                                            // overrides any default.
                                            noweParaDane[w].Add("TAB_ObwodTyp", dataGridView.Rows[wierszeZ[idDod + w]].Cells[14].Value);
                                        }
                                    }
                                    if (addOnEnd)
                                    {
                                        // Data blocks are written with the AsCopy variants; only
                                        // the first write of the whole command gets undoText.
                                        protocolTable.AddDataRowToEndAsCopy(noweParaDane, undoText);
                                        undoText = null;
                                    }
                                    else
                                    {
                                        protocolTable.InsertDataRowAsCopy(null, noweParaDane, undoText);
                                        undoText = null;
                                        // Later blocks and title rows go after the rows just
                                        // inserted.
                                        insertEnd += noweParaDane.Count;
                                    }
                                    protocolTable.ReLoadRow();
                                }
                                // A title row is recreated with only its title text and symbol
                                // copied from the source row.
                                if (rt == 2) //utwórz wiersz tytułowy
                                {
                                    Dictionary<string, object> noweDane;
                                    if (addOnEnd == true)
                                        noweDane = protocolTable.DictionaryForTitleRowOnEnd(null);
                                    else
                                        noweDane = protocolTable.DictionaryForTitleRowOnBefore(insertEnd, null);
                                    noweDane.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dataGridView.Rows[wierszeZ[pozycja]].Cells[protocolTable.SpecyficzneKolumny.ColumnTitleText].Value.ToString());
                                    noweDane.Add(protocolTable.SpecyficzneKolumny.ColumnSymbol, dataGridView.Rows[wierszeZ[pozycja]].Cells[protocolTable.SpecyficzneKolumny.ColumnSymbol].Value.ToString());
                                    protocolTable.InsertDataRow(null, noweDane, undoText);
                                    protocolTable.ReLoadRow();
                                    // Counting the title row in razem makes idDod step past it as
                                    // a source row.
                                    razem++;
                                    undoText = null;
                                    insertEnd++;
                                }
                                idDod += razem;
                                razem = 0;
                            }
                        }
                        // After each pass the grid gains as many rows as were selected, title rows
                        // included, either appended or inserted after the selection.
                        if (addOnEnd)
                            dataGridView.Rows.Add(wierszeZ.Count);
                        else
                            dataGridView.Rows.Insert(wierszeZ[wierszeZ.Count - 1] + 1, wierszeZ.Count);
                    }
                    // When appending, the current cell ends on the last row; otherwise it moves
                    // down by ilosc times the selection size.
                    if (addOnEnd)
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                    else
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentCell.RowIndex + (ilosc * wierszeZ.Count)].Cells[dataGridView.CurrentCell.ColumnIndex];
                }
                else
                {
                    //kopiowanie wartości z pierwszego wiersza do pozostałych 
                    int startIndex = wierszeZ[wierszeZ.Count - 1] + 1;

                    //zebranie danych w dostosowaniu do nowego wiersza
                    List<Dictionary<string, object>> noweDane = new List<Dictionary<string, object>>();
                    // Overwrite mode. The targets start at the row after the last selected one,
                    // and one dictionary is built per selected row.
                    for (int findex = 0; findex < wierszeZ.Count; findex++)
                    {
                        Dictionary<string, object> noweParaDane = new Dictionary<string, object>(dataGridView.Columns.Count);
                        //dla wszytkich kolumn
                        for (int coll = 0; coll < dataGridView.Columns.Count; coll++)
                        {
                            ColumnSetup cl = dataGridView.Columns[coll].Tag as ColumnSetup;
                            // Key, order, rating and tree columns are never copied. Each target row
                            // keeps its own identity and position; the row type goes along, as
                            // UpdateDataRow compares it with the target row's type.
                            if (cl.columnName == protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index) continue;
                            if (cl.columnName == protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID) continue;
                            if (cl.columnName == protocolTable.SpecyficzneKolumny.ColumnNo) continue;
                            if (cl.columnName == protocolTable.SpecyficzneKolumny.ColumnOcena) continue;
                            if (cl.columnName == protocolTable.SpecyficzneKolumny.ColumnTreeID) continue;
                            // Values are read from protocolTable by column name, not from grid
                            // cells; null or whitespace-only values are left out of the
                            // dictionary.
                            object obiekt = protocolTable.ValueNeed(wierszeZ[findex], cl.columnName);
                            if (obiekt == null || String.IsNullOrEmpty(obiekt.ToString().Trim()))
                                continue; //nie dodawaj
                            noweParaDane.Add(cl.columnName, obiekt);
                        }
                        noweDane.Add(noweParaDane);
                    }

                    //dodanie danych
                    // - obsługa ilości wielokrotności wpisywania - zrobienie nowej kopi - wielokrotności list w metodzie UpdateData
                    int ilosc2 = protocolTable.UpdateDataRow(startIndex, noweDane, ilosc * noweDane.Count, fillOnlyEmpty, null, undoText);
                    undoText = null;
                    if (ilosc2 > 0)
                    {
                        protocolTable.ReLoadRow();
                        dataGridView.Rows.Add(ilosc2);
                    }

                    // The current cell moves down by ilosc times the selection size.
                    dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentCell.RowIndex + (ilosc * wierszeZ.Count)].Cells[dataGridView.CurrentCell.ColumnIndex];
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("parentTableForm.DoubleRow:" + ex.Message, true);
                // undoText becomes null right after the first labelled write, so null here means
                // at least one such write ran, and the last undo step is rolled back.
                if (undoText == null)
                    Program.protokol.UNDORollbackLast();
            }
            dataGridView.ResumeLayout();
            dataGridView.Refresh();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Fills cells from the settings of the auto-fill dialog; a null result from the dialog
        /// does nothing. config.listaNavigacji maps row index to column indexes, and
        /// OptionsColumnFill 1 or 2 rebuilds it from the first entry's first column. Each non-title
        /// row gets one dictionary, built per column type and written with UpdateDataRow.
        /// OptionsCellFill == 1 is passed as that call's third argument.
        /// </summary>
        internal void AutoFill()
        {
            var config = frmAutoWypelnienie.GetAutoWypelnienie(this);
            if (config != null)
            {
                Cursor = Cursors.WaitCursor;
                dataGridView.SuspendLayout();
                var undoText = Program.interfaceLang.ReadString("Undo", "UndoAutoFill", "UndoAutoFill");
                Random losowaWartosc = new Random();
                // Counters start one below their start numbers because they are incremented before
                // use. Example: FillText_StartNumber 5 makes the first numbered text 5.
                decimal autoOpisIndex = config.FillText_StartNumber - 1;
                decimal autoOpisPunktu = config.FillPunktyPomiarowe_StartNumber - 1;
                int autoOpisNo = Convert.ToInt32(config.FillText_StartNumber) - 1;
                // Option 1 applies the first selected cell's column from that row downward,
                // stopping at the first row that is not a data row.
                if (config.OptionsColumnFill == 1)//jedna kolumna do wszystkich wierszy
                {
                    // Only the first key and its first column are kept; with an empty map the
                    // column stays 0.
                    var pierwszyKlucz = config.listaNavigacji.Keys.GetEnumerator();
                    pierwszyKlucz.MoveNext();
                    var pierwiastek = 0;
                    if (config.listaNavigacji.Count > 0)
                        pierwiastek = config.listaNavigacji[pierwszyKlucz.Current][0];
                    var startPoint = pierwszyKlucz.Current;
                    config.listaNavigacji.Clear();
                    for (int f = startPoint; f < dataGridView.Rows.Count; f++)
                    {
                        if (protocolTable.GetRowType(f) != ProtocolTableBase.rowType.DataRow)
                            break;
                        List<int> values = new List<int>();
                        values.Add(pierwiastek);
                        config.listaNavigacji.Add(f, values);
                    }
                }
                else if (config.OptionsColumnFill == 2) //jedna kolumna do wszystkich wierszy
                {
                    // Option 2 applies the same column to every data row of the grid, skipping
                    // other rows instead of stopping at them.
                    var pierwszyKlucz = config.listaNavigacji.Keys.GetEnumerator();
                    pierwszyKlucz.MoveNext();
                    var pierwiastek = 0;
                    if (config.listaNavigacji.Count > 0)
                        pierwiastek = config.listaNavigacji[pierwszyKlucz.Current][0];
                    config.listaNavigacji.Clear();
                    for (int f = 0; f < dataGridView.Rows.Count; f++)
                    {
                        if (protocolTable.GetRowType(f) != ProtocolTableBase.rowType.DataRow)
                            continue;
                        List<int> values = new List<int>();
                        values.Add(pierwiastek);
                        config.listaNavigacji.Add(f, values);

                    }
                }
                // Title rows are skipped and do not advance autoOpisNo, the running row ordinal
                // used by numbering methods other than 1.
                foreach (var wiersz in config.listaNavigacji)
                {
                    if (protocolTable.GetRowType(wiersz.Key) == ProtocolTableBase.rowType.TitleRow)
                        continue;
                    autoOpisNo++;

                    // Sorting the columns makes numbered values follow left-to-right order within
                    // a row.
                    wiersz.Value.Sort();
                    var nowyWiersz = new Dictionary<string, object>();
                    for (int f = 0; f < wiersz.Value.Count; f++)
                    {
                        ColumnSetup td = dataGridView.Columns[wiersz.Value[f]].Tag as ColumnSetup;
                        if (!td.canEdit)
                            continue;
                        //przy opcji 2 wypełniane są tylko niepuste komórki
                        if ((config.OptionsCellFill == 2) && ((dataGridView.Rows[wiersz.Key].Cells[td.columnName].Value == null) || (dataGridView.Rows[wiersz.Key].Cells[td.columnName].Value.ToString().Trim().Length == 0)))
                            continue;
                        object nowaWartosc;
                        // A continue inside this switch skips the column and leaves it out of the
                        // row dictionary.
                        switch (td.typ)
                        {
                            case ColumnSetup.EnumTypKolumny.ComboBox:
                                // ComboBox columns take the dialog's chosen value for that column
                                // name.
                                if (config.useFillFromList)
                                {
                                    nowaWartosc = config.FillFromList_ItemsValue[td.columnName];
                                    nowyWiersz.Add(td.columnName, nowaWartosc);
                                }
                                break;

                            case ColumnSetup.EnumTypKolumny.Value://wartość zostanie wstawiona bo istotna jest właściwa wartość
                            case ColumnSetup.EnumTypKolumny.OnlyValue: //wartość zostanie wstawiona bo istotna jest właściwa wartość
                                // Without value filling, OnlyValue columns are skipped and Value
                                // columns are filled as text.
                                if (!config.useFillValue)
                                {
                                    if (td.typ == ColumnSetup.EnumTypKolumny.OnlyValue)
                                        continue;
                                    goto case ColumnSetup.EnumTypKolumny.Text;
                                }
                                if (config.useFillValue)
                                {
                                    decimal d = config.FillValue_Value;
                                    decimal randVal;
                                    // Adds an optional random spread around FillValue_Value. With
                                    // unit %, the spread is that percentage of the value: 230 with
                                    // delta 10 gives r = 23 and a result in [207, 253). Otherwise
                                    // the delta is absolute: delta 5 gives [225, 235).
                                    if (config.Fillvalue_UseDelta)
                                    {
                                        if (config.FillValue_Unit == "%")
                                        {
                                            decimal r = d * config.FillValue_Delta / 100;
                                            randVal = 2 * Convert.ToDecimal(losowaWartosc.NextDouble()) * r - r;
                                        }
                                        else
                                        {
                                            randVal = Convert.ToDecimal(losowaWartosc.NextDouble()) * config.FillValue_Delta * 2 - config.FillValue_Delta;
                                        }
                                        d += randVal;
                                    }
                                    // The value is taken as being in the column's prefix and
                                    // rescaled to EnumPrefix.NaN, the same conversion the paste
                                    // paths use.
                                    d = BraroraUnit.ConvertFromTo(d, td.prefix, EnumPrefix.NaN);//konwertuj do domyślnej wartości kolumny
                                    nowyWiersz.Add(td.columnName, d);
                                }
                                break;

                            case ColumnSetup.EnumTypKolumny.PunktPomirowy:
                                // Without useFillPunktyPomiarowe, the column falls through to the
                                // Text case.
                                if (!config.useFillPunktyPomiarowe)
                                    goto case ColumnSetup.EnumTypKolumny.Text;
                                string wart = config.FillPunktyPomiarowe_Text;
                                // With numbering, a space and the next counter value are appended.
                                // For text Point and start number 1 this gives Point 1, Point 2
                                // and so on, one per filled cell.
                                if (config.FillPunktyPomiarowe_Numering)
                                {
                                    ++autoOpisPunktu;

                                    if (!wart.EndsWith(" "))
                                        wart += " ";
                                    wart += autoOpisPunktu.ToString();
                                }
                                nowyWiersz.Add(td.columnName, wart);
                                break;
                        
                            case ColumnSetup.EnumTypKolumny.Text:
                                // The text is FillText_Tekst, the optional number, then
                                // FillText_Tekst2.
                                if (!config.useFillText)
                                    continue;
                                string wartosc = config.FillText_Tekst;
                                if (config.FillText_UseNumering)
                                {
                                    // Method 1 counts every numbered cell, and other methods use
                                    // the row ordinal. With start 5 and two text columns, method 1
                                    // gives 5 and 6 in the first row. The others give 5 in both
                                    // columns, then 6 in the next row.
                                    if (config.OptionsNumericMetod == 1)
                                        autoOpisIndex++;
                                    else
                                        autoOpisIndex = autoOpisNo;
                                    wartosc += autoOpisIndex.ToString();
                                }
                                wartosc += config.FillText_Tekst2;
                                nowyWiersz.Add(td.columnName, wartosc);
                                break;

                            case ColumnSetup.EnumTypKolumny.Fuses:
                                // InsertFuseIntoField writes its entries into the row dictionary
                                // itself.
                                if (config.useFillFuse == true)
                                    protocolTable.InsertFuseIntoField(td.columnName, config.selectFuse, nowyWiersz);
                                break;
                        }
                    }
                    // Only the first row's update carries undoText.
                    protocolTable.UpdateDataRow(wiersz.Key, nowyWiersz, config.OptionsCellFill == 1, null, undoText);
                    undoText = null;
                }
                dataGridView.ResumeLayout();
                dataGridView.Refresh();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Renumbers the Symbol column across the selected rows. The topmost row keeps its symbol,
        /// and each following row gets the next symbol from TryGenerateNextSymbol. Nothing happens
        /// with fewer than two rows, a null first symbol or an empty first generated symbol.
        /// </summary>
        internal void AutoSymbolRename()
        {
            List<int> wiersze = new List<int>();
            if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
            {
                for (int f = 0; f < dataGridView.SelectedCells.Count; f++)
                {
                    if (wiersze.Contains(dataGridView.SelectedCells[f].RowIndex) == false)
                        wiersze.Add(dataGridView.SelectedCells[f].RowIndex);
                }
            }
            else if (dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                for (int f = 0; f < dataGridView.SelectedRows.Count; f++)
                {
                    wiersze.Add(dataGridView.SelectedRows[f].Index);
                }
            }
            wiersze.Sort();
            if (wiersze.Count < 2) return;
            object o = protocolTable.ValueNeed(wiersze[0], protocolTable.SpecyficzneKolumny.ColumnSymbol);
            if (o == null) return;
            string s = o.ToString();
            // Undo label built from the localized text and the old symbol; it is passed only to
            // the first ValuePush.
            string nowySymbol = Program.Lang.ReadString("Undo", "undoManualAutoSymbol", "undoManualAutoSymbol") + s;

            s = protocolTable.TryGenerateNextSymbol(s);
            if (String.IsNullOrEmpty(s)) return;
            for (int f = 1; f < wiersze.Count; f++)
            {
                protocolTable.ValuePush(wiersze[f], protocolTable.SpecyficzneKolumny.ColumnSymbol, s, nowySymbol);
                s = protocolTable.TryGenerateNextSymbol(s);
                nowySymbol = null;
            }
            dataGridView.Refresh();
        }

        /// <summary>
        /// Edits the current row's warning in frmWorning and, when the dialog confirms, copies it
        /// to the other selected data rows. The current row is written whatever its type; other
        /// rows only if they are data rows.
        /// </summary>
        internal virtual void Uwagi()
        {
            if (dataGridView.CurrentCell == null) return;
            var wiersz = dataGridView.CurrentCell.RowIndex;
            List<int> listaWierszy = new List<int>();
            if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
            {
                for (int f = 0; f < dataGridView.SelectedCells.Count; f++)
                {
                    if ((listaWierszy.Contains(dataGridView.SelectedCells[f].RowIndex) == false) && (protocolTable.GetRowType(dataGridView.SelectedCells[f].RowIndex) == ProtocolTableBase.rowType.DataRow))
                        listaWierszy.Add(dataGridView.SelectedCells[f].RowIndex);
                }
            }
            else if (dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                for (int f = 0; f < dataGridView.SelectedRows.Count; f++)
                {
                    if (protocolTable.GetRowType(dataGridView.SelectedRows[f].Index) == ProtocolTableBase.rowType.DataRow)
                        listaWierszy.Add(dataGridView.SelectedRows[f].Index);
                }
            }
            // Removed so that the current row, which is written first, is not written twice.
            listaWierszy.Remove(wiersz);
            listaWierszy.Sort();
            long tr;
            string ut;
            // tr and ut are loaded from the current row and then edited in place by the dialog.
            protocolTable.GetWorningFromRow(wiersz, out tr, out ut);
            if (frmWorning.EditWorning(this.FindForm(), ref tr, ref ut, true))
            {
                protocolTable.SetWorningToRow(wiersz, ut, tr);
                for (int f = 0; f < listaWierszy.Count; f++)
                {
                    protocolTable.SetWorningToRow(listaWierszy[f], ut, tr);
                }
                dataGridView.Refresh();
            }
        }

        /// <summary>
        /// Moves the zoom slider to match zoomValue without starting the delayed refresh. The
        /// slider value is zoomValue * 2 + 1, so 1.0 gives 3 and 2.0 gives 5. Values outside the
        /// slider range fall back to 3.
        /// </summary>
        private void SetZoom(float zoomValue)
        {
            var yy = Convert.ToInt32(zoomValue * 2 + 1);
            if (yy > trackBarZoom.Maximum) yy = 3;
            if (yy < trackBarZoom.Minimum) yy = 3;
            // The handler is detached while Value is set, so ValueChanged does not call
            // ChangeZoom(true) and start the timer.
            trackBarZoom.ValueChanged -= trackBarZoom_ValueChanged;
            trackBarZoom.Value = yy;
            ChangeZoom(false);
            trackBarZoom.ValueChanged += trackBarZoom_ValueChanged;
        }

        /// <summary>
        /// Derives zoom from the slider and updates the zoom buttons. With runAsync, the relayout
        /// runs 500 ms later on the shared timer, and every new slider move restarts that wait.
        /// </summary>
        private void ChangeZoom(bool runAsync)
        {
            // Stops the timer and removes both handlers, so exactly one zoom handler is attached
            // when the timer starts.
            odepnijWszystkoZOpuzniacza();

            // From slider value 3 up, zoom is (value - 1) / 2, so 3 gives 1.0 and 5 gives 2.0.
            // Below 3 it is 0.25 * (value + 1), so 2 gives 0.75 and 0 gives 0.25.
            if (trackBarZoom.Value >= 3)
                zoom = (trackBarZoom.Value - 1) / 2f;
            else
                zoom = 0.25f * (trackBarZoom.Value + 1);

            buttonZoom1.Enabled = zoom != (float)1.0;
            buttonZoomPlus.Enabled = trackBarZoom.Value < trackBarZoom.Maximum;
            buttonZoomMinus.Enabled = trackBarZoom.Value > trackBarZoom.Minimum;
            if (runAsync)
            {
                opuzniacz.Interval = 500;
                opuzniacz.Tick += opuzniacz_TickZoom;
                opuzniacz.Start();
            }
        }

        private void trackBarZoom_ValueChanged(object sender, EventArgs e)
        {
            ChangeZoom(true);
        }

        /// <summary>
        /// These buttons only change the slider; its ValueChanged handler schedules the zoom.
        /// </summary>
        private void buttonZoomPlus_Click(object sender, EventArgs e)
        {
            if (trackBarZoom.Value < trackBarZoom.Maximum)
                trackBarZoom.Value++;
        }

        private void buttonZoomMinus_Click(object sender, EventArgs e)
        {
            if (trackBarZoom.Value > trackBarZoom.Minimum)
                trackBarZoom.Value--;
        }

        /// <summary>
        /// 3 is the slider value for zoom 1.0.
        /// </summary>
        private void buttonZoom1_Click(object sender, EventArgs e)
        {
            trackBarZoom.Value = 3;
        }

        /// <summary>
        /// Runs once per schedule because the handlers are detached first. The slider is disabled
        /// while columns and style are rebuilt. Each row's referedHeight is then set to 2 and all
        /// row heights are recalculated, before the grid is fitted to the data.
        /// </summary>
        private void opuzniacz_TickZoom(object sender, EventArgs e)
        {
            odepnijWszystkoZOpuzniacza();
            this.SuspendLayout();
            this.Cursor = Cursors.WaitCursor;
            trackBarZoom.Enabled = false;
            UpdateColumnListAndConfig();
            SetStylDataGridView();
            // Every grid row must carry a RowSetup in its Tag.
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                ((RowSetup)row.Tag).referedHeight = 2;
            }
            NewRecalculateRowHeight(0, dataGridView.RowCount);
            this.ResumeLayout();
            trackBarZoom.Enabled = true;
            Cursor = Cursors.Default;
            FitDataGridViewToData();
            dataGridView.Refresh();
        }

        /// <summary>
        /// The timer is shared with EditStartZOpuznieniem; removing both handlers before each reuse
        /// stops a tick from running the wrong handler or running one twice.
        /// </summary>
        private void odepnijWszystkoZOpuzniacza()
        {
            opuzniacz.Stop();
            opuzniacz.Tick -= EditStartZOpuznieniem;
            opuzniacz.Tick -= opuzniacz_TickZoom;
        }

        /// <summary>
        /// After an undo, the whole table is reloaded rather than patched.
        /// </summary>
        internal override void RefreshAfterUndo()
        {
            LoadData();
        }

        /// <summary>
        /// Debounces searching: the timer is created on first use and restarted on every change, so
        /// its first tick comes 500 ms after the last keystroke.
        /// </summary>
        private void textBox_SearchText_TextChanged(object sender, EventArgs e)
        {
            if (searchTimer == null)
            {
                searchTimer = new Timer();
                searchTimer.Tick += SearchTimer_Tick;
                searchTimer.Interval = 500;
            }
            searchTimer.Stop();
            searchTimer.Start();
        }
    }
}
