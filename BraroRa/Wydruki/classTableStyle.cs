/*
 * Holds the default colors, fonts and header text format for drawing a table on a printout, with
 * separate border, background, font color and font for the header row and the body cells.
 */
using System.Drawing;

namespace BraroRa.Wydruki
{
    class classTableStyle
    {
        internal Color tableHederBorderColor = Color.Black;
        internal Color tableHeaderBackground = Color.Silver;
        internal Color tableHeaderFontColor = Color.Black;
        internal Font tableHeaderFont = new Font("Arial", 8, FontStyle.Regular);
        /// <summary>
        /// Starts with default settings; the constructor centers it.
        /// </summary>
        internal StringFormat tableHeaderFormat = new StringFormat();

        internal Color tableBorderColor = Color.Black;
        internal Color tableBackground = Color.White;
        internal Color tableFontColor = Color.Black;
        internal Font tableFont = new Font("Arial", 8, FontStyle.Regular);

        internal classTableStyle()
        {
            // When drawn into a cell rectangle, header text is centered both across and down the
            // cell.
            tableHeaderFormat.Alignment = StringAlignment.Center;
            tableHeaderFormat.LineAlignment = StringAlignment.Center;
        }
    }
}
