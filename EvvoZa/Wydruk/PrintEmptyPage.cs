/*
 * Draws a title page onto the shared print surface held in PrintInstruction: a background picture,
 * an optional logo, the contractor line, the protocol title and number, and a bottom block with
 * the test object and measurement date. Modern lays these out from top to bottom by moving the
 * shared PrintInstruction.CursorY. It jumps the cursor to fixed positions, mid-page for the title
 * and bottom-aligned for the last block, rather than letting the content flow.
 * PrintBackgroundImage keeps the tinted background in static fields, so it is rebuilt only when
 * the header colour changes between calls. Both methods catch and log their own exceptions, so a
 * failing step leaves the page partly drawn instead of stopping the print.
 */
using BraroRa.Wydruki;
using reg;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.resource;
using System;
using System.Drawing;

namespace EvvoZa.Wydruk
{
    class PrintEmptyPage
    {
        private ImageManager imageManager = new ImageManager();

        /// <summary>
        /// _fontSmall and _fontMiddle are both 14 pt. Modern uses _fontMiddle for the contractor
        /// and number lines and _fontSmall for the bottom block, so changing one resizes only those
        /// parts.
        /// </summary>
        private static Font _fontSmall = new Font("Calibri", 14);
        private static Font _fontMiddle = new Font("Calibri", 14);
        private static Font _fontBig = new Font("Calibri", 22, FontStyle.Bold);

        private static StringFormat _format = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

        private static PrintManager printManager = new PrintManager();
        /// <summary>
        /// Colour of the separator lines and the protocol number, kept apart from the print style's
        /// header colour.
        /// </summary>
        private static Color mainColor = Color.Black;
        internal static Font czcionkaSize_6 = new Font("Arial", 6);
        internal static Font czcionkaMaxSmall = new Font("Arial", 7);
        internal static Font czcionkaSize_8 = new Font("Arial", 8);
        internal static Font czcionkaSmall = new Font("Arial", 10);
        internal static Font czcionkaMidle = new Font("Arial", 12);
        internal static Font czcionkaBig = new Font("Arial", 14);
        /// <summary>
        /// The cached tinted background and the header colour it was built for. Together they
        /// decide in PrintBackgroundImage whether the picture must be reloaded.
        /// </summary>
        private static Image backgroundImage { get; set; }
        private static Color backgroundColorLastUsed = Color.Empty;



        public static void PrintPage()
        {
        }

        public static void PrintBackgroundImage()
        {
            try
            {
                // The tint comes from the Header1 font colour of the current print style. The cast
                // needs PrintInstruction.parametry to hold a PE5ParametryDrukuClass; otherwise the
                // exception is caught and logged below and no background is drawn.
                Color backgroundColor = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.fontColor;
                // Rebuild only on first use or when the colour differs from the last build, so
                // consecutive pages with the same style reuse the cached image.
                if (backgroundImage == null || backgroundColorLastUsed != backgroundColor)
                {
                    backgroundImage = Zasoby.LoadImage("Other.titlePageMonochromatic.png");
                    // An empty or black colour keeps the monochrome resource as loaded. Any other
                    // colour is applied to a Bitmap copy, which replaces the loaded image.
                    if (!backgroundColor.IsEmpty && backgroundColor != Color.Black)
                    {
                        backgroundImage = ImageManager.ChangeImageColor(new Bitmap(backgroundImage), backgroundColor);
                    }
                    // The colour is recorded even when no tint was applied, so a black style does
                    // not reload the resource on every page.
                    backgroundColorLastUsed = backgroundColor;
                }
                Rectangle rect = new Rectangle(Convert.ToInt32(PrintInstruction.obszarZadruku.X),
                    Convert.ToInt32(PrintInstruction.obszarZadruku.Y),
                    Convert.ToInt32(PrintInstruction.obszarZadruku.Width),
                    Convert.ToInt32(PrintInstruction.obszarZadruku.Height));

                // Offset moves the box 150 right and down without changing its size, so it reaches
                // 150 past the right and bottom edges of the print area. For example, an area at
                // (50,50) of 700x1000 becomes a box at (200,200) ending at (900,1200).
                rect.Offset(150, 150);

                PrintInstruction.PrintProporionalImage(PrintInstruction.kartka.Graphics, backgroundImage, rect, true, new RectangleF());
            }
            catch (Exception e)
            {
                Logger.WriteError("PrintTitlePage.PrintBackgroundImage:" + e.Message, true);
            }
        }

