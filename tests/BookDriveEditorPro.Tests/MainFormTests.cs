/*
 * Exercises the main window end to end. Each test starts from a shown MainForm whose StartupPath
 * points at a fresh temp folder holding a copy of ini\configure.con. Naming is set to prefix p,
 * suffix _x, start 9, step 2 and three digits. Pages are written as PNGs into that folder and
 * listed in listThumb as a name with its path. ProcessPages then writes outputs named p009_x,
 * p011_x and so on, which are read back to check format, size and resolution. Other tests drive
 * the Setting dialog with a timer while OpenSetting runs its modal loop, or pump the message loop
 * while listThumb loads pages.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BitMiracle.LibTiff.Classic;
using BookDriveEditorPro.Dialog;
using Xunit;

namespace BookDriveEditorPro.Tests
{
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// A folder unique to each test instance, so no two runs share output files; Dispose
        /// deletes it with everything in it.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "mainform_" + Guid.NewGuid().ToString("N"));
        readonly MainForm form = new MainForm();

        /// <summary>
        /// The main window shown as the program starts it, beside a copy of its ini\configure.con
        /// (StartupPath comes from the command line's first word), with the default profile.
        /// </summary>
        public MainFormTests()
        {
            Directory.CreateDirectory(Path.Combine(dir, "ini"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ini", "configure.con"), Path.Combine(dir, "ini", "configure.con"));
            // Sets the process arguments so StartupPath resolves to dir before Show, so the form
            // finds the copied configure.con there.
            PdfOptionTests.mono_runtime_set_main_args(1, new[] { Path.Combine(dir, "BookDriveEditorPro.exe") });
            form.Show();
            // Naming is fixed after Show, so every test names its outputs from 9 upward in steps
            // of 2, padded to three digits: p009_x, p011_x, ...
            form.dProp.nameProp.Destination = dir;
            form.dProp.nameProp.Prefix = "p";
            form.dProp.nameProp.Suffix = "_x";
            form.dProp.nameProp.Start = 9;
            form.dProp.nameProp.Step = 2;
            form.dProp.nameProp.Digit = 3;
        }

        public void Dispose()
        {
            form.Dispose();
            // Recursive delete also removes the pages and outputs the tests wrote.
            Directory.Delete(dir, true);
        }

        /// <summary>A 60 x 80 PNG page in the given format with a dark band, listed unless told not to.</summary>
        string Page(string name, PixelFormat format, bool list = true)
        {
            string page = Path.Combine(dir, name + ".png");
            using (Bitmap b = new Bitmap(60, 80, format))
            {
                // Graphics.FromImage cannot draw on an indexed bitmap, so a 1 bpp page is saved as
                // created, without the band.
                if (format != PixelFormat.Format1bppIndexed)
                    using (Graphics g = Graphics.FromImage(b))
                    {
                        // Alpha 200 leaves the background partly transparent in a 32 bpp ARGB
                        // page; formats without alpha keep only the colour.
                        g.Clear(Color.FromArgb(200, 235, 225, 195));
                        g.FillRectangle(Brushes.Black, 10, 20, 40, 8);
                    }
                b.Save(page, ImageFormat.Png);
            }
            // Pages made with list false are left for AddFile to list itself.
            if (list)
                form.listThumb.Items.Add(name).SubItems.Add(page);
            return page;
        }

        [Fact]
        public void ProcessWritesEveryListedPageUnderTheProfileNamingFormatAndDpi()
        {
            // No filters are switched on, so only the output format, compression, size and
            // resolution are under test.
            form.dProp.filProp.ImageFilter = new FilterProperties.imageFilter();
            form.dProp.filProp.PixelFormat = PixelFormat.Format1bppIndexed;
            form.dProp.filProp.ImageFormat = ImageFormat.Tiff;
            form.dProp.filProp.EncoderValue = EncoderValue.CompressionCCITT4;
            form.dProp.filProp.ImageDPI = 300;
            Page("page0", PixelFormat.Format24bppRgb);
            // One colour page and one page that is already 1 bpp; both must come out at 1 bit per
            // sample.
            Page("page1", PixelFormat.Format1bppIndexed);

            form.ProcessPages();

            // The first listed page gets Start 9 and the next gets 9 + 2 = 11, each padded to
            // three digits.
            foreach (string name in new[] { "p009_x.tif", "p011_x.tif" })
            {
                using (Tiff tif = Tiff.Open(Path.Combine(dir, name), "r"))
                {
                    Assert.Equal(1, tif.GetField(TiffTag.BITSPERSAMPLE)[0].ToInt());
                    Assert.Equal(Compression.CCITTFAX4, (Compression)tif.GetField(TiffTag.COMPRESSION)[0].ToInt());
                    Assert.Equal(60, tif.GetField(TiffTag.IMAGEWIDTH)[0].ToInt());
                    Assert.Equal(80, tif.GetField(TiffTag.IMAGELENGTH)[0].ToInt());
                    // The 300 here comes from ImageDPI.
                    Assert.Equal(300, tif.GetField(TiffTag.XRESOLUTION)[0].ToInt());
                }
            }
        }

        [Fact]
        public void ProcessTakesRgbaAndGrayPngPagesAndWritesJpegAtTheProfileDpi()
        {
            // Brightness is switched on so that a filter runs on both inputs.
            form.dProp.filProp.ImageFilter = new FilterProperties.imageFilter { BrightnessContrast = true };
            form.dProp.filProp.Brightness = 10;
            form.dProp.filProp.ImageDPI = 300;
            Page("rgba", PixelFormat.Format32bppArgb);
            // A gray PNG (colour type 0) with dark and light bands: GDI+ loads it as 32 bpp ARGB.
            string gray = Path.Combine(dir, "gray.png");
            File.WriteAllBytes(gray, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAADwAAABQCAAAAABgoUmPAAAAOElEQVR42u3UMREAAAgDMeTgXwWykNDjWNM9Y7/6sYLhiOcxGM7YJWENgzUMhjUM1jBYw1wSPm4BxyLKefs1f3EAAAAASUVORK5CYII="));
            // Listed by hand rather than through Page, so the file is processed exactly as
            // written.
            form.listThumb.Items.Add("gray").SubItems.Add(gray);

            form.ProcessPages();

            // The rgba page is listed first, so it becomes p009_x; the gray page becomes p011_x.
            foreach (string name in new[] { "p009_x.jpg", "p011_x.jpg" })
                using (Bitmap b = new Bitmap(Path.Combine(dir, name)))
                {
                    Assert.Equal(new Size(60, 80), b.Size);
                    Assert.Equal(300, b.HorizontalResolution);
                    Assert.Equal(300, b.VerticalResolution);
                }
        }

        [Fact]
        public void SettingsCancelKeepsTheProfileAndOkTakesTheEdit()
        {
            // Both passes use the same form: Cancel runs first and must leave the prefix at p, so
            // that OK then turns it into pzz.
            foreach (string button in new[] { "btnCancel", "btnOK" })
            {
                // Once the dialog has loaded, the prefix is edited and the button pressed.
                Timer t = new Timer { Interval = 100 };
                t.Tick += delegate
                {
                    Setting s = Application.OpenForms.OfType<Setting>().FirstOrDefault();
                    // Until the dialog exists and is enabled, the tick does nothing and the timer
                    // keeps running.
                    if (s == null || !s.Enabled) return;
                    t.Stop();
                    SettingTests.F<TextBox>(s, "txtPrefix").Text += "zz";
                    SettingTests.F<Button>(s, button).PerformClick();
                };
                t.Start();
                // OpenSetting is private and only returns once the dialog closes, so the timer's
                // ticks are what edit and close it.
                typeof(MainForm).GetMethod("OpenSetting", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                // Each pass gets its own timer, so the Cancel pass's timer cannot fire during the
                // OK pass.
                t.Dispose();
                Assert.Equal(button == "btnOK" ? "pzz" : "p", form.dProp.nameProp.Prefix);
            }
        }

        [Fact]
        public void OpenedPagesAreListedWithTheirPathsOnTheUiThread()
        {
            string[] pages = { Page("a", PixelFormat.Format24bppRgb, false), Page("b", PixelFormat.Format32bppArgb, false), Page("c", PixelFormat.Format24bppRgb, false) };
            int complete = 0;
            bool onUiThread = true;
            // Each handler ANDs in whether it ran without needing Invoke, so a single call from
            // another thread leaves onUiThread false.
            form.listThumb.listProgress += delegate { onUiThread &= !form.InvokeRequired; };
            form.listThumb.listLoadComplete += delegate { complete++; onUiThread &= !form.InvokeRequired; };
            form.listThumb.AddFile(pages);
            // The deadline keeps a load that never completes from hanging the test; the asserts
            // then fail.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (complete == 0 && DateTime.Now < end) Application.DoEvents();
            Assert.Equal(1, complete);
            Assert.True(onUiThread);
            // Pages() gives the listed paths in list order, while the item texts are the file
            // names with their extension.
            Assert.Equal(pages, form.Pages());
            Assert.Equal(new[] { "a.png", "b.png", "c.png" }, form.listThumb.Items.Cast<ListViewItem>().Select(i => i.Text));
            // Pages opened again while a load runs: the later set replaces the earlier one whole.
            form.listThumb.AddFile(pages);
            form.listThumb.AddFile(new[] { pages[2], pages[0] });
            while (complete < 3 && DateTime.Now < end.AddSeconds(20)) Application.DoEvents();
            Assert.Equal(new[] { pages[2], pages[0] }, form.Pages());
        }

        [Fact]
        public void FileNameKeepsANumberLongerThanDigitWhole()
        {
            form.dProp.filProp.ImageFormat = ImageFormat.Jpeg;
            // The argument is the number itself, padded to Digit 3, so 7 becomes 007; 12345 has
            // more digits than that and is written in full.
            Assert.Equal("p007_x.jpg", form.FileName(7));
            Assert.Equal("p12345_x.jpg", form.FileName(12345));
        }
    }
}
