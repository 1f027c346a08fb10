using System;
using System.Globalization;
using System.IO;

using BriteNo.Properties;

namespace BriteNo
{
    /// <summary>
    /// Add properties to LoggerRow to have complete information about a logger to allow
    /// configuration of a logger, modified programming etc.
    /// Used to view dat files of a logger or configure a logger connected to the serial port.
    /// </summary>
    public class LoggerRecord : LoggerRow
    {
        #region Member Variables

        internal AlarmConfigContext _AlarmConfigContext;
        internal String _Comment;
        internal String _RomID;
        internal String _FirmwareDate;
        internal LoggerStatusByte1 _Status1GeneralErrors;
        internal LoggerStatusByte2 _Status2SpecificErrors;
        internal LoggerStatusByte3 _Status3MemoryLayout;
        internal LoggerStatusByte4 _Status4LoggerType;
        internal LoggerStatusByte5 _Status5FirmwareRevision;
        internal LoggerStatusByte6 _Status6LoggerLanguage;
        internal LoggerStatusByte8 _Status8SupplyVoltage;
        internal LoggerStatusByte9 _Status9BatteryLife;
        internal LoggerStatusByteA _StatusAMemoryModeOverflow;
        internal LoggerStatusByteB _StatusBDaylightSavingTime;
        internal LoggerStatusByteD _StatusDAlarmFeatures;
        internal byte _DaysHours;
        internal byte _WeeksDays;
        internal byte _AlarmMask;
        internal ChannelMask _AlarmStatus;
        internal AlarmType _AlarmType;
        internal String _AlarmRaisingSMS;
        internal String _AlarmFallingSMS;
        internal decimal _MemoryUsed;
        internal bool _Active;
        internal DateTime _MeasureStart;
        internal DateTime _MeasureEnd;
        internal int _DayPeriodStart;
        internal int _DayPeriodEnd;
        internal DateTime _PCDownloadDate;
        internal TimeSpan _PCDownloadTime;
        internal DateTime _FirstValueSaved;
        internal DateTime _LastValueSaved;
        internal int _EnabledChannelCount;
        internal ChannelRecordCollection _ChannelRecords = new ChannelRecordCollection();
        internal String _PasswordDownload = "";
        internal String _PasswordProgramming = "";
        internal String _MasterPasscode = "";

        #endregion // Member Variables

        /// <summary>
        /// Initialize new LoggerRecord
        /// </summary>
        public LoggerRecord()
        {
        }

        #region Member Functions

