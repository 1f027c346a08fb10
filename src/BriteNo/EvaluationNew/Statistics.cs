/*
 * Computes the minimum, maximum, average and consumption of one value column of evaluation records
 * inside a time interval, and keeps the timestamps at which each extreme occurs. Compute resets
 * everything, refreshes the unit factors, and then scans the records once. The public getters
 * format the results with the evaluation's display format and return empty strings until a value
 * exists. Consumption is produced only for consumption evaluations, as a plain sum, or for
 * EvaluationAverage, as each value multiplied by the seconds to the next mean-interval timestamp
 * and then rescaled by the unit factors.
 */
using System;
using System.Collections.Generic;

namespace BriteNo.EvaluationNew
{
  public class Statistics
  {
    private Evaluation evaluation;
    /// <summary>
    /// Filled by updateDisplayFactors. If either one is null, the nullable arithmetic makes an
    /// average's consumption null.
    /// </summary>
    private double? displayFactor;
    private double? consumptionFactor;

    /// <summary>
    /// Column passed to EvaluationRecord.GetValue for every record.
    /// </summary>
    private int _Index;
    private double? _Minimum;
    private List<DateTime> _MinimumOccurences;
    private double? _Maximum;
    private List<DateTime> _MaximumOccurences;
    private double? _Average;
    private double? _Consumption;
    private string _ConsumptionUnit;

    public Statistics(Evaluation evaluation, int index)
    {
      this.evaluation = evaluation;
      this._Index = index;

      clearValues();

      displayFactor = null;
      consumptionFactor = null;
    }

    public string SeriesName
    {
      get { return evaluation.ChartName; }
    }

    public int Index { get => _Index; }

    public string Minimum
    {
      get
      {
        return _Minimum.HasValue ? _Minimum.Value.ToString(evaluation.ValueDisplayFormat) : "";
      }
    }

    /// <summary>
    /// ToArray returns a new array, so callers cannot change the stored list.
    /// </summary>
    public DateTime[] MinimumOccurences
    {
      get
      {
        return _MinimumOccurences.ToArray();
      }
    }

    /// <summary>
    /// Returns the first tie in the order in which the records were passed to Compute.
    /// </summary>
    public DateTime? MinimumOccurrence
    {
      get
      {
        if (this.MinimumOccurences.Length == 0)
        {
          return null;
        }

        return MinimumOccurences[0];
      }
      set { }
    }

    public string MinimumLabelWithUnit
    {
      get { return EvaluationMin.rsName + " (" + Unit + ')'; }
    }

    public string Maximum
    {
      get
      {
        return _Maximum.HasValue ? _Maximum.Value.ToString(evaluation.ValueDisplayFormat) : "";
      }
    }

    public DateTime[] MaximumOccurences
    {
      get
      {
        return _MaximumOccurences.ToArray();
      }
    }

    public DateTime? MaximumOccurrence
    {
      get
      {
        if (this.MaximumOccurences.Length == 0)
        {
          return null;
        }

        return MaximumOccurences[0];
      }
      set { }
    }

    public string MaximumLabelWithUnit
    {
      get { return EvaluationMax.rsName + " (" + this.Unit + ')'; }
    }

    public string Average
    {
      get
      {
        return _Average.HasValue ? _Average.Value.ToString(evaluation.ValueDisplayFormat) : "";
      }
    }

    public string AverageLabelWithUnit
    {
      get { return EvaluationAverage.rsName + " (" + this.Unit + ')'; }
    }

    public string Unit
    {
      get { return evaluation.DisplayUnit; }
    }

    public string Consumption
    {
      get { return _Consumption.HasValue ? _Consumption.Value.ToString(evaluation.ValueDisplayFormat) : ""; }
    }

    /// <summary>
    /// Empty whenever consumption is not computed. ConsumptionLabelWithUnit relies on this to
    /// return an empty label.
    /// </summary>
    public string ConsumptionUnit
    {
      get { return computeConsumption() ? _ConsumptionUnit : ""; }
    }

    public string ConsumptionLabelWithUnit
    {
      get
      {
        if (this.ConsumptionUnit == "")
        {
          return "";
        }

        return EvaluationConsumption.rsName + " (" + this.ConsumptionUnit + ')';
      }
    }

