using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace TELBEVAN
{
    /// <summary>
    /// Helpers on sequences, rectangles and bitmaps. Each one can be called either as
    /// Extensions.X(a, ...) or as a.X(...).
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// How RotateImage treats the corners that a turn carries outside the picture.
        /// </summary>
        public enum ERotateOptions
        {
            /// <summary>The picture keeps its size; corners turned outside it are cut off.</summary>
            Crop,
            /// <summary>The canvas grows to hold the whole turned picture (which then shows smaller once resized back).</summary>
            Fit
        }

        #region Sequences

        /// <summary>Position of the first item equal to value, or -1 when there is none.</summary>
        public static int IndexOf<T>(this IEnumerable<T> source, T value)
        {
            var comparer = EqualityComparer<T>.Default;
            int i = 0;
            foreach (var item in source)
            {
                if (comparer.Equals(item, value))
                    return i;
                i++;
            }
            return -1;
        }

        /// <summary>Keeps the first item for each key, in the original order.</summary>
        public static IEnumerable<T> Distinct<T, K>(this IEnumerable<T> source, Func<T, K> keySelector)
        {
            var seen = new HashSet<K>();
            foreach (var item in source)
            {
                if (seen.Add(keySelector(item)))
                    yield return item;
            }
        }

        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
                action(item);
        }

        /// <summary>
        /// Splits the sequence into chunks of size items (the last may be shorter), in order.
        /// The key of each chunk is its index: 0, 1, 2...
        /// </summary>
        public static IEnumerable<IGrouping<int, T>> Partition<T>(this IEnumerable<T> source, int size)
        {
            if (size < 1)
                throw new ArgumentOutOfRangeException(nameof(size));
            return source.Select((item, i) => new { item, i }).GroupBy(x => x.i / size, x => x.item);
        }

        /// <summary>
        /// Run-length encodes the sequence as (value, count) pairs; a run longer than maxRun is
        /// split into several pairs of at most maxRun.
        /// </summary>
        public static IEnumerable<Tuple<T, int>> ToRunLengths<T>(this IEnumerable<T> source, int maxRun)
        {
            if (maxRun < 1)
                throw new ArgumentOutOfRangeException(nameof(maxRun));
            var comparer = EqualityComparer<T>.Default;
            bool any = false;
            T current = default(T);
            int run = 0;
            foreach (var item in source)
            {
                if (any && comparer.Equals(item, current) && run < maxRun)
                {
                    run++;
                    continue;
                }
                if (any)
                    yield return Tuple.Create(current, run);
                any = true;
                current = item;
                run = 1;
            }
            if (any)
                yield return Tuple.Create(current, run);
        }

        public static string JoinWithCommas<T>(this IEnumerable<T> source, string separator)
        {
            return string.Join(separator, source);
        }

        public static Dictionary<K, V> AsDictionary<K, V>(this IDictionary<K, V> source)
        {
            return source as Dictionary<K, V> ?? new Dictionary<K, V>(source);
        }

        #endregion

        #region Rectangles and images

        /// <summary>
        /// Scales a rectangle; its edges are scaled and rounded, so a rectangle reaching the far
        /// edge of a thumbnail reaches the far edge of the full-size picture.
        /// </summary>
        public static Rectangle Scale(this Rectangle rect, double scaleX, double scaleY)
        {
            int left = (int)Math.Round(rect.Left * scaleX);
            int top = (int)Math.Round(rect.Top * scaleY);
            int right = (int)Math.Round(rect.Right * scaleX);
            int bottom = (int)Math.Round(rect.Bottom * scaleY);
            return Rectangle.FromLTRB(left, top, right, bottom);
        }

        // The image operations below work on the pixels themselves rather than through Graphics,
        // whose scaling blends the edge pixels (under Mono even in nearest-neighbour mode), so
        // that a sprite's colours come through unchanged.

        /// <summary>The part of the image inside rect, pixel for pixel; area outside the image is transparent.</summary>
        public static Image Crop(this Image image, Rectangle rect)
        {
            var src = image as Bitmap ?? new Bitmap(image);
            int[] argb = ReadArgb(src);
            int w = Math.Max(1, rect.Width), h = Math.Max(1, rect.Height);
            var result = new int[w * h];
            for (int y = 0; y < h; y++)
            {
                int sy = rect.Top + y;
                for (int x = 0; x < w; x++)
                {
                    int sx = rect.Left + x;
                    if (sx >= 0 && sy >= 0 && sx < src.Width && sy < src.Height)
                        result[x + y * w] = argb[sx + sy * src.Width];
                }
            }
            return WriteArgb(result, w, h);
        }

        /// <summary>
        /// Scales the image to width x height. With antiAlias each new pixel is the average of the
        /// area it covers (weighted by alpha, so a transparent background does not darken the
        /// edges); without it each new pixel takes the nearest old one, so no new colours appear.
        /// </summary>
        public static Image Resize(this Image image, int width, int height, bool antiAlias)
        {
            var src = image as Bitmap ?? new Bitmap(image);
            int[] argb = ReadArgb(src);
            int sw = src.Width, sh = src.Height;
            var result = new int[width * height];
            double fx = (double)sw / width, fy = (double)sh / height;
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    if (!antiAlias)
                    {
                        int sx = Math.Min(sw - 1, (int)((x + 0.5) * fx));
                        int sy = Math.Min(sh - 1, (int)((y + 0.5) * fy));
                        result[x + y * width] = argb[sx + sy * sw];
                        continue;
                    }
                    double x0 = x * fx, x1 = (x + 1) * fx, y0 = y * fy, y1 = (y + 1) * fy;
                    double a = 0, r = 0, g = 0, b = 0, area = 0;
                    for (int sy = (int)y0; sy < Math.Min(sh, Math.Ceiling(y1)); sy++)
                    {
                        double wy = Math.Min(y1, sy + 1) - Math.Max(y0, sy);
                        for (int sx = (int)x0; sx < Math.Min(sw, Math.Ceiling(x1)); sx++)
                        {
                            double wgt = wy * (Math.Min(x1, sx + 1) - Math.Max(x0, sx));
                            if (wgt <= 0)
                                continue;
                            Color c = Color.FromArgb(argb[sx + sy * sw]);
                            double wa = wgt * c.A;
                            area += wgt;
                            a += wa;
                            r += wa * c.R;
                            g += wa * c.G;
                            b += wa * c.B;
                        }
                    }
                    if (a > 0)
                        result[x + y * width] = Color.FromArgb((int)Math.Round(a / area), (int)Math.Round(r / a), (int)Math.Round(g / a), (int)Math.Round(b / a)).ToArgb();
                }
            }
            return WriteArgb(result, width, height);
        }

        /// <summary>
        /// Turns the bitmap clockwise by degrees about its centre on a background of bgColour,
        /// each pixel taken from the nearest source pixel so no new colours appear. With Crop the
        /// picture keeps its size; with Fit the canvas grows, in the same proportions, until the
        /// whole turned picture fits.
        /// </summary>
        public static Bitmap RotateImage(this Bitmap bmp, int degrees, Color bgColour, ERotateOptions options)
        {
            int sw = bmp.Width, sh = bmp.Height;
            int[] argb = ReadArgb(bmp);
            double cos, sin;
            switch (((degrees % 360) + 360) % 360)
            {
                case 0: cos = 1; sin = 0; break;
                case 90: cos = 0; sin = 1; break;
                case 180: cos = -1; sin = 0; break;
                case 270: cos = 0; sin = -1; break;
                default:
                    double rad = degrees * Math.PI / 180.0;
                    cos = Math.Cos(rad);
                    sin = Math.Sin(rad);
                    break;
            }
            int w = sw, h = sh;
            if (options == ERotateOptions.Fit)
            {
                double boundW = sw * Math.Abs(cos) + sh * Math.Abs(sin);
                double boundH = sw * Math.Abs(sin) + sh * Math.Abs(cos);
                double grow = Math.Max(boundW / sw, boundH / sh);
                w = (int)Math.Ceiling(sw * grow - 1e-9);
                h = (int)Math.Ceiling(sh * grow - 1e-9);
            }
            int bg = bgColour.ToArgb();
            var result = new int[w * h];
            for (int y = 0; y < h; y++)
            {
                double dy = y + 0.5 - h / 2.0;
                for (int x = 0; x < w; x++)
                {
                    double dx = x + 0.5 - w / 2.0;
                    // The inverse turn finds where this pixel came from.
                    int sx = (int)Math.Floor(dx * cos + dy * sin + sw / 2.0);
                    int sy = (int)Math.Floor(-dx * sin + dy * cos + sh / 2.0);
                    result[x + y * w] = sx >= 0 && sy >= 0 && sx < sw && sy < sh ? argb[sx + sy * sw] : bg;
                }
            }
            return WriteArgb(result, w, h);
        }

        #endregion

        #region Pixel access

        /// <summary>Reads every pixel as 32-bit ARGB, row by row (index x + y * Width).</summary>
        private static int[] ReadArgb(Bitmap bmp)
        {
            // LockBits converts any pixel format to 32-bit ARGB as it reads.
            var data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                var result = new int[bmp.Width * bmp.Height];
                for (int y = 0; y < bmp.Height; y++)
                    Marshal.Copy(data.Scan0 + y * data.Stride, result, y * bmp.Width, bmp.Width);
                return result;
            }
            finally
            {
                bmp.UnlockBits(data);
            }
        }

        private static Bitmap WriteArgb(int[] argb, int width, int height)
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

        /// <summary>
        /// A fast stand-in for Bitmap.GetPixel: the pixels are read once, so the function reads a
        /// snapshot of the bitmap and may be called from several threads.
        /// </summary>
        public static Func<int, int, Color> GetPixelNativeFn(this Bitmap bmp)
        {
            int[] argb = ReadArgb(bmp);
            int width = bmp.Width;
            return (x, y) => Color.FromArgb(argb[x + y * width]);
        }

        /// <summary>
        /// Cuts the bitmap into blocks of blockSize, indexed [column, row]. Blocks that run past the
        /// right or bottom edge are padded with transparent pixels.
        /// </summary>
        public static Bitmap[,] BreakIntoBlocks(this Bitmap bmp, Size blockSize)
        {
            int[] argb = ReadArgb(bmp);
            int cols = (bmp.Width + blockSize.Width - 1) / blockSize.Width;
            int rows = (bmp.Height + blockSize.Height - 1) / blockSize.Height;
            var blocks = new Bitmap[cols, rows];
            for (int bx = 0; bx < cols; bx++)
            {
                for (int by = 0; by < rows; by++)
                {
                    var block = new int[blockSize.Width * blockSize.Height];
                    for (int y = 0; y < blockSize.Height; y++)
                    {
                        int sy = by * blockSize.Height + y;
                        for (int x = 0; x < blockSize.Width; x++)
                        {
                            int sx = bx * blockSize.Width + x;
                            if (sx < bmp.Width && sy < bmp.Height)
                                block[x + y * blockSize.Width] = argb[sx + sy * bmp.Width];
                        }
                    }
                    blocks[bx, by] = WriteArgb(block, blockSize.Width, blockSize.Height);
                }
            }
            return blocks;
        }

        /// <summary>
        /// The colours of the bitmap, most frequent first. With a palette, each pixel counts as the
        /// palette colour nearest to it (by RGB distance) and only palette colours that some pixel
        /// counts towards are returned (the palette's own Color values). Ties keep the order in which
        /// the colours first occur. useParallel counts the rows on several threads; the callers pass
        /// false where they already run in parallel (one call per attribute block).
        /// </summary>
        public static Color[] ColorTableMostCommonFirst(this Bitmap bmp, Color[] palette = null, bool useParallel = false)
        {
            int[] argb = ReadArgb(bmp);
            int width = bmp.Width, height = bmp.Height;

            // Count each exact colour, noting where it first occurs.
            var counts = new Dictionary<int, long>();
            var firstSeen = new Dictionary<int, int>();
            if (useParallel && height > 1)
            {
                var partial = new Dictionary<int, long>[height];
                Parallel.For(0, height, y =>
                {
                    var d = new Dictionary<int, long>();
                    for (int x = 0; x < width; x++)
                    {
                        int c = argb[x + y * width];
                        d.TryGetValue(c, out long n);
                        d[c] = n + 1;
                    }
                    partial[y] = d;
                });
                for (int y = 0; y < height; y++)
                {
                    foreach (var kvp in partial[y])
                    {
                        counts.TryGetValue(kvp.Key, out long n);
                        counts[kvp.Key] = n + kvp.Value;
                    }
                }
            }
            else
            {
                foreach (int c in argb)
                {
                    counts.TryGetValue(c, out long n);
                    counts[c] = n + 1;
                }
            }
            for (int i = 0; i < argb.Length; i++)
            {
                if (!firstSeen.ContainsKey(argb[i]))
                    firstSeen[argb[i]] = i;
            }

            if (palette == null)
            {
                return counts.OrderByDescending(kvp => kvp.Value).ThenBy(kvp => firstSeen[kvp.Key])
                    .Select(kvp => Color.FromArgb(kvp.Key)).ToArray();
            }

            if (palette.Length == 0)
                return new Color[0];

            // Fold the exact colours onto their nearest palette entries.
            var palCounts = new long[palette.Length];
            var palFirst = Enumerable.Repeat(int.MaxValue, palette.Length).ToArray();
            foreach (var kvp in counts)
            {
                int p = NearestIndex(Color.FromArgb(kvp.Key), palette);
                palCounts[p] += kvp.Value;
                palFirst[p] = Math.Min(palFirst[p], firstSeen[kvp.Key]);
            }
            return Enumerable.Range(0, palette.Length).Where(p => palCounts[p] > 0)
                .OrderByDescending(p => palCounts[p]).ThenBy(p => palFirst[p])
                .Select(p => palette[p]).ToArray();
        }

        private static int NearestIndex(Color col, Color[] palette)
        {
            int best = 0;
            long bestDist = long.MaxValue;
            for (int i = 0; i < palette.Length; i++)
            {
                long dr = palette[i].R - col.R, dg = palette[i].G - col.G, db = palette[i].B - col.B;
                long dist = dr * dr + dg * dg + db * db;
                if (dist < bestDist)
                {
                    bestDist = dist;
                    best = i;
                }
            }
            return best;
        }

        #endregion
    }
}
