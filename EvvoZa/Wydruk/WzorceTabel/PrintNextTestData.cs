/*
 * Builds and prints, page by page, a list of rooms with the date of their next test. Each room is
 * followed by indented rows for table types that carry their own next-test date. PrepareData
 * creates one shared instance, whose constructor fills a four-column DataTable from the print
 * parameters. Print then draws the page header, the section title and as many rows as fit,
 * returning end = false while rows remain. The instance keeps startRow between calls so the next
 * call resumes at the first row that did not fit; Reset rewinds it and Clear disposes the
 * instance.
 */
using System;
using System.Data;
using System.Drawing;
using BraroRa.Wydruki;
using EvvoZa.Wydruk;
using EvvoZa.DastawcyDanych.Protocol;

namespace EvvoZa.Wydruk.WzorceTabel
{
    internal class PrintNextTestData : IDisposable
    {
        /// <summary>
        /// Shared instance used by every static entry point; it is null when nothing was prepared,
        /// when the prepared table was empty, or after Clear.
        /// </summary>
        static PrintNextTestData printerIndywidualNextTestData;
        /// <summary>
        /// Rows in print order: one "TreeObiect" row per room, each followed by its "Table" rows;
        /// the columns are index, row kind, label and date.
        /// </summary>
        DataTable DrzewoObiektowIDat;
        protected TableStylSetting styleTabeli;
        Font czcionkaNormalRow = new Font("Arial", 10);
        Font czcionkaTitlerow = new Font("Arial", 12, FontStyle.Bold);
        Font czcionkaBig = new Font("Arial", 12);

        /// <summary>
        /// Index of the next row to print; PrintRows leaves it on the row that failed to fit so the
        /// following call starts there.
        /// </summary>
        int startRow;

