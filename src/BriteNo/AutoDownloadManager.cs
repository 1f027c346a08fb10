/*
 * Runs scheduled downloads for stored loggers, one logger at a time, driven by a one-shot timer.
 * Each tick picks the logger due earliest, claims its connection and its Lock, then chains
 * download, optional evaluation and export through three async workers whose callbacks start the
 * next stage. The field loggerToRun marks a run in progress: a tick sets it, endAutoDownload
 * clears it from whichever thread a worker finishes on, and RunStatus reads it. Log lines and
 * progress go to the log form through the owner's BeginInvoke and to a UTF-8 file that
 * CheckLogSize trims. Only Start arms the timer and opens the log writer; Stop disarms the timer,
 * closes the writer and cancels work.
 */
namespace BriteNo
{
    using BriteNo.EvaluationNew;
    using SelmeVia.Communication;
    using System;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public class AutoDownloadManager
    {
        /// <summary>
        /// Logger of the run in progress, or null when idle; a tick only starts a new run while
        /// this is null, and it is swapped with Interlocked.Exchange because ticks and worker
        /// callbacks run on different threads.
        /// </summary>
        private StoredLogger loggerToRun;
        /// <summary>
        /// Address whose connection is registered with CDLConnectionManager; it is kept after a run
        /// so the next logger due on the same address reuses the connection and communicator.
        /// </summary>
        private LoggerAddress currentChannelAddress;
        /// <summary>
        /// Communicator for currentChannelAddress; set to null when the channel is released so the
        /// next claimed address gets a new one.
        /// </summary>
        private Communicator communicator;
        private CDLProtocol protocol;
        private AsyncLoggerDownloader workerDownload;
        private AsyncEvaluator workerEvaluate;
        private AsyncLoggerExporter workerExport;
        /// <summary>
        /// Last error text written; an equal message is not written again, so an error repeating
        /// every tick appears once until a new run resets this.
        /// </summary>
        private string lastError = null;
        /// <summary>
        /// Delay in milliseconds from the end of one tick to the next; the timer is re-armed by
        /// each tick rather than given a period.
        /// </summary>
        private const int TIMER_PERIOD = 1000;
        /// <summary>
        /// Size in bytes (1,048,576) above which CheckLogSize trims the log file.
        /// </summary>
        private const int MAX_LOG_SIZE = 1048576;
        private System.Threading.Timer downloadTimer;
        private bool enabled;
        private FormAutoDownloadLog form;
        private TextWriter log;
        private Form owner;

        public AutoDownloadManager(Form owner)
        {
            this.owner = owner;
            // Due time and period of -1 leave the timer disarmed, so no tick fires before Start.
            this.downloadTimer = new System.Threading.Timer(new TimerCallback(this.downloadTimerRun), null, -1, -1);
            this.loggerToRun = null;
            this.lastError = null;
            this.enabled = false;
            this.form = new FormAutoDownloadLog(this);
            this.protocol = new CDLProtocol();
            this.workerDownload = new AsyncLoggerDownloader(true);
            // Each worker sends its messages to addLogMessage, its errors to addLogError and its
            // step counts to the second progress bar.
            this.initAsyncWorker(this.workerDownload);
            this.workerEvaluate = new AsyncEvaluator(true);
            this.initAsyncWorker(this.workerEvaluate);
            this.workerExport = new AsyncLoggerExporter(true);
            this.initAsyncWorker(this.workerExport);
        }

        public void Start()
        {
            this.enabled = true;
            // An open writer is closed before the file is reopened in append mode, so only one
            // writer holds the file.
            if (this.log != null)
            {
                this.log.Close();
            }
            this.log = new StreamWriter(ApplicationDefs.AutoDownloadLogFileName, true, Encoding.UTF8);
            // A blank line separates this session's entries from earlier ones in the form.
            if (!this.form.IsLastLineEmpty)
            {
                this.addLogMessage("");
            }
            // First tick after one second; ticks then keep re-arming themselves while enabled is
            // true.
            this.downloadTimer.Change(TIMER_PERIOD, -1);
            this.displayStatus(this.RunStatus);
        }

        public void Stop()
        {
            // Cleared before the timer is disarmed, so a tick already running sees false at its
            // end and does not re-arm.
            this.enabled = false;
            this.downloadTimer.Change(-1, -1);
            if (this.log != null)
            {
                this.log.Close();
            }
            this.displayStatus(this.RunStatus);
            // Stops the protocol and all three workers of a run in progress.
            this.Cancel();
        }

        public void Cancel()
        {
            this.protocol.Cancel();
            this.workerExport.CancelAsync();
            this.workerEvaluate.CancelAsync();
            this.workerDownload.CancelAsync();
        }

        public void ShowLogAndProgress()
        {
            this.form.ShowDialog(this.owner);
        }

        internal void CheckLogLocation()
        {
            try
            {
                string autoDownloadLogFileName = ApplicationDefs.AutoDownloadLogFileName;
                // Only when no log exists at the current location is a file of the same base name
                // under the configuration path moved there; failures go to the main log only.
                if (!File.Exists(autoDownloadLogFileName))
                {
                    string path = Path.Combine(ApplicationDefs.ConfigurationPath, ApplicationDefs.coAutoDownloadLogFileName);
                    if (File.Exists(path))
                    {
                        File.Move(path, autoDownloadLogFileName);
                    }
                }
            }
            catch (Exception exception)
            {
                FormMain.LogWrite(exception.Message);
            }
        }

        public void ClearLog()
        {
            if (this.log != null)
            {
                this.log.Close();
            }
            // Append set to false truncates the existing file.
            this.log = new StreamWriter(ApplicationDefs.AutoDownloadLogFileName, false, Encoding.UTF8);
        }

        private void downloadTimerRun(object state)
        {
            bool channelClaimed = false;
            StoredLogger loggerToRun = null;
            try
            {
                // Disarms the timer for the duration of the tick so callbacks cannot overlap; it
                // is re-armed at the end.
                this.downloadTimer.Change(-1, -1);
                // A non-null field means a run is still going (it stays set until
                // endAutoDownload), so this tick starts nothing.
                if (this.loggerToRun == null)
                {
                    this.CheckLogSize();
                    int aActiveCount = 0;
                    StoredLogger[] aStoredLoggers = StoredLoggers.LoadAutoDownloadList();
                    // With a connection still held, the search is first limited to loggers on that
                    // address, so consecutive due loggers on one line share the connection.
                    if (this.currentChannelAddress != null)
                    {
                        loggerToRun = this.GetNextAutoDownloadToRun(aStoredLoggers, out aActiveCount);
                    }
                    if (loggerToRun == null)
                    {
                        // Nothing is due on the held address, so the connection is dropped; with
                        // currentChannelAddress now null the search at the next line considers
                        // every address.
                        CDLConnectionManager.ReleaseConnection(this.currentChannelAddress);
                        this.currentChannelAddress = null;
                        this.communicator = null;
                        loggerToRun = this.GetNextAutoDownloadToRun(aStoredLoggers, out aActiveCount);
                        // A logger whose address cannot be registered is skipped for this tick and
                        // is looked for again on later ticks.
                        if ((loggerToRun != null) && !CDLConnectionManager.RegisterConnection(loggerToRun.Address))
                        {
                            loggerToRun = null;
                        }
                    }
                    if (this.OnAutoDownloadStatusDisplay != null)
                    {
                        this.OnAutoDownloadStatusDisplay(aStoredLoggers.Length, aActiveCount);
                    }
                    // Atomically sets Lock to 1; a non-zero previous value means the logger is
                    // already claimed, so this tick backs off.
                    if ((loggerToRun != null) && (Interlocked.Exchange(ref loggerToRun.Lock, 1) != 0))
                    {
                        loggerToRun = null;
                    }
                    if (loggerToRun != null)
                    {
                        // Reset so the first error of the new run is always written.
                        this.lastError = null;
                        channelClaimed = true;
                        DateTime now = DateTime.Now;
                        // The start time is stored before the next run time is computed from that
                        // same start time, not from when the run finishes.
                        loggerToRun.LastAutoDownloadRun = new DateTime?(now);
                        StoredLoggers.Store();
                        loggerToRun.NextAutoDownloadRun = loggerToRun.GetNextAutoDownload(now);
                        this.currentChannelAddress = loggerToRun.Address;
                        if (this.communicator == null)
                        {
                            // Reused when the chosen logger is on the address already held.
                            this.communicator = this.protocol.CreateCommunicator(this.currentChannelAddress);
                        }
                        // Published only after the logger's times, the channel and the
                        // communicator are set up.
                        Interlocked.Exchange<StoredLogger>(ref this.loggerToRun, loggerToRun);
                    }
                    // Reads the field, not the local, which is non-null exactly when a run was
                    // claimed just above.
                    if (this.loggerToRun != null)
                    {
                        this.loggerToRun.AutoDownloadRunning = true;
                        this.displayStatus(this.RunStatus);
                        this.beginDownload(this.communicator);
                        // From here on beginDownload handles its own failures through
                        // endAutoDownload, so the catch below must not release the channel again.
                        channelClaimed = false;
                    }
                }
            }
            catch (Exception exception)
            {
                if (exception.Message != this.lastError)
                {
                    this.addLogError(exception.Message);
                    this.lastError = exception.Message;
                }
                // A run was claimed but never handed to beginDownload: drop the connection and
                // clear the busy marker so the next tick can start afresh.
                if (channelClaimed)
                {
                    CDLConnectionManager.ReleaseConnection(this.currentChannelAddress);
                    Interlocked.Exchange<StoredLogger>(ref this.loggerToRun, null);
                    this.currentChannelAddress = null;
                }
                if (loggerToRun != null)
                {
                    // Clears the logger's Lock so later ticks can select it again.
                    Interlocked.Exchange(ref loggerToRun.Lock, 0);
                }
            }
            // Re-armed only while enabled, so Stop ends the tick loop.
            if (this.enabled)
            {
                this.downloadTimer.Change(TIMER_PERIOD, -1);
            }
        }

        /// <summary>
        /// Returns the active logger whose NextAutoDownloadRun is earliest and not later than now,
        /// restricted to currentChannelAddress when one is held and to loggers with Lock 0;
        /// aActiveCount counts every DownloadActive logger whether due or not. Example at 10:05
        /// with unlocked loggers due 10:00 and 09:55 and one due 10:10: the 09:55 logger is
        /// returned; equal times keep the earlier array entry because of the strict comparison.
        /// </summary>
        private StoredLogger GetNextAutoDownloadToRun(StoredLogger[] aStoredLoggers, out int aActiveCount)
        {
            StoredLogger result = null;
            DateTime earliest = DateTime.MaxValue;
            DateTime now = DateTime.Now;
            int count = 0;
            foreach (StoredLogger logger in aStoredLoggers)
            {
                if (logger.DownloadActive)
                {
                    count++;
                    if (logger.NextAutoDownloadRun.HasValue && (logger.NextAutoDownloadRun.Value <= now))
                    {
                        if ((this.currentChannelAddress == null) || logger.Address.Equals(this.currentChannelAddress))
                        {
                            if ((logger.NextAutoDownloadRun.Value < earliest) && (logger.Lock == 0))
                            {
                                result = logger;
                                earliest = result.NextAutoDownloadRun.Value;
                            }
                        }
                    }
                }
            }
            aActiveCount = count;
            return result;
        }

        public bool IsThereDownloadOnSameChannel()
        {
            // Taken into a local because endAutoDownload may set the field to null on another
            // thread during the loop.
            StoredLogger running = this.loggerToRun;
            if (running == null)
            {
                return false;
            }
            DateTime now = DateTime.Now;
            StoredLogger[] storedLoggers = StoredLoggers.LoadAutoDownloadList();
            foreach (StoredLogger logger in storedLoggers)
            {
                // True when another active logger is already due and shares the running logger's
                // address.
                if (logger.DownloadActive && (logger != running) && logger.NextAutoDownloadRun.HasValue)
                {
                    if ((logger.NextAutoDownloadRun.Value <= now) && logger.Address.Equals(running.Address))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private void beginDownload(Communicator aCommunicator)
        {
            try
            {
                string str = string.Format(rsBeginAutoDownload, this.loggerToRun.LoggerName);
                Program.LogFile.Write("AutoDownload", Color.Black, str);
                this.addLogMessage("");
                this.addLogMessage(str);
                // Three stages on the first progress bar: download, evaluation and export.
                this.initProgress1(3);
                this.protocol.Communicator = aCommunicator;
                this.protocol.Communicator.DoEvents = null;
                // Protocol messages go through addLogMessage, which writes lines starting with
                // "<<" or ">>" to the file only when communication logging is enabled.
                this.protocol.LogWrite = new ShowStrProc(this.addLogMessage);
                this.workerDownload.Protocol = this.protocol;
                this.workerDownload.Area = this.loggerToRun.Area;
                this.workerDownload.Site = this.loggerToRun.Site;
                this.workerDownload.LoggerID = this.loggerToRun.Logger;
                this.workerDownload.DownloadDetailed = this.loggerToRun.DownloadDetailedData;
                this.workerDownload.DeleteAfterDownload = this.loggerToRun.DeleteAfterDownload;
                if (this.loggerToRun.UseDownloadPassword)
                {
                    this.workerDownload.DownloadPassword = this.loggerToRun.DownloadPassword;
                }
                this.initProgress2(this.workerDownload.GetWorkProgressCount());
                // downloadCompleted is passed as the completion callback and beginEvaluate as the
                // next stage.
                this.workerDownload.Work(new AsyncWorker.CompletedProcedure(this.downloadCompleted), new AsyncWorker.ContinueProcedure(this.beginEvaluate));
            }
            catch (Exception exception)
            {
                if (exception.Message != this.lastError)
                {
                    this.addLogError(exception.Message);
                    this.lastError = exception.Message;
                }
                // A setup failure ends the run as failed, releasing the logger's Lock and the busy
                // marker.
                this.endAutoDownload(false);
            }
            this.addLogMessage("");
        }

        private void beginEvaluate()
        {
            try
            {
                // Without ExportData the run ends successfully right after the download, and the
                // first bar is stepped by 2 to cover the two skipped stages.
                if (this.loggerToRun.ExportData)
                {
                    this.workerEvaluate.Container = this.loggerToRun.Curves;
                    // The logger's curve container is rebuilt and its display and mean intervals
                    // set before the evaluator works on it.
                    this.workerEvaluate.Container.BuildAfterLoad();
                    this.workerEvaluate.Container.InitDisplayInterval(DateTime.MinValue);
                    this.workerEvaluate.Container.UpdateMeanInterval();
                    this.initProgress2(this.workerEvaluate.GetWorkProgressCount());
                    this.workerEvaluate.Work(new AsyncWorker.CompletedProcedure(this.evaluationCompleted), new AsyncWorker.ContinueProcedure(this.beginExport));
                }
                else
                {
                    this.endAutoDownload(true);
                    this.stepProgress1(2);
                }
            }
            catch (Exception exception)
            {
                if (exception.Message != this.lastError)
                {
                    this.addLogError(exception.Message);
                    this.lastError = exception.Message;
                }
                this.endAutoDownload(false);
            }
        }

        private void beginExport()
        {
            try
            {
                // The exporter works on the values and container the evaluator produced; with no
                // next stage, exportCompleted ends the run.
                this.workerExport.Values = this.workerEvaluate.Values;
                this.workerExport.ExportSettings = this.loggerToRun.Destination;
                this.workerExport.Container = this.workerEvaluate.Container;
                this.initProgress2(this.workerExport.GetWorkProgressCount());
                this.workerExport.Work(new AsyncWorker.CompletedProcedure(this.exportCompleted), null);
            }
            catch (Exception exception)
            {
                if (exception.Message != this.lastError)
                {
                    this.addLogError(exception.Message);
                    this.lastError = exception.Message;
                }
                this.endAutoDownload(false);
            }
        }

        private void CheckLogSize()
        {
            FileStream backupStream = null;
            FileStream logStream = null;
            try
            {
                string autoDownloadLogFileName = ApplicationDefs.AutoDownloadLogFileName;
                FileInfo info = new FileInfo(autoDownloadLogFileName);
                // A missing file makes FileInfo.Length throw, which the catch below handles by
                // reopening the writer if needed.
                if (info.Length > MAX_LOG_SIZE)
                {
                    if (this.log != null)
                    {
                        // The writer is closed so the file can be moved.
                        this.log.Close();
                        this.log = null;
                    }
                    string path = Path.Combine(ApplicationDefs.LogsPath, Path.ChangeExtension(ApplicationDefs.coAutoDownloadLogFileName, ".bak"));
                    // Replaces the previous backup in the logs folder with the current log.
                    File.Delete(path);
                    File.Move(autoDownloadLogFileName, path);
                    backupStream = new FileStream(path, FileMode.Open, FileAccess.Read);
                    // Keeps the last 983,040 bytes; the offset is valid because the file holds
                    // more than 1,048,576 bytes.
                    long position = backupStream.Seek(-983040L, SeekOrigin.End);
                    byte[] buffer = new byte[0x10000];
                    // Looks for a newline in the next 2,048 bytes so the trimmed log starts on a
                    // whole line; with none found the copy starts mid-line. Example: a
                    // 1,100,000-byte file seeks to 116,960, and a newline at index 40 moves the
                    // start to 117,001.
                    backupStream.Read(buffer, 0, 0x800);
                    for (int i = 0; i < 0x800; i++)
                    {
                        if (buffer[i] == 10)
                        {
                            position += i + 1;
                            break;
                        }
                    }
                    backupStream.Seek(position, SeekOrigin.Begin);
                    logStream = new FileStream(autoDownloadLogFileName, FileMode.Create, FileAccess.Write);
                    // UTF-8 byte order mark written first, because the copied tail starts after
                    // the original mark and the writer reopens the file with UTF-8.
                    logStream.Write(new byte[] { 0xef, 0xbb, 0xbf }, 0, 3);
                    while (true)
                    {
                        int bytesRead = backupStream.Read(buffer, 0, buffer.Length);
                        if (bytesRead == 0)
                        {
                            break;
                        }
                        logStream.Write(buffer, 0, bytesRead);
                    }
                    logStream.Close();
                    logStream = null;
                    backupStream.Close();
                    backupStream = null;
                    this.log = new StreamWriter(ApplicationDefs.AutoDownloadLogFileName, true, Encoding.UTF8);
                }
            }
            catch (Exception exception)
            {
                FormMain.LogWrite(exception.Message);
                if (logStream != null)
                {
                    logStream.Close();
                }
                if (backupStream != null)
                {
                    backupStream.Close();
                }
                // Reopens the writer closed above so later messages still have a target.
                if (this.log == null)
                {
                    this.log = new StreamWriter(ApplicationDefs.AutoDownloadLogFileName, true, Encoding.UTF8);
                }
            }
        }

        private void displayStatus(AutoDownloadManagerRunStatus status)
        {
            if (this.OnAutoDownloadRunningChanged != null)
            {
                // Raised on the calling thread; the form is updated asynchronously on the owner's
                // UI thread so worker threads do not block on it.
                this.OnAutoDownloadRunningChanged(status);
            }
            this.owner.BeginInvoke(new Action<AutoDownloadManagerRunStatus>(this.form.DisplayStatus), new object[] { status });
        }

        private void addLogMessage(string message)
        {
            try
            {
                string str = message;
                // An empty message stays empty, giving a blank line without a timestamp; others
                // are prefixed with the current-culture general date and time.
                if (str != "")
                {
                    str = DateTime.Now.ToString("G") + " " + message;
                }
                this.owner.BeginInvoke(new Action<string>(this.form.AddLogMessage), new object[] { str });
                // Every line goes to the form, but lines starting with "<<" or ">>" reach the file
                // only when communication logging is on.
                if (ApplicationOptions.LogCommunicationAutoDwnld || (!message.StartsWith("<<") && !message.StartsWith(">>")))
                {
                    this.log.WriteLine(str);
                    this.log.Flush();
                }
            }
            catch
            {
            }
        }

        private void addLogError(string message)
        {
            try
            {
                // Errors are always timestamped and always written to the file.
                message = DateTime.Now.ToString("G") + " " + message;
                this.owner.BeginInvoke(new Action<string>(this.form.AddLogError), new object[] { message });
                this.log.WriteLine(message);
                this.log.Flush();
            }
            catch
            {
            }
        }

        private void downloadCompleted(bool willContinue)
        {
            try
            {
                this.stepProgress1(1);
                if (!willContinue)
                {
                    this.endAutoDownload(false);
                    this.stepProgress1(2);
                }
            }
            catch (Exception exception)
            {
                if (exception.Message != this.lastError)
                {
                    this.addLogError(exception.Message);
                    this.lastError = exception.Message;
                }
                this.endAutoDownload(false);
            }
        }

        private void endAutoDownload(bool success)
        {
            try
            {
                if (success)
                {
                    // Success time is the stored start time of this run, not the time it finished.
                    this.loggerToRun.LastAutoDownloadSuccess = this.loggerToRun.LastAutoDownloadRun;
                    StoredLoggers.Store();
                    string message = string.Format(rsAutoDownloadSuccess, this.loggerToRun.LoggerName);
                    Program.LogFile.Write("AutoDownload", Color.Black, message);
                    this.addLogMessage(message);
                }
                else
                {
                    string str2 = string.Format(rsAutoDownloadError, this.loggerToRun.LoggerName);
                    Program.LogFile.Write("AutoDownload", Color.Red, str2);
                    this.addLogError(str2);
                }
                if (this.loggerToRun.Curves != null)
                {
                    // Releases the loaded curve values held by the logger.
                    this.loggerToRun.Curves.ClearLoadedValues();
                }
            }
            catch (Exception exception)
            {
                if (exception.Message != this.lastError)
                {
                    this.addLogError(exception.Message);
                    this.lastError = exception.Message;
                }
            }
            // Runs whether or not the block above threw, so the logger's flags are still cleared.
            try
            {
                this.loggerToRun.AutoDownloadRunning = false;
                // The Lock is cleared before the busy marker, so a tick that sees loggerToRun null
                // also finds this logger selectable.
                Interlocked.Exchange(ref this.loggerToRun.Lock, 0);
                Interlocked.Exchange<StoredLogger>(ref this.loggerToRun, null);
                this.displayStatus(this.RunStatus);
            }
            catch (Exception exception2)
            {
                this.addLogError(exception2.Message);
            }
        }

        private void evaluationCompleted(bool willContinue)
        {
            try
            {
                // Moves the logger's time selection even when the chain stops here.
                this.loggerToRun.MoveTimeSelection();
                this.stepProgress1(1);
                if (!willContinue)
                {
                    this.endAutoDownload(false);
                    // Download, evaluation and this extra step add up to the bar's full count of
                    // 3.
                    this.stepProgress1(1);
                }
            }
            catch (Exception exception)
            {
                if (exception.Message != this.lastError)
                {
                    this.addLogError(exception.Message);
                    this.lastError = exception.Message;
                }
                this.endAutoDownload(false);
            }
        }

        private void exportCompleted(bool willContinue)
        {
            try
            {
                this.stepProgress1(1);
                this.workerEvaluate.ClearValues();
                // The exporter's willContinue flag decides whether the run is recorded as a
                // success or a failure.
                this.endAutoDownload(willContinue);
            }
            catch (Exception exception)
            {
                if (exception.Message != this.lastError)
                {
                    this.addLogError(exception.Message);
                    this.lastError = exception.Message;
                }
                this.endAutoDownload(false);
            }
        }

        private void initAsyncWorker(AsyncWorker worker)
        {
            worker.ReportMessage = new AsyncWorker.ReportMessageProcedure(this.addLogMessage);
            worker.DisplayErrorResult = new AsyncWorker.ReportMessageProcedure(this.addLogError);
            worker.ReportSteps = new AsyncWorker.ReportStepsProcedure(this.stepProgress2);
        }

        private void initProgress1(int count)
        {
            this.owner.BeginInvoke(new Action<int>(this.form.InitProgress1), new object[] { count });
        }

        private void initProgress2(int count)
        {
            this.owner.BeginInvoke(new Action<int>(this.form.InitProgress2), new object[] { count });
        }

        public string LoadLog()
        {
            string str = "";
            if (File.Exists(ApplicationDefs.AutoDownloadLogFileName))
            {
                // Encoding is detected from the byte order mark; a missing file gives an empty
                // string.
                using (TextReader reader = new StreamReader(ApplicationDefs.AutoDownloadLogFileName, true))
                {
                    str = reader.ReadToEnd();
                }
            }
            return str;
        }

        private void stepProgress1(int steps)
        {
            this.owner.BeginInvoke(new Action<int>(this.form.StepProgress1), new object[] { steps });
        }

        private void stepProgress2(int steps)
        {
            this.owner.BeginInvoke(new Action<int>(this.form.StepProgress2), new object[] { steps });
        }

        internal static string rsMeasuringPoints
        {
            get
            {
                return Properties.Resources.MeasuringPoints;
            }
        }

        internal static string rsBeginAutoDownload
        {
            get
            {
                return Properties.Resources.BeginAutoDownload;
            }
        }

        internal static string rsAutoDownloadSuccess
        {
            get
            {
                return Properties.Resources.AutoDownloadSuccess;
            }
        }

        internal static string rsAutoDownloadError
        {
            get
            {
                return Properties.Resources.AutoDownloadError;
            }
        }

        public AutoDownloadRunStatusChanged OnAutoDownloadRunningChanged { get; set; }
        public AutoDownloadStatusDisplay OnAutoDownloadStatusDisplay { get; set; }

        public AutoDownloadManagerRunStatus RunStatus
        {
            get
            {
                // Disabled takes precedence, so after Stop this is reported even while a run is
                // still ending.
                if (!this.enabled)
                {
                    return AutoDownloadManagerRunStatus.Disabled;
                }
                if (this.loggerToRun == null)
                {
                    return AutoDownloadManagerRunStatus.Waiting;
                }
                return AutoDownloadManagerRunStatus.Running;
            }
        }

        public delegate void AutoDownloadRunStatusChanged(AutoDownloadManagerRunStatus status);

        /// <summary>
        /// all is the number of stored auto-download loggers, active the number with DownloadActive
        /// set.
        /// </summary>
        public delegate void AutoDownloadStatusDisplay(int all, int active);
    }
}
