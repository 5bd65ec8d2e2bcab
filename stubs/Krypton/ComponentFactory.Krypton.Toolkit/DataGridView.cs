// Stand-in for Krypton Toolkit 4.x (ComponentFactory.Krypton.Toolkit): KryptonDataGridView and its column types,
// built on the Windows Forms DataGridView, written from the project's callers.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class DataGridViewStyles
    {
        public DataGridViewStyle Style { get; set; }
        public GridStyle StyleColumn { get; set; }
        public GridStyle StyleRow { get; set; }
        public GridStyle StyleDataCells { get; set; }
        public PaletteBackStyle StyleBackground { get; set; }
    }

    public class KryptonDataGridView : DataGridView
    {
        public KryptonDataGridView() { BackgroundColor = SystemColors.Window; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public DataGridViewStyles GridStyles { get; } = new DataGridViewStyles();
        private PaletteStyle _stateCommon;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCommon => _stateCommon ?? (_stateCommon = StyleApply.Hook(this));

        // Mono raises CellMouseDown over cells only (its OnCellMouseDown takes no header cell); Windows raises it
        // over the row and column headers too, before the click selects, so a handler can set the selection mode.
        // Windows also makes the clicked row current; Mono leaves the current cell where it was.
        private DataGridViewCellMouseEventHandler _headerMouseDown;
        public new event DataGridViewCellMouseEventHandler CellMouseDown { add { base.CellMouseDown += value; _headerMouseDown += value; } remove { base.CellMouseDown -= value; _headerMouseDown -= value; } }
        // Windows focuses the grid on a left button press; Mono only makes it its container's active control, which
        // leaves the keys elsewhere while the main window is not Mono's active form.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && !Focused) Focus();
            HitTestInfo hit = HitTest(e.X, e.Y);
            if (hit.Type == DataGridViewHitTestType.RowHeader || hit.Type == DataGridViewHitTestType.ColumnHeader)
                _headerMouseDown?.Invoke(this, new DataGridViewCellMouseEventArgs(hit.ColumnIndex, hit.RowIndex, e.X, e.Y, e));
            base.OnMouseDown(e);
            if (hit.Type == DataGridViewHitTestType.RowHeader && CurrentCell != null && CurrentCell.RowIndex != hit.RowIndex)
                SetCurrentCellAddressCore(CurrentCell.ColumnIndex, hit.RowIndex, true, false, true);
        }
        // Mono begins editing the current cell when it is clicked again, whatever the EditMode; Windows leaves a grid
        // that is edited programmatically alone, so its double-click and keys reach the grid, not an editing box.
        // Mono also sets a bound table's position to the new row, which it takes as the last row, moving the current cell there.
        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            if (DataSource is DataTable && rowIndex > 0 && rowIndex == NewRowIndex) BindingContext[DataSource, DataMember].Position = rowIndex - 1;
            return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick && EditMode != DataGridViewEditMode.EditProgrammatically);
        }
        // Windows leaves a key that a KeyDown handler has handled to that handler; Mono processes it all the same (Enter moves
        // the current cell down before KeyPress comes).
        // Mono's Delete key removes the selected rows and raises neither UserDeletingRow nor UserDeletedRow (the gallery's names went
        // without its question and the removal was not saved). As on Windows, a row goes only when its UserDeletingRow is not
        // cancelled, and UserDeletedRow follows.
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.Handled) return true;
            if (e.KeyCode != Keys.Delete || !AllowUserToDeleteRows || SelectedRows.Count == 0) return base.ProcessDataGridViewKey(e);
            foreach (DataGridViewRow row in SelectedRows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList())
            {
                DataGridViewRowCancelEventArgs deleting = new DataGridViewRowCancelEventArgs(row);
                OnUserDeletingRow(deleting);
                if (deleting.Cancel) continue;
                if (DataSource != null) BindingContext[DataSource, DataMember].RemoveAt(row.Index);
                else Rows.Remove(row);
                OnUserDeletedRow(new DataGridViewRowEventArgs(row));
            }
            return true;
        }
        // Mono begins editing on any key the current cell takes (a letter, a digit, Space), whatever the EditMode, and hands the
        // key to the editor before KeyDown and KeyPress are raised, so a handled key still reached the editor (Załącznik 5,
        // which begins the edit and sends the key again, typed it twice). As on Windows, a key begins no edit of a grid edited
        // programmatically: the BeginEdit that Mono's key handling makes for it is refused.
        private bool keyEdit;
        protected override bool ProcessKeyEventArgs(ref Message m)
        {
            keyEdit = EditMode == DataGridViewEditMode.EditProgrammatically && CurrentCell != null && CurrentCell.KeyEntersEditMode(new KeyEventArgs((Keys)m.WParam.ToInt32() | ModifierKeys));
            return base.ProcessKeyEventArgs(ref m);
        }
        // Mono's text box selects all its text when it first takes the focus: an edit begun without selecting keeps the text,
        // the caret at its end, as on Windows (Space on a Załącznik 5 cell, then typing, adds to the text).
        public override bool BeginEdit(bool selectAll)
        {
            if (keyEdit)
            {
                keyEdit = false;
                return false;
            }
            bool begun = base.BeginEdit(selectAll);
            if (begun && !selectAll && EditingControl is TextBoxBase box) box.Select(box.TextLength, 0);
            return begun;
        }
        // Mono adds a row to a bound table's list as soon as the new row is made current and swaps the rows under the current
        // cell: a value typed there is lost, rows the table lacks stay, and a later focus throws "The specified cell does not
        // belong to this DataGridView". As on Windows, the new row stays until an edit begins in it; then a table row is
        // added above it and the edit goes there.
        protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
        {
            if (!(DataSource is DataTable)) base.OnUserAddedRow(e);
        }
        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            DataTable tabela = DataSource as DataTable;
            if (tabela == null || e.RowIndex != NewRowIndex) { base.OnCellBeginEdit(e); return; }
            e.Cancel = true;
            tabela.Rows.Add(tabela.NewRow());
            SetCurrentCellAddressCore(e.ColumnIndex, e.RowIndex, true, false, false);
            BeginEdit(true);
        }
        // Mono moves the current cell to the table's new position before the bound row is in, so it stays on the new row.
        // The table bound now is the one watched; a table bound before is left.
        private DataTable boundTable;
        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            if (boundTable != null) boundTable.RowChanged -= BoundTable_RowChanged;
            boundTable = DataSource as DataTable;
            if (boundTable != null) boundTable.RowChanged += BoundTable_RowChanged;
        }
        private void BoundTable_RowChanged(object sender, DataRowChangeEventArgs a)
        {
            if (a.Action == DataRowAction.Add && CurrentCell != null && CurrentCell.RowIndex == NewRowIndex && BindingContext[boundTable].Position == NewRowIndex - 1)
                SetCurrentCellAddressCore(CurrentCell.ColumnIndex, NewRowIndex - 1, true, false, false);
        }
        // Mono's combo cell with a list (DataSource, ValueMember, DisplayMember) shows its value as it is, opens its editor on
        // the list's first item and stores the text picked. As on Windows, the cell shows the DisplayMember of the item whose
        // ValueMember is its value and the editor opens on that item; the text picked is set again as its item's ValueMember,
        // and only that change is raised.
        private object ListItem(int columnIndex, object value, bool toDisplay)
        {
            DataGridViewComboBoxColumn c = columnIndex < 0 ? null : Columns[columnIndex] as DataGridViewComboBoxColumn;
            DataTable list = c?.DataSource as DataTable;
            if (list == null || !list.Columns.Contains(c.ValueMember) || !list.Columns.Contains(c.DisplayMember)) return null;
            DataRow item = list.Rows.Cast<DataRow>().FirstOrDefault(r => r[toDisplay ? c.ValueMember : c.DisplayMember].ToString() == Convert.ToString(value));
            return item?[toDisplay ? c.DisplayMember : c.ValueMember];
        }
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            e.Value = ListItem(e.ColumnIndex, e.Value, true) ?? e.Value;
            base.OnCellFormatting(e);
        }
        // Mono's list box set to no item moves the list's position to the first item and takes it; set again, it stays at none.
        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            ComboBox box = e.Control as ComboBox;
            if (box?.DataSource != null)
            {
                int item = box.FindStringExact(Convert.ToString(CurrentCell.FormattedValue));
                box.SelectedIndex = item;
                box.SelectedIndex = item;
            }
            base.OnEditingControlShowing(e);
        }
        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            DataGridViewCell cell = e.RowIndex < 0 || e.ColumnIndex < 0 || !(Columns[e.ColumnIndex] is DataGridViewComboBoxColumn) ? null : this[e.ColumnIndex, e.RowIndex];
            object key = cell == null ? null : ListItem(e.ColumnIndex, cell.Value, false);
            if (key != null && key.ToString() != Convert.ToString(cell.Value)) cell.Value = key;
            else base.OnCellValueChanged(e);
        }
        // Windows raises SelectionChanged when the rows removed held the current cell; Mono raises it when the current cell moves to
        // a row left, but not when no row is left (Załącznik 5's buttons stayed on for a list emptied by Delete).
        protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e)
        {
            base.OnRowsRemoved(e);
            if (RowCount == 0 && e.RowCount > 0) OnSelectionChanged(EventArgs.Empty);
        }
        // Mono sizes the columns to their cells on adding a column before the new row has the added column's cell (it makes
        // that row again only after), so a second column added to a grid sized to all its cells threw "Index was out of
        // range" (the gallery's attachment-name page). As on Windows, the new row has the cell before the columns are sized.
        protected override DataGridViewColumnCollection CreateColumnsInstance() => new NewRowColumns(this);
        private class NewRowColumns : DataGridViewColumnCollection
        {
            public NewRowColumns(DataGridView grid) : base(grid) { }
            protected override void OnCollectionChanged(CollectionChangeEventArgs e)
            {
                DataGridViewColumn c = e.Element as DataGridViewColumn;
                DataGridViewRow row = e.Action != CollectionChangeAction.Add || DataGridView.NewRowIndex < 0 ? null : DataGridView.Rows[DataGridView.NewRowIndex];
                if (c?.CellTemplate != null && row?.Cells.Count < Count) row.Cells.Insert(c.Index, (DataGridViewCell)c.CellTemplate.Clone());
                base.OnCollectionChanged(e);
            }
        }
        // Mono's FirstDisplayedCell only returns a cell set through it; Windows gives the top-left cell on display.
        public new DataGridViewCell FirstDisplayedCell
        {
            get { DataGridViewColumn c = Columns.Cast<DataGridViewColumn>().Where(k => k.Visible).OrderBy(k => k.DisplayIndex).FirstOrDefault(); int r = FirstDisplayedScrollingRowIndex; return base.FirstDisplayedCell ?? (c == null || r < 0 || r >= RowCount ? null : this[c.Index, r]); }
            set { base.FirstDisplayedCell = value; }
        }
    }

    public class KryptonDataGridViewTextBoxColumn : DataGridViewTextBoxColumn
    {
    }

    public class KryptonDataGridViewButtonColumn : DataGridViewButtonColumn
    {
        public ButtonStyle ButtonStyle { get; set; }
    }

    public class KryptonDataGridViewCheckBoxColumn : DataGridViewCheckBoxColumn { }

    public class KryptonDataGridViewLinkColumn : DataGridViewLinkColumn
    {
    }

    public class KryptonDataGridViewTextBoxEditingControl : DataGridViewTextBoxEditingControl { }
}
