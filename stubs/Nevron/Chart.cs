// Stand-in for Nevron (Chart): written from this program's calls; keeps the chart model that NChartControl paints with System.Drawing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nevron.Data;
using Nevron.GraphicsCore;

namespace Nevron.Chart
{
    public enum StandardAxis { PrimaryY = 0, PrimaryX = 1, SecondaryY = 2, SecondaryX = 3, Top = SecondaryX }
    public enum AxisOrientation { Horizontal, Vertical }
    public enum AxisDockZone { FrontLeft, FrontRight }
    public enum AxisValueAnchorMode { Begin }
    public enum BoundsMode { Stretch }
    public enum MajorTickMode { LabelCount, CustomStep }
    public enum ScaleViewRangeInflateMode { Margins }
    public enum TimelineScaleRowTickMode { LabelCount }
    public enum RangeLabelFitMode { RuleWithRotate }
    public enum ChartWallType { Back }
    public enum ChartElement { None, AxisElement, Markers, DataPointLabels }
    public enum MouseAction { None, LeftDrag }
    public enum PointShape { Ellipse }
    public enum SeriesType { Line, StepLine, SmoothLine, Splines, Bar, Point }
    public enum NDateTimeUnit { Millisecond, Second, Minute, Hour, Day, Week, Month, Year }

    public struct NDateTimeSpan
    {
        internal long Count;
        internal NDateTimeUnit Unit;
        public NDateTimeSpan(long aCount, NDateTimeUnit aUnit) { Count = aCount; Unit = aUnit; }
        internal DateTime Add(DateTime aTime)
        {
            switch (Unit)
            {
            case NDateTimeUnit.Millisecond: return aTime.AddMilliseconds(Count);
            case NDateTimeUnit.Second: return aTime.AddSeconds(Count);
            case NDateTimeUnit.Minute: return aTime.AddMinutes(Count);
            case NDateTimeUnit.Hour: return aTime.AddHours(Count);
            case NDateTimeUnit.Day: return aTime.AddDays(Count);
            case NDateTimeUnit.Week: return aTime.AddDays(7 * Count);
            case NDateTimeUnit.Month: return aTime.AddMonths((int)Count);
            default: return aTime.AddYears((int)Count);
            }
        }
        // The first step boundary at or after aTime.
        internal DateTime Floor(DateTime aTime)
        {
            switch (Unit)
            {
            case NDateTimeUnit.Millisecond: return new DateTime(aTime.Ticks - aTime.Ticks % (TimeSpan.TicksPerMillisecond * Count));
            case NDateTimeUnit.Second: return new DateTime(aTime.Ticks - aTime.Ticks % (TimeSpan.TicksPerSecond * Count));
            case NDateTimeUnit.Minute: return new DateTime(aTime.Ticks - aTime.Ticks % (TimeSpan.TicksPerMinute * Count));
            case NDateTimeUnit.Hour: return new DateTime(aTime.Ticks - aTime.Ticks % (TimeSpan.TicksPerHour * Count));
            case NDateTimeUnit.Day: return aTime.Date;
            case NDateTimeUnit.Week: return aTime.Date.AddDays(-(((int)aTime.DayOfWeek + 6) % 7));
            case NDateTimeUnit.Month: return new DateTime(aTime.Year, aTime.Month, 1).AddMonths(-(int)((aTime.Month - 1) % Count));
            default: return new DateTime(aTime.Year - (int)(aTime.Year % Count), 1, 1);
            }
        }
    }

    public struct NRange1DD
    {
        public double Begin, End;
        public NRange1DD(double aBegin, double aEnd) { Begin = aBegin; End = aEnd; }
        public double GetLength() { return Math.Abs(End - Begin); }
    }

    public class NRangeAxisView
    {
        internal readonly NRange1DD Range;
        public NRangeAxisView(NRange1DD aRange) { Range = aRange; }
        /// <summary>
        /// This stub ignores aFixedBegin and aFixedEnd, so the view always holds both ends of
        /// aRange. In Nevron these flags decide whether each end stays fixed.
        /// </summary>
        public NRangeAxisView(NRange1DD aRange, bool aFixedBegin, bool aFixedEnd) { Range = aRange; }
    }

    public class NListDataSeries : NDataSeries { }

    public class NDataPoint
    {
        internal readonly double X, Y;
        public NDataPoint(double aX, double aY) { X = aX; Y = aY; }
        public object ParentNode { get; internal set; }
    }

