using System.Drawing;
using System.Drawing.Imaging;
using Process.Math;

namespace Process.Imaging.Filters
{
	/// <summary>
	/// Stretches levels linearly so that min becomes 0 and max 255 (values outside are clipped).
	/// AutoLevel() takes min and max per channel from the histogram's percentile range (levels with
	/// more than 1% of the peak count above the median); AutoLevel(min, max) uses the given levels
	/// for every channel. 8 bpp indexed stays 8 bpp gray, any other format is read and returned as
	/// 24 bpp RGB. A channel whose max is not above its min is copied unchanged.
	/// </summary>
	public class AutoLevel : IFilter
	{
		private bool auto = true;
		private int min;
		private int max = 255;

		public AutoLevel()
		{
		}

		public AutoLevel(int min, int max)
		{
			this.min = min;
			this.max = max;
			auto = false;
		}

		public unsafe Bitmap Apply(Bitmap srcImg)
		{
			int width = srcImg.Width;
			int height = srcImg.Height;
			PixelFormat fmt = (srcImg.PixelFormat == PixelFormat.Format8bppIndexed) ?
				PixelFormat.Format8bppIndexed : PixelFormat.Format24bppRgb;
			int pixelSize = (fmt == PixelFormat.Format8bppIndexed) ? 1 : 3;
			BitmapData srcData = srcImg.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, fmt);

			// one lookup table per byte of a pixel (B, G, R for 24 bpp)
			byte[][] maps = new byte[pixelSize][];
			if (auto)
			{
				ImageStatistics stats = new ImageStatistics(srcData, width, height, fmt);
				Histogram[] hists = (pixelSize == 1) ?
					new Histogram[] { stats.Gray } :
					new Histogram[] { stats.Blue, stats.Green, stats.Red };
				for (int c = 0; c < pixelSize; c++)
					maps[c] = Map(hists[c].PercentileMin, hists[c].PercentileMax);
			}
			else
			{
				for (int c = 0; c < pixelSize; c++)
					maps[c] = Map(min, max);
			}

			Bitmap dstImg = (fmt == PixelFormat.Format8bppIndexed) ?
				Image.CreateGrayscaleImage(width, height) :
				new Bitmap(width, height, fmt);
			BitmapData dstData = dstImg.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, fmt);
			for (int y = 0; y < height; y++)
			{
				byte* src = (byte*)srcData.Scan0.ToPointer() + y * srcData.Stride;
				byte* dst = (byte*)dstData.Scan0.ToPointer() + y * dstData.Stride;
				for (int x = 0; x < width; x++)
					for (int c = 0; c < pixelSize; c++, src++, dst++)
						*dst = maps[c][*src];
			}
			dstImg.UnlockBits(dstData);
			srcImg.UnlockBits(srcData);
			return dstImg;
		}

		private static byte[] Map(int lo, int hi)
		{
			byte[] map = new byte[256];
			for (int i = 0; i < 256; i++)
			{
				if (hi <= lo)
					map[i] = (byte)i;
				else if (i <= lo)
					map[i] = 0;
				else if (i >= hi)
					map[i] = 255;
				else
					map[i] = (byte)((i - lo) * 255 / (hi - lo));
			}
			return map;
		}
	}
}
