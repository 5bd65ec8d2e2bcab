/*
 * Prints a table of notes held in a shared DataTable onto printed pages, either all rows or only
 * the section belonging to one table, optionally inside one room. The static Print overloads route
 * every call through one lazily created instance, whose startRow lets a call that runs out of page
 * space return false and the next call resume at the same row. Each header and row is measured
 * first, then drawn only if its height fits above the bottom of the print area, and CursorY is
 * advanced after each drawn element. Notes too tall for a page are split by cutting printed
 * characters out of the cell. Reset rewinds, Clear discards everything.
 */
using BraroRa.Wydruki;
using EvvoZa.DastawcyDanych.Protocol;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static BraroRa.Wydruki.PE5ParametryDrukuClass;
using static BraroRa.Wydruki.PrintInstruction;

namespace EvvoZa.Wydruk.WzorceTabel
{
    /// <summary>
    /// Holds the print state for one pass over the notes; the static members reach it only through
    /// the shared instance in printerUwagi.
    /// </summary>
    internal class wszystkieUwagi
    {
        #region zmienne zewnetrzne

        /// <summary>
        /// Shared note data, loaded by the constructor only while it is null, so it outlives
        /// instances until Clear disposes it. VeryLongNote rewrites cells in it, so the printed
        /// part of a split note is gone from the table afterwards.
        /// </summary>
        internal static DataTable tabelaUwag;

        #endregion zmienne zewnetrzne

        #region zmienne wewnetrzne

        /// <summary>
        /// Style fetched for NoTableTyp in the constructor; it supplies the fonts and colours for
        /// the column header, title rows and note rows.
        /// </summary>
        protected TableStylSetting styleTabeli;
        /// <summary>
        /// The single instance behind all static Print overloads; it is created on first use and
        /// carries startRow from one page call to the next until Clear sets it to null.
        /// </summary>
        private static wszystkieUwagi printerUwagi;

        private Font czcionkaSmall = new Font("Arial", 8);
        private Font czcionkaMidle = new Font("Arial", 10);
        private Font czcionkaBig = new Font("Arial", 12);

        /// <summary>
        /// Title of the requested table, set by PrintSpecyficTable and compared with UWA_Name to
        /// find the row that opens that table's section.
        /// </summary>
        private string table = "";
        /// <summary>
        /// Text of the last cell cut by VeryLongNote; PrintRows empties it once a split note has
        /// been fully printed.
        /// </summary>
        private string trescDluga = "";

        /// <summary>
        /// Row index where the next print call resumes. Each row loop stores the current index
        /// before checking for space, so a false return leaves it on the row that did not fit.
        /// </summary>
        private int startRow;
        /// <summary>
        /// Column setup read from the database. Positions in this list are also used as DataTable
        /// column indices when cells are read, so its order must match tabelaUwag.
        /// </summary>
        protected List<System.Windows.Forms.DataGridViewColumn> listaKolumn;

        #endregion zmienne wewnetrzne

        #region funkcje zewnetrzne

        /// <summary>
        /// Konstruktor
        /// </summary>
        internal wszystkieUwagi()
        {
            // Loading only when null keeps one copy of the data for every instance; only Clear
            // forces a fresh load from the protocol.
            if (tabelaUwag == null)
            {
                tabelaUwag = Program.protokol.TableAndProtocolElements.GetUwagiFromTestRow(frmPrintOptions.listaWybranychTabelDoDruku);
            }
            // Column widths must be fitted before any measuring, since the header and every row
            // are measured against them.
            LoadColumnsSetup();
            styleTabeli = ((PE5ParametryDrukuClass)parametry).style.getStylTabel(TableAndElements.NoTableTyp);
        }

        /// <summary>
        /// Procedura ma obsluzyc Wydruk calej tabeli Uwag z wszystkich wystepujacych pomiarow.
        /// </summary>
        internal static void Print(out bool end)
        {
            // The page header is drawn on every call, including calls that continue the table on a
            // new page, before the title and the column header.
            PE5ParametryDrukuClass.PrintHeader(); //druk naglowka
            if (printerUwagi == null) printerUwagi = new wszystkieUwagi();
            printerUwagi.PrintTitle();
            // end is false when the page filled up at the column header or at a row; startRow then
            // holds the row to continue from on the next call.
            end = printerUwagi.PrintTable();
        }