    public class NHitTestResult
    {
        public ChartElement ChartElement { get; internal set; }
        public int ObjectIndex { get; internal set; }
        public NDataPoint Object { get; internal set; }
        public int DataPointIndex { get; internal set; }
    }

    public class NLegend { public bool Visible = true; }

    public class NLabel
    {
        public string Text = "";
        public bool Visible = true;
        public NTextStyle TextStyle = new NTextStyle();
        public ContentAlignment ContentAlignment = ContentAlignment.MiddleCenter;
        public NPointL Location;
    }

    public class NLabelCollection : List<NLabel>
    {
        public NLabel AddHeader(string aText) { return AddLabel(aText, 5); }
        public NLabel AddFooter(string aText) { return AddLabel(aText, 95); }
        private NLabel AddLabel(string aText, float aTop)
        {
            NLabel label = new NLabel { Text = aText };
            label.Location = new NPointL(new NLength(50, NRelativeUnit.ParentPercentage), new NLength(aTop, NRelativeUnit.ParentPercentage));
            Add(label);
            return label;
        }
    }

    public class NAxisValueAnchor
    {
        internal NAxis Axis;
        public double AxisValue;
        public NAxisValueAnchor(NAxis aAxis, AxisValueAnchorMode aMode, double aValue) { Axis = aAxis; AxisValue = aValue; }
    }

    public class NRoundedRectangularCallout : NLabel
    {
        public NLength ArrowLength = new NLength(10, NRelativeUnit.ParentPercentage);
        public NFillStyle FillStyle = new NColorFillStyle(Color.White);
        public bool UseAutomaticSize = true;
        public float Orientation = 135f;
        public object Anchor;
    }

    public class NDockAxisAnchor
    {
        public NLength BeforeSpace;
        public bool CreateNewZoneLevel;
        public bool SynchronizeRulerOrientation;
    }

    public class NAxisConstLine
    {
        public double Value;
        public NStrokeStyle StrokeStyle = new NStrokeStyle();
        public NFillStyle FillStyle;
    }

    // Snappers move a value the mouse gives onto the axis: a tick, or inside the ruler.
    public abstract class NAxisValueSnapper
    {
        internal abstract double Snap(NAxis aAxis, double aValue);
    }
    public class NAxisMajorTickSnapper : NAxisValueSnapper
    {
        internal override double Snap(NAxis aAxis, double aValue)
        {
            double best = aValue, dist = double.MaxValue;
            foreach (double t in aAxis.MajorTicks())
                if (Math.Abs(t - aValue) < dist) { dist = Math.Abs(t - aValue); best = t; }
            return best;
        }
    }
    public class NAxisRulerClampSnapper : NAxisValueSnapper
    {
        internal override double Snap(NAxis aAxis, double aValue)
        {
            NRange1DD r = aAxis.Range;
            return Math.Max(Math.Min(r.Begin, r.End), Math.Min(Math.Max(r.Begin, r.End), aValue));
        }
    }
    public class NAxisRulerMinMaxSnapper : NAxisValueSnapper
    {
        internal override double Snap(NAxis aAxis, double aValue)
        {
            NRange1DD r = aAxis.Range;
            return Math.Abs(aValue - r.Begin) < Math.Abs(aValue - r.End) ? r.Begin : r.End;
        }
    }

    public class NAxisCursor
    {
        private double _Value;
        public int BeginEndAxis;
        public NAxisValueSnapper ValueSnapper;
        public MouseAction SynchronizeOnMouseAction;
        public event EventHandler ValueChanged;
        public double Value
        {
            get { return _Value; }
            set
            {
                if (_Value == value) return;
                _Value = value;
                if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
            }
        }
    }

    public class NRangeSelection
    {
        public int HorizontalAxisId;
        public int VerticalAxisId;
        public NAxisValueSnapper HorizontalValueSnapper;
        public NAxisValueSnapper VerticalValueSnapper;
        public double MinVerticalPageSize;
        public NRange1DD HorizontalAxisRange;
    }

    public abstract class NTool { }

    public class NDataCursorTool : NTool { }

    public class NDataZoomTool : NTool
    {
        public bool AlwaysZoomIn;
        public Cursor Cursor = Cursors.Cross;
        public float MinSelectedAreaSize;
        public event EventHandler BeginDrag, Drag, EndDrag, Cancel;
        internal void Raise(int aWhich)
        {
            EventHandler h = aWhich == 0 ? BeginDrag : aWhich == 1 ? Drag : aWhich == 2 ? EndDrag : Cancel;
            if (h != null) h(this, EventArgs.Empty);
        }
    }

