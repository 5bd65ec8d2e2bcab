/*
 * Prints the schedule table, which is the rows of a DataTable sorted by HAR_Date, as one or more
 * sheets stacked on each page, each sheet with a title and a multi-row column header. PrintPage
 * drives each page: it draws the page header, then the title, the column header through
 * PrintHeaderColumn and the rows through PrintAllRows. The header and each row are first measured
 * by PrintFullHeader or PrintTestRow with painting off, and only drawn if they fit. The static
 * startRow carries the first unprinted row from one PrintPage call to the next.
 * PrintInstruction.CursorY is the shared vertical position that every drawing step reads and
 * advances.
 */
using BraroRa.Wydruki;
using EvvoZa.DastawcyDanych.Protocol;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static BraroRa.Wydruki.PrintInstruction;
using SkiaSharp;
using EvvoZa.Wydruk.WzorceTabel;

namespace EvvoZa.Wydruk
{
    /// <summary>
    /// All state is static, so only one schedule print can be in progress at a time, and tabela
    /// must be set before PrintPage is called.
    /// </summary>
    class PrintSchedules
    {
        private static Font czcionkaSmall2 = new Font("Arial", 6);
        private static Font czcionkaSmall = new Font("Arial", 8);
        private static Font czcionkaMidle = new Font("Arial", 10);
        private static Font czcionkaBig = new Font("Arial", 12);

        /// <summary>
        /// Read once in the static constructor from style TableR37; it supplies the header and cell
        /// fonts and colours for every cell drawn here.
        /// </summary>
        private static BraroRa.Wydruki.TableStylSetting styleTabeli;

        private static Color HeaderTextColor = Color.Black;

        /// <summary>
        /// Always false, so PrintPage stacks a further sheet only on a page whose paper is not set
        /// to landscape.
        /// </summary>
        internal static bool Landscape
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Index in tabela of the first row not yet printed. PrintAllRows leaves it at the row that
        /// did not fit, so the next PrintPage resumes there, and sets it back to 0 once every row
        /// is printed.
        /// </summary>
        static int startRow = 0;

        static int numberOfNewLines = 0;

        /// <summary>
        /// Set from outside before PrintPage, which replaces it with a copy sorted by HAR_Date;
        /// startRow indexes rows of that sorted copy.
        /// </summary>
        internal static DataTable tabela;

        /// <summary>
        /// Column layout: each entry carries a print flag, a width, the header text and a header
        /// layout string in text; LoadColumnsSetup replaces this list.
        /// </summary>
        static List<ColumnSetup> listaKolumn = new List<ColumnSetup>();
        /// <summary>
        /// Runs on first use of the class, so PrintInstruction.parametry must already hold a
        /// PE5ParametryDrukuClass, otherwise the cast fails and the type cannot be initialised.
        /// </summary>
        static PrintSchedules()
        {
            styleTabeli = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.getStylTabel(TableAndElements.TableR37);

            LoadColumnsSetup();
        }

        #region Print Page

        /// <summary>
        /// end is true once every row of tabela has been printed and false when rows remain for a
        /// later page. Each pass of the loop prints one sheet (title, header, rows), and a further
        /// pass stacks another sheet below it on the same page.
        /// </summary>
        internal static void PrintPage(out bool end)
        {
            PE5ParametryDrukuClass.PrintHeader();

            bool kolejnaKartka = false;
            do
            {
                PrintInstruction.PrintTextParameter pt = new PrintInstruction.PrintTextParameter();
                pt.font = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.font;
                pt.format.Alignment = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.wyrownanie;
                pt.format.LineAlignment = StringAlignment.Center;
                pt.color = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.fontColor;
                // The title comes from the interface language file, falling back to "schedules".
                pt.text = Program.interfaceLang.ReadString("Print", "schedules", "schedules");
                BorderTyp typ = BorderTyp.Normal;
                if (kolejnaKartka)
                {
                    // A further sheet starts only when its title and header fit on this page.
                    float wysokoscNaglowka = 0;
                    // Measurement pass only: nothing is drawn, and the header height comes back in
                    // wysokoscNaglowka.
                    PrintFullHeader(false, ref wysokoscNaglowka);
                    // The 10 is the gap that is left below the title.
                    if (PrintInstruction.CursorY + PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.X, pt, typ) + 10 + wysokoscNaglowka >= PrintInstruction.obszarZadruku.Bottom)
                    {
                        end = false;
                        break;
                    }
                }
                // The value returned by PrintText becomes the new cursor position below the title.
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, pt, typ, ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.backgroundColor, 0);
                PrintInstruction.CursorY += 10;

