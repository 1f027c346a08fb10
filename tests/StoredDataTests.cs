using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BriteNo;
using Xunit;

namespace BriteNo.Tests
{
    // A detailed file and its statistics as the program's own download writes them from the
    // logger stand-in (once for the class), in a temporary data folder.
    public class DownloadedDataFixture : IDisposable
    {
        public const string ID = "LOGGER01";
        public readonly string DataPath;
        public readonly LoggerRecord Logger;
        public readonly string DetailedFile;
        private readonly string _OldDataPath;

        public DownloadedDataFixture()
        {
            _OldDataPath = ApplicationOptions.DataPath;
            DataPath = Path.Combine(Path.GetTempPath(), "BriteNoData" + Guid.NewGuid().ToString("N"));
            ApplicationOptions.DataPath = DataPath;
            Directory.CreateDirectory(DataPath);
            // The evaluations report to the program's log.
            Program.LogFile = new LogFile(Path.Combine(DataPath, "Log.txt"));
            LoggerStandIn.Logger device = new LoggerStandIn.Logger(ID, 3);
            device.Start(0);
            CDLProtocol protocol = new CDLProtocol();
            try
            {
                protocol.Communicator = protocol.CreateCommunicator(new LoggerAddressTCPIP("127.0.0.1", device.Port));
                Logger = protocol.ReadLogger(ID);
                protocol.DowloadDetailedDataManual(Logger);
                protocol.DowloadStatisticalData(Logger);
            }
            finally
            {
                try { protocol.Close(); } catch (Exception) { }
                device.Stop();
            }
            DetailedFile = LoggerDataStore.GetLastDetailedFileName(Logger.Area, Logger.Site, Logger.LoggerID);
        }

        public string LoggerDirectory
        {
            get { return Path.GetDirectoryName(DetailedFile); }
        }

        public void Dispose()
        {
            ApplicationOptions.DataPath = _OldDataPath;
            Program.LogFile.Close();
            Program.LogFile = null;
            if (Directory.Exists(DataPath))
                Directory.Delete(DataPath, true);
        }
    }

    // One download from the logger stand-in serves the stored-data tests.
    [CollectionDefinition("Data folder")]
    public class DataFolderCollection : ICollectionFixture<DownloadedDataFixture>
    {
    }

    [Collection("Data folder")]
    public class StoredDataTests
    {
        private readonly DownloadedDataFixture _Data;

        public StoredDataTests(DownloadedDataFixture aData)
        {
            _Data = aData;
            ApplicationOptions.DataPath = aData.DataPath;
        }

        [Fact]
        public void DetailedFileHeadersNameTheLoggerAndItsChannels()
        {
            DataFileDetailed file = new DataFileDetailed(_Data.DetailedFile);
            Assert.Equal(_Data.Logger.Area, file.LoggerHeader.Area.Trim());
            Assert.Equal(_Data.Logger.Site, file.LoggerHeader.Site.Trim());
            Assert.Equal(DownloadedDataFixture.ID, file.LoggerHeader.Logger.Trim());
            Assert.True(file.LoggerHeader.FirstValue < file.LoggerHeader.LastValue);

            List<DataFileDetailedChannelHeader> headers = file.ChannelHeader.ToList();
            Assert.Equal(4, headers.Count);
            for (int i = 0; i < 4; i++)
            {
                ChannelRecord channel = _Data.Logger.ChannelRecords[i];
                Assert.Equal(channel.Name, headers[i].ChannelName.Trim());
                Assert.Equal(channel.Mode == 'D' ? DataFileDetailedChannelMode.Pulse : DataFileDetailedChannelMode.Analog, headers[i].ChannelMode);
                Assert.Equal(i, file.ChannelHeader.IndexOf(channel.Name));
            }
        }

