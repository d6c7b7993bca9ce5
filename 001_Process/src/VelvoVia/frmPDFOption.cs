/*
 * Loads the PDF and TIFF image settings from an XML file next to the executable into the shared
 * GlobalVar.PdfOpz and GlobalVar.TiffOpz records. It then shows them in the dialog's controls and
 * writes them back when the user accepts. The constructor loads the file before filling the
 * controls. Several control events fire on those programmatic changes, so the Shown handler clears
 * IsModify afterwards and only user edits count. Saving writes each group's children in a fixed
 * order that the loader reads back by position, then reloads so the shared records match the file.
 * Closing with unsaved edits asks whether to save, discard or stay open.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;
namespace VelvoVia
{
    public partial class frmPDFOption : Form
    {
        public frmPDFOption()
        {
            InitializeComponent();
            // Only saveOptimize uses this path; getXMLOptimizer builds the same path on its own
            // from the startup directory.
            xmlFilename.Append(Application.StartupPath);
            xmlFilename.Append("\\MD-Setting.XML");
            // The shared records must be loaded before the two fill calls below copy them into the
            // controls; a missing or malformed file throws here, so the form is never created.
            getXMLOptimizer();
            // These assignments raise ValueChanged and SelectedIndexChanged handlers that set
            // IsModify; frmPDFOption_Shown resets it once the form appears.
            setPDFOptimizeValue();
            setTIFFOptimizeValue();
        }
        System.IO.DirectoryInfo startupDir;

        System.Xml.XmlNodeList nodeList;
        /// <summary>
        /// Reads each group by child position and ignores the element names. Child 0 is downsample,
        /// 1 the target DPI, 2 the above-DPI threshold, 3 compression, and 4 quality (PDF color and
        /// grayscale only). For example, children 1, 150, 300, 1, 2 set downsampling and
        /// colorCompress to their enum members with value 1, ppiReduce to 150 and ppiAbove to 300.
        /// </summary>
        private void getXMLOptimizer()
        {
            string xmlInfo = "MD-Setting.XML";
            startupDir = new System.IO.DirectoryInfo(System.Windows.Forms.Application.StartupPath);
            string xmlPath = startupDir.FullName.Trim() + "\\" + xmlInfo;
            doc = new System.Xml.XmlDocument();
            // With no resolver, the loader does not fetch external DTDs or entities referenced by
            // the file.
            doc.XmlResolver = null;
            doc.Load(xmlPath);
            // If the group element is absent, nodeList[0] is null and the next line throws
            // NullReferenceException. Non-numeric text gives FormatException, and text outside the
            // short range gives OverflowException.
            nodeList = doc.SelectNodes("/Optimizer/PdfColorImage");
            // The cast does no range check; a value past the combo's item count makes the later
            // SelectedIndex assignment throw ArgumentOutOfRangeException, as does a DPI outside
            // the NumericUpDown range of 1 to 600.
            GlobalVar.PdfOpz.color.downsampling = (MultiDocManType.Downsample)Convert.ToInt16(nodeList[0].ChildNodes.Item(0).InnerText);
            GlobalVar.PdfOpz.color.ppiReduce = Convert.ToInt16(nodeList[0].ChildNodes.Item(1).InnerText);
            GlobalVar.PdfOpz.color.ppiAbove = Convert.ToInt16(nodeList[0].ChildNodes.Item(2).InnerText);
            GlobalVar.PdfOpz.color.colorCompress = (MultiDocManType.PdfColorCompress)Convert.ToInt16(nodeList[0].ChildNodes.Item(3).InnerText);
            GlobalVar.PdfOpz.color.quality = (MultiDocManType.Quality)Convert.ToInt16(nodeList[0].ChildNodes.Item(4).InnerText);

            nodeList = doc.SelectNodes("/Optimizer/PdfGrayscale");
            GlobalVar.PdfOpz.grayscale.downsampling = (MultiDocManType.Downsample)Convert.ToInt16(nodeList[0].ChildNodes.Item(0).InnerText);
            GlobalVar.PdfOpz.grayscale.ppiReduce = Convert.ToInt16(nodeList[0].ChildNodes.Item(1).InnerText);
            GlobalVar.PdfOpz.grayscale.ppiAbove = Convert.ToInt16(nodeList[0].ChildNodes.Item(2).InnerText);
            GlobalVar.PdfOpz.grayscale.grayscaleCompress = (MultiDocManType.PdfGrayscaleCompress)Convert.ToInt16(nodeList[0].ChildNodes.Item(3).InnerText);
            GlobalVar.PdfOpz.grayscale.quality = (MultiDocManType.Quality)Convert.ToInt16(nodeList[0].ChildNodes.Item(4).InnerText);

            nodeList = doc.SelectNodes("/Optimizer/PdfMonochrome");
            GlobalVar.PdfOpz.monochrome.downsampling = (MultiDocManType.Downsample)Convert.ToInt16(nodeList[0].ChildNodes.Item(0).InnerText);
            GlobalVar.PdfOpz.monochrome.ppiReduce = Convert.ToInt16(nodeList[0].ChildNodes.Item(1).InnerText);
            GlobalVar.PdfOpz.monochrome.ppiAbove = Convert.ToInt16(nodeList[0].ChildNodes.Item(2).InnerText);
            GlobalVar.PdfOpz.monochrome.monochromeCompress = (MultiDocManType.PdfMonochromeCompress)Convert.ToInt16(nodeList[0].ChildNodes.Item(3).InnerText);


            nodeList = doc.SelectNodes("/Optimizer/TiffColorImage");
            GlobalVar.TiffOpz.color.downsampling = (MultiDocManType.Downsample)Convert.ToInt16(nodeList[0].ChildNodes.Item(0).InnerText);
            GlobalVar.TiffOpz.color.ppiReduce = Convert.ToInt16(nodeList[0].ChildNodes.Item(1).InnerText);
            GlobalVar.TiffOpz.color.ppiAbove = Convert.ToInt16(nodeList[0].ChildNodes.Item(2).InnerText);
            GlobalVar.TiffOpz.color.colorCompress = (MultiDocManType.TiffColorCompress)Convert.ToInt16(nodeList[0].ChildNodes.Item(3).InnerText);

            nodeList = doc.SelectNodes("/Optimizer/TiffGrayscale");
            GlobalVar.TiffOpz.grayscale.downsampling = (MultiDocManType.Downsample)Convert.ToInt16(nodeList[0].ChildNodes.Item(0).InnerText);
            GlobalVar.TiffOpz.grayscale.ppiReduce = Convert.ToInt16(nodeList[0].ChildNodes.Item(1).InnerText);
            GlobalVar.TiffOpz.grayscale.ppiAbove = Convert.ToInt16(nodeList[0].ChildNodes.Item(2).InnerText);
            GlobalVar.TiffOpz.grayscale.grayscaleCompress = (MultiDocManType.TiffGrayscaleCompress)Convert.ToInt16(nodeList[0].ChildNodes.Item(3).InnerText);

            nodeList = doc.SelectNodes("/Optimizer/TiffMonochrome");
            GlobalVar.TiffOpz.monochrome.downsampling = (MultiDocManType.Downsample)Convert.ToInt16(nodeList[0].ChildNodes.Item(0).InnerText);
            GlobalVar.TiffOpz.monochrome.ppiReduce = Convert.ToInt16(nodeList[0].ChildNodes.Item(1).InnerText);
            GlobalVar.TiffOpz.monochrome.ppiAbove = Convert.ToInt16(nodeList[0].ChildNodes.Item(2).InnerText);
            GlobalVar.TiffOpz.monochrome.monochromeCompress = (MultiDocManType.TiffMonochromeCompress)Convert.ToInt16(nodeList[0].ChildNodes.Item(3).InnerText);
        }

        /// <summary>
        /// Replaced with a fresh document on every getXMLOptimizer call.
        /// </summary>
        XmlDocument doc = new XmlDocument();
        /// <summary>
        /// Writes nothing if the text is not one of the four names (and throws if no item is
        /// selected). The next load then finds no fifth child and throws.
        /// </summary>
        private void setQty(ComboBox cboQty, XmlTextWriter xmlTextWriter)
        {
            // The integer written here is read back as a Quality member, and setPDFOptimizeValue
            // reselects the item by that member's ToString(), so the combo texts must stay equal
            // to the member names.
            switch (cboQty.SelectedItem.ToString())
            {
                case "Low":
                    xmlTextWriter.WriteElementString("Quality", Convert.ToString((int)MultiDocManType.Quality.Low));
                    break;
                case "Medium":
                    xmlTextWriter.WriteElementString("Quality", Convert.ToString((int)MultiDocManType.Quality.Medium));
                    break;
                case "High":
                    xmlTextWriter.WriteElementString("Quality", Convert.ToString((int)MultiDocManType.Quality.High));
                    break;
                case "Maximum":
                    xmlTextWriter.WriteElementString("Quality", Convert.ToString((int)MultiDocManType.Quality.Maximum));
                    break;
            }
        }

        private StringBuilder xmlFilename = new StringBuilder();

        /// <summary>
        /// Overwrites the settings file in UTF-8. Downsample and Compression hold combo
        /// SelectedIndex values, and the DPI fields hold the NumericUpDown decimals, printed as for
        /// example "150". PDF monochrome and all TIFF groups get four children and no quality.
        /// </summary>
        private void saveOptimize()
        {
            // Created before the try, so if the file cannot be opened, the exception propagates
            // and there is nothing to close.
            XmlTextWriter xmlTextWriter = new XmlTextWriter(xmlFilename.ToString(), Encoding.UTF8);
            try
            {
                xmlTextWriter.WriteStartDocument();
                // The timestamp comment sits before the root element, so the absolute paths the
                // loader selects are unaffected.
                xmlTextWriter.WriteComment("Last modify on " + System.DateTime.Now.ToString());

                xmlTextWriter.WriteStartElement("Optimizer");

                xmlTextWriter.WriteStartElement("PdfColorImage");
                // These children must stay in the order getXMLOptimizer reads by index:
                // Downsample, DPI, AboveDPI, Compression, then Quality.
                xmlTextWriter.WriteElementString("Downsample", cboPCDwn.SelectedIndex.ToString());
                xmlTextWriter.WriteElementString("DPI", numPCPPIR.Value.ToString());
                xmlTextWriter.WriteElementString("AboveDPI", numPCPPIA.Value.ToString());
                xmlTextWriter.WriteElementString("Compression", cboPCCps.SelectedIndex.ToString());
                setQty(cboPCQty, xmlTextWriter);
                xmlTextWriter.WriteEndElement();

                xmlTextWriter.WriteStartElement("PdfGrayscale");
                xmlTextWriter.WriteElementString("Downsample", cboPGDwn.SelectedIndex.ToString());
                xmlTextWriter.WriteElementString("DPI", numPGPPIR.Value.ToString());
                xmlTextWriter.WriteElementString("AboveDPI", numPGPPIA.Value.ToString());
                xmlTextWriter.WriteElementString("Compression", cboPGCps.SelectedIndex.ToString());
                setQty(cboPGQty, xmlTextWriter);
                xmlTextWriter.WriteEndElement();

                xmlTextWriter.WriteStartElement("PdfMonochrome");
                xmlTextWriter.WriteElementString("Downsample", cboPMDwn.SelectedIndex.ToString());
                xmlTextWriter.WriteElementString("DPI", numPMPPIR.Value.ToString());
                xmlTextWriter.WriteElementString("AboveDPI", numPMPPIA.Value.ToString());
                xmlTextWriter.WriteElementString("Compression", cboPMCps.SelectedIndex.ToString());
                xmlTextWriter.WriteEndElement();


                xmlTextWriter.WriteStartElement("TiffColorImage");
                xmlTextWriter.WriteElementString("Downsample", cboTCDwn.SelectedIndex.ToString());
                xmlTextWriter.WriteElementString("DPI", numTCPPIR.Value.ToString());
                xmlTextWriter.WriteElementString("AboveDPI", numTCPPIA.Value.ToString());
                xmlTextWriter.WriteElementString("Compression", cboTCCps.SelectedIndex.ToString());
                xmlTextWriter.WriteEndElement();

                xmlTextWriter.WriteStartElement("TiffGrayscale");
                xmlTextWriter.WriteElementString("Downsample", cboTGDwn.SelectedIndex.ToString());
                xmlTextWriter.WriteElementString("DPI", numTGPPIR.Value.ToString());
                xmlTextWriter.WriteElementString("AboveDPI", numTGPPIA.Value.ToString());
                xmlTextWriter.WriteElementString("Compression", cboTGCps.SelectedIndex.ToString());
                xmlTextWriter.WriteEndElement();

                xmlTextWriter.WriteStartElement("TiffMonochrome");
                xmlTextWriter.WriteElementString("Downsample", cboTMDwn.SelectedIndex.ToString());
                xmlTextWriter.WriteElementString("DPI", numTMPPIR.Value.ToString());
                xmlTextWriter.WriteElementString("AboveDPI", numTMPPIA.Value.ToString());
                xmlTextWriter.WriteElementString("Compression", cboTMCps.SelectedIndex.ToString());
                xmlTextWriter.WriteEndElement();

                xmlTextWriter.WriteEndElement();
                xmlTextWriter.WriteEndDocument();
            }
            finally
            {
                // Runs even if a control read throws midway, releasing the file, which may then
                // hold only the groups written so far.
                xmlTextWriter.Close();
            }
        }

        /// <summary>
        /// Set by any change handler and cleared only in frmPDFOption_Shown.
        /// </summary>
        private bool IsModify;
        /// <summary>
        /// Set only by OK, so the closing prompt is skipped after an explicit save.
        /// </summary>
        private bool IsOK;
        private void btnOK_Click(object sender, EventArgs e)
        {
            IsOK = true;
            // Saving and then reloading makes GlobalVar hold exactly what was written; Close then
            // raises FormClosing, which skips the prompt because IsOK is set.
            saveOptimize();
            getXMLOptimizer();
            Close();
        }

        /// <summary>
        /// The button's DialogResult is Cancel, so clicking it closes a modal dialog, and
        /// FormClosing then prompts if anything changed.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            
        }

        private void frmPDFOption_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Prompts only for edits made after the form was shown, and only when OK did not
            // already save them.
            if (IsModify && !IsOK)
            {
                DialogResult dr = MessageBox.Show("The option has changed.\nDo you want to save the changes?", "Question", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                // Cancel keeps the dialog open with the edits intact.
                if (dr == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
                // Yes saves and reloads; No closes without writing, leaving GlobalVar with the
                // values loaded when the form was built.
                if (dr == DialogResult.Yes)
                {
                    saveOptimize();
                    getXMLOptimizer();
                }
            }
        }

        /// <summary>
        /// Shared by every combo, though some are wired to SelectionChangeCommitted and others to
        /// SelectedIndexChanged or SelectedValueChanged; the latter also fire on programmatic
        /// changes.
        /// </summary>
        private void cboPCDwn_SelectionChangeCommitted(object sender, EventArgs e)
        {
            IsModify = true;
        }

        private void numPCPPIR_ValueChanged(object sender, EventArgs e)
        {
            IsModify = true;
        }

        /// <summary>
        /// Shown fires after the constructor has filled the controls, so this discards the IsModify
        /// flags those assignments raised.
        /// </summary>
        private void frmPDFOption_Shown(object sender, EventArgs e)
        {
            this.IsModify = false;
        }

        /// <summary>
        /// Marks the form changed as soon as a key is released in a box, before typed text is
        /// committed to Value.
        /// </summary>
        private void numPCPPIR_KeyUp(object sender, KeyEventArgs e)
        {
            IsModify = true;
        }
    }
}
