/*
 * Fills each entry of a values array, already stamped with interval start times, with that
 * interval's consumption and a running counter, from either precomputed averages or detailed
 * samples. Each fill override walks the array once with a forward-only cursor into the source
 * samples, so both arrays must be ascending in time. Per interval the consumption comes before the
 * counter, because an interval's counter is the previous counter plus the previous interval's
 * consumption, carried by ref. Pulse channels take consumption as a difference of counter
 * readings; analog channels integrate readings over time.
 */
using System;
using BriteNo.Properties;
using System.ComponentModel;

namespace BriteNo.EvaluationNew
{
    public sealed class EvaluationConsumption : Evaluation
    {
        #region Construction

        public EvaluationConsumption()
        {
        }

        public EvaluationConsumption(ChannelData[] channels, string[] operations, string operationForConstant, double? constant)
            : base(channels, operations, operationForConstant, constant)
        {
        }

        #endregion

        #region Evaluation overrides

        public override string Name
        {
            get { return rsName; }
        }
        
        public override bool IsConsumption
        {
            get { return true; }
        }

        /// <summary>
        /// Precomputed path: Average statistics are summed per interval and scaled. The counter
        /// bounds passed are MinValue and MaxValue, so no entry is nulled for lying outside the
        /// data.
        /// </summary>
        protected override void fillPreComputedValues(ValueAtTime[] values, ChannelDataSource dataSource, BackgroundWorker worker)
        {
            if (values.Length == 0)
                return;
            int secondsPerUnit;
            ValueAtTime[] statValues = dataSource.GetPreComputed(DataFileStatistical.ValueType.Average, MeanInterval, out secondsPerUnit);
            if (statValues == null || statValues.Length == 0)
                return; // not required, no data are being filled

            

            // stat values preceding the first detailed value
            int statIndex = ChannelDataSource.FindValueAtTime(values[0].TimeStamp, statValues, false);

            // The counter starts at 0 with no previous consumption, so the first entry's counter
            // is 0 for analog and null for pulse channels.
            double counterValue = 0;
            double? prevConsumption = null;

            for (int index = 0; index < values.Length; index++)
            {
                if (AsyncWorker.CheckCancellation(worker))
                    return;

                computeNextStatValue(ref values[index], statValues, ref statIndex, secondsPerUnit, worker);
                if (dataSource.Channel.IsPulse)
                    computeNextCounterValuePulse(ref values[index], ref counterValue, ref prevConsumption, DateTime.MinValue, DateTime.MaxValue);
                else
                    computeNextCounterValueAnalog(ref values[index], ref counterValue, ref prevConsumption, DateTime.MinValue, DateTime.MaxValue);
            }
        }

        /// <summary>
        /// Detailed path: fetches samples from the first interval start through the end of the last
        /// interval, plus the previous detailed value at the first start, which seeds the reading
        /// or counter carried into the first interval.
        /// </summary>
        protected override void fillUsingDetailedValues(ValueAtTime[] values, ChannelDataSource dataSource, BackgroundWorker worker)
        {
            if (values.Length == 0)
                return;
            DateTime firstMeasuring = values[0].TimeStamp;
            DateTime lastMeasuring = this.MeanInterval.GetNextTimeStamp(values[values.Length - 1].TimeStamp);
            ValueAtTime[] detailedValues = dataSource.GetDetailedValues(new ClosedTimeInterval(firstMeasuring, lastMeasuring));
            ValueAtTime? prevDetailed = dataSource.GetPreviousDetailedValue(values[0].TimeStamp);

            // Holds the CounterValue of the latest sample seen and moves forward with
            // detailedIndex across intervals.
            double? prevDetailedValue = (prevDetailed == null) ? null : prevDetailed.Value.CounterValue;


            // count visualized value for each interval: detailed values preceding the first one
            int detailedIndex = ChannelDataSource.FindValueAtTime(firstMeasuring, detailedValues, false);

            // counter values
            double counterValue = (dataSource.Channel.IsPulse) ? getInitialCounterValuePulse(prevDetailed, values) : getInitialCounterValueAnalog(prevDetailed, values);
            // A pulse counter starts from the previous sample's counter, else from the first
            // non-null CounterValue in values, else from 0. An analog counter starts at 0.
            double? prevConsumption = null;


            // Counters outside the source's first and last sample times become null, and so do
            // pulse consumptions.
            DateTime firstDetailed = dataSource.GetFirstDetailedTimestamp();
            DateTime lastDetailed = dataSource.GetLastDetailedTimestamp();

            for (int index = 0; index < values.Length; index++)
            {
                if (AsyncWorker.CheckCancellation(worker))
                    return;

                if (dataSource.Channel.IsPulse)
                {
                    computeNextIntervalValuePulse(ref values[index], ref prevDetailedValue, detailedValues, ref detailedIndex, firstDetailed, lastDetailed, worker);
                    computeNextCounterValuePulse(ref values[index], ref counterValue, ref prevConsumption, firstDetailed, lastDetailed);
                }
                else
                {
                    computeNextIntervalValueAnalog(ref values[index], ref prevDetailedValue, detailedValues, ref detailedIndex, firstDetailed, lastDetailed, worker);
                    computeNextCounterValueAnalog(ref values[index], ref counterValue, ref prevConsumption, firstDetailed, lastDetailed);
                }
            }
        }

