/*
 * Prints attachments one page per call and keeps its progress in static fields between calls.
 * PrintPage loads the list on the first call for an element and then prints one item per call
 * through PrintAttachments. It returns false while pages remain and true when it has finished. An
 * element id of -1 selects global attachments using bit flags. Images take one page each, while a
 * PDF is extracted to a file and rendered one page per call by the shared pdfPrinter. Reset clears
 * the state between print jobs, and PrintPageForMainAttachment prints the section title before
 * starting the global pass.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BraroRa.Wydruki;
using EvvoZa.DastawcyDanych.Protocol;
using static EvvoZa.DastawcyDanych.Protocol.ProtocolZasoby;
using EvvoZa.Helpers;
using EvvoZa.Wydruk.Interface;
using ParametryDrukuClass = BraroRa.Wydruki.PE5ParametryDrukuClass;

namespace EvvoZa.Wydruk
{
    public class PrintGallery
    {
        #region ZMIENNE

        private static Font smallFont = new Font("Arial", 8);
        private static Font middleFont = new Font("Arial", 10);
        private static Font bigFont = new Font("Arial", 12);

        /// <summary>
        /// Null means no list is loaded yet, so the next PrintPage call loads one.
        /// </summary>
        static List<Zalacznik> attachments = null;
        static int currentIndex = -1;
        static bool fullIsDone = false;
        /// <summary>
        /// Path of the extracted PDF file. An empty value means the current PDF has not been
        /// extracted yet, so PrintPDF extracts it once and later pages reuse the file.
        /// </summary>
        private static string filePath = string.Empty;
        /// <summary>
        /// Shared so that its page position survives between calls while one PDF spans several
        /// pages.
        /// </summary>
        private static PrintPdfFile pdfPrinter = new PrintPdfFile();
        private static int startFullIndex = 0;

        #endregion ZMIENNE

        #region METODY
        private static void LoadSwiadectwaWzorcowania()
        {
            // The list is created on demand, so certificates can be appended whether or not
            // general attachments were loaded first.
            if (attachments == null) attachments = new List<Zalacznik>();
            attachments.AddRange(Program.protokol.Zasoby.GetSwiadectwaForObiekt(ProtocolZasoby.typSwiadectwa.swiadectwoWzorcowania));
        }
        private static void LoadMeasurementPermission()
        {
            if (attachments == null) attachments = new List<Zalacznik>();
            attachments.AddRange(Program.protokol.Zasoby.GetSwiadectwaForObiekt(ProtocolZasoby.typSwiadectwa.uprawnieniaPomiarowca));
        }
        internal static void Reset()
        {
            // Clears the list and sets it to null, so the next PrintPage call reloads attachments.
            if (attachments != null)
            {
                attachments.Clear();
                attachments = null;
            }
            currentIndex = -1;
            filePath = string.Empty;
        }
        
        internal static bool PrintPage(long idElement)
        {
            if (attachments == null)
            {
                // An id of -1 selects the global attachments, chosen by the bits of
                // zalacznikiGlobalneDoDruku.
                if (idElement == -1)
                {
                    // Bit 4 assigns a new list, so it must run before the bits that append to it.
                    // For example, flags 6 load the general attachments and then add calibration
                    // certificates, but skip permissions.
                    if(((byte)((PE5ParametryDrukuClass)PrintInstruction.parametry).zalacznikiGlobalneDoDruku & 4) > 0)
                    {
                        attachments = Program.protokol.Zasoby.GetZalacznikiForObiekt(idElement, false);
                    }
                    if (((byte)((PE5ParametryDrukuClass)PrintInstruction.parametry).zalacznikiGlobalneDoDruku & 2) > 0)
                    {
                        LoadSwiadectwaWzorcowania();
                    }
                    if (((byte)((PE5ParametryDrukuClass)PrintInstruction.parametry).zalacznikiGlobalneDoDruku & 1) > 0)
                    {
                        LoadMeasurementPermission();
                    }
                }
                else
                {
                    // For one element, attachments print only when the option is on. Otherwise the
                    // call reports finished at once.
                    if (((PE5ParametryDrukuClass)PrintInstruction.parametry).protokoly.printZalacznikiZZasobow)
                    {
                        attachments = Program.protokol.Zasoby.GetZalacznikiForObiekt(idElement, false);
                    }
                    else
                    {
                        currentIndex = -1;
                        return true; 
                    }
                }
                currentIndex = 0;
                fullIsDone = false;
                startFullIndex = 0;
            }
            // The list is still null when no flag bit is set (flags 0), which counts as finished.
            if (attachments == null)
            {
                currentIndex = -1;
                return true;
            }
            else if(attachments.Count > 0 && PrintInstruction.CursorY > PrintInstruction.obszarZadruku.Height * 0.5f)
            {
                PrintInstruction.CursorY = PrintInstruction.obszarZadruku.Bottom;
                return false;
            }
            // True means one image or one PDF page was printed. Items still left in the list ask
            // the caller for another page.
            if (PrintAttachments())
            {
                if (attachments.Count > 0) return false;

                // The list is empty, so the state is reset for the next element and the pass is
                // reported as finished.
                attachments = null;
                startFullIndex = 0;
                currentIndex = 0;
                fullIsDone = true;
                return true;
            }
            else
            {
                // False means nothing printable was found or an exception occurred. The rest of
                // the list is discarded and the pass ends.
                attachments.Clear();
                attachments = null;
                currentIndex = -1;
                return true;
            }
        }
        private static bool PrintAttachments()
        {
            try
            {
                if (attachments == null)
                {
                    fullIsDone = true;
                    return false;
                }
                // The printer is given the number of PDF attachments still in the list.
                pdfPrinter.ElementToPrintCount = attachments.Count(x => x.typ == optionsEnum.PDF);
                for (int i = 0; i < attachments.Count; i++)
                {
                    // SS2 projects are converted to images in place, so they print through the
                    // image branch below.
                    if (attachments[i].typ == optionsEnum.ProjectSS2)
                    {
                        attachments[i].value = Program.protokol.Zasoby.ZalacznikExtractFromSS2ToImage((byte[])attachments[i].value);
                        attachments[i].typ = optionsEnum.Image;
                    }
                    // Items whose value is null are skipped, and the loop moves on to the next
                    // one.
                    if (attachments[i].value != null)
                    {
                        if (attachments[i].typ == optionsEnum.Image)
                        {
                            BraroRa.Wydruki.PrintInstruction.PrintTextParameter ptp = new BraroRa.Wydruki.PrintInstruction.PrintTextParameter();
                            ptp.width_pix = PrintInstruction.obszarZadruku.Width;
                            ptp.format.Alignment = StringAlignment.Center;
                            ptp.format.LineAlignment = StringAlignment.Center;
                            ptp.text = attachments[i].description;
                            // The area runs from the cursor to the bottom of the print area, minus
                            // the caption height. The image is then inset by 10 on every side. For
                            // example, 800 free minus a 40 caption leaves 760, and the inset
                            // leaves 740.
                            RectangleF rect = new RectangleF(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY);
                            float height = PrintInstruction.PrintTextHeight(rect.X, ptp, PrintInstruction.BorderTyp.Empty);
                            rect.Height -= height;
                            RectangleF rect2 = rect;
                            rect2.Offset(10, 10);
                            rect2.Width -= 20;
                            rect2.Height -= 20;

                            PrintInstruction.PrintProporionalImage(PrintInstruction.kartka.Graphics, (Image)attachments[i].value, rect2);

                            // The caption is printed under the image area, and the cursor moves
                            // below it.
                            PrintInstruction.CursorY = PrintInstruction.PrintText(rect.X, rect.Bottom, ptp, PrintInstruction.BorderTyp.Empty);

                            startFullIndex = i + 1;
                            (attachments[i].value as Image).Dispose();
                            // The image is disposed and removed, so the next call starts the loop
                            // again on the items that remain.
                            attachments.RemoveAt(i);
                            return true;
                        }
                        if (attachments[i].typ == optionsEnum.PDF)
                        {
                            // PrintPDF returns true after the last page. The extracted file is
                            // then deleted and the attachment removed. Otherwise the attachment
                            // stays, so the next call prints its next page.
                            if (PrintPDF(attachments[i]))
                            {
                                if (filePath != null) File.Delete(filePath);
                                filePath = string.Empty;
                                attachments.RemoveAt(i);
                                return true;
                            }
                            return true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // An error ends this call with false, which makes PrintPage discard the remaining
                // attachments.
                Logger.WriteError(e);
                Logger.LogInfo(Path.GetDirectoryName(Application.ExecutablePath));
                filePath = string.Empty;
            }
            return false;
        }
        private static bool PrintPDF(Zalacznik attachment)
        {
            // Extraction happens only when no path is held yet, so every page of one PDF reads the
            // same file.
            if (string.IsNullOrEmpty(filePath) && attachment.value != null) filePath = Helper.ExtractAttachmentFromFile((byte[])attachment.value);
            return pdfPrinter.PrintPDF(false, filePath, attachment.description);

        }

        internal static void PrintPageForMainAttachment(out bool end)
        {
            // Prints the page header, then the general attachments title in the Header1 style.
            BraroRa.Wydruki.PE5ParametryDrukuClass.PrintHeader();
            BraroRa.Wydruki.PrintInstruction.PrintTextParameter ptp = new BraroRa.Wydruki.PrintInstruction.PrintTextParameter();
            ptp.text = BraroRa.Wydruki.PrintInstruction.printLang.ReadString("Print", "zalacznikiOgolne", "zalacznikiOgolne");
            ptp.font = ((PE5ParametryDrukuClass)BraroRa.Wydruki.PrintInstruction.parametry).style.Header1.font;
            ptp.color = ((PE5ParametryDrukuClass)BraroRa.Wydruki.PrintInstruction.parametry).style.Header1.fontColor;
            StringFormat sf = new StringFormat();
            sf.Alignment = ((PE5ParametryDrukuClass)BraroRa.Wydruki.PrintInstruction.parametry).style.Header1.wyrownanie;
            sf.LineAlignment = StringAlignment.Near;
            ptp.format = sf;
            ptp.width_pix = BraroRa.Wydruki.PrintInstruction.obszarZadruku.Width;
            BraroRa.Wydruki.PrintInstruction.BorderTyp typ = BraroRa.Wydruki.PrintInstruction.BorderTyp.Normal;
            BraroRa.Wydruki.PrintInstruction.CursorY = BraroRa.Wydruki.PrintInstruction.PrintText(BraroRa.Wydruki.PrintInstruction.obszarZadruku.X, BraroRa.Wydruki.PrintInstruction.CursorY, ptp, typ, ((PE5ParametryDrukuClass)BraroRa.Wydruki.PrintInstruction.parametry).style.Header1.backgroundColor);
            BraroRa.Wydruki.PrintInstruction.CursorY += 10;
            // A title block reaching past half the page is logged, because PrintPage would then
            // push the attachments to a new page instead of printing them.
            if(BraroRa.Wydruki.PrintInstruction.CursorY > BraroRa.Wydruki.PrintInstruction.obszarZadruku.Height * .5)
            {
                Logger.WriteError("PrintGallery.PrintPageForMainAttachment: Header in printed page is very long!", true);
            }
            // end is true once no global attachments remain to print.
            end = PrintPage(-1);
        }
        #endregion METODY
    }
}
