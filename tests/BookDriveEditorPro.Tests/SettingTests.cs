/*
 * Drives the Setting dialog through its controls, reached by field name with reflection, against
 * profile .ini files and a configure.con written to a temp folder for each test. Open writes the
 * config listing the given profiles and points the dialog's Configure at it. It then loads the
 * chosen profile into dProp the way the main window does, and waits until the dialog is enabled.
 * Each prompt's timer is started before the action that raises it. Results are read back from the
 * controls, dProp, the config text and the files on disk.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BookDriveEditorPro.Dialog;
using Xunit;

namespace BookDriveEditorPro.Tests
{
    /// <summary>
    /// The Setting dialog under Xvfb. Configure always reads StartupPath\ini\configure.con; the
    /// test host's StartupPath is the SDK's, so the file name is pointed from there into a temp
    /// folder. Prompts are answered by a timer that clicks the open modal form.
    /// </summary>
    public class SettingTests : IDisposable
    {
        /// <summary>
        /// A folder unique to each test instance; Dispose deletes it recursively.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "settingtests_" + Guid.NewGuid().ToString("N"));

        public SettingTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        // A path with a backslash after position 0, as Configure expects a listed file to have.
        string Ini(string name)
        {
            return dir + "\\" + name + ".ini";
        }

        void WriteProfile(string name, string prefix)
        {
            // Starts from the default profile text and edits two lines: Destination becomes dir
            // and Prefix becomes the given value.
            string s = new Tools.SettingFile().defaultSetting;
            FilterProperties p = new FilterProperties();
            p.LoadDefault();
            // The text to replace is built from a loaded default, so the match follows whatever
            // Destination the default holds.
            s = s.Replace("Destination = " + p.nameProp.Destination + ";", "Destination = " + dir + ";");
            s = s.Replace("Prefix = ;", "Prefix = " + prefix + ";");
            File.WriteAllText(Ini(name), s);
        }

        /// <summary>Saves the default profile with edits through FilterProperties, as Setting's save does.</summary>
        void SaveProfile(string name, Action<FilterProperties> edit)
        {
            FilterProperties p = new FilterProperties();
            p.LoadDefault();
            p.nameProp.Destination = dir;
            edit(p);
            // filepath must be set before saveSetting, which writes to it.
            p.filepath = Ini(name);
            p.saveSetting();
        }

        internal static T F<T>(object o, string name)
        {
            // Reads a field by name, public or not, from the runtime type of o and casts it; a
            // wrong name or type throws.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        static void Pump(int ms)
        {
            // Keeps the message loop running for ms milliseconds, so pending events and timers get
            // to run.
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) Application.DoEvents();
        }

        /// <summary>Opens the dialog as the program does: config loaded, last profile in dProp.</summary>
        Setting Open(int lastUse, params string[] names)
        {
            string[] files = Array.ConvertAll(names, Ini);
            // LastUseIndex is written as given, -1 included.
            File.WriteAllText(Path.Combine(dir, "configure.con"), "[Main]\nSettingName = " + string.Join(", ", names) +
                ";\nSettingFile = " + string.Join(", ", files) + ";\nLastUseIndex = " + lastUse + ";\nLanguage = 0;\n");
            Setting s = new Setting();
            // The path is relative to StartupPath: one ..\ per '/'-separated part climbs to the
            // root, then dir follows with backslashes. For /usr/lib/sdk the split gives four
            // parts, the first one empty, which is one climb more than needed; that climb stays at
            // the root.
            int depth = Application.StartupPath.Split('/').Length;
            string up = "";
            for (int i = 0; i < depth; i++) up += "..\\";
            typeof(Configure).GetField("filepath", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(s.config, up + dir.TrimStart('/').Replace('/', '\\') + "\\configure.con");
            // LoadConfig runs only after the file path has been replaced.
            s.config.LoadConfig();
            // LastUseIndex -1 stands for the default profile, as in MainForm.
            if (lastUse < 0) s.dProp.LoadDefault();
            else
            {
                // SettingFile is indexed zero-based, like LastUseIndex.
                s.dProp.filepath = s.config.capConfig.SettingFile[lastUse];
                s.dProp.setting();
            }
            s.Show();
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!s.Enabled && DateTime.Now < end) Application.DoEvents();
            Pump(300);
            Assert.True(s.Enabled);
            return s;
        }

        string ConfigText()
        {
            return File.ReadAllText(Path.Combine(dir, "configure.con"));
        }

        /// <summary>Runs act on the next modal form (a message box or a file dialog).</summary>
        static Timer Answer(Action<Form> act)
        {
            Timer t = new Timer();
            t.Interval = 100;
            t.Tick += (o, e) =>
            {
                // Copied first, because act may close forms and change OpenForms while it is being
                // enumerated.
                foreach (Form f in new ArrayList(Application.OpenForms))
                    if (f.Modal)
                    {
                        // Stopped before act, so act runs once even if it raises another modal
                        // form.
                        t.Stop();
                        act(f);
                        return;
                    }
            };
            t.Start();
            return t;
        }

        static void Press(Form f, string text)
        {
            // Clicks the first direct child button whose text matches exactly; nothing happens if
            // there is none.
            foreach (Control c in f.Controls)
                if (c is Button && c.Text == text)
                {
                    ((Button)c).PerformClick();
                    return;
                }
        }

        static string[] Items(ComboBox c)
        {
            string[] r = new string[c.Items.Count];
            for (int i = 0; i < r.Length; i++) r[i] = c.Items[i].ToString();
            return r;
        }

        [Fact]
        public void SaveAsListsTheNewProfileSelectsItAndItComesBackAfterReopening()
        {
            WriteProfile("Book", "b");
            Setting s = Open(0, "Book");
            ComboBox cmb = F<ComboBox>(s, "cmbProfile");
            // Profiles sit between the fixed first and last entries, so LastUseIndex 0 is combo
            // index 1.
            Assert.Equal(new[] { "Default Setting", "Book", "User define." }, Items(cmb));
            Assert.Equal(1, cmb.SelectedIndex);
            Assert.Equal("b", F<TextBox>(s, "txtPrefix").Text);

            F<TextBox>(s, "txtPrefix").Text = "pg";
            F<NumericUpDown>(s, "numDigit").Value = 5;
            // Format index 1 is the one read back as Tiff after reopening.
            F<ComboBox>(s, "cmbFormat").SelectedIndex = 1;
            string file = Path.Combine(dir, "New.ini");
            Answer(f =>
            {
                foreach (Control c in f.Controls)
                    if (c is ComboBox && c.GetType() == typeof(ComboBox) && c.Text == "") c.Text = file;
                Press(f, "Save");
            });
            // The answering timer is already running when Save As opens its file dialog.
            F<ToolStripMenuItem>(s, "saveAsToolStripMenuItem").PerformClick();
            Assert.True(File.Exists(file));
            // The new profile is added as a fourth entry and selected at index 2; the config
            // records it as LastUseIndex 1, the second file.
            Assert.Equal(4, cmb.Items.Count);
            Assert.Equal(2, cmb.SelectedIndex);
            Assert.Contains(file, ConfigText());
            Assert.Contains("LastUseIndex = 1;", ConfigText());
            s.Close();

            // Reopening with the second file as last used must restore every edit.
            s = Open(1, "Book", "New");
            Assert.Equal(2, F<ComboBox>(s, "cmbProfile").SelectedIndex);
            Assert.Equal("pg", F<TextBox>(s, "txtPrefix").Text);
            Assert.Equal(5, F<NumericUpDown>(s, "numDigit").Value);
            Assert.Equal("Tiff", s.dProp.filProp.ImageFormat.ToString());
            s.Close();
        }

        [Fact]
        public void ManualDeskewAndPaddingAreSavedAndShownAgain()
        {
            SaveProfile("Skew", p =>
            {
                p.filProp.LeftDeskewMode = "Manual";
                p.filProp.LeftDeskew = 2.5f;
                p.filProp.RightDeskewMode = "Manual";
                p.filProp.RightDeskew = -1.5f;
                p.filProp.CropLPEnabled = true;
            });
            Setting s = Open(0, "Skew");
            // Index 1 is the manual mode for both sides.
            Assert.Equal(1, F<ComboBox>(s, "cmbDeskewLeft").SelectedIndex);
            Assert.Equal(1, F<ComboBox>(s, "cmbDeskewRight").SelectedIndex);
            Assert.Equal(2.5m, F<NumericUpDown>(s, "numDeskewLeft").Value);
            Assert.Equal(-1.5m, F<NumericUpDown>(s, "numDeskewRight").Value);
            // Only the left padding was enabled in the saved profile.
            Assert.True(F<CheckBox>(s, "chkPadLeft").Checked);
            Assert.False(F<CheckBox>(s, "chkPadRight").Checked);
            s.Close();
        }

        [Fact]
        public void SettingShowsAndKeepsTheProfilesTiffCompression()
        {
            SaveProfile("Lzw", p =>
            {
                p.filProp.ImageFormat = System.Drawing.Imaging.ImageFormat.Tiff;
                p.filProp.PixelFormat = System.Drawing.Imaging.PixelFormat.Format8bppIndexed;
                p.filProp.EncoderValue = System.Drawing.Imaging.EncoderValue.CompressionLZW;
            });
            SaveProfile("G3", p =>
            {
                p.filProp.ImageFormat = System.Drawing.Imaging.ImageFormat.Tiff;
                p.filProp.PixelFormat = System.Drawing.Imaging.PixelFormat.Format1bppIndexed;
                p.filProp.EncoderValue = System.Drawing.Imaging.EncoderValue.CompressionCCITT3;
            });
            Setting s = Open(0, "Lzw");
            Assert.Equal("LZW", F<ComboBox>(s, "cmbCompress").Text);
            Assert.Equal(System.Drawing.Imaging.EncoderValue.CompressionLZW, s.dProp.filProp.EncoderValue);
            s.Close();
            s = Open(0, "G3");
            Assert.Equal("CCITT G3", F<ComboBox>(s, "cmbCompress").Text);
            Assert.Equal(System.Drawing.Imaging.EncoderValue.CompressionCCITT3, s.dProp.filProp.EncoderValue);
            s.Close();
        }

        [Fact]
        public void AProfileThatCannotBeWrittenIsReported()
        {
            string caption = null;
            Timer t = Answer(f => { caption = f.Text; Press(f, "OK"); });
            // The folder named missing does not exist, so the file cannot be written; the box's
            // caption is read before OK closes it.
            SaveProfile("missing\\Book", p => { });
            t.Dispose();
            Assert.Equal("Profile not saved.", caption);
        }

        [Fact]
        public void DeleteRemovesTheFileAndItsEntry()
        {
            WriteProfile("Book", "b");
            WriteProfile("Old", "o");
            // LastUseIndex 1 selects Old, which Delete then removes after Yes.
            Setting s = Open(1, "Book", "Old");
            Answer(f => Press(f, "Yes"));
            F<ToolStripMenuItem>(s, "deleteToolStripMenuItem").PerformClick();
            Assert.False(File.Exists(Ini("Old")));
            Assert.Equal(new[] { "Default Setting", "Book", "User define." }, Items(F<ComboBox>(s, "cmbProfile")));
            // The config no longer names Old, while Book's file stays.
            Assert.DoesNotContain("Old", ConfigText());
            Assert.True(File.Exists(Ini("Book")));
            s.Close();
        }

        [Fact]
        public void DeleteOnTheDefaultEntryDeletesNothing()
        {
            WriteProfile("Book", "b");
            // -1 selects Default Setting, which has no file, so Delete removes nothing even after
            // Yes.
            Setting s = Open(-1, "Book");
            Answer(f => Press(f, "Yes"));
            F<ToolStripMenuItem>(s, "deleteToolStripMenuItem").PerformClick();
            Assert.True(File.Exists(Ini("Book")));
            Assert.Equal(new[] { "Default Setting", "Book", "User define." }, Items(F<ComboBox>(s, "cmbProfile")));
            s.Close();
        }

        [Fact]
        public void AListedProfileWhoseFileIsMissingIsDropped()
        {
            WriteProfile("Book", "b");
            // Gone is listed but its file was never written.
            Setting s = Open(0, "Book", "Gone");
            ComboBox cmb = F<ComboBox>(s, "cmbProfile");
            Answer(f => Press(f, "Yes"));
            // Selecting Gone finds no file and prompts; Yes drops it from the combo and from the
            // config's file list.
            cmb.SelectedIndex = 2;
            Assert.Equal(new[] { "Default Setting", "Book", "User define." }, Items(cmb));
            Assert.Equal(new[] { Ini("Book") }, s.config.capConfig.SettingFile);
            Assert.DoesNotContain("Gone", ConfigText());
            s.Close();
        }

        [Fact]
        public void NamingPreviewPadsStepsAndStripsBlockedCharacters()
        {
            WriteProfile("Book", "");
            Setting s = Open(0, "Book");
            F<NumericUpDown>(s, "numStart").Value = 9;
            F<NumericUpDown>(s, "numStep").Value = 2;
            F<NumericUpDown>(s, "numDigit").Value = 2;
            // The dot is stripped: p.g is stored as pg.
            F<TextBox>(s, "txtPrefix").Text = "p.g";
            Assert.Equal("pg", s.dProp.nameProp.Prefix);
            // Numbers run 9, 11, 13, padded to two digits.
            Assert.Equal("pg09, pg11, pg13, ...", F<Label>(s, "lblSample").Text);
            F<TextBox>(s, "txtSuffix").Text = "_scanned_page";
            // A long suffix cuts the preview short inside the second name and ends it with ...
            Assert.Equal("pg09_scanned_page, pg11_scan...", F<Label>(s, "lblSample").Text);
            s.Close();
        }

        [Fact]
        public void ADestinationTypedIntoTheBoxIsTakenWithoutTheFolderBrowser()
        {
            WriteProfile("Book", "");
            Setting s = Open(0, "Book");
            TextBox txt = F<TextBox>(s, "txtDesination");
            string folder = Path.Combine(dir, "out");
            Directory.CreateDirectory(folder);
            // Focus makes the text changes count as typing in the box.
            txt.Focus();
            bool browsed = false;
            Timer t = Answer(f => { browsed = true; f.Close(); });
            // First a partial path one character short, which is not a folder, then the full one;
            // neither may bring up the folder browser.
            txt.Text = folder.Substring(0, folder.Length - 1);
            txt.Text = folder;
            t.Dispose();
            Assert.False(browsed);
            Assert.Equal(folder, s.dProp.nameProp.Destination);
            s.Close();
        }

        [Fact]
        public void ResizeConvertsBetweenMillimetresInchesAndPixels()
        {
            WriteProfile("Book", "");
            Setting s = Open(0, "Book");
            NumericUpDown w = F<NumericUpDown>(s, "numResizeWidth");
            ComboBox unit = F<ComboBox>(s, "cmbUnit");
            // Paper index 2 shows 210 in millimetres and sets 2481 px at 300 dpi, from 210 / 25.4
            // * 300 = 2480.3.
            F<ComboBox>(s, "cmbPaperReSize").SelectedIndex = 2;
            Assert.Equal(210, w.Value);
            Assert.Equal(2481, s.dProp.filProp.ResizeWidth);
            // In inches the width is 210 / 25.4 = 8.27, shown with two decimals.
            unit.SelectedIndex = 1;
            Assert.Equal(8.27m, Math.Round(w.Value, 2));
            Assert.Equal(2, w.DecimalPlaces);
            // Switching to pixels from inches gives 2482 rather than 2481.
            unit.SelectedIndex = 2;
            Assert.Equal(2482, s.dProp.filProp.ResizeWidth);
            F<ComboBox>(s, "cmbDPI").Text = "600";
            // At 600 dpi, 1200 px is 1200 / 600 = 2 in, which is 2 * 25.4 = 50.8 mm.
            F<ComboBox>(s, "cmbPaperReSize").SelectedIndex = 8;
            w.Value = 1200;
            unit.SelectedIndex = 1;
            Assert.Equal(2m, Math.Round(w.Value, 2));
            unit.SelectedIndex = 0;
            Assert.Equal(50.8m, Math.Round(w.Value, 1));
            // A custom width typed in inches keeps its fraction: 8.5 in at 600 dpi.
            unit.SelectedIndex = 1;
            // With ResizeByMouseKey set, the typed 8.5 in reaches ResizeWidth: 8.5 * 600 = 5100,
            // stored as 5101.
            typeof(Setting).GetField("ResizeByMouseKey", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(s, true);
            w.Value = 8.5m;
            Assert.Equal(5101, s.dProp.filProp.ResizeWidth);
            s.Close();
        }

        [Fact]
        public void ColourCompressionAndThresholdFollowEachOther()
        {
            WriteProfile("Book", "");
            Setting s = Open(0, "Book");
            ComboBox color = F<ComboBox>(s, "cmbColor");
            ComboBox compress = F<ComboBox>(s, "cmbCompress");
            GroupBox threshold = F<GroupBox>(s, "groupThreshold");
            // Format index 1 shows the compression box.
            F<ComboBox>(s, "cmbFormat").SelectedIndex = 1;
            Assert.True(compress.Visible);
            Assert.Equal("Compression:", F<Label>(s, "lblCompression").Text);
            // Colour index 0 forces compression index 3, CCITT G4, and shows the threshold group.
            color.SelectedIndex = 0;
            Assert.Equal(3, compress.SelectedIndex);
            Assert.True(threshold.Visible);
            Assert.Equal(System.Drawing.Imaging.EncoderValue.CompressionCCITT4, s.dProp.filProp.EncoderValue);
            // Colour index 2 sets compression back to 0 and hides the threshold group.
            color.SelectedIndex = 2;
            Assert.Equal(0, compress.SelectedIndex);
            Assert.False(threshold.Visible);
            // Picking CCITT G4 sets colour index 0, which is 1 bpp.
            compress.SelectedIndex = 3;
            Assert.Equal(0, color.SelectedIndex);
            Assert.Equal(System.Drawing.Imaging.PixelFormat.Format1bppIndexed, s.dProp.filProp.PixelFormat);

            ComboBox mode = F<ComboBox>(s, "cmbThreshold");
            // Entering a threshold value switches the mode to index 1 and shows btnThreshold.
            F<NumericUpDown>(s, "numThreshold").Value = 100;
            Assert.Equal(1, mode.SelectedIndex);
            Assert.True(F<Button>(s, "btnThreshold").Visible);
            // Mode 0 resets the value to 128 and ThresholdMode to 0.
            mode.SelectedIndex = 0;
            Assert.Equal(128, s.dProp.filProp.ThresholdValue);
            Assert.Equal(0, s.dProp.filProp.ThresholdMode);
            // Format index 0 hides compression and relabels the box for JPEG quality.
            F<ComboBox>(s, "cmbFormat").SelectedIndex = 0;
            Assert.False(compress.Visible);
            Assert.Equal("Jpeg Quality:", F<Label>(s, "lblCompression").Text);
            s.Close();
        }
    }
}
