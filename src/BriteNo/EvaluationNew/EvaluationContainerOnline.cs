using System;
using System.ComponentModel;
using System.Resources;
using System.Reflection;

namespace BriteNo.EvaluationNew 
{
	/// <summary>
	/// <para>EvaluationContainerOnline represents a container with evaluations designed for
	/// online loggers. It derives from EvaluationContainer.</para>
	/// <seealso  cref = "BriteNo.EvaluationContainer" />
	/// </summary>
	public class EvaluationContainerOnline : EvaluationContainer
	{
		#region Properties
		
		private CDLProtocol _Protocol;
		/// <summary>
		/// Logger communication interface
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public CDLProtocol Protocol
		{
			get
			{
				return _Protocol;
			}
			set
			{
				_Protocol = value;
			}
		}
		
		/// <summary>LoggerData object of the single logger this evaluation handles.</summary>
		public LoggerData Logger
		{
			get
			{
				if (Loggers == null || Loggers.Count == 0)
				{
					throw new Exception("EvaluationContainerOffline: Loggers were not initialized");
				}
				return Loggers[0];
			}
		}
		
		/// <summary>
		/// LoggerDataAdapterOnline object of the single logger this evaluation handles.
		/// </summary>
		public LoggerDataAdapterOnline DataAdapter
		{
			get
			{
				return (LoggerDataAdapterOnline) this.Logger.DataAdapter;
			}
		}
		
		private int _DownloadInterval;
		/// <summary>
		/// Time (in seconds) between timer-initiated downloads of new data from the logger.
		/// If a download takes longer than this interval, another download will start immedially
		/// after the former one. In general the GUI tends to overwork in online mode unless
		/// DownloadInterval and TimeScale are set to appropriate high values so that the amount
		/// of data evaluated out and displayed at any time is limited.
		/// </summary>
		public int DownloadInterval
		{
			get
			{
				return _DownloadInterval;
			}
			set
			{
				_DownloadInterval = value;
			}
		}
		
		private int _TimeScale;
		/// <summary>
		/// A predefined frame-selection which is applied at system startup.
		/// Displayed curves range from "max time scale" (measurements of the last DisplayTicks *
		/// TimeScale seconds) to the measurements evaluated from the first DownloadInterval.
		/// See also DownloadInterval and DisplayTicks.
		/// </summary>
		public int TimeScale
		{
			get
			{
				return _TimeScale;
			}
			set
			{
				_TimeScale = value;
			}
		}
		
		private int _DisplayTicks;
		/// <summary>
		/// A predefined frame-selection which is applied at system startup.
		/// Displayed curves range from "max time scale" (measurements of the last DisplayTicks *
		/// TimeScale seconds) to the measurements evaluated from the first DownloadInterval.
		/// See also DownloadInterval and TimeScale.
		/// </summary>
		public int DisplayTicks
		{
			get
			{
				return _DisplayTicks;
			}
			set
			{
				_DisplayTicks = value;
			}
		}
		#endregion
		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the EvaluationContainerOnline class
		/// providing the online connection to the logger.
		/// </summary>
		/// <param name = "protocol"> Protocol providing the online connection to the logger. It 
		/// is used in the constructor to create the online logger data object and setup the 
		/// data adapter for online mode. It is also stored as the container's internal protocol
		/// to be used to access data and device settings from the logger. </param>
		public EvaluationContainerOnline(CDLProtocol protocol)
		{
			_Protocol = protocol;
			// The logger must exist from construction on, because Logger and DataAdapter throw or
			// fail while Loggers is empty.
			createOnlineLogger(protocol);
			// Defaults: a download every 5 seconds, and a history of 60 * 10 = 600 seconds shown
			// before the first evaluation.
			_DownloadInterval = 5;
			_TimeScale = 60;
			_DisplayTicks = 10;
			// This is the reference point for getMaxInterval and getEvaluateInterval.
			// InitDisplayInterval may move it later.
			this.timeOfFirstEvaluation = System.DateTime.Now;
		}
		
