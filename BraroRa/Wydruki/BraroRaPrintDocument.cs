using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

namespace BraroRa.Wydruki
{
    /// <summary>
    /// Print document of the print engine. Each page hands the printed sheet and its print area to
    /// PrintInstruction and lets the derived document draw the current element
    /// (PrintCurrentElement); the document goes on while the parameters have more elements.
    /// Without a licence (isDemo) every page carries the DEMO mark.
    /// </summary>
    public class BraroRaPrintDocument : PrintDocument
    {
        internal static bool isDemo = true;
        /// <summary>The printer's sheet while a page is drawn for a printer (null for the preview).</summary>
        internal static PageSettings arkuszDrukarki;

        internal ParametryDrukuClass parametry;
        /// <summary>True while the pages are rendered for the preview rather than a printer.</summary>
        internal bool isPreview;
        /// <summary>Pages rendered in the current (or last) run.</summary>
        internal int PageCount;
        /// <summary>Number of the current page, the title page not counted.</summary>
        internal int PageCountExceptTitlePage;
        /// <summary>Number of pages of the last complete run (the total shown as page/total).</summary>
        internal int lastPage;
        /// <summary>Element index at the end of the previous page (-1 before the first page).</summary>
        internal int previusIndexElement = -1;
        /// <summary>Pages the preview shows side by side (X) and one above another (Y).</summary>
        internal Point multiPageView = new Point(1, 1);
        /// <summary>True while every page of the run has been landscape.</summary>
        bool wszystkiePoziomo;

        internal BraroRaPrintDocument(ParametryDrukuClass _parametry)
        {
            parametry = _parametry;
            if (parametry != null)
            {
                DefaultPageSettings = parametry.ustawieniaStrony;
            }
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            isPreview = PrintController != null && PrintController.IsPreview;
            // Under Mono a printer page takes its orientation from DefaultPageSettings only, not
            // from QueryPageSettings: pages that were all landscape in the last run are printed so.
            if (!isPreview && lastPage > 0 && wszystkiePoziomo)
                DefaultPageSettings.Landscape = true;
            wszystkiePoziomo = true;
            PageCount = 0;
            PageCountExceptTitlePage = 0;
            previusIndexElement = -1;
            parametry.currentElementIndex = 0;
            PrintInstruction.parametry = parametry;
            PrintInstruction.pageNumber = 0;
        }

        protected override void OnQueryPageSettings(QueryPageSettingsEventArgs e)
        {
            base.OnQueryPageSettings(e);
            PrintInstruction.parametry = parametry;
            PrintCurrentElementPageSize(e);
        }

        /// <summary>Sets the page settings of the coming page from the element to print.</summary>
        protected virtual void PrintCurrentElementPageSize(QueryPageSettingsEventArgs e)
        {
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            PageCount++;
            if (!(parametry.HasTitlePage && PageCount == 1))
                PageCountExceptTitlePage++;
            wszystkiePoziomo &= e.PageSettings.Landscape;
            PrintInstruction.kartka = e;
            PrintInstruction.parametry = parametry;
            PrintInstruction.obszarZadruku = e.MarginBounds;
            PrintInstruction.CursorY = PrintInstruction.obszarZadruku.Y;
            PrintInstruction.pageNumber = PageCountExceptTitlePage;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            arkuszDrukarki = isPreview ? null : DefaultPageSettings;
            EvvoZa.BraroRaTools.CorectScaleForPrinting(e.PageSettings.PaperSize, e.PageSettings.Landscape);

            PrintCurrentElement(e);

            if (isDemo)
                PrintDemo(e);
            e.HasMorePages = parametry.HasMoreElements();
        }

        protected override void OnEndPrint(PrintEventArgs e)
        {
            lastPage = PageCount;
            base.OnEndPrint(e);
        }

        /// <summary>Draws one page of the current element.</summary>
        protected virtual void PrintCurrentElement(PrintPageEventArgs e)
        {
        }

        /// <summary>The DEMO mark across the page, printed when the program has no licence.</summary>
        static void PrintDemo(PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            GraphicsState state = g.Save();
            RectangleF page = e.PageSettings.Bounds;
            g.TranslateTransform(page.Width / 2f, page.Height / 2f);
            g.RotateTransform(-45);
            using (Font f = new Font("Arial", 120, FontStyle.Bold))
            using (SolidBrush b = new SolidBrush(Color.FromArgb(60, Color.Red)))
            using (StringFormat sf = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                g.DrawString("DEMO", f, b, 0, 0, sf);
            }
            g.Restore(state);
        }
    }
}