    private bool computeConsumption()
    {
      return evaluation.IsConsumption || this.evaluation is EvaluationAverage;
    }

    /// <summary>
    /// For consumption evaluations the consumption unit is simply the display unit. Otherwise both
    /// factors are looked up, and evaluation.DisplayUnit may be rewritten, which changes the shared
    /// evaluation. Exceptions are swallowed, so on failure the factors keep their earlier values.
    /// </summary>
    private void updateDisplayFactors()
    {
      if (evaluation.IsConsumption)
      {
        _ConsumptionUnit = this.Unit;
        return;
      }

      try
      {
        string helpUnit = this.evaluation.DisplayUnit;
        displayFactor = UnitCollection.GetDisplayFactor(this.evaluation.DefaultChannel, false, ref helpUnit);

        this.evaluation.DisplayUnit = helpUnit;
        consumptionFactor = UnitCollection.GetDisplayFactor(this.evaluation.DefaultChannel, true, ref _ConsumptionUnit);
      }
      catch (Exception) { }
    }

    private void clearValues()
    {
      _Minimum = null;
      _MinimumOccurences = new List<DateTime>();
      _Maximum = null;
      _MaximumOccurences = new List<DateTime>();
      _Average = null;
      _Consumption = null;
    }

    public void Compute(List<EvaluationRecord> records, ClosedTimeInterval interval)
    {
      clearValues();
      updateDisplayFactors();

      // The time shift moves the interval instead of the record timestamps, and it is applied
      // before the empty check.
      if (evaluation.TimeShiftIsActive)
      {
        interval = interval.AddSpan(evaluation.TimeShift);
      }

      if (records.Count == 0)
      {
        return;
      }

      int count = 0;
      double sum = 0;
      double sumConsumption = 0;

      foreach (EvaluationRecord helpRecord in records)
      {
        double? value = helpRecord.GetValue(this.Index);
        if (!value.HasValue)
        {
          continue;
        }

        if (!interval.Contains(helpRecord.TimeStamp))
        {
          // value out of the evaluation range
          continue;
        }

        // The first value in range sets both extremes. Ties are collected. For example, values 3,
        // 1, 1, 5 at t1 to t4 give a minimum of 1 at t2 and t3, and a maximum of 5 at t4.
        if (!_Minimum.HasValue || value.Value < _Minimum.Value)
        {
          _Minimum = value;
          _MinimumOccurences.Clear();
          _MinimumOccurences.Add(helpRecord.TimeStamp);
        }
        else if (value.Value == _Minimum.Value)
        {
          _MinimumOccurences.Add(helpRecord.TimeStamp);
        }

        if (!_Maximum.HasValue || value.Value > _Maximum.Value)
        {
          _Maximum = value;
          _MaximumOccurences.Clear();
          _MaximumOccurences.Add(helpRecord.TimeStamp);
        }
        else if (value.Value == _Maximum.Value)
        {
          _MaximumOccurences.Add(helpRecord.TimeStamp);
        }

        // Only values that are present and inside the interval are counted and summed.
        count++;
        sum += value.Value;

        // Compute consumption - value multiplied by the length of its mean interval
        if (this.evaluation is EvaluationAverage)
        {
          // For example, a value of 2.0 at 10:00 whose next timestamp is 10:15 adds 2.0 × 900 =
          // 1800 value-seconds.
          DateTime nextTimeStamp = this.evaluation.MeanInterval.GetNextTimeStamp(helpRecord.TimeStamp);
          sumConsumption += value.Value * (nextTimeStamp - helpRecord.TimeStamp).TotalSeconds;
        }
      }

      // This is zero when every value is missing or out of range. In that case the minimum,
      // maximum and average all stay null.
      if (count == 0)
      {
        _Average = null;
      }
      else
      {
        _Average = sum / count;
      }

      // A consumption evaluation reports the plain sum of its in-range values. An average converts
      // its value-seconds with displayFactor / consumptionFactor.
      if (computeConsumption())
      {
        if (evaluation.IsConsumption)
        {
          _Consumption = sum;
        }
        else
        {
          // The sumConsumption is without any conversion (in seconds)
          _Consumption = sumConsumption * displayFactor / consumptionFactor;
        }
      }
      else
      {
        _Consumption = null;
      }
    }
  }
}
