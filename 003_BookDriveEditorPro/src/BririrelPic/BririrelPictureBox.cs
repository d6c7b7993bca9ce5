using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BririrelPic
{
    /// <summary>
    /// A PictureBox that draws the crop mark over the page. The owner places the mark with
    /// DrawSelection and moves it with moveMark; the user resizes it by dragging the grip at its
    /// lower right corner, and markMoveEvent then reports the new corners (startW, endW) in
    /// control pixels.
    /// </summary>
    public class BririrelPictureBox : PictureBox
    {
        const int GRIP = 6;

        /// <summary>True once a mark has been drawn.</summary>
        public bool select_status = false;
        public Point startW;
        public Point endW;
        public event EventHandler markMoveEvent;

        bool resizing = false;

        public void DrawSelection(Point start, Point end)
        {
            startW = start;
            endW = end;
            select_status = true;
            Invalidate();
        }

        public void moveMark(Point start, Point end)
        {
            startW = start;
            endW = end;
            Invalidate();
        }

        /// <summary>
        /// The grip lies just below and right of the lower right corner, outside the area that
        /// the owner treats as a move.
        /// </summary>
        Rectangle Grip
        {
            get { return new Rectangle(endW.X - GRIP / 2, endW.Y, GRIP, GRIP); }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (select_status && e.Button == MouseButtons.Left && Grip.Contains(e.Location))
                resizing = true;
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (resizing)
            {
                endW = new Point(Math.Max(e.X, startW.X + GRIP), Math.Max(e.Y, startW.Y + GRIP));
                Invalidate();
                if (markMoveEvent != null)
                    markMoveEvent(this, EventArgs.Empty);
            }
            else if (select_status && Grip.Contains(e.Location))
            {
                Cursor = Cursors.SizeNWSE;
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            resizing = false;
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (!select_status)
                return;
            using (Pen pen = new Pen(Color.Red, 1))
            {
                pen.DashStyle = DashStyle.Dash;
                pe.Graphics.DrawRectangle(pen, startW.X, startW.Y, endW.X - startW.X, endW.Y - startW.Y);
            }
            pe.Graphics.FillRectangle(Brushes.Red, Grip);
        }
    }
}