        /// <summary>
        /// Wydruk uwag tylko dla wskazanego pomieszczenia i tabeli.
        /// Zwraca true, jesli nie ma nic do wydruku lub wydruk sie zakonczyl.
        /// </summary>
        /// <param name="pomieszczenie">pomieszczenie, dla ktorego drukowane sa uwagi</param>
        /// <param name="tabela">tabela, dla ktorej drukowane sa uwagi</param>
        /// <returns>false, jesli zabraklo miejsca na stronie</returns>
        internal static bool Print(Pomieszczenie pomieszczenie, TableAndElements tabela)
        {
            // Resume state in startRow lives on the shared instance, so it is shared with the
            // other Print overloads.
            if (printerUwagi == null) printerUwagi = new wszystkieUwagi();
            return printerUwagi.PrintSpecyficTable(tabela, pomieszczenie);
        }

        /// <summary>
        /// Prints only the section of the named table, regardless of room. Returns true when
        /// nothing matches or the section is finished, and false when the page runs out.
        /// </summary>
        internal static bool Print(TableAndElements tabela)
        {
            if (printerUwagi == null) printerUwagi = new wszystkieUwagi();
            return printerUwagi.PrintSpecyficTable(tabela);
        }

        /// <summary>
        /// Rysuje tytul tabeli Uwag.
        /// </summary>
        private void PrintTitle()
        {
            //rysuje docelowy tytuł
            PrintTextParameter text = new PrintTextParameter
            {
                text = printLang.ReadString("Print", "wszystkieUwagi", "wszystkieUwagi"),
                font = ((PE5ParametryDrukuClass)parametry).style.Header1.font,
                color = ((PE5ParametryDrukuClass)parametry).style.Header1.fontColor,
                format = new StringFormat { Alignment = ((PE5ParametryDrukuClass)parametry).style.Header1.wyrownanie, LineAlignment = StringAlignment.Near },
                width_pix = obszarZadruku.Width
            };
            // PrintText returns the Y below the drawn text, which becomes the new cursor; 10 units
            // are left above the title and another 10 below it.
            CursorY = PrintText(obszarZadruku.X, CursorY + 10, text, BorderTyp.Normal, ((PE5ParametryDrukuClass)parametry).style.Header1.backgroundColor);
            CursorY += 10;
        }

        /// <summary>
        /// Returns false as soon as the column header or a row does not fit; the title is drawn by
        /// the caller.
        /// </summary>
        internal bool PrintTable()
        {
            if (!PrintHeaderColumn()) return false;
            if (PrintRows()) return true; else return false;
        }

        /// <summary>
        /// Generuje tabele tylko z kolejnych uwag dla wskazanej tabeli i pomieszczenia.
        /// </summary>
        internal bool PrintSpecyficTable(TableAndElements tabela, Pomieszczenie pomieszczenie)
        {
            // konwersja numru tabeli na stringa przechowujacego nazwe tabeli.
            table = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(tabela);
            bool existTable = false;

            //sprawdz czy jest chociaż jedna uwaga dla wskazanego pomieszczenia.
            for (int i = 0; i < tabelaUwag.Rows.Count; i++)
            {
                // This check only looks for a row whose UWA_Name equals the room path, not for the
                // table. If the room exists but the table has no notes in it, the title and column
                // header are still drawn and no rows follow.
                if (tabelaUwag.Rows[i]["UWA_Name"].ToString() == pomieszczenie.path)
                {
                    existTable = true;
                    break;
                }
            }
            // True here means there is nothing to print, so the caller treats the section as done
            // without any drawing.
            if (!existTable) return true;

            //wydrukuj tabele
            printerUwagi.PrintTitle();
            // On a continuation call the title and column header are drawn again at the top of the
            // new page before the rows resume.
            if (!PrintHeaderColumn()) return false;
            if (PrintRowsForOneTable(tabela, pomieszczenie)) return true; else return false;
        }

        internal bool PrintSpecyficTable(TableAndElements tabela)
        {
            // konwersja numru tabeli na stringa przechowujacego nazwe tabeli.
            table = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(tabela);
            bool existTable = false;

            //sprawdz czy jest chociaż jedna uwaga dla wskazanej tabeli.
            for (int i = 0; i < tabelaUwag.Rows.Count; i++)
            {
                // The section is found only if some row's UWA_Name holds exactly the resolved
                // title.
                if (tabelaUwag.Rows[i]["UWA_Name"].ToString() == table)
                {
                    existTable = true;
                    break;
                }
            }
            if (!existTable) return true;

            //wydrukuj tabele
            printerUwagi.PrintTitle();
            if (!PrintHeaderColumn()) return false;
            if (PrintRowsForOneTable(tabela)) return true; else return false;
        }

