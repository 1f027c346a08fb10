/*
 * Keeps a channel's values in memory after they are loaded from logger files. Statistical files
 * fill hourly or daily min, average and max arrays. Detailed files are converted event by event,
 * and each new block is spliced into one time-ordered detailed array. Queries choose daily or
 * hourly arrays based on what the mean interval allows, and they answer detailed requests from the
 * merged array through the base class helpers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace BriteNo.EvaluationNew
{
    public sealed class ChannelDataSourceOffline : ChannelDataSource   
    {
        /// <summary>
        /// Hourly and daily arrays are each replaced as a whole when a file loads; only
        /// detailedValues grows by merging.
        /// </summary>
        private ValueAtTime[] hourlyMin;
        private ValueAtTime[] hourlyMax;
        private ValueAtTime[] hourlyAvg;

        private ValueAtTime[] dailyMin;
        private ValueAtTime[] dailyMax;
        private ValueAtTime[] dailyAvg;

        private ValueAtTime[] detailedValues;

        public ChannelDataSourceOffline(ChannelData channel)
            : base(channel)
        {
        }

        /// <summary>
        /// Prefers daily data over hourly when the interval allows both. secondsPerUnit is 86400
        /// for daily and 3600 for hourly; when neither applies the result is null with 3600. A
        /// value type other than Min, Max or Average also gives null.
        /// </summary>
        public override ValueAtTime[] GetPreComputed(DataFileStatistical.ValueType type, MeanInterval meanInterval, out int secondsPerUnit)
        {
            if (meanInterval.CanDYSBeUsed)
            {
                secondsPerUnit = 1 * 24 * 3600;

                switch (type)
                {
                    case DataFileStatistical.ValueType.Min:
                        return dailyMin;
                    case DataFileStatistical.ValueType.Max:
                        return dailyMax;
                    case DataFileStatistical.ValueType.Average:
                        return dailyAvg;
                    default:
                        return null;
                }

            }
            else if (meanInterval.CanHRSBeUsed)
            {
                secondsPerUnit = 3600;

                switch (type)
                {
                    case DataFileStatistical.ValueType.Min:
                        return hourlyMin;
                    case DataFileStatistical.ValueType.Max:
                        return hourlyMax;
                    case DataFileStatistical.ValueType.Average:
                        return hourlyAvg;
                    default:
                        return null;
                }
            }
            else
            {
                secondsPerUnit = 3600;
                return null;
            }
        }

        public override void ClearPreComputed()
        {
            this.hourlyMin = null;
            this.hourlyMax = null;
            this.hourlyAvg = null;

            this.dailyMin = null;
            this.dailyMax = null;
            this.dailyAvg = null;
        }

        public override void ClearDetailed()
        {
            detailedValues = null;
        }

        public override ValueAtTime[] GetDetailedValues(ClosedTimeInterval timeInterval)
        {
            return extractValues(this.detailedValues, timeInterval);
        }

        public override ValueAtTime? GetPreviousDetailedValue(DateTime timeStamp)
        {
            return returnPreviousValue(this.detailedValues, timeStamp);
        }

        public override ValueAtTime? GetNextDetailedValue(DateTime timeStamp)
        {
            return returnNextValue(this.detailedValues, timeStamp);
        }

        /// <summary>
        /// An empty source reports DateTime.MaxValue here and DateTime.MinValue as its last
        /// timestamp, so it never wins a minimum of first or a maximum of last timestamps taken
        /// over several sources.
        /// </summary>
        public override DateTime GetFirstDetailedTimestamp()
        {
            if (this.detailedValues == null || this.detailedValues.Length == 0)
                return DateTime.MaxValue;

            return this.detailedValues[0].TimeStamp;
        }

        public override DateTime GetLastDetailedTimestamp()
        {
            if (this.detailedValues == null || this.detailedValues.Length == 0)
                return DateTime.MinValue;

            return this.detailedValues[this.detailedValues.Length - 1].TimeStamp;
        }

        public void LoadHourlyFile(DataFileStatistical file, BackgroundWorker worker)
        {
            this.loadStatisticalDataFile(file, out this.hourlyMin, out this.hourlyAvg, out this.hourlyMax, worker);
        }

        public void LoadDailyFile(DataFileStatistical file, BackgroundWorker worker)
        {
            this.loadStatisticalDataFile(file, out this.dailyMin, out this.dailyAvg, out this.dailyMax, worker);
        }

        /// <summary>
        /// Converts the file's events for this channel, using the pulse or analog rule, and merges
        /// them into the detailed array already held.
        /// </summary>
        public void LoadDetailedFile(DataFileDetailed file, BackgroundWorker worker)
        {
            List<ValueAtTime> newValues = new List<ValueAtTime>();
            if (this.Channel.IsPulse)
                this.loadDetailedValuesOfPulseChannel(file, newValues, worker);
            else
                this.loadDetailedValuesOfAnalogChannel(file, newValues, worker);

            this.storeNewValues(newValues.ToArray(), ref this.detailedValues, worker);

            newValues.Clear();
            GC.Collect();
        }

        /// <summary>
        /// Compares only the outer bounds: the span of the loaded array is checked against the
        /// FirstValue to LastValue span of the file header, so any loaded range that encloses the
        /// file counts as loaded.
        /// </summary>
        public bool IsDetailedFileLoaded(DataFileDetailed file)
        {
            if (this.detailedValues == null || this.detailedValues.Length == 0)
                return false;

            ClosedTimeInterval fileInterval = new ClosedTimeInterval(file.LoggerHeader.FirstValue, file.LoggerHeader.LastValue);
            ClosedTimeInterval loadedInterval = new ClosedTimeInterval(this.detailedValues[0].TimeStamp, this.detailedValues[this.detailedValues.Length - 1].TimeStamp);

            return loadedInterval.Contains(fileInterval);
        }

        /// <summary>
        /// Same daily-before-hourly choice as GetPreComputed, but it throws instead of returning
        /// null when no array is available.
        /// </summary>
        private ValueAtTime[] selectPreComputedValues(DataFileStatistical.ValueType type, MeanInterval meanInterval)
        {
            ValueAtTime[] values = null;

            if (meanInterval.CanDYSBeUsed)
            {
                switch (type)
                {
                    case DataFileStatistical.ValueType.Min:
                        values = this.dailyMin;
                        break;
                    case DataFileStatistical.ValueType.Max:
                        values = this.dailyMax;
                        break;
                    case DataFileStatistical.ValueType.Average:
                        values = this.dailyAvg;
                        break;
                }
            }
            else if (meanInterval.CanHRSBeUsed)
            {
                switch (type)
                {
                    case DataFileStatistical.ValueType.Min:
                        values = this.hourlyMin;
                        break;
                    case DataFileStatistical.ValueType.Max:
                        values = this.hourlyMax;
                        break;
                    case DataFileStatistical.ValueType.Average:
                        values = this.hourlyAvg;
                        break;
                }
            }

            if (values == null)
                throw new Exception("ChannelDataSourceOffline: Cannot select statistical data");

            return values;
        }

        /// <summary>
        /// Builds timestamps from FirstValue in steps of TimeSlice seconds and multiplies each raw
        /// value by DisplayFactor. With 3600-second slices and a factor of 0.1, a raw 12 at the
        /// second slot becomes 1.2 at FirstValue plus one hour. The loop stops after ValueCount
        /// values, at LastValue, or on cancellation, and a cancelled load still stores the partial
        /// arrays.
        /// </summary>
        private void loadStatisticalDataFile(DataFileStatistical file, out ValueAtTime[] minArray, out ValueAtTime[] avgArray, out ValueAtTime[] maxArray, BackgroundWorker worker)
        {
            if (!file.HasDataLoaded)
                file.LoadData();

            List<ValueAtTime> minList = new List<ValueAtTime>();
            List<ValueAtTime> avgList = new List<ValueAtTime>();
            List<ValueAtTime> maxList = new List<ValueAtTime>();

            double displayFactor = file.DisplayFactor;
            DateTime timeStamp = file.FirstValue;
            for (int i = 0; i < file.ValueCount; i++)
            {
                if (AsyncWorker.CheckCancellation(worker))
                    break;

                minList.Add(new ValueAtTime(timeStamp, file[DataFileStatistical.ValueType.Min][i] * displayFactor));
                avgList.Add(new ValueAtTime(timeStamp, file[DataFileStatistical.ValueType.Average][i] * displayFactor));
                maxList.Add(new ValueAtTime(timeStamp, file[DataFileStatistical.ValueType.Max][i] * displayFactor));

                if (timeStamp == file.LastValue)
                    break;

                timeStamp = timeStamp.AddSeconds(file.TimeSlice);
            }

            minArray = minList.ToArray();
            avgArray = avgList.ToArray();
            maxArray = maxList.ToArray();

            minList.Clear();
            avgList.Clear();
            maxList.Clear();
            GC.Collect();
        }


        /// <summary>
        /// Linear search by channel name; throws if the file has no header for this channel.
        /// </summary>
        private DataFileDetailedChannelHeader getChannelHeader(DataFileDetailed file)
        {
            foreach (DataFileDetailedChannelHeader channelHeader in file.ChannelHeader)
                if (channelHeader.ChannelName == this.Channel.ChannelName)
                    return channelHeader;

            throw new Exception("ChannelDataSourceOffline: Channel header not found");
        }

        /// <summary>
        /// Each stored point pairs an event's timestamp and counter reading with the Value of the
        /// following event. For events at t1 (Value 5, MeasuredValue 100) and t2 (Value 7,
        /// MeasuredValue 105), the result is (t1, 7, 100) and (t2, null, 105), so the last event
        /// never has a following value. A NaN in any field becomes null.
        /// </summary>
        private void loadDetailedValuesOfPulseChannel(DataFileDetailed file, List<ValueAtTime> detailedValues, BackgroundWorker worker)
        {
            int channelIndex = file.ChannelHeader[this.Channel.ChannelName].ChannelIndex;

            // Restarts the event enumerator so that reading begins at the file's first event even
            // if it was read before.
            file.DataEvents.ResetDataEventEnumerator();

            //handle first value
            DataFileDetailedDataEventValue value = file.DataEvents.GetNextDataEvent(channelIndex);
            if (value != null)
            {
                DateTime timeStamp = value.TimeStamp;
                double? counterValue = double.IsNaN(value.MeasuredValue) ? (double?)null : value.MeasuredValue;

                //process other values
                while ((value = file.DataEvents.GetNextDataEvent(channelIndex)) != null)
                {
                    double? followingValue = double.IsNaN(value.Value) ? (double?)null : value.Value;

                    detailedValues.Add(new ValueAtTime(timeStamp, followingValue, counterValue));

                    timeStamp = value.TimeStamp;
                    counterValue = double.IsNaN(value.MeasuredValue) ? (double?)null : value.MeasuredValue;
                }

                detailedValues.Add(new ValueAtTime(timeStamp, null, counterValue));
            }
        }

        /// <summary>
        /// One point per event. NaN becomes null.
        /// </summary>
        private void loadDetailedValuesOfAnalogChannel(DataFileDetailed file, List<ValueAtTime> detailedValues, BackgroundWorker worker)
        {
            int channelIndex = file.ChannelHeader[this.Channel.ChannelName].ChannelIndex;

            file.DataEvents.ResetDataEventEnumerator();
            DataFileDetailedDataEventValue value;

            // The reading is stored as both values, as the online path does.
            while ((value = file.DataEvents.GetNextDataEvent(channelIndex)) != null)
            {
                double? newValue = double.IsNaN(value.Value) ? (double?)null : value.Value;

                detailedValues.Add(new ValueAtTime(value.TimeStamp, newValue, newValue));
            }
        }

        /// <summary>
        /// Splices a new block into the held array. FindValueAtTime, located with the first new
        /// timestamp, splits the held values into a left and a right slice. The new block is
        /// trimmed so that it starts after the left slice's last timestamp and stops at the right
        /// slice's first, and the result is left, trimmed new, right. The outcome is time-ordered
        /// only if both inputs are.
        /// </summary>
        private void storeNewValues(ValueAtTime[] newValues, ref ValueAtTime[] values, BackgroundWorker worker)
        {
            if (newValues.Length == 0)
                return;

            if (values == null)
            {
                // The first load takes the new array as it is, without trimming.
                values = newValues;
                return;
            }

            int newValuesStartIndex = FindValueAtTime(newValues[0].TimeStamp, values, true) + 1;

            ValueAtTime[] leftSlice = new ValueAtTime[newValuesStartIndex];
            Array.Copy(values, 0, leftSlice, 0, newValuesStartIndex);

            this.removeLeftIntersect(leftSlice, ref newValues);

            ValueAtTime[] rightSlice = new ValueAtTime[values.Length - newValuesStartIndex];
            Array.Copy(values, newValuesStartIndex, rightSlice, 0, values.Length - newValuesStartIndex);

            this.removeRightIntersect(rightSlice, ref newValues);

            values = new ValueAtTime[leftSlice.Length + rightSlice.Length + newValues.Length];
            Array.Copy(leftSlice, 0, values, 0, leftSlice.Length);
            Array.Copy(newValues, 0, values, leftSlice.Length, newValues.Length);
            Array.Copy(rightSlice, 0, values, leftSlice.Length + newValues.Length, rightSlice.Length);
        }

        /// <summary>
        /// Cuts newValues down to the index FindValueAtTime returns for the right slice's first
        /// timestamp. The held values after that point therefore replace any overlapping new ones.
        /// </summary>
        private void removeRightIntersect(ValueAtTime[] rightSlice, ref ValueAtTime[] newValues)
        {
            if (rightSlice.Length > 0)
            {
                int nextValuesEndIndex = FindValueAtTime(rightSlice[0].TimeStamp, newValues, false);
                Array.Resize(ref newValues, nextValuesEndIndex);
            }

        }

        /// <summary>
        /// Drops every new value up to and including the index located for the left slice's last
        /// timestamp, so overlapping new values before that point give way to the held ones.
        /// </summary>
        private void removeLeftIntersect(ValueAtTime[] leftSlice, ref ValueAtTime[] newValues)
        {
            if (leftSlice.Length > 0)
            {
                int newValuesStartIndex = FindValueAtTime(leftSlice[leftSlice.Length - 1].TimeStamp, newValues, true) + 1;

                ValueAtTime[] valuesCopy = new ValueAtTime[newValues.Length - newValuesStartIndex];
                Array.Copy(newValues, newValuesStartIndex, valuesCopy, 0, valuesCopy.Length);
                newValues = valuesCopy;
            }
        }

        /// <summary>
        /// Fixed English message texts, returned as literals rather than read from the resources.
        /// </summary>
        internal static string rsDataCorrupted
        {
            get
            {
                return "Logger data is invalid";
            }
        }

        internal static string rsNoTimeInit
        {
            get
            {
                return "Time was not initialized";
            }
        }
    }
}
