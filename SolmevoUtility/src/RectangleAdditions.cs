/*
 * Scales a rectangle's position and size by one factor, truncating each value toward zero. For
 * example, (10,5,15,7) scaled by 1.5 becomes (15,7,22,10).
 */
using System.Drawing;

namespace Solmevo.Utility
{
    public static class RectangleAdditions
    {
        public static Rectangle scale(this Rectangle r, double scaleFactor)
        {
            return new Rectangle((int) (r.Left * scaleFactor),
                (int ) (r.Top * scaleFactor),
                (int ) (r.Width * scaleFactor),
                (int ) (r.Height * scaleFactor));
        }
    }
}
