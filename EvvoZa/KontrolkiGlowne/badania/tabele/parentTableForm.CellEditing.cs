/*
 * Handles in-place editing of the protocol grid and the panels around it. Each editor opens a
 * picker or dialog (state and evaluation, combo list, measurement points, fuse, whole-row editor)
 * or toggles a check mark. It then writes the result into protocolTable under an undo description,
 * recalculates row height, sets endEditOnPressEnter and calls SzukajKolejnejKomurkiDoEdycji,
 * mostly between SuspendLayout and ResumeLayout. The upper panel's text boxes are loaded and saved
 * through TableAndProtocolElements: a changed box carries a true Tag, and panelGornyIsModified
 * ties the save and cancel buttons to the grid's Enabled state. The general-conditions control
 * follows the current row, and its values can be written back to the selected rows. Mouse and key
 * handlers switch between cell and full-row selection, append rows with the Down key and delete
 * rows with the Delete key.
 */
using SkiaSharp;
using EvvoZa.DastawcyDanych;
using EvvoZa.DastawcyDanych.BazaDanych;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;
using EvvoZa.Pomocnicze;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using static EvvoZa.DastawcyDanych.Protocol.ProtocolClassTableAndElements;
using static EvvoZa.DastawcyDanych.Protocol.Table.ProtocolTableBase;
using EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using static EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe;
using static EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe.frmPunktyPomiarowe;
using ComponentFactory.Krypton.Toolkit;
using System.Collections.Generic;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    internal partial class parentTableForm : childUserControl
    {
         /// <summary>
         /// Builds one entry per selected row holding the grid row index, TABk_1_ID, TAB_Index and
         /// row type, read from the table's specific columns. A row is skipped unless all three
         /// cells hold a boxed long, so a row whose id cell is null or DBNull is left out.
         /// </summary>
         private List<paraIdTypWiersza> old_selectedTABk_1_IDAndRowTyp()
        {

            List<paraIdTypWiersza> returnowanie = new List<paraIdTypWiersza>();
            if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
            { //tryb CellSelect
                if (dataGridView.CurrentCell != null)
                {
                    // Selecting the current cell makes sure it appears in SelectedCells, so the
                    // row under the cursor is included even if nothing else is selected.
                    dataGridView.CurrentCell.Selected = true;
                }
                
                for (int i = 0; i < dataGridView.SelectedCells.Count; i++)
                {
                    DataGridViewRow row = dataGridView.Rows[dataGridView.SelectedCells[i].RowIndex];
                    object tmpmozeBytNull_TABk_ID = row.Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value;
                    object tmpmozeBytNull_rowTyp = row.Cells[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Value;
                    object tmpmozeBytNull_tabIndex = row.Cells[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index].Value;
                    // The is-long checks must all pass before Convert runs; a value of another
                    // type, such as an int or a string, also causes the row to be skipped.
                    if (tmpmozeBytNull_TABk_ID is long && tmpmozeBytNull_rowTyp is long && tmpmozeBytNull_tabIndex is long)
                    {
                        paraIdTypWiersza para = new paraIdTypWiersza(dataGridView.SelectedCells[i].RowIndex, Convert.ToInt64(tmpmozeBytNull_TABk_ID), Convert.ToInt64(tmpmozeBytNull_tabIndex), (rowType)Convert.ToInt64(tmpmozeBytNull_rowTyp));
                        // Several selected cells in one row produce the same row data; Contains
                        // keeps only the first one, as far as paraIdTypWiersza compares entries as
                        // equal.
                        if (!returnowanie.Contains(para))
                        {
                            returnowanie.Add(para);
                        }
                    }
                }
                
            }
            else
            { //tryb FullRowSelect
                // In FullRowSelect mode each selected row is listed once, so entries are added
                // without a duplicate check.
                for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
                {
                    DataGridViewRow row = dataGridView.SelectedRows[i];
                    object tmpmozeBytNull_TABk_ID = row.Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value;
                    object tmpmozeBytNull_rowTyp = row.Cells[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Value;
                    object tmpmozeBytNull_tabIndex = row.Cells[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index].Value;
                    if (tmpmozeBytNull_TABk_ID is long && tmpmozeBytNull_rowTyp is long && tmpmozeBytNull_tabIndex is long)
                    {
                        returnowanie.Add(new paraIdTypWiersza(row.Index, Convert.ToInt64(tmpmozeBytNull_TABk_ID), Convert.ToInt64(tmpmozeBytNull_tabIndex), (rowType)Convert.ToInt64(tmpmozeBytNull_rowTyp)));
                    }
                }
            }
            // Sorting makes the order independent of the order in which cells or rows were
            // selected.
            returnowanie.Sort();
            return returnowanie;
        }

        /// <summary>
        /// The current cell holds the opinion text and columnName names the sibling column with the
        /// verification value. Both are passed by ref to the dialog, and only when it returns true
        /// are both new values pushed together.
        /// </summary>
        private void EditStateAndEvaluationCell(string columnName)
        {
            object valueWeryfication = dataGridView.CurrentCell.OwningRow.Cells[columnName].Value;
            string valueOpinia = dataGridView.CurrentCell.Value.ToString();
            if (frmStateAndEvaluation.OpenWindow(FindForm(), ref valueWeryfication, ref valueOpinia))
            {
                dataGridView.SuspendLayout();
                // Both columns go into one dictionary, so a single ValuePush call with a single
                // undo entry changes them together.
                Dictionary<string, object> mods = new Dictionary<string, object>();
                mods.Add(dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].Name, valueOpinia);
                mods.Add(columnName, valueWeryfication.ToString());
                // The undo label comes from the language file, with %1% replaced by the new
                // opinion text.
                protocolTable.ValuePush(dataGridView.CurrentCell.RowIndex, mods, Program.interfaceLang.ReadString("Undo", "editCell", "").Replace("%1%", valueOpinia));
                RecalculateRowHeight(dataGridView.CurrentCell.RowIndex, 1);
                dataGridView.Refresh();
                dataGridView.endEditOnPressEnter = true;
                SzukajKolejnejKomurkiDoEdycji();
                dataGridView.ResumeLayout();
                dataGridView.Refresh();
            }
        }

        private void EditComboBoxCell()
        {
            // Clone copies only the schema of the cell's list table, and the loop then imports
            // every row. The dialog therefore works on a separate copy and cannot change the combo
            // cell's own data source.
            DataTable newTable = ((DataTable)((DataGridViewComboBoxCell)dataGridView.CurrentCell).DataSource).Clone();
            for (int i = 0; i < ((DataTable)((DataGridViewComboBoxCell)dataGridView.CurrentCell).DataSource).Rows.Count; i++)
            {
                newTable.ImportRow(((DataTable)((DataGridViewComboBoxCell)dataGridView.CurrentCell).DataSource).Rows[i]);
            }

            var current = dataGridView.CurrentCell.Value;
            // An empty cell becomes "", so ToString below does not run on null.
            if (current == null)
            {
                current = "";
            }

            string wartosc = comboBoxForm.ShowComboBoxForm(Program.mainForm, GetCellRectangleOnScreen(), newTable, current.ToString());
            // A null result from the dialog leaves the table and grid untouched.
            if (wartosc != null)
            {
                dataGridView.SuspendLayout();
                protocolTable.ValuePush(dataGridView.CurrentCell.RowIndex, dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].Name, wartosc, Program.interfaceLang.ReadString("Undo", "editCell", "").Replace("%1%", wartosc));
                RecalculateRowHeight(dataGridView.CurrentCell.RowIndex, 1);
                dataGridView.Refresh();
                dataGridView.endEditOnPressEnter = true;
                SzukajKolejnejKomurkiDoEdycji();
                dataGridView.ResumeLayout();
                dataGridView.Refresh();
            }
        }

        #region Edycje punktów pomiarowych


        /// <summary>
        /// Fills measurement-point names into the current column, starting at the current row, from
        /// the picker's result. It can insert a group title row first, can fill other fields
        /// through a template dialog, and then updates the current row and writes the remaining
        /// generated rows either as new rows or over the following ones. The grid is rebuilt at the
        /// end.
        /// </summary>
        private void SelectPunktPomiarowy(string punktyPomiaroweColumnName)
        {
            dataGridView.SuspendLayout();
            // The column (X) and row (Y) are saved because the grid rows may be cleared and
            // recreated below, and the current cell is restored from them at the end.
            Point oldPOS = new Point(dataGridView.CurrentCell.ColumnIndex, dataGridView.CurrentCell.RowIndex);
            this.Cursor = Cursors.WaitCursor;
            // A tableWirtual instance asks the picker for points without filtering by protocol;
            // every other table filters.
            bool filtrByProtocol = true;
            if (this is tableWirtual)
            {
                filtrByProtocol = false;
            }
            // A null callback means no choice was made; otherwise it carries the selection mode,
            // name or group, count and fill options.
            classPunktyPomiarowe.CallbackPunktyPomiarowe callback = Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_ShowSelectPunkty(filtrPunktowPomiarowych, dataGridView.CurrentCell.FormattedValue.ToString(), new frmPunktyPomiarowe.DelegatAnimacji(funkcjaAnimacji), GetCellRectangleOnScreen(), filtrByProtocol);

            // This runs with (1, false) as soon as the picker returns, before the null check, so
            // it also happens when nothing was chosen.
            funkcjaAnimacji(1, false);
            if (callback == null)
            {
                dataGridView.ResumeLayout();
                this.Cursor = Cursors.Default;
                return;
            }

            string DescriptionUndo = null;
            // For a group selection the title row must go in first, just before the current row,
            // so that the generated point rows follow it. After insertion the table is reloaded
            // and one grid row is inserted, which keeps the grid's row count equal to the table's.
            if (callback.metodSelect == 2 && !string.IsNullOrEmpty(callback.groupName))
            { //dodaj nowy tytul - najpierw trzeba to zrobic
                DescriptionUndo = Program.interfaceLang.ReadString("Undo", "addGroupPunkty", "addGroupPunkty").Replace("%1%", callback.groupName);
                var tydulRow = protocolTable.DictionaryForTitleRowOnBefore(dataGridView.CurrentCell.RowIndex, GetWarunkiOgolne());
                tydulRow.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, callback.groupName);
                protocolTable.InsertDataRow(null, tydulRow, DescriptionUndo);
                // Setting an empty string instead of null marks the undo step as already recorded
                // by InsertDataRow, so the UNDOSetNewPoint block further down is skipped.
                DescriptionUndo = "";
                protocolTable.ReLoadRow();
                dataGridView.Rows.Insert(dataGridView.CurrentRow.Index, 1);
            }

            //generowanie punktów
            List<Dictionary<string, object>> emptyProtocolRows = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentCell.RowIndex, callback.count);

            for (int i = 0; i < emptyProtocolRows.Count; i++)
            {
                string punktPomiarowy = "";
                // Mode 1 repeats one name, with a running number when numericStart is positive.
                // Example: punktName "Gniazdo", numericStart 3 and three rows give "Gniazdo 3",
                // "Gniazdo 4", "Gniazdo 5"; with numericStart 0 every row gets just "Gniazdo".
                if (callback.metodSelect == 1)
                {
                    punktPomiarowy = callback.punktName;
                    if (callback.numericStart > 0)
                    { 
                        punktPomiarowy += " " + (callback.numericStart + i);
                    }
                }
                else if (callback.metodSelect == 2)
                {
                    // Mode 2 takes the i-th group element, so groupElements must hold at least as
                    // many items as rows were generated.
                    punktPomiarowy = callback.groupElements[i];
                }

                // Adds the point column or overwrites the default value generated for it.
                if (!emptyProtocolRows[i].ContainsKey(punktyPomiaroweColumnName))
                {
                    emptyProtocolRows[i].Add(punktyPomiaroweColumnName, punktPomiarowy);
                }
                else
                {
                    emptyProtocolRows[i][punktyPomiaroweColumnName] = punktPomiarowy;
                }
            }

            // The template dialog is seeded with the general conditions plus the first generated
            // row's fields. Only keys missing from the conditions are added, so the general
            // conditions take precedence on shared keys.
            if (callback.createStandardRow)
            {
                Dictionary<string, object> warunkiOgolneTemp;
                if (kontrolkaWarunkowOgolnych != null)
                {
                    warunkiOgolneTemp = GetWarunkiOgolne();
                }
                else
                {
                    warunkiOgolneTemp = new Dictionary<string,object>();
                }
                
                foreach (var pole in emptyProtocolRows[0])
                {
                    if (!warunkiOgolneTemp.ContainsKey(pole.Key))
                    {
                        warunkiOgolneTemp.Add(pole.Key, pole.Value);
                    }
                }
                // frmWirtualTable gets the grid, the row count, the merged field values and the
                // protocol table to build the template from.
                frmWirtualTable wirtualTable = new frmWirtualTable(dataGridView, callback.count, warunkiOgolneTemp, protocolTable);
                if (wirtualTable.ShowDialog(Program.mainForm) == DialogResult.OK)
                {
                    Dictionary<string, object> wynik = wirtualTable.Wynik;
                    for (int i = 0; i < emptyProtocolRows.Count; i++)
                    {
                        foreach (var pole in wynik)
                        {
                            // Template values fill only keys that are missing or still null in a
                            // generated row, so the point name written above is kept. Example:
                            // TAB_Rate null in every row becomes the template value, while the
                            // point column stays as set.
                            if (emptyProtocolRows[i].ContainsKey(pole.Key))
                            {
                                if (emptyProtocolRows[i][pole.Key] == null)
                                {
                                    emptyProtocolRows[i][pole.Key] = pole.Value;
                                }
                            }
                            else
                            {
                                emptyProtocolRows[i].Add(pole.Key, pole.Value);
                            }
                        }
                    }
                }
                else
                {
                    // Cancelling the template dialog ends the whole action before any row is
                    // updated, so the generated rows are discarded.
                    wirtualTable.Dispose();
                    dataGridView.ResumeLayout();
                    this.Cursor = Cursors.Default;
                    return;
                }
                wirtualTable.Dispose();
            }

            //koniec stuff-u, jeszcze zapisanie akcji w UNDO
            if (DescriptionUndo == null)
            {
                string pp = "";
                if (callback.metodSelect == 1)
                {
                    pp = callback.punktName;
                }
                else if (callback.metodSelect == 2)
                {
                    pp = callback.groupName;
                }
                else
                {
                    // A selection mode other than 1 or 2 has no name for the undo label, so the
                    // method stops without writing any rows.
                    dataGridView.ResumeLayout();
                    this.Cursor = Cursors.Default;
                    return;
                }

                if (emptyProtocolRows.Count == 1)
                {
                    DescriptionUndo = Program.interfaceLang.ReadString("Undo", "editCell", "editCell").Replace("%1%", pp);
                }
                else
                {
                    if (callback.addAsNewRow)
                    {
                        DescriptionUndo = Program.interfaceLang.ReadString("Undo", "AddPunktyPomiarowe", "AddPunktyPomiarowe").Replace("%1%", pp).Replace("%2%", callback.count.ToString());
                    }
                    else
                    {
                        DescriptionUndo = Program.interfaceLang.ReadString("Undo", "FillPunktyPomiarowe", "FillPunktyPomiarowe").Replace("%1%", pp).Replace("%2%", callback.count.ToString());
                    }

                }
                Program.protokol.UNDOSetNewPoint(DescriptionUndo);
            }

            // Only the current column's DataPropertyName is passed as the column list, together
            // with fillOnlyEmpty, to each UpdateDataRow call below.
            List<string> columnToFill = new List<string>();
            columnToFill.Add(dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].DataPropertyName);
            int startRow = dataGridView.CurrentCell.RowIndex;
            // The first generated row always goes onto the current row; the rest are handled
            // below.
            protocolTable.UpdateDataRow(dataGridView.CurrentCell.RowIndex, emptyProtocolRows[0], callback.fillOnlyEmpty, columnToFill, null);
            emptyProtocolRows.RemoveAt(0);
            if (emptyProtocolRows.Count > 0)
            {
                // When the current row is the last grid row there are no rows below to overwrite,
                // so the remaining points are inserted as new rows instead.
                if (dataGridView.CurrentCell.RowIndex >= dataGridView.Rows.Count - 1)
                {
                    callback.addAsNewRow = true;
                }
                if (callback.addAsNewRow)
                {
                    // Newly inserted rows also receive the general conditions for every key the
                    // generated row does not already have.
                    Dictionary<string, object> warunkiOgolneTemp = GetWarunkiOgolne();
                    for (int i = 0; i < emptyProtocolRows.Count; i++)
                    {
                        foreach (var pole in warunkiOgolneTemp)
                        {
                            if (!emptyProtocolRows[i].ContainsKey(pole.Key))
                            {
                                emptyProtocolRows[i].Add(pole.Key, pole.Value);
                            }

                        }
                    }
                
                    protocolTable.InsertDataRow(null, emptyProtocolRows, null);
                }
                else
                {
                    // Without insertion the remaining rows are written over the rows that follow
                    // the current row, starting one below it.
                    protocolTable.UpdateDataRow(dataGridView.CurrentCell.RowIndex + 1, emptyProtocolRows, callback.fillOnlyEmpty, columnToFill, null);
                }
                // ReLoadRow returns the table's row count, and the grid rows are cleared and
                // recreated to exactly that count so grid row indexes match the table again.
                int ile = protocolTable.ReLoadRow();
                dataGridView.Rows.Clear();
                dataGridView.Rows.Add(ile);
            }
            dataGridView.endEditOnPressEnter = true;
            // Heights are recalculated for count rows starting at the first filled row, which also
            // covers the inserted or overwritten rows.
            RecalculateRowHeight(startRow, callback.count);
            dataGridView.CurrentCell = dataGridView.Rows[oldPOS.Y].Cells[oldPOS.X];
            SzukajKolejnejKomurkiDoEdycji();
            dataGridView.ResumeLayout();
            dataGridView.Refresh();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// wstawienie bezpiecznika jako punktu pomiarowego
        /// </summary>
        /// <param name="opcjekolumny"></param>
        private void EditFuse(ColumnSetup opcjekolumny)
        {
            // The column setup decides which fuse kinds the picker offers; when it names neither
            // RCD nor overcurrent, overcurrent is allowed so the picker always has a kind to show.
            bool allowRCD = opcjekolumny.fuseTyp.Contains(FuseType.RCD);
            bool allowPrzetezeniowe = opcjekolumny.fuseTyp.Contains(FuseType.Przetezeniowy);

            if (allowRCD == false && allowPrzetezeniowe == false)
            {
                allowPrzetezeniowe = true;
            }
            // An existing fuse of type NaN in this row's group is replaced by the last fuse chosen
            // in this table, which serves as the picker's starting value. A null fuse is passed on
            // as null.
            Fuse fuse = protocolTable.GetFuseFromGroup(opcjekolumny.columnName, dataGridView.CurrentCell.RowIndex);
            if (fuse != null && fuse.Typ == FuseType.NaN)
            {
                fuse = lastFuse;
            }

            Fuse backFuse = Program.bazaDanych.Bezpieczniki.Fuse_SelectFuse(fuse, GetCellRectangleOnScreen(), allowRCD, allowPrzetezeniowe);

            if (backFuse != null)
            {
                // The chosen fuse is kept in lastFuse, so the next empty fuse cell opens with it
                // preselected.
                lastFuse = backFuse;
                this.Cursor = Cursors.WaitCursor;
                dataGridView.SuspendLayout();
                protocolTable.InsertFuseIntoField(opcjekolumny.columnName, backFuse, dataGridView.CurrentCell.RowIndex);
                dataGridView.endEditOnPressEnter = true;
                RecalculateRowHeight(dataGridView.CurrentCell.RowIndex, 1);
                SzukajKolejnejKomurkiDoEdycji();

                // After the fuse is written, linked tables are refreshed through the current row's
                // LinkId value.
                refreshFuses();

                dataGridView.ResumeLayout();
                dataGridView.Refresh();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reads the LinkId cell of the current row as a semicolon-separated list of link ids and
        /// does nothing when it is empty. Example: "12;;15" splits into "12" and "15", since empty
        /// entries are removed.
        /// </summary>
        private void refreshFuses()
        {
            try
            {
                string[] links = (protocolTable.ValueNeed(dataGridView.CurrentRow.Index, protocolTable.SpecyficzneKolumny.LinkId)?.ToString() ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                if (links.Length == 0)
                {
                    return;
                }

                bool update = false;

                // Only tables in the Loop group ask the user. No removes the row's link and stops,
                // and Yes also pushes this table's fuses into the linked table. For other groups
                // the update flag stays false.
                if (frmLinkToTable.groupTable(protocolTable.TypProtokolu) == frmLinkToTable.GroupTable.Loop)
                {
                    // The box offers only Yes and No, so any answer that passes the No check sets
                    // update to true.
                    DialogResult result = MyKryptonMessageBox.Show(Program.mainForm, Program.Lang.ReadString("Other", "FusesUpdate", "FusesUpdate"), protocolTable.ProtocolTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (result == DialogResult.No)
                    {
                        deleteLink(dataGridView.CurrentRow.Index);
                        return;
                    }
                    update = result == DialogResult.Yes;
                }

                // A link id that Convert.ToInt32 cannot parse throws and ends up in the catch
                // below, so the table is not reloaded.
                foreach (string item in links)
                {
                    if (update)
                    {
                        updateFuses(Convert.ToInt32(item));
                    }
                    refreshFusesIfRequired(Convert.ToInt32(item));
                    break;
                }
                // The linked fuse is written back into this table's rows, so they are read anew.
                protocolTable.ReLoadRow();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Finds which table in the link structure holds the fuses and copies this protocol type's
        /// fuses for the link into it. When whichTableIsInFuses returns null there is no target and
        /// nothing is copied.
        /// </summary>
        private void updateFuses(int linkID)
        {
            List<LinkedTableStructure> linkStructure = Program.protokol.linkedTable.getAllLinkedStructure(linkID.ToString());
            TableWhereLinkedFuses reducedLinkStructure = whichTableIsInFuses(linkStructure);
            if (reducedLinkStructure == null)
            {
                return;
            }

            Dictionary<string, object> newFuses = Program.protokol.linkedTable.getFusses(protocolTable.TypProtokolu.ToString(), linkID.ToString());
            // The copied fuses are stored under the target structure's own LinkId, not under the
            // id passed in.
            Program.protokol.linkedTable.addFusses(reducedLinkStructure.LinkId, reducedLinkStructure.table, newFuses);
        }

        /// <summary>
        /// Clears the row's link by writing an empty string to the LinkId column, with an empty
        /// undo description.
        /// </summary>
        private void deleteLink(int row)
        {
            Dictionary<string, object> delete = new Dictionary<string, object> { { protocolTable.SpecyficzneKolumny.LinkId, "" } };
            protocolTable.ValuePush(row, delete, "");

        }

        /// <summary>
        /// Toggles the cell between "✔" and "". Any value that is not a string, such as null or
        /// DBNull, counts as empty and becomes "✔". Example: "✔" becomes "", and "x" also becomes
        /// "".
        /// </summary>
        private void EditCheckBoxCell()
        {
            var value = dataGridView.CurrentCell.Value;
            if (!(value is string))
            {
                value = "";
            }
            if (string.IsNullOrEmpty(value.ToString()))
            {
                value = "✔";
            }
            else
            {
                value = "";
            }
            // The undo label shows the new value, so clearing the mark gives a label with an empty
            // %1%.
            protocolTable.ValuePush(dataGridView.CurrentCell.RowIndex, dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].Name, value, Program.interfaceLang.ReadString("Undo", "editCell", "").Replace("%1%", value.ToString()));
            RecalculateRowHeight(dataGridView.CurrentCell.RowIndex, 1);
            dataGridView.endEditOnPressEnter = true;
            dataGridView.Refresh();
            SzukajKolejnejKomurkiDoEdycji();
        }

        /// <summary>
        /// Edits nine fixed TAB_ columns of the current row in one dialog. Each of those cells must
        /// hold a non-null value, because ToString is called on it to fill the dialog.
        /// </summary>
        private void EditTableRow()
        {
            dataGridView.SuspendLayout();
            List<string> columnVisiblecolumnName = new List<string>();
            columnVisiblecolumnName.Add("TAB_PomType");
            columnVisiblecolumnName.Add("TAB_Shape");
            columnVisiblecolumnName.Add("TAB_Score");
            columnVisiblecolumnName.Add("TAB_LimitMin");
            columnVisiblecolumnName.Add("TAB_LimitMax");
            columnVisiblecolumnName.Add("TAB_Rate");
            columnVisiblecolumnName.Add("TAB_FuseIdn");
            columnVisiblecolumnName.Add("TAB_FuseType");
            columnVisiblecolumnName.Add("TAB_Ul");

            DataGridViewCellCollection row = dataGridView.CurrentRow.Cells;
            Dictionary<string, object> columnNameandVisibleValue = new Dictionary<string, object>();
            foreach (var item in columnVisiblecolumnName)
            {
                columnNameandVisibleValue.Add(item, row[item].Value.ToString());
            }
            // The dialog returns the edited values, or null when the edit is cancelled.
            columnNameandVisibleValue = EditTableRowForm.ShowEditTableRowForm(Program.mainForm, GetCellRectangleOnScreen(), columnNameandVisibleValue);
            if (columnNameandVisibleValue != null)
            {
                // The undo label names the header of the column the user was in, not every column
                // that changed.
                protocolTable.UpdateDataRow(dataGridView.CurrentCell.RowIndex, new List<Dictionary<string, object>>() { columnNameandVisibleValue }, false, Program.interfaceLang.ReadString("Undo", "editCell", "").Replace("%1%", dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].HeaderText));
                RecalculateRowHeight(dataGridView.CurrentCell.RowIndex, 1);
                dataGridView.UpdateRowHeightInfo(dataGridView.CurrentCell.RowIndex, true);
                dataGridView.Refresh();
                dataGridView.endEditOnPressEnter = true;
                SzukajKolejnejKomurkiDoEdycji();
                dataGridView.ResumeLayout();
                dataGridView.Refresh();
            }
            else
            {
                // On cancel only the layout is resumed, and no data is written.
                dataGridView.ResumeLayout();
            }
        }

        #endregion Edycje punktów pomiarowych


        #region PanelGorny

        /// <summary>
        /// Walks the upper panel's controls and refills every text box from the stored protocol
        /// elements, which also discards unsaved edits.
        /// </summary>
        protected virtual void LoadPanelGorny()
        {

            PanelGorny.SuspendLayout();
            LoadDataToContainer(PanelGorny.Panel);
            PanelGorny.ResumeLayout();
        }

        private void LoadDataToContainer(Control kontrolka)
        {

            // A control with children is treated as a container and searched recursively. Only
            // childless controls are loaded, each by its Name for this protocol type and
            // TREk_1_ID.
            for (int i = 0; i < kontrolka.Controls.Count; i++)
            {
                if (kontrolka.Controls[i].Controls.Count > 0)
                {
                    LoadDataToContainer(kontrolka.Controls[i]);
                }
                else
                {
                    Control element = kontrolka.Controls[i];
                    string loadValue = Program.protokol.TableAndProtocolElements.LoadData(protocolTable.TypProtokolu, protocolTable.TREk_1_ID, element.Name);
                    // The TextChanged handler is detached while the text is set, so loading a
                    // value does not mark the box as edited.
                    if (element is KryptonTextBox)
                    {
                        ((KryptonTextBox)element).TextChanged -= panelGorny_TextChanged;
                        element.Text = loadValue;
                        ((KryptonTextBox)element).TextChanged += panelGorny_TextChanged;
                    }
                }
            }
            // Clearing the flag also disables the save and cancel buttons and re-enables the grid.
            panelGornyIsModified = false;
        }

        /// <summary>
        /// Tag = true marks this control for the next save, which then resets it to null.
        /// </summary>
        private void panelGorny_TextChanged(object sender, EventArgs e)
        {
            if (sender != null && sender is Control)
            {
                ((Control)sender).Tag = true;
                panelGornyIsModified = true;
            }
        }


        /// <summary>
        /// The save button's Enabled state is the stored flag, so the getter reads it back. While
        /// changes are pending the grid is disabled, so table editing cannot mix with unsaved panel
        /// edits.
        /// </summary>
        protected bool panelGornyIsModified
        {
            set
            {
                ButtonEnabled enable = ButtonEnabled.False;
                if (value)
                {
                    enable = ButtonEnabled.True;
                }
                buttonSaveChangePanelGorny.Enabled = enable;
                buttonCancelChangePanelGorny.Enabled = enable;
                dataGridView.Enabled = !value;
            }
            get
            {
                return buttonSaveChangePanelGorny.Enabled == ButtonEnabled.True;
            }
        }

        protected virtual void SavePanelGorny()
        {

            // With no pending change nothing is saved and no undo point is created.
            if (!panelGornyIsModified)
            {
                return;
            }
            PanelGorny.SuspendLayout();
            // The undo label names the current object (%1%) and the protocol title (%2%).
            string undoString = Program.interfaceLang.ReadString("Undo", "ChangePanelGorny", "").Replace("%1%", Program.protokol.ObiectTree.CurrentObject.name).Replace("%2%", protocolTable.ProtocolTitle);

            SaveDataToContainer(PanelGorny.Panel, ref undoString);

            PanelGorny.ResumeLayout();
        }

        /// <summary>
        /// Saves each childless control whose Tag is true and then clears its Tag. undoString is by
        /// ref so that the undo point is set once, before the first saved control, and nested calls
        /// see it already consumed. When no control is tagged, no undo point is set.
        /// </summary>
        private void SaveDataToContainer(Control kontrolka, ref string undoString)
        {
            for (int i = 0; i < kontrolka.Controls.Count; i++)
            {
                if (kontrolka.Controls[i].Controls.Count > 0)
                {
                    SaveDataToContainer(kontrolka.Controls[i], ref undoString);
                }
                else
                {
                    Control element = kontrolka.Controls[i];
                    string savedValue = null;
                    if (element.Tag != null && element.Tag is bool && (bool)element.Tag)
                    {
                        if (element is KryptonTextBox)
                        {
                            // Only text boxes give a value; a tagged control of another type is
                            // saved with null.
                            savedValue = element.Text;
                        }

                        if (!string.IsNullOrEmpty(undoString))
                        {
                            Program.protokol.UNDOSetNewPoint(undoString);
                            undoString = null;
                        }
                        Program.protokol.TableAndProtocolElements.SaveData(protocolTable.TypProtokolu, protocolTable.TREk_1_ID, element.Name, savedValue);
                        element.Tag = null;
                    }
                }
            }
            panelGornyIsModified = false;
        }

        private void buttonSaveChangePanelGorny_Click(object sender, EventArgs e)
        {
            SavePanelGorny();
        }

        private void buttonCancelChangePanelGorny_Click(object sender, EventArgs e)
        {
            // Cancel reloads the stored values, which overwrites the edits and clears the modified
            // flag.
            LoadPanelGorny();
        }


        #endregion Panel Górny



        #region UpdateWarunki Ogolne ze zmiany pol ogolnych

        /// <summary>
        /// Keeps the general-conditions control in step with the current row and disables it when
        /// there is no current row.
        /// </summary>
        private void dataGridView_CurrentCellChanged(object sender, EventArgs e)
        {


            if (kontrolkaWarunkowOgolnych != null)
            {
                if (dataGridView.CurrentRow != null)
                {
                    kontrolkaWarunkowOgolnych.SetValue(dataGridView.CurrentRow);
                    kontrolkaWarunkowOgolnych.Enabled = true;
                }
                else
                {
                    kontrolkaWarunkowOgolnych.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Writes the new general conditions to the selected rows. A single selected title row can
        /// also extend the update to the data rows that follow it.
        /// </summary>
        internal void UpdateWarunkiOgolne(Dictionary<string, object> noweWarunki)
        {
            this.Cursor = Cursors.WaitCursor;
            dataGridView.SuspendLayout();

            //najpierw sprawdzany czy mamy wiersz tytulowy w zakresie updatu
            List<int> wierszeDoUpdate = new List<int>();
            if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
            {
                if (dataGridView.CurrentCell != null)
                {
                    // As in the selection helpers, the current cell is selected so its row is
                    // always part of the update.
                    dataGridView.CurrentCell.Selected = true;
                }
                for (int i = 0; i < dataGridView.SelectedCells.Count; i++)
                {
                    if (!wierszeDoUpdate.Contains(dataGridView.SelectedCells[i].RowIndex))
                    {
                        wierszeDoUpdate.Add(dataGridView.SelectedCells[i].RowIndex);
                    }
                }
            }
            else if (dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
                {
                    wierszeDoUpdate.Add(dataGridView.SelectedRows[i].Index);
                }
            }
            // Sorting puts the lowest row first, which the title-row check relies on.
            wierszeDoUpdate.Sort();

            //zapytnie co z tytłami
            if (wierszeDoUpdate.Count == 1 && protocolTable.GetRowType(wierszeDoUpdate[0]) == rowType.TitleRow)
            {
                DialogResult Result = MyKryptonMessageBox.Show(Program.mainForm, Program.Lang.ReadString("Other", "UpdateStaticValueForNextTitle", "UpdateStaticValueForNextTitle"), protocolTable.ProtocolTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                if (Result == DialogResult.Cancel)
                {
                    dataGridView.ResumeLayout();
                    this.Cursor = Cursors.Default;
                    return;
                }
                else if (Result == DialogResult.Yes)
                {
                    this.Cursor = Cursors.WaitCursor;
                    //zmodyfikuj kolejne wiersze
                    bool dalej = true;
                    // Collects consecutive data rows after the title until a non-data row or the
                    // end of the grid. Example: title at 4, data at 5 and 6, title at 7 gives rows
                    // 4, 5 and 6.
                    int ilewstawic = wierszeDoUpdate[0] + 1;
                    while (dalej)
                    {
                        if (ilewstawic < dataGridView.Rows.Count && protocolTable.GetRowType(ilewstawic) == rowType.DataRow)
                        {
                            wierszeDoUpdate.Add(ilewstawic);
                        }
                        else
                        {
                            dalej = false;
                        }
                        ilewstawic++;
                    }
                }
            }

            //parametry do wiadomości w UNDO
            string undoString = Program.interfaceLang.ReadString("Undo", "changeStaticParameter", "changeStaticParameter");
            this.Cursor = Cursors.WaitCursor;

            Program.mainForm.ShowProgresBar(Program.interfaceLang.ReadString("Other", "calculateNewValue", "calculateNewValue"), wierszeDoUpdate.Count);
            for (int i = 0; i < wierszeDoUpdate.Count; i++)
            {



                if (protocolTable.GetRowType(wierszeDoUpdate[i]) == rowType.TitleRow)
                {
                    //na wierszach tytułowych ustawiane symbole
                    Dictionary<string, object> tempNoweWarunki = new Dictionary<string, object>(noweWarunki);
                    // Only a title row that already has a symbol gets a new one, taken as text
                    // from the general-conditions control.
                    if (!string.IsNullOrEmpty(protocolTable.ValueNeed(wierszeDoUpdate[i], protocolTable.SpecyficzneKolumny.ColumnSymbol) as string))
                    {
                        tempNoweWarunki.Add(protocolTable.SpecyficzneKolumny.ColumnSymbol, kontrolkaWarunkowOgolnych.GetValueAsString());
                    }




                    protocolTable.UpdateDataRow(wierszeDoUpdate[i], tempNoweWarunki, false, null, undoString);
                }
                else
                {
                    Dictionary<string, object> tempNoweWarunki = new Dictionary<string, object>(noweWarunki);
                    protocolTable.UpdateDataRow(wierszeDoUpdate[i], tempNoweWarunki, false, null, undoString);
                }
                // Only the first UpdateDataRow carries the undo label, so the whole batch is one
                // undo step.
                undoString = null; //reszta bez undo
                Program.mainForm.SetProgresBar(i);
            }

            dataGridView.Select();
            dataGridView.ResumeLayout();
            dataGridView.Refresh();
            Program.mainForm.HideProgresBar();
            this.Cursor = Cursors.Default;


        }

        /// <summary>
        /// Returns an empty dictionary when there is no general-conditions control, so callers can
        /// merge its entries without a null check.
        /// </summary>
        internal Dictionary<string, object> GetWarunkiOgolne()
        {
            if (kontrolkaWarunkowOgolnych != null)
            {
                Dictionary<string, object> warunkiOgolneNowe = kontrolkaWarunkowOgolnych.GetValue();

                return warunkiOgolneNowe;
            }
            else
            {
                return new Dictionary<string, object>();
            }
        }


        #endregion

        #region Zmiana trybu zaznaczania na pełny wierzch w razie maus right down

        /// <summary>
        /// A right click on an unselected cell switches to cell selection and selects that cell,
        /// while a right click on an already selected cell keeps the selection. A right click on a
        /// row or column header returns before the mode logic below. Every other click sets the
        /// mode by where it lands: row header gives full-row mode, a cell gives cell mode, and a
        /// column header selects that whole column.
        /// </summary>
        private void kryptonDataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {

                if (e.ColumnIndex == -1)
                {//nagłówek rowa

                    return;
                }
                if (e.RowIndex == -1)
                {//naglówek kolumny
                    return;
                }

                //tu reszta ramek
                if (dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected)
                {//kliknięta komórka jest zaznaczona - nie zmieniam nic
                    return;
                }

                dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
                dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
                dataGridView.CurrentCell.Selected = true;

            }
            //na zwykłe kliknięcie itp itd ustawiam zwyczajowy tryb (full row,'cell smart select'
            // bo zwyczajnie tego używam
            if (e.ColumnIndex == -1)
            {
                dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else
            {
                dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
                if (e.RowIndex == -1)
                {
                    // A column header click clears the selection and selects the column's cell in
                    // every row, while staying in cell mode.
                    dataGridView.ClearSelection();
                    foreach (DataGridViewRow item in dataGridView.Rows)
                    {
                        // A row whose Index is -1 is a shared row in DataGridView and is skipped.
                        if (item.Index != -1)
                        {
                            item.Cells[e.ColumnIndex].Selected = true;
                        }
                    }
                }
            }
        }


        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    // Enter is marked handled, so the grid does not run its own handling of this
                    // key press.
                    e.Handled = true;
                    break;
                // Down with no current cell, or on the last row, appends one data row. The
                // auto-size modes are saved and set aside around the insert and then restored, and
                // the key is marked handled.
                case Keys.Down:
                    if (dataGridView.CurrentCell == null)
                    {
                        e.Handled = true;
                        PrepareDataGridViewForBulkInsert(out DataGridViewAutoSizeColumnsMode oldColumnsMode, out DataGridViewAutoSizeRowsMode oldRowsMode, out DataGridViewRowHeadersWidthSizeMode oldHeadersMode);
                        AddNewDataRowInEndTable(1);
                        RestoreDataGridViewFromBulkInsert(oldColumnsMode, oldRowsMode, oldHeadersMode);
                    }
                    else if (dataGridView.CurrentCell.RowIndex == dataGridView.Rows.Count - 1)
                    {
                        e.Handled = true;
                        PrepareDataGridViewForBulkInsert(out DataGridViewAutoSizeColumnsMode oldColumnsMode, out DataGridViewAutoSizeRowsMode oldRowsMode, out DataGridViewRowHeadersWidthSizeMode oldHeadersMode);
                        AddNewDataRowInEndTable(1);
                        RestoreDataGridViewFromBulkInsert(oldColumnsMode, oldRowsMode, oldHeadersMode);
                    }
                    break;
                case Keys.Delete:
                    // Delete removes rows only outside cell edit mode, so inside an editor it
                    // still deletes text.
                    if (!dataGridView.IsCurrentCellInEditMode)
                    {
                        DeleteRows();
                    }
                    break;
                case Keys.F2:
                    // F2's own key press is suppressed, so editing starts only from the queued
                    // space key.
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    
                    char spaceChar = ' ';
                    SendKeys.Send(spaceChar.ToString()); //uruchamiam sobie zdarzenie EditingControlShowing
                    break;
            }


        }


        #endregion


    }
}
