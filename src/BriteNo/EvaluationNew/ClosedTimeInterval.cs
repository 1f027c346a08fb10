/*
 * Represents a span of time between two DateTime bounds, where both ends count as inside. It
 * supports overlap and containment tests, measuring the length, and shifting the span. Nothing
 * enforces LowerBound <= UpperBound; the tests and Length assume that order.
 */
using System;

namespace BriteNo.EvaluationNew
{
	public class ClosedTimeInterval
	{
        /// <summary>
        /// Compares the interval that starts later against the end of the other one. Because the
        /// ends are inclusive, intervals that only touch, such as 1 to 3 and 3 to 5, count as
        /// intersecting.
        /// </summary>
        public static bool Intersect(ClosedTimeInterval interval1, ClosedTimeInterval interval2)
        {
            if (interval1.LowerBound <= interval2.LowerBound)
                return interval2.LowerBound <= interval1.UpperBound;
            else 
                return interval1.LowerBound <= interval2.UpperBound;
        }

		private DateTime _LowerBound;
		public DateTime LowerBound 
	    { 
			get { return _LowerBound; } 
			set { _LowerBound = value; } 
		}

		private DateTime _UpperBound;
		public DateTime UpperBound 
	    { 
			get { return _UpperBound; } 
			set { _UpperBound = value; } 
		}

        /// <summary>
        /// This is negative if the bounds are reversed.
        /// </summary>
        public TimeSpan Length { get { return UpperBound - LowerBound; } }

        public ClosedTimeInterval()
        { }

        public ClosedTimeInterval(DateTime lowerBound, DateTime upperBound)
        {
            _LowerBound = lowerBound;
            _UpperBound = upperBound;
        }

        public ClosedTimeInterval(ClosedTimeInterval source) : this(source.LowerBound, source.UpperBound) { }

        /// <summary>
        /// Returns a new interval shifted by the span and leaves this one unchanged.
        /// </summary>
        public ClosedTimeInterval AddSpan(TimeSpan span)
        {
            return new ClosedTimeInterval(_LowerBound.Add(span), _UpperBound.Add(span));
        }

        public bool Contains(DateTime timeStamp)
        {
            return (timeStamp >= LowerBound && timeStamp <= UpperBound);
        }

        public bool Contains(ClosedTimeInterval interval)
        {
            return (LowerBound <= interval.LowerBound && UpperBound >= interval.UpperBound);
        }
	}
}
