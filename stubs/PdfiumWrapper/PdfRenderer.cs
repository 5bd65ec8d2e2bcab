// Stands in for PdfiumWrapper, the PDF renderer the program calls: the page count of a PDF file
// and one page rendered to a bitmap at a given resolution. The rendering is done by the PDFtoImage
// package (PDFium).
using System.Drawing;
using System.IO;
using PDFtoImage;
using SkiaSharp;

namespace PdfiumWrapper
{
    public static class PdfRenderer
    {
        public static int GetPageCount(string path)
        {
            using (FileStream stream = File.OpenRead(path))
            {
                return Conversion.GetPageCount(stream, false, null);
            }
        }

        /// <summary>The page (from 0) of the PDF file rendered at dpi.</summary>
        public static Bitmap RenderPage(string path, int pageIndex, int dpi)
        {
            using (FileStream stream = File.OpenRead(path))
            using (SKBitmap page = Conversion.ToImage(stream, false, null, pageIndex, new RenderOptions(Dpi: dpi)))
            using (SKData png = SKImage.FromBitmap(page).Encode(SKEncodedImageFormat.Png, 100))
            using (MemoryStream memory = new MemoryStream(png.ToArray()))
            using (Image image = Image.FromStream(memory))
            {
                return new Bitmap(image);
            }
        }
    }
}
