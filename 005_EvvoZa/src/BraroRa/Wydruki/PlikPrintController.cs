using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;

namespace BraroRa.Wydruki
{
    /// <summary>
    /// Stand-in for the printer device where the system has none (Mono/Linux without a print
    /// server): each page is drawn on a bitmap of the paper size (200 dpi) and written as a PNG
    /// file named after PrinterSettings.PrintFileName (or into the temp folder). It is no preview,
    /// so the document prints as for paper.
    /// </summary>
    public class PlikPrintController : PrintController
    {
        const float dpi = 200f;
        List<Bitmap> strony = new List<Bitmap>();
        Graphics g;

        /// <summary>Files written by the last print run.</summary>
        public string[] ZapisanePliki { get; private set; } = new string[0];

        public override void OnStartPrint(PrintDocument document, PrintEventArgs e)
        {
            strony.Clear();
        }

        public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
        {
            Rectangle r = e.PageBounds;
            Bitmap b = new Bitmap(Math.Max(1, (int)(r.Width * dpi / 100f)), Math.Max(1, (int)(r.Height * dpi / 100f)));
            b.SetResolution(dpi, dpi);
            strony.Add(b);
            g = Graphics.FromImage(b);
            g.Clear(Color.White);
            g.PageUnit = GraphicsUnit.Display;
            return g;
        }

        public override void OnEndPage(PrintDocument document, PrintPageEventArgs e)
        {
            g?.Dispose();
            g = null;
        }

        public override void OnEndPrint(PrintDocument document, PrintEventArgs e)
        {
            string wzor = document.PrinterSettings.PrintFileName;
            if (string.IsNullOrEmpty(wzor))
                wzor = Path.Combine(Path.GetTempPath(), "EvvoZa-print", (string.IsNullOrEmpty(document.DocumentName) ? "document" : document.DocumentName) + ".png");
            string folder = Path.GetDirectoryName(Path.GetFullPath(wzor));
            Directory.CreateDirectory(folder);
            string nazwa = Path.GetFileNameWithoutExtension(wzor);
            string[] pliki = new string[strony.Count];
            for (int i = 0; i < strony.Count; i++)
            {
                pliki[i] = Path.Combine(folder, string.Format("{0}-{1:000}.png", nazwa, i + 1));
                strony[i].Save(pliki[i], ImageFormat.Png);
                strony[i].Dispose();
            }
            strony.Clear();
            ZapisanePliki = pliki;
        }

        /// <summary>True when the system has no printer installed, so printing goes to files.</summary>
        public static bool BrakDrukarki
        {
            get
            {
                try
                {
                    return PrinterSettings.InstalledPrinters.Count == 0;
                }
                catch (Exception)
                {
                    return true;
                }
            }
        }
    }
}
