using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BriteNo;
using Xunit;

namespace BriteNo.Tests
{
    // Automatic download: stored loggers in StoredLoggers.xml, their schedule, and
    // AutoDownloadManager downloading the logger stand-in on 127.0.0.1 by that schedule.
    public class AutoDownloadTests : IDisposable
    {
        private const string ID = "LOGGER01";
        private readonly string _OldDataPath;
        private readonly string _DataPath;
        private readonly string _OldStoredLoggers;
        private readonly string _OldAutoLog;

        public AutoDownloadTests()
        {
            _OldDataPath = ApplicationOptions.DataPath;
            _DataPath = Path.Combine(Path.GetTempPath(), "BriteNoAuto" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_DataPath);
            ApplicationOptions.DataPath = _DataPath;
            Directory.CreateDirectory(ApplicationDefs.ConfigurationPath);
            Directory.CreateDirectory(ApplicationDefs.LogsPath);
            _OldStoredLoggers = File.Exists(ApplicationDefs.LoggerAddressesFileName) ? File.ReadAllText(ApplicationDefs.LoggerAddressesFileName) : null;
            _OldAutoLog = File.Exists(ApplicationDefs.AutoDownloadLogFileName) ? File.ReadAllText(ApplicationDefs.AutoDownloadLogFileName) : null;
            File.Delete(ApplicationDefs.LoggerAddressesFileName);
            File.Delete(ApplicationDefs.AutoDownloadLogFileName);
            StoredLoggers.Load();
        }

        public void Dispose()
        {
            ApplicationOptions.DataPath = _OldDataPath;
            Restore(ApplicationDefs.LoggerAddressesFileName, _OldStoredLoggers);
            Restore(ApplicationDefs.AutoDownloadLogFileName, _OldAutoLog);
            File.Delete(Path.ChangeExtension(ApplicationDefs.AutoDownloadLogFileName, ".bak"));
            StoredLoggers.Load();
            Directory.Delete(_DataPath, true);
        }

        private static void Restore(string aFile, string aContent)
        {
            if (aContent == null)
                File.Delete(aFile);
            else
                File.WriteAllText(aFile, aContent);
        }

        private static StoredLogger NewLogger(string aLogger, int aPort, bool aActive, DateTime aStart, int aMinutes)
        {
            StoredLogger logger = new StoredLogger("AREA1", "SITE1", aLogger);
            logger.Address = new LoggerAddressTCPIP("127.0.0.1", aPort);
            logger.AutoDownloadSettings = new StoredAutoDownload();
            logger.AutoDownloadSettings.DownloadActive = aActive;
            logger.AutoDownloadSettings.DownloadDetailedData = true;
            logger.AutoDownloadSettings.StartTime = aStart;
            logger.AutoDownloadSettings.EndTime = aStart.AddDays(1);
            logger.AutoDownloadSettings.Interval = aMinutes;
            logger.AutoDownloadSettings.IntervalUnit = IntervalUnit.Minute;
            return logger;
        }

