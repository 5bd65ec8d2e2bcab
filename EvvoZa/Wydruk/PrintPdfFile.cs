/*
 * Renders a PDF file into the remaining print area, one page per call, so the caller repeats the
 * call until it returns true. The page count is read when pageCount is -1, and the page index is
 * kept in the static _lastPage. When the last page has printed, pageCount returns to -1 so the
 * next file is counted again. An optional description is printed at the bottom of each page. If an
 * unexpected exception occurs, the file is deleted and false is returned.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EvvoZa.Helpers;
using EvvoZa.Wydruk.Interface;
using BraroRa.Wydruki;

namespace EvvoZa.Wydruk
{
    public class PrintPdfFile : IPrintPDF
    {
        #region zmienne
        /// <summary>
        /// -1 means no document is open. Otherwise it holds the page count of the file being
        /// printed.
        /// </summary>
        private int pageCount = -1;
        /// <summary>
        /// Static, so the page position is shared by all instances.
        /// </summary>
        private static int _lastPage = 0;
        public int ElementToPrintCount { get; set; } = 0;
        #endregion
        #region Metody
        public bool PrintPDF(bool end, string pathToPdf)
        {
            return PrintPDF(end, pathToPdf, null);
        }
        public bool PrintPDF(bool end, string pathToPdf, string description = null)
        {
            try
            {
                // uzupelnij brakujacy obszar kartki
                float top_y = PrintInstruction.CursorY;
                // The rectangle covers everything from the cursor down to the bottom of the print
                // area.
                Rectangle rect = new Rectangle(Convert.ToInt32(PrintInstruction.obszarZadruku.X), Convert.ToInt32(top_y),
                                                Convert.ToInt32(PrintInstruction.obszarZadruku.Width),
                                                Convert.ToInt32(PrintInstruction.obszarZadruku.Bottom - top_y));

                if (!string.IsNullOrEmpty(description))
                {
                    PrintInstruction.PrintTextParameter ptp = new PrintInstruction.PrintTextParameter();
                    ptp.width_pix = rect.Width;
                    ptp.format.Alignment = StringAlignment.Center;
                    ptp.format.LineAlignment = StringAlignment.Center;
                    ptp.text = description;
                    var height = PrintInstruction.PrintTextHeight(rect.X, ptp, PrintInstruction.BorderTyp.Empty);
                    // The page image area shrinks by the caption height. The caption sits at the
                    // bottom, and the cursor moves below it.
                    rect.Height = (int)(rect.Height - height);
                    PrintInstruction.CursorY = PrintInstruction.PrintText(rect.X, rect.Bottom, ptp, PrintInstruction.BorderTyp.Empty);
                }

                if (pageCount == -1)
                {
                    // Ustawiam folder roboczy na folder aplikacji, bo jak drukuje przez wtyczke do TelbetorPUMA jest wybrany inny folder i cos szwankuje.
                    Directory.SetCurrentDirectory(Path.GetDirectoryName(Application.ExecutablePath));

                    try
                    {
                        // A file whose page count cannot be read is logged and treated as
                        // finished.
                        pageCount = PdfiumWrapper.PdfRenderer.GetPageCount(pathToPdf);
                        _lastPage = 0;
                    }
                    catch (Exception e)
                    {
                        Logger.WriteError(e);
                        Logger.LogInfo(Path.GetDirectoryName(Application.ExecutablePath));
                        pageCount = -1;
                        end = true;
                    }
                }

                if (pageCount > -1)
                {
                    // Renders the zero-based page _lastPage, then advances the index for the next
                    // call.
                    Bitmap image = PdfiumWrapper.PdfRenderer.RenderPage(pathToPdf, _lastPage, 150);
                    _lastPage++;

                    if (image != null)
                    {
                        RectangleF wynik = PrintInstruction.PrintProporionalImage(PrintInstruction.kartka.Graphics, image, rect, true);
                        image.Dispose();
                        image = null;
                        // The cursor only moves down, so it stays below the caption if the image
                        // ends higher.
                        if (wynik.Bottom > PrintInstruction.CursorY)
                            PrintInstruction.CursorY = wynik.Bottom;
                    }

                    // For example, with pageCount 3, calls render pages 0, 1 and 2. After the
                    // third call _lastPage is 3, so end becomes true.
                    end = _lastPage >= pageCount;
                }
                else
                    end = true;

                if (end)
                {
                    // Resetting here makes the next call read the page count of a new file.
                    pageCount = -1;

                    // Clean massive memory structures used by PdfRenderer
                    GC.Collect();
                }

                return end;
            }
            catch (Exception)
            {
                // Clean massive memory structures used by PdfRenderer
                pageCount = -1;
                GC.Collect();
                // pageCount is reset so the next call reopens the file. _lastPage is reset only
                // when a page count is read again.
                if (File.Exists(pathToPdf))
                    File.Delete(pathToPdf);

                return false;
            }
        }
        #endregion
    }
}
