using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BookDriveEditorPro.Dialog;
using BookDriveEditorPro.ListFile;
using BookDriveEditorPro.Properties;
using BitMiracle.LibTiff.Classic;

namespace BookDriveEditorPro
{
    /// <summary>
    /// Main window: lists the opened pages as thumbnails, opens the Setting dialog with the current
    /// profile and runs that profile over every listed page.
    /// </summary>
    public class MainForm : Form
    {
        public Configure config = new Configure();
        public FilterProperties dProp = new FilterProperties();
        public ListViewThumb listThumb = new ListViewThumb();
        private ToolStripProgressBar progress = new ToolStripProgressBar();
        private ToolStripStatusLabel status = new ToolStripStatusLabel();

        public MainForm()
        {
            Text = "BookDriveEditorPro";
            Size = new Size(900, 650);
            ToolStrip tools = new ToolStrip();
            tools.Items.Add("Open pages", Resources.Open, delegate { OpenPages(); });
            tools.Items.Add("Setting", Resources.Settng, delegate { OpenSetting(); });
            tools.Items.Add("Process", Resources.FormRunHS, delegate { ProcessPages(); });
            StatusStrip bar = new StatusStrip();
            bar.Items.Add(status);
            bar.Items.Add(progress);
            listThumb.Dock = DockStyle.Fill;
            listThumb.View = View.LargeIcon;
            listThumb.listResize += delegate { };
            listThumb.listProgress += delegate(object sender, ProgressChangedEventArgs e) { progress.Value = e.ProgressPercentage; };
            listThumb.listLoadComplete += delegate { status.Text = listThumb.Items.Count + " pages"; };
            Controls.Add(listThumb);
            Controls.Add(tools);
            Controls.Add(bar);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            config.LoadConfig();
            // LastUseIndex -1 stands for the default profile, as in the Setting dialog.
            if (config.capConfig.LastUseIndex < 0)
            {
                dProp.LoadDefault();
            }
            else
            {
                dProp.filepath = config.capConfig.SettingFile[config.capConfig.LastUseIndex].Trim();
                dProp.setting();
            }
        }

