/*
 * Prints protocol statistics across pages in two phases: first the statistics rows (numbered
 * section titles and bulleted entries), then a summary heading and bulleted summary rows.
 * PrepareData creates one shared instance, whose constructor generates the statistics table and
 * derives the summary table from it. Print draws the page header and title, then continues where
 * the previous call stopped. startRow indexes the statistics table in the first phase and is reset
 * to 0 to index the summary table in the second. printStatisticIsEnd marks the switch, titleLp
 * numbers section titles and titleRowSummaryIsPrinted stops the summary heading repeating. Reset
 * rewinds all of these; Clear disposes the instance.
 */
using System;
using System.Data;
using System.Drawing;
using BraroRa.Wydruki;
using EvvoZa.Wydruk;
using EvvoZa.KontrolkiGlowne.statystykiFaktury;
using EvvoZa.DastawcyDanych.Protocol;

using static EvvoZa.KontrolkiGlowne.statystykiFaktury.ClassStatystyki;

namespace EvvoZa.Wydruk.WzorceTabel
{
    internal class PrintStatistic : IDisposable
    {
        /// <summary>
        /// Shared instance used by the static entry points; it is null when nothing was prepared,
        /// when the statistics were empty, or after Clear.
        /// </summary>
        static PrintStatistic printerStatystyk;
        /// <summary>
        /// Statistics rows; a TAB_RowTyp of "2" marks a section title and "1" an entry, and rows
        /// with other values are skipped.
        /// </summary>
        DataTable statystyki;
        /// <summary>
        /// Summary rows derived from statystyki, printed after all statistics rows.
        /// </summary>
        DataTable podsumowanie;
        protected TableStylSetting styleTabeli;
        Font czcionkaNormalRow = new Font("Arial", 10);
        Font czcionkaTitlerow = new Font("Arial", 12, FontStyle.Bold);
        Font czcionkaBig = new Font("Arial", 12);
        /// <summary>
        /// Number given to the next section title; it increases only when a title is actually
        /// drawn.
        /// </summary>
        int titleLp = 1;

        /// <summary>
        /// Set once all statistics rows are printed; from then on startRow refers to podsumowanie.
        /// </summary>
        bool printStatisticIsEnd = false;
        int startRow = 0;
        bool titleRowSummaryIsPrinted = false;


