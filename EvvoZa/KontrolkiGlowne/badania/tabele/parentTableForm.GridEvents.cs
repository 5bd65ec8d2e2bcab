/*
 * Handles the keyboard, mouse, selection, tooltip and context-menu events of the shared grid that
 * shows a protocol table. Keystrokes and double-clicks go through dataGridView1_KeyPress, which
 * either opens the editor that the current column's ColumnSetup type calls for or starts text
 * editing. When a cell edit ends, SzukajKolejnejKomurkiDoEdycji moves right and then down to the
 * next visible, editable cell, appending a data row at the end if needed. It can then restart
 * editing through the opuzniacz timer, which re-enters the key handler with Enter. Context-menu
 * items forward to the table's own operations or to main form handlers. The last region assigns or
 * clears this table's methods in the delegate slots of the two measurement data windows held in
 * Program.bazaDanych, so the table that registered last receives the data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Reader5;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;
using System.Data.SQLite;
using EvvoZa.Pomocnicze;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    internal partial class parentTableForm : childUserControl
    {
        #region Event na elementach tablic
        /// <summary>
        /// Wywoływany przy nacisnięciu klawisza podczas edycji komórki, mamy zdarzenie na tablicy gdzie 
        /// wywołuje się, a trzeba pamiętać, ze tablica jest jedna dla wszystkich TabeliR i innych
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Everything runs inside a try so that an exception from an editor dialog or a table
            // call is logged instead of leaving the grid event, and the catch puts the handler
            // subscription back in order.
            try
            {
                // Without a current cell there is nothing to edit, so the key is swallowed and the
                // grid does not act on it.
                if (dataGridView.CurrentCell == null)
                {
                    e.Handled = true;
                    return;
                }

                bool startEditIsChar = false;
                string editStartStr = null;
                // The grid row index is used directly as the protocolTable row index, so grid rows
                // and table rows must stay in the same order.
                int i = dataGridView.CurrentCell.RowIndex;

                #region TitleRow 
                //jeżeli doajemy znak w komórce TitleRow to zignorować szukanie kolejnego elementu
                if(protocolTable.GetRowType(i) == ProtocolTableBase.rowType.TitleRow)
                {
                    // Title rows are never edited inline. Only Enter opens the title dialog, and
                    // every other key reaches the return below without being marked as handled.
                    if(e.KeyChar == '\r')
                    {
                        // The dialog is seeded with the current title text and symbol cell values.
                        // A null result means it was cancelled, and then nothing in the table
                        // changes.
                        Dictionary<string, object> noweValue = frmEditTitleRow.EditTitle(
                            dataGridView.Rows[i].Cells[protocolTable.SpecyficzneKolumny.ColumnTitleText].Value.ToString(),
                            dataGridView.Rows[i].Cells[protocolTable.SpecyficzneKolumny.ColumnSymbol].Value.ToString(),
                            protocolTable, kontrolkaWarunkowOgolnych);
                        if (noweValue != null)
                        {
                            // The Yes/No answer, with Yes as the default button, is taken before
                            // any data changes and is passed to UpdateTitleRow as its boolean
                            // argument.
                            bool ask = MyKryptonMessageBox.Show(this.FindForm(), Program.Lang.ReadString("Undo", "confirmChangeDefaultParameterToGroup",
                                "confirmChangeDefaultParameterToGroup"),
                                protocolTable.ProtocolTitle, MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes;


                            
                            // UniqueTextUndo is still null when it is handed to UpdateTitleRow.
                            string UniqueTextUndo = null;
                            this.Cursor = Cursors.WaitCursor;
                            // Layout stays suspended while the row is updated and resized, so the
                            // grid does not relayout after each step.
                            dataGridView.SuspendLayout();
                            protocolTable.UpdateTitleRow(i, noweValue, ask, UniqueTextUndo);
                            // New title text can need a different height, so the minimum height is
                            // recomputed and also stored as referedHeight in the row's RowSetup
                            // tag. This keeps the tag and the grid row in step, and it relies on
                            // every row's Tag being a RowSetup.
                            dataGridView.Rows[i].MinimumHeight = CalculateRowHeight(i);
                            ((RowSetup)dataGridView.Rows[i].Tag).referedHeight = dataGridView.Rows[i].MinimumHeight;
                            // Passing false refreshes the height info of this single row only.
                            dataGridView.UpdateRowHeightInfo(i, false);
                            dataGridView.ResumeLayout();
                            this.Cursor = Cursors.Default;
                            dataGridView.Refresh();
                            

                        }

                        // This refresh also runs when the dialog was cancelled.
                        dataGridView.Refresh();
                    }
                    return;
                }
                #endregion

                //czy komórka do edycji
                ColumnSetup column = (ColumnSetup)dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].Tag;
                // Each column carries its ColumnSetup in Tag. For read-only columns the key is
                // swallowed, so typing in them does nothing.
                if(!column.canEdit)
                {
                    e.Handled = true;
                    return;
                }


                // The handler unsubscribes itself while it opens editors or starts editing, so
                // that keys raised during that work do not re-enter it. Every normal exit below
                // subscribes it again.
                dataGridView.KeyPress -= dataGridView1_KeyPress;
                // Columns with their own editor consume the key here. Only PunktPomirowy columns
                // with a key other than Enter, and columns of other types, go on to text editing
                // below.
                switch (column.typ)
                {                    
                    // Any key on a fuse column opens the fuse editor.
                    case ColumnSetup.EnumTypKolumny.Fuses:
                        EditFuse(column);
                        e.Handled = true;
                        dataGridView.KeyPress += dataGridView1_KeyPress;
                        return;

                    // A checkbox cell toggles only on space or Enter. Any other key is swallowed
                    // without a change.
                    case ColumnSetup.EnumTypKolumny.CheckBox:
                        if(e.KeyChar == ' ' || e.KeyChar == '\r')
                        {
                            EditCheckBoxCell();
                        }                        
                        e.Handled = true;
                        dataGridView.KeyPress += dataGridView1_KeyPress;
                        return;

                    // Any key on a combo column opens the combo editor instead of typing into the
                    // cell.
                    case ColumnSetup.EnumTypKolumny.ComboBox:
                        EditComboBoxCell();
                        e.Handled = true;
                        dataGridView.KeyPress += dataGridView1_KeyPress;
                        return;

                    // Only Enter opens the measuring point selection, keyed by the column's
                    // DataPropertyName. Other keys break out of the switch and start normal text
                    // editing in this column.
                    case ColumnSetup.EnumTypKolumny.PunktPomirowy:
                        if (e.KeyChar == '\r')
                        {
                            SelectPunktPomiarowy(dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].DataPropertyName);
                            e.Handled = true;
                            dataGridView.KeyPress += dataGridView1_KeyPress;
                            return;
                        }
                        break;

                    // The column's dataSource is handed to the state and evaluation editor.
                    case ColumnSetup.EnumTypKolumny.StateAndEvaluation:
                        EditStateAndEvaluationCell(column.dataSource);
                        e.Handled = true;
                        dataGridView.KeyPress += dataGridView1_KeyPress;
                        return;

                    // Any key on this column type opens the form that edits the whole row.
                    case ColumnSetup.EnumTypKolumny.EditTableRowForm:
                        EditTableRow();
                        e.Handled = true;
                        dataGridView.KeyPress += dataGridView1_KeyPress;
                        return;
                }


                // Every key is marked as handled here. startEditIsChar becomes BeginEdit's
                // selectAll argument, and editStartStr holds the text to seed the editor with.
                switch (e.KeyChar)
                {
                    // Enter starts editing with the whole content selected and types nothing.
                    case '\r':   //nie wlkączaj edycji tylko pokaż kursor
                        e.Handled = true;
                        startEditIsChar = true;
                        break;

                    // Space starts editing without select-all and inserts no space.
                    case ' ':    //spacja - edycja kursor na początku
                        e.Handled = true;
                        break;

                    // 'q' behaves like Enter, and the letter itself is not inserted.
                    case 'q':    //"q" - edycja kursore na początku
                        e.Handled = true;
                        startEditIsChar = true;
                        break;

                    // Any other key is kept so it can replace the cell text. Control characters
                    // are filtered out below.
                    default:      //inne                         
                        e.Handled = true;
                        editStartStr = e.KeyChar.ToString();
                        startEditIsChar = true;                        
                        break;
                }

                //rozpoczecie edycji komórki
                dataGridView.BeginEdit(startEditIsChar);

                //jeżeli w komróce jest moze wpisana coś nowego na starcie edycji
                if (!string.IsNullOrEmpty(editStartStr) && !char.IsControl(editStartStr[0]) && dataGridView.EditingControl is System.Windows.Forms.TextBoxBase)
                {
                    // For example, typing '5' on a text cell gives selectAll true, so the editor
                    // text becomes "5" in place of the old value and the caret moves to position
                    // 1. Editing controls that are not text boxes only enter edit mode.
                    if (startEditIsChar)
                    {
                        dataGridView.EditingControl.Text = editStartStr;
                    }
                    else
                    {
                        dataGridView.EditingControl.Text += editStartStr;
                    }
                    ((TextBoxBase)dataGridView.EditingControl).SelectionStart = dataGridView.EditingControl.Text.Length;
                }

                //włączenie zdarzenia
                dataGridView.KeyPress += dataGridView1_KeyPress;
            }
            catch (Exception m)
            {
                // The error goes to the log with the handler name as a prefix, and the exception
                // is not rethrown to the grid.
                Logger.WriteError("parentTableForm.dataGridView1_KeyPress: " + m.Message, true);
                // Removing and then adding leaves exactly one subscription, whether the exception
                // came before or after the handler unsubscribed itself, because removing a handler
                // that is not attached does nothing.
                dataGridView.KeyPress -= dataGridView1_KeyPress;
                dataGridView.KeyPress += dataGridView1_KeyPress;
                return;
            }
        }

        /// <summary>
        /// Đwnyczesne kliniecie w MouseDown i Up w celu poprawnego działanie wybierania EVL, RCD itp
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Double-clicks on column or row headers (index -1) are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            // A double-click on a cell is treated as Enter (char 13) on the current cell, so it
            // opens the same per-column editor or starts editing the same way the keyboard does.
            dataGridView1_KeyPress(sender, new KeyPressEventArgs((char)13));
            
        }

        private void dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right-click on a cell shows the context menu and then calls the label hook.
            // Right-clicks on headers show nothing.
            if (e.Button == MouseButtons.Right)
            {
                if (e.ColumnIndex > -1 && e.RowIndex > -1)
                {
                    parentTableFormDataGridViewcontextMenu.Show(sender);
                    ChangeLabelBaseOnCellClick(sender, e);
                }
            }
            if (e.Button == MouseButtons.Left)
            { 
                // Left clicks call the label hook only when the form's Name is "tableR18Form".
                if(e.ColumnIndex > -1 && e.RowIndex > -1 && this.Name == "tableR18Form") //TabelaR 1.8
                {
                    ChangeLabelBaseOnCellClick(sender, e);
                }
            }
        }

        /// <summary>
        /// This is an empty hook in the base class. A derived table form overrides it to react to
        /// the clicked cell, and otherwise clicks change nothing.
        /// </summary>
        public virtual void ChangeLabelBaseOnCellClick(object sender,DataGridViewCellMouseEventArgs e)
        {
            
        }

        #region ten kod był wcześniej na DataGridView i był wykonywany dla wszystkich tabelaR, funkcje są tego samego rodzaju, ale sa rozne cza ze nie wiem co tam zostało zmienione
        void parentTableFormDataGridViewcontextMenu_Opening(object sender, CancelEventArgs e)
        {
            // Copy, cut and delete are enabled only when there is a current cell. Paste follows
            // the main form's check of the clipboard for table data.
            contexMenuCopy.Enabled =
            contextMenuCut.Enabled =
            contextMenuDelete.Enabled = dataGridView.CurrentCell != null;
            contextMenuPast.Enabled = Program.mainForm.ClipboardContainsTableData();

            // kryptonContextMenuItems5 and its separator are visible only when the current
            // column's DataPropertyName equals the table's ColumnNo column.
            kryptonContextMenuItems5.Visible =
            kryptonContextMenuSeparator3.Visible = protocolTable.SpecyficzneKolumny.ColumnNo == dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].DataPropertyName;
        }

     
        void contexMenuCopy_Click(object sender, EventArgs e)
        {
            Copy();
        }

        void contextMenuCut_Click(object sender, EventArgs e)
        {
            Cut();
        }

        void contextMenuPast_Click(object sender, EventArgs e)
        {
            // Pasting is delegated to Past with the argument 1.
            Past(1);
        }

        void contextMenuDelete_Click(object sender, EventArgs e)
        {
            DeleteRows();
        }

        void contextMenuDouble_Click(object sender, EventArgs e)
        {
            // This handler and the three that follow pass their sender and event args unchanged to
            // the main form's duplication handlers.
            Program.mainForm.doubleRow_Click(sender, e);
        }

        void contextMenuDoubleMany_Click(object sender, EventArgs e)
        {
            Program.mainForm.doubleMany_Click(sender, e);
        }

        void contextMenuDoubleOnEnd_Click(object sender, EventArgs e)
        {
            Program.mainForm.doubleToEnd_Click(sender, e);
        }

        void contextMenuDoubleOnEndMany_Click(object sender, EventArgs e)
        {
            Program.mainForm.doubleManyOnEnd_Click(sender, e);
        }

        void contextMenuUp_Click(object sender, EventArgs e)
        {
            // The Up item calls MoveRow with true and the Down item calls it with false.
            MoveRow(true);
        }

        void contextMenuDown_Click(object sender, EventArgs e)
        {
            MoveRow(false);
        }

       
        void contextMenuRenumerateRow_Click(object sender, EventArgs e)
        {
            // A localized label opens a new undo point before any value changes, so the whole
            // renumbering can be undone as one step.
            string text = Program.interfaceLang.ReadString("Undo", "RenumerationRow", "RenumerationRow");
            Program.protokol.UNDOSetNewPoint(text);
            this.Cursor = Cursors.WaitCursor;
            this.SuspendLayout();
            dataGridView.SuspendLayout();
            try
            {
                // Only DataRow rows are numbered, counting from 1. Other row types are skipped and
                // use no number, so rows Title, Data, Data, Title, Data get -, 1, 2, -, 3.
                int ileWierszy = 1;
                Program.mainForm.ShowProgresBar("", dataGridView.Rows.Count);
                for (int i = 0; i < dataGridView.Rows.Count; i++)
                {
                    if (protocolTable.GetRowType(i) == ProtocolTableBase.rowType.DataRow)
                    {
                        // The undo label is passed only with the first value written and is null
                        // for every later row.
                        protocolTable.ValuePush(i, protocolTable.SpecyficzneKolumny.ColumnNo, ileWierszy, text);
                        ileWierszy++;
                        text = null;
                    }

                    // The progress bar advances once for each grid row, including rows that were
                    // skipped.
                    Program.mainForm.SetProgresBar(i);
                }
            }
            catch (Exception)
            {
                // On any exception the undo point is rolled back. The reload and the UI restore
                // below still run.
                Program.protokol.UNDORollbackLast();
            }

            // LoadData rebuilds the grid from the table so the new numbers appear. It runs after
            // success and after failure alike.
            LoadData();

            this.ResumeLayout();
            dataGridView.ResumeLayout();
            Program.mainForm.HideProgresBar();
            this.Cursor = Cursors.Default;

        }

        void kryptonDataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Every data error is cancelled here, so the grid does not fall back to its default
            // error dialog.
            e.Cancel = true;
        }


        #endregion
        #endregion



        /// <summary>
        /// Funkcja zwraca rozmiar zaznaczonej komórki
        /// </summary>
        /// <returns></returns>
        private Rectangle GetCellRectangleOnScreen()
        {
            // The display rectangle is taken with cutOverflow true, so only the visible part of a
            // partly scrolled cell is measured. Both corners are converted to screen coordinates
            // and the size is rebuilt from them. For example, a cell at (10,20) sized 80x22 in a
            // grid whose client origin is at screen (300,200) gives (310,220,80,22). The method
            // needs a current cell.
            Rectangle cellRectangle = dataGridView.GetCellDisplayRectangle(
                    dataGridView.CurrentCell.ColumnIndex,
                    dataGridView.CurrentCell.RowIndex,
                    true);


            Point cellRectangleLeftTop = dataGridView.PointToScreen(new Point(cellRectangle.X, cellRectangle.Y));
            Point cellRectangleRightBottom = dataGridView.PointToScreen(new Point(cellRectangle.Right, cellRectangle.Bottom));

            Rectangle cellRectangleOnScreen =
                    new Rectangle(cellRectangleLeftTop.X, cellRectangleLeftTop.Y, cellRectangleRightBottom.X - cellRectangleLeftTop.X, cellRectangleRightBottom.Y - cellRectangleLeftTop.Y);

            return cellRectangleOnScreen;
        }


        /// <summary>
        /// ustawienie Fokusów
        /// </summary>
        public void SzukajKolejnejKomurkiDoEdycji()
        {
            try
            {
                // Auto-advance runs only when autoFinger is enabled in the user settings and the
                // grid flagged that the edit ended with Enter.
                if (!Program.bazaDanych.userProgramSetting.autoFinger.enable)
                {
                    return;
                }
                if (!dataGridView.endEditOnPressEnter)
                {
                    return;
                }

                // p holds (column, row). The scan starts one column to the right of the current
                // cell.
                System.Drawing.Point p = new System.Drawing.Point(dataGridView.CurrentCell.ColumnIndex,
                                                            dataGridView.CurrentCell.RowIndex);

                bool next = false;
                // The scan moves right and wraps to column 0 of the next row. It stops at the
                // first visible, editable column, which with goToOnlyEmpty must also hold a null
                // or whitespace-only value. For example, with 4 columns and the current cell at
                // (3,5), the first cell checked is (0,6).
                while (!next)
                {
                    p.X = p.X + 1;

                    if (p.X >= dataGridView.Columns.Count)
                    {
                        p.Y = p.Y + 1;
                        p.X = 0;

                        #region dodanie wiersza jeżeli jesteśmy na końcu
                        // When the scan passes the last row, one data row is appended while the
                        // grid's auto-size modes are held and then restored. If there is still no
                        // row at p.Y, the method ends without moving the current cell.
                        if (p.Y >= dataGridView.Rows.Count)
                        {
                            //użycie tej opcji nie zwiększa czasu, bez niej wydłuża
                            PrepareDataGridViewForBulkInsert(out DataGridViewAutoSizeColumnsMode autoSizeColumnsMode, out DataGridViewAutoSizeRowsMode autoSizeRowsMode, out DataGridViewRowHeadersWidthSizeMode rowHeadersWidthSizeMode);
                            AddNewDataRowInEndTable(1);
                            RestoreDataGridViewFromBulkInsert(autoSizeColumnsMode, autoSizeRowsMode, rowHeadersWidthSizeMode);

                            if (dataGridView.Rows.Count <= p.Y)
                            {
                                return;
                            }
                        }
                        #endregion
                    }

                    //czy komórka widoczna i aktywna, być może trzeba sprawdzić czy nie komórka nie jeat readonly
                    if (dataGridView.Columns[p.X].Visible && ((ColumnSetup)dataGridView.Columns[p.X].Tag).canEdit)
                    {
                        // With goToOnlyEmpty set, a cell that already holds text is skipped and
                        // the scan goes on.
                        if (Program.bazaDanych.userProgramSetting.autoFinger.goToOnlyEmpty)
                        {
                            if (dataGridView.Rows[p.Y].Cells[p.X].Value == null || dataGridView.Rows[p.Y].Cells[p.X].Value.ToString().Trim().Length == 0)
                            {
                                next = true;
                            }
                            else
                            {
                                next = false;
                            }
                        }
                        else
                        {
                            next = true;
                        }
                    }
                }

                //ustawnie aktualnej komórki
                dataGridView.CurrentCell = dataGridView.Rows[p.Y].Cells[p.X];

                // With autoEdit set, editing of the new current cell starts on a 100 ms timer tick
                // instead of at once, so the move to the new cell is visible first.
                if (Program.bazaDanych.userProgramSetting.autoFinger.autoEdit)
                {
                    //animacja do następnej kolumny

                    opuzniacz.Interval = 100;
                    odepnijWszystkoZOpuzniacza();
                    opuzniacz.Tick += EditStartZOpuznieniem;
                    opuzniacz.Start();
                }
            }
            catch (Exception m)
            {
                // Errors from the search are shown to the user in a message box and are not
                // rethrown.
                MyKryptonMessageBox.Show(m.Message);
            }
            // The Enter flag is reset after the search or after a caught error. The early returns
            // above skip this line.
            dataGridView.endEditOnPressEnter = false;
        }




        /// <summary>
        /// Uruchomnienie edycji komórki z opóżenieniem, tak jest widacznie wyraźniejsza animacja
        /// </summary>
        private void EditStartZOpuznieniem(object sender, EventArgs e)
        {
            // odepnijWszystkoZOpuzniacza is called first on each tick, before editing starts.
            odepnijWszystkoZOpuzniacza();
            // If editing already began during the delay, nothing more happens. Otherwise Enter is
            // simulated through the key handler, which opens the column's editor or begins
            // editing.
            if (!dataGridView.IsCurrentCellInEditMode)
            {
                dataGridView1_KeyPress(dataGridView, new KeyPressEventArgs((char)13));
            }
        }



        /// <summary>
        /// AutoFinger - koniec edycji komórki
        /// </summary>
        private void kryptonDataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Auto-advance runs first, and then the edited row's height info is refreshed.
            // e.RowIndex still names the edited row even if the current cell has moved on.
            SzukajKolejnejKomurkiDoEdycji();

            dataGridView.UpdateRowHeightInfo(e.RowIndex, false);
        }





        /// <summary>
        /// animacja autofingera 
        /// </summary>
        /// <param name="ilosc">ile wierszy ma byc zaznaczonych</param>
        private void funkcjaAnimacji(int ilosc, bool onlyEmpty)
        {
            dataGridView.SuspendLayout();
            dataGridView.ClearSelection();
            // Selects up to ilosc cells down the current column, starting at the current cell and
            // stopping at the last row. With 10 rows, current row 8 and ilosc 5, rows 8 and 9 are
            // selected.
            for (int i = 0; i < ilosc; i++)
            {
                if (dataGridView.CurrentCell.RowIndex + i >= dataGridView.Rows.Count) break;
                dataGridView.Rows[dataGridView.CurrentCell.RowIndex + i].Cells[dataGridView.CurrentCell.ColumnIndex].Selected = true;
            }
            dataGridView.ResumeLayout();
        }

        protected void FitDataGridViewToData()
        {
        }
        #region Metody zdarzeniowe dostępnaych na DateGridViewie elementów;
        void kryptonDataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // Only a single selected cell changes the mode. A title row switches the grid to
            // full-row select and highlights the row, and any other row switches it back to cell
            // select. The handler is detached meanwhile because changing mode and selection raises
            // SelectionChanged again. The row type value is unboxed as long, so that column must
            // hold a long.
            if (dataGridView.SelectedCells.Count == 1)
            {
                if ((long)protocolTable.ValueNeed(dataGridView.SelectedCells[0].RowIndex, protocolTable.SpecyficzneKolumny.ColumnNameRowTyp) == (long)ProtocolTableBase.rowType.TitleRow)
                {
                    if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
                    {
                        dataGridView.SelectionChanged -= kryptonDataGridView1_SelectionChanged;
                        dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Selected = true;
                        dataGridView.SelectionChanged += kryptonDataGridView1_SelectionChanged;
                    }
                    // After a title row is handled, SetDeleteButton is not called.
                    return;
                }
                //jeżeli nie jest to wiersz TitleRow
                else
                {
                    if (dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                    {
                        dataGridView.SelectionChanged -= kryptonDataGridView1_SelectionChanged;
                        dataGridView.ClearSelection();
                        dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
                        dataGridView.SelectionChanged += kryptonDataGridView1_SelectionChanged;
                    }
                }
            }

            // The main form's delete button follows whether the grid has a current cell.
            SetDeleteButton();
        }

        protected virtual void dataGridView_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            // Tooltips are built only for row header cells (column -1) of real rows. Other cells
            // keep the grid's own tooltip handling.
            if (e.ColumnIndex == -1 && e.RowIndex > -1)
            {
                string text = "";
                #region RowInfo;
                // RowInfo may hold an "SS" marker and a "name:value/unit" part. For example,
                // "SSU:230/V" adds the SS text, and then "U", "230" and "V" fill %1%, %2% and %3%,
                // with the measurement text placed before the SS text and a blank line between
                // them. A remainder without exactly one ':' and then exactly one '/' adds no
                // measurement text.
                string rowInfo = dataGridView.Rows[e.RowIndex].Cells[protocolTable.SpecyficzneKolumny.ColumnRowInfo].Value.ToString();
                if (rowInfo.Length > 0)
                {
                    if (rowInfo.Contains("SS"))
                    {
                        text = Program.interfaceLang.ReadString("parentTableForm", "rowInfoSS", "rowInfoSS");
                    }

                    rowInfo = rowInfo.Replace("SS", null).Replace("\n", null);
                    if (rowInfo.Length > 0)
                    {
                        string[] RowInfoDane = rowInfo.Split(new char[] { ':' });
                        if (RowInfoDane.Length == 2)
                        {
                            string name = RowInfoDane[0];
                            RowInfoDane = RowInfoDane[1].Split(new char[] { '/' });
                            if (RowInfoDane.Length == 2)
                            {
                                string value = RowInfoDane[0];
                                string unit = RowInfoDane[1];

                                if (text.Length > 0)
                                {
                                    text = "\n\n" + text;
                                }

                                text = Program.interfaceLang.ReadString("parentTableForm", "rowInfoMM", "rowInfoMM").Replace("%1%", name).Replace("%2%", value).Replace("%3%", unit) + text;
                            }
                        }
                    }

                    // The rowInfo header is added whenever rowInfo is non-empty, even when nothing
                    // after it could be parsed.
                    text = Program.interfaceLang.ReadString("parentTableForm", "rowInfo", "rowInfo") + "\n\n" + text;
                }
                #endregion

                #region Worning
                // The remarks from the table's ColumnUwagi column are appended after the row info,
                // separated by a blank line.
                string uwagi = protocolTable.ValueNeed(e.RowIndex, protocolTable.SpecyficzneKolumny.ColumnUwagi).ToString();
                if (uwagi.Length > 0)
                {
                    if (text.Length > 0)
                    {
                        text += "\n\n";
                    }

                    text = text + Program.interfaceLang.ReadString("parentTableForm", "rowInfoWorning", "rowInfoWorning") + uwagi;
                }
                #endregion

                // The tooltip text is an empty string when the row has neither row info nor
                // remarks.
                e.ToolTipText = text;

            }
        }
        private void dataGridView_Resize(object sender, EventArgs e)
        {
            // On resize, the first row's height info is refreshed and the grid scrolls so the
            // current cell is the first one shown.
            if (dataGridView.Rows.Count > 0)
            {
                dataGridView.UpdateRowHeightInfo(0, false);
            }

            if (dataGridView.CurrentCell != null && dataGridView.Height > 0)
            {
                try
                {
                    // Setting FirstDisplayedCell can throw when the grid cannot show that cell, so
                    // the exception is ignored and the scroll position stays as it was.
                    dataGridView.FirstDisplayedCell = dataGridView.CurrentCell;                    
                }
                catch (Exception)
                {                    
                    
                }
            }

        }

        private void SetDeleteButton()
        {
            bool enabled = dataGridView.CurrentCell != null;
            // The main form finds the button by the name "buttonDelete".
            Program.mainForm.SetEnableState("buttonDelete", enabled);
        }
        #endregion;



        #region Wysyłanie danych z urządzenia pomiarwego do tabeli
        /// <summary>
        /// Funkcja ma decydować czy można wysłać dane z urządzenie pomiarwoego do tabeli 
        /// </summary>
        protected bool CzyMoznaWyslacDane()
        {
            // Always returns true, so this check never blocks data from the measuring windows.
            return true;
        }

        /// <summary>
        /// loguje do okna dialogowego urządzenia pomiarowego, że można wysyłać do mnie dane
        /// </summary>
        protected virtual void ZalogujSieJakoOdbiorcaDanych()
        {
            // The slots are plain assignments on shared window objects, so they replace whatever
            // handlers another table set. The meter window gets the add, insert, overwrite and
            // copy-cell handlers. The SS window gets its own variants, plus a target column list
            // that GenerateColumnListForValueFromSS computes once, at the time of registration.
            Program.bazaDanych.oknoDanych.funckcja_CzyMoznaWyslacDane = CzyMoznaWyslacDane;
            Program.bazaDanych.oknoDanych.funckja_DodajPomiarClick = DodajPomiarZMiernika;
            Program.bazaDanych.oknoDanych.funckja_WstawPomiarClick = WstawPomiarZMiernika;
            Program.bazaDanych.oknoDanych.funckja_NadpiszPomiarClick = NadpiszPomiarClick;
            Program.bazaDanych.oknoDanych.funckja_KopiujKomorkeClick = KopiujKomorkeClick;

            Program.bazaDanych.oknoDanychSS.funckcja_CzyMoznaWyslacDane = CzyMoznaWyslacDane;
            Program.bazaDanych.oknoDanychSS.funckja_DodajPomiarClick = DodajDaneZSS;
            Program.bazaDanych.oknoDanychSS.funckja_KopiujKomorkeClick = KopiujKomorkiZSS;
            Program.bazaDanych.oknoDanychSS.funckja_NadpiszPomiarClick = NadpiszDaneZSS;
            Program.bazaDanych.oknoDanychSS.funckja_WstawPomiarClick = WstawDaneZSS;
            Program.bazaDanych.oknoDanychSS.kolumnyDoceloweDlaValue = GenerateColumnListForValueFromSS();
        }

        /// <summary>
        /// Wylogowuje się jako odbiorca danych
        /// </summary>
        protected virtual void WylogujSieJakoOdbiorcaDanych()
        {
            // Every slot is set to null, including the SS column list, without checking which
            // table filled it.
            Program.bazaDanych.oknoDanych.funckcja_CzyMoznaWyslacDane = null;
            Program.bazaDanych.oknoDanych.funckja_DodajPomiarClick = null;
            Program.bazaDanych.oknoDanych.funckja_WstawPomiarClick = null;
            Program.bazaDanych.oknoDanych.funckja_NadpiszPomiarClick = null;
            Program.bazaDanych.oknoDanych.funckja_KopiujKomorkeClick = null;

            Program.bazaDanych.oknoDanychSS.funckcja_CzyMoznaWyslacDane = null;
            Program.bazaDanych.oknoDanychSS.funckja_DodajPomiarClick = null;
            Program.bazaDanych.oknoDanychSS.funckja_KopiujKomorkeClick = null;
            Program.bazaDanych.oknoDanychSS.funckja_NadpiszPomiarClick = null;
            Program.bazaDanych.oknoDanychSS.funckja_WstawPomiarClick = null;
            Program.bazaDanych.oknoDanychSS.kolumnyDoceloweDlaValue = null;
        }
        #endregion

    }
}
