// Stands in for the schematic import library Schematic2FilesImport, which reads a Schematic 2
// project (the electrical schematic program). The real project format is not available, so the
// stand-in reads a plain text file instead:
//   - UTF-8 text, one element of the schematic a line: symbol;point;value
//     (symbol: the element's designation, e.g. "F1"; point: the circuit or point it protects or
//     feeds, e.g. "Gniazda kuchnia"; value: its value, e.g. "16"); a missing field is empty;
//   - empty lines and lines starting with '#' are skipped.
// Elements is a table with the columns Symbol, Punkt and Value, one row an element; DiagramPreview
// is a picture of the element list. A missing file throws as the real library does.
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;

namespace Schematic2Import
{
    public class Import
    {
        public DataTable Elements { get; } = new DataTable("Elements");

        public Image DiagramPreview
        {
            get
            {
                var bmp = new Bitmap(400, 300);
                using (var g = Graphics.FromImage(bmp))
                using (var font = new Font(FontFamily.GenericSansSerif, 9f))
                {
                    g.Clear(Color.White);
                    g.DrawRectangle(Pens.Black, 0, 0, bmp.Width - 1, bmp.Height - 1);
                    float y = 6;
                    foreach (DataRow r in Elements.Rows)
                    {
                        g.DrawString(r["Symbol"] + "  " + r["Punkt"] + "  " + r["Value"], font, Brushes.Black, 6, y);
                        y += font.GetHeight(g) + 2;
                        if (y > bmp.Height)
                            break;
                    }
                }
                return bmp;
            }
        }

        public Import(string file)
        {
            Elements.Columns.Add("Symbol");
            Elements.Columns.Add("Punkt");
            Elements.Columns.Add("Value");
            foreach (var line in File.ReadAllLines(file, Encoding.UTF8))
            {
                var l = line.Trim();
                if (l.Length == 0 || l.StartsWith("#"))
                    continue;
                var f = l.Split(';');
                Elements.Rows.Add(f[0].Trim(), f.Length > 1 ? f[1].Trim() : "", f.Length > 2 ? f[2].Trim() : "");
            }
        }
    }
}
