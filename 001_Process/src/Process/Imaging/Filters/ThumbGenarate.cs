using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Process.Imaging.Filters
{
    /// <summary>
    /// Makes a 24bpp thumbnail of the given size from an image of any format: the image is scaled
    /// to fit the box with its aspect ratio kept, centred on a white background.
    /// </summary>
    public class ThumbGenarate : IFilter
    {
        private int width;
        private int height;
        private InterpolationMethod method;

        /// <summary>
        /// Initializes a new instance of the ThumbGenarate class.
        /// </summary>
        public ThumbGenarate(int width, int height, InterpolationMethod method)
        {
            this.width = width;
            this.height = height;
            this.method = method;
        }

        /// <summary>
        /// Apply filter to the given image.
        /// </summary>
        public Bitmap Apply(Bitmap srcImg)
        {
            float scale = System.Math.Min((float)width / srcImg.Width, (float)height / srcImg.Height);
            int w = System.Math.Max(1, (int)(srcImg.Width * scale));
            int h = System.Math.Max(1, (int)(srcImg.Height * scale));
            Bitmap dstImg = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(dstImg))
            {
                g.Clear(Color.White);
                switch (method)
                {
                    case InterpolationMethod.NearestNeighbor:
                        g.InterpolationMode = InterpolationMode.NearestNeighbor;
                        break;
                    case InterpolationMethod.Bilinear:
                        g.InterpolationMode = InterpolationMode.HighQualityBilinear;
                        break;
                    default:
                        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        break;
                }
                g.DrawImage(srcImg, (width - w) / 2, (height - h) / 2, w, h);
            }
            return dstImg;
        }
    }
}
