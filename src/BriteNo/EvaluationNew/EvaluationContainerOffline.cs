using System;
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;

namespace BriteNo.EvaluationNew 
{
	/// <summary>
	/// <para>
	/// EvaluationContainerOffline represents a container with evaluations designed for
	/// the connection to offline loggers. It derives from EvaluationContainer.
	/// </para>
	/// <seealso cref = "BriteNo.EvaluationContainer" />
	/// </summary>
	public class EvaluationContainerOffline : EvaluationContainer
	{
		#region Properties
		
		private string _RootDataPath;
		/// <summary>
		///  RootDataPath defines the folder where the evaluation container itself and
		///  all the data files it manages resides.
		/// </summary>
		/// <value>
		/// <para>
		/// A key element of the offline-mode folder structure is the root path of all areas in
		/// the offline-mode. This root data path is used as the basis for the data adapter
		/// of LoggerData objects which are a part of evaluation containers. The data adapter
		/// will attach "areaName\siteName\loggerName.dat" strings to the root path to find
		/// the single referenced logger file containing the measured data. From version 3 on,
		/// lanleVio files can be generated as an alternative file type for use with
		/// CDLWin. The names of these files will be determined by appending a random portion
		/// of characters and a ".bin" extension to "loggerName[SerialNumber]" names
		/// (e.g. "MyLogger[150000].bin" or  "MyLogger[150000]_J9sPEb6UJZ5.bin"). This allows
		/// distinguishing the two file types when asking the data adapter for the file name to
		/// open. <seealso cref = "BriteNo.LoggerDataAdapterOffline.InitializeFiles" />
		/// </para>
		/// <para>
		/// If the evaluation container is loaded from a file, it will not know where the actual
		/// measurement data is stored until RootDataPath has been set accordingly. The visual user
		/// interface allows the user to either modify the RootDataPath or mark it for manual input.
		/// If it is left for manual input, or if the file cannot be loaded and therefor RootDataPath
		/// could not be read from its data, the GUI will ask the user via browse dialog for a new
		/// RootDataPath and then recall ApplyRootDataPath. In order to store evaluation files in
		/// different directories, the evaluation form will also force the user to set a new
		/// root data path before calling SaveAs.
		/// </para>
		/// </value>
		[System.Xml.Serialization.XmlIgnore()]
		public string RootDataPath
		{
			get
			{
				return _RootDataPath;
			}
			set
			{
				_RootDataPath = value;
			}
		}
		
		private TimeSelectionType _TimeSelection;
		/// <summary>
		/// <para>TimeSelection is the offline-mode counterpart to DisplayInterval in online mode. It
		/// determines which data is shown on the graphs when a user switches to offline mode.
		/// The display interval for the currently selected time selection will be recalculated
		/// once RootDataPath has been set to the correct values.
		/// However, note that the evaluation container also stores its TimeSelectionBounds each
		/// time they differ from the ranges calculated by the container itself</para>
		/// <para>Value = TimeSelection.All: All measurements from all loggers</para>
		/// <para>Value = TimeSelection.FirstDay: First day with measured data</para>
		/// <para>Value = TimeSelection.FirstMonth: First month with measured data</para>
		/// <para>Value = TimeSelection.FirstYear: First year with measured data</para>
		/// <para>Value = TimeSelection.LastDay: Last day with measured data</para>
		/// <para>Value = TimeSelection.LastMonth: Last month with measured data</para>
		/// <para>Value = TimeSelection.LastYear: Last year with measured data</para>
		/// <para>Value = TimeSelection.Selection: Individual TimeSelectionBounds history</para>
		/// </summary>
		public TimeSelectionType TimeSelection
		{
			get
			{
				return _TimeSelection;
			}
			set
			{
				_TimeSelection = value;
				// Every assignment marks the container as modified, including assignments that set
				// the same value again.
				_IsModified = true;
			}
		}
		
