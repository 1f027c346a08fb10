/*
 * Computes per-interval averages of one channel into a caller-supplied array of timestamped
 * values, either from precomputed statistical averages or from detailed readings. The precomputed
 * path takes a plain mean of the entries falling inside each interval. The detailed path takes a
 * time-weighted mean in which each reading counts until the next one arrives. Both fill methods
 * walk the values in order and pass a running index into the source array by ref, so every source
 * entry is read once across all intervals; the values must therefore be in ascending time. Results
 * are divided by DisplayFactor, and a cancelled worker leaves the remaining values unchanged.
 */
using System;
using System.ComponentModel;
using BriteNo.EvaluationNew;

namespace BriteNo.EvaluationNew
{
	/// <summary>
	/// Average of values.
	/// </summary>
	public sealed class EvaluationAverage : Evaluation
	{
    #region Static members

    /// <summary>
    /// Display name of this evaluation, read from the resources each time and returned by Name.
    /// </summary>
    internal static string rsName
    {
      get { return Properties.Resources.EvaluationAverage; }
    }

    #endregion
    #region Constructors

    public EvaluationAverage()
      : base()
    { }

    public EvaluationAverage(ChannelData[] channels, string[] operations, string operationForConstant, double? constant)
      : base(channels, operations, operationForConstant, constant)
    { }

    #endregion
    // ********************************************************
    // *                     Public Members                   *
    // ********************************************************

    public override string Name
    {
      get { return rsName; }
    }

    // ********************************************************
    // *                  Non-Public Members                  *
    // ********************************************************

    #region FILLING OF COMPUTED VALUES

    protected override void fillPreComputedValues(ValueAtTime[] values, ChannelDataSource dataSource,
      BackgroundWorker worker)
    {
      // An empty array returns at once, so values[0] below is always present.
      if(values.Length == 0)
        return;

      int secondsPerUnit;
      // secondsPerUnit is filled by the call but not used here; without precomputed averages
      // nothing is written.
      ValueAtTime[] statValues = dataSource.GetPreComputed(DataFileStatistical.ValueType.Average, this.MeanInterval, out secondsPerUnit);
      if(statValues == null || statValues.Length == 0)
        return;

      // Start position in statValues for the first interval; computeNextStatValue advances it past
      // each interval it consumes.
      int statIndex = ChannelDataSource.FindValueAtTime(values[0].TimeStamp, statValues, false);

      for(int i = 0; i < values.Length; i++)
      {
        if(AsyncWorker.CheckCancellation(worker))
          return;

        computeNextStatValue(ref values[i], statValues, ref statIndex, worker);
      }
    }

    protected override void fillUsingDetailedValues(ValueAtTime[] values, ChannelDataSource dataSource,
      BackgroundWorker worker)
    {
      if(values.Length == 0)
        return;

      DateTime firstComputing = values[0].TimeStamp;
      // The fetch must cover the whole last interval, so its end is the timestamp following the
      // last value.
      DateTime lastComputing = MeanInterval.GetNextTimeStamp(values[values.Length - 1].TimeStamp);

      ValueAtTime[] rawValues = dataSource.GetDetailedValues(new ClosedTimeInterval(firstComputing, lastComputing));
      int detailedIndex = ChannelDataSource.FindValueAtTime(firstComputing, rawValues, false);

      // The reading just before the first interval gives the level in force at its start, so that
      // opening stretch can be weighted too.
      double? prevDetailedValue = dataSource.GetPreviousDetailedValue(values[0].TimeStamp)?.Value;

      DateTime firstMeasuring = dataSource.GetFirstDetailedTimestamp();
      DateTime lastMeasuring = dataSource.GetLastDetailedTimestamp();

      for(int i = 0; i < values.Length; i++)
      {
        if(AsyncWorker.CheckCancellation(worker))
          return;

        computeNextIntervalValue(ref values[i], ref prevDetailedValue, rawValues, ref detailedIndex,
          firstMeasuring, lastMeasuring, worker);

        // Once an interval reaches the end of measuring, later values are left untouched.
        if(values[i].TimeStamp >= lastMeasuring)
          break;
      }
    }

    protected override bool supportsPreComputed(ChannelData channel)
    {
      // Every channel is allowed to use precomputed averages.
      return true;
    }

    #endregion

