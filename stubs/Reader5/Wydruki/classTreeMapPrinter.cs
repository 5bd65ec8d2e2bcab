// Stands in for the meter reader library Reader5: the printout of the structure tree as a meter
// shows it, with the test points of every node. It opens a print preview of the text lines.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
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
                // Mono's preview dialog does not print from its Print button (tag 0) and leaves its own
                // controller on the document: the button prints through the document's controller.
                var own = doc.PrintController;
                foreach (ToolBar bar in preview.Controls.OfType<ToolBar>())
                    bar.ButtonClick += (s, e) => { if (e.Button.Tag is int i && i == 0) { doc.PrintController = own; doc.Print(); } };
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