        /// <summary>
        /// Load from dat file
        /// </summary>
        /// <exception cref="Exception">Reading file data failed</exception>
        internal void LoadFromFile(string aPath, bool aFull)
        {
            try
            {
                DataFileDetailed file = new DataFileDetailed(aPath);

                _Area = file.LoggerHeader.Area;
                _Site = file.LoggerHeader.Site;
                _LoggerID = file.LoggerHeader.Logger;
                _FileName = file.Path;

                // Without aFull, only area, site, logger ID and file name are read. Channel
                // records and status fields stay at their defaults.
                if (aFull)
                {
                    // Both header comment halves are joined into one logger comment.
                    // SaveToDataFileStatistical splits it again at 16 characters.
                    _Comment = file.LoggerHeader.LoggerComment01 + file.LoggerHeader.LoggerComment02;

                    _RomID = file.LoggerHeader.RomID;
                    _Status1GeneralErrors = file.LoggerHeader.StatusByte1;
                    _Status2SpecificErrors = file.LoggerHeader.StatusByte2;
                    _Status3MemoryLayout = file.LoggerHeader.StatusByte3;
                    _Status4LoggerType = file.LoggerHeader.StatusByte4;
                    _Status5FirmwareRevision = file.LoggerHeader.StatusByte5;
                    _Status6LoggerLanguage = file.LoggerHeader.StatusByte6;
                    _Status8SupplyVoltage = file.LoggerHeader.StatusByte8;
                    _Status9BatteryLife = file.LoggerHeader.StatusByte9;
                    _StatusAMemoryModeOverflow = file.LoggerHeader.StatusByteA;
                    _StatusBDaylightSavingTime = file.LoggerHeader.StatusByteB;
                    _StatusDAlarmFeatures = file.LoggerHeader.StatusByteD;
                    _MemoryUsed = (Decimal)file.LoggerHeader.MemoryUsed;
                    _MeasureStart = file.LoggerHeader.MeasureStart;
                    _MeasureEnd = file.LoggerHeader.MeasureEnd;
                    _DayPeriodStart = file.LoggerHeader.DayPeriodStart;
                    _DayPeriodEnd = file.LoggerHeader.DayPeriodEnd;
                    _PCDownloadDate = file.LoggerHeader.PCDownloadDate;
                    _PCDownloadTime = file.LoggerHeader.PCDownloadTime;
                    _FirstValueSaved = file.LoggerHeader.FirstValue;
                    _LastValueSaved = file.LoggerHeader.LastValue;

                    _Directory = Path.GetDirectoryName(aPath);

                    DirectoryInfo folderSource = new DirectoryInfo(_Directory);
                    // Every file in the folder whose extension is all digits is opened as a
                    // detailed file, and its first/last values widen the logger's saved range. A
                    // file in that folder with a numeric extension that is not a detailed file
                    // makes the whole load fail through the catch below.
                    foreach (FileInfo filesCurrent in folderSource.GetFiles())
                    {
                        int value;
                        // Substring(1) drops the leading dot of the extension. The Length check
                        // guards files that have no extension.
                        if (filesCurrent.Extension.Length > 0 && Int32.TryParse(filesCurrent.Extension.Substring( 1), out value))
                        {
                            DataFileDetailed fileTemp = new DataFileDetailed(filesCurrent.FullName);

                            if (fileTemp.LoggerHeader.FirstValue < _FirstValueSaved)
                                _FirstValueSaved = fileTemp.LoggerHeader.FirstValue;
                            if (fileTemp.LoggerHeader.LastValue > _LastValueSaved)
                                _LastValueSaved = fileTemp.LoggerHeader.LastValue;
                        }
                    }

                    // Create channel records
                    foreach (DataFileDetailedChannelHeader header in file.ChannelHeader)
                    {
                        ChannelRecord channel = null;
                        // Only pulse and analog channels that have a name become channel records.
                        // A header with an empty name is skipped and does not appear in
                        // ChannelRecords.
                        if (header.ChannelMode == DataFileDetailedChannelMode.Pulse && !String.IsNullOrEmpty(header.ChannelName))
                        {
                            channel = new ChannelRecordPulse((DataFileDetailedChannelHeaderPulse)header);
                            // Pulse channels use alarm mask bits 0 to 3, indexed by channel index.
                            int mask = (1 << channel.Index);
                            // A channel's alarm is enabled only when its bit is set in
                            // ChanAlarmMask.
                            bool enabled = (file.LoggerHeader.ChanAlarmMask & mask) != 0;
                            int status = file.LoggerHeader.AlarmStatus;
                            channel._Alarm = new AlarmRecordPulse(enabled, (DataFileDetailedChannelHeaderPulse)header);
                        }
                        else if (header.ChannelMode == DataFileDetailedChannelMode.Analog && !String.IsNullOrEmpty(header.ChannelName))
                        {
                            channel = new ChannelRecordAnalog((DataFileDetailedChannelHeaderAnalog)header);
                            // Analog channels use alarm mask bits 4 to 7, so channel index 0 maps
                            // to bit 4. Example: index 1 gives mask 0x20.
                            int mask = (1 << (channel.Index + 4));
                            bool enabled = (file.LoggerHeader.ChanAlarmMask & mask) != 0;
                            int status = file.LoggerHeader.AlarmStatus;
                            channel._Alarm = new AlarmRecordAnalog(enabled, (DataFileDetailedChannelHeaderAnalog)header);
                        }

                        if (channel != null)
                        {
                            // The statistical file sits next to the detailed file and is named
                            // after the channel. The .DYS file is tried first, then .HRS. If
                            // neither exists, the channel keeps no PC memo and the first/last
                            // timestamps are not widened by it.
                            string statPath = Path.Combine(Path.GetDirectoryName(aPath), header.ChannelName + ".DYS");
                            if (!File.Exists(statPath))
                                statPath = Path.Combine(Path.GetDirectoryName(aPath), header.ChannelName + ".HRS");
                            if (!File.Exists(statPath))
                                statPath = null;

                            if (statPath != null)
                            {
                                DataFileStatistical statFile = new DataFileStatistical(statPath);
                                // The timestamps must be widened before the details are loaded so
                                // that the logger range covers every file of this channel.
                                UpdateFirstAndLastValueTimestamp(statFile);
                                channel.LoadDetailsFromDataFileStatistical(statFile);
                            }

                            _ChannelRecords.Add(channel);
                        }

                    }
                }
            }
            catch (FormatException)
            {
                String message = Resources.DataFileReadFailed + ". " + Resources.UnknownDetailedData + ".\r\n" + Resources.File + ": " + aPath;
                throw new Exception(message);
            }
            catch (Exception exeption)
            {
                String message = Resources.DataFileReadFailed + ": " + exeption.Message;
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Update the first and last saved value timestamp for the logger if the specified
        /// statistical file has older or newer timestamps.
        /// </summary>
        /// <param name="aStatFile">
        /// first and last value saved
        /// </param>
        private void UpdateFirstAndLastValueTimestamp(DataFileStatistical aStatFile)
        {
            if (aStatFile.FirstValue < _FirstValueSaved)
                _FirstValueSaved = aStatFile.FirstValue;
            if (aStatFile.LastValue > _LastValueSaved)
                _LastValueSaved = aStatFile.LastValue;
        }

        /// <summary>
        /// Save the whole logger and channel records to a detailed file.
        /// </summary>
        /// <param name="aSourcePath">
        /// .dat-file of a logger in a collection to get all non saved data
        /// </param>
        /// <param name="aDestPath">
        /// Path of the destination file
        /// </param>
        internal void SaveToDataFileDetailed(String aSourcePath, String aDestPath)
        {
            // The whole source file is read into memory and closed before writing. This means
            // source and destination may be the same path.
            FileStream file = new FileStream(aSourcePath, FileMode.Open, FileAccess.Read);

            try
            {
                // Create array, init and populate
                byte[] data = new byte[file.Length];
                file.Read(data, 0, data.Length);
                file.Close();
                file = null;

                // The offsets here must match the logger header layout in
                // GetDetailedFileLoggerHeader: area 29, site 37, logger 45, comment 61.
                DataFileDetailedItem.SetString(data, _Area, DataFileDetailedLoggerHeader.offsetArea, 8);
                DataFileDetailedItem.SetString(data, _Site, DataFileDetailedLoggerHeader.offsetSite, 8);
                DataFileDetailedItem.SetString(data, _LoggerID, DataFileDetailedLoggerHeader.offsetLogger, 8);
                DataFileDetailedItem.SetString(data, _Comment, DataFileDetailedLoggerHeader.offsetLoggerComment01, 32);

                // Each channel patches its own 741-byte block inside the same buffer. See
                // ChannelRecord.SaveToDataFileDetailed.
                for (int i = 0; i < _ChannelRecords.Count; i++)
                {
                    _ChannelRecords[i].SaveToDataFileDetailed(data);
                }

                // Create destination file
                file = new FileStream(aDestPath, FileMode.Create,  FileAccess.Write);
                file.Write(data, 0, data.Length);
                file.Close();
                file = null;

                // when save as or save to databaes and the file didn't exist
                if (String.Compare(aSourcePath, aDestPath, true) != 0 
                    && String.Compare(Path.GetDirectoryName(aSourcePath), Path.GetDirectoryName(aDestPath), true) == 0)
                {
                    File.Delete(aSourcePath);
                }
            }
            finally
            {
                // This closes the stream only if an exception left it open. Both normal paths set
                // file to null after closing it.
                if (file != null)
                    file.Close();
            }
        }

        /// <summary>
        /// Save the whole logger and channel records to a statistic file.
        /// </summary>
        /// <param name="aSourcePath">
        /// .dat-file of a logger in a collection to get all non saved data
        /// </param>
        /// <param name="aDestPath">
        /// Path of the destination file
        /// </param>
        /// <param name="aRecalcFactor">
        /// factor for recalclulating the values, 1 no recalculation
        /// </param>
        /// <param name="aRecalcShift">
        /// offset
        /// </param>
        internal void SaveToDataFileStatistical(String aSourcePath, String aDestPath, double aRecalcFactor, double aRecalcShift)
        {
            String comment0;
            String comment1;
            // The statistical file keeps the comment on two lines of 16 characters each. The
            // second part is not cut, so a longer comment puts everything past 16 characters into
            // line 8. A null _Comment throws here.
            if (this._Comment.Length > 16)
            {
                comment0 = _Comment.Substring(0, 16);
                comment1 = _Comment.Substring(16);
            }
            else
            {
                comment0 = _Comment;
                comment1 = "";
            }

            DataFileStatistical file = new DataFileStatistical();
            file.Path = aSourcePath;
            file.LoadData();

            file.UpdateLineValue(DataFileStatistical.coLineArea, _Area);
            file.UpdateLineValue(DataFileStatistical.coLineSite, _Site);
            file.UpdateLineValue(DataFileStatistical.coLineLoggerID, _LoggerID);
            file.UpdateLineValue(DataFileStatistical.coLineLoggerComment01, comment0);
            file.UpdateLineValue(DataFileStatistical.coLineLoggerComment02, comment1);

            // The destination file name (without extension) selects the one channel whose lines
            // are updated. The comparison ignores case. If no channel matches, only the logger
            // lines are changed.
            String channelName = Path.GetFileNameWithoutExtension(aDestPath);
            for (int i = 0; i < _ChannelRecords.Count; i++)
            {
                if (String.Compare(_ChannelRecords[i].Name, channelName, true) == 0)
                {
                    // Mode is the second character of NumberMode. 'D' means pulse and 'A' means
                    // analog. Any other mode leaves the channel lines as they are.
                    if (_ChannelRecords[i].Mode == 'D')
                        ((ChannelRecordPulse)_ChannelRecords[i]).SaveToDataFileStatistical(file, aRecalcFactor);
                    else if (_ChannelRecords[i].Mode == 'A')
                        ((ChannelRecordAnalog)_ChannelRecords[i]).SaveToDataFileStatistical(file, aRecalcFactor, aRecalcShift);
                    break;
                }
            }

            file.SaveAs(aDestPath);

            // when save as or save to databaes and the file didn't exist
            if (String.Compare(aSourcePath, aDestPath, true) != 0 
                && String.Compare(Path.GetDirectoryName(aSourcePath), Path.GetDirectoryName(aDestPath), true) == 0)
            {
                File.Delete(aSourcePath);
            }
        }

        /// <summary>
        /// Gets the logger header as byte for a new detailed file
        /// </summary>
        /// <returns></returns>
        public byte[] GetDetailedFileLoggerHeader()
        {
            // Create array
            byte[] data = new byte[DataFileDetailedLoggerHeader.Size];
            int offset = 0;
            int i;

            // A byte of 255 marks the start of each section, here at offsets 0, 247 and 494. The
            // unused gaps are filled with spaces (32).
            data[offset + DataFileDetailedLoggerHeader.offsetPortion1] = DataFileDetailed.coStructureByte;
            // Only the first 14 characters of "yyyyMMddHHmmssff" are written, which ends the value
            // at seconds.
            PutBytes(_FirstValueSaved, data, offset + DataFileDetailedLoggerHeader.offsetFirstValue, 14);
            PutBytes(_Area, data, offset + DataFileDetailedLoggerHeader.offsetArea, 8);
            PutBytes(_Site, data, offset + DataFileDetailedLoggerHeader.offsetSite, 8);
            PutBytes(_LoggerID, data, offset + DataFileDetailedLoggerHeader.offsetLogger, 8);
            PutBytes(_RomID, data, offset + DataFileDetailedLoggerHeader.offsetRomID, 8);
            PutBytes(_Comment, data, offset + DataFileDetailedLoggerHeader.offsetLoggerComment01, 32);
            // Each status byte takes two ASCII hex characters, so they lie at odd offsets two
            // apart. Status byte 7 (at 105) and C (at 115) are written as "00".
            PutBytes((byte)_Status1GeneralErrors, data, offset + DataFileDetailedLoggerHeader.offsetStatusByte1);
            PutBytes((byte)_Status2SpecificErrors, data, offset + DataFileDetailedLoggerHeader.offsetStatusByte2);
            PutBytes((byte)_Status3MemoryLayout, data, offset + DataFileDetailedLoggerHeader.offsetStatusByte3);
            PutBytes((byte)_Status4LoggerType, data, offset + DataFileDetailedLoggerHeader.offsetStatusByte4);
            PutBytes((byte)_Status5FirmwareRevision, data, offset + DataFileDetailedLoggerHeader.offsetStatusByte5);
            PutBytes((byte)_Status6LoggerLanguage, data, offset + DataFileDetailedLoggerHeader.offsetStatusByte6);
            PutBytes((byte)0, data, offset + DataFileDetailedLoggerHeader.offsetStatusByte7);
            PutBytes((byte)_Status8SupplyVoltage, data, offset + DataFileDetailedLoggerHeader.offsetStatusByte8);
            PutBytes((byte)_Status9BatteryLife, data, offset + DataFileDetailedLoggerHeader.offsetStatusByte9);
            PutBytes((byte)_StatusAMemoryModeOverflow, data, offset + DataFileDetailedLoggerHeader.offsetStatusByteA);
            PutBytes((byte)_StatusBDaylightSavingTime, data, offset + DataFileDetailedLoggerHeader.offsetStatusByteB);
            PutBytes((byte)0, data, offset + DataFileDetailedLoggerHeader.offsetStatusByteC);
            PutBytes((byte)_StatusDAlarmFeatures, data, offset + DataFileDetailedLoggerHeader.offsetStatusByteD);
            PutBytes((byte)0, data, offset + DataFileDetailedLoggerHeader.offsetStatusByteE);
            PutBytes((byte)0, data, offset + DataFileDetailedLoggerHeader.offsetStatusByteF);
            PutBytes(_AlarmMask, data, offset + DataFileDetailedLoggerHeader.offsetChanAlarmMask);

            for (i = offset + 125; i < offset + 247; i++)
                data[i] = DataFileDetailed.coFillerByte;

            data[offset + DataFileDetailedLoggerHeader.offsetPortion2] = DataFileDetailed.coStructureByte;

            PutBytes(_AlarmRaisingSMS, data, offset + DataFileDetailedLoggerHeader.offsetAlarmString01, 64);
            PutBytes(_AlarmFallingSMS, data, offset + DataFileDetailedLoggerHeader.offsetAlarmString02, 64);
            // Memory used is rounded up to a whole number and written as three zero-padded digits.
            // Example: 42.1 becomes "043".
            PutBytes((int)Math.Ceiling(_MemoryUsed), data, offset + DataFileDetailedLoggerHeader.offsetMemoryUsed, 3);
            // Only 8 characters are written, so just the date (yyyyMMdd) is stored.
            PutBytes(_MeasureStart, data, offset + DataFileDetailedLoggerHeader.offsetMeasureStart, 8);
            PutBytes(_MeasureEnd, data, offset + DataFileDetailedLoggerHeader.offsetMeasureEnd, 8);
            // Day period hours are written as two zero-padded digits. Day/week counts get three.
            PutBytes(_DayPeriodStart, data, offset + DataFileDetailedLoggerHeader.offsetDayPeriodStart, 2);
            PutBytes(_DayPeriodEnd, data, offset + DataFileDetailedLoggerHeader.offsetDayPeriodEnd, 2);
            PutBytes((int)_DaysHours, data, offset + DataFileDetailedLoggerHeader.offsetDaysHours, 3);
            PutBytes((int)_WeeksDays, data, offset + DataFileDetailedLoggerHeader.offsetWeeksDays, 3);
            PutBytes((byte)_AlarmStatus, data, offset + DataFileDetailedLoggerHeader.offsetAlarmStatus);
            PutBytes((byte)(int)_AlarmType, data, offset + 423);

            for(i=offset+DataFileDetailedLoggerHeader.offsetPortion2Filler ; i<offset+DataFileDetailedLoggerHeader.offsetPortion3 ; i++)
                data[i] = DataFileDetailed.coFillerByte;
                
            data[offset + DataFileDetailedLoggerHeader.offsetPortion3] = DataFileDetailed.coStructureByte;
            
            for(i=offset+495 ; i<offset+DataFileDetailedLoggerHeader.Size ; i++)
                data[i] = DataFileDetailed.coFillerByte;

            return data;
        }

        /// <summary>
        /// Adds the value as hex to the specified byte array
        /// </summary>
        /// <param name="aValue"></param>value to add
        /// <param name="bytes"></param>destination array
        /// <param name="offset"></param>start position in the date
        internal static void PutBytes(byte aValue, byte[] aBytes, int aOffset)
        {
            // Writes exactly two uppercase hex characters. Example: 10 becomes "0A".
            System.Text.Encoding.ASCII.GetBytes(aValue.ToString("X2"), 0, 2, aBytes, aOffset);
        }

        /// <summary>
        /// Adds the value to the specified byte array
        /// </summary>
        /// <param name="aValue"></param>value to add
        /// <param name="bytes"></param>destination array
        /// <param name="offset"></param>start position in the date
        internal static void PutBytes(int aValue, byte[] aBytes, int aOffset, int aLength)
        {
            // The value is zero-padded to aLength digits. A longer value is cut to its first
            // aLength characters, not its last. Example: 7 with length 3 gives "007".
            System.Text.Encoding.ASCII.GetBytes(aValue.ToString(new String('0', aLength)), 0, aLength, aBytes, aOffset);
        }

        internal static void PutBytesHex(int aValue, byte[] aBytes, int aOffset, int aLength)
        {
            // Hex with a minimum of aLength digits. Only the first aLength characters are copied.
            System.Text.Encoding.ASCII.GetBytes(aValue.ToString("X" + aLength.ToString()), 0, aLength, aBytes, aOffset);
        }

        /// <summary>
        /// Adds the value to the specified byte array
        /// </summary>
        /// <param name="aValue"></param>value to add
        /// <param name="bytes"></param>destination array
        /// <param name="offset"></param>start position in the date
        internal static void PutBytes(double aValue, byte[] aBytes, int aOffset)
        {
            // The invariant culture keeps '.' as the decimal separator whatever the Windows
            // locale.
            String s = aValue.ToString(CultureInfo.InvariantCulture);
            if (s.IndexOf('E') >= 0 || s.IndexOf('e') >= 0)
            {
                // Exponent notation is padded on the left with zeros. Fixed notation gets a '.'
                // and trailing zeros. Either way exactly 8 characters are copied, so a longer
                // string is cut and a shorter one throws.
                s = s.PadLeft(8, '0');
            }
            else
            {
                if (s.IndexOf('.') < 0)
                    s += '.';

                // Example: 1.5 becomes "1.500000", and 12 becomes "12.00000".
                s = s.PadRight(8, '0');
            }

            System.Text.Encoding.ASCII.GetBytes(s, 0, 8, aBytes, aOffset);
        }

        /// <summary>
        /// Adds the value as exponent to the specified byte array
        /// </summary>
        /// <param name="aValue"></param>value to add
        /// <param name="bytes"></param>destination array
        /// <param name="offset"></param>start position in the date
        internal static void PutBytesExp(double aValue, byte[] aBytes, int aOffset)
        {
            // 4 digits 'e' sign 2 digits exponent
            System.Text.Encoding.ASCII.GetBytes(aValue.ToString("0000e+00", CultureInfo.InvariantCulture), 0, 8, aBytes, aOffset);
        }

        /// <summary>
        /// Adds the value to the specified byte array
        /// </summary>
        /// <param name="aValue"></param>value to add
        /// <param name="aBytes"></param>destination array
        /// <param name="aOffset"></param>start position in the date
        internal static void PutBytes(String aValue, byte[] aBytes, int aOffset, int aLength)
        {
            // Null is written as spaces. Text is space-padded, then cut to aLength characters.
            if (aValue == null)
                aValue = "";

            // This uses the detailed file's encoding rather than ASCII, so non-ASCII names keep
            // the characters that encoding supports.
            DataFileDetailed.Encoding.GetBytes(aValue.PadRight(aLength), 0, aLength, aBytes, aOffset);
        }

        /// <summary>
        /// Adds the value to the specified byte array
        /// </summary>
        /// <param name="aValue"></param>value to add
        /// <param name="bytes"></param>destination array
        /// <param name="offset"></param>start position in the date
        internal static void PutBytes(DateTime aValue, byte[] aBytes, int aOffset, int aLength)
        {
            System.Text.Encoding.ASCII.GetBytes(aValue.ToString("yyyyMMddHHmmssff", CultureInfo.InvariantCulture), 0, aLength, aBytes, aOffset);
        }

        #endregion  // Member Functions


        #region Properties

        /// <summary>
        /// Allowed alarm modes and commands
        /// </summary>
        public AlarmConfigContext AlarmConfigContext
        {
            get
            {
                if (_AlarmConfigContext == null)
                {
                    // Bit 0x80 of status byte D tells whether the logger supports the alarm
                    // contact. The result is cached on first read, so a later change to the status
                    // byte is not reflected.
                    _AlarmConfigContext = new AlarmConfigContext(((byte)_StatusDAlarmFeatures & 0x80) != 0x0);
                }
                return _AlarmConfigContext;
            }
        }

        /// <summary>
        /// Logger comment
        /// </summary>
        public String Comment
        {
            get
            {
                return _Comment;
            }
        }

        /// <summary>
        /// Logger RomID
        /// </summary>
        public String RomID
        {
            get
            {
                return _RomID;
            }
        }

        /// <summary>
        /// Firmware date
        /// </summary>
        public String FirmwareDate
        {
            get
            {
                return _FirmwareDate;
            }
        }

        /// <summary>
        /// General logger error information
        /// </summary>
        public LoggerStatusByte1 Status1GeneralErrors
        {
            get
            {
                return _Status1GeneralErrors;
            }
        }

        /// <summary>
        /// Specific logger error information
        /// </summary>
        public LoggerStatusByte2 Status2SpecificErrors
        {
            get
            {
                return _Status2SpecificErrors;
            }
        }

        /// <summary>
        /// Layout info of logger memory
        /// </summary>
        public LoggerStatusByte3 Status3MemoryLayout
        {
            get
            {
                return _Status3MemoryLayout;
            }
        }

        /// <summary>
        /// Logger feature info
        /// </summary>
        public LoggerStatusByte4 Status4LoggerType
        {
            get
            {
                return _Status4LoggerType;
            }
        }

        /// <summary>
        /// Firmmware revision
        /// </summary>
        public LoggerStatusByte5 Status5FirmwareRevision
        {
            get
            {
                return _Status5FirmwareRevision;
            }
        }

        /// <summary>
        /// Logger language
        /// </summary>
        public LoggerStatusByte6 Status6LoggerLanguage
        {
            get
            {
                return _Status6LoggerLanguage;
            }
        }

        /// <summary>
        /// Supply voltage
        /// </summary>
        public LoggerStatusByte8 Status8SupplyVoltage
        {
            get
            {
                return _Status8SupplyVoltage;
            }
        }

        /// <summary>
        /// Battery life
        /// </summary>
        public LoggerStatusByte9 Status9BatteryLife
        {
            get
            {
                return _Status9BatteryLife;
            }
        }

        /// <summary>
        /// Dataflow setting after memory overflow
        /// </summary>
        public LoggerStatusByteA StatusAMemoryModeOverflow
        {
            get
            {
                return _StatusAMemoryModeOverflow;
            }
        }

        /// <summary>
        /// Daylight saving settings
        /// </summary>
        public LoggerStatusByteB StatusBDaylightSavingTime
        {
            get
            {
                return _StatusBDaylightSavingTime;
            }
        }

        /// <summary>
        /// Alarm feature info
        /// </summary>
        public LoggerStatusByteD StatusDAlarmFeatures
        {
            get
            {
                return _StatusDAlarmFeatures;
            }
        }

        /// <summary>
        /// Detailed datapoints - number of days to store
        /// </summary>
        public int DaysHours
        {
            get
            {
                return _DaysHours;
            }
        }

        /// <summary>
        /// Detailed datapoints - number of weeks to store
        /// </summary>
        public int WeeksDays
        {
            get
            {
                return _WeeksDays;
            }
        }

        /// <summary>
        /// Alarm enable mask
        /// </summary>
        public byte AlarmMask
        {
            get
            {
                return _AlarmMask;
            }
        }

        /// <summary>
        /// Current alarm state
        /// </summary>
        public ChannelMask AlarmStatus
        {
            get
            {
                return _AlarmStatus;
            }
        }

        /// <summary>
        /// Current alarm type
        /// </summary>
        public AlarmType AlarmType
        {
            get
            {
                return _AlarmType;
            }
        }

        /// <summary>
        /// Raising alarm SMS
        /// </summary>
        public String AlarmRaisingSMS
        {
            get
            {
                return _AlarmRaisingSMS;
            }
        }

        /// <summary>
        /// Falling alarm SMS
        /// </summary>
        public String AlarmFallingSMS
        {
            get
            {
                return _AlarmFallingSMS;
            }
        }

        /// <summary>
        /// Used memory in percent
        /// </summary>
        public decimal MemoryUsed
        {
            get
            {
                return _MemoryUsed;
            }
        }

        /// <summary>
        /// Logger is started
        /// </summary>
        public bool Active
        {
            get
            {
                return _Active;
            }
        }

        /// <summary>
        /// Measure start date
        /// </summary>
        public DateTime MeasureStart
        {
            get
            {
                return _MeasureStart;
            }
        }

        /// <summary>
        /// Measure end date
        /// </summary>
        public DateTime MeasureEnd
        {
            get
            {
                return _MeasureEnd;
            }
        }

        /// <summary>
        /// Start hour of day dataset
        /// </summary>
        public int DayPeriodStart
        {
            get
            {
                return _DayPeriodStart;
            }
        }

        /// <summary>
        /// End hour of day dataset
        /// </summary>
        public int DayPeriodEnd
        {
            get
            {
                return _DayPeriodEnd;
            }
        }

        /// <summary>
        /// Last PC download date
        /// </summary>
        public DateTime PCDownloadDate
        {
            get
            {
                return _PCDownloadDate;
            }
        }

        /// <summary>
        /// Last PC download time
        /// </summary>
        public TimeSpan PCDownloadTime
        {
            get
            {
                return _PCDownloadTime;
            }
        }

        /// <summary>
        /// First value saved
        /// </summary>
        public DateTime FirstValueSaved
        {
            get
            {
                return _FirstValueSaved;
            }
        }

        /// <summary>
        /// Last value saved
        /// </summary>
        public DateTime LastValueSaved
        {
            get
            {
                return _LastValueSaved;
            }
        }

        /// <summary>
        /// All channel records
        /// </summary>
        public ChannelRecordCollection ChannelRecords
        {
            get
            {
                return _ChannelRecords;
            }
        }

        /// <summary>
        /// All alarm records
        /// </summary>
        public AlarmRecord[] Alarms
        {
            get
            {
                // Always four entries, one per channel slot. Slots without a channel stay null.
                AlarmRecord[] l_Alarms = new AlarmRecord[4];
                if (_ChannelRecords.Count > 0)
                    l_Alarms[0] = _ChannelRecords[0]._Alarm;
                if (_ChannelRecords.Count > 1)
                    l_Alarms[1] = _ChannelRecords[1]._Alarm;
                if (_ChannelRecords.Count > 2)
                    l_Alarms[2] = _ChannelRecords[2]._Alarm;
                if (_ChannelRecords.Count > 3)
                    l_Alarms[3] = _ChannelRecords[3]._Alarm;
                return l_Alarms;
            }
            set
            {
                // The setter expects at least as many entries as there are channels, up to four.
                // Extra channels beyond four are never touched.
                if (_ChannelRecords.Count > 0)
                    _ChannelRecords[0]._Alarm = value[0];
                if (_ChannelRecords.Count > 1)
                    _ChannelRecords[1]._Alarm = value[1];
                if (_ChannelRecords.Count > 2)
                    _ChannelRecords[2]._Alarm = value[2];
                if (_ChannelRecords.Count > 3)
                    _ChannelRecords[3]._Alarm = value[3];
            }
        }

        /// <summary>
        /// Download passcode
        /// </summary>
        public String PasswordDownload
        {
            get
            {
                return _PasswordDownload;
            }
        }

        /// <summary>
        /// Programming passcode
        /// </summary>
        public String PasswordProgramming
        {
            get
            {
                return _PasswordProgramming;
            }
        }

        /// <summary>
        /// Master passcode
        /// </summary>
        public string MasterPasscode
        {
            get
            {
                return _MasterPasscode;
            }
        }

        /// <summary>
        /// Number of enabled channels
        /// </summary>
        public int EnabledChannelCount
        {
            get
            {
                return _EnabledChannelCount;
            }
        }

        /// <summary>
        /// Block count calculation used on logger side to determine size of detailed dataset
        /// </summary>
        public int ApproximateDetailedBlockCount
        {
            get
            {
                // The memory layout status byte is the block count. Zero means the default of 512.
                int BlockCount = (byte)_Status3MemoryLayout;
                if (BlockCount == 0)
                {
                    BlockCount = 512;
                }

                // Zero in the days/hours or weeks/days setting falls back to 49 or 57 so the size
                // formula still gives a result.
                int DaysHours = _DaysHours;
                if (DaysHours == 0)
                {
                    DaysHours = 49;
                }

                int WeeksDays = _WeeksDays;
                if (WeeksDays == 0)
                {
                    WeeksDays = 57;
                }

                // With no count of enabled channels, all four channels are assumed.
                int ChannelCount = _EnabledChannelCount;
                if (ChannelCount == 0)
                {
                    ChannelCount = 4;
                }

                // A zero percentage counts as full memory. Any other value gets 0.5 added before
                // scaling, so a reported percentage is rounded up rather than down.
                decimal MemoryUsedInPercentage = _MemoryUsed;
                if (MemoryUsedInPercentage == 0)
                {
                    MemoryUsedInPercentage = 100;
                }
                else
                {
                    MemoryUsedInPercentage += (decimal)0.5;
                }

                // Bytes left for detailed data: the block count in KB less four blocks, less the
                // space for the daily and weekly datasets (channels × 3 × 5 bytes per hour or
                // day). Example with all defaults: (512-4)*1024 - 49*24*4*15 - 57*7*4*15 = 520192
                // - 70560 - 23940 = 425692.
                int Size = (BlockCount - 4) * 1024 - DaysHours * 24 * ChannelCount * 3 * 5 - WeeksDays * 7 * ChannelCount * 3 * 5;

                // The result is scaled by the percentage of memory used and rounded up to whole
                // 246-byte blocks. Example: 425692 * 100 / 100 / 246 = 1730.46, which becomes
                // 1731.
                return (int)Math.Ceiling(Size * MemoryUsedInPercentage / 100 / 246);
            }
        }

        #endregion // Properties

        /// <summary>
        /// Clone the instance
        /// Changes to the clone doesn't affect the original.
        /// </summary>
        public LoggerRecord Clone()
        {
            // MemberwiseClone shares the alarm context and all other reference fields. Only the
            // channel list is rebuilt, holding cloned channels.
            LoggerRecord clone = (LoggerRecord)this.MemberwiseClone();
            clone._ChannelRecords = new ChannelRecordCollection();
            foreach (ChannelRecord record in this._ChannelRecords)
            {
                clone._ChannelRecords.Add(record.Clone());
            }
            return clone;
        }
    }


    /// <summary>
    /// Configuration info for the alarm setup supported by the connected logger
    /// </summary>
    public class AlarmConfigContext
    {
        private Boolean _AlarmContactSupported;
        private Boolean[] _CommandSupported;

        /// <summary>
        /// Is alarm contact mode supported
        /// </summary>
        public Boolean AlarmContactSupported
        {
            get
            {
                return _AlarmContactSupported;
            }
        }

        /// <summary>
        /// Is alarm status supported
        /// </summary>
        public Boolean AlarmStatusSupported
        {
            get
            {
                // Alarm status needs commands 3, 5 and 7. The constructor sets all eight to true,
                // so this is currently always true.
                return _CommandSupported[5] && _CommandSupported[3] && _CommandSupported[7];
            }
        }

        /// <summary>
        /// Command support info
        /// all commands are always supported
        /// </summary>
        public Boolean[] CommandSupported
        {
            get
            {
                return _CommandSupported;
            }
        }

        /// <summary>
        /// Initialize new alarm config context
        /// </summary>
        public AlarmConfigContext(bool aAlarmContactSupported)
        {
            _AlarmContactSupported = aAlarmContactSupported;
            _CommandSupported = new Boolean[] { true, true, true, true, true, true, true, true }; // all commands are always supported
        }
    }


    /// <summary>
    /// Expand channel info for connected configuration of a logger.
    /// Used to view dat files of a logger or configure a logger connected to the serial port.
    /// </summary>
    public class ChannelRecord
    {
        #region Member Variables

        internal Int32 _Index = 0;

        /// <summary>
        /// Channel number with mode character eg 1 for analog channel 1, D for pulse only one supported
        /// When DataFileMode the file support more then one pulse channel 3D for pulse channel 3
        /// </summary>
        internal String _NumberMode;

        /// <summary>
        /// Channel name, used as column header in reports
        /// </summary>
        internal String _Name;

        /// <summary>
        /// Channel comment, custom info
        /// </summary>
        internal String _Comment;

        /// <summary>
        /// 5 strings each 50 chr, custom info
        /// </summary>
        internal String[] _UserMemo;

        /// <summary>
        /// 5 strings each 50 chr, custom info
        /// </summary>
        internal String[] _UserMemoPC;

        /// <summary>
        /// Channel enabled
        /// </summary>
        internal Boolean _Enabled;

        /// <summary>
        /// Measuring unit, not used by logger only internal
        /// </summary>
        internal String _MeasurementUnit;

        /// <summary>
        /// Displayed unit with factor
        /// </summary>
        internal String _DisplayUnit;

        /// <summary>
        /// Display as measurementvalue * factor + offset
        /// </summary>
        internal Double _DisplayFactor;
        internal AlarmRecord _Alarm;

        #endregion // Member Variables

        /// <summary>
        /// Initilaize new ChannelRecord
        /// </summary>
        public ChannelRecord()
        {
        }

        /// <summary>
        /// Initilaize new ChannelRecord
        /// </summary>
        public ChannelRecord(Int32 aChannelIndex)
        {
            _Index = aChannelIndex;
            // The default name repeats the channel digit eight times, filling the 8-character name
            // field. Example: index 0 gives "11111111".
            _Name = new String((Char)((Int32)'1' + aChannelIndex), 8);
            _Comment = "";
            _Enabled = true;
        }

        /// <summary>
        /// Read from detailed logger file
        /// </summary>
        public ChannelRecord(DataFileDetailedChannelHeaderActive aHeader)
        {
            _NumberMode = aHeader.ChannelNumberMode;
            _Index = aHeader.ChannelIndex;
            _Name = aHeader.ChannelName;
            _Comment = aHeader.ChannelComment;
            // A channel counts as enabled only when it has a name. This matches the skipping of
            // unnamed headers in LoggerRecord.LoadFromFile.
            _Enabled = !String.IsNullOrEmpty(_Name);
            _MeasurementUnit = aHeader.MeasurementUnit;
            _DisplayUnit = aHeader.DisplayUnit;
            // The display factor from the file goes through Unit.CorrectDisplayFactor, the same as
            // for units taken from the unit list.
            _DisplayFactor = Unit.CorrectDisplayFactor(aHeader.DisplayFactor);
            _UserMemo = aHeader.UserMemoLines;
        }

        /// <summary>
        /// Load information not found in detailed channel header from a statistic file.
        /// </summary>
        internal void LoadDetailsFromDataFileStatistical(DataFileStatistical aStatFile)
        {
            this._UserMemoPC = aStatFile.UserMemoPC;
        }

        #region Data File

        /// <summary>
        /// Save channel data to a detailed data file
        /// </summary>
        /// <param name="aData"></param>
        internal virtual void SaveToDataFileDetailed(byte[] aData)
        {
            // Channel blocks follow the 741-byte logger header, one 741-byte block per index.
            // Example: index 2 starts at 2223.
            int offset = DataFileDetailedLoggerHeader.Size + _Index * DataFileDetailedChannelHeader.Size;
            DataFileDetailedItem.SetString(aData, _Name, offset + 254, 8);
            DataFileDetailedItem.SetString(aData, _Comment, offset + 262, 32);
        }

        /// <summary>
        /// Save channel data to statistic data file
        /// Values not available in the statistic file will be updated from the detailed file
        /// </summary>
        /// <param name="aFile"></param>
        internal void SaveToDataFileStatistical(DataFileStatistical aFile)
        {
            aFile.UpdateLineValue(DataFileStatistical.coLineChannelName, _Name);
            aFile.UpdateLineValue(DataFileStatistical.coLineChannelComment, _Comment);
            for (int i = 0; i < 5; i++)
            {
                // Lines 47 to 51 hold the logger memo and lines 52 to 56 hold the PC memo. The
                // UserMemo and UserMemoPC properties make sure these are never null.
                aFile.UpdateLineValue(DataFileStatistical.coLineChannelUserMemo + i, UserMemo[i]);
            }
            for (int i = 0; i < 5; i++)
            {
                aFile.UpdateLineValue(DataFileStatistical.coLineChannelUserMemoPC + i, UserMemoPC[i]);
            }
        }

        /// <summary>
        /// Gets the channel header block as byte for a new detailed file
        /// </summary>
        /// <returns></returns>
        public virtual byte[] GetDetailedFileChannelHeader()
        {
            // Create array
            byte[] data = new byte[DataFileDetailedChannelHeader.Size];
            int offset = 0;

            data[offset + 0] = DataFileDetailed.coStructureByte;

            LoggerRecord.PutBytes(UserMemo[0], data, offset + 1, 50);
            LoggerRecord.PutBytes(UserMemo[1], data, offset + 51, 50);
            LoggerRecord.PutBytes(UserMemo[2], data, offset + 101, 50);
            LoggerRecord.PutBytes(UserMemo[3], data, offset + 151, 50);
            // The fifth memo line is split across the 255 marker at 247. Its first 46 characters
            // go here and the last 4 go to 248.
            LoggerRecord.PutBytes(UserMemo[4], data, offset + 201, 46);
            // Alarm area  offset + 247 = 255
            data[offset + 247] = (byte)255;
            // PadRight(50) makes Substring(46) valid for memo lines shorter than 46 characters.
            LoggerRecord.PutBytes(UserMemo[4].PadRight(50).Substring(46), data, offset + 248, 4);
            LoggerRecord.PutBytes(_NumberMode, data, offset + 252, 2);
            LoggerRecord.PutBytes(_Name, data, offset + 254, 8);
            // Only 16 characters of the comment go into a new header, whereas
            // SaveToDataFileDetailed writes 32 at the same offset.
            LoggerRecord.PutBytes(_Comment, data, offset + 262, 16);

            return data;
        }

        #endregion

        /// <summary>
        /// Clone the instance
        /// Changes to the clone doesn't affect the original.
        /// </summary>
        public ChannelRecord Clone()
        {
            ChannelRecord clone = (ChannelRecord)this.MemberwiseClone();
            // The memo arrays are copied rather than shared, so the clone keeps the memo lines.
            clone._UserMemo = _UserMemo == null ? null : (String[])_UserMemo.Clone();
            clone._UserMemoPC = _UserMemoPC == null ? null : (String[])_UserMemoPC.Clone();
            return clone;
        }

        #region Class Properties

        /// <summary>
        /// Channel index
        /// </summary>
        public Int32 Index
        {
            get
            {
                return this._Index;
            }
        }

        /// <summary>
        /// Channel number with mode character eg 1 for analog channel 1, D for pulse only one supported
        /// When DataFileMode the file support more then one pulse channel 3D for pulse channel 3
        /// </summary>
        public String NumberMode
        {
            get
            {
                return this._NumberMode;
            }
        }

        /// <summary>
        /// Channel mode character
        /// 'D' for pulse
        /// 'A' for analog
        /// </summary>
        public Char Mode
        {
            get
            {
                // This needs NumberMode to have at least two characters, for example "1D". A null
                // or one-character value throws.
                return this._NumberMode[1];
            }
        }

        /// <summary>
        /// Channel name, used as column header in reports
        /// </summary>
        public String Name
        {
            get
            {
                return this._Name;
            }
        }

        /// <summary>
        /// Channel comment, custom info
        /// </summary>
        public String Comment
        {
            get
            {
                return this._Comment;
            }
        }

        /// <summary>
        /// 5 strings each 50 chr, custom info
        /// </summary>
        public String[] UserMemo
        {
            get
            {
                if (_UserMemo == null)
                {
                    _UserMemo = new String[] { "", "", "", "", "" };
                }
                return this._UserMemo;
            }
        }

        /// <summary>
        /// 5 strings each 50 chr, PC only custom info
        /// </summary>
        public String[] UserMemoPC
        {
            get
            {
                if (_UserMemoPC == null)
                {
                    _UserMemoPC = new String[] { "", "", "", "", "" };
                }
                return this._UserMemoPC;
            }
        }

        /// <summary>
        /// Channel enabled
        /// </summary>
        public Boolean Enabled
        {
            get
            {
                return this._Enabled;
            }
        }

        /// <summary>
        /// Measuring unit, not used by logger only internal
        /// </summary>
        public String MeasurementUnit
        {
            get
            {
                return this._MeasurementUnit;
            }
        }

        /// <summary>
        /// Displayed unit with factor
        /// </summary>
        public String DisplayUnit
        {
            get
            {
                return this._DisplayUnit;
            }
        }

        /// <summary>
        /// Display as measurementvalue * factor + offset
        /// </summary>
        public double DisplayFactor
        {
            get
            {
                return this._DisplayFactor;
            }
        }

        /// <summary>
        /// Alarm configuration
        /// </summary>
        public virtual AlarmRecord Alarm
        {
            get
            {
                // implemented in derived class
                return null;
            }
        }

        #endregion  // Class Properties
    }


    /// <summary>
    /// Expand channel info for connected configuration of a logger.
    /// Used to view dat files of a logger or configure a logger connected to the serial port.
    /// </summary>
    public class ChannelRecordPulse : ChannelRecord
    {
        #region Member Variables

        internal Double _CounterReading;
        internal Double _PulseValue;
        internal Int32 _PreDivider;

        #endregion // Member Variables

        /// <summary>
        /// Initilaize new ChannelRecordPulse
        /// </summary>
        public ChannelRecordPulse()
        {
        }

        /// <summary>
        /// Initilaize new ChannelRecordPulse
        /// </summary>
        public ChannelRecordPulse(Int32 aChannelIndex)
            : base(aChannelIndex)
        {

            // The pulse number mode is the one-based channel number followed by 'D'. Example:
            // index 2 gives "3D".
            this._NumberMode = (aChannelIndex + 1).ToString() + "D";

            _PulseValue = 1.0;
            _PreDivider = 1;

            // Cubic metre units are tried under three spellings because the unit list may hold any
            // of them. If none is found, the unit fields stay null.
            Unit unit = UnitCollection.GetUnitByKey(true, "m³", false, "m³/h");
            if (unit == null)
                unit = UnitCollection.GetUnitByKey(true, "m3", false, "m3/h");
            if (unit == null)
                unit = UnitCollection.GetUnitByKey(true, "m^3", false, "m^3/h");

            if (unit != null)
            {
                _MeasurementUnit = unit.MeasuringUnit;
                _DisplayUnit = unit.DisplayUnit;
                _DisplayFactor = Unit.CorrectDisplayFactor(unit.DisplayFactor);
            }
            
        }

        /// <summary>
        /// Initilaize new ChannelRecordPulse from pulse detailed file header
        /// </summary>
        public ChannelRecordPulse(DataFileDetailedChannelHeaderPulse aHeader)
            : base(aHeader)
        {
            _CounterReading = aHeader.CounterReading;
            _PulseValue = aHeader.PulseValue;
            _PreDivider = aHeader.PreDivider;
        }

        #region Data File

        /// <summary>
        /// Save channel data to a pulse detailed data file
        /// </summary>
        /// <param name="aData"></param>
        internal override void SaveToDataFileDetailed(byte[] aData)
        {
            base.SaveToDataFileDetailed(aData);
            int offset = DataFileDetailedLoggerHeader.Size + _Index * DataFileDetailedChannelHeader.Size;
            DataFileDetailedItem.SetString(aData, _MeasurementUnit, offset + 294, 5);
            // Fields are written at their fixed offsets: counter 278, pulse value 286, units 294
            // and 299, display factor 304 in exponent form.
            DataFileDetailedItem.SetDouble(aData, _PulseValue, offset + 286, 8);
            DataFileDetailedItem.SetString(aData, _DisplayUnit, offset + 299, 5);
            DataFileDetailedItem.SetDouble(aData, _CounterReading, offset + 278, 8);
            DataFileDetailedItem.SetDoubleExp(aData, _DisplayFactor, offset + 304);
        }

        /// <summary>
        /// Save pulse channel data to statistic data file
        /// Values not available in the statistic file will be updated from the detailed file
        /// </summary>
        /// <param name="aFile"></param>
        internal void SaveToDataFileStatistical(DataFileStatistical aFile, double aRecalcFactor)
        {
            base.SaveToDataFileStatistical(aFile);
            aFile.UpdateLineValue(DataFileStatistical.coLineMeasuringUnit, _MeasurementUnit);
            aFile.UpdateLineValue(DataFileStatistical.coLinePulseValue, _PulseValue);
            aFile.UpdateLineValue(DataFileStatistical.coLineDisplayUnit, _DisplayUnit);
            aFile.UpdateLineValue(DataFileStatistical.coLineDisplayFactor, _DisplayFactor);
            aFile.UpdateLineValue(DataFileStatistical.coLineCounterReading, _CounterReading);

            // Stored values are recalculated only for a factor other than 1.0. This skips the pass
            // when nothing changes.
            if (aRecalcFactor != 1.0)
                aFile.RecalcValuesPulse(aRecalcFactor);
        }

        /// <summary>
        /// Gets the channel header block as byte for a new pulse channel detailed file
        /// </summary>
        /// <returns></returns>
        public override byte[] GetDetailedFileChannelHeader()
        {
            // Create array
            byte[] data = base.GetDetailedFileChannelHeader();
            int offset = 0;

            LoggerRecord.PutBytes(_CounterReading, data, offset + 278);
            LoggerRecord.PutBytes(_PulseValue, data, offset + 286);
            LoggerRecord.PutBytes(_MeasurementUnit, data, offset + 294, 5);
            LoggerRecord.PutBytes(_DisplayUnit, data, offset + 299, 5);
            LoggerRecord.PutBytesExp(_DisplayFactor, data, offset + 304);
            LoggerRecord.PutBytes(_PreDivider, data, offset + 312, 4);
            LoggerRecord.PutBytes("0000", data, offset + 316, 4); // timebase offset
            LoggerRecord.PutBytes("0000", data, offset + 320, 4); // zero value
            // This needs _Alarm to be set. Reading the Alarm property would create it, but the
            // field is used directly here.
            LoggerRecord.PutBytes(_Alarm._Lower, data, offset + 324);
            LoggerRecord.PutBytes(_Alarm._Upper, data, offset + 332);
            LoggerRecord.PutBytes(_Alarm._Counter, data, offset + 340, 4);
            LoggerRecord.PutBytes("0000000000000000", data, offset + 344, 16);
            LoggerRecord.PutBytes(_Alarm._MaxCounter, data, offset + 360, 4);
            // The time interval and activation take 8 characters each, written as dates with only
            // yyyyMMdd kept.
            LoggerRecord.PutBytes(_Alarm._TimeInterval, data, offset + 364, 8); // time interval string for pulse alarms
            LoggerRecord.PutBytes(_Alarm._TimeActivation, data, offset + 372, 8);
            for (int i = offset + 380; i < offset + 494; i++)
                data[i] = DataFileDetailed.coFillerByte;

            // Alarm area offset + 494 = 255
            data[offset + 494] = (byte)255;
            for (int i = offset + 495; i < offset + 741; i++)
                data[i] = DataFileDetailed.coFillerByte;

            return data;
        }

        #endregion

        #region Class Properties

        /// <summary>
        /// Counter reading
        /// </summary>
        public Double CounterReading
        { 
            get
            {
                return this._CounterReading;
            }
        }

        /// <summary>
        /// Pulse value, how many m3 (ft3, L, mL or gal) for each pulse
        /// </summary>
        public Double PulseValue
        {
            get
            {
                return this._PulseValue;
            }
        }

        /// <summary>
        /// Count pulses per measurement
        /// </summary>
        public Int32 PreDivider
        {
            get
            {
                return this._PreDivider;
            }
        }

        /// <summary>
        /// Alarm configuration
        /// </summary>
        public override AlarmRecord Alarm
        {
            get
            {
                if (_Alarm == null)
                {
                    _Alarm = new AlarmRecordPulse();
                }
                return _Alarm;
            }
        }

        #endregion // Class Properties
    }
}
