using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using EvvoZa;
using EvvoZa.Pomocnicze;

namespace BraroRa.Wydruki
{
    /// <summary>
    /// Drawing primitives of the print engine. A page being printed is held in kartka, the free
    /// area left on it in obszarZadruku and the next free line in CursorY; every Print* call draws on
    /// kartka.Graphics (page units are the printer's 1/100 inch) and returns the Y below what it drew.
    /// </summary>
    public static class PrintInstruction
    {
        internal enum BorderTyp
        {
            Empty,
            Normal,
            Soft,
            Telbetor3D
        }

        /// <summary>
        /// One text to draw: the text, its font, colour and format and the width it wraps in
        /// (0 means up to the right edge of the print area), the background behind it and the
        /// angle it is turned by (90: read from the bottom up).
        /// </summary>
        public class PrintTextParameter
        {
            internal Color backgroundColor = Color.Empty;
            internal float angle = 0;
            internal string text = "";
            internal Font font = new Font("Arial", 8);
            internal Color color = Color.Black;
            internal StringFormat format = new StringFormat();
            internal float width_pix = 0;
        }

        internal static PrintPageEventArgs kartka;
        internal static RectangleF obszarZadruku;
        internal static float CursorY;
        internal static ParametryDrukuClass parametry;
        internal static Lang printLang;
        internal static classTableStyle staticTableStyle = new classTableStyle();
        internal static int pageNumber;
        internal static Color colorBorder = Color.Black;

        internal static string userName = "";
        internal static string adress = "";
        internal static string city = "";
        internal static string zipCode = "";
        internal static string email = "";
        internal static string phoneNumbe = "";

        /// <summary>Space between a border and the text inside it.</summary>
        const float padding = 2f;
        static Font footFont = new Font("Arial", 7);

        static Graphics G
        {
            get { return kartka.Graphics; }
        }

        #region text
        static float TextWidth(float x, PrintTextParameter p)
        {
            if (p.width_pix > 0) return p.width_pix;
            float w = obszarZadruku.Right - x;
            return w > 1 ? w : obszarZadruku.Width;
        }

        internal static SizeF TextSize(string text, Font font, SizeF area, StringFormat format)
        {
            // A text padded with spaces (column widths of annex 9) keeps the room they give.
            if (!string.IsNullOrWhiteSpace(text) && text.EndsWith(" ")) { format = new StringFormat(format ?? StringFormat.GenericDefault); format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces; }
            if (string.IsNullOrEmpty(text)) text = " ";
            if (kartka != null)
                return kartka.Graphics.MeasureString(text, font, area, format);
            using (Bitmap b = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(b))
            {
                g.PageUnit = GraphicsUnit.Display;
                return g.MeasureString(text, font, area, format);
            }
        }

        /// <summary>Height the text takes at x with its border padding.</summary>
        internal static float PrintTextHeight(float x, PrintTextParameter p, BorderTyp border = BorderTyp.Empty)
        {
            float w = TextWidth(x, p);
            float pad = border == BorderTyp.Empty ? 0 : 2 * padding;
            return TextSize(p.text, p.font, new SizeF(Math.Max(1, w - pad), 0), p.format).Height + pad;
        }

        internal static SizeF PrintTextWithFormatingCalculateSize(PrintTextParameter p)
        {
            float w = p.width_pix > 0 ? p.width_pix : obszarZadruku.Width;
            return TextSize(p.text, p.font, new SizeF(w, 0), p.format);
        }

        internal static float PrintText(float x, float y, PrintTextParameter p)
        {
            return PrintText(x, y, p, BorderTyp.Empty, Color.Empty, 0, 0, false);
        }

        internal static float PrintText(float x, float y, PrintTextParameter p, BorderTyp border)
        {
            return PrintText(x, y, p, border, Color.Empty, 0, 0, false);
        }

        internal static float PrintText(float x, float y, PrintTextParameter p, BorderTyp border, float wymaganaWysokosc)
        {
            return PrintText(x, y, p, border, Color.Empty, wymaganaWysokosc, 0, false);
        }

        internal static float PrintText(float x, float y, PrintTextParameter p, BorderTyp border, float wymaganaWysokosc, float margines)
        {
            return PrintText(x, y, p, border, Color.Empty, wymaganaWysokosc, margines, false);
        }

        internal static float PrintText(float x, float y, PrintTextParameter p, BorderTyp border, Color tlo)
        {
            return PrintText(x, y, p, border, tlo, 0, 0, false);
        }

