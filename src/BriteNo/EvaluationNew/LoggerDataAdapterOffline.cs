/*
 * Gives a logger's channels access to measurement files stored on disk in root, area, site and
 * logger-name folders. InitializeFiles must run first: it indexes the hourly .HRS, daily .DYS and
 * numbered detailed files, and the other members read those arrays. UpdatePreComputed and
 * UpdateDetailed then load the files a channel needs into its ChannelDataSourceOffline. Both step
 * the worker's progress once per indexed file, so the totals match the Get...ProgressCount
 * methods. On out-of-memory, loaded data is dropped through ClearPreComputed or ClearDetailed, and
 * a plain Exception with a localized message is thrown instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using BriteNo.EvaluationNew;

namespace BriteNo.EvaluationNew
{
    public sealed class LoggerDataAdapterOffline : LoggerDataAdapter
    {
        string _RootDataPath;
        /// <summary>
        /// Detailed files are sorted by numeric extension, and the last element is the one used for
        /// channel setup and comments. hourlyFiles and dailyFiles keep the order of the directory
        /// listing.
        /// </summary>
        DataFileDetailed[] detailedFiles;
        DataFileStatistical[] hourlyFiles;
        DataFileStatistical[] dailyFiles;
        
        public LoggerDataAdapterOffline(LoggerData logger, string rootDataPath)
            : base(logger)
        {
            _RootDataPath = rootDataPath;
        }

        public string RootDataPath
        {
            get
            {
                return _RootDataPath;
            }
        }

        public string LoggerDataPath
        {
            get
            {
                // Example: root D, area North, site S1 and logger L7 give D, North, S1, L7 joined
                // with the platform path separator.
                return Path.Combine(Path.Combine(Path.Combine(RootDataPath, Logger.Area), Logger.Site), Logger.LoggerName);
            }
        }

        public void InitializeFiles()
        {
            // A missing folder is created, so a new logger starts with empty file lists rather
            // than a directory error.
            if (!Directory.Exists(LoggerDataPath))
            {
                Directory.CreateDirectory(LoggerDataPath);
            }

            try
            {
                this.initializeHourlyFiles();
                this.initializeDailyFiles();
                this.initializeDetailedFiles();
            }
            catch (OutOfMemoryException)
            {
                // Drops whatever was loaded so far before reporting a plain Exception. The
                // OutOfMemoryException is not attached as inner exception here, unlike in
                // UpdateDetailed.
                this.ClearPreComputed();
                this.ClearDetailed();
                throw new Exception(rsOutOfMemory);
            }
        }

        public override void UpdatePreComputed(ChannelData channel, MeanInterval meanInterval, System.ComponentModel.BackgroundWorker worker)
        {
            try
            {
                // Daily files take precedence when the mean interval permits them, hourly files
                // come next, and otherwise nothing is loaded and only progress advances.
                if (meanInterval.CanDYSBeUsed)
                {
                    if (!this.loadDailyFile(channel, worker))
                    {
                        // Thrown when no daily file carries this channel's name. This also happens
                        // if cancellation stops the loop before a match is found.
                        throw new Exception(rsStatFileNotFound + ": " + channel.ChannelName + ".DYS");
                    }
                    // The loop stepped once per daily file, and stepping by the hourly count here
                    // makes the total equal GetUpdatePreComputedProgressCount. Example: 3 daily
                    // and 5 hourly files step 3 in the loop plus 5 here, 8 in all.
                    AsyncWorker.StepProgress(this.hourlyFiles.Length, worker);
                }
                else if (meanInterval.CanHRSBeUsed)
                {
                    if (!this.loadHourlyFile(channel, worker))
                    {
                        throw new Exception(rsStatFileNotFound + ": " + channel.ChannelName + ".HRS");
                    }
                    AsyncWorker.StepProgress(this.dailyFiles.Length, worker);
                }
                else
                {
                    AsyncWorker.StepProgress(this.dailyFiles.Length + this.hourlyFiles.Length, worker);
                }
            }
            catch (OutOfMemoryException)
            {
                this.ClearPreComputed();
                throw new Exception(rsOutOfMemory);
            }
        }

        public override int GetUpdatePreComputedProgressCount()
        {
            // Counts every statistical file, whichever kind UpdatePreComputed actually loads,
            // because each of its branches steps this full total.
            return this.hourlyFiles.Length + this.dailyFiles.Length;
        }

        public override void ClearPreComputed()
        {
            foreach (DataFileStatistical hourlyFile in this.hourlyFiles)
            {
                hourlyFile.InitData();
            }
            foreach (DataFileStatistical dailyFile in this.dailyFiles)
            {
                dailyFile.InitData();
            }
            foreach (ChannelData channel in Logger.Channels)
            {
                channel.DataSource.ClearPreComputed();
            }
            // Forces a collection so the memory released by the cleared files and data sources is
            // reclaimed at once, which matters after an out-of-memory failure.
            GC.Collect();
        }

        /// <summary>
        /// Walks the detailed files from last to first and loads each one whose first-to-last value
        /// span overlaps timeInterval and that is not yet loaded for this channel. Each file loaded
        /// overwrites dayPeriodStart and dayPeriodEnd, so they end up holding the header values of
        /// the lowest-indexed file loaded in this call. They stay unchanged if no file is loaded.
        /// </summary>
        public override void UpdateDetailed(ChannelData channel, ClosedTimeInterval timeInterval, ref int dayPeriodStart, ref int dayPeriodEnd, System.ComponentModel.BackgroundWorker worker)
        {
            try
            {
                // With no detailed files, no comment is updated and the loop below does nothing.
                if (this.detailedFiles.Length > 0)
                {
                    // The logger and channel comments come from the last detailed file before any
                    // loading starts.
                    this.updateLoggerFromDetailedFile(channel, this.detailedFiles[detailedFiles.Length - 1]);
                }
                for (int i = this.detailedFiles.Length - 1; i >= 0; i--)
                {
                    if (AsyncWorker.CheckCancellation(worker))
                    {
                        break;
                    }
                    ClosedTimeInterval timeIntervalOfFile = new ClosedTimeInterval(this.detailedFiles[i].LoggerHeader.FirstValue, this.detailedFiles[i].LoggerHeader.LastValue);
                    if (ClosedTimeInterval.Intersect(timeInterval, timeIntervalOfFile))
                    {
                        // This cast requires every channel handled here to carry a
                        // ChannelDataSourceOffline.
                        ChannelDataSourceOffline dataSource = (ChannelDataSourceOffline)channel.DataSource;
                        if (!dataSource.IsDetailedFileLoaded(this.detailedFiles[i]))
                        {
                            AsyncWorker.ReportProgress(rsLoadingFile + " " + Path.GetFileName(this.detailedFiles[i].Path), worker);
                            dataSource.LoadDetailedFile(this.detailedFiles[i], worker);
                            dayPeriodStart = this.detailedFiles[i].LoggerHeader.DayPeriodStart;
                            dayPeriodEnd = this.detailedFiles[i].LoggerHeader.DayPeriodEnd;
                        }
                    }
                    // Steps once per file, loaded or not, matching GetUpdateDetailedProgressCount.
                    AsyncWorker.StepProgress(worker);
                }
            }
            catch (OutOfMemoryException exc)
            {
                this.ClearDetailed();
                throw new Exception(rsOutOfMemory, exc);
            }
        }

        public override int GetUpdateDetailedProgressCount()
        {
            return this.detailedFiles.Length;
        }

        public override void ClearDetailed()
        {
            foreach (DataFileDetailed file in this.detailedFiles)
            {
                // Each file stays in the index on its existing path, so a later UpdateDetailed can
                // load it again.
                file.Init(file.Path, false);
            }
            foreach (ChannelData channel in Logger.Channels)
            {
                channel.DataSource.ClearDetailed();
            }
            GC.Collect();
        }

        /// <summary>
        /// Returns the union of the time spans of the daily and hourly files named for this
        /// channel, starting from the sentinels MaxValue and MinValue. The detailed files are used
        /// only if either sentinel is still in place, and they are not filtered by channel.
        /// Example: a daily file spanning days 1 to 20 and an hourly file spanning days 5 to 25
        /// give days 1 to 25.
        /// </summary>
        public ClosedTimeInterval GetMeasuredInterval(ChannelData channel)
        {
            DateTime lowerBound = DateTime.MaxValue;
            DateTime upperBound = DateTime.MinValue;

            this.getMeasuredIntervalOfStatisticalFile(channel, this.dailyFiles, ref lowerBound, ref upperBound);
            this.getMeasuredIntervalOfStatisticalFile(channel, this.hourlyFiles, ref lowerBound, ref upperBound);
            if (lowerBound == DateTime.MaxValue || upperBound == DateTime.MinValue)
            {
                this.getMeasuredIntervalOfDetailedDataFile(ref lowerBound, ref upperBound);
                if (lowerBound == DateTime.MaxValue || upperBound == DateTime.MinValue)
                {
                    throw new Exception(rsDataCorrupted + " - " + rsNoMeasuringInterval);
                }
            }

            return new ClosedTimeInterval(lowerBound, upperBound);
        }

        public ChannelData GetChannel(string channelName)
        {
            ChannelData channel = this.Logger.GetChannelByName(channelName);
            // Unknown channels are created on demand and configured from the newest detailed file;
            // prepareChannel throws when no detailed file exists or the channel is idle, and the
            // channel is then not added.
            if (channel == null)
            {
                channel = new ChannelData(channelName, this.Logger);
                this.prepareChannel(channel);
                channel.DataSource = new ChannelDataSourceOffline(channel);
                this.Logger.Channels.Add(channel);
            }
            return channel;
        }

        protected override bool getSupportsPreComputed()
        {
            return true;
        }

        private void initializeHourlyFiles()
        {
            string[] hourlyFileNames = Directory.GetFiles(this.LoggerDataPath, "*.HRS", SearchOption.TopDirectoryOnly);
            List<DataFileStatistical> hourlyFileList = new List<DataFileStatistical>();
            foreach (string fileName in hourlyFileNames)
            {
                hourlyFileList.Add(new DataFileStatistical(fileName));
            }
            this.hourlyFiles = hourlyFileList.ToArray();
        }

        private void initializeDailyFiles()
        {
            string[] dailyFileNames = Directory.GetFiles(this.LoggerDataPath, "*.DYS", SearchOption.TopDirectoryOnly);
            List<DataFileStatistical> dailyFileList = new List<DataFileStatistical>();
            foreach (string fileName in dailyFileNames)
            {
                dailyFileList.Add(new DataFileStatistical(fileName));
            }
            this.dailyFiles = dailyFileList.ToArray();
        }

        private void initializeDetailedFiles()
        {
            // Lists files named after the logger with any extension, then keeps only those whose
            // extension parses as an integer. For a logger L7, L7.12 is kept while L7.HRS is
            // dropped.
            string[] fileNames = Directory.GetFiles(this.LoggerDataPath, Logger.LoggerName + ".*", SearchOption.TopDirectoryOnly);
            List<string> validFileNames = new List<string>();
            foreach (string fileName in fileNames)
            {
                string extension = Path.GetExtension(fileName);
                if (extension != null && extension.Length > 0)
                {
                    // Strips the leading dot. A file without an extension leaves an empty string,
                    // which TryParse rejects.
                    extension = extension.Substring(1);
                }
                int iExtension;
                if (int.TryParse(extension, out iExtension))
                {
                    validFileNames.Add(fileName);
                }
            }

            // Sorted by the numeric value of the extension, so ".9" comes before ".10".
            validFileNames.Sort(compareDetailedFileNames);

            List<DataFileDetailed> detailedDataList = new List<DataFileDetailed>();
            foreach (string fileName in validFileNames)
            {
                detailedDataList.Add(new DataFileDetailed(fileName));
            }
            this.detailedFiles = detailedDataList.ToArray();
        }

        private static int compareDetailedFileNames(string x, string y)
        {
            // Ties occur when extensions differ in form but not in value, such as .01 and .1,
            // which both parse to 1. Ordinal comparison of the full paths then gives a fixed
            // order.
            int result = int.Parse(Path.GetExtension(x).Substring(1)).CompareTo(int.Parse(Path.GetExtension(y).Substring(1)));
            return result != 0 ? result : string.CompareOrdinal(x, y);
        }

        /// <summary>
        /// Configures a new channel from its header in the last detailed file. The channel ID is
        /// the mode letter, A for analog and D otherwise, plus the first element of
        /// ChannelNumberMode, parsed as a DataFileDetailedDataEventChannel member. For example, an
        /// analog channel whose ChannelNumberMode starts with 3 becomes A3. Enum.Parse throws if no
        /// member has that name.
        /// </summary>
        private void prepareChannel(ChannelData channel)
        {
            if (this.detailedFiles.Length == 0)
            {
                throw new Exception(rsDataCorrupted + " - " + rsNoDetailedFile);
            }

            DataFileDetailedChannelHeader descrTmp = this.detailedFiles[detailedFiles.Length - 1].ChannelHeader[channel.ChannelName];
            if (descrTmp.ChannelMode == DataFileDetailedChannelMode.Idle)
            {
                throw new Exception(rsDataCorrupted + " - " + rsChannelIdle);
            }
            DataFileDetailedChannelHeaderActive descriptor = descrTmp as DataFileDetailedChannelHeaderActive;

            string channelIDTmp = (descriptor.ChannelMode == DataFileDetailedChannelMode.Analog) ? "A" : "D";
            channelIDTmp += descriptor.ChannelNumberMode[0];
            channel.ChannelID = (DataFileDetailedDataEventChannel)Enum.Parse(typeof(DataFileDetailedDataEventChannel), channelIDTmp);
            channel.MeasuringUnit = descriptor.MeasurementUnit;
            channel.DisplayUnit = descriptor.DisplayUnit;
            // With a factor of 1 and no display unit, displayed values equal measured ones, so the
            // measuring unit is shown.
            if (descriptor.DisplayFactor == 1 && channel.DisplayUnit == "")
            {
                channel.DisplayUnit = channel.MeasuringUnit;
            }
            channel.DisplayFactor = descriptor.DisplayFactor;
        }

        private void getMeasuredIntervalOfStatisticalFile(ChannelData channel, DataFileStatistical[] files, ref DateTime lowerBound, ref DateTime upperBound)
        {
            foreach (DataFileStatistical file in files)
            {
                // Bounds widen only for files whose channel name matches exactly; all other files
                // are ignored.
                if (file.ChannelName == channel.ChannelName)
                {
                    if (file.FirstValue < lowerBound)
                    {
                        lowerBound = file.FirstValue;
                    }
                    if (file.LastValue > upperBound)
                    {
                        upperBound = file.LastValue;
                    }
                }
            }
        }

        /// <summary>
        /// Scans every daily file rather than stopping at the first match, so all files named for
        /// this channel are loaded and the comments come from the last match. Files that already
        /// hold data are not reloaded. Progress steps once per file, whether it matches or not.
        /// </summary>
        private bool loadDailyFile(ChannelData channel, System.ComponentModel.BackgroundWorker worker)
        {
            bool statFileFound = false;

            ChannelDataSourceOffline dataSource = (ChannelDataSourceOffline)channel.DataSource;
            for (int i = 0; i < this.dailyFiles.Length; i++)
            {
                if (AsyncWorker.CheckCancellation(worker))
                {
                    break;
                }
                if (this.dailyFiles[i].ChannelName == channel.ChannelName)
                {
                    statFileFound = true;
                    this.updateLoggerFromStatisticalFile(channel, this.dailyFiles[i]);
                    if (!this.dailyFiles[i].HasDataLoaded)
                    {
                        AsyncWorker.ReportProgress(rsLoadingFile + " " + Path.GetFileName(this.dailyFiles[i].Path), worker);
                        dataSource.LoadDailyFile(this.dailyFiles[i], worker);
                    }
                }
                AsyncWorker.StepProgress(worker);
            }
            return statFileFound;
        }

        /// <summary>
        /// Same pattern as loadDailyFile, applied to the hourly files.
        /// </summary>
        private bool loadHourlyFile(ChannelData channel, System.ComponentModel.BackgroundWorker worker)
        {
            bool statFileFound = false;

            ChannelDataSourceOffline dataSource = (ChannelDataSourceOffline)channel.DataSource;
            for (int i = 0; i < this.hourlyFiles.Length; i++)
            {
                if (AsyncWorker.CheckCancellation(worker))
                {
                    break;
                }
                if (this.hourlyFiles[i].ChannelName == channel.ChannelName)
                {
                    statFileFound = true;
                    this.updateLoggerFromStatisticalFile(channel, this.hourlyFiles[i]);
                    if (!this.hourlyFiles[i].HasDataLoaded)
                    {
                        AsyncWorker.ReportProgress(rsLoadingFile + " " + Path.GetFileName(this.hourlyFiles[i].Path), worker);
                        dataSource.LoadHourlyFile(this.hourlyFiles[i], worker);
                    }
                }
                AsyncWorker.StepProgress(worker);
            }
            return statFileFound;
        }

        private void getMeasuredIntervalOfDetailedDataFile(ref DateTime lowerBound, ref DateTime upperBound)
        {
            foreach (DataFileDetailed file in this.detailedFiles)
            {
                if (file.LoggerHeader.FirstValue < lowerBound)
                {
                    lowerBound = file.LoggerHeader.FirstValue;
                }
                if (file.LoggerHeader.LastValue > upperBound)
                {
                    upperBound = file.LoggerHeader.LastValue;
                }
            }
        }

        private void updateLoggerFromStatisticalFile(ChannelData channel, DataFileStatistical file)
        {
            // The two comment parts are joined without a separator and replace the logger's
            // previous comment.
            this.Logger.Comment = file.LoggerComment01 + file.LoggerComment02;
            channel.Comment = file.ChannelComment;
        }

        private void updateLoggerFromDetailedFile(ChannelData channel, DataFileDetailed file)
        {
            this.Logger.Comment = file.LoggerHeader.LoggerComment01 + file.LoggerHeader.LoggerComment02;
            DataFileDetailedChannelHeaderActive descriptor = (DataFileDetailedChannelHeaderActive)file.ChannelHeader[channel.ChannelName];
            if (descriptor != null)
            {
                channel.Comment = descriptor.ChannelComment;
            }
        }

        /// <summary>
        /// Localized texts used in the exception and progress messages built above.
        /// </summary>
        internal static string rsDataCorrupted
        {
            get
            {
                return BriteNo.Properties.Resources.DataCorrupted;
            }
        }

        internal static string rsNoDetailedFile
        {
            get
            {
                return BriteNo.Properties.Resources.NoDetailedFile;
            }
        }

        internal static string rsChannelIdle
        {
            get
            {
                return BriteNo.Properties.Resources.ChannelIdle;
            }
        }

        internal static string rsLoadingFile
        {
            get
            {
                return BriteNo.Properties.Resources.LoadingFile;
            }
        }

        internal static string rsStatFileNotFound
        {
            get
            {
                return BriteNo.Properties.Resources.StatFileNotFound;
            }
        }

        internal static string rsNoMeasuringInterval
        {
            get
            {
                return BriteNo.Properties.Resources.NoMeasuringInterval;
            }
        }

        internal static string rsOutOfMemory
        {
            get
            {
                return BriteNo.Properties.Resources.OutOfMemory;
            }
        }
    }
}
