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
                case "pdfoption":
                    // Shows MD-Setting.XML from beside the exe; OK writes the changes back.
                    new VelvoVia.frmPDFOption().ShowDialog();
                    return 0;
                default:
                    Console.WriteLine("usage: ProcessExample filter NAME in out [int args] | border in | background in [x y] | pdf out.pdf images... | pdfoption");
                    return 1;
            }
        }
    }
}
