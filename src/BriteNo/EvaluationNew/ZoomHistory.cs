// Own type missing from the first commit: the intervals to zoom back out to, written from this program's calls.
using System.Collections.Generic;

namespace BriteNo.EvaluationNew
{
    public class ZoomHistory
    {
        private List<ClosedTimeInterval> _Intervals;

        public ZoomHistory()
        {
            _Intervals = new List<ClosedTimeInterval>();
        }

        public ZoomHistory(ZoomHistory source)
        {
            _Intervals = new List<ClosedTimeInterval>(source._Intervals);
        }

        public bool IsEmpty
        {
            get { return _Intervals.Count == 0; }
        }

        public void Add(ClosedTimeInterval interval)
        {
            _Intervals.Add(interval);
        }

        // Takes back the interval added last.
        public ClosedTimeInterval GetPrevious()
        {
            ClosedTimeInterval interval = _Intervals[_Intervals.Count - 1];
            _Intervals.RemoveAt(_Intervals.Count - 1);
            return interval;
        }

        public void Clear()
        {
            _Intervals.Clear();
        }
    }
}
