/*
 * Holds the default text of the program's two setting files as "name = value;" lines under
 * bracketed section headers. defaultConfig is a plain field initializer. defaultSetting is
 * assembled in the constructor because some of its values come from the running system: two
 * System.Drawing.Imaging enum values and the current user's Documents folder. The same key names,
 * such as Rotation and Deskew, appear in several sections with different meanings, for example a
 * switch under [Filter] and a number under [Left]. A value can therefore only be found by
 * searching within its own section.
 */
using System;

namespace BookDriveEditorPro.Tools
{
    /// <summary>
    /// Templates of the two setting files, in the "name = value;" form Configure and
    /// FilterProperties read. Each key must come before any longer key that contains it in the
    /// same section (Deskew before DeskewMode, Brightness before SegBrightness), because keys are
    /// found by their first occurrence after the section header.
    /// </summary>
    public class SettingFile
    {
        /// <summary>ini\configure.con: the profile list and the last used profile (-1 default).</summary>
        public string defaultConfig =
            "[Main]\n" +
            "SettingName = ;\n" +
            "SettingFile = ;\n" +
            "LastUseIndex = -1;\n" +
            "Language = 0;\n";

        /// <summary>A profile (.ini) holding every key FilterProperties reads and writes.</summary>
        public string defaultSetting;

        /// <summary>
        /// Destination is read with Environment.GetFolderPath each time an instance is made, so
        /// each SettingFile holds the Documents path of the user running it.
        /// </summary>
        public SettingFile()
        {
            // PixelFormat and EncoderValue are written through (int) casts, so the file holds the
            // enums' numeric values rather than their names, while ImageFormat holds the name
            // Jpeg. Every [Filter] switch starts as False. [Left] and [Right] carry identical
            // defaults: rotation and deskew 0 with DeskewMode Auto, a 1000 by 1400 crop at the
            // origin, and padding off with all four pads 0. Every colour and mode in [Background]
            // starts at 0 for both sides.
            defaultSetting =
                "[Main]\n" +
                "ImageDPI = 300;\n" +
                "PixelFormat = " + (int)System.Drawing.Imaging.PixelFormat.Format24bppRgb + ";\n" +
                "ImageFormat = Jpeg;\n" +
                "EncoderValue = " + (int)System.Drawing.Imaging.EncoderValue.CompressionNone + ";\n" +
                "JpegQuality = 100;\n" +
                "ThresholdMode = 0;\n" +
                "ThresholdValue = 128;\n" +
                "[Naming]\n" +
                "Destination = " + Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + ";\n" +
                "Prefix = ;\n" +
                "Start = 1;\n" +
                "Digit = 3;\n" +
                "Suffix = ;\n" +
                "Step = 1;\n" +
                "[Filter]\n" +
                "Rotation = False;\n" +
                "Deskew = False;\n" +
                "Despeckle = False;\n" +
                "Crop = False;\n" +
                "AutoLevel = False;\n" +
                "BrightnessContrast = False;\n" +
                "Sharpen = False;\n" +
                "BlackBorderRemove = False;\n" +
                "Segmentation = False;\n" +
                "Background = False;\n" +
                "Resize = False;\n" +
                "[Parameters]\n" +
                "LevelMode = Auto;\n" +
                "LevelMin = 0;\n" +
                "LevelMax = 255;\n" +
                "CropDynamic = False;\n" +
                "CropCleanBorder = False;\n" +
                "Brightness = 0;\n" +
                "Contrast = 0;\n" +
                "SegBrightness = 50;\n" +
                "SegContrast = 50;\n" +
                "DespeckleSize = 1;\n" +
                "BlackBorderSize = 5;\n" +
                "ResizePaper = 2;\n" +
                "ResizeWidth = 2481;\n" +
                "ResizeHeight = 3508;\n" +
                "Unit = 0;\n" +
                "[Left]\n" +
                "Rotation = 0;\n" +
                "Deskew = 0;\n" +
                "DeskewMode = Auto;\n" +
                "CropX = 0;\n" +
                "CropY = 0;\n" +
                "CropW = 1000;\n" +
                "CropH = 1400;\n" +
                "PadEnabled = False;\n" +
                "PadL = 0;\n" +
                "PadR = 0;\n" +
                "PadT = 0;\n" +
                "PadB = 0;\n" +
                "[Right]\n" +
                "Rotation = 0;\n" +
                "Deskew = 0;\n" +
                "DeskewMode = Auto;\n" +
                "CropX = 0;\n" +
                "CropY = 0;\n" +
                "CropW = 1000;\n" +
                "CropH = 1400;\n" +
                "PadEnabled = False;\n" +
                "PadL = 0;\n" +
                "PadR = 0;\n" +
                "PadT = 0;\n" +
                "PadB = 0;\n" +
                "[Background]\n" +
                "BackLeftMode = 0;\n" +
                "BackLeftOption = 0;\n" +
                "BackLeftFilSize = 0;\n" +
                "BackLeftR = 0;\n" +
                "BackLeftG = 0;\n" +
                "BackLeftB = 0;\n" +
                "BackRightMode = 0;\n" +
                "BackRightOption = 0;\n" +
                "BackRightFilSize = 0;\n" +
                "BackRightR = 0;\n" +
                "BackRightG = 0;\n" +
                "BackRightB = 0;\n";
        }
    }
}
