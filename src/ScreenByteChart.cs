using System.Drawing;
using System.Linq;
using TELBEVAN.PlatformProviders;

namespace TELBEVAN
{
    /// <summary>
    /// A chart of the 256 screen byte values in the set's current mode: a 16 x 16 grid, row =
    /// high nibble and column = low nibble, each cell holding the byte in hex above the 2, 4 or 8
    /// pixels it gives, left to right, in their ink colours.
    /// </summary>
    public partial class ScreenByteChart
    {
        internal const int CELL_WIDTH = 44;
        internal const int CELL_HEIGHT = 38;
        // The pixel strip of each cell, relative to the cell's top left. 32 divides evenly into 2,
        // 4 or 8 pixels.
        internal const int STRIP_LEFT = 6;
        internal const int STRIP_TOP = 17;
        internal const int STRIP_WIDTH = 32;
        internal const int STRIP_HEIGHT = 16;

        public ScreenByteChart(SpriteSet set)
        {
            InitializeComponent();
            this.Text = "Byte -> Pixels (" + set.ModesAvailable.FirstOrDefault(m => m.Value.Selected).Key + ")";
            PictureBox1.Image = drawChart();
        }

        private static Bitmap drawChart()
        {
            var bmp = new Bitmap(CELL_WIDTH * 16, CELL_HEIGHT * 16);
            using (var g = Graphics.FromImage(bmp))
            using (var font = new Font(FontFamily.GenericMonospace, 8f))
            {
                g.Clear(SystemColors.Control);
                for (int b = 0; b <= 255; b++)
                {
                    int left = (b % 16) * CELL_WIDTH;
                    int top = (b / 16) * CELL_HEIGHT;
                    g.DrawString("&" + b.ToString("X2"), font, Brushes.Black, left + STRIP_LEFT, top + 2);

                    // PixelsFromScreenByte decodes in the current set's mode, so its length
                    // (2, 4 or 8) sets the pixel width.
                    var pixels = AmstradSpriteSet.PixelsFromScreenByte((byte)b);
                    int pixelWidth = STRIP_WIDTH / pixels.Length;
                    for (int p = 0; p < pixels.Length; p++)
                    {
                        using (var brush = new SolidBrush(pixels[p]))
                            g.FillRectangle(brush, left + STRIP_LEFT + p * pixelWidth, top + STRIP_TOP, pixelWidth, STRIP_HEIGHT);
                    }
                    g.DrawRectangle(Pens.Gray, left + STRIP_LEFT - 1, top + STRIP_TOP - 1, STRIP_WIDTH + 1, STRIP_HEIGHT + 1);
                }
            }
            return bmp;
        }
    }
}
