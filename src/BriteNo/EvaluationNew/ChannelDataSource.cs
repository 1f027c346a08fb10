/*
 * Defines the contract for a channel's time-ordered values, both precomputed statistics and
 * detailed samples. It also supplies the search helpers subclasses use to answer range, previous
 * and next queries over a sorted ValueAtTime array. FindValueAtTime does the binary search, and
 * extractValues, returnPreviousValue and returnNextValue turn its index into a slice or a single
 * nullable value, treating an out-of-range index as no value.
 */
using System;
using System.Data.SqlClient;
using DevExpress.Data;
using BriteNo.EvaluationNew;
using System.ComponentModel;

namespace BriteNo.EvaluationNew
{
    public abstract class ChannelDataSource
    {
        /// <summary>
        /// Values for FindValueAtTime's findLowerOrEqual argument: false finds the first element at
        /// or after a time, true the last element at or before it.
        /// </summary>
        public const bool FIND_GREATER_OR_EQUAL = false;
        public const bool FIND_LOWER_OR_EQUAL = true;

        #region Private members

        private ChannelData _Channel;

        #endregion

        #region Abstract methods
        public abstract ValueAtTime[] GetPreComputed(DataFileStatistical.ValueType type, MeanInterval meanInterval, out int secondsPerUnit);

        public abstract void ClearPreComputed();
        public abstract void ClearDetailed();

        public abstract ValueAtTime[] GetDetailedValues(ClosedTimeInterval timeInterval);
        public abstract ValueAtTime? GetPreviousDetailedValue(DateTime timeStamp);
        public abstract ValueAtTime? GetNextDetailedValue(DateTime timeStamp);
        public abstract DateTime GetFirstDetailedTimestamp();
        public abstract DateTime GetLastDetailedTimestamp();

        #endregion

        #region Static functions

        
        /// <summary>
        /// Moves index past every element earlier than timeStamp, leaving it on the first element
        /// at or after it or at values.Length. On cancellation it stops early with index partly
        /// advanced; values must be sorted by TimeStamp.
        /// </summary>
        public static void ShiftToNextValueAtTime(ref int index, DateTime timeStamp, ValueAtTime[] values, BackgroundWorker worker)
        {
            if (index >= values.Length)
                return;
            while ((index < values.Length) && (values[index].TimeStamp < timeStamp))
            {
                if (AsyncWorker.CheckCancellation(worker))
                    return;
                index++;
            }
        }

        // note that returned index can exceed array dimensions, in this case it has the meaning, that the given timestamp is greater than all values timestamps
        public static int FindValueAtTime(DateTime timeStamp, ValueAtTime[] values, bool findLowerOrEqual)
        {
            // Empty or null input gives the same indexes a search before every element would: -1
            // for lower-or-equal, 0 for greater-or-equal.
            if (values == null || values.Length == 0)
                return (findLowerOrEqual) ? -1 : 0;

            ValueAtTime comparisonValue = new ValueAtTime(timeStamp);
            // Array.BinarySearch uses ValueAtTime's own comparison, so values must be sorted by
            // it. Example with stamps 10:00, 10:05, 10:10: searching 10:07 returns ~2, so
            // greater-or-equal gives 2 (10:10) and lower-or-equal gives 1 (10:05); 10:20 gives 3
            // and 2, and 09:00 gives 0 and -1.
            int index = Array.BinarySearch(values, comparisonValue);
            if (index < 0)
            {
                index = ~index;
                if (findLowerOrEqual)
                    index--;
            }
            else
            {
                // BinarySearch may land on any one of several equal stamps, so these scans move to
                // the last duplicate for lower-or-equal and to the first for greater-or-equal.
                if (findLowerOrEqual)
                {
                    while ((index < values.Length - 1) && (values[index + 1].TimeStamp == timeStamp))
                        index++;
                }
                if (!findLowerOrEqual)
                {
                    while ((index > 0) && (values[index - 1].TimeStamp == timeStamp))
                        index--;
                }
            }

            return index;
        }


        #endregion

        #region Construction

        public ChannelDataSource(ChannelData channel)
        {
            _Channel = channel;
        }

        #endregion

        #region Public properties

        public ChannelData Channel
        {
            get { return _Channel; }
        }

        #endregion

        #region Protected member functions

        protected ValueAtTime[] extractValues(ValueAtTime[] source, ClosedTimeInterval timeInterval)
        {
            if (source == null)
                return new ValueAtTime[] { };
            // Both bounds are inclusive. When no element lies inside the interval, the start index
            // passes the end index (stamps 10:00 and 10:05 with interval 10:01–10:04 give 1 and
            // 0), and an empty array results.
            int fromIndex = FindValueAtTime(timeInterval.LowerBound, source, FIND_GREATER_OR_EQUAL);
            int toIndex = FindValueAtTime(timeInterval.UpperBound, source, FIND_LOWER_OR_EQUAL);
            
            ValueAtTime[] extracted;
            if (fromIndex <= toIndex)
            {
                extracted = new ValueAtTime[toIndex - fromIndex + 1];
                Array.Copy(source, fromIndex, extracted, 0, toIndex - fromIndex + 1);
            }
            else
                extracted = new ValueAtTime[0];
            return extracted;
        }

        protected ValueAtTime? returnPreviousValue(ValueAtTime[] source, DateTime timeStamp)
        {
            if (source == null)
                return null;

            int index = FindValueAtTime(timeStamp, source, FIND_LOWER_OR_EQUAL);
            // An index of -1 means there is nothing at or before timeStamp.
            if ((index >= 0) && (index < source.Length))
                return source[index];
            else
                return null;
        }

        protected ValueAtTime? returnNextValue(ValueAtTime[] source, DateTime timeStamp)
        {
            if (source == null)
                return null;

            int index = FindValueAtTime(timeStamp, source, FIND_GREATER_OR_EQUAL);
            // An index equal to Length means there is nothing at or after timeStamp.
            if ((index >= 0) && (index < source.Length))
                return source[index];
            else
                return null;
        }

        #endregion
    }
}
