using System.Drawing;
using System.Drawing.Imaging;

namespace Process.Imaging.Filters
{
    /// <summary>
    /// Clears black borders from a 1bpp, 8bpp indexed or 24bpp RGB image. Within the band of the
    /// given size along the edges, each group of touching dark pixels (gray level below 128) that
    /// is longer than the band is wide counts as border and becomes white; shorter groups, such
    /// as letters near the margin, stay.
    /// </summary>
    public class BlackBorderRemoval : IFilter
    {
        private int size;

        /// <summary>
        /// Initializes a new instance of the BlackBorderRemoval class.
        /// </summary>
        /// <param name="size">Width of the edge band that is cleared, in pixels.</param>
        public BlackBorderRemoval(int size)
        {
            this.size = size;
        }

        /// <summary>
        /// Apply filter to the given image.
        /// </summary>
        /// <returns>Returns a new image of the same format.</returns>
        public Bitmap Apply(Bitmap srcImg)
        {
            NoiseRemoveWithColor.CheckFormat(srcImg);
            Bitmap dstImg = Image.Clone(srcImg);
            int width = dstImg.Width;
            int height = dstImg.Height;
            BitmapData data = dstImg.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, dstImg.PixelFormat);
            NoiseRemoveWithColor.RemoveDark(data,
                (x, y) => x < size || y < size || x >= width - size || y >= height - size,
                (w, h) => System.Math.Max(w, h) > size, false);
            dstImg.UnlockBits(data);
            return dstImg;
        }
    }
}
