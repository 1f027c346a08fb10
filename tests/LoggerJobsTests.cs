using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using BriteNo;
using SelmeVia.Communication;
using Xunit;

namespace BriteNo.Tests
{
    // The logger jobs (programming, download, clock, passwords, LCD texts, alarms) and the
    // protocol's error, timeout and checksum paths, through CDLProtocol as FrameLogger and its
    // dialogs call it, against the logger stand-in on 127.0.0.1.
    public class LoggerJobsTests : IDisposable
    {
        private const string ID = "LOGGER01";
        private readonly LoggerStandIn.Logger _Device;
        private readonly CDLProtocol _Protocol;

        public LoggerJobsTests()
        {
            _Device = new LoggerStandIn.Logger(ID, 3);
            _Device.Start(0);
            _Protocol = Connect(_Device.Port);
        }

        public void Dispose()
        {
            try { _Protocol.Close(); } catch (Exception) { }
            _Device.Stop();
        }

        private static CDLProtocol Connect(int aPort)
        {
            CDLProtocol protocol = new CDLProtocol();
            protocol.Communicator = protocol.CreateCommunicator(new LoggerAddressTCPIP("127.0.0.1", aPort));
            return protocol;
        }

        [Fact]
        public void SetClockBringsTheLoggerToThePcTime()
        {
            _Device.Process("**D" + DateTime.Now.AddHours(-3).ToString("yyyyMMddHHmmss"));

            DateTime written = _Protocol.WriteCurrentDateTime(ID);

            // Five seconds either way covers the time the exchange takes.
            Assert.InRange((DateTime.Now - written).TotalSeconds, -5, 5);
            Assert.InRange((DateTime.Now - _Device.Clock).TotalSeconds, -5, 5);
        }

        [Fact]
        public void ChangedPasswordsAreReadBack()
        {
            _Protocol.PasswordChange(ID, "READ1", "PROG1", "00000000");

            LoggerRecord logger = _Protocol.ReadLogger(ID);
            Assert.Equal("READ1", logger.PasswordDownload.Trim());
            Assert.Equal("PROG1", logger.PasswordProgramming.Trim());
        }

        [Fact]
        public void AlarmLimitsAreReadBackAndTheContactFollowsTheEnabledAlarms()
        {
            LoggerRecord oldValues = _Protocol.ReadLogger(ID);
            // A second read gives separate records, so editing newValues leaves the old values to
            // compare against.
            LoggerRecord newValues = _Protocol.ReadLogger(ID);
            AlarmRecord[] alarms = newValues.Alarms;
            // The test needs the third alarm to be analog; IsType fails the test otherwise.
            AlarmRecordAnalog analog = Assert.IsType<AlarmRecordAnalog>(alarms[2]);
            analog.Enabled = true;
            analog.Lower = 10;
            analog.Upper = 90;
            _Protocol.UpdateAlarmSetting(ID, oldValues.Alarms, alarms, oldValues.AlarmType);

            LoggerRecord readBack = _Protocol.ReadLogger(ID);
            Assert.True(readBack.Alarms[2].Enabled);
            // Compared to one decimal place, as the limits come back from the logger's text.
            Assert.Equal(10, readBack.Alarms[2].Lower, 1);
            Assert.Equal(90, readBack.Alarms[2].Upper, 1);
            // Only the contact bit is checked; other bits of AlarmType may vary.
            Assert.Equal(AlarmType.AlarmContact, readBack.AlarmType & AlarmType.AlarmContact);

            AlarmRecord[] disabled = readBack.Alarms;
            disabled[2].Enabled = false;
            _Protocol.UpdateAlarmSetting(ID, readBack.Alarms, disabled, readBack.AlarmType);
            Assert.Equal((AlarmType)0, _Protocol.ReadLogger(ID).AlarmType & AlarmType.AlarmContact);
        }

