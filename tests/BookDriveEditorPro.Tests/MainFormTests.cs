using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using BitMiracle.LibTiff.Classic;
using Xunit;

namespace BookDriveEditorPro.Tests
{
    public class MainFormTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "mainform_" + Guid.NewGuid().ToString("N"));
        readonly MainForm form = new MainForm();

        public MainFormTests()
        {
            Directory.CreateDirectory(dir);
            form.dProp.LoadDefault();
            form.dProp.nameProp.Destination = dir;
            form.dProp.nameProp.Prefix = "p";
            form.dProp.nameProp.Suffix = "_x";
            form.dProp.nameProp.Start = 9;
            form.dProp.nameProp.Step = 2;
            form.dProp.nameProp.Digit = 3;
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ProcessWritesEveryListedPageUnderTheProfileNamingFormatAndDpi()
        {
            form.dProp.filProp.ImageFilter = new FilterProperties.imageFilter();
            form.dProp.filProp.PixelFormat = PixelFormat.Format1bppIndexed;
            form.dProp.filProp.ImageFormat = ImageFormat.Tiff;
            form.dProp.filProp.EncoderValue = EncoderValue.CompressionCCITT4;
            form.dProp.filProp.ImageDPI = 300;
            for (int i = 0; i < 2; i++)
            {
                string page = Path.Combine(dir, "page" + i + ".png");
                using (Bitmap b = new Bitmap(60, 80, PixelFormat.Format24bppRgb))
                {
                    b.Save(page, ImageFormat.Png);
                }
                form.listThumb.Items.Add("page" + i).SubItems.Add(page);
            }

            form.ProcessPages();

            foreach (string name in new[] { "p009_x.tif", "p011_x.tif" })
            {
                using (Tiff tif = Tiff.Open(Path.Combine(dir, name), "r"))
                {
                    Assert.Equal(1, tif.GetField(TiffTag.BITSPERSAMPLE)[0].ToInt());
                    Assert.Equal(Compression.CCITTFAX4, (Compression)tif.GetField(TiffTag.COMPRESSION)[0].ToInt());
                    Assert.Equal(60, tif.GetField(TiffTag.IMAGEWIDTH)[0].ToInt());
                    Assert.Equal(80, tif.GetField(TiffTag.IMAGELENGTH)[0].ToInt());
                    Assert.Equal(300, tif.GetField(TiffTag.XRESOLUTION)[0].ToInt());
                }
            }
        }

        [Fact]
        public void FileNameKeepsANumberLongerThanDigitWhole()
        {
            form.dProp.filProp.ImageFormat = ImageFormat.Jpeg;
            Assert.Equal("p007_x.jpg", form.FileName(7));
            Assert.Equal("p12345_x.jpg", form.FileName(12345));
        }
    }
}
