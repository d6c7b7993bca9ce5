namespace Process.Imaging.Filters
{
	/// <summary>
	/// Grayscale by the R-Y weights (0.5 R + 0.419 G + 0.081 B); formats as GrayscaleBT709.
	/// </summary>
	public class GrayscaleRMY : GrayscaleBT709
	{
		public GrayscaleRMY()
			: base(0.5f, 0.419f, 0.081f)
		{
		}
	}
}
