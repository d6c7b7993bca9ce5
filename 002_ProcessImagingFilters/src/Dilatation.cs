using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Process.Imaging.Filters
{
    /// <summary>
    /// Implements dilatation for 8 bpp grayscale images.
    /// </summary>
    /// 
    /// <remarks>
    /// Each pixel takes the maximum value of the pixels covered by the structural element.
    /// </remarks>
    /// 
    /// <para>Sample usage:</para>
    /// <code>
    /// // apply filter
    /// Bitmap newImage = new Dilatation( ).Apply( image );
    /// </code>
    /// 
    public class Dilatation : IFilter
    {
        // structural elment
        private short[,] se = new short[,] { { 1, 1, 1 }, { 1, 1, 1 }, { 1, 1, 1 } };
        private int size = 3;

        /// <summary>
        /// Initializes a new instance of the <see cref="Dilatation"/> class.
        /// </summary>
        /// 
        public Dilatation() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="Dilatation"/> class.
        /// </summary>
        /// 
        /// <param name="se">Structural element. It must be square with an odd size in [3, 25].</param>
        /// 
        public Dilatation(short[,] se)
        {
            int size = se.GetLength(0);
            // A square, odd-sized element has a centre cell. Sizes outside [3, 25] or even sizes
            // are rejected.
            if ((size != se.GetLength(1)) || (size < 3) || (size > 25) || (size % 2 == 0))
                throw new ArgumentException();

            this.se = se;
            this.size = size;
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
        /// <remarks><para><note>Filter is applayable to 8 bpp grayscale images only.</note></para>
        /// </remarks>
        /// 
        public unsafe Bitmap Apply(Bitmap srcImg)
        {
            // check the pixel format
            if (srcImg.PixelFormat != PixelFormat.Format8bppIndexed)
                throw new ArgumentException();

            // get source image size
            int width = srcImg.Width;
            int height = srcImg.Height;

            // lock source bitmap data
            BitmapData srcData = srcImg.LockBits(
                new Rectangle(0, 0, width, height),
                ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);

            // create new grayscale image
            Bitmap dstImg = Image.CreateGrayscaleImage(width, height);

            // lock destination bitmap data
            BitmapData dstData = dstImg.LockBits(
                new Rectangle(0, 0, width, height),
                ImageLockMode.ReadWrite, PixelFormat.Format8bppIndexed);

            // The destination stride also indexes the source. Both are 8 bpp images of the same
            // width.
            int bytes = dstData.Stride;
            int offset = bytes - width;

            // do the job
            byte* src = (byte*)srcData.Scan0.ToPointer();
            byte* dst = (byte*)dstData.Scan0.ToPointer();

            int i, j;
            int x, y, u, v, dx;
            int size2 = size >> 1;
            byte curMax, val;

            // for each line
            for (i = 0; i < height; i++)
            {
                // for each pixel
                for (j = 0; j < width; j++, src++, dst++)
                {
                    // Starting from 0 means a pixel whose aperture covers no element cell equal to
                    // 1 becomes 0.
                    curMax = 0;

                    // for each aperture pixel
                    for (v = 0; v < size; v++)
                    {
                        y = v - size2;
                        u = i + y;

                        if (u < 0)
                            continue;
                        if (u >= height)
                            break;

                        for (x = 0; x < size; x++)
                        {
                            dx = x - size2;
                            // u is reused here as the column index.
                            u = j + dx;

                            // Only element cells exactly equal to 1 take part. Any other value
                            // excludes that cell.
                            if ((u < 0) || (u >= width) || (se[v, x] != 1))
                                continue;

                            // Offsets are relative to the current source pixel, so rows use y *
                            // bytes and columns use dx.
                            val = src[y * bytes + dx];
                            if (val > curMax)
                                curMax = val;
                        }
                    }

                    *dst = curMax;
                }

                // Skips the row padding in both images. The per-pixel increment is done in the
                // inner loop header.
                src += offset;
                dst += offset;
            }

            // unlock both images
            dstImg.UnlockBits(dstData);
            srcImg.UnlockBits(srcData);

            return dstImg;
        }
    }
}