        private void OpenPages()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Multiselect = true;
            dlg.Filter = "Images|*.jpg;*.jpeg;*.tif;*.tiff;*.png;*.bmp|All files|*.*";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                listThumb.AddFile(dlg.FileNames);
            }
        }

        /// <summary>
        /// The full path of each listed page, kept in the item's second column.
        /// </summary>
        public string[] Pages()
        {
            string[] pages = new string[listThumb.Items.Count];
            for (int i = 0; i < pages.Length; i++)
            {
                pages[i] = listThumb.Items[i].SubItems[1].Text;
            }
            return pages;
        }

        private void OpenSetting()
        {
            string[] pages = Pages();
            Setting dlg = new Setting();
            dlg.config = config;
            dlg.dProp = dProp;
            dlg.imgLeft = pages.Length > 0 ? pages[0] : "";
            dlg.imgRight = pages.Length > 1 ? pages[1] : "";
            // The dialog edits the profile in place: Cancel puts back what it held before.
            FilterProperties.filterProperty filProp = dProp.filProp;
            FilterProperties.namingProperty nameProp = dProp.nameProp;
            string filepath = dProp.filepath;
            if (dlg.ShowDialog(this) != DialogResult.OK)
            {
                dProp.filProp = filProp;
                dProp.nameProp = nameProp;
                dProp.filepath = filepath;
            }
            dProp = dlg.dProp;
        }

        /// <summary>
        /// Runs the profile over every listed page, odd positions as left pages (parameter 0) and
        /// even ones as right pages (parameter 1), and saves each result under the profile's naming.
        /// </summary>
        public void ProcessPages()
        {
            string[] pages = Pages();
            FilterProcess fp = new FilterProcess(dProp);
            int number = dProp.nameProp.Start;
            for (int i = 0; i < pages.Length; i++)
            {
                fp.parameter = i % 2;
                using (Bitmap src = new Bitmap(pages[i]))
                {
                    Bitmap result = fp.RunProcess(src);
                    result.SetResolution(dProp.filProp.ImageDPI, dProp.filProp.ImageDPI);
                    SavePage(result, Path.Combine(dProp.nameProp.Destination, FileName(number)));
                    result.Dispose();
                }
                number += dProp.nameProp.Step;
                status.Text = "Processed " + (i + 1) + " of " + pages.Length;
                progress.Value = (i + 1) * 100 / pages.Length;
            }
        }

        /// <summary>
        /// Prefix, the number zero-padded to Digit places (a longer number stays whole), Suffix and
        /// the extension of the output format.
        /// </summary>
        public string FileName(int number)
        {
            string ext = dProp.filProp.ImageFormat.Equals(ImageFormat.Tiff) ? ".tif" : ".jpg";
            return dProp.nameProp.Prefix + number.ToString().PadLeft(dProp.nameProp.Digit, '0') + dProp.nameProp.Suffix + ext;
        }

        private void SavePage(Bitmap bmp, string path)
        {
            if (dProp.filProp.ImageFormat.Equals(ImageFormat.Tiff))
            {
                SaveTiff(bmp, path);
                return;
            }
            EncoderParameters ep = new EncoderParameters(1);
            ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)dProp.filProp.JpegQuality);
            foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
            {
                if (codec.FormatID == dProp.filProp.ImageFormat.Guid)
                {
                    bmp.Save(path, codec, ep);
                    if (codec.FormatID == ImageFormat.Jpeg.Guid)
                    {
                        // Mono's GDI+ writes the JFIF density as 1:1 without a unit: after the
                        // JFIF header's version come the unit (1, dots per inch) and X and Y density.
                        int dpi = dProp.filProp.ImageDPI;
                        using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Write))
                        {
                            fs.Position = 13;
                            fs.Write(new byte[] { 1, (byte)(dpi >> 8), (byte)dpi, (byte)(dpi >> 8), (byte)dpi }, 0, 5);
                        }
                    }
                    return;
                }
            }
            bmp.Save(path, dProp.filProp.ImageFormat);
        }

        /// <summary>
        /// Writes the page as TIFF through LibTiff, which also writes 1bpp and 8bpp pages (the
        /// GDI+ of Mono refuses indexed TIFF), compressed as EncoderValue says.
        /// </summary>
        private void SaveTiff(Bitmap bmp, string path)
        {
            int bits = Image.GetPixelFormatSize(bmp.PixelFormat) == 1 ? 1 : Image.GetPixelFormatSize(bmp.PixelFormat) == 8 ? 8 : 24;
            Bitmap src = bits == 24 && bmp.PixelFormat != PixelFormat.Format24bppRgb ? bmp.Clone(new Rectangle(0, 0, bmp.Width, bmp.Height), PixelFormat.Format24bppRgb) : bmp;
            Compression comp = Compression.NONE;
            switch (dProp.filProp.EncoderValue)
            {
                case EncoderValue.CompressionLZW: comp = Compression.LZW; break;
                case EncoderValue.CompressionCCITT3: comp = Compression.CCITTFAX3; break;
                case EncoderValue.CompressionCCITT4: comp = Compression.CCITTFAX4; break;
            }
            using (Tiff tif = Tiff.Open(path, "w"))
            {
                tif.SetField(TiffTag.IMAGEWIDTH, src.Width);
                tif.SetField(TiffTag.IMAGELENGTH, src.Height);
                tif.SetField(TiffTag.BITSPERSAMPLE, bits == 24 ? 8 : bits);
                tif.SetField(TiffTag.SAMPLESPERPIXEL, bits == 24 ? 3 : 1);
                // A 1bpp page whose palette starts with white stores 0 as white.
                bool whiteZero = bits == 1 && src.Palette.Entries[0].GetBrightness() > 0.5f;
                tif.SetField(TiffTag.PHOTOMETRIC, bits == 24 ? Photometric.RGB : whiteZero ? Photometric.MINISWHITE : Photometric.MINISBLACK);
                tif.SetField(TiffTag.COMPRESSION, bits == 1 ? comp : comp == Compression.LZW ? comp : Compression.NONE);
                tif.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
                tif.SetField(TiffTag.ROWSPERSTRIP, src.Height);
                tif.SetField(TiffTag.XRESOLUTION, (double)dProp.filProp.ImageDPI);
                tif.SetField(TiffTag.YRESOLUTION, (double)dProp.filProp.ImageDPI);
                tif.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH);
                BitmapData data = src.LockBits(new Rectangle(0, 0, src.Width, src.Height), ImageLockMode.ReadOnly, src.PixelFormat);
                byte[] row = new byte[(src.Width * bits + 7) / 8];
                for (int y = 0; y < src.Height; y++)
                {
                    Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, row.Length);
                    for (int x = 0; bits == 24 && x < row.Length; x += 3)
                    {
                        byte b = row[x];
                        row[x] = row[x + 2];
                        row[x + 2] = b;
                    }
                    tif.WriteScanline(row, y);
                }
                src.UnlockBits(data);
            }
        }
    }
}