        // With the manager enabled, the due logger is downloaded by its schedule and leaves
        // its data files, the log lines and its run times in StoredLoggers.xml; a logger whose
        // download is not active is not run although it is due too, nor any once disabled.
        [Fact]
        public void ScheduledDownloadLeavesDataFilesLogLinesAndRunTimes()
        {
            LoggerStandIn.Logger device = new LoggerStandIn.Logger(ID, 2);
            device.Start(0);
            LogFile oldLogFile = Program.LogFile;
            string programLog = Path.Combine(_DataPath, "Log.txt");
            Program.LogFile = new LogFile(programLog);
            Form owner = new Form();
            IntPtr handle = owner.Handle;
            AutoDownloadManager manager = new AutoDownloadManager(owner);
            FormBrowse oldBrowse = FormBrowse._Me;
            FormBrowse._Me = (FormBrowse)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(FormBrowse));
            typeof(FormBrowse).GetField("autoDownloadManager", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(FormBrowse._Me, manager);
            try
            {
                StoredLogger active = NewLogger(ID, device.Port, true, DateTime.Now.AddMinutes(-10), 60);
                StoredLogger inactive = NewLogger("LOGGER02", device.Port, false, DateTime.Now.AddMinutes(-10), 60);
                StoredLoggers.Add(active);
                StoredLoggers.Add(inactive);
                StoredLoggers.Store();
                StoredLoggers.Load();
                active = StoredLoggers.LoadAutoDownloadList()[0];
                active.NextAutoDownloadRun = DateTime.Now;
                StoredLoggers.LoadAutoDownloadList()[1].NextAutoDownloadRun = DateTime.Now;

                manager.Start();
                DateTime limit = DateTime.Now.AddMinutes(2);
                while (active.LastAutoDownloadSuccess == null && DateTime.Now < limit)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                Assert.NotNull(active.LastAutoDownloadSuccess);
                Assert.Equal(active.LastAutoDownloadRun, active.LastAutoDownloadSuccess);
                Assert.True(active.NextAutoDownloadRun > DateTime.Now.AddMinutes(40));

                // With its data there, a curve of the logger is exported on the next run, which
                // Schedule now makes due at once.
                DateTime? first = active.LastAutoDownloadSuccess;
                active.AutoDownloadSettings.ExportData = true;
                active.AutoDownloadSettings.Destination = new StoredExportSettings();
                active.AutoDownloadSettings.Destination.FileName = Path.Combine(_DataPath, "export.txt");
                active.AutoDownloadSettings.Curves = new BriteNo.EvaluationNew.EvaluationContainerOffline(_DataPath);
                active.AutoDownloadSettings.Curves.AddBasicEvaluationOffline("AREA1", "SITE1", ID, "PULSE1", ApplicationOptions.QuickEvaluation.BasicType);
                FormAutoDownload.ScheduleNow(active);
                limit = DateTime.Now.AddMinutes(2);
                while (active.LastAutoDownloadSuccess == first && DateTime.Now < limit)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                manager.Stop();
                Assert.NotEqual(first, active.LastAutoDownloadSuccess);

                // Disabled, the manager leaves a due logger alone.
                DateTime? last = active.LastAutoDownloadRun;
                FormAutoDownload.ScheduleNow(active);
                limit = DateTime.Now.AddSeconds(2.5);
                while (DateTime.Now < limit)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                Assert.Equal(last, active.LastAutoDownloadRun);
                string directory = LoggerDataStore.GetLoggerDirecrory("AREA1", "SITE1", ID);
                Assert.NotNull(LoggerDataStore.GetLastDetailedFileName("AREA1", "SITE1", ID));
                Assert.NotEmpty(Directory.GetFiles(directory, "*.HRS"));
                Assert.NotEmpty(Directory.GetFiles(directory, "*.DYS"));
                string[] export = File.ReadAllLines(Path.Combine(_DataPath, "export.txt"));
                Assert.Contains(export, l => l.Split('\t').Length > 1 && l.Split('\t')[1] != "" && char.IsDigit(l[0]));
                string log = File.ReadAllText(ApplicationDefs.AutoDownloadLogFileName);
                Assert.Contains(string.Format(Properties.Resources.BeginAutoDownload, "AREA1/SITE1/" + ID), log);
                Assert.Contains(string.Format(Properties.Resources.AutoDownloadSuccess, "AREA1/SITE1/" + ID), log);
                Assert.DoesNotContain("LOGGER02", log);
                string stored = File.ReadAllText(ApplicationDefs.LoggerAddressesFileName);
                Assert.Contains("<LastAutoDownloadSuccess>", stored);
                Assert.Null(StoredLoggers.LoadAutoDownloadList()[1].LastAutoDownloadRun);
            }
            finally
            {
                manager.Stop();
                FormBrowse._Me = oldBrowse;
                owner.Dispose();
                Program.LogFile.Close();
                Program.LogFile = oldLogFile;
                device.Stop();
            }
        }
        // Programming while the automatic download holds the logger: the refusal reaches the user in
        // the progress window, as the other communication failures do.
        [Fact]
        public void ALoggerTheAutomaticDownloadHoldsIsRefusedInTheProgressWindow()
        {
            StoredLogger logger = NewLogger(ID, 5616, true, DateTime.Now, 60);
            StoredLoggers.Add(logger);
            LoggerSelection.Select("AREA1", "SITE1", ID, null, false);
            LogFile oldLogFile = Program.LogFile;
            Program.LogFile = new LogFile(Path.Combine(_DataPath, "Log.txt"));
            CDLConnectionManager.RegisterConnection(logger.Address);
            try
            {
                FormBrowse browse = (FormBrowse)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(FormBrowse));
                browse.ProgrammingDownload(FormLoggerStyle.Download, true);
                Assert.True(SelmeVia.FormProgressDoubleBarLog.Instance.Visible);
                Assert.Contains(Properties.Resources.CommunicationFailed + ": " + Properties.Resources.AutoDownloadInProgress, SelmeVia.FormProgressDoubleBarLog.GetRtfText());
            }
            finally
            {
                SelmeVia.FormProgressDoubleBarLog.Finalize(true);
                CDLConnectionManager.ReleaseConnection(logger.Address);
                Program.LogFile.Close();
                Program.LogFile = oldLogFile;
            }
        }