        internal static float PrintText(float x, float y, PrintTextParameter p, BorderTyp border, float wymaganaWysokosc, Color tlo)
        {
            return PrintText(x, y, p, border, tlo, wymaganaWysokosc, 0, false);
        }

        internal static float PrintText(float x, float y, PrintTextParameter p, BorderTyp border, Color tlo, float wymaganaWysokosc)
        {
            return PrintText(x, y, p, border, tlo, wymaganaWysokosc, 0, false);
        }

        /// <summary>Paragraphs printed one under another from (x, y); returns the bottom of the last.</summary>
        internal static float PrintText(float x, float y, List<PrintTextParameter> akapity, BorderTyp border = BorderTyp.Empty, float wymaganaWysokosc = 0, float margines = 0)
        {
            float start = y;
            float width = 0;
            foreach (PrintTextParameter p in akapity)
            {
                y = PrintText(x, y, p, BorderTyp.Empty, Color.Empty, 0, 0, false);
                width = Math.Max(width, TextWidth(x, p));
            }
            if (y - start < wymaganaWysokosc) y = start + wymaganaWysokosc;
            PrintBorder(new RectangleF(x, start, width, y - start), border);
            return y + margines;
        }

        /// <summary>
        /// Draws the text in a box of the parameter's width at (x, y), on the background colour and
        /// with the border. The box is as high as the wrapped text, or wymaganaWysokosc when that is
        /// larger; margines is added above and below. Returns the bottom of the box.
        /// </summary>
        internal static float PrintText(float x, float y, PrintTextParameter p, BorderTyp border, Color tlo, float wymaganaWysokosc, float margines, bool tylkoPomiar)
        {
            float w = TextWidth(x, p);
            bool pionowo = Math.Abs(p.angle % 180) == 90;
            float h = pionowo
                ? TextSize(p.text, p.font, new SizeF(wymaganaWysokosc > 0 ? wymaganaWysokosc : 10000, 0), p.format).Width + 2 * padding
                : PrintTextHeight(x, p, border) + 2 * margines;
            // A height below the padded text's is the text measured at the box's full width: it gets that room, unpadded.
            bool bezOdstepu = !pionowo && wymaganaWysokosc > 0 && wymaganaWysokosc < h;
            if (bezOdstepu) h = PrintTextHeight(x, p) + 2 * margines;
            if (wymaganaWysokosc > h) h = wymaganaWysokosc;
            RectangleF box = new RectangleF(x, y, w, h);
            if (!tylkoPomiar)
            {
                if (tlo.IsEmpty) tlo = p.backgroundColor;
                if (!tlo.IsEmpty && tlo.A > 0)
                    using (SolidBrush b = new SolidBrush(tlo)) G.FillRectangle(b, box);
                RectangleF txt = box;
                if (border != BorderTyp.Empty && !bezOdstepu) txt.Inflate(-padding, -padding);
                txt.Y += margines;
                txt.Height -= 2 * margines;
                PrintBorder(box, border); // before the text, which may reach the border
                using (SolidBrush b = new SolidBrush(p.color.IsEmpty ? Color.Black : p.color))
                {
                    if (p.angle != 0)
                    {
                        var stan = G.Save();
                        G.TranslateTransform(txt.X + txt.Width / 2f, txt.Y + txt.Height / 2f);
                        G.RotateTransform(-p.angle);
                        RectangleF r = pionowo ? new RectangleF(-txt.Height / 2f, -txt.Width / 2f, txt.Height, txt.Width)
                                               : new RectangleF(-txt.Width / 2f, -txt.Height / 2f, txt.Width, txt.Height);
                        G.DrawString(p.text ?? "", p.font, b, r, p.format);
                        G.Restore(stan);
                    }
                    else // the box holds the whole text: drawn untrimmed, as Mono's printer cuts lines that fit to an ellipsis
                        using (StringFormat f = new StringFormat(p.format ?? StringFormat.GenericDefault) { Trimming = StringTrimming.None })
                            G.DrawString(p.text ?? "", p.font, b, txt, f);
                }
            }
            return y + h;
        }

        /// <summary>Same as PrintText, but returns the height of the box instead of its bottom.</summary>
        internal static float PrintLabel(float x, float y, PrintTextParameter p, BorderTyp border = BorderTyp.Empty, float wymaganaWysokosc = 0)
        {
            return PrintText(x, y, p, border, Color.Empty, wymaganaWysokosc, 0, false) - y;
        }