        /// <summary>
        /// Returns false and drops the instance when the built table is null or has no rows, so the
        /// caller can skip this section. An existing instance is reused as is, so its rows are not
        /// rebuilt from new parameters until Clear is called.
        /// </summary>
        internal static bool PrepareData(PE5ParametryDrukuClass parametry)
        {
            if (printerIndywidualNextTestData == null)
            {
                printerIndywidualNextTestData = new PrintNextTestData(parametry);
            }
            if ((printerIndywidualNextTestData.DrzewoObiektowIDat == null) || (printerIndywidualNextTestData.DrzewoObiektowIDat.Rows.Count == 0))
            {
                printerIndywidualNextTestData.Dispose();
                printerIndywidualNextTestData = null;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Header and section title are drawn on every call before the remaining rows. end is true
        /// when nothing was prepared or when every row has been printed.
        /// </summary>
        internal static void Print(out bool end)
        {
            if (printerIndywidualNextTestData == null)
            {
                end = true;
                return;
            }
            printerIndywidualNextTestData.SetStyl();
            PE5ParametryDrukuClass.PrintHeader();
            printerIndywidualNextTestData.PrintTitle();
            end = printerIndywidualNextTestData.PrintTable();
        }
        /// <summary>
        /// Rewinds to the first row without rebuilding the data.
        /// </summary>
        internal static void Reset()
        {
            if (printerIndywidualNextTestData != null)
            {
                printerIndywidualNextTestData.startRow = 0;
            }
        }
        internal static void Clear()
        {
            if (printerIndywidualNextTestData != null)
            {
                printerIndywidualNextTestData.Dispose();
                printerIndywidualNextTestData = null;
            }
        }

        /// <summary>
        /// For room rows the index column holds the 1-based room number; for table rows it holds an
        /// empty string, which the printing code does not read.
        /// </summary>
        internal PrintNextTestData(PE5ParametryDrukuClass parametry)
        {
            if (DrzewoObiektowIDat == null)
            {
                DataTable drzewoObiektowIDat = new DataTable();
                drzewoObiektowIDat.Columns.Add("TAB_Index");
                drzewoObiektowIDat.Columns.Add("TAB_Typ");
                drzewoObiektowIDat.Columns.Add("TAB_Name");
                drzewoObiektowIDat.Columns.Add("TAB_Date");

                for (int i = 0; i < parametry.protokoly.listaPomieszczen.Count; i++)
                {
                    DataRow row = drzewoObiektowIDat.NewRow();
                    row[0] = i + 1;
                    row[1] = "TreeObiect";
                    row[2] = parametry.protokoly.listaPomieszczen[i].path;
                    row[3] = parametry.protokoly.listaPomieszczen[i].pomieszczenieInfo.nextDataTest;
                    // A room without its own next-test date falls back to the protocol-wide date
                    // of next measurements.
                    if ((row[3] == null) || (row[3].ToString().Length == 0))
                    {
                        row[3] = Program.protokol.mainInformationData.DataKolejnychPomiarow;
                    }
                    drzewoObiektowIDat.Rows.Add(row);

                    // For each table type, a row is added only when a next-test date is set for
                    // this room's TREk_1_ID, so a room with none gets no sub-rows.
                    foreach (TableAndElements typ in ProtocolClassTableAndElements.GetOnlyTable())
                    {
                        string data = Program.protokol.ustawienia.GetNextDataTestForTable(
                            parametry.protokoly.listaPomieszczen[i].pomieszczenieInfo.TREk_1_ID,
                            typ);
                        if (!string.IsNullOrEmpty(data))
                        {
                            row = drzewoObiektowIDat.NewRow();
                            row[0] = "";
                            row[1] = "Table";
                            row[2] = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(typ);
                            row[3] = data;
                            drzewoObiektowIDat.Rows.Add(row);
                        }
                    }
                }
                DrzewoObiektowIDat = drzewoObiektowIDat;
            }
        }
        /// <summary>
        /// Resolves the table style on the first call only; PrintTestRow reads its font and colour,
        /// so this must run before any row is measured.
        /// </summary>
        private void SetStyl()
        {
            if (styleTabeli == null)
            {
                styleTabeli = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.getStylTabel(TableAndElements.NoTableTyp);
                czcionkaTitlerow = new
                Font(styleTabeli.CzcionkaTytul, FontStyle.Bold);
            }
        }
        public void Dispose()
        {
            if (DrzewoObiektowIDat != null)
            {
                DrzewoObiektowIDat.Dispose();
                DrzewoObiektowIDat = null;
            }
            styleTabeli = null;
        }

        /// <summary>
        /// Heading text is read from printLang and drawn in Header1 style across the full width;
        /// PrintText returns the new Y, and a 10-pixel gap follows.
        /// </summary>
        private void PrintTitle()
        {
            PrintInstruction.BorderTyp brTyp = PrintInstruction.BorderTyp.Normal;

            PrintInstruction.PrintTextParameter parametry = new PrintInstruction.PrintTextParameter();
            parametry.text = PrintInstruction.printLang.ReadString("Print", "SpecificNextDataTest", "SpecificNextDataTest");
            parametry.font = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.font;
            parametry.color = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.fontColor;
            StringFormat format = new StringFormat();
            format.Alignment = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.wyrownanie;
            format.LineAlignment = StringAlignment.Near;
            parametry.format = format;
            parametry.width_pix = PrintInstruction.obszarZadruku.Width;

            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, parametry,
                brTyp, ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.backgroundColor);
            PrintInstruction.CursorY += 10;
        }

        internal bool PrintTable()
        {
            return PrintRows();
        }
        /// <summary>
        /// Each row is first measured with print false and drawn only if it fits. A false result
        /// leaves startRow on that row and signals that the page is full.
        /// </summary>
        private bool PrintRows()
        {
            for (int r = startRow; r < DrzewoObiektowIDat.Rows.Count; r++)
            {
                startRow = r;
                if (!PrintTestRow(r, false))
                {
                    return false;
                }
                PrintTestRow(r, true);
            }
            return true;
        }

        /// <summary>
        /// With print false it only checks that the row fits below CursorY; with print true it also
        /// draws the row and advances CursorY by the row height.
        /// </summary>
        private bool PrintTestRow(int currentRow, bool print)
        {
            string tab_Name = "";
            if (DrzewoObiektowIDat.Rows[currentRow]["TAB_Typ"].ToString() == "TreeObiect")
            {
                tab_Name = DrzewoObiektowIDat.Rows[currentRow]["TAB_Index"].ToString() + ". " +
                    DrzewoObiektowIDat.Rows[currentRow]["TAB_Name"].ToString();
            }
            else if (DrzewoObiektowIDat.Rows[currentRow]["TAB_Typ"].ToString() == "Table")
            {
                tab_Name = "     - " + DrzewoObiektowIDat.Rows[currentRow]["TAB_Name"].ToString();
            }

            string tab2 = DrzewoObiektowIDat.Rows[currentRow]["TAB_Date"].ToString();
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Near;
            format.Trimming = StringTrimming.Word;
            format.LineAlignment = StringAlignment.Center;

            // The date is measured across the full width, and the label gets what remains minus a
            // 10-pixel gap; e.g. a 700-wide area with an 80-wide date leaves 610 for the label.
            float wymaganaSzerokoscDat = PrintInstruction.TextSize(tab2, styleTabeli.CzcionkaPomiarow,
                new SizeF(PrintInstruction.obszarZadruku.Width, 0), format).Width;
            float szerokoscNames = PrintInstruction.obszarZadruku.Width - wymaganaSzerokoscDat - 10;

            // Row height comes from the label wrapped to its reduced width; the date's height is
            // not part of it.
            float wymaganaWysokosc = PrintInstruction.TextSize(tab_Name, styleTabeli.CzcionkaPomiarow,
                new SizeF(szerokoscNames, 0), format).Height;

            // Returning false here is what ends a page in PrintRows.
            if ((PrintInstruction.CursorY + wymaganaWysokosc) > PrintInstruction.obszarZadruku.Bottom)
            {
                return false;
            }
            if (print)
            {
                PrintInstruction.PrintTextParameter parametryNazwy = new PrintInstruction.PrintTextParameter();
                parametryNazwy.font = styleTabeli.CzcionkaPomiarow;
                parametryNazwy.format = format;
                parametryNazwy.width_pix = szerokoscNames;
                parametryNazwy.text = tab_Name;
                parametryNazwy.color = styleTabeli.KolorPomiarowTextOK;
                PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, parametryNazwy, PrintInstruction.BorderTyp.Empty, wymaganaWysokosc);

                parametryNazwy.text = tab2;
                // format is the same object already used for the label, so changing its alignment
                // here applies to the date drawn next.
                parametryNazwy.format.Alignment = StringAlignment.Near;
                parametryNazwy.format.LineAlignment = StringAlignment.Near;
                parametryNazwy.width_pix = wymaganaSzerokoscDat;
                // The date is placed so its right edge meets the right edge of the print area, on
                // the same Y as the label.
                PrintInstruction.PrintText(PrintInstruction.obszarZadruku.Right - wymaganaSzerokoscDat, PrintInstruction.CursorY, parametryNazwy, PrintInstruction.BorderTyp.Empty, wymaganaWysokosc);

                PrintInstruction.CursorY += wymaganaWysokosc;
            }
            return true;
        }
    }
}
