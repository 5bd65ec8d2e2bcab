// Stands in for the meter reader library Reader5: the printout of the structure tree as a meter
// shows it, with the test points of every node. It opens a print preview of the text lines.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Reader5.SendStructure;

namespace Reader5.Wydruki
{
    public static class classTreeMapPrinter
    {
        public static void Print(IWin32Window owner, Klient klient, Func<string, List<string>> testPoints, string lang, KryptonManager manager)
        {
            var sb = new StringBuilder();
            sb.AppendLine(klient.Name);
            SenderForm.WriteNodes(sb, klient.elementy, testPoints);
            string[] lines = sb.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            int next = 0;
            using (var doc = new PrintDocument { DocumentName = klient.Name })
            using (var font = new Font(FontFamily.GenericMonospace, 10f))
            using (var preview = new PrintPreviewDialog { Document = doc })
            {
                doc.BeginPrint += (s, e) => next = 0;
                // Mono's preview leaves its controller on the document: Print would render into the preview again.
                var own = doc.PrintController;
                doc.EndPrint += (s, e) => doc.PrintController = own;
                doc.PrintPage += (s, e) =>
                {
                    float y = e.MarginBounds.Top;
                    float h = font.GetHeight(e.Graphics);
                    while (next < lines.Length && y + h <= e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(lines[next++], font, Brushes.Black, e.MarginBounds.Left, y);
                        y += h;
                    }
                    e.HasMorePages = next < lines.Length;
                };
                preview.ShowDialog(owner);
            }
        }
    }
}
