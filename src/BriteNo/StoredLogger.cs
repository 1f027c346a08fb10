using System;
using System.Management;
using System.Windows.Forms;
using Microsoft.Win32;
using DevExpress.XtraEditors;
using BriteNo.EvaluationNew;

namespace BriteNo
{
	#region Class StoredLogger
	/// <summary>
	/// Class holding stored CDL data logger configuration.
	/// </summary>
	public class StoredLogger : IEquatable<StoredLogger>
	{
		#region Private

		/// <summary>
		/// Area, Site and Logger together identify the logger. Equals compares only these three,
		/// and LoggerName joins them with '/'.
		/// </summary>
		private string _Area;
		private string _Site;
		private string _Logger;
		private LoggerAddress _Address;
		private string _Comment;

		// These properties preserved for backward serialization compatibility
		// since 2.0.4.87. Use AutoDownloadSettings structure for all other purposes.
		private StoredAutoDownload _AutoDownloadSettings;

		private DateTime? _LastAutoDownloadRun;
		private DateTime? _LastAutoDownloadSuccess;
		/// <summary>
		/// A null value means no shift is known, and MoveTimeSelection then leaves the time
		/// selection alone.
		/// </summary>
		private TimeSpan? _TimeSelectionShift; // diff between current shift selection
											   // values and auto download time window
		private DateTime? _NextAutoDownloadRun; // not serialized
		/// <summary>
		/// Runtime-only state. The constructor resets it and it is never written to XML.
		/// </summary>
		private bool _AutoDownloadRunning = false; // not serialized
		internal int Lock;
        #endregion

        #region Exposed

        #region Identification
        /// <summary>
        /// Gets or sets Area ID.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string Area
        {
            get { return _Area; }
            set { _Area = value; }
        }

        /// <summary>
        /// Gets or sets Site ID.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string Site
        {
            get { return _Site; }
            set { _Site = value; }
        }

        /// <summary>
        /// Gets or sets Logger ID.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string Logger
        {
            get { return _Logger; }
            set { _Logger = value; }
        }
        #endregion
        /// <summary>
        /// Gets or sets Address.
        /// </summary>
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public LoggerAddress Address
		{
			get{return _Address;}
			set{_Address=value;}
		}

		/// <summary>
		/// Gets or sets Comment.
		/// </summary>
		public string Comment
		{
			get{return _Comment;}
			set{_Comment=value;}
		}

        /// <summary>
        /// Gets or sets Auto Download Settings.
        /// </summary>
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public StoredAutoDownload AutoDownloadSettings
        {
            get { return _AutoDownloadSettings; }
            set { _AutoDownloadSettings = value; }
        }

        #region Auto Download Settings (For Backward Compatibility)
        // ---------------------------------------------------
        // Custom properties for explicit backward serialization compatibility 
        // since 2.0.4.87, which may be removed in future, after data migration
        // can be organized. AutoDownloadSettings structure must be used for all
        // other purposes.
        // ---------------------------------------------------

