using System.Drawing.Imaging;

namespace Process.Imaging.Filters
{
    /// <summary>
    /// Resize image using Bicubic interpolation.
    /// </summary>
    /// 
    public class ResizeBicubic : FilterResize
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ResizeBicubic"/> class.
        /// </summary>
        /// 
        /// <param name="newWidth">New image width.</param>
        /// <param name="newHeight">New image height.</param>
        public ResizeBicubic(int newWidth, int newHeight)
            : base(newWidth, newHeight) { }

        /// <summary>
        /// Process the filter.
        /// </summary>
        /// 
        /// <param name="sourceData">Source image data.</param>
        /// <param name="destinationData">Destination image data.</param>
        /// 
        protected override unsafe void ProcessFilter(BitmapData sourceData, BitmapData destinationData)
        {
            // source image size
            int width = sourceData.Width;
            int height = sourceData.Height;
            // Any format other than 8 bpp indexed is read as 3 bytes per pixel.
            int pixelSize = (sourceData.PixelFormat == PixelFormat.Format8bppIndexed) ? 1 : 3;

            // destination image size
            int dstWidth = newWidth;
            int dstHeight = newHeight;

            // origin source image ptr
            byte* src = (byte*)sourceData.Scan0.ToPointer();

            // destination image ptr
            byte* dst = (byte*)destinationData.Scan0.ToPointer();

            // Padding bytes at the end of each destination row.
            int dstOffset = destinationData.Stride - pixelSize * dstWidth;

            // x and y scale factors
            double xFactor = (double)width / dstWidth;
            double yFactor = (double)height / dstHeight;

            // do the job
            byte* p;
            int stride = sourceData.Stride;

            double ox, oy, dx, dy, k1, k2;
            int ox1, oy1, ok1, ok2;
            int ymax = height - 1;
            int xmax = width - 1;
            double pixel, r, g, b;

            if (destinationData.PixelFormat == PixelFormat.Format8bppIndexed)
            {
                // grayscale pixel

                // destination image ptr
                byte* dstPtr = dst;

                // for native dst image rows
                for (int i = 0; i < dstHeight; i++)
                {
                    // origin pixel of first image
                    oy = i * yFactor - 0.5;
                    oy1 = (int)oy;
                    dy = oy - oy1;

                    // for native dst image columnns
                    for (int j = 0; j < dstWidth; j++)
                    {
                        // origin pixel of first image
                        ox = j * xFactor - 0.5;
                        ox1 = (int)ox;
                        dx = ox - ox1;

                        pixel = 0.0;

                        // for kernel rows
                        for (int n = -1; n < 3; n++)
                        {
                            // k2 weights the row. k1 is the combined row and column weight for one
                            // sample.
                            k2 = Interpolation.BiCubicKernel((float)(dy - n));
                            ok1 = oy1 + n;

                            // Clamping repeats edge pixels for kernel taps that fall outside the
                            // image.
                            if (ok1 < 0)
                                ok1 = 0;
                            if (ok1 > ymax)
                                ok1 = ymax;

                            // for kernel columns
                            for (int m = -1; m < 3; m++)
                            {
                                k1 = k2 * Interpolation.BiCubicKernel((float)(m - dx));

                                ok2 = ox1 + m;

                                if (ok2 < 0)
                                    ok2 = 0;
                                if (ok2 > xmax)
                                    ok2 = xmax;

                                // accumulate pixel
                                pixel += k1 * *(src + ok1 * stride + ok2);
                            }
                        }
                        // destination pixel
                        *dstPtr = (byte)pixel;
                        dstPtr++;
                    }
                    dstPtr += dstOffset;
                }
            }
            else
            {
                // RGB pixel

                // for native dst image rows
                for (int i = 0; i < dstHeight; i++)
                {
                    // origin pixel of first image
                    oy = i * yFactor - 0.5;
                    oy1 = (int)oy;
                    dy = oy - oy1;

                    // for native dst image columnns
                    for (int j = 0; j < dstWidth; j++)
                    {
                        // origin pixel of first image
                        ox = j * xFactor - 0.5;
                        ox1 = (int)ox;
                        dx = ox - ox1;

                        r = g = b = 0.0;

                        // for kernel rows
                        for (int n = -1; n < 3; n++)
                        {
                            k2 = Interpolation.BiCubicKernel((float)(dy - n));
                            ok1 = oy1 + n;

                            if (ok1 < 0)
                                ok1 = 0;
                            if (ok1 > ymax)
                                ok1 = ymax;

                            // for kernel columns
                            for (int m = -1; m < 3; m++)
                            {
                                k1 = k2 * Interpolation.BiCubicKernel((float)(m - dx));

                                ok2 = ox1 + m;

                                if (ok2 < 0)
                                    ok2 = 0;
                                if (ok2 > xmax)
                                    ok2 = xmax;

                                // Samples are in memory order B, G, R, so p + 2 is red.
                                p = src + ok1 * stride + ok2 * 3;

                                // accumulate pixel
                                r += k1 * *(p + 2);
                                g += k1 * *(p + 1);
                                b += k1 * *(p + 0);
                            }
                        }
                        // destination pixel
                        *(dst + 2) = (byte)r;
                        *(dst + 1) = (byte)g;
                        *(dst + 0) = (byte)b;
                        dst += 3;
                    }
                    dst += dstOffset;
                }
            }
        }
    }
}
