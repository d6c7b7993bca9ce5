using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

namespace Process.Imaging.Filters
{
    /// <summary>
    /// Removes dark specks from a 1bpp, 8bpp indexed or 24bpp RGB image. A speck is a group of
    /// touching dark pixels (gray level below 128) whose bounding box is at most the given size
    /// both ways; it is painted with the mean colour of the light pixels around it.
    /// </summary>
    public class NoiseRemoveWithColor : IFilter
    {
        private int size;

        /// <summary>
        /// Initializes a new instance of the NoiseRemoveWithColor class.
        /// </summary>
        /// <param name="size">Largest speck width and height in pixels; 0 removes nothing.</param>
        public NoiseRemoveWithColor(int size)
        {
            this.size = size;
        }

        /// <summary>
        /// Apply filter to the given image.
        /// </summary>
        /// <returns>Returns a new image of the same format.</returns>
        public Bitmap Apply(Bitmap srcImg)
        {
            CheckFormat(srcImg);
            Bitmap dstImg = Image.Clone(srcImg);
            BitmapData data = dstImg.LockBits(new Rectangle(0, 0, dstImg.Width, dstImg.Height), ImageLockMode.ReadWrite, dstImg.PixelFormat);
            RemoveDark(data, (x, y) => true, (w, h) => w <= size && h <= size, true);
            dstImg.UnlockBits(data);
            return dstImg;
        }

        /// <summary>
        /// Finds each group of touching dark pixels (8-connected) among those where inside holds,
        /// and paints the group when remove holds for its bounding box width and height: with the
        /// mean colour of the light pixels around it if withColor is set (and there are any), else
        /// white.
        /// </summary>
        internal static void RemoveDark(BitmapData data, Func<int, int, bool> inside, Func<int, int, bool> remove, bool withColor)
        {
            int width = data.Width;
            int height = data.Height;
            bool[] seen = new bool[width * height];
            Stack<int> stack = new Stack<int>();
            List<int> group = new List<int>();
            for (int start = 0; start < width * height; start++)
            {
                if (seen[start] || !inside(start % width, start / width) || !IsDark(data, start % width, start / width))
                    continue;
                int minX = width, minY = height, maxX = 0, maxY = 0, count = 0;
                int[] sum = new int[3];
                group.Clear();
                seen[start] = true;
                stack.Push(start);
                while (stack.Count > 0)
                {
                    int p = stack.Pop();
                    int px = p % width, py = p / width;
                    group.Add(p);
                    minX = System.Math.Min(minX, px); maxX = System.Math.Max(maxX, px);
                    minY = System.Math.Min(minY, py); maxY = System.Math.Max(maxY, py);
                    for (int ny = py - 1; ny <= py + 1; ny++)
                    {
                        for (int nx = px - 1; nx <= px + 1; nx++)
                        {
                            if (nx < 0 || ny < 0 || nx >= width || ny >= height || seen[ny * width + nx])
                                continue;
                            if (!IsDark(data, nx, ny))
                            {
                                for (int c = 0; c < 3; c++)
                                    sum[c] += GetLevel(data, nx, ny, c);
                                count++;
                            }
                            else if (inside(nx, ny))
                            {
                                seen[ny * width + nx] = true;
                                stack.Push(ny * width + nx);
                            }
                        }
                    }
                }
                if (!remove(maxX - minX + 1, maxY - minY + 1))
                    continue;
                foreach (int p in group)
                {
                    for (int c = 0; c < 3; c++)
                        SetLevel(data, p % width, p / width, c, (withColor && count > 0) ? sum[c] / count : 255);
                }
            }
        }

        /// <summary>
        /// Only 1bpp, 8bpp indexed and 24bpp RGB images are accepted.
        /// </summary>
        internal static void CheckFormat(Bitmap img)
        {
            if ((img.PixelFormat != PixelFormat.Format1bppIndexed) && (img.PixelFormat != PixelFormat.Format8bppIndexed) && (img.PixelFormat != PixelFormat.Format24bppRgb))
                throw new ArgumentException();
        }

        /// <summary>
        /// Level of channel c (0 blue, 1 green, 2 red for 24bpp); a 1bpp pixel is 0 or 255.
        /// </summary>
        internal static unsafe int GetLevel(BitmapData data, int x, int y, int c)
        {
            byte* row = (byte*)data.Scan0.ToPointer() + y * data.Stride;
            if (data.PixelFormat == PixelFormat.Format1bppIndexed)
                return ((row[x >> 3] & (128 >> (x & 7))) != 0) ? 255 : 0;
            if (data.PixelFormat == PixelFormat.Format8bppIndexed)
                return row[x];
            return row[x * 3 + c];
        }

        /// <summary>
        /// Sets channel c; a 1bpp pixel becomes white from level 128 up, else black.
        /// </summary>
        internal static unsafe void SetLevel(BitmapData data, int x, int y, int c, int v)
        {
            byte* row = (byte*)data.Scan0.ToPointer() + y * data.Stride;
            if (data.PixelFormat == PixelFormat.Format1bppIndexed)
                row[x >> 3] = (byte)((v >= 128) ? (row[x >> 3] | (128 >> (x & 7))) : (row[x >> 3] & ~(128 >> (x & 7))));
            else if (data.PixelFormat == PixelFormat.Format8bppIndexed)
                row[x] = (byte)v;
            else
                row[x * 3 + c] = (byte)v;
        }

        internal static bool IsDark(BitmapData data, int x, int y)
        {
            return GetLevel(data, x, y, 0) + GetLevel(data, x, y, 1) + GetLevel(data, x, y, 2) < 3 * 128;
        }
    }
}
