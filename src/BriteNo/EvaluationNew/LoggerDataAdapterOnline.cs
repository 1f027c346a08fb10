/*
 * Connects a logger to the evaluation over a live CDLProtocol link, so all data comes from
 * commands sent to the device. LoadLoggerSettings initialises the protocol with the logger ID and
 * reads identification, comment, clock, channel states and status bytes. It then adds up to six
 * channels with online data sources and reads their measuring and display parameters. InitDetailed
 * and UpdateDetailed drain the data events pending in the shared LoggerDataContainer into each
 * channel's source, placing pulse events at the previous pulse time. Progress is reported in fixed
 * steps whose totals the Get...ProgressCount methods return; precomputed data is not offered, so
 * those hooks are empty.
 */
using System;
using System.Text;
using System.ComponentModel;

namespace BriteNo.EvaluationNew
{
    public sealed class LoggerDataAdapterOnline
        : LoggerDataAdapter
    {
        private CDLProtocol _Protocol;
        /// <summary>
        /// Logger clock time up to which data has been requested; DateTime.MinValue until
        /// LoadLoggerSettings reads the clock, then advanced by UpdateDetailed.
        /// </summary>
        private DateTime _LastUpdateTime;
        /// <summary>
        /// Logger clock minus PC clock at load: a logger reading 10:00:05 while the PC reads
        /// 10:00:00 gives plus five seconds.
        /// </summary>
        private TimeSpan _LoggerTimeShift;
        private string _LoggerID;

        /// <summary>
        /// Shares the protocol and the logger ID and supplies the data events that readDetailed
        /// drains.
        /// </summary>
        private LoggerDataContainer loggerContainer;

        //-----------------------------------------------------------------------------------------
        public LoggerDataAdapterOnline(LoggerData logger, CDLProtocol protocol)
            : base(logger)
        {
            _Protocol = protocol;

            loggerContainer = new LoggerDataContainer();
            loggerContainer.Protocol = protocol;

            _LastUpdateTime = DateTime.MinValue;

            // Every channel already in Logger must have a ChannelDataSourceOnline, or the cast in
            // initPulseTimeStamps throws; the PC clock serves until the logger clock is read.
            initPulseTimeStamps(DateTime.Now);
        }
        //-----------------------------------------------------------------------------------------
        public CDLProtocol Protocol { get { return _Protocol; } }
        //-----------------------------------------------------------------------------------------
        public DateTime LastUpdateTime { get { return _LastUpdateTime; } }
        //-----------------------------------------------------------------------------------------
        public TimeSpan LoggerTimeShift { get { return _LoggerTimeShift; } }
        //-----------------------------------------------------------------------------------------
        public string LoggerID
        {
            // Write-only; the ID is kept for Protocol.Init and passed on to the container, so it
            // has to be set before LoadLoggerSettings.
            set
            {
                _LoggerID = value;
                if (loggerContainer != null)
                    loggerContainer.LoggerID = value;
            }
        }
        //-----------------------------------------------------------------------------------------
        public void LoadLoggerSettings(BackgroundWorker worker)
        {
            AsyncWorker.ReportProgress(rsLoadingLogger, worker);

            Protocol.Init(_LoggerID);

            readLoggerIdentification(worker);
            AsyncWorker.StepProgress(worker);
            readLoggerComment(worker);
            AsyncWorker.StepProgress(worker);

            // The logger's own clock becomes the reference: it sets the last update time, the
            // shift against the PC and the pulse start time of the channels present so far.
            _LastUpdateTime = readLoggerDateAndTime();
            _LoggerTimeShift = _LastUpdateTime - DateTime.Now;
            initPulseTimeStamps(_LastUpdateTime);

            CDLAnswerChannelStatus status = readChannelStates(worker);
            CDLAnswerStatusBytes statusBytes = readStatusBytes(worker);
            AsyncWorker.StepProgress(worker);

            // Channels per group of four as read from status byte 4; -1 is taken as 4, a full
            // group.
            int channelCount = ((LoggerStatusByte4)statusBytes.StatusByte[4]).ChannelCount;
            if (channelCount == -1)
                channelCount = 4;

            // Channel numbers 0 to 7 are checked, and i % 4 is the position within a group. So
            // with a count of 2, only numbers 0, 1, 4 and 5 qualify, and only if enabled. Loading
            // stops on cancellation or once six channels exist.
            for (int i = 0; i < 8; i++)
            {
                if (AsyncWorker.CheckCancellation(worker)
                    || Logger.Channels.Count >= 6)
                {
                    break;
                }

                if (status.IsEnabled(i) && ((i % 4) < channelCount))
                {
                    DataFileDetailedDataEventChannel channelId = (DataFileDetailedDataEventChannel)i;
                    AsyncWorker.ReportProgress(rsLoadingChannel + " " + channelId.ToString(), worker);
                    
                    string channelName = readChannelIdentification(i, worker);
                    ChannelData channel = Logger.AddChannel(channelName);
                    // The new channel gets an online data source whose pulse start time is the
                    // logger clock, since initPulseTimeStamps ran before the channel existed.
                    channel.DataSource = new ChannelDataSourceOnline(channel);
                    ((ChannelDataSourceOnline)channel.DataSource).InitPulseTimeStamp(_LastUpdateTime);
                    channel.ChannelID = channelId;
                    AsyncWorker.StepProgress(worker);
                    
                    // Pulse channels read unit and pulse value, then display factor and unit.
                    // Analog channels read unit and scale, and are shown in the measuring unit
                    // with factor 1.
                    if (channel.IsPulse)
                        readPulseMeasuringParameters(channel, worker);
                    else
                        readAnalogMeasuringParameters(channel, worker);
                    AsyncWorker.StepProgress(worker);

                    if (channel.IsPulse)
                        readPulseDisplayParameters(channel, worker);
                    else
                    {
                        channel.DisplayFactor = 1.0;
                        channel.DisplayUnit = channel.MeasuringUnit;
                    }
                    AsyncWorker.StepProgress(worker);
                }
                else
                    AsyncWorker.StepProgress(3, worker);
            }
        }
        //-----------------------------------------------------------------------------------------
        public int GetLoadLoggerSettingsProgressCount()
        {
            // 27 steps: one each after the identification, comment and status reads, then three
            // for each of the eight channel numbers, skipped numbers included through
            // StepProgress(3).
            return 27;
        }
        //-----------------------------------------------------------------------------------------
        public override void UpdateDetailed(ChannelData channel, ClosedTimeInterval timeInterval, ref int dayPeriodStart, ref int dayPeriodEnd, BackgroundWorker worker)
        {
            // Reads only when the requested interval reaches past the last read; the single
            // progress step is reported either way, matching GetUpdateDetailedProgressCount.
            if (timeInterval.UpperBound > _LastUpdateTime)
            {
                _LastUpdateTime = timeInterval.UpperBound;
                readDetailed(worker);
            }
            AsyncWorker.StepProgress(worker);

            // Die Logger-Daten werden bis zum letztmöglichen Zeitpunkt ausgewertet
            dayPeriodStart = 0;
            // The whole day from hour 0 to 24 is returned regardless of the values passed in.
            dayPeriodEnd = 24;
        }
        //-----------------------------------------------------------------------------------------
        public override int GetUpdateDetailedProgressCount()
        {
            return 1;
        }
        //-----------------------------------------------------------------------------------------
        public override void ClearDetailed()
        {
        }
        //-----------------------------------------------------------------------------------------
        public override void UpdatePreComputed(ChannelData channel, MeanInterval meanInterval, BackgroundWorker worker)
        {
        }
        //-----------------------------------------------------------------------------------------
        public override int GetUpdatePreComputedProgressCount()
        {
            // Zero, as UpdatePreComputed does no work.
            return 0;
        }
        //-----------------------------------------------------------------------------------------
        public override void ClearPreComputed()
        {
        }
        //-----------------------------------------------------------------------------------------
        public void InitDetailed(BackgroundWorker worker)
        {
            // Drains every data event pending at this point into the channels, with one progress
            // step in total.
            readDetailed(worker);
            AsyncWorker.StepProgress(worker);
        }
        //-----------------------------------------------------------------------------------------
        public int GetInitDetailedProgressCount()
        {
            return 1;
        }
        //-----------------------------------------------------------------------------------------
        protected override bool getSupportsPreComputed()
        {
            // Precomputed data is not offered; the matching hooks above are empty.
            return false;
        }
        //-----------------------------------------------------------------------------------------
        private void readLoggerIdentification(BackgroundWorker worker)
        {
            // Each read sends one command and casts the answer to the type that command yields;
            // any other answer type throws InvalidCastException.
            CDLAnswer answer = Protocol.SendCommand(new CDLCommandReadLoggerIdentification());
            CDLAnswerLoggerIdentification identification = (CDLAnswerLoggerIdentification)answer;
            
            Logger.Area = identification.Area;
            Logger.Site = identification.Site;
            Logger.LoggerName = identification.Logger;
        }
        //-----------------------------------------------------------------------------------------
        private void readLoggerComment(BackgroundWorker worker)
        {
            CDLAnswer answer = Protocol.SendCommand(new CDLCommandReadLoggerComment());
            CDLAnswerLoggerComment comment = (CDLAnswerLoggerComment)answer;
            
            Logger.Comment = comment.Comment;
        }
        //-----------------------------------------------------------------------------------------
        private CDLAnswerChannelStatus readChannelStates(BackgroundWorker worker)
        {
            return (CDLAnswerChannelStatus)Protocol.SendCommand(new CDLCommandReadChannelStatus());
        }
        //-----------------------------------------------------------------------------------------
        private CDLAnswerStatusBytes readStatusBytes(BackgroundWorker worker)
        {
            // Asks for status bytes 4 to 6; LoadLoggerSettings takes the channel count from byte
            // 4.
            return (CDLAnswerStatusBytes)Protocol.SendCommand(new CDLCommandReadStatusBytes(StatusBytesRequest.S4to6));
        }
        //-----------------------------------------------------------------------------------------
        private DateTime readLoggerDateAndTime()
        {
            CDLAnswer answer = Protocol.SendCommand(
                new CDLCommandReadDateAndTime(LoggerDateAndTimeRequest.LoggerDateAndTime));
            CDLAnswerDateAndTime dateAndTime = (CDLAnswerDateAndTime)answer;

            return dateAndTime.DateTime;
        }
        //-----------------------------------------------------------------------------------------
        private string readChannelIdentification(int channelNo, BackgroundWorker worker)
        {
            CDLAnswer answer = Protocol.SendCommand(new CDLCommandReadChannelIdentification(channelNo));
            CDLAnswerChannelIdentification channelIdentification = (CDLAnswerChannelIdentification)answer;

            return channelIdentification.ChannelName;
        }
        //-----------------------------------------------------------------------------------------
        private void readPulseDisplayParameters(ChannelData channel, BackgroundWorker worker)
        {
            // Display factor and unit are read after the measuring parameters, so RangeTo is
            // computed again here with the factor just read: a pulse value of 0.5 and a factor of
            // 0.01 give 50.
            CDLAnswer answer = Protocol.SendCommand(new CDLCommandReadChannelMeasuringInformation(
                (int)channel.ChannelID, ChannelMeasuringInformationRequest.DisplayUnitFactor));
            CDLAnswerChannelMeasuringInformationDisplay measuringInfo =
                (CDLAnswerChannelMeasuringInformationDisplay)answer;

            channel.DisplayFactor = measuringInfo.DisplayFactor;
            channel.DisplayUnit = measuringInfo.DisplayUnit;

            // RangeTo wird mit Display-Faktor umgerechnet angezeigt
            if ((channel.DisplayFactor != 0) && (channel.PulseValue != 0))
                channel.RangeTo = channel.PulseValue / channel.DisplayFactor;
        }
        //-----------------------------------------------------------------------------------------
        private void readPulseMeasuringParameters(ChannelData channel, BackgroundWorker worker)
        {
            CDLAnswer answer = Protocol.SendCommand(new CDLCommandReadChannelMeasuringParameters((int)channel.ChannelID));
            CDLAnswerChannelMeasuringParametersDigital measuringParam = (CDLAnswerChannelMeasuringParametersDigital)answer;
            
            channel.MeasuringUnit = measuringParam.MeasuringUnit;
            // RangeTo is only derived when both values are non-zero, which avoids division by zero
            // and otherwise keeps the previous RangeTo. The factor used here is whatever the
            // channel held before its display parameters were read.
            channel.PulseValue = measuringParam.PulseValue;
            
            // RangeTo wird mit Display-Faktor umgerechnet angezeigt
            if ((channel.DisplayFactor != 0) && (channel.PulseValue != 0))
                channel.RangeTo = channel.PulseValue / channel.DisplayFactor;
        }
        //-----------------------------------------------------------------------------------------
        private void readAnalogMeasuringParameters(ChannelData channel, BackgroundWorker worker)
        {
            CDLAnswer answer = Protocol.SendCommand(new CDLCommandReadChannelMeasuringParameters((int)channel.ChannelID));
            CDLAnswerChannelMeasuringParametersAnalog measuringParam = (CDLAnswerChannelMeasuringParametersAnalog)answer;
            
            channel.MeasuringUnit = measuringParam.MeasuringUnit;
            channel.RangeFrom = measuringParam.LowerScale;
            channel.RangeTo = measuringParam.UpperScale;
        }
        //-----------------------------------------------------------------------------------------
        private void readDetailed(BackgroundWorker worker)
        {
            // Drains the container until it returns null or the worker is cancelled; events for
            // channels not in Logger are dropped.
            DataFileDetailedDataEventValue dataEvent = null;
            do
            {
                if (AsyncWorker.CheckCancellation(worker))
                    return;

                dataEvent = loggerContainer.GetNextDataEvent(DataFileDetailedData.AnyChannel);
                if (dataEvent != null)
                {
                    ChannelData userChannel = Logger.GetChannelById(dataEvent.Channel);
                    if (userChannel != null)
                    {
                        ChannelDataSourceOnline dataSource = (ChannelDataSourceOnline)userChannel.DataSource;
                        // Analog events are stored at their own time stamp, with the value used
                        // both as value and as counter.
                        if (dataEvent.ChannelMode == DataFileDetailedChannelMode.Analog)
                            dataSource.AddNextValue(new ValueAtTime(dataEvent.TimeStamp, dataEvent.Value, dataEvent.Value));
                        else
                        {
                            // A pulse value is stored at the previous pulse time with the previous
                            // counter reading; then the current time stamp and counter become the
                            // previous ones. Events at 10:00 (counter 100) and 10:15 (value 5)
                            // yield value 5 at 10:00 with counter 100.
                            dataSource.AddNextValue(new ValueAtTime(dataSource.PrevPulseTimeStamp, dataEvent.Value, dataSource.PrevPulseCounterValue));
                            dataSource.PrevPulseTimeStamp = dataEvent.TimeStamp;
                            dataSource.PrevPulseCounterValue = dataEvent.MeasuredValue;
                        }
                    }
                }
            } while (dataEvent != null);
        }
        //-----------------------------------------------------------------------------------------
        private void initPulseTimeStamps(DateTime timeStamp)
        {
            // Sets the pulse start time of every current channel; each must have a
            // ChannelDataSourceOnline.
            foreach (ChannelData userChannel in Logger.Channels)
            {
                ChannelDataSourceOnline dataSource = (ChannelDataSourceOnline)userChannel.DataSource;
                dataSource.InitPulseTimeStamp(timeStamp);
            }
        }
        //-----------------------------------------------------------------------------------------
        // Resources
        //
        private static System.Resources.ResourceManager rm =
            new System.Resources.ResourceManager("BriteNo.EvaluationNew.LoggerDataAdapterOnline",
                System.Reflection.Assembly.GetExecutingAssembly());

        internal static string rsLoadingLogger { get { return rm.GetString("LoadingLoggerInfo"); } }
        internal static string rsLoadingChannel { get { return rm.GetString("LoadingInfoFromChannel"); } }
        internal static string rsUpdatingValues { get { return rm.GetString("UpdatingLoggerValues"); } }
    }
}
