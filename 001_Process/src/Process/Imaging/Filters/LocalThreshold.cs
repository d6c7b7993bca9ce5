using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Process.Imaging.Filters
{
    /// <summary>
    /// Turns a 24bpp RGB or 8bpp indexed image into a 1bpp image with Sauvola's local threshold:
    /// T = m * (1 + K * (s / R - 1)) over a window around each pixel, where m and s are the
    /// window's mean and standard deviation, clamped to TMIN..TMAX as BlackAndWhite clamps its
    /// local thresholds, so wide flat dark areas stay black. A bit is set (white) where the gray
    /// level is above T.
    /// </summary>
    public class LocalThreshold : IFilter
    {
        /// <summary>
        /// The window reaches RADIUS pixels on each side (31x31); near the edges it is cut short.
        /// </summary>
        private const int RADIUS = 15;
        private const double K = 0.2;
        private const double R = 128;
        private const double TMAX = 190;
        private const double TMIN = 60;

        /// <summary>
        /// Initializes a new instance of the LocalThreshold class.
        /// </summary>
        public LocalThreshold() { }

        /// <summary>
        /// Apply filter to the given image.
        /// </summary>
        public unsafe Bitmap Apply(Bitmap srcImg)
        {
            if ((srcImg.PixelFormat != PixelFormat.Format24bppRgb) && (srcImg.PixelFormat != PixelFormat.Format8bppIndexed))
                throw new ArgumentException();
            if (srcImg.PixelFormat == PixelFormat.Format24bppRgb)
            {
                IFilter gFilter = new GrayscaleBT709();
                srcImg = gFilter.Apply(srcImg);
            }
            int width = srcImg.Width;
            int height = srcImg.Height;
            BitmapData srcData = srcImg.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
            byte* src = (byte*)srcData.Scan0.ToPointer();
            Bitmap dstImg = Image.CreateBlackWhiteImage(width, height);
            BitmapData dstData = dstImg.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, PixelFormat.Format1bppIndexed);
            byte* dst = (byte*)dstData.Scan0.ToPointer();
            // Column sums of the levels and of their squares over the window rows [top, bottom),
            // moved down one row at a time; along a row the window sums slide the same way.
            long[] colSum = new long[width];
            long[] colSq = new long[width];
            int top = 0, bottom = 0;
            for (int y = 0; y < height; y++)
            {
                for (; bottom < System.Math.Min(height, y + RADIUS + 1); bottom++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        int v = src[bottom * srcData.Stride + x];
                        colSum[x] += v;
                        colSq[x] += v * v;
                    }
                }
                for (; top < y - RADIUS; top++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        int v = src[top * srcData.Stride + x];
                        colSum[x] -= v;
                        colSq[x] -= v * v;
                    }
                }
                long sum = 0, sq = 0;
                int left = 0, right = 0;
                for (int x = 0; x < width; x++)
                {
                    for (; right < System.Math.Min(width, x + RADIUS + 1); right++)
                    {
                        sum += colSum[right];
                        sq += colSq[right];
                    }
                    for (; left < x - RADIUS; left++)
                    {
                        sum -= colSum[left];
                        sq -= colSq[left];
                    }
                    double n = (right - left) * (bottom - top);
                    double mean = sum / n;
                    double deviation = System.Math.Sqrt(System.Math.Max(0, sq / n - mean * mean));
                    double t = System.Math.Max(TMIN, System.Math.Min(TMAX, mean * (1 + K * (deviation / R - 1))));
                    if (src[y * srcData.Stride + x] > t)
                        dst[y * dstData.Stride + (x >> 3)] |= (byte)(128 >> (x & 7));
                }
            }
            dstImg.UnlockBits(dstData);
            srcImg.UnlockBits(srcData);
            return dstImg;
        }
    }
}
