/*
 * A dialog that previews deskewing of the left and right pages and returns the chosen settings.
 * The caller fills bmpLeft, bmpRight, both modes and both angles. Load clamps the angles into the
 * fields' range of -15 to 15 and then selects each combo box, whose handler draws that side
 * through ShowSide. Changing a mode redraws its side, while changing an angle redraws only in
 * Manual. On OK, btnOK_Click writes the modes, angles and displayed bitmaps back into the public
 * fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Process.Imaging;
using Process.Imaging.Filters;

namespace BririRel.ImgProc
{
    /// <summary>
    /// Shows both pages deskewed as the profile would: AutoDeskew for "Auto", Rotate by the angle
    /// for "Manual". On OK the modes, the angles (in Auto the measured skew) and the deskewed
    /// bitmaps are handed back.
    /// </summary>
    public class Deskew : System.Windows.Forms.Form
    {
        public Bitmap bmpLeft;
        public Bitmap bmpRight;
        /// <summary>
        /// Any value other than "Auto" opens that side in Manual.
        /// </summary>
        public string LeftDeskewMode = "Auto";
        public string RightDeskewMode = "Auto";
        public float LeftDeskew;
        public float RightDeskew;

        public Deskew()
        {
            InitializeComponent();
        }

        private void Deskew_Load(object sender, EventArgs e)
        {
            // Clamped first because NumericUpDown throws on a value outside its Minimum and
            // Maximum. For example, 20.3 becomes 15 and -18 becomes -15.
            numLeft.Value = (decimal)Math.Max(-15f, Math.Min(15f, LeftDeskew));
            numRight.Value = (decimal)Math.Max(-15f, Math.Min(15f, RightDeskew));
            // Setting the index runs the handlers, which draw both previews.
            cmbLeft.SelectedIndex = LeftDeskewMode == "Auto" ? 0 : 1;
            cmbRight.SelectedIndex = RightDeskewMode == "Auto" ? 0 : 1;
        }

        /// <summary>
        /// Deskews one page. In Auto the angle field takes the measured skew.
        /// </summary>
        private void ShowSide(Bitmap src, ComboBox cmb, NumericUpDown num, PictureBox pic)
        {
            // The angle can be edited only in Manual, index 1.
            num.Enabled = cmb.SelectedIndex == 1;
            // With no page or no selection, the picture box keeps whatever it already shows.
            if (src == null || cmb.SelectedIndex < 0)
                return;
            if (cmb.SelectedIndex == 0)
            {
                AutoDeskew filter = new AutoDeskew(InterpolationMethod.NearestNeighbor);
                pic.Image = filter.Apply(src);
                // Writing num.Value raises the ValueChanged handler, but that handler redraws only
                // in Manual, so Auto does not recurse. For example, a measured skew of 3.46 shows
                // as 3.5, and -22 shows as -15.
                num.Value = (decimal)Math.Round(Math.Max(-15f, Math.Min(15f, filter.skew)), 1);
            }
            else
            {
                pic.Image = new Rotate((double)num.Value, InterpolationMethod.NearestNeighbor).Apply(src);
            }
        }

        private void cmbLeft_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowSide(bmpLeft, cmbLeft, numLeft, picLeft);
        }

        private void cmbRight_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowSide(bmpRight, cmbRight, numRight, picRight);
        }

        private void numLeft_ValueChanged(object sender, EventArgs e)
        {
            if (cmbLeft.SelectedIndex == 1) ShowSide(bmpLeft, cmbLeft, numLeft, picLeft);
        }

        private void numRight_ValueChanged(object sender, EventArgs e)
        {
            if (cmbRight.SelectedIndex == 1) ShowSide(bmpRight, cmbRight, numRight, picRight);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            LeftDeskewMode = cmbLeft.SelectedIndex == 0 ? "Auto" : "Manual";
            RightDeskewMode = cmbRight.SelectedIndex == 0 ? "Auto" : "Manual";
            LeftDeskew = (float)numLeft.Value;
            RightDeskew = (float)numRight.Value;
            // A side that had a page takes the preview shown for it, which is the rotated bitmap;
            // a side without one stays null.
            if (bmpLeft != null) bmpLeft = (Bitmap)picLeft.Image;
            if (bmpRight != null) bmpRight = (Bitmap)picRight.Image;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.picLeft = new System.Windows.Forms.PictureBox();
            this.picRight = new System.Windows.Forms.PictureBox();
            this.cmbLeft = new System.Windows.Forms.ComboBox();
            this.cmbRight = new System.Windows.Forms.ComboBox();
            this.numLeft = new System.Windows.Forms.NumericUpDown();
            this.numRight = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRight)).BeginInit();
            this.SuspendLayout();
            //
            // picLeft
            //
            this.picLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picLeft.Location = new System.Drawing.Point(12, 12);
            this.picLeft.Name = "picLeft";
            this.picLeft.Size = new System.Drawing.Size(300, 400);
            this.picLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            //
            // picRight
            //
            this.picRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picRight.Location = new System.Drawing.Point(324, 12);
            this.picRight.Name = "picRight";
            this.picRight.Size = new System.Drawing.Size(300, 400);
            this.picRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            //
            // cmbLeft
            //
            this.cmbLeft.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLeft.Items.AddRange(new object[] { "Auto", "Manual" });
            this.cmbLeft.Location = new System.Drawing.Point(12, 420);
            this.cmbLeft.Name = "cmbLeft";
            this.cmbLeft.Size = new System.Drawing.Size(80, 21);
            this.cmbLeft.SelectedIndexChanged += new System.EventHandler(this.cmbLeft_SelectedIndexChanged);
            //
            // numLeft
            //
            this.numLeft.DecimalPlaces = 1;
            this.numLeft.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numLeft.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numLeft.Minimum = new decimal(new int[] { 15, 0, 0, -2147483648 });
            this.numLeft.Location = new System.Drawing.Point(100, 420);
            this.numLeft.Name = "numLeft";
            this.numLeft.Size = new System.Drawing.Size(50, 20);
            this.numLeft.ValueChanged += new System.EventHandler(this.numLeft_ValueChanged);
            //
            // cmbRight
            //
            this.cmbRight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRight.Items.AddRange(new object[] { "Auto", "Manual" });
            this.cmbRight.Location = new System.Drawing.Point(324, 420);
            this.cmbRight.Name = "cmbRight";
            this.cmbRight.Size = new System.Drawing.Size(80, 21);
            this.cmbRight.SelectedIndexChanged += new System.EventHandler(this.cmbRight_SelectedIndexChanged);
            //
            // numRight
            //
            this.numRight.DecimalPlaces = 1;
            this.numRight.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numRight.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numRight.Minimum = new decimal(new int[] { 15, 0, 0, -2147483648 });
            this.numRight.Location = new System.Drawing.Point(412, 420);
            this.numRight.Name = "numRight";
            this.numRight.Size = new System.Drawing.Size(50, 20);
            this.numRight.ValueChanged += new System.EventHandler(this.numRight_ValueChanged);
            //
            // btnOK
            //
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(468, 452);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(549, 452);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            //
            // Deskew
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(636, 487);
            this.Controls.Add(this.picLeft);
            this.Controls.Add(this.picRight);
            this.Controls.Add(this.cmbLeft);
            this.Controls.Add(this.numLeft);
            this.Controls.Add(this.cmbRight);
            this.Controls.Add(this.numRight);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Deskew";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Deskew";
            this.Load += new System.EventHandler(this.Deskew_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRight)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox picLeft;
        private System.Windows.Forms.PictureBox picRight;
        private System.Windows.Forms.ComboBox cmbLeft;
        private System.Windows.Forms.ComboBox cmbRight;
        private System.Windows.Forms.NumericUpDown numLeft;
        private System.Windows.Forms.NumericUpDown numRight;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