        internal static float PrintLabel(float x, float y, PrintTextParameter p, BorderTyp border, float wymaganaWysokosc, Color tlo)
        {
            return PrintText(x, y, p, border, tlo, wymaganaWysokosc, 0, false) - y;
        }

        /// <summary>Text drawn inside a box as high as wymaganaWysokosc (or the text, when -1/0).</summary>
        internal static float PrintTextInBox(float x, float y, PrintTextParameter p, BorderTyp border, float wymaganaWysokosc, float margines)
        {
            return PrintText(x, y, p, border, Color.Empty, wymaganaWysokosc, margines, false);
        }

        /// <summary>
        /// A label with its value on the right of it in one row of the given width. Returns the
        /// bottom of the row.
        /// </summary>
        internal static float PrintLabelAndText(float x, float y, PrintTextParameter label, PrintTextParameter value, float width, BorderTyp border = BorderTyp.Empty, float wymaganaWysokosc = 0, bool wartoscPogrubiona = false)
        {
            SizeF ls = TextSize(label.text, label.font, new SizeF(width, 0), label.format);
            float labelWidth = Math.Min(ls.Width + 2, width / 2f);
            if (string.IsNullOrEmpty(label.text)) labelWidth = 0;
            Font valueFont = wartoscPogrubiona ? new Font(value.font, value.font.Style | FontStyle.Bold) : value.font;
            float lh = TextSize(label.text, label.font, new SizeF(Math.Max(1, labelWidth), 0), label.format).Height;
            float vh = TextSize(value.text, valueFont, new SizeF(Math.Max(1, width - labelWidth), 0), value.format).Height;
            float h = Math.Max(Math.Max(lh, vh), wymaganaWysokosc);
            using (SolidBrush b = new SolidBrush(label.color))
                G.DrawString(label.text ?? "", label.font, b, new RectangleF(x, y, labelWidth, h), label.format);
            using (SolidBrush b = new SolidBrush(value.color))
                G.DrawString(value.text ?? "", valueFont, b, new RectangleF(x + labelWidth, y, width - labelWidth, h), value.format);
            PrintBorder(new RectangleF(x, y, width, h), border);
            return y + h;
        }

        /// <summary>A check box (ticked or not) followed by its text; returns the bottom of the row.</summary>
        internal static float PrintCheckBox(float x, float y, PrintTextParameter p, bool zaznaczony, float width = 0, BorderTyp border = BorderTyp.Empty, float wymaganaWysokosc = 0, bool tekstPrzed = false)
        {
            float box = Math.Max(6f, p.font.GetHeight(G) * 0.8f);
            if (width <= 0) width = TextWidth(x, p);
            float textWidth = Math.Max(1, width - box - 4);
            float th = TextSize(p.text, p.font, new SizeF(textWidth, 0), p.format).Height;
            float h = Math.Max(Math.Max(th, box), wymaganaWysokosc);
            float boxX = tekstPrzed ? x + width - box : x;
            float textX = tekstPrzed ? x : x + box + 4;
            RectangleF r = new RectangleF(boxX, y + (Math.Min(h, th) - box) / 2f + 1, box, box);
            G.DrawRectangle(Pens.Black, r.X, r.Y, r.Width, r.Height);
            if (zaznaczony)
            {
                using (Pen pen = new Pen(Color.Black, 1.5f))
                {
                    G.DrawLine(pen, r.Left + 1, r.Top + 1, r.Right - 1, r.Bottom - 1);
                    G.DrawLine(pen, r.Left + 1, r.Bottom - 1, r.Right - 1, r.Top + 1);
                }
            }
            using (SolidBrush b = new SolidBrush(p.color))
                G.DrawString(p.text ?? "", p.font, b, new RectangleF(textX, y, textWidth, h), p.format);
            PrintBorder(new RectangleF(x, y, width, h), border);
            return y + h;
        }

