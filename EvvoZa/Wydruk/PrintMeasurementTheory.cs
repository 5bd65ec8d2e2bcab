/*
 * Prints two end-of-report sections page by page: the measurement-theory PDF sheets and a legend
 * explaining table columns. AddTeorieDlaTabelu is called per printed table and fills both static
 * queues. PrepareTeoriaPomiarowa must clear them before each report. The page loop then calls
 * PrintPageMeasurementTheory or PrintLegenda once per page until the out flag reports the section
 * finished. State that carries across pages (queue positions, current PDF page, current column)
 * lives in static fields, so a call can stop when the page is full and the next call resumes where
 * it left off.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

using static BraroRa.Wydruki.PrintInstruction;
using System.Windows.Forms;

using BraroRa.Wydruki;
using static BraroRa.Wydruki.PE5ParametryDrukuClass;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.Helpers;

namespace EvvoZa.Wydruk
{
    /// <summary>
    /// Static-only printer; all progress between pages is held in the fields below.
    /// </summary>
    public class PrintMeasurementTheory

    {
      
        /// <summary>
        /// Theory sheets queued for printing, in the order they were added, without duplicates.
        /// </summary>
        static List<TableAndElements> listaTabelTeoria = new List<TableAndElements>();
        /// <summary>
        /// Position in listaTabelTeoria of the sheet now being printed; it advances once that
        /// sheet's last page is out.
        /// </summary>
        static int currentListaTeoriiIndex = 0;
        /// <summary>
        /// Zero-based number of the next PDF page to render from the current sheet.
        /// </summary>
        static int lastPage = 0;
        /// <summary>
        /// -1 means the current sheet's PDF has not been extracted and counted yet; any other value
        /// is its page count.
        /// </summary>
        static int pageCount = -1;
        /// <summary>
        /// Extracted PDF of the current sheet; it is deleted once the sheet is finished.
        /// </summary>
        static string pathToPdf = null;

        /// <summary>
        /// Every table passed to AddTeorieDlaTabelu, even when its theory print is switched off, so
        /// each printed table gets a legend.
        /// </summary>
        static List<TableAndElements> listaTabelLegenda = new List<TableAndElements>();
        static int currentLegendaIndex = 0;
        /// <summary>
        /// Null means the next legend table starts fresh with its title; non-null means a page
        /// break fell inside this table's column list.
        /// </summary>
        static List<ColumnSetup> kolumny = null;
        /// <summary>
        /// Index of the first column to print on the next page when a table's legend is split.
        /// </summary>
        static int kolumnyIndex = 0;
        static Font fTitle = new Font("Arial", 12, FontStyle.Bold);
        static Font fColumn = new Font("Arial", 10, FontStyle.Regular);
        /// <summary>
        /// Set once the main legend heading is printed, so later pages of the legend do not repeat
        /// it.
        /// </summary>
        static bool mainHeaderLegendPrint = false;


        /// <summary>
        /// Registers a printed table: always for the legend, and for theory only when its print
        /// setting allows and a theory resource exists.
        /// </summary>
        internal static void AddTeorieDlaTabelu(TableAndElements tabela)
        {
            //legenda
           
            if (!listaTabelLegenda.Contains(tabela))
            {
                // Contains keeps the legend list free of duplicates when the same table is printed
                // more than once.
                listaTabelLegenda.Add(tabela);
            }
           
            // The setting is looked up with the table's own key, before the remapping below, so
            // each table variant has its own switch.
            if (Program.protokol.ustawienia.GetValue(Program.bazaDanych.teoriaPomiarowa.GetPrintKeyDictionary(tabela), true) == false) return;

            // do tego samego arkusza danych tylko innych pomiarów        
            if(tabela == TableAndElements.TableR02 || tabela == TableAndElements.TableR03)
            {
                // R02 and R03 fold into R01, so printing any mix of them queues the R01 sheet
                // once.
                tabela = TableAndElements.TableR01;
            }
            if(tabela == TableAndElements.TableR08 || tabela == TableAndElements.TableR18 || tabela == TableAndElements.TableR29)
            {
                // R08, R18 and R29 fold into R07 in the same way.
                tabela = TableAndElements.TableR07;
            }
            if(tabela == TableAndElements.TableR21)
            {
                // R21 folds into R20.
                tabela = TableAndElements.TableR20;
            }
            if (!listaTabelTeoria.Contains(tabela))
            {
                // Table 2016 uses its own theory if present; otherwise the R01, R07 and R05 sheets
                // stand in for it, each only if it exists and is not already queued.
                if (tabela == TableAndElements.Table2016)
                {
                    if (Program.protokol.Zasoby.HasTeoriaPomiarowaFor(TableAndElements.Table2016))
                    {
                        listaTabelTeoria.Add(TableAndElements.Table2016);
                        // Once Table2016's own theory is queued, the fallback sheets are not
                        // considered.
                        return;
                    }
                    if (Program.protokol.Zasoby.HasTeoriaPomiarowaFor(TableAndElements.TableR01) && !listaTabelTeoria.Contains(TableAndElements.TableR01))
                    {
                        listaTabelTeoria.Add(TableAndElements.TableR01);

                    }    //R7
                    if (Program.protokol.Zasoby.HasTeoriaPomiarowaFor(TableAndElements.TableR07) && !listaTabelTeoria.Contains(TableAndElements.TableR07))
                    {
                        listaTabelTeoria.Add(TableAndElements.TableR07);
                    }

                    //R5
                    if (Program.protokol.Zasoby.HasTeoriaPomiarowaFor(TableAndElements.TableR05) && !listaTabelTeoria.Contains(TableAndElements.TableR05))
                    {
                        listaTabelTeoria.Add(TableAndElements.TableR05);
                    }
                    // In the fallback case Table2016 itself is never queued, so a later call for
                    // it repeats these checks. The Contains tests then stop R01, R07 and R05 from
                    // being added twice.
                    return;
                }
                else
                     if (Program.protokol.Zasoby.HasTeoriaPomiarowaFor(tabela))
                    listaTabelTeoria.Add(tabela);
            }

        }

        /// <summary>
        /// Must run before each printout; lists and indexes are static and would otherwise carry
        /// over between reports.
        /// </summary>
        internal static void PrepareTeoriaPomiarowa()
        {
            currentLegendaIndex = 0;
            currentListaTeoriiIndex = 0;
            mainHeaderLegendPrint = false;
            pageCount = -1;
            pathToPdf = null;
            kolumny = null;
            kolumnyIndex = 0;
            listaTabelTeoria.Clear();
            listaTabelLegenda.Clear();
        }

        /// <summary>
        /// Lets the caller skip the theory section when no sheet was queued.
        /// </summary>
        internal static bool HasAnyTeoriaToPrint()
        {
            return listaTabelTeoria.Count > 0;
        }

        /// <summary>
        /// Converts a SkiaSharp bitmap to a System.Drawing image by encoding it as PNG into memory
        /// and decoding it again. The stream is left open because System.Drawing needs the stream
        /// behind an image from FromStream to stay open for the image's lifetime.
        /// </summary>
        public static System.Drawing.Image ToImage(SkiaSharp.SKBitmap bitmap)
        {
            var img = SkiaSharp.SKImage.FromBitmap(bitmap);
            SkiaSharp.SKData encoded = img.Encode(SkiaSharp.SKEncodedImageFormat.Png, 100);


            MemoryStream mStream = new MemoryStream();
            encoded.SaveTo(mStream);
            mStream.Position = 0;
            Image result = Image.FromStream(mStream);
            return result;
        }

        /// <summary>
        /// Prints one page of theory. Each call renders one PDF page of the current sheet onto the
        /// sheet of paper. When a sheet ends, its file is deleted and the next sheet is opened on
        /// the following call. `end` is true only when no queued sheet remains. Example: with two
        /// sheets of 2 and 1 pages, the calls return false, false, true.
        /// </summary>
        internal static void PrintPageMeasurementTheory(out bool end)
        {
            // The page header is printed before the end check, so it also appears on a call that
            // finds nothing left.
            PE5ParametryDrukuClass.PrintHeader();
            
            if (currentListaTeoriiIndex>= listaTabelTeoria.Count)
            {
                end = true;
                return;
            }

            if (pageCount == -1)
            {
                

                // Lazily extracts the current sheet's PDF the first time one of its pages is
                // needed.
                pathToPdf = Program.protokol.Zasoby.TeoriaPomiarowaExtract(listaTabelTeoria[currentListaTeoriiIndex], null);

                if (File.Exists(pathToPdf))
                {
                    // The current directory is switched to the executable's folder before the
                    // Pdfium call. The catch below logs that same folder.
                    Directory.SetCurrentDirectory(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath));

                    try
                    {
                        pageCount = PdfiumWrapper.PdfRenderer.GetPageCount(pathToPdf);
                        lastPage = 0;
                    }
                    catch (Exception err)
                    {
                        Logger.LogInfo(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath));
                        Logger.LogError("PrintMeasurementTheory.PrintPageMeasurementTheory " + err.Message);
                        // Keeping -1 lets the pageCount > 0 test below fall to end = true, so the
                        // failed sheet is skipped and its file deleted.
                        pageCount = -1;
                        end = true;
                        GC.Collect();
                    }
                }
                else { end = true; return; }
            }
            // A PDF with zero pages is treated like a finished sheet.
            if (pageCount > 0)
            {
                // kopiowanie obszaru graficznego na kartkę - obsługa przerwania
                System.Drawing.Rectangle destiny = new Rectangle(System.Convert.ToInt32(PrintInstruction.obszarZadruku.X), System.Convert.ToInt32(PrintInstruction.obszarZadruku.Y), System.Convert.ToInt32(PrintInstruction.obszarZadruku.Width), System.Convert.ToInt32(PrintInstruction.obszarZadruku.Height));


                // Renders page lastPage of the extracted file, passing 150 as the third argument.
                Image bitmap = PdfiumWrapper.PdfRenderer.RenderPage(pathToPdf, lastPage, 150);
                GC.Collect();


                // Empty stays as the crop for any pixel format other than 32 or 24 bits.
                Rectangle crop = Rectangle.Empty;
                if (Image.GetPixelFormatSize(bitmap.PixelFormat) == 32)
                {
                    crop = GetCropAreaFromWhitePlacesFromPDF((Bitmap)bitmap);
                }
                else
                if (Image.GetPixelFormatSize(bitmap.PixelFormat) == 24)
                {
                    crop = GetCropAreaFromWhitePlacesFrom24PDF((Bitmap)bitmap);
                }

                if (bitmap != null)
                {
                    // Draws the page on the top of the print area, keeping its proportions and
                    // using the crop rectangle that trims white margins.
                    BraroRa.Wydruki.PrintInstruction.PrintProporionalImageOnTopOfPage(BraroRa.Wydruki.PrintInstruction.kartka.Graphics, bitmap, destiny, true, crop);
                    bitmap.Dispose();
                    bitmap = null;
                    GC.Collect();
                }

                lastPage++;

                // Example: pageCount 3 gives end after the call that printed page index 2.
                end = lastPage >= pageCount;

            }
            else end = true;


            if (end)
            {
                try
                {
                    // pageCount is reset before the delete, so a failed delete still makes the
                    // next sheet extract its own PDF.
                    pageCount = -1;
                    File.Delete(pathToPdf);
                }
                catch (Exception err)
                {
                    GC.Collect();
                    Logger.LogError("PrintPageMeasurementTheory-dispose: " + err.Message);
                }

                currentListaTeoriiIndex++;

                // The flag is reused here: a finished sheet ends the section only if it was the
                // last one. Otherwise false asks the caller for another page, which starts the
                // next sheet.
                if (currentListaTeoriiIndex >= listaTabelTeoria.Count)
                    end = true;
                else
                    end = false;

            }

        }



        /// <summary>
        /// Finds the bounding box of all pixels that are not opaque white in a 32-bit bitmap,
        /// reading each pixel as four bytes in B, G, R, A order. The names hold: width = smallest
        /// x, bottom = largest x + 1, height = smallest y, top = largest y + 1. Example: only (5,7)
        /// and (9,8) non-white gives (5,7,5,2). An all-white image, or an error while unlocking,
        /// returns the full image rectangle.
        /// </summary>
        public static Rectangle GetCropAreaFromWhitePlacesFromPDF(Bitmap bmp)
        {
            Color bc = Color.White;


            int top = 0;
            int width = bmp.Width;
            int height = bmp.Height;
            int bottom = 0;

            // Locks the whole bitmap read-only in its own pixel format, so the byte layout matches
            // the 4-bytes-per-pixel reading below.
            System.Drawing.Imaging.BitmapData bmpData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, bmp.PixelFormat);
            unsafe
            {
                byte* rootImage = (byte*)bmpData.Scan0;

                for (int _y = 0; _y < bmp.Height; ++_y)
                {
                    for (int _x = 0; _x < bmp.Width; ++_x)
                    {
                        byte* pointer = rootImage + _x * 4;

                        byte blue = pointer[0];
                        byte green = pointer[1];
                        byte red = pointer[2];
                        byte alpha = pointer[3];



                        // bc is opaque white, so the first branch applies. A pixel counts as
                        // content if any channel, alpha included, differs from 255; fully
                        // transparent pixels therefore count too.
                        if ((bc.A > 0 && (blue != bc.B || green != bc.G || red != bc.R || alpha != bc.A))
                            || bc.A == 0 && alpha != 0
                            )
                        {
                            if (_x < width) { width = _x; }
                            if (_x >= bottom) { bottom = _x + 1; }
                            if (_y < height) { height = _y; }
                            if (_y >= top) { top = _y + 1; }
                        }

                    }

                    // Rows are advanced by Stride, not Width * 4, because each row in memory may
                    // carry padding.
                    rootImage += bmpData.Stride;
                }

            }
            try
            {
                bmp.UnlockBits(bmpData);

                // Fails only when no content pixel was found, since width then stays at bmp.Width
                // and bottom at 0.
                if (width < bottom && height < top)
                {
                    Rectangle cloneRect = new Rectangle(width, height, bottom - width, top - height);
                    return cloneRect;
                }


            }
            catch (Exception err)
            {
                Logger.LogError("CropWhitePlacesFromPDF " + err.Message);
            }
            return new Rectangle(0, 0, bmp.Width, bmp.Height);

        }
        /// <summary>
        /// Same white-margin scan as GetCropAreaFromWhitePlacesFromPDF. It returns a copy of the
        /// content area in the bitmap's pixel format, and null when the image is all white or
        /// unlocking fails.
        /// </summary>
        public static Image CropWhitePlacesFromPDF(Bitmap bmp)
        {
            Color bc = Color.White;


            int top = 0;
            int width = bmp.Width;
            int height = bmp.Height;
            int bottom = 0;

            System.Drawing.Imaging.BitmapData bmpData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, bmp.PixelFormat);
            unsafe
            {
                byte* rootImage = (byte*)bmpData.Scan0;

                for (int _y = 0; _y < bmp.Height; ++_y)
                {
                    for (int _x = 0; _x < bmp.Width; ++_x)
                    {
                        byte* pointer = rootImage + _x * 4;

                        byte blue = pointer[0];
                        byte green = pointer[1];
                        byte red = pointer[2];
                        byte alpha = pointer[3];



                        if ((bc.A > 0 && (blue != bc.B || green != bc.G || red != bc.R || alpha != bc.A))
                            || bc.A == 0 && alpha != 0
                            )
                        {
                            if (_x < width) { width = _x; }
                            if (_x >= bottom) { bottom = _x + 1; }
                            if (_y < height) { height = _y; }
                            if (_y >= top) { top = _y + 1; }
                        }

                    }

                    rootImage += bmpData.Stride;
                }

            }
            try
            {
                bmp.UnlockBits(bmpData);

                if (width < bottom && height < top)
                {
                    Rectangle cloneRect = new Rectangle(width, height, bottom - width, top - height);
                    // Clone makes a new bitmap; the caller owns both it and the source.
                    return bmp.Clone(cloneRect, bmp.PixelFormat);
                }


            }
            catch (Exception err)
            {
                Logger.LogError("CropWhitePlacesFromPDF " + err.Message);
            }
            return null;

        }



        /// <summary>
        /// 24-bit form of GetCropAreaFromWhitePlacesFromPDF. Pixels are three bytes in B, G, R
        /// order, and content is any pixel with a channel below 255. It falls back to the full
        /// image rectangle the same way.
        /// </summary>
        public static Rectangle GetCropAreaFromWhitePlacesFrom24PDF(Bitmap bmp)
        {
            int top = 0;
            int width = bmp.Width;
            int height = bmp.Height;
            int bottom = 0;

            System.Drawing.Imaging.BitmapData bmpData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, bmp.PixelFormat);
            unsafe
            {
                byte* rootImage = (byte*)bmpData.Scan0;

                for (int _y = 0; _y < bmp.Height; ++_y)
                {
                    for (int _x = 0; _x < bmp.Width; ++_x)
                    {
                        // Three bytes per pixel here; Stride below still supplies any row padding.
                        byte* pointer = rootImage + _x * 3;

                        byte blue = pointer[0];
                        byte green = pointer[1];
                        byte red = pointer[2];



                        if (blue != 255
                            || green != 255
                            || red != 255
                            )
                        {
                            if (_x < width) { width = _x; }
                            if (_x >= bottom) { bottom = _x + 1; }
                            if (_y < height) { height = _y; }
                            if (_y >= top) { top = _y + 1; }
                        }

                    }

                    rootImage += bmpData.Stride;
                }

            }
            try
            {
                bmp.UnlockBits(bmpData);

                if (width < bottom && height < top)
                {
                    Rectangle cloneRect = new Rectangle(width, height, bottom - width, top - height);
                    return cloneRect;
                }


            }
            catch (Exception err)
            {
                Logger.LogError("CropWhitePlacesFrom24PDF " + err.Message);
            }
            return new Rectangle(0, 0, bmp.Width, bmp.Height);

        }

        /// <summary>
        /// 24-bit form of CropWhitePlacesFromPDF, returning a cropped clone, or null for an
        /// all-white image or an unlock error.
        /// </summary>
        public static Image CropWhitePlacesFrom24PDF(Bitmap bmp)
        {
            int top = 0;
            int width = bmp.Width;
            int height = bmp.Height;
            int bottom = 0;

            System.Drawing.Imaging.BitmapData bmpData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, bmp.PixelFormat);
            unsafe
            {
                byte* rootImage = (byte*)bmpData.Scan0;

                for (int _y = 0; _y < bmp.Height; ++_y)
                {
                    for (int _x = 0; _x < bmp.Width; ++_x)
                    {
                        byte* pointer = rootImage + _x * 3;

                        byte blue = pointer[0];
                        byte green = pointer[1];
                        byte red = pointer[2];



                        if (blue != 255
                            || green != 255
                            || red != 255
                            )
                        {
                            if (_x < width) { width = _x; }
                            if (_x >= bottom) { bottom = _x + 1; }
                            if (_y < height) { height = _y; }
                            if (_y >= top) { top = _y + 1; }
                        }

                    }

                    rootImage += bmpData.Stride;
                }

            }
            try
            {
                bmp.UnlockBits(bmpData);

                if (width < bottom && height < top)
                {
                    Rectangle cloneRect = new Rectangle(width, height, bottom - width, top - height);
                    return bmp.Clone(cloneRect, bmp.PixelFormat);
                }


            }
            catch (Exception err)
            {
                Logger.LogError("CropWhitePlacesFrom24PDF " + err.Message);
            }
            return null;

        }


        /// <summary>
        /// Requires currentLegendaIndex &lt; listaTabelLegenda.Count; PrintLegenda only calls it
        /// inside its loop over that range.
        /// </summary>
        private static TableAndElements GetCurrentLegendTable()
        {
            return listaTabelLegenda[currentLegendaIndex];
        }

        /// <summary>
        /// Prints as much of the legend as fits on one page. For each registered table it prints
        /// the table title, then either the table's own legend printer or one "header : hint" line
        /// per column. When the next line would cross the bottom of the print area it saves its
        /// position and returns end = false. The next call continues from that table and column.
        /// </summary>
        internal static void PrintLegenda(out bool end)
        {
            BraroRa.Wydruki.PE5ParametryDrukuClass.PrintHeader();

            

            if (!mainHeaderLegendPrint)
            {
                PrintTextParameter textInfo = new PrintTextParameter();
                // Styling comes from Header1 of the shared print parameters, which are cast to
                // PE5ParametryDrukuClass.
                textInfo.font = ((PE5ParametryDrukuClass)parametry).style.Header1.font;
                textInfo.format.Alignment = ((PE5ParametryDrukuClass)parametry).style.Header1.wyrownanie;
                textInfo.text = BraroRa.Wydruki.PrintInstruction.printLang.ReadString("Print", "legendaPomiarowa", "legendaPomiarowa");
                textInfo.color = ((PE5ParametryDrukuClass)parametry).style.Header1.fontColor;
                BorderTyp border = BorderTyp.Normal;

                CursorY = PrintText(BraroRa.Wydruki.PrintInstruction.obszarZadruku.X, CursorY, textInfo, border, ((PE5ParametryDrukuClass)parametry).style.Header1.backgroundColor);
                mainHeaderLegendPrint = true;

            }


                //tylko tabele ktore zostaly wyswietlone
            for (int nowyIndex = currentLegendaIndex; nowyIndex < listaTabelLegenda.Count; nowyIndex++)          
            {
                currentLegendaIndex = nowyIndex;
                if (kolumny == null)
                {
                    // nowy start
                    CursorY += 10;
                    PrintTextParameter textInfo = new PrintTextParameter();
                    textInfo.font = fTitle;
                    textInfo.color = Color.Black;
                    

                    textInfo.text = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(GetCurrentLegendTable());

                    float height = PrintTextHeight(obszarZadruku.X, textInfo);
                    // If the title does not fit, nothing of this table is printed. kolumny stays
                    // null, so the next page starts the same table again with its title.
                    if (CursorY + height > obszarZadruku.Bottom)
                    {
                        end = false;
                        kolumny = null; // czyszczenie na nowo
                        currentLegendaIndex = nowyIndex;
                        return; // trzeba jeszcze dokończyć
                        
                    }
                    CursorY = PrintText(obszarZadruku.X, CursorY, textInfo);
                    CursorY += 10;
                    switch (GetCurrentLegendTable())
                    {
                        case TableAndElements.TableH:
                            EvvoZa.Wydruk.WzorceTabel.WzorTableH.PrintLegend();
                            kolumnyIndex = 0;
                            kolumny = null;

                            // These tables print their legend through their own printer in one go.
                            // kolumny stays null so the next table starts with its title.
                            continue;
                        case TableAndElements.Table2016:
                            EvvoZa.Wydruk.WzorceTabel.WzorTable2016.PrintLegend();
                            kolumnyIndex = 0;
                            kolumny = null;
                            continue;
                        default:
                            // Only here does kolumny become non-null. It stays set across a page
                            // break until this table's columns are finished.
                            kolumny = Program.protokol.TableAndProtocolElements.LoadColumnsOptions(GetCurrentLegendTable());
                            break;
                    }



                    
                }



                // nastepna linia
                if (listaTabelLegenda[currentLegendaIndex] == TableAndElements.TableH)
                {
                    EvvoZa.Wydruk.WzorceTabel.WzorTableH.PrintLegend();
                }
                else
                if (listaTabelLegenda[currentLegendaIndex] == TableAndElements.Table2016)
                {
                    EvvoZa.Wydruk.WzorceTabel.WzorTable2016.PrintLegend();
                }
                else // default
                {
                    PrintTextParameter textInfo = new PrintTextParameter();
                    textInfo.font = fColumn;


                    //zaczytanie nowych wartosci
                    for (int i = kolumnyIndex; i < kolumny.Count; i++)
                    {
                        // Columns hidden from the printout or marked not for the legend are
                        // skipped.
                        if (kolumny[i].print && kolumny[i].printLegend)
                        {
                            // Line breaks in the hint become spaces, so each column takes one line
                            // of text.
                            textInfo.text = kolumny[i].headerText + " : " + kolumny[i].hint.Replace('\n', ' ');

                            float height = PrintTextHeight(obszarZadruku.X, textInfo);

                            if (CursorY + height > obszarZadruku.Bottom)
                            {
                                // end                           
                                end = false;
                                // The column that did not fit is printed first on the next page,
                                // without the table title, because kolumny is still set.
                                kolumnyIndex = i;
                                currentLegendaIndex = nowyIndex;
                                
                                return;
                            }

                            CursorY = PrintText(obszarZadruku.X, CursorY, textInfo);
                        }
                    }
                    kolumnyIndex = 0;
                    kolumny = null;// czyszczenie bo jesteśnmy na końcu

                }
            }

            // Reached only after every table's legend is printed.
            end = true;
        }
    }
}
