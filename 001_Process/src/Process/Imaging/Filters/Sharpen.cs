using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Process.Imaging.Filters
{
    /// <summary>
    /// Sharpens an 8bpp indexed or 24bpp RGB image with the 3x3 kernel
    /// 0 -1 0 / -1 5 -1 / 0 -1 0. The outermost pixels keep their values.
    /// </summary>
    public class Sharpen : IFilter
    {
        /// <summary>
        /// Initializes a new instance of the Sharpen class.
        /// </summary>
        public Sharpen() { }

        /// <summary>
        /// Apply filter to the given image.
        /// </summary>
        /// <returns>Returns a new image of the same format.</returns>
        public unsafe Bitmap Apply(Bitmap srcImg)
        {
            if ((srcImg.PixelFormat != PixelFormat.Format8bppIndexed) && (srcImg.PixelFormat != PixelFormat.Format24bppRgb))
                throw new ArgumentException();
            int width = srcImg.Width;
            int height = srcImg.Height;
            Bitmap dstImg = Image.Clone(srcImg);
            BitmapData srcData = srcImg.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, srcImg.PixelFormat);
            BitmapData dstData = dstImg.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, dstImg.PixelFormat);
            int pixelSize = (srcImg.PixelFormat == PixelFormat.Format8bppIndexed) ? 1 : 3;
            int stride = srcData.Stride;
            byte* src = (byte*)srcData.Scan0.ToPointer();
            byte* dst = (byte*)dstData.Scan0.ToPointer();
            for (int y = 1; y < height - 1; y++)
            {
                for (int x = pixelSize; x < (width - 1) * pixelSize; x++)
                {
                    byte* s = src + y * stride + x;
                    int v = 5 * s[0] - s[-pixelSize] - s[pixelSize] - s[-stride] - s[stride];
                    dst[y * dstData.Stride + x] = (byte)(v < 0 ? 0 : (v > 255 ? 255 : v));
                }
            }
            dstImg.UnlockBits(dstData);
            srcImg.UnlockBits(srcData);
            return dstImg;
        }
    }
}