		/// <summary>
		/// Initializes a new instance of the EvaluationContainerOnline as a copy of an existing
		/// one. This constructor is called internally for performance reasons as part of the
		/// clone method, end user should use Clone method instead of this constructor.
		/// <para> Note that the base constructor EvaluationContainer(source) does not create actual
		/// copies of loggers and channels, but only copies references to loggers and channels of
		/// the source evaluation container. These need to be substituted once Clone method is
		/// called.</para>
		/// </summary>
		/// <param name = "source"> Source evaluation container </param>
		public EvaluationContainerOnline(EvaluationContainerOnline source) : base(source)
		{
			// The copy shares the same protocol object, so both containers talk over one
			// connection.
			_Protocol = source._Protocol;
			_DownloadInterval = source._DownloadInterval;
			_TimeScale = source._TimeScale;
			_DisplayTicks = source._DisplayTicks;
			this.timeOfFirstEvaluation = source.timeOfFirstEvaluation;
		}

		#endregion
		
		#region Public methods
		
		/// <summary>
		/// <para>Initializes the display interval</para>
		/// </summary>
		public override void InitDisplayInterval(System.DateTime timeOfFirstEvaluation)
		{
			this.timeOfFirstEvaluation = timeOfFirstEvaluation;
			// The display runs from the start of the history window up to the first evaluation,
			// not up to the latest download.
			DisplayInterval = new ClosedTimeInterval(this.MaxInterval.LowerBound, timeOfFirstEvaluation);
		}
		
		/// <summary>
		/// <para>Update the mean interval (if <see cref="EvaluationContainer.AutomaticMeanInterval"/> is true)</para>
		/// </summary>
		public override void UpdateMeanInterval()
		{
			if (AutomaticMeanInterval)
			{
				// With automatic averaging there is one mean value per download, e.g. 5 seconds
				// when DownloadInterval is 5.
				MeanInterval = new MeanInterval(DownloadInterval, BriteNo.MeanInterval.UnitType.Second);
			}
		}
		
		/// <summary>
		/// <para>Evaluation: Insert Basic Online</para>
		/// <para>Channel selection is made via names as these are the only identifiers
		/// in online mode which are constant after devices have been disconnected / reconnected.</para>
		/// <seealso cref = "BriteNo.EvaluationContainer.InsertBasicEvaluation(int, int, System.Type, ChannelData[], string[], string, double?)" />
		/// </summary>
		public EvaluationNew.Evaluation InsertBasicEvaluationOnline(int index, int curveIndex, string[] channelNames, string[] operations, string operationForConstant, double? constant)
		{
			ChannelData[] channels;
			channels = new ChannelData[channelNames.Length];
			int i;
			// Every name must resolve to a channel, or the whole insert is aborted with an
			// exception before anything is inserted. An empty name array gives an evaluation
			// without channels.
			for (i = 0; i < channels.Length; i++)
			{
				channels[i] = Logger.GetChannelByName(channelNames[i]);
				if (channels[i] == null)
				{
					throw new Exception("EvaluatorOnline: Channel not found");
				}
			}
			// Online basic evaluations are always of type EvaluationAllValues, so the evaluation
			// type is not a parameter here.
			return InsertBasicEvaluation(index, curveIndex, typeof(EvaluationAllValues), channels, operations, operationForConstant, constant);
		}
		/// <summary>
		/// <para>Evaluation: Add Basic Online</para>
		/// <seealso cref = "InsertBasicEvaluationOnline" />
		/// </summary>
		public EvaluationNew.Evaluation AddBasicEvaluationOnline(string[] channelNames, string[] operations, string operationForConstant, double? constant)
		{
			return this.InsertBasicEvaluationOnline(Evaluations.Count, GetEvaluationCount(false), channelNames, operations, operationForConstant, constant);
		}
		