        /// <summary>
        /// Drukuje bardzo dlugi komentarz, z ktorego tylko czesc moze sie zmiescic na stronie. Reszta pozostaje do wydruku na nastepnej stronie.
        /// </summary>
        /// <param name="currentRow">numer drukowanego wiersza</param>
        /// <param name="wymaganaWysokosc">wysokosc wiersza, ograniczana do dostepnego miejsca</param>
        public bool VeryLongNote(int currentRow, ref float wymaganaWysokosc)
        {
            //przygotuj zmienne.
            float tmpX = obszarZadruku.X;
            StringFormat format = new StringFormat
            {
                LineAlignment = StringAlignment.Center,
                Trimming = StringTrimming.Word,
                FormatFlags = StringFormatFlags.DisplayFormatControl
            };
            // Factor from the stored column widths to the print area. It is applied only when the
            // page is landscape or the area is narrower than 725; otherwise columns print at their
            // stored widths.
            float wWidth = obszarZadruku.Width / TableWidth;

            // Sprawdź rzeczywista dostepna w sekcji wysokosc i ogranicz do niej wymagana.
            float dostepnaWysokosc = obszarZadruku.Bottom - CursorY;
            // The row height is cut to what is left on the page, so the split part fills the rest
            // of the page.
            if (wymaganaWysokosc > dostepnaWysokosc) wymaganaWysokosc = dostepnaWysokosc;

            PrintTextParameter text = new PrintTextParameter
            {
                font = styleTabeli.CzcionkaPomiarow,
                format = format,
                color = styleTabeli.KolorPomiarowTextOK
            };
            int ilePosm = 0;

            // Ile znakow zmiesci sie w dostepnym miejscu.
            MeasureTextCharacterCount(dostepnaWysokosc - 10, text, BorderTyp.Soft, 0, out ilePosm);
            // With no room for a single character nothing is drawn and PrintRows returns false;
            // startRow stays on this row, so the whole note is retried on the next page.
            if (ilePosm == 0) return false;

            // Rysuje czesc tekstu, ktora sie miesci, a reszte zostawia w tabeli do dalszego wydruku.
            for (int i = 0; i < listaKolumn.Count; i++)
            {
                if (listaKolumn[i].Visible)
                {
                    if (listaKolumn[i].Name == "UWA_No") format.Alignment = StringAlignment.Center;
                    else format.Alignment = StringAlignment.Near;
                    float widthCol = kartka.PageSettings.Landscape || (obszarZadruku.Width < 725) ? listaKolumn[i].Width * wWidth : listaKolumn[i].Width;
                    trescDluga = tabelaUwag.Rows[currentRow][i].ToString();
                    text.text = trescDluga;
                    // The cut length comes from one measurement of the whole available height, so
                    // every visible column is cut at the same ilePosm characters. A cell shorter
                    // than ilePosm is printed whole.
                    text.text = trescDluga.Substring(0, Math.Min(ilePosm, trescDluga.Length)); //na siłę
                    text.width_pix = widthCol;
                    // Only the cell at column index 6 is shortened, and only when that column is
                    // visible. Example: a 500-character note with ilePosm 200 prints its first 200
                    // characters, the cell keeps the last 300, the method returns false, and the
                    // next page measures and prints from the remainder. The other columns are cut
                    // to the same length again on every page.
                    if (i == 6) // usun wydrukowana czesc tekstu z komorki.
                    {
                        string newText = tabelaUwag.Rows[currentRow][i].ToString();
                        tabelaUwag.Rows[currentRow][i] = newText.Remove(0, Math.Min(ilePosm, newText.Length));
                    }
                    // Each cell is drawn with the clamped height, and the left and right border
                    // lines are drawn again on each column's pass.
                    PrintLabel(tmpX, CursorY, text, BorderTyp.Soft, wymaganaWysokosc, styleTabeli.KolorPomiarowTloOK);
                    tmpX += widthCol;
                    PrintLineH(obszarZadruku.X, CursorY, wymaganaWysokosc);
                    PrintLineH(obszarZadruku.Right, CursorY, wymaganaWysokosc);
                    // The closing horizontal line is drawn only under the last row of the data
                    // table.
                    if (currentRow == tabelaUwag.Rows.Count - 1) PrintLineW(obszarZadruku.X, CursorY + wymaganaWysokosc, obszarZadruku.Width);
                }
            }
            // Funkcja zwraca true, gdy w komorce nie pozostaly juz znaki do wydrukowania.
            return (tabelaUwag.Rows[currentRow][6].ToString().Length <= 0);
        }

        #endregion funkcje zewnetrzne

