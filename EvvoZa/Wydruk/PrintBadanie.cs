/*
 * Prints the measurement table for one room. The constructor builds a table template from the room
 * id and table type, and it registers the theory text for that type. PrintHeader prints the title
 * paragraph on every call, but prints the introduction only on the first call. Print delegates to
 * the template's PrintTable and, when the option is set, follows a finished table with warnings.
 * Every printing step advances the shared PrintInstruction.CursorY. Landscape reports whether the
 * table needs a landscape page.
 */
using System.Drawing;
using BraroRa.Wydruki;
using EvvoZa.Wydruk.WzorceTabel;
using EvvoZa.DastawcyDanych.Protocol;

namespace EvvoZa.Wydruk
{
    class PrintBadanie
    {
        #region ZMIENNE
        private static Font fontSmall = new Font("Arial", 8);
        private static Font fontMiddle = new Font("Arial", 10);
        private static Font fontBig = new Font("Arial", 12);
        private static Color HeaderTextColor = Color.Black;

        private PrintManager printManager = new PrintManager();
        TableAndElements _typ;
        private int TREk_1_ID;
        private WzorTabelBase WzorTabeli;
        /// <summary>
        /// Cleared after the first PrintHeader call, so the introduction appears only once per
        /// instance.
        /// </summary>
        private bool printHeader = true;
        #endregion

        #region KONSTRUKTORY
        public PrintBadanie(int idPomieszczenia, TableAndElements typ)
        {
            TREk_1_ID = idPomieszczenia;
            this._typ = typ;
            // The template chosen here supplies the introduction, the table body and TableWidth,
            // which the methods below rely on.
            WzorTabeli = WzorTabelBase.CreateWzor(idPomieszczenia, typ);
            PrintMeasurementTheory.AddTeorieDlaTabelu(_typ);
        }
        #endregion

        #region METODY
        internal void PrintHeader()
        {
            var border = PrintInstruction.BorderTyp.Normal;
            var ptp = printManager.CreateParagraph(Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(_typ),
                new Font(((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header3.font, FontStyle.Bold),
                new StringFormat() { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Near }, ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header3.fontColor,
                PrintInstruction.obszarZadruku.Width);
            // PrintText returns the Y just below the title, and the extra 10 leaves a gap before
            // the next content.
            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, ptp, border, ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header3.backgroundColor);
            PrintInstruction.CursorY += 10;
            if (printHeader)
            {
                // Resets the norm attachments printer before the introduction, so its output
                // starts fresh for this table.
                printZalacznikiZNormy.Reset();
                WzorTabeli.PrintWstep();
                printHeader = false;
            }
        }
        internal bool Print(PE5ParametryDrukuClass.Pomieszczenie pomieszczenie)
        {
            TableAndElements tmp;
            // done tells whether the whole table has been printed; tmp receives the table type
            // used to pick the warnings.
            var done = WzorTabeli.PrintTable(out tmp);
            // Warnings follow only a finished table and only when the option is on. The result
            // then comes from printing the warnings, so the caller keeps paging until they are
            // done too.
            if (done && frmPrintOptions.printWarningUnderEveryTable)
            {
                return EvvoZa.Wydruk.WzorceTabel.wszystkieUwagi.Print(pomieszczenie, tmp);
            }
            else return done;
        }

        internal bool Landscape
        {
            get
            {
                // With no template there is no table width to compare, so portrait is assumed.
                if (WzorTabeli != null)
                {
                    // Sprawdzam czy szerokosc strony przy wybranym pionowym wydruku jest wystarczajca dla tabeli
                    float width = PrintInstruction.parametry.ustawieniaStrony.PaperSize.Width;
                    width -= PrintInstruction.parametry.ustawieniaStrony.Margins.Left;
                    width -= PrintInstruction.parametry.ustawieniaStrony.Margins.Right;
                    // Landscape is needed if the page is already set to landscape or the table is
                    // wider than the usable portrait width. For example, paper width 827 minus
                    // margins 100 and 100 leaves 627, so a table width of 700 gives true.
                    return PrintInstruction.parametry.ustawieniaStrony.Landscape || width < WzorTabeli.TableWidth;
                }
                else return false;
            }
        }
        #endregion
    }
}
