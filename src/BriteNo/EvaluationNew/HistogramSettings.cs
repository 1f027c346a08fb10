/*
 * Holds histogram class boundaries as an ascending array, where n+1 bounds define n inner
 * intervals, and derives from it the lower and upper limit, the interval count and the average
 * width. Static helpers build evenly spaced bounds, either from explicit limits or from a sample's
 * range; for a sample, the interval count is the ceiling of the square root of the sample size.
 * IntervalBounds and HasEquidistantIntervals are the XML-serialized state, while derived values
 * and IsModified are marked XmlIgnore. Every constructor starts with IsModified false, and only
 * assigning IntervalBounds or IsModified changes it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BriteNo.EvaluationNew
{
    public class HistogramSettings
    {
        private double[] _IntervalBounds;

        private bool _HasEquidistantIntervals;

        private bool _IsModified;

        /// <summary>
        /// Example: 10 sample points spanning 2 to 8 give ceil(sqrt(10)) = 4 intervals of width
        /// 1.5. A sample whose X values are all equal throws, because equal limits are not accepted
        /// as bounds.
        /// </summary>
        public static HistogramSettings CreateEquidistantHistogramSettingsFromSample(List<HistogramSampleItem> sample)
        {
            if (sample == null || sample.Count == 0)
            {
                throw new Exception("Invalid histogram settings: Cannot create settings from a sample because it contains no data");
            }

            double mini = sample[0].X;
            double maxi = sample[0].X;

            for (int i = 1; i < sample.Count; i++)
            {
                // An else-if is enough here: mini and maxi start equal, so no value can be both
                // below mini and above maxi.
                if (sample[i].X < mini)
                {
                    mini = sample[i].X;
                }
                else if (sample[i].X > maxi)
                {
                    maxi = sample[i].X;
                }
            }
            if (mini == maxi)
            {
                throw new Exception("Invalid hostogram settings: Cannot create settings from a sample because sample contains constant data");
            }

            int numberOfIntervals = Convert.ToInt32(Math.Ceiling(Math.Sqrt(sample.Count)));
            return new HistogramSettings(mini, maxi, numberOfIntervals); ;
        }

        /// <summary>
        /// Example: 0, 10 and 4 give a width of 2.5 and the bounds 0, 2.5, 5, 7.5, 10. The last
        /// bound is set to upperBound directly rather than summed, so repeated addition cannot
        /// leave it off by rounding.
        /// </summary>
        public static double[] CreateEquidistantHistogramBounds(double lowerBound, double upperBound, int innerIntervalCount)
        {
            if (lowerBound >= upperBound)
            {
                throw new Exception("Invalid histogram settings: Invalid bounds");
            }
            if (innerIntervalCount <= 0)
            {
                throw new Exception("Invalid histogram settings: Invalid interval count");
            }
            double[] intervalBounds = new double[innerIntervalCount + 1];
            double averageIntervalLength = (upperBound - lowerBound) / innerIntervalCount;
            double tmp = lowerBound;
            for (int i = 0; i < innerIntervalCount; i++)
            {
                intervalBounds[i] = tmp;
                tmp += averageIntervalLength;
            }
            intervalBounds[innerIntervalCount] = upperBound;
            return intervalBounds;
        }

        /// <summary>
        /// A single bound of 0.0 passes validation and means zero inner intervals.
        /// </summary>
        public HistogramSettings()
            : this(new double[1])
        {
        }

        public HistogramSettings(double[] intervalBounds)
        {
            if (intervalBounds.Length == 0)
            {
                throw new Exception("Invalid histogram settings: No interval bound defined");
            }
            // Bounds must be strictly ascending, so equal neighbours are rejected too.
            for (int i = 1; i < intervalBounds.Length; i++)
            {
                if (intervalBounds[i - 1] >= intervalBounds[i])
                {
                    throw new Exception("Invalid histogram settings: Invalid bounds");
                }
            }
            this._IntervalBounds = intervalBounds;
            this._HasEquidistantIntervals = false;
            this._IsModified = false;
        }

        public HistogramSettings(double lowerBound, double upperBound, int innerIntervalCount)
        {
            this._IntervalBounds = CreateEquidistantHistogramBounds(lowerBound, upperBound, innerIntervalCount);
            this._HasEquidistantIntervals = true;
            this._IsModified = false;
        }

        /// <summary>
        /// The bounds array is copied, so later edits to either instance do not affect the other,
        /// and the copy starts unmodified.
        /// </summary>
        public HistogramSettings(HistogramSettings source)
        {
            this._IntervalBounds = new double[source.IntervalBounds.Length];
            Array.Copy(source.IntervalBounds, this._IntervalBounds, source.IntervalBounds.Length);
            this._HasEquidistantIntervals = source.HasEquidistantIntervals;
            this._IsModified = false;
        }

        public double[] IntervalBounds
        {
            get
            {
                return this._IntervalBounds;
            }
            // Stores the array as given, without the ordering check the constructor applies, and
            // marks the settings modified.
            set
            {
                this._IntervalBounds = value;
                this._IsModified = true;
            }
        }

        public bool HasEquidistantIntervals
        {
            get
            {
                return this._HasEquidistantIntervals;
            }
            set
            {
                this._HasEquidistantIntervals = value;
            }
        }

        [XmlIgnore]
        public int InnerIntervalCount
        {
            get
            {
                return this.IntervalBounds.Length - 1;
            }
        }

        [XmlIgnore]
        public double LowerBound
        {
            get
            {
                return this.IntervalBounds[0];
            }
        }

        [XmlIgnore]
        public double UpperBound
        {
            get
            {
                return this.IntervalBounds[this.IntervalBounds.Length - 1];
            }
        }

        [XmlIgnore]
        public double AverageIntervalLength
        {
            get
            {
                // Example: bounds 0, 2.5, 10 give (10 - 0) / 2 = 5, which matches neither actual
                // width when the intervals are not equidistant.
                return (this.UpperBound - this.LowerBound) / this.InnerIntervalCount;
            }
        }

        [XmlIgnore]
        public bool IsModified
        {
            get
            {
                return this._IsModified;
            }
            set
            {
                this._IsModified = value;
            }
        }
    }
}
