/*
 * xUnit tests that check Process.Imaging filters on small generated bitmaps whose pixel values are
 * known exactly. Rgb draws a solid 24 bpp page with one filled rectangle. Gray writes one byte per
 * pixel from a function of x and y into a bitmap from CreateGrayscaleImage. White counts the white
 * pixels of a result. Each expected number follows from the layout of these inputs, so changing a
 * size or a level function shifts the assertions with it.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using Process.Imaging;
using Process.Imaging.Filters;
using Xunit;
using Image = Process.Imaging.Image;

namespace BookDriveEditorPro.Tests
{
    public class ImagingTests
    {
        // 24 bpp image of one colour with a rectangle of another
        static Bitmap Rgb(int w, int h, Color bg, Rectangle r, Color fg)
        {
            Bitmap b = new Bitmap(w, h, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(b))
            {
                g.Clear(bg);
                using (Brush brush = new SolidBrush(fg))
                    g.FillRectangle(brush, r);
            }
            return b;
        }

        static Bitmap Gray(int w, int h, Func<int, int, int> level)
        {
            Bitmap b = Image.CreateGrayscaleImage(w, h);
            BitmapData d = b.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, b.PixelFormat);
            byte[] row = new byte[d.Stride];
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                    row[x] = (byte)level(x, y);
                // Copies the whole stride, padding included, to the start of row y, which is Scan0
                // plus y times Stride.
                System.Runtime.InteropServices.Marshal.Copy(row, 0, d.Scan0 + y * d.Stride, d.Stride);
            }
            b.UnlockBits(d);
            return b;
        }

        [Fact]
        public void BlackAndWhiteTurnsAColourPageIntoOneBitDarkTextOnWhite()
        {
            // The left half, x 0 to 19, is dark at about 30 to 40, and the right half is light at
            // 200 to 230. A fixed cut at 128 makes (5,10) black and (30,10) white.
            Bitmap page = Rgb(40, 20, Color.FromArgb(230, 220, 200), new Rectangle(0, 0, 20, 20), Color.FromArgb(40, 30, 30));
            Bitmap bw = new BlackAndWhite(128, ThresholdMethod.Fixed).Apply(page);
            Assert.Equal(PixelFormat.Format1bppIndexed, bw.PixelFormat);
            Assert.Equal(Color.Black.ToArgb(), bw.GetPixel(5, 10).ToArgb());
            Assert.Equal(Color.White.ToArgb(), bw.GetPixel(30, 10).ToArgb());
        }

        [Fact]
        public void GlobalThresholdsAreFoundFromThePageNotTheGivenNumber()
        {
            // Cream paper from 150 to 229 with dark text lines from 20 to 59.
            Bitmap page = Gray(80, 60, (x, y) => (y / 6) % 3 == 0 ? 20 + (x % 40) : 150 + (x + y) % 80);
            // Rows with (y/6)%3 == 0 are text: y 0-5, 18-23, 36-41 and 54-59, which is 24 of 60
            // rows. The 36 paper rows give 80 * 36 = 2880 white pixels. Iterative ignores the
            // given 10 or 250, so both runs agree.
            int low = White(new BlackAndWhite(10, ThresholdMethod.Iterative).Apply(page));
            int high = White(new BlackAndWhite(250, ThresholdMethod.Iterative).Apply(page));
            Assert.Equal(low, high);
            Assert.Equal(80 * 36, high);
            // With a fixed cut at 250, all paper from 150 to 229 falls below it and turns black.
            Assert.True(White(new BlackAndWhite(250, ThresholdMethod.Fixed).Apply(page)) < high / 2);

            // 40% black, 30% at 100 and 30% white: the mean, 106, lies above the median, 100.
            Bitmap steps = Gray(100, 10, (x, y) => x < 40 ? 0 : x < 70 ? 100 : 255);
            // Columns 0-39 are 0, 40-69 are 100 and 70-99 are 255. The band at 100 lies below the
            // mean and turns black, leaving 30 columns by 10 rows, which is 300 white pixels.
            Assert.Equal(300, White(new BlackAndWhite(0, ThresholdMethod.GlobalMean).Apply(steps)));
        }

        static int White(Bitmap bw)
        {
            // Only the red channel is checked, since a thresholded pixel is either black or white.
            int n = 0;
            for (int y = 0; y < bw.Height; y++)
                for (int x = 0; x < bw.Width; x++)
                    if (bw.GetPixel(x, y).R == 255) n++;
            return n;
        }

        [Fact]
        public void BicubicResizeKeepsEveryPixelWithinTheSourceRange()
        {
            // The brightest channels in the source are 235, 225 and 195 from the background, so
            // any result channel above them came from the interpolation itself.
            Bitmap page = Rgb(60, 40, Color.FromArgb(235, 225, 195), new Rectangle(10, 10, 30, 4), Color.Black);
            // Resizing 60 by 40 to 37 by 53 shrinks the width while it enlarges the height. Both
            // bicubic paths must pass.
            foreach (IFilter f in new IFilter[] { new ResizeBicubic(37, 53), new ImageResize(37, 53, InterpolationMethod.Bicubic) })
            {
                Bitmap r = f.Apply(page);
                for (int y = 0; y < r.Height; y++)
                    for (int x = 0; x < r.Width; x++)
                    {
                        Color c = r.GetPixel(x, y);
                        Assert.True(c.R <= 235 && c.G <= 225 && c.B <= 195, f + " " + c);
                    }
            }
        }

        [Fact]
        public void BilinearHalvingAveragesEachWholeBlock()
        {
            // Every 2 by 2 block of this checkerboard holds two pixels at 0 and two at 200, so
            // each averages to 100.
            Bitmap checks = Gray(8, 8, (x, y) => (x + y) % 2 == 0 ? 0 : 200);
            Bitmap half = new ImageResize(4, 4, InterpolationMethod.Bilinear).Apply(checks);
            for (int y = 0; y < 4; y++)
                for (int x = 0; x < 4; x++)
                    Assert.Equal(100, half.GetPixel(x, y).R);
        }

        [Fact]
        public void BackgroundFillGoesOnToTheNextRegionUntilItsShareIsFilled()
        {
            // A light margin, a dark frame 5 pixels wide, and a light page inside. The margin,
            // filled first, is under 30% of the background, so the page is filled too.
            Bitmap gray = Gray(100, 80, (x, y) => x < 3 || y < 3 || x > 96 || y > 76 || (x > 7 && y > 7 && x < 92 && y < 72) ? 220 : 0);
            // The same layout runs once as 8 bpp gray and once as a 24 bpp copy, so both input
            // formats are covered.
            foreach (Bitmap page in new[] { gray, Image.ToRgb24(gray) })
            {
                Bitmap clean = new BGremoveFill(200, 7).Apply(page);
                // (0,0) lies in the outer margin and (50,40) lies inside the inner page; both must
                // come out at 255.
                Assert.Equal(255, clean.GetPixel(0, 0).R);
                Assert.Equal(255, clean.GetPixel(50, 40).R);
            }
        }

        [Fact]
        public void GetBorderFindsTheLightPageOnADarkBed()
        {
            // The light page covers x 20 to 169 and y 30 to 209. Top and bottom must match exactly
            // at 30 and 30 + 180 - 1 = 209, while left and right may be off by up to 5.
            Bitmap scan = Rgb(200, 240, Color.FromArgb(30, 30, 30), new Rectangle(20, 30, 150, 180), Color.FromArgb(235, 235, 225));
            BorderDectect.Border b = new BorderDectect().GetBorder(scan);
            Assert.Equal(30, b.Top);
            Assert.Equal(209, b.Bottom);
            Assert.InRange(b.Left, 15, 25);
            Assert.InRange(b.Right, 165, 175);

            // A page low on the bed: its columns are counted over its own rows.
            b = new BorderDectect().GetBorder(Rgb(200, 240, Color.FromArgb(30, 30, 30), new Rectangle(20, 100, 150, 110), Color.FromArgb(235, 235, 225)));
            // The second page spans y 100 to 209.
            Assert.Equal(100, b.Top);
            Assert.InRange(b.Left, 15, 25);
            Assert.InRange(b.Right, 165, 175);
        }

        [Theory]
        [InlineData(typeof(BlackAndWhite), PixelFormat.Format32bppArgb)]
        [InlineData(typeof(Dilatation), PixelFormat.Format24bppRgb)]
        public void FiltersRefuseFormatsTheyDoNotRead(Type filter, PixelFormat format)
        {
            // Each filter is built with its parameterless constructor, and a bitmap in a format
            // that filter does not take must throw ArgumentException.
            IFilter f = (IFilter)Activator.CreateInstance(filter);
            Assert.Throws<ArgumentException>(() => f.Apply(new Bitmap(16, 16, format)));
        }

        [Fact]
        public void RotateTurnsClockwiseAndSkewDetectionGivesTheAngleThatUndoesIt()
        {
            Bitmap small = Rgb(3, 2, Color.White, new Rectangle(0, 0, 1, 1), Color.Red);
            // Turning the 3 by 2 image clockwise gives 2 by 3 and carries the red top-left pixel
            // (0,0) to the top-right pixel (1,0).
            Bitmap r90 = new Rotate(90).Apply(small);
            Assert.Equal(new Size(2, 3), r90.Size);
            Assert.Equal(Color.Red.ToArgb(), r90.GetPixel(1, 0).ToArgb());

            // Horizontal black bands 10 rows high on white, repeating every 30 rows.
            Bitmap lines = Gray(300, 200, (x, y) => (y / 10) % 3 == 0 ? 0 : 255);
            Bitmap tilted = new Rotate(4, InterpolationMethod.Bilinear).Apply(lines);
            SkewDetection skew = new SkewDetection();
            skew.ProcessImage(new CannyEdgeDetector().Apply(tilted));
            // After a 4 degree tilt, the detected correction must be near -4, within 0.3 either
            // way.
            Assert.InRange(skew.SkewCorrect, -4.3, -3.7);
        }

        [Fact]
        public void AutoLevelStretchesGivenOrFoundLevelsToFullRange()
        {
            Bitmap ramp = Gray(256, 1, (x, y) => x);
            // Maps 60 to 0 and 200 to 255. At 130 this gives (130 - 60) * 255 / 140 = 127.5, which
            // is expected as 127.
            Bitmap manual = new AutoLevel(60, 200).Apply(ramp);
            Assert.Equal(0, manual.GetPixel(60, 0).R);
            Assert.Equal(127, manual.GetPixel(130, 0).R);
            Assert.Equal(255, manual.GetPixel(200, 0).R);

            Bitmap dull = Gray(100, 1, (x, y) => x < 50 ? 80 : 160);
            // With no levels given, the two values 80 and 160 must be found and stretched to 0 and
            // 255, and the output stays 8 bpp indexed.
            Bitmap auto = new AutoLevel().Apply(dull);
            Assert.Equal(PixelFormat.Format8bppIndexed, auto.PixelFormat);
            Assert.Equal(0, auto.GetPixel(10, 0).R);
            Assert.Equal(255, auto.GetPixel(90, 0).R);
        }

        [Fact]
        public unsafe void Win32MemsetAndMemcpyReachTheCLibrary()
        {
            byte[] a = new byte[16], b = new byte[16];
            // fixed pins both arrays, so the pointers stay valid while the native calls run.
            fixed (byte* pa = a, pb = b)
            {
                Win32.memset((IntPtr)pa, 7, 16);
                Win32.memcpy(pb, pa, 16);
            }
            // memset fills a with 7 and memcpy copies those 16 bytes into b, so every byte of b
            // must be 7.
            Assert.All(b, v => Assert.Equal(7, v));
        }
    }
}
