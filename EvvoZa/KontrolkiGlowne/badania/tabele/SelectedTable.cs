/*
 * Bundles a TableAndElements, the DataGridView that shows it and a long identifier, and reports
 * which grid rows the user has picked.
 */
using EvvoZa.DastawcyDanych.Protocol;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    class SelectedTable
    {
        private TableAndElements m_selectedTable;
        private DataGridView m_dataGrid;
        long m_trekID;

        public SelectedTable(TableAndElements selectedTable, DataGridView dataGrid, long TREk_1_ID)
        {
            m_selectedTable = selectedTable;
            m_dataGrid = dataGrid;
            m_trekID = TREk_1_ID;
        }

        public long TREk_1_ID { get => m_trekID; }

        /// <summary>
        /// Returns an empty list when the grid has no rows. If no whole rows are selected, it falls
        /// back to the current row's index alone. Otherwise it returns every selected row's index,
        /// in the order SelectedRows gives them.
        /// </summary>
        public List<int> getSelectedRowIndexes()
        {
            List<int> indexes = new List<int>();
            if (m_dataGrid.RowCount == 0) return indexes;
            if (m_dataGrid.SelectedRows.Count == 0)
            {
                indexes.Add(m_dataGrid.CurrentRow.Index);
                return indexes;
            }
            foreach(DataGridViewRow row in m_dataGrid.SelectedRows)
            {
                indexes.Add(row.Index);
            }
            return indexes;
        }

        public TableAndElements SelectedProtocol { get => m_selectedTable; set => m_selectedTable = value; }
        public DataGridView DataGrid { get => m_dataGrid; set => m_dataGrid = value; }
    }
}
