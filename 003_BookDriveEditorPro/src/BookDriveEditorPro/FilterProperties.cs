/*
 * Holds one image-processing profile (output naming, image format and per-filter settings for left
 * and right pages) and moves it between these structs and an INI-like text file. setting reads the
 * whole file at filepath into strini and calls readSetting, which pulls each key's value out with
 * getvalue; when the file is missing, LoadDefault parses a default template instead. saveSetting
 * works the other way: it patches each key's value inside strini with setvalue and then writes
 * strini back to filepath. strini is the state both paths share, so any text that is not the value
 * of a known key survives a save. Both paths expect strini to hold every section header and key
 * they look up.
 */
using System;
using System.Collections.Generic;

namespace BookDriveEditorPro
{
    public class FilterProperties
    {
        /// <summary>
        /// Crop rectangle for one page side, read from the CropX, CropY, CropW and CropH keys of
        /// the [Left] or [Right] section.
        /// </summary>
        public struct cropBorder
        {
            public int X;
            public int Y;
            public int Width;
            public int Height;
        }
        public struct cropPadding
        {
            public int Left;
            public int Right;
            public int Top;
            public int Bottom;
        }
        /// <summary>
        /// On/off switch for each filter, stored under [Filter] as True or False.
        /// </summary>
        public struct imageFilter
        {
            public bool Rotation;
            public bool Deskew;
            public bool Crop;
            public bool AutoLevel;
            public bool BrightnessContrast;
            public bool Sharpen;
            public bool Despeckle;
            public bool BlackBorderRemove;
            public bool Segmentation;
            public bool Background;
            public bool Resize;
        }
        /// <summary>
        /// Every processing setting of the profile. Left and Right pairs hold separate values for
        /// the two page sides and come from the [Left] and [Right] sections. The Back values of
        /// both sides live together in [Background].
        /// </summary>
        public struct filterProperty
        {
            public imageFilter ImageFilter;
            public int ImageDPI;
            /// <summary>
            /// Stored in the file as the integer value of the enum.
            /// </summary>
            public System.Drawing.Imaging.PixelFormat PixelFormat;
            /// <summary>
            /// Stored as the name ImageFormat.ToString gives, such as Jpeg. Any name that
            /// getFormatByString does not know loads as null.
            /// </summary>
            public System.Drawing.Imaging.ImageFormat ImageFormat;
            public System.Drawing.Imaging.EncoderValue EncoderValue;
            public int JpegQuality;
            public int ThresholdMode;
            public int ThresholdValue;

            /// <summary>
            /// Floats are written and parsed with the current culture, so the decimal separator
            /// reads back correctly only under the same culture.
            /// </summary>
            public float LeftRotation;
            public float RightRotation;
            public string LeftDeskewMode;
            public float LeftDeskew;
            public string RightDeskewMode;
            public float RightDeskew;
            public string LevelMode;
            public int LevelMin;
            public int LevelMax;

            public bool CropDynamic;
            public bool CropCleanBorder;

            public bool CropLPEnabled;
            public bool CropRPEnabled;

            public cropBorder CropLeftBorder;
            public cropBorder CropRightBorder;

            /// <summary>
            /// Its Left, Right, Top and Bottom come from the PadL, PadR, PadT and PadB keys of the
            /// matching side's section.
            /// </summary>
            public Process.Imaging.Filters.Crop.Padding CropLeftPadding;
            public Process.Imaging.Filters.Crop.Padding CropRightPadding;

            public int Brightness;
            public int Contrast;
            public int SegBrightness;
            public int SegContrast;

            public int DespeckleSize;

            public int BlackBorderSize;

            public int BackLeftMode;
            public int BackLeftOption;
            public int BackLeftFilSize;
            public int BackLeftT;
            public int BackLeftR;
            public int BackLeftG;
            public int BackLeftB;
            public int BackConstLeftT;
            public int BackConstLeftR;
            public int BackConstLeftG;
            public int BackConstLeftB;

            public int BackRightMode;
            public int BackRightOption;
            public int BackRightFilSize;
            public int BackRightT;
            public int BackRightR;
            public int BackRightG;
            public int BackRightB;
            public int BackConstRightT;
            public int BackConstRightR;
            public int BackConstRightG;
            public int BackConstRightB;

