/*
 * Handles the chart form's ribbon buttons, application-menu links, grid, splitter and tab events,
 * and its status-bar items. Each file or window action has one private worker, such as saveClick
 * or openClick, that the ribbon button and the application-menu link both call. Before calling it,
 * the link hides the application-menu content. Connection and auto-download notifications are
 * queued onto the form's thread with BeginInvoke, and FormChart_FormClosed detaches those handlers
 * again. The grid, marker and tab handlers keep markerIndex, container.MarkerTimeStamp and
 * container.WindowSettings in step with what the user selects.
 */
namespace BriteNo.EvaluationNew
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Linq;
	using System.Management;

	using DevExpress.XtraEditors;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Views.Base;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraGrid.Views.Grid.ViewInfo;
	using DevExpress.XtraReports.UI;
	using DevExpress.XtraBars;
	using DevExpress.XtraBars.Ribbon;
	using DevExpress.XtraBars.Docking;
	using DevExpress.XtraNavBar;
	using DevExpress.XtraTab;

	using Nevron.Chart;
	using Nevron.Chart.WinForm;
	using Nevron.GraphicsCore;

	public partial class FormChart : RibbonForm
	{
		/// <summary>
		/// Acts only when there is no file name yet or the container reports changes; otherwise the
		/// click does nothing. The save runs only if editLabelsRequest returns Yes, and it writes
		/// to the current file name.
		/// </summary>
		private void saveClick()
		{
			if (currentFileName == NO_FILE || container.IsModified)
			{
				DialogResult dialogResult = editLabelsRequest(Properties.Resources.FileSave, false);
				if (dialogResult == DialogResult.Yes)
					saveFile(currentFileName);
			}
		}

		private void barButtonItemSave_ItemClick(object sender, ItemClickEventArgs e)
		{
			saveClick();
		}

		private void navItemSave_LinkClick(object sender, NavBarLinkEventArgs e)
		{
			// Each application-menu link closes the menu's open content pane first, then runs the
			// same worker as the matching ribbon button.
			ribbon.HideApplicationButtonContentControl();
			saveClick();
		}

		private void saveAsClick()
		{
			// Uses the same label prompt as saveClick but asks every time, and passes NO_FILE
			// instead of currentFileName to saveFile, which is what separates it from a plain
			// save.
			DialogResult dialogResult = editLabelsRequest(Properties.Resources.FileSave, false);
			if (dialogResult == DialogResult.Yes)
				saveFile(NO_FILE);
		}

		private void barButtonItemSaveAs_ItemClick(object sender, ItemClickEventArgs e)
		{
			saveAsClick();
		}

		private void navItemSaveAs_LinkClick(object sender, NavBarLinkEventArgs e)
		{
			ribbon.HideApplicationButtonContentControl();
			saveAsClick();
		}

		private void openClick()
		{
			// The && chain short-circuits, so InitUnits runs only after openFile returns true.
			// doEvaluate runs only when both succeed, and a failed or cancelled open leaves the
			// current evaluation as it was.
			if (openFile(NO_FILE) && eval.Container.InitUnits(this))
				doEvaluate(this);
		}

		private void barButtonItemOpen_ItemClick(object sender, ItemClickEventArgs e)
		{
			openClick();
		}

		private void navItemFileOpen_LinkClick(object sender, NavBarLinkEventArgs e)
		{
			ribbon.HideApplicationButtonContentControl();
			openClick();
		}

		private void newClick()
		{
			// EvaluateOffline runs only when newFile returns true.
			if (newFile())
				EvaluateOffline(this);
		}

		private void barButtonItemFileNew_ItemClick(object sender, ItemClickEventArgs e)
		{
			newClick();
		}

		private void navItemFileNew_LinkClick(object sender, NavBarLinkEventArgs e)
		{
			ribbon.HideApplicationButtonContentControl();
			newClick();
		}

		private void applicationMenu_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The recent-files list is rebuilt each time the menu opens, and every entry is wired
			// to recentFile_ItemClick.
			RecentEvaluationFiles.CreateMenu(panelControlRecentFiles, imageListRecentEvaluations.Images[1], imageListRecentEvaluations.Images[0], new EventHandler(recentFile_ItemClick));
			// In online mode the bottom pane is detached, the right pane is emptied and then
			// hidden; offline, the right pane is shown.
			if (isOnline)
			{
				applicationMenu.BottomPaneControlContainer = null;
				applicationMenu.RightPaneControlContainer.Controls.Clear();
			}
			applicationMenu.ShowRightPane = !isOnline;
		}

		private void recentFile_ItemClick(object sender, EventArgs e)
		{
			ribbon.HideApplicationButtonContentControl();
			try
			{
				// The as-cast gives null if sender is not an AppMenuFileLabel, and that null is
				// still passed to the lookup. Any exception from the lookup, the open, unit setup
				// or the evaluation is shown in an error box instead of leaving the click handler.
				AppMenuFileLabel afl = sender as AppMenuFileLabel;
				string fileName = RecentEvaluationFiles.GetRecentFileName(afl);
				if (openFile(fileName) && eval.Container.InitUnits(this))
					doEvaluate(this);
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(this, ex.Message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void buttonExit_Click(object sender, EventArgs e)
		{
			// Closes only this chart form.
			Close();
		}

		private void buttonExitApplication_Click(object sender, EventArgs e)
		{
			// Closes the form held in FormBrowse._Me rather than this chart form.
			FormBrowse._Me.Close();
		}

		private void barButtonItemExportTable_ItemClick(object sender, ItemClickEventArgs e)
		{
			// The try/finally pairs BeginUpdate with EndUpdate, so the grid resumes updating even
			// if the export dialog throws.
			gridControl.BeginUpdate();
			try
			{
				DialogExportGridWysiwyg.Execute(gridView, "briteno_export");
			}
			finally
			{
				gridControl.EndUpdate();
			}
		}

		private void barButtonItemExportChart_ItemClick(object sender, ItemClickEventArgs e)
		{
			// A new dialog is built for each export, and its settings are read and written through
			// the two handlers below, which use ApplicationOptions.ExportChartSetting.
			SelmeVia.NevronChart.Extension.NevronChartExportDialog aExportDialog = new SelmeVia.NevronChart.Extension.NevronChartExportDialog();
			aExportDialog.ChartControl = this.nChart;
			aExportDialog.LoadSetting += new SelmeVia.NevronChart.Extension.StoreSettingEventHandler(LoadExportDialogSetting);
			aExportDialog.SaveSetting += new SelmeVia.NevronChart.Extension.StoreSettingEventHandler(SaveExportDialogSetting);
			aExportDialog.ShowDialog(this);

		}

		private void LoadExportDialogSetting(SelmeVia.NevronChart.Extension.NevronChartExportDialog aSender, SelmeVia.NevronChart.Extension.StoreSettingEventArgs aEventArgs)
		{
			// Searches by property name and takes the first match; if none matches, PropertyValue
			// keeps whatever the dialog put there.
			foreach (SelmeVia.ListEntry aEntry in ApplicationOptions.ExportChartSetting)
			{
				if (aEntry.Text == aEventArgs.PropertyName)
				{
					aEventArgs.PropertyValue = aEntry.Value;
					break;
				}
			}
		}

		private void SaveExportDialogSetting(SelmeVia.NevronChart.Extension.NevronChartExportDialog aSender, SelmeVia.NevronChart.Extension.StoreSettingEventArgs aEventArgs)
		{
			// A save has to arrive as a run of calls: Seq 0 clears the list and begins the update,
			// every call appends one entry, and PropertySeq.Last ends the update. If Last never
			// arrives, EndUpdate is never called.
			if (aEventArgs.Seq == 0)
			{
				//Erstes zu speicherndes Property? => ApplicationSettings löschen
				ApplicationOptions.ExportChartSetting.Clear();

				//ApplicationOptions sperren
				ApplicationOptions.BeginUpdate();
			}

			//Property speichern
			ApplicationOptions.ExportChartSetting.Add(new SelmeVia.ListEntry(aEventArgs.PropertyName, aEventArgs.PropertyValue));


			if (aEventArgs.Seq == SelmeVia.NevronChart.Extension.PropertySeq.Last)
			{

				//Letzes zu speicherndes Property? => ApplicationOptions entsperren
				ApplicationOptions.EndUpdate();
			}
		}

		private void gridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
		{
			// Only double cells are checked: NaN is shown as the DataDropOut text, and every other
			// value keeps its normal display text.
			if (e.Value is double)
			{
				double value = (double)e.Value;
				if (Double.IsNaN(value))
					e.DisplayText = Properties.Resources.DataDropOut;
			}
		}

		private void barButtonItemVolumeOverflow_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				// There are three outcomes. With no histogram evaluations an error is shown and
				// vof stays null; otherwise the stored VOFContainer is reused, or a new one is
				// built when none is stored.
				Evaluation[] histograms = eval.Container.GetHistogramEvaluations();
				VOFContainer vof = null;
				if (histograms.Length == 0)
				{
					XtraMessageBox.Show(this, Properties.Resources.CannotCreateHistogram, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					vof = container.VOFContainer;
					if (vof == null)
					{
						vof = new VOFContainer();
						// The evaluation and its curve color are preselected only when exactly one
						// histogram exists; with several, they are left for the dialog to set.
						if (histograms.Length == 1)
						{
							vof.Evaluation = histograms[0];
							vof.ChartSettings.Color = histograms[0].CurveSettings.Color;
						}

						// The new container takes a fresh ClosedTimeInterval built from the
						// chart's display interval, plus its comment, header, subtitle and
						// grid-line settings.
						vof.DisplayInterval = new ClosedTimeInterval(container.DisplayInterval);
						vof.Comment = container.Comment;
						vof.ChartSettings.OriginalHeader = container.ChartSettings.Header;
						vof.ChartSettings.OriginalSubtitle = container.ChartSettings.Subtitle;
						vof.ChartSettings.GridHorizontal = container.ChartSettings.GridHorizontal;
						vof.ChartSettings.GridVertical = container.ChartSettings.GridVertical;
					}

					// If the setup dialog returns false, vof is dropped, so nothing is stored and
					// no chart opens.
					if (!DialogVOFSetup.Execute(eval.Container, vof))
						vof = null;
				}

				if (vof != null)
				{
					// The setup is stored before the consumption unit is initialised, so an early
					// return on a failed init still keeps it in the container.
					container.VOFContainer = vof;
					if (!EvaluationContainer.InitConsumptionUnit(this, vof.Evaluation, vof.ConsumptionUnit))
						return;

					FormVOFChart form = FormVOFChart.Create(this, vof);
					form.Evaluate(this);
				}
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(this, ex.Message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void closeClick()
		{
			Close();
		}

		private void barButtonItemClose_ItemClick(object sender, ItemClickEventArgs e)
		{
			closeClick();
		}

		private void navItemClose_LinkClick(object sender, NavBarLinkEventArgs e)
		{
			ribbon.HideApplicationButtonContentControl();
			closeClick();
		}

		private void exitClick()
		{
			FormBrowse._Me.Close();
		}

		private void barButtonItemExit_ItemClick(object sender, ItemClickEventArgs e)
		{
			exitClick();
		}

		private void navItemExit_LinkClick(object sender, NavBarLinkEventArgs e)
		{
			ribbon.HideApplicationButtonContentControl();
			exitClick();
		}

		private void FormChart_KeyUp(object sender, KeyEventArgs e)
		{
			// Escape releases the zoom-in button if it is held down.
			if (e.KeyCode == Keys.Escape)
			{
				if (buttonZoomIn.Down)
					buttonZoomIn.Down = false;
			}
		}

		private void gridView_KeyUp(object sender, KeyEventArgs e)
		{
			// The focused row is null when no row has focus. The handler acts only while the
			// marker is visible and snapping to data.
			EvaluationRecord aRecord = (EvaluationRecord)gridView.GetFocusedRow();
			if ((aRecord != null) && container.SnapMarkerToData && container.MarkerVisible)
			{
				if (e.KeyCode == Keys.Down || e.KeyCode == Keys.PageDown || e.KeyCode == Keys.Up || e.KeyCode == Keys.PageUp)
				{
					// findMarkerPosition is seeded with the current index. The timestamp changes
					// only when a defined index comes back, but the chart and buttons are
					// refreshed either way.
					markerIndex = findMarkerPosition(aRecord.TimeStamp, markerIndex);
					if (markerIndex != MARKER_NOT_DEFINED)
						container.MarkerTimeStamp = rows[markerIndex].TimeStamp;
					adjustChart();
					enableButtonsAfterEval();
				}
			}
		}

		private void gridView_RowClick(object sender, RowClickEventArgs e)
		{
			if (container.SnapMarkerToData && container.MarkerVisible && e.Button == MouseButtons.Left && e.Clicks == 1)
			{
				// The row handle is used directly as an index into rows, so the grid's row order
				// has to match rows. A handle of -1 leaves the timestamp unchanged but still
				// redraws the chart.
				markerIndex = e.RowHandle;
				if (markerIndex != -1)
					container.MarkerTimeStamp = rows[markerIndex].TimeStamp;
				adjustChart();
				enableButtonsAfterEval();
			}
		}

		private void splitContainerPages_VisibleChanged(object sender, EventArgs e)
		{
			// When the split pages become visible again, the record under the marker is
			// reselected.
			if (splitContainerPages.Visible && container.MarkerVisible && container.SnapMarkerToData)
				selectRecord(markerIndex);
		}

		private void barButtonItemCopyGrid_ItemClick(object sender, ItemClickEventArgs e)
		{
			gridView.CopyToClipboard();
		}

		private void gridView_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				// The table menu opens only on a right-click over a column header, a data row or a
				// row indicator. Focus then goes back to the grid.
				GridHitInfo hi = gridView.CalcHitInfo(e.X, e.Y);
				if (hi.HitTest == GridHitTest.Column || hi.HitTest == GridHitTest.Row || hi.HitTest == GridHitTest.RowIndicator)
				{
					popupMenuTable.ShowPopup(gridControl.PointToScreen(e.Location));
					gridControl.Focus();
				}
			}
		}

		private void setInterfaceConnectedStatus(bool value)
		{
			if (value)
			{
				// The interface status uses the same image index pair as the modem status below.
				barButtonItemInterface.ImageIndex = 38;
				barButtonItemInterface.Caption = Properties.Resources.StatusInterfaceConnected;
			}
			else
			{
				barButtonItemInterface.ImageIndex = 39;
				barButtonItemInterface.Caption = Properties.Resources.StatusInterfaceUnconnected;
			}
		}

		private void setModemConnectedStatus(bool value)
		{
			if (value)
			{
				barButtonItemModemStatus.ImageIndex = 38;
				barButtonItemModemStatus.Caption = Properties.Resources.StatusModemConnected;
			}
			else
			{
				barButtonItemModemStatus.ImageIndex = 39;
				barButtonItemModemStatus.Caption = Properties.Resources.StatusModemUnconnected;
			}
		}

		private void setAutoDownloadStatus(AutoDownloadManagerRunStatus value)
		{
			// Running has its own image, while Disabled and Waiting share one and differ only in
			// caption. Any value not listed leaves the item unchanged.
			switch (value)
			{
				case AutoDownloadManagerRunStatus.Running:
					barButtonItemAutoDownload.ImageIndex = 36;
					barButtonItemAutoDownload.Caption = Properties.Resources.AutoDownload + ": " + Properties.Resources.AutoDownloadRunning;
					break;
				case AutoDownloadManagerRunStatus.Disabled:
					barButtonItemAutoDownload.ImageIndex = 37;
					barButtonItemAutoDownload.Caption = Properties.Resources.AutoDownload + ": " + Properties.Resources.AutoDownloadDisabled;
					break;
				case AutoDownloadManagerRunStatus.Waiting:
					barButtonItemAutoDownload.ImageIndex = 37;
					barButtonItemAutoDownload.Caption = Properties.Resources.AutoDownload + ": " + Properties.Resources.AutoDownloadWaiting;
					break;
			}
		}

		private void ConnectionChanged(object sender, ConnectionEventArgs e)
		{
			// The update is skipped until the window handle exists, because BeginInvoke needs one.
			// Otherwise the status update is queued with true for any nonzero count; for example,
			// a count of 2 shows connected and 0 shows unconnected.
			if (this.IsHandleCreated)
			{
				Action<bool> action = new Action<bool>(setInterfaceConnectedStatus);
				this.BeginInvoke(action, new object[] { e.ConnectionCount != 0 });
			}
		}

		/// <summary>			
		/// Aktuellen Connection-Status des CDL-Protokolls anzeigen			
		/// </summary>				
		/// <sender><see cref="CDLProtocol"/></sender>				
		/// <param name="e"><see cref="ConnectionEventArgs"/></param>				
		public void ModemConnectionChanged(object sender, ConnectionEventArgs e)
		{
			// Follows the same pattern as ConnectionChanged, but for the modem item.
			if (this.IsHandleCreated)
			{
				Action<bool> action = new Action<bool>(setModemConnectedStatus);
				this.BeginInvoke(action, new object[] { e.ConnectionCount != 0 });
			}
		}

		private void AutoDownloadRunningChanged(AutoDownloadManagerRunStatus status)
		{
			if (this.IsHandleCreated)
			{
				Action<AutoDownloadManagerRunStatus> action = new Action<AutoDownloadManagerRunStatus>(setAutoDownloadStatus);
				this.BeginInvoke(action, new object[] { status });
			}
		}

		private void AutoDownloadStatusDisplay(int all, int active)
		{
			if (this.IsHandleCreated)
			{
				// The update is queued to the form's thread. With all = 5 and active = 2, the hint
				// reads the AutoDownload text, then 5 and the Total text, then 2 and the Selected
				// text.
				Action<int, int> action = new Action<int, int>(autoDownloadStatusDisplay);
				this.BeginInvoke(action, new object[] { all, active });
			}
		}

		private void autoDownloadStatusDisplay(int all, int active)
		{
			barButtonItemAutoDownload.Hint =
				Properties.Resources.AutoDownload + ": " +
				all + " " + Properties.Resources.Total + ", " +
				active + " " + Properties.Resources.Selected;
		}

		private void FormChart_FormClosed(object sender, FormClosedEventArgs e)
		{
			// All four handlers are removed so the notifiers stop calling into this closed form.
			// Removal uses new delegates with the same target and method, which C# treats as
			// equal.
			CDLConnectionManager.ConnectionChanged -= new ConnectionEventHandler(ConnectionChanged);
			CDLProtocol.ModemConnectionChanged -= new ConnectionEventHandler(ModemConnectionChanged);
			FormBrowse.AutoDownloadManager.OnAutoDownloadRunningChanged -= new AutoDownloadManager.AutoDownloadRunStatusChanged(AutoDownloadRunningChanged);
			FormBrowse.AutoDownloadManager.OnAutoDownloadStatusDisplay -= new AutoDownloadManager.AutoDownloadStatusDisplay(AutoDownloadStatusDisplay);
		}

		private void barButtonItemInterface_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Each click toggles the log window.
			FormLog.IsOpen = !FormLog.IsOpen;
		}

		private void ribbon_MinimizedChanged(object sender, EventArgs e)
		{
			// The ribbon state is saved into the container's window settings.
			container.WindowSettings.RibbonShown = !ribbon.Minimized;
		}

		private void splitContainerPages_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && e.Clicks == 1)
			{
				// The splitter position is stored as a fraction of the width or height, depending
				// on the layout; for example, 300 in a 1200-wide vertical layout gives 0.25. Any
				// other layout stores nothing.
				int distance = splitContainerPages.SplitterDistance;
				if (CurrentLayout == LayoutType.Vertical)
				{
					container.WindowSettings.VerticalSplitterPercent = (double)(distance) / (double)(splitContainerPages.Width);
				}
				else if (CurrentLayout == LayoutType.Horizontal)
				{
					container.WindowSettings.HorizontalSplitterPercent = (double)(distance) / (double)(splitContainerPages.Height);
				}
			}
		}

		private void FormChart_Move(object sender, EventArgs e)
		{
			// The legend and zoom forms are kept at their corners whenever the chart form moves or
			// resizes.
			if (formLegend != null) alignFormToRightTop(formLegend);
			if (formZoom != null) alignFormToLeftTop(formZoom);
		}

		private void FormChart_ClientSizeChanged(object sender, EventArgs e)
		{
			if (formLegend != null) alignFormToRightTop(formLegend);
			if (formZoom != null) alignFormToLeftTop(formZoom);
		}

		private void xtraTabControl1_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
		{
			// On the second tab, the record under the marker is reselected. The active tab index
			// is saved in every case.
			if (tabControlPages.Visible && tabControlPages.SelectedTabPageIndex == 1)
			{
				if (container.MarkerVisible && container.SnapMarkerToData)
					selectRecord(markerIndex);
			}
			container.WindowSettings.ActiveTab = tabControlPages.SelectedTabPageIndex;
		}

		private void xtraTabPage1_Paint(object sender, PaintEventArgs e)
		{

		}

		private void FormChart_KeyDown(object sender, KeyEventArgs e)
		{
			// Ctrl+Shift+E opens the chart editor, but only while the chart is visible.
			if (e.KeyCode == Keys.E && e.Shift && e.Control && nChart.Visible)
				nChart.ShowEditor();
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the components container when disposing, then calls the base class.
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

	}
}
