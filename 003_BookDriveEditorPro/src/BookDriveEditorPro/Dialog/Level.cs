using System.Drawing;
using System.Windows.Forms;

namespace BookDriveEditorPro.Dialog
{
    /// <summary>
    /// Only the fields Setting hands over and reads back, with OK and Cancel; the tool itself is
    /// the next issue (Setting's tools).
    /// </summary>
    public class Level : Form
    {
        public Bitmap imgBefore;
        public int Min;
        public int Max;
        public bool Auto;

        public Level()
        {
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.Location = new Point(10, 10);
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Location = new Point(100, 10);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
