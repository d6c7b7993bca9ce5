using System.Drawing;
using System.Windows.Forms;

namespace BririRel.Controllers
{
    /// <summary>
    /// A small borderless notice shown while a dialog loads; the owner positions, shows and
    /// closes it.
    /// </summary>
    public class Waiting : Form
    {
        public Waiting()
        {
            Label lbl = new Label();
            lbl.Text = "Loading, please wait...";
            lbl.TextAlign = ContentAlignment.MiddleCenter;
            lbl.Dock = DockStyle.Fill;
            Controls.Add(lbl);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            ClientSize = new Size(200, 60);
        }
    }
}
