namespace BookDriveEditorPro.Component
{
    partial class PicButton
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PicButton));
            this.imgButtons = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // imgButtons
            // 
            this.imgButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgButtons.ImageStream")));
            this.imgButtons.TransparentColor = System.Drawing.Color.Transparent;
            this.imgButtons.Images.SetKeyName(0, "Rotation.png");
            this.imgButtons.Images.SetKeyName(1, "Rotation_1.png");
            this.imgButtons.Images.SetKeyName(2, "Rotation_3.png");
            this.imgButtons.Images.SetKeyName(3, "Deskew.png");
            this.imgButtons.Images.SetKeyName(4, "Deskew_1.png");
            this.imgButtons.Images.SetKeyName(5, "Deskew_3.png");
            this.imgButtons.Images.SetKeyName(6, "Level.png");
            this.imgButtons.Images.SetKeyName(7, "Level_1.png");
            this.imgButtons.Images.SetKeyName(8, "Level_3.png");
            this.imgButtons.Images.SetKeyName(9, "Crop.png");
            this.imgButtons.Images.SetKeyName(10, "Crop_1.png");
            this.imgButtons.Images.SetKeyName(11, "Crop_3.png");
            this.imgButtons.Images.SetKeyName(12, "B&C.png");
            this.imgButtons.Images.SetKeyName(13, "B&C_1.png");
            this.imgButtons.Images.SetKeyName(14, "B&C_3.png");
            this.imgButtons.Images.SetKeyName(15, "Shapen.png");
            this.imgButtons.Images.SetKeyName(16, "Shapen_1.png");
            this.imgButtons.Images.SetKeyName(17, "Shapen_3.png");
            this.imgButtons.Images.SetKeyName(18, "Segmentation.png");
            this.imgButtons.Images.SetKeyName(19, "Segmentation_1.png");
            this.imgButtons.Images.SetKeyName(20, "Segmentation_3.png");
            this.imgButtons.Images.SetKeyName(21, "Despeckle.png");
            this.imgButtons.Images.SetKeyName(22, "Despeckle_1.png");
            this.imgButtons.Images.SetKeyName(23, "Despeckle_3.png");
            this.imgButtons.Images.SetKeyName(24, "BlackBorder.png");
            this.imgButtons.Images.SetKeyName(25, "BlackBorder_1.png");
            this.imgButtons.Images.SetKeyName(26, "BlackBorder_3.png");
            this.imgButtons.Images.SetKeyName(27, "Background.png");
            this.imgButtons.Images.SetKeyName(28, "Background_1.png");
            this.imgButtons.Images.SetKeyName(29, "Background_3.png");
            this.imgButtons.Images.SetKeyName(30, "Resize.png");
            this.imgButtons.Images.SetKeyName(31, "Resize_1.png");
            this.imgButtons.Images.SetKeyName(32, "Resize_3.png");
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imgButtons;
    }
}
