/*
 * Turns a 24 bpp RGB or 8 bpp indexed image into a new black-and-white bitmap. Colour input first
 * goes through GrayscaleBT709, and every image then goes through AutoLevel. Global methods compute
 * one threshold before the pixel loop with GetGlobalThreshold. Local methods call
 * GetLocalThreshold per mid-range pixel, over a LocalSize square window. The Threshold field holds
 * whichever value is in use, so Apply overwrites it and a reused instance keeps the last value.
 * Intermediate bitmaps are disposed, but the caller's bitmap is not.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Process.Imaging.Filters
{
    /// <summary>
    /// 二值化處理
    /// </summary>
    public class BlackAndWhite : IFilter
    {
        /// <summary>
        /// Used unchanged only for ThresholdMethod values that are neither global nor local; every
        /// other method overwrites it inside Apply.
        /// </summary>
        private int Threshold = 128;
        private int LocalSize = 10;
        /// <summary>
        /// TMAX and TMIN clamp every local threshold and also pick the shortcut cases in Apply's
        /// local branch.
        /// </summary>
        private const int TMAX = 190;
        private const int TMIN = 60;
        private ThresholdMethod thresholdMethod;
        private int PercentProcess;

        public BlackAndWhite() { }

        public BlackAndWhite(int vThreshold)
        {
            this.Threshold = vThreshold;
        }

        public BlackAndWhite(int vThreshold, ThresholdMethod vThresholdMethod)
        {
            this.Threshold = vThreshold;
            this.thresholdMethod = vThresholdMethod;
        }

        public BlackAndWhite(int vThreshold, ThresholdMethod vThresholdMethod, int vLocalSize)
        {
            this.Threshold = vThreshold;
            this.thresholdMethod = vThresholdMethod;
            this.LocalSize = vLocalSize;
        }

        /// <summary>
        /// 計算全域門檻值
        /// </summary>
        private int GetGlobalThreshold(ImageStatistics imgStat, PixelFormat pixelFormat)
        {
            // Fallback for methods this switch does not handle, including all local ones.
            int gThreshold = 128;
            switch (thresholdMethod)
            {
                case ThresholdMethod.GlobalMedian:
                    return imgStat.Gray.Median;
                case ThresholdMethod.GlobalMean:
                    return (int)imgStat.Gray.Mean;
                case ThresholdMethod.GlobalMaxMin:
                    // Half the spread, not the midpoint: levels 40 to 240 give 100.
                    return ((imgStat.Gray.MaxLevel - imgStat.Gray.MinLevel) >> 1);
                case ThresholdMethod.Iterative:
                    // Iterative selection: start at the mean, then take the middle of the means
                    // below and above the threshold until it no longer changes.
                    int[] h = imgStat.Gray.Values;
                    int t = (int)imgStat.Gray.Mean, last = -1;
                    while (t != last)
                    {
                        last = t;
                        long n1 = 0, s1 = 0, n2 = 0, s2 = 0;
                        for (int i = 0; i < 256; i++)
                        {
                            if (i < t) { n1 += h[i]; s1 += (long)i * h[i]; }
                            else { n2 += h[i]; s2 += (long)i * h[i]; }
                        }
                        // An empty side uses t as its mean. Example: equal counts at 50 and 200
                        // give mean 125; the side means 50 and 200 give 125 again, so the loop
                        // stops.
                        t = (int)(((n1 > 0 ? s1 / (double)n1 : t) + (n2 > 0 ? s2 / (double)n2 : t)) / 2);
                    }
                    return t;
            }

            return gThreshold;
        }

        /// <summary>
        /// 計算區域門檻值
        /// </summary>
        private unsafe int GetLocalThreshold(BitmapData imgData, int x, int y)
        {
            int lThreshold = 128;
            int adSize = LocalSize >> 1;
            int width = imgData.Width;
            int height = imgData.Height;
            // Clamps the window into the image, which needs width and height of at least
            // LocalSize. Example: LocalSize 10, width 100, x 98 gives xtemp 93, and 93+5 > 90 sets
            // xtemp to 90, so columns 90 to 99 are used.
            int xtemp = x - adSize;
            int ytemp = y - adSize;
            if (xtemp < 0)
            {
                xtemp = 0;
            }
            if (ytemp < 0)
            {
                ytemp = 0;
            }
            if ((xtemp + adSize) > (width - LocalSize))
            {
                xtemp = width - LocalSize;
            }
            if ((ytemp + adSize) > (height - LocalSize))
            {
                ytemp = height - LocalSize;
            }
            int[] Histoarr = new int[256];
            byte* ptr1 = (byte*)imgData.Scan0.ToPointer();
            for (int j = ytemp; j < (ytemp + LocalSize); j++)
            {
                for (int k = xtemp; k < (xtemp + LocalSize); k++)
                {
                    // One byte per pixel, so this indexing only fits the 8 bpp data Apply passes
                    // in.
                    int addre = (j * imgData.Stride) + k;
                    Histoarr[ptr1[addre]]++;
                }
            }
            Process.Math.Histogram imgHist = new Process.Math.Histogram(Histoarr);
            switch (thresholdMethod)
            {
                case ThresholdMethod.LocalMedian:
                    lThreshold = imgHist.Median;
                    break;
                case ThresholdMethod.LocalMean:
                    lThreshold = (int)imgHist.Mean;
                    break;
                case ThresholdMethod.LocalMaxMin:
                    lThreshold = (imgHist.Max + imgHist.Min) >> 1;
                    break;
            }
            // Scaled down, then clamped to [60, 190]. A mean of 150 gives 138, and a mean of 50
            // gives 46, raised to 60.
            lThreshold = (int)(lThreshold * 0.925f);
            if (lThreshold < TMIN)
            {
                lThreshold = TMIN;
            }
            if (lThreshold > TMAX)
            {
                lThreshold = TMAX;
            }
            return lThreshold;
        }

        /// <summary>
        /// 執行二值化處理
        /// </summary>
        public unsafe Bitmap Apply(Bitmap srcImg)
        {
            // Any other pixel format throws before any bitmap is created.
            if ((srcImg.PixelFormat != PixelFormat.Format24bppRgb) && (srcImg.PixelFormat != PixelFormat.Format8bppIndexed))
                throw new ArgumentException();
            Bitmap input = srcImg;
            if (srcImg.PixelFormat == PixelFormat.Format24bppRgb)
            {
                IFilter gFilter = new GrayscaleBT709();
                srcImg = gFilter.Apply(srcImg);
            }
            IFilter laFilter = new AutoLevel();
            Bitmap leveled = laFilter.Apply(srcImg);
            // Disposes only the grayscale intermediate made here, never the caller's bitmap.
            if (srcImg != input)
                srcImg.Dispose();
            srcImg = leveled;
            int width = srcImg.Width;
            int height = srcImg.Height;
            ImageStatistics s;
            // Global statistics are taken once from the leveled image, before the source is
            // locked.
            if ((this.thresholdMethod == ThresholdMethod.GlobalMaxMin) ||
                    (this.thresholdMethod == ThresholdMethod.GlobalMean) ||
                    (this.thresholdMethod == ThresholdMethod.GlobalMedian) ||
                    (this.thresholdMethod == ThresholdMethod.Iterative))
            {
                s = new ImageStatistics(srcImg);
                this.Threshold = GetGlobalThreshold(s, srcImg.PixelFormat);
            }
            BitmapData srcData = srcImg.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, srcImg.PixelFormat);
            Bitmap dstImg = Image.CreateBlackWhiteImage(width, height);
            BitmapData dstData = dstImg.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, dstImg.PixelFormat);
            if (srcImg.PixelFormat == PixelFormat.Format8bppIndexed)
            {
                int offset = srcData.Stride - width;
                // Bytes to skip at each row end, after truncation. Example: width 100 and stride
                // 16 give (int)(16 - 12.5) = 3. dst ends the row on byte 12, moves to 15, and the
                // dst++ at the next row's first pixel lands on byte 16.
                int offset1 = (int)(dstData.Stride - (width * 0.125));
                byte* src = (byte*)srcData.Scan0.ToPointer();
                byte* dst = (byte*)dstData.Scan0.ToPointer();
                PercentProcess = 0;
                for (int i = 0; i < height; i++)
                {
                    for (int j = 0; j < width; j++)
                    {
                        if ((j % 8) == 0)
                        {
                            // dst stays on the current byte and moves only when a new 8-pixel
                            // group starts; the very first pixel is already on byte 0.
                            if ((j > 0) || (i > 0))
                            {
                                dst++;
                            }
                        }
                        if ((this.thresholdMethod == ThresholdMethod.LocalMaxMin) ||
                                (this.thresholdMethod == ThresholdMethod.LocalMean) ||
                                (this.thresholdMethod == ThresholdMethod.LocalMedian))
                        {
                            // Pixels below 60 get threshold 190 and always fail the test; pixels
                            // above 190 get threshold 60 and always pass it. Only values in
                            // between pay for a window histogram.
                            if (*src < TMIN)
                            {
                                this.Threshold = TMAX;
                            }
                            else if (*src > TMAX)
                            {
                                this.Threshold = TMIN;
                            }
                            else
                            {
                                this.Threshold = GetLocalThreshold(srcData, j, i);
                            }
                        }
                        // Sets the bit for this pixel, leftmost pixel in the most significant bit
                        // (128 >> (j & 7)); pixels below the threshold leave their bit as it was.
                        if (*src >= this.Threshold)
                        {
                            *dst = (byte)(*dst | (byte)(128 >> (j & 7)));
                        }
                        src++;
                    }
                    src += offset;
                    dst += offset1;
                }
            }
            dstImg.UnlockBits(dstData);
            srcImg.UnlockBits(srcData);
            // srcImg is the leveled copy here, never the caller's image.
            srcImg.Dispose();
            return dstImg;
        }

        public delegate void progressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e);

        public event progressChanged ProgressChanged;

        public delegate void processCompleted(object sender, EventArgs e);

        public event processCompleted ProcessCompleted;


    }

}
