/*
 * Summarizes an array of per-level counts. Histogram works on integer levels: it takes mean,
 * deviation and median from Statistics, and scans the counts itself for the occupied level bounds,
 * the count extremes and a peak above the median. HistogramD maps each bin index onto the real
 * interval given by a RangeD and computes mean, deviation and median in that interval. Its
 * GetRange trims both tails by a share of the total count.
 */
using System;

namespace Process.Math
{
    public class Histogram
	{
		/// <summary>
		/// Holds the caller's array by reference, and Values returns that same array.
		/// </summary>
		private int[] values;

		private double mean;
		private double stdDev;
		private int median;
		private int min;
		private int max;
		private int percentileMin;
		private int percentileMax;
        private int maxLevel, minLevel;

        private  int minValues = Int32.MaxValue;
        private  int maxValues = Int32.MinValue;
        public int[] Values
        {
            get { return values; }
        }

        public double Mean
        {
            get { return mean; }
        }

        public double StdDev
        {
            get { return stdDev; }
        }

        public int Median
        {
            get { return median; }
        }

        public int Min
        {
            get { return min; }
        }

        public int Max
        {
            get { return max; }
        }
        public int MinValue
        {
            get { return minValues; }
        }

        public int MaxValue
        {
            get { return maxValues; }
        }

        public int PercentileMin
        {
            get { return percentileMin; }
        }

        public int PercentileMax
        {
            get { return percentileMax; }
        }
        public int MaxLevel
        {
            get
            {
                return maxLevel;
            }
        }
        public int MinLevel
        {
            get
            {
                return minLevel;
            }
        }
		public Histogram( int[] values )
		{
			this.values = values;
            this.mean = Statistics.Mean(values);
			this.stdDev = Statistics.StdDev(values);
			median = Statistics.Median(values);

		    int i, imax = values.Length, maxVal = 0;
		    percentileMax = 0;
		    percentileMin = imax;

			// find absolute max and min
			max = 0;
			// min starts at the array length and max at 0, so when every count is zero, min stays
			// greater than max.
			min = imax;

            maxValues = 0;
            int peakCount = 0;
			// Min and Max become the lowest and highest level indices with a nonzero count, while
			// MinValue and MaxValue track the smallest and largest counts themselves.
			for ( i = 0; i < imax; i++ )
			{
				if ( values[i] != 0 )
				{
					if ( i > max ) max = i;
					if ( i < min ) min = i;
				}
                if (values[i] > maxValues) maxValues = values[i];
                if (values[i] < minValues) minValues = values[i];


                // Above the median, this tracks the level holding the highest count. peakCount
                // ends as that count, and the percentile pass below uses it.
                if (values[i] > peakCount && i > median)
                {
                    peakCount = values[i];
                    maxLevel = i;
                }
                if (values[i] < peakCount && i < median)
                {
                    minLevel = i;
                }
                if (values[i] > maxValues) maxValues = values[i];
                if (values[i] < minValues) minValues = values[i];
			}

            // Marks the outer levels whose count exceeds 1 percent of peakCount: with a peak of
            // 500, a level needs more than 5 counts to widen PercentileMin or PercentileMax.
            for (i = 0; i < imax; i++)
            {
                float percent = values[i] / (float)peakCount * 100;
                if (percent > 1)
                {
                    if (i > percentileMax) percentileMax = i;
                    if (i < percentileMin) percentileMin = i;
                }
            }
		}

		public Range GetRange( double percent )
		{
            return Statistics.GetRange(values, percent );
		}
	}
    public class HistogramD
    {
        private int[] values;
        private RangeD range;

        private double mean;
        private double stdDev;
        private double median;
        private double min, max;
        private int total;

        public int[] Values
        {
            get { return values; }
        }
        public RangeD Range
        {
            get { return range; }
        }
        public double Mean
        {
            get { return mean; }
        }
        public double StdDev
        {
            get { return stdDev; }
        }
        public double Median
        {
            get { return median; }
        }
        public double Min
        {
            get { return min; }
        }
        public double Max
        {
            get { return max; }
        }
        /// <summary>
        /// Bin i stands for the value (i / (Length - 1)) * (range.Max - range.Min) + range.Min;
        /// with 256 bins over 0 to 1, bin 51 maps to 0.2 and the last bin maps to range.Max.
        /// </summary>
        public HistogramD(int[] values, RangeD range)
        {
            this.values = values;
            this.range = range;
            int i, v, imax = values.Length, imax2 = imax - 1;
            double delta = range.Max - range.Min;

            // find absolute max and min
            max = 0;
            min = imax;

            // mean <x> = int(p(x) x dx)
            for (i = 0; i < imax; i++)
            {
                v = values[i];
                if (v != 0)
                {
                    if (i > max) max = i;
                    if (i < min) min = i;
                }

                total += v;
                // Each bin's mapped value is weighted by its count, and dividing by total
                // afterwards gives the mean in range units.
                mean += ((i / (double)imax2) * delta + range.Min) * v;
            }
            mean /= total;
            // min and max still hold bin indices at this point and are converted to range values
            // with the same mapping.
            min = (min / imax2) * delta + range.Min;
            max = (max / imax2) * delta + range.Min;

            // mean <x^2> = int(p(x) x^2 dx)
            for (i = 0; i < imax; i++)
            {
                v = values[i];
                stdDev += System.Math.Pow((i / (double)imax2) * delta + range.Min - mean, 2) * v;
            }
            // The deviation is the square root of the count-weighted mean squared distance from
            // the mean.
            stdDev = System.Math.Sqrt(stdDev / total);

            // median
            int i2, total2 = total / 2;

            i2 = 0;
            v = 0;
            while (median < imax)
            {
                v += values[i2];
                if (v >= total2) break;
                i2++;
            }
            median = (i2 / (double)imax2) * delta + range.Min;

        }

        /// <summary>
        /// Keeps the central share percent of the counts by cutting half of the remainder from each
        /// tail. With percent 0.9 and total 1000 the limit is 950, and each walk stops at the first
        /// bin where the counts left beyond it fall below 950.
        /// </summary>
        public RangeD GetRange(double percent)
        {
            int i, i2, v;
            int total2 = (int)(total * (percent + (1 - percent) / 2));

            int imax = values.Length, imax2 = imax - 1;
            double delta = range.Max - range.Min;

            i = 0;
            v = total;
            while (i < imax)
            {
                v -= values[i];
                if (v < total2) break;
                i++;
            }

            i2 = imax - 1;
            v = total;
            while (i2 >= 0)
            {
                v -= values[i2];
                if (v < total2) break;
                i2--;
            }

            return new RangeD(
                (i / (double)imax2) * delta + range.Min,
                (i2 / (double)imax2) * delta + range.Min);
        }
    }
}