        /// <summary>
        /// Returns false and drops the instance when the statistics table is null or empty; the
        /// summary table is not checked. An existing instance is reused without regenerating the
        /// statistics.
        /// </summary>
        internal static bool PrepareData()
        {
            if (printerStatystyk == null)
            {
                printerStatystyk = new PrintStatistic();
            }
            if ((printerStatystyk.statystyki == null) || (printerStatystyk.statystyki.Rows.Count == 0))
            {
                printerStatystyk.Dispose();
                printerStatystyk = null;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Header and title are drawn on every call; end stays false while either phase still has
        /// rows left.
        /// </summary>
        internal static void Print(out bool end)
        {
            if (printerStatystyk == null)
            {
                end = true;
                return;
            }
            printerStatystyk.SetStyl();
            PE5ParametryDrukuClass.PrintHeader();
            printerStatystyk.PrintTitle();
            end = printerStatystyk.PrintTable();
        }
        /// <summary>
        /// Rewinds both phases and the title numbering without regenerating the data.
        /// </summary>
        internal static void Reset()
        {
            if (printerStatystyk != null)
            {
                printerStatystyk.startRow = 0;
                printerStatystyk.titleLp = 1;
                printerStatystyk.printStatisticIsEnd = false;
                printerStatystyk.titleRowSummaryIsPrinted = false;
            }

        }
        internal static void Clear()
        {
            if (printerStatystyk != null)
            {
                printerStatystyk.Dispose();
                printerStatystyk = null;
            }
        }

        internal PrintStatistic()
        {
            if (statystyki == null)
            {
                // The summary is built from the statistics table just generated, so these two
                // calls must stay in this order.
                statystyki = ClassStatystyki.GenerateProtocolStatistic(StatisticContext.Printing);
                podsumowanie = ClassStatystyki.PreparePodsumowanieStatistic(statystyki);
            }
        }
        /// <summary>
        /// Resolves the table style once and derives the bold title font from its title font;
        /// measuring and drawing read styleTabeli, so this must run first.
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
            if (statystyki != null)
            {
                statystyki.Dispose();
                statystyki = null;
            }
            if (podsumowanie != null)
            {
                podsumowanie.Dispose();
                podsumowanie = null;
            }
            styleTabeli = null;
        }

        /// <summary>
        /// Heading text is read from printLang and drawn in Header1 style, followed by a 10-pixel
        /// gap.
        /// </summary>
        private void PrintTitle()
        {
            PrintInstruction.BorderTyp brTyp = PrintInstruction.BorderTyp.Normal;

            PrintInstruction.PrintTextParameter parametry = new PrintInstruction.PrintTextParameter();
            parametry.text = PrintInstruction.printLang.ReadString("Print", "statistick", "statistick");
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

        /// <summary>
        /// In phase 1, once all statistics rows fit, startRow is reset to 0 for the summary table.
        /// In phase 2, the summary heading must fit before any summary row is tried. A later call
        /// skips the finished phase, so nothing already drawn is printed again.
        /// </summary>
        internal bool PrintTable()
        {
            if (printStatisticIsEnd == false)
            {
                if (PrintRows())
                {
                    printStatisticIsEnd = true;
                    startRow = 0;
                }
                else
                {
                    return false;
                }

            }

            if (printStatisticIsEnd == true)
            {
                if (PrintTitleRowPodsumowanie())
                {
                    if (PrintPodsumowanieRows())
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Each title or entry row is measured first and drawn only when the space left below
        /// CursorY can hold it. Otherwise false is returned with startRow on that row, so the next
        /// call resumes there.
        /// </summary>
        private bool PrintRows()
        {
            for (int r = startRow; r < statystyki.Rows.Count; r++)
            {
                startRow = r;
                string wiersztyp = statystyki.Rows[r]["TAB_RowTyp"].ToString();
                float wymaganaWysozkosc = 0;

                switch (wiersztyp)
                {
                    case "2":
                        {

                            PrintTitleRow(r, false, ref wymaganaWysozkosc);
                            if (PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY < wymaganaWysozkosc)
                            {
                                return false;
                            }
                            else
                            {
                                PrintTitleRow(r, true, ref wymaganaWysozkosc);
                            }

                            break;
                        }
                    case "1":
                        {
                            PrintTestRow(r, false, ref wymaganaWysozkosc);
                            if (PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY < wymaganaWysozkosc)
                            {
                                return false;
                            }
                            else
                            {
                                PrintTestRow(r, true, ref wymaganaWysozkosc);
                            }
                            break;
                        }

                    default:
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// Works in two calls: with print false it stores the needed height in wymaganaWysokosc,
        /// and with print true it draws with that same height, so the measured value must be passed
        /// back unchanged.
        /// </summary>
        private void PrintTestRow(int currentRow, bool print, ref float wymaganaWysokosc)
        {
            if (!print)
            {
                wymaganaWysokosc = 0;
            }

            // The name and the TAB_1 value follow a bullet and are joined without a separator.
            String text1 = "• " + statystyki.Rows[currentRow]["TAB_Name"].ToString() +
                statystyki.Rows[currentRow]["TAB_1"].ToString();

            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Near;
            format.Trimming = StringTrimming.Word;
            format.LineAlignment = StringAlignment.Center;

            if (print)
            {
                // Entries are indented 10 pixels, so their width is reduced by 10 to keep the
                // right edge inside the print area.
                SizeF obszarwiesza2col = new SizeF(PrintInstruction.obszarZadruku.Width - 10, wymaganaWysokosc);

                PrintInstruction.PrintTextParameter parametry = new PrintInstruction.PrintTextParameter();
                parametry.font = czcionkaNormalRow;
                parametry.format = format;
                parametry.width_pix = obszarwiesza2col.Width;
                parametry.text = text1;
                parametry.color = styleTabeli.KolorPomiarowTextOK;
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10, PrintInstruction.CursorY, parametry, PrintInstruction.BorderTyp.Empty, wymaganaWysokosc);
            }
            else
            {
                // Measured at the same width that the print branch draws with.
                wymaganaWysokosc = PrintInstruction.TextSize(text1, styleTabeli.CzcionkaTytul, new
                    SizeF(PrintInstruction.obszarZadruku.Width - 10, 0), format).Height;
            }

        }
        /// <summary>
        /// Follows the same measure-then-print protocol as PrintTestRow; the measured height
        /// includes the 4-pixel gaps drawn before and after the title.
        /// </summary>
        private void PrintTitleRow(int currentRow, bool print, ref float wymaganaWysokosc)
        {
            if (!print)
            {
                wymaganaWysokosc = 0;
            }

            String text1 = statystyki.Rows[currentRow]["TAB_Name"].ToString();

            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Near;
            format.Trimming = StringTrimming.Word;
            format.LineAlignment = StringAlignment.Center;

            if (print)
            {
                SizeF obszarwiesza2col = new SizeF(PrintInstruction.obszarZadruku.Width, wymaganaWysokosc);

                PrintInstruction.PrintTextParameter parametry = new PrintInstruction.PrintTextParameter();
                parametry.font = czcionkaTitlerow;
                parametry.format = format;
                parametry.width_pix = obszarwiesza2col.Width;
                // The prefix comes from titleLp, e.g. 3 gives "3. " before the name; it is
                // incremented only after drawing, so a title pushed to the next page keeps its
                // number.
                parametry.text = titleLp.ToString() +". "+ text1;
                parametry.color = styleTabeli.KolorNaglowkaText;
                PrintInstruction.CursorY += 4;
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, parametry, PrintInstruction.BorderTyp.Empty, wymaganaWysokosc);
                PrintInstruction.CursorY += 4;
                titleLp++;
            }
            else
            {
                // The two +4 terms match the two CursorY += 4 steps in the print branch.
                wymaganaWysokosc = PrintInstruction.TextSize(titleLp.ToString() + ". " + text1, styleTabeli.CzcionkaTytul, new
                    SizeF(PrintInstruction.obszarZadruku.Width, 0), format).Height + 4 + 4;
            }
        }

        /// <summary>
        /// Prints the summary heading at most once; later calls return true at once, so later pages
        /// do not repeat it.
        /// </summary>
        private bool PrintTitleRowPodsumowanie()
        {
            if (titleRowSummaryIsPrinted == true)
            {
                return true;
            }

            PrintInstruction.PrintTextParameter parametryZalecenia = new PrintInstruction.PrintTextParameter();
            parametryZalecenia.text = PrintInstruction.printLang.ReadString("Print", "statistickSummary", "statistickSummary");
            parametryZalecenia.font = czcionkaTitlerow;
            parametryZalecenia.color = Color.Black;
            parametryZalecenia.width_pix = PrintInstruction.obszarZadruku.Width;
            StringFormat format1 = new StringFormat();
            format1.Alignment = StringAlignment.Near;
            format1.LineAlignment = StringAlignment.Near;
            parametryZalecenia.format = format1;
            // Reserves 12 pixels beyond the text: 8 before it and 4 after, matching the cursor
            // moves below.
            float wymaganaWysokosc = PrintInstruction.TextSize(parametryZalecenia.text, parametryZalecenia.font,
                new SizeF(parametryZalecenia.width_pix, 0), parametryZalecenia.format).Height + 4 + 4 + 4;

            if (PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY >= wymaganaWysokosc)
            {
                PrintInstruction.CursorY += 8;
                // Drawn without a fixed row height, unlike the rows; PrintText's return value
                // becomes the new CursorY.
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, parametryZalecenia, PrintInstruction.BorderTyp.Empty);
                PrintInstruction.CursorY += 4;

                titleRowSummaryIsPrinted = true;

                return true;
            }
            return false;
        }

        /// <summary>
        /// Continues from startRow, which PrintTable reset to 0 when the statistics phase ended; a
        /// null summary table counts as finished.
        /// </summary>
        private bool PrintPodsumowanieRows()
        {
            if (podsumowanie == null)
            {
                return true;
            }

            for (int r = startRow; r < podsumowanie.Rows.Count; r++)
            {
                startRow = r;

                String text1 = "• " + podsumowanie.Rows[r]["TAB_Name"].ToString() + podsumowanie.Rows[r]["TAB_Value"].ToString();

                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Near;
                format.Trimming = StringTrimming.Word;
                format.LineAlignment = StringAlignment.Center;

                float wymaganaWysozkosc = PrintInstruction.TextSize(text1, styleTabeli.CzcionkaTytul, new
                    SizeF(PrintInstruction.obszarZadruku.Width - 10, 0), format).Height;

                // When the row does not fit, false is returned with startRow on it, so the next
                // page starts with this summary row.
                if (PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY >= wymaganaWysozkosc)
                {
                    SizeF obszarwiesza2col = new SizeF(PrintInstruction.obszarZadruku.Width - 10, wymaganaWysozkosc);

                    PrintInstruction.PrintTextParameter parametry = new PrintInstruction.PrintTextParameter();
                    parametry.font = czcionkaNormalRow;
                    parametry.format = format;
                    parametry.width_pix = obszarwiesza2col.Width;
                    parametry.text = text1;
                    parametry.color = styleTabeli.KolorPomiarowTextOK;
                    // Indented 10 pixels like the statistics entries, with the measured height
                    // passed as the row height.
                    PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10, PrintInstruction.CursorY, parametry, PrintInstruction.BorderTyp.Empty, wymaganaWysozkosc);
                }
                else
                {
                    return false;
                }
            }
            return true;
        }
    }
}