        // On a fresh install, the programming and the download window are filled before
        // the logger's units are in the unit list (in the download window read-only combos that do
        // not hold them yet); an untouched logger must read back unchanged, else Download asks to
        // reprogram it and writes blank units.
        [Theory]
        [InlineData(FormLoggerStyle.Programming)]
        [InlineData(FormLoggerStyle.Download)]
        public void TheLoggerWindowReadsAnUntouchedLoggerBackUnchanged(FormLoggerStyle aStyle)
        {
            LoggerRecord logger = _Protocol.ReadLogger(ID);
            // Removing the kWh and % units copies a fresh install, where the logger's units are
            // not in the list yet.
            UnitCollection.GetMeasurementUnits(true);
            var units = UnitCollection.GetDataSource().Where(u => u.MeasuringUnit == "kWh" || u.MeasuringUnit == "%").ToList();
            units.ForEach(UnitCollection.Remove);
            try
            {
                using (var form = new System.Windows.Forms.Form())
                {
                    var frame = new FrameLogger();
                    form.Controls.Add(frame);
                    frame.FillControls(logger, aStyle, _Protocol);
                    LoggerRecord shown;
                    SettingChange change = frame.GetNewValues(aStyle == FormLoggerStyle.Programming, out shown);

                    Assert.Equal(SettingChange.None, change);
                    Assert.Equal(logger.ChannelRecords.Select(c => c.MeasurementUnit), shown.ChannelRecords.Select(c => c.MeasurementUnit));
                    Assert.Equal(logger.ChannelRecords.Select(c => c.DisplayUnit), shown.ChannelRecords.Select(c => c.DisplayUnit));
                }
            }
            finally
            {
                // The unit list is shared by later tests, so the removed units go back even when
                // the test fails.
                units.ForEach(u => UnitCollection.GetDataSource().Add(u));
            }
        }

        // What the programming window writes is read back.
        [Fact]
        public void ProgrammedCommentAndChannelNameAreReadBack()
        {
            LoggerRecord oldValues = _Protocol.ReadLogger(ID);
            LoggerRecord newValues = _Protocol.ReadLogger(ID);
            newValues._Comment = "Boiler room";
            newValues.ChannelRecords[0]._Name = "WATER";
            _Protocol.ProgramLogger(oldValues, newValues, false);

            LoggerRecord readBack = _Protocol.ReadLogger(ID);
            Assert.Equal("Boiler room", readBack.Comment.Trim());
            Assert.Equal("WATER", readBack.ChannelRecords[0].Name);
        }

        [Fact]
        public void ErrorAnswerIsReported()
        {
            _Protocol.Open(ID);
            var error = Assert.ThrowsAny<Exception>(() => _Protocol.SendReadCommand(new CDLCommandReadChannelComment(9)));
            // The message must be the resource text, not a detail of the protocol.
            Assert.Equal(BriteNo.Properties.Resources.LoggerReadFailed, error.Message);
        }

        // The LCD text editor edits the dictionary's entries and stores them; a fresh
        // install has no dictionary file yet. The first triple of texts and the language go to the logger as
        // FrameLogger.WriteLCDTexts sends them.
        [Fact]
        public void LcdTextsEditedWithoutADictionaryFileReachTheLogger()
        {
            string file = Path.Combine(ApplicationDefs.ConfigurationPath, "LoggerLCDDictionary.xml");
            // Kept as bytes and written back unchanged, or deleted if there was none.
            byte[] kept = File.Exists(file) ? File.ReadAllBytes(file) : null;
            try
            {
                File.Delete(file);
                LoggerLCDDictionary edited = LoggerLCDDictionary.Load();
                LoggerLCDText[] rows = edited.LCDText;
                rows[0].TextD = "Akku";
                rows[1].TextD = "Kennung";
                edited.Store();

                string[] texts = LoggerLCDDictionary.Load().GetTranslatedTexts('D');
                Assert.Equal("Akku", texts[0]);

                _Protocol.Open(ID);
                _Protocol.SendWriteCommand(new CDLCommandWriteLanguageTexts(0, texts[0], texts[1], texts[2]));
                // The language byte 'D' goes with the TextD column the texts were taken from.
                _Protocol.SendWriteCommand(new CDLCommandWriteStatusBytes(StatusBytesRequest.S4to6, (LoggerStatusByte6)'D'));

                var answer = (CDLAnswerLanguageTexts)_Protocol.SendReadCommand(new CDLCommandReadLanguageTexts(0));
                Assert.Equal(new[] { "Akku", "Kennung" }, answer.Text.Take(2));
                Assert.Equal('D', (char)_Protocol.ReadLogger(ID).Status6LoggerLanguage);
            }
            finally
            {
                if (kept != null)
                    File.WriteAllBytes(file, kept);
                else
                    File.Delete(file);
            }
        }

