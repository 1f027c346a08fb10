/*
 * Exports a Nevron chart control's document as a raster image, PDF or EMF, either to a file or to
 * the clipboard, with a layout of DevExpress editors for size, resolution and format options. The
 * caller assigns ChartControl and may attach LoadSetting and SaveSetting handlers to persist
 * choices. On Shown the form restores each option through LoadSetting, falling back to built-in
 * defaults, and every button first writes the options back through SaveSetting. An export builds
 * an NImageExporter from the chart's document and on-screen size, then asks the lazily built
 * ImageFormat for a format made from the current combo selections. Combo indices are interpreted
 * identically in the format factories, SetFileFilter and the range checks in OnLoadSetting, so
 * they must stay in step with the item order loaded from resources.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Nevron.GraphicsCore;
using Nevron.Chart;
using Nevron.Chart.WinForm;

namespace SelmeVia.NevronChart.Extension
{
	public class NevronChartExportDialog : DevExpress.XtraEditors.XtraForm
	{
		private NChartControl _ChartControl;
		/// <summary>
		/// Cache filled by the ImageFormat getter; both export handlers reset it to null first so
		/// the format reflects the editors' state at click time.
		/// </summary>
		private NImageFormat _ImageFormat;
		private System.ComponentModel.IContainer components = null;

		private DevExpress.XtraEditors.SimpleButton buttonCopyToClipBoard;
		private DevExpress.XtraEditors.SimpleButton buttonSaveToFile;
		private DevExpress.XtraEditors.SimpleButton buttonClose;
		private DevExpress.XtraLayout.LayoutControl layoutControl;
		private DevExpress.XtraEditors.CheckEdit checkEditUseControlDimensions;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupRoot;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemUseControlDimensions;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCopyToClipBoard;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSaveToFile;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemClose;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditImageFormat;
		private DevExpress.XtraEditors.SpinEdit spinEditResolution;
		private DevExpress.XtraEditors.SpinEdit spinEditHeight;
		private DevExpress.XtraEditors.SpinEdit spinEditWidth;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupSize;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemWidth;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHeight;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemResolution;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemImageFormat;
		private DevExpress.XtraEditors.SpinEdit spinEditQuality;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditBitsPerPixel;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditRasterFormat;
		private DevExpress.XtraEditors.CheckEdit checkEditCompressContentStream;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupRaster;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemRasterFormat;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBitsPerPixel;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemQuality;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupPDF;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCompressContentStream;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
		private SaveFileDialog saveFileDialog;

		public NevronChartExportDialog()
		{
			InitializeComponent();
		}

		#region Properties
		/// <summary>
		/// Write-only; the setter re-runs the checkbox handler so width and height immediately pick
		/// up the chart's size and the spin editors are locked or unlocked to match.
		/// </summary>
		public NChartControl ChartControl
		{
			set
			{
				_ChartControl = value;
				checkEditUseControlDimensions_CheckedChanged(null, null);
			}
		}
		public int ImageWidth
		{
			get { return (int)spinEditWidth.Value; }
			set { spinEditWidth.Value = value; }
		}
		public int ImageHeight
		{
			get { return (int)spinEditHeight.Value; }
			set { spinEditHeight.Value = value; }
		}

		/// <summary>
		/// One spin value is used for both horizontal and vertical resolution.
		/// </summary>
		public NResolution ImageResolution
		{
			get
			{
				float res = (float)spinEditResolution.Value;
				return new NResolution(res, res);
			}
		}
		/// <summary>
		/// Index 0 builds a raster format, 1 PDF, 2 EMF; any other index, such as -1 with nothing
		/// selected, leaves the cache and the result null.
		/// </summary>
		public NImageFormat ImageFormat
		{
			get
			{
				if (_ImageFormat == null)
				{
					switch (comboBoxEditImageFormat.SelectedIndex)
					{
					case 0:
						_ImageFormat = CreateFormatRaster();
						break;
					case 1:
						_ImageFormat = CreateFormatPDF();
						break;
					case 2:
						_ImageFormat = CreateFormatEMF();
						break;
					}
				}
				return _ImageFormat;
			}
		}
		#endregion

		#region handling



		/// <summary>
		/// The client area is sized to the root layout group's designed size before the stored
		/// settings are applied.
		/// </summary>
		private void NevronChartExportDialog_Shown(object sender, EventArgs e)
		{
			ClientSize = layoutControlGroupRoot.Size;
			LoadDialogSetting();
		}

		/// <summary>
		/// Settings are read in a fixed order tagged First, Mid and Last so a handler can open and
		/// close a batch. Assigning Checked and SelectedIndex here runs the editors' change
		/// handlers, which toggle editor states and group visibility. The cast on each line must
		/// match the boxed type OnLoadSetting returns for that name, or unboxing throws.
		/// </summary>
		private void LoadDialogSetting()
		{
			checkEditUseControlDimensions.Checked = (bool)OnLoadSetting(pnUseControlDimensions, true, PropertySeq.First);

			int w = (int)OnLoadSetting(pnImageWidth, 400, PropertySeq.Mid);
			int h = (int)OnLoadSetting(pnImageHeight, 300, PropertySeq.Mid);

			spinEditResolution.Value = (decimal)OnLoadSetting(pnResolution, 96m, PropertySeq.Mid);

			comboBoxEditImageFormat.SelectedIndex = (int)OnLoadSetting(pnImageFormat, 0, PropertySeq.Mid);
			comboBoxEditRasterFormat.SelectedIndex = (int)OnLoadSetting(pnRasterFormat, 0, PropertySeq.Mid);
			comboBoxEditBitsPerPixel.SelectedIndex = (int)OnLoadSetting(pnBitsPerPixel, 2, PropertySeq.Mid);
			spinEditQuality.Value = (decimal)OnLoadSetting(pnQuality, 100m, PropertySeq.Mid);

			checkEditCompressContentStream.Checked = (bool)OnLoadSetting(pnCompressContentStream, true, PropertySeq.Last);

			// Stored width and height are used only when the chart's own size is not taken.
			if (checkEditUseControlDimensions.Checked && _ChartControl != null)
			{
				ImageWidth = _ChartControl.Width;
				ImageHeight = _ChartControl.Height;
			}
			else
			{
				ImageWidth = w;
				ImageHeight = h;
			}
		}

		/// <summary>
		/// Written in the same First to Last order as LoadDialogSetting reads them; resolution and
		/// quality are saved as int, which loses nothing because their spin editors allow no
		/// fractions.
		/// </summary>
		private void SaveDialogSetting()
		{
			OnSaveSetting(pnUseControlDimensions, checkEditUseControlDimensions.Checked, PropertySeq.First);
			OnSaveSetting(pnImageWidth, (int)spinEditWidth.Value, PropertySeq.Mid);
			OnSaveSetting(pnImageHeight, (int)spinEditHeight.Value, PropertySeq.Mid);
			OnSaveSetting(pnResolution, (int)spinEditResolution.Value, PropertySeq.Mid);

			OnSaveSetting(pnImageFormat, comboBoxEditImageFormat.SelectedIndex, PropertySeq.Mid);
			OnSaveSetting(pnRasterFormat, comboBoxEditRasterFormat.SelectedIndex, PropertySeq.Mid);
			OnSaveSetting(pnBitsPerPixel, comboBoxEditBitsPerPixel.SelectedIndex, PropertySeq.Mid);
			OnSaveSetting(pnQuality, (int)spinEditQuality.Value, PropertySeq.Mid);

			OnSaveSetting(pnCompressContentStream, checkEditCompressContentStream.Checked, PropertySeq.Last);
		}
		#region Settingmanagement for this dialog
		private const string pnUseControlDimensions = "UseControlDimensions";
		private const string pnImageWidth = "ImageWidth";
		private const string pnImageHeight = "ImageHeight";
		private const string pnResolution = "Resolution";

		private const string pnImageFormat = "ImageFormat";
		private const string pnRasterFormat = "RasterFormat";
		private const string pnBitsPerPixel = "BitsPerPixel";
		private const string pnQuality = "Quality";

		private const string pnCompressContentStream = "CompressContentStream";

		/// <summary>
		/// Returns aDefault when no handler is attached or the handler leaves PropertyValue null.
		/// Otherwise the value is converted by property name: booleans, ints for sizes and indices,
		/// and decimal for resolution and quality. Out-of-range values keep the default: a stored
		/// width of 0 gives 400, and an ImageFormat of 5 gives 0. Conversion or handler exceptions
		/// are swallowed, also leaving the default.
		/// </summary>
		protected object OnLoadSetting(string aPropertyName, object aDefault, PropertySeq aSeq)
		{
			object res = aDefault;
			if (LoadSetting != null)
			{
				StoreSettingEventArgs eva = new StoreSettingEventArgs(aPropertyName, aSeq);
				try
				{
					LoadSetting(this, eva);

					if (eva.PropertyValue != null)
					{
						switch (aPropertyName)
						{
						case pnUseControlDimensions:
						case pnCompressContentStream:
							res = Convert.ToBoolean(eva.PropertyValue);
							break;
						case pnImageWidth:
						case pnImageHeight:
							int w = Convert.ToInt32(eva.PropertyValue);
							if (w > 0) res = w;
							break;
						case pnResolution:
						case pnQuality:
							res = (decimal)Convert.ToInt32(eva.PropertyValue);
							break;
						case pnImageFormat:
							int imageFormat = Convert.ToInt32(eva.PropertyValue);
							if (imageFormat >= 0 && imageFormat <= 2) res = imageFormat;
							break;
						case pnRasterFormat:
							int rasterFormat = Convert.ToInt32(eva.PropertyValue);
							if (rasterFormat >= 0 && rasterFormat <= 4) res = rasterFormat;
							break;
						case pnBitsPerPixel:
							int bitsPerPixel = Convert.ToInt32(eva.PropertyValue);
							if (bitsPerPixel >= 0 && bitsPerPixel <= 2) res = bitsPerPixel;
							break;
						}
					}
				}
				catch
				{
				}
				if (res == null) res = aDefault;
			}
			return res;
		}
		/// <summary>
		/// Exceptions thrown by the handler are swallowed, so a failing store does not stop the
		/// export that follows.
		/// </summary>
		protected void OnSaveSetting(string aPropertyName, object aPropertyValue, PropertySeq aSeq)
		{
			if (SaveSetting != null)
			{
				try
				{
					SaveSetting(this, new StoreSettingEventArgs(aPropertyName, aPropertyValue, aSeq));
				}
				catch
				{
				}
			}

		}

		/// <summary>
		/// Public delegate fields, not events; they must be assigned before the form is shown for
		/// the stored values to be read.
		/// </summary>
		public StoreSettingEventHandler LoadSetting;
		public StoreSettingEventHandler SaveSetting;

		#endregion


		/// <summary>
		/// Also called from the ChartControl setter with null arguments. When unchecked, the
		/// editors are unlocked but keep whatever size they last held.
		/// </summary>
		private void checkEditUseControlDimensions_CheckedChanged(object sender, EventArgs e)
		{
			if (checkEditUseControlDimensions.Checked && _ChartControl != null)
			{
				ImageWidth = _ChartControl.Width;
				ImageHeight = _ChartControl.Height;
				spinEditWidth.Enabled = false;
				spinEditHeight.Enabled = false;
			}
			else
			{
				spinEditWidth.Enabled = true;
				spinEditHeight.Enabled = true;
			}
		}

		/// <summary>
		/// Quality applies only to raster index 1, which CreateFormatRaster builds as JPEG.
		/// </summary>
		private void comboBoxEditRasterFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			spinEditQuality.Enabled = comboBoxEditRasterFormat.SelectedIndex == 1;
		}

		/// <summary>
		/// Both option groups are hidden first, then at most one is shown; EMF, index 2, has no
		/// options and shows neither.
		/// </summary>
		private void comboBoxEditImageFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			layoutControlGroupRaster.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			layoutControlGroupPDF.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			switch (comboBoxEditImageFormat.SelectedIndex)
			{
			case 0:
				layoutControlGroupRaster.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				break;
			case 1:
				layoutControlGroupPDF.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				break;
			}
		}

		/// <summary>
		/// Raster indices 0 to 4 map to BMP, JPEG, PNG, GIF and TIFF; bits-per-pixel indices 0 to 2
		/// map to 16-bit ARGB1555, 24-bit RGB and 32-bit ARGB.
		/// </summary>
		private NImageFormat CreateFormatRaster()
		{
			NRasterImageFormat format = null;
			switch (comboBoxEditRasterFormat.SelectedIndex)
			{
			case 0:
				format = new NBitmapImageFormat();
				break;
			case 1:
				format = new NJpegImageFormat();
				((NJpegImageFormat)format).Quality = (int)spinEditQuality.Value;
				break;
			case 2:
				format = new NPngImageFormat();
				break;
			case 3:
				format = new NGifImageFormat();
				break;
			case 4:
				format = new NTiffImageFormat();
				break;
			}

			switch (comboBoxEditBitsPerPixel.SelectedIndex)
			{
			case 0:
				format.PixelFormat = System.Drawing.Imaging.PixelFormat.Format16bppArgb1555;
				break;
			case 1:
				format.PixelFormat = System.Drawing.Imaging.PixelFormat.Format24bppRgb;
				break;
			case 2:
				format.PixelFormat = System.Drawing.Imaging.PixelFormat.Format32bppArgb;
				break;
			}
			return format;
		}
		private NImageFormat CreateFormatPDF()
		{
			NPdfImageFormat format = new NPdfImageFormat();
			format.CompressContentStream = checkEditCompressContentStream.Checked;
			return format;
		}
		private NImageFormat CreateFormatEMF()
		{
			return new NEmfImageFormat();
		}
		#endregion

		/// <summary>
		/// Settings are saved before the file dialog, so they persist even if the user cancels.
		/// Exceptions, including one raised when no chart has been assigned, are reported in a
		/// message box.
		/// </summary>
		private void buttonSaveToFile_Click(object sender, EventArgs e)
		{
			try
			{
				SaveDialogSetting();
				SetFileFilter();
				if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
				{
					_ImageFormat = null;

					NImageExporter exporter = new NImageExporter(_ChartControl.Document, new NSize(_ChartControl.Width, _ChartControl.Height));
					// Pixel size scales the entered size by resolution over 96, multiplying before
					// the integer division: 400 wide at 150 gives 60000 / 96 = 625, and 401 gives
					// 626 after truncation.
					exporter.SaveToFile(saveFileDialog.FileName, new NSize(ImageWidth * (int)spinEditResolution.Value / 96, ImageHeight * (int)spinEditResolution.Value / 96), ImageResolution, ImageFormat);
				}
			}
			catch (Exception ex)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(this, NevronChartExportStrings.rsExportFailed + ": " + ex.Message, NevronChartExportStrings.rsError,
														   MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Builds a filter of the chosen format's entry followed by an all-files entry. An existing
		/// file name keeps its base name but takes the new extension, so report.png becomes
		/// report.pdf after PDF is chosen.
		/// </summary>
		private void SetFileFilter()
		{
			string filter = "";
			string defext = "";
			switch (comboBoxEditImageFormat.SelectedIndex)
			{
			case 0:
				switch (comboBoxEditRasterFormat.SelectedIndex)
				{
				case 0:
					filter = NevronChartExportStrings.rsFileFilterBMP + " (*.bmp)|*.bmp|";
					defext = ".bmp";
					break;
				case 1:
					filter = NevronChartExportStrings.rsFileFilterJPEG + " (*.jpg)|*.jpg|";
					defext = ".jpg";
					break;
				case 2:
					filter = NevronChartExportStrings.rsFileFilterPNG + " (*.png)|*.png|";
					defext = ".png";
					break;
				case 3:
					filter = NevronChartExportStrings.rsFileFilterGIF + " (*.gif)|*.gif|";
					defext = ".gif";
					break;
				case 4:
					filter = NevronChartExportStrings.rsFileFilterTIFF + " (*.tif)|*.tif|";
					defext = ".tif";
					break;
				}
				break;
			case 1:
				filter = NevronChartExportStrings.rsFileFilterPDF + " (*.pdf)|*.pdf|";
				defext = ".pdf";
				break;
			case 2:
				filter = NevronChartExportStrings.rsFileFilterEMF + " (*.emf)|*.emf|";
				defext = ".emf";
				break;
			}
			filter += NevronChartExportStrings.rsFileFilterAll + " (*.*)|*.*"; ;
			saveFileDialog.Filter = filter;
			// The name is empty the first time the dialog is used, so a default name with the
			// format's extension is supplied.
			if (String.IsNullOrEmpty(saveFileDialog.FileName)) saveFileDialog.FileName = "CDLWinChart" + defext;
			else
				saveFileDialog.FileName = System.IO.Path.ChangeExtension(saveFileDialog.FileName, defext);
		}
		/// <summary>
		/// Follows the same steps and size scaling as saving to a file, but without a file dialog.
		/// </summary>
		private void buttonCopyToClipBoard_Click(object sender, EventArgs e)
		{
			try
			{
				SaveDialogSetting();
				_ImageFormat = null;

				NImageExporter exporter = new NImageExporter(_ChartControl.Document, new NSize(_ChartControl.Width, _ChartControl.Height));
				exporter.CopyToClipboard(new NSize(ImageWidth * (int)spinEditResolution.Value / 96, ImageHeight * (int)spinEditResolution.Value / 96), ImageResolution, ImageFormat);
			}
			catch (Exception ex)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(this, NevronChartExportStrings.rsCopyToClipboardFailed + ": " + ex.Message, NevronChartExportStrings.rsError,
														   MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Persists the options without exporting; InitializeComponent gives this button a
		/// DialogResult of Cancel.
		/// </summary>
		private void buttonClose_Click(object sender, EventArgs e)
		{
			SaveDialogSetting();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the editors and the layout items, takes captions, combo items and masks from
		/// resources, and wires every event handler used above, including Shown. The order of the
		/// combo items here sets the meaning of each index used elsewhere. Quality is limited to
		/// 1..100 and resolution to 1..10000.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NevronChartExportDialog));
			buttonCopyToClipBoard = new DevExpress.XtraEditors.SimpleButton();
			layoutControl = new DevExpress.XtraLayout.LayoutControl();
			checkEditCompressContentStream = new DevExpress.XtraEditors.CheckEdit();
			spinEditQuality = new DevExpress.XtraEditors.SpinEdit();
			comboBoxEditBitsPerPixel = new DevExpress.XtraEditors.ComboBoxEdit();
			comboBoxEditRasterFormat = new DevExpress.XtraEditors.ComboBoxEdit();
			comboBoxEditImageFormat = new DevExpress.XtraEditors.ComboBoxEdit();
			spinEditResolution = new DevExpress.XtraEditors.SpinEdit();
			checkEditUseControlDimensions = new DevExpress.XtraEditors.CheckEdit();
			buttonClose = new DevExpress.XtraEditors.SimpleButton();
			buttonSaveToFile = new DevExpress.XtraEditors.SimpleButton();
			spinEditHeight = new DevExpress.XtraEditors.SpinEdit();
			spinEditWidth = new DevExpress.XtraEditors.SpinEdit();
			layoutControlGroupRoot = new DevExpress.XtraLayout.LayoutControlGroup();
			emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			layoutControlItemUseControlDimensions = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItemCopyToClipBoard = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItemSaveToFile = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItemClose = new DevExpress.XtraLayout.LayoutControlItem();
			emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
			layoutControlGroupSize = new DevExpress.XtraLayout.LayoutControlGroup();
			layoutControlItemWidth = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItemHeight = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItemResolution = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItemImageFormat = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlGroupRaster = new DevExpress.XtraLayout.LayoutControlGroup();
			layoutControlItemBitsPerPixel = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItemQuality = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItemRasterFormat = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlGroupPDF = new DevExpress.XtraLayout.LayoutControlGroup();
			layoutControlItemCompressContentStream = new DevExpress.XtraLayout.LayoutControlItem();
			emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
			saveFileDialog = new SaveFileDialog();
			((System.ComponentModel.ISupportInitialize)(layoutControl)).BeginInit();
			layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(checkEditCompressContentStream.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(spinEditQuality.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(comboBoxEditBitsPerPixel.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(comboBoxEditRasterFormat.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(comboBoxEditImageFormat.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(spinEditResolution.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(checkEditUseControlDimensions.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(spinEditHeight.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(spinEditWidth.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlGroupRoot)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItemUseControlDimensions)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItemCopyToClipBoard)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItemSaveToFile)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItemClose)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlGroupSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItemWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItemHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItemResolution)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItemImageFormat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlGroupRaster)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItemBitsPerPixel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItemQuality)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItemRasterFormat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlGroupPDF)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItemCompressContentStream)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(emptySpaceItem3)).BeginInit();
			SuspendLayout();

			resources.ApplyResources(buttonCopyToClipBoard, "buttonCopyToClipBoard");
			buttonCopyToClipBoard.Name = "buttonCopyToClipBoard";
			buttonCopyToClipBoard.StyleController = layoutControl;
			buttonCopyToClipBoard.Click += new EventHandler(buttonCopyToClipBoard_Click);

			layoutControl.Controls.Add(checkEditCompressContentStream);
			layoutControl.Controls.Add(spinEditQuality);
			layoutControl.Controls.Add(comboBoxEditBitsPerPixel);
			layoutControl.Controls.Add(comboBoxEditRasterFormat);
			layoutControl.Controls.Add(comboBoxEditImageFormat);
			layoutControl.Controls.Add(spinEditResolution);
			layoutControl.Controls.Add(checkEditUseControlDimensions);
			layoutControl.Controls.Add(buttonClose);
			layoutControl.Controls.Add(buttonCopyToClipBoard);
			layoutControl.Controls.Add(buttonSaveToFile);
			layoutControl.Controls.Add(spinEditHeight);
			layoutControl.Controls.Add(spinEditWidth);
			resources.ApplyResources(layoutControl, "layoutControl");
			layoutControl.Name = "layoutControl";
			layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1043, 238, 540, 568);
			layoutControl.Root = layoutControlGroupRoot;

			resources.ApplyResources(checkEditCompressContentStream, "checkEditCompressContentStream");
			checkEditCompressContentStream.Name = "checkEditCompressContentStream";
			checkEditCompressContentStream.Properties.Caption = resources.GetString("checkEditCompressContentStream.Properties.Caption");
			checkEditCompressContentStream.StyleController = layoutControl;

			resources.ApplyResources(spinEditQuality, "spinEditQuality");
			spinEditQuality.Name = "spinEditQuality";
			spinEditQuality.Properties.Appearance.Options.UseTextOptions = true;
			spinEditQuality.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			spinEditQuality.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			spinEditQuality.Properties.IsFloatValue = false;
			spinEditQuality.Properties.Mask.EditMask = resources.GetString("spinEditQuality.Properties.Mask.EditMask");
			spinEditQuality.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			spinEditQuality.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
			spinEditQuality.StyleController = layoutControl;

			resources.ApplyResources(comboBoxEditBitsPerPixel, "comboBoxEditBitsPerPixel");
			comboBoxEditBitsPerPixel.Name = "comboBoxEditBitsPerPixel";
			comboBoxEditBitsPerPixel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEditBitsPerPixel.Properties.Buttons"))});
			comboBoxEditBitsPerPixel.Properties.Items.AddRange(new object[] {
				resources.GetString("comboBoxEditBitsPerPixel.Properties.Items"),
				resources.GetString("comboBoxEditBitsPerPixel.Properties.Items1"),
				resources.GetString("comboBoxEditBitsPerPixel.Properties.Items2")});
			comboBoxEditBitsPerPixel.StyleController = layoutControl;

			resources.ApplyResources(comboBoxEditRasterFormat, "comboBoxEditRasterFormat");
			comboBoxEditRasterFormat.Name = "comboBoxEditRasterFormat";
			comboBoxEditRasterFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEditRasterFormat.Properties.Buttons"))});
			comboBoxEditRasterFormat.Properties.Items.AddRange(new object[] {
				resources.GetString("comboBoxEditRasterFormat.Properties.Items"),
				resources.GetString("comboBoxEditRasterFormat.Properties.Items1"),
				resources.GetString("comboBoxEditRasterFormat.Properties.Items2"),
				resources.GetString("comboBoxEditRasterFormat.Properties.Items3"),
				resources.GetString("comboBoxEditRasterFormat.Properties.Items4")});
			comboBoxEditRasterFormat.StyleController = layoutControl;
			comboBoxEditRasterFormat.SelectedIndexChanged += new EventHandler(comboBoxEditRasterFormat_SelectedIndexChanged);

			resources.ApplyResources(comboBoxEditImageFormat, "comboBoxEditImageFormat");
			comboBoxEditImageFormat.Name = "comboBoxEditImageFormat";
			comboBoxEditImageFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEditImageFormat.Properties.Buttons"))});
			comboBoxEditImageFormat.Properties.Items.AddRange(new object[] {
				resources.GetString("comboBoxEditImageFormat.Properties.Items"),
				resources.GetString("comboBoxEditImageFormat.Properties.Items1"),
				resources.GetString("comboBoxEditImageFormat.Properties.Items2")});
			comboBoxEditImageFormat.StyleController = layoutControl;
			comboBoxEditImageFormat.SelectedIndexChanged += new EventHandler(comboBoxEditImageFormat_SelectedIndexChanged);

			resources.ApplyResources(spinEditResolution, "spinEditResolution");
			spinEditResolution.Name = "spinEditResolution";
			spinEditResolution.Properties.Appearance.Options.UseTextOptions = true;
			spinEditResolution.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			spinEditResolution.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			spinEditResolution.Properties.IsFloatValue = false;
			spinEditResolution.Properties.Mask.EditMask = resources.GetString("spinEditResolution.Properties.Mask.EditMask");
			spinEditResolution.Properties.MaxValue = new decimal(new int[] { 10000, 0, 0, 0 });
			spinEditResolution.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
			spinEditResolution.StyleController = layoutControl;

			resources.ApplyResources(checkEditUseControlDimensions, "checkEditUseControlDimensions");
			checkEditUseControlDimensions.Name = "checkEditUseControlDimensions";
			checkEditUseControlDimensions.Properties.Caption = resources.GetString("checkEditUseControlDimensions.Properties.Caption");
			checkEditUseControlDimensions.StyleController = layoutControl;
			checkEditUseControlDimensions.CheckedChanged += new EventHandler(checkEditUseControlDimensions_CheckedChanged);

			resources.ApplyResources(buttonClose, "buttonClose");
			buttonClose.DialogResult = DialogResult.Cancel;
			buttonClose.Name = "buttonClose";
			buttonClose.StyleController = layoutControl;
			buttonClose.Click += new EventHandler(buttonClose_Click);

			resources.ApplyResources(buttonSaveToFile, "buttonSaveToFile");
			buttonSaveToFile.Name = "buttonSaveToFile";
			buttonSaveToFile.StyleController = layoutControl;
			buttonSaveToFile.Click += new EventHandler(buttonSaveToFile_Click);

			resources.ApplyResources(spinEditHeight, "spinEditHeight");
			spinEditHeight.Name = "spinEditHeight";
			spinEditHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			spinEditHeight.Properties.IsFloatValue = false;
			spinEditHeight.Properties.Mask.EditMask = resources.GetString("spinEditHeight.Properties.Mask.EditMask");
			spinEditHeight.StyleController = layoutControl;

			resources.ApplyResources(spinEditWidth, "spinEditWidth");
			spinEditWidth.Name = "spinEditWidth";
			spinEditWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			spinEditWidth.Properties.IsFloatValue = false;
			spinEditWidth.Properties.Mask.EditMask = resources.GetString("spinEditWidth.Properties.Mask.EditMask");
			spinEditWidth.StyleController = layoutControl;

			resources.ApplyResources(layoutControlGroupRoot, "layoutControlGroupRoot");
			layoutControlGroupRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			layoutControlGroupRoot.GroupBordersVisible = false;
			layoutControlGroupRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				emptySpaceItem1,
				layoutControlItemUseControlDimensions,
				layoutControlItemCopyToClipBoard,
				layoutControlItemSaveToFile,
				layoutControlItemClose,
				emptySpaceItem2,
				layoutControlGroupSize,
				layoutControlItemResolution,
				layoutControlItemImageFormat,
				layoutControlGroupRaster,
				layoutControlGroupPDF,
				emptySpaceItem3});
			layoutControlGroupRoot.Location = new System.Drawing.Point(0, 0);
			layoutControlGroupRoot.Name = "Root";
			layoutControlGroupRoot.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			layoutControlGroupRoot.Size = new System.Drawing.Size(413, 294);
			layoutControlGroupRoot.TextVisible = false;

			emptySpaceItem1.AllowHotTrack = false;
			resources.ApplyResources(emptySpaceItem1, "emptySpaceItem1");
			emptySpaceItem1.Location = new System.Drawing.Point(0, 214);
			emptySpaceItem1.Name = "emptySpaceItem1";
			emptySpaceItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			emptySpaceItem1.Size = new System.Drawing.Size(403, 44);
			emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);

			layoutControlItemUseControlDimensions.Control = checkEditUseControlDimensions;
			resources.ApplyResources(layoutControlItemUseControlDimensions, "layoutControlItemUseControlDimensions");
			layoutControlItemUseControlDimensions.Location = new System.Drawing.Point(0, 0);
			layoutControlItemUseControlDimensions.Name = "layoutControlItemUseControlDimensions";
			layoutControlItemUseControlDimensions.Size = new System.Drawing.Size(266, 48);
			layoutControlItemUseControlDimensions.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItemUseControlDimensions.TextToControlDistance = 0;
			layoutControlItemUseControlDimensions.TextVisible = false;

			layoutControlItemCopyToClipBoard.Control = buttonCopyToClipBoard;
			resources.ApplyResources(layoutControlItemCopyToClipBoard, "layoutControlItemCopyToClipBoard");
			layoutControlItemCopyToClipBoard.Location = new System.Drawing.Point(0, 258);
			layoutControlItemCopyToClipBoard.Name = "layoutControlItemCopyToClipBoard";
			layoutControlItemCopyToClipBoard.Size = new System.Drawing.Size(124, 26);
			layoutControlItemCopyToClipBoard.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItemCopyToClipBoard.TextToControlDistance = 0;
			layoutControlItemCopyToClipBoard.TextVisible = false;

			layoutControlItemSaveToFile.Control = buttonSaveToFile;
			resources.ApplyResources(layoutControlItemSaveToFile, "layoutControlItemSaveToFile");
			layoutControlItemSaveToFile.Location = new System.Drawing.Point(124, 258);
			layoutControlItemSaveToFile.MaxSize = new System.Drawing.Size(0, 26);
			layoutControlItemSaveToFile.MinSize = new System.Drawing.Size(124, 26);
			layoutControlItemSaveToFile.Name = "layoutControlItemSaveToFile";
			layoutControlItemSaveToFile.Size = new System.Drawing.Size(124, 26);
			layoutControlItemSaveToFile.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			layoutControlItemSaveToFile.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItemSaveToFile.TextToControlDistance = 0;
			layoutControlItemSaveToFile.TextVisible = false;

			layoutControlItemClose.Control = buttonClose;
			resources.ApplyResources(layoutControlItemClose, "layoutControlItemClose");
			layoutControlItemClose.Location = new System.Drawing.Point(279, 258);
			layoutControlItemClose.MaxSize = new System.Drawing.Size(0, 26);
			layoutControlItemClose.MinSize = new System.Drawing.Size(124, 26);
			layoutControlItemClose.Name = "layoutControlItemClose";
			layoutControlItemClose.Size = new System.Drawing.Size(124, 26);
			layoutControlItemClose.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			layoutControlItemClose.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItemClose.TextToControlDistance = 0;
			layoutControlItemClose.TextVisible = false;

			emptySpaceItem2.AllowHotTrack = false;
			resources.ApplyResources(emptySpaceItem2, "emptySpaceItem2");
			emptySpaceItem2.Location = new System.Drawing.Point(248, 258);
			emptySpaceItem2.Name = "emptySpaceItem2";
			emptySpaceItem2.Size = new System.Drawing.Size(31, 26);
			emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);

			resources.ApplyResources(layoutControlGroupSize, "layoutControlGroupSize");
			layoutControlGroupSize.GroupBordersVisible = false;
			layoutControlGroupSize.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				layoutControlItemWidth,
				layoutControlItemHeight});
			layoutControlGroupSize.Location = new System.Drawing.Point(266, 0);
			layoutControlGroupSize.Name = "layoutControlGroupSize";
			layoutControlGroupSize.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			layoutControlGroupSize.Size = new System.Drawing.Size(137, 48);
			layoutControlGroupSize.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			layoutControlGroupSize.TextVisible = false;

			layoutControlItemWidth.Control = spinEditWidth;
			resources.ApplyResources(layoutControlItemWidth, "layoutControlItemWidth");
			layoutControlItemWidth.Location = new System.Drawing.Point(0, 0);
			layoutControlItemWidth.MaxSize = new System.Drawing.Size(0, 24);
			layoutControlItemWidth.MinSize = new System.Drawing.Size(137, 24);
			layoutControlItemWidth.Name = "layoutControlItemWidth";
			layoutControlItemWidth.Size = new System.Drawing.Size(137, 24);
			layoutControlItemWidth.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			layoutControlItemWidth.TextSize = new System.Drawing.Size(69, 13);

			layoutControlItemHeight.Control = spinEditHeight;
			resources.ApplyResources(layoutControlItemHeight, "layoutControlItemHeight");
			layoutControlItemHeight.Location = new System.Drawing.Point(0, 24);
			layoutControlItemHeight.MaxSize = new System.Drawing.Size(0, 24);
			layoutControlItemHeight.MinSize = new System.Drawing.Size(137, 24);
			layoutControlItemHeight.Name = "layoutControlItemHeight";
			layoutControlItemHeight.Size = new System.Drawing.Size(137, 24);
			layoutControlItemHeight.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			layoutControlItemHeight.TextSize = new System.Drawing.Size(69, 13);

			layoutControlItemResolution.Control = spinEditResolution;
			resources.ApplyResources(layoutControlItemResolution, "layoutControlItemResolution");
			layoutControlItemResolution.Location = new System.Drawing.Point(0, 48);
			layoutControlItemResolution.MaxSize = new System.Drawing.Size(155, 24);
			layoutControlItemResolution.MinSize = new System.Drawing.Size(108, 24);
			layoutControlItemResolution.Name = "layoutControlItemResolution";
			layoutControlItemResolution.Size = new System.Drawing.Size(403, 24);
			layoutControlItemResolution.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			layoutControlItemResolution.TextSize = new System.Drawing.Size(69, 13);

			layoutControlItemImageFormat.Control = comboBoxEditImageFormat;
			resources.ApplyResources(layoutControlItemImageFormat, "layoutControlItemImageFormat");
			layoutControlItemImageFormat.Location = new System.Drawing.Point(0, 72);
			layoutControlItemImageFormat.Name = "layoutControlItemImageFormat";
			layoutControlItemImageFormat.Size = new System.Drawing.Size(403, 24);
			layoutControlItemImageFormat.TextSize = new System.Drawing.Size(69, 13);

			layoutControlGroupRaster.CaptionImagePadding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			resources.ApplyResources(layoutControlGroupRaster, "layoutControlGroupRaster");
			layoutControlGroupRaster.GroupBordersVisible = false;
			layoutControlGroupRaster.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				layoutControlItemBitsPerPixel,
				layoutControlItemQuality,
				layoutControlItemRasterFormat});
			layoutControlGroupRaster.Location = new System.Drawing.Point(0, 118);
			layoutControlGroupRaster.Name = "layoutControlGroupRaster";
			layoutControlGroupRaster.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			layoutControlGroupRaster.Size = new System.Drawing.Size(403, 73);
			layoutControlGroupRaster.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);

			layoutControlItemBitsPerPixel.Control = comboBoxEditBitsPerPixel;
			resources.ApplyResources(layoutControlItemBitsPerPixel, "layoutControlItemBitsPerPixel");
			layoutControlItemBitsPerPixel.Location = new System.Drawing.Point(0, 25);
			layoutControlItemBitsPerPixel.MaxSize = new System.Drawing.Size(157, 24);
			layoutControlItemBitsPerPixel.MinSize = new System.Drawing.Size(127, 24);
			layoutControlItemBitsPerPixel.Name = "layoutControlItemBitsPerPixel";
			layoutControlItemBitsPerPixel.Size = new System.Drawing.Size(403, 24);
			layoutControlItemBitsPerPixel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			layoutControlItemBitsPerPixel.TextSize = new System.Drawing.Size(69, 13);

			layoutControlItemQuality.Control = spinEditQuality;
			resources.ApplyResources(layoutControlItemQuality, "layoutControlItemQuality");
			layoutControlItemQuality.Location = new System.Drawing.Point(0, 49);
			layoutControlItemQuality.MaxSize = new System.Drawing.Size(157, 24);
			layoutControlItemQuality.MinSize = new System.Drawing.Size(127, 24);
			layoutControlItemQuality.Name = "layoutControlItemQuality";
			layoutControlItemQuality.Size = new System.Drawing.Size(403, 24);
			layoutControlItemQuality.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			layoutControlItemQuality.TextSize = new System.Drawing.Size(69, 13);

			layoutControlItemRasterFormat.Control = comboBoxEditRasterFormat;
			resources.ApplyResources(layoutControlItemRasterFormat, "layoutControlItemRasterFormat");
			layoutControlItemRasterFormat.Location = new System.Drawing.Point(0, 0);
			layoutControlItemRasterFormat.MaxSize = new System.Drawing.Size(157, 25);
			layoutControlItemRasterFormat.MinSize = new System.Drawing.Size(127, 25);
			layoutControlItemRasterFormat.Name = "layoutControlItemRasterFormat";
			layoutControlItemRasterFormat.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 3, 2);
			layoutControlItemRasterFormat.Size = new System.Drawing.Size(403, 25);
			layoutControlItemRasterFormat.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			layoutControlItemRasterFormat.TextSize = new System.Drawing.Size(69, 13);

			resources.ApplyResources(layoutControlGroupPDF, "layoutControlGroupPDF");
			layoutControlGroupPDF.GroupBordersVisible = false;
			layoutControlGroupPDF.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				layoutControlItemCompressContentStream});
			layoutControlGroupPDF.Location = new System.Drawing.Point(0, 191);
			layoutControlGroupPDF.Name = "layoutControlGroupPDF";
			layoutControlGroupPDF.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			layoutControlGroupPDF.Size = new System.Drawing.Size(403, 23);
			layoutControlGroupPDF.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			layoutControlGroupPDF.TextVisible = false;

			layoutControlItemCompressContentStream.Control = checkEditCompressContentStream;
			resources.ApplyResources(layoutControlItemCompressContentStream, "layoutControlItemCompressContentStream");
			layoutControlItemCompressContentStream.Location = new System.Drawing.Point(0, 0);
			layoutControlItemCompressContentStream.Name = "layoutControlItemCompressContentStream";
			layoutControlItemCompressContentStream.Size = new System.Drawing.Size(403, 23);
			layoutControlItemCompressContentStream.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItemCompressContentStream.TextToControlDistance = 0;
			layoutControlItemCompressContentStream.TextVisible = false;

			emptySpaceItem3.AllowHotTrack = false;
			resources.ApplyResources(emptySpaceItem3, "emptySpaceItem3");
			emptySpaceItem3.Location = new System.Drawing.Point(0, 96);
			emptySpaceItem3.Name = "emptySpaceItem3";
			emptySpaceItem3.Size = new System.Drawing.Size(403, 22);
			emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);

			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(layoutControl);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "NevronChartExportDialog";
			Shown += new EventHandler(NevronChartExportDialog_Shown);
			((System.ComponentModel.ISupportInitialize)(layoutControl)).EndInit();
			layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(checkEditCompressContentStream.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(spinEditQuality.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(comboBoxEditBitsPerPixel.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(comboBoxEditRasterFormat.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(comboBoxEditImageFormat.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(spinEditResolution.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(checkEditUseControlDimensions.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(spinEditHeight.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(spinEditWidth.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlGroupRoot)).EndInit();
			((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItemUseControlDimensions)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItemCopyToClipBoard)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItemSaveToFile)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItemClose)).EndInit();
			((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlGroupSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItemWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItemHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItemResolution)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItemImageFormat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlGroupRaster)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItemBitsPerPixel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItemQuality)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItemRasterFormat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlGroupPDF)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItemCompressContentStream)).EndInit();
			((System.ComponentModel.ISupportInitialize)(emptySpaceItem3)).EndInit();
			ResumeLayout(false);
		}
	}
}
