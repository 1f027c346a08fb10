/*
 * Holds one histogram sample, an X value and a Y weight, and orders samples by X so a list of them
 * can be sorted. The one-argument constructor sets Y to 1, counting the sample once.
 */
using System;

namespace BriteNo.EvaluationNew
{
    public class HistogramSampleItem : IComparable<HistogramSampleItem>
    {
        private double _X;
        private double _Y;
        //-----------------------------------------------------------------------------------------
        public HistogramSampleItem(double x, double y)
        {
            _X = x;
            _Y = y;
        }
        //-----------------------------------------------------------------------------------------
        public HistogramSampleItem(double x)
            : this(x, 1)
        {
        }
        //-----------------------------------------------------------------------------------------
        public double X { get { return _X; } set { _X = value; } }
        public double Y { get { return _Y; } set { _Y = value; } }
        //-----------------------------------------------------------------------------------------
        #region IComparable<HistogramSampleItem> Members

        int IComparable<HistogramSampleItem>.CompareTo(HistogramSampleItem obj)
        {
            // Only X is compared, so two samples with equal X compare as 0 whatever their Y. Being
            // an explicit implementation, it is reachable only through
            // IComparable<HistogramSampleItem>, as sorting uses it.
            if (this.X < obj.X)
                return -1;
            else if (this.X > obj.X)
                return +1;
            return 0;
        }

        #endregion
        //-----------------------------------------------------------------------------------------
    }
}
