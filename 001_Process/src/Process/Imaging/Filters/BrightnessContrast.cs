using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Process.Imaging.Filters
{
    /// <summary>
    /// Changes brightness and contrast of an 8bpp indexed or 24bpp RGB image through one lookup
    /// table for every channel.
    /// </summary>
    public class BrightnessContrast : IFilter
    {
        private int brightness;
        private int contrast;

        /// <summary>
        /// Initializes a new instance of the BrightnessContrast class.
        /// </summary>
        /// <param name="brightness">Brightness, -100 to 100 (0 leaves the image unchanged).</param>
        /// <param name="contrast">Contrast, -100 to 100 (0 leaves the image unchanged).</param>
        public BrightnessContrast(int brightness, int contrast)
        {
            this.brightness = brightness;
            this.contrast = contrast;
        }

        /// <summary>
        /// Apply filter to the given image.
        /// </summary>
        /// <returns>Returns a new image of the same format.</returns>
        public unsafe Bitmap Apply(Bitmap srcImg)
        {
            if ((srcImg.PixelFormat != PixelFormat.Format8bppIndexed) && (srcImg.PixelFormat != PixelFormat.Format24bppRgb))
                throw new ArgumentException();
            // Brightness 100 adds 128 levels; contrast stretches around the middle level 128 by
            // ((100 + contrast) / 100) squared, so -100 gives a flat gray and 100 a factor of 4.
            double factor = (100.0 + contrast) / 100.0;
            factor *= factor;
            byte[] table = new byte[256];
            for (int i = 0; i < 256; i++)
            {
                double v = (i - 128) * factor + 128 + brightness * 128 / 100.0;
                table[i] = (byte)System.Math.Max(0, System.Math.Min(255, (int)(v + 0.5)));
            }
            Bitmap dstImg = Image.Clone(srcImg);
            int width = dstImg.Width;
            int height = dstImg.Height;
            BitmapData data = dstImg.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, dstImg.PixelFormat);
            int lineSize = (dstImg.PixelFormat == PixelFormat.Format8bppIndexed) ? width : width * 3;
            byte* ptr = (byte*)data.Scan0.ToPointer();
            for (int y = 0; y < height; y++)
            {
                byte* p = ptr + y * data.Stride;
                for (int x = 0; x < lineSize; x++, p++)
                {
                    *p = table[*p];
                }
            }
            dstImg.UnlockBits(data);
            return dstImg;
        }
    }
}
