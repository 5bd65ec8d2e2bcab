/*
 * Draws a report's title page onto the current print sheet in one of two layouts, chosen by the
 * title-page setting in the print parameters. PrintPage reads that setting and the header colour,
 * then calls Simple or Modern. Both build the page top to bottom: an optional logo band, a rule,
 * the contractor line, the centred title and protocol number, and a bottom block with the test
 * object and measurement date. Modern first lays the recoloured background from
 * PrintBackgroundImage under everything. The page area, sheet graphics, cursor and drawing helpers
 * come from the statically imported PrintInstruction members, so CursorY is shared state that each
 * step reads and moves.
 */
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.Enums;
using EvvoZa.resource;
using System;
using System.Drawing;
using static BraroRa.Wydruki.PrintInstruction;

namespace EvvoZa.Wydruk
{
    /// <summary>
    /// This class is responsible for printing the title page.
    /// Two types of title are available, which can be selected in the report configuration.
    /// </summary>
    internal class PrintTitlePage
    {
        /// <summary>
        /// Printing the title page from
        /// </summary>
        public static void PrintPage()
        {
            try
            {
                // mainColor is stored in a static field before dispatch because both layouts use
                // it for the rules and the protocol number. If parametry is not a
                // PE5ParametryDrukuClass, the cast throws and the catch below logs it, so nothing
                // is printed.
                mainColor = ((BraroRa.Wydruki.PE5ParametryDrukuClass)parametry).style.Header1.fontColor;

                // Enum.TryParse also accepts numeric strings. A titlePage value that matches
                // neither Simple nor Modern, or fails to parse, leaves the page blank without
                // logging anything.
                if (Enum.TryParse(((BraroRa.Wydruki.PE5ParametryDrukuClass)parametry).titlePage, out TitlePageType type))
                {
                    switch (type)
                    {
                        case TitlePageType.Simple:
                            Simple();
                            break;
                        case TitlePageType.Modern:
                            Modern();
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so a failed title page does not stop the
                // caller from printing the rest of the report.
                Logger.LogError("PrintTitlePage.PrintPage: " + ex.Message);
                Logger.LogError("PrintTitlePage.PrintPage: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Print mode for simple title page
        /// </summary>
        internal static void Simple()
        {
            try
            {
                PrintTextParameter modelElement = new PrintTextParameter();
                StringFormat layoutFormat = new StringFormat();
                Color layoutColor = Color.Black;
                PrintTextParameter printTextParameter = new PrintTextParameter();
                //Wydrukuj logo w proporcjach 1:2
                if (!Program.bazaDanych.userProgramSetting.LogoIsEmpty())
                {
                    Image logo = Program.bazaDanych.userProgramSetting.LoadLogo();
                    // The logo band spans the print width less 50 on each side and the top third
                    // of the page height.
                    RectangleF rect_logo = new RectangleF(obszarZadruku.X + 50, obszarZadruku.Y, obszarZadruku.Width - 100, obszarZadruku.Height / 3);
                    // The rectangle returned by this call is used only to size and place the
                    // drawing call below.
                    RectangleF pos_logo = PrintProporionalImage(kartka.Graphics, logo, rect_logo, false);
                    // Example: with a band of 400 x 200 and a returned size of 300 x 150, the
                    // width becomes 250. X is then offset (400 - 250) / 2 = 75 and Y is offset
                    // (200 - 150) / 2 = 25, centring the narrowed logo in the band.
                    pos_logo.Width -= 50;
                    pos_logo.Y = rect_logo.Y + ((rect_logo.Height - pos_logo.Height) / 2);
                    pos_logo.X = rect_logo.X + ((rect_logo.Width - pos_logo.Width) / 2);

                    PrintProporionalImage(kartka.Graphics, logo, pos_logo, true);

                    // The cursor moves below the whole band, not below the drawn image, so the
                    // rule sits at the same height for any logo shape. Without a logo, CursorY
                    // keeps whatever value it held on entry.
                    CursorY = rect_logo.Bottom + 5;
                }

                //Litnia
                PrintLineW(obszarZadruku.X + 50, CursorY, obszarZadruku.Width - 100, BorderTyp.Normal, mainColor);
                CursorY += 10;
                //Drukuj dane wykonawcy
                string text = Program.protokol.mainInformationData.ContractorValue;
                if (string.IsNullOrEmpty(text))
                {
                    // The contractor falls back first to the registration info and then to the
                    // literal DEMO.
                    text = Registration2.GetFullInfo();

                    if (string.IsNullOrEmpty(text))
                    {
                        text = "DEMO";
                    }
                }

                string contractorInBase = text;

                // Only the first line of a multi-line contractor value is printed, because the
                // label below uses NoWrap.
                if (text.Split('\n').Length > 1)
                {
                    text = text.Split('\n')[0];
                }
                // The full value, including any fallback, is written back into the protocol data,
                // so later readers of ContractorValue see the same text that this page used.
                Program.protokol.mainInformationData.ContractorValue = contractorInBase;

                printTextParameter = new PrintTextParameter();
                printTextParameter.color = Color.Black;
                printTextParameter.font = _fontMiddle;
                printTextParameter.format = new StringFormat()
                {
                    Alignment = StringAlignment.Center,
                    LineAlignment = StringAlignment.Near,
                    FormatFlags = StringFormatFlags.NoWrap
                };
                printTextParameter.text = text;
                CursorY = PrintLabel(obszarZadruku.X, CursorY, printTextParameter);
                // The title block always starts at the vertical middle of the print area, whatever
                // the height of the logo and contractor lines above.
                CursorY = obszarZadruku.Top + (obszarZadruku.Height / 2);
                //Drukuj opis
                layoutFormat.Alignment = StringAlignment.Center;
                layoutFormat.LineAlignment = StringAlignment.Center;
                // The title is laid out to the full print width in the bold 22-point font and
                // centred on both axes.
                modelElement = printManager.CreateParagraph(Program.protokol.mainInformationData.TytulProtokolu, _fontBig, layoutFormat, layoutColor, obszarZadruku.Width);
                CursorY += PrintLabel(obszarZadruku.X, CursorY, modelElement);

                text = Program.protokol.mainInformationData.manualProtocolNumber;
                // A manually entered protocol number takes precedence over the generated one.
                if (string.IsNullOrEmpty(text))
                {
                    text = Program.protokol.mainInformationData.NumerProtokoluValue;
                }

                printTextParameter.color = mainColor;
                printTextParameter.text = text;
                CursorY += PrintLabel(obszarZadruku.X, CursorY, printTextParameter);

                //Wydrukuj dane pomiarów
                printTextParameter.font = _fontSmall;
                printTextParameter.color = Color.Black;
                // This mutates the StringFormat created above for this parameter, switching the
                // bottom block to left alignment while keeping NoWrap.
                printTextParameter.format.Alignment = StringAlignment.Near;
                printTextParameter.backgroundColor = Color.Transparent;

                string linie = Program.protokol.mainInformationData.Obiekt;
                // The object description is split on spaces and rebuilt with manual line breaks.
                // If Obiekt is null, Split throws and the catch logs it, so the rest of the page
                // is not drawn.
                string[] lista = linie.Split(' ');
                string linieF = string.Empty;
                int dlugoscAktualnejLini = 0;
                int maksymalnaDlugoscLini = (int)obszarZadruku.Width;
                SizeF rozmiarPozadanej = new SizeF(maksymalnaDlugoscLini, 0);
                // nextPrintDate counts the line breaks added so far. The loop stops once it passes
                // 9, which caps the object description at about ten lines.
                int nextPrintDate = 0;

                foreach (string text2 in lista)
                {
                    int ilosLiniNowych = 0;
                    foreach (char znak in text2.AsSpan())
                    {
                        if (znak == '\n')
                        {
                            ilosLiniNowych++;
                        }
                    }
                    if (ilosLiniNowych > 0)
                    {
                        // For a word that contains newlines, the breaks count toward the line cap.
                        nextPrintDate += ilosLiniNowych;
                        if (nextPrintDate > 9)
                        {
                            string[] wyrazy2 = text2.Split('\n');
                            // Example: with 8 breaks so far and a word "a\nb\nc" holding 2
                            // newlines, the count becomes 10. The number of remaining segments is
                            // 2 - (10 - 10) = 2, so "a\n" and "b" are appended with no leading
                            // space, and "c" and all later words are dropped.
                            int ilosWierszyDoWydrukuPozostaly = ilosLiniNowych - (nextPrintDate - 10);
                            foreach (string wyraz2 in wyrazy2)
                            {
                                ilosWierszyDoWydrukuPozostaly--;
                                linieF += wyraz2 + (ilosWierszyDoWydrukuPozostaly > 0 ? "\n" : "");
                                if (ilosWierszyDoWydrukuPozostaly == 0)
                                {
                                    break;
                                }
                            }
                            break;
                        }
                        else
                        {
                            linieF += " " + text2;
                            // The width counter is reset after a newline-bearing word, so the
                            // width of its last segment is not counted toward the next wrap.
                            dlugoscAktualnejLini = 0;
                        }
                    }
                    else
                    {
                        // Each word is measured on its own with the small font, within the print
                        // width.
                        int dlugoscTekstu = (int)TextSize(text2, printTextParameter.font, rozmiarPozadanej, printTextParameter.format).Width;

                        // The comparison is strict, so a line that exactly reaches the width
                        // wraps. A first word that is wider than the page is preceded by a
                        // newline, because the text is still empty at that point.
                        if (dlugoscAktualnejLini + dlugoscTekstu < maksymalnaDlugoscLini)
                        {
                            linieF += string.IsNullOrEmpty(linieF) ? text2 : " " + text2;
                            dlugoscAktualnejLini += dlugoscTekstu;
                        }
                        else
                        {
                            // Example: with a width of 500 and word widths of 200, 250 and 100,
                            // the first two fit (200, then 450), and the third makes 550. It
                            // starts a new line, the counter becomes 100 and the break count
                            // becomes 1.
                            linieF += "\n" + text2;
                            dlugoscAktualnejLini = dlugoscTekstu;
                            nextPrintDate++;
                            if (nextPrintDate > 9)
                            {
                                break;
                            }
                        }
                    }
                }
                if (!string.IsNullOrEmpty(linie))
                {
                    linie = linie.Split('\n')[0];
                }

                // The localised labels fall back to their keys when a translation is missing. The
                // block stacks the object label, the wrapped description, the date label and the
                // measurement date.
                printTextParameter.text = printLang.ReadString("Print", "TestObject", "TestObject") + "\n" +
                                          linieF + "\n" +
                                          printLang.ReadString("Print", "MeasurementDate", "MeasurementDate") + "\n" +
                                          Program.protokol.mainInformationData.DataPomiarow;
                // The whole block is measured at the print width so it can be anchored to the
                // bottom edge.
                SizeF rozmiarTekstu = TextSize(printTextParameter.text, printTextParameter.font, new SizeF(obszarZadruku.Width, 0), printTextParameter.format);


                // Subtracting the measured height from the bottom places the last line flush with
                // the bottom of the print area. The rule is drawn at the top of the block.
                CursorY = obszarZadruku.Bottom - rozmiarTekstu.Height;
                PrintLineW(obszarZadruku.X, CursorY, obszarZadruku.Width - 50, BorderTyp.Normal, mainColor);
                PrintLabel(obszarZadruku.X, CursorY, printTextParameter, BorderTyp.Empty, -1, Color.Transparent);
            }
            catch (Exception e)
            {
                // As in PrintPage, a failure stops the rest of this layout and is only logged.
                Logger.LogError("TitlePage Simple: " + e.Message);
                Logger.LogError("TitlePage Simple: " + e.StackTrace);

            }
        }

        /// <summary>
        /// The small and middle fonts are both 14-point Calibri.
        /// </summary>
        private static Font _fontSmall = new Font("Calibri", 14);
        private static Font _fontMiddle = new Font("Calibri", 14);

        /// <summary>
        /// Static fonts and formats are created once for the type and reused on every title page.
        /// </summary>
        private static Font _fontBig = new Font("Calibri", 22, FontStyle.Bold);
        private static StringFormat _format = new StringFormat()
        {
            Alignment = StringAlignment.Center,
            LineAlignment = StringAlignment.Center
        };
        /// <summary>
        /// Used only to build the centred title paragraph.
        /// </summary>
        private static PrintManager printManager = new PrintManager();
        /// <summary>
        /// Holds the header colour set by PrintPage. The value stays black until PrintPage runs.
        /// </summary>
        private static Color mainColor = Color.Black;

        /// <summary>
        /// Print mode for modern title page
        /// </summary>
        private static void Modern()
        {
            //Pomocnicze dane 

            try
            {
                PrintTextParameter modelElement = new PrintTextParameter();
                StringFormat layoutFormat = new StringFormat();
                Color layoutColor = Color.Black;
                PrintTextParameter parameter = new PrintTextParameter();

                // The background is drawn first so that the logo and text drawn afterwards appear
                // on top of it.
                PrintBackgroundImage();
                //Wydrukuj logo w proporcjach 1:2
                if (!Program.bazaDanych.userProgramSetting.LogoIsEmpty())
                {
                    Image logo = Program.bazaDanych.userProgramSetting.LoadLogo();
                    // The logo band is sized and centred exactly as in Simple.
                    RectangleF rect_logo = new RectangleF(obszarZadruku.X + 50, obszarZadruku.Y, obszarZadruku.Width - 100, obszarZadruku.Height / 3);
                    RectangleF pos_logo = PrintProporionalImage(kartka.Graphics, logo, rect_logo, false);
                    pos_logo.Width -= 50;
                    pos_logo.Y = rect_logo.Y + ((rect_logo.Height - pos_logo.Height) / 2);
                    pos_logo.X = rect_logo.X + ((rect_logo.Width - pos_logo.Width) / 2);
                    PrintProporionalImage(kartka.Graphics, logo, pos_logo, true);

                    CursorY = rect_logo.Bottom + 5;
                }

                //Litnia
                PrintLineW(obszarZadruku.X + 50, CursorY, obszarZadruku.Width - 100, BorderTyp.Normal, mainColor);
                CursorY += 10;
                //Drukuj dane wykonawcy
                string text = Program.protokol.mainInformationData.ContractorValue;
                if (string.IsNullOrEmpty(text))
                {
                    // The contractor falls back to the registration data named by the registration
                    // key. If that returns null, the Split below throws and the catch logs it.
                    text = Registration2.getData(reg.reg.registrationKey.name);
                }

                // The first line is taken before the DEMO check, so a value whose first line is
                // empty, such as "\nX", prints as DEMO. Unlike Simple, this layout does not write
                // the contractor back to the protocol data.
                if (text.Split('\n').Length > 1)
                {
                    text = text.Split('\n')[0];
                }

                if (string.IsNullOrEmpty(text))
                {
                    text = "DEMO";
                }

                parameter = new PrintTextParameter();
                parameter.color = Color.Black;
                parameter.font = _fontMiddle;
                parameter.format = new StringFormat()
                {
                    Alignment = StringAlignment.Center,
                    LineAlignment = StringAlignment.Near,
                    FormatFlags = StringFormatFlags.NoWrap
                };
                parameter.text = text;
                CursorY = PrintLabel(obszarZadruku.X, CursorY, parameter);
                // As in Simple, the title block is anchored at mid-page.
                CursorY = obszarZadruku.Top + (obszarZadruku.Height / 2);
                //Drukuj opis
                layoutFormat.Alignment = StringAlignment.Center;
                layoutFormat.LineAlignment = StringAlignment.Center;
                modelElement = printManager.CreateParagraph(Program.protokol.mainInformationData.TytulProtokolu, _fontBig, layoutFormat, layoutColor, obszarZadruku.Width);
                CursorY += PrintLabel(obszarZadruku.X, CursorY, modelElement);

                // A manually entered protocol number again takes precedence over the generated
                // one.
                text = Program.protokol.mainInformationData.manualProtocolNumber;
                if (string.IsNullOrEmpty(text))
                {
                    text = Program.protokol.mainInformationData.NumerProtokoluValue;
                }

                parameter.color = mainColor;
                parameter.text = text;
                CursorY += PrintLabel(obszarZadruku.X, CursorY, parameter);

                //Wydrukuj dane pomiarów
                parameter.font = _fontSmall;
                parameter.color = Color.Black;
                parameter.format.Alignment = StringAlignment.Near;
                parameter.backgroundColor = Color.Transparent;

                // The object description is wrapped to the print width with the same ten-line cap
                // and newline handling as in Simple.
                string linie = Program.protokol.mainInformationData.Obiekt;
                string[] lista = linie.Split(' ');
                string linieF = string.Empty;
                int dlugoscAktualnejLini = 0;
                int maksymalnaDlugoscLini = (int)obszarZadruku.Width;
                SizeF rozmiarPozadanej = new SizeF(maksymalnaDlugoscLini, 0);
                int nextPrintDate = 0;

                foreach (var text2 in lista)
                {
                    int ilosLiniNowych = 0;
                    foreach (char znak in text2.AsSpan())
                    {
                        if (znak == '\n')
                        {
                            ilosLiniNowych++;
                        }
                    }
                    if (ilosLiniNowych > 0)
                    {
                        nextPrintDate += ilosLiniNowych;
                        if (nextPrintDate > 9)
                        {
                            string[] wyrazy2 = text2.Split('\n');
                            // This applies the same trimming arithmetic as in Simple: only the
                            // segments that fit within the ten-break cap are appended.
                            int ilosWierszyDoWydrukuPozostaly = ilosLiniNowych - (nextPrintDate - 10);
                            foreach (var wyraz2 in wyrazy2)
                            {
                                ilosWierszyDoWydrukuPozostaly--;
                                linieF += wyraz2 + (ilosWierszyDoWydrukuPozostaly > 0 ? "\n" : "");
                                if (ilosWierszyDoWydrukuPozostaly == 0)
                                {
                                    break;
                                }
                            }
                            break;
                        }
                        else
                        {
                            linieF += " " + text2;
                            dlugoscAktualnejLini = 0;
                        }
                    }
                    else
                    {
                        int dlugoscTekstu = (int)TextSize(text2, parameter.font, rozmiarPozadanej, parameter.format).Width;

                        // The comparison is strict, so a line that exactly reaches the width wraps
                        // to a new line.
                        if (dlugoscAktualnejLini + dlugoscTekstu < maksymalnaDlugoscLini)
                        {
                            linieF += string.IsNullOrEmpty(linieF) ? text2 : " " + text2;
                            dlugoscAktualnejLini += dlugoscTekstu;
                        }
                        else
                        {
                            linieF += "\n" + text2;
                            dlugoscAktualnejLini = dlugoscTekstu;
                            nextPrintDate++;
                            if (nextPrintDate > 9)
                            {
                                break;
                            }
                        }
                    }

                }

                if (!string.IsNullOrEmpty(linie))
                {
                    linie = linie.Split('\n')[0];
                }


                parameter.text = printLang.ReadString("Print", "TestObject", "TestObject") + "\n" +
                                          linieF + "\n" +
                                          printLang.ReadString("Print", "MeasurementDate", "MeasurementDate") + "\n" +
                                          Program.protokol.mainInformationData.DataPomiarow;
                SizeF rozmiarTekstu = TextSize(parameter.text, parameter.font, new SizeF(obszarZadruku.Width, 0), parameter.format);


                // The bottom block is anchored to the bottom edge, with a rule along its top.
                CursorY = obszarZadruku.Bottom - rozmiarTekstu.Height;
                PrintLineW(obszarZadruku.X, CursorY, obszarZadruku.Width - 50, BorderTyp.Normal, mainColor);
                PrintLabel(obszarZadruku.X, CursorY, parameter, BorderTyp.Empty, -1, Color.Transparent);
            }
            catch (Exception e)
            {
                Logger.LogError("TitlePage Modern: " + e.Message);
                Logger.LogError("TitlePage Modern: " + e.StackTrace);

            }
        }


        #region czcionki


        /// <summary>
        /// Arial fonts from 6 to 14 points, exposed to other classes in the assembly.
        /// </summary>
        internal static Font czcionkaSize_6 = new Font("Arial", 6);
        internal static Font czcionkaMaxSmall = new Font("Arial", 7);
        internal static Font czcionkaSize_8 = new Font("Arial", 8);
        internal static Font czcionkaSmall = new Font("Arial", 10);
        internal static Font czcionkaMidle = new Font("Arial", 12);
        internal static Font czcionkaBig = new Font("Arial", 14f);
        private ImageManager imageManager = new ImageManager();

        #endregion

        /// <summary>
        /// Caches the background image, recoloured for the colour in backgroundColorLastUsed,
        /// across title pages.
        /// </summary>
        private static Image backgroundImage { get; set; }
        /// <summary>
        /// Color.Empty on start guarantees that the first call loads the image even if the header
        /// colour is empty.
        /// </summary>
        private static Color backgroundColorLastUsed = Color.Empty;

        /// <summary>
        ///  Print monochromatic background image for title page
        /// </summary>
        public static void PrintBackgroundImage()
        {
            try
            {
                Color color = ((BraroRa.Wydruki.PE5ParametryDrukuClass)parametry).style.Header1.fontColor;
                // The resource is reloaded and recoloured only when nothing is cached or the
                // header colour has changed since the last call.
                if (backgroundImage == null || backgroundColorLastUsed != color)
                {
                    backgroundImage = Zasoby.LoadImage("Other.titlePageMonochromatic.png");

                    // Empty and black colours keep the resource image as loaded. Any other colour
                    // produces a recoloured copy from a new Bitmap.
                    if (!color.IsEmpty && color != Color.Black)
                    {
                        backgroundImage = ImageManager.ChangeImageColor(new Bitmap(backgroundImage), color);
                    }

                    backgroundColorLastUsed = color;
                }

                // The float print area is rounded to whole pixels, because this overload of the
                // drawing call takes a Rectangle.
                Rectangle rectangle = new Rectangle(Convert.ToInt32(obszarZadruku.X), Convert.ToInt32(obszarZadruku.Y), Convert.ToInt32(obszarZadruku.Width), Convert.ToInt32(obszarZadruku.Height));
                // Offset moves the rectangle 150 right and 150 down without resizing it, so the
                // area extends 150 past the right and bottom edges of the print area.
                rectangle.Offset(150, 150);
                PrintProporionalImage(kartka.Graphics, backgroundImage, rectangle, true);
            }
            catch (Exception ex)
            {
                // Unlike the other methods, errors here go through WriteError and only the message
                // is logged. Modern still goes on to draw the rest of the page.
                Logger.WriteError("PrintTitlePage.PrintBackgroundImage:" + ex.Message, true);
            }

        }
    }
}
