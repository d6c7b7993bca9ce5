/*
 * Runs a dialog that removes the background from a left and a right page bitmap side by side and
 * hands the results back through finalImg and finalImg2. On load, each page that is not 1-bit gets
 * a default BGremoveScan pass, its thresholds are read with BackgroundThreshold from the source
 * bitmap, and the filtered bitmap is cached for the Auto button. An eyedropper mode, toggled per
 * side, lets one click on the view sample a point; the sample sets per-channel offsets that are
 * subtracted from the thresholds, and the filter is rerun with the result on the image shown.
 * Reset, Auto and OK only swap or read the PictureBox image, while the zoom helpers resize each
 * PictureBox inside its panel and are rerun when the form is resized. The left and right halves
 * mirror each other but share the x and y fields that hold the last mouse position.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing.Imaging;
using BookDriveEditorPro.Properties;

namespace Process.Imaging.Filters
{
    public partial class BackgroundRemove : System.Windows.Forms.Form
    {
        #region Declare Variables
        /// <summary>
        /// Source bitmaps given to the constructor; Reset shows them again, and a null one disables
        /// that side's buttons on load.
        /// </summary>
        private Bitmap imgLeft;
        private Bitmap imgRight;
        /// <summary>
        /// Filtered bitmaps cached by the load step after the default BGremoveScan pass, which the
        /// Auto buttons show again. They stay null for 1-bit or missing sources, whose Auto buttons
        /// are disabled.
        /// </summary>
        private Bitmap imgLeftAuto;
        private Bitmap imgRightAuto;
        /// <summary>
        /// Eyedropper flags per side: toggled by the eyedrop buttons, read by the mouse-move
        /// handlers to pick the cursor, and cleared after one armed click, so each pick needs a
        /// fresh press.
        /// </summary>
        private bool userLeftMode;
        private bool userRightMode;
        /// <summary>
        /// Last mouse position over either view in control pixels, shared by both sides; the
        /// find-point methods overwrite it in place with the scaled image pixel before sampling.
        /// </summary>
        private int x;
        private int y;
        /// <summary>
        /// Results for the caller: OK copies the shown left and right images here, and
        /// ApplyFilterLeft and ApplyFilterRight also write them after each filter run.
        /// </summary>
        public Bitmap finalImg;
        public Bitmap finalImg2;

        /// <summary>
        /// Per-channel offsets from the thd thresholds; the color applied and shown is threshold
        /// minus offset. They start at zero, and the Auto buttons reset them to zero.
        /// </summary>
        private int constLeftGray;
        private int constLeftRed;
        private int constLeftGreen;
        private int constLeftBlue;

        private int constRightGray;
        private int constRightRed;
        private int constRightGreen;
        private int constRightBlue;

        /// <summary>
        /// Current zoom mode per side; because FitPage is the enum's first member, a new form
        /// starts in FitPage, and SizeChanged reapplies whatever is stored here.
        /// </summary>
        private viewType viewModeLeft;
        private viewType viewModeRight;

        /// <summary>
        /// The eyedropper cursor, made once from its resource and shared by both views, so mouse
        /// moves make no new icon handles.
        /// </summary>
        private static readonly Cursor cursorEyedrop = new System.Windows.Forms.Cursor(BookDriveEditorPro.Properties.Resources.eyedrop.GetHicon());

        /// <summary>
        /// Builds only the controls; with no bitmaps, the load step disables the buttons on both
        /// sides.
        /// </summary>
        public BackgroundRemove()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps references to the caller's bitmaps, not copies; nothing is shown or filtered until
        /// the Load event.
        /// </summary>
        public BackgroundRemove(Bitmap srcLeftImg, Bitmap srcRightImg)
        {
            InitializeComponent();
            imgLeft = srcLeftImg;
            imgRight = srcRightImg;
        }

        /// <summary>
        /// Reads the auto thresholds from the original left source, not from the filtered view,
        /// into the thd fields, then paints the swatch with them minus the current offsets.
        /// </summary>
        private void SetColorLeftAuto()
        {
            //Create a new BGremove
            Process.Imaging.Filters.BackgroundThreshold modValue = new Process.Imaging.Filters.BackgroundThreshold(imgLeft);
            //Get Value
            thdLeftRed = modValue.ThresholdRed;
            thdLeftGreen = modValue.ThresholdGreen;
            thdLeftBlue = modValue.ThresholdBlue;

            //For 8 bit
            thdLeftGray = modValue.ThresholdGray;

            ShowLeftColor();
        }

        //Add the filter with declare Parameter
        private void ApplyFilterLeft(IFilter filter)
        {
            // Runs the filter on whatever the left PictureBox shows, so each run stacks on the
            // last result; the output replaces both the view and finalImg. An ArgumentException
            // from the filter leaves both unchanged and shows a message, and the finally block
            // restores the cursor either way.
            try
            {
                this.Cursor = Cursors.WaitCursor;
                System.Drawing.Bitmap sourceImage = (System.Drawing.Bitmap)picViewLeft.Image;
                System.Drawing.Bitmap resultImage = filter.Apply(sourceImage);
                finalImg = resultImage;
                picViewLeft.Image = resultImage;
            }
            catch (ArgumentException)
            {
                System.Windows.Forms.MessageBox.Show("Selected filter can not be applied to the image", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        //Declare ThresHoldValue
        public int BackLeftConstT
        {
            // Const properties expose the eyedropper offsets and the plain ones the thresholds; a
            // caller gets the color actually applied as threshold minus offset, for example
            // BackLeftR 200 and BackLeftConstR 20 give 180.
            get { return constLeftGray; }
            set { constLeftGray = value; }
        }
        public int BackLeftConstR
        {
            get { return constLeftRed; }
            set { constLeftRed = value; }
        }
        public int BackLeftConstG
        {
            get { return constLeftGreen; }
            set { constLeftGreen = value; }
        }
        public int BackLeftConstB
        {
            get { return constLeftBlue; }
            set { constLeftBlue = value; }
        }
        /// <summary>
        /// Setting a threshold before the form loads does not last on a side that is not 1-bit,
        /// because SetColorLeftAuto overwrites the thd fields during Load.
        /// </summary>
        public int BackLeftT
        {
            get { return thdLeftGray; }
            set { thdLeftGray = value; }
        }
        public int BackLeftR
        {
            get { return thdLeftRed; }
            set { thdLeftRed = value; }
        }
        public int BackLeftG
        {
            get { return thdLeftGreen; }
            set { thdLeftGreen = value; }
        }
        public int BackLeftB
        {
            get { return thdLeftBlue; }
            set { thdLeftBlue = value; }
        }
        /// <summary>
        /// Right-side counterparts, following the same threshold-minus-offset rule.
        /// </summary>
        public int BackRightConstT
        {
            get { return constRightGray; }
            set { constRightGray = value; }
        }
        public int BackRightConstR
        {
            get { return constRightRed; }
            set { constRightRed = value; }
        }
        public int BackRightConstG
        {
            get { return constRightGreen; }
            set { constRightGreen = value; }
        }
        public int BackRightConstB
        {
            get { return constRightBlue; }
            set { constRightBlue = value; }
        }
        public int BackRightT
        {
            get { return thdRightGray; }
            set { thdRightGray = value; }
        }
        public int BackRightR
        {
            get { return thdRightRed; }
            set { thdRightRed = value; }
        }
        public int BackRightG
        {
            get { return thdRightGreen; }
            set { thdRightGreen = value; }
        }
        public int BackRightB
        {
            get { return thdRightBlue; }
            set { thdRightBlue = value; }
        }
        #endregion

        //Confirm User by Choose Point
        private void picViewLeft_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Tracks the mouse only once a left source exists; the cursor reflects the armed
            // state, and the status bar shows raw control coordinates, not image pixels.
            if (imgLeft != null)
            {

                if (userLeftMode == true)
                {
                    // While armed, the view shows the eyedropper cursor.
                    picViewLeft.Cursor = cursorEyedrop;
                }
                else
                {
                    picViewLeft.Cursor = Cursors.Default;
                }
                // The next armed click scales these stored values, because a Click event carries
                // no position of its own.
                this.x = e.X;
                this.y = e.Y;
                this.statusX.Text = "X: " + System.Convert.ToString(this.x);
                this.statusY.Text = "Y: " + System.Convert.ToString(this.y);
            }
        }

        //Clicks for get Point
        private void picViewLeft_Click(object sender, System.EventArgs e)
        {
            // An unarmed click does nothing; an armed one samples once and then disarms.
            if (userLeftMode == true)
            {
                FindActualPointLeftXY();
                userLeftMode = false;
            }
        }

        //Calculate  X Y
        private void FindActualPointLeftXY()
        {
            if (imgLeft != null)
            {
                // 1-bit sources are passed over here; their eyedrop button is also disabled on
                // load.
                if (imgLeft.PixelFormat != PixelFormat.Format1bppIndexed)
                {
                    // Maps control pixels to image pixels by the ratio of image size to PictureBox
                    // size. For example, a 2000-pixel-wide image in a 400-wide box gives 5, so a
                    // click at x 100 samples column 500. The fit modes size the box to the image's
                    // aspect, so both ratios nearly match.
                    float xratio = (float)picViewLeft.Image.Width / (float)picViewLeft.Width;
                    float yratio = (float)picViewLeft.Image.Height / (float)picViewLeft.Height;
                    this.x = (int)((float)x * xratio);
                    this.y = (int)((float)y * yratio);
                    SetColorLeftValue(x, y);
                }
            }
        }
        private void SetColorLeftValue(int xx, int yy)
        {
            if (picViewLeft.Image.PixelFormat != PixelFormat.Format1bppIndexed)
            {
                // Samples the shown image, which after load is already the filtered one, at the
                // image pixel. Offsets are stored as thd minus the sampled value, so threshold
                // minus offset equals the sample: thdLeftRed 200 and a sampled ThresholdRed of 180
                // give constLeftRed 20, and the filter gets 180.
                Process.Imaging.Filters.BackgroundThreshold modValue = new Process.Imaging.Filters.BackgroundThreshold((Bitmap)picViewLeft.Image, xx, yy);
                constLeftRed = thdLeftRed - modValue.ThresholdRed;
                constLeftGreen = thdLeftGreen - modValue.ThresholdGreen;
                constLeftBlue = thdLeftBlue - modValue.ThresholdBlue;

                //Get Const Value
                constLeftGray = thdLeftGray - modValue.ThresholdGray;

                //Call from Code
                if (picViewLeft.Image.PixelFormat == PixelFormat.Format8bppIndexed)
                {//For Gray Scale
                    // 8-bit indexed images are filtered with the single gray value; every other
                    // format goes through the three-channel constructor.
                    ApplyFilterLeft(new BGremoveScan(thdLeftGray - constLeftGray));
                }
                else
                {//For Color Picture
                    ApplyFilterLeft(new BGremoveScan(thdLeftRed - constLeftRed, thdLeftGreen - constLeftGreen, thdLeftBlue - constLeftBlue));
                }

                // The swatch then shows the sampled color.
                this.ShowLeftColor();
            }
            else
            {
                MessageBox.Show("Format 1 bit. Background color is white only", "WARNNING", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        private void ShowLeftColor()
        {
            // Swatch color is threshold minus offset per channel; after Auto the offsets are zero,
            // so it shows the raw thresholds.
            System.Drawing.Color col = System.Drawing.Color.FromArgb(thdLeftRed - constLeftRed, thdLeftGreen - constLeftGreen, thdLeftBlue - constLeftBlue);
            picLeftColor.BackColor = col;
        }
        //Remove Dirt Left Image
        private void btnLeftAuto_Click(object sender, System.EventArgs e)
        {
            // Zeroing the offsets makes the swatch and the Const properties report the auto
            // thresholds again.
            constLeftRed = 0;
            constLeftGreen = 0;
            constLeftBlue = 0;
            constLeftGray = 0;

            // Shows the bitmap cached at load instead of rerunning the filter, so any eyedropper
            // results drop out of the view.
            picViewLeft.Image = imgLeftAuto;
            ShowLeftColor();
        }
        //Reset the Left Image
        private void btnLeftReset_Click(object sender, System.EventArgs e)
        {
            // Shows the untouched source but leaves the offsets and the swatch as they were; a
            // pick after Reset filters the source itself.
            picViewLeft.Image = imgLeft;
        }
        private void btnLeftChangeCur_Click(object sender, System.EventArgs e)
        {
            // A second press before clicking disarms the eyedropper again.
            userLeftMode = !userLeftMode;
        }

        /// <summary>
        /// Mirrors SetColorLeftAuto, reading from the right source into the right thresholds.
        /// </summary>
        private void SetColorRightAuto()
        {
            //Create a new BGremove
            Process.Imaging.Filters.BackgroundThreshold modValue = new Process.Imaging.Filters.BackgroundThreshold(imgRight);
            //Get Value
            thdRightRed = modValue.ThresholdRed;
            thdRightGreen = modValue.ThresholdGreen;
            thdRightBlue = modValue.ThresholdBlue;

            //For 8 bit
            thdRightGray = modValue.ThresholdGray;

            ShowRightColor();
        }

        /// <summary>
        /// Mirrors ApplyFilterLeft, but writes finalImg2 and the right view.
        /// </summary>
        private void ApplyFilterRight(IFilter filter)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                System.Drawing.Bitmap sourceImage = (System.Drawing.Bitmap)picViewRight.Image;
                System.Drawing.Bitmap resultImage = filter.Apply(sourceImage);
                finalImg2 = resultImage;
                picViewRight.Image = resultImage;
            }
            catch (ArgumentException)
            {
                System.Windows.Forms.MessageBox.Show("Selected filter can not be applied to the image", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void picViewRight_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (imgRight != null)
            {
                // Unlike the left handler, this one changes the cursor only for sources that are
                // not 1-bit; the position is still recorded for every format.
                if (imgRight.PixelFormat != PixelFormat.Format1bppIndexed)
                {
                    if (userRightMode == true)
                    {
                        picViewRight.Cursor = cursorEyedrop;
                    }
                    else
                    {
                        picViewRight.Cursor = Cursors.Default;
                    }
                }
                // Writes the same shared fields the left view uses, so the view last moved over
                // supplies the point for the next click.
                this.x = e.X;
                this.y = e.Y;
                this.statusX.Text = "X: " + System.Convert.ToString(this.x);
                this.statusY.Text = "Y: " + System.Convert.ToString(this.y);

            }
        }

        //Clicks for get Point
        private void picViewRight_Click(object sender, System.EventArgs e)
        {
            // Same one-shot rule as on the left view.
            if (userRightMode == true)
            {
                FindActualPointRightXY();
                userRightMode = false;
            }
        }

        //Calculate  X Y
        private void FindActualPointRightXY()
        {
            if (imgRight != null)
            {
                if (imgRight.PixelFormat != PixelFormat.Format1bppIndexed)
                {
                    // Same ratio mapping as on the left side, against the right box and image.
                    float xratio = (float)picViewRight.Image.Width / (float)picViewRight.Width;
                    float yratio = (float)picViewRight.Image.Height / (float)picViewRight.Height;
                    this.x = (int)((float)x * xratio);
                    this.y = (int)((float)y * yratio);
                    SetColorRightValue(x, y);
                }
            }
        }
        private void SetColorRightValue(int xx, int yy)
        {
            if (picViewRight.Image.PixelFormat != PixelFormat.Format1bppIndexed)
            {
                // Same offset rule as on the left side: offset equals threshold minus sample, so
                // the filter and the swatch get the sampled value.
                Process.Imaging.Filters.BackgroundThreshold modValue = new Process.Imaging.Filters.BackgroundThreshold((Bitmap)picViewRight.Image, xx, yy);
                constRightRed = thdRightRed - modValue.ThresholdRed;
                constRightGreen = thdRightGreen - modValue.ThresholdGreen;
                constRightBlue = thdRightBlue - modValue.ThresholdBlue;

                //Get Const Value
                constRightGray = thdRightGray - modValue.ThresholdGray;

                //Call from Code
                if (picViewRight.Image.PixelFormat == PixelFormat.Format8bppIndexed)
                {//For Gray Scale
                    // Gray path for 8-bit indexed images, three channels otherwise.
                    ApplyFilterRight(new BGremoveScan(thdRightGray - constRightGray));
                }
                else
                {//For Color Picture
                    ApplyFilterRight(new BGremoveScan(thdRightRed - constRightRed, thdRightGreen - constRightGreen, thdRightBlue - constRightBlue));
                }

                this.ShowRightColor();
            }
            else
            {
                MessageBox.Show("Format 1 bit. Background color is white only", "WARNNING", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void ShowRightColor()
        {
            // Threshold minus offset per channel, as on the left.
            System.Drawing.Color col = System.Drawing.Color.FromArgb(thdRightRed - constRightRed, thdRightGreen - constRightGreen, thdRightBlue - constRightBlue);
            picRightColor.BackColor = col;
        }
        private void btnRightAuto_Click(object sender, System.EventArgs e)
        {
            // Clears the right offsets so the swatch goes back to the auto thresholds.
            constRightRed = 0;
            constRightGreen = 0;
            constRightBlue = 0;
            constRightGray = 0;

            // Shows the auto bitmap cached at load.
            picViewRight.Image = imgRightAuto;
            ShowRightColor();
        }

        private void btnRightReset_Click(object sender, System.EventArgs e)
        {
            // Restores the source without changing the offsets or the swatch.
            picViewRight.Image = imgRight;
        }

        private void btnRightChangeCur_Click(object sender, System.EventArgs e)
        {
            // Toggles arming; the next armed click on the right view samples and disarms.
            userRightMode = !userRightMode;
        }

        #region "Setup Zoom and Design Form"
        //Load Form
        private void BackgroundRemove_Load(object sender, System.EventArgs e)
        {
            //Check null value of Index
            if (imgLeft != null)
            {
                // The source goes into the view first, so the zoom uses its size and the default
                // filter below runs on it.
                picViewLeft.Image = imgLeft;
                // Applies the stored mode, which is FitPage on a new form.
                viewDisplayLeft(viewModeLeft);
                // 1-bit pages keep their source unfiltered and lose all three edit buttons; OK
                // then returns the source itself.
                if (imgLeft.PixelFormat == PixelFormat.Format1bppIndexed)
                {
                    btnLeftChangeCur.Enabled = false;
                    btnLeftAuto.Enabled = false;
                    btnLeftReset.Enabled = false;
                }
                else
                {
                    // Order matters: the default BGremoveScan pass runs on the shown source, the
                    // thresholds are then read from the original, and only after both steps is the
                    // view's bitmap captured as the Auto result.
                    ApplyFilterLeft(new BGremoveScan());
                    SetColorLeftAuto();
                    imgLeftAuto = (Bitmap)picViewLeft.Image;
                }
            }
            else
            {
                // A missing page disables that side's buttons, so the Auto, Reset and eyedrop
                // handlers cannot run for it.
                btnLeftChangeCur.Enabled = false;
                btnLeftAuto.Enabled = false;
                btnLeftReset.Enabled = false;
            }

            //Right Part
            if (imgRight != null)
            {
                // The right page follows the same steps as the left.
                picViewRight.Image = imgRight;
                viewDisplayRight(viewModeRight);
                if (imgRight.PixelFormat == PixelFormat.Format1bppIndexed)
                {
                    btnRightChangeCur.Enabled = false;
                    btnRightAuto.Enabled = false;
                    btnRightReset.Enabled = false;
                }
                else
                {
                    ApplyFilterRight(new BGremoveScan());
                    SetColorRightAuto();
                    imgRightAuto = (Bitmap)picViewRight.Image;
                }
            }
            else
            {
                btnRightChangeCur.Enabled = false;
                btnRightAuto.Enabled = false;
                btnRightReset.Enabled = false;
            }
        }

        //Setup Zoom 
        enum viewType
        {
            /// <summary>
            /// First member, so it is the default value of the view-mode fields.
            /// </summary>
            FitPage,
            FitWidth,
            FitHeight,
            Actual,
        }
        //For Left Side
        private void viewDisplayLeft(viewType viewLeft)
        {
            // Does nothing without an image, and in that case the mode is not stored either.
            if (picViewLeft.Image != null)
            {
                this.viewModeLeft = viewLeft;
                switch (viewLeft)
                {
                    // Actual sizes the box to the image's pixel size, with panel scrolling for any
                    // overflow.
                    case viewType.Actual:
                        {
                            pnMainLeft.AutoScroll = true;
                            picViewLeft.Width = picViewLeft.Image.Width;
                            picViewLeft.Height = picViewLeft.Image.Height;
                            break;
                        }
                    // FitWidth matches the panel width and scales the height by the same factor; a
                    // 435-wide panel and a 2000x3000 image give a factor of 0.2175 and a height of
                    // 652, scrolled vertically.
                    case viewType.FitWidth:
                        {
                            pnMainLeft.AutoScroll = true;
                            picViewLeft.SizeMode = PictureBoxSizeMode.Zoom;
                            picViewLeft.Width = pnMainLeft.Width;
                            picViewLeft.Height = (int)(picViewLeft.Image.Height * ((float)pnMainLeft.Width / (float)picViewLeft.Image.Width));

                            break;
                        }
                    // FitHeight matches the panel height, and the width follows by the same
                    // factor.
                    case viewType.FitHeight:
                        {
                            pnMainLeft.AutoScroll = true;
                            picViewLeft.SizeMode = PictureBoxSizeMode.Zoom;
                            picViewLeft.Height = pnMainLeft.Height;
                            picViewLeft.Width = (int)(picViewLeft.Image.Width * ((float)pnMainLeft.Height / (float)picViewLeft.Image.Height));
                            break;
                        }
                    // FitPage uses the smaller scale so the whole page fits without scrolling.
                    // With a 435x416 panel and a 2000x3000 image, scaleW is 0.2175 and scaleH
                    // about 0.139; scaleW is not smaller, so the height is 416 and the width is
                    // int(0.1387*2000) = 277.
                    case viewType.FitPage:
                        {
                            pnMainLeft.AutoScroll = false;
                            picViewLeft.SizeMode = PictureBoxSizeMode.Zoom;
                            float scaleW = (float)pnMainLeft.Width / (float)picViewLeft.Image.Width;
                            float scaleH = (float)pnMainLeft.Height / (float)picViewLeft.Image.Height;
                            if (scaleW < scaleH)
                            {
                                picViewLeft.Width = pnMainLeft.Width;
                                picViewLeft.Height = (int)(((float)pnMainLeft.Width / (float)picViewLeft.Image.Width) * picViewLeft.Image.Height);
                            }
                            else
                            {
                                picViewLeft.Height = pnMainLeft.Height;
                                picViewLeft.Width = (int)(((float)pnMainLeft.Height / (float)picViewLeft.Image.Height) * picViewLeft.Image.Width);
                            }
                            break;
                        }
                    default:
                        break;
                }

                //Set Location for picture 
                picViewLeft.Location = new System.Drawing.Point(0, 0);

                // Repaints at once after the resize.
                this.picViewLeft.Refresh();
                if (picViewLeft.Image != null)
                {
                    Bitmap img = (Bitmap)picViewLeft.Image;
                }

            }
        }
        /// <summary>
        /// Menu items only choose a mode; viewDisplayLeft stores it for later resizes.
        /// </summary>
        private void menuFitSizeLeft_Click(object sender, System.EventArgs e)
        {
            viewDisplayLeft(viewType.FitPage);
        }
        private void menuFitWidthLeft_Click(object sender, System.EventArgs e)
        {
            viewDisplayLeft(viewType.FitWidth);
        }
        private void menuFitHeightLeft_Click(object sender, System.EventArgs e)
        {
            viewDisplayLeft(viewType.FitHeight);
        }
        private void menuActualSizeLeft_Click(object sender, System.EventArgs e)
        {
            viewDisplayLeft(viewType.Actual);
        }
        //For Right Side
        private void viewDisplayRight(viewType viewRight)
        {
            // Mirrors viewDisplayLeft for the right panel and box.
            if (picViewRight.Image != null)
            {
                this.viewModeRight = viewRight;
                switch (viewRight)
                {
                    case viewType.Actual:
                        {
                            pnMainRight.AutoScroll = true;
                            picViewRight.Width = picViewRight.Image.Width;
                            picViewRight.Height = picViewRight.Image.Height;
                            break;
                        }
                    case viewType.FitWidth:
                        {
                            pnMainRight.AutoScroll = true;
                            picViewRight.SizeMode = PictureBoxSizeMode.Zoom;
                            picViewRight.Width = pnMainRight.Width;
                            picViewRight.Height = (int)(picViewRight.Image.Height * ((float)pnMainRight.Width / (float)picViewRight.Image.Width));

                            break;
                        }
                    case viewType.FitHeight:
                        {
                            pnMainRight.AutoScroll = true;
                            picViewRight.SizeMode = PictureBoxSizeMode.Zoom;
                            picViewRight.Height = pnMainRight.Height;
                            picViewRight.Width = (int)(picViewRight.Image.Width * ((float)pnMainRight.Height / (float)picViewRight.Image.Height));

                            break;
                        }
                    case viewType.FitPage:
                        {
                            pnMainRight.AutoScroll = false;
                            picViewRight.SizeMode = PictureBoxSizeMode.Zoom;
                            float scaleW = (float)pnMainRight.Width / (float)picViewRight.Image.Width;
                            float scaleH = (float)pnMainRight.Height / (float)picViewRight.Image.Height;
                            if (scaleW < scaleH)
                            {
                                picViewRight.Width = pnMainRight.Width;
                                picViewRight.Height = (int)(((float)pnMainRight.Width / (float)picViewRight.Image.Width) * picViewRight.Image.Height);
                            }
                            else
                            {
                                picViewRight.Height = pnMainRight.Height;
                                picViewRight.Width = (int)(((float)pnMainRight.Height / (float)picViewRight.Image.Height) * picViewRight.Image.Width);
                            }
                            break;
                        }
                    default:
                        break;
                }
                //Set Location for picture 
                picViewRight.Location = new System.Drawing.Point(0, 0);

                this.picViewRight.Refresh();
                if (picViewRight.Image != null)
                {
                    Bitmap img = (Bitmap)picViewRight.Image;
                }

            }
        }
        /// <summary>
        /// Right menu items choose a mode the same way as the left ones.
        /// </summary>
        private void menuFitSizeRight_Click(object sender, System.EventArgs e)
        {
            viewDisplayRight(viewType.FitPage);
        }
        private void menuFitWidthRight_Click(object sender, System.EventArgs e)
        {
            viewDisplayRight(viewType.FitWidth);
        }
        private void menuFitHeightRight_Click(object sender, System.EventArgs e)
        {
            viewDisplayRight(viewType.FitHeight);
        }
        private void menuActualSizeRight_Click(object sender, System.EventArgs e)
        {
            viewDisplayRight(viewType.Actual);
        }

        //ปุ้ม Ok
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // A side without a source leaves its result field as it is.
            if (imgLeft != null)
            {
                finalImg = (Bitmap)picViewLeft.Image;
            }

            if (imgRight != null)
            {
                finalImg2 = (Bitmap)picViewRight.Image;
            }
            // The designer gives this button DialogResult.OK, which a modal caller receives after
            // the close.
            this.Close();
        }
        //ปุ้ม Cancel
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Closes without touching finalImg or finalImg2; the designer gives this button
            // DialogResult.Cancel.
            this.Close();
        }
        #endregion

        //Set formsize_change then change mode zoom
        private void BackgroundRemove_SizeChanged(object sender, System.EventArgs e)
        {
            // Reruns each side's stored mode so the fit sizes follow the new panel size; Actual
            // just reapplies the image size.
            viewDisplayLeft(viewModeLeft);
            viewDisplayRight(viewModeRight);
        }
    }
}
