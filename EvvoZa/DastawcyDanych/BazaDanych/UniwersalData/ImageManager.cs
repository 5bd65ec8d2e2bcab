/*
 * Lets the user drag and resize a red selection rectangle over a PictureBox, then cut that area
 * out of an image, scale it and show it. SetPictureBox wires the control's events here. MouseDown
 * records whether a corner handle or the body was hit. MouseMove turns the pointer delta into a
 * move or resize, clamps the rectangle to the control and repaints, and Paint draws the frame and
 * handles while drawing is true. The selection is the static rect, shared by all instances and by
 * the handle lambdas. CropImage cuts rect out of croppedImage, and MakeScaledImage enlarges the
 * result into the control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using System.Security.Policy;
using EvvoZa.Enums;
using System.Linq;

namespace EvvoZa.DastawcyDanych.BazaDanych.UniwersalData
{
    public class ImageManager
    {
        public Bitmap originalImage;
        /// <summary>
        /// Source for CropImage and, after it, the cut result; MakeScaledImage also reads it, so it
        /// must be set before either is called.
        /// </summary>
        public Bitmap croppedImage;
        /// <summary>
        /// Output of MakeScaledImage, sized imageScale times croppedImage.
        /// </summary>
        public Bitmap scaledImage;
        /// <summary>
        /// Factor MakeScaledImage multiplies croppedImage's width and height by; 1 keeps the size.
        /// </summary>
        public float imageScale = 1f;
        /// <summary>
        /// Copy of scaledImage that MakeScaledImage assigns to the PictureBox; the next call
        /// disposes it through the control's Image before replacing it.
        /// </summary>
        public Bitmap DisplayImage;
        /// <summary>
        /// Graphics over DisplayImage, kept open until the next MakeScaledImage disposes it and
        /// opens a new one.
        /// </summary>
        Graphics DisplayGraphics;
        public PictureBox pictureBox;

        /// <summary>
        /// Side of each square corner handle in pixels; CreateRectSizableNode centres it on the
        /// corner using the integer half, 5 / 2 = 2.
        /// </summary>
        private static int sizeNodeRect = 5;

        /// <summary>
        /// The selection in PictureBox coordinates; being static, it is one rectangle for all
        /// instances, and CropImage uses it unchanged as pixel coordinates in croppedImage.
        /// </summary>
        public static Rectangle rect;

        /// <summary>
        /// When false, pushing the rectangle past the control's right or bottom edge also ends the
        /// current drag (see TestIfRectInsideArea).
        /// </summary>
        public bool allowDeformingDuringMovement = false;
        /// <summary>
        /// True between MouseDown and MouseUp; MouseMove only changes the rectangle while it is
        /// set.
        /// </summary>
        private bool isClick;

        /// <summary>
        /// Handle grabbed at MouseDown; None means the press was not on a handle, so MouseMove
        /// moves rather than resizes.
        /// </summary>
        private PosSizableRect nodeSelected = PosSizableRect.None;
        /// <summary>
        /// Diagonal resize cursors per corner; any key not listed, such as None, falls back to
        /// Cursors.Cross in GetCursor.
        /// </summary>
        private readonly Dictionary<PosSizableRect, Cursor> MouseCursors = new Dictionary<PosSizableRect, Cursor>()
          {
            { PosSizableRect.LeftUp,     Cursors.SizeNWSE },
            { PosSizableRect.LeftBottom, Cursors.SizeNESW },
            { PosSizableRect.RightUp,    Cursors.SizeNESW },
            { PosSizableRect.RightBottom,Cursors.SizeNWSE }
          };

        /// <summary>
        /// Lambdas rather than fixed rectangles, so each lookup builds the handle from the current
        /// rect; None has no entry, so GetRect returns an empty rectangle for it.
        /// </summary>
        private Dictionary<PosSizableRect, Func<Rectangle>> RectSizableNode = new Dictionary<PosSizableRect, Func<Rectangle>>()
          {
            { PosSizableRect.LeftUp,      () => CreateRectSizableNode(rect.X, rect.Y) },
            { PosSizableRect.LeftBottom,  () => CreateRectSizableNode(rect.X, rect.Y + rect.Height) },
            { PosSizableRect.RightUp,     () => CreateRectSizableNode(rect.X + rect.Width, rect.Y) },
            { PosSizableRect.RightBottom, () => CreateRectSizableNode(rect.X + rect.Width, rect.Y + rect.Height) }
          };

        /// <summary>
        /// Set when MouseDown lands inside rect and cleared by MouseUp; the default branch of
        /// MoveRectangle drags the whole rectangle only while it is true.
        /// </summary>
        private bool move;
        /// <summary>
        /// Pointer position of the previous mouse event; MoveRectangle works from the difference to
        /// it, so each move applies only the step since the last event.
        /// </summary>
        private int oldX, oldY;
        private Bitmap bmp;

        /// <summary>
        /// Decides whether Paint draws the frame and handles.
        /// </summary>
        public bool drawing;

        /// <summary>
        /// Sets the shared rect to r, so it replaces the selection for every instance, and switches
        /// drawing on.
        /// </summary>
        public ImageManager(Rectangle r)
        {
            rect = r;
            isClick = false;
            this.drawing = true;
        }

        /// <summary>
        /// Leaves the shared rect as it is and turns drawing off, so Paint draws no frame.
        /// </summary>
        public ImageManager()
        {
            this.drawing = false;
        }


        /// <summary>
        /// Draws the frame, then one small square per PosSizableRect value; for None, GetRect
        /// supplies an empty rectangle.
        /// </summary>
        public void Draw(Graphics graphics)
        {
            graphics.DrawRectangle(new Pen(Color.Red), rect);
            foreach (var position in (PosSizableRect[])Enum.GetValues(typeof(PosSizableRect)))
            {
                graphics.DrawRectangle(new Pen(Color.Red), GetRect(position));
            }
        }

        public void SetBitmapFile(string filename)
        {
            // A Bitmap built from a file name keeps that file locked while it lives;
            // LoadBitmapUnlocked avoids this by copying the pixels.
            bmp = new Bitmap(filename);
        }

        public void SetBitmap(Bitmap bmp)
        {
            this.bmp = bmp;
        }


        /// <summary>
        /// Must be called before the mouse and paint logic can run, since those handlers use the
        /// pictureBox field; each call adds the four handlers to the given control.
        /// </summary>
        public void SetPictureBox(ref PictureBox pictureBox)
        {
            this.pictureBox = pictureBox;
            this.pictureBox.MouseDown += new MouseEventHandler(PictureBox_MouseDown);
            this.pictureBox.MouseUp += new MouseEventHandler(PictureBox_MouseUp);
            this.pictureBox.MouseMove += new MouseEventHandler(PictureBox_MouseMove);
            this.pictureBox.Paint += new PaintEventHandler(PictureBox_Paint);
        }

        private void PictureBox_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // When drawing is off, nothing is painted and the control is only invalidated
                // again.
                if (drawing)
                    Draw(e.Graphics);
                else
                    pictureBox.Invalidate();
            }
            catch (Exception ex)
            {
                // Paint errors are logged rather than thrown, so a failure inside Draw does not
                // escape the paint event.
                Logger.WriteError("UserRect.PictureBox_Paint " + ex.Message, true);
            }
        }

        private void PictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            isClick = true;
            nodeSelected = PosSizableRect.None;
            // The first handle whose square contains the point wins. A press on a handle that also
            // lies inside rect sets move as well, but MoveRectangle then resizes because
            // nodeSelected is not None.
            nodeSelected = GetNodeSelectable(e.Location);
            // A press outside both the handles and rect leaves move false, so the drag that
            // follows changes nothing.
            if (rect.Contains(new Point(e.X, e.Y)))
                move = true;


            // Baseline for the first MouseMove delta.
            oldX = e.X;
            oldY = e.Y;
        }

        private void PictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            isClick = false;
            move = false;
        }

        private void PictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            // The cursor is updated on every move, pressed or not, so hovering over a corner shows
            // the resize arrow.
            ChangeCursor(e.Location);

            if (!isClick)
                return;

            // Snapshot of the rectangle before this step, restored below if the step leaves either
            // side under 5 pixels.
            Rectangle r = rect; //na możliwe przypadki ArgumentOutOfRangeExcpetion: Value must be positive.
            MoveRectangle(nodeSelected, e);

            // Updated after the move so the next event measures from here; updating before
            // MoveRectangle would make every delta zero.
            oldX = e.X;
            oldY = e.Y;
            // Example: dragging RightBottom left by 4 from width 8 gives width 4 and height
            // round(4 * 0.6) = 2, both under 5, so the step is undone and width stays 8.
            if (rect.Width < 5 || rect.Height < 5) rect = r; //chwilowe roziwazanie na powyższy przypadek

            // Runs after the size check, so the clamped result is what gets painted.
            TestIfRectInsideArea();


            pictureBox.Invalidate();
        }

        /// <summary>
        /// Height for a given width at a fixed 180:300 proportion, that is width * 0.6; for
        /// example, 250 gives 150, and 301 gives 180.6, which the caller rounds to 181.
        /// </summary>
        private double SetRatio(int width)
        {
            return (width / 300.0) * 180;
        }

        //sprawdza czy wycinany rectangle nie znajduje sie częściowo lub wcale poza obszarem przypisanego PictureBoxa
        private void TestIfRectInsideArea()
        {
            // Left and top edges are pushed back to 0, and a non-positive size is raised to 1,
            // before the right and bottom checks use X, Y, Width and Height.
            if (rect.X < 0)
                rect.X = 0;

            if (rect.Y < 0)
                rect.Y = 0;

            if (rect.Width <= 0)
                rect.Width = 1;

            if (rect.Height <= 0)
                rect.Height = 1;

            if (rect.X + rect.Width > this.pictureBox.Width)
            {
                // The right edge is pulled to one pixel inside the control while X stays put; for
                // example, control width 400, X 350 and Width 80 give Width 49.
                rect.Width = this.pictureBox.Width - rect.X - 1;

                if (!allowDeformingDuringMovement) //jeżeli ma możliwość poruszania ale nie deformacji, blokuje tryb edycji
                    isClick = false;
            }
            if (rect.Y + rect.Height > this.pictureBox.Height)
            {
                // Same clamp for the bottom edge; for example, control height 300, Y 200 and
                // Height 150 give Height 99.
                rect.Height = this.pictureBox.Height - rect.Y - 1;

                if (!allowDeformingDuringMovement)
                    isClick = false;
            }

        }


        #region [Methods]
        /// <summary>
        /// Square of side sizeNodeRect centred on (x, y); corner (100, 50) gives (98, 48, 5, 5).
        /// </summary>
        private static Rectangle CreateRectSizableNode(int x, int y)
        {
            return new Rectangle(x - sizeNodeRect / 2, y - sizeNodeRect / 2, sizeNodeRect, sizeNodeRect);
        }

        /// <summary>
        /// Returns an empty rectangle for keys without a handle, such as None, and Contains never
        /// matches a zero-size rectangle.
        /// </summary>
        private Rectangle GetRect(PosSizableRect key)
        {
            if (!RectSizableNode.ContainsKey(key))
                return new Rectangle();
            else
                return RectSizableNode[key].Invoke();
        }

        /// <summary>
        /// Tests positions in the order Enum.GetValues returns them and returns the first hit, or
        /// None if no handle square contains the point.
        /// </summary>
        private PosSizableRect GetNodeSelectable(Point point)
        {
            foreach (var position in (PosSizableRect[])Enum.GetValues(typeof(PosSizableRect)))
            {
                if (GetRect(position).Contains(point))
                    return position;
            }

            return PosSizableRect.None;
        }

        private void ChangeCursor(System.Drawing.Point p)
        {
            pictureBox.Cursor = GetCursor(GetNodeSelectable(p));
        }

        private Cursor GetCursor(PosSizableRect key)
        {
            if (!MouseCursors.ContainsKey(key))
                return Cursors.Cross;
            else
                return MouseCursors[key];
        }

        /// <summary>
        /// Cuts rect out of croppedImage and replaces croppedImage with the cut, so a second call
        /// cuts from the already cut image.
        /// </summary>
        public void CropImage()
        {
            Rectangle cropRect = rect;
            Rectangle displayRect = new Rectangle(0, 0, rect.Width, rect.Height);
            // A Bitmap of zero or negative size throws ArgumentException, so rect must have a
            // positive size when this runs.
            Bitmap target = new Bitmap(rect.Width, rect.Height);
            using (Graphics g = Graphics.FromImage(target))
            {
                g.DrawImage(croppedImage, displayRect, cropRect, GraphicsUnit.Pixel);
            }
            croppedImage = target;
        }

        /// <summary>
        /// The ref parameter, not the pictureBox field, is the control that receives the image.
        /// </summary>
        public void MakeScaledImage(ref PictureBox pictureBox)
        {
            // Sizes are truncated: scale 1.5 on 201 x 100 gives 301 x 150.
            int wid = (int)(imageScale * croppedImage.Width);
            int hgt = (int)(imageScale * croppedImage.Height);
            scaledImage = new Bitmap(wid, hgt);

            using (Graphics gr = Graphics.FromImage(scaledImage))
            {
                Rectangle src_rect = new Rectangle(0, 0, croppedImage.Width, croppedImage.Height);
                Rectangle dest_rect = new Rectangle(0, 0, wid, hgt);

                //skalowanie obrazy do jak najwiekszych wymiarow bez ujawnienia slabych miejsc

                gr.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half; //metoda dzialajaca lepiej przy nieprecyzyjnym wspoczynniku skalowania, uzyta gdy przeskaluje miedzy etykietami

                // Nearest-neighbour copies pixels without blending, so edges stay hard when
                // enlarging; the Half offset aligns pixel centres so the enlarged blocks are not
                // shifted by half a pixel.
                gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;

                gr.DrawImage(croppedImage, dest_rect, src_rect, GraphicsUnit.Pixel);
            }

            // A clone is shown, so the control gets its own bitmap, separate from scaledImage.
            DisplayImage = (scaledImage.Clone()) as Bitmap;
            if (DisplayGraphics != null)
            {
                DisplayGraphics.Dispose();
            }

            DisplayGraphics = Graphics.FromImage(DisplayImage);

            // The control's previous image is disposed before the new one is assigned.
            if (pictureBox.Image != null)
            {
                pictureBox.Image.Dispose();
                pictureBox.Image = null;
            }
            pictureBox.Image = DisplayImage;
            pictureBox.Visible = true;
        }

        /// <summary>
        /// Copies a file-loaded bitmap into a new one and disposes the original inside the using
        /// block, so the returned bitmap holds no lock on the file.
        /// </summary>
        public Bitmap LoadBitmapUnlocked(string fileName)
        {
            using (var bm = new Bitmap(fileName))
            {
                return new Bitmap(bm);
            }
        }

        /// <summary>
        /// Corner handles use only the horizontal pointer change: width changes by it and height is
        /// recomputed as width * 0.6, while rect.Y never changes, so the top edge stays put even
        /// for the upper handles. For example, dragging RightBottom from x 200 to 210 turns 100 x
        /// 60 into 110 x 66.
        /// </summary>
        private void MoveRectangle(PosSizableRect nodeSelected, MouseEventArgs e)
        {
            switch (nodeSelected)
            {
                case PosSizableRect.LeftUp:
                    // Left handles move X by the delta and shrink Width by the same amount, so the
                    // right edge stays where it was.
                    rect.X += e.X - oldX;
                    rect.Width -= e.X - oldX;
                    rect.Height = (int)Math.Round(SetRatio(rect.Width), MidpointRounding.ToEven);
                    break;

                case PosSizableRect.LeftBottom:
                    rect.Width -= e.X - oldX;
                    rect.X += e.X - oldX;
                    rect.Height = (int)Math.Round(SetRatio(rect.Width), MidpointRounding.ToEven);
                    break;

                case PosSizableRect.RightUp:
                    rect.Width += e.X - oldX;
                    rect.Height = (int)Math.Round(SetRatio(rect.Width), MidpointRounding.ToEven);
                    break;

                case PosSizableRect.RightBottom:
                    rect.Width += e.X - oldX;
                    rect.Height = (int)Math.Round(SetRatio(rect.Width), MidpointRounding.ToEven);
                    break;

                default:
                    // With no handle selected, the whole rectangle follows the pointer in both
                    // axes, but only if the press started inside it.
                    if (move)
                    {
                        rect.X = rect.X + e.X - oldX;
                        rect.Y = rect.Y + e.Y - oldY;

                    }
                    break;
            }
        }

        /// <summary>
        /// Funkcja nakłada dodatkowy kolor na obrazek, zrobiona na potrzeby pomiaru miejsc aktywnych na etykietach protokołów wynikowych, jedna się dobrze zachowuje jeżeli farba jest bezbarwna na obrazku
        /// </summary>
        /// <param name="image">Obrazek, który zostanie przerobiony, nie można z nim dalej pracować W TRAKCIE wywoływania metody</param>
        /// <param name="newColor">Kolor dodatkowy (CMY), każdy obszar bedzie posiadał ten kolor</param>
        /// <returns>Obrazek z nowym kolorem</returns>
        public static Bitmap ChangeImageColor(Bitmap image, System.Drawing.Color newColor)
        {
            // Locked as 32bppArgb whatever the stored format, so each pixel is four bytes in
            // memory order B, G, R, A.
            System.Drawing.Imaging.BitmapData bmpData = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            IntPtr m_Scan0;
            // The buffer spans Stride bytes per row; with 4-byte pixels, stepping by 4 lands on
            // every pixel start.
            byte[] m_Bytes = new byte[Math.Abs(bmpData.Stride) * image.Height];
            m_Scan0 = bmpData.Scan0;
            Marshal.Copy(m_Scan0, m_Bytes, 0, m_Bytes.Length);

            for (int i = 0; i < m_Bytes.Length; i += 4)
            {
                // Brightness from weights 0.299 R, 0.5876 G and 0.114 B, inverted: black gives
                // factor 1 (full new colour) and white gives 0 (black). A grey of 128 gives 1 -
                // 128/255 ≈ 0.498, so a new red channel of 200 becomes (byte)99.6 = 99.
                double factor = 1 - Math.Round(0.299 * m_Bytes[i + 2] + 0.5876 * m_Bytes[i + 1] + 0.114 * m_Bytes[i + 0]) / 255; //ustawienie najciemniejszej wartości dla nowego koloru
                m_Bytes[i] = (byte)(newColor.B * factor);
                m_Bytes[i + 1] = (byte)(newColor.G * factor);
                // Alpha at i + 3 is not touched.
                m_Bytes[i + 2] = (byte)(newColor.R * factor);
            }

            // Writing back and unlocking changes the passed bitmap itself; the return value is
            // that same instance.
            Marshal.Copy(m_Bytes, 0, m_Scan0, m_Bytes.Length);
            image.UnlockBits(bmpData);
            return image;
        }

        #endregion
    }
}