    public class NValueFormatter { public string FormatSpecifier = ""; }

    public class NLabelStyle
    {
        public NTextStyle TextStyle = new NTextStyle();
        public ContentAlignment ContentAlignment = ContentAlignment.MiddleCenter;
        public RangeLabelFitMode FitMode;
        public bool KeepInsideRuler;
    }

    public class NTickStyle
    {
        public bool Visible = true;
        public NStrokeStyle LineStyle = new NStrokeStyle();
    }

    public class NRulerStyle { public NStrokeStyle BorderStyle = new NStrokeStyle(); }

    public class NGridStyle
    {
        internal bool Shown;
        /// <summary>
        /// This stub ignores aWall and keeps one flag for every wall, unlike Nevron, which keeps
        /// the grid setting per wall.
        /// </summary>
        public void SetShowAtWall(ChartWallType aWall, bool aShow) { Shown = aShow; }
    }

    public class NScaleTitle
    {
        public string Text = "";
        public HorzAlign RulerAlignment = HorzAlign.Center;
        public ContentAlignment ContentAlignment = ContentAlignment.MiddleCenter;
        public NTextStyle TextStyle = new NTextStyle();
    }

    public abstract class NScaleConfigurator
    {
        public ScaleViewRangeInflateMode ViewRangeInflateMode;
        public bool InflateViewRangeBegin;
        public bool InflateViewRangeEnd;
    }

    public abstract class NNumericScaleConfigurator : NScaleConfigurator
    {
        public MajorTickMode MajorTickMode;
        public int MinorTickCount;
        public double CustomStep;
        public bool UseOrigin;
        public double Origin;
        public NScaleTitle Title = new NScaleTitle();
        public NValueFormatter LabelValueFormatter = new NValueFormatter();
        public NLabelStyle LabelStyle = new NLabelStyle();
        public NRulerStyle RulerStyle = new NRulerStyle();
        public NGridStyle MajorGridStyle = new NGridStyle();
        public NTickStyle InnerMajorTickStyle = new NTickStyle(), InnerMinorTickStyle = new NTickStyle();
        public NTickStyle OuterMajorTickStyle = new NTickStyle(), OuterMinorTickStyle = new NTickStyle();
    }

    public class NLinearScaleConfigurator : NNumericScaleConfigurator { }
    public class NLogarithmicScaleConfigurator : NNumericScaleConfigurator { }

    public class NTimelineScaleRow
    {
        public bool Visible = true;
        public bool EnableUnitSensitiveFormatting;
        public TimelineScaleRowTickMode TickMode;
        public NLabelStyle LabelStyle = new NLabelStyle();
        public NValueFormatter LabelValueFormatter = new NValueFormatter();
        public NDateTimeSpan CustomStep;
        public NGridStyle GridStyle = new NGridStyle();
    }

    public class NRangeTimelineScaleConfigurator : NScaleConfigurator
    {
        public bool CreateSeparatorForEachRow;
        public NTimelineScaleRow FirstRow = new NTimelineScaleRow(), SecondRow = new NTimelineScaleRow(), ThirdRow = new NTimelineScaleRow();
    }

    public class NAxis
    {
        internal NChart Chart;
        internal double DataMin = double.NaN, DataMax = double.NaN;
        public int AxisId { get; internal set; }
        public bool Visible = true;
        public NScaleConfigurator ScaleConfigurator = new NLinearScaleConfigurator();
        public NRangeAxisView View;
        public object Anchor;
        public List<NAxisConstLine> ConstLines = new List<NAxisConstLine>();
        public List<NAxisCursor> Cursors = new List<NAxisCursor>();

        internal bool IsLog { get { return ScaleConfigurator is NLogarithmicScaleConfigurator; } }

        // The view the program set, else the range of the data shown on this axis.
        internal NRange1DD Range
        {
            get
            {
                NRange1DD r;
                if (View != null) r = View.Range;
                else if (double.IsNaN(DataMin)) r = new NRange1DD(0, 1);
                else
                {
                    // Inflated margins keep the first and last point (or bar) off the ruler's ends.
                    double pad = (DataMax - DataMin) * 0.05;
                    r = new NRange1DD(DataMin - (ScaleConfigurator.InflateViewRangeBegin && !IsLog ? pad : 0), DataMax + (ScaleConfigurator.InflateViewRangeEnd ? pad : 0));
                }
                if (IsLog)
                {
                    if (r.Begin <= 0) r.Begin = r.End > 1 ? 1 : 0.1;
                    if (r.End <= r.Begin) r.End = r.Begin * 10;
                }
                else if (r.End == r.Begin)
                {
                    r.Begin -= 0.5;
                    r.End += 0.5;
                }
                return r;
            }
        }

