using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Process.Imaging.Filters
{
    /// <summary>
    /// Background removal by a single scan: every pixel at or above the threshold (in each of R,
    /// G and B for a colour image) becomes white, the rest is kept.
    /// </summary>
    /// <remarks>
    /// <para>The filter assumes that the background in image looks brighter than objects.</para>
    /// </remarks>
    public sealed class BGremoveScan : IFilter
    {
        private int thdRed;
        private int thdGreen;
        private int thdBlue;
        /// <summary>
        /// While true, Apply takes the thresholds from BackgroundThreshold.
        /// </summary>
        private bool auto = true;

        /// <summary>
        /// Background removal with thresholds found by BackgroundThreshold.
        /// </summary>
        public BGremoveScan()
        {
        }

        /// <summary>
        /// Background removal.
        /// </summary>
        /// <param name="thdG"> Threshold (0 - 255) of an 8 bpp image; on a 24 bpp image it serves all channels. </param>
        public BGremoveScan(int thdG)
            : this(thdG, thdG, thdG)
        {
        }

        /// <summary>
        /// Background removal.
        /// </summary>
        /// <param name="thdR"> Threshold of Red (0 - 255)</param>
        /// <param name="thdG"> Threshold of Green (0 - 255) </param>
        /// <param name="thdB"> Threshold of Blue (0 - 255) </param>
        public BGremoveScan(int thdR, int thdG, int thdB)
        {
            thdRed = thdR;
            thdGreen = thdG;
            thdBlue = thdB;
            auto = false;
        }

        /// <summary>
        /// Apply background remove filter.
        /// </summary>
        /// <param name="srcImg">Source image, 8 bpp indexed or 24 bpp.</param>
        /// <returns>Returns a new image of the same format.</returns>
        public unsafe Bitmap Apply(Bitmap srcImg)
        {
            if ((srcImg.PixelFormat != PixelFormat.Format8bppIndexed) && (srcImg.PixelFormat != PixelFormat.Format24bppRgb))
                throw new ArgumentException();
            if (auto)
            {
                BackgroundThreshold th = new BackgroundThreshold(srcImg);
                // On an 8 bpp image all three hold the gray threshold.
                thdRed = th.ThresholdRed;
                thdGreen = th.ThresholdGreen;
                thdBlue = th.ThresholdBlue;
            }
            Bitmap dst = Image.Clone(srcImg);
            int width = dst.Width;
            int height = dst.Height;
            BitmapData data = dst.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, dst.PixelFormat);
            byte* ptr = (byte*)data.Scan0.ToPointer();
            for (int y = 0; y < height; y++)
            {
                byte* p = ptr + y * data.Stride;
                if (data.PixelFormat == PixelFormat.Format8bppIndexed)
                {
                    for (int x = 0; x < width; x++, p++)
                    {
                        if (*p >= thdGreen)
                            *p = 255;
                    }
                }
                else
                {
                    // Stored blue, green, red.
                    for (int x = 0; x < width; x++, p += 3)
                    {
                        if (p[2] >= thdRed && p[1] >= thdGreen && p[0] >= thdBlue)
                            p[0] = p[1] = p[2] = 255;
                    }
                }
            }
            dst.UnlockBits(data);
            return dst;
        }
    }
}
