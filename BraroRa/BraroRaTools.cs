using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;

namespace EvvoZa
{
    /// <summary>
    /// Helpers of the print engine: millimetres to screen pixels and back, Roman numerals, and
    /// images scaled with their proportions kept.
    /// </summary>
    internal static class BraroRaTools
    {
        static float dpiX = 0, dpiY = 0;

        static void ReadDpi()
        {
            if (dpiX > 0) return;
            try
            {
                using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                {
                    dpiX = g.DpiX;
                    dpiY = g.DpiY;
                }
            }
            catch (Exception)
            {
                dpiX = dpiY = 96;
            }
        }

        internal static int ConvertToPixelX(double mm)
        {
            ReadDpi();
            return (int)Math.Round(mm * dpiX / 25.4);
        }

        internal static int ConvertToPixelY(double mm)
        {
            ReadDpi();
            return (int)Math.Round(mm * dpiY / 25.4);
        }

        internal static float ConvertToPixelYf(double mm)
        {
            ReadDpi();
            return (float)(mm * dpiY / 25.4);
        }

        internal static int ConvertPixelXToMM(int pixel)
        {
            ReadDpi();
            return (int)Math.Round(pixel * 25.4 / dpiX);
        }

        /// <summary>
        /// Makes the printed page draw in hundredths of an inch at scale 1, the unit the label and
        /// page layouts are worked out in, whatever the printer left set. Under Mono a printer's
        /// graphics draw text a point a unit and lines a hundredth of an inch a unit, and the sheet
        /// keeps one orientation (the printer's that of the document, the preview's upright):
        /// there the page draws in points scaled to hundredths of an inch, where both agree,
        /// turned onto a sheet of the other orientation.
        /// </summary>
        internal static void CorectScaleForPrinting(PaperSize paperSize, bool landscape)
        {
            if (BraroRa.Wydruki.PrintInstruction.kartka == null) return;
            Graphics g = BraroRa.Wydruki.PrintInstruction.kartka.Graphics;
            g.ResetTransform();
            g.PageUnit = GraphicsUnit.Display;
            g.PageScale = 1f;
            if (Type.GetType("Mono.Runtime") == null) return;
            PageSettings arkusz = BraroRa.Wydruki.BraroRaPrintDocument.arkuszDrukarki;
            if (arkusz != null)
            {
                g.PageUnit = GraphicsUnit.Point;
                g.ScaleTransform(0.72f, 0.72f);
            }
            if (landscape != (arkusz != null && arkusz.Landscape))
            {
                g.TranslateTransform(landscape ? paperSize.Width : 0, landscape ? 0 : paperSize.Width);
                g.RotateTransform(landscape ? 90 : -90);
            }
        }

        /// <summary>1 → "I", 4 → "IV", 1999 → "MCMXCIX"; 0 and less give an empty text.</summary>
        internal static string ToRomaValueString(int value)
        {
            int[] wartosci = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
            string[] znaki = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
            string wynik = "";
            for (int i = 0; i < wartosci.Length && value > 0; i++)
            {
                while (value >= wartosci[i])
                {
                    wynik += znaki[i];
                    value -= wartosci[i];
                }
            }
            return wynik;
        }

        /// <summary>A new bitmap of the image scaled to fit the size with its proportions kept.</summary>
        internal static Image ResizeProportionalImage(Image image, Size size)
        {
            if (image == null) return null;
            double skala = Math.Min((double)size.Width / image.Width, (double)size.Height / image.Height);
            int w = Math.Max(1, (int)Math.Round(image.Width * skala));
            int h = Math.Max(1, (int)Math.Round(image.Height * skala));
            Bitmap wynik = new Bitmap(w, h);
            using (Graphics g = Graphics.FromImage(wynik))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, 0, 0, w, h);
            }
            return wynik;
        }

        /// <summary>Loads the image file, scaled down to fit maxSize when it is larger, with the file's resolution.</summary>
        internal static Image LoadImageWithMaxSize(string path, Size maxSize)
        {
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            using (Image image = Image.FromStream(fs))
            {
                Bitmap wynik = image.Width <= maxSize.Width && image.Height <= maxSize.Height ? new Bitmap(image) : (Bitmap)ResizeProportionalImage(image, maxSize);
                // A file that gives no resolution (libgdiplus reads 0 there) leaves the copy's own.
                if (image.HorizontalResolution > 0 && image.VerticalResolution > 0)
                    wynik.SetResolution(image.HorizontalResolution, image.VerticalResolution);
                return wynik;
            }
        }
    }
}
