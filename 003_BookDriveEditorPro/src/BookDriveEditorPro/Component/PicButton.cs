/*
 * Picture box used as an image button for one filter: its background comes from the imgButtons
 * list, where each filter owns three consecutive images for normal, hover and selected states.
 * Setting FilterImage or Selected redraws at once; hovering shows the hover image and leaving
 * restores the state image.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BookDriveEditorPro.Component
{
    public partial class PicButton : PictureBox
    {
        /// <summary>
        /// Order must match the image list: value v uses images 3v to 3v+2, so Resize (10) uses
        /// 30-32.
        /// </summary>
        public enum FilterPicture
        {
            Rotate = 0, Deskew, Level,Crop, 
            BrightnessContrast,Sharpen,Segmentation, 
            Despeckle,BlackBorder,Background,Resize,
        }

        public FilterPicture filter;

        int event_bt; //0 mouseLeave, 1 mouseHover, 2 mouseDown
        bool selected=false;

        public PicButton()
        {
            InitializeComponent();
        }
        public PicButton(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        public FilterPicture FilterImage
        {
            get { return filter; }
            set
            {
                filter = value;
                setImage();
            }
        }

        public bool Selected
        {
            get { return selected; }
            set
            {
                selected = value;
                if (selected)
                    event_bt = 2;
                else
                    event_bt = 0;
                setImage();
            }
        }

        void setImage()
        {
            this.BackgroundImage = imgButtons.Images[(int)filter * 3 + 0 + event_bt];
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
        }
        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            // When selected, event_bt is already 2, so f = 0 keeps the selected image; otherwise
            // hover shows 3v+1, e.g. Crop (3) gives image 10.
            int f = 1;
            if (selected) f = 0;
            this.BackgroundImage = imgButtons.Images[(int)filter * 3 + 0 + event_bt+f];
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            setImage();
        }


    }
}