        // The logger answers its selection, then goes silent: each command is tried three times,
        // then the timeout ends the session. (The receive timeouts are shortened after Open.)
        [Fact]
        public void LoggerThatStopsAnsweringTimesOutAfterThreeTries()
        {
            // Only the selection "**j" is answered, with "j", the ID and CR; every later line gets
            // silence.
            using (var link = new ScriptedLink(aLine => aLine.StartsWith("**j") ? "j" + ID + "\r" : null))
            {
                CDLProtocol protocol = Connect(link.Port);
                try
                {
                    protocol.Open(ID);
                    Assert.True(protocol.Active);
                    // Shortened only after Open, so the selection still runs with the usual
                    // timeouts; three tries then take about a second.
                    protocol.Communicator.StartReceiveTimeout = 300;
                    protocol.Communicator.Timeout = 400;

                    var timeout = Assert.Throws<ComException>(() => protocol.SendReadCommand(new CDLCommandReadLoggerComment()));
                    Assert.Equal(ComException.ComExceptionKind.TimeoutWithoutData, timeout.Kind);
                    Assert.False(protocol.Active);
                    // A fourth "**K" would mean one more try than the protocol allows.
                    Assert.Equal(3, link.Lines.Count(l => l == "**K"));
                }
                finally
                {
                    protocol.Disconnect();
                }
            }
        }

        // Every detailed block comes with a wrong checksum: the block is asked for three times, then
        // the download stops and leaves no data file behind.
        [Fact]
        public void DetailedDownloadWithBadChecksumsStopsAfterThreeTriesAndKeepsNoFile()
        {
            string oldDataPath = ApplicationOptions.DataPath;
            string dataPath = Path.Combine(Path.GetTempPath(), "BriteNoTest" + Guid.NewGuid().ToString("N"));
            ApplicationOptions.DataPath = dataPath;
            using (var link = new ScriptedLink(aLine =>
            {
                string reply = _Device.Process(aLine);
                if (reply == null || reply[0] != 'R')
                    return reply;
                char[] block = reply.ToCharArray();
                // One character of every R answer flips between '0' and '1', so each retry of a
                // block fails its checksum as well.
                block[254] = block[254] == '0' ? '1' : '0';
                return new string(block);
            }))
            {
                CDLProtocol protocol = Connect(link.Port);
                try
                {
                    LoggerRecord logger = protocol.ReadLogger(ID);
                    var damaged = Assert.ThrowsAny<Exception>(() => protocol.DowloadDetailedDataManual(logger));

                    Assert.Equal(BriteNo.Properties.Resources.DetailedDataDamaged, damaged.Message);
                    // Only the first block is asked for, three times, before the download stops.
                    Assert.Equal(3, link.Lines.Count(l => l == "**R0000"));
                    string directory = LoggerDataStore.GetLoggerDirecrory(logger.Area, logger.Site, logger.LoggerID);
                    // A block that never arrived must leave no partial data file.
                    Assert.Empty(Directory.GetFiles(directory));
                }
                finally
                {
                    protocol.Close();
                    ApplicationOptions.DataPath = oldDataPath;
                    if (Directory.Exists(dataPath))
                        Directory.Delete(dataPath, true);
                }
            }
        }

        // A listener on 127.0.0.1 that answers each CR-ended line with what the script returns
        // (null: silence) and records the lines.
        private sealed class ScriptedLink : IDisposable
        {
            /// <summary>
            /// Port 0 lets the system pick a free port, which Port reads back.
            /// </summary>
            private readonly TcpListener _Listener = new TcpListener(IPAddress.Loopback, 0);
            private readonly Func<string, string> _Script;
            private readonly Thread _Thread;
            private TcpClient _Client;

            public readonly System.Collections.Concurrent.ConcurrentQueue<string> Lines = new System.Collections.Concurrent.ConcurrentQueue<string>();

            public ScriptedLink(Func<string, string> aScript)
            {
                _Script = aScript;
                _Listener.Start();
                _Thread = new Thread(Serve) { IsBackground = true };
                _Thread.Start();
            }

            public int Port { get { return ((IPEndPoint)_Listener.LocalEndpoint).Port; } }

            private void Serve()
            {
                try
                {
                    while (true)
                    {
                        // One client at a time; the next is accepted only after this one closes.
                        using (_Client = _Listener.AcceptTcpClient())
                        {
                            NetworkStream stream = _Client.GetStream();
                            StringBuilder line = new StringBuilder();
                            int b;
                            while ((b = stream.ReadByte()) >= 0)
                            {
                                if (b != 13)
                                {
                                    line.Append((char)b);
                                    continue;
                                }
                                Lines.Enqueue(line.ToString());
                                string reply = _Script(line.ToString());
                                line.Length = 0;
                                if (reply != null)
                                {
                                    // Each character becomes one byte, so a reply must hold only
                                    // characters below 256.
                                    byte[] bytes = reply.Select(c => (byte)c).ToArray();
                                    stream.Write(bytes, 0, bytes.Length);
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            public void Dispose()
            {
                // Stopping the listener and closing the client ends both the accept and the read,
                // so the thread ends; the join waits at most 2 seconds.
                _Listener.Stop();
                TcpClient client = _Client;
                if (client != null)
                    client.Close();
                _Thread.Join(2000);
            }
        }
    }
}