		/// <summary>
		/// Returns false instead of throwing for null input. Channels are matched by name and
		/// position, so the same names in another order do not match. The y range is compared as
		/// exact doubles.
		/// </summary>
		public bool BasicEvaluationParamsMatch(EvaluationNew.Evaluation evaluation, string[] channelNames, string[] operations, string operationForConstant, double? constant, double yRangeFrom, double yRangeTo)
		{
			if (evaluation == null)
			{
				return false;
			}
			
			if (channelNames == null || operations == null)
			{
				return false;
			}
			if (channelNames.Length != evaluation.Channels.Length || operations.Length != evaluation.Operations.Length)
			{
				return false;
			}
			
			int i;
			for (i = 0; i < channelNames.Length; i++)
			{
				if (channelNames[i] != evaluation.Channels[i].ChannelName)
				{
					return false;
				}
			}
			
			for (i = 0; i < operations.Length; i++)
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
			
			// Nullable comparison: null equals null, but null never equals a value.
			if (
				constant != evaluation.Constant)
			{
				return false;
			}
			
			if (yRangeFrom != evaluation.CurveSettings.RangeFrom)
			{
				return false;
			}
			
			if (yRangeTo != evaluation.CurveSettings.RangeTo)
			{
				return false;
			}
			
			return true;
		}
		
		/// <summary>
		/// Load settings from logger device file and from local file storage. Inform observers.
		/// </summary>
		public void LoadLoggerSettings(BackgroundWorker worker, bool keepConnection)
		{
			// The worker is kept in a field so that the testTerminate and showProgress callbacks
			// can reach it. It is cleared again in the outer finally block.
			this.worker = worker;
			try
			{
				// The callbacks are hooked before Connect so that connecting can already report
				// progress and be cancelled. They are detached in a finally block even if Connect
				// throws.
				Protocol.Communicator.OnTestTerminate = new SelmeVia.Communication.TestTerminateProc(testTerminate);
				Protocol.Communicator.OnShowProgress = new SelmeVia.Communication.ShowStrProc(showProgress);
				try
				{
					Protocol.Connect();
					try
					{
						AsyncWorker.ReportProgress(rsLoadingLogger, worker);
						DataAdapter.LoadLoggerSettings(worker);
						AsyncWorker.ReportProgress(rsPreparingEvaluation, worker);
						// The order matters. prepareEvaluations needs the channels loaded by
						// DataAdapter.LoadLoggerSettings, and initProperties needs the evaluations
						// to compute MaxInterval.
						prepareEvaluations();
						initProperties();
						// This single step is the "1 +" counted in
						// GetLoadLoggerSettingsProgressCount.
						AsyncWorker.StepProgress(worker);

						// Get data
						AsyncWorker.ReportProgress(rsLoadingValues, worker);
						this.DataAdapter.InitDetailed(worker);
					}
					finally
					{
						// With keepConnection the protocol stays open for later downloads, and the
						// caller is responsible for closing it.
						if (!keepConnection)
						{
							Protocol.Close();
						}
					}
				}
				finally
				{
					Protocol.Communicator.OnTestTerminate = null;
					Protocol.Communicator.OnShowProgress = null;
				}
			}
			finally
			{
				this.worker = null;
			}
		}
		
		/// <summary>
		/// Called by online evaluation form to get the number of progress steps to pass
		/// to LoadLoggerSettings method's BackgroundWorker worker.
		/// </summary>
		public int GetLoadLoggerSettingsProgressCount()
		{
			// The total must match the steps reported during LoadLoggerSettings: one own step plus
			// the steps of the two adapter calls.
			return 1 + DataAdapter.GetLoadLoggerSettingsProgressCount() + DataAdapter.GetInitDetailedProgressCount();
		}

		/// <summary>
		/// Runs the evaluations (all, or only the active ones) over the evaluate interval, which
		/// downloads the new values from the logger. Callbacks and connection as in
		/// LoadLoggerSettings.
		/// </summary>
		public void CreateAndRunEvaluations(BackgroundWorker worker, bool onlyActive, bool keepConnection)
		{
			this.worker = worker;
			try
			{
				Protocol.Communicator.OnTestTerminate = new SelmeVia.Communication.TestTerminateProc(testTerminate);
				Protocol.Communicator.OnShowProgress = new SelmeVia.Communication.ShowStrProc(showProgress);
				try
				{
					Protocol.Connect();
					try
					{
						foreach (EvaluationNew.Evaluation evaluation in GetEvaluations(onlyActive))
						{
							if (AsyncWorker.CheckCancellation(worker))
								break;
							evaluation.Evaluate(EvaluateInterval, worker);
						}
					}
					finally
					{
						if (!keepConnection)
						{
							Protocol.Close();
						}
					}
				}
				finally
				{
					Protocol.Communicator.OnTestTerminate = null;
					Protocol.Communicator.OnShowProgress = null;
				}
			}
			finally
			{
				this.worker = null;
			}
		}

