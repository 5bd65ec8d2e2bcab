/*
 * Edits attachment 9 through a grid bound to a DataTable that LoadData rebuilds from the
 * protocol's element table each time, so grid row i always mirrors protocol row i. A cell edit
 * travels through CellValueChanged to SetValue, which pushes that one value into the protocol
 * under a translated undo label. Add and delete change the protocol first and then reload the
 * whole grid. The isLoad flag keeps the rebinding inside LoadData from being written back, and
 * SaveData only has to commit a pending edit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;

namespace EvvoZa.KontrolkiGlowne.zalaczniki
{
    /// <summary>
    /// Attachment 9: a list of checked items, each with its evaluation and remarks, kept as the
    /// rows of the object's element table ZalacznikK (as attachment 5 keeps ZalacznikE). Every
    /// change is written to the protocol at once, with an undo point.
    /// </summary>
    internal partial class ControlZalacznik9 : ControlZalacznik
    {
        /// <summary>
        /// Row indexes here and in the grid coincide because LoadData copies the protocol rows in
        /// order and the user cannot add or delete grid rows directly.
        /// </summary>
        private readonly ProtocolTableK protocol;
        /// <summary>
        /// True only while LoadData fills the grid, so the CellValueChanged events that rebinding
        /// raises are not pushed back into the protocol.
        /// </summary>
        private bool isLoad;

        public ControlZalacznik9(int TRE_ID)
        {
            this._treeID = TRE_ID;
            InitializeComponent();
            this._TypZalacznika = ZalcznikiType.Zalacznik9;
            this._label = ProtocolZalaczniki.ZalacznikLabel(this._TypZalacznika);
            this.protocol = new ProtocolTableK(TRE_ID);
            SpecificColumnNameClass kolumny = protocol.SpecyficzneKolumny;
            // Columns are defined by hand, with Name and DataPropertyName both set to the protocol
            // column names; CellValueChanged relies on that to pass a grid column name straight to
            // the protocol.
            dataGridView.AutoGenerateColumns = false;
            dataGridView.AllowUserToAddRows = false;
            dataGridView.AllowUserToDeleteRows = false;
            dataGridView.Columns.Add(new KryptonDataGridViewTextBoxColumn { Name = kolumny.ColumnTitleText, DataPropertyName = kolumny.ColumnTitleText, FillWeight = 300 });
            DataGridViewComboBoxColumn ocena = new DataGridViewComboBoxColumn { Name = kolumny.ColumnOcena, DataPropertyName = kolumny.ColumnOcena, FillWeight = 80 };
            dataGridView.Columns.Add(ocena);
            dataGridView.Columns.Add(new KryptonDataGridViewTextBoxColumn { Name = kolumny.ColumnUwagi, DataPropertyName = kolumny.ColumnUwagi, FillWeight = 150 });
            ConfigureColumnInComoBox(dataGridView);
            dataGridView.CellValueChanged += dataGridView_CellValueChanged;
            // Setting ThrowException to false keeps the grid from throwing when a cell value
            // cannot be shown, for example an Ocena text that is not among the combo column's
            // items.
            dataGridView.DataError += (s, e) => e.ThrowException = false;
            ShowAttachment();
        }

        internal override void ReloadLang()
        {
            // Header texts come from the language file keyed by the control's name and the column
            // name, falling back to the column name itself.
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
            foreach (DataGridViewColumn column in dataGridView.Columns)
                column.HeaderText = Program.interfaceLang.ReadString(this.Name, column.Name, column.Name);
        }

        /// <summary>Shows the rows of the element table, in their order.</summary>
        public override void LoadData()
        {
            isLoad = true;
            // The protocol re-reads its rows first, so the grid shows the stored state, including
            // after an undo.
            protocol.ReLoadRow();
            // Columns added by name only are string columns; a null value from ValueNeed becomes
            // an empty (DBNull) cell.
            DataTable tabela = new DataTable();
            tabela.Columns.Add(protocol.SpecyficzneKolumny.ColumnTitleText);
            tabela.Columns.Add(protocol.SpecyficzneKolumny.ColumnOcena);
            tabela.Columns.Add(protocol.SpecyficzneKolumny.ColumnUwagi);
            for (int i = 0; i < protocol.RowCount; i++)
            {
                tabela.Rows.Add(
                    protocol.ValueNeed(i, protocol.SpecyficzneKolumny.ColumnTitleText)?.ToString(),
                    protocol.ValueNeed(i, protocol.SpecyficzneKolumny.ColumnOcena)?.ToString(),
                    protocol.ValueNeed(i, protocol.SpecyficzneKolumny.ColumnUwagi)?.ToString());
            }
            // Assigning a new table replaces the old binding, so the current cell is lost; AddRow
            // sets it again afterwards.
            dataGridView.DataSource = tabela;
            isLoad = false;
            // Nothing is pending after a load, because every edit has already been written to the
            // protocol.
            isModified = false;
        }

        internal override void RefreshAfterUndo()
        {
            LoadData();
        }

        private void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Skips the header row (index -1), changes made during loading and any grid row that
            // has no protocol row behind it.
            if (isLoad || e.RowIndex < 0 || e.RowIndex >= protocol.RowCount)
                return;
            SetValue(e.RowIndex, dataGridView.Columns[e.ColumnIndex].Name, dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
        }

        /// <summary>Writes one value of a row into the element table.</summary>
        internal void SetValue(int row, string columnName, object value)
        {
            // A null cell is stored as an empty string. The undo text is the "editCell" template
            // with %1% replaced by the column header, so a template such as "Edit %1%" with header
            // "Uwagi" gives "Edit Uwagi".
            protocol.ValuePush(row, columnName, value ?? "", Program.interfaceLang.ReadString("Undo", "editCell", "").Replace("%1%", dataGridView.Columns[columnName].HeaderText));
        }

        /// <summary>Adds an empty item at the end and shows it.</summary>
        internal void AddRow()
        {
            // One new row with no preset values, placed after the last existing row.
            List<Dictionary<string, object>> list = protocol.GenerateDefaultDataToNewRowOnEnd(1, new Dictionary<string, object>());
            protocol.AddDataRowToEnd(list, Program.interfaceLang.ReadString("Undo", "AddControlLine", "AddControlLine"));
            LoadData();
            // After the reload the new item is the last grid row, so the cursor moves to its first
            // cell.
            if (dataGridView.Rows.Count > 0)
                dataGridView.CurrentCell = dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[0];
        }

        /// <summary>Deletes the item of the row.</summary>
        internal void DeleteRow(int row)
        {
            if (row < 0 || row >= protocol.RowCount)
                return;
            // A row is identified for deletion by its element id, its TAB index and its row type,
            // all read before anything is removed.
            object id = protocol.ValueNeed(row, protocol.SpecyficzneKolumny.ColumnNameTABk_1_ID);
            object index = protocol.ValueNeed(row, protocol.SpecyficzneKolumny.ColumnNameTAB_Index);
            List<ProtocolClassTableAndElements.paraIdTypWiersza> list = new List<ProtocolClassTableAndElements.paraIdTypWiersza>();
            list.Add(new ProtocolClassTableAndElements.paraIdTypWiersza(row, Convert.ToInt64(id), Convert.ToInt64(index), protocol.GetRowType(row)));
            protocol.DeleteRows(list, null, Program.interfaceLang.ReadString("Undo", "DeleteRows", "DeleteRows"));
            LoadData();
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            AddRow();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // CurrentCell is null when the grid is empty, and then nothing is deleted.
            if (dataGridView.CurrentCell != null)
                DeleteRow(dataGridView.CurrentCell.RowIndex);
        }

        /// <summary>Each change is already in the protocol.</summary>
        public override void SaveData(bool AutoCreateUndo)
        {
            // EndEdit commits a cell still being edited, which raises CellValueChanged and so
            // writes that value to the protocol.
            dataGridView.EndEdit();
            isModified = false;
        }
    }
}
