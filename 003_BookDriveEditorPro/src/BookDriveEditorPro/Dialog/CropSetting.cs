/*
 * Lets the user mark a crop rectangle on a page image and set four padding values, returning them
 * through public fields. Load may deskew imgSrc, fits it into the panel with one scale factor and
 * fills the controls. The mouse handlers turn view positions into image pixels with ToImage and
 * keep p_start and p_end current. ShowArea refreshes the label and repaints, and Paint scales the
 * rectangle back to the view. OK copies the padding boxes into padding and chk_padding.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Process.Imaging;
using Process.Imaging.Filters;

namespace BookDriveEditorPro.Dialog
{
    /// <summary>
    /// The user drags the crop area on the page (deskewed first when deskew is set). p_start and
    /// p_end are its corners in image pixels; padding and chk_padding are the padding fields. OK
    /// hands them back.
    /// </summary>
    public class CropSetting : System.Windows.Forms.Form
    {
        public string filePath;
        public Bitmap imgSrc;
        public bool deskew;
        public Point p_start;
        public Point p_end;
        public Crop.Padding padding;
        public bool chk_padding;
        // Image pixels per view pixel.
        private float scale = 1f;
        /// <summary>
        /// True only between a left-button press on a loaded image and the next mouse up; MouseMove
        /// and MouseUp do nothing otherwise.
        /// </summary>
        private bool dragging;

        public CropSetting()
        {
            InitializeComponent();
        }

        private void CropSetting_Load(object sender, EventArgs e)
        {
            if (filePath != null) Text = "Crop - " + Path.GetFileName(filePath);
            if (imgSrc != null)
            {
                // The deskewed bitmap replaces imgSrc before the scale is taken, so p_start and
                // p_end are in the deskewed page's pixels.
                if (deskew) imgSrc = new AutoDeskew(InterpolationMethod.NearestNeighbor).Apply(imgSrc);
                // The view keeps the page's aspect ratio inside the panel, so one scale maps both axes.
                scale = Math.Max((float)imgSrc.Width / pnView.Width, (float)imgSrc.Height / pnView.Height);
                // Example: a 2000 by 3000 page in the 500 by 500 panel gives scale max(4, 6) = 6
                // and a 333 by 500 view; a 250 by 200 page gives 0.5 and is stretched to 500 by
                // 400.
                picView.Size = new Size((int)(imgSrc.Width / scale), (int)(imgSrc.Height / scale));
                picView.Image = imgSrc;
            }
            // Negative padding is shown as 0, since setting a NumericUpDown below its Minimum of 0
            // throws.
            numLeft.Value = Math.Max(0, padding.Left);
            numRight.Value = Math.Max(0, padding.Right);
            numTop.Value = Math.Max(0, padding.Top);
            numBottom.Value = Math.Max(0, padding.Bottom);
            chkPadding.Checked = chk_padding;
            ShowArea();
        }

        private void ShowArea()
        {
            // While dragging up or left, the width and height shown are negative until MouseUp
            // reorders the corners.
            lblArea.Text = string.Format("X {0}  Y {1}  W {2}  H {3}", p_start.X, p_start.Y, p_end.X - p_start.X, p_end.Y - p_start.Y);
            picView.Invalidate();
        }

        private Point ToImage(Point p)
        {
            int w = imgSrc == null ? 0 : imgSrc.Width;
            int h = imgSrc == null ? 0 : imgSrc.Height;
            // Scales a view point to image pixels and clamps each axis to 0..size, so a drag that
            // leaves the view stops at the edge; at scale 6, (100, 50) becomes (600, 300).
            return new Point(Math.Max(0, Math.Min(w, (int)(p.X * scale))), Math.Max(0, Math.Min(h, (int)(p.Y * scale))));
        }

        private void picView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || imgSrc == null) return;
            dragging = true;
            p_start = p_end = ToImage(e.Location);
            ShowArea();
        }

        private void picView_MouseMove(object sender, MouseEventArgs e)
        {
            if (!dragging) return;
            p_end = ToImage(e.Location);
            ShowArea();
        }

        /// <summary>
        /// A drag in any direction leaves p_start at the top left corner and p_end at the bottom right.
        /// </summary>
        private void picView_MouseUp(object sender, MouseEventArgs e)
        {
            if (!dragging) return;
            dragging = false;
            Point a = p_start, b = ToImage(e.Location);
            p_start = new Point(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y));
            p_end = new Point(Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
            ShowArea();
        }

        private void picView_Paint(object sender, PaintEventArgs e)
        {
            // Divides image coordinates by scale to get view coordinates, taking min and max so
            // the box draws correctly mid-drag, before MouseUp orders the corners.
            Rectangle r = Rectangle.FromLTRB((int)(Math.Min(p_start.X, p_end.X) / scale), (int)(Math.Min(p_start.Y, p_end.Y) / scale),
                (int)(Math.Max(p_start.X, p_end.X) / scale), (int)(Math.Max(p_start.Y, p_end.Y) / scale));
            using (Pen pen = new Pen(Color.Red, 2))
                e.Graphics.DrawRectangle(pen, r);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only padding and chk_padding are written here; p_start and p_end were already set by
            // the mouse handlers, whichever button closes the dialog.
            padding.Left = (int)numLeft.Value;
            padding.Right = (int)numRight.Value;
            padding.Top = (int)numTop.Value;
            padding.Bottom = (int)numBottom.Value;
            chk_padding = chkPadding.Checked;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Adds a caption label and a 0..10000 box 45 pixels to its right on the padding row, and
        /// returns the box.
        /// </summary>
        private NumericUpDown AddPadding(string caption, int x)
        {
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Location = new Point(x, 547);
            lbl.Text = caption;
            NumericUpDown num = new NumericUpDown();
            num.Location = new Point(x + 45, 543);
            num.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            num.Size = new Size(55, 20);
            this.Controls.Add(lbl);
            this.Controls.Add(num);
            return num;
        }

        private void InitializeComponent()
        {
            this.pnView = new System.Windows.Forms.Panel();
            this.picView = new System.Windows.Forms.PictureBox();
            this.lblArea = new System.Windows.Forms.Label();
            this.chkPadding = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picView)).BeginInit();
            this.SuspendLayout();
            //
            // pnView
            //
            this.pnView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnView.Controls.Add(this.picView);
            this.pnView.Location = new System.Drawing.Point(12, 12);
            this.pnView.Name = "pnView";
            this.pnView.Size = new System.Drawing.Size(500, 500);
            //
            // picView
            //
            this.picView.Location = new System.Drawing.Point(0, 0);
            this.picView.Name = "picView";
            this.picView.Size = new System.Drawing.Size(500, 500);
            this.picView.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picView.Paint += new System.Windows.Forms.PaintEventHandler(this.picView_Paint);
            this.picView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picView_MouseDown);
            this.picView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picView_MouseMove);
            this.picView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picView_MouseUp);
            //
            // lblArea
            //
            this.lblArea.AutoSize = true;
            this.lblArea.Location = new System.Drawing.Point(12, 520);
            this.lblArea.Name = "lblArea";
            //
            // chkPadding
            //
            this.chkPadding.AutoSize = true;
            this.chkPadding.Location = new System.Drawing.Point(12, 545);
            this.chkPadding.Name = "chkPadding";
            this.chkPadding.Text = "Padding";
            //
            // numLeft, numRight, numTop, numBottom
            //
            this.numLeft = AddPadding("Left", 90);
            this.numRight = AddPadding("Right", 195);
            this.numTop = AddPadding("Top", 300);
            this.numBottom = AddPadding("Bottom", 405);
            //
            // btnOK
            //
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(356, 576);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(437, 576);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            //
            // CropSetting
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(524, 611);
            this.Controls.Add(this.pnView);
            this.Controls.Add(this.lblArea);
            this.Controls.Add(this.chkPadding);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CropSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Crop";
            this.Load += new System.EventHandler(this.CropSetting_Load);
            this.pnView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel pnView;
        private System.Windows.Forms.PictureBox picView;
        private System.Windows.Forms.Label lblArea;
        private System.Windows.Forms.CheckBox chkPadding;
        private System.Windows.Forms.NumericUpDown numLeft;
        private System.Windows.Forms.NumericUpDown numRight;
        private System.Windows.Forms.NumericUpDown numTop;
        private System.Windows.Forms.NumericUpDown numBottom;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
