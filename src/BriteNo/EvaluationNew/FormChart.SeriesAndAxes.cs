/*
 * Styles Nevron chart series and builds the horizontal time axis and the per-evaluation vertical
 * axes from curve settings and the container's display interval, and also handles the online
 * refresh timer and the end of zoom drags. adjustVerticalAxis picks bounds from the configured
 * range when online, or by scanning the plotted values when offline, and writes automatic ranges
 * back into the curve settings. adjustHorizontalAxis uses getHorizAxisLabels to choose two label
 * rows from the interval length. The timer tick and the zoom handler both change
 * container.DisplayInterval first and then call doEvaluate, so the chart is rebuilt from the new
 * interval.
 */
namespace BriteNo.EvaluationNew
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Globalization;
	using System.Windows.Forms;

	using DevExpress.XtraBars;

	using Nevron;
	using Nevron.Chart;
	using Nevron.Chart.WinForm;
	using Nevron.GraphicsCore;

	/// <summary>
	/// Summary description for FormChart.
	/// </summary>
	public partial class FormChart : DevExpress.XtraBars.Ribbon.RibbonForm
	{

		#region Methods

		/// <summary>
		/// Colour, fill and border width are set for every series first, and the bar and point
		/// helpers then overwrite width or size. The dash pattern is mapped last.
		/// </summary>
		private void adjustOneSeries(NSeries series, CurveSettings curveSettings)
		{
			// make sure line attributes are set in both cases - bar and line
			series.BorderStyle.Color = curveSettings.Color;
			series.FillStyle = new NColorFillStyle(curveSettings.Color);
			series.BorderStyle.Width = new NLength(curveSettings.Thickness);
			if (series is NBarSeries)
			{
				adjustBarSeries((NBarSeries) series, curveSettings);
			}
			if (series is NPointSeries)
			{
				adjustPointSeries((NPointSeries) series, curveSettings);
			}
			// Any DashStyle without a matching LinePattern case, such as Solid or Custom, is drawn
			// solid.
			switch (curveSettings.Style)
			{
				case DashStyle.Dot:
					series.BorderStyle.Pattern = LinePattern.Dot;
					break;
				case DashStyle.DashDotDot:
					series.BorderStyle.Pattern = LinePattern.DashDotDot;
					break;
				case DashStyle.DashDot:
					series.BorderStyle.Pattern = LinePattern.DashDot;
					break;
				case DashStyle.Dash:
					series.BorderStyle.Pattern = LinePattern.Dash;
					break;
				default:
					series.BorderStyle.Pattern = LinePattern.Solid;
					break;
			}
		}


		/// <summary>
		/// The absolute width from Thickness applies only while the grid has no rows. Otherwise it
		/// is replaced by a percentage of the parent width.
		/// </summary>
		private void adjustBarSeries(NBarSeries series, CurveSettings curveSettings)
		{
			series.BarWidth = new NLength(curveSettings.Thickness);

			// in prepisati navedeno privzeto, ob dovolj stevilnih zapisih
			int recordCount = this.gridView.RowCount;
			if (recordCount > 0)
			{
				// Integer division adds spare slots only as the count grows. At 5 rows extraSlots
				// is 0, so each bar gets 100/5 = 20%. At 100 rows it is 10 + 2*5 + 4*2 + 8*1 = 36,
				// so each bar gets 100/136, about 0.74%.
				int extraSlots = (recordCount / 10) + 2 * (recordCount / 20) + 4 * (recordCount / 40) + 8 * (recordCount / 80);
				float barWidthPercent = (float) (100d / (recordCount + extraSlots));
				series.BarWidth = new NLength(barWidthPercent, NRelativeUnit.ParentPercentage);
			}
		}

		/// <summary>
		/// Points are drawn as ellipses whose size is the curve thickness.
		/// </summary>
		private void adjustPointSeries(NPointSeries series, CurveSettings curveSettings)
		{
			series.PointShape = PointShape.Ellipse;
			series.Size = new NLength(curveSettings.Thickness);
		}


		/// <summary>
		/// Collects the distinct logger Comment values of the evaluations from
		/// GetEvaluations(true), keeping the first-seen order, and joins them with " - ". Comments
		/// A, B, A give "A - B". With no evaluations the result is an empty string.
		/// </summary>
		private string getAutomaticHeader()
		{
			List<string> loggerNames = new List<string>();
			foreach (Evaluation evaluation in container.GetEvaluations(true))
			{
				string loggerName = evaluation.DefaultChannel.Logger.Comment;
				if (loggerNames.IndexOf(loggerName) == -1)
				{
					loggerNames.Add(loggerName);
				}
			}
			string result = "";
			for (int i = 0; i < loggerNames.Count; i++)
			{
				if (result != "")
				{
					result += " - ";
				}
				result += loggerNames[i];
			}
			return result;
		}

		/// <summary>
		/// Same joining as getAutomaticHeader, but on FullLoggerName, so two loggers with equal
		/// comments still appear separately here.
		/// </summary>
		private string getAutomaticSubtitle()
		{
			List<string> loggerNames = new List<string>();
			foreach (Evaluation evaluation in container.GetEvaluations(true))
			{
				string loggerName = evaluation.DefaultChannel.Logger.FullLoggerName;
				if (loggerNames.IndexOf(loggerName) == -1)
				{
					loggerNames.Add(loggerName);
				}
			}
			string result = "";
			for (int i = 0; i < loggerNames.Count; i++)
			{
				if (result != "")
				{
					result += " - ";
				}
				result += loggerNames[i];
			}
			return result;
		}

		/// <summary>
		/// If both bounds fall exactly on midnight, only short dates are shown. Otherwise the time
		/// is added, and the "FF" specifier prints up to two fractional second digits with trailing
		/// zeros dropped.
		/// </summary>
		private string getAutomaticXLabelLeft()
		{
			string result;
			if (container.DisplayInterval.LowerBound.Date == container.DisplayInterval.LowerBound &&
				container.DisplayInterval.UpperBound.Date == container.DisplayInterval.UpperBound)
			{
				result = container.DisplayInterval.LowerBound.ToString(DateTimeFormatInfo.CurrentInfo.ShortDatePattern) + " - " +
				         container.DisplayInterval.UpperBound.ToString(DateTimeFormatInfo.CurrentInfo.ShortDatePattern);
			}
			else
			{
				result = container.DisplayInterval.LowerBound.ToString(DateTimeFormatInfo.CurrentInfo.ShortDatePattern + " HH:mm:ss.FF") + " - " +
				         container.DisplayInterval.UpperBound.ToString(DateTimeFormatInfo.CurrentInfo.ShortDatePattern + " HH:mm:ss.FF");
			}
			// The result is prefixed with the localized TimePeriod resource.
			return BriteNo.Properties.Resources.TimePeriod + ": " + result;
		}

		private string getAutomaticXLabelRight()
		{
			// The mean interval is shown with its default ToString formatting.
			return BriteNo.Properties.Resources.MeanInterval + ": " + container.MeanInterval.ToString();
		}

		private string getAutomaticYLabel(Evaluation evaluation)
		{
			return evaluation.DefaultChannel.Comment;
		}

		private void adjustHorizontalAxis(NAxis axis, ClosedTimeInterval interval)
		{
			// The axis range is in OLE automation dates, days as a double. zoomTool_EndDrag
			// converts the selected range back with DateTime.FromOADate.
			axis.View = new NRangeAxisView(new NRange1DD(interval.LowerBound.ToOADate(), interval.UpperBound.ToOADate()), true, true);

			ScaleSettings shortScale, longScale;
			// The label rows are chosen from the length of container.DisplayInterval, not from the
			// interval parameter, so the two can differ if a different interval is passed in.
			getHorizAxisLabels(container.DisplayInterval.Length, out shortScale, out longScale);

			NRangeTimelineScaleConfigurator scaleConfigurator = (NRangeTimelineScaleConfigurator) axis.ScaleConfigurator;
			scaleConfigurator.FirstRow.LabelValueFormatter.FormatSpecifier = shortScale.format;
			scaleConfigurator.FirstRow.LabelStyle.ContentAlignment = shortScale.alignment;
			scaleConfigurator.FirstRow.CustomStep = shortScale.step;
			if (!shortScale.visible)
			{
				// make sure scale inner layout is reserved, but the is no scale display
				scaleConfigurator.FirstRow.LabelStyle.TextStyle.FillStyle = chart.BackgroundFillStyle;
			}
			scaleConfigurator.SecondRow.LabelValueFormatter.FormatSpecifier = longScale.format;
			scaleConfigurator.SecondRow.LabelStyle.ContentAlignment = longScale.alignment;
			scaleConfigurator.SecondRow.CustomStep = longScale.step;
			if (!longScale.visible)
			{
				// make sure scale inner layout is reserved, but the is no scale display
				scaleConfigurator.SecondRow.LabelStyle.TextStyle.FillStyle = chart.BackgroundFillStyle;
			}
			// The vertical grid lines follow the coarser second row's step, and they are set only
			// when the axis is visible.
			if (axis.Visible)
			{
				scaleConfigurator.SecondRow.GridStyle.SetShowAtWall(ChartWallType.Back, (container.ChartSettings.GridVertical));
			}
		}

		/// <summary>
		/// Configures one evaluation's vertical axis. The range comes from either the automatic
		/// bounds helpers or the manual RangeFrom/RangeTo. Then ruler, ticks, labels and title take
		/// the curve colour, so each axis can be matched to its series.
		/// </summary>
		private void adjustVerticalAxis(NAxis axis, Evaluation evaluation)
		{
			NNumericScaleConfigurator scaleConfigurator = (NNumericScaleConfigurator) axis.ScaleConfigurator;
			if (evaluation.CurveSettings.AutomaticRange)
			{
				VerticalAxisBounds bounds;
				// Online, the automatic range is simply the configured range, so it does not jump
				// as new values arrive. Offline, it is computed from the values currently plotted
				// on this axis.
				if (isOnline)
				{
					bounds = getVerticalAxisBoundsOnline(evaluation);
				}
				else
				{
					if (evaluation.CurveSettings.IsLogarithmic)
					{
						bounds = getVerticalLogAxisBoundsOffline(axis);
					}
					else
					{
						bounds = getVerticalAxisBoundsOffline(axis);
					}
				}
				axis.View = new NRangeAxisView(new NRange1DD(bounds.axismin, bounds.axismax));
				// Logarithmic axes get no custom step, and only min and max are stored back.
				// Linear axes also store the step, so the settings reflect what is drawn.
				if (!evaluation.CurveSettings.IsLogarithmic)
				{
					scaleConfigurator.CustomStep = bounds.axisstep;
					evaluation.CurveSettings.SetAutomaticRange(bounds.axismin, bounds.axismax, bounds.axisstep);
				}
				else
				{
					evaluation.CurveSettings.SetAutomaticRange(bounds.axismin, bounds.axismax);
				}
			}
			else
			{
				axis.View = new NRangeAxisView(new NRange1DD(evaluation.CurveSettings.RangeFrom, evaluation.CurveSettings.RangeTo));
				if (!evaluation.CurveSettings.IsLogarithmic)
				{
					// A manual linear range is split into five intervals. For example, 0..100
					// gives a step of 20.
					scaleConfigurator.CustomStep = (evaluation.CurveSettings.RangeTo - evaluation.CurveSettings.RangeFrom) / 5d;
				}
			}
			scaleConfigurator.RulerStyle.BorderStyle = new NStrokeStyle(evaluation.CurveSettings.Color);
			scaleConfigurator.InnerMajorTickStyle.LineStyle.Color = evaluation.CurveSettings.Color;
			scaleConfigurator.InnerMinorTickStyle.LineStyle.Color = evaluation.CurveSettings.Color;
			scaleConfigurator.OuterMajorTickStyle.LineStyle.Color = evaluation.CurveSettings.Color;
			scaleConfigurator.OuterMinorTickStyle.LineStyle.Color = evaluation.CurveSettings.Color;
			scaleConfigurator.LabelStyle.TextStyle.FillStyle = new NColorFillStyle(evaluation.CurveSettings.Color);
			scaleConfigurator.Title.TextStyle.FillStyle = new NColorFillStyle(evaluation.CurveSettings.Color);
			if (evaluation.CurveSettings.AutomaticAxisLabel)
			{
				scaleConfigurator.Title.Text = getAutomaticYLabel(evaluation);
			}
			else
			{
				scaleConfigurator.Title.Text = evaluation.CurveSettings.AxisLabel;
			}
			// The display unit is appended after the title with a " - " separator, which is left
			// out when the title is empty. A title "Flow" with unit "l/s" gives "Flow - l/s".
			if (!string.IsNullOrEmpty(evaluation.DisplayUnit))
			{
				if (!string.IsNullOrEmpty(scaleConfigurator.Title.Text))
				{
					scaleConfigurator.Title.Text += " - ";
				}
				scaleConfigurator.Title.Text += evaluation.DisplayUnit;
			}
			// grid is shown only if axis itself is visible
			if (axis.Visible)
			{
				scaleConfigurator.MajorGridStyle.SetShowAtWall(ChartWallType.Back, evaluation.CurveSettings.DisplayGrid);
			}
		}

		/// <summary>
		/// Returns the configured range with a step of one fifth of its span, so 10..60 gives a
		/// step of 10.
		/// </summary>
		private VerticalAxisBounds getVerticalAxisBoundsOnline(Evaluation evaluation)
		{
			VerticalAxisBounds bounds;
			bounds.axismin = evaluation.CurveSettings.RangeFrom;
			bounds.axismax = evaluation.CurveSettings.RangeTo;
			bounds.axisstep = (bounds.axismax - bounds.axismin) / 5d;
			return bounds;
		}

		/// <summary>
		/// Scans the values of every series displayed on this axis, skipping zero and negative
		/// values because they have no logarithm. The bounds are then widened outward to whole
		/// powers of ten, so values 3..420 give 1..1000.
		/// </summary>
		private VerticalAxisBounds getVerticalLogAxisBoundsOffline(NAxis axis)
		{
			double currentMinValue = double.MaxValue;
			double currentMaxValue = double.MinValue;

			foreach (NSeries series in chart.Series)
			{
				if (series.IsDisplayedOnAxis(axis.AxisId))
				{
					foreach (double value in series.Values)
					{
						if (value > 0)
						{
							if (value < currentMinValue)
							{
								currentMinValue = value;
							}
							if (value > currentMaxValue)
							{
								currentMaxValue = value;
							}
						}
					}
				}
			}
			// No positive values were found. The fallback 0.1001..9.999 rounds to the decades
			// 0.1..10.
			if (currentMinValue == double.MaxValue || currentMaxValue == double.MinValue)
			{
				currentMinValue = 0.1001;
				currentMaxValue = 9.999;
			}
			double upperBound = Math.Pow(10d, Math.Ceiling(Math.Log10(currentMaxValue)));
			double lowerBound = Math.Pow(10d, Math.Floor(Math.Log10(currentMinValue)));
			// A single value that is an exact power of ten, such as 100, gives equal bounds. The
			// upper bound is raised one decade, to 1000, so the range is not empty.
			if (lowerBound == upperBound)
			{
				upperBound *= 10d;
			}
			// axisstep stays at its default here, which adjustVerticalAxis does not read for
			// logarithmic axes.
			return new VerticalAxisBounds(){ axismax = upperBound, axismin = lowerBound };
		}

		/// <summary>
		/// Finds the smallest and largest values over all series on this axis, using the index
		/// returned by FindMinValue and FindMaxValue, where -1 means the series has no values. It
		/// then builds a range anchored at zero, sized by a rounded magnitude.
		/// </summary>
		private VerticalAxisBounds getVerticalAxisBoundsOffline(NAxis axis)
		{
			double currentMinValue = double.MaxValue;
			double currentMaxValue = double.MinValue;

			foreach (NSeries series in chart.Series)
			{
				if (series.IsDisplayedOnAxis(axis.AxisId))
				{
					int index = series.Values.FindMinValue();
					if (index != -1)
					{
						double value = (double) series.Values[index];
						if (value < currentMinValue)
						{
							currentMinValue = value;
						}
					}
					index = series.Values.FindMaxValue();
					if (index != -1)
					{
						double value = (double) series.Values[index];
						if (value > currentMaxValue)
						{
							currentMaxValue = value;
						}
					}
				}
			}
			// No data gives 0..0.9. A single constant value v is widened to v..v+0.9, so the span
			// is never zero.
			if (currentMinValue == double.MaxValue || currentMaxValue == double.MinValue)
			{
				currentMinValue = 0;
				currentMaxValue = 0.9;
			}
			else
			{
				if (currentMinValue == currentMaxValue)
				{
					currentMaxValue = currentMinValue + 0.9;
				}
			}
			// The larger magnitude sets the scale. For min -3 and max 42 this is 42, rounded to
			// 50, with a step of 10. The range starts at 0..50, and the loop below extends it down
			// by whole steps to -10..50.
			double maxValue = Math.Max(currentMaxValue, -currentMinValue);
			double standardMax = getVertAxisStandardizedMaxValue(maxValue);
			VerticalAxisBounds bounds;
			bounds.axisstep = standardMax / 5d;
			// On ties the positive side wins. When negatives prevail, for example min -42 and max
			// 3, the range becomes -50..0 and is extended upward to -50..10.
			if (currentMaxValue >= -currentMinValue)
			{
				// standard
				bounds.axismax = standardMax;
				bounds.axismin = 0;
				while (currentMinValue < bounds.axismin)
				{
					bounds.axismin -= bounds.axisstep;
				}
			}
			else
			{
				// negative values prevail
				bounds.axismin = -standardMax;
				bounds.axismax = 0;
				while (currentMaxValue > bounds.axismax)
				{
					bounds.axismax += bounds.axisstep;
				}
			}
			return bounds;
		}

		/// <summary>
		/// Rounds a positive magnitude up to the next value of the form 2, 5 or 10 times a power of
		/// ten. For example, 42 gives exponent 1, then 4.2, then 5, so the result is 50. Likewise
		/// 180 gives 200. A value exactly at 2 times a power of ten moves to 5, so 20 gives 50.
		/// Zero or negative input returns 0.
		/// </summary>
		private double getVertAxisStandardizedMaxValue(double seriesMaxValue)
		{
			if (seriesMaxValue <= 0)
			{
				return 0;
			}
			// The cast to int truncates toward zero, so for inputs below 1 the exponent is lowered
			// by one. 0.042 gives log10 -1.38, truncated to -1 and then lowered to -2, so 0.042
			// becomes 4.2 and the result is 0.05.
			int exp = (int) Math.Log10(seriesMaxValue);
			if (seriesMaxValue < 1)
			{
				exp--;
			}
			double ten2exp = Math.Pow(10, exp);
			double truncatedValue = seriesMaxValue / ten2exp;
			double step;
			if (truncatedValue < 2)
			{
				step = 2;
			}
			else if (truncatedValue < 5)
			{
				step = 5;
			}
			else
			{
				step = 10;
			}
			step *= ten2exp;
			return step;
		}

		/// <summary>
		/// Picks the first branch whose threshold exceeds the interval length. The first row gets
		/// the finer step and the second row the coarser step. A two-hour display (120 minutes,
		/// under 4 hours) gets 15-minute ticks under hourly labels.
		/// </summary>
		private void getHorizAxisLabels(TimeSpan displayLength, out ScaleSettings shortScale, out ScaleSettings longScale)
		{
			shortScale = new ScaleSettings();
			longScale = new ScaleSettings();
			if (displayLength.TotalSeconds < 3)
			{
				shortScale.format = @"0.f \s";
				shortScale.step = new NDateTimeSpan(200, NDateTimeUnit.Millisecond);
				longScale.format = @"HH:mm:ss";
				longScale.step = new NDateTimeSpan(1, NDateTimeUnit.Second);
			}
			else if (displayLength.TotalSeconds < 6)
			{
				// Hidden rows still get a step, because adjustHorizontalAxis keeps their layout
				// and only paints the text in the background fill.
				shortScale.visible = false;
				shortScale.step = new NDateTimeSpan(500, NDateTimeUnit.Millisecond);
				longScale.format = @"HH:mm:ss";
				longScale.step = new NDateTimeSpan(1, NDateTimeUnit.Second);
			}
			else if (displayLength.TotalSeconds < 19)
			{
				shortScale.format = @"ss \s";
				shortScale.step = new NDateTimeSpan(2, NDateTimeUnit.Second);
				longScale.format = @"HH:mm:ss";
				longScale.step = new NDateTimeSpan(10, NDateTimeUnit.Second);
			}
			else if (displayLength.TotalSeconds < 38)
			{
				shortScale.format = @"ss \s";
				shortScale.step = new NDateTimeSpan(3, NDateTimeUnit.Second);
				longScale.format = @"HH:mm:ss";
				longScale.step = new NDateTimeSpan(15, NDateTimeUnit.Second);
			}
			else if (displayLength.TotalSeconds < 75)
			{
				shortScale.format = @"ss \s";
				shortScale.step = new NDateTimeSpan(5, NDateTimeUnit.Second);
				longScale.format = @"HH:mm:ss";
				longScale.step = new NDateTimeSpan(30, NDateTimeUnit.Second);
			}
			else if (displayLength.TotalMinutes < 3)
			{
				shortScale.format = @"ss \s";
				shortScale.step = new NDateTimeSpan(15, NDateTimeUnit.Second);
				longScale.format = @"HH:mm";
				longScale.step = new NDateTimeSpan(1, NDateTimeUnit.Minute);
			}
			else if (displayLength.TotalMinutes < 6)
			{
				shortScale.visible = false;
				shortScale.step = new NDateTimeSpan(30, NDateTimeUnit.Second);
				longScale.format = @"HH:mm";
				longScale.step = new NDateTimeSpan(1, NDateTimeUnit.Minute);
			}
			else if (displayLength.TotalMinutes < 19)
			{
				shortScale.format = @"mm \m\i\n";
				shortScale.step = new NDateTimeSpan(1, NDateTimeUnit.Minute);
				longScale.format = @"HH:mm";
				longScale.step = new NDateTimeSpan(5, NDateTimeUnit.Minute);
			}
			else if (displayLength.TotalMinutes < 38)
			{
				shortScale.format = @"mm \m\i\n";
				shortScale.step = new NDateTimeSpan(3, NDateTimeUnit.Minute);
				longScale.format = @"HH:mm";
				longScale.step = new NDateTimeSpan(15, NDateTimeUnit.Minute);
			}
			else if (displayLength.TotalMinutes < 75)
			{
				shortScale.format = @"mm \m\i\n";
				shortScale.step = new NDateTimeSpan(5, NDateTimeUnit.Minute);
				longScale.format = @"HH:mm";
				longScale.step = new NDateTimeSpan(30, NDateTimeUnit.Minute);
			}
			else if (displayLength.TotalHours < 4)
			{
				shortScale.format = @"mm \m\i\n";
				shortScale.step = new NDateTimeSpan(15, NDateTimeUnit.Minute);
				longScale.format = @"H \h";
				longScale.step = new NDateTimeSpan(1, NDateTimeUnit.Hour);
			}
			else if (displayLength.TotalHours < 8)
			{
				shortScale.visible = false;
				shortScale.step = new NDateTimeSpan(30, NDateTimeUnit.Minute);
				longScale.format = @"H \h";
				longScale.step = new NDateTimeSpan(1, NDateTimeUnit.Hour);
			}
			else if (displayLength.TotalHours < 15)
			{
				shortScale.format = @"H \h";
				shortScale.step = new NDateTimeSpan(1, NDateTimeUnit.Hour);
				longScale.format = @"ddd, dd.MM., H \h";
				longScale.step = new NDateTimeSpan(6, NDateTimeUnit.Hour);
			}
			else if (displayLength.TotalHours < 30)
			{
				shortScale.format = @"H \h";
				shortScale.step = new NDateTimeSpan(3, NDateTimeUnit.Hour);
				longScale.format = @"ddd, dd.MM., H \h";
				longScale.step = new NDateTimeSpan(12, NDateTimeUnit.Hour);
			}
			else if (displayLength.TotalHours < 90)
			{
				shortScale.format = @"H \h";
				shortScale.step = new NDateTimeSpan(6, NDateTimeUnit.Hour);
				longScale.format = @"ddd, dd.MMMM";
				// From day-sized steps upward, some rows centre their labels, presumably within
				// each step period.
				longScale.alignment = ContentAlignment.MiddleCenter;
				longScale.step = new NDateTimeSpan(1, NDateTimeUnit.Day);
			}
			else if (displayLength.TotalHours < 210)
			{
				shortScale.visible = false;
				shortScale.step = new NDateTimeSpan(12, NDateTimeUnit.Hour);
				longScale.format = @"ddd, dd.MMM";
				longScale.alignment = ContentAlignment.MiddleCenter;
				longScale.step = new NDateTimeSpan(1, NDateTimeUnit.Day);
			}
			else if (displayLength.TotalDays < 18)
			{
				shortScale.format = @"d.";
				shortScale.alignment = ContentAlignment.MiddleCenter;
				shortScale.step = new NDateTimeSpan(1, NDateTimeUnit.Day);
				longScale.format = @"ddd, dd.MMM yyyy";
				longScale.step = new NDateTimeSpan(1, NDateTimeUnit.Week);
			}
			else if (displayLength.TotalDays < 38)
			{
				shortScale.visible = false;
				shortScale.step = new NDateTimeSpan(1, NDateTimeUnit.Day);
				longScale.format = @"ddd, dd.MMM yyyy";
				longScale.step = new NDateTimeSpan(1, NDateTimeUnit.Week);
			}
			else if (displayLength.TotalDays < 114)
			{
				shortScale.format = @"d.";
				shortScale.step = new NDateTimeSpan(1, NDateTimeUnit.Week);
				longScale.format = @"MMM yyyy";
				longScale.alignment = ContentAlignment.MiddleCenter;
				longScale.step = new NDateTimeSpan(1, NDateTimeUnit.Month);
			}
			else if (displayLength.TotalDays < 228)
			{
				shortScale.format = @"d.";
				shortScale.step = new NDateTimeSpan(2, NDateTimeUnit.Week);
				longScale.format = @"MMM yyyy";
				longScale.alignment = ContentAlignment.MiddleCenter;
				longScale.step = new NDateTimeSpan(1, NDateTimeUnit.Month);
			}
			else if (displayLength.TotalDays < 456)
			{
				shortScale.format = @"MMM";
				shortScale.alignment = ContentAlignment.MiddleCenter;
				shortScale.step = new NDateTimeSpan(1, NDateTimeUnit.Month);
				longScale.format = @"yyyy";
				longScale.alignment = ContentAlignment.MiddleCenter;
				longScale.step = new NDateTimeSpan(6, NDateTimeUnit.Month);
			}
			else if (displayLength.TotalDays < 913)
			{
				shortScale.format = @"MMM";
				shortScale.step = new NDateTimeSpan(3, NDateTimeUnit.Month);
				longScale.format = @"yyyy";
				longScale.alignment = ContentAlignment.MiddleCenter;
				longScale.step = new NDateTimeSpan(1, NDateTimeUnit.Year);
			}
			else if (displayLength.TotalDays < 2281)
			{
				shortScale.visible = false;
				shortScale.step = new NDateTimeSpan(6, NDateTimeUnit.Month);
				longScale.format = @"yyyy";
				longScale.alignment = ContentAlignment.MiddleCenter;
				longScale.step = new NDateTimeSpan(1, NDateTimeUnit.Year);
			}
			else if (displayLength.TotalDays < 4563)
			{
				shortScale.format = @"yyyy";
				shortScale.alignment = ContentAlignment.MiddleCenter;
				shortScale.step = new NDateTimeSpan(1, NDateTimeUnit.Year);
				// For multi-year spans only the year row is shown, and the second row is hidden
				// while keeping its coarser step.
				longScale.visible = false;
				longScale.step = new NDateTimeSpan(5, NDateTimeUnit.Year);
			}
			else if (displayLength.TotalDays < 9125)
			{
				shortScale.format = @"yyyy";
				shortScale.step = new NDateTimeSpan(2, NDateTimeUnit.Year);
				longScale.visible = false;
				longScale.step = new NDateTimeSpan(10, NDateTimeUnit.Year);
			}
			else if (displayLength.TotalDays < 22813)
			{
				shortScale.format = @"yyyy";
				shortScale.step = new NDateTimeSpan(5, NDateTimeUnit.Year);
				longScale.visible = false;
				longScale.step = new NDateTimeSpan(10, NDateTimeUnit.Year);
			}
			else
			{
				shortScale.format = @"yyyy";
				shortScale.step = new NDateTimeSpan(10, NDateTimeUnit.Year);
				longScale.visible = false;
				longScale.step = new NDateTimeSpan(50, NDateTimeUnit.Year);
			}
		}

		#endregion

		/// <summary>
		/// Loads the legend form from the current evaluations once, then skips reloading until
		/// something clears legendUpdated. Nothing happens when no legend form exists.
		/// </summary>
		private void adjustLegend()
		{
			if (formLegend != null && !legendUpdated)
			{
				formLegend.LoadData(container.GetEvaluations(true));
				legendUpdated = true;
			}
		}

		/// <summary>
		/// Indexes outside 0..rows.Count-1 are ignored. The index is turned into a grid row handle,
		/// and the row is focused, made the only selection and scrolled into view.
		/// </summary>
		private void selectRecord(int index)
		{
			if (index >= 0 && index < rows.Count)
			{
				int handle = this.gridView.GetRowHandle(index);
				this.gridView.FocusedRowHandle = handle;
				this.gridView.ClearSelection();
				this.gridView.SelectRow(handle);
				this.gridView.MakeRowVisible(handle);
			}
		}

		private void UnlockChannel()
		{
			// The logger address is cleared once its connection is released, so the form no longer
			// holds a reference to it.
			CDLConnectionManager.ReleaseConnection(currentLoggerAddress);
			currentLoggerAddress = null;
		}


		/// <summary>
		/// Slides the online window to end at the logger's current time and re-evaluates. The timer
		/// is disabled while this runs so no new tick starts before doEvaluate finishes.
		/// </summary>
		private void timerOnline_Tick(object sender, EventArgs e)
		{
			try
			{
				timerOnline.Enabled = false;
				try
				{
					// The window is built on the logger's clock, which is local time plus the
					// adapter's time shift. Its length is DisplayTicks times TimeScale seconds, so
					// 60 ticks at 5 s cover the last 300 s.
					DateTime now = DateTime.Now + ((LoggerDataAdapterOnline) containerOnline.Logger.DataAdapter).LoggerTimeShift;
					DateTime then = now.AddSeconds(-containerOnline.DisplayTicks * containerOnline.TimeScale);
					containerOnline.DisplayInterval = new ClosedTimeInterval(then, now);
					containerOnline.UpdateMeanInterval();
					doEvaluate(this);
				}
				finally
				{
					// The timer restarts only while the window handle exists, so a closed form
					// stops polling.
					if (this.IsHandleCreated)
					{
						timerOnline.Enabled = true;
					}
				}
			}
			catch (SelmeVia.Communication.ComException comex)
			{
				// Communication errors are only logged, and monitoring continues on the next tick.
				if (this.IsHandleCreated)
				{
					FormBrowse.LogWrite("OnLineMonitor", Color.Red, comex.Message);
				}
			}
			catch (Exception ex)
			{
				// Any other error is logged, presses the pause button and is shown to the user.
				if (this.IsHandleCreated)
				{
					FormBrowse.LogWrite("OnLineMonitor", Color.Red, ex.Message);
					this.barButtonPause.Down = true;
					DevExpress.XtraEditors.XtraMessageBox.Show(this, ex.Message, BriteNo.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			// A pending stop request is handled after the tick, whether or not it failed.
			if (stopRequested)
			{
				stopMonitor();
			}
		}

		/// <summary>
		/// Applies a dragged range selection as the new display interval. The zoom button is
		/// released on every drag end, but a zero-length selection changes nothing.
		/// </summary>
		private void zoomTool_EndDrag(object sender, EventArgs e)
		{
			this.buttonZoomIn.Down = false;
			if (rangeSelection.HorizontalAxisRange.GetLength() != 0)
			{
				DateTime begin = DateTime.FromOADate(rangeSelection.HorizontalAxisRange.Begin);
				DateTime end = DateTime.FromOADate(rangeSelection.HorizontalAxisRange.End);
				// The selection can be dragged right to left, so the ends are ordered before use.
				if (begin > end)
				{
					DateTime swap = begin;
					begin = end;
					end = swap;
				}
				// The current interval is copied into the zoom history before it is replaced, so
				// it can be restored later.
				container.ZoomHistory.Add(new ClosedTimeInterval(container.DisplayInterval));
				container.DisplayInterval = new ClosedTimeInterval(begin, end);
				container.UpdateMeanInterval();
				if (isOnline)
				{
					// Online zoom turns the selected span into seconds per tick, rounded and at
					// least 1. For example, 600 s over 60 ticks gives TimeScale 10, and the timer
					// then keeps a window of that length.
					containerOnline.TimeScale = Math.Max(1, (int) Math.Round((end - begin).TotalSeconds / containerOnline.DisplayTicks));
				}
				else
				{
					// Offline zoom switches the time selection to the explicit selected bounds.
					containerOffline.TimeSelection = EvaluationContainerOffline.TimeSelectionType.Selection;
					containerOffline.TimeSelectionBounds = new ClosedTimeInterval(begin, end);
				}
				this.doEvaluate(this);
			}
		}
	}
}