        #region sekcja do cyklu pe5
        /// <summary>
        /// Funkcja wykonuje wszystkie procedury niezbedne do wydruku tabeli,
        /// wydruk jest kontynuowany od zapamietanego wiersza.
        /// </summary>
        private bool PrintRows()
        {
            //wykonuj od wskazanego elementu...
            for (int currentRow = startRow; currentRow < tabelaUwag.Rows.Count; currentRow++)
            {
                startRow = currentRow; //jesli brak miejsca na strone aktualny kawalek zostanie zapamietany i w nastepnym przposie wydrukowana mozliwa jego cz


                // Row types are "0" main title, "1" subtitle and "2" note. Any other value is
                // skipped without drawing and without moving the cursor.
                string rowTyp = tabelaUwag.Rows[currentRow]["UWA_RowTyp"].ToString();
                float wymaganaWysokosc = 0;

                switch (rowTyp)
                {
                    case "0": //wiersz tytulu glownego.
                        // Each case measures first (print false) to get the height, then draws
                        // with that height only if it fits between the cursor and the bottom of
                        // the print area. A false return leaves startRow on this row.
                        PrintTitleRow(currentRow, false, ref wymaganaWysokosc);
                        if (obszarZadruku.Bottom - CursorY >= wymaganaWysokosc)
                        {
                            // jeżeli jest miejsca na wydruk 
                            PrintTitleRow(currentRow, true, ref wymaganaWysokosc);
                            CursorY += wymaganaWysokosc;
                        }
                        else { return false; }
                        break;
                    case "1": //mini tytuł
                        PrintMiniTitleRow(currentRow, false, ref wymaganaWysokosc);
                        if (obszarZadruku.Bottom - CursorY >= wymaganaWysokosc)
                        {
                            // jeżeli jest miejsca na wydruk 
                            PrintMiniTitleRow(currentRow, true, ref wymaganaWysokosc);
                            CursorY += wymaganaWysokosc;
                        }
                        else { return false; }
                        break;
                    case "2": // wiersz uwagi
                        PrintTestRow(currentRow, false, ref wymaganaWysokosc);
                        if (obszarZadruku.Bottom - CursorY >= wymaganaWysokosc)
                        {
                            // jeżeli jest miejsca na wydruk 
                            PrintTestRow(currentRow, true, ref wymaganaWysokosc);
                            CursorY += wymaganaWysokosc;
                        }
                        else
                        {
                            // Jezeli tekst uwagi nie miesci sie na stronie, drukuj go w czesciach.
                            if ((obszarZadruku.Bottom - CursorY < wymaganaWysokosc) && (wymaganaWysokosc > 0))
                            {
                                // When VeryLongNote has emptied the note cell, the row is finished
                                // and the cursor moves by the clamped height. On false the loop
                                // ends, and the next call reruns this row, now measuring only the
                                // remaining text.
                                if (VeryLongNote(currentRow, ref wymaganaWysokosc)) { trescDluga = string.Empty; CursorY += wymaganaWysokosc; }
                                else return false;
                            }
                            else return false;
                        }
                        break;
                }
            }
            // Reloading the columns rebuilds the widths from the stored setup after a complete
            // pass. startRow is not reset here and stays on the last row until Reset is called.
            LoadColumnsSetup(); //funkcja jest wykonywana jako ostatnia. Innymi slowy wydruk nastapil z powodzeniem.
            return true;
        }

