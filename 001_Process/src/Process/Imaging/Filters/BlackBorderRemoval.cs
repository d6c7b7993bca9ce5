using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

namespace Process.Imaging.Filters
{
    /// <summary>
    /// Clears black borders from a 1bpp, 8bpp indexed or 24bpp RGB image: dark pixels (gray level
    /// below 128) joined to the image edge become white, as far as the given size from the edge.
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
            bool[] seen = new bool[width * height];
            Stack<int> stack = new Stack<int>();
            // Seed with the dark pixels on the edge, then spread through dark pixels in the band.
            for (int y = 0; y < height && size > 0; y++)
            {
                for (int x = 0; x < width; x += (y == 0 || y == height - 1) ? 1 : System.Math.Max(1, width - 1))
                {
                    if (NoiseRemoveWithColor.IsDark(data, x, y))
                    {
                        seen[y * width + x] = true;
                        stack.Push(y * width + x);
                    }
                }
            }
            while (stack.Count > 0)
            {
                int p = stack.Pop();
                int px = p % width, py = p / width;
                for (int c = 0; c < 3; c++)
                    NoiseRemoveWithColor.SetLevel(data, px, py, c, 255);
                for (int ny = py - 1; ny <= py + 1; ny++)
                {
                    for (int nx = px - 1; nx <= px + 1; nx++)
                    {
                        if (nx < 0 || ny < 0 || nx >= width || ny >= height || seen[ny * width + nx])
                            continue;
                        bool inBand = nx < size || ny < size || nx >= width - size || ny >= height - size;
                        if (inBand && NoiseRemoveWithColor.IsDark(data, nx, ny))
                        {
                            seen[ny * width + nx] = true;
                            stack.Push(ny * width + nx);
                        }
                    }
                }
            }
            dstImg.UnlockBits(data);
            return dstImg;
        }
    }
}
