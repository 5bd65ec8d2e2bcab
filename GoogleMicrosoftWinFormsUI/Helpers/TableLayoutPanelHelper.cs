/*
 * Removes one row from a TableLayoutPanel by deleting that row's controls, moving every later
 * control up one row, then dropping the last row style and lowering RowCount by one. An index at
 * or beyond RowCount leaves the panel unchanged.
 */
using System.Windows.Forms;

namespace GoogleMicrosoftWinFormsUI.Helpers
{
    public static class TableLayoutPanelHelper
    {
        // Remove a row and adjust the remaining ones
        public static void RemoveArbitraryRow(TableLayoutPanel panel, int rowIndex)
        {
            if (rowIndex >= panel.RowCount) return;
            // Delete all the controls of the row to be deleted 

            for (int col = 0; col < panel.ColumnCount; col++)
            {
                Control c = panel.GetControlFromPosition(col, rowIndex);
                panel.Controls.Remove(c);
            }

            // Move up row controls that can stay 

            for (int i = rowIndex + 1; i < panel.RowCount; i++)
            {
                for (int j = 0; j < panel.ColumnCount; j++)
                {
                    Control c = panel.GetControlFromPosition(j, i);
                    if (c != null)
                    {
                        // Example: removing row 1 of 4 moves rows 2 and 3 to rows 1 and 2, which
                        // leaves row 3 empty for the shrink below.
                        panel.SetRow(c, i - 1);
                    }
                }
            }

            // Remove the last row's style
            int lastRow = panel.RowCount - 1;
            // The last style is removed, not the deleted row's style. The count check handles
            // panels that have fewer styles than rows.
            if (panel.RowStyles.Count > lastRow)
                panel.RowStyles.RemoveAt(lastRow);

            // Shrink the panel
            panel.RowCount--;
        }
    }
}