        // ---------------------------
        // DownloadActive
        // ---------------------------
        [System.Xml.Serialization.XmlIgnore]
        public bool DownloadActive
        {
            // These wrappers read through to AutoDownloadSettings and return false or null while
            // it is null. Assigning to any of them has no effect, so change the values on
            // AutoDownloadSettings instead.
            get
            { return (AutoDownloadSettings == null) ? false : AutoDownloadSettings.DownloadActive; }
            set
            { }
        }
        // ---------------------------
        // DownloadDetailedData
        // ---------------------------
        [System.Xml.Serialization.XmlIgnore]
        public bool DownloadDetailedData
        {
            get
            { return (AutoDownloadSettings == null) ? false : AutoDownloadSettings.DownloadDetailedData; }
            set
            { }
        }
        // ---------------------------
        // DeleteAfterDownload
        // ---------------------------
        [System.Xml.Serialization.XmlIgnore]
        public bool DeleteAfterDownload
        {
            get
            { return (AutoDownloadSettings == null) ? false : AutoDownloadSettings.DeleteAfterDownload; }
            set
            { }
        }
        // ---------------------------
        // DownloadPassword
        // ---------------------------
        [System.Xml.Serialization.XmlIgnore]
        public string DownloadPassword
        {
            get
            { return (AutoDownloadSettings == null) ? null : AutoDownloadSettings.DownloadPassword; }
            set
            { }
        }
        // ---------------------------
        // UseDownloadPassword
        // ---------------------------
        [System.Xml.Serialization.XmlIgnore]
        public bool UseDownloadPassword
        {
            get
            { return (AutoDownloadSettings == null) ? false : AutoDownloadSettings.UseDownloadPassword; }
            set
            { }
        }
        // ---------------------------
        // StartTime
        // ---------------------------
        [System.Xml.Serialization.XmlIgnore]
        public DateTime? StartTime
        {
            get
            { return (AutoDownloadSettings == null) ? null : (DateTime?)AutoDownloadSettings.StartTime; }
            set
            { }
        }
        // ---------------------------
        // EndTime
        // ---------------------------
        [System.Xml.Serialization.XmlIgnore]
        public DateTime? EndTime
        {
            get
            { return (AutoDownloadSettings == null) ? null : (DateTime?)AutoDownloadSettings.EndTime; }
            set
            { }
        }
        // ---------------------------
        // Interval
        // ---------------------------
        [System.Xml.Serialization.XmlIgnore]
        public int? Interval
        {
            get
            { return (AutoDownloadSettings == null) ? null : (int?)AutoDownloadSettings.Interval; }
            set
            { }
        }
        // ---------------------------
        // IntervalUnit
        // ---------------------------
        [System.Xml.Serialization.XmlIgnore]
        public IntervalUnit? IntervalUnit
        {
            // Unlike the other wrappers, IntervalUnit has no setter at all.
            get { return (AutoDownloadSettings == null) ? null : (IntervalUnit?)AutoDownloadSettings.IntervalUnit; }
        }
        // ---------------------------
        // IntervalStr
        // ---------------------------
        [System.Xml.Serialization.XmlIgnore]
        public string IntervalStr
        {
            get
            { return (AutoDownloadSettings == null) ? null : AutoDownloadSettings.IntervalStr; }
            set
            { }
        }
        // ---------------------------
        // ExportData
        // ---------------------------
        [System.Xml.Serialization.XmlIgnore]
        public bool ExportData
        {
            get
            { return (AutoDownloadSettings == null) ? false : AutoDownloadSettings.ExportData; }
            set
            { }
        }
        // ---------------------------
        // Destination
        // ---------------------------
        [System.Xml.Serialization.XmlIgnore]
        public StoredExportSettings Destination
        {
            get { return (AutoDownloadSettings == null) ? null : AutoDownloadSettings.Destination; }
            set { }
        }
        // ---------------------------
        // Curves
        // ---------------------------
        [System.Xml.Serialization.XmlIgnore]
        public EvaluationContainerOffline Curves
        {
            get
            { return (AutoDownloadSettings == null) ? null : AutoDownloadSettings.Curves; }
            set
            { }
        }
        // ---------------------------
        #endregion


        /// <summary>
        /// Gets or sets the Auto Download statis string (formattable and read only).
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
		public string			AutoDownloadStatus
			{get{return getAutoDownloadStatus();} set{}}

