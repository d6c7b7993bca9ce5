using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Process.Imaging.Filters
{
    /// <summary>
    /// Implements oil painting effect.
    /// </summary>
    /// 
    /// <remarks>
    /// Each pixel takes the mean color of the most frequent intensity found in its brush area.
    /// </remarks>
    /// 
    /// <para>Sample usage:</para>
    /// <code>
    /// // apply filter
    /// Bitmap newImage = new OilPainting( 5 ).Apply( image );
    /// </code>
    /// 
    public class OilPainting : IFilter
    {
        // brush size;
        private int brushSize = 5;

        /// <summary>
        /// Size of sprayey area. Must be odd non-negative number, which is in [3, 21].
        /// Incorrect value is automaticaly adjusted to nearest supported value.
        /// </summary>
        /// 
        public int BrushSize
        {
            get { return brushSize; }
            // OR-ing with 1 forces an odd size before clamping to [3, 21]: 4 becomes 5, 8 becomes
            // 9, and any negative value ends at 3.
            set { brushSize = System.Math.Max(3, System.Math.Min(21, value | 1)); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OilPainting"/> class.
        /// </summary>
        /// 
        public OilPainting() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="OilPainting"/> class.
        /// </summary>
        /// 
        /// <param name="brushSize">Brush size. It is adjusted to an odd number in [3, 21].</param>
        /// 
        public OilPainting(int brushSize)
        {
            // Assigning through the property applies the same odd-number and range adjustment to
            // the constructor argument.
            BrushSize = brushSize;
        }

        /// <summary>
        /// Apply filter to an image.
        /// </summary>
        /// 
        /// <param name="srcImg">Source image.</param>
        /// 
        /// <returns>
        /// Retruns new filtrated image.
        /// </returns>
        /// 
        /// <remarks><para><note>8 bpp indexed images give an 8 bpp grayscale result,
        /// all other images are processed and returned as 24 bpp color images.</note></para>
        /// </remarks>
        /// 
        public unsafe Bitmap Apply(Bitmap srcImg)
        {
            // get source image size
            int width = srcImg.Width;
            int height = srcImg.Height;

            // Every format other than 8 bpp indexed is locked as 24 bpp, so GDI+ converts it while
            // locking and a single RGB path handles it.
            PixelFormat fmt = (srcImg.PixelFormat == PixelFormat.Format8bppIndexed) ?
                PixelFormat.Format8bppIndexed : PixelFormat.Format24bppRgb;

            // lock source bitmap data
            BitmapData srcData = srcImg.LockBits(
                new Rectangle(0, 0, width, height),
                ImageLockMode.ReadOnly, fmt);

            // create new grayscale image
            Bitmap dstImg = (fmt == PixelFormat.Format8bppIndexed) ?
                Image.CreateGrayscaleImage(width, height) :
                new Bitmap(width, height, fmt);

            // lock destination bitmap data
            BitmapData dstData = dstImg.LockBits(
                new Rectangle(0, 0, width, height),
                ImageLockMode.ReadWrite, fmt);

            // The source stride and offset also advance the destination pointer. This relies on
            // both images having the same width and format.
            int bytes = srcData.Stride;
            int pixelSize = (fmt == PixelFormat.Format8bppIndexed) ? 1 : 3;
            // Offset is the padding at the end of each row. For example, width 10 at 24 bpp with
            // stride 32 gives 32 - 30 = 2.
            int offset = bytes - ((fmt == PixelFormat.Format8bppIndexed) ? width : width * 3);

            int x, y, i, j, ii, jj, bucketIndex, maxBucketCount;
            // Brush size 5 gives halfSize 2, so the window spans -2..2 around the pixel.
            int halfSize = brushSize >> 1;
            byte gray;
            int[] bucket = new int[256];

            // do the job
            byte* src = (byte*)srcData.Scan0.ToPointer();
            byte* dst = (byte*)dstData.Scan0.ToPointer();

            if (fmt == PixelFormat.Format8bppIndexed)
            {
                for (y = 0; y < height; y++)
                {
                    for (x = 0; x < width; x++)
                    {
                        // Reset the bucket to 0.
                        Array.Clear(bucket, 0, 256);

                        // Run through our intensity Window.
                        for (i = -halfSize; i <= halfSize; i++)
                        {
                            // Rows above the image are skipped. The first row below it ends the
                            // loop, because every later row is lower still.
                            jj = y + i;
                            if (jj < 0)
                                continue;
                            if (jj >= height)
                                break;

                            for (j = -halfSize; j <= halfSize; j++)
                            {
                                ii = x + j;
                                if (ii < 0 || ii >= width)
                                    continue;

                                // src already points at the current pixel, so i * bytes + j
                                // addresses the neighbour relative to it.
                                gray = src[i * bytes + j];
                                bucket[gray]++;
                            }
                        }

                        // Find the most popular intensity.
                        bucketIndex = 0;
                        maxBucketCount = 0;
                        // The strict comparison lets ties go to the lowest intensity.
                        for (i = 0; i < 256; i++)
                        {
                            if (bucket[i] > maxBucketCount)
                            {
                                bucketIndex = i;
                                maxBucketCount = bucket[i];
                            }
                        }

                        // Set the output pixel.
                        *dst = (byte)bucketIndex;

                        // increment pointers
                        src++;
                        dst++;
                    }

                    // correct pointers to get next line
                    src += offset;
                    dst += offset;
                }
            }
            else
            {
                int[] bucket_r = new int[256];
                int[] bucket_g = new int[256];
                int[] bucket_b = new int[256];

                for (y = 0; y < height; y++)
                {
                    for (x = 0; x < width; x++)
                    {
                        // Reset the bucket to 0.
                        Array.Clear(bucket, 0, 256);
                        Array.Clear(bucket_r, 0, 256);
                        Array.Clear(bucket_g, 0, 256);
                        Array.Clear(bucket_b, 0, 256);

                        // Run through our intensity Window.
                        for (i = -halfSize; i <= halfSize; i++)
                        {
                            jj = y + i;
                            if (jj < 0)
                                continue;
                            if (jj >= height)
                                break;

                            for (j = -halfSize; j <= halfSize; j++)
                            {
                                ii = x + j;
                                if (ii < 0 || ii >= width)
                                    continue;

                                byte* p = &src[i * bytes + j * 3];

                                // BT.709 luma weights on memory order B, G, R (p + 2 is red). The
                                // weights sum to 1, so the result fits in a byte.
                                gray = (byte)(0.2125f * *(p + 2) + 0.7154f * *(p + 1) + 0.0721f * *p);

                                bucket[gray]++;
                                // Each bucket accumulates channel sums for its intensity. At most
                                // 21 * 21 = 441 samples of 255 are added, which fits easily in an
                                // int.
                                bucket_r[gray] += *(p + 2);
                                bucket_g[gray] += *(p + 1);
                                bucket_b[gray] += *p;
                            }
                        }

                        // Find the most popular intensity.
                        bucketIndex = 0;
                        maxBucketCount = 0;
                        for (i = 0; i < 256; i++)
                        {
                            if (bucket[i] > maxBucketCount)
                            {
                                bucketIndex = i;
                                maxBucketCount = bucket[i];
                            }
                        }

                        // Set the output pixel.
                        *(dst + 2) = (byte)(bucket_r[bucketIndex] / bucket[bucketIndex]);
                        *(dst + 1) = (byte)(bucket_g[bucketIndex] / bucket[bucketIndex]);
                        *(dst + 0) = (byte)(bucket_b[bucketIndex] / bucket[bucketIndex]);

                        // increment pointers
                        src += pixelSize;
                        dst += pixelSize;
                    }

                    // correct pointers to get next line
                    src += offset;
                    dst += offset;
                }
            }

            // unlock both images
            dstImg.UnlockBits(dstData);
            srcImg.UnlockBits(srcData);

            return dstImg;
        }
    }
}
