/*
 * Estimates and corrects the skew of an image. The image is shrunk with ImageResize(20, Bilinear)
 * and passed through CannyEdgeDetector, and the edge map goes to SkewDetection, whose SkewCorrect
 * becomes the public skew field. The caller's image is then rotated by that value with Rotate.
 * When skew is 0, the caller's own bitmap is returned.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Process.Imaging.Filters
{

    public class AutoDeskew : IFilter
    {
        private InterpolationMethod interpolate = InterpolationMethod.Bilinear;
        public float skew;
        private float skewRef;

        public AutoDeskew() { }

        public AutoDeskew(InterpolationMethod interpolation) { this.interpolate = interpolation; }

        public AutoDeskew(InterpolationMethod interpolation, float SkewRef) { this.interpolate = interpolation; this.skewRef = SkewRef; }
        public Bitmap Apply(Bitmap srcImg)
        {
            IFilter resize = new ImageResize(20, InterpolationMethod.Bilinear);
            Bitmap b = resize.Apply(srcImg);

            IFilter edge = new CannyEdgeDetector();

            SkewDetection sdet = new SkewDetection();
            Bitmap edges = edge.Apply(b);
            sdet.ProcessImage(edges);
            edges.Dispose();
            b.Dispose();
            skew = (float)sdet.SkewCorrect;

            // A nonzero skewRef acts as a fallback: skew 14 with skewRef 2 differs by 12 > 10, so
            // skew becomes 2. A skewRef of 0 turns the check off.
            if (skewRef != 0)
            {
                float a = skew - skewRef;
                if (System.Math.Abs(a) > 10)
                {
                    skew = skewRef;
                }
            }

            if (skew != 0)
            {
                IFilter rotate = new Rotate(skew, interpolate);
                srcImg = rotate.Apply(srcImg);
            }

            return srcImg;
        }
    }
}
