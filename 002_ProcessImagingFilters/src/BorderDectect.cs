using System.Drawing;
using System.Drawing.Imaging;

namespace Process.Imaging.Filters
{
    /// <summary>
    /// Core of The BorderDectect Analysis class.
    /// </summary>
    public class BorderDectect
    {
        public BorderDectect(){}
        /// <summary>
        /// Structure for Border object.
        /// </summary>
        public struct Border
        {
            public int Top; public int Bottom; public int Left; public int Right; public int Center;
        }

        /// <summary>
        /// Get Border Object position (Top - Bottom - Left - Right - Center).
        /// </summary>
        /// <param name="srcImg"> Bitmap source image. </param>
        /// <returns>Return position of the object (Top - Bottom - Left - Right - Center).</returns>
        public unsafe BorderDectect.Border GetBorder(Bitmap srcImg)
        {
            // check pixel format
            Bitmap input = srcImg;
            if (srcImg.PixelFormat != PixelFormat.Format8bppIndexed){
                // convert image to grayscale
                IFilter filter = new GrayscaleBT709();
                // From here on srcImg is 8bpp, so the format passed to LockBits below matches.
                srcImg = filter.Apply(srcImg);
            }

            Border border = new Border();
            // find threshold
            Threshold thF = new Threshold();
            int thValue = thF.GetThreshold(srcImg);

            // get image size
            int width = srcImg.Width;
            int height = srcImg.Height;

            // lock source bitmap data
            BitmapData data = srcImg.LockBits(
                new Rectangle(0, 0, width, height),
                ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);

            // After the conversion above this is always 1. PixelGap is then just the row padding.
            int pixel = (srcImg.PixelFormat == PixelFormat.Format8bppIndexed) ? 1 : 3;
            int PixelGap = data.Stride - width * pixel;
            long[] saveX = new long[width]; long[] saveY = new long[height];
            byte* ptr = (byte*)data.Scan0.ToPointer();
            int gray = 0;
            for (int y = 0; y < height; y++)
                saveY[y] = 0;

            for (int y = 0; y < height; y++){
                for (int i = 0; i < width; ++i, ptr += pixel){
                    gray = *ptr;
                    if (gray > thValue)
                        saveY[y]++;
                }
                ptr += PixelGap;
            }
            long max = 0;
            for (int i = 0; i < saveY.Length; i++){
                if (max < saveY[i])
                    max = saveY[i];
            }
            int top = 0;
            for (int i = 0; i < saveY.Length * 0.5; i++){
                // Top is the first row in the upper half whose bright-pixel count reaches 90% of
                // the brightest row. If no row qualifies, it stays 0.
                if (saveY[i] >= max * 0.9){
                    top = i;
                    break;
                }
            }
            border.Top = top;
            int bottom = height;
            // Bottom is searched upward from the last row, stopping just past the middle. If no
            // row qualifies, it stays height.
            for (int i = saveY.Length - 1; i > saveY.Length * 0.5; i--){
                if (saveY[i] >= max * 0.9){
                    bottom = i;
                    break;
                }
            }
            border.Bottom = bottom;

            // The pointer restarts at row top, so this pass reads the rows from top to bottom.
            ptr = (byte*)data.Scan0.ToPointer() + top * data.Stride;
            for (int i = 0; i < width; i++)
                saveX[i] = 0;

            for (int y = top; y < bottom; y++){
                for (int i = 0; i < width; ++i, ptr += pixel){
                    gray = *ptr;
                    if (gray > thValue)
                        saveX[i]++;
                }
                ptr += PixelGap;
            }
            int subW = 10;
            // This takes a 10-wide moving average of the column counts, with the window clamped at
            // the edges. The windows read the counts as they were before smoothing.
            long[] countX = (long[])saveX.Clone();
            for (int i = 0; i < saveX.Length; i++){
                int start = 0; long sum = 0;
                if (i - subW / 2 < 0)
                    start = 0;
                else
                    start = i - subW / 2;
                if (start + subW >= saveX.Length)
                    start = System.Math.Max(0, saveX.Length - subW);
                for (int p = start; p < start + subW && p < saveX.Length; p++)
                    sum += countX[p];
                sum /= subW;
                saveX[i] = sum;
            }
            long Xmax = 0;
            for (int i = 0; i < saveX.Length; i++){
                if (Xmax < saveX[i])
                    Xmax = saveX[i];
            }
            // Column values are scaled to 0..255 against the largest, so they can be compared with
            // the gray threshold. With no bright column at all they stay 0.
            for (int i = 0; i < saveX.Length; i++)
                saveX[i] = (Xmax == 0) ? 0 : (long)(((float)saveX[i] / (float)Xmax) * 255);

            int left = 0;
            // Left is searched only in the first quarter, starting at column 1. Right is searched
            // from the last column down to the quarter mark. The defaults are 0 and width.
            for (int i = 1; i < saveX.Length * 0.25; i++){
                if (saveX[i] > thValue){
                    left = i;
                    break;
                }
            }
            border.Left = left;
            int right = saveX.Length;
            for (int i = saveX.Length - 1; i > saveX.Length * 0.25; i--){
                if (saveX[i] > thValue){
                    right = i;
                    break;
                }
            }
            border.Right = right;
            long valMin = 255;
            border.Center = (int)valMin;
            // Center is the darkest column below the threshold, searched from 10% inside Left up
            // to 90% of Right. For example, Left 100 and Right 900 give the range 180 to 809.
            for (int i = border.Left + (int)((border.Right - border.Left) * 0.1); i < border.Right * 0.9; i++){
                if (valMin > saveX[i]){
                    if (saveX[i] < thValue){
                        valMin = saveX[i];
                        border.Center = i;
                    }
                }
            }
            // A minimum at either end of the range falls back to the midpoint between Left and
            // Right. If no column qualifies, Center stays 255.
            if ((border.Center == (border.Left + (int)((border.Right - border.Left) * 0.1))) || (border.Center == (int)(border.Right * 0.9))){
                border.Center = ((border.Right - border.Left) / 2) + border.Left;
            }
            srcImg.UnlockBits(data);
            // The grayscale copy made from another format is not needed any more.
            if (srcImg != input)
                srcImg.Dispose();
            return border;
        }
    }
}
