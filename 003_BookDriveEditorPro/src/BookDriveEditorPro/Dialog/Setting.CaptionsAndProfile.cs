/*
 * Part of the settings dialog that turns the chosen resize paper into pixel dimensions, applies
 * captions from a StrSetting record and manages profile files. Profile commands run through one
 * split toolbar button: each menu item copies its caption and icon onto the button and calls the
 * button handler, which picks the action by comparing that caption with ProfileCommand entries.
 * Saved profiles live in the parallel arrays SettingFile and SettingName on config.capConfig, kept
 * the same length and written with config.saveSetting. The other handlers enable tools and crop
 * controls by whether each preview holds an image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace BookDriveEditorPro.Dialog
{
	/// <summary>
	/// Summary description for Setting.
	/// </summary>
	public partial class Setting : System.Windows.Forms.Form
	{
		/// <summary>
		/// Captions read by SetLang; ProfileCommand and CropProp must hold at least four entries,
		/// and ThresholdParam becomes the threshold combo's item list.
		/// </summary>
		public struct StrSetting
		{
			public string Setting;

			public string Profile;
			public string[] ProfileCommand;
			public string Destination;
			public string ImageProcessing;
			public string Rotation;
			public string Deskew;
			public string AutoLevel;
			public string Crop;

			public string[] CropProp;

			public string BC;
			public string Sharpen;

			public string ImageCleanUp;
			public string BlackBoder;
			public string Despeckle;
			public string Background;

			public string FileNaming;
			public string Sample;
			public string Prefix;
			public string Suffix;
			public string Start;
			public string Step;
			public string Digit;

			public string OutputParameter;
			public string Format;
			public string Compression;
			public string JpegQuality;

			public string Resolution;
			public string ColorDepth;

			public string Threshold;
			public string[] ThresholdParam;
			public string Resize;

			public string OK;
			public string Cancel;

			public string Size;
		}

		/// <summary>
		/// Stores the chosen paper index and derives ResizeWidth and ResizeHeight in pixels. A
		/// preset paperSize row (name, width, height) drives both the pixel size and the spinner
		/// display; for the Custom row the spinner values drive the pixel size instead.
		/// </summary>
		private void ResizeChange()
		{

			int Resize_W = 0;
			int Resize_H = 0;
			decimal gridW = 0;
			decimal gridH = 0;

			dProp.filProp.ResizePaper = this.cmbPaperReSize.SelectedIndex;
			PaperReSize _PaperReSize = new BookDriveEditorPro.PaperReSize();
			// Only the column 0 text tells a preset from the custom entry, so it must match
			// "Custom" exactly.
			if (_PaperReSize.paperSize[this.cmbPaperReSize.SelectedIndex, 0] != "Custom")
			{

				Resize_W = Convert.ToInt32(_PaperReSize.paperSize[this.cmbPaperReSize.SelectedIndex, 1]);
				Resize_H = Convert.ToInt32(_PaperReSize.paperSize[this.cmbPaperReSize.SelectedIndex, 2]);
				dProp.filProp.ResizeWidth = ((int)(Resize_W * 0.1 * CM_TO_INCH * dProp.filProp.ImageDPI) + 1);
				dProp.filProp.ResizeHeight = ((int)(Resize_H * 0.1 * CM_TO_INCH * dProp.filProp.ImageDPI) + 1);

				// In cm mode the spinner shows the raw table number, and both branches scale a cm
				// value by 0.1 before CM_TO_INCH, so they agree. Value must lie within the
				// spinner's Minimum and Maximum or NumericUpDown throws.
				switch (dProp.filProp.Unit) // cm=0,inch=1,pixel=2
				{

					case 0://cm
						this.numResizeWidth.DecimalPlaces = 0;
						this.numResizeHeight.DecimalPlaces = 0;
						gridW = Resize_W;
						gridH = Resize_H;
						break;
					case 1://inch
						this.numResizeWidth.DecimalPlaces = 2;
						this.numResizeHeight.DecimalPlaces = 2;
						gridW = (decimal)(Resize_W * 0.1 * CM_TO_INCH);
						gridH = (decimal)(Resize_H * 0.1 * CM_TO_INCH);
						break;
					case 2://pixel
						this.numResizeWidth.DecimalPlaces = 0;
						this.numResizeHeight.DecimalPlaces = 0;
						gridW = dProp.filProp.ResizeWidth;
						gridH = dProp.filProp.ResizeHeight;
						break;
				}
				this.numResizeWidth.Value = gridW;
				this.numResizeHeight.Value = gridH;

			}
			else
			{

				// The spinner values keep their fractions, so an inch value of 8.50 is converted as
				// 8.5.
				double w = (double)this.numResizeWidth.Value;
				double h = (double)this.numResizeHeight.Value;
				int ww = 0;
				int hh = 0;

				// Pixels are truncated and then one is added; e.g. inch mode at 300 DPI turns 8.5
				// into (int)(8.5 * 300) + 1 = 2551. Pixel mode only truncates fractions.
				switch (dProp.filProp.Unit)
				{
					case 0://cm
						ww = (int)(w * 0.1 * CM_TO_INCH * dProp.filProp.ImageDPI) + 1;
						hh = (int)(h * 0.1 * CM_TO_INCH * dProp.filProp.ImageDPI) + 1;
						break;
					case 1://inch
						ww = (int)(w * dProp.filProp.ImageDPI) + 1;
						hh = (int)(h * dProp.filProp.ImageDPI) + 1;
						break;
					case 2://pixel
						ww = (int)w;
						hh = (int)h;
						break;
				}

				dProp.filProp.ResizeWidth = ww;
				dProp.filProp.ResizeHeight = hh;

				this.ResizeByMouseKey = false;
			}
		}

		/// <summary>
		/// Hands the live settings object and whichever side images are shown to a modal preview,
		/// which is disposed as soon as ShowDialog returns.
		/// </summary>
		private void btnPreview_Click(object sender, System.EventArgs e)
		{
			BookDriveEditorPro.ProcessPreview pv = new BookDriveEditorPro.ProcessPreview();
			pv.preprop = this.dProp;
			if (picLeft.Image != null)
			{
				pv.imgLeft = this.imgLeft;
			}
			if (picRight.Image != null)
			{
				pv.imgRight = this.imgRight;
			}
			pv.ShowDialog();
			pv.Dispose();
		}

		private void numCropLW_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
		}
		/// <summary>
		/// Copies the captions from strSetting onto the controls; the right crop labels and the
		/// resize labels reuse the left crop captions.
		/// </summary>
		private void SetLang()
		{
			// Setting dialog

			this.Text = strSetting.Setting;
			lblProfile.Text = strSetting.Profile;

			// These texts must equal the ProfileCommand entries, because toolProfile_ButtonClick
			// chooses its action by comparing the button text with them.
			openToolStripMenuItem.Text = strSetting.ProfileCommand[0];
			saveToolStripMenuItem.Text = strSetting.ProfileCommand[1];
			saveAsToolStripMenuItem.Text = strSetting.ProfileCommand[2];
			deleteToolStripMenuItem.Text = strSetting.ProfileCommand[3];

			lblDestination.Text = strSetting.Destination;
			groupIP.Text = strSetting.ImageProcessing;
			lblRotate.Text = strSetting.Rotation;
			lblDeskew.Text = strSetting.Deskew;
			lblAutoLevel.Text = strSetting.AutoLevel;

			lblCrop.Text = strSetting.Crop;
			groupCropArea.Text = strSetting.CropProp[0];
			chkPadLeft.Text = strSetting.CropProp[1];
			lblCropLW.Text = strSetting.CropProp[2];
			lblCropLH.Text = strSetting.CropProp[3];
			chkPadRight.Text = chkPadLeft.Text;
			lblCropRW.Text = lblCropLW.Text;
			lblCropRH.Text = lblCropLH.Text;
			lblResizeWidth.Text = lblCropLW.Text;
			lblResizeHeight.Text = lblCropLH.Text;

			lblBC.Text = strSetting.BC;
			lblSharpen.Text = strSetting.Sharpen;

			groupCleanUp.Text = strSetting.ImageCleanUp;
			lblBlackBorder.Text = strSetting.BlackBoder;
			lblDespeckle.Text = strSetting.Despeckle;
			lblBackground.Text = strSetting.Background;

			//FILE

			groupFILE.Text = strSetting.FileNaming;
			lblSam.Text = strSetting.Sample;
			lblPrefix.Text = strSetting.Prefix;
			lblSuffix.Text = strSetting.Suffix;
			lblStart.Text = strSetting.Start;
			lblStep.Text = strSetting.Step;
			lblDigit.Text = strSetting.Digit;

			// Output parameter
			groupOUT.Text = strSetting.OutputParameter;
			lblFormat.Text = strSetting.Format;
			lblResolution.Text = strSetting.Resolution;
			lblColor.Text = strSetting.ColorDepth;

			// Threshold
			groupThreshold.Text = strSetting.Threshold;

			cmbThreshold.Items.Clear();
			cmbThreshold.Items.AddRange(strSetting.ThresholdParam);

			lblResize.Text = strSetting.Resize;

			btnOK.Text = strSetting.OK;
			btnCancel.Text = strSetting.Cancel;
			lblSize1.Text = strSetting.Size;
			lblSize2.Text = strSetting.Size;
		}

		/// <summary>
		/// Each menu item makes itself the split button's current command and runs it at once; a
		/// later plain click on the button repeats that command.
		/// </summary>
		private void openToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			toolProfile.Text = openToolStripMenuItem.Text;
			toolProfile.Image = openToolStripMenuItem.Image;
			toolProfile_ButtonClick(sender, e);
		}

		private void saveToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			toolProfile.Text = saveToolStripMenuItem.Text;
			toolProfile.Image = saveToolStripMenuItem.Image;
			toolProfile_ButtonClick(sender, e);
		}

		private void saveAsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			toolProfile.Text = saveAsToolStripMenuItem.Text;
			toolProfile.Image = saveAsToolStripMenuItem.Image;
			toolProfile_ButtonClick(sender, e);
		}

		private void deleteToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			toolProfile.Text = deleteToolStripMenuItem.Text;
			toolProfile.Image = deleteToolStripMenuItem.Image;
			toolProfile_ButtonClick(sender, e);
		}

		/// <summary>
		/// Dispatches on the button caption; the checks are separate ifs, and only one matches as
		/// long as the four captions differ.
		/// </summary>
		private void toolProfile_ButtonClick(object sender, System.EventArgs e)
		{

			string open = strSetting.ProfileCommand[0];
			string save = strSetting.ProfileCommand[1];
			string saveAs = strSetting.ProfileCommand[2];
			string delete = strSetting.ProfileCommand[3];

			if (toolProfile.Text == open)
			{
				openINIDlg.Title = open;
				openINIDlg.Multiselect = false;
				openINIDlg.InitialDirectory = Application.StartupPath + "\\ini\\";
				openINIDlg.Filter = "INI files (*.ini)|*.ini|All files (*.*)|*.*";
				if (openINIDlg.ShowDialog() == DialogResult.OK)
				{
					// A file opened from disk goes on the last combo entry, which has no
					// SettingFile slot; filepath must be set before dProp.setting() loads it, and
					// setValue follows so it sees the loaded values.
					this.cmbProfile.SelectedIndex = this.cmbProfile.Items.Count - 1;
					this.dProp.filepath = openINIDlg.FileName;
					dProp.setting();
					setValue();
				}
			}
			if (toolProfile.Text == save)
			{
				// Combo entry i matches SettingFile[i - 1]; entry 0 and the last entry have no
				// profile file, so Save does nothing for them.
				if ((this.cmbProfile.SelectedIndex > 0) && (this.cmbProfile.SelectedIndex < this.cmbProfile.Items.Count - 1))
				{
					dProp.saveSetting();
				}
			}
			if (toolProfile.Text == saveAs)
			{
				saveSettingDlg.Title = saveAs;
				saveSettingDlg.OverwritePrompt = true;
				saveSettingDlg.Filter = "INI File|*.ini";
				if (saveSettingDlg.ShowDialog() == DialogResult.OK)
				{
					this.dProp.filepath = saveSettingDlg.FileName;
					dProp.saveSetting();
					// Grows both arrays by one and appends the new file and name, keeping them
					// parallel; LastUseIndex = old length points at the new slot.
					int lgth = config.capConfig.SettingFile.Length;
					string[] path = new string[lgth + 1];
					string[] name = new string[lgth + 1];
					for (int i = 0; i < lgth; i++)
					{
						path[i] = config.capConfig.SettingFile[i];
					}
					path[path.Length - 1] = saveSettingDlg.FileName;
					config.capConfig.SettingFile = path;
					for (int i = 0; i < lgth; i++)
					{
						name[i] = config.capConfig.SettingName[i];
					}
					// The name is the text after the last backslash minus its last four
					// characters, e.g. ini\Book.ini gives Book.
					int ps = saveSettingDlg.FileName.LastIndexOf("\\") + 1;
					string profileName = saveSettingDlg.FileName.Substring(ps);
					profileName = profileName.Substring(0, profileName.Length - 4);
					name[name.Length - 1] = profileName;
					config.capConfig.SettingName = name;
					config.capConfig.LastUseIndex = lgth;
					config.saveSetting();
					SetProfile();
				}
			}
			if (toolProfile.Text == delete)
			{
				DialogResult res = MessageBox.Show("Are you sure to delete the current profile?", "Delete profile.", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				// As with save, only a listed profile is deleted: the first and last combo entries
				// have no file.
				if ((res == DialogResult.Yes) && (this.cmbProfile.SelectedIndex > 0) && (this.cmbProfile.SelectedIndex < this.cmbProfile.Items.Count - 1))
				{
					// Taken before the arrays shrink; the file is removed from disk only after the
					// config lists are rewritten.
					string profileFile = config.capConfig.SettingFile[cmbProfile.SelectedIndex - 1];
					int lgth = config.capConfig.SettingFile.Length - 1;
					string[] temp = new string[lgth];
					string[] temp2 = new string[lgth];
					int add = 0;
					// Copy with skip: once i reaches the removed slot, add makes reads run one
					// ahead. With three files and combo index 2, slot 1 goes and the result is
					// [file0, file2].
					for (int i = 0; i < lgth; i++)
					{
						if (i == (cmbProfile.SelectedIndex - 1))
						{
							add = 1;
						}
						temp[i] = config.capConfig.SettingFile[i + add];
					}
					config.capConfig.SettingFile = new string[lgth];
					for (int i = 0; i < temp.Length; i++)
					{
						config.capConfig.SettingFile[i] = temp[i];
					}
					add = 0;
					for (int i = 0; i < lgth; i++)
					{
						if (i == (cmbProfile.SelectedIndex - 1))
						{
							add = 1;
						}
						temp2[i] = config.capConfig.SettingName[i + add];
					}
					config.capConfig.SettingName = new string[lgth];
					for (int i = 0; i < temp.Length; i++)
					{
						config.capConfig.SettingName[i] = temp2[i];
					}
					File.Delete(profileFile);
					config.saveSetting();
					// Selection moves up to the preceding entry, or to entry 0 when the first
					// profile was deleted.
					cmbProfile.SelectedIndex = (cmbProfile.SelectedIndex - 1);
					SetProfile();
					// Both outcomes reset the button to Save As, so a later plain click does not
					// run delete again.
					toolProfile.Text = saveAs;
					toolProfile.Image = saveAsToolStripMenuItem.Image;
				}
				else
				{
					toolProfile.Text = saveAs;
					toolProfile.Image = saveAsToolStripMenuItem.Image;
				}

			}
		}

		/// <summary>
		/// Uses the left source image, else the right; with neither, imgBefore stays unset. Combo
		/// index 0 means automatic. Min and Max come back only on OK.
		/// </summary>
		private void btnLevelTool_Click(object sender, System.EventArgs e)
		{
			BookDriveEditorPro.Dialog.Level lv = new BookDriveEditorPro.Dialog.Level();
			if (this.picLeft.Image != null)
			{
				lv.imgBefore = this.imgSrcLeft;
			}
			if (this.picLeft.Image == null)
			{
				if (this.picRight.Image != null)
				{
					lv.imgBefore = this.imgSrcRight;
				}
			}
			lv.Min = (int)this.numLevelMin.Value;
			lv.Max = (int)this.numLevelMax.Value;
			lv.Auto = ((this.cmbLevel.SelectedIndex == 0) ? (true) : (false));
			if (lv.ShowDialog() == DialogResult.OK)
			{
				this.numLevelMin.Value = lv.Min;
				this.numLevelMax.Value = lv.Max;
			}
		}

		/// <summary>
		/// Index 1 means manual and shows the level panel; any other index, including -1, switches
		/// to Auto.
		/// </summary>
		private void cmbLevel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.cmbLevel.SelectedIndex == 1)
			{
				this.pnGroupLevel.Visible = true;
				dProp.filProp.LevelMode = "Manual";
			}
			else
			{
				this.pnGroupLevel.Visible = false;
				dProp.filProp.LevelMode = "Auto";
			}
		}

		/// <summary>
		/// The tool button is enabled only when the group is enabled and at least one preview holds
		/// an image.
		/// </summary>
		private void groupLevel_EnabledChanged(object sender, System.EventArgs e)
		{
			if (this.groupLevel.Enabled)
			{
				if ((this.picLeft.Image != null) || (this.picRight.Image != null))
				{
					this.btnLevelTool.Enabled = true;
				}
				else
				{
					this.btnLevelTool.Enabled = false;
				}
			}
			else
			{
				this.btnLevelTool.Enabled = false;
			}
		}

		/// <summary>
		/// Same rule as the level tool, for the deskew tool button.
		/// </summary>
		private void groupDeskew_EnabledChanged(object sender, System.EventArgs e)
		{
			if (this.groupDeskew.Enabled)
			{
				if ((this.picLeft.Image != null) || (this.picRight.Image != null))
				{
					this.btnDeskewTool.Enabled = true;
				}
				else
				{
					this.btnDeskewTool.Enabled = false;
				}
			}
			else
			{
				this.btnDeskewTool.Enabled = false;
			}
		}

		/// <summary>
		/// Enables each side's crop button and pad check box from its own preview image only,
		/// whatever the group's Enabled value. The copy buttons are turned off when either side is
		/// empty and back on by the last check when both have images, so that check must stay last.
		/// </summary>
		private void groupCropArea_EnabledChanged(object sender, System.EventArgs e)
		{
			if (this.picLeft.Image != null)
			{
				this.btnCropLeft.Enabled = true;
				this.chkPadLeft.Enabled = true;
			}
			else
			{
				this.btnCropLeft.Enabled = false;
				this.chkPadLeft.Enabled = false;
				this.btnLeftToRight.Enabled = false;
				this.btnRightToLeft.Enabled = false;
			}
			if (this.picRight.Image != null)
			{
				this.btnCropRight.Enabled = true;
				this.chkPadRight.Enabled = true;
			}
			else
			{
				this.btnCropRight.Enabled = false;
				this.chkPadRight.Enabled = false;
				this.btnLeftToRight.Enabled = false;
				this.btnRightToLeft.Enabled = false;
			}
			if ((this.picLeft.Image != null) && (this.picRight.Image != null))
			{
				this.btnLeftToRight.Enabled = true;
				this.btnRightToLeft.Enabled = true;
			}
		}

		private void groupCropArea_Enter(object sender, System.EventArgs e)
		{

		}
	}
}