        /// <summary>
        /// Walks from startRow. It enters the room at a type "0" row whose UWA_Name is the room
        /// path, and leaves it at the next type "0" row with another name. Inside the room, the row
        /// named after the table sets numerTabeli from column 1. Following rows with the same
        /// column-1 value are printed if they are type "2", and a different value ends the section.
        /// Example: rows [A,"0"], [T1,"3"], [note,"3"], [T2,"4"] print only the note.
        /// </summary>
        private bool PrintRowsForOneTable(TableAndElements tabela, Pomieszczenie pomieszczenie)
        {
            //wykonuj od wskazanego elementu...
            string numerTabeli = startRow > 0 ? tabelaUwag.Rows[startRow].ItemArray[1].ToString() : "-1";
            bool wPomieszczeniu = startRow > 0;

            // A finished filtered print sets startRow back to 0, so a non-zero startRow is a note
            // of the wanted table carried over to a new page.
            for (int currentRow = startRow; currentRow < tabelaUwag.Rows.Count; currentRow++)
            {
                startRow = currentRow; //jesli brak miejsca na strone aktualny kawalek zostanie zapamietany i w nastepnym przposie wydrukowana mozliwa jego cz
                string rowTyp = tabelaUwag.Rows[currentRow]["UWA_RowTyp"].ToString();
                string uwaName = tabelaUwag.Rows[currentRow]["UWA_Name"].ToString();

                if (uwaName == pomieszczenie.path && rowTyp == "0") wPomieszczeniu = true;
                // A type "0" row of another room ends the walk only after the wanted room was
                // entered; before that, rows are skipped by the next test.
                if (uwaName != pomieszczenie.path && rowTyp == "0") { if (wPomieszczeniu) break; }
                else if (!wPomieszczeniu) continue;
                else if (uwaName == table) numerTabeli = tabelaUwag.Rows[currentRow].ItemArray[1].ToString(); // wychwyc numer tabeli.
                else if ((numerTabeli != tabelaUwag.Rows[currentRow].ItemArray[1].ToString()) && (numerTabeli != "-1")) break;
                else if (numerTabeli != "-1")
                { // wydrukuj zawartośc wkazanej tabeli.
                    float wymaganaWysokosc = 0.0f;

                    // Title and subtitle rows inside the section are passed over and only note
                    // rows are drawn. A note that does not fit returns false without being split.
                    if (rowTyp == "2")
                    { // wiersz uwagi
                        PrintTestRow(currentRow, false, ref wymaganaWysokosc);
                        if (obszarZadruku.Bottom - CursorY >= wymaganaWysokosc)
                        { // jeżeli jest miejsca na wydruk 
                            PrintTestRow(currentRow, true, ref wymaganaWysokosc);
                            CursorY += wymaganaWysokosc;
                        }
                        else { return false; }
                    }
                }
            }
            // Finishing resets startRow, so the next filtered call starts from the first row
            // again.
            startRow = 0;
            return true;
        }

        /// <summary>
        /// The same section walk without a room filter. The first row named after the table sets
        /// numerTabeli, and the rows after it with the same column-1 value are printed according to
        /// their own type. The walk stops at the first later row with a different value.
        /// </summary>
        private bool PrintRowsForOneTable(TableAndElements tabela)
        {
            //wykonuj od wskazanego elementu...
            string numerTabeli = startRow > 0 ? tabelaUwag.Rows[startRow].ItemArray[1].ToString() : "-1";

            for (int currentRow = startRow; currentRow < tabelaUwag.Rows.Count; currentRow++)
            {
                startRow = currentRow; //jesli brak miejsca na strone aktualny kawalek zostanie zapamietany i w nastepnym przposie wydrukowana mozliwa jego cz
                string rowTyp = tabelaUwag.Rows[currentRow]["UWA_RowTyp"].ToString();
                string uwaName = tabelaUwag.Rows[currentRow]["UWA_Name"].ToString();

                if (uwaName == table) numerTabeli = tabelaUwag.Rows[currentRow].ItemArray[1].ToString(); // wychwyc numer tabeli.
                else if ((numerTabeli != tabelaUwag.Rows[currentRow].ItemArray[1].ToString()) && (numerTabeli != "-1")) break;
                else if (numerTabeli != "-1")
                { // wydrukuj zawartośc wkazanej tabeli.
                    float wymaganaWysokosc = 0.0f;

                    // Unlike the room-filtered walk, titles and subtitles inside the section are
                    // drawn as well; unknown types are skipped.
                    switch (rowTyp)
                    {
                        case "0": // Tytul
                            PrintTitleRow(currentRow, false, ref wymaganaWysokosc);
                            if (obszarZadruku.Bottom - CursorY >= wymaganaWysokosc)
                            {
                                PrintTitleRow(currentRow, true, ref wymaganaWysokosc);
                                CursorY += wymaganaWysokosc;
                            }
                            else { return false; }
                            break;

                        case "1": // Mini tytul
                            PrintMiniTitleRow(currentRow, false, ref wymaganaWysokosc);
                            if (obszarZadruku.Bottom - CursorY >= wymaganaWysokosc)
                            {
                                PrintMiniTitleRow(currentRow, true, ref wymaganaWysokosc);
                                CursorY += wymaganaWysokosc;
                            }
                            else { return false; }
                            break;

                        case "2": // Wiersz uwag
                            PrintTestRow(currentRow, false, ref wymaganaWysokosc);
                            if (obszarZadruku.Bottom - CursorY >= wymaganaWysokosc)
                            { // jeżeli jest miejsca na wydruk 
                                PrintTestRow(currentRow, true, ref wymaganaWysokosc);
                                CursorY += wymaganaWysokosc;
                            }
                            else { return false; }
                            break;
                    }
                }
            }
            startRow = 0;
            return true;
        }

