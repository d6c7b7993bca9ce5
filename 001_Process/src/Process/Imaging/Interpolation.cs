namespace Process.Imaging
{
	/// <summary>
	/// Interpolation kernels used by the resize filters.
	/// </summary>
	public static class Interpolation
	{
		/// <summary>
		/// Bicubic kernel (cubic B-spline): weight of a sample at distance x, 0 from |x| = 2 on.
		/// The weights are never negative and sum to 1, so a weighted sum stays within its
		/// samples' range and the callers can cast it to a byte.
		/// </summary>
		public static float BiCubicKernel(float x)
		{
			if (x < 0)
				x = -x;
			if (x <= 1)
				return ((0.5f * x - 1) * x * x) + 2f / 3;
			if (x < 2)
				return (2 - x) * (2 - x) * (2 - x) / 6;
			return 0;
		}
	}
}
