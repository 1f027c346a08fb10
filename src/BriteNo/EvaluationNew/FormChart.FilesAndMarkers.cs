/*
 * Hosts the chart window's file handling, online-monitor shutdown, button state, layout switching
 * and marker placement, all acting on the shared `container` and `chart` fields. Opening, creating
 * and closing a file all pass through `checkContinueIfModified`, which may run the label-edit
 * dialog and `saveFile` before the current container is replaced. Button enablement is recomputed
 * from the container's display, maximum and marker state after an evaluation or after the online
 * timer stops. Marker placement is a pair of calls: `beginMarkerPlacement` creates `formMarker`
 * and hooks axis cursors to left-drag, and `endMarkerPlacement` undoes that, copies back the snap
 * setting and disposes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Nevron.Chart;
using Nevron.Data;
using Nevron.GraphicsCore;
using SelmeVia;

namespace BriteNo.EvaluationNew
{
	public partial class FormChart : DevExpress.XtraBars.Ribbon.RibbonForm
	{
		#region Online begin / end

		/// <summary>
		/// Shuts down online monitoring. The timer is disabled before `enableButtonsAfterEval`
		/// runs, because that method treats the form as online while `timerOnline` is enabled; in
		/// the other order the buttons would stay disabled. If any step throws, the error is
		/// logged, a modem progress window is finalized, and the whole form closes.
		/// </summary>
		private void stopMonitor()
		{
			stopRequested = false;
			try
			{
				LoggerCommunication.LogProgramming(Color.Black, BriteNo.Properties.Resources.StoppingOnline, loggerDescr);
				timerOnline.Enabled = false;
				enableButtonsAfterEval();
				LoggerCommunication.CloseCommunication(protocol, this);
				protocol.Communicator.OnShowProgress = null;
				barButtonPauseState = false;
			}
			catch (Exception exc)
			{
				LoggerCommunication.LogProgramming(Color.Red, exc.Message, loggerDescr);
				if (protocol.Communicator is SelmeVia.Communication.ModemCommunicator)
				{
					FormProgressDoubleBarLog.Finalize(false);
				}
				Close();
			}
		}

		private void disableButtonsDuringEval()
		{
			barButtonItemCombination.Enabled = false;
			barButtonItemResolution.Enabled = false;
			buttonZoomOut.Enabled = false;
			buttonZoomIn.Enabled = false;

			barButtonItemMarkerShow.Enabled = false;
			barButtonItemMarkerHide.Enabled = false;
			barButtonItemMarkerShiftLeft.Enabled = false;
			barButtonItemMarkerShiftRight.Enabled = false;

			buttonLeftSmall.Enabled = false;
			buttonLeftLarge.Enabled = false;
			buttonLeftPage.Enabled = false;
			buttonRigthSmall.Enabled = false;
			buttonRightLarge.Enabled = false;
			buttonRightPage.Enabled = false;

			barButtonItemColorsChart.Enabled = false;
			barButtonItemChartGrid.Enabled = false;
			barButtonItemLabels.Enabled = false;
			barButtonItemYScale.Enabled = false;
			barButtonItemActivate2ndTimeAxis.Enabled = false;
			barButtonItemChartType.Enabled = false;
			barButtonCurve.Enabled = false;
		}

		private void enableButtonsAfterEval()
		{
			// Online is true only when the form is in online mode and its refresh timer is still
			// running, so an online form with a stopped timer gets the same buttons as an offline
			// one.
			bool online = false;
			if (isOnline)
			{
				online = timerOnline.Enabled;
			}

			barButtonItemResolution.Enabled = !online;
			barButtonItemCombination.Enabled = !online && !container.TimeShiftActive;
			// Left scrolling is possible only while the displayed start lies after the maximum
			// start. For example, with a max interval of 0..100 and a display of 0..20, all three
			// left buttons are disabled.
			buttonLeftSmall.Enabled = !online && container.DisplayInterval.LowerBound > container.MaxInterval.LowerBound;
			buttonLeftLarge.Enabled = !online && container.DisplayInterval.LowerBound > container.MaxInterval.LowerBound;
			buttonLeftPage.Enabled = !online && container.DisplayInterval.LowerBound > container.MaxInterval.LowerBound;
			buttonRigthSmall.Enabled = !online && container.DisplayInterval.UpperBound < container.MaxInterval.UpperBound;
			buttonRightLarge.Enabled = !online && container.DisplayInterval.UpperBound < container.MaxInterval.UpperBound;
			buttonRightPage.Enabled = !online && container.DisplayInterval.UpperBound < container.MaxInterval.UpperBound;
			barButtonItemColorsChart.Enabled = !online;
			barButtonItemChartGrid.Enabled = !online;
			barButtonItemLabels.Enabled = !online;
			barButtonItemYScale.Enabled = !online;
			barButtonItemChartType.Enabled = !online;

			// Zooming out is possible only if there is a previous zoom step to return to.
			buttonZoomOut.Enabled = !online && container.ZoomHistory.IsEmpty == false;
			buttonZoomIn.Enabled = !online;

			barButtonItemMarkerShow.Enabled = !online && container.MarkerVisible == false;
			barButtonItemMarkerHide.Enabled = !online && container.MarkerVisible;
			// Shifting is offered only if the neighbouring mean-interval time stamp of the marker
			// still lies inside the displayed interval, so the marker cannot be moved off screen.
			barButtonItemMarkerShiftLeft.Enabled = !online && container.MarkerVisible && container.MeanInterval.GetPrevTimeStamp(container.MarkerTimeStamp) >= container.DisplayInterval.LowerBound;
			barButtonItemMarkerShiftRight.Enabled = !online && container.MarkerVisible && container.MeanInterval.GetNextTimeStamp(container.MarkerTimeStamp) <= container.DisplayInterval.UpperBound;
			// The second time axis can be switched off whenever it is active, but it can be
			// switched on only when there is exactly one evaluation.
			barButtonItemActivate2ndTimeAxis.Enabled = !online && (container.TimeShiftActive || container.GetEvaluationCount(false) == 1);
			barButtonCurve.Enabled = !online;
			barButtonItemActivate2ndTimeAxis.Down = container.TimeShiftActive;
		}

		private void initButtonsOnline()
		{
			// Online view starts in the running state. The file commands are hidden because an
			// online session is not backed by a file.
			barButtonPauseState = true;
			barButtonPause.Down = false;

			barButtonItemFileNew.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			barButtonItemOpen.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			barButtonItemSave.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			barButtonItemSaveAs.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			barButtonItemClose.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
			barButtonItemExitProgram.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
			barButtonItemVolumeOverflow.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
		}

		private void initButtonsOffline()
		{
			barButtonPause.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
		}

		/// <summary>
		/// Both containers are hidden and undocked before the chart and grid are re-parented, so
		/// the old container is not shown half-filled. Tabbed mode puts chart and grid on separate
		/// tab pages. Split modes put the chart in Panel1 and the grid in Panel2, with the splitter
		/// starting at half the client height or width.
		/// </summary>
		private void setCurrentLayout(LayoutType value)
		{
			tabControlPages.Visible = false;
			splitContainerPages.Visible = false;
			tabControlPages.Dock = DockStyle.None;
			this.splitContainerPages.Dock = DockStyle.None;
			this.nChart.Dock = DockStyle.None;
			this.gridControl.Dock = DockStyle.None;

			if (value == LayoutType.Tabbed)
			{
				this.nChart.Parent = this.tabPageGraphics;
				this.nChart.Dock = DockStyle.Fill;
				this.gridControl.Parent = this.tabPageTable;
				this.gridControl.Dock = DockStyle.Fill;
				tabControlPages.SelectedTabPage = tabPageGraphics;
				tabControlPages.Dock = DockStyle.Fill;
				tabControlPages.Visible = true;
			}
			else
			{
				this.nChart.Parent = this.splitContainerPages.Panel1;
				this.nChart.Dock = DockStyle.Fill;
				this.gridControl.Parent = this.splitContainerPages.Panel2;
				this.gridControl.Dock = DockStyle.Fill;
				if (value == LayoutType.Horizontal)
				{
					splitContainerPages.Orientation = Orientation.Horizontal;
					splitContainerPages.SplitterDistance = splitContainerPages.ClientRectangle.Height / 2;
				}
				else
				{
					splitContainerPages.Orientation = Orientation.Vertical;
					splitContainerPages.SplitterDistance = splitContainerPages.ClientRectangle.Width / 2;
				}
				splitContainerPages.Dock = DockStyle.Fill;
				splitContainerPages.Visible = true;
			}
		}

		internal void showChartSeriesStylesDialog()
		{
			// Settings are reloaded before the dialog so it edits the stored defaults. On OK,
			// curve style n is copied to evaluation n by position, and the chart, series and
			// legend are then rebuilt to show the new styles.
			DefaultChartSettings.Load();
			if (DialogChartSeriesStyles.Execute(this, DefaultChartSettings.Settings.Curves))
			{
				DefaultChartSettings.Store();
				Evaluation[] evaluations = container.GetEvaluations(false);
				for (int n = 0; n < evaluations.Length; n++)
				{
					evaluations[n].CurveSettings.CopyLineStyle(DefaultChartSettings.Settings.Curves[n]);
				}
				adjustChart();
				adjustSeries();
				adjustLegend();
			}
		}
		#endregion

		private void alignFormToRightTop(Form form)
		{
			// Converts the top-right corner of `clientPanel` to screen coordinates so the floating
			// form sits flush with the panel's right edge.
			Point p = new Point(clientPanel.Width - form.Width, clientPanel.Top);
			p = PointToScreen(p);
			form.Location = p;
		}

		private void alignFormToLeftTop(Form form)
		{
			Point p = new Point(clientPanel.Left, clientPanel.Top);
			p = PointToScreen(p);
			form.Location = p;
		}

		/// <summary>
		/// Moves the display window by `span` without changing its length, clamped to the maximum
		/// interval. For example, with max 0..100, display 70..90 and span +20, the new end 110
		/// would exceed 100, so the display becomes 80..100. A shift past the lower bound is pinned
		/// to the start in the same way.
		/// </summary>
		private void shiftDisplayInterval(TimeSpan span)
		{
			DateTime end = container.DisplayInterval.UpperBound;
			if (end.Add(span) > container.MaxInterval.UpperBound)
			{
				container.DisplayInterval = new ClosedTimeInterval(container.MaxInterval.UpperBound.Add(-container.DisplayInterval.Length), container.MaxInterval.UpperBound);
				return;
			}
			DateTime start = container.DisplayInterval.LowerBound;
			if (start.Add(span) < container.MaxInterval.LowerBound)
			{
				container.DisplayInterval = new ClosedTimeInterval(container.MaxInterval.LowerBound, container.MaxInterval.LowerBound.Add(container.DisplayInterval.Length));
				return;
			}
			container.DisplayInterval = container.DisplayInterval.AddSpan(span);
		}

		/// <summary>
		/// Series and evaluations share positions, so the index of the matching series is used to
		/// fetch the evaluation. Returns null if the series is not in the chart.
		/// </summary>
		private Evaluation getEvaluationOfSeries(NSeries seriesToFind)
		{
			for (int n = 0; n < this.chart.Series.Count; n++)
			{
				if (chart.Series[n] == seriesToFind)
				{
					return container.GetEvaluation(n, true);
				}
			}
			return null;
		}

		#region File open / close
		/// <summary>
		/// Returns true when the caller may discard the current container. Unmodified containers
		/// and containers never saved to a file pass without a prompt. Otherwise the user is asked:
		/// Cancel aborts, No discards, and Yes saves, with the result of the save deciding.
		/// </summary>
		private bool checkContinueIfModified()
		{
			if (container.IsModified == false)
			{
				return true;
			}
			if (currentFileName == NO_FILE)
			{
				return true;
			}
			DialogResult result = editLabelsRequest(BriteNo.Properties.Resources.FileModified, true);
			if (result == DialogResult.Cancel)
			{
				return false;
			}
			else if (result == DialogResult.No)
			{
				return true;
			}
			return saveFile(currentFileName);
		}

		private bool saveFile(string fileName)
		{
			// When no file name is given, a save dialog opens in the last save directory with a
			// suggested next combination name; dismissing it returns false. On success, the
			// current file name, the last directory and the recent-files list are updated. Any
			// exception is logged, shown to the user, and reported as false.
			var userSettings = UserSettings.LoadEvaluation();

			if (fileName == NO_FILE)
			{
				saveFileDialogEvaluation.InitialDirectory = userSettings.LastSaveDir;
				saveFileDialogEvaluation.FileName = getNextCombinationFileName(saveFileDialogEvaluation.InitialDirectory);
				if (saveFileDialogEvaluation.ShowDialog(this) == DialogResult.OK)
				{
					fileName = saveFileDialogEvaluation.FileName;
				}
				else
				{
					return false;
				}
			}

			try
			{
				FormBrowse.LogWrite("Evaluation", BriteNo.Properties.Resources.SavingEvaluation + " " + fileName);
				container.Save(fileName);
				currentFileName = fileName;
				userSettings.LastSaveDir = Path.GetDirectoryName(fileName);
				UserSettings.SaveEvaluation(userSettings);
				RecentEvaluationFiles.AddFile(fileName);
				return true;
			}
			catch (Exception exc)
			{
				FormBrowse.LogWrite("Evaluation", Color.Red, exc.Message);
				XtraMessageBox.Show(this, exc.Message, BriteNo.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}

		/// <summary>
		/// Asks the question with a "modify labels" checkbox that is read from and persisted to
		/// user settings. OK is normalised to Yes so callers test one value. If the box is checked,
		/// cancelling the label dialog turns the answer into Cancel, so the save is abandoned.
		/// </summary>
		private DialogResult editLabelsRequest(string questionMessage, bool includeNoButton)
		{
			var userSettings = UserSettings.LoadEvaluation();
			bool editLabelsChecked = userSettings.EditLabelsBeforeSave;
			DialogResult result = XtraMessageBoxWithCheck.Show(this, questionMessage, BriteNo.Properties.Resources.StoreEvaluation, includeNoButton ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.OKCancel, MessageBoxIcon.Question, BriteNo.Properties.Resources.ModifyLabelsComment, ref editLabelsChecked);
			if (result == DialogResult.Yes || result == DialogResult.OK)
			{
				result = DialogResult.Yes;
				userSettings.EditLabelsBeforeSave = editLabelsChecked;
				UserSettings.SaveEvaluation(userSettings);
				if (editLabelsChecked)
				{
					if (editLabels())
					{
						result = DialogResult.Yes;
					}
					else
					{
						result = DialogResult.Cancel;
					}
				}
			}
			return result;
		}

		private bool editLabels()
		{
			// Builds one Y-axis entry per evaluation. Axis numbering is 1-based (`AxisIndex` =
			// n+1), while the arrays stay 0-based and aligned with `evals`.
			Evaluation[] evals = container.GetEvaluations(true);
			DialogLabels.SetupParams setup = new DialogLabels.SetupParams();
			setup.YSetupParams = new FrameYLabel.SetupParams[evals.Length];
			for (int n = 0; n < evals.Length; n++)
			{
				setup.YSetupParams[n] = new FrameYLabel.SetupParams();
				setup.YSetupParams[n].AxisIndex = n + 1;
				setup.YSetupParams[n].CurveColor = evals[n].CurveSettings.Color;
				setup.YSetupParams[n].CurveDashStyle = evals[n].CurveSettings.Style;
				setup.YSetupParams[n].CurveThickness = evals[n].CurveSettings.Thickness;
				setup.YSetupParams[n].ChannelComment = evals[n].DefaultChannel.Comment;
			}
			DialogLabels.Values values = new DialogLabels.Values();
			values.Title = container.ChartSettings.Header;
			values.AutomaticTitle = container.ChartSettings.AutomaticHeader;
			values.FontTitle = container.ChartSettings.FontHeader;
			values.Subtitle = container.ChartSettings.Subtitle;
			values.AutomaticSubtitle = container.ChartSettings.AutomaticSubtitle;
			values.FontSubtitle = container.ChartSettings.FontSubtitle;
			values.XLabelLeft = container.ChartSettings.AxisLabelLeft;
			values.AutomaticXLabelLeft = container.ChartSettings.AutomaticAxisLabelLeft;
			values.XLabelRigth = container.ChartSettings.AxisLabelRight;
			values.AutomaticXLabelRigth = container.ChartSettings.AutomaticAxisLabelRight;
			values.YValues = new FrameYLabel.Values[evals.Length];
			for (int n = 0; n < evals.Length; n++)
			{
				values.YValues[n] = new FrameYLabel.Values();
				values.YValues[n].YLabel = evals[n].CurveSettings.AxisLabel;
				values.YValues[n].AutomaticYLabel = evals[n].CurveSettings.AutomaticAxisLabel;
			}
			values.Comment = container.Comment;
			values.FontComment = container.ChartSettings.FontComment;
			bool result = DialogLabels.Execute(setup, values);
			// Values are written back only when the dialog is confirmed. The three fonts are also
			// stored as new defaults for later charts.
			if (result)
			{
				container.ChartSettings.Header = values.Title;
				container.ChartSettings.AutomaticHeader = values.AutomaticTitle;
				container.ChartSettings.FontHeader = values.FontTitle;
				container.ChartSettings.Subtitle = values.Subtitle;
				container.ChartSettings.AutomaticSubtitle = values.AutomaticSubtitle;
				container.ChartSettings.FontSubtitle = values.FontSubtitle;

				container.ChartSettings.AxisLabelLeft = values.XLabelLeft;
				container.ChartSettings.AutomaticAxisLabelLeft = values.AutomaticXLabelLeft;
				container.ChartSettings.AxisLabelRight = values.XLabelRigth;
				container.ChartSettings.AutomaticAxisLabelRight = values.AutomaticXLabelRigth;
				for (int n = 0; n < evals.Length; n++)
				{
					evals[n].CurveSettings.AxisLabel = values.YValues[n].YLabel;
					evals[n].CurveSettings.AutomaticAxisLabel = values.YValues[n].AutomaticYLabel;
				}
				container.Comment = values.Comment;
				container.ChartSettings.FontComment = values.FontComment;

				adjustChart();

				DefaultChartSettings.Settings.Chart.FontHeader = values.FontTitle;
				DefaultChartSettings.Settings.Chart.FontSubtitle = values.FontSubtitle;
				DefaultChartSettings.Settings.Chart.FontComment = values.FontComment;
				DefaultChartSettings.Store();
			}
			return result;
		}

		private bool openFile(string fileName)
		{
			// The modified-check runs before the open dialog, so cancelling the save prompt leaves
			// the current file untouched.
			if (!checkContinueIfModified())
			{
				return false;
			}

			var userSettings = UserSettings.LoadEvaluation();
			if (fileName == NO_FILE)
			{
				openFileDialogEvaluation.InitialDirectory = userSettings.LastSaveDir;
				if (openFileDialogEvaluation.ShowDialog(this) == DialogResult.OK)
				{
					fileName = openFileDialogEvaluation.FileName;
				}
				else
				{
					return false;
				}
			}

			try
			{
				FormBrowse.LogWrite("Evaluation", BriteNo.Properties.Resources.LoadingEvaluation + " " + fileName);
				// `currentFileName` and the window layout change only after `container.Load`
				// succeeds; a failing load is logged, shown, and returns false.
				container.Load(fileName);
				currentFileName = fileName;
				applyWindowSettings(container.WindowSettings);
				return true;
			}
			catch (Exception exc)
			{
				FormBrowse.LogWrite("Evaluation", Color.Red, exc.Message);
				XtraMessageBox.Show(this, exc.Message, BriteNo.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}

		/// <summary>
		/// Reuses the ribbon click handlers, passing null event args, to switch the layout. The
		/// stored fraction is then applied to the splitter; for example, a width of 800 with a
		/// vertical fraction of 0.25 gives a distance of 200.
		/// </summary>
		private void applyWindowSettings(EvalWindowSettings windowSettings)
		{
			barButtonItemLegend.Down = windowSettings.LegendShown;
			barButtonItemShowStat.Down = windowSettings.StatisticsShown;

			if (windowSettings.LayoutType == LayoutType.Tabbed)
			{
				barButtonItemTabView_ItemClick(this, null);
				this.tabControlPages.SelectedTabPageIndex = windowSettings.ActiveTab;
			}
			else if (windowSettings.LayoutType == LayoutType.Vertical)
			{
				barButtonItemSplitVertical_ItemClick(this, null);
				splitContainerPages.SplitterDistance = (int)(this.splitContainerPages.Width * windowSettings.VerticalSplitterPercent);
			}
			else if (windowSettings.LayoutType == LayoutType.Horizontal)
			{
				barButtonItemSplitHorizontal_ItemClick(this, null);
				splitContainerPages.SplitterDistance = (int)(this.splitContainerPages.Height * windowSettings.HorizontalSplitterPercent);
			}
			ribbon.Minimized = !windowSettings.RibbonShown;
		}

		private bool newFile()
		{
			if (!checkContinueIfModified())
			{
				return false;
			}
			// This local `container` hides the field. The dialog gets it by ref and may replace
			// it; only a confirmed result is marked unmodified, installed through
			// `eval.Container`, and given no file name.
			EvaluationContainerOffline container = new EvaluationContainerOffline(ApplicationOptions.DataPath);
			if (DialogCombinationOffline.Execute(ref container))
			{
				container.ClearModified();
				eval.Container = container;
				currentFileName = NO_FILE;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Works like `newFile()`, but the new container is pre-filled with one basic offline
		/// evaluation per selected channel plus the time selection, before the dialog opens.
		/// </summary>
		private bool newFile(List<FrameChannelList.RowChannel> selectedChannels, EvaluationContainerOffline.TimeSelectionType timeSelection, ClosedTimeInterval timeSelectionBounds)
		{
			if (!checkContinueIfModified())
			{
				return false;
			}
			EvaluationContainerOffline container = new EvaluationContainerOffline(ApplicationOptions.DataPath);
			foreach (var row in selectedChannels)
			{
				container.AddBasicEvaluationOffline(row.Area, row.Site, row.LoggerID, row.Channel, ApplicationOptions.QuickEvaluation.BasicType);
			}
			container.TimeSelection = timeSelection;
			container.TimeSelectionBounds = timeSelectionBounds;
			if (DialogCombinationOffline.Execute(ref container))
			{
				container.ClearModified();
				eval.Container = container;
				currentFileName = NO_FILE;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Finds the highest number following the combination prefix among existing .cdle files and
		/// returns that number plus one. For example, files numbered 3 and 7 give 8. Names whose
		/// suffix is not an integer are ignored, and a missing or empty directory gives 1.
		/// </summary>
		private string getNextCombinationFileName(string directory)
		{
			int index = 0;
			if (Directory.Exists(directory))
			{
				string[] fileNames = Directory.GetFiles(directory, BriteNo.Properties.Resources.CombinationFileName + "*.cdle");
				foreach (string path in fileNames)
				{
					var fileNameWithoutExtension = Path.GetFileNameWithoutExtension(path);
					var strNumber = fileNameWithoutExtension.Substring(BriteNo.Properties.Resources.CombinationFileName.Length);
					int number;
					if (int.TryParse(strNumber, out number) && number > index)
					{
						index = number;
					}
				}
			}
			return BriteNo.Properties.Resources.CombinationFileName + (++index) + ".cdle";
		}
		#endregion

		#region Marker
		private void displayMarkerLegend()
		{
			// Builds a one-off marker readout. Each visible axis shows the series value at the
			// marker time, shifted by the evaluation's own time shift when that is active.
			FormMarker.SetupParams setup = new FormMarker.SetupParams();
			setup.ShiftedXVisible = container.TimeShiftActive;
			setup.MeanInterval = new MeanInterval(container.MeanInterval);
			Evaluation[] evals = container.GetEvaluations(true);
			for (int n = 0; n < evals.Length; n++)
			{
				setup.YValues[n].Visible = verticalAxes[n].Visible;
				setup.YValues[n].Name = evals[n].ChartName;
				setup.YValues[n].Unit = evals[n].DisplayUnit;
			}
			FormMarker.Values values = new FormMarker.Values();
			values.X = container.MarkerTimeStamp.ToOADate();
			if (container.TimeShiftActive)
			{
				values.ShiftedX = container.MarkerTimeStamp.Add(container.TimeShift).ToOADate();
			}
			for (int n = 0; n < evals.Length; n++)
			{
				DateTime timeStamp;
				if (evals[n].TimeShiftIsActive)
				{
					timeStamp = container.MarkerTimeStamp.Add(evals[n].TimeShift);
				}
				else
				{
					timeStamp = container.MarkerTimeStamp;
				}
				// Only an exact time-stamp match in the series yields a value; otherwise that Y
				// entry is null.
				int indexOfData = ((NXYScatterSeries)this.chart.Series[n]).XValues.IndexOf(timeStamp);
				if (indexOfData != -1)
				{
					values.YValues[n] = (double)((NXYScatterSeries)this.chart.Series[n]).Values[indexOfData];
				}
				else
				{
					values.YValues[n] = null;
				}
			}
			FormMarker.Execute(setup, values, container.SnapMarkerToData);
		}

		private void beginMarkerPlacement(bool newMarker)
		{
			// The form is kept in `formMarker` because `endMarkerPlacement` reads its snap setting
			// and closes it, so the end call must follow this one.
			this.formMarker = new FormMarker();
			this.formMarker.FormClosed += new FormClosedEventHandler(marker_FormClosed);
			alignFormToRightTop(this.formMarker);
			FormMarker.SetupParams setup = new FormMarker.SetupParams();
			setup.DisplayReason = newMarker ? FormMarker.FormDisplayReason.NewMarker : FormMarker.FormDisplayReason.Configuration;
			setup.ShiftedXVisible = container.TimeShiftActive;
			setup.MeanInterval = new MeanInterval(container.MeanInterval);
			Evaluation[] evals = container.GetEvaluations(true);
			for (int n = 0; n < evals.Length; n++)
			{
				setup.YValues[n].Visible = verticalAxes[n].Visible;
				setup.YValues[n].Name = evals[n].ChartName;
				setup.YValues[n].Unit = evals[n].DisplayUnit;
			}
			this.formMarker.Setup(setup);
			this.formMarker.SnapMarkerToData = container.SnapMarkerToData;
			this.formMarker.Show(this);

			// Attaching the cursors with left-drag sync lets the user drag the marker on the
			// primary X axis, on the secondary X axis if it is visible, and on each visible Y
			// axis. Existing cursors are cleared first so none is added twice.
			horizontalAxisCursor.SynchronizeOnMouseAction = MouseAction.LeftDrag;
			this.chart.Axis(StandardAxis.PrimaryX).Cursors.Clear();
			this.chart.Axis(StandardAxis.PrimaryX).Cursors.Add(this.horizontalAxisCursor);
			if (this.chart.Axis(StandardAxis.SecondaryX).Visible)
			{
				horizontal2ndAxisCursor.SynchronizeOnMouseAction = MouseAction.LeftDrag;
				this.chart.Axis(StandardAxis.SecondaryX).Cursors.Clear();
				this.chart.Axis(StandardAxis.SecondaryX).Cursors.Add(this.horizontal2ndAxisCursor);
			}
			for (int n = 0; n < this.verticalAxes.Length; n++)
			{
				if (this.verticalAxes[n].Visible)
				{
					verticalAxisCursors[n].SynchronizeOnMouseAction = MouseAction.LeftDrag;
					this.verticalAxes[n].Cursors.Clear();
					this.verticalAxes[n].Cursors.Add(verticalAxisCursors[n]);
				}
			}
		}

		private void endMarkerPlacement()
		{
			// Turns off drag sync and removes the cursors added by `beginMarkerPlacement`, then
			// redraws. The snap option the user chose in the form is copied to the container only
			// when it changed.
			horizontalAxisCursor.SynchronizeOnMouseAction = MouseAction.None;
			this.chart.Axis(StandardAxis.PrimaryX).Cursors.Clear();
			if (this.chart.Axis(StandardAxis.SecondaryX).Visible)
			{
				horizontal2ndAxisCursor.SynchronizeOnMouseAction = MouseAction.None;
				this.chart.Axis(StandardAxis.SecondaryX).Cursors.Clear();
			}
			for (int n = 0; n < this.verticalAxes.Length; n++)
			{
				if (this.verticalAxes[n].Visible)
				{
					verticalAxisCursors[n].SynchronizeOnMouseAction = MouseAction.None;
					this.verticalAxes[n].Cursors.Clear();
				}
			}
			this.nChart.Refresh();
			if (container.SnapMarkerToData != formMarker.SnapMarkerToData)
			{
				container.SnapMarkerToData = formMarker.SnapMarkerToData;
			}
			this.formMarker.Close();
			this.formMarker = null;
		}

		/// <summary>
		/// Returns the index of the first row whose time stamp is not earlier than `timeStamp`,
		/// clamped to the last row, or -1 when there are no rows. With a known previous index it
		/// walks linearly from there, which suits small marker moves. For example, with rows at 10,
		/// 20 and 30, an index of 2 and a time of 15, the walk stops at 0 and then steps to 1.
		/// </summary>
		private int findMarkerPosition(DateTime timeStamp, int markerIndex)
		{
			if (rows.Count == 0)
			{
				return -1;
			}
			if (markerIndex != MARKER_NOT_DEFINED)
			{
				//check if row is in the same continuosly part
				if (timeStamp < rows[markerIndex].TimeStamp)
				{
					for (; markerIndex >= 0 && timeStamp < rows[markerIndex].TimeStamp; markerIndex--)
					{
					}
					// The walk ran past the first row, so the time lies before all rows and is
					// pinned to index 0.
					if (markerIndex == -1)
					{
						markerIndex = 0;
					}
					else if (timeStamp > rows[markerIndex].TimeStamp)
					{
						markerIndex++;
					}
				}
				else if (timeStamp > rows[markerIndex].TimeStamp)
				{
					for (; markerIndex < rows.Count && timeStamp > rows[markerIndex].TimeStamp; markerIndex++)
					{
					}
				}
			}
			else
			{
				//full search only first cases
				EvaluationRecord[] records = rows.ToArray();
				EvaluationRecord record = new EvaluationRecord(timeStamp);
				markerIndex = Array.BinarySearch(records, record);
				if (markerIndex < 0)
				{
					markerIndex = ~markerIndex;
				}
			}
			// A time after the last row yields an index equal to Count, which is pulled back to
			// the last valid row.
			if (markerIndex == rows.Count)
			{
				markerIndex--;
			}
			return markerIndex;
		}

		/// <summary>
		/// Moves one row left, stopping at 0; returns -1 when there are no rows.
		/// </summary>
		private int shiftMarkerLeft(int markerIndex)
		{
			if (rows.Count == 0)
			{
				return -1;
			}
			if (markerIndex > 0)
			{
				markerIndex--;
			}
			return markerIndex;
		}

		/// <summary>
		/// Moves one row right, stopping at the last row; returns -1 when there are no rows.
		/// </summary>
		private int shiftMarkerRight(int markerIndex)
		{
			if (rows.Count == 0)
			{
				return -1;
			}
			if (markerIndex < rows.Count - 1)
			{
				markerIndex++;
			}
			return markerIndex;
		}
		#endregion

		private void prepareDataControls()
		{
			// The chart is prepared first, then statistics, series and grid in fixed order.
			prepareChart();
			prepareStatistics();
			prepareSeries();
			prepareGrid();
		}
	}
}
