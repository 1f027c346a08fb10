/*
 * Settings for one automatic download schedule, held as a plain object that XmlSerializer reads
 * and writes through its public properties. Besides the active, detailed-data,
 * delete-after-download and export flags, it stores a nullable password, a start and end time, a
 * repeat interval given as a count plus a unit, and nullable export destination and curve
 * settings. AddInterval moves a time forward by that interval, and IntervalStr formats the
 * interval for display. IntervalStr and UseDownloadPassword are derived and marked XmlIgnore.
 */
using System;
using System.Xml.Serialization;
using SelmeVia;
using BriteNo.EvaluationNew;


namespace BriteNo
{
    public class StoredAutoDownload
    {
        bool _DownloadActive;
        bool _DownloadDetailedData;
        bool _DeleteAfterDownload;
        string _DownloadPassword;
        DateTime _StartTime;
        DateTime _EndTime;
        int _Interval;
        IntervalUnit _IntervalUnit;

        bool _ExportData;
        StoredExportSettings _Destination;
        EvaluationContainerOffline _Curves;

        /// <summary>
        /// Defaults: the window runs from now to the same time the next day and repeats every 1
        /// minute; flags start false and the password, destination and curves start null.
        /// </summary>
        public StoredAutoDownload()
        {
            _StartTime = DateTime.Now;
            _EndTime = _StartTime.AddDays(1);
            _Interval = 1;
            _IntervalUnit = IntervalUnit.Minute;

            _Destination = null;
            _Curves = null;
        }

        public bool DownloadActive
        {
            get { return _DownloadActive; }
            set { _DownloadActive = value; }
        }

        public bool DownloadDetailedData
        {
            get { return _DownloadDetailedData; }
            set { _DownloadDetailedData = value; }
        }

        public bool DeleteAfterDownload
        {
            get { return _DeleteAfterDownload; }
            set { _DeleteAfterDownload = value; }
        }

        /// <summary>
        /// IsNullable writes a null password as an explicit nil element, so null (no password)
        /// stays distinct from an empty password when read back.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string DownloadPassword
        {
            get { return _DownloadPassword; }
            set { _DownloadPassword = value; }
        }

        /// <summary>
        /// True whenever a password is stored, even an empty one. The setter discards its value, so
        /// the choice is made only by setting DownloadPassword to null or not.
        /// </summary>
        [XmlIgnore]
        public bool UseDownloadPassword { get { return (DownloadPassword != null); } set { } }

        public DateTime StartTime
        {
            get { return _StartTime; }
            set { _StartTime = value; }
        }

        public DateTime EndTime
        {
            get { return _EndTime; }
            set { _EndTime = value; }
        }

        /// <summary>
        /// the number in time units
        /// </summary>
        public int Interval
        {
            get { return _Interval; }
            set { _Interval = value; }
        }

        /// <summary>
        /// the unit of time, i.e. second, minute, day, etc...
        /// </summary>
        public IntervalUnit IntervalUnit
        {
            get { return _IntervalUnit; }
            set { _IntervalUnit = value; }
        }

        [XmlIgnore]
        public string IntervalStr
        {
            // For example, Interval 5 with Minute gives "5 " followed by the localized minutes
            // text. An unknown unit gives null from getIntervalUnitStr, which concatenates as
            // empty and leaves "5 ".
            get { return Interval.ToString() + " " + getIntervalUnitStr(); }
            set { }
        }

        public bool ExportData
        {
            get { return _ExportData; }
            set { _ExportData = value; }
        }

        /// <summary>
        /// Null means no export destination is stored; it is written as a nil element, like the
        /// password.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public StoredExportSettings Destination
        {
            get { return _Destination; }
            set { _Destination = value; }
        }
        #region CurvesLeft
        [XmlElement(IsNullable = true)]
        public EvaluationContainerOffline Curves
        {
            get { return _Curves; }
            set { _Curves = value; }
        }
        #endregion CurvesLeft

        /// <summary>
        /// Return the given time after adding the interval
        /// </summary>
        public DateTime AddInterval(DateTime dt)
        {
            // Only zero is rejected; a negative Interval passes through and moves the time
            // backwards.
            if (Interval == 0)
            {
                throw new Exception("Interval should never be zero");
            }

            return AddInterval(dt, _Interval, _IntervalUnit);
        }

        public static DateTime AddInterval(DateTime aRunTime, int aInterval, IntervalUnit aIntervalUnit)
        {
            DateTime ret;

            // For example, 10:00 with 2 and Hour gives 12:00. AddMonths and AddYears clamp to the
            // last valid day, so 31 January plus one month gives the end of February.
            switch (aIntervalUnit)
            {
                case IntervalUnit.Year:
                    ret = aRunTime.AddYears(aInterval);
                    break;

                case IntervalUnit.Month:
                    ret = aRunTime.AddMonths(aInterval);
                    break;

                case IntervalUnit.Day:
                    ret = aRunTime.AddDays(aInterval);
                    break;

                case IntervalUnit.Hour:
                    ret = aRunTime.AddHours(aInterval);
                    break;

                case IntervalUnit.Minute:
                    ret = aRunTime.AddMinutes(aInterval);
                    break;

                case IntervalUnit.Second:
                    ret = aRunTime.AddSeconds(aInterval);
                    break;

                // An unrecognized unit returns the input time unchanged.
                default:
                    ret = aRunTime;
                    break;
            }

            return ret;
        }

        private string getIntervalUnitStr()
        {
            switch (this.IntervalUnit)
            {
                case IntervalUnit.Year:
                    return Properties.Resources.IntervalYears;

                case IntervalUnit.Month:
                    return Properties.Resources.IntervalMonths;

                case IntervalUnit.Day:
                    return Properties.Resources.IntervalDays;

                case IntervalUnit.Hour:
                    return Properties.Resources.IntervalHours;

                case IntervalUnit.Minute:
                    return Properties.Resources.IntervalMinutes;

                case IntervalUnit.Second:
                    return Properties.Resources.IntervalSeconds;

                default:
                    return null;
            }
        }
    }
}
