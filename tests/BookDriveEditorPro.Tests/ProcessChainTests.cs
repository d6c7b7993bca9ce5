/*
 * Runs FilterProcess over synthetic scan pages with a profile built in FilterProperties. It checks
 * output size after crop, padding and resize, the pixel format, progress and status text, and
 * pixel levels at chosen points. Page draws a dark frame, a lighter page area and black bars, then
 * adds seeded noise. Two calls with the same arguments therefore give identical bitmaps, and a
 * second page can serve as reference input. Profile is the base every test edits: 24 bpp output,
 * manual deskew on both sides and automatic levels. Run picks the side through parameter: 0 for
 * the Left settings, 1 for the Right.
 */
using System.Drawing;
using System.Drawing.Imaging;
using Process.Imaging.Filters;
using Xunit;

namespace BookDriveEditorPro.Tests
{
    public class ProcessChainTests
    {
        /// <summary>
        /// A gray page with a dark frame and dark text-like bars, with some noise as a scan has.
        /// </summary>
        static Bitmap Page(int width, int height, int level = 190)
        {
            Bitmap b = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(b))
            {
                g.Clear(Color.FromArgb(40, 40, 40));
                // The page area sits 6 px inside each edge, and the 40 gray left around it is the
                // frame.
                g.FillRectangle(new SolidBrush(Color.FromArgb(level, level, level)), 6, 6, width - 12, height - 12);
                // Bars are 4 px tall, every 12 px from y = 20, and inset 20 px from each side; a
                // 160 px page gets ten of them, at 20, 32, ..., 128.
                for (int y = 20; y < height - 20; y += 12)
                    g.FillRectangle(Brushes.Black, 20, y, width - 40, 4);
            }
            // A fixed seed makes the noise, and so the whole page, the same on every call.
            System.Random rnd = new System.Random(1);
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                {
                    // Adds 0 to 24 to the green level, capped at 255, and writes it back as gray.
                    int v = System.Math.Min(255, b.GetPixel(x, y).G + rnd.Next(25));
                    b.SetPixel(x, y, Color.FromArgb(v, v, v));
                }
            return b;
        }

        static FilterProperties Profile()
        {
            FilterProperties p = new FilterProperties();
            p.filProp.PixelFormat = PixelFormat.Format24bppRgb;
            // Manual mode makes Deskew use the stored angle instead of detecting one, unless a
            // test switches it to Auto.
            p.filProp.LeftDeskewMode = p.filProp.RightDeskewMode = "Manual";
            p.filProp.LevelMode = "Auto";
            return p;
        }

        static Bitmap Run(FilterProperties p, Bitmap src, int side = 0)
        {
            FilterProcess fp = new FilterProcess(p);
            // 0 takes the Left settings, 1 the Right.
            fp.parameter = side;
            return fp.RunProcess(src);
        }

        static int Level(Bitmap b, int x, int y)
        {
            // The pages are gray, so green alone gives the level.
            return b.GetPixel(x, y).G;
        }

        [Theory]
        [InlineData(PixelFormat.Format1bppIndexed)]
        [InlineData(PixelFormat.Format8bppIndexed)]
        [InlineData(PixelFormat.Format24bppRgb)]
        public void FullProfileGivesTheProfilesFormatAndFittedSizeOnBothSides(PixelFormat format)
        {
            FilterProperties p = Profile();
            p.filProp.ImageFilter = new FilterProperties.imageFilter
            {
                Rotation = true, Deskew = true, AutoLevel = true, Crop = true, BrightnessContrast = true,
                Sharpen = true, Background = true, Resize = true, BlackBorderRemove = true, Despeckle = true
            };
            p.filProp.PixelFormat = format;
            // A 180 degree turn on both sides leaves the page size unchanged.
            p.filProp.LeftRotation = p.filProp.RightRotation = 180;
            p.filProp.RightDeskewMode = "Auto";
            p.filProp.CropLeftBorder = new FilterProperties.cropBorder { X = 10, Y = 10, Width = 100, Height = 140 };
            // Padding is enabled for the left side only, so the right crop keeps its 96 x 148.
            p.filProp.CropLPEnabled = true;
            p.filProp.CropLeftPadding = new Crop.Padding { Left = 4, Right = 4, Top = 4, Bottom = 4 };
            p.filProp.CropRightBorder = new FilterProperties.cropBorder { X = 10, Y = 6, Width = 96, Height = 148 };
            // Darker, so that the leveled background does not reach 255, where BackgroundThreshold
            // does not look.
            p.filProp.Brightness = -20;
            p.filProp.Contrast = 10;
            p.filProp.ResizeWidth = 100;
            // A 100 x 74 box: the padded left crop, 108 x 148, scaled by 74 / 148 = 0.5 gives 54 x
            // 74, which fits the 100 width.
            p.filProp.ResizeHeight = 74;
            p.filProp.ThresholdValue = 128;
            p.filProp.BlackBorderSize = 3;
            p.filProp.DespeckleSize = 4;

            FilterProcess left = new FilterProcess(p);
            Bitmap l = left.RunProcess(Page(120, 160));
            // A separate instance for each side; parameter 1 selects the Right settings.
            FilterProcess right = new FilterProcess(p) { parameter = 1 };
            Bitmap r = right.RunProcess(Page(120, 160));

            // Left: 100x140 plus 4 pixels padding each side, fitted by height (0.5): 54x74.
            Assert.Equal(new Size(54, 74), l.Size);
            // Right: 96x148 without padding, also fitted by height: 48x74.
            Assert.Equal(new Size(48, 74), r.Size);
            Assert.Equal(format, l.PixelFormat);
            Assert.Equal(format, r.PixelFormat);
            // Ten filters are switched on, and prog ends at 10.
            Assert.Equal(10, left.prog);
            Assert.Equal("Despeckling..", left.status_left);
            Assert.Equal("Despeckling..", right.status_right);
            // Down the middle the bars stay dark between light background (halving averages the
            // specks left in it); the frame is gone.
            int bars = 0;
            // Column 27 is the middle of the 54 px wide result; each step from above 200 to below
            // 100 marks the top of a bar. The crop holds ten bars, and the range allows some slack
            // after halving.
            for (int y = 1; y < 74; y++)
                bars += (Level(l, 27, y) < 100 && Level(l, 27, y - 1) > 200) ? 1 : 0;
            Assert.InRange(bars, 8, 12);
            // The top row, inside the added padding, is white.
            Assert.Equal(255, Level(l, 27, 0));
        }

