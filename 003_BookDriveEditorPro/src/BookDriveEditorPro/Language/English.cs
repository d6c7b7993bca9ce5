/*
 * Supplies the English texts for the Setting dialog as a single StrSetting object.
 */
using BookDriveEditorPro.Dialog;

namespace BookDriveEditorPro.Language
{
    /// <summary>
    /// English captions, the texts the dialogs' designers were laid out with. Configure.Language 0.
    /// </summary>
    public static class English
    {
        /// <summary>
        /// Builds a new StrSetting on every read, so a caller changing its fields leaves later
        /// reads untouched.
        /// </summary>
        public static Setting.StrSetting Setting
        {
            get
            {
                Setting.StrSetting s = new Setting.StrSetting();
                s.Setting = "Setting";
                s.Profile = "Profile:";
                s.ProfileCommand = new string[] { "Open", "Save", "Save As", "Delete" };
                s.Destination = "Destination:";
                s.ImageProcessing = "IMAGE PROCESSING:";
                s.Rotation = "Rotation";
                s.Deskew = "Deskew";
                s.AutoLevel = "Level";
                s.Crop = "Crop";
                s.CropProp = new string[] { "Crop Area :", "Padding", "Width", "Height" };
                // A single & in a WinForms caption marks an access key, so && shows one literal
                // ampersand.
                s.BC = "B && C";
                s.Sharpen = "Sharpen";
                s.ImageCleanUp = "Image Clean Up";
                s.BlackBoder = "Black Border";
                s.Despeckle = "Despeckle";
                s.Background = "Background";
                s.FileNaming = "FILE NAMING:";
                s.Sample = "Sample:";
                s.Prefix = "Prefix:";
                s.Suffix = "Suffix:";
                s.Start = "Start:";
                s.Step = "Step:";
                s.Digit = "Digit:";
                s.OutputParameter = "OUTPUT PARAMETER :";
                s.Format = "Format:";
                s.Compression = "Compression:";
                s.JpegQuality = "Jpeg Quality:";
                s.Resolution = "Resolution:";
                s.ColorDepth = "Color Depth:";
                s.Threshold = "Threshold";
                s.ThresholdParam = new string[] { "Fixed", "User Defined", "Automatic", "Highest Quality" };
                s.Resize = "Resize";
                // The & makes the letter after it an access key instead of being shown.
                s.OK = "&OK";
                s.Cancel = "&Cancel";
                s.Size = "Size :";
                return s;
            }
        }
    }
}
