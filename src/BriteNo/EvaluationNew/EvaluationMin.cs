/*
 * Computes the minimum of each mean-interval bucket, either from pre-computed minimum statistics
 * or from detailed readings. In both paths, a running index into the source series carries from
 * one bucket to the next, so each source entry is visited once as the buckets advance. Detailed
 * buckets outside the day period are set to 0, and results are divided by the display factor.
 */
using System;
using System.ComponentModel;

namespace BriteNo.EvaluationNew
{
	public sealed class EvaluationMin : Evaluation
	{
		public EvaluationMin()
		{
		}

		public EvaluationMin(ChannelData[] channels, string[] operations, string operationForConstant, double? constant)
			: base(channels, operations, operationForConstant, constant)
		{
		}

		public override string Name
		{
			get { return rsName; }
		}

		/// <summary>
		/// Starts at the statistics entry found for the first bucket's timestamp and then consumes
		/// entries bucket by bucket.
		/// </summary>
		protected override void fillPreComputedValues(ValueAtTime[] values, ChannelDataSource dataSource, BackgroundWorker worker)
		{
			if(values.Length == 0)
				return;

			int dummy;
			ValueAtTime[] statValues = dataSource.GetPreComputed(DataFileStatistical.ValueType.Min, MeanInterval, out dummy);
			if(statValues == null || statValues.Length == 0)
				return;

			int statIndex = ChannelDataSource.FindValueAtTime(values[0].TimeStamp, statValues, false);
			for(int i = 0; i < values.Length; i++)
			{
				if(AsyncWorker.CheckCancellation(worker))
					break;
				computeNextStatValue(ref values[i], statValues, ref statIndex, worker);
			}
		}

		/// <summary>
		/// The query runs one mean interval past the last stamp so the final bucket is fully
		/// covered. The reading just before the range seeds the value held at the first bucket's
		/// start.
		/// </summary>
		protected override void fillUsingDetailedValues(ValueAtTime[] values, ChannelDataSource dataSource, BackgroundWorker worker)
		{
			if(values.Length == 0)
				return;

			DateTime queryStart = values[0].TimeStamp;
			DateTime queryEnd = MeanInterval.GetNextTimeStamp(values[values.Length - 1].TimeStamp);

			ValueAtTime[] detailedValues = dataSource.GetDetailedValues(new ClosedTimeInterval(queryStart, queryEnd));
			int detailedIndex = ChannelDataSource.FindValueAtTime(queryStart, detailedValues, false);

			ValueAtTime? tmp = dataSource.GetPreviousDetailedValue(values[0].TimeStamp);
			double? prevDetailedValue = tmp != null ? tmp.Value.Value : null;
			dataSource.GetFirstDetailedTimestamp();
			DateTime dataEnd = dataSource.GetLastDetailedTimestamp();
			for(int i = 0; i < values.Length; i++)
			{
				if(AsyncWorker.CheckCancellation(worker))
					break;
				computeNextIntervalValue(ref values[i], ref prevDetailedValue, detailedValues, ref detailedIndex, worker);
				// The loop stops after the bucket that reaches the last data timestamp, so later
				// buckets keep their initial values.
				if(values[i].TimeStamp >= dataEnd)
					break;
			}
		}

		protected override bool supportsPreComputed(ChannelData channel)
		{
			return true;
		}

		/// <summary>
		/// Takes the smallest non-null entry before the next bucket's start. If there is none, the
		/// value is left as it was.
		/// </summary>
		private void computeNextStatValue(ref ValueAtTime valueToCompute, ValueAtTime[] statValues, ref int statIndex, BackgroundWorker worker)
		{
			DateTime nextTimestamp = MeanInterval.GetNextTimeStamp(valueToCompute.TimeStamp);

			double minValue = double.MaxValue;
			int numValueAvailable = 0;
			while(statIndex < statValues.Length && statValues[statIndex].TimeStamp < nextTimestamp)
			{
				if(AsyncWorker.CheckCancellation(worker))
					break;
				if(statValues[statIndex].Value != null)
				{
					if(minValue > (double)statValues[statIndex].Value)
						minValue = (double)statValues[statIndex].Value;
					numValueAvailable++;
				}
				statIndex++;
			}
			if(numValueAvailable > 0)
				valueToCompute.Value = (minValue) / DisplayFactor;
		}

		/// <summary>
		/// The minimum covers every value that was in force during the bucket: the value carried in
		/// plus every reading inside. For example, carried 5 with readings 7 and 3 gives min(5, 7,
		/// 3) = 3. Null readings are skipped, and if all are null the result is null.
		/// </summary>
		private void computeNextIntervalValue(ref ValueAtTime valueToCompute, ref double? prevDetailedValue, ValueAtTime[] detailedValues, ref int detailedIndex, BackgroundWorker worker)
		{
			DateTime nextTimestamp = MeanInterval.GetNextTimeStamp(valueToCompute.TimeStamp);

			double? minValue = null;
			bool valueAvailable = false;

			// skip output in invalid hours
			if(!isIntervalValid(valueToCompute.TimeStamp))
			{
				// Excluded hours are set to zero, not null, so they still take part in the
				// combination and in the histogram; their readings are passed over, so they do not
				// count toward the next interval.
				while(detailedIndex < detailedValues.Length && detailedValues[detailedIndex].TimeStamp < nextTimestamp)
				{
					prevDetailedValue = detailedValues[detailedIndex].Value;
					detailedIndex++;
				}
				valueToCompute.Value = 0.0;
				return;
			}

			while(detailedIndex < detailedValues.Length && detailedValues[detailedIndex].TimeStamp < nextTimestamp)
			{
				if(AsyncWorker.CheckCancellation(worker))
					break;

				if(prevDetailedValue != null)
				{
					if(minValue == null || minValue > prevDetailedValue)
						minValue = prevDetailedValue;
					valueAvailable = true;
				}

				prevDetailedValue = detailedValues[detailedIndex].Value;
				detailedIndex++;
			}

			// The last reading inside the bucket, or the carried value when there was none, also
			// held during the bucket.
			if(prevDetailedValue != null)
			{
				if(minValue == null || minValue > prevDetailedValue)
					minValue = prevDetailedValue;
				valueAvailable = true;
			}

			if(valueAvailable)
				valueToCompute.Value = minValue / DisplayFactor;
			else
				valueToCompute.Value = null;
		}

		#region Resources
		static internal string rsName { get { return BriteNo.Properties.Resources.EvaluationCounterMin; } }
		#endregion
	}
}