        protected override bool supportsPreComputed(ChannelData channel)
        {
            return true;
        }

        #endregion

        /// <summary>
        /// Sums the non-null statistics stamped before the next interval start and stores sum *
        /// secondsPerUnit / DisplayFactor. For example, averages 2, 3 and null with 3600 and
        /// DisplayFactor 1000 give 5 * 3600 / 1000 = 18. With no non-null statistic, Value keeps
        /// what it had.
        /// </summary>
        private void computeNextStatValue(ref ValueAtTime valueToCompute, ValueAtTime[] statValues, ref int statIndex, int secondsPerUnit, BackgroundWorker worker)
        {
            DateTime nextMeasurigPoint = MeanInterval.GetNextTimeStamp(valueToCompute.TimeStamp);
            double sum = 0;
            int count = 0;

            while (statIndex < statValues.Length && (statValues[statIndex].TimeStamp < nextMeasurigPoint))
            {
                if (AsyncWorker.CheckCancellation(worker))
                    break;
                if (statValues[statIndex].Value != null)
                {
                    sum += (double)statValues[statIndex].Value;
                    ++count;
                }
                statIndex++;
            }
            if (count > 0)
                valueToCompute.Value = sum * secondsPerUnit / DisplayFactor;
        }

        private double getInitialCounterValueAnalog(ValueAtTime? prevDetailed, ValueAtTime[] values)
        {
            return 0;
        }
        private double getInitialCounterValuePulse(ValueAtTime? prevDetailed, ValueAtTime[] values)
        {
            if (prevDetailed != null && prevDetailed.Value.CounterValue != null)
                return (double)prevDetailed.Value.CounterValue;

            for (int index = 0; index < values.Length; index++)
            {
                if (values[index].CounterValue != null)
                    return (double)values[index].CounterValue;
            }
            return 0;
        }

        /// <summary>
        /// Integrates the analog reading as a step function: each reading holds until the next
        /// sample, and its value times the seconds it held is added. For interval 10:00–11:00 with
        /// reading 2 carried in, a sample at 10:30 reading 4, and later data present, the sum is 2
        /// * 1800 + 4 * 1800 = 10800, then divided by DisplayFactor. A sample with a null
        /// CounterValue keeps the previous reading.
        /// </summary>
        private void computeNextIntervalValueAnalog(ref ValueAtTime valueToCompute, ref double? prevDetailedValue, ValueAtTime[] detailedValues, ref int detailedIndex, DateTime firstMeasuring, DateTime lastMeasuring, BackgroundWorker worker)
        {
            double intervalSeconds;
            DateTime nextMeasurigPoint = MeanInterval.GetNextTimeStamp(valueToCompute.TimeStamp);
            DateTime prevTimeStamp = valueToCompute.TimeStamp;
            double diff = 0;
            bool calculated = false;

            while ((detailedIndex < detailedValues.Length) && (detailedValues[detailedIndex].TimeStamp < nextMeasurigPoint))
            {
                if (AsyncWorker.CheckCancellation(worker))
                    break;
                if (prevDetailedValue != null)
                {
                    intervalSeconds = (detailedValues[detailedIndex].TimeStamp - prevTimeStamp).TotalSeconds;
                    if (intervalSeconds > 0)
                    {
                        diff += prevDetailedValue.Value * intervalSeconds;
                        calculated = true;
                    }
                }
                if (detailedValues[detailedIndex].CounterValue != null)
                    prevDetailedValue = detailedValues[detailedIndex].CounterValue;
                prevTimeStamp = detailedValues[detailedIndex].TimeStamp;
                detailedIndex++;
            }

            // The tail up to the interval end is added only when the interval ends no later than
            // the last sample time, so the final partial interval is not extended. If nothing was
            // added at all, Value becomes null.
            if (prevDetailedValue != null && nextMeasurigPoint <= lastMeasuring)
            // (for the analog we must end the interval last detailed time to the end of the interval
            {
                intervalSeconds = (nextMeasurigPoint - prevTimeStamp).TotalSeconds;
                if (intervalSeconds > 0)
                {
                    diff += prevDetailedValue.Value * intervalSeconds;
                    calculated = true;
                }
            }

            
            valueToCompute.Value = (calculated) ? diff / DisplayFactor : (double?)null;
        }

