// Stand-in for AForge.Imaging (ColorReduction and Filters), which no package registry here serves.
// It holds only the four classes TELBEVAN calls (ImageImportParameters.ApplyToBitmap and
// ImageImportFrm.applyImageChanges), written from those callers. Every Apply leaves its source
// untouched and returns a new 32bpp ARGB bitmap.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace AForge.Imaging
{
    /// <summary>Reads and writes a bitmap as one ARGB int per pixel, whatever its pixel format.</summary>
    internal static class Pixels
    {
        public static int[] Read(Bitmap bmp)
        {
            var data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                var argb = new int[bmp.Width * bmp.Height];
                for (int y = 0; y < bmp.Height; y++)
                    Marshal.Copy(data.Scan0 + y * data.Stride, argb, y * bmp.Width, bmp.Width);
                return argb;
            }
            finally
            {
                bmp.UnlockBits(data);
            }
        }

        public static Bitmap Write(int[] argb, int width, int height)
        {
            var bmp = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            var data = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            try
            {
                for (int y = 0; y < height; y++)
                    Marshal.Copy(argb, y * width, data.Scan0 + y * data.Stride, width);
            }
            finally
            {
                bmp.UnlockBits(data);
            }
            return bmp;
        }

        public static int Clamp(int v) => v < 0 ? 0 : v > 255 ? 255 : v;

        /// <summary>Index in the table of the colour nearest (squared RGB distance) to r, g, b; the first on a tie.</summary>
        public static int Nearest(Color[] table, int r, int g, int b)
        {
            int best = 0;
            long bestDist = long.MaxValue;
            for (int i = 0; i < table.Length; i++)
            {
                long dr = table[i].R - r, dg = table[i].G - g, db = table[i].B - b;
                long dist = dr * dr + dg * dg + db * db;
                if (dist < bestDist)
                {
                    bestDist = dist;
                    best = i;
                }
            }
            return best;
        }

        /// <summary>Applies the same 0..255 mapping to the red, green and blue of every pixel; alpha is kept.</summary>
        public static Bitmap MapChannels(Bitmap image, Func<int, int> map)
        {
            var lut = new int[256];
            for (int v = 0; v < 256; v++)
                lut[v] = Clamp(map(v));
            int[] px = Read(image);
            for (int i = 0; i < px.Length; i++)
            {
                int p = px[i];
                px[i] = (p & unchecked((int)0xFF000000)) | (lut[(p >> 16) & 0xFF] << 16) | (lut[(p >> 8) & 0xFF] << 8) | lut[p & 0xFF];
            }
            return Write(px, image.Width, image.Height);
        }
    }
}

namespace AForge.Imaging.ColorReduction
{
    /// <summary>
    /// Ordered dithering: the threshold matrix entry at (y mod rows, x mod columns) is added to
    /// each channel of the pixel, which then takes the nearest colour of the colour table.
    /// </summary>
    public class OrderedColorDithering
    {
        public Color[] ColorTable { get; set; }

        public byte[,] ThresholdMatrix { get; set; }

        public Bitmap Apply(Bitmap image)
        {
            int w = image.Width, h = image.Height;
            int rows = ThresholdMatrix.GetLength(0), cols = ThresholdMatrix.GetLength(1);
            int[] px = Pixels.Read(image);
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    int t = ThresholdMatrix[y % rows, x % cols];
                    Color c = Color.FromArgb(px[y * w + x]);
                    px[y * w + x] = ColorTable[Pixels.Nearest(ColorTable, Pixels.Clamp(c.R + t), Pixels.Clamp(c.G + t), Pixels.Clamp(c.B + t))].ToArgb();
                }
            }
            return Pixels.Write(px, w, h);
        }
    }

    /// <summary>
    /// Stucki error diffusion: each pixel takes the nearest colour of the colour table and its
    /// error is spread over the pixels not yet visited with the weights
    /// <code>
    ///          *  8  4
    ///    2  4  8  4  2
    ///    1  2  4  2  1   (/42)
    /// </code>
    /// </summary>
    public class StuckiColorDithering
    {
        public Color[] ColorTable { get; set; }

        private static readonly int[,] Kernel =
        {
            { 0, 0, 0, 8, 4 },
            { 2, 4, 8, 4, 2 },
            { 1, 2, 4, 2, 1 }
        };

        public Bitmap Apply(Bitmap image)
        {
            int w = image.Width, h = image.Height;
            int[] px = Pixels.Read(image);
            // Working values per channel, which may leave 0..255 as errors pile up.
            var work = new double[w * h, 3];
            for (int i = 0; i < px.Length; i++)
            {
                work[i, 0] = (px[i] >> 16) & 0xFF;
                work[i, 1] = (px[i] >> 8) & 0xFF;
                work[i, 2] = px[i] & 0xFF;
            }
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    int i = y * w + x;
                    Color c = ColorTable[Pixels.Nearest(ColorTable,
                        Pixels.Clamp((int)Math.Round(work[i, 0])), Pixels.Clamp((int)Math.Round(work[i, 1])), Pixels.Clamp((int)Math.Round(work[i, 2])))];
                    px[i] = c.ToArgb();
                    double[] err = { work[i, 0] - c.R, work[i, 1] - c.G, work[i, 2] - c.B };
                    for (int ky = 0; ky < 3; ky++)
                    {
                        for (int kx = 0; kx < 5; kx++)
                        {
                            int nx = x + kx - 2, ny = y + ky;
                            if (Kernel[ky, kx] == 0 || nx < 0 || nx >= w || ny >= h)
                                continue;
                            for (int ch = 0; ch < 3; ch++)
                                work[ny * w + nx, ch] += err[ch] * Kernel[ky, kx] / 42.0;
                        }
                    }
                }
            }
            return Pixels.Write(px, w, h);
        }
    }
}

namespace AForge.Imaging.Filters
{
    /// <summary>
    /// Contrast by a factor of -127..127: a positive factor stretches the levels factor..255-factor
    /// over 0..255, a negative one squeezes 0..255 into -factor..255+factor, 0 leaves the picture.
    /// </summary>
    public class ContrastCorrection
    {
        private readonly int _factor;

        public ContrastCorrection(int factor)
        {
            _factor = Math.Max(-127, Math.Min(127, factor));
        }

        public Bitmap Apply(Bitmap image)
        {
            int f = _factor;
            return Pixels.MapChannels(image, v => f >= 0
                ? (int)Math.Round((v - f) * 255.0 / (255 - 2 * f))
                : (int)Math.Round(-f + v * (255.0 + 2 * f) / 255.0));
        }
    }

    /// <summary>Brightness: adds the amount (-255..255) to each of red, green and blue.</summary>
    public class BrightnessCorrection
    {
        private readonly int _amount;

        public BrightnessCorrection(int amount)
        {
            _amount = amount;
        }

        public Bitmap Apply(Bitmap image)
        {
            return Pixels.MapChannels(image, v => v + _amount);
        }
    }
}
