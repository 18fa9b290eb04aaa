/*
 * Draws a line from the top-left to the bottom-right corner of the position rectangle, in the line
 * colour.
 */
using System.Drawing;

namespace ZalsaRen.Common.Controls
{
    public class PrintObjectLine : PrintObjectBase
    {
        public override void Draw(Graphics g)
        {
            using (Pen pen = new Pen(_linecolor))
            {
                g.DrawLine(pen, _position.Location, new Point(_position.Right, _position.Bottom));
            }
        }
    }
}
