/*
 * Pairs a timestamp with an optional reading and an optional counter value, ordered by timestamp
 * ticks alone. Sorting therefore puts readings in time order, and two readings at the same instant
 * compare equal whatever their values. Because this is a struct, setting Value or CounterValue on
 * a copy, such as one read from a list, leaves the stored element unchanged.
 */
using System;

namespace BriteNo
{
    public struct ValueAtTime : IComparable<ValueAtTime>
    {
        private readonly DateTime _TimeStamp;

        public DateTime TimeStamp
        {
            get { return _TimeStamp; }
        }

        private double? _Value;

        public double? Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        /// <summary>
        /// A missing value counts as 0, and -3.5 gives 3.5.
        /// </summary>
        public double AbsValue
        {
            get { return Value != null ? Math.Abs((double) Value) : 0; }
        }

        private double? _CounterValue;

        public double? CounterValue
        {
            get { return _CounterValue; }
            set { _CounterValue = value; }
        }

        public ValueAtTime(DateTime aDt, double? aValue, double? aCounterValue)
        {
            _TimeStamp = aDt;
            _Value = aValue;
            _CounterValue = aCounterValue;
        }

        public ValueAtTime(DateTime aDt, double? aValue)
        {
            _TimeStamp = aDt;
            _Value = aValue;
            _CounterValue = null;
        }

        public ValueAtTime(DateTime aDt)
        {
            _TimeStamp = aDt;
            _Value = null;
            _CounterValue = null;
        }

        #region IComparable<DT> Members

        int IComparable<ValueAtTime>.CompareTo(ValueAtTime obj)
        {
            if (_TimeStamp.Ticks > obj._TimeStamp.Ticks)
                return 1;
            if (_TimeStamp.Ticks < obj._TimeStamp.Ticks)
                return -1;
            return 0;
        }

        #endregion
    }
}
