/*
 * Computes the maximum of a channel over each output interval, divided by DisplayFactor, from
 * either stored per-period maxima or raw detailed samples. Both paths fill pre-timestamped
 * ValueAtTime slots in one forward pass. A source index is carried from slot to slot, so each
 * source value is read once, and the slots must be in ascending time order. Cancelling the
 * BackgroundWorker stops the pass and leaves later slots untouched.
 */
using System;
using System.ComponentModel;

namespace BriteNo.EvaluationNew
{
    public sealed class EvaluationMax : Evaluation
    {
        public EvaluationMax()
            : base()
        {
        }

        public EvaluationMax(ChannelData[] channels, string[] operations, string operationForConstant, double? constant)
            : base(channels, operations, operationForConstant, constant)
        {
        }

        public override string Name
        {
            get
            {
                return rsName;
            }
        }

        protected override void fillPreComputedValues(ValueAtTime[] values, ChannelDataSource dataSource, BackgroundWorker worker)
        {
            if (values.Length == 0)
            {
                return;
            }

            int secondsPerUnit;
            // Stored maxima for the current MeanInterval; when none are returned, the slots keep
            // their existing values.
            ValueAtTime[] statValues = dataSource.GetPreComputed(DataFileStatistical.ValueType.Max, this.MeanInterval, out secondsPerUnit);
            if (statValues == null || statValues.Length == 0)
            {
                return;
            }

            // Start index for the first slot. computeNextStatValue advances it, and the next slot
            // continues from where it stopped.
            int statIndex = ChannelDataSource.FindValueAtTime(values[0].TimeStamp, statValues, false);

            for (int i = 0; i < values.Length; i++)
            {
                if (AsyncWorker.CheckCancellation(worker))
                {
                    return;
                }
                this.computeNextStatValue(ref values[i], statValues, ref statIndex, worker);
            }
        }

        protected override void fillUsingDetailedValues(ValueAtTime[] values, ChannelDataSource dataSource, BackgroundWorker worker)
        {
            if (values.Length == 0)
            {
                return;
            }

            DateTime firstRequestTimestamp = values[0].TimeStamp;
            //detaiedValues contains one more value at the end than needed for the logger evaluation ( because of resolution problems )
            DateTime lastRequestTimestamp = this.MeanInterval.GetNextTimeStamp(values[values.Length - 1].TimeStamp);

            // The range ends at the start of the interval after the last slot, so the last slot's
            // interval is fully covered.
            ValueAtTime[] detailedValues = dataSource.GetDetailedValues(new ClosedTimeInterval(firstRequestTimestamp, lastRequestTimestamp));
            int detailedIndex = ChannelDataSource.FindValueAtTime(firstRequestTimestamp, detailedValues, false);
            // Seeds the carried level with the sample in effect before the first slot, so the
            // first interval counts the value already held at its start.
            double? prevDetailedValue = dataSource.GetPreviousDetailedValue(values[0].TimeStamp)?.Value;
            DateTime firstDetailedTimestamp = dataSource.GetFirstDetailedTimestamp();
            DateTime lastDetailedTimestamp = dataSource.GetLastDetailedTimestamp();

            for(int i = 0; i < values.Length; i++)
            {
                if (AsyncWorker.CheckCancellation(worker))
                {
                    return;
                }
                this.computeNextIntervalValue(ref values[i], ref prevDetailedValue, detailedValues, ref detailedIndex, worker);
                // After the slot that reaches the last recorded sample time, filling stops and
                // later slots keep their previous values.
                if (values[i].TimeStamp >= lastDetailedTimestamp) { return; }
            }
        }

        protected override bool supportsPreComputed(ChannelData channel)
        {
            return true;
        }

        /// <summary>
        /// Takes the largest non-null stat value before the next interval start. Example: values 3,
        /// 7 and 5 with DisplayFactor 2 give 3.5. If no value in range has data, the slot's Value
        /// is left unchanged rather than set to null.
        /// </summary>
        private void computeNextStatValue(ref ValueAtTime valueToCompute, ValueAtTime[] statValues, ref int statIndex, BackgroundWorker worker)
        {
            DateTime nextTimestamp = this.MeanInterval.GetNextTimeStamp(valueToCompute.TimeStamp);
            double maximum = double.MinValue;
            int numberOfValuesInInterval = 0;
            while (statIndex < statValues.Length && statValues[statIndex].TimeStamp < nextTimestamp)
            {
                if (AsyncWorker.CheckCancellation(worker))
                {
                    // The caller's loop sees the cancellation next and returns, so this slot may
                    // hold a maximum from a partial scan.
                    break;
                }
                if (statValues[statIndex].Value.HasValue)
                {
                    if (maximum < statValues[statIndex].Value.Value)
                    {
                        maximum = statValues[statIndex].Value.Value;
                    }
                    numberOfValuesInInterval++;
                }
                statIndex++;
            }
            if (numberOfValuesInInterval > 0)
            {
                valueToCompute.Value = maximum / DisplayFactor;
            }
        }

        /// <summary>
        /// Each sample counts as the level from its own time until the next sample. Example: a
        /// carried level of 4, then samples 6 and 2 inside the interval; the loop checks 4 and 6,
        /// the check after it adds 2, and the result is 6. With no samples inside the interval,
        /// only the carried level counts.
        /// </summary>
        private void computeNextIntervalValue(ref ValueAtTime valueToCompute, ref double? prevDetailedValue, ValueAtTime[] detailedValues, ref int detailedIndex, BackgroundWorker worker)
        {
            DateTime nextTimestamp = this.MeanInterval.GetNextTimeStamp(valueToCompute.TimeStamp);
            double? maximum = null;
            bool anyDetail = false;

            // Samples are still consumed here so the carried level and the index stay aligned for
            // the next slot. The slot gets 0.0, not null.
            if (!isIntervalValid(valueToCompute.TimeStamp))
            {
                while (detailedIndex < detailedValues.Length && detailedValues[detailedIndex].TimeStamp < nextTimestamp)
                {
                    prevDetailedValue = detailedValues[detailedIndex].Value;
                    detailedIndex++;
                }
                valueToCompute.Value = 0.0;
                return;
            }


            while (detailedIndex < detailedValues.Length && detailedValues[detailedIndex].TimeStamp < nextTimestamp)
            {
                if (AsyncWorker.CheckCancellation(worker))
                {
                    break;
                }
                // Checks the level held up to this sample; the sample's own value is checked on
                // the next pass or after the loop.
                if (prevDetailedValue != null)
                {
                    if (maximum == null)
                    {
                        maximum = prevDetailedValue;
                    }
                    else if (maximum < prevDetailedValue)
                    {
                        maximum = prevDetailedValue;
                    }
                    anyDetail = true;
                }
                prevDetailedValue = detailedValues[detailedIndex].Value;
                detailedIndex++;
            }

            if (prevDetailedValue != null)
            {
                if (maximum == null)
                {
                    maximum = prevDetailedValue;
                }
                else if (maximum < prevDetailedValue)
                {
                    maximum = prevDetailedValue;
                }
                anyDetail = true;
            }

            if (anyDetail)
            {
                valueToCompute.Value = (maximum == null) ? null : maximum / DisplayFactor;
            }
            else
            {
                valueToCompute.Value = null;
            }
        }

        internal static string rsName
        {
            get
            {
                return BriteNo.Properties.Resources.EvaluationCounterMax;
            }
        }
    }
}