        // A download into another target than the logger's own works on a copy of its record, which
        // writes the same channel headers, memo lines included.
        [Fact]
        public void ACopiedLoggerRecordWritesTheSameChannelHeaders()
        {
            LoggerRecord copy = _Data.Logger.Clone();
            for (int i = 0; i < 4; i++)
                Assert.Equal(_Data.Logger.ChannelRecords[i].GetDetailedFileChannelHeader(), copy.ChannelRecords[i].GetDetailedFileChannelHeader());
        }

        // A logger whose channels no longer match the stored data is refused; ticking Overwrite then
        // still asks before the stored data is replaced.
        [Fact]
        public void OverwriteAfterAChannelMismatchIsStillConfirmed()
        {
            LoggerRecord changed = _Data.Logger.Clone();
            changed.ChannelRecords[0]._Name = "OTHER";
            using (DialogDownloadOptions dialog = new DialogDownloadOptions())
            {
                dialog.Logger = changed;
                MethodInfo ok = typeof(DialogDownloadOptions).GetMethod("simpleButtonOK_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                Assert.Contains(StartTests.Answering(() => ok.Invoke(dialog, new object[] { null, EventArgs.Empty }), DialogResult.OK), t => t.Contains(Properties.Resources.LoggerProgrammingDifferentEnding));
                dialog.OverwriteTargetDirectory = true;
                Assert.Contains(StartTests.Answering(() => ok.Invoke(dialog, new object[] { null, EventArgs.Empty }), DialogResult.No), t => t.Contains(Properties.Resources.AreYouSureOverwriteTargetDir));
                Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
            }
        }

        [Fact]
        public void DataItemsOfDetailedFileAreEventsOfItsChannelsInTimeOrder()
        {
            DataFileDetailed file = new DataFileDetailed(_Data.DetailedFile);
            List<DataFileDetailedItem> items = file.DataEvents.ToList();
            List<DataFileDetailedDataEventValue> events = items.Where(i => i.Kind == DataFileDetailedItemKind.DataEvent)
                .Select(i => (DataFileDetailedDataEventValue)i.Value).ToList();

            Assert.DoesNotContain(items, i => i.Kind == DataFileDetailedItemKind.Unknown);
            Assert.True(events.Count > 100);
            // The stand-in measures on D1, D2 (pulses) and A3, A4 (a sine).
            Assert.Equal(new[] { DataFileDetailedDataEventChannel.D1, DataFileDetailedDataEventChannel.D2, DataFileDetailedDataEventChannel.A3, DataFileDetailedDataEventChannel.A4 },
                events.Select(e => e.Channel).Distinct().OrderBy(c => c).ToArray());
            DateTime first = file.LoggerHeader.FirstValue.AddMinutes(-1), last = file.LoggerHeader.LastValue.AddMinutes(1);
            DateTime previous = DateTime.MinValue;
            foreach (DataFileDetailedDataEventValue e in events)
            {
                Assert.InRange(e.TimeStamp, first, last);
                Assert.True(e.TimeStamp >= previous, "events go back in time at " + e);
                previous = e.TimeStamp;
            }
        }

        [Fact]
        public void CorrectedSettingsAreWrittenIntoACopyOfTheDetailedFile()
        {
            // FormLogger (Open style) saves a correction through LoggerRecord.
            string copy = Path.Combine(Path.GetTempPath(), "BriteNoCopy" + Guid.NewGuid().ToString("N") + ".000");
            try
            {
                LoggerRecord record = new LoggerRecord();
                record.LoadFromFile(_Data.DetailedFile, true);
                record._Comment = "Corrected";
                record.SaveToDataFileDetailed(_Data.DetailedFile, copy);

                DataFileDetailed original = new DataFileDetailed(_Data.DetailedFile), corrected = new DataFileDetailed(copy);
                Assert.Equal("Corrected", (corrected.LoggerHeader.LoggerComment01 + corrected.LoggerHeader.LoggerComment02).Trim());
                Assert.Equal(original.Size, corrected.Size);
                Assert.Equal(original.DataEvents.Count(i => i.Kind == DataFileDetailedItemKind.DataEvent),
                    corrected.DataEvents.Count(i => i.Kind == DataFileDetailedItemKind.DataEvent));
            }
            finally
            {
                File.Delete(copy);
            }
        }

        [Theory]
        [InlineData("AREA1", "SITE1", LoggerDirectoryConcord.OK)]
        [InlineData("AREA1", "OTHER", LoggerDirectoryConcord.SiteDisent)]
        [InlineData("area1", "site1", LoggerDirectoryConcord.OK)]
        public void FolderNamesAreCheckedAgainstTheFileHeader(string aArea, string aSite, LoggerDirectoryConcord aExpected)
        {
            // A mismatch leads FrameLoggerListMain.Open to DialogAssureDirectoryConsent.
            DataFileDetailed file = new DataFileDetailed(_Data.DetailedFile);
            Assert.Equal(aExpected, LoggerDataStore.CheckDirectoryCorrespondence(file, aArea, aSite, DownloadedDataFixture.ID));
        }

        // The hourly statistics rebuilt from the downloaded detailed file agree with the
        // ones the logger gave, for a pulse and an analog channel.
        [Theory]
        [InlineData(0)]
        [InlineData(2)]
        public void StatisticsRebuiltFromDetailedFileAgreeWithTheDownloadedOnes(int aChannel)
        {
            string hrs = Path.Combine(_Data.LoggerDirectory, _Data.Logger.ChannelRecords[aChannel].Name + ".HRS");
            string rebuilt = RebuildInCopy(DataFileStatisticaOptions.HRS | DataFileStatisticaOptions.OverwriteExisting, hrs);
            try
            {
                DataFileStatistical downloaded = new DataFileStatistical(hrs), result = new DataFileStatistical(rebuilt);
                downloaded.LoadData();
                result.LoadData();
                Assert.Equal(3600, result.TimeSlice);
                Assert.Equal(downloaded.FirstValue, result.FirstValue);
                Assert.Equal(downloaded.ValueCount, result.ValueCount);
                // The first and last measured hours are partial: the logger's start and the running
                // hour. An hour after the last value has no record. An analog channel's first hour
                // holds its own readings alone, so it agrees as well.
                int hours = result[DataFileStatistical.ValueType.Average].Count(v => v.HasValue);
                Assert.True(hours >= 3);
                foreach (DataFileStatistical.ValueType type in new[] { DataFileStatistical.ValueType.Min, DataFileStatistical.ValueType.Average, DataFileStatistical.ValueType.Max })
                {
                    for (int i = aChannel == 2 ? 0 : 1; i < hours - 1; i++)
                    {
                        double expected = result[type][i].Value, actual = downloaded[type][i].Value;
                        // The logger sends its statistics in whole steps of the channel's scale (0.01 here).
                        Assert.True(Math.Abs(expected - actual) <= Math.Max(0.002 * Math.Abs(expected), 0.005), type + " of hour " + i + ": " + expected + " " + actual);
                    }
                }
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(rebuilt)))), true);
            }
        }

        [Theory]
        [InlineData(DataFileStatisticaOptions.DYS, false, false)]
        [InlineData(DataFileStatisticaOptions.DYS | DataFileStatisticaOptions.OverwriteExisting, true, false)]
        [InlineData(DataFileStatisticaOptions.DYS | DataFileStatisticaOptions.OverwriteExisting | DataFileStatisticaOptions.BackupExisting, true, true)]
        public void ExistingStatisticsAreKeptReplacedOrBackedUp(DataFileStatisticaOptions aOptions, bool aReplaced, bool aBackedUp)
        {
            string dys = Path.Combine(_Data.LoggerDirectory, _Data.Logger.ChannelRecords[2].Name + ".DYS");
            string rebuilt = RebuildInCopy(aOptions, dys, "old");
            string folder = Path.GetDirectoryName(rebuilt);
            try
            {
                Assert.Equal(!aReplaced, File.ReadAllText(rebuilt) == "old");
                string[] backups = Directory.GetFiles(folder, Path.GetFileNameWithoutExtension(rebuilt) + "_*.DYS");
                Assert.Equal(aBackedUp ? 1 : 0, backups.Length);
                if (aBackedUp)
                    Assert.Equal("old", File.ReadAllText(backups[0]));
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(folder))), true);
            }
        }

        // Copies the downloaded logger folder into a new data folder, replaces the statistical
        // file named like aFile (removed, or with the given content), rebuilds and returns its path.
        private string RebuildInCopy(DataFileStatisticaOptions aOptions, string aFile, string aExisting = null)
        {
            string dataPath = Path.Combine(Path.GetTempPath(), "BriteNoData" + Guid.NewGuid().ToString("N"));
            string folder = Path.Combine(dataPath, _Data.Logger.Area, _Data.Logger.Site, _Data.Logger.LoggerID);
            Directory.CreateDirectory(folder);
            File.Copy(_Data.DetailedFile, Path.Combine(folder, Path.GetFileName(_Data.DetailedFile)));
            string target = Path.Combine(folder, Path.GetFileName(aFile));
            if (aExisting != null)
                File.WriteAllText(target, aExisting);
            ApplicationOptions.DataPath = dataPath;
            try
            {
                new DataFileStatisticalCreator().CreateStatistics(_Data.Logger.Area, _Data.Logger.Site, _Data.Logger.LoggerID, null, aOptions);
            }
            finally
            {
                ApplicationOptions.DataPath = _Data.DataPath;
            }
            Assert.True(File.Exists(target));
            return target;
        }
    }

    // Saving, copying back, importing and deleting a logger folder, each in its own
    // temporary data folder filled from the downloaded one.
    [Collection("Data folder")]
    public class DataFolderTests : IDisposable
    {
        private readonly DownloadedDataFixture _Data;
        private readonly string _Root = Path.Combine(Path.GetTempPath(), "BriteNoFolders" + Guid.NewGuid().ToString("N"));
        private readonly LogFile _OldLog = Program.LogFile;

        public DataFolderTests(DownloadedDataFixture aData)
        {
            _Data = aData;
            Directory.CreateDirectory(_Root);
            Program.LogFile = new LogFile(Path.Combine(_Root, "log.txt"));
        }

        public void Dispose()
        {
            Program.LogFile.Close();
            Program.LogFile = _OldLog;
            ApplicationOptions.DataPath = _Data.DataPath;
            Directory.Delete(_Root, true);
        }

        private string[] LoggerFiles(string aDataPath)
        {
            string folder = Path.Combine(aDataPath, _Data.Logger.Area, _Data.Logger.Site, _Data.Logger.LoggerID);
            return Directory.Exists(folder) ? Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n).ToArray() : new string[0];
        }

        [Fact]
        public void LoggerDataSavedToAFolderIsCopiedBackAfterDeletion()
        {
            string[] downloaded = LoggerFiles(_Data.DataPath);
            string dataPath = Path.Combine(_Root, "data"), saved = Path.Combine(_Root, "saved");
            LoggerDataStore.SaveTo(saved, null, null, null); // from the downloaded data folder
            Assert.Equal(downloaded, LoggerFiles(saved));

            ApplicationOptions.DataPath = dataPath;
            LoggerDataStore.CopyFrom(saved);
            Assert.Equal(downloaded, LoggerFiles(dataPath));

            LoggerDataStore.DeleteLoggerDirectory(Path.Combine(dataPath, _Data.Logger.Area, _Data.Logger.Site, _Data.Logger.LoggerID));
            Assert.Empty(Directory.GetDirectories(dataPath)); // the emptied site and area go too
        }

        // "Skip all" at the first conflict skips only the files that exist at the target.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SkipAllSkipsOnlyTheFilesThatConflict(bool aCopyFrom)
        {
            string source = Path.Combine(_Root, "source"), target = Path.Combine(_Root, "target");
            LoggerDataStore.SaveTo(source, null, null, null);
            string folder = Path.Combine(_Data.Logger.Area, _Data.Logger.Site, _Data.Logger.LoggerID);
            // The first file the copy comes to is there already.
            string first = new DirectoryInfo(Path.Combine(source, folder)).GetFiles()[0].Name;
            Directory.CreateDirectory(Path.Combine(target, folder));
            File.WriteAllText(Path.Combine(target, folder, first), "old");
            using (Timer timer = new Timer())
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    foreach (DialogCopyConflict dialog in Application.OpenForms.OfType<DialogCopyConflict>().Where(f => f.Visible).ToList())
                        Controls(dialog).OfType<Button>().Single(b => b.Text == "Skip all").PerformClick();
                };
                timer.Start();
                if (aCopyFrom)
                {
                    ApplicationOptions.DataPath = target;
                    LoggerDataStore.CopyFrom(source);
                }
                else
                    LoggerDataStore.SaveTo(target, null, null, null);
            }
            Assert.Equal(LoggerFiles(source), LoggerFiles(target));
            Assert.Equal("old", File.ReadAllText(Path.Combine(target, folder, first)));
        }

        private static IEnumerable<Control> Controls(Control aControl)
        {
            return aControl.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(3)]
        public void DataFolderIsImportedFromItsRootOrALoggerFolderInIt(int aLevels)
        {
            string source = Path.Combine(_Root, "source"), dataPath = Path.Combine(_Root, "data");
            LoggerDataStore.SaveTo(source, null, null, null);
            Directory.CreateDirectory(dataPath);
            ApplicationOptions.DataPath = dataPath;
            string chosen = source;
            foreach (string part in new[] { _Data.Logger.Area, _Data.Logger.Site, _Data.Logger.LoggerID }.Take(aLevels))
                chosen = Path.Combine(chosen, part);

            DataImport.FromDirectory(chosen, false);
            Assert.Equal(LoggerFiles(_Data.DataPath), LoggerFiles(dataPath));
        }
    }

    // The settings files (units, modems, LCD dictionary) in a temporary configuration folder.
    [Collection("Data folder")]
    public class ConfigurationFilesTests : IDisposable
    {
        private static readonly FieldInfo _ConfigurationPath = typeof(ApplicationDefs).GetField("_ConfigurationPath", BindingFlags.NonPublic | BindingFlags.Static);
        private static readonly FieldInfo _Modems = typeof(ModemDefinitions).GetField("_Collection", BindingFlags.NonPublic | BindingFlags.Static);
        private readonly object _OldPath;
        private readonly string _Path;

        public ConfigurationFilesTests()
        {
            _OldPath = _ConfigurationPath.GetValue(null);
            _Path = Path.Combine(Path.GetTempPath(), "BriteNoConfig" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_Path);
            _ConfigurationPath.SetValue(null, _Path);
            _Modems.SetValue(null, null);
            UnitCollection.GetDataSource().Clear();
        }

        public void Dispose()
        {
            _ConfigurationPath.SetValue(null, _OldPath);
            _Modems.SetValue(null, null);
            UnitCollection.GetDataSource().Clear();
            Directory.Delete(_Path, true);
        }

        [Fact]
        public void UnitsAreAddedChangedAndRemovedInTheirFile()
        {
            // FrameUnits / DialogUnitEdit keep the units in Units40014.xml.
            UnitCollection.GetDataSource().Clear();
            UnitCollection.Add(new Unit(true, "m3", true) { DisplayUnit = "l", DisplayFactor = 1000 });
            UnitCollection.Add(new Unit(false, "%", false) { DisplayUnit = "%", DisplayFactor = 1 });
            Assert.Throws<Exception>(() => UnitCollection.Add(new Unit(true, "m3", true) { DisplayUnit = "l", DisplayFactor = 5 }));
            UnitCollection.Save();

            UnitCollection.GetDataSource().Clear();
            UnitCollection.Load();
            Unit m3 = UnitCollection.GetUnitByKey(true, "m3", true, "l");
            Assert.NotNull(m3);
            Assert.Equal(1000, m3.DisplayFactor);
            Assert.Equal(2, UnitCollection.Count);

            m3.DisplayFactor = 0.5;
            UnitCollection.Remove(UnitCollection.GetUnitByKey(false, "%", false, "%"));
            UnitCollection.Save();
            UnitCollection.Load();
            Assert.Equal(0.5, Assert.Single(UnitCollection.GetDataSource()).DisplayFactor);
        }

        [Fact]
        public void ModemsAreAddedChangedAndRemovedInTheirFile()
        {
            // FrameModems / DialogModem keep the modems in Modems.xml.
            ModemDefinition modem = new ModemDefinition();
            modem.Header = "USR Courier";
            modem.Port = "/dev/ttyS0";
            modem.BaudRate = 9600;
            modem.LoadDefaultInit();
            modem.LoadDefaultConnect();
            modem.LoadDefaultDisonnect();
            ModemDefinitions.Add(modem);
            ModemDefinitions.Save();

            _Modems.SetValue(null, null);
            ModemDefinition read = ModemDefinitions.Find("usr courier");
            Assert.NotNull(read);
            Assert.Equal(9600, read.BaudRate);
            Assert.Equal(ModemDefinition.DefaultInitCommands.Select(c => (string)c.Sequence), read.Init.Select(c => (string)c.Sequence));
            Assert.Equal(ModemDefinition.DefaultDisconnectCommands.Count, read.Disconnect.Count);

            read.BaudRate = 38400;
            ModemDefinitions.Save();
            _Modems.SetValue(null, null);
            Assert.Equal(38400, ModemDefinitions.Find("USR Courier").BaudRate);

            ModemDefinitions.List.Remove(ModemDefinitions.Find("USR Courier"));
            ModemDefinitions.Save();
            _Modems.SetValue(null, null);
            Assert.Empty(ModemDefinitions.List);
        }

        // The units of the old version's DLWIN.MDB imported over ODBC (unixODBC, mdbtools' driver
        // and the setup stand-in stubs/AccessSetup, registered as .ci/run does), twice.
        [Fact]
        public void UnitsOfTheOldDatabaseAreImportedOnce()
        {
            // A fixed data store holds the file, so that the runs share one system data source.
            string store = Path.Combine(Path.GetTempPath(), "BriteNoOdbc"), oldDataPath = ApplicationOptions.DataPath;
            Directory.CreateDirectory(store);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DLWIN.MDB"), Path.Combine(store, "DLWIN.MDB"), true);
            ApplicationOptions.DataPath = store;
            LogFile oldLog = Program.LogFile;
            Program.LogFile = new LogFile(Path.Combine(_Path, "log.txt"));
            try
            {
                // What the Import units button runs (DataImport.Units), without its error box.
                MethodInfo import = typeof(DataImport).GetMethod("processUnits", BindingFlags.NonPublic | BindingFlags.Static);
                import.Invoke(null, new object[] { false });
                import.Invoke(null, new object[] { false });

                UnitCollection.GetDataSource().Clear();
                UnitCollection.Load();
                Assert.Equal(new[] { "A V Kh 0.5 consumption", "A V °C 10", "A mA bar 0.0625", "D Imp kWh 0.1", "D Imp m³ 0.01", "D Imp m³/h 0.01 consumption" },
                    UnitCollection.GetDataSource().Select(u => (u.IsPulse ? "D " : "A ") + u.MeasuringUnit + " " + u.DisplayUnit + " " + u.DisplayFactor
                        + (u.IsConsumption ? " consumption" : "")).OrderBy(s => s, StringComparer.Ordinal));
                // The 4th row has no counter quotient: skipped, once for each import.
                Assert.Equal(2, Program.LogFile.GetMessages().Count(m => m.Color == System.Drawing.Color.Red && m.Message.StartsWith("4 ")));
            }
            finally
            {
                Program.LogFile.Close();
                Program.LogFile = oldLog;
                ApplicationOptions.DataPath = oldDataPath;
            }
        }
    }
}