    void computeNextStatValue(ref ValueAtTime valueToCompute, ValueAtTime[] statValues,
      ref int statIndex, BackgroundWorker worker)
    {
      // Entries with timestamps before nextTimestamp belong to this interval; nextTimestamp itself
      // is excluded.
      DateTime nextTimestamp = MeanInterval.GetNextTimeStamp(valueToCompute.TimeStamp);

      //compute average of contained values and apply display factor
      double sum = 0;
      int cnt = 0;
      while(statIndex < statValues.Length && statValues[statIndex].TimeStamp < nextTimestamp)
      {
        if(AsyncWorker.CheckCancellation(worker)) break;

        double? val = statValues[statIndex].Value;
        if(val != null)
        {
          sum += statValues[statIndex].Value.Value;
          cnt++;
        }

        statIndex++;
      }
      // With no non-null entries the value keeps whatever it held; otherwise, e.g. entries 2,
      // null, 4 give (2+4)/2 = 3 before the display factor.
      if(cnt > 0)
        valueToCompute.Value = (sum / cnt) / DisplayFactor;
    }

    void computeNextIntervalValue(ref ValueAtTime valueToCompute, ref double? prevDetailedValue,
      ValueAtTime[] detailedValues, ref int detailedIndex, DateTime firstMeasuring, DateTime lastMeasuring,
      BackgroundWorker worker)
    {
      double totalMs;

      DateTime nextTimestamp = MeanInterval.GetNextTimeStamp(valueToCompute.TimeStamp);
      DateTime prevTimestamp = valueToCompute.TimeStamp;
      double weightedSum = 0;

      bool hasWeightValues = false;

      // An invalid interval is set to 0 instead of null, and its readings are passed over.
      if(!isIntervalValid(prevTimestamp))
      {
        // The index and the held value must still advance, or the next interval would pick up
        // these readings.
        while(detailedIndex < detailedValues.Length && detailedValues[detailedIndex].TimeStamp < nextTimestamp)
        {
          if(detailedValues[detailedIndex].Value != null)
            prevDetailedValue = detailedValues[detailedIndex].Value;
          detailedIndex++;
        }
        valueToCompute.Value = 0;
        return;
      }

      while(detailedIndex < detailedValues.Length && detailedValues[detailedIndex].TimeStamp < nextTimestamp)
      {
        if(AsyncWorker.CheckCancellation(worker)) break;

        // Each reading closes the stretch since prevTimestamp, which is weighted by the value held
        // over it; stretches of zero length add nothing.
        if(prevDetailedValue != null)
        {
          TimeSpan ts = detailedValues[detailedIndex].TimeStamp - prevTimestamp;
          totalMs = ts.TotalMilliseconds;
          if(totalMs > 0)
          {
            weightedSum += prevDetailedValue.Value * totalMs;
            hasWeightValues = true;
          }
        }

        if(detailedValues[detailedIndex].Value != null)
          prevDetailedValue = detailedValues[detailedIndex].Value;
        prevTimestamp = detailedValues[detailedIndex].TimeStamp;
        detailedIndex++;
      }

      // The tail from the last reading to the interval end is weighted only if measuring runs past
      // the interval, so no value is carried beyond lastMeasuring.
      if(prevDetailedValue != null && nextTimestamp <= lastMeasuring)
      {
        TimeSpan ts = nextTimestamp - prevTimestamp;
        totalMs = ts.TotalMilliseconds;
        if(totalMs > 0)
        {
          weightedSum += prevDetailedValue.Value * totalMs;
          hasWeightValues = true;
        }
      }

      if(hasWeightValues)
      {
        // The divisor is the measured part of the interval only. Example: held value 4 from 10:00,
        // reading 10 at 10:04, interval end 10:10 inside measuring gives 4*4 min plus 10*6 min =
        // 76 over 10 min = 7.6.
        if(valueToCompute.TimeStamp < firstMeasuring && firstMeasuring < lastMeasuring && lastMeasuring < nextTimestamp)
          valueToCompute.Value = (weightedSum / (lastMeasuring - firstMeasuring).TotalMilliseconds) / DisplayFactor;
        else if(valueToCompute.TimeStamp < firstMeasuring && firstMeasuring < nextTimestamp && nextTimestamp <= lastMeasuring)
          valueToCompute.Value = (weightedSum / (nextTimestamp - firstMeasuring).TotalMilliseconds) / DisplayFactor;
        else if(firstMeasuring <= valueToCompute.TimeStamp && valueToCompute.TimeStamp < lastMeasuring && lastMeasuring < nextTimestamp)
          valueToCompute.Value = (weightedSum / (lastMeasuring - valueToCompute.TimeStamp).TotalMilliseconds) / DisplayFactor;
        else
          valueToCompute.Value = (weightedSum / (nextTimestamp - valueToCompute.TimeStamp).TotalMilliseconds) / DisplayFactor;
      }
      else
        valueToCompute.Value = null;
    }
	}
}