        /// <summary>
        /// Works in two modes. With print false, it sets wymaganaWysokosc to the tallest visible
        /// cell, measured at the stored column width. With print true, it draws every visible cell
        /// at that height and leaves the height unchanged. Drawing uses the scaled width when the
        /// page is landscape or the area is narrower than 725.
        /// </summary>
        private void PrintTestRow(int currentRow, bool print, ref float wymaganaWysokosc)
        {
            if (!print) wymaganaWysokosc = 0;

            float tmpX = obszarZadruku.X;
            //RYSUJĘ WIERSZE !
            for (int i = 0; i < listaKolumn.Count; i++)
            {
                if (listaKolumn[i].Visible)
                {
                    SizeF textSize;
                    StringFormat format = new StringFormat();
                    format.LineAlignment = StringAlignment.Center;
                    if (listaKolumn[i].Name == "UWA_No") format.Alignment = StringAlignment.Center;
                    else format.Alignment = StringAlignment.Near;
                    format.Trimming = StringTrimming.Word;
                    format.FormatFlags = StringFormatFlags.DisplayFormatControl;

                    // Cells are read by the column position i, so hidden columns still advance the
                    // DataTable index and the visible ones stay aligned.
                    string valueTXT = tabelaUwag.Rows[currentRow][i].ToString();

                    if (print) //jeżeli to wydruk
                    {
                        float wWidth = obszarZadruku.Width / TableWidth;
                        float widthCol = (kartka.PageSettings.Landscape || (obszarZadruku.Width < 725)) ? listaKolumn[i].Width * wWidth : listaKolumn[i].Width;
                        textSize = new SizeF(widthCol, wymaganaWysokosc);
                        PrintTextParameter text = new PrintTextParameter
                        {
                            font = styleTabeli.CzcionkaPomiarow,
                            format = format,
                            width_pix = widthCol,
                            text = valueTXT,
                            color = styleTabeli.KolorPomiarowTextOK
                        };
                        PrintLabel(tmpX, CursorY, text, BorderTyp.Soft, wymaganaWysokosc, styleTabeli.KolorPomiarowTloOK);
                        tmpX += widthCol;
                        PrintLineH(obszarZadruku.X, CursorY, wymaganaWysokosc);
                        PrintLineH(obszarZadruku.Right, CursorY, wymaganaWysokosc);
                        if (currentRow == tabelaUwag.Rows.Count - 1) PrintLineW(obszarZadruku.X, CursorY + wymaganaWysokosc, obszarZadruku.Width);
                    }
                    else // szykowanie do wydruku i do sprawdzenia czy sie zmiesci
                    {
                        // Keeping the maximum, starting from 0, makes the row as tall as its
                        // tallest wrapped cell.
                        textSize = kartka.Graphics.MeasureString(valueTXT, styleTabeli.CzcionkaPomiarow, listaKolumn[i].Width, format);
                        if (textSize.Height > wymaganaWysokosc) wymaganaWysokosc = textSize.Height;
                    }
                }
            }
        }

        /// <summary>
        /// Draws the row's UWA_Name as a left-aligned bar across the whole print area, in the title
        /// font and colours. The measure pass wraps the text at the area width to get the height.
        /// </summary>
        private void PrintTitleRow(int currentRow, bool print, ref float wymaganaWysokosc)
        {
            if (!print) wymaganaWysokosc = 0;
            string rowNZ = tabelaUwag.Rows[currentRow]["UWA_Name"].ToString();

            //RYSUJĘ WIERSZE !
            StringFormat format = new StringFormat
            {
                Alignment = StringAlignment.Near,
                Trimming = StringTrimming.Word,
                LineAlignment = StringAlignment.Center
            };
            if (print) //jeżeli to wydruk
            {
                SizeF textSize = new SizeF(obszarZadruku.Width, wymaganaWysokosc);
                PrintTextParameter text = new PrintTextParameter
                {
                    font = styleTabeli.CzcionkaTytul,
                    format = format,
                    width_pix = textSize.Width,
                    text = rowNZ,
                    color = styleTabeli.KolorTitleText
                };
                PrintLabel(obszarZadruku.X, CursorY, text, BorderTyp.Soft, wymaganaWysokosc, styleTabeli.KolorTitleTlo);
                PrintLineH(obszarZadruku.X, CursorY, wymaganaWysokosc);
                PrintLineH(obszarZadruku.Right, CursorY, wymaganaWysokosc);
                if (currentRow == tabelaUwag.Rows.Count - 1) PrintLineW(obszarZadruku.X, CursorY + wymaganaWysokosc, obszarZadruku.Width);
            }
            else // szykowanie do wydruku i do sprawdzenia czy sie zmiesci
            {
                SizeF textSize = kartka.Graphics.MeasureString(rowNZ, styleTabeli.CzcionkaTytul, Convert.ToInt32(obszarZadruku.Width), format);
                wymaganaWysokosc = textSize.Height;
            }
        }

