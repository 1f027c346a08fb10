/*
 * An evaluation variant that returns every detailed sample of the default channel instead of
 * aggregates, and builds histograms of those samples weighted by counter consumption. Evaluate and
 * EvaluateHistogram both shift the interval by TimeShift when it is active, have the channel's
 * logger data adapter update the detailed data for that interval, then read the values back from
 * the channel's data source and divide them by DisplayFactor. Both report progress through
 * AsyncWorker. Each ProgressCount method returns the number of StepProgress calls its method makes
 * plus the adapter's own count, so each pair must change together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using BriteNo.Properties;

namespace BriteNo.EvaluationNew
{
    public sealed class EvaluationAllValues: Evaluation
    {
        public EvaluationAllValues()
            : base()
        {
        }

        public EvaluationAllValues(ChannelData[] channels, string[] operations, string operationForConstant, double? constant)
            : base(channels, operations, operationForConstant, constant)
        {
        }

        public override ValueAtTime[] Evaluate(ClosedTimeInterval timeInterval, BackgroundWorker worker)
        {
            initDisplayFactor();

            if (this.TimeShiftIsActive)
                timeInterval = timeInterval.AddSpan(this.TimeShift);
                // intervalNew je platny cas od casu timeInterval + TimeShift, ale
                // pripadne musime take plati D+1, to potom resime pridanim hodnot
                // za timeIntervalNew.UpperBound (nejaka podobna logika je schovana i v DEED kniznici)

            AsyncWorker.StepProgress(worker);

            // Brings the detailed store up to date before reading; _DayPeriodStart and
            // _DayPeriodEnd are passed by reference and may be changed by the adapter.
            DefaultChannel.Logger.DataAdapter.UpdateDetailed(DefaultChannel, timeInterval, ref _DayPeriodStart, ref _DayPeriodEnd, worker);
            AsyncWorker.ReportProgress(rsEvaluatingChannel + " " + DefaultChannel.ChannelName, worker);

            ValueAtTime[] values = DefaultChannel.DataSource.GetDetailedValues(timeInterval);
            List<ValueAtTime> result = new List<ValueAtTime>();
            double maxAbsValue = 0;

            for (int i = 0; i < values.Length; i++)
            {
                // On cancellation the loop stops early, but the boundary values below are still
                // added and a partial array is returned.
                if (AsyncWorker.CheckCancellation(worker))
                    break;

                ValueAtTime item = new ValueAtTime(values[i].TimeStamp);
                item.Value = values[i].Value / DisplayFactor;
                result.Add(item);

                if (item.AbsValue > maxAbsValue)
                    maxAbsValue = item.AbsValue;
            }
            
            ValueAtTime? prevValue = DefaultChannel.DataSource.GetPreviousDetailedValue(timeInterval.LowerBound);
            // Prepends the last value before the interval, restamped at LowerBound, so the result
            // starts with the value in effect at the interval start; this is skipped when that
            // value's timestamp already equals LowerBound.
            if (prevValue != null && prevValue.Value.TimeStamp != timeInterval.LowerBound)
            {
                ValueAtTime addVal = new ValueAtTime(timeInterval.LowerBound);
                addVal.Value = prevValue.Value.Value / DisplayFactor;
                result.Insert(0, addVal);

                if (addVal.AbsValue > maxAbsValue)
                    maxAbsValue = addVal.AbsValue;
            }

            ValueAtTime? nextValue = DefaultChannel.DataSource.GetNextDetailedValue(timeInterval.UpperBound);
            // Appends the first value after UpperBound but keeps its own timestamp, unlike the
            // leading value, which is restamped.
            if (nextValue != null && nextValue.Value.TimeStamp != timeInterval.UpperBound)
            {
                ValueAtTime addVal = new ValueAtTime(nextValue.Value.TimeStamp);
                addVal.Value = nextValue.Value.Value / DisplayFactor;
                result.Add(addVal);

                if (addVal.AbsValue > maxAbsValue)
                    maxAbsValue = addVal.AbsValue;
            }

            // The display format is chosen from the largest scaled absolute value, including the
            // two boundary values.
            initValueDisplayFormat(maxAbsValue);

            AsyncWorker.StepProgress(worker);
            return result.ToArray();
        }

        public override int GetEvaluateProgressCount()
        {
            // The 2 matches the two StepProgress calls in Evaluate.
            return 2 + DefaultChannel.Logger.DataAdapter.GetUpdateDetailedProgressCount();
        }

        public override Histogram EvaluateHistogram(ClosedTimeInterval timeInterval, string consumptionUnit, HistogramSettings settings, BackgroundWorker worker)
        {
            double maxAbsValue = 0;
            initDisplayFactor();

            // May change consumptionUnit through ref; the returned factor scales the counter
            // differences in the sample.
            double consumptionDisplayFactor =
                UnitCollection.GetDisplayFactor(DefaultChannel, true, ref consumptionUnit);

            if (this.TimeShiftIsActive)
                timeInterval = timeInterval.AddSpan(this.TimeShift);    // viz poznamka u evaluate!

            AsyncWorker.StepProgress(worker);

            DefaultChannel.Logger.DataAdapter.UpdateDetailed(DefaultChannel, timeInterval, ref _DayPeriodStart, ref _DayPeriodEnd, worker);
            AsyncWorker.ReportProgress(rsCreatingSample, worker);

            ValueAtTime[] detailedValues = DefaultChannel.DataSource.GetDetailedValues(timeInterval);
            List<HistogramSampleItem> sample = createHistogramSample(detailedValues, consumptionDisplayFactor, ref maxAbsValue, worker);

            AsyncWorker.StepProgress(worker);
            AsyncWorker.ReportProgress(rsCreatingSample, worker);

            // Without caller settings, equidistant bins are derived from the sample itself.
            if (settings == null)
                settings = HistogramSettings.CreateEquidistantHistogramSettingsFromSample(sample);

            AsyncWorker.StepProgress(worker);
            AsyncWorker.ReportProgress(rsBuildingHistogram, worker);

            Histogram result = new Histogram(settings);
            result.BuildHistogramFromSample(sample);

            AsyncWorker.StepProgress(worker);

            // createHistogramSample has already divided maxAbsValue by the absolute DisplayFactor,
            // so it is on the same scale as in Evaluate.
            initValueDisplayFormat(maxAbsValue);

            AsyncWorker.StepProgress(worker);
            return result;
        }

        public override int GetEvaluateHistogramProgressCount()
        {
            // The 5 matches the five StepProgress calls in EvaluateHistogram.
            return 5 + DefaultChannel.Logger.DataAdapter.GetUpdateDetailedProgressCount();
        }

        public override string Name
        {
            get { return rsName; }
        }

        public override bool IsAllValues
        {
            get { return true; }
        }

        /// <summary>
        /// Pairs each sample from the second onward with the consumption since its predecessor: the
        /// counter difference, clamped at 0, divided by consumptionDisplayFactor. With counters
        /// 100, 105, 103, the second sample gets 5 and the third gets 0 because the drop is
        /// clamped. A sample is skipped when its value, its counter or the previous counter is
        /// null, or its value is NaN.
        /// </summary>
        private List<HistogramSampleItem> createHistogramSample(ValueAtTime[] detailedValues, double consumptionDisplayFactor, ref double maxAbsValue, BackgroundWorker worker)
        {
            List<HistogramSampleItem> sample = new List<HistogramSampleItem>();

            if (detailedValues.Length > 0)
            {
                // The first sample only seeds the previous counter and never becomes a sample item
                // itself.
                double? prevMDValue = detailedValues[0].CounterValue;

                for (int i = 1; i < detailedValues.Length; i++)
                {                    
                    if (AsyncWorker.CheckCancellation(worker))
                        break;

                    if ((detailedValues[i].Value != null)
                        && (detailedValues[i].CounterValue != null)
                        && (prevMDValue != null)
                        && !double.IsNaN(detailedValues[i].Value.Value))    // podminka NaN hodnot
                    {
                        sample.Add(new HistogramSampleItem(
                            detailedValues[i].Value.Value / DisplayFactor,
                            Math.Max(0, detailedValues[i].CounterValue.Value - prevMDValue.Value) / consumptionDisplayFactor));

                        if (Math.Abs(detailedValues[i].Value.Value) > maxAbsValue)
                            maxAbsValue = Math.Abs(detailedValues[i].Value.Value);
                    }

                    // Updated even for skipped samples, so a null counter also excludes the
                    // following sample.
                    prevMDValue = detailedValues[i].CounterValue;
                }

                // The maximum is tracked on raw values and scaled once here; for an empty array it
                // stays as passed in.
                maxAbsValue /= Math.Abs(DisplayFactor);
            }

            return sample;
        }

        #region resources

        /// <summary>
        /// Hides the base rsName with new, so Name returns this class's localized title.
        /// </summary>
        internal new static string rsName { get { return Resources.EvaluationAllValues; } }
        #endregion
    }
}