        /// <summary>
        /// Gets or sets the Last Run.
        /// </summary>
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public DateTime? LastAutoDownloadRun
		{
			get{return _LastAutoDownloadRun;}
			set{_LastAutoDownloadRun=value;}
		}
		/// <summary>
		/// Gets or sets the Last Success time
		/// </summary>
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public DateTime? LastAutoDownloadSuccess
		{
			get{return _LastAutoDownloadSuccess;}
			set{_LastAutoDownloadSuccess=value;}
		}
        /// <summary>
        /// Gets or sets the time difference between the current and previous Auto Download time selection.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public TimeSpan? TimeSelectionShift
        {
            get { return _TimeSelectionShift; }
            set { _TimeSelectionShift = value; }
        }
        /// <summary>
        /// TimeSelectionShift as an XML duration, as XmlSerializer writes no value of a TimeSpan.
        /// </summary>
        [System.Xml.Serialization.XmlElement("TimeSelectionShift", IsNullable = true)]
        public string TimeSelectionShiftXml
        {
            get { return _TimeSelectionShift.HasValue ? System.Xml.XmlConvert.ToString(_TimeSelectionShift.Value) : null; }
            set { _TimeSelectionShift = String.IsNullOrEmpty(value) ? (TimeSpan?)null : System.Xml.XmlConvert.ToTimeSpan(value); }
        }
        /// <summary>
        /// Gets or sets the Next Run (not serialized).
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
		public DateTime?		NextAutoDownloadRun
			{get{return _NextAutoDownloadRun;} set{_NextAutoDownloadRun=value;}}
		/// <summary>
		/// Gets or sets a flag showing if the AutoDownload is in progress (not serialized).
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public bool				AutoDownloadRunning
			{get{return _AutoDownloadRunning;} set{_AutoDownloadRunning=value;}}
		/// <summary>
		/// Gets the LoggerName (area/site/logger) (not serialized).
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public string LoggerName
			{get{return _Area+"/"+_Site+"/"+_Logger;}}
		#endregion

		#region Construction
		/// <summary>
		/// Initializes a new instance of the <see cref="StoredLogger"/> class.
		/// </summary>
		public StoredLogger()
		{
			// Every new instance starts idle, with no recorded or planned runs.
			_AutoDownloadRunning=false;
			_LastAutoDownloadRun=null;
			_NextAutoDownloadRun=null;
			_LastAutoDownloadSuccess=null;
		}

	    /// <summary>
        /// Initializes a new instance of the <see cref="StoredLogger"/> class with the specified path to logger.
	    /// </summary>
	    /// <param name="area">The area.</param>
	    /// <param name="site">The site.</param>
	    /// <param name="logger">The logger.</param>
	    public StoredLogger(string area, string site, string logger)
            : this()
        {
            // Assigned through the properties, after the default constructor has reset the runtime
            // state.
            Area = area;
            Site = site;
            Logger = logger;
        }
		#endregion

		#region General methods
		/// <summary>
		/// Converts this instance to string.
		/// </summary>
		/// <returns>a <see cref="String"/> that represents this instance.</returns>
		public override string ToString()
		{
			// Returns null rather than an empty string when no address is set, so callers that
			// format this value must handle null.
			if (Address == null)
				return null;

			return Address.ToString();
		}

	    /// <summary>
	    /// Determines whether the specified <see cref="StoredLogger"/> is equal to this instance.
	    /// </summary>
	    /// <param name="other">The <see cref="StoredLogger"/> to compare with this instance.</param>
	    /// <returns>
	    /// 	<c>true</c> if the specified <see cref="StoredLogger"/> is equal to this instance; otherwise, <c>false</c>.
	    /// </returns>
	    public bool Equals(StoredLogger other)
	    {
	        // Address, Comment and the download settings are not compared, so two entries for the
	        // same area/site/logger are equal even when their settings differ.
	        return (Area == other.Area) && (Site == other.Site) && (Logger == other.Logger);
	    }
		#endregion

		#region Auto Download
		/// <summary>
		/// Gets the next auto download run.
		/// </summary>
		/// <param name="lastRun">the last run date/time.</param>
		/// <returns></returns>
		public DateTime? GetNextAutoDownload(DateTime lastRun)
        {
            // Once AutoDownloadSettings is known to be non-null, the StartTime and EndTime
            // wrappers always return a value, so the .Value reads below depend on this check.
            if (AutoDownloadSettings == null)
                return null;

            // Return null, if interval is zero
            if (Interval == 0 || Interval == null)
                return null;

            // Determine date/time of next auto retrieve run
			DateTime nextRun = StartTime.Value;
			// Steps forward from StartTime in whole intervals until the time is strictly after
			// lastRun, so runs stay on the start time's grid. For example, a start of 08:00, an
			// interval of 6 hours and a last run at 14:30 give 20:00. A last run exactly at 14:00
			// also gives 20:00. The number of steps grows with the distance between StartTime and
			// lastRun.
			while (nextRun <= lastRun)
			{
				nextRun = AutoDownloadSettings.AddInterval(nextRun);
			}

			// Do not execute anything, if stop date/time has been reached
			if (nextRun > EndTime.Value)
				return null;

			return nextRun;
		}

