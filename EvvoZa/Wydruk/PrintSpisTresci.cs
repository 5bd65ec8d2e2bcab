/*
 * Prints the table of contents held in the tree DrzewoSpisuTresci, followed by the list of
 * attachments, across as many pages as needed. PrintPage is called once per page.
 * PrintPozycjeSpisu walks the tree depth first, using sladRekurencji, a list of child indices, as
 * its position, and FindNextElement moves that position to the next entry. When an entry does not
 * fit, the position stays put, so the next call reprints that entry on a new page. After the
 * contents, PrintZalaczniki prints attachments from currentZalacznik, which also survives between
 * pages, and Reset or Clear return this static state to its start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Compression;
using System.Data;
using System.Windows.Forms;
using EvvoZa.DastawcyDanych.Protocol;
using BraroRa.Wydruki;
using System.Drawing;

namespace EvvoZa.Wydruk
{
    class PrintSpisTresci
    {
        private static Font fontSmall = new Font("Arial", 8);
        private static Font fontMiddle = new Font("Arial", 10);
        private static Font fontBig = new Font("Arial", 12);

        /// <summary>
        /// Node of the contents tree, holding text, page number, depth level and children. Parent
        /// links are set only by AddNode, and FindNextElement climbs the tree through them.
        /// </summary>
        internal class classSpisTresciElement : IDisposable
        {
            internal classSpisTresciElement parent;
            /// <summary>
            /// The constructor that takes a child list leaves those children's parent unset, so
            /// only children added here can be climbed out of.
            /// </summary>
            internal void AddNode(classSpisTresciElement element)    // Dodaje element do listy, który jest potomnym dla opisywanego elementu (ja).
            {
                element.parent = this;
                node.Add(element);
            }
            /// <summary>
            /// Matched by FindAndSetPageNumber and compared with "teoriaPomiarowa" while printing.
            /// </summary>
            internal string identifer;     
            internal string text;
            /// <summary>
            /// Printed right-aligned after the dotted leader.
            /// </summary>
            internal int page;
            /// <summary>
            /// Sets the indentation (10 units per level) and the font size.
            /// </summary>
            internal int level;
            internal Dictionary<string, object> options = new Dictionary<string, object>();
            internal List<classSpisTresciElement> node = new List<classSpisTresciElement>();

            internal classSpisTresciElement() { }
            internal classSpisTresciElement(string _identifer, string _text, int _page, int _level, List<classSpisTresciElement> _node)
            {
                this.identifer = _identifer;
                this.text = _text;
                this.page = _page;
                this.level = _level;
                if (_node != null) this.node = _node;
            }

            /// <summary>
            /// Wyszukuje w liście elementów o wskazanym identifikatorze i w przypadku trafiebnia _identifer ustawia własność Page na wartość przekazaną w _page.
            /// </summary>
            /// <param name="_identifer">Identykator elementu którego numer strony ma zostać ustalony</param>
            /// <param name="_page">Numer strony</param>
            /// <returns>W przypadku trafinia zowraca 'true' w przeciwnym wypadku 'false'</returns>
            internal bool FindAndSetPageNumber(string _identifer, int _page)
            {
                // Depth-first search: this element first, then each child in order. The first
                // match gets the page and stops the search, so a duplicate identifier later in the
                // tree keeps its old page.
                if (this.identifer == _identifer)
                {
                    this.page = _page;
                    return true;
                }
                else
                {
                    for (int n = 0; n < node.Count; n++)
                    {
                        if (node[n].FindAndSetPageNumber(_identifer, _page)) return true;
                    }
                }
                return false;
            }

            public void Dispose()
            {
                // Empties and drops only this element's child list; any later use of node on this
                // element throws.
                node.Clear();
                node = null;
            }
        }

        #region Spis tresci

        /// <summary>
        /// Root of the contents tree. It is not printed itself, since the starting path [0] points
        /// at its first child, and it must be set before PrintPage because the walk dereferences
        /// it.
        /// </summary>
        internal static classSpisTresciElement DrzewoSpisuTresci;

        /// <returns>Element wskazany przez sladRekurencji lub null, gdy ścieżka nie istnieje</returns>
        private static classSpisTresciElement findElementBySlad()
        {
            // Follows the path indices from the root; for example, [1,0] gives
            // root.node[1].node[0], and an empty path gives the root.
            classSpisTresciElement e = DrzewoSpisuTresci;

            for (int n = 0; n < sladRekurencji.Count; n++)
            {
                if (e.node.Count > sladRekurencji[n])
                {
                    e = e.node[sladRekurencji[n]];
                }
                else
                {
                    // Nie znaleziono
                    return null;
                }
            }

            return e;
        }

        /// <summary>
        /// Returns true when there is no further entry or the path no longer resolves. Otherwise it
        /// advances sladRekurencji to the next sibling of the current entry, or of its nearest
        /// ancestor that has one, and returns false. Descending into children is left to the
        /// caller.
        /// </summary>
        private static bool FindNextElement()
        {
            classSpisTresciElement e = DrzewoSpisuTresci;

            for (int n = 0; n < sladRekurencji.Count; n++)
            {
                if (e.node.Count > sladRekurencji[n])
                {
                    e = e.node[sladRekurencji[n]];
                }
                else
                {
                    // Nie znaleziono dalszej sciezki
                    return true;
                }
            }

            // Szuka następnego wpisu
            do
            {
                // Example: from [0,2], whose parent has three children, index 3 is out of range,
                // so the path pops to [0] and climbs to the root, where it tries [1]. If the root
                // has two children, the search stops there.
                e = e.parent;
                if (e == null)
                {   // Nie znaleziono wpisu, koniec wydruku
                    return true;
                }
                // The last path index belongs to the level whose parent is e.
                sladRekurencji[sladRekurencji.Count - 1]++;
                if (e.node.Count > sladRekurencji[sladRekurencji.Count - 1])
                {
                    break;
                }
                sladRekurencji.RemoveAt(sladRekurencji.Count - 1);

            } while (true);
            return false;
        }

        // Wydruk listy spisu
        private static bool PrintPozycjeSpisu()
        {
            classSpisTresciElement e = findElementBySlad();
            // An empty or unresolvable path means the contents are already complete.
            if ((e == null) || (sladRekurencji.Count == 0)) return true;

            PrintInstruction.PrintTextParameter pt = new PrintInstruction.PrintTextParameter();
            // The "Index" title is printed at the top of every page the contents occupy.
            pt.text = PrintInstruction.printLang.ReadString("Print", "Index", "Index");
            pt.font = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.font;
            pt.color = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.fontColor;
            StringFormat sf = new StringFormat();
            sf.Alignment = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.wyrownanie;
            sf.LineAlignment = StringAlignment.Near;
            pt.format = sf;
            pt.width_pix = PrintInstruction.obszarZadruku.Width;
            PrintInstruction.BorderTyp typ = PrintInstruction.BorderTyp.Normal;
            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, pt, typ, ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.backgroundColor, 0);
            PrintInstruction.CursorY += 10;

            do
            {
                e = findElementBySlad();

                if ((e != null) && (!String.IsNullOrEmpty(e.text)))
                {
                    if ((e.identifer == "teoriaPomiarowa") && (!PrintMeasurementTheory.HasAnyTeoriaToPrint()))
                    {   // Nie ma teorii pomiarowej do wydrukowania, przejdź do następnego elementu
                        // Children of a skipped entry are skipped with it; if it was the last
                        // entry, the contents end here.
                        if (!FindNextElement()) continue;
                        PrintInstruction.CursorY += 10;
                        return true;
                    }

                    // For example, with a print area from X 50 to Right 550, a level 2 entry
                    // starts at 70.
                    float x = PrintInstruction.obszarZadruku.X + e.level * 10;
                    float right = PrintInstruction.obszarZadruku.Right;
                    float y = PrintInstruction.CursorY;

                    Font font;
                    switch (e.level)
                    {
                        case 0: font = fontBig; break;
                        case 1: font = fontBig; break;
                        case 2: font = fontMiddle; break;
                        default: font = fontSmall; break;
                    }

                    SizeF TextSizeSmall;
                    SizeF TextSizeBig;

                    StringFormat formatSpis = new StringFormat();
                    TextSizeSmall = PrintInstruction.TextSize(e.page.ToString(), font, new SizeF(0, 0), formatSpis);
                    // The page number is measured unbounded, and the entry text wraps within the
                    // space left before it minus 10. Continuing the example, a number 12 wide
                    // makes the text wrap at 458.
                    TextSizeBig = PrintInstruction.TextSize(e.text, font, new SizeF(right - x - TextSizeSmall.Width - 10, 0), formatSpis);

                    if (TextSizeBig.Height + y > PrintInstruction.obszarZadruku.Bottom)
                    {
                        // The path is not advanced, so this entry is the first one printed on the
                        // next page.
                        return false;
                    }

                    RectangleF rec = new RectangleF(x, y, TextSizeBig.Width, TextSizeBig.Height);
                    PrintInstruction.kartka.Graphics.DrawString(e.text, font, new SolidBrush(Color.Black), rec, formatSpis);

                    rec = new RectangleF(right - TextSizeSmall.Width, y, TextSizeSmall.Width, TextSizeSmall.Height);
                    PrintInstruction.kartka.Graphics.DrawString(e.page.ToString(), font, new SolidBrush(Color.Black), rec, formatSpis);

                    Pen p = new Pen(Color.Black);
                    p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    p.DashOffset = 10;
                    // The dotted leader runs from 5 units after the text to 5 units before the
                    // number, at 80% of the number's height below the line top.
                    PrintInstruction.kartka.Graphics.DrawLine(p, x + TextSizeBig.Width + 5, y + TextSizeSmall.Height * 0.8f, right - TextSizeSmall.Width - 5, y + TextSizeSmall.Height * 0.8f);

                    PrintInstruction.CursorY += TextSizeBig.Height;
                    if (e.node.Count > 0)
                    {   // Czy jest do wydrukowania jakaś podstrona
                        // Descends to the first child, which the next pass of the loop prints.
                        sladRekurencji.Add(0);      // Tak wiec szukanie w głąb
                        continue;
                    }
                }

                // Entries with empty text are passed over together with their children, because
                // descending happens only after drawing.
                if (FindNextElement()) break;       // Znalazł 'null', nie potrzeba szukac dalej, to już wszystkie strony
            } while (true);
            PrintInstruction.CursorY += 10;
            return true;
        }

        /// <summary>
        /// Child-index path from the root to the next entry to print; null means printing has not
        /// started, and PrintPage then starts at [0].
        /// </summary>
        internal static List<int> sladRekurencji = null;

        #endregion

        #region Załączniki

        /// <summary>
        /// -1 together with a null attachment means the attachments are not loaded yet; otherwise
        /// it is the index of the next attachment to print.
        /// </summary>
        static int currentZalacznik = -1;
        static DataTable attachment = null;

        private static bool PrintZalaczniki()
        {
            // Loaded once. With no rows this returns true, and because attachment is then
            // non-null, later calls return true at the range check below.
            if ((currentZalacznik == -1) && (attachment == null))
            {
                attachment = Program.protokol.mainInformationData.AttachmentsGet();
                if (attachment.Rows.Count == 0) return true;
                currentZalacznik = 0;
            }

            if ((currentZalacznik < 0) || (currentZalacznik >= attachment.Rows.Count)) return true;

            // Without 50 units of room, the whole section, heading included, moves to the next
            // page.
            if ((PrintInstruction.CursorY + 50) > PrintInstruction.obszarZadruku.Bottom) return false;

            // Nagłówek załączników
            PrintInstruction.PrintTextParameter pt = new PrintInstruction.PrintTextParameter();
            pt.text = PrintInstruction.printLang.ReadString("Print", "Attachment", "Attachment");
            pt.font = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.font;
            pt.color = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.fontColor;
            StringFormat sf = new StringFormat();
            sf.Alignment = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.wyrownanie;
            sf.LineAlignment = StringAlignment.Near;
            pt.format = sf;
            pt.width_pix = PrintInstruction.obszarZadruku.Width;
            // The heading is repeated on each page where the attachment list continues.
            PrintInstruction.CursorY += PrintInstruction.PrintLabel(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, pt, PrintInstruction.BorderTyp.Normal, 0.0F)+5;
            PrintInstruction.CursorY += 10;

            do
            {
                // Numbered from 1, with the text taken from the SET_Value column.
                string text = (currentZalacznik + 1).ToString() + ". " + attachment.Rows[currentZalacznik]["SET_Value"].ToString();

                float x = PrintInstruction.obszarZadruku.X+10;
                float right = PrintInstruction.obszarZadruku.Right;
                float y = PrintInstruction.CursorY;

                Font font;
                font = fontSmall;

                SizeF TextSizeBig;

                sf = new StringFormat();
                TextSizeBig = PrintInstruction.TextSize(text, font, new SizeF( right - x, 0), sf);

                if (TextSizeBig.Height + y > PrintInstruction.obszarZadruku.Bottom)
                {
                    // currentZalacznik is left unchanged, so this attachment opens the next page.
                    return false;
                }

                RectangleF rec = new RectangleF(x, y, TextSizeBig.Width, TextSizeBig.Height);
                PrintInstruction.kartka.Graphics.DrawString(text, font, new SolidBrush(Color.Black), rec, sf);

                PrintInstruction.CursorY += TextSizeBig.Height;
                currentZalacznik++;
            } while (currentZalacznik < attachment.Rows.Count);
           
            return true;
        }

        #endregion

        #region Reset
        /// <summary>
        /// Resets the progress of both sections but keeps DrzewoSpisuTresci, so the same tree can
        /// be printed again from its first entry.
        /// </summary>
        internal static void Reset()
        {
            if (sladRekurencji != null)
            {
                sladRekurencji.Clear();
                sladRekurencji = null;
            }

            if (attachment != null)
            {
                attachment.Clear();
                attachment.Dispose();
                attachment = null;
            }

            currentZalacznik = -1;
        }

        /// <summary>
        /// Does what Reset does and also disposes the tree and drops it.
        /// </summary>
        internal static void Clear()
        {
            if (sladRekurencji != null)
            {
                sladRekurencji.Clear();
                sladRekurencji = null;
            }

            if (DrzewoSpisuTresci != null)
            {
                DrzewoSpisuTresci.Dispose();
                DrzewoSpisuTresci = null;
            }

            if (attachment != null)
            {
                attachment.Clear();
                attachment.Dispose();
                attachment = null;
            }

            currentZalacznik = -1;
        }

        #endregion

        #region Print Page

        /// <summary>
        /// end is true only when both the contents and the attachments are finished; the
        /// attachments start on the same page, right after the contents end.
        /// </summary>
        internal static void PrintPage(out bool end)
        {
            PE5ParametryDrukuClass.PrintHeader();

            // The path is created only on the first page, so later pages continue from the saved
            // position.
            if (sladRekurencji == null)
            {
                sladRekurencji = new List<int>();
                sladRekurencji.Add(0);
            }

            end = PrintPozycjeSpisu();
            if (end)
            {
                end = PrintZalaczniki();
            }
        }

        #endregion
    }
}