		/// <summary>
		/// Number of progress steps CreateAndRunEvaluations reports for the same evaluations.
		/// </summary>
		public int GetGetEvaluationsProgressCount(bool onlyActive)
		{
			int count = 0;
			foreach (EvaluationNew.Evaluation evaluation in GetEvaluations(onlyActive))
			{
				count += evaluation.GetEvaluateProgressCount();
			}
			return count;
		}

		#endregion
		#region Protected methods
		protected override ClosedTimeInterval getMaxInterval()
		{
			System.DateTime lowerBound;
			System.DateTime upperBound;
			
			// The history window reaches back TimeScale * DisplayTicks seconds, e.g. 60 * 10 = 600
			// seconds before the first evaluation.
			lowerBound = timeOfFirstEvaluation.AddSeconds((- TimeScale) * DisplayTicks);
			
			upperBound = ((LoggerDataAdapterOnline) this.Logger.DataAdapter).LastUpdateTime;
			// MinValue means nothing has been downloaded yet, so the interval ends at the first
			// evaluation instead.
			if (upperBound == System.DateTime.MinValue)
			{
				return new ClosedTimeInterval(lowerBound, timeOfFirstEvaluation);
			}
			return new ClosedTimeInterval(lowerBound, upperBound);
		}
		protected override ClosedTimeInterval getEvaluateInterval()
		{
			// A display that ends before the first evaluation is evaluated in full. Otherwise the
			// lower bound is clipped to the first evaluation, e.g. a display from 10 minutes
			// before to 2 minutes after gives only those last 2 minutes.
			if (DisplayInterval.UpperBound <= timeOfFirstEvaluation)
			{
				return new ClosedTimeInterval(DisplayInterval);
			}
			else
			{
				System.DateTime lowerBound;
				lowerBound = DisplayInterval.LowerBound;
				if (timeOfFirstEvaluation > lowerBound)
				{
					lowerBound = timeOfFirstEvaluation;
				}
				return new ClosedTimeInterval(lowerBound, DisplayInterval.UpperBound);
			}
		}

