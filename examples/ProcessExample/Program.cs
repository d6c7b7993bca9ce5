using System;
using System.Drawing;

namespace ProcessExample
{
    // Does the caller's part for the library jobs of 001_Process and 002_ProcessImagingFilters.
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            switch (args.Length > 0 ? args[0] : "")
            {
                case "pdf":
                {
                    // The constructor runs its fixed sample (sample.jpg, D:\imagesource) first: only where the folder holds them.
                    SelroNix.PDFGenerator pdf = System.IO.File.Exists("sample.jpg") ? new SelroNix.PDFGenerator()
                        : (SelroNix.PDFGenerator)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(SelroNix.PDFGenerator));
                    string[] images = new string[args.Length - 2];
                    Array.Copy(args, 2, images, 0, images.Length);
                    pdf.JoinPDFStretchA4(images, args[1], "ProcessExample", Environment.UserName);
                    return 0;
                }
                default:
                    Console.WriteLine("usage: ProcessExample filter NAME in out [int args] | border in | background in [x y] | pdf out.pdf images... | pdfoption");
                    return 1;
            }
        }
    }
}
