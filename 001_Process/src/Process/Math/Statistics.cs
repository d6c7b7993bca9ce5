using System;

namespace Process.Math
{
	/// <summary>
	/// Range - storage for minimum and maximum values
	/// </summary>
	public struct Range
	{
		/// <summary>
		/// Minimum value of range.
		/// </summary>
		private int min;
		/// <summary>
		/// Minimum value of range.
		/// </summary>
		public int Min
		{
			get { return min; }
			set { min = value; }
		}

		/// <summary>
		/// Maximum value of range
		/// </summary>
		private int max;
		/// <summary>
		/// Maximum value of range
		/// </summary>
		public int Max
		{
			get { return max; }
			set { max = value; }
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public Range(int min, int max)
		{
			this.min = min;
			this.max = max;
		}
	}

	/// <summary>
	/// RangeD - storage for minimum and maximum double values
	/// </summary>
	public struct RangeD
	{
		/// <summary>
		/// Minimum value of range.
		/// </summary>
		private double min;
		/// <summary>
		/// Minimum value of range.
		/// </summary>
		public double Min
		{
			get { return min; }
			set { min = value; }
		}

		/// <summary>
		/// Maximum value of range
		/// </summary>
		private double max;
		/// <summary>
		/// Maximum value of range
		/// </summary>
		public double Max
		{
			get { return max; }
			set { max = value; }
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public RangeD(double min, double max)
		{
			this.min = min;
			this.max = max;
		}
	}

	/// <summary>
	/// Statistics class - calculating statistical value of any given sequence.
	/// </summary>
	public class Statistics
	{
		/// <see cref="Statistics.Mean"/>
		public static double MeanValue(int[] values)
		{
			int sum = 0;
			int len = values.Length;
			for(int i = 0; i < len; i++)
				sum += values[i];

			return (double)sum / values.Length;
		}
		/// <see cref="Statistics.Variance" />
		public static double VarianceValue(int[] values)
		{
			double m = MeanValue(values);
			double diff;
			double var = 0;
			int len = values.Length;
			for(int i = 0; i < len; i++)
			{
				diff = values[i] - m;
				var += diff * diff;
			}

			return var / values.Length;
		}

		/// <summary>
		/// The variance of the distribution about its mean, <i>C</i>.
		/// </summary>
		/// <remarks>
		/// <para>A distribution with relatively small variance will have a histogram containing a high, narrow peak; while a distribution with a large variance will have a low, wide peak, since the same area is under the curve for both cases. An estimate of the variance <i>C</i> of a given distribution f[x], where x[i] are the centers of the histogram bins and N is the number of samples in the distribution f, is</para>
		/// <code>
		///                      ___
		///                   1  \   { 2}
		/// 		  C = ------  )  f  (x  - C )
		///                     N   \   [i]    0
		///                         /__
		///                          i
		/// </code>
		/// <para>The variance is the square of the distribution's
		/// <see cref="StdDev">standard deviation</see>, <i>C</i>.
		/// </para>
		/// </remarks>
		public static double Variance(int[] values)
		{
			double m = Mean(values);
			double var = 0;
			double d;
			int pixel;
			int pixels = 0;
			int len = values.Length;
			for(int x = 0; x < len; x++)
			{
				pixel = values[x];
				d = x - m;
				var += d * d * pixel;
				pixels += pixel;
			}

			return var / pixels;
		}

		/// <summary>
		/// Calculates standard deviation of the specified values.
		/// </summary>
		public static double StdDevValue(int[] values)
		{
			double m = MeanValue(values);
			double diff;
			double var = 0;
			int len = values.Length;
			for(int x = 0; x < len; x++)
			{
				diff = values[x] - m;
				var += diff * diff;
			}

			return (double)System.Math.Sqrt(var / values.Length);
		}

		/// <see cref="Statistics.Variance" />
		/// <see cref="Statistics.StdDev" />
		public static double Mean(int[] values)
		{
			int pixel;
			int i_sum = 0;
			int pixels = 0;
			int len = values.Length;
			for(int x = 0; x < len; x++)
			{
				pixel = values[x];
				i_sum += x * pixel;
				pixels += pixel;
			}

			return (double)i_sum / pixels;
		}

		/// <summary>
		/// Calculates standard deviation of the array's histogram.
		/// </summary>
		/// <see cref="Statistics.Variance" />
		public static double StdDev(int[] values)
		{
			double m = Mean(values);
			double var = 0;
			double d;
			int pixel;
			int pixels = 0;
			int len = values.Length;
			for(int x = 0; x < len; x++)
			{
				pixel = values[x];
				d = x - m;
				var += d * d * pixel;
				pixels += pixel;
			}

			return (double)System.Math.Sqrt(var / pixels);
		}

		/// <summary>
		/// Calculates median of the array's histogram
		/// </summary>
		public static int Median(int[] values)
		{
			int sum = 0;
			int len = values.Length;
			for(int i = 0; i < len; i++)
				sum += values[i];
			int m = sum / 2;

			int x = 0;
			int ms = 0;

			for(; x < len; x++)
			{
				ms += values[x];
				if(ms >= m)
					break;
			}

			return x;
		}

		/// <summary>
		/// Calculate meaning range that covers specified percentile of the array's histogram.
		/// </summary>
		/// <param name="percent">Percent of pixels to take, value range is [0, 1], for example 0.95 value means that the range should be calculated, so it covers 95% of all pixels.</param>
		/// <returns>Returns range that covers specified percentile of the histogram.</returns>
		public static Range GetRange(int[] values, double percent)
		{
			int sum = 0;
			int len = values.Length;

			for(int i = 0; i < len; i++)
				sum += values[i];

			int min, max;
			// The threshold leaves (1 - percent) / 2 of the count on each side. Example: sum 100
			// and percent 0.9 give 95, so each edge loop stops once more than 5 are removed.
			int left = (int)(sum * (percent + (1.0 - percent) / 2.0));
			int half;

			// find left edge
			for(min = 0, half = sum; min < len; min++)
			{
				half -= values[min];
				if(half < left)
					break;
			}

			// find right edge
			for(max = len - 1, half = sum; max >= 0; max--)
			{
				half -= values[max];
				if(half < left)
					break;
			}
			return new Range(min, max);
		}


		/// <summary>
		/// Calculate entropy of the values.
		/// </summary>
		public static double Entropy(int[] values)
		{
			int baseSum = 0;
			int valuesLen = values.Length;
			for(int i = 0; i < valuesLen; i++)
				baseSum += values[i];
			return Entropy(values, baseSum);
		}
		/// <summary>
		/// Calculate entropy of the histogram.
		/// </summary>
		public static double Entropy(int[] values, int total)
		{
			int hLen = values.Length;
			double sum = 0;
			double p;

			for(int i = 0; i < hLen; i++)
			{
				p = (double)values[i] / total;
				if(p != 0)
					sum += -p * System.Math.Log(p, 2);
			}
			return sum;
		}
	}


}