        // The next run steps from the start time in whole intervals to the first time after the
        // last run; none past the end time, for no interval, or for a start over a year ahead.
        // Offsets in minutes from today 08:00; -1 for none.
        [Theory]
        [InlineData(0, 75, -1, 30, 90)]
        [InlineData(0, 60, -1, 30, 90)]
        [InlineData(0, -5, -1, 30, 0)]
        [InlineData(0, 75, 80, 30, -1)]
        [InlineData(0, 75, -1, 0, -1)]
        [InlineData(600000, 75, -1, 30, -1)]
        public void NextRunFollowsTheStartTimesGrid(int aStart, int aLastRun, int aEnd, int aInterval, int aExpected)
        {
            DateTime origin = DateTime.Today.AddHours(8);
            DateTime? next = StoredLogger.GetNextAutoDownload(origin.AddMinutes(aLastRun), origin.AddMinutes(aStart),
                aEnd < 0 ? (DateTime?)null : origin.AddMinutes(aEnd), aInterval, IntervalUnit.Minute);
            Assert.Equal(aExpected < 0 ? (DateTime?)null : origin.AddMinutes(aExpected), next);
        }

        // Saving a logger whose last run lies days back, with an export over its own time window,
        // moves that window to the new next run, its distance before it kept, also after a restart.
        [Fact]
        public void SavingTheScheduleMovesTheExportWindowBeforeTheNewNextRun()
        {
            StoredLogger logger = NewLogger(ID, 5616, true, DateTime.Today.AddDays(-3), 60);
            logger.AutoDownloadSettings.EndTime = DateTime.Today.AddDays(2);
            logger.LastAutoDownloadRun = DateTime.Today.AddDays(-2);
            logger.AutoDownloadSettings.ExportData = true;
            logger.AutoDownloadSettings.Curves = new BriteNo.EvaluationNew.EvaluationContainerOffline(_DataPath);
            logger.AutoDownloadSettings.Curves.TimeSelection = BriteNo.EvaluationNew.EvaluationContainerOffline.TimeSelectionType.Selection;
            logger.TimeSelectionShift = TimeSpan.FromHours(2);
            using (BriteNo.Frames.FrameStoredLogger frame = new BriteNo.Frames.FrameStoredLogger())
            {
                frame.FillControls(logger, false);
                frame.UpdateValues(logger);
            }
            Assert.True(logger.NextAutoDownloadRun > DateTime.Now);
            Assert.Equal(logger.NextAutoDownloadRun.Value.AddHours(-2), logger.Curves.TimeSelectionBounds.LowerBound);
            // The shift is kept in StoredLoggers.xml, so the next start moves the window alike.
            StoredLoggers.Add(logger);
            StoredLoggers.Store();
            StoredLoggers.Load();
            logger = StoredLoggers.LoadAutoDownloadList()[0];
            Assert.Equal(logger.NextAutoDownloadRun.Value.AddHours(-2), logger.Curves.TimeSelectionBounds.LowerBound);
        }