        // 0..1 position of a value along the axis.
        internal double Fraction(double aValue)
        {
            NRange1DD r = Range;
            if (IsLog)
                return aValue <= 0 ? double.NaN : (Math.Log10(aValue) - Math.Log10(r.Begin)) / (Math.Log10(r.End) - Math.Log10(r.Begin));
            return (aValue - r.Begin) / (r.End - r.Begin);
        }

        internal double ValueAt(double aFraction)
        {
            NRange1DD r = Range;
            if (IsLog)
                return Math.Pow(10, Math.Log10(r.Begin) + aFraction * (Math.Log10(r.End) - Math.Log10(r.Begin)));
            return r.Begin + aFraction * (r.End - r.Begin);
        }

        internal List<double> MajorTicks()
        {
            List<double> ticks = new List<double>();
            NRange1DD r = Range;
            double lo = Math.Min(r.Begin, r.End), hi = Math.Max(r.Begin, r.End);
            NNumericScaleConfigurator num = ScaleConfigurator as NNumericScaleConfigurator;
            NRangeTimelineScaleConfigurator time = ScaleConfigurator as NRangeTimelineScaleConfigurator;
            if (time != null)
            {
                NDateTimeSpan step = time.FirstRow.CustomStep.Count > 0 ? time.FirstRow.CustomStep : time.SecondRow.CustomStep;
                return TimeTicks(step, lo, hi);
            }
            if (IsLog)
            {
                for (double d = Math.Pow(10, Math.Floor(Math.Log10(lo))); d <= hi * 1.0001 && ticks.Count < 60; d *= 10)
                    if (d >= lo * 0.9999) ticks.Add(d);
                return ticks;
            }
            double stepValue = num != null && num.CustomStep > 0 ? num.CustomStep : NiceStep((hi - lo) / 5);
            if (stepValue <= 0 || (hi - lo) / stepValue > 200) stepValue = NiceStep((hi - lo) / 5);
            double origin = num != null && num.UseOrigin ? num.Origin : 0;
            double first = origin + Math.Ceiling((lo - origin) / stepValue - 1e-9) * stepValue;
            for (double v = first; v <= hi + stepValue * 1e-9 && ticks.Count < 201; v += stepValue)
                ticks.Add(Math.Abs(v) < stepValue * 1e-9 ? 0 : v);
            return ticks;
        }

        internal static List<double> TimeTicks(NDateTimeSpan aStep, double aLo, double aHi)
        {
            List<double> ticks = new List<double>();
            if (aStep.Count <= 0) return ticks;
            try
            {
                DateTime end = DateTime.FromOADate(aHi);
                for (DateTime t = aStep.Floor(DateTime.FromOADate(aLo)); t <= end && ticks.Count < 500; t = aStep.Add(t))
                    if (t.ToOADate() >= aLo) ticks.Add(t.ToOADate());
            }
            catch (ArgumentException)
            {
            }
            return ticks;
        }

        private static double NiceStep(double aRough)
        {
            if (aRough <= 0 || double.IsNaN(aRough) || double.IsInfinity(aRough)) return 1;
            double mag = Math.Pow(10, Math.Floor(Math.Log10(aRough)));
            double f = aRough / mag;
            return (f < 1.5 ? 1 : f < 3 ? 2 : f < 7 ? 5 : 10) * mag;
        }
    }

    public class NCartesianAxis : NAxis
    {
        public AxisOrientation AxisOrientation { get; internal set; }
        internal bool OnFarSide;
    }

    public class NCartesianAxisCollection : List<NCartesianAxis>
    {
        private readonly NChart _Chart;
        internal NCartesianAxisCollection(NChart aChart) { _Chart = aChart; }
        public NCartesianAxis AddCustomAxis(AxisOrientation aOrientation, AxisDockZone aZone)
        {
            NCartesianAxis axis = new NCartesianAxis { AxisOrientation = aOrientation, OnFarSide = aZone == AxisDockZone.FrontRight };
            axis.Chart = _Chart;
            axis.AxisId = Count == 0 ? 0 : this[Count - 1].AxisId + 1;
            axis.Anchor = new NDockAxisAnchor();
            Add(axis);
            return axis;
        }
    }

