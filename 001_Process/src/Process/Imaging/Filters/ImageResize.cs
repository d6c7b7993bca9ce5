/*
 * Resizes a bitmap to a target width and height, given either directly or as a percentage of the
 * source size, using nearest-neighbour, bilinear or bicubic interpolation. Apply locks the source
 * bitmap, builds and locks a destination bitmap, and walks the destination row by row. It writes
 * pixelSize bytes per pixel and skips the row padding after each row. When the image shrinks in
 * both dimensions, the nearest-neighbour and bilinear methods average a block of source pixels
 * rather than sampling single points. The Percent value is set only by constructors, and each
 * Apply with a positive Percent overwrites the stored width and height.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using Process.Imaging.Filters;
namespace Process.Imaging.Filters
{
    using Math = System.Math;
    /// <summary>
    /// Resizes an image using the selected interpolation method.
    /// </summary>
    public class ImageResize : IFilter
    {
        #region properties
        /// <summary>
        /// Target width in pixels. The NewWidth setter clamps it to 1..5000, but the constructors
        /// assign this field directly without clamping.
        /// </summary>
        private int newWidth;
        public int NewWidth
        {
            get { return newWidth; }
            // Clamps the value, so 0 becomes 1 and 8000 becomes 5000.
            set { newWidth = Math.Max(1, Math.Min(5000, value)); }
        }
        private int newHeight;
        public int NewHeight
        {
            get { return newHeight; }
            set { newHeight = Math.Max(1, Math.Min(5000, value)); }
        }
        /// <summary>
        /// Scale in percent, set only by the percentage constructors. When it is positive, Apply
        /// derives the target size from it and ignores any width or height set earlier.
        /// </summary>
        private int Percent;
        /// <summary>
        /// Bilinear is used unless a constructor or the Method setter chooses otherwise; the setter
        /// accepts any enum value without checking.
        /// </summary>
        private InterpolationMethod method = InterpolationMethod.Bilinear;
        public InterpolationMethod Method
        {
            get
            {
                return method;
            }
            set { method = value; }
        }
        #endregion
        #region constructor
        /// <summary>
        /// Initializes a new instance of the ImageResize class.
        /// </summary>
        public ImageResize() { }

        /// <summary>
        /// Initializes a new instance of the ImageResize class.
        /// </summary>
        public ImageResize(int newWidth, int newHeight)
        {
            // These assignments bypass the 1..5000 clamp that the properties apply, so zero or
            // negative sizes can reach Apply and hit the size check there.
            this.newWidth = newWidth;
            this.newHeight = newHeight;
        }
        /// <summary>
        /// Initializes a new instance of the ImageResize class.
        /// </summary>
        public ImageResize(int newWidth, int newHeight, InterpolationMethod method)
        {
            this.newWidth = newWidth;
            this.newHeight = newHeight;
            this.method = method;

        }
        /// <summary>
        /// Initializes a new instance of the ImageResize class.
        /// </summary>
        public ImageResize(int newPercent)
        {
            // Width and height stay 0 here and are computed from this percentage at each Apply.
            Percent = newPercent;
        }
        /// <summary>
        /// Initializes a new instance of the ImageResize class.
        /// </summary>
        public ImageResize(int newPercent, InterpolationMethod method)
        {
            Percent = newPercent;
            this.method = method;
        }
        #endregion
        /// <summary>
        /// Apply filter to the given image.
        /// </summary>
        /// 
        /// <param name="srcImg">Source image to be filtered.</param>
        /// 
        /// <returns>Returns the resized image.</returns>
        /// 
        public unsafe Bitmap Apply(Bitmap srcImg)
        {
            // get source image size
            int width = srcImg.Width;
            int height = srcImg.Height;
            // Integer math truncates the result: Percent 33 on a 100 by 50 image gives 33 by 16,
            // and Percent 1 on a 50-pixel width gives 0, which the size check below catches.
            if (Percent > 0)
            {
                newWidth = (Percent * width) / 100;
                newHeight = (Percent * height) / 100;
            }
            // When the size would not change, Apply returns the result of Image.Clone on the
            // source instead of resampling it.
            if ((newWidth == width && newHeight == height) || Percent==100)
            {
                return Image.Clone(srcImg);
            }

            // This is reached with the default constructor, whose width and height stay 0, or with
            // a very small percentage. A dialog is shown and Apply returns a clone, so no
            // exception reaches the caller.
            if (newWidth <= 0 || newHeight <= 0)
            {
                MessageBox.Show("Width or height of resize image is equa or less than zero.", "Cannot Resize", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return Image.Clone(srcImg);
            }

            // Every format other than 8bpp indexed is locked as 24bpp RGB, so LockBits converts
            // the pixels. The loops below then only need to handle 1 or 3 bytes per pixel.
            PixelFormat fmt = srcImg.PixelFormat != PixelFormat.Format8bppIndexed ? PixelFormat.Format24bppRgb : PixelFormat.Format8bppIndexed;


            // lock source bitmap data
            BitmapData srcData = srcImg.LockBits(
                new Rectangle(0, 0, width, height),
                ImageLockMode.ReadOnly, fmt);
            // An 8bpp result comes from Image.CreateGrayscaleImage, so the destination has the
            // same format as the locked source data and the byte-per-pixel loops can copy values
            // directly.
            Bitmap destImage = fmt != PixelFormat.Format8bppIndexed ? new Bitmap(newWidth, newHeight, fmt) : Image.CreateGrayscaleImage(newWidth, newHeight);
            

            BitmapData destData = destImage.LockBits(
                new Rectangle(0, 0, newWidth, newHeight),
                ImageLockMode.ReadWrite, fmt);

            // Format24bppRgb stores each pixel in memory as blue, green, red, which is why the
            // bicubic colour path reads red from index 2.
            int pixelSize = fmt == PixelFormat.Format8bppIndexed ? 1 : 3;
            int srcStride = srcData.Stride;
            // Bitmap rows are padded to a multiple of 4 bytes. For a 24bpp destination 5 pixels
            // wide, the pixels use 15 bytes and the stride is 16, so 1 pad byte is skipped after
            // each row.
            int offsetPadByte = destData.Stride - pixelSize * newWidth;

            // These ratios map destination coordinates back to source coordinates. Shrinking 1000
            // to 400 pixels gives xRatio 2.5, and enlarging 100 to 250 gives 0.4.
            float xRatio = (float)width / newWidth;
            float yRatio = (float)height / newHeight;

            // do the processing job
            unsafe
            {
                // dst only moves forward, one pixel at a time plus the padding at each row end, so
                // every branch below must write exactly newWidth pixels per row.
                byte* src = (byte*)srcData.Scan0.ToPointer();
                byte* dst = (byte*)destData.Scan0.ToPointer();
                switch (method)
                {
                    case InterpolationMethod.NearestNeighbor:
                        // The block-averaging path runs only when both dimensions shrink. If only
                        // one dimension shrinks, the point-sampling loop below handles the whole
                        // image.
                        if (newHeight < height && newWidth < width)
                        {
                            // scaleX == srcData.Width / destData.Width
                            int scaleX = (int)xRatio;
                            // scaleY == srcData.Height / destData.Height
                            int scaleY = (int)yRatio;
                            for (int y = 0; y < newHeight; y++)
                            {
                                for (int x = 0; x < newWidth; x++)
                                {

                                    // Each destination pixel averages a block of scaleX by scaleY
                                    // source pixels. With xRatio 2.5, scaleX is 2, so the
                                    // fractional part of the ratio is dropped and some source
                                    // columns are never read.
                                    double[] average = new double[pixelSize];
                                    float sampleCount = 0;
                                    // The block starts at the truncated position x * xRatio. For x
                                    // = 1 and xRatio 2.5, the columns read are (int)2.5 = 2 and
                                    // (int)3.5 = 3.
                                    for (int j = 0; j < scaleY; j++)
                                    {
                                        for (int i = 0; i < scaleX; i++)
                                        {
                                            // The ratio is applied before truncation, so each
                                            // block starts at its own scaled position rather than
                                            // at x * scaleX.
                                            int new_x = (int)(x * xRatio + i);
                                            int new_y = (int)(y * yRatio + j);
                                            ulong old_index = (ulong)(new_x * pixelSize + new_y * srcStride);
                                            for (int k = 0; k < pixelSize; k++)
                                            {
                                                average[k] += src[old_index + (ulong)k];
                                            }
                                            ++sampleCount;
                                        }
                                    }
                                    // sampleCount equals scaleX * scaleY, so a 2 by 2 block
                                    // divides each channel sum by 4.
                                    for (int k = 0; k < pixelSize; k++)
                                    {
                                        dst[k] = (byte)(average[k] / sampleCount);
                                    }
                                    // Writes go through dst[k] with a fixed base, so the pointer
                                    // is advanced by one whole pixel afterwards.
                                    dst += pixelSize;


                                }
                                // Skips the destination row padding so the next row starts at the
                                // stride boundary.
                                dst += offsetPadByte;
                            }
                        }
                        else
                        {
                            // Each destination pixel copies the source pixel at the truncated
                            // scaled position. With yRatio 0.4, rows 0 to 2 map to source row 0
                            // and rows 3 and 4 map to source row 1, because 1.2 and 1.6 truncate
                            // to 1.
                            for (int j = 0; j < newHeight; j++)
                            {
                                int new_y = (int)(j * yRatio);
                                for (int i = 0; i < newWidth; i++)
                                {
                                    int new_x = (int)(i * xRatio);
                                    // src2 points at the first byte of the chosen source pixel,
                                    // and the inner loop copies its 1 or 3 bytes.
                                    byte* src2 = src + new_y * srcStride + new_x * pixelSize;
                                    for (int k = 0; k < pixelSize; k++)
                                    {
                                        *dst = *src2;
                                        dst++;
                                        src2++;
                                    }
                                    

                                }
                                // Skips the row padding, the same as in the averaging path.
                                dst += offsetPadByte;
                            }
                        }
                        break;
                    case InterpolationMethod.Bilinear:
                        // The area-weighted average runs only when both dimensions shrink.
                        // Otherwise the four-point interpolation below is used.
                        if (newHeight < height && newWidth < width)
                            {

                                // do the processing job
                                float coeff1 = 1;
                                float coeff2 = 1;

                            for (int y = 0; y < newHeight; y++)
                                {
                                    for (int x = 0; x < newWidth; x++)
                                    {
                                        double[] average = new double[pixelSize];
                                        float weight = 0;
                                        // yy counts the source rows touched by the span from y *
                                        // yRatio to (y + 1) * yRatio, plus one so the partial row
                                        // at its end is visited. With yRatio = 2.5 and y = 1 the
                                        // span is 2.5 to 5.0, so yy = 5 - 2 + 1 = 4, and rows 2,
                                        // 3, 4 and 5 get weights 0.5, 1, 1 and 0, summing to 2.5.
                                        int yy = (int)((y + 1) * yRatio) - (int)(y * yRatio) + 1;
                                        for (int j = 0; j < yy; j++)
                                        {
                                            // The last row takes the fractional part of the span
                                            // end. The first row takes 1 minus the fractional part
                                            // of the span start, so a span that starts on a whole
                                            // row (always at y = 0) keeps weight 1 for it. Rows in
                                            // between take 1.
                                            if (j == yy - 1)
                                            {
                                                double t1 = (y + 1) * yRatio;
                                                coeff2 = (float)(t1 - Math.Floor(t1));
                                            }
                                            else if (j == 0 && y != 0)
                                            {
                                                double t1 = (y) * yRatio;
                                                coeff2 = (float)(Math.Floor(t1) + 1 - t1);
                                            }
                                            else
                                            {
                                                coeff2 = 1;
                                            }
                                            // Column span and weights follow the same rule as the
                                            // rows. They are computed inside the row loop, so they
                                            // are recomputed for every source row.
                                            int xx = (int)((x + 1) * xRatio) - (int)(x * xRatio) + 1;
                                            for (int i = 0; i < xx; i++)
                                            {
                                                if (i == xx - 1)
                                                {
                                                    double t1 = (x + 1) * xRatio;
                                                    coeff1 = (float)(t1 - Math.Floor(t1));
                                                }
                                                else if (i == 0 && x != 0)
                                                {
                                                    double t1 = (x) * xRatio;
                                                    coeff1 = (float)(Math.Floor(t1) + 1 - t1);
                                                }
                                                else
                                                {
                                                    coeff1 = 1;
                                                }
                                                // Edge columns get fractional weights and inner
                                                // columns get 1, so each destination pixel covers
                                                // exactly xRatio by yRatio source pixels.
                                                int new_x = (int)(x * xRatio + i);
                                                int new_y = (int)(y * yRatio + j);
                                                // The last span can reach one past the image: with
                                                // width 1000, newWidth 400 and x = 399, the span
                                                // covers columns 997 to 1000. Column 1000 is skipped
                                                // here, and its weight would be 0 anyway.
                                                if (new_x >= 0 && new_x < width && new_y >= 0 && new_y < height)
                                                {
                                                    ulong old_index =(ulong)(new_x * pixelSize + new_y * srcStride);
                                                    for (int k = 0; k < pixelSize; k++)
                                                    {
                                                        average[k] += src[old_index + (ulong)k] * coeff1 * coeff2;
                                                    }
                                                    weight += coeff1 * coeff2;
                                                }

                                            }
                                        }
                                        // Dividing by the total weight normalises the sum. For a
                                        // span of 2.5 by 2.5 source pixels, weight is 6.25.
                                        for (int k = 0; k < pixelSize; k++)
                                        {
                                            dst[k] = (byte)(average[k] / weight);
                                        }
                                        dst += pixelSize;
                                    }

                                    dst += offsetPadByte;
                                }


                        }
                        else
                        {
                            // Clamp limits for the right and bottom neighbours in the four-point
                            // interpolation.
                            int yMax = height - 1;
                            int xMax = width - 1;

                            for (int y = 0; y < newHeight; y++)
                            {
                                // y coordinates
                                float fy = y * yRatio;
                                int oy = (int)fy;
                                // At the last row or column the neighbour is clamped to itself so
                                // the pointers stay inside the bitmap. oy and ox never exceed the
                                // maximum, because y * yRatio stays below height and x * xRatio
                                // stays below width.
                                int oy2 = (oy == yMax) ? oy : oy + 1;
                                // dy is the fraction toward the next row. With yRatio 0.4 and y =
                                // 3, fy is 1.2, so rows 1 and 2 are blended 0.8 to 0.2.
                                float dy = fy - oy;
                                float dy1 = 1.0f - dy;

                                byte* src1 = src + oy * srcStride;
                                byte* src2 = src + oy2 * srcStride;

                                for (int x = 0; x < newWidth; x++)
                                {
                                    // X coordinates
                                    float fx = x * xRatio;
                                    int ox = (int)fx;
                                    int ox2 = (ox == xMax) ? ox : ox + 1;
                                    float dx = fx - ox;
                                    float dx1 = 1 - dx;

                                    // p1 and p2 are the left and right neighbours in the upper
                                    // row, and p3 and p4 are the same columns in the lower row.
                                    byte* p1 = src1 + ox * pixelSize;
                                    byte* p2 = src1 + ox2 * pixelSize;
                                    byte* p3 = src2 + ox * pixelSize;
                                    byte* p4 = src2 + ox2 * pixelSize;

                                    for (int i = 0; i < pixelSize; ++i)
                                    {
                                        // interpolate using 4 points
                                        byte v1 = (byte)(dx1 * *p1 + dx * *p2);
                                        // Both horizontal blends are truncated to bytes before the
                                        // vertical blend.
                                        byte v2 = (byte)(dx1 * *p3 + dx * *p4);
                                        *dst = (byte)(dy1 * v1 + dy * v2);
                                        dst++; p1++; p2++; p3++; p4++;
                                    }
                                }

                                dst += offsetPadByte;
                            }

                        }
                        break;
                    case InterpolationMethod.Bicubic:
                        int yMax2 = height - 1;
                        int xMax2 = width - 1;


                    
                        // The 8bpp and 24bpp paths use the same 4 by 4 kernel sampling and differ
                        // only in how many bytes they read and write per pixel.
                        if (fmt == PixelFormat.Format8bppIndexed)
                        {
                            for (int y = 0; y < newHeight; y++)
                            {
                                // y coordinates

                                float fy = y * yRatio - 0.5f;
                                // Subtracting 0.5 aligns pixel centres. At y = 0, fy is -0.5; the
                                // int cast truncates toward zero, so yInt is 0 and yFractions is
                                // -0.5.
                                int yInt = (int)fy;
                                float yFractions = fy - yInt;

                                for (int x = 0; x < newWidth; x++)
                                {
                                    // x coordinates
                                    float fx = x * xRatio - 0.5f;
                                    int xInt = (int)fx;
                                    float xFractions = fx - xInt;

                                    // general value
                                    float result = 0;

                                    // Four source rows from yInt - 1 to yInt + 2 contribute, each
                                    // weighted by Interpolation.BiCubicKernel of its distance from
                                    // fy.
                                    for (int n = -1; n < 3; n++)
                                    {
                                        float k1 = Interpolation.BiCubicKernel(yFractions - n);
                                        int g = yInt + n;
                                        // Rows outside the image are clamped to the nearest edge
                                        // row, so the edge pixels are repeated.
                                        if (g < 0) g = 0;
                                        if (g > yMax2) g = yMax2;
                                        for (int m = -1; m < 3; m++)
                                        {
                                            // Each of the 16 taps is weighted by the product of
                                            // its row and column kernel weights.
                                            float k = k1 * Interpolation.BiCubicKernel(m - xFractions);
                                            int p = xInt + m;
                                            if (p < 0) p = 0;
                                            if (p > xMax2) p = xMax2;
                                            // The 8bpp image has one byte per pixel, so the column
                                            // index is used without a pixel-size factor.
                                            result += k * src[g * srcStride + p];
                                        }
                                    }

                                    // The weighted sum is converted to a byte with a plain cast.
                                    dst[0] = (byte)result;
                                    dst = dst + 1;
                                }

                                dst += offsetPadByte;
                            }
                        }
                        else
                        {
                            for (int y = 0; y < newHeight; y++)
                            {
                                // y coordinates
                                 
                                float fy = y * yRatio - 0.5f;
                                int yInt = (int)fy;
                                float yFractions = fy - yInt;

                                for (int x = 0; x < newWidth; x++)
                                {
                                    // x coordinates
                                    float fx = x * xRatio - 0.5f;
                                    int xInt = (int)fx;
                                    float xFractions = fx - xInt;

                                    // general value
                                    float r = 0, g = 0, b = 0;

                                    // The same 4 by 4 clamped neighbourhood, with the three colour
                                    // channels summed separately.
                                    for (int n = -1; n < 3; n++)
                                    {
                                        // get Y cooefficient
                                        float k1 = Interpolation.BiCubicKernel(yFractions - n);

                                        int yy = yInt + n;
                                        if (yy < 0) yy = 0;
                                        if (yy > yMax2) yy = yMax2;

                                        for (int m = -1; m < 3; m++)
                                        {
                                            // get X cooefficient
                                            float k = k1 * Interpolation.BiCubicKernel(m - xFractions);

                                            int xx = xInt + m;
                                            if (xx < 0) xx = 0;
                                            if (xx > xMax2) xx = xMax2;
                                            // The source is locked as 24bpp here, so each pixel is
                                            // 3 bytes starting at xx * 3.
                                            byte* ptr = src + (yy * srcStride + xx * 3);

                                            // do the sum|r, g, b|
                                            r += k * ptr[2];
                                            g += k * ptr[1];
                                            b += k * ptr[0];
                                        }
                                    }

                                    // The channels are written back in blue, green, red memory
                                    // order, matching the order they were read in.
                                    dst[2] = (byte)r;
                                    dst[1] = (byte)g;
                                    dst[0] = (byte)b;
                                    dst = dst + 3;
                                }

                                // Skips the row padding, the same as in the other paths.
                                dst += offsetPadByte;
                            }
                    }
                    break;
                    }
            }

            // unlock image
            destImage.UnlockBits(destData);
            // Both bitmaps are unlocked before the destination is returned. The caller receives a
            // new bitmap, and the source is left unchanged.
            srcImg.UnlockBits(srcData);
            return destImage;

        }
    }
}