        /// <summary>
        /// How many characters of the text fit in the given height. Returns the height they take.
        /// </summary>
        internal static float MeasureTextCharacterCount(float wysokosc, PrintTextParameter p, BorderTyp border, float margines, out int iloscZnakow)
        {
            float w = TextWidth(obszarZadruku.X, p);
            float pad = (border == BorderTyp.Empty ? 0 : 2 * padding) + 2 * margines;
            string text = string.IsNullOrEmpty(p.text) ? " " : p.text;
            if (wysokosc - pad <= 0)
            {
                iloscZnakow = 0;
                return 0;
            }
            int lines;
            using (StringFormat sf = (StringFormat)p.format.Clone())
            {
                // Only whole lines count as fitting.
                sf.FormatFlags |= StringFormatFlags.LineLimit;
                SizeF s = G.MeasureString(text, p.font, new SizeF(Math.Max(1, w - pad), wysokosc - pad), sf, out iloscZnakow, out lines);
                // An empty text is measured as " " for its height, but none of it is there to print.
                if (string.IsNullOrEmpty(p.text)) iloscZnakow = 0;
                return s.Height + pad;
            }
        }

        internal static float PercentObszarZadrukuWidth(float procent)
        {
            return obszarZadruku.Width * procent / 100f;
        }
        #endregion

        #region lines and borders
        static Pen BorderPen(BorderTyp border)
        {
            switch (border)
            {
                case BorderTyp.Soft:
                    return new Pen(Color.Gray, 0.5f);
                case BorderTyp.Telbetor3D:
                    return new Pen(colorBorder, 1.5f);
                default:
                    return new Pen(colorBorder, 1f);
            }
        }

        internal static void PrintBorder(RectangleF r, BorderTyp border = BorderTyp.Normal)
        {
            if (border == BorderTyp.Empty) return;
            using (Pen pen = BorderPen(border))
            {
                if (border == BorderTyp.Telbetor3D)
                {
                    using (Pen shadow = new Pen(Color.Gray, 2f))
                    {
                        G.DrawLine(shadow, r.Left + 2, r.Bottom + 1, r.Right + 1, r.Bottom + 1);
                        G.DrawLine(shadow, r.Right + 1, r.Top + 2, r.Right + 1, r.Bottom + 1);
                    }
                }
                G.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
            }
        }

        /// <summary>A line from (X, Y) to (Right, Bottom) of the rectangle.</summary>
        internal static void PrintLine(RectangleF r, BorderTyp border = BorderTyp.Normal)
        {
            if (border == BorderTyp.Empty) return;
            using (Pen pen = BorderPen(border))
                G.DrawLine(pen, r.Left, r.Top, r.Right, r.Bottom);
        }

        /// <summary>Horizontal line of the given width.</summary>
        internal static void PrintLineW(float x, float y, float width, BorderTyp border = BorderTyp.Normal)
        {
            PrintLine(new RectangleF(x, y, width, 0), border);
        }

        internal static void PrintLineW(float x, float y, float width, BorderTyp border, Color kolor)
        {
            using (Pen pen = BorderPen(border))
            {
                pen.Color = kolor.IsEmpty ? colorBorder : kolor;
                G.DrawLine(pen, x, y, x + width, y);
            }
        }

        /// <summary>Vertical line of the given height.</summary>
        internal static void PrintLineH(float x, float y, float height, BorderTyp border = BorderTyp.Normal)
        {
            PrintLine(new RectangleF(x, y, 0, height), border);
        }
        #endregion

