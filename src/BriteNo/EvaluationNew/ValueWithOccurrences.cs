/*
 * Holds an optional value and the timestamps where it occurs. It starts with no value and an empty
 * array, and the fields are filled by code in the same assembly.
 */
using System;

namespace BriteNo.EvaluationNew
{
  public class ValueWithOccurrences
  {
    internal double? _Value;
    internal DateTime[] _Occurrences;

    public ValueWithOccurrences()
    {
      _Value = null;
      _Occurrences = new DateTime[0];
    }

    public double? Value { get => _Value; }
    public DateTime[] Occurrences { get => _Occurrences; }
  }
}
