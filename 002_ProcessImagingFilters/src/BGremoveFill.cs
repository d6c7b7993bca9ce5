/*
 * Removes a bright background from an 8-bit indexed or 24-bit RGB bitmap and returns a new bitmap
 * in which background reached by the fill is painted white. Apply copies the source into three
 * work buffers of the same format. One becomes the result, one keeps content values for neighbour
 * averaging, and one is a marker buffer whose filled pixels are zeroed. Thresholds come from the
 * constructor or, in auto mode, from BackgroundThreshold, and CountBackgroundPixel turns them into
 * a fill limit. Process8Bit or Process24Bit then scans for background pixels and grows a
 * brush-sized flood fill from each one, blending filled pixels that touch content with their 3x3
 * neighbourhood.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Process.Imaging.Filters
{
    /// <summary>
    /// Background removal.
    /// </summary>
    /// <remarks>
    /// <para>The filter assumes that the background in image looks brighter than objects.</para>
    /// </remarks>
    public sealed class BGremoveFill : IFilter
    {
        /// <summary>
        /// Thresholds a channel value must exceed to count as background. They stay 0 until a
        /// threshold constructor sets them or Apply fills them in auto mode. tmaxGray is read only
        /// on 8-bit images, and the three colour thresholds only on 24-bit ones.
        /// </summary>
        private int tmaxGray;
        private int tmaxRed;
        private int tmaxGreen;
        private int tmaxBlue;
        /// <summary>
        /// Fraction of the counted background pixels after which the scan stops starting new
        /// floods; with 10,000 background pixels the limit is 3,000.
        /// </summary>
        private const float PERCENTACCEPT = 0.3f;
        /// <summary>
        /// When true, Apply recomputes the thresholds from the image on every call, overwriting any
        /// earlier values.
        /// </summary>
        private bool auto = true;
        /// <summary>
        /// Side of the square brush; 7 gives offsets -3 to 3 around each frontier point.
        /// </summary>
        private int brushSize = 7;
        /// <summary>
        /// Subtracted from every caller-supplied threshold before it is clamped to 0..255.
        /// </summary>
        private const int SUB = 10;

        /// <summary>
        /// Current flood frontier, held as parallel x and y lists. They are fields, but each flood
        /// empties them before it ends, so nothing carries over between floods or calls.
        /// </summary>
        private List<int> px = new List<int>();
        private List<int> py = new List<int>();
        // Constructor
        /// <summary>
        /// Background removal.
        /// </summary>
        public BGremoveFill()
        {
            px.Clear();
            py.Clear();
        }

        /// <summary>
        /// Background removal.
        /// </summary>
        /// <param name="sizeBrush"> Size of brush ( Must be odd number (1,3,5,7,...) )</param>
        public BGremoveFill(int sizeBrush)
        {
            px.Clear();
            py.Clear();
            // Thresholds stay 0 and auto stays true, so Apply still derives the thresholds from
            // the image.
            brushSize = sizeBrush;
        }

        /// <summary>
        /// Background removal.
        /// </summary>
        /// <param name="thdG"> Threshold (0 - 255) </param>
        /// <param name="sBrush"> Size of brush ( Must be odd number (1,3,5,7,...) )</param>
        public BGremoveFill(int thdG, int sBrush)
        {
            px.Clear();
            py.Clear();
            // Example: 200 becomes 190, and 5 becomes 0 after the clamp; the same value is then
            // used for gray and for all three channels.
            thdG -= SUB;
            if (thdG < 0)
                thdG = 0;
            if (thdG > 255)
                thdG = 255;
            tmaxGray = tmaxRed = tmaxGreen = tmaxBlue = thdG;
            brushSize = sBrush;
            // Clearing auto keeps Apply from overwriting the thresholds set here.
            auto = false;
        }

        /// <summary>
        /// Background removal.
        /// </summary>
        /// <param name="thdR"> Threshold of Red (0 - 255)</param>
        /// <param name="thdG"> Threshold of Green (0 - 255) </param>
        /// <param name="thdB"> Threshold of Blue (0 - 255) </param>
        /// <param name="sBrush"> Size of brush ( Must be odd number (1,3,5,7,...) )</param>
        public BGremoveFill(int thdR, int thdG, int thdB, int sBrush)
        {
            px.Clear();
            py.Clear();
            tmaxRed = thdR - SUB;
            if (tmaxRed < 0)
                tmaxRed = 0;
            if (tmaxRed > 255)
                tmaxRed = 255;
            tmaxGreen = thdG - SUB;
            if (tmaxGreen < 0)
                tmaxGreen = 0;
            if (tmaxGreen > 255)
                tmaxGreen = 255;
            tmaxBlue = thdB - SUB;
            if (tmaxBlue < 0)
                tmaxBlue = 0;
            if (tmaxBlue > 255)
                tmaxBlue = 255;
            // tmaxGray is the average of the clamped channel thresholds; for example 210, 190, 170
            // become 200, 180, 160, giving a gray threshold of 180.
            tmaxGray = (tmaxRed + tmaxGreen + tmaxBlue) / 3;
            brushSize = sBrush;
            auto = false;
        }

        /// <summary>
        /// Apply background remove filter.
        /// </summary>
        /// <param name="srcImg">Source image.</param>
        /// <returns>Returns background removal image. The source image must be 8 or 24 bpp image.</returns>
        public unsafe Bitmap Apply(Bitmap srcImg)
        {
            // get source image size
            int width = srcImg.Width;
            int height = srcImg.Height;

            // image format check
            if ((srcImg.PixelFormat != PixelFormat.Format8bppIndexed) && (srcImg.PixelFormat != PixelFormat.Format24bppRgb))
            {
                // Unsupported formats show a message box and return the input bitmap itself rather
                // than a new one, so the caller gets no exception and no copy.
                MessageBox.Show("Image format not support.");
                return srcImg;
            }
            // The source and all three work bitmaps are locked in this one format at the same
            // size, so their strides match and one byte count and one offset formula serve every
            // buffer.
            PixelFormat fmt = srcImg.PixelFormat;
            // lock source image
            BitmapData srcData = srcImg.LockBits(
                new Rectangle(0, 0, width, height),
                ImageLockMode.ReadOnly, fmt);
            // create new grayscale / rgb image
            Bitmap dst = (fmt == PixelFormat.Format8bppIndexed) ?
                Image.CreateGrayscaleImage(width, height) :
                new Bitmap(width, height, fmt);

            // lock destination bitmap data
            BitmapData data = dst.LockBits(
                new Rectangle(0, 0, width, height),
                ImageLockMode.ReadWrite, fmt);

            // The byte count srcData.Stride * height spans every row including its padding, so the
            // result starts as a full copy of the source.
            Win32.memcpy(data.Scan0, srcData.Scan0, srcData.Stride * height);
            // dstCopy is the neighbour reference: filled pixels become 255 there, while content
            // pixels keep their source values for averaging.
            Bitmap dstCopy = (fmt == PixelFormat.Format8bppIndexed) ?
                Image.CreateGrayscaleImage(width, height) :
                new Bitmap(width, height, fmt);
            BitmapData cpyData = dstCopy.LockBits(
                new Rectangle(0, 0, width, height),
                ImageLockMode.ReadWrite, fmt);

            Win32.memcpy(cpyData.Scan0, srcData.Scan0, srcData.Stride * height);
            // dstDone is the marker buffer: each filled pixel is zeroed in it, so a pixel already
            // filled no longer passes the background test and is never filled or seeded twice.
            Bitmap dstDone = (fmt == PixelFormat.Format8bppIndexed) ?
                Image.CreateGrayscaleImage(width, height) :
                new Bitmap(width, height, fmt);
            BitmapData srcCopyData = dstDone.LockBits(
                new Rectangle(0, 0, width, height),
                ImageLockMode.ReadWrite, fmt);
            Win32.memcpy(srcCopyData.Scan0, srcData.Scan0, srcData.Stride * height);
            // Find threshold
            if (fmt == PixelFormat.Format8bppIndexed)
            {
                // The threshold is read from data while it is still an unchanged copy of the
                // source.
                if (auto)
                {
                    // Find threshold.
                    BackgroundThreshold th = new BackgroundThreshold(data);
                    // Only the gray threshold is refreshed here; the colour thresholds are not
                    // read on 8-bit images.
                    tmaxGray = th.ThresholdGray;
                }
                // The arguments are the marker buffer, the output buffer and the neighbour
                // reference, in that order.
                Process8Bit(srcCopyData, data, cpyData);
            }
            if (fmt == PixelFormat.Format24bppRgb)
            {
                // Find threshold.
                if (auto)
                {
                    BackgroundThreshold th = new BackgroundThreshold(data);
                    // In the 24-bit auto case tmaxGray is left as it was, since the RGB path never
                    // reads it.
                    tmaxRed = th.ThresholdRed;
                    tmaxGreen = th.ThresholdGreen;
                    tmaxBlue = th.ThresholdBlue;
                }
                Process24Bit(srcCopyData, data, cpyData);
            }
            // All four bitmaps are unlocked. Only dst is returned; dstCopy and dstDone are
            // disposed.
            dstDone.UnlockBits(srcCopyData);
            dstCopy.UnlockBits(cpyData);
            dstDone.Dispose();
            dstCopy.Dispose();
            dst.UnlockBits(data);
            // The source stays locked until the end because every work buffer was copied from
            // srcData.
            srcImg.UnlockBits(srcData);
            return dst;
        }

        /// <summary>
        /// Core of BG Remove Fill 8bit.
        /// </summary>
        /// <param name="src"> Bitmap source </param>
        /// <param name="data"> Bitmap data </param>
        /// <param name="cpy"> Bitmap data copy</param>
        private unsafe void Process8Bit(BitmapData src, BitmapData data, BitmapData cpy)
        {
            // get source image size
            int width = data.Width;
            // Width, height and stride come from the output buffer; the other two buffers share
            // them.
            int height = data.Height;
            int stride = data.Stride;            

            // brushStart is the first brush offset. Rows and columns both run from brushStart to
            // brushStart + brushSize - 1.
            int brushStart = -1 * (brushSize >> 1);
            // tpx and tpy collect the seeds found around one frontier point. pxBrushPos and
            // pyBrushPos gather the seeds of the whole frontier and become the next frontier.
            List<int> tpx = new List<int>();
            List<int> tpy = new List<int>();
            List<int> pxBrushPos = new List<int>();
            List<int> pyBrushPos = new List<int>();

            // Counted on data before any pixel is changed, so it reflects the background of the
            // whole image under the current threshold.
            int fillLimit = (int)(CountBackgroundPixel(data) * PERCENTACCEPT);
            int countBG = 0;
            byte* srcPtr = (byte*)src.Scan0.ToPointer();
            byte* ptr = (byte*)data.Scan0.ToPointer();
            byte* cpyPtr = (byte*)cpy.Scan0.ToPointer();
            // do the job
            bool runLoop = true;
            countBG = 0;
            // The raster scan stops when runLoop is false, which happens once more than fillLimit
            // pixels have been filled.
            for (int y = 0; (y < height) && runLoop != false; y++)
            {
                
                // for each pixel
                for (int i = 0; (i < width) && runLoop != false; i++)
                {
                    // Byte offset of pixel (i, y); this format uses one byte per pixel.
                    ulong k = (ulong)(i+ y* stride);
                    // The test reads the marker buffer, so pixels zeroed by an earlier flood
                    // cannot start a new one, as long as the threshold is non-negative.
                    if (srcPtr[k] > tmaxGray)
                    {                        // this is background.
                        px.Add(i);
                        py.Add(y);
                        // Each pass of this loop grows the flood by one brush step from every
                        // frontier point. It ends when a pass fills nothing, because only newly
                        // filled pixels become seeds.
                        while (px.Count > 0)
                        {
                            int count = px.Count;
                            for (int sCount = 0; sCount < count; sCount++)
                            {
                                // p is the brush row offset and n the column offset; both run over
                                // brushSize values starting at brushStart.
                                for (int p = brushStart; p < (brushStart + brushSize); p++)
                                {
                                    int tRX = 0;
                                    int tRY = 0;
                                    // Within one brush row, the first filled pixel is added as a
                                    // seed at once, and the last one is kept in tRX/tRY and added
                                    // after the row. Pixels between them are filled but not
                                    // seeded.
                                    bool firstTime = true;
                                    bool saveTRY = false;
                                    for (int n = brushStart; n < (brushStart + brushSize); n++)
                                    {
                                        int resX = px[sCount] + n;
                                        int resY = py[sCount] + p;
                                        if (resX >= 0 && resX < width && resY >= 0 && resY < height)
                                        {
                                            k = (ulong)(resX + resY * stride);
                                            if (srcPtr[k] > tmaxGray)
                                            {
                                                // Zeroing the marker stops the pixel from being
                                                // filled again, and the output and the neighbour
                                                // reference both get white.
                                                srcPtr[k] = 0;
                                                ptr[k] = 255;
                                                cpyPtr[k] = 255;
                                                // countBG counts every fill across all floods and is
                                                // compared with fillLimit between scan positions.
                                                countBG++;
                                                // The 3x3 neighbourhood is summed from the neighbour
                                                // reference, where a background neighbour counts as
                                                // 255 and a content neighbour adds its own value.
                                                // nextToContent records whether any content
                                                // neighbour was seen.
                                                bool nextToContent = false;
                                                float p2 = 0;
                                                for (int i3 = -1; i3 < 2; i3++)
                                                {
                                                    for (int i2 = -1; i2 < 2; i2++)
                                                    {
                                                        int r = resX + i2;
                                                        int t = resY + i3;
                                                        if ((r >= 0) && (r < width) && (t >= 0) && (t < height))
                                                        {
                                                            ulong f = unchecked((ulong)(r + t * stride));
                                                            // The pixel itself lies in the window and is already
                                                            // 255 in the reference, so it adds 255 whenever
                                                            // tmaxGray is below 255.
                                                            if (cpyPtr[f] > tmaxGray)
                                                                p2 += 255;
                                                            else
                                                            {
                                                                nextToContent = true;
                                                                p2 += cpyPtr[f];
                                                            }
                                                        }
                                                    }
                                                }
                                                // Only pixels touching content get the average, and
                                                // the sum is divided by 9 even at image edges where
                                                // fewer neighbours fall inside. Example: six
                                                // background neighbours plus content values 40, 60
                                                // and 80 give (1530 + 180) / 9 = 190.
                                                if (nextToContent)
                                                    ptr[k] = (byte)(p2 / 9);
                                                if (firstTime)
                                                {
                                                    tpx.Add(resX);
                                                    tpy.Add(resY);
                                                    firstTime = false;
                                                }
                                                else
                                                {
                                                    tRX = resX;
                                                    tRY = resY;
                                                    saveTRY = true;
                                                }
                                            }
                                        }
                                    }
                                    if (saveTRY)
                                    {
                                        tpx.Add(tRX);
                                        tpy.Add(tRY);
                                    }
                                }
                                // Reduces the row seeds to at most two entries per x value. The
                                // first occurrence stays, the second occurrence stays but takes
                                // the y of the last occurrence, and later ones are removed.
                                // Example: (5,1), (5,2), (5,3) become (5,1), (5,3).
                                for (int p = 0; p < tpx.Count; p++)
                                {
                                    int pn = p;
                                    int p2 = 0;
                                    bool runLoopX = true;
                                    bool firstTime = true;
                                    for (; pn < tpx.Count; pn++)
                                    {
                                        // The first match is always entry p itself, since pn
                                        // starts at p.
                                        if ((tpx[p] == tpx[pn]) && (runLoopX != false))
                                            runLoopX = false;
                                        else if ((tpx[p] == tpx[pn]) && (firstTime != false))
                                        {
                                            firstTime = false;
                                            p2 = pn;
                                        }
                                        else if (tpx[p] == tpx[pn])
                                        {
                                            tpy[p2] = tpy[pn];
                                            tpx.RemoveAt(pn);
                                            // pn steps back because RemoveAt shifts the following
                                            // entries down one place.
                                            tpy.RemoveAt(pn); pn--;
                                        }
                                    }
                                }
                                for (int cTpx = 0; cTpx < tpx.Count; cTpx++)
                                {
                                    pxBrushPos.Add(tpx[cTpx]);
                                    pyBrushPos.Add(tpy[cTpx]);
                                }
                                // Because the lists are cleared here, the reduction above only
                                // merges seeds produced by one frontier point, not seeds from
                                // across the frontier.
                                tpx.Clear(); tpy.Clear();

                            }
                            // The gathered seeds become the next frontier and fresh lists take
                            // their place, so px and pxBrushPos never share a list.
                            px.Clear(); py.Clear();
                            px = pxBrushPos;
                            py = pyBrushPos;
                            pxBrushPos = new List<int>();
                            pyBrushPos = new List<int>();
                        }
                    }
                    // The fill limit is checked only here, between scan positions, so one flood
                    // may overshoot fillLimit before the scan stops.
                    if (countBG > fillLimit)
                        runLoop = false;
                }
            }
        }
        // Process RGB.
        private unsafe void Process24Bit(BitmapData src, BitmapData data, BitmapData cpy)
        {
            // get source image size
            int width = data.Width;
            // Follows Process8Bit step for step, but each pixel takes three bytes and counts as
            // background only when all three channels exceed their own thresholds.
            int height = data.Height;
            int stride = data.Stride;

            int brushStart = -1 * (brushSize >> 1);
            List<int> tpx = new List<int>();
            List<int> tpy = new List<int>();
            List<int> pxBrushPos = new List<int>();
            List<int> pyBrushPos = new List<int>();

            int fillLimit = (int)(CountBackgroundPixel(data) * PERCENTACCEPT);
            int countBG = 0;
            byte* srcPtr = (byte*)src.Scan0.ToPointer();
            byte* ptr = (byte*)data.Scan0.ToPointer();
            byte* cpyPtr = (byte*)cpy.Scan0.ToPointer();
            // do the job
            bool runLoop = true;
            countBG = 0;
            for (int y = 0; (y < height) && runLoop != false; y++)
            {
                // for each pixel
                for (int i = 0; (i < width) && runLoop != false; i++)
                {
                    // Format24bppRgb stores three bytes per pixel in the order blue, green, red,
                    // so k+2 is red and k is blue.
                    ulong k = (ulong)(i *3 + y* stride);
                    if ((srcPtr[k+2] > tmaxRed) && (srcPtr[k + 1] > tmaxGreen) && (srcPtr[k] > tmaxBlue))
                    {                        // this is background.
                        px.Add(i);
                        py.Add(y);
                        while (px.Count > 0)
                        {
                            int count = px.Count;
                            for (int sCount = 0; sCount < count; sCount++)
                            {
                                for (int p = brushStart; p < (brushStart + brushSize); p++)
                                {
                                    int tRX = 0;
                                    int tRY = 0;
                                    bool firstTime = true;
                                    bool saveTRY = false;
                                    for (int n = brushStart; n < (brushStart + brushSize); n++)
                                    {
                                        int resX = px[sCount] + n;
                                        int resY = py[sCount] + p;
                                        if ((resX >= 0) && (resX < width) && (resY >= 0) && (resY < height))
                                        {
                                            k = (ulong)(resX *3+ resY * stride);
                                            // All three channels must pass, so a pixel that is
                                            // bright in only one or two channels counts as
                                            // content.
                                            if (((srcPtr[k+2] > tmaxRed) && (srcPtr[k + 1] > tmaxGreen) && (srcPtr[k] > tmaxBlue)))
                                            {
                                                // Setting every channel of the marker to 0 makes
                                                // each later channel test fail, given non-negative
                                                // thresholds.
                                                srcPtr[k+2] = 0;
                                                srcPtr[k + 1] = 0;
                                                srcPtr[k] = 0;
                                                ptr[k+2] = 255;
                                                ptr[k + 1] = 255;
                                                ptr[k] = 255;
                                                cpyPtr[k+2] = 255;
                                                cpyPtr[k + 1] = 255;
                                                cpyPtr[k] = 255;
                                                countBG++;
                                                bool nextToContent = false;
                                                // p2, p3 and p4 sum red, green and blue over the 3x3
                                                // neighbourhood in the neighbour reference.
                                                float p2 = 0, p3 = 0, p4 = 0;
                                                for (int i3 = -1; i3 < 2; i3++)
                                                {
                                                    for (int i2 = -1; i2 < 2; i2++)
                                                    {
                                                        int r = resX + i2;
                                                        int t = resY + i3;
                                                        if ((r >= 0) && (r < width) && (t >= 0) && (t < height))
                                                        {
                                                            ulong f = unchecked((ulong)(r * 3 + t * stride));
                                                            // A neighbour counts as background only if all three
                                                            // channels pass. Otherwise its own channel values
                                                            // are added and the pixel is marked as next to
                                                            // content.
                                                            if (cpyPtr[f + 2] > tmaxRed && cpyPtr[f + 1] > tmaxGreen && cpyPtr[f] > tmaxBlue)
                                                            {
                                                                p2 += 255;
                                                                p3 += 255;
                                                                p4 += 255;
                                                            }
                                                            else
                                                            {
                                                                nextToContent = true;
                                                                p2 += cpyPtr[f + 2];
                                                                p3 += cpyPtr[f + 1];
                                                                p4 += cpyPtr[f];
                                                            }
                                                        }
                                                    }
                                                }
                                                if (nextToContent)
                                                {
                                                    // Each channel is averaged separately and, as in the
                                                    // 8-bit path, divided by 9 even at image edges.
                                                    ptr[k + 2] = (byte)(p2 / 9);
                                                    ptr[k + 1] = (byte)(p3 / 9);
                                                    ptr[k] = (byte)(p4 / 9);
                                                }
                                                if (firstTime)
                                                {
                                                    tpx.Add(resX);
                                                    tpy.Add(resY);
                                                    firstTime = false;
                                                }
                                                else
                                                {
                                                    tRX = resX;
                                                    tRY = resY;
                                                    saveTRY = true;
                                                }
                                            }
                                        }
                                    }
                                    if (saveTRY)
                                    {
                                        tpx.Add(tRX);
                                        tpy.Add(tRY);
                                    }
                                }
                                // Same seed reduction as in the 8-bit path: at most two entries
                                // per x value for each frontier point.
                                for (int p = 0; p < tpx.Count; p++)
                                {
                                    int pn = p;
                                    int p2 = 0;
                                    bool runLoopX = true;
                                    bool firstTime = true;
                                    for (; pn < tpx.Count; pn++)
                                    {
                                        if ((tpx[p] == tpx[pn]) && (runLoopX != false))
                                            runLoopX = false;
                                        else if ((tpx[p] == tpx[pn]) && (firstTime != false))
                                        {
                                            firstTime = false;
                                            p2 = pn;
                                        }
                                        else if (tpx[p] == tpx[pn])
                                        {
                                            tpy[p2] = tpy[pn];
                                            tpx.RemoveAt(pn);
                                            tpy.RemoveAt(pn); pn--;
                                        }
                                    }
                                }
                                for (int cTpx = 0; cTpx < tpx.Count; cTpx++)
                                {
                                    pxBrushPos.Add(tpx[cTpx]);
                                    pyBrushPos.Add(tpy[cTpx]);
                                }
                                tpx.Clear(); tpy.Clear();

                            }
                            // Frontier swap as in the 8-bit path; the old frontier is emptied and
                            // replaced by the gathered seeds.
                            px.Clear(); py.Clear();
                            px = pxBrushPos;
                            py = pyBrushPos;
                            pxBrushPos = new List<int>();
                            pyBrushPos = new List<int>();
                        }
                    }
                    // The fill limit is checked only between scan positions, so one flood may
                    // overshoot fillLimit before the scan stops.
                    if (countBG > fillLimit)
                        runLoop = false;
                }
            }
        }
        /// <summary>
        /// Counting Background Pixel.
        /// </summary>
        /// <param name="data"> Bitmap data. </param>
        /// <returns> Counter </returns>
        private unsafe int CountBackgroundPixel(BitmapData data)
        {
            // get source image size
            int width = data.Width;
            int height = data.Height;
            int stride = data.Stride;
            // work
            int pixelSize = (data.PixelFormat == PixelFormat.Format8bppIndexed) ? 1 : 3;
            ulong i;
            int bgCount = 0;
            byte* ptr = (byte*)data.Scan0.ToPointer();

            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {

                    // Byte offset of the pixel's first byte, which in 24-bit data is blue.
                    i = (ulong)(x * pixelSize + y * stride);
                    if (pixelSize == 1)
                    {
                        // Uses the same strict greater-than test as the fill, so the count and the
                        // fill agree on what is background.
                        if (ptr[i] > tmaxGray)
                            bgCount++;
                    }
                    else
                    {
                        // A pixel counts only when red, green and blue all exceed their
                        // thresholds.
                        if (ptr[i + 2] > tmaxRed && ptr[i + 1] > tmaxGreen && ptr[i] > tmaxBlue)
                            bgCount++;
                    }
                }
            }
            // A count below 4 gives fillLimit 0 (3 * 0.3 truncates to 0), so the scan stops after
            // the first flood that fills anything.
            return bgCount;
        }
    }
}