        private static void Modern()
        {
            try
            {
                PrintInstruction.PrintTextParameter p = new PrintInstruction.PrintTextParameter();
                StringFormat format = new StringFormat();
                Color defaultColor = Color.Black;
                PrintInstruction.PrintTextParameter p1 = new PrintInstruction.PrintTextParameter();

                // The background is drawn first so that everything after it is drawn on top.
                PrintBackgroundImage();

                // Without a stored logo this block is skipped, and the separator line is drawn at
                // whatever CursorY the caller left.
                if (!Program.bazaDanych.userProgramSetting.LogoIsEmpty())
                {
                    var image = Program.bazaDanych.userProgramSetting.LoadLogo();

                    // The logo band is the top third of the print area, inset 50 on each side.
                    RectangleF rec = new RectangleF(PrintInstruction.obszarZadruku.X + 50, PrintInstruction.obszarZadruku.Y,
                                                PrintInstruction.obszarZadruku.Width - 100, PrintInstruction.obszarZadruku.Height / 3);
                    // The rectangle returned by this call with false supplies the proportional
                    // size. The call with true below uses the adjusted, centred rectangle.
                    RectangleF logo = PrintInstruction.PrintProporionalImage(PrintInstruction.kartka.Graphics, image, rec, false, new RectangleF());


                    logo.Width -= 50;

                    // Centres the narrowed logo inside the band. With rec.Y 0, rec.Height 300 and
                    // a logo 200 high, logo.Y becomes 50; the X centring uses the width already
                    // reduced by 50.
                    logo.Y = rec.Y + (rec.Height - logo.Height) / 2;
                    logo.X = rec.X + (rec.Width - logo.Width) / 2;
                    PrintInstruction.PrintProporionalImage(PrintInstruction.kartka.Graphics, image, logo, true, new RectangleF());
                    // The cursor continues 5 below the whole band, not below the logo, so the
                    // layout below does not depend on the logo's aspect ratio.
                    PrintInstruction.CursorY = rec.Bottom + 5;

                }

                PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X + 50, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width - 100,
                    PrintInstruction.BorderTyp.Normal, mainColor);
                PrintInstruction.CursorY += 10;
                string contractor = Program.protokol.mainInformationData.ContractorValue;
                // Contractor fallback: first the protocol value, then the registered name. Only
                // the first line is kept, and DEMO is printed if nothing remains.
                if (string.IsNullOrEmpty(contractor))
                    contractor = Registration2.getData(reg.reg.registrationKey.name);
                if (contractor.Split('\n').Length > 1)
                    contractor = contractor.Split('\n')[0];
                if (string.IsNullOrEmpty(contractor))
                    contractor = "DEMO";
                p1 = new PrintInstruction.PrintTextParameter();
                p1.color = Color.Black;
                p1.font = _fontMiddle;
                // NoWrap keeps the contractor on one centred line. p1 and this StringFormat object
                // are reused for the protocol number and, after changes, for the bottom block.
                p1.format = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Near, FormatFlags = StringFormatFlags.NoWrap };
                p1.text = contractor;

                PrintInstruction.CursorY = PrintInstruction.PrintLabel(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, p1);


                // The title always starts at the vertical middle of the print area, whatever
                // height the logo and contractor took.
                PrintInstruction.CursorY = PrintInstruction.obszarZadruku.Top + PrintInstruction.obszarZadruku.Height / 2;

                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                p = printManager.CreateParagraph(Program.protokol.mainInformationData.TytulProtokolu, _fontBig, format, defaultColor, PrintInstruction.obszarZadruku.Width);
                // The title and the number below it are stacked by adding PrintLabel's result to
                // CursorY.
                PrintInstruction.CursorY += PrintInstruction.PrintLabel(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, p);

                string protokolNumber = Program.protokol.mainInformationData.manualProtocolNumber;
                // A manually entered protocol number takes precedence over the generated one.
                if (string.IsNullOrEmpty(protokolNumber))
                    protokolNumber = Program.protokol.mainInformationData.NumerProtokoluValue;

                p1.color = mainColor;
                p1.text = protokolNumber;

