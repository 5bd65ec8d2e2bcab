/*
 * Draws tooltips itself. Popup sets the size, either from the fixed Size or from the measured text
 * and bold title. Draw then paints the background, the border, the bold title and the word-wrapped
 * text inside the same margin.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvvoZa.Pomocnicze
{
    /// <summary>
    /// A tooltip drawn by the program: in its own font, with its title, and either sized to its
    /// text (AutoSize) or to a fixed Size.
    /// </summary>
    public class OwnerDrawnToolTip : ToolTip
    {
        public OwnerDrawnToolTip()
        {
            // Without OwnerDraw the Draw event never fires, and the system paints the tip itself.
            OwnerDraw = true;
            Popup += OwnerDrawnToolTip_Popup;
            Draw += OwnerDrawnToolTip_Draw;
        }

        public Font Font { get; set; } = SystemFonts.DefaultFont;

        public bool AutoSize { get; set; } = true;

        /// <summary>
        /// Read only when AutoSize is false; the tooltip then takes this size unchanged.
        /// </summary>
        public Size Size { get; set; }

        /// <summary>
        /// Padding on every side. Popup adds it twice to each dimension and Draw removes it with
        /// Inflate, so the two stay in step.
        /// </summary>
        private const int margines = 4;

        private void OwnerDrawnToolTip_Popup(object sender, PopupEventArgs e)
        {
            if (!AutoSize)
            {
                e.ToolTipSize = Size;
                return;
            }
            string tekst = GetToolTip(e.AssociatedControl);
            // Empty text is measured as one space, so the tip still gets the height of one line.
            Size rozmiar = TextRenderer.MeasureText(string.IsNullOrEmpty(tekst) ? " " : tekst, Font);
            if (!string.IsNullOrEmpty(ToolTipTitle))
            {
                Size tytul = TextRenderer.MeasureText(ToolTipTitle, new Font(Font, FontStyle.Bold));
                // Example: text of 100 by 15 and a title of 80 by 15 give 100 by 30, which becomes
                // 108 by 38 with the margins.
                rozmiar = new Size(System.Math.Max(rozmiar.Width, tytul.Width), rozmiar.Height + tytul.Height);
            }
            e.ToolTipSize = new Size(rozmiar.Width + 2 * margines, rozmiar.Height + 2 * margines);
        }

        private void OwnerDrawnToolTip_Draw(object sender, DrawToolTipEventArgs e)
        {
            e.DrawBackground();
            e.DrawBorder();
            Rectangle obszar = Rectangle.Inflate(e.Bounds, -margines, -margines);
            if (!string.IsNullOrEmpty(ToolTipTitle))
            {
                using (Font pogrubiona = new Font(Font, FontStyle.Bold))
                {
                    Size tytul = TextRenderer.MeasureText(ToolTipTitle, pogrubiona);
                    TextRenderer.DrawText(e.Graphics, ToolTipTitle, pogrubiona, obszar, ForeColor, TextFormatFlags.Left | TextFormatFlags.Top);
                    // The text area starts below the title and is shortened by the title's height.
                    obszar = new Rectangle(obszar.X, obszar.Y + tytul.Height, obszar.Width, obszar.Height - tytul.Height);
                }
            }
            TextRenderer.DrawText(e.Graphics, e.ToolTipText, Font, obszar, ForeColor, TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.WordBreak);
        }
    }
}