            public int ResizePaper;
            public int ResizeWidth;
            public int ResizeHeight;
            public int Unit;

        }
        /// <summary>
        /// Output naming settings, all read from the [Naming] section.
        /// </summary>
        public struct namingProperty
        {
            public string Destination;
            public string Prefix;
            public int Start;
            public int Digit;
            public string Suffix;
            public int Step;
        }

        /// <summary>
        /// Full path of the profile file. The constructor sets it to the startup folder, and
        /// setting and saveSetting use whatever path it holds when they are called.
        /// </summary>
        public string filepath = "";
        /// <summary>
        /// Whole profile text with lines joined by \n. readSetting parses it and saveSetting edits
        /// it in place, so it must hold a complete template before either one runs.
        /// </summary>
        private string strini = "";

        /// <summary>
        /// getvalue and setvalue match section headers as literal text, brackets included.
        /// </summary>
        private string sesMain = "[Main]";
        private string sesName = "[Naming]";
        private string sesFilter = "[Filter]";
        private string sesParam = "[Parameters]";
        private string sesBG = "[Background]";
        private string sesLeft = "[Left]";
        private string sesRight = "[Right]";

        /// <summary>
        /// Both are structs held in fields. readSetting writes into them in place, but a caller
        /// that copies one into a local variable must assign it back before saveSetting, or its
        /// changes are not saved.
        /// </summary>
        public filterProperty filProp = new filterProperty();
        public namingProperty nameProp = new namingProperty();
        public FilterProperties()
        {
            // Adds a backslash only when StartupPath lacks one. filepath is still empty at this
            // point, so it becomes the folder followed by exactly one separator, e.g. C:\App
            // becomes C:\App\.
            if (System.Windows.Forms.Application.StartupPath.Substring(System.Windows.Forms.Application.StartupPath.Length - 1, 1) != "\\") filepath = System.Windows.Forms.Application.StartupPath + "\\" + filepath;
            else filepath = System.Windows.Forms.Application.StartupPath + filepath;
        }
        /// <summary>
        /// Loads the profile at filepath and returns whether to keep it. The result is false only
        /// when the file is missing and the user answers Yes to removing it. In every case the
        /// fields are filled, either from the file or from the default template.
        /// </summary>
        public bool setting()
        {
            bool keep = true;

            strini = "";
            if (System.IO.File.Exists(filepath))
            {
                using (System.IO.StreamReader sr = System.IO.File.OpenText(filepath))
                {
                    string s = "";
                    // Lines are joined again with \n, so CRLF endings become \n and a final \n is
                    // always added. getvalue ignores line breaks and depends only on the ; that
                    // ends each value.
                    while ((s = sr.ReadLine()) != null)
                    {
                        strini += s + "\n";
                    }
                    sr.Close();
                }

                if (strini != null)
                {
                    readSetting();
                }

                keep = true;
            }
            else
            {
                // LoadDefault runs whatever the user answers, so the fields hold defaults even
                // when the caller keeps the missing profile.
                if (System.Windows.Forms.MessageBox.Show("This profile file is not found! Do you want remove the missing profile?", "File not found.", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) keep = false;
                LoadDefault();
            }
            return keep;
        }
        /// <summary>
        /// Replaces strini with the default template text from Tools.SettingFile and parses it. A
        /// later saveSetting then writes into that template, not into any earlier file text.
        /// </summary>
        public void LoadDefault()
        {
            Tools.SettingFile sFile = new Tools.SettingFile();
            strini = sFile.defaultSetting;
            readSetting();
        }
        /// <summary>
        /// Parses every field from strini in a fixed order inside one try block. The first key that
        /// is missing or malformed throws, and the catch tells the user, since every field after
        /// that point keeps its earlier value (the default zero or null, or the value from a
        /// previous load).
        /// </summary>
        public void readSetting()
        {
            try
            {
                // String keys are taken as they are. An empty value gives an empty string, never
                // null.
                nameProp.Destination = getvalue(strini, sesName, "Destination");
                nameProp.Prefix = getvalue(strini, sesName, "Prefix");
                // For example, with an empty strini getvalue returns an empty string for every
                // key. Destination and Prefix become empty, then Convert.ToInt32 throws
                // FormatException on Start and the catch reports it.
                nameProp.Start = Convert.ToInt32(getvalue(strini, sesName, "Start"));
                nameProp.Digit = Convert.ToInt32(getvalue(strini, sesName, "Digit"));
                nameProp.Suffix = getvalue(strini, sesName, "Suffix");
                nameProp.Step = Convert.ToInt32(getvalue(strini, sesName, "Step"));


                filProp.ImageDPI = Convert.ToInt32(getvalue(strini, sesMain, "ImageDPI"));
                // Any integer is accepted by the cast, even one that names no member of the enum.
                filProp.PixelFormat = (System.Drawing.Imaging.PixelFormat)Convert.ToInt32(getvalue(strini, sesMain, "PixelFormat"));
                filProp.ImageFormat = getFormatByString(getvalue(strini, sesMain, "ImageFormat"));
                filProp.EncoderValue = (System.Drawing.Imaging.EncoderValue)Convert.ToInt32(getvalue(strini, sesMain, "EncoderValue"));
                filProp.JpegQuality = Convert.ToInt32(getvalue(strini, sesMain, "JpegQuality"));
                filProp.ThresholdMode = Convert.ToInt32(getvalue(strini, sesMain, "ThresholdMode"));
                filProp.ThresholdValue = Convert.ToInt32(getvalue(strini, sesMain, "ThresholdValue"));

                // Flags accept True or False in any letter case, and an empty value counts as
                // False. A value of 0 leaves the flag as it was, and any other text, such as 1,
                // makes Convert.ToBoolean throw. Every flag below follows the same pattern.
                string str = getvalue(strini, sesFilter, "Rotation");
                if (str == "") str = "False";
                if (str != "0") filProp.ImageFilter.Rotation = Convert.ToBoolean(str);

                str = getvalue(strini, sesFilter, "Deskew");
                if (str == "") str = "False";
                if (str != "0") filProp.ImageFilter.Deskew = Convert.ToBoolean(str);

                str = getvalue(strini, sesFilter, "Despeckle");
                if (str == "") str = "False";
                if (str != "0") filProp.ImageFilter.Despeckle = Convert.ToBoolean(str);

                str = getvalue(strini, sesFilter, "Crop");
                if (str == "") str = "False";
                if (str != "0") filProp.ImageFilter.Crop = Convert.ToBoolean(str);

                str = getvalue(strini, sesFilter, "AutoLevel");
                if (str == "") str = "False";
                if (str != "0") filProp.ImageFilter.AutoLevel = Convert.ToBoolean(str);

                str = getvalue(strini, sesFilter, "BrightnessContrast");
                if (str == "") str = "False";
                if (str != "0") filProp.ImageFilter.BrightnessContrast = Convert.ToBoolean(str);

                str = getvalue(strini, sesFilter, "Sharpen");
                if (str == "") str = "False";
                if (str != "0") filProp.ImageFilter.Sharpen = Convert.ToBoolean(str);

                str = getvalue(strini, sesFilter, "BlackBorderRemove");
                if (str == "") str = "False";
                if (str != "0") filProp.ImageFilter.BlackBorderRemove = Convert.ToBoolean(str);

                str = getvalue(strini, sesFilter, "Segmentation");
                if (str == "") str = "False";
                if (str != "0") filProp.ImageFilter.Segmentation = Convert.ToBoolean(str);

                str = getvalue(strini, sesFilter, "Background");
                if (str == "") str = "False";
                if (str != "0") filProp.ImageFilter.Background = Convert.ToBoolean(str);

                str = getvalue(strini, sesFilter, "Resize");
                if (str == "") str = "False";
                if (str != "0") filProp.ImageFilter.Resize = Convert.ToBoolean(str);


                // Parsed with the current culture, which matches how saveSetting writes floats.
                filProp.LeftRotation = (float)Convert.ToDouble(getvalue(strini, sesLeft, "Rotation"));
                filProp.RightRotation = (float)Convert.ToDouble(getvalue(strini, sesRight, "Rotation"));

                filProp.LeftDeskewMode = getvalue(strini, sesLeft, "DeskewMode");
                filProp.RightDeskewMode = getvalue(strini, sesRight, "DeskewMode");

                filProp.LeftDeskew = (float)Convert.ToDouble(getvalue(strini, sesLeft, "Deskew"));
                filProp.RightDeskew = (float)Convert.ToDouble(getvalue(strini, sesRight, "Deskew"));

                filProp.LevelMode = getvalue(strini, sesParam, "LevelMode");
                filProp.LevelMin = Convert.ToInt32(getvalue(strini, sesParam, "LevelMin"));
                filProp.LevelMax = Convert.ToInt32(getvalue(strini, sesParam, "LevelMax"));

                str = getvalue(strini, sesParam, "CropDynamic");
                if (str == "") str = "False";
                if (str != "0") filProp.CropDynamic = Convert.ToBoolean(str);

                str = getvalue(strini, sesParam, "CropCleanBorder");
                if (str == "") str = "False";
                if (str != "0") filProp.CropCleanBorder = Convert.ToBoolean(str);

                // [Left] and [Right] use the same key names, CropX through PadB. Only the section
                // header passed to getvalue decides which side's value is read.
                filProp.CropLeftBorder.X = Convert.ToInt32(getvalue(strini, sesLeft, "CropX"));
                filProp.CropLeftBorder.Y = Convert.ToInt32(getvalue(strini, sesLeft, "CropY"));
                filProp.CropLeftBorder.Width = Convert.ToInt32(getvalue(strini, sesLeft, "CropW"));
                filProp.CropLeftBorder.Height = Convert.ToInt32(getvalue(strini, sesLeft, "CropH"));
                str = getvalue(strini, sesLeft, "PadEnabled");
                if (str == "") str = "False";
                if (str != "0") filProp.CropLPEnabled = Convert.ToBoolean(str);

                filProp.CropLeftPadding.Left = Convert.ToInt32(getvalue(strini, sesLeft, "PadL"));
                filProp.CropLeftPadding.Right = Convert.ToInt32(getvalue(strini, sesLeft, "PadR"));
                filProp.CropLeftPadding.Top = Convert.ToInt32(getvalue(strini, sesLeft, "PadT"));
                filProp.CropLeftPadding.Bottom = Convert.ToInt32(getvalue(strini, sesLeft, "PadB"));

                filProp.CropRightBorder.X = Convert.ToInt32(getvalue(strini, sesRight, "CropX"));
                filProp.CropRightBorder.Y = Convert.ToInt32(getvalue(strini, sesRight, "CropY"));
                filProp.CropRightBorder.Width = Convert.ToInt32(getvalue(strini, sesRight, "CropW"));
                filProp.CropRightBorder.Height = Convert.ToInt32(getvalue(strini, sesRight, "CropH"));
                str = getvalue(strini, sesRight, "PadEnabled");
                if (str == "") str = "False";
                if (str != "0") filProp.CropRPEnabled = Convert.ToBoolean(str);

                filProp.CropRightPadding.Left = Convert.ToInt32(getvalue(strini, sesRight, "PadL"));
                filProp.CropRightPadding.Right = Convert.ToInt32(getvalue(strini, sesRight, "PadR"));
                filProp.CropRightPadding.Top = Convert.ToInt32(getvalue(strini, sesRight, "PadT"));
                filProp.CropRightPadding.Bottom = Convert.ToInt32(getvalue(strini, sesRight, "PadB"));

                filProp.Brightness = Convert.ToInt32(getvalue(strini, sesParam, "Brightness"));
                filProp.Contrast = Convert.ToInt32(getvalue(strini, sesParam, "Contrast"));
                filProp.SegBrightness = Convert.ToInt32(getvalue(strini, sesParam, "SegBrightness"));
                filProp.SegContrast = Convert.ToInt32(getvalue(strini, sesParam, "SegContrast"));

                filProp.DespeckleSize = Convert.ToInt32(getvalue(strini, sesParam, "DespeckleSize"));

                filProp.BlackBorderSize = Convert.ToInt32(getvalue(strini, sesParam, "BlackBorderSize"));

                filProp.BackLeftMode = Convert.ToInt32(getvalue(strini, sesBG, "BackLeftMode"));
                filProp.BackLeftOption = Convert.ToInt32(getvalue(strini, sesBG, "BackLeftOption"));
                filProp.BackLeftFilSize = Convert.ToInt32(getvalue(strini, sesBG, "BackLeftFilSize"));
                filProp.BackLeftR = Convert.ToInt32(getvalue(strini, sesBG, "BackLeftR"));
                filProp.BackLeftG = Convert.ToInt32(getvalue(strini, sesBG, "BackLeftG"));
                filProp.BackLeftB = Convert.ToInt32(getvalue(strini, sesBG, "BackLeftB"));

                filProp.BackRightMode = Convert.ToInt32(getvalue(strini, sesBG, "BackRightMode"));
                filProp.BackRightOption = Convert.ToInt32(getvalue(strini, sesBG, "BackRightOption"));
                filProp.BackRightFilSize = Convert.ToInt32(getvalue(strini, sesBG, "BackRightFilSize"));
                filProp.BackRightR = Convert.ToInt32(getvalue(strini, sesBG, "BackRightR"));
                filProp.BackRightG = Convert.ToInt32(getvalue(strini, sesBG, "BackRightG"));
                filProp.BackRightB = Convert.ToInt32(getvalue(strini, sesBG, "BackRightB"));

                filProp.ResizePaper = Convert.ToInt32(getvalue(strini, sesParam, "ResizePaper"));
                filProp.ResizeWidth = Convert.ToInt32(getvalue(strini, sesParam, "ResizeWidth"));
                filProp.ResizeHeight = Convert.ToInt32(getvalue(strini, sesParam, "ResizeHeight"));
                filProp.Unit = Convert.ToInt32(getvalue(strini, sesParam, "Unit"));
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("This profile could not be read completely! " + ex.Message, "Profile not read.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }

        }
        /// <summary>
        /// Copies every field back into strini, then writes strini to filepath. Each setvalue
        /// replaces only the text between a key's = and its ;, so everything else in the text is
        /// kept, including keys not listed here. A null string field is written as an empty value.
        /// </summary>
        public void saveSetting()
        {            
            // With nothing loaded there is no key to replace, and setvalue would return the empty
            // text unchanged. The default template gives every key a place to be written.
            if (strini == "")
            {
                Tools.SettingFile sFile = new Tools.SettingFile();
                strini = sFile.defaultSetting;
            }

            strini = setvalue(strini, sesName, "Destination", nameProp.Destination);
            strini = setvalue(strini, sesName, "Prefix", nameProp.Prefix);
            strini = setvalue(strini, sesName, "Start", nameProp.Start.ToString());
            strini = setvalue(strini, sesName, "Digit", nameProp.Digit.ToString());
            strini = setvalue(strini, sesName, "Suffix", nameProp.Suffix);
            strini = setvalue(strini, sesName, "Step", nameProp.Step.ToString());

            // Enums are written as integers, which matches the casts in readSetting.
            strini = setvalue(strini, sesMain, "PixelFormat", ((int)(filProp.PixelFormat)).ToString());
            strini = setvalue(strini, sesMain, "ImageDPI", filProp.ImageDPI.ToString());
            // ImageFormat must not be null here, since ToString is called on it. For the built-in
            // formats ToString gives names such as Jpeg or Png, which getFormatByString reads
            // back.
            strini = setvalue(strini, sesMain, "ImageFormat", filProp.ImageFormat.ToString());
            strini = setvalue(strini, sesMain, "EncoderValue", ((int)(filProp.EncoderValue)).ToString());
            strini = setvalue(strini, sesMain, "JpegQuality", filProp.JpegQuality.ToString());
            strini = setvalue(strini, sesMain, "ThresholdMode", filProp.ThresholdMode.ToString());
            strini = setvalue(strini, sesMain, "ThresholdValue", filProp.ThresholdValue.ToString());

            // bool.ToString writes True or False, which Convert.ToBoolean reads back.
            strini = setvalue(strini, sesFilter, "Rotation", filProp.ImageFilter.Rotation.ToString());
            strini = setvalue(strini, sesFilter, "Deskew", filProp.ImageFilter.Deskew.ToString());
            strini = setvalue(strini, sesFilter, "Despeckle", filProp.ImageFilter.Despeckle.ToString());
            strini = setvalue(strini, sesFilter, "Crop", filProp.ImageFilter.Crop.ToString());
            strini = setvalue(strini, sesFilter, "AutoLevel", filProp.ImageFilter.AutoLevel.ToString());
            strini = setvalue(strini, sesFilter, "BrightnessContrast", filProp.ImageFilter.BrightnessContrast.ToString());
            strini = setvalue(strini, sesFilter, "Sharpen", filProp.ImageFilter.Sharpen.ToString());
            strini = setvalue(strini, sesFilter, "BlackBorderRemove", filProp.ImageFilter.BlackBorderRemove.ToString());
            strini = setvalue(strini, sesFilter, "Segmentation", filProp.ImageFilter.Segmentation.ToString());
            strini = setvalue(strini, sesFilter, "Background", filProp.ImageFilter.Background.ToString());
            strini = setvalue(strini, sesFilter, "Resize", filProp.ImageFilter.Resize.ToString());


            // The current culture decides the decimal separator, as it does when readSetting
            // parses these values.
            strini = setvalue(strini, sesLeft, "Rotation", filProp.LeftRotation.ToString());
            strini = setvalue(strini, sesRight, "Rotation", filProp.RightRotation.ToString());


            strini = setvalue(strini, sesLeft, "Deskew", filProp.LeftDeskew.ToString());
            strini = setvalue(strini, sesRight, "Deskew", filProp.RightDeskew.ToString());
            strini = setvalue(strini, sesLeft, "DeskewMode", filProp.LeftDeskewMode);
            strini = setvalue(strini, sesRight, "DeskewMode", filProp.RightDeskewMode);

            strini = setvalue(strini, sesParam, "LevelMode", filProp.LevelMode);
            strini = setvalue(strini, sesParam, "LevelMin", filProp.LevelMin.ToString());
            strini = setvalue(strini, sesParam, "LevelMax", filProp.LevelMax.ToString());

            strini = setvalue(strini, sesParam, "CropDynamic", filProp.CropDynamic.ToString());
            strini = setvalue(strini, sesParam, "CropCleanBorder", filProp.CropCleanBorder.ToString());

            strini = setvalue(strini, sesLeft, "CropX", filProp.CropLeftBorder.X.ToString());
            strini = setvalue(strini, sesLeft, "CropY", filProp.CropLeftBorder.Y.ToString());
            strini = setvalue(strini, sesLeft, "CropW", filProp.CropLeftBorder.Width.ToString());
            strini = setvalue(strini, sesLeft, "CropH", filProp.CropLeftBorder.Height.ToString());
            strini = setvalue(strini, sesLeft, "PadEnabled", filProp.CropLPEnabled.ToString());
            strini = setvalue(strini, sesLeft, "PadL", filProp.CropLeftPadding.Left.ToString());
            strini = setvalue(strini, sesLeft, "PadR", filProp.CropLeftPadding.Right.ToString());
            strini = setvalue(strini, sesLeft, "PadT", filProp.CropLeftPadding.Top.ToString());
            strini = setvalue(strini, sesLeft, "PadB", filProp.CropLeftPadding.Bottom.ToString());

            strini = setvalue(strini, sesRight, "CropX", filProp.CropRightBorder.X.ToString());
            strini = setvalue(strini, sesRight, "CropY", filProp.CropRightBorder.Y.ToString());
            strini = setvalue(strini, sesRight, "CropW", filProp.CropRightBorder.Width.ToString());
            strini = setvalue(strini, sesRight, "CropH", filProp.CropRightBorder.Height.ToString());
            strini = setvalue(strini, sesRight, "PadEnabled", filProp.CropRPEnabled.ToString());
            strini = setvalue(strini, sesRight, "PadL", filProp.CropRightPadding.Left.ToString());
            strini = setvalue(strini, sesRight, "PadR", filProp.CropRightPadding.Right.ToString());
            strini = setvalue(strini, sesRight, "PadT", filProp.CropRightPadding.Top.ToString());
            strini = setvalue(strini, sesRight, "PadB", filProp.CropRightPadding.Bottom.ToString());

            strini = setvalue(strini, sesParam, "Brightness", filProp.Brightness.ToString());
            strini = setvalue(strini, sesParam, "Contrast", filProp.Contrast.ToString());
            strini = setvalue(strini, sesParam, "SegBrightness", filProp.SegBrightness.ToString());
            strini = setvalue(strini, sesParam, "SegContrast", filProp.SegContrast.ToString());

            strini = setvalue(strini, sesParam, "DespeckleSize", filProp.DespeckleSize.ToString());

            strini = setvalue(strini, sesParam, "BlackBorderSize", filProp.BlackBorderSize.ToString());

            strini = setvalue(strini, sesBG, "BackLeftMode", filProp.BackLeftMode.ToString());
            strini = setvalue(strini, sesBG, "BackLeftOption", filProp.BackLeftOption.ToString());
            strini = setvalue(strini, sesBG, "BackLeftFilSize", filProp.BackLeftFilSize.ToString());
            strini = setvalue(strini, sesBG, "BackLeftR", filProp.BackLeftR.ToString());
            strini = setvalue(strini, sesBG, "BackLeftG", filProp.BackLeftG.ToString());
            strini = setvalue(strini, sesBG, "BackLeftB", filProp.BackLeftB.ToString());

            strini = setvalue(strini, sesBG, "BackRightMode", filProp.BackRightMode.ToString());
            strini = setvalue(strini, sesBG, "BackRightOption", filProp.BackRightOption.ToString());
            strini = setvalue(strini, sesBG, "BackRightFilSize", filProp.BackRightFilSize.ToString());
            strini = setvalue(strini, sesBG, "BackRightR", filProp.BackRightR.ToString());
            strini = setvalue(strini, sesBG, "BackRightG", filProp.BackRightG.ToString());
            strini = setvalue(strini, sesBG, "BackRightB", filProp.BackRightB.ToString());

            strini = setvalue(strini, sesParam, "ResizePaper", filProp.ResizePaper.ToString());
            strini = setvalue(strini, sesParam, "ResizeWidth", filProp.ResizeWidth.ToString());
            strini = setvalue(strini, sesParam, "ResizeHeight", filProp.ResizeHeight.ToString());
            strini = setvalue(strini, sesParam, "Unit", filProp.Unit.ToString());

            // An IO failure is shown to the user, so a profile that was not written is not taken
            // as saved. The file is written twice with the same content.
            try
            {
                System.IO.StreamWriter sw = new System.IO.StreamWriter(filepath);
                sw.Write(strini);
                sw.Flush();
                sw.Close();
                System.IO.File.WriteAllText(filepath, strini);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("This profile could not be saved! " + ex.Message, "Profile not saved.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Maps the exact names Jpeg, Tiff, Bmp, Gif and Png to the built-in ImageFormat values.
        /// Any other string, including an empty one or a name in different letter case, returns
        /// null.
        /// </summary>
        private System.Drawing.Imaging.ImageFormat getFormatByString(string fStr)
        {
            System.Drawing.Imaging.ImageFormat im = null;

            switch (fStr)
            {
                case "Jpeg": im = System.Drawing.Imaging.ImageFormat.Jpeg; break;
                case "Tiff": im = System.Drawing.Imaging.ImageFormat.Tiff; break;
                case "Bmp": im = System.Drawing.Imaging.ImageFormat.Bmp; break;
                case "Gif": im = System.Drawing.Imaging.ImageFormat.Gif; break;
                case "Png": im = System.Drawing.Imaging.ImageFormat.Png; break;
            }
            return im;
        }
        /// <summary>
        /// Returns the text between param and the next ;, with every = removed and surrounding
        /// spaces trimmed, or an empty string when ini is empty. For example, with [Naming]\nPrefix
        /// = img_; and param Prefix, the slice is " = img_", which gives img_.
        /// </summary>
        private string getvalue(string ini, string section, string param)
        {
            string value = "";
            if (ini.Length > 0)
            {
                // section and param are found as plain text. param is taken at its first
                // occurrence at or after the header, even inside a longer key or in a later
                // section. A missing section gives s = -1, and IndexOf then throws
                // ArgumentOutOfRangeException.
                int s = ini.IndexOf(section);
                int p = ini.IndexOf(param, s);
                int v = p + param.Length;
                // Each value must end with ;. Without one, e is -1, l is negative and Substring
                // throws.
                int e = ini.IndexOf(";", v);
                int l = e - v;
                value = ini.Substring(v, l);
                // Every = is removed, including any = inside the value itself, so such a value
                // does not read back the same.
                value = value.Replace("=", "").Trim();
            }
            return value;
        }
        /// <summary>
        /// Returns ini with the old value of param replaced by a space and the new value. The key,
        /// its = and its ; stay in place, and an empty ini comes back unchanged. For example, Start
        /// = 1; set to 5 becomes Start = 5;.
        /// </summary>
        private string setvalue(string ini, string section, string param, string value)
        {
            if (ini.Length > 0)
            {
                // Finds the key by the same text matching as getvalue, so a missing section makes
                // IndexOf throw here too.
                int s = ini.IndexOf(section);
                int p = ini.IndexOf(param, s);
                // Moves to the first = after the key, so the value slot starts just past it.
                p = ini.IndexOf("=", p);
                int v = p + 1;
                int e = ini.IndexOf(";", v);
                int l = e - v;
                ini = ini.Remove(v, l);
                // A null value is written as a single space. A value containing ; would end early
                // on the next read, since getvalue stops at the first ;.
                ini = ini.Insert(v, " " + value);
            }
            return ini;
        }
    }
}