        // A new schedule whose start is still empty has no next run while its interval is entered.
        [Fact]
        public void AnIntervalEnteredBeforeTheStartGivesNoNextRun()
        {
            System.Threading.Tasks.Task<string> run = System.Threading.Tasks.Task.Run(() =>
            {
                using (BriteNo.Frames.FrameStoredLogger frame = new BriteNo.Frames.FrameStoredLogger())
                {
                    frame.FillControls(new StoredLogger("AREA1", "SITE1", ID), true);
                    StartTests.Field<DevExpress.XtraEditors.SpinEdit>(frame, "spinEditInterval").Value = 1;
                    StartTests.Field<DevExpress.XtraEditors.ComboBoxEdit>(frame, "comboBoxEditIntervalUnits").SelectedIndex = (int)IntervalUnit.Minute;
                    return StartTests.Field<DevExpress.XtraEditors.TextEdit>(frame, "textEditNextRun").Text;
                }
            });
            Assert.True(run.Wait(TimeSpan.FromMinutes(1)));
            Assert.Equal("", run.Result);
        }

        // Schedule now makes an active logger due at once and stores it; a logger without
        // download settings is refused.
        [Fact]
        public void ScheduleNowMakesTheLoggerDueAndRefusesOneWithoutSettings()
        {
            StoredLogger logger = NewLogger(ID, 5615, true, DateTime.Now.AddMinutes(-10), 60);
            StoredLoggers.Add(logger);
            logger.NextAutoDownloadRun = DateTime.Now.AddMinutes(50);
            DateTime before = DateTime.Now;
            FormAutoDownload.ScheduleNow(logger);
            Assert.InRange(logger.NextAutoDownloadRun.Value, before, DateTime.Now);
            Assert.True(File.Exists(ApplicationDefs.LoggerAddressesFileName));

            Assert.ThrowsAny<Exception>(() => FormAutoDownload.ScheduleNow(new StoredLogger("AREA1", "SITE1", "LOGGER02")));
        }

        // A log over 1 MB is moved to auto-download.bak and its last 960 KB or so, from a whole
        // line on, become the new log, which starts with a byte order mark.
        [Fact]
        public void LogOverOneMegabyteIsCutToItsTailFromAWholeLine()
        {
            StringBuilder text = new StringBuilder();
            for (int i = 0; text.Length <= 1100000; i++)
                text.Append("line ").Append(i.ToString("D6")).Append(" of the old auto download log\n");
            File.WriteAllText(ApplicationDefs.AutoDownloadLogFileName, text.ToString(), new UTF8Encoding(false));
            Form owner = new Form();
            IntPtr handle = owner.Handle;
            AutoDownloadManager manager = new AutoDownloadManager(owner);
            try
            {
                manager.Start();
                string bak = Path.ChangeExtension(ApplicationDefs.AutoDownloadLogFileName, ".bak");
                DateTime limit = DateTime.Now.AddMinutes(2);
                while (!File.Exists(bak) && DateTime.Now < limit)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                Thread.Sleep(200);
                manager.Stop();

                byte[] log = File.ReadAllBytes(ApplicationDefs.AutoDownloadLogFileName);
                Assert.True(File.Exists(bak));
                Assert.InRange(log.Length, 900000, 983043 + 200);
                Assert.Equal(new byte[] { 0xef, 0xbb, 0xbf }, new[] { log[0], log[1], log[2] });
                Assert.StartsWith("line ", Encoding.UTF8.GetString(log, 3, 20));
            }
            finally
            {
                manager.Stop();
                owner.Dispose();
            }
        }
    }
}
