using System.Drawing;

namespace ZalsaRen.Common.Controls
{
    /// <summary>
    /// Rectangle held as its four edges (left, top, right, bottom), as the agenda views compute
    /// their layout. A value type: assigning copies it, and InflateRect/OffsetRect change the
    /// copy they are called on.
    /// </summary>
    public struct CRect
    {
        public int left;
        public int top;
        public int right;
        public int bottom;

        public static readonly CRect Empty = new CRect(0, 0, 0, 0);

        public CRect(int left, int top, int right, int bottom)
        {
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
        }

        public CRect(CRect rect) : this(rect.left, rect.top, rect.right, rect.bottom)
        {
        }

        public CRect(Rectangle rect) : this(rect.Left, rect.Top, rect.Right, rect.Bottom)
        {
        }

        public int Width()
        {
            return right - left;
        }

        public int Height()
        {
            return bottom - top;
        }

        /// <summary>
        /// True when the rectangle has no area (width or height not above zero).
        /// </summary>
        public bool IsEmpty()
        {
            return right <= left || bottom <= top;
        }

        /// <summary>
        /// Moves each edge outwards by dx and dy (inwards when negative).
        /// </summary>
        public void InflateRect(int dx, int dy)
        {
            left -= dx;
            right += dx;
            top -= dy;
            bottom += dy;
        }

        /// <summary>Moves each edge inwards by dx and dy.</summary>
        public void DeflateRect(int dx, int dy)
        {
            InflateRect(-dx, -dy);
        }

        public void OffsetRect(int dx, int dy)
        {
            left += dx;
            right += dx;
            top += dy;
            bottom += dy;
        }

        /// <summary>
        /// The left and top edges are inside, the right and bottom ones outside.
        /// </summary>
        public bool PtInRect(Point pt)
        {
            return pt.X >= left && pt.X < right && pt.Y >= top && pt.Y < bottom;
        }

        public static implicit operator Rectangle(CRect r)
        {
            return Rectangle.FromLTRB(r.left, r.top, r.right, r.bottom);
        }

        public static implicit operator CRect(Rectangle r)
        {
            return new CRect(r);
        }

        public static implicit operator RectangleF(CRect r)
        {
            return RectangleF.FromLTRB(r.left, r.top, r.right, r.bottom);
        }

        public static implicit operator Win32api.RECT(CRect r)
        {
            return new Win32api.RECT(r.left, r.top, r.right, r.bottom);
        }

        public static implicit operator CRect(Win32api.RECT r)
        {
            return new CRect(r.left, r.top, r.right, r.bottom);
        }

        public override string ToString()
        {
            return string.Format("{{left={0}, top={1}, right={2}, bottom={3}}}", left, top, right, bottom);
        }
    }
}
