namespace Process.Imaging
{
	/// <summary>
	/// Interpolation kernels used by the resize filters.
	/// </summary>
	public static class Interpolation
	{
		/// <summary>
		/// Bicubic kernel (a = -0.5): weight of a sample at distance x, 0 from |x| = 2 on.
		/// </summary>
		public static float BiCubicKernel(float x)
		{
			if (x < 0)
				x = -x;
			if (x <= 1)
				return (1.5f * x - 2.5f) * x * x + 1;
			if (x < 2)
				return ((-0.5f * x + 2.5f) * x - 4) * x + 2;
			return 0;
		}
	}
}
