/*
 * Shows one logger in a modal ribbon dialog whose FrameLogger does the real work; this form picks
 * the visible buttons for the chosen style, turns ribbon clicks into frame calls and guards
 * closing. Execute is the entry point: it builds the form, hides buttons by style, fills the
 * frame, shows it modally and disposes it. The constructor seeds three status-bar items from
 * FormBrowse and subscribes to static connection and auto-download events, which FormClosed
 * removes again; handlers that may run off the UI thread post their updates through BeginInvoke.
 * The layout gallery previews a layout on hover, restores it on leave and commits it on click,
 * with layoutSettings holding the committed choice.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace BriteNo
{
	public partial class FormLogger : DevExpress.XtraBars.Ribbon.RibbonForm
	{
		/// <summary>
		/// Set only by Save and Exit after a successful save, so FormClosing skips the discard
		/// prompt.
		/// </summary>
		bool _DoNotAsk;
		/// <summary>
		/// Set by Execute before the form is shown; it decides button visibility, what Changed
		/// enables, whether closing prompts and how Alarm Setting acts.
		/// </summary>
		FormLoggerStyle _Style;
		/// <summary>
		/// Loaded in FormLogger_Load and handed back to the frame and persisted in
		/// FormLogger_FormClosing.
		/// </summary>
		FormLoggerSettings settings;
		/// <summary>
		/// Becomes true after the first click on the interface status item; from then on a click
		/// while the log window is open only closes it.
		/// </summary>
		bool _FormLogOpenByMe;
		
		/// <summary>
		/// Builds, shows modally and disposes one logger dialog; the call returns only after the
		/// dialog has closed.
		/// </summary>
		public static void Execute(Form aOwner, LoggerRecord aLogger, FormLoggerStyle aStyle, CDLProtocol aProtocol)
		{
			// The wait cursor is reset in the finally block, so it is restored even when
			// FillControls or ShowDialog throws.
			FormBrowse._Me.Cursor = Cursors.WaitCursor;
			FormLogger f = null;
			
			try
			{
				f = new FormLogger();
				f._Style = aStyle;
				// Styles not listed here keep the Designer visibility of every button.
				switch (aStyle)
				{
					case FormLoggerStyle.Open:
					{
						f.barButtonAlarmSetting.Caption = Properties.Resources.ButtonAlarmSettingCaption;
						f.barButtonDownload.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
						f.barButtonProgramming.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
						f.barButtonPasswords.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
						f.barButtonApplyChanges.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
						f.barButtonLCDTexts.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
						
						break;
					}
					case FormLoggerStyle.Programming:
					{
						f.barButtonDownload.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
						f.barButtonCorrection.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
						f.barButtonSave.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
						f.barButtonApplyChanges.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
						f.barButtonEvaluate.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
						break;
					}
					case FormLoggerStyle.Download:
					{
						f.barButtonProgramming.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
						f.barButtonPasswords.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
						f.barButtonSave.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
						f.barButtonLCDTexts.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
						break;
					}
				}
				
				// The frame is filled before ShowDialog because Load and Shown read
				// frameLogger.Logger and its channels.
				f.frameLogger.FillControls(aLogger, aStyle, aProtocol);
				// ShowDialog does not dispose the form on close, so the finally block disposes it.
				f.ShowDialog(aOwner);
			}
			finally
			{
				FormBrowse._Me.Cursor = Cursors.Default;
				if (f != null)
				{
					f.Dispose();
				}
			}
		}
		
		/// <summary>
		/// The committed layout; hover and leave compare against it, and only a gallery click
		/// replaces it.
		/// </summary>
		LayoutSettings layoutSettings = new LayoutSettings(FrameLogger.LoggerLayoutType.Vertical, 4);
		public FormLogger()
		{
			InitializeComponent();
			
			// Status items show the current state at construction, before any change event
			// arrives.
			setAutoDownloadStatus(FormBrowse._Me.AutoDownloadStatus);
			setInterfaceConnectedStatus(FormBrowse._Me.InterfaceConnectedStatus);
			setModemConnectedStatus(FormBrowse._Me.ModemConnectedStatus);
			
			// These are static events; FormClosed removes the same handlers so the publishers stop
			// calling into this form.
			CDLConnectionManager.ConnectionChanged += ConnectionChanged;
			CDLProtocol.ModemConnectionChanged += ModemConnectionChanged;
			FormBrowse.AutoDownloadManager.OnAutoDownloadRunningChanged += AutoDownloadRunningChanged;
			FormBrowse.AutoDownloadManager.OnAutoDownloadStatusDisplay += new AutoDownloadManager.AutoDownloadStatusDisplay(AutoDownloadStatusDisplay);
		}
		
		private void FormLogger_Load(object sender, EventArgs e)
		{
			// When no stored placement is restored, the client area is sized to the frame plus 19
			// pixels of height.
			if (!SelmeVia.FormStorage.RestoreFormPlacement(this))
			{
				this.ClientSize = new System.Drawing.Size(this.frameLogger.Width, this.frameLogger.Height + 19);
			}
			
			// Restarts the frame's modem inactivity timer as the dialog loads.
			frameLogger.ResetModemInactivityTimer();
			
			settings = UserSettings.LoadFormLogger();
			frameLogger.LoadSettings(settings);
			
			// The source-data group is shown only in expert mode; Ctrl+Shift+E toggles it later.
			this.ribbonPageGroup4.Visible = FormBrowse.ExpertMode;
		}
		
		private void FormLogger_Shown(object sender, EventArgs e)
		{
			// Runs after the form is visible, so the unit questions and warnings have a shown
			// owner.
			CheckUnits();
			if (_Style == FormLoggerStyle.Programming)
			{
				this.frameLogger.CheckTime();
			}
			if (frameLogger.CheckAllChannelsAreDisabled())
			{
				UIUtils.WarningBox(Properties.Resources.AllChannelsDisabled);
			}
		}
		
		private void CheckUnits()
		{
			foreach (ChannelRecord channelRecord in frameLogger.Logger.ChannelRecords)
			{
				CheckUnit(channelRecord);
			}
		}
		
		/// <summary>
		/// Disabled channels are skipped. Pulse channels look up their measurement unit with their
		/// display unit; other channels pass the measurement unit for both. When no unit is found
		/// the user is asked whether to add one.
		/// </summary>
		private void CheckUnit(ChannelRecord aChannel)
		{
			if (!aChannel.Enabled)
			{
				return;
			}
			
			Unit unit;
			if (aChannel is ChannelRecordPulse)
			{
				unit = UnitCollection.GetUnitByKey(true, aChannel.MeasurementUnit, false, aChannel.DisplayUnit);
			}
			else
			{
				unit = UnitCollection.GetUnitByKey(false, aChannel.MeasurementUnit, false, aChannel.MeasurementUnit);
			}
			
			if (unit == null)
			{
				// For a pulse channel 3 named Flow with units m3 and l, the text becomes
				// "UnknownUnit (Channel: 3 - Flow, MeasurementUnit: m3, DisplayUnitU: l)" using
				// the resource texts, then the UnitAdd line.
				string question = Properties.Resources.UnknownUnit + " (" + Properties.Resources.Channel + ": " + aChannel.NumberMode + " - " + aChannel.Name + ", " + Properties.Resources.MeasurementUnit + ": " + aChannel.MeasurementUnit;
				
				if (aChannel.MeasurementUnit != aChannel.DisplayUnit && aChannel is ChannelRecordPulse)
				{
					question += ", " + Properties.Resources.DisplayUnitU + ": " + aChannel.DisplayUnit;
				}
				
				question += ")\r\n" + Properties.Resources.UnitAdd;
				
				if (DevExpress.XtraEditors.XtraMessageBox.Show(this, question, Properties.Resources.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// The new unit takes the channel's units and display factor as its starting
					// values.
					unit = new Unit(aChannel is ChannelRecordPulse, aChannel.MeasurementUnit, aChannel.DisplayUnit, aChannel.DisplayFactor);
					// The unit is added and saved only when the edit dialog returns true;
					// declining leaves the collection unchanged.
					if (DialogUnitEdit.Execute(this, unit, true))
					{
						UnitCollection.Add(unit);
						UnitCollection.Save();
					}
				}
			}
		}
		
		private void FormLogger_FormClosing(object sender, FormClosingEventArgs e)
		{
			// While the frame is busy the close is cancelled without any message.
			if (frameLogger._Bussy)
			{
				e.Cancel = true;
				return;
			}
			
			// Download style and a completed Save and Exit skip the unsaved-changes question.
			if (_DoNotAsk == false && _Style != FormLoggerStyle.Download)
			{
				LoggerRecord newValue;
				// A non-zero result from GetNewValues is taken as unsaved changes.
				if (this.frameLogger.GetNewValues(true, out newValue) != 0)
				{
					string mess = null;
					switch (_Style)
					{
						case FormLoggerStyle.Open:
						case FormLoggerStyle.Programming:
						{
							mess = Properties.Resources.LoggerSettingsChangedDiscard;
							break;
						}
					}
					DialogResult r = DevExpress.XtraEditors.XtraMessageBox.Show(this, mess, SelmeVia.ApplicationInfo.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
					// Any answer other than Yes cancels the close and keeps the dialog open.
					if (r != DialogResult.Yes)
					{
						e.Cancel = true;
						return;
					}
				}
			}
			
			// These steps run on every close that is not cancelled: the frame writes into
			// settings, programming is closed, placement is saved, then settings are persisted.
			this.frameLogger.StoreSettings(settings);
			
			this.frameLogger.CloseProgramming();
			SelmeVia.FormStorage.SaveFormPlacement(this);
			UserSettings.SaveFormLogger(settings);
		}
		
		private void FormLogger_FormClosed(object sender, FormClosedEventArgs e)
		{
			// A new delegate for the same target and method compares equal to the subscribed one,
			// so each removal matches.
			CDLConnectionManager.ConnectionChanged -= ConnectionChanged;
			CDLProtocol.ModemConnectionChanged -= ModemConnectionChanged;
			FormBrowse.AutoDownloadManager.OnAutoDownloadRunningChanged -= AutoDownloadRunningChanged;
			FormBrowse.AutoDownloadManager.OnAutoDownloadStatusDisplay -= new AutoDownloadManager.AutoDownloadStatusDisplay(AutoDownloadStatusDisplay);
			
			// Calls SelmeVia.FormProgressDoubleBarLog.Finalize with true once the dialog has
			// closed.
			SelmeVia.FormProgressDoubleBarLog.Finalize(true);
		}
		
		/// <summary>
		/// Write-only; the frame reports edits here. For example in Open style, true enables Save
		/// and Reload and disables Correction; in Programming style only Reload and Correction
		/// change.
		/// </summary>
		internal bool Changed
		{
			set
			{
				switch (_Style)
				{
					case FormLoggerStyle.Open:
					{
						this.barButtonSave.Enabled = value;
						break;
					}
					case FormLoggerStyle.Download:
					{
						this.barButtonApplyChanges.Enabled = value;
						break;
					}
				}
				this.barButtonReload.Enabled = value;
				
				this.barButtonCorrection.Enabled = !value;
			}
		}
		
		void barButtonReload_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.frameLogger.Reload();
		}
		
		void barButtonClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Close();
		}
		
		void barButtonExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Close();
		}
		
		void barButtonCorrection_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Validate commits a pending edit in the focused control before the frame acts on the
			// values, as in the other handlers that call it.
			Validate();
			this.frameLogger.EnableControlsForCorrection(false);
		}
		
		void barButtonProgramming_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Validate();
			this.frameLogger.InvokeLoggerRequest(LoggerRequest.Programming);
		}
		
		void barButtonDownload_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Validate();
			this.frameLogger.InvokeLoggerRequest(LoggerRequest.Download);
		}
		
		void barButtonApplyChanges_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Validate();
			this.frameLogger.InvokeLoggerRequest(LoggerRequest.ApplyChanges);
		}
		
		/// <summary>
		/// Close is requested before Evaluate runs; FormClosing may still cancel it, and an
		/// exception from either step is shown in a message box instead of propagating.
		/// </summary>
		void barButtonEvaluate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Validate();
			try
			{
				Close();
				this.frameLogger.Evaluate(null);
			}
			catch (Exception ex)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		void barButtonOnlineMonitor_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			DevExpress.XtraEditors.XtraMessageBox.Show("Under construction");
		}
		
		void barButtonPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			frameLogger.Print();
		}

		void barButtonExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			frameLogger.InvokeLoggerRequest(LoggerRequest.Export);
		}
		
		/// <summary>
		/// The folder comes from the logger file name when there is one, otherwise from
		/// LoggerDataStore by area, site and logger ID.
		/// </summary>
		void barButtonShowSourceData_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				string directory;
				if (frameLogger.Logger.FileName != null)
				{
					directory = Path.GetDirectoryName(frameLogger.Logger.FileName);
				}
				else
				{
					directory = LoggerDataStore.GetLoggerDirecrory(frameLogger.Logger.Area, frameLogger.Logger.Site, frameLogger.Logger.LoggerID);
				}
				
				if (Directory.Exists(directory))
				{
					// The file-data form is shown modeless and owned by this dialog.
					FormFileData form = new FormFileData();
					form.Directory = directory;
					form.Show(this);
				}
				else
				{
					// A missing folder gives a warning that names the path instead of opening an
					// empty view.
					DevExpress.XtraEditors.XtraMessageBox.Show(this, Properties.Resources.LoggerDataNotAvailable + ':' + Environment.NewLine + directory, Properties.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			catch (Exception ex)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(this, ex.Message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// The flag is set and the form closed only when Save returns true; otherwise the dialog
		/// stays open.
		/// </summary>
		void barButtonSaveAndExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Validate();
			if (this.frameLogger.Save())
			{
				_DoNotAsk = true;
				Close();
			}
		}
		
		void barButtonSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Validate();
			this.frameLogger.Save();
		}
		
		private void barButtonItemHelp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			SelmeVia.HelpOpener.OpenFile("index.html", SelmeVia.ApplicationInfo.ApplicationDirectory, "html");
		}
		
		private void barButtonPasswords_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Validate();
			frameLogger.InvokeLoggerRequest(LoggerRequest.PasswordChange);
		}
		
		/// <summary>
		/// In Open style the frame shows alarm settings itself; every other style sends an
		/// AlarmSetting request.
		/// </summary>
		private void barButtonAlarmSetting_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Validate();
			switch (_Style)
			{
				case FormLoggerStyle.Open:
				{
					this.frameLogger.ShowAlarmSetting();
					break;
				}
				default:
				{
					this.frameLogger.InvokeLoggerRequest(LoggerRequest.AlarmSetting);
					break;
				}
			}
		}
		
		private void barButtonLCDTexts_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			frameLogger.InvokeLoggerRequest(LoggerRequest.UpdateLCDTexts);
		}
		
		/// <summary>
		/// Previews the hovered layout without changing layoutSettings; nothing is redrawn when it
		/// equals the committed one.
		/// </summary>
		private void ribbonGalleryBarItemLayout_GalleryItemHover(object sender, DevExpress.XtraBars.Ribbon.GalleryItemEventArgs e)
		{
			if (e.Item.Tag is string)
			{
				string dir = (string)e.Item.Tag;
				
				LayoutSettings currItemLayoutSettings = getGalleryItemLayoutSettings(dir);
				
				if (!currItemLayoutSettings.Equals(this.layoutSettings))
				{
					frameLogger.SetLayoutType(currItemLayoutSettings);
				}
			}
		}
		
		/// <summary>
		/// Puts back the committed layout after a preview of a different one.
		/// </summary>
		private void ribbonGalleryBarItemLayout_GalleryItemLeave(object sender, DevExpress.XtraBars.Ribbon.GalleryItemEventArgs e)
		{
			if (e.Item.Tag is string)
			{
				string dir = (string)e.Item.Tag;
				
				LayoutSettings currItemLayoutSettings = getGalleryItemLayoutSettings(dir);
				
				//	Restore the last set layout
				if (!currItemLayoutSettings.Equals(this.layoutSettings))
				{
					frameLogger.SetLayoutType(this.layoutSettings);
				}
			}
		}
		
		/// <summary>
		/// Commits the clicked layout, so later leave events restore this one.
		/// </summary>
		private void ribbonGalleryBarItemLayout_GalleryItemClick(object sender, DevExpress.XtraBars.Ribbon.GalleryItemClickEventArgs e)
		{
			if (e.Item.Tag is string)
			{
				string dir = (string)e.Item.Tag;
				
				LayoutSettings currItemLayoutSettings = getGalleryItemLayoutSettings(dir);
				
				//	Change the layout
				if (!currItemLayoutSettings.Equals(this.layoutSettings))
				{
					this.layoutSettings = currItemLayoutSettings;
					frameLogger.SetLayoutType(this.layoutSettings);
				}
			}
		}
		
		/// <summary>
		/// Tag strings are matched case-sensitively against the Designer tags; any other string
		/// falls back to Vertical with 1. Tabbed uses 1, while tabbedSeparate uses -1.
		/// </summary>
		private LayoutSettings getGalleryItemLayoutSettings(string type)
		{
			switch (type)
			{
				case "vertical4":
				{
					return new LayoutSettings(FrameLogger.LoggerLayoutType.Vertical, 4);
				}
				case "vertical2":
				{
					return new LayoutSettings(FrameLogger.LoggerLayoutType.Vertical, 2);
				}
				case "vertical1":
				{
					return new LayoutSettings(FrameLogger.LoggerLayoutType.Vertical, 1);
				}
				case "horizontal4":
				{
					return new LayoutSettings(FrameLogger.LoggerLayoutType.Horizontal, 4);
				}
				case "horizontal2":
				{
					return new LayoutSettings(FrameLogger.LoggerLayoutType.Horizontal, 2);
				}
				case "horizontal1":
				{
					return new LayoutSettings(FrameLogger.LoggerLayoutType.Horizontal, 1);
				}
				case "tabbed":
				{
					return new LayoutSettings(FrameLogger.LoggerLayoutType.Tabbed, 1);
				}
				case "tabbedSeparate":
				{
					return new LayoutSettings(FrameLogger.LoggerLayoutType.Tabbed, -1);
				}
				case "horizontalreversed4":
				{
					return new LayoutSettings(FrameLogger.LoggerLayoutType.HorizontalReversed, 4);
				}
				case "horizontalreversed2":
				{
					return new LayoutSettings(FrameLogger.LoggerLayoutType.HorizontalReversed, 2);
				}
				case "horizontalreversed1":
				{
					return new LayoutSettings(FrameLogger.LoggerLayoutType.HorizontalReversed, 1);
				}
				default:
				{
					return new LayoutSettings(FrameLogger.LoggerLayoutType.Vertical, 1);
				}
			}
		}
		
		/// <summary>
		/// Image 26 shows the connected state and 27 the unconnected one, indexes into the 16x16
		/// image list.
		/// </summary>
		private void setInterfaceConnectedStatus(bool value)
		{
			if (value)
			{
				this.barButtonItemInterface.ImageIndex = 26;
				this.barButtonItemInterface.Caption = Properties.Resources.StatusInterfaceConnected;
			}
			else
			{
				this.barButtonItemInterface.ImageIndex = 27;
				this.barButtonItemInterface.Caption = Properties.Resources.StatusInterfaceUnconnected;
			}
		}
		
		private void setModemConnectedStatus(bool value)
		{
			if (value)
			{
				this.barButtonItemModemStatus.ImageIndex = 26;
				this.barButtonItemModemStatus.Caption = Properties.Resources.StatusModemConnected;
			}
			else
			{
				this.barButtonItemModemStatus.ImageIndex = 27;
				this.barButtonItemModemStatus.Caption = Properties.Resources.StatusModemUnconnected;
			}
		}
		
		/// <summary>
		/// A status not listed here leaves the item as it was.
		/// </summary>
		private void setAutoDownloadStatus(AutoDownloadManagerRunStatus value)
		{
			switch(value)
			{
				case AutoDownloadManagerRunStatus.Running:
					this.barButtonItemAutoDownload.ImageIndex = 28;
					this.barButtonItemAutoDownload.Caption = Properties.Resources.AutoDownload + ": " + Properties.Resources.AutoDownloadRunning;
					break;
				case AutoDownloadManagerRunStatus.Disabled:
					this.barButtonItemAutoDownload.ImageIndex = 29;
					this.barButtonItemAutoDownload.Caption = Properties.Resources.AutoDownload + ": " + Properties.Resources.AutoDownloadDisabled;
					break;
				case AutoDownloadManagerRunStatus.Waiting:
					this.barButtonItemAutoDownload.ImageIndex = 29;
					this.barButtonItemAutoDownload.Caption = Properties.Resources.AutoDownload + ": " + Properties.Resources.AutoDownloadWaiting;
					break;
			}
		}
		
		/// <summary>
		/// Change events may come from another thread, so the update is posted to the UI thread; it
		/// is dropped when no window handle exists. A ConnectionCount of 2 posts true, 0 posts
		/// false.
		/// </summary>
		void ConnectionChanged(object sender, ConnectionEventArgs e)
		{
			if (this.IsHandleCreated)
			{
				this.BeginInvoke(new Action<bool>(this.setInterfaceConnectedStatus), new object[] {e.ConnectionCount != 0});
			}
		}
		
		public void ModemConnectionChanged(object sender, ConnectionEventArgs e)
		{
			if (this.IsHandleCreated)
			{
				this.BeginInvoke(new Action<bool>(this.setModemConnectedStatus), new object[] {e.ConnectionCount != 0});
			}
		}
		
		void AutoDownloadRunningChanged(AutoDownloadManagerRunStatus status)
		{
			if (this.IsHandleCreated)
			{
				this.BeginInvoke(new Action<AutoDownloadManagerRunStatus>(this.setAutoDownloadStatus), new object[] {status});
			}
		}
		
		/// <summary>
		/// Posts to autoDownloadStatusDisplay on the UI thread, dropped when no handle exists.
		/// </summary>
		private void AutoDownloadStatusDisplay(int all, int active)
		{
			if (this.IsHandleCreated)
			{
				this.BeginInvoke(new Action<int, int>(this.autoDownloadStatusDisplay), new object[] {all, active});
			}
		}
		
		void autoDownloadStatusDisplay(int all, int active)
		{
			// With 5 and 2 the hint reads AutoDownload: 5 Total, 2 Selected in the resource texts.
			this.barButtonItemAutoDownload.Hint = Properties.Resources.AutoDownload + ": " + all + " " + Properties.Resources.Total + ", " + active + " " + Properties.Resources.Selected;
		}
		
		/// <summary>
		/// If the log window is open and was not yet opened from here, it is closed and opened
		/// again; after that, a click closes an open window and a later click opens it.
		/// </summary>
		private void barButtonItemInterface_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (FormLog.IsOpen)
			{
				FormLog.Close();
				if (!_FormLogOpenByMe)
				{
					FormLog.Execute();
				}
			}
			else
			{
				FormLog.Execute();
			}
			
			_FormLogOpenByMe = true;
		}
		
		private void FormLogger_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is set in the Designer, so this form sees Ctrl+Shift+E before the focused
			// control; the toggle changes the shared FormBrowse.ExpertMode.
			if (e.KeyCode == Keys.E && e.Shift && e.Control)
			{
				FormBrowse.ExpertMode = !FormBrowse.ExpertMode;
				
				this.ribbonPageGroup4.Visible = FormBrowse.ExpertMode;
			}
		}
	}
}
