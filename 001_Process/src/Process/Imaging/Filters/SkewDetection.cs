using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

namespace Process.Imaging.Filters
{
	/// <summary>
	/// Measures the skew of text lines in an edge image (8 bpp, edge pixels above 127, as
	/// CannyEdgeDetector gives). Each angle from -MaxAngle to MaxAngle degrees, in Step steps, is
	/// scored by how sharply the edge pixels bunch into rows along it (sum of squared row counts);
	/// the best wins, 0 on ties or without edges.
	/// </summary>
	public class SkewDetection
	{
		private const double MaxAngle = 15;
		private const double Step = 0.1;
		private double skewCorrect;

		/// <summary>
		/// Angle in degrees that Rotate takes to straighten the image: the measured slope of the
		/// lines, negated (lines falling to the right give a negative value).
		/// </summary>
		public double SkewCorrect
		{
			get { return skewCorrect; }
		}

		public unsafe void ProcessImage(Bitmap edgeImg)
		{
			if (edgeImg.PixelFormat != PixelFormat.Format8bppIndexed)
				throw new System.ArgumentException();
			int width = edgeImg.Width;
			int height = edgeImg.Height;
			List<int> xs = new List<int>();
			List<int> ys = new List<int>();
			BitmapData data = edgeImg.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
			for (int y = 0; y < height; y++)
			{
				byte* p = (byte*)data.Scan0.ToPointer() + y * data.Stride;
				for (int x = 0; x < width; x++)
					if (p[x] > 127)
					{
						xs.Add(x);
						ys.Add(y);
					}
			}
			edgeImg.UnlockBits(data);

			int[] bins = new int[height + 2 * width + 2];
			double best = Score(xs, ys, 0, bins, width);
			double bestAngle = 0;
			int steps = (int)System.Math.Round(MaxAngle / Step);
			for (int i = -steps; i <= steps; i++)
			{
				double angle = i * Step;
				double score = Score(xs, ys, angle, bins, width);
				if (score > best)
				{
					best = score;
					bestAngle = angle;
				}
			}
			skewCorrect = -bestAngle;
		}

		private static double Score(List<int> xs, List<int> ys, double angle, int[] bins, int width)
		{
			double rad = angle * System.Math.PI / 180;
			double cos = System.Math.Cos(rad), sin = System.Math.Sin(rad);
			System.Array.Clear(bins, 0, bins.Length);
			for (int i = 0; i < xs.Count; i++)
				bins[(int)System.Math.Round(ys[i] * cos - xs[i] * sin) + width]++;
			double score = 0;
			for (int i = 0; i < bins.Length; i++)
				score += (double)bins[i] * bins[i];
			return score;
		}
	}
}
