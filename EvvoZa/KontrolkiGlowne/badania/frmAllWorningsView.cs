/*
 * Binds the grid to the remark rows the protocol returns for a null test row, allows editing only
 * in the comment cell of rows whose UWA_RowTyp is "2", and writes each finished edit back through
 * UpdateRow. IsUwaga is the one test shared by the edit, save and formatting handlers, so changing
 * the row-type rule changes all three together.
 */
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania
{
    /// <summary>
    /// Lists the remarks of every table of the protocol, grouped by object and table, and saves
    /// a remark edited in the list to its row.
    /// </summary>
    public partial class frmAllWorningsView : KryptonForm
    {
        public frmAllWorningsView()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            this.Text = Program.interfaceLang.ReadString(this.Name, "Title", "Title");
            foreach (DataGridViewColumn kolumna in dataGridViewUwagi.Columns)
            {
                kolumna.HeaderText = Program.interfaceLang.ReadString(this.Name, kolumna.Name, kolumna.HeaderText);
            }
            // Without a loaded protocol the grid stays unbound and empty, so there are no rows to
            // edit.
            if (Program.protokol != null)
                dataGridViewUwagi.DataSource = Program.protokol.TableAndProtocolElements.GetUwagiFromTestRow(null);
        }

        private bool IsUwaga(int rowIndex)
        {
            // The row type is compared as text, so a null cell or any value other than "2" counts
            // as a heading. A negative index, as for the column header, is rejected before Rows is
            // indexed.
            return rowIndex >= 0 && dataGridViewUwagi.Rows[rowIndex].Cells[UWA_RowTyp.Name].Value?.ToString() == "2";
        }

        private void dataGridViewUwagi_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Only the remark of a measurement row can be edited; object and table rows are
            // headings.
            e.Cancel = !IsUwaga(e.RowIndex) || dataGridViewUwagi.Columns[e.ColumnIndex] != UWA_Comments;
        }

        private void dataGridViewUwagi_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // CellBeginEdit already blocks heading rows, but the check is repeated so a heading
            // row never reaches UpdateRow.
            if (!IsUwaga(e.RowIndex))
                return;
            DataGridViewRow row = dataGridViewUwagi.Rows[e.RowIndex];
            // UWA_TableTyp holds the enum value of the row's table, and SpecificColumnNameClass
            // maps it to that table's remark column, so one grid can save into different tables.
            TableAndElements tabela = (TableAndElements)Convert.ToInt32(row.Cells[UWA_TableTyp.Name].Value);
            SpecificColumnNameClass sp = new SpecificColumnNameClass(tabela);
            Dictionary<string, object> dane = new Dictionary<string, object>();
            // A cleared cell is saved as an empty string, not null.
            dane.Add(sp.ColumnUwagi, row.Cells[UWA_Comments.Name].Value?.ToString() ?? "");
            // TAB_TreID, the table type and UWA_TAB_ID locate the row, only the remark column is
            // sent, and the text read from the Undo section labels the change.
            Program.protokol.TableAndProtocolElements.UpdateRow(Convert.ToInt64(row.Cells[TAB_TreID.Name].Value), tabela, Convert.ToInt32(row.Cells[UWA_TAB_ID.Name].Value), dane, Program.interfaceLang.ReadString("Undo", "editWorning", "editWorning"));
        }

        private void dataGridViewUwagi_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Column-header cells and remark rows keep the grid's default style.
            if (e.RowIndex < 0 || IsUwaga(e.RowIndex))
                return;
            e.CellStyle.Font = new Font(dataGridViewUwagi.Font, FontStyle.Bold);
            // Headings show their name only.
            if (dataGridViewUwagi.Columns[e.ColumnIndex] == UWA_No)
            {
                e.Value = "";
                // FormattingApplied stops the grid from converting the bound number over the empty
                // string.
                e.FormattingApplied = true;
            }
        }
    }
}