        /// <summary>
        /// Works like PrintTitleRow, but the text is centred and drawn in the note text and
        /// background colours, still in the title font.
        /// </summary>
        private void PrintMiniTitleRow(int currentRow, bool print, ref float wymaganaWysokosc)
        {
            if (!print) wymaganaWysokosc = 0;
            string rowNZ = tabelaUwag.Rows[currentRow]["UWA_Name"].ToString();

            //RYSUJĘ WIERSZE !
            StringFormat format = new StringFormat
            {
                LineAlignment = StringAlignment.Center,
                Trimming = StringTrimming.Word,
                Alignment = StringAlignment.Center
            };
            if (print) //jeżeli to wydruk
            {
                SizeF textSize = new SizeF(obszarZadruku.Width, wymaganaWysokosc);
                PrintTextParameter text = new PrintTextParameter
                {
                    font = styleTabeli.CzcionkaTytul,
                    format = format,
                    width_pix = textSize.Width,
                    text = rowNZ,
                    color = styleTabeli.KolorPomiarowTextOK
                };
                PrintLabel(obszarZadruku.X, CursorY, text, BorderTyp.Soft, wymaganaWysokosc, styleTabeli.KolorPomiarowTloOK);
                PrintLineH(obszarZadruku.X, CursorY, wymaganaWysokosc);
                PrintLineH(obszarZadruku.Right, CursorY, wymaganaWysokosc);
                if (currentRow == tabelaUwag.Rows.Count - 1) PrintLineW(obszarZadruku.X, CursorY + wymaganaWysokosc, obszarZadruku.Width);
            }
            else // szykowanie do wydruku i do sprawdzenia czy sie zmiesci
            {
                SizeF textSize = kartka.Graphics.MeasureString(rowNZ, styleTabeli.CzcionkaTytul, Convert.ToInt32(obszarZadruku.Width), format);
                wymaganaWysokosc = textSize.Height;
            }
        }
        #endregion sekcja do cyklu pe5

        #region szczególne

