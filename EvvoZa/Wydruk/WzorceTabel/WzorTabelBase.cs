/*
 * Lays out one measurement table of a protocol on printed pages, using the shared PrintInstruction
 * cursor (CursorY) and print area (obszarZadruku). CreateWzor picks the class for a table type.
 * PrintWstep fits the column widths to the page. PrintTable then draws the header and as many rows
 * as fit, and returns false when the page is full. Because the progress fields persist, a later
 * PrintTable call carries on from the row that did not fit. Every header, title row and data row
 * is first measured with painting off and drawn only when it fits. After each draw, CursorY moves
 * down by the drawn height. A line of general-condition values is inserted when those values
 * change. TableR37 rows taller than the remaining space are split by text lines and finished on a
 * later call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using BraroRa.Wydruki;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;
using EvvoZa.KontrolkiGlowne.badania.tabele;

namespace EvvoZa.Wydruk.WzorceTabel
{
    /// <summary>
    /// Shared table layout. PrintWstep, PrintTable, PrintMinimiseHeader and KolumnTypName are
    /// virtual and can be replaced in derived classes. The instance keeps progress between
    /// PrintTable calls, so it must stay alive for the whole printout of one table.
    /// </summary>
    internal class WzorTabelBase
    {
        /// <summary>
        /// Fonts and colours for this table type, taken in the constructor. They cover the header,
        /// the title rows, the condition line and the three row states (OK, warning, NOK).
        /// </summary>
        protected TableStylSetting styleTabeli;
        protected Styl stylWstepu;
        /// <summary>
        /// Supplies the names of the rating, remarks, symbol and title-text columns for this table
        /// type. SetColorForRow and PrintTitleRow read these names.
        /// </summary>
        protected SpecificColumnNameClass SpecyficzneKolumny;
        /// <summary>
        /// Names of the general-condition columns for this table type. PrepreWarunkiOgolne removes
        /// every column that is already printed on its own, so only hidden columns are left for the
        /// condition line.
        /// </summary>
        protected List<string> warunkiOgolneKolumny;
        /// <summary>
        /// Column setup in print order. Header spans index into it by position, and
        /// UpdateAndRecalculateColumnWidth changes its widths in place.
        /// </summary>
        protected List<ColumnSetup> listaKolumn = new List<ColumnSetup>();
        /// <summary>
        /// Key passed to the table loaders in PrintRows.
        /// </summary>
        protected long _TREk_1_ID;
        protected TableAndElements typTabeli;
        /// <summary>
        /// Set once any header has been drawn. After that, PrintHeaderColumn goes through
        /// PrintMinimiseHeader.
        /// </summary>
        private bool fullHeaderIsPrinted = false;
        /// <summary>
        /// Index of the TableR37 row whose remaining lines still have to be printed on a later
        /// call, or -1 when no row is pending.
        /// </summary>
        private int sameRowOnSecondPage = -1;
        /// <summary>
        /// Remaining text of a split row, keyed by column name. It is stored when the first part is
        /// printed and taken out (removed) when the rest is printed.
        /// </summary>
        private Dictionary<string, string> pozostaleKolumny = new Dictionary<string, string>();
        /// <summary>
        /// False while the current TableR37 row does not fit in the remaining space.
        /// CalcRowsTableR37 sets it back to true when a new row starts.
        /// </summary>
        private bool fitsOnOnePage = true;
        /// <summary>
        /// Data rows. The table is loaded on the first PrintRows call and reused after that, except
        /// in negative-only mode, which reloads it on every call.
        /// </summary>
        private DataTable tabela = null;
        /// <summary>
        /// Row index where the next PrintAllRows call starts. It is set to each row before that row
        /// is tried, so a row that did not fit is the first one tried on the next call.
        /// </summary>
        private int startRow = 0;
        /// <summary>
        /// Line index inside a TableR37 cell where printing stops on this call and resumes on the
        /// next; 0 means from the start of the cell.
        /// </summary>
        private int startIndexOnSecondPage = 0;
        /// <summary>
        /// Number of lines of a split cell that fit on the current page. CalcRowsTableR37 and
        /// CalcHeightForColumn set it.
        /// </summary>
        private int numberOfNewLines = 0;
        /// <summary>
        /// Keeps the last printed condition values, the pending condition text, its height and a
        /// flag saying whether the line is still to be drawn.
        /// </summary>
        wierszWarunkowOgolnychClass wierszWarunkowOgolnych = new wierszWarunkowOgolnychClass();


        /// <summary>
        /// do użytku Wydruk_1 tylko w nowych metodach - nie używać na przyszłość
        /// </summary>
        internal WzorTabelBase() { }

        /// <summary>
        /// typTabeli must be set before LoadColumnsSetup, which loads by it. The columns must be
        /// loaded before PrepreWarunkiOgolne, which filters the condition names against them.
        /// </summary>
        internal WzorTabelBase(long TREk_1_ID, TableAndElements typ)
        {
            _TREk_1_ID = TREk_1_ID;
            typTabeli = typ;
            LoadColumnsSetup();
            // Requires that PrintInstruction.parametry holds a PE5ParametryDrukuClass; otherwise
            // the cast throws.
            styleTabeli = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.getStylTabel(typTabeli);
            stylWstepu = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.WstepDoTabeli;
            SpecyficzneKolumny = new SpecificColumnNameClass(typ);
            PrepreWarunkiOgolne();
        }



        /// <summary>
        /// Three table types get their own derived layouts. Every other type uses this base class
        /// with its shared row logic.
        /// </summary>
        internal static WzorTabelBase CreateWzor(long idPomieszczenia, TableAndElements tabela)
        {
            switch (tabela)
            {
                case TableAndElements.TableH:
                    return new WzorTableH(idPomieszczenia);
                case TableAndElements.Table2016:
                    return new WzorTable2016(idPomieszczenia);

                case TableAndElements.PVM_Cat2:
                    return new Print_PVM_Cat2(idPomieszczenia);

                default:
                    return new WzorTabelBase(idPomieszczenia, tabela);
            }
        }

        /// <summary>
        /// In the base class the intro step only fits the column widths to the print area; nothing
        /// is drawn. It should run before PrintTable, because header and row layout read the
        /// widths.
        /// </summary>
        internal virtual void PrintWstep()
        {
            UpdateAndRecalculateColumnWidth();
        }

        /// <summary>
        /// Returns false as soon as the header or a row does not fit. The header is drawn again at
        /// the top of every call, before the remaining rows.
        /// </summary>
        internal virtual bool PrintTable(out TableAndElements tabela)
        {
            tabela = typTabeli;
            if (!PrintHeaderColumn())
                return false;
            if (!PrintRows())
                return false;
            return true;
        }

        /// <summary>
        /// Two passes: a dry run computes the header height, and the header is painted only if that
        /// height fits below the cursor. On false nothing has been drawn and the cursor has not
        /// moved.
        /// </summary>
        private bool PrintHeaderColumn()
        {
            float wymaganaWysokosc = 0;
            if (fullHeaderIsPrinted)
            {
                // With paint false the call only sets wymaganaWysokosc. The painting pass needs
                // that height for its border and its cell stretching.
                PrintMinimiseHeader(false, ref wymaganaWysokosc);     // dummy wrun
                // The test is strict: a header ending exactly on the bottom edge counts as not
                // fitting.
                if (PrintInstruction.CursorY + wymaganaWysokosc < PrintInstruction.obszarZadruku.Bottom)
                {
                    float firstY = PrintInstruction.CursorY;
                    float secondY = PrintInstruction.obszarZadruku.Bottom;
                    PrintMinimiseHeader(true, ref wymaganaWysokosc);
                    fullHeaderIsPrinted = true;
                    return true;
                }
                else
                    return false;
            }
            else
            {
                PrintFullHeader(false, ref wymaganaWysokosc);     // dummy wrun
                if (PrintInstruction.CursorY + wymaganaWysokosc < PrintInstruction.obszarZadruku.Bottom)
                {
                    float firstY = PrintInstruction.CursorY;
                    float secondY = PrintInstruction.obszarZadruku.Bottom;
                    PrintFullHeader(true, ref wymaganaWysokosc);
                    fullHeaderIsPrinted = true;
                    return true;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Each column's header is a stack of cells separated by '│'. listaWysokosci keeps, per
        /// column, the running heights at which its cells end. A cell that spans columns raises
        /// that height for every column it covers, so later cells in those columns start below it.
        /// With paint false only the heights are collected. With paint true the cells are drawn,
        /// stretched to the height from the dry run.
        /// </summary>
        private void PrintFullHeader(bool paint, ref float wymaganaWysokosc)
        {
            StringFormat format = new StringFormat();    // dziwny ten format
            format.Alignment = StringAlignment.Center;// dziwny ten format
            format.LineAlignment = StringAlignment.Center;// dziwny ten format
            format.FormatFlags = StringFormatFlags.DisplayFormatControl;
            format.Trimming = StringTrimming.EllipsisWord;
            // One list per column. Its last value is the current bottom of that column's header
            // stack, measured from the header top.
            List<List<float>> listaWysokosci = new List<List<float>>(listaKolumn.Count);    // dziwne
            float x = PrintInstruction.obszarZadruku.X;
            float y = PrintInstruction.CursorY;
            if (paint)
            {
                // The top and left borders use the height passed in, so the painting pass relies
                // on a preceding dry run.
                PrintInstruction.PrintLineW(x, y, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Normal);
                PrintInstruction.PrintLineH(x, y, wymaganaWysokosc, PrintInstruction.BorderTyp.Normal);
            }
            for (int i = 0; i < listaKolumn.Count; i++)
            {
                float wysokosc = 0;
                // A column touched first by an earlier spanning cell already has an entry, so its
                // own cells start below that cell rather than at the top.
                if (listaWysokosci.Count <= i)
                    listaWysokosci.Add(new List<float>());
                else
                    wysokosc = listaWysokosci[i][listaWysokosci[i].Count - 1];
                if (listaKolumn[i].print)
                {
                    // Each '│' part is split on ':'. The token count selects the cell kind: 1 is a
                    // plain cell, 3 is a horizontal span and 4 is a rotated span. Parts with any
                    // other token count are skipped.
                    string[] fractions = listaKolumn[i].text.Split('│');
                    for (int fractionNo = 0; fractionNo < fractions.Length; fractionNo++)
                    {
                        String[] tokens = fractions[fractionNo].Split(new char[] { ':' });
                        switch (tokens.Length)
                        {
                            // A plain cell always shows the column's headerText, not the token
                            // itself. The token only matters when it equals "In".
                            case 1:     // N│In
                                // For "In" the text is measured in a box 1.2 times wider, and the
                                // result is widened by 1.2 again. Example: a 100-wide column is
                                // measured at 120.
                                SizeF wymagane = new SizeF(tokens[0] == "In" ? (float)(listaKolumn[i].width * 1.2) : listaKolumn[i].width, 0);
                                SizeF wielkosc = PrintInstruction.TextSize(listaKolumn[i].headerText.TrimEnd('\n'), styleTabeli.CzcionkaNaglowka, wymagane, format);
                                if (tokens[0] == "In")
                                    wielkosc.Width = (float)(wielkosc.Width * 1.2);
                                if (paint)
                                {
                                    // In the painting pass the cell gets at least the full header
                                    // height and at least the column width, so columns line up at
                                    // the bottom.
                                    if (wielkosc.Height < wymaganaWysokosc)
                                        wielkosc.Height = wymaganaWysokosc;
                                    if (wielkosc.Width < listaKolumn[i].width)
                                        wielkosc.Width = listaKolumn[i].width;
                                    PrintInstruction.PrintTextParameter st = new PrintInstruction.PrintTextParameter();
                                    st.font = styleTabeli.CzcionkaNaglowka;
                                    st.format = format;
                                    st.text = listaKolumn[i].headerText.TrimEnd('\n');
                                    st.width_pix = Convert.ToInt32(listaKolumn[i].width);
                                    st.color = styleTabeli.KolorNaglowkaText;
                                    PrintInstruction.PrintLabel(x, y + wysokosc, st, PrintInstruction.BorderTyp.Normal, wielkosc.Height, styleTabeli.KolorNagowkaTlo);
                                }
                                // Moves this column's stack down by the cell height and records
                                // the new bottom.
                                wysokosc += wielkosc.Height;
                                listaWysokosci[i].Add(wysokosc);
                                break;
                            // Format rowSpan:colSpan:text. Only rowSpan 0 draws anything. The cell
                            // covers colSpan+1 columns starting at this one.
                            case 3:     // 0│NN│Plik:KR.005.pom.rzut.dop-1.jpg
                                int colSpan, rowSpan;
                                string headerText;
                                // A token that does not parse leaves the value 0, so a non-numeric
                                // rowSpan still counts as 0.
                                int.TryParse(tokens[0], out rowSpan);
                                int.TryParse(tokens[1], out colSpan);
                                if (rowSpan == 0)
                                {
                                    headerText = tokens[2];
                                    int szerokosc = 0;
                                    // Example: colSpan 1 adds this column's width and the next
                                    // one's. The spanned columns must exist in listaKolumn after
                                    // index i.
                                    for (int colNo = 0; colNo <= colSpan; colNo++)
                                        szerokosc += listaKolumn[i + colNo].width;
                                    wymagane = PrintInstruction.kartka.Graphics.MeasureString(tokens[2], styleTabeli.CzcionkaNaglowka, szerokosc, format);
                                    if (paint)
                                    {
                                        // Only the last part of the stack may grow, to fill the
                                        // space left down to the full header height.
                                        if (fractionNo == fractions.Length - 1 && wymaganaWysokosc - wysokosc > wymagane.Height)
                                            wymagane.Height = wymaganaWysokosc - wysokosc;
                                        if (wymagane.Width < szerokosc)
                                            wymagane.Width = szerokosc;
                                        PrintInstruction.PrintTextParameter st = new PrintInstruction.PrintTextParameter();
                                        st.font = styleTabeli.CzcionkaNaglowka;
                                        st.color = styleTabeli.KolorNaglowkaText;
                                        st.format = format;
                                        st.text = headerText.TrimEnd('\n');
                                        st.width_pix = wymagane.Width;
                                        PrintInstruction.PrintLabel(x, y + wysokosc, st, PrintInstruction.BorderTyp.Normal, wymagane.Height,
                                            styleTabeli.KolorNagowkaTlo);
                                    }
                                    wysokosc += wymagane.Height;
                                    // Records the new bottom for every spanned column, adding list
                                    // entries for columns not reached yet.
                                    for (int colNo = 0; colNo <= colSpan; colNo++)
                                    {
                                        if (listaWysokosci.Count <= i + colNo)
                                            listaWysokosci.Add(new List<float>());
                                        listaWysokosci[i + colNo].Add(wysokosc);
                                    }
                                }
                                break;
                            // Format rowSpan:colSpan:x:text. The text comes from the fourth token
                            // and the third token is not read. Span and width are worked out as in
                            // the three-token case, but the text is drawn at 90 degrees.
                            case 4:
                                int colSpanA, rowSpanA;
                                string headerTextA;
                                int.TryParse(tokens[0], out rowSpanA);
                                int.TryParse(tokens[1], out colSpanA);
                                {
                                    headerTextA = tokens[3];
                                    if (rowSpanA == 0)
                                    {
                                        int szerokosc = 0;
                                        for (int colNo = 0; colNo <= colSpanA; colNo++)
                                            szerokosc += listaKolumn[i + colNo].width;
                                        wymagane = PrintInstruction.kartka.Graphics.MeasureString(headerTextA, styleTabeli.CzcionkaNaglowka, szerokosc, format);
                                        if (paint)
                                        {
                                            if (fractionNo == fractions.Length - 1 && wymaganaWysokosc - wysokosc > wymagane.Height)
                                                wymagane.Height = wymaganaWysokosc - wysokosc;
                                            if (wymagane.Width < szerokosc)
                                                wymagane.Width = szerokosc;
                                            PrintInstruction.PrintTextParameter st = new PrintInstruction.PrintTextParameter();
                                            st.font = styleTabeli.CzcionkaNaglowka;
                                            st.color = styleTabeli.KolorNaglowkaText;
                                            st.format = format;
                                            st.text = headerTextA.TrimEnd('\n');
                                            st.width_pix = wymagane.Width;
                                            st.angle = 90;
                                            PrintInstruction.PrintLabel(x, y + wysokosc, st, PrintInstruction.BorderTyp.Normal,
                                               wymagane.Height, styleTabeli.KolorNagowkaTlo);
                                        }
                                        // The text is rotated, so its measured width is the
                                        // vertical space it takes; the stack moves down by the
                                        // width, not the height.
                                        wysokosc += wymagane.Width;
                                        for (int colNo = 0; colNo <= colSpanA; colNo++)
                                        {
                                            if (listaWysokosci.Count <= i + colNo)
                                                listaWysokosci.Add(new List<float>());
                                            listaWysokosci[i + colNo].Add(wysokosc);
                                        }
                                    }
                                }
                                break;
                        }
                    }
                    // x moves only past printed columns. Hidden columns take no space, though a
                    // span from a printed column can still add their width.
                    x += listaKolumn[i].width;
                }
            }
            // The header height is the deepest stack bottom of any column. Example: column bottoms
            // of 35 and 30 give a height of 35.
            if (!paint)     // obliczanie wymaganej wysokosci
            {
                wymaganaWysokosc = 0;
                for (int i = 0; i < listaWysokosci.Count; i++)
                {
                    if (listaWysokosci[i].Count > 0)
                    {
                        float xxx = listaWysokosci[i][listaWysokosci[i].Count - 1];
                        if (xxx > wymaganaWysokosc)
                            wymaganaWysokosc = xxx;
                    }
                }
            }
            else
                PrintInstruction.CursorY += wymaganaWysokosc + 0.5f;
        }

        /// <summary>
        /// The base version draws the full header again. Overriding it changes what later pages
        /// repeat.
        /// </summary>
        protected virtual void PrintMinimiseHeader(bool print, ref float wymaganaWysokosc)
        {
            PrintFullHeader(print, ref wymaganaWysokosc);
        }

        /// <summary>
        /// Prints rows from startRow until a row does not fit. rowOnPage counts the data rows
        /// placed by this call. A title row (type 2) is drawn only when the row after it also fits.
        /// The first data row on a page is forced in, clipped to the space left. Returns false to
        /// ask for another call, and true once every row is done.
        /// </summary>
        private bool PrintAllRows(DataTable tabela, ref int rowOnPage)
        {
            if (tabela == null)
                return true;
            for (int i = startRow; i < tabela.Rows.Count; i++)
            {
                // Stored before the row is tried, so after a false return the same row is tried
                // first.
                startRow = i;
                object[] odczytRzad = tabela.Rows[i].ItemArray;
                // The row type comes from the column named by KolumnTypName. Only a long value of
                // 2 marks a title row; any other value or type is printed as a data row.
                object obj = tabela.Rows[i][KolumnTypName()];
                if (obj is long)
                {
                    long typ = (long)obj;
                    if (typ == 2)
                    {
                        float tytyl = 0;
                        float test = 0;
                        PrintTitleRow(i, false, ref tytyl);
                        if (i + 1 < tabela.Rows.Count)
                            PrintTestRow(i + 1, false, ref test);
                        // Keeps a title together with the row below it. If both do not fit,
                        // nothing is drawn and the title moves to the next call.
                        if (PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY >= tytyl + test)
                        {
                            PrintTitleRow(i, true, ref tytyl);
                            PrintInstruction.CursorY += tytyl;
                        }
                        else
                            return false;
                        // Title rows do not count in rowOnPage, so a data row after a title on a
                        // new page can still be forced.
                        continue;
                    }
                }
                float wymaganaWysokosc = 0;
                PrintTestRow(i, false, ref wymaganaWysokosc);
                float firstY = PrintInstruction.CursorY;
                float secondY = PrintInstruction.obszarZadruku.Bottom;
                // Strict test against the bottom edge. TableR37 rows skip it, because their height
                // is recomputed from the space left when they print.
                if (PrintInstruction.CursorY + wymaganaWysokosc < PrintInstruction.obszarZadruku.Bottom || typTabeli == TableAndElements.TableR37)
                {
                    // Reset so that a split count left over from an earlier row does not affect
                    // this one.
                    numberOfNewLines = 0;
                    PrintTestRow(i, true, ref wymaganaWysokosc);
                    PrintInstruction.CursorY += wymaganaWysokosc;
                }
                else if (rowOnPage == 0)
                {
                    wymaganaWysokosc = PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY;
                    if (wymaganaWysokosc < 0)
                        return false;
                    PrintTestRow(i, true, ref wymaganaWysokosc);
                    PrintInstruction.CursorY += wymaganaWysokosc;
                }
                else
                    return false;

                /*Table R37 added*/
                if (typTabeli.ToString() == "TableR37" && pozostaleKolumny.Count != 0)
                {
                    fitsOnOnePage = false;
                    sameRowOnSecondPage = i;
                    return false;
                }
                else if (typTabeli.ToString() != "TableR37" || pozostaleKolumny.Count == 0)
                    rowOnPage++;
            }
            // Returns true when the loop ends. startRow keeps the last row's index, not the row
            // count.
            return true;
        }

        private bool PrintRows()
        {
            // Local counter, so every PrintTable call starts with no rows placed on its page.
            int ileWracsaliSchodami = 0;
            // Negative-only mode reloads the table on every call. Otherwise the table is loaded
            // once and kept for later calls.
            if (frmPrintOptions.printNegativeOnly)
                tabela = Program.protokol.TableAndProtocolElements.LoadNegativeTable(typTabeli, _TREk_1_ID);
            else if (tabela == null)
                tabela = Program.protokol.TableAndProtocolElements.LoadFullTable(typTabeli, _TREk_1_ID);
            return PrintAllRows(tabela, ref ileWracsaliSchodami);
        }

        private string FormatowanieKomorki(int row, ColumnSetup kolumna, out StringFormat format)
        {
            return FormatowanieKomorki(tabela, row, kolumna, out format);
        }

        /// <summary>
        /// Builds the display text and alignment of one cell. Combo-box codes are looked up and
        /// centred. Numbers, including ones with a leading '&gt;' or '&lt;', are converted to the
        /// column's prefix, formatted with its round pattern and right-aligned. Any other text is
        /// returned unchanged and left-aligned.
        /// </summary>
        public static string FormatowanieKomorki(DataTable dt, int row, ColumnSetup kolumna, out StringFormat format)
        {
            object content = dt.Rows[row][kolumna.columnName];
            string rtrn = "";
            format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;
            format.Trimming = StringTrimming.Word;
            format.Alignment = StringAlignment.Near;
            // The raw value is passed as text to the combo-box lookup, so that lookup alone
            // decides what is shown.
            if (kolumna.typ == ColumnSetup.EnumTypKolumny.ComboBox)
            {
                rtrn = Program.protokol.TableAndProtocolElements.GetValueForComboBoxColumn(kolumna.dataSource, content.ToString());
                format.Alignment = StringAlignment.Center;
            }
            else
            {
                char[] lessOrHigherThan = null;

                // Only string values are checked for a comparison sign, and only a first character
                // of '>' or '<' counts.
                if (content is string)
                {
                    rtrn = (string)content;
                    if (rtrn.StartsWith(">")) lessOrHigherThan = new char[] { '>' };
                    else if (rtrn.StartsWith("<")) lessOrHigherThan = new char[] { '<' };
                }
                if (lessOrHigherThan != null)       //lub
                {
                    decimal wartosc;
                    // Example: ">12.5" is stripped to 12.5, converted to the column prefix,
                    // formatted with round and shown as '>' plus the number. If the rest does not
                    // parse, the original string is kept, left-aligned.
                    if (decimal.TryParse(rtrn.TrimStart(lessOrHigherThan), out wartosc))
                    {
                        wartosc = BraroraUnit.ConvertFromTo(wartosc, EnumPrefix.NaN, kolumna.prefix);
                        rtrn = lessOrHigherThan[0] + wartosc.ToString(kolumna.round);
                        format.Alignment = StringAlignment.Far;
                    }
                }
                else
                {
                    decimal wartosc;
                    // Non-strings (and strings without a sign) are converted with ToString before
                    // parsing. A database null gives an empty string, fails the parse and shows as
                    // empty text.
                    if (decimal.TryParse(content.ToString(), out wartosc))
                    {
                        wartosc = BraroraUnit.ConvertFromTo(wartosc, EnumPrefix.NaN, kolumna.prefix);
                        rtrn = wartosc.ToString(kolumna.round);
                        format.Alignment = StringAlignment.Far;
                    }
                    else
                        rtrn = content.ToString();
                }
            }
            return rtrn;
        }

        /// <summary>
        /// Picks colours by priority. A rating of "2" or "4" gives the NOK colours. Otherwise a
        /// non-empty remarks string gives the warning colours. Otherwise the OK colours are used.
        /// With no rating column the rating counts as "0".
        /// </summary>
        private void SetColorForRow(int currentRow, out Color textColor, out Color backgroundColor)
        {
            object ocena, uwagi;
            if (SpecyficzneKolumny.ColumnOcena == null) ocena = "0";
            else
                ocena = tabela.Rows[currentRow][SpecyficzneKolumny.ColumnOcena];
            uwagi = tabela.Rows[currentRow][SpecyficzneKolumny.ColumnUwagi];

            // Only string values match. A rating stored as a number falls through to the remarks
            // check.
            if (ocena is string && (string)ocena == "2" || ocena is string && (string)ocena == "4")        //lub
            {
                textColor = styleTabeli.KolorPomiarowTextNOK;
                backgroundColor = styleTabeli.KolorPomiarowTloNOK;
            }
            else if (uwagi is string && ((string)uwagi).Length > 0)
            {
                textColor = styleTabeli.KolorPomiarowTextWorning;
                backgroundColor = styleTabeli.KolorPomiarowTloWorning;
            }
            else
            {
                textColor = styleTabeli.KolorPomiarowTextOK;
                backgroundColor = styleTabeli.KolorPomiarowTloOK;
            }
        }


        /// <summary>
        /// For print=flase - return int wymaganaWysokosc;
        /// </summary>
        /// <param name="currentRow"></param>
        /// <param name="print"></param>
        private void PrintTestRow(int currentRow, bool print, ref float wymaganaWysokosc)
        {
            // Measuring starts from zero, while printing uses the height passed in. The printing
            // pass therefore needs the value from the measuring pass, or, for TableR37, from
            // CalcRowsTableR37.
            if (!print)
                wymaganaWysokosc = 0;
            float x = PrintInstruction.obszarZadruku.X;
            Color textColor = Color.Empty, backgroundColor = Color.Empty;
            if (print)
            {
                SetColorForRow(currentRow, out textColor, out backgroundColor);
                // For TableR37 the height passed in is replaced by the part of the row that fits
                // in the space left, and the split point is recorded.
                if (typTabeli.ToString() == "TableR37")
                {
                    CalcRowsTableR37(currentRow, out wymaganaWysokosc);
                }
            }
            for (int i = 0; i < listaKolumn.Count; i++)
            {
                ColumnSetup kolumna = listaKolumn[i];
                if (kolumna.print)
                {
                    StringFormat format;
                    string content = FormatowanieKomorki(currentRow, kolumna, out format);

                    if (print)      // wysokosc wiersza jest kalkulowana wczesniej tylko dla tych modulow
                    {
                        // Called for every printed column, but it draws only while its flag is set
                        // and clears the flag. So the condition line appears once, above the first
                        // cell.
                        float dodanaWysokosc = PrintWierszWarunkiOgolne();
                        // The measured height included the condition line, so it is taken off the
                        // cell height and the cursor moves below that line.
                        wymaganaWysokosc -= dodanaWysokosc;
                        PrintInstruction.CursorY += dodanaWysokosc;

                        SizeF wymagane = new SizeF(Convert.ToInt32(listaKolumn[i].width), wymaganaWysokosc);


                        // Continues a non-TableR37 cell with a stored remainder. The remainder is
                        // split into lines; numberOfNewLines of them are printed and the rest is
                        // stored again for a later call.
                        if (typTabeli != TableAndElements.TableR37 && sameRowOnSecondPage > -1 && content.IndexOf('\n') >= 0)
                        {
                            if (pozostaleKolumny.TryGetValue(listaKolumn[i].columnName, out content))
                            {
                                List<string> testList = new List<string>();
                                float heightForRowFittingOnePage = 0;
                                numberOfNewLines = 0;
                                pozostaleKolumny.Remove(listaKolumn[i].columnName);
                                float remainHeight = 0;
                                CalcHeightForColumn(i, currentRow, format, ref remainHeight, ref testList, ref heightForRowFittingOnePage, content);
                                // Example: a remainder of "a\nb\nc" where only the first two lines
                                // fit gives numberOfNewLines 2. "a\nb\n" is printed and "c" is
                                // stored again.
                                if (numberOfNewLines > 0)
                                {
                                    content = String.Join(String.Empty, testList.GetRange(0, numberOfNewLines));
                                    testList.RemoveRange(0, numberOfNewLines);
                                    pozostaleKolumny.Add(kolumna.columnName, String.Join(String.Empty, testList));
                                }
                                else
                                {
                                    content = String.Join(String.Empty, testList);
                                    testList = null;
                                }
                            }
                            // Once every column's remainder has been taken, the row no longer
                            // counts as pending.
                            if (pozostaleKolumny.Count == 0)
                                sameRowOnSecondPage = -1;
                        }
                        else if (typTabeli == TableAndElements.TableR37 && fitsOnOnePage == false && currentRow != sameRowOnSecondPage)
                        {
                            List<string> listOfLine;
                            if (typTabeli == TableAndElements.TableR37)
                            {
                                listOfLine = new List<string>();
                                string[] testTable = content.Split('\n');

                                for (int j = 0; j < testTable.Length; j++)
                                {
                                    if (j == testTable.Length - 1) 
                                        listOfLine.Add(testTable[j]);
                                    else
                                        listOfLine.Add(testTable[j] + '\n');
                                }
                                // Example: "a\nb\nc" with index 2 prints "a\nb\n" and stores "c".
                                // If the index is at or past the line count, every line is
                                // printed. A one-line cell with index above 0 is printed whole.
                                content = testTable.Length == 1 && startIndexOnSecondPage > 0
                                                  ? content
                                                  : String.Join(String.Empty, startIndexOnSecondPage < testTable.Length ? listOfLine.GetRange(0, startIndexOnSecondPage) : listOfLine);

                                if (testTable.Length > 1 && startIndexOnSecondPage < testTable.Length)
                                {
                                    listOfLine.RemoveRange(0, startIndexOnSecondPage);
                                } else if (testTable.Length > 1 && startIndexOnSecondPage >= testTable.Length)
                                    listOfLine.Clear();

                                // Add requires that the column has no stored remainder yet; a
                                // second entry for the same name would throw.
                                if (listOfLine.Count > 0)
                                    pozostaleKolumny.Add(kolumna.columnName, String.Join(String.Empty, listOfLine));

                               
                                // With index 0 no part of the row fits. The whole cell has been
                                // stored, so it is not drawn on this page.
                                if (startIndexOnSecondPage == 0)
                                    continue;
                            }
                        }
                        else if (typTabeli == TableAndElements.TableR37 && fitsOnOnePage == false)
                        {
                            if (pozostaleKolumny.TryGetValue(listaKolumn[i].columnName, out var test))
                            {
                                content = test;
                                pozostaleKolumny.Remove(listaKolumn[i].columnName);
                            }

                        }


                        // Draws the cell with the soft border and the row's colours, at the full
                        // row height.
                        PrintInstruction.PrintTextParameter st = new PrintInstruction.PrintTextParameter();
                        st.font = styleTabeli.CzcionkaPomiarow;
                        st.format = format;
                        st.width_pix = listaKolumn[i].width;
                        st.text = content;
                        st.color = textColor;
                        PrintInstruction.PrintLabel(x, PrintInstruction.CursorY, st, PrintInstruction.BorderTyp.Soft,
                            wymaganaWysokosc, backgroundColor);
                        x += wymagane.Width;
                        // The outer left and right borders of the table are drawn for each cell at
                        // the full row height.
                        PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, wymaganaWysokosc, PrintInstruction.BorderTyp.Normal);
                        PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.Right, PrintInstruction.CursorY, wymaganaWysokosc, PrintInstruction.BorderTyp.Normal);
                        // Only the last row of the table closes it with a bottom line.
                        if (currentRow == tabela.Rows.Count - 1)
                            PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY + wymaganaWysokosc,
                                PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Normal);
                    }
                    else
                    {
                        // In the measuring pass the row height is the tallest cell, with each cell
                        // wrapped at its column width.
                        SizeF wymagane = PrintInstruction.TextSize(content, styleTabeli.CzcionkaPomiarow,
                            new SizeF(Convert.ToInt32(listaKolumn[i].width), 0), format);
                        if (wymagane.Height > wymaganaWysokosc)
                            wymaganaWysokosc = wymagane.Height;
                    }
                }
            }
            // After the cells are measured, the row checks whether its condition values changed.
            // If so, the condition line height is added to the row height.
            if (!print)
            {
                DetectNewWarunkiOgolne(currentRow);
                if (wierszWarunkowOgolnych.print)
                    wymaganaWysokosc = wymaganaWysokosc + wierszWarunkowOgolnych.wymaganaWysokosc;
            }
        }

        /// <summary>
        /// Finds how much of a TableR37 row fits between the cursor and the bottom of the print
        /// area. Lines of each cell are measured one by one from startIndexOnSecondPage. At the
        /// first line that reaches the bottom, that line index becomes the split point,
        /// fitsOnOnePage is cleared and the tallest height that fitted is returned. If nothing
        /// reaches the bottom, the tallest cell height is returned.
        /// </summary>
        private void CalcRowsTableR37(int currentRow, out float wymaganaWysokosc)
        {

            StringFormat format = new StringFormat();
            float firstY = PrintInstruction.CursorY;
            float secondY = PrintInstruction.obszarZadruku.Bottom;
            float biggestHeight;
            float h = 0f;

            if (currentRow != sameRowOnSecondPage)
            {
                sameRowOnSecondPage = -1;
                startIndexOnSecondPage = 0;
                fitsOnOnePage = true;
            }

            // Every column is measured here, including ones that are not printed.
            for (int i = 0; i < listaKolumn.Count; i++)
            {

                string content = FormatowanieKomorki(currentRow, listaKolumn[i], out format);
                // An empty cell is measured as a single space, so it still has the height of one
                // line.
                content = String.IsNullOrEmpty(content) ? " " : content;                    // Zabezpieczenie przed brakujacymi wartosciami w komorkach ( gdy string jest pusty)
                string[] contentTab = content.Split('\n');
                int tabLength = contentTab.Length;

                for (int j = startIndexOnSecondPage; j < tabLength; j++)
                {
                    biggestHeight = PrintInstruction.TextSize(tabLength == 1 ? content : String.Join("\n", contentTab, startIndexOnSecondPage, j - startIndexOnSecondPage + 1), styleTabeli.CzcionkaPomiarow,
                        new SizeF(Convert.ToInt32(listaKolumn[i].width), 0), format).Height;

                    if (biggestHeight + firstY >= secondY)
                    {
                        // A split found in the TAB_Name column sets the split point to 0, which
                        // defers the whole row to the next call.
                        if (listaKolumn[i].columnName == "TAB_Name")
                        {
                            numberOfNewLines = 0;
                            startIndexOnSecondPage = 0;
                        }
                        else
                        {
                            numberOfNewLines = j;
                            startIndexOnSecondPage = j;
                        }

                        fitsOnOnePage = false;
                        // Stops at the first column that overflows, so later columns are not
                        // measured for this row.
                        wymaganaWysokosc = h;
                        return;
                    }
                    else
                        h = Math.Max(h, biggestHeight);
                }
            }
            wymaganaWysokosc = h;
        }

        /// <summary>
        /// Splits one cell's text into lines in testList, each line keeping its trailing '\n'
        /// except the last. It records in numberOfNewLines the first line index whose height
        /// reaches the bottom. A single-line cell that belongs to the pending row only gets its
        /// height measured. Any other single-line text is left untouched.
        /// </summary>
        private void CalcHeightForColumn(int iKolumna, int currentRow, StringFormat format, ref float wymaganaWysokosc, ref List<string> testList, ref float heightForRowFittingOnePage, string tresc = null)
        {
            float x = PrintInstruction.obszarZadruku.X;
            float firstY = PrintInstruction.CursorY;
            float secondY = PrintInstruction.obszarZadruku.Bottom;

            // tresc must not be null, because IndexOf is called on it directly.
            if (tresc.IndexOf('\n') == -1 && sameRowOnSecondPage == currentRow)
            {
                wymaganaWysokosc = PrintInstruction.TextSize(tresc, styleTabeli.CzcionkaPomiarow,
                    new SizeF(Convert.ToInt32(listaKolumn[iKolumna].width), 0), format).Height;
                return;
            }
            else if (tresc.IndexOf('\n') == -1)     // zabezpieczenie
            {
                return;
            }

            string[] arrString = tresc.Split('\n');
            float dostepnaWysokosc = PrintInstruction.obszarZadruku.Height;
            bool isDivided = false;
            SizeF wymagany;

            wymagany = new SizeF();

            for (int i = 0; i < arrString.Length; i++)
            {
                if (tresc.IndexOf('\n') >= 0)
                {
                    if (i == arrString.Length - 1) testList.Add(arrString[i]);
                    else testList.Add(arrString[i] + '\n');
                }
                // If the column has no stored remainder (PrintTestRow removes it before calling),
                // a string of i line breaks is measured instead. This stands for the height taken
                // by the lines before line i.
                if (!pozostaleKolumny.TryGetValue(listaKolumn[iKolumna].columnName, out string test2))
                    test2 = new String('\n', i);
                wymagany = PrintInstruction.TextSize(test2, styleTabeli.CzcionkaPomiarow,
                    new SizeF(Convert.ToInt32(listaKolumn[iKolumna].width), 0), format);
                heightForRowFittingOnePage = wymagany.Height;
                // Only the first overflow is recorded, but the loop keeps adding lines, so
                // testList always holds the whole text.
                if (wymagany.Height + firstY >= secondY && !isDivided)
                {
                    wymaganaWysokosc = heightForRowFittingOnePage;
                    numberOfNewLines = i;
                    isDivided = true;
                    fitsOnOnePage = false;
                }
            }
        }

        /// <summary>
        /// A title row spans the full print width. Its text is the title column, plus the symbol on
        /// a new line when one is present. Measuring sets the height; printing draws the row with
        /// the title colours.
        /// </summary>
        private void PrintTitleRow(int currentRow, bool print, ref float wymaganaWysokosc)
        {
            if (!print)
                wymaganaWysokosc = 0;
            string warunkiOgolne = "";
            // The symbol is read only if the data table has that column; otherwise the title
            // stands alone.
            if (tabela.Columns.Contains(SpecyficzneKolumny.ColumnSymbol))
                warunkiOgolne = tabela.Rows[currentRow][SpecyficzneKolumny.ColumnSymbol].ToString();
            if (!String.IsNullOrEmpty(warunkiOgolne))
            {
                warunkiOgolne = "\n" + warunkiOgolne;
                // A symbol updates the stored condition values but clears the print flag. The
                // values appear in the title, so no separate condition line follows.
                DetectNewWarunkiOgolne(currentRow);
                wierszWarunkowOgolnych.print = false;
            }
            string tytul = tabela.Rows[currentRow][SpecyficzneKolumny.ColumnTitleText].ToString() + warunkiOgolne;
            StringFormat formatTytul = new StringFormat();
            formatTytul.LineAlignment = StringAlignment.Near;
            formatTytul.Trimming = StringTrimming.Word;
            // The second LineAlignment assignment wins, so title text is centred vertically;
            // horizontal alignment stays at the default.
            formatTytul.LineAlignment = StringAlignment.Center;
            if (print)
            {
                SizeF wymagany = new SizeF(PrintInstruction.obszarZadruku.Width, wymaganaWysokosc);
                PrintInstruction.PrintTextParameter st = new PrintInstruction.PrintTextParameter();
                st.font = styleTabeli.CzcionkaTytul;
                st.format = formatTytul;
                st.width_pix = wymagany.Width;
                st.text = tytul;
                st.color = styleTabeli.KolorTitleText;
                PrintInstruction.PrintLabel(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, st, PrintInstruction.BorderTyp.Soft, wymaganaWysokosc, styleTabeli.KolorTitleTlo);
                PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, wymaganaWysokosc, PrintInstruction.BorderTyp.Normal);
                PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.Right, PrintInstruction.CursorY, wymaganaWysokosc, PrintInstruction.BorderTyp.Normal);
                if (currentRow == tabela.Rows.Count - 1)
                    PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY + wymaganaWysokosc,
                        PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Normal);
            }
            else
            {
                SizeF wymagany = PrintInstruction.TextSize(tytul, styleTabeli.CzcionkaTytul,
                    new SizeF(PrintInstruction.obszarZadruku.Width, 0), formatTytul);
                wymaganaWysokosc = wymagany.Height;
            }
        }

            #region Wlasciwosci
            /// <summary>
            /// Sums the widths of printed columns only. Hidden columns do not count.
            /// </summary>
            internal float TableWidth
        {
            get
            {
                float rtrn = 0;
                for (int i = 0; i < listaKolumn.Count; i++)
                    if (listaKolumn[i].print)
                        rtrn += listaKolumn[i].width;
                return rtrn;
            }
        }
        #endregion

        #region metody dostepowe
        /// <summary>
        /// Returns the left offset, from the table's left edge, of the printed column at the given
        /// 1-based position among printed columns. Example: printed widths 50, 60, 70 and index 3
        /// give 110. Index 0 or 1 gives 0.
        /// </summary>
        protected float GetXPositionColumn(int index)
        {
            float rtrn = 0;
            int j = 0;
            for (int i = 0; i < listaKolumn.Count; i++)
            {
                if (listaKolumn[i].print)
                {
                    j++;
                    if (j >= index)
                        break;
                    rtrn = rtrn + listaKolumn[i].width;
                }
            }
            return rtrn;
        }
        #endregion

        #region przygotowanie wydruku

        /// <summary>
        /// Replaces the initial empty list with the setup for typTabeli.
        /// </summary>
        private void LoadColumnsSetup()
        {
            listaKolumn = Program.protokol.TableAndProtocolElements.LoadColumnsOptions(typTabeli);
        }

        /// <summary>
        /// tylko rozszerzenie kolumny punktu pomiarowego jezeli tabela jest za mala
        /// tylko proporcjonalne zmniejszenie tabeli jezli jest za duza
        /// nie liczy bottom
        /// </summary>
        protected void UpdateAndRecalculateColumnWidth()
        {
            // Grows a narrow table by giving the whole shortfall to the first measuring-point or
            // text-extend column; if there is none, nothing changes. A wide table is shrunk by
            // scaling every column by the same ratio, with rounding. The rounding error is then
            // given to the first measuring-point column.
            if (TableWidth == PrintInstruction.obszarZadruku.Width) return;
            if (TableWidth < PrintInstruction.obszarZadruku.Width)
            {
                for (int i = 0; i < listaKolumn.Count; i++)
                {
                    if (listaKolumn[i].typ == ColumnSetup.EnumTypKolumny.PunktPomirowy ||
                       listaKolumn[i].typ == ColumnSetup.EnumTypKolumny.TextExtend)
                    {
                        // Example: area 500 and table 440 make that column 60 wider. Only the
                        // first matching column grows.
                        listaKolumn[i].width += Convert.ToInt32(PrintInstruction.obszarZadruku.Width - TableWidth);
                        return;
                    }
                }
            }
            else
            {
                // Example: area 500 and three columns of 200 give a ratio of about 0.833. Each
                // column becomes 167, a total of 501, so the measuring-point column is then
                // reduced by 1.
                float ratio = PrintInstruction.obszarZadruku.Width / TableWidth;
                for (int i = 0; i < listaKolumn.Count; i++)
                    listaKolumn[i].width = Convert.ToInt32(listaKolumn[i].width * ratio);
                for (int i = 0; i < listaKolumn.Count; i++)
                    if (listaKolumn[i].typ == ColumnSetup.EnumTypKolumny.PunktPomirowy)
                    {
                        listaKolumn[i].width += Convert.ToInt32(PrintInstruction.obszarZadruku.Width - TableWidth);
                        return;
                    }
            }
        }

        /// <summary>
        /// Name of the column that marks title rows. Derived classes can return a different name.
        /// </summary>
        protected virtual string KolumnTypName()
        {
            return "TAB_RowTyp";
        }

        /// <summary>
        /// Matches names case-insensitively and returns the first match, or null when none.
        /// </summary>
        protected ColumnSetup GetColumn(string name)
        {
            for (int i = 0; i < listaKolumn.Count; i++)
                if (String.Equals(listaKolumn[i].columnName, name, StringComparison.OrdinalIgnoreCase))
                    return listaKolumn[i];
            return null;
        }

        /// <summary>
        /// Tylko używane - ustawić warunki ogólne.
        /// </summary>
        private void PrepreWarunkiOgolne()
        {
            // Each listed table type gets its own set of condition column names; any other type
            // gets an empty list, which means no condition line is ever shown.
            switch (typTabeli)
            {
                case TableAndElements.TableR01:
                    warunkiOgolneKolumny = tableR01WarunkiOgolne.warunkiOgolneNazwy();
                    break;
                case TableAndElements.TableR02:
                    warunkiOgolneKolumny = tableR02WarunkiOgolne.warunkiOgolneNazwy();
                    break;
                case TableAndElements.TableR03:
                    warunkiOgolneKolumny = tableR03WarunkiOgolne.warunkiOgolneNazwy();
                    break;
                case TableAndElements.TableR05:
                    warunkiOgolneKolumny = tableR05WarunkiOgolne.warunkiOgolneNazw();
                    break;
                case TableAndElements.TableR06:
                    warunkiOgolneKolumny = tableR06WarunkiOgolne.NameOfGeneralConditions();
                    break;
                case TableAndElements.TableR07:
                    warunkiOgolneKolumny = tableR07WarunkiOgolne.warunkiOgolneNazwy();
                    break;
                case TableAndElements.TableR08:
                    warunkiOgolneKolumny = tableR08WarunkiOgolne.warunkiOgolneNazwy();
                    break;
                case TableAndElements.TableR10:
                    warunkiOgolneKolumny = tableR10WarunkiOgolne.warunkiOgolneNazwy();
                    break;
                case TableAndElements.TableR12:
                    warunkiOgolneKolumny = tableR12WarunkiOgolne.warunkiOgolneNazwy();
                    break;
                case TableAndElements.TableR18:
                    warunkiOgolneKolumny = tableR18WarunkiOgolne.warunkiOgolneNazwy();
                    break;
                case TableAndElements.TableR22:
                    warunkiOgolneKolumny = tableR22WarunkiOgolne.warunkiOgolneNazwy();
                    break;
                case TableAndElements.TableR23:
                    warunkiOgolneKolumny = tableR23GeneralConditions.NameOfGeneralConditions();
                    break;
                case TableAndElements.TableR24:
                    warunkiOgolneKolumny = tableR24GeneralConditions.NameOfGeneralConditions();
                    break;
                case TableAndElements.TableR25:
                    warunkiOgolneKolumny = tableR25WarunkiOgolne.warunkiOgolneNazwy();
                    break;
                case TableAndElements.TableR27:
                    warunkiOgolneKolumny = tableR27GeneralConditions.warunkiOgolneNazwy();
                    break;
                case TableAndElements.TableR29:
                    warunkiOgolneKolumny = tableR29WarunkiOgolne.warunkiOgolneNazwy();
                    break;
                case TableAndElements.TableR31:
                    warunkiOgolneKolumny = tableR31WarunkiOgolne.NameOfGeneralConditions();
                    break;
                case TableAndElements.TableR32:
                    warunkiOgolneKolumny = tableR32WarunkiOgolne.warunkiOgolneNazwy();
                    break;
                default:
                    warunkiOgolneKolumny = new List<string>();
                    break;
            }
            // Removes the names of conditions that already appear as printed columns, so a value
            // is never shown twice.
            for (int i = 0; i < listaKolumn.Count; i++)
                if (warunkiOgolneKolumny.Contains(listaKolumn[i].columnName) && listaKolumn[i].print)
                    warunkiOgolneKolumny.Remove(listaKolumn[i].columnName);
        }

        /// <summary>
        /// Compares the row's formatted condition values with the stored ones. A missing key or a
        /// different value counts as a change. On a change it stores the new values, builds the
        /// text and its height, and sets the flag so the line is drawn before the row.
        /// </summary>
        private void DetectNewWarunkiOgolne(int currentRow)
        {
            Dictionary<string, string> rowWarunki = new Dictionary<string, string>();
            StringFormat format;
            for (int i = 0; i < warunkiOgolneKolumny.Count; i++)
            {
                // Each condition name must match a column in listaKolumn, because GetColumn's
                // result is passed on directly.
                string content = FormatowanieKomorki(currentRow, GetColumn(warunkiOgolneKolumny[i]), out format);
                rowWarunki.Add(warunkiOgolneKolumny[i], content);
            }
            bool change = false;
            foreach (KeyValuePair<string, string> spacom in rowWarunki)
            {
                string currentValueForConditionColumn;
                if (!wierszWarunkowOgolnych.currentWarunki.TryGetValue(spacom.Key, out currentValueForConditionColumn))
                {
                    change = true;
                    break;
                }
                else if (currentValueForConditionColumn != spacom.Value)
                {
                    change = true;
                    break;
                }
            }
            if (change)
            {
                wierszWarunkowOgolnych.print = true;
                wierszWarunkowOgolnych.currentWarunki = rowWarunki;
                string test = "";
                foreach (KeyValuePair<string, string> keyV in rowWarunki)
                {
                    ColumnSetup kolumna = GetColumn(keyV.Key);
                    if (kolumna != null)
                    {
                        if (test.Length > 0)
                            test += ", ";
                        // Builds text such as "A = 1.5 unit, B = 3 unit" from each column's text,
                        // formatted value and unit, joined by commas.
                        test += kolumna.text + " = " + keyV.Value + " " + kolumna.getUnit;
                    }
                }
                wierszWarunkowOgolnych.tekst = test;
                format = new StringFormat();
                format.LineAlignment = StringAlignment.Center;
                format.Alignment = StringAlignment.Near;
                // Only the height is kept: one line of the row font at 100 dpi. The measured width
                // is not used, so a long condition text gets the height of a single line.
                SizeF sizeWierszWarunkowy = new SizeF(PrintInstruction.kartka.Graphics.MeasureString(test,
                    styleTabeli.CzcionkaPomiarow, Convert.ToInt32(PrintInstruction.obszarZadruku.Width), format).Width,
                    styleTabeli.CzcionkaPomiarow.GetHeight(100));
                wierszWarunkowOgolnych.wymaganaWysokosc = sizeWierszWarunkowy.Height;
            }
        }

        /// <summary>
        /// Draws the pending condition line across the full print width in the OK colours and
        /// clears the flag, so it appears once per change. Returns the drawn height, or 0 when
        /// nothing was due. The caller moves the cursor.
        /// </summary>
        private float PrintWierszWarunkiOgolne()
        {
            if (!wierszWarunkowOgolnych.print)
                return 0;
            StringFormat format = new StringFormat();
            PrintInstruction.PrintTextParameter st = new PrintInstruction.PrintTextParameter();
            st.font = styleTabeli.CzcionkaPomiarow;
            st.format = format;
            st.width_pix = PrintInstruction.obszarZadruku.Width;
            st.text = wierszWarunkowOgolnych.tekst;
            st.color = styleTabeli.KolorPomiarowTextOK;
            PrintInstruction.PrintLabel(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, st, PrintInstruction.BorderTyp.Soft, wierszWarunkowOgolnych.wymaganaWysokosc, styleTabeli.KolorPomiarowTloOK);
            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, wierszWarunkowOgolnych.wymaganaWysokosc, PrintInstruction.BorderTyp.Normal);
            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.Right, PrintInstruction.CursorY, wierszWarunkowOgolnych.wymaganaWysokosc, PrintInstruction.BorderTyp.Normal);
            wierszWarunkowOgolnych.print = false;
            return wierszWarunkowOgolnych.wymaganaWysokosc;
        }
        #endregion
    }
}