        /// <summary>
        /// Gets the next auto download interval date/time.
        /// </summary>
        /// <param name="aLastRun">a <see cref="DateTime"/> object.</param>
        /// <param name="aStartTime">Next download interval cannot be less then StartTime.</param>
        /// <param name="aEndTime">Next download interval cannot be greater then EndTime.</param>
        /// <param name="aInterval">a <see cref="int"/> interval number.</param>
        /// <param name="aIntervalUnit">a <see cref="IntervalUnit"/> enum.</param>
        /// <returns>a <see cref="Nullable"/> of <see cref="DateTime"/> object, representing next interval date/time.</returns>
        public static DateTime? GetNextAutoDownload(DateTime? aLastRun, DateTime? aStartTime, DateTime? aEndTime, int aInterval, IntervalUnit aIntervalUnit)
        {
            // Return null, if there is a problem with arguments.
            if (aStartTime == null || aInterval <= 0 || aIntervalUnit < 0)
                return null;

            // A start time more than one year ahead yields no run, instead of a far-future one.
            if (aStartTime.Value > DateTime.Now.AddYears(1))
                return null;

            // Without a previous run, the next run is counted from the current time.
            DateTime lastRun = (aLastRun != null) ? aLastRun.Value : DateTime.Now;
            // A null end time means the schedule never ends.
            DateTime endTime = (aEndTime != null) ? aEndTime.Value : DateTime.MaxValue;


            // Determine date/time of next auto retrieve run
            DateTime nextRun = aStartTime.Value;
            // Uses the same grid stepping as the instance overload. The argument check above
            // guarantees a positive interval.
            while (nextRun <= lastRun)
            {
                nextRun = StoredAutoDownload.AddInterval(nextRun, aInterval, aIntervalUnit);
            }

            // Do not execute anything, if stop date/time has been reached
            if (nextRun > endTime)
                return null;

            return nextRun;
        }

		/// <summary>
		/// Disabled takes priority over the running flag, so a disabled logger never reports
		/// Running.
		/// </summary>
		private string getAutoDownloadStatus()
		{
			if (!DownloadActive)
				return Properties.Resources.AutoDownloadDisabled;
			if (!AutoDownloadRunning)
				return Properties.Resources.AutoDownloadWaiting;
			return Properties.Resources.AutoDownloadRunning;
		}
	    #endregion

        #region Helpers
        /// <summary>
        /// Moves the time selection interval shift on time difference specified by
        /// <see cref="TimeSelectionShift"/> property.
        /// </summary>
        public void MoveTimeSelection()
        {
            // Acts only when an explicit Selection is used and both the next run time and the
            // shift are known. Otherwise the bounds stay as they are.
            if (_AutoDownloadSettings != null && 
                _AutoDownloadSettings.Curves != null &&
                _NextAutoDownloadRun.HasValue &&
                _TimeSelectionShift.HasValue &&
                _AutoDownloadSettings.Curves.TimeSelection == EvaluationContainerOffline.TimeSelectionType.Selection)
            {
                // The window length is saved before the lower bound moves, so the window keeps its
                // width. For example, a next run at 12:00, a shift of 2 h and a length of 1 h give
                // a window from 10:00 to 11:00.
                var length = _AutoDownloadSettings.Curves.TimeSelectionBounds.Length;
                _AutoDownloadSettings.Curves.TimeSelectionBounds.LowerBound = _NextAutoDownloadRun.Value - _TimeSelectionShift.Value;
                _AutoDownloadSettings.Curves.TimeSelectionBounds.UpperBound = _AutoDownloadSettings.Curves.TimeSelectionBounds.LowerBound + length;
            }
        }
        #endregion
    }
	#endregion

}
