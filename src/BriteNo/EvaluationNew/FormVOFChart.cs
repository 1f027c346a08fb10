/*
 * Evaluates a VOFContainer into a histogram and shows it in a ribbon form as a bar chart and a
 * read-only table. Create builds the form and binds an AsyncVOFEvaluator to the container, and
 * Evaluate runs it behind a progress dialog. On success, the prepare, fill and adjust phases
 * rebuild the chart, series and grid from the histogram before the form is shown. The container's
 * ChartSettings is shared state: the label dialog writes to it, and the adjust methods read it and
 * write automatic texts back. The status bar mirrors global connection and auto-download events,
 * which the constructor subscribes to, FormClosed unsubscribes from, and BeginInvoke marshals onto
 * this form.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Nevron.Chart;
using Nevron.Chart.WinForm;
using Nevron.GraphicsCore;


namespace BriteNo.EvaluationNew
{
	public partial class FormVOFChart : DevExpress.XtraBars.Ribbon.RibbonForm
	{
		/// <summary>
		/// Registered with an NChartCommander bound to nChart in the constructor; the export-chart
		/// button runs it.
		/// </summary>
		Nevron.Chart.WinForm.NExportChartImageCommand exportCommand;

		/// <summary>
		/// Only Create assigns this, and vofcontainer, editLabels and every adjust method read
		/// through it, so a form made by the bare constructor cannot evaluate.
		/// </summary>
		AsyncVOFEvaluator eval;
		/// <summary>
		/// The grid's data source; the same list instance is cleared by prepareGrid and refilled by
		/// fillGridRows, so the binding never has to be replaced.
		/// </summary>
		List<Histogram.IntervalRate> rows;
		/// <summary>
		/// Chart labels recreated by each prepareChart call; adjustChart only sets their text and
		/// visibility, so it must run after prepareChart.
		/// </summary>
		NLabel title, subtitle, footer, subfooter, comment;
		/// <summary>
		/// One progress window reused by every evaluation: shown in doEvaluate, hidden in evalEnd.
		/// </summary>
		FormEvalProgress formProgress;

		enum LayoutType
		{
			Vertical,
			Horizontal,
			Tabbed
		}
		/// <summary>
		/// Backing field for CurrentLayout; the constructor sets it and applies it directly, so the
		/// setter's equality guard plays no part at startup.
		/// </summary>
		LayoutType _CurrentLayout;

		/// <summary>
		/// Non-null only while the legend window is open; Move and ClientSizeChanged use that to
		/// keep it pinned to the top-right corner.
		/// </summary>
		FormLegend formLegend;
		#region Construct
		public FormVOFChart()
		{
			InitializeComponent();

			// Seeds the status items from the main form's current values before subscribing, so
			// the bar is correct before the first event arrives.
			setAutoDownloadStatus(FormBrowse._Me.AutoDownloadStatus);
			setInterfaceConnectedStatus(FormBrowse._Me.InterfaceConnectedStatus);
			setModemConnectedStatus(FormBrowse._Me.ModemConnectedStatus);
			// These four handlers are removed again in FormChart_FormClosed; without that the
			// static events would keep this closed form alive and keep calling into it.
			CDLConnectionManager.ConnectionChanged += new ConnectionEventHandler(ConnectionChanged);
			CDLProtocol.ModemConnectionChanged += new ConnectionEventHandler(ModemConnectionChanged);
			FormBrowse.AutoDownloadManager.OnAutoDownloadRunningChanged += new AutoDownloadManager.AutoDownloadRunStatusChanged(AutoDownloadRunningChanged);
			FormBrowse.AutoDownloadManager.OnAutoDownloadStatusDisplay += new AutoDownloadManager.AutoDownloadStatusDisplay(AutoDownloadStatusDisplay);

			// The grid is bound to the list now, while it is still empty; later fills mutate this
			// instance.
			rows = new List<Histogram.IntervalRate>();
			gridControl.DataSource = rows;
			formProgress = new FormEvalProgress();
			_CurrentLayout = LayoutType.Tabbed;
			setCurrentLayout(_CurrentLayout);
			ribbon.SelectedPage = this.ribbonPageEvaluation;

			Nevron.Chart.WinForm.NChartCommander cmd = new NChartCommander();
			cmd.ChartControl = nChart;
			this.exportCommand = new NExportChartImageCommand();
			cmd.Commands.Add(exportCommand);


		}

		/// <summary>
		/// The wait window covers only the construction; the evaluation itself is not started here,
		/// so the caller must follow up with Evaluate.
		/// </summary>
		public static FormVOFChart Create(Form owner, VOFContainer vofcontainer)
		{
			FormVOFChart ret;

			FormEvalProgress formProgressWait = new FormEvalProgress();
			formProgressWait.Execute(owner, Properties.Resources.CreatingEvalForm + "...");
			try
			{
				ret = new FormVOFChart();
				ret.eval = new AsyncVOFEvaluator(true);
				ret.eval.Container = vofcontainer;
			}
			finally
			{
				// Closed in finally so a failing constructor does not leave the wait window on
				// screen.
				formProgressWait.Close();
			}

			return ret;
		}

		public void Evaluate(Form owner)
		{
			doEvaluate(owner);
		}

		#endregion
		#region Chart fields
		/// <summary>
		/// These accessors assume the first chart is Cartesian and its first series is a bar
		/// series; series is valid only after prepareSeries has added that series.
		/// </summary>
		VOFContainer vofcontainer { get { return eval.Container; } }
		Nevron.Chart.NCartesianChart chart { get { return (Nevron.Chart.NCartesianChart)(nChart.Charts[0]); } }
		Nevron.Chart.NBarSeries series { get { return (Nevron.Chart.NBarSeries)chart.Series[0]; } }

		#endregion
		#region Evaluation
		/// <summary>
		/// Result of getVerticalAxisBounds: the visible range of the Y axis and the step between
		/// its major ticks.
		/// </summary>
		internal struct VerticalAxisBounds
		{
			internal double axismin, axismax, axisstep;
		}

		/// <summary>
		/// Used both for the first run and after the setup dialog. The progress callbacks are wired
		/// before the progress window opens; the window gets the step count and eval.CancelAsync as
		/// its cancel action; Work then calls evalEnd and, on success, evalSuccessfull.
		/// </summary>
		private void doEvaluate(Form owner)
		{
			eval.ReportMessage = formProgress.ReportMessage;
			eval.ReportSteps = formProgress.ReportSteps;
			eval.DisplayErrorResult = displayErrorResult;

			int worksteps = eval.GetWorkProgressCount();
			formProgress.Execute(owner, worksteps, eval.CancelAsync);
			this.Cursor = Cursors.WaitCursor;
			eval.Work(evalEnd, evalSuccessfull);
		}

		private void displayErrorResult(string message)
		{
			XtraMessageBox.Show(message, Properties.Resources.Error,
				MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// With willContinue false, the container's loaded values are released here;
		/// evalSuccessfull clears them itself through clearComputedValues once the histogram is
		/// used.
		/// </summary>
		private void evalEnd(bool willContinue)
		{
			formProgress.Hide();
			this.Cursor = Cursors.Default;
			if (!willContinue)
			{
				vofcontainer.ClearLoadedValues();
			}
		}

		/// <summary>
		/// The order matters: fill reads eval.Histogram, so clearComputedValues must come after it,
		/// and adjust reads the filled series and grid row count, so it must come last.
		/// </summary>
		private void evalSuccessfull()
		{
			try
			{
				prepareDataControls();
				fillDataControls(eval.Histogram);
				clearComputedValues();
				adjustDataControls();

				this.Show();
			}
			catch (Exception ex)
			{
				// Errors are reported only if the window exists; otherwise they are dropped
				// silently.
				if (this.IsHandleCreated)
				{
					FormBrowse.LogWrite("Evaluation", System.Drawing.Color.Red, ex.Message);
					DevExpress.XtraEditors.XtraMessageBox.Show(this, ex.Message,
						BriteNo.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		#endregion
		#region Find and edit labels
		/// <summary>
		/// Copies the 13 label settings into the dialog's values and writes them all back only on
		/// OK, then re-renders the texts without re-evaluating. Returns the dialog result.
		/// </summary>
		private bool editLabels()
		{
			DialogVOFLabels.Values vals = new DialogVOFLabels.Values();
			vals.Title = vofcontainer.ChartSettings.Header;
			vals.AutomaticTitle = vofcontainer.ChartSettings.AutomaticHeader;
			vals.Subtitle = vofcontainer.ChartSettings.Subtitle;
			vals.AutomaticSubtitle = vofcontainer.ChartSettings.AutomaticSubtitle;
			vals.XLabel = vofcontainer.ChartSettings.XAxisLabel;
			vals.AutomaticXLabel = vofcontainer.ChartSettings.AutomaticXAxisLabel;
			vals.XLabelLeft = vofcontainer.ChartSettings.XAxisLabelLeft;
			vals.AutomaticXLabelLeft = vofcontainer.ChartSettings.AutomaticXAxisLabelLeft;
			vals.XLabelRight = vofcontainer.ChartSettings.XAxisLabelRight;
			vals.AutomaticXLabelRight = vofcontainer.ChartSettings.AutomaticXAxisLabelRight;
			vals.YLabel = vofcontainer.ChartSettings.YAxisLabel;
			vals.AutomaticYLabel = vofcontainer.ChartSettings.AutomaticYAxisLabel;
			vals.Comment = vofcontainer.Comment;
			bool ret = DialogVOFLabels.Execute(vals);

			if (ret)
			{
				vofcontainer.ChartSettings.Header = vals.Title;
				vofcontainer.ChartSettings.AutomaticHeader = vals.AutomaticTitle;
				vofcontainer.ChartSettings.Subtitle = vals.Subtitle;
				vofcontainer.ChartSettings.AutomaticSubtitle = vals.AutomaticSubtitle;
				vofcontainer.ChartSettings.XAxisLabel = vals.XLabel;
				vofcontainer.ChartSettings.AutomaticXAxisLabel = vals.AutomaticXLabel;
				vofcontainer.ChartSettings.XAxisLabelLeft = vals.XLabelLeft;
				vofcontainer.ChartSettings.AutomaticXAxisLabelLeft = vals.AutomaticXLabelLeft;
				vofcontainer.ChartSettings.XAxisLabelRight = vals.XLabelRight;
				vofcontainer.ChartSettings.AutomaticXAxisLabelRight = vals.AutomaticXLabelRight;
				vofcontainer.ChartSettings.YAxisLabel = vals.YLabel;
				vofcontainer.ChartSettings.AutomaticYAxisLabel = vals.AutomaticYLabel;
				vofcontainer.Comment = vals.Comment;

				this.adjustChart();
				this.adjustGrid();
			}
			return ret;
		}
		#endregion
		#region Prepare datacontrols
		private void prepareDataControls()
		{
			prepareChart();
			prepareSeries();
			prepareGrid();
		}

		/// <summary>
		/// Each evaluation rebuilds the labels and axis configurators from scratch, so settings
		/// changed since the last run take effect.
		/// </summary>
		private void prepareChart()
		{
			nChart.Clear();

			chart.Width = 90;
			chart.BoundsMode = BoundsMode.Stretch;

			// remove legend if there is any
			nChart.Legends[0].Visible = false;

			title = nChart.Labels.AddHeader("");
			title.TextStyle.FontStyle = new NFontStyle("Verdana", 8, FontStyle.Regular);
			title.ContentAlignment = ContentAlignment.BottomCenter;
			// Label locations are percentages of the chart control: title at 2%, subtitle at 5%
			// and comment at 7% from the top, all centred horizontally.
			title.Location = new NPointL(new NLength(50, NRelativeUnit.ParentPercentage), new NLength(2, NRelativeUnit.ParentPercentage));

			subtitle = nChart.Labels.AddHeader("");
			subtitle.TextStyle.FontStyle = new NFontStyle("Verdana", 8, FontStyle.Regular);
			subtitle.ContentAlignment = ContentAlignment.BottomCenter;
			subtitle.Location = new NPointL(new NLength(50, NRelativeUnit.ParentPercentage), new NLength(5, NRelativeUnit.ParentPercentage));

			comment = nChart.Labels.AddHeader("");
			comment.TextStyle.FontStyle = new NFontStyle("Verdana", 8, FontStyle.Regular);
			comment.ContentAlignment = ContentAlignment.BottomCenter;
			comment.Location = new NPointL(new NLength(50, NRelativeUnit.ParentPercentage), new NLength(7, NRelativeUnit.ParentPercentage));

			footer = nChart.Labels.AddFooter("");
			footer.TextStyle.FontStyle = new NFontStyle("Verdana", 7, FontStyle.Regular);
			footer.ContentAlignment = ContentAlignment.BottomRight;
			// The two footers sit at 95% height, near the left (10%) and right (90%) edges, with
			// opposite content alignments.
			footer.Location = new NPointL(new NLength(10, NRelativeUnit.ParentPercentage), new NLength(95, NRelativeUnit.ParentPercentage));

			subfooter = nChart.Labels.AddFooter("");
			subfooter.TextStyle.FontStyle = new NFontStyle("Verdana", 7, FontStyle.Regular);
			subfooter.ContentAlignment = ContentAlignment.BottomLeft;
			subfooter.Location = new NPointL(new NLength(90, NRelativeUnit.ParentPercentage), new NLength(95, NRelativeUnit.ParentPercentage));

			// The axes come last, after the labels; their titles and ranges are filled later by
			// adjustChart.
			prepareHorizontalAxis(chart.Axis(StandardAxis.PrimaryX));
			prepareVerticalAxis(chart.Axis(StandardAxis.PrimaryY));
		}

		/// <summary>
		/// Only the tick mode, number format and grid are fixed here. The origin, custom step,
		/// minor ticks and title are set per evaluation in adjustHorizontalAxis, which casts back
		/// to this NLinearScaleConfigurator.
		/// </summary>
		private void prepareHorizontalAxis(NAxis axis)
		{
			NLinearScaleConfigurator scale = new NLinearScaleConfigurator();
			scale.InflateViewRangeBegin = true;
			scale.InflateViewRangeEnd = true;
			scale.Title.RulerAlignment = Nevron.HorzAlign.Right;
			scale.Title.ContentAlignment = ContentAlignment.MiddleRight;
			scale.MajorTickMode = MajorTickMode.CustomStep;
			scale.UseOrigin = true;
			scale.LabelValueFormatter.FormatSpecifier = "0.####";
			scale.InnerMajorTickStyle.Visible = false;
			scale.InnerMinorTickStyle.Visible = false;
			// Both axes take their back-wall grid lines from the same GridHorizontal setting.
			scale.MajorGridStyle.SetShowAtWall(ChartWallType.Back, vofcontainer.ChartSettings.GridHorizontal); 
			axis.ScaleConfigurator = scale;
			axis.Visible = true;
		}

		private void prepareVerticalAxis(NAxis axis)
		{
			NLinearScaleConfigurator scale = new NLinearScaleConfigurator();
			scale.Title.RulerAlignment = Nevron.HorzAlign.Right;
			scale.Title.ContentAlignment = ContentAlignment.MiddleRight;
			scale.Title.Text = Properties.Resources.Rate;
			// This format is kept for the Y axis; adjustVerticalAxis changes only its title, range
			// and step.
			scale.LabelValueFormatter.FormatSpecifier = "0.##########";
			scale.InnerMajorTickStyle.Visible = false;
			scale.InnerMinorTickStyle.Visible = false;
			scale.MajorGridStyle.SetShowAtWall(ChartWallType.Back, vofcontainer.ChartSettings.GridHorizontal);
			axis.ScaleConfigurator = scale;
			axis.Visible = true;
		}

		/// <summary>
		/// Replaces whatever series existed with one bar series. Clearing the axis arrays before
		/// DisplayOnAxis ties it to exactly the primary X and Y axes.
		/// </summary>
		private void prepareSeries()
		{
			chart.Series.Clear();
			chart.Series.Add(SeriesType.Bar);

			// With X values on, bars are placed at each point's histogram X instead of at
			// consecutive indices.
			series.UseXValues = true;
			series.Name = vofcontainer.Evaluation.ChartName;
			series.DataLabelStyle.Visible = false;
			series.InflateMargins = true;
			series.Visible = true;
			series.BorderStyle.Color = vofcontainer.ChartSettings.Color;
			series.FillStyle = new NColorFillStyle(vofcontainer.ChartSettings.Color);
			series.HorizontalAxes = new int[0];
			series.DisplayOnAxis(chart.Axis(StandardAxis.PrimaryX).AxisId, true);
			series.VerticalAxes = new int[0];
			series.DisplayOnAxis(chart.Axis(StandardAxis.PrimaryY).AxisId, true);
		}

		/// <summary>
		/// Rebuilds the three columns each time so their captions carry the current units.
		/// adjustGrid looks them up by these Name strings, and FieldName binds each column to the
		/// same-named member of the list items.
		/// </summary>
		private void prepareGrid()
		{
			rows.Clear();
			gridView.Columns.Clear();

			GridColumn column = gridView.Columns.Add();
			column.Name = "LowerBound";
			column.FieldName = "LowerBound";
			column.Visible = true;
			column.Width = 100;
			column.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
			column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			column.OptionsFilter.AllowFilter = false;
			column.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			column.Caption = Properties.Resources.LowerBound + " (" + vofcontainer.Evaluation.DisplayUnit + ")";

			column = gridView.Columns.Add();
			column.Name = "UpperBound";
			column.FieldName = "UpperBound";
			column.Visible = true;
			column.Width = 100;
			column.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
			column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			column.OptionsFilter.AllowFilter = false;
			column.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			column.Caption = Properties.Resources.UpperBound + " (" + vofcontainer.Evaluation.DisplayUnit + ")";

			column = gridView.Columns.Add();
			column.Name = "Rate";
			column.FieldName = "Rate";
			column.Visible = true;
			column.Width = 100;
			column.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
			column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			column.DisplayFormat.FormatString = "0.####";
			column.OptionsFilter.AllowFilter = false;
			column.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			// Provisional caption; adjustGrid replaces it with the automatic or user Y label.
			column.Caption = Properties.Resources.Rate + " (" + vofcontainer.ConsumptionUnit + ")";

		}
		#endregion
		#region Fill datacontrols
		private void fillDataControls(Histogram histogram)
		{
			Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			try
			{
				fillSeries(histogram);
				fillGridRows(histogram);
			}
			finally
			{
				Cursor.Current = System.Windows.Forms.Cursors.Default;
			}

		}

		/// <summary>
		/// Adds one bar per point rate, placed at its X and as tall as its rate; the series was
		/// emptied in prepareSeries, so points do not accumulate across evaluations.
		/// </summary>
		private void fillSeries(Histogram histogram)
		{
			Histogram.PointRate[] rates = histogram.GetPointRates();
			foreach (Histogram.PointRate r in rates)
			{
				series.AddDataPoint(new NDataPoint(r.X, r.Rate));
			}
		}

		private void fillGridRows(Histogram histogram)
		{
			// The grid gets the interval view (lower and upper bound per row), while the chart
			// uses the point view of the same histogram.
			Histogram.IntervalRate[] rates = histogram.GetIntervalRates();

			gridView.BeginUpdate();
			try
			{
				rows.AddRange(rates);
				// List<T> raises no change notifications, so the view must be told to reload;
				// Begin and EndUpdate make that a single repaint.
				gridView.RefreshData();
			}
			finally
			{
				gridView.EndUpdate();
			}
		}
		#endregion
		#region Adjust datacontrols
		private void adjustDataControls()
		{
			adjustChart();
			adjustSeries();
			adjustGrid();
		}

		/// <summary>
		/// For each automatic text, the generated value is displayed and also saved back through
		/// the Set method, so the settings hold what is shown. Otherwise the stored user text is
		/// shown. The refresh is needed because AutoRefresh is off.
		/// </summary>
		private void adjustChart()
		{
			if (vofcontainer.ChartSettings.AutomaticHeader)
			{
				title.Text = getAutomaticHeader();
				vofcontainer.ChartSettings.SetAutomaticHeader(title.Text);
			}
			else
			{
				title.Text = vofcontainer.ChartSettings.Header;
			}
			// Visibility follows the stored Header, not the text just assigned.
			title.Visible = (vofcontainer.ChartSettings.Header != "");

			if (vofcontainer.ChartSettings.AutomaticSubtitle)
			{
				subtitle.Text = getAutomaticSubtitle();
				vofcontainer.ChartSettings.SetAutomaticSubtitle(subtitle.Text);
			}
			else
			{
				subtitle.Text = vofcontainer.ChartSettings.Subtitle;
			}

			comment.Text = vofcontainer.Comment;
			comment.Visible = (vofcontainer.Comment != "");

			if (vofcontainer.ChartSettings.AutomaticXAxisLabelLeft)
			{
				footer.Text = getAutomaticXLabelLeft();
				vofcontainer.ChartSettings.SetAutomaticXAxisLabelLeft(footer.Text);
			}
			else
			{
				footer.Text = vofcontainer.ChartSettings.XAxisLabelLeft;
			}

			if (vofcontainer.ChartSettings.AutomaticXAxisLabelRight)
			{
				subfooter.Text = getAutomaticXLabelRight();
				vofcontainer.ChartSettings.SetAutomaticXAxisLabelRight(subfooter.Text);
			}
			else
			{
				subfooter.Text = vofcontainer.ChartSettings.XAxisLabelRight;
			}

			adjustHorizontalAxis(chart.Axis(StandardAxis.PrimaryX));
			adjustVerticalAxis(chart.Axis(StandardAxis.PrimaryY));
			nChart.Refresh();
		}

		/// <summary>
		/// Sets the title as "label - unit", dropping the separator when either side is empty. It
		/// then spaces ticks in whole histogram intervals from the lower bound.
		/// </summary>
		private void adjustHorizontalAxis(NAxis axis)
		{
			NLinearScaleConfigurator scale = (NLinearScaleConfigurator)axis.ScaleConfigurator;
			if (vofcontainer.ChartSettings.AutomaticXAxisLabel)
			{
				scale.Title.Text = getAutomaticXLabel();
				vofcontainer.ChartSettings.SetAutomaticXAxisLabel(scale.Title.Text);
			}
			else
			{
				scale.Title.Text = vofcontainer.ChartSettings.XAxisLabel;
			}
			if (!string.IsNullOrEmpty(vofcontainer.Evaluation.DisplayUnit))
			{
				if (!string.IsNullOrEmpty(scale.Title.Text))
				{
					scale.Title.Text += " - ";
				}
				scale.Title.Text += vofcontainer.Evaluation.DisplayUnit;
			}


			scale.Origin = vofcontainer.HistogramSettings.LowerBound;
			// Roughly ten major ticks. With 25 intervals, 2 intervals per tick give a step of
			// twice the average interval length and 1 minor tick. With 200, a step of 20 intervals
			// gets min(9, 19) = 9 minor ticks. With fewer than 10 intervals, each interval gets
			// its own tick.
			int intervalsPerMajorTick = vofcontainer.HistogramSettings.InnerIntervalCount / 10;
			if (intervalsPerMajorTick == 0)
			{
				scale.MinorTickCount = 0;
				scale.CustomStep = vofcontainer.HistogramSettings.AverageIntervalLength;
			}
			else
			{
				scale.MinorTickCount = Math.Min(9, intervalsPerMajorTick - 1);
				scale.CustomStep = vofcontainer.HistogramSettings.AverageIntervalLength * intervalsPerMajorTick;
			}
			scale.LabelValueFormatter.FormatSpecifier = vofcontainer.Evaluation.ValueDisplayFormat;
		}

		/// <summary>
		/// Must run after fillSeries, because the fixed range it sets is computed from the series'
		/// current values.
		/// </summary>
		private void adjustVerticalAxis(NAxis axis)
		{
			NLinearScaleConfigurator scale = (NLinearScaleConfigurator)axis.ScaleConfigurator;
			if (vofcontainer.ChartSettings.AutomaticYAxisLabel)
			{
				scale.Title.Text = getAutomaticYLabel();
				vofcontainer.ChartSettings.SetAutomaticYAxisLabel(scale.Title.Text);
			}
			else
			{
				scale.Title.Text = vofcontainer.ChartSettings.YAxisLabel;
			}
			if (!string.IsNullOrEmpty(vofcontainer.ConsumptionUnit))
			{
				if (!string.IsNullOrEmpty(scale.Title.Text))
				{
					scale.Title.Text += " - ";
				}
				scale.Title.Text += vofcontainer.ConsumptionUnit;
			}

			VerticalAxisBounds bounds = getVerticalAxisBounds(axis);
			axis.View = new NRangeAxisView(new NRange1DD(bounds.axismin, bounds.axismax));
			scale.CustomStep = bounds.axisstep;
		}

		/// <summary>
		/// Finds the series extremes, rounds the larger magnitude up with
		/// getVertAxisStandardizedMaxValue, then extends the other side from zero in fifths of that
		/// value. For min -3 and max 37: 37 becomes 50, the step is 10, and the min side steps from
		/// 0 to -10, so the range is [-10, 50]. For min -37 and max 5, the range is [-50, 10].
		/// </summary>
		private VerticalAxisBounds getVerticalAxisBounds(NAxis axis)
		{
			double seriesMinValue = Double.MaxValue;
			double seriesMaxValue = Double.MinValue;
			// An index of -1 leaves the MaxValue and MinValue sentinels in place; the check below
			// detects them.
			int index = series.Values.FindMinValue();
			if (index != -1)
			{
				double value = (double)series.Values[index];
				if (value < seriesMinValue)
				{
					seriesMinValue = value;
				}
			}
			index = series.Values.FindMaxValue();
			if (index != -1)
			{
				double value = (double)series.Values[index];
				if (value > seriesMaxValue)
				{
					seriesMaxValue = value;
				}
			}

			// An empty series gets [0, 0.9], and a flat series gets a span of 0.9, so the axis
			// always has height. For example, 0.9 rounds to 1, so an empty chart shows [0, 1] in
			// steps of 0.2.
			if (seriesMinValue == Double.MaxValue || seriesMaxValue == Double.MinValue)
			{
				seriesMinValue = 0;
				seriesMaxValue = 0.9;
			}
			else
				if (seriesMinValue == seriesMaxValue)
				{
					seriesMaxValue = seriesMinValue + 0.9;
				}

			double posmax = Math.Max(seriesMaxValue, -seriesMinValue);
			double standardMaxValue = getVertAxisStandardizedMaxValue(posmax);
			VerticalAxisBounds bounds = new VerticalAxisBounds();
			bounds.axisstep = standardMaxValue / 5;
			if (seriesMaxValue >= -seriesMinValue)
			{
				bounds.axismax = standardMaxValue;
				bounds.axismin = 0;
				while (seriesMinValue < bounds.axismin)
				{
					bounds.axismin -= bounds.axisstep;
				}
			}
			else
			{
				bounds.axismin = -standardMaxValue;
				bounds.axismax = 0;
				while (seriesMaxValue > bounds.axismax)
				{
					bounds.axismax += bounds.axisstep;
				}
			}

			return bounds;
		}

		//vraci min. hodnotu rady hodnot 1, 2, 5 nasobenou (nebo delenou) mocninou 10, vetsi nebo rovnou parametru seriesMaxValue
		private double getVertAxisStandardizedMaxValue(double seriesMaxValue)
		{
			// Worked case: 37 has log10 1.57, so the exponent is 1, the multiplicator 10 and the
			// remainder 3.7, which picks 5 and returns 50. For 0.037, the cast truncates -1.43 to
			// -1, the value is below 1 so the exponent drops to -2, the remainder is 3.7, and the
			// result is 0.05.
			if (seriesMaxValue <= 0)
			{
				return 0;
			}

			int exponent = (int)(Math.Log10(seriesMaxValue));
			if (seriesMaxValue < 1)
			{
				exponent--;
			}

			double multiplicator = Math.Pow(10d, exponent);
			double remainder = seriesMaxValue / multiplicator;
			double ret;
			if (remainder < 2)
			{
				ret = 2;
			}
			else
				if (remainder < 5)
				{
					ret = 5;
				}
				else
				{
					ret = 10;
				}
			ret *= multiplicator;
			return ret;
		}

		/// <summary>
		/// Narrows bars as intervals increase: 1 row gives 98% width, 10 rows give 8.5% each, and
		/// 40 rows give 1.75% each. With no rows, the previous width is kept.
		/// </summary>
		private void adjustSeries()
		{
			int count = gridView.RowCount;
			if (count > 0)
			{
				float width;
				if (count < 2)
				{
					width = 98;
				}
				else
					if (count < 20)
					{
						width = (float)(85d / count);
					}
					else
					{
						width = (float)(70d / count);
					}
				series.BarWidth = new NLength(width, NRelativeUnit.ParentPercentage);
			}
			nChart.Refresh();
		}

		/// <summary>
		/// Sets the bound columns to the evaluation's value format and builds the Rate caption as
		/// "label (unit)", such as "Rate (kWh)", with the label alone when there is no unit. Column
		/// widths are then fitted to the new captions and data.
		/// </summary>
		private void adjustGrid()
		{
			gridView.Columns["LowerBound"].DisplayFormat.FormatString = vofcontainer.Evaluation.ValueDisplayFormat;
			gridView.Columns["UpperBound"].DisplayFormat.FormatString = vofcontainer.Evaluation.ValueDisplayFormat;

			if (vofcontainer.ChartSettings.AutomaticYAxisLabel)
			{
				gridView.Columns["Rate"].Caption = getAutomaticYLabel();
			}
			else
			{
				gridView.Columns["Rate"].Caption = vofcontainer.ChartSettings.YAxisLabel;
			}
			if (!string.IsNullOrEmpty(vofcontainer.ConsumptionUnit))
			{
				if (gridView.Columns["Rate"].Caption != "")
				{
					gridView.Columns["Rate"].Caption += " ";
				}
				gridView.Columns["Rate"].Caption += "(" + vofcontainer.ConsumptionUnit + ")";
			}

			gridView.BestFitColumns();
		}
		#endregion
		#region TabbedGroup layout
		LayoutType CurrentLayout
		{
			get
			{
				return _CurrentLayout;
			}
			// Rebuilds controls only on an actual change, so repeated clicks on the same layout do
			// nothing.
			set
			{
				if (value != _CurrentLayout)
				{
					this.setCurrentLayout(value);
				}
				_CurrentLayout = value;
			}
		}

		/// <summary>
		/// Hides and undocks everything first, then reparents the same chart and grid into either
		/// the two tab pages or the two split panels. Only one container is visible and filling the
		/// panel at a time.
		/// </summary>
		private void setCurrentLayout(LayoutType value)
		{
			tabControlPages.Visible = false;
			splitContainerPages.Visible = false;
			tabControlPages.Dock = DockStyle.None;
			splitContainerPages.Dock = DockStyle.None;
			nChart.Dock = DockStyle.None;
			gridControl.Dock = DockStyle.None;
			if (value == LayoutType.Tabbed)
			{
				nChart.Parent = tabPageGraphics;
				nChart.Dock = DockStyle.Fill;
				gridControl.Parent = tabPageTable;
				gridControl.Dock = DockStyle.Fill;
				tabControlPages.SelectedTabPage = tabPageGraphics;
				tabControlPages.Dock = DockStyle.Fill;
				tabControlPages.Visible = true;
			}
			else
			{
				nChart.Parent = splitContainerPages.Panel1;
				nChart.Dock = DockStyle.Fill;
				gridControl.Parent = splitContainerPages.Panel2;
				gridControl.Dock = DockStyle.Fill;
				if (value == LayoutType.Horizontal)
				{
					splitContainerPages.Orientation = System.Windows.Forms.Orientation.Horizontal;
					// Splits evenly. The orientation is set first, since the distance is measured
					// along the new split direction.
					splitContainerPages.SplitterDistance = splitContainerPages.ClientRectangle.Height / 2;
				}
				else
				{
					splitContainerPages.Orientation = System.Windows.Forms.Orientation.Vertical;
					splitContainerPages.SplitterDistance = splitContainerPages.ClientRectangle.Width / 2;
				}
				splitContainerPages.Dock = DockStyle.Fill;
				splitContainerPages.Visible = true;
			}
		}
		#endregion
		#region Aux methods
		/// <summary>
		/// Releases the container's loaded values and the evaluator's histogram once the data has
		/// been copied into the series and rows.
		/// </summary>
		private void clearComputedValues()
		{
			vofcontainer.ClearLoadedValues();
			eval.ClearHistogram();
		}

		private string getAutomaticXLabel()
		{
			return vofcontainer.Evaluation.DefaultChannel.Comment;
		}
		private string getAutomaticYLabel()
		{
			return Properties.Resources.Rate;
		}
		private string getAutomaticHeader()
		{
			return vofcontainer.ChartSettings.OriginalHeader;
		}
		private string getAutomaticSubtitle()
		{
			return vofcontainer.ChartSettings.OriginalSubtitle;
		}


		/// <summary>
		/// When both bounds fall exactly at midnight, only dates are shown. Otherwise both bounds
		/// also show time, down to hundredths of a second.
		/// </summary>
		private string getAutomaticXLabelLeft()
		{
			string period;
			if (vofcontainer.DisplayInterval.LowerBound.Date == vofcontainer.DisplayInterval.LowerBound &&
				vofcontainer.DisplayInterval.UpperBound.Date == vofcontainer.DisplayInterval.UpperBound)
			{
				period = vofcontainer.DisplayInterval.LowerBound.ToString(System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern) +
						" - " + vofcontainer.DisplayInterval.UpperBound.ToString(System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern);
			}
			else
			{
				period = vofcontainer.DisplayInterval.LowerBound.ToString(System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern + " HH:mm:ss.FF") +
						" - " + vofcontainer.DisplayInterval.UpperBound.ToString(System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern + " HH:mm:ss.FF");

			}
			return Properties.Resources.TimePeriod + ": " + period;
		}

		private string getAutomaticXLabelRight()
		{
			// The first part is always the interval count. The second part is the average length
			// with its unit for equidistant intervals, or a fixed resource text otherwise.
			string ret = string.Format(Properties.Resources.IntervalCount, vofcontainer.HistogramSettings.InnerIntervalCount) + ", ";
			if (vofcontainer.HistogramSettings.HasEquidistantIntervals)
			{
				ret = ret + string.Format(Properties.Resources.IntervalLengths, vofcontainer.HistogramSettings.AverageIntervalLength.ToString("N")) + " " + vofcontainer.Evaluation.DisplayUnit;
			}
			else
			{
				ret += Properties.Resources.CustomIntervalLengths;
			}
			return ret;
		}

		#endregion

		#region Form events
		private void FormVOFChart_Load(object sender, EventArgs e)
		{
			SelmeVia.FormStorage.RestoreFormPlacement(this);
		}

		/// <summary>
		/// Each layout button disables itself and enables the other two. Show chart and Show table
		/// are enabled only in the tabbed layout, because they act only on the tab control.
		/// </summary>
		private void barButtonItemSplitVertical_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.CurrentLayout = LayoutType.Vertical;
			barButtonItemSplitVertical.Enabled = false;
			barButtonItemSplitHorizontal.Enabled = true;
			barButtonItemTabView.Enabled = true;
			barButtonItemShowChart.Enabled = false;
			barButtonItemShowTable.Enabled = false;
		}

		private void barButtonItemSplitHorizontal_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.CurrentLayout = LayoutType.Horizontal;
			barButtonItemSplitVertical.Enabled = true;
			barButtonItemSplitHorizontal.Enabled = false;
			barButtonItemTabView.Enabled = true;
			barButtonItemShowChart.Enabled = false;
			barButtonItemShowTable.Enabled = false;
		}

		private void barButtonItemTabView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.CurrentLayout = LayoutType.Tabbed;
			barButtonItemSplitVertical.Enabled = true;
			barButtonItemSplitHorizontal.Enabled = true;
			barButtonItemTabView.Enabled = false;
			barButtonItemShowChart.Enabled = true;
			barButtonItemShowTable.Enabled = true;
		}

		private void barButtonItemShowChart_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (tabControlPages.Visible)
			{
				tabControlPages.SelectedTabPage = this.tabPageGraphics;
			}
		}

		private void barButtonItemShowTable_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (tabControlPages.Visible)
			{
				tabControlPages.SelectedTabPage = this.tabPageTable;
			}
		}

		private void barButtonItemExportChart_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				exportCommand.Execute();
			}
			catch (Exception ex)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(this, ex.Message,
								BriteNo.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The grid is frozen while the export dialog reads the view.
		/// </summary>
		private void barButtonItemExportData_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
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

		private void barButtonItemClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.Close();
		}

		private void barButtonItemExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			FormBrowse._Me.Close();
		}

		private void barButtonItemEdit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// On OK the whole evaluation runs again with this form as owner, and
			// prepareDataControls rebuilds all controls.
			if (DialogVOFSetup.Execute(null, vofcontainer))
			{
				doEvaluate(this);
			}
		}

		private void barButtonItemPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				// A null result means the dialog was cancelled and nothing is printed.
				ChartVOFReportSettings settings = DialogVOFReportSettings.Execute(this);
				if (settings != null)
				{
					ReportVOFChart rep = new ReportVOFChart();
					if (settings.PrintChart)
					{
                        Nevron.GraphicsCore.NEmfImageFormat emffmt = new Nevron.GraphicsCore.NEmfImageFormat();
						// The chart is rendered as an EMF metafile into a temporary file, which
						// the report then reads.
						string hlpPath = Path.GetTempFileName();

                        // zajistime, aby obrazek v metafile nebyl uriznut
                        Nevron.GraphicsCore.NLength border = ((Nevron.GraphicsCore.NStandardFrameStyle)nChart.BackgroundStyle.FrameStyle).InnerBorderWidth;
                        ((Nevron.GraphicsCore.NStandardFrameStyle)nChart.BackgroundStyle.FrameStyle).InnerBorderWidth = new NLength(0);

                        // vygeneruj metafile
                        nChart.ImageExporter.SaveToFile(hlpPath, emffmt);

                        // vratime okraje na puvodni hodnotu
                        ((Nevron.GraphicsCore.NStandardFrameStyle)nChart.BackgroundStyle.FrameStyle).InnerBorderWidth = border;

						rep.DisplayChart(new FileStream(hlpPath, FileMode.Open));
					}
					if (settings.PrintTable)
					{
						// The table is printed from a snapshot of the same rows shown in the grid.
						rep.DisplayData(vofcontainer, rows.ToArray());
					}
					PrintingPreview.ExecutePrintPreview(rep);

				}
			}
			catch (Exception ex)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(this, ex.Message,
								BriteNo.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Indices 11 and 12 select the connected and disconnected icons in the image lists.
		/// </summary>
		private void setInterfaceConnectedStatus(bool value)
		{
			if (value)
			{
				barButtonItemInterface.ImageIndex = 11;
				barButtonItemInterface.Caption = BriteNo.Properties.Resources.StatusInterfaceConnected;
			}
			else
			{
				barButtonItemInterface.ImageIndex = 12;
				barButtonItemInterface.Caption = BriteNo.Properties.Resources.StatusInterfaceUnconnected;
			}
		}

		private void setModemConnectedStatus(bool value)
		{
			if (value)
			{
				barButtonItemModemStatus.ImageIndex = 11;
				barButtonItemModemStatus.Caption = BriteNo.Properties.Resources.StatusModemConnected;
			}
			else
			{
				barButtonItemModemStatus.ImageIndex = 12;
				barButtonItemModemStatus.Caption = BriteNo.Properties.Resources.StatusModemUnconnected;
			}
		}

		/// <summary>
		/// Running gets icon 13 and both other states get icon 14; any other value leaves the item
		/// unchanged.
		/// </summary>
		private void setAutoDownloadStatus(AutoDownloadManagerRunStatus value)
		{
			switch (value)
			{
				case AutoDownloadManagerRunStatus.Running:
					barButtonItemAutoDownload.ImageIndex = 13;
					barButtonItemAutoDownload.Caption = BriteNo.Properties.Resources.AutoDownload + ": " + BriteNo.Properties.Resources.AutoDownloadRunning;
					break;
				case AutoDownloadManagerRunStatus.Disabled:
					barButtonItemAutoDownload.ImageIndex = 14;
					barButtonItemAutoDownload.Caption = BriteNo.Properties.Resources.AutoDownload + ": " + BriteNo.Properties.Resources.AutoDownloadDisabled;
					break;
				case AutoDownloadManagerRunStatus.Waiting:
					barButtonItemAutoDownload.ImageIndex = 14;
					barButtonItemAutoDownload.Caption = BriteNo.Properties.Resources.AutoDownload + ": " + BriteNo.Properties.Resources.AutoDownloadWaiting;
					break;
			}
		}

		/// <summary>
		/// BeginInvoke queues the update onto this form's thread without blocking the raiser, and
		/// it needs a window handle, hence the check. A nonzero connection count means connected.
		/// </summary>
		private void ConnectionChanged(object sender, ConnectionEventArgs e)
		{
			if (this.IsHandleCreated)
			{
				this.BeginInvoke(new Action<bool>(setInterfaceConnectedStatus), e.ConnectionCount != 0);
			}
		}

		//ignoruje sender
		public void ModemConnectionChanged(object sender, ConnectionEventArgs e)
		{
			if (this.IsHandleCreated)
			{
				this.BeginInvoke(new Action<bool>(setModemConnectedStatus), e.ConnectionCount != 0);
			}
		}

		private void AutoDownloadRunningChanged(AutoDownloadManagerRunStatus status)
		{
			if (this.IsHandleCreated)
			{
				this.BeginInvoke(new Action<AutoDownloadManagerRunStatus>(setAutoDownloadStatus), status);
			}
		}

		/// <summary>
		/// Only the hint text changes, for example "Auto download: 5 Total, 2 Selected" built from
		/// resource strings.
		/// </summary>
		private void AutoDownloadStatusDisplay(int all, int active)
		{
			if (this.IsHandleCreated)
			{
				this.BeginInvoke(new Action<int, int>(autoDownloadStatusDisplay), all, active);
			}
		}

		private void autoDownloadStatusDisplay(int all, int active)
		{
			this.barButtonItemAutoDownload.Hint = BriteNo.Properties.Resources.AutoDownload + ": " + all + " " + BriteNo.Properties.Resources.Total + ", " + active + " " + BriteNo.Properties.Resources.Selected;
		}

		private void FormChart_FormClosed(object sender, FormClosedEventArgs e)
		{
			// A new delegate with the same target and method compares equal, so each line removes
			// the handler that the constructor added.
			CDLConnectionManager.ConnectionChanged -= new ConnectionEventHandler(ConnectionChanged);
			CDLProtocol.ModemConnectionChanged -= new ConnectionEventHandler(ModemConnectionChanged);
			FormBrowse.AutoDownloadManager.OnAutoDownloadRunningChanged -= new AutoDownloadManager.AutoDownloadRunStatusChanged(this.AutoDownloadRunningChanged);
			FormBrowse.AutoDownloadManager.OnAutoDownloadStatusDisplay -= new AutoDownloadManager.AutoDownloadStatusDisplay(AutoDownloadStatusDisplay);
		}



		#region Show log

		private void barButtonItemInterface_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Toggles the log window each time the status item is clicked.
			FormLog.IsOpen = !FormLog.IsOpen;
		}
		#endregion

		private void barButtonItemLabels_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			editLabels();
		}

		private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			XtraMessageBox.Show("Under construction", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		#region Legend
		/// <summary>
		/// Places the form's top-right corner at the client panel's top-right, converted to screen
		/// coordinates through this form's client area.
		/// </summary>
		void alignFormToRightTop(Form form)
		{
			Point p = new Point(this.clientPanel.Width - form.Width, this.clientPanel.Top);
			p = this.PointToScreen(p);
			form.Location = p;
		}
		#endregion
		/// <summary>
		/// A new legend window is created each time the toggle goes down and closed when it comes
		/// up.
		/// </summary>
		private void barButtonItemLegend_DownChanged(object sender, ItemClickEventArgs e)
		{
			if (barButtonItemLegend.Down)
			{
				formLegend = new FormLegend();
				formLegend.FormClosed += new FormClosedEventHandler(legend_FormClosed);
				formLegend.LoadData(eval.Container);
				alignFormToRightTop(formLegend);
				formLegend.Show(this);
			}
			else
			{
				if (formLegend != null)
				{
					formLegend.Close();
					formLegend = null;
				}
			}
		}

		private void legend_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Keeps the toggle in sync when the user closes the legend window directly.
			this.barButtonItemLegend.Down = false;
			formLegend = null;
		}

		private void FormVOFChart_Move(object sender, EventArgs e)
		{
			if (formLegend != null)
			{
				alignFormToRightTop(formLegend);
			}
		}

		private void FormVOFChart_ClientSizeChanged(object sender, EventArgs e)
		{
			if (formLegend != null)
			{
				alignFormToRightTop(formLegend);
			}

		}

		private void FormVOFChart_FormClosing(object sender, FormClosingEventArgs e)
		{
			SelmeVia.FormStorage.SaveFormPlacement(this);
		}
		#endregion

		private void FormVOFChart_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is on, so this shortcut works even when a child control has focus;
			// Ctrl+Shift+E opens the chart's built-in editor.
			if (e.KeyCode == Keys.E && e.Shift && e.Control && nChart.Visible)
			{
				nChart.ShowEditor();
			}
		}




	}
}
