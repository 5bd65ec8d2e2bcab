using System;
using System.Drawing;
using System.Drawing.Printing;

namespace BraroRa.Wydruki
{
    /// <summary>
    /// Layout of the label sheet: the labels fill the page row by row, as many in a row as the
    /// page width takes. The sizes are in millimetres (wymiaryEtykietyClass, kept in the user
    /// settings); ObszarKomorki gives a label's rectangle in page units (1/100 inch).
    /// </summary>
    internal partial class ClassPrintControlkiTools
    {
        wymiaryEtykietyClass wymiary;
        bool isPreview;

        internal ClassPrintControlkiTools(wymiaryEtykietyClass _wymiary, bool _isPreview)
        {
            wymiary = _wymiary;
            isPreview = _isPreview;
        }

        static float MM(float mm)
        {
            return mm * 100f / 25.4f;
        }

        /// <summary>Rectangle of label komorka (1 is the top left one).</summary>
        internal RectangleF ObszarKomorki(int komorka)
        {
            float szerokoscStrony = 297f;
            if (PrintInstruction.kartka != null)
            {
                PageSettings ps = PrintInstruction.kartka.PageSettings;
                szerokoscStrony = (ps.Landscape ? ps.PaperSize.Height : ps.PaperSize.Width) * 25.4f / 100f;
            }
            int wRzedzie = Math.Max(1, (int)((szerokoscStrony - wymiary.marginesLeft + wymiary.offset) / (wymiary.widthEtykieta + wymiary.offset)));
            int kolumna = (komorka - 1) % wRzedzie;
            int wiersz = (komorka - 1) / wRzedzie;
            RectangleF r = new RectangleF(
                MM(wymiary.marginesLeft + kolumna * (wymiary.widthEtykieta + wymiary.offset)),
                MM(wymiary.marginesHeight + wiersz * (wymiary.heightEtykieta + wymiary.offset)),
                MM(wymiary.widthEtykieta),
                MM(wymiary.heightEtykieta));
            // A printer draws from the edge of its printable area, the preview from the paper edge.
            if (!isPreview && PrintInstruction.kartka != null)
            {
                r.X -= PrintInstruction.kartka.PageSettings.HardMarginX;
                r.Y -= PrintInstruction.kartka.PageSettings.HardMarginY;
            }
            r.Inflate(-MM(wymiary.padding), -MM(wymiary.padding));
            return r;
        }
    }
}
