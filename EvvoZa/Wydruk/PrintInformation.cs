/*
 * Prints a protocol's information page, which may run over several printed pages. It shows a
 * header with logo and executor details, the protocol title and number, the principal, the test
 * object, the measurement reason block and finally the verdict text. PrintPage is meant to be
 * called once per printed page, again while it reports end as false. Progress between calls lives
 * in two static fields: divideState names the section where the next page resumes, and orzeczenie
 * holds the unprinted rest of the verdict. Before moving on, each section checks the space left
 * below PrintInstruction.CursorY; with less than 100 it records where to resume, resets the cursor
 * and returns.
 */
using BraroRa.Wydruki;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace EvvoZa.Wydruk
{
    class PrintInformation
    {

        /// <summary>
        /// These are the base fonts; bold and italic variants are built from them on each call.
        /// </summary>
        private static Font fontSmall = new Font("Calibri", 8);
        private static Font fontMiddle = new Font("Calibri", 10);
        private static Font fontBig = new Font("Calibri", 12);
        private static PrintManager printManager = new PrintManager();
        
        /// <summary>
        /// The rest of the verdict still to print. Empty or null means the verdict has either not
        /// started or been completed, and the final end flag is computed from exactly this.
        /// </summary>
        private static string orzeczenie = "";
        /// <summary>
        /// stan podziału na strony: 0 - od początku, 1 - od obiektu, 2 - od powodu pomiarów, -1 - pozostało jeszcze orzeczenie
        /// </summary>
        private static int divideState = 0;

        /// <summary>
        /// end comes back false whenever another call is needed, either because a section was
        /// pushed to the next page or because verdict text remains.
        /// </summary>
        internal static void PrintPage(out bool end)
        {
            try
            {
                Color color1 = Color.Black;
                PrintInstruction.colorBorder = color1;

                PrintInstruction.PrintTextParameter p = new PrintInstruction.PrintTextParameter();
                StringFormat format = new StringFormat();                
                List<PrintInstruction.PrintTextParameter> parameters = new List<PrintInstruction.PrintTextParameter>();

                // A non-empty remainder means this page continues the verdict, so every header
                // section is skipped.
                if (string.IsNullOrEmpty(orzeczenie))
                {
                    #region całość
                    // startState keeps the value left by the previous call, because divideState
                    // may be overwritten further down.
                    int startState = divideState;
                    bool nextPage = false;
                    // -1 means the previous page ended right after the reason block. Nothing
                    // before the verdict is printed, and the state returns to 0 for any later
                    // printout.
                    if (startState == -1)
                    {
                        divideState = 0;
                    }
                    else if (startState < -1 || startState > 2)
                    {
                        // Any state outside -1..2 ends the page without printing anything and
                        // reports that more is to come.
                        nextPage = true;
                    }
                    else
                    {
                        if (startState == 0)
                        {
                            #region numer, dane badającego
                            RectangleF logoRectangle = new RectangleF();
                            try
                            {
                                // The logo box is scaled by screen DPI over 96. At 144 DPI kDPI is
                                // 1.5, so the box is ConvertToPixelX(60)/1.5 wide and
                                // ConvertToPixelY(40)/1.5 high.
                                float kDPI = Graphics.FromHwnd(IntPtr.Zero).DpiX / 96;
                                logoRectangle = new RectangleF(PrintInstruction.obszarZadruku.X, PrintInstruction.obszarZadruku.Y, BraroRaTools.ConvertToPixelX(60) / kDPI,
                                    BraroRaTools.ConvertToPixelY(40) / kDPI);


                                if (!Program.bazaDanych.userProgramSetting.LogoIsEmpty())
                                {
                                    var image = Program.bazaDanych.userProgramSetting.LoadLogo();
                                    PrintInstruction.PrintProporionalImage(PrintInstruction.kartka.Graphics, image, logoRectangle, true, new RectangleF());
                                    // The logo bitmap is disposed right after drawing, and a full
                                    // collection that waits for pending finalizers runs before
                                    // printing continues.
                                    image?.Dispose();
                                    GC.Collect();
                                    GC.WaitForPendingFinalizers();
                                }


                            }
                            catch (Exception e)
                            {
                                Logger.LogError("Print logo: " + e.Message);
                                Logger.LogInfo(e.StackTrace);
                            }

                            // The executor text starts ConvertToPixelX(10) to the right of the
                            // reserved logo box, which takes space whether or not a logo was
                            // drawn. If building the box threw, it stays empty, and the text
                            // starts at ConvertToPixelX(10) from the page origin.
                            float dataX = logoRectangle.Right + BraroRaTools.ConvertToPixelX(10);
                            float dataWidth = PrintInstruction.obszarZadruku.Right - dataX;

                            format.Alignment = StringAlignment.Near;
                            format.LineAlignment = StringAlignment.Near;
                            // Only an empty ContractorValue switches to
                            // Registration2.GetFullInfo(). For null, ?.Length yields null, the
                            // comparison with 0 is false, and the null value itself is passed on.
                            parameters = new List<PrintInstruction.PrintTextParameter>
                        {

                            printManager.CreateParagraph($"{PrintInstruction.printLang.ReadString("Print", "Executor", "Executor")}\n",
                                new Font(fontMiddle, FontStyle.Bold), format, color1, dataWidth),
                            printManager.CreateParagraph(Program.protokol.mainInformationData.ContractorValue?.Length == 0 ?
                                Registration2.GetFullInfo() : Program.protokol.mainInformationData.ContractorValue
                                , fontMiddle, format, Color.Black, dataWidth)

                        };
                            PrintInstruction.CursorY = PrintInstruction.PrintText(

                                dataX,
                                logoRectangle.Y,
                                parameters, PrintInstruction.BorderTyp.Empty, 0, 0);

                            // The next section starts below whichever ends lower, the executor
                            // text or the logo box.
                            if (logoRectangle.Bottom > PrintInstruction.CursorY)
                            {
                                PrintInstruction.CursorY = logoRectangle.Bottom;
                            }
                            PrintInstruction.CursorY += 10;

                            PrintInstruction.CursorY += BraroRaTools.ConvertToPixelY(10);
                            #endregion

                            #region Tytuł i numer protokołu                        
                            format.Alignment = StringAlignment.Center;
                            format.LineAlignment = StringAlignment.Center;
                            p = printManager.CreateParagraph(Program.protokol.mainInformationData.TytulProtokolu, new Font(fontBig, FontStyle.Bold | FontStyle.Italic), format, color1, PrintInstruction.obszarZadruku.Width);
                            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, p, PrintInstruction.BorderTyp.Telbetor3D, -1, 0);

                            PrintInstruction.CursorY += BraroRaTools.ConvertToPixelY(10);

                            format.Alignment = StringAlignment.Center;
                            format.LineAlignment = StringAlignment.Center;
                            p = printManager.CreateParagraph(
                                string.IsNullOrEmpty(Program.protokol.mainInformationData.manualProtocolNumber) ?
                                    Program.protokol.mainInformationData.NumerProtokoluValue :
                                    Program.protokol.mainInformationData.manualProtocolNumber,
                                new Font(fontBig.Name, fontMiddle.Size + 5, FontStyle.Bold | FontStyle.Italic),
                                format, color1, PrintInstruction.obszarZadruku.Width);
                            // The value PrintTextInBox returns becomes the Y below the number box.
                            // Its distance from CursorY serves as the box height for the copy
                            // label.
                            float top_Y = PrintInstruction.PrintTextInBox(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, p, PrintInstruction.BorderTyp.Empty, -1, 0);
                            if (!string.IsNullOrEmpty(((PE5ParametryDrukuClass)PrintInstruction.parametry).CopyOryginalText))
                            {
                                float textWidth = PrintInstruction.TextSize(p.text, p.font, new SizeF(0, 0), p.format).Width;
                                // textWidth is reused as an X position, the right edge of the
                                // centred number. For area X 0, Width 800 and a number 200 wide,
                                // the label starts at 500 and gets a width of 300.
                                textWidth = PrintInstruction.obszarZadruku.X + PrintInstruction.obszarZadruku.Width / 2 + textWidth / 2;
                                p.font = new Font(fontMiddle, FontStyle.Bold);
                                p.text = "(" + ((PE5ParametryDrukuClass)PrintInstruction.parametry).CopyOryginalText + ")";
                                p.width_pix = PrintInstruction.obszarZadruku.Width - textWidth;
                                p.format.Alignment = StringAlignment.Near;
                                p.format.LineAlignment = StringAlignment.Far;
                                // The label box is 4/5 of the number box height, and
                                // LineAlignment.Far places the text at its bottom.
                                float pHeight = top_Y - PrintInstruction.CursorY;
                                pHeight -= pHeight / 5;
                                PrintInstruction.PrintTextInBox(textWidth, PrintInstruction.CursorY, p, PrintInstruction.BorderTyp.Empty, pHeight, 0);
                            }
                            PrintInstruction.CursorY = top_Y;
                            PrintInstruction.CursorY += BraroRaTools.ConvertToPixelY(10);
                            #endregion

                            #region Właściciel
                            // Alignment is reset here because the same format object was switched
                            // to centred for the title and number.
                            format.Alignment = StringAlignment.Near;
                            format.LineAlignment = StringAlignment.Near;
                            parameters = new List<PrintInstruction.PrintTextParameter>
                            {
                                printManager.CreateParagraph(PrintInstruction.printLang.ReadString("Print", "Principal", "Principal"), new Font(fontMiddle, FontStyle.Bold | FontStyle.Italic), format, color1, PrintInstruction.obszarZadruku.Width),
                                printManager.CreateParagraph(Program.protokol.mainInformationData.Wlasciciel, new Font(fontMiddle, FontStyle.Italic), format, Color.Black, PrintInstruction.obszarZadruku.Width)
                            };
                            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, parameters, PrintInstruction.BorderTyp.Telbetor3D, -1, 0);

                            // If less than 100 remains after the ConvertToPixelY(5) step, the page
                            // ends, and divideState 1 makes the next call start at the test
                            // object.
                            if (PrintInstruction.obszarZadruku.Bottom - (PrintInstruction.CursorY + BraroRaTools.ConvertToPixelY(5)) < 100)
                            {
                                divideState = 1;
                                nextPage = true;
                            }
                            else
                            {
                                PrintInstruction.CursorY += BraroRaTools.ConvertToPixelY(5);
                            }
                            #endregion
                        }

                        // Runs for states 0 and 1, while state 2 goes straight to the reason
                        // block.
                        if (!nextPage && startState <= 1)
                        {
                            #region Obiekt
                            parameters = new List<PrintInstruction.PrintTextParameter>
                            {
                                printManager.CreateParagraph(PrintInstruction.printLang.ReadString("Print", "TestObject", "TestObject"), new Font(fontMiddle, FontStyle.Bold | FontStyle.Italic), format, color1, PrintInstruction.obszarZadruku.Width),
                                printManager.CreateParagraph(Program.protokol.mainInformationData.Obiekt, new Font(fontMiddle, FontStyle.Italic), format, Color.Black, PrintInstruction.obszarZadruku.Width)
                            };
                            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, parameters, PrintInstruction.BorderTyp.Telbetor3D, -1, 0);

                            // Same 100 limit as above; divideState 2 makes the next page resume at
                            // the reason block.
                            if (PrintInstruction.obszarZadruku.Bottom - (PrintInstruction.CursorY + 10) < 100)
                            {
                                divideState = 2;
                                nextPage = true;
                            }
                            else
                            {
                                PrintInstruction.CursorY += 10;
                            }
                            #endregion
                        }

                        if (!nextPage)
                        {
                            #region powód pomiarów
                            // Two columns: with area X 0 and Width 800, the left column starts at
                            // 10 and each column is 380 wide. colWidth2 holds the right column's
                            // X, which is 410.
                            float sX = PrintInstruction.obszarZadruku.X + 10;
                            float colWidth = (PrintInstruction.obszarZadruku.Width / 2) - 20;
                            float colWidth2 = sX + colWidth + 10 + 10;
                            float contentY = PrintInstruction.CursorY + 10;

                            format.Alignment = StringAlignment.Near;
                            format.LineAlignment = StringAlignment.Near;
                            p = printManager.CreateParagraph(PrintInstruction.printLang.ReadString("Print", "MeterType", "MeterType"),
                                new Font(fontMiddle, FontStyle.Bold | FontStyle.Italic), format, color1, PrintInstruction.obszarZadruku.Width);

                            PrintInstruction.PrintTextParameter pValue = printManager.CreateParagraph(Program.protokol.mainInformationData.PrzyczynaPomiarow,
                                new Font(fontMiddle, FontStyle.Italic), format, Color.Black, PrintInstruction.obszarZadruku.Width);
                            // The larger of the two return values becomes the next row's Y, so the
                            // row clears the taller column.
                            float height_1 = PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X + 10, contentY, p, pValue, colWidth, PrintInstruction.BorderTyp.Empty, -1, false);

                            p.text = PrintInstruction.printLang.ReadString("Print", "Weather", "Weather");
                            pValue.text = Program.protokol.mainInformationData.Pogoda;
                            float height_2 = PrintInstruction.PrintLabelAndText(colWidth2, contentY, p, pValue, colWidth, PrintInstruction.BorderTyp.Empty, -1, false);

                            if (height_1 > height_2)
                                contentY = height_1;
                            else
                                contentY = height_2;
                            contentY += 15;
                            #region data
                            p.text = PrintInstruction.printLang.ReadString("Print", "MeasurementDate", "MeasurementDate");
                            pValue.text = Program.protokol.mainInformationData.DataPomiarow;
                            height_1 = PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X + 10, contentY, p, pValue, colWidth, PrintInstruction.BorderTyp.Empty, -1, false);

                            p.text = PrintInstruction.printLang.ReadString("Print", "NextMeasurementDate", "NextMeasurementDate");
                            // When any element of the object tree has its own next test date, a
                            // reference text replaces the single date.
                            if (Program.protokol.ObiectTree.AnyElementsHasIndywidualDataNextTest())
                            {
                                pValue.text = PrintInstruction.printLang.ReadString("Print", "NextMeasurementDateInList", "NextMeasurementDateInList");
                            }
                            else
                            {
                                pValue.text = Program.protokol.mainInformationData.DataKolejnychPomiarow;
                            }
                            height_2 = PrintInstruction.PrintLabelAndText(colWidth2, contentY, p, pValue, colWidth, PrintInstruction.BorderTyp.Empty, -1, false);
                            if (height_1 > height_2)
                                contentY = height_1;
                            else
                                contentY = height_2;
                            #endregion
                            #region Instalacja
                            // p is reused for the installation heading and keeps its bold italic
                            // font.
                            p.text = PrintInstruction.printLang.ReadString("controlDefinicje", "labelInstalation", "labelInstalation");
                            p.format.Alignment = StringAlignment.Near;
                            contentY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10, contentY, p, PrintInstruction.BorderTyp.Empty, 0, 0);

                            // Four equal checkbox columns span the width minus 20, giving 195 each
                            // for Width 800.
                            float colInstWidth = (PrintInstruction.obszarZadruku.Width - 20) / 4;
                            float instX = PrintInstruction.obszarZadruku.X + 10;

                            pValue.font = fontSmall;

                            pValue.text = PrintInstruction.printLang.ReadString("controlDefinicje", "labelInstalation1", "labelInstalation1");
                            PrintInstruction.PrintCheckBox(instX, contentY, pValue, Program.protokol.mainInformationData.Instalacja1, colInstWidth, PrintInstruction.BorderTyp.Empty, 0, true);
                            instX = instX + colInstWidth;

                            pValue.text = PrintInstruction.printLang.ReadString("controlDefinicje", "labelInstalation2", "labelInstalation2");
                            PrintInstruction.PrintCheckBox(instX, contentY, pValue, Program.protokol.mainInformationData.Instalacja2, colInstWidth, PrintInstruction.BorderTyp.Empty, 0, true);
                            instX = instX + colInstWidth;

                            pValue.text = PrintInstruction.printLang.ReadString("controlDefinicje", "labelInstalation3", "labelInstalation3");
                            PrintInstruction.PrintCheckBox(instX, contentY, pValue, Program.protokol.mainInformationData.Instalacja3, colInstWidth, PrintInstruction.BorderTyp.Empty, 0, true);
                            instX = instX + colInstWidth;

                            pValue.text = PrintInstruction.printLang.ReadString("controlDefinicje", "labelInstalation4", "labelInstalation4");
                            // Only the fourth checkbox's return sets contentY, so the row height
                            // is taken from that column.
                            contentY = PrintInstruction.PrintCheckBox(instX, contentY, pValue, Program.protokol.mainInformationData.Instalacja4, colInstWidth, PrintInstruction.BorderTyp.Empty, 0, true);
                            contentY += 10;
                            #endregion


                            // The border is drawn after the content because its height, from where
                            // the block began at CursorY down to contentY, is only known now.
                            PrintInstruction.PrintBorder(new RectangleF(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, contentY - PrintInstruction.CursorY), PrintInstruction.BorderTyp.Telbetor3D);
                            PrintInstruction.CursorY = contentY;
                            // After the reason block, -1 sends the verdict to the next page.
                            // Otherwise 0 marks the sections as done, so a later printout starts
                            // again from the top.
                            if (PrintInstruction.obszarZadruku.Bottom - (PrintInstruction.CursorY + 10) < 100)
                            {
                                divideState = -1;
                                nextPage = true;
                            }
                            else
                            {
                                PrintInstruction.CursorY += 10;
                                divideState = 0;
                            }
                            #endregion
                        }
                    }

                    if (nextPage)
                    {
                        // The cursor goes back to 0 before returning, and end false asks the
                        // caller for another page.
                        PrintInstruction.CursorY = 0;
                        end = false;
                        return;
                    }
                    #endregion
                }

                #region orzeczenie
                // Fewer than 100 px remaining means the verdict starts on a new page. divideState
                // is set to -1 when the verdict has not started, so the header blocks are not repeated.
                if (PrintInstruction.obszarZadruku.Bottom - (PrintInstruction.CursorY + 10) < 100)
                {
                    if (string.IsNullOrEmpty(orzeczenie))
                        divideState = -1;
                    PrintInstruction.CursorY = 0;
                    end = false;
                    return;
                }

                // The first verdict page loads the full text. Continuation pages print the page
                // header first, since every header section was skipped.
                if (string.IsNullOrEmpty(orzeczenie))
                    orzeczenie = Program.protokol.mainInformationData.Orzeczenie;
                else
                    PE5ParametryDrukuClass.PrintHeader();

                #region tabela orzecznia
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Near;

                parameters = new List<PrintInstruction.PrintTextParameter>
                    {
                        printManager.CreateParagraph("Orzeczenie:\n\n", new Font(fontMiddle, FontStyle.Bold | FontStyle.Italic), format, Color.Black, PrintInstruction.obszarZadruku.Width),
                        printManager.CreateParagraph(orzeczenie, new Font(fontMiddle, FontStyle.Italic), format, Color.Black, PrintInstruction.obszarZadruku.Width)
                    };
                // Space for the verdict runs from the cursor to 10 above the bottom, less the
                // height of the fixed title paragraph.
                float contentHeight = PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY - 10;

                SizeF titleSize = PrintInstruction.PrintTextWithFormatingCalculateSize(parameters[0]);
                float restContentHeight = contentHeight - titleSize.Height;

                int numberOfPrintedUnits;
                // Reports how many verdict characters fit in that height. Example: for a
                // 1200-character verdict of which 500 fit, characters 0-499 print now and the
                // other 700 stay in orzeczenie for the next call.
                PrintInstruction.MeasureTextCharacterCount(restContentHeight, parameters[1], PrintInstruction.BorderTyp.Telbetor3D, 0, out numberOfPrintedUnits);
                if (numberOfPrintedUnits < parameters[1].text.Length)
                {
                    parameters[1].text = orzeczenie.Substring(0, numberOfPrintedUnits);
                    orzeczenie = orzeczenie.Substring(numberOfPrintedUnits);
                }
                else
                {
                    // Everything fitted, so clearing the remainder makes end true below.
                    orzeczenie = null;
                }

                #endregion
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, parameters, PrintInstruction.BorderTyp.Telbetor3D, -1, 0);
                #endregion

            }
            catch (Exception e)
            {
                Logger.LogError("printInformation: " + e.Message);
                Logger.LogError("printInformation: " + e.StackTrace);
            }
            // end is computed here even after a caught exception. With no verdict remainder,
            // including a failure before the verdict was loaded, the printout is reported as
            // finished.
            if (string.IsNullOrEmpty(orzeczenie))
                end = true;
            else
                end = false;
        }
    }
}
