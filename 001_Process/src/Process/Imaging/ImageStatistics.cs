using System;
using System.Drawing;
using System.Drawing.Imaging;
using Process.Math;

namespace Process.Imaging
{
	/// <summary>
	/// Histograms of an image: Gray for 8 bpp indexed images, Red, Green and Blue for all others
	/// (read as 24 bpp RGB). The histograms the format lacks stay null.
	/// </summary>
	public class ImageStatistics
	{
		private Histogram gray;
		private Histogram red;
		private Histogram green;
		private Histogram blue;

		public Histogram Gray
		{
			get { return gray; }
		}

		public Histogram Red
		{
			get { return red; }
		}

		public Histogram Green
		{
			get { return green; }
		}

		public Histogram Blue
		{
			get { return blue; }
		}

		public ImageStatistics(Bitmap image)
		{
			int width = image.Width;
			int height = image.Height;
			PixelFormat fmt = (image.PixelFormat == PixelFormat.Format8bppIndexed) ?
				PixelFormat.Format8bppIndexed : PixelFormat.Format24bppRgb;
			BitmapData data = image.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, fmt);
			try
			{
				Collect(data, width, height, fmt);
			}
			finally
			{
				image.UnlockBits(data);
			}
		}

		/// <summary>
		/// Statistics of already locked bits; fmt is the format they were locked in.
		/// </summary>
		public ImageStatistics(BitmapData data, int width, int height, PixelFormat fmt)
		{
			Collect(data, width, height, fmt);
		}

		private unsafe void Collect(BitmapData data, int width, int height, PixelFormat fmt)
		{
			byte* row = (byte*)data.Scan0.ToPointer();
			if (fmt == PixelFormat.Format8bppIndexed)
			{
				int[] g = new int[256];
				for (int y = 0; y < height; y++, row += data.Stride)
					for (int x = 0; x < width; x++)
						g[row[x]]++;
				gray = new Histogram(g);
				return;
			}
			if (fmt != PixelFormat.Format24bppRgb)
				throw new ArgumentException();
			int[] r = new int[256];
			int[] gr = new int[256];
			int[] b = new int[256];
			for (int y = 0; y < height; y++, row += data.Stride)
			{
				byte* p = row;
				for (int x = 0; x < width; x++, p += 3)
				{
					b[p[0]]++;
					gr[p[1]]++;
					r[p[2]]++;
				}
			}
			red = new Histogram(r);
			green = new Histogram(gr);
			blue = new Histogram(b);
		}
	}
}
