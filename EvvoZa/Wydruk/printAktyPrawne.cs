#region opis/history 
////////////////////////////////////////////////////////////////////////////////
/// printAktyPrawne.cs
////////////////////////////////////////////////////////////////////////////////
// opis:
// Drukuje akty prawne 
////////////////////////////////////////////////////////////////////////////////


        using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using BraroRa.Wydruki;
using System.Data.SQLite;
using ComponentFactory.Krypton.Toolkit;
using BraroRa;

#endregion
namespace EvvoZa.Wydruk
{
    /// <summary>
    /// Prints the list of legal acts across as many pages as needed. Static fields keep the loaded
    /// table and the last printed row between calls to PrintPage, so each call continues where the
    /// previous page stopped.
    /// </summary>
    internal class PrintAktyPrawne
    {
        /// <summary>
        /// Receives the row index that PrintStaticTable2 reports as last printed, and is passed
        /// back to it as the start on the next page. It is reset to 0 once the whole table has been
        /// printed.
        /// </summary>
        static int lastRow = 0;

        /// <summary>
        /// Null means the acts have not been loaded for the current printout. The table is loaded
        /// on the first page and disposed and set back to null after the last page, so the next
        /// printout reads fresh data.
        /// </summary>
        static System.Data.DataTable tableAkty = null;
        /// <summary>
        /// Holds the number column and the text column. They are built together with the table and
        /// cleared together with it.
        /// </summary>
        static List<DataGridViewColumn> columnsList = new List<DataGridViewColumn>();

        /// <summary>
        /// Drukowanie strony
        /// </summary>
        /// <param name="end">Czy jest to ostatnia strona</param>
        internal static void PrintPage(out Boolean end)
        {
            // The page header is printed on every page, before any content.
            PE5ParametryDrukuClass.PrintHeader();

            if (tableAkty == null)
            {
                try
                {
                    // Loading happens only while tableAkty is null, so later pages reuse the same
                    // table and do not query again.
                    tableAkty = Program.protokol.AktyPrawne.GetAktyPrawne(false);
                    columnsList.Clear();
                    var c2 = new DataGridViewTextBoxColumn()
                    {
                        DataPropertyName = "AKT_Lp",
                        DefaultCellStyle = { Alignment = DataGridViewContentAlignment.TopRight },
                        MinimumWidth = 5,
                    };
                    columnsList.Add(c2);
                    var c1 = new DataGridViewTextBoxColumn()
                    {
                        DataPropertyName = "AKT_Text",
                        DefaultCellStyle = { Alignment = DataGridViewContentAlignment.TopLeft },
                        MinimumWidth = 95,
                    };
                    columnsList.Add(c1);

                    // Adds a new column to the loaded table and fills it with running numbers such
                    // as "1.", "2.", "3.". The first print column is bound to it by
                    // DataPropertyName.
                    tableAkty.Columns.Add("AKT_Lp");
                    for (int i = 0; i < tableAkty.Rows.Count; i++)
                    {
                        tableAkty.Rows[i]["AKT_Lp"] = (i + 1).ToString() + ".";
                    }

                    //dodanie naglowka
                    PrintInstruction.BorderTyp border = PrintInstruction.BorderTyp.Normal;
                    // The section heading is printed only inside the load block, so it appears on
                    // the first page of this section and not on continuation pages.
                    PrintInstruction.PrintTextParameter text = new PrintInstruction.PrintTextParameter();
                    text.text = PrintInstruction.printLang.ReadString("frmPrintOptions", "checkBoxAktyPrawne", "checkBoxAktyPrawne");
                    text.format.Alignment = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header2.wyrownanie;
                    text.font = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.font;
                    text.color = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.fontColor;
                    PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, text, border, ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header2.backgroundColor);
                }
                catch (Exception)
                {
                    // Any exception during loading, numbering or heading leaves tableAkty null.
                    // The else branch then reports end = true, so the section is skipped and
                    // paging does not stall.
                    tableAkty = null;
                }
            }

            if (tableAkty != null)
            {
                PrintInstruction.CursorY = PrintInstruction.PrintStaticTable2(columnsList, tableAkty, null, PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, 10, lastRow, out lastRow);

                // With 3 rows, a reported last row of 2 means every row is printed. An empty table
                // also ends the section. Otherwise end stays false and the next call starts from
                // lastRow.
                if (lastRow == tableAkty.Rows.Count - 1 || tableAkty.Rows.Count == 0)
                {
                    //wszystko drukowane
                    end = true;
                    // The table is disposed, the columns are cleared and the row is reset so that
                    // a later printout starts from scratch.
                    tableAkty.Dispose();

                    tableAkty = null;
                    columnsList.Clear();
                    lastRow = 0;
                }
                else
                {
                    end = false;
                }
            }
            else
            {
                //wszystko drukowane
                end = true;
            }

        }
    }
}
