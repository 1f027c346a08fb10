/*
 * Handles the ribbon buttons, chart mouse events and child tool windows (zoom, marker, legend,
 * statistics) of a chart form that runs either online, with containerOnline and timerOnline, or
 * offline, with containerOffline. Most handlers change state held on the shared container, such as
 * the display interval, zoom history, marker timestamp or chart settings. They then call
 * doEvaluate to recompute the curves, or adjustChart to redraw only. In offline mode, each handler
 * that moves the display interval also writes it into containerOffline.TimeSelectionBounds so the
 * two stay equal. Each child window is held in a field, and its FormClosed handler releases the
 * matching toggle button and clears the field, so closing the window and releasing the button end
 * in the same state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Nevron.Chart;
using Nevron.Chart.WinForm;
using Nevron.GraphicsCore;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

using SelmeVia;
using Resources_ = BriteNo.Properties.Resources;
using DevExpress.XtraGrid;

namespace BriteNo.EvaluationNew
{
	public partial class FormChart : DevExpress.XtraBars.Ribbon.RibbonForm
	{
		#region zoomTool event handlers

		/// <summary>
		/// Nothing needs doing when a drag starts; the selected range is pushed to the zoom window
		/// in zoomTool_Drag.
		/// </summary>
		private void zoomTool_BeginDrag (object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The null check covers the zoom window having already been closed, after which
		/// zoom_FormClosed has cleared the field.
		/// </summary>
		private void zoomTool_Cancel (object sender, EventArgs e)
		{
			if (formZoom != null)
			{
				formZoom.Clear ();
			}
		}

		private void zoomTool_Drag (object sender, EventArgs e)
		{
			if (formZoom != null)
			{
				// A selection of zero length, such as a click without movement, is skipped, so the
				// zoom window keeps its previous begin and end values.
				if (rangeSelection.HorizontalAxisRange.GetLength () != 0)
				{
					FormZoom.Values values = new FormZoom.Values ();
					values.BeginX = rangeSelection.HorizontalAxisRange.Begin;
					values.EndX = rangeSelection.HorizontalAxisRange.End;

					formZoom.UpdateValues (values);
				}
			}
		}

		#endregion zoomTool event handlers

		#region formZoom event handlers

		/// <summary>
		/// Runs however the zoom window closes. Releasing the toggle keeps buttonZoomIn in step
		/// with the window, and clearing the field makes zoomTool_Drag and zoomTool_Cancel skip
		/// their updates.
		/// </summary>
		private void zoom_FormClosed (object sender, FormClosedEventArgs e)
		{
			buttonZoomIn.Down = false;
			formZoom = null;
		}

		#endregion formZoom event handlers

		#region Marker

		/// <summary>
		/// Collects the current cursor positions for the marker window. X comes from the horizontal
		/// cursor, and ShiftedX is filled only while the top axis is visible. Each evaluation gets
		/// one Y value from the vertical cursor with the same index, so verticalAxisCursors and
		/// values.YValues must have at least as many entries as GetEvaluations(true) returns.
		/// </summary>
		private void markerValueChanged (object sender, EventArgs e)
		{
			if (formMarker != null)
			{
				FormMarker.Values values = new FormMarker.Values ();
				values.X = horizontalAxisCursor.Value;
				if (nChart.Charts[0].Axis (StandardAxis.Top).Visible)
				{
					values.ShiftedX = horizontal2ndAxisCursor.Value;
				}
				Evaluation[] evaluations = container.GetEvaluations (true);
				for (int index = 0; index < evaluations.Length; index++)
				{
					values.YValues[index] = verticalAxisCursors[index].Value;
				}

				formMarker.UpdateValues (values);
			}
		}

		#endregion Marker

		/// <summary>
		/// Leaving the tabbed layout enables the chart and table page buttons again. The chosen
		/// layout is also written to container.WindowSettings.
		/// </summary>
		private void barButtonItemTabView_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			CurrentLayout = LayoutType.Tabbed;

			barButtonItemSplitVertical.Enabled = true;
			barButtonItemSplitHorizontal.Enabled = true;
			barButtonItemTabView.Enabled = false;
			barButtonItemShowChart.Enabled = true;
			barButtonItemShowTable.Enabled = true;
			container.WindowSettings.LayoutType = LayoutType.Tabbed;
		}

		/// <summary>
		/// In both split layouts the ShowChart and ShowTable buttons are disabled, because they
		/// only switch pages of tabControlPages in the tabbed layout.
		/// </summary>
		private void barButtonItemSplitVertical_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			CurrentLayout = LayoutType.Vertical;

			barButtonItemSplitVertical.Enabled = false;
			barButtonItemSplitHorizontal.Enabled = true;
			barButtonItemTabView.Enabled = true;
			barButtonItemShowChart.Enabled = false;
			barButtonItemShowTable.Enabled = false;
			container.WindowSettings.LayoutType = LayoutType.Vertical;
		}

		private void barButtonItemSplitHorizontal_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			CurrentLayout = LayoutType.Horizontal;

			barButtonItemSplitVertical.Enabled = true;
			barButtonItemSplitHorizontal.Enabled = false;
			barButtonItemTabView.Enabled = true;
			barButtonItemShowChart.Enabled = false;
			barButtonItemShowTable.Enabled = false;
			container.WindowSettings.LayoutType = LayoutType.Horizontal;
		}

		private void barButtonItemShowChart_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// When the tab control is hidden, the button does nothing.
			if (tabControlPages.Visible)
			{
				tabControlPages.SelectedTabPage = tabPageGraphics;
			}
		}

		private void barButtonItemShowTable_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (tabControlPages.Visible)
			{
				tabControlPages.SelectedTabPage = tabPageTable;
			}
		}

		/// <summary>
		/// Pressing the toggle releases the marker button so marker placement and zooming are never
		/// armed together. It then opens the zoom window and adds zoomTool to the chart. Releasing
		/// the toggle undoes both steps in reverse order.
		/// </summary>
		private void buttonZoomIn_DownChanged (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (buttonZoomIn.Down)
			{
				// deactivate marker shows button
				barButtonItemMarkerShow.Down = false;

				// create and show the form
				formZoom = new FormZoom ();
				// Closing the zoom window directly goes through zoom_FormClosed, which releases
				// this toggle.
				formZoom.FormClosed += new FormClosedEventHandler (zoom_FormClosed);
				formZoom.KeyPreview = true;
				// KeyPreview lets key presses made while the zoom window has focus reach this
				// form's FormChart_KeyUp handler.
				formZoom.KeyUp += new KeyEventHandler (FormChart_KeyUp);
				alignFormToLeftTop (formZoom);
				FormZoom.SetupParams setup = new FormZoom.SetupParams ();
				setup.ChartSettings = container.ChartSettings;
				// The zoom window gets the same rangeSelection object that zoomTool_Drag reads
				// from.
				setup.RangeSelection = rangeSelection;
				formZoom.Setup (setup);
				formZoom.Show (this);

				// add the tool
				nChart.Controller.Tools.Add (zoomTool);

				// set arrow
				nChart.Cursor = Cursors.Cross;
			}
			else
			{
				// set arrow
				nChart.Cursor = Cursors.Default;

				// remove the tool
				if (nChart.Controller.Tools.Contains (zoomTool))
				{
					// The Contains check keeps a second release from removing the tool twice.
					nChart.Controller.Tools.Remove (zoomTool);
				}

				// hide and delete the form
				formZoom.Close ();
				formZoom = null;
			}
		}

		/// <summary>
		/// Zoom out steps back one entry in the zoom history; with an empty history the click only
		/// releases the zoom button.
		/// </summary>
		private void buttonZoomOut_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// deactivate zoom button
			buttonZoomIn.Down = false;

			// if we can back in zoom history
			if (!container.ZoomHistory.IsEmpty)
			{
				// retrieve the interval
				container.DisplayInterval = container.ZoomHistory.GetPrevious ();
				// Zooming out can change the interval length, so the mean interval is updated
				// here; the shift buttons move the interval without this call.
				container.UpdateMeanInterval ();

				if (!isOnline)
				{
					// Once the last history entry has been taken, the offline time selection
					// returns to All.
					if (container.ZoomHistory.IsEmpty)
					{
						containerOffline.TimeSelection = EvaluationContainerOffline.TimeSelectionType.All;
					}
					containerOffline.TimeSelectionBounds = new ClosedTimeInterval (container.DisplayInterval);
				}

				// evaluate and adjust
				doEvaluate (this);
			}
		}

		/// <summary>
		/// The six shift handlers share one pattern. The step passed to shiftDisplayInterval is
		/// FineTick here, CoarseTick for the large buttons and the full DisplayInterval.Length for
		/// the page buttons, and it is negated for the left buttons.
		/// </summary>
		private void buttonRigthSmall_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			shiftDisplayInterval (container.FineTick);

			// Offline, the selection bounds follow the shifted display interval so both hold the
			// same range.
			if (!isOnline)
			{
				containerOffline.TimeSelectionBounds = new ClosedTimeInterval (container.DisplayInterval);
			}
			doEvaluate (this);
		}

		private void buttonRightLarge_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			shiftDisplayInterval (container.CoarseTick);

			if (!isOnline)
			{
				containerOffline.TimeSelectionBounds = new ClosedTimeInterval (container.DisplayInterval);
			}
			doEvaluate (this);
		}

		private void buttonRightPage_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			shiftDisplayInterval (container.DisplayInterval.Length);

			if (!isOnline)
			{
				containerOffline.TimeSelectionBounds = new ClosedTimeInterval (container.DisplayInterval);
			}
			doEvaluate (this);
		}

		private void buttonLeftSmall_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			shiftDisplayInterval (-container.FineTick);

			if (!isOnline)
			{
				containerOffline.TimeSelectionBounds = new ClosedTimeInterval (container.DisplayInterval);
			}
			doEvaluate (this);
		}

		private void buttonLeftLarge_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			shiftDisplayInterval (-container.CoarseTick);

			if (!isOnline)
			{
				containerOffline.TimeSelectionBounds = new ClosedTimeInterval (container.DisplayInterval);
			}
			doEvaluate (this);
		}

		private void buttonLeftPage_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			shiftDisplayInterval (-container.DisplayInterval.Length);

			if (!isOnline)
			{
				containerOffline.TimeSelectionBounds = new ClosedTimeInterval (container.DisplayInterval);
			}
			doEvaluate (this);
		}

		/// <summary>
		/// Opens the channel combination dialog for the current mode. The container is passed by
		/// ref, so the dialog may hand back another instance, which is then set on eval. Nothing
		/// more happens unless InitUnits on it succeeds.
		/// </summary>
		private void barButtonItemCombination_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			bool ok = false;
			if (isOnline)
			{
				EvaluationContainerOnline containerMod = containerOnline;
				ok = DialogCombinationOnline.Execute (ref containerMod);
				if (ok)
				{
					// DownloadInterval is in seconds; for example, 5 becomes a timer interval of
					// 5000 ms.
					timerOnline.Interval = containerMod.DownloadInterval * 1000; // in msecs
					eval.Container = containerMod;
					if (containerMod.InitUnits (this))
					{
						// The view ends at the local time corrected by the logger's time shift. It
						// starts DisplayTicks × TimeScale seconds earlier; for example, 60 ticks
						// at 10 s give a 600 s window.
						DateTime end = DateTime.Now + ((LoggerDataAdapterOnline)containerOnline.Logger.DataAdapter).LoggerTimeShift;
						DateTime begin = end.AddSeconds (-containerOnline.DisplayTicks * containerOnline.TimeScale);
						containerOnline.DisplayInterval = new ClosedTimeInterval (begin, end);

						containerOnline.UpdateMeanInterval ();
						doEvaluate (this);

						// The legend is marked out of date before adjustLegend because the set of
						// curves may have changed.
						legendUpdated = false;
						adjustLegend ();
					}
				}
			}
			else // if(!isOnline)
			{
				EvaluationContainerOffline containerMod = containerOffline;
				ok = DialogCombinationOffline.Execute (ref containerMod);
				if (ok)
				{// combination accepted
					eval.Container = containerMod;
					if (containerMod.InitUnits (this))
					{// data available
						// Offline, the zoom history is reset and a new display interval is set up
						// from the current time before the mean interval is updated.
						container.InitZoomHistory ();
						containerOffline.InitDisplayInterval (DateTime.Now);
						containerOffline.UpdateMeanInterval ();
						doEvaluate (this);

						legendUpdated = false;
						adjustLegend ();
					}
				}
			}
		}

		/// <summary>
		/// Pressing the toggle opens the legend window loaded with the current evaluations;
		/// releasing it closes the window. Either way the shown state is recorded in
		/// container.WindowSettings.LegendShown.
		/// </summary>
		private void barButtonItemLegend_DownChanged (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (barButtonItemLegend.Down)
			{
				formLegend = new FormLegend ();
				formLegend.FormClosed += new FormClosedEventHandler (legend_FormClosed);
				formLegend.LoadData (container.GetEvaluations (true));
				legendUpdated = true;
				alignFormToRightTop (formLegend);
				formLegend.Show (this);
			}
			else
			{
				// The field may already be null when legend_FormClosed has run first.
				if(formLegend!=null)
				{
					formLegend.Close ();
					formLegend = null;
				}
			}
			container.WindowSettings.LegendShown = barButtonItemLegend.Down;
		}

		/// <summary>
		/// Releasing the toggle and clearing the field keeps the button in step when the user
		/// closes the legend window directly.
		/// </summary>
		private void legend_FormClosed (object sender, FormClosedEventArgs e)
		{
			barButtonItemLegend.Down = false;
			formLegend = null;
		}

		private void barButtonItemColorsChart_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			showChartSeriesStylesDialog ();
		}

		/// <summary>
		/// Works like the legend toggle. adjustStatistics is called after formStatistics is
		/// assigned and before the window is shown.
		/// </summary>
		private void barButtonItemShowStat_DownChanged (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (barButtonItemShowStat.Down)
			{
				formStatistics = new FormStatistics ();
				formStatistics.FormClosed += new FormClosedEventHandler (statistics_FormClosed);
				adjustStatistics ();
				alignFormToRightTop (formStatistics);
				formStatistics.Show (this);
			}
			else
			{
				if (formStatistics!=null)
				{
					formStatistics.Close ();
					formStatistics = null;
				}
			}
			container.WindowSettings.StatisticsShown = barButtonItemShowStat.Down;
		}

		private void statistics_FormClosed (object sender, FormClosedEventArgs e)
		{
			barButtonItemShowStat.Down = false;
			formStatistics = null;
		}

		private void barButtonItemLabels_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			editLabels ();
		}

		/// <summary>
		/// Loads the stored defaults first, so the dialog starts from them. Accepted values go into
		/// the defaults, where the horizontal grid flag is also copied to every default curve's
		/// DisplayGrid, and are stored. They are then applied to the current container and its
		/// evaluations. Only adjustChart follows, so the curves are redrawn, not re-evaluated.
		/// </summary>
		private void barButtonItemChartGrid_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			DefaultChartSettings.Load ();

			DialogChartGrid.Settings settings = new DialogChartGrid.Settings ();
			settings.GridHorizontal = DefaultChartSettings.Settings.Chart.GridHorizontal;
			settings.GridVertical = DefaultChartSettings.Settings.Chart.GridVertical;

			if (DialogChartGrid.Execute (ref settings))
			{
				DefaultChartSettings.Settings.Chart.GridHorizontal = settings.GridHorizontal;
				DefaultChartSettings.Settings.Chart.GridVertical = settings.GridVertical;
				foreach (CurveSettings cs in DefaultChartSettings.Settings.Curves)
				{
					cs.DisplayGrid = settings.GridHorizontal;
				}

				DefaultChartSettings.Store ();
				container.ChartSettings.GridHorizontal = settings.GridHorizontal;
				container.ChartSettings.GridVertical = settings.GridVertical;

				Evaluation[] evals = container.GetEvaluations (false);
				foreach (Evaluation eval in evals)
				{
					eval.CurveSettings.DisplayGrid = settings.GridHorizontal;
				}
				adjustChart ();
			}
		}

		private void barButtonItemResolution_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// After a new resolution, online mode resets the zoom history and anchors the display
			// interval at the logger's last update time. The mean interval is recomputed in both
			// modes before evaluation.
			if (DialogResolution.Execute (container))
			{
				if (isOnline)
				{
					containerOnline.InitZoomHistory ();
					containerOnline.InitDisplayInterval (((LoggerDataAdapterOnline)containerOnline.Logger.DataAdapter).LastUpdateTime);
				}
				container.UpdateMeanInterval ();

				doEvaluate (this);
			}
		}

		/// <summary>
		/// Pressing the button arms marker placement; releasing it ends placement.
		/// </summary>
		private void barButtonItemMarkerShow_DownChanged (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (barButtonItemMarkerShow.Down)
			{
				beginMarkerPlacement (true);
			}
			else // if (!barButtonItemMarkerShow.Down)
			{
				endMarkerPlacement ();
			}
		}

		/// <summary>
		/// Keeps the marker button in step when the marker window is closed directly.
		/// </summary>
		private void marker_FormClosed (object sender, FormClosedEventArgs e)
		{
			barButtonItemMarkerShow.Down = false;
			formMarker = null;
		}

		/// <summary>
		/// A left click places the marker while the marker button is down. Otherwise, when not
		/// zooming, and offline or with the online timer stopped, it acts on what was hit: a
		/// vertical axis opens the Y scale dialog, a horizontal axis opens the offline time
		/// selection, a marker shows the marker legend, and data point labels show point values. A
		/// right click on a marker starts dragging it.
		/// </summary>
		private void nChart_MouseDown (object sender, MouseEventArgs e)
		{
			// *** left button
			if (e.Button == MouseButtons.Left)
			{
				// marker placement
				if (barButtonItemMarkerShow.Down)
				{
					// vertical position defined by horizontal axis value
					DateTime validTimeStamp = container.MeanInterval.GetFirstTimeStamp (
						DateTime.FromOADate (horizontalAxisCursor.Value));
					// The cursor value is an OLE Automation date. It is first aligned to the mean
					// interval, and with snapping on the marker takes the timestamp of the
					// matching table row. If no row is found, it keeps the aligned timestamp.
					if (container.SnapMarkerToData)
					{
						markerIndex = findMarkerPosition (validTimeStamp, MARKER_NOT_DEFINED);
						if (markerIndex != MARKER_NOT_DEFINED)
						{
							container.MarkerTimeStamp = rows[markerIndex].TimeStamp;
						}
						else
						{
							container.MarkerTimeStamp = validTimeStamp;
						}
					}
					else
					{
						container.MarkerTimeStamp = validTimeStamp;
					}
					container.MarkerVisible = true;
					adjustChart ();
					if (container.SnapMarkerToData)
					{
						selectRecord (markerIndex);
					}
					enableButtonsAfterEval ();
					// Releasing the button ends placement after one click.
					barButtonItemMarkerShow.Down = false;
				}
				// scale control
				else if ((!isOnline || !timerOnline.Enabled) && !buttonZoomIn.Down)// not in marker placement or zoom mode in the case of online
				{
					NHitTestResult hit = nChart.HitTest (e.X, e.Y);
					if (hit.ChartElement == ChartElement.AxisElement && ((NCartesianAxis)chart.Axis (hit.ObjectIndex)).AxisOrientation == AxisOrientation.Vertical)
					{
						// Only opens the Y scale dialog when its ribbon button is enabled, so a
						// click on an axis obeys the same state as the button.
						if (barButtonItemYScale.Enabled)
						{
							barButtonItemYScale_ItemClick (barButtonItemYScale, new DevExpress.XtraBars.ItemClickEventArgs (barButtonItemYScale, null));
						}
					}
					// time selection control
					else if (hit.ChartElement == ChartElement.AxisElement && ((NCartesianAxis)chart.Axis (hit.ObjectIndex)).AxisOrientation == AxisOrientation.Horizontal)
					{
						if (!isOnline)
						{
							DialogTimeSelection.Values values = new DialogTimeSelection.Values ();
							values.Interval = containerOffline.TimeSelectionBounds;
							// The top axis shows shifted time, so the bounds are shifted by
							// TimeShift for the dialog and shifted back after it. For example,
							// with a shift of +1 day, 10:00–11:00 is edited as the next day's
							// 10:00–11:00.
							if (hit.ObjectIndex == (int)StandardAxis.Top)
							{// 2nd axis
								values.Interval = values.Interval.AddSpan (containerOffline.TimeShift);
							}
							// period selection
							if (DialogTimeSelection.Execute (values))
							{
								// keep current view
								if (values.Interval.Length < container.DisplayInterval.Length)
								{
									containerOffline.ZoomHistory.Add (container.DisplayInterval);
								}
								if (hit.ObjectIndex == (int)StandardAxis.Top)
								{// 2nd axis
									values.Interval = values.Interval.AddSpan (-containerOffline.TimeShift);
								}
								containerOffline.TimeSelection = EvaluationContainerOffline.TimeSelectionType.Selection;
								containerOffline.TimeSelectionBounds = values.Interval;
								containerOffline.DisplayInterval = new ClosedTimeInterval (values.Interval);
								containerOffline.UpdateMeanInterval ();
								doEvaluate (this);
							}
						}
					}
					// show marker data
					else if (hit.ChartElement == ChartElement.Markers)
					{
						displayMarkerLegend ();
					}
					// show single point data
					else if (hit.ChartElement == ChartElement.DataPointLabels)
					{
						List<FrameOneLegend.Values> values = new List<FrameOneLegend.Values> ();
						List<Evaluation> evals = new List<Evaluation> ();
						// A 2×2 pixel rectangle around the click catches overlapping points from
						// several series at once.
						NHitTestResult[] hits = nChart.HitTest (new NRectangleF (e.X - 1, e.Y - 1, 2, 2), false);
						for (int i = 0; i < hits.Length; i++)
						{
							if (hits[i].Object is NDataPoint)
							{
								NXYScatterSeries series = (NXYScatterSeries)hits[i].Object.ParentNode;
								Evaluation eval = getEvaluationOfSeries (series);
								if (eval != null)
								{
									// Only the first point hit per evaluation is kept, so each
									// curve appears once in the dialog.
									if (evals.IndexOf (eval) == -1)
									{
										FrameOneLegend.Values v = new FrameOneLegend.Values ();
										v.XValue = (double)((NListDataSeries)series.XValues)[hits[i].DataPointIndex];
										v.YValue = (double)((NListDataSeries)series.Values)[hits[i].DataPointIndex];
										v.Unit = eval.DisplayUnit;
										v.CurveColor = eval.CurveSettings.Color;
										v.CurveThickness = eval.CurveSettings.Thickness;
										v.CurveDashStyle = eval.CurveSettings.Style;
										v.ValueDisplayFormat = eval.ValueDisplayFormat;
										values.Add (v);
										evals.Add (eval);
									}
								}
							}
						}
						// The dialog opens only if at least one hit point belonged to a known
						// evaluation.
						if (values.Count > 0)
						{
							DialogOneLegend.Execute (values.ToArray ());
						}
					}
				}
			}
			// *** right button
			else if (e.Button == MouseButtons.Right)
			{
				// A right press on a marker starts placement; the matching release in
				// nChart_MouseUp sets the new position.
				if (!isOnline || !timerOnline.Enabled)// not in marker placement or zoom mode in the case of online
				{
					if (!buttonZoomIn.Down) // not in zoom mode
					{
						NHitTestResult hit = nChart.HitTest (e.X, e.Y);
						if (hit.ChartElement == ChartElement.Markers)
						{
							beginMarkerPlacement (false);
						}
					}
				}
			}
		}

		/// <summary>
		/// Ends a right-button marker drag started in nChart_MouseDown. It applies the same
		/// alignment and snapping as a left-click placement, then redraws and selects the row.
		/// </summary>
		private void nChart_MouseUp (object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				if (formMarker != null)
				{
					endMarkerPlacement ();
					DateTime validTimeStamp = container.MeanInterval.GetFirstTimeStamp (
						DateTime.FromOADate (horizontalAxisCursor.Value));
					if (container.SnapMarkerToData)
					{
						markerIndex = findMarkerPosition (validTimeStamp, MARKER_NOT_DEFINED);
						if (markerIndex != MARKER_NOT_DEFINED)
						{
							container.MarkerTimeStamp = rows[markerIndex].TimeStamp;
						}
						else
						{
							container.MarkerTimeStamp = validTimeStamp;
						}
					}
					else
					{
						container.MarkerTimeStamp = validTimeStamp;
					}
					adjustChart ();
					if (container.SnapMarkerToData)
					{
						selectRecord (markerIndex);
					}
					enableButtonsAfterEval ();
				}
			}
		}

		/// <summary>
		/// Shows a hand cursor over elements that nChart_MouseDown reacts to. Online, only vertical
		/// axes get the hand, since a horizontal axis click does nothing there. The whole check is
		/// skipped during marker placement, zooming and running online updates.
		/// </summary>
		private void nChart_MouseMove (object sender, MouseEventArgs e)
		{
			if (!barButtonItemMarkerShow.Down) // not processing the marker
			{
				if (!isOnline || !timerOnline.Enabled)// not in marker placement or zoom mode in the case of online
				{
					if (!buttonZoomIn.Down) // not processing the zoom
					{
						NHitTestResult hit = nChart.HitTest (e.X, e.Y);

						// axes hand
						if (hit.ChartElement == ChartElement.AxisElement
							&& (!isOnline || ((NCartesianAxis)chart.Axis (hit.ObjectIndex)).AxisOrientation == AxisOrientation.Vertical))
						{
							nChart.Cursor = Cursors.Hand;
						}
						// series hand
						else if (hit.ChartElement == ChartElement.DataPointLabels)
						{
							nChart.Cursor = Cursors.Hand;
						}
						// marker hand
						else if (hit.ChartElement == ChartElement.Markers)
						{
							nChart.Cursor = Cursors.Hand;
						}
						else
						{
							nChart.Cursor = Cursors.Default;
						}
					}
				}
			}
		}

		/// <summary>
		/// Resets the snapped row index along with hiding the marker, so a later shift has no stale
		/// position.
		/// </summary>
		private void barButtonItemMarkerHide_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			markerIndex = MARKER_NOT_DEFINED;
			container.MarkerVisible = false;
			adjustChart ();
			enableButtonsAfterEval ();
		}

		/// <summary>
		/// The previous mean-interval timestamp is computed first as the fallback. With snapping
		/// on, the marker moves to the previous row when one exists. Nothing happens while the
		/// marker is hidden.
		/// </summary>
		private void barButtonItemMarkerShiftLeft_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (container.MarkerVisible)
			{
				// try to shift marker data
				DateTime newTimestamp = container.MeanInterval.GetPrevTimeStamp (container.MarkerTimeStamp);
				if (container.SnapMarkerToData)
				{
					markerIndex = shiftMarkerLeft (markerIndex);
					if (markerIndex != MARKER_NOT_DEFINED)
					{
						container.MarkerTimeStamp = rows[markerIndex].TimeStamp;
					}
					else
					{
						container.MarkerTimeStamp = newTimestamp;
					}
				}
				else
				{
					container.MarkerTimeStamp = newTimestamp;
				}
				adjustChart ();
				if (container.SnapMarkerToData)
				{
					selectRecord (markerIndex);
				}
				enableButtonsAfterEval ();
			}
		}

		/// <summary>
		/// Mirrors the left shift, using the next timestamp and the next row.
		/// </summary>
		private void barButtonItemMarkerShiftRight_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (container.MarkerVisible)
			{
				// try to shift marker data
				DateTime newTimestamp = container.MeanInterval.GetNextTimeStamp (container.MarkerTimeStamp);
				if (container.SnapMarkerToData)
				{
					markerIndex = shiftMarkerRight (markerIndex);
					if (markerIndex != MARKER_NOT_DEFINED)
					{
						container.MarkerTimeStamp = rows[markerIndex].TimeStamp;
					}
					else
					{
						container.MarkerTimeStamp = newTimestamp;
					}
				}
				else
				{
					container.MarkerTimeStamp = newTimestamp;
				}
				adjustChart ();
				if (container.SnapMarkerToData)
				{
					selectRecord (markerIndex);
				}
				enableButtonsAfterEval ();
			}
		}

		private void barButtonCurve_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// After the curve types change, online mode resets the zoom history and display
			// interval as the resolution button does; offline goes straight to evaluation.
			if (DialogCurveTypes.Execute (container))
			{
				if (isOnline)
				{
					containerOnline.InitZoomHistory ();
					containerOnline.InitDisplayInterval (((LoggerDataAdapterOnline)containerOnline.Logger.DataAdapter).LastUpdateTime);
					containerOnline.UpdateMeanInterval (); // wichtig!
				}
				doEvaluate (this);
			}
		}

		private void barButtonItemYScale_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Evaluation[] evals = container.GetEvaluations (true);
			bool evaluationRequired;
			// The dialog reports whether its changes need new data; if not, a redraw is enough.
			if (DialogYScale.Execute (evals, out evaluationRequired))
			{
				if (evaluationRequired)
				{
					if (isOnline)
					{
						containerOnline.InitZoomHistory ();
						containerOnline.InitDisplayInterval (((LoggerDataAdapterOnline)containerOnline.Logger.DataAdapter).LastUpdateTime);
						containerOnline.UpdateMeanInterval (); // wichtig!
					}
					doEvaluate (this);
				}
				else
				{
					adjustChart ();
				}
			}
		}

		/// <summary>
		/// Turning the second time axis on asks for the start time of the shifted view, defaulting
		/// to the current lower bound. The shift is the difference; for example, lower bound 08:00
		/// with chosen start 06:00 gives −2 hours. If the dialog is cancelled, the button is
		/// released. TimeShiftActive guards both branches, so a repeated call in the same state
		/// does nothing. The caption always reflects the final button state.
		/// </summary>
		private void barButtonItemActivate2ndTimeAxis_DownChanged (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (barButtonItemActivate2ndTimeAxis.Down)
			{
				if (!container.TimeShiftActive)
				{
					DateTime shiftedStart = container.DisplayInterval.LowerBound; // first display second = common time reference point
					if (Dialog2ndXAxis.Execute (ref shiftedStart))
					{
						container.AddBasicEvaluationsWithTimeShift (shiftedStart - container.DisplayInterval.LowerBound);
						doEvaluate (this);
					}
					else
					{
						barButtonItemActivate2ndTimeAxis.Down = false;
					}
				}
			}
			else
			{
				if (container.TimeShiftActive)
				{
					container.RemoveBasicEvaluationsWithTimeShift ();
					doEvaluate (this);
				}
			}

			if (barButtonItemActivate2ndTimeAxis.Down)
			{
				barButtonItemActivate2ndTimeAxis.Caption = Resources_.Deactivate2ndAxis;
			}
			else
			{
				barButtonItemActivate2ndTimeAxis.Caption = Resources_.Activate2ndAxis;
			}
		}

		/// <summary>
		/// Releasing pause restarts monitoring. Pressing it stops the timer-driven update if the
		/// timer is running; otherwise it only sets stopRequested.
		/// </summary>
		private void barButtonPause_DownChanged (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!barButtonPause.Down)
			{
				// resume update
				startMonitor ();
			}
			else
			{
				if (timerOnline.Enabled)
				{
					// interrupt update
					stopMonitor ();
				}
				else
				{
					// request break as soon as possible
					stopRequested = true;
				}
			}
		}

		/// <summary>
		/// Online closing stops monitoring and unlocks the channel. Offline closing is cancelled
		/// when checkContinueIfModified returns false. The form placement is saved in both cases,
		/// including a cancelled close.
		/// </summary>
		private void FormChart_FormClosing (object sender, FormClosingEventArgs e)
		{
			if (isOnline)
			{
				stopMonitor ();
				UnlockChannel ();
			}
			else // if(!isOnline)
			{
				e.Cancel = !checkContinueIfModified ();
			}
			FormStorage.SaveFormPlacement (this);
		}

		/// <summary>
		/// A null result from the settings dialog prints nothing. Each selected part is added to
		/// one report, which then opens in print preview. Any exception is shown in an error box
		/// instead of leaving the handler.
		/// </summary>
		private void barButtonItemPrint_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			string chartPath = null;
			try
			{
				// chart and statistics
				ChartReportSettings settings = DialogReportSettings.Execute (this);
				if (settings != null)
				{
					ReportChart report = new ReportChart ();
					if (settings.PrintChart)
					{
						NEmfImageFormat imageFormat = new NEmfImageFormat ();
						chartPath = Path.GetTempFileName ();
						// The inner frame border is set to zero only for the EMF export and then
						// restored, so the exported chart image has no inner border.
						NLength border = ((NStandardFrameStyle)nChart.BackgroundStyle.FrameStyle).InnerBorderWidth;
						((NStandardFrameStyle)nChart.BackgroundStyle.FrameStyle).InnerBorderWidth = new NLength (0);
						nChart.ImageExporter.SaveToFile (chartPath, imageFormat);
						((NStandardFrameStyle)nChart.BackgroundStyle.FrameStyle).InnerBorderWidth = border;
						report.DisplayChart (new FileStream (chartPath, FileMode.Open));
					}
					if (settings.PrintStatistics)
					{
						// Statistics are recomputed over the current rows and display interval
						// before they go into the report.
						foreach (Statistics stat in statistics)
						{
							stat.Compute (rows, container.DisplayInterval);
						}
						report.DisplayStatistics (statistics.ToArray ());
					}
					if (settings.PrintTable)
					{
						report.DisplayData (container.GetEvaluations (true), rows.ToArray ());
					}
					if (settings.PrintLegend)
					{
						report.DisplayLegend (container.GetEvaluations (true));
					}
					// print preview
					PrintingPreview.ExecutePrintPreview (report);
				}
			}
			catch (Exception ex)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show (this, ex.Message, Resources_.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void underConstruction_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			DevExpress.XtraEditors.XtraMessageBox.Show ("Under construction", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Follows the same load, edit and store pattern as the grid button. It calls doEvaluate
		/// instead of adjustChart because it changes the series type of every curve.
		/// </summary>
		private void barButtonItemChartType_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			DefaultChartSettings.Load ();

			SeriesType chartType = DefaultChartSettings.Settings.Chart.SeriesType;

			if (DialogChartType.Execute (ref chartType))
			{
				DefaultChartSettings.Settings.Chart.SeriesType = chartType;
				foreach (CurveSettings cs in DefaultChartSettings.Settings.Curves)
				{
					cs.SeriesType = chartType;
				}

				DefaultChartSettings.Store ();
				container.ChartSettings.SeriesType = chartType;

				Evaluation[] evals = container.GetEvaluations (false);
				foreach (Evaluation eval in evals)
				{
					eval.CurveSettings.SeriesType = chartType;
				}

				doEvaluate (this);
			}
		}
	}
}