		private ClosedTimeInterval _TimeSelectionBounds;
		/// <summary>
		/// Bounds of the individual offline-mode time selection (TimeSelection = TimeSelection.Selection).
		/// Leaving this as "null" when the container is saved will mean that the user has not specified
		/// TimeSelectionBounds at all and would like them to be calculated automatically.
		/// </summary>
		public ClosedTimeInterval TimeSelectionBounds
		{
			get
			{
				return _TimeSelectionBounds;
			}
			set
			{
				_TimeSelectionBounds = value;
				_IsModified = true;
			}
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the EvaluationContainerOffline class.
		/// </summary>
		public EvaluationContainerOffline()
		{
		}

		/// <summary>
		/// Initializes a new instance of the EvaluationContainerOffline class.
		/// </summary>
		/// <param name = "rootDataPath"> RootDataPath to use to get access to the measurement files. 
		/// TimeSelection will be default to TimeSelection.All and TimeSelectionBounds will be default
		/// to Today - Tomorrow. Initiallization of the remaining parameters must be done by the
		/// caller.</param> 
		public EvaluationContainerOffline(string rootDataPath)
		{
			_RootDataPath = rootDataPath;
			_TimeSelection = TimeSelectionType.All;
			System.DateTime today;
			today = System.DateTime.Now;
			// The default custom selection covers the current day, from midnight to the next
			// midnight.
			_TimeSelectionBounds = new ClosedTimeInterval(today.Date, today.Date.AddDays(1));
		}

		/// <summary>
		/// Initializes a new instance of the EvaluationContainerOffline as a copy of an existing
		/// one. This constructor is called internally for performance reasons as part of the
		/// clone method (the evaluations' Clone methods are too self-sufficient, an entire logger
		/// file is loaded everytime this constructor is called), end user should use Clone method
		/// instead of this constructor.
		/// <para> Note that the base constructor EvaluationContainer(source) does not create actual
		/// copies of loggers and channels, but only copies references to loggers and channels of
		/// the source evaluation container. These need to be substituted once Clone method is
		/// called.</para>
		/// </summary>
		/// <param name = "source"> Source evaluation container </param>
		public EvaluationContainerOffline(EvaluationContainerOffline source) : base(source)
		{
			_RootDataPath = source._RootDataPath;
			_TimeSelection = source._TimeSelection;
			// The bounds get their own interval object so that later changes do not affect the
			// source. Null source bounds stay null.
			_TimeSelectionBounds = source._TimeSelectionBounds == null ? null : new ClosedTimeInterval(source._TimeSelectionBounds.LowerBound, 
													source._TimeSelectionBounds.UpperBound);
		}
		#endregion

		#region Public methods
		/// <summary>
		/// <para>Loads the comment of the given evaluation file</para>
		/// </summary>
		/// <param name = "fileName">Name of the evaluation file to load the comment from</param>
		/// <returns>Comment of the evaluation file</returns>
		public static string LoadComment
(string fileName)
		{
			// Any failure returns an empty string, so an unreadable file and a file without a
			// comment look the same to the caller.
			try
			{
				XmlSerializer xml;
				// The whole container is deserialized just to read its comment.
				xml = new XmlSerializer(typeof(EvaluationContainerOffline));
				
				EvaluationContainer container;
				using (TextReader reader = new StreamReader(fileName))
				{
					container = (EvaluationContainer) xml.Deserialize(reader);
				}
				
				if (container.Comment != null)
				{
					return container.Comment;
				}
				else
				{
					return "";
				}
			}
			catch
			{
				return "";
			}
		}
		
		/// <summary>
		/// <para>Initializes the display interval from the current time selection</para>
		/// </summary>
		/// <param name = "timeOfFirstEvaluation">Not used in offline mode</param>
		public override void InitDisplayInterval(System.DateTime timeOfFirstEvaluation)
		{
			System.DateTime lowerBound, upperBound;
			bool wasModified;
			 
			// Recomputing TimeSelectionBounds below goes through the setter and sets _IsModified.
			// The flag is restored at the end so that merely initializing the display does not
			// mark the container as changed.
			wasModified = this._IsModified;
			switch (TimeSelection)
			{
				case TimeSelectionType.All:
					DisplayInterval = new ClosedTimeInterval(MaxInterval);
					break;
				case TimeSelectionType.Selection:
					DisplayInterval = new ClosedTimeInterval(TimeSelectionBounds);
					break;
				case TimeSelectionType.FirstDay:
					lowerBound = this.MaxInterval.LowerBound;
					// The first day runs from midnight of the earliest measurement to the next
					// midnight, e.g. data starting at 08:15 shows that whole day.
					lowerBound = lowerBound.Date;
					upperBound = lowerBound.AddDays(1);
					DisplayInterval = new ClosedTimeInterval(lowerBound, upperBound);
					break;
				case TimeSelectionType.FirstMonth:
					lowerBound = new System.DateTime(this.MaxInterval.LowerBound.Year, MaxInterval.LowerBound.Month, 1);
					upperBound = lowerBound.AddMonths(1);
					DisplayInterval = new ClosedTimeInterval(lowerBound, upperBound);
					break;
				case TimeSelectionType.FirstYear:
					lowerBound = new System.DateTime(this.MaxInterval.LowerBound.Year, 1, 1);
					upperBound = lowerBound.AddYears(1);
					DisplayInterval = new ClosedTimeInterval(lowerBound, upperBound);
					break;
				case TimeSelectionType.LastDay:
					lowerBound = this.MaxInterval.UpperBound.Date;
					// getMaxInterval already rounds the upper bound up to a midnight, so its date
					// normally equals itself. Stepping back one day then selects the day that
					// actually holds the last data, e.g. data ending at 17:40 shows that day from
					// 00:00 to 24:00.
					if (lowerBound == this.MaxInterval.UpperBound)
					{
						lowerBound = lowerBound.AddDays(-1);
					}
					upperBound = lowerBound.AddDays(1);
					DisplayInterval = new ClosedTimeInterval(lowerBound, upperBound);
					break;
				case TimeSelectionType.LastMonth:
					lowerBound = new System.DateTime(this.MaxInterval.UpperBound.Year, MaxInterval.UpperBound.Month, 1);
					// Same rule as for the last day. An upper bound lying exactly on the first of
					// a month selects the previous month.
					if (lowerBound == this.MaxInterval.UpperBound)
					{
						lowerBound = lowerBound.AddMonths(-1);
					}
					upperBound = lowerBound.AddMonths(1);
					DisplayInterval = new ClosedTimeInterval(lowerBound, upperBound);
					break;
				case TimeSelectionType.LastYear:
					lowerBound = new System.DateTime(MaxInterval.UpperBound.Year, 1, 1);
					if (lowerBound == this.MaxInterval.UpperBound)
					{
						lowerBound = lowerBound.AddYears(-1);
					}
					upperBound = lowerBound.AddYears(1);
					DisplayInterval = new ClosedTimeInterval(lowerBound, upperBound);
					break;
			}
			// Bounds derived from the preset are stored, so switching to Selection starts from the
			// range currently shown.
			if (TimeSelection != TimeSelectionType.Selection)
			{
				TimeSelectionBounds = new ClosedTimeInterval(DisplayInterval.LowerBound, 
										DisplayInterval.UpperBound);
			}
			this._IsModified = wasModified;
		}
		/// <summary>
		/// <para>Update the mean interval (if <see cref="EvaluationContainer.AutomaticMeanInterval"/> is true)</para>
		/// </summary>
		public override void UpdateMeanInterval()
		{
			if (AutomaticMeanInterval)
			{
				MeanInterval = DefaultMeanInterval;
			}
		}

		/// <summary>
		/// <para>Initializes the store for the zoom history</para>
		/// </summary>
		public override void InitZoomHistory()
		{
			base.InitZoomHistory();
			// If a preset narrower than everything is shown, the full range is added to the zoom
			// history so the user can zoom out to it.
			if (TimeSelection != TimeSelectionType.All)
			{
				ZoomHistory.Add(MaxInterval);
			}
		}
		
		/// <summary>
		/// <para>Evaluation: Insert Basic Offline</para>
		/// <para>Channel selection is made via names and logger names as this are the only identifiers
		/// in offline mode which are constant after devices have been disconnected / reconnected.</para>
		/// <seealso cref = "BriteNo.EvaluationContainer.InsertBasicEvaluation(int, int, System.Type, ChannelData[], string[], string, double?)" />
		/// </summary>
		public EvaluationNew.Evaluation InsertBasicEvaluationOffline(int index, int curveIndex, string[] areas, string[] sites, string[] loggerNames, string[] channelNames, System.Type evaluationType, string[] operations, string operationForConstant, double? constant)
		{
			List<ChannelData> channels;
			channels = new List<ChannelData>();
			
			// The areas, sites and loggerNames arrays must be at least as long as channelNames,
			// with one entry per channel at the same index. Loggers that are missing are created
			// and their files opened on demand.
			for (int i = 0; i < channelNames.Length; i++)
			{
				LoggerData logger;
				LoggerDataAdapterOffline dataAdapter;
				logger = getLogger(areas[i], sites[i], loggerNames[i]);
				dataAdapter = (LoggerDataAdapterOffline) logger.DataAdapter;
				ChannelData channel;
				channel = dataAdapter.GetChannel(channelNames[i]);
				channels.Add(channel);
			}
			return InsertBasicEvaluation(index, curveIndex, evaluationType, channels.ToArray(), operations, operationForConstant, constant);
			
		}
		/// <summary>
		/// <para>Evaluation: Add Basic Offline</para>
		/// <seealso cref = "InsertBasicEvaluationOffline" />
		/// </summary>
		public EvaluationNew.Evaluation AddBasicEvaluationOffline(string[] areas, string[] sites, string[] loggerNames, string[] channelNames, System.Type evaluationType, string[] operations, string operationForConstant, double? constant)
		{
			return InsertBasicEvaluationOffline(Evaluations.Count, GetEvaluationCount(false), areas, sites, loggerNames, channelNames, evaluationType, operations, operationForConstant, constant);
		}
		/// <summary>
		/// <para>Evaluation: Add Basic Offline  (without operations)</para>
		/// </summary>
        public EvaluationNew.Evaluation AddBasicEvaluationOffline(string area, string site, string loggerName, string channelName, System.Type evaluationType)
        {
            return AddBasicEvaluationOffline(new string[] { area }, new string[] { site }, new string[] { loggerName },
                                                new string[] { channelName }, evaluationType, new string[] { }, "", null);
        }

		/// <summary>
		/// The type must match exactly; a subclass of evaluationType does not match. Unequal
		/// parameter array lengths throw, but only after the channel count has matched.
		/// </summary>
		public bool BasicEvaluationParamsMatch(EvaluationNew.Evaluation evaluation, string[] areas, string[] sites, string[] loggerNames, string[] channelNames, System.Type evaluationType, string[] operations, string operationForConstant, double? constant)
		{
			if (evaluation == null)
			{
				return false;
			}
			if (evaluation.GetType() != evaluationType)
			{
				return false;
			}
			if (areas == null || sites == null || loggerNames == null || channelNames == null || operations == null)
			{
				return false;
			}
			if (channelNames.Length != evaluation.Channels.Length)
			{
				return false;
			}
			
			if (areas.Length != sites.Length || areas.Length != loggerNames.Length || areas.Length != channelNames.Length)
			{
				throw new Exception("EvaluatorOffline: Invalid parameter in BasicEvaluationParamsMatch");
			}
			
			for (int i = 0;i < channelNames.Length;i++)
			{
				if (channelNames[i] != evaluation.Channels[i].ChannelName)
				{
					return false;
				}
				if (loggerNames[i] != evaluation.Channels[i].Logger.LoggerName)
				{
					return false;
				}
				if (sites[i] != evaluation.Channels[i].Logger.Site)
				{
					return false;
				}
				if (areas[i] != evaluation.Channels[i].Logger.Area)
				{
					return false;
				}
			}
			
			// The operations are compared index by index over the passed array.
			if (operations.Length != evaluation.Operations.Length)
			{
				return false;
			}
			for (var i = 0; i < operations.Length;i++)
			{
				if (operations[i] != evaluation.Operations[i])
				{
					return false;
				}
			}
			
			if (operationForConstant != evaluation.OperationForConstant)
			{
				return false;
			}
			
			if (
				constant != evaluation.Constant)
			{
				return false;
			}
			
			return true;
		}

        /// <summary>
        /// <para>Produces a string representation of the evaluation container</para>
        /// </summary>
        public override string ToString()
        {
            string res;
            res = base.ToString();
            // The separator is added only when the base text is not empty.
            if (res != "")
            {
                res += ", ";
            }
            switch (_TimeSelection)
            {
                case EvaluationContainerOffline.TimeSelectionType.All:
                    res += Properties.Resources.SelectionAll;
                    break;
                case EvaluationContainerOffline.TimeSelectionType.FirstDay:
                    res += Properties.Resources.SelectionFirstDay;
                    break;
                case EvaluationContainerOffline.TimeSelectionType.FirstMonth:
                    res += Properties.Resources.SelectionFirstMonth;
                    break;
                case EvaluationContainerOffline.TimeSelectionType.FirstYear:
                    res += Properties.Resources.SelectionFirstYear;
                    break;
                case EvaluationContainerOffline.TimeSelectionType.LastDay:
                    res += Properties.Resources.SelectionLastDay;
                    break;
                case EvaluationContainerOffline.TimeSelectionType.LastMonth:
                    res += Properties.Resources.SelectionLastMonth;
                    break;
                case EvaluationContainerOffline.TimeSelectionType.LastYear:
                    res += Properties.Resources.SelectionLastYear;
                    break;
                case EvaluationContainerOffline.TimeSelectionType.Selection:
                    res += Properties.Resources.SelectionSel + " " +
                        this._TimeSelectionBounds.LowerBound.ToString() + " - " +
                        this._TimeSelectionBounds.UpperBound.ToString();
                    break;
            }
            return res;
        }
		#endregion

		#region Protected methods
		protected override ClosedTimeInterval getMaxInterval()
		{
			System.DateTime lowerBound;
			System.DateTime upperBound;
			// Start values that any real interval replaces. If they are still in place, no
			// evaluation channel reported any data, and an exception is thrown.
			lowerBound = System.DateTime.MaxValue;
			upperBound = System.DateTime.MinValue;
			foreach (EvaluationNew.Evaluation eval in GetEvaluations(true))
			{
				foreach (ChannelData chData in eval.Channels)
				{
					ClosedTimeInterval timeInterval;
					timeInterval = ((LoggerDataAdapterOffline) chData.Logger.DataAdapter).GetMeasuredInterval(chData);
					if (timeInterval.LowerBound < lowerBound)
					{
						lowerBound = timeInterval.LowerBound;
					}
					if (timeInterval.UpperBound > upperBound)
					{
						upperBound = timeInterval.UpperBound;
					}
				}
			}
			if (lowerBound == System.DateTime.MaxValue || upperBound == System.DateTime.MinValue)
			{
				throw new Exception("EvaluationOffline: Cannot get MaxInterval");
			}
			// The interval is widened to whole days, e.g. 08:15 to 17:40 becomes 00:00 to the next
			// 00:00. An upper bound already at midnight stays where it is.
			lowerBound = lowerBound.Date;
			if (upperBound != upperBound.Date)
			{
				upperBound = upperBound.Date.AddDays(1);
			}
			return new ClosedTimeInterval(lowerBound, upperBound);
		}
		protected override ClosedTimeInterval getEvaluateInterval()
		{
			// The averaging interval may already reach in the previous period so get the
			// starting time from the averaging interval.
			return new ClosedTimeInterval(this.MeanInterval.GetFirstTimeStamp(DisplayInterval.LowerBound), DisplayInterval.UpperBound);
		}

		protected override void buildLoadedContainer(EvaluationContainer loadedContainer)
		{
			base.buildLoadedContainer(loadedContainer);
			foreach (LoggerData logData in loadedContainer.Loggers)
			{
				LoggerDataAdapterOffline dataAdapter;
				// RootDataPath must be set before loading, because the adapter finds the logger
				// files relative to it.
				dataAdapter = new LoggerDataAdapterOffline(logData, RootDataPath);
				dataAdapter.InitializeFiles();		// open dat file
				logData.DataAdapter = dataAdapter;
				foreach (ChannelData chData in logData.Channels)
				{
					chData.DataSource = new ChannelDataSourceOffline(chData);
				}
			}
		}
		protected override void copyFromLoadedContainer(EvaluationContainer loadedContainer)
		{
			base.copyFromLoadedContainer(loadedContainer);
			EvaluationContainerOffline ctr = (EvaluationContainerOffline) loadedContainer;
			// The setters mark the container as modified.
			TimeSelection = ctr.TimeSelection;
			TimeSelectionBounds = ctr.TimeSelectionBounds;
		}
		#endregion

		#region Private methods

		/// <summary>
		/// Get logger with given area, site and loggerName and create a new one if it does not exist yet.
		/// </summary>
		private LoggerData getLogger(string area, string site, string loggerName)
		{
			LoggerData logger;
			// An existing logger with the same area, site and name is reused, so channels of one
			// logger share one adapter and one set of files.
			logger = this.findLogger(area, site, loggerName);
			if (logger == null)
			{
				logger = new LoggerData();
				logger.Area = area;
				logger.Site = site;
				logger.LoggerName = loggerName;
				LoggerDataAdapterOffline dataAdapter;
				dataAdapter = new LoggerDataAdapterOffline(logger, RootDataPath);
				dataAdapter.InitializeFiles();
				logger.DataAdapter = dataAdapter;
				this.Loggers.Add(logger);
			}
			return logger;
		}

		#endregion
		#region Types
		/// <summary>
		/// <para><see cref = "BriteNo.EvaluationContainerOffline.TimeSelection" /></para>
		/// </summary>
		/// <para><seealso cref = "BriteNo.EvaluationContainerOffline.TimeSelection" /></para>
		public enum TimeSelectionType
		{
			/// <summary>
			/// All measurements from all loggers
			/// </summary>
			All, 
			/// <summary>
			/// Individual selection given by TimeSelectionBounds
			/// </summary>
			Selection,
			/// <summary>
			/// First day with measured data
			/// </summary>
			FirstDay,
			/// <summary>
			/// First month with measured data
			/// </summary>
			FirstMonth,
			/// <summary>
			/// First year with measured data
			/// </summary>
			FirstYear,
			/// <summary>
			/// Last day with measured data
			/// </summary>
			LastDay,
			/// <summary>
			/// Last month with measured data
			/// </summary>
			LastMonth,
			/// <summary>
			/// Last year with measured data
			/// </summary>
			LastYear,
		}
		#endregion
	}
}
