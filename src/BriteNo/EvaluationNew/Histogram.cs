/*
 * Builds a histogram by summing sample weights into bins taken from a HistogramSettings object,
 * and reports each bin as a point or an interval with a raw or normalized rate. IntervalSums holds
 * one slot per inner interval, plus slot 0 for values below the first bound and a last slot for
 * values at or above the final bound. BuildHistogramFromSample fills the slots and Sum, and the
 * Get methods read them afterwards. The normalized variants divide each rate by Sum.
 */
using System;
using System.Collections.Generic;

namespace BriteNo.EvaluationNew
{
    public class Histogram
    {
        private HistogramSettings _Settings;
        private double[] _IntervalSums;
        private double _Sum;

        public Histogram() : this(new HistogramSettings()){}

        public Histogram(HistogramSettings settings)
        {
            _Settings = settings;
            // Two extra slots hold the underflow and overflow bins. Settings is fixed here, so the
            // slot count stays the same for the histogram's lifetime.
            _IntervalSums = new double[Settings.InnerIntervalCount + 2];
            _Sum = 0;
        }

        public HistogramSettings Settings
        {
            get { return _Settings; }
        }

        public double[] IntervalSums
        {
            get { return _IntervalSums; }
        }

        public double Sum
        {
            get { return _Sum; }
        }

        public void Clear()
        {
            // Allocates a new array, so an array obtained earlier from IntervalSums keeps its old
            // values and is no longer updated.
            _IntervalSums = new double[Settings.InnerIntervalCount + 2];
            _Sum = 0;
        }

        public void BuildHistogramFromSample(List<HistogramSampleItem> sample)
        {
            Clear();
            // Sorts the caller's list in place. The forward-only index below assumes Sort leaves
            // items in ascending X.
            sample.Sort();
            int i = 0;
            foreach (HistogramSampleItem item in sample)
            {
                // Advances i to the first bound greater than X. With bounds {0,10,20}, X=-1 gives
                // slot 0, X=10 or 15 gives slot 2 (bins include their lower bound), and X=25 runs
                // past every bound to slot 3, the overflow bin.
                for(;i<Settings.IntervalBounds.Length;i++)
                    if (item.X < Settings.IntervalBounds[i])
                        break;

                IntervalSums[i] += item.Y;
                _Sum += item.Y;
            }
        }

        public PointRate[] GetPointRates()
        {
            List<PointRate> ret = new List<PointRate>();

            // The outer bins are emitted only when they hold weight, placed half an average
            // interval outside the range. Inner bins are always emitted at their midpoints.
            if (Sum != 0 && IntervalSums[0] != 0)
                ret.Add(new PointRate(Settings.LowerBound - Settings.AverageIntervalLength / 2,
                    IntervalSums[0]));

            for (int i = 0; i < Settings.InnerIntervalCount; i++)
                if (Sum == 0)
                    ret.Add(new PointRate((Settings.IntervalBounds[i + 1] + Settings.IntervalBounds[i]) / 2,
                        0));
                else
                    ret.Add(new PointRate((Settings.IntervalBounds[i + 1] + Settings.IntervalBounds[i]) / 2,
                        IntervalSums[i + 1]));


            if (Sum != 0 && IntervalSums[Settings.InnerIntervalCount + 1] != 0)
                ret.Add(new PointRate(Settings.UpperBound + Settings.AverageIntervalLength / 2, 
                    IntervalSums[Settings.InnerIntervalCount + 1]));
            return ret.ToArray();
        }

        public PointRate[] GetPointNormalizedRates()
        {
            PointRate[] ret = GetPointRates();
            // This check avoids dividing by zero, so an empty histogram returns its zero rates
            // unchanged.
            if (Sum != 0)
                for (int i = 0; i < ret.Length; i++)
                    ret[i].NormalizeRate(Sum);
            return ret;
        }


        public IntervalRate[] GetIntervalRates()
        {
            List<IntervalRate> ret = new List<IntervalRate>();

            // A null LowerBound marks the underflow bin and a null UpperBound marks the overflow
            // bin. Value is the point each bin is reported at.
            if (Sum != 0 && IntervalSums[0] != 0)
                ret.Add(new IntervalRate(null, Settings.LowerBound, Settings.LowerBound - Settings.AverageIntervalLength / 2,
                    IntervalSums[0]));

            for (int i = 0; i < Settings.InnerIntervalCount; i++)
                if (Sum == 0)
                    ret.Add(new IntervalRate(Settings.IntervalBounds[i], Settings.IntervalBounds[i + 1],
                        (Settings.IntervalBounds[i] + Settings.IntervalBounds[i + 1]) / 2,
                        0));
                else
                    ret.Add(new IntervalRate(Settings.IntervalBounds[i], Settings.IntervalBounds[i + 1],
                        (Settings.IntervalBounds[i] + Settings.IntervalBounds[i + 1]) / 2,
                        IntervalSums[i + 1]));


            if (Sum != 0 && IntervalSums[Settings.InnerIntervalCount + 1] != 0)
                ret.Add(new IntervalRate(Settings.UpperBound, null, Settings.UpperBound + Settings.AverageIntervalLength / 2,
                    IntervalSums[Settings.InnerIntervalCount + 1]));
            return ret.ToArray();
        }

        public IntervalRate[] GetIntervalNormalizedRates()
        {
            IntervalRate[] ret = GetIntervalRates();
            // Skipped when Sum is zero, as in GetPointNormalizedRates.
            if(Sum != 0)
                for (int i = 0; i < ret.Length; i++)
                    ret[i].NormalizeRate(Sum);
            return ret;
        }

        /// <summary>
        /// X is the position a bin is reported at, and Rate starts as the bin's summed weight.
        /// </summary>
        public class PointRate
        {
            private double _X;
            private double _Rate;

            public PointRate(double x, double rate)
            {
                _X = x;
                _Rate = rate;
            }

            public double X
            {
                get { return _X; }
            }

            public double Rate
            {
                get { return _Rate; }
            }

            public void NormalizeRate(double sum)
            {
                // Divides in place, so calling this twice divides twice.
                _Rate /= sum;
            }

        }

        public class IntervalRate
        {
            private double? _LowerBound;
            private double? _UpperBound;
            private double _Value;
            private double _Rate;

            public IntervalRate(double? lowerBound, double? upperBound, double value, double rate)
            {
                _LowerBound = lowerBound;
                _UpperBound = upperBound;
                _Value = value;
                _Rate = rate;
            }

            public double? LowerBound
            {
                get { return _LowerBound; }
            }

            public double? UpperBound
            {
                get { return _UpperBound; }
            }

            public double Value
            {
                get { return _Value; }
            }

            public double Rate
            {
                get { return _Rate; }
            }

            public void NormalizeRate(double sum)
            {
                _Rate /= sum;
            }
        }
    }
}
