namespace Process.Imaging.Filters
{
    /// <summary>
    /// Resizes an 8bpp indexed or 24bpp RGB image to the given size with ImageResize's bilinear
    /// method.
    /// </summary>
    public class ResizeBilinear : ImageResize
    {
        /// <summary>
        /// Initializes a new instance of the ResizeBilinear class.
        /// </summary>
        public ResizeBilinear(int newWidth, int newHeight)
            : base(newWidth, newHeight, InterpolationMethod.Bilinear) { }
    }
}
