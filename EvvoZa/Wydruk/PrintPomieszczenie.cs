/*
 * Prints one room across as many pages as it needs, driven by a stage value (etap) that both the
 * Landscape getter and the Print methods move forward. Landscape creates the next PrintBadanie or
 * picks a later stage when no test is in progress; PrintHeader draws the room path; Print runs the
 * current stage and returns false while more pages remain. Tables go through PrintBadanie, annexes
 * from the standard through printZalacznikiZNormy, and resource attachments through the static
 * PrintGallery, which is why the constructor resets the gallery.
 */
using System;
using System.Drawing;
using BraroRa.Wydruki;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.Helpers;
using ParametryDrukuClass = BraroRa.Wydruki.PE5ParametryDrukuClass;

namespace EvvoZa.Wydruk
{
    /// <summary>
    /// Prints one room in stages: etap 0 prints the tables, 1 the annexes from the standard, 2 the
    /// attachments from resources, and Int32.MaxValue means done.
    /// </summary>
    internal class PrintPomieszczenie
    {
        #region ZMIENNE
        private static Font czcionkaSmall = new Font("Calibri", 8, FontStyle.Regular);
        private static Font czcionkaMidle = new Font("Calibri", 10, FontStyle.Regular);
        private static Font czcionkaBig = new Font("Calibri", 12, FontStyle.Regular);
        /// <summary>
        /// Supplies the list of tests, the annexes from the standard, the resource-attachment flag
        /// and the room ID used for the header and the table of contents.
        /// </summary>
        private PE5ParametryDrukuClass.Pomieszczenie _pomieszczenie;

        /// <summary>
        /// Starts at -1 so the first Landscape read moves it to 0 and creates the first test; once
        /// it reaches badania.Count, later reads only choose a stage.
        /// </summary>
        int indexBadania = -1;
        /// <summary>
        /// null means no test is in progress: PrintTabelaPomiarowa clears it when a table finishes,
        /// and the next Landscape read fills it.
        /// </summary>
        PrintBadanie drukowaneBadanie;
        bool headerPrint = true;
        bool end;
        /// <summary>
        /// Defaults to 0, the table stage; Int32.MaxValue is set once nothing of the room is left.
        /// </summary>
        int etap;
        #endregion

        #region KONSTRUKTORY
        public PrintPomieszczenie(PE5ParametryDrukuClass.Pomieszczenie pomieszczenie)
        {
            _pomieszczenie = pomieszczenie;
            // The gallery state is static, so it is cleared here to keep attachments from a
            // previous room out of this one.
            PrintGallery.Reset();
        }
        #endregion

        #region METODY
        /// <summary>
        /// This getter has side effects: it moves on to the next test and sets etap, and the caller
        /// reads it before each page.
        /// </summary>
        internal bool Landscape
        {
            get
            {
                if (drukowaneBadanie == null)
                {
                    indexBadania++;
                    if (indexBadania < _pomieszczenie.badania.Count)
                    {
                        drukowaneBadanie = new PrintBadanie(_pomieszczenie.pomieszczenieInfo.TREk_1_ID, _pomieszczenie.badania[indexBadania]);
                    }
                    else if (etap < 2 && _pomieszczenie.zalacznikiZNormy.Count > 0)
                    {
                        etap = 1;
                    }
                    else if (etap < 3 && _pomieszczenie.hasZalacznikiFromZasoby && ((PE5ParametryDrukuClass)PrintInstruction.parametry).protokoly.printZalacznikiZZasobow)
                    {
                        etap = 2;
                    }
                    else
                    {
                        etap = Int32.MaxValue;
                    }
                }
                // With no test in progress the room prints in portrait unless the caller chooses
                // otherwise, which covers the annex and attachment stages.
                return drukowaneBadanie != null && drukowaneBadanie.Landscape;
            }
        }

