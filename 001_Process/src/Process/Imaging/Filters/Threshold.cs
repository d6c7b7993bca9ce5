using System.Drawing;
using System.Drawing.Imaging;

namespace Process.Imaging.Filters
{
	/// <summary>
	/// Finds a global gray threshold by Otsu's method: the level that best splits the histogram
	/// into a dark and a light class (largest between-class variance). Pixels above it are light.
	/// </summary>
	public class Threshold
	{
		/// <summary>
		/// Otsu threshold of the image's gray levels (non-8 bpp images are taken through
		/// GrayscaleBT709). A one-level image gives that level.
		/// </summary>
		public int GetThreshold(Bitmap srcImg)
		{
			if (srcImg.PixelFormat != PixelFormat.Format8bppIndexed)
				srcImg = new GrayscaleBT709().Apply(srcImg);
			int[] hist = new ImageStatistics(srcImg).Gray.Values;

			long total = 0, sumAll = 0;
			for (int i = 0; i < 256; i++)
			{
				total += hist[i];
				sumAll += (long)i * hist[i];
			}

			long countLow = 0, sumLow = 0;
			double best = -1;
			int threshold = 0;
			for (int t = 0; t < 256; t++)
			{
				countLow += hist[t];
				sumLow += (long)t * hist[t];
				long countHigh = total - countLow;
				if (countLow == 0)
					continue;
				if (countHigh == 0)
				{
					if (best < 0)
						threshold = t;
					break;
				}
				double diff = (double)sumLow / countLow - (double)(sumAll - sumLow) / countHigh;
				double between = (double)countLow * countHigh * diff * diff;
				if (between > best)
				{
					best = between;
					threshold = t;
				}
			}
			return threshold;
		}
	}
}
