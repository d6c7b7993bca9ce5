using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Process.Imaging.Filters
{
    /// <summary>
    /// Correlation filter by custom convolution kernel.
    /// </summary>
    /// <remarks>
    /// <para>The filter performs correlation of source image with specified
    /// convolution kernel. Correlation is a matrix operation by itself and it produces an
    /// image, where pixels represent the result of filter kernel applying. The correlation
    /// process produce a new image according to the next equation:
    /// <br /><br /><img src="Correlation.gif" width="439" height="47" />
    /// <br /><br />
    /// where <b>Corr( I, K )<sub>x</sub></b> is the result of correlation operation on input image
    /// <b>I</b> and convolution kernel <b>K</b> for the pixel (x, y).</para>
    /// </remarks>
    public class Correlation : IFilter
    {
        /// <summary>
        /// Convolution kernel.
        /// </summary>
        protected int[,] kernel;
        /// <summary>
        /// Kernel size.
        /// </summary>
        protected int size;

        /// <summary>
        /// Initializes a new instance of the <see cref="Correlation"/> class.
        /// </summary>
        protected Correlation()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Correlation"/> class.
        /// </summary>
        ///
        /// <param name="kernel">Convolution kernel</param>
        ///
        /// <exception cref="ArgumentException">Wrong kernel size - it must be odd and in the [3, 5, 7, 9, ..., 25] range.</exception>
        /// 
        public Correlation(int[,] kernel)
        {
            // get kernel size
            int s = kernel.GetLength(0);
            // The kernel must be square, odd-sized and between 3 and 25, so that it has a centre
            // tap r = size >> 1.
            if ((s != kernel.GetLength(1)) || (s < 3) || (s > 25) || (s % 2 == 0))
                throw new ArgumentException();

            this.kernel = kernel;
            this.size = s;
        }

        /// <summary>
        /// Process the filter on the specified image.
        /// </summary>
        /// <param name="srcImg">Source image</param>
        /// <returns>Returns result image.</returns>
        /// 
        /// <remarks>
        /// <para>The source image must be 8 or 24 bpp image.</para>
        /// </remarks>
        public unsafe Bitmap Apply(Bitmap srcImg)
        {
            // get source image size
            int width = srcImg.Width;
            int height = srcImg.Height;

            // Every non-8bpp source is locked and processed as 24bpp RGB.
            PixelFormat fmt = (srcImg.PixelFormat == PixelFormat.Format8bppIndexed) ?
                PixelFormat.Format8bppIndexed : PixelFormat.Format24bppRgb;

            // lock source image
            BitmapData srcData = srcImg.LockBits(
                new Rectangle(0, 0, width, height),
                ImageLockMode.ReadOnly, fmt);

            // create new grayscale / rgb image
            Bitmap dst = (fmt == PixelFormat.Format8bppIndexed) ?
                Image.CreateGrayscaleImage(width, height) :
                new Bitmap(width, height, fmt);

            // lock destination bitmap data
            BitmapData data = dst.LockBits(
                new Rectangle(0, 0, width, height),
                ImageLockMode.ReadWrite, fmt);

            int stride = srcData.Stride;
            // stride2 is the row padding, skipped at the end of each row by both pointers.
            int stride2 = stride - ((fmt == PixelFormat.Format8bppIndexed) ? width : width * 3);

            // do the processing job
            int max = 255;
            int k, tx, ty, x, y, fx, fy;

            long Convolution, sumKernel, sum, sum2;
            byte* src = (byte*)srcData.Scan0.ToPointer();
            byte* p = (byte*)data.Scan0.ToPointer();
            int r = size >> 1;

            if (fmt == PixelFormat.Format8bppIndexed)
            {
                int value;
                for (y = 0; y < height; y++)
                {
                    for (x = 0; x < width; x++)
                    {
                        Convolution = sum2 = sumKernel = 0;

                        for (fy = 0; fy < size; fy++)
                        {
                            ty = fy - r;

                            // Kernel rows above the image are skipped. Once a row falls below the
                            // image, the remaining rows are too, so the loop stops.
                            k = y + ty;
                            if (k < 0)
                                continue;
                            if (k >= height)
                                break;

                            for (fx = 0; fx < size; fx++)
                            {
                                tx = fx - r;
                                k = x + tx;

                                if ((k >= 0) && (k < width))
                                {
                                    value = kernel[fy, fx];
                                    // Only the taps that land inside the image are summed into
                                    // sumKernel. Dividing by it renormalizes the weights at the
                                    // borders.
                                    sumKernel += value;
                                    // src points at the centre pixel, so each tap is addressed by
                                    // its row and column offsets from it.
                                    Convolution += value * src[(ty * stride) + tx];
                                }
                            }
                        }


                        // A kernel whose in-image taps sum to zero is not divided, and the raw sum
                        // is clamped to 0..255.
                        if (sumKernel != 0)
                            Convolution /= sumKernel;

                        *p = (Convolution > max) ? (byte)max : ((Convolution < 0) ? (byte)0 : (byte)Convolution);
                        p++;
                        src++;
                    }
                    p += stride2;
                    src += stride2;
                }
            }
            else
            {
                int value;
                for (y = 0; y < height; y++)
                {
                    for (x = 0; x < width; x++)
                    {
                        sum2 = sum = Convolution = sumKernel = 0;

                        for (fy = 0; fy < size; fy++)
                        {
                            ty = fy - r;

                            k = y + ty;
                            if (k < 0)
                                continue;
                            if (k >= height)
                                break;

                            for (fx = 0; fx < size; fx++)
                            {
                                tx = fx - r;

                                k = x + tx;
                                if ((k >= 0) && (k < width))
                                {
                                    value = kernel[fy, fx];
                                    // In 24bpp, ptrtmp + 2 is red, + 1 is green, and ptrtmp itself
                                    // is blue.
                                    byte* ptrtmp = src + (ty * stride) + (tx * 3);
                                    sumKernel += value;
                                    sum2 += value * *(ptrtmp + 2);
                                    sum += value * *(ptrtmp + 1);
                                    Convolution += value * *ptrtmp;
                                }
                            }
                        }

                        if (sumKernel != 0)
                        {
                            sum2 /= sumKernel;
                            sum /= sumKernel;
                            Convolution /= sumKernel;
                        }

                        *(p + 2) = (sum2 > max) ? (byte)max : ((sum2 < 0) ? (byte)0 : (byte)sum2);
                        *(p + 1) = (sum > max) ? (byte)max : ((sum < 0) ? (byte)0 : (byte)sum);
                        *p = (Convolution > max) ? (byte)max : ((Convolution < 0) ? (byte)0 : (byte)Convolution);

                        p += 3;
                        src += 3;
                    }
                    p += stride2;
                    src += stride2;
                }
            }

            // unlock both images
            dst.UnlockBits(data);
            srcImg.UnlockBits(srcData);

            return dst;
        }
    }
}