        #region page
        /// <summary>
        /// Footer of a content page: a line and the footer text (protocol number and page) below the
        /// print area, the licensee at the left. The print area ends above it.
        /// </summary>
        internal static void PrintFoot(bool isPreview, string footer, Color kolor)
        {
            float h = footFont.GetHeight(G) + 4;
            RectangleF r = new RectangleF(obszarZadruku.X, obszarZadruku.Bottom - h, obszarZadruku.Width, h);
            using (Pen pen = new Pen(kolor.IsEmpty ? Color.Black : kolor, 1f))
                G.DrawLine(pen, r.Left, r.Top, r.Right, r.Top);
            using (StringFormat sf = new StringFormat() { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
                G.DrawString(footer ?? "", footFont, Brushes.Black, r, sf);
            using (StringFormat sf = new StringFormat() { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center })
                G.DrawString(userName ?? "", footFont, Brushes.Gray, r, sf);
            obszarZadruku.Height -= h + 4;
        }

        /// <summary>A page without the footer line (the title page): only the footer text at the bottom.</summary>
        internal static void PrintPaper(bool isPreview, string footer, Color kolor)
        {
            if (string.IsNullOrEmpty(footer)) return;
            float h = footFont.GetHeight(G) + 4;
            RectangleF r = new RectangleF(obszarZadruku.X, obszarZadruku.Bottom - h, obszarZadruku.Width, h);
            using (StringFormat sf = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            using (SolidBrush b = new SolidBrush(kolor.IsEmpty ? Color.Black : kolor))
                G.DrawString(footer, footFont, b, r, sf);
            obszarZadruku.Height -= h + 4;
        }
        #endregion

        #region images
        /// <summary>
        /// Draws the image (or the crop part of it, when crop is not empty) scaled to fit the
        /// rectangle with its proportions kept, centred when wysrodkuj. Returns where it was drawn.
        /// </summary>
        internal static RectangleF PrintProporionalImage(Graphics g, Image image, RectangleF rect, bool wysrodkuj, RectangleF crop)
        {
            if (image == null || rect.Width <= 0 || rect.Height <= 0) return new RectangleF(rect.X, rect.Y, 0, 0);
            RectangleF src = crop.IsEmpty ? new RectangleF(0, 0, image.Width, image.Height) : crop;
            float scale = Math.Min(rect.Width / src.Width, rect.Height / src.Height);
            float w = src.Width * scale, h = src.Height * scale;
            float x = rect.X, y = rect.Y;
            if (wysrodkuj)
            {
                x += (rect.Width - w) / 2f;
                y += (rect.Height - h) / 2f;
            }
            RectangleF dest = new RectangleF(x, y, w, h);
            g.DrawImage(image, dest, src, GraphicsUnit.Pixel);
            return dest;
        }

        internal static RectangleF PrintProporionalImage(Graphics g, Image image, RectangleF rect, bool wysrodkuj = true)
        {
            return PrintProporionalImage(g, image, rect, wysrodkuj, new RectangleF());
        }

        /// <summary>As PrintProporionalImage, but the image keeps to the top of the rectangle.</summary>
        internal static RectangleF PrintProporionalImageOnTopOfPage(Graphics g, Image image, RectangleF rect, bool wysrodkuj, RectangleF crop)
        {
            if (image == null || rect.Width <= 0 || rect.Height <= 0) return new RectangleF(rect.X, rect.Y, 0, 0);
            RectangleF src = crop.IsEmpty ? new RectangleF(0, 0, image.Width, image.Height) : crop;
            float scale = Math.Min(rect.Width / src.Width, rect.Height / src.Height);
            float w = src.Width * scale, h = src.Height * scale;
            float x = wysrodkuj ? rect.X + (rect.Width - w) / 2f : rect.X;
            RectangleF dest = new RectangleF(x, rect.Y, w, h);
            g.DrawImage(image, dest, src, GraphicsUnit.Pixel);
            return dest;
        }
        #endregion

        #region grids and tables
        static float[] ColumnWidths(List<int> procenty, float width)
        {
            float suma = 0;
            foreach (int p in procenty) suma += p;
            if (suma <= 0) suma = 1;
            float[] w = new float[procenty.Count];
            for (int i = 0; i < w.Length; i++) w[i] = width * procenty[i] / suma;
            return w;
        }

        /// <summary>Height of one grid row: the columns share the width by the given weights.</summary>
        internal static float PrintGridRow_CalculateHeight(List<int> procenty, PrintTextParameter[] komorki, BorderTyp border, float x, float y, float width)
        {
            float[] w = ColumnWidths(procenty, width);
            float h = 0;
            float pad = border == BorderTyp.Empty ? 0 : 2 * padding;
            for (int i = 0; i < komorki.Length && i < w.Length; i++)
            {
                if (komorki[i] == null) continue;
                h = Math.Max(h, TextSize(komorki[i].text, komorki[i].font, new SizeF(Math.Max(1, w[i] - pad), 0), komorki[i].format).Height + pad);
            }
            return h;
        }

        /// <summary>Draws one grid row and returns its bottom.</summary>
        internal static float PrintGridRow(List<int> procenty, PrintTextParameter[] komorki, BorderTyp border, float x, float y, float width)
        {
            float[] w = ColumnWidths(procenty, width);
            float h = PrintGridRow_CalculateHeight(procenty, komorki, border, x, y, width);
            float cx = x;
            for (int i = 0; i < w.Length; i++)
            {
                if (i < komorki.Length && komorki[i] != null)
                {
                    float keep = komorki[i].width_pix;
                    komorki[i].width_pix = w[i];
                    PrintText(cx, y, komorki[i], border, Color.Empty, h, 0, false);
                    komorki[i].width_pix = keep;
                }
                else
                    PrintBorder(new RectangleF(cx, y, w[i], h), border);
                cx += w[i];
            }
            return y + h;
        }

        /// <summary>Rows of cells, each row drawn by PrintGridRow; returns the bottom of the last row.</summary>
        internal static float PrintGridText(List<int> procenty, PrintTextParameter[][] wiersze, BorderTyp border, float x, float y, float width)
        {
            foreach (PrintTextParameter[] wiersz in wiersze)
            {
                if (wiersz == null) continue;
                y = PrintGridRow(procenty, wiersz, border, x, y, width);
            }
            return y;
        }

        internal static float PrintStaticTable(List<DataGridViewColumn> kolumny, DataTable tabela, Dictionary<string, string[]> comboboxes, float x, float y, float width)
        {
            return PrintStaticTable2(kolumny, tabela, comboboxes, x, y, width, -1f, 0, out _);
        }

        /// <summary>
        /// Prints the table from row startRow down while the rows fit in the print area: a header
        /// row of the visible columns' header texts, then one row a data row (the column's Name or
        /// DataPropertyName picks the field; a combo box column shows the item its value indexes).
        /// The columns share the width by their MinimumWidth (or Width). wysokoscWiersza above 0
        /// is the least row height. lastPrintedRow is the last row drawn (the row before the first when none).
        /// Returns the bottom of the table.
        /// </summary>
        internal static float PrintStaticTable2(List<DataGridViewColumn> kolumny, DataTable tabela, Dictionary<string, string[]> comboboxes, float x, float y, float width, float wysokoscWiersza, int startRow, out int lastPrintedRow)
        {
            lastPrintedRow = Math.Max(0, startRow) - 1;
            classTableStyle st = staticTableStyle ?? new classTableStyle();
            List<DataGridViewColumn> widoczne = new List<DataGridViewColumn>();
            List<int> wagi = new List<int>();
            foreach (DataGridViewColumn c in kolumny)
            {
                if (!c.Visible) continue;
                widoczne.Add(c);
                wagi.Add(Math.Max(1, c.MinimumWidth > 5 ? c.MinimumWidth : c.Width));
            }
            if (widoczne.Count == 0 || tabela == null) return y;

            PrintTextParameter[] naglowek = new PrintTextParameter[widoczne.Count];
            for (int i = 0; i < widoczne.Count; i++)
            {
                naglowek[i] = new PrintTextParameter() { text = widoczne[i].HeaderText, font = st.tableHeaderFont, color = st.tableHeaderFontColor, format = st.tableHeaderFormat };
            }
            float hh = PrintGridRow_CalculateHeight(wagi, naglowek, BorderTyp.Normal, x, y, width);
            if (y + hh > obszarZadruku.Bottom) return y;
            float[] w = ColumnWidths(wagi, width);
            float cx = x;
            using (SolidBrush b = new SolidBrush(st.tableHeaderBackground))
                G.FillRectangle(b, x, y, width, hh);
            y = PrintGridRow(wagi, naglowek, BorderTyp.Normal, x, y, width);

            for (int r = Math.Max(0, startRow); r < tabela.Rows.Count; r++)
            {
                PrintTextParameter[] komorki = new PrintTextParameter[widoczne.Count];
                for (int i = 0; i < widoczne.Count; i++)
                {
                    string pole = tabela.Columns.Contains(widoczne[i].Name) ? widoczne[i].Name : widoczne[i].DataPropertyName;
                    string wartosc = pole != null && tabela.Columns.Contains(pole) ? tabela.Rows[r][pole].ToString() : "";
                    string[] items;
                    int idx;
                    if (comboboxes != null && pole != null && comboboxes.TryGetValue(pole, out items) && int.TryParse(wartosc, out idx) && idx >= 0 && idx < items.Length)
                        wartosc = items[idx];
                    komorki[i] = new PrintTextParameter() { text = wartosc, font = st.tableFont, color = st.tableFontColor };
                }
                float rh = Math.Max(PrintGridRow_CalculateHeight(wagi, komorki, BorderTyp.Normal, x, y, width), wysokoscWiersza);
                if (y + rh > obszarZadruku.Bottom) break;
                using (SolidBrush b = new SolidBrush(st.tableBackground))
                    G.FillRectangle(b, x, y, width, rh);
                float cy = y;
                cx = x;
                for (int i = 0; i < komorki.Length; i++)
                {
                    komorki[i].width_pix = w[i];
                    PrintText(cx, cy, komorki[i], BorderTyp.Normal, Color.Empty, rh, 0, false);
                    cx += w[i];
                }
                y += rh;
                lastPrintedRow = r;
            }
            return y;
        }
        #endregion
    }
}