        /// <summary>
        /// Consumption is the counter at the last sample before the interval end minus the counter
        /// carried in from before the interval start. For example, 1200 carried in with samples
        /// 1250 and 1300 gives 100 / DisplayFactor. With no sample inside, both ends match and the
        /// result is 0, not null; a null on either end gives null.
        /// </summary>
        private void computeNextIntervalValuePulse(ref ValueAtTime valueToCompute, ref double? prevDetailedValue, ValueAtTime[] detailedValues, ref int detailedIndex, DateTime firstMeasuring, DateTime lastMeasuring, BackgroundWorker worker)
        {
            DateTime nextMeasurigPoint = MeanInterval.GetNextTimeStamp(valueToCompute.TimeStamp);
            // An interval ending before the first sample, or starting after the last one, has no
            // consumption.
            if (nextMeasurigPoint < firstMeasuring)
            {
                valueToCompute.Value = null;
                return;
            }
            if (valueToCompute.TimeStamp > lastMeasuring)
            {
                valueToCompute.Value = null;
                return;
            }

            double? firstValue = prevDetailedValue;

            // counting for last interval
            while ((detailedIndex < detailedValues.Length) && (detailedValues[detailedIndex].TimeStamp < nextMeasurigPoint))
            {
                if (AsyncWorker.CheckCancellation(worker))
                    break;
                // Unlike the analog case, a null CounterValue is taken as it is, so if it is the
                // last sample in the interval, both this interval and the next one start from
                // null.
                prevDetailedValue = detailedValues[detailedIndex].CounterValue;
                detailedIndex++;
            }

            double? lastValue = prevDetailedValue;
            if (firstValue != null && lastValue != null)
                valueToCompute.Value = ((double)lastValue - (double)firstValue) / DisplayFactor;
            else
                valueToCompute.Value = null;
        }

        /// <summary>
        /// The counter is the previous counter plus the previous entry's consumption. Consumptions
        /// 5, 7, null, 2 give counters 0, 5, 12, 12. A null previous consumption carries the
        /// counter forward, and entries outside the sample range get null without changing the
        /// running counter.
        /// </summary>
        private void computeNextCounterValueAnalog(ref ValueAtTime valueToCompute, ref double currentCounterValue, ref double? currentConsumption, DateTime firstMeasuring, DateTime lastMeasuring)
        {
            if (valueToCompute.TimeStamp < firstMeasuring)
                valueToCompute.CounterValue = null;
            else if (valueToCompute.TimeStamp > lastMeasuring)
                valueToCompute.CounterValue = null;
            else if (currentConsumption == null)
                valueToCompute.CounterValue = currentCounterValue;
            else
                valueToCompute.CounterValue = currentCounterValue + currentConsumption;

            if (valueToCompute.CounterValue != null)
                currentCounterValue = (double)valueToCompute.CounterValue;

            currentConsumption = valueToCompute.Value;
        }

        /// <summary>
        /// Same as the analog version, except that a null previous consumption gives a null
        /// counter. Starting from 0, consumptions 5, 7, null, 2 give counters null, 5, 12, null,
        /// and the next entry resumes at 14.
        /// </summary>
        private void computeNextCounterValuePulse(ref ValueAtTime valueToCompute, ref double currentCounterValue, ref double? currentConsumption, DateTime firstMeasuring, DateTime lastMeasuring)
        {
            if (valueToCompute.TimeStamp < firstMeasuring)
                valueToCompute.CounterValue = null;
            else if (valueToCompute.TimeStamp > lastMeasuring)
                valueToCompute.CounterValue = null;
            else if (currentConsumption == null)
                valueToCompute.CounterValue = null;
            else
                valueToCompute.CounterValue = currentCounterValue + currentConsumption;

            if (valueToCompute.CounterValue != null)
                currentCounterValue = (double)valueToCompute.CounterValue;

            currentConsumption = valueToCompute.Value;
        }

        #region Resources

        internal static string rsName
        {
            get { return Resources.EvaluationConsumption; }
        }

        #endregion
    }
}
