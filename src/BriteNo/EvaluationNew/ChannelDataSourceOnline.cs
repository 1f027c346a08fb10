/*
 * Keeps a channel's samples in memory as they arrive and answers detailed-value queries from that
 * list, offering no precomputed statistics. AddNextValue only appends, so the binary searches
 * inherited from ChannelDataSource hold only if values are added in ascending time order. Each
 * query first copies the list to an array, so the search works on a snapshot taken at that moment.
 */
using System;
using System.Data.SqlClient;
using DevExpress.Data;
using BriteNo.EvaluationNew;
using System.Collections.Generic;

namespace BriteNo.EvaluationNew
{
    public sealed class ChannelDataSourceOnline : ChannelDataSource
    {
        #region Public properties

        /// <summary>
        /// The class itself only stores and resets these pulse fields; InitPulseTimeStamp sets the
        /// time and clears the counter value together.
        /// </summary>
        private DateTime _PrevPulseTimeStamp;
        public DateTime PrevPulseTimeStamp
        {
            get { return _PrevPulseTimeStamp; }
            set { _PrevPulseTimeStamp = value; }
        }

        private double? _PrevPulseCounterValue;
        public double? PrevPulseCounterValue
        {
            get { return _PrevPulseCounterValue; }
            set { _PrevPulseCounterValue = value; }
        }

        #endregion

        #region Private members

        private List<ValueAtTime> values;
        #endregion

        #region Construction

        public ChannelDataSourceOnline(ChannelData channel)
            : base(channel)
        {
            values = new List<ValueAtTime>();
            _PrevPulseCounterValue = null;
        }

        #endregion

        #region ChannelDataSource overriden methods

        override public ValueAtTime[] GetPreComputed(DataFileStatistical.ValueType type, MeanInterval meanInterval, out int secondsPerUnit)
        {
            // Returns null with 3600 seconds per unit; a consumer such as
            // EvaluationConsumption.fillPreComputedValues then returns without filling anything.
            secondsPerUnit = 3600;
            return null;
        }

        override public void ClearPreComputed() { }
        override public void ClearDetailed() { }

        override public ValueAtTime[] GetDetailedValues(ClosedTimeInterval timeInterval)
        {
            var valuesSource = values.ToArray();

            return extractValues(valuesSource, timeInterval);
        }
        override public ValueAtTime? GetPreviousDetailedValue(DateTime timeStamp)
        {
            var valuesSource = values.ToArray();
            return returnPreviousValue(valuesSource, timeStamp);
        }
        override public ValueAtTime? GetNextDetailedValue(DateTime timeStamp)
        {
            var valuesSource = values.ToArray();
            return returnNextValue(valuesSource, timeStamp);
        }
        override public DateTime GetFirstDetailedTimestamp()
        {
            // An empty list gives MaxValue here and MinValue for the last stamp, an inverted range
            // that puts every time outside the data.
            if (values.Count == 0)
                return DateTime.MaxValue;
            return values[0].TimeStamp;
        }
        override public DateTime GetLastDetailedTimestamp()
        {
            if (values.Count == 0)
                return DateTime.MinValue;
            return values[values.Count - 1].TimeStamp;
        }
        #endregion


        public void AddNextValue(ValueAtTime value)
        {
            values.Add(value);
        }


        public void InitPulseTimeStamp(DateTime timeStamp)
        {
            _PrevPulseTimeStamp = timeStamp;
            _PrevPulseCounterValue = null;
        }
    }
}
