/*
 * Checks Histogram's median, minimum and maximum, and Statistics.GetRange at 0.8, on counts in
 * three bins.
 */
using Process.Math;
using Xunit;

namespace BookDriveEditorPro.Tests
{
    public class StatisticsTests
    {
        [Fact]
        public void HistogramFindsMedianRangeAndPeakAboveMedian()
        {
            int[] values = new int[256];
            values[10] = 10; values[100] = 30; values[200] = 60;
            Histogram h = new Histogram(values);
            // Cumulative counts 10, 40, 100 first pass half of 100 at bin 200.
            Assert.Equal(200, h.Median);
            Assert.Equal(10, h.Min);
            Assert.Equal(200, h.Max);
            Range r = Statistics.GetRange(values, 0.8);
            Assert.Equal(100, r.Min);
            Assert.Equal(200, r.Max);
        }
    }
}