		protected override void buildLoadedContainer(EvaluationContainer loadedContainer)
		{
			base.buildLoadedContainer(loadedContainer);
			foreach (LoggerData logData in loadedContainer.Loggers)
			{
				// Loaded loggers get online adapters bound to this container's protocol, replacing
				// whatever adapters they were loaded with.
				logData.DataAdapter = new LoggerDataAdapterOnline(logData, Protocol);
				foreach (ChannelData chData in logData.Channels)
				{
					chData.DataSource = new ChannelDataSourceOnline(chData);
				}
			}
		}
		protected override void copyFromLoadedContainer(EvaluationContainer loadedContainer)
		{
			base.copyFromLoadedContainer(loadedContainer);
			EvaluationContainerOnline ctr = (EvaluationContainerOnline) loadedContainer;
			DownloadInterval = ctr.DownloadInterval;
			TimeScale = ctr.TimeScale;
			DisplayTicks = ctr.DisplayTicks;
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Create a logger which stands for online-session. This online logger can be saved
		/// to evaluation files and reloaded as an offline logger.
		/// </summary>
		/// <param name = "protocol"> Protocol providing the online connection to the logger. It 
		/// will be used in online mode to load all data. </param>
		private void createOnlineLogger(CDLProtocol protocol)
		{
			LoggerData logger;
			logger = new LoggerData();
			logger.DataAdapter = new LoggerDataAdapterOnline(logger, protocol);
			// These fixed names form the key under which curve settings are stored and looked up
			// in SaveSettings and prepareEvaluations.
			logger.Area = "Online";
			logger.Site = "Online";
			logger.LoggerName = "Online";
			this.Loggers.Add(logger);
		}	
		/// <summary>
		/// Called by LoadLoggerSettings. Create basic (=level0) evaluations for each logger
		/// channel (giving its raw values). These will be left inactive and serve as the
		/// source for more complex evaluations.
		/// </summary>
		private void prepareEvaluations()
		{
			EvaluationNew.Evaluation eval;
			OnLineCurveSettings curveSettings;
			
			// All existing evaluations are discarded and rebuilt from the device's current channel
			// list.
			Evaluations.Clear();
			foreach (ChannelData chData in Logger.Channels)
			{
				string[] channelNames;
				channelNames = new string[]{chData.ChannelName};
				// The channel name is passed in the channel-name position. There are no operations
				// and no constant, so the evaluation yields the raw values.
				eval = AddBasicEvaluationOnline(channelNames, new string[]{}, "", null);
				eval.DisplayUnit = chData.DisplayUnit;
				curveSettings = null;
				// Stored curve settings win over the channel's own range. The channel range is
				// used when no settings are loaded or no entry exists.
				if (_Settings != null)
				{
					curveSettings = _Settings.GetCurveSettings(this.Logger.Area, this.Logger.Site, this.Logger.LoggerName, chData.ChannelName);
				}
				if (curveSettings != null)
				{
					eval.CurveSettings.RangeFrom = curveSettings.RangeFrom;
					eval.CurveSettings.RangeTo = curveSettings.RangeTo;
				}
				else
				{
					eval.CurveSettings.RangeFrom = chData.RangeFrom;
					eval.CurveSettings.RangeTo = chData.RangeTo;
				}
			}
		}
		/// <summary>
		/// Called by LoadLoggerSettings. Initialization of properties of the evaluation.
		/// </summary>
		private void initProperties()
		{
			// Set display interval to max display interval. 
			DisplayInterval = new ClosedTimeInterval(MaxInterval);
			// The display interval must be set first, because it is derived from MaxInterval.
			this.MeanInterval = DefaultMeanInterval;
		}

		// The following is needed to pass parts of the online evaluation container's 
		// functionality to EvaluationsOnlineForm's background worker for execution.
		System.DateTime timeOfFirstEvaluation;
		BackgroundWorker worker;
		private bool testTerminate()
		{
			return AsyncWorker.CheckCancellation(worker);
		}
		private void showProgress(string message)
		{
			AsyncWorker.ReportProgress(message, !ApplicationOptions.LogCommunication, worker);
		}

		#endregion
		
#region Save/Load settings
		private OnLineMonitorSettings _Settings;
		
		internal void LoadSettings()
		{
			// Load may return null. In that case the constructor defaults stay in place.
			// DisplayTicks is not part of the stored settings.
			_Settings = OnLineMonitorSettings.Load();
			if (_Settings != null)
			{
				_DownloadInterval = _Settings.TimerInterval;
				_TimeScale = _Settings.TimeScale;
			}
		}
		internal void SaveSettings()
		{
			// Existing stored settings are loaded first so that entries for other loggers and
			// channels are kept when saving.
			if (_Settings == null)
			{
				_Settings = OnLineMonitorSettings.Load();
				if (_Settings == null)
				{
					_Settings = new OnLineMonitorSettings();
				}
			}

			_Settings.TimerInterval = _DownloadInterval;
			_Settings.TimeScale = _TimeScale;
			
			foreach (EvaluationNew.Evaluation eval in Evaluations)
			{
				// Only active single-channel evaluations are stored, keyed by logger and channel
				// name, because that is how prepareEvaluations looks them up.
				if (eval.IsActive && eval.Channels.Length == 1)
				{
					OnLineCurveSettings curveSettings;
					curveSettings = new OnLineCurveSettings(this.Logger.Area,
														this.Logger.Site,
														this.Logger.LoggerName,
														eval.Channels[0].ChannelName,
														eval.CurveSettings.RangeFrom,
														eval.CurveSettings.RangeTo);
					_Settings.StoreCurveSettings(curveSettings);
				}
			}
			
			_Settings.Save();
		}
		
#endregion

#region From Resources
		private static ResourceManager rm = new ResourceManager(typeof(BriteNo.EvaluationNew.EvaluationContainerOnline).FullName, Assembly.GetExecutingAssembly());
		// Message strings shown to user (from resources)
		internal static string rsLoadingLogger{get{return rm.GetString("LoadingLoggerSettings");}}
		internal static string rsPreparingEvaluation{get{return rm.GetString("PreparingEvaluation");}}
		internal static string rsLoadingValues{get{return rm.GetString("LoadingLoggerValues");}}
#endregion
	}
}
