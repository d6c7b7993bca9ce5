using System.Drawing.Imaging;

namespace Process.Imaging.Filters
{
    /// <summary>
    /// Blur
    /// </summary>
    public sealed class Blur : Correlation
    {
        /// <summary>
        /// Inits the <see cref="Blur"/> class.
        /// </summary>
        public Blur()
            : base(new int[,] { 
				{ 1, 2, 3, 2, 1 }, 
				{ 2, 4, 5, 4, 2 },
				{ 3, 5, 6, 5, 3 },
				{ 2, 4, 5, 4, 2 },
				{ 1, 2, 3, 2, 1 } })
        {
        }
    }
}