                // Draws the column header only when its measured height fits above the bottom of
                // the print area.
                PrintHeaderColumn();

                // Counts rows drawn on this sheet; while it is 0, PrintAllRows lets an oversized
                // row overflow instead of deferring it.
                int xx = 0;

                DataView dv = tabela.DefaultView;
                dv.Sort = "HAR_Date ASC";
                // Sorting before every sheet keeps startRow pointing into rows ordered by date.
                tabela = dv.ToTable();
                end = PrintAllRows(ref xx);

                // Czy drukować kolejna kartkę na tej samej pionowej stronie?
                int xPg = ((PE5ParametryDrukuClass)PrintInstruction.parametry).pageDivider;
                // A divider of 1 or less means one sheet per page.
                if (xPg <= 1) break;
                if (end) break;
                // Less than 100 units left above the bottom is treated as no room for another
                // sheet.
                if (PrintInstruction.CursorY >= (PrintInstruction.obszarZadruku.Bottom - 100)) break;
                if (PrintInstruction.kartka.PageSettings.Landscape != Landscape) break;    // Nie mozna mieszac orientacji

                // With exactly two sheets per page, an extra 10-unit gap separates them.
                if (xPg == 2) PrintInstruction.CursorY += 10;
                kolejnaKartka = true;
            } while (true);
        }

        #endregion

        // Wydruki kolejnych komórek (kilka wierszy nagłówka
        private static bool PrintHeaderColumn()
        {
            // Measures first, then paints with that same height so every header cell is stretched
            // to the full header height; returns false and draws nothing when the header would
            // cross the bottom of the print area.
            float wymaganaWysokosc = 0;

            // czy mieści się w obszarze wydruku
            PrintFullHeader(false, ref wymaganaWysokosc);
            if ((PrintInstruction.CursorY + wymaganaWysokosc) >= PrintInstruction.obszarZadruku.Bottom)
            {
                return false;
            }

            // Mamy miejsce
            PrintFullHeader(true, ref wymaganaWysokosc);

            return true;
        }

        /// <summary>
        /// With paint false, lays the header out without drawing, widens column 1 to fill the print
        /// width and returns the tallest column stack in wymaganaWysokosc. With paint true, draws
        /// with that height and moves CursorY below the header. Each column's text holds segments
        /// split by '│', each placed below the previous one in that column.
        /// </summary>
        private static void PrintFullHeader(bool paint, ref float wymaganaWysokosc)
        {
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.DisplayFormatControl;
            sf.Trimming = StringTrimming.EllipsisWord;

            // wysokosci[n] holds the running bottom edges of header cells stacked in column n. A
            // segment spanning columns records its bottom in every covered column, so later
            // segments there start below it.
            List<List<float>> wysokosci = new List<List<float>>(listaKolumn.Count);

            float CursorX = PrintInstruction.obszarZadruku.X;
            Single CursorY = PrintInstruction.CursorY;

            if (paint)
            {
                // Top border across the full width and left border of the header height;
                // wymaganaWysokosc here is the value from the earlier measure pass.
                PrintInstruction.PrintLineW(
                    CursorX,
                    CursorY,
                    PrintInstruction.obszarZadruku.Width,
                    BorderTyp.Normal);

                PrintInstruction.PrintLineH(
                    CursorX,
                    CursorY,
                    wymaganaWysokosc,
                    PrintInstruction.BorderTyp.Normal);
            }

            for (int n = 0; n < listaKolumn.Count; n++)
            {
                float Y = 0;
                if (wysokosci.Count <= n)
                {
                    wysokosci.Add(new List<float>());
                }
                else
                {
                    // Continues below the lowest cell already placed in this column, which may be
                    // a spanning cell started in a column to the left.
                    Y = wysokosci[n][wysokosci[n].Count - 1];
                }

                // Hidden columns take no width: the continue also skips the CursorX advance at the
                // end of the loop.
                if (!listaKolumn[n].print) continue;

                string[] textArray = listaKolumn[n].text.Split('│');
                for (int i = 0; i < textArray.Length; i++)
                {
                    // A segment with one part is a plain cell showing headerText. Three parts are
                    // count:span:text. Four parts add a third field that is not read, and the text
                    // is drawn rotated 90 degrees.
                    string[] identifer = textArray[i].Split(':');

                    switch (identifer.Length)
                    {
                        case 1:
                            {
                                // "In" cells are measured at 120% of the column width; for
                                // example, a width of 110 is measured within 132.
                                SizeF rozmiar = new SizeF(identifer[0] == "In" ? (float)(listaKolumn[n].width * 1.2) : listaKolumn[n].width, 0);
                                SizeF pomierzonyTekst = PrintInstruction.TextSize(listaKolumn[n].headerText.TrimEnd('\n'), styleTabeli.CzcionkaNaglowka, rozmiar, sf);

                                // In w nagłówku jest szersze o 20%
                                if (identifer[0] == "In") pomierzonyTekst.Width = (float)(pomierzonyTekst.Width * 1.2);

                                if (paint)
                                {
                                    // Czy napis mieści się w całości
                                    if (pomierzonyTekst.Height < wymaganaWysokosc - Y) pomierzonyTekst.Height = wymaganaWysokosc - Y;
                                    // A cell is never drawn narrower than its column.
                                    if (pomierzonyTekst.Width < listaKolumn[n].width) pomierzonyTekst.Width = listaKolumn[n].width;

                                    PrintInstruction.PrintTextParameter _pt = new PrintInstruction.PrintTextParameter();
                                    _pt.font = styleTabeli.CzcionkaNaglowka;
                                    _pt.format = sf;
                                    _pt.text = listaKolumn[n].headerText.TrimEnd('\n');
                                    _pt.width_pix = listaKolumn[n].width;
                                    _pt.color = styleTabeli.KolorNaglowkaText;

                                    PrintInstruction.PrintLabel(CursorX, CursorY + Y, _pt, BorderTyp.Normal, pomierzonyTekst.Height, styleTabeli.KolorNagowkaTlo);
                                }
                                Y += pomierzonyTekst.Height;
                                wysokosci[n].Add(Y);
                            }
                            break;

                        case 3:   // Parametry Ilosc Szerokosc Text
                            int liczbaKolumn;
                            int szerokoscKolumn;
                            string tekst;
                            int.TryParse(identifer[0], out liczbaKolumn);
                            int.TryParse(identifer[1], out szerokoscKolumn);
                            tekst = identifer[2];

                            // Only a count of 0 is handled; any other count draws nothing and
                            // leaves Y and wysokosci unchanged for this segment.
                            if (liczbaKolumn == 0)
                            {    //Czy napis nie dotyczy kilku kolumn
                                int sumaSzerokosc = 0;
                                // The span is inclusive: span 1 covers this column and the next,
                                // so with widths 110 and 160 the sum is 270. Every index n+x must
                                // exist in listaKolumn.
                                for (int x = 0; x <= szerokoscKolumn; x++)
                                {
                                    sumaSzerokosc += listaKolumn[n + x].width;
                                }

                                // Measured with the page's Graphics, wrapping at the summed width
                                // of the covered columns.
                                SizeF pomierzonyTekst = PrintInstruction.kartka.Graphics.MeasureString(identifer[2], styleTabeli.CzcionkaNaglowka, sumaSzerokosc, sf);

                                if (paint)
                                {
                                    // Dla ostatniego headera wypełnij do końca nagłówka tabeli
                                    if ((i == textArray.Length - 1) && ((wymaganaWysokosc - Y) > pomierzonyTekst.Height)) pomierzonyTekst.Height = wymaganaWysokosc - Y;
                                    if (pomierzonyTekst.Width < sumaSzerokosc) pomierzonyTekst.Width = sumaSzerokosc;

                                    PrintInstruction.PrintTextParameter _pt = new PrintInstruction.PrintTextParameter();
                                    _pt.font = styleTabeli.CzcionkaNaglowka;
                                    _pt.color = styleTabeli.KolorNaglowkaText;
                                    _pt.format = sf;
                                    _pt.text = tekst.TrimEnd('\n');
                                    _pt.width_pix = pomierzonyTekst.Width;

                                    PrintInstruction.PrintLabel(CursorX, CursorY + Y, _pt, BorderTyp.Normal, pomierzonyTekst.Height, styleTabeli.KolorNagowkaTlo);
                                }
                                Y += pomierzonyTekst.Height;

                                for (int x = 0; x <= szerokoscKolumn; x++)
                                {
                                    if (wysokosci.Count <= n + x)
                                    {
                                        wysokosci.Add(new List<float>());
                                    }
                                    // Every covered column gets the same bottom edge, so the next
                                    // segment in any of them starts below this label.
                                    wysokosci[n + x].Add(Y);
                                }
                            }
                            break;

                        case 4: // Parametry Ilosc Szerokosc Wgl Text
                            {
                                int liczbaKolumn2;
                                int szerokoscKolumn2;
                                int.TryParse(identifer[0], out liczbaKolumn2);
                                int.TryParse(identifer[1], out szerokoscKolumn2);
                                string tekst2 = identifer[3];

                                if (liczbaKolumn2 == 0)
                                {    //Czy napis nie dotyczy kilku kolumn
                                    int sumaSzerokosc = 0;
                                    for (int x = 0; x <= szerokoscKolumn2; x++)
                                    {
                                        sumaSzerokosc += listaKolumn[n + x].width;
                                    }

                                    SizeF pomierzonyTekst = PrintInstruction.kartka.Graphics.MeasureString(tekst2, styleTabeli.CzcionkaNaglowka, sumaSzerokosc, sf);
                                    // The text is drawn turned by 90 degrees, so its measured
                                    // horizontal width becomes its vertical extent. It is saved
                                    // here, before painting may enlarge the size, and Y advances
                                    // by it instead of by the height.
                                    float szerokoscPomiaru = pomierzonyTekst.Width;

                                    if (paint)
                                    {

                                        // Dla ostatniego headera wypełnij do końca nagłówka tabeli
                                        if ((i == textArray.Length - 1) && ((wymaganaWysokosc - Y) > pomierzonyTekst.Height)) pomierzonyTekst.Height = wymaganaWysokosc - Y;
                                        if (pomierzonyTekst.Width < sumaSzerokosc) pomierzonyTekst.Width = sumaSzerokosc;
                                        PrintInstruction.PrintTextParameter _pt = new PrintInstruction.PrintTextParameter();
                                        _pt.font = styleTabeli.CzcionkaNaglowka;
                                        _pt.color = styleTabeli.KolorNaglowkaText;
                                        _pt.format = sf;
                                        _pt.text = tekst2.TrimEnd('\n');
                                        _pt.width_pix = pomierzonyTekst.Width;
                                        _pt.angle = 90;

                                        PrintInstruction.PrintLabel(CursorX, CursorY + Y, _pt, BorderTyp.Normal, pomierzonyTekst.Height, styleTabeli.KolorNagowkaTlo);
                                    }
                                    Y += szerokoscPomiaru;
                                    for (int x = 0; x <= szerokoscKolumn2; x++)
                                    {
                                        if (wysokosci.Count <= n + x)
                                        {
                                            wysokosci.Add(new List<float>());
                                        }
                                        wysokosci[n + x].Add(Y);
                                    }
                                }
                            }
                            break;
                    }
                }
                CursorX += listaKolumn[n].width;
            }
            if (!paint)
            {
                // Measure pass: the gap between the visible columns' total width and the print
                // area's width is added to column 1, the second column, so at least two columns
                // are required. For example, a width of 600 and five columns of 110 give 550, so
                // column 1 grows by 50 to 160. Later measurements find no gap and add 0.
                listaKolumn[1].width += (int)(PrintInstruction.obszarZadruku.Width - CursorX + PrintInstruction.obszarZadruku.X);

                // Pomiar wysokości całości nagłówka
                wymaganaWysokosc = 0;
                // The header height is the deepest column stack.
                for (int n = 0; n < wysokosci.Count; n++)
                {
                    if (wysokosci[n].Count > 0)
                    {
                        float temp = wysokosci[n][wysokosci[n].Count - 1];
                        if (temp > wymaganaWysokosc) wymaganaWysokosc = temp;
                    }
                }
                return;
            }

            PrintInstruction.CursorY += wymaganaWysokosc + 0.5f;
        }

        /// <summary>
        /// Returns true when every row from startRow to the end has been drawn, and false when a
        /// row must wait for the next page; rowOnPage counts rows drawn on the current sheet.
        /// </summary>
        private static bool PrintAllRows(ref int rowOnPage)
        {
            if (tabela == null) return true;

            for (int currentRow = startRow; currentRow < tabela.Rows.Count; currentRow++)
            {   // Pętla kolejnych wierszy

                // Saved before each attempt, so a false return leaves startRow at the row that did
                // not fit.
                startRow = currentRow;
                float wymaganaWysokosc = 0;
                // Measure pass: wymaganaWysokosc becomes the tallest cell of this row.
                PrintTestRow(currentRow, false, ref wymaganaWysokosc);

                float CursorY = PrintInstruction.CursorY;
                float DolnaStronaObszaruZadruku = PrintInstruction.obszarZadruku.Bottom;

                if (((CursorY + wymaganaWysokosc) < DolnaStronaObszaruZadruku))
                {   // Mieści się na bieżącej stronie
                    numberOfNewLines = 0;
                    PrintTestRow(currentRow, true, ref wymaganaWysokosc);
                    PrintInstruction.CursorY += wymaganaWysokosc;
                    rowOnPage++;
                    continue;
                }

                // Only the first row on a sheet may overflow: it is drawn clipped to the remaining
                // height, and printing goes on with the next row, so the clipped part of that row
                // is not printed later.
                if (rowOnPage == 0)
                {   //Wydruk dłuższego tekstu niż wysokość strony i nie ma elementów na stronie
                    wymaganaWysokosc = PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY;
                    // If the cursor is already past the bottom of the print area, nothing is drawn
                    // and the page ends.
                    if (wymaganaWysokosc < 0) return false;
                    PrintTestRow(currentRow, true, ref wymaganaWysokosc);
                    PrintInstruction.CursorY += wymaganaWysokosc;
                    rowOnPage++;
                    continue;
                }
                // Otherwise the row is left for the next page, starting from startRow.
                return false;
            }
            // Reset so that a later print starts from the first row.
            startRow = 0;

            return true;
        }

        //Makieta
        private static void PrintTestRow(int currentRow, bool print, ref float wymaganaWysokosc)
        {
            // The measure pass resets the height and takes the tallest cell. The paint pass draws
            // every visible cell at the given height, so all cells of the row line up.
            if (!print) wymaganaWysokosc = 0;
            float CursorX = PrintInstruction.obszarZadruku.X;
            Color kolorTextu = Color.Empty;
            Color kolorTla = Color.Empty;

            if (print)
            {
                SetColorForRow(currentRow, out kolorTextu, out kolorTla);
            }

            for (int n = 0; n < listaKolumn.Count; n++)
            {
                ColumnSetup column = listaKolumn[n];

                if (!column.print) continue;

                SizeF pomierzonyTekst;

                StringFormat sf;
                // Cell text and its StringFormat come from the shared table formatter for this row
                // and column.
                string tekst = WzorTabelBase.FormatowanieKomorki(tabela, currentRow, column, out sf);

                if (print)
                {
                    // Miejsce na wartość
                    pomierzonyTekst = new SizeF(listaKolumn[n].width, wymaganaWysokosc);

                    PrintInstruction.PrintTextParameter _pt = new PrintInstruction.PrintTextParameter();
                    _pt.font = styleTabeli.CzcionkaPomiarow;
                    _pt.format = sf;
                    _pt.width_pix = listaKolumn[n].width;
                    _pt.text = tekst;
                    _pt.color = kolorTextu;

                    // PrintLabel resolves to PrintInstruction.PrintLabel through the using static
                    // directive.
                    PrintLabel(CursorX, PrintInstruction.CursorY, _pt, BorderTyp.Soft, wymaganaWysokosc, kolorTla);
                    CursorX += pomierzonyTekst.Width;

                    // Pionowe kreski 
                    PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, wymaganaWysokosc, BorderTyp.Normal);
                    PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.Right, PrintInstruction.CursorY, wymaganaWysokosc, BorderTyp.Normal);

                    // The bottom rule is drawn only after the last row of the table; a sheet that
                    // ends earlier gets no bottom line here.
                    if (currentRow == tabela.Rows.Count - 1)
                    {   // Po ostatnim wierszu dół tabeli
                        PrintInstruction.PrintLineW(
                            PrintInstruction.obszarZadruku.X,
                            PrintInstruction.CursorY + wymaganaWysokosc,
                            PrintInstruction.obszarZadruku.Width,
                            BorderTyp.Normal);
                    }
                }
                else
                {
                    pomierzonyTekst = PrintInstruction.TextSize(
                        tekst,
                        styleTabeli.CzcionkaPomiarow,
                        new SizeF(listaKolumn[n].width, 0),
                        sf);

                    // The row height is the maximum over the cell heights.
                    if (pomierzonyTekst.Height > wymaganaWysokosc) wymaganaWysokosc = pomierzonyTekst.Height;
                }
            }
        }

        private static void SetColorForRow(int currentRow, out Color textColor, out Color backgroundColor)
        {
            // Every row gets the OK text and background colours; currentRow is not read.
            textColor = styleTabeli.KolorPomiarowTextOK;
            backgroundColor = styleTabeli.KolorPomiarowTloOK;
        }
        private static void LoadColumnsSetup()
        {
            // Column options are read from the protocol's table settings stored under
            // "Harmonogram".
            listaKolumn = Program.protokol.TableAndProtocolElements.LoadColumnsOptions("Harmonogram");
            // A protocol keeps no column setup of the schedule: the schedule window's columns are printed.
            if (listaKolumn.Count == 0)
                foreach (string kolumna in new[] { "HAR_Date", "HAR_Description", "HAR_User", "HAR_Adres", "HAR_Comments" })
                    listaKolumn.Add(new ColumnSetup { columnName = kolumna, text = kolumna, headerText = Program.interfaceLang.ReadString("frmHarmonogram", kolumna, kolumna), width = 110, print = true });
        }
    }
}
