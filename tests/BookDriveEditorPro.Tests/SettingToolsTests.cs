/*
 * Drives Setting's tool buttons end to end on two drawn sample pages. Open builds a Setting with
 * one profile tweak, saves a tilted left page and a level right page to a temporary folder, and
 * pumps messages until loading finishes. Run calls a private click handler by reflection while a
 * WinForms timer finds the modal tool, applies the test's edits and presses OK, so assertions then
 * read what Setting kept. F and Call reach private fields and handlers, and Dispose closes every
 * open form and deletes the folder.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BookDriveEditorPro.Dialog;
using Xunit;

namespace BookDriveEditorPro.Tests
{
    /// <summary>
    /// Setting's tool buttons under Xvfb, on two colour sample pages: each tool is opened through
    /// Setting's own click handler, a timer works the modal tool and presses its OK, and the test
    /// reads what Setting stored.
    /// </summary>
    public class SettingToolsTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance per test, so the GUID gives each test its own folder for page
        /// files.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "toolstests_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // OpenForms is copied first because disposing a form removes it from the collection
            // being enumerated.
            foreach (Form f in new ArrayList(Application.OpenForms)) f.Dispose();
            // An IOException while deleting, such as from a file still in use, is ignored so
            // cleanup cannot fail the test.
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        /// <summary>A cream page with dark text lines, turned by angle degrees.</summary>
        string Page(string name, float angle)
        {
            Directory.CreateDirectory(dir);
            Bitmap b = new Bitmap(800, 1000, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(b))
            {
                g.Clear(Color.FromArgb(235, 225, 195));
                // Moving the origin to the page centre (400, 500) makes the rotation turn the text
                // block about the middle, keeping it on the page.
                g.TranslateTransform(400, 500);
                g.RotateTransform(angle);
                // y runs -380, -350 up to 370, giving 26 black bars 12 px high on a 30 px pitch,
                // each 600 px wide and centred.
                for (int y = -380; y < 380; y += 30)
                    g.FillRectangle(Brushes.Black, -300, y, 600, 12);
            }
            string path = Path.Combine(dir, name + ".jpg");
            b.Save(path, ImageFormat.Jpeg);
            return path;
        }

        static object F(object o, string name)
        {
            // Reads an instance field whether public or not; if the name is not found, GetField
            // returns null and the call throws NullReferenceException.
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        static object Call(object o, string name, params object[] args)
        {
            // Only non-public instance methods are found, which suits the private event handlers;
            // exceptions inside arrive wrapped in TargetInvocationException.
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>Setting as the program opens it, default profile, both sample pages loaded.</summary>
        Setting Open(Action<FilterProperties> profile)
        {
            Setting s = new Setting();
            // An empty saved-profile list with index -1 leaves no stored profile for Setting to
            // pick on load.
            s.config.capConfig.SettingName = new string[0];
            s.config.capConfig.SettingFile = new string[0];
            s.config.capConfig.LastUseIndex = -1;
            // Defaults are loaded before the test's action, so each test differs from the same
            // baseline only by its own flags.
            s.dProp.LoadDefault();
            profile(s.dProp);
            // The left page is drawn 3 degrees off so auto deskew has a real angle to find; the
            // right page is level.
            s.imgLeft = Page("left", 3);
            s.imgRight = Page("right", 0);
            bool onUiThread = true;
            ((ComboBox)F(s, "cmbProfile")).SelectedIndexChanged += delegate { onUiThread &= !s.InvokeRequired; };
            s.Show();
            DateTime end = DateTime.Now.AddSeconds(15);
            while ((!s.Enabled || ((BackgroundWorker)F(s, "bw")).IsBusy) && DateTime.Now < end) Application.DoEvents();
            Assert.True(s.Enabled, "Setting did not load");
            Assert.True(onUiThread, "Setting loaded off the UI thread");
            return s;
        }

        /// <summary>Runs Setting's handler; work gets the modal tool once it is shown, then OK is pressed.</summary>
        static Form Run(Setting s, string handler, Action<Form> work)
        {
            Form tool = null;
            Exception error = null;
            // A WinForms timer ticks through the message loop, which keeps running inside the
            // modal dialog, so the tick reaches the tool while the handler call below is still
            // blocked.
            Timer t = new Timer();
            t.Interval = 100;
            t.Tick += (o, e) =>
            {
                foreach (Form f in new ArrayList(Application.OpenForms))
                    if (f.Modal && f.Visible)
                    {
                        // Stopped before work runs, so a later tick cannot pick up the same dialog
                        // a second time.
                        t.Stop();
                        tool = f;
                        // A failed check closes the tool and is thrown once the handler returns.
                        try { work(f); }
                        catch (Exception ex) { error = ex; f.DialogResult = DialogResult.Cancel; return; }
                        ((Button)(f.AcceptButton ?? F(f, "btnOK"))).PerformClick();
                    }
            };
            t.Start();
            // Blocks until the tool closes; the Setting itself is passed as sender.
            Call(s, handler, s, EventArgs.Empty);
            t.Dispose();
            if (error != null) throw error;
            // A null tool means the handler returned without any visible modal form being seen.
            Assert.NotNull(tool);
            return tool;
        }

        [Fact]
        public void DeskewHandsBackModesAnglesAndPages()
        {
            Setting s = Open(p => p.filProp.ImageFilter.Deskew = true);
            // Only the right side is switched to index 1 with a manual angle; the left side keeps
            // its automatic mode.
            Run(s, "btnDeskewTool_Click", f =>
            {
                ((ComboBox)F(f, "cmbRight")).SelectedIndex = 1;
                ((NumericUpDown)F(f, "numRight")).Value = 2.5m;
            });
            Assert.Equal("Auto", s.dProp.filProp.LeftDeskewMode);
            // The left page was drawn at 3 degrees, so the detected angle must land between 2 and
            // 4 in size; its sign is not checked.
            Assert.InRange(Math.Abs(s.dProp.filProp.LeftDeskew), 2f, 4f);
            Assert.Equal("Manual", s.dProp.filProp.RightDeskewMode);
            Assert.Equal(2.5f, s.dProp.filProp.RightDeskew);
            Assert.NotSame(F(s, "imgSrcLeft"), F(s, "imgDeskewLeft"));
            // A 2.5 degree manual turn must change the right image's size compared with the
            // source.
            Assert.NotEqual(((Bitmap)F(s, "imgSrcRight")).Size, ((Bitmap)F(s, "imgDeskewRight")).Size);
        }

        [Fact]
        public void LevelBrightContrastAndThresholdStoreWhatOkReturns()
        {
            Setting s = Open(p =>
            {
                p.filProp.ImageFilter.AutoLevel = true;
                p.filProp.LevelMode = "Manual";
            });
            Form lv = Run(s, "btnLevelTool_Click", f =>
            {
                ((NumericUpDown)F(f, "numMin")).Value = 20;
                ((NumericUpDown)F(f, "numMax")).Value = 200;
            });
            Assert.Equal(20, s.dProp.filProp.LevelMin);
            Assert.Equal(200, s.dProp.filProp.LevelMax);
            // The level tool must have left a processed image in its after view.
            Assert.NotNull(((PictureBox)F(lv, "picAfter")).Image);

            Run(s, "btnBCTool_Click", f =>
            {
                ((TrackBar)F(f, "trackBrightness")).Value = 30;
                ((TrackBar)F(f, "trackContrast")).Value = -20;
            });
            Assert.Equal(30, s.dProp.filProp.Brightness);
            Assert.Equal(-20, s.dProp.filProp.Contrast);

            Form th = Run(s, "btnThreshold_Click", f => ((TrackBar)F(f, "trackThreshold")).Value = 90);
            Assert.Equal(90, s.dProp.filProp.ThresholdValue);
            // The threshold preview is a one-bit image.
            Assert.Equal(PixelFormat.Format1bppIndexed, ((PictureBox)F(th, "picView")).Image.PixelFormat);
        }

        [Fact]
        public void CropDragBecomesTheBorderInImagePixels()
        {
            Setting s = Open(p => p.filProp.ImageFilter.Crop = true);
            Run(s, "btnCropLeft_Click", f =>
            {
                // The 800 x 1000 page fits the 500 px view at 2 image pixels per view pixel; a
                // drag from bottom right to top left still gives the top left corner first.
                Call(f, "picView_MouseDown", f, new MouseEventArgs(MouseButtons.Left, 1, 300, 400, 0));
                // Up at view (50, 100) gives image (100, 200); down at (300, 400) gives (600,
                // 800); so width is 500 and height 600.
                Call(f, "picView_MouseUp", f, new MouseEventArgs(MouseButtons.Left, 1, 50, 100, 0));
                ((CheckBox)F(f, "chkPadding")).Checked = true;
                ((NumericUpDown)F(f, "numTop")).Value = 15;
            });
            FilterProperties.cropBorder b = s.dProp.filProp.CropLeftBorder;
            Assert.Equal(new[] { 100, 200, 500, 600 }, new[] { b.X, b.Y, b.Width, b.Height });
            Assert.True(s.dProp.filProp.CropLPEnabled);
            Assert.Equal(15, s.dProp.filProp.CropLeftPadding.Top);
        }

        [Fact]
        public void BackgroundEyedropperAutoAndReset()
        {
            Setting s = Open(p => p.filProp.ImageFilter.Background = true);
            Form br = Run(s, "btnBGCleanUp_Click", f =>
            {
                PictureBox view = (PictureBox)F(f, "picViewLeft");
                object auto = view.Image;
                // The eyedropper picks a text line: the offset is the automatic threshold less the picked colour.
                Call(f, "btnLeftChangeCur_Click", f, EventArgs.Empty);
                // The armed cursor is made once, not at every mouse move.
                Call(f, "picViewLeft_MouseMove", f, new MouseEventArgs(MouseButtons.None, 0, 1, 1, 0));
                Cursor armed = view.Cursor;
                // Row 126 of a 1000-row page is the middle of the first bar (rows 120 to 131) when
                // the page fills the view height.
                Call(f, "picViewLeft_MouseMove", f, new MouseEventArgs(MouseButtons.None, 0, view.Width / 2, view.Height * 126 / 1000, 0));
                Assert.Same(armed, view.Cursor);
                Call(f, "picViewLeft_Click", f, EventArgs.Empty);
                Assert.NotSame(auto, view.Image);
                // Picking a dark bar makes the red offset large.
                Assert.True((int)F(f, "constLeftRed") > 100);
                Call(f, "btnLeftReset_Click", f, EventArgs.Empty);
                Assert.Same(F(f, "imgLeft"), view.Image);
                Call(f, "btnLeftAuto_Click", f, EventArgs.Empty);
                Assert.Same(auto, view.Image);
                // Auto restores the automatic image and zeroes the offset again.
                Assert.Equal(0, (int)F(f, "constLeftRed"));
            });
            // Setting stores the offset left after Auto and the colours shown in the tool's
            // swatches.
            Assert.Equal(0, s.dProp.filProp.BackConstLeftR);
            Assert.Equal(((PictureBox)F(br, "picLeftColor")).BackColor.R, s.dProp.filProp.BackLeftR);
            Assert.Equal(((PictureBox)F(br, "picRightColor")).BackColor.B, s.dProp.filProp.BackRightB);
        }

        [Fact]
        public void PreviewProcessesBothPages()
        {
            Setting s = Open(p =>
            {
                p.filProp.ImageFilter.Crop = true;
                // Only width and height are set, and the preview images must come out at exactly
                // these sizes.
                p.filProp.CropLeftBorder = new FilterProperties.cropBorder { Width = 200, Height = 250 };
                p.filProp.CropRightBorder = new FilterProperties.cropBorder { Width = 300, Height = 400 };
            });
            // Read while shown: the preview is disposed once closed.
            Run(s, "btnPreview_Click", pv =>
            {
                Assert.Equal(new Size(200, 250), ((PictureBox)F(pv, "picLeft")).Image.Size);
                Assert.Equal(new Size(300, 400), ((PictureBox)F(pv, "picRight")).Image.Size);
                // The right label text is compared exactly as the preview writes it.
                Assert.Equal("Croping..", ((Label)F(pv, "lblRight")).Text);
            });
        }
    }
}
