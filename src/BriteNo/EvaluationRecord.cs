/*
 * Represents one timestamped row of evaluation results in which each curve has a value and a
 * counter value, stored interleaved in one nullable array: curve i uses slots 2i and 2i+1. Records
 * order by timestamp alone, so two records with equal times compare as equal.
 */
using System;

namespace BriteNo
{
  public class EvaluationRecord : IComparable<EvaluationRecord>
  {
    /// <summary>
    /// Two slots per curve, so curve indexes run from 0 to MaxCurveCount-1; a higher index throws
    /// IndexOutOfRangeException.
    /// </summary>
    public static readonly int ValueCount = 2 * DefaultChartSettings.Settings.MaxCurveCount;

    DateTime _TimeStamp;
    double?[] values;

    public EvaluationRecord(DateTime aTimeStamp)
    {
      _TimeStamp = aTimeStamp;
      // All slots start null until SetValue or SetCounterValue fills them.
      values = new double?[ValueCount];
    }

    /// <summary>
    /// Explicit implementation, reachable only through IComparable&lt;EvaluationRecord&gt;, such as
    /// by a default sort; it sorts ascending by time.
    /// </summary>
    int IComparable<EvaluationRecord>.CompareTo(EvaluationRecord obj)
    {
      if(_TimeStamp > obj._TimeStamp)
        return 1;
      else if(_TimeStamp < obj._TimeStamp)
        return -1;
      return 0;
    }

    public DateTime TimeStamp
    {
      get { return _TimeStamp; }
    }

    /// <summary>
    /// These fixed accessors cover curves 0 to 7, slots 0 to 15; they need ValueCount to be at
    /// least 16.
    /// </summary>
    public double? Value0
    {
      get { return values[0]; }
    }

    public double? CounterValue0
    {
      get { return values[1]; }
    }

    public double? Value1
    {
      get { return values[2]; }
    }

    public double? CounterValue1
    {
      get { return values[3]; }
    }

    public double? Value2
    {
      get { return values[4]; }
    }

    public double? CounterValue2
    {
      get { return values[5]; }
    }

    public double? Value3
    {
      get { return values[6]; }
    }

    public double? CounterValue3
    {
      get { return values[7]; }
    }

    public double? Value4
    {
      get { return values[8]; }
    }

    public double? CounterValue4
    {
      get { return values[9]; }
    }

    public double? Value5
    {
      get { return values[10]; }
    }

    public double? CounterValue5
    {
      get { return values[11]; }
    }

    public double? Value6
    {
      get { return values[12]; }
    }

    public double? CounterValue6
    {
      get { return values[13]; }
    }

    public double? Value7
    {
      get { return values[14]; }
    }

    public double? CounterValue7
    {
      get { return values[15]; }
    }

    /// <summary>
    /// Value in real measuring unit (raw value with applied channel calibration).
    /// </summary>
    public double? GetValue(int index)
    {
      return values[2 * index];
    }

    /// <summary>
    /// SetValue(3, x) writes slot 6, which Value3 then returns.
    /// </summary>
    public void SetValue(int index, double? value)
    {
      values[2 * index] = value;
    }

    public double? GetCounterValue(int index)
    {
      return values[2 * index + 1];
    }

    /// <summary>
    /// SetCounterValue(3, x) writes slot 7, the slot read by CounterValue3.
    /// </summary>
    public void SetCounterValue(int index, double? counterValue)
    {
      values[2 * index + 1] = counterValue;
    }
  }
}
