/*
 * A pixel position paired with a single byte of ink, held in plain get/set properties.
 */
using System.Drawing;

namespace TELBEVAN
{
    public class PixelPoint
    {
        private Point _Location;
        private byte _Ink;

        public Point Location
        {
            get { return _Location; }
            set { _Location = value; }
        }

        public byte Ink
        {
            get { return _Ink; }
            set { _Ink = value; }
        }
    }
}
