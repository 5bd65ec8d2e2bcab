/*
 * Moves protocol table data through the Windows clipboard between grids of this control.
 * FillDataToClipboard snapshots the selected rows or cells into a DataTable and stores per-column
 * metadata in ExtendedProperties. Copy and Cut store that snapshot under a custom clipboard format
 * named after the selection mode, and AnalizaSchowka reports which of those formats, or plain
 * Unicode text, is present. PastFromEvvoZa and PastFromEvvoZaAnotherTable read a snapshot back,
 * write it into protocolTable through its insert, append and update methods, then resync the
 * grid's row count and selection. In one paste, only the first write carries the localized undo
 * description and later writes pass null.
 */
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;
using EvvoZa.Pomocnicze;
using EvvoZa.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    internal partial class parentTableForm : childUserControl
    {
        /// <summary>
        /// Builds the clipboard snapshot from the current selection. It returns null when no rows
        /// were captured or when any step throws, and the exception is then logged. With cut true
        /// and full-row selection, the selected rows are deleted after their values have been
        /// copied.
        /// </summary>
        private ClibboardData FillDataToClipboard(bool cut)
        {
            try
            {
        
                ClibboardData ret = new ClibboardData();
                // The protocol type is stored alongside the rows in the returned object.
                ret.typProtokolu = protocolTable.TypProtokolu;
                //Przygotuj tablicę do skoipowania do schowka
                DataTable tabela = new DataTable();
                // BeginLoadData suspends notifications and constraints while columns and rows are
                // added. It is paired with EndLoadData once the table is finished.
                tabela.BeginLoadData();
                // The grid's selection mode picks the shape of the snapshot and is recorded in
                // sposobZaznaczenia. Copy and Cut later use that value to choose the clipboard
                // format.
                if (dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                {
                    ret.sposobZaznaczenia = DataGridViewSelectionMode.FullRowSelect;

                    //ze względu na to żę do tabeli wszystkie kolumny itak trafią cały wiersz jest kopiowany.
                    for (int kk = 0; kk < dataGridView.Columns.Count; kk++)
                    {
                        DataColumn tabelaSourceColumn = new DataColumn();
                        // Every grid column's Tag must hold a ColumnSetup, or reading it fails and
                        // the whole copy ends in the catch block with a null result.
                        ColumnSetup tabelaSourceSetup = (ColumnSetup)dataGridView.Columns[kk].Tag;
                        tabelaSourceColumn.ColumnName = tabelaSourceSetup.columnName;

                        // Column metadata travels as ExtendedProperties so the paste side can read
                        // prefix, unit, type, data source, hint and visibility without the source
                        // grid.
                        tabelaSourceColumn.ExtendedProperties.Add("prefix", tabelaSourceSetup.prefix);
                        tabelaSourceColumn.ExtendedProperties.Add("unit", tabelaSourceSetup.unit);
                        tabelaSourceColumn.ExtendedProperties.Add("typ", tabelaSourceSetup.typ);
                        tabelaSourceColumn.ExtendedProperties.Add("dataSource", tabelaSourceSetup.dataSource);
                        tabelaSourceColumn.ExtendedProperties.Add("selected", true);
                        tabelaSourceColumn.ExtendedProperties.Add("hint", tabelaSourceSetup.hint);
                        // PastFromEvvoZaAnotherTable later reads visible back with a direct bool
                        // cast, so the stored value must box to bool.
                        tabelaSourceColumn.ExtendedProperties.Add("visible", tabelaSourceSetup.visible);
                        tabela.Columns.Add(tabelaSourceColumn);
                    }

                    //ponieważ może byc zapytanie o posortowane lub nieposortowane wiersze to sortujemy je wg wskaźników wiersza w tabeli
                    List<int> listaFullRowSelect = new List<int>();
                    // SelectedRows lists rows in selection order, not grid order. Collecting their
                    // indices and sorting them restores grid order: rows picked as 5, 2, 7 are
                    // copied as 2, 5, 7.
                    for (int kk = 0; kk < dataGridView.SelectedRows.Count; kk++)
                    {
                        listaFullRowSelect.Add(dataGridView.SelectedRows[kk].Index);
                    }
                    listaFullRowSelect.Sort();

                    for (int kk = 0; kk < listaFullRowSelect.Count; kk++)
                    {
                        DataRow dr = tabela.NewRow();
                        for (int w = 0; w < dataGridView.Columns.Count; w++)
                        {
                            // Cell values are written by position, which lines up because the
                            // DataTable columns were added in the same order as the grid columns.
                            dr[w] = dataGridView.Rows[listaFullRowSelect[kk]].Cells[w].Value;
                        }
                        tabela.Rows.Add(dr);
                    }

                    // Cut deletes rows only after all their values are in the DataTable, so the
                    // snapshot is complete. In cell-selection mode this method removes nothing.
                    if (cut)
                    {
                        DeleteRows();
                    }
                }//if (dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                else
                {
                    ret.sposobZaznaczenia = DataGridViewSelectionMode.CellSelect;

                    //W przypadkach w których takie same dane znajdują się w wielu miejscach (np ijest to grupa bezpieczników)
                    //grupa szeregowa i zwarciowa po wklejeniu danych uzyskuje wyniki bedace sumą obu zakresow
                    //stąd trzeba zapamietywać ktore kolumny sa ze soba grupowane, oraz nie dopusc do tego by w danej grupie znalazło sie wiele końcowek toru
                    //(np. każda grupa ma jedno zasilanie i jeden wyłącznik różnicowo prądowy)
                    //do tego celu można użyć klasy popropiej tabeli BreakerExtsTable ale prościej będzie zrobić tak:
                    //mając jedną zaznaczoną komórke grupy trzeba dolozyc wszystkch komórki grupy jako zaznaczone "kontekstowo"
                    SortedDictionary<int, List<int>> wybraneKolumny = new SortedDictionary<int, List<int>>();
                    //czy spośród zaznaczonych wierszy jest wiersz tytułowy?
                    bool jestWierszTytulowy = false;
                    // Builds, for each selected row index, the list of column indices to copy.
                    // SortedDictionary keeps rows in ascending grid order whatever order the cells
                    // were selected in.
                    for (int ww = 0; ww < dataGridView.SelectedCells.Count; ww++)
                    {
                        //czy wiersz tej kolumny jest wiersze w słowniku
                        if (!wybraneKolumny.ContainsKey(dataGridView.SelectedCells[ww].RowIndex))
                        {
                            // The first cell seen in a row registers that row and always adds the
                            // row-type column, so every copied row carries its type for the paste
                            // methods.
                            wybraneKolumny.Add(dataGridView.SelectedCells[ww].RowIndex, new List<int>());
                            object val = protocolTable.ValueNeed(dataGridView.SelectedCells[ww].RowIndex, protocolTable.SpecyficzneKolumny.ColumnNameRowTyp);
                            // Only a boxed long equal to TitleRow marks a title row. Any other
                            // value type, or null, leaves the row treated as ordinary.
                            if (val is long && (long)val==(long)ProtocolTableBase.rowType.TitleRow)
                            {
                                jestWierszTytulowy = true;
                            }
                            //załatw  kolumnę z typem wiersza
                            wybraneKolumny[dataGridView.SelectedCells[ww].RowIndex].Add(dataGridView.Columns[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Index);
                        }

                        // Duplicates are skipped, which also covers a cell that was already added
                        // as part of a fuse group or as the row-type column.
                        if (!wybraneKolumny[dataGridView.SelectedCells[ww].RowIndex].Contains(dataGridView.SelectedCells[ww].ColumnIndex))
                        {
                            //jeżeli tylko tej kolumny nie ma to załatw resztę kolumn.
                            wybraneKolumny[dataGridView.SelectedCells[ww].RowIndex].Add(dataGridView.SelectedCells[ww].ColumnIndex);

                            //czy wybrana kolumna z bezpiecznikami? 
                            //bezpieczniki idą zawsze w parach i zawsze Panel1 następuje po panel0
                            if (((ColumnSetup)dataGridView.Columns[dataGridView.SelectedCells[ww].ColumnIndex].Tag).typ == ColumnSetup.EnumTypKolumny.Fuses)
                            {
                                // A fuse cell pulls in every column of its group. grupyFuse holds
                                // each group as a semicolon-separated list of column names, so an
                                // entry with two names yields two columns, and each index is added
                                // once.
                                int fuseGroupNumber = protocolTable.GetFuseGroupNumber(dataGridView.Columns[dataGridView.SelectedCells[ww].ColumnIndex].DataPropertyName);                                
                                List<string> kolumnyZGrupy = new List<string>(protocolTable.grupyFuse[fuseGroupNumber].Split(';'));

                                for (int kk = 0; kk < kolumnyZGrupy.Count; kk++)
                                {
                                    // Each name from the group must resolve to a grid column,
                                    // otherwise reading Index fails and the copy ends in the catch
                                    // block.
                                    int kolumnaIndex = dataGridView.Columns[kolumnyZGrupy[kk]].Index;

                                    if (!wybraneKolumny[dataGridView.SelectedCells[ww].RowIndex].Contains(kolumnaIndex))
                                    {
                                        wybraneKolumny[dataGridView.SelectedCells[ww].RowIndex].Add(kolumnaIndex);
                                    }
                                } //for (int kk = 0; kk < kolumnyZGrupy.Count; kk++)
                            }
                        }
                    }//for (int ww = 0; ww < dataGridView.SelectedCells.Count; ww++)

                    //najpierw dodajemy potrzebne kolumny do arkusza                    
                    if (jestWierszTytulowy)
                    {
                        //jeżeli jest choć jeden wiersz tytułowy dodaj wszystkie kolumny
                        for (int ww = 0; ww < dataGridView.Columns.Count; ww++)
                        {
                            // When any title row is present, all grid columns are added up front
                            // in grid order. The title-row branch below can then write by
                            // position, and the later name lookups find existing columns.
                            tabela.Columns.Add(dataGridView.Columns[ww].DataPropertyName);
                        }
                    }

                    //teraz przepisujemy dane
                    foreach (var item in wybraneKolumny)
                    {
                        // The row type is read again from protocolTable for each collected row,
                        // using the same boxed-long test as above.
                        object val = protocolTable.ValueNeed(item.Key, protocolTable.SpecyficzneKolumny.ColumnNameRowTyp);

                        if (val is long && (long)val == (long)ProtocolTableBase.rowType.TitleRow)
                        {
                            //kopiuj wiersz tytułowy w całości
                            tabela.Rows.Add(tabela.NewRow());
                            for (int kk = 0; kk < dataGridView.Columns.Count; kk++)
                            {
                                // Title rows copy every grid column by index, regardless of which
                                // of their cells were selected. The up-front column creation
                                // guarantees those indices exist.
                                tabela.Rows[tabela.Rows.Count - 1][kk] = dataGridView[kk, item.Key].Value;
                            }
                        }
                        else
                        {
                            //sortowanie potrzebne bo list nie ma posortowanych zgodnie z kolejnościa wybierania komórek
                            item.Value.Sort();

                            // Ordinary rows fill only their collected columns, looked up by
                            // DataPropertyName and added on first use. Cells that a row did not
                            // select stay unset, so rows of different widths share one table.
                            tabela.Rows.Add(tabela.NewRow());
                            for (int kk = 0; kk < item.Value.Count; kk++)
                            {
                                // Without a title row, columns appear in the order they are first
                                // met across the sorted rows, so the table's column order can
                                // differ from the grid's.
                                if (!tabela.Columns.Contains(dataGridView.Columns[item.Value[kk]].DataPropertyName))
                                {
                                    tabela.Columns.Add(dataGridView.Columns[item.Value[kk]].DataPropertyName);
                                }
                                
                                    tabela.Rows[tabela.Rows.Count - 1][dataGridView.Columns[item.Value[kk]].DataPropertyName] = dataGridView[item.Value[kk], item.Key].Value;

                                
                            }
                        }
                    }

                    //załatw właściwości kolumn
                    for (int kk = 0; kk < tabela.Columns.Count; kk++)
                    {
                        DataColumn tabelaSourceColumn = tabela.Columns[kk];                       
                        // The metadata lookup uses the table column name, which is a
                        // DataPropertyName, as the grid column name. Each grid column's Name must
                        // therefore match its DataPropertyName here, or reading Tag fails.
                        ColumnSetup tabelaSourceSetup = (ColumnSetup)dataGridView.Columns[tabela.Columns[kk].ColumnName].Tag;

                        tabelaSourceColumn.ExtendedProperties.Add("Prefix", tabelaSourceSetup.prefix);
                        tabelaSourceColumn.ExtendedProperties.Add("Unit", tabelaSourceSetup.unit);
                        tabelaSourceColumn.ExtendedProperties.Add("typ", tabelaSourceSetup.typ);
                        tabelaSourceColumn.ExtendedProperties.Add("dataSource", tabelaSourceSetup.dataSource);
                        tabelaSourceColumn.ExtendedProperties.Add("selected", false);
                        tabelaSourceColumn.ExtendedProperties.Add("hint", tabelaSourceSetup.hint);
                        tabelaSourceColumn.ExtendedProperties.Add("visible", tabelaSourceSetup.visible);
                        tabelaSourceColumn.DefaultValue = null;
                    }
                }

                // These four columns are dropped from both snapshot shapes before the table is
                // finished, so they never reach the clipboard.
                if (tabela.Columns.Contains("TABk_1_ID"))
                {
                    tabela.Columns.Remove("TABk_1_ID");
                }

                if (tabela.Columns.Contains("TAB_Index"))
                {
                    tabela.Columns.Remove("TAB_Index");
                }

                if (tabela.Columns.Contains("TAB_TreID"))
                {
                    tabela.Columns.Remove("TAB_TreID");
                }

                if (tabela.Columns.Contains("TAB_1"))
                {
                    tabela.Columns.Remove("TAB_1");
                }


                tabela.EndLoadData();
                    
                ret.tabela = tabela;

                // An empty snapshot returns null, which Copy and Cut treat as nothing to do,
                // leaving the clipboard as it was.
                if (tabela.Rows.Count == 0)
                {
                    return null;
                }

                return ret;
            }
            catch (Exception ex)
            {
                Logger.WriteError("parentTableForm.FillDataToClipboard: " + ex.Message, true);
            }
            return null;
        }

        /// <summary>
        /// Copies the selection to the clipboard without changing the table. The wait cursor covers
        /// both the snapshot and the clipboard calls.
        /// </summary>
        internal void Copy()
        {
            Cursor = Cursors.WaitCursor;
            ClibboardData dane = FillDataToClipboard(false);
            //jeżeli pusty zbiór danych
            if (dane != null)
            {
                // The clipboard is cleared only when there is data. The snapshot is then stored
                // under a custom format whose name encodes the selection mode, and AnalizaSchowka
                // checks for these same names.
                Clipboard.Clear();
                if (dane.sposobZaznaczenia == DataGridViewSelectionMode.CellSelect)
                {
                    Clipboard.SetData("EvvoZa.protocolData.CellSelect", dane);
                }
                else if (dane.sposobZaznaczenia == DataGridViewSelectionMode.FullRowSelect)
                {
                    Clipboard.SetData("EvvoZa.protocolData.FullRowSelect", dane);
                }
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Works the same as Copy, except that FillDataToClipboard is asked to delete the copied
        /// rows, which it does only for full-row selection.
        /// </summary>
        internal void Cut()
        {
            Cursor = Cursors.WaitCursor;
            ClibboardData dane = FillDataToClipboard(true);
            //jeżeli pusty zbiór danych
            if (dane != null)
            {
                Clipboard.Clear();
                if (dane.sposobZaznaczenia ==DataGridViewSelectionMode.CellSelect)
                {
                    Clipboard.SetData("EvvoZa.protocolData.CellSelect", dane);
                }
                else if (dane.sposobZaznaczenia == DataGridViewSelectionMode.FullRowSelect)
                {
                    Clipboard.SetData("EvvoZa.protocolData.FullRowSelect", dane);
                }
            }
            Cursor = Cursors.Default;
        }
        
        /// <summary>
        /// Pastes a snapshot using column positions and row types. Full-row data, or a request to
        /// paste as new rows or at the end, goes through the row-run insert path. Otherwise values
        /// are laid over existing rows starting at the current cell. Errors are logged and stop the
        /// paste wherever it had reached.
        /// </summary>
        private void PastFromEvvoZaAnotherTable(ClibboardData dane, bool pastAsNewRow, bool pastOnEnd, bool pastIfEmpty)
        {
            try
            {
                // Only the first write of this paste receives the localized undo description. Each
                // write below sets it to null afterwards, so later writes pass null.
                string undoDescription = Program.interfaceLang.ReadString("Undo", "PastFromClipboard", "PastFromClipboard");
                
                if ((dane.sposobZaznaczenia == DataGridViewSelectionMode.FullRowSelect )|| pastAsNewRow || pastOnEnd)
                {

                    int rowsOffset = 0;
                    int rowsCount = 0;
                   
                    // With no rows or no current cell there is no insert position, so the paste is
                    // forced into append mode.
                    if (this.dataGridView.Rows.Count == 0 || dataGridView.CurrentCell == null)
                    {
                        pastAsNewRow = true;
                        pastOnEnd = true;
                    }
                   

                    List<Dictionary<string, object>> newRows;

                    // Source rows are grouped into runs of data rows separated by title rows. A
                    // run is written when a title row or the last source row is reached, and then
                    // the title row itself is inserted. rowsOffset marks where the current run
                    // starts in the source table.
                    for (int row = 0; row < dane.tabela.Rows.Count; row++)
                    {
                        // Row types are compared as the text of the enum's integer value, so the
                        // copied row-type cell must format to that number.
                        string typRowToPast = dane.tabela.Rows[row][protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].ToString();
                        if (typRowToPast == ((int)ProtocolTableBase.rowType.DataRow).ToString())
                        {
                            rowsCount++;
                        }

                        // Flushing the run before the title row is inserted keeps the run's rows
                        // ahead of that title, in source order.
                        if (typRowToPast == ((int)ProtocolTableBase.rowType.TitleRow).ToString() || row == dane.tabela.Rows.Count - 1)
                        {
                            //zapisz dane 
                            if (rowsCount > 0)
                            {
                                if (pastOnEnd)
                                {
                                    // Generated rows start from the protocol's defaults, and the
                                    // pasted values then overwrite the keys they share with them.
                                    newRows = protocolTable.GenerateDefaultDataToNewRowOnEnd(rowsCount, GetWarunkiOgolne());
                                }
                                else
                                {
                                    // The insert position is the current row shifted by
                                    // rowsOffset, the number of source rows already handled.
                                    newRows = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentCell.RowIndex + rowsOffset, rowsCount, GetWarunkiOgolne());
                                }

                                int nwr = 0;
                                for (int wNowych = rowsOffset; wNowych < rowsOffset + rowsCount; wNowych++)
                                {
                                    for (int kNowej = 0; kNowej < newRows.Count; kNowej++)
                                    {
                                        for (int kstarej = 0; kstarej < dane.tabela.Columns.Count; kstarej++)
                                        {
                                            // A source column is applied only if the grid has a
                                            // column of that name and its readonly extended
                                            // property does not convert to the text True. An
                                            // existing key is removed first so that Add cannot
                                            // throw on a duplicate.
                                            if (dataGridView.Columns.Contains(dane.tabela.Columns[kstarej].ColumnName) && !(Convert.ToString(dane.tabela.Columns[kstarej].ExtendedProperties["readonly"]) == Boolean.TrueString))
                                            {
                                                if (newRows[kNowej].ContainsKey(dane.tabela.Columns[kstarej].ColumnName))
                                                {
                                                    newRows[kNowej].Remove(dane.tabela.Columns[kstarej].ColumnName);
                                                }
                                                // New row kNowej takes its values from source row
                                                // rowsOffset + kNowej. With rowsOffset 3 and
                                                // rowsCount 2, source rows 3 and 4 fill the first
                                                // and second new rows.
                                                newRows[kNowej].Add(dane.tabela.Columns[kstarej].ColumnName, dane.tabela.Rows[rowsOffset + kNowej][kstarej]);
                                            }
                                        }
                                        nwr++;
                                    }
                                }
                                if (pastOnEnd)
                                {
                                    // Appending and inserting go through different protocolTable
                                    // methods, and ReLoadRow refreshes it after each write.
                                    protocolTable.AddDataRowToEnd(newRows, undoDescription);
                                }
                                else
                                {
                                    protocolTable.InsertDataRow(null, newRows, undoDescription);
                                }
                                protocolTable.ReLoadRow();

                                undoDescription = null;
                            }
                             
                        }
                        //wiersz nagłówka
                        if (typRowToPast == ((int)ProtocolTableBase.rowType.TitleRow).ToString())
                        {
                            // The title row is rebuilt from its title text only. The protocolTable
                            // helper completes the dictionary either for the end of the table or
                            // for the given position.
                            Dictionary<string, object> temp = new Dictionary<string, object>();
                            temp.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.tabela.Rows[row][protocolTable.SpecyficzneKolumny.ColumnTitleText].ToString());

                            if (pastOnEnd)
                            {
                                temp = protocolTable.DictionaryForTitleRowOnEnd(temp);
                            }
                            else
                            {
                                // The position is CurrentCell.RowIndex plus the source row index,
                                // so a current cell is required here. The empty-grid case above
                                // forces pastOnEnd, which keeps that case off this line.
                                temp = protocolTable.DictionaryForTitleRowOnBefore(dataGridView.CurrentCell.RowIndex + row, temp);
                            }
                            protocolTable.InsertDataRow(null, temp, undoDescription);
                            protocolTable.ReLoadRow();

                            undoDescription = null;

                            //aktualizacja zmiennych po ostatnim kopiowaniu
                            rowsOffset = row + 1;
                            // After a title row, the next run starts at the following source row
                            // with an empty count.
                            rowsCount = 0;
                        }
                    }//for (int row = 0; row < dane.tabela.Rows.Count; row++) 

                    // With a current row, grid rows equal in number to the source rows are
                    // inserted after it and the current cell moves one row down. Without a current
                    // row, the grid is rebuilt to the row count that ReLoadRow returns.
                    if (dataGridView.CurrentRow != null)
                    {
                        dataGridView.Rows.Insert(dataGridView.CurrentRow.Index + 1, dane.tabela.Rows.Count);
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index + 1].Cells[dataGridView.CurrentCell.ColumnIndex];

                        // The selection is cleared and then set on the new current row or cell,
                        // according to the grid's selection mode.
                        bool rowSelect = dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect;
                        dataGridView.ClearSelection();
                        if (rowSelect)
                        {
                            dataGridView.CurrentRow.Selected = true;
                        }
                        else
                        {
                            dataGridView.CurrentCell.Selected = true;
                        }
                    }
                    else
                    {
                        int liczbaWierszy = protocolTable.ReLoadRow();
                        dataGridView.Rows.Clear();
                        dataGridView.Rows.Add(liczbaWierszy);
                    }
                }
                else
                {
                    // Cell-overlay path: startRow walks down the target rows, one row per source
                    // row.
                    int startRow = dataGridView.CurrentCell.RowIndex;

                    // Pasting cells onto a title row is refused with a message, and nothing is
                    // written.
                    if (protocolTable.GetRowType(startRow) == ProtocolTableBase.rowType.TitleRow)
                    {
                        MyKryptonMessageBox.Show(this.FindForm(),
                        Program.interfaceLang.ReadString("parentTableForm", "cantPastInTitleRow", "cantPastInTitleRow"),
                        Application.ProductName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk,
                        MessageBoxDefaultButton.Button1);
                        return;
                    }

                    for (int row = 0; row < dane.tabela.Rows.Count; row++)
                    {
                        string typRowToPast = dane.tabela.Rows[row][protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].ToString();
                        // The target row type is turned into the same integer text as the source
                        // row type, so the two can be compared as strings.
                        string typRowPasting = ((int)((long)protocolTable.GetRowType(startRow))).ToString();

                        //dane wklejane i wklejane są tego samego typu
                        if (typRowToPast == typRowPasting)
                        {
                            // When the types match, values overwrite the target row. The row
                            // starts from generated defaults only when both pastAsNewRow and
                            // pastOnEnd are set.
                            Dictionary<string, object> temp = new Dictionary<string, object>();
                            if ((pastAsNewRow && pastOnEnd))
                            {
                                //wklejanie jako nowy wiersz powoduje ustawienie wartości domyślych w polach niewklejanych
                                temp = protocolTable.GenerateDefaultDataToNewRowOnEnd(1, GetWarunkiOgolne())[0];
                            }

                            // Visible source columns are laid onto grid columns from the current
                            // column rightwards. After each value, kol jumps to the next visible,
                            // editable grid column: from column 4, with 5 hidden and 6 editable,
                            // the next value goes to 6. When no such column remains, the rest of
                            // the source row is dropped.
                            int kol = dataGridView.CurrentCell.ColumnIndex;
                            for (int kk = 0; kk < dane.tabela.Columns.Count; kk++)
                            {
                                // visible must be a boxed bool in ExtendedProperties, since it is
                                // cast directly.
                                if ((bool)dane.tabela.Columns[kk].ExtendedProperties["visible"])
                                {
                                    if (temp.ContainsKey(dataGridView.Columns[kol].DataPropertyName))
                                    {
                                        temp.Remove(dataGridView.Columns[kol].DataPropertyName);
                                    }
                                    temp.Add(dataGridView.Columns[kol].DataPropertyName, dane.tabela.Rows[row][kk]);
                                    do
                                    {
                                        kol++;
                                        if (kol < dataGridView.Columns.Count && dataGridView.Columns[kol].Visible && ((ColumnSetup)dataGridView.Columns[kol].Tag).canEdit)
                                        {
                                            break;
                                        }
                                    } while (kol < dataGridView.Columns.Count);

                                    if (kol >= dataGridView.Columns.Count)
                                    {
                                        break;
                                    }
                                }
                            }

                            // In append mode the row is added at the end and the grid rows are
                            // rebuilt to the new count. Otherwise UpdateDataRow writes into
                            // startRow, with pastIfEmpty passed through.
                            if (pastOnEnd && pastOnEnd)
                            {
                                protocolTable.AddDataRowToEnd(temp, undoDescription);
                                int newRowCount = protocolTable.ReLoadRow();
                                dataGridView.Rows.Clear();
                                dataGridView.Rows.Add(newRowCount);
                            }
                            else
                            {
                                protocolTable.UpdateDataRow(startRow, temp, pastIfEmpty, null, undoDescription);
                            }

                            // Once startRow passes the last row of protocolTable, the remaining
                            // source rows are appended instead.
                            startRow++;
                            undoDescription = null;
                            if (startRow >= protocolTable.RowCount)
                            {
                                pastAsNewRow = true;
                                pastOnEnd = true;
                            }
                        }
                        else
                        {
                            // When the types differ, the source row is inserted as a new row
                            // rather than overwriting the target.
                            Dictionary<string, object> temp;
                            if (typRowToPast == ((int)ProtocolTableBase.rowType.TitleRow).ToString())
                            {
                                //Nagłówek nie moze się wmieścić w zaznaczenie innych kolumn
                                temp = new Dictionary<string, object>();
                                temp.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.tabela.Rows[row][protocolTable.SpecyficzneKolumny.ColumnTitleText].ToString());
                                // A title row keeps only its title text and is placed at startRow.
                                temp = protocolTable.DictionaryForTitleRowOnBefore(startRow, temp);
                            }
                            else
                            {
                                if (pastOnEnd)
                                {
                                    //wklejanie jako nowy wiersz powoduje ustawienie wartości domyślych w polach niewklejanych
                                    temp = protocolTable.GenerateDefaultDataToNewRowOnEnd(1, GetWarunkiOgolne())[0];
                                }
                                else
                                {
                                    // Data rows start from generated defaults, either at the end
                                    // or at startRow, and then receive the same column-walk
                                    // overlay as above.
                                    temp = protocolTable.GenerateDefaultDataToNewDataRowBefore(startRow, 1)[0];
                                }

                                int kol = dataGridView.CurrentCell.ColumnIndex;
                                for (int kk = 0; kk < dane.tabela.Columns.Count; kk++)
                                {
                                    if ((bool)dane.tabela.Columns[kk].ExtendedProperties["visible"])
                                    {
                                        if (temp.ContainsKey(dataGridView.Columns[kol].DataPropertyName))
                                        {
                                            temp.Remove(dataGridView.Columns[kol].DataPropertyName);
                                        }
                                        temp.Add(dataGridView.Columns[kol].DataPropertyName, dane.tabela.Rows[row][kk]);
                                        do
                                        {
                                            kol++;
                                            if (kol < dataGridView.Columns.Count && dataGridView.Columns[kol].Visible && ((ColumnSetup)dataGridView.Columns[kol].Tag).canEdit)
                                            {
                                                break;
                                            }
                                        } while (kol < dataGridView.Columns.Count);

                                        if (kol >= dataGridView.Columns.Count)
                                        {
                                            break;
                                        }
                                    }

                                }
                            }
                            // After each insert the grid is rebuilt to the model's row count,
                            // since a row was added.
                            protocolTable.InsertDataRow(null, temp, undoDescription);
                            undoDescription = null;
                            startRow++;
                            int newRowCount = protocolTable.ReLoadRow();
                            dataGridView.Rows.Clear();
                            dataGridView.Rows.Add(newRowCount);

                            if (startRow >= protocolTable.RowCount)
                            {
                                pastAsNewRow = true;
                                pastOnEnd = true;
                            }
                        }
                    }
                    // Afterwards the current cell moves one row down, clamped to the last grid
                    // row, and is reselected.
                    startRow = dataGridView.CurrentRow.Index + 1;
                    if (startRow >= dataGridView.Rows.Count)
                    {
                        startRow = dataGridView.Rows.Count - 1;
                    }
                    dataGridView.CurrentCell = dataGridView.Rows[startRow].Cells[dataGridView.CurrentCell.ColumnIndex];

                    bool rowSelected = dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect;
                    dataGridView.ClearSelection();
                    if (rowSelected)
                    {
                        dataGridView.CurrentRow.Selected = true;
                    }
                    else
                    {
                        dataGridView.CurrentCell.Selected = true;
                    }
                    dataGridView.Refresh();
                }
            }
            catch(Exception ex)
            {
                Logger.WriteError("PastFromText:\n" + ex.Message, true);
            }
        }

        /// <summary>
        /// Reports which clipboard format to paste from, in priority order: full-row snapshot, cell
        /// snapshot, Unicode text, otherwise Unknown. The two custom names are the ones that Copy
        /// and Cut write.
        /// </summary>
        internal string AnalizaSchowka()
        {
            string[] tt = Clipboard.GetDataObject().GetFormats();
            if (Array.IndexOf(tt, "EvvoZa.protocolData.FullRowSelect") > -1)
            {
                return "EvvoZa.protocolData.FullRowSelect";
            }
            if (Array.IndexOf(tt, "EvvoZa.protocolData.CellSelect") > -1)
            {
                return "EvvoZa.protocolData.CellSelect";
            }
            if (Array.IndexOf(tt, "UnicodeText") > -1)
            {
                return "UnicodeText";
            }
            return "Unknown";

        }
        
        /// <summary>
        /// Pastes a snapshot by column name into the grid, starting at the current row. Data rows
        /// are collected into runs and written in one of three modes: overwrite existing rows,
        /// insert new rows, or append at the end. The mode moves from overwrite to insert or append
        /// when the target runs out or meets a title row. Source title rows are always inserted as
        /// new rows.
        /// </summary>
        private void PastFromEvvoZa(ClibboardData dane, bool pastAsNewRow, bool pastOnEnd, bool pastIfEmpty)
        {

            // startCell is the target row index for the next write, or -1 when there is no current
            // cell.
            int startCell = -1;
            if (dataGridView.CurrentCell != null)
            {
                startCell = dataGridView.CurrentCell.RowIndex;
            }

            
            int rowsOffset = 0;
            int rowsCount = 0;
            string undoDescription = Program.interfaceLang.ReadString("Undo", "PastFromClipboard", "PastFromClipboard");
            // w is the source row cursor. It is advanced by hand because some passes re-examine
            // the same source row after switching mode.
            int w = 0;
            bool titleRowReached = false;
            while (w < dane.tabela.Rows.Count)
            {
                bool shouldAddNewRow=false;
                string typRowToPast = dane.tabela.Rows[w][protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].ToString();
                

                // Whenever startCell falls outside the grid, the paste switches to append mode for
                // the rest of the loop.
                if (dataGridView.Rows.Count == 0 || startCell < 0 || startCell >= dataGridView.Rows.Count)
                {
                    pastAsNewRow = true;
                    pastOnEnd = true;
                }

                //wiersz tytułowy zawsze powoduje dodanie wiersza na zakończenie całej operacji
                if (typRowToPast == ((int)ProtocolTableBase.rowType.TitleRow).ToString())
                {
                    shouldAddNewRow = true;
                    
                }

                // In overwrite mode, the target row that the next source row would land on is
                // checked. A title row there ends the run, and if the run is empty it switches to
                // insert mode without consuming the source row. Pasting two data rows onto a title
                // row: the first pass only switches mode, the next counts row 0, and the third
                // counts row 1 and flushes an insert of 2 rows.
                if (!pastAsNewRow)
                {
                    if (((int)((long)protocolTable.GetRowType(startCell + rowsCount))).ToString() == ((int)ProtocolTableBase.rowType.TitleRow).ToString())
                    {
                        shouldAddNewRow = true;                     
                        titleRowReached = true;
                        if (rowsCount == 0)
                        {
                            pastAsNewRow = true;
                        }
                    }
                    //ostatni wiersz?
                    else if (startCell + rowsCount >= dataGridView.Rows.Count - 1)
                    {
                        rowsCount++;
                        shouldAddNewRow = true;
                        w++;
                    }
                }


                // Without a flush, the row joins the run. The loop continues unless this was the
                // last source row, which falls through so that the run is written.
                if (!shouldAddNewRow)
                {
                    //najważniejsze jest aby w przypadku dodawanie wierszy to następiło.
                    rowsCount++;
                    if (w == dane.tabela.Rows.Count - 1)
                    {
                        w++;
                    }
                    else
                    {
                        w++;
                        continue;
                    }                          
                }


                List<Dictionary<string, object>> newRows = new List<Dictionary<string, object>>();
                if (rowsCount > 0)
                {

                    // Insert and append start from generated defaults. Overwrite starts from empty
                    // dictionaries, so only the pasted columns change in the target rows.
                    if (pastAsNewRow)
                    {
                        if (pastOnEnd)
                        {
                            newRows = protocolTable.GenerateDefaultDataToNewRowOnEnd(rowsCount, GetWarunkiOgolne());
                        }

                        else
                        {
                            newRows = protocolTable.GenerateDefaultDataToNewDataRowBefore(startCell, rowsCount, GetWarunkiOgolne());
                        }
                    }
                    else
                    {
                        for (int rr = 0; rr < rowsCount; rr++)
                        {
                            newRows.Add(new Dictionary<string, object>());
                        }
                    }


                    for (int wNowej = 0; wNowej < newRows.Count; wNowej++)
                    {
                        for (int kstarej = 0; kstarej < dane.tabela.Columns.Count; kstarej++)
                        {
                            // Columns are copied by name when the grid has them, except the six
                            // special columns named by SpecyficzneKolumny: ColumnNameTABk_1_ID,
                            // ColumnNameTAB_Index, ColumnNameRowTyp, ColumnNo, ColumnOcena and
                            // ColumnTreeID.
                            if (dataGridView.Columns.Contains(dane.tabela.Columns[kstarej].ColumnName) && !(dane.tabela.Columns[kstarej].ColumnName == protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID) &&
                                !(dane.tabela.Columns[kstarej].ColumnName == protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index) &&
                                !(dane.tabela.Columns[kstarej].ColumnName == protocolTable.SpecyficzneKolumny.ColumnNameRowTyp) &&
                                !(dane.tabela.Columns[kstarej].ColumnName == protocolTable.SpecyficzneKolumny.ColumnNo) &&
                                !(dane.tabela.Columns[kstarej].ColumnName == protocolTable.SpecyficzneKolumny.ColumnOcena) &&
                                !(dane.tabela.Columns[kstarej].ColumnName == protocolTable.SpecyficzneKolumny.ColumnTreeID))
                            {
                                if (newRows[wNowej].ContainsKey(dane.tabela.Columns[kstarej].ColumnName))
                                {
                                    newRows[wNowej].Remove(dane.tabela.Columns[kstarej].ColumnName);
                                }
                                // New row wNowej takes source row rowsOffset + wNowej, looked up
                                // by column name.
                                newRows[wNowej].Add(dane.tabela.Columns[kstarej].ColumnName, dane.tabela.Rows[rowsOffset + wNowej][dane.tabela.Columns[kstarej].ColumnName]);
                            }
                        }
                    }
                    if (newRows.Count > 0)
                    {
                        // Append adds grid rows and points startCell at the last one. Insert adds
                        // grid rows only when ReLoadRow reports more rows than the grid shows, and
                        // advances startCell past the inserted rows.
                        if (pastOnEnd)
                        {
                            protocolTable.AddDataRowToEnd(newRows, undoDescription);
                            protocolTable.ReLoadRow();
                            dataGridView.Rows.Add(newRows.Count);
                            startCell = dataGridView.Rows.Count - 1;
                        }
                        else if (pastAsNewRow)
                        {
                            protocolTable.InsertDataRow(null, newRows, undoDescription);
                            if (protocolTable.ReLoadRow() > dataGridView.Rows.Count)
                            {
                                dataGridView.Rows.Add(newRows.Count);
                            }
                            startCell = startCell + newRows.Count;
                        }
                        else
                        {
                            
                            // Overwrite writes the run over rows starting at startCell. If the run
                            // ended at a target title row, the following source rows take the
                            // insert path at startCell instead of being written over that title
                            // row.
                            protocolTable.UpdateDataRow(startCell, newRows, pastIfEmpty, undoDescription);
                            startCell = startCell + newRows.Count;
                            if (titleRowReached)
                            {
                                pastAsNewRow = true;
                                titleRowReached = false;
                            }
                        }
                        // The next run starts at the current source cursor w.
                        rowsCount = 0;
                        rowsOffset = w;
                        undoDescription = null;
                    }
                    newRows.Clear();

                }

                //wiersz nagłówka
                if (typRowToPast == ((int)ProtocolTableBase.rowType.TitleRow).ToString())
                {
                    // A source title row is inserted as a new row, at the end or at startCell,
                    // with its non-special columns copied by name. It is then consumed by
                    // advancing w.
                    Dictionary<string, object> temp = new Dictionary<string, object>();
                    if (pastOnEnd)
                    {
                        temp = protocolTable.DictionaryForTitleRowOnEnd(null);
                    }
                    else
                    {
                        temp = protocolTable.DictionaryForTitleRowOnBefore(startCell,null);
                    }
                    for (int kstarej = 0; kstarej < dane.tabela.Columns.Count; kstarej++)
                    {
                        if (dataGridView.Columns.Contains(dane.tabela.Columns[kstarej].ColumnName) && !(dane.tabela.Columns[kstarej].ColumnName == protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID) &&
                               !(dane.tabela.Columns[kstarej].ColumnName == protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index) &&
                               !(dane.tabela.Columns[kstarej].ColumnName == protocolTable.SpecyficzneKolumny.ColumnNameRowTyp) &&
                               !(dane.tabela.Columns[kstarej].ColumnName == protocolTable.SpecyficzneKolumny.ColumnNo) &&
                               !(dane.tabela.Columns[kstarej].ColumnName == protocolTable.SpecyficzneKolumny.ColumnOcena) &&
                               !(dane.tabela.Columns[kstarej].ColumnName == protocolTable.SpecyficzneKolumny.ColumnTreeID))
                        {
                            if (temp.ContainsKey(dane.tabela.Columns[kstarej].ColumnName))
                            {
                                temp.Remove(dane.tabela.Columns[kstarej].ColumnName);
                            }
                            temp.Add(dane.tabela.Columns[kstarej].ColumnName, dane.tabela.Rows[w][dane.tabela.Columns[kstarej].ColumnName]);
                        }
                    }
                    protocolTable.InsertDataRow(null, temp, undoDescription);
                    if (protocolTable.ReLoadRow() > dataGridView.Rows.Count)
                    {
                        dataGridView.Rows.Add(1);
                    }
                    // startCell moves past the inserted title row, so the following rows land
                    // after it.
                    startCell++;
                    w++;
                    rowsCount = 0;
                    rowsOffset = w;
                    undoDescription = null;
                }

            }//while (w < dane.tabela.Rows.Count)
            // Without a current row there is nothing to move, so the grid is only repainted.
            if (dataGridView.CurrentRow == null)
            {
                dataGridView.Refresh();
                return;
            }
            // Otherwise the current cell moves one row down, clamped to the last row, and the
            // selection is reset in the grid's mode.
            startCell = dataGridView.CurrentRow.Index + 1;
            if (startCell >= dataGridView.Rows.Count)
            {
                startCell = dataGridView.Rows.Count - 1;
            }
            dataGridView.CurrentCell = dataGridView.Rows[startCell].Cells[dataGridView.CurrentCell.ColumnIndex];
            bool rowSelected = dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect;
            dataGridView.ClearSelection();
            if (rowSelected)
            {
                dataGridView.CurrentRow.Selected = true;
            }
            else
            {
                dataGridView.CurrentCell.Selected = true;
            }
            
            dataGridView.Refresh();
        }       

    }//class parentTableForm : childUserControl
}
