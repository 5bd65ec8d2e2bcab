/*
 * Packs text, font, format, color and width into one PrintTextParameter, ready for
 * PrintInstruction.PrintText. PrintBadanie uses it to lay out table titles.
 */
using System.Drawing;
using BraroRa.Wydruki;


namespace EvvoZa.Wydruk
{
    public class PrintManager
    {
        /// <summary>
        /// Tworzy Paragraph, przygotowuje do umieszczenia na kartce.
        /// </summary>
        public BraroRa.Wydruki.PrintInstruction.PrintTextParameter CreateParagraph(
            string text, Font font, StringFormat format, Color color, float width_pix)
        {
            var result = new BraroRa.Wydruki.PrintInstruction.PrintTextParameter
            {
                text = text,
                font = font,
                format = format,
                color = color,
                width_pix = width_pix
            };

            return result;
        }
    }
}