    public class NSeriesCollection : List<NSeries>
    {
        private readonly NChart _Chart;
        internal NSeriesCollection(NChart aChart) { _Chart = aChart; }
        public NSeries Add(SeriesType aType)
        {
            NSeries s;
            switch (aType)
            {
            case SeriesType.StepLine: s = new NStepLineSeries(); break;
            case SeriesType.Bar: s = new NBarSeries(); break;
            case SeriesType.Point: s = new NPointSeries(); break;
            default: s = new NXYScatterSeries(); break;
            }
            s.Smooth = aType == SeriesType.SmoothLine || aType == SeriesType.Splines;
            s.Chart = _Chart;
            Add(s);
            return s;
        }
    }

    public class NDataLabelStyle { public bool Visible = true; }

    public abstract class NSeries
    {
        internal bool Smooth;
        internal NChart Chart;
        public string Name = "";
        public bool Visible = true;
        public bool InflateMargins;
        public bool UseXValues;
        public NStrokeStyle BorderStyle = new NStrokeStyle();
        public NFillStyle FillStyle = new NColorFillStyle(Color.SteelBlue);
        public NDataLabelStyle DataLabelStyle = new NDataLabelStyle();
        public int[] HorizontalAxes = new int[] { (int)StandardAxis.PrimaryX };
        public int[] VerticalAxes = new int[] { (int)StandardAxis.PrimaryY };
        public NDataSeries Values { get; private set; }
        public NDataSeries XValues { get; private set; }

        protected NSeries()
        {
            Values = new NListDataSeries();
            XValues = new NListDataSeries();
        }

        public void AddDataPoint(NDataPoint aPoint)
        {
            Values.Add(aPoint.Y);
            XValues.Add(aPoint.X);
        }

        internal double X(int aIndex) { return UseXValues ? XValues.Get(aIndex) : aIndex; }

        public bool IsDisplayedOnAxis(int aAxisId)
        {
            return Array.IndexOf(HorizontalAxes, aAxisId) >= 0 || Array.IndexOf(VerticalAxes, aAxisId) >= 0;
        }

        public void DisplayOnAxis(int aAxisId, bool aDisplay)
        {
            bool horizontal = ((NCartesianAxis)Chart.Axis(aAxisId)).AxisOrientation == AxisOrientation.Horizontal;
            List<int> ids = new List<int>(horizontal ? HorizontalAxes : VerticalAxes);
            ids.Remove(aAxisId);
            if (aDisplay) ids.Add(aAxisId);
            if (horizontal) HorizontalAxes = ids.ToArray();
            else VerticalAxes = ids.ToArray();
        }
    }

    public class NXYScatterSeries : NSeries { }
    public class NStepLineSeries : NXYScatterSeries { }
    public class NBarSeriesBase : NXYScatterSeries { public NLength BarWidth = new NLength(2, NRelativeUnit.ParentPercentage); }
    public class NBarSeries : NBarSeriesBase { }
    public class NPointSeries : NXYScatterSeries
    {
        public PointShape PointShape;
        public NLength Size = new NLength(2.5f);
    }

    public abstract class NChart
    {
        public float Width = 100f;
        public BoundsMode BoundsMode;
        public NFillStyle BackgroundFillStyle = new NColorFillStyle(Color.White);
        public NSeriesCollection Series { get; private set; }
        public List<NRangeSelection> RangeSelections = new List<NRangeSelection>();
        public NCartesianAxisCollection Axes { get; private set; }

        protected NChart()
        {
            Series = new NSeriesCollection(this);
            Axes = new NCartesianAxisCollection(this);
            Axes.AddCustomAxis(AxisOrientation.Vertical, AxisDockZone.FrontLeft).Anchor = null;
            Axes.AddCustomAxis(AxisOrientation.Horizontal, AxisDockZone.FrontLeft).Anchor = null;
            Axes.AddCustomAxis(AxisOrientation.Vertical, AxisDockZone.FrontRight).Anchor = null;
            Axes.AddCustomAxis(AxisOrientation.Horizontal, AxisDockZone.FrontRight).Anchor = null;
            // The secondary axes show only when the program turns them on (the VOF chart never does).
            Axes[2].Visible = Axes[3].Visible = false;
        }

        public NAxis Axis(StandardAxis aAxis) { return Axis((int)aAxis); }
        public NAxis Axis(int aAxisId) { return Axes.Find(a => a.AxisId == aAxisId); }
    }

    public class NCartesianChart : NChart { }
}
