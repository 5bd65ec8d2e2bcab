/*
 * Prints a protocol made of named elements listed in parametry.elementydoDruku, one page per call,
 * with currentElementIndex marking the element now being printed. OnBeginPrint resets the static
 * printers before the run. Before each page, PrintCurrentElementPageSize picks the orientation and
 * may move the index past global information. PrintCurrentElement then builds the footer, sends
 * the page to the static printer that matches the element name, and advances the index when that
 * printer reports it is done. previusIndexElement carries the index from one page to the next, so
 * an element's first page can be told from its continuation pages. Dispose clears the data the
 * static printers still hold.
 */
using BraroRa.Controls;
using EvvoZa;
using EvvoZa.Wydruk;
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace BraroRa.Wydruki
{
    /// <summary>
    /// Print document for the full protocol. Each printed page handles the element at
    /// currentElementIndex, which advances only when that element reports it has finished.
    /// </summary>
    class protokolPE5PrintDocument : BraroRaPrintDocument
    {

        /// <summary>
        /// The methods below cast the parameters to PE5ParametryDrukuClass, so a plain
        /// ParametryDrukuClass passed here fails with an InvalidCastException on the first page.
        /// </summary>
        internal protokolPE5PrintDocument(ParametryDrukuClass _parametry) : base(_parametry) { }
        /// <summary>
        /// The static printers keep state between print runs, so each one is reset before the first
        /// page. An exception here is logged and printing continues.
        /// </summary>
        protected override void OnBeginPrint(PrintEventArgs e)
        {
            try
            {
                base.OnBeginPrint(e);

                // All resets run in order inside one try, so an exception in one of them skips
                // every reset after it, and only its message is logged.
                EvvoZa.Wydruk.PrintProtocolTable.Reset();

                printZalacznikiZNormy.Reset();

                // This runs at the start of the run, before the HasAnyTeoriaToPrint checks that
                // PrintCurrentElement and its index advance make on later pages.
                PrintMeasurementTheory.PrepareTeoriaPomiarowa();
                PrintInformationExtend.ResetPrintInformationExtend();
                EvvoZa.Wydruk.WzorceTabel.wszystkieUwagi.Reset();
                EvvoZa.Wydruk.WzorceTabel.PrintStatistic.Reset();
                EvvoZa.Wydruk.WzorceTabel.PrintNextTestData.Reset();
                PrintSpisTresci.Reset();
                
                // This is a static reset on the parameters type and is independent of the instance
                // passed to the constructor.
                PE5ParametryDrukuClass.Reset();

            }
            catch(Exception ex)
            {
                Logger.LogInfo("protoolPE5PrintDocument.Beign print: " + ex.Message);
            }

        }


        /// <summary>
        /// Builds the footer and prints one page of the current element. The footer uses the manual
        /// protocol number when one is set, otherwise the generated one.
        /// </summary>
        protected override void PrintCurrentElement(PrintPageEventArgs e)
        {
            // Handles pending window messages between pages, so the form stays responsive during a
            // long print or preview.
            Application.DoEvents();
            // When the element list is empty nothing is drawn, and the index and
            // previusIndexElement stay unchanged.
            if (parametry.elementydoDruku.Count > 0)
            {
                // The footer starts empty, so on the title page the copy text ends up alone,
                // followed by its spacing.
                string footer = "";
                // The title page footer holds only the copy/original text, with no protocol number
                // or page number.
                if (parametry.elementydoDruku[parametry.currentElementIndex] == "TitlePage")
                {
                    // A null or empty copy text leaves the title page footer as an empty string.
                    if (!string.IsNullOrEmpty(((PE5ParametryDrukuClass)parametry).CopyOryginalText))
                    {
                        footer = "(" + ((PE5ParametryDrukuClass)parametry).CopyOryginalText + ")        " + footer;
                    }
                }
                else
                {
                    // The protocol number comes first. For example, an empty manualProtocolNumber
                    // gives NumerProtokoluValue, and any non-empty manual value replaces it
                    // completely.
                    footer += string.IsNullOrEmpty(Program.protokol.mainInformationData.manualProtocolNumber) ? Program.protokol.mainInformationData.NumerProtokoluValue : Program.protokol.mainInformationData.manualProtocolNumber;
                    // The preview shows only the current page number. A real print shows
                    // "page/total", where the title page is left out of the total.
                    if (isPreview)
                    {
                        footer += string.Format("       {0}", PageCountExceptTitlePage);
                    }
                    else
                    {
                        // For example, with lastPage 10, a title page, and
                        // PageCountExceptTitlePage 3, the footer ends with "3/9". Without a title
                        // page it would end with "3/10".
                        footer += string.Format("       {0}/{1}"
                            , PageCountExceptTitlePage
                            , lastPage + (parametry.HasTitlePage ? -1 : 0)
                            );
                    }

                    // The copy text goes in parentheses before the protocol number, with eight
                    // spaces between them.
                    if (!string.IsNullOrEmpty(((PE5ParametryDrukuClass)parametry).CopyOryginalText))
                    {
                        footer = "(" + ((PE5ParametryDrukuClass)parametry).CopyOryginalText + ")        " + footer;
                    }
                }

                // Starts false, so an element whose printer throws before setting it is printed
                // again on the next page instead of being passed over.
                bool canNext = false;
                try
                {
                    bool skipped;
                    // Loops only when an element is skipped, so a skipped element never leaves an
                    // empty page.
                    do
                    {
                        // Cleared on every pass, so only the teoriaPomiarowa branch can repeat the
                        // loop.
                        skipped = false;
                        // The names are compared as exact, case-sensitive strings, so an unmatched
                        // spelling falls through to the default case.
                        switch (parametry.elementydoDruku[parametry.currentElementIndex])
                        {
                            case "legendaPomiarowa":
                                // Content elements draw the page through PrintFoot with the footer
                                // and the style's LeadingColor. Only TitlePage and emptyPage use
                                // PrintPaper.
                                PrintInstruction.PrintFoot(isPreview, footer, ((PE5ParametryDrukuClass)parametry).style.LeadingColor);
                                // Records the element's page in the contents tree only on its
                                // first page. previusIndexElement still holds the index of the
                                // previous call.
                                if (previusIndexElement != PrintInstruction.parametry.currentElementIndex)
                                {
                                    PrintSpisTresci.DrzewoSpisuTresci.FindAndSetPageNumber("legendaPomiarowa", PageCountExceptTitlePage);
                                }
                                // The legend printer sets canNext to false while its content
                                // continues on the next page. This keeps the index on this
                                // element.
                                PrintMeasurementTheory.PrintLegenda(out canNext);
                                break;
                            case "wszystkieUwagi":
                                PrintInstruction.PrintFoot(isPreview, footer, ((PE5ParametryDrukuClass)parametry).style.LeadingColor);
                                if (previusIndexElement != PrintInstruction.parametry.currentElementIndex)
                                {
                                    PrintSpisTresci.DrzewoSpisuTresci.FindAndSetPageNumber("wszystkieUwagi", PageCountExceptTitlePage);
                                }
                                // The static printers of this group were reset in OnBeginPrint and
                                // are cleared in Dispose.
                                EvvoZa.Wydruk.WzorceTabel.wszystkieUwagi.Print(out canNext);
                                break;
                            case "statystyki":
                                PrintInstruction.PrintFoot(isPreview, footer, ((PE5ParametryDrukuClass)parametry).style.LeadingColor);
                                if (previusIndexElement != PrintInstruction.parametry.currentElementIndex)
                                {
                                    PrintSpisTresci.DrzewoSpisuTresci.FindAndSetPageNumber("statystyki", PageCountExceptTitlePage);
                                }
                                EvvoZa.Wydruk.WzorceTabel.PrintStatistic.Print(out canNext);
                                break;
                            case "listSpecificDateNextTest":
                                PrintInstruction.PrintFoot(isPreview, footer, ((PE5ParametryDrukuClass)parametry).style.LeadingColor);
                                if (previusIndexElement != PrintInstruction.parametry.currentElementIndex)
                                {
                                    PrintSpisTresci.DrzewoSpisuTresci.FindAndSetPageNumber("listSpecificDateNextTest", PageCountExceptTitlePage);
                                }
                                EvvoZa.Wydruk.WzorceTabel.PrintNextTestData.Print(out canNext);

                                break;
                            case "TitlePage":
                                PrintInstruction.PrintPaper(isPreview, footer, ((PE5ParametryDrukuClass)parametry).style.LeadingColor);
                                // The title page and the empty page always take exactly one page,
                                // because canNext is set to true without asking the printer.
                                PrintTitlePage.PrintPage();
                                canNext = true;
                                break;
                            case "emptyPage":
                                PrintInstruction.PrintPaper(isPreview, footer, ((PE5ParametryDrukuClass)parametry).style.LeadingColor);
                                PrintEmptyPage.PrintPage();
                                canNext = true;
                                break;
                            case "Information":
                                // Information and the table of contents record no page number in
                                // the contents tree, unlike the other content elements.
                                PrintInstruction.PrintFoot(isPreview, footer, ((PE5ParametryDrukuClass)parametry).style.LeadingColor);
                                PrintInformation.PrintPage(out canNext);
                                break;
                            case "spisTresci":
                                PrintInstruction.PrintFoot(isPreview, footer, ((PE5ParametryDrukuClass)parametry).style.LeadingColor);
                                PrintSpisTresci.PrintPage(out canNext);
                                break;

                            case "informacjeDodatkowe":
                                PrintInstruction.PrintFoot(isPreview, footer, ((PE5ParametryDrukuClass)parametry).style.LeadingColor);
                                if (previusIndexElement != PrintInstruction.parametry.currentElementIndex)
                                {
                                    PrintSpisTresci.DrzewoSpisuTresci.FindAndSetPageNumber("informacjeDodatkowe", PageCountExceptTitlePage);
                                }
                                PrintInformationExtend.PrintPage(out canNext);
                                break;
                            case "globalneInformacje":
                                PrintInstruction.PrintFoot(isPreview, footer, ((PE5ParametryDrukuClass)parametry).style.LeadingColor);
                                if (previusIndexElement != PrintInstruction.parametry.currentElementIndex)
                                {
                                    PrintSpisTresci.DrzewoSpisuTresci.FindAndSetPageNumber("globalneInformacje", PageCountExceptTitlePage);
                                }
                                printGlobaInformation.PrintPage(out canNext);
                                break;
                            case "tabelePomiarowe":
                                PrintInstruction.PrintFoot(isPreview, footer, ((PE5ParametryDrukuClass)parametry).style.LeadingColor);
                                if (previusIndexElement != PrintInstruction.parametry.currentElementIndex)
                                {
                                    PrintSpisTresci.DrzewoSpisuTresci.FindAndSetPageNumber("tabelePomiarowe", PageCountExceptTitlePage);
                                }
                                PrintProtocolTable.PrintPage(out canNext);
                                break;
                            case "harmonogramy":
                                PrintInstruction.PrintFoot(isPreview, footer, ((PE5ParametryDrukuClass)parametry).style.LeadingColor);
                                if (previusIndexElement != PrintInstruction.parametry.currentElementIndex)
                                {
                                    PrintSpisTresci.DrzewoSpisuTresci.FindAndSetPageNumber("harmonogramy", PageCountExceptTitlePage);
                                }
                                // The schedule list is assigned again before every page of this
                                // element, so the printer always reads the list held by the
                                // current parameters.
                                PrintSchedules.tabela = ((PE5ParametryDrukuClass)PrintInstruction.parametry).harmonogramy.listaHarmonogramow;
                                PrintSchedules.PrintPage(out canNext);
                                break;
                            case "aktyPrawne":
                                PrintInstruction.PrintFoot(isPreview, footer, ((PE5ParametryDrukuClass)parametry).style.LeadingColor);
                                if (previusIndexElement != PrintInstruction.parametry.currentElementIndex)
                                {
                                    PrintSpisTresci.DrzewoSpisuTresci.FindAndSetPageNumber("aktyPrawne", PageCountExceptTitlePage);
                                }
                                PrintAktyPrawne.PrintPage(out canNext);
                                break;
                            case "zalacznikiOgolne":
                                PrintInstruction.PrintFoot(isPreview, footer, ((PE5ParametryDrukuClass)parametry).style.LeadingColor);
                                if (previusIndexElement != PrintInstruction.parametry.currentElementIndex)
                                {
                                    PrintSpisTresci.DrzewoSpisuTresci.FindAndSetPageNumber("zalacznikiOgolne", PageCountExceptTitlePage);
                                    // The gallery is reset only on the first page of the
                                    // attachments, so attachments that run over several pages
                                    // carry on where they left off.
                                    EvvoZa.Wydruk.PrintGallery.Reset();
                                }
                                // Each following page continues from the gallery state left by the
                                // previous page, until the printer sets canNext.
                                EvvoZa.Wydruk.PrintGallery.PrintPageForMainAttachment(out canNext);
                          
                                break;
                            case "teoriaPomiarowa":
                                // If this check is true, the theory is printed here. If it is
                                // false, the element is skipped without using a page.
                                if (PrintMeasurementTheory.HasAnyTeoriaToPrint())
                                {
                                    PrintInstruction.PrintFoot(isPreview, footer, ((PE5ParametryDrukuClass)parametry).style.LeadingColor);
                                    if (previusIndexElement != PrintInstruction.parametry.currentElementIndex)
                                    {
                                        PrintSpisTresci.DrzewoSpisuTresci.FindAndSetPageNumber("teoriaPomiarowa", PageCountExceptTitlePage);
                                    }
                                    PrintMeasurementTheory.PrintPageMeasurementTheory(out canNext);
                                }
                                else
                                {
                                    // There is no theory to print, so this moves straight to the
                                    // next element within the same page.
                                    PrintInstruction.parametry.currentElementIndex++;
                                    // When theory was the last element, the loop ends with the
                                    // index equal to the element count and canNext still false, so
                                    // no further advance happens below.
                                    skipped = true;
                                }
                                break;
                            // Unknown element names take one page (with no drawing here) and are
                            // then passed over.
                            default:
                                // The footer is not drawn for unknown names either.
                                canNext = true;
                                break;
                        }
                    } while (skipped && parametry.currentElementIndex < parametry.elementydoDruku.Count);
                }
                catch (Exception ex)
                {
                    // Both the message and the stack trace are logged. Printing goes on, and the
                    // index moves only if canNext was set before the failure.
                    Logger.LogError("PrintCurrentElement: " + ex.Message);
                    Logger.LogError("PrintCurrentElement: " + ex.StackTrace);
                }
                // Saved before the index advances, so the next call can tell whether it is still
                // on the same element.
                previusIndexElement = PrintInstruction.parametry.currentElementIndex;
                // The index only moves forward when the printer reports it is done. Otherwise the
                // same element is called again on the next page, and previusIndexElement then
                // equals the index.
                if (canNext)
                {
                    PrintInstruction.parametry.currentElementIndex++;
                    // Measurement theory with nothing to print is passed over before its page
                    // starts, so as the last part it leaves no empty page.
                    if (parametry.HasMoreElements() && parametry.elementydoDruku[parametry.currentElementIndex] == "teoriaPomiarowa" && !PrintMeasurementTheory.HasAnyTeoriaToPrint())
                        PrintInstruction.parametry.currentElementIndex++;
                }
            }
        }

        /// <summary>
        /// Sets the orientation for the coming page. Measurement tables follow the table printer
        /// and attachments follow the page settings; everything else is portrait.
        /// </summary>
        protected override void PrintCurrentElementPageSize(QueryPageSettingsEventArgs e)
        {
            try
            {
                // Guards against an index of -1, and against an index past the end once every
                // element has been printed.
                if (parametry.currentElementIndex > -1 && parametry.currentElementIndex < parametry.elementydoDruku.Count)
                {
                    // When global attachments are not printed from the definition, the element is
                    // skipped here by moving the index on.
                    if (parametry.elementydoDruku[parametry.currentElementIndex] == "globalneInformacje" && !((PE5ParametryDrukuClass)PrintInstruction.parametry).globalneRzeczy.printZalacznikiFromDefinition)
                    {
                        // The skip happens during the page-settings query, so PrintCurrentElement
                        // for this page already sees the element after global information and
                        // never prints that one.
                        PrintInstruction.parametry.currentElementIndex++;
                    }
                    if (parametry.elementydoDruku[parametry.currentElementIndex] == "tabelePomiarowe")
                    {
                        // This uses the orientation the table printer currently reports for its
                        // next table page.
                        e.PageSettings.Landscape = PrintProtocolTable.Landscape;
                    }
                    else if (parametry.elementydoDruku[parametry.currentElementIndex] == "zalacznikiOgolne")
                    {
                        // Attachments follow the user's page settings instead of a fixed
                        // orientation.
                        e.PageSettings.Landscape = PrintInstruction.parametry.ustawieniaStrony.Landscape;
                    }
                    else
                    {
                        e.PageSettings.Landscape = false;
                        // Only portrait pages pass through the base implementation. The two
                        // landscape cases return without calling it.
                        base.PrintCurrentElementPageSize(e);
                    }
                }
            }
            catch(Exception ex)
            {
                // A failure here is logged and leaves the page settings as they were, and the page
                // still prints.
                Logger.LogError("PrintCurrentElementPageSize: " + ex.Message);
                Logger.LogError("PrintCurrentElementPageSize: " + ex.StackTrace);

            }
        
        }

        /// <summary>
        /// Clears static printer data held between runs, then forces a collection to release it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Unlike the Reset calls in OnBeginPrint, these Clear calls release the data the
                // printers hold once the document is finished.
                EvvoZa.Wydruk.WzorceTabel.wszystkieUwagi.Clear();
                EvvoZa.Wydruk.WzorceTabel.PrintStatistic.Clear();
                EvvoZa.Wydruk.WzorceTabel.PrintNextTestData.Clear();
                EvvoZa.Wydruk.PrintSpisTresci.Clear();
                base.Dispose(disposing);

                // The collection is forced only after base.Dispose, so the cleared data and the
                // document's own resources can both be reclaimed.
                GC.Collect();
            }
            catch(Exception ex)
            {
                // Any failure in the clearing or in base.Dispose is logged and not rethrown, so
                // the steps after the failing one are skipped.
                Logger.LogError("protocolPE5PrinDocument.Dispose.exception: " + ex.Message);
            }
        }
    }
}
