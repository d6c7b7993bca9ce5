/*
 * Edits one image-processing profile in a dialog: filter switches, rotation, deskew, levels, crop,
 * brightness, output file naming, output format, and previews of a left and a right sample page.
 * Every control reads from and writes to one shared FilterProperties object, dProp. setValue
 * copies dProp into the controls, and each control's handler copies its value back, so setting a
 * control from code also runs its handler. Profiles come from config.capConfig, whose SettingFile
 * and SettingName arrays are kept parallel and sit one below the profile combo's index. Loading is
 * deferred until the form is shown, and the rotation combos are set only after it finishes.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Drawing;
using System.Windows.Forms;
using BririRel.ImgProc;
using BookDriveEditorPro.Dialog;
using BookDriveEditorPro.Language;
using BririRel.Controllers;

namespace BookDriveEditorPro.Dialog
{
    public partial class Setting : System.Windows.Forms.Form
    {
	     /// <summary>
	     /// Holds the profile list, their file paths and the last used index, and is written to
	     /// disk by saveSetting when OK is pressed or a profile is added or removed.
	     /// </summary>
	     public Configure config = new Configure();

        /// <summary>
        /// The profile being edited; setValue copies it into the controls, and the control handlers
        /// write each change straight back into it.
        /// </summary>
        public FilterProperties dProp = new FilterProperties();
        /// <summary>
        /// Shown centred over the dialog while Loading runs, and closed at the end of Loading.
        /// </summary>
        Waiting frmWait = new Waiting();
        /// <summary>
        /// Supplies the profile menu labels; cmbProfile_SelectedIndexChanged reads ProfileCommand
        /// entries 1 to 3 as the save, save-as and delete texts.
        /// </summary>
        public StrSetting strSetting = English.Setting;

        /// <summary>
        /// The left and right sample pages (file paths), set by the caller before showing.
        /// </summary>
        public string imgLeft = "";
        public string imgRight = "";

        /// <summary>
        /// Created in Setting_Load; its work only marshals Loading back to the UI thread, and its
        /// completion sets the rotation combos.
        /// </summary>
        BackgroundWorker bw;
        /// <summary>
        /// True only while Loading fills the profile combo and controls, so
        /// cmbProfile_SelectedIndexChanged skips the index that SetProfile sets.
        /// </summary>
        bool isLoading = false;
        /// <summary>
        /// Unrotated bitmaps loaded from imgLeft and imgRight. The rotation handlers always rotate
        /// from these, so turns never accumulate; they stay null when the file is missing.
        /// </summary>
        Bitmap imgSrcLeft;
        Bitmap imgSrcRight;
        /// <summary>
        /// Bitmaps returned by the deskew tool after the user accepts it.
        /// </summary>
        Bitmap imgDeskewLeft;
        Bitmap imgDeskewRight;
        // Crop corners in image pixels, and the corners and press point saved when a drag starts.
        Point p_start;
        Point p_end;
        Point s_Move;
        Point e_Move;
        int pressX;
        int pressY;
        bool isSelected = false;
        /// <summary>
        /// Displayed size over image size, in percent, recomputed by the rotation handlers after
        /// fitting each picture into its panel.
        /// </summary>
        float LzoomPercent = 100;
        float RzoomPercent = 100;
        // 1 when the left picture is the target of the picture menu, 2 for the right.
        int picHandle = 1;
        bool ResizeByMouseKey = false;

        /// <summary>
        /// Centimetres per inch; CM_TO_INCH below is its reciprocal (1 / 2.54 ≈ 0.3937).
        /// </summary>
        public float INCH_TO_CM = 2.54F; // inch to cm
        public float CM_TO_INCH = 0.39370078F; // cm to inch

        public Setting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only prepares the deferred load: it disables the panels and the form, sets the texts,
        /// shows the wait form and arranges for the worker to start on Shown.
        /// </summary>
        private void Setting_Load(object sender, System.EventArgs e)
        {
            ControlEnable(false);
            SetLang();
            Enabled = false;
            // Centres the wait form on the dialog. For example, a dialog at X 100 and 600 wide
            // with a 200-wide wait form puts it at X 100 + 300 - 100 = 300.
            frmWait.Location = new Point(Location.X + (Width / 2) - (frmWait.Width / 2), Location.Y + (Height / 2) - (frmWait.Height / 2));
            frmWait.Show();
            // The profile and image loading runs in Loading, which a BackgroundWorker hands to the
            // UI thread once the dialog is shown (run while Mono is still showing it, it corrupts
            // memory now and then). The form is disabled first so no handler can change dProp
            // while it is being filled.
            bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            Shown += delegate { bw.RunWorkerAsync(); };
        }

        /// <summary>
        /// Runs after Loading has finished on the UI thread, so the sample bitmaps exist when the
        /// profile's rotation angles are written into the combos as text.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            cmbRotateLeft.Text = Convert.ToString(dProp.filProp.LeftRotation);
            cmbRotateRight.Text = Convert.ToString(dProp.filProp.RightRotation);
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Loading sets every control, so it runs on the UI thread.
            Invoke((MethodInvoker)Loading);
        }

        /// <summary>
        /// Enables or disables the two panels that hold the settings, so nothing can be edited
        /// while Loading runs.
        /// </summary>
        private void ControlEnable(bool enable)
        {
            panel1.Enabled = enable;
            panel2.Enabled = enable;
        }

        /// <summary>
        /// Order matters here. isLoading is raised before SetProfile so that
        /// cmbProfile_SelectedIndexChanged ignores the index set there. It is cleared only after
        /// setValue has copied dProp into the controls. The wait form is closed and the dialog
        /// re-enabled last.
        /// </summary>
        private void Loading()
        {
            this.isLoading = true;
            // The profile tool button starts with the save-as text.
            toolProfile.Text = saveAsToolStripMenuItem.Text;
            SetProfile();

            // A missing left or right sample leaves its picture empty and its source bitmap null;
            // the rotation handlers then only store the angle.
            if (File.Exists(this.imgLeft))
            {
                picLeft.Load(imgLeft);
                this.imgSrcLeft = (Bitmap)picLeft.Image;
            }
            if (File.Exists(this.imgRight))
            {
                picRight.Load(imgRight);
                this.imgSrcRight = (Bitmap)picRight.Image;
            }
            setValue();
            isLoading = false;
            ControlEnable(true);
            // Runs after the controls are re-enabled, once the pictures are loaded, with 1 for the
            // left page and 2 for the right, matching picHandle's numbering.
            setAutoCrop(1);
            setAutoCrop(2);
            frmWait.Close();
            Enabled = true;
        }

        /// <summary>
        /// Colours a filter button green when active and grey when not.
        /// </summary>
        private void SetFilter(System.Windows.Forms.Button button, Boolean active)
        {
            Color ActiveColor = Color.Green;
            Color InactiveColor = Color.Gray;
            if (active)
            {
                button.BackColor = ActiveColor;
            }
            else
            {
                button.BackColor = InactiveColor;
            }
        }

        /// <summary>
        /// Rebuilds the profile combo as Default Setting at index 0, the trimmed profile names at
        /// 1..n, and User define. last. LastUseIndex -1 selects Default, and LastUseIndex 2 selects
        /// index 3, the third profile.
        /// </summary>
        private void SetProfile()
        {
            int nProfile = config.capConfig.SettingName.Length;
            cmbProfile.Items.Clear();
            cmbProfile.Items.Add("Default Setting");
            for (int i = 0; i < nProfile; i++)
            {
                cmbProfile.Items.Add(config.capConfig.SettingName[i].Trim());
            }
            cmbProfile.Items.Add("User define.");
            cmbProfile.SelectedIndex = config.capConfig.LastUseIndex + 1;
        }

        /// <summary>
        /// Sets each filter icon from its flag in dProp and enables the group holding that filter's
        /// options to match, so a switched-off filter's options cannot be edited.
        /// </summary>
        private void SetValueFilter()
        {
            picRotate.Selected = dProp.filProp.ImageFilter.Rotation;
            groupRotate.Enabled = picRotate.Selected;
            picDeskew.Selected = dProp.filProp.ImageFilter.Deskew;
            groupDeskew.Enabled = picDeskew.Selected;
            picLevel.Selected = dProp.filProp.ImageFilter.AutoLevel;
            groupLevel.Enabled = picLevel.Selected;
            picCrop.Selected = dProp.filProp.ImageFilter.Crop;
            groupCropArea.Enabled = picCrop.Selected;
            picBrightnessContrast.Selected = dProp.filProp.ImageFilter.BrightnessContrast;
            groupBrightness.Enabled = picBrightnessContrast.Selected;
            picSharpen.Selected = dProp.filProp.ImageFilter.Sharpen;
            picDespeckle.Selected = dProp.filProp.ImageFilter.Despeckle;
            groupDespeckle.Enabled = picDespeckle.Selected;
            picBlackBorder.Selected = dProp.filProp.ImageFilter.BlackBorderRemove;
            groupBlackBoder.Enabled = picBlackBorder.Selected;
            picBackground.Selected = dProp.filProp.ImageFilter.Background;
            btnBGCleanUp.Enabled = picBackground.Selected;
            picResize.Selected = dProp.filProp.ImageFilter.Resize;
            groupResize.Enabled = picResize.Selected;
        }

        /// <summary>
        /// Copies every value from dProp into the controls. Any exception, such as a stored number
        /// outside a NumericUpDown's Minimum..Maximum, stops the remaining assignments and is shown
        /// to the user.
        /// </summary>
        private void setValue()
        {
            try
            {
                this.SetValueFilter();
                // Any mode other than "Auto" shows as Manual, index 1; the combo's handler then
                // writes "Auto" or "Manual" back into dProp.
                cmbDeskewLeft.SelectedIndex = dProp.filProp.LeftDeskewMode == "Auto" ? 0 : 1;
                cmbDeskewRight.SelectedIndex = dProp.filProp.RightDeskewMode == "Auto" ? 0 : 1;

                numDeskewLeft.Value = (decimal)dProp.filProp.LeftDeskew;
                numDeskewRight.Value = (decimal)dProp.filProp.RightDeskew;

                cmbLevel.SelectedIndex = dProp.filProp.LevelMode == "Auto" ? 0 : 1;
                numLevelMin.Value = (decimal)dProp.filProp.LevelMin;
                numLevelMax.Value = (decimal)dProp.filProp.LevelMax;

                checkCropDynamic.Checked = dProp.filProp.CropDynamic;
                numCropLX.Value = (decimal)dProp.filProp.CropLeftBorder.X;
                numCropLY.Value = (decimal)dProp.filProp.CropLeftBorder.Y;
                numCropLW.Value = (decimal)dProp.filProp.CropLeftBorder.Width;
                numCropLH.Value = (decimal)dProp.filProp.CropLeftBorder.Height;
                chkPadLeft.Checked = dProp.filProp.CropLPEnabled;
                numCropRX.Value = (decimal)dProp.filProp.CropRightBorder.X;
                numCropRY.Value = (decimal)dProp.filProp.CropRightBorder.Y;
                numCropRW.Value = (decimal)dProp.filProp.CropRightBorder.Width;
                numCropRH.Value = (decimal)dProp.filProp.CropRightBorder.Height;

                chkPadRight.Checked = dProp.filProp.CropRPEnabled;

                numBrightness.Value = (decimal)dProp.filProp.Brightness;
                numContrast.Value = (decimal)dProp.filProp.Contrast;

                numSegBrightness.Value = (decimal)dProp.filProp.SegBrightness;
                numSegContrast.Value = (decimal)dProp.filProp.SegContrast;

                numDespekleSize.Value = (decimal)dProp.filProp.DespeckleSize;
                numBlackBorderSize.Value = (decimal)dProp.filProp.BlackBorderSize;

                // Refills the paper list before selecting the profile's paper, so the stored index
                // points into a freshly built list.
                ResizeSet();

                txtDesination.Text = dProp.nameProp.Destination;
                // An empty prefix or suffix shows as empty text; setting Text runs the masking
                // handler, which stores it and refreshes the sample.
                txtPrefix.Text = (dProp.nameProp.Prefix == "" ? "" : dProp.nameProp.Prefix);
                numStart.Value = (decimal)dProp.nameProp.Start;
                numDigit.Value = (decimal)dProp.nameProp.Digit;
                txtSuffix.Text = (dProp.nameProp.Suffix == "" ? "" : dProp.nameProp.Suffix);
                numStep.Value = (decimal)dProp.nameProp.Step;
                // Refreshed once here after all naming fields are set, since the handlers above
                // refreshed it as each field changed.
                lblSample.Text = this.fileNaming();

                numJpegQ.Value = (decimal)dProp.filProp.JpegQuality;
                // Only Tiff maps to index 1; Jpeg and every other format fall back to index 0.
                switch (dProp.filProp.ImageFormat.ToString())
                {
                    case "Jpeg":
                        cmbFormat.SelectedIndex = 0;
                        break;
                    case "Tiff":
                        cmbFormat.SelectedIndex = 1;
                        break;
                    default:
                        cmbFormat.SelectedIndex = 0;
                        break;
                }
   
                cmbDPI.Text = Convert.ToString(dProp.filProp.ImageDPI);
                // The colour combo's handler resets the compression, so the profile's is kept first.
                EncoderValue compression = dProp.filProp.EncoderValue;
                // Only 1-bit, 8-bit indexed and 24-bit RGB have entries; any other pixel format
                // leaves the colour combo unchanged.
                switch (Convert.ToInt32(dProp.filProp.PixelFormat))
                {
                    case (int)(PixelFormat.Format1bppIndexed):
                        cmbColor.SelectedIndex = 0;
                        break;
                    case (int)(PixelFormat.Format8bppIndexed):
                        cmbColor.SelectedIndex = 1;
                        break;
                    case (int)(PixelFormat.Format24bppRgb):
                        cmbColor.SelectedIndex = 2;
                        break;
                }
                // Applied after the colour combo, so the saved compression overrides whatever the
                // colour handler chose. Values outside these four leave the compression combo as
                // the colour handler set it.
                switch (compression)
                {
                    case EncoderValue.CompressionNone:
                        cmbCompress.SelectedIndex = 0;
                        break;
                    case EncoderValue.CompressionLZW:
                        cmbCompress.SelectedIndex = 1;
                        break;
                    case EncoderValue.CompressionCCITT3:
                        cmbCompress.SelectedIndex = 2;
                        break;
                    case EncoderValue.CompressionCCITT4:
                        cmbCompress.SelectedIndex = 3;
                        break;
                }

                // The track bar and the number box show the same threshold.
                this.trackThreshold.Value = this.dProp.filProp.ThresholdValue;
                this.numThreshold.Value = (decimal)this.dProp.filProp.ThresholdValue;
                this.cmbThreshold.SelectedIndex = dProp.filProp.ThresholdMode;
                // Called directly because setting SelectedIndex to the value it already has raises
                // no SelectedIndexChanged, and the handler's work must still run for the loaded
                // profile.
                cmbThreshold_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Some settings of this profile could not be shown! " + ex.Message, "Profile not shown.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Fills the paper combo from the first column of the paper table. The table has three
        /// columns per row, so Length / 3 is the row count: a 5-row table has Length 15 and gives 5
        /// entries.
        /// </summary>
        private void ResizeSet()
        {
            PaperReSize pp = new PaperReSize();
            this.cmbPaperReSize.Items.Clear();
            for (int i = 0; i < (pp.paperSize.Length / 3); i++)
            {
                this.cmbPaperReSize.Items.Add(pp.paperSize[i, 0]);
            }
            cmbPaperReSize.SelectedIndex = dProp.filProp.ResizePaper;
            this.cmbUnit.SelectedIndex = dProp.filProp.Unit;
        }

        /// <summary>
        /// Each icon handler inverts the flag stored in dProp rather than the icon's own state, so
        /// the icon, its option group and dProp always end up agreeing.
        /// </summary>
        private void picRotate_Click(System.Object sender, System.EventArgs e)
        {
            picRotate.Selected = !dProp.filProp.ImageFilter.Rotation;
            groupRotate.Enabled = picRotate.Selected;
            dProp.filProp.ImageFilter.Rotation = picRotate.Selected;
        }

        private void picDeskew_Click(System.Object sender, System.EventArgs e)
        {
            picDeskew.Selected = !dProp.filProp.ImageFilter.Deskew;
            groupDeskew.Enabled = picDeskew.Selected;
            dProp.filProp.ImageFilter.Deskew = picDeskew.Selected;
        }

        private void picLevel_Click(System.Object sender, System.EventArgs e)
        {
            picLevel.Selected = !dProp.filProp.ImageFilter.AutoLevel;
            groupLevel.Enabled = picLevel.Selected;
            dProp.filProp.ImageFilter.AutoLevel = picLevel.Selected;
        }

        private void picCrop_Click(System.Object sender, System.EventArgs e)
        {
            picCrop.Selected = !dProp.filProp.ImageFilter.Crop;
            groupCropArea.Enabled = picCrop.Selected;
            dProp.filProp.ImageFilter.Crop = picCrop.Selected;
        }

        private void picBrightnessContrast_Click(System.Object sender, System.EventArgs e)
        {
            picBrightnessContrast.Selected = !dProp.filProp.ImageFilter.BrightnessContrast;
            groupBrightness.Enabled = picBrightnessContrast.Selected;
            dProp.filProp.ImageFilter.BrightnessContrast = picBrightnessContrast.Selected;
        }

        /// <summary>
        /// The brightness and contrast tool button is enabled only when the group is enabled and at
        /// least one sample picture is loaded; every other case ends at the last line.
        /// </summary>
        private void groupBrightness_EnabledChanged(object sender, System.EventArgs e)
        {
            if (groupBrightness.Enabled) {
                if ((picLeft.Image != null) || (picRight.Image != null)) { 
                    btnBCTool.Enabled = true;
                    return;
                }
            }
            btnBCTool.Enabled = false;
        }

        /// <summary>
        /// Sharpen has no option group, so only the flag and icon change.
        /// </summary>
        private void picSharpen_Click(System.Object sender, System.EventArgs e)
        {
            picSharpen.Selected = !dProp.filProp.ImageFilter.Sharpen;
            dProp.filProp.ImageFilter.Sharpen = picSharpen.Selected;
        }

        /// <summary>
        /// Background clean-up has only a button, enabled with the flag.
        /// </summary>
        private void picBackground_Click(System.Object sender, System.EventArgs e)
        {
            picBackground.Selected = !dProp.filProp.ImageFilter.Background;
            btnBGCleanUp.Enabled = picBackground.Selected;
            dProp.filProp.ImageFilter.Background = picBackground.Selected;
        }

        private void picSegmentation_Click(System.Object sender, System.EventArgs e)
        {
            picSegmentation.Selected = !dProp.filProp.ImageFilter.Segmentation;
            dProp.filProp.ImageFilter.Segmentation = picSegmentation.Selected;
        }

        private void picDespeckle_Click(System.Object sender, System.EventArgs e)
        {
            picDespeckle.Selected = !dProp.filProp.ImageFilter.Despeckle;
            groupDespeckle.Enabled = picDespeckle.Selected;
            dProp.filProp.ImageFilter.Despeckle = picDespeckle.Selected;
        }

        private void picBlackBorder_Click(System.Object sender, System.EventArgs e)
        {
            picBlackBorder.Selected = !dProp.filProp.ImageFilter.BlackBorderRemove;
            groupBlackBoder.Enabled = picBlackBorder.Selected;
            dProp.filProp.ImageFilter.BlackBorderRemove = picBlackBorder.Selected;
        }

        private void picResize_Click(System.Object sender, System.EventArgs e)
        {
            picResize.Selected = !dProp.filProp.ImageFilter.Resize;
            groupResize.Enabled = picResize.Selected;
            dProp.filProp.ImageFilter.Resize = picResize.Selected;
        }

        /// <summary>
        /// Starts the folder browser at the current text. Choosing a folder sets the text, which
        /// runs txtDesination_TextChanged and stores the path in dProp.
        /// </summary>
        private void btnDestination_Click(System.Object sender, System.EventArgs e)
        {
            folderBrowser.Description = "Please select a destination folder.";
            folderBrowser.ShowNewFolderButton = true;
            folderBrowser.SelectedPath = txtDesination.Text;
            if ((folderBrowser.ShowDialog() == DialogResult.OK))
            {
                txtDesination.Text = folderBrowser.SelectedPath;        
            }

        }

        /// <summary>
        /// The destination is stored only when the folder exists. Otherwise the folder browser is
        /// opened, unless the user is typing in the box (then OK asks). Choosing a folder there
        /// sets Text again and re-enters this handler, while cancelling leaves the old destination
        /// in dProp.
        /// </summary>
        private void txtDesination_TextChanged(System.Object sender, System.EventArgs e)
        {
            if ((Directory.Exists(this.txtDesination.Text) != false))
                dProp.nameProp.Destination = txtDesination.Text;
            else if (!this.txtDesination.Focused)
            {
                btnDestination_Click(sender, e);
            }

        }

        /// <summary>
        /// Returns the text with at most one blocked character removed, the last one found, since
        /// each Remove works on the original string. A single Remove still changes Text, so the
        /// TextChanged handlers call it again until nothing blocked is left.
        /// </summary>
        private string MaskText(string strMask)
        {
            string strTemp = strMask;

            string[] varBlockMask = new string[] { "*", "<", ">", "[", "]", "/", "?", ":", "|", "{", "}", ".", ",", "\\", "^", "=", "\"", "'", ";", "%", "(", ")", "!", "&", "#", "$" };

            for (int i = 0; i <= strMask.Length - 1; i++)
            {
                foreach (string strBlock in varBlockMask)
                {
                    if (strMask.Substring(i, 1) == strBlock)
                        strTemp = strMask.Remove(i, 1);
                }
            }
            return strTemp;
        }

        /// <summary>
        /// When masking changes the text, setting Text re-enters this handler with the shorter
        /// text. The caret moves to the end because replacing Text resets it.
        /// </summary>
        private void txtPrefix_TextChanged(System.Object sender, System.EventArgs e)
        {
            if ((txtPrefix.Text != this.MaskText(txtPrefix.Text)))
            {
                txtPrefix.Text = this.MaskText(txtPrefix.Text);
                txtPrefix.SelectionStart = txtPrefix.Text.Length;
            }
            dProp.nameProp.Prefix = txtPrefix.Text;
            lblSample.Text = this.fileNaming();
        }

        /// <summary>
        /// Naming handlers store the value and redraw the sample line from the new settings.
        /// </summary>
        private void numStart_ValueChanged(object sender, System.EventArgs e)
        {
            dProp.nameProp.Start = (int)numStart.Value;
            lblSample.Text = this.fileNaming();
        }

        private void numDigit_ValueChanged(object sender, System.EventArgs e)
        {
            dProp.nameProp.Digit = (int)numDigit.Value;
            lblSample.Text = this.fileNaming();
        }

        private void txtSuffix_TextChanged(System.Object sender, System.EventArgs e)
        {
            if ((txtSuffix.Text != this.MaskText(txtSuffix.Text)))
            {
                txtSuffix.Text = MaskText(txtSuffix.Text);
                txtSuffix.SelectionStart = txtSuffix.Text.Length;
            }
            dProp.nameProp.Suffix = txtSuffix.Text;
            lblSample.Text = this.fileNaming();
        }

        /// <summary>
        /// A step of zero is replaced by 1, so the sample names and output numbers always advance;
        /// setting Value runs this handler again with 1.
        /// </summary>
        private void numStep_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if ((numStep.Value == (decimal)0))
            {
                numStep.Value = (decimal)1;
            }
            dProp.nameProp.Step = (int)numStep.Value;
            lblSample.Text = this.fileNaming();
        }

        /// <summary>
        /// Builds the first three output names, joined by ", ". Numbers shorter than Digit are
        /// left-padded with zeros. With prefix "img", Start 1, Step 1, Digit 4 and no suffix, it
        /// gives "img0001, img0002, img0003" (25 chars), which fits in 28, so ", ..." is added.
        /// </summary>
        private string fileNaming()
        {
            string result = "";
            int nOrder = dProp.nameProp.Start;
            string strTFile = "";
            for (int i = 0; i <= 2; i++)
            {
                strTFile = nOrder.ToString();
                if (Convert.ToDecimal(strTFile.Length) < numDigit.Value)
                {
                    // Adds Digit minus the number's length zeros: 12 with Digit 4 adds two, giving
                    // "0012".
                    for (int j = 0; j <= (dProp.nameProp.Digit - Convert.ToString(nOrder).Length) - 1; j++)
                    {
                        strTFile = "0" + strTFile;
                    }
                    if (i > 0)
                        result += ", ";
                    result = result + txtPrefix.Text + strTFile + txtSuffix.Text;
                    nOrder = nOrder + dProp.nameProp.Step;
                }
                else
                {
                    if (i > 0)
                        result += ", ";
                    result = result + txtPrefix.Text + strTFile + txtSuffix.Text;
                    nOrder = nOrder + dProp.nameProp.Step;
                }
            }
            // Text over 28 characters is cut to 28 and ends with "..."; shorter text gets ", ..."
            // to show the series goes on.
            if ((result.Length > 28))
            {
                result = result.Substring(0, 28) + "...";
                return result;
            }
            else
            {
                result += ", ...";
                return result;
            }

        }

        /// <summary>
        /// Saves the profile list first. Then the destination check runs again: with focus now on
        /// the button, a path typed but not found opens the folder browser before the dialog
        /// closes.
        /// </summary>
        private void btnOK_Click(System.Object sender, System.EventArgs e)
        {
            config.saveSetting();

            txtDesination_TextChanged(sender, e);
            Close();
        }

        private void btnCancel_Click(System.Object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Both buttons replace dProp's contents, then setValue shows them; the control handlers
        /// write the same values back into dProp.
        /// </summary>
        private void btnDefault_Click(System.Object sender, System.EventArgs e)
        {
            dProp.LoadDefault();
            setValue();
        }

        private void btnLoad_Click(object sender, System.EventArgs e)
        {
            dProp.setting();
            setValue();
        }

        /// <summary>
        /// Combo layout: 0 is Default, 1..n are saved profiles (SettingFile[index - 1]), and the
        /// last item is User define. A profile loads from its file; Default loads the built-in
        /// values; User define keeps dProp as it is and only resets the menu.
        /// </summary>
        private void cmbProfile_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string save = strSetting.ProfileCommand[1];
            string saveAs = strSetting.ProfileCommand[2];
            string delete = strSetting.ProfileCommand[3];

            // Changes made while Loading fills the combo are ignored. isLoading is true then.
            if (this.isLoading == false)
            {
                if (cmbProfile.SelectedIndex != cmbProfile.Items.Count - 1)
                {
                    if (cmbProfile.SelectedIndex > 0)
                    {
                        saveAsToolStripMenuItem.Enabled = true;
                        deleteToolStripMenuItem.Enabled = true;
                        config.capConfig.LastUseIndex = cmbProfile.SelectedIndex - 1;
                        dProp.filepath = config.capConfig.SettingFile[cmbProfile.SelectedIndex - 1];

                        int remove = cmbProfile.SelectedIndex;
                        // A profile file that fails to load is taken out of both lists and the
                        // list is saved. For example, with three profiles and index 2 removed, the
                        // new arrays hold entries 0 and 2: k turns to 1 when i reaches remove - 1
                        // = 1.
                        if (!dProp.setting())
                        {
                            cmbProfile.Items.RemoveAt(remove);
                            int nLength = config.capConfig.SettingFile.Length - 1;
                            string[] SetFName = new string[nLength];
                            string[] SetSName = new string[nLength];

                            // remove setting File
                            int k = 0;
                            for (int i = 0; i < nLength; i++)
                            {
                                if (i == remove - 1)
                                    k = 1;
                                SetFName[i] = config.capConfig.SettingFile[i + k];
                            }
                            config.capConfig.SettingFile = new string[nLength];
                            for (int i = 0; i < SetFName.Length; i++)
                                config.capConfig.SettingFile[i] = SetFName[i];

                            // remove setting Name

                            k = 0;
                            for (int i = 0; i < nLength; i++)
                            {
                                if (i == remove - 1)
                                    k = 1;
                                SetSName[i] = config.capConfig.SettingName[i + k];
                            }
                            config.capConfig.SettingName = new string[nLength];
                            for (int i = 0; i < SetFName.Length; i++)
                                config.capConfig.SettingName[i] = SetSName[i];
                            config.saveSetting();
                            // Selecting index 0 re-enters this handler with isLoading false, which
                            // loads the defaults, before SetProfile rebuilds the combo without the
                            // removed profile.
                            cmbProfile.SelectedIndex = 0;
                            SetProfile();

                            toolProfile.Text = saveAs;
                            toolProfile.Image = saveToolStripMenuItem.Image;
                        }
                    }

                    // Default Setting cannot be saved over or deleted, so those menu items are
                    // disabled and a save or delete command on the tool button falls back to
                    // save-as.
                    if (cmbProfile.SelectedIndex == 0)
                    {
                        if ((toolProfile.Text == save) || (toolProfile.Text == delete))
                        {
                            toolProfile.Text = saveAs;
                            toolProfile.Image = saveAsToolStripMenuItem.Image;
                        }

                        saveAsToolStripMenuItem.Enabled = false;
                        deleteToolStripMenuItem.Enabled = false;
                        // -1 makes SetProfile select Default Setting the next time it runs.
                        config.capConfig.LastUseIndex = -1;
                        dProp.LoadDefault();
                    }
                    setValue();
                }
                else
                {
                    if ((toolProfile.Text == save) || (toolProfile.Text == delete))
                    {
                        toolProfile.Text = saveAs;
                        toolProfile.Image = saveAsToolStripMenuItem.Image;
                    }
                    saveAsToolStripMenuItem.Enabled = false;
                    deleteToolStripMenuItem.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Writes dProp to the chosen .ini file and appends it to both profile arrays. The name
        /// shown is the file name after the last backslash minus its last four characters:
        /// "C:\profiles\book.ini" becomes "book".
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            saveSettingDlg.OverwritePrompt = true;
            saveSettingDlg.Filter = "INI File|*.ini";
            if (saveSettingDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                dProp.filepath = saveSettingDlg.FileName;
                dProp.saveSetting();

                int nLength = config.capConfig.SettingFile.Length;
                string[] SetFName = new string[nLength + 1];
                string[] SetSName = new string[nLength + 1];
                int i;
                for (i = 0; i < nLength; i++)
                    SetFName[i] = config.capConfig.SettingFile[i];
                SetFName[SetFName.Length - 1] = saveSettingDlg.FileName;
                config.capConfig.SettingFile = SetFName;

                for (i = 0; i < nLength; i++)
                    SetSName[i] = config.capConfig.SettingName[i];
                int fpos = saveSettingDlg.FileName.LastIndexOf(@"\") + 1;
                string str = saveSettingDlg.FileName.Substring(fpos);
                str = str.Substring(0, str.Length - 4);
                SetSName[SetSName.Length - 1] = str;
                config.capConfig.SettingName = SetSName;

                // nLength is the new entry's array index, so SetProfile selects it at combo index
                // nLength + 1.
                config.capConfig.LastUseIndex = nLength;
                config.saveSetting();
                this.SetProfile();
            }
        }

        /// <summary>
        /// These buttons toggle a flag in dProp and then refresh every filter icon and group from
        /// dProp through SetValueFilter.
        /// </summary>
        private void btnRotation_Click(object sender, System.EventArgs e)
        {
            dProp.filProp.ImageFilter.Rotation = !dProp.filProp.ImageFilter.Rotation;
            this.SetValueFilter();
        }

        private void btnLevel_Click(object sender, System.EventArgs e)
        {
            dProp.filProp.ImageFilter.AutoLevel = !dProp.filProp.ImageFilter.AutoLevel;
            this.SetValueFilter();
        }

        private void btnDeskew_Click(object sender, System.EventArgs e)
        {
            dProp.filProp.ImageFilter.Deskew = !dProp.filProp.ImageFilter.Deskew;
            this.SetValueFilter();
        }

        private void btnBrightnessContrast_Click(object sender, System.EventArgs e)
        {
            dProp.filProp.ImageFilter.BrightnessContrast = !dProp.filProp.ImageFilter.BrightnessContrast;
            this.SetValueFilter();
        }

        private void btnCrop_Click(object sender, System.EventArgs e)
        {
            dProp.filProp.ImageFilter.Crop = !dProp.filProp.ImageFilter.Crop;
            this.SetValueFilter();
        }

        private void btnSharpen_Click(object sender, System.EventArgs e)
        {
            dProp.filProp.ImageFilter.Sharpen = !dProp.filProp.ImageFilter.Sharpen;
            this.SetValueFilter();
        }

        private void btnDespeckle_Click(object sender, System.EventArgs e)
        {
            dProp.filProp.ImageFilter.Despeckle = !dProp.filProp.ImageFilter.Despeckle;
            this.SetValueFilter();
        }

        private void btnSegmentation_Click(object sender, System.EventArgs e)
        {
            dProp.filProp.ImageFilter.Segmentation = !dProp.filProp.ImageFilter.Segmentation;
            this.SetValueFilter();
        }

        private void btnBlackBoder_Click(object sender, System.EventArgs e)
        {
            dProp.filProp.ImageFilter.BlackBorderRemove = !dProp.filProp.ImageFilter.BlackBorderRemove;
            this.SetValueFilter();
        }

        /// <summary>
        /// Maps the combo index to 0, 90, 180 or 270 degrees; any other index stores nothing and
        /// leaves rot at 0. The preview is then rotated from the unrotated source.
        /// </summary>
        private void cmbRotateLeft_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            float rot = 0.0F;
            switch (cmbRotateLeft.SelectedIndex)
            {
                case 0:
                    this.dProp.filProp.LeftRotation = 0;
                    rot = 0;
                    break;
                case 1:
                    this.dProp.filProp.LeftRotation = 90;
                    rot = 90;
                    break;
                case 2:
                    this.dProp.filProp.LeftRotation = 180;
                    rot = 180;
                    break;
                case 3:
                    this.dProp.filProp.LeftRotation = 270;
                    rot = 270;
                    break;
            }

            if (this.imgSrcLeft != null) {
                Process.Imaging.Filters.IFilter ir = new Process.Imaging.Filters.Rotate(rot);
                this.picLeft.Image = ir.Apply(imgSrcLeft);

                // Change size 
                float ratioW = (float)pnLeft.Width / (float)picLeft.Image.Width;
                float ratioH = (float)pnLeft.Height / (float)picLeft.Image.Height;
                if (ratioW < ratioH)
                {
                    picLeft.Width = pnLeft.Width;
                    picLeft.Height = (int)((float)picLeft.Image.Height * ratioW);
                }
                else
                {
                    picLeft.Width = (int)((float)picLeft.Image.Width * ratioH);
                    picLeft.Height = pnLeft.Height;
                }

                // Change Zoom
                float zoomW = ((float)picLeft.Width / (float)picLeft.Image.Width) * 100;
                float zoomH = ((float)picLeft.Height / (float)picLeft.Image.Height) * 100;
                if (zoomW < zoomH)
                    LzoomPercent = zoomW;
                else
                    LzoomPercent = zoomH;

                if (imgSrcLeft != null)
                    this.SetLeftCropping();
            }
        }

        /// <summary>
        /// Mirrors cmbRotateRight's left-hand counterpart, using pnRight, RzoomPercent and
        /// SetRightCropping.
        /// </summary>
        private void cmbRotateRight_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            float rot = 0.0F;
            switch (cmbRotateRight.SelectedIndex)
            {
                case 0:
                    this.dProp.filProp.RightRotation = 0;
                    rot = 0;
                    break;
                case 1:
                    this.dProp.filProp.RightRotation = 90;
                    rot = 90;
                    break;
                case 2:
                    this.dProp.filProp.RightRotation = 180;
                    rot = 180;
                    break;
                case 3:
                    this.dProp.filProp.RightRotation = 270;
                    rot = 270;
                    break;
            }

            if (this.imgSrcRight != null) {
                Process.Imaging.Filters.IFilter ir = new Process.Imaging.Filters.Rotate(rot);
                this.picRight.Image = ir.Apply(imgSrcRight);

                // Fitting example: a 400x600 panel and a 2000x3000 image give ratioW = ratioH =
                // 0.2, so the else branch makes the picture 400x600.
                float ratioW = (float)pnRight.Width / (float)picRight.Image.Width;
                float ratioH = (float)pnRight.Height / (float)picRight.Image.Height;

                if (ratioW < ratioH)
                {
                    picRight.Width = pnRight.Width;
                    picRight.Height = (int)((float)picRight.Image.Height * ratioW);
                }
                else
                {
                    picRight.Width = (int)((float)picRight.Image.Width * ratioH);
                    picRight.Height = pnRight.Height;
                }

                // Change Zoom
                float zoomW = ((float)picRight.Width / (float)picRight.Image.Width) * 100;
                float zoomH = ((float)picRight.Height / (float)picRight.Image.Height) * 100;
                if (zoomW < zoomH)
                    RzoomPercent = zoomW;
                else
                    RzoomPercent = zoomH;

                if (imgSrcRight != null)
                    this.SetRightCropping();
            }
        }

        /// <summary>
        /// Index 0 is Auto and hides the angle box; index 1 is Manual and shows it, since
        /// Convert.ToBoolean turns 0 into false and any other index into true.
        /// </summary>
        private void cmbDeskewLeft_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            numDeskewLeft.Visible = Convert.ToBoolean(cmbDeskewLeft.SelectedIndex);
            if (cmbDeskewLeft.SelectedIndex == 0)
                this.dProp.filProp.LeftDeskewMode = "Auto";
            else
                this.dProp.filProp.LeftDeskewMode = "Manual";
        }

        private void cmbDeskewRight_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            numDeskewRight.Visible = Convert.ToBoolean(cmbDeskewRight.SelectedIndex);
            if (cmbDeskewRight.SelectedIndex == 0)
                this.dProp.filProp.RightDeskewMode = "Auto";
            else
                this.dProp.filProp.RightDeskewMode = "Manual";
        }

        /// <summary>
        /// The deskew angle is stored as a float in dProp.
        /// </summary>
        private void numDeskewLeft_ValueChanged(object sender, System.EventArgs e)
        {
            dProp.filProp.LeftDeskew = (float)Convert.ToDouble(numDeskewLeft.Value);
        }

        private void numDeskewRight_ValueChanged(object sender, System.EventArgs e)
        {
            dProp.filProp.RightDeskew = (float)Convert.ToDouble(numDeskewRight.Value);
        }

        /// <summary>
        /// Gives the deskew tool the pictures as currently displayed, with rotation applied, plus
        /// the stored modes and angles. On OK the results are written through the combos and number
        /// boxes, whose handlers store them in dProp.
        /// </summary>
        private void btnDeskewTool_Click(object sender, System.EventArgs e)
        {
            Deskew frmDeskew = new Deskew();
            
            if (picLeft.Image != null)
                frmDeskew.bmpLeft = (Bitmap)picLeft.Image;
            if (picRight.Image != null)
                frmDeskew.bmpRight = (Bitmap)picRight.Image;
            frmDeskew.LeftDeskewMode = dProp.filProp.LeftDeskewMode;
            frmDeskew.LeftDeskew = dProp.filProp.LeftDeskew;
            frmDeskew.RightDeskewMode = dProp.filProp.RightDeskewMode;
            frmDeskew.RightDeskew = dProp.filProp.RightDeskew;
            if (frmDeskew.ShowDialog() == DialogResult.OK)
            {
                if (frmDeskew.LeftDeskewMode == "Auto")
                    this.cmbDeskewLeft.SelectedIndex = 0;
                else
                    cmbDeskewLeft.SelectedIndex = 1;
                // Setting Value runs numDeskewLeft_ValueChanged, which copies the angle into
                // dProp; a value outside the box's range throws here.
                numDeskewLeft.Value = (decimal)frmDeskew.LeftDeskew;

                if (frmDeskew.RightDeskewMode == "Auto")
                    this.cmbDeskewRight.SelectedIndex = 0;
                else
                    cmbDeskewRight.SelectedIndex = 1;
                numDeskewRight.Value = (decimal)frmDeskew.RightDeskew;
                imgDeskewLeft = frmDeskew.bmpLeft;
                imgDeskewRight = frmDeskew.bmpRight;
            }
        }

        /// <summary>
        /// Level limits are stored as whole numbers, any fraction in the number box being truncated
        /// by the cast.
        /// </summary>
        private void numLevelMin_ValueChanged(object sender, System.EventArgs e)
        {
            this.dProp.filProp.LevelMin = (int)numLevelMin.Value;
        }

        private void numLevelMax_ValueChanged(object sender, System.EventArgs e)
        {
            this.dProp.filProp.LevelMax = (int)numLevelMax.Value;
        }

        /// <summary>
        /// Only the flag is stored here; nothing in these handlers reads it back.
        /// </summary>
        private void checkCropDynamic_CheckedChanged(object sender, System.EventArgs e)
        {
            this.dProp.filProp.CropDynamic = checkCropDynamic.Checked;
        }

        /// <summary>
        /// Each crop number box writes one edge of the left or right crop rectangle in dProp,
        /// truncated to an int.
        /// </summary>
        private void numCropLX_ValueChanged(object sender, System.EventArgs e)
        {
            dProp.filProp.CropLeftBorder.X = (int)(numCropLX.Value);
        }

        private void numCropLY_ValueChanged(object sender, System.EventArgs e)
        {
            dProp.filProp.CropLeftBorder.Y = (int)(numCropLY.Value);
        }

        private void numCropLW_ValueChanged(object sender, System.EventArgs e)
        {
            dProp.filProp.CropLeftBorder.Width = (int)(numCropLW.Value);
        }

        private void numCropLH_ValueChanged(object sender, System.EventArgs e)
        {
            dProp.filProp.CropLeftBorder.Height = (int)(numCropLH.Value);
        }

        private void numCropRX_ValueChanged(object sender, System.EventArgs e)
        {
            dProp.filProp.CropRightBorder.X = (int)(numCropRX.Value);
        }

        private void numCropRY_ValueChanged(object sender, System.EventArgs e)
        {
            dProp.filProp.CropRightBorder.Y = (int)(numCropRY.Value);
        }

        private void numCropRW_ValueChanged(object sender, System.EventArgs e)
        {
            dProp.filProp.CropRightBorder.Width = (int)(numCropRW.Value);
        }

        private void numCropRH_ValueChanged(object sender, System.EventArgs e)
        {
            dProp.filProp.CropRightBorder.Height = (int)(numCropRH.Value);
        }

    }
}
