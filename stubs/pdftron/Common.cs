// A stand-in for the PDFNet SDK's pdftron.Common namespace (PDFNetException, Matrix2D): only what part 009 calls.
using System;

namespace pdftron.Common
{
    /// <summary>Raised by the stand-in when a PDF cannot be opened, read, written or rendered.</summary>
    public class PDFNetException : Exception
    {
        public PDFNetException(string message) : base(message) { }
        public PDFNetException(string message, Exception inner) : base(message, inner) { }
    }

    /// <summary>An affine matrix [a b c d h v]: x' = a.x + c.y + h, y' = b.x + d.y + v.</summary>
    public class Matrix2D
    {
        public double m_a, m_b, m_c, m_d, m_h, m_v;

        public Matrix2D() : this(1, 0, 0, 1, 0, 0) { }
        public Matrix2D(double a, double b, double c, double d, double h, double v)
        {
            m_a = a; m_b = b; m_c = c; m_d = d; m_h = h; m_v = v;
        }
        public Matrix2D(Matrix2D m) : this(m.m_a, m.m_b, m.m_c, m.m_d, m.m_h, m.m_v) { }

        /// <summary>Moves the origin by (h, v) expressed in this matrix's own axes.</summary>
        public void Translate(double h, double v)
        {
            m_h += m_a * h + m_c * v;
            m_v += m_b * h + m_d * v;
        }

        /// <summary>Transforms the point (x, y) in place.</summary>
        public void Mult(ref double x, ref double y)
        {
            double nx = m_a * x + m_c * y + m_h;
            double ny = m_b * x + m_d * y + m_v;
            x = nx; y = ny;
        }
    }
}
