/*
 * Searches the grid's title column for text typed in the search box and marks the result on the
 * box's border. When the search timer fires, it stops itself, selects the first row whose title
 * cell contains the text (ignoring case), and turns the border red if no row matches. Layout is
 * suspended during the search and resumed on every exit path.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using EvvoZa.DastawcyDanych.Protocol.Table;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    internal partial class parentTableForm : childUserControl
    {
        #region Metody

        private void SearchTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes each timer start run exactly one search.
            searchTimer.Stop();
            try
            {
                string kolumna = protocolTable.SpecyficzneKolumny.ColumnTitleText;

                // Whitespace-only text counts as empty here, but the search itself uses the
                // untrimmed text, so " ab" must match with its leading space.
                if ((textBox_SearchText.Text.Trim().Length == 0) ||
                    (dataGridView.Columns[kolumna].Visible == false))
                {
                    textBox_SearchText.StateCommon.Border.Color1 = textBox_SearchText.StateCommon.Content.GetContentShortTextColor1(ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
                    return;
                }

                SuspendLayout();

                // Rows are scanned top-down and only the first hit is used; for example, "ab" in
                // rows "xyz", "Tab", "abc" selects "Tab".
                for (int i = 0; i < dataGridView.Rows.Count; i++)
                    if (Convert.ToString(dataGridView.Rows[i].Cells[kolumna].Value).IndexOf(textBox_SearchText.Text,
                        StringComparison.CurrentCultureIgnoreCase) > -1)
                    {
                        dataGridView.CurrentCell = dataGridView[kolumna, i];
                        // In full-row mode the whole row is highlighted; otherwise only the
                        // matched cell is.
                        bool isRowSelect = dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect;
                        dataGridView.ClearSelection();
                        if (isRowSelect)
                            dataGridView.CurrentRow.Selected = true;
                        else
                            dataGridView.CurrentCell.Selected = true;

                        textBox_SearchText.StateCommon.Border.Color1 = textBox_SearchText.StateCommon.Content.GetContentShortTextColor1(ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
                        ResumeLayout();
                        return;
                    }

                // Reached only when no row matched.
                textBox_SearchText.StateCommon.Border.Color1 = Color.Red;
                ResumeLayout();
            }
            catch (Exception ex)
            {
                // Layout was possibly suspended before the exception, so it is resumed here too.
                ResumeLayout();
                Logger.WriteError("parentTableForm.SearchTimer_Tick: "+ ex.Message, true);
            }
        }

        private void contextMenuAddLink_Click(object sender, EventArgs e)
        {
            addLinkToTable();
        }

        private void dataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void PanelGorny_CollapsedChanged(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                isTableR37 = false;
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
