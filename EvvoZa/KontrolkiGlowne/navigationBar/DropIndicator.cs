/*
 * Draws a black drop-position marker on a panel, with the shape picked by the public mode field.
 * Modes 0 and 2 draw a 2-pixel horizontal line at y=5, with small filled arrowheads at both ends.
 * Mode 1 draws only one arrowhead at the left edge, and any other value draws nothing. The
 * background is never painted and 0x20 is added to the extended window style. Only the marker
 * strokes are drawn on the panel. mode is read only inside OnPaint, so changing it has no visible
 * effect until the panel repaints.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.navigationBar
{
    public class DropIndicator : Panel
    {
        /// <summary>
        /// Picks the drawing in OnPaint: 0 and 2 draw the line marker and 1 draws the single
        /// arrowhead.
        /// </summary>
        public int mode;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                // ORs the 0x20 bit into the extended style and keeps every bit the base Panel
                // already set.
                param.ExStyle |= 0x20;
                return param;
            }
        }

        /// <summary>
        /// Leaving this empty means the panel never fills its background, so only the strokes from
        /// OnPaint are drawn.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            //Do nothing
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            switch (mode)
            {
                case 0:
                    DrawLeafTopPlaceholders(e.Graphics);
                    break;
                case 1:
                    DrawAddToFolderPlaceholder(e.Graphics);
                    break;
                case 2:
                    DrawLeafBottomPlaceholders(e.Graphics);
                    break;
            }
        }
        private void DrawLeafTopPlaceholders(Graphics g)
        {
            int left = 0;
            // right sits 4 pixels in from the edge, and the right arrowhead spans from right-4 to
            // right. With Width 100, right = 96, the arrowhead covers x 92–96 and the line runs
            // from x 0 to 96. The arrowheads span y 0–9, so the panel needs a height of at least
            // 10 to show them whole.
            int right = this.Width - 4;
            Point[] demoArrowLeft = {  new Point(left, 1),
                                                new Point(left, 9),
                                                new Point(left + 4, 5),
                                                new Point(left + 4, 4),
                                                new Point(left, 0) };
            Point[] demoArrowRigth = {  new Point(right, 1),
                                                new Point(right, 9),
                                                new Point(right - 4, 5),
                                                new Point(right - 4, 4),
                                                new Point(right, 0) };

            g.FillPolygon(Brushes.Black, demoArrowLeft);
            g.FillPolygon(Brushes.Black, demoArrowRigth);
            g.DrawLine(new Pen(Color.Black, 2), new Point(left, 5), new Point(right, 5));
            g.Flush();
        }
        /// <summary>
        /// Draws the same points as DrawLeafTopPlaceholders, so modes 0 and 2 look identical.
        /// </summary>
        private void DrawLeafBottomPlaceholders(Graphics g)
        {
            int left = 0;
            int right = this.Width - 4;
            Point[] demoArrowLeft = {  new Point(left, 1),
                                                new Point(left, 9),
                                                new Point(left + 4, 5),
                                                new Point(left + 4, 4),
                                                new Point(left, 0) };
            Point[] demoArrowRigth = {  new Point(right, 1),
                                                new Point(right, 9),
                                                new Point(right - 4, 5),
                                                new Point(right - 4, 4),
                                                new Point(right, 0) };

            g.FillPolygon(Brushes.Black, demoArrowLeft);
            g.FillPolygon(Brushes.Black, demoArrowRigth);
            g.DrawLine(new Pen(Color.Black, 2), new Point(left, 5), new Point(right, 5));
            g.Flush();
        }
        private void DrawAddToFolderPlaceholder(Graphics g)
        {
            int left = 0;
            // The first two points are the same, so the fill is a 4-pixel-wide arrowhead pointing
            // left. Its tip is at x=0, y 4–5, and its base is at x=4, from y 0 to 9.
            Point[] demoArrowLeft = {  
                                            new Point(left+4, 9),
                                            new Point(left+4, 9),
                                            new Point(left, 5),
                                            new Point(left, 4),
                                            new Point(left+4, 0),};
            g.FillPolygon(Brushes.Black, demoArrowLeft);
            g.Flush();
        }
    }
}
