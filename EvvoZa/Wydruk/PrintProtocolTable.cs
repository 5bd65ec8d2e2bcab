/*
 * Prints a table of protocols one room (pomieszczenie) at a time over successive pages. The static
 * fields hold the current room, its index and whether the title header is already on the page, so
 * Reset must run before a new print job. Reading Landscape moves to the next room when none is
 * current, and PrintPage then prints into that room. PrintPage can place several rooms on one
 * page, depending on pageDivider.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using BraroRa.Wydruki;

namespace EvvoZa.Wydruk
{
    class PrintProtocolTable
    {
        static Font czcionkaSmall2 = new Font("Arial", 6);
        static Font czcionkaSmall = new Font("Arial", 8);
        static Font czcionkaMidle = new Font("Arial", 10);
        static Font czcionkaBig = new Font("Arial", 12);
        static Color HeaderTextColor = Color.Black;
        private static bool firstHeaderPrinted = false;
        private static PrintPomieszczenie pomieszczenie = null;
        /// <summary>
        /// Index into protokoly of the current room; -1 means no room has been taken yet.
        /// </summary>
        private static int pomieszczenieIndex = -1;

        /// <summary>
        /// Reading this property has a side effect: when no room is current it advances the index,
        /// builds the next room and resets printZalacznikiZNormy. It returns false once all rooms
        /// have been used.
        /// </summary>
        static internal bool Landscape
        {
            get
            {
                if (pomieszczenie == null)
                {
                    pomieszczenieIndex++;
                    if (pomieszczenieIndex < ((PE5ParametryDrukuClass)PrintInstruction.parametry).protokoly.Count)
                    {
                        pomieszczenie = new PrintPomieszczenie(((PE5ParametryDrukuClass)PrintInstruction.parametry).protokoly.GetPomieszczenie(pomieszczenieIndex));
                        printZalacznikiZNormy.Reset();
                    }
                }

                return (pomieszczenie != null && pomieszczenie.Landscape);
            }
        }

        static internal void Reset()
        {
            firstHeaderPrinted = false;
            pomieszczenieIndex = -1;
            pomieszczenie = null;
        }
        static internal void PrintPage(out bool end)
        {
            PE5ParametryDrukuClass.PrintHeader();
            while (true)
            {

                // The title is printed once per job, or again for each room that shares a page
                // when pageDivider is above 2.
                if (!firstHeaderPrinted)
                {
                    PrintInstruction.PrintTextParameter parametry = new PrintInstruction.PrintTextParameter();
                    parametry.font = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.font;
                    parametry.format.Alignment = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.wyrownanie;
                    parametry.format.LineAlignment = StringAlignment.Center;
                    parametry.color = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.fontColor;

                    parametry.text = Program.interfaceLang.ReadString("Print", "testValueTable", "testValueTable");

                    PrintInstruction.BorderTyp border = PrintInstruction.BorderTyp.Normal;
                    PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, parametry, border, ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.backgroundColor, 0, 0, false);
                    firstHeaderPrinted = true;
                    PrintInstruction.CursorY += 10;
                }

                // Null here means that Landscape found no room left, so the job ends.
                if (pomieszczenie == null)
                {
                    end = true;
                    return;
                }

                pomieszczenie.PrintHeader();

                // Print returns true once the room is fully printed; otherwise the room continues
                // on the next page.
                if (pomieszczenie.Print())
                {
                    pomieszczenie = null;
                    // With 3 rooms and index 0 finished, 1 >= 3 is false, so more pages follow.
                    end = (pomieszczenieIndex + 1) >= ((PE5ParametryDrukuClass)PrintInstruction.parametry).protokoly.Count;
                }
                else
                    end = false;

                int divider = ((PE5ParametryDrukuClass)PrintInstruction.parametry).pageDivider;
                // Reading Landscape here already loads the next room. That room shares this page
                // only if it fits within 100 units of the bottom and has the same orientation as
                // the page.
                if ((divider > 1) && !end && pomieszczenie == null && PrintInstruction.CursorY < PrintInstruction.obszarZadruku.Bottom - 100 && PrintInstruction.kartka.PageSettings.Landscape == Landscape)
                {
                    if (divider == 2)
                        PrintInstruction.CursorY += 10;
                    else
                        firstHeaderPrinted = false;
                    continue;
                }
                break;
            }
        }
    }
}