                PrintInstruction.CursorY += PrintInstruction.PrintLabel(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, p1);


                p1.font = _fontSmall;
                p1.color = Color.Black;
                // Changing Alignment on the shared format switches the bottom block to left
                // alignment. It happens after the number is printed, so the number stays centred.
                p1.format.Alignment = StringAlignment.Near;

                p1.backgroundColor = Color.Transparent;

                string subject = Program.protokol.mainInformationData.Obiekt;
                // Hand-made word wrap: each space-separated word is measured against the print
                // area width, and a line break goes before any word that would overflow. The
                // counter extended tracks breaks, so the object text is cut off after about ten
                // lines.
                string[] words = subject.Split(' ');
                string paragraph = string.Empty;
                int paragraphWidth = 0;
                int maxParaWidth = (int)(PrintInstruction.obszarZadruku.Width);
                SizeF dummySize = new SizeF(maxParaWidth, 0);
                int extended = 0;
                foreach (string word in words)
                {
                    // lF extened holds the extra line breaks in the text.
                    int lf = 0;
                    foreach (char c in word.AsSpan())
                    {
                        if (c == '\n')
                            lf++;
                    }
                    if (lf > 0)
                    {
                        extended += lf;
                        if (extended > 9)
                        {
                            // more than ten lines: keep only the lines of this word that still fit.
                            string[] bits = word.Split('\n');
                            // el is how many pieces of this word still fit. With extended at 8
                            // before a word holding 3 breaks, extended becomes 11 and el = 3 - (11
                            // - 10) = 2, so two pieces joined by one break are appended and the
                            // outer loop stops.
                            int el = lf - (extended - 10);
                            foreach (string bit in bits)
                            {
                                el -= 1;
                                paragraph += bit + (el > 0 ? "\n" : "");
                                if (el == 0)
                                    break;
                            }
                            break;
                        }
                        else
                        {
                            // Words containing their own breaks are appended without measuring,
                            // and the running line width restarts at zero.
                            paragraph += " " + word;
                            paragraphWidth = 0;
                        }
                    }
                    else
                    {
                        int wordW = (int)PrintInstruction.TextSize(word, p1.font, dummySize, p1.format).Width;
                        // Example: with maxParaWidth 600, a running width of 550 and a word 60
                        // wide, 610 is not below 600, so the word moves to a new line.
                        if (paragraphWidth + wordW < maxParaWidth)
                        {
                            paragraph += (string.IsNullOrEmpty(paragraph) ? word : " " + word);
                            paragraphWidth += wordW;
                        }
                        else
                        {
                            // line break if we have too big lines and increment our extended variable.
                            paragraph += "\n" + word;
                            paragraphWidth = 0;
                            extended++;
                            // Once ten lines are reached no further words are added, so the rest
                            // of the object text is not printed.
                            if (extended > 9)
                                break;
                        }
                    }
                }
                if (!string.IsNullOrEmpty(subject))
                {
                    subject = subject.Split('\n')[0];
                }
                // The bottom block holds the object label, the wrapped object text, the date label
                // and the measurement date, each on its own line.
                p1.text = PrintInstruction.printLang.ReadString("Print", "TestObject", "TestObject") + "\n" +
                    paragraph +
                    "\n" + PrintInstruction.printLang.ReadString("Print", "MeasurementDate", "MeasurementDate") +
                    "\n" + Program.protokol.mainInformationData.DataPomiarow;

                // Measured at full print width with no height limit, so the block can be placed to
                // end exactly at the bottom edge of the print area.
                SizeF szPart3 = PrintInstruction.TextSize(p1.text, p1.font, new SizeF(PrintInstruction.obszarZadruku.Width, 0), p1.format);
                PrintInstruction.CursorY = PrintInstruction.obszarZadruku.Bottom - szPart3.Height;

                // The separator sits at the top of the bottom block and is 50 shorter than the
                // print width.
                PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width - 50,
                    PrintInstruction.BorderTyp.Normal, mainColor);

                PrintInstruction.PrintLabel(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, p1, PrintInstruction.BorderTyp.Empty, -1, Color.Transparent);
            }
            catch (Exception e)
            {
                Logger.LogError("TitlePage Modern: " + e.Message);
                Logger.LogError("TitlePage Modern: " + e.StackTrace);
            }


        }
    }
}