        internal void PrintHeader()
        {
            var border = PrintInstruction.BorderTyp.Normal;
            PrintInstruction.PrintTextParameter p2tp = new PrintInstruction.PrintTextParameter();
            p2tp.font = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header2.font;
            p2tp.format.Alignment = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header2.wyrownanie;
            p2tp.format.LineAlignment = StringAlignment.Center;
            p2tp.color = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header2.fontColor;
            // The object-tree path of the room is the header text and repeats on every page.
            p2tp.text = Program.protokol.ObiectTree.GetFullStringPathTo(_pomieszczenie.pomieszczenieInfo.TREk_1_ID);
            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, p2tp, border, ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header2.backgroundColor);
            // The room description and the page number for the table of contents are printed only
            // on the room's first page.
            if (headerPrint)
            {
                var pgList = new System.Collections.Generic.List<PrintInstruction.PrintTextParameter>();
                // The same parameter object is reused for the description, which is safe because
                // the path has already been drawn.
                p2tp.font = new System.Drawing.Font(czcionkaSmall, FontStyle.Regular);
                p2tp.format.Alignment = StringAlignment.Near;
                p2tp.format.LineAlignment = StringAlignment.Center;
                p2tp.color = Color.Black;
                p2tp.text = _pomieszczenie.pomieszczenieInfo.description;
                pgList.Add(p2tp);

                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, p2tp, border);
                // The entry key is built from the room ID, e.g. room 42 gives
                // "tabelePomiarowe.42", and it gets the current page number.
                PrintSpisTresci.DrzewoSpisuTresci.FindAndSetPageNumber("tabelePomiarowe." + _pomieszczenie.pomieszczenieInfo.TREk_1_ID.ToString(), PrintInstruction.pageNumber);
                headerPrint = false;
            }
            PrintInstruction.CursorY += 10;
        }
        internal bool Print()
        {
            if (etap == 0)
            {
                end = PrintTabelaPomiarowa();
                // The annexes continue on the same page only when at least 600 units remain;
                // otherwise the page ends first.
                if (etap == 1 && PrintInstruction.CursorY < PrintInstruction.obszarZadruku.Bottom - 600)
                {
                    PrintInstruction.CursorY += 10;
                }
                else return end;
            }
            // This is also reached from the table stage in the same call when the annexes fit on
            // the page; the attachment stage never shares a call with the annexes.
            if (etap == 1)
            {
                end = PrintZalaczniki();
                return end;
            }
            if (etap == 2)
            {
                end = PrintZalacznikiZZasobow();
            }
            // A finished room keeps returning true however often Print is called again.
            if (etap > 2) return true;
            return end;
        }
        private bool PrintTabelaPomiarowa()
        {
            while (true)
            {
                // Nothing to print in this stage counts as finished.
                if (drukowaneBadanie == null) return true;
                drukowaneBadanie.PrintHeader();
                // False means the table spans more pages; the loop breaks, and the next call
                // repeats the test title through PrintHeader and goes on with the same test.
                if (drukowaneBadanie.Print(_pomieszczenie))
                {
                    drukowaneBadanie = null;
                    // After the last test, the next stage is chosen from what the room has:
                    // annexes first, then resources, otherwise done.
                    if (indexBadania + 1 >= _pomieszczenie.badania.Count)
                    {
                        // This puts the index at Count, the same value a Landscape read would
                        // reach, so later reads choose a stage instead of a test.
                        indexBadania++;
                        if (_pomieszczenie.zalacznikiZNormy.Count > 0)
                        {
                            etap = 1;
                            end = false;
                            break;
                        }
                        else
                        if (_pomieszczenie.hasZalacznikiFromZasoby && ((PE5ParametryDrukuClass)PrintInstruction.parametry).protokoly.printZalacznikiZZasobow)
                        {
                            etap = 2;
                            end = false;
                            break;
                        }
                        else
                        {
                            etap = Int32.MaxValue;
                            end = true;
                            break;
                        }
                    }
                    else
                    {
                        end = false;
                        // The next test shares the page only when page dividing is on, 100 units
                        // remain and its orientation matches the current sheet; reading Landscape
                        // here also creates that next test.
                        if ((((PE5ParametryDrukuClass)PrintInstruction.parametry).pageDivider > 0) && (PrintInstruction.CursorY < PrintInstruction.obszarZadruku.Bottom - 100) &&
                            (PrintInstruction.kartka.PageSettings.Landscape == Landscape))
                        {
                            PrintInstruction.CursorY += 10;
                        }
                        else break;
                    }
                }
                else
                {
                    end = false;
                    break;
                }
            }
            return end;
        }
        private bool PrintZalaczniki()
        {
            // True only after every annex of this room has been printed; false asks for another
            // page at the same stage.
            if (printZalacznikiZNormy.PrintAllZalaczniki(_pomieszczenie.pomieszczenieInfo.TREk_1_ID))
            {
                if (_pomieszczenie.hasZalacznikiFromZasoby && ((PE5ParametryDrukuClass)PrintInstruction.parametry).protokoly.printZalacznikiZZasobow)
                {
                    etap = 2;
                    return false;
                }
                else
                {
                    etap = Int32.MaxValue;
                    return true;
                }
                
            }
            else
            {
                return false;
            }
        }
        private bool PrintZalacznikiZZasobow()
        {
            // Passing the room ID rather than -1 makes the gallery load this room's attachments
            // instead of the protocol-wide ones.
            if (PrintGallery.PrintPage(_pomieszczenie.pomieszczenieInfo.TREk_1_ID))
            {
                etap = Int32.MaxValue;
                return true;
            }
            else return false;
        }
        #endregion
    }
}