        [Fact]
        public void DeskewAutoStraightensWhileManualRotatesByTheStoredAngle()
        {
            FilterProperties p = Profile();
            p.filProp.ImageFilter.Deskew = true;
            p.filProp.LeftDeskew = 90;
            // A 90 degree turn swaps the sides of the 120 x 80 page.
            Assert.Equal(new Size(80, 120), Run(p, Page(120, 80)).Size);
            p.filProp.LeftDeskewMode = "Auto";
            // Auto finds the horizontal bars already straight and keeps the size.
            Assert.Equal(new Size(120, 80), Run(p, Page(120, 80)).Size);
        }

        [Fact]
        public void LevelModeManualUsesTheProfileRangeAutoTheImagesOwn()
        {
            FilterProperties p = Profile();
            p.filProp.ImageFilter.AutoLevel = true;
            // Frame 40, bars 0 and page 150, each plus up to 24 of noise.
            Assert.InRange(Level(Run(p, Page(60, 60, 150)), 30, 10), 200, 255);
            p.filProp.LevelMode = "Manual";
            p.filProp.LevelMin = 100;
            p.filProp.LevelMax = 200;
            Bitmap manual = Run(p, Page(60, 60, 150));
            // With 100 to 200 spread over 0 to 255, the page's 150 to 174 comes out at about 128
            // to 189, inside 120 to 195.
            Assert.InRange(Level(manual, 30, 10), 120, 195);
            // The frame at (2, 2), 40 to 64, is below LevelMin and ends at 0.
            Assert.Equal(0, Level(manual, 2, 2));
            p.filProp.LevelMode = "";
            Assert.Throws<System.NullReferenceException>(() => Run(p, Page(60, 60)));
        }

        [Theory]
        [InlineData(false, 50)]
        [InlineData(true, 58)]
        public void CropPaddingAppliesOnlyWhenEnabledForTheSide(bool enabled, int width)
        {
            FilterProperties p = Profile();
            p.filProp.ImageFilter.Crop = true;
            p.filProp.CropRightBorder = new FilterProperties.cropBorder { X = 5, Y = 5, Width = 50, Height = 40 };
            p.filProp.CropRightPadding = new Crop.Padding { Left = 3, Right = 5 };
            p.filProp.CropRPEnabled = enabled;
            // Side 1 uses the Right crop: 50 wide alone, 50 + 3 + 5 = 58 with padding; top and
            // bottom padding are 0, so the height stays 40.
            Assert.Equal(new Size(width, 40), Run(p, Page(80, 80), 1).Size);
        }

        [Theory]
        [InlineData(4, 0)]
        [InlineData(8, 255)]
        public void DespeckleSizeIsScaledByTheResizeFactor(int despeckle, int speck)
        {
            // A 6x6 black speck on white, halved to 3x3: size 4 scales to 2 and keeps it, 8 to 4
            // and removes it.
            Bitmap src = new Bitmap(200, 200, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(src))
            {
                g.Clear(Color.White);
                g.FillRectangle(Brushes.Black, 100, 100, 6, 6);
            }
            FilterProperties p = Profile();
            p.filProp.ImageFilter.Resize = p.filProp.ImageFilter.Despeckle = true;
            // 200 down to 100 halves both sides, and DespeckleSize with them.
            p.filProp.ResizeWidth = p.filProp.ResizeHeight = 100;
            p.filProp.DespeckleSize = despeckle;
            Bitmap result = Run(p, src);
            Assert.Equal(new Size(100, 100), result.Size);
            Assert.Equal(speck, Level(result, 51, 51));
        }

        [Theory]
        [InlineData(0, ThresholdMethod.Otsu)]
        [InlineData(1, ThresholdMethod.Otsu)]
        [InlineData(2, ThresholdMethod.Iterative)]
        [InlineData(3, ThresholdMethod.Sauvola)]
        public void ThresholdModeSelectsTheBinarisation(int mode, ThresholdMethod method)
        {
            FilterProperties p = Profile();
            p.filProp.PixelFormat = PixelFormat.Format1bppIndexed;
            // Modes 0 and 1 both give Otsu, 2 gives Iterative and 3 gives Sauvola.
            p.filProp.ThresholdMode = mode;
            p.filProp.ThresholdValue = 100;
            Bitmap result = Run(p, Page(64, 64, 120));
            // Sauvola is checked against LocalThreshold with its defaults; the others against
            // BlackAndWhite with the profile's value of 100.
            IFilter expected = method == ThresholdMethod.Sauvola ? (IFilter)new LocalThreshold() : new BlackAndWhite(100, method, 12);
            // Page is seeded, so this is the same input the process received.
            Bitmap want = expected.Apply(Page(64, 64, 120));
            for (int y = 0; y < 64; y++)
                for (int x = 0; x < 64; x++)
                    Assert.Equal(want.GetPixel(x, y), result.GetPixel(x, y));
        }
    }
}
