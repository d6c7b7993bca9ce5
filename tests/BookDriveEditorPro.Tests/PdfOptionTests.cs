using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VelvoVia;
using Xunit;

namespace BookDriveEditorPro.Tests
{
    // Drives frmPDFOption as a user would, on the MD-Setting.XML copied beside the test assemblies.
    public class PdfOptionTests
    {
        // The dialog reads and writes beside the exe (Application.StartupPath, from the command
        // line's first word), which here is the SDK's test host: point it at the output folder.
        [DllImport("__Internal")]
        internal static extern int mono_runtime_set_main_args(int argc, string[] argv);
        static readonly string SettingFile = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "MD-Setting.XML");

        public PdfOptionTests()
        {
            mono_runtime_set_main_args(1, new[] { Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "testhost.exe") });
        }

        // Shows the dialog, makes the change and clicks the button once it is up, and answers "No"
        // to any prompt that opens.
        static bool ShowAndAnswerNo(Form form, string buttonName, System.Action change)
        {
            bool prompted = false;
            int ticks = 0;
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                if (++ticks == 1)
                {
                    change();
                    // Clicked outside the tick, so that ticks go on while the prompt is up.
                    form.BeginInvoke((System.Action)((Button)form.Controls.Find(buttonName, true)[0]).PerformClick);
                    return;
                }
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                {
                    Button no = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "No");
                    if (no != null) { prompted = true; no.PerformClick(); }
                }
            };
            timer.Start();
            form.ShowDialog();
            timer.Stop();
            form.Dispose();
            return prompted;
        }

        [Fact]
        public void OkSavesTheChangeAndTheNextLoadShowsIt()
        {
            string before = File.ReadAllText(SettingFile);
            frmPDFOption form = new frmPDFOption();
            MultiDocManType.PDFOptimizer pdf = GlobalVar.PdfOpz;
            MultiDocManType.TIFFOptimizer tiff = GlobalVar.TiffOpz;
            NumericUpDown dpi = (NumericUpDown)form.Controls.Find("numPCPPIR", true)[0];

            ShowAndAnswerNo(form, "btnOK", () => dpi.Value = dpi.Value + 1);
            form = new frmPDFOption();

            pdf.color.ppiReduce++;
            Assert.Equal(pdf, GlobalVar.PdfOpz);
            Assert.Equal(tiff, GlobalVar.TiffOpz);
            Assert.Equal(pdf.color.ppiReduce, ((NumericUpDown)form.Controls.Find("numPCPPIR", true)[0]).Value);
            form.Dispose();
            File.WriteAllText(SettingFile, before);
        }

        [Fact]
        public void ChangedValueAsksOnCancelAndNoKeepsTheFile()
        {
            string before = File.ReadAllText(SettingFile);
            frmPDFOption form = new frmPDFOption();
            NumericUpDown dpi = (NumericUpDown)form.Controls.Find("numPCPPIR", true)[0];

            Assert.True(ShowAndAnswerNo(form, "btnCancel", () => dpi.Value = dpi.Value + 1));

            Assert.Equal(before, File.ReadAllText(SettingFile));
        }
    }
}
