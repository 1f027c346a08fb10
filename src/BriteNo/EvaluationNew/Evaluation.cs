/*
 * Computes a time series from one or more logger channels. A grid of timestamps is built from the
 * mean interval, and each subclass fills that grid per channel, either from pre-computed
 * statistics or from detailed readings. The channels are then combined left to right with the
 * stored operations, and an optional constant is applied. Evaluate drives this path and steps the
 * worker's progress; GetEvaluateProgressCount has to predict the same number of steps. The
 * histogram path runs Evaluate for this evaluation and for a consumption copy, then pairs the two
 * results by index.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;

namespace BriteNo.EvaluationNew
{
    /// <summary>
    /// The XmlInclude list lets XmlSerializer write and read these subclasses through members typed
    /// as Evaluation.
    /// </summary>
    [XmlInclude(typeof(EvaluationConsumption))]
    [XmlInclude(typeof(EvaluationMax))]
    [XmlInclude(typeof(EvaluationCounterValue))]
    [XmlInclude(typeof(EvaluationMin))]
    [XmlInclude(typeof(EvaluationAllValues))]
    [XmlInclude(typeof(EvaluationAverage))]
    public abstract class Evaluation
    {
        /// <summary>
        /// Channel ids are filled from the channels in the constructor and are serialized, while
        /// Channels is XmlIgnore. A deserialized instance therefore has ids but an empty channel
        /// array until Channels is assigned.
        /// </summary>
        string[] _ChannelIds;
        string[] _Operations;
        string _OperationForConstant;
        double? _Constant;
        protected string _DisplayUnit;
        /// <summary>
        /// Width of each output bucket; it stays null after the parameterless constructor.
        /// </summary>
        protected MeanInterval _MeanInterval;
        protected bool _IsActive;
        protected TimeSpan _TimeShift;
        bool _TimeShiftIsActive = false;
        CurveSettings _CurveSettings;
        ChannelData[] _Channels;
        string _ValueDisplayFormat;
        bool _IsModified;
        /// <summary>
        /// Divisor that subclasses apply to raw values; initDisplayFactor sets it together with the
        /// unit.
        /// </summary>
        double _DisplayFactor;
        /// <summary>
        /// Hour bounds of the part of the day that counts. UpdateDetailed receives them by
        /// reference, and isIntervalValid reads them.
        /// </summary>
        protected int _DayPeriodStart;
        protected int _DayPeriodEnd;

        public abstract string Name { get; }

        /// <summary>
        /// Index 0, the empty string, means no operation: doOperation then returns the first
        /// operand unchanged.
        /// </summary>
        public static readonly string[] OperationDefs = { "", "+", "-" };
        /// <summary>
        /// Returns the position in OperationDefs, or -1 for any string not in the table, including
        /// null.
        /// </summary>
        public static int GetOperationIndex(string operation)
        {
            for(int i = 0; i < OperationDefs.Length; i++)
            {
                if(OperationDefs[i] == operation)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// The constant may also be multiplied or divided in, unlike channel-to-channel operations.
        /// </summary>
        public static readonly string[] OperationForConstantDefs = { "", "+", "-", "*", "/" };
        public static int GetOperationForConstantIndex(string operation)
        {
            for(int i = 0; i < OperationForConstantDefs.Length; i++)
            {
                if(OperationForConstantDefs[i] == operation)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// XML deserialization uses this constructor. It leaves no channels and a null
        /// MeanInterval, so both must be assigned before Evaluate.
        /// </summary>
        public Evaluation()
        {
            _Channels = new ChannelData[0];
            _Operations = new string[0];
            _OperationForConstant = "";
            _Constant = null;
            _DisplayUnit = "";
            _MeanInterval = null;
            _IsActive = true;
            _TimeShift = new TimeSpan(0);
            _TimeShiftIsActive = false;
            _CurveSettings = null;
            // "N" holds only until the first Evaluate replaces it with an "F" format through
            // initValueDisplayFormat.
            _ValueDisplayFormat = "N";
            _IsModified = false;
        }

        /// <summary>
        /// Operation i-1 joins channel i onto the running result. For example, three channels with
        /// {"+", "-"} give (c0 + c1) - c2 at each timestamp, and the constant operation is applied
        /// afterwards.
        /// </summary>
        public Evaluation(ChannelData[] channels, string[] operations, string operationForConstant, double? constant)
            : this()
        {
            if(channels == null || channels.Length == 0 || operations == null)
            {
                throw new Exception("Evaluation: Invalid argument");
            }

            // Each channel after the first needs exactly one operation, because the combination
            // loop in Evaluate reads Operations[i - 1].
            if(channels.Length - 1 != operations.Length)
            {
                throw new Exception("Evaluation: Invalid argument");
            }

            _Channels = channels;
            _Operations = operations;
            _OperationForConstant = operationForConstant;
            _Constant = constant;

            _ChannelIds = new string[Channels.Length];
            for (int i = 0; i < Channels.Length; i++)
                _ChannelIds[i] = Channels[i].id;

            // Setting the DisplayFactor is important to be able to set a reasonable DisplayUnit for the Evaluation
            initDisplayFactor();
        }

        public string[] ChannelIds
        {
            get { return _ChannelIds; }
            set { _ChannelIds = value; }
        }
        public string[] Operations
        {
            get { return _Operations; }
            set { _Operations = value; }
        }
        public string OperationForConstant
        {
            get { return _OperationForConstant; }
            set { _OperationForConstant = value; }
        }
        public double? Constant
        {
            get { return _Constant; }
            set { _Constant = value; }
        }
        
        /// <summary>
        /// The setter marks the evaluation modified only when the unit actually changes; the other
        /// tracked setters follow the same rule.
        /// </summary>
        public string DisplayUnit
        {
            get { return _DisplayUnit; }
            set
            {
                if(value != _DisplayUnit)
                {
                    _DisplayUnit = value;
                    _IsModified = true;
                }
            }
        }
        /// <summary>
        /// Not serialized. The getter throws while the interval is null, so any use before
        /// assignment fails at once.
        /// </summary>
        [XmlIgnore()]
        public MeanInterval MeanInterval
        {
            get
            {
                if(_MeanInterval == null)
                    throw new Exception("Evaluation: MeanInterval was not initialized");
                return _MeanInterval;
            }
            set { _MeanInterval = value; }
        }

        public bool IsActive
        {
            get { return _IsActive; }
            set
            {
                if(value != _IsActive)
                {
                    _IsActive = value;
                    _IsModified = true;
                }
            }
        }

        [XmlIgnore()]
        public TimeSpan TimeShift
        {
            get { return _TimeShift; }
            set
            {
                if( value != _TimeShift )
                {
                    _TimeShift = value;
                    _IsModified = true;
                }
            }
        }
        /// <summary>
        /// The shift is stored in XML as a tick count. The setter goes through TimeShift, so
        /// loading a non-zero shift also sets the modified flag.
        /// </summary>
        [XmlElement("TimeShift")]
        public long TimeShiftSerializable
        {
            get { return this._TimeShift.Ticks; }
            set { this.TimeShift = new TimeSpan(value); }
        }
        
        public bool TimeShiftIsActive
        {
            get { return _TimeShiftIsActive; }
            set
            {
                if( value != _TimeShiftIsActive )
                {
                    _TimeShiftIsActive = value;
                    _IsModified = true;
                }
            }
        }

        /// <summary>
        /// The getter reads the range from CurveSettings, or 0 without it; the setter ignores its
        /// value.
        /// </summary>
        public double YRangeFrom
        {
            get { return null == CurveSettings ? 0 : CurveSettings.RangeFrom; }
			set { }
        }
        public double YRangeTo
        {
            get { return null == CurveSettings ? 0 : CurveSettings.RangeTo; }
			set { }
        }

        /// <summary>
        /// Unlike the other setters, this one marks the evaluation modified even when the same
        /// settings object is assigned again.
        /// </summary>
        [XmlElement(IsNullable=true)]
        public virtual CurveSettings CurveSettings
        {
            get { return _CurveSettings; }
            set { _CurveSettings = value; _IsModified = true; }
        }

        [XmlIgnore()]
        public ChannelData[] Channels
        {
            get { return _Channels; }
            set { _Channels = value; }
        }
        /// <summary>
        /// The first channel supplies the names, the logger comment, the unit lookup and the
        /// adapter check in usePreComputed. The getter throws when there are no channels.
        /// </summary>
        public ChannelData DefaultChannel
        {
            get 
            {
                if(_Channels == null || _Channels.Length == 0)
                    throw new Exception("Evaluation: Channels were not initialized");
                return _Channels[0];
            }
        }

        /// <summary>
        /// With Name "X", unit "kW" and the shift active, the result is "X (kW) - " followed by the
        /// time-shift label.
        /// </summary>
        public string NameWithUnit
        {
            get
            {
                string s = this.Name;
                if(this.DisplayUnit != "")
                    s = s + " (" + this.DisplayUnit + ")";
                if( TimeShiftIsActive )
                    s = s + " - " + rsTimeShift;
                return s;
            }
        }
        /// <summary>
        /// Empty without curve settings. Otherwise it is the curve label plus the 1-based index, so
        /// Index 2 gives the label followed by " 3".
        /// </summary>
        public string ChartName
        {
            get 
            {
                if (null == CurveSettings)
                    return "";
				return rsCurve + " " + ((CurveSettings.Index + 1).ToString());
            }
        }
        public string ColumnName
        {
            get
            {
                string s = ChartName;
                if( !string.IsNullOrEmpty( DisplayUnit ) )
                    s = s + " (" + DisplayUnit + ")";
                return s;
            }
        }

        public string FullChannelName
        {
            get { return this.DefaultChannel.FullChannelName; }
        }
        public string FullChannelNameDivided
        {
            get { return this.DefaultChannel.FullChannelNameDivided; }
        }
        public string FullChannelComment
        {
            get { return this.DefaultChannel.FullChannelComment; }
        }
        public string LoggerComment
        {
            get { return this.DefaultChannel.Logger.Comment; }
        }
        /// <summary>
        /// Histograms are offered only for non-consumption evaluations without a time shift.
        /// </summary>
        public bool CanComputeHistogram
        {
            get { return !IsConsumption && !TimeShiftIsActive; }
        }
        public virtual bool IsConsumption
        {
            get { return false; }
        }
        public virtual bool IsAllValues
        {
            get { return false; }
        }

        /// <summary>
        /// The property has no setter, so XmlSerializer skips it and the format is rebuilt on every
        /// Evaluate.
        /// </summary>
        public string ValueDisplayFormat
        {
            get { return _ValueDisplayFormat; }
        }

        /// <summary>
        /// Reports true if either this evaluation or its curve settings changed.
        /// </summary>
        [XmlIgnore()]
        public bool IsModified
        {
            get
            {
                if (null != this.CurveSettings && CurveSettings.IsModified)
                    return true;
                return this._IsModified;
            }
            set
            {
                _IsModified = value;
                // Clearing the flag also clears the curve settings' flag; setting it to true
                // leaves that flag alone.
                if (null != this.CurveSettings && !value)
                    this.CurveSettings.IsModified = false;
            }
        }

        /// <summary>
        /// The unit and factor are refreshed, the interval is shifted if needed, each channel is
        /// filled into its own array, and the arrays are folded into one. Each channel contributes
        /// two StepProgress calls plus the adapter's own steps, and there is one step before the
        /// loop and one at the end.
        /// </summary>
        public virtual ValueAtTime[] Evaluate(ClosedTimeInterval timeInterval, BackgroundWorker worker)
        {
            initDisplayFactor();
            // The whole query interval moves, so the returned timestamps belong to the shifted
            // interval, not the requested one.
            if(TimeShiftIsActive)
                timeInterval = timeInterval.AddSpan(TimeShift);
            AsyncWorker.StepProgress(worker);

            // Every per-channel array comes from initValues with the same interval and mean
            // interval, so index j means the same timestamp in all of them.
            ValueAtTime[][] channelValues = new ValueAtTime[Channels.Length][];

            for(int i = 0; i < Channels.Length; i++)
            {
                if(AsyncWorker.CheckCancellation(worker))
                    break;

                // Pre-computed data is used only when usePreComputed allows it; otherwise detailed
                // readings are fetched for the interval.
                channelValues[i] = initValues(timeInterval);
                AsyncWorker.StepProgress(worker);

                if(usePreComputed(Channels[i]))
                {
                    Channels[i].Logger.DataAdapter.UpdatePreComputed(Channels[i], this.MeanInterval, worker);
                    AsyncWorker.ReportProgress(rsUsingStatistics + " " + Channels[i].ChannelName, worker);
                    fillPreComputedValues(channelValues[i], Channels[i].DataSource, worker);
                    AsyncWorker.StepProgress(worker);
                }
                else
                {
                    // The day-period fields are passed by reference so the adapter can set the
                    // hours that isIntervalValid later uses to exclude buckets.
                    Channels[i].Logger.DataAdapter.UpdateDetailed(Channels[i], timeInterval, ref _DayPeriodStart, ref _DayPeriodEnd, worker);
                    AsyncWorker.ReportProgress(rsEvaluatingChannel + " " + Channels[i].ChannelName, worker);
                    fillUsingDetailedValues(channelValues[i], Channels[i].DataSource, worker);
                    AsyncWorker.StepProgress(worker);
                }
            }

            if(Channels.Length > 1)
                AsyncWorker.ReportProgress(rsEvaluatingCombination, worker);

            // The combined result takes its length and timestamps from the first channel.
            ValueAtTime[] combinedValues = new ValueAtTime[channelValues[0] == null ? 0 : channelValues[0].Length];
            double maxAbsValue = .0;
            for(int j = 0; j < combinedValues.Length; j++)
            {
                if(AsyncWorker.CheckCancellation(worker))
                    break;

                // ValueAtTime is a struct, so this copies the first channel's entry, and changing
                // the combined value leaves channelValues[0] untouched.
                combinedValues[j] = channelValues[0][j];
                for(int i = 1; i < Channels.Length; i++)
                {
                    if(AsyncWorker.CheckCancellation(worker))
                        break;

                    // Nullable arithmetic is lifted: a null in any channel at this timestamp makes
                    // the combined value null.
                    combinedValues[j].Value = doOperation(combinedValues[j].Value, channelValues[i][j].Value, Operations[i - 1]);
                }
                // An empty or unknown operation leaves the value unchanged; a real operation with
                // a null Constant yields null.
                if(OperationForConstant != null)
                    combinedValues[j].Value = doOperation(combinedValues[j].Value, Constant, OperationForConstant);
                // The largest magnitude seen decides how many decimals ValueDisplayFormat shows.
                if(combinedValues[j].AbsValue > maxAbsValue)
                    maxAbsValue = combinedValues[j].AbsValue;
            }
            initValueDisplayFormat(maxAbsValue);
            AsyncWorker.StepProgress(worker);

            return combinedValues;
        }

        /// <summary>
        /// This count must equal the StepProgress calls made in Evaluate. For example, two detailed
        /// channels whose adapter reports 3 steps give 2 + 2 + (3 + 1) + (3 + 1) = 12.
        /// </summary>
        public virtual int GetEvaluateProgressCount()
        {
            // 1 step for initializing interval
            // 1 step before starting channel loop
            // 1 step per channel for pre-computing (i.e. fill output)
            int progressCount = 2 + Channels.Length;
            foreach(ChannelData channel in Channels)
            {
                if(usePreComputed(channel))
                    progressCount += channel.Logger.DataAdapter.GetUpdatePreComputedProgressCount() + 1;
                else
                    progressCount += channel.Logger.DataAdapter.GetUpdateDetailedProgressCount() + 1;
            }
            return progressCount;
        }

        /// <summary>
        /// The consumption copy shares channels, operations and the constant, and CopyProperties
        /// gives it the same mean interval and shift. Its values therefore line up index by index
        /// with this evaluation's values.
        /// </summary>
        public virtual Histogram EvaluateHistogram(ClosedTimeInterval timeInterval, string consumptionUnit, HistogramSettings settings, BackgroundWorker worker)
        {
            ValueAtTime[] values = Evaluate(timeInterval, worker);

            EvaluationConsumption consumption = new EvaluationConsumption(Channels, Operations, OperationForConstant, Constant);
            consumption.CopyProperties(this);
            // The consumption evaluation is expressed in the caller's consumption unit, not in
            // this evaluation's unit.
            consumption.DisplayUnit = consumptionUnit;
            ValueAtTime[] consumptions = consumption.Evaluate(timeInterval, worker);

            AsyncWorker.ReportProgress(rsCreatingSample, worker);
            List<HistogramSampleItem> sample = createHistogramSample(values, consumptions, worker);
            AsyncWorker.StepProgress(worker);

            AsyncWorker.ReportProgress(rsCreatingSample, worker);
            // Without supplied settings, equidistant classes are derived from the sample itself.
            if(settings == null)
                settings = HistogramSettings.CreateEquidistantHistogramSettingsFromSample(sample);
            AsyncWorker.StepProgress(worker);

            AsyncWorker.ReportProgress(rsBuildingHistogram, worker);
            Histogram histogram = new Histogram(settings);
            histogram.BuildHistogramFromSample(sample);
            AsyncWorker.StepProgress(worker);

            return histogram;
        }
        /// <summary>
        /// The count covers two full evaluations (this one and the consumption copy) plus the three
        /// histogram steps.
        /// </summary>
        public virtual int GetEvaluateHistogramProgressCount()
        {
            return 3 + 2*GetEvaluateProgressCount();
        }

        /// <summary>
        /// The mean interval and curve settings are copied through their copy constructors, so the
        /// copy does not share them with the source. Channels, operations and the constant are not
        /// copied here; they come through the constructor.
        /// </summary>
        public virtual void CopyProperties(Evaluation source)
        {
            _DisplayUnit = source._DisplayUnit;
            _MeanInterval = new MeanInterval(source._MeanInterval);
            _IsActive = source._IsActive;
            _TimeShift = source._TimeShift;
            _TimeShiftIsActive = source._TimeShiftIsActive;
            if (null == source.CurveSettings)
                _CurveSettings = null;
            else
                _CurveSettings = new CurveSettings(source.CurveSettings);
            _IsModified = source._IsModified;
        }

        /// <summary>
        /// Produces the chart name and a space when the evaluation is on a curve, then the name
        /// with unit and shift suffix.
        /// </summary>
        public override string ToString()
        {
            string s = ChartName;
            if( !string.IsNullOrEmpty( s ) )
                s += " ";
            s += NameWithUnit;
            return s;
        }

        protected double DisplayFactor { get { return _DisplayFactor; } }

        /// <summary>
        /// Subclasses return true to have usePreComputed consider statistics; the fill hooks below
        /// leave the values untouched by default.
        /// </summary>
        protected virtual bool supportsPreComputed(ChannelData channel)
        {
            return false;
        }
        protected virtual void fillPreComputedValues(ValueAtTime[] values, ChannelDataSource dataSource, BackgroundWorker worker)
        {
        }
        protected virtual void fillUsingDetailedValues(ValueAtTime[] values, ChannelDataSource dataSource, BackgroundWorker worker)
        {
        }
        /// <summary>
        /// Pre-computed statistics are used only when three conditions hold: the subclass supports
        /// them, the first channel's data adapter offers them, and the mean interval allows daily
        /// or hourly statistics.
        /// </summary>
        protected bool usePreComputed(ChannelData channel)
        {
            return
                supportsPreComputed(channel) &&
                DefaultChannel.Logger.DataAdapter.SupportsPreComputed &&
                (
                    this.MeanInterval.CanDYSBeUsed ||
                    this.MeanInterval.CanHRSBeUsed
                );
        }
        /// <summary>
        /// GetDisplayFactor may replace the unit through the ref argument, and the result is stored
        /// back. If it throws, the exception is caught and the previous factor and unit stay in
        /// place.
        /// </summary>
        protected void initDisplayFactor()
        {
            try
            {
                string displayUnit = DisplayUnit;
                _DisplayFactor = UnitCollection.GetDisplayFactor(DefaultChannel, IsConsumption, ref displayUnit);
                _DisplayUnit = displayUnit;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Aims at about four significant digits, clamped to 2..12 decimals. 1234.5 is divided down
        /// three times, giving 4 - 3 = 1, clamped to "F2". 0.00123 is multiplied up three times,
        /// giving 4 + 3 = "F7". Zero or infinity keeps "F2".
        /// </summary>
        protected void initValueDisplayFormat(double maxAbsValue)
        {
            int precision = 2;
            if(maxAbsValue != .0 && !Double.IsInfinity(maxAbsValue))
            {
                precision = 0;
                for(; maxAbsValue >= 10.0; maxAbsValue = maxAbsValue / 10.0)
                    precision++;

                for(; maxAbsValue < 1.0; maxAbsValue = maxAbsValue * 10.0)
                    precision--;

                precision = 4 - precision;
                if(precision > 12)
                    precision = 12;
                else if(precision < 2)
                    precision = 2;
            }
            _ValueDisplayFormat = "F" + precision.ToString();
        }

        /// <summary>
        /// When end is greater than start, the window is [start, end), so 8 and 18 allow hours 8 to
        /// 17. Otherwise it wraps midnight, so 22 and 6 allow 22, 23 and 0 to 5. Equal bounds allow
        /// every hour.
        /// </summary>
        protected bool isIntervalValid(DateTime intervalStart)
        {
            int actHour = intervalStart.Hour;
            if(_DayPeriodEnd > _DayPeriodStart)
                return actHour >= _DayPeriodStart && actHour < _DayPeriodEnd;
            else
                return actHour >= _DayPeriodStart || actHour < _DayPeriodEnd;
        }

        /// <summary>
        /// Nullable operators return null if either operand is null; "/" by zero follows double
        /// rules. Any other operation string returns operand1.
        /// </summary>
        private double? doOperation(double? operand1, double? operand2, string operation)
        {
            switch(operation)
            {
                case "+": return operand1 + operand2;
                case "-": return operand1 - operand2;
                case "*": return operand1 * operand2;
                case "/": return operand1 / operand2;
            }
            return operand1;
        }
        /// <summary>
        /// Stamps run from the first stamp given for the lower bound, stepping by the mean interval
        /// while below the upper bound. One further stamp is then appended if it lies after the
        /// lower bound. With hourly steps over [00:00, 03:00], the result is 00, 01, 02 and 03.
        /// </summary>
        private ValueAtTime[] initValues(ClosedTimeInterval timeInterval)
        {
            DateTime runner = MeanInterval.GetFirstTimeStamp(timeInterval.LowerBound);
            List<ValueAtTime> values = new List<ValueAtTime>();
            while(runner < timeInterval.UpperBound)
            {
                values.Add(new ValueAtTime(runner));
                runner = MeanInterval.GetNextTimeStamp(runner);
            }
            if(runner > timeInterval.LowerBound)
                values.Add(new ValueAtTime(runner));
            return values.ToArray();
        }

        /// <summary>
        /// Each item pairs a value divided by DisplayFactor with the counter increase since the
        /// previous entry. A falling counter counts as 0, and the increase is scaled by the
        /// consumption factor; for example, counters 100 then 104.5 with factor 1 give 4.5.
        /// </summary>
        private List<HistogramSampleItem> createHistogramSample(ValueAtTime[] detailedValues, double consumptionDisplayFactor, BackgroundWorker worker)
        {
            List<HistogramSampleItem> sample = new List<HistogramSampleItem>();
            if(detailedValues.Length > 0)
            {
                double? lastCounter = detailedValues[0].CounterValue;
                for(int i = 1; i < detailedValues.Length; i++)
                {
                    if(AsyncWorker.CheckCancellation(worker))
                        break;
                    if(detailedValues[i].Value != null && detailedValues[i].CounterValue != null && lastCounter != null)
                        if(!Double.IsNaN((double)detailedValues[i].Value))
                            sample.Add(new HistogramSampleItem(
                                (double)detailedValues[i].Value / DisplayFactor,
                                Math.Max(0, (double)detailedValues[i].CounterValue - (double)lastCounter) / consumptionDisplayFactor));
                    lastCounter = detailedValues[i].CounterValue;
                }
            }
            return sample;
        }

        /// <summary>
        /// Timestamps where either the value or the consumption is null are left out of the sample.
        /// </summary>
        private List<HistogramSampleItem> createHistogramSample(ValueAtTime[] values, ValueAtTime[] consumptions, BackgroundWorker worker)
        {
            List<HistogramSampleItem> sample = new List<HistogramSampleItem>();
            for (int i = 0; i < values.Length; i++)
            {
                if (AsyncWorker.CheckCancellation(worker))
                    break;
                if (values[i].Value != null && consumptions[i].Value != null)
                    sample.Add(new HistogramSampleItem((double)values[i].Value, (double)consumptions[i].Value));
            }
            return sample;
        }

        #region Resources
        /// <summary>
        /// Localized strings for progress messages and display labels, read from the resource class
        /// on each access.
        /// </summary>
        static internal string rsTimeShift { get { return BriteNo.Properties.Resources.TimeShift; } }
        static internal string rsEvaluatingChannel { get { return BriteNo.Properties.Resources.EvaluatingChannel; } }
        static internal string rsEvaluatingCombination { get { return BriteNo.Properties.Resources.EvaluatingCombination; } }
        static internal string rsUsingStatistics { get { return BriteNo.Properties.Resources.UsingStatistics; } }
        static internal string rsCurve { get { return BriteNo.Properties.Resources.Curve; } }
        static internal string rsCreatingSample { get { return BriteNo.Properties.Resources.CreatingSample; } }
        static internal string rsComputingBounds { get { return BriteNo.Properties.Resources.ComputingBounds; } }
        static internal string rsBuildingHistogram { get { return BriteNo.Properties.Resources.BuildingHistogram; } }
        #endregion

    }
}