        #region Funkcje dla zarządzania widokiem kolumn
        /// <summary>
        /// Rebuilds the column list from the stored "AllWornings" setup, discarding width changes
        /// made earlier by UpdateAndRecalculateColumnWidth, then fits the fresh widths to the print
        /// area.
        /// </summary>
        private void LoadColumnsSetup()
        {
            //wczytuj wg uzytkownika-------------------------------------
            listaKolumn = new List<DataGridViewColumn>();
            Program.bazaDanych.WczytajKolumny(listaKolumn, "AllWornings", "AllWornings", 1d);
            //dopasowanie szerokosci kolumn do obszaru wydruku
            UpdateAndRecalculateColumnWidth();
        }
        /// <summary>
        /// Sum of the visible column widths, or 0 when none is visible. It is used both to fit the
        /// widths and as the divisor of the landscape scale factor.
        /// </summary>
        internal float TableWidth
        {
            get
            {
                float width = 0;
                for (int i = 0; i < listaKolumn.Count; i++)
                {
                    if (listaKolumn[i].Visible) width += listaKolumn[i].Width;
                }
                return width;
            }
        }
        protected void UpdateAndRecalculateColumnWidth()
        {
            float widthReal = TableWidth;
            if (widthReal == obszarZadruku.Width) return; //szerokość jest w normie
            // Too narrow: the whole gap goes to the first UWA_Comments column. For an area of 700
            // and columns summing to 600, that column grows by 100. Without such a column the
            // widths stay as they are.
            if (widthReal < obszarZadruku.Width) //szerokość szczególna :P gdy jest za mała...
            {
                for (int i = 0; i < listaKolumn.Count; i++)
                {
                    if (listaKolumn[i].Name == "UWA_Comments")
                    {
                        listaKolumn[i].Width += Convert.ToInt32(obszarZadruku.Width - widthReal);
                        return;
                    }
                }
            }
            else // szerokość szczególna gdy jest 'za duża'
            {
                // Too wide: each visible column gets auto sizing turned off, a minimum of 4, and
                // its width scaled by area / total. Example: an area of 700 and columns 200, 200
                // and 400 (sum 800) give factor 0.875 and widths 175, 175 and 350.
                float wWidth = obszarZadruku.Width / widthReal;
                for (int i = 0; i < listaKolumn.Count; i++)
                {
                    if (listaKolumn[i].Visible)
                    {
                        listaKolumn[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        listaKolumn[i].MinimumWidth = 4;
                        listaKolumn[i].Width = Convert.ToInt32(listaKolumn[i].Width * wWidth);
                    }
                }
                for (int i = 0; i < listaKolumn.Count; i++)
                {
                    // Rounding each scaled width to an int can leave the total a few units off.
                    // The comments column takes up that difference, so when it is visible the
                    // widths again sum to the area width.
                    if (listaKolumn[i].Name == "UWA_Comments") listaKolumn[i].Width = Convert.ToInt32(obszarZadruku.Width - TableWidth + listaKolumn[i].Width);
                }
                return;
            }
        }

        /// <summary>
        /// Measures the header row and draws it only if its bottom stays strictly above the bottom
        /// of the print area. On false the cursor is unchanged.
        /// </summary>
        private bool PrintHeaderColumn()
        {
            float wymaganaWysokosc = 0;
            PaintHeaderColumn(false, ref wymaganaWysokosc);
            if (CursorY + wymaganaWysokosc < obszarZadruku.Bottom)
            {
                PaintHeaderColumn(true, ref wymaganaWysokosc);
                return true;
            }
            return false;
        }

        /// <summary>
        /// In the measure pass, wymaganaWysokosc becomes the tallest header text wrapped at the
        /// stored column width. In the paint pass, the top and left lines are drawn, then one
        /// bordered label per visible column at that common height. The cursor then moves below the
        /// header plus 10.
        /// </summary>
        private void PaintHeaderColumn(bool paint, ref float wymaganaWysokosc)
        {
            StringFormat format = new StringFormat
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center,
                FormatFlags = StringFormatFlags.DisplayFormatControl,
                Trimming = StringTrimming.EllipsisWord
            };

            float tabX = obszarZadruku.X;
            float tabY = CursorY;
            if (paint)
            {
                PrintLineW(tabX, tabY, obszarZadruku.Width);
                PrintLineH(tabX, tabY, wymaganaWysokosc);
            }
            for (int i = 0; i < listaKolumn.Count; i++)
            {
                if (listaKolumn[i].Visible)
                {
                    // Trailing newlines are trimmed only for measuring; the label itself is drawn
                    // with the full HeaderText.
                    SizeF textSize = kartka.Graphics.MeasureString(listaKolumn[i].HeaderText.TrimEnd('\n'), styleTabeli.CzcionkaNaglowka, listaKolumn[i].Width, format);
                    if (paint)
                    {
                        // Each label is at least the common height and at least the stored column
                        // width, so all header cells line up.
                        if (textSize.Height < wymaganaWysokosc) textSize.Height = wymaganaWysokosc;
                        if (textSize.Width < listaKolumn[i].Width) textSize.Width = listaKolumn[i].Width;

                        float wWidth = obszarZadruku.Width / TableWidth;
                        // When scaling applies, the width is the measured width, raised to at
                        // least the column width, multiplied by the area-to-table factor.
                        float widthCol = (kartka.PageSettings.Landscape || (obszarZadruku.Width < 725)) ? textSize.Width * wWidth : listaKolumn[i].Width;

                        PrintTextParameter text = new PrintTextParameter
                        {
                            font = styleTabeli.CzcionkaNaglowka,
                            format = format,
                            text = listaKolumn[i].HeaderText,
                            width_pix = widthCol,
                            color = styleTabeli.KolorNaglowkaText
                        };
                        PrintLabel(tabX, tabY, text, BorderTyp.Normal, textSize.Height, styleTabeli.KolorNagowkaTlo);
                        tabX += widthCol;
                    }
                    else if (wymaganaWysokosc < textSize.Height) { wymaganaWysokosc = textSize.Height; }
                }
            }
            if (paint) CursorY += wymaganaWysokosc + 10;
        }
        #endregion

        /// <summary>
        /// Rewinds only the resume row and keeps the data and column setup; does nothing when no
        /// instance exists yet.
        /// </summary>
        internal static void Reset() { if (printerUwagi != null) printerUwagi.startRow = 0; }

        /// <summary>
        /// Dropping the instance and disposing the table makes the next Print build a new instance.
        /// That instance reloads the notes from the protocol and the column setup, so cells
        /// shortened by split notes are read in again.
        /// </summary>
        internal static void Clear()
        {
            printerUwagi = null;
            if (tabelaUwag != null)
            {
                tabelaUwag.Dispose();
                tabelaUwag = null;
            }
        }
        #endregion
    }
}
