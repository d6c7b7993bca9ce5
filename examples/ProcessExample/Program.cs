/*
 * Sends the first command-line argument to one of the imaging or PDF entry points and prints what
 * comes back, returning 0 on success and 1 after the usage line otherwise. For the filter verb,
 * IntCount sizes each constructor parameter so a constructor can be matched by its total integer
 * count. MakeArg then consumes the same queue in parameter order to build the arguments. The other
 * verbs pass file paths straight to their classes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using Process.Imaging.Filters;

namespace ProcessExample
{
    // Runs the filters, page analysis, PDF joining and PDF/TIFF options dialog of 001_Process and 002_ProcessImagingFilters.
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            // With no arguments the verb is the empty string, which falls through to the usage
            // line.
            switch (args.Length > 0 ? args[0] : "")
            {
                case "filter":
                    // a filter by name, made with the constructor whose parameters take up exactly the int args
                    // (an enum by number, a Rectangle as x y w h, a struct as one int per field)
                    Type type = new[] { typeof(IFilter), typeof(Crop) }.Select(t => t.Assembly.GetType("Process.Imaging.Filters." + args[1])).First(t => t != null);
                    // The integers start at the fifth argument, after the verb, the name, the
                    // input path and the output path.
                    var ints = new System.Collections.Generic.Queue<int>(args.Skip(4).Select(int.Parse));
                    // The first constructor that needs exactly as many integers as were given is
                    // chosen, and First throws if none does. For example, four integers match a
                    // constructor with a single Rectangle parameter.
                    var ctor = type.GetConstructors().First(c => c.GetParameters().Sum(p => IntCount(p.ParameterType)) == ints.Count);
                    object[] ctorArgs = ctor.GetParameters().Select(p => MakeArg(p.ParameterType, ints)).ToArray();
                    Bitmap result = ((IFilter)ctor.Invoke(ctorArgs)).Apply(new Bitmap(args[2]));
                    result.Save(args[3], ImageFormat.Png);
                    Console.WriteLine("{0}: {1}x{2} {3}", args[3], result.Width, result.Height, result.PixelFormat);
                    return 0;
                case "border":
                    BorderDectect.Border b = new BorderDectect().GetBorder(new Bitmap(args[1]));
                    Console.WriteLine("Top {0} Bottom {1} Left {2} Right {3} Center {4}", b.Top, b.Bottom, b.Left, b.Right, b.Center);
                    return 0;
                case "background":
                    // The x y pair is used only when both are present, so a single extra argument
                    // still runs the one-image constructor.
                    BackgroundThreshold bt = args.Length > 3 ?
                        new BackgroundThreshold(new Bitmap(args[1]), int.Parse(args[2]), int.Parse(args[3])) :
                        new BackgroundThreshold(new Bitmap(args[1]));
                    Console.WriteLine("Gray {0} Red {1} Green {2} Blue {3}", bt.ThresholdGray, bt.ThresholdRed, bt.ThresholdGreen, bt.ThresholdBlue);
                    return 0;
                case "pdf":
                {
                    // The constructor runs its fixed sample (sample.jpg, D:\imagesource) first: only where the folder holds them.
                    sharpPDF.PDFGenerator pdf = System.IO.File.Exists("sample.jpg") ? new sharpPDF.PDFGenerator()
                        : (sharpPDF.PDFGenerator)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(sharpPDF.PDFGenerator));
                    // Every argument after the output path is an image to join.
                    string[] images = new string[args.Length - 2];
                    Array.Copy(args, 2, images, 0, images.Length);
                    pdf.JoinPDFStretchA4(images, args[1], "ProcessExample", Environment.UserName);
                    return 0;
                }
                case "pdfoption":
                    // Shows MD-Setting.XML from beside the exe; OK writes the changes back.
                    new VelvoVia.frmPDFOption().ShowDialog();
                    return 0;
                default:
                    Console.WriteLine("usage: ProcessExample filter NAME in out [int args] | border in | background in [x y] | pdf out.pdf images... | pdfoption");
                    return 1;
            }
        }

        static int IntCount(Type t)
        {
            // Any other type counts one integer per public field, which matches what MakeArg fills
            // in.
            return t.IsPrimitive || t.IsEnum ? 1 : t == typeof(Rectangle) ? 4 : t.GetFields().Length;
        }

        static object MakeArg(Type t, System.Collections.Generic.Queue<int> ints)
        {
            if (t.IsEnum)
                return Enum.ToObject(t, ints.Dequeue());
            if (t.IsPrimitive)
                return Convert.ChangeType(ints.Dequeue(), t);
            if (t == typeof(Rectangle))
                return new Rectangle(ints.Dequeue(), ints.Dequeue(), ints.Dequeue(), ints.Dequeue());
            // The struct is boxed in o, so SetValue fills the same copy that is returned.
            object o = Activator.CreateInstance(t);
            foreach (var f in t.GetFields())
                f.SetValue(o, ints.Dequeue());
            return o;
        }
    }
}
