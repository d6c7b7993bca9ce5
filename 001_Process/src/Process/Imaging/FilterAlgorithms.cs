using System.Drawing;
using System.Drawing.Imaging;

namespace Process.Imaging
{
    #region ENUMS
    public
    enum InterpolationMethod
    {
        /// <summary>
        /// NearestNeighbor is value zero and so the default method.
        /// </summary>
        NearestNeighbor,
        Bilinear,
        Bicubic
    }
    #endregion
}

namespace Process.Imaging.Filters
{
    #region Interfaces 

    public interface IFilter
    {
        /// <summary>
        /// Callers should not assume whether the returned bitmap is the input or a new object.
        /// </summary>
        System.Drawing.Bitmap Apply(System.Drawing.Bitmap img);
    }

    #endregion

    #region ENUMS
    /// <summary>
    /// Member order sets the numeric values, with Fixed as default zero.
    /// </summary>
    public
     enum ThresholdMethod
     {
         /// <summary>
         /// Fixed Value Threshold.
         /// </summary>
         Fixed,
         /// <summary>
         /// Global Mean.
         /// </summary>
         GlobalMean,
         /// <summary>
         /// Global Median.
         /// </summary>
         GlobalMedian,
         /// <summary>
         /// Global MaxMin.
         /// </summary>
         GlobalMaxMin,
         /// <summary>
         /// Local Mean.
         /// </summary>
         LocalMean,
         /// <summary>
         /// Local Median.
         /// </summary>
         LocalMedian,
         /// <summary>
         /// Local MaxMin.
         /// </summary>
         LocalMaxMin,
         /// <summary>
         /// Otsu (global, between-class variance).
         /// </summary>
         Otsu,
         /// <summary>
         /// Iterative (global, isodata).
         /// </summary>
         Iterative,
         /// <summary>
         /// Sauvola (local).
         /// </summary>
         Sauvola
     }
    #endregion

} 
