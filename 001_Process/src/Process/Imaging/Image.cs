using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Process.Imaging
{
	/// <summary>
	/// Bitmap helpers for the filters. Inside Process.Imaging.* this name wins over
	/// System.Drawing.Image.
	/// </summary>
	public static class Image
	{
		/// <summary>
		/// Returns a copy of the bitmap in its own pixel format, palette included.
		/// </summary>
		public static unsafe Bitmap Clone(Bitmap src)
		{
			int width = src.Width;
			int height = src.Height;
			PixelFormat fmt = src.PixelFormat;
			Bitmap dst = new Bitmap(width, height, fmt);
			if ((fmt & PixelFormat.Indexed) != 0)
				dst.Palette = src.Palette;

			BitmapData srcData = src.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, fmt);
			BitmapData dstData = dst.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, fmt);
			long count = (long)srcData.Stride * height;
			Buffer.MemoryCopy(srcData.Scan0.ToPointer(), dstData.Scan0.ToPointer(), count, count);
			dst.UnlockBits(dstData);
			src.UnlockBits(srcData);
			return dst;
		}

		/// <summary>
		/// Returns a 24 bpp RGB copy of an image of any pixel format, drawn over white.
		/// </summary>
		public static Bitmap ToRgb24(System.Drawing.Image src)
		{
			Bitmap dst = new Bitmap(src.Width, src.Height, PixelFormat.Format24bppRgb);
			using (Graphics g = Graphics.FromImage(dst))
			{
				g.Clear(Color.White);
				g.DrawImage(src, 0, 0, src.Width, src.Height);
			}
			return dst;
		}

		/// <summary>
		/// New 8 bpp indexed image whose palette maps index i to gray level i.
		/// </summary>
		public static Bitmap CreateGrayscaleImage(int width, int height)
		{
			Bitmap img = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
			ColorPalette palette = img.Palette;
			for (int i = 0; i < 256; i++)
				palette.Entries[i] = Color.FromArgb(i, i, i);
			img.Palette = palette;
			return img;
		}

		/// <summary>
		/// New 1 bpp indexed image, all bits 0 (black); a set bit is white.
		/// </summary>
		public static Bitmap CreateBlackWhiteImage(int width, int height)
		{
			Bitmap img = new Bitmap(width, height, PixelFormat.Format1bppIndexed);
			ColorPalette palette = img.Palette;
			palette.Entries[0] = Color.Black;
			palette.Entries[1] = Color.White;
			img.Palette = palette;
			return img;
		}
	}
}
