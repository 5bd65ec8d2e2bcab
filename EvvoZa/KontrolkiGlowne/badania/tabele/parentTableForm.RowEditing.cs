/*
 * Handles row editing for a protocol table grid: it inserts data and title rows, deletes and moves
 * the selected rows, and keeps links between tables in the shared store
 * Program.protokol.linkedTable. Each edit first changes the protocolTable model under a localized
 * undo action name, then calls protocolTable.ReLoadRow, and then changes the dataGridView rows to
 * match and restores the current cell and selection. Linking records a LinkedTableStructure for a
 * pair of tables and appends ";id;" markers to the LinkId column of the rows involved in both
 * tables. Helper methods turn the grid selection, by row or by cell depending on SelectionMode,
 * into row indexes or id and row-type pairs for the model calls.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using EvvoZa.Pomocnicze;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    internal partial class parentTableForm : childUserControl
    {
        /// <summary>
        /// Inserts new data rows above the current row, or delegates to AddNewDataRowInEndTable
        /// when there is no current row. Defaults come from
        /// protocolTable.GenerateDefaultDataToNewDataRowBefore, seeded with values parsed from the
        /// current row when kontrolkaWarunkowOgolnych exists, and are then merged with any
        /// predefined data.
        /// </summary>
        private void AddNewDataRowBeforeCurrentRow(int count, List<Dictionary<string, object>> danePredefiniowane, bool danePredefiniowaneIsMain)
        {
            if (dataGridView.CurrentRow == null)
            {
                AddNewDataRowInEndTable(count, danePredefiniowane, danePredefiniowaneIsMain);
                return;
            }
            Dictionary<string, object> owarunkowaniach = null;
            // A negative row index is clamped to 0 so the parse and the insert both target the
            // first row.
            int rowIndex = dataGridView.CurrentCell.RowIndex;
            if (rowIndex < 0)
            {
                rowIndex = 0;
            }

            if (kontrolkaWarunkowOgolnych != null)
            {
                owarunkowaniach = kontrolkaWarunkowOgolnych.ParseDefaultValueFromRow(dataGridView.Rows[rowIndex]);
            }
            if (danePredefiniowane != null)
            {
                // A predefined list overrides the requested count, so three dictionaries with
                // count 1 still insert three rows. The default rows are then generated for that
                // same count, so defaultRows[i] exists for every predefined entry.
                count = danePredefiniowane.Count;
            }
            List<Dictionary<string, object>> defaultRows = protocolTable.GenerateDefaultDataToNewDataRowBefore(rowIndex, count, owarunkowaniach);
            if (danePredefiniowane != null)
            {
                for (int i = 0; i < count; i++)
                {
                    foreach (KeyValuePair<string, object> item in danePredefiniowane[i])
                    {
                        // In main mode predefined values replace the defaults, except the id,
                        // index and row-type columns, which keep their generated values for the
                        // new row. Otherwise predefined values only fill keys the defaults lack.
                        if (danePredefiniowaneIsMain)
                        {
                            if (item.Key != protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID && item.Key != protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index && item.Key != protocolTable.SpecyficzneKolumny.ColumnNameRowTyp)
                            {
                                if (defaultRows[i].ContainsKey(item.Key))
                                {
                                    // Dictionary.Add throws on an existing key, so the default is
                                    // removed before the predefined value is added.
                                    defaultRows[i].Remove(item.Key);
                                }
                                defaultRows[i].Add(item.Key, item.Value);
                            }
                        }
                        else if (!defaultRows[i].ContainsKey(item.Key))
                        {
                            defaultRows[i].Add(item.Key, item.Value);
                        }
                    }
                }
            }
            // The undo label is the localized "InsertDataRow" text with %1% replaced by the row
            // count; for count 2 the label carries "2".
            string nazwaAkcji = Program.interfaceLang.ReadString("Undo", "InsertDataRow", "").Replace("%1%", count.ToString());
            // The model gets the rows first and is reloaded, and only then does the grid receive
            // count blank rows at the current row's index, pushing the old current row down.
            protocolTable.InsertDataRow(null, defaultRows, nazwaAkcji);
            protocolTable.ReLoadRow();
            dataGridView.Rows.Insert(dataGridView.CurrentRow.Index, count);
            // After the insert, rowIndex holds the first new row. Example: current row 4 and count
            // 2 put the new rows at 4 and 5 and the old row at 6, and the cursor moves to row 4 in
            // the same column.
            dataGridView.CurrentCell = dataGridView.Rows[rowIndex].Cells[dataGridView.CurrentCell.ColumnIndex];
            // The selection is reduced to just the current row or the current cell, depending on
            // whether full-row selection is on.
            bool fullRowSelect = dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect;
            dataGridView.ClearSelection();
            if (fullRowSelect)
            {
                dataGridView.CurrentRow.Selected = true;
            }
            else
            {
                dataGridView.CurrentCell.Selected = true;
            }
        }

        internal void AddNewDataRowBeforeCurrentRow(List<Dictionary<string, object>> danePredefiniowane)
        {
            // -1 only fills the count slot, because a non-null list sets the count from its own
            // size.
            AddNewDataRowBeforeCurrentRow(-1, danePredefiniowane);
        }

        internal void AddNewDataRowBeforeCurrentRow(int count)
        {
            AddNewDataRowBeforeCurrentRow(count, null);
        }

        internal void AddNewTitleRowInEndTable()
        {
            // The title editor returns null when the user produces no title, and in that case
            // nothing changes.
            Dictionary<string, object> dictionary = frmEditTitleRow.EditTitle(null, null, protocolTable, kontrolkaWarunkowOgolnych);
            if (dictionary != null)
            {
                Cursor = Cursors.WaitCursor;
                dataGridView.SuspendLayout();
                // The model builds the title row for the end of the table, and its ColumnTitleText
                // value becomes the %1% part of the undo label.
                Dictionary<string, object> titleRowData = protocolTable.DictionaryForTitleRowOnEnd(dictionary);
                string titleText = titleRowData[protocolTable.SpecyficzneKolumny.ColumnTitleText].ToString();
                string nazwaAkcji = Program.interfaceLang.ReadString("Undo", "AddTitleOnEnd", "").Replace("%1%", titleText);
                protocolTable.AddDataRowToEnd(titleRowData, nazwaAkcji);
                // Instead of inserting a single row, the grid is cleared and refilled from what
                // ReLoadRow returns, so it mirrors the model after the append.
                dataGridView.Rows.Clear();
                dataGridView.Rows.Add(protocolTable.ReLoadRow());
                // If the refill leaves the grid without a current cell, the selection is left as
                // it is. Otherwise the cursor goes to the last row, which is the new title, in the
                // same column.
                if (dataGridView.CurrentCell != null)
                {
                    dataGridView.CurrentCell = dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                    bool fullRowSelect = dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect;
                    dataGridView.ClearSelection();
                    if (fullRowSelect)
                    {
                        dataGridView.CurrentRow.Selected = true;
                    }
                    else
                    {
                        dataGridView.CurrentCell.Selected = true;
                    }
                }
                dataGridView.ResumeLayout();
                Cursor = Cursors.Default;
            }
        }

        internal void AddNewTitleRowAfterCurrentRow()
        {
            // Without a current row there is no position to insert after, so the title is appended
            // at the end instead.
            if (dataGridView.CurrentRow == null)
            {
                AddNewTitleRowInEndTable();
                return;
            }
            Dictionary<string, object> dictionary = frmEditTitleRow.EditTitle(null, null, protocolTable, kontrolkaWarunkowOgolnych);
            if (dictionary != null)
            {
                Cursor = Cursors.WaitCursor;
                dataGridView.SuspendLayout();
                // The user chooses whether the edited title parameters should also be applied to
                // the group, and the answer is later passed to UpdateTitleRow.
                bool updateSelectedGroupTitle = MyKryptonMessageBox.Show(this.FindForm(), Program.Lang.ReadString("Undo", "confirmChangeDefaultParameterToGroup", "confirmChangeDefaultParameterToGroup"), protocolTable.ProtocolTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes;
                // Passing a copy means any change made to it leaves the dictionary that is later
                // given to UpdateTitleRow untouched.
                Dictionary<string, object> titleRowData = protocolTable.DictionaryForTitleRowOnAfter(dataGridView.CurrentRow.Index, new Dictionary<string, object>(dictionary));
                string titleText = titleRowData[protocolTable.SpecyficzneKolumny.ColumnTitleText].ToString();
                string nazwaAkcji = Program.interfaceLang.ReadString("Undo", "InsertTitleRow", "").Replace("%1%", titleText);
                protocolTable.InsertDataRow(null, titleRowData, nazwaAkcji);
                protocolTable.ReLoadRow();
                // One grid row is added directly below the current row. The current row keeps its
                // index, so the new title is at CurrentRow.Index + 1.
                dataGridView.Rows.Insert(dataGridView.CurrentRow.Index + 1, 1);
                // The freshly inserted title row is then updated with the edited values and the
                // group choice, under the same undo label.
                protocolTable.UpdateTitleRow(dataGridView.CurrentRow.Index + 1, dictionary, updateSelectedGroupTitle, nazwaAkcji);
                if (dataGridView.CurrentCell != null)
                {
                    // The cursor moves onto the new title row in the same column.
                    dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index + 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                    bool fullRowSelect = dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect;
                    dataGridView.ClearSelection();
                    if (fullRowSelect)
                    {
                        dataGridView.CurrentRow.Selected = true;
                    }
                    else
                    {
                        dataGridView.CurrentCell.Selected = true;
                    }
                }
                dataGridView.ResumeLayout();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Works like AddNewTitleRowAfterCurrentRow, but places the title directly above the
        /// current row.
        /// </summary>
        internal void AddNewTitleRowBeforeCurrentRow()
        {
            if (dataGridView.CurrentRow == null)
            {
                AddNewTitleRowInEndTable();
                return;
            }
            Dictionary<string, object> dictionary = frmEditTitleRow.EditTitle(null, null, protocolTable, kontrolkaWarunkowOgolnych);
            if (dictionary != null)
            {
                Cursor = Cursors.WaitCursor;
                dataGridView.SuspendLayout();
                bool updateSelectedGroupTitle = MyKryptonMessageBox.Show(this.FindForm(), Program.Lang.ReadString("Undo", "confirmChangeDefaultParameterToGroup", "confirmChangeDefaultParameterToGroup"), protocolTable.ProtocolTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes;
                Dictionary<string, object> titleRowData = protocolTable.DictionaryForTitleRowOnBefore(dataGridView.CurrentRow.Index, new Dictionary<string, object>(dictionary));
                string titleText = titleRowData[protocolTable.SpecyficzneKolumny.ColumnTitleText].ToString();
                string nazwaAkcji = Program.interfaceLang.ReadString("Undo", "InsertTitleRow", "").Replace("%1%", titleText);
                protocolTable.InsertDataRow(null, titleRowData, nazwaAkcji);
                protocolTable.ReLoadRow();
                // Inserting at the current index pushes the current row down by one. Example:
                // current row 5 becomes row 6, so the new title sits at 6 - 1 = 5, which is the
                // row that gets updated and selected.
                dataGridView.Rows.Insert(dataGridView.CurrentRow.Index, 1);
                protocolTable.UpdateTitleRow(dataGridView.CurrentRow.Index - 1, dictionary, updateSelectedGroupTitle, nazwaAkcji);
                if (dataGridView.CurrentCell != null)
                {
                    dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                    bool fullRowSelect = dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect;
                    dataGridView.ClearSelection();
                    if (fullRowSelect)
                    {
                        dataGridView.CurrentRow.Selected = true;
                    }
                    else
                    {
                        dataGridView.CurrentCell.Selected = true;
                    }
                }
                dataGridView.ResumeLayout();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Deletes every selected row from both the grid and the model, then restores the cursor to
        /// the same column and to the same row position, clamped to the rows that remain.
        /// </summary>
        internal void DeleteRows()
        {
            if (dataGridView.CurrentCell == null)
            {
                return;
            }

            // The current-cell handler is detached while rows are removed, so the cursor changes
            // along the way do not trigger it. It is reattached and then called once at the end.
            dataGridView.CurrentCellChanged -= this.dataGridView_CurrentCellChanged;
            Cursor = Cursors.WaitCursor;
            dataGridView.SuspendLayout();
            // Stores the column in X and the row in Y so that the cursor can be restored after the
            // removal.
            Point currentCell = new Point(dataGridView.CurrentCell.ColumnIndex, dataGridView.CurrentCell.RowIndex);
            List<ProtocolClassTableAndElements.paraIdTypWiersza> selectedRows = selectedTABk_1_IDAndRowTyp();
            string nazwaAkcji = Program.interfaceLang.ReadString("Undo", "DeleteRows", "DeleteRows");
            // Going backwards over a list in ascending row order removes the higher positions
            // first, so each removal leaves the positions still waiting to be removed unchanged.
            for (int i = selectedRows.Count - 1; i > -1; i--)
            {
                dataGridView.Rows.RemoveAt(selectedRows[i].rowIndex);
            }
            protocolTable.DeleteRows(selectedRows, null, nazwaAkcji);
            protocolTable.ReLoadRow();
            // Example: 10 rows, cursor on row 9, and rows 8 and 9 deleted leave 8 rows, so Y is
            // clamped to 7.
            if (currentCell.Y > dataGridView.Rows.Count - 1)
            {
                currentCell.Y = dataGridView.Rows.Count - 1;
            }
            // When every row was deleted, no current cell is set, because Rows[Y] would not exist.
            if (dataGridView.Rows.Count > 0)
            {
                // Height information is recomputed from row 0 to the end, since the rows after the
                // removed ones have shifted.
                dataGridView.UpdateRowHeightInfo(0, true);
                dataGridView.CurrentCell = dataGridView.Rows[currentCell.Y].Cells[currentCell.X];
            }
            dataGridView.ResumeLayout();
            Cursor = Cursors.Default;
            dataGridView.CurrentCellChanged += this.dataGridView_CurrentCellChanged;
            this.dataGridView_CurrentCellChanged(null, null);
        }

        internal void addLinkToTable()
        {
            // Linking works on the selected rows, so nothing happens when no rows are selected.
            if (dataGridView.SelectedRows.Count == 0)
                return;

            // The dialog's answer is keyed by DialogResult. OK with a chosen table creates a link,
            // and Abort removes every link on the selected rows. Any other answer changes no links
            // and only refreshes the grid.
            Dictionary<DialogResult, SelectedTable> result = frmLinkToTable.EditLinktToTable(protocolTable.TypProtokolu, dataGridView.SelectedRows.Count != 1);
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            if (result.ContainsKey(DialogResult.OK) && result[DialogResult.OK] != null)
                addLink(result[DialogResult.OK]);
            else if (result.ContainsKey(DialogResult.Abort))
            {
                foreach (int index in getSelectedRowIndexes())
                {
                    // The LinkId column holds link ids joined by ';', for example ";3;7;", and
                    // deleteLink splits the whole value.
                    var linkId = protocolTable.ValueNeed(index, protocolTable.SpecyficzneKolumny.LinkId).ToString();
                    if (!string.IsNullOrEmpty(linkId))
                    {
                        deleteLink(linkId);
                    }
                }
            }

            Cursor = Cursors.WaitCursor;
            protocolTable.ReLoadRow();
            dataGridView.Refresh();
            dataGridView.ClearSelection();
            dataGridView.CurrentRow.Selected = true;
            dataGridView.ResumeLayout();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Links every selected row to the rows chosen in the dialog. All of them share one new id,
        /// one higher than the last id in the store, and any older links that would conflict are
        /// removed first.
        /// </summary>
        private void addLink(SelectedTable selected)
        {
            int id = Program.protokol.linkedTable.lastLinkedID() + 1;
            foreach (int index in getSelectedRowIndexes())
            {
                var linkId = protocolTable.ValueNeed(index, protocolTable.SpecyficzneKolumny.LinkId).ToString();
                if (!string.IsNullOrEmpty(linkId))
                {
                    // Removes the links on this row whose other end is a different table in the
                    // same group as this table.
                    deleteLinkInCurrentTable(index, linkId, selected);
                }
                // Clears conflicting links from the rows chosen in the target table before the new
                // link is written.
                deleteLinktInLinkedTable(selected);
                // Reloading after the deletions means addTableLink reads the row's current LinkId
                // value and not a stale one.
                protocolTable.ReLoadRow();
                addTableLink(index, id, selected);
            }
            // When the new link involves Loop and Circuit group tables, the fuse data is copied
            // onto the Loop side.
            refreshFusesIfRequired(id);
        }

        /// <summary>
        /// Goes through the ';'-separated ids on a row and skips ids that have no stored structure.
        /// A match on tableOneID deletes that link and ends the method, leaving any later ids
        /// unchecked.
        /// </summary>
        private void deleteLinkInCurrentTable(int index, string link, SelectedTable selected)
        {
            foreach (string id in link.Split(new char[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                LinkedTableStructure linkedStructure = Program.protokol.linkedTable.getLinkedStructure(id);
                if (linkedStructure == null)
                    continue;
                if (linkedStructure.tableOneID != protocolTable.TypProtokolu.ToString() && checkLinkedGroupTable(protocolTable.TypProtokolu.ToString(), linkedStructure.tableOneID))
                {
                    deleteLink(id);
                    return;
                }
                if (linkedStructure.tableTwoID != protocolTable.TypProtokolu.ToString() && checkLinkedGroupTable(protocolTable.TypProtokolu.ToString(), linkedStructure.tableTwoID))
                {
                    deleteLink(id);
                }
            }
        }

        /// <summary>
        /// Both names are parsed into TableAndElements. If a parse fails, the result is the enum's
        /// zero value, and that value's group is the one compared.
        /// </summary>
        public bool checkLinkedGroupTable(string tableOne, string tableTwo)
        {
            TableAndElements result;
            System.Enum.TryParse(tableOne, out result);
            TableAndElements result1;
            System.Enum.TryParse(tableTwo, out result1);
            return frmLinkToTable.groupTable(result) == frmLinkToTable.groupTable(result1);
        }

        private void deleteLinktInLinkedTable(SelectedTable selected)
        {
            // Reads the TAB_LinkID cell of each chosen row in the dialog's grid, and deletes the
            // links that have either end in the same group as the chosen table.
            foreach (int index in selected.getSelectedRowIndexes())
            {
                string[] ids = selected.DataGrid.Rows[index].Cells["TAB_LinkID"].Value.ToString().Split(new char[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries);
                foreach (string id in ids)
                {
                    LinkedTableStructure linkedStructure = Program.protokol.linkedTable.getLinkedStructure(id);
                    if (linkedStructure == null)
                        continue;
                    if (checkLinkedGroupTable(selected.SelectedProtocol.ToString(), linkedStructure.tableOneID))
                    {
                        deleteLink(id);
                        return;
                    }
                    if (checkLinkedGroupTable(selected.SelectedProtocol.ToString(), linkedStructure.tableTwoID))
                    {
                        deleteLink(id);
                    }
                }
            }
        }

        /// <summary>
        /// Creates a link record with this table as tableOneID and the chosen table as tableTwoID,
        /// appends the id to this row's LinkId, and then writes it into the chosen rows. Nothing
        /// happens when no rows were chosen.
        /// </summary>
        private void addTableLink(int rowIndex, int linkId, SelectedTable selected)
        {
            if (selected.getSelectedRowIndexes().Count == 0)
                return;
            LinkedTableStructure linkedTableStructure = new LinkedTableStructure();
            linkedTableStructure.linkID = linkId.ToString();
            linkedTableStructure.tableOneID = protocolTable.TypProtokolu.ToString();
            linkedTableStructure.tableTwoID = selected.SelectedProtocol.ToString();
            Program.protokol.linkedTable.addLink(linkedTableStructure);
            Dictionary<string, object> ddt = new Dictionary<string, object>();
            string linkValue = protocolTable.ValueNeed(rowIndex, protocolTable.SpecyficzneKolumny.LinkId).ToString();
            // An empty value gets a leading ';' so that every id is wrapped by separators.
            // Example: "" becomes ";7;", and a later link 8 makes it ";7;8;".
            if (string.IsNullOrEmpty(linkValue))
            {
                linkValue += ";";
            }
            ddt.Add(protocolTable.SpecyficzneKolumny.LinkId, linkValue + linkId.ToString() + ";");
            // The row update is pushed with an empty undo label.
            protocolTable.ValuePush(rowIndex, ddt, "");
            addLinkToTableTwo(linkId, selected);
        }

        private void refreshFusesIfRequired(int id)
        {
            // Collects every link structure for the new id and reads their fuse values. It returns
            // early when there are none or when no link has a Loop-group end.
            List<LinkedTableStructure> linkedTables = Program.protokol.linkedTable.getAllLinkedStructure(id.ToString());
            Dictionary<string, object> dictionary = getFuses(linkedTables);
            if (dictionary == null || dictionary.Count == 0)
                return;
            LinkedTableStructure linkedTable = findLinkWithGroupTable(linkedTables, frmLinkToTable.GroupTable.Loop);
            if (linkedTable == null)
                return;
            TableAndElements result;
            System.Enum.TryParse(linkedTable.tableOneID, out result);
            // The fuses are stored under whichever end of the Loop link is in the Loop group:
            // tableOneID if its group is Loop, and tableTwoID otherwise.
            Program.protokol.linkedTable.addFusses(linkedTable.linkID, frmLinkToTable.groupTable(result) == frmLinkToTable.GroupTable.Loop ? linkedTable.tableOneID : linkedTable.tableTwoID, dictionary);
        }

        /// <summary>
        /// Returns an empty dictionary for an empty list, and null when no table holding fuses can
        /// be determined. Its caller treats both as "nothing to copy".
        /// </summary>
        private Dictionary<string, object> getFuses(List<LinkedTableStructure> linkedStructure)
        {
            Dictionary<string, object> result = new Dictionary<string, object>();
            if (linkedStructure.Count == 0)
                return result;
            TableWhereLinkedFuses tableFuses = whichTableIsInFuses(linkedStructure);
            if (tableFuses == null)
                return null;
            return Program.protokol.linkedTable.getFusses(tableFuses.table, tableFuses.LinkId);
        }

        /// <summary>
        /// Picks the table and link id whose fuses should be read. It starts from a link with a
        /// Loop-group end and takes that link's Circuit-group end. When either end of that link is
        /// "TableR22", it uses a link with an RCD-group end instead and takes its Circuit-group end
        /// and its id, or returns null if there is no such link.
        /// </summary>
        private TableWhereLinkedFuses whichTableIsInFuses(List<LinkedTableStructure> linkedStructure)
        {
            LinkedTableStructure tLinkted = findLinkWithGroupTable(linkedStructure, frmLinkToTable.GroupTable.Loop);
            if (tLinkted == null)
                return null;
            TableWhereLinkedFuses result = new TableWhereLinkedFuses();
            result.LinkId = tLinkted.linkID;
            TableAndElements testObjectR;
            System.Enum.TryParse(tLinkted.tableOneID, out testObjectR);
            // If tableOneID parses into the Circuit group it is chosen, otherwise tableTwoID is
            // assumed to be the Circuit end.
            result.table = frmLinkToTable.groupTable(testObjectR) == frmLinkToTable.GroupTable.Circuit ? tLinkted.tableOneID : tLinkted.tableTwoID;
            if (tLinkted.tableOneID != "TableR22" && tLinkted.tableTwoID != "TableR22")
                return result;
            tLinkted = findLinkWithGroupTable(linkedStructure, frmLinkToTable.GroupTable.RCD);
            if (tLinkted == null)
                return null;
            System.Enum.TryParse(tLinkted.tableOneID, out testObjectR);
            result.table = frmLinkToTable.groupTable(testObjectR) == frmLinkToTable.GroupTable.Circuit ? tLinkted.tableOneID : tLinkted.tableTwoID;
            result.LinkId = tLinkted.linkID;
            return result;
        }

        /// <summary>
        /// Returns the first non-null structure with either end in the given group, checking
        /// tableOneID before tableTwoID, or null when none matches.
        /// </summary>
        private LinkedTableStructure findLinkWithGroupTable(List<LinkedTableStructure> linkedStructure, frmLinkToTable.GroupTable groupTable)
        {
            foreach (LinkedTableStructure linkedTableStructure in linkedStructure)
            {
                if (linkedTableStructure == null)
                {
                    continue;
                }

                TableAndElements testObjectR;
                System.Enum.TryParse(linkedTableStructure.tableOneID, out testObjectR);
                if (frmLinkToTable.groupTable(testObjectR) == groupTable)
                    return linkedTableStructure;
                System.Enum.TryParse(linkedTableStructure.tableTwoID, out testObjectR);
                if (frmLinkToTable.groupTable(testObjectR) == groupTable)
                    return linkedTableStructure;
            }
            return null;
        }

        private void addLinkToTableTwo(int linkId, SelectedTable selected)
        {
            // A separate table object for the chosen protocol and TREk_1_ID is used to read each
            // chosen row's current LinkId.
            ProtocolTableBase protocolTableBase = ProtocolTableBase.CreateProtocolTable(selected.SelectedProtocol, selected.TREk_1_ID);
            foreach (int index in selected.getSelectedRowIndexes())
            {
                Dictionary<string, object> ddt = new Dictionary<string, object>();
                string linkValue = protocolTableBase.ValueNeed(index, protocolTableBase.SpecyficzneKolumny.LinkId).ToString();
                if (string.IsNullOrEmpty(linkValue))
                {
                    linkValue += ";";
                }
                // Uses the same ';' wrapping as addTableLink, so an empty value becomes ";id;".
                ddt.Add(protocolTableBase.SpecyficzneKolumny.LinkId, linkValue + linkId.ToString() + ";");
                // The row is updated through TableAndProtocolElements.UpdateRow, keyed by the
                // TABk_1_ID and TAB_TreID cell values read from the chosen grid row.
                int tABk_1ID = System.Convert.ToInt32(selected.DataGrid.Rows[index].Cells["TABk_1_ID"].Value.ToString());
                int tRE_ID = System.Convert.ToInt32(selected.DataGrid.Rows[index].Cells["TAB_TreID"].Value.ToString());
                Program.protokol.TableAndProtocolElements.UpdateRow(tRE_ID, selected.SelectedProtocol, tABk_1ID, ddt, "");
            }
        }

        /// <summary>
        /// For each ';'-separated id, removes the id from the rows of both tables named in its
        /// stored structure, then deletes the structure itself.
        /// </summary>
        private void deleteLink(string linkID)
        {
            string[] ids = linkID.Split(new char[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries);
            foreach (string id in ids)
            {
                LinkedTableStructure linkedTableStructure = Program.protokol.linkedTable.getLinkedStructure(id);
                Program.protokol.linkedTable.deleteLinkFromTable(linkedTableStructure.tableOneID, id);
                Program.protokol.linkedTable.deleteLinkFromTable(linkedTableStructure.tableTwoID, id);
                Program.protokol.linkedTable.deleteLink(System.Convert.ToInt32(id));
            }
        }

        /// <summary>
        /// Returns the indexes of the selected rows in the order of SelectedRows. When no rows are
        /// selected, it returns only the current row.
        /// </summary>
        private List<int> getSelectedRowIndexes()
        {
            List<int> result = new List<int>();
            if (dataGridView.SelectedRows.Count == 0)
            {
                result.Add(dataGridView.CurrentRow.Index);
                return result;
            }
            foreach (DataGridViewRow row in dataGridView.SelectedRows)
            {
                result.Add(row.Index);
            }
            return result;
        }

        internal void UpRow()
        {
            MoveRow(up: true);
        }

        internal void DownRow()
        {
            MoveRow(up: false);
        }

        /// <summary>
        /// Moves the selected rows one position up or down as a single undoable model operation,
        /// then shifts the cursor and the selection by the same step.
        /// </summary>
        internal void MoveRow(bool up)
        {
            if (dataGridView.CurrentCell == null)
            {
                return;
            }
            Cursor = Cursors.WaitCursor;
            dataGridView.SuspendLayout();
            List<int> rowIndexes = new List<int>();
            if (dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
                {
                    rowIndexes.Add(dataGridView.SelectedRows[i].Index);
                }
            }
            else if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
            {
                // In cell mode the current cell is selected first, so its row is always included
                // in the rows to move.
                dataGridView.CurrentCell.Selected = true;
                for (int j = 0; j < dataGridView.SelectedCells.Count; j++)
                {
                    if (!rowIndexes.Contains(dataGridView.SelectedCells[j].RowIndex))
                    {
                        rowIndexes.Add(dataGridView.SelectedCells[j].RowIndex);
                    }
                }
            }
            // Sorting lets the bounds checks compare only the first and last index. If a selected
            // row is already at the top or bottom edge, the whole move is cancelled.
            rowIndexes.Sort();
            if (up && rowIndexes[0] == 0)
            {
                dataGridView.ResumeLayout();
                Cursor = Cursors.Default;
                return;
            }
            if (!up && rowIndexes[rowIndexes.Count - 1] == dataGridView.RowCount - 1)
            {
                dataGridView.ResumeLayout();
                Cursor = Cursors.Default;
                return;
            }
            // Consecutive indexes are grouped into segments. Each segment holds the ids it moves,
            // the number of data rows among them, and a neighbour: the row above the segment when
            // moving up, or the row below it when moving down. Example: moving rows 3, 4 and 7 up
            // gives one segment with neighbour row 2 and another with neighbour row 6.
            List<ProtocolClassTableAndElements.moveSegment> segments = new List<ProtocolClassTableAndElements.moveSegment>();
            ProtocolClassTableAndElements.moveSegment moveSegment = null;
            for (int k = 0; k < rowIndexes.Count; k++)
            {
                dataGridView.Rows[rowIndexes[k]].Tag = null;
                // A gap between indexes closes the current segment. When moving down, its
                // neighbour is the row just after the segment's last index, for example row 5 for
                // a segment holding 3 and 4.
                if (moveSegment != null && rowIndexes[k] > rowIndexes[k - 1] + 1)
                {
                    if (!up)
                    {
                        moveSegment.idSasiada = (long)dataGridView.Rows[rowIndexes[k - 1] + 1].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value;
                        moveSegment.typSasiada = (ProtocolTableBase.rowType)dataGridView.Rows[rowIndexes[k - 1] + 1].Cells[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Value;
                    }
                    segments.Add(moveSegment);
                    moveSegment = null;
                }
                if (moveSegment == null)
                {
                    moveSegment = new ProtocolClassTableAndElements.moveSegment();
                    if (up)
                    {
                        moveSegment.idSasiada = (long)dataGridView.Rows[rowIndexes[k] - 1].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value;
                        moveSegment.typSasiada = (ProtocolTableBase.rowType)dataGridView.Rows[rowIndexes[k] - 1].Cells[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Value;
                    }
                }
                moveSegment.AddMovedIDList((long)dataGridView.Rows[rowIndexes[k]].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value);
                if ((ProtocolTableBase.rowType)dataGridView.Rows[rowIndexes[k]].Cells[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Value == ProtocolTableBase.rowType.DataRow)
                {
                    // Only rows whose type is DataRow are counted; title rows move without adding
                    // to testRowCount.
                    moveSegment.testRowCount++;
                }
            }
            if (moveSegment != null)
            {
                // The last segment has no following gap to set its neighbour on a downward move,
                // so it is set here. The check against -1 treats that value as not yet set.
                if (!up && moveSegment.idSasiada == -1)
                {
                    moveSegment.idSasiada = (long)dataGridView.Rows[rowIndexes[rowIndexes.Count - 1] + 1].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value;
                    moveSegment.typSasiada = (ProtocolTableBase.rowType)dataGridView.Rows[rowIndexes[rowIndexes.Count - 1] + 1].Cells[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Value;
                }
                segments.Add(moveSegment);
            }
            string nazwaAkcji = (up ? Program.Lang.ReadString("Undo", "MoveRowUp", "MoveRowUp") : Program.Lang.ReadString("Undo", "MoveRowDown", "MoveRowDown"));
            // The selection is moved only when the model reports that the rows were actually
            // moved.
            bool moved = protocolTable.MoveRows(up, segments, nazwaAkcji);
            protocolTable.ReLoadRow();
            if (moved)
            {
                dataGridView.ClearSelection();
                // After a move the grid switches to full-row selection, so the moved rows are
                // highlighted as whole rows.
                dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                int offset = 1;
                if (up)
                {
                    offset = -1;
                }
                // Example: moving rows 3 and 4 up moves the cursor up one row and selects rows 2
                // and 3.
                dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentCell.RowIndex + offset].Cells[dataGridView.CurrentCell.ColumnIndex];
                for (int l = 0; l < rowIndexes.Count; l++)
                {
                    dataGridView.Rows[rowIndexes[l] + offset].Selected = true;
                }
            }
            dataGridView.ResumeLayout();
            dataGridView.Refresh();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Collects the TABk_1_ID values of the selected cells' rows, without duplicates, or of the
        /// selected rows, keeping only long values, and returns them sorted ascending.
        /// </summary>
        private List<long> selectedTABk_1_ID()
        {
            List<long> ids = new List<long>();
            if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
            {
                for (int i = 0; i < dataGridView.SelectedCells.Count; i++)
                {
                    object value = dataGridView.Rows[dataGridView.SelectedCells[i].RowIndex].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value;
                    if (value is long && !ids.Contains((long)value))
                    {
                        ids.Add((long)value);
                    }
                }
            }
            else
            {
                for (int j = 0; j < dataGridView.SelectedRows.Count; j++)
                {
                    object rowValue = dataGridView.SelectedRows[j].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value;
                    if (rowValue is long)
                    {
                        ids.Add((long)rowValue);
                    }
                }
            }
            ids.Sort();
            return ids;
        }

        /// <summary>
        /// Builds pairs of grid index, TABk_1_ID, TAB_Index and row type for the selected rows or
        /// cells. In cell mode the current cell is selected first, so it is always included.
        /// </summary>
        private List<ProtocolClassTableAndElements.paraIdTypWiersza> selectedTABk_1_IDAndRowTyp()
        {
            int firstRow = int.MaxValue;
            int lastRow = 0;
            HashSet<int> selectedIndexes = new HashSet<int>();
            List<ProtocolClassTableAndElements.paraIdTypWiersza> result = new List<ProtocolClassTableAndElements.paraIdTypWiersza>();
            if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
            {
                if (dataGridView.CurrentCell != null)
                {
                    dataGridView.CurrentCell.Selected = true;
                }

                foreach (DataGridViewCell selectedCell in dataGridView.SelectedCells)
                {
                    selectedIndexes.Add(selectedCell.RowIndex);
                    firstRow = System.Math.Min(selectedCell.RowIndex, firstRow);
                    lastRow = System.Math.Max(selectedCell.RowIndex, lastRow);
                }
            }
            else
            {
                foreach (DataGridViewRow selectedRow in dataGridView.SelectedRows)
                {
                    selectedIndexes.Add(selectedRow.Index);
                    firstRow = System.Math.Min(selectedRow.Index, firstRow);
                    lastRow = System.Math.Max(selectedRow.Index, lastRow);
                }
            }
            // Only selected rows between the first and last selected row are included; unselected
            // ones inside a gap are skipped. Example: selecting rows 2 and 5 yields rows 2 and 5.
            // If nothing is selected, firstRow stays int.MaxValue and the loop never runs, so the
            // result is empty.
            for (int i = firstRow; i < lastRow + 1; i++)
            {
                if (!selectedIndexes.Contains(i))
                {
                    continue;
                }
                DataGridViewRow dataGridViewRow = dataGridView.Rows[i];
                object idValue = dataGridViewRow.Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value;
                object rowTypeValue = dataGridViewRow.Cells[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Value;
                object indexValue = dataGridViewRow.Cells[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index].Value;
                // A row is used only when its id, row type and index cells all hold long values.
                // Rows without them are skipped.
                if (idValue is long && rowTypeValue is long && indexValue is long)
                {
                    result.Add(new ProtocolClassTableAndElements.paraIdTypWiersza(dataGridViewRow.Index, System.Convert.ToInt64(idValue), System.Convert.ToInt64(indexValue), (ProtocolTableBase.rowType)System.Convert.ToInt64(rowTypeValue)));
                }
            }
            result.Sort();
            return result;
        }
    }
}
